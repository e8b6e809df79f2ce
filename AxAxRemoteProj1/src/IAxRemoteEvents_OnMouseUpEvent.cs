/*
 * Holds a mouse-up call's button and x, y as public fields; handler changes are not passed back.
 */
using System.Windows.Forms;

namespace AxAxRemoteProj1
{
    public class IAxRemoteEvents_OnMouseUpEvent
    {
        public int button;
        public int x;
        public int y;
        public IAxRemoteEvents_OnMouseUpEvent(int button, int x, int y)
        {
            this.button = button;
            this.x = x;
            this.y = y;
        }
    }
}
