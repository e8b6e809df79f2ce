using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormPOSPayment : Form
    {
        public FormPOSPayment(FormPOSMain ParentWindow, decimal TotalMoney, bool AllowModifyPrice, bool AllowLowThanMinPrice, bool IsMemberBuying, string CustomID, decimal MemberPrepaidBalance)
        {
        }
    }
}
