/*
 * Runs queued database jobs on a dedicated thread and keeps a SQLite database in step with the
 * room and client lists held by HDMShare. DoActionWorker takes all queued jobs every half second
 * and passes each to Thread_Main, which picks the work by the job's identity. Load and close jobs
 * open one connection, kept in _connection and _command, and call the sync helpers in a fixed
 * order over it. Room-delete, client-delete and client jobs open a connection themselves when
 * needed, and package inserts use a separate one with the caller's password. Database rows with no
 * HDMShare counterpart are either recreated there through Proxy or deleted.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

using HDMShare;

using MiriLia.RESOURCE;
using SQL_Library;
using static SQL_Library.Typ;

namespace MiriLia
{
	internal class Thread_DatabaseWorker
	{
        /// <summary>
        /// Set by Database_Open and used through _command by every sync helper; Syncron_Clients
        /// checks its state to decide whether to open a connection itself.
        /// </summary>
        private SQLiteConnection _connection;
        private SQLiteCommand _command;
        /// <summary>
        /// After Syncron_Rooms, holds the database room rows that matched no HDMShare room;
        /// Syncron_Rooms_Create acts on exactly these.
        /// </summary>
        private List<TabelleGruppe> _listRoomDatabase = new List<TabelleGruppe>();

        internal Thread_DatabaseWorker()
		{
			// Threads are foreground by default, so this one keeps the process alive until the
			// loop in DoActionWorker ends.
			Thread thread = new Thread(DoActionWorker) {Name = "ThreadDatabaseWorker"};
			thread.Start();
		}

		internal void DoActionWorker()
		{
            // Reused on each pass as a private copy of the jobs taken from the shared list.
            List<Class_DatabaseThreadData> threadData = new List<Class_DatabaseThreadData>();

            // The loop ends only after a pass that found no job once the flag is set, so a close
            // job queued while a batch is still running is taken and run on the next pass.
            do
			{
				// Jobs are picked up at most every half second, plus however long the previous
				// batch took.
				Thread.Sleep(500);
				lock (Database.DatabaseJobList)
				{
                    try
                    {
                        // The jobs are copied and the shared list is cleared under the lock, then
                        // run outside it. Callers can keep queuing during long database work, and
                        // jobs run in the order they were queued.
                        threadData.Clear();
                        if(Database.DatabaseJobList.Count > 0)
                        {
                            foreach (var datenObject in Database.DatabaseJobList)
                            {
                                threadData.Add(datenObject);
                            }
                            Database.DatabaseJobList.Clear();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                foreach (var datenObject in threadData)
                {
                    Trace.WriteLine(datenObject._ident);
                    Thread_Main(datenObject);
                }
            } while (!Database._isShutingDown || threadData.Count > 0);
		}

        /// <summary>
        /// Dispatches one job by comparing its identity with the Resource_Database constants; an
        /// identity that matches none of them does nothing.
        /// </summary>
        private void Thread_Main(Class_DatabaseThreadData inData)
        {
            if (inData._ident == RESOURCE.Resource_Database.ThreadIdentity00_Load)
            {
                // Load and close run only when Check_Database reports success.
                if (!Check_Database())
                {
                    return;
                }
                Syncron_Load();
            }
            if (inData._ident == RESOURCE.Resource_Database.ThreadIdentity04_Close)
            {
                if (!Check_Database())
                {
                    return;
                }

                Syncron_Close();
                return;
            }

            if (inData._ident == RESOURCE.Resource_Database.ThreadIdentity01_Room)
            {
                // Waits one second before the sync and clears _roomWork only afterwards, so
                // Thread_Room calls made in the meantime queue nothing.
                Thread.Sleep(1000);
                
                Syncron_Rooms_Main();

                Database._roomWork = false;
                return;
            }
            
            if (inData._ident == RESOURCE.Resource_Database.ThreadIdentity01_Room_Delete)
            {
                string[] strData = (string[]) inData._value;
                Room_Delete_HDGID(strData[0]);
                return;
            }
            
            if (inData._ident == RESOURCE.Resource_Database.ThreadIdentity02_Client)
            {
                Thread.Sleep(1000);

                // Called without its parameter, Syncron_Clients returns at once until a load has
                // set Database._firstSyncron.
                Syncron_Clients();

                Database._clientWork = false;
                return;
            }
            
            if (inData._ident==RESOURCE.Resource_Database.ThreadIdentity02_Client_Delete)
            {
                string [] strData = (string[])inData._value;
                Syncron_Clients_Delete(strData[0]);
                return;
            }

            if (inData._ident == RESOURCE.Resource_Database.ThreadIdentity03_Paket)
            {
                string[] strData = (string[])inData._value;
                // The first element is the package file and the second is the database password.
                Paket_Insert(strData[0], strData[1]);
                return;
            }
        }
        
        /// <summary>
        /// The folder of the host program. A host that loads this library into an AppDomain of its
        /// own has no entry assembly; there the domain's base folder stands for it.
        /// </summary>
        private static string Get_ApplicationPath()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            return entry != null ? Path.GetDirectoryName(entry.Location) : AppDomain.CurrentDomain.BaseDirectory;
        }

        private string Get_DatabaseFilePath()
        {
            // Returns null when the file does not exist; Database_Open and Paket_Insert then stop
            // without doing anything.
            string path = Path.Combine(Get_ApplicationPath(), RESOURCE.Resource_Datei.Datei_HDG_Datenbank);
            if (!File.Exists(path))
            {
                return (null);
            }
            return (path);
        }

        private bool Check_Database()
        {
            // Builds the same path as Get_DatabaseFilePath but passes it on without an existence
            // check, together with an empty password.
            string path = Path.Combine(Get_ApplicationPath(), RESOURCE.Resource_Datei.Datei_HDG_Datenbank);
            return(SQL_Library.DB_Syncron.Syncron_TestFirst_Main(path, ""));
        }
        
        private bool Database_Open()
        {
            string path = Get_DatabaseFilePath();
            if (path == null)
            {
                return (false);
            }
            // Opens with an empty password; the new connection and a command bound to it replace
            // whatever the fields held before.
            this._connection = SQL_Library.SQL_Main.Open(path, "");
            this._command = new SQLiteCommand(this._connection);
            return (true);
        }

        private void Database_Close()
        {
            SQL_Library.SQL_Main.Close(this._connection);
        }

        private void Syncron_Load()
        {
            // Polls until two readings taken five seconds apart show the same room and client
            // counts. For example, 10 rooms and then 12 means another round, while 12 and then 12
            // moves on. A load therefore always waits at least five seconds.
            while (true)
            {
                HDMShare.Rooms hdgRooms = HDMShare.Rooms.GetInstance();
                Clients hdgClients = HDMShare.Clients.GetInstance();

                int roomCount1 = hdgRooms.Roomlist.Count;
                int clientCount1 = hdgClients.Clientlist.Count;
                Thread.Sleep(5000);
                hdgRooms = HDMShare.Rooms.GetInstance();
                hdgClients = HDMShare.Clients.GetInstance();
                int roomCount2 = hdgRooms.Roomlist.Count;
                int clientCount2 = hdgClients.Clientlist.Count;

                if (roomCount1 == roomCount2 && clientCount1 == clientCount2)
                {
                    break;
                }
            }
            
            // The steps share one connection, and their order matters. NameShow is first derived
            // from the stored names, and then rooms are matched. Missing rooms are created in
            // HDMShare and matched again after a one-second pause. Full names and parent indexes
            // are then rebuilt from the HDG parent links, and finally clients are synced over the
            // still-open connection.
            Database_Open();

            Syncron_Room_SetNameShow();
            Syncron_Rooms();
            if (Syncron_Rooms_Create())
            {
                Thread.Sleep(1000);
                Syncron_Rooms();
            }

            Syncron_Room_SetName();
            Syncron_Room_SetIdxParents();

            Syncron_Clients(true);

            Database_Close();

            // Client jobs queued through Database.Thread_Client do their work only once this flag
            // is set.
            Database._firstSyncron = true;
        }

        /// <summary>
        /// Repeats the load's sync steps, but without waiting for stable counts and without the
        /// pause after creating rooms; _firstSyncron is left unchanged.
        /// </summary>
        private void Syncron_Close()
        {
            Database_Open();

            Syncron_Room_SetNameShow();
            Syncron_Rooms();
            if (Syncron_Rooms_Create())
            {
                Syncron_Rooms();
            }

            Syncron_Room_SetName();
            Syncron_Room_SetIdxParents();

            Syncron_Clients(true);

            Database_Close();
        }

        private void Syncron_Rooms_Main()
        {
        }

        private void Syncron_Rooms()
        {
            HDMShare.Rooms hdgRooms = HDMShare.Rooms.GetInstance();

            // Starts with every stored row counted as unmatched; each HDMShare room that finds its
            // row removes that row from the list.
            Tabelle_Gruppe_Global.Select_All(this._command, ref _listRoomDatabase);

            foreach (uint keyHDG in hdgRooms.Roomlist.Keys)
            {
                HDMShare.RoomStrk roomHDG = hdgRooms.Roomlist[keyHDG];

                TabelleGruppe roomDatabase = new TabelleGruppe {HDG_ID = roomHDG.ID};

                // Rows are matched first by HDG id and then by shown name. A row matched by name
                // gets the HDMShare id written into it by Syncron_Room_Update. A room that matches
                // neither is inserted as a new row.
                if (Tabelle_Gruppe_Global.Select_HDG_ID(this._command, ref roomDatabase))
                {
                    this._listRoomDatabase.Remove(roomDatabase);
                    // A row matched by id is rewritten only when its shown name or its parent id
                    // differs.
                    if (roomHDG.ShowName != roomDatabase.NameShow || roomHDG.ParentRoomID != roomDatabase.HDG_ID_PARENTS)
                    {
                        Syncron_Room_Update(roomHDG, roomDatabase);
                    }
                }
                else
                {
                    roomDatabase.NameShow = roomHDG.ShowName;
                    if (Tabelle_Gruppe_Global.Select_NameShow(this._command, ref roomDatabase))
                    {
                        this._listRoomDatabase.Remove(roomDatabase);
                        Syncron_Room_Update(roomHDG, roomDatabase);
                    }
                    else
                    {
                        Syncron_Room_Insert(roomHDG);
                    }
                }
            }
        }
        
        private bool Syncron_Rooms_Create()
        {
            bool ret = false;

            foreach (var roomDatabase in this._listRoomDatabase)
            {
                // Rows with IDX 0 are skipped. An unmatched row that was never linked to HDMShare
                // (HDG_ID 0) is created there. A row that was linked but whose room no longer
                // exists is deleted.
                if (roomDatabase.IDX != 0)
                {
                    if (roomDatabase.HDG_ID == 0)
                    {
                        // The dotted Name supplies the new room and its parent: Haus.Etage1.Raum3
                        // gives Raum3 under Etage1, and a name without a dot gives a null parent.
                        string namePart = "";
                        string[] nameParts = roomDatabase.Name.Split('.');
                        int lastIndex = nameParts.Length - 1;
                        namePart = nameParts[lastIndex];

                        string nameParentPart = null;
                        if (lastIndex > 0)
                        {
                            nameParentPart = nameParts[lastIndex - 1];
                        }
                        Proxy.Room_Create_Main(namePart, nameParentPart);
                        ret = true;
                    }
                    else
                    {
                        Syncron_Room_Delete_IDX(roomDatabase.IDX);
                    }
                }
            }

            // True when at least one room creation was requested, which tells the caller to match
            // rooms again.
            return ret;
        }

        /// <summary>
        /// Rebuilds each row's dotted Name by prefixing the shown names of its ancestors, found
        /// through HDG_ID_PARENTS in the same snapshot. For Raum3 under Etage1 under Haus, whose
        /// parent id is 0, the name becomes Haus.Etage1.Raum3. Rows with an empty shown name are
        /// skipped, and only changed names are written.
        /// </summary>
        private void Syncron_Room_SetName()
        {
            List<TabelleGruppe> tabelleGruppen = new List<TabelleGruppe>();
            Tabelle_Gruppe_Global.Select_All(_command, ref tabelleGruppen);

            foreach (var roomDatabase in tabelleGruppen)
            {
                uint idParents =0;
                string lastName = roomDatabase.NameShow;
                if (String.IsNullOrEmpty(roomDatabase.NameShow))
                {
                    continue;
                }
                idParents = roomDatabase.HDG_ID_PARENTS;
                while (idParents != 0)
                {
                    TabelleGruppe findRoomDatabase = tabelleGruppen.Find(p => p.HDG_ID == idParents);

                    lastName = findRoomDatabase.NameShow + "." + lastName;
                    idParents = findRoomDatabase.HDG_ID_PARENTS;
                }
                if (roomDatabase.Name != lastName)
                {
                    TabelleGruppe dst = roomDatabase;
                    dst.Name = lastName;
                    Tabelle_Gruppe_Global.Update(_command, dst);
                }
            }
        }

        /// <summary>
        /// Sets each row's NameShow to the last dot-separated part of its Name, so a Name without
        /// dots is used whole; only rows where the value differs are written.
        /// </summary>
        private void Syncron_Room_SetNameShow()
        {
            List<TabelleGruppe> tabelleGruppen = new List<TabelleGruppe>();
            Tabelle_Gruppe_Global.Select_All(_command, ref tabelleGruppen);

            foreach (var roomDatabase in tabelleGruppen)
            {
                string name = "";
                string[] nameParts = roomDatabase.Name.Split('.');
                int lastIndex = nameParts.Length-1;
                name = nameParts[lastIndex];
                // Setze NameShow
                if (name != roomDatabase.NameShow)
                {
                    TabelleGruppe temp = roomDatabase;
                    temp.NameShow = name;
                    Tabelle_Gruppe_Global.Update(_command, temp);
                }
            }
        }
        
        /// <summary>
        /// Maps each row's HDG parent id to the parent row's database IDX. Top-level rows (parent
        /// id 0) get -1, and all others get the IDX of the row whose HDG_ID equals their parent id.
        /// Only changed rows are written. This step depends on the rows already carrying their HDG
        /// ids.
        /// </summary>
        private void Syncron_Room_SetIdxParents()
        {
            List<TabelleGruppe> tabelleGruppen = new List<TabelleGruppe>();
            Tabelle_Gruppe_Global.Select_All(_command, ref tabelleGruppen);

            foreach (var roomDatabase in tabelleGruppen)
            {
                TabelleGruppe temp = roomDatabase;
                if (roomDatabase.HDG_ID_PARENTS == 0)
                {
                    if (roomDatabase.IDX_PARENTS == -1)
                    {
                        continue;
                    }
                    else
                    {
                        temp.IDX_PARENTS = -1;
                    }
                }
                else
                {
                    TabelleGruppe hasParent =
                        tabelleGruppen.Find(p => p.HDG_ID == roomDatabase.HDG_ID_PARENTS);
                    if (roomDatabase.IDX_PARENTS == hasParent.IDX)
                    {
                        continue;
                    }
                    else
                    {
                        temp.IDX_PARENTS = hasParent.IDX;
                    }
                }
                Tabelle_Gruppe_Global.Update(_command, temp);
            }
        }
        
        /// <summary>
        /// Stores only the shown name and the two HDG ids; Name and IDX_PARENTS are filled in later
        /// by Syncron_Room_SetName and Syncron_Room_SetIdxParents.
        /// </summary>
        private bool Syncron_Room_Insert(HDMShare.RoomStrk roomHDG)
        {
            TabelleGruppe grp = new TabelleGruppe
            { 
                NameShow = roomHDG.ShowName,
                HDG_ID = roomHDG.ID,
                HDG_ID_PARENTS = roomHDG.ParentRoomID
            };
            return (Tabelle_Gruppe_Global.Insert(_command, grp));
        }

        /// <summary>
        /// Overwrites the shown name, HDG id and parent id with the HDMShare values before writing
        /// the row; setting the HDG id is what links a row that was matched by name.
        /// </summary>
        private bool Syncron_Room_Update(HDMShare.RoomStrk roomHDG, TabelleGruppe roomDatabase)
        {
            roomDatabase.NameShow = roomHDG.ShowName;
            roomDatabase.HDG_ID = roomHDG.ID;
            roomDatabase.HDG_ID_PARENTS = roomHDG.ParentRoomID;
            return(Tabelle_Gruppe_Global.Update(_command, roomDatabase));
        }

        private bool Syncron_Room_Delete_IDX(int idx)
        {
            return (Tabelle_Gruppe_Global.Delete_IDX(_command, idx));
        }

        /// <summary>
        /// Opens and closes its own connection around the delete and passes the id on as the string
        /// taken from the job.
        /// </summary>
        private bool Room_Delete_HDGID(string id)
        {
            Database_Open();
            bool ret = Tabelle_Gruppe_Global.Delete_hdgID(_command, id);
            Database_Close();
            return (ret);
        }

        private void Syncron_Clients(bool firstSyncron = false)
        {
            // Unless the caller passes true, nothing runs before the first load has completed.
            if (!firstSyncron && !Database._firstSyncron)
            {
                return;
            }
            
            // Opens a connection only when none is open, so calls from a load or close share
            // theirs; at the end it closes only a connection it opened here.
            bool openHere = this._connection == null || this._connection.State != System.Data.ConnectionState.Open;
            if (openHere)
            {
                Database_Open();
            }

            TabelleGruppe grpHdg = new TabelleGruppe();

            // Load from database
            List<TabelleComputer> clientsDatabase = new List<TabelleComputer>();
            Tabelle_Computer_Global.Select_All(this._command, ref clientsDatabase);

            // Load from hdg
            Clients hdgClients = Clients.GetInstance();
            foreach (var nameClientHDG in hdgClients.Clientlist.Keys)
            {
                HDMShare.ClientRoomStrk clientRoom;
                if (hdgClients.ClientInsideRoomList.TryGetValue(nameClientHDG, out clientRoom) && clientRoom != null)
                {
                    uint roomID = clientRoom.RoomID;
                    HDMShare.ClientStrk clientHDG = hdgClients.Clientlist[nameClientHDG];
                    
                    TabelleComputer clientDatabase = new TabelleComputer {Name = clientHDG.Name};
                
                    //Search client in Database
                    if (!Tabelle_Computer_Global.Select_Name(this._command, ref clientDatabase))
                    {
                        // Not found in Database
                        Syncron_Clients_Insert(clientHDG.Name, clientHDG.Mac, roomID);
                    }
                    else
                    {
                        // Found in Database
                        clientsDatabase.Remove(clientDatabase);
                        // Loads the client's current group. When that group's HDG id differs from
                        // the room HDMShare reports, the group for the reported room is looked up
                        // and the client row is repointed to it.
                        grpHdg = new TabelleGruppe {IDX = clientDatabase.IDX_GLOBAL_GROUPS};
                        Tabelle_Gruppe_Global.Select_IDX(_command, ref grpHdg);
                        if (roomID != grpHdg.HDG_ID)
                        {
                            grpHdg.HDG_ID = roomID;
                            Tabelle_Gruppe_Global.Select_HDG_ID(_command, ref grpHdg);
                            clientDatabase.IDX_GLOBAL_GROUPS = grpHdg.IDX;
                            Tabelle_Computer_Global.Update(_command, clientDatabase);
                        }
                    }
                }
            }
            
            // clients not found between hdg client call
            foreach (var clientDatabase in clientsDatabase)
            {
                // Each client still in this list has a database row but no matching HDMShare
                // entry, so it is recreated through Proxy with its MAC address, its license name
                // and the shown name of its group.
                grpHdg.IDX = clientDatabase.IDX_GLOBAL_GROUPS;
                Tabelle_Gruppe_Global.Select_IDX(_command, ref grpHdg);
                string liz = string.Empty;
                TabelleComputer clientDatabase2 = new TabelleComputer { IDX = clientDatabase.IDX };
                if (Tabelle_Computer2_Global.Select_IDX(_command, ref clientDatabase2))
                {
                    // The license name is reached through the second computer table's IDX_LIZENZ;
                    // if either lookup fails, the name stays empty.
                    TabelleLizenz lizenz = new TabelleLizenz() {IDX = clientDatabase2.IDX_LIZENZ};
                    if (Tabelle_Lizenz_Global.Select_Idx(_command, ref lizenz))
                    {
                        liz = lizenz.Name;
                    }
                }

                Proxy.Client_Create_Main(clientDatabase.Name, clientDatabase.MAC_Adresse, liz, grpHdg.NameShow);
            }

            if (openHere)
            {
                Database_Close();
            }
        }

        private bool Syncron_Clients_Insert(string name, string mac, uint roomID)
        {
            TabelleComputer client = new TabelleComputer();
            // The room's group is found by its HDG id and its IDX is stored in the client; the
            // other group references start at 0.
            TabelleGruppe grpHdg = new TabelleGruppe { HDG_ID = roomID };

            Tabelle_Gruppe_Global.Select_HDG_ID(_command, ref grpHdg);

            client.Name = name;
            client.MAC_Adresse = mac;
            client.IDX_GLOBAL_GROUPS = grpHdg.IDX;
            client.IDX_GLOBAL_PCW_PWD= 0;
            client.IDX_GLOBAL_LOGON_WIN= 0;
            client.IDX_GLOBAL_LOGON_REMOTE= 0;
            client.IDX_GLOBAL_SHARE= 0;

            return (Tabelle_Main_Computer.Insert(_command, ref client));
        }

        /// <summary>
        /// Over its own connection, removes the named client from both computer tables by its IDX;
        /// returns true whether or not the client existed.
        /// </summary>
        private bool Syncron_Clients_Delete(string clientName)
        {
            Database_Open();

            TabelleComputer client = new TabelleComputer() { Name = clientName };
            if (Tabelle_Computer_Global.Select_Name(_command, ref client))
            {
                Tabelle_Computer_Global.Delete_Idx(_command, client.IDX);
                Tabelle_Computer2_Global.Delete_Idx(_command, client.IDX);
            }

            Database_Close();
            return (true);
        }

        /// <summary>
        /// Reads the package's description from the archive and inserts it into the package table,
        /// using its own connection opened with the given password. It returns without changes when
        /// the database file is missing, the package cannot be read, or a row with the same install
        /// file name already exists.
        /// </summary>
        public void Paket_Insert(string pathPaketFile, string kennwortDatabase)
        {
            string pathDatabase = Get_DatabaseFilePath();
            if (pathDatabase == null)
            {
                return;
            }

            // Get data of package
            TabellePaket ds = new TabellePaket();
            if (!GetDS_Main(pathPaketFile, ref ds))
            {
                return;
            }

            var con = SQL_Library.SQL_Main.Open(pathDatabase, kennwortDatabase);
            var command = new SQLiteCommand(con);

            if (!Check_DS(command, ds.DateiName))
            {
                Tabelle_Paket_DKI.Insert(command, ds);
            }
            SQL_Library.SQL_Main.Close(con);
        }

        private static bool Check_DS(SQLiteCommand command, string dateiName)
        {
            TabellePaket tabellePaket = new TabellePaket() {DateiName = dateiName};
            return (Tabelle_Paket_DKI.Select_Dateiname(command, ref tabellePaket));
        }

        private static bool GetDS_Main(string pathPaket, ref TabellePaket dsPaket)
        {
            string pathPackage = Get_ApplicationPath();
            try
            {
                // The ini file is extracted next to the program, overwriting any earlier copy, and
                // is read from there.
                if (!ZIP.ExtractFile(pathPackage, pathPaket, RESOURCE.Resource_Datei.Datei_DksPaketIni))
                {
                    return (false);
                }

                string pathDksPaketIni = Path.Combine(pathPackage, RESOURCE.Resource_Datei.Datei_DksPaketIni);
                IniFile iniFile = new IniFile(pathDksPaketIni);

                dsPaket.ID = iniFile.IniReadValue(Resource_PaketIni.Section_PACKET, Resource_PaketIni.KeyKopf_ID, string.Empty);
                dsPaket.Name = iniFile.IniReadValue(Resource_PaketIni.Section_PACKET, Resource_PaketIni.KeyKopf_Name, string.Empty);
                dsPaket.Version = iniFile.IniReadValue(Resource_PaketIni.Section_PACKET, Resource_PaketIni.KeyKopf_Version, string.Empty);
                dsPaket.Creator = iniFile.IniReadValue(Resource_PaketIni.Section_PACKET, Resource_PaketIni.KeyKopf_Creator, string.Empty);
                dsPaket.DateiName = iniFile.IniReadValue(Resource_PaketIni.Section_PACKET, Resource_PaketIni.KeyInstall_Install, string.Empty);
                dsPaket.Uninstall = true;
                // Uninstall is true only when the ini gives an uninstall command.
                if (iniFile.IniReadValue(Resource_PaketIni.Section_PACKET, Resource_PaketIni.KeyUninstall_UninstallCmd,"") == "")
                {
                    dsPaket.Uninstall = false;
                }

                dsPaket.Konfigurationspaket = false;
                // The package is marked as a configuration package only when its type equals
                // Value_Wartung.
                if (iniFile.IniReadValue(Resource_PaketIni.Section_PACKET, Resource_PaketIni.KeyKopf_Typ,"") == Resource_PaketIni.Value_Wartung)
                {
                    dsPaket.Konfigurationspaket = true;
                }

                // The OK return code comes from the return-code section, then the packet section,
                // then Value_0. A value that is not an unsigned number makes Convert throw, and
                // the catch then returns false.
                string retCodeOK = iniFile.IniReadValue(Resource_PaketIni.Section_RETURN_CODE, Resource_PaketIni.KeyReturnCode_OK, string.Empty);
                if (retCodeOK == string.Empty)
                {
                    retCodeOK = iniFile.IniReadValue(Resource_PaketIni.Section_PACKET, Resource_PaketIni.KeyKopf_RetCodeOK, string.Empty);
                }
                if (retCodeOK == string.Empty)
                {
                    retCodeOK = Resource_PaketIni.Value_0;
                }
                dsPaket.ReturCodeOK = Convert.ToUInt32(retCodeOK);
                dsPaket.Prioritaet = 3;
                dsPaket.Datum = DateTime.Now.Date;
                dsPaket.NotShown = false;

                // The text file is optional; without it, Hiweis is left unset.
                if (ZIP.ExtractFile(pathPackage, pathPaket, RESOURCE.Resource_Datei.Datei_DksPaketTxt))
                {
                    dsPaket.Hiweis = GetDS_Hinweis(Path.Combine(pathPackage, RESOURCE.Resource_Datei.Datei_DksPaketTxt));
                }

                // Also stores the full ini text in PaketIni.
                GetDS_PaketIni(pathDksPaketIni, ref dsPaket);
            }
            catch
            {
                // Any exception, whether from extraction, reading or conversion, makes the package
                // count as unreadable.
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Returns the file's lines joined with CRLF. It returns an empty string when the file
        /// holds only spaces and line breaks, and whatever was read so far if reading fails.
        /// </summary>
        private static string GetDS_Hinweis(string path)
        {
            IniFile iniFile = new IniFile(path);
            string retVal = "";
            try
            {
                using (StreamReader reader = new StreamReader(iniFile.path, Encoding.Default))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        retVal += line + "\r\n";
                    }

                    // Tabs are not trimmed here, so a file holding a tab counts as text.
                    if (retVal.TrimStart( '\n', ' ', '\r' ) == "")
                    {
                        return ("");
                    }

                    return (retVal);
                }
            }
            catch (Exception)
            {
                return (retVal);
            }
        }

        /// <summary>
        /// Copies the whole ini file into PaketIni, ending each line with CRLF; on a read error it
        /// returns false and leaves the lines read so far.
        /// </summary>
        private static bool GetDS_PaketIni(string pathDksPaketIni, ref TabellePaket dsPaket)
        {
            IniFile iniFile = new IniFile(pathDksPaketIni);
            dsPaket.PaketIni = "";

            try
            {
                using (StreamReader reader = new StreamReader(iniFile.path, Encoding.Default))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        dsPaket.PaketIni += line + "\r\n";
                    }

                    return (true);
                }
            }
            catch (Exception)
            {
                return (false);
            }
        }
    }
}
