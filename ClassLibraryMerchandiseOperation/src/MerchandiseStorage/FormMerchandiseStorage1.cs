/*
 * Shows product stock balances for a chosen store or warehouse and category in a dockable WinForms
 * window. On the first Activated it loads the category tree and the location list. Choosing a
 * location or a tree node then calls RefreshMerchandiseStorageList, which fetches balances into a
 * shared static set, rewrites display names, copies the set into DSMerchandise and binds a
 * filtered copy to one of two overlapping grids. The full grid shows quantity and money, while the
 * amount-only grid leaves money out and is forced on for staff without cost permission. A find
 * mode hides the tree and searches by keyword, and up to ten keywords are kept in the config file
 * between sessions. The footer totals are summed from the rows of the bound grid, so they must be
 * rebuilt after each binding.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Globalization;
using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryBaseInfo;
using ClassLibraryBaseInfo.WarehouseInfo;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    /// <summary>
    /// 商品库存
    /// </summary>
    public class FormMerchandiseStorage1 : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox comboBoxKeyWord;
        private System.Windows.Forms.Label labelKeyWord;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ComboBox comboBoxWarehouse;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.DataGridView dataGridViewMerchandiseList;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOpenFinder;
        private System.Windows.Forms.Button buttonStorageDistributing;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 新增ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 商品库存分布ToolStripMenuItem;
        private System.Windows.Forms.Button buttonManagmentWarehouse;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Label labelWhereTip;
        private System.Windows.Forms.Label labelTotalMoney;
        private System.Windows.Forms.Button buttonDetailBook;
        private System.Windows.Forms.ToolStripMenuItem 查看明细账ToolStripMenuItem;
        private System.Windows.Forms.TreeView treeViewCategory;
        private System.Windows.Forms.Label labelTotalAmount;
        /// <summary>
        /// The full grid's five columns take their data through DataPropertyName, and 库存数量 shows
        /// the 数量余额 field. Code elsewhere reads cells by these column Names, such as 商品名称, 库存数量,
        /// 金额余额 and 商品内码, so renaming a column here breaks those lookups.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 计量单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 库存数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 金额余额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品内码;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.DataGridView dataGridViewAmountOnly;
        private System.Windows.Forms.CheckBox checkBoxShowAmountOnly;
        private System.Windows.Forms.CheckBox checkBoxNotZero;
        /// <summary>
        /// The amount-only grid's columns have different Names from the full grid's: 商品名称2,
        /// dataGridViewTextBoxColumn2, 商品内码2, and dataGridViewTextBoxColumn3 for the quantity. The
        /// id and quantity lookups for this grid use these Names, and SetListFoucs reads column 0,
        /// which is 商品名称2.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品名称2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品内码2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// This is set only when a keyword new to the list is inserted, and it decides whether
        /// history is saved on closing.
        /// </summary>
        private bool KeyWordListModified;
        /// <summary>
        /// This is a re-entrancy guard. ResizeDataGridView changes column widths, which raises
        /// ColumnWidthChanged. That handler resizes again only while this is false, so every resize
        /// call must be wrapped in true/false.
        /// </summary>
        private bool Layoutting;

        /// <summary>
        /// Loading is done on the first Activated rather than in Load, so the form is already shown
        /// behind the wait message. Activated fires on every focus change, so this flag keeps the
        /// load to one time.
        /// </summary>
        private bool FirstActived = true;
        /// <summary>
        /// Besides being the root's Text, this string is also the root's Name. AfterSelect passes
        /// that Name on as the category, RefreshMerchandiseStorageList turns it into %, and
        /// RefreshSummary counts it as every product.
        /// </summary>
        string merchandiseTreeRootNodeName = "商品分类";//为商品分类树型菜单根下的第一级节点，设置固定的文字 形成 名字为merchandiseTreeRootNodeName的树型节点
        DataSet DSCategory = new DataSet();
        /// <summary>
        /// DSMerchandise is the form's own copy of the last fetched balance list. GetShowDS filters
        /// it each time a grid is rebound, so the two check boxes never fetch again. As created
        /// here it holds no table, which the Tables.Count checks before binding allow for.
        /// </summary>
        DataSet DSMerchandise = new DataSet();
        /// <summary>
        /// This holds the product name of the current row, taken when a column header is clicked.
        /// SetListFoucs uses it after the sort to put the cursor back on the same product.
        /// </summary>
        private string CurrentKeyValue = "";
        private string CategoryCurrentKeyValue = "";

        /// <summary>
        /// Only the designer setup runs here; data is loaded on the first Activated.
        /// </summary>
        public FormMerchandiseStorage1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The container disposed here owns the context menu and the tooltip, which were created
        /// with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer layout. Both grids have the same location, size, anchors and context menu
        /// inside Panel2, so they overlap, and the code shows one and hides the other. The keyword
        /// label, box and find button sit on the row where the split container begins, and find
        /// mode moves the container 30 pixels down. CancelButton makes Escape act as the close
        /// button, and KeyPreview lets the form see keys first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMerchandiseStorage1));
            this.comboBoxKeyWord = new System.Windows.Forms.ComboBox();
            this.labelKeyWord = new System.Windows.Forms.Label();
            this.buttonFind = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.comboBoxWarehouse = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.treeViewCategory = new System.Windows.Forms.TreeView();
            this.labelTotalAmount = new System.Windows.Forms.Label();
            this.labelWhereTip = new System.Windows.Forms.Label();
            this.labelTotalMoney = new System.Windows.Forms.Label();
            this.dataGridViewAmountOnly = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.商品库存分布ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新增ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看明细账ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewMerchandiseList = new System.Windows.Forms.DataGridView();
            this.商品名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.计量单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.库存数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.金额余额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品内码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOpenFinder = new System.Windows.Forms.Button();
            this.buttonStorageDistributing = new System.Windows.Forms.Button();
            this.buttonManagmentWarehouse = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonDetailBook = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxShowAmountOnly = new System.Windows.Forms.CheckBox();
            this.checkBoxNotZero = new System.Windows.Forms.CheckBox();
            this.商品名称2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.商品内码2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAmountOnly)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMerchandiseList)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxKeyWord
            // 
            this.comboBoxKeyWord.Enabled = false;
            this.comboBoxKeyWord.FormattingEnabled = true;
            this.comboBoxKeyWord.Location = new System.Drawing.Point(76, 42);
            this.comboBoxKeyWord.Name = "comboBoxKeyWord";
            this.comboBoxKeyWord.Size = new System.Drawing.Size(165, 20);
            this.comboBoxKeyWord.TabIndex = 9;
            this.comboBoxKeyWord.Visible = false;
            this.comboBoxKeyWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxKeyWord_KeyDown);
            // 
            // labelKeyWord
            // 
            this.labelKeyWord.Location = new System.Drawing.Point(7, 41);
            this.labelKeyWord.Name = "labelKeyWord";
            this.labelKeyWord.Size = new System.Drawing.Size(65, 23);
            this.labelKeyWord.TabIndex = 71;
            this.labelKeyWord.Text = "关键字";
            this.labelKeyWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonFind
            // 
            this.buttonFind.Enabled = false;
            this.buttonFind.Location = new System.Drawing.Point(247, 41);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(96, 23);
            this.buttonFind.TabIndex = 11;
            this.buttonFind.Text = "查找&F";
            this.buttonFind.Visible = false;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(969, 10);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(88, 23);
            this.buttonClose.TabIndex = 90;
            this.buttonClose.Text = "关闭&Q";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // comboBoxWarehouse
            // 
            this.comboBoxWarehouse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWarehouse.FormattingEnabled = true;
            this.comboBoxWarehouse.Location = new System.Drawing.Point(76, 11);
            this.comboBoxWarehouse.Name = "comboBoxWarehouse";
            this.comboBoxWarehouse.Size = new System.Drawing.Size(133, 20);
            this.comboBoxWarehouse.TabIndex = 10;
            this.comboBoxWarehouse.SelectedIndexChanged += new System.EventHandler(this.comboBoxWarehouse_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(7, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 23);
            this.label3.TabIndex = 66;
            this.label3.Text = "店铺/仓库";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.Location = new System.Drawing.Point(6, 39);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.treeViewCategory);
            this.splitContainer.Panel1.Resize += new System.EventHandler(this.splitContainer_Panel1_Resize);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.labelTotalAmount);
            this.splitContainer.Panel2.Controls.Add(this.labelWhereTip);
            this.splitContainer.Panel2.Controls.Add(this.labelTotalMoney);
            this.splitContainer.Panel2.Controls.Add(this.dataGridViewAmountOnly);
            this.splitContainer.Panel2.Controls.Add(this.dataGridViewMerchandiseList);
            this.splitContainer.Panel2.Resize += new System.EventHandler(this.splitContainer_Panel2_Resize);
            this.splitContainer.Size = new System.Drawing.Size(1050, 700);
            this.splitContainer.SplitterDistance = 203;
            this.splitContainer.TabIndex = 98;
            this.splitContainer.Text = "splitContainer1";
            // 
            // treeViewCategory
            // 
            this.treeViewCategory.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.treeViewCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewCategory.HideSelection = false;
            this.treeViewCategory.Location = new System.Drawing.Point(0, 0);
            this.treeViewCategory.Name = "treeViewCategory";
            this.treeViewCategory.Size = new System.Drawing.Size(203, 700);
            this.treeViewCategory.TabIndex = 100;
            this.treeViewCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewCategory_AfterSelect);
            // 
            // labelTotalAmount
            // 
            this.labelTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotalAmount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTotalAmount.Location = new System.Drawing.Point(359, 683);
            this.labelTotalAmount.Name = "labelTotalAmount";
            this.labelTotalAmount.Size = new System.Drawing.Size(240, 15);
            this.labelTotalAmount.TabIndex = 111;
            this.labelTotalAmount.Text = "库存数量合计：";
            // 
            // labelWhereTip
            // 
            this.labelWhereTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWhereTip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelWhereTip.Location = new System.Drawing.Point(0, 683);
            this.labelWhereTip.Name = "labelWhereTip";
            this.labelWhereTip.Size = new System.Drawing.Size(358, 15);
            this.labelWhereTip.TabIndex = 88;
            this.labelWhereTip.Text = "汇总范围：";
            // 
            // labelTotalMoney
            // 
            this.labelTotalMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotalMoney.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTotalMoney.Location = new System.Drawing.Point(600, 683);
            this.labelTotalMoney.Name = "labelTotalMoney";
            this.labelTotalMoney.Size = new System.Drawing.Size(242, 15);
            this.labelTotalMoney.TabIndex = 87;
            this.labelTotalMoney.Text = "库存金额合计：";
            // 
            // dataGridViewAmountOnly
            // 
            this.dataGridViewAmountOnly.AllowUserToAddRows = false;
            this.dataGridViewAmountOnly.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewAmountOnly.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAmountOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewAmountOnly.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAmountOnly.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewAmountOnly.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAmountOnly.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.商品名称2,
            this.dataGridViewTextBoxColumn2,
            this.商品内码2,
            this.dataGridViewTextBoxColumn3});
            this.dataGridViewAmountOnly.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridViewAmountOnly.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewAmountOnly.Name = "dataGridViewAmountOnly";
            this.dataGridViewAmountOnly.ReadOnly = true;
            this.dataGridViewAmountOnly.RowTemplate.Height = 23;
            this.dataGridViewAmountOnly.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewAmountOnly.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAmountOnly.Size = new System.Drawing.Size(843, 680);
            this.dataGridViewAmountOnly.TabIndex = 112;
            this.dataGridViewAmountOnly.Text = "dataGridView2";
            this.dataGridViewAmountOnly.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewAmountOnly_MouseDown);
            this.dataGridViewAmountOnly.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAmountOnly_CellDoubleClick);
            this.dataGridViewAmountOnly.Sorted += new System.EventHandler(this.dataGridViewAmountOnly_Sorted);
            this.dataGridViewAmountOnly.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewAmountOnly_ColumnWidthChanged);
            this.dataGridViewAmountOnly.Resize += new System.EventHandler(this.dataGridViewAmountOnly_Resize);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.商品库存分布ToolStripMenuItem,
            this.新增ToolStripMenuItem,
            this.查看明细账ToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(143, 70);
            // 
            // 商品库存分布ToolStripMenuItem
            // 
            this.商品库存分布ToolStripMenuItem.Name = "商品库存分布ToolStripMenuItem";
            this.商品库存分布ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.商品库存分布ToolStripMenuItem.Text = "商品库存分布";
            this.商品库存分布ToolStripMenuItem.Click += new System.EventHandler(this.商品库存分布ToolStripMenuItem_Click);
            // 
            // 新增ToolStripMenuItem
            // 
            this.新增ToolStripMenuItem.Name = "新增ToolStripMenuItem";
            this.新增ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.新增ToolStripMenuItem.Text = "商品库存批次";
            this.新增ToolStripMenuItem.Click += new System.EventHandler(this.新增ToolStripMenuItem_Click);
            // 
            // 查看明细账ToolStripMenuItem
            // 
            this.查看明细账ToolStripMenuItem.Name = "查看明细账ToolStripMenuItem";
            this.查看明细账ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.查看明细账ToolStripMenuItem.Text = "查看明细账";
            this.查看明细账ToolStripMenuItem.Click += new System.EventHandler(this.查看明细账ToolStripMenuItem_Click);
            // 
            // dataGridViewMerchandiseList
            // 
            this.dataGridViewMerchandiseList.AllowUserToAddRows = false;
            this.dataGridViewMerchandiseList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewMerchandiseList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewMerchandiseList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewMerchandiseList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMerchandiseList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewMerchandiseList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMerchandiseList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.商品名称,
            this.计量单位,
            this.库存数量,
            this.金额余额,
            this.商品内码});
            this.dataGridViewMerchandiseList.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridViewMerchandiseList.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewMerchandiseList.Name = "dataGridViewMerchandiseList";
            this.dataGridViewMerchandiseList.ReadOnly = true;
            this.dataGridViewMerchandiseList.RowTemplate.Height = 23;
            this.dataGridViewMerchandiseList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewMerchandiseList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMerchandiseList.Size = new System.Drawing.Size(843, 680);
            this.dataGridViewMerchandiseList.TabIndex = 110;
            this.dataGridViewMerchandiseList.Text = "dataGridView2";
            this.dataGridViewMerchandiseList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewMerchandiseList_MouseDown);
            this.dataGridViewMerchandiseList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMerchandiseList_CellDoubleClick);
            this.dataGridViewMerchandiseList.Sorted += new System.EventHandler(this.dataGridViewMerchandiseList_Sorted);
            this.dataGridViewMerchandiseList.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewMerchandiseList_ColumnWidthChanged);
            this.dataGridViewMerchandiseList.Resize += new System.EventHandler(this.dataGridViewMerchandiseList_Resize);
            // 
            // 商品名称
            // 
            this.商品名称.DataPropertyName = "商品名称";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.商品名称.DefaultCellStyle = dataGridViewCellStyle5;
            this.商品名称.HeaderText = "商品";
            this.商品名称.Name = "商品名称";
            this.商品名称.ReadOnly = true;
            this.商品名称.Width = 200;
            // 
            // 计量单位
            // 
            this.计量单位.DataPropertyName = "计量单位";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.计量单位.DefaultCellStyle = dataGridViewCellStyle6;
            this.计量单位.HeaderText = "单位";
            this.计量单位.Name = "计量单位";
            this.计量单位.ReadOnly = true;
            this.计量单位.Width = 50;
            // 
            // 库存数量
            // 
            this.库存数量.DataPropertyName = "数量余额";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "0.######";
            dataGridViewCellStyle7.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.库存数量.DefaultCellStyle = dataGridViewCellStyle7;
            this.库存数量.HeaderText = "库存数量";
            this.库存数量.Name = "库存数量";
            this.库存数量.ReadOnly = true;
            // 
            // 金额余额
            // 
            this.金额余额.DataPropertyName = "金额余额";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "0.00";
            dataGridViewCellStyle8.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            dataGridViewCellStyle8.NullValue = null;
            this.金额余额.DefaultCellStyle = dataGridViewCellStyle8;
            this.金额余额.HeaderText = "库存金额";
            this.金额余额.Name = "金额余额";
            this.金额余额.ReadOnly = true;
            // 
            // 商品内码
            // 
            this.商品内码.DataPropertyName = "商品内码";
            this.商品内码.HeaderText = "商品内码";
            this.商品内码.Name = "商品内码";
            this.商品内码.ReadOnly = true;
            this.商品内码.Visible = false;
            this.商品内码.Width = 5;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Location = new System.Drawing.Point(875, 10);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(88, 23);
            this.buttonHelp.TabIndex = 80;
            this.buttonHelp.Text = "帮助&H";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOpenFinder
            // 
            this.buttonOpenFinder.Location = new System.Drawing.Point(242, 10);
            this.buttonOpenFinder.Name = "buttonOpenFinder";
            this.buttonOpenFinder.Size = new System.Drawing.Size(79, 23);
            this.buttonOpenFinder.TabIndex = 30;
            this.buttonOpenFinder.Text = "打开查找&O";
            this.buttonOpenFinder.Click += new System.EventHandler(this.buttonOpenFinder_Click);
            // 
            // buttonStorageDistributing
            // 
            this.buttonStorageDistributing.Location = new System.Drawing.Point(326, 10);
            this.buttonStorageDistributing.Name = "buttonStorageDistributing";
            this.buttonStorageDistributing.Size = new System.Drawing.Size(79, 23);
            this.buttonStorageDistributing.TabIndex = 40;
            this.buttonStorageDistributing.Text = "库存分布&D";
            this.buttonStorageDistributing.Click += new System.EventHandler(this.buttonStorageDistributing_Click);
            // 
            // buttonManagmentWarehouse
            // 
            this.buttonManagmentWarehouse.Font = new System.Drawing.Font("宋体", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonManagmentWarehouse.Location = new System.Drawing.Point(215, 11);
            this.buttonManagmentWarehouse.Name = "buttonManagmentWarehouse";
            this.buttonManagmentWarehouse.Size = new System.Drawing.Size(21, 20);
            this.buttonManagmentWarehouse.TabIndex = 20;
            this.buttonManagmentWarehouse.Text = "...";
            this.buttonManagmentWarehouse.Click += new System.EventHandler(this.buttonManagmentWarehouse_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(494, 10);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(79, 23);
            this.buttonRefresh.TabIndex = 70;
            this.buttonRefresh.Text = "刷新&R";
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonDetailBook
            // 
            this.buttonDetailBook.Location = new System.Drawing.Point(410, 10);
            this.buttonDetailBook.Name = "buttonDetailBook";
            this.buttonDetailBook.Size = new System.Drawing.Size(79, 23);
            this.buttonDetailBook.TabIndex = 60;
            this.buttonDetailBook.Text = "查看明细账&C";
            this.buttonDetailBook.Click += new System.EventHandler(this.buttonDetailBook_Click);
            // 
            // checkBoxShowAmountOnly
            // 
            this.checkBoxShowAmountOnly.AutoSize = true;
            this.checkBoxShowAmountOnly.Location = new System.Drawing.Point(583, 14);
            this.checkBoxShowAmountOnly.Name = "checkBoxShowAmountOnly";
            this.checkBoxShowAmountOnly.Size = new System.Drawing.Size(108, 16);
            this.checkBoxShowAmountOnly.TabIndex = 71;
            this.checkBoxShowAmountOnly.Text = "只显示库存数量";
            this.checkBoxShowAmountOnly.UseVisualStyleBackColor = true;
            this.checkBoxShowAmountOnly.CheckedChanged += new System.EventHandler(this.checkBoxShowAmountOnly_CheckedChanged);
            // 
            // checkBoxNotZero
            // 
            this.checkBoxNotZero.AutoSize = true;
            this.checkBoxNotZero.Location = new System.Drawing.Point(696, 14);
            this.checkBoxNotZero.Name = "checkBoxNotZero";
            this.checkBoxNotZero.Size = new System.Drawing.Size(114, 16);
            this.checkBoxNotZero.TabIndex = 75;
            this.checkBoxNotZero.Text = "不显示0库存商品";
            this.checkBoxNotZero.UseVisualStyleBackColor = true;
            this.checkBoxNotZero.CheckedChanged += new System.EventHandler(this.checkBoxNotZero_CheckedChanged);
            // 
            // 商品名称2
            // 
            this.商品名称2.DataPropertyName = "商品名称";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.商品名称2.DefaultCellStyle = dataGridViewCellStyle9;
            this.商品名称2.HeaderText = "商品";
            this.商品名称2.Name = "商品名称2";
            this.商品名称2.ReadOnly = true;
            this.商品名称2.Width = 200;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "计量单位";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn2.HeaderText = "单位";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 50;
            // 
            // 商品内码2
            // 
            this.商品内码2.DataPropertyName = "商品内码";
            this.商品内码2.HeaderText = "商品内码";
            this.商品内码2.Name = "商品内码2";
            this.商品内码2.ReadOnly = true;
            this.商品内码2.Visible = false;
            this.商品内码2.Width = 5;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "数量余额";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "0.######";
            dataGridViewCellStyle11.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn3.HeaderText = "库存数量";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // FormMerchandiseStorage1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(1061, 746);
            this.Controls.Add(this.buttonManagmentWarehouse);
            this.Controls.Add(this.checkBoxShowAmountOnly);
            this.Controls.Add(this.checkBoxNotZero);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonDetailBook);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonStorageDistributing);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.buttonOpenFinder);
            this.Controls.Add(this.comboBoxKeyWord);
            this.Controls.Add(this.labelKeyWord);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.comboBoxWarehouse);
            this.Controls.Add(this.label3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(930, 200);
            this.Name = "FormMerchandiseStorage1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TabText = "商品库存";
            this.Text = "商品库存";
            this.Resize += new System.EventHandler(this.FormMerchandiseStorage1_Resize);
            this.Activated += new System.EventHandler(this.FormMerchandiseStorage1_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMerchandiseStorage1_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMerchandiseStorage1_KeyDown);
            this.Load += new System.EventHandler(this.FormMerchandiseStorage1_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAmountOnly)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMerchandiseList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void splitContainer_Panel1_Resize(object sender, EventArgs e)
        {
        }

        private void splitContainer_Panel2_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs before the first Activated. It turns on key preview so F1 reaches
        /// FormMerchandiseStorage1_KeyDown from any child control, fills the keyword drop-down from
        /// saved history, and sets the tooltips. No stock data is loaded here.
        /// </summary>
        private void FormMerchandiseStorage1_Load(object sender, EventArgs e)
        {
            ClassInterface.SetImeToHangul(this.Controls);
            this.KeyPreview = true;
            GetKeyWordHistory();
            this.Refresh();
            SetToolTips();
        }

        /// <summary>
        /// The shortcut tips repeat the &amp; mnemonics in the button texts, so a change to one
        /// needs the same change in the other.
        /// </summary>
        private void SetToolTips()
        {
            toolTip.SetToolTip(buttonHelp, " Alt+H ");
            toolTip.SetToolTip(buttonClose, " Alt+Q ");
            toolTip.SetToolTip(buttonRefresh, " Alt+R ");
            toolTip.SetToolTip(buttonOpenFinder, " Alt+O ");
            toolTip.SetToolTip(buttonStorageDistributing, " Alt+D ");
            toolTip.SetToolTip(buttonDetailBook, " Alt+C ");            
            toolTip.SetToolTip(buttonManagmentWarehouse, " 选择或管理店铺或仓库 ");
        }

        private void FormMerchandiseStorage1_Activated(object sender, EventArgs e)
        {
            if (FirstActived) 
            {
                FirstActived = false;
                this.Refresh();
                // The buttons and the location box stay disabled for the whole load and are
                // enabled again only after the wait message is hidden.
                EnableButtons(false);
                ClassWaitMessage M = new ClassWaitMessage("正在装载数据，请稍候......");
                M.Show();
                 // Categories load first. Selecting the root inside LoadMerchandiseCategoryList
                 // already fetches stock with whatever text the still-empty location box holds,
                 // and the index set below then refreshes again with a real location.
                 LoadMerchandiseCategoryList();
                 LoadWarehouseList();
                 // With exactly two entries, index 1 is taken instead of the first entry. Setting
                 // SelectedIndex raises SelectedIndexChanged, which runs a full refresh.
                 if (comboBoxWarehouse.Items.Count == 2)
                 {
                     comboBoxWarehouse.SelectedIndex = 1;
                 }
                 else
                 {
                     comboBoxWarehouse.SelectedIndex = 0;
                 }
                M.Hide();
                EnableButtons(true);
                Layoutting = true;
                // Both grids are resized, including the hidden one, so whichever grid is shown
                // next already has its column widths.
                ClassInterface.ResizeDataGridView(ref dataGridViewMerchandiseList);
                ClassInterface.ResizeDataGridView(ref dataGridViewAmountOnly);

                // Without cost permission, the amount-only view is forced on and the box is locked
                // so the money grid cannot be reached. Checking it raises CheckedChanged, which
                // runs SetCostShowState before these Show/Hide calls.
                if (!ClassStaticData.currentStaffViewCostPermission)
                {
                    checkBoxShowAmountOnly.Checked = true;
                    checkBoxShowAmountOnly.Enabled = false;
                    dataGridViewMerchandiseList.Hide();
                    dataGridViewAmountOnly.Show();
                }
                else
                {
                    checkBoxShowAmountOnly.Checked = false;
                    dataGridViewMerchandiseList.Show();
                    dataGridViewAmountOnly.Hide();
                }
                Layoutting = false;
                comboBoxWarehouse.Focus();
            }
        }

        /// <summary>
        /// 装载仓库列表。
        /// </summary>
        private void LoadWarehouseList()
        {
            // On failure the combo box keeps its previous items, and the message is the error text
            // from Load with a fixed code line appended.
            string ErrMsg = "";
            if (ClassStaticData.Warehouse.Load(ref ErrMsg))
            {
                ClassStaticData.Warehouse.FillComboBox(true, false, ref comboBoxWarehouse);
            }
            else
            {
                ErrMsg += "错误代码：0508081256。装载店铺/仓库信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrMsg, "装载店铺/仓库信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 装载商品分类信息列表。
        /// </summary>
        public void LoadMerchandiseCategoryList()
        {
            string rErrMsg = "";

            ClassStaticData.MerchandiseInfo.CategoryListLoaded = false;//强制重新加载商品分类数据
            if (ClassStaticData.MerchandiseInfo.CategoryListLoad(ref rErrMsg))
            {
                // This must run before FillCategoryTree, or the added category gets no node.
                if (existTempCategoryMerchandise())
                {
                    addTempCategory();
                }


                // FillCategoryTree clears the tree before rebuilding it from CategoryListDS, so
                // any earlier selection is dropped here.
                FillCategoryTree();
                if (treeViewCategory.Nodes.Count > 0)
                {
                    // Selecting the root raises AfterSelect, which loads the stock list for
                    // whatever comboBoxWarehouse holds at that moment.
                    treeViewCategory.SelectedNode = treeViewCategory.Nodes[0];
                    // Only the root is expanded; deeper levels start collapsed.
                    treeViewCategory.Nodes[0].Expand();
                }
            }
            else
            {
                rErrMsg += "错误代码：0705161540。装载商品类别信息列表失败。\n";
                ClassStaticData.ShowMessage(this, rErrMsg, "装载商品类别信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 填充商品类别树。
        /// </summary>
        private void FillCategoryTree()
        {
            // The tree shape comes only from code prefixes, so a parent must arrive before its
            // children. Example: codes 01, 0101, 010101, 02 give 01 under the root, 0101 under 01,
            // 010101 under 0101, and 02 under the root again. A child read before its parent lands
            // as a sibling instead.
            treeViewCategory.Nodes.Clear();
            // The root's Name is the fixed root text, while every other node's Name holds its
            // category code. AfterSelect sends whichever of these the chosen node has.
            TreeNode RootNode = new TreeNode();
            RootNode.Name = merchandiseTreeRootNodeName;
            RootNode.Text = merchandiseTreeRootNodeName;
            treeViewCategory.Nodes.Add(RootNode);

            for (int i = 0; i < ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows.Count; i++)
            {
                // ToString turns a DBNull field into empty text rather than throwing, so a row
                // with no name or code still produces a node.
                string CategoryName = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString();
                string CategoryCode = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString();

                InsertIntoMerchandiseTree(RootNode, CategoryName, CategoryCode);
            }
        }

        /// <summary>
        /// 将商品类别节点插入商品类别树型结构。
        /// </summary>
        /// <param name="parentNode">父节点</param>
        /// <param name="categoryName">需要插入的商品类别名称</param>
        /// <param name="categoryCode">需要插入的商品类别代码</param>
        private void InsertIntoMerchandiseTree(TreeNode parentNode, string categoryName, string categoryCode)
        {
            // Only the first category added under an empty root takes this path. The root is
            // recognised by its text, so a category named like merchandiseTreeRootNodeName would
            // also match here.
            if (parentNode.Text == merchandiseTreeRootNodeName && parentNode.Nodes.Count == 0)
            {
                TreeNode NewNode = new TreeNode();
                NewNode.Name = categoryCode;
                NewNode.Text = categoryName;
                parentNode.Nodes.Add(NewNode);
                return;
            }

            bool setLower = false;
            string CodeValue;
            foreach (TreeNode NodeTp in parentNode.Nodes)
            {
                // A node's Name holds its code. IndexOf with a string argument compares using the
                // current culture, and an empty Name matches at index 0, so a node with an empty
                // code would take every later category as a child.
                CodeValue = NodeTp.Name;
                // This is a prefix test. The first sibling whose code starts the new code takes
                // it, and the loop stops there, so a code matching two siblings goes only under
                // the earlier one.
                if (categoryCode.IndexOf(CodeValue) == 0)
                {
                    setLower = true;
                    // The recursion goes down one level for each matching prefix, and the new node
                    // is added at the deepest level where no child matches.
                    InsertIntoMerchandiseTree(NodeTp, categoryName, categoryCode);
                    break;
                }
            }

            if (!setLower)
            {
                TreeNode NewNode = new TreeNode();
                NewNode.Name = categoryCode;
                NewNode.Text = categoryName;
                parentNode.Nodes.Add(NewNode);
            }
        }

        /// <summary>
        /// 设置按钮可用状态。
        /// </summary>
        /// <param name="State">按钮状态</param>
        void EnableButtons(bool State)
        {            
            // The check boxes and the category tree are not touched here, so they stay usable
            // while the buttons are disabled.
            buttonManagmentWarehouse.Enabled = State;
            buttonOpenFinder.Enabled = State;
            buttonStorageDistributing.Enabled = State;
            buttonHelp.Enabled = State;
            buttonDetailBook.Enabled = State;
            buttonClose.Enabled = State;
            comboBoxWarehouse.Enabled = State;

            buttonRefresh.Enabled = State;

            // The keyword controls follow State only while find mode shows them; otherwise they
            // stay disabled.
            if (buttonFind.Visible)
            {
                buttonFind.Enabled=State;
                comboBoxKeyWord.Enabled = State;
            }
            else
            {
                buttonFind.Enabled = false;
                comboBoxKeyWord.Enabled = false;
            }
        }

        private void FormMerchandiseStorage1_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called from the 商品库存批次 context menu item, which checks only the full grid for a current
        /// cell before calling it.
        /// </summary>
        private void buttonShowDetail_Click(object sender, EventArgs e)
        {
            string Warehouse = comboBoxWarehouse.Text.Trim();
            // Batch information is given for one location at a time, so the all-locations entry is
            // refused.
            if (Warehouse.Trim() == "- 所有店铺或仓库 -")
            {
                ClassStaticData.ShowMessage(this, "您一次只能查看一个店铺/仓库的商品库存批次信息，请先选择需要查看的店铺/仓库。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxWarehouse.Focus();
                return;
            }
            if (dataGridViewMerchandiseList.CurrentRow != null)
            {
                // CurrentCellAddress.Y is the current row in display order, which after a sort is
                // not the row's position in the bound table.
                int CursorRow = dataGridViewMerchandiseList.CurrentCellAddress.Y;
                object MerchandiseName = dataGridViewMerchandiseList["商品名称", CursorRow].Value;
            }
            else
            {
                ClassStaticData.ShowMessage(this, "请先选择需要查看的商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dataGridViewMerchandiseList.Focus();
            }
        }


        /// <summary>
        /// 展示商品库存信息
        /// </summary>
        private void RefreshMerchandiseStorageList(string Warehouse, string Category)
        {
            // Warehouse is a location name, or % for all locations. Category is a tree node's
            // Name, so it is a category code, the root text, or empty when GetCurrentCategoryCode
            // found no selection.
            string ErrMsg = "";
            bool WaitMessageVisible = false;


            ClassWaitMessage M = new ClassWaitMessage("正在装载数据，请稍候......");
            // The wait message is shown only when the storage list is not yet loaded. It is hidden
            // on both the success and failure paths.
            if (!ClassStaticData.MerchandiseStorage.MerchandiseStorageListLoaded)
            {
                M.Show();
                WaitMessageVisible = true;
            }

            // The root node stands for every category, so its name is mapped to the wildcard %. An
            // empty code from GetCurrentCategoryCode is passed on unchanged.
            if (Category == merchandiseTreeRootNodeName)
            {
                Category = "%";
            }

            // C is passed with a category code here; the keyword search passes K with the keyword.
            if (ClassStaticData.MerchandiseStorage.GetMerchandiseStorageBalanceList(Warehouse, "C",Category, ref ErrMsg))
            {
                if (WaitMessageVisible)
                {
                    M.Hide();
                }

                // Display names are written into the shared result before it is copied, so
                // DSMerchandise carries them. Filtering later works on this private copy and
                // leaves the shared set untouched.
                SetMerchandiseShowName(ref ClassStaticData.MerchandiseStorage.MerchandiseStorageBalanceListDSByFilter);

                // The grids are bound to sets made by GetShowDS, not to DSMerchandise, so clearing
                // the old set does not empty a grid that is still on screen.
                DSMerchandise.Clear();
                DSMerchandise = ClassStaticData.MerchandiseStorage.MerchandiseStorageBalanceListDSByFilter.Copy();

                // Only the grid in use is rebound. SetCostShowState rebinds the other grid when
                // the view is switched.
                if (checkBoxShowAmountOnly.Checked)
                {
                    DataSet ShowDS = GetShowDS();
                    // With AutoGenerateColumns off only the designer columns appear, each bound
                    // through its DataPropertyName. Fields that no column names stay in the data
                    // but are not shown.
                    dataGridViewAmountOnly.AutoGenerateColumns = false;
                    dataGridViewAmountOnly.DataSource = ShowDS;
                    // DataSource is the whole DataSet, so DataMember names the table inside it to
                    // display.
                    dataGridViewAmountOnly.DataMember = ShowDS.Tables[0].TableName;
                }
                else
                {
                    DataSet ShowDS = GetShowDS();
                    dataGridViewMerchandiseList.AutoGenerateColumns = false;
                    dataGridViewMerchandiseList.DataSource = ShowDS;
                    dataGridViewMerchandiseList.DataMember = ShowDS.Tables[0].TableName;
                }

                // The totals are summed from grid rows, so this must run after the binding above.
                RefreshSummary(Warehouse, Category);
            }
            else
            {
                if (WaitMessageVisible)
                {
                    M.Hide();
                }
                ClassStaticData.ShowMessage(this, ErrMsg, "装载商品库存信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // On failure only the summary labels are reset to their bare captions; the grids
                // keep their previous rows.
                string WhereTip = "汇总范围：";
                labelWhereTip.Text = WhereTip;

                string TotalMoneyString = "库存金额合计：";
                labelTotalMoney.Text = TotalMoneyString;

                string TotalAmountString = "库存数量合计：";
                labelTotalAmount.Text = TotalAmountString;
            }
        }

        private DataSet GetShowDS()
        {
            // Clone copies the schema without rows, and ImportRow keeps row values. Every row
            // needs a 数量余额 that Decimal.Parse accepts, because a DBNull prints as empty text and
            // fails to parse. A new DataSet is returned on every call.
            DataSet ShowDS = DSMerchandise.Clone();
            // Example: rows with 数量余额 5, 0 and -2 keep 5 and -2 when the box is checked; only an
            // exact zero is dropped.
            if (checkBoxNotZero.Checked)
            {
                for (int j = 0; j < DSMerchandise.Tables[0].Rows.Count; j++)
                {
                    if (Decimal.Parse(DSMerchandise.Tables[0].Rows[j]["数量余额"].ToString()) != 0)
                    {
                        ShowDS.Tables[0].ImportRow(DSMerchandise.Tables[0].Rows[j]);
                    }
                }
            }
            else
            {
                // Copy replaces the empty clone made above, so the unfiltered path also returns a
                // separate set holding all rows.
                ShowDS = DSMerchandise.Copy();
            }
            return ShowDS;
        }

        /// <summary>
        /// Builds the three footer labels from the arguments and the bound grids. Category may be a
        /// code, %, the root text, empty, or a keyword passed by buttonFind_Click.
        /// </summary>
        private void RefreshSummary(string Warehouse, string Category)
        {
            string WhereTip = "汇总范围：";
            if (Warehouse == "%")
            {
                WhereTip += "所有店铺或仓库 的 ";
            }
            else
            {
                WhereTip += Warehouse + " 的 ";
            }

            // The lookup gets the raw Category, so a keyword or % goes through it too before the
            // fallback below applies.
            string CategoryFullName = ClassStaticData.MerchandiseInfo.GetCategoryFullName(Category);
            if (CategoryFullName == "")
            {
                // This fallback applies only when no full category name is found. Root, wildcard
                // and empty all mean every product; any other text here is a search keyword.
                if (Category == "%" || Category == merchandiseTreeRootNodeName || Category=="")
                {
                    CategoryFullName = "全部商品";
                }
                else
                {
                    CategoryFullName = "含有关键字“" + Category + "”的商品";
                }
            }
            WhereTip += CategoryFullName;
            labelWhereTip.Text = WhereTip;


            string TotalMoneyString = "库存金额合计：";
            // In amount-only mode the money total is blanked, because GetCurrentTotalMoney reads
            // only the full grid.
            if (checkBoxShowAmountOnly.Checked)
            {
                labelTotalMoney.Text = "";
            }
            else
            {
                decimal TotalMoney = GetCurrentTotalMoney();
                // Example: 1234567.5 is shown as 1,234,567.50元.
                TotalMoneyString += TotalMoney.ToString("#,##0.00") + "元";
                labelTotalMoney.Text = TotalMoneyString;
            }

            string TotalAmountString = "库存数量合计：";
            decimal TotalAmount= GetCurrentTotalAmount();
            // Trailing zeros are dropped. Example: 12.5000 is shown as 12.5, and 3 is shown as 3.
            TotalAmountString += TotalAmount.ToString("0.#######");
            labelTotalAmount.Text = TotalAmountString;
        }

        /// <summary>
        /// Adds a decimal 平均价 column to the first table and fills it with money divided by
        /// quantity. Example: 金额余额 150 and 数量余额 12 give 12.5, and a quantity of 0 gives 0 instead
        /// of a division. A second call on the same set throws, because Columns.Add rejects a
        /// duplicate column name.
        /// </summary>
        private void AddPriceColumn(ref DataSet DS)
        {
            if (DS.Tables.Count > 0)
            {
                DataColumn DC = new DataColumn("平均价", Type.GetType("System.Decimal"));
                DS.Tables[0].Columns.Add(DC);
                for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                {
                    decimal Amount = Decimal.Parse(DS.Tables[0].Rows[i]["数量余额"].ToString());
                    decimal Money = Decimal.Parse(DS.Tables[0].Rows[i]["金额余额"].ToString());
                    decimal Price=0;
                    if (Amount!=0)
                    {
                        Price=Money/Amount;    
                    }
                    DS.Tables[0].Rows[i]["平均价"] = Price;
                }
            }
        }

        #region 菜单命令
        private void comboBoxWarehouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of location, including SelectedIndex set from code, reloads both the
            // categories and the stock list.
            buttonRefresh_Click(sender, e);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, where the keyword history is saved if it changed.
            this.Close();
        }

        /// <summary>
        /// Runs from the find button and from Enter in the keyword box. The checks run in order:
        /// empty keyword, then length, then the search itself.
        /// </summary>
        private void buttonFind_Click(object sender, EventArgs e)
        {
            //录入的关键字是否为空
            string KeyWord = comboBoxKeyWord.Text.Trim();
            if (KeyWord == "")
            {
                ClassStaticData.ShowMessage(this, "请输入需要查找的关键字。", "关键字无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxKeyWord.Focus();
                return;
            }

            //录入的关键字长度是否在1到50个字符之间
            string StringLengthErrMsg = "";
            // The check passes when the keyword is within 50 characters; otherwise
            // StringLengthErrMsg holds the reason.
            if (ClassData.CheckStringLength(KeyWord, 50, "关键字", ref StringLengthErrMsg))
            {
                string Warehouse = comboBoxWarehouse.Text.Trim();
                // The all-locations entry is matched by its exact text, and every handler that
                // maps it to % uses this same literal.
                if (Warehouse=="- 所有店铺或仓库 -")
                {
                    Warehouse = "%";
                }
                // On a failed fetch this shows a message and leaves the grids as they were, so the
                // row count below then reflects their earlier contents.
                RefreshMerchandiseStorageListByKeyWord(Warehouse, KeyWord);

                // Rows are counted in the grid that the amount-only box puts in use.
                int RowCount=dataGridViewMerchandiseList.RowCount;
                if (checkBoxShowAmountOnly.Checked)
                {
                    RowCount = dataGridViewAmountOnly.RowCount;
                }

                if (RowCount == 0)
                {
                    ClassStaticData.ShowMessage(this, "没有找到符合 “" + KeyWord + "” 的任何信息。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comboBoxKeyWord.SelectAll();
                    comboBoxKeyWord.Focus();
                }
                else
                {
                    // The keyword is passed as the category, so RefreshSummary finds no full
                    // category name and labels the range as containing the keyword. Example:
                    // keyword abc over all locations gives 汇总范围：所有店铺或仓库 的 含有关键字“abc”的商品.
                    RefreshSummary(Warehouse, KeyWord);
                    dataGridViewMerchandiseList.Focus();
                }

                // The keyword is recorded even when nothing matched.
                MaintenanceKeyWordList();
            }
            else
            {
                ClassStaticData.ShowMessage(this, StringLengthErrMsg, "关键字无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxKeyWord.SelectAll();
                comboBoxKeyWord.Focus();
            }
        }

        /// <summary>
        /// 维护关键字历史下拉表。
        /// </summary>
        private void MaintenanceKeyWordList()
        {
            if (comboBoxKeyWord.Text.Trim() != "")
            {
                string CurrentText = comboBoxKeyWord.Text;
                // FindStringExact ignores case, so abc is not added again after ABC. New keywords
                // go to the front, so the list stays newest first.
                int ExistsIndex = comboBoxKeyWord.FindStringExact(CurrentText);
                // Example: with history x, y a search for z gives z, x, y. A later search for x
                // changes nothing, because an existing entry is not moved to the front.
                if (ExistsIndex < 0)
                {
                    comboBoxKeyWord.Items.Insert(0, CurrentText);
                    KeyWordListModified = true;
                }
            }
        }

        private void FormMerchandiseStorage1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // History is written only when a keyword new to the list was added during this
            // session.
            if (KeyWordListModified)
            {
                SaveKeyWordHistory();
            }
        }
        #endregion

        /// <summary>
        /// Fetches with mode K and the keyword, then follows the category path's steps: display
        /// names, private copy, filtered binding. It does not update the summary; buttonFind_Click
        /// does that after counting the rows.
        /// </summary>
        private void RefreshMerchandiseStorageListByKeyWord(string Warehouse, string KeyWord)
        {
            string ErrMsg = "";

            ClassWaitMessage M = new ClassWaitMessage("正在装载数据，请稍候......");
            M.Show();

            // Unlike the category path, this path always shows the wait message. It also switches
            // and resizes the grids itself, because find mode may have left them unbound.
            if (ClassStaticData.MerchandiseStorage.GetMerchandiseStorageBalanceList(Warehouse, "K",KeyWord, ref ErrMsg))
            {
                M.Hide();

                SetMerchandiseShowName(ref ClassStaticData.MerchandiseStorage.MerchandiseStorageBalanceListDSByFilter);

                DSMerchandise.Clear();
                DSMerchandise = ClassStaticData.MerchandiseStorage.MerchandiseStorageBalanceListDSByFilter.Copy();
                if (checkBoxShowAmountOnly.Checked)
                {
                    dataGridViewAmountOnly.Show();
                    Layoutting = true;
                    ClassInterface.ResizeDataGridView(ref dataGridViewAmountOnly);
                    Layoutting = false;

                    // The binding is skipped when the copy has no table, but the grid is still
                    // shown and the other one hidden.
                    if (DSMerchandise.Tables.Count > 0)
                    {
                        DataSet ShowDS = GetShowDS();
                        dataGridViewAmountOnly.AutoGenerateColumns = false;
                        dataGridViewAmountOnly.DataSource = ShowDS;
                        dataGridViewAmountOnly.DataMember = ShowDS.Tables[0].TableName;
                    }
                    dataGridViewMerchandiseList.Hide();
                }
                else
                {
                    dataGridViewMerchandiseList.Show();
                    Layoutting = true;
                    ClassInterface.ResizeDataGridView(ref dataGridViewMerchandiseList);
                    Layoutting = false;

                    if (DSMerchandise.Tables.Count > 0)
                    {
                        DataSet ShowDS = GetShowDS();
                        dataGridViewMerchandiseList.AutoGenerateColumns = false;
                        dataGridViewMerchandiseList.DataSource = ShowDS;
                        dataGridViewMerchandiseList.DataMember = ShowDS.Tables[0].TableName;
                    }
                    dataGridViewAmountOnly.Hide();
                }
            }
            else
            {
                M.Hide();
                ClassStaticData.ShowMessage(this, ErrMsg, "装载商品库存信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Only Enter is acted on; every other key goes to the combo box as usual.
        /// </summary>
        private void comboBoxKeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonFind_Click(sender, e);
            }
        }

        /// <summary>
        /// After a sort, the cursor is moved to the first row whose product name equals
        /// CurrentKeyValue, so when names repeat the first one wins. Column 0 of the amount-only
        /// grid is 商品名称2.
        /// </summary>
        private void SetListFoucs()
        {
            // The grid is chosen by visibility, the same test the other handlers use to find the
            // grid in use.
            if (dataGridViewAmountOnly.Visible)
            {
                for (int i = 0; i < dataGridViewAmountOnly.RowCount; i++)
                {
                    if (dataGridViewAmountOnly[0, i].Value.ToString() == CurrentKeyValue)
                    {
                        // Setting CurrentCell also scrolls the grid so the found row is in view.
                        dataGridViewAmountOnly.CurrentCell = dataGridViewAmountOnly[0, i];
                        return;
                    }
                }
            }
            else
            {
                for (int i = 0; i < dataGridViewMerchandiseList.RowCount; i++)
                {
                    if (dataGridViewMerchandiseList["商品名称", i].Value.ToString() == CurrentKeyValue)
                    {
                        dataGridViewMerchandiseList.CurrentCell = dataGridViewMerchandiseList["商品名称", i];
                        return;
                    }
                }
            }
        }

        private void buttonOpenFinder_Click(object sender, EventArgs e)
        {
            // The find toggle's state is read from the button text, so this literal must match the
            // text set below exactly.
            if (buttonOpenFinder.Text == "打开查找&O")
            {
                buttonRefresh.Enabled = false;

                buttonOpenFinder.Text = "关闭查找&O";
                // This moves the grid area down 30 pixels to uncover the keyword row. The closing
                // branch must undo exactly the same amounts, or the layout drifts with each
                // toggle.
                splitContainer.Top += 30;
                splitContainer.Height -= 30;
                // Collapsing Panel1 hides the tree's panel and gives Panel2 the whole width of the
                // container.
                splitContainer.Panel1Collapsed = true;
                treeViewCategory.Hide();

                // These controls are enabled and shown directly here. From now on EnableButtons
                // follows them too, because it enables them only while buttonFind is visible.
                labelKeyWord.Show();
                comboBoxKeyWord.Enabled = true;
                buttonFind.Enabled = true;
                comboBoxKeyWord.Show();
                buttonFind.Show();
                // The grids are unbound so category results are not shown as keyword results.
                // RefreshSummary("", "") then resets the labels, and refresh stays disabled while
                // in find mode.
                dataGridViewMerchandiseList.DataSource = null;
                dataGridViewAmountOnly.DataSource = null;
                Layoutting = true;
                // The grids are resized after the panel collapse has changed their width.
                ClassInterface.ResizeDataGridView(ref dataGridViewMerchandiseList);
                ClassInterface.ResizeDataGridView(ref dataGridViewAmountOnly);
                Layoutting = false;
                comboBoxKeyWord.Focus();

                // With an empty warehouse the range text reads 汇总范围： 的 followed by the category
                // part. Both grids were just unbound, so the totals come out as zero.
                RefreshSummary("", "");
            }
            else
            {
                buttonRefresh.Enabled = true;

                buttonOpenFinder.Text = "打开查找&O";
                treeViewCategory.Show();
                splitContainer.Top -= 30;
                splitContainer.Height += 30;
                splitContainer.Panel1Collapsed = false;

                labelKeyWord.Hide();
                // The keyword box keeps its text and items while hidden, so reopening find mode
                // shows the last keyword.
                comboBoxKeyWord.Enabled = false;
                buttonFind.Enabled = false;
                comboBoxKeyWord.Hide();
                buttonFind.Hide();
                Layoutting = true;
                ClassInterface.ResizeDataGridView(ref dataGridViewMerchandiseList);
                ClassInterface.ResizeDataGridView(ref dataGridViewAmountOnly);
                Layoutting = false;

                string Warehouse = comboBoxWarehouse.Text.Trim();
                if (Warehouse.Trim() == "- 所有店铺或仓库 -")
                {
                    Warehouse = "%";
                }
                // Leaving find mode reloads the stock list for the category still selected in the
                // tree.
                string CurrentCategoryCode = treeViewCategory.SelectedNode.Name;
                RefreshMerchandiseStorageList(Warehouse, CurrentCategoryCode);
                treeViewCategory.Focus();
            }
        }

        #region 搜索关键字历史记录
        /// <summary>
        /// 获取搜索输入的关键字历史。
        /// </summary>
        private void GetKeyWordHistory()
        {
            string KeyWordString="";
            string ErrMsg = "";
            // Keys StorageKeyWord0 to StorageKeyWord9 are read in order, and any read that yields
            // an empty string is skipped.
            for (int i = 0; i < 10; i++)
            {
                ClassXML.Read(ClassStaticData.AppConfigFileName, "StorageKeyWord" + i.ToString(), ref KeyWordString, ref ErrMsg);
                if (KeyWordString.Length > 0)
                {
                    // Keys are read from 0 upward and each is added at the end, so StorageKeyWord0
                    // comes first. This matches the newest-first order that SaveKeyWordHistory
                    // writes.
                    comboBoxKeyWord.Items.Add(KeyWordString);
                }
            }
        }

        /// <summary>
        /// 保存搜索输入的关键字历史。
        /// </summary>
        private void SaveKeyWordHistory()
        {
            string ErrMsg = "";
            // At most the first 10 items are written, to keys StorageKeyWord0 to StorageKeyWord9.
            // Because new entries are inserted at index 0, the oldest ones beyond 10 are dropped.
            // Example: with 12 items, items 0 to 9 are saved.
            int ItemNumber = comboBoxKeyWord.Items.Count;
            int SaveNumber = 10;
            if (ItemNumber < 10)
            {
                SaveNumber = ItemNumber;
            }
            for (int i = 0; i < SaveNumber; i++)
            {
                string KeyWordString = comboBoxKeyWord.Items[i].ToString();
                ClassXML.Write(ClassStaticData.AppConfigFileName, "StorageKeyWord" + i.ToString(), KeyWordString, ref ErrMsg);
            }
        }
        #endregion

        /// <summary>
        /// The chosen product reaches the distribution form through
        /// ClassStaticData.ChoosedMerchandiseID. It is empty when no cell is current. The id is
        /// read from the hidden 商品内码 column of the grid in use.
        /// </summary>
        private void buttonStorageDistributing_Click(object sender, EventArgs e)
        {
            if (dataGridViewAmountOnly.Visible)
            {
                if (dataGridViewAmountOnly.CurrentCell != null)
                {
                    string MerchandiseID = dataGridViewAmountOnly["商品内码2", dataGridViewAmountOnly.CurrentCellAddress.Y].Value.ToString();
                    ClassStaticData.ChoosedMerchandiseID = MerchandiseID;
                }
                else
                {
                    ClassStaticData.ChoosedMerchandiseID = "";
                }
            }
            else
            {
                if (dataGridViewMerchandiseList.CurrentCell != null)
                {                    
                    string MerchandiseID = dataGridViewMerchandiseList["商品内码", dataGridViewMerchandiseList.CurrentCellAddress.Y].Value.ToString();
                    ClassStaticData.ChoosedMerchandiseID = MerchandiseID;
                }
                else
                {
                    ClassStaticData.ChoosedMerchandiseID = "";
                }
            }
            
            string ErrMsg = "";
            // If the product list cannot be loaded, the error is shown and the distribution form
            // is not opened. ChoosedMerchandiseID stays set either way.
            if (ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref ErrMsg))
            {
                // The amount-only state is passed on so the distribution form follows the same
                // cost hiding.
                FormMerchandiseStorageDistributing F = new FormMerchandiseStorageDistributing(checkBoxShowAmountOnly.Checked);
                F.ShowDialog(this);
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrMsg, "装载商品列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// This item appears as 商品库存批次. It acts only when the full grid has a current cell, then
        /// hands off to buttonShowDetail_Click.
        /// </summary>
        private void 新增ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewMerchandiseList.CurrentCell != null)//判断是否存在当前单元格
            {                
                buttonShowDetail_Click(sender, e);
            }
        }

        /// <summary>
        /// The menu item shares the button's handler, so both take the product from the grid in
        /// use.
        /// </summary>
        private void 商品库存分布ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonStorageDistributing_Click(sender, e);
        }

        private void buttonManagmentWarehouse_Click(object sender, EventArgs e)
        {
            // The mode is reset first, so closing FormChooseMode without a choice leaves it empty
            // and skips the rest.
            ClassStaticData.ChoosedWarehouseMode = "";
            FormChooseMode F1 = new FormChooseMode();
            F1.ShowDialog(this);
            if (ClassStaticData.ChoosedWarehouseMode != "")
            {
                // The location form is opened modally with the chosen mode and 选择, centred and
                // without a minimise box.
                FormWarehouseInfo F = new FormWarehouseInfo(ClassStaticData.ChoosedWarehouseMode, "选择");
                F.MinimizeBox = false;
                F.WindowState = FormWindowState.Normal;
                F.StartPosition = FormStartPosition.CenterScreen;

                F.ShowDialog(this);

                // The list is reloaded after the dialog, then the chosen location is reselected,
                // which refreshes the stock through SelectedIndexChanged.
                LoadWarehouseList();
                ShowWarehouseInList(ClassStaticData.ChoosedWarehouseName);
            }
        }

        private void ShowWarehouseInList(string WarehouseName)
        {
            // Example: ' Main ' matches an item 'MAIN', because both sides are trimmed and
            // upper-cased.
            for (int i = 0; i < comboBoxWarehouse.Items.Count; i++)
            {
                // Names are compared ignoring case and surrounding spaces. With no match, the
                // selection stays as it was.
                if (comboBoxWarehouse.Items[i].ToString().Trim().ToUpper() == WarehouseName.Trim().ToUpper())
                {
                    comboBoxWarehouse.SelectedIndex = i;
                    return;
                }
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Reloading the categories rebuilds the tree and reselects the root, which raises
            // AfterSelect. A refresh therefore always returns to the root category, whatever node
            // was selected before.
            LoadMerchandiseCategoryList();

            // Clearing the flag makes the next load show the wait message, and it forces the
            // storage list to be fetched again rather than reused.
            ClassStaticData.MerchandiseStorage.MerchandiseStorageListLoaded = false;//强制重新装载数据
            ClassStaticData.MerchandiseStorage.MerchandiseStorageBalanceListDSByFilter.Clear();

            string Warehouse = comboBoxWarehouse.Text.Trim();
            if (Warehouse.Trim() == "- 所有店铺或仓库 -")
            {
                Warehouse = "%";
            }
            // This is the second fetch in one refresh. The first ran from AfterSelect before the
            // loaded flag was cleared, and this one runs after it, with the root selected by the
            // rebuild.
            string CurrentCategoryCode = GetCurrentCategoryCode();
            RefreshMerchandiseStorageList(Warehouse, CurrentCategoryCode);
        }

        private string GetCurrentCategoryCode()
        {
            // This stays empty when no node is selected.
            string CurrentCategoryCode = "";
            TreeNode CurrentNode = treeViewCategory.SelectedNode;
            if (CurrentNode!=null)
            {
                CurrentCategoryCode = CurrentNode.Name;
            }
            return CurrentCategoryCode;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // The help form is chosen by the trimmed window title, 商品库存, so changing Text changes
            // which help is opened.
            ClassLibraryHelp.Help.FormHelp F = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            F.ShowDialog();
        }

        private decimal GetCurrentTotalMoney()
        {            
            // The sum covers only the rows bound to the full grid, so with zero stock hidden it is
            // the total of the shown rows.
            decimal TotalMoney = 0;
            for (int i = 0; i < dataGridViewMerchandiseList.RowCount; i++)
            {
                // Each cell is read back as text and parsed. Example: rows of 100.50 and 20 give
                // 120.50.
                decimal Money = Decimal.Parse(dataGridViewMerchandiseList["金额余额", i].Value.ToString());
                TotalMoney += Money;
            }
            return TotalMoney;
        }
            
        private decimal GetCurrentTotalAmount()
        {
            decimal TotalAmount = 0;
            // The total is read from whichever grid is visible, because only that grid is bound to
            // current data.
            if (dataGridViewMerchandiseList.Visible)
            {
                for (int i = 0; i < dataGridViewMerchandiseList.RowCount; i++)
                {
                    // Example: quantities 3, 2.5 and -1 give 4.5, so negative balances reduce the
                    // total.
                    decimal Amount = Decimal.Parse(dataGridViewMerchandiseList["库存数量", i].Value.ToString());
                    TotalAmount += Amount;
                }
            }
            else
            {
                for (int i = 0; i < dataGridViewAmountOnly.RowCount; i++)
                {
                    decimal Amount = Decimal.Parse(dataGridViewAmountOnly["dataGridViewTextBoxColumn3", i].Value.ToString());
                    TotalAmount += Amount;
                }
            }
            return TotalAmount;
        }

        private void buttonDetailBook_Click(object sender, EventArgs e)
        {
            string WarehouseName = comboBoxWarehouse.Text.Trim();
            // The ledger needs a single location, and its name, not %, is passed to
            // FormMerchandiseStorage.
            if (WarehouseName == "- 所有店铺或仓库 -")
            {
                ClassStaticData.ShowMessage(this, "您必须先指定一个仓库才能查看商品库存明细账。", "仓库选择无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                comboBoxWarehouse.Focus();
                return;
            }

            if (dataGridViewMerchandiseList.Visible)
            {
                Point CursorPoint = dataGridViewMerchandiseList.CurrentCellAddress;
                // CurrentCellAddress.Y is -1 when no cell is current.
                if (CursorPoint.Y >= 0)
                {
                    // The id is read from the hidden 商品内码 column at the current cell's row and
                    // trimmed before it is passed on.
                    string  MerchandiseID = dataGridViewMerchandiseList["商品内码", dataGridViewMerchandiseList.CurrentCellAddress.Y].Value.ToString().Trim();
                    // The ledger form gets the location name and the product id and is shown
                    // modally without an owner.
                    FormMerchandiseStorage F = new FormMerchandiseStorage(WarehouseName,MerchandiseID);
                    F.ShowDialog();
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "请您先选择一个想要查看的商品，然后才能查看商品库存明细账。", "商品选择无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dataGridViewMerchandiseList.Focus();
                }
            }
            else
            {
                Point CursorPoint = dataGridViewAmountOnly.CurrentCellAddress;
                if (CursorPoint.Y >= 0)
                {
                    string MerchandiseID = dataGridViewAmountOnly["商品内码2", dataGridViewAmountOnly.CurrentCellAddress.Y].Value.ToString().Trim();
                    FormMerchandiseStorage F = new FormMerchandiseStorage(WarehouseName, MerchandiseID);
                    F.ShowDialog();
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "请您先选择一个想要查看的商品，然后才能查看商品库存明细账。", "商品选择无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    dataGridViewAmountOnly.Focus();
                }
            }
        }

        private void 查看明细账ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            buttonDetailBook_Click(sender, e);
        }

        /// <summary>
        /// Every selection reloads the list for the node's Name, whether the user made it or code
        /// made it, as in LoadMerchandiseCategoryList. The root's Name becomes % further down.
        /// </summary>
        private void treeViewCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string Warehouse = comboBoxWarehouse.Text.Trim();
            if (Warehouse.Trim() == "- 所有店铺或仓库 -")
            {
                Warehouse = "%";
            }
            string CurrentCategoryCode = e.Node.Name;
            RefreshMerchandiseStorageList(Warehouse, CurrentCategoryCode);
        }

        private void SetMerchandiseShowName(ref DataSet merchandiseDS)
        {
            // This rewrites 商品名称 in place in the passed set. A product whose display name comes
            // back empty keeps its stored name.
            if (merchandiseDS.Tables.Count > 0)
            {
                string ErrMsg = "";
                // If the product list fails to load, a message is shown and the names stay as
                // fetched, but the caller still copies and binds the set.
                if (ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref ErrMsg))
                {
                    for (int i = 0; i < merchandiseDS.Tables[0].Rows.Count; i++)
                    {
                        // 商品内码 links each balance row to the product list, and
                        // GetMerchandiseShowName is looked up with that id.
                        string MerchandiseID = merchandiseDS.Tables[0].Rows[i]["商品内码"].ToString();
                        string ShowCommodityName = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(MerchandiseID);
                        if (!ShowCommodityName.Equals(""))
                        {
                            merchandiseDS.Tables[0].Rows[i]["商品名称"] = ShowCommodityName;
                        }
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrMsg, "装载商品基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void FormMerchandiseStorage1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets F1 reach this handler from any child control, and Handled stops the
            // key from going further.
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                ClassLibraryHelp.Help.FormHelp F = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                F.ShowDialog();
            }
        }

        private void dataGridViewMerchandiseList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a header gives RowIndex -1, and that is ignored.
            if (e.RowIndex >= 0)
            {
                buttonDetailBook_Click(sender, e);
            }
        }

        private void dataGridViewAmountOnly_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a data row opens the ledger just as in the full grid; header
            // double-clicks are ignored.
            if (e.RowIndex >= 0)
            {
                buttonDetailBook_Click(sender, e);
            }
        }

        private void dataGridViewMerchandiseList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // This resizes only for user-driven width changes; the Layoutting flag blocks the ones
            // raised by ResizeDataGridView itself.
            if (!Layoutting)
            {
                Layoutting = true;
                ClassInterface.ResizeDataGridView(ref dataGridViewMerchandiseList);
                Layoutting = false;
            }
        }

        private void dataGridViewAmountOnly_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!Layoutting)
            {
                Layoutting = true;
                ClassInterface.ResizeDataGridView(ref dataGridViewAmountOnly);
                Layoutting = false;
            }
        }

        private void dataGridViewMerchandiseList_MouseDown(object sender, MouseEventArgs e)
        {
            // Right clicks prepare the context menu. Left clicks record the current product in
            // case the click lands on a header and starts a sort.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTest = dataGridViewMerchandiseList.HitTest(e.X, e.Y);

                if (hitTest.RowIndex >= 0)
                {
                    contextMenuStrip.Items[0].Visible = true;
                    contextMenuStrip.Items[1].Visible = false;
                    // Menu items are addressed by index: 0 is 商品库存分布 and 1 is 新增. Reordering
                    // contextMenuStrip changes which item these lines show or hide.
                    if (!dataGridViewMerchandiseList.Rows[hitTest.RowIndex].Selected)
                    {
                        // The current cell moves to the clicked row unless that row is already
                        // selected, so menu commands act on the clicked product.
                        dataGridViewMerchandiseList.CurrentCell = dataGridViewMerchandiseList[0, hitTest.RowIndex];
                    }
                }
                else
                {
                    // Off a data row both row commands are hidden, leaving 查看明细账. That command
                    // uses the current cell if there is one and otherwise shows its own message.
                    contextMenuStrip.Items[0].Visible = false;
                    contextMenuStrip.Items[1].Visible = false;
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hitTest = dataGridViewMerchandiseList.HitTest(e.X, e.Y);
                // The current row is captured on the header click, before the grid sorts and the
                // row moves.
                if (hitTest.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    if (dataGridViewMerchandiseList.CurrentRow != null)
                    {
                        // The as cast leaves null for a value that is not a string, and then no
                        // row matches after the sort.
                        CurrentKeyValue = dataGridViewMerchandiseList["商品名称", dataGridViewMerchandiseList.CurrentCellAddress.Y].Value as string;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the full grid's handler; the product name for the sort is read from column 0,
        /// which here is 商品名称2.
        /// </summary>
        private void dataGridViewAmountOnly_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTest = dataGridViewAmountOnly.HitTest(e.X, e.Y);

                if (hitTest.RowIndex >= 0)
                {
                    contextMenuStrip.Items[0].Visible = true;
                    contextMenuStrip.Items[1].Visible = false;
                    if (!dataGridViewAmountOnly.Rows[hitTest.RowIndex].Selected)
                    {
                        dataGridViewAmountOnly.CurrentCell = dataGridViewAmountOnly[0, hitTest.RowIndex];
                    }
                }
                else
                {
                    contextMenuStrip.Items[0].Visible = false;
                    contextMenuStrip.Items[1].Visible = false;
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hitTest = dataGridViewAmountOnly.HitTest(e.X, e.Y);
                if (hitTest.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    if (dataGridViewAmountOnly.CurrentRow != null)
                    {
                        CurrentKeyValue = dataGridViewAmountOnly[0, dataGridViewAmountOnly.CurrentCellAddress.Y].Value as string;
                    }
                }
            }
        }

        private void dataGridViewMerchandiseList_Resize(object sender, EventArgs e)
        {
            // The flag is set here without checking, so the width changes made by this resize are
            // not handled a second time.
            Layoutting = true;
            ClassInterface.ResizeDataGridView(ref dataGridViewMerchandiseList);
            Layoutting = false;
        }

        private void dataGridViewAmountOnly_Resize(object sender, EventArgs e)
        {
            Layoutting = true;
            ClassInterface.ResizeDataGridView(ref dataGridViewAmountOnly);
            Layoutting = false;
        }

        private void dataGridViewMerchandiseList_Sorted(object sender, EventArgs e)
        {
            // Sorting reorders the rows, so the cursor is put back on the product recorded at the
            // header click.
            SetListFoucs();
        }

        private void dataGridViewAmountOnly_Sorted(object sender, EventArgs e)
        {
            SetListFoucs();
        }

        #region 显示成本
        private void checkBoxShowAmountOnly_CheckedChanged(object sender, EventArgs e)
        {
            SetCostShowState();
        }
        /// <summary>
        /// The order is: show the grid, size it, bind it, then hide the other one. The summary is
        /// redone only when a tree node is selected.
        /// </summary>
        private void SetCostShowState()
        {
            if (checkBoxShowAmountOnly.Checked)
            {
                dataGridViewAmountOnly.Show();
                Layoutting = true;
                ClassInterface.ResizeDataGridView(ref dataGridViewAmountOnly);
                Layoutting = false;

                // DSMerchandise has no table until the first successful fetch, so before that the
                // newly shown grid is left unbound.
                if (DSMerchandise.Tables.Count > 0)
                {
                    DataSet ShowDS = GetShowDS();
                    dataGridViewAmountOnly.AutoGenerateColumns = false;
                    dataGridViewAmountOnly.DataSource = ShowDS;
                    dataGridViewAmountOnly.DataMember = ShowDS.Tables[0].TableName;
                }
                dataGridViewMerchandiseList.Hide();
            }
            else
            {
                dataGridViewMerchandiseList.Show();
                Layoutting = true;
                ClassInterface.ResizeDataGridView(ref dataGridViewMerchandiseList);
                Layoutting = false;

                if (DSMerchandise.Tables.Count > 0)
                {
                    DataSet ShowDS = GetShowDS();
                    dataGridViewMerchandiseList.AutoGenerateColumns = false;
                    dataGridViewMerchandiseList.DataSource = ShowDS;
                    dataGridViewMerchandiseList.DataMember = ShowDS.Tables[0].TableName;
                }
                dataGridViewAmountOnly.Hide();
            }

            string Warehouse = comboBoxWarehouse.Text.Trim();
            if (Warehouse.Trim() == "- 所有店铺或仓库 -")
            {
                Warehouse = "%";
            }
            if (treeViewCategory.SelectedNode != null)
            {
                // The node's Name is passed, so the root gives the root text rather than %.
                // RefreshSummary also treats that text as every product.
                string CurrentCategoryCode = treeViewCategory.SelectedNode.Name;
                RefreshSummary(Warehouse, CurrentCategoryCode);
            }
        }
        #endregion

        private bool existTempCategoryMerchandise()
        {
            bool Exists = false;
            // The list is loaded first (it is kept once loaded), and products whose category code
            // is 0000 are matched.
            string ErrMsg = "";
            ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref ErrMsg);
            // The filter quotes 0000, so the field is compared as text.
            DataRow[] Rows = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("商品类别='0000'");
            if (Rows.Length > 0)
            {
                Exists = true;
            }
            return Exists;
        }

        private void addTempCategory()
        {
            // The 0000 row is added only when it is missing. It is added to the in-memory category
            // list, which is reloaded on every call to LoadMerchandiseCategoryList.
            DataRow[] Rows=ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Select("类别编号='0000'");
            if (Rows.Length == 0)
            {
                DataRow NewRow = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].NewRow();
                // Example: with categories 01 and 02, the code 0000 matches neither prefix in
                // FillCategoryTree and becomes a third child of the root. It comes after them
                // because the row is added last.
                NewRow["类别编号"] = "0000";
                NewRow["商品类别"] = "临时新增商品";
                NewRow["说明"] = "";
                NewRow["分类全称"] = "临时新增商品";
                ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows.Add(NewRow);
            }
        }

        #region 不显示库存为零的货号
        private void checkBoxNotZero_CheckedChanged(object sender, EventArgs e)
        {
            // Only the grid in use is rebound from DSMerchandise; nothing is fetched again.
            if (checkBoxShowAmountOnly.Checked)
            {                
                if (DSMerchandise.Tables.Count > 0)
                {
                    // Example: checking 不显示0库存商品 at once removes from the grid every row whose
                    // 数量余额 is exactly 0. The footer labels are left as they were.
                    DataSet ShowDS = GetShowDS();
                    dataGridViewAmountOnly.AutoGenerateColumns = false;
                    dataGridViewAmountOnly.DataSource = ShowDS;
                    dataGridViewAmountOnly.DataMember = ShowDS.Tables[0].TableName;
                }
            }
            else
            {
                if (DSMerchandise.Tables.Count > 0)
                {
                    DataSet ShowDS = GetShowDS();
                    dataGridViewMerchandiseList.AutoGenerateColumns = false;
                    dataGridViewMerchandiseList.DataSource = ShowDS;
                    dataGridViewMerchandiseList.DataMember = ShowDS.Tables[0].TableName;
                }
            }
        }
        #endregion
    }
}
