/*
 * Each system has its own bit, so several combine with |, and None (0) means no bit is set.
 */
using System;

namespace TallaVia.ViewModels {
    [Flags]
    public enum OperatingSystems {
        None = 0,
        XP = 1,
        Windows_7_32 = 2,
        Windows_7_64 = 4,
        Windows_8_32 = 8,
        Windows_8_64 = 16,
        Windows_10_32 = 32,
        Windows_10_64 = 64,
    }
}
