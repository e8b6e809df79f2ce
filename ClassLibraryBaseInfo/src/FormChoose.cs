using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryBaseInfo
{
    /// <summary>
    /// 选择窗口：列出业务对象装载的行（或几个固定的值），按“选择”或双击一行时，把该行某一列的值交给调用者
    /// </summary>
    public class FormChoose : Form
    {
        /// <summary>
        /// 业务对象的装载方法
        /// </summary>
        protected delegate bool Loader(ref string errorMessage);

        private DataGridView dataGridViewList = new DataGridView();
        private Button buttonChoose = new Button();
        private Button buttonCancel = new Button();
        private string choosedColumn;
        private Action<string> choosed;

        /// <param name="title">窗口标题</param>
        /// <param name="choosedColumn">交回其值的列</param>
        /// <param name="choosed">接收选中的值（写入调用者读取的 ClassStaticData.Choosed* 字段）</param>
        private FormChoose(string title, string choosedColumn, Action<string> choosed)
        {
            this.choosedColumn = choosedColumn;
            this.choosed = choosed;

            Text = title;
            ClientSize = new System.Drawing.Size(560, 360);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 32;
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonChoose.Text = "选择";
            buttonChoose.Click += new EventHandler(buttonChoose_Click);
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonChoose });
            dataGridViewList.Dock = DockStyle.Fill;
            dataGridViewList.ReadOnly = true;
            dataGridViewList.AllowUserToAddRows = false;
            dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewList.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                // RowIndex is -1 for the header row, so double-clicking a header does not choose.
                if (e.RowIndex >= 0) buttonChoose.PerformClick();
            };
            Controls.Add(dataGridViewList);
            Controls.Add(buttons);
            // Enter acts as "选择".
            AcceptButton = buttonChoose;
            CancelButton = buttonCancel;
        }

        /// <summary>
        /// 列出业务对象装载的行（按 rowFilter 筛选，只显示 columns 各列）；装载失败时提示错误信息
        /// </summary>
        /// <param name="load">装载方法</param>
        /// <param name="listDS">装载所得的列表</param>
        protected FormChoose(string title, string choosedColumn, Action<string> choosed, Loader load, Func<DataSet> listDS, string rowFilter, params string[] columns)
            : this(title, choosedColumn, choosed)
        {
            string errorMessage = "";
            if (load(ref errorMessage))
            {
                // ToTable keeps only the listed columns. choosedColumn must be one of them, or
                // reading Cells[choosedColumn] on choose fails.
                dataGridViewList.DataSource = new DataView(listDS().Tables[0], rowFilter, "", DataViewRowState.CurrentRows).ToTable(false, columns);
            }
            else
            {
                // After a failed load the grid stays empty and "选择" does nothing, because no row
                // is current.
                ClassStaticData.ShowMessage(this, "装载列表时发生错误，请参考以下错误信息：\n\n" + errorMessage, "装载列表失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 在几个固定的值（如模式）中选择
        /// </summary>
        protected FormChoose(string title, string choosedColumn, Action<string> choosed, params string[] values)
            : this(title, choosedColumn, choosed)
        {
            DataTable valueTable = new DataTable();
            // The single column is named choosedColumn so that buttonChoose_Click reads the value
            // from it.
            valueTable.Columns.Add(choosedColumn);
            foreach (string value in values)
            {
                valueTable.Rows.Add(value);
            }
            dataGridViewList.DataSource = valueTable;
        }

        /// <summary>
        /// 交回选中行的值并关闭窗口
        /// </summary>
        private void buttonChoose_Click(object sender, EventArgs e)
        {
            if (dataGridViewList.CurrentRow != null)
            {
                choosed(dataGridViewList.CurrentRow.Cells[choosedColumn].Value.ToString());
                // The window closes with OK only when a row is current. Otherwise it stays open
                // and the callback is not invoked.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
