using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormPOSOnCredit : Form
    {
        public FormPOSOnCredit(FormPOSMain ParentWindow, decimal TotalMoney, bool AllowModifyPrice, bool AllowLowThanMinPrice, bool IsMemberBuying)
        {
        }
    }
}
