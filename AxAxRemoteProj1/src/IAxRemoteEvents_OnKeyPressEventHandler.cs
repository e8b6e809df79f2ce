/*
 * Handler signature for key-press events, given the sender and key data.
 */
using System.Windows.Forms;

namespace AxAxRemoteProj1
{
    public delegate void IAxRemoteEvents_OnKeyPressEventHandler(object sender, IAxRemoteEvents_OnKeyPressEvent e);
}
