/*
 * Prints an identifier made from the first WMI baseboard serial number and the first processor ID,
 * joined by an underscore.
 */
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
            // Serial ABC and processor XYZ give ABC_XYZ; if both lookups fail, the result is just
            // "_".
            return string.Format("{0}_{1}", GetMotherboardSerialNumber(), GetProcessorId());
        }

        private static string GetMotherboardSerialNumber()
        {
            try
            {
                using var mbs = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard");
                using var moc = mbs.Get();
                foreach (var mbo in moc)
                {
                    // Only the first result is read, and returning ends the loop.
                    using (mbo)
                        return mbo["SerialNumber"].ToString();
                }
                return string.Empty;
            }
            catch
            {
                // Any failure is swallowed and yields an empty string, including a null property
                // whose ToString throws.
                return string.Empty;
            }
        }

        private static string GetProcessorId()
        {
            try
            {
                using var mbs = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_processor");
                using var moc = mbs.Get();
                foreach (var mbo in moc)
                {
                    // On machines with several processors, only the first one's ID is used.
                    using (mbo)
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
