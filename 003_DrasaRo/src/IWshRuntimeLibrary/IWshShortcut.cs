/*
 * Declares the Windows Script Host shortcut COM interface as an embedded interop type, so managed
 * code can read a shortcut's full name, set its target path and save it.
 */
namespace IWshRuntimeLibrary
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("FullName"), Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B"), ComImport, TypeIdentifier]
    public interface IWshShortcut
    {
        [DispId(0)]
        string FullName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Each member is bound by its DispId, and FullName uses 0, the default member.
        /// </summary>
        [DispId(0x3eD)]
        string TargetPath { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3ed)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x7d1)]
        void Save();
    }
}
