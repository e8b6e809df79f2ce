using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxAxRemoteProj1
{
    /// <summary>
    /// The control wrapper of the camera control. Under Mono an AxHost can't be shown (ActiveX is
    /// not implemented), so it is a Control holding the camera control (stubs/Camera) and handing
    /// each call on; OcxState and ISupportInitialize are there as the designer uses them.
    /// </summary>
    public class AxAxRemote : Control, ISupportInitialize
    {
        private Camera.CameraControl ocx = new Camera.CameraControl();

        /// <summary>
        /// The control's saved state, as the designer sets it; the camera control keeps none.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public int DevState { get { return ocx.DevState; } }
        public int TurnImg { get { return ocx.TurnImg; } set { ocx.TurnImg = value; } }
        public int ShowOSDName { set { ocx.ShowOSDName = value; } }
        public int ShowOSDTime { set { ocx.ShowOSDTime = value; } }
        public int ShowRate { set { ocx.ShowRate = value; } }
        public int ShowStatus { set { ocx.ShowStatus = value; } }
        public int ShowTitle { set { ocx.ShowTitle = value; } }
        public int ShowToolBar { set { ocx.ShowToolBar = value; } }
        public int CanPopupMenu { set { ocx.CanPopupMenu = value; } }

        public int AddDev4(int nDevType, int bLan, string szID, int nTCPPort, string szDevName, string szAcc, string szPwd, int nChannelID)
        {
            return ocx.AddDev4(nDevType, bLan, szID, nTCPPort, szDevName, szAcc, szPwd, nChannelID);
        }

        public void set_Selected(int index, int value) { ocx.set_Selected(index, value); }
        public void ConnectAll() { ocx.ConnectAll(); }
        public void DisConnectAll() { ocx.DisConnectAll(); }
        public void ClearDevs() { ocx.ClearDevs(); }
        public int StartRec(string szFileName) { return ocx.StartRec(szFileName); }
        public int StopRec() { return ocx.StopRec(); }
        public int Capture(string szFileName) { return ocx.Capture(szFileName); }

        // The control's events, as AxAxRemoteEventMulticaster hands them on: nothing in the program
        // subscribes to them.
        internal void RaiseOnOnActivate(object sender, EventArgs e) { }
        internal void RaiseOnOnClick(object sender, EventArgs e) { }
        internal void RaiseOnOnCreate(object sender, EventArgs e) { }
        internal void RaiseOnOnDblClick(object sender, EventArgs e) { }
        internal void RaiseOnOnDestroy(object sender, EventArgs e) { }
        internal void RaiseOnOnDeactivate(object sender, EventArgs e) { }
        internal void RaiseOnOnKeyPress(object sender, IAxRemoteEvents_OnKeyPressEvent e) { }
        internal void RaiseOnOnPaint(object sender, EventArgs e) { }
        internal void RaiseOnOnMouseDown(object sender, IAxRemoteEvents_OnMouseDownEvent e) { }
        internal void RaiseOnOnMouseUp(object sender, IAxRemoteEvents_OnMouseUpEvent e) { }
    }
}
