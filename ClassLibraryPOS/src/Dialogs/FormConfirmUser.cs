using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 确认经理级别的账号：员工姓名与登录密码须与本地数据库中的在职员工相符，且该员工为管理员或岗位为经理；确认后返回 OK
    /// </summary>
    public class FormConfirmUser : Form
    {
        private Form ParentWindow;
        private TextBox textBoxStaffName = new TextBox();
        private TextBox textBoxPassword = new TextBox();
        private Button buttonOK = new Button();

        /// <param name="Title">要确认的操作，作为窗口标题</param>
        public FormConfirmUser(string Title)
            : this(Title, null)
        {
        }

        /// <param name="Title">要确认的操作，作为窗口标题</param>
        /// <param name="ParentWindow">提示信息的所有者窗口</param>
        public FormConfirmUser(string Title, Form ParentWindow)
        {
            this.ParentWindow = ParentWindow;
            Text = Title;
            ClientSize = new System.Drawing.Size(300, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Label labelTip = new Label();
            labelTip.Text = "请输入经理级别的账号和密码：";
            labelTip.SetBounds(10, 8, 280, 16);
            Label labelStaffName = new Label();
            labelStaffName.Text = "员工姓名";
            labelStaffName.SetBounds(10, 33, 70, 20);
            textBoxStaffName.SetBounds(80, 30, 210, 21);
            Label labelPassword = new Label();
            labelPassword.Text = "密码";
            labelPassword.SetBounds(10, 58, 70, 20);
            textBoxPassword.SetBounds(80, 55, 210, 21);
            textBoxPassword.PasswordChar = '*';
            buttonOK.Text = "确定";
            buttonOK.SetBounds(120, 82, 80, 23);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(210, 82, 80, 23);
            Controls.AddRange(new Control[] { labelTip, labelStaffName, textBoxStaffName, labelPassword, textBoxPassword, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string staffName = textBoxStaffName.Text.Trim(), errorMessage = "";
            // Without a given owner, messages are owned by this dialog.
            IWin32Window owner = ParentWindow == null ? (IWin32Window)this : ParentWindow;
            // 员工信息从收款机的本地数据库读取（联机启动时已从服务器下载）
            if (!ClassStaticData.Staff.Load(ClassStaticData.LocalConnectionString, ref errorMessage))
            {
                ClassStaticData.ShowMessage(owner, errorMessage, "装载员工信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Single quotes are doubled so a name containing one still forms a valid filter
            // expression. With duplicate names only the first match is checked.
            DataRow[] rows = ClassStaticData.Staff.StaffListDS.Tables[0].Select("员工姓名 = '" + staffName.Replace("'", "''") + "'");
            // The password is compared exactly and untrimmed. An unknown name and a wrong password
            // give the same message.
            if (rows.Length == 0 || rows[0]["登录密码"].ToString() != textBoxPassword.Text)
            {
                ClassStaticData.ShowMessage(owner, "员工姓名或密码错误，请重新输入。", "确认失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxPassword.SelectAll();
                textBoxPassword.Focus();
            }
            else if (staffName != "管理员" && rows[0]["岗位"].ToString().Trim() != "经理")
            {
                ClassStaticData.ShowMessage(owner, "该员工不是经理级别的账号，请输入经理级别的账号和密码。", "确认失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxStaffName.SelectAll();
                textBoxStaffName.Focus();
            }
            else
            {
                // The caller learns only that confirmation succeeded, not which account confirmed
                // it.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
