using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ShinkoComm_V205;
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
        // Another link keeps parallel runs apart (dotnet test -e DORBETEC_TEST_PORT=/dev/ttyUSB4).
        public static readonly string Port = Environment.GetEnvironmentVariable("DORBETEC_TEST_PORT") ?? "/dev/ttyUSB9";

        public static string ExeDir => AppDomain.CurrentDomain.BaseDirectory;

        // The test project records where stubs/device is (DORBETEC.Tests.csproj).
        static readonly string DeviceDir = typeof(ProgramEnvironment).Assembly.GetCustomAttributes(typeof(AssemblyMetadataAttribute), false)
            .Cast<AssemblyMetadataAttribute>().First(a => a.Key == "DeviceDir").Value;

        /// <summary>A field of one of the program's objects, by name, whatever its access.</summary>
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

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
                File.WriteAllText(Path.Combine(xmlDir, "System.xml"), File.ReadAllText(Path.Combine(DeviceDir, "System.xml")).Replace("/dev/ttyUSB9", Port));
            }
            return appData;
        }

        /// <summary>Starts the virtual serial port and the hub stand-in; returns its log file.</summary>
        public static string StartDevice(string options = "")
        {
            Assert.Equal(0, Run("start-device.sh", Port + " " + options));
            return Path.Combine("/tmp", "qmc-device" + Port.Replace('/', '-'), "device.log");
        }

        /// <summary>Joins the task to the serial port as formMain.initialProc does.</summary>
        public static void Connect(TaskMgr task)
        {
            task.QMCCom = new STDComm();
            task.OCK.ConnectNo = 1;
            task.DeviceTimeout = 1000;
            task.OCK.Com.TimeOut = 1200;
            task.Live = true;
            task.Protocol_Update(false);
            task.LoadComSet(3, Port, "57600", Parity.Even, "8", StopBits.One, task.OCK.Com.TimeOut, 0);
        }

        /// <summary>
        /// Pumps this thread's messages until the condition holds or 30 s pass, closing the
        /// program's message boxes (and counting them) on the way.
        /// </summary>
        public static int PumpUntil(Func<bool> done)
        {
            int boxes = 0;
            for (int i = 0; i < 3000 && !done(); i++)
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name.Contains("MessageBox"));
                if (box != null && box.IsHandleCreated)
                {
                    box.BeginInvoke((Action)box.Close);
                    boxes++;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return boxes;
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
