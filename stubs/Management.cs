// Stand-in for System.Management (WMI is Windows'; Mono's throws NotImplementedException).
// Only the members LicCheck calls: one base board and one processor, whose identifiers are
// read from this machine (the board serial from DMI, the processor id from /proc/cpuinfo).
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(string name, string value)
        {
            values[name] = value;
        }

        /// <summary>
        /// An unknown property name throws KeyNotFoundException here, where System.Management
        /// throws ManagementException.
        /// </summary>
        public object this[string name] => values[name];

        public PropertyDataCollection Properties => new PropertyDataCollection(values);
    }

    public class PropertyData
    {
        public object Value { get; internal set; }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> values;
        internal PropertyDataCollection(Dictionary<string, object> values) { this.values = values; }
        public PropertyData this[string name] => new PropertyData { Value = values[name] };
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> items;
        internal ManagementObjectCollection(List<ManagementObject> items) { this.items = items; }
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    internal static class Machine
    {
        /// <summary>
        /// Unlike WMI, which runs the WQL query, this stub only searches the string for a class
        /// name: Win32_BaseBoard gives one object with SerialNumber, Win32_Processor one with
        /// processorID, and anything else an empty collection.
        /// </summary>
        internal static ManagementObjectCollection Query(string className)
        {
            var list = new List<ManagementObject>();
            if (className.IndexOf("Win32_BaseBoard", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                list.Add(new ManagementObject("SerialNumber", Read("/sys/class/dmi/id/board_serial") ?? Read("/etc/machine-id") ?? ""));
            }
            else if (className.IndexOf("win32_processor", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                string cpu = Read("/proc/cpuinfo") ?? "";
                string id = cpu.Split('\n').Where(l => l.Contains(":"))
                    .Where(l => new[] { "cpu family", "model", "stepping", "CPU implementer", "CPU part", "CPU variant", "CPU revision" }.Contains(l.Split(':')[0].Trim()))
                    .Select(l => l.Split(':')[1].Trim()).Aggregate("", (a, b) => a + b);
                list.Add(new ManagementObject("processorID", id));
            }
            return new ManagementObjectCollection(list);
        }

        private static string Read(string path)
        {
            try { return File.ReadAllText(path).Trim(); } catch { return null; }
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string query;
        public ManagementObjectSearcher(string query) { this.query = query; }
        public ManagementObjectCollection Get() => Machine.Query(query);
    }

    public class ManagementClass
    {
        private readonly string path;
        public ManagementClass(string path) { this.path = path; }
        public ManagementObjectCollection GetInstances() => Machine.Query(path);
    }
}
