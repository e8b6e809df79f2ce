using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.AlmightyTrading
{
    // SKELETON: to be written.
    public class FormAlmighty : Form
    {
        public bool SellSaved;
    }
}
