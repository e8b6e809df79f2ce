using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 收款机上不卖商品的收款单（收赊账款、会员卡充值）：输入金额和结算方式，用收款机主窗口的
    /// AddSellBaseInfoToDatabase 写入销售单基本信息和一条付款信息，业务类型与结账状态相同
    /// </summary>
    public class FormPOSGather : Form
    {
        private FormPOSMain ParentWindow;
        private string Category;
        private string CustomID;
        private string SellID;
        private string SalesName;
        protected Label labelInformation = new Label();
        protected TextBox textBoxMoney = new TextBox();
        protected ComboBox comboBoxPayMethod = new ComboBox();
        private TextBox textBoxOperationID = new TextBox();

        /// <param name="ParentWindow">收款机主窗口</param>
        /// <param name="Category">业务类型（也是结账状态）：收应收款或会员卡充值</param>
        /// <param name="CustomID">顾客或会员卡号</param>
        /// <param name="SellID">销售单编号</param>
        /// <param name="SalesName">营业员（记为收款员）；为空时收款员为当前收银员</param>
        /// <param name="MoneyName">金额的名称，如“收款金额”</param>
        /// <param name="Information">显示在金额上方的顾客信息</param>
        protected FormPOSGather(FormPOSMain ParentWindow, string Category, string CustomID, string SellID, string SalesName, string MoneyName, string Information)
        {
            this.ParentWindow = ParentWindow;
            this.Category = Category;
            this.CustomID = CustomID;
            this.SellID = SellID;
            this.SalesName = SalesName;
            // "收应收款" is shown to the operator as "收赊账款". Any other category is used as the title
            // unchanged.
            Text = Category == "收应收款" ? "收赊账款" : Category;
            ClientSize = new Size(360, 220);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Font = new Font(Font.FontFamily, 10.5f);

            labelInformation.Text = "单号：" + SellID + "\n" + Information;
            labelInformation.SetBounds(10, 10, 340, 80);
            Label labelMoney = new Label();
            labelMoney.Text = MoneyName + "：";
            labelMoney.SetBounds(10, 98, 90, 20);
            textBoxMoney.SetBounds(100, 95, 250, 23);
            Label labelPayMethod = new Label();
            labelPayMethod.Text = "结算方式：";
            labelPayMethod.SetBounds(10, 128, 90, 20);
            comboBoxPayMethod.SetBounds(100, 125, 250, 23);
            comboBoxPayMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            Label labelOperationID = new Label();
            labelOperationID.Text = "交易编号：";
            labelOperationID.SetBounds(10, 158, 90, 20);
            textBoxOperationID.SetBounds(100, 155, 250, 23);
            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.SetBounds(180, 187, 80, 28);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(270, 187, 80, 28);
            Controls.AddRange(new Control[] { labelInformation, labelMoney, textBoxMoney, labelPayMethod, comboBoxPayMethod,
                labelOperationID, textBoxOperationID, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            string errorMessage = "";
            // Passing false leaves out "会员卡", so a card balance cannot pay for these receipts.
            comboBoxPayMethod.Items.AddRange(FormPOSPayment.LoadPayMethods(false, ref errorMessage).ToArray());
            // Index 0 always exists, because LoadPayMethods always returns "现金" first, even when
            // loading the custom methods fails.
            comboBoxPayMethod.SelectedIndex = 0;
            if (errorMessage != "")
            {
                ClassStaticData.ShowMessage(ParentWindow, errorMessage, "装载结算方式失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string moneyText = textBoxMoney.Text.Trim();
            // IsValidNumber is checked first so that decimal.Parse only sees valid text. Zero and
            // negative amounts are rejected.
            if (!ClassData.IsValidNumber(moneyText) || decimal.Parse(moneyText) <= 0)
            {
                ClassStaticData.ShowMessage(this, "金额无效，请输入大于0的数值。", "金额无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxMoney.SelectAll();
                textBoxMoney.Focus();
                return;
            }
            // Rounded to cents with the default banker's rounding, e.g. 12.345 becomes 12.34 and
            // 12.355 becomes 12.36.
            decimal money = Math.Round(decimal.Parse(moneyText), 2);
            string payMethod = comboBoxPayMethod.Text;
            string errorMessage = "";
            // With a sales name, that person is recorded as collector. Otherwise the overload
            // without it is used. Category is passed twice, as type and as checkout state.
            bool saved = SalesName != ""
                ? ParentWindow.AddSellBaseInfoToDatabase(SellID, Category, CustomID, payMethod, textBoxOperationID.Text.Trim(), money, SalesName, Category, ref errorMessage)
                : ParentWindow.AddSellBaseInfoToDatabase(SellID, Category, CustomID, payMethod, textBoxOperationID.Text.Trim(), money, Category, ref errorMessage);
            if (saved)
            {
                // Success closes with Yes. Cancel closes with Cancel, and a failed save keeps the
                // window open.
                DialogResult = DialogResult.Yes;
            }
            else
            {
                ClassStaticData.ShowMessage(this, errorMessage, Text + "失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
