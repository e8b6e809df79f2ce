using System;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMerchandiseOperation.Sell
{
    //类描述：输入商品串号进行销售，按串号找到商品后交回商品明细录入窗体
    public class FormInputSN : Form
    {
        private FormInputSellDetail ParentWindow;
        private TextBox textBoxSN = new TextBox();

        public FormInputSN(FormInputSellDetail ParentWindow)
        {
            this.ParentWindow = ParentWindow;
            Text = "输入商品串号进行销售";
            ClientSize = new System.Drawing.Size(300, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Label labelSN = new Label();
            labelSN.Text = "请输入要销售的商品的序列号（串号）：";
            labelSN.SetBounds(10, 10, 280, 16);
            textBoxSN.SetBounds(10, 30, 280, 21);
            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.SetBounds(120, 60, 80, 23);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(210, 60, 80, 23);
            Controls.AddRange(new Control[] { labelSN, textBoxSN, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string sn = textBoxSN.Text.Trim();
            if (sn == "")
            {
                ClassStaticData.ShowMessage(this, "请输入商品的序列号。", "序列号无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxSN.Focus();
                return;
            }
            string errorMessage = "";
            string merchandiseID = ClassStaticData.Stock.GetMerchandiseBySN(sn, ref errorMessage);
            if (errorMessage != "")
            {
                ClassStaticData.ShowMessage(this, errorMessage, "按序列号查找商品失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxSN.SelectAll();
                textBoxSN.Focus();
                return;
            }
            ParentWindow.SetMerchandiseNameAndSN(merchandiseID, sn);
            DialogResult = DialogResult.OK;
        }
    }
}
