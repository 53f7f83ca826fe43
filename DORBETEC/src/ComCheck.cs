using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Media;
using DORBETEC.Properties;
using Microsoft.VisualBasic;
using System.Threading;

namespace DORBETEC
{
    /// <summary>
    /// Keeps no device data of its own: every read result and flag goes into the TaskMgr given to
    /// the constructor. Several methods send through _task.Sendcomm rather than calling this
    /// instance's ReadDT directly.
    /// </summary>
    public class ComCheck
    {
        /// <summary>
        /// Shared task state. The port objects QMCCom and DataUpdateCom, the open flags, the
        /// address table Com_Kmk and the result dictionaries all come from here, and every method
        /// dereferences it.
        /// </summary>
        private TaskMgr _task;
#pragma warning disable IDE1006 // 命名スタイル
        /// <summary>
        /// Lock object used by both SendDT and DataUpdateSendDT, so on threads that use this
        /// instance only one exchange, on either port, runs at a time.
        /// </summary>
        private object _lock;
#pragma warning restore IDE1006 // 命名スタイル

        // スレッド
        private ThreadWriteOneItem _writeOneItemThread_ReloadCommand = null;//CH切替え後コマンド用
        /// <summary>
        /// Assigned to DataUpdateCom.TimeOut before every DataUpdateSendDT exchange, replacing
        /// whatever value that port held.
        /// </summary>
        private readonly int DefaultTimeOut = 20000;

        // ビットデータ
        public ushort[] Bit =
        {
            0x1,    0x2,    0x4,    0x8,
            0x10,   0x20,   0x40,   0x80,
            0x100,  0x200,  0x400,  0x800,
            0x1000, 0x2000, 0x4000, 0x8000
        };

