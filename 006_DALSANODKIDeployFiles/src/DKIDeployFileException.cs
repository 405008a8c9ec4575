/*
 * Error type thrown when a package archive has no zip entry matching the DksPacket.ini pattern.
 */
using System;

namespace DALSANO.DKIDeployFiles {
    public class DKIDeployFileException : Exception {
        public DKIDeployFileException() { }

        public DKIDeployFileException(string message) : base(message) { }

        public DKIDeployFileException(string message, Exception inner) : base(message, inner) { }
    }
}
