using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GarnoTra
{
    static class Program
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetDllDirectory(string path);

        /// <summary>
        /// Pointer size selects the native folder name, "x86" or "x64".
        /// </summary>
        private static string Architecture =>
            (IntPtr.Size * 8) switch
            {
                32 => "x86",
                64 => "x64",
                _ => string.Empty
            };

        /// <summary>
        /// The main entry point for the helper application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any native SDK library is loaded, so that the DLL for the matching
            // architecture is found in its subfolder. kernel32 is only there on Windows.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetDllDirectory(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Architecture));
            }

            AppDomain.CurrentDomain.SetupInformation.PrivateBinPath = Architecture;

            Application.EnableVisualStyles();

            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new FormMath());
        }
    }
}
