/*
 * Sends a list of single-item writes on a background thread and records whether any write failed.
 * It then raises OnComplete and clears the task's error flags. Callers construct it with a
 * TaskMgr, call SetParameter, then call WriteStart once, and can stop it between items with
 * WriteAbort. OnComplete runs before ComunicationError and Download_WriteError are reset, so
 * handlers can see this run's error state. Once ThreadMethod returns, both flags are false.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DORBETEC
{
    class ThreadWriteOneItem
    {
        public event EventHandler OnComplete;
        Thread _thread;
        /// <summary>
        /// Volatile, so the worker sees a value set by WriteAbort on another thread.
        /// </summary>
        volatile bool _bAbort;
        public bool Abort { get { return _bAbort; } }
        public bool LoadingDisp { set { _bLoadingDisp = value; } }

        TaskMgr _task;
        int _nWriteEqNo;
        ushort _nDeviceNo;

        /// <summary>
        /// When true, each item supplies its own device number; otherwise _nDeviceNo is used for
        /// every item.
        /// </summary>
        bool _writeAllDeviceFlg;

        List<ComWriteInf> _lstWritenCom;
        bool _bLoadingDisp;

        bool _NoCHFlg;

        public ThreadWriteOneItem(TaskMgr task)
        {
            //初期化
            _task = task;
            _bAbort = false;
            _thread = new Thread(ThreadMethod);
            _thread.IsBackground = true;
            _thread.Priority = ThreadPriority.Highest;
        }

        /// <summary>
        /// Must be called before WriteStart; the list is stored by reference.
        /// </summary>
        public void SetParameter(int nEqNo, List<ComWriteInf> Item, ushort nDeviceNo = 0, bool writeAllDeviceFlg = false, bool NoCHFlg = false)
        {
            _nWriteEqNo = nEqNo;
            _lstWritenCom = Item;
            _nDeviceNo = nDeviceNo;
            _writeAllDeviceFlg = writeAllDeviceFlg;
            _NoCHFlg = NoCHFlg; //20250321

        }

        public void WriteStart()
        {
            _thread.Start();
        }

        public void WriteAbort()
        {
            _bAbort = true;
            // Blocks until the current item, OnComplete and the flag resets have finished.
            _thread.Join();
        }

        void ThreadMethod()
        {
            int nEqNo = _nWriteEqNo;
            string send_data;

            int nDataNo;
            ushort nDeviceNo, nCom, dgte;

            bool writeDeviceFlag;

            List<ComWriteInf> lstItems = _lstWritenCom;
            try
            {
                for (int i = 0; i < lstItems.Count; i++)
                {
                    if (_bAbort)
                    {
                        break;
                    }
                    writeDeviceFlag = _writeAllDeviceFlg;
                    if (writeDeviceFlag == true)
                    {
                        nDeviceNo = lstItems[i].nDeviceNo;
                    }
                    else
                    {
                        nDeviceNo = _nDeviceNo;
                    }
                    nCom = lstItems[i].nCom;
                    dgte = lstItems[i].hundredsDigit;

                    nDataNo = lstItems[i].DataNo;

                    ushort nOsc = nDeviceNo;
                    // The wait equals the item's own timeout plus the task-wide device timeout.
                    _task.QMCCom.TimeOut = lstItems[i].TimeOut + _task.DeviceTimeout;
                    Common.GetDicKey(nCom, nOsc, dgte);

                    send_data = API.Right(("0000" + lstItems[i].szData), 4);
                    Ecst setRet;
                    if (_NoCHFlg == true) //20250321
                    {
                        // In NoCH mode, an extra true argument is passed. After command 203, the
                        // thread waits 2 seconds before moving on.
                        setRet = _task.Sendcomm.OneItemWrite(nEqNo, nCom, nDeviceNo, dgte, nDataNo, send_data, true, true); //0:送信処理 データバッファのクリアとデータ作成及び送信
                        if (nCom == 203) //20250415 最終送信時に通信待機を遅らせる
                            Thread.Sleep(2000);
                    }
                    else
                    {
                        setRet = _task.Sendcomm.OneItemWrite(nEqNo, nCom, nDeviceNo, dgte, nDataNo, send_data, true); //0:送信処理 データバッファのクリアとデータ作成及び送信
                    }
                    
                    // The error flag is sticky for the run: the first non-OK result sets it, and
                    // later OK results do not clear it.
                    if (_task.Download_WriteError == false)
                    {
                        if (setRet != Ecst._OK)
                        {
                            _task.Download_WriteError = true;
                        }
                    }

                    // A fixed 50 ms pause per item, with DoEvents pumping this thread's messages.
                    Thread.Sleep(50);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                string sMessage = ex.Message;
                // After an error, the remaining items are skipped, but completion and the flag
                // resets still run.
                MessageBox.Show(sMessage, MethodBase.GetCurrentMethod().Name);
            }
            SendComplete();

            // Cleared after the handlers, so the next run starts without an error left over from
            // this one.
            if (_task.ComunicationError[nEqNo] == true)
            {
                _task.ComunicationError[nEqNo] = false;
            }

            if (_task.Download_WriteError == true)
            {
                _task.Download_WriteError = false;
            }

        }

        void SendComplete()
        {

            if (OnComplete != null)
            {
                System.EventArgs args = new System.EventArgs();
                OnComplete(this, args);
            }
        }

    }
}
