// Stand-in for System.Management (WMI, a Windows host service that Mono does not implement), with
// the two classes the wizard asks for:
//   Win32_Process  one object per running process; Name is its executable's file name, as Windows
//                  gives it (the process name with ".exe");
//   Win32_Printer  one object per installed printer of the simulated machine (SimulatedHost.cs),
//                  with Name and DriverName.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Stubs;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private readonly string _className;

        public ManagementClass(string path)
        {
            _className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            if (_className == "Win32_Process")
                return new ManagementObjectCollection(Process.GetProcesses().Select(ExecutableName).Where(name => name != null)
                    .Select(name => new ManagementObject(new Dictionary<string, object> { { "Name", name } })));
            if (_className == "Win32_Printer")
                return new ManagementObjectCollection(SimulatedHost.Printers().Select(printer => new ManagementObject(new Dictionary<string, object>
                {
                    { "Name", printer[0] },
                    { "DriverName", printer[1] }
                })));
            throw new NotSupportedException("WMI class not simulated: " + _className);
        }

        // The stand-in holds no WMI handle to release.
        public void Dispose()
        {
        }

        // Null for a process that ended while the list was read.
        private static string ExecutableName(Process process)
        {
            try
            {
                return process.ProcessName + ".exe";
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(IEnumerable<ManagementObject> objects)
        {
            _objects = objects.ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        public object this[string propertyName]
        {
            get { return _properties[propertyName]; }
        }
    }
}
