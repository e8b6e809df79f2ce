using System.Data;
using System.Windows.Forms;
using ClassLibraryOperation;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品编码表：列出已经使用的商品编号及其商品名称
    /// </summary>
    public class FormMerchandiseCodeList : Form
    {
        private DataGridView dataGridViewList = new DataGridView();

        /// <param name="info">已装载商品列表（MerchandiseListDS）的商品基本信息对象</param>
        public FormMerchandiseCodeList(ClassMerchandiseInfo info)
        {
            Text = "商品编码表";
            ClientSize = new System.Drawing.Size(480, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Button buttonClose = new Button();
            buttonClose.Text = "关闭";
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Dock = DockStyle.Bottom;
            dataGridViewList.Dock = DockStyle.Fill;
            dataGridViewList.ReadOnly = true;
            dataGridViewList.AllowUserToAddRows = false;
            dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewList.DataSource = new DataView(info.MerchandiseListDS.Tables[0], "", "商品编号", DataViewRowState.CurrentRows).ToTable(false, "商品编号", "商品名称");
            Controls.Add(dataGridViewList);
            Controls.Add(buttonClose);
            CancelButton = buttonClose;
        }
    }
}
