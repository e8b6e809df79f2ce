using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormBillDiscount : Form
    {
        public FormBillDiscount(FormPOSMain ParentWindow, decimal TotalMoney)
        {
        }
    }
}
