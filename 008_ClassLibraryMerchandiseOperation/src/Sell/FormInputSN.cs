using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.Sell
{
    // SKELETON: to be written.
    public class FormInputSN : Form
    {
        public FormInputSN(FormInputSellDetail ParentWindow) { }
    }
}
