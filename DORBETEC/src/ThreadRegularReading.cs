/*
 * Polls a connected device on a background thread, one read command per pass, and stores each
 * reply in the shared TaskMgr data that the rest of the program reads. The loop in ThreadMethod
 * calls RegularReadingProc for the current command number, then takes the next one alternately
 * from mainlist and sublist, sleeping 100 ms between reads. RegularReadingProc builds the request
 * from RegularComRWInf, sends it through _task.Sendcomm, and spreads a 64-word reply over 16
 * channels of 4 slots. It then runs MonitorUpdate for status commands and performs any pending
 * one-off re-reads of device type information. Three failed replies in a row mark every channel as
 * disconnected and queue those re-reads again. ProcStart must be called once before ProcEnd, which
 * sets the abort flag and blocks until the loop has ended.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;

namespace DORBETEC
{
    /// <summary>
    /// Owns one worker thread for its whole lifetime; the thread is created in the constructor and
    /// can be started only once, so polling again after ProcEnd needs a new instance.
    /// </summary>
    class ThreadRegularReading
    {
        private Thread _thread;

        /// <summary>
        /// Set by ProcEnd and read by the worker loop and by RegularReadingProc; once true, the
        /// loop finishes its current read and exits.
        /// </summary>
        private bool _bAbort;
        public bool Abort { get { return _bAbort; } }

        private TaskMgr _task;
        /// <summary>
        /// Holds the command number to read next, not a position in either list; it starts at
        /// mainlist[0] and is reassigned after every read.
        /// </summary>
        private ushort _nReadIndex;
        /// <summary>
        /// Command numbers polled in turn with sublist, one from each list alternately, so each of
        /// these 8 comes round about every 16 passes and each of the 30 in sublist about every 60
        /// passes.
        /// </summary>
        private ushort[] mainlist = new ushort[] { 100, 101, 102, 103, 104, 108, 219, 220 };
        private ushort[] sublist = new ushort[] { 105, 106, 107, 109, 110, 111, 112, 113, 114, 115, 116, 117, 118, 119, 120, 121, 122, 123, 124, 125, 126, 127, 128, 129, 130, 131, 132, 133, 134, 177 };
        /// <summary>
        /// One mask per channel: Bit[i] is 1 shifted left by i, so channel 0 uses the lowest bit
        /// and channel 15 the highest bit of a 16-bit flag word.
        /// </summary>
        private ushort[] Bit = new ushort[] { 0x0001, 0x0002, 0x0004, 0x0008, 0x0010, 0x0020, 0x0040, 0x0080, 0x0100, 0x0200, 0x0400, 0x0800, 0x1000, 0x2000, 0x4000, 0x8000 };
        private short _mainIndex;
        private short _subIndex;
        /// <summary>
        /// Chooses which list supplies the next command; it is toggled after every read so the two
        /// lists alternate.
        /// </summary>
        private bool _isreadmain;
        /// <summary>
        /// True when the last check found no entry of _task.DataConnect set; it selects the last
        /// argument passed to ReadDT.
        /// </summary>
        private bool ConnectError;
        /// <summary>
        /// Counts consecutive replies that were not _OK; it stops at 3, is reset by the next good
        /// reply, and is cleared by ProcStart.
        /// </summary>
        private int ComErrorCount;
        public ThreadRegularReading(TaskMgr task)
        {
            _task = task;
            _bAbort = false;
            // Starting at mainlist[0] with both positions at 0 makes the first reads 100 and then
            // 101, both from mainlist, after which sublist begins at 106; 105 is first read only
            // when sublist wraps around.
            _nReadIndex = mainlist[0];
            _mainIndex = 0;
            _subIndex = 0;
            _isreadmain = true;
            // メンバ変数：スレッド作成
            _thread = new Thread(ThreadMethod);
            _thread.IsBackground = true;	// true:入力のバックグラウンドスレッド false:入力の前景スレッド
            _thread.Priority = ThreadPriority.AboveNormal;	// スレッディングの優先順位
        }

        public void ProcStart()
        {
            // Clearing the error state here means a fresh start needs three new failures before
            // channels are marked disconnected.
            ConnectError = false;
            ComErrorCount = 0;
            // スレッドを開始
            _thread.Start();
        }

        public void ProcEnd()
        {
            // The flag is only checked between passes, so Join waits for the current read, its
            // port handling and the 100 ms sleep to finish.
            _bAbort = true;
            // スレッドの終了を待つ
            _thread.Join();
        }


        // スレッドに渡すパラメーターがない場合のThreadStart
        private void ThreadMethod()
        {
            int equnit = _task.OCK.ConnectCnt;
            try
            {
                // Each pass reads the current command, then chooses the next and waits; exceptions
                // inside RegularReadingProc are caught there, so failed reads do not end this
                // loop.
                while (_bAbort == false)
                {
                    // 応答メッセージなしのRead（定周期処理）
                    RegularReadingProc();
                    // Advances the position of the list that _isreadmain names and wraps it to 0
                    // at the end; in mainlist, after 220 at position 7 the position becomes 8, is
                    // reset to 0, and 100 is read again.
                    if (_isreadmain == true)
                    {
                        if (++_mainIndex >= mainlist.Length)
                        {
                            _mainIndex = 0;
                        }
                        _nReadIndex = mainlist[_mainIndex];
                    }
                    else
                    {
                        if (++_subIndex >= sublist.Length)
                        {
                            _subIndex = 0;
                        }
                        _nReadIndex = sublist[_subIndex];
                    }
                    _isreadmain = !_isreadmain;

                    // Fixed pause between requests; DoEvents then processes any window messages
                    // queued for this thread.
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();

                }
                // A request of the last step may have reopened the port that going offline had
                // closed; it is closed here too, as after a read that the abort request interrupted.
                if (_task.ComPortOpen == true && _task.QMCCom != null)
                {
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;
                }
            }
            catch (Exception ex)
            {
                // An exception that escapes here ends polling for good, after a message box titled
                // with the name of this method; a later ProcEnd then returns from Join at once.
                string msg = ex.Message;
                MessageBox.Show(msg, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
    
        }

        private void RegularReadingProc()
        {
            try
            {
                // The device address comes from the currently selected connection and is
                // uppercased before it goes into the request.
                string equipmentNo = _task.GetEqAddr(_task.OCK.ConnectNo);
                equipmentNo = equipmentNo.ToUpper();
                ushort nCom;
                string key;
                string receive = string.Empty;
                // RegularComRWInf is called afresh each time it is needed; every command gets a
                // 300 ms base timeout and hundredsDigit 1, and 64 words except 177, 219, 220 and
                // 221.
                nCom = RegularComRWInf(_nReadIndex).nCom;
                receive = string.Empty;
                // Com_Kmk maps the command number to the command text sent to the device.
                string commNo = _task.Com_Kmk[nCom];
                int numberOfDataItems = RegularComRWInf(_nReadIndex).DataNo;
                string HexNoOfWords;		// number of data items 
                // A command with no data count still asks for one word, so 0 becomes "0001", while
                // 64 becomes "0040".
                if (numberOfDataItems == 0)
                {
                    HexNoOfWords = string.Format("{0:x4}", numberOfDataItems + 1);
                    HexNoOfWords = HexNoOfWords.ToUpper();
                }
                else
                {
                    HexNoOfWords = string.Format("{0:x4}", numberOfDataItems);
                    HexNoOfWords = HexNoOfWords.ToUpper();
                }


                HexNoOfWords = HexNoOfWords.ToUpper();
                // The wait for a reply is the command's 300 ms plus the device-wide timeout kept
                // on _task.
                _task.QMCCom.TimeOut = RegularComRWInf(_nReadIndex).TimeOut + _task.DeviceTimeout;
                try
                {
                    // Scans the 16 channel flags: the first connected channel ends the scan with
                    // ConnectError false, and only when all 16 are false does the check at channel
                    // 15 set it true.
                    for (int i = 0; i < 16; i++)
                    {
                        if (_task.DataConnect[i] == true)
                        {
                            ConnectError = false;
                            break;
                        }
                        else
                        {
                            if (i == 15)
                                ConnectError = true;
                        }
                    }
                    // With no channel known to be connected ReadDT gets mode 1, otherwise mode 2;
                    // the flags behind this choice are refreshed by MonitorUpdate from command 220
                    // and cleared by the three-failure path.
                    if (ConnectError)
                    {
                        _task.QMCCom.TimeOut = RegularComRWInf(_nReadIndex).TimeOut + _task.DeviceTimeout;
                        receive = _task.Sendcomm.ReadDT(equipmentNo, commNo, HexNoOfWords, 1);
                    }
                    else
                    {
                        receive = _task.Sendcomm.ReadDT(equipmentNo, commNo, HexNoOfWords, 2);
                    }
                }
                catch (Exception)
                {
                    // A thrown read shows the communication error and returns without touching
                    // ComErrorCount or the stored data, so only replies judged by ComErrMk count
                    // toward the three-failure limit.
                    _task.Sendcomm.CommErrorShow(); return;
                }

                // Any reply that is not _OK counts toward the error streak, whatever the cause.
                Ecst res = _task.ComErrMk(_task.OCK.ConnectNo, receive);
                // ComErrMk judges the reply for the selected connection; only _OK replies are
                // parsed, through _task.QMCCom.GetNData, whose word positions this code counts
                // from 1.
                if (res == Ecst._OK)
                {
                    // A good reply ends any error streak.
                    ComErrorCount = 0;

                    int cnt = numberOfDataItems;
                    // A zero-count command stores its single word under channel 0 and slot
                    // hundredsDigit, which is 1.
                    if (numberOfDataItems == 0)
                    {
                        int ghunitcnt = 0;
                        int dghunitcnt = RegularComRWInf(_nReadIndex).hundredsDigit;
                        {
                            ushort nCom1 = nCom;
                            short nData = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));
                            key = Common.GetDicKey(nCom1, ghunitcnt, dghunitcnt);
                            _task.DataRD[key] = nData;
                            _task.DataEmpty[key] = false;
                            if (nCom == 135)
                            {
                                _task.OutPutTypeFlag[ghunitcnt, dghunitcnt - 1] = _task.DataRD[Common.GetDicKey(135, dghunitcnt, dghunitcnt)];
                            }
                            if (nCom == 136)
                            {
                                _task.InPutTypeFlag[ghunitcnt, dghunitcnt - 1] = _task.DataRD[Common.GetDicKey(136, ghunitcnt, dghunitcnt)];
                            }

                        }

                    }
                    else
                    {
                        // Multi-word replies are spread as 4 slots per channel: word n+1 goes to
                        // channel n / 4, slot n % 4 + 1, so word 6 (n = 5) lands on channel 1,
                        // slot 2, and the 64 words fill channels 0 to 15.
                        int ghunitcnt = 0;
                        int dghunitcnt = RegularComRWInf(_nReadIndex).hundredsDigit;
                        for (ushort n = 0; n < (cnt); n++)
                        {
                            ushort nCom1 = nCom;
                            short nData = 0;
                            nData = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, n + 1));

                            key = Common.GetDicKey(nCom1, ghunitcnt, dghunitcnt);
                            _task.DataRD[key] = nData;
                            _task.DataEmpty[key] = false;
                            if (nCom == 135)
                            {
                                _task.OutPutTypeFlag[ghunitcnt, dghunitcnt - 1] = _task.DataRD[Common.GetDicKey(135, dghunitcnt, dghunitcnt)];
                            }
                            if (nCom == 136)
                            {
                                _task.InPutTypeFlag[ghunitcnt, dghunitcnt - 1] = _task.DataRD[Common.GetDicKey(136, ghunitcnt, dghunitcnt)];
                            }


                            // The slot counts 1 to 4 and then moves to the next channel; the break
                            // stops the walk once the channel count reaches 16, which a 64-word
                            // reply does not reach before the loop ends.
                            if (dghunitcnt < 4)
                            {
                                dghunitcnt++;
                            }
                            else
                            {
                                if (ghunitcnt >= 16)
                                {
                                    break;
                                }
                                ghunitcnt++;
                                dghunitcnt = 1;

                            }

                        }
                    }
                    // For commands 141, 138 and 140, slot 1 of each of the 16 channels is copied
                    // into the matching per-channel flag array; other commands skip all three.
                    for (ushort j = 0; j < 16; j++)
                    {
                        if (nCom == 141)
                        {
                            _task.EventOptionFlag[j].IntData= _task.DataRD[Common.GetDicKey(141, j, 1)];
                        }
                        if (nCom == 138)
                        {
                            _task.CommunnicationFlag[j].IntData = _task.DataRD[Common.GetDicKey(138, j, 1)];
                        }
                        if (nCom == 140)
                        {
                            _task.HeaterTypeFlag[j] = _task.DataRD[Common.GetDicKey(140, j, 1)];
                        }
                    }

                    // 値更新（内部変数を更新仕様）
                    MonitorUpdate(_task.OCK.ConnectNo, nCom);
                    // Each pending re-read flag is cleared before its request is sent, so a
                    // re-read that throws or whose reply is not _OK is not tried again until the
                    // flag is set again, for example by the three-failure path below.
                    if (_task.ReReadQTC1_2or4CH_Flg)
                    {
                        _task.ReReadQTC1_2or4CH_Flg = false;  //Read Com#0090(PRG)　START　WORD#経由で再読込

                        nCom = 0;
                        receive = string.Empty;
                        commNo = _task.Com_Kmk[nCom];
                        // Re-reads command 0 (Com_Kmk[0]) as 64 words; its timeout still comes
                        // from the regular command being polled.
                        numberOfDataItems = 64;

                        HexNoOfWords = string.Format("{0:x4}", numberOfDataItems);
                        HexNoOfWords = HexNoOfWords.ToUpper();
                        _task.QMCCom.TimeOut = RegularComRWInf(_nReadIndex).TimeOut + _task.DeviceTimeout;
                        try
                        {
                            receive = _task.Sendcomm.ReadDT(equipmentNo, commNo, HexNoOfWords, 2);

                        }
                        catch (Exception)
                        {
                            _task.Sendcomm.CommErrorShow(); return;
                        }

                        res = _task.ComErrMk(_task.OCK.ConnectNo, receive);
                        if (res == Ecst._OK)
                        {
                            // Only connected channels are updated: slot 3 of channel i is word 4 *
                            // i + 3, so channel 2 uses word 11.
                            for (ushort i = 0; i < 16; i++)
                            {
                                if (_task.DataConnect[i] == true)
                                {
                                    key = Common.GetDicKey(0, i, 3);
                                    _task.DataRD[key] = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 4 * i + 3));
                                    _task.Option_InforFlag[i].IntData = _task.DataRD[Common.GetDicKey(0, i, 3)];
                                    // Bit 2 (value 4) of that word sets QTC1CH4Flg; display
                                    // updates are requested only when the flag changes and node 4,
                                    // 7, 9 or 11 is selected.
                                    if (_task.Option_InforFlag[i].BitONCheck(0b00000000000000000000000000000100))
                                    {
                                        if (_task.QTC1CH4Flg[i] == false)
                                        {
                                            _task.QTC1CH4Flg[i] = true;
                                            switch (_task.SelectedNodeNo)
                                            {
                                                case 4:
                                                case 7:
                                                case 9:
                                                case 11:
                                                    _task.SubDispUpdateReq = true;
                                                    _task.DispUpdateReq_CH2or4_TorD = true;
                                                    break;
                                                default:
                                                    break;
                                            }

                                        }

                                    }
                                    else
                                    {
                                        if (_task.QTC1CH4Flg[i] == true)
                                        {
                                            _task.QTC1CH4Flg[i] = false;
                                            switch (_task.SelectedNodeNo)
                                            {
                                                case 4:
                                                case 7:
                                                case 9:
                                                case 11:
                                                    _task.SubDispUpdateReq = true;
                                                    _task.DispUpdateReq_CH2or4_TorD = true;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }


                    if (_task.ReReadQTC1_SpecOrStandard_Flg)
                    {
                        _task.ReReadQTC1_SpecOrStandard_Flg = false;

                        nCom = 0;
                        receive = string.Empty;
                        commNo = _task.Com_Kmk[nCom];
                        numberOfDataItems = 64;

                        HexNoOfWords = string.Format("{0:x4}", numberOfDataItems);
                        HexNoOfWords = HexNoOfWords.ToUpper();
                        _task.QMCCom.TimeOut = RegularComRWInf(_nReadIndex).TimeOut + _task.DeviceTimeout;
                        try
                        {
                            receive = _task.Sendcomm.ReadDT(equipmentNo, commNo, HexNoOfWords, 2);

                        }
                        catch (Exception)
                        {
                            _task.Sendcomm.CommErrorShow(); return;
                        }

                        res = _task.ComErrMk(_task.OCK.ConnectNo, receive);
                        if (res == Ecst._OK)
                        {

                            // Unlike the channel-count re-read, every one of the 16 channels is
                            // updated here, from slot 1 (word 4 * i + 1).
                            for (ushort i = 0; i < 16; i++)
                            {
                                key = Common.GetDicKey(0, i, 1);
                                _task.DataRD[key] = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 4 * i + 1));
                                // The slot value is compared with the special and standard model
                                // numbers held on _task; a value matching neither leaves
                                // QTC1SpecFlg unchanged, and a change requests display updates
                                // only when node 1 is selected.
                                if (_task.DataRD[key] == _task.QTCPRSNo_Spec || _task.DataRD[key] == _task.QTCPRSNo_USB_Spec)
                                {
                                    {
                                        if (_task.QTC1SpecFlg[i] == false)
                                        {
                                            _task.QTC1SpecFlg[i] = true;
                                            switch (_task.SelectedNodeNo)
                                            {
                                                case 1:
                                                    _task.SubDispUpdateReq = true;
                                                    _task.DispUpdateReq_CH2or4_TorD = true;
                                                    break;
                                                default:
                                                    break;
                                            }

                                        }
                                    }
                                }
                                else if (_task.DataRD[key] == _task.QTCPRSNo || _task.DataRD[key] == _task.QTCPRSNo_USB)
                                {
                                    {
                                        if (_task.QTC1SpecFlg[i] == true)
                                        {
                                            _task.QTC1SpecFlg[i] = false;
                                            switch (_task.SelectedNodeNo)
                                            {
                                                case 1:
                                                    _task.SubDispUpdateReq = true;
                                                    _task.DispUpdateReq_CH2or4_TorD = true;
                                                    break;
                                                default:

                                                    break;
                                            }
                                        }
                                    }
                                }

                            }

                        }
                    }


                    // Reads command 171 as a single word and stores it under channel 0, slot 1.
                    if (_task.ReReadQMC1_C5OrMT_Flg)
                    {
                        _task.ReReadQMC1_C5OrMT_Flg = false;

                        nCom = 171;
                        receive = string.Empty;
                        commNo = _task.Com_Kmk[nCom];
                        numberOfDataItems = 1;
                        HexNoOfWords = string.Format("{0:x4}", numberOfDataItems);
                        HexNoOfWords = HexNoOfWords.ToUpper();
                        _task.QMCCom.TimeOut = RegularComRWInf(_nReadIndex).TimeOut + _task.DeviceTimeout;
                        try
                        {
                            receive = _task.Sendcomm.ReadDT(equipmentNo, commNo, HexNoOfWords, 2);

                        }
                        catch (Exception)
                        {
                            _task.Sendcomm.CommErrorShow(); return;
                        }

                        res = _task.ComErrMk(_task.OCK.ConnectNo, receive);
                        if (res == Ecst._OK)
                        {
                            key = Common.GetDicKey(171, 0, 1);
                            _task.DataRD[key] = (short)API.ConvHexToInt(_task.QMCCom.GetNData(null, 1));

                            // The value picks between the MT and standard model numbers; any
                            // change of QMC1MTTypeFlag also raises NeedChangQMC1TypeCmbFlg, and
                            // display updates follow only when node 12 is selected. A value
                            // matching neither leaves both flags as they were.
                            if (_task.DataRD[key] == _task.QMCPRSNo_MT || _task.DataRD[key] == _task.QMCPRSNo_MT_USB)
                            {
                                if (_task.QMC1MTTypeFlag == false)
                                {
                                    _task.QMC1MTTypeFlag = true;
                                    _task.NeedChangQMC1TypeCmbFlg = true;
                                    switch (_task.SelectedNodeNo)
                                    {
                                        case 12:
                                            _task.SubDispUpdateReq = true;
                                            _task.DispUpdateReq_C5orMT = true;
                                            break;
                                        default:
                                            break;
                                    }

                                }
                            }
                            else if (_task.DataRD[key] == _task.QMCPRSNo || _task.DataRD[key] == _task.QMCPRSNo_USB)
                            {
                                if (_task.QMC1MTTypeFlag == true)
                                {
                                    _task.QMC1MTTypeFlag = false;
                                    _task.NeedChangQMC1TypeCmbFlg = true;
                                    switch (_task.SelectedNodeNo)
                                    {
                                        case 12:
                                            _task.SubDispUpdateReq = true;
                                            _task.DispUpdateReq_C5orMT = true;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }


                        }


                    }

                }
                else
                {
                    // The counter stops at 3, so once three replies in a row have failed, each
                    // further failure repeats the steps below until a good reply resets it.
                    if (ComErrorCount < 3)
                        ComErrorCount++;
                    if (ComErrorCount == 3)
                    {
                        // Marking all channels disconnected makes the next request use ReadDT mode
                        // 1, and the three re-read flags make the first good reply afterwards
                        // refresh the channel count, model and type information.
                        for (int i = 0; i < 16; i++)
                        {
                            _task.DataConnect[i] = false;
                        }

                        _task.ReReadQTC1_2or4CH_Flg = true;
                        _task.ReReadQTC1_SpecOrStandard_Flg = true;
                        _task.ReReadQMC1_C5OrMT_Flg = true;

                        int cnt = numberOfDataItems;

                        // Only a 64-word command has its keys marked empty, using the same channel
                        // and slot walk as a good reply; zero-count commands keep their last
                        // stored value and empty flag.
                        if (numberOfDataItems != 0)
                        {
                            int ghunitcnt = 0;
                            int dghunitcnt = RegularComRWInf(_nReadIndex).hundredsDigit;
                            for (ushort n = 0; n < (cnt); n++)
                            {
                                ushort nCom1 = nCom;
                                key = Common.GetDicKey(nCom1, ghunitcnt, dghunitcnt);
                                _task.DataEmpty[key] = true;
                                if (dghunitcnt < 4)
                                {
                                    dghunitcnt++;
                                }
                                else
                                {
                                    if (ghunitcnt >= 16)
                                    {
                                        break;
                                    }
                                    ghunitcnt++;
                                    dghunitcnt = 1;
                                }
                            }
                        }
                    }
                }
                // When ProcEnd has asked to stop, the port is closed right after this read, on
                // both the normal path and the exception path below.
                if (_bAbort == true && _task.ComPortOpen == true && _task.QMCCom != null)
                {
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;
                }
            }
            catch (Exception)
            {
                // Any other exception while reading or storing data shows the communication error,
                // and the loop then goes on with the next command.
                _task.Sendcomm.CommErrorShow();
                if (_bAbort == true && _task.ComPortOpen == true && _task.QMCCom != null)
                {
                    _task.QMCCom.PortClose();
                    _task.ComPortOpen = false;
                }

            }
        }

        public ComRWInf RegularComRWInf(ushort nReadIndex)
        {
            // Builds the request description from the command number alone; every command gets the
            // same timeout and starting slot, and only the data count varies.
            ComRWInf comrwinf = new ComRWInf();
            // 応答メッセージなしのRead（定周期処理）
            comrwinf.nCom = nReadIndex;
            comrwinf.hundredsDigit = 1;
            switch (nReadIndex)
            {
                case 177:
                case 219:
                case 220:
                case 221:
                    // These commands are read as a single word rather than a 64-word block.
                    comrwinf.DataNo = 0;
                    break;
                default:
                    comrwinf.DataNo = 64;
                    break;
            }

            comrwinf.TimeOut = 300;
            return comrwinf;
        }


        /// <summary>
        /// Copies freshly stored values into the state objects that the rest of the program reads;
        /// only commands 103, 104, 219, 220 and 221 have any effect, and others fall through the
        /// switch.
        /// </summary>
        private void MonitorUpdate(int nEqNo, ushort sznCom)
        {
            string key;
            int ch;
            int cnt;
            switch (sznCom)
            {
                case 103:
                    // １台目制御状態情報
                    for (ch = 0; ch < 16; ch++)
                    {
                        // Each of the 16 channels has 4 state words, matching the slot layout used
                        // when the reply was stored; key (103, ch, cnt + 1) picks slot cnt + 1.
                        for (cnt = 0; cnt < 4; cnt++)
                        {
                            key = Common.GetDicKey(103, ch, cnt + 1);
                            _task.Mon1_StateFlag[ch, cnt].IntData = _task.DataRD[key];
                            // Marks that status has been read while USB mode is not yet confirmed,
                            // then runs the per-slot checks, which therefore see the state just
                            // copied.
                            if (_task.USBModeConfirmedFlg == false)
                                _task.StatusReadedFlg = true;
                            _task.ATEndCheck(ch, cnt);
                            _task.ControlAllowed_ProhibitedStatusChagedInEventInputMode_Check(ch, cnt); //接点入力モードでのイベント入力値許可禁止で設定値に同期させる　20150622
                        }
                    }
                    break;
                case 104:
                    // ２台目制御状態情報
                    for (ch = 0; ch < 16; ch++)
                    {
                        for (cnt = 0; cnt < 4; cnt++)
                        {
                            key = Common.GetDicKey(104, ch, cnt + 1);
                            _task.Mon2_StateFlag[ch, cnt].IntData = _task.DataRD[key];
                        }
                    }
                    break;
                case 219:
                    // MON-PLCとQMCとの通信フラグ　20150622
                    key = Common.GetDicKey(219, 0, 1);
                    _task.QMC_flag.IntData = _task.DataRD[key];
                    break;
                case 220:
                    // 通信チャンネル状態　20150622
                    key = Common.GetDicKey(220, 0, 1);
                    _task.QMC_connectflag.IntData = _task.DataRD[key];

                    // Bit i of the command 220 word sets DataConnect[i], so a word of 0005 hex
                    // marks channels 0 and 2 connected and all others disconnected; these flags
                    // decide the ReadDT mode and which channels the channel-count re-read updates.
                    for (int i = 0; i <= 15; i++)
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
                    break;
                case 221:
                    key = Common.GetDicKey(221, 0, 1);
                    _task.QMC_reloadflag.IntData = _task.DataRD[key];
                    break;

            }

        }
        /// <summary>
        /// Turns a scaled integer into text with sDigit decimal places, so 1234 with 2 digits gives
        /// 12.34; any digit count outside 0 to 4 returns an empty string, and the current culture
        /// decides the decimal separator.
        /// </summary>
        private string MakeText(short sValue, short sDigit)
        {
            string nms = string.Empty;
            double szn1_2 = sValue / Math.Pow(10, sDigit);
            switch (sDigit)
            {
                case 0:
                    nms = string.Format("{0:F0}", szn1_2);
                    break;
                case 1:
                    nms = string.Format("{0:F1}", szn1_2);
                    break;
                case 2:
                    nms = string.Format("{0:F2}", szn1_2);
                    break;
                case 3:
                    nms = string.Format("{0:F3}", szn1_2);
                    break;
                case 4:
                    nms = string.Format("{0:F4}", szn1_2);
                    break;
                default:
                    break;
            }
            return nms;
        }


    }
}
