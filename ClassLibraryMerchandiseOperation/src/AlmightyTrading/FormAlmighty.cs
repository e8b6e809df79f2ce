using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.AlmightyTrading
{
    /// <summary>
    /// 万能走单窗口：FormInputSell 保存销售单后设置 SellSaved
    /// </summary>
    public class FormAlmighty : Form
    {
        public bool SellSaved;
    }
}
