/*
 * Scales the main form's controls in proportion to the form's current size, and builds and
 * refreshes the trend graph's device and channel settings. ResizeControls divides the current
 * Width and Height by _frmWidth and _frmHeight and applies the two ratios to the positions, sizes
 * and font sizes recorded in _frmF0 to _frmF5, one list per nesting depth, walking up to six
 * levels of the control tree. Four split-panel Resize handlers keep the tree view, grid, rich text
 * box and inner split container filling their panels with a 5-pixel inset. InitializeGraph loads
 * the graph configuration or, when no saved file is found, builds a 16-device, 24-channel default,
 * saves it, and shares it with _task through _task._graphSystemInfor. GraphDataSet pushes online
 * state, scale limits, decimal points and units from _task.OCK.UDS into graph1 and finishes with
 * InitializeUI.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;


using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;

using ShinkoTechChart;

namespace DORBETEC
{
    public partial class formMain : System.Windows.Forms.Form
    {
        //*************************************************************************************
        private void ResizeControls()
        {
            //最初に、フォーム自身のリサイズ処理を行う
            float fx = 0;				//横リサイズ率
            float fy = 0;				//縦リサイズ率			
            int iFontSize = 10;		//フォントサイズ	
            int w, h;					//幅、高さ
            int i = 0;
            //フォームサイズからリサイズ率を予め求めておく
            fx = (float)this.Width / _frmWidth;		//横リサイズ率
            fy = (float)this.Height / _frmHeight;	//縦リサイズ率

            //フォーム配下のコントロールについてLoding関数で記録しているサイズ、位置から
            //リサイズを行う
            SuspendLayout();    //コントロールのリサイズ中に再描画しない
                                //フォーム配下の全コントロールについてリサイズを行う
            foreach (Control c in this.Controls)
            {
                // Each depth has its own recorded list. A negative index means the control was not
                // recorded, so the control and all of its children keep their current layout.
                i = Common.SearchCtrlIndex(c, _frmF0);
                if (i >= 0)
                {
                    //位置の計算
                    c.Left = (int)(fx * (float)_frmF0[i].Left);
                    c.Top = (int)(fy * (float)_frmF0[i].Top);
                    w = (int)(fx * (float)_frmF0[i].Width);
                    h = (int)(fy * (float)_frmF0[i].Height);
                    // Width and height use separate ratios, so a control stretches with the form
                    // and its aspect ratio can change.
                    c.Size = new System.Drawing.Size(w, h);
                    // DataGridView and RichTextBox controls are only moved and resized. Their font
                    // is left as it is and their children are never visited, because all further
                    // handling sits in the else branch.
                    if (c is DataGridView || c is RichTextBox)
                    {
                    }
                    else
                    {
                        // The two splitContainer4 panels, matched by name, keep their font, but
                        // their children are still processed below.
                        if (c.Name != SplitContainer4_Panel1_Name && c.Name != SplitContainer4_Panel2_Name)
                        {
                            // The font uses the smaller of the two ratios so that text fits in
                            // both directions; e.g. a recorded 10pt font with fx 1.5 and fy 1.2
                            // gives (int)12.0 = 12, and truncation turns 9.8 into 9.
                            iFontSize = (int)((float)_frmF0[i].FontSize * Math.Min(fx, fy));
                            // Only the first matching cap applies: mnuMain stops at 10,
                            // tabControl1 and lblReadStatus at 12, and any other control recorded
                            // below 13pt stops at 14. The floor of 9 is checked afterwards and
                            // cannot clash with these caps, since all of them are 10 or more.
                            if (iFontSize > 10 && c.Name == "mnuMain")
                            {
                                iFontSize = 10;
                            }
                            else if (iFontSize > 12 && c.Name == "tabControl1")
                            {
                                iFontSize = 12;
                            }
                            else if (iFontSize > 12 && c.Name == "lblReadStatus")
                            {
                                iFontSize = 12;
                            }
                            else if (_frmF0[i].FontSize < 13 && iFontSize > 14)
                            {
                                iFontSize = 14;
                            }
                            if (iFontSize < 9)
                            {
                                iFontSize = 9;
                            }
                            // A new Font is built from the recorded name and style, so only the
                            // size follows the form; e.g. a recorded bold font stays bold at its
                            // new size.
                            Font f = new Font(_frmF0[i].FontName, iFontSize, _frmF0[i].FontStyle);
                            c.Font = f;
                        }
                        // A UserControl is moved, resized and given a font here, but its inner
                        // controls are not scaled by this method.
                        if (c is UserControl)
                        {
                            //処理しない
                        }
                        else if (c.HasChildren)
                        {
                            //フォーム配下の第2階層コントロールの処理
                            foreach (Control c1 in c.Controls)
                            {
                                // Second-level children are matched against _frmF1, so a control
                                // is only found in the list for its own depth.
                                i = Common.SearchCtrlIndex(c1, _frmF1);
                                if (i >= 0)
                                {
                                    c1.Left = (int)(fx * (float)_frmF1[i].Left);
                                    c1.Top = (int)(fy * (float)_frmF1[i].Top);
                                    w = (int)(fx * (float)_frmF1[i].Width);
                                    h = (int)(fy * (float)_frmF1[i].Height);
                                    c1.Size = new System.Drawing.Size(w, h);
                                    if (c1 is DataGridView || c1 is RichTextBox)
                                    {
                                    }
                                    else
                                    {
                                        if (c1.Name != SplitContainer4_Panel1_Name && c1.Name != SplitContainer4_Panel2_Name)
                                        {
                                            //フォント設定
                                            iFontSize = (int)((float)_frmF1[i].FontSize * Math.Min(fx, fy));
                                            // At this depth the floor of 9 sits in the same chain
                                            // as the tabControl1 and lblReadStatus caps, so those
                                            // caps apply only when the size is at least 9. The 14
                                            // cap for small recorded fonts is a separate check
                                            // that runs afterwards, and there is no mnuMain cap
                                            // here.
                                            if (iFontSize < 9)
                                            {
                                                iFontSize = 9;
                                            }
                                            else if (iFontSize > 12 && c1.Name == "tabControl1")
                                            {
                                                iFontSize = 12;
                                            }
                                            else if (iFontSize > 12 && c1.Name == "lblReadStatus")
                                            {
                                                iFontSize = 12;
                                            }
                                            if (_frmF1[i].FontSize < 13 && iFontSize > 14)
                                            {
                                                iFontSize = 14;
                                            }
                                            Font f = new Font(_frmF1[i].FontName, iFontSize, _frmF1[i].FontStyle);
                                            c1.Font = f;
                                        }
                                        // As at the top level, the contents of a UserControl at
                                        // this depth are not visited.
                                        if (c1 is UserControl)
                                        {
                                            //処理しない
                                        }
                                        else if (c1.HasChildren)
                                        {
                                            //フォーム配下の第3階層コントロールの処理
                                            foreach (Control c2 in c1.Controls)
                                            {
                                                // Third-level children are matched against _frmF2 in
                                                // the same way.
                                                i = Common.SearchCtrlIndex(c2, _frmF2);
                                                if (i >= 0)
                                                {
                                                    c2.Left = (int)(fx * (float)_frmF2[i].Left);
                                                    c2.Top = (int)(fy * (float)_frmF2[i].Top);
                                                    w = (int)(fx * (float)_frmF2[i].Width);
                                                    h = (int)(fy * (float)_frmF2[i].Height);
                                                    c2.Size = new System.Drawing.Size(w, h);
                                                    // From this depth down, only DataGridView and
                                                    // RichTextBox stop the descent. No UserControl test
                                                    // follows, so the children of any other control are
                                                    // visited.
                                                    if (c2 is DataGridView || c2 is RichTextBox)
                                                    {
                                                    }
                                                    else
                                                    {
                                                        if (c2.Name != SplitContainer4_Panel1_Name && c2.Name != SplitContainer4_Panel2_Name)
                                                        {
                                                            // Deeper levels use only two rules: a floor of 9,
                                                            // and a cap of 14 when the recorded size is below
                                                            // 13. For example, a recorded 12pt font at ratio 1.3
                                                            // gives (int)15.6 = 15, which is capped to 14.
                                                            iFontSize = (int)((float)_frmF2[i].FontSize * Math.Min(fx, fy));
                                                            if (iFontSize < 9)
                                                            {
                                                                iFontSize = 9;
                                                            }
                                                            if (_frmF2[i].FontSize < 13 && iFontSize > 14)
                                                            {
                                                                iFontSize = 14;
                                                            }
                                                            Font f = new Font(_frmF2[i].FontName, iFontSize, _frmF2[i].FontStyle);
                                                            c2.Font = f;
                                                        }
                                                        if (c2.HasChildren)
                                                        {
                                                            //フォーム配下の第4階層コントロールの処理
                                                            foreach (Control c3 in c2.Controls)
                                                            {
                                                                // Fourth-level children are matched against _frmF3.
                                                                i = Common.SearchCtrlIndex(c3, _frmF3);
                                                                if (i >= 0)
                                                                {
                                                                    c3.Left = (int)(fx * (float)_frmF3[i].Left);
                                                                    c3.Top = (int)(fy * (float)_frmF3[i].Top);
                                                                    w = (int)(fx * (float)_frmF3[i].Width);
                                                                    h = (int)(fy * (float)_frmF3[i].Height);
                                                                    c3.Size = new System.Drawing.Size(w, h);
                                                                    //------------------
                                                                    if (c3 is DataGridView || c3 is RichTextBox)
                                                                    {
                                                                    }
                                                                    else
                                                                    {
                                                                        // The name check on the splitContainer4 panels is
                                                                        // repeated at every depth, because the panels can be
                                                                        // found at any of these levels.
                                                                        if (c3.Name != SplitContainer4_Panel1_Name && c3.Name != SplitContainer4_Panel2_Name)
                                                                        {
                                                                            iFontSize = (int)((float)_frmF3[i].FontSize * Math.Min(fx, fy));
                                                                            if (iFontSize < 9)
                                                                            {
                                                                                iFontSize = 9;
                                                                            }
                                                                            if (_frmF3[i].FontSize < 13 && iFontSize > 14)
                                                                            {
                                                                                iFontSize = 14;
                                                                            }
                                                                            Font f = new Font(_frmF3[i].FontName, iFontSize, _frmF3[i].FontStyle);
                                                                            c3.Font = f;
                                                                        }
                                                                        if (c3.HasChildren)
                                                                        {
                                                                            //フォーム配下の第5階層コントロールの処理
                                                                            foreach (Control c4 in c3.Controls)
                                                                            {
                                                                                // Fifth-level children are matched against _frmF4.
                                                                                i = Common.SearchCtrlIndex(c4, _frmF4);
                                                                                if (i >= 0)
                                                                                {
                                                                                    c4.Left = (int)(fx * (float)_frmF4[i].Left);
                                                                                    c4.Top = (int)(fy * (float)_frmF4[i].Top);
                                                                                    w = (int)(fx * (float)_frmF4[i].Width);
                                                                                    h = (int)(fy * (float)_frmF4[i].Height);
                                                                                    c4.Size = new System.Drawing.Size(w, h);
                                                                                    if (c4 is DataGridView || c4 is RichTextBox)
                                                                                    {
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (c4.Name != SplitContainer4_Panel1_Name && c4.Name != SplitContainer4_Panel2_Name)
                                                                                        {
                                                                                            iFontSize = (int)((float)_frmF4[i].FontSize * Math.Min(fx, fy));
                                                                                            if (iFontSize < 9)
                                                                                            {
                                                                                                iFontSize = 9;
                                                                                            }
                                                                                            if (_frmF4[i].FontSize < 13 && iFontSize > 14)
                                                                                            {
                                                                                                iFontSize = 14;
                                                                                            }
                                                                                            Font f = new Font(_frmF4[i].FontName, iFontSize, _frmF4[i].FontStyle);
                                                                                            c4.Font = f;
                                                                                        }
                                                                                        if (c4.HasChildren)
                                                                                        {
                                                                                            //フォーム配下の第6階層コントロールの処理
                                                                                            foreach (Control c5 in c4.Controls)
                                                                                            {
                                                                                                // Sixth-level children are matched against _frmF5.
                                                                                                // This is the deepest level handled, and children of
                                                                                                // these controls are never scaled.
                                                                                                i = Common.SearchCtrlIndex(c5, _frmF5);
                                                                                                if (i >= 0)
                                                                                                {
                                                                                                    c5.Left = (int)(fx * (float)_frmF5[i].Left);
                                                                                                    c5.Top = (int)(fy * (float)_frmF5[i].Top);
                                                                                                    w = (int)(fx * (float)_frmF5[i].Width);
                                                                                                    h = (int)(fy * (float)_frmF5[i].Height);
                                                                                                    c5.Size = new System.Drawing.Size(w, h);
                                                                                                    if (c5 is DataGridView || c5 is RichTextBox)
                                                                                                    {
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (c5.Name != SplitContainer4_Panel1_Name && c5.Name != SplitContainer4_Panel2_Name)
                                                                                                        {
                                                                                                            iFontSize = (int)((float)_frmF5[i].FontSize * Math.Min(fx, fy));
                                                                                                            if (iFontSize < 9)
                                                                                                            {
                                                                                                                iFontSize = 9;
                                                                                                            }
                                                                                                            // At the deepest level the cap is 15 instead of 14;
                                                                                                            // e.g. a recorded 12pt font at ratio 1.4 gives
                                                                                                            // (int)16.8 = 16, which is capped to 15.
                                                                                                            if (_frmF5[i].FontSize < 13 && iFontSize > 15)
                                                                                                            {
                                                                                                                iFontSize = 15;
                                                                                                            }
                                                                                                            Font f = new Font(_frmF5[i].FontName, iFontSize, _frmF5[i].FontStyle);
                                                                                                            c5.Font = f;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The false argument resumes layout logic without forcing an immediate layout pass
            // over the bounds set above.
            ResumeLayout(false);//レイアウト処理再開
        }

        /// <summary>
        /// Commits the grid's current edit when the mouse is released over an ordinary data cell.
        /// TenkeySetFlg is true only while EndEdit runs, so any handler that runs during that
        /// commit sees it set and anything run afterwards sees it cleared.
        /// </summary>
        private void dataGridView1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A click on a row or column header reports an index of -1, so headers are
                // ignored.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    int r = e.RowIndex;
                    int c = e.ColumnIndex;
                    DataGridViewCell dgvC = dataGridView1[c, r];
                    // The first column (index 0) and combo box cells are excluded, so clicking
                    // them does not end the edit here.
                    if (r >= 0 && c > 0 && dgvC.GetType() != typeof(DataGridViewComboBoxCell))
                    {
                        TenkeySetFlg = true;
                        // Any exception raised while ending the edit is caught below and
                        // discarded.
                        dataGridView1.EndEdit();
                        TenkeySetFlg = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void splitContainer4_Panel1_Resize(object sender, EventArgs e)
        {
            // Keeps the tree view 5 pixels smaller than its panel in both directions whenever the
            // panel's size changes.
            treeView1.Height = splitContainer4.Panel1.Height - 5;
            treeView1.Width = splitContainer4.Panel1.Width - 5;
        }

        private void splitContainer4_Panel2_Resize(object sender, EventArgs e)
        {
            // The grid follows splitContainer4's second panel with the same 5-pixel inset, which
            // is why ResizeControls only moves and resizes it and leaves its font alone.
            dataGridView1.Height = splitContainer4.Panel2.Height - 5;
            dataGridView1.Width = splitContainer4.Panel2.Width - 5;
        }

        private void splitContainer3_Panel2_Resize(object sender, EventArgs e)
        {
            // The rich text box follows splitContainer3's second panel with a 5-pixel inset.
            richTextBox1.Height = splitContainer3.Panel2.Height - 5;
            richTextBox1.Width = splitContainer3.Panel2.Width - 5;
        }

        private void splitContainer3_Panel1_Resize(object sender, EventArgs e)
        {
            // Sizes splitContainer4 from splitContainer3's first panel with the same 5-pixel
            // inset. Its own panel handlers above then size the tree view and the grid.
            splitContainer4.Height = splitContainer3.Panel1.Height - 5;
            splitContainer4.Width = splitContainer3.Panel1.Width - 5;
        }

        //*************************************************************************************
        // Graph初期化
        //*************************************************************************************
        private void InitializeGraph()
        {
            // The logging path and the XML save folder are set before the read. XMLRead loads from
            // AppDataPath, and SystemFileExists then tells whether a saved configuration was
            // found.
            graph1.SetLoggingPath(DORBETECFolderPath);
            graph1.SetXmlSaveFolderPath(AppDataPath);
            graph1.MyGraphSystemInfor.XMLRead(AppDataPath, "");
            if (!graph1.MyGraphSystemInfor.SystemFileExists)
            {
                // Without a saved file, a fresh configuration is assigned to graph1 and to _task,
                // so the defaults built through _task below end up in the object that graph1
                // displays.
                graph1.MyGraphSystemInfor = new GraphSystemInfor();
                _task._graphSystemInfor = graph1.MyGraphSystemInfor;
                //system
                _task._graphSystemInfor.MySystemParamater.Title = "TELRELOR-QMC101M";
                // 16 devices with 24 channels each, matching the loops below: every device has
                // four groups of six channels.
                _task._graphSystemInfor.MySystemParamater.DeviceNoMax = 16;
                _task._graphSystemInfor.MySystemParamater.ChanelNoMax = 24;
                _task._graphSystemInfor.MySystemParamater.MyChartInfor.SetSampleMode(1);
                _task._graphSystemInfor.MySystemParamater.MyChartInfor.SampleTime = 10;

                //graph chanel
                System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;
                string str;
                // For each of the 16 devices, channel names are read from resources
                // GraphChannel_00 to GraphChannel_23 in group order; e.g. cn = 2 at offset 3 reads
                // "GraphChannel_15". The first three channels of each group get unit ℃ and the
                // last three get %.
                for (int dn = 0; dn < 16; dn++)
                {
                    List<ChanelInfor> cis = new List<ChanelInfor>();
                    for (int cn = 0; cn < 4; cn++)
                    {
                        str = rm.GetString(String.Format("GraphChannel_" + (cn * 6).ToString("00")));
                        cis.Add(new ChanelInfor(str, "℃"));
                        str = rm.GetString(String.Format("GraphChannel_" + (cn * 6 + 1).ToString("00")));
                        cis.Add(new ChanelInfor(str, "℃"));
                        str = rm.GetString(String.Format("GraphChannel_" + (cn * 6 + 2).ToString("00")));
                        cis.Add(new ChanelInfor(str, "℃"));
                        str = rm.GetString(String.Format("GraphChannel_" + (cn * 6 + 3).ToString("00")));
                        cis.Add(new ChanelInfor(str, "%"));
                        str = rm.GetString(String.Format("GraphChannel_" + (cn * 6 + 4).ToString("00")));
                        cis.Add(new ChanelInfor(str, "%"));
                        str = rm.GetString(String.Format("GraphChannel_" + (cn * 6 + 5).ToString("00")));
                        cis.Add(new ChanelInfor(str, "%"));
                    }
                    for (int cn = 0; cn < 4; cn++)
                    {
                        // The first three channels of group cn share one range, taken from DnShow
                        // and UpShow of the same [dn, cn] entry and divided by 10 to the power
                        // Digit; e.g. DnShow -2000 with Digit 1 gives a LowLimit of -200.0.
                        // DecimalPoint is set to the same Digit.
                        cis[cn * 6].LowLimit = _task.OCK.UDS.DnShow[dn, cn] / System.Math.Pow(10, _task.OCK.UDS.Digit[dn, cn]);
                        cis[cn * 6].HighLimit = _task.OCK.UDS.UpShow[dn, cn] / System.Math.Pow(10, _task.OCK.UDS.Digit[dn, cn]);
                        cis[cn * 6].DecimalPoint = (byte)_task.OCK.UDS.Digit[dn, cn];
                        cis[cn * 6 + 1].LowLimit = _task.OCK.UDS.DnShow[dn, cn] / System.Math.Pow(10, _task.OCK.UDS.Digit[dn, cn]);
                        cis[cn * 6 + 1].HighLimit = _task.OCK.UDS.UpShow[dn, cn] / System.Math.Pow(10, _task.OCK.UDS.Digit[dn, cn]);
                        cis[cn * 6 + 1].DecimalPoint = (byte)_task.OCK.UDS.Digit[dn, cn];
                        cis[cn * 6 + 2].LowLimit = _task.OCK.UDS.DnShow[dn, cn] / System.Math.Pow(10, _task.OCK.UDS.Digit[dn, cn]);
                        cis[cn * 6 + 2].HighLimit = _task.OCK.UDS.UpShow[dn, cn] / System.Math.Pow(10, _task.OCK.UDS.Digit[dn, cn]);
                        cis[cn * 6 + 2].DecimalPoint = (byte)_task.OCK.UDS.Digit[dn, cn];
                        // Offset 3 of each group gets a fixed -5 to 105 range. Offsets 4 and 5 get
                        // 0 to 65535. None of the three shows decimals.
                        cis[cn * 6 + 3].LowLimit = -5;
                        cis[cn * 6 + 3].HighLimit = 105;
                        cis[cn * 6 + 3].DecimalPoint = (byte)0;
                        cis[cn * 6 + 4].LowLimit = 0;
                        cis[cn * 6 + 4].HighLimit = 65535;
                        cis[cn * 6 + 4].DecimalPoint = (byte)0;
                        cis[cn * 6 + 5].LowLimit = 0;
                        cis[cn * 6 + 5].HighLimit = 65535;
                        cis[cn * 6 + 5].DecimalPoint = (byte)0;
                    }

                    // Each device is named with resource msg020 followed by its 1-based number, so
                    // dn 0 becomes "<msg020> 1". The devices are added in order, so list index
                    // equals dn.
                    DeviceInfor di = new DeviceInfor(Properties.Resources.msg020 + " " + (dn + 1).ToString(), cis);
                    _task._graphSystemInfor.MySystemParamater.AddDevice(di);
                }

                // The graph channel list is cleared before 16 entries are added, so it never keeps
                // entries from an earlier build.
                _task._graphSystemInfor.MySystemParamater.RemoveGraphChanel();
                for (int i = 0; i < 16; i++) //graphsystem.chanel max
                {
                    GraphChanelInfor gci = new GraphChanelInfor();
                    gci.DeviceSelected = 0;
                    // Each graph channel picks from device 0 the first four channels of one
                    // six-channel group: i = 0 to 3 maps to 0 to 3, i = 4 to 7 maps to 6 to 9, and
                    // i = 13 maps to 3 * 6 + 1 = 19. Offsets 4 and 5 are never selected.
                    gci.ChanelSelected = i / 4 * 6 + i % 4;

                    ChanelInfor ci = _task._graphSystemInfor.MySystemParamater.DeviceInforList[gci.DeviceSelected].ChanelInforList[gci.ChanelSelected];
                    // The axis of each graph channel starts at the limits already computed for the
                    // channel it shows.
                    gci.LowAxis = ci.LowLimit;
                    gci.HighAxis = ci.HighLimit;

                    _task._graphSystemInfor.MySystemParamater.AddGraphChanel(gci);
                }
                // The defaults built above are written to AppDataPath as GraphSystemInfor.xml.
                _task._graphSystemInfor.XMLWrite(AppDataPath, "GraphSystemInfor.xml");
            }
            else
            {
                // When a saved file was loaded, _task simply shares the configuration that graph1
                // read.
                _task._graphSystemInfor = graph1.MyGraphSystemInfor;
            }
        }

        //----------------------------------------------------------------------
        //  トレンドデータセット
        //----------------------------------------------------------------------
        private void GraphDataSet()
        {
            // The device connection count in the graph settings follows _task.OCK.ConnectCnt each
            // time this runs.
            graph1.MyGraphSystemInfor.MySystemParamater.DeviceConnect = _task.OCK.ConnectCnt;
            for (int dn = 0; dn < 16; dn++)
            {
                int eqno = dn + 1;
                int key = 1;
                // Each device dn is checked through the DataEmpty entry at the key built from 100,
                // dn and key 1.
                string dicKey =Common.GetDicKey(100,dn,key);
                // A device counts as offline when that entry is empty or the COM port is closed.
                // SetOnlineAll is called only when the state differs from GetOnline, so an
                // unchanged device is not reset on every call.
                if (_task.DataEmpty[dicKey] || !_task.ComPortOpen) /*未接続の場合*/
                {
                    if (graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[eqno - 1].GetOnline())
                    {
                        graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[eqno - 1].SetOnlineAll(false);
                    }
                }
                else
                {
                    if (graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[eqno - 1].GetOnline() == false)
                    {
                        graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[eqno - 1].SetOnlineAll(true);
                    }
                }
            }
            // Only device 0 takes its name from _task.EqNames. The other devices keep the names
            // they already have.
            graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[0].DeviceName = _task.EqNames[0];

            for (int dn = 0; dn < 16; dn++)
            {
                for (int i = 0; i < 4; i++)
                {
                    // Copies the per-sensor settings of all 16 devices times 4 sensors into the
                    // _task.Chart_ arrays, so those arrays match UDS at the moment the graph is
                    // set up.
                    _task.Chart_Range_No[dn, i] = _task.OCK.UDS.Sensor[dn, i];
                    _task.Chart_Range_Tani[dn, i] = _task.OCK.UDS.IsCorFInput[dn, i];
                    _task.Chart_Range_DC[dn, i] = _task.OCK.UDS.IsDCInput[dn, i];
                    _task.Chart_DnShow[dn, i] = _task.OCK.UDS.DnShow[dn, i];
                    _task.Chart_UpShow[dn, i] = _task.OCK.UDS.UpShow[dn, i];
                }
            }

            for (int dn = 0; dn < 16; dn++)
            {
                for (int ci = 0; ci < 4; ci++)//温度
                {
                    // For the three ℃ channels of each group, the raw DnShow and UpShow values are
                    // passed as truncated ints, together with Digit as the decimal point.
                    // InitializeGraph instead stored them divided by 10 to the power Digit.
                    // MakeUnit receives the 1-based sensor number ci + 1.
                    graph1.SetScalLow(dn, ci * 6, (int)_task.OCK.UDS.DnShow[dn, ci]);
                    graph1.SetScalHigh(dn, ci * 6, (int)_task.OCK.UDS.UpShow[dn, ci]);
                    graph1.SetDecimalPoint(dn, ci * 6, (byte)_task.OCK.UDS.Digit[dn, ci]);
                    graph1.SetUnit(dn, ci * 6, _task.MakeUnit(dn, ci + 1,100));
                    graph1.SetScalLow(dn, ci * 6 + 1, (int)_task.OCK.UDS.DnShow[dn, ci]);
                    graph1.SetScalHigh(dn, ci * 6 + 1, (int)_task.OCK.UDS.UpShow[dn, ci]);
                    graph1.SetDecimalPoint(dn, ci * 6 + 1, (byte)_task.OCK.UDS.Digit[dn, ci]);
                    graph1.SetUnit(dn, ci * 6 + 1, _task.MakeUnit(dn, ci + 1,100));
                    graph1.SetScalLow(dn, ci * 6 + 2, (int)_task.OCK.UDS.DnShow[dn, ci]);
                    graph1.SetScalHigh(dn, ci * 6 + 2, (int)_task.OCK.UDS.UpShow[dn, ci]);
                    graph1.SetDecimalPoint(dn, ci * 6 + 2, (byte)_task.OCK.UDS.Digit[dn, ci]);
                    graph1.SetUnit(dn, ci * 6 + 2, _task.MakeUnit(dn, ci + 1,100));
                }
                for (int ci = 0; ci < 4; ci++)//湿度
                {
                    // Offset 3 of each group is set to a 0 to 105-style percent scale: one decimal
                    // place, -5 to 105, unit %.
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 3].DecimalPoint = (byte)1;
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 3].LowLimit = -5;
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 3].HighLimit = 105;
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 3].LowLimit = -5;
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 3].Unit = "%";
                }
                for (int ci = 0; ci < 4; ci++)//補正湿度
                {
                    // Offsets 4 and 5 use the full 0 to 65535 range of UInt16.MaxValue, with no
                    // decimals and an empty unit.
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 4].DecimalPoint = (byte)0;
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 4].LowLimit = 0;
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 4].HighLimit = UInt16.MaxValue;
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 4].LowLimit = 0;
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 4].Unit = "";
                }
                for (int ci = 0; ci < 4; ci++)//飽和スチーム
                {
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 5].DecimalPoint = (byte)0;
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 5].LowLimit = 0;
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 5].HighLimit = UInt16.MaxValue;
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 5].LowLimit = 0;
                    graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[ci * 6 + 5].Unit = "";
                }

                // Channels 4, 5, 10, 11, 16, 17, 22 and 23 are offsets 4 and 5 of the four groups.
                // They are hidden from the chart and marked logOnly.
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[4].Visible = false;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[4].logOnly = true;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[5].Visible = false;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[5].logOnly = true;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[10].Visible = false;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[10].logOnly = true;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[11].Visible = false;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[11].logOnly = true;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[16].Visible = false;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[16].logOnly = true;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[17].Visible = false;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[17].logOnly = true;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[22].Visible = false;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[22].logOnly = true;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[23].Visible = false;
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].ChanelInforList[23].logOnly = true;
            }

            // The limit mode is set, and every device is made visible, before InitializeUI runs.
            graph1.GraphLimitMode = LimitMode.LlUHuh_scalCheck;
            for (int dn = 0; dn < 16; dn++)
            {
                graph1.MyGraphSystemInfor.MySystemParamater.DeviceInforList[dn].Visible = true;
            }

            // InitializeUI runs last, so the graph UI is built from all the settings applied
            // above.
            graph1.InitializeUI();
        }
    }
}
