using System;
using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 锁定收银台：只有输入当前收银员的密码才能解锁，锁定期间不能取消或关闭
    /// </summary>
    public class FormLock : FormInputPassword
    {
        public FormLock(string Password)
            : base(Password, "收银台已锁定", "收银台已锁定，请输入收银员密码解锁：")
        {
            buttonCancel.Visible = false;
            CancelButton = null;
            ControlBox = false;
            TopMost = true;
        }

        /// <summary>
        /// The base runs first, so the cancel set here overrides any FormClosing handler. Only a
        /// Yes result (correct password) lets the form close, including Alt+F4 and closes the
        /// application starts.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }
    }
}
