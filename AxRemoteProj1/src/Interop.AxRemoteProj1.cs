#pragma warning disable 1591

namespace AxRemoteProj1 {
    
    
    /// <summary>
    /// Supports the Interop library and is not intended to be used directly from your code.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("C7CE21C6-0C53-48D0-8E7B-0E8D7065298C")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(34)))]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("AxRemoteProj1.IActiveFormXEvents\0\0")]
    public class ActiveFormXClass : IActiveFormX, ActiveFormX, IActiveFormXEvents_Event {
        
        /// <summary>
        /// Reads the Font property. The returned pointer is marshalled as a COM interface and typed
        /// as stdole.IFontDisp. SpecialName marks the method as a property accessor even though it
        /// is written as a plain method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        [global::System.Runtime.InteropServices.DispIdAttribute(-512)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern stdole.IFontDisp get_Font();
        
        /// <summary>
        /// All three Font accessors share DispId -512, so a late-bound caller sees them as one
        /// property. This accessor assigns the font by value and takes it as an input-only
        /// interface argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-512)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void let_Font([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] [global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        
        /// <summary>
        /// Assigns the font by reference. Unlike let_Font, the argument is passed with ref, so
        /// callers must supply a variable rather than an expression.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-512)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set_Font([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] [global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
    }
    
    /// <summary>
    /// Supports the Interop library and is not intended to be used directly from your code.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("1E125331-B4E3-4EE3-B3C1-24AD1A3E5DEB")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(34)))]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("AxRemoteProj1.IAxRemoteEvents\0\0")]
    public class AxRemoteClass : IAxRemote, AxRemote, IAxRemoteEvents_Event {
        
        /// <summary>
        /// AxRemoteClass is activated through its own Guid. It names IAxRemoteEvents, in the
        /// null-separated ComSourceInterfaces string, as its event source. This getter mirrors
        /// ActiveFormXClass.get_Font.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        [global::System.Runtime.InteropServices.DispIdAttribute(-512)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern stdole.IFontDisp get_Font();
        
        /// <summary>
        /// Assigns the font by value. Together with set_Font below, which takes the font by ref, it
        /// forms the two put forms of the one Font property that shares DispId -512.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-512)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void let_Font([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] [global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        
        /// <summary>
        /// By-reference Font assignment. The In attribute on the ref parameter limits marshalling
        /// to the inbound direction of the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-512)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        public virtual extern void set_Font([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] [global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
        
        /// <summary>
        /// FullScreen, ConnectAll and DisConnectAll take no arguments and return nothing. A failure
        /// reported by the COM object surfaces as an exception, not as a value the caller can
        /// check.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(217)]
        public virtual extern void FullScreen();
        
        /// <summary>
        /// Dispatched as ID 218. The DispId attributes, not declaration order, give each method its
        /// dispatch ID. That is why the IDs in this class do not ascend: Start is 230, but
        /// SwitchLayout after it is 220.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(218)]
        public virtual extern void ConnectAll();
        
        /// <summary>
        /// Counterpart of ConnectAll, with the next dispatch ID, 219.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(219)]
        public virtual extern void DisConnectAll();
        
        /// <summary>
        /// Like the other extern members, it holds no managed state. Whatever it resets lives
        /// inside the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(223)]
        public virtual extern void ClearDevs();
        
        /// <summary>
        /// Each string argument is marshalled as a BSTR and each int is passed by value. bInLan is
        /// an int rather than a bool, so callers pass an integer. AddDev takes a password and an ID
        /// string but no account string, unlike AddDev2.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(224)]
        public virtual extern void AddDev([global::System.Runtime.InteropServices.In()] int nDevType, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szDevName, [global::System.Runtime.InteropServices.In()] int DevID, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szPwd, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szID, [global::System.Runtime.InteropServices.In()] int bInLan);
        
        /// <summary>
        /// Start takes no arguments and returns nothing. The wrapper forwards it without managed
        /// checks, so any required order against the other methods is enforced, if at all, by the
        /// COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(230)]
        public virtual extern void Start();
        
        /// <summary>
        /// The new layout is passed as a BSTR string. Which values are accepted is decided by the
        /// COM object, not by this declaration.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(220)]
        public virtual extern void SwitchLayout([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szNewLayout);
        
        /// <summary>
        /// AddDev2 extends AddDev's parameter list by inserting szAcc before szPwd, which shifts
        /// later arguments. For example, the password moves from the fourth argument to the fifth.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(231)]
        public virtual extern void AddDev2([global::System.Runtime.InteropServices.In()] int nDevType, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szDevName, [global::System.Runtime.InteropServices.In()] int DevID, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szAcc, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szPwd, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szID, [global::System.Runtime.InteropServices.In()] int bInLan);
        
        /// <summary>
        /// AddDev3 reorders the arguments again: bLan, szID and nTCPPort come before szDevName,
        /// DevID is dropped and nChannelID is added at the end. Unlike AddDev and AddDev2, it
        /// returns an int from the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(243)]
        public virtual extern int AddDev3([global::System.Runtime.InteropServices.In()] int nDevType, [global::System.Runtime.InteropServices.In()] int bLan, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szID, [global::System.Runtime.InteropServices.In()] int nTCPPort, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szDevName, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szAcc, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szPwd, [global::System.Runtime.InteropServices.In()] int nChannelID);
        
        /// <summary>
        /// The file name is passed as a BSTR. The int result comes straight from the COM object and
        /// the wrapper does not inspect it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(239)]
        public virtual extern int StartRec([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szFileName);
        
        /// <summary>
        /// Takes no arguments. Its int result, like StartRec's, is passed back to the caller
        /// unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(240)]
        public virtual extern int StopRec();
        
        /// <summary>
        /// Capture takes a target file name as a BSTR and returns an int, while CaptureTool below
        /// takes no arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(241)]
        public virtual extern int Capture([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szFileName);
        
        /// <summary>
        /// Argument-free call with dispatch ID 244. Its int result is returned to the caller
        /// unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(244)]
        public virtual extern int CaptureTool();
        
        /// <summary>
        /// DevSet and NetSet take no arguments and each returns an int from the COM object. Their
        /// IDs, 221 and 245, are far apart, which again shows that position says nothing about
        /// dispatch ID.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(221)]
        public virtual extern int DevSet();
        
        /// <summary>
        /// Dispatched as ID 245, one above CaptureTool's 244.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(245)]
        public virtual extern int NetSet();
        
        /// <summary>
        /// AddDev4 has exactly the same parameter list and return type as AddDev3 but dispatch ID
        /// 250 instead of 243. Which of the two runs depends only on the member the caller names.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(250)]
        public virtual extern int AddDev4([global::System.Runtime.InteropServices.In()] int nDevType, [global::System.Runtime.InteropServices.In()] int bLan, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szID, [global::System.Runtime.InteropServices.In()] int nTCPPort, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szDevName, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szAcc, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string szPwd, [global::System.Runtime.InteropServices.In()] int nChannelID);
        
        /// <summary>
        /// All six PTZ arguments are ints passed in by value, including bWithStop. The call returns
        /// nothing, so a failure reported by the COM object can only reach the caller as an
        /// exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(251)]
        public virtual extern void PTZ([global::System.Runtime.InteropServices.In()] int nPro, [global::System.Runtime.InteropServices.In()] int nAddr, [global::System.Runtime.InteropServices.In()] int nDir, [global::System.Runtime.InteropServices.In()] int nSpeed, [global::System.Runtime.InteropServices.In()] int nParam, [global::System.Runtime.InteropServices.In()] int bWithStop);
    }
}
#pragma warning restore 1591