        /// <summary>
        /// Creates the lock per instance, so each ComCheck serialises only its own callers.
        /// </summary>
        public ComCheck(TaskMgr task)
        {
            _task = task;
            _lock = new object();
        }


#pragma warning disable IDE1006 // 命名スタイル
        /// <summary>
        /// Called after an exchange has failed. It takes no arguments and decides only from
        /// Information.Err().Number. It returns true when it has reported a port error or could not
        /// reopen the port, and false otherwise.
        /// </summary>
        public bool CommErrorShow()
#pragma warning restore IDE1006 // 命名スタイル
        {
            // Stays false for any error number other than 8018, 8021, 5 or 0. It also stays false
            // for number 0 when the port was not marked open or when a reopen succeeds.
            bool blrc = false;

            // For these three error numbers the port is marked closed, and while online the 2/4CH,
            // spec/standard and C5/MT reads are queued to run again. The message shows only if the
            // port was marked open, so it appears once per failure.
            if (Information.Err().Number == 8018 || Information.Err().Number == 8021 || Information.Err().Number == 5)
            {
                // The beep sounds on every call with one of these numbers, even when the message
                // is skipped because the port was already marked closed.
                SystemSounds.Beep.Play();
                if (_task.ComPortOpen)
                {
                    _task.ComPortOpen = false;
                    if (_task.OnlineStat == OnlineStatus._Online)
                    {
                        _task.ReReadQTC1_2or4CH_Flg = true;
                        _task.ReReadQTC1_SpecOrStandard_Flg = true;
                        _task.ReReadQMC1_C5OrMT_Flg = true;
                    }

                    // "通信ポートを開くことが出来ません。\n他のアプリケーションが通信ポートを使用していないか、\n10秒経過後に確認してください。"
                    string msg = string.Format("{0}\n{1}", Resources.msg005, Resources.msg007);
                    string msgtitle = Resources.msg000;
                    MessageBox.Show(msg, msgtitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                blrc = true;
            }
            else if (Information.Err().Number == 0)
            {
                // Error number 0 with the port marked open: the port is closed and reopened, with
                // timed retries before the method gives up.
                if (_task.ComPortOpen)
                {
                    try
                    {
                        // Closing first and clearing ComPortOpen lets the PortOpen below start
                        // from a closed port.
                        if (_task.QMCCom != null)
                        {
                            _task.QMCCom.PortClose();
                            _task.ComPortOpen = false;
                        }

                        bool openrc = _task.QMCCom.PortOpen();

                        // The first reopen failed. DoEvents lets pending window messages run
                        // before the blocking waits that follow, because Thread.Sleep freezes the
                        // calling thread. Before giving up, the worst case is 8 + 6 + 3 = 17
                        // seconds of sleep for the MT type and 8 + 3 = 11 seconds otherwise.
                        if (openrc == false)
                        {
                            _task.ComPortOpen = false;
                            Application.DoEvents();
                            // The MT type waits 8000 ms and retries once inside this branch. If
                            // that retry fails, it waits 6000 ms more and raises QMCResetFlg.
                            if (_task.QMC1MTTypeFlag)
                            {
                                Thread.Sleep(8000);
                                openrc = _task.QMCCom.PortOpen();
                                if (openrc == false)
                                {
                                    Thread.Sleep(6000);
                                    // OneItemWrite picks up QMCResetFlg, turns it into ReWriteFlg
                                    // and clears it.
                                    _task.QMCResetFlg = true;
                                }
                            }
                            else
                            {
                                // Non-MT types wait once for 8000 ms and go straight to the shared
                                // retry below.
                                Thread.Sleep(8000);
                            }

                            // Shared retry after either branch. This is the third open attempt for
                            // MT and the second for other types.
                            openrc = _task.QMCCom.PortOpen();
                            if (openrc == false)
                            {
                                _task.ComPortOpen = false;
                                Application.DoEvents();

                                // Last attempt, after a further 3000 ms.
                                Thread.Sleep(3000);
                                openrc = _task.QMCCom.PortOpen();

                                if (openrc == false)
                                {
                                    _task.ComPortOpen = false;
                                    // The flags and the message are set only while online. blrc is still
                                    // true in either case.
                                    if (_task.OnlineStat == OnlineStatus._Online)
                                    {
                                        _task.ReReadQTC1_2or4CH_Flg = true;
                                        _task.ReReadQTC1_SpecOrStandard_Flg = true;
                                        _task.ReReadQMC1_C5OrMT_Flg = true;
                                        // "通信ポートを開くことが出来ません。\n他のアプリケーションが通信ポートを使用していないか、\n10秒経過後に確認してください。"
                                        string msg = string.Format("{0}\n{1}", Resources.msg005, Resources.msg007);
                                        string msgtitle = Resources.msg000;
                                        MessageBox.Show(msg, msgtitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                    blrc = true;
                                }
                                else
                                {
                                    // Opened on the final try. blrc stays false and no reset flag
                                    // is raised on this path.
                                    _task.ComPortOpen = true;
                                }
                            }
                            else
                            {
                                // Opened on the retry after the long wait. For non-MT types
                                // QMCResetFlg is raised here; for MT it is raised only inside the
                                // branch above.
                                _task.ComPortOpen = true;
                                if (_task.QMC1MTTypeFlag == false)
                                {
                                    _task.QMCResetFlg = true;
                                }
                            }
                        }
                        else
                        {
                            // The first reopen succeeded, and only ComPortOpen changes.
                            _task.ComPortOpen = true;
                        }
                    }
                    catch
                    {
                        // Any exception during the close or a reopen is handled like the final
                        // failure. The port is marked closed, re-reads are queued when online, the
                        // message is shown and true is returned.
                        _task.ComPortOpen = false;
                        if (_task.OnlineStat == OnlineStatus._Online)
                        {
                            _task.ReReadQTC1_2or4CH_Flg = true;
                            _task.ReReadQTC1_SpecOrStandard_Flg = true;
                            _task.ReReadQMC1_C5OrMT_Flg = true;
                        }
                        // "通信ポートを開くことが出来ません。\n他のアプリケーションが通信ポートを使用していないか、\n10秒経過後に確認してください。"
                        string msg = string.Format("{0}\n{1}", Resources.msg005, Resources.msg007);
                        string msgtitle = Resources.msg000;
                        MessageBox.Show(msg, msgtitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        blrc = true;
                    }
                }
                else
                {
                    // Error number 0 with the port already marked closed: the port object is only
                    // closed if it exists, and false is returned.
                    if (_task.QMCCom != null)
                    {
                        _task.QMCCom.PortClose();
                    }
                }
            }

            return blrc;
        }

        /// <summary>
        /// レジスタ読み込みコマンド送信クラス
        /// </summary>
        /// <param name="szAddr">送信デバイス・アドレス</param>
        /// <param name="szItem">送信アイテム</param>
        /// <param name="sRetry">リトライ回数</param>
        /// <returns>受信データ</returns>
        //常用
        public string ReadDT(string szAddr, string szItem, short sRetry = 2)
        {
            string sdrc = string.Empty;
            // Single-register read. The count comes from the protocol settings' Datanum, not from
            // the caller, as do SubCode and ReadCode. When a caller passes a plain integer as the
            // third argument, it binds here as the retry count.
            sdrc = this.SendDT(szAddr, _task.OCK.Protocol.SubCode, _task.OCK.Protocol.ReadCode, szItem, string.Empty, sRetry, _task.OCK.Protocol.Datanum);
            return sdrc;
        }

        /// <summary>
        /// ブロックデータ読み込みコマンド送信クラス
        /// </summary>
        /// <param name="szAddr">送信デバイス・アドレス</param>
        /// <param name="szItem">送信アイテム</param>
        /// <param name="szDataNo">送信データ数</param>
        /// <param name="sRetry">リトライ回数</param>
        /// <returns></returns>
        public string ReadDT(string szAddr, string szItem, string szDataNo, short sRetry = 2)
        {
            string sdrc = string.Empty;
            // Block read. The caller supplies the word count as a four-digit hex string, as
            // OneItemRead builds it, and the byte count stays empty.
            sdrc = this.SendDT(szAddr, _task.OCK.Protocol.SubCode, _task.OCK.Protocol.BlkReadCode, szItem, string.Empty, sRetry, szDataNo);
            return sdrc;
        }

        /// <summary>
        /// レジスタ書き込みコマンド送信クラス
        /// </summary>
        /// <param name="szAddr">送信デバイス・アドレス</param>
        /// <param name="szItem">送信アイテム</param>
        /// <param name="szData">送信データ</param>
        /// <param name="sRetry">リトライ回数</param>
        /// <returns>受信データ</returns>
        public string WriteDT(string szAddr, string szItem, string szData, short sRetry = 2)
        {
            string sdrc = string.Empty;
            // Single write, using the protocol's Datanum as the count and no byte count.
            sdrc = this.SendDT(szAddr, _task.OCK.Protocol.SubCode, _task.OCK.Protocol.WriteCode, szItem, szData, sRetry, _task.OCK.Protocol.Datanum);
            return sdrc;
        }

        /// <summary>
        /// ブロックデータ書き込みコマンド送信クラス
        /// </summary>
        /// <param name="szAddr">送信デバイス・アドレス</param>
        /// <param name="szItem">送信アイテム</param>
        /// <param name="szData">送信データ</param>
        /// <param name="szDataNo">送信データ数</param>
        /// <param name="szByteNo">送信バイト数</param>
        /// <param name="sRetry">リトライ回数</param>
        /// <returns>受信データ</returns>
        public string WriteDT(string szAddr, string szItem, string szData, string szDataNo, string szByteNo, short sRetry = 3)
        {
            string sdrc = string.Empty;
            // Block write. It is the only overload whose retry default is three rather than two.
            sdrc = this.SendDT(szAddr, _task.OCK.Protocol.SubCode, _task.OCK.Protocol.BlkWriteCode, szItem, szData, sRetry, szDataNo, szByteNo);
            return sdrc;
        }

        /// <summary>
        /// プロトコルに基づいて作成されたコマンド送信クラス
        /// ※ 受信データのエラーチェック等未実施
        /// </summary>
        /// <param name="szAddr">送信相手アドレス</param>
        /// <param name="szSub">サブコード</param>
        /// <param name="szCmd">送信コマンド</param>
        /// <param name="szItem">送信アイテム</param>
        /// <param name="szData">送信データ</param>
        /// <param name="sRtry">リトライ回数（1～255 未入力の場合リトライ無し）</param>
        /// <param name="szDtnum">データ数</param>
        /// <param name="szBnum">バイト数</param>
        /// <returns>受信データ</returns>
        private string SendDT(string szAddr, string szSub, string szCmd, string szItem, string szData = "", short sRtry = 1, string szDtnum = "", string szBnum = "")
        {
            // Every failure path returns the empty string: not live, port could not be opened, or
            // the exchange threw. Callers pass whatever comes back to ComErrMk for classification.
            string backValue = string.Empty;

            // The lock also covers the reopen step, so two threads using this instance cannot
            // close and reopen the port at the same moment.
            lock (_lock)
            {
                // When the task is not live, nothing is sent and the port state is left as it was.
                if (_task.Live == false)
                {
                    return backValue;
                }

                // The ConnectChk-style methods set ComPortOpen to false before reading, which
                // sends their first read through this close-and-reopen step.
                if (_task.ComPortOpen == false)
                {
                    _task.QMCCom.PortClose();
                    bool openrc = _task.QMCCom.PortOpen();

                    if (openrc)
                    {
                        _task.ComPortOpen = true;
                    }
                    else
                    {
                        _task.ComPortOpen = false;
                        return string.Empty;
                    }
                }

                // Both buffers are emptied so that bytes left from an earlier exchange are not
                // read as part of this reply.
                _task.QMCCom.RecvBufClear();
                _task.QMCCom.SendBufClear();
                _task.QMCCom.EventsCheck = false;
                try
                {
                    // RWcomm receives every frame part. Callers later take individual words of the
                    // reply through QMCCom.GetNData with a 1-based index.
                    backValue = _task.QMCCom.RWcomm(szAddr, szSub, szCmd, szItem, szData, sRtry, szDtnum, szBnum);
                }
                catch (Exception)
                {

                    // 通信エラーチェック
                    this.CommErrorShow();

                    // ComPortOpen is not cleared here; CommErrorShow decides whether the port is
                    // marked closed.
                    return string.Empty;
                }
            }

            return backValue;
        }

        /// <summary>
        /// 共通読み込み関数
        /// </summary>
        /// <param name="nEqNo"></param>
        /// <param name="sznCom"></param>
        /// <param name="szDataNo"></param>
        /// <returns></returns>
#pragma warning disable IDE1006 // 命名スタイル
        public Ecst OneItemRead(int nEqNo, ushort sznCom, int szhundredsDigit, int szDataNo, int nDevice = 0, bool NoCHFlg = false)
#pragma warning restore IDE1006 // 命名スタイル
        {
            // Address of the target unit as text, upper-cased to match the hex strings built
            // below.
            string seCom_Adrs = _task.GetEqAddr(nEqNo);
            seCom_Adrs = seCom_Adrs.ToUpper();
            string stCom_RData = string.Empty;
            string stCom_Kmk;
            short tempAdrs;
            string sParaKey;                                                        // マルチキーのキー値
            string stCom_Datanum;

            // A count of zero still requests one word, but the store loop below then runs zero
            // times, so nothing is written to DataRD.
            if (szDataNo == 0)
            {
                stCom_Datanum = string.Format("{0:x4}", szDataNo + 1);       // 読み出しデータ数
                stCom_Datanum = stCom_Datanum.ToUpper();
            }
            else
            {
                stCom_Datanum = string.Format("{0:x4}", szDataNo);               // 読み出しデータ数
                stCom_Datanum = stCom_Datanum.ToUpper();
            }

            stCom_Kmk = _task.Com_Kmk[sznCom];
            // Base register of the item, parsed from its hex table entry; the device and channel
            // offset is added next. Example: base 0100 (256), nDevice 2 and channel 3 give 256 +
            // 4*2 + 3 - 1 = 266 in the per-channel case.
            tempAdrs = (short)API.ConvHexToInt(_task.Com_Kmk[sznCom]);
            if (NoCHFlg)
            {
                // Items without channels use one register per device, so the offset is nDevice +
                // szhundredsDigit - 1.
                tempAdrs = (short)(tempAdrs + (nDevice + szhundredsDigit - 1));
            }
            else
            {
                // Per-channel items have four registers per device, with channel numbers starting
                // at 1.
                tempAdrs = (short)(tempAdrs + ((ushort)4 * nDevice + szhundredsDigit - 1));
            }

            // Converted back to hex and left-padded to four digits, so 266 becomes 010A.
            stCom_Kmk = API.Right("0000" + API.ConvShortToHex(tempAdrs), 4);
            stCom_Kmk = stCom_Kmk.ToUpper();

            // 通信
            try
            {
                // Three retries here, one more than the block-read default.
                stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum, 3);
            }
            catch (Exception)
            {
                // 通信エラーチェック
                this.CommErrorShow();
            }

            // ComErrMk classifies the reply, including the empty string that SendDT returns on
            // failure.
            Ecst blrt = _task.ComErrMk(nEqNo, stCom_RData);
            if (blrt == Ecst._OK)
            {
                // 受信データ表示
                int DeviceCount = nDevice;
                int ChCount = szhundredsDigit;

                // Walks the returned words in order and gives each one a device and channel key.
                // The word index passed to GetNData starts at 1.
                for (ushort scCom_Data = 0; scCom_Data < szDataNo; scCom_Data++)
                {
                    ushort scKmkNo = sznCom;
                    short RDValue = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, scCom_Data + 1));

                    // Channel-less items advance the device for each word and keep the channel
                    // part of the key fixed at szhundredsDigit.
                    if (NoCHFlg)
                    {
                        //測定モニタ、モニタ、、mA出力設定、警報遅延・出力単位系 CH数なし
                        sParaKey = Common.GetDicKey(scKmkNo, (ushort)DeviceCount, (ushort)szhundredsDigit);
                        _task.DataRD[sParaKey] = RDValue;
                        _task.DataEmpty[sParaKey] = false;

                        // 16DEVICE分取得したら終了
                        if (DeviceCount >= 16)
                        {
                            // The loop stops once the word for device 16 has been stored.
                            break;
                        }

                        DeviceCount++;
                    }
                    else
                    {
                        //基本設定の場合 CH数あり
                        sParaKey = Common.GetDicKey(scKmkNo, (ushort)DeviceCount, (ushort)ChCount);
                        // When QTC42Ver for this device equals zero, items 222 to 224 take their
                        // values from DataDefaut instead of the reply. DataEmpty is still cleared
                        // in that case.
                        if (_task.QTC42Ver[DeviceCount] == 0)
                        {
                            ushort scKmkNo_1 = sznCom;
                            switch (scKmkNo_1)
                            {
                                case 222: //QTC1デバイス読込判定情報データの入力スパン上下値
                                case 223: //QTC1デバイス読込判定情報データの出力スパン上下値
                                case 224: //QTC1デバイス読込判定情報データの警報遅延・出力単位系
                                    _task.DataRD[sParaKey] = _task.DataDefaut[sParaKey];
                                    _task.DataEmpty[sParaKey] = false;
                                    break;
                                default:
                                    _task.DataRD[sParaKey] = RDValue;
                                    _task.DataEmpty[sParaKey] = false;
                                    break;
                            }
                        }
                        else
                        {
                            _task.DataRD[sParaKey] = RDValue;
                            _task.DataEmpty[sParaKey] = false;
                        }

                        // OutputType
                        if (sznCom == 135)
                        {
                            // Items 135 and 136 also copy each channel's stored value into
                            // OutPutTypeFlag or InPutTypeFlag, at column ChCount - 1, so channels
                            // 1 to 4 map to columns 0 to 3.
                            _task.OutPutTypeFlag[DeviceCount, ChCount - 1] = _task.DataRD[Common.GetDicKey(135, (ushort)DeviceCount, (ushort)ChCount)];
                        }

                        // InputType
                        if (sznCom == 136)
                        {
                            // Items 140, 141 and 138 below act only on the channel 1 word. They
                            // write into the nDevice slot given by the caller, not into the walked
                            // DeviceCount.
                            _task.InPutTypeFlag[DeviceCount, ChCount - 1] = _task.DataRD[Common.GetDicKey(136, (ushort)DeviceCount, (ushort)ChCount)];
                        }

                        // 加熱保温
                        if (sznCom == 140 && ChCount == 1)
                        {
                            // 加熱保温機能はCH１のみ ★★★
                            _task.HeaterTypeFlag[nDevice] = _task.DataRD[Common.GetDicKey(140, (ushort)DeviceCount, (ushort)ChCount)];
                        }

                        // イベント付加オプション
                        if (sznCom == 141 && ChCount == 1)
                        {
                            // CH１のみ ★★★
                            _task.EventOptionFlag[nDevice].IntData = _task.DataRD[Common.GetDicKey(141, (ushort)DeviceCount, (ushort)ChCount)];
                        }

                        // 通信オプション
                        if (sznCom == 138 && ChCount == 1)
                        {
                            // CH１のみ ★★★
                            _task.CommunnicationFlag[nDevice].IntData = _task.DataRD[Common.GetDicKey(138, (ushort)DeviceCount, (ushort)ChCount)];
                        }

                        // 型
                        if (sznCom == 171)
                        {
                            // Item 171 always reads key (171, 0, 1), whatever device the walk is
                            // on. It flips QMC1MTTypeFlag when the stored type moves between an MT
                            // number and anything else, and asks for a refresh of the type combo
                            // and, when node 12 is selected, of the sub display.
                            string sKey = Common.GetDicKey(171, 0, 1);
                            if (_task.DataRD[sKey] == _task.QMCPRSNo_MT || _task.DataRD[sKey] == _task.QMCPRSNo_MT_USB)
                            {
                                if (_task.QMC1MTTypeFlag == false)
                                {
                                    _task.QMC1MTTypeFlag = true;
                                    _task.NeedChangQMC1TypeCmbFlg = true;
                                    short nodeno = _task.SelectedNodeNo;
                                    if (nodeno == 12)
                                    {
                                        _task.SubDispUpdateReq = true;
                                        _task.DispUpdateReq_C5orMT = true;
                                    }
                                }
                            }
                            else
                            {
                                if (_task.QMC1MTTypeFlag == true)
                                {
                                    _task.QMC1MTTypeFlag = false;
                                    _task.NeedChangQMC1TypeCmbFlg = true;
                                    short nodeno = _task.SelectedNodeNo;
                                    if (nodeno == 12)
                                    {
                                        _task.SubDispUpdateReq = true;
                                        _task.DispUpdateReq_C5orMT = true;
                                    }
                                }
                            }
                        }

                        // 16DEVICE分取得したら終了
                        if (ChCount < 4)
                        {
                            // Channel walk: channels 1 to 4, then the next device. Example:
                            // starting at device 0 channel 3 with eight words gives (0,3), (0,4),
                            // (1,1) to (1,4), (2,1), (2,2).
                            ChCount++;
                        }
                        else
                        {
                            // The walk ends after channel 4 of device 16.
                            if (DeviceCount >= 16)
                            {
                                break;
                            }
                            DeviceCount++;
                            ChCount = 1;
                        }
                    }
                }
            }
            else if (blrt >= Ecst._OutRange)
            {
                // Classes from _OutRange upward set the unit's communication and option-read
                // errors. OptionChk watches ReadOptionError to stop its loop.
                _task.ComunicationError[nEqNo] = true;
                _task.ReadOptionError[nEqNo] = true;
                _task.ReadError = true;
            }

            // Returns only the classification; the values themselves are left in DataRD.
            return blrt;
        }

        /// <summary>
        /// 共通書き込み関数
        /// </summary>
        /// <param name="nEqNo"></param>
        /// <param name="sznCom"></param>
        /// <param name="nDevice"></param>
        /// <param name="szChNo"></param>
        /// <param name="szDataNo"></param>
        /// <param name="szData"></param>
        /// <returns></returns>
#pragma warning disable IDE1006 // 命名スタイル
        public Ecst OneItemWrite(int nEqNo, ushort sznCom, ushort nDevice, ushort szChNo, int szDataNo, string szData, bool bReadChk = true, bool NoCHFlg = false, bool ErrChk = true)
#pragma warning restore IDE1006 // 命名スタイル
        {
            // Item 42 gets a longer timeout of 2000 plus DeviceTimeout for the write. The finally
            // block below restores the configured timeout before the read-back.
            if (sznCom == 42)
            {
                _task.QMCCom.TimeOut = 2000 + _task.DeviceTimeout;
            }

            short tempAdrs;
            // Every read and write in this method goes to the address of unit nEqNo, upper-cased
            // like the other hex fields.
            string seCom_Adrs = _task.GetEqAddr(nEqNo);
            seCom_Adrs = seCom_Adrs.ToUpper();
            string stCom_Kmk = string.Empty;
            //
            // 機器アドレス
            tempAdrs = (short)API.ConvHexToInt(_task.Com_Kmk[sznCom]);
            // Item 179 is written at its table address with no device or channel offset.
            if (sznCom != 179)
            {
                if (NoCHFlg)
                {
                    tempAdrs = (short)(tempAdrs + (nDevice + szChNo - 1));
                }
                else
                {
                    tempAdrs = (short)(tempAdrs + ((ushort)4 * nDevice + szChNo - 1));
                }
            }

            // Same four-digit padding as in OneItemRead, so a computed 266 is sent as 010A.
            stCom_Kmk = API.Right("0000" + API.ConvShortToHex(tempAdrs), 4);
            stCom_Kmk = stCom_Kmk.ToUpper();

            // The word count is four hex digits, and the byte count below is two bytes per word:
            // four words give 0004 and 08. The x2 format grows past two digits once the count
            // exceeds 127.
            string stCom_Datanum = string.Format("{0:x4}", szDataNo);               // 書き込みデータ数
            stCom_Datanum = stCom_Datanum.ToUpper();

            string stCom_Bynum = string.Format("{0:x2}", 2 * szDataNo);             // 書き込みバイト数
            stCom_Bynum = stCom_Bynum.ToUpper();

            string stCom_RData = string.Empty;

            try
            {
                // The data string is upper-cased to match the other hex fields.
                szData = szData.ToUpper();
                // WriteDT goes through SendDT, which catches exchange exceptions itself and
                // returns empty. This catch therefore runs only for exceptions raised outside that
                // exchange, such as a null szData.
                stCom_RData = _task.Sendcomm.WriteDT(seCom_Adrs, stCom_Kmk, szData, stCom_Datanum, stCom_Bynum);
            }
            catch (Exception)
            {
                // If CommErrorShow raised QMCResetFlg while reopening, the flag is handed on as
                // ReWriteFlg and cleared.
                this.CommErrorShow();

                // タイミング
                if (_task.QMCResetFlg)
                {
                    _task.ReWriteFlg = true;
                    _task.QMCResetFlg = false;
                }
            }
            finally
            {
                // Runs on every path, so the item 42 timeout never outlives this write.
                _task.QMCCom.TimeOut = _task.OCK.Com.TimeOut;
            }

            // blrc keeps the write's own classification, which decides the error flags at the end.
            // blrt below holds the read-back and any later results.
            Ecst blrc = _task.ComErrMk(nEqNo, stCom_RData);

            // 書き込み確認
            if (blrc == Ecst._OK)
            {
                // The read-back reuses the same address and count, with the block-read default of
                // two retries.
                if (bReadChk)
                {
                    try
                    {
                        stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum);
                    }
                    catch (Exception)
                    {
                        // 通信エラーチェック
                        this.CommErrorShow();
                    }

                    Ecst blrt = _task.ComErrMk(nEqNo, stCom_RData);
                    if (blrt == Ecst._OK)
                    {
                        // 受信データ表示
                        int DeviceCount = nDevice;
                        int ChCount = szChNo;
                        for (ushort scCom_Data = 0; scCom_Data < szDataNo; scCom_Data++)
                        {
                            short RDValue = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, scCom_Data + 1));

                            string sParaKey = Common.GetDicKey(sznCom, (ushort)DeviceCount, (ushort)ChCount);
                            _task.DataRD[sParaKey] = RDValue;

                            // 16DEVICE分取得したら終了
                            if (ChCount < 4)
                            {
                                ChCount++;
                            }
                            else
                            {
                                if (DeviceCount >= 16)
                                {
                                    break;
                                }
                                DeviceCount++;
                                ChCount = 1;
                            }
                        }

                        // CHチェンジのときはコマンド送る
                        if (sznCom >= 203 && sznCom <= 218)
                        {
                            // Channel-change items 203 to 218: after the write, channel 1 of the
                            // item is polled until it reads 0 or a read fails or throws.
                            // QTCReloadFinishFlg is the loop's run flag, and r1Key uses
                            // DeviceCount as the walk above left it.
                            _task.QTCReloadFinishFlg = true;
                            string r1Key = Common.GetDicKey(sznCom, (ushort)DeviceCount, 1);
                            // Each pass reads the whole block again but checks only word 1.
                            // DoEvents lets the message loop run between polls.
                            while (_task.DataRD[r1Key] == 1 && _task.QTCReloadFinishFlg)
                            {
                                try
                                {
                                    stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum);
                                }
                                catch
                                {
                                    // An exception ends the loop after the current pass.
                                    _task.QTCReloadFinishFlg = false;
                                }

                                // ComErrMk classifies whatever stCom_RData holds at this point.
                                blrt = _task.ComErrMk(nEqNo, stCom_RData);
                                if (blrt == Ecst._OK)
                                {
                                    short r1 = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));
                                    _task.DataRD[r1Key] = r1;
                                    if (_task.DataRD[r1Key] == 0)
                                    {
                                        _task.QTCReloadFinishFlg = false;
                                    }
                                }
                                else
                                {
                                    _task.QTCReloadFinishFlg = false;
                                }

                                Application.DoEvents();
                            }
                        }

