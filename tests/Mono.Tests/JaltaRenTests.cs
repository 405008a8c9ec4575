/*
 * Runs JaltaRen.exe under mono as a child process against a per-test folder of firmware variable
 * files, then checks its exit code and the BootOrder bytes it leaves behind. Each test writes
 * three boot entries and usually a BootOrder, calls Run, and compares the file afterwards. The
 * constructor creates the folder and Dispose deletes it with its contents, so tests never see each
 * other's variables.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Mono.Tests
{
    // JaltaRen.exe run under Mono against the stand-in firmware of stubs/native/kernel32.c: a folder
    // of variable files named by FIRMWARE_VARS_DIR.
    public class JaltaRenTests : IDisposable
    {
        /// <summary>
        /// Suffix of every variable file name: VarFile("BootOrder") gives "BootOrder-" followed by
        /// this value, inside the temp folder.
        /// </summary>
        private const string Guid = "8be4df61-93ca-11d2-aa0d-00e098032b8c";
        private readonly string vars = Path.Combine(Path.GetTempPath(), "jaltaren-" + System.Guid.NewGuid().ToString("N"));

        public JaltaRenTests() => Directory.CreateDirectory(vars);

        public void Dispose() => Directory.Delete(vars, true);

        private string VarFile(string name) => Path.Combine(vars, name + "-" + Guid);

        /// <summary>
        /// BootOrder content is two bytes per id in machine byte order, so Order(2, 0, 1) is six
        /// bytes.
        /// </summary>
        private static byte[] Order(params ushort[] ids) => ids.SelectMany(BitConverter.GetBytes).ToArray();

        // Boot0000..Boot0002 as EFI load options: attributes, file path list length, UTF-16 description, file path list.
        private void WriteBootEntries()
        {
            string[] descriptions = { "Windows Boot Manager", "Hard Disk", "UEFI: PXE IPv4 Intel(R) Ethernet" };
            // The file path list length is 4, which matches the four bytes appended after the
            // NUL-terminated description.
            for (int i = 0; i < descriptions.Length; i++)
                File.WriteAllBytes(VarFile("Boot000" + i), BitConverter.GetBytes(1u).Concat(BitConverter.GetBytes((ushort)4))
                    .Concat(Encoding.Unicode.GetBytes(descriptions[i] + "\0")).Concat(new byte[] { 0x7f, 0xff, 4, 0 }).ToArray());
        }

        private int Run(params string[] args)
        {
            // Arguments are joined with single spaces and no quoting, so no argument may contain a
            // space.
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { "JaltaRen.exe" }.Concat(args)))
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            start.EnvironmentVariables["FIRMWARE_VARS_DIR"] = vars;
            using (var process = Process.Start(start))
            {
                // Output is read to the end before waiting so that a full stdout pipe cannot stall
                // the child; its text is discarded.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        [Fact]
        public void PutsThePxeEntryFirstInTheBootOrder()
        {
            WriteBootEntries();
            File.WriteAllBytes(VarFile("BootOrder"), Order(0, 1, 2));

            Assert.Equal(0, Run());
            // Only Boot0002 mentions PXE, so it moves to the front and the other two keep their
            // relative order.
            Assert.Equal(Order(2, 0, 1), File.ReadAllBytes(VarFile("BootOrder")));
        }

        [Fact]
        public void SearchWordThatMatchesNoEntryGives14AndLeavesTheOrder()
        {
            WriteBootEntries();
            File.WriteAllBytes(VarFile("BootOrder"), Order(0, 1, 2));

            // None of the three descriptions contains either of the comma-separated words.
            Assert.Equal(14, Run("HTTP,iSCSI"));
            Assert.Equal(Order(0, 1, 2), File.ReadAllBytes(VarFile("BootOrder")));
        }

        [Fact]
        public void RefusedWriteOfTheBootOrderGives13()
        {
            WriteBootEntries();
            File.WriteAllBytes(VarFile("BootOrder"), Order(0, 1, 2));
            // The stand-in firmware writes through "<file>.new"; a folder there makes it refuse.
            Directory.CreateDirectory(VarFile("BootOrder") + ".new");

            Assert.Equal(13, Run());
            Assert.Equal(Order(0, 1, 2), File.ReadAllBytes(VarFile("BootOrder")));
        }

        [Fact]
        public void MissingBootOrderGives11()
        {
            WriteBootEntries();

            Assert.Equal(11, Run());
        }
    }
}
