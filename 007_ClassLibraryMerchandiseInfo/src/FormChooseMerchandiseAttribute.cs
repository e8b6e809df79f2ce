using System;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品属性（规格、型号、厂商、品牌）选择窗口：列出业务对象装载的值并选中当前值，按“选择”或双击一行时记下该值并关闭
    /// </summary>
    public class FormChooseMerchandiseAttribute : Form
    {
        /// <summary>
        /// 业务对象的装载方法
        /// </summary>
        protected delegate bool Loader(ref string errorMessage);

        /// <summary>
        /// 用户是否选择了一个值
        /// </summary>
        public bool isChoosedNew;

        /// <summary>
        /// 选中的值
        /// </summary>
        protected string ChoosedName = "";

        private DataGridView dataGridViewList = new DataGridView();
        private Button buttonChoose = new Button();
        private string column;
        private string current;

        /// <param name="title">窗口标题</param>
        /// <param name="column">值所在的列</param>
        /// <param name="load">装载方法</param>
        /// <param name="listDS">装载所得的列表</param>
        /// <param name="current">当前值，打开时选中</param>
        protected FormChooseMerchandiseAttribute(string title, string column, Loader load, DataSet listDS, string current)
        {
            this.column = column;
            this.current = current;
            Text = title;
            ClientSize = new System.Drawing.Size(480, 360);
            ShowInTaskbar = false;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 32;
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonChoose.Text = "选择";
            buttonChoose.Click += new EventHandler(buttonChoose_Click);
            buttons.Controls.AddRange(new Control[] { buttonCancel, buttonChoose });
            dataGridViewList.Dock = DockStyle.Fill;
            dataGridViewList.ReadOnly = true;
            dataGridViewList.AllowUserToAddRows = false;
            dataGridViewList.MultiSelect = false;
            dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewList.CellDoubleClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0) buttonChoose.PerformClick();
            };
            Controls.Add(dataGridViewList);
            Controls.Add(buttons);
            AcceptButton = buttonChoose;
            CancelButton = buttonCancel;

            string errorMessage = "";
            if (load(ref errorMessage))
            {
                dataGridViewList.DataSource = new DataView(listDS.Tables[0]).ToTable(false, column, "说明");
            }
            else
            {
                ClassStaticData.ShowMessage(this, "装载列表时发生错误，请参考以下错误信息：\n\n" + errorMessage, "装载列表失败",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 选中当前值所在的行
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (DataGridViewRow row in dataGridViewList.Rows)
            {
                if (row.Cells[column].Value.ToString().ToUpper() == current.ToUpper())
                {
                    dataGridViewList.CurrentCell = row.Cells[column];
                    break;
                }
            }
        }

        /// <summary>
        /// 记下选中行的值并关闭窗口
        /// </summary>
        private void buttonChoose_Click(object sender, EventArgs e)
        {
            if (dataGridViewList.CurrentRow != null)
            {
                ChoosedName = dataGridViewList.CurrentRow.Cells[column].Value.ToString();
                isChoosedNew = true;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
