using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormPOSPaymentChange : Form
    {
        public FormPOSPaymentChange(decimal GatherMoney, decimal CustomPaiedMoney, decimal ChangeMoney, string OperatingMode)
        {
        }
    }
}
