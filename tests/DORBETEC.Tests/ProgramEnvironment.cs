using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

// The program keeps process-wide state (working directory, user folders, one serial port).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORBETEC.Tests
{
    /// <summary>
    /// What the program finds on a user's machine: its working directory at the exe folder, a
    /// fresh user folder with the per-user copies of the .dat files, System.xml pointing at the
    /// virtual serial port, and the device stand-in (stubs/device) on its far end.
    /// </summary>
    static class ProgramEnvironment
    {
        public const string Port = "/dev/ttyUSB9";

        public static string ExeDir => AppDomain.CurrentDomain.BaseDirectory;

        // The test project records where stubs/device is (DORBETEC.Tests.csproj).
        static readonly string DeviceDir = typeof(ProgramEnvironment).Assembly.GetCustomAttributes(typeof(AssemblyMetadataAttribute), false)
            .Cast<AssemblyMetadataAttribute>().First(a => a.Key == "DeviceDir").Value;

        /// <summary>Returns the fresh application data folder.</summary>
        public static string Prepare(bool withSystemXml = true)
        {
            Environment.CurrentDirectory = ExeDir;
            // Mono takes SpecialFolder.ApplicationData from XDG_CONFIG_HOME and Personal from HOME.
            string user = Path.Combine(Path.GetTempPath(), "DORBETEC.Tests." + Guid.NewGuid().ToString("N"));
            string appData = Path.Combine(user, ".config");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            Environment.SetEnvironmentVariable("HOME", user);
            // DataFileReset copies from Application.StartupPath, which is the test host's folder
            // here, so place the per-user copies that the existence checks look for.
            string datDir = Path.Combine(appData, "SAMPLE INSTRUMENTS", Common.DORBETEC_Vxx_FOLDER);
            Directory.CreateDirectory(datDir);
            foreach (string name in new[] { Common.DataFile, Common.VersionFile, Common.VersionFile_MT })
            {
                File.Copy(Path.Combine(ExeDir, name), Path.Combine(datDir, name));
            }
            if (withSystemXml)
            {
                string xmlDir = Path.Combine(appData, Common.SHINKOLORBEVIO_FOLDER, Common.DORBETEC_Vxx_FOLDER);
                Directory.CreateDirectory(xmlDir);
                File.Copy(Path.Combine(DeviceDir, "System.xml"), Path.Combine(xmlDir, "System.xml"));
            }
            return appData;
        }

        /// <summary>Starts the virtual serial port and the hub stand-in; returns its log file.</summary>
        public static string StartDevice(string options = "")
        {
            Assert.Equal(0, Run("start-device.sh", Port + " " + options));
            return Path.Combine("/tmp", "qmc-device" + Port.Replace('/', '-'), "device.log");
        }

        public static void StopDevice()
        {
            Run("stop-device.sh", Port);
        }

        static int Run(string script, string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("sh", Path.Combine(DeviceDir, script) + " " + args) { UseShellExecute = false }))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }
    }
}
