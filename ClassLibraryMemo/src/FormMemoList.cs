using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMemo.Memo
{
    /// <summary>
    /// 记事列表窗口：列出某日所在月起三个月的记事，选中的记事时间写回记事中心的 choosedDate
    /// </summary>
    public class FormMemoList : Form
    {
        private FormMemoMain parentWindow;                    //父窗口
        private DataGridView dataGridViewList = new DataGridView();
        private Button buttonOK = new Button();
        private Button buttonCancel = new Button();

        public FormMemoList(FormMemoMain parentWindowHandle, DateTime memoDate)
        {
            parentWindow = parentWindowHandle;

            Text = "记事列表";
            ClientSize = new System.Drawing.Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            dataGridViewList.SetBounds(0, 0, 640, 365);
            dataGridViewList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewList.ReadOnly = true;
            dataGridViewList.AllowUserToAddRows = false;
            dataGridViewList.MultiSelect = false;
            dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // The format only affects the DateTime cells; text columns are unchanged.
            dataGridViewList.DefaultCellStyle.Format = "yyyy-MM-dd HH:mm";
            dataGridViewList.CellDoubleClick += new DataGridViewCellEventHandler(dataGridViewList_CellDoubleClick);
            buttonOK.SetBounds(470, 370, 75, 23);
            buttonOK.Text = "确定&O";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.SetBounds(555, 370, 75, 23);
            buttonCancel.Text = "取消&C";
            // Cancel closes without touching choosedDate.
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { dataGridViewList, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            // For a date in month M, the list covers day 1 of M up to, but not including, day 1 of
            // month M+3.
            DateTime startDate = new DateTime(memoDate.Year, memoDate.Month, 1);
            string errorMessage = "";
            DataSet memoDS = ClassStaticData.Memo.Load(startDate, startDate.AddMonths(3), ref errorMessage);
            // A missing table is reported as an error too, even when errorMessage is empty.
            if (errorMessage == "" && memoDS.Tables.Count > 0)
            {
                // Rows are sorted by 时间, oldest first.
                DataView memoView = new DataView(memoDS.Tables[0], "", "时间", DataViewRowState.CurrentRows);
                // This repeats the loaded range with an exclusive upper bound, so any returned
                // rows outside it are dropped.
                memoView.RowFilter = "时间 >= #" + startDate.ToString("MM/dd/yyyy") + "# AND 时间 < #" + startDate.AddMonths(3).ToString("MM/dd/yyyy") + "#";
                // Only these three columns are shown, and 时间 stays available for buttonOK_Click.
                dataGridViewList.DataSource = memoView.ToTable(false, "时间", "记事员工", "记事内容");
            }
            else
            {
                ClassStaticData.ShowMessage(this, "装载记事信息时发生错误，请参考以下错误信息：\n\n" + errorMessage, "装载记事信息失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click has RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                buttonOK_Click(sender, e);
            }
        }

        /// <summary>
        /// 选中记事，将其时间交给记事中心
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (dataGridViewList.CurrentRow != null)
            {
                // The cast assumes the 时间 cell holds a DateTime.
                parentWindow.choosedDate = (DateTime)dataGridViewList.CurrentRow.Cells["时间"].Value;
                // Setting DialogResult closes the modal form. With no current row the form stays
                // open.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
