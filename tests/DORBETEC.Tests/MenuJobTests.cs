using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DORBETEC.Properties;
using Xunit;

namespace DORBETEC.Tests
{
    /// <summary>
    /// The main window's menu jobs (ui.md §6, jobs 10-24), each started from the program's own
    /// handler on a main window started as the program starts it, against the device stand-in.
    /// </summary>
    public class MenuJobTests : IDisposable
    {
        formMain _form;
        TaskMgr _task;
        string _log;
        string _systemXml;
        readonly List<string> _boxes = new List<string>();

        void Start(string deviceOptions = "")
        {
            string appData = ProgramEnvironment.Prepare();
            _systemXml = Path.Combine(appData, Common.SHINKOLORBEVIO_FOLDER, Common.DORBETEC_Vxx_FOLDER, "System.xml");
            _log = ProgramEnvironment.StartDevice(deviceOptions);
            _form = new formMain();
            Run(_form.Show);
            _task = ProgramEnvironment.Field<TaskMgr>(_form, "_task");
            // Its first ticks finish going online.
            ProgramEnvironment.PumpUntil(() => _task.OnlineStat == OnlineStatus._Online);
        }

        public void Dispose()
        {
            _form.Close();
            // Also the dialogs that the window keeps for reuse (formSIF, formError, ...).
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
            _form.Dispose();
            ProgramEnvironment.StopDevice();
        }

        void GoOffline()
        {
            ProgramEnvironment.Field<Button>(_form, "btnOnlineOffline").PerformClick();
            ProgramEnvironment.PumpUntil(() => _task.OnlineStat == OnlineStatus._Offline);
        }

        void Menu(string item)
        {
            ProgramEnvironment.Field<ToolStripMenuItem>(_form, item).PerformClick();
        }

        /// <summary>
        /// Runs the action, which may wait in the program's modal dialogs. Meanwhile a timer on
        /// this thread answers each message box with its first button (OK / Yes) and keeps its
        /// text in _boxes, and hands every other open form to drive (not re-entered); one that
        /// drive leaves open for a minute is closed, so that a broken job fails instead of hanging.
        /// </summary>
        List<string> Run(Action action, Action<Form> drive = null)
        {
            _boxes.Clear();
            HashSet<Form> answered = new HashSet<Form>();
            Dictionary<Form, int> driven = new Dictionary<Form, int>();
            bool driving = false;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        if (f.IsHandleCreated && answered.Add(f))
                        {
                            _boxes.Add(ProgramEnvironment.Field<string>(f, "msgbox_text"));
                            f.BeginInvoke((Action)(() => ProgramEnvironment.Field<Button[]>(f, "buttons")[0].PerformClick()));
                        }
                    }
                    else if (f != _form && f.Visible && drive != null && !driving)
                    {
                        // Queued, so that this timer (which Mono does not re-enter) can answer
                        // the message boxes that drive opens.
                        driving = true;
                        f.BeginInvoke((Action)(() => { drive(f); driving = false; }));
                        driven[f] = driven.TryGetValue(f, out int n) ? n + 1 : 1;
                        if (n == 300) f.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return _boxes;
        }

        [Fact]
        public void AutoSearchFindsTheHubOnItsPortAndSavesItsSettings()
        {
            Start();
            GoOffline();
            // The search takes the ports in GetPortNames order, which is /dev's directory order:
            // newest first on a tmpfs /dev. A fresh link puts this run's stand-in before the links
            // of other runs.
            ProgramEnvironment.StartDevice();
            Run(() => Menu("communicationConditionAutoSearchSToolStripMenuItem"),
                f => { if (f is formComAutoSearch) ProgramEnvironment.Field<Button>(f, "btnSearch").PerformClick(); });

            Assert.Equal(new[] { Resources.msg152 }, _boxes);
            string xml = File.ReadAllText(_systemXml);
            Assert.Contains("<CommPort>" + ProgramEnvironment.Port + "</CommPort>", xml);
            // The first combination tried (System.xml had 57600).
            Assert.Contains("<CommSpeed>9600</CommSpeed>", xml);
            Assert.Contains("<CommNo>1</CommNo>", xml);
        }

