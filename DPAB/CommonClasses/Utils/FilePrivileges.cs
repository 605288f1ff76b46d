using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using DPAB.Logging;

namespace DPABCommonClasses.Utils
{
    public static class FilePrivileges
    {
        /// <summary>
        /// Gives the machine's users modify access to the file. Where the platform has no ACLs
        /// (Mono) the file keeps its rights and this is only logged.
        /// </summary>
        public static void EnsureUserAccess(string filename)
        {
            try
            {
                var security = File.GetAccessControl(filename);
                security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null),
                    FileSystemRights.Modify, AccessControlType.Allow));
                File.SetAccessControl(filename, security);
            }
            catch (PlatformNotSupportedException ex)
            {
                LogController.Log.Debug("EnsureUserAccess: " + filename, ex);
            }
        }
    }
}
