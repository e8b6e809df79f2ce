using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormChooseSales : Form
    {
        public FormChooseSales(FormPOSMain ParentWindow)
        {
        }
    }
}
