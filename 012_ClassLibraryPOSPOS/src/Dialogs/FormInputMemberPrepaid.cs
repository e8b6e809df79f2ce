using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormInputMemberPrepaid : Form
    {
        public FormInputMemberPrepaid(FormPOSMain ParentWindow, string MemberID, string OldBillID, string SalesName)
        {
        }
    }
}
