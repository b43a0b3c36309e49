// Stand-in for WMI where Windows has none: answers "SELECT Property FROM Class" from the file
// that WMI_DATA names, one instance a line, written Class.Property=Value (no '=': null).
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string[] query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString.Split(' ');
        }

        public ManagementObjectCollection Get()
        {
            var key = query[3] + "." + query[1];
            var found = new ManagementObjectCollection();
            foreach (var line in File.ReadLines(Environment.GetEnvironmentVariable("WMI_DATA")))
            {
                var parts = line.Split('=', 2);
                if (string.Equals(parts[0], key, StringComparison.OrdinalIgnoreCase))
                    found.Add(new ManagementBaseObject { [query[1]] = parts.Length > 1 ? parts[1] : null });
            }
            return found;
        }

        public void Dispose() { }
    }

    public class ManagementObjectCollection : List<ManagementBaseObject>, IDisposable
    {
        public void Dispose() { }
    }

    public class ManagementBaseObject : Dictionary<string, string>, IDisposable
    {
        public void Dispose() { }
    }
}
