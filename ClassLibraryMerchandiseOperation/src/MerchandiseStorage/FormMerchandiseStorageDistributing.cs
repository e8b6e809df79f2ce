/*
 * Shows how one merchandise item's stock is spread over shops and warehouses, either with quantity
 * and amount columns or as quantities only. The item comes from
 * ClassStaticData.ChoosedMerchandiseID at load time, from text typed into the name box, or from a
 * tree chooser dialog. Each path looks up the item's row in the shared merchandise list, fills the
 * unit and category boxes, and then calls RefreshList, which loads balances into DS and binds the
 * grid that checkBoxShowAmountOnly selects. The flags Refreshed, AllowDecode and Layoutting keep
 * those handlers from repeating a lookup or re-entering a resize.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryBaseInfo.MerchandiseInfo;
using ClassLibraryHelp.Help;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    public partial class FormMerchandiseStorageDistributing : Form
    {
        /// <summary>
        /// Makes the first Activated event run the initial lookup; later activations do nothing.
        /// </summary>
        private bool FirstActived = true;
        /// <summary>
        /// Set while ResizeDataGridView runs so that dataGridViewMerchandiseList_ColumnWidthChanged
        /// does not start a nested resize.
        /// </summary>
        private bool Layoutting = false;
        /// <summary>
        /// True once the current text has been looked up and listed; TextChanged clears it, so the
        /// same text is not looked up again on each Leave or Enter.
        /// </summary>
        private bool Refreshed = false;

        /// <summary>
        /// Category passed to the tree chooser and updated from the last chosen item, so the next
        /// chooser opens at that category.
        /// </summary>
        private string DefaultCategory = "";
        /// <summary>
        /// Holds the storage balance table that both grids bind to; it starts with no tables until
        /// RefreshList fills it.
        /// </summary>
        private DataSet DS = new DataSet();
        /// <summary>
        /// When false, the Leave lookup finds the row by operatingMerchandiseID instead of decoding
        /// the typed text.
        /// </summary>
        private bool AllowDecode = true;
        private string operatingMerchandiseID = "";

        /// <summary>
        /// The handler is already wired when Checked is set, so setting it to true runs
        /// checkBoxShowAmountOnly_CheckedChanged before Load. The box is disabled in the designer,
        /// so this is the only place it is set.
        /// </summary>
        public FormMerchandiseStorageDistributing(bool amountOnly)
        {
            InitializeComponent();
            this.checkBoxShowAmountOnly.Checked = amountOnly;
        }

        /// <summary>
        /// Load always shows the full grid and hides the quantity-only one. RefreshList later
        /// switches to the grid that matches the check box.
        /// </summary>
        private void FormMerchandiseStorageDistributing_Load(object sender, EventArgs e)
        {
            this.operatingMerchandiseID = ClassStaticData.ChoosedMerchandiseID;
            this.textBoxMerchandiseShortName.Text = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(operatingMerchandiseID);
            this.dataGridViewAmountOnly.Hide();
            this.dataGridViewMerchandiseList.Show();
            
            this.Layoutting = true;
            // Both grids are resized here with Layoutting set, so the column-width handler does
            // not react to these changes.
            ClassInterface.ResizeDataGridView(ref this.dataGridViewMerchandiseList);
            ClassInterface.ResizeDataGridView(ref this.dataGridViewAmountOnly);
            this.Layoutting = false;
            this.Refresh();
        }

        /// <summary>
        /// The lookup runs in Activated and not in Load, so the form is visible when wait and error
        /// messages appear.
        /// </summary>
        private void FormMerchandiseStorageDistributing_Activated(object sender, EventArgs e)
        {
            if (this.FirstActived)
            {
                this.FirstActived = false;
                string strInput = this.textBoxMerchandiseShortName.Text.Trim();

                if (strInput != "")
                {
                    // The box holds a display name built from the preset ID, so the lookup uses
                    // that ID directly rather than decoding the text.
                    this.AllowDecode = false;
                    this.textBoxMerchandiseShortName_Leave(sender, e);
                    this.AllowDecode = true;
                    this.buttonClose.Focus();
                }
                else
                {
                    this.textBoxMerchandiseShortName.Focus();
                }
            }
        }

        /// <summary>
        /// Runs on focus loss and on Enter. It validates the text, finds the item, fills unit and
        /// category, and lists stock.
        /// </summary>
        private void textBoxMerchandiseShortName_Leave(object sender, EventArgs e)
        {
            if (!Refreshed)
            {
                string ErrorMessage = "";

                // If focus moved to Close or the chooser button, the lookup is skipped. This lets
                // those buttons act without a prior error message. An Enter key call leaves the
                // text box active, so it passes this check.
                if (this.ActiveControl != buttonClose && this.ActiveControl != buttonSelectMerchandise)
                {
                    string strInput = this.textBoxMerchandiseShortName.Text.Trim();

                    if (strInput != "")
                    {
                        // Rejects input longer than 200 characters; ErrorMessage carries the
                        // reason into the message box.
                        if (ClassData.CheckStringLength(strInput, 200, "商品名称或编码", ref ErrorMessage))
                        {
                            ClassWaitMessage ClassMessage = new ClassWaitMessage("正在装载数据，请稍候......");
                            ClassMessage.Show();

                            if (ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref ErrorMessage))
                            {
                                // This placeholder row is always replaced by one of the two
                                // lookups below, either of which may return null.
                                DataRow DRResult = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].NewRow();

                                if (this.AllowDecode)
                                {
                                    DRResult = ClassStaticData.MerchandiseInfo.MerchandiseListDecode(strInput);
                                }
                                else
                                {
                                    DRResult = GetMerchandiseRow(this.operatingMerchandiseID);
                                }

                                ClassMessage.Hide();

                                if (DRResult != null)
                                {
                                    this.operatingMerchandiseID = DRResult["商品内码"].ToString();
                                    // Setting Text fires TextChanged, which clears Refreshed. For
                                    // that reason Refreshed is set to true only after RefreshList.
                                    this.textBoxMerchandiseShortName.Text = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(this.operatingMerchandiseID);
                                    string CategoryID = DRResult["商品类别"].ToString();
                                    this.textBoxCategory.Text = ClassStaticData.MerchandiseInfo.GetCategoryFullName(CategoryID);
                                    this.textBoxUnit.Text = DRResult["计量单位"].ToString();

                                    this.RefreshList();
                                    this.Refreshed = true;
                                }
                                else
                                {
                                    ClassStaticData.ShowMessage(this, "您输入的商品简称或编码无效，请核对后重新输入。", "商品简称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    this.textBoxCategory.Text = "";
                                    this.textBoxUnit.Text = "";

                                    this.textBoxMerchandiseShortName.SelectAll();
                                    this.textBoxMerchandiseShortName.Focus();
                                }
                            }
                            else
                            {
                                ClassMessage.Hide();
                                ErrorMessage = ErrorMessage + "错误代码：0507181030。装载商品基本信息列表失败。\n";
                                ClassStaticData.ShowMessage(this, ErrorMessage, "装载商品基本信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            ClassStaticData.ShowMessage(this, ErrorMessage, "商品简称无效", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            this.textBoxMerchandiseShortName.SelectAll();
                            this.textBoxMerchandiseShortName.Focus();
                        }
                    }
                    else
                    {
                        // Unlike the other failure branches, this one does not select the text or
                        // return focus to the box.
                        ClassStaticData.ShowMessage(this, "商品简称不能为空，请输入商品的简称或编码。", "商品简称无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void buttonSelectMerchandise_Click(object sender, EventArgs e)
        {
            string ErrorMessage = "";
            // The chooser's result overwrites operatingMerchandiseID even when it is empty, and
            // the empty case clears the form below.
            this.operatingMerchandiseID = ChooseMerchandiseInTree(DefaultCategory, ref ErrorMessage);

            if (ErrorMessage == "")
            {
                if (this.operatingMerchandiseID != "")
                {
                    this.textBoxMerchandiseShortName.Text = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(this.operatingMerchandiseID);

                    string strUnit = "";
                    // DefaultCategory is updated only when the ID is found in the list; otherwise
                    // it keeps its earlier value.
                    this.GetMerchandiseInfo(this.operatingMerchandiseID, ref this.DefaultCategory, ref strUnit);
                    string CategoryName = ClassStaticData.MerchandiseInfo.GetCategoryFullName(this.DefaultCategory);

                    this.textBoxCategory.Text = CategoryName;
                    this.textBoxUnit.Text = strUnit;

                    RefreshList();
                }
                else
                {
                    this.textBoxCategory.Text = "";
                    this.textBoxUnit.Text = "";

                    // Clearing DS removes its rows, so any grid bound to it becomes empty without
                    // being rebound.
                    this.DS.Clear();
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "选择商品失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns an empty ID with ErrorMessage set if the list cannot be loaded. Otherwise it
        /// returns whatever the dialog left in ClassStaticData.ChoosedMerchandiseID.
        /// </summary>
        private string ChooseMerchandiseInTree(string DefaultCategoryName, ref string ErrorMessage)
        {
            string MerchandiseID = "";

            if (ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ref ErrorMessage))
            {
                FormChooseMerchandiseInTree FormChooseMerchandiseInTree1 = new FormChooseMerchandiseInTree(DefaultCategoryName, "");
                FormChooseMerchandiseInTree1.ShowDialog(this);
                MerchandiseID = ClassStaticData.ChoosedMerchandiseID;
            }
            else
            {
                ErrorMessage = ErrorMessage + "错误代码：0605262050。装载商品基本信息列表失败。\n";
            }

            return MerchandiseID;
        }

        /// <summary>
        /// Scans the list linearly and compares IDs after trimming and upper-casing, so " ab1"
        /// matches "AB1". The first match wins, and the ref arguments are left unchanged when
        /// nothing matches.
        /// </summary>
        private void GetMerchandiseInfo(string merchandiseID, ref string CategoryID, ref string Unit)
        {
            for (int i = 0; i < ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows.Count; i++)
            {
                if (ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品内码"].ToString().Trim().ToUpper() == merchandiseID.Trim().ToUpper())
                {
                    CategoryID = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品类别"].ToString();
                    Unit = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["计量单位"].ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// Loads balances for operatingMerchandiseID into DS. It binds only the grid chosen by the
        /// check box and hides the other grid.
        /// </summary>
        private void RefreshList()
        {
            string ErrorMessage = "";
            string operatingMerchandiseShowName = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(this.operatingMerchandiseID);

            ClassWaitMessage ClassMessage = new ClassWaitMessage("正在装载数据，请稍候......");
            ClassMessage.Show();
            if (ClassStaticData.MerchandiseStorage.GetMerchandiseStorageBalanceList(this.operatingMerchandiseID, ref this.DS, ref ErrorMessage))
            {
                if (checkBoxShowAmountOnly.Checked)
                {
                    this.dataGridViewAmountOnly.Show();
                    // With auto-generation off, only the designer columns appear, bound through
                    // their DataPropertyName values to the 仓库 and 数量余额 fields of the table.
                    this.dataGridViewAmountOnly.AutoGenerateColumns = false;
                    this.dataGridViewAmountOnly.DataSource = this.DS;
                    this.dataGridViewAmountOnly.DataMember = DS.Tables[0].TableName;

                    this.dataGridViewMerchandiseList.Hide();
                }
                else
                {
                    this.dataGridViewMerchandiseList.Show();
                    this.dataGridViewMerchandiseList.AutoGenerateColumns = false;
                    this.dataGridViewMerchandiseList.DataSource = this.DS;
                    this.dataGridViewMerchandiseList.DataMember = DS.Tables[0].TableName;

                    this.dataGridViewAmountOnly.Hide();
                }

                ClassMessage.Hide();

                // The row count is read from the grid that was just bound, so an empty result is
                // reported for whichever view is visible.
                int rowCount = this.dataGridViewMerchandiseList.RowCount;
                if (checkBoxShowAmountOnly.Checked)
                {
                    rowCount = this.dataGridViewAmountOnly.RowCount;
                }

                if (rowCount == 0)
                {
                    ClassStaticData.ShowMessage(this, "商品 “" + operatingMerchandiseShowName + "” 目前在所有仓库都没有库存。", "装载商品库存信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                ClassMessage.Hide();
                ClassStaticData.ShowMessage(this, ErrorMessage, "装载商品库存信息失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Only the full grid handles width changes. The Layoutting flag prevents recursion if
        /// ResizeDataGridView itself changes column widths.
        /// </summary>
        private void dataGridViewMerchandiseList_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!this.Layoutting)
            {
                this.Layoutting = true;
                ClassInterface.ResizeDataGridView(ref this.dataGridViewMerchandiseList);
                this.Layoutting = false;
            }
        }

        private void textBoxMerchandiseShortName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter runs the same validation as Leave. Refreshed then stops the Leave that
                // follows from repeating the lookup.
                this.textBoxMerchandiseShortName_Leave(sender, e);
            }
        }

        private void textBoxMerchandiseShortName_TextChanged(object sender, EventArgs e)
        {
            Refreshed = false;
        }

        /// <summary>
        /// Builds a DataTable.Select filter on 商品内码, doubling single quotes and treating null as
        /// empty. For example, O'K becomes 商品内码='O''K'. Returns the first matching row, or null
        /// when none match.
        /// </summary>
        private DataRow GetMerchandiseRow(string MerchandiseID)
        {
            DataRow DRResult = null;
            string strFilter = "商品内码='" + (MerchandiseID ?? "").Replace("'", "''") + "'";
            DataRow[] SearchResultRows = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select(strFilter);

            if (SearchResultRows.Length > 0)
            {
                DRResult = SearchResultRows[0];
            }

            return DRResult;
        }

        /// <summary>
        /// KeyPreview is on, so F1 reaches this handler whichever control has focus. The help topic
        /// is the form title.
        /// </summary>
        private void FormMerchandiseStorageDistributing_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                FormHelp FormHelp1 = new FormHelp(this.Text.Trim());
                FormHelp1.ShowDialog();
            }
        }

        private void FormMerchandiseStorageDistributing_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling stops the default help-cursor mode, so the title-bar help button opens
            // the same help form as F1.
            e.Cancel = true;
            FormHelp FormHelp1 = new FormHelp(this.Text.Trim());
            FormHelp1.ShowDialog();
        }

        private void checkBoxShowAmountOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxShowAmountOnly.Checked)
            {
                this.dataGridViewAmountOnly.Show();

                this.Layoutting = true;
                ClassInterface.ResizeDataGridView(ref this.dataGridViewAmountOnly);
                this.Layoutting = false;
                // DS has no tables before the first load. In that case the newly shown grid stays
                // unbound.
                if (this.DS.Tables.Count > 0)
                {
                    this.dataGridViewAmountOnly.AutoGenerateColumns = false;
                    this.dataGridViewAmountOnly.DataSource = this.DS;
                    this.dataGridViewAmountOnly.DataMember = DS.Tables[0].TableName;
                }

                this.dataGridViewMerchandiseList.Hide();
            }
            else
            {
                this.dataGridViewMerchandiseList.Show();

                this.Layoutting = true;
                ClassInterface.ResizeDataGridView(ref this.dataGridViewMerchandiseList);
                this.Layoutting = false;
                if (this.DS.Tables.Count > 0)
                {
                    this.dataGridViewMerchandiseList.AutoGenerateColumns = false;
                    this.dataGridViewMerchandiseList.DataSource = this.DS;
                    this.dataGridViewMerchandiseList.DataMember = DS.Tables[0].TableName;
                }

                this.dataGridViewAmountOnly.Hide();
            }
        }
    }
}
