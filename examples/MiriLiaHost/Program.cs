// Example host of MiriLia: plays the part of the HD-Guard master program (stubs/HDMShare,
// stubs/DalsanoGate). It creates two rooms and two clients on the master's gate, makes a package
// zip, and queues Load, Room, Client, Paket and Close through MiriLia.Database. The process ends
// when the database worker has run the Close job; the database file then lies beside this exe.
using System;
using System.IO;
using System.Text;
using HDMShare;
using ICSharpCode.SharpZipLib.Zip;
using MiriLia;

namespace MiriLiaHost
{
    internal static class Program
    {
        private static void Main()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;

            // The master's licence and its gate connection; packages put on the gate come back
            // through the proxy and fill the master's rooms and clients.
            Signatures.GetInstance().AddOrModifyLicense("ABCDE");
            var proxy = new Proxy();
            proxy.Init(folder, () => { }, () => false, (method, args) => method.DynamicInvoke(args));
            proxy.Init_Proxy();

            Proxy.Room_Create_Main("Schule", null);
            Proxy.Room_Create_Main("Raum 101", "Schule");
            Proxy.Client_Create_Main("PC101-01", "00:11:22:33:44:01", "ABCDE-FGHIJ-KLMNO-PQRST", "Raum 101");
            Proxy.Client_Create_Main("PC101-02", "00:11:22:33:44:02", "ABCDE-FGHIJ-KLMNO-PQRST", "Raum 101");

            var paket = Path.Combine(folder, "Beispielpaket.zip");
            MakePaket(paket);

            var database = new Database();
            database.Thread_Load();
            database.Thread_Room();
            database.Thread_Client();
            database.Thread_Paket(new[] { paket, "" });
            database.Thread_Close();
            Console.WriteLine("MiriLia: jobs queued; the worker writes the database in " + folder);
        }

        private static void MakePaket(string path)
        {
            using (var zip = new ZipOutputStream(File.Create(path)))
            {
                Add(zip, "DksPacket.ini", "[PACKET]\r\nID=BSP-001\r\nName=Beispielpaket\r\nVersion=1.0\r\n" +
                                          "Creator=MiriLiaHost\r\nInstall=setup.cmd\r\nUninstallCmd=uninstall.cmd\r\n" +
                                          "Typ=Software\r\nRetCodeOK=3010\r\n");
                Add(zip, "DksPacket.txt", "Beispielpaket des Hosts.\r\n");
                Add(zip, "setup.cmd", "@echo Beispielpaket\r\n");
            }
        }

        private static void Add(ZipOutputStream zip, string name, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            zip.PutNextEntry(new ZipEntry(name));
            zip.Write(bytes, 0, bytes.Length);
            zip.CloseEntry();
        }
    }
}
