// Stand-in for the HD-Guard gate server and its client (DalsanoGate): the gate keeps the packages
// in memory, per namespace and name, and hands every stored, put or deleted package to the
// connected clients that subscribed its namespace, through their callbacks.
using System;
using System.Collections.Generic;
using System.Linq;
using DalsanoGateLib;

namespace DalsanoGate
{
    public class GateClient
    {
        // The gate's store, shared by all clients of the process.
        private static readonly Dictionary<string, GatePackage> Store = new Dictionary<string, GatePackage>();
        private static readonly List<GateClient> Connected = new List<GateClient>();

        private readonly HashSet<string> namespaces = new HashSet<string>();

        public GatePackageDelegate UpdatePackageCallback;
        public GatePackageDelegate DeletePackageCallback;
        /// <summary>True while the stored packages are handed over after connecting.</summary>
        public bool duringInit;

        public void setNamespace(string inNamespace)
        {
            if (namespaces.Add(inNamespace) && Connected.Contains(this))
            {
                Deliver(UpdatePackageCallback, Stored(p => p.Namespace == inNamespace));
            }
        }

        public void connect()
        {
            lock (Store)
            {
                if (!Connected.Contains(this)) Connected.Add(this);
            }
            duringInit = true;
            Deliver(UpdatePackageCallback, Stored(p => namespaces.Contains(p.Namespace)));
            duringInit = false;
        }

        public void disconnect()
        {
            lock (Store)
            {
                Connected.Remove(this);
            }
        }

        public void putPackage(GatePackage package)
        {
            package.TimeStamp = DateTime.Now;
            lock (Store)
            {
                Store[package.Namespace + "/" + package.Name] = package;
            }
            foreach (var client in Subscribers(package.Namespace))
            {
                Deliver(client.UpdatePackageCallback, new List<GatePackage> { package });
            }
        }

        public void deletePackage(string inNamespace, string name)
        {
            GatePackage package;
            lock (Store)
            {
                if (!Store.TryGetValue(inNamespace + "/" + name, out package)) return;
                Store.Remove(inNamespace + "/" + name);
            }
            foreach (var client in Subscribers(inNamespace))
            {
                Deliver(client.DeletePackageCallback, new List<GatePackage> { package });
            }
        }

        private static List<GatePackage> Stored(Func<GatePackage, bool> match)
        {
            lock (Store)
            {
                return Store.Values.Where(match).ToList();
            }
        }

        private static List<GateClient> Subscribers(string inNamespace)
        {
            lock (Store)
            {
                return Connected.Where(c => c.namespaces.Contains(inNamespace)).ToList();
            }
        }

        private static void Deliver(GatePackageDelegate callback, List<GatePackage> packages)
        {
            if (callback != null && packages.Count > 0) callback(packages);
        }
    }
}
