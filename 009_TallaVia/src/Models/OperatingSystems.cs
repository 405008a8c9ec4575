using System;

namespace TallaVia.Models
{
    /// <summary>
    /// Each Windows version has its own bit, so one value can name several supported systems.
    /// </summary>
    [Flags]
    public enum OperatingSystems
    {
        /// <summary>
        /// None is zero, so a HasFlag(None) check is always true; compare against zero for "no
        /// system" instead.
        /// </summary>
        None = 0x00,

        /// <summary>
        /// Windows XP 32 bits
        /// </summary>
        XP = 0x01,

        /// <summary>
        /// Windows 7 32 bits
        /// </summary>
        Windows_7_32 = 0x02,

        /// <summary>
        /// Windows 7 64 bits
        /// </summary>
        Windows_7_64 = 0x04,

        /// <summary>
        /// Windows 8 32 bits
        /// </summary>
        Windows_8_32 = 0x08,

        /// <summary>
        /// Windows 8 64 bits
        /// </summary>
        Windows_8_64 = 0x10,

        /// <summary>
        /// Windows 10 32 bits
        /// </summary>
        Windows_10_32 = 0x20,

        /// <summary>
        /// Windows 10 64 bits
        /// </summary>
        Windows_10_64 = 0x40
    }
}
