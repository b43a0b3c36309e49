using System;
using System.Management;

namespace HardwareID
{
    class Program
    {
        public static void Main(string[] args)
        {
            Console.WriteLine(GetHardwareId());
        }

        public static string GetHardwareId()
        {
            // An unreadable part stays empty but the underscore remains, e.g. "_ABC" when the
            // serial is missing.
            return string.Format("{0}_{1}", GetMotherboardSerialNumber(), GetProcessorId());
        }

        private static string GetMotherboardSerialNumber()
        {
            try
            {
                var mbs = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard");
                foreach (var mbo in mbs.Get())
                {
                    // Only the first board returned is used. If the property is null, ToString
                    // throws and the catch turns it into an empty part.
                    return mbo["SerialNumber"].ToString();
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        private static string GetProcessorId()
        {
            try
            {
                var mbs = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_processor");
                foreach (var mbo in mbs.Get())
                {
                    // On a machine with several processors only the first result is used, so the
                    // ID covers one processor.
                    return mbo["ProcessorId"].ToString();
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
