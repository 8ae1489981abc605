// Stand-in for WMI's System.Management, which needs the Windows WMI service. It holds only what
// RevUNCPath calls and answers one class, Win32_MappedLogicalDisk, from where Windows keeps a
// user's mapped network drives: each subkey of HKEY_CURRENT_USER\Network is a drive letter whose
// RemotePath value is the share it maps.
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;

namespace System.Management
{
    /// <summary>
    /// The namespace that a query runs in
    /// </summary>
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
        }
    }

    /// <summary>
    /// A WQL query text
    /// </summary>
    public class SelectQuery
    {
        internal readonly string QueryString;

        public SelectQuery(string queryString)
        {
            QueryString = queryString;
        }
    }

    /// <summary>
    /// One instance of a WMI class, its properties read by name
    /// </summary>
    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
            internal set { properties[propertyName] = value; }
        }
    }

    /// <summary>
    /// The instances that a query returns
    /// </summary>
    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Runs a query in a scope
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly SelectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, SelectQuery query)
        {
            this.query = query;
        }

        /// <summary>
        /// Returns the mapped network drives of the current user
        /// </summary>
        public ManagementObjectCollection Get()
        {
            if (!query.QueryString.EndsWith("FROM Win32_MappedLogicalDisk", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException(query.QueryString);

            List<ManagementObject> disks = new List<ManagementObject>();
            using (RegistryKey network = Registry.CurrentUser.OpenSubKey("Network"))
            {
                if (network != null)
                {
                    foreach (string letter in network.GetSubKeyNames())
                    {
                        using (RegistryKey drive = network.OpenSubKey(letter))
                        {
                            ManagementObject disk = new ManagementObject();
                            disk["Name"] = letter.ToUpper() + ":";
                            disk["ProviderName"] = drive.GetValue("RemotePath");
                            disks.Add(disk);
                        }
                    }
                }
            }
            return new ManagementObjectCollection(disks);
        }

        public void Dispose()
        {
        }
    }
}
