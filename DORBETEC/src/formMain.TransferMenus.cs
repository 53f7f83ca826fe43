/*
 * Handles the main window's grid combo-box edits and its transfer and clear menu commands, and
 * records control positions for resizing. A combo change first snapshots DataRD into DataTemporary
 * and runs ParaCheck. Node-specific rules can then roll the choice back: they restore the snapshot
 * and rewrite the cell text while ComboxUpdateDataFlg suppresses re-entry. An accepted choice is
 * sent to the device when online with a QMC file, or otherwise stored in the offline dictionaries
 * and recalculated. The upload and download handlers share one ConnectChk gate, pause regular
 * reading and open _trsDlg. The Clear/NoClear handlers keep menu pairs mutually exclusive and
 * write 0 or 1 to node 152 or 153.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO.Ports;
using DORBETEC;

namespace DORBETEC
{
	/// <summary>
	/// メイン画面
	/// </summary>
	public partial class formMain : Form
	{
		#region private イベント

		/// <summary>
		/// データグリッドビュー上でコンボボックスの値が変更となったとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// The outer and inner catches both swallow the exception and only clear
			// ComboxUpdateDataFlg. A failure inside a rollback section therefore cannot leave cell
			// events suppressed for good.
			try {
				//コンボボックスの値を強制的にセットした場合は処理をしない
				if (_task.ComboxUpdateDataFlg) return;

				//イベント発生位置の取得
				int DispRow = e.RowIndex;
				// Column 0 is never handled, because the check below requires DispCol > 0.
				int DispCol = e.ColumnIndex;

				ushort Node;
				ushort Group, Head;
				string Data = string.Empty;
				int conn = _task.OCK.ConnectNo;
				string fName = string.Empty;
				int tempLenth;

				DataGridView dgv = (DataGridView)sender;
				// The cell is read from dataGridView1 rather than from sender, so this handler
				// relies on being attached to that grid.
				DataGridViewCell cell = this.dataGridView1[DispCol, DispRow];
				string resName;
				var resMan = Properties.Resources.ResourceManager;

				//データグリッドビュー上でコンボボックスの値が変更されたとき
				if ((DispRow >= 0) && (DispCol > 0) && (cell.GetType() == typeof(DataGridViewComboBoxCell))
					 && (dgv.IsCurrentCellDirty || (dgv.IsCurrentCellInEditMode && dgv.CurrentCell == cell))) {  // Mono never sets IsCurrentCellDirty
					// Reaches here only for a combo cell in a data row that is dirty, or is the
					// current cell in edit mode. The second case covers runtimes that never raise
					// the dirty flag.
					try {
						//シーケンス等の場合は通信ノード番号が異なるので、チェックしておく
						Node = (ushort)_task.GetComNoFromDatagridviewcell(_task.SelectedNodeNo, DispRow, DispCol);
						// Head is a ushort, but Head - 1 is int arithmetic, so Head 0 gives -1
						// wherever it is used as an index. The node 62 check and the node switch
						// substitute index 0 for that case.
						Head = (ushort)_task.GetHundredDigitFromDatagridviewcell(Node, DispCol);
						Group = (ushort)_task.GetDeviceFromDatagridviewcell(Node, DispCol);

						// dicKey addresses this node/group/head item in every data dictionary
						// (DataRD, DataTemporary, DataScreenSetting).
						string dicKey = Common.GetDicKey(Node, Group, Head);

						//データグリッドビュー上でコンボボックスの値を変更した場合の処理 --- ここから ---------------------
						DataGridViewComboBoxCell cmbCell = (DataGridViewComboBoxCell)dgv[e.ColumnIndex, e.RowIndex];

						//一度現在の設定値をtemporaryに保存
						_task.DictionaryCopy(_task.DataRD, _task.DataTemporary, _task.GetItemList(EListType._AllRD));

						//メイン表示値を専用Dictionaryに格納
						_task.DictionaryCopyForMultiDeviceWithDifferentRDFStat();

						// ParaCheck runs on the snapshot state before any rule below reads
						// Mon1_StateFlag.
						_task.ParaCheck( Group, Head - 1);


						////////////////////////////////////////////////
						// QMC101M-USB Ver.1.0.0.0
						////////////////////////////////////////////////
						// SPANSET.UNIT
						if ( Node == 5 && (cmbCell.Items.IndexOf(cmbCell.Value) == 1)){
							// Node 5 refuses the item at index 1 while bit 1 of this head's state
							// flag is off. The rollback copies DataTemporary back into DataRD and
							// re-runs ParaCheck. It then rewrites the cell text from the restored
							// value.
							if ( _task.Mon1_StateFlag[Group, Head-1].BitOFFCheck(1)) {
								// 変更前の値を戻す
								_task.DictionaryCopy(_task.DataTemporary	
							                        	, _task.DataRD
							                       		, _task.GetItemList(EListType._AllRD));
								//メイン表示値を専用dictionaryに格納し直す
								_task.ParaCheck(Group
						                               , Head - 1);
								// The resource key is this prefix plus the restored DataRD value
								// as two digits; a stored value of 3 gives prefix + "03".
								// string.Format is given no arguments, so it returns that text
								// unchanged unless it contains braces.
								resName = _task.GetResourceSelectTextFromComNo(Node);
								//セルのイベント発生を一時的に止める（設定値書換ループを防ぐため）
								_task.ComboxUpdateDataFlg = true;
								// The first EndEdit commits and closes the pending edit before
								// Value is overwritten; the second commits the restored text. The
								// flag stays set across both, so the CellValueChanged raised by
								// the overwrite returns at once.
								dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
								// コンボボックスの表示値を変更
								cell.Value = resMan.GetString(string.Format(resName + _task.DataRD[Common.GetDicKey(Node, Group, Head)].ToString("00")));
								dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
								//セルのイベント発生を解除する
								_task.ComboxUpdateDataFlg = false;
								//msgBox表示
								MessageBox.Show(Properties.Resources.msgError_00, Properties.Resources.msg000, MessageBoxButtons.OK);
								// Returning here keeps the rejected choice from reaching the
								// device or the offline dictionaries.
								return;
							}
						}

						////////////////////////////////////////////////
						// QMC101M-USB Ver.1.0.0.0
						////////////////////////////////////////////////
						if ((Node == 72)
							&& (Head == 2 || Head == 4)){
							// For node 72 on heads 2 and 4, the items at index 1 or 2 are silently
							// rolled back, with no message box.
							if ((cmbCell.Items.IndexOf(cmbCell.Value) == 1)
								|| (cmbCell.Items.IndexOf(cmbCell.Value) == 2)) {
								// 変更前の値を戻す
								_task.DictionaryCopy(_task.DataTemporary
													, _task.DataRD
													, _task.GetItemList(EListType._AllRD));
								//メイン表示値を専用dictionaryに格納し直す
								_task.ParaCheck(Group
													, Head - 1);
								// The "CH24_" suffix makes heads 2 and 4 look up their own set of
								// option texts; for example, value 0 gives prefix + "CH24_00".
								resName = _task.GetResourceSelectTextFromComNo(Node) + "CH24_";
								//セルのイベント発生を一時的に止める（設定値書換ループを防ぐため）
								_task.ComboxUpdateDataFlg = true;
								dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
								// コンボボックスの表示値を変更
								cell.Value = resMan.GetString(string.Format(resName + _task.DataRD[Common.GetDicKey(Node, Group, Head)].ToString("00")));
								dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
								//セルのイベント発生を解除する
								_task.ComboxUpdateDataFlg = false;
								return;
							}
						}

						////////////////////////////////////////////////
						// QMC101M-USB Ver.1.0.0.0
						////////////////////////////////////////////////
						if ((Node == 7)
							&& ((int)_task.QTC42Ver[Group]==0)
							&& _task.Mon1_StateFlag[Group, Head-1].BitOFFCheck(1)){
							// 変更前の値を戻す
							_task.DictionaryCopy(_task.DataTemporary	
							                        , _task.DataRD
							                       		, _task.GetItemList(EListType._AllRD));
							//メイン表示値を専用dictionaryに格納し直す
							_task.ParaCheck(Group
						                               , Head - 1);
							// Node 7 is refused whatever item was chosen, when QTC42Ver for the
							// group is 0 and bit 1 of the head's state flag is off; msgError_06 is
							// shown.
							resName = _task.GetResourceSelectTextFromComNo(Node);
							//セルのイベント発生を一時的に止める（設定値書換ループを防ぐため）
							_task.ComboxUpdateDataFlg = true;
							dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
							// コンボボックスの表示値を変更
							cell.Value = resMan.GetString(string.Format(resName + _task.DataRD[Common.GetDicKey(Node, Group, Head)].ToString("00")));
							dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
							//セルのイベント発生を解除する
							_task.ComboxUpdateDataFlg = false;
							//msgBox表示
							MessageBox.Show(Properties.Resources.msgError_06, Properties.Resources.msg000, MessageBoxButtons.OK);
							return;
						}

						////////////////////////////////////////////////
						// QMC101M-USB Ver.1.0.0.0
						////////////////////////////////////////////////
						if ((Node == 62)
							&& (cmbCell.Items.IndexOf(cmbCell.Value) == 2)
							&& (_task.DataRD[Common.GetDicKey(11, Group, Head)]==0)){
							// Node 62 at index 2, with item (11, Group, Head) equal to 0, is
							// allowed only when bit 1 is on and the link is online with a QMC
							// file. Otherwise it is rolled back. Head 0 reads state index 0, as
							// Head 1 does.
							if ((Head == 0) ? !(_task.Mon1_StateFlag[Group, 1 - 1].BitONCheck(1) && (_task.RDFStat == ERDFs._QMCFile && (int)_task.OnlineStat == 0)) : !(_task.Mon1_StateFlag[Group, Head - 1].BitONCheck(1) && (_task.RDFStat == ERDFs._QMCFile && (int)_task.OnlineStat == 0))) {
								// 変更前の値を戻す
								_task.DictionaryCopy(_task.DataTemporary	
							                        	, _task.DataRD
							                       		, _task.GetItemList(EListType._AllRD));
								//メイン表示値を専用dictionaryに格納し直す
								_task.ParaCheck(Group
						                               , Head - 1);
								resName = _task.GetResourceSelectTextFromComNo(Node);
								//セルのイベント発生を一時的に止める（設定値書換ループを防ぐため）
								_task.ComboxUpdateDataFlg = true;
								dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
								// コンボボックスの表示値を変更
								cell.Value = resMan.GetString(string.Format(resName + _task.DataRD[Common.GetDicKey(Node, Group, Head)].ToString("00")));
								dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
								//セルのイベント発生を解除する
								_task.ComboxUpdateDataFlg = false;
								//msgBox表示
								MessageBox.Show(Properties.Resources.msgError_07, Properties.Resources.msg000, MessageBoxButtons.OK);
								return;
							}
						}						

						////////////////////////////////////////////////
						// QMC101M-USB		 Ver.1.0.0.0
						////////////////////////////////////////////////
						switch(Node) {
							// These five nodes share one rule. Online with bit 1 on, the choice is
							// rolled back with a node-specific error. Offline, if item (4, Group,
							// Head) is 1, a notice is shown and the change still goes ahead.
							case 56:
							case 59:
							case 62:
							case 72:
							case 89:
								ushort Head1;
								// Head1 maps head 0 to 1, so the state-flag index below is 0
								// rather than -1.
								if (Head == 0) {
									Head1 = 1;
								} else {
									Head1 = Head;
								}
									
								//オンライン中
								if (_task.RDFStat == ERDFs._QMCFile && (int)_task.OnlineStat == 0) {
									// Here a set bit 1 blocks the change, which is the opposite
									// polarity to the node 5 and node 7 checks above.
									if (_task.Mon1_StateFlag[Group, Head1 - 1].BitONCheck(1)) {

										// 変更前の値を戻す
										_task.DictionaryCopy(_task.DataTemporary
															, _task.DataRD
															, _task.GetItemList(EListType._AllRD));
										//メイン表示値を専用dictionaryに格納し直す
										_task.ParaCheck(Group
															, Head - 1);

										// Same prefix choice as the earlier node 72 rule, so the
										// restored text comes from the "CH24_" set on heads 2 and
										// 4.
										if(Node == 72){
											if (Head == 2 || Head == 4) {
												resName = _task.GetResourceSelectTextFromComNo(Node) + "CH24_";
											}else {
												resName = _task.GetResourceSelectTextFromComNo(Node);
											}
										}else {
											resName = _task.GetResourceSelectTextFromComNo(Node);
										}


										//セルのイベント発生を一時的に止める（設定値書換ループを防ぐため）
										_task.ComboxUpdateDataFlg = true;
										dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
										// コンボボックスの表示値を変更
										cell.Value = resMan.GetString(string.Format(resName + _task.DataRD[Common.GetDicKey(Node, Group, Head)].ToString("00")));
										dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
										//セルのイベント発生を解除する
										_task.ComboxUpdateDataFlg = false;

										//msgBox表示
										switch(Node) {
											case 56:
												MessageBox.Show(Properties.Resources.msgError_01, Properties.Resources.msg000, MessageBoxButtons.OK);
												break;
											case 59:
												MessageBox.Show(Properties.Resources.msgError_02, Properties.Resources.msg000, MessageBoxButtons.OK);
												break;
											case 62:
												MessageBox.Show(Properties.Resources.msgError_03, Properties.Resources.msg000, MessageBoxButtons.OK);
												break;
											case 72:
												MessageBox.Show(Properties.Resources.msgError_04, Properties.Resources.msg000, MessageBoxButtons.OK);
												break;
											case 89:
												MessageBox.Show(Properties.Resources.msgError_05, Properties.Resources.msg000, MessageBoxButtons.OK);
												break;
										}
										// Only one error message is shown, picked by node, before
										// returning without a write.
										return;
									}
								} else if (_task.DataRD[Common.GetDicKey(4, Group, Head)] == 1) {
									// msg表示
									switch(Node) {
										// This notice branch neither rolls back nor returns, so
										// execution falls through to the online or offline write.
										case 56:
											MessageBox.Show(Properties.Resources.msgsetdefault01, Properties.Resources.msg000, MessageBoxButtons.OK);
											break;
										case 59:
											MessageBox.Show(Properties.Resources.msgsetdefault02, Properties.Resources.msg000, MessageBoxButtons.OK);
											break;
										case 62:
											MessageBox.Show(Properties.Resources.msgsetdefault03, Properties.Resources.msg000, MessageBoxButtons.OK);
											break;
										case 72:
											MessageBox.Show(Properties.Resources.msgsetdefault04, Properties.Resources.msg000, MessageBoxButtons.OK);
											break;
										case 89:
											MessageBox.Show(Properties.Resources.msgsetdefault05, Properties.Resources.msg000, MessageBoxButtons.OK);
											break;
									}
								}
								// Nodes outside the five cases skip this switch entirely.
								break;
						}

						//Onlineのときと Offlineの時を行えるように変更
						if ((_task.RDFStat == ERDFs._QMCFile) && (int)_task.OnlineStat == 0) {
							// The device value is the selected item index, except for node 86,
							// which sends index + 1; index 0 on node 86 is sent as 1. The
							// converted text is prefixed with "0000" and cut to four characters by
							// API.Right, so "1" becomes "0001".
							if (Node == 86) {
								Data = API.Right("0000" + API.ConvShortToHex((Convert.ToInt16(cmbCell.Items.IndexOf(cmbCell.Value)+1))), 4);
							} else {
								Data = API.Right("0000" + API.ConvShortToHex(Convert.ToInt16(cmbCell.Items.IndexOf(cmbCell.Value))), 4);
							}

							//シーケンス通信アドレスが使われているとき
							if ((_task.SelectedNodeNo == 1) && (_task.SynchronizationSetFlg)) {
								// With node number 1 selected and synchronization on, four heads
								// are written starting at head 1. The same four-character value is
								// repeated: three appends turn "0002" into "0002000200020002".
								tempLenth = 4;
								Head = 1;

								//同じデータを4つ分送る
								fName	= Data;
								for (ushort i = 0; i < tempLenth - 1; i++) {
									Data = Data + fName;
								}
								//ライトコマンド
								_task.Sendcomm.OneItemWrite(conn, Node, Group, Head, tempLenth, Data);
							} else {
								//ライトコマンド
								_task.Sendcomm.OneItemWrite(conn, Node, Group, Head, 1, Data);
							}
						} else {
							// Offline path. The first edit for a group seeds DataScreenSetting for
							// every item of one device, on heads 1 to 4. The source is the
							// dictionary selected by the group's status, and a status not listed
							// leaves those keys untouched.
							if (_task.RDFStat_EachQTCDevice[Group] != ERDFs._ScreenSettingValue) {
								foreach (ComRWInf x in _task.GetItemList(EListType._AllRD_1Device)){
									ushort _node = x.nCom;
									for(ushort i = 1; i <= 4; ++i){
										fName = Common.GetDicKey(_node,Group,i);
										switch(_task.RDFStat_EachQTCDevice[Group]){
											case ERDFs._CopyData:
												_task.DataScreenSetting[fName] = _task.DataCopy[fName];
												break;
											case ERDFs._ReadFile:
												_task.DataScreenSetting[fName] = _task.DataRead[fName];
												break;
											case ERDFs._NoneFile:
												_task.DataScreenSetting[fName] = _task.DataDefaut[fName];
												break;
											case ERDFs._QMCFile:
												_task.DataScreenSetting[fName] = _task.DataRD[fName];
												break;
											default:
												break;
										}
									}
								}
								// Setting both the global and the per-group status to the
								// screen-setting state means later offline edits of this group
								// skip the seeding step.
								_task.RDFStat = ERDFs._ScreenSettingValue;
								_task.RDFStat_EachQTCDevice[Group] = ERDFs._ScreenSettingValue;
								_task.ComboxUpdateDataFlg = false;
							}

							// The same index mapping as the online write (node 86 is index + 1) is
							// stored in three dictionaries, so the stored value matches what would
							// have been sent.
							if (Node == 86) {
								_task.DataScreenSetting[dicKey] = Convert.ToInt16(cmbCell.Items.IndexOf(cmbCell.Value)+1);
								_task.DataRD[dicKey] = Convert.ToInt16(cmbCell.Items.IndexOf(cmbCell.Value)+1);
								_task.DataTemporary[dicKey] = Convert.ToInt16(cmbCell.Items.IndexOf(cmbCell.Value)+1);
							} else {
								_task.DataScreenSetting[dicKey] = Convert.ToInt16(cmbCell.Items.IndexOf(cmbCell.Value));
								_task.DataRD[dicKey] = Convert.ToInt16(cmbCell.Items.IndexOf(cmbCell.Value));
								_task.DataTemporary[dicKey] = Convert.ToInt16(cmbCell.Items.IndexOf(cmbCell.Value));
							}
							// オフラインのときはここで状態をセットする
							_task.ParaCheck(Group, Head - 1);
							
							//変更対象セルから、連動するアイテムの値を求める
							_task.GetDataOffline(_task.GetEListType(Node), Group, Head, 0);

							// 一度現在の設定値をtemporaryに保存
							_task.DictionaryCopy(_task.DataTemporary
												, _task.DataRD
												, _task.GetItemList(EListType._AllRD));

							//メイン表示値を専用Dictionaryに格納
							_task.DictionaryCopyForMultiDeviceWithDifferentRDFStat();
							
							// After the copy and the per-device display refresh, ParaCheck runs
							// again so the state flags reflect the recalculated values.
							_task.ParaCheck(Group
												, Head - 1);
						}

						//サブダイアログ表示
						_task.SubDispUpdateReq = true;
					}catch(Exception ) {
						// Clears the suppression flag, because an exception may have been thrown
						// between setting and clearing it in a rollback branch.
						_task.ComboxUpdateDataFlg = false;
					}
				}
			} catch(Exception ) {
				_task.ComboxUpdateDataFlg = false;
			}
		}

		/// <summary>
		/// Committing a dirty combo cell at once makes CellValueChanged fire as soon as an item is
		/// picked, rather than only when the cell is left.
		/// </summary>
		private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			try {
				//セルの値が変更されたときにコミットする（ComboBoxのみ）
				DataGridView dgv = (DataGridView)sender;
				// A null CurrentCell throws here, and the empty catch simply ignores the event.
				int DispRow = dgv.CurrentCell.RowIndex;
				int DispCol = dgv.CurrentCell.ColumnIndex;

				//データグリッドビュー上でコンボボックスが選ばれたとき
				if (dgv.IsCurrentCellDirty
					&& (DispRow >= 0) && (DispCol > 0)) {
					DataGridViewCell cell = this.dataGridView1[DispCol, DispRow];
					//コンボボックスの値が確定したとき
					if (cell.GetType() == typeof(DataGridViewComboBoxCell)) {
						// Only combo-box cells in data rows past column 0 are committed early;
						// other cell types keep the normal edit cycle.
						dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
					}
				}
			} catch(Exception ) {
			}
		}
		#endregion
		#region private メソッド
		/// <summary>
		/// 全デバイスのアップロード
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uploadUToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Group is the base item number; the loop below writes to the sixteen items from 203
			// through 218.
			int conn = _task.OCK.ConnectNo;
			ushort Group = 203;
			
			//オンラインチェック
			switch (_task.Sendcomm.ConnectChk(999, false)) {
				// ConnectChk results: 0 offline, 1 serial link not confirmed, 2 online; any other
				// value is treated like 0.
				case 0:															// オフライン
					//「通信回線の設定を確認して下さい」
					MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
					return;
				case 1:															// シリアル通信未接続
					//「確認できない相手からのSIOデータを受信しました　RS－232Ｃケーブルを正しく接続し、設定を確認して下さい」
					MessageBox.Show(Properties.Resources.msg160, Properties.Resources.msg000, MessageBoxButtons.OK);
					// On result 1 the port is closed and ComPortOpen is cleared, so the flag
					// matches the port state.
					if (_task.QMCCom != null && _task.ComPortOpen) {
						_task.QMCCom.PortClose();
						_task.ComPortOpen = false;
					}
					return;
				case 2:															// オンライン
					break;
				default:														// その他エラー
					//「通信回線の設定を確認して下さい」
					MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
					return;
			}

			try{
				//0から15まで順に書込む
				for(ushort i = 0; i < 16; ++i){
					// Each item gets "0001" at group 0, head 1, one item long, 100 ms apart, and
					// the loop takes about 1.6 s in total. Any exception abandons the remaining
					// writes, but the transfer dialog still opens.
					_task.Sendcomm.OneItemWrite(conn, 
					                            (ushort)(Group + i), 
					                            0, 
					                            1, 
					                            1, 
					                            "0001");
					System.Threading.Thread.Sleep(100);
				}
				
			}catch{}
			

			//転送先画面表示
			if (_task.QMC1_24VFlg) {
				//スレッド一時停止
				_task.ThreadRegularReadingEnd();

				// When QMC1_24VFlg is set, reading is paused and upload starts with the third
				// argument false, without asking. Otherwise a Yes to msg180 does the same with
				// true, and No leaves reading running.
				_trsDlg.upload(true
							   ,true
							   ,false
						    );
				
			} else {
				DialogResult iRet;
				string timeMsg = Properties.Resources.msg000;
				string chk180Msg = Properties.Resources.msg180;
				iRet = MessageBox.Show(chk180Msg, timeMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (iRet == DialogResult.Yes) {
					//スレッド一時停止
					_task.ThreadRegularReadingEnd();

					//USBタブ
					_trsDlg.upload(true
								   ,true
								   ,true
					              );
				}
			}
			
		}

		/// <summary>
		/// Single-item upload. The menu item's Tag is the offset added to 203, so Tag "3" writes to
		/// item 206 before upload1item runs for index 3.
		/// </summary>
		private void TSMUpload_Click(object sender, EventArgs e)
		{
			int conn = _task.OCK.ConnectNo;
			
			ushort Group = 203;

			// tsmi is null when sender is not a ToolStripMenuItem; reading its Tag then throws
			// outside the try, after the connection check.
			ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
			
			//オンラインチェック
			switch (_task.Sendcomm.ConnectChk(999, false)) {
				case 0:															// オフライン
					//「通信回線の設定を確認して下さい」
					MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
					return;
				case 1:															// シリアル通信未接続
					//「確認できない相手からのSIOデータを受信しました　RS－232Ｃケーブルを正しく接続し、設定を確認して下さい」
					MessageBox.Show(Properties.Resources.msg160, Properties.Resources.msg000, MessageBoxButtons.OK);
					if (_task.QMCCom != null && _task.ComPortOpen) {
						_task.QMCCom.PortClose();
						_task.ComPortOpen = false;
					}
					return;
				case 2:															// オンライン
					break;
				default:														// その他エラー
					//「通信回線の設定を確認して下さい」
					MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
					return;
			}

			//転送先画面表示
			if (!_trsDlg.Visible) {
				
				try{
					// Convert.ToInt32 turns a null Tag into 0, which targets item 203. A
					// non-numeric Tag throws inside the try, so the write is skipped but the
					// dialog code below still runs.
					Group = (ushort)(Group + Convert.ToInt32(tsmi.Tag));
					_task.Sendcomm.OneItemWrite(conn, Group, 0, 1, 1, "0001");
					System.Threading.Thread.Sleep(100);

				}catch{}

				if (_task.QMC1_24VFlg) {
					//スレッド一時停止
					_task.ThreadRegularReadingEnd();

					_trsDlg.upload1item(Convert.ToInt32(tsmi.Tag)
					                   ,true
				                       ,true
				                       ,false
									   );
				} else {
					DialogResult iRet;
					string timeMsg = Properties.Resources.msg000;
					string chk180Msg = Properties.Resources.msg180;
					iRet = MessageBox.Show(chk180Msg, timeMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (iRet == DialogResult.Yes) {
						//スレッド一時停止
						_task.ThreadRegularReadingEnd();

						//USBタブ
						_trsDlg.upload1item(Convert.ToInt32(tsmi.Tag)
						                    ,true
				                            ,true
				                            ,true);
					}
				}
			}
		}
		
		/// <summary>
		/// Event for when the host Clear item is clicked, from the menu strip
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TSMHostClear_Click(object sender, EventArgs e)
		{
			// The Tag is both the index into the TSMHostNoClear array and the group number for the
			// write.
			ToolStripMenuItem targetTSMI = sender as ToolStripMenuItem;
			int groupID = Convert.ToInt32(targetTSMI.Tag);

			//クリアの時
			if(!targetTSMI.Checked){
				//チェックマークを入れる
				targetTSMI.Checked = true;
				// Clicking an unchecked item checks it and unchecks its partner, so exactly one of
				// the pair stays checked. Clicking an item that is already checked does nothing.
				TSMHostNoClear[groupID].Checked = false;
				
				// The check mark always changes, but the device is written only when online with a
				// QMC file. The value is "0000" at node 152, head 1.
				if ((_task.RDFStat == ERDFs._QMCFile) && (int)_task.OnlineStat == 0) {
					int conn = _task.OCK.ConnectNo;
					ushort Group = (ushort)groupID;
					ushort Node = 152;
					ushort Head = 1;
					string Data = API.Right("0000" + 0, 4);
				
					//ライトコマンド
					_task.Sendcomm.OneItemWrite(conn, Node, Group, Head, 1, Data);
				}
			}
		}
		/// <summary>
		/// Event for when the host NoClear item is clicked, from the menu strip
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TSMHostNoClear_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem targetTSMI = sender as ToolStripMenuItem;
			int groupID = Convert.ToInt32(targetTSMI.Tag);

			//クリアでない時
			if(!targetTSMI.Checked){
				//チェックマークを入れる
				targetTSMI.Checked = true;
				// Mirror of the Clear handler: the partner TSMHostClear item is unchecked, and
				// node 152 receives "0001".
				TSMHostClear[groupID].Checked = false;
				
				if ((_task.RDFStat == ERDFs._QMCFile) && (int)_task.OnlineStat == 0) {
					int conn = _task.OCK.ConnectNo;
					ushort Group = (ushort)Convert.ToInt32(targetTSMI.Tag);
					ushort Node = 152;
					ushort Head = 1;
					string Data = API.Right("0000" + 1, 4);
				
					//ライトコマンド
					_task.Sendcomm.OneItemWrite(conn, Node, Group, Head, 1, Data);
				}
			}
		}
		
		/// <summary>
		/// Event for when the usb Clear item is clicked, from the menu strip
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TSMUSBClear_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem targetTSMI = sender as ToolStripMenuItem;
			int groupID = Convert.ToInt32(targetTSMI.Tag);

			//クリアの時
			if(!targetTSMI.Checked){
				//チェックマークを入れる
				targetTSMI.Checked = true;
				TSMUSBNoClear[groupID].Checked = false;
				
				// Unlike the host pair, only RDFStat is tested here; OnlineStat is not checked
				// before writing "0000" to node 153.
				if ((_task.RDFStat == ERDFs._QMCFile)) {
					int conn = _task.OCK.ConnectNo;
					ushort Group = (ushort)Convert.ToInt32(targetTSMI.Tag);
					ushort Node = 153;
					ushort Head = 1;
					string Data = API.Right("0000" + 0, 4);
				
					//ライトコマンド
					_task.Sendcomm.OneItemWrite(conn, Node, Group, Head, 1, Data);
				}
			}
		}
		/// <summary>
		/// Event for when the usb NoClear item is clicked, from the menu strip
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TSMUSBNoClear_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem targetTSMI = sender as ToolStripMenuItem;
			int groupID = Convert.ToInt32(targetTSMI.Tag);

			//クリアでない時
			if(!targetTSMI.Checked){
				//チェックマークを入れる
				targetTSMI.Checked = true;
				// Mirror of the USB Clear handler: TSMUSBClear is unchecked, and node 153 receives
				// "0001" under the same RDFStat-only test.
				TSMUSBClear[groupID].Checked = false;
				
				if ((_task.RDFStat == ERDFs._QMCFile)) {
					int conn = _task.OCK.ConnectNo;
					ushort Group = (ushort)Convert.ToInt32(targetTSMI.Tag);
					ushort Node = 153;
					ushort Head = 1;
					string Data = API.Right("0000" + 1, 4);
				
					//ライトコマンド
					_task.Sendcomm.OneItemWrite(conn, Node, Group, Head, 1, Data);
				}
			}
		}

		/// <summary>
		/// MainDispEnable is cleared before the connection check. Every exit that does not open the
		/// transfer dialog sets it back to true, including a No answer.
		/// </summary>
		private void downloadDToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//画面表示の停止
			_task.MainDispEnable = false;

			//オンラインチェック
			switch (_task.Sendcomm.ConnectChk(999, false)) {
				case 0:															// オフライン
					//「通信回線の設定を確認して下さい」
					MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
					_task.MainDispEnable = true;
					return;
				case 1:															// シリアル通信未接続
					//「確認できない相手からのSIOデータを受信しました　RS－232Ｃケーブルを正しく接続し、設定を確認して下さい」
					MessageBox.Show(Properties.Resources.msg160, Properties.Resources.msg000, MessageBoxButtons.OK);
					if (_task.QMCCom != null && _task.ComPortOpen) {
						_task.QMCCom.PortClose();
						_task.ComPortOpen = false;
					}
					_task.MainDispEnable = true;
					return;
				case 2:															// オンライン
					break;
				default:														// その他エラー
					//「通信回線の設定を確認して下さい」
					MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
					_task.MainDispEnable = true;
					return;
			}

			//転送先通信パラメータ表示
			if (_task.QMC1_24VFlg) {
				//スレッド一時停止
				_task.ThreadRegularReadingEnd();

				// With QMC1_24VFlg set, download starts with false as its second argument and
				// without confirmation. Otherwise a Yes to msg181 passes true.
				_trsDlg.download(
								true
								,false);

			} else {
				DialogResult iRet;
				string timeMsg = Properties.Resources.msg000;
				string chk181Msg = Properties.Resources.msg181;
				iRet = MessageBox.Show(chk181Msg, timeMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (iRet == DialogResult.Yes) {
					//スレッド一時停止
					_task.ThreadRegularReadingEnd();

					_trsDlg.download(true
					                ,true
				                    );
				} else {
					_task.MainDispEnable = true;
				}
			}
		}

		/// <summary>
		/// Single-item variant of the download handler; the menu item's Tag is converted with
		/// Convert.ToInt32 and passed as the first argument of download1item.
		/// </summary>
		private void TSMDownload_Click(object sender, EventArgs e)
		{
			int conn = _task.OCK.ConnectNo;
			ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
	
			//画面表示の停止
			_task.MainDispEnable = false;

			//オンラインチェック
			switch (_task.Sendcomm.ConnectChk(999, false)) {
				case 0:															// オフライン
					//「通信回線の設定を確認して下さい」
					MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
					_task.MainDispEnable = true;
					return;
				case 1:															// シリアル通信未接続
					//「確認できない相手からのSIOデータを受信しました　RS－232Ｃケーブルを正しく接続し、設定を確認して下さい」
					MessageBox.Show(Properties.Resources.msg160, Properties.Resources.msg000, MessageBoxButtons.OK);
					if (_task.QMCCom != null && _task.ComPortOpen) {
						_task.QMCCom.PortClose();
						_task.ComPortOpen = false;
					}
					_task.MainDispEnable = true;
					return;
				case 2:															// オンライン
					break;
				default:														// その他エラー
					//「通信回線の設定を確認して下さい」
					MessageBox.Show(Properties.Resources.msg043, Properties.Resources.msg000, MessageBoxButtons.OK);
					_task.MainDispEnable = true;
					return;
			}

			//転送先通信パラメータ表示
			if (_task.QMC1_24VFlg) {
				//スレッド一時停止
				_task.ThreadRegularReadingEnd();

				_trsDlg.download1item(Convert.ToInt32(tsmi.Tag)
				                      ,true
				                      ,false
				                     );
			} else {
				DialogResult iRet;
				string timeMsg = Properties.Resources.msg000;
				string chk181Msg = Properties.Resources.msg181;
				iRet = MessageBox.Show(chk181Msg, timeMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (iRet == DialogResult.Yes) {
					//スレッド一時停止
					_task.ThreadRegularReadingEnd();

					_trsDlg.download1item(Convert.ToInt32(tsmi.Tag)
					                      ,true
					                      ,true);
				} else {
					_task.MainDispEnable = true;
				}
			}
		}

		#endregion
		#region private サブメソッド
		/// <summary>
		/// フォームサイズ変更に対応するため、各コントロールサイズを取得
		/// </summary>
		private void SaveSizes(){
			// Stores the current form size, to serve as the reference for later size changes.
			_frmWidth = this.Width;
			_frmHeight = this.Height;

			// Each call replaces the six lists, so entries from an earlier call are discarded.
			// List n holds the controls found at nesting depth n, in traversal order.
			_frmF0 = new List<ControlPositionType>();
			_frmF1 = new List<ControlPositionType>();
			_frmF2 = new List<ControlPositionType>();
			_frmF3 = new List<ControlPositionType>();
			_frmF4 = new List<ControlPositionType>();
			_frmF5 = new List<ControlPositionType>();

			// The traversal is unrolled to six levels, depth 0 to 5. A UserControl, DataGridView,
			// RichTextBox or TreeView is recorded but its children are not. Controls at depth 5
			// are recorded without descending further.
			foreach(Control ctl0 in Controls){
				_frmF0.Add(Common.CreateControlPos(ctl0));
				if(!((ctl0 is UserControl)
				     || (ctl0 is DataGridView)
				     || (ctl0 is RichTextBox)
				     || (ctl0 is TreeView))){
					//何故かUserControlに追加した子Controlが下層に見えるので除外処理をする。
					if(ctl0.HasChildren){
						foreach(Control ctl1 in ctl0.Controls){
							_frmF1.Add(Common.CreateControlPos(ctl1));
							if(!((ctl1 is UserControl)
							     || (ctl1 is DataGridView)
							     || (ctl1 is RichTextBox)
							     || (ctl1 is TreeView))){
								//何故かUserControlに追加した子Controlが下層に見えるので除外処理をする。
								if(ctl1.HasChildren){
									foreach(Control ctl2 in ctl1.Controls){
										_frmF2.Add(Common.CreateControlPos(ctl2));
										if(!((ctl2 is UserControl)
										    || (ctl2 is DataGridView)
										    || (ctl2 is RichTextBox)
										    || (ctl2 is TreeView))){
											//何故かUserControlに追加した子Controlが下層に見えるので除外処理をする。
											if(ctl2.HasChildren){
												foreach(Control ctl3 in ctl2.Controls){
													_frmF3.Add(Common.CreateControlPos(ctl3));
													if(!((ctl3 is UserControl)
													     || (ctl3 is DataGridView)
													     || (ctl3 is RichTextBox)
													     || (ctl3 is TreeView))){
														//何故かUserControlに追加した子Controlが下層に見えるので除外処理をする。
														if(ctl3.HasChildren){
															foreach(Control ctl4 in ctl3.Controls){
																_frmF4.Add(Common.CreateControlPos(ctl4));
																if(!((ctl4 is UserControl)
																     || (ctl4 is DataGridView)
																     || (ctl4 is RichTextBox)
																     || (ctl4 is TreeView))){
																	//何故かUserControlに追加した子Controlが下層に見えるので除外処理をする。
																	if(ctl4.HasChildren){
																		foreach(Control ctl5 in ctl4.Controls){
																			_frmF5.Add(Common.CreateControlPos(ctl5));
																		}	/** end loop temp ******/
																	}	/** end if children ******/
																}	/** end if ******/
															}	/** end loop temp ******/
														}	/** end if children ******/
													}	/** end if ******/
												}	/** end loop temp ******/
											}	/** end if children ******/
										}	/** end if ******/
									}	/** end loop temp ******/
								}	/** end if children ******/
							}	/** end if ******/
						}	/** end loop temp ******/
					}	/** end if children ******/
				}	/** end if ******/
			}	/** end loop temp ******/
		}

		#endregion
	}
}
