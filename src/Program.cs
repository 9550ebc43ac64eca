using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TrialRegisterLauncher
{
    static class Program
    {
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        static extern Int64 GetVolumeInformation(
            string PathName,
            StringBuilder VolumeNameBuffer,
            UInt32 VolumeNameSize,
            ref UInt32 VolumeSerialNumber,
            ref UInt32 MaximumComponentLength,
            ref UInt32 FileSystemFlags,
            StringBuilder FileSystemNameBuffer,
            UInt32 FileSystemNameSize);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string hid = GetVolumeSerialNumber("c");
            string clientVersion = "2.0";
            // The serial number and a fixed client version go into the query string, so the page
            // receives this machine's C: volume identifier as a decimal string.
            string trialPageUrl = String.Format("http://licensing.example/LicenseManager/TrialInstalledThankYou.aspx?hid={0}&clientVersion={1}", hid, clientVersion);
            // Process.Start is given the URL rather than an executable, so the page opens through
            // its registered handler and Main returns without waiting.
            Process.Start(trialPageUrl);
        }

        public static string GetVolumeSerialNumber(string driveLetter)
        {
            // The serial starts at zero, so if the call writes nothing the result is "0".
            UInt32 volumeSerialNumber = 0;
            UInt32 maximumComponentLength = 0;
            StringBuilder volumeLabel = new StringBuilder(256);
            UInt32 fileSystemFlags = 0;
            StringBuilder fileSystemName = new StringBuilder(256);

            // Turns a bare letter into a root path, for example "c" becomes "c:\", which the call
            // expects.
            driveLetter = driveLetter + ":\\";
            GetVolumeInformation(driveLetter, volumeLabel, (UInt32)volumeLabel.Capacity,
                ref volumeSerialNumber, ref maximumComponentLength,
                ref fileSystemFlags, fileSystemName, (UInt32)fileSystemName.Capacity);

            // Formats the unsigned serial in decimal, for example 0x1234ABCD gives "305441741".
            return Convert.ToString(volumeSerialNumber);
        }
    }
}
