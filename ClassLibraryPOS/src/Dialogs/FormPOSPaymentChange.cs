using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 结账后显示应收、实收和找零金额（退货时为应退、实退）
    /// </summary>
    public class FormPOSPaymentChange : Form
    {
        /// <param name="GatherMoney">应收金额</param>
        /// <param name="CustomPaiedMoney">顾客付款</param>
        /// <param name="ChangeMoney">找零金额</param>
        /// <param name="OperatingMode">业务类型：销售或退货</param>
        public FormPOSPaymentChange(decimal GatherMoney, decimal CustomPaiedMoney, decimal ChangeMoney, string OperatingMode)
        {
            // Only the exact string "退货" switches the captions to refund wording; any other value,
            // including null, reads as a sale.
            string word = OperatingMode == "退货" ? "退" : "收";
            Text = "找零";
            ClientSize = new Size(320, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Font = new Font(Font.FontFamily, 14f);

            Label labelGather = new Label();
            // Amounts always show two decimals, e.g. 5 shows as "5.00".
            labelGather.Text = "应" + word + "金额：" + GatherMoney.ToString("0.00");
            labelGather.SetBounds(15, 10, 290, 30);
            Label labelPaied = new Label();
            labelPaied.Text = "实" + word + "金额：" + CustomPaiedMoney.ToString("0.00");
            labelPaied.SetBounds(15, 45, 290, 30);
            Label labelChange = new Label();
            // The change caption stays the same in sale and refund modes.
            labelChange.Text = "找零金额：" + ChangeMoney.ToString("0.00");
            labelChange.ForeColor = Color.Red;
            labelChange.SetBounds(15, 80, 290, 30);
            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.SetBounds(110, 122, 100, 36);
            Controls.AddRange(new Control[] { labelGather, labelPaied, labelChange, buttonOK });
            AcceptButton = buttonOK;
            // OK is both accept and cancel button, so Enter and Esc both close the dialog with
            // DialogResult.OK.
            CancelButton = buttonOK;
        }
    }
}
