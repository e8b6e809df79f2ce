using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormInputSellHistoryPassword : Form
    {
        public FormInputSellHistoryPassword(string Password, string Title)
        {
        }
    }
}
