/*
 * Manages the serial link to the connected device: it restores port settings, starts and waits for
 * background read threads, and classifies replies into status codes. It also copies update HEX
 * files into per-version folders under the user's AppData, picks item lists for copy operations,
 * and maps item numbers to list types. ThreadReadStart, ThreadReadEnd and _threadRead_OnComplete
 * share one _threadRead instance and the screen flags MainDispEnable, ComboxUpdateDataFlg and
 * SubDispUpdateReq. ReadCancel and ReadDeviceInfor start a read and then block on that instance's
 * state. All of the port and protocol state lives in QMCCom and OCK.Protocol.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices.ComTypes;
using System.Net.WebSockets;
using System.Windows;


namespace DORBETEC
{
    public partial class TaskMgr
    {
        #region バージョンフォルダファイル RESET

        /// <summary>
        /// Builds AppData\SHINKOLORBEVIO_FOLDER\DORBETEC_Vxx_FOLDER\VersionFolder and creates it if
        /// it is absent. When both UpdateVerNoStr and UpdateVerHexFile are set, it copies
        /// StartupPath\QMC1 Software\&lt;version&gt;\&lt;hex file&gt; into a &lt;version&gt;
        /// subfolder there, overwriting any file with that name. Every exception is caught and
        /// dropped, so a missing source file or a denied write leaves the target unchanged and the
        /// caller is not told.
        /// </summary>
        public void VersionDatFileReset()
        {
            ///**************************************
            ///バージョンフォルダのHEXファイルを上書きする
            ///**************************************
            try
            {
                string RootFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string baseFolder = Path.Combine(RootFolder, Common.SHINKOLORBEVIO_FOLDER);
                string folderPath = Path.Combine(baseFolder, Common.DORBETEC_Vxx_FOLDER);
                string baseVerFolder = Path.Combine(folderPath, Common.VersionFolder);

                if (!Directory.Exists(baseVerFolder))
                {
                    Directory.CreateDirectory(baseVerFolder);
                }

                // With either value null the method stops after making the base folder, so that
                // folder exists even when there is nothing to copy.
                if (UpdateVerNoStr != null && UpdateVerHexFile != null)
                {
                    string versionFolder = Path.Combine(baseVerFolder, UpdateVerNoStr);

                    if (!Directory.Exists(versionFolder))
                    {
                        Directory.CreateDirectory(versionFolder);
                    }

                    if (UpdateVerHexFile != null)
                    {
                        //フォルダに更新用HEXファイルをコピーする
                        string copyFilePath;
                        string copyToFilePath;

                        // The source is found relative to the executable's folder and the target
                        // is in the per-user AppData tree, so the same version number names the
                        // folder on both sides.
                        copyFilePath = Path.Combine(Application.StartupPath, "QMC1 Software");
                        copyFilePath = Path.Combine(copyFilePath, UpdateVerNoStr);
                        copyFilePath = Path.Combine(copyFilePath, UpdateVerHexFile);
                        copyToFilePath = Path.Combine(versionFolder, UpdateVerHexFile);
                        File.Copy(copyFilePath, copyToFilePath, true); // 上書きコピー
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as VersionDatFileReset, but with the _MT fields, the VersionFolder_MT base
        /// folder and the "QMC1 Software_MT" source folder. The two methods write to separate trees
        /// and do not share state.
        /// </summary>
        public void VersionDatFileReset_MT()
        {
            ///**************************************
            ///バージョンフォルダのHEXファイルを上書きする
            ///**************************************
            try
            {
                string RootFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string baseFolder = Path.Combine(RootFolder, Common.SHINKOLORBEVIO_FOLDER);
                string folderPath = Path.Combine(baseFolder, Common.DORBETEC_Vxx_FOLDER);
                string baseVerFolder_MT = Path.Combine(folderPath, Common.VersionFolder_MT);

                if (!Directory.Exists(baseVerFolder_MT))
                {
                    Directory.CreateDirectory(baseVerFolder_MT);
                }

                if (UpdateVerNoStr_MT != null && UpdateVerHexFile_MT != null)
                {
                    string versionFolder = Path.Combine(baseVerFolder_MT, UpdateVerNoStr_MT);

                    if (!Directory.Exists(versionFolder))
                    {
                        Directory.CreateDirectory(versionFolder);
                    }

                    if (UpdateVerHexFile_MT != null)
                    {
                        //フォルダに更新用HEXファイルをコピーする
                        string copyFilePath;
                        string copyToFilePath;

                        copyFilePath = Path.Combine(Application.StartupPath, "QMC1 Software_MT");
                        copyFilePath = Path.Combine(copyFilePath, UpdateVerNoStr_MT);
                        copyFilePath = Path.Combine(copyFilePath, UpdateVerHexFile_MT);
                        copyToFilePath = Path.Combine(versionFolder, UpdateVerHexFile_MT);
                        File.Copy(copyFilePath, copyToFilePath, true); // 上書きコピー
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 通信状態復帰
        /// <summary>
        /// Pushes the given settings into QMCCom. Protocol, parity, baud rate, data bits and stop
        /// bits are assigned only when they differ, while timeout and send wait are always
        /// assigned. The port always ends up closed, and ComPortHandle is set to true.
        /// </summary>
        public void LoadComSet(Int16 protocol, string Port, string Speed, System.IO.Ports.Parity Parity, string Databit, System.IO.Ports.StopBits Stopbit, Int16 Timeout, Int16 Sendwait)
        {
            //通信状態を復帰する
            try
            {
                if (QMCCom.SelectProtocol != protocol)
                {
                    QMCCom.SelectProtocol = protocol;
                }

                if (QMCCom.Parity != Parity) QMCCom.Parity = Parity;
                if (QMCCom.BaudRate != Speed) QMCCom.BaudRate = Speed;
                if (QMCCom.DataBit != Databit) QMCCom.DataBit = Databit;
                if (QMCCom.StopBit != Stopbit) QMCCom.StopBit = Stopbit;
                QMCCom.TimeOut = Timeout;
                QMCCom.Sendwait = Sendwait;

                // A port change closes the old port before the new name is assigned, so the close
                // acts on the previously open port.
                if (QMCCom.Port != Port)
                {
                    //もし、コボボックスで選択されたPortが変わったらぽど一回クローズ
                    QMCCom.PortClose();
                    QMCCom.Port = Port;
                }

                // Closes again even when the port did not change. The next open then uses all the
                // settings assigned above.
                QMCCom.PortClose();
                ComPortHandle = true;

            }
            catch (Exception ex)
            {
                // Loads the exception into the Visual Basic Err object so its Number can be
                // tested. ClearProjectError resets it afterwards, so a later Err() check does not
                // see this error.
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                if (Microsoft.VisualBasic.Information.Err().Number == 8012)  //例外発生
                {
                    // For that error number only, the port is opened and closed once and
                    // ComPortHandle is set back to true. Any other error leaves ComPortHandle as
                    // it was before the call.
                    ComPortHandle = false;
                    QMCCom.PortOpen();
                    QMCCom.PortClose();
                    ComPortHandle = true;
                }
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }

        #region プロトコル更新
        /// <summary>
        /// Sets fixed request codes in OCK.Protocol: "03" for single and block reads, "06" for a
        /// single write, "10" for a block write, with one data word of two bytes. USBFlg has no
        /// effect on any of these values.
        /// </summary>
        public void Protocol_Update(bool USBFlg = false)
        {
            OCK.Protocol.SubCode = "";

            OCK.Protocol.ReadCode = "03";
            OCK.Protocol.WriteCode = "06";
            OCK.Protocol.BlkReadCode = "03";
            OCK.Protocol.BlkWriteCode = "10";

            OCK.Protocol.Datanum = "0001";
            OCK.Protocol.Bytenum = "02";

        }

        #endregion

        #endregion

        #region ReadCancel
        /// <summary>
        /// Resets UploadComunicationError, then starts a read of the list for itemlist on unit
        /// nEqNo and waits until it finishes. If the read ended in Abort or flagged a communication
        /// error, the session is set back to offline with no file loaded.
        /// </summary>
        public void ReadCancel(int nEqNo, EListType itemlist = EListType._OnlineRD)
        {
            UploadComunicationError = false;    // Set_RealTimeMoniCheckの回数制限用
            ThreadReadStart(nEqNo, GetItemList(itemlist),
                                                 true, 0, false, false);
            // Sleeps in 100 ms steps and pumps the Windows message loop, so the UI keeps working
            // while this call blocks. The loop exits once ThreadReadState is no longer Processing.
            while (ThreadReadState == EThreadState.Processing)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }

            //初期に戻す
            if (ThreadReadState == EThreadState.Abort || UploadComunicationError)
            {
                UploadComunicationError = false;
                ReadStat = false;
                RDFStat = ERDFs._NoneFile;
                OnlineStat = OnlineStatus._Offline;
            }
        }
        #endregion

        #region ReadDeviceInfor

        /// <summary>
        /// Same start-wait-reset sequence as ReadCancel, using the device-information item list. It
        /// does not clear UploadComunicationError first, so an error flag left over from earlier
        /// also sends the session offline.
        /// </summary>
        public void ReadDeviceInfor(int nEqNo, EListType itemlist = EListType._ReadDeviceInfor)
        {
            ThreadReadStart(nEqNo, GetItemList(itemlist),
                                                 true, 0, false, false);
            while (ThreadReadState == EThreadState.Processing)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }


            //初期に戻す
            if (ThreadReadState == EThreadState.Abort || UploadComunicationError)
            {
                UploadComunicationError = false;
                ReadStat = false;
                RDFStat = ERDFs._NoneFile;
                OnlineStat = OnlineStatus._Offline;
            }
        }
        #endregion

        #region ComHandle存在チェック
        /// <summary>
        /// Returns true when szSetPort exactly matches one of the port names reported by
        /// SerialPort.GetPortNames. When nothing matches it also sets ComPortHandle to false; a
        /// match leaves ComPortHandle unchanged.
        /// </summary>
        public bool ComHandleChk(string szSetPort)
        {
            string[] fCom = SerialPort.GetPortNames();
            foreach (var obj in fCom.ToList())
            {
                if (szSetPort == obj)
                {
                    return true;
                }
            }
            ComPortHandle = false;
            return false;
        }

        #endregion
        #region 通信エラーチェック

        /// <summary>
        /// Classifies a reply as a status code. Only when QMCCom.SelectProtocol is 3 is the reply
        /// inspected; with any other protocol the result is always _OK. A result of _KeyStat also
        /// shows a modal message on the calling thread before the method returns.
        /// </summary>
        public Ecst ComErrMk(int nEqNo, String szRecv)
        {
            if (nEqNo < 1)
            {
                nEqNo = 1;
            }
            Ecst eRtn = Ecst._OK;
            string szErrMkBefr = "010203111205";

            string szRest = null;
            string szErr = null;

            eRtn = Ecst._OK;

            if (QMCCom.SelectProtocol == 3)
            {
                // Null or empty input means no reply arrived, while a reply shorter than 5
                // characters is treated as malformed.
                if (szRecv == null || szRecv == "")
                {
                    eRtn = Ecst._NonRespon;
                }
                else
                {
                    if (szRecv.Length < 5)
                    {
                        eRtn = Ecst._NG;
                    }
                    else
                    {
                        //ヘッダーコード,サブコード,ベースコード,[データ]
                        string szWork;
                        szWork = "";
                        char[] array = szRecv.ToCharArray();

                        // 文字列データのASCIIバイナリ値をHEX文字列に変換して保存
                        // array配列のデータ❑ListのToList( )メソッドで複製後、foreachでList内のデータを一つず変数obj へ代入し、obj分1回/2回繰り返しを行う
                        foreach (var obj in array.ToList())
                        {
                            // Each character becomes two hex digits, so szWork is twice as long as
                            // the reply. Characters 2–3 of szWork therefore hold the second reply
                            // character and characters 4–5 hold the third. For example, a second
                            // character of 0x83 gives szRest "83".
                            int num = System.Convert.ToInt32(obj);
                            szWork = szWork + string.Format("{0:X2}", num);
                        }

                        //サブコードの取り出し	3文字目から2文字を取り出す
                        szRest = szWork.Substring(2, 2);
                        switch (szRest)
                        {
                            case "":
                            case " ":
                                eRtn = Ecst._NonRespon;

                                break;

                            // "03", "06" and "10" are the read, write and block-write codes that
                            // Protocol_Update sets, echoed back in the reply.
                            case "03":
                                eRtn = Ecst._OK;

                                break;

                            case "06":
                            case "10":
                                eRtn = Ecst._OK;

                                break;

                            // These are the three request codes with bit 0x80 set (0x03|0x80=0x83,
                            // 0x06|0x80=0x86, 0x10|0x80=0x90), and they mark an error reply whose
                            // third character holds the error code.
                            case "83":
                            case "86":
                            case "90":
                                //ベースコードの取り出し	5文字から2文字を取り出し
                                szErr = szWork.Substring(4, 2);

                                //文字列から文字のインデックスを検索 ※1～4,5,6の文字を対応する数に変化する
                                int nIndex = ((szErrMkBefr.IndexOf(szErr) + 2) / 2);
                                //取り出した文字列と対応する文字列を比較する

                                switch (nIndex)
                                {
                                    case 1:
                                        eRtn = Ecst._NonCmd;

                                        //通信エラー

                                        break;
                                    case 2:
                                        eRtn = Ecst._NonItem;
                                        //メモリパラメータなし（設定不可項目）

                                        break;
                                    case 3:
                                        eRtn = Ecst._OutRange;
                                        //設定値の範囲外（データ不良）

                                        break;
                                    case 4:
                                        eRtn = Ecst._ATStat;
                                        //自動チューニング中（設定不可項目）

                                        break;
                                    case 5:
                                        eRtn = Ecst._KeyStat;
                                        //キー操作中（設定不可項目）

                                        break;
                                    case 6:
                                        eRtn = Ecst._USBOnly;
                                        //データ読み出し時、書込みプロテクトON

                                        break;
                                    default:
                                        eRtn = Ecst._NG;
                                        //マッチしていない場合該当データなしでエラーとする。
                                        //メモリパラメータなし（設定不可項目）
                                        break;
                                }

                                break;

                            default:
                                eRtn = Ecst._NG;

                                //受信データなし

                                break;
                        }
                    }
                }
            }

            // The beep and the message box run for the key-operation status only; every other
            // result returns silently.
            if (eRtn == Ecst._KeyStat)
            {
                System.Media.SystemSounds.Beep.Play();
                MessageBox.Show(
                            DORBETEC.Properties.Resources.msg039,
                                            DORBETEC.Properties.Resources.msg000,
                                            MessageBoxButtons.OK);
            }

            return eRtn;
        }

        #endregion

        #region ReadThread Control
        /// <summary>
        /// Stops any read that is still running before it creates a new ThreadRead. It disables the
        /// main display and sets ComboxUpdateDataFlg, subscribes the completion handler and clears
        /// ComunicationError for nReadEqNo, then starts the read. nReadEqNo must be a valid index
        /// into ComunicationError.
        /// </summary>
        public void ThreadReadStart(int nReadEqNo, List<ComRWInf> lstReadItems,
                                    bool bReadDisp = true, int nDeviceNo = 0, bool NoCHFlg = false, bool ReloadAfterWriteFlg = false)
        {
            ThreadReadEnd( );
            MainDispEnable = false;
            ComboxUpdateDataFlg = true;
            _threadRead = new ThreadRead(this);
            _bReadAbort = false;
            _threadRead.LoadingDisp = bReadDisp;
            _threadRead.SetParameter(nReadEqNo, lstReadItems, nDeviceNo, NoCHFlg, ReloadAfterWriteFlg);
            _threadRead.OnComplete += new EventHandler(_threadRead_OnComplete);
            ComunicationError[nReadEqNo] = false;
            _threadRead.ReadStart( );
        }

        /// <summary>
        /// Aborts the current read if one exists and restores the same display flags as the
        /// completion handler. Because _threadRead becomes null, a second call does nothing.
        /// </summary>
        public void ThreadReadEnd()
        {
            if (_threadRead != null)
            {
                // Unsubscribing before the abort keeps _threadRead_OnComplete from running for
                // this thread. A new EventHandler for the same target and method compares equal,
                // so the removal matches the handler that was added.
                _threadRead.OnComplete -= new EventHandler(_threadRead_OnComplete);
                _threadRead.ReadAbort( );
                _threadRead = null;             // ThreadStateがReadingだと右画面更新が始まらない為　太字用にアドレス修正必要な項目
                SubDispUpdateReq = true;
                MainDispEnable = true;
                ComboxUpdateDataFlg = false;
                if (_nKeyOpeClearEqNo >= 0)
                {
                    // キー操作終了
                    _nKeyOpeClearEqNo = -1;
                }
            }
        }

        /// <summary>
        /// Runs when the read thread reports completion. It records whether that thread aborted
        /// into _bReadAbort, detaches from the thread and re-enables the display.
        /// </summary>
        void _threadRead_OnComplete(object sender, EventArgs e)
        {
            // Abort has to be read before _threadRead is cleared on the next lines.
            _bReadAbort = _threadRead.Abort;
            _threadRead.OnComplete -= new EventHandler(_threadRead_OnComplete);
            _threadRead = null;             // ThreadStateがReadingだと右画面更新が始まらない為　太字用にアドレス修正必要な項目
            SubDispUpdateReq = true;
            MainDispEnable = true;
            ComboxUpdateDataFlg = false;
            if (_nKeyOpeClearEqNo >= 0)
            {
                // キー操作終了
                _nKeyOpeClearEqNo = -1;
            }

            // The port is closed only when the session is online and the port is marked open; an
            // offline session keeps its port state.
            if (OnlineStat != OnlineStatus._Offline && QMCCom != null && ComPortOpen)
            {
                QMCCom.PortClose( );
                ComPortOpen = false;
            }
        }

        #endregion

        #region CopyItemList
        /// <summary>
        /// Returns a new list on each call, so callers can change it without affecting later calls.
        /// The values keep the order shown and are not sorted. _OnlyCh1 and _CopyInstrument give
        /// the same list, and _NoOnlyCh1Ch3 gives the same list as the default.
        /// </summary>
        public List<ushort> GetItemCopyList(CopyType copyType)
        {
            switch (copyType)
            {
                case CopyType._OnlyCh1Ch3:
                    // Matches the _OnlyCh1 list except that it leaves out 89, 90, 92, 93, 94, 98
                    // and 99.
                    return new List<ushort>()
                    {
                    8, 36, 37, 84, 85, 9, 61, 39, 40, 62,
                    10, 11, 12, 73, 74, 75, 78, 63, 64, 65,
                    66, 67, 68, 41, 17, 18, 19, 20, 21, 22,
                    23, 24, 25, 26, 27, 28, 29, 30, 31, 32,
                    34, 35, 42, 59, 60, 43, 44, 45, 46, 38,
                    58, 47, 13, 14, 76, 77, 69, 87, 223, 224,
                    72, 81, 82, 83, 91, 95, 96, 97, 33, 180,
                    55, 56, 15, 16, 79, 80, 48, 49, 50, 51,
                    52, 53, 54, 222, 70, 71, 57, 86
                    };

                case CopyType._OnlyCh1:
                    return new List<ushort>()
                    {
                    8, 36, 37, 84, 85, 9, 61, 39, 40, 62,
                    10, 11, 12, 73, 74, 75, 78, 63, 64, 65,
                    66, 67, 68, 41, 17, 18, 19, 20, 21, 22,
                    23, 24, 25, 26, 27, 28, 29, 30, 31, 32,
                    34, 35, 42, 59, 60, 43, 44, 45, 46, 38,
                    58, 47, 13, 14, 76, 77, 69, 87, 223, 224,
                    72, 81, 82, 83, 89, 90, 91, 92, 93, 94,
                    95, 96, 97, 98, 33, 180, 55, 56, 15, 16,
                    79, 80, 48, 49, 50, 51, 52, 53, 54, 222,
                    70, 71, 57, 86, 99
                    };

                case CopyType._NoOnlyCh1Ch3:
                    // Compared with _OnlyCh1Ch3, this list leaves out 59, 73–83 apart from 78's
                    // neighbours shown here (73, 74, 75, 76, 77, 78, 79, 80, 81, 82, 83).
                    return new List<ushort>()
                    {
                    8, 36, 37, 84, 85, 9, 61, 39, 40, 62,
                    10, 11, 12, 63, 64, 65, 66, 67, 68, 41,
                    17, 18, 19, 20, 21, 22, 23, 24, 25, 26,
                    27, 28, 29, 30, 31, 32, 34, 35, 42, 60,
                    43, 44, 45, 46, 38, 58, 47, 13, 14, 69,
                    87, 223, 224, 72, 91, 95, 96, 97, 33, 180,
                    55, 56, 15, 16, 48, 49, 50, 51, 52, 53,
                    54, 222, 70, 71, 57, 86
                    };

                case CopyType._CopyInstrument:
                    return new List<ushort>()
                    {
                    8, 36, 37, 84, 85, 9, 61, 39, 40, 62,
                    10, 11, 12, 73, 74, 75, 78, 63, 64, 65,
                    66, 67, 68, 41, 17, 18, 19, 20, 21, 22,
                    23, 24, 25, 26, 27, 28, 29, 30, 31, 32,
                    34, 35, 42, 59, 60, 43, 44, 45, 46, 38,
                    58, 47, 13, 14, 76, 77, 69, 87, 223, 224,
                    72, 81, 82, 83, 89, 90, 91, 92, 93, 94,
                    95, 96, 97, 98, 33, 180, 55, 56, 15, 16,
                    79, 80, 48, 49, 50, 51, 52, 53, 54, 222,
                    70, 71, 57, 86, 99
                    };

                default:
                    return new List<ushort>()
                    {
                    8, 36, 37, 84, 85, 9, 61, 39, 40, 62,
                    10, 11, 12, 63, 64, 65, 66, 67, 68, 41,
                    17, 18, 19, 20, 21, 22, 23, 24, 25, 26,
                    27, 28, 29, 30, 31, 32, 34, 35, 42, 60,
                    43, 44, 45, 46, 38, 58, 47, 13, 14, 69,
                    87, 223, 224, 72, 91, 95, 96, 97, 33, 180,
                    55, 56, 15, 16, 48, 49, 50, 51, 52, 53,
                    54, 222, 70, 71, 57, 86
                    };
            }
        }
        #endregion

        #region GetEListType
        /// <summary>
        /// Maps an item number to the list type to read; any number without a case gives _OneKmk.
        /// For example, 17 gives _Alm1RD and 100 gives _OneKmk.
        /// </summary>
        public EListType GetEListType(UInt16 sznCom)
        {
            EListType eslistType = EListType._AllRD;

            switch (sznCom)
            {
                case 4:
                    eslistType = EListType._SeigyoONOFF;
                    break;
                case 7:
                    eslistType = EListType._AutoManuChange;
                    break;
                case 17:
                    eslistType = EListType._Alm1RD;
                    break;
                case 18:
                    eslistType = EListType._Alm2RD;
                    break;
                case 19:
                    eslistType = EListType._Alm3RD;
                    break;
                case 20:
                    eslistType = EListType._Alm4RD;
                    break;
                case 42:
                    eslistType = EListType._InputRD;
                    break;
                case 43:
                    eslistType = EListType._TaniCFRD;
                    break;
                case 44:
                    eslistType = EListType._UpSclRD;
                    break;
                case 45:
                    eslistType = EListType._DnSclRD;
                    break;
                case 56:
                    // For items 56, 59, 72 and 89, a loaded QMC file switches the result to the
                    // single-item type _OneKmk; otherwise each of them gets its own list type.
                    if (RDFStat == ERDFs._QMCFile)
                    {
                        eslistType = EListType._OneKmk;
                    }
                    else
                    {
                        eslistType = EListType._EventInType;
                    }
                    break;
                case 59:
                    if (RDFStat == ERDFs._QMCFile)
                    {
                        eslistType = EListType._OneKmk;
                    }
                    else
                    {
                        eslistType = EListType._InputFunc;
                    }
                    break;
                case 62:
                    eslistType = EListType._SeigyoDousa;
                    break;
                case 70:
                    eslistType = EListType._IDTen;
                    break;
                case 72:
                    if (RDFStat == ERDFs._QMCFile)
                    {
                        eslistType = EListType._OneKmk;
                    }
                    else
                    {
                        eslistType = EListType._OutFunc;
                    }
                    break;
                case 89:
                    if (RDFStat == ERDFs._QMCFile)
                    {
                        eslistType = EListType._OneKmk;
                    }
                    else
                    {
                        eslistType = EListType._Expansion;
                    }
                    break;
                case 222:
                    eslistType = EListType._PPbTen;
                    break;
                default:
                    eslistType = EListType._OneKmk;
                    break;
            }
            return eslistType;
        }
        #endregion
    }


}
