using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.SellIndent
{
    /// <summary>
    /// 销售单处理窗口：FormInputSell 保存销售单后设置 sellSaved
    /// </summary>
    public class FormSellIndent : Form
    {
        public bool sellSaved;
    }
}
