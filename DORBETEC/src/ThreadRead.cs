/*
 * Runs a list of single-item reads on a background thread while a progress form is shown. It then
 * turns the raw values left in the task's DataRD into device-type, version and per-channel flags,
 * and raises OnComplete. Callers construct it with a TaskMgr, call SetParameter, then call
 * ReadStart once. A cancel on the form, TaskMgr.ForceEnd or ReadAbort stops the loop between items
 * and closes the port. All results travel through the shared TaskMgr. The flag QMC1MTTypeFlag,
 * derived after one read, decides which commands the next read sends.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DORBETEC
{
    class ThreadRead
    {
        /// <summary>
        /// Raised on the worker thread at the end of ThreadMethod, including after an abort or an
        /// exception. When no handler is attached, SendComplete skips the derivations as well.
        /// </summary>
        public event EventHandler OnComplete;
        Thread _thread;
        bool _bAbort;
        public bool Abort { get { return _bAbort; } }
        public bool LoadingDisp { set { _bLoadingDisp = value; } }

        TaskMgr _task;
        int _nReadEqNo;
        int _nDeviceNo;

        bool _ReloadAfterWriteFlg; //20241212
        bool _NoCHFlg; //20250321

        List<ComRWInf> _lstReadItems;
        bool _bLoadingDisp;
        /// <summary>
        /// Percentage of list items processed so far, from 0 to 100, updated after each item.
        /// </summary>
        double _dProgressValue;
        public double ProgressValue { get { return _dProgressValue; } }

        /// <summary>
        /// Single-bit masks where Bit[i] equals 1 &lt;&lt; i; SendComplete uses them to test each
        /// channel's bit in the connect word.
        /// </summary>
        public ushort[] Bit = { 0x0001, 0x0002, 0x0004, 0x0008, 0x0010, 0x0020, 0x0040, 0x0080, 0x0100, 0x0200, 0x0400, 0x0800, 0x1000, 0x2000, 0x4000, 0x8000 };

        /// <summary>
        /// Public, and read only in SendComplete. The exception handler forces it back to false, so
        /// a failed read still runs the derivations.
        /// </summary>
        public bool SIFReadFlg = false;//20250312

        public ThreadRead(TaskMgr task)
        {
            //初期化
            _task = task;
            _bAbort = false;
            // The thread is created once here, and a Thread can be started only once, so each
            // instance serves a single read.
            _thread = new Thread(ThreadMethod);
            _thread.IsBackground = true;
            _thread.Priority = ThreadPriority.Highest;

        }

        /// <summary>
        /// Must be called before ReadStart, because the worker copies these fields when it starts.
        /// The list is stored by reference, and nDeviceNo is sent with every item.
        /// </summary>
        public void SetParameter(int nEqNo, List<ComRWInf> lstItems, int nDeviceNo = 0, bool NoCHFlg = false, bool ReloadAfterWriteFlg = false)
        {
            _nReadEqNo = nEqNo;
            _lstReadItems = lstItems;
            _nDeviceNo = nDeviceNo;
            _NoCHFlg = NoCHFlg; //20250321
            _ReloadAfterWriteFlg = ReloadAfterWriteFlg; //20241212
        }

        public void ReadStart()
        {
            _thread.Start();
        }

        public void ReadAbort()
        {
            // The worker polls this flag only at the top of each item. Join therefore blocks until
            // the current item finishes and until SendComplete and its OnComplete handlers have
            // run.
            _bAbort = true;

            _thread.Join();
        }

        void ThreadMethod()
        {


            int nEqNo = _nReadEqNo;

            int nDeviceNo; ushort nCom; int nDataNo; int Row;
            List<ComRWInf> lstItems = _lstReadItems;
            try
            {
                // The form is created on the worker thread whether or not it is shown, and its
                // CancelFlag is polled in both cases.
                formReadDisp frmPage = new formReadDisp(_task);
                if (_ReloadAfterWriteFlg) //20241212
                {
                    frmPage.Message = Properties.Resources.msg161;
                }
                else
                {
                    frmPage.Message = Properties.Resources.msg017;
                }

                if (_bLoadingDisp == true)
                {
                    frmPage.ShowScreen();
                }

                for (int i = 0; i < lstItems.Count; i++)
                {
                    // A cancel from the form or a forced end is turned into the same abort path as
                    // ReadAbort.
                    if ((frmPage.CancelFlag == true) || (_task.ForceEnd == true)) //20250414
                    {
                        _bAbort = true;
                    }

                    if (_bAbort)
                    {
                        // The port is closed only when it exists and is marked open, and
                        // ComPortOpen is reset so later code sees it closed.
                        if (_task.QMCCom != null)
                        {
                            if (_task.ComPortOpen == true)
                            {
                                _task.QMCCom.PortClose();
                                _task.ComPortOpen = false; //20250414
                            }
                        }
                        break;
                    }

                    nDeviceNo = _nDeviceNo;
                    nCom = lstItems[i].nCom;
                    nDataNo = lstItems[i].DataNo;
                    Row = lstItems[i].hundredsDigit;
                    // The per-item timeout is applied before each request, so items can have
                    // different waits.
                    _task.QMCCom.TimeOut = (int)lstItems[i].TimeOut;
                    // Commands 181 to 199 are sent only once QMC1MTTypeFlag is set; all other
                    // commands are always sent. A skipped item still takes the pause and advances
                    // the progress. Example: nCom 185 with the flag false sends nothing but still
                    // counts.
                    if (_task.QMC1MTTypeFlag == true || (nCom < 181 || nCom > 199)) //1MT以降対応
                    {
                        // _NoCHFlg only changes the last argument passed to OneItemRead.
                        if (_NoCHFlg) //20250321
                        {
                            _task.Sendcomm.OneItemRead(nEqNo, nCom, Row, nDataNo, nDeviceNo, true);
                            //ここで受信
                        }
                        else
                        {
                            _task.Sendcomm.OneItemRead(nEqNo, nCom, Row, nDataNo, nDeviceNo, false);
                        }
                    }
                    // A fixed 50 ms pause per item. DoEvents pumps this thread's messages, which
                    // keeps the form created here responsive.
                    Thread.Sleep(50);
                    Application.DoEvents();


                    // Example: with 4 items, the progress goes 25, 50, 75 and then 100.
                    _dProgressValue = (double)(i + 1) / (double)lstItems.Count * 100.0;
                    frmPage.ProgressValue = _dProgressValue;
                    frmPage.lblpercent.Text = ((int)(_dProgressValue)).ToString() + "% " + Properties.Resources.msg0181 + "...";
                    _task._dProgressValue = _dProgressValue;

                }

                // The form is closed only if it was shown, and this runs after an abort as well.
                if (_bLoadingDisp == true)
                {
                    frmPage.CloseScreen();
                }


                // The flag is cleared before the warning is shown, so each read reports it once.
                if (_task.ComunicationError[nEqNo] == true)
                {
                    _task.ComunicationError[nEqNo] = false;
                    // 20200917 通信エラーは必ずメッセージ表示
                    string sMsg = string.Format(Properties.Resources.msg143);
                    MessageBox.Show(sMsg, Properties.Resources.msg000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // Any error skips the rest of the read but still falls through to SendComplete.
                SIFReadFlg = false;//20250312
                string sMessage = ex.Message;
                MessageBox.Show(sMessage, MethodBase.GetCurrentMethod().Name);
            }
            // Runs after a normal end, an abort or an exception alike.
            SendComplete();

        }

        void SendComplete()
        {
            // Every derivation below sits inside this check, so with no subscriber the task fields
            // stay unchanged.
            if (OnComplete != null)
            {
                System.EventArgs args = new System.EventArgs();

                if (SIFReadFlg == false)//20250312
                {
                    // The derivations below and the version text are computed before the
                    // OnComplete handlers run, so handlers see the values of this read. Set
                    // SIFReadFlg to true to skip this whole block.
                    _task.RD_QMCVER_number_text = API.Right(("0000" + API.ConvShortToHex(_task.DataRD[Common.GetDicKey(172, 0, 1)])), 4);

                    // ★ハード番号確認==================================
                    string strkey = Common.GetDicKey(171, 0, 1);
                    // Either of the two MT product numbers marks the device as MT type, which also
                    // changes the version threshold used below.
                    if((_task.DataRD[strkey] == _task.QMCPRSNo_MT) || (_task.DataRD[strkey] == _task.QMCPRSNo_MT_USB)) //数値も増えたしUSBも増えたしで四種類
                    {
                        _task.QMC1MTTypeFlag = true;
                        _task.NeedCheckQMC1TypeCmbFlg = true;

                        strkey = Common.GetDicKey(172, 0, 1);
                        _task.QTCVerupSupportQMCVersionFlag = (_task.DataRD[strkey] >= API.ConvHexToInt("14")); //Ver1.0.2.0以降（MT以降なのでここは仮設定）
                    }
                    else
                    {
                        _task.QMC1MTTypeFlag = false;
                        _task.NeedCheckQMC1TypeCmbFlg = true;

                        strkey = Common.GetDicKey(172, 0, 1);
                        _task.QTCVerupSupportQMCVersionFlag = (_task.DataRD[strkey] >= API.ConvHexToInt("8")); //Ver1.0.1.0以降
                    }
                    strkey = Common.GetDicKey(220, 0, 1);
                    // The connect word carries one bit per channel for channels 0 to 15.
                    _task.QMC_connectflag.IntData = _task.DataRD[strkey];
                    for (int iCh = 0; iCh < 16; iCh++)
                    {
                        // Example: a connect word of 0x0005 marks channels 0 and 2 connected and
                        // all others not.
                        if (_task.QMC_connectflag.BitONCheck(Bit[iCh]) == true)
                        {
                            _task.DataConnect[iCh] = true;
                        }
                        else
                        {
                            _task.DataConnect[iCh] = false;
                        }
                    }
                    for (int iCh = 0; iCh < 16; iCh++) // 20210612  1MTでch情報も変わった
                    {
                        // QTC1CH4Flg follows bit 0x0004 only for connected channels. A
                        // disconnected channel keeps whatever value it had before.
                        _task.Option_InforFlag[iCh].IntData = _task.DataRD[Common.GetDicKey(0, iCh, 3)];

                        if (_task.DataConnect[iCh] == true)
                        {
                            if (_task.Option_InforFlag[iCh].BitONCheck(0x0004) == true)
                            {
                                _task.QTC1CH4Flg[iCh] = true;
                            }
                            else
                            {
                                _task.QTC1CH4Flg[iCh] = false;
                            }
                        }
                        //────────────────────────────────────────────

                        //QTC1機種ver===================================
                        if (_task.QTCVerupSupportQMCVersionFlag == true)
                        {
                            // With version support, a connected channel is BeforeV200 when its
                            // product number matches either Spec number or its version value is
                            // below 512; otherwise it is FromV200. An unconnected channel is
                            // FromV200. Without version support, every channel is BeforeV200.
                            if (_task.DataConnect[iCh] == true)
                            {
                                _task.RD_VER_number[iCh] = _task.DataRD[Common.GetDicKey(142, iCh, 1)];

                                if(_task.DataRD[Common.GetDicKey(0, iCh, 1)] == _task.QTCPRSNo_Spec || _task.DataRD[Common.GetDicKey(0, iCh, 1)] == _task.QTCPRSNo_USB_Spec)
                                {
                                    _task.QTC42Ver[iCh] = QTC1DeviceVer._QTC42_BeforeV200;
                                }
                                else if (_task.RD_VER_number[iCh] < 512)
                                {
                                    _task.QTC42Ver[iCh] = QTC1DeviceVer._QTC42_BeforeV200;

                                }
                                else
                                {
                                    _task.QTC42Ver[iCh] = QTC1DeviceVer._QTC42_FromV200;
                                }
                            }
                            else
                            {
                                _task.QTC42Ver[iCh] = QTC1DeviceVer._QTC42_FromV200;
                            }
                        }
                        else
                        {
                            _task.QTC42Ver[iCh] = QTC1DeviceVer._QTC42_BeforeV200;
                        }
                        //────────────────────────────────────────────


                        // ★機番確認==================================

                        if (_task.DataRD[Common.GetDicKey(0, iCh, 1)] == _task.QTCPRSNo_Spec || _task.DataRD[Common.GetDicKey(0, iCh, 1)] == _task.QTCPRSNo_USB_Spec)
                        {
                            // Set for every channel, whether connected or not.
                            _task.QTC1SpecFlg[iCh] = true;
                        }
                        else
                        {
                            _task.QTC1SpecFlg[iCh] = false;
                        }
                        //────────────────────────────────────────────

                        // ★通信状態==================================
                        _task.CommunnicationFlag[iCh].IntData = _task.DataRD[Common.GetDicKey(138, iCh, 1)];
                        //────────────────────────────────────────────

                        // ★イベントオプション==========================
                        _task.EventOptionFlag[iCh].IntData = _task.DataRD[Common.GetDicKey(141, iCh, 1)];
                        //────────────────────────────────────────────

                        // ★ヒータ仕様==============================
                        _task.HeaterTypeFlag[iCh] = _task.DataRD[Common.GetDicKey(140, iCh, 1)];
                        //────────────────────────────────────────────

                        //QTC2機種ver===================================
                        _task.RD_VER_number_text[iCh] = API.Right(("0000" + API.ConvShortToHex(_task.DataRD[Common.GetDicKey(142, iCh, 1)])), 4);
                        //────────────────────────────────────────────

                        // ★機器状態==================================
                        for (int iLoop = 0; iLoop < 4; iLoop++)
                        {
                            // Each channel has four state entries, keyed with the last argument 1
                            // to 4 and stored at indexes 0 to 3.
                            _task.Mon1_StateFlag[iCh, iLoop].IntData = _task.DataRD[Common.GetDicKey(103, iCh, iLoop + 1)];
                            // The permission flag mirrors bit 0x0001 of the first state word.
                            // StatusReadedFlg is set on every pass while USBModeConfirmedFlg is
                            // false, without checking the value read.
                            if (_task.Mon1_StateFlag[iCh, iLoop].BitONCheck(0x0001) == true)
                            {
                                _task._ControlAllow_ProhibiteFlag[iCh, iLoop] = true;
                            }
                            else
                            {
                                _task._ControlAllow_ProhibiteFlag[iCh, iLoop] = false;
                            }
                            //20250116 機器状態の読み取り結果が、全Ch分読み取れたかどうか　// "20241129"が読み取れていればOK
                            if (_task.USBModeConfirmedFlg == false)
                                _task.StatusReadedFlg = true;
                        }
                        for (int iLoop = 0; iLoop < 4; iLoop++)
                        {
                            _task.Mon2_StateFlag[iCh, iLoop].IntData = _task.DataRD[Common.GetDicKey(104, iCh, iLoop + 1)];
                        }
                        //────────────────────────────────────────────

                        // ★役割============================
                        for (int iSet = 1; iSet <= 4; iSet++)
                        {
                            // The roles are keyed 1 to 4 but stored at indexes 0 to 3.
                            _task.OutPutTypeFlag[iCh, iSet - 1] = _task.DataRD[Common.GetDicKey(135, iCh, iSet)];
                            _task.InPutTypeFlag[iCh, iSet - 1] = _task.DataRD[Common.GetDicKey(136, iCh, iSet)];
                        }
                        //────────────────────────────────────────────
                    }
                }
                // Handlers run only after every derived field above has been written, and they run
                // on the worker thread.
                OnComplete(this, args);
            }

        }
    }
}
