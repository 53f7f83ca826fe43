using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DORBETEC.Tests
{
    /// <summary>
    /// The communication error history (formError) and the progress window (formReadDisp), driven
    /// through the program's own write and read threads against the device stand-in.
    /// </summary>
    public class DialogTests : IDisposable
    {
        TaskMgr _task;

        void Connect(Func<TaskMgr, string> deviceOptions)
        {
            ProgramEnvironment.Prepare();
            _task = new TaskMgr();
            _task.CreateDictionary();
            ProgramEnvironment.StartDevice(deviceOptions(_task));
            ProgramEnvironment.Connect(_task);
        }

        public void Dispose()
        {
            _task.QMCCom.PortClose();
            ProgramEnvironment.StopDevice();
        }

        /// <summary>Runs a click on a control of a form that another thread owns and pumps.</summary>
        static void ClickOn<T>(string controlName) where T : Form
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x is T);
            if (f != null)
            {
                f.BeginInvoke((Action)(() => ((Button)f.Controls[controlName]).PerformClick()));
            }
        }

        [Fact]
        public void TheErrorHistoryListsAWordTheDeviceRefused()
        {
            // SV (item 9) of device 1 (index 0), channel 3: register base + 4 * 0 + 2.
            Connect(t => "--refuse-write " + (Convert.ToInt32(t.Com_Kmk[9], 16) + 2).ToString("X4"));
            // Created once before any write, as in formMain's Load.
            formError errorDlg = new formError(_task);
            // The list is made fresh before each write, as formSubDisp_TRS does.
            _task.ComErrorNo = 0;
            _task.ComErrorLst.KmkIndex = new ushort[8000];
            _task.ComErrorLst.CHIndex = new ushort[8000];
            _task.ComErrorLst.ErrorIndex = new Ecst[8000];
            _task.ComErrorLst.MemoStrIndex = new ushort[8000];
            _task.ComErrorLst.DeviceIndex = new ushort[8000];

            ThreadWrite write = new ThreadWrite(_task);
            bool complete = false;
            // formSubDisp_TRS's completion handler raises the update request.
            write.OnComplete += (s, e) => { _task.FormErrorUpdateReq = true; complete = true; };
            write.LoadingDisp = false;
            write.SetParameter(1, new List<ComRWInf> { new ComRWInf { nCom = 9, hundredsDigit = 1, DataNo = 16, TimeOut = 300, ErrChk = true } });
            write.WriteStart();
            // The write thread reports the refused word in a message box (msg150); answer it.
            ProgramEnvironment.PumpUntil(() => complete);
            Assert.True(complete);
            Assert.Equal(1, _task.ComErrorNo);

            // Its timer picks up the request and reloads the list.
            ProgramEnvironment.PumpUntil(() => !_task.FormErrorUpdateReq);
            DataGridView grid = errorDlg.dgvError;
            Assert.Equal(1, grid.Rows.Count);
            Assert.StartsWith("9 ", (string)grid.Rows[0].Cells[2].Value);
            Assert.Equal("CH3", grid.Rows[0].Cells[3].Value);
            Assert.EndsWith(" 1", (string)grid.Rows[0].Cells[1].Value);
            Assert.Equal(Properties.Resources.formError_ComError_02, grid.Rows[0].Cells[4].Value);  // Ecst._OutRange
            errorDlg.Dispose();
        }

        [Fact]
        public void TheProgressWindowsCancelStopsAReadAll()
        {
            Connect(t => "");
            _task.OnlineStat = OnlineStatus._Online;
            int items = _task.GetItemList(EListType._OnlineRD).Count;
            // The progress window lives on the read thread; click its Cancel once it is up.
            System.Windows.Forms.Timer clicker = new System.Windows.Forms.Timer { Interval = 500 };
            clicker.Tick += (s, e) => ClickOn<formReadDisp>("Cmd_Cancel");
            clicker.Start();
            // The read-all of formSubDisp_TRS: it waits, pumping, until the read thread ends.
            _task.ReadCancel(1);
            clicker.Stop();

            Assert.Equal(EThreadState.Abort, _task.ThreadReadState);
            Assert.True(_task._dProgressValue < 100.0 * (items - 1) / items);
            // An aborted read-all takes the program offline.
            Assert.Equal(OnlineStatus._Offline, _task.OnlineStat);
        }
    }
}
