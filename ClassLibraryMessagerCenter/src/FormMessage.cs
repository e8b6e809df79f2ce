using System.Windows.Forms;

namespace ClassLibraryMessagerCenter.Message
{
    public class FormMessage : Form
    {
        public delegate void EnableCheckMessageMethod(bool State);
        public delegate void SetMenuFlashMethod(bool State);

        public FormMessage(EnableCheckMessageMethod enable, SetMenuFlashMethod flash)
        {
        }
    }

    public static class PlaySound
    {
        public static void play(int sound)
        {
        }
    }
}
