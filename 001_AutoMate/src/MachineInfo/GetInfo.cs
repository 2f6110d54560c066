using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;

namespace MachineInfo
{
    /// <summary>
    /// Identifiers of this machine that registration sends along: the processor, the first
    /// network adapter's hardware address and the system volume's serial number. Each is an
    /// empty string when the machine does not give it.
    /// </summary>
    public class GetInfo
    {
        /// <summary>
        /// The processor's identification (vendor, family, model and stepping), from Windows'
        /// PROCESSOR_IDENTIFIER or, elsewhere, from /proc/cpuinfo.
        /// </summary>
        public string GetCPUId()
        {
            string id = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
            if (!string.IsNullOrEmpty(id))
                return id;

            const string cpuinfo = "/proc/cpuinfo";
            if (!File.Exists(cpuinfo))
                return string.Empty;

            string[] wanted = { "vendor_id", "cpu family", "model", "stepping" };
            string[] values = new string[wanted.Length];
            foreach (string line in File.ReadLines(cpuinfo))
            {
                if (line.Trim().Length == 0)
                    break;      // only the first processor
                int colon = line.IndexOf(':');
                if (colon < 0)
                    continue;
                int i = Array.IndexOf(wanted, line.Substring(0, colon).Trim());
                if (i >= 0)
                    values[i] = line.Substring(colon + 1).Trim();
            }
            return string.Join(" ", values.Where(v => !string.IsNullOrEmpty(v)));
        }

        /// <summary>
        /// The hardware address (12 hex digits) of the first network adapter that has one and is
        /// not the loopback, preferring adapters that are up.
        /// </summary>
        public string GetMACAddress()
        {
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            NetworkInterface nic = nics
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0)
                .OrderBy(n => n.OperationalStatus == OperationalStatus.Up ? 0 : 1)
                .FirstOrDefault();
            return nic == null ? string.Empty : nic.GetPhysicalAddress().ToString();
        }

        /// <summary>
        /// The serial number (8 hex digits) of the volume of drive ("C", "C:" or "C:\"; empty for
        /// the system drive). Where Windows can't be asked, the machine's installation id
        /// (/etc/machine-id) stands in for the system volume.
        /// </summary>
        public string GetVolumeSerial(string drive)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                string root = string.IsNullOrEmpty(drive) ? Path.GetPathRoot(Environment.SystemDirectory) : drive.TrimEnd('\\', ':') + ":\\";
                uint serial, maxLength, flags;
                if (GetVolumeInformation(root, null, 0, out serial, out maxLength, out flags, null, 0))
                    return serial.ToString("X8");
                return string.Empty;
            }

            const string machineId = "/etc/machine-id";
            if (!File.Exists(machineId))
                return string.Empty;
            string id = File.ReadAllText(machineId).Trim();
            return id.Length >= 8 ? id.Substring(0, 8).ToUpperInvariant() : string.Empty;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize,
            out uint volumeSerialNumber, out uint maximumComponentLength, out uint fileSystemFlags, StringBuilder fileSystemNameBuffer, int fileSystemNameSize);
    }
}
