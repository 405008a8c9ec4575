// Stand-in for the HD-Guard master program's live data (HDMShare): its licences (signatures),
// clients and rooms, held in memory as singletons, and the client record sent over the gate.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace HDMShare
{
    public class SignatureStrk
    {
        public string Name;
        public readonly List<string> ClientNames = new List<string>();

        public void RemoveClient(string clientName)
        {
            ClientNames.Remove(clientName);
        }
    }

    public class Signatures
    {
        private static readonly Signatures instance = new Signatures();
        public Dictionary<string, SignatureStrk> Signaturelist = new Dictionary<string, SignatureStrk>();

        public static Signatures GetInstance() => instance;

        /// <summary>Takes up the licence of every client the master holds.</summary>
        public void LoadSignatures()
        {
            foreach (var client in Clients.GetInstance().Clientlist.Values.Where(c => c.Signature != null))
            {
                AddOrModifyLicense(client.Signature.Name);
            }
        }

        public SignatureStrk AddOrModifyLicense(string name)
        {
            if (!Signaturelist.TryGetValue(name, out var signature))
            {
                signature = new SignatureStrk { Name = name };
                Signaturelist.Add(name, signature);
            }
            return signature;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tClientData9005
    {
        public int HDGUARDStatus;
        public int productState;
        public int Online;
        public int ClientReference;
        public int Version;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)] public byte[] Mac;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)] public byte[] Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] SerialNumber;
    }

    /// <summary>A client record read from a gate package; the lengths count up to the first zero.</summary>
    public struct tClientDataDefault
    {
        public int Online;
        public byte[] Name;
        public uint NameLen;
        public byte[] Mac;
        public uint MacLen;
        public byte[] Signature;
        public uint SignatureLen;
    }

    public class ClientStrk
    {
        public string Name;
        public string Mac;
        public SignatureStrk Signature;
        public DateTime Timestamp;
        public bool Online;

        public void ConvertFromtClientData(tClientDataDefault data, SignatureStrk signature, DateTime timestamp, bool isOnline)
        {
            Name = Encoding.Default.GetString(data.Name, 0, (int)data.NameLen).ToUpper();
            Mac = data.Mac == null ? "" : Encoding.Default.GetString(data.Mac, 0, (int)data.MacLen);
            Signature = signature;
            if (!signature.ClientNames.Contains(Name)) signature.ClientNames.Add(Name);
            Timestamp = timestamp;
            Online = data.Online != 0 && isOnline;
        }
    }

    public class ClientRoomStrk
    {
        public uint RoomID;
        public Point Position;
        public string Signature;

        public ClientRoomStrk(uint roomID, Point position, string signature)
        {
            RoomID = roomID;
            Position = position;
            Signature = signature;
        }
    }

    public class Clients
    {
        private static readonly Clients instance = new Clients();
        public Dictionary<string, ClientStrk> Clientlist = new Dictionary<string, ClientStrk>();
        /// <summary>The room place of each client, by client name.</summary>
        public Dictionary<string, ClientRoomStrk> ClientInsideRoomList = new Dictionary<string, ClientRoomStrk>();

        public static Clients GetInstance() => instance;
    }

    public class RoomStrk
    {
        private static uint lastID;

        public uint ID;
        public string ShowName;
        public uint ParentRoomID;
        public byte[] Image;
        public Point Position;
        public Point Size;
        public bool HdguardMode, TeacherConsoleEnabled, WOLAvailable, ShutdownAvailable, InternetLockAvailable,
            USBBlockAvailable, DarkenScreensAvailable, LockPrinterAvailable, MuteAudioAvailable;

        public RoomStrk ParentRoom
        {
            get => Rooms.GetInstance().Roomlist.TryGetValue(ParentRoomID, out var room) ? room : null;
            set => ParentRoomID = value?.ID ?? 0;
        }

        /// <summary>A room of the master; a new room gets the next free ID.</summary>
        public RoomStrk(string showName, byte[] image, Point position, Point size, bool newRoom)
        {
            ShowName = showName;
            Image = image;
            Position = position;
            Size = size;
            if (newRoom)
            {
                lock (Rooms.GetInstance())
                {
                    lastID = Math.Max(lastID, Rooms.GetInstance().Roomlist.Keys.DefaultIfEmpty(0u).Max()) + 1;
                    ID = lastID;
                }
            }
        }

        /// <summary>A room read back from its gate package (ConvertToByte).</summary>
        public RoomStrk(byte[] data)
        {
            using (var reader = new BinaryReader(new MemoryStream(data), Encoding.UTF8))
            {
                ID = reader.ReadUInt32();
                ParentRoomID = reader.ReadUInt32();
                ShowName = reader.ReadString();
                Position = new Point(reader.ReadInt32(), reader.ReadInt32());
                Size = new Point(reader.ReadInt32(), reader.ReadInt32());
                var flags = reader.ReadInt32();
                HdguardMode = (flags & 1) != 0;
                TeacherConsoleEnabled = (flags & 2) != 0;
                WOLAvailable = (flags & 4) != 0;
                ShutdownAvailable = (flags & 8) != 0;
                InternetLockAvailable = (flags & 16) != 0;
                USBBlockAvailable = (flags & 32) != 0;
                DarkenScreensAvailable = (flags & 64) != 0;
                LockPrinterAvailable = (flags & 128) != 0;
                MuteAudioAvailable = (flags & 256) != 0;
            }
        }

        public byte[] ConvertToByte()
        {
            var stream = new MemoryStream();
            using (var writer = new BinaryWriter(stream, Encoding.UTF8))
            {
                writer.Write(ID);
                writer.Write(ParentRoomID);
                writer.Write(ShowName ?? "");
                writer.Write(Position.X);
                writer.Write(Position.Y);
                writer.Write(Size.X);
                writer.Write(Size.Y);
                bool[] flags = { HdguardMode, TeacherConsoleEnabled, WOLAvailable, ShutdownAvailable, InternetLockAvailable,
                    USBBlockAvailable, DarkenScreensAvailable, LockPrinterAvailable, MuteAudioAvailable };
                writer.Write(flags.Select((f, i) => f ? 1 << i : 0).Sum());
            }
            return stream.ToArray();
        }
    }

    public class Rooms
    {
        private static readonly Rooms instance = new Rooms();
        public Dictionary<uint, RoomStrk> Roomlist = new Dictionary<uint, RoomStrk>();

        public static Rooms GetInstance() => instance;

        public void AddOrModifyRoom(RoomStrk room)
        {
            Roomlist[room.ID] = room;
        }

        public RoomStrk GetRoomByName(string name)
        {
            return Roomlist.Values.FirstOrDefault(r => r.ShowName == name);
        }
    }
}