        [Fact]
        public void LoggingStartLogsTheMonitoredValues()
        {
            Start();
            // Mono keeps the first HOME for the documents folder, so the daily log file is shared
            // by the runs in this process: only the rows after the start count.
            string file = Path.Combine(_form.DORBETECFolderPath, "Graph_" + DateTime.Now.ToString("yyyyMMdd") + ".csv");
            long before = File.Exists(file) ? new FileInfo(file).Length : 0;
            Func<string[]> rows = () =>
            {
                byte[] all = File.Exists(file) ? File.ReadAllBytes(file) : new byte[before];
                return System.Text.Encoding.UTF8.GetString(all, (int)before, all.Length - (int)before).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            };
            typeof(formMain).GetMethod("mnu_Start_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_form, new object[] { null, EventArgs.Empty });
            ProgramEnvironment.PumpUntil(() => rows().Any(r => !r.StartsWith("Time")));

            // The first column after the time: device 1, channel 1, PV (item 100).
            int digits = _task.GetDigit(0, 1, 100);
            double pv = _task.DataRD[Common.GetDicKey(100, 0, 1)] / Math.Pow(10, digits);
            Assert.Equal(pv.ToString("F" + digits, CultureInfo.InvariantCulture), rows().First(r => !r.StartsWith("Time")).Split(',')[1]);
        }

        [Fact]
        public void ModelChangeStoresTheChosenModelAndOptions()
        {
            Start();
            GoOffline();    // device data cannot be changed here
            Run(() => Menu("modelChangeOToolStripMenuItem"), f =>
            {
                formOptionSet o = f as formOptionSet;
                if (o == null) return;
                o.ModelSelectCmb.SelectedIndex = 1;     // 2 channels
                o.Ch1OutputCmb.SelectedIndex = 2;
                o.ComYes.Checked = true;
                o.BtnChang.PerformClick();
            });

            Assert.False(_task.QTC1CH4Flg[0]);
            Assert.Equal(2, _task.DataScreenSetting[Common.GetDicKey(135, 0, 1)]);
            Assert.Equal(1, _task.DataScreenSetting[Common.GetDicKey(138, 0, 1)]);
            Assert.Equal(1, _task.CommunnicationFlag[0].IntData);

            // Opened again for the now 2-channel device and left with Exit, it changes no value.
            string key = Common.GetDicKey(60, 0, 1);
            _task.DataScreenSetting[key] = 3;
            Run(() => Menu("modelChangeOToolStripMenuItem"), f =>
            {
                if (f is formOptionSet) ProgramEnvironment.Field<Button>(f, "BtnExit").PerformClick();
            });
            Assert.Equal(3, _task.DataScreenSetting[key]);
        }

        [Fact]
        public void DataClearClearsTheUsbHubAndReadsItAgain()
        {
            Start("--usb");
            string sv = Common.GetDicKey(9, 0, 1);
            short seeded = _task.DataRD[sv];
            _task.DataRD[sv] = (short)(seeded + 1);

            Run(() =>
            {
                Menu("dataClearRToolStripMenuItem");
                ProgramEnvironment.PumpUntil(() => _task.DataRD[sv] == seeded);
            });

            Assert.Equal(new[] { Resources.msg166, Resources.msg167 }, _boxes.Take(2));
            Assert.Equal(seeded, _task.DataRD[sv]);
            string log = File.ReadAllText(_log);
            string reload = _task.Com_Kmk[203].ToUpper();
            Assert.Matches("CMD data clear\n(.*\n)*.*W " + reload + " = 0001", log);
        }

        [Fact]
        public void SoftwareUpdateBringsTheHubToTheNewVersion()
        {
            Start("--version 0007");
            GoOffline();
            // The program copies the update image from beside its exe (Application.StartupPath,
            // the test host's folder here) to the user folder; place it there.
            string images = Path.Combine(ProgramEnvironment.ExeDir, "QMC1 Software");
            foreach (string file in Directory.GetFiles(images, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(Path.GetDirectoryName(_systemXml), "QMC1 Software", file.Substring(images.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            bool started = false;

            // About 31 s: the program waits for the boot loader and for the restart.
            Run(() => Menu("softwareUpdateUToolStripMenuItem"), f =>
            {
                if (!(f is DataUpdateForm)) return;
                // Not yet while its Load pumps messages: Mono gives the form its thread only
                // after Load, and until then the write thread's updates are not marshalled.
                if (!started && System.Threading.Tasks.Task.Run(() => f.InvokeRequired).Result)
                {
                    started = true;
                    ProgramEnvironment.Field<Button>(f, "VerUpbtn").PerformClick();   // asks msg169, reads the image
                    ProgramEnvironment.Field<Button>(f, "WriteBtn").PerformClick();
                }
                else if (_boxes.Any(b => b.Contains(Resources.msg164)))
                {
                    f.Close();
                }
            });

            Assert.Equal(Resources.msg169, _boxes.First());
            Assert.EndsWith(Resources.msg164, _boxes.Last());
            string log = File.ReadAllText(_log);
            Assert.Matches("LOADER end: .* -> 00", log);
            Assert.Contains("CMD restart, version 0008", log);
        }

        [Fact]
        public void SifReadAndWriteReachTheHub()
        {
            Start();
            Menu("sIFFunctionToolStripMenuItem");
            formSIF sif = ProgramEnvironment.Field<formSIF>(_form, "_SIFSettingDlg");
            string key = Common.GetDicKey(154, 0, 1);
            short seeded = _task.DataRD[key];
            _task.DataRD[key] = (short)(seeded + 1);

            Run(() =>
            {
                sif.btnRead.PerformClick();
                ProgramEnvironment.PumpUntil(() => ProgramEnvironment.Field<object>(sif, "_readThread") == null);
            });
            Assert.Equal(seeded, _task.DataRD[key]);
            Assert.Equal((uint)seeded, sif.SIFData[0, 0]);

            sif.SIFData[0, 0] = 0x0155;
            sif.ComModuleCount = 3;
            ProgramEnvironment.Field<TabControl>(sif, "tabControl1").SelectedIndex = 3;    // the PLC page has the write button
            Run(() =>
            {
                sif.btnWrite.PerformClick();
                ProgramEnvironment.PumpUntil(() => ProgramEnvironment.Field<object>(sif, "_writeThread") == null);
            });
            string log = File.ReadAllText(_log);
            Assert.Contains("W " + _task.Com_Kmk[154].ToUpper() + " = 0155", log);
            Assert.Contains("W " + _task.Com_Kmk[179].ToUpper() + " = 0003", log);
        }

        [Fact]
        public void ARegisteredPasswordIsAskedForAndTakenAtTheNextStart()
        {
            Start();
            Run(() => Menu("passwordRegistrationPToolStripMenuItem"), f =>
            {
                formPasswordSet p = f as formPasswordSet;
                if (p == null) return;
                p.btnOK.PerformClick();         // none stored yet: shows the new-password boxes
                p.txtNewPassword1.Text = p.txtNewPassword2.Text = "qmc1";
                ProgramEnvironment.Field<CheckBox>(p, "PasswordEnableCheckbox").Checked = false;
                p.btnOK.PerformClick();
            });
            Assert.Contains("<Password>" + API.HashPassword("qmc1") + "</Password>", File.ReadAllText(_systemXml));

            // While it is in force, a wrong current password is refused and opens nothing.
            bool opened = true;
            Run(() => Menu("passwordRegistrationPToolStripMenuItem"), f =>
            {
                formPasswordSet p = f as formPasswordSet;
                if (p == null) return;
                p.txtNowPassword.Text = "nope";
                p.btnOK.PerformClick();
                opened = p.txtNewPassword1.Visible;
                p.Close();
            });
            Assert.Equal(new[] { Resources.PasswordInput_msg003 }, _boxes);
            Assert.False(opened);

            _form.Close();
            _form.Dispose();
            bool asked = false;
            _form = new formMain();
            Run(() => _form.Show(), f =>
            {
                formPasswordInput p = f as formPasswordInput;
                if (p == null) return;
                asked = true;
                p.txtPassword.Text = "qmc1";
                p.btnOK.PerformClick();
            });

            Assert.True(asked);
            Assert.True(_form.Visible);
        }

        [Fact]
        public void VersionInformationShowsTheProgramAndHubVersions()
        {
            Start();
            string program = null, hub = null;
            Run(() => Menu("versionInformationVToolStripMenuItem1"), f =>
            {
                formSubDisp_About a = f as formSubDisp_About;
                if (a == null) return;
                program = a.lblVersionText.Text;
                hub = a.lblQMCVerText.Visible ? a.lblQMCVerText.Text : null;
                a.Close();
            });

            Assert.Equal(typeof(formMain).Assembly.GetName().Version.ToString(), program);
            Assert.Equal("V0.08", hub);     // the stand-in hub's version word 0008
        }

        [Fact]
        public void EndSavesTheHubTypeAndClosesThePort()
        {
            Start();
            _task.QMC1MTTypeFlag = true;
            _form.Close();

            Assert.Contains("<QMC1Type>QMC1-MT</QMC1Type>", File.ReadAllText(_systemXml));
            Assert.Null(_task.QMCCom);
        }

        [Fact]
        public void DeviceCountAndHubTypeCombosChangeTheColumnsAndTheType()
        {
            Start();
            ProgramEnvironment.Field<ComboBox>(_form, "CbbNumber").SelectedIndex = 3;
            Assert.Equal(4, _task.OCK.VisibleCnt);
            Assert.Equal(4, _task.SystemXML.Paramater.SetDeviceNo);
            Assert.Equal(1 + 4 * 4, _form.dataGridView1.ColumnCount);

            ProgramEnvironment.Field<ComboBox>(_form, "CbbQMC1Type").SelectedIndex = 1;
            Assert.True(_task.QMC1MTTypeFlag);
            Assert.Equal("QMC1-MT", _task.SystemXML.Paramater.QMC1Type);
        }

        [Fact]
        public void TheConnectedModuleLabelExplainsItself()
        {
            Start();
            Run(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_form.lblConnectModuleNo, new object[] { EventArgs.Empty }));

            Assert.Equal(new[] { Resources.msg177 }, _boxes);
        }
    }
}
