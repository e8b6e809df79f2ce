using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryOperation.Message;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// QQ语音客服：列出客服及其状态、说明（联系方式），供用QQ语音联系
    /// </summary>
    public class FormQQ : Form
    {
        private DataGridView dataGridViewKF = new DataGridView();

        public FormQQ()
        {
            Text = "QQ语音客服";
            ClientSize = new Size(480, 300);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;

            Label labelNote = new Label();
            labelNote.Text = "请通过QQ语音与以下客服联系：";
            labelNote.Dock = DockStyle.Top;
            labelNote.Height = 24;
            dataGridViewKF.Dock = DockStyle.Fill;
            dataGridViewKF.ReadOnly = true;
            dataGridViewKF.AllowUserToAddRows = false;
            dataGridViewKF.RowHeadersVisible = false;
            dataGridViewKF.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Button buttonClose = new Button();
            // "&C" gives the button an Alt+C mnemonic; as CancelButton, Esc also closes the
            // dialog.
            buttonClose.Text = "关闭&C";
            buttonClose.Dock = DockStyle.Bottom;
            buttonClose.DialogResult = DialogResult.Cancel;
            CancelButton = buttonClose;
            // The Fill grid is added first so it docks last and takes only the space left by the
            // Top label and Bottom button.
            Controls.Add(dataGridViewKF);
            Controls.Add(labelNote);
            Controls.Add(buttonClose);

            Load += new EventHandler(FormQQ_Load);
        }

        private void FormQQ_Load(object sender, EventArgs e)
        {
            ClassMessage classMessage = new ClassMessage(ClassStaticData.SystemParameter);
            DataSet KFDS = new DataSet();
            DataSet StaffDS = new DataSet();
            DataSet PJKFMessageDS = new DataSet();
            int newInterval = 0;
            string errorMessage = "";
            // The call fills four ref outputs; this dialog binds only the first table of KFDS.
            if (classMessage.RefreshKFAndStaffState(ref KFDS, ref StaffDS, ref PJKFMessageDS, ref newInterval, ref errorMessage))
            {
                // ToTable copies just these three columns in this order, keeping duplicate rows; a
                // missing column name throws.
                dataGridViewKF.DataSource = KFDS.Tables[0].DefaultView.ToTable(false, "客服名称", "客服状态", "说明");
            }
            else
            {
                ClassStaticData.ShowMessage(this, errorMessage, "获得客服信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
