// Stand-in for the camera control (the ActiveX control behind AxRemote: network cameras shown,
// recorded and captured), which can't be had here: the members the program calls, also those the
// old interop lacks (DevState, TurnImg, the Show* and CanPopupMenu settings, Selected). Cameras
// added with AddDev4 connect on ConnectAll (DevState 3); StartRec makes the recording file it is
// given and StopRec ends it; Capture writes a blank picture file. The other members are not called.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using AxRemoteProj1;

namespace Camera
{
    public class CameraControl : AxRemote
    {
        private readonly Dictionary<string, string> devices = new Dictionary<string, string>();
        private FileStream recording;

        /// <summary>3 once the cameras added are connected, else 0.</summary>
        public int DevState { get; private set; }
        /// <summary>1 shows the picture flipped.</summary>
        public int TurnImg { get; set; }
        public int ShowOSDName { get; set; }
        public int ShowOSDTime { get; set; }
        public int ShowRate { get; set; }
        public int ShowStatus { get; set; }
        public int ShowTitle { get; set; }
        public int ShowToolBar { get; set; }
        public int CanPopupMenu { get; set; }

        /// <summary>Adds a camera, or gives one of that name a new address: its LAN address and port (bLan 1) or its ID (bLan 0).</summary>
        public int AddDev4(int nDevType, int bLan, string szID, int nTCPPort, string szDevName, string szAcc, string szPwd, int nChannelID)
        {
            devices[szDevName] = szID + (bLan == 1 ? ":" + nTCPPort : "");
            return 0;
        }

        /// <summary>Selects a camera of the list (index from 1) for the view.</summary>
        public void set_Selected(int index, int value)
        {
        }

        public void ConnectAll()
        {
            DevState = devices.Count > 0 ? 3 : 0;
        }

        public void DisConnectAll()
        {
            DevState = 0;
        }

        public void ClearDevs()
        {
            devices.Clear();
        }

        public int StartRec(string szFileName)
        {
            StopRec();
            recording = File.Create(szFileName);
            return 0;
        }

        public int StopRec()
        {
            if (recording != null)
                recording.Dispose();
            recording = null;
            return 0;
        }

        public int Capture(string szFileName)
        {
            using (Bitmap picture = new Bitmap(352, 288))
            using (FileStream file = File.Create(szFileName))
                picture.Save(file, ImageFormat.Bmp);
            return 0;
        }

        public stdole.IFontDisp get_Font() { throw new NotImplementedException(); }
        public void let_Font(stdole.IFontDisp Value) { throw new NotImplementedException(); }
        public void set_Font(ref stdole.IFontDisp Value) { throw new NotImplementedException(); }
        public void FullScreen() { throw new NotImplementedException(); }
        public void AddDev(int nDevType, string szDevName, int DevID, string szPwd, string szID, int bInLan) { throw new NotImplementedException(); }
        public void Start() { throw new NotImplementedException(); }
        public void SwitchLayout(string szNewLayout) { throw new NotImplementedException(); }
        public void AddDev2(int nDevType, string szDevName, int DevID, string szAcc, string szPwd, string szID, int bInLan) { throw new NotImplementedException(); }
        public int AddDev3(int nDevType, int bLan, string szID, int nTCPPort, string szDevName, string szAcc, string szPwd, int nChannelID) { throw new NotImplementedException(); }
        public int CaptureTool() { throw new NotImplementedException(); }
        public int DevSet() { throw new NotImplementedException(); }
        public int NetSet() { throw new NotImplementedException(); }
        public void PTZ(int nPro, int nAddr, int nDir, int nSpeed, int nParam, int bWithStop) { throw new NotImplementedException(); }
    }
}
