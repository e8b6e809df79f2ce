/*
 * Handler signature for mouse-down events, given the sender and button-and-position data.
 */
using System.Windows.Forms;

namespace AxAxRemoteProj1
{
    public delegate void IAxRemoteEvents_OnMouseDownEventHandler(object sender, IAxRemoteEvents_OnMouseDownEvent e);
}
