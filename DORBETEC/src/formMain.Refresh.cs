/*
 * Runs the main form's periodic refresh, which turns the shared state in _task into the screen on
 * every timer tick. tmRefresh_Tick sets which controls are usable, runs ParaCheck for each visible
 * device, and calls RefreshScreen while the main display is enabled. RefreshScreen acts on
 * _task.OnlineStat. On each tick it moves the two transitional states to _Online or _Offline,
 * starting or stopping the regular-reading thread as it does. In the two steady states it updates
 * the error label and the communication controls, then calls StatusShow, which calls
 * RefreshScreen_Data to copy DataRD into the grid and menus. Other code raises request flags on
 * _task (SubDispUpdateReq, UpdateDatagridViewReq, UpdateSIFModuleNoFlg and others), and these
 * methods clear them once they have acted on them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ShinkoTechChart;

using DORBETEC.Properties;

namespace DORBETEC
{
    public partial class formMain:Form{
        #region "一定周期処理"


        /// <summary>
        /// Timer handler. The tab page, menu, online/offline button, device-count combo and
        /// module-number labels all follow _task.MainDispEnable, so one flag locks the whole main
        /// screen. The graph and menu synchronisation at the end runs on every tick, whether the
        /// main display is enabled or not.
        /// </summary>
        private void tmRefresh_Tick(object sender,EventArgs e){
            // メニュー無効状態の設定
            tabPageMain.Enabled = _task.MainDispEnable;
            mnuMain.Enabled = _task.MainDispEnable;
            // オンライン・オフライン切り替えボタン有効無効を制御
            btnOnlineOffline.Enabled = _task.MainDispEnable;
            // QMC使用台数選択コンボボックス有効無効を制御
            CbbNumber.Enabled = _task.MainDispEnable;
            LblNumber.Enabled = _task.MainDispEnable;
            // 通信モジュールNO表示
            lblConnectModuleNoText.Enabled = _task.MainDispEnable;
            lblConnectModuleNo.Enabled = _task.MainDispEnable;

            // QMC1とQMC1MT切り替えコンボボックス有効無効を制御
            lblQMC1Type.Enabled = _task.MainDispEnable;
            // The QMC1 type combo is always disabled while offline; otherwise it follows
            // MainDispEnable like the other controls.
            if (_task.OnlineStat == OnlineStatus._Offline) {
                CbbQMC1Type.Enabled = false;
            }
            else {
                CbbQMC1Type.Enabled = _task.MainDispEnable;
            }

            // パラメータチェック
            for(short i_sta = 0;i_sta<_task.OCK.VisibleCnt;i_sta++){
                // Connectdevice maps a visible position to a device index. For example, VisibleCnt
                // 2 with Connectdevice {0, 3} gives ParaCheck(0, 0..3) and ParaCheck(3, 0..3),
                // eight calls in all on every tick.
                int iIdx = _task.OCK.Connectdevice[i_sta];
                for (ushort iCh = 0; iCh < 4; iCh++){
                    _task.ParaCheck(iIdx,iCh);
                }
            }

            // グローバル変数内容→画面
            if (_task.MainDispEnable){
                // Only RefreshScreen moves OnlineStat out of _OfflineToOnlineDuring and
                // _OnlinetoOfflineDuring. While MainDispEnable is false those transitions wait,
                // and the error counter does not advance.
                RefreshScreen();
            }

            #region "モジュールNo表示の更新"
            // One-shot request: the module number is redrawn once each time another part of the
            // program raises the flag, and the flag is cleared after the redraw.
            if (_task.UpdateComModuleNoFlg_MainForm){
                UpdateConnectModuleNo();
                _task.UpdateComModuleNoFlg_MainForm = false;
            }
            #endregion

            #region "グラフオブジェクト"

            // The graph data is refreshed on every tick, independent of the online state and of
            // MainDispEnable.
            GraphDataUpdate();

            #endregion


            // グラフの停止、開始
            if (graph1.MyGraphSystemInfor.Online == true){
                // The graph is online but Start is unchecked. When USBFlg is set without
                // QMC1USBErrorFixFlag, the graph is forced offline and Start is disabled.
                // Otherwise the menu is brought in line: Start is checked and enabled, and
                // FileStop is unchecked.
                if (!mnu_Start.Checked){
                    if (!_task.QMC1USBErrorFixFlag && _task.USBFlg){
                        graph1.MyGraphSystemInfor.Online = false;
                        mnu_FileStop.Checked = true;
                        if (mnu_Start.Enabled){
                            mnu_Start.Enabled = false;
                        }
                    }
                    else{
                        mnu_Start.Checked = true;
                        mnu_FileStop.Checked = false;
                        mnu_Start.Enabled = true;
                    }
                }
                else{
                    // Start is already checked. The same USB condition still forces the graph
                    // offline and moves the check mark from Start to FileStop.
                    if (!_task.QMC1USBErrorFixFlag && _task.USBFlg){
                        graph1.MyGraphSystemInfor.Online = false;
                        mnu_Start.Checked = false;
                        mnu_FileStop.Checked = true;
                        mnu_Start.Enabled = false;
                    }
                }
            }
            else{
                // The graph is not online, so a checked Start item is reset: it is unchecked and
                // disabled, and FileStop is checked.
                if (mnu_Start.Checked == true){
                    mnu_Start.Enabled = false;
                    mnu_Start.Checked = false;
                    mnu_FileStop.Checked = true;
                }
            }
        }
        #endregion  //#region "一定周期処理"


        /// <summary>
        /// Turns OnlineStat into screen state. keyid is the DataEmpty key, built from
        /// Common.GetDicKey(100, 0, 1), that tells whether online data has arrived. Every path ends
        /// with the read/write status label being refreshed.
        /// </summary>
        public void RefreshScreen(){
            int Num = _task.OCK.ConnectNo;
            string keyid = Common.GetDicKey(100, 0, 1);

            switch (_task.OnlineStat){
                // ********************************************
                // オフライン処理
                // ********************************************
				case OnlineStatus._Offline:
					// Offline: the shared graph flag is cleared, so graph collection stops for as
					// long as the state stays offline.
					if (_task._graphSystemInfor.Online){
						_task._graphSystemInfor.Online = false;
					}
                    // StatusShow runs before the QTC42 loop below, so any SubDispUpdateReq raised
                    // in that loop is only redrawn on a later tick.
                    OnlineOfflineButStatusShow();
                    StatusShow();

					// エラー表示値にするか
					if (lblErrDisp.Visible){
						// Leaving the communication-error display: the error label is hidden and
						// the grid is usable again.
						lblErrDisp.Visible = false;
						dataGridView1.Enabled = true;
					}

                    // 通信コントロール項目の有効無効
                    if (pnlCommCondition.Visible){
                        // cmbCommPort.Enabled stands for the whole group of seven
                        // communication-setting controls. They are switched on together only when
                        // the port combo is still disabled, which happens after an online period.
                        if (!cmbCommPort.Enabled){
                            cmbCommDatabitParity.Enabled = true;
                            cmbCommNo.Enabled = true;
                            cmbCommPort.Enabled = true;
                            ckbAllPort.Enabled = true;
                            cmbCommSpeed.Enabled = true;
                            cmbCommStopbit.Enabled = true;
                            ckbStartOnline.Enabled = true;
                        }
                    }

                    // 接続機種分繰り返し
                    for (short i = 0; i < _task.OCK.VisibleCnt; i++){
                        int j = _task.OCK.Connectdevice[i];
                        // QTC type Initial
                        const QTC1DeviceVer QTC42TypeIntialValue = QTC1DeviceVer._QTC42_FromV200; 									
                        // Each visible device's QTC42 version goes back to _QTC42_FromV200. Only a
                        // real change to the value, while the Input, Output or Depend node is
                        // shown, asks RefreshScreen_Data for a full redraw.
                        if (_task.QTC42Ver[j] != QTC42TypeIntialValue){
                            _task.QTC42Ver[j] = QTC42TypeIntialValue;
                            
                            switch (_task.SelectedNodeNo){
                                case (int)MonitorGrpNodeType._Input:
                                case (int)MonitorGrpNodeType._Output:
                                case (int)MonitorGrpNodeType._Depend:

                                    _task.SubDispUpdateReq = true;
                                    break;
                            }
                        }
                    }

                    break;
                // ********************************************
                // オンライン処理
                // ********************************************
				case OnlineStatus._Online:
					// Online but with no data for keyid, or with the COM port closed. This branch
					// counts ticks and only reports an error once the condition has lasted.
					if (_task.DataEmpty[keyid] || !_task.ComPortOpen){
						// なしの場合かポートが開いて無いときは1秒後に判定表示する
						if (lblErrDisp.Visible == false){
							// ComErrorNo counts failing ticks only while the label is hidden, and
							// a good tick resets it to 0. Only five failing ticks in a row show
							// the label: the fifth shows it, resets the counter and makes the grid
							// read-only.
							ComErrorNo += 1;
							if (ComErrorNo == 5){
								lblErrDisp.Visible = true;
								ComErrorNo = 0;
								dataGridView1.Enabled = true;
								dataGridView1.ReadOnly = true;
				                // 200210428 QMC通信エラーが発生した場合は、一定周期処理でc5とmt2の入力方式を読み込む処理を中止する
				                _task.ReReadQMC1_C5OrMT_Flg = true;
								// 20090709バグ№266 処理追加
								if (_task.ReadStat){
									// When a read is in progress and one of these seven nodes is
									// shown, the grid gets the communication-error contents for
									// that node.
									if ((_task.SelectedNodeNo == (int)MonitorGrpNodeType._Koushin2_MonitorGroup) ||
                                        (_task.SelectedNodeNo == (int)MonitorGrpNodeType._Koushin3_CN) ||
						                (_task.SelectedNodeNo == (int)MonitorGrpNodeType._QMC1MTTypeChange) ||
                                        (_task.SelectedNodeNo == (int)MonitorGrpNodeType._KTSDNR_QMCPro) ||
                                        (_task.SelectedNodeNo == (int)MonitorGrpNodeType._CSVWrite) ||
                                        (_task.SelectedNodeNo == (int)MonitorGrpNodeType._SDCard) ||
						                (_task.SelectedNodeNo == (int)MonitorGrpNodeType._Koushin3)){
                                            Datagridview1_UpdateData_ComError(_task.SelectedNodeNo);
									}
								}
							}
						}
                        else if (!dataGridView1.ReadOnly){
                            // The label is already shown, so the grid is kept read-only on every
                            // further failing tick.
                            dataGridView1.ReadOnly = true;
                        }

                        // グローバル変数、デフォルト値でグローバル変数を初期化(記憶対象だけ)
                        if (!_task.ReadStat){
                            // When no read is running, the _AllRD items of DataRD are overwritten
                            // with DataDefaut on every failing tick, not only on the fifth. The
                            // status refresh that follows then shows the default values.
                            _task.DictionaryCopy(_task.DataDefaut, _task.DataRD, _task.GetItemList(EListType._AllRD,0));
                            OnlineOfflineButStatusShow();
                            StatusShow();
                        }
					}
					else{
                        // Recovery from a shown error: the label is hidden and
                        // ResetEnabledDatagridview restores the editability that fits the selected
                        // node. OnlineStat is _Online here, so the node rules for the online state
                        // apply.
                        if (lblErrDisp.Visible){
                            lblErrDisp.Visible = false;
                            dataGridView1.Enabled = true;
                            ResetEnabledDatagridview(_task.SelectedNodeNo);
                        }

                        // 通信コントロール項目の有効無効
                        if (pnlCommCondition.Visible){
                            // While online with good data, the communication settings are locked.
                            // As when they are unlocked, cmbCommPort stands for the whole group.
                            if (cmbCommPort.Enabled){
                                cmbCommDatabitParity.Enabled = false;
                                cmbCommNo.Enabled = false;
                                cmbCommPort.Enabled = false;
                                ckbAllPort.Enabled = false;
                                cmbCommSpeed.Enabled = false;
                                cmbCommStopbit.Enabled = false;
                                ckbStartOnline.Enabled = false;
                            }
                        }

                        // A good tick restarts the error count, so a later fault again needs five
                        // failing ticks in a row.
                        ComErrorNo = 0;

						OnlineOfflineButStatusShow();
						StatusShow();
					}
					break;
                // ********************************************
                // オフラインからオンライン処理開始中
                // ********************************************
				case OnlineStatus._OfflineToOnlineDuring:
					// 開始用スレッド起動（1回のみ）
					if (StartRegularThreadFlg == false){
						// StartRegularThreadFlg makes sure the reading thread is started only once
						// per transition. The offline transition clears the flag, so the next
						// connection starts the thread again.
						_task.ThreadRegularReadingStart();
						StartRegularThreadFlg = true;
					}

					// リフレッシュなしでオンラインにするため切り替え要求をリセットする。
					_task.ComboxUpdateDataFlg = false;

					// ステータス更新
					_task.OnlineStat = OnlineStatus._Online;

					// 20110120フルメモリUSB対応
					if (!_task.QMC1USBErrorFixFlag && _task.USBFlg){
						// timerCount only runs for a USB connection while QMC1USBErrorFixFlag is
						// clear.
						timerCount.Start();
					}

                    //グラフデータ収集のためのオンラインデータ
                    #region "グラフオンライン開始処理"

                    if (_task._graphSystemInfor.Online == false){
                        // The shared graph flag is set so that graph data collection begins
                        // together with the online state.
                        _task._graphSystemInfor.Online = true;
                    }
                    #endregion
                    break;
                // ********************************************
                // オンラインからオフライン処理開始中
                // ********************************************
				case OnlineStatus._OnlinetoOfflineDuring:
					// スレッド停止(停止操作時)
					StartRegularThreadFlg = false;
					// The thread flag is cleared and the reading thread is stopped before the
					// state becomes _Offline, so the next _OfflineToOnlineDuring starts a new
					// thread.
					_task.ThreadRegularReadingEnd();

					// 20091029修正
					// ステータス更新
					_task.OnlineStat = OnlineStatus._Offline;
					OnlineOfflineButStatusShow();

					// 20110120フルメモリUSB対応
					if (_task.USBFlg){
						// The USB online time count is zeroed only if it has not passed 30. For
						// example, 25 becomes 0, while 45 is kept.
						if (_task.USBOnlineTimeCount <= 30){
							_task.USBOnlineTimeCount = 0;
						}
					}
					// タイマー停止
					timerCount.Stop();

					// 接続機種分繰り返し
					for (short i = 0; i < _task.OCK.VisibleCnt; i++){
                        int j = _task.OCK.Connectdevice[i];
						// Same QTC42 reset as in the offline branch, done here once when the
						// connection ends.
						const QTC1DeviceVer QTC42TypeIntialValue = QTC1DeviceVer._QTC42_FromV200;						
						if (_task.QTC42Ver[j] != QTC42TypeIntialValue){
							// QTC type Initial
							_task.QTC42Ver[j] = QTC42TypeIntialValue;
							switch (_task.SelectedNodeNo){
								case (int)MonitorGrpNodeType._Input:
								case (int)MonitorGrpNodeType._Output:
								case (int)MonitorGrpNodeType._Depend:

									_task.SubDispUpdateReq = true;
									break;
							}
						}

						// QTC1の特別フラグがTRUEなら初期化
						if (_task.QTC1SpecFlg[j] == true){
							// The QTC1 special flag is cleared for each visible device. If it was
							// set and the Sennteihi node is shown, both a full redraw and the
							// CH2/4 redraw are requested.
							_task.QTC1SpecFlg[j] = false;

							switch (_task.SelectedNodeNo){
								case (int)MonitorGrpNodeType._Sennteihi:
									_task.SubDispUpdateReq = true;
									_task.DispUpdateReq_CH2or4_TorD = true;
									break;
							}
						}
					}

                    // 20090623 追加、グラフオンラインフラグ更新
                    if (_task._graphSystemInfor.Online == true){
                        // The shared graph flag is cleared here as well, so graph collection stops
                        // in the same tick as the connection.
                        _task._graphSystemInfor.Online = false;
                    }

                    // 20091029 パラメータチェック 追加↓
                    for (short k = 0; k < _task.OCK.VisibleCnt; k++){
						// The input and output state words are zeroed for channels 0 to 3 of each
						// visible device, so no old A–D states carry over into the offline screen.
						int l = _task.OCK.Connectdevice[k];
						for (short chnum = 0; chnum < 4; chnum++){
							// バグNo.042 オンラインからオフラインに切り替えたときに入力状態A-Dと出力状態A-Dをリセットする
							_task.Mon1_StateFlag[l,chnum].IntData = 0;
							_task.Mon2_StateFlag[l,chnum].IntData = 0;
						}
					}
					// 20091029 パラメータチェック 追加↑
					break;
			}

			// 読込/書込ステータス
            lblReadStatusShow();
        }

        /// <summary>
        /// Sets whether the grid can be edited, based on the node and on OnlineStat. When the grid
        /// is read-only and the node may be edited, it becomes editable and the cell-level
        /// read-only helper for that node group runs. Node numbers not listed here leave the grid
        /// unchanged.
        /// </summary>
        public void ResetEnabledDatagridview(short Nodenum){
            ResourceManager Msg = Properties.Resources.ResourceManager;
            switch (Nodenum){
                case (int)MonitorGrpNodeType._Koushin2_MonitorGroup: // モニターグループ
                case (int)MonitorGrpNodeType._Control:
                case (int)MonitorGrpNodeType._Alarm:
                case (int)MonitorGrpNodeType._Input:
                case (int)MonitorGrpNodeType._Output:
                case (int)MonitorGrpNodeType._CoolingMode:
                case (int)MonitorGrpNodeType._Kakuchou:
                case (int)MonitorGrpNodeType._Option_Kmk:
                case (int)MonitorGrpNodeType._Depend:

                    // For this group the grid is always enabled. While online, its ReadOnly state
                    // stays as it was, so after a communication error it stays read-only.
                    if (dataGridView1.Enabled == false){
                        dataGridView1.Enabled = true;
                    }

                    // オフライン中なら編集可
                    if (_task.OnlineStat == OnlineStatus._Offline){
                        if (dataGridView1.ReadOnly == true){
                            dataGridView1.Enabled = true;
                            dataGridView1.ReadOnly = false;
                            SetDataGridViewTextCellReadOnly(Nodenum);
                        }
                    }
                    break;
                // The Sennteihi node only becomes editable offline. Online, the grid is left
                // exactly as it was.
                case (int)MonitorGrpNodeType._Sennteihi: //選定グループ
                    // オフライン中なら編集可
                    if (_task.OnlineStat == OnlineStatus._Offline){
                        if (dataGridView1.ReadOnly == true){
                            dataGridView1.Enabled = true;
                            dataGridView1.ReadOnly = false;
                            SetDataGridViewTextCellReadOnly(Nodenum);
                        }
                    }
                    break;
                // The QMC1MT type-change node is editable offline and forced read-only online.
                case (int)MonitorGrpNodeType._QMC1MTTypeChange:
                    // オンライン中なら編集不可
                    if (_task.OnlineStat == OnlineStatus._Offline){
                        if (dataGridView1.ReadOnly == true){
                            dataGridView1.Enabled = true;
                            dataGridView1.ReadOnly = false;
                            SetDataGridViewTextCellReadOnly(Nodenum);
                        }
                    }
                    else{
                        if (dataGridView1.Enabled == true){
                            dataGridView1.Enabled = true;
                            dataGridView1.ReadOnly = true;
                        }
                    }
                    break;
                // This node can also be edited online, but only while QMC1MTTypeFlag is set. It
                // uses the QMC-group cell helper instead of the plain one.
                case (int)MonitorGrpNodeType._KTSDNR_QMCPro:
                    // オフラインまたはQMC1MT中なら編集可
                    if (_task.OnlineStat == OnlineStatus._Offline){
                        if (dataGridView1.ReadOnly == true){
                            dataGridView1.Enabled = true;
                            dataGridView1.ReadOnly = false;
                            SetDataGridViewTextCellReadOnly_QMCGroup(Nodenum);
                        }
                    }
                    else{
                        // Online and QMC1MT: editable, with the QMC-group cell rules. Online
                        // without QMC1MT: read-only.
                        if (_task.QMC1MTTypeFlag == true){
                            if (dataGridView1.ReadOnly == true){
                                dataGridView1.Enabled = true;
                                dataGridView1.ReadOnly = false;
                                SetDataGridViewTextCellReadOnly_QMCGroup(Nodenum);
                            }
                        }
                        else{
                            if (dataGridView1.Enabled == true){
                                dataGridView1.Enabled = true;
                                dataGridView1.ReadOnly = true;
                            }
                        }
                    }
                    break;
                // The CSV-write and SD-card nodes share one rule: editable with the QMC-group cell
                // rules while offline, read-only otherwise.
                case (int)MonitorGrpNodeType._CSVWrite:
                case (int)MonitorGrpNodeType._SDCard:
                    // オフラインなら編集可
                    if (_task.OnlineStat == OnlineStatus._Offline){
                        if (dataGridView1.ReadOnly == true){
                            dataGridView1.Enabled = true;
                            dataGridView1.ReadOnly = false;
                            SetDataGridViewTextCellReadOnly_QMCGroup(Nodenum);
                        }
                    }
                    else{
                        if (dataGridView1.Enabled == true){
                            dataGridView1.Enabled = true;
                            dataGridView1.ReadOnly = true;
                        }
                    }
                    break;
			}
		}

        //メニュー更新コマンド用
        public void RefreshScreen_Data(){
            // Items holds the DataRD key of each row in the 16-entry host/USB clear-menu loop.
            string Items;

            try{
                // First branch: a full redraw, taken only when a redraw has been requested and the
                // form is enabled. The request flag is cleared first, so each request gives one
                // redraw, even when a later step throws.
                if (_task.SubDispUpdateReq && this.Enabled){
                    _task.SubDispUpdateReq = false;
                    // DataTemporary1 keeps a copy of the _AllRD items of DataRD before the
                    // multi-device copy runs. The restore further down uses that copy.
                    _task.DictionaryCopy(_task.DataRD,_task.DataTemporary1,_task.GetItemList(EListType._AllRD, 0));
                    _task.DictionaryCopyForMultiDeviceWithDifferentRDFStat();
                    
                    for (short j = 0; j < _task.OCK.VisibleCnt; j++){
                        int i = _task.OCK.Connectdevice[j];
                        // 20100617 通信条件フラグもここから持ってくるように変更
                        _task.CommunnicationFlag[i].IntData = _task.DataRD[Common.GetDicKey(138, i, 1)];
                        _task.EventOptionFlag[i].IntData = _task.DataRD[Common.GetDicKey(141, i, 1)];
                        _task.HeaterTypeFlag[i] = _task.DataRD[Common.GetDicKey(140, i, 1)];
                        // 20090622 入出力種類は基本分割が必要
                        for (int k = 1; k <= 4; k++){
                            _task.OutPutTypeFlag[i,k - 1] = _task.DataRD[Common.GetDicKey(135, i, k)];
                            _task.InPutTypeFlag[i,k - 1] = _task.DataRD[Common.GetDicKey(136, i, k)];
                        }

                        // パラメータチェック
                        for (ushort DndCnt = 0; DndCnt < 4; DndCnt++){
                            _task.ParaCheck(i, DndCnt);
                        }
                    }
                    // Raises the shared flag asking for the set values in the monitor group to be
                    // updated.
                    _task.UpdateSetValueInMonitorGroupFlg = true;
                    // When the CH2/4 request is set and one of these four nodes is shown, the grid
                    // is rebuilt with Datagridview1_koushin before the values are filled in.
                    if (_task.DispUpdateReq_CH2or4_TorD){
                        switch (_task.SelectedNodeNo){
                            case (int)MonitorGrpNodeType._Sennteihi:
                            case (int)MonitorGrpNodeType._Input:
                            case (int)MonitorGrpNodeType._Kakuchou:
                            case (int)MonitorGrpNodeType._Depend:
                                Datagridview1_koushin(_task.SelectedNodeNo);
                                break;
                        }
                    }

                    // The C5/MT request is only consumed while the KTSDNR_QMCPro node is shown;
                    // for other nodes it stays pending.
                    if (_task.DispUpdateReq_C5orMT && (_task.SelectedNodeNo == (int)MonitorGrpNodeType._KTSDNR_QMCPro)){
                        Datagridview1_koushin(_task.SelectedNodeNo);
                        _task.DispUpdateReq_C5orMT = false;
                    }

                    // グローバル変数内容→画面
                    Datagridview1_UpdateData(_task.SelectedNodeNo);
                    // RS485画面
                    if (_task.SelectedNodeNo == (int)MonitorGrpNodeType._KTSDNR_QMCPro){
                        // The KTSDNR_QMCPro node also gets the USB or RS485 check after its data
                        // is filled in.
                        CheckUSBorRS485();
                    }
                    // 2025.10.01 イベント出力専用対応
                    if (_task.SelectedNodeNo == (int)MonitorGrpNodeType._CSVWrite){
                        // The event input/output cell style for the CSV-write node is applied
                        // after the data fill, which would otherwise overwrite it.
                        SetQMCEVTInOutCellStyle();
                    }

                    // スロット拡張画面のモジュールNo変更コンボを変更したら
                    // 自画面に戻ってきたらした
                    if ((tabControl1.SelectedIndex == 0) && (_task.SelectedNodeNo == (int)MonitorGrpNodeType._Kakuchou) && _task.UpdateSIFModuleNoFlg){
                        Datagridview1_UpdateData(_task.SelectedNodeNo);
                        _task.UpdateSIFModuleNoFlg = false;
                    }

                    // Cell enable rules run for each visible device: j is the visible position and
                    // i the device index. Nodes not listed here get no per-cell check.
                    for (short j = 0; j < _task.OCK.VisibleCnt; j++){
                        int i = _task.OCK.Connectdevice[j];
                        switch (_task.SelectedNodeNo){
                            case (int)MonitorGrpNodeType._Koushin2_MonitorGroup:
                                CheckCellEnableForConnectDeviceWhenOnline_MonitorGroup(j,i);
                                break;
                            case (int)MonitorGrpNodeType._Sennteihi:
                                CheckCellEnableUnten(j,i);
                                break;
                            case (int)MonitorGrpNodeType._Depend:
                                CheckCellEnableCH24(j,i);
                                break;
                            case (int)MonitorGrpNodeType._Input:
                                CheckCellEnableInputSample(j,i);
                                break;
                            case (int)MonitorGrpNodeType._Option_Kmk:
                                CheckCellEnableOptionKmk(j,i);
                                break;
                            case (int)MonitorGrpNodeType._CoolingMode:
                                CheckCellEnableCoolingMode(j,i);
                                break;
                            case (int)MonitorGrpNodeType._QMC1MTTypeChange:
                                CheckCellEnableForConnectDeviceWhenOnline_QTCProAbout(j,i);
                                break;
                            case (int)MonitorGrpNodeType._Control:
                                CheckCellEnableControl(j,i);
                                break;
                            case (int)MonitorGrpNodeType._Output:
                                CheckCellEnableOutput(j,i);
                                break;
                            case (int)MonitorGrpNodeType._Kakuchou:
                                CheckCellEnableKakuchou(j,i);
                                break;
                            case (int)MonitorGrpNodeType._Koushin3_CN:
                                CheckCellEnableErrorHistory(j,i);
                                break;
                            case (int)MonitorGrpNodeType._Alarm:
                                CheckCellEnableAlarm(j,i);
                                break;
                        }
                    }

                    // スロット拡張画面のモジュールNo変更コンボを変更したら
                    // 自画面に戻ってきたらした
                    if ((tabControl1.SelectedIndex == 0) && (_task.SelectedNodeNo == (int)MonitorGrpNodeType._Kakuchou) && _task.UpdateSIFModuleNoFlg){
                        Datagridview1_UpdateData(_task.SelectedNodeNo);
                        _task.UpdateSIFModuleNoFlg = false;
                    }

                    // Syncs the 16 host and USB clear menus from DataRD keys 152 and 153. A value
                    // of 0 checks the Clear item and 1 the NoClear item, keeping each pair
                    // exclusive. Any other value leaves the menu unchanged, and an item is only
                    // written when it is not yet checked.
                    for (int i = 0; i < 16; i++){ 
                        Items = Common.GetDicKey(152, i, 1);
                        if (_task.DataRD[Items] == 0){
                            if (TSMHostClear[i].Checked == false){
                                TSMHostClear[i].Checked = true;
                                TSMHostNoClear[i].Checked = false;
                            }
                        }
                        else if (_task.DataRD[Items] == 1){
                            if (TSMHostNoClear[i].Checked == false){
                                TSMHostClear[i].Checked = false;
                                TSMHostNoClear[i].Checked = true;
                            }
                        }

                        Items = Common.GetDicKey(153, i, 1);
                        if (_task.DataRD[Items] == 0){
                            if (TSMUSBClear[i].Checked == false){
                                TSMUSBClear[i].Checked = true;
                                TSMUSBNoClear[i].Checked = false;
                            }
                        }
                        else if (_task.DataRD[Items] == 1){
                            if (TSMUSBNoClear[i].Checked == false){
                                TSMUSBClear[i].Checked = false;
                                TSMUSBNoClear[i].Checked = true;
                            }
                        }
                    }

                    // ↓↓↓リードストアから取得の場合の対応
                    if (_task.RDFStat != ERDFs._QMCFile){
                        _task.DictionaryCopy(_task.DataTemporary1, _task.DataRD,_task.GetItemList(EListType._AllRD, 0));
                    }
                    // The flag arrays are loaded again, so they match the restored DataRD and not
                    // the values used for display.
                    for (short j = 0; j < _task.OCK.VisibleCnt; j++){
                        int i = _task.OCK.Connectdevice[j];
                        _task.CommunnicationFlag[i].IntData = _task.DataRD[Common.GetDicKey(138, i, 1)];
                        _task.EventOptionFlag[i].IntData = _task.DataRD[Common.GetDicKey(141, i, 1)];
                        _task.HeaterTypeFlag[i] = _task.DataRD[Common.GetDicKey(140, i, 1)];
                        for (int k = 1; k <= 4; k++){
                            _task.OutPutTypeFlag[i,k - 1] = _task.DataRD[Common.GetDicKey(135, i, k)];
                            _task.InPutTypeFlag[i,k - 1] = _task.DataRD[Common.GetDicKey(136, i, k)];
                        }
                    }

                }
                else if (_task.SelectedNodeNo == (int)MonitorGrpNodeType._Koushin2_MonitorGroup ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._Sennteihi ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._Kakuchou ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._Koushin3_CN ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._QMC1MTTypeChange ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._CSVWrite ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._Koushin3 ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._SDCard ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._KTSDNR_QMCPro){
                    // Second branch: no redraw request, and one of these nine nodes is shown. The
                    // parameters are checked, and the grid is only refreshed while the first tab
                    // is selected.
                    for (short j = 0; j < _task.OCK.VisibleCnt; j++){
                        int i = _task.OCK.Connectdevice[j];
                        // パラメータチェック
                        for (ushort DndCnt = 0; DndCnt < 4; DndCnt++){
                            _task.ParaCheck(i, DndCnt);
                        }
                    }
                    if (tabControl1.SelectedIndex == 0){
                        // The slot-extension node only refreshes when its module-number flag or
                        // the general grid request is set. Every other node in this branch is
                        // refreshed on each call.
                        if (_task.SelectedNodeNo == (int)MonitorGrpNodeType._Kakuchou){
                            if (_task.UpdateSIFModuleNoFlg){
                                // グローバル変数内容→画面
                                Datagridview1_UpdateData(_task.SelectedNodeNo);
                                _task.UpdateSIFModuleNoFlg = false;
                            }
                            else if (_task.UpdateDatagridViewReq == true){
                                // パラメータチェック --- 起動時にどのグループを選択しているかによって、この項目がないと表示されない
                                for (short j = 0; j < _task.OCK.VisibleCnt; j++){
                                    // Parameters are checked again before the refill, so the grid
                                    // shows values even right after start-up, whichever node is
                                    // selected.
                                    int i = _task.OCK.Connectdevice[j];
                                    for (ushort DndCnt = 0; DndCnt < 4; DndCnt++){
                                        _task.ParaCheck(i, DndCnt);
                                    }
                                }
                                // --- ここまで

                                if (tabControl1.SelectedIndex == 0)
                                {
                                    _task.UpdateDatagridViewReq = false;
                                    // グローバル変数内容→画面
                                    Datagridview1_UpdateData(_task.SelectedNodeNo);
                                }
                            }
                        }
                        else{
                            // グローバル変数内容→画面
                            Datagridview1_UpdateData(_task.SelectedNodeNo);

                        }

                        // Per-device cell checks for this branch. Only four of the listed nodes
                        // have a rule here; the others fall through with no check.
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++){
                            int i = _task.OCK.Connectdevice[j];
                            switch (_task.SelectedNodeNo){
                                case (int)MonitorGrpNodeType._Koushin2_MonitorGroup:
                                    CheckCellEnableForConnectDeviceWhenOnline_MonitorGroup(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._Sennteihi:
                                    CheckCellEnableUnten(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._QMC1MTTypeChange:
                                    CheckCellEnableForConnectDeviceWhenOnline_QTCProAbout(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._Depend:
                                case (int)MonitorGrpNodeType._Option_Kmk:
                                case (int)MonitorGrpNodeType._SDCard:
                                    break;
                                case (int)MonitorGrpNodeType._Kakuchou:
                                    CheckCellEnableKakuchou(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._Koushin3_CN:
                                    CheckCellEnableErrorHistory(j,i);
                                    break;
                            }
                        }

                        // 2025.10.01 イベント出力専用対応
                        if (_task.SelectedNodeNo == (int)MonitorGrpNodeType._CSVWrite){
                            // The CSV-write cell style is applied again after each refresh in this
                            // branch.
                            SetQMCEVTInOutCellStyle();
                        }

                    }
                }
                else if (_task.SelectedNodeNo == (int)MonitorGrpNodeType._Control ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._Alarm ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._Input ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._Output ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._CoolingMode ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._Option_Kmk ||
                        _task.SelectedNodeNo == (int)MonitorGrpNodeType._Depend){
                    // データグリッドビューに反映していない場合があるので、記憶中は再取得する
                    if (_task.UpdateDatagridViewReq == true){
                        // パラメータチェック
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++){
                            // Third branch: the per-device nodes. A pending grid request first
                            // re-checks the parameters.
                            int i = _task.OCK.Connectdevice[j];
                            for (ushort DndCnt = 0; DndCnt < 4; DndCnt++){
                                _task.ParaCheck(i, DndCnt);
                            }
                        }
                        // The grid is only refilled, and the request only cleared, while the first
                        // tab is selected. The request stays pending on other tabs, but the cell
                        // checks below still run.
                        if (tabControl1.SelectedIndex == 0){
                            _task.UpdateDatagridViewReq = false;
                            // グローバル変数内容→画面
                            Datagridview1_UpdateData(_task.SelectedNodeNo);
                        }
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++){
                            int i = _task.OCK.Connectdevice[j];
                            switch (_task.SelectedNodeNo){
                                case (int)MonitorGrpNodeType._Depend:
                                    CheckCellEnableCH24(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._Input:
                                    // The Input node checks its four channels again just before
                                    // its cell rules.
                                    for (ushort DndCnt = 0; DndCnt < 4; DndCnt++){
                                        _task.ParaCheck(i, DndCnt);
                                    }
                                    CheckCellEnableInputSample(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._Option_Kmk:
                                    CheckCellEnableOptionKmk(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._CoolingMode:
                                    CheckCellEnableCoolingMode(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._Control:
                                    CheckCellEnableControl(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._Output:
                                    CheckCellEnableOutput(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._Alarm:
                                    CheckCellEnableAlarm(j,i);
                                    break;
                            }
                        }
                    }
                    else if (tabControl1.SelectedIndex == 0){
                        // With no pending request, only the cell enable rules run, and only on the
                        // first tab. The grid values are not refilled.
                        for (short j = 0; j < _task.OCK.VisibleCnt; j++){
                            int i = _task.OCK.Connectdevice[j];
                            switch (_task.SelectedNodeNo){
                                case (int)MonitorGrpNodeType._Depend:
                                    CheckCellEnableCH24(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._Input:

                                    for (ushort DndCnt = 0; DndCnt < 4; DndCnt++){
                                        _task.ParaCheck(i, DndCnt);
                                    }
                                    CheckCellEnableInputSample(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._Option_Kmk:
                                    CheckCellEnableOptionKmk(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._CoolingMode:
                                    CheckCellEnableCoolingMode(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._Control:
                                    CheckCellEnableControl(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._Output:
                                    CheckCellEnableOutput(j,i);
                                    break;
                                case (int)MonitorGrpNodeType._Alarm:
                                    CheckCellEnableAlarm(j,i);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex){
                // errorDisFlg lets only the first exception be shown, titled with this method's
                // name. Nothing here clears the flag, so later exceptions are dropped without a
                // message.
                string Message = ex.Message;		
                if (!errorDisFlg){
                    errorDisFlg = true;
                    MessageBox.Show(Message,System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }
		}

        //オンライン・オフライン切り替えボタン表示用ステータス表示処理
        public void OnlineOfflineButStatusShow(){
            // The button is light green only in _Offline. _Online and both transitional states
            // give it a transparent background, and any exception is ignored.
            int MainSelectEqNo = _task.OCK.MainSelectEqNo;

            try{
                Color StatusViewColor;
                switch (_task.OnlineStat){
                    // ********************************************
                    // オフライン処理
                    // ********************************************
					case OnlineStatus._Offline:
						StatusViewColor = Color.LightGreen;
						break;

                    default:
						StatusViewColor = Color.Transparent;
						break;
				}

				btnOnlineOffline.BackColor = StatusViewColor;
			}
            catch (Exception){
			}
        }

        //ステータス表示処理
        public void StatusShow(){

			int MainSelectEqNo = _task.OCK.MainSelectEqNo;

			try{
				// Each status update first runs the data refresh, so StatusShow and
				// RefreshScreen_Data always run together from RefreshScreen.
				RefreshScreen_Data();

                if (_task.OnlineStat == OnlineStatus._Offline){ //オフライン画面
                    // A pending change request is handled both offline and online. QMC1MTTypeFlag
                    // true selects index 1, false selects index 0, and the request is cleared
                    // whether or not the index moved.
                    if (_task.NeedChangQMC1TypeCmbFlg){
                        if (_task.QMC1MTTypeFlag){
                            if (CbbQMC1Type.SelectedIndex == 0){
                                // QMC1TypeCmbChangeFormLoadedFlg is false while SelectedIndex is
                                // set. Any handler that reads it during the change event raised by
                                // the assignment therefore sees false, and the flag is set back to
                                // true right after.
                                _task.QMC1TypeCmbChangeFormLoadedFlg = false;
                                CbbQMC1Type.SelectedIndex = 1;
                                btnOnlineOffline.Visible = true;
                                _task.QMC1TypeCmbChangeFormLoadedFlg = true;
                            }
                        }
                        else{
                            if (CbbQMC1Type.SelectedIndex == 1){
                                _task.QMC1TypeCmbChangeFormLoadedFlg = false;
                                CbbQMC1Type.SelectedIndex = 0;
                                btnOnlineOffline.Visible = true;
                                _task.QMC1TypeCmbChangeFormLoadedFlg = true;
                            }
                        }
                        _task.NeedChangQMC1TypeCmbFlg = false;
                    }
                    else if ( _task.NeedCheckQMC1TypeCmbFlg){
                        if (_task.QMC1MTTypeFlag && CbbQMC1Type.SelectedIndex == 0){
                            _task.QMC1TypeCmbChangeFormLoadedFlg = false;
                            CbbQMC1Type.SelectedIndex = 1;
                            btnOnlineOffline.Visible = true;
                            _task.QMC1TypeCmbChangeFormLoadedFlg = true;
                        }
                        else if (! _task.QMC1MTTypeFlag && CbbQMC1Type.SelectedIndex == 1){
                            _task.QMC1TypeCmbChangeFormLoadedFlg = false;
                            CbbQMC1Type.SelectedIndex = 0;
                            btnOnlineOffline.Visible = true;
                            _task.QMC1TypeCmbChangeFormLoadedFlg = true;
                        }		
                        _task.NeedCheckQMC1TypeCmbFlg = false;
                    }
                }
                else{ //オンライン画面
                    // Online: only the change request is handled, with the same mapping from
                    // QMC1MTTypeFlag to combo index as offline.
                    if (_task.NeedChangQMC1TypeCmbFlg){
                        if (_task.QMC1MTTypeFlag){
                            if (CbbQMC1Type.SelectedIndex == 0){
                                _task.QMC1TypeCmbChangeFormLoadedFlg = false;
                                CbbQMC1Type.SelectedIndex = 1;
                                btnOnlineOffline.Visible = true;
                                _task.QMC1TypeCmbChangeFormLoadedFlg = true;
                            }
                        }
                        else{
                            if (CbbQMC1Type.SelectedIndex == 1){
                                _task.QMC1TypeCmbChangeFormLoadedFlg = false;
                                CbbQMC1Type.SelectedIndex = 0;
                                btnOnlineOffline.Visible = true;
                                _task.QMC1TypeCmbChangeFormLoadedFlg = true;
                            }
                        }
                        _task.NeedChangQMC1TypeCmbFlg = false;
                    }
                }


            }
            catch (Exception){
            }
		}
    }
}
