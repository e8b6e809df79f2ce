using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 选择营业员：列出本地数据库里在职的POS营业员，选中的营业员交给收款机主窗口的 inputedStaffName；
    /// 没有选择就关闭时 inputedStaffName 为空
    /// </summary>
    public class FormChooseSales : Form
    {
        private FormPOSMain ParentWindow;
        private ListBox listBoxSales = new ListBox();

        /// <param name="ParentWindow">收款机主窗口</param>
        public FormChooseSales(FormPOSMain ParentWindow)
        {
            this.ParentWindow = ParentWindow;
            // Cleared first, so cancelling, closing or a failed staff load leaves the name empty
            // for the caller.
            ParentWindow.inputedStaffName = "";
            Text = "选择营业员";
            ClientSize = new Size(260, 300);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Font = new Font(Font.FontFamily, 10.5f);

            listBoxSales.SetBounds(10, 10, 240, 240);
            // A double-click goes through the OK handler and its empty-selection check.
            listBoxSales.DoubleClick += new EventHandler(buttonOK_Click);
            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.SetBounds(80, 262, 80, 28);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(170, 262, 80, 28);
            Controls.AddRange(new Control[] { listBoxSales, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            string errorMessage = "";
            if (ClassStaticData.Staff.Load(ClassStaticData.LocalConnectionString, ref errorMessage))
            {
                foreach (DataRow row in ClassStaticData.Staff.StaffListDS.Tables[0].Rows)
                {
                    // Only rows whose POS营业员 field is exactly 是 are listed. The names are trimmed.
                    if (row["POS营业员"].ToString() == "是")
                    {
                        listBoxSales.Items.Add(row["员工姓名"].ToString().Trim());
                    }
                }
                if (listBoxSales.Items.Count > 0)
                {
                    // The first name is preselected so Enter picks it at once. An empty list
                    // leaves nothing selected.
                    listBoxSales.SelectedIndex = 0;
                }
            }
            else
            {
                // The message is owned by the main window because this dialog is not shown yet.
                // The dialog still opens, with an empty list.
                ClassStaticData.ShowMessage(ParentWindow, errorMessage, "装载营业员失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listBoxSales.SelectedItem == null)
            {
                ClassStaticData.ShowMessage(this, "请选择营业员。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ParentWindow.inputedStaffName = listBoxSales.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
