using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormInputSN : Form
    {
        public FormInputSN(FormPOSMain ParentWindow, bool AddMerchandise)
        {
        }
    }
}
