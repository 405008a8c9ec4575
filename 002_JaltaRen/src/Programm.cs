/*
 * Moves a network boot entry to the front of the UEFI boot order on Windows. Main checks that the
 * firmware is UEFI and enables the system-environment privilege. It then reads BootOrder and each
 * listed BootXXXX load option, and picks the first option whose description contains a search
 * string. It writes BootOrder back with that entry first. Each step returns false on failure, and
 * Main turns that into a distinct exit code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using ProcessPrivileges;

namespace JaltaRen
{
    internal class Programm
    {
        private class Const
        {
            /// <summary>
            /// Namespace GUID passed with every BootOrder and BootXXXX read or write; the Windows
            /// firmware-variable calls need a name and a GUID together.
            /// </summary>
            public const string GUID = "{8be4df61-93ca-11d2-aa0d-00e098032b8c}";
            /// <summary>
            /// Default comma-separated substrings that mark a boot option as network boot; a first
            /// command-line argument replaces them.
            /// </summary>
            public const string SearchNetworkDefault = "PXE,Network";

            public class FirmwareType
            {
                /// <summary>
                /// Value GetFirmwareType reports for UEFI firmware; any other value makes the
                /// program stop with FIRMWARETYP.
                /// </summary>
                public const int UEFI = 0x2;
            }

            public class Error
            {
                /// <summary>
                /// Process exit codes returned by Main, one for each step that can fail; EXCEPTION
                /// covers anything thrown that a step did not catch itself.
                /// </summary>
                public const int OK = 0;
                public const int EXCEPTION = -1;
                public const int FIRMWARETYP = 1;
                public const int SET_PRIVILEG = 10;
                public const int GET_BOOTORDER = 11;
                public const int GET_BOOTOPTION = 12;
                public const int SET_BOOTORDER = 13;
                public const int IDX_NETWORK_NOFOUND = 14;
            }
        }

        public class Typ
        {
            /// <summary>
            /// One parsed BootXXXX load option. Entries whose variable could not be read keep only
            /// IdxBoot, with Description left null.
            /// </summary>
            public struct EfiBootOptions
            {
                public short IdxBoot;
                public UInt32 Attributes;
                public string StrAtr;
                public UInt16 FilePathListLength;
                public string Description;
            }
        }

        /// <summary>
        /// Shared buffer that Get_BootOrder replaces on each call; BootOrder values are parsed
        /// straight out of it.
        /// </summary>
        static byte[] bufferGet;
        /// <summary>
        /// Search substrings filled by Init and read by Get_BootNetwork, so Init must run first.
        /// </summary>
        static List<string> _SearchNetworkStr = new List<string>();

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern UInt32 GetFirmwareEnvironmentVariable(string lpName, string lpGuid, byte[] buf, UInt32 nSize);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern UInt32 SetFirmwareEnvironmentVariable(string lpName, string lpGuid, byte[] buf, UInt32 nSize);

        [DllImport("kernel32.dll")]
        static extern bool GetFirmwareType(ref UInt32 FirmwareType);

        static int Main(string[] args)
        {
            try
            {
                // The order matters: the privilege must be enabled before any firmware variable is
                // read or written.
                Init(args);

                if (!Get_FirmwareType()) return Const.Error.FIRMWARETYP;
                if (!Set_Privileg()) return Const.Error.SET_PRIVILEG;

                List<short> listBootIst = new List<short>();
                if (!Get_BootOrder(ref listBootIst)) return Const.Error.GET_BOOTORDER;

                List<Typ.EfiBootOptions> listBootOptions = new List<Typ.EfiBootOptions>();
                if (!Get_BootOptions(listBootIst, ref listBootOptions)) return Const.Error.GET_BOOTOPTION;

                short idxNetwork = Get_BootNetwork(listBootOptions);
                if (idxNetwork == -1)
                {
                    Console.WriteLine("Error: Network no found");
                    return Const.Error.IDX_NETWORK_NOFOUND;
                }

                if (!Set_BootOrder(listBootIst, idxNetwork)) return Const.Error.SET_BOOTORDER;
                // Reads BootOrder again after writing so the order the firmware now holds is
                // printed.
                if (!Get_BootOrder(ref listBootIst)) return Const.Error.GET_BOOTORDER;

                return Const.Error.OK;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: {0}", e.Message);
                return Const.Error.EXCEPTION;
            }
        }

       private static void Init(string[] args)
        {
            string[] arrStr = Const.SearchNetworkDefault.Split(',');
            // With an argument such as "IPv4,PXE", only those two strings are searched and the
            // defaults are dropped.
            if (args.Length != 0) arrStr = args[0].Split(',');
            foreach (string s in arrStr) _SearchNetworkStr.Add(s);
        }

        private static bool Get_FirmwareType()
        {
            try
            {
                UInt32 FirmwareType = 0;
                // The bool result is ignored; if the call fails, FirmwareType stays 0 and the UEFI
                // check below rejects it.
                GetFirmwareType(ref FirmwareType);
                Console.WriteLine("Firmwaretyp: {0}", FirmwareType);
                if (FirmwareType != Const.FirmwareType.UEFI) return false;

                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: {0}", e.Message);
                return false;
            }
        }

        private static bool Set_Privileg()
        {
            try
            {
                // Reading or writing firmware environment variables on Windows needs this
                // privilege enabled in the process token.
                Privilege privil = Privilege.SystemEnvironment;
                PrivilegeState state = PrivilegEnable(privil);
                Console.WriteLine("{0}: {1}", privil.ToString(), state);
                // Reports success even if the privilege ended up not enabled; the printed state is
                // the only sign of that.
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: {0}", e.Message);
                return false;
            }
        }

        private static bool Get_BootOrder(ref List<short> listBootIst)
        {
            bufferGet = new byte[200];
            try
            {
                // n is the number of bytes written into the buffer, and 0 means the read failed.
                uint n = GetFirmwareEnvironmentVariable("BootOrder", Const.GUID, bufferGet, (uint)bufferGet.Length);
                int errorCode = Marshal.GetLastWin32Error();
                if (n == 0) return false;

                string strDisp = "Get Bootorder: ";
                // BootOrder is an array of little-endian 16-bit entries. For example, bytes 01 00
                // 03 00 give 0x0001 then 0x0003.
                for (var i = 0; i < n; i = i + 2)
                {
                    short idBoot = BitConverter.ToInt16(bufferGet, i);
                    listBootIst.Add(idBoot);
                    strDisp = strDisp + string.Format("0x{0:X4}", idBoot) + " ";
                }

                Console.WriteLine(strDisp);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: {0}", e.Message);
                return false;
            }
        }

        private static bool Get_BootOptions(List<short> listBootIst, ref List<Typ.EfiBootOptions> listBootOptions)
        {
            byte[] bufferOption = new byte[200];
            foreach (short bootId in listBootIst)
            {
                Typ.EfiBootOptions efiOptions = new Typ.EfiBootOptions();
                efiOptions.IdxBoot = bootId;
                string strBoot = string.Format("Boot{0:X4}", bootId);
                uint n = GetFirmwareEnvironmentVariable(strBoot, Const.GUID, bufferOption, (uint)bufferOption.Length);
                int errorCode = Marshal.GetLastWin32Error();

                string strDescr = "not found";
                if (n != 0)
                {
                    // Copies only the n bytes that were returned, so the parser cannot read
                    // leftover bytes from an earlier, longer option.
                    byte[] bufferBootOption = new byte[n];
                    for (var i = 0; i < n; i++) bufferBootOption[i] = bufferOption[i];

                    // A single option that fails to parse aborts the whole scan.
                    if (!EFI_LoadOption(bufferBootOption, ref efiOptions)) return false;
                    
                    strDescr = efiOptions.Description;
                   // The stored Description still ends in the terminator; only the printed copy is
                   // trimmed.
                   if (strDescr.Substring(strDescr.Length-1) == "\0") strDescr = strDescr.Trim(new char[] { '\0' });
                }

                // Unreadable entries are still added, so the list keeps one element per BootOrder
                // entry in the same order.
                listBootOptions.Add(efiOptions);
                Console.WriteLine("Boot 0x{0:X4}: {1}", efiOptions.IdxBoot, strDescr);
            }
            return true;
        }

        private static bool EFI_LoadOption(byte[] options, ref Typ.EfiBootOptions efiOptions)
        {
            try
            {
                // Load option layout: a 4-byte Attributes field, a 2-byte FilePathListLength, then
                // a UTF-16 description that ends in a null character.
                efiOptions.Attributes = BitConverter.ToUInt32(options, 0);
                efiOptions.StrAtr = string.Format("{0:X}", efiOptions.Attributes);
                efiOptions.FilePathListLength = BitConverter.ToUInt16(options, 4);
                efiOptions.Description = "";
                int ix = 6;
                char c = 'a';
                // The null character is appended before the loop test sees it, so Description
                // always ends in '\0'. A malformed option with no terminator runs past the array,
                // throws, and returns false.
                while (c != Convert.ToChar("\0"))
                {
                    c = BitConverter.ToChar(options, ix);
                    efiOptions.Description += c;
                    ix = ix + 2;
                }
                byte FilePathList = options[ix];
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static short Get_BootNetwork(List<Typ.EfiBootOptions> listBootOptions)
        {
            foreach (Typ.EfiBootOptions option in listBootOptions)
            {
                // Skips options whose variable could not be read.
                if (option.Description == null) continue;
                foreach (string str in _SearchNetworkStr)
                {
                    // Culture-sensitive, case-sensitive substring match. The first option in boot
                    // order that matches any search string wins, and the order of the search
                    // strings is only a tie-break within one option.
                    if (option.Description.IndexOf(str) >= 0)
                    {
                        Console.WriteLine("Idx-Network: 0x{0:X4}", option.IdxBoot);
                        return option.IdxBoot;
                    }
                }
            }
            Console.WriteLine("Idx-Network: {0}", -1);
            return -1;
        }

        private static bool Set_BootOrder(List<short> listBootIst, short idxNetwork)
        {
            try
            {
                // create List<BootIdx> with Network at first
                List<short> listNew = new List<short>();
                listNew.Add(idxNetwork);
                foreach (short idx in listBootIst)
                {
                    if (idx == idxNetwork) continue;
                    listNew.Add(idx);
                }

                // create byte[]
                int size = 2 * listNew.Count;
                byte[] buffer = new byte[size];
                int bufIx = 0;
                string strDisp = "Set Bootorder: ";
                foreach (short idxBoot in listNew)
                {
                    // Splits the entry into a high byte (idx_1) and a low byte (idx_2), then
                    // writes them little-endian. For example, 0x0103 = 259 gives idx_1 = 1 and
                    // idx_2 = 3, stored as 03 01.
                    int idx_1 = idxBoot / 256;
                    int idx_2 = idxBoot - idx_1 * 256;
                    buffer[bufIx] = (byte)idx_2;
                    bufIx++;
                    buffer[bufIx] = (byte)idx_1;
                    bufIx++;
                    strDisp = strDisp + string.Format("0x{0:X4}", idxBoot) + " ";
                }
                Console.WriteLine(strDisp);
               
                // write bootorder
                uint n = SetFirmwareEnvironmentVariable("BootOrder", Const.GUID, buffer, (uint)size);
                int errorCode = Marshal.GetLastWin32Error();
                // A return of 0 means the firmware rejected the write, and the boot order is left
                // as it was.
                if (n == 0) return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        private static PrivilegeState PrivilegEnable(Privilege privileg)
        {
            Process proc = Process.GetCurrentProcess();
            PrivilegeState state = proc.GetPrivilegeState(privileg);
            // No change is needed if the privilege is already enabled.
            if (state == PrivilegeState.Enabled) return state;

            AdjustPrivilegeResult adjResult = proc.EnablePrivilege(privileg);
            // Reads the state again so the caller sees what the token actually holds after the
            // enable attempt.
            state = proc.GetPrivilegeState(privileg);

            return state;
        }
    }
}
