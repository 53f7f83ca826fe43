/*
 * Handles the main form's menu commands, tree view focus colouring, grid help text and check box
 * row visibility, and refreshes the graph control from values held in _task. Menu handlers flip
 * paired flags such as the graph's Online and SynchronizationSetFlg and keep the two matching menu
 * check marks in step, or open dialogs that read _task state such as OnlineStat, RDFStat and the
 * version text. The grid handlers build resource keys from _task.SelectedNodeNo and the row to
 * fill richTextBox1 with explanation text. GraphDataUpdate copies readings from _task.DataRD into
 * graph1 for 16 devices with four channels of six items each. It then rescales selected graph
 * channels through UpdateHaniToChannelFollowInput and finally stores the current range settings in
 * the _task Chart_ arrays so the next call can tell what changed.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using System.Security.Principal;
using System.Text;

namespace DORBETEC
{
    public partial class formMain : System.Windows.Forms.Form
    {
        #region event
        #region メニュー選択

        /// <summary>
        /// Sets the graph online, checks Start and unchecks Stop; the two items act as a pair, and
        /// a click while the graph is already online changes nothing.
        /// </summary>
        private void mnu_Start_Click(System.Object sender, System.EventArgs e)
        {
            if (graph1.MyGraphSystemInfor.Online == false)
            {
                graph1.MyGraphSystemInfor.Online = true;
                this.mnu_Start.Checked = true;
                this.mnu_FileStop.Checked = false;
            }

        }

        /// <summary>
        /// Counterpart of mnu_Start_Click: sets the graph offline and moves the check mark to Stop,
        /// doing nothing if the graph is already offline.
        /// </summary>
        private void mnu_FileStop_Click(System.Object sender, System.EventArgs e)
        {
            if (graph1.MyGraphSystemInfor.Online == true)
            {
                graph1.MyGraphSystemInfor.Online = false;
                this.mnu_Start.Checked = false;
                this.mnu_FileStop.Checked = true;
            }
        }
        #endregion
        #region S-IF接続ｾｯﾄ選択
        /// <summary>
        /// Reuses the one _SIFSettingDlg instance instead of creating a window per click: it is
        /// shown owned by this form if hidden, restored if minimized, reloaded with LoadProc on
        /// every click, then raised above other windows.
        /// </summary>
        private void sIFFunctionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any exception from showing or loading the dialog is caught and discarded, so the
            // click then has no further effect.
            try
            {
                if (_SIFSettingDlg.Visible == false)
                {
                    _SIFSettingDlg.Show(this);
                }
                if (_SIFSettingDlg.WindowState == FormWindowState.Minimized)
                {
                    _SIFSettingDlg.WindowState = FormWindowState.Normal;
                }
                _SIFSettingDlg.LoadProc();
                _SIFSettingDlg.BringToFront();
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region メニュー 通信していいます Ver up　選択

        /// <summary>
        /// Decides whether the unit counts as QMC1 before opening the modal update dialog. Offline,
        /// it asks the device through QMC1VersionChk(1) and treats a result of 2 as QMC1; online,
        /// it relies on RDFStat being _QMCFile and sends no query.
        /// </summary>
        private void softwareUpdateUToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool qmc1_Flg = false;
            if (_task.OnlineStat != OnlineStatus._Online)
            {
                // The port is closed before the version check and again after it, so in the
                // offline case ComPortOpen is false when the update dialog starts.
                if (_task.QMCCom != null)
                {
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;
                }
                if (_task.Sendcomm.QMC1VersionChk(1) == 2)
                {
                    qmc1_Flg = true;
                }
                else
                {
                    qmc1_Flg = false;
                }

                if (_task.QMCCom != null)
                {
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;
                }
            }
            else
            {
                if (_task.RDFStat == ERDFs._QMCFile)
                {
                    qmc1_Flg = true;
                }
                else
                {
                    qmc1_Flg = false;
                }
            }

            // A new DataUpdateForm is built on each click and kept in the DataUpdateDlg field; it
            // receives the version text held in _task and the QMC1 flag worked out above.
            DataUpdateDlg = new DataUpdateForm(_task, _task.RD_QMCVER_number_text, qmc1_Flg);

            // ShowDialog blocks this handler until the update dialog is closed.
            DataUpdateDlg.ShowDialog(this);
        }
        #endregion
        #region 「Q基本ソフト情報」表示選択
        /// <summary>
        /// Shows the modal about dialog; the QMC1 flag is true only when RDFStat is _QMCFile and
        /// the link is online at the same time, so an offline session is passed false here.
        /// </summary>
        private void versionInformationVToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            bool qmc1_Flg = false;
            if ((_task.RDFStat == ERDFs._QMCFile) && (_task.OnlineStat == OnlineStatus._Online))
            {
                qmc1_Flg = true;
            }
            else
            {
                qmc1_Flg = false;
            }

            formSubDisp_About windDlg;
            windDlg = new formSubDisp_About(_task.MonitorVer, _task.RD_QMCVER_number_text, qmc1_Flg);
            windDlg.ShowDialog(this);
        }
        #endregion
        #region 同期設定 選択
        /// <summary>
        /// Enables synchronization and moves the check mark; enabledSynSet and DisabledSynSet form
        /// a pair that reflects SynchronizationSetFlg after each click, and a click while already
        /// enabled changes nothing.
        /// </summary>
        private void enabledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_task.SynchronizationSetFlg == false)
            {
                _task.SynchronizationSetFlg = true;
                this.enabledSynSet.Checked = true;
                this.DisabledSynSet.Checked = false;
            }
        }

        /// <summary>
        /// Disables synchronization, the counterpart of enabledToolStripMenuItem_Click; clicking
        /// while already disabled changes nothing.
        /// </summary>
        private void DisabledSynSet_Click(object sender, EventArgs e)
        {
            if (_task.SynchronizationSetFlg == true)
            {
                _task.SynchronizationSetFlg = false;
                this.enabledSynSet.Checked = false;
                this.DisabledSynSet.Checked = true;
            }
        }
        #endregion 同期設定 選択
        #region treeview Leave/Enter event

        /// <summary>
        /// When the tree gets focus, resets every root node and a fixed list of child nodes to the
        /// default colours, which clears the manual highlight that treeView1_Leave paints on the
        /// selected node. Nothing happens when no node is selected.
        /// </summary>
        private void treeView1_Enter(object sender, EventArgs e)
        {
            System.Windows.Forms.TreeView treeview = (System.Windows.Forms.TreeView)sender;

            if (treeview.SelectedNode != null)
            {
                // GetNodeCount(false) counts only root nodes, so this loop leaves children
                // untouched; they are reset one by one below.
                for (System.UInt16 l = 0; l < treeview.GetNodeCount(false); l++)
                {

                    treeview.Nodes[l].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    treeview.Nodes[l].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                }
                // The child indexes below assume seven roots holding 2, 2, 2, 4, 1, 1 and 4
                // children; a tree with fewer nodes makes these lines throw an index exception.
                treeview.Nodes[0].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[0].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[0].Nodes[1].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[0].Nodes[1].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[1].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[1].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[1].Nodes[1].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[1].Nodes[1].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[2].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[2].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[2].Nodes[1].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[2].Nodes[1].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[3].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[3].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[3].Nodes[1].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[3].Nodes[1].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[3].Nodes[2].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[3].Nodes[2].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[3].Nodes[3].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[3].Nodes[3].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[4].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[4].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[5].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[5].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[6].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[6].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[6].Nodes[1].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[6].Nodes[1].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[6].Nodes[2].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[6].Nodes[2].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[6].Nodes[3].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[6].Nodes[3].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

            }

        }
        /// <summary>
        /// Runs the same colour reset as treeView1_Enter, then paints the selected node with the
        /// system highlight colour and white text so the selection stays visible while another
        /// control has focus.
        /// </summary>
        private void treeView1_Leave(object sender, EventArgs e)
        {
            System.Windows.Forms.TreeView treeview = (System.Windows.Forms.TreeView)sender;

            if (treeview.SelectedNode != null)
            {
                for (System.UInt16 l = 0; l < treeview.GetNodeCount(false); l++)
                {
                    treeview.Nodes[l].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    treeview.Nodes[l].ForeColor = System.Windows.Forms.Control.DefaultForeColor;
                }
                treeview.Nodes[0].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[0].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[0].Nodes[1].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[0].Nodes[1].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[1].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[1].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[1].Nodes[1].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[1].Nodes[1].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[2].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[2].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[2].Nodes[1].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[2].Nodes[1].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[3].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[3].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[3].Nodes[1].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[3].Nodes[1].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[3].Nodes[2].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[3].Nodes[2].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[3].Nodes[3].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[3].Nodes[3].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[4].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[4].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[5].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[5].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[6].Nodes[0].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[6].Nodes[0].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[6].Nodes[1].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[6].Nodes[1].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[6].Nodes[2].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[6].Nodes[2].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                treeview.Nodes[6].Nodes[3].BackColor = System.Windows.Forms.Control.DefaultBackColor;
                treeview.Nodes[6].Nodes[3].ForeColor = System.Windows.Forms.Control.DefaultForeColor;

                // Painted after the reset so the selected node keeps these colours even when it is
                // one of the nodes listed above.
                treeview.SelectedNode.BackColor = System.Drawing.SystemColors.Highlight;
                treeview.SelectedNode.ForeColor = System.Drawing.Color.White;


            }
        }
        #endregion

        #region 通信ｴﾗｰ 選択

        /// <summary>
        /// Reuses the single _ComErrorDlg instance: shown if hidden, restored if minimized, then
        /// reloaded and raised.
        /// </summary>
        private void communicationErrorMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_ComErrorDlg.Visible == false)
            {
                // When the dialog was hidden, LoadProc runs here before Show and again further
                // down, so a first opening loads it twice; Show is called without an owner form.
                _ComErrorDlg.LoadProc();
                _ComErrorDlg.Show();
            }
            if (_ComErrorDlg.WindowState == FormWindowState.Minimized)
            {
                _ComErrorDlg.WindowState = FormWindowState.Normal;
            }
            _ComErrorDlg.LoadProc();
            _ComErrorDlg.BringToFront();

        }
        #endregion
        /// <summary>
        /// Updates the explanation text when Up or Down has moved the current cell; other keys are
        /// ignored, and any exception is caught and discarded.
        /// </summary>
        private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Down) || (e.KeyCode.Equals(Keys.Up)))
                {
                    System.Windows.Forms.DataGridView dataGridView = (System.Windows.Forms.DataGridView)sender;
                    // Yoko is the column and Tate the row of the cell the key moved to, read from
                    // the grid that raised the event.
                    int Yoko = dataGridView.CurrentCell.ColumnIndex;
                    int Tate = dataGridView.CurrentCell.RowIndex;

                    System.Resources.ResourceManager rm = global::DORBETEC.Properties.Resources.ResourceManager;
                    if (Yoko >= 0 && Tate >= 0 && dataGridView.CurrentCell != null)
                    {
                        {
                            DataGridViewCell cell = dataGridView1[Yoko, Tate];

                            // Row 0 of node 1 while online has two possible texts: the cell is
                            // mapped to a com number and then to a device index, and QTC1SpecFlg
                            // for that device picks the variant with the _Spec suffix. Example:
                            // node 1, row 0, flag set gives the key KmkExplain_Group01_00_Spec.
                            if (_task.SelectedNodeNo == 1 && _task.OnlineStat == OnlineStatus._Online && Tate == 0)
                            {//QMC1 3kmk.

                                ushort array_index = (ushort)_task.GetComNoFromDatagridviewcell(_task.SelectedNodeNo, Tate, Yoko);

                                ushort QMC1_index = (ushort)_task.GetDeviceFromDatagridviewcell(array_index, Yoko);
                                if (_task.QTC1SpecFlg[QMC1_index])
                                {
                                    richTextBox1.Text = rm.GetString(string.Format("KmkExplain_Group" + _task.SelectedNodeNo.ToString("00") + "_" + Tate.ToString("00") + "_Spec"));
                                }
                                else
                                {
                                    richTextBox1.Text = rm.GetString(string.Format("KmkExplain_Group" + _task.SelectedNodeNo.ToString("00") + "_" + Tate.ToString("00")));
                                }
                            }
                            else if (_task.QMC1MTTypeFlag && (_task.SelectedNodeNo == 12) && (Tate == 5))
                            {
                                richTextBox1.Text = rm.GetString(string.Format("KmkExplain_Group" + _task.SelectedNodeNo.ToString("00") + "_" + Tate.ToString("00") + "_MT"));
                            }
                            else
                            {
                                richTextBox1.Text = rm.GetString(string.Format("KmkExplain_Group" + _task.SelectedNodeNo.ToString("00") + "_" + Tate.ToString("00")));
                            }
                        }
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 2021/05/24
        /// 矢印キーで移動した場合にIf、Ifa項目も説明が表示される
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Shows the same explanation text as dataGridView1_KeyUp but from the event's row and
            // column, so it also runs for mouse clicks and other moves into a cell; negative
            // indexes, as for header cells, are skipped.
            try
            {
                DataGridView dataGridView = (System.Windows.Forms.DataGridView)sender;
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    int Tate = e.RowIndex;
                    int Yoko = e.ColumnIndex;

                    System.Resources.ResourceManager rm = global::DORBETEC.Properties.Resources.ResourceManager;
                    if (_task.SelectedNodeNo == 1 && _task.OnlineStat == OnlineStatus._Online && Tate == 0)
                    {//QMC1 3kmk.

                        ushort array_index = (ushort)_task.GetComNoFromDatagridviewcell(_task.SelectedNodeNo, Tate, Yoko);

                        ushort QMC1_index = (ushort)_task.GetDeviceFromDatagridviewcell(array_index, Yoko);
                        if (_task.QTC1SpecFlg[QMC1_index])
                        {
                            richTextBox1.Text = rm.GetString(string.Format("KmkExplain_Group" + _task.SelectedNodeNo.ToString("00") + "_" + Tate.ToString("00") + "_Spec"));
                        }
                        else
                        {
                            richTextBox1.Text = rm.GetString(string.Format("KmkExplain_Group" + _task.SelectedNodeNo.ToString("00") + "_" + Tate.ToString("00")));
                        }
                    }
                    else if (_task.QMC1MTTypeFlag && (_task.SelectedNodeNo == 12) && (Tate == 5))
                    {
                        richTextBox1.Text = rm.GetString(string.Format("KmkExplain_Group" + _task.SelectedNodeNo.ToString("00") + "_" + Tate.ToString("00") + "_MT"));
                    }
                    else
                    {
                        richTextBox1.Text = rm.GetString(string.Format("KmkExplain_Group" + _task.SelectedNodeNo.ToString("00") + "_" + Tate.ToString("00")));
                    }

                    // For combo box cells, F4 is sent so the drop-down list opens at once. This
                    // happens offline, or online only while data for the key GetDicKey(100, 0, 1)
                    // is present and the port is open, so the list does not open while readings
                    // are missing.
                    DataGridViewCell cell = dataGridView1[Yoko, Tate];
                    if (cell.GetType() == typeof(System.Windows.Forms.DataGridViewComboBoxCell))
                    {
                        string key = Common.GetDicKey(100, 0, 1);

                        if ((_task.OnlineStat != OnlineStatus._Online) || ((_task.DataEmpty[key] == false) && (_task.ComPortOpen == true)))
                        {
                            SendKeys.Send("{F4}");
                        }
                    }

                }
            }
            catch (Exception)
            {
            }

        }
        #region チェックボックス操作

        /// <summary>
        /// 2019/2/6
        /// チェック時の行は対象のkmkを表示
        /// チェックを外した場合はkmkを表示しない
        /// 20210525　棚卸し機能追加　
        /// チェックボックスTagに対象kmkとInput,Outputを入れ込んだので、ロジック変更
        /// </summary>
        private void CkbQtc_Click(object sender, EventArgs e)
        {
            // Shows or hides one block of grid rows. The block size is the kmk count of the
            // selected node, and the check box Tag, read as an integer, picks the block: rows
            // start at count times Tag. Example: 8 kmk and Tag 1 gives rows 8 to 15; Tag 0 gives
            // rows 0 to 7.
            CheckBox ckb = (sender as CheckBox);
            // A null Tag converts to 0 and so selects the first block; the grid must hold at least
            // count times (Tag + 1) rows for the loops below.
            short sDisp_Input = (short)(_task.GroupNodekmkNo[_task.SelectedNodeNo] * Convert.ToInt32(ckb.Tag)); //Input,Outputによって表示開始位置変更
            short sGroupkmkCnt = (short)_task.GroupNodekmkNo[_task.SelectedNodeNo];  //対象GroupNodeのkmk数
            if (ckb.Checked)
            {
                //表示
                for (short kmk = 0; kmk < sGroupkmkCnt; kmk++)
                {
                    dataGridView1.Rows[sDisp_Input + kmk].Visible = true;
                }
            }
            else
            {
                //非表示
                for (short kmk = 0; kmk < sGroupkmkCnt; kmk++)
                {
                    dataGridView1.Rows[sDisp_Input + kmk].Visible = false;
                }
            }
        }
        #endregion
        #endregion event
        #region Method
        /// <summary>
        /// グラフデータ更新
        /// </summary>
        private void GraphDataUpdate()
        {

            // Walks all 16 devices. For each, the device's graph online state follows whether data
            // is present and the port is open; then each of its 4 channels gets six graph items at
            // index chind * 6 + kmkind, so channel 2 item 1 lands on graph item 13.
            for (int devindex = 0; devindex < 16; devindex++)
            {
                // qmcDev is devindex plus one and is only used minus one again, so the graph
                // device index always equals devindex.
                int qmcDev = devindex + 1; //QMC1ローカルIP末尾Noが0番目から読まれているため、+1。			
                int qmcCh = 1; //1ch目のみ
                // The key is built for device 0 channel 1 whatever devindex is, so one presence
                // flag decides the online state of all 16 devices.
                string key = Common.GetDicKey(100, 0, qmcCh);//同じkeyを使用してデータ取得
                //グラフデータエラー時の処理
                if (_task.DataEmpty[key] == true || _task.ComPortOpen == false)
                {
                    // The state is switched only when it differs, so SetOnlineAll runs once per
                    // change rather than on every refresh.
                    if (graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[qmcDev - 1].GetOnline() == true)//装置のOnline状態が入る（ture online/false offline）
                    {
                        graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[qmcDev - 1].SetOnlineAll(false); //stop all device
                    }
                }
                else if (graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[qmcDev - 1].GetOnline() == false)//Offline状態が入っていた場合
                {
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[qmcDev - 1].SetOnlineAll(true); // start all device
                }

                string dickey = Common.GetDicKey(100, 0, qmcCh);
                // Item order per channel is 100, 108, 102, 101, 103, 104. The same codes drive the
                // digit and unit lookups, so position kmkind in both arrays must stay aligned with
                // the graph item offset.
                ushort[] kmkarray = new ushort[] { 100, 108, 102, 101, 103, 104 };

                ushort[] getdigitarray = new ushort[] { 100, 108, 102, 101, 103, 104 };

                //4ch分
                for (int chind = 0; chind < 4; chind++)
                {
                    int nodeNo = chind + 1;
                    for (int kmkind = 0; kmkind < kmkarray.Length; kmkind++)
                    {
                        string datakey = Common.GetDicKey(kmkarray[kmkind], devindex, nodeNo);
                        // dickey is the same fixed key as above, so values are written for every
                        // device or blanked for every device together.
                        if (_task.DataEmpty[dickey] == false)
                        {
                            // The first two items, codes 100 and 108, are clipped into the
                            // channel's DnShow..UpShow range; e.g. with limits -1000 and 5000 a
                            // reading of 6200 is shown as 5000 and -1500 as -1000.
                            if (kmkind == 0 || kmkind == 1)
                            {
                                //値クリップ処理
                                if (_task.DataRD[datakey] < _task.OCK.UDS.DnShow[devindex, chind])
                                    graph1.SetValue(devindex, ((chind) * 6) + kmkind, (int)_task.OCK.UDS.DnShow[devindex, chind]);
                                else if (_task.DataRD[datakey] > _task.OCK.UDS.UpShow[devindex, chind])
                                    graph1.SetValue(devindex, ((chind) * 6) + kmkind, (int)_task.OCK.UDS.UpShow[devindex, chind]);
                                else
                                    graph1.SetValue(devindex, ((chind) * 6) + kmkind, (int)_task.DataRD[datakey]);
                            }
                            else if (kmkarray[kmkind] == 103 || kmkarray[kmkind] == 104)
                            {
                                // Codes 103 and 104 pass through ushort before int, so the value
                                // handed to the graph lies between 0 and 65535.
                                graph1.SetValue(devindex, ((chind) * 6) + kmkind, (int)((ushort)_task.DataRD[datakey]));
                            }
                            else
                            {
                                graph1.SetValue(devindex, ((chind) * 6) + kmkind, (int)_task.DataRD[datakey]);
                            }
                        }
                        else
                        {
                            // Missing data is passed as an empty string rather than a number.
                            graph1.SetValue(devindex, ((chind) * 6) + kmkind, "");
                        }

                        // Decimal places are set for all six items, units only for the first
                        // three; items 3 to 5 keep whatever unit the graph already holds.
                        graph1.SetDecimalPoint(devindex, ((chind) * 6) + kmkind, (byte)_task.GetDigit(devindex, nodeNo, getdigitarray[kmkind]));
                        if (kmkind != 3 && kmkind != 4 && kmkind != 5)
                        {
                            graph1.SetUnit(devindex, ((chind) * 6) + kmkind, _task.MakeUnit(devindex, nodeNo, getdigitarray[kmkind]));
                        }
                    }

                    //4ch設定
                    graph1.SetScalLow(devindex, ((chind) * 6) + 0, (int)_task.OCK.UDS.DnShow[devindex, chind]);    // 負端
                    graph1.SetScalHigh(devindex, ((chind) * 6) + 0, (int)_task.OCK.UDS.UpShow[devindex, chind]);    // 正端

                    // Items 0 to 2 share one scale, the channel's DnShow..UpShow range; items 3 to
                    // 5 get no scale limits here.
                    graph1.SetScalLow(devindex, ((chind) * 6) + 1, (int)_task.OCK.UDS.DnShow[devindex, chind]);    // 負端
                    graph1.SetScalHigh(devindex, ((chind) * 6) + 1, (int)_task.OCK.UDS.UpShow[devindex, chind]);    // 正端

                    graph1.SetScalLow(devindex, ((chind) * 6) + 2, (int)_task.OCK.UDS.DnShow[devindex, chind]);    // 負端
                    graph1.SetScalHigh(devindex, ((chind) * 6) + 2, (int)_task.OCK.UDS.UpShow[devindex, chind]);    // 正端

                    //GraphのOnlineとOfflineの状態
                    if (_task.OnlineStat == OnlineStatus._Online && _task.QTC1CH4Flg[devindex] == false && chind >= 2)
                    {
                        // Channels 2 and 3 are switched off as a group of six items while online
                        // and QTC1CH4Flg is false for the device; in every other case they are
                        // switched back on. Item 0's state stands for the group, so the six calls
                        // run only on a change.
                        if (graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 0].GetOnline() == true)
                        {
                            graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 0].SetOnline(false);
                            graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 1].SetOnline(false);
                            graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 2].SetOnline(false);
                            graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 3].SetOnline(false);
                            graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 4].SetOnline(false);
                            graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 5].SetOnline(false);
                        }
                    }
                    else if (chind >= 2 && graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 0].GetOnline() == false)
                    {
                        graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 0].SetOnline(true);
                        graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 1].SetOnline(true);
                        graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 2].SetOnline(true);
                        graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 3].SetOnline(true);
                        graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 4].SetOnline(true);
                        graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[devindex].ChanelInforList[(int)(chind * 6) + 5].SetOnline(true);
                    }

                }
            }

            // Rescales each graph channel whose selection points at item 0, 1 or 2 of a device
            // channel: selections 0–2 map to channel 0, 6–8 to 1, 12–14 to 2 and 18–20 to 3,
            // matching the chind * 6 + kmkind layout. Any other selection keeps its axes.
            for (int ChannelIndex = 0; ChannelIndex < graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList.Count; ChannelIndex++)
            {
                switch (graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].ChanelSelected)
                {

                    case 0:
                    case 1:
                    case 2:
                        UpdateHaniToChannelFollowInput(ChannelIndex, graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].DeviceSelected, 0);
                        break;

                    case 6:
                    case 7:
                    case 8:
                        UpdateHaniToChannelFollowInput(ChannelIndex, graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].DeviceSelected, 1);
                        break;

                    case 12:
                    case 13:
                    case 14:
                        UpdateHaniToChannelFollowInput(ChannelIndex, graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].DeviceSelected, 2);
                        break;
                    case 18:
                    case 19:
                    case 20:
                        UpdateHaniToChannelFollowInput(ChannelIndex, graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].DeviceSelected, 3);
                        break;
                }
            }

            //グラフ設定記憶用
            for (int d = 0; d < 16; d++)
            {
                // Stores the current range settings after the rescale loop;
                // UpdateHaniToChannelFollowInput compares these stored values with the live ones,
                // so storing them before that loop would hide every change.
                for (int c = 0; c < 4; c++)
                {
                    _task.Chart_Range_No[d, c] = _task.OCK.UDS.Sensor[d, c];
                    _task.Chart_Range_Tani[d, c] = _task.OCK.UDS.IsCorFInput[d, c];
                    _task.Chart_Range_DC[d, c] = _task.OCK.UDS.IsDCInput[d, c];
                    _task.Chart_DnShow[d, c] = _task.OCK.UDS.DnShow[d, c];
                    _task.Chart_UpShow[d, c] = _task.OCK.UDS.UpShow[d, c];
                }
            }
        }

        /// <summary>
        /// Sets the axis limits of one graph channel from the DnShow and UpShow of channel CHNo of
        /// device DeviceIndex, divided by 10 to the power of Digit; e.g. UpShow 12000 with Digit 2
        /// gives 120. The axes are reset to the full range when a setting changed since the last
        /// GraphDataUpdate, judged by the Chart_ arrays; otherwise they are only narrowed into that
        /// range.
        /// </summary>
        private void UpdateHaniToChannelFollowInput(int ChannelIndex, int DeviceIndex, int CHNo)
        {
            // A switch between DC and non-DC input resets both axes regardless of the other
            // settings.
            if (_task.Chart_Range_DC[DeviceIndex, CHNo] != _task.OCK.UDS.IsDCInput[DeviceIndex, CHNo])
            {
                graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].HighAxis = _task.OCK.UDS.UpShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
                graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].LowAxis = _task.OCK.UDS.DnShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
            }
            else
            {

                // Non-DC input: a new Sensor or IsCorFInput value resets the axes; a changed
                // DnShow or UpShow alone does not, and only leads to clamping.
                if (_task.Chart_Range_DC[DeviceIndex, CHNo] == false)
                {
                    if (_task.Chart_Range_No[DeviceIndex, CHNo] != _task.OCK.UDS.Sensor[DeviceIndex, CHNo] ||
                    _task.Chart_Range_Tani[DeviceIndex, CHNo] != _task.OCK.UDS.IsCorFInput[DeviceIndex, CHNo])
                    {
                        graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].HighAxis = _task.OCK.UDS.UpShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
                        graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].LowAxis = _task.OCK.UDS.DnShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
                    }
                    else
                    {
                        // Nothing relevant changed: the current zoom is kept but HighAxis is
                        // pulled down and LowAxis up into the range; e.g. HighAxis 150 with limit
                        // 120 becomes 120, while 100 stays 100.
                        if (graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].HighAxis > _task.OCK.UDS.UpShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]))
                        {
                            graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].HighAxis = _task.OCK.UDS.UpShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
                        }
                        if (graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].LowAxis < _task.OCK.UDS.DnShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]))
                        {
                            graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].LowAxis = _task.OCK.UDS.DnShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
                        }
                    }
                }
                else if (_task.Chart_Range_DC[DeviceIndex, CHNo] == true)
                {

                    // DC input: a change of Sensor, DnShow or UpShow resets both axes; they are
                    // checked in turn and any one of them is enough.
                    if (_task.Chart_Range_No[DeviceIndex, CHNo] != _task.OCK.UDS.Sensor[DeviceIndex, CHNo])
                    {
                        graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].HighAxis = _task.OCK.UDS.UpShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
                        graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].LowAxis = _task.OCK.UDS.DnShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
                    }
                    else if (_task.Chart_DnShow[DeviceIndex, CHNo] != _task.OCK.UDS.DnShow[DeviceIndex, CHNo])
                    {
                        graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].HighAxis = _task.OCK.UDS.UpShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
                        graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].LowAxis = _task.OCK.UDS.DnShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
                    }
                    else if (_task.Chart_UpShow[DeviceIndex, CHNo] != _task.OCK.UDS.UpShow[DeviceIndex, CHNo])
                    {
                        graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].HighAxis = _task.OCK.UDS.UpShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
                        graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].LowAxis = _task.OCK.UDS.DnShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
                    }
                    else
                    {
                        // Same clamping as the non-DC case when none of the three settings
                        // changed.
                        if (graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].HighAxis > _task.OCK.UDS.UpShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]))
                        {
                            graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].HighAxis = _task.OCK.UDS.UpShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
                        }
                        if (graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].LowAxis < _task.OCK.UDS.DnShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]))
                        {
                            graph1.MyGraphSystemInfor.MySystemParamater.GraphChanelInforList[ChannelIndex].LowAxis = _task.OCK.UDS.DnShow[DeviceIndex, CHNo] / Math.Pow(10, _task.OCK.UDS.Digit[DeviceIndex, CHNo]);
                        }
                    }
                }
            }
        }
        #endregion Method


    }
}
