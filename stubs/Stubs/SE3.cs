// Stand-in for the printer's SDK (BravoSE_3.SE3), a device: the printer answers while the simulated
// machine's usb-device.txt exists (SimulatedHost.cs), and its serial number is the "serial=" line.
using Stubs;

namespace BravoSE_3
{
    public class SE3
    {
        /// <summary>
        /// True when the printer gives a status, i.e. while it is powered and on USB.
        /// </summary>
        public bool GetStatus()
        {
            return SimulatedHost.Device() != null;
        }

        public string DeviceSerialNumber
        {
            get { return SimulatedHost.DeviceValue(SimulatedHost.Device(), "serial"); }
        }
    }
}