                        // OUT1-4
                        if (sznCom >= 4 && sznCom <= 7)
                        {
                            // OUT items 4 to 7 also re-read trend item 103 for the same device and
                            // channel. With node 1 selected and synchronisation set, every
                            // returned word is stored as channel index + 1 and mirrored into
                            // Mon1_StateFlag; otherwise only the first word is stored, under
                            // szChNo.
                            if (_task.SelectedNodeNo == 1 &&
                                _task.SynchronizationSetFlg == true)
                            {
                                //トレンド Trend
                                tempAdrs = (short)API.ConvHexToInt(_task.Com_Kmk[103]);
                                tempAdrs = (short)(tempAdrs + ((ushort)4 * nDevice + szChNo - 1));
                                stCom_Kmk = API.Right("0000" + API.ConvShortToHex(tempAdrs), 4);
                                stCom_Kmk = stCom_Kmk.ToUpper();

                                try
                                {
                                    // Exceptions from this read are ignored, and ComErrMk below
                                    // classifies the reply text.
                                    stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum);
                                }
                                catch
                                {
                                }

                                blrt = _task.ComErrMk(nEqNo, stCom_RData);
                                if (blrt == Ecst._OK)
                                {
                                    // 受信データ表示
                                    for (ushort scCom_Data = 0; scCom_Data < szDataNo; scCom_Data++)
                                    {
                                        short RDValue = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, scCom_Data + 1));

                                        ushort tempKmkNo = 103;//トレンド
                                        string sParaKey = Common.GetDicKey(tempKmkNo, nDevice, (ushort)(scCom_Data + 1));
                                        _task.DataRD[sParaKey] = RDValue;

                                        _task.Mon1_StateFlag[nDevice, scCom_Data].IntData = _task.DataRD[sParaKey];
                                        // 制御可能/不可能フラグクリア
                                        if (_task.Mon1_StateFlag[nDevice, scCom_Data].BitONCheck(0x0001))
                                        {
                                            // Bit 0x0001 of each state word sets or clears the
                                            // matching _ControlAllow_ProhibiteFlag entry.
                                            _task._ControlAllow_ProhibiteFlag[nDevice, scCom_Data] = true;
                                        }
                                        else
                                        {
                                            _task._ControlAllow_ProhibiteFlag[nDevice, scCom_Data] = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //トレンド Trend
                                stCom_Kmk = _task.Com_Kmk[103];
                                // Same per-channel address rule as above: the base of item 103
                                // plus 4 * nDevice + szChNo - 1.
                                tempAdrs = (short)API.ConvHexToInt(_task.Com_Kmk[103]);
                                tempAdrs = (short)(tempAdrs + ((ushort)4 * nDevice + szChNo - 1));
                                stCom_Kmk = API.Right("0000" + API.ConvShortToHex(tempAdrs), 4);
                                stCom_Kmk = stCom_Kmk.ToUpper();

                                try
                                {
                                    stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum);
                                }
                                catch
                                {
                                }

                                blrt = _task.ComErrMk(nEqNo, stCom_RData);
                                if (blrt == Ecst._OK)
                                {
                                    // 受信データ表示
                                    short RDValue = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));

