// Stand-in for the printer plug-in (USB detection and the Windows printer-driver install), a device
// and host service that cannot run here. It works on the simulated machine (SimulatedHost.cs): the
// connected device is usb-device.txt, and an installed printer is a line of printers.txt.
using System;
using System.IO;
using System.Text.RegularExpressions;
using Stubs;

namespace DiscInstaller
{
    public static class TorlafenPlugin
    {
        private const int ErrorFileNotFound = 2;
        private const int ErrorInvalidData = 13;

        // A model line of the INF: "<model name>" = <install section>, <hardware id>
        private static readonly Regex ModelLine = new Regex("^\\s*\"([^\"]+)\"\\s*=\\s*[^,]+,\\s*(\\S+)");

        /// <summary>
        /// 1 when the connected device has this vendor and product id, else 0.
        /// </summary>
        public static int IsDevicePluggedIn(string vendorId, string productId)
        {
            var device = SimulatedHost.Device();
            bool match = device != null
                && string.Equals(SimulatedHost.DeviceValue(device, "vid"), vendorId, StringComparison.OrdinalIgnoreCase)
                && string.Equals(SimulatedHost.DeviceValue(device, "pid"), productId, StringComparison.OrdinalIgnoreCase);
            return match ? 1 : 0;
        }

        /// <summary>
        /// Installs the printer of the INF's model line, named after the model, with the model as its
        /// driver. Returns 0, or an error code when the INF is missing or has no model line.
        /// </summary>
        public static int InstallPrinter(string folder, string infFile)
        {
            var path = folder + infFile;
            if (!File.Exists(path))
                return ErrorFileNotFound;
            var model = FindModel(path, null);
            if (model == null)
                return ErrorInvalidData;
            SimulatedHost.AddPrinter(model, model);
            return 0;
        }

        /// <summary>
        /// Adds or updates the printer and returns 1 when the connected device has this hardware id
        /// and the INF lists it; else 0.
        /// </summary>
        public static int UpdatePrinter(string hardwareId, string infPath)
        {
            var device = SimulatedHost.Device();
            if (device == null || !string.Equals(SimulatedHost.DeviceValue(device, "hardwareid"), hardwareId, StringComparison.OrdinalIgnoreCase))
                return 0;
            var model = File.Exists(infPath) ? FindModel(infPath, hardwareId) : null;
            if (model == null)
                return 0;
            SimulatedHost.AddPrinter(model, model);
            return 1;
        }

        private static string FindModel(string infPath, string hardwareId)
        {
            foreach (var line in File.ReadAllLines(infPath))
            {
                var match = ModelLine.Match(line);
                if (match.Success && (hardwareId == null || string.Equals(match.Groups[2].Value, hardwareId, StringComparison.OrdinalIgnoreCase)))
                    return match.Groups[1].Value;
            }
            return null;
        }
    }
}
