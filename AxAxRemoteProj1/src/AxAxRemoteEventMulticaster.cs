/*
 * Receives event callbacks through the IAxRemoteEvents interface and forwards each one to the
 * AxAxRemote wrapper given at construction, which raises the matching .NET event with itself as
 * sender. Calls without arguments pass a fresh EventArgs, while key and mouse calls pack their
 * arguments into the event classes. OnKeyPress reads the key back from its event object after
 * raising, so a handler can change the key the caller sees.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxRemoteProj1;

namespace AxAxRemoteProj1
{
    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented interfaces, not a class
    /// interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxAxRemoteEventMulticaster : IAxRemoteEvents
    {

        /// <summary>
        /// The constructor does not check for null, so a null parent makes every callback throw
        /// NullReferenceException.
        /// </summary>
        private AxAxRemote parent;

        public AxAxRemoteEventMulticaster(AxAxRemote parent)
        {
            this.parent = parent;
        }


        #region IAxRemoteEvents Members

        public virtual void OnActivate()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnActivate(parent, e);
        }

        public virtual void OnClick()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnClick(parent, e);
        }

        public virtual void OnCreate()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnCreate(parent, e);
        }

        public virtual void OnDblClick()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDblClick(parent, e);
        }

        public virtual void OnDestroy()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDestroy(parent, e);
        }

        public virtual void OnDeactivate()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDeactivate(parent, e);
        }

        public virtual void OnKeyPress(ref short key)
        {
            IAxRemoteEvents_OnKeyPressEvent e = new IAxRemoteEvents_OnKeyPressEvent(key);
            parent.RaiseOnOnKeyPress(parent, e);
            // Copies back any value a handler wrote to e.key, so it reaches the ref argument.
            key = e.key;
        }

        public virtual void OnPaint()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnPaint(parent, e);
        }

        public virtual void OnMouseDown(int button, int x, int y)
        {
            IAxRemoteEvents_OnMouseDownEvent e = new IAxRemoteEvents_OnMouseDownEvent(button, x, y);
            parent.RaiseOnOnMouseDown(parent, e);
        }

        public virtual void OnMouseUp(int button, int x, int y)
        {
            IAxRemoteEvents_OnMouseUpEvent e = new IAxRemoteEvents_OnMouseUpEvent(button, x, y);
            parent.RaiseOnOnMouseUp(parent, e);
        }

        #endregion
    }
}
