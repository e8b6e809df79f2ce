using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormChooseSellID : Form
    {
        public FormChooseSellID(string UserID, FormPOSMain ParentWindow, string StaffName)
        {
        }
    }
}
