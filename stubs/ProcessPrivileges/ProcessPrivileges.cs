// Stand-in for the process privilege library (privileges of a Windows process token) that
// JaltaRen uses: only the members it calls. Linux has no token privileges; the state of each
// privilege is kept per process in memory, starts disabled and is enabled on request.
using System.Collections.Generic;
using System.Diagnostics;

namespace ProcessPrivileges
{
    public enum Privilege
    {
        SystemEnvironment
    }

    public enum PrivilegeState
    {
        Disabled,
        Enabled
    }

    public enum AdjustPrivilegeResult
    {
        None,
        PrivilegeModified
    }

    public static class ProcessExtensions
    {
        private static readonly HashSet<KeyValuePair<int, Privilege>> enabled = new HashSet<KeyValuePair<int, Privilege>>();

        public static PrivilegeState GetPrivilegeState(this Process process, Privilege privilege)
        {
            lock (enabled)
                return enabled.Contains(new KeyValuePair<int, Privilege>(process.Id, privilege)) ? PrivilegeState.Enabled : PrivilegeState.Disabled;
        }

        public static AdjustPrivilegeResult EnablePrivilege(this Process process, Privilege privilege)
        {
            lock (enabled)
                return enabled.Add(new KeyValuePair<int, Privilege>(process.Id, privilege)) ? AdjustPrivilegeResult.PrivilegeModified : AdjustPrivilegeResult.None;
        }
    }
}
