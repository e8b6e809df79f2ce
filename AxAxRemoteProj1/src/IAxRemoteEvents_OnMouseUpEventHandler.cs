/*
 * Handler signature for mouse-up events, given the sender and button-and-position data.
 */
using System.Windows.Forms;

namespace AxAxRemoteProj1
{
    public delegate void IAxRemoteEvents_OnMouseUpEventHandler(object sender, IAxRemoteEvents_OnMouseUpEvent e);
}
