using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormCustomPriceHistory : Form
    {
        public FormCustomPriceHistory(string POSID, string CustomID, string MerchandiseID)
        {
        }
    }
}
