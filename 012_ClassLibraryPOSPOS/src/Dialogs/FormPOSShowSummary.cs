using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormPOSShowSummary : Form
    {
        public FormPOSShowSummary(decimal AllSum, decimal ReturnedSum, decimal DiscountSum, decimal CashSum, decimal CardSum, decimal CheckSum, decimal OnAccountSum, decimal ReceivableSum, decimal ReSum)
        {
        }
    }
}
