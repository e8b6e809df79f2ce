using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormPOSReceivableGather : Form
    {
        public FormPOSReceivableGather(FormPOSMain ParentWindow, string CustomID, string MemberInfo, string OldSellID, string SalesName)
        {
        }
    }
}
