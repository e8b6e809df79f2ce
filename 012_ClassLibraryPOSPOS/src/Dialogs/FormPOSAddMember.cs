using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormPOSAddMember : Form
    {
        public FormPOSAddMember(string MemberID)
        {
        }

        public FormPOSAddMember(string MemberID, bool IsPOS)
        {
        }
    }
}
