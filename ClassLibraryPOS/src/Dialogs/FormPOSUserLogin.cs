using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 切换登录员工：选择在职员工并输入其密码（收款机本地数据库中的员工信息），确认后该员工成为收款机的当前收银员
    /// </summary>
    public class FormPOSUserLogin : Form
    {
        private FormPOSMain ParentWindow;
        private ComboBox comboBoxStaff = new ComboBox();
        private TextBox textBoxPassword = new TextBox();
        private Button buttonOK = new Button();

        public FormPOSUserLogin(FormPOSMain ParentWindow)
        {
            this.ParentWindow = ParentWindow;
            Text = "切换登录员工";
            ClientSize = new System.Drawing.Size(280, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Label labelStaff = new Label();
            labelStaff.Text = "员工姓名";
            labelStaff.SetBounds(10, 13, 60, 20);
            comboBoxStaff.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxStaff.SetBounds(70, 10, 200, 21);
            Label labelPassword = new Label();
            labelPassword.Text = "密码";
            labelPassword.SetBounds(10, 38, 60, 20);
            textBoxPassword.SetBounds(70, 35, 200, 21);
            textBoxPassword.PasswordChar = '*';
            buttonOK.Text = "确定";
            buttonOK.SetBounds(100, 62, 80, 23);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(190, 62, 80, 23);
            Controls.AddRange(new Control[] { labelStaff, comboBoxStaff, labelPassword, textBoxPassword, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Load += new EventHandler(FormPOSUserLogin_Load);
        }

        private void FormPOSUserLogin_Load(object sender, EventArgs e)
        {
            string errorMessage = "";
            // The staff list is reloaded from the local database each time the dialog opens; on
            // failure only a message is shown and the combo box is left unfilled.
            if (ClassStaticData.Staff.Load(ClassStaticData.LocalConnectionString, ref errorMessage))
            {
                ClassStaticData.Staff.FillComboBox(ref comboBoxStaff);
                // Index 0 needs FillComboBox to have added at least one staff entry.
                comboBoxStaff.SelectedIndex = 0;
            }
            else
            {
                ClassStaticData.ShowMessage(this, errorMessage, "装载员工信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string staffName = comboBoxStaff.Text.Trim();
            // A missing table gives no rows, handled like an unknown name. Single quotes are
            // doubled so a name containing one stays inside the Select literal.
            DataRow[] rows = ClassStaticData.Staff.StaffListDS.Tables.Count == 0 ? new DataRow[0]
                : ClassStaticData.Staff.StaffListDS.Tables[0].Select("员工姓名 = '" + staffName.Replace("'", "''") + "'");
            // With duplicate names only the first row's password counts; the name is trimmed but
            // the password is compared exactly as typed.
            if (rows.Length == 0 || rows[0]["登录密码"].ToString() != textBoxPassword.Text)
            {
                ClassStaticData.ShowMessage(this, "员工姓名或密码错误，请重新输入。", "登录失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxPassword.SelectAll();
                textBoxPassword.Focus();
                return;
            }
            // Running state changes only after the check passes.
            ParentWindow.POSRunningState.StaffName = staffName;
            ParentWindow.POSRunningState.StaffPassword = textBoxPassword.Text;
            // buttonOK carries no DialogResult, so a failed check keeps the dialog open and only
            // this assignment closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
