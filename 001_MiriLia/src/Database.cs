/*
 * Queues database jobs for a background worker. Each public method adds a
 * Class_DatabaseThreadData, holding a job identity and an optional payload, to the shared static
 * DatabaseJobList under a lock. The worker thread started in the constructor drains that list. The
 * static flags are shared with the worker: _roomWork and _clientWork stop repeated calls from
 * queuing another room or client sync until the current one has run. _firstSyncron tells client
 * syncs whether the first load has finished, and _isShutingDown lets the worker loop end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using MiriLia.RESOURCE;

namespace MiriLia
{
    public class Database
    {
        private readonly Thread_DatabaseWorker ThreadDatabaseWorkerInstance;
        /// <summary>
        /// Shared with Thread_DatabaseWorker; every access on either side locks on the list itself.
        /// </summary>
        internal static List<Class_DatabaseThreadData> DatabaseJobList;

        internal static bool _firstSyncron = false;

        internal static bool _roomWork = false;
        internal static bool _clientWork = false;

        internal static bool _isShutingDown = false;

        /// <summary>
        /// Each construction starts one more worker thread and replaces the static job list with a
        /// new, empty one.
        /// </summary>
        public Database()
        {
            Trace.WriteLine("Database");
            if (this.ThreadDatabaseWorkerInstance == null)
            {
                // Start Thread
                this.ThreadDatabaseWorkerInstance = new Thread_DatabaseWorker();
                DatabaseJobList = new List<Class_DatabaseThreadData>();
            }
        }

        public void Thread_Load()
        {
            lock (DatabaseJobList)
            {
                DatabaseJobList.Add(new Class_DatabaseThreadData(Resource_Database.ThreadIdentity00_Load, null));
            }
        }

        public void Thread_Close()
        {
            lock (DatabaseJobList)
            {
                DatabaseJobList.Add(new Class_DatabaseThreadData(Resource_Database.ThreadIdentity04_Close, null));
            }
            _isShutingDown = true;
        }

        public void Thread_Room()
        {
            try
            {
                // The flag stays true while a room job is queued or running, so further calls
                // queue nothing; the worker clears it after the sync.
                if (!_roomWork)
                {
                    _roomWork = true;
                    lock (DatabaseJobList)
                    {
                        DatabaseJobList.Add(new Class_DatabaseThreadData(Resource_Database.ThreadIdentity01_Room,
                            null));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The worker casts data to a string array and uses its first element as the room's HDG id.
        /// </summary>
        public void Thread_Room_Delete(Object data)
        {
            try
            {
                lock (DatabaseJobList)
                {
                    DatabaseJobList.Add(new Class_DatabaseThreadData(Resource_Database.ThreadIdentity01_Room_Delete, data));
                }
            }
            catch
            {
            }
        }
        
        public void Thread_Client()
        {
            try
            {
                // Same rule as for rooms: the worker clears _clientWork once the client sync has
                // run.
                if (!_clientWork)
                {
                    _clientWork = true;
                    lock (DatabaseJobList)
                    {
                        DatabaseJobList.Add(new Class_DatabaseThreadData(Resource_Database.ThreadIdentity02_Client,
                            null));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The worker casts data to a string array and uses its first element as the client name.
        /// </summary>
        public void Thread_Client_Delete(Object data)
        {
            try
            {
                lock (DatabaseJobList)
                {
                    DatabaseJobList.Add(new Class_DatabaseThreadData(Resource_Database.ThreadIdentity02_Client_Delete, data));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// data must be a string array holding the package file path and then the database
        /// password.
        /// </summary>
        public void Thread_Paket(object data)
        {
            try
            {
                lock (DatabaseJobList)
                {
                    DatabaseJobList.Add(new Class_DatabaseThreadData(Resource_Database.ThreadIdentity03_Paket, data));
                }
            }
            catch
            {
            }
        }
    }
}
