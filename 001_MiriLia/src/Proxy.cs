/*
 * Keeps shared client, license-signature and room registries in step with packages from a gate
 * client, and puts new room and client packages onto that gate. Init stores the form's refresh and
 * thread-marshalling delegates and loads options. Init_Proxy then runs once, loading signatures,
 * hooking the update and deletion callbacks and connecting. Updates are posted to the form thread
 * and routed by namespace to client, room or room-client handlers. Deletions remove matching
 * clients or rooms from the same singletons. Each handled package triggers a form refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using MiriLia.RESOURCE;
using HDMShare;
using DalsanoGate;
using DalsanoGateLib;
using Signatures = HDMShare.Signatures;
using static AllShared;

namespace MiriLia
{
    public class Proxy
    {
        #region fields

        /// <summary>
        /// Collects every package handed to the client handler, appended before its data is
        /// checked.
        /// </summary>
        private readonly List<GatePackage> _list_Package = new List<GatePackage>();

        private readonly bool isShown;

        /// <summary>
        /// Guards Init_Proxy so loading, callback hookup and connecting happen only once per
        /// instance.
        /// </summary>
        private bool runFirstTime = true;

        internal bool FirstTimeClient = true;
        internal bool FirstTimeRoomClient = true;
        internal bool FirstTimeRooms = true;
        internal bool FirstTimeWorkgroups = true;

        private Options mainOptions;
        /// <summary>
        /// Supplied by Init; the package callbacks invoke them, so Init has to run before packages
        /// arrive.
        /// </summary>
        private Delegate_Form_BeginInvoke delegate_Form_BeginInvoke;
        private Delegate_Form_InvokeRequired delegate_Form_InvokeRequired;
        private Delegate_Form_Refresh delegate_Form_Refresh;
        public delegate void Delegate_Form_Refresh();

        public delegate bool Delegate_Form_InvokeRequired();

        public delegate void Delegate_Form_BeginInvoke(Delegate methode, params object[] args);

        #endregion

        #region properties

        public Options MainOptions
        {
            get => mainOptions;
            set => mainOptions = value;
        }

        #endregion

        #region menu main
        public void Init(string pathHDGmaster,
            Delegate_Form_Refresh delegate_Form_Refresh,
            Delegate_Form_InvokeRequired delegate_Form_InvokeRequired,
            Delegate_Form_BeginInvoke delegate_Form_BeginInvoke)
		{
			// Sets the shared application path before loading options, the same order
			// Check_Lizenz_HDGos uses.
			HDGUARDmaster.PathApplication = pathHDGmaster;
            mainOptions = Get_Options();
            this.delegate_Form_Refresh = delegate_Form_Refresh;
            this.delegate_Form_InvokeRequired = delegate_Form_InvokeRequired;
            this.delegate_Form_BeginInvoke = delegate_Form_BeginInvoke;
        }

        public bool Check_Lizenz_HDGos(string pathHDGmaster)
        {
	        HDGUARDmaster.PathApplication = pathHDGmaster;
	        // Builds a fresh Options object on every call and returns only its HDGUARDos flag.
	        return Get_Options().HDGUARDos;
        }

        private Options Get_Options()
        {
	        var inOptions = new Options();
	        // The seed is the current tick count plus 20,000,000 ticks (two seconds), as a decimal
	        // string encrypted with a resource key; Authenticate gets it before LoadOptions runs.
	        var seed = SharedFunctions.CryptString(
		        Convert.ToString(System.DateTime.Now.Ticks + 20000000), Resource_Proxy.String01_Crypt);
	        inOptions.Authenticate(seed);
	        inOptions.LoadOptions();
	        return inOptions;
        }


        public void Init_Proxy() 
        {
	        if (runFirstTime)
	        {
		        runFirstTime = false;

		        var signaturelists = Signatures.GetInstance();
		        // Loaded under a lock on the signatures singleton, the same lock the update and
		        // deletion handlers take before touching Signaturelist.
		        lock (signaturelists)
		        {
			        signaturelists.LoadSignatures();
		        }

		        var hdmComDll = HDMComDll.GetInstance(false);
		        // Callbacks are assigned before namespaces are registered and the connection is
		        // opened, so they are in place for the first packages.
		        hdmComDll.theGateClient.UpdatePackageCallback = OnPackageUpdate;
		        hdmComDll.theGateClient.DeletePackageCallback = OnPackageDeletion;
		        SharedFunctions.RegisterNeededNamespaces(hdmComDll.theGateClient);
		        SharedFunctions.ConnectToTheGate();
	        }
        }

        #endregion

        //OnPackageUpdate
        public void OnPackageUpdate(List<GatePackage> updatedPackages)
		{
			// Null or empty lists are ignored.
			if (updatedPackages != null)
			{
				if (updatedPackages.Count > 0)
				{
					// isShown keeps its default false, so this branch is always taken and the work
					// is posted to the form thread, with the gate client's duringInit flag read
					// now.
					if (delegate_Form_InvokeRequired.Invoke() || !isShown)
					{
						delegate_Form_BeginInvoke.Invoke(new GatePackageWorkDelegate(OnPackageUpdateWork_Main),
							updatedPackages, HDMComDll.GetInstance(false).theGateClient.duringInit);
					}
					else
					{
						OnPackageUpdateWork_Main(updatedPackages,
							HDMComDll.GetInstance(false).theGateClient.duringInit);
					}
				}
			}
		}

		/// <summary>
		/// Matches OnPackageUpdateWork_Main so it can be posted through the BeginInvoke delegate.
		/// </summary>
		public delegate void GatePackageWorkDelegate(List<GatePackage> updatedPackage, bool inFirstPackages);

		public void OnPackageUpdateWork_Main(List<GatePackage> updatedPackages, bool inFirstPackages)
		{
			// Fetched once and passed to the client handler, which may register new namespaces on
			// it.
			var gateClient = HDMComDll.GetInstance(false).theGateClient;
			
			foreach (var package in updatedPackages)
			{
				// Only packages of version 1 or higher with non-empty data reach the handlers.
				if (package.Version >= 1)
				{
					if (package != null && package.Data != null && package.Data.Length != 0)
					{
						// Any namespace not excluded here is treated as a license signature whose
						// package holds one client's data.
						if (package.Namespace.IndexOf("_EXTENDEDDATA") == -1 &&
						    package.Namespace.IndexOf("_CLIENTHISTORY") == -1 &&
						    package.Namespace != Resource_Proxy.Namespace01_ROOM &&
						    package.Namespace != "ROOMIMAGE" &&
						    package.Namespace != "ROOMCLIENTS" &&
						    package.Namespace != "WORKGROUPCLIENTS" && package.Data != null)
						{
							OnPackageUpdateWork_Client(package, inFirstPackages, gateClient);
							delegate_Form_Refresh.Invoke();
						}

						if (package.Namespace == Resource_Proxy.Namespace01_ROOM && package.Data != null)
						{
							OnPackageUpdateWork_Room(package);
							delegate_Form_Refresh.Invoke();
						}

						if (package.Namespace == "ROOMCLIENTS" && package.Data != null)
						{
							OnPackageUpdateWork_RoomClient(package);
							delegate_Form_Refresh.Invoke();
						}
					}
				}
			}
        }
		//--------------------------------------------

		//OnPackageUpdateWork_Client
		private void OnPackageUpdateWork_Client(GatePackage Package, bool inFirstPackages, GateClient thisGateClient)
		{
			// Recorded before any check, so packages rejected below are still kept in the list.
			_list_Package.Add(Package);

			var inClient = SharedFunctions.ConvertClientDataToClientDataDefault(Package.Data);
			if (Package.Data == null || Package.Data.Length == 0)
			{
				return;
			}
			// Local packages seen during the gate's initial load are forced offline, as is any
			// client the package reports offline.
			if(inFirstPackages && Package.isLocal)
			{
				inClient.Online = 0;
			}
			if(!Package.isOnline && inClient.Online != 0)
			{
				inClient.Online = 0;
			}
			// Both strings are cut to their stored lengths and stripped of trailing NULs; the
			// client name is upper-cased to match the keys CreateClient produces.
			var inClientName = Encoding.Default.GetString(inClient.Name, 0, (int)inClient.NameLen).TrimEnd('\0').ToUpper();
			var inSignatureName = Encoding.Default.GetString(inClient.Signature, 0, (int)inClient.SignatureLen).TrimEnd('\0');

			// Clients with an empty or blank signature are not registered.
			if(inSignatureName.Length <= 0 || inSignatureName == " " || inSignatureName == "\0")
			{
				return;
			}

			var allClient = Clients.GetInstance();
			ClientStrk thisClient;
			SignatureStrk thisSignature = null;
			var isNewLicens = false;
			var allSignaturelists = Signatures.GetInstance();

			// An unknown signature is added to the shared list under the lock; its _EXTENDEDDATA
			// namespace is then registered on the gate after the lock is released.
			lock (allSignaturelists)
			{
				if (allSignaturelists.Signaturelist.ContainsKey(inSignatureName))
				{
					if (allSignaturelists.Signaturelist.TryGetValue(inSignatureName, out thisSignature))
					{

					}
				}
				else
				{
					isNewLicens = true;
					thisSignature = allSignaturelists.AddOrModifyLicense(inSignatureName);
				}
			}

			if(isNewLicens)
			{
                thisGateClient.setNamespace(inSignatureName + "_EXTENDEDDATA");
			}


			if (thisSignature != null)
			{
				// A stored client under a different signature moves only if this package is newer:
				// it leaves its old signature and its old packages are deleted. Otherwise the
				// incoming client's packages under the new signature are deleted. E.g. stored
				// timestamp 100 and package 120 moves it; a package at 90 or 100 is discarded.
				if(allClient.Clientlist.ContainsKey(inClientName))
				{
					if(allClient.Clientlist.TryGetValue(inClientName, out thisClient))
					{

					}
					if (thisClient != null)
					{
						//Remove if Client has Licens and it is not the same Licens
						if (thisClient.Signature != null && thisClient.Signature.Name != inSignatureName)
						{
							if(thisClient.Timestamp < Package.TimeStamp)
							{
								thisClient.Signature.RemoveClient(inClientName);
								SharedFunctions.DeleteAllClientPackages(thisClient);
								thisClient.ConvertFromtClientData(inClient, thisSignature, Package.TimeStamp, Package.isOnline);
							}
							else
							{
								SharedFunctions.DeleteAllClientPackages(inClientName, inSignatureName);
							}
						}
						else
						{
							thisClient.ConvertFromtClientData(inClient, thisSignature, Package.TimeStamp, Package.isOnline);
						}
					}
				}
				else
				{
					// New clients are keyed by the Name that ConvertFromtClientData sets.
					thisClient = new ClientStrk();
					thisClient.ConvertFromtClientData(inClient, thisSignature, Package.TimeStamp, Package.isOnline);
					allClient.Clientlist.Add(thisClient.Name, thisClient);
				}
			}
		}
		//--------------------------------------------

		//OnPackageUpdateWork_Room
		private void OnPackageUpdateWork_Room(GatePackage Package)
		{
			// Parsed from the package data and added to, or replaced in, the Rooms singleton.
			var thisRoom = new RoomStrk(Package.Data);
			Rooms.GetInstance().AddOrModifyRoom(thisRoom);
		}
		//--------------------------------------------

		//OnPackageUpdateWork_RoomClient
		private void OnPackageUpdateWork_RoomClient(GatePackage Package)
		{
			ClientRoomStrk inData = null;

			// Data is text fields joined by '|': one field is the room ID, two add a trailing
			// string, three add X and Y, four add X, Y and the string. E.g. "12|40|60" gives room
			// 12 at (40,60) with no string. Any other field count stores nothing, and non-numeric
			// fields throw from Convert.
			var inString = Encoding.Default.GetString(Package.Data).TrimEnd('\0');
			var splitString = inString.Split('|');

			if(splitString.Length == 1)
			{
				inData = new ClientRoomStrk(Convert.ToUInt32(splitString[0]), default(Point), null);
			}

			if(splitString.Length == 2)
			{
				inData = new ClientRoomStrk(Convert.ToUInt32(splitString[0]), default(Point), splitString[1]);
			}

			if(splitString.Length == 3)
			{
				inData = new ClientRoomStrk(Convert.ToUInt32(splitString[0]), new Point(Convert.ToInt32(splitString[1]), Convert.ToInt32(splitString[2])), null);
			}

			if(splitString.Length == 4)
			{
				inData = new ClientRoomStrk(Convert.ToUInt32(splitString[0]), new Point(Convert.ToInt32(splitString[1]), Convert.ToInt32(splitString[2])), splitString[3]);
			}

			if(inData != null)
			{
				var clients = Clients.GetInstance();
				var thisClientName = System.Web.HttpUtility.UrlDecode(Package.Name);

				// An existing entry for the URL-decoded client name is removed first, so the new
				// data replaces it.
				if(clients.ClientInsideRoomList.ContainsKey(thisClientName))
				{
					clients.ClientInsideRoomList.Remove(thisClientName);
				}

				clients.ClientInsideRoomList.Add(thisClientName, inData);
			}
		}

		//OnPackageDeletion
		public void OnPackageDeletion(List<GatePackage> deletedPackages)
		{
			// Off the form thread, the method re-posts itself with the same list through
			// BeginInvoke and returns, so the work runs on the form thread.
			if (delegate_Form_InvokeRequired.Invoke())
			{
				delegate_Form_BeginInvoke.Invoke(new GatePackageDelegate(
					OnPackageDeletion), deletedPackages);
				return;
			}

			foreach (var package in deletedPackages)
			{
				// Client packages are those outside the excluded namespaces; their namespace is
				// the license signature name.
				if (package != null && !string.IsNullOrWhiteSpace(package.Namespace) &&
				    !package.Namespace.EndsWith("_EXTENDEDDATA") && !package.Namespace.EndsWith("_CLIENTHISTORY") &&
				    package.Namespace != "ROOM" &&
				    package.Namespace != "ROOMIMAGE" &&
				    package.Namespace != "ROOMCLIENTS" &&
				    package.Namespace != "WORKGROUPCLIENTS")
				{
					// Called once per client package, before that client is removed.
					SharedFunctions.ClientsAreCoveredByMasterLicense(mainOptions.MasterSerialMaxClients);

					var inClientName = System.Web.HttpUtility.UrlDecode(package.Name);
					var allClients = Clients.GetInstance();

					if (allClients.Clientlist.ContainsKey(inClientName))
					{
						if (allClients.Clientlist.TryGetValue(inClientName, out var tClient))
						{
							// The client is removed only if it is still under the signature named
							// by the deleted package, so a client that has moved to another
							// signature stays.
							if (tClient != null && tClient.Signature != null &&
							    !string.IsNullOrEmpty(tClient.Signature.Name) &&
							    tClient.Signature.Name == package.Namespace)
							{
								tClient.Signature.RemoveClient(tClient.Name);
								allClients.Clientlist.Remove(inClientName);
							}
						}
					}

					var allSignaturelists = Signatures.GetInstance();

					lock (allSignaturelists)
					{
						// The name is also removed from that signature's own client list, under
						// the signatures lock, even if the client was not found above.
						if (allSignaturelists.Signaturelist.ContainsKey(package.Namespace))
						{
							if (allSignaturelists.Signaturelist.TryGetValue(package.Namespace, out var thisSignature))
							{
								if (thisSignature != null)
								{
									thisSignature.RemoveClient(inClientName);
								}
							}
						}
					}

					delegate_Form_Refresh.Invoke();
				}

				if (package.Namespace == "ROOM")
				{
					uint inID = 0;
					var isNoRoom = false;

					try
					{
						// Room package names are URL-encoded room IDs, as Romm_Create_SendPackage
						// writes them; a name that is not a valid unsigned number skips room
						// removal.
						inID = System.Convert.ToUInt32(System.Web.HttpUtility.UrlDecode(package.Name));
					}
					catch
					{
						isNoRoom = true;
					}

					if (!isNoRoom)
					{
						// SendRoomClients is called with the ID before the room leaves Roomlist.
						SharedFunctions.SendRoomClients(inID, 1u);

						var allRooms = Rooms.GetInstance();

						if (allRooms.Roomlist.ContainsKey(inID))
						{
							allRooms.Roomlist.Remove(inID);
						}

						delegate_Form_Refresh.Invoke();
					}
				}
			}
		}
		//--------------------------------------------
		//=====================================================
		#region Room Create
		public static void Room_Create_Main(string roomName, string parentsName)
		{
            // Builds a room with HdguardMode on, both points at (0,0) and every optional feature
            // flag off; the parent is resolved by name through Rooms.
            var inRoomStrk = new RoomStrk(
				roomName,
				null,
				new Point(0, 0),
				new Point(0, 0),
				true)
			{
				HdguardMode = true,
				ParentRoom = Rooms.GetInstance().GetRoomByName(parentsName),
				TeacherConsoleEnabled = false,
				WOLAvailable = false,
				ShutdownAvailable = false,
				InternetLockAvailable = false,
				USBBlockAvailable = false,
				DarkenScreensAvailable = false,
				LockPrinterAvailable = false,
				MuteAudioAvailable = false
			};

			Romm_Create_SendPackage(inRoomStrk);
		}
		//--------------------------------------------

		//Romm_Create_SendPackage
		private static void Romm_Create_SendPackage(RoomStrk inRoomStrk)
		{
			var gateClient = HDMComDll.GetInstance(false).theGateClient;

			// The name is the URL-encoded room ID, which OnPackageDeletion decodes and parses
			// back; isLocal is set before the package is put.
			var package = new GatePackage
			{
				Version = 1,
				Name = System.Web.HttpUtility.UrlEncode(inRoomStrk.ID.ToString()),
				Namespace = Resource_Proxy.Namespace01_ROOM,
				Data = inRoomStrk.ConvertToByte()
			};

			package.isLocal = true;
			gateClient.putPackage(package);
		}
		#endregion
		//=====================================================
		#region Client Create
		public static void Client_Create_Main(string clientName, string mac, string inSignatureName, string room)
		{
			// Only a 23-character signature is accepted and cut to its first five characters, e.g.
			// ABCDE-FGHIJ-KLMNO-PQRST becomes ABCDE; null, empty or any other length falls back to
			// the trial resource string.
			if (string.IsNullOrEmpty(inSignatureName))
			{
				inSignatureName = Resource_Proxy.String02_HDGUARDTrial;
			}
			else if (inSignatureName.Length != 23)
			{
				inSignatureName = Resource_Proxy.String02_HDGUARDTrial;
			}
			else {
				inSignatureName = inSignatureName.Substring(0, 5);
			}
			CreateClient(clientName, mac, inSignatureName);

			// Room placement at (8,8) happens only when the name used has five characters, which
			// holds for every name cut from a 23-character input; it is skipped if no room has the
			// given name.
			if (inSignatureName.Length == 5)
			{
				//ROOM
				var roomList = Rooms.GetInstance();
				var inRoom = roomList.GetRoomByName(room);
				if (inRoom != null)
				{
					SharedFunctions.PutRoomClientData(clientName, new ClientRoomStrk(inRoom.ID, new Point(8, 8), inSignatureName));
				}
			}
		}

		//CreateClient
		private static void CreateClient(string inClientStationName, string inMAC, string inSignatureName = null)
		{
			// Builds an offline client record with productState -1; Mac, Name and SerialNumber get
			// fixed widths of 17, 50 and 20.
			var clientData = new tClientData9005
			{
				HDGUARDStatus = 0,
				productState = -1,
				Online = 0,
				ClientReference = 0,
				Version = 0
			};

			InsertStringWithFixedLength(out clientData.Mac, inMAC, 17);
			InsertStringWithFixedLength(out clientData.Name, inClientStationName.ToUpper(), 50);
			InsertStringWithFixedLength(out clientData.SerialNumber, inSignatureName, 20);
			
			// Keyed by the URL-encoded upper-case station name and filed under the signature name
			// as namespace, which is how the update and deletion handlers find the client and its
			// license.
			var package = new GatePackage
			{
				Version = 1,
				Name = System.Web.HttpUtility.UrlEncode(inClientStationName.ToUpper()),
				Namespace = inSignatureName,
				Data = HDMComDll.StructureToByteArray(clientData),
				isLocal = true,
				isOnline = true
			};
			HDMComDll.GetInstance(false).theGateClient.putPackage(package);
		}
		#endregion

		public void Disconnect()
        {
            // runFirstTime is not reset, so calling Init_Proxy again on this instance will not
            // reconnect.
            var hdmClient = HDMComDll.GetInstance(false);
            hdmClient.theGateClient.disconnect();
		}
	}
}
