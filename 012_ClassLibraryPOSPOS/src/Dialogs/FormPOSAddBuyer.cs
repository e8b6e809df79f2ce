using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormPOSAddBuyer : Form
    {
        public FormPOSAddBuyer(string CustomCode)
        {
        }
    }
}
