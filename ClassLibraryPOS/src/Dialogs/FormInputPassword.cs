using System;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 输入密码的对话框：输入的密码与给定的密码相同时以 Yes 关闭，密码错误时提示并重新输入，取消时以 Cancel 关闭
    /// </summary>
    public class FormInputPassword : Form
    {
        private string Password;
        protected Label labelTip = new Label();
        protected TextBox textBoxPassword = new TextBox();
        protected Button buttonOK = new Button();
        protected Button buttonCancel = new Button();

        /// <summary>
        /// Title becomes the caption and Tip the prompt above the password box.
        /// </summary>
        public FormInputPassword(string Password, string Title, string Tip)
        {
            this.Password = Password;
            Text = Title;
            ClientSize = new System.Drawing.Size(280, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            labelTip.Text = Tip;
            labelTip.SetBounds(10, 10, 260, 16);
            textBoxPassword.SetBounds(10, 30, 260, 21);
            textBoxPassword.PasswordChar = '*';
            buttonOK.Text = "确定";
            buttonOK.SetBounds(100, 60, 80, 23);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(190, 60, 80, 23);
            Controls.AddRange(new Control[] { labelTip, textBoxPassword, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Compared exactly: case-sensitive and untrimmed.
            if (textBoxPassword.Text == Password)
            {
                // Closes with Yes, not OK, so callers check for Yes. A wrong password keeps the
                // dialog open with the text selected.
                DialogResult = DialogResult.Yes;
            }
            else
            {
                ClassStaticData.ShowMessage(this, "您输入的密码不正确，请重新输入。", "密码错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxPassword.SelectAll();
                textBoxPassword.Focus();
            }
        }
    }
}
