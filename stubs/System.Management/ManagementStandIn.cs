// Stand-in for WMI (System.Management): Mono throws NotImplementedException for every WMI call.
// Only the members ClassLibraryCommon.ClassData calls. The WMI class
// Win32_NetworkAdapterConfiguration is read from this machine's network interfaces
// (System.Net.NetworkInformation); any other WMI class answers with no instances.
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> values;

        internal ManagementObject(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException here, unlike WMI, which throws
            // ManagementException.
            get { return values[propertyName]; }
        }

        public PropertyDataCollection Properties
        {
            get { return new PropertyDataCollection(values); }
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> values;

        internal PropertyDataCollection(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public PropertyData this[string propertyName]
        {
            get { return new PropertyData(values[propertyName]); }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects = new List<ManagementObject>();

        internal ManagementObjectCollection(string className)
        {
            if (string.Equals(className, "Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
            {
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    byte[] mac = adapter.GetPhysicalAddress().GetAddressBytes();
                    if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback || mac.Length == 0)
                        continue;
                    Dictionary<string, object> values = new Dictionary<string, object>();
                    values["IPEnabled"] = adapter.OperationalStatus == OperationalStatus.Up
                        && adapter.GetIPProperties().UnicastAddresses.Count > 0;
                    values["MACAddress"] = BitConverter.ToString(mac).Replace('-', ':');
                    objects.Add(new ManagementObject(values));
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(path);
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        // The WMI class is the word after FROM in the WQL query.
        public ManagementObjectCollection Get()
        {
            string[] words = queryString.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("FROM", StringComparison.OrdinalIgnoreCase));
            // Any WHERE clause is ignored, so every adapter comes back, where WMI would return
            // only the matching instances.
            return new ManagementObjectCollection(from >= 0 && from + 1 < words.Length ? words[from + 1] : "");
        }
    }
}
