// Stand-in helper: the simulated machine that the printer SDK, printer plug-in and WMI stand-ins
// share. It is one folder, named by the environment variable DISCINSTALLER_HOST (default
// "discinstaller-host" in the temp folder):
//   usb-device.txt  exists while the printer is powered and on USB ("vid=", "pid=", "serial=",
//                   "hardwareid=" lines);
//   printers.txt    the installed printers, one "Name<TAB>DriverName" a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Stubs
{
    internal static class SimulatedHost
    {
        public static string Folder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("DISCINSTALLER_HOST");
                return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "discinstaller-host") : folder;
            }
        }

        private static string PrintersFile
        {
            get { return Path.Combine(Folder, "printers.txt"); }
        }

        /// <summary>
        /// The connected device's values by key, or null while no device is connected.
        /// </summary>
        public static Dictionary<string, string> Device()
        {
            var deviceFile = Path.Combine(Folder, "usb-device.txt");
            if (!File.Exists(deviceFile))
                return null;
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var line in File.ReadAllLines(deviceFile))
            {
                int equals = line.IndexOf('=');
                if (equals > 0)
                    values[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
            }
            return values;
        }

        public static string DeviceValue(Dictionary<string, string> device, string key)
        {
            string value;
            return device != null && device.TryGetValue(key, out value) ? value : "";
        }

        /// <summary>
        /// The installed printers as { Name, DriverName } pairs.
        /// </summary>
        public static List<string[]> Printers()
        {
            if (!File.Exists(PrintersFile))
                return new List<string[]>();
            return File.ReadAllLines(PrintersFile)
                .Select(line => line.Split('\t'))
                .Where(fields => fields.Length == 2)
                .ToList();
        }

        /// <summary>
        /// Adds the printer, or replaces the driver of the printer that has this name.
        /// </summary>
        public static void AddPrinter(string name, string driverName)
        {
            Directory.CreateDirectory(Folder);
            var lines = Printers().Where(fields => fields[0] != name).Select(fields => fields[0] + "\t" + fields[1]).ToList();
            lines.Add(name + "\t" + driverName);
            File.WriteAllLines(PrintersFile, lines);
        }
    }
}
