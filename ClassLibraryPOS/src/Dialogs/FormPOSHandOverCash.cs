using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 结营业款：列出本收款机自上次结款以来的营业数据（从网络服务器获得），把收款机里的现金交到一个资金账户，
    /// 记为POS结款单
    /// </summary>
    public class FormPOSHandOverCash : Form
    {
        private FormPOSMain ParentWindow;
        private string StaffName;
        private DateTime dtFrom;
        /// <summary>
        /// The period end is fixed when the window opens. Every summary below and the saved
        /// handover use the same dtTo, so the totals shown match what is recorded.
        /// </summary>
        private DateTime dtTo = DateTime.Now;
        private DataGridView dataGridViewSummary = new DataGridView();
        private TextBox textBoxMoney = new TextBox();
        private ComboBox comboBoxAccount = new ComboBox();
        private ComboBox comboBoxToStaff = new ComboBox();
        private TextBox textBoxMemo = new TextBox();
        private CheckBox checkBoxAccount = new CheckBox();

        /// <param name="ParentWindow">收款机主窗口</param>
        /// <param name="StaffName">交款的收银员</param>
        /// <param name="SalesName">营业员</param>
        public FormPOSHandOverCash(FormPOSMain ParentWindow, string StaffName, string SalesName)
        {
            this.ParentWindow = ParentWindow;
            this.StaffName = StaffName;
            Text = "结营业款";
            ClientSize = new Size(400, 480);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Font = new Font(Font.FontFamily, 10.5f);

            Label labelPeriod = new Label();
            labelPeriod.SetBounds(10, 10, 380, 20);
            dataGridViewSummary.SetBounds(10, 35, 380, 270);
            dataGridViewSummary.AllowUserToAddRows = false;
            dataGridViewSummary.AllowUserToDeleteRows = false;
            dataGridViewSummary.ReadOnly = true;
            dataGridViewSummary.RowHeadersVisible = false;
            dataGridViewSummary.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewSummary.Columns.Add("项目", "项目");
            dataGridViewSummary.Columns.Add("金额", "金额");
            Label labelMoney = new Label();
            labelMoney.Text = "结款金额：";
            labelMoney.SetBounds(10, 318, 90, 20);
            textBoxMoney.SetBounds(100, 315, 290, 23);
            Label labelAccount = new Label();
            labelAccount.Text = "结款账户：";
            labelAccount.SetBounds(10, 348, 90, 20);
            comboBoxAccount.SetBounds(100, 345, 290, 23);
            comboBoxAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            Label labelToStaff = new Label();
            labelToStaff.Text = "收款人：";
            labelToStaff.SetBounds(10, 378, 90, 20);
            comboBoxToStaff.SetBounds(100, 375, 290, 23);
            Label labelMemo = new Label();
            labelMemo.Text = "备注：";
            labelMemo.SetBounds(10, 408, 90, 20);
            textBoxMemo.SetBounds(100, 405, 290, 23);
            checkBoxAccount.Text = "立即记账";
            checkBoxAccount.Checked = true;
            checkBoxAccount.SetBounds(10, 443, 100, 24);
            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.SetBounds(220, 440, 80, 28);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(310, 440, 80, 28);
            Controls.AddRange(new Control[] { labelPeriod, dataGridViewSummary, labelMoney, textBoxMoney, labelAccount, comboBoxAccount,
                labelToStaff, comboBoxToStaff, labelMemo, textBoxMemo, checkBoxAccount, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            string errorMessage = "";
            string POSID = ParentWindow.POSParameters.POSID;
            ClassLibraryOperation.WarehouseInfo.ClassPOS pos = ClassStaticData.POS;
            // All lookups share errorMessage. It is checked once after the account and staff lists
            // load, and a single message shows whatever accumulated.
            dtFrom = pos.GetLastHandOverCashDatetime(POSID, ref errorMessage);
            labelPeriod.Text = "收款机：" + POSID + "    交款人：" + StaffName;
            // A year of 1900 or earlier is treated as no previous handover. The label then omits
            // the last handover time.
            if (dtFrom.Year > 1900)
            {
                labelPeriod.Text += "    上次结款：" + dtFrom.ToString("yyyy-MM-dd HH:mm");
            }

            decimal lastCash = pos.GETscjkhxjye(POSID, ref errorMessage);
            decimal cashSell = pos.GETxsje_xjje(POSID, dtFrom, dtTo, ref errorMessage);
            decimal cashReturn = pos.GETthje_xjje(POSID, dtFrom, dtTo, ref errorMessage);
            decimal cashReceivable = pos.GETsysk_xjje(POSID, dtFrom, dtTo, ref errorMessage);
            decimal cashPrepaid = pos.GEThyczje_xjje(POSID, dtFrom, dtTo, ref errorMessage);
            decimal managementIncome = pos.GETgldsrje_je(POSID, dtFrom, dtTo, ref errorMessage);
            decimal managementPayout = pos.GETgldzcje_je(POSID, dtFrom, dtTo, ref errorMessage);
            // Each term is added exactly as returned, with management payout subtracted. For
            // example, 100 + 500 + 0 + 0 + 0 + 10 − 5 = 605.
            decimal cash = lastCash + cashSell + cashReturn + cashReceivable + cashPrepaid + managementIncome - managementPayout;
            AddRow("销售金额", pos.GETxsje_je(POSID, dtFrom, dtTo, ref errorMessage));
            AddRow("退货金额", pos.GETthje_je(POSID, dtFrom, dtTo, ref errorMessage));
            AddRow("未收售货款", pos.GETwsshk_je(POSID, dtFrom, dtTo, ref errorMessage));
            AddRow("收应收款", pos.GETsysk_je(POSID, dtFrom, dtTo, ref errorMessage));
            AddRow("会员卡储值金额", pos.GEThyczje_je(POSID, dtFrom, dtTo, ref errorMessage));
            AddRow("会员卡消费金额", pos.GEThykczxf_je(POSID, dtFrom, dtTo, ref errorMessage));
            DataSet payMethods = pos.GetAllPayMethodMoneyList(POSID, dtFrom, dtTo, ref errorMessage);
            // An empty DataSet, as after a failed query, adds no pay-method rows.
            if (payMethods.Tables.Count > 0)
            {
                foreach (DataRow row in payMethods.Tables[0].Rows)
                {
                    AddRow("结算方式：" + row["结算方式"], decimal.Parse(row["金额"].ToString()));
                }
            }
            AddRow("上次结款后现金余额", lastCash);
            AddRow("现金销售金额", cashSell);
            AddRow("现金退货金额", cashReturn);
            AddRow("现金收应收款", cashReceivable);
            AddRow("现金会员卡储值", cashPrepaid);
            AddRow("管理端收入金额", managementIncome);
            AddRow("管理端支出金额", managementPayout);
            AddRow("现金余额", cash);
            // Pre-filled with the computed cash balance. The operator may enter a different
            // amount.
            textBoxMoney.Text = cash.ToString("0.00");

            if (ClassStaticData.Account.Load(ref errorMessage))
            {
                ClassStaticData.Account.FillComboBox(ref comboBoxAccount);
                comboBoxAccount.SelectedIndex = 0;
            }
            // Staff come from the local database, and the payee box stays editable text.
            if (ClassStaticData.Staff.Load(ClassStaticData.LocalConnectionString, ref errorMessage))
            {
                ClassStaticData.Staff.FillComboBox(ref comboBoxToStaff, 0);
            }
            if (errorMessage != "")
            {
                ClassStaticData.ShowMessage(ParentWindow, errorMessage, "获得营业数据失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void AddRow(string item, decimal money)
        {
            dataGridViewSummary.Rows.Add(item, money.ToString("0.00"));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string moneyText = textBoxMoney.Text.Trim();
            // Zero is accepted, so a handover with no cash can still be recorded.
            if (!ClassData.IsValidNumber(moneyText) || decimal.Parse(moneyText) < 0)
            {
                ClassStaticData.ShowMessage(this, "结款金额无效，请输入不小于0的数值。", "结款金额无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxMoney.SelectAll();
                textBoxMoney.Focus();
                return;
            }
            // Index 0 counts as no account chosen, as does -1 when the account list failed to
            // load.
            if (comboBoxAccount.SelectedIndex <= 0)
            {
                ClassStaticData.ShowMessage(this, "请选择结款账户。", "结款账户无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                comboBoxAccount.Focus();
                return;
            }
            // A fresh errorMessage is used, so errors shown in the constructor do not block the
            // save.
            string errorMessage = "";
            string POSID = ParentWindow.POSParameters.POSID;
            string handOverID = ClassStaticData.POS.GetNewHandOverID(POSID, ref errorMessage);
            // The handover is saved only if getting the new ID reported no error. The checkbox
            // decides whether it is booked to the account at once.
            if (errorMessage == "" && ClassStaticData.POS.HandOverCash(handOverID, POSID, dtFrom, dtTo, decimal.Parse(moneyText),
                comboBoxAccount.Text, StaffName, comboBoxToStaff.Text.Trim(), textBoxMemo.Text.Trim(), checkBoxAccount.Checked, ref errorMessage))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                ClassStaticData.ShowMessage(this, errorMessage, "结营业款失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
