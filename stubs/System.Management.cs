// Stand-in for WMI where Windows has none: answers "SELECT Property FROM Class" from the file
// that WMI_DATA names, one instance a line, written Class.Property=Value (no '=': null).
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string[] query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString.Split(' ');
        }

        public IEnumerable<Dictionary<string, string>> Get()
        {
            var key = query[3] + "." + query[1];
            foreach (var line in File.ReadLines(Environment.GetEnvironmentVariable("WMI_DATA")))
            {
                var parts = line.Split('=', 2);
                if (string.Equals(parts[0], key, StringComparison.OrdinalIgnoreCase))
                    yield return new Dictionary<string, string> { [query[1]] = parts.Length > 1 ? parts[1] : null };
            }
        }
    }
}
