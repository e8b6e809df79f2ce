/*
 * Builds the merchandise entry dialog's controls: required fields, prices, tabbed optional
 * attributes and a memo, with every control's events attached to the form's handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 录入商品基本信息的窗体
    /// </summary>
    public partial class FormInputMerchandiseInfo : Form
    {
        
        /// <summary>
        /// Layout stays suspended while children are added and is resumed at the end, so positions
        /// are computed once; many inputs share the comboBoxUnit_TextChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInputMerchandiseInfo));
            this.textBoxMerchandiseName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.richTextBoxMemo = new System.Windows.Forms.RichTextBox();
            this.textBoxRetailPrice = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxREFCost = new System.Windows.Forms.TextBox();
            this.checkBoxKeepInfo = new System.Windows.Forms.CheckBox();
            this.buttonSaveQuit = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxIntegralPrice = new System.Windows.Forms.TextBox();
            this.radioButtonIntegral = new System.Windows.Forms.RadioButton();
            this.radioButtonNoIntegral = new System.Windows.Forms.RadioButton();
            this.textBoxAlertAmount = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.checkBoxEnableStorageAlert = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxMinPrice = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.buttonCancelQuit = new System.Windows.Forms.Button();
            this.buttonSaveNew = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxBase = new System.Windows.Forms.GroupBox();
            this.checkBoxNotSale = new System.Windows.Forms.CheckBox();
            this.checkBoxServiceMerchandise = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxMerchandiseCode = new System.Windows.Forms.TextBox();
            this.textBoxCategoryFullName = new System.Windows.Forms.TextBox();
            this.buttonFindMerchandise = new System.Windows.Forms.Button();
            this.buttonCodeList = new System.Windows.Forms.Button();
            this.labelStorageCodeTip = new System.Windows.Forms.Label();
            this.labelBarCodeTip = new System.Windows.Forms.Label();
            this.textBoxStorageCode = new System.Windows.Forms.TextBox();
            this.textBoxBarCode = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxUnit = new System.Windows.Forms.ComboBox();
            this.comboBoxVendor = new System.Windows.Forms.ComboBox();
            this.comboBoxBand = new System.Windows.Forms.ComboBox();
            this.comboBoxSize = new System.Windows.Forms.ComboBox();
            this.comboBoxColor = new System.Windows.Forms.ComboBox();
            this.comboBoxModel = new System.Windows.Forms.ComboBox();
            this.comboBoxSpecification = new System.Windows.Forms.ComboBox();
            this.buttonManageVendor = new System.Windows.Forms.Button();
            this.buttonManageBand = new System.Windows.Forms.Button();
            this.buttonManageSize = new System.Windows.Forms.Button();
            this.buttonManageColor = new System.Windows.Forms.Button();
            this.buttonManageModel = new System.Windows.Forms.Button();
            this.buttonManageSpecification = new System.Windows.Forms.Button();
            this.buttonManageUnit = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControlMerchandiseAttribute = new System.Windows.Forms.TabControl();
            this.tabPageAtribute = new System.Windows.Forms.TabPage();
            this.panelAttribute = new System.Windows.Forms.Panel();
            this.tabPageCode = new System.Windows.Forms.TabPage();
            this.buttonCodeList1 = new System.Windows.Forms.Button();
            this.textBoxAidCode = new System.Windows.Forms.TextBox();
            this.labelAidCodeTip = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabPageStorage = new System.Windows.Forms.TabPage();
            this.tabPageMember = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxIntegralRate = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tabPageWeight = new System.Windows.Forms.TabPage();
            this.buttonAutoPLU = new System.Windows.Forms.Button();
            this.buttonPLUValid = new System.Windows.Forms.Button();
            this.labelWeightSell = new System.Windows.Forms.Label();
            this.labelPLULength = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.checkBoxWeight = new System.Windows.Forms.CheckBox();
            this.textBoxPLU = new System.Windows.Forms.TextBox();
            this.tabPageSerial = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.checkBoxManageSN = new System.Windows.Forms.CheckBox();
            this.tabPagePicture = new System.Windows.Forms.TabPage();
            this.label27 = new System.Windows.Forms.Label();
            this.buttonSelectPicture = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.textBoxPictureURL = new System.Windows.Forms.TextBox();
            this.pictureBoxMerchandise = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxPrice = new System.Windows.Forms.GroupBox();
            this.groupBoxMemo = new System.Windows.Forms.GroupBox();
            this.groupBoxBase.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControlMerchandiseAttribute.SuspendLayout();
            this.tabPageAtribute.SuspendLayout();
            this.panelAttribute.SuspendLayout();
            this.tabPageCode.SuspendLayout();
            this.tabPageStorage.SuspendLayout();
            this.tabPageMember.SuspendLayout();
            this.tabPageWeight.SuspendLayout();
            this.tabPageSerial.SuspendLayout();
            this.tabPagePicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMerchandise)).BeginInit();
            this.groupBoxPrice.SuspendLayout();
            this.groupBoxMemo.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxMerchandiseName
            // 
            this.textBoxMerchandiseName.Location = new System.Drawing.Point(237, 20);
            this.textBoxMerchandiseName.Name = "textBoxMerchandiseName";
            this.textBoxMerchandiseName.Size = new System.Drawing.Size(209, 21);
            this.textBoxMerchandiseName.TabIndex = 12;
            this.textBoxMerchandiseName.Enter += new System.EventHandler(this.textBoxShortName_Enter);
            this.textBoxMerchandiseName.Leave += new System.EventHandler(this.textBoxShortName_Leave);
            this.textBoxMerchandiseName.TextChanged += new System.EventHandler(this.textBoxShortName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(178, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "商品名称";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // richTextBoxMemo
            // 
            this.richTextBoxMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxMemo.Location = new System.Drawing.Point(3, 17);
            this.richTextBoxMemo.Name = "richTextBoxMemo";
            this.richTextBoxMemo.Size = new System.Drawing.Size(569, 73);
            this.richTextBoxMemo.TabIndex = 310;
            this.richTextBoxMemo.Text = "";
            this.richTextBoxMemo.Enter += new System.EventHandler(this.richTextBoxMemo_Enter);
            this.richTextBoxMemo.TextChanged += new System.EventHandler(this.richTextBoxMemo_TextChanged);
            // 
            // textBoxRetailPrice
            // 
            this.textBoxRetailPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxRetailPrice.Location = new System.Drawing.Point(73, 47);
            this.textBoxRetailPrice.Name = "textBoxRetailPrice";
            this.textBoxRetailPrice.Size = new System.Drawing.Size(104, 21);
            this.textBoxRetailPrice.TabIndex = 32;
            this.textBoxRetailPrice.Enter += new System.EventHandler(this.textBoxRetailPrice_Enter);
            this.textBoxRetailPrice.TextChanged += new System.EventHandler(this.textBoxRetailPrice_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "商品类别";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxREFCost
            // 
            this.textBoxREFCost.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxREFCost.Location = new System.Drawing.Point(73, 20);
            this.textBoxREFCost.Name = "textBoxREFCost";
            this.textBoxREFCost.Size = new System.Drawing.Size(104, 21);
            this.textBoxREFCost.TabIndex = 30;
            this.textBoxREFCost.Enter += new System.EventHandler(this.textBoxREFCost_Enter);
            this.textBoxREFCost.TextChanged += new System.EventHandler(this.textBoxREFCost_TextChanged);
            // 
            // checkBoxKeepInfo
            // 
            this.checkBoxKeepInfo.AutoSize = true;
            this.checkBoxKeepInfo.Location = new System.Drawing.Point(8, 506);
            this.checkBoxKeepInfo.Name = "checkBoxKeepInfo";
            this.checkBoxKeepInfo.Size = new System.Drawing.Size(324, 16);
            this.checkBoxKeepInfo.TabIndex = 320;
            this.checkBoxKeepInfo.Text = "新增商品基本信息时保留以上信息，以方便新增类似商品";
            this.checkBoxKeepInfo.CheckedChanged += new System.EventHandler(this.checkBoxKeepInfo_CheckedChanged);
            // 
            // buttonSaveQuit
            // 
            this.buttonSaveQuit.Location = new System.Drawing.Point(253, 531);
            this.buttonSaveQuit.Name = "buttonSaveQuit";
            this.buttonSaveQuit.Size = new System.Drawing.Size(93, 23);
            this.buttonSaveQuit.TabIndex = 340;
            this.buttonSaveQuit.Text = "保存并退出&S";
            this.buttonSaveQuit.Click += new System.EventHandler(this.buttonSaveQuit_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "零售价";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 9;
            this.label8.Text = "参考进价";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(200, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "规格";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxIntegralPrice
            // 
            this.textBoxIntegralPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxIntegralPrice.Location = new System.Drawing.Point(167, 39);
            this.textBoxIntegralPrice.Name = "textBoxIntegralPrice";
            this.textBoxIntegralPrice.Size = new System.Drawing.Size(80, 21);
            this.textBoxIntegralPrice.TabIndex = 88;
            this.textBoxIntegralPrice.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // radioButtonIntegral
            // 
            this.radioButtonIntegral.AutoSize = true;
            this.radioButtonIntegral.Checked = true;
            this.radioButtonIntegral.Location = new System.Drawing.Point(15, 16);
            this.radioButtonIntegral.Name = "radioButtonIntegral";
            this.radioButtonIntegral.Size = new System.Drawing.Size(323, 16);
            this.radioButtonIntegral.TabIndex = 84;
            this.radioButtonIntegral.TabStop = true;
            this.radioButtonIntegral.Text = "此商品计会员积分（会员购买此商品时获得相应的积分）";
            this.radioButtonIntegral.UseVisualStyleBackColor = true;
            this.radioButtonIntegral.CheckedChanged += new System.EventHandler(this.radioButtonIntegral_CheckedChanged);
            // 
            // radioButtonNoIntegral
            // 
            this.radioButtonNoIntegral.AutoSize = true;
            this.radioButtonNoIntegral.Location = new System.Drawing.Point(15, 67);
            this.radioButtonNoIntegral.Name = "radioButtonNoIntegral";
            this.radioButtonNoIntegral.Size = new System.Drawing.Size(311, 16);
            this.radioButtonNoIntegral.TabIndex = 90;
            this.radioButtonNoIntegral.Text = "此商品不计会员积分（会员购买此商品时不获得积分）";
            this.radioButtonNoIntegral.UseVisualStyleBackColor = true;
            this.radioButtonNoIntegral.CheckedChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // textBoxAlertAmount
            // 
            this.textBoxAlertAmount.Enabled = false;
            this.textBoxAlertAmount.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxAlertAmount.Location = new System.Drawing.Point(313, 31);
            this.textBoxAlertAmount.Name = "textBoxAlertAmount";
            this.textBoxAlertAmount.Size = new System.Drawing.Size(90, 21);
            this.textBoxAlertAmount.TabIndex = 72;
            this.textBoxAlertAmount.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(230, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 12);
            this.label21.TabIndex = 203;
            this.label21.Text = "库存数量下限";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBoxEnableStorageAlert
            // 
            this.checkBoxEnableStorageAlert.AutoSize = true;
            this.checkBoxEnableStorageAlert.Location = new System.Drawing.Point(44, 33);
            this.checkBoxEnableStorageAlert.Name = "checkBoxEnableStorageAlert";
            this.checkBoxEnableStorageAlert.Size = new System.Drawing.Size(180, 16);
            this.checkBoxEnableStorageAlert.TabIndex = 70;
            this.checkBoxEnableStorageAlert.Text = "开启该商品库存数量报警功能";
            this.checkBoxEnableStorageAlert.UseVisualStyleBackColor = true;
            this.checkBoxEnableStorageAlert.CheckStateChanged += new System.EventHandler(this.checkBoxEnableStorageAlert_CheckStateChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(200, 48);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 12);
            this.label20.TabIndex = 200;
            this.label20.Text = "颜色";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(19, 48);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 12);
            this.label19.TabIndex = 198;
            this.label19.Text = "尺码";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(373, 48);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 196;
            this.label18.Text = "品牌";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(373, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 192;
            this.label16.Text = "型号";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(19, 75);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 194;
            this.label17.Text = "厂商";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "单位";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxMinPrice
            // 
            this.textBoxMinPrice.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxMinPrice.Location = new System.Drawing.Point(73, 74);
            this.textBoxMinPrice.Name = "textBoxMinPrice";
            this.textBoxMinPrice.Size = new System.Drawing.Size(104, 21);
            this.textBoxMinPrice.TabIndex = 35;
            this.textBoxMinPrice.Enter += new System.EventHandler(this.textBoxMinPrice_Enter);
            this.textBoxMinPrice.TextChanged += new System.EventHandler(this.textBoxMinPrice_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 78);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 32;
            this.label14.Text = "最低售价";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCancelQuit
            // 
            this.buttonCancelQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelQuit.Location = new System.Drawing.Point(414, 531);
            this.buttonCancelQuit.Name = "buttonCancelQuit";
            this.buttonCancelQuit.Size = new System.Drawing.Size(93, 23);
            this.buttonCancelQuit.TabIndex = 350;
            this.buttonCancelQuit.Text = "放弃并退出&Q";
            this.buttonCancelQuit.Click += new System.EventHandler(this.buttonCancelQuit_Click);
            // 
            // buttonSaveNew
            // 
            this.buttonSaveNew.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSaveNew.Location = new System.Drawing.Point(92, 531);
            this.buttonSaveNew.Name = "buttonSaveNew";
            this.buttonSaveNew.Size = new System.Drawing.Size(93, 23);
            this.buttonSaveNew.TabIndex = 330;
            this.buttonSaveNew.Text = "保存并新增&A";
            this.buttonSaveNew.UseVisualStyleBackColor = true;
            this.buttonSaveNew.Click += new System.EventHandler(this.buttonSaveNew_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Location = new System.Drawing.Point(234, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 33;
            this.label1.Text = "商品基本信息";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxBase
            // 
            this.groupBoxBase.Controls.Add(this.checkBoxNotSale);
            this.groupBoxBase.Controls.Add(this.checkBoxServiceMerchandise);
            this.groupBoxBase.Controls.Add(this.label6);
            this.groupBoxBase.Controls.Add(this.textBoxMerchandiseCode);
            this.groupBoxBase.Controls.Add(this.textBoxCategoryFullName);
            this.groupBoxBase.Controls.Add(this.buttonFindMerchandise);
            this.groupBoxBase.Controls.Add(this.label4);
            this.groupBoxBase.Controls.Add(this.label2);
            this.groupBoxBase.Controls.Add(this.textBoxMerchandiseName);
            this.groupBoxBase.Location = new System.Drawing.Point(8, 33);
            this.groupBoxBase.Name = "groupBoxBase";
            this.groupBoxBase.Size = new System.Drawing.Size(575, 97);
            this.groupBoxBase.TabIndex = 7;
            this.groupBoxBase.TabStop = false;
            this.groupBoxBase.Text = "必填信息（商品编号和名称至少填写一项）";
            // 
            // checkBoxNotSale
            // 
            this.checkBoxNotSale.AutoSize = true;
            this.checkBoxNotSale.Location = new System.Drawing.Point(492, 74);
            this.checkBoxNotSale.Name = "checkBoxNotSale";
            this.checkBoxNotSale.Size = new System.Drawing.Size(72, 16);
            this.checkBoxNotSale.TabIndex = 351;
            this.checkBoxNotSale.Text = "暂不销售";
            this.checkBoxNotSale.CheckedChanged += new System.EventHandler(this.checkBoxNotSale_CheckedChanged);
            // 
            // checkBoxServiceMerchandise
            // 
            this.checkBoxServiceMerchandise.AutoSize = true;
            this.checkBoxServiceMerchandise.Location = new System.Drawing.Point(64, 74);
            this.checkBoxServiceMerchandise.Name = "checkBoxServiceMerchandise";
            this.checkBoxServiceMerchandise.Size = new System.Drawing.Size(408, 16);
            this.checkBoxServiceMerchandise.TabIndex = 18;
            this.checkBoxServiceMerchandise.Text = "服务类商品（销售该商品时只记录销售数量和金额，不记录库存数量。）";
            this.checkBoxServiceMerchandise.CheckedChanged += new System.EventHandler(this.checkBoxServiceMerchandise_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 51;
            this.label6.Text = "商品编号";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxMerchandiseCode
            // 
            this.textBoxMerchandiseCode.Location = new System.Drawing.Point(65, 20);
            this.textBoxMerchandiseCode.Name = "textBoxMerchandiseCode";
            this.textBoxMerchandiseCode.Size = new System.Drawing.Size(103, 21);
            this.textBoxMerchandiseCode.TabIndex = 10;
            this.textBoxMerchandiseCode.Leave += new System.EventHandler(this.textBoxMerchandiseCode_Leave);
            this.textBoxMerchandiseCode.TextChanged += new System.EventHandler(this.textBoxMerchandiseCode_TextChanged);
            // 
            // textBoxCategoryFullName
            // 
            this.textBoxCategoryFullName.Enabled = false;
            this.textBoxCategoryFullName.Location = new System.Drawing.Point(64, 47);
            this.textBoxCategoryFullName.Name = "textBoxCategoryFullName";
            this.textBoxCategoryFullName.Size = new System.Drawing.Size(500, 21);
            this.textBoxCategoryFullName.TabIndex = 16;
            // 
            // buttonFindMerchandise
            // 
            this.buttonFindMerchandise.BackColor = System.Drawing.SystemColors.Control;
            this.buttonFindMerchandise.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonFindMerchandise.Location = new System.Drawing.Point(452, 18);
            this.buttonFindMerchandise.Name = "buttonFindMerchandise";
            this.buttonFindMerchandise.Size = new System.Drawing.Size(113, 23);
            this.buttonFindMerchandise.TabIndex = 14;
            this.buttonFindMerchandise.Text = "查看类似商品&L";
            this.buttonFindMerchandise.UseVisualStyleBackColor = true;
            this.buttonFindMerchandise.Click += new System.EventHandler(this.buttonFindMerchandise_Click);
            // 
            // buttonCodeList
            // 
            this.buttonCodeList.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonCodeList.Location = new System.Drawing.Point(205, 59);
            this.buttonCodeList.Name = "buttonCodeList";
            this.buttonCodeList.Size = new System.Drawing.Size(21, 20);
            this.buttonCodeList.TabIndex = 66;
            this.buttonCodeList.Text = "...";
            this.buttonCodeList.Click += new System.EventHandler(this.buttonCodeList_Click);
            // 
            // labelStorageCodeTip
            // 
            this.labelStorageCodeTip.ForeColor = System.Drawing.Color.Blue;
            this.labelStorageCodeTip.Location = new System.Drawing.Point(54, 86);
            this.labelStorageCodeTip.Name = "labelStorageCodeTip";
            this.labelStorageCodeTip.Size = new System.Drawing.Size(180, 15);
            this.labelStorageCodeTip.TabIndex = 285;
            this.labelStorageCodeTip.Text = "店内码必须为13位";
            // 
            // labelBarCodeTip
            // 
            this.labelBarCodeTip.ForeColor = System.Drawing.Color.Blue;
            this.labelBarCodeTip.Location = new System.Drawing.Point(54, 37);
            this.labelBarCodeTip.Name = "labelBarCodeTip";
            this.labelBarCodeTip.Size = new System.Drawing.Size(498, 15);
            this.labelBarCodeTip.TabIndex = 284;
            this.labelBarCodeTip.Text = "条形码必须为13位，多个条形码需要用空格隔开";
            // 
            // textBoxStorageCode
            // 
            this.textBoxStorageCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxStorageCode.Location = new System.Drawing.Point(54, 59);
            this.textBoxStorageCode.Name = "textBoxStorageCode";
            this.textBoxStorageCode.Size = new System.Drawing.Size(145, 21);
            this.textBoxStorageCode.TabIndex = 65;
            this.textBoxStorageCode.TextChanged += new System.EventHandler(this.textBoxStorageCode_TextChanged);
            // 
            // textBoxBarCode
            // 
            this.textBoxBarCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxBarCode.Location = new System.Drawing.Point(54, 13);
            this.textBoxBarCode.Name = "textBoxBarCode";
            this.textBoxBarCode.Size = new System.Drawing.Size(498, 21);
            this.textBoxBarCode.TabIndex = 60;
            this.textBoxBarCode.TextChanged += new System.EventHandler(this.textBoxBarCode_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 63);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 282;
            this.label11.Text = "店内码";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 281;
            this.label10.Text = "条形码";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.FormattingEnabled = true;
            this.comboBoxUnit.Location = new System.Drawing.Point(63, 16);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(104, 20);
            this.comboBoxUnit.TabIndex = 40;
            this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            this.comboBoxUnit.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // comboBoxVendor
            // 
            this.comboBoxVendor.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxVendor.Location = new System.Drawing.Point(63, 71);
            this.comboBoxVendor.Name = "comboBoxVendor";
            this.comboBoxVendor.Size = new System.Drawing.Size(452, 20);
            this.comboBoxVendor.TabIndex = 55;
            this.comboBoxVendor.Leave += new System.EventHandler(this.comboBoxVendor_Leave);
            this.comboBoxVendor.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            this.comboBoxVendor.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // comboBoxBand
            // 
            this.comboBoxBand.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxBand.Location = new System.Drawing.Point(411, 44);
            this.comboBoxBand.Name = "comboBoxBand";
            this.comboBoxBand.Size = new System.Drawing.Size(104, 20);
            this.comboBoxBand.TabIndex = 52;
            this.comboBoxBand.Leave += new System.EventHandler(this.comboBoxBand_Leave);
            this.comboBoxBand.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            this.comboBoxBand.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // comboBoxSize
            // 
            this.comboBoxSize.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxSize.Location = new System.Drawing.Point(63, 44);
            this.comboBoxSize.Name = "comboBoxSize";
            this.comboBoxSize.Size = new System.Drawing.Size(104, 20);
            this.comboBoxSize.TabIndex = 48;
            this.comboBoxSize.Leave += new System.EventHandler(this.comboBoxSize_Leave);
            this.comboBoxSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            this.comboBoxSize.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // comboBoxColor
            // 
            this.comboBoxColor.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxColor.Location = new System.Drawing.Point(235, 44);
            this.comboBoxColor.Name = "comboBoxColor";
            this.comboBoxColor.Size = new System.Drawing.Size(104, 20);
            this.comboBoxColor.TabIndex = 50;
            this.comboBoxColor.Leave += new System.EventHandler(this.comboBoxColor_Leave);
            this.comboBoxColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            this.comboBoxColor.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // comboBoxModel
            // 
            this.comboBoxModel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxModel.Location = new System.Drawing.Point(411, 17);
            this.comboBoxModel.Name = "comboBoxModel";
            this.comboBoxModel.Size = new System.Drawing.Size(104, 20);
            this.comboBoxModel.TabIndex = 44;
            this.comboBoxModel.Leave += new System.EventHandler(this.comboBoxModel_Leave);
            this.comboBoxModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            this.comboBoxModel.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // comboBoxSpecification
            // 
            this.comboBoxSpecification.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxSpecification.Location = new System.Drawing.Point(235, 17);
            this.comboBoxSpecification.Name = "comboBoxSpecification";
            this.comboBoxSpecification.Size = new System.Drawing.Size(104, 20);
            this.comboBoxSpecification.TabIndex = 42;
            this.comboBoxSpecification.Leave += new System.EventHandler(this.comboBoxSpecification_Leave);
            this.comboBoxSpecification.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            this.comboBoxSpecification.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // buttonManageVendor
            // 
            this.buttonManageVendor.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManageVendor.Location = new System.Drawing.Point(521, 71);
            this.buttonManageVendor.Name = "buttonManageVendor";
            this.buttonManageVendor.Size = new System.Drawing.Size(21, 20);
            this.buttonManageVendor.TabIndex = 56;
            this.buttonManageVendor.Text = "...";
            this.buttonManageVendor.Click += new System.EventHandler(this.buttonManageVendor_Click);
            // 
            // buttonManageBand
            // 
            this.buttonManageBand.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManageBand.Location = new System.Drawing.Point(521, 44);
            this.buttonManageBand.Name = "buttonManageBand";
            this.buttonManageBand.Size = new System.Drawing.Size(21, 20);
            this.buttonManageBand.TabIndex = 53;
            this.buttonManageBand.Text = "...";
            this.buttonManageBand.Click += new System.EventHandler(this.buttonManageBand_Click);
            // 
            // buttonManageSize
            // 
            this.buttonManageSize.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManageSize.Location = new System.Drawing.Point(173, 44);
            this.buttonManageSize.Name = "buttonManageSize";
            this.buttonManageSize.Size = new System.Drawing.Size(21, 20);
            this.buttonManageSize.TabIndex = 49;
            this.buttonManageSize.Text = "...";
            this.buttonManageSize.Click += new System.EventHandler(this.buttonManageSize_Click);
            // 
            // buttonManageColor
            // 
            this.buttonManageColor.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManageColor.Location = new System.Drawing.Point(346, 44);
            this.buttonManageColor.Name = "buttonManageColor";
            this.buttonManageColor.Size = new System.Drawing.Size(21, 20);
            this.buttonManageColor.TabIndex = 51;
            this.buttonManageColor.Text = "...";
            this.buttonManageColor.Click += new System.EventHandler(this.buttonManageColor_Click);
            // 
            // buttonManageModel
            // 
            this.buttonManageModel.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManageModel.Location = new System.Drawing.Point(521, 17);
            this.buttonManageModel.Name = "buttonManageModel";
            this.buttonManageModel.Size = new System.Drawing.Size(21, 20);
            this.buttonManageModel.TabIndex = 45;
            this.buttonManageModel.Text = "...";
            this.buttonManageModel.Click += new System.EventHandler(this.buttonManageModel_Click);
            // 
            // buttonManageSpecification
            // 
            this.buttonManageSpecification.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManageSpecification.Location = new System.Drawing.Point(346, 17);
            this.buttonManageSpecification.Name = "buttonManageSpecification";
            this.buttonManageSpecification.Size = new System.Drawing.Size(21, 20);
            this.buttonManageSpecification.TabIndex = 43;
            this.buttonManageSpecification.Text = "...";
            this.buttonManageSpecification.Click += new System.EventHandler(this.buttonManageSpecification_Click);
            // 
            // buttonManageUnit
            // 
            this.buttonManageUnit.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManageUnit.Location = new System.Drawing.Point(173, 17);
            this.buttonManageUnit.Name = "buttonManageUnit";
            this.buttonManageUnit.Size = new System.Drawing.Size(21, 20);
            this.buttonManageUnit.TabIndex = 41;
            this.buttonManageUnit.Text = "...";
            this.buttonManageUnit.Click += new System.EventHandler(this.buttonManageUnit_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(34, 43);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(125, 12);
            this.label15.TabIndex = 288;
            this.label15.Text = "低于此售价时不计积分";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(17, 13);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 12);
            this.label22.TabIndex = 204;
            this.label22.Text = "库存报警功能：";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tabControlMerchandiseAttribute);
            this.groupBox2.Location = new System.Drawing.Point(8, 242);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(575, 159);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "选填信息";
            // 
            // tabControlMerchandiseAttribute
            // 
            this.tabControlMerchandiseAttribute.Controls.Add(this.tabPageAtribute);
            this.tabControlMerchandiseAttribute.Controls.Add(this.tabPageCode);
            this.tabControlMerchandiseAttribute.Controls.Add(this.tabPageStorage);
            this.tabControlMerchandiseAttribute.Controls.Add(this.tabPageMember);
            this.tabControlMerchandiseAttribute.Controls.Add(this.tabPageWeight);
            this.tabControlMerchandiseAttribute.Controls.Add(this.tabPageSerial);
            this.tabControlMerchandiseAttribute.Controls.Add(this.tabPagePicture);
            this.tabControlMerchandiseAttribute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMerchandiseAttribute.Location = new System.Drawing.Point(3, 17);
            this.tabControlMerchandiseAttribute.Name = "tabControlMerchandiseAttribute";
            this.tabControlMerchandiseAttribute.SelectedIndex = 0;
            this.tabControlMerchandiseAttribute.Size = new System.Drawing.Size(569, 139);
            this.tabControlMerchandiseAttribute.TabIndex = 22;
            // 
            // tabPageAtribute
            // 
            this.tabPageAtribute.Controls.Add(this.panelAttribute);
            this.tabPageAtribute.Location = new System.Drawing.Point(4, 21);
            this.tabPageAtribute.Name = "tabPageAtribute";
            this.tabPageAtribute.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAtribute.Size = new System.Drawing.Size(561, 114);
            this.tabPageAtribute.TabIndex = 1;
            this.tabPageAtribute.Text = "属性";
            this.tabPageAtribute.UseVisualStyleBackColor = true;
            this.tabPageAtribute.Click += new System.EventHandler(this.tabPageAtribute_Click);
            // 
            // panelAttribute
            // 
            this.panelAttribute.Controls.Add(this.label5);
            this.panelAttribute.Controls.Add(this.comboBoxUnit);
            this.panelAttribute.Controls.Add(this.buttonManageModel);
            this.panelAttribute.Controls.Add(this.comboBoxVendor);
            this.panelAttribute.Controls.Add(this.buttonManageColor);
            this.panelAttribute.Controls.Add(this.label19);
            this.panelAttribute.Controls.Add(this.buttonManageSpecification);
            this.panelAttribute.Controls.Add(this.comboBoxBand);
            this.panelAttribute.Controls.Add(this.buttonManageSize);
            this.panelAttribute.Controls.Add(this.label20);
            this.panelAttribute.Controls.Add(this.buttonManageUnit);
            this.panelAttribute.Controls.Add(this.comboBoxSize);
            this.panelAttribute.Controls.Add(this.buttonManageBand);
            this.panelAttribute.Controls.Add(this.label18);
            this.panelAttribute.Controls.Add(this.label7);
            this.panelAttribute.Controls.Add(this.comboBoxColor);
            this.panelAttribute.Controls.Add(this.buttonManageVendor);
            this.panelAttribute.Controls.Add(this.label16);
            this.panelAttribute.Controls.Add(this.comboBoxSpecification);
            this.panelAttribute.Controls.Add(this.comboBoxModel);
            this.panelAttribute.Controls.Add(this.label17);
            this.panelAttribute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAttribute.Location = new System.Drawing.Point(3, 3);
            this.panelAttribute.Name = "panelAttribute";
            this.panelAttribute.Size = new System.Drawing.Size(555, 108);
            this.panelAttribute.TabIndex = 201;
            // 
            // tabPageCode
            // 
            this.tabPageCode.Controls.Add(this.buttonCodeList1);
            this.tabPageCode.Controls.Add(this.textBoxBarCode);
            this.tabPageCode.Controls.Add(this.buttonCodeList);
            this.tabPageCode.Controls.Add(this.label10);
            this.tabPageCode.Controls.Add(this.label11);
            this.tabPageCode.Controls.Add(this.labelStorageCodeTip);
            this.tabPageCode.Controls.Add(this.labelBarCodeTip);
            this.tabPageCode.Controls.Add(this.textBoxStorageCode);
            this.tabPageCode.Controls.Add(this.textBoxAidCode);
            this.tabPageCode.Controls.Add(this.labelAidCodeTip);
            this.tabPageCode.Controls.Add(this.label12);
            this.tabPageCode.Location = new System.Drawing.Point(4, 21);
            this.tabPageCode.Name = "tabPageCode";
            this.tabPageCode.Size = new System.Drawing.Size(561, 114);
            this.tabPageCode.TabIndex = 2;
            this.tabPageCode.Text = "编码";
            this.tabPageCode.UseVisualStyleBackColor = true;
            // 
            // buttonCodeList1
            // 
            this.buttonCodeList1.Enabled = false;
            this.buttonCodeList1.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonCodeList1.Location = new System.Drawing.Point(531, 59);
            this.buttonCodeList1.Name = "buttonCodeList1";
            this.buttonCodeList1.Size = new System.Drawing.Size(21, 20);
            this.buttonCodeList1.TabIndex = 69;
            this.buttonCodeList1.Text = "...";
            this.buttonCodeList1.Visible = false;
            this.buttonCodeList1.Click += new System.EventHandler(this.buttonCodeList1_Click);
            // 
            // textBoxAidCode
            // 
            this.textBoxAidCode.Enabled = false;
            this.textBoxAidCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBoxAidCode.Location = new System.Drawing.Point(279, 59);
            this.textBoxAidCode.Name = "textBoxAidCode";
            this.textBoxAidCode.Size = new System.Drawing.Size(273, 21);
            this.textBoxAidCode.TabIndex = 68;
            this.textBoxAidCode.TextChanged += new System.EventHandler(this.textBoxAidCode_TextChanged);
            // 
            // labelAidCodeTip
            // 
            this.labelAidCodeTip.Enabled = false;
            this.labelAidCodeTip.ForeColor = System.Drawing.Color.Blue;
            this.labelAidCodeTip.Location = new System.Drawing.Point(279, 86);
            this.labelAidCodeTip.Name = "labelAidCodeTip";
            this.labelAidCodeTip.Size = new System.Drawing.Size(273, 15);
            this.labelAidCodeTip.TabIndex = 286;
            this.labelAidCodeTip.Text = "助记码最多允许500位，使用时用空格分开各字段";
            this.labelAidCodeTip.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(232, 63);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 283;
            this.label12.Text = "助记码";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // tabPageStorage
            // 
            this.tabPageStorage.Controls.Add(this.checkBoxEnableStorageAlert);
            this.tabPageStorage.Controls.Add(this.label22);
            this.tabPageStorage.Controls.Add(this.textBoxAlertAmount);
            this.tabPageStorage.Controls.Add(this.label21);
            this.tabPageStorage.Location = new System.Drawing.Point(4, 21);
            this.tabPageStorage.Name = "tabPageStorage";
            this.tabPageStorage.Size = new System.Drawing.Size(561, 114);
            this.tabPageStorage.TabIndex = 3;
            this.tabPageStorage.Text = "库存";
            this.tabPageStorage.UseVisualStyleBackColor = true;
            // 
            // tabPageMember
            // 
            this.tabPageMember.Controls.Add(this.label28);
            this.tabPageMember.Controls.Add(this.textBoxIntegralRate);
            this.tabPageMember.Controls.Add(this.label29);
            this.tabPageMember.Controls.Add(this.label15);
            this.tabPageMember.Controls.Add(this.radioButtonIntegral);
            this.tabPageMember.Controls.Add(this.radioButtonNoIntegral);
            this.tabPageMember.Controls.Add(this.textBoxIntegralPrice);
            this.tabPageMember.Location = new System.Drawing.Point(4, 21);
            this.tabPageMember.Name = "tabPageMember";
            this.tabPageMember.Size = new System.Drawing.Size(561, 114);
            this.tabPageMember.TabIndex = 4;
            this.tabPageMember.Text = "会员";
            this.tabPageMember.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(472, 43);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 12);
            this.label28.TabIndex = 291;
            this.label28.Text = "积分。";
            // 
            // textBoxIntegralRate
            // 
            this.textBoxIntegralRate.Location = new System.Drawing.Point(389, 39);
            this.textBoxIntegralRate.Name = "textBoxIntegralRate";
            this.textBoxIntegralRate.Size = new System.Drawing.Size(76, 21);
            this.textBoxIntegralRate.TabIndex = 89;
            this.textBoxIntegralRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxIntegralRate.TextChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(269, 43);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(113, 12);
            this.label29.TabIndex = 290;
            this.label29.Text = "会员每消费一元获得";
            // 
            // tabPageWeight
            // 
            this.tabPageWeight.Controls.Add(this.buttonAutoPLU);
            this.tabPageWeight.Controls.Add(this.buttonPLUValid);
            this.tabPageWeight.Controls.Add(this.labelWeightSell);
            this.tabPageWeight.Controls.Add(this.labelPLULength);
            this.tabPageWeight.Controls.Add(this.label25);
            this.tabPageWeight.Controls.Add(this.checkBoxWeight);
            this.tabPageWeight.Controls.Add(this.textBoxPLU);
            this.tabPageWeight.Location = new System.Drawing.Point(4, 21);
            this.tabPageWeight.Name = "tabPageWeight";
            this.tabPageWeight.Size = new System.Drawing.Size(561, 114);
            this.tabPageWeight.TabIndex = 6;
            this.tabPageWeight.Text = "称重";
            this.tabPageWeight.UseVisualStyleBackColor = true;
            // 
            // buttonAutoPLU
            // 
            this.buttonAutoPLU.Location = new System.Drawing.Point(269, 64);
            this.buttonAutoPLU.Name = "buttonAutoPLU";
            this.buttonAutoPLU.Size = new System.Drawing.Size(112, 23);
            this.buttonAutoPLU.TabIndex = 53;
            this.buttonAutoPLU.Text = "自动生成编号&C";
            this.buttonAutoPLU.UseVisualStyleBackColor = true;
            this.buttonAutoPLU.Click += new System.EventHandler(this.buttonAutoPLU_Click);
            // 
            // buttonPLUValid
            // 
            this.buttonPLUValid.Location = new System.Drawing.Point(387, 64);
            this.buttonPLUValid.Name = "buttonPLUValid";
            this.buttonPLUValid.Size = new System.Drawing.Size(112, 23);
            this.buttonPLUValid.TabIndex = 55;
            this.buttonPLUValid.Text = "检查是否有效&V";
            this.buttonPLUValid.UseVisualStyleBackColor = true;
            this.buttonPLUValid.Click += new System.EventHandler(this.buttonPLUValid_Click);
            // 
            // labelWeightSell
            // 
            this.labelWeightSell.AutoSize = true;
            this.labelWeightSell.ForeColor = System.Drawing.Color.Red;
            this.labelWeightSell.Location = new System.Drawing.Point(15, 19);
            this.labelWeightSell.Name = "labelWeightSell";
            this.labelWeightSell.Size = new System.Drawing.Size(473, 12);
            this.labelWeightSell.TabIndex = 59;
            this.labelWeightSell.Text = "系统尚未开启称重销售功能，请使用“系统设置”菜单下的“设置系统参数”功能开启。";
            this.labelWeightSell.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPLULength
            // 
            this.labelPLULength.AutoSize = true;
            this.labelPLULength.Location = new System.Drawing.Point(181, 92);
            this.labelPLULength.Name = "labelPLULength";
            this.labelPLULength.Size = new System.Drawing.Size(191, 12);
            this.labelPLULength.TabIndex = 58;
            this.labelPLULength.Text = "（称重商品编号必须为 6 位数字）";
            this.labelPLULength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(58, 69);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(119, 12);
            this.label25.TabIndex = 53;
            this.label25.Text = "称重商品编号（PLU）";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBoxWeight
            // 
            this.checkBoxWeight.AutoSize = true;
            this.checkBoxWeight.Location = new System.Drawing.Point(17, 45);
            this.checkBoxWeight.Name = "checkBoxWeight";
            this.checkBoxWeight.Size = new System.Drawing.Size(144, 16);
            this.checkBoxWeight.TabIndex = 51;
            this.checkBoxWeight.Text = "该商品为称重销售商品";
            this.checkBoxWeight.UseVisualStyleBackColor = true;
            this.checkBoxWeight.CheckedChanged += new System.EventHandler(this.checkBoxWeight_CheckedChanged);
            // 
            // textBoxPLU
            // 
            this.textBoxPLU.Location = new System.Drawing.Point(183, 65);
            this.textBoxPLU.Name = "textBoxPLU";
            this.textBoxPLU.Size = new System.Drawing.Size(80, 21);
            this.textBoxPLU.TabIndex = 52;
            this.textBoxPLU.TextChanged += new System.EventHandler(this.textBoxPLU_TextChanged);
            // 
            // tabPageSerial
            // 
            this.tabPageSerial.Controls.Add(this.label23);
            this.tabPageSerial.Controls.Add(this.checkBoxManageSN);
            this.tabPageSerial.Location = new System.Drawing.Point(4, 21);
            this.tabPageSerial.Name = "tabPageSerial";
            this.tabPageSerial.Size = new System.Drawing.Size(561, 114);
            this.tabPageSerial.TabIndex = 7;
            this.tabPageSerial.Text = "串号";
            this.tabPageSerial.UseVisualStyleBackColor = true;
            this.tabPageSerial.Click += new System.EventHandler(this.tabPage7_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(15, 13);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(125, 12);
            this.label23.TabIndex = 288;
            this.label23.Text = "商品序列号管理功能：";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkBoxManageSN
            // 
            this.checkBoxManageSN.AutoSize = true;
            this.checkBoxManageSN.Location = new System.Drawing.Point(42, 33);
            this.checkBoxManageSN.Name = "checkBoxManageSN";
            this.checkBoxManageSN.Size = new System.Drawing.Size(228, 16);
            this.checkBoxManageSN.TabIndex = 287;
            this.checkBoxManageSN.Text = "开启该商品的序列号（串号）管理功能";
            this.checkBoxManageSN.UseVisualStyleBackColor = true;
            this.checkBoxManageSN.CheckedChanged += new System.EventHandler(this.comboBoxUnit_TextChanged);
            // 
            // tabPagePicture
            // 
            this.tabPagePicture.Controls.Add(this.label27);
            this.tabPagePicture.Controls.Add(this.buttonSelectPicture);
            this.tabPagePicture.Controls.Add(this.label26);
            this.tabPagePicture.Controls.Add(this.textBoxPictureURL);
            this.tabPagePicture.Controls.Add(this.pictureBoxMerchandise);
            this.tabPagePicture.Location = new System.Drawing.Point(4, 21);
            this.tabPagePicture.Name = "tabPagePicture";
            this.tabPagePicture.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePicture.Size = new System.Drawing.Size(561, 114);
            this.tabPagePicture.TabIndex = 8;
            this.tabPagePicture.Text = "图片";
            this.tabPagePicture.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 15);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(406, 59);
            this.label27.TabIndex = 82;
            this.label27.Text = "请在下面输入电脑中图片所在的路径，或点击旁边的三点按钮选择路径。也可以输入网上图片的链接，回车后即可看到图片。\r\n" +
                "注：1.双击图片可以查看大图 2.在进货、销售、调拨等各业务中输入商品后按F9键可看到图片 3.在收款机端输入商品后按Alt+P键可看到图片";
            // 
            // buttonSelectPicture
            // 
            this.buttonSelectPicture.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonSelectPicture.Location = new System.Drawing.Point(393, 77);
            this.buttonSelectPicture.Name = "buttonSelectPicture";
            this.buttonSelectPicture.Size = new System.Drawing.Size(21, 20);
            this.buttonSelectPicture.TabIndex = 81;
            this.buttonSelectPicture.Text = "...";
            this.buttonSelectPicture.Click += new System.EventHandler(this.buttonSelectPicture_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(7, 80);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 2;
            this.label26.Text = "图片位置";
            // 
            // textBoxPictureURL
            // 
            this.textBoxPictureURL.Location = new System.Drawing.Point(66, 77);
            this.textBoxPictureURL.Name = "textBoxPictureURL";
            this.textBoxPictureURL.Size = new System.Drawing.Size(321, 21);
            this.textBoxPictureURL.TabIndex = 1;
            this.textBoxPictureURL.Leave += new System.EventHandler(this.textBoxPictureURL_Leave);
            this.textBoxPictureURL.TextChanged += new System.EventHandler(this.richTextBoxMemo_TextChanged);
            // 
            // pictureBoxMerchandise
            // 
            this.pictureBoxMerchandise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxMerchandise.Location = new System.Drawing.Point(421, 6);
            this.pictureBoxMerchandise.Name = "pictureBoxMerchandise";
            this.pictureBoxMerchandise.Size = new System.Drawing.Size(136, 102);
            this.pictureBoxMerchandise.TabIndex = 0;
            this.pictureBoxMerchandise.TabStop = false;
            this.pictureBoxMerchandise.DoubleClick += new System.EventHandler(this.pictureBoxMerchandise_DoubleClick);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(183, 78);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(353, 12);
            this.label24.TabIndex = 54;
            this.label24.Text = "（在“设置系统参数”中可以设置实际售价不得低于此价格销售）";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(183, 51);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(221, 12);
            this.label13.TabIndex = 53;
            this.label13.Text = "（销售时以此价格为基础进行打折优惠）";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(183, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(365, 12);
            this.label3.TabIndex = 52;
            this.label3.Text = "（在“设置系统参数”中可以设置参考进价在每次进货时自动更新）";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxPrice
            // 
            this.groupBoxPrice.Controls.Add(this.label24);
            this.groupBoxPrice.Controls.Add(this.textBoxREFCost);
            this.groupBoxPrice.Controls.Add(this.label13);
            this.groupBoxPrice.Controls.Add(this.label9);
            this.groupBoxPrice.Controls.Add(this.label3);
            this.groupBoxPrice.Controls.Add(this.label14);
            this.groupBoxPrice.Controls.Add(this.textBoxMinPrice);
            this.groupBoxPrice.Controls.Add(this.label8);
            this.groupBoxPrice.Controls.Add(this.textBoxRetailPrice);
            this.groupBoxPrice.Location = new System.Drawing.Point(8, 136);
            this.groupBoxPrice.Name = "groupBoxPrice";
            this.groupBoxPrice.Size = new System.Drawing.Size(575, 100);
            this.groupBoxPrice.TabIndex = 20;
            this.groupBoxPrice.TabStop = false;
            this.groupBoxPrice.Text = "价格";
            this.groupBoxPrice.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // groupBoxMemo
            // 
            this.groupBoxMemo.Controls.Add(this.richTextBoxMemo);
            this.groupBoxMemo.Location = new System.Drawing.Point(8, 407);
            this.groupBoxMemo.Name = "groupBoxMemo";
            this.groupBoxMemo.Size = new System.Drawing.Size(575, 93);
            this.groupBoxMemo.TabIndex = 300;
            this.groupBoxMemo.TabStop = false;
            this.groupBoxMemo.Text = "说明";
            // 
            // FormInputMerchandiseInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancelQuit;
            this.ClientSize = new System.Drawing.Size(594, 568);
            this.Controls.Add(this.groupBoxMemo);
            this.Controls.Add(this.groupBoxPrice);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.buttonCancelQuit);
            this.Controls.Add(this.buttonSaveNew);
            this.Controls.Add(this.checkBoxKeepInfo);
            this.Controls.Add(this.buttonSaveQuit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBoxBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInputMerchandiseInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增商品基本信息";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormInputMerchandiseInfo_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.FormInputMerchandiseInfo_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInputMerchandiseInfo_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormInputMerchandiseInfo_KeyDown);
            this.Load += new System.EventHandler(this.FormInputMerchandiseInfo_Load);
            this.groupBoxBase.ResumeLayout(false);
            this.groupBoxBase.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tabControlMerchandiseAttribute.ResumeLayout(false);
            this.tabPageAtribute.ResumeLayout(false);
            this.panelAttribute.ResumeLayout(false);
            this.panelAttribute.PerformLayout();
            this.tabPageCode.ResumeLayout(false);
            this.tabPageCode.PerformLayout();
            this.tabPageStorage.ResumeLayout(false);
            this.tabPageStorage.PerformLayout();
            this.tabPageMember.ResumeLayout(false);
            this.tabPageMember.PerformLayout();
            this.tabPageWeight.ResumeLayout(false);
            this.tabPageWeight.PerformLayout();
            this.tabPageSerial.ResumeLayout(false);
            this.tabPageSerial.PerformLayout();
            this.tabPagePicture.ResumeLayout(false);
            this.tabPagePicture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMerchandise)).EndInit();
            this.groupBoxPrice.ResumeLayout(false);
            this.groupBoxPrice.PerformLayout();
            this.groupBoxMemo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
