using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DORBETEC.Tests
{
    /// <summary>
    /// The user's jobs (gaps/ui.md §6: 3-8, 12, 13) through the main window's own handlers, the
    /// transfer dialog and the device stand-in; each test starts the window as the user does and
    /// waits until the start-up read has taken it online.
    /// </summary>
    public class JobTests : IDisposable
    {
        formMain _form;
        TaskMgr _task;
        readonly string _log;

        public JobTests()
        {
            ProgramEnvironment.Prepare();
            _log = ProgramEnvironment.StartDevice();
            _form = new formMain();
            _form.Show();
            _task = ProgramEnvironment.Field<TaskMgr>(_form, "_task");
            ProgramEnvironment.PumpUntil(() => _task.OnlineStat == OnlineStatus._Online);
            Assert.Equal(OnlineStatus._Online, _task.OnlineStat);
        }

        public void Dispose()
        {
            if (_form._trsDlg.Visible) Click(_form._trsDlg, "btnEND_Click");
            _form.Close();
            _form.Dispose();
            ProgramEnvironment.StopDevice();
        }

        /// <summary>Runs a Click handler of the form as its control would.</summary>
        static void Click(object form, string handler, object sender = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { sender, EventArgs.Empty });
        }

        /// <summary>The register that the stand-in logs for an item, device (0-based) and channel.</summary>
        string Address(ushort item, int device, int ch)
        {
            return (Convert.ToInt32(_task.Com_Kmk[item], 16) + 4 * device + ch - 1).ToString("X4");
        }

        string Log => File.ReadAllText(_log);

        /// <summary>The row of page 0 that shows the item.</summary>
        int RowOf(ushort item)
        {
            return Enumerable.Range(0, _form.dataGridView1.RowCount).First(r => _task.GetComNoFromDatagridviewcell(0, r, 1) == item);
        }

        static void Wait(double seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            ProgramEnvironment.PumpUntil(() => DateTime.Now > until);
        }

        void GoOffline()
        {
            Click(_form, "btnOnlineOffline_Click");
            ProgramEnvironment.PumpUntil(() => _task.OnlineStat == OnlineStatus._Offline);
            Assert.Equal(OnlineStatus._Offline, _task.OnlineStat);
        }

        /// <summary>Picks a combo item on page 1 (channel 1 of the first device) as the user does.</summary>
        string EditPage1Combo(int index)
        {
            TreeView tree = ProgramEnvironment.Field<TreeView>(_form, "treeView1");
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            DataGridView grid = _form.dataGridView1;
            var cell = (DataGridViewComboBoxCell)grid[1, 0];
            grid.CurrentCell = cell;
            grid.BeginEdit(false);
            cell.Value = cell.Items[index];
            grid.EndEdit();
            return Address((ushort)_task.GetComNoFromDatagridviewcell(1, 0, 1), 0, 1);
        }

        [Fact]
        public void OfflineClosesThePortAndKeepsTheScreenValuesThenOnlineOpensTheTransferDialog()
        {
            string key = Common.GetDicKey(8, 0, 1);
            _task.DataRD[key] = 77;

            Click(_form, "btnOnlineOffline_Click");
            Assert.Equal(ERDFs._ScreenSettingValue, _task.RDFStat);
            Assert.All(_task.RDFStat_EachQTCDevice, s => Assert.Equal(ERDFs._ScreenSettingValue, s));
            Assert.Equal(77, _task.DataScreenSetting[key]);
            ProgramEnvironment.PumpUntil(() => _task.OnlineStat == OnlineStatus._Offline);
            Assert.Equal(OnlineStatus._Offline, _task.OnlineStat);
            // Checked once the polling thread has ended: until then its next request may reopen it.
            Assert.False(_task.ComPortOpen);

            Click(_form, "btnOnlineOffline_Click");
            Assert.True(_task.ComPortOpen);
            Assert.True(_form._trsDlg.Visible);
            Assert.False(_task.MainDispEnable);

            // After an offline start ("Go online at start" unticked), Connect then offline leaves
            // no request going to the device.
            Click(_form._trsDlg, "btnEND_Click");
            _task.SystemXML.Paramater.ValueRead = 1;
            _form.Close();
            _form.Dispose();
            ProgramEnvironment.StartDevice("-v");   // logs every request
            _form = new formMain();
            _form.Show();
            _task = ProgramEnvironment.Field<TaskMgr>(_form, "_task");
            Assert.Equal(OnlineStatus._Offline, _task.OnlineStat);
            Click(_form, "btnOnlineOffline_Click");
            Click(_form._trsDlg, "btnConnect_Click");
            ProgramEnvironment.PumpUntil(() => _task.OnlineStat == OnlineStatus._Online);
            Assert.Equal(OnlineStatus._Online, _task.OnlineStat);
            GoOffline();
            Wait(1);
            long length = Log.Length;
            Wait(2);
            Assert.Equal(length, Log.Length);
        }

        [Fact]
        public void ReceiveInTheTransferDialogBringsTheDeviceValuesToTheGrid()
        {
            GoOffline();
            // Item 8 of device 1, channel 1 changes on the device only (no read-back).
            Assert.Equal(Ecst._OK, _task.Sendcomm.OneItemWrite(1, 8, 0, 1, 1, "0155", false));
            Click(_form, "btnOnlineOffline_Click");
            Assert.True(_form._trsDlg.Visible);

            Click(_form._trsDlg, "btnReci_Click");
            ProgramEnvironment.PumpUntil(() => !_form._trsDlg.Visible && _task.OnlineStat == OnlineStatus._Online && !_task.SubDispUpdateReq);

            Assert.Equal(0x155, _task.DataRD[Common.GetDicKey(8, 0, 1)]);
            Assert.Equal(ERDFs._QMCFile, _task.RDFStat);
            Assert.Equal(_task.MakeText(0, 1, 8, 1), _form.dataGridView1[1, RowOf(8)].Value);
            Assert.Equal("341", ((string)_form.dataGridView1[1, RowOf(8)].Value).Replace(".", ""));
        }

        [Fact]
        public void DownloadWritesTheScreenValuesToTheDevice()
        {
            GoOffline();
            // An offline edit of item 8, device 2, channel 3.
            _task.DataScreenSetting[Common.GetDicKey(8, 1, 3)] = 0x0155;

            Click(_form, "downloadDToolStripMenuItem_Click");
            ProgramEnvironment.PumpUntil(() => ProgramEnvironment.Field<ThreadWrite>(_form._trsDlg, "_writeThread") == null && !_form._trsDlg.Visible);

            Assert.Contains("W " + Address(8, 1, 3) + " = 0155", Log);
            Assert.Equal(0x0155, _task.DataRD[Common.GetDicKey(8, 1, 3)]);

            // Device 2 made a 2-channel unit (its option word and its model setting): its own
            // Download item writes the 2-channel list, items 223 and 224 on both channels.
            Assert.Equal(Ecst._OK, _task.Sendcomm.OneItemWrite(1, 0, 1, 3, 1, "0000", false));
            _task.QTC1CH4Flg[1] = false;
            int start = Log.Length;
            ProgramEnvironment.Field<ToolStripMenuItem[]>(_form, "TSMDownload")[1].PerformClick();
            ProgramEnvironment.PumpUntil(() => ProgramEnvironment.Field<ThreadWrite>(_form._trsDlg, "_writeThread") == null && !_form._trsDlg.Visible);
            Assert.Contains("W " + Address(223, 1, 2) + " = ", Log.Substring(start));
            Assert.Contains("W " + Address(224, 1, 2) + " = ", Log.Substring(start));
        }

        [Fact]
        public void ChangingOneSettingOnlineWritesThatItem()
        {
            // A value cell of page 0 (item 8, device 1, channel 2): the setting dialog, value
            // typed and Enter pressed (its key handler focuses OK, which validates, then clicks).
            ProgramEnvironment.PumpUntil(() => !_task.DataEmpty[Common.GetDicKey(100, 0, 1)]);
            Timer type = new Timer { Interval = 300 };
            type.Tick += (s, e) =>
            {
                formSettingDisp dlg = Application.OpenForms.OfType<formSettingDisp>().FirstOrDefault(f => f.Visible);
                if (dlg == null) return;
                // A dialog that OK did not close is cancelled, so the test fails instead of hanging.
                if (type.Tag != null) { dlg.Close(); return; }
                type.Tag = dlg;
                ProgramEnvironment.Field<TextBox>(dlg, "txtSetDisp").Text = "341";
                Button ok = ProgramEnvironment.Field<Button>(dlg, "cmdOk");
                if (ok.Focus()) ok.PerformClick();
            };
            type.Start();
            _form.GetType().GetMethod("dataGridView1_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(_form, new object[] { _form.dataGridView1, new DataGridViewCellEventArgs(2, RowOf(8)) });
            type.Stop();
            Assert.Contains("W " + Address(8, 0, 2) + " = 0155", Log);
            Assert.Equal(0x155, _task.DataRD[Common.GetDicKey(8, 0, 2)]);

            // A combo cell of page 1 (channel 1 of device 1).
            string address = EditPage1Combo(1);

            Assert.Contains("W " + address + " = 0001", Log);
            Assert.DoesNotContain("W " + Address((ushort)_task.GetComNoFromDatagridviewcell(1, 0, 1), 0, 2) + " = 0001", Log);
            Assert.Equal(1, _task.DataRD[Common.GetDicKey((ushort)_task.GetComNoFromDatagridviewcell(1, 0, 1), 0, 1)]);
        }

        [Fact]
        public void WithSynchronizationAPage1ComboChangeGoesToAllFourChannels()
        {
            ToolStripMenuItem enabled = ProgramEnvironment.Field<ToolStripMenuItem>(_form, "enabledSynSet");
            enabled.PerformClick();
            Assert.True(_task.SynchronizationSetFlg);
            Assert.True(enabled.Checked);

            EditPage1Combo(1);

            ushort item = (ushort)_task.GetComNoFromDatagridviewcell(1, 0, 1);
            for (int ch = 1; ch <= 4; ch++)
            {
                Assert.Contains("W " + Address(item, 0, ch) + " = 0001", Log);
            }
        }

        [Fact]
        public void DeviceAndChannelCopyOfflineCopyTheValues()
        {
            GoOffline();
            ushort item = _task.GetItemCopyList(CopyType._CopyInstrument)[0];
            _task.DataScreenSetting[Common.GetDicKey(item, 0, 1)] = 5;
            int answered = 0;
            // The paste question (Yes) and the copy notice (OK) are modal; answer them.
            Timer answer = new Timer { Interval = 300 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == "Yes" || x.Name == "btnOK");
                    if (b != null) { b.PerformClick(); answered++; }
                }
            };
            answer.Start();

            // Device copy: Copy on device 1's selector, Paste on device 2's.
            ComboBox[] devices = ProgramEnvironment.Field<ComboBox[]>(_form, "CbbDev");
            devices[0].ContextMenuStrip.Items[0].PerformClick();
            devices[1].ContextMenuStrip.Items[1].PerformClick();
            Assert.Equal(5, _task.DataScreenSetting[Common.GetDicKey(item, 1, 1)]);
            Assert.Equal(2, answered);

            // Channel copy: right-click the CH1 header, Copy; right-click the CH2 header, Paste.
            ushort chItem = _task.GetItemCopyList(CopyType._NoOnlyCh1Ch3)[0];
            _task.DataScreenSetting[Common.GetDicKey(chItem, 0, 1)] = 6;
            DataGridView grid = _form.dataGridView1;
            grid.CurrentCell = grid[1, 0];
            ContextMenuStrip menu = ProgramEnvironment.Field<ContextMenuStrip>(_form, "ChanelCopyContextMenu");
            foreach (int column in new[] { 1, 2 })
            {
                System.Drawing.Rectangle header = grid.GetCellDisplayRectangle(column, -1, false);
                _form.GetType().GetMethod("DataGridView1_MouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(_form, new object[] { grid, new MouseEventArgs(MouseButtons.Right, 1, header.X + 5, header.Y + 5, 0) });
                menu.Items[column - 1].PerformClick();
            }
            answer.Stop();
            Assert.Equal(6, _task.DataScreenSetting[Common.GetDicKey(chItem, 0, 2)]);
            Assert.Equal(4, answered);
        }

        [Fact]
        public void MonitoringBringsAChangedPVToTheGrid()
        {
            // File > Upload while online: when it ends, regular reading resumes on the open port.
            Click(_form, "uploadUToolStripMenuItem_Click");
            ProgramEnvironment.PumpUntil(() => ProgramEnvironment.Field<ThreadRead>(_form._trsDlg, "_readThread") == null && !_form._trsDlg.Visible);
            Assert.True(_task.ComPortOpen);
            Assert.Equal(OnlineStatus._Online, _task.OnlineStat);

            // The device's PV of device 1, channel 1 changes.
            Assert.Equal(Ecst._OK, _task.Sendcomm.OneItemWrite(1, 100, 0, 1, 1, "0123", false));
            string key = Common.GetDicKey(100, 0, 1);
            DataGridViewCell cell = _form.dataGridView1[1, RowOf(100)];
            ProgramEnvironment.PumpUntil(() => _task.DataRD[key] == 0x123 && (string)cell.Value == _task.MakeText(0, 1, 100, 1));

            Assert.Equal(0x123, _task.DataRD[key]);
            Assert.Equal(_task.MakeText(0, 1, 100, 1), cell.Value);
            Assert.Equal("291", ((string)cell.Value).Replace(".", ""));
        }

        [Fact]
        public void HostAndUsbChangeFlagClearWriteItems152And153()
        {
            ToolStripMenuItem[] hostClear = ProgramEnvironment.Field<ToolStripMenuItem[]>(_form, "TSMHostClear");
            ToolStripMenuItem[] hostNoClear = ProgramEnvironment.Field<ToolStripMenuItem[]>(_form, "TSMHostNoClear");
            ToolStripMenuItem[] usbNoClear = ProgramEnvironment.Field<ToolStripMenuItem[]>(_form, "TSMUSBNoClear");

            hostNoClear[0].PerformClick();
            Assert.Contains("W " + Address(152, 0, 1) + " = 0001", Log);
            Assert.True(hostNoClear[0].Checked);
            Assert.False(hostClear[0].Checked);
            hostClear[0].PerformClick();
            Assert.EndsWith("W " + Address(152, 0, 1) + " = 0000", Log.TrimEnd());

            usbNoClear[1].PerformClick();
            Assert.Contains("W " + Address(153, 1, 1) + " = 0001", Log);
        }
    }
}
