using System.Windows.Forms;

namespace ClassLibraryPOS.POS
{
    // SKELETON: to be written.
    public class FormPOSHandOverCash : Form
    {
        public FormPOSHandOverCash(FormPOSMain ParentWindow, string StaffName, string SalesName)
        {
        }
    }
}
