/*
 * Bit flags, combinable with OR, that the job's CONFIG section writes as 1 or 0.
 */
using System;

namespace DALSANO.DKIDeployFiles {
    [Flags]
    public enum DeployOptions {
        None = 0,
        DisableInput = 1 << 1,
        ActivateProtection = 1 << 2,
        Shutdown = 1 << 3
    }
}
