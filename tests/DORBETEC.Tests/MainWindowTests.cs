using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORBETEC.Properties;
using Xunit;

namespace DORBETEC.Tests
{
    /// <summary>
    /// The main window started through its own constructor and Load, with System.xml pointing at
    /// the device stand-in (needs a display and the pty shim: see README).
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        readonly formMain _form;

        public MainWindowTests()
        {
            ProgramEnvironment.Prepare();
            ProgramEnvironment.StartDevice();
            _form = new formMain();
            _form.Show();   // runs formMain_Load: the start-up read, the tree and page 0
        }

        public void Dispose()
        {
            _form.Close();  // FormClosed runs Monitor_end, which closes the port
            _form.Dispose();
            ProgramEnvironment.StopDevice();
        }

        [Fact]
        public void StartsWithTheTreeAndPageZero()
        {
            TaskMgr task = ProgramEnvironment.Field<TaskMgr>(_form, "_task");
            DataGridView grid = _form.dataGridView1;

            Assert.Same(_form, Application.OpenForms["formMain"]);
            Assert.Null(ProgramEnvironment.Field<formOpening>(_form, "_openingDlg"));
            Assert.Equal(ERDFs._QMCFile, task.RDFStat);
            Assert.Equal(7, ProgramEnvironment.Field<TreeView>(_form, "treeView1").Nodes.Count);
            Assert.Equal(0, task.SelectedNodeNo);
            // One row per page 0 item, and one name column plus four channel columns per visible
            // device: VisibleCnt 2 gives 1 + 8 = 9 columns.
            Assert.Equal(task.GroupNodekmkNo[0], grid.RowCount);
            Assert.Equal(1 + 4 * task.OCK.VisibleCnt, grid.ColumnCount);
            Assert.Equal(Resources.formMain_kmk_000, grid[0, 0].Value);
            Assert.IsType<DataGridViewComboBoxCell>(grid[4, 6]);
            Assert.False(ProgramEnvironment.Field<Panel>(_form, "pnlCommCondition").Visible);
        }

        [Fact]
        public void SelectingATreePageFillsTheGridWithItsItems()
        {
            TaskMgr task = ProgramEnvironment.Field<TaskMgr>(_form, "_task");
            TreeView tree = ProgramEnvironment.Field<TreeView>(_form, "treeView1");
            DataGridView grid = _form.dataGridView1;

            tree.SelectedNode = tree.Nodes[0].Nodes[1];

            Assert.Equal(1, task.SelectedNodeNo);
            Assert.Equal(task.GroupNodekmkNo[1], grid.RowCount);
            // Page 1's first name is the resource numbered by the page 0 item count, e.g. 12 items
            // gives "formMain_kmk_012", so names run on across pages.
            Assert.Equal(Resources.ResourceManager.GetString("formMain_kmk_" + task.GroupNodekmkNo[0].ToString("000")), grid[0, 0].Value);
            ushort com = (ushort)task.GetComNoFromDatagridviewcell(1, 0, 0);
            for (int ch = 1; ch <= 4; ch++)
            {
                // Each channel cell shows the text picked by the read value as two digits, e.g. 1
                // gives "Select_Main_OutOnOff_01", for the first connected device.
                string text = Resources.ResourceManager.GetString("Select_Main_OutOnOff_" + task.DataRD[Common.GetDicKey(com, task.OCK.Connectdevice[0], ch)].ToString("00"));
                Assert.Equal(text, grid[ch, 0].Value);
            }

            // The status monitor page takes input in none of its columns, offline too.
            ProgramEnvironment.Field<Button>(_form, "btnOnlineOffline").PerformClick();
            ProgramEnvironment.PumpUntil(() => task.OnlineStat == OnlineStatus._Offline);
            // Flattens the whole tree depth first, so page 10's node is found by its full path at
            // any depth.
            System.Collections.Generic.IEnumerable<TreeNode> all(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(all(n.Nodes)));
            tree.SelectedNode = all(tree.Nodes).First(n => n.FullPath == _form.NodeNamesFullPathText[10]);
            Assert.Equal(10, task.SelectedNodeNo);
            // The column name is the failure message, naming any column left writable.
            Assert.All(grid.Columns.Cast<DataGridViewColumn>(), c => Assert.True(c.ReadOnly, c.Name));
        }

        [Fact]
        public void FileSaveThenFileLoadGivesBackTheSavedValues()
        {
            TaskMgr task = ProgramEnvironment.Field<TaskMgr>(_form, "_task");
            string key = Common.GetDicKey(9, 0, 1);
            var sources = new[] { task.DataRD, task.DataDefaut, task.DataCopy, task.DataRead, task.DataScreenSetting };
            string file = Path.Combine(task.SetDataDir, "MainWindowTests.dat");

            // Setting the key in all five stores lets the later zeroing and reload show which
            // stores the file fills.
            foreach (var data in sources) data[key] = 123;

            // A file that File save did not write is refused (msg056): values and status stay.
            string wrong = Path.Combine(task.SetDataDir, "MainWindowTests.txt");
            File.WriteAllLines(wrong, new[] { "text", key + ",item,device,CH1,7" });
            string message = null;
            // The refusal is a modal message box, so this timer reads its text and closes it while
            // DatFileLoadProc waits; if no box appears, message stays null and the check fails.
            Timer answer = new Timer { Interval = 300 };
            answer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name.Contains("MessageBox"));
                if (box == null) return;
                message = ProgramEnvironment.Field<string>(box, "msgbox_text");
                box.Close();
            };
            answer.Start();
            task.DatFileLoadProc(wrong);
            // Disposed at once so it cannot close boxes raised later in the test.
            answer.Dispose();
            Assert.Equal(Resources.msg056, message);
            Assert.Equal(123, task.DataRead[key]);
            Assert.Equal(ERDFs._QMCFile, task.RDFStat);
            Assert.All(task.RDFStat_EachQTCDevice, s => Assert.Equal(ERDFs._QMCFile, s));

            task.DatFileSaveProc(file);
            // Zeroing every store first means any 123 seen after loading came from the file.
            foreach (var data in sources) data[key] = 0;
            task.DatFileLoadProc(file);

            Assert.Equal(123, task.DataRead[key]);
            Assert.Equal(123, task.DataRD[key]);
            Assert.Equal(ERDFs._ReadFile, task.RDFStat);
            Assert.All(task.RDFStat_EachQTCDevice, s => Assert.Equal(ERDFs._ReadFile, s));
            // The label is refreshed by hand because nothing here raises the update that would
            // redraw it.
            _form.lblReadStatusShow();
            Assert.Equal(Resources.msg035, _form.lblReadStatus.Text);
        }
    }
}
