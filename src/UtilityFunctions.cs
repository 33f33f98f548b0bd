using System;
using System.IO;
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;
using Tracing;

namespace DiscInstaller
{
    public static class UtilityFunctions
    {
        /// <summary>
        /// The name of the installed printer that uses this driver, or "" when there is none.
        /// </summary>
        public static string GetPrinterInstalled(string driverName)
        {
            using (ManagementClass mc = new ManagementClass("Win32_Printer"))
            using (ManagementObjectCollection printers = mc.GetInstances())
                foreach (ManagementObject printer in printers)
                {
                    if (string.Equals(printer["DriverName"].ToString(), driverName, StringComparison.OrdinalIgnoreCase))
                        return printer["Name"].ToString();
                }
            return "";
        }

        /// <summary>
        /// Gives Everyone full control of the folder, inherited by its files and subfolders. A failure
        /// is logged, not passed on.
        /// </summary>
        public static void GrantEveryoneRights(string folder, TracerST tracer)
        {
            try
            {
                DirectoryInfo directory = new DirectoryInfo(folder);
                DirectorySecurity security = directory.GetAccessControl();
                security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                    FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                    PropagationFlags.None, AccessControlType.Allow));
                directory.SetAccessControl(security);
                tracer.LogMsg("Everyone has full control of " + folder);
            }
            catch (Exception ex)
            {
                tracer.LogError("Could not give Everyone rights on " + folder + ": " + ex.Message);
            }
        }
    }
}
