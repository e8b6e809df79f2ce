using System.Windows.Forms;

namespace ClassLibraryAD.AD
{
    public class FormADMain : Form
    {
        public delegate void ShowADDelegate(string Text, string TextColor, string Link);
        public delegate void HideADDelegate();

        public FormADMain(ShowADDelegate show, HideADDelegate hide)
        {
        }
    }
}
