/*
 * Declares managed views of COM types so .NET code can call COM objects and receive their events.
 * IAxRemote and IZPlayer carry outgoing calls to the COM object. The three event interfaces
 * describe the callbacks the COM object makes, and each delegate mirrors one event method so
 * handlers can be attached to it. ZPlayerClass ties one coclass to its interface and event source,
 * and the enums name integer values passed across the boundary. Nothing here has a managed body:
 * every member is extern or an interface declaration, and the runtime does the marshaling.
 */
namespace AxRemoteProj1
{
    using System;
    using System.Runtime.InteropServices.ComTypes;
    
    using System.Runtime.CompilerServices;
    
    using System.Runtime.InteropServices;

    /// <summary>
    /// A dispatch-only source interface: the COM object raises each event through IDispatch::Invoke
    /// with the DispId shown. The DispId, not the method name or its position, is what must match
    /// the type library; change one and that event no longer reaches the handler.
    /// </summary>
    [ComImport, Guid("6308A717-93BB-4640-BAA3-4A1CA045E840")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)4096)]
    public interface IActiveFormXEvents
    {
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnActivate();
    
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnClick();
    
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnCreate();
    
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnDblClick();
    
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnDestroy();
    
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnDeactivate();
    
        /// <summary>
        /// Key is passed in and out, so a handler may change the key code and the new value is
        /// marshaled back to the COM object.
        /// </summary>
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnKeyPress([In] [Out] ref short Key);
    
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnPaint();
    
        /// <summary>
        /// DispIds are scoped to one interface, so 209 here does not clash with OnMouseDown's 209
        /// in IAxRemoteEvents.
        /// </summary>
        [DispId(209)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnConnected();
    }

    /// <summary>
    /// Each delegate mirrors one event method's signature, and ComVisible(false) keeps these
    /// managed-only types from being exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void IActiveFormXEvents_OnActivateEventHandler();
    [ComVisible(false)]
    public delegate void IActiveFormXEvents_OnClickEventHandler();
    [ComVisible(false)]
    public delegate void IActiveFormXEvents_OnConnectedEventHandler();
    [ComVisible(false)]
    public delegate void IActiveFormXEvents_OnCreateEventHandler();
    [ComVisible(false)]
    public delegate void IActiveFormXEvents_OnDblClickEventHandler();
    [ComVisible(false)]
    public delegate void IActiveFormXEvents_OnDeactivateEventHandler();
    [ComVisible(false)]
    public delegate void IActiveFormXEvents_OnDestroyEventHandler();
    /// <summary>
    /// The ref short matches the event's in/out parameter, so a handler's assignment to Key reaches
    /// the COM caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void IActiveFormXEvents_OnKeyPressEventHandler([In] [Out] ref short Key);
    [ComVisible(false)]
    public delegate void IActiveFormXEvents_OnPaintEventHandler();

    /// <summary>
    /// With no InterfaceType attribute, a ComImport interface defaults to dual, so calls bind
    /// through vtable slots. Members must stay in their declared order, because inserting or
    /// reordering one shifts every later slot.
    /// </summary>
    [ComImport, Guid("E080432F-D4B6-4F65-ACB2-CF3566D6B383")]
    [TypeLibType((short)4160)]
    public interface IAxRemote
    {
        /// <summary>
        /// DispId -512 is the standard stock Font property. get_, let_ and set_ are its
        /// property-get, property-put and property-put-by-reference accessors, declared as plain
        /// methods marked SpecialName.
        /// </summary>
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp get_Font();

        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void let_Font([In] [MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);

        /// <summary>
        /// Value is passed by ref, which matches the put-by-reference form of the property, unlike
        /// let_Font, which takes it by value.
        /// </summary>
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Font([In] [MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);

        [DispId(217)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FullScreen();

        [DispId(218)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConnectAll();

        [DispId(219)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DisConnectAll();

        [DispId(223)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearDevs();

        /// <summary>
        /// Strings are marshaled as BSTRs. This method and the others in this interface lack
        /// PreserveSig, so a failing HRESULT from the COM object is thrown as a COMException
        /// instead of being returned.
        /// </summary>
        [DispId(224)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddDev([In] int nDevType, [In] [MarshalAs(UnmanagedType.BStr)] string szDevName, [In] int DevID, [In] [MarshalAs(UnmanagedType.BStr)] string szPwd, [In] [MarshalAs(UnmanagedType.BStr)] string szID, [In] int bInLan);

        [DispId(230)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start();

        [DispId(220)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SwitchLayout([In] [MarshalAs(UnmanagedType.BStr)] string szNewLayout);

        [DispId(231)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddDev2([In] int nDevType, [In] [MarshalAs(UnmanagedType.BStr)] string szDevName, [In] int DevID, [In] [MarshalAs(UnmanagedType.BStr)] string szAcc, [In] [MarshalAs(UnmanagedType.BStr)] string szPwd, [In] [MarshalAs(UnmanagedType.BStr)] string szID, [In] int bInLan);

        /// <summary>
        /// The int result is the COM method's return value, handed back only after the runtime has
        /// checked the HRESULT; what the number means is defined by the COM object.
        /// </summary>
        [DispId(243)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddDev3([In] int nDevType, [In] int bLan, [In] [MarshalAs(UnmanagedType.BStr)] string szID, [In] int nTCPPort, [In] [MarshalAs(UnmanagedType.BStr)] string szDevName, [In] [MarshalAs(UnmanagedType.BStr)] string szAcc, [In] [MarshalAs(UnmanagedType.BStr)] string szPwd, [In] int nChannelID);

        [DispId(239)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int StartRec([In] [MarshalAs(UnmanagedType.BStr)] string szFileName);

        [DispId(240)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int StopRec();

        [DispId(241)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Capture([In] [MarshalAs(UnmanagedType.BStr)] string szFileName);

        [DispId(244)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int CaptureTool();

        [DispId(221)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DevSet();

        [DispId(245)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int NetSet();

        /// <summary>
        /// Same parameter list as AddDev3 but a different DispId, so the two calls reach separate
        /// COM methods.
        /// </summary>
        [DispId(250)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddDev4([In] int nDevType, [In] int bLan, [In] [MarshalAs(UnmanagedType.BStr)] string szID, [In] int nTCPPort, [In] [MarshalAs(UnmanagedType.BStr)] string szDevName, [In] [MarshalAs(UnmanagedType.BStr)] string szAcc, [In] [MarshalAs(UnmanagedType.BStr)] string szPwd, [In] int nChannelID);

        /// <summary>
        /// All six arguments travel as plain 32-bit integers, and nothing on the managed side
        /// limits their values before they reach the COM object.
        /// </summary>
        [DispId(251)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PTZ([In] int nPro, [In] int nAddr, [In] int nDir, [In] int nSpeed, [In] int nParam, [In] int bWithStop);
    }

    /// <summary>
    /// Repeats the IActiveFormXEvents layout for DispIds 201 to 208, then adds two mouse events. A
    /// sink must keep these DispIds so the COM object's Invoke calls reach the right handler.
    /// </summary>
    [ComImport, Guid("7F0A5F0B-2F6F-4793-B4B2-30B9AF846204")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)4096)]
    public interface IAxRemoteEvents
    {
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnActivate();
    
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnClick();
    
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnCreate();
    
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnDblClick();
    
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnDestroy();
    
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnDeactivate();
    
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnKeyPress([In] [Out] ref short Key);
    
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnPaint();
    
        /// <summary>
        /// Button, X and Y arrive as in-only ints, so any change a handler makes to them is not
        /// passed back.
        /// </summary>
        [DispId(209)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseDown([In] int Button, [In] int X, [In] int Y);
    
        [DispId(211)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnMouseUp([In] int Button, [In] int X, [In] int Y);
    }

    [ComVisible(false)]
    public delegate void IAxRemoteEvents_OnActivateEventHandler();
    [ComVisible(false)]
    public delegate void IAxRemoteEvents_OnClickEventHandler();
    [ComVisible(false)]
    public delegate void IAxRemoteEvents_OnCreateEventHandler();
    [ComVisible(false)]
    public delegate void IAxRemoteEvents_OnDblClickEventHandler();
    [ComVisible(false)]
    public delegate void IAxRemoteEvents_OnDeactivateEventHandler();
    [ComVisible(false)]
    public delegate void IAxRemoteEvents_OnDestroyEventHandler();
    [ComVisible(false)]
    public delegate void IAxRemoteEvents_OnKeyPressEventHandler([In] [Out] ref short Key);
    /// <summary>
    /// Parameters match OnMouseDown one to one, so an attached handler receives the same three
    /// integers.
    /// </summary>
    [ComVisible(false)]
    public delegate void IAxRemoteEvents_OnMouseDownEventHandler([In] int Button, [In] int X, [In] int Y);
    [ComVisible(false)]
    public delegate void IAxRemoteEvents_OnMouseUpEventHandler([In] int Button, [In] int X, [In] int Y);
    [ComVisible(false)]
    public delegate void IAxRemoteEvents_OnPaintEventHandler();

    /// <summary>
    /// A dual interface like IAxRemote that exposes only the stock Font property; its get, let, set
    /// vtable order must be kept.
    /// </summary>
    [ComImport, Guid("2330131E-C5B7-468E-9A19-B77E0CA8DF69")]
    [TypeLibType((short)4160)]
    public interface IZPlayer
    {
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp get_Font();

        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void let_Font([In] [MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);

        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_Font([In] [MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
    }

    /// <summary>
    /// The event source named in ZPlayerClass's ComSourceInterfaces; it has only the eight DispIds
    /// 201 to 208, with no OnConnected or mouse events.
    /// </summary>
    [ComImport, Guid("F2D2276E-E45B-4C12-B51B-B6BD33BFE5C0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)4096)]
    public interface IZPlayerEvents
    {
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnActivate();
    
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnClick();
    
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnCreate();
    
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnDblClick();
    
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnDestroy();
    
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnDeactivate();
    
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnKeyPress([In] [Out] ref short Key);
    
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall), PreserveSig]
        void OnPaint();
    }

    /// <summary>
    /// One delegate for each IZPlayerEvents method, with the same parameters in the same order.
    /// </summary>
    [ComVisible(false)]
    public delegate void IZPlayerEvents_OnActivateEventHandler();
    [ComVisible(false)]
    public delegate void IZPlayerEvents_OnClickEventHandler();
    [ComVisible(false)]
    public delegate void IZPlayerEvents_OnCreateEventHandler();
    [ComVisible(false)]
    public delegate void IZPlayerEvents_OnDblClickEventHandler();
    [ComVisible(false)]
    public delegate void IZPlayerEvents_OnDeactivateEventHandler();
    [ComVisible(false)]
    public delegate void IZPlayerEvents_OnDestroyEventHandler();
    [ComVisible(false)]
    public delegate void IZPlayerEvents_OnKeyPressEventHandler([In] [Out] ref short Key);
    [ComVisible(false)]
    public delegate void IZPlayerEvents_OnPaintEventHandler();

    /// <summary>
    /// These enums cross the boundary as int, so each member's value must equal the constant in the
    /// type library; the Guid links the managed enum to that type-library entry.
    /// </summary>
    [Guid("A2393AFE-2111-4D29-A7C7-F89F6D65D861")]
    public enum TxActiveFormBorderStyle : int
    {
        afbNone = 0,
        afbSingle = 1,
        afbSunken = 2,
        afbRaised = 3,
    }

    [Guid("F052FD42-ABDC-4381-BC98-2D79DCFB0D73")]
    public enum TxMouseButton : int
    {
        mbLeft = 0,
        mbRight = 1,
        mbMiddle = 2,
    }

    [Guid("FF5162EB-B4AF-457C-BB62-38F52418E02A")]
    public enum TxPrintScale : int
    {
        poNone = 0,
        poProportional = 1,
        poPrintToFit = 2,
    }

    #pragma warning disable 1591

    /// <summary>
    /// Creating this class with new asks COM to instantiate the coclass with this Guid.
    /// ClassInterface(None) means no class interface is generated for it. The source list is a
    /// null-separated string ending in two nulls, and the name must be the namespace-qualified
    /// IZPlayerEvents for event hookup to find it.
    /// </summary>
    [ComImport, Guid("E43D717C-684D-4C40-A0E3-D567B38309E2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("AxRemoteProj1.IZPlayerEvents\x00\x00")]
    [TypeLibType((short)34)]
    public class ZPlayerClass : IZPlayer, ZPlayer, IZPlayerEvents_Event
    {
        /// <summary>
        /// extern with InternalCall means the runtime forwards each call to the COM object under
        /// the same DispId; there is no managed body to edit.
        /// </summary>
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")]
        public virtual extern stdole.IFontDisp get_Font();
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void let_Font([In] [MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Font([In] [MarshalAs(UnmanagedType.Interface), ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
    }
}
