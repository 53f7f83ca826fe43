/*
 * Startup dialog that shows a splash image and a progress bar, and lets the user edit the serial
 * communication settings stored in the task's SystemXML parameters. On Load the port list is
 * built, either from the ports the system reports or from a fixed COM1 to COM256 list when the
 * all-port box is ticked, and the stored settings are copied into the controls. OK copies the
 * controls back into the parameters and writes the file. Closing is refused until EndFlag is set.
 * Until then the user can only ask the task to end through ForceEnd.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DORBETEC
{
    public partial class formOpening : Form
    {
        #region プロパティ

        /// <summary>
        /// Write-only switch read by formOpening_FormClosing. While it is false, every close
        /// attempt is cancelled.
        /// </summary>
        public bool EndFlag
        {
            set { this._bEndFlag = value; }
        }

        public double ProgressValue
        {
            set
            {
                // The bar's Maximum is 1000, so a value from 0 to 100 maps onto it with one
                // decimal of resolution. For example, 42.37 becomes 423.7, and the int cast
                // truncates it to 423. A result outside 0 to 1000 makes ProgressBar.Value throw.
                double work = value * 10;
                int work2 = (int)work;
                this.progressBar1.Value = work2;
                // Refresh repaints the bar at once instead of waiting for the next paint message.
                this.progressBar1.Refresh();
            }
        }
        #endregion

        /// <summary>
        /// Replaces the designer texts with strings from Properties.Resources. The constructor must
        /// call it after InitializeComponent, because the labels do not exist before that.
        /// </summary>
        private void InitLang_formOpening()
        {
            // Main
            this.Text = Properties.Resources.Opening_0000_formOpening;
            // 通信条件
            lblCommPort.Text = Properties.Resources.Main_024_Label4;
            lblCommProtocol.Text = Properties.Resources.Main_029_Label1;
            lblCommNo.Text = Properties.Resources.Main_031_Label;
            lblCommSpeed.Text = Properties.Resources.Main_025_Label3;
            lblCommDatabitParity.Text = Properties.Resources.Main_030_Label5;
            lblMaxConnect.Text = Properties.Resources.Main_023_Label7;
            lblReading.Text = Properties.Resources.Main_026_Label2;
            toolStripStatusLabelMakerName.Text = Properties.Resources.Opening_0007_toolStripStatusLabelMakerName;
            lblCommStopbit.Text = Properties.Resources.Main_032_stopbit;

            // 通信ポート追加対応
            ckbAllPort.Text = Properties.Resources.ckbAllPort;
            btnDeviceMng.Text = Properties.Resources.btnDeviceMng;
            ckbStartOnline.Text = Properties.Resources.Main_046_ckbStartOnline;
            USBmemolbl.Text = Properties.Resources.Main_045_USBmemo;
            // A height of 0 leaves the height unlimited. With AutoSize on, the note wraps at 341
            // pixels and grows downward.
            USBmemolbl.MaximumSize = new System.Drawing.Size(341, 0);
            USBmemolbl.AutoSize = true;

        }

        // *** Constructor　***
        public formOpening(TaskMgr task)
        {
            this.InitializeComponent();
            this.InitLang_formOpening();
            // _task is only read by event handlers, so it is set last. Load runs after
            // construction.
            this._task = task;
        }

        // *** Load　***
        private void formOpening_Load(object sender, EventArgs e)
        {
            try
            {
                // アイコン
                this.Icon = Properties.Resources.icon_main;

                Bitmap imgOpening;
                // An Open.png file in the Image folder beside the executable takes precedence over
                // the embedded Open resource.
                string FriendlyImageName = Path.Combine(Application.StartupPath, @"Image", @"Open.png");
                if (File.Exists(FriendlyImageName))
                {
                    imgOpening = new Bitmap(FriendlyImageName);
                }
                else
                {
                    imgOpening = new Bitmap(Properties.Resources.Open);
                }
                this.picLoad.Height = imgOpening.Height;
                this.picLoad.Width = imgOpening.Width;
                // The picture box gets a clone, so the loaded bitmap can be disposed on the next
                // line.
                this.picLoad.Image = (Bitmap)imgOpening.Clone();
                imgOpening.Dispose();

                // The flag makes ckbAllPort_CheckedChanged skip its list rebuild while Load sets
                // the box. The branch below builds the list itself.
                this.FormLoadingFlg = true;
                this.ckbAllPort.Checked = this._task.SystemXML.Paramater.AllPortCheck;
                this.FormLoadingFlg = false;
                if (!this.ckbAllPort.Checked)
                {
                    //本番
                    //  COMポートの取得と同時に、コンボボックスに追加する
                    string[] commportname = SerialPort.GetPortNames();
                    this.cmbCommPort.Items.Clear();
                    List<string> SelectPortList = new List<string>();
                    // If no port is found, COM1 is offered alone, so the list is never empty.
                    if (commportname.Count() > 0)
                    {
                        for (int index = 0; index < commportname.Length; index++)
                        {
                            this.cmbCommPort.Items.Add(commportname[index]);
                            SelectPortList.Add(commportname[index]);
                        }
                    }
                    else
                    {
                        this.cmbCommPort.Items.Add("COM1");
                        SelectPortList.Add("COM1");
                    }
                    // 元々USBを繋いだときにはUSBComindexで各選択中のポートに対して設定していました。この判断をCOMポートの個数と
                    if (SelectPortList.Contains(this._task.SystemXML.Paramater.CommPort))
                    {
                        this.cmbCommPort.Text = this._task.SystemXML.Paramater.CommPort;
                    }
                    else if (SelectPortList.Contains("COM1"))
                    {
                        this.cmbCommPort.Text = "COM1";
                    }
                    else
                    {
                        this.cmbCommPort.Text = SelectPortList[0];
                    }

                }
                else
                {
                    //60125プログラム起動時にCOM１を初期設定するとUSBにつなげたりきって入る状態で「L」が出力してしまう。
                    this.cmbCommPort.Text = this._task.SystemXML.Paramater.CommPort;
                }
                // The control accepts only 1 to 95. A stored value outside that range throws, and
                // the catch below reports it.
                this.numMaxConnect.Value = this._task.SystemXML.Paramater.MaxConnect;

                this.cmbCommPort.Text = this._task.SystemXML.Paramater.CommPort;
                this.cmbCommProtocol.Text = this._task.SystemXML.Paramater.CommProtocol;
                // CommNo is 1-based and the combo index is 0-based. For example, CommNo 3 selects
                // index 2. The designer supplies 16 items, so a CommNo above 16 throws.
                this.cmbCommNo.SelectedIndex = this._task.SystemXML.Paramater.CommNo - 1;
                this.cmbCommDatabitParity.Text = this._task.SystemXML.Paramater.CommDatabitParity;
                this.cmbCommSpeed.Text = this._task.SystemXML.Paramater.CommSpeed;

                this.cmbCommStopbit.Text = this._task.SystemXML.Paramater.CommStopbit;
                // ValueRead 0 ticks the box, and any other value clears it. btnOK_Click writes
                // back 0 or 1.
                if (this._task.SystemXML.Paramater.ValueRead == 0)
                {
                    this.ckbStartOnline.Checked = true;
                }
                else
                {
                    this.ckbStartOnline.Checked = false;
                }

            }
            catch (Exception ex)
            {
                // Any failure shows the message with "formOpening_Load" as the caption. The
                // remaining assignments are skipped, and those controls keep their designer
                // values.
                string strBuff = ex.Message;
                MessageBox.Show(strBuff, MethodBase.GetCurrentMethod().Name);
            }
        }


        // *** FormClosing ***
        private void formOpening_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In this branch the form never closes. Answering Yes only sets ForceEnd on the task.
            if (!this._bEndFlag)
            {
                DialogResult dReSult;
                string strMessage = Properties.Resources.msg001;
                string strTItle = Properties.Resources.msg002;
                dReSult = MessageBox.Show(strMessage, strTItle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dReSult == DialogResult.Yes)
                {
                    this._task.ForceEnd = true;
                }
                e.Cancel = true;
            }
            else
            {
                // When closing is allowed, messages are pumped 50 times with a 10 ms sleep each,
                // roughly half a second, before the close continues.
                for (int i = 0; i < 50; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }

        }

        // *** Click　***
        private void btnOK_Click(object sender, EventArgs e)
        {
            // When bInitSystemFileFlag is false, OK only hides the settings panel and brings back
            // the port button. Nothing is saved.
            if (!this._task._systemXML.bInitSystemFileFlag)
            {
                this.pnlCommCondition.Visible = false;
                this.btnportset.Visible = true;
            }
            else
            {
                this._task.SystemXML.Paramater.MaxConnect = (int)this.numMaxConnect.Value;
                this._task.SystemXML.Paramater.CommPort = this.cmbCommPort.Text;
                this._task.SystemXML.Paramater.CommProtocol = this.cmbCommProtocol.Text;
                // This reverses the mapping used in Load: index 2 becomes CommNo 3.
                this._task.SystemXML.Paramater.CommNo = this.cmbCommNo.SelectedIndex + 1;
                this._task.SystemXML.Paramater.CommDatabitParity = this.cmbCommDatabitParity.Text;
                this._task.SystemXML.Paramater.CommSpeed = this.cmbCommSpeed.Text;
                this._task.SystemXML.Paramater.CommStopbit = this.cmbCommStopbit.Text;
                if (this.ckbStartOnline.Checked)
                {
                    this._task.SystemXML.Paramater.ValueRead = 0;
                }
                else
                {
                    this._task.SystemXML.Paramater.ValueRead = 1;
                }
                this._task.SystemXML.Paramater.AllPortCheck = this.ckbAllPort.Checked;

                //セレクトデバイスの初期化
                for (int i = 0; i < 16; i++)
                {
                    // This pads the device list to 16 entries and leaves existing entries
                    // unchanged. For example, a list of 10 gets "10" through "15", each also
                    // stored in the task's CmbSelectDeviceIndex slot of the same number.
                    if (i >= this._task._systemXML.Paramater.CmbSelectDeviceIndexList.Count)
                    {
                        this._task.CmbSelectDeviceIndex[i] = i.ToString();//インデックスを選択
                        this._task.SystemXML.Paramater.CmbSelectDeviceIndexList.Add(this._task.CmbSelectDeviceIndex[i]);
                    }
                }
                // This persists every parameter assigned above.
                this._task.SystemXML.Write();

                if (this._task._systemXML.bInitSystemFileFlag)
                {
                    // Clearing the flag means a later OK click takes the first branch, which hides
                    // the panel without saving again.
                    this._task._systemXML.bInitSystemFileFlag = false;
                    this.pnlCommCondition.Visible = false;
                    this.btnportset.Visible = true;
                }
                else
                {
                    this._task.ForceEnd = true;
                }
            }

        }


        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Close goes through formOpening_FormClosing, so it is cancelled unless EndFlag is
            // set.
            this.Close();
        }

        // *** Click　***
        private void btnportset_Click(object sender, EventArgs e)
        {
            // This shows the settings panel again and hides the button, the reverse of what
            // btnOK_Click does.
            this.pnlCommCondition.Visible = true;
            this.btnportset.Visible = false;
        }

        private void btnDeviceMng_Click(object sender, EventArgs e)
        {
            // This starts the Windows Device Manager console through the shell.
            System.Diagnostics.Process.Start("devmgmt.msc");
        }

        // *** Change ***
        private void ckbAllPort_CheckedChanged(object sender, EventArgs e)
        {
            // Check状況
            if (!this.FormLoadingFlg)
            {
                // When ticked, the list is every name from COM1 to COM256, whether or not the port
                // exists. Then the stored port is selected.
                if (this.ckbAllPort.Checked)
                {
                    this.cmbCommPort.Items.Clear();
                    for (int i = 1; i <= 256; i++)
                    {
                        this.cmbCommPort.Items.Add("COM" + i.ToString());
                    }
                    this.cmbCommPort.Text = this._task.SystemXML.Paramater.CommPort;

                }
                else
                {
                    //本番
                    //  COMポートの取得と同時に、コンボボックスに追加する
                    string[] commportname = SerialPort.GetPortNames();
                    // When unticked, the list is rebuilt and a port is selected by the same rules
                    // Load uses.
                    this.cmbCommPort.Items.Clear();
                    List<string> SelectPortList = new List<string>();
                    if (commportname.Count() > 0)
                    {
                        for (int index = 0; index < commportname.Length; index++)
                        {
                            this.cmbCommPort.Items.Add(commportname[index]);
                            SelectPortList.Add(commportname[index]);
                        }
                    }
                    else
                    {
                        this.cmbCommPort.Items.Add("COM1");
                        SelectPortList.Add("COM1");
                    }
                    // 元々USBを繋いだときにはUSBComindexで各選択中のポートに対して設定していました。この判断をCOMポートの個数と
                    if (SelectPortList.Contains(this._task.SystemXML.Paramater.CommPort))
                    {
                        this.cmbCommPort.Text = this._task.SystemXML.Paramater.CommPort;
                    }
                    else if (SelectPortList.Contains("COM1"))
                    {
                        this.cmbCommPort.Text = "COM1";
                    }
                    else
                    {
                        this.cmbCommPort.Text = SelectPortList[0];
                    }
                }
            }
        }

        #region プライベートフィールド

        /// <summary>
        /// The task manager supplies the SystemXML parameters, ForceEnd and CmbSelectDeviceIndex to
        /// every handler.
        /// </summary>
        private TaskMgr _task;

        /// <summary>
        /// EndFlagプロパティを介して値を変えることができる。
        /// </summary>
        private bool _bEndFlag;
        /// <summary>
        /// This is true only while formOpening_Load assigns ckbAllPort.Checked.
        /// </summary>
        bool FormLoadingFlg;


        #endregion


    }
}
