using System;
using System.IO;
using System.Management;

namespace TellaRix
{
    /// <summary>
    /// The trial and activation check of MainForm_Load. The vendor's trial period and activation
    /// codes are not part of this source, so neither check accepts anything here.
    /// </summary>
    public class ObjectsSN
    {
        /// <summary>
        /// The machine's hardware serial: the main board's serial number, or where WMI is missing
        /// (Mono), the machine id.
        /// </summary>
        public string GetSN()
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard"))
                    foreach (ManagementObject board in searcher.Get())
                        return Convert.ToString(board["SerialNumber"]).Trim();
            }
            catch { }
            return File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
        }

        /// <summary>True while the trial period runs; none is granted here.</summary>
        public bool CheckTrailVersion()
        {
            return false;
        }

        /// <summary>True when the program is activated on this machine; no activation is accepted here.</summary>
        public bool Validate()
        {
            return false;
        }
    }
}
