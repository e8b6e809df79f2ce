using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormPOSUserLogin : Form
    {
        public FormPOSUserLogin(FormPOSMain ParentWindow)
        {
        }
    }
}
