/*
 * A dialog for adding a new staff member or editing an existing one; an empty OperatingStaffName
 * means add mode, and any other value names the staff being edited. On its first activation it
 * loads the security questions and, in edit mode, fills the controls from the matching row of
 * ClassStaticData.Staff.StaffListDS. The input change handlers set the shared DataModified flag
 * and enable the save buttons. Saving runs CheckData and then SaveStaffBaseInfo, which inserts or
 * updates through ClassStaticData.Staff and tells ParentWindow. A name found only in the database
 * can instead be reactivated, which CheckData reports with the sentinel string "ActivedStaff".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

#region Using Application Specific Namespace
using ClassLibraryUserInfo;
using ClassLibraryCommon;
using ClassLibraryOperation;
using ClassLibraryHelp.Help;
#endregion

namespace ClassLibraryBaseInfo.StaffInfo
{
	/// <summary>
	/// The controls themselves hold the record being edited; there is no separate model object, and
	/// the save methods read values straight from the controls.
	/// </summary>
	public class FormInputStaffInfo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns the ToolTip created in InitializeComponent, so disposing this container in Dispose
		/// also releases the tooltip.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonCheckStaffName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxStaffName;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxPwd1;
		private System.Windows.Forms.TextBox textBoxPwd2;
		private System.Windows.Forms.ComboBox comboBoxPost;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button buttonCancelQuit;
		private System.Windows.Forms.Button buttonSaveNew;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxOtherInfo;
		private System.Windows.Forms.DateTimePicker dateTimePickerBirthday;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox comboBoxSex;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textBoxID;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.RichTextBox richTextBoxMemo;
		private System.Windows.Forms.TextBox textBoxAddress;
		private System.Windows.Forms.TextBox textBoxTelNo;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button buttonSaveQuit;
		/// <summary>
		/// The five permission check boxes are enabled or disabled as a group by
		/// setCheckBoxPerssionState and comboBoxPost_SelectedIndexChanged, and each is saved as "是"
		/// when checked or "否" when not.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxModifyPermission;
		private System.Windows.Forms.CheckBox checkBoxAllowSelectStaff;
		private System.Windows.Forms.CheckBox checkBoxAllowModifyDate;
		private System.Windows.Forms.CheckBox checkBoxAllowAccessOtherStaffData;
        private System.Windows.Forms.CheckBox checkBoxViewCost;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.CheckBox checkBoxMessageConfirm;
		private System.Windows.Forms.Button buttonTestMessage;
		/// <summary>
		/// Holds the security question combo and its answer box; CheckData requires both to be
		/// filled in or both left empty.
		/// </summary>
		private GroupBox groupBoxSecurity;
		private TextBox textBoxAnswer;
		private Label label3;
		private ComboBox comboBoxQuestions;
		private Label label14;
		/// <summary>
		/// The list window that opened this dialog; after a successful insert, update, activation
		/// or rename this form calls its AddDS, UpdateDS, UpdateDSStaffName or SelectRow so the
		/// list shows the change.
		/// </summary>
		private FormStaffInfo ParentWindow;
		private DateTime OldBirthday;
		/// <summary>
		/// Single dirty flag behind DataIsModified; the change handlers set it, and ClearOldValue,
		/// SetOldValue and the load path in Activated clear it. Assignments made in code also fire
		/// the handlers, so the flag must be reset after the form fills its own controls.
		/// </summary>
		private bool DataModified;

		/// <summary>
		/// Releases the components container, and with it the tooltip, only on an explicit dispose,
		/// then lets the base Form dispose its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds and lays out every control and wires the event handlers. comboBoxQuestions and
		/// textBoxAnswer reuse textBoxID_TextChanged, so editing the security fields also marks the
		/// form modified. CancelButton is buttonCancelQuit, so Esc goes through Close and the
		/// FormClosing save prompt.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInputStaffInfo));
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxViewCost = new System.Windows.Forms.CheckBox();
			this.checkBoxAllowAccessOtherStaffData = new System.Windows.Forms.CheckBox();
			this.checkBoxAllowModifyDate = new System.Windows.Forms.CheckBox();
			this.checkBoxAllowSelectStaff = new System.Windows.Forms.CheckBox();
			this.checkBoxModifyPermission = new System.Windows.Forms.CheckBox();
			this.buttonCheckStaffName = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxStaffName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxPwd1 = new System.Windows.Forms.TextBox();
			this.textBoxPwd2 = new System.Windows.Forms.TextBox();
			this.comboBoxPost = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.buttonCancelQuit = new System.Windows.Forms.Button();
			this.buttonSaveNew = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxOtherInfo = new System.Windows.Forms.GroupBox();
			this.buttonTestMessage = new System.Windows.Forms.Button();
			this.checkBoxMessageConfirm = new System.Windows.Forms.CheckBox();
			this.dateTimePickerBirthday = new System.Windows.Forms.DateTimePicker();
			this.label12 = new System.Windows.Forms.Label();
			this.comboBoxSex = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.textBoxID = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.richTextBoxMemo = new System.Windows.Forms.RichTextBox();
			this.textBoxAddress = new System.Windows.Forms.TextBox();
			this.textBoxTelNo = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.buttonSaveQuit = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxSecurity = new System.Windows.Forms.GroupBox();
			this.textBoxAnswer = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxQuestions = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBoxOtherInfo.SuspendLayout();
			this.groupBoxSecurity.SuspendLayout();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 77);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 15;
			this.label4.Text = "登录密码";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBoxViewCost);
			this.groupBox1.Controls.Add(this.checkBoxAllowAccessOtherStaffData);
			this.groupBox1.Controls.Add(this.checkBoxAllowModifyDate);
			this.groupBox1.Controls.Add(this.checkBoxAllowSelectStaff);
			this.groupBox1.Controls.Add(this.checkBoxModifyPermission);
			this.groupBox1.Controls.Add(this.buttonCheckStaffName);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.textBoxStaffName);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.textBoxPwd1);
			this.groupBox1.Controls.Add(this.textBoxPwd2);
			this.groupBox1.Controls.Add(this.comboBoxPost);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Location = new System.Drawing.Point(12, 29);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(411, 215);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "必填信息";
			// 
			// checkBoxViewCost
			// 
			this.checkBoxViewCost.AutoSize = true;
			this.checkBoxViewCost.Location = new System.Drawing.Point(18, 188);
			this.checkBoxViewCost.Name = "checkBoxViewCost";
            this.checkBoxViewCost.Size = new System.Drawing.Size(324, 16);
			this.checkBoxViewCost.TabIndex = 76;
			this.checkBoxViewCost.Text = "允许该员工输入并看到进货价、成本价或利润等敏感信息";
			this.checkBoxViewCost.UseVisualStyleBackColor = true;
            this.checkBoxViewCost.CheckedChanged += new System.EventHandler(this.checkBoxViewCost_CheckedChanged);
			// 
			// checkBoxAllowAccessOtherStaffData
			// 
			this.checkBoxAllowAccessOtherStaffData.AutoSize = true;
			this.checkBoxAllowAccessOtherStaffData.Location = new System.Drawing.Point(18, 167);
			this.checkBoxAllowAccessOtherStaffData.Name = "checkBoxAllowAccessOtherStaffData";
			this.checkBoxAllowAccessOtherStaffData.Size = new System.Drawing.Size(228, 16);
			this.checkBoxAllowAccessOtherStaffData.TabIndex = 75;
			this.checkBoxAllowAccessOtherStaffData.Text = "允许该员工查看并操作其他员工的单据";
			this.checkBoxAllowAccessOtherStaffData.UseVisualStyleBackColor = true;
			this.checkBoxAllowAccessOtherStaffData.CheckedChanged += new System.EventHandler(this.checkBoxAllowAccessOtherStaffData_CheckedChanged);
			// 
			// checkBoxAllowModifyDate
			// 
			this.checkBoxAllowModifyDate.AutoSize = true;
			this.checkBoxAllowModifyDate.Location = new System.Drawing.Point(18, 146);
			this.checkBoxAllowModifyDate.Name = "checkBoxAllowModifyDate";
			this.checkBoxAllowModifyDate.Size = new System.Drawing.Size(216, 16);
			this.checkBoxAllowModifyDate.TabIndex = 74;
			this.checkBoxAllowModifyDate.Text = "允许该员工输入票据时修改业务时间";
			this.checkBoxAllowModifyDate.UseVisualStyleBackColor = true;
			this.checkBoxAllowModifyDate.CheckedChanged += new System.EventHandler(this.checkBoxAllowModifyDate_CheckedChanged);
			// 
			// checkBoxAllowSelectStaff
			// 
			this.checkBoxAllowSelectStaff.AutoSize = true;
			this.checkBoxAllowSelectStaff.Location = new System.Drawing.Point(18, 125);
			this.checkBoxAllowSelectStaff.Name = "checkBoxAllowSelectStaff";
			this.checkBoxAllowSelectStaff.Size = new System.Drawing.Size(264, 16);
			this.checkBoxAllowSelectStaff.TabIndex = 72;
			this.checkBoxAllowSelectStaff.Text = "允许该员工输入票据时指定其他员工为经手人";
			this.checkBoxAllowSelectStaff.UseVisualStyleBackColor = true;
			this.checkBoxAllowSelectStaff.CheckedChanged += new System.EventHandler(this.checkBoxAllowSelectStaff_CheckedChanged);
			// 
			// checkBoxModifyPermission
			// 
			this.checkBoxModifyPermission.AutoSize = true;
			this.checkBoxModifyPermission.Location = new System.Drawing.Point(18, 104);
			this.checkBoxModifyPermission.Name = "checkBoxModifyPermission";
			this.checkBoxModifyPermission.Size = new System.Drawing.Size(168, 16);
			this.checkBoxModifyPermission.TabIndex = 70;
			this.checkBoxModifyPermission.Text = "允许该员工修改、删除数据";
			this.checkBoxModifyPermission.UseVisualStyleBackColor = true;
			this.checkBoxModifyPermission.CheckedChanged += new System.EventHandler(this.checkBoxModifyPermission_CheckedChanged);
			// 
			// buttonCheckStaffName
			// 
			this.buttonCheckStaffName.BackColor = System.Drawing.SystemColors.Control;
			this.buttonCheckStaffName.ForeColor = System.Drawing.Color.Blue;
			this.buttonCheckStaffName.Location = new System.Drawing.Point(180, 18);
			this.buttonCheckStaffName.Name = "buttonCheckStaffName";
			this.buttonCheckStaffName.Size = new System.Drawing.Size(112, 24);
			this.buttonCheckStaffName.TabIndex = 30;
			this.buttonCheckStaffName.Text = "检查姓名重复&V";
			this.buttonCheckStaffName.UseVisualStyleBackColor = true;
			this.buttonCheckStaffName.Click += new System.EventHandler(this.buttonCheckStaffName_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "员工姓名";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxStaffName
			// 
			this.textBoxStaffName.Location = new System.Drawing.Point(68, 20);
			this.textBoxStaffName.Name = "textBoxStaffName";
			this.textBoxStaffName.Size = new System.Drawing.Size(106, 21);
			this.textBoxStaffName.TabIndex = 20;
			this.textBoxStaffName.Enter += new System.EventHandler(this.textBoxStaffName_Enter);
			this.textBoxStaffName.Leave += new System.EventHandler(this.textBoxStaffName_Leave);
			this.textBoxStaffName.TextChanged += new System.EventHandler(this.textBoxStaffName_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(180, 77);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 16;
			this.label5.Text = "确认密码";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxPwd1
			// 
			this.textBoxPwd1.Location = new System.Drawing.Point(68, 73);
			this.textBoxPwd1.Name = "textBoxPwd1";
			this.textBoxPwd1.PasswordChar = '*';
			this.textBoxPwd1.Size = new System.Drawing.Size(106, 21);
			this.textBoxPwd1.TabIndex = 50;
			this.textBoxPwd1.Enter += new System.EventHandler(this.textBoxPwd1_Enter);
			this.textBoxPwd1.TextChanged += new System.EventHandler(this.textBoxPwd1_TextChanged);
			// 
			// textBoxPwd2
			// 
			this.textBoxPwd2.Location = new System.Drawing.Point(239, 73);
			this.textBoxPwd2.Name = "textBoxPwd2";
			this.textBoxPwd2.PasswordChar = '*';
			this.textBoxPwd2.Size = new System.Drawing.Size(106, 21);
			this.textBoxPwd2.TabIndex = 60;
			this.textBoxPwd2.Enter += new System.EventHandler(this.textBoxPwd2_Enter);
			this.textBoxPwd2.TextChanged += new System.EventHandler(this.textBoxPwd2_TextChanged);
			// 
			// comboBoxPost
			// 
			this.comboBoxPost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPost.FormattingEnabled = true;
			this.comboBoxPost.Items.AddRange(new object[] {
            "尚未设置岗位",
            "经理",
            "员工"});
			this.comboBoxPost.Location = new System.Drawing.Point(68, 47);
			this.comboBoxPost.Name = "comboBoxPost";
			this.comboBoxPost.Size = new System.Drawing.Size(106, 20);
			this.comboBoxPost.TabIndex = 40;
			this.comboBoxPost.SelectedIndexChanged += new System.EventHandler(this.comboBoxPost_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(21, 51);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(29, 12);
			this.label6.TabIndex = 19;
			this.label6.Text = "岗位";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(180, 49);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(224, 16);
			this.label9.TabIndex = 20;
			this.label9.Text = "选择“尚未设置岗位”的员工不能登录。";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonCancelQuit
			// 
			this.buttonCancelQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancelQuit.Location = new System.Drawing.Point(260, 508);
			this.buttonCancelQuit.Name = "buttonCancelQuit";
			this.buttonCancelQuit.Size = new System.Drawing.Size(93, 23);
			this.buttonCancelQuit.TabIndex = 170;
			this.buttonCancelQuit.Text = "放弃并退出&C";
			this.buttonCancelQuit.Click += new System.EventHandler(this.buttonCancelQuit_Click);
			// 
			// buttonSaveNew
			// 
			this.buttonSaveNew.BackColor = System.Drawing.SystemColors.Control;
			this.buttonSaveNew.Location = new System.Drawing.Point(62, 508);
			this.buttonSaveNew.Name = "buttonSaveNew";
			this.buttonSaveNew.Size = new System.Drawing.Size(93, 23);
			this.buttonSaveNew.TabIndex = 150;
			this.buttonSaveNew.Text = "保存并新增&S";
			this.buttonSaveNew.UseVisualStyleBackColor = true;
			this.buttonSaveNew.Click += new System.EventHandler(this.buttonSaveNew_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.SystemColors.Control;
			this.label1.Location = new System.Drawing.Point(179, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(77, 12);
			this.label1.TabIndex = 30;
			this.label1.Text = "员工基本信息";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBoxOtherInfo
			// 
			this.groupBoxOtherInfo.Controls.Add(this.buttonTestMessage);
			this.groupBoxOtherInfo.Controls.Add(this.checkBoxMessageConfirm);
			this.groupBoxOtherInfo.Controls.Add(this.dateTimePickerBirthday);
			this.groupBoxOtherInfo.Controls.Add(this.label12);
			this.groupBoxOtherInfo.Controls.Add(this.comboBoxSex);
			this.groupBoxOtherInfo.Controls.Add(this.label11);
			this.groupBoxOtherInfo.Controls.Add(this.textBoxID);
			this.groupBoxOtherInfo.Controls.Add(this.label7);
			this.groupBoxOtherInfo.Controls.Add(this.richTextBoxMemo);
			this.groupBoxOtherInfo.Controls.Add(this.textBoxAddress);
			this.groupBoxOtherInfo.Controls.Add(this.textBoxTelNo);
			this.groupBoxOtherInfo.Controls.Add(this.label13);
			this.groupBoxOtherInfo.Controls.Add(this.label10);
			this.groupBoxOtherInfo.Controls.Add(this.label8);
			this.groupBoxOtherInfo.Location = new System.Drawing.Point(12, 327);
			this.groupBoxOtherInfo.Name = "groupBoxOtherInfo";
			this.groupBoxOtherInfo.Size = new System.Drawing.Size(411, 175);
			this.groupBoxOtherInfo.TabIndex = 80;
			this.groupBoxOtherInfo.TabStop = false;
			this.groupBoxOtherInfo.Text = "选填信息";
			// 
			// buttonTestMessage
			// 
			this.buttonTestMessage.Location = new System.Drawing.Point(267, 67);
			this.buttonTestMessage.Name = "buttonTestMessage";
			this.buttonTestMessage.Size = new System.Drawing.Size(132, 23);
			this.buttonTestMessage.TabIndex = 126;
			this.buttonTestMessage.Text = "测试短信&T";
			this.buttonTestMessage.UseVisualStyleBackColor = true;
			this.buttonTestMessage.Click += new System.EventHandler(this.buttonTestMessage_Click);
			// 
			// checkBoxMessageConfirm
			// 
			this.checkBoxMessageConfirm.AutoSize = true;
			this.checkBoxMessageConfirm.Location = new System.Drawing.Point(68, 70);
			this.checkBoxMessageConfirm.Name = "checkBoxMessageConfirm";
			this.checkBoxMessageConfirm.Size = new System.Drawing.Size(192, 16);
			this.checkBoxMessageConfirm.TabIndex = 125;
			this.checkBoxMessageConfirm.Text = "开通登录时需手机短信认证功能";
			this.checkBoxMessageConfirm.UseVisualStyleBackColor = true;
			this.checkBoxMessageConfirm.CheckedChanged += new System.EventHandler(this.checkBoxMessageConfirm_CheckedChanged);
			// 
			// dateTimePickerBirthday
			// 
			this.dateTimePickerBirthday.Location = new System.Drawing.Point(283, 43);
			this.dateTimePickerBirthday.Name = "dateTimePickerBirthday";
			this.dateTimePickerBirthday.Size = new System.Drawing.Size(116, 21);
			this.dateTimePickerBirthday.TabIndex = 120;
			this.dateTimePickerBirthday.ValueChanged += new System.EventHandler(this.dateTimePickerBirthday_ValueChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(248, 47);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(29, 12);
			this.label12.TabIndex = 23;
			this.label12.Text = "生日";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// comboBoxSex
			// 
			this.comboBoxSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSex.FormattingEnabled = true;
			this.comboBoxSex.Items.AddRange(new object[] {
            "尚未设置",
            "男",
            "女"});
			this.comboBoxSex.Location = new System.Drawing.Point(283, 16);
			this.comboBoxSex.Name = "comboBoxSex";
			this.comboBoxSex.Size = new System.Drawing.Size(116, 20);
			this.comboBoxSex.TabIndex = 100;
			this.comboBoxSex.SelectedIndexChanged += new System.EventHandler(this.comboBoxSex_SelectedIndexChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(248, 20);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(29, 12);
			this.label11.TabIndex = 22;
			this.label11.Text = "性别";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxID
			// 
			this.textBoxID.Location = new System.Drawing.Point(68, 16);
			this.textBoxID.Name = "textBoxID";
			this.textBoxID.Size = new System.Drawing.Size(174, 21);
			this.textBoxID.TabIndex = 90;
			this.textBoxID.TextChanged += new System.EventHandler(this.textBoxID_TextChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(9, 20);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 21;
			this.label7.Text = "身份证号";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// richTextBoxMemo
			// 
			this.richTextBoxMemo.Location = new System.Drawing.Point(68, 119);
			this.richTextBoxMemo.Name = "richTextBoxMemo";
			this.richTextBoxMemo.Size = new System.Drawing.Size(331, 42);
			this.richTextBoxMemo.TabIndex = 140;
			this.richTextBoxMemo.Text = "";
			this.richTextBoxMemo.TextChanged += new System.EventHandler(this.richTextBoxMemo_TextChanged);
			// 
			// textBoxAddress
			// 
			this.textBoxAddress.Location = new System.Drawing.Point(68, 92);
			this.textBoxAddress.Name = "textBoxAddress";
			this.textBoxAddress.Size = new System.Drawing.Size(331, 21);
			this.textBoxAddress.TabIndex = 130;
			this.textBoxAddress.TextChanged += new System.EventHandler(this.textBoxAddress_TextChanged);
			// 
			// textBoxTelNo
			// 
			this.textBoxTelNo.Location = new System.Drawing.Point(68, 43);
			this.textBoxTelNo.Name = "textBoxTelNo";
			this.textBoxTelNo.Size = new System.Drawing.Size(174, 21);
			this.textBoxTelNo.TabIndex = 110;
			this.textBoxTelNo.TextChanged += new System.EventHandler(this.textBoxTelNo_TextChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(21, 121);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(29, 12);
			this.label13.TabIndex = 14;
			this.label13.Text = "说明";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(21, 96);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(29, 12);
			this.label10.TabIndex = 11;
			this.label10.Text = "地址";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(9, 47);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 12);
			this.label8.TabIndex = 9;
			this.label8.Text = "联系电话";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// buttonSaveQuit
			// 
			this.buttonSaveQuit.Location = new System.Drawing.Point(161, 508);
			this.buttonSaveQuit.Name = "buttonSaveQuit";
			this.buttonSaveQuit.Size = new System.Drawing.Size(93, 23);
			this.buttonSaveQuit.TabIndex = 160;
			this.buttonSaveQuit.Text = "保存并退出&Q";
			this.buttonSaveQuit.Click += new System.EventHandler(this.buttonSaveQuit_Click);
			// 
			// groupBoxSecurity
			// 
			this.groupBoxSecurity.Controls.Add(this.textBoxAnswer);
			this.groupBoxSecurity.Controls.Add(this.label3);
			this.groupBoxSecurity.Controls.Add(this.comboBoxQuestions);
			this.groupBoxSecurity.Controls.Add(this.label14);
			this.groupBoxSecurity.Location = new System.Drawing.Point(12, 250);
			this.groupBoxSecurity.Name = "groupBoxSecurity";
			this.groupBoxSecurity.Size = new System.Drawing.Size(411, 71);
			this.groupBoxSecurity.TabIndex = 20;
			this.groupBoxSecurity.TabStop = false;
			this.groupBoxSecurity.Text = "安全问题和答案";
			// 
			// textBoxAnswer
			// 
			this.textBoxAnswer.Location = new System.Drawing.Point(44, 41);
			this.textBoxAnswer.Name = "textBoxAnswer";
			this.textBoxAnswer.Size = new System.Drawing.Size(355, 21);
			this.textBoxAnswer.TabIndex = 175;
			this.textBoxAnswer.TextChanged += new System.EventHandler(this.textBoxID_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 44);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 12);
			this.label3.TabIndex = 174;
			this.label3.Text = "答案";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxQuestions
			// 
			this.comboBoxQuestions.FormattingEnabled = true;
			this.comboBoxQuestions.Location = new System.Drawing.Point(44, 17);
			this.comboBoxQuestions.Name = "comboBoxQuestions";
			this.comboBoxQuestions.Size = new System.Drawing.Size(355, 20);
			this.comboBoxQuestions.TabIndex = 173;
			this.comboBoxQuestions.TextChanged += new System.EventHandler(this.textBoxID_TextChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(9, 20);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(29, 12);
			this.label14.TabIndex = 172;
			this.label14.Text = "问题";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FormInputStaffInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancelQuit;
			this.ClientSize = new System.Drawing.Size(436, 543);
			this.Controls.Add(this.groupBoxOtherInfo);
			this.Controls.Add(this.groupBoxSecurity);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonCancelQuit);
			this.Controls.Add(this.buttonSaveNew);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonSaveQuit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormInputStaffInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "新增员工信息";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormInputStaffInfo_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.FormInputStaffInfo_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInputStaffInfo_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormInputStaffInfo_KeyDown);
			this.Load += new System.EventHandler(this.FormInputStaffInfo_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxOtherInfo.ResumeLayout(false);
			this.groupBoxOtherInfo.PerformLayout();
			this.groupBoxSecurity.ResumeLayout(false);
			this.groupBoxSecurity.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        #region Fields
        /// <summary>
        /// Activated fires every time the dialog regains focus; this flag makes the loading and
        /// default setup in FormInputStaffInfo_Activated run only on the first activation.
        /// </summary>
        private bool FirstActive = true;
		/// <summary>
		/// Name as it was loaded or last saved; DuplicateName and DuplicateStaffNameInDatabase skip
		/// their lookups when the typed name equals it, so an edited staff member is not reported
		/// as a duplicate of itself.
		/// </summary>
		private string OldStaffName = "";
		/// <summary>
		/// Raw value of the 岗位 column, which GetStaffInfo maps to a comboBoxPost index.
		/// </summary>
		private string OldPos = "";
		private string OldPwd1 = "";
		private string OldPwd2 = "";
		private string OldModifyPermission = "";
		private string OldSelectStaffPermission = "";
		private string OldModifyDatePermission = "";
		private string OldAccessOtherStaffDataPermission = "";
        private string OldViewCost = "";
		private string OldID = "";
		private string OldTelNo = "";
		private string OldAddress = "";
		private string OldMemo = "";
		private string OldSex = "";
		private string OldMessageConfirm = "";
		private string OldSecurityQuestion = "";
		private string OldSecurityAnswer = "";
		/// <summary>
		/// Selects the mode: empty inserts a new staff member, and a name updates that staff
		/// member. It is cleared after save-and-new, so the next save inserts, and set to the name
		/// after an activation or rename.
		/// </summary>
		private string OperatingStaffName = "";
		public string ReturnStaffName = "";
        #endregion
        #region Constructors
        /// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="WIW">父窗体</param>
		/// <param name="StaffName">员工姓名</param>
		public FormInputStaffInfo(FormStaffInfo WIW, string StaffName)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Kept so the save paths can push their results into the parent list.
			ParentWindow = WIW;
			// Loading is deferred to the first Activated event; here the name only fixes the mode.
			OperatingStaffName = StaffName;
		}
        #endregion

		/// <summary>
		/// 窗体加载函数
		/// </summary>
		private void FormInputStaffInfo_Load(object sender, System.EventArgs e)
		{
			
			ClassInterface.SetImeToHangul(this.Controls);
			KeyPreview = true;
			SetToolTips();
			//检查是否过期
			if(ClassStaticData.OutOfDate)
			{
				// While ClassStaticData.OutOfDate is set the permission boxes stay locked;
				// comboBoxPost_SelectedIndexChanged keeps them locked and checks all five for a
				// new staff member.
				this.setCheckBoxPerssionState(false);
			}
		}

		/// <summary>
		/// 重设CheckBox权限状态
		/// </summary>
		/// <param name="State">状态值</param>
		private void setCheckBoxPerssionState(Boolean State)
		{
			// Toggles only Enabled and leaves each box's Checked state unchanged.
			this.checkBoxModifyPermission.Enabled = State;
			this.checkBoxAllowSelectStaff.Enabled = State;
			this.checkBoxAllowModifyDate.Enabled = State;
			this.checkBoxAllowAccessOtherStaffData.Enabled = State;
            this.checkBoxViewCost.Enabled = State;
		}


		/// <summary>
		/// 设置控件的子提示
		/// </summary>
		private void SetToolTips()
		{	
			// The tips show the Alt shortcuts that come from the & mnemonics in each button's
			// Text.
			this.toolTip.SetToolTip(this.buttonCancelQuit, " Alt+C ");
			this.toolTip.SetToolTip(this.buttonCheckStaffName, " Alt+V ");
			this.toolTip.SetToolTip(this.buttonSaveQuit, " Alt+Q ");   
			this.toolTip.SetToolTip(this.buttonSaveNew, " Alt+S ");     
			this.toolTip.SetToolTip(this.buttonTestMessage, " Alt+T");

			this.toolTip.SetToolTip(this.checkBoxViewCost,
                "当勾选该项时，第一，如果该员工拥有使用“进货订货”、“进货”、“调拨”、“商品借入还出”、\n" +
                "“商品借出还入”和“变幻”功能的权限，则在使用这些功能时能输入和看到“进货价”或“成本价”\n" +
                "等敏感数据；第二，如果该员工拥有使用“库存”、“库存明细账”功能的权限，则在使用这些功能时\n" +
                "能看到“库存成本”、“毛利润”等敏感数据；员工数很少并完全信任员工时可以勾选此项。\n\n" +
                "当没有勾选此项时，拥有上述提及的各项权限的员工在使用上述各项功能时则不能输入或看到各种敏感\n" +
                "信息。\n\n" +
                "提醒：本设置对“全能进销存”和所有的“报表”不起作用，因此当赋予员工“全能进销存”和各种\n" +
                "“报表”权限时请慎重。");
			
			this.toolTip.SetToolTip(this.checkBoxMessageConfirm,
				"勾选此项后，当员工点击登录后将会弹出手机码验证的界面。\n" +
				"登录验证码会发送到您在联系电话中输入的手机上，您必须将接收到的验证码输入才可以进入生财宝系统。\n" +
				"注：（1）为了保证能收到验证码短信，请务必输入正确的手机号码。\n" +
				"         手机号码输入格式为：“13***”,共计11位；小灵通号码输入格式为：输入带区号的号码，例如“022****”。\n" +
				"    （2）每发送一次验证码资费为0.15元，当系统提示提交短信失败时不收费。\n" +
				"    （3）由于发送验证码所产生的短信费用，您可以通过查看手机短信菜单下的短信费用对账单查看。\n" +
				"    （4）强烈建议您点击测试短信，以确保短信能发送到您在联系电话中输入的手机上。");
			
			// 30000 ms is 30 seconds, which gives the user time to read the long multi-line tips
			// set above.
			this.toolTip.AutoPopDelay = 30000;    //强制使除计算出的默认持续时间之外的工具提示自动消失
		}

		/// <summary>
		/// 窗体激活函数
		/// </summary>
		private void FormInputStaffInfo_Activated(object sender, System.EventArgs e)
		{            
			
			// The flag is cleared first, so a dialog shown from inside this block (for example a
			// load error) cannot run the block again when the form is reactivated.
			if(FirstActive)
			{
				FirstActive = false;
                // Must run before GetStaffInfo: it sets SelectedIndex to 0, which would otherwise
                // overwrite the stored security question that GetStaffInfo writes into
                // comboBoxQuestions.Text.
                LoadSecurityQuestion();
				if(OperatingStaffName != "")
				{
					// The title also selects the help topic, because F1 and the help button pass
					// Text to FormHelp.
					this.Text = "修改员工基本信息";
					GetStaffInfo(OperatingStaffName);
					// GetStaffInfo's assignments fire the change handlers and set the flag, so it
					// is reset to make the loaded record count as unmodified.
					DataModified = false;
					// A staff member with no post cannot log in, and the password boxes are
					// disabled for that post, so focus goes to the name instead.
					if(comboBoxPost.Text.Trim() == "尚未设置岗位")
					{
						textBoxStaffName.SelectAll();
						textBoxStaffName.Focus();
					}
					else
					{
						textBoxPwd1.Focus();
					}
				}
				else
				{
					// Setting index 0 ("尚未设置岗位") fires comboBoxPost_SelectedIndexChanged, which
					// disables the password boxes until a post is chosen. When OutOfDate is set,
					// it also checks all five permissions for the new staff member.
					comboBoxPost.SelectedIndex = 0;
					comboBoxSex.SelectedIndex = 0;
					dateTimePickerBirthday.Value = Convert.ToDateTime("2005-1-1");
					// The default assignments above set DataModified through the handlers, so it
					// is cleared here; otherwise closing an untouched new form would ask to save.
					ClearOldValue();
					textBoxStaffName.Focus();
				}
				
				// Runs last because the default assignments enabled these buttons through the
				// handlers; the user's first real edit enables them again.
				buttonCheckStaffName.Enabled = false;
				buttonSaveNew.Enabled = false;
                buttonSaveQuit.Enabled = false;
			}
		}

        /// <summary>
        /// 载入所有安全问题
        /// </summary>
        private void LoadSecurityQuestion()
        {
            string ErrorString = "";
            // FillComboBox runs only when loading succeeded. On failure the error is shown and the
            // combo is left as it was, so the question can still be typed by hand.
            if (ClassStaticData.Security.LoadAllSecurityQuestion(ref ErrorString))
            {
                ClassStaticData.Security.FillComboBox(ref comboBoxQuestions);
                if (comboBoxQuestions.Items.Count > 0)
                {
                    // An empty list leaves SelectedIndex at -1, because setting index 0 on an
                    // empty ComboBox would throw.
                    comboBoxQuestions.SelectedIndex = 0;
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this,ErrorString, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

		/// <summary>
		/// 获得员工信息
		/// </summary>
		/// <param name="StaffName">员工姓名</param>
		private void GetStaffInfo(string StaffName)
		{
			bool IsFind = false;
			int Index = 0;
			// Linear scan of the in-memory staff table that stops at the first row whose name
			// matches after trimming and upper-casing both sides; for example, "li " matches a
			// stored "LI".
			for(int i = 0; i <= ClassStaticData.Staff.RowCount - 1; i++)
			{
				if(ClassStaticData.Staff.StaffListDS.Tables[0].Rows[i]["员工姓名"].ToString().Trim().ToUpper() == StaffName.Trim().ToUpper())
				{
					Index = i;
					IsFind = true;
					break;
				}
			}

			// Index stays 0 unless a match was found, so the row reads below run only under
			// IsFind.
			if(IsFind)
			{				
				textBoxStaffName.Text = StaffName.Trim();
				// The built-in administrator's name is locked, and all five permissions are forced
				// on and disabled. The later blocks guarded by the same test do not reload the
				// last three permissions from the row.
				if(StaffName.Trim() == "管理员")
				{
					textBoxStaffName.Enabled = false;
					checkBoxAllowSelectStaff.Checked = true;
					checkBoxAllowSelectStaff.Enabled = false;
					checkBoxModifyPermission.Checked = true;
					checkBoxModifyPermission.Enabled = false;
					checkBoxAllowModifyDate.Checked = true;
					checkBoxAllowModifyDate.Enabled = false;
					checkBoxAllowAccessOtherStaffData.Checked = true;
					checkBoxAllowAccessOtherStaffData.Enabled = false;
					checkBoxViewCost.Checked = true;
                    checkBoxViewCost.Enabled = false;
				}
				OldStaffName = StaffName.Trim();
                OldPos = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["岗位"].ToString();
				// "经理" maps to index 1 and "员工" to index 2; any other value, including an empty
				// column, maps to index 0, "尚未设置岗位".
				switch(OldPos.Trim())
				{
					case "经理":
						comboBoxPost.SelectedIndex = 1;
						break;
					case "员工":
						comboBoxPost.SelectedIndex = 2;
						break;
					default:
						comboBoxPost.SelectedIndex = 0;
						break;
				}
				
				// The stored password is copied into both boxes so that the match check in
				// CheckData passes unless the user changes one of them.
				textBoxPwd1.Text = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["登录密码"].ToString();
				OldPwd1 = textBoxPwd1.Text.Trim();
				textBoxPwd2.Text = textBoxPwd1.Text;
				OldPwd2 = textBoxPwd2.Text.Trim();
				OldModifyPermission = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["允许修改单据"].ToString();
				// Only an exact "否" clears this box, so an empty column leaves it checked. The
				// later view-cost and other-staff blocks check their box only on an exact "是", so
				// an empty column leaves those two unchecked.
				if (OldModifyPermission == "否")
				{
					checkBoxModifyPermission.Checked = false;
				}
				else
				{
					checkBoxModifyPermission.Checked = true;
				}
				OldSelectStaffPermission = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["允许选择经手人"].ToString();
				if (OldSelectStaffPermission == "否")
				{
					checkBoxAllowSelectStaff.Checked = false;
				}					
				else
				{
					checkBoxAllowSelectStaff.Checked = true;
				}
                OldModifyDatePermission = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["允许修改票据时间"].ToString();
				if(StaffName.Trim() != "管理员")
				{
					if (OldModifyDatePermission == "否")
					{
						checkBoxAllowModifyDate.Checked = false;
					}					
					else
					{
						checkBoxAllowModifyDate.Checked = true;
					}
				}
                OldAccessOtherStaffDataPermission = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["允许操作其他员工票据"].ToString();
				if(StaffName.Trim() != "管理员")
				{
					if (OldAccessOtherStaffDataPermission == "是")
					{
						checkBoxAllowAccessOtherStaffData.Checked = true;
					}					
					else
					{
						checkBoxAllowAccessOtherStaffData.Checked = false;
					}
				}
                OldViewCost = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["允许查看敏感数据"].ToString();
				if(StaffName.Trim() != "管理员")
				{
					if (OldViewCost == "是")
					{
						checkBoxViewCost.Checked = true;
					}
					else
					{
						checkBoxViewCost.Checked = false;
					}
				}
				textBoxID.Text = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["身份证号"].ToString();
				OldID = textBoxID.Text.Trim();
				textBoxTelNo.Text = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["电话"].ToString();
				OldTelNo = textBoxTelNo.Text.Trim();
				textBoxAddress.Text = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["住址"].ToString();
				OldAddress = textBoxAddress.Text.Trim();
				richTextBoxMemo.Text = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["备注"].ToString();
                OldMemo = richTextBoxMemo.Text.Trim();

				// An empty column falls back to 2005-1-1. Convert.ToDateTime throws
				// FormatException on a non-empty value it cannot parse, and that exception is not
				// caught here.
				string Birthday = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["生日"].ToString();
				if(Birthday.Length > 0)
				{
					OldBirthday = Convert.ToDateTime(Birthday);
					dateTimePickerBirthday.Value = Convert.ToDateTime(Birthday);
				}
				else
				{
					OldBirthday = Convert.ToDateTime("2005-1-1");
					dateTimePickerBirthday.Value = Convert.ToDateTime("2005-1-1");
				}
				
				// The administrator's post cannot be changed.
				if(textBoxStaffName.Text.Trim() == "管理员")
				{
					comboBoxPost.Enabled = false;
				}
				else
				{
					comboBoxPost.Enabled = true;
				}

				// "女" maps to index 2 and "男" to index 1; anything else maps to index 0, "尚未设置",
				// which the save paths store as an empty string.
				OldSex = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["性别"].ToString();
				if(OldSex == "女")
				{
					comboBoxSex.SelectedIndex = 2;
				}
				else if(OldSex == "男")
				{
					comboBoxSex.SelectedIndex = 1;
				}
				else
				{
					comboBoxSex.SelectedIndex = 0;
				}

				OldMessageConfirm = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["是否短信认证"].ToString();
				if(OldMessageConfirm.Equals("是"))
				{
					this.checkBoxMessageConfirm.Checked = true;
				}
				else
				{
					this.checkBoxMessageConfirm.Checked = false;
				}


                OldSecurityQuestion = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["安全问题"].ToString();
                OldSecurityAnswer = ClassStaticData.Staff.StaffListDS.Tables[0].Rows[Index]["安全问题答案"].ToString();
                // The stored question is written to Text rather than selected, so a question that
                // is not in the loaded list still shows.
                this.comboBoxQuestions.Text = OldSecurityQuestion;
                this.textBoxAnswer.Text = OldSecurityAnswer;
			}
			else
			{
				// Close raises FormClosing, which prompts to save if the assignments above had
				// already set DataModified.
				ClassStaticData.ShowMessage(this,"错误代码：0507281011。装载该员工详细信息失败，请向管理员报告此问题。", "装载该员工详细信息失败", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				Close();
			}
		}

		/// <summary>
		/// 检查员工姓名
		/// </summary>
		private void buttonCheckStaffName_Click(object sender, System.EventArgs e)
		{
			// The name is trimmed before checking, the same way CheckData and the save paths trim
			// it.
			CheckStaffName(textBoxStaffName.Text.Trim());
		}

		/// <summary>
		/// 检查员工姓名
		/// </summary>
		/// <param name="StaffName">员工姓名</param>
		private void CheckStaffName(string StaffName)
		{
			string ErrorString = "";
			// The 20-character limit also applies in CheckData; a non-empty ErrorString after this
			// call is treated as a failed check.
			ClassData.CheckStringLength(StaffName, 20,"员工姓名", ref ErrorString);
			if(ErrorString != "")
			{
				ClassStaticData.ShowMessage(this,ErrorString, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			if(StaffName != "")
			{
				// The cheap in-memory check runs first; the database check below, with its wait
				// message, runs only if the name is free in memory.
				if(DuplicateName(StaffName))
				{
					ClassStaticData.ShowMessage(this,"您输入的员工姓名 “" + StaffName + "” 正在被其他员工使用，请您重新输入。", "员工姓名重复", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					textBoxStaffName.SelectAll();
					textBoxStaffName.Focus();
					return;
				}
				ClassWaitMessage waitMessage = new ClassWaitMessage("正在检查数据，请稍候......");
				waitMessage.Show();
				bool Exist = DuplicateStaffNameInDatabase(StaffName, ref ErrorString);
				waitMessage.Hide();
				// A non-empty ErrorString means the database check itself failed, so Exist cannot
				// be trusted and is not used.
				if(ErrorString == "")
				{
					if(Exist)
					{					
						if(ClassStaticData.ShowMessage(this,"您输入的员工姓名 “" + StaffName + "” 曾经被其他员工使用，系统中存在该员工经手的业务数据。如果您确定这就是以前的那位员工，您可以激活该员工的基本信息继续使用。如果您现在处理的员工不是以前那位员工，您不能再使用这个员工姓名，您需要输入另外的一个员工姓名，以区别以前的员工。\n您是否需要激活以前的员工基本信息？\n（激活员工基本信息时，您在当前窗口输入的各项信息也都将恢复为被激活员工的相关信息。）", "员工姓名重复", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							// On success ActiveStaff reloads the controls with the reactivated
							// staff member's data and puts the form into edit mode before it
							// closes.
							if(ActiveStaff(StaffName, ref ErrorString))
							{
								ClassStaticData.ShowMessage(this,"员工激活成功。", "员工激活成功", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
								Close();
							}
							else
							{
								ClassStaticData.ShowMessage(this,ErrorString, "激活员工基本信息失败", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
							}
						}
						else
						{
							textBoxStaffName.SelectAll();
							textBoxStaffName.Focus();    
						}
					}
					else
					{
						// The name is free in memory and in the database.
						ClassStaticData.ShowMessage(this,"您输入的员工姓名 “" +  StaffName + "” 有效，您可以继续输入其它信息了。", "员工姓名和登录名称有效", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						textBoxPwd1.Focus();
					}
				}
				else
				{
					ClassStaticData.ShowMessage(this,ErrorString, "检查员工姓名失败", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				ClassStaticData.ShowMessage(this,"员工姓名不能为空，请您输入员工姓名。", "员工姓名无效", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				textBoxStaffName.Focus();
			}
		}

		/// <summary>
		/// 是否存在和当前输入姓名相同的员工姓名
		/// </summary>
		/// <param name="StaffName">员工姓名</param>		
		/// <returns>存在返回 true，不存在或与原来数据相同返回 false</returns>
		private bool DuplicateName(string StaffName)
		{
			// Returns false without a lookup when the name equals OldStaffName. The comparison is
			// case-sensitive, so with OldStaffName "Li" a typed "LI" is still looked up.
			bool IsDuplicate = false;
			//检查内存
			if(StaffName != OldStaffName)
			{
				IsDuplicate = ClassStaticData.Staff.NameExist(StaffName);              
			}
			return IsDuplicate;
		}

		/// <summary>
		/// 点击“保存并新增”时的操作
		/// </summary>
		private void buttonSaveNew_Click(object sender, System.EventArgs e)
		{ 
			// CheckData may already have saved through an activation, which it reports with the
			// "ActivedStaff" sentinel instead of an error text.
			string ErrorString = CheckData();
			if(ErrorString == "ActivedStaff")
			{
				// The activated staff member is already stored, so the form returns to add mode
				// for the next entry.
				ClearInfo();
				OperatingStaffName = "";
				textBoxStaffName.Focus();
				return;
			}

			if(ErrorString == "")
			{	
				ClassWaitMessage waitMessage = new ClassWaitMessage("正在保存数据，请稍候......");
				waitMessage.Show();
				if(SaveStaffBaseInfo(ref ErrorString))
				{
					waitMessage.Hide();
					// Clears the form and its dirty flag for the next entry.
					ClearInfo();
					// The form returns to add mode, so the next save inserts.
					OperatingStaffName = "";
					// Disabled after ClearInfo because the handlers fired by its assignments
					// enabled them again.
					buttonSaveNew.Enabled = false;
					buttonSaveQuit.Enabled = false;
					textBoxStaffName.Focus();
				}
				else
				{
					waitMessage.Hide();
					ErrorString = ErrorString + "错误代码：0506222209。保存人员基本信息失败。\n";
					ClassStaticData.ShowMessage(this,ErrorString, "保存人员基本信息失败", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				ClassStaticData.ShowMessage(this,ErrorString, "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 检查录入数据的有效性
		/// </summary>  
		/// <returns>没有错误返回空字符串，否则返回错误提示字符串。注意：如果返回 "ActivedStaff"表示已经激活了员工信息，不需要下一步保存操作了</returns>
		private string CheckData()
		{
			// Messages are appended under this header, and 1199 turns a header-only result into
			// "". Name checks run only in add mode or when the trimmed, case-insensitive name
			// differs from OperatingStaffName; editing "Wang" and typing "wang" skips them.
			string ErrorString = "请检查以下项目：\n";
			string ValueString  = "";

			#region 必填项目
			string StaffName = textBoxStaffName.Text.Trim();

			if(OperatingStaffName == "" || OperatingStaffName.Trim().ToUpper() != StaffName.Trim().ToUpper())
			{
				if(StaffName != "")
				{
					// ValueString is scratch space: first the length error, then the
					// database-check error, and later the trimmed password.
					ClassData.CheckStringLength(StaffName, 20,"员工姓名", ref ValueString);
					if(ValueString == "")
					{	
						if(DuplicateName(StaffName))
						{
							ErrorString = ErrorString + "您输入的员工姓名 “" + StaffName + "” 正在被其他员工使用，请您重新输入。\n";
							textBoxStaffName.SelectAll();
							textBoxStaffName.Focus();
						}
						else
						{
							bool Exist = DuplicateStaffNameInDatabase(StaffName, ref ValueString);
							if(ValueString == "")
							{
								if(Exist)
								{
									// Answering Yes saves at once through ActiveStaff and returns
									// early, skipping the remaining checks. A failed activation
									// also returns early, with only the errors collected so far.
									if(ClassStaticData.ShowMessage(this,"您输入的员工姓名 “" + StaffName + "” 曾经被其他员工使用，系统中存在该员工经手的业务数据。如果您确定这就是以前的那位员工，您可以激活该员工的基本信息继续使用。如果您现在处理的员工不是以前那位员工，您不能再使用这个员工姓名，您需要输入另外的一个员工姓名，以区别以前的员工。\n您是否需要激活以前的员工基本信息？\n（激活员工基本信息时，您在当前窗口输入的各项信息也都将恢复为被激活员工的相关信息。）", "员工姓名重复", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
									{
										ClassWaitMessage waitMessage = new ClassWaitMessage("正在激活数据，请稍候......");
										waitMessage.Show();
										if(ActiveStaff(StaffName, ref ValueString))
										{
											waitMessage.Hide();
											ClassStaticData.ShowMessage(this,"员工激活成功。", "员工激活成功", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
											ErrorString = "ActivedStaff";
											return ErrorString;
										}
										else
										{
											waitMessage.Hide();
											ErrorString = ErrorString + "激活员工基本信息失败。\n";
											return ErrorString;
										}										
									}
									else
									{
										ErrorString = ErrorString + "您输入的员工姓名 “" + StaffName + "” 曾经被其他员工使用，系统中存在该员工经手的业务数据。您不能再使用这个员工姓名，您需要输入另外的一个员工姓名，以区别以前的员工。\n";
									}
								}
							}
							else
							{
								ErrorString = ErrorString + "检查员工姓名失败，现在不能确定员工姓名是否有效，请再试一次。\n";
							}							
						}
					}
					else
					{
						ErrorString = ErrorString + ValueString;
					}
				}
				else
				{
					ErrorString = ErrorString + "“员工姓名”不能为空。\n";
				}
			}
			#endregion

			#region 非必填项目
            ValueString = textBoxPwd1.Text.Trim();
			// Password and post are required only while the password box is enabled, which
			// comboBoxPost_SelectedIndexChanged ties to a post other than "尚未设置岗位". For example,
			// "abc"/"abc" fails only on length, and "abcd"/"abce" fails only on the mismatch.
			if (textBoxPwd1.Enabled)
			{
				if (textBoxPwd1.Text.Trim() == "")
				{
					ErrorString = ErrorString + "“密码”不能为空。\n";
				}
				else
				{
					if (textBoxPwd1.Text.Trim() != textBoxPwd2.Text.Trim())
					{
						ErrorString = ErrorString + "两次密码不一致。\n";
					}
                    if (ValueString.Length < 4)
                    {
                        ErrorString = ErrorString + "“密码”长度不得少于四位。\n";
                    }
				}

				if (comboBoxPost.Text.Trim() == "" || comboBoxPost.Text.Trim() == "- 请选择 -")
				{
					ErrorString = ErrorString + "“岗位”不能为空。\n";
				}
			}			
			// These limits are checked whatever was found above, and each overlong field adds its
			// own message. The password is measured here untrimmed, unlike in the checks above.
			ClassData.CheckStringLength(textBoxPwd1.Text, 50, "登录密码",ref ErrorString);
			ClassData.CheckStringLength(comboBoxPost.Text, 20, "岗位",ref ErrorString);
			ClassData.CheckStringLength(textBoxID.Text, 50,"身份证号",ref ErrorString);
			ClassData.CheckStringLength(textBoxAddress.Text, 200,"地址",ref ErrorString);
			ClassData.CheckStringLength(textBoxTelNo.Text, 200,"电话",ref ErrorString);
            ClassData.CheckStringLength(richTextBoxMemo.Text, 200, "说明", ref ErrorString);
            ClassData.CheckStringLength(comboBoxQuestions.Text.Trim(), 100, "安全问题", ref ErrorString);
            ClassData.CheckStringLength(textBoxAnswer.Text.Trim(), 100, "安全问题答案", ref ErrorString);

		    // The placeholder "- 请输入或选择 -" counts as no question, so the question and answer must
		    // both be given or both be left empty.
		    if((!comboBoxQuestions.Text.Trim().Equals(""))&&(!comboBoxQuestions.Text.Trim().Equals("- 请输入或选择 -")))
			{
				if(textBoxAnswer.Text.Trim().Equals(""))
				{
                    ErrorString = ErrorString + "如果您选择或输入了安全问题，请填写相应的答案。\n";
				}
			}
			else
			{
				if(!textBoxAnswer.Text.Trim().Equals(""))
				{
                    ErrorString = ErrorString + "如果您输入了安全问题答案，请选择或填写相应的安全问题。\n";
				}
			}
			// The phone number is validated only when login SMS confirmation is turned on.
			if(this.checkBoxMessageConfirm.Checked)
			{
				if(!ClassData.IsValidMobilePhoneID(this.textBoxTelNo.Text.Trim()))
				{
					ErrorString = ErrorString + "您当前输入的联系电话不是接收短信的合法手机或小灵通号码。\n 注：请填写11位手机号码或带区号的小灵通号码。\n";

				}				
			}
			#endregion
			
			// Only the header left means no problems were found.
			if(ErrorString == "请检查以下项目：\n")
			{
				ErrorString = "";
			}
			return ErrorString;
		}

		/// <summary>
		/// 清除录入的数据，以便录入下一个员工信息
		/// </summary>
		private void ClearInfo()
		{
			// Each assignment fires its change handler, which sets DataModified and enables the
			// save buttons. ClearOldValue at the end resets the flag, and callers disable the
			// buttons afterwards. Index 0 on comboBoxPost disables the password boxes again.
			textBoxStaffName.Text = "";
			comboBoxPost.SelectedIndex = 0;
			textBoxPwd1.Text = "";
			textBoxPwd2.Text = "";
			textBoxID.Text = "";
			comboBoxSex.SelectedIndex = 0;
			textBoxTelNo.Text = "";
			textBoxAddress.Text = "";
			richTextBoxMemo.Text = "";
            comboBoxQuestions.Text = "";
            textBoxAnswer.Text = "";
			checkBoxAllowAccessOtherStaffData.Checked = false;
            checkBoxViewCost.Checked = false;
			checkBoxAllowModifyDate.Checked = false;
			checkBoxAllowSelectStaff.Checked = false;
			checkBoxModifyPermission.Checked = false;
			dateTimePickerBirthday.Value = Convert.ToDateTime("2005-1-1");
			checkBoxMessageConfirm.Checked = false;
			ClearOldValue();
		}

		/// <summary>
		/// 保存员工基本信息
		/// </summary>
		/// <returns>成功返回 true，否则返回 false</returns>
		private bool SaveStaffBaseInfo(ref string ErrorMessage)
		{
			bool SaveOK = false;
			// The mode alone picks insert or update; CheckData has already run by this point.
			if(OperatingStaffName == "")
			{
				if(InsertStaffInfo(ref ErrorMessage))
				{
                    SaveOK = true;
				}                
			}
			else
			{
				if(UpdateStaffInfo(ref ErrorMessage))
				{
                    SaveOK = true;
				}
			}
			if(SaveOK)
			{
				// Clears the dirty flag, so the Close that follows a save does not ask to save
				// again.
				SetOldValue();
                // If the saved staff member matches the name in UserInfoString (case-insensitive,
                // trimmed), the stored password and SMS flag are updated and written back through
                // SetUserInfoString.
                ClassUserInfo userInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
                if (textBoxStaffName.Text.Trim().ToUpper() == userInfo.StaffName.Trim().ToUpper())
                {
                    userInfo.Password = textBoxPwd1.Text;
                    if (this.checkBoxMessageConfirm.Checked)
                    {
                        userInfo.IsMessageConfirm = "是";
                    }
                    else
                    {
                        userInfo.IsMessageConfirm = "否";
                    }
                    ClassStaticData.SystemParameter.UserInfoString = userInfo.GetUserInfoString();
                    ClassStaticData.SetUserInfoString();
                }
			}
			return SaveOK;
		}

		/// <summary>
		/// 修改员工基本信息
		/// </summary>		
		/// <returns>成功返回 true，否则返回 false</returns>
		private bool UpdateStaffInfo(ref string ErrorMessage)
		{
			bool UpdateOK = false;
			string StaffName = "";
			if(StaffName != " 管理员")
			{
				StaffName = textBoxStaffName.Text.Trim();
			}
			else
			{
				StaffName = textBoxStaffName.Text;
			}

			// Staff with no post get the login "禁止登录"; everyone else logs in with their name. This
			// is why textBoxStaffName_Leave rejects that text as a new name.
			string Login = "禁止登录";
			if(comboBoxPost.Text.Trim() != "尚未设置岗位"){Login = StaffName;}
			string TelNo = textBoxTelNo.Text;
			string Address = textBoxAddress.Text;
			string Memo = richTextBoxMemo.Text;
			string ID = textBoxID.Text;
			string Sex = comboBoxSex.Text;
			// "尚未设置" is stored as an empty string.
			if(Sex == "尚未设置"){Sex = "";}
			string Pwd = textBoxPwd1.Text;
			string ModifyPermission = "否";
			if(checkBoxModifyPermission.Checked)
			{
				ModifyPermission = "是";
			}
			string SelectStaffPermission = "否";
			if(checkBoxAllowSelectStaff.Checked)
			{
				SelectStaffPermission = "是";
			}
			string ModifyDatePermission = "否";
			if(checkBoxAllowModifyDate.Checked)
			{
				ModifyDatePermission = "是";
			}
			string AccessOtherStaffDataPermission = "否";
			if(checkBoxAllowAccessOtherStaffData.Checked)
			{
				AccessOtherStaffDataPermission = "是";
			}
            string ViewCostPermission = "否";
            if (checkBoxViewCost.Checked)
            {
                ViewCostPermission = "是";
            }
			string Post = comboBoxPost.Text;
			DateTime Birthday = dateTimePickerBirthday.Value;
			string messageConfirm="否";
			if(this.checkBoxMessageConfirm.Checked)
			{
				messageConfirm="是";
			}

            // The security question and answer are trimmed; the other text fields are passed as
            // typed.
            string Q = comboBoxQuestions.Text.Trim();
            string A = textBoxAnswer.Text.Trim();

            // The row is found by OperatingStaffName, the name before this edit, and StaffName
            // carries the new name, so a rename goes through this call too.
            if (ClassStaticData.Staff.Update(OperatingStaffName, StaffName, Login, TelNo, Pwd, ModifyPermission, SelectStaffPermission,
                                            ModifyDatePermission, AccessOtherStaffDataPermission, ViewCostPermission, 
                                            ID, Sex, Birthday, Post, Address, Memo, messageConfirm, Q, A, ref ErrorMessage))
			{		
				// The parent list receives both names but not the permission strings.
				ParentWindow.UpdateDS(OperatingStaffName, StaffName, Login, TelNo, Pwd, ID, Sex, Birthday, Post, Address, Memo, messageConfirm, Q, A);
				// The row is selected by the new name, because the parent has just renamed it.
				ParentWindow.SelectRow(StaffName);
				UpdateOK = true;
			}
			return UpdateOK;
		}

		/// <summary>
		/// 增加员工信息
		/// </summary>		
		/// <returns>成功返回 true，否则返回 false</returns>
		private bool InsertStaffInfo(ref string ErrorMessage)
		{
			bool InsertOK = false;
			string StaffName = textBoxStaffName.Text.Trim();
			string Login = "禁止登录";
			if(comboBoxPost.Text.Trim() != "尚未设置岗位"){Login = StaffName;}
			string ModifyPermission = "否";
			if(checkBoxModifyPermission.Checked)
			{
				ModifyPermission = "是";
			}
			string SelectStaffPermission = "否";
			if(checkBoxAllowSelectStaff.Checked)
			{
				SelectStaffPermission = "是";
			}
			string ModifyDatePermission = "否";
			if(checkBoxAllowModifyDate.Checked)
			{
				ModifyDatePermission = "是";
			}
			string AccessOtherStaffDataPermission = "否";
			if(checkBoxAllowAccessOtherStaffData.Checked)
			{
				AccessOtherStaffDataPermission = "是";
			}
            string ViewCostPermission = "否";
            if (checkBoxViewCost.Checked)
            {
                ViewCostPermission = "是";
            }
			string TelNo = textBoxTelNo.Text;
			string Address = textBoxAddress.Text;
			string Memo = richTextBoxMemo.Text;
			string LoginPassword = textBoxPwd1.Text;
			string Post = comboBoxPost.Text;
			string ID = textBoxID.Text;
			// New staff are always stored as usable.
			string IsCanUse = "是";
			string Sex = comboBoxSex.Text;
			if(Sex == "尚未设置"){Sex = "";}
			DateTime Birthday = dateTimePickerBirthday.Value;
			string messageConfirm="否";
			if(this.checkBoxMessageConfirm.Checked)
			{
				messageConfirm="是";
			}

			string Q = comboBoxQuestions.Text.Trim();
			string A = textBoxAnswer.Text.Trim();

            // The argument order differs from Update: Post comes before ID, and Address comes
            // before TelNo.
            if (ClassStaticData.Staff.Add(StaffName, Login, LoginPassword, ModifyPermission, SelectStaffPermission,
                                         ModifyDatePermission, AccessOtherStaffDataPermission, ViewCostPermission, Post, 
                                         ID, Sex, Birthday, Address, TelNo, IsCanUse, Memo, messageConfirm, Q, A, ref ErrorMessage))
			{
				ParentWindow.AddDS(StaffName);
				ParentWindow.SelectRow(StaffName);
				// When OutOfDate is set, the parent's node selection and save handler are also
				// run, with null sender and args.
				if(ClassStaticData.OutOfDate)
                {
                    ParentWindow.SelectNode();
                    ParentWindow.buttonSave_Click(null, null);
                }
                InsertOK = true;
			}
			return InsertOK;
		}

		/// <summary>
		/// 点击“保存并退出”时的操作
		/// </summary>
		private void buttonSaveQuit_Click(object sender, System.EventArgs e)
		{
			string ErrorString = CheckData();
			// Activation already stored the record, so the flag is cleared to let Close pass
			// FormClosing without a prompt.
			if(ErrorString == "ActivedStaff")
			{
				DataModified = false;
				Close();
			}
			else
			{
				if(ErrorString == "")
				{	
					// With nothing changed the form just closes; this happens, for example, when
					// only Enter or focus moved through the form.
					if(DataIsModified())
					{
						ClassWaitMessage waitMessage = new ClassWaitMessage("正在保存数据，请稍候......");
						waitMessage.Show();
						if(SaveStaffBaseInfo(ref ErrorString))
						{
							waitMessage.Hide();
							// SaveStaffBaseInfo cleared DataModified, so FormClosing does not ask
							// again.
							Close();
						}									
						else
						{
							waitMessage.Hide();
							ErrorString = ErrorString + "错误代码：0506222210。保存人员基本信息失败。\n";
							ClassStaticData.ShowMessage(this,ErrorString, "保存人员信息失败", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						}
					}
					else
					{
						Close();
					}
				}
				else
				{
					ClassStaticData.ShowMessage(this,ErrorString, "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
			}
		}
		
		/// <summary>
		/// KeyDown 事件
		/// </summary>
		private void FormInputStaffInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview sends keys to the form first. Enter moves focus like Tab everywhere
			// except in the memo box, where it still starts a new line; e.Handled is not set here.
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				if(ActiveControl != richTextBoxMemo)
				{
					System.Windows.Forms.SendKeys.Send("{TAB}");
				}
			}
			else if(e.KeyCode == System.Windows.Forms.Keys.F1)
			{
				// Handled stops F1 from also reaching the focused control; the help topic is the
				// form title, which differs between add and edit mode.
				e.Handled = true;
				FormHelp helpWindow = new FormHelp(Text.Trim());
				helpWindow.ShowDialog();                
			}										
		}

		/// <summary>
		/// 窗体关闭前
		/// </summary>
		private void FormInputStaffInfo_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// No closes without saving, and Cancel keeps the form open. Yes validates and saves,
			// and a failed check or save cancels the close so no input is lost.
			if(DataIsModified())
			{
				switch(ClassStaticData.ShowMessage(this,"数据尚未保存，是否保存对数据的修改？", "确认", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
				{
					case DialogResult.No:
						break;
					case DialogResult.Yes:
						string ErrorString = CheckData();
						if(ErrorString == "ActivedStaff")
						{
							// Activation inside CheckData already saved the record, so the close
							// is allowed to proceed.
							return;
						}
						if(ErrorString == "")
						{	
							ClassWaitMessage waitMessage = new ClassWaitMessage("正在保存数据，请稍候......");
							waitMessage.Show();
							if(SaveStaffBaseInfo(ref ErrorString))
							{
								waitMessage.Hide();
							}												
							else
							{
								waitMessage.Hide();
								ErrorString = ErrorString + "错误代码：0506222211。保存员工信息失败。\n";
								ClassStaticData.ShowMessage(this,ErrorString, "保存员工信息失败", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
								e.Cancel = true;
							}
						}
						else
						{
							ClassStaticData.ShowMessage(this,ErrorString, "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
							e.Cancel = true;
						} 
						break;
					case DialogResult.Cancel:
						e.Cancel = true;
						break;
					default:
						break;
				}
			}    
		}

		/// <summary>
		/// 在数据库员工列表中是否存在员工姓名为 StaffName 的员工
		/// </summary>
		/// <param name="StaffName">员工姓名</param>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>数据库中存在该姓名的员工返回 true，否则返回 false</returns>
		private bool DuplicateStaffNameInDatabase(string StaffName, ref string ErrorMessage)
		{
			bool IsDuplicate = false;
			// Same rule as DuplicateName: an unchanged name is never looked up, so ErrorMessage is
			// left untouched.
			if(StaffName != OldStaffName)
			{
				IsDuplicate = ClassStaticData.Staff.StaffNameExistInDatabase(StaffName, ref ErrorMessage);				
			}
			return IsDuplicate;
		}

		/// <summary>
		/// 激活员工信息
		/// </summary>
		/// <param name="StaffName">员工姓名</param>
		/// <param name="ErrorMessage">错误信息</param>
		/// <returns>成功返回 true，否则返回 false</returns>
		private bool ActiveStaff(string StaffName, ref string ErrorMessage)
		{
			bool ReturnValue = false;
			// After a successful activation GetStaffInfo reads the reactivated row from
			// ClassStaticData.Staff's list, which replaces everything typed and switches the form
			// to edit mode; if the row is not found there, GetStaffInfo shows an error and closes.
			if (ClassStaticData.Staff.ActiveStaff(StaffName, ref ErrorMessage))
			{
				GetStaffInfo(StaffName);
				OperatingStaffName = StaffName;
				OldStaffName = StaffName;
				//修改情报
				ParentWindow.AddDS(StaffName);
				ParentWindow.SelectRow(StaffName);
				ReturnValue = true;
			}
			else
			{
				ReturnValue = false;
				// The code is appended after any text set by Staff.ActiveStaff.
				ErrorMessage = ErrorMessage + "错误代码：0507220900。激活员工基本信息失败。\n";
			}
			return ReturnValue;			
		}

		/// <summary>
		/// 修改员工姓名
		/// </summary> 
		/// <param name="NewStaffName">新的员工姓名</param>
		private void UpdateStaffName(string NewStaffName)
		{
			//修改主表  
			ClassWaitMessage waitMessage = new ClassWaitMessage("正在更新数据，请稍候......");
			waitMessage.Show();
			string ErrorString = "";
			// After a successful rename the parent list, the text box and both name fields are
			// moved to the new name, so later duplicate checks and updates use it.
			if (ClassStaticData.Staff.UpdateStaffName(OldStaffName, NewStaffName, ref ErrorString))
			{					
				ParentWindow.UpdateDSStaffName(OldStaffName, NewStaffName);
				DisableBill();
				textBoxStaffName.Text = NewStaffName;
				OldStaffName = NewStaffName;
				OperatingStaffName = NewStaffName;
				waitMessage.Hide();					
			}
			else
			{
				waitMessage.Hide();
				ErrorString = ErrorString + "错误代码：0507191343。更新员工姓名失败。\n";
				ClassStaticData.ShowMessage(this,ErrorString, "更新员工姓名失败", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 使用该员工姓名开具的所有票据失效
		/// </summary>
		private void DisableBill()
		{
		}

		/// <summary>
		/// 原密码框获得焦点时全选文本
		/// </summary>
		private void textBoxPwd1_Enter(object sender, System.EventArgs e)
		{
			// Selecting all on entry lets typing replace the whole password.
			textBoxPwd1.SelectAll();		 
		}

		/// <summary>
		/// 确认密码框得出焦点时全选文本
		/// </summary>
		private void textBoxPwd2_Enter(object sender, System.EventArgs e)
		{
			textBoxPwd2.SelectAll();
		}

		/// <summary>
		/// 员工姓名框失去焦点时获得的文本不能为系统敏感词
		/// </summary>
		private void textBoxStaffName_Leave(object sender, System.EventArgs e)
		{
			// Applies only in add mode. "未知经手人" and "管理员" are reserved staff names, and "禁止登录" is
			// the login marker used for staff with no post. Clearing the text fires TextChanged
			// and marks the form modified.
			if(OperatingStaffName == "")
			{
				string StaffName = textBoxStaffName.Text.Trim();
				if(StaffName == "未知经手人" || StaffName == "管理员")
				{
					ClassStaticData.ShowMessage(this,"“" + StaffName + "”是系统保留的员工姓名，您不能输入这个姓名，请您重新输入员工姓名。", "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					textBoxStaffName.Text = "";
					textBoxStaffName.Focus();
				}
				else if(StaffName == "禁止登录")
				{
					ClassStaticData.ShowMessage(this,"您输入的登录名称“禁止登录”为系统敏感词汇，禁止使用。请更换其他姓名。", "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					textBoxStaffName.Text = "";
					textBoxStaffName.Focus();
				}
			}
		}

		/// <summary>
		/// 清除原始数据信息
		/// </summary>
		private void ClearOldValue()
		{
			// Clearing the one dirty flag is the only thing this does.
			DataModified = false;
		}

		/// <summary>
		/// 检查是否数据已经被修改
		/// </summary>      
		/// <returns>如果数据被修改返回 true，否则返回 false</returns>
		private bool DataIsModified()
		{
			// Uses only the flag and does not compare against the Old* values, so typing a
			// character and deleting it still counts as modified.
			return DataModified;
		}

		/// <summary>
		/// 更新原始数据信息
		/// </summary>
		private void SetOldValue()
		{
			// Same effect as ClearOldValue; it is called after a successful save.
			DataModified = false;
		}

		/// <summary>
		/// 员工姓名获得焦点时全选文本
		/// </summary> 
		private void textBoxStaffName_Enter(object sender, System.EventArgs e)
		{
			textBoxStaffName.SelectAll();
		}

		/// <summary>
		/// 点击“放弃并退出”时的操作
		/// </summary>
		private void buttonCancelQuit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// 设置是否允许保存
		/// </summary>
		private void textBoxStaffName_TextChanged(object sender, System.EventArgs e)
		{
			// Save-and-new is offered only in add mode. The name-check button is enabled only when
			// the trimmed, case-insensitive text differs from OperatingStaffName; editing "Zhao",
			// the text "zhao " keeps it disabled.
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
			if(textBoxStaffName.Text.Trim().ToUpper() != OperatingStaffName.Trim().ToUpper())
			{
				buttonCheckStaffName.Enabled = true;
			}
			else
			{
				buttonCheckStaffName.Enabled = false;
			}
		}

		/// <summary>
		/// 设置是否允许保存
		/// </summary>
		private void comboBoxPost_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
			// While OutOfDate is set, the permissions stay locked whatever the post, and a new
			// staff member gets all five checked; the password boxes still follow the post.
			if(ClassStaticData.OutOfDate)
			{
				if(comboBoxPost.Text.Trim() == "尚未设置岗位")
				{
					textBoxPwd1.Enabled = false;
					textBoxPwd2.Enabled = false;
				}
				else
				{
					textBoxPwd1.Enabled = true;
					textBoxPwd2.Enabled = true;
				}
				checkBoxModifyPermission.Enabled = false;
				checkBoxAllowSelectStaff.Enabled = false;
				checkBoxAllowModifyDate.Enabled = false;
				checkBoxAllowAccessOtherStaffData.Enabled = false;
                checkBoxViewCost.Enabled = false;
				if(OperatingStaffName.Equals(""))
				{
					this.checkBoxModifyPermission.Checked=true;
					this.checkBoxAllowSelectStaff.Checked=true;
					this.checkBoxAllowModifyDate.Checked=true;
					this.checkBoxAllowAccessOtherStaffData.Checked=true;
                    this.checkBoxViewCost.Checked = true;
				}
			}
			else
			{
				
				// Without a post the staff member cannot log in, so the password and permissions
				// are disabled; CheckData then skips the password checks.
				if(comboBoxPost.Text.Trim() == "尚未设置岗位")
				{
					textBoxPwd1.Enabled = false;
					textBoxPwd2.Enabled = false;
					checkBoxModifyPermission.Enabled = false;
					checkBoxAllowSelectStaff.Enabled = false;
					checkBoxAllowModifyDate.Enabled = false;
					checkBoxAllowAccessOtherStaffData.Enabled = false;
                    checkBoxViewCost.Enabled = false;
				}
				else
				{
					textBoxPwd1.Enabled = true;
					textBoxPwd2.Enabled = true;
					// The administrator's permission boxes stay disabled as GetStaffInfo set them.
					// In add mode OperatingStaffName is empty, so this test always passes.
					if(OperatingStaffName.Trim() != "管理员")
					{
						checkBoxModifyPermission.Enabled = true;
						checkBoxAllowSelectStaff.Enabled = true;
						checkBoxAllowModifyDate.Enabled = true;
						checkBoxAllowAccessOtherStaffData.Enabled = true;
                        checkBoxViewCost.Enabled = true;
					}
				}
			}
		}
		
		/// <summary>
		/// 设置是否允许保存
		/// </summary> 
		private void textBoxPwd1_TextChanged(object sender, System.EventArgs e)
		{
			// Same pattern as the name handler, without the check button; the handlers below
			// follow it too.
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		/// 设置是否允许保存
		/// </summary> 
		private void textBoxPwd2_TextChanged(object sender, System.EventArgs e)
		{
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		/// 设置是否允许保存
		/// </summary> 
		private void textBoxID_TextChanged(object sender, System.EventArgs e)
		{
			// Also wired to the TextChanged of comboBoxQuestions and textBoxAnswer, so edits to
			// the security fields mark the form modified as well.
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		/// 设置是否允许保存
		/// </summary> 
		private void comboBoxSex_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}
		
		/// <summary>
		/// 设置是否允许保存
		/// </summary>
		private void textBoxTelNo_TextChanged(object sender, System.EventArgs e)
		{
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		/// 设置是否允许保存
		/// </summary> 
		private void dateTimePickerBirthday_ValueChanged(object sender, System.EventArgs e)
		{
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		/// 设置是否允许保存
		/// </summary>
		private void textBoxAddress_TextChanged(object sender, System.EventArgs e)
		{
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		/// 设置是否允许保存
		/// </summary> 
		private void richTextBoxMemo_TextChanged(object sender, System.EventArgs e)
		{
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		/// 设置是否允许保存
		/// </summary> 
		private void checkBoxModifyPermission_CheckedChanged(object sender, System.EventArgs e)
		{
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		/// 设置是否允许保存
		/// </summary> 
		private void checkBoxAllowSelectStaff_CheckedChanged(object sender, System.EventArgs e)
		{
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}
		
		/// <summary>
		/// 设置是否允许保存
		/// </summary> 
		private void checkBoxAllowModifyDate_CheckedChanged(object sender, System.EventArgs e)
		{
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		///  HelpButtonClicked 事件
		/// </summary>
		private void FormInputStaffInfo_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling stops the default help-cursor mode and opens the help window for the
			// current title instead.
			e.Cancel = true;
			FormHelp helpWindow = new FormHelp(Text.Trim());
			helpWindow.ShowDialog();
		}

		/// <summary>
		/// 点击“允许修改其他员工单据”时的操作
		/// </summary>
		private void checkBoxAllowAccessOtherStaffData_CheckedChanged(object sender, System.EventArgs e)
		{
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		/// 点击“允许查看敏感数据”时的操作
		/// </summary>
		private void checkBoxViewCost_CheckedChanged(object sender, System.EventArgs e)
		{
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		/// 点击“允许手机短信验证”时的操作
		/// </summary>
		private void checkBoxMessageConfirm_CheckedChanged(object sender, System.EventArgs e)
		{
			DataModified = true;
			if(OperatingStaffName == "")
			{
				buttonSaveNew.Enabled = true;
			}
			buttonSaveQuit.Enabled = true;
		}

		/// <summary>
		/// 点击“测试短信”时触发
		/// </summary>
		private void buttonTestMessage_Click(object sender, System.EventArgs e)
		{
			//检验电话是否合法
			if(!ClassData.IsValidMobilePhoneID(this.textBoxTelNo.Text.Trim()))
			{
				// The number is validated before the balance is queried, so an invalid number
				// costs no account lookup.
				ClassStaticData.ShowMessage(this,"您当前输入的联系电话不是接收短信的合法手机或小灵通号码。\n 注：请填写11位手机号码或带区号的小灵通号码。\n", "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return;
			}
			//检查短信余额
			if(checkMessageUseableMoney())
			{
				//msg:短信内容
				string msg="手机短信认证功能测试。";
				//errorMessage:错误消息
				string errorMessage="";
				//msgID:接受短信的手机或小灵通号码
				if(ClassStaticData.mobileMessage.SendConfirmMessage(this.textBoxTelNo.Text.Trim(),msg,ref errorMessage))
				{
					// Success here only means the message was accepted for sending.
					ClassStaticData.ShowMessage(this,"测试短信提交成功，系统可能会有延迟，请等待接收测试短信。\n"+ 
						"如果长时间没有收到短信，请检查您输入的手机号码是否正确。", "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
				else
				{
					ClassStaticData.ShowMessage(this,"错误代码：0901051007。提交验证短信失败。\n"+errorMessage, "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// 检查短信余额是否足够
		/// </summary>
		/// <returns>短信余额可发送一条以上短信返回:true 否则返回:false</returns>
		private bool checkMessageUseableMoney()
		{
			bool ret=false;
			// Creates a new MobileMessage from SystemParameter and stores it in
			// ClassStaticData.mobileMessage, which buttonTestMessage then uses to send; that is
			// why this check must run before sending.
			ClassStaticData.mobileMessage=new ClassLibraryOperation.MobileMessage.MobileMessage(ClassStaticData.SystemParameter);
			//余额
			decimal useableBalance=0;
			decimal messagePrice=0;
			string errorString="";
			// Asks whether one message can be sent. A true result allows sending, but a balance
			// under 3 still shows a warning; for example, 2.50 sends and warns "2.50".
			if(ClassStaticData.mobileMessage.checkMessageCanSend(1,ref useableBalance,ref messagePrice,ref errorString))
			{
				ret=true;
				// A reported balance of -9999 is shown as 0.00.
				if(useableBalance==-9999)
				{
					useableBalance=0;
				}
				if(useableBalance<3)
				{
					ClassStaticData.ShowMessage(this,"当前短信账户余额为"+useableBalance.ToString("0.00")+"元，"+
						"\n注：当短信帐户余额不足发送一条短信时员工的手机短信验证功能将不再生效！" + 
						"\n    为了您的账户安全，请及时给短信账户充值。" +
						"\n    您只要在自助交费功能中付款，然后再购买短信服务即可。", "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				// On refusal the balance and the per-message price are shown, and false stops the
				// test send.
				if(useableBalance==-9999)
				{
					useableBalance=0;
				}
				ClassStaticData.ShowMessage(this,"当前短信账户余额为"+useableBalance.ToString("0.00")+"元，当前短信单条资费为"+messagePrice.ToString("0.00")+"元。"+
					"\n注：当短信帐户余额不足发送一条短信时员工的手机短信验证功能将不再生效！" + 
					"\n    为了您的账户安全，请及时给短信账户充值。" +
					"\n    您只要在自助交费功能中付款，然后再购买短信服务即可。", "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
			return ret;
		}
	}
}
