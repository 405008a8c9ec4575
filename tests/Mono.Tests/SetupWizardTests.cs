/*
 * Runs the setup wizard and the settings dialog end to end on the shared UI thread, against a
 * program folder that the Programm fixture prepares once for the class. The fixture puts stubs/bin
 * first on PATH and rewrites TORVETO.ini. It builds two small WinPE archives, serves them over a
 * local HttpListener and points the version list at that server. Each test opens a fresh wizard
 * through Wizard, fills fields inside Ui.Run, presses the main button with Weiter, and reads
 * results through Lesen, the database settings, TORVETO.ini or the tools' log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LanriRia;
using TORVETO;
using Xunit;

namespace Mono.Tests
{
    /// <summary>
    /// TORVETO's setup wizard and settings dialog, started as the program starts them: the program
    /// folder is the test's output folder, shares are folders under /tmp given by their UNC name,
    /// the Windows tools are the stand-ins of stubs/bin, downloads come from a server on 127.0.0.1.
    /// The windows live on the tests' UI thread (Ui), which also answers the message boxes.
    /// </summary>
    [Collection("TORVETO")]
    public class SetupWizardTests : IClassFixture<SetupWizardTests.Programm>
    {
        /// <summary>
        /// Made once for the class and before any test, because its constructor starts the main
        /// window and the file server that every test relies on; its Dispose undoes what was
        /// changed in the program folder.
        /// </summary>
        public class Programm : IDisposable
        {
            /// <summary>
            /// A fresh GUID keeps each run's folder apart; the folder is also HDGmasterDirectory
            /// and the parent of the shares the tests create.
            /// </summary>
            public readonly string Dir = "/tmp/wizard_" + Guid.NewGuid().ToString("N");
            public readonly string App = DKS_File.application_getVerzeichnisDKI();
            /// <summary>
            /// The commands run through PATH write their command lines here (STUBS_BIN_LOG), so the
            /// tests can check which net, sc, netsh and icacls calls the wizard made.
            /// </summary>
            public string Log => Path.Combine(Dir, "tools.log");
            public readonly HttpListener Server = new HttpListener();
            /// <summary>
            /// The key is both the URL path and the file name, and the value holds the exact bytes
            /// that the tests compare after download and copy.
            /// </summary>
            public readonly Dictionary<string, byte[]> Dateien = new Dictionary<string, byte[]>();
            /// <summary>
            /// Holds the earlier contents of the files the constructor changes; null marks a file
            /// that did not exist, so Dispose deletes it instead of writing it back.
            /// </summary>
            private readonly Dictionary<string, byte[]> gesichert = new Dictionary<string, byte[]>();

            public Programm()
            {
                Directory.CreateDirectory(Dir);
                string root = App;
                // Walks up from the program folder to the nearest ancestor holding stubs/bin, so
                // the folder is found wherever the build places its output.
                while (!Directory.Exists(Path.Combine(root, "stubs", "bin")))
                    root = Path.GetDirectoryName(root);
                // Uses ':' as the separator, as on Unix, so the commands the wizard starts resolve
                // in stubs/bin before any other folder on the path.
                Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
                // Keeping the tools' state inside Dir means it is removed together with Dir.
                Environment.SetEnvironmentVariable("STUBS_BIN_STATE", Path.Combine(Dir, "state"));
                Environment.SetEnvironmentVariable("STUBS_BIN_LOG", Log);
                // Both files are saved, so whatever the tests change in tftpd32.ini is undone as
                // well, even though only TORVETO.ini is written here.
                foreach (string datei in new[] { "TORVETO.ini", @"Tftpd64\tftpd32.ini" })
                    gesichert[datei] = File.Exists(Path.Combine(App, datei)) ? File.ReadAllBytes(Path.Combine(App, datei)) : null;

                // HDGmasterDirectory points at Dir, and ServerTftpRootordner is /tmp, under which
                // all test shares lie; the WinServer test checks that this value survives the
                // setup.
                File.WriteAllText(Path.Combine(App, "TORVETO.ini"), "[DATEIEN]\r\nHDGmasterDirectory=" + Dir + "\r\n[SERVER]\r\nServerTftpRootordner=/tmp\r\n");

                // the program folder as the build ships it holds no WinPE image; the server holds them
                foreach (string arch in new[] { "x86", "x64" })
                    Dateien["winpe10_" + arch + ".wim"] = WinPE(arch);
                // The trailing slash is required for an HttpListener prefix, and it lets each
                // download URL be built below as the prefix plus the file name.
                Server.Prefixes.Add("http://127.0.0.1:" + FreierPort() + "/");
                Server.Start();
                // A background thread does not keep the test process alive, and this one ends once
                // Stop makes GetContext throw.
                new Thread(Ausliefern) { IsBackground = true }.Start();

                // The main window is created on the UI thread, where every window must live, and
                // it stays open for all tests until Dispose.
                Ui.Run(() =>
                {
                    new Form_Main();
                    Assert.True(ti.form_Main_Code.Init_Main());
                });
                // the version list with the download addresses, as an update of the program brings it
                string versionen = Path.Combine(Dir, "TORVETOVersions.ini");
                // The copy goes into Dir, so the program folder's own list stays unchanged;
                // because Dir is fresh, File.Copy finds no existing target.
                File.Copy(Path.Combine(App, "TORVETOVersions.ini"), versionen);
                var ini = new MiriLia.IniFile(versionen);
                foreach (var datei in Dateien)
                {
                    string sektion = Path.GetFileNameWithoutExtension(datei.Key);
                    ini.IniWriteValue(sektion, "URL", Server.Prefixes.First() + datei.Key);
                    ini.IniWriteValue(sektion, "DateiLng", datei.Value.Length.ToString());
                }
                // Replacing the loaded version list makes the wizard's downloads use the addresses
                // written above.
                ti.versionenIni = new DrasaRo.VersionenIni(versionen, null);
            }

            private static int FreierPort()
            {
                // Binding to port 0 lets the system pick an unused loopback port, and the listener
                // is stopped at once so HttpListener can take that port.
                var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                return port;
            }

            private void Ausliefern()
            {
                while (Server.IsListening)
                {
                    HttpListenerContext c;
                    // After Server.Stop, GetContext throws, and returning here ends the serving
                    // thread.
                    try { c = Server.GetContext(); } catch { return; }
                    byte[] daten;
                    // The path without its leading slash is the key; for example, /winpe10_x86.wim
                    // maps to winpe10_x86.wim, and any other path gets status 404 with an empty
                    // body.
                    if (Dateien.TryGetValue(c.Request.Url.AbsolutePath.TrimStart('/'), out daten))
                        c.Response.OutputStream.Write(daten, 0, daten.Length);
                    else
                        c.Response.StatusCode = 404;
                    // Close ends the response, which lets the client's download complete.
                    c.Response.Close();
                }
            }

            /// <summary>
            /// A WinPE image as the wizard reads it: an archive (zip, stored) holding winpe10_ARCH.ini
            /// ([SET] offset and length of the settings block, hexadecimal; [VERSION]) and the block.
            /// </summary>
            private byte[] WinPE(string arch)
            {
                // Both the folder and the archive are inside Dir, so Dispose removes them.
                string ordner = Path.Combine(Dir, "winpe_" + arch);
                string bild = ordner + ".wim";
                Directory.CreateDirectory(Path.Combine(ordner, "Windows"));
                // The settings block is 18 + 140 + 18 = 176 bytes: a 16-character marker plus
                // CRLF, 138 spaces plus CRLF, then the second marker plus CRLF. That matches
                // Laenge=B0 (0xB0 = 176), and wpeinit follows directly after.
                File.WriteAllText(Path.Combine(ordner, "Windows", "startnet.cmd"), "rem TORVETO_SET0\r\n" + new string(' ', 138) + "\r\nrem TORVETO_SET1\r\nwpeinit\r\n");
                string offset = "00000000";
                // The first pass builds the archive with offset 0 only to find where the block
                // lands; the second pass writes that offset into the ini and rebuilds the archive.
                for (int i = 0; i < 2; i++)
                {
                    File.WriteAllText(Path.Combine(ordner, "winpe10_" + arch + ".ini"), "[SET]\r\nOffset=" + offset + "\r\nLaenge=B0\r\nStrStart=rem TORVETO_SET0\r\nStrEnd=rem TORVETO_SET1\r\n[VERSION]\r\nImage=1.0\r\nWinPE=10\r\n");
                    File.Delete(bild);
                    // -tzip with -mx0 stores the entries uncompressed, so the text of startnet.cmd
                    // appears byte for byte in the archive and can be located and patched by
                    // offset.
                    var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("7z", "a -tzip -mx0 " + bild + " Windows winpe10_" + arch + ".ini") { WorkingDirectory = ordner, UseShellExecute = false, RedirectStandardOutput = true });
                    p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    // ASCII decoding turns each byte into exactly one character, so the string
                    // index equals the byte offset. X8 gives eight hex digits, the same width as
                    // 00000000, so the ini keeps its length between passes.
                    offset = Encoding.ASCII.GetString(File.ReadAllBytes(bild)).IndexOf("rem TORVETO_SET0").ToString("X8");
                }
                return File.ReadAllBytes(bild);
            }

            public void Dispose()
            {
                // Stopping the listener also ends Ausliefern.
                Server.Stop();
                // Disposed on the UI thread, where the window was made, and then cleared.
                Ui.Run(() => { ti.form_Main.Dispose(); ti.form_Main = null; });
                // Writes each saved file back, or deletes it when it had not existed before the
                // run.
                foreach (var datei in gesichert)
                {
                    if (datei.Value == null)
                        File.Delete(Path.Combine(App, datei.Key));
                    else
                        File.WriteAllBytes(Path.Combine(App, datei.Key), datei.Value);
                }
                // Removes the images that the download test stored in the program folder, along
                // with the per-architecture ini files, so a later run starts without them.
                foreach (string arch in new[] { "x86", "x64" })
                {
                    File.Delete(Path.Combine(App, @"SERVER\PXE\boot", arch, "winpe10_" + arch + ".wim"));
                    File.Delete(Path.Combine(App, "winpe10_" + arch + ".ini"));
                }
                Directory.Delete(Dir, true);
            }
        }

        private readonly Programm programm;
        /// <summary>
        /// Set by Wizard and used by the helpers while one test's steps run.
        /// </summary>
        private Form_TORVETO_WizardMain wizard;

        public SetupWizardTests(Programm programm)
        {
            this.programm = programm;
        }

        /// <summary>
        /// Opens the setup wizard as the main window's menu does, runs the steps on it, closes it.
        /// </summary>
        private void Wizard(Action schritte)
        {
            // The wizard is created and shown on the UI thread; the finally block disposes it even
            // when a step fails, so the next test does not find it still open.
            Ui.Run(() => { wizard = new Form_TORVETO_WizardMain(); wizard.Show(); });
            try { schritte(); }
            finally { Ui.Run(() => wizard.Dispose()); }
        }

        /// <summary>
        /// Presses the wizard's main button; with warten, waits until the work it started in the
        /// background (download, copy) is done and the button is enabled again.
        /// </summary>
        private void Weiter(bool warten = false)
        {
            // The click runs while Fensterkontext is current, so a WebClient or BackgroundWorker
            // started by it sends its reports to the wizard's thread.
            Ui.Run(() => Fensterkontext.Ausführen(wizard, wizard.Button_Einrichter_Weiter.PerformClick));
            // Polls every 20 ms for at most 1500 rounds, about 30 seconds; on time-out it returns
            // anyway, and the test's next assertion then fails.
            for (int i = 0; warten && i < 1500 && !Lesen(() => wizard.Button_Einrichter_Weiter.Enabled); i++)
                Thread.Sleep(20);
        }

        /// <summary>
        /// Hands the reports of background work (WebClient, BackgroundWorker) to the window's own
        /// thread. Mono's WindowsFormsSynchronizationContext posts through one control made on the
        /// first thread that used it, which in a test run may be another test's thread.
        /// </summary>
        private class Fensterkontext : SynchronizationContext
        {
            private readonly Control fenster;

            private Fensterkontext(Control fenster) { this.fenster = fenster; }

            public static void Ausführen(Control fenster, Action aktion)
            {
                // Installs the context only for the duration of aktion and restores the previous
                // one in finally, so even a throwing action leaves the thread's context as it
                // found it.
                var vorher = Current;
                SetSynchronizationContext(new Fensterkontext(fenster));
                try { aktion(); }
                finally { SetSynchronizationContext(vorher); }
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                // Queues the callback on the window's thread without waiting; running it inside
                // Ausführen keeps this context current there, so any work the callback starts also
                // reports back to the window.
                fenster.BeginInvoke(new Action(() => Ausführen(fenster, () => d(state))));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                // The blocking counterpart of Post: Invoke returns only after the callback has run
                // on the window's thread.
                fenster.Invoke(new Action(() => Ausführen(fenster, () => d(state))));
            }
        }

        /// <summary>
        /// Because Ui.Run blocks until f has run, wert is filled before it is returned, and an
        /// exception thrown by f reaches the caller.
        /// </summary>
        private static T Lesen<T>(Func<T> f)
        {
            T wert = default(T);
            Ui.Run(() => wert = f());
            return wert;
        }

        /// <summary>
        /// Enters the share on the first page and presses the button ("Prüfen" saves and checks).
        /// </summary>
        private void Freigabe(string share)
        {
            Ui.Run(() =>
            {
                wizard.TextBox_TORVETO_Verzeichnis.Text = share;
                wizard.TextBox_TORVETO_Domaene.Text = "SCHULE";
                wizard.TextBox_TORVETO_Benutzername.Text = "tftpuser";
                wizard.TextBox_TORVETO_Kennwort.Text = "geheim";
            });
            // Presses without waiting, so the check results are read as soon as the click has
            // returned.
            Weiter();
        }

        private string NeueFreigabe()
        {
            // Eight hex characters of a GUID keep the folders of different tests apart.
            string name = "wz_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Directory.CreateDirectory(Path.Combine(programm.Dir, name));
            // For example, Dir /tmp/wizard_abc with name wz_12345678 gives
            // \\tmp\wizard_abc\wz_12345678, which names the folder just created.
            return @"\\tmp\" + Path.GetFileName(programm.Dir) + @"\" + name;
        }

        [Fact]
        public void Freigabe_WirdGespeichertUndGeprueft_KeinUncPfadAbgelehnt()
        {
            var check = ti.torvetoEinrichterCheck;
            string share = NeueFreigabe();
            Wizard(() =>
            {
                // A local path fails the path check with status 1, and the button keeps the text
                // Prüfen, so the wizard does not move on.
                Freigabe(Path.Combine(programm.Dir, "lokal"));
                Assert.Equal(1, check.check_Freigabe_Pfad.CheckStatus);
                Assert.Contains("muss mit '\\\\' beginnen", check.check_Freigabe_Pfad.Message);
                Assert.Equal("Prüfen", Lesen(() => wizard.Button_Einrichter_Weiter.Text));

                Freigabe(share);
                Assert.Equal(share, ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Name);
                Assert.Equal("tftpuser", ti.torveto_DB_Global.DsTorveToGlobal.Freigabe_Benutzer);
                Assert.Equal(0, check.check_Freigabe_Pfad.CheckStatus);
                Assert.Equal(0, check.check_Freigabe_Zugriff.CheckStatus);
                Assert.Contains("net use " + share.Substring(1) + @" /user:SCHULE\tftpuser geheim", File.ReadAllText(programm.Log));
                Assert.Equal("Weiter", Lesen(() => wizard.Button_Einrichter_Weiter.Text));
            });
        }

        [Fact]
        public void WinServer_RichtetFreigabeTftpUndDhcpMitDenWerkzeugenEin()
        {
            // this computer stands as the server named in the share \\tmp\...
            ti.varWinServer.Name = "tmp";
            ti.varWinServer.LogonServer = "tmp";
            string name = "wzs_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string lokal = "/tmp/" + name;
            string exe = Path.Combine(programm.App, "Tftpd64", "tftpd64_svc.exe");
            // Falls back to a fixed address when the computer reports none.
            string ip = ti.varWinServer.IPs.FirstOrDefault() ?? "10.0.0.5";
            var check = ti.torvetoEinrichterCheck;
            try
            {
                Wizard(() =>
                {
                    Freigabe(@"\\tmp\" + name);
                    Ui.Run(() => wizard.CheckBox_winServer.Checked = true);
                    Weiter();
                    Ui.Run(() =>
                    {
                        Assert.Equal("WinServerEinrichten", wizard.AdvancedWizard_Einrichter.CurrentPage.Name);
                        Assert.Equal(lokal, wizard.Textbox_winServer_LokalerOrdner.Text);
                        Assert.Equal("Einrichten", wizard.Button_Einrichter_Weiter.Text);
                        wizard.ComboBox_winServer_ServerIP.Text = ip;
                        wizard.TextBox_winServer_DhcpBereich.Text = "10.0.0.0";
                    });
                    // The log is emptied so that the assertions below see only the commands of the
                    // Einrichten step.
                    File.Delete(programm.Log);
                    Weiter();
                });
                string log = File.ReadAllText(programm.Log);
                Assert.Contains("net share " + name + "\n", log);
                Assert.Contains("icacls " + lokal + " /grant tftpuser:(CI)(OI)(F)\n", log);
                Assert.Contains("net share " + name + "=" + lokal + " /GRANT:tftpuser,FULL /GRANT:administratoren,FULL\n", log);
                Assert.Contains("sc create Tftpd32_svc binPath= " + exe + " DisplayName= Tftpd64 Service start= auto\n", log);
                Assert.Contains("sc start Tftpd32_svc\n", log);
                Assert.Contains("netsh advfirewall firewall add rule name=TFTP64 dir=in action=allow program=" + exe + "\n", log);
                Assert.Contains("netsh dhcp server \\tmp scope 10.0.0.0 set optionvalue 066 STRING " + ip + "\n", log);
                Assert.Contains("netsh dhcp server \\tmp scope 10.0.0.0 set optionvalue 067 STRING bootloader.pxe\n", log);
                Assert.True(Directory.Exists(lokal));
                Assert.Equal(0, check.check_Freigabe_Pfad.CheckStatus);
                Assert.Equal(0, check.check_WinServer.CheckStatus_TFTP);
                Assert.Equal(0, check.check_WinServer.CheckStatus_DHCP);
                // The server setup must leave the TFTP root in TORVETO.ini at /tmp.
                Assert.Equal("/tmp", new MiriLia.IniFile(Path.Combine(programm.App, "TORVETO.ini")).IniReadValue("SERVER", "ServerTftpRootordner", ""));
            }
            finally
            {
                // lokal lies directly under /tmp and outside Dir, so the fixture would not remove
                // it; the switch is reset so other tests start with the server setup turned off.
                ti.varEinstellung.WinServer_Enable = false;
                if (Directory.Exists(lokal))
                    Directory.Delete(lokal, true);
            }
        }

        [Fact]
        public void Dateien_LadenKopierenWinPEEinstellenUndSetupKopieren()
        {
            string share = NeueFreigabe();
            // For example, \\tmp\wizard_abc\wz_1 becomes //tmp/wizard_abc/wz_1, and dropping the
            // first character leaves the local folder /tmp/wizard_abc/wz_1.
            string lokal = share.Replace('\\', '/').Substring(1);
            var check = ti.torvetoEinrichterCheck;
            Wizard(() =>
            {
                Freigabe(share);
                Weiter();
                Assert.Equal("DateiLokal", Lesen(() => wizard.AdvancedWizard_Einrichter.CurrentPage.Name));

                // download: the WinPE images from the server named in the version list
                Assert.Equal("Download", Lesen(() => wizard.Button_Einrichter_Weiter.Text));
                Weiter(true);
                foreach (var datei in programm.Dateien)
                    Assert.Equal(datei.Value, File.ReadAllBytes(Path.Combine(programm.App, @"SERVER\PXE\boot", datei.Key.Substring(8, 3), datei.Key)));
                Assert.Equal(0, check.check_Programmverzeichnis_DateiExist.CheckStatus);
                Assert.Equal(0, check.check_Programmverzeichnis_PEimageLng.CheckStatus);
                Assert.Equal("Weiter", Lesen(() => wizard.Button_Einrichter_Weiter.Text));
                Weiter();

                // copy: the program's PXE folder onto the share
                Assert.Equal("Kopieren", Lesen(() => wizard.Button_Einrichter_Weiter.Text));
                Weiter(true);
                Assert.Equal(0, check.check_Freigabe_AllFilesExist.CheckStatus);
                Assert.True(File.Exists(Path.Combine(lokal, "pxelinux.cfg/default")));
                Assert.Equal(programm.Dateien["winpe10_x64.wim"], File.ReadAllBytes(Path.Combine(lokal, "boot/x64/winpe10_x64.wim")));
                Weiter();

                // WinPE fix: the share, user and password block written into both images on the share
                Assert.Equal("PEImageFix", Lesen(() => wizard.AdvancedWizard_Einrichter.CurrentPage.Name));
                // Status 1 before the step shows that the images on the share do not yet carry the
                // share block.
                Assert.Equal(1, check.check_Freigabe_PEimage_FixShare.CheckStatus);
                Weiter();
                Assert.Equal(0, check.check_Freigabe_PEimage_FixShare.CheckStatus);
                var x86 = ti.wimIni.VarImagePE_Share.x86;
                Assert.Equal(share, x86.Share);
                Assert.Equal(@"SCHULE\tftpuser", x86.ShareUser);
                Assert.Equal("geheim", x86.SharePassword);
                byte[] bild = File.ReadAllBytes(Path.Combine(lokal, "boot/x86/winpe10_x86.wim"));
                // The 176 bytes come from Laenge=B0, read at the offset the wizard took from the
                // image's ini.
                string block = Encoding.ASCII.GetString(bild, (int)x86.Offset, 176);
                Assert.StartsWith("rem TORVETO_SET0", block);
                Assert.Contains("SET s2=" + share, block);
                // Finding wpeinit right after the block shows that the written block kept its
                // length of 176 bytes.
                Assert.Equal("wpeinit", Encoding.ASCII.GetString(bild, (int)x86.Offset + 176, 7));
                Assert.True(Lesen(() => wizard.CheckBox_Kennwort_WinPE_x64.Checked));
                Weiter();

                // new operating system: the Windows setup copied into its image folder on the share
                string setup = Path.Combine(programm.Dir, "setup_" + Path.GetFileName(lokal));
                Directory.CreateDirectory(Path.Combine(setup, "sources"));
                File.WriteAllText(Path.Combine(setup, "sources", "install.wim"), "wim");
                Ui.Run(() =>
                {
                    Assert.Equal("Betriebssystem", wizard.AdvancedWizard_Einrichter.CurrentPage.Name);
                    Assert.True(wizard.RadioButton_BetriebssystemNeu.Checked);
                    wizard.ComboBox_Betriebssystem_ImageOrdner.Text = "Win10";
                    wizard.CheckBox_DateienKopieren.Checked = true;
                    wizard.TextBox_Betriebssystem_SetupQuelle.Text = setup;
                    Assert.Equal("Kopieren", wizard.Button_Einrichter_Weiter.Text);
                });
                Weiter(true);
                Assert.Equal("wim", File.ReadAllText(Path.Combine(lokal, "images/isos/Win10/sources/install.wim")));
                Assert.Equal("Weiter", Lesen(() => wizard.Button_Einrichter_Weiter.Text));
            });
        }

        [Fact]
        public void Einstellung_SchreibtCheckUpdateUndLastDBLoad()
        {
            Ui.Run(() =>
            {
                using (var form = new Form_TORVETO_Einstellung())
                {
                    form.Show();
                    // Save stays disabled until a setting changes.
                    Assert.False(form.Button_Speichern.Enabled);
                    form.CheckBox_EinstellungProgramm_Update.Checked = false;
                    form.CheckBox_EinstellungProgramm_LetzteDatenbank.Checked = true;
                    form.Button_Speichern.PerformClick();
                }
            });
            var ini = new MiriLia.IniFile(Path.Combine(programm.App, "TORVETO.ini"));
            Assert.Equal("False", ini.IniReadValue("EINSTELLUNG", "CheckUpdate", ""));
            Assert.Equal("True", ini.IniReadValue("DATEIEN", "LastDBLoad", ""));
            // as the program reads them at its next start
            ti.torvetoProgrammIni.Get_Settings();
            Assert.False(ti.varEinstellung.Update);
            Assert.True(ti.varEinstellung.LastDBLoad);
        }
    }
}
