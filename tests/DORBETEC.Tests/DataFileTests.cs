using System;
using System.IO;
using System.Linq;
using Xunit;

namespace DORBETEC.Tests
{
    /// <summary>
    /// The shipped data files (DORBETEC/data, copied beside the exe and into this test's
    /// output) as the program's own TaskMgr.CreateDictionary reads them.
    /// </summary>
    public class DataFileTests
    {
        [Fact]
        public void CreateDictionaryReadsShippedFiles()
        {
            // The program runs with its working directory at the exe folder; the data files sit
            // in this output folder too.
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            Environment.CurrentDirectory = exeDir;
            // Mono takes SpecialFolder.ApplicationData from XDG_CONFIG_HOME.
            string appData = Path.Combine(Path.GetTempPath(), "DORBETEC.Tests." + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            // DataFileReset copies from Application.StartupPath, which is the test host's folder
            // here, so place the per-user copies that the existence checks look for.
            string datDir = Path.Combine(appData, "SAMPLE INSTRUMENTS", Common.DORBETEC_Vxx_FOLDER);
            Directory.CreateDirectory(datDir);
            foreach (string name in new[] { Common.DataFile, Common.VersionFile, Common.VersionFile_MT })
            {
                File.Copy(Path.Combine(exeDir, name), Path.Combine(datDir, name));
            }

            TaskMgr task = new TaskMgr();
            task.CreateDictionary();

            Assert.Equal(225, task.ItemCommon.Count);
            Assert.Equal(225, task.Com_Kmk.Distinct().Count());

            Assert.Equal(Common.NewVersionStr, task.UpdateVerNoStr);
            Assert.Equal(Common.NewVersionStr_MT, task.UpdateVerNoStr_MT);
            // DataUpdateForm.SetWriteFile(_MT) takes the image from <exe folder>/<VersionFolder>/<ver>/
            // <file> into the per-user folder below, which VersionDatFileReset(_MT) prepares.
            string userVerDir = Path.Combine(appData, Common.SHINKOLORBEVIO_FOLDER, Common.DORBETEC_Vxx_FOLDER);
            Assert.True(new FileInfo(Path.Combine(exeDir, Common.VersionFolder, task.UpdateVerNoStr, task.UpdateVerHexFile)).Length > 0);
            Assert.True(new FileInfo(Path.Combine(exeDir, Common.VersionFolder_MT, task.UpdateVerNoStr_MT, task.UpdateVerHexFile_MT)).Length > 0);
            Assert.True(Directory.Exists(Path.Combine(userVerDir, Common.VersionFolder, task.UpdateVerNoStr)));
            Assert.True(Directory.Exists(Path.Combine(userVerDir, Common.VersionFolder_MT, task.UpdateVerNoStr_MT)));

            // Started from another folder (a shortcut's working folder), it reads the same per-user
            // copies.
            Environment.CurrentDirectory = appData;
            TaskMgr elsewhere = new TaskMgr();
            elsewhere.CreateDictionary();
            Environment.CurrentDirectory = exeDir;
            Assert.Equal(task.Com_Kmk, elsewhere.Com_Kmk);
            Assert.Equal(task.UpdateVerHexFile, elsewhere.UpdateVerHexFile);
            Assert.Equal(task.UpdateVerHexFile_MT, elsewhere.UpdateVerHexFile_MT);
        }
    }
}
