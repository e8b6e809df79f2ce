using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    // SKELETON: to be written.
    public class FormMerchandiseStorage : Form
    {
        public FormMerchandiseStorage(string WarehouseName, string MerchandiseID) { }
    }
}
