using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormEvaluateKF : Form
    {
        public FormEvaluateKF(ClassLibraryOperation.Message.ClassMessage Message, string Author, string IdentityString)
        {
        }
    }
}
