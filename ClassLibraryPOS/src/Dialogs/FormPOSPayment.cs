using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 结账：按一种或几种结算方式收取当前销售单的款项（只有现金可以找零），写入POS销售单付款信息，
    /// 销售单改为“已结账”，结果留在 ClassStaticData.POSPaymentGatherMoney / POSPaymentCustomPaiedMoney /
    /// POSPaymentChangeMoney 供找零窗口显示
    /// </summary>
    public class FormPOSPayment : Form
    {
        private FormPOSMain ParentWindow;
        private decimal TotalMoney;
        private bool IsMemberBuying;
        private decimal MemberPrepaidBalance;
        private string CheckOutState;
        // 退货单的金额为负数：窗口里显示和输入的都是绝对值，写入时再乘以这个符号
        private decimal Sign;
        protected TextBox textBoxFreeMoney = new TextBox();
        protected DataGridView dataGridViewPay = new DataGridView();
        private Label labelNeedMoney = new Label();
        private Label labelPaiedMoney = new Label();
        private Label labelChangeMoney = new Label();

        /// <param name="ParentWindow">收款机主窗口</param>
        /// <param name="TotalMoney">销售单总金额（退货为负）</param>
        /// <param name="AllowModifyPrice">允许修改售价，这时可以输入免收金额</param>
        /// <param name="AllowLowThanMinPrice">允许低于最低售价销售</param>
        /// <param name="IsMemberBuying">会员消费，这时可以用会员卡储值付款</param>
        /// <param name="CustomID">顾客或会员卡号</param>
        /// <param name="MemberPrepaidBalance">会员卡储值余额</param>
        public FormPOSPayment(FormPOSMain ParentWindow, decimal TotalMoney, bool AllowModifyPrice, bool AllowLowThanMinPrice, bool IsMemberBuying, string CustomID, decimal MemberPrepaidBalance)
            : this(ParentWindow, TotalMoney, AllowModifyPrice, IsMemberBuying, CustomID, MemberPrepaidBalance, "已结账")
        {
        }

        /// <param name="CheckOutState">写入销售单的结账状态：“已结账”须付清（可找零）；“已赊账”可以只付一部分</param>
        protected FormPOSPayment(FormPOSMain ParentWindow, decimal TotalMoney, bool AllowModifyPrice, bool IsMemberBuying, string CustomID, decimal MemberPrepaidBalance, string CheckOutState)
        {
            this.ParentWindow = ParentWindow;
            this.TotalMoney = TotalMoney;
            this.IsMemberBuying = IsMemberBuying;
            this.MemberPrepaidBalance = MemberPrepaidBalance;
            this.CheckOutState = CheckOutState;
            // A total of zero counts as a sale (Sign 1). A return of −30.00 is shown and entered
            // as 30.00.
            Sign = TotalMoney < 0 ? -1 : 1;
            bool onCredit = CheckOutState == "已赊账";
            string word = Sign < 0 ? "退" : "收";

            Text = onCredit ? "赊账" : "结账";
            ClientSize = new Size(420, 330);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Font = new Font(Font.FontFamily, 10.5f);

            Label labelCustom = new Label();
            labelCustom.Text = "顾客：" + CustomID;
            labelCustom.SetBounds(10, 10, 400, 20);
            Label labelTotal = new Label();
            labelTotal.Text = "应" + word + "金额：" + Math.Abs(TotalMoney).ToString("0.00");
            labelTotal.SetBounds(10, 35, 200, 20);
            Label labelFree = new Label();
            labelFree.Text = "免收金额：";
            labelFree.SetBounds(210, 35, 80, 20);
            textBoxFreeMoney.SetBounds(290, 32, 120, 23);
            textBoxFreeMoney.Enabled = AllowModifyPrice;
            textBoxFreeMoney.TextChanged += delegate { ShowSum(); };
            labelNeedMoney.SetBounds(10, 60, 400, 20);

            dataGridViewPay.SetBounds(10, 85, 400, 150);
            dataGridViewPay.AllowUserToAddRows = false;
            dataGridViewPay.AllowUserToDeleteRows = false;
            dataGridViewPay.RowHeadersVisible = false;
            dataGridViewPay.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewPay.Columns.Add("结算方式", "结算方式");
            dataGridViewPay.Columns.Add("付款金额", "付款金额");
            dataGridViewPay.Columns.Add("交易编号", "交易编号");
            dataGridViewPay.Columns["结算方式"].ReadOnly = true;
            // CellValueChanged fires when an edit is committed, so the totals update when the cell
            // is left, not on each keystroke.
            dataGridViewPay.CellValueChanged += delegate { ShowSum(); };

            labelPaiedMoney.SetBounds(10, 245, 200, 20);
            labelChangeMoney.SetBounds(210, 245, 200, 20);
            labelChangeMoney.Visible = !onCredit;

            Button buttonOK = new Button();
            buttonOK.Text = onCredit ? "赊账" : "结账";
            buttonOK.SetBounds(230, 290, 85, 28);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(325, 290, 85, 28);
            Controls.AddRange(new Control[] { labelCustom, labelTotal, labelFree, textBoxFreeMoney, labelNeedMoney,
                dataGridViewPay, labelPaiedMoney, labelChangeMoney, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            // 会员卡储值不能用于赊账
            string errorMessage = "";
            // The card is offered only for member sales that are checked out, not for credit
            // sales.
            foreach (string payMethod in LoadPayMethods(IsMemberBuying && !onCredit, ref errorMessage))
            {
                dataGridViewPay.Rows.Add(payMethod, "", "");
            }
            if (errorMessage != "")
            {
                ClassStaticData.ShowMessage(ParentWindow, errorMessage, "装载结算方式失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // 结账时现金预填全部应收金额，直接确认即为现金付清
            if (!onCredit)
            {
                // Row 0 is always "现金", because LoadPayMethods adds it first.
                dataGridViewPay["付款金额", 0].Value = Math.Abs(TotalMoney).ToString("0.00");
            }
            dataGridViewPay.CurrentCell = dataGridViewPay["付款金额", 0];
            ShowSum();
        }

        /// <summary>
        /// 可用的结算方式：现金、（会员消费时）会员卡，以及本地数据库里下载的顾客结算方式
        /// （装载到 ClassStaticData.POSCustomPayMethod）
        /// </summary>
        internal static List<string> LoadPayMethods(bool memberCard, ref string errorMessage)
        {
            List<string> payMethods = new List<string>();
            payMethods.Add("现金");
            if (memberCard)
            {
                payMethods.Add("会员卡");
            }
            if (ClassStaticData.POSCustomPayMethod.Load(ClassStaticData.LocalConnectionString, ref errorMessage))
            {
                foreach (DataRow row in ClassStaticData.POSCustomPayMethod.POSCustomPayMethodListDS.Tables[0].Rows)
                {
                    string payMethod = row["结算方式"].ToString().Trim();
                    // Blank names, duplicates and "会员卡" from the database are skipped, so the card
                    // row appears only when memberCard is true.
                    if (payMethod != "" && !payMethods.Contains(payMethod) && payMethod != "会员卡")
                    {
                        payMethods.Add(payMethod);
                    }
                }
            }
            return payMethods;
        }

        private decimal Money(string text)
        {
            text = text.Trim();
            // Invalid or blank text counts as 0 for the running totals. buttonOK_Click applies the
            // strict checks.
            return text != "" && ClassData.IsValidNumber(text) ? decimal.Parse(text) : 0;
        }

        private void ShowSum()
        {
            string word = Sign < 0 ? "退" : "收";
            // For example, total 98.50 with 0.50 free gives a need of 98.00. Paying 100.00 in cash
            // shows change of 2.00.
            decimal need = Math.Abs(TotalMoney) - Money(textBoxFreeMoney.Text);
            decimal paied = 0;
            foreach (DataGridViewRow row in dataGridViewPay.Rows)
            {
                paied += Money(Convert.ToString(row.Cells["付款金额"].Value));
            }
            labelNeedMoney.Text = "实" + word + "金额：" + need.ToString("0.00");
            labelPaiedMoney.Text = "付款合计：" + paied.ToString("0.00");
            labelChangeMoney.Text = "找零金额：" + (paied > need ? paied - need : 0).ToString("0.00");
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            bool onCredit = CheckOutState == "已赊账";
            string freeText = textBoxFreeMoney.Text.Trim();
            decimal freeMoney = 0;
            if (freeText != "")
            {
                // The free amount must be between 0 and the absolute total. It is rounded to cents
                // before use.
                if (!ClassData.IsValidNumber(freeText) || decimal.Parse(freeText) < 0 || decimal.Parse(freeText) > Math.Abs(TotalMoney))
                {
                    ClassStaticData.ShowMessage(this, "免收金额只能是0到应收金额之间的数值。", "免收金额无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    textBoxFreeMoney.SelectAll();
                    textBoxFreeMoney.Focus();
                    return;
                }
                freeMoney = Math.Round(decimal.Parse(freeText), 2);
            }
            decimal needMoney = Math.Abs(TotalMoney) - freeMoney;

            // 结算方式、交易编号、付款金额
            List<object[]> payments = new List<object[]>();
            decimal paiedMoney = 0, notCashMoney = 0, cardMoney = 0;
            foreach (DataGridViewRow row in dataGridViewPay.Rows)
            {
                string payMethod = row.Cells["结算方式"].Value.ToString();
                string moneyText = Convert.ToString(row.Cells["付款金额"].Value).Trim();
                // Blank and zero rows are skipped, so they get no payment record.
                if (moneyText == "")
                {
                    continue;
                }
                if (!ClassData.IsValidNumber(moneyText) || decimal.Parse(moneyText) < 0)
                {
                    ClassStaticData.ShowMessage(this, "“" + payMethod + "”的付款金额无效，付款金额只能是不小于0的数值。", "付款金额无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    dataGridViewPay.CurrentCell = row.Cells["付款金额"];
                    return;
                }
                decimal money = Math.Round(decimal.Parse(moneyText), 2);
                if (money == 0)
                {
                    continue;
                }
                paiedMoney += money;
                if (payMethod != "现金")
                {
                    notCashMoney += money;
                }
                if (payMethod == "会员卡")
                {
                    cardMoney += money;
                }
                payments.Add(new object[] { payMethod, Convert.ToString(row.Cells["交易编号"].Value).Trim(), money });
            }

            // On credit no card row exists, so cardMoney stays 0 and this check always passes
            // there.
            if (cardMoney > MemberPrepaidBalance)
            {
                ClassStaticData.ShowMessage(this, "会员卡储值余额不足。该会员卡的储值余额为" + MemberPrepaidBalance.ToString("0.00") + "元。", "会员卡储值余额不足", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // On credit, the payment may be partial but not more than owed. At checkout, it must
            // cover the need, and non-cash payments may not exceed it. So change only ever comes
            // from cash.
            if (onCredit)
            {
                if (paiedMoney > needMoney)
                {
                    ClassStaticData.ShowMessage(this, "赊账时付款合计不能超过应收金额。", "付款金额无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else if (paiedMoney < needMoney)
            {
                ClassStaticData.ShowMessage(this, "付款合计不足应收金额，还差" + (needMoney - paiedMoney).ToString("0.00") + "元。", "付款金额不足", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (notCashMoney > needMoney)
            {
                ClassStaticData.ShowMessage(this, "只有现金可以找零，现金以外的付款合计不能超过应收金额。", "付款金额无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            decimal changeMoney = onCredit ? 0 : paiedMoney - needMoney;

            string errorMessage = "";
            decimal integral = 0;
            if (IsMemberBuying)
            {
                integral = ParentWindow.GetTotalIntegral(ref errorMessage);
            }
            // The save is skipped if getting the member's points reported an error.
            if (errorMessage == "" && SaveCheckOut(freeMoney, needMoney, integral, payments, changeMoney, ref errorMessage))
            {
                // These results are set only after a successful save, for the change window to
                // read.
                ClassStaticData.POSPaymentGatherMoney = needMoney;
                ClassStaticData.POSPaymentCustomPaiedMoney = paiedMoney;
                ClassStaticData.POSPaymentChangeMoney = changeMoney;
                DialogResult = DialogResult.Yes;
            }
            else
            {
                ClassStaticData.ShowMessage(this, errorMessage, Text + "失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 写入结账：销售单的结账状态、免收金额、销售收入和获得积分，每种结算方式一条付款信息
        /// （序号从0起，收款账户取结算方式对应的账户，找零记在现金一行）
        /// </summary>
        private bool SaveCheckOut(decimal freeMoney, decimal needMoney, decimal integral, List<object[]> payments, decimal changeMoney, ref string errorMessage)
        {
            bool result = false;
            string SellID = ParentWindow.textBoxSellID.Text.Trim();
            OleDbConnection conn = new OleDbConnection(ClassStaticData.LocalConnectionString);
            try
            {
                OleDbCommand cmd = new OleDbCommand("UPDATE POS销售单基本信息 SET 结账状态=?, 免收金额=?, 销售收入=?, 获得积分=? " +
                    "WHERE 用户编号=? AND 销售单编号=?", conn);
                cmd.Parameters.AddWithValue("@CheckOutState", CheckOutState);
                // Money is written with the sale's sign, so a return stores negative free and
                // income amounts. Points are written unsigned.
                cmd.Parameters.AddWithValue("@FreeMoney", freeMoney * Sign);
                cmd.Parameters.AddWithValue("@Income", needMoney * Sign);
                cmd.Parameters.AddWithValue("@Integral", integral);
                // A null user ID is written and matched as an empty string.
                cmd.Parameters.AddWithValue("@UserID", ParentWindow.POSRunningState.UserID ?? "");
                cmd.Parameters.AddWithValue("@SellID", SellID);
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();

                cmd.CommandText = "INSERT INTO POS销售单付款信息 ( 用户编号, 销售单编号, 序号, 结算方式, 交易编号, 收款账户, 顾客付款, 找零金额, 是否已记账 ) " +
                    "VALUES ( ?, ?, ?, ?, ?, ?, ?, ?, '否' )";
                for (int i = 0; i < payments.Count; i++)
                {
                    string payMethod = (string)payments[i][0];
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@UserID", ParentWindow.POSRunningState.UserID ?? "");
                    cmd.Parameters.AddWithValue("@SellID", SellID);
                    // The sequence counts only saved rows, so it runs from 0 to n−1 without gaps
                    // from skipped blank rows.
                    cmd.Parameters.AddWithValue("@Number", i);
                    cmd.Parameters.AddWithValue("@PayMethod", payMethod);
                    cmd.Parameters.AddWithValue("@OperationID", (string)payments[i][1]);
                    cmd.Parameters.AddWithValue("@InputAccount", ParentWindow.GetAccountNameOfPayMethod(payMethod));
                    cmd.Parameters.AddWithValue("@Payment", (decimal)payments[i][2] * Sign);
                    // Change is non-zero only when cash was paid, since non-cash payments may not
                    // exceed the need. So it always lands on a saved cash row.
                    cmd.Parameters.AddWithValue("@Change", (payMethod == "现金" ? changeMoney : 0) * Sign);
                    cmd.ExecuteNonQuery();
                }
                result = true;
            }
            catch (OleDbException e1)
            {
                for (int i = 0; i < e1.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\n" +
                        "Message: " + e1.Errors[i].Message + "\n" +
                        "Source: " + e1.Errors[i].Source + "\n";
                }
                errorMessage = errorMessage + "本地数据库操作失败，没能保存结账信息。\n";
            }
            finally
            {
                // The connection is closed whether the save succeeded or not. Only OleDb errors
                // are turned into errorMessage.
                conn.Close();
            }
            return result;
        }
    }
}
