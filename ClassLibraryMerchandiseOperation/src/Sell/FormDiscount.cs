using System;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryMerchandiseOperation.Sell
{
    //类描述：整单折扣，输入折扣后的总金额（放入ClassStaticData.UserInputNubmer）
    public class FormDiscount : Form
    {
        private TextBox textBoxMoney = new TextBox();

        public FormDiscount(decimal Money)
        {
            Text = "整单折扣";
            ClientSize = new System.Drawing.Size(300, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Label labelMoney = new Label();
            labelMoney.Text = "原金额 " + Money.ToString("0.00") + "，折扣后金额：";
            labelMoney.SetBounds(10, 10, 280, 16);
            textBoxMoney.SetBounds(10, 30, 280, 21);
            // Prefilled with the original amount in 0.00 form, e.g. 12.5 shows as "12.50".
            textBoxMoney.Text = Money.ToString("0.00");
            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.SetBounds(120, 60, 80, 23);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(210, 60, 80, 23);
            Controls.AddRange(new Control[] { labelMoney, textBoxMoney, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // IsValidNumber runs first, so decimal.Parse only sees text it accepted. Zero and
            // negative amounts are rejected, but an amount above the original is not.
            if (!ClassData.IsValidNumber(textBoxMoney.Text.Trim()) || decimal.Parse(textBoxMoney.Text.Trim()) <= 0)
            {
                ClassStaticData.ShowMessage(this, "请输入有效的折扣后金额。", "输入无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxMoney.Focus();
                return;
            }
            // The caller reads this total after an OK result. It is the amount after discount, not
            // a rate: original 100.00 entered as 85 gives 85.
            ClassStaticData.UserInputNubmer = decimal.Parse(textBoxMoney.Text.Trim());
            DialogResult = DialogResult.OK;
        }
    }
}
