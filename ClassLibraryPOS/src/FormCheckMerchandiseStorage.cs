/*
 * Shows the stock balance of one merchandise item in a chosen shop or warehouse. The constructor
 * stores a default warehouse and item code. On first activation the form fills the warehouse combo
 * box and, if an item code was given, shows that item's name, unit and balance. Later queries run
 * when the item box is left or Enter is pressed in it, after the typed text is resolved to an item
 * code, and when the warehouse selection changes. For the default warehouse only,
 * ShowMerchandiseStorage subtracts this machine's settled but not yet posted POS sales, read from
 * the local database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryHelp.Help;


namespace ClassLibraryPOS.POS {
    public partial class FormCheckMerchandiseStorage : System.Windows.Forms.Form {

 

   /// <summary>
   /// Activated fires every time the form regains focus; this flag limits the loading below to the
   /// first activation.
   /// </summary>
   private bool FirstActive = true;
        private string defaultWarehouseName = "";
        private string defaultMerchandiseID = "";
        /// <summary>
        /// Item code that queries actually use, since the text box holds a display name rather than
        /// a code. It starts as the constructor's code, is replaced when typed text resolves to an
        /// item, and is cleared when the lookup fails.
        /// </summary>
        private string operatingMerchandiseID = "";
        public FormCheckMerchandiseStorage(string warehouseName, string merchandiseID) {
            InitializeComponent();
            this.defaultWarehouseName = warehouseName;
            this.defaultMerchandiseID = merchandiseID;

            this.operatingMerchandiseID = merchandiseID;
        }
        private void FormCheckMerchandiseStorage_Load(object sender, System.EventArgs e) {
            // Load runs before the first Activated, so this shared flag is reset before any
            // balance query on this form.
            ClassStaticData.MerchandiseStorage.MerchandiseStorageListLoaded = false;
            this.KeyPreview = true;
        }

        private void FormCheckMerchandiseStorage_Activated(object sender, System.EventArgs e) {
            if (this.FirstActive == true) {
                // Paints the form before the blocking load so it is not left blank behind the wait
                // message.
                this.Refresh();
                this.FirstActive = false;
                ClassWaitMessage waitMessage = new ClassWaitMessage("正在装载数据，请稍候......");
                waitMessage.Show();
                LoadWarehouseList();
                // This default name gets a leading space before it goes into the combo box. The
                // comparison in ShowMerchandiseStorage trims both sides, so the local-sales
                // deduction still applies to it.
                if (defaultWarehouseName == "我的店铺")
                {
                    defaultWarehouseName = " 我的店铺";
                }
                this.comboBoxWarehouse.Text = defaultWarehouseName;
                // With an empty default code no balance is queried, and the user must type an
                // item.
                if (this.defaultMerchandiseID != "") {
                    this.textBoxShortName.Text = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(this.defaultMerchandiseID);
                   this.textBoxUnit.Text = ClassStaticData.MerchandiseInfo.GetMerchandiseUnit(this.defaultMerchandiseID);
                    ShowMerchandiseStorage();
                    this.buttonClose.Focus();
                }
                waitMessage.Hide();

                // Runs whether or not an item was preloaded, so the item box ends up focused with
                // its text selected.
                this.textBoxShortName.SelectAll();
                this.textBoxShortName.Focus();
            }
        }

        private void LoadWarehouseList() {
            string errorMessage = "";
            // Load fills errorMessage when it returns false, and in that case the form closes.
            if (ClassStaticData.Warehouse.Load(ref errorMessage) == true) {
                ClassStaticData.Warehouse.FillComboBox(ref this.comboBoxWarehouse);
            } else {
                ClassStaticData.ShowMessage(this, "装载店铺/仓库信息失败，请参考一下信息：\n\n" + errorMessage + "\n\n查商品库存功能需要您连接网络运行，如果您还没有连接Internet，请您先上网。", "装载店铺/仓库信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }
        private void ShowMerchandiseStorage()
        {
            string warehouseName = this.comboBoxWarehouse.Text.Trim();
            // Placeholder texts and an empty text count as no warehouse selected.
            if (warehouseName == "- 请选择 -" || warehouseName == "- 请输入或选择 -" || warehouseName == "")
            {
                ClassStaticData.ShowMessage(this, "请您先选择需要检查的店铺/仓库名称。", "店铺/仓库无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.comboBoxWarehouse.Focus();
                return;
            }
            // Only checks that the box is non-empty; the query below uses operatingMerchandiseID,
            // not this text.
            string merchandiseIDNumber = this.textBoxShortName.Text.Trim();
            if (merchandiseIDNumber == "")
            {
                ClassStaticData.ShowMessage(this, "请您先输入需要检查的商品。", "商品名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.textBoxShortName.Focus();
                return;
            }
            string errorMessage = "";
            decimal storageAmount = 0;
            decimal localSelledAmount = 0;
            if (ClassStaticData.MerchandiseStorage.GetMerchandiseStorageBalance(warehouseName, this.operatingMerchandiseID, ref storageAmount, ref localSelledAmount, ref errorMessage) == true)
            {
                decimal amount = storageAmount;
                // Example: a storage balance of 50 and 3 unposted local sales show 47 for the
                // default warehouse. Any other warehouse shows 50 unchanged.
                if (warehouseName == this.defaultWarehouseName.Trim())
                {
                    decimal currentPOSSellAmount = 0;        //本机器中的未记账销售流水单中该商品的数量
                    if (GetLocalSelledAmount(warehouseName, this.operatingMerchandiseID, ref currentPOSSellAmount, ref errorMessage) == true)
                    {
                        amount = amount - currentPOSSellAmount;
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "装载商品库存信息失败，请参考一下信息：\n\n" + errorMessage, "装载商品库存信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.Close();
                    }
                }
                // The "0.######" format drops trailing zeros and keeps up to six decimals: 47.500
                // becomes "47.5" and 12.0 becomes "12".
                this.textBoxStorageBalance.Text = amount.ToString("0.######");
            }
            else
            {
                ClassStaticData.ShowMessage(this, "装载商品库存信息失败，请参考一下信息：\n\n" + errorMessage + "\n\n查商品库存功能需要您连接网络运行，如果您还没有连接Internet，请您先上网。", "装载商品库存信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }

      /// <summary>
      /// 得到在本机未记账的POS销售数量
      /// </summary>
      /// <param name="warehouseName">仓库名称</param>
      /// <param name="merchandiseID">商品编码</param>
      /// <param name="localSelledAmount">本机器中的未记账销售流水单中该商品的数量</param>
      /// <param name="errorMessage">错误信息</param>
        private bool GetLocalSelledAmount(string warehouseName, string merchandiseID, ref decimal localSelledAmount, ref string errorMessage) {
            // Stays false unless the query completes. OleDbException is turned into errorMessage;
            // other exceptions propagate to the caller.
            bool blreturn = false;
            try{
                string connectionString = ClassStaticData.LocalConnectionString;
                OleDbConnection myConnection = new OleDbConnection(connectionString);
                // Sums quantities over detail lines joined to their headers on user number and
                // sale number, keeping headers marked settled and lines not yet posted, for one
                // item code. OLE DB binds ? parameters by position, so the name passed to
                // AddWithValue does not matter.
                OleDbCommand objCommand = new OleDbCommand("SELECT SUM(d.销售数量) FROM POS销售单详细信息 d, POS销售单基本信息 b WHERE d.用户编号=b.用户编号 AND d.销售单编号=b.销售单编号 AND b.结账状态='已结账' AND d.是否已记账='否' AND d.商品内码=?", myConnection);
                objCommand.Parameters.AddWithValue("?", merchandiseID ?? "");
                objCommand.Connection.Open();
                object returnObject = objCommand.ExecuteScalar();
                objCommand.Connection.Close();
                // SUM over no matching rows returns DBNull, which is treated as a quantity of 0.
                if (returnObject != null && Convert.IsDBNull(returnObject) == false) {
                    localSelledAmount = decimal.Parse(returnObject.ToString());
                }
                else {
                    localSelledAmount = 0;
                }
                blreturn = true;
            }
            catch (OleDbException myException) {
                // Appends each provider error's index, message and source, followed by a fixed
                // error-code line.
                for (int i = 0; i < myException.Errors.Count; i++) {
                    errorMessage = errorMessage + "Index #" + i + "\n"
                        + "Message: " + myException.Errors[i].Message + "\n"
                        + "Source: " + myException.Errors[i].Source + "\n";
                }
                errorMessage = errorMessage + "错误代码：0706151806。检查本地销售数据失败。\n";  
            }
            return blreturn;
        }

        private void textBoxShortName_Leave(object sender, System.EventArgs e) {
            // Skips the lookup when focus moved to the close button, so closing the form does not
            // trigger a search or a "no such item" message.
            if(this.ActiveControl != this.buttonClose)
            {
                string merchandiseIDNumber = this.textBoxShortName.Text.Trim();
                ClassWaitMessage waitMessage = new ClassWaitMessage("正在装载数据，请稍候......");
                waitMessage.Show();
                DataRow dataRow = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].NewRow();
                // MerchandiseListDecode maps the typed name or code to an item row. It returns
                // null when nothing matches, which leads to the else branch.
                dataRow = ClassStaticData.MerchandiseInfo.MerchandiseListDecode(merchandiseIDNumber,false);
         
                if (dataRow != null)
                {
                    this.operatingMerchandiseID = dataRow["商品内码"].ToString();
                    // Replaces the typed text with the item's display name, so the box shows a
                    // normalized name after every successful lookup.
                    this.textBoxShortName.Text = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(this.operatingMerchandiseID);

                    this.textBoxUnit.Text = dataRow["计量单位"].ToString();
                    ShowMerchandiseStorage();
                    waitMessage.Hide();
                }
                else
                {
                    waitMessage.Hide();
                    ClassStaticData.ShowMessage(this, "无此商品，请核对后重新输入。", "商品名称或编码无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.operatingMerchandiseID = "";
                    this.textBoxShortName.SelectAll();
                    this.textBoxShortName.Focus();
                }
            }
        }

        private void textBoxShortName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            // Enter (char 13) runs the same lookup as leaving the box. Marking it handled keeps
            // the multiline box from inserting a line break.
            if (e.KeyChar == 13){
                e.Handled = true;
                this.textBoxShortName_Leave(sender, e);
            }
        }

        /// <summary>
        /// KeyPreview is set, so the form receives these keys before the focused control does: F4
        /// focuses the warehouse box, F5 selects the item box, and F1 opens help for the form's
        /// title.
        /// </summary>
        private void FormCheckMerchandiseStorage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.F4) {
                this.comboBoxWarehouse.Focus();
            }
            else if (e.KeyCode == Keys.F5) {
                this.textBoxShortName.SelectAll();
                this.textBoxShortName.Focus();

            }
            else if (e.KeyCode == Keys.F1) {
                e.Handled = true;
                FormHelp formHelp = new FormHelp(this.Text.Trim());
                formHelp.ShowDialog();
            }
        }
        private void comboBoxWarehouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Queries only when a warehouse and some item text are present. The "- 请输入或选择 -"
            // placeholder is not excluded here, but ShowMerchandiseStorage rejects it.
            if (this.comboBoxWarehouse.Text != "- 请选择 -" && this.comboBoxWarehouse.Text != "" && this.textBoxShortName.Text != "")
                this.ShowMerchandiseStorage();
        }
    }
}
