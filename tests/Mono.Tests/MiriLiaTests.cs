/*
 * Tests MiriLia's IniFile on a temporary file, and its Database worker against a local HD-Guard
 * master set up through Proxy, Rooms and Signatures. The worker test seeds the master with rooms
 * and a client, then triggers Database jobs. Each job returns before its result is in the SQLite
 * file, so Until polls the file. Rows are read back through the SQL_Library table classes into
 * TabelleGruppe, TabelleComputer and TabellePaket values and compared with the master's data.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using HDMShare;
using ICSharpCode.SharpZipLib.Zip;
using MiriLia;
using SQL_Library;
using Xunit;
using static SQL_Library.Typ;

namespace Mono.Tests
{
    // MiriLia (001): IniFile over the kernel32 stand-in, and the database worker driven through
    // Database by the stand-in HD-Guard master (stubs/HDMShare, stubs/DalsanoGate).
    public class MiriLiaTests
    {
        [Fact]
        public void IniFile_WritesAndReadsValuesKeysSectionsAndDefault()
        {
            var path = Path.Combine(Path.GetTempPath(), "mirilia-" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                var ini = new IniFile(path);
                ini.IniWriteValue("PACKET", "Name", "Paket A");
                ini.IniWriteValue("PACKET", "Install", "setup.cmd");
                ini.IniWriteValue("RETURN_CODE", "OK", "0");

                Assert.Equal("Paket A", ini.IniReadValue("PACKET", "Name", ""));
                // Keys and sections come back in the order they were first written.
                Assert.Equal(new[] { "Name", "Install" }, ini.IniReadKeys("PACKET"));
                Assert.Equal(new[] { "PACKET", "RETURN_CODE" }, ini.IniReadSections());
                Assert.Equal("fehlt", ini.IniReadValue("PACKET", "Version", "fehlt"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        // One worker per process (Database's state is static): load, package, deletes, close.
        [Fact]
        public void Worker_SyncsMasterRoomsAndClients_InsertsPaket_DeletesRoomAndClient()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            var dbPath = Path.Combine(folder, "HDGUARD_DKI.db");
            // The file is removed first so that rows from an earlier run cannot satisfy the polls
            // below.
            File.Delete(dbPath);

            // The master holds a licence, a room "Labor" inside "Haus" and a client in it.
            Signatures.GetInstance().AddOrModifyLicense("TESTS");
            var proxy = new Proxy();
            // The last callback invokes each delegate directly with its arguments on the calling
            // thread.
            proxy.Init(folder, () => { }, () => false, (method, args) => method.DynamicInvoke(args));
            proxy.Init_Proxy();
            Proxy.Room_Create_Main("Haus", null);
            Proxy.Room_Create_Main("Labor", "Haus");
            Proxy.Client_Create_Main("pc-labor", "00:11:22:33:44:55", "TESTS-AAAAA-BBBBB-CCCCC", "Labor");
            var labor = Rooms.GetInstance().GetRoomByName("Labor");

            var database = new Database();
            try
            {
                database.Thread_Load();
                // Thread_Load only starts the job, so polling continues until at least one
                // computer row has arrived.
                var rows = Until(dbPath, cmd => Tuple.Create(Groups(cmd), Computers(cmd)), r => r.Item2.Count > 0);
                var haus = rows.Item1.Single(g => g.NameShow == "Haus");
                var laborRow = rows.Item1.Single(g => g.NameShow == "Labor");
                Assert.Equal(labor.ID, laborRow.HDG_ID);
                // A child group's Name is the parent path joined with a dot, while NameShow keeps
                // the plain room name.
                Assert.Equal("Haus.Labor", laborRow.Name);
                Assert.Equal(haus.IDX, laborRow.IDX_PARENTS);
                var client = rows.Item2.Single();
                // The client name is stored in upper case, which is also the form
                // Thread_Client_Delete is given below.
                Assert.Equal("PC-LABOR", client.Name);
                Assert.Equal("00:11:22:33:44:55", client.MAC_Adresse);
                Assert.Equal(laborRow.IDX, client.IDX_GLOBAL_GROUPS);

                // No RETURN_CODE section: the return code comes from PACKET/RetCodeOK.
                var zip = Path.Combine(folder, "mirilia-paket.zip");
                MakeZip(zip, "[PACKET]\r\nID=T-1\r\nName=Testpaket\r\nInstall=setup.cmd\r\nTyp=Wartung\r\nRetCodeOK=3010\r\n",
                    "Hinweis zum Paket");
                // The job gets the zip path and an empty string; the row is built from
                // pkg/DksPacket.ini and the note from pkg/DksPacket.txt in the archive.
                database.Thread_Paket(new[] { zip, "" });
                var paket = Until(dbPath, cmd => Paket(cmd, "setup.cmd"), p => p.HasValue).Value;
                Assert.Equal("Testpaket", paket.Name);
                Assert.Equal(3010u, paket.ReturCodeOK);
                // With Typ=Wartung the row has Konfigurationspaket set and Uninstall clear.
                Assert.True(paket.Konfigurationspaket);
                Assert.False(paket.Uninstall);
                Assert.StartsWith("Hinweis zum Paket", paket.Hiweis);

                // Rooms are deleted by their master ID as text and clients by their stored name;
                // one poll waits for both deletions.
                database.Thread_Room_Delete(new[] { labor.ID.ToString() });
                database.Thread_Client_Delete(new[] { "PC-LABOR" });
                rows = Until(dbPath, cmd => Tuple.Create(Groups(cmd), Computers(cmd)),
                    r => r.Item2.Count == 0 && r.Item1.All(g => g.NameShow != "Labor"));
                Assert.Empty(rows.Item2);
                // Only Haus remains, so deleting Labor took no parent group with it.
                Assert.Equal(new[] { "Haus" }, rows.Item1.Select(g => g.NameShow));

                // A close queued while another job still runs is taken after it: its sync brings
                // the master's new room into the database.
                Proxy.Room_Create_Main("Keller", null);
                database.Thread_Client();
                // The pause lets the Thread_Client job start before the close is queued behind it.
                Thread.Sleep(600);
                database.Thread_Close();
                rows = Until(dbPath, cmd => Tuple.Create(Groups(cmd), Computers(cmd)), r => r.Item1.Any(g => g.NameShow == "Keller"));
                Assert.Contains(rows.Item1, g => g.NameShow == "Keller");
            }
            finally
            {
                // Stops the worker even when an assertion above failed, so it does not outlive the
                // test.
                database.Thread_Close();
            }
        }

        private static List<TabelleGruppe> Groups(SQLiteCommand cmd)
        {
            var list = new List<TabelleGruppe>();
            Tabelle_Gruppe_Global.Select_All(cmd, ref list);
            return list;
        }

        private static List<TabelleComputer> Computers(SQLiteCommand cmd)
        {
            var list = new List<TabelleComputer>();
            Tabelle_Computer_Global.Select_All(cmd, ref list);
            return list;
        }

        private static TabellePaket? Paket(SQLiteCommand cmd, string dateiName)
        {
            var paket = new TabellePaket { DateiName = dateiName };
            // Select_Dateiname fills the struct from the row matching its DateiName; the result is
            // null when no row has that file name.
            return Tabelle_Paket_DKI.Select_Dateiname(cmd, ref paket) ? paket : (TabellePaket?)null;
        }

        // Reads the database until the worker's result is there (60 s at most).
        private static T Until<T>(string dbPath, Func<SQLiteCommand, T> read, Func<T, bool> done)
        {
            // There are up to 240 rounds, 250 ms apart. The last value read is returned even when
            // done never held, which leaves the caller's assertions to fail.
            var result = default(T);
            for (var i = 0; i < 240; i++)
            {
                try
                {
                    // Nothing is read until the worker has created the file.
                    if (File.Exists(dbPath))
                    {
                        using (var con = SQL_Main.Open(dbPath, ""))
                        using (var cmd = new SQLiteCommand(con))
                        {
                            result = read(cmd);
                        }
                        // done is checked only after a successful read, so a round that threw
                        // keeps the earlier result.
                        if (done(result)) break;
                    }
                }
                catch (SQLiteException)
                {
                }
                Thread.Sleep(250);
            }
            return result;
        }

        private static void MakeZip(string path, string ini, string hinweis)
        {
            // Writes the INI and the note text as UTF-8 entries pkg/DksPacket.ini and
            // pkg/DksPacket.txt; disposing the stream finishes the archive.
            using (var zip = new ZipOutputStream(File.Create(path)))
            {
                foreach (var entry in new[] { Tuple.Create("pkg/DksPacket.ini", ini), Tuple.Create("pkg/DksPacket.txt", hinweis) })
                {
                    var bytes = Encoding.UTF8.GetBytes(entry.Item2);
                    zip.PutNextEntry(new ZipEntry(entry.Item1));
                    zip.Write(bytes, 0, bytes.Length);
                }
            }
        }
    }
}
