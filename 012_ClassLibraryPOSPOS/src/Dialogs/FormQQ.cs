using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormQQ : Form
    {
        public FormQQ()
        {
        }
    }
}
