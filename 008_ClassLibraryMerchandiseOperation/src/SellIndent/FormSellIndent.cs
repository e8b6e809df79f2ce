using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.SellIndent
{
    // SKELETON: to be written.
    public class FormSellIndent : Form
    {
        public bool sellSaved;
    }
}
