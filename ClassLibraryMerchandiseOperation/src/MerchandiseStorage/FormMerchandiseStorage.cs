using System;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    /// <summary>
    /// 商品库存明细账：一个商品在一个店铺/仓库的出入库明细及每笔之后的库存余额
    /// </summary>
    public class FormMerchandiseStorage : Form
    {
        private string WarehouseName;
        private string MerchandiseID;
        private DateTimePicker dateTimePickerFrom = new DateTimePicker();
        private DateTimePicker dateTimePickerTo = new DateTimePicker();
        private Button buttonQuery = new Button();
        private Button buttonClose = new Button();
        private DataGridView dataGridViewList = new DataGridView();

        public FormMerchandiseStorage(string WarehouseName, string MerchandiseID)
        {
            this.WarehouseName = WarehouseName;
            this.MerchandiseID = MerchandiseID;
            Text = "商品库存明细账 - " + WarehouseName + " " + ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(MerchandiseID);
            Size = new System.Drawing.Size(900, 500);
            StartPosition = FormStartPosition.CenterScreen;
            dateTimePickerFrom.Location = new System.Drawing.Point(10, 10);
            // The range defaults to the first day of the current month; the To picker defaults to
            // the current date.
            dateTimePickerFrom.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dateTimePickerTo.Location = new System.Drawing.Point(220, 10);
            buttonQuery.Location = new System.Drawing.Point(430, 9);
            buttonQuery.Text = "查询&S";
            buttonQuery.Click += buttonQuery_Click;
            buttonClose.Location = new System.Drawing.Point(520, 9);
            buttonClose.Text = "关闭&Q";
            buttonClose.DialogResult = DialogResult.Cancel;
            dataGridViewList.Location = new System.Drawing.Point(10, 40);
            dataGridViewList.Size = new System.Drawing.Size(865, 410);
            dataGridViewList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewList.ReadOnly = true;
            dataGridViewList.AllowUserToAddRows = false;
            Controls.AddRange(new Control[] { dateTimePickerFrom, dateTimePickerTo, buttonQuery, buttonClose, dataGridViewList });
            CancelButton = buttonClose;
            // Load uses the same handler, so the ledger is queried once on opening with the
            // default range.
            Load += buttonQuery_Click;
        }

        private void buttonQuery_Click(object sender, EventArgs e)
        {
            string ErrMsg = "";
            // .Date drops the time part so both ends are whole days. A From date later than To is
            // not checked here.
            if (ClassStaticData.MerchandiseStorage.Load(WarehouseName, MerchandiseID, dateTimePickerFrom.Value.Date, dateTimePickerTo.Value.Date, ref ErrMsg))
            {
                // On failure, the grid keeps whatever it showed before.
                dataGridViewList.DataSource = ClassStaticData.MerchandiseStorage.MerchandiseStorageListDS.Tables[0];
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrMsg, "装载商品库存明细账失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
