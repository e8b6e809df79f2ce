using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormLock : Form
    {
        public FormLock(string Password)
        {
        }
    }
}
