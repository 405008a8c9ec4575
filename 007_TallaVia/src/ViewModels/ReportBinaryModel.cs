/*
 * Lays out one report record for native marshalling. Pack = 1 leaves no padding, so the fields
 * take 16 + 256 + 4 + 4 = 280 bytes, in declaration order.
 */
using System;
using System.Runtime.InteropServices;

namespace TallaVia.ViewModels
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    public struct ReportBinaryModel
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] JobId;

        /// <summary>
        /// With the Unicode charset, 128 characters take 256 bytes, and longer text is cut short
        /// when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public String InstallationStatus;

        [MarshalAs(UnmanagedType.I4)]
        public DkiMessage IntMessage;

        /// <summary>
        /// UnmanagedType.Bool takes four bytes, not one.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool ProtectionActive;
    }
}
