/*
 * Declares a COM interop view of a shell shortcut object, exposing its full name, description,
 * target path and working directory as string properties plus a Save method. Every member is bound
 * by a fixed DispId and has no managed body, because the runtime forwards each call to the
 * underlying COM object.
 */
namespace IWshRuntimeLibrary
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport and the Guid tie this interface to an existing COM interface, and TypeIdentifier
    /// lets the runtime treat it as equivalent to other definitions with the same Guid.
    /// </summary>
    [ComImport]
    [DefaultMember("FullName")]
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [TypeIdentifier]
    public interface IWshShortcut
    {
        /// <summary>
        /// DispId 0 makes FullName the default member, which matches DefaultMember above; it has no
        /// setter, so it is read-only here.
        /// </summary>
        [DispId(0)]
        string FullName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(0x3e9)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x3e9)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // Strings are marshalled in as BSTRs, the COM string type, and the value flows only
            // from managed code to COM.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x3e9)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x3ed)]
        string TargetPath
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x3ed)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x3ed)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(0x3ef)]
        string WorkingDirectory
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x3ef)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x3ef)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Save is the only method, and it takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x7d1)]
        void Save();
    }
}
