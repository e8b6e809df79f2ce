using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormFindMember2 : Form
    {
        public FormFindMember2()
        {
        }
    }
}
