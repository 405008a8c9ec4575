/*
 * Defines an exception that carries a numeric error code beside its message, a static helper that
 * raises it, and a nested set of negative code constants with a dictionary that maps each constant
 * to a message text. A caller can pick a constant from SQL_Errors.Code, look up its text in
 * SQL_Errors.Messages and pass both to throwException. A catch block can then read ErrorCode to
 * tell failures apart without parsing Message.
 */
using System;
using SQL_Library.RESOURCE;

namespace SQL_Library
{
    public class SqlExcetion : Exception
    {
        /// <summary>
        /// Public and writable; the constructor fills it from its code argument.
        /// </summary>
        public int ErrorCode;
        public SqlExcetion(string message, int code) : base(message)
        {
            ErrorCode = code;
        }
        /// <summary>
        /// Takes the code first and the message second, the reverse of the constructor, and passes
        /// them on in the constructor's order; it always throws, so code after a call to it is
        /// never reached.
        /// </summary>
        public static void throwException(int errorCode, string errorMessage)
        {
            throw new SqlExcetion(errorMessage, errorCode);
        }

        public class SQL_Errors
        {
            public class Code
            {
                /// <summary>
                /// Every code is negative, and related operations share a tens band: the GROUP_
                /// codes run from -10 to -16 and the COMPUTER_ codes from -20 to -25.
                /// </summary>
                public const int ERROR = -1;
                public const int FILE_CREATE = -2;
                public const int FILE_EXISTS_NOT = -3;
                public const int TABLE_CREATE = -4;
                public const int GROUP_EXISTS_NOT = -10;
                public const int GROUP_EXISTS = -11;
                public const int GROUP_INSERT = -12;
                public const int GROUP_UPDATE = -13;
                public const int GROUP_DELETE = -14;
                public const int GROUP_SELECT = -15;
                public const int GROUP_ISNOT_EMPTY = -16;
                public const int COMPUTER_EXISTS_NOT = -20;
                public const int COMPUTER_EXISTS = -21;
                public const int COMPUTER_INSERT = -22;
                public const int COMPUTER_UPDATE = -23;
                public const int COMPUTER_DELETE = -24;
                public const int COMPUTER_SELECT = -25;
                public const int AUFTRAG_DELETE = -26;
            }
            /// <summary>
            /// A collection initializer fills this when the class is first used, so a repeated key
            /// would make Add throw and fail type initialization. Each Code constant has exactly
            /// one entry, and indexing with any other int throws KeyNotFoundException.
            /// </summary>
            public static System.Collections.Generic.Dictionary<int, string> Messages = new System.Collections.Generic.Dictionary<int, string>()
            {
                {Code.ERROR, "Es ist ein Fehler aufgetreten"},
                {Code.FILE_CREATE, Resource_Errors.ERROR02_FILE_CREATE},
                {Code.FILE_EXISTS_NOT, Resource_Errors.ERROR03_FILE_EXISTS_NOT},
                {Code.TABLE_CREATE, Resource_Errors.ERROR04_TABLE_CREATE},
                {Code.GROUP_EXISTS_NOT, Resource_Errors.ERROR10_GROUP_EXISTS_NOT},
                {Code.GROUP_EXISTS, Resource_Errors.ERROR11_GROUP_EXISTS},
                {Code.GROUP_INSERT, Resource_Errors.ERROR12_GROUP_INSERT},
                {Code.GROUP_UPDATE, Resource_Errors.ERROR13_GROUP_UPDATE},
                {Code.GROUP_DELETE, Resource_Errors.ERROR14_GROUP_DELETE},
                {Code.GROUP_SELECT, Resource_Errors.ERROR15_GROUP_SELECT},
                {Code.GROUP_ISNOT_EMPTY, Resource_Errors.ERROR16_GROUP_ISNOT_EMPTY},
                {Code.COMPUTER_EXISTS_NOT, Resource_Errors.ERROR20_COMPUTER_EXISTS_NOT},
                {Code.COMPUTER_EXISTS, Resource_Errors.ERROR21_COMPUTER_EXISTS},
                {Code.COMPUTER_INSERT, Resource_Errors.ERROR22_COMPUTER_INSERT},
                {Code.COMPUTER_UPDATE, Resource_Errors.ERROR23_COMPUTER_UPDATE},
                {Code.COMPUTER_DELETE, Resource_Errors.ERROR24_COMPUTER_DELETE},
                {Code.COMPUTER_SELECT, Resource_Errors.ERROR25_COMPUTER_SELECT},
                {Code.AUFTRAG_DELETE, Resource_Errors.ERROR26_AUFTRAG_DELETE},
            };
        }

    }
}
