using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryPOS.POS
{
    /// <summary>
    /// 收款机的列表窗口：一个只读的数据列表和底部的按钮（选择销售单、查会员、查历史售价共用）
    /// </summary>
    public class FormPOSList : Form
    {
        protected DataGridView dataGridViewList = new DataGridView();
        protected FlowLayoutPanel panelButtons = new FlowLayoutPanel();

        protected FormPOSList(string title)
        {
            Text = title;
            ClientSize = new Size(640, 360);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            panelButtons.Dock = DockStyle.Bottom;
            // Buttons are added right to left, so the first one added is rightmost.
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Height = 32;
            dataGridViewList.Dock = DockStyle.Fill;
            dataGridViewList.ReadOnly = true;
            dataGridViewList.AllowUserToAddRows = false;
            dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(dataGridViewList);
            Controls.Add(panelButtons);
        }

        /// <summary>
        /// 在底部加一个按钮（从右向左排列）
        /// </summary>
        protected Button AddButton(string text, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.Click += click;
            panelButtons.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// 在底部加关闭窗口的按钮（Esc）
        /// </summary>
        protected void AddCancelButton(string text)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = DialogResult.Cancel;
            panelButtons.Controls.Add(button);
            CancelButton = button;
        }

        /// <summary>
        /// 加“取消”和选择按钮：选中（或双击）一张销售单时，把其编号填入主窗口的销售单编号框，并以“是”关闭
        /// </summary>
        protected void AddChooseSellIDButtons(FormPOSMain parentWindow, string chooseText)
        {
            // Cancel is added first, so it is rightmost and the choose button sits to its left.
            AddCancelButton("取消");
            AcceptButton = AddButton(chooseText, delegate
            {
                // With no selected row, the button does nothing and the window stays open.
                if (dataGridViewList.CurrentRow != null)
                {
                    parentWindow.textBoxSellID.Text = CurrentValue("销售单编号");
                    DialogResult = DialogResult.Yes;
                }
            });
            dataGridViewList.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                // RowIndex is -1 for a header double-click, which is ignored. A row double-click
                // runs the same code as the choose button.
                if (e.RowIndex >= 0) ((Button)AcceptButton).PerformClick();
            };
        }

        /// <summary>
        /// 用本地数据库的查询结果填充列表（参数按 ? 的顺序）；失败时提示错误信息
        /// </summary>
        protected bool ShowLocalList(string commandText, params object[] parameters)
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter(commandText, new OleDbConnection(ClassStaticData.LocalConnectionString));
            foreach (object parameter in parameters)
            {
                // OleDb parameters are positional. The names are ignored, so the values must be
                // passed in the order of the ? marks.
                adapter.SelectCommand.Parameters.AddWithValue("?", parameter);
            }
            DataSet list = new DataSet();
            try
            {
                // Fill opens the closed connection itself and closes it again afterwards.
                adapter.Fill(list);
                dataGridViewList.DataSource = list.Tables[0];
                return true;
            }
            catch (OleDbException e)
            {
                string errorMessage = "";
                for (int i = 0; i < e.Errors.Count; i++)
                {
                    errorMessage = errorMessage + "Index #" + i + "\nMessage: " + e.Errors[i].Message + "\nSource: " + e.Errors[i].Source + "\n";
                }
                ClassStaticData.ShowMessage(this, errorMessage + "本地数据库操作失败。", "装载列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// 当前行某一列的值；没有选中行时为空
        /// </summary>
        protected string CurrentValue(string column)
        {
            // The column must exist in the query result, since the cell is looked up by name.
            return dataGridViewList.CurrentRow == null ? "" : dataGridViewList.CurrentRow.Cells[column].Value.ToString();
        }
    }
}
