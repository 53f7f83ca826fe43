/*
 * Runs one batch of parameter writes to a device on its own background thread. For each item it
 * packs the item's words from the shared TaskMgr data store into a hex string and sends them
 * through the task's Sendcomm. The caller builds it with a TaskMgr, calls SetParameter, subscribes
 * to OnComplete and then calls WriteStart. WriteAbort sets a stop flag and blocks until the thread
 * ends. When a block write fails, its words are retried one at a time and each failure is logged
 * into the task's ComErrorLst, while a progress form shows the percentage done and can cancel the
 * batch. At the end the thread reports errors in message boxes, raises OnComplete, restores or
 * commits DataRD depending on RDFStat, and then clears the error flags.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace DORBETEC
{
    //' *******************************************************
    //' *   書込みスレッド処理クラス
    //' *******************************************************
    class ThreadWrite
    {
        /// <summary>
        /// Backing delegate for OnComplete. It is changed only through the CompareExchange loops
        /// below, so handlers added or removed from different threads at the same moment are not
        /// lost.
        /// </summary>
        private EventHandler _onComplete;

        public event EventHandler OnComplete
        {
            add
            {
                // Works without a lock: it reads the current delegate, builds the combined one and
                // stores it only if the field still holds the value that was read.
                EventHandler onComplete = _onComplete;
                EventHandler current;
                do
                {
                    current = onComplete;
                    var onComplete2 = (EventHandler)Delegate.Combine(current, value);
                    onComplete = Interlocked.CompareExchange(ref _onComplete, onComplete2, current);
                } while ((object)onComplete != (object)current);
            }
            remove
            {
                EventHandler onComplete = _onComplete;
                EventHandler current;
                do
                {
                    current = onComplete;
                    // Delegate.Remove returns the list unchanged when the handler is not in it, so
                    // removing an unknown handler simply writes back the same value.
                    EventHandler onComplete2 = (EventHandler)Delegate.Remove(current, value);
                    onComplete = Interlocked.CompareExchange(ref _onComplete, onComplete2, current);
                } while ((object)onComplete != (object)current);
            }
        }

        /// <summary>
        /// Created once in the constructor. A Thread can be started only once, so each instance
        /// runs a single write batch.
        /// </summary>
        private Thread _thread;
        /// <summary>
        /// Set by WriteAbort on the caller's thread or by the form's cancel button. The worker
        /// checks it only at the top of each item, so an item already being sent is finished before
        /// the loop stops.
        /// </summary>
        private bool _bAbort;
        private TaskMgr _task;
        // 書き込み対象機器番号
        private int _nWriteEqNo;

        // 共通設定時の書込み機器番号
        private System.UInt16 _nDeviceNo;
        // 全機器強制書き込みFLG
        private bool _writeAllDeviceFlg;
        // チャネル指定書込みFLG
        bool _NoCHFlg;
        // 書き込み項目リスト
        private List<ComRWInf> _lstWritenComs;
        /// <summary>
        /// Decides whether the progress form is shown. It must be set before WriteStart to take
        /// effect.
        /// </summary>
        private bool _bLoadingDisp;
        /// <summary>
        /// Percentage of items processed so far, from 0 to 100, updated after each item completes.
        /// </summary>
        private double _dProgressValue;

        public bool Abort
        {
            get
            {
                return _bAbort;
            }
        }
        public bool LoadingDisp
        {
            set
            {
                _bLoadingDisp = value;
            }
        }

        public double ProgressValue
        {
            get
            {
                return _dProgressValue;
            }
        }

        public ThreadWrite(TaskMgr task)
        {
            _task = task;
            _bAbort = false;
            _thread = new Thread(ThreadMethod);
            _thread.IsBackground = true;
            // A background thread does not keep the process alive on exit. Highest priority
            // favours steady timing of the serial traffic.
            _thread.Priority = ThreadPriority.Highest;
        }

        /// <summary>
        /// Must be called before WriteStart, because ThreadMethod reads these fields once when it
        /// begins. The list is kept by reference. nDeviceNo is used only when writeAllDeviceFlg is
        /// false. NoCHFlg picks device-by-device stepping instead of channels 1 to 4 per device.
        /// </summary>
        public void SetParameter(int nEqNo, List<ComRWInf> lstItems, System.UInt16 nDeviceNo = 0, bool writeAllDeviceFlg = false, bool NoCHFlg = false)
        {
            _nWriteEqNo = nEqNo;
            _lstWritenComs = lstItems;
            _nDeviceNo = nDeviceNo;
            _writeAllDeviceFlg = writeAllDeviceFlg;
            _NoCHFlg = NoCHFlg;
        }

        public void WriteStart()
        {
            _thread.Start();
        }
        public void WriteAbort()
        {
            _bAbort = true;
            // Join blocks the caller until ThreadMethod returns. That includes SendComplete, the
            // event handlers and any message box the worker still has open.
            _thread.Join(); // 強制待ち
        }
        private void ThreadMethod()
        {
            // The equipment number is snapshotted so that the write and the final flag clearing
            // use the same index into ComunicationError.
            int nEqNo = _nWriteEqNo;
            System.UInt16 nDeviceNo;

            string sDicKey;
            string sComEvents = "";
            int nWordDataNum;
            short ComDat;
            System.UInt16 nCommAdd;
            System.UInt16 nCHIndex;
            List<ComRWInf> targetComs = _lstWritenComs;
            System.UInt16 nDeviceNo_S;
            System.UInt16 nCHIndex_S;
            Ecst eRet;
            // DLErrorCheck
            System.UInt16 i;
            Ecst rtn;

            string msg;
            string ErrMsg;
            string LastErrMsg;

            try
            {
                // 書き込みトランザクション

                // 通信ステータス(状態表示)フォーム

                formReadDisp f;

                // The progress form is created on the worker thread, so this thread's own message
                // pumping (DoEvents below) drives it.
                f = new formReadDisp(_task);
                f.Message = Properties.Resources.msg018;
                if (_bLoadingDisp)
                {

                    f.ShowScreen();
                }
                // j is the item cursor. Setting it to 0 on a rewrite request restarts the whole
                // list.
                for (int j = 0; j < targetComs.Count; j++)
                {
                    if (f.CancelFlag)
                    {
                        // The form's cancel button is folded into the same flag that WriteAbort
                        // sets.
                        _bAbort = true;
                    }
                    if (_bAbort)
                    {

                        // On abort the COM port is closed only if it exists and is open, and
                        // ComPortOpen is cleared so other code knows the port is gone.
                        if (_task.QMCCom != null && _task.ComPortOpen)
                        {
                            // COMポートクローズ
                            _task.QMCCom.PortClose();
                            _task.ComPortOpen = false;
                        }
                        break;
                    }
                    else
                    {
                        // A rewrite request resets the cursor to 0, so this same iteration sends
                        // the first item again. It clears all error flags and the error counter,
                        // and reallocates the 8000-entry error log arrays so logging starts fresh.
                        if (_task.ReWriteFlg)
                        {
                            j = 0;
                            _task.ComunicationError[nEqNo] = false;
                            _task.Download_WriteError = false;
                            _task.ReWriteFlg = false;
                            _task.DownloadloadComunicationError = false;
                            _task.ComErrorNo = 0;
                            _task.ComErrorLst.KmkIndex = new UInt16[8000];
                            _task.ComErrorLst.CHIndex = new UInt16[8000];
                            _task.ComErrorLst.ErrorIndex = new Ecst[8000];
                            _task.ComErrorLst.MemoStrIndex = new UInt16[8000];
                            _task.ComErrorLst.DeviceIndex = new UInt16[8000];
                            f.RewriteFlg = true;
                        }

                        // 個別指定データの場合もあるため機器番号で処理分ける
                        if (_writeAllDeviceFlg) // true:共通書き込み機器は個々指定
                        {
                            // With writeAllDeviceFlg each item carries its own device number.
                            // Otherwise every item goes to the single device given to
                            // SetParameter.
                            nDeviceNo = targetComs[j].nDeviceNo; // 全機器時は読み込み対象機器に入っている停止中機器にも書き込む
                        }
                        else
                        {
                            nDeviceNo = _nDeviceNo; // このパターンはなさそう
                        }

                        nCommAdd = targetComs[j].nCom;
                        nCHIndex = targetComs[j].hundredsDigit; // 開始CH

                        // DataNo is how many consecutive words this item covers, starting at
                        // device nDeviceNo, channel nCHIndex.
                        nWordDataNum = targetComs[j].DataNo; // ワード数

                        // The serial timeout is set per item as the item's own timeout plus the
                        // global device timeout.
                        _task.QMCCom.TimeOut = targetComs[j].TimeOut + _task.DeviceTimeout;
                        sComEvents = "";

                        // The _S variables are the walking cursor over device and channel. The
                        // originals stay unchanged for the write call and for the retry.
                        nDeviceNo_S = nDeviceNo;
                        nCHIndex_S = nCHIndex;


                        for (UInt16 k = 0; k < nWordDataNum; k++) // ワード数
                        {
                            // Each word lives in DataRD under a key built from command code,
                            // device and channel.
                            sDicKey = Common.GetDicKey(nCommAdd, nDeviceNo_S, nCHIndex_S);
                            ComDat = _task.DataRD[sDicKey];
                            // 1分QMCファイルの旧ショートデータ（LowByte=0x07）１分型高速サンプリング補正有効値のロード時点でのデフォルト値を修正
                            if (nCommAdd == 0xB2 && _task.QMC1MTTypeFlag == false && (ComDat >= 0x7))
                            {
                                // For command 0xB2 on a non-1-minute type, any value of 7 or more
                                // becomes 0. The change is written back to DataRD, so the stored
                                // value matches what is sent.
                                _task.DataRD[sDicKey] = 0;
                                ComDat = 0;
                            }
                            else if (nCommAdd == 0xC7 && _task.QMC1MTTypeFlag == true && (ComDat < 30))
                            {
                                // For command 0xC7 on the 1-minute type, values below 30 are
                                // raised to 30, both in DataRD and in the data sent.
                                _task.DataRD[sDicKey] = 30;
                                ComDat = 30;
                            }
                            // Each word adds a fixed four-character field. For example, the words
                            // 30 and 5 give the fields for 0x001E and 0x0005 one after the other.
                            sComEvents = sComEvents + API.Right("0000" + API.ConvShortToHex(ComDat), 4);
                            if (_NoCHFlg) // ｎ分型用対応
                            {
                                if (nDeviceNo_S >= 16)
                                {
                                    // Leaving the loop at device 16 stops packing early, so
                                    // sComEvents can hold fewer words than nWordDataNum.
                                    break;
                                }
                                nDeviceNo_S = (UInt16)(nDeviceNo_S + 1);
                            }
                            else // 四分型用対応
                            {
                                // Four-channel stepping: device 3, channel 3, with 4 words visits
                                // (3,3), (3,4), (4,1), (4,2). Packing stops after device 16,
                                // channel 4.
                                if (nCHIndex_S >= 4)
                                {
                                    if (nDeviceNo_S >= 16)
                                    {
                                        break;
                                    }
                                    nDeviceNo_S = (UInt16)(nDeviceNo_S + 1);
                                    nCHIndex_S = 1;
                                }
                                else
                                {
                                    nCHIndex_S = (UInt16)(nCHIndex_S + 1);
                                }
                            }
                        }

                        if (_NoCHFlg) // ｎ分型用
                        {
                            // The two calls differ only in the eighth argument, which tells
                            // OneItemWrite whether this is device-stepped (no channel) data.
                            eRet = _task.Sendcomm.OneItemWrite(nEqNo, nCommAdd, nDeviceNo, nCHIndex, nWordDataNum, sComEvents, false, true, targetComs[j].ErrChk);
                        }
                        else // 四分型用
                        {
                            eRet = _task.Sendcomm.OneItemWrite(nEqNo, nCommAdd, nDeviceNo, nCHIndex, nWordDataNum, sComEvents, false, false, targetComs[j].ErrChk);
                        }

                        // If a rewrite was requested while this item was being sent, error
                        // handling, the delay and the progress update are skipped. The next
                        // iteration then restarts from item 0.
                        if (_task.ReWriteFlg == false)
                        {
                            if (eRet != Ecst._OK)
                            {
                                nDeviceNo_S = nDeviceNo;
                                nCHIndex_S = nCHIndex;
                                // An _OutRange result is ignored unless the item has ErrChk set.
                                // Any other failure triggers the word-by-word retry.
                                if ((eRet != Ecst._OutRange) || (targetComs[j].ErrChk))
                                {
                                    // The retry walks the same device and channel sequence as the
                                    // packing loop, sending one word per call so that each failing
                                    // word can be logged.
                                    for (i = 0; i < nWordDataNum; i++)
                                    {
                                        sDicKey = Common.GetDicKey(nCommAdd, nDeviceNo_S, nCHIndex_S);
                                        //=======================================
                                        //１チャンネルずつ書き込みの投入
                                        //=======================================
                                        if (_task.QTC42Ver[nDeviceNo_S] == 0)
                                        {
                                            //受信フィルタ、危険トリップ、ボーレートの場合
                                            switch (nCommAdd)
                                            {
                                                case 0xDE: //受信フィルタ
                                                case 0xDF: //危険トリップ
                                                case 0xE0: //ボーレート
                                                    // For devices whose QTC42Ver is 0, these three
                                                    // commands are not sent. Their DataRD value is reset
                                                    // to the default, and only the cursor advances.
                                                    _task.DataRD[sDicKey] = _task.DataDefaut[sDicKey];  //本来QTC42本体に書き込まない値をデフォルトに設定している。
                                                    if (nCHIndex_S >= 4)
                                                    {
                                                        if (nDeviceNo_S >= 16)
                                                        {
                                                            // At device 16, channel 4 the cursor is not moved,
                                                            // so any remaining iterations look at the same key
                                                            // again.
                                                            continue;
                                                        }
                                                        nDeviceNo_S = (UInt16)(nDeviceNo_S + 1);
                                                        nCHIndex_S = 1;
                                                    }
                                                    else
                                                    {
                                                        nCHIndex_S = (UInt16)(nCHIndex_S + 1);
                                                    }
                                                    // Inside a switch, continue applies to the enclosing
                                                    // for loop, so the single-word write below is
                                                    // skipped for this word.
                                                    continue;
                                                default:
                                                    ComDat = _task.DataRD[sDicKey];
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            ComDat = _task.DataRD[sDicKey];
                                        }
                                        sComEvents = API.Right("0000" + API.ConvShortToHex(ComDat), 4);
                                        // The single-word retry always passes ErrChk as true and
                                        // the channel-mode flag as false, even when _NoCHFlg is
                                        // set.
                                        rtn = _task.Sendcomm.OneItemWrite(nEqNo, nCommAdd, nDeviceNo_S, nCHIndex_S, 1, sComEvents, false, false, true);

                                        if ((rtn != Ecst._OK))
                                        {
                                            // Each failed word takes the next slot in the parallel
                                            // ComErrorLst arrays, indexed by ComErrorNo.
                                            _task.ComErrorLst.DeviceIndex[_task.ComErrorNo] = nDeviceNo_S;
                                            _task.ComErrorLst.KmkIndex[_task.ComErrorNo] = nCommAdd;
                                            if (_NoCHFlg)
                                            {
                                                // In device-stepped mode there is no channel, so the
                                                // log entry records channel 0.
                                                _task.ComErrorLst.CHIndex[_task.ComErrorNo] = 0;
                                            }
                                            else
                                            {
                                                _task.ComErrorLst.CHIndex[_task.ComErrorNo] = nCHIndex_S;
                                            }
                                            // The entry records eRet, which is the result of the
                                            // whole block write, not rtn from this single-word
                                            // attempt.
                                            _task.ComErrorLst.ErrorIndex[_task.ComErrorNo] = eRet;
                                            // 通信異常時の処理
                                            if (eRet == Ecst._ATStat)
                                            {
                                                // Only for an _ATStat block result are these command
                                                // codes mapped to memo indices 1 to 7. Any other
                                                // command leaves the memo slot as it was.
                                                switch (nCommAdd)
                                                {
                                                    case 0x05:
                                                        _task.ComErrorLst.MemoStrIndex[_task.ComErrorNo] = 1;
                                                        break;
                                                    case 0x07:
                                                        _task.ComErrorLst.MemoStrIndex[_task.ComErrorNo] = 7;
                                                        break;
                                                    case 0x38:
                                                        _task.ComErrorLst.MemoStrIndex[_task.ComErrorNo] = 2;
                                                        break;
                                                    case 0x3B:
                                                        _task.ComErrorLst.MemoStrIndex[_task.ComErrorNo] = 3;
                                                        break;
                                                    case 0x3E:
                                                        _task.ComErrorLst.MemoStrIndex[_task.ComErrorNo] = 4;
                                                        break;
                                                    case 0x48:
                                                        _task.ComErrorLst.MemoStrIndex[_task.ComErrorNo] = 5;
                                                        break;
                                                    case 0x59:
                                                        _task.ComErrorLst.MemoStrIndex[_task.ComErrorNo] = 6;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // Non-_ATStat failures always get memo index 0.
                                                _task.ComErrorLst.MemoStrIndex[_task.ComErrorNo] = 0;
                                            }
                                            // ComErrorNo counts the logged failures. It is reset
                                            // only on a rewrite request, so entries build up
                                            // across all items of the batch.
                                            _task.ComErrorNo = (UInt16)(_task.ComErrorNo + 1);
                                        }

                                        // The cursor advances the same way as during packing, so
                                        // the retry covers exactly the words that were packed.
                                        if (_NoCHFlg)
                                        {
                                            if (nDeviceNo_S >= 16)
                                            {
                                                break;
                                            }
                                            nDeviceNo_S = (UInt16)(nDeviceNo_S + 1);
                                        }
                                        else
                                        {
                                            if (nCHIndex_S >= 4)
                                            {
                                                if (nDeviceNo_S >= 16)
                                                {
                                                    break;
                                                }
                                                nDeviceNo_S = (UInt16)(nDeviceNo_S + 1);
                                                nCHIndex_S = 1;
                                            }
                                            else
                                            {
                                                nCHIndex_S = (UInt16)(nCHIndex_S + 1);
                                            }
                                        }
                                    }
                                }
                            }
                            // Download_WriteError is sticky: the first failure that is not ignored
                            // sets it, and later items do not clear it.
                            if (_task.Download_WriteError == false)
                            {
                                if (eRet != Ecst._OK)
                                {
                                    // Uses the same rule as the retry: _OutRange counts only for
                                    // items with ErrChk.
                                    if ((eRet != Ecst._OutRange || targetComs[j].ErrChk))
                                    {
                                        _task.Download_WriteError = true;
                                    }

                                }
                            }
                            // 書込み実行スピードを 50->250msに延伸しておく
                            // （より丁寧で確実な書込みとする為）
                            // デメリットは、normanルートでも各分類項目ごと（８データ， 62データ % ２・・・・）
                            // にトランザクションが回る為、
                            // 書込み項目が増えるほど処理全体が重くなることである
                            if (_task.QMC1MTTypeFlag && (_task.QMC1USBErrorFixFlag == false))
                            {
                                // Items are spaced 250 ms apart on the 1-minute type unless the
                                // USB fix flag is set, and 50 ms apart otherwise.
                                System.Threading.Thread.Sleep(250);
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(50);

                            }
                            // DoEvents pumps this worker thread's messages, which lets the form
                            // created here repaint and register cancel clicks.
                            System.Windows.Forms.Application.DoEvents();
                            // プログレスバーの値をフォームに受け渡す
                            _dProgressValue = (((j + 1) / (double)targetComs.Count) * 100);
                            f.ProgressValue = _dProgressValue;
                            // The cast truncates, so 37.5 is shown as "37%".
                            f.lblpercent.Text = (int)_dProgressValue + "% " + Properties.Resources.msg0181 + "...";

                        }
                    }
                }


                if (_bLoadingDisp)
                {
                    f.CloseScreen();
                }
                // If ComunicationError is set, the failure is also flagged to the communication
                // analyzer. msg150 is shown when write errors were logged, and msg144 when the
                // link failed with no write error flagged. Without a communication error, msg150
                // is shown only for logged write errors.
                if (_task.ComunicationError[nEqNo])
                {
                    _task.DownloadloadComunicationError = true;
                    _task.FormErrorUpdateReq = true; // 通信アナライザのフォームへ通信アナライザエラーがあることを知らせる
                    if (_task.Download_WriteError)
                    {
                        // 通常のエラー
                        if (_task.ComErrorNo != 0)
                        {
                            ErrMsg = string.Format(Properties.Resources.msg150);
                            System.Windows.Forms.MessageBox.Show(ErrMsg, Properties.Resources.msg000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        // 予期せぬエラー
                        LastErrMsg = string.Format(Properties.Resources.msg144);
                        System.Windows.Forms.MessageBox.Show(LastErrMsg, Properties.Resources.msg000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    if (_task.Download_WriteError)
                    {
                        if (_task.ComErrorNo != 0)
                        {
                            msg = string.Format(Properties.Resources.msg150);
                            System.Windows.Forms.MessageBox.Show(msg, Properties.Resources.msg000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                // Any exception ends the batch and shows its message with the method name as the
                // title. SendComplete and the flag clearing below still run.
                System.Windows.Forms.MessageBox.Show(msg, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            // SendComplete must run before the two flags are cleared, because it reads them to
            // decide whether to restore DataRD.
            SendComplete();
            if (_task.ComunicationError[nEqNo])
            {
                _task.ComunicationError[nEqNo] = false;
            }
            if (_task.Download_WriteError)
            {
                _task.Download_WriteError = false;
            }
        }
        /// <summary>
        /// Raises OnComplete, then either rolls DataRD back from DataTemporary when the batch had
        /// errors, or marks the data as loaded.
        /// </summary>
        private void SendComplete()
        {
            // Everything in this method, including the rollback and the status changes, runs only
            // when at least one handler is subscribed.
            if (_onComplete != null)
            {
                var e = new EventArgs();
                // Handlers run synchronously on the worker thread, before any rollback, so they
                // still see DataRD as it was written.
                _onComplete(this, e);
                string sDicKey;
                int nWordDataNum;
                UInt16 nErrIndex;
                System.UInt16 nDeviceNo;
                System.UInt16 nCHIndex;
                // The rollback covers every item in the full read list, not only the items that
                // were written in this batch.
                List<ComRWInf> targetComDatas = _task.GetItemList(EListType._AllRD, 0);
                if (_task.RDFStat == ERDFs._CopyData)
                {
                    // On errors in _CopyData mode, each word of each item is copied back from
                    // DataTemporary, undoing values that the write had changed.
                    if (_task.ComunicationError[_nWriteEqNo] || _task.Download_WriteError)
                    {
                        for (int j = 0; j < targetComDatas.Count; j++)
                        {
                            nDeviceNo = targetComDatas[j].nDeviceNo;
                            nCHIndex = targetComDatas[j].hundredsDigit;
                            nErrIndex = targetComDatas[j].nCom;
                            nWordDataNum = targetComDatas[j].DataNo;
                            for (UInt16 k = 0; k < nWordDataNum; k++)
                            {
                                sDicKey = Common.GetDicKey(nErrIndex, nDeviceNo, nCHIndex);
                                _task.DataRD[sDicKey] = _task.DataTemporary[sDicKey];
                                // This walk always uses four-channel stepping (channels 1 to 4,
                                // then the next device), whatever _NoCHFlg was for the write.
                                if (nCHIndex < 4)
                                {
                                    nCHIndex = (UInt16)(nCHIndex + 1);
                                }
                                else
                                {
                                    if (nDeviceNo >= 16)
                                    {
                                        break;
                                    }
                                    nDeviceNo = (UInt16)(nDeviceNo + 1);
                                    nCHIndex = 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        // On success the copied data is accepted as QMC file data: RDFStat and all
                        // 16 per-device statuses become _QMCFile, and a sub-display refresh is
                        // requested.
                        _task.ReadStat = true;
                        _task.RDFStat = ERDFs._QMCFile;
                        for (UInt16 j = 0; j < 16; j++)
                        {
                            _task.RDFStat_EachQTCDevice[j] = ERDFs._QMCFile;
                        }
                        _task.SubDispUpdateReq = true;
                    }
                }

                // A successful _CopyData pass has just set RDFStat to _QMCFile, so this block runs
                // only when the status was _ReadFile from the start.
                if (_task.RDFStat == ERDFs._ReadFile)
                {
                    // 通信エラーで
                    // データが上書きされていた場合はもとに戻す

                    if (_task.ComunicationError[_nWriteEqNo] || _task.Download_WriteError)
                    {
                        // Uses the same rollback from DataTemporary as in _CopyData mode, word by
                        // word with four-channel stepping.
                        for (int j = 0; j < targetComDatas.Count; j++)
                        {
                            nDeviceNo = targetComDatas[j].nDeviceNo;
                            nCHIndex = targetComDatas[j].hundredsDigit;
                            nErrIndex = targetComDatas[j].nCom;
                            nWordDataNum = targetComDatas[j].DataNo;
                            for (UInt16 k = 0; k < nWordDataNum; k++)
                            {
                                sDicKey = Common.GetDicKey(nErrIndex, nDeviceNo, nCHIndex);
                                _task.DataRD[sDicKey] = _task.DataTemporary[sDicKey];
                                if (nCHIndex < 4)
                                {
                                    nCHIndex = (UInt16)(nCHIndex + 1);
                                }
                                else
                                {
                                    if (nDeviceNo >= 16)
                                    {
                                        break;
                                    }
                                    nDeviceNo = (UInt16)(nDeviceNo + 1);
                                    nCHIndex = 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unlike the _CopyData case, the overall RDFStat is left at _ReadFile.
                        // Only the per-device statuses switch to _QMCFile.
                        _task.ReadStat = true;
                        for (UInt16 j = 0; j < 16; j++)
                        {
                            _task.RDFStat_EachQTCDevice[j] = ERDFs._QMCFile;
                        }
                        _task.SubDispUpdateReq = true;
                    }


                }
            }
        }
    }
}
