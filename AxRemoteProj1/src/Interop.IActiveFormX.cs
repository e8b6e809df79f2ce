/*
 * Declares IActiveFormX, the COM interface through which managed code reaches the Font property
 * that ActiveFormXClass implements. As a ComImport interface with no InterfaceType attribute, it
 * is treated as dual. The declaration order of get_Font, let_Font and set_Font therefore fixes
 * their vtable slots and has to stay as it is.
 */
#pragma warning disable 1591

namespace AxRemoteProj1 {
    using System;
    
    
    /// <summary>
    /// Supports the Interop library and is not intended to be used directly from your code.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(((short)4160))]
    [global::System.Runtime.InteropServices.Guid("D462F412-6F64-4DD7-9922-745699229F1B")]
    [global::System.Runtime.InteropServices.ComImport()]
    public interface IActiveFormX {
        
        /// <summary>
        /// Getter for the interface's Font property. The result is marshalled back as an IFontDisp
        /// interface pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        [global::System.Runtime.InteropServices.DispId(-512)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        stdole.IFontDisp get_Font();
        
        /// <summary>
        /// Value put for Font. It shares DispId -512 with the other two members, so late-bound
        /// callers see a single property.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(-512)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        void let_Font([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] [global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        
        /// <summary>
        /// Reference put for Font. The ref parameter is what tells its signature apart from
        /// let_Font's.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(-512)]
        [global::System.Runtime.CompilerServices.SpecialName()]
        void set_Font([global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] [global::System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
    }
}
#pragma warning restore 1591
