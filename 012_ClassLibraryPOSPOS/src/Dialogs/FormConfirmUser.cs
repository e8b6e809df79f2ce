using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormConfirmUser : Form
    {
        public FormConfirmUser(string Title)
        {
        }

        public FormConfirmUser(string Title, Form ParentWindow)
        {
        }
    }
}