                                    ushort tempKmkNo = 103;//トレンド
                                    // Key (103, nDevice, szChNo) holds the single stored word.
                                    // Channel szChNo maps to column szChNo - 1 of the state and
                                    // permission arrays.
                                    string sParaKey = Common.GetDicKey(tempKmkNo, (ushort)nDevice, szChNo);
                                    _task.DataRD[sParaKey] = RDValue;

                                    _task.Mon1_StateFlag[nDevice, szChNo - 1].IntData = _task.DataRD[sParaKey];
                                    // 制御可能/不可能フラグクリア
                                    if (_task.Mon1_StateFlag[nDevice, szChNo - 1].BitONCheck(0x0001))
                                    {
                                        _task._ControlAllow_ProhibiteFlag[nDevice, szChNo - 1] = true;
                                    }
                                    else
                                    {
                                        _task._ControlAllow_ProhibiteFlag[nDevice, szChNo - 1] = false;
                                    }
                                }
                            }
                        }

                        // For list-type items the device has to reload. The main display is
                        // disabled, a worker is started that writes 0001 to item 203 at channel 1,
                        // and this method pumps messages until that worker finishes.
                        if (_task.GetEListType(sznCom) != EListType._OneKmk)//１項目の時は下記処理不要
                        {
                            _task.ComboxUpdateDataFlg = true;
                            _task.MainDispEnable = false;
                            //QTC1へリロードコマンドを送る
                            _task.QTCReloadSendFinishFlg = true;
                            try
                            {
                                // UpdateFromQTCReq builds the reload write itself and returns at
                                // once, without waiting for the worker.
                                UpdateFromQTCReq(nEqNo, 203, nDevice, 1, 1);
                            }
                            catch //送信側
                            {
                                // If starting the worker throws, the flags are reset here, so the
                                // wait loop below ends immediately.
                                _task.MainDispEnable = true;
                                _task.QTCReloadSendFinishFlg = false;
                                _task.ComboxUpdateDataFlg = false;
                            }

                            // Ends only when _writeOneItemThread_ReloadCommand_OnComplete or the
                            // catch above clears QTCReloadSendFinishFlg.
                            while (_task.QTCReloadSendFinishFlg)
                            {
                                Application.DoEvents();
                            }

                            //リロードが完了しているか確認
                            tempAdrs = (short)API.ConvHexToInt(_task.Com_Kmk[221]);
                            // Item 221 is read at its table address with no device offset. Its
                            // first word is tested below with Bit[nDevice].
                            stCom_Kmk = API.Right("0000" + API.ConvShortToHex(tempAdrs), 4);
                            stCom_Kmk = stCom_Kmk.ToUpper();

                            //リロード完了を待つ
                            try
                            {
                                // The read uses the caller's word count, but only word 1 is
                                // stored, under key (221, 0, 1), and copied into QMC_reloadflag.
                                stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum);
                            }
                            catch
                            {
                                _task.MainDispEnable = true;
                                _task.ComboxUpdateDataFlg = false;
                            }

                            blrt = _task.ComErrMk(nEqNo, stCom_RData);
                            if (blrt == Ecst._OK)
                            {
                                // Example: a flag word of 0x0009 with nDevice 3 tests Bit[3] =
                                // 0x0008, which is set, so the loop below runs. It ends once a
                                // read returns a word such as 0x0001.
                                short tempValue = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));
                                string sParaKey = Common.GetDicKey(221, 0, 1);
                                _task.DataRD[sParaKey] = tempValue;
                                _task.QMC_reloadflag.IntData = _task.DataRD[sParaKey];
                            }

                            // Waits until this device's bit in the reload word clears.
                            // Bit[nDevice] needs nDevice in 0..15. A read without an answer ends
                            // the wait.
                            while (_task.QMC_reloadflag.BitONCheck(Bit[nDevice]))
                            {
                                Application.DoEvents();
                                //リロード完了を待つ
                                try
                                {
                                    stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum);
                                }
                                catch
                                {
                                    _task.MainDispEnable = true;
                                    _task.ComboxUpdateDataFlg = false;
                                }
                                // Any class other than OK or _NonRespon keeps the loop polling
                                // with the flag word last stored.
                                blrt = _task.ComErrMk(nEqNo, stCom_RData);
                                if (blrt == Ecst._OK)
                                {
                                    short tempValue = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));
                                    string sParaKey = Common.GetDicKey(221, 0, 1);
                                    _task.DataRD[sParaKey] = tempValue;
                                    _task.QMC_reloadflag.IntData = _task.DataRD[sParaKey];
                                }
                                else if (blrt == Ecst._NonRespon)
                                {
                                    // A non-response ends the wait. After the wait,
                                    // ThreadReadStart re-reads the item list that belongs to this
                                    // item's list type.
                                    break;
                                }
                            }//while (_task.QMC_reloadflag.BitONCheck(Bit[nDevice]))

                            // 基本設定表示
                            _task.ThreadReadStart(nEqNo, _task.GetItemList(_task.GetEListType(sznCom)), true, nDevice, false, true);
                        }
                    }
                    else if (blrt >= Ecst._OutRange)
                    {
                        // Read-back errors set only ReadError; the flags below still follow the
                        // write's own result.
                        _task.ReadError = true;
                    }
                }
            }

            // Errors from _OutRange through _KeyStat are write errors. A plain _OutRange
            // counts only when ErrChk is set, so callers can write values that may be refused
            // without raising a flag.
            if (blrc >= Ecst._OutRange && blrc <= Ecst._KeyStat)
            {
                if (blrc != Ecst._OutRange || ErrChk)
                {
                    _task.Download_WriteError = true;
                    _task.WriteError = true;
                }
            }
            else if (blrc >= Ecst._NonRespon)
            {
                // Any class outside the range above and at or beyond _NonRespon marks a
                // communication error for the unit and a write error.
                _task.ComunicationError[nEqNo] = true;
                _task.WriteError = true;
            }

            // Returns the write's classification; read-back and reload results are not part of it.
            return blrc;
        }

        /// <summary>
        /// Starts a ThreadWriteOneItem that writes 0001 to item 203 of one device, then returns
        /// without waiting. Completion arrives through
        /// _writeOneItemThread_ReloadCommand_OnComplete. The item number and data are set here;
        /// only _nEqNo, nDevice and _szCHNo come from the arguments.
        /// </summary>
        public void UpdateFromQTCReq(int _nEqNo, ushort _sznCom, ushort nDevice, ushort _szCHNo, int szDataNo)
        {
            // Any earlier reload worker is detached first and then aborted. Its completion can
            // then no longer reach the handler and clear the flag meant for the new worker.
            if (_writeOneItemThread_ReloadCommand != null)
            {
                _writeOneItemThread_ReloadCommand.OnComplete -= new EventHandler(_writeOneItemThread_ReloadCommand_OnComplete);
                _writeOneItemThread_ReloadCommand.WriteAbort();
                _writeOneItemThread_ReloadCommand = null;
            }
            _writeOneItemThread_ReloadCommand = new ThreadWriteOneItem(_task);
            _writeOneItemThread_ReloadCommand.LoadingDisp = true;//読み込みでwait入れる

            //書き込みデータ（リロードコマンド）
            List<ComWriteInf> ComWrite = new List<ComWriteInf>();
            // A single entry is queued, so the worker performs exactly one write.
            ComWrite.Clear();
            // 書き込み用構造体に格納
            ComWriteInf comWriteInf;
            comWriteInf.nCom = 203;
            comWriteInf.hundredsDigit = _szCHNo;
            comWriteInf.DataNo = 1;
            // 500 / 2 gives 250, in whatever unit ThreadWriteOneItem uses for TimeOut.
            comWriteInf.TimeOut = 500 / 2;
            comWriteInf.szData = "0001";
            // nDeviceNo and hundredsDigit select the device and channel that the worker addresses.
            comWriteInf.nDeviceNo = nDevice;

            ComWrite.Add(comWriteInf);

            // The handler is subscribed after SetParameter and before WriteStart, so it is in
            // place for any completion that WriteStart raises.
            _writeOneItemThread_ReloadCommand.SetParameter(_nEqNo, ComWrite, nDevice, false, true);
            _writeOneItemThread_ReloadCommand.OnComplete += new EventHandler(_writeOneItemThread_ReloadCommand_OnComplete);
            _writeOneItemThread_ReloadCommand.WriteStart();
        }

        /// <summary>
        /// Clears QTCReloadSendFinishFlg, which releases the wait loop in OneItemWrite, then drops
        /// the worker reference so that the next UpdateFromQTCReq finds none to abort.
        /// </summary>
        public void _writeOneItemThread_ReloadCommand_OnComplete(object sender, EventArgs e)
        {
            _task.QTCReloadSendFinishFlg = false;
            // Removing a new delegate works because delegates for the same method and target
            // compare equal.
            _writeOneItemThread_ReloadCommand.OnComplete -= new EventHandler(_writeOneItemThread_ReloadCommand_OnComplete);
            _writeOneItemThread_ReloadCommand = null;
        }

        // オプション確認
        internal short OptionChk(int nEqNo = 999, int devices = 0, bool AllFlg = false)
        {
            // Result codes: 0 when no device was checked or a read failed, 1 when a device's
            // options differ from its reference source, and 2 when every checked device matched.
            short rt = 0;
            short nkind = 0;
            // Reference output and input kinds for channels 1 to 4, with nkind as the heater kind.
            // They are filled from the source chosen for each device and keep the previous
            // device's values when the source status matches no case.
            short[] coutkind = new short[4];
            short[] ctinkind = new short[4];

            int max;
            int loop;
            // With AllFlg all 16 slots are walked: slot i is skipped when DataConnect[i] is false,
            // and the device number used is OCK.Connectdevice[i]. Without AllFlg, only the given
            // device is checked.
            if (AllFlg)
            {
                max = 16;
            }
            else
            {
                max = 1;
                loop = devices;
            }
            try
            {
                // Cleared before the loop, so only reads made by this call can stop it.
                // OneItemRead sets it for classes from _OutRange upward.
                _task.ReadOptionError[nEqNo] = false;
                for (int i = 0; i < max; i++)
                {
                    if (AllFlg)
                    {
                        loop = _task.OCK.Connectdevice[i];
                        if (!_task.DataConnect[i])
                        {
                            continue;
                        }
                    }
                    else
                    {
                        loop = devices;
                        if (!_task.DataConnect[loop])
                        {
                            continue;
                        }
                    }

                    // Four channels each of output type, input type, heater and event option are
                    // read into DataRD, starting at channel 1. The reads of items 135 and 136 also
                    // refresh OutPutTypeFlag and InPutTypeFlag.
                    _task.Sendcomm.OneItemRead(nEqNo, 135, 1, 4, loop);
                    _task.Sendcomm.OneItemRead(nEqNo, 136, 1, 4, loop);
                    _task.Sendcomm.OneItemRead(nEqNo, 140, 1, 4, loop);
                    _task.Sendcomm.OneItemRead(nEqNo, 141, 1, 4, loop);

                    // A read error ends the whole check with 0 and resets the error flag.
                    if (_task.ReadOptionError[nEqNo])
                    {
                        rt = 0;
                        _task.ReadOptionError[nEqNo] = false;
                        break;
                    }

                    // 一致チェック
                    switch (_task.RDFStat_EachQTCDevice[loop])
                    {
                        // Every source dictionary uses the same keys as DataRD, so the comparison
                        // below pairs values key for key.
                        case ERDFs._CopyData:
                            // コピーファイル
                            for (int sCount = 0; sCount < 4; sCount++)
                            {
                                coutkind[sCount] = _task.DataCopy[Common.GetDicKey(135, loop, sCount + 1)];
                                ctinkind[sCount] = _task.DataCopy[Common.GetDicKey(136, loop, sCount + 1)];
                            }

                            nkind = _task.DataCopy[Common.GetDicKey(140, loop, 1)];
                            // イベント付加オプション
                            _ =_task.DataCopy[Common.GetDicKey(141, loop, 1)];
                            break;
                        case ERDFs._ReadFile:
                            // 読込ファイル
                            for (int sCount = 0; sCount < 4; sCount++)
                            {
                                coutkind[sCount] = _task.DataRead[Common.GetDicKey(135, loop, sCount + 1)];
                                ctinkind[sCount] = _task.DataRead[Common.GetDicKey(136, loop, sCount + 1)];
                            }

                            nkind = _task.DataRead[Common.GetDicKey(140, loop, 1)];
                            // イベント付加オプション
                            _ = _task.DataRead[Common.GetDicKey(141, loop, 1)];
                            break;
                        case ERDFs._NoneFile:
                            // 未読込ファイル
                            for (int sCount = 0; sCount < 4; sCount++)
                            {
                                coutkind[sCount] = _task.DataDefaut[Common.GetDicKey(135, loop, sCount + 1)];
                                ctinkind[sCount] = _task.DataDefaut[Common.GetDicKey(136, loop, sCount + 1)];
                            }

                            nkind = _task.DataDefaut[Common.GetDicKey(140, loop, 1)];
                            // イベント付加オプション
                            _ = _task.DataDefaut[Common.GetDicKey(141, loop, 1)];
                            break;
                        // With _QMCFile the reference is DataRD itself. The kinds then always
                        // equal the values just read, and only the 4CH/2CH check can differ.
                        case ERDFs._QMCFile:
                            // QMC内ファイル
                            for (int sCount = 0; sCount < 4; sCount++)
                            {
                                coutkind[sCount] = _task.DataRD[Common.GetDicKey(135, loop, sCount + 1)];
                                ctinkind[sCount] = _task.DataRD[Common.GetDicKey(136, loop, sCount + 1)];
                            }

                            nkind = _task.DataRD[Common.GetDicKey(140, loop, 1)];
                            // イベント付加オプション
                            _ = _task.DataRD[Common.GetDicKey(141, loop, 1)];
                            break;
                        case ERDFs._ScreenSettingValue:
                            // 画面設定値
                            for (int sCount = 0; sCount < 4; sCount++)
                            {
                                coutkind[sCount] = _task.DataScreenSetting[Common.GetDicKey(135, loop, sCount + 1)];
                                ctinkind[sCount] = _task.DataScreenSetting[Common.GetDicKey(136, loop, sCount + 1)];
                            }

                            nkind = _task.DataScreenSetting[Common.GetDicKey(140, loop, 1)];
                            // イベント付加オプション
                            _ = _task.DataScreenSetting[Common.GetDicKey(141, loop, 1)];
                            break;
                    }

                    // 加熱保温オプション確認
                    if (nkind == _task.DataRD[Common.GetDicKey(140, loop, 1)] &&
                        coutkind[0] == _task.DataRD[Common.GetDicKey(135, loop, 1)] &&
                        coutkind[1] == _task.DataRD[Common.GetDicKey(135, loop, 2)] &&
                        coutkind[2] == _task.DataRD[Common.GetDicKey(135, loop, 3)] &&
                        coutkind[3] == _task.DataRD[Common.GetDicKey(135, loop, 4)] &&
                        ctinkind[0] == _task.DataRD[Common.GetDicKey(136, loop, 1)] &&
                        ctinkind[1] == _task.DataRD[Common.GetDicKey(136, loop, 2)] &&
                        ctinkind[2] == _task.DataRD[Common.GetDicKey(136, loop, 3)] &&
                        ctinkind[3] == _task.DataRD[Common.GetDicKey(136, loop, 4)]
                        && _task.Sendcomm.QTC1_4CHor2CHCheck(loop) == _task.QTC1CH4Flg[loop])
                    {
                        // Full match: the heater kind, four output kinds, four input kinds and the
                        // 4CH/2CH result all agree. Each QTC1_4CHor2CHCheck call is a separate
                        // 64-word read from the unit.
                        rt = 2;
                        continue;
                    }
                    else
                    {
                        // Partial match: heater, inputs and the 4CH/2CH result agree. Output kinds
                        // may then differ only within the same group, either below 4 or from 4 up.
                        if (nkind == _task.DataRD[Common.GetDicKey(140, loop, 1)] &&
                            ctinkind[0] == _task.DataRD[Common.GetDicKey(136, loop, 1)] &&
                            ctinkind[1] == _task.DataRD[Common.GetDicKey(136, loop, 2)] &&
                            ctinkind[2] == _task.DataRD[Common.GetDicKey(136, loop, 3)] &&
                            ctinkind[3] == _task.DataRD[Common.GetDicKey(136, loop, 4)]
                            && _task.Sendcomm.QTC1_4CHor2CHCheck(loop) == _task.QTC1CH4Flg[loop])
                        {
                            bool[] SkipFlag = new bool[4];

                            for (ushort sCount = 0; sCount < 4; sCount++)
                            {
                                // Example: reference 2 and device 3 are both below 4 and pass.
                                // Reference 2 and device 5 fall into different groups, so SkipFlag
                                // is set and the result becomes 1.
                                if (coutkind[sCount] < 4 &&
                                    _task.DataRD[Common.GetDicKey(135, loop, sCount + 1)] < 4)
                                {
                                    SkipFlag[sCount] = false;
                                }
                                else if (coutkind[sCount] >= 4 &&
                                        _task.DataRD[Common.GetDicKey(135, loop, sCount + 1)] >= 4)
                                {
                                    SkipFlag[sCount] = false;
                                }
                                else
                                {
                                    SkipFlag[sCount] = true;
                                }
                            }
                            // A group change on any channel makes the whole device a mismatch.
                            bool bSkipFlag = false;
                            for (ushort sCount = 0; sCount < 4; sCount++)
                            {
                                if (SkipFlag[sCount])
                                {
                                    bSkipFlag = true;
                                }
                            }

                            if (bSkipFlag)
                            {
                                rt = 1;
                                break;
                            }
                            else
                            {
                                rt = 2;
                                continue;
                            }
                        }
                        else
                        {
                            // Heater, input or channel-count mismatch: the check stops at this
                            // device with 1.
                            rt = 1;
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Exceptions are swallowed, so rt is whatever was set before the throw.
            return rt;
        }

        /// <summary>
        /// Probes the unit at OCK.ConnectNo in this order: type number (item 171), firmware version
        /// (item 172 via QMC1VersionChk), connected devices (item 220), each device's version, then
        /// unit status (item 219). nEqNo is used only for ComErrMk. Returns 0 if the first read
        /// fails, 1 for an unknown type or an unconfirmed type change, and 2 once the type is
        /// accepted.
        /// </summary>
        internal short ConnectChk(int nEqNo = 999, bool startRead = false)
        {
            short rt = 0;
            ushort kmkno;

            string stCom_Kmk;
            try
            {
                kmkno = 171;                                                            // QMCタイプ番号読込
                stCom_Kmk = _task.Com_Kmk[kmkno];
                string stCom_Datanum = string.Format("{0:x4}", 1);                    // 読み取りデータ数
                stCom_Datanum = stCom_Datanum.ToUpper();

                // Forces SendDT to close and reopen the port before the first read.
                _task.ComPortOpen = false;

                //通信アドレス
                string seCom_Adrs = _task.GetEqAddr(_task.OCK.ConnectNo);
                seCom_Adrs = seCom_Adrs.ToUpper();

                string stCom_RData;
                ushort us_DataCount = 0;
                // Key (171, 0, 1) is the same key that OneItemRead checks for item 171.
                string sParaKey = Common.GetDicKey(kmkno, us_DataCount, 1);

                // 通信
                try
                {
                    // The one-word count built above is reused for every read in this method.
                    stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum, 3);
                }
                catch (Exception)
                {
                    // 通信エラーチェック
                    this.CommErrorShow();

                    return rt;
                }

                Ecst blrt = _task.ComErrMk(nEqNo, stCom_RData);
                if (blrt == Ecst._OK)
                {
                    _task.DataRD[sParaKey] = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));

                    // Only these four type numbers are accepted; any other number returns 1
                    // without touching the type flags.
                    if (_task.DataRD[sParaKey] == _task.QMCPRSNo ||
                        _task.DataRD[sParaKey] == _task.QMCPRSNo_USB ||
                        _task.DataRD[sParaKey] == _task.QMCPRSNo_MT ||
                        _task.DataRD[sParaKey] == _task.QMCPRSNo_MT_USB)
                    {
                        // USBオプション(QMC1+USB)
                        if (_task.DataRD[sParaKey] == _task.QMCPRSNo_USB ||
                            _task.DataRD[sParaKey] == _task.QMCPRSNo_MT_USB)
                        {
                            _task.USBFlg = true;
                        }
                        else
                        {
                            _task.USBFlg = false;
                        }

                        // Cx/MT判定
                        if (_task.DataRD[sParaKey] == _task.QMCPRSNo_MT || _task.DataRD[sParaKey] == _task.QMCPRSNo_MT_USB)
                        {
                            if (_task.QMC1MTTypeFlag == false)
                            {
                                // Without startRead, a change between MT and non-MT returns 1 and
                                // leaves every flag unchanged.
                                if (startRead == false)
                                {
                                    return 1;
                                }
                                // With startRead the change is recorded in QMC1MTTypeFlag and in
                                // the saved QMC1Type text. A refresh of the type combo is
                                // requested, and on node 12 also of the sub display.
                                _task.QMC1MTTypeFlag = true;
                                _task.SystemXML.Paramater.QMC1Type = "QMC1-MT";
                                _task.NeedChangQMC1TypeCmbFlg = true;
                                short nodeno = _task.SelectedNodeNo;
                                if (nodeno == 12)
                                {
                                    _task.SubDispUpdateReq = true;
                                    _task.DispUpdateReq_C5orMT = true;
                                }
                            }
                            // QMC1VersionChk stores the version word under (172, 0, 1) and returns
                            // 2 on success. For MT, QMC1USBErrorFixFlag needs a version above hex
                            // 12 and QTCVerupSupportQMCVersionFlag needs at least hex 14. When the
                            // version read fails, both flags keep their earlier values.
                            if (QMC1VersionChk(_task.OCK.ConnectNo) == 2)
                            {
                                sParaKey = Common.GetDicKey(172, 0, 1);
                                _task.QMC1USBErrorFixFlag = _task.DataRD[sParaKey] > API.ConvHexToInt("12");
                                _task.QTCVerupSupportQMCVersionFlag = _task.DataRD[sParaKey] >= API.ConvHexToInt("14");
                            }
                        }
                        else
                        {
                            if (_task.QMC1MTTypeFlag == true)
                            {
                                if (startRead == false)
                                {
                                    return 1;
                                }
                                _task.QMC1MTTypeFlag = false;
                                _task.SystemXML.Paramater.QMC1Type = "QMC1-Cx";
                                _task.NeedChangQMC1TypeCmbFlg = true;
                                short nodeno = _task.SelectedNodeNo;
                                if (nodeno == 12)
                                {
                                    _task.SubDispUpdateReq = true;
                                    _task.DispUpdateReq_C5orMT = true;
                                }
                            }
                            if (QMC1VersionChk(_task.OCK.ConnectNo) == 2)
                            {
                                sParaKey = Common.GetDicKey(172, 0, 1);
                                // Same two tests with the non-MT thresholds, hex 6 and hex 8.
                                _task.QMC1USBErrorFixFlag = _task.DataRD[sParaKey] > API.ConvHexToInt("6");
                                _task.QTCVerupSupportQMCVersionFlag = _task.DataRD[sParaKey] >= API.ConvHexToInt("8");
                            }
                        }

                        // From here the result stays 2, even if the following reads fail or throw.
                        rt = 2;
                        _task.DataEmpty[sParaKey] = false;

                        // 接続情報
                        kmkno = 220;                                                            // QTC1接続情報読込
                        // The connection word of item 220 is stored under key (220, 0, 1) and
                        // decoded into DataConnect.
                        stCom_Kmk = _task.Com_Kmk[kmkno];
                        sParaKey = Common.GetDicKey(kmkno, us_DataCount, 1);
                        try
                        {
                            stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum, 3);
                        }
                        catch (Exception)
                        {
                            // 通信エラーチェック
                            this.CommErrorShow();

                            return rt;
                        }

                        blrt = _task.ComErrMk(nEqNo, stCom_RData);
                        if (blrt == Ecst._OK)
                        {
                            //QMCの接続情報を格納 QMCフラグはDataRD160で決め打ち
                            _task.DataRD[sParaKey] = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));
                            _task.QMC_connectflag.IntData = _task.DataRD[sParaKey];
                            // Bit[i] is 1 shifted left by i, so a word of 0x0005 marks slots 0 and
                            // 2 connected and all the others not.
                            for (int i = 0; i < 16; i++)
                            {
                                if (_task.QMC_connectflag.BitONCheck(Bit[i]))
                                {
                                    _task.DataConnect[i] = true;
                                }
                                else
                                {
                                    _task.DataConnect[i] = false;
                                }
                            }
                        }
                        else
                        {
                            // Without a valid reply every slot is marked disconnected, which also
                            // sends each slot to FromV200 in the loop below.
                            _task.DataEmpty[sParaKey] = true;
                            for (int i = 0; i < 16; i++)
                            {
                                _task.DataConnect[i] = false;
                            }
                        }

                        // Version class per slot. When QTCVerupSupportQMCVersionFlag is false,
                        // every slot is BeforeV200; when it is true, slots that are not connected
                        // get FromV200.
                        for (int i = 0; i < 16; i++)
                        {
                            //QTC1のバージョン番号確認 値を記録
                            if (_task.QTCVerupSupportQMCVersionFlag == true)
                            {
                                if (_task.DataConnect[i])
                                {
                                    // Each call reads 64 words and takes this slot's own word. A
                                    // failed read gives 0, which falls into BeforeV200 below.
                                    _task.RD_VER_number[i] = QTC1_42VersionChk(i);
                                    // The spec type numbers force BeforeV200 whatever the version.
                                    // QTC1_42PRSChk may run twice in this condition, each time as
                                    // a separate 64-word read.
                                    if (QTC1_42PRSChk(i) == _task.QTCPRSNo_Spec || QTC1_42PRSChk(i) == _task.QTCPRSNo_USB_Spec)
                                    {
                                        _task.QTC42Ver[i] = QTC1DeviceVer._QTC42_BeforeV200;
                                    }
                                    else
                                    {
                                        // Version words below 512 count as BeforeV200, and 512 or
                                        // more as FromV200.
                                        if (_task.RD_VER_number[i] < 512)
                                        {
                                            _task.QTC42Ver[i] = QTC1DeviceVer._QTC42_BeforeV200;
                                        }
                                        else
                                        {
                                            _task.QTC42Ver[i] = QTC1DeviceVer._QTC42_FromV200;
                                        }
                                    }
                                }
                                else
                                {
                                    _task.QTC42Ver[i] = QTC1DeviceVer._QTC42_FromV200;
                                }
                            }
                            else
                            {
                                _task.QTC42Ver[i] = QTC1DeviceVer._QTC42_BeforeV200;
                            }
                        }

                        // 24V/100V判定
                        kmkno = 219;                                                            // QMC装置状態読込
                        // Unit status word of item 219: a set bit 0x4000 clears QMC1_24VFlg and a
                        // clear bit sets it. A failed read also leaves the flag false.
                        stCom_Kmk = _task.Com_Kmk[kmkno];
                        sParaKey = Common.GetDicKey(kmkno, us_DataCount, 1);
                        try
                        {
                            stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum, 3);
                        }
                        catch (Exception)
                        {
                            // 通信エラーチェック
                            this.CommErrorShow();

                            return rt;
                        }

                        blrt = _task.ComErrMk(nEqNo, stCom_RData);
                        if (blrt == Ecst._OK)
                        {
                            _task.DataRD[sParaKey] = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));

                            _task.QMC_flag.IntData = _task.DataRD[sParaKey];
                            if (_task.QMC_flag.BitONCheck(0x4000))
                            {
                                _task.QMC1_24VFlg = false;
                            }
                            else
                            {
                                _task.QMC1_24VFlg = true;
                            }
                        }
                        else
                        {
                            _task.DataEmpty[sParaKey] = true;
                            _task.QMC1_24VFlg = false;
                        }
                    }
                    else
                    {
                        // QMCタイプ番号が異常
                        rt = 1;
                    }
                }
                else
                {
                    // The first read failed: the type key is marked empty, every slot is marked
                    // disconnected, and 0 is returned.
                    _task.DataEmpty[sParaKey] = true;
                    for (int i = 0; i < 16; i++)
                    {
                        _task.DataConnect[i] = false;
                    }
                }
            }
            catch (Exception e)
            {
                // Any other exception shows its message, titled with this method's name, and
                // returns rt as it stood.
                string line = e.Message;
                MessageBox.Show(line, MethodBase.GetCurrentMethod().Name);
            }

            return rt;
        }

        /// <summary>
        /// Same probe as ConnectChk as far as the per-device versions, but with no startRead gate,
        /// no saved type text, no item 219 read and no unknown-type result. Returns BeforeV200 only
        /// when QTCVerupSupportQMCVersionFlag is false once the connection read has been handled.
        /// Every other path, failures included, returns FromV200.
        /// </summary>
        internal QTC1DeviceVer VerConnectChk(int nEqNo = 999)
        {
            QTC1DeviceVer rt = QTC1DeviceVer._QTC42_FromV200;
            ushort kmkno;

            string stCom_Kmk;

            try
            {
                kmkno = 171;
                stCom_Kmk = _task.Com_Kmk[kmkno];
                string stCom_Datanum = string.Format("{0:x4}", 1);
                stCom_Datanum = stCom_Datanum.ToUpper();
                // Forces SendDT to reopen the port before the type read.
                _task.ComPortOpen = false;

                string seCom_Adrs = _task.GetEqAddr(_task.OCK.ConnectNo);
                seCom_Adrs = seCom_Adrs.ToUpper();

                string stCom_RData;
                ushort us_DataCount = 0;
                string sParaKey = Common.GetDicKey(kmkno, us_DataCount, 1);

                // 通信
                try
                {
                    stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum, 3);
                }
                catch (Exception)
                {
                    // 通信エラーチェック
                    this.CommErrorShow();

                    return rt;
                }

                Ecst blrt = _task.ComErrMk(nEqNo, stCom_RData);
                if (blrt == Ecst._OK)
                {
                    _task.DataRD[sParaKey] = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));

                    if (_task.DataRD[sParaKey] == _task.QMCPRSNo ||
                        _task.DataRD[sParaKey] == _task.QMCPRSNo_USB ||
                        _task.DataRD[sParaKey] == _task.QMCPRSNo_MT ||
                        _task.DataRD[sParaKey] == _task.QMCPRSNo_MT_USB)
                    {
                        // USBオプション(QMC1+USB)
                        if (_task.DataRD[sParaKey] == _task.QMCPRSNo_USB ||
                            _task.DataRD[sParaKey] == _task.QMCPRSNo_MT_USB)
                        {
                            _task.USBFlg = true;
                        }
                        else
                        {
                            _task.USBFlg = false;
                        }

                        // Cx/MT判定
                        if (_task.DataRD[sParaKey] == _task.QMCPRSNo_MT || _task.DataRD[sParaKey] == _task.QMCPRSNo_MT_USB)
                        {
                            // Unlike ConnectChk, a type change is applied here at once, and
                            // QMC1Type text is left unchanged.
                            if (_task.QMC1MTTypeFlag == false)
                            {
                                _task.QMC1MTTypeFlag = true;
                                _task.NeedChangQMC1TypeCmbFlg = true;
                                short nodeno = _task.SelectedNodeNo;
                                if (nodeno == 12)
                                {
                                    _task.SubDispUpdateReq = true;
                                    _task.DispUpdateReq_C5orMT = true;
                                }
                            }
                            if (QMC1VersionChk(_task.OCK.ConnectNo) == 2)
                            {
                                sParaKey = Common.GetDicKey(172, 0, 1);
                                _task.QMC1USBErrorFixFlag = _task.DataRD[sParaKey] > API.ConvHexToInt("12");
                                _task.QTCVerupSupportQMCVersionFlag = _task.DataRD[sParaKey] >= API.ConvHexToInt("14");
                            }
                        }
                        else
                        {
                            if (_task.QMC1MTTypeFlag == true)
                            {
                                _task.QMC1MTTypeFlag = false;
                                _task.NeedChangQMC1TypeCmbFlg = true;
                                short nodeno = _task.SelectedNodeNo;
                                if (nodeno == 12)
                                {
                                    _task.SubDispUpdateReq = true;
                                    _task.DispUpdateReq_C5orMT = true;
                                }
                            }
                            if (QMC1VersionChk(_task.OCK.ConnectNo) == 2)
                            {
                                sParaKey = Common.GetDicKey(172, 0, 1);
                                _task.QMC1USBErrorFixFlag = _task.DataRD[sParaKey] > API.ConvHexToInt("6");
                                _task.QTCVerupSupportQMCVersionFlag = _task.DataRD[sParaKey] >= API.ConvHexToInt("8");
                            }
                        }

                        _task.DataEmpty[sParaKey] = false;

                        // 接続情報
                        kmkno = 220;                                                            // QTC1接続情報読込
                        // The item 220 read and its decoding match ConnectChk line for line.
                        stCom_Kmk = _task.Com_Kmk[kmkno];
                        sParaKey = Common.GetDicKey(kmkno, us_DataCount, 1);
                        try
                        {
                            stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum, 3);
                        }
                        catch (Exception)
                        {
                            // 通信エラーチェック
                            this.CommErrorShow();

                            return rt;
                        }

                        blrt = _task.ComErrMk(nEqNo, stCom_RData);
                        if (blrt == Ecst._OK)
                        {
                            //QMCの接続情報を格納 QMCフラグはDataRD160で決め打ち
                            _task.DataRD[sParaKey] = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));
                            _task.QMC_connectflag.IntData = _task.DataRD[sParaKey];
                            for (int i = 0; i < 16; i++)
                            {
                                if (_task.QMC_connectflag.BitONCheck(Bit[i]))
                                {
                                    _task.DataConnect[i] = true;
                                }
                                else
                                {
                                    _task.DataConnect[i] = false;
                                }
                            }
                        }
                        else
                        {
                            _task.DataEmpty[sParaKey] = true;
                            for (int i = 0; i < 16; i++)
                            {
                                _task.DataConnect[i] = false;
                            }
                        }

                        for (int i = 0; i < 16; i++)
                        {
                            //QTC1のバージョン番号確認 値を記録
                            if (_task.QTCVerupSupportQMCVersionFlag == true)
                            {
                                if (_task.DataConnect[i])
                                {
                                    _task.RD_VER_number[i] = QTC1_42VersionChk(i);
                                    if (QTC1_42PRSChk(i) == _task.QTCPRSNo_Spec || QTC1_42PRSChk(i) == _task.QTCPRSNo_USB_Spec)
                                    {
                                        _task.QTC42Ver[i] = QTC1DeviceVer._QTC42_BeforeV200;
                                    }
                                    else
                                    {
                                        if (_task.RD_VER_number[i] < 512)
                                        {
                                            _task.QTC42Ver[i] = QTC1DeviceVer._QTC42_BeforeV200;
                                        }
                                        else
                                        {
                                            _task.QTC42Ver[i] = QTC1DeviceVer._QTC42_FromV200;
                                        }
                                    }
                                }
                                else
                                {
                                    _task.QTC42Ver[i] = QTC1DeviceVer._QTC42_FromV200;
                                }
                            }
                            else
                            {
                                _task.QTC42Ver[i] = QTC1DeviceVer._QTC42_BeforeV200;
                                // Set on each of the 16 passes when support is missing, always to
                                // the same value.
                                rt = QTC1DeviceVer._QTC42_BeforeV200;   //Verアップ未対応
                            }
                        }
                    }
                }
                else
                {
                    // The first read failed: rt keeps FromV200 and every slot is marked
                    // disconnected.
                    _task.DataEmpty[sParaKey] = true;
                    for (int i = 0; i < 16; i++)
                    {
                        _task.DataConnect[i] = false;
                    }
                }
            }
            catch (Exception e)
            {
                string text = e.Message;
                MessageBox.Show(text, MethodBase.GetCurrentMethod().Name);
            }

            return rt;
        }

        /// <summary>
        /// Reads only the type number and maps it: 2 for MT with USB, 3 for MT, 4 for either non-MT
        /// number, 1 for any other answered number, and 0 when the read failed or threw. Besides
        /// DataRD key (171, 0, 1), no flags are changed.
        /// </summary>
        internal short ConnectChk_checkQMCMTType(int nEqNo = 999)
        {
            short rt = 0;
            try
            {
                //QMCの型を確認
                ushort kmkno = 171;
                string stCom_Kmk = _task.Com_Kmk[kmkno];
                string stCom_Datanum = string.Format("{0:x4}", 1);
                stCom_Datanum = stCom_Datanum.ToUpper();
                // Forces SendDT to reopen the port before the read.
                _task.ComPortOpen = false;

                string seCom_Adrs = _task.GetEqAddr(_task.OCK.ConnectNo);
                seCom_Adrs = seCom_Adrs.ToUpper();

                string stCom_RData;
                ushort us_DataCount = 0;
                string sParaKey = Common.GetDicKey(kmkno, us_DataCount, 1);

                // 通信
                try
                {
                    stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum, 3);
                }
                catch (Exception)
                {
                    // 通信エラーチェック
                    this.CommErrorShow();

                    return rt;
                }

                Ecst blrt = _task.ComErrMk(nEqNo, stCom_RData);
                if (blrt == Ecst._OK)
                {
                    _task.DataRD[sParaKey] = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));

                    if (_task.DataRD[sParaKey] == _task.QMCPRSNo_MT_USB)
                    {
                        rt = 2;
                    }
                    else if (_task.DataRD[sParaKey] == _task.QMCPRSNo_MT)
                    {
                        rt = 3;
                    }
                    else if (_task.DataRD[sParaKey] == _task.QMCPRSNo || _task.DataRD[sParaKey] == _task.QMCPRSNo_USB)
                    {
                        rt = 4;
                    }
                    else
                    {
                        rt = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is discarded, and rt keeps the value it had when the exception was
                // thrown.
                _= ex.Message;
            }
            return rt;
        }

        /// <summary>
        /// Reads the word at address 0000 through the normal port and stores it in ReadPRSNo.
        /// Returns 2 when it is one of the four type numbers, with QMCTypeMTFlg_FWUpdate set for
        /// the MT ones, 1 for any other number, 3 on no response, and 0 on other errors.
        /// </summary>
        internal short ConnectChk_DataUpdate()
        {
            short rt = 0;
            string seCom_Adrs;
            string stCom_Kmk;
            string stCom_RData;
            int loop = _task.OCK.ConnectNo;
            try
            {
                // A literal register 0000, not an entry of Com_Kmk.
                stCom_Kmk = "0000";                                                            // QMCタイプ番号読込

                _task.ComPortOpen = false;

                //通信アドレス
                seCom_Adrs = _task.GetEqAddr(_task.OCK.ConnectNo);
                seCom_Adrs = seCom_Adrs.ToUpper();

                try
                {
                    // The integer 3 binds to the single-register ReadDT overload as its retry
                    // count, so the word count comes from the protocol's Datanum.
                    stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, 3);
                }
                catch (Exception)
                {
                    // 通信エラーチェック
                    this.CommErrorShow();

                    return rt;
                }

                // The reply is classified against OCK.ConnectNo.
                Ecst blrt = _task.ComErrMk(loop, stCom_RData);
                if (blrt == Ecst._OK)
                {
                    _task.ReadPRSNo = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));

                    if (_task.ReadPRSNo == _task.QMCPRSNo_USB || _task.ReadPRSNo == _task.QMCPRSNo ||_task.ReadPRSNo == _task.QMCPRSNo_MT_USB || _task.ReadPRSNo == _task.QMCPRSNo_MT)
                    {
                        if (_task.ReadPRSNo == _task.QMCPRSNo_MT || _task.ReadPRSNo == _task.QMCPRSNo_MT_USB)
                        {
                            _task.QMCTypeMTFlg_FWUpdate = true;
                        }
                        else
                        {
                            _task.QMCTypeMTFlg_FWUpdate = false;
                        }
                        rt = 2;
                    }
                    else
                    {
                        rt = 1;
                    }
                }
                else if (blrt == Ecst._NonRespon)
                {
                    rt = 3;
                }
            }
            catch (Exception ex)
            {
                string line = ex.Message;
                MessageBox.Show(line, MethodBase.GetCurrentMethod().Name);
            }
            return rt;
        }

        /// <summary>
        /// プロトコルに基づいて作成されたコマンド送信クラスFW更新用
        /// ※ 受信データのエラーチェック等未実施
        /// </summary>
        /// <param name="Header">ヘッダー</param>
        /// <param name="ByteNo">バイト数</param>
        /// <param name="szAddr">送信相手アドレス</param>
        /// <param name="szData">送信データ</param>
        /// <param name="szOther">予備データ（使用する場合のみ入力）</param>
        /// <param name="szSum">サムチェック（使用する場合のみ入力）</param>
        /// <param name="sRtry">リトライ回数（1～255 未入力の場合リトライ無し）</param>
        /// <returns>受信データ</returns>
        public string DataUpdateSendDT(string Header, string ByteNo, string szAddr, string szData = "", string szOther = "", string szSum = "", short sRtry = 1, string szDtnum = "", string szBnum = "")
        {
            // Counterpart of SendDT for DataUpdateCom, with the same not-live and reopen rules. It
            // has its own open flag, ComUpdate_ComPortOpen, and a frame built from header, byte
            // count, address, data, spare and sum.
            string backValue = string.Empty;

            // Shares _lock with SendDT, so an update exchange and a normal exchange never overlap
            // on threads that use this instance.
            lock (_lock)
            {
                if (_task.Live == false)
                {
                    return backValue;
                }

                // When the flag says closed, the port is closed and reopened first; if the reopen
                // fails, the method returns empty without sending.
                if (_task.ComUpdate_ComPortOpen == false)
                {
                    _task.DataUpdateCom.PortClose();
                    bool openrc = _task.DataUpdateCom.PortOpen();

                    if (openrc)
                    {
                        _task.ComUpdate_ComPortOpen = true;
                    }
                    else
                    {
                        _task.ComUpdate_ComPortOpen = false;
                        return string.Empty;
                    }
                }

                _task.DataUpdateCom.RecvBufClear();
                _task.DataUpdateCom.SendBufClear();
                // The timeout is reset to DefaultTimeOut before every exchange.
                _task.DataUpdateCom.TimeOut = DefaultTimeOut;
                try
                {
                    backValue = _task.DataUpdateCom.RWComm(Header, ByteNo, szAddr, szData, szOther, szSum, sRtry);
                }
                catch (Exception)
                {

                    // Unlike SendDT, a failed exchange marks this port closed directly and shows
                    // nothing, so the next call closes and reopens it.
                    _task.ComUpdate_ComPortOpen = false;
                    return string.Empty;
                }
            }

            return backValue;
        }

        // QTC1の4CH/2CH判定
        internal bool QTC1_4CHor2CHCheck(int _nDevice)
        {
            // Defaults to true, so a failed or unanswered read reports the same result as a set
            // bit.
            bool rt = true;

            ushort kmkno;

            string stCom_Kmk;
            try
            {
                kmkno = 0;
                stCom_Kmk = _task.Com_Kmk[kmkno];

                // Forces SendDT to reopen the port before the read.
                _task.ComPortOpen = false;

                //通信アドレス
                string seCom_Adrs = _task.GetEqAddr(_task.OCK.ConnectNo);
                seCom_Adrs = seCom_Adrs.ToUpper();

                // 64 words are read from item 0's base address. With the 4 * n + k indexing below,
                // that covers slots 0 to 15.
                string stCom_Datanum = string.Format("{0:x4}", 64);               // 読み取りデータ数
                stCom_Datanum = stCom_Datanum.ToUpper();

                string stCom_RData;
                string sParaKey;            // マルチキーのキー値
                sParaKey = Common.GetDicKey(kmkno, _nDevice, 3);

                // 通信
                try
                {
                    stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum, 3);
                }
                catch (Exception)
                {
                    // 通信エラーチェック
                    this.CommErrorShow();

                    return rt;
                }

                Ecst blrt = _task.ComErrMk(_task.OCK.ConnectNo, stCom_RData);
                if (blrt == Ecst._OK)
                {
                    // Word 4 * _nDevice + 3, counted from 1, so device 2 reads word 11. The word
                    // is kept in CheckOption_InforFlag, and mask 4 decides the result.
                    short tempValue = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 4 * _nDevice + 3));
                    _task.CheckOption_InforFlag[_nDevice].IntData = tempValue;
                    if (_task.CheckOption_InforFlag[_nDevice].BitONCheck(4))
                    {
                        rt = true;
                    }
                    else
                    {
                        rt = false;
                    }
                }
                else
                {
                    rt = true;
                }
            }
            catch (Exception e)
            {
                string line = e.Message;
                MessageBox.Show(line, MethodBase.GetCurrentMethod().Name);
            }

            return rt;
        }

        /// <summary>
        /// QMCバージョン確認
        /// </summary>
        /// <param name="nEqNo"></param>
        /// <returns></returns>
        internal short QMC1VersionChk(int nEqNo = 1)
        {
            // Returns 2 on a good reply, 3 on no response, and 0 otherwise, including failures
            // before or during the read.
            short ret = 0;
            try
            {
                // QMC
                ushort kmkno = 172;
                // Reads one register of item 172 from the ConnectNo unit with one retry. nEqNo
                // only selects how ComErrMk classifies the reply.
                string stCom_Kmk = _task.Com_Kmk[kmkno];
                _task.ComPortOpen = false;

                //通信アドレス
                string seCom_Adrs = _task.GetEqAddr(_task.OCK.ConnectNo);
                seCom_Adrs = seCom_Adrs.ToUpper();

                string stCom_RData;
                string sParaKey = Common.GetDicKey(kmkno, 0, 1);

                // 通信
                try
                {
                    stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, 1);
                }
                catch (Exception)
                {
                    // 通信エラーチェック
                    this.CommErrorShow();

                    return ret;
                }

                Ecst blrt = _task.ComErrMk(nEqNo, stCom_RData);
                if (blrt == Ecst._OK)
                {
                    _task.DataRD[sParaKey] = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));
                    // The version is also kept as four hex digits for display, so a stored 0x0015
                    // gives 0015.
                    _task.RD_QMCVER_number_text = API.Right("0000" + API.ConvShortToHex(_task.DataRD[sParaKey]), 4);
                    ret = 2;
                    _task.DataEmpty[sParaKey] = false;
                }
                else if (blrt == Ecst._NonRespon)
                {
                    _task.DataEmpty[sParaKey] = true;
                    ret = 3;
                }
                else
                {
                    //　非対応
                    _task.DataEmpty[sParaKey] = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are dropped and 0 is returned.
                string text = ex.Message;  //QMCバージョン
            }

            return ret;
        }

        /// <summary>
        /// バージョン確認
        /// </summary>
        /// <param name="_nDevice"></param>
        /// <returns></returns>
        internal short QTC1_42VersionChk(int _nDevice)
        {
            // Reads 64 words from item 142's base and returns word 4 * _nDevice + 1, counted from
            // 1, as the device's version. Any failure returns 0, which ConnectChk treats as below
            // 512.
            short rt = 0;

            ushort kmkno;

            string stCom_Kmk;

            try
            {
                kmkno = 142;
                stCom_Kmk = _task.Com_Kmk[kmkno];

                // Forces SendDT to reopen the port before the read.
                _task.ComPortOpen = false;

                //通信アドレス
                string seCom_Adrs = _task.GetEqAddr(_task.OCK.ConnectNo);
                seCom_Adrs = seCom_Adrs.ToUpper();

                string stCom_Datanum = string.Format("{0:x4}", 64);               // 読み取りデータ数
                stCom_Datanum = stCom_Datanum.ToUpper();

                string stCom_RData;
                string sParaKey = Common.GetDicKey(kmkno, _nDevice,0);

                // 通信
                try
                {
                    stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum, 3);
                }
                catch (Exception)
                {
                    // 通信エラーチェック
                    this.CommErrorShow();

                    return 0;
                }

                Ecst blrt = _task.ComErrMk(_task.OCK.ConnectNo, stCom_RData);
                if (blrt == Ecst._OK)
                {
                    // Example: device 0 reads word 1 and device 5 reads word 21.
                    short tempValue = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 4 * _nDevice + 1));
                    return (short)tempValue;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                string line = e.Message;
                MessageBox.Show(line, MethodBase.GetCurrentMethod().Name);
            }

            return 0;
        }

        /// <summary>
        /// QTC型式情報読み出しコマンド発行
        /// </summary>
        /// <param name="_nDevice"></param>
        /// <returns>0=エラーまたは未接続、0以外:型式情報</returns>
        internal short QTC1_42PRSChk(int _nDevice)
        {
            // Same read pattern as QTC1_42VersionChk, but from item 0's base. Word 4 * _nDevice +
            // 1 is the device's type number, which ConnectChk compares with the spec type numbers.
            // QTC1_4CHor2CHCheck reads the same block and uses word 4 * _nDevice + 3.
            short rt = 0;

            ushort kmkno;

            string stCom_Kmk;

            try
            {
                kmkno = 0;
                stCom_Kmk = _task.Com_Kmk[kmkno];

                _task.ComPortOpen = false;

                //通信アドレス
                string seCom_Adrs = _task.GetEqAddr(_task.OCK.ConnectNo);
                seCom_Adrs = seCom_Adrs.ToUpper();

                string stCom_Datanum = string.Format("{0:x4}", 64);               // 読み取りデータ数
                stCom_Datanum = stCom_Datanum.ToUpper();

                string stCom_RData;
                string sParaKey = Common.GetDicKey(kmkno, _nDevice, 0); // マルチキーのキー値

                // 通信
                try
                {
                    stCom_RData = _task.Sendcomm.ReadDT(seCom_Adrs, stCom_Kmk, stCom_Datanum, 3);
                }
                catch (Exception)
                {
                    // 通信エラーチェック
                    this.CommErrorShow();

                    return 0;
                }

                Ecst blrt = _task.ComErrMk(_task.OCK.ConnectNo, stCom_RData);
                if (blrt == Ecst._OK)
                {
                    short tempValue = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 4 * _nDevice + 1));
                    return (short)tempValue;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                string line = e.Message;
                MessageBox.Show(line, MethodBase.GetCurrentMethod().Name);
            }

            // Reached only after an exception; 0 means no type number.
            return 0;
        }

    }


}
