using System.Data;
using System.Windows.Forms;
using ClassLibraryOperation;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品编码表：列出已经使用的商品编号及其商品名称
    /// </summary>
    public class FormMerchandiseCodeList : FormView
    {
        private DataGridView dataGridViewList = new DataGridView();

        /// <param name="info">已装载商品列表（MerchandiseListDS）的商品基本信息对象</param>
        public FormMerchandiseCodeList(ClassMerchandiseInfo info)
            : base("商品编码表")
        {
            dataGridViewList.ReadOnly = true;
            dataGridViewList.AllowUserToAddRows = false;
            dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Only current rows are listed, sorted by 商品编号. ToTable copies the data and keeps
            // duplicate rows, so later changes to MerchandiseListDS do not show here.
            dataGridViewList.DataSource = new DataView(info.MerchandiseListDS.Tables[0], "", "商品编号", DataViewRowState.CurrentRows).ToTable(false, "商品编号", "商品名称");
            ShowContent(dataGridViewList);
        }
    }
}
