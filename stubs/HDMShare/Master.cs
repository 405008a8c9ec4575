// Stand-in for the HD-Guard master program (HDMShare): its path, its options (an unlicensed
// trial master), its connection to the gate and the shared functions that put rooms and clients
// on the gate. Rooms, clients and signatures are held in memory (Data.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using DalsanoGate;
using DalsanoGateLib;

namespace HDMShare
{
    public static class HDGUARDmaster
    {
        public static string PathApplication;
    }

    /// <summary>
    /// The master's options. The stand-in master holds no licence: it never reports the HD-Guard
    /// OS option, and covers only a trial number of clients.
    /// </summary>
    public class Options
    {
        private const int TrialMaxClients = 5;
        private string seed;

        public bool HDGUARDos { get; private set; }
        public int MasterSerialMaxClients { get; private set; }

        public void Authenticate(string inSeed)
        {
            seed = inSeed;
        }

        public void LoadOptions()
        {
            HDGUARDos = false;
            MasterSerialMaxClients = string.IsNullOrEmpty(seed) ? 0 : TrialMaxClients;
        }
    }

    public class HDMComDll
    {
        private static HDMComDll instance;
        public GateClient theGateClient = new GateClient();

        public static HDMComDll GetInstance(bool create)
        {
            return instance ?? (instance = new HDMComDll());
        }

        public static byte[] StructureToByteArray(object structure)
        {
            var bytes = new byte[Marshal.SizeOf(structure)];
            var handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(structure, handle.AddrOfPinnedObject(), false);
            }
            finally
            {
                handle.Free();
            }
            return bytes;
        }
    }

    public static class SharedFunctions
    {
        private static readonly string[] MasterNamespaces = { "ROOM", "ROOMIMAGE", "ROOMCLIENTS", "WORKGROUPCLIENTS" };

        private static GateClient Gate => HDMComDll.GetInstance(false).theGateClient;

        /// <summary>XOR with the key, as Base64.</summary>
        public static string CryptString(string text, string key)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            var keyBytes = Encoding.UTF8.GetBytes(string.IsNullOrEmpty(key) ? "\0" : key);
            for (var i = 0; i < bytes.Length; i++) bytes[i] ^= keyBytes[i % keyBytes.Length];
            return Convert.ToBase64String(bytes);
        }

        /// <summary>Subscribes the master's namespaces and one per licence (signature).</summary>
        public static void RegisterNeededNamespaces(GateClient gateClient)
        {
            foreach (var name in MasterNamespaces) gateClient.setNamespace(name);
            var signatures = Signatures.GetInstance();
            lock (signatures)
            {
                foreach (var name in signatures.Signaturelist.Keys) gateClient.setNamespace(name);
            }
        }

        public static void ConnectToTheGate()
        {
            Gate.connect();
        }

        public static tClientDataDefault ConvertClientDataToClientDataDefault(byte[] data)
        {
            var result = new tClientDataDefault();
            if (data == null || data.Length < Marshal.SizeOf(typeof(tClientData9005))) return result;
            var handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            tClientData9005 raw;
            try
            {
                raw = (tClientData9005)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(tClientData9005));
            }
            finally
            {
                handle.Free();
            }
            result.Online = raw.Online;
            result.Name = raw.Name;
            result.NameLen = Length(raw.Name);
            result.Mac = raw.Mac;
            result.MacLen = Length(raw.Mac);
            result.Signature = raw.SerialNumber;
            result.SignatureLen = Length(raw.SerialNumber);
            return result;
        }

        private static uint Length(byte[] text)
        {
            var end = Array.IndexOf(text, (byte)0);
            return (uint)(end < 0 ? text.Length : end);
        }

        public static void DeleteAllClientPackages(ClientStrk client)
        {
            DeleteAllClientPackages(client.Name, client.Signature?.Name);
        }

        public static void DeleteAllClientPackages(string clientName, string signatureName)
        {
            var name = HttpUtility.UrlEncode(clientName);
            if (!string.IsNullOrEmpty(signatureName))
            {
                Gate.deletePackage(signatureName, name);
                Gate.deletePackage(signatureName + "_EXTENDEDDATA", name);
            }
            Gate.deletePackage("ROOMCLIENTS", name);
        }

        public static bool ClientsAreCoveredByMasterLicense(int maxClients)
        {
            return Clients.GetInstance().Clientlist.Count <= maxClients;
        }

        /// <summary>Moves the clients of a room into another room.</summary>
        public static void SendRoomClients(uint roomID, uint toRoomID)
        {
            var inRoom = Clients.GetInstance().ClientInsideRoomList.Where(c => c.Value.RoomID == roomID).ToList();
            foreach (var client in inRoom)
            {
                PutRoomClientData(client.Key, new ClientRoomStrk(toRoomID, client.Value.Position, client.Value.Signature));
            }
        }

        /// <summary>Puts a client's room place on the gate: "room|x|y[|signature]".</summary>
        public static void PutRoomClientData(string clientName, ClientRoomStrk data)
        {
            var text = data.RoomID + "|" + data.Position.X + "|" + data.Position.Y;
            if (data.Signature != null) text += "|" + data.Signature;
            Gate.putPackage(new GatePackage
            {
                Version = 1,
                Name = HttpUtility.UrlEncode(clientName.ToUpper()),
                Namespace = "ROOMCLIENTS",
                Data = Encoding.Default.GetBytes(text),
                isLocal = true,
                isOnline = true
            });
        }
    }
}
