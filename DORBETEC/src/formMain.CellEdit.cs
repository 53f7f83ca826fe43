/*
 * Handles edits in the main form's data grid and its device selector, and decides which grid cells
 * may be edited. A finished cell edit is parsed, scaled by the item's decimal digit count and
 * checked against its limits. The value is then either sent to the unit through a one-item write
 * thread, when the task state is _QMCFile and the link is online, or written into the task's
 * shared data dictionaries and recalculated offline. Items 148 and 150 hold 32-bit values that are
 * split into two 16-bit words and written as one request. Key filtering and combo-commit hooks are
 * attached when an editing control appears, and the CheckCellEnable and style helpers lock,
 * unlock, grey or restore cells by online state, connection, channel count and stored settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DORBETEC.Properties;
using TenKeyLibrary;

namespace DORBETEC
{
  /// <summary>
  ///     画面クラス
  /// </summary>
  public partial class formMain : Form
  {
    #region CbbDev_SelectedIndexChanged

    /// <summary>
    ///     CbbDev_SelectedIndexChanged
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CbbDev_SelectedIndexChanged(object sender, EventArgs e)
    {
            // sender must be a ComboBox whose Tag converts to an int; that number is the slot
            // index into both per-slot arrays below. There is no try block here, so another sender
            // type or a non-numeric Tag throws out of the handler.
            ComboBox cb = sender as ComboBox;

            // DGVのコネクト先（Row）を更新
            _task.OCK.Connectdevice[Convert.ToInt32(cb.Tag)] = cb.SelectedIndex;
            // The index is also kept as text so it can be copied into the settings list unchanged;
            // no selection (-1) is stored as "-1".
            _task.CmbSelectDeviceIndex[Convert.ToInt32(cb.Tag)] = cb.SelectedIndex.ToString();

            // Only a request flag is raised; the screen is not redrawn inside this handler.
            _task.SubDispUpdateReq = true;

            // SystemXML に Hostの選択情報を書込みます
            _task.SystemXML.Paramater.CmbSelectDeviceIndexList.Clear();
            // The saved list is rebuilt from scratch from the first VisibleCnt slots only, so
            // slots at or beyond VisibleCnt are not saved; with VisibleCnt 3 the list holds the
            // entries of slots 0, 1 and 2.
            for (var i = 0; i < _task.OCK.VisibleCnt; i++)
            {
                _task.SystemXML.Paramater.CmbSelectDeviceIndexList.Add(_task.CmbSelectDeviceIndex[i]);
            }

            // The model type string is saved together with the selection on each change, chosen
            // only by QMC1MTTypeFlag.
            if (_task.QMC1MTTypeFlag)
            {
                _task.SystemXML.Paramater.QMC1Type = "QMC1-MT";
            }
            else
            {
                _task.SystemXML.Paramater.QMC1Type = "QMC1-Cx";
            }
            // Persists the updated settings at once, on every selection change.
            _task.SystemXML.Write();
    }
    #endregion

    #region dataGridView1_CellEndEdit

    /// <summary>
    ///     dataGridView1_CellEndEdit
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      // Every exception raised in this handler is caught by the empty catch at its end, so a
      // failure part-way leaves the cell showing what was typed and the stores possibly partly
      // updated.
      try
      {
        // While TenkeySetFlg is set the edit is ignored entirely, so the cell keeps its raw text
        // until something else refreshes it.
        if (!TenkeySetFlg)
        {
          var _dataGridView1 = (DataGridView)sender;
          // ConnectNo is read once and used both for the range lookup and for the write thread's
          // parameters.
          var ConnectNo = _task.OCK.ConnectNo;
          if (_dataGridView1.CurrentCell != null)
          {
            // The position comes from CurrentCell, not from e, so it is the cell that holds focus
            // when the edit ends.
            var RowNo = _dataGridView1.CurrentCell.RowIndex;
            var ColNo = _dataGridView1.CurrentCell.ColumnIndex;

            // Column 0 and negative row indexes are excluded; only data columns from 1 upward are
            // handled.
            if ((RowNo >= 0) && (ColNo > 0))
            {

              var cell = dataGridView1[ColNo, RowNo];

              ushort nDevice;
              // Combo box cells are not parsed here; their choice reaches the cell through the
              // SelectionChangeCommitted hook.
              if (cell.GetType() != typeof(DataGridViewComboBoxCell))
              {
                // The grid position gives the item number, which with the column gives the channel
                // (hundredsDigit) and device; the three together form the dictionary key used for
                // every data store below.
                var nCom = (ushort)_task.GetComNoFromDatagridviewcell(_task.SelectedNodeNo, RowNo, ColNo);

                var hundredsDigit = (ushort)_task.GetHundredDigitFromDatagridviewcell(nCom, ColNo);
                nDevice = (ushort)_task.GetDeviceFromDatagridviewcell(nCom, ColNo);

                var DicKey = Common.GetDicKey(nCom, nDevice, hundredsDigit);
                
                switch (nCom)
                {
                  // Items 148 and 150 hold a 32-bit value spread over two items (148 with 149, 150
                  // with 151), so they go to SettingHighLowItem instead of the 16-bit path below.
                  case 148:
                  case 150:
                    try
                    {
                      if (cell.Value != null)
                      {
                        var data = cell.Value.ToString();
                        SettingHighLowItem(nDevice, nCom, hundredsDigit, data, ColNo, RowNo);
                      }
                      else
                      {
                        // A cleared cell is refilled from the stored value, so a blank never stays
                        // in the grid.
                        cell.Value = _task.MakeTextForHighLowByte(nDevice, hundredsDigit, nCom, hundredsDigit);
                      }
                    }
                    catch (Exception)
                    {
                    }
                    break;
                  default:
                    {
                      // nResult is the value currently held for this item; it decides below
                      // whether the user changed anything.
                      var nResult = _task.DataRD[DicKey];
                      ushort singlebytetype;
                      // singlebytetype only chooses how the cell text is rebuilt after each
                      // outcome: channel 0 uses MakeText with 0, items 193 and 198 on a channel
                      // use MakeTextForQMCUint16, and other channelled items use MakeText with the
                      // channel.
                      if (hundredsDigit == 0)
                      {
                        singlebytetype = 0;
                      }
                      else
                      {
                        singlebytetype = 1;
                      }
                      if (cell.Value != null)
                      {
                        var data = cell.Value.ToString();
                        double nData;
                        try
                        {
                          // double.Parse follows the current culture's number format; text that
                          // does not parse, such as "1a" or "1-.", lands in the catch.
                          nData = double.Parse(data);
                        }
                        catch (Exception)
                        {
                          // On unparsable text an error box is shown, the cell is restored from
                          // the stored value and nothing is written or sent.
                          MessageBox.Show(Resources.msg_errorvalue, Resources.msg000);

                          if (singlebytetype == 0)
                          {
                            cell.Value = _task.MakeText(nDevice, hundredsDigit, nCom, singlebytetype);
                          }
                          else if ((nCom == 193) || (nCom == 198))
                          {
                            cell.Value = _task.MakeTextForQMCUint16(nCom, 1);
                          }
                          else
                          {
                            cell.Value = _task.MakeText(nDevice, hundredsDigit, nCom, hundredsDigit);
                          }
                          return;
                        }

                        // range carries the item's decimal digit count and its limits in raw units
                        // for this connection, device and channel.
                        var range = _task.MakeRange(ConnectNo, nDevice,hundredsDigit,nCom);
                        // Scales the typed value to the raw integer held by the unit; with Digit
                        // 1, typing 12.3 gives about 123.
                        nData *= Math.Pow(10, range.Digit);
                        // With two or more decimals the product can land a hair off the integer,
                        // for example just under 123 for 1.23 with Digit 2, and the casts below
                        // would then truncate it down, so it is rounded first; with Digit 0 or 1
                        // the casts truncate, so 12.34 with Digit 1 becomes 123.
                        if (range.Digit >= 2)
                        {
                          nData = Math.Round(nData);
                        }

                        short nSend;
                        // nEnter is the truncated scaled value; when it equals nResult the write
                        // is skipped and only the text is rebuilt.
                        int nEnter = (int)nData;
                        // Item 8 goes through the write even when the value is unchanged; every
                        // other item proceeds only when the value differs.
                        if ((nEnter != nResult) || ((nResult == nEnter) && (nCom == 8)))
                        {
                          // 範囲
                          if ((nData > range.Upper) || (nData < range.Lower))
                          {
                            // The limits are tested on the scaled value, so they are in raw units:
                            // with Digit 1 and Upper 1000, typing 100.1 gives 1001 and is
                            // rejected, the cell is restored and nothing is stored.
                            MessageBox.Show(Resources.msg_invalidvalue, Resources.msg000);

                            if (singlebytetype == 0)
                            {
                              cell.Value = _task.MakeText(nDevice, hundredsDigit, nCom, singlebytetype);
                            }
                            else if ((nCom == 193) || (nCom == 198))
                            {
                              cell.Value = _task.MakeTextForQMCUint16(nCom, 1);
                            }
                            else
                            {
                              cell.Value = _task.MakeText(nDevice, hundredsDigit, nCom, hundredsDigit);
                            }
                            return;
                          }
                          // nSend is the one value that is both sent to the unit and stored in the
                          // dictionaries.
                          nSend = (short)nData;

                          // Builds the four-character text sent as szData by zero-padding the hex
                          // text and keeping the rightmost four characters, so a result of "7B"
                          // becomes "007B".
                          data = API.Right("0000" + API.ConvShortToHex(nSend), 4);

                          // Only a _QMCFile state that is online sends the item to the unit
                          // through a one-item write thread. Every other case edits the values
                          // held on screen.
                          if ((_task.RDFStat == ERDFs._QMCFile) && (_task.OnlineStat == OnlineStatus._Online))
                          {

                            // A write still running is detached from the handler before it is
                            // aborted, so its completion cannot later null the reference to the
                            // thread created next.
                            if (_writeOneItemThread != null)
                            {
                              _writeOneItemThread.OnComplete -= _writeOneItemThread_OnComplete;
                              _writeOneItemThread.WriteAbort();
                              _writeOneItemThread = null;
                            }
                            // The new write is set up in a fixed order, parameters, then the
                            // completion handler, then WriteStart, so the handler is attached
                            // before the write can finish.
                            _writeOneItemThread = new ThreadWriteOneItem(_task);
                            _writeOneItemThread.LoadingDisp = true;
                            var listComWriteInf = new List<ComWriteInf>();
                            listComWriteInf.Clear();
                            var comwriteinf = new ComWriteInf
                              {
                                nCom = nCom,
                                hundredsDigit = hundredsDigit,
                                DataNo = 1,
                                TimeOut = 250,
                                szData = data,
                                nDeviceNo = nDevice
                              };
                            listComWriteInf.Add(comwriteinf);
                            _writeOneItemThread.SetParameter(ConnectNo, listComWriteInf, nDevice, false, false);
                            _writeOneItemThread.OnComplete += _writeOneItemThread_OnComplete;
                            // The cell text is not rebuilt on this path; the completion handler
                            // raises UpdateDatagridViewReq so the grid is refilled after the
                            // write.
                            _writeOneItemThread.WriteStart();
                          }
                          else
                          {
                            //複数デバイスのとき、画面設定値以外の値
                            _task.DictionaryCopy(_task.DataRD, _task.DataTemporary, _task.GetItemList(EListType._AllRD, 0));
                            // DataTemporary is first made a copy of DataRD for all items, so the
                            // offline edit below starts from the current values.
                            _task.DictionaryCopyForMultiDeviceWithDifferentRDFStat();
                          
                            //複数デバイスのとき、画面設定値以外の値
                            if (_task.RDFStat_EachQTCDevice[nDevice] != ERDFs._ScreenSettingValue)
                            {
                              // When this device's values still come from another source, all of
                              // its items on channels 1 to 4 are copied into DataScreenSetting
                              // from the store matching the device's state, so the screen-setting
                              // store is complete for the whole device and not only for the edited
                              // item.
                              string StrKey = "";
                              var WannoCmbList = _task.GetItemList(EListType._AllRD_1Device, 0);
                              for (var i = 0; i < WannoCmbList.Count; i++)
                              {
                                var WannCom = WannoCmbList[i].nCom;
                                var WannoNo = WannoCmbList[i].hundredsDigit;
                                var WannoDataNo = WannoCmbList[i].DataNo;
                                

                                for (ushort j = 1; j <= 4; j++)
                                {
                                  StrKey = Common.GetDicKey(WannCom, nDevice, j);
                                  // A state not listed here leaves the DataScreenSetting entry as
                                  // it was.
                                  switch (_task.RDFStat_EachQTCDevice[nDevice])
                                  {
                                    case ERDFs._CopyData:
                                      {
                                        _task.DataScreenSetting[StrKey] = _task.DataCopy[StrKey];
                                      }
                                      break;

                                    case ERDFs._ReadFile:
                                      {
                                        _task.DataScreenSetting[StrKey] = _task.DataRead[StrKey];
                                      }
                                      break;

                                    case ERDFs._NoneFile:
                                      {
                                        _task.DataScreenSetting[StrKey] = _task.DataDefaut[StrKey];
                                      }
                                      break;

                                    case ERDFs._QMCFile:
                                      {
                                        _task.DataScreenSetting[StrKey] = _task.DataRD[StrKey];
                                      }
                                      break;
                                  }

                                }
                              }

                              // Marked after the copy, so later edits on this device skip the copy
                              // and keep earlier screen edits.
                              _task.RDFStat_EachQTCDevice[nDevice] = ERDFs._ScreenSettingValue;

                            }

                            if (_task.RDFStat != ERDFs._ScreenSettingValue)
                            {
                            // Once set, RDFStat is no longer _QMCFile, so later edits take this
                            // offline path even when online, until the state is changed again.
                            _task.RDFStat = ERDFs._ScreenSettingValue;
                            }

                            // The new value goes into all three stores under the same key, so the
                            // screen-setting copy, DataRD and the working copy agree before the
                            // recalculation.
                            var key = Common.GetDicKey(nCom, nDevice, hundredsDigit);
                            _task.DataScreenSetting[key] = nSend;
                            _task.DataRD[key] = nSend;
                            _task.DataTemporary[key] = nSend;

                            // The channel is passed zero-based; hundredsDigit is promoted to int
                            // for the subtraction, so channel 0 becomes -1 rather than wrapping.
                            _task.ParaCheck(nDevice, hundredsDigit-1);
                            // GetDataOffline runs for this item's list type, device and channel;
                            // DataTemporary is then copied back into DataRD for all items and
                            // ParaCheck runs a second time on the copied data.
                            _task.GetDataOffline(_task.GetEListType(nCom), nDevice, hundredsDigit, 0);

                            //全てのメッセージをデータコピー
                            _task.DictionaryCopy(_task.DataTemporary, _task.DataRD, _task.GetItemList(EListType._AllRD, 0));
                            _task.DictionaryCopyForMultiDeviceWithDifferentRDFStat();

                            _task.ParaCheck(nDevice, hundredsDigit-1);

                            // The cell text is rebuilt from stored data rather than kept as typed,
                            // so the cell shows the value in the item's own format.
                            if (singlebytetype == 0)
                            {
                              cell.Value = _task.MakeText(nDevice, hundredsDigit, nCom, singlebytetype);
                            }
                            else if ((nCom == 193) || (nCom == 198))
                            {
                              cell.Value = _task.MakeTextForQMCUint16(nCom, 1);
                            }
                            else
                            {
                              cell.Value = _task.MakeText(nDevice, hundredsDigit, nCom, hundredsDigit);
                            }

                            // Item 179 also raises both module-number update flags here and on the
                            // unchanged path; after an online write the completion handler raises
                            // them instead.
                            if (nCom == 179)
                            {
                              _task.UpdateComModuleNoFlg_SIF = true;
                              _task.UpdateComModuleNoFlg_MainForm = true;
                            }
                          }
                        }
                        else
                        {
                          // Value unchanged: nothing is stored, only the cell text is rebuilt in
                          // the stored format.
                          if (singlebytetype == 0)
                          {
                            cell.Value = _task.MakeText(nDevice, hundredsDigit, nCom, singlebytetype);
                          }
                          else if ((nCom == 193) || (nCom == 198))
                          {
                            cell.Value = _task.MakeTextForQMCUint16(nCom, 1);
                          }
                          else
                          {
                            cell.Value = _task.MakeText(nDevice, hundredsDigit, nCom, hundredsDigit);
                          }

                          if (nCom == 179)
                          {
                            _task.UpdateComModuleNoFlg_SIF = true;
                            _task.UpdateComModuleNoFlg_MainForm = true;
                          }
                        }
                      }
                      else
                      {
                        // A cleared cell gets the stored value's text back, by the same three-way
                        // choice as above.
                        if (singlebytetype == 0)
                        {
                          cell.Value = _task.MakeText(nDevice, hundredsDigit, nCom, singlebytetype);
                        }
                        else if ((nCom == 193) || (nCom == 198))
                        {
                          cell.Value = _task.MakeTextForQMCUint16(nCom, 1);
                        }
                        else
                        {
                          cell.Value = _task.MakeText(nDevice, hundredsDigit, nCom, hundredsDigit);
                        }
                      }
                    }
                    break;
                }
              }
            }
          }
        }
      }
      catch (Exception)
      {
      }
    }
    #endregion

    #region _writeOneItemThread_OnComplete

    /// <summary>
    ///   _writeOneItemThread_OnComplete
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void _writeOneItemThread_OnComplete(object sender, EventArgs e)
    {

      // Runs when the write thread finishes; it only raises request flags and does not touch the
      // grid itself.
      _task.UpdateDatagridViewReq = true;

      _task.UpdateComModuleNoFlg_SIF = true;
      _task.UpdateComModuleNoFlg_MainForm = true;


      // Detaches itself and drops the reference so the next edit starts a fresh thread; an edit
      // that replaced the thread had already unhooked the old one, so only the current thread
      // reaches this line.
      _writeOneItemThread.OnComplete -= _writeOneItemThread_OnComplete;
      _writeOneItemThread = null;

    }

    #endregion
    
    #region SettingHighLowItem

    /// <summary>
    /// 高低温度設定
    /// </summary>
    /// <param name="_nDevice">デバイスNo</param>
    /// <param name="_sznCom">COMNo</param>
    /// <param name="_CHNo">CHNo</param>
    /// <param name="_szData">高低温度設定</param>
    /// <param name="ColNo">クリックしたCellのColNo</param>
    /// <param name="RowNo">クリックしたCellのRowNo</param>
    private void SettingHighLowItem(ushort _nDevice, ushort _sznCom, ushort _CHNo, string _szData,int ColNo, int RowNo)
    {
      // Exceptions inside are caught by the empty catch at the end, so a failure leaves the cell
      // as typed and no write started.
      try
      {
        var nCom = _sznCom;
        var cell = dataGridView1[ColNo, RowNo];
        var ConnectNo = _task.OCK.ConnectNo;

        double nData;
        // The accepted range is the full unsigned 32-bit span, 0 to 4294967295.
        uint uMaxData = uint.MaxValue, uMinData = 0;

        var hundredsDigit = _CHNo;

        // The low word is held under the next item number: 148 pairs with 149 and 150 with 151, on
        // the same device and channel.
        var key_HighTemp = Common.GetDicKey(nCom, _nDevice, hundredsDigit);
        var key_LowTemp = Common.GetDicKey((ushort)(nCom + 1), _nDevice, hundredsDigit);

        var wHighTemp = (ushort)_task.DataRD[key_HighTemp];
        var wLowTemp = (ushort)_task.DataRD[key_LowTemp];

        // The current 32-bit value is the high word times 65536 plus the low word; high 1 and low
        // 4464 give 70000.
        uint CurrentHighLowData = wHighTemp * 65536u + wLowTemp;

        try
        {
          nData = double.Parse(_szData);
        }
        catch (Exception)
        {
          // Unparsable text shows an error box and restores the cell from the stored pair.
          MessageBox.Show(Resources.msg_invalidvalue, Resources.msg000);
          cell.Value = _task.MakeTextForHighLowByte(_nDevice, _CHNo, nCom, _CHNo);
          return;
        }

        // The cast drops any fraction, so typing 70000.9 compares as 70000 and counts as unchanged
        // when 70000 is stored.
        var ConvData = (uint)(nData);

        if (ConvData != CurrentHighLowData) //変更されたとき
        {
          // The limits are tested on the double, not on the cast value, so a negative entry is
          // still caught here.
          if ((nData > uMaxData) || (nData < uMinData))
          {
            MessageBox.Show(Resources.msg_invalidvalue, Resources.msg000);
            cell.Value = _task.MakeTextForHighLowByte(_nDevice, _CHNo, nCom, _CHNo);
            return;
          }

          // Only the _QMCFile state sends anything; in any other state the method ends without a
          // write and without refreshing the cell text.
          if (_task.RDFStat == ERDFs._QMCFile)
          {
            uint First2Byte, Last2Byte;
            string strEnter;
            // Items 148 and 150 follow the same steps and differ only in the low-word item number,
            // 149 or 151.
            if (nCom == 148)
            {
              // Values above 65535 need a non-zero high word: 70000 gives First2Byte 1 and
              // Last2Byte 4464. For 65535 or less the else branch sets the high word to 0 and
              // masks the low 16 bits, which gives the same split.
              if (ConvData > 65535)
              {
                First2Byte = (ConvData / 65536);
                Last2Byte = (ConvData % 65536);

                // Detached before the abort for the same reason as in the cell-edit path, so the
                // old thread's completion cannot null the new reference.
                if (_writeOneItemThread != null)
                {
                  _writeOneItemThread.OnComplete -= _writeOneItemThread_OnComplete;
                  _writeOneItemThread.WriteAbort();
                  _writeOneItemThread = null;
                }
                _writeOneItemThread = new ThreadWriteOneItem(this._task);
                _writeOneItemThread.LoadingDisp = true;
          var listComWriteInf = new List<ComWriteInf>();
          listComWriteInf.Clear();

          // The high word goes first under the item's own number and the low word second under the
          // following number, both in one request list handled by one thread.
          strEnter = API.Right("0000" + API.ToHex(First2Byte, 4), 4);
          var comwriteinf = new ComWriteInf
            {
              nCom = nCom,
              hundredsDigit = _CHNo,
              DataNo = 1,
              TimeOut = 250,
              szData = strEnter,
              nDeviceNo = _nDevice
            };
          listComWriteInf.Add(comwriteinf);

          strEnter = API.Right("0000" + API.ToHex(Last2Byte, 4), 4);
          comwriteinf.nCom = 149;
          comwriteinf.hundredsDigit = _CHNo;
          comwriteinf.DataNo = 1;
          comwriteinf.TimeOut = 250;
          comwriteinf.szData = strEnter;
          comwriteinf.nDeviceNo = _nDevice;
          listComWriteInf.Add(comwriteinf);
          
          _writeOneItemThread.SetParameter(ConnectNo, listComWriteInf, _nDevice, false, false);
          _writeOneItemThread.OnComplete += _writeOneItemThread_OnComplete;
          // Starting the write does not wait for it; the cell text is rebuilt from the task's data
          // straight after the branches, and the completion handler later asks for a grid reload.
          _writeOneItemThread.WriteStart();
              }
              else
              {
                // ConvData is at most 65535 here, so the mask keeps it whole: 300 gives words 0
                // and 300.
                First2Byte = 0;
                Last2Byte = (ConvData & 0xFFFF);

                if (_writeOneItemThread != null)
                {
                  _writeOneItemThread.OnComplete -= _writeOneItemThread_OnComplete;
                  _writeOneItemThread.WriteAbort();
                  _writeOneItemThread = null;
                }
                _writeOneItemThread = new ThreadWriteOneItem(this._task);
                _writeOneItemThread.LoadingDisp = true;
          var listComWriteInf = new List<ComWriteInf>();
          listComWriteInf.Clear();

          strEnter = API.Right("0000" + API.ToHex(First2Byte, 4), 4);
          var comwriteinf = new ComWriteInf
            {
              nCom = nCom,
              hundredsDigit = _CHNo,
              DataNo = 1,
              TimeOut = 250,
              szData = strEnter,
              nDeviceNo = _nDevice
            };
          listComWriteInf.Add(comwriteinf);

          strEnter = API.Right("0000" + API.ToHex(Last2Byte, 4), 4);
          comwriteinf.nCom = 149;
          comwriteinf.hundredsDigit = _CHNo;
          comwriteinf.DataNo = 1;
          comwriteinf.TimeOut = 250;
          comwriteinf.szData = strEnter;
          comwriteinf.nDeviceNo = _nDevice;
          listComWriteInf.Add(comwriteinf);

          _writeOneItemThread.SetParameter(ConnectNo, listComWriteInf, _nDevice, false, false);
          _writeOneItemThread.OnComplete += _writeOneItemThread_OnComplete;
          _writeOneItemThread.WriteStart();
              }
            }
            else if (nCom == 150) //低温側温度設定値
            {
              // Same split as for 148, with the low word sent as item 151.
              if (ConvData > 65535)
              {
                First2Byte = (ConvData / 65536);
                Last2Byte = (ConvData % 65536);

                if (_writeOneItemThread != null)
                {
                  _writeOneItemThread.OnComplete -= _writeOneItemThread_OnComplete;
                  _writeOneItemThread.WriteAbort();
                  _writeOneItemThread = null;
                }
                _writeOneItemThread = new ThreadWriteOneItem(this._task);
                _writeOneItemThread.LoadingDisp = true;
          var listComWriteInf = new List<ComWriteInf>();
          listComWriteInf.Clear();

          strEnter = API.Right("0000" + API.ToHex(First2Byte, 4), 4);
          var comwriteinf = new ComWriteInf
            {
              nCom = nCom,
              hundredsDigit = _CHNo,
              DataNo = 1,
              TimeOut = 250,
              szData = strEnter,
              nDeviceNo = _nDevice
            };
          listComWriteInf.Add(comwriteinf);

          strEnter = API.Right("0000" + API.ToHex(Last2Byte, 4), 4);
          comwriteinf.nCom = 151;
          comwriteinf.hundredsDigit = _CHNo;
          comwriteinf.DataNo = 1;
          comwriteinf.TimeOut = 250;
          comwriteinf.szData = strEnter;
          comwriteinf.nDeviceNo = _nDevice;
          listComWriteInf.Add(comwriteinf);
          
          _writeOneItemThread.SetParameter(ConnectNo, listComWriteInf, _nDevice, false, false);
          _writeOneItemThread.OnComplete += _writeOneItemThread_OnComplete;
          _writeOneItemThread.WriteStart();
              }
              else
              {
                First2Byte = 0;
                Last2Byte = (ConvData & 0xFFFF);

                if (_writeOneItemThread != null)
                {
                  _writeOneItemThread.OnComplete -= _writeOneItemThread_OnComplete;
                  _writeOneItemThread.WriteAbort();
                  _writeOneItemThread = null;
                }
                _writeOneItemThread = new ThreadWriteOneItem(this._task);
                _writeOneItemThread.LoadingDisp = true;
          var listComWriteInf = new List<ComWriteInf>();
          listComWriteInf.Clear();

          strEnter = API.Right("0000" + API.ToHex(First2Byte, 4), 4);
          var comwriteinf = new ComWriteInf
            {
              nCom = nCom,
              hundredsDigit = _CHNo,
              DataNo = 1,
              TimeOut = 250,
              szData = strEnter,
              nDeviceNo = _nDevice
            };
          listComWriteInf.Add(comwriteinf);

          strEnter = API.Right("0000" + API.ToHex(Last2Byte, 4), 4);
          comwriteinf.nCom = 151;
          comwriteinf.hundredsDigit = _CHNo;
          comwriteinf.DataNo = 1;
          comwriteinf.TimeOut = 250;
          comwriteinf.szData = strEnter;
          comwriteinf.nDeviceNo = _nDevice;
          listComWriteInf.Add(comwriteinf);

          _writeOneItemThread.SetParameter(ConnectNo, listComWriteInf, _nDevice, false, false);
          _writeOneItemThread.OnComplete += _writeOneItemThread_OnComplete;
          _writeOneItemThread.WriteStart();
              }
            }

            //ファイル値表示用
            cell.Value = _task.MakeTextForHighLowByte(_nDevice, _CHNo, _sznCom, _CHNo);
          }
        }
      }
      catch (Exception)
      {
      }
    }
    #endregion

    #region EditControlSignShowing
    /// <summary>
    /// マイナス符号限定
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      try
      {
        if (e.Control is DataGridViewTextBoxEditingControl)
        {
          var dataGridView1 = (DataGridView)sender;

          // Text editing controls are reused between cells, so the filter is removed first and
          // added back only for columns 1 and up; without the removal each edit would add one more
          // subscription, and without the condition a column 0 cell would keep the filter from an
          // earlier edit.
          var textBoxEdit = (DataGridViewTextBoxEditingControl)e.Control;

          //「KeyPress」イベントから「dataGridViewTextBox_KeyPress」を消して、
          textBoxEdit.KeyPress -= dataGridViewTextBox_KeyPress;

          //グリッド１のみKeyPressイベントを登録する。
          if (dataGridView1.CurrentCell.OwningColumn.Index >= 1)
          {
            textBoxEdit.KeyPress += dataGridViewTextBox_KeyPress;
          }
        }
        // Mono's combo editor never marks the cell dirty, so CurrentCellDirtyStateChanged does
        // not commit it; the user's choice is committed here instead.
        else if (e.Control is DataGridViewComboBoxEditingControl)
        {
          ((ComboBox)e.Control).SelectionChangeCommitted -= dataGridViewComboBox_SelectionChangeCommitted;
          ((ComboBox)e.Control).SelectionChangeCommitted += dataGridViewComboBox_SelectionChangeCommitted;
        }
      }
      catch (Exception)
      {
      }
    }
    #endregion

    /// <summary>
    /// Commits the combo's chosen value to the cell as soon as the user picks it, so the cell value
    /// changes without leaving the cell.
    /// </summary>
    private void dataGridViewComboBox_SelectionChangeCommitted(object sender, EventArgs e)
    {
      dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
    }

    #region dataGridViewTextBox_KeyPress
    /// <summary>
    /// Accepts Enter, Backspace, '.', '-' and single digits; every other character is marked
    /// handled and never reaches the text box.
    /// </summary>
    private void dataGridViewTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      //マイナスの符号を入力するときは、'-'を入力してください。
      if (e.KeyChar != '\r' && e.KeyChar != 0x08 && e.KeyChar != '.' && e.KeyChar != '-')
      {
        int n;
        // A single character parses as an int only when it is a digit, so letters, spaces, '+' and
        // control characters such as Ctrl+V are blocked; the placement of signs and points is not
        // checked here and is left to double.Parse when the edit ends.
        if (!int.TryParse(e.KeyChar.ToString(), out n))
        {
          e.Handled = true;
        }
      }
    }
    #endregion
    
    #region CheckCellEnableUnten

    /// <summary>
    ///     CheckCellEnableUnten
    /// </summary>
    /// <param name="IndexNo"></param>
    private void CheckCellEnableUnten(short IndexNo, int ndevice)
    {
      // Each unit owns four grid columns starting at 4 * IndexNo + 1, one per channel, so IndexNo
      // 2 covers columns 9 to 12; rows run from 0 up to the item count of the selected node.
      var dataGridView1 = this.dataGridView1;
      if (_task.OnlineStat == OnlineStatus._Online)
      {
        // When online and the unit is not connected, all four of its channels are greyed out.
        // When connected, or when offline, a four-channel unit enables all four channels and any
        // other unit enables channels 1 and 2 only.
        if (_task.DataConnect[ndevice])
        {
          if (_task.QTC1CH4Flg[ndevice] == true)
          {
            SubForCheckCellEnableUnten(IndexNo, ndevice);
            return;
          }

          for (short i = 0; i < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; i = (short)(i + 1))
          {
            for (short j = 0; j < 2; j = (short)(j + 1))
            {
              var dataGridViewCell = dataGridView1[4 * IndexNo + j + 1, (int)i];
              dataGridViewCell.ReadOnly = false;
              // The column default colours are restored rather than fixed ones, which undoes any
              // earlier grey-out on these cells.
              dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
              dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;
            }
            for (short k = 2; k < 4; k = (short)(k + 1))
            {
              var dataGridViewCell = dataGridView1[4 * IndexNo + k + 1, (int)i];
              dataGridViewCell.ReadOnly = true;
              dataGridViewCell.Style.BackColor = Color.LightGray;
              dataGridViewCell.Style.ForeColor = Color.DarkGray;
            }
          }
          return;
        }

        // Online without a connection: all four channel columns are locked and greyed on every
        // row.
        for (short m = 0; m < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; m = (short)(m + 1))
        {
          for (short n = 0; n < 4; n = (short)(n + 1))
          {
            var dataGridViewCell = dataGridView1[4 * IndexNo + n + 1, (int)m];
            dataGridViewCell.ReadOnly = true;
            dataGridViewCell.Style.BackColor = Color.LightGray;
            dataGridViewCell.Style.ForeColor = Color.DarkGray;
          }
        }
        return;
      }
      else
      {
        // Offline the connection flag is not consulted; only the four-channel flag decides.
        if (_task.QTC1CH4Flg[ndevice])
        {
          SubForCheckCellEnableUnten(IndexNo, ndevice);
          return;
        }

        for (short row = 0; row < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; row = (short)(row + 1))
        {
          for (short col = 0; col < 2; col = (short)(col + 1))
          {
            var dataGridViewCell = dataGridView1[4 * IndexNo + col + 1, (int)row];
            dataGridViewCell.ReadOnly = false;
            dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
            dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;
          }
          for (short col = 2; col < 4; col = (short)(col + 1))
          {
            var dataGridViewCell = dataGridView1[4 * IndexNo + col + 1, (int)row];
            dataGridViewCell.ReadOnly = true;
            dataGridViewCell.Style.BackColor = Color.LightGray;
            dataGridViewCell.Style.ForeColor = Color.DarkGray;
          }
        }
      }
    }
    #endregion
    #region SubForCheckCellEnableUnten

    /// <summary>
    ///     SubForCheckCellEnableUnten
    /// </summary>
    /// <param name="IndexNo"></param>
    private void SubForCheckCellEnableUnten(short IndexNo, int ndevice)
    {
      // Unlocks all four channel columns of the unit on every row of the selected node and
      // restores their column default colours.
      var dataGridView1 = this.dataGridView1;
      for (short m = 0; m < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; m = (short)(m + 1))
      {
        for (short n = 0; n < 4; n = (short)(n + 1))
        {
          
            var dataGridViewCell = dataGridView1[4 * IndexNo + n + 1, m];
            dataGridViewCell.ReadOnly = false;
            dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
            dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;
         }
      }
    }
    #endregion

    #region CheckCellEnableCH24

    /// <summary>
    ///     CheckCellEnableCH24
    /// </summary>
    /// <param name="IndexNo"></param>
    private void CheckCellEnableCH24(short IndexNo, int ndevice)
    {
      // Makes the same online, connection and channel-count decisions as CheckCellEnableUnten, but
      // the editable channels are set up by SubForCheckCellEnableCH24, which also applies per-row
      // rules.
      var dataGridView1 = this.dataGridView1;
      if (_task.OnlineStat == OnlineStatus._Online)
      {
        if (_task.DataConnect[ndevice])
        {
          if (_task.QTC1CH4Flg[ndevice] == true)
          {
            SubForCheckCellEnableCH24(IndexNo,ndevice,4);
            return;
          }
          // For two channels the helper handles channel columns 1 and 2 only; the loop below then
          // locks and greys columns 3 and 4 on every row.
          SubForCheckCellEnableCH24(IndexNo,ndevice,2);

          for (short i = 0; i < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; i = (short)(i + 1))
          {
            for (short j = 2; j < 4; j = (short)(j + 1))
            {
              var dataGridViewCell = dataGridView1[4 * IndexNo + j + 1, (int)i];
              dataGridViewCell.ReadOnly = true;
              dataGridViewCell.Style.BackColor = Color.LightGray;
              dataGridViewCell.Style.ForeColor = Color.DarkGray;
            }
          }
          return;
        }

        // Online without a connection: all four channel columns are locked and greyed, and the
        // helper is not called.
        for (short m = 0; m < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; m = (short)(m + 1))
        {
          for (short n = 0; n < 4; n = (short)(n + 1))
          {
            var dataGridViewCell = dataGridView1[4 * IndexNo + n + 1, (int)m];
            dataGridViewCell.ReadOnly = true;
            dataGridViewCell.Style.BackColor = Color.LightGray;
            dataGridViewCell.Style.ForeColor = Color.DarkGray;
          }
        }
        return;
      }
      else
      {
        if (_task.QTC1CH4Flg[ndevice])
        {
          SubForCheckCellEnableCH24(IndexNo, ndevice, 4);
          return;
        }
        SubForCheckCellEnableCH24(IndexNo, ndevice,2);

        for (short row = 0; row < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; row = (short)(row + 1))
        {
          for (short col = 2; col < 4; col = (short)(col + 1))
          {
            var dataGridViewCell = dataGridView1[4 * IndexNo + col + 1, (int)row];
            dataGridViewCell.ReadOnly = true;
            dataGridViewCell.Style.BackColor = Color.LightGray;
            dataGridViewCell.Style.ForeColor = Color.DarkGray;
          }
        }
      }
    }
    #endregion
    #region SubForCheckCellEnableCH24

    /// <summary>
    ///     SubForCheckCellEnableCH24
    /// </summary>
    /// <param name="IndexNo"></param>
    private void SubForCheckCellEnableCH24(short IndexNo, int ndevice, short MaxCHNo)
    {
      // Sets edit rules row by row for one unit: rows 0 and 1 depend on stored item 72 per channel
      // pair, rows 2 up to the item count follow fixed row rules, and row 11 depends on the unit's
      // version and input flags.
      var dataGridView1 = this.dataGridView1;

      //温調CH
      const short SetCH12MaxRowTemp = 1;   

      //リレー出力種類（基本）
      const short RelayGroupNodeNo = 16;
      
      //拡張リレー出力
      const short ExtRelayALGroupNodeNo = 2;  //警報出力種類
      const short ExtRelayDOGroupNodeNo = 3;  //イベント出力種類
      
      

      // When item 72 on channel 1 is 1, the second column of the pair is locked and greyed in rows
      // 0 and 1 while the first stays editable; any other value leaves both editable. Item 72 on
      // channel 3 drives the third and fourth columns the same way.
      if (_task.DataRD[Common.GetDicKey(72, ndevice, 1)] == 1)
      {
        for (short i = 0; i <= SetCH12MaxRowTemp; i = (short)(i + 1))
        {
          var dataGridViewCell = dataGridView1[4 * IndexNo + 1, (int)i];
          dataGridViewCell.ReadOnly = false;
          dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
          dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;
          
          dataGridViewCell = dataGridView1[4 * IndexNo + 2, (int)i];
          dataGridViewCell.ReadOnly = true;
          dataGridViewCell.Style.BackColor = Color.LightGray;
          dataGridViewCell.Style.ForeColor = Color.DarkGray;
        }
      }
      else
      {
        for (short j = 0; j <= SetCH12MaxRowTemp; j = (short)(j + 1))
        {
          var dataGridViewCell = dataGridView1[4 * IndexNo + 1, (int)j];
          dataGridViewCell.ReadOnly = false;
          dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
          dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;
          
          dataGridViewCell = dataGridView1[4 * IndexNo + 2, (int)j];
          dataGridViewCell.ReadOnly = false;
          dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
          dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;
        }
      }

      if (MaxCHNo == 4) //2CHの時点で4*IndexNo+4はない。
      {
        if (_task.DataRD[Common.GetDicKey(72, ndevice, 3)] == 1)
        {
          for (short k = 0; k <= SetCH12MaxRowTemp; k = (short)(k + 1))
          {
            var dataGridViewCell = dataGridView1[4 * IndexNo + 3, (int)k];
            dataGridViewCell.ReadOnly = false;
            dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
            dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;
            
            dataGridViewCell = dataGridView1[4 * IndexNo + 4, (int)k];
            dataGridViewCell.ReadOnly = true;
            dataGridViewCell.Style.BackColor = Color.LightGray;
            dataGridViewCell.Style.ForeColor = Color.DarkGray;
          }
        }
        else
        {
          for (short l = 0; l <= SetCH12MaxRowTemp; l = (short)(l + 1))
          {
            var dataGridViewCell = dataGridView1[4 * IndexNo + 3, (int)l];
            dataGridViewCell.ReadOnly = false;
            dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
            dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;

            dataGridViewCell = dataGridView1[4 * IndexNo + 4, (int)l];
            dataGridViewCell.ReadOnly = false;
            dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
            dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;
          }
        }
      }

      // Starts at row 2 because rows 0 and 1 were handled above; row 11 is skipped here and set by
      // the last loop.
      for (short row = (short)(SetCH12MaxRowTemp + 1); row < _task.GroupNodekmkNo[(int)_task.SelectedNodeNo]; row = (short)(row + 1))
      {
        if (row != 11)
        {
          for (short ch = 0; ch < MaxCHNo; ch = (short)(ch + 1))
          {
            var dataGridViewCell = dataGridView1[4 * IndexNo + ch + 1, (int)row];
            // Row 16 allows channel 1 only; rows 2 and 3 allow channels 1 and 3 on four-channel
            // units and channel 1 on two-channel units; every other row is editable on all
            // channels.
            if (row != RelayGroupNodeNo)  //リレー出力種類（基本）
            {
              //拡張リレー出力
              if ((row == ExtRelayALGroupNodeNo)|| (row == ExtRelayDOGroupNodeNo)) 
              {
                if (MaxCHNo == 4)
                {
                  if ((ch == 0) || (ch == 2))
                {
                  dataGridViewCell.ReadOnly = false;                    // set temp （CH1、CH3可能）
                }
                  else
                {
                  dataGridViewCell.ReadOnly = true;                     // set temp（CH2、CH4不可能）
                  }
                }
                else
                {
                if (ch == 0)
                {
                    dataGridViewCell.ReadOnly = false;                    // set temp （CH1可能）
                }
                  else
                  {
                    dataGridViewCell.ReadOnly = true;                     // set temp（CH2不可能）
                }
              }
            }
              else
              {
                dataGridViewCell.ReadOnly = false;                     // set temp （それ以外上限・下限・ＰＩＤ補正値・ＲＤ・ＭＶやそれ以外）
              }
            }
            else if (ch == 0)
            {
              dataGridViewCell.ReadOnly = false;                       // set temp （CH1可能）
            }
            else
            {
              dataGridViewCell.ReadOnly = true;                       // set temp（CH2不可能）
            }


            // Default colours are restored even on cells locked in this loop, so these read-only
            // cells are not greyed.
            dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
            dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;
          }
        }
      }

      for (short ch = 0; ch < MaxCHNo; ch = (short)(ch + 1))
      {
        var dataGridViewCell = dataGridView1[4 * IndexNo + ch + 1, 11];
        // Row 11 is editable only when the unit's QTC42Ver is non-zero and IsDCInput is set for
        // that channel; otherwise it is locked and greyed. With MaxCHNo 2 only channels 1 and 2
        // are checked.
        if ( ( (int)_task.QTC42Ver[ndevice] == 0 ) || ( !_task.OCK.UDS.IsDCInput[ndevice,ch]))
        {
          dataGridViewCell.ReadOnly = true;
          dataGridViewCell.Style.BackColor = Color.LightGray;
          dataGridViewCell.Style.ForeColor = Color.DarkGray;
        }
        else
        {
          dataGridViewCell.ReadOnly = false;
          dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
          dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;
        }
      }
    }
    #endregion

    #region Method

    #region SetQMCEVTInOutCellStyle
    private void SetQMCEVTInOutCellStyle()
    {
      // Unlocks rows 0 to 2 of columns 1 to 4 with column default colours; nothing is locked, so
      // cells outside that block keep their current state.
      ushort IOMaxNo = 4;
      var dataGridView1 = this.dataGridView1;

      for (short i = 0; i < 3; i = (short)(i + 1))
      {
        for (short j = 1; j <= IOMaxNo; j = (short)(j + 1))
        {
          var dataGridViewCell = dataGridView1[j, i];
          dataGridViewCell.ReadOnly = false;
          dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
          dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;
        }
      }
    }
  #endregion

    #endregion

    #region CheckUSBorRS485

    private void CheckUSBorRS485()
    {
      // Works on column 1 of rows 0 to 7; num 5 is the first row that can be edited in the split
      // cases.
      var dataGridView1 = this.dataGridView1;
      var num = 5;

      // A grid-wide ReadOnly makes every cell read-only whatever its own flag, so when
      // QMC1MTTypeFlag is set the grid is enabled and unlocked first for the per-cell settings
      // below to take effect.
      if (_task.QMC1MTTypeFlag && dataGridView1.ReadOnly)
      {
        dataGridView1.Enabled = true;
        dataGridView1.ReadOnly = false;
      }

      for (short i = 0; i < 8; i = (short)(i + 1))
      {
        var dataGridViewCell = dataGridView1[1, (int)i];  //通信プロトコルのKeyを取得

        // QMC1-MT locks rows 0 to 4 without greying them. When connected by USB or offline, the
        // same split applies with default colours. Otherwise, when online and not on USB, all
        // eight rows are greyed out.
        if (_task.QMC1MTTypeFlag)
        {
          if (i >= num)
          {
            dataGridViewCell.ReadOnly = false;
            dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
            dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;
          }
          else
          {
            // Locked rows keep their current colours in this branch, unlike the greyed branch
            // below.
            dataGridViewCell.ReadOnly = true;
          }
        }
        else if (_task.USBFlg || _task.OnlineStat != OnlineStatus._Online)
        {
          if (i >= num)
          {
            dataGridViewCell.ReadOnly = false;
          }
          else
          {
            dataGridViewCell.ReadOnly = true;
          }

          dataGridViewCell.Style.BackColor = dataGridViewCell.OwningColumn.DefaultCellStyle.BackColor;
          dataGridViewCell.Style.ForeColor = dataGridViewCell.OwningColumn.DefaultCellStyle.ForeColor;
        }
        else
        {
          dataGridViewCell.ReadOnly = true;
          dataGridViewCell.Style.BackColor = Color.LightGray;
          dataGridViewCell.Style.ForeColor = Color.DarkGray;
        }
      }
    }
    #endregion
  }
}
