using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormInputLowPricePassword : Form
    {
        public FormInputLowPricePassword(string Password)
        {
        }
    }
}
