/*
 * Carries a key-press code to handlers, which may overwrite key to change it.
 */
using System.Windows.Forms;

namespace AxAxRemoteProj1
{
    public class IAxRemoteEvents_OnKeyPressEvent
    {
        public short key;
        public IAxRemoteEvents_OnKeyPressEvent(short key)
        {
            this.key = key;
        }
    }
}
