/*
 * Keeps the main form's controls in step with the shared _task object: what has been read, whether
 * the link is online, which device is picked, and which grid cell was clicked. lblReadStatusShow
 * paints the read-state label and turns menus on or off from _task.RDFStat and _task.OnlineStat.
 * The online/offline button checks the connection and opens the transfer dialog when going online.
 * Going offline closes the port and copies the active data set into DataScreenSetting. The
 * auto-search menu either reloads the saved communication settings or writes the current ones to
 * the system XML. The grid handlers pick help text, send editable cells to the setting routines,
 * and keep the per-device header combo boxes over their columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

using System.Resources;
using System.CodeDom;

namespace DORBETEC
{
    public partial class formMain : Form
    {
        /// <summary>
        /// Sets the label first, then the menus. The auto-search menu is enabled only while
        /// offline. Menu items turn to the device-side set only when the data came from the device
        /// (_QMCFile) and the link is online. In that case the flag-clear menus and data clear are
        /// enabled, and file load, the QMC1 type combo and screen copy are disabled. In every other
        /// mix the opposite holds, and data clear is disabled whatever QMC1MTTypeFlag says.
        /// </summary>
        public void lblReadStatusShow()
        {
            try
            {

                // Each read state has its own message resource and background colour, so a user
                // can tell the data source from the colour alone.
                switch (_task.RDFStat)
                {
                    case ERDFs._QMCFile:
                        //読込状態 = ﾃﾞﾊﾞｲｽﾃﾞｰﾀ（QMCファイル）
                        lblReadStatus.Text = Properties.Resources.msg036;
                        lblReadStatus.BackColor = Color.FromArgb(186, 215, 166);
                        break;
                    case ERDFs._ReadFile:
                        //読込状態 = ﾌｧｲﾙ読込(rdファイル)
                        lblReadStatus.Text = Properties.Resources.msg035;
                        lblReadStatus.BackColor = Color.FromArgb(200, 255, 255);
                        break;
                    case ERDFs._NoneFile:
                        //読込状態 = ファイルなし
                        lblReadStatus.Text = Properties.Resources.msg038;
                        lblReadStatus.BackColor = Color.LightSkyBlue;
                        break;
                    case ERDFs._ScreenSettingValue:
                        lblReadStatus.Text = Properties.Resources.msg153;
                        lblReadStatus.BackColor = Color.Yellow;
                        break;
                    // _CopyData and any other state fall through here and leave the label's text
                    // and colour as they were.
                    default:
                        break;
                }

                //オンライン状態
                if (_task.OnlineStat == OnlineStatus._Online)
                {
                    //自動ｻｰﾁﾒﾆｭｰ使用不可
                    communicationConditionAutoSearchSToolStripMenuItem.Enabled = false;
                }
                else
                {
                    //自動ｻｰﾁﾒﾆｭｰ使用可
                    communicationConditionAutoSearchSToolStripMenuItem.Enabled = true;
                }
                //読込状態
                if (_task.RDFStat != ERDFs._QMCFile)
                {

                    // This path covers every read state except _QMCFile, whatever the online
                    // state, so the file can be loaded and the type chosen again.
                    fileLoadLToolStripMenuItem.Enabled = true;
                    CbbQMC1Type.Enabled = true;
                    hostSetValueChangeFlagClearSelectionHToolStripMenuItem.Enabled = false;
                    USBSetValueChangeFlagClearSelectionUToolStripMenuItem.Enabled = false;
                    SettingValueCopyOnTheScreenCToolStripMenuItem.Enabled = true;

                    if (_task.QMC1MTTypeFlag)
                    {
                        dataClearRToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        dataClearRToolStripMenuItem.Enabled = false;
                    }
                }
                else
                {
                    //ｵﾝﾗｲﾝ状態
                    if (_task.OnlineStat == OnlineStatus._Online)
                    {
                        //ﾌｧｲﾙ読込不可
                        fileLoadLToolStripMenuItem.Enabled = false;
                        // The QMC1 type combo is locked while online with device data, so the type
                        // can't change under a live connection.
                        CbbQMC1Type.Enabled = false;
                        hostSetValueChangeFlagClearSelectionHToolStripMenuItem.Enabled = true;
                        USBSetValueChangeFlagClearSelectionUToolStripMenuItem.Enabled = true;
                        dataClearRToolStripMenuItem.Enabled = true;
                        SettingValueCopyOnTheScreenCToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        // This matches the non-_QMCFile branch above, so device data that is
                        // offline behaves like file or default data.
                        fileLoadLToolStripMenuItem.Enabled = true;
                        CbbQMC1Type.Enabled = true;
                        hostSetValueChangeFlagClearSelectionHToolStripMenuItem.Enabled = false;
                        USBSetValueChangeFlagClearSelectionUToolStripMenuItem.Enabled = false;
                        SettingValueCopyOnTheScreenCToolStripMenuItem.Enabled = true;

                        if (_task.QMC1MTTypeFlag)
                        {
                            dataClearRToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            dataClearRToolStripMenuItem.Enabled = false;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception is caught and its message discarded, so controls not yet set keep
                // their earlier state.
                var _ = e.Message;
            }
        }


        /// <summary>
        /// 通信機種チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckCommunicationMTType()
        {
            // Stays false unless the check below returns 2, so each error code and any unlisted
            // code gives false.
            bool functionReturnValue = false;

            //通信チェック
            if (_task.ComHandleChk(_task.OCK.Com.Port) == true)
            {
                // Codes 0 to 4 each pick one message below. Only 2 means the model type answer was
                // in range.
                short nCHK = _task.Sendcomm.ConnectChk_checkQMCMTType(999);

                switch (nCHK)
                {
                    case 0: // 正常
                            //ﾃﾞｰﾀひとつも取れなかった場合もここに来る
                        MessageBox.Show(Properties.Resources.msg043, //通信機器の電源を確認して下さい。
                            Properties.Resources.msg000,
                            MessageBoxButtons.OK);
                        // Code 0 also covers the case where no data at all came back, so it is
                        // reported like a power problem.
                        functionReturnValue = false;
                        break;
                    case 1: // Over Range
                        MessageBox.Show(Properties.Resources.msg160, //応答ﾃﾞｰﾀがﾃﾞｰﾀ許容量外です。
                            Properties.Resources.msg000,
                            MessageBoxButtons.OK);
                        // After an over-range reply the port is closed and ComPortOpen is cleared,
                        // so later checks see the port as shut. The null check comes before
                        // PortClose.
                        if (_task.QMCCom != null)
                        {
                            if (_task.ComPortOpen == true)
                            {
                                _task.QMCCom.PortClose();
                                _task.ComPortOpen = false;
                            }
                        }
                        // The port stays open for codes 3 and 4. Only the over-range case closes
                        // it here.
                        functionReturnValue = false;
                        break;
                    case 2: // Range範囲内
                        functionReturnValue = true;
                        break;
                    case 3: // QMC1とQMC1-Exのどちらか判断できない
                        MessageBox.Show(Properties.Resources.msg174, //得られた機種タイプ情報が異常であるため
                            Properties.Resources.msg000,
                            MessageBoxButtons.OK);
                        functionReturnValue = false;
                        break;
                    case 4: // QMC起動不可を検出した
                        MessageBox.Show(Properties.Resources.msg173, //コンソール表示が【E8】のため、QMCと通信できていません。
                            Properties.Resources.msg000,
                            MessageBoxButtons.OK);
                        functionReturnValue = false;
                        break;
                    // Codes outside 0 to 4 show nothing and leave the result false.
                    default:
                        break;
                }



            }
            else
            {
                // When the COM handle check fails, no connection check is sent, and the same power
                // message as code 0 is shown.
                MessageBox.Show(Properties.Resources.msg043, //通信機器の電源を確認して下さい。
                    Properties.Resources.msg000,
                    MessageBoxButtons.OK);
                return false;
            }

            return functionReturnValue;
        }



        /// <summary>
        /// Works as a toggle on _task.OnlineStat. When offline, it runs a connection check and
        /// opens the transfer dialog on success. When online, it closes the port and freezes the
        /// current data as screen setting values. Both paths catch exceptions at the end so the
        /// main display can be turned back on.
        /// </summary>
        private void btnOnlineOffline_Click(object sender, EventArgs e)
        {

            try
            {


            // Holds the result code of ConnectChk, read by the switch below.
            short nCHK;


                // Only _Offline and _Online are acted on. A press during _OnlinetoOfflineDuring or
                // any other state does nothing.
                if (_task.OnlineStat == OnlineStatus._Offline)
                {
                    //COMチェック
                    if (_task.ComHandleChk(_task.OCK.Com.Port))
                    {
                        // The main display is disabled before the check. Each failure path below
                        // turns it back on, and the success path leaves it off while the transfer
                        // dialog is open.
                        _task.MainDispEnable = false;

                        //通信チェック
                        nCHK = _task.Sendcomm.ConnectChk(999, false);

                        // Codes 0 and 1 have the same meaning as in CheckCommunicationMTType. Code
                        // 2 goes on to the model check and then the dialog.
                        switch (nCHK)
                        {
                            case 0: // 正常
                                    //ﾃﾞｰﾀひとつも取れなかった場合もここに来る
                                MessageBox.Show(Properties.Resources.msg043, //通信機器の電源を確認して下さい。
                                    Properties.Resources.msg000,
                                    MessageBoxButtons.OK);
                                // No port is closed for code 0. Only the display is turned back
                                // on.
                                _task.MainDispEnable = true;
                                break;
                            case 1: // Over Range
                                MessageBox.Show(Properties.Resources.msg160, //応答ﾃﾞｰﾀがﾃﾞｰﾀ許容量外です。
                                    Properties.Resources.msg000,
                                    MessageBoxButtons.OK);
                                if (_task.QMCCom != null)
                                {
                                    if (_task.ComPortOpen == true)
                                    {
                                        _task.QMCCom.PortClose();
                                        _task.ComPortOpen = false;
                                    }
                                }
                                _task.MainDispEnable = true;
                                break;
                            case 2: // Range範囲内
                                // A reply from an MT type model is refused here unless
                                // QMC1USBErrorFixFlag is set. If the flag is set, the model check
                                // is skipped and the transfer dialog opens.
                                if (!_task.QMC1USBErrorFixFlag)
                                {
                                    if (_task.QMC1MTTypeFlag)
                                    {
                                        MessageBox.Show(Properties.Resources.msg1751, //応答ﾃﾞｰﾀが通信仕様書に該当する機種ではありません。
                                            Properties.Resources.msg000,
                                            MessageBoxButtons.OK);
                                        if (_task.QMCCom != null)
                                        {
                                            if (_task.ComPortOpen)
                                            {
                                                _task.QMCCom.PortClose();
                                                _task.ComPortOpen = false;
                                            }
                                        }
                                        _task.MainDispEnable = true;
                                        // This break leaves the switch, so the dialog code below
                                        // is not reached for a refused model.
                                        break;
                                    }
                                }

                                // The dialog is shown only if it is not already visible, so a
                                // second press does not call Show on a form already on screen.
                                if (_trsDlg.Visible == false)
                                {
                                    _task.MainDispEnable = false;

                                    // Modeless Show with this form as owner, so the handler
                                    // returns at once while the dialog carries on.
                                    _trsDlg.Show(this);
                                }
                                break;
                            // Any other code changes nothing here, and MainDispEnable stays false
                            // as set above.
                            default:
                                break;
                        }




                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.msg043, //通信機器の電源を確認して下さい。
                            Properties.Resources.msg000,
                            MessageBoxButtons.OK);

                    }
                }
                else if (_task.OnlineStat == OnlineStatus._Online)
                {

                #region ◆オンライン

                // The in-between state is set before the port is closed and the button is redrawn,
                // so anything that reads OnlineStat meanwhile sees the change under way rather
                // than a live link.
                _task.OnlineStat = OnlineStatus._OnlinetoOfflineDuring;
                    // In both branches PortClose is called whenever QMCCom exists, even when
                    // ComPortOpen is already false, so a port left behind by a pulled USB cable is
                    // also released.
                    if (_task.QMCCom != null && _task.ComPortOpen == true)
                    {
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                    }
                    else if (_task.QMCCom != null)
                    {
                        //すでにUSB機器線が抜けていてもポートを閉じる
                        _task.QMCCom.PortClose();
                        _task.ComPortOpen = false;
                    }

                    // Called after the port is closed, so the button reflects the state just set.
                    OnlineOfflineButStatusShow();

                    // The copy runs only once per switch to screen values. If the data is already
                    // _ScreenSettingValue, the last copied set is kept.
                    if (_task.RDFStat != ERDFs._ScreenSettingValue)
                    {
                        // Dictionary key rebuilt for each (nCom, device, channel) combination in
                        // the loops below.
                        string KeyStr = "";
                        //保持一覧をリスト化して取り出す
                        List<ComRWInf> VC = _task.GetItemList(EListType._AllRD, 0);
                        //■表示項目設定用データ保存欄保存
                        for (int j = 0; j < VC.Count; j++)
                        {
                            // Only nCom is used for the keys below. Each item in the _AllRD list
                            // adds one communication number to copy.
                            ushort nCom = VC[j].nCom;
                            int form100 = VC[j].hundredsDigit;
                            int DestNo = VC[j].DataNo;
                            //■表示項目設定用データ保存欄保存
                            for (ushort nDev = 0; nDev < 16; nDev++)
                            {
                                // For each item, devices 0 to 15 and channels 1 to 4 give 64 keys.
                                // For example, 10 listed items mean 640 assignments into
                                // DataScreenSetting.
                                for (ushort nCh = 1; nCh <= 4; nCh++)
                                {
                                    KeyStr
                                        = Common.GetDicKey(nCom, nDev, nCh);
                                    //全ての項目に値を入れたデータの保存先を変更
                                    switch (_task.RDFStat)
                                    {
                                        case ERDFs._CopyData:
                                            // The source dictionary follows the current read
                                            // state: copied, file read, default or device data.
                                            // Whichever set the screen showed becomes the screen
                                            // setting data.
                                            _task.DataScreenSetting[KeyStr] = _task.DataCopy[KeyStr];
                                            break;
                                        case ERDFs._ReadFile:
                                            _task.DataScreenSetting[KeyStr] = _task.DataRead[KeyStr];
                                            break;
                                        case ERDFs._NoneFile:
                                            _task.DataScreenSetting[KeyStr] = _task.DataDefaut[KeyStr];
                                            break;
                                        case ERDFs._QMCFile:
                                            _task.DataScreenSetting[KeyStr] = _task.DataRD[KeyStr];
                                            break;
                                        default:
                                            // For any other read state, continue skips to the next
                                            // channel, so no key is written.
                                            continue;
                                    }



                                }
                            }
                        }

                        //読込状態の切替え
                        _task.RDFStat = ERDFs._ScreenSettingValue;
                        // Each of the 16 per-device read states is set to match the overall state,
                        // so per-device and overall reads agree after going offline.
                        for (ushort nDev = 0; nDev < 16; nDev++)
                        {
                            _task.RDFStat_EachQTCDevice[nDev] = ERDFs._ScreenSettingValue;
                        }
                    }

                #endregion
                }
            }
            catch (Exception ex)
            {
                // The display is turned back on before the message, so an exception during the
                // check or copy does not leave the main form disabled.
                _task.MainDispEnable = true;
                MessageBox.Show(ex.Message,
                    Properties.Resources.msg000,
                    MessageBoxButtons.OK);
            }
        }


        #region 通信条件（自動サーチ）
        /// <summary>
        /// Opens the auto-search dialog modally on the shared _task. Cancel reloads the saved
        /// communication settings and applies them. Any other result writes the current connection
        /// values to the system XML.
        /// </summary>
        private void communicationConditionAutoSearchToolStripMenuItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ComautoSearchDispDlg = new formComAutoSearch(_task);
            // ShowDialog blocks until the dialog closes, so the branch below sees its final
            // result.
            DialogResult result = ComautoSearchDispDlg.ShowDialog(this);

            if (result == DialogResult.Cancel)
            {
                // Runs before Protocol_Update and LoadComSet, which then pass on the OCK.Com
                // values as they stand after this call.
                ComXMLtoDevice();
                _task.Protocol_Update(false);
                // Every connection field of OCK.Com is passed: protocol, port, speed, parity, data
                // bits, stop bits, timeout and send wait.
                _task.LoadComSet(_task.OCK.Com.Protocol, _task.OCK.Com.Port, _task.OCK.Com.Speed, _task.OCK.Com.Parity, _task.OCK.Com.Databit, _task.OCK.Com.Stopbit, _task.OCK.Com.TimeOut, _task.OCK.Com.Sendwait);
            }
            else
            {
                ComDevicetoXML(); //QMCから取ってきた通信条件をxmlに書き込む処理。
            }
        }

        /// <summary>
        /// 通信条件画面で通信コンボボックスで選択した値をXMLファイルに設定する
        /// </summary>
        private void ComDevicetoXML()
        {
            //ポート
            _task.SystemXML.Paramater.CommPort = _task.OCK.Com.Port;

            //プロトコル
            _task.SystemXML.Paramater.CommProtocol = "Modbus RTU";
            // The protocol just above is always stored as the fixed text Modbus RTU, whatever
            // OCK.Com.Protocol holds. The connection number comes from OCK.ConnectNo.
            _task.SystemXML.Paramater.CommNo = _task.OCK.ConnectNo;

            //通信速度
            _task.SystemXML.Paramater.CommSpeed = _task.OCK.Com.Speed;

            //データビット・パリティ
            if (_task.OCK.Com.Parity == Parity.None && _task.OCK.Com.Databit == "8")
            {
                // These three checks are independent and each needs 8 data bits. Any other data
                // bit or parity mix leaves the stored CommDatabitParity as it was.
                _task.SystemXML.Paramater.CommDatabitParity = "8 none";
            }
            if (_task.OCK.Com.Parity == Parity.Even && _task.OCK.Com.Databit == "8")
            {
                _task.SystemXML.Paramater.CommDatabitParity = "8 even";
            }
            if (_task.OCK.Com.Parity == Parity.Odd && _task.OCK.Com.Databit == "8")
            {
                _task.SystemXML.Paramater.CommDatabitParity = "8 odd";
            }

            //ストップビット
            if (_task.OCK.Com.Stopbit == StopBits.One)
            {
                // Only One and Two are written. Other StopBits values, such as OnePointFive, leave
                // CommStopbit unchanged.
                _task.SystemXML.Paramater.CommStopbit = "1";
            }
            if (_task.OCK.Com.Stopbit == StopBits.Two)
            {
                _task.SystemXML.Paramater.CommStopbit = "2";
            }

            //機器No
            _task.SystemXML.Paramater.SetDeviceNo = CbbNumber.SelectedIndex + 1;

            //機器タイプ
            if (_task.QMC1MTTypeFlag)
            {
                _task.SystemXML.Paramater.QMC1Type = "QMC1-MT";
            }
            else
            {
                // The type text follows QMC1MTTypeFlag alone. The device number stored just above
                // is the CbbNumber index plus one, so index 0 becomes 1 and no selection (-1)
                // becomes 0. None of these fields reach the file until the single Write call that
                // follows.
                _task.SystemXML.Paramater.QMC1Type = "QMC1-Cx";
            }




            //XMLデータ書き込み
            _task.SystemXML.Write();
        }

        #endregion



        /// <summary>
        /// Handles a click on a data cell in three steps. First it shows help text for the row.
        /// Then, for cells that are not combo boxes, it commits the edit and checks the online and
        /// per-device gates. Last it sends the cell to a setting routine chosen by
        /// _task.SelectedNodeNo, where each node has its own rule for which rows and columns can be
        /// edited.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                // Clicks on headers (index -1) are ignored entirely, with no help text and no
                // action.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    var ComNo = _task.OCK.ConnectNo; //通信No.

                    int RowClick = e.RowIndex; //クリックしたセルの行番号
                    int ColumnClick = e.ColumnIndex; //クリックしたセルの列番号



                    // Row numbers used by node 0: rows from 9 on go to the setting dialog, and
                    // rows 3 and 4 open the status flag window.
                    int inowdevice = 9;
                    int kmk_offline = 3;
                    int kmk_online = 4;
                    ushort rmtmod;
                    // Indexed in node 3 by (row - 9) / 2, so rows 9, 11, 13 and 15 map to entries
                    // 0 to 3, that is 17 to 20.
                    ushort[] KY = { 17, 18, 19, 20 }; //KY No
                    // nCom and nDev are worked out from the selected node and the clicked cell.
                    // nDev also indexes the per-device flag arrays below.
                    ushort nCom = (ushort)_task.GetComNoFromDatagridviewcell(_task.SelectedNodeNo, RowClick, ColumnClick);
                    ushort nDev = (ushort)_task.GetDeviceFromDatagridviewcell(nCom, ColumnClick); // 機器番号選択


                    // クリックしたセルを取得

                    DataGridViewCell clickCell = dataGridView1[ColumnClick, RowClick];



                    ResourceManager _rsman = Properties.Resources.ResourceManager;
                    int nrtcon = 1;
                    int nendcon = 5;
                    // Key for communication number 100, device 0, channel 1. Its DataEmpty entry
                    // gates every online click below.
                    string strKeyrtcon = Common.GetDicKey(100, 0, nrtcon);

                    // The _Spec help text is used only on node 1, row 0, while online, and only
                    // when QTC1SpecFlg is set for the clicked device.
                    if (_task.SelectedNodeNo == 1 && _task.OnlineStat == OnlineStatus._Online && RowClick == 0 && _task.QTC1SpecFlg[nDev])
                    {
                        // string.Format gets a string that is already joined and has no
                        // placeholders, so it passes through unchanged. ResourceManager.GetString
                        // returns null when no resource has that name.
                        richTextBox1.Text
                            = _rsman.GetString(string.Format("KmkExplain_Group" + _task.SelectedNodeNo.ToString("00") + "_" + RowClick.ToString("00") + "_Spec"));
                    }
                    else if (_task.QMC1MTTypeFlag && _task.SelectedNodeNo == 12 && RowClick == nendcon)
                    {
                        // The _MT text is used on node 12 only for row 5 (nendcon) with
                        // QMC1MTTypeFlag set.
                        richTextBox1.Text
                           = _rsman.GetString(string.Format("KmkExplain_Group" + _task.SelectedNodeNo.ToString("00") + "_" + RowClick.ToString("00") + "_MT"));
                    }
                    else
                    {//通常の項目説明
                        // Default key, for example node 7, row 2 gives KmkExplain_Group07_02.
                        richTextBox1.Text
                           = _rsman.GetString(string.Format("KmkExplain_Group" + _task.SelectedNodeNo.ToString("00") + "_" + RowClick.ToString("00")));
                    }

                    // クリックした場所のセルがDataGridViewComboBoxCellでなければ編集を終了して設定処理へ
                    if (RowClick >= 0 && ColumnClick > 0)
                    {

                        // The runtime type name is compared as a string. Combo box cells skip the
                        // whole dispatch and reach only the message in the else branch.
                        if (!(clickCell.GetType().ToString() == "System.Windows.Forms.DataGridViewComboBoxCell"))
                        {
                            // Commits any pending edit in the grid before the online checks and
                            // the setting routines run.
                            dataGridView1.EndEdit(DataGridViewDataErrorContexts.Commit);


                            if (_task.OnlineStat == OnlineStatus._Online)
                            {
                                // While online, a click does nothing if the value at strKeyrtcon
                                // is marked empty or the port is not open.
                                if (_task.DataEmpty[strKeyrtcon]
                                    || !_task.ComPortOpen)//通信していない
                                {
                                    return;
                                }
                            }
                            // Nodes 12 to 15 skip the per-device check. Every other node, while
                            // online, ignores clicks on a device whose DataConnect entry is false.
                            if (_task.SelectedNodeNo != 12 && _task.SelectedNodeNo != 13 && _task.SelectedNodeNo != 14 && _task.SelectedNodeNo != 15 && _task.OnlineStat == OnlineStatus._Online && !_task.DataConnect[nDev])
                            {
                                return;
                            }

                            // Nodes 10, 13 and 14 take no action. Any node without a case, such as
                            // 1, sends every cell to SettingProc.
                            switch (_task.SelectedNodeNo)
                            {
                                case 10: // 一発メニュー
                                    break;
                                case 13: // 伝送ログ確認
                                    break;
                                case 14: // 装置ステータス
                                    break;
                                // Rows from inowdevice (9) on go straight to SettingProc. The
                                // status flag rows work only while online, and any other row does
                                // nothing.
                                case 0:
                                    //2桁目用設定値処理ＴＲＳへ
                                    if (RowClick >= inowdevice)
                                    {
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                        break;
                                    }
                                    //ステータスフラグ
                                    if ((RowClick == kmk_offline || RowClick == kmk_online) && _task.OnlineStat == OnlineStatus._Online)
                                    {
                                        //1ch.direct.3ch.ﾀﾞﾐｰ.4ch.ﾀﾞﾐｰ
                                        if (_task.QTC1CH4Flg[nDev] == false)
                                        {
                                            // Each device covers four columns. Column % 4 gives 1,
                                            // 2, 3 and 0 for its first to fourth columns. Without
                                            // QTC1CH4Flg, the third and fourth are ignored. For
                                            // example, columns 7 and 8 return, and 5 and 6 go on.
                                            if (ColumnClick % 4 == 3 || ColumnClick % 4 == 0)
                                            {
                                                return;
                                            }
                                        }
                                        // If the window is hidden, it is loaded and shown for this
                                        // device. If it is already open, it is switched to the
                                        // clicked device through ReloadDeviceNo.
                                        if (_StatusFlgDlg.Visible == false)
                                        {

                                            _StatusFlgDlg.SetDevice = nDev;
                                            _StatusFlgDlg.LoadProc();
                                            _StatusFlgDlg.Show();
                                        }
                                        else
                                        {

                                            _StatusFlgDlg.SetDevice = nDev;
                                            _StatusFlgDlg.ReloadDeviceNo();
                                        }

                                        if (_StatusFlgDlg.WindowState == FormWindowState.Minimized)
                                        {
                                            _StatusFlgDlg.WindowState = FormWindowState.Normal;
                                        }
                                        // LoadProc runs again on both paths, so a window that was
                                        // just shown is loaded twice and one that was already open
                                        // is refreshed.
                                        _StatusFlgDlg.LoadProc();
                                        _StatusFlgDlg.BringToFront();
                                    }
                                    break;
                                case 7://制御条件ﾒﾆｭｰ
                                    int nudall = 2;
                                    int nudsample = 7;
                                    int nudmanip = 8;

                                    int nustallsetsample = 1;
                                    int nustallsetmanip = 1;
                                    int nustsetsample = 3;
                                    int nustsetmanip = 9;
                                    int editust = 1;

                                    // Rows 2, 7 and 8 can be edited in any column. Rows 1, 3 and 9
                                    // only in a device's first column (column % 4 == 1), for
                                    // example column 5 but not 6.
                                    if (RowClick == nudall || RowClick == nudsample || RowClick == nudmanip)
                                    {
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                    }
                                    else if ((RowClick == nustallsetsample || RowClick == nustsetsample || RowClick == nustsetmanip) && (ColumnClick % 4 == editust))
                                    {
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                    }
                                    break;

                                case 8://MP
                                    //ﾏﾆﾎｰﾙﾄﾞﾋｰﾀ関連
                                    int mpmanip = 1;
                                    int mpmhtyp = 1;
                                    if (RowClick == mpmanip)
                                    {
                                        // Row 1 is editable only in a device's first column, and
                                        // only when that device's CommunnicationFlag value is
                                        // non-zero.
                                        if (ColumnClick % 4 == mpmhtyp && _task.CommunnicationFlag[nDev].IntData != 0)
                                        {
                                            _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                        }
                                    }
                                    else if (_task.HeaterTypeFlag[nDev] != 0)
                                    {
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                    }
                                    break;
                                case 9://サンプル搬送制限
                                    int con1 = 16;
                                    int con2 = 4;
                                    int con3 = 2;
                                    int con4 = 3;

                                    // Row 16 is never editable on this node.
                                    if (RowClick == con1)
                                    {
                                        break;
                                    }

                                    // Every row from 4 on is editable in any column.
                                    if (RowClick >= con2)//サンプル/サンプル2/マニホールド 項目
                                    {
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                    }
                                    else if (RowClick == con3 || RowClick == con4)
                                    {//状態_ｻﾞﾝ時間_ｻﾝﾌﾟﾙ_ﾏﾆﾎｰﾙﾄﾞ
                                        // Rows 2 and 3 can be edited only in a device's first and
                                        // third columns, for example 5 and 7, not 6 and 8.
                                        if (ColumnClick % 4 != 2 && ColumnClick % 4 != 0)
                                        {
                                            _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                        }
                                    }
                                    else
                                    {
                                        // Rows 0 and 1: the first and third columns are always
                                        // editable. The second and fourth columns are blocked when
                                        // the device's value for key 72 on channel 1 or 3, in
                                        // turn, equals 1.
                                        if (ColumnClick % 4 == 1 || ColumnClick % 4 == 3)
                                        {
                                            _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                        }
                                        else if (ColumnClick % 4 == 2)
                                        {
                                            if (_task.DataRD[Common.GetDicKey(72, nDev, 1)] == 1)
                                            {
                                                return;
                                            }
                                            _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                        }
                                        else
                                        {
                                            if (_task.DataRD[Common.GetDicKey(72, nDev, 3)] == 1)
                                            {
                                                return;
                                            }
                                            _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                        }
                                    }
                                    break;
                                case 3://原点復帰オート
                                    int tipmove = 9;//槽移動位置
                                    int tipup = 11;//昇降動作
                                    int tipstroke = 13;//昇降動作ストローク
                                    int tipcontinious = 15;//XYZ同時動作

                                    if (RowClick == tipmove || RowClick == tipup ||
                                        RowClick == tipstroke || RowClick == tipcontinious)
                                    {
                                        // Example: row 13, column 6 gives i = (13 - 9) / 2 = 2, so
                                        // KY entry 19, and rmtmod = 6 % 4 = 2.
                                        int i = (RowClick - tipmove) / 2;
                                        if (ColumnClick % 4 != 0)
                                        {
                                            // Maps the column to channel 1 to 4 inside the device
                                            // group. A remainder of 0 means the fourth column, so
                                            // column 8 gives 4.
                                            rmtmod = (ushort)(ColumnClick % 4);
                                        }
                                        else
                                        {
                                            rmtmod = 4;
                                        }

                                        // These four rows can be edited only when the device's
                                        // value for the matching KY key and channel is 10 or more.
                                        // Other rows on this node are always editable.
                                        if (_task.DataRD[Common.GetDicKey(KY[i], nDev, rmtmod)] < 10)
                                        {
                                            return;
                                        }
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                    }
                                    else
                                    {
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                    }
                                    break;
                                case 11://入出カード信号確認

                                    int hahmdtnfrm = 3;
                                    int hdlmttnfrm = 4;

                                    // Only rows 3 and 4 act, and only while online. Every other
                                    // click on node 11 returns.
                                    if (!(RowClick == hahmdtnfrm || RowClick == hdlmttnfrm) || _task.OnlineStat != OnlineStatus._Online)
                                    {
                                        return;
                                    }
                                    ushort chnNo;
                                    if (RowClick == hahmdtnfrm) { chnNo = 148; }
                                    else { chnNo = 150; }

                                    // Without QTC1CH4Flg, the raw column index is compared, not
                                    // column % 4, so only columns 1 and 2 get through.
                                    if (!_task.QTC1CH4Flg[nDev])
                                    {
                                        if (ColumnClick >= 3)
                                        {
                                            return;
                                        }
                                    }

                                    // Unlike SettingProc, this routine gets only the channel
                                    // number and the column, not the connection number or the row.
                                    _task.SettingProcHighLowUnit32Value(chnNo, ColumnClick, this);

                                    break;
                                case 2://time一覧
                                    int nbuzzdrain = 14; //排液ブザー
                                    int nbuzzdrain_chem = 15; //薬液排液ブザー
                                    int editbz541hd = 8; //往復洗浄時間
                                    int editbz1hd = 11; //ターンテーブル作動時間
                                    // Rows 8 to 11, 14 and 15 are excluded here. Every other row
                                    // can be edited in any column.
                                    if (RowClick != editbz541hd && RowClick != 9 && RowClick != 10 && RowClick != editbz1hd && RowClick != nbuzzdrain && RowClick != nbuzzdrain_chem)
                                    {
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                    }
                                    else if (((RowClick == editbz541hd) || (RowClick == 9) || ((RowClick == 10) || (RowClick == editbz1hd))) && (ColumnClick % 4) != 2 && (ColumnClick % 4) != 0)
                                    {
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);

                                    }
                                    break;
                                case 4://時間設定２画面
                                    int nSpin = 1;
                                    // Row 1 is never editable. Every other row is, in any column.
                                    if (RowClick != nSpin)
                                    {
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                    }
                                    break;
                                case 5:
                                    int aaa = 3;
                                    int bbb = 4;
                                    // Cells marked ReadOnly in the grid are refused before any row
                                    // rule is checked.
                                    if (clickCell.ReadOnly)
                                    {
                                        return;
                                    }

                                    // Rows 3 and 4 can be edited only in a device's first and
                                    // third columns. All other rows can be edited in any column.
                                    if (RowClick != aaa && RowClick != bbb)
                                    {
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                    }
                                    else if ((ColumnClick % 4) != 2 && (ColumnClick % 4) != 0)
                                    {
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);

                                    }
                                    break;
                                case 6:
                                    int row1 = 1;
                                    int row2 = 2;
                                    int row3 = 3;
                                    // Row 1 never acts. Rows 2 and 3 can be edited only in the
                                    // first and third columns, and other rows in any column.
                                    if (RowClick != row1 && RowClick != row2 && RowClick != row3)
                                    {
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                    }
                                    else if ((RowClick == row2 || RowClick == row3) && (ColumnClick % 4) != 2 && (ColumnClick % 4) != 0)
                                    {
                                        _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                    }
                                    break;

                                case 12:
                                    int nInitRow = 6;
                                    int RtcRow = 7;
                                    // CX対応用定義
                                    int nCXInitRow = 8;
                                    int nCXRtcRow = 20;
                                    int nCXSchInitRom = 25;
                                    // Rows 6 and 7 go to SettingProc while online with USB, or at
                                    // any time when QMC1MTTypeFlag is set.
                                    if ((RowClick == nInitRow)
                                        || (RowClick == RtcRow))
                                    {
                                        if (_task.OnlineStat == OnlineStatus._Online && _task.USBFlg)
                                        {
                                            _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                        }
                                        else if (_task.QMC1MTTypeFlag)
                                        {
                                            _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                        }
                                    }
                                    // Rows from 8 on are handled only with QMC1MTTypeFlag set.
                                    // Both of the following branches send row 20 to the 32-bit
                                    // routine with channel 193, row 25 with 198, and other rows to
                                    // SettingProc.
                                    if (RowClick >= nCXInitRow && _task.QMC1MTTypeFlag && _task.OnlineStat == OnlineStatus._Online && _task.USBFlg)
                                    {
                                        if (RowClick == nCXRtcRow)
                                        {
                                            // chnNo is the variable declared in the node 11
                                            // section. A switch block shares one scope, so here it
                                            // is given a new value before use.
                                            chnNo = 193;
                                            _task.SettingProcUnit32Value(chnNo, this);
                                        }
                                        else if (RowClick == nCXSchInitRom)
                                        {
                                            chnNo = 198;
                                            _task.SettingProcUnit32Value(chnNo, this);
                                        }
                                        else
                                        {
                                            _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                        }
                                    }
                                    else if ((RowClick >= nCXInitRow) && (_task.QMC1MTTypeFlag))
                                    {
                                        if (RowClick == nCXRtcRow)
                                        {
                                            chnNo = 193;
                                            _task.SettingProcUnit32Value(chnNo, this);
                                        }
                                        else if (RowClick == nCXSchInitRom)
                                        {
                                            chnNo = 198;
                                            _task.SettingProcUnit32Value(chnNo, this);
                                        }
                                        else
                                        {
                                            _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                        }
                                    }
                                    break;
                                // Node 15 works only while online and uses the QMC status flag
                                // window rather than the one for node 0.
                                case 15:
                                    //ステータスフラグ(QMC1)
                                    if (_task.OnlineStat != OnlineStatus._Online)
                                    {
                                        break;
                                    }
                                    // The device is set only when the window is first shown. If it
                                    // is already open, SetDevice keeps its earlier value, and
                                    // LoadProc below refreshes it.
                                    if (_StatusFlgDlgQMC.Visible == false)
                                    {
                                        _StatusFlgDlgQMC.SetDevice = nDev;
                                        _StatusFlgDlgQMC.LoadProc();
                                        _StatusFlgDlgQMC.Show();
                                    }

                                    if (_StatusFlgDlgQMC.WindowState == FormWindowState.Minimized)
                                    {
                                        _StatusFlgDlgQMC.WindowState = FormWindowState.Normal;
                                    }
                                    _StatusFlgDlgQMC.LoadProc();
                                    _StatusFlgDlgQMC.BringToFront();
                                    break;
                                default:
                                    _task.SettingProc(ComNo, RowClick, ColumnClick, this);
                                    break;
                            }

                        }
                        else//【通信不可】メッセージの表示
                        {

                            // The message appears only for a combo box cell clicked on node 1
                            // while offline. Combo cells on other nodes, or while online, do
                            // nothing.
                            if (_task.OnlineStat != OnlineStatus._Online
                                && _task.SelectedNodeNo == 1)
                            {
                                MessageBox.Show(Properties.Resources.msgunten, Properties.Resources.msg000, MessageBoxButtons.OK);
                            }

                        }



                    }
                }
            }
            catch (Exception)
            {
                // Any exception during the click is caught and the click is dropped without a
                // message.
                return;
            }


        }



        /// <summary>
        /// 表ヘッダ分のComboBox表示
        /// </summary>
        private void InvalidateHeader()
        {
            // Nodes 12 and up don't use the device header combos, so nothing is moved or hidden
            // for them.
            if (_task.SelectedNodeNo >= 12) return;

            // ColumnHeaderの矩形を求める
            Rectangle cellRect = dataGridView1.DisplayRectangle;
            // Redraws a band half the column header height, starting at the top of the grid's
            // display area, the part the combos sit in.
            cellRect.Height = dataGridView1.ColumnHeadersHeight / 2;

            // ColumnHeaderを再描画する
            dataGridView1.Invalidate(cellRect);


            // CbbDevを設定する
            for (int i = 0; i < 1; i++)
            {
                // 位置と大きさを調整する
                CbbDev[i].Location = dataGridView1.GetCellDisplayRectangle(i * 4 + 1, -1, true).Location;
                // Combo 0 always sits over columns 1 to 4 and is as wide as the four of them
                // together.
                CbbDev[i].Width = dataGridView1.Columns[i * 4 + 1].Width +
                                  dataGridView1.Columns[i * 4 + 2].Width +
                                  dataGridView1.Columns[i * 4 + 3].Width +
                                  dataGridView1.Columns[i * 4 + 4].Width;

                CbbDev[i].Visible = true;
                CbbDev[i].BringToFront();
            }

            // GetCellDisplayRectangle returns an empty rectangle for a column not on screen. A
            // left edge of 0 therefore means the device's first column has scrolled away.
            for (int i = 1; i < _task.OCK.VisibleCnt; i++)
            {
                Rectangle cellRect2 = dataGridView1.GetCellDisplayRectangle(i * 4 + 1, -1, true);
                if (cellRect2.Left == 0)
                {
                    Rectangle cellRect4 = dataGridView1.GetCellDisplayRectangle(i * 4 + 4, -1, true);
                    // If the device's fourth column is still partly visible, its combo starts just
                    // right of combo 0 and reaches that column's right edge. Otherwise it is
                    // hidden.
                    if (cellRect4.Right > 0)
                    {
                        CbbDev[i].Location = new Point(CbbDev[0].Location.X + CbbDev[0].Width,
                                                       CbbDev[0].Location.Y);
                        CbbDev[i].Width = dataGridView1.GetCellDisplayRectangle(i * 4 + 4, -1, true).Right - CbbDev[0].Location.X;
                        CbbDev[i].Visible = true;
                        CbbDev[i].BringToFront();
                    }
                    else
                    {
                        CbbDev[i].Visible = false;
                    }
                }
                else
                {
                    // 任意の機器選択位置に移動
                    CbbDev[i].Location = dataGridView1.GetCellDisplayRectangle(i * 4 + 1, -1, true).Location;
                    // When the first column is visible, the combo spans all four columns of the
                    // device, the same way as combo 0.
                    CbbDev[i].Width = dataGridView1.Columns[i * 4 + 1].Width +
                                      dataGridView1.Columns[i * 4 + 2].Width +
                                      dataGridView1.Columns[i * 4 + 3].Width +
                                      dataGridView1.Columns[i * 4 + 4].Width;
                    CbbDev[i].Visible = true;
                    CbbDev[i].BringToFront();
                }
            }

            // Combos for devices beyond VisibleCnt, up to 16, are hidden, so CbbDev is expected to
            // hold at least 16 entries.
            for (int i = _task.OCK.VisibleCnt; i < 16; i++)
            {
                CbbDev[i].Visible = false;
            }
        }

        /// <summary>
        /// DataGridViewのリサイズで、Combo位置再配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView1_Resize(object sender, EventArgs e)
        {
            // A size change moves column positions, so the header combos are placed again.
            InvalidateHeader();
        }

        /// <summary>
        /// セル幅を変更したので、Combo位置再配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // A wider or narrower column moves every group to its right, so all combos are placed
            // again.
            InvalidateHeader();
        }

        /// <summary>
        /// スクロールしたので、Combo位置再配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling sideways shifts or hides device groups, so the combos are placed again to
            // follow their columns.
            InvalidateHeader();
        }




    }
}
