using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormIntegral : Form
    {
        public FormIntegral(string POSID, string CustomID)
        {
        }
    }
}
