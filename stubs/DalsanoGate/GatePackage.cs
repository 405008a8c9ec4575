// Stand-in for the package type of the HD-Guard gate library (DalsanoGateLib): a named data
// block in a namespace, as the gate stores it and hands it to its clients.
using System;
using System.Collections.Generic;

namespace DalsanoGateLib
{
    public delegate void GatePackageDelegate(List<GatePackage> packages);

    public class GatePackage
    {
        public int Version;
        public string Name;
        public string Namespace;
        public byte[] Data;
        public bool isLocal;
        public bool isOnline;
        /// <summary>Set by the gate when the package is stored.</summary>
        public DateTime TimeStamp;
    }
}
