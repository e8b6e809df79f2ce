using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.Sell
{
    // SKELETON: to be written.
    public class FormDiscount : Form
    {
        public FormDiscount(decimal Money) { }
    }
}
