using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormChooseHungUpSellID : Form
    {
        public FormChooseHungUpSellID(string UserID, FormPOSMain ParentWindow, string StaffName)
        {
        }
    }
}
