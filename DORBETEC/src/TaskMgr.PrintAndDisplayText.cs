/*
 * Captures a form as a screenshot and prints it through a preview, and turns raw device values
 * into display text, decimal places and units for a monitor screen. Printset puts the captured
 * image in _printScreen, and doc_PrintPage draws that same image on every page it emits. ParaCheck
 * reads a channel's sensor code, temperature scale and range values from DataRD into the OCK.UDS
 * arrays. GetDigit and MakeUnit later read those arrays, so ParaCheck has to run for a channel
 * before text or units are built for it. The text builders look up DataRD by a key from
 * Common.GetDicKey and return a single space when DataEmpty marks that key.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ShinkoComm_V205;
using System.Drawing.Printing;

namespace DORBETEC
{
    public partial class TaskMgr
    {
        /// <summary>
        /// Prints a window capture, not a rendered page. A sender that is not a Form ends the call
        /// silently. So does an empty clipboard after the capture, or a cancelled print dialog. Any
        /// exception is shown in a message box titled "Printset" and is not rethrown.
        /// </summary>
        public void Printset(object sender)
        {
            try
            {
                //印刷前前処理
                Form o = sender as Form;
                if (o == null)
                {
                    return;
                }
                //窓をスクリーンの最善にします
                bool z = o.TopMost;
                // Keeps the window above all others so that the Alt+PrintScreen below captures
                // this form. The earlier TopMost value is put back once the keys have been sent.
                o.TopMost = true;
                o.Refresh();
                //指定された窓をクリップボードに置きたいのでkey入力を送りたい
                System.Threading.Thread.Sleep(40);
                // "%{PRTSC}" is Alt+PrintScreen in SendKeys notation, which copies the active
                // window to the clipboard. SendWait blocks until the keystroke has been processed.
                SendKeys.SendWait("%{PRTSC}");
                //窓の属性をもとに戻します
                o.TopMost = z;

                //クリップボードからプリント内容を取得
                System.Threading.Thread.Sleep(100);
                // The image is cleared first so that an image from an earlier call is never
                // printed when the clipboard now holds no image.
                _printScreen = null;
                if (Clipboard.ContainsImage())
                {
                    _printScreen = Clipboard.GetData(DataFormats.Bitmap) as Image;
                }
                if (_printScreen == null)
                {
                    //何もないのなら印刷しない
                    return;
                }

                //プリントドキュメント
                using (System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument())
                {
                    //デフォルトのプリンタを設定。
                    doc.DefaultPageSettings.Landscape = true;
                    // Chooses the first A4 size the default printer reports. If there is none, the
                    // printer's own default size stays.
                    foreach (PaperSize ps in doc.PrinterSettings.PaperSizes)
                    {
                        if (ps.Kind == PaperKind.A4)
                        {
                            doc.DefaultPageSettings.PaperSize = ps;
                            break;
                        }
                    }
                    // The margins are stored in the page settings, but doc_PrintPage draws at
                    // fixed coordinates and does not use MarginBounds, so they do not move the
                    // image.
                    doc.DefaultPageSettings.Margins.Top = 20;
                    doc.DefaultPageSettings.Margins.Bottom = 20;
                    doc.DefaultPageSettings.Margins.Left = 30;
                    doc.DefaultPageSettings.Margins.Right = 20;

                    // The dialog edits doc.PrinterSettings, which is the same object that the
                    // preview and the later print run use.
                    using (PrintDialog di = new PrintDialog())
                    {
                        di.Document = doc;
                        //今の画面以外を印刷させない
                        di.AllowCurrentPage = false;
                        //全部になるとPDFに出力できない。とりあえず。
                        di.AllowSomePages = false;
                        //範囲指定機能はここからは使わない
                        di.AllowSelection = false;
                        //ほんとは1ページからPDFに出力したいのだけど、0がなぜか入っているのでとりあえずここで
                        di.PrinterSettings.MinimumPage = 1;
                        // Limits the page range the dialog offers to page 1, so the From/To values
                        // the user sees start out at 1.
                        di.PrinterSettings.MaximumPage = 1;
                        di.PrinterSettings.FromPage = 1;
                        di.PrinterSettings.ToPage = 1;
                        //PDFを含めて最低1ページは出力するので、このときのページは1ページ
                        di.UseEXDialog = true;
                        // Cancelling ends the method before any print handler is attached, so
                        // nothing is printed.
                        if (di.ShowDialog(o) != DialogResult.OK)
                        {
                            return;
                        }
                        //該当するページを印刷するようにしておく
                        switch (di.PrinterSettings.PrintRange)
                        {
                            // All pages and current page both print page 1 only. _pageNumber is
                            // the counter that doc_PrintPage moves forward toward ToPage.
                            case PrintRange.AllPages:
                                _pageNumber = 1;
                                doc.PrinterSettings.FromPage = 1;
                                doc.PrinterSettings.ToPage = 1;
                                //全ページ、何も変更しない
                                break;
                            case PrintRange.CurrentPage:
                                _pageNumber = 1;
                                doc.PrinterSettings.FromPage = 1;
                                doc.PrinterSettings.ToPage = 1;
                                //今のページ番号を印刷する。このソフトでは1だけ
                                break;
                            // For a selection the range is pages 2 to 3. With one copy,
                            // doc_PrintPage therefore emits two pages, each showing the same
                            // capture.
                            case PrintRange.Selection:
                                //ソフト上、設定ページは2からなので、Selectionだけ2ページから印刷するようにしている
                                _pageNumber = 2;
                                doc.PrinterSettings.FromPage = 2;
                                doc.PrinterSettings.ToPage = 3;
                                break;
                            // The document's range stays as the dialog left it, and the counter
                            // starts at the chosen FromPage.
                            case PrintRange.SomePages:
                                //印刷するのページ描画する。
                                _pageNumber = di.PrinterSettings.FromPage;
                                break;
                        }
                    }

                    //印刷(今回印刷)イベントハンドル
                    doc.PrintPage += doc_PrintPage;
                    // Each print run, the preview and a print started from it, starts from the chosen page with copy 1.
                    int startPage = _pageNumber;
                    // The counters are fields, so without this reset a print started from the
                    // preview would continue from where the preview's run stopped and end at once.
                    doc.BeginPrint += (bs, bargs) =>
                    {
                        _pageNumber = startPage;
                        _copyNumber = 1;
                    };
                    //印刷プレビュー
                    using (PrintPreviewDialog ppd = new PrintPreviewDialog())
                    {
                        // Showing the preview runs a full print pass into the preview. The
                        // preview's print button starts a second pass, and each pass raises
                        // BeginPrint.
                        ppd.Document = doc;
                        ppd.StartPosition = FormStartPosition.CenterScreen;
                        // The preview is sized to the working area of the form's screen.
                        ppd.Size = Screen.FromControl(o).WorkingArea.Size;
                        ppd.ShowIcon = false;
                        // The preview is modal over the form, so the handler below is only removed
                        // after the user closes it.
                        ppd.ShowDialog(o);
                    }

                    //印刷(今回印刷)イベントハンドル解放
                    doc.PrintPage -= doc_PrintPage;

                }
            }
            catch (Exception ex)
            {
                // Only the message is shown. The caption is the running method's name from
                // reflection.
                string Msg = ex.Message;
                MessageBox.Show(Msg, MethodBase.GetCurrentMethod().Name);
            }
        }


        //印刷（今回印刷）
        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            //描画開始点
            Rectangle rect = new Rectangle(0, 0, _printScreen.Width, _printScreen.Height);
            // The whole capture is scaled into a fixed 1024 by 768 rectangle at (80, 30). Its
            // aspect ratio is not kept; for example, an 800 by 600 capture is scaled up and a 1280
            // by 1024 capture is squeezed to 4:3.
            Rectangle pageRect = new Rectangle(80, 30, 1024, 768);

            //補間モードを高品質に
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;

            //印刷するイメージを描画
            e.Graphics.DrawImage(_printScreen, pageRect, rect, GraphicsUnit.Pixel);
            //印刷部数ページ番号調整
            if (e.PageSettings.PrinterSettings.Collate)
            {
                // With collation the pages run through the range and then the range repeats for
                // each copy. From 2, To 3 and 2 copies give the sequence 2, 3, 2, 3. _pageNumber
                // goes back to FromPage each time _copyNumber grows.
                if (_pageNumber < e.PageSettings.PrinterSettings.ToPage)
                {
                    e.HasMorePages = true;
                    _pageNumber++;
                }
                else if (_copyNumber < e.PageSettings.PrinterSettings.Copies)
                {
                    e.HasMorePages = true;
                    _pageNumber = e.PageSettings.PrinterSettings.FromPage;
                    _copyNumber++;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
            else
            {
                // Without collation each page is repeated Copies times before moving on. From 2,
                // To 3 and 2 copies give 2, 2, 3, 3. _copyNumber goes back to 1 for each new page.
                if (_copyNumber < e.PageSettings.PrinterSettings.Copies)
                {
                    e.HasMorePages = true;
                    _copyNumber++;
                }
                else if (_pageNumber < e.PageSettings.PrinterSettings.ToPage)
                {
                    e.HasMorePages = true;
                    _copyNumber = 1;
                    _pageNumber++;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
        }

        /// <summary>
        /// Shutdown for the monitor screen. It saves the device type setting, stops the polling
        /// thread and closes both ports. An exception at any step skips the steps after it and is
        /// shown in a message box titled "Monitor_end".
        /// </summary>
        public void Monitor_end()
        {
            try
            {
                //モニター画面終了処理
                if (!QMC1MTTypeFlag)
                {
                    // The stored type string follows QMC1MTTypeFlag: false stores "QMC1-Cx" and
                    // true stores "QMC1-MT". SystemXML.Write then saves it.
                    SystemXML.Paramater.QMC1Type = "QMC1-Cx";
                }
                else
                {
                    SystemXML.Paramater.QMC1Type = "QMC1-MT";
                }
                SystemXML.Write();

                // The polling thread is told to end before the ports are closed and cleared.
                ThreadRegularReadingEnd();
                
                // Each port field is set to null after it is closed, so a second call to
                // Monitor_end skips the close.
                if (QMCCom != null)
                {
                    QMCCom.PortClose();
                    QMCCom = null;
                }
                if (DataUpdateCom != null)
                {
                    DataUpdateCom.PortClose();
                    DataUpdateCom = null;
                }
            }
            catch (Exception ex)
            {
                string Msg = ex.Message;
                MessageBox.Show(Msg, MethodBase.GetCurrentMethod().Name);
            }
        }
        //コンバートテーブルリストの取得
        public void ParaCheck(int DeviceNo, int nCHNo)
        {
            // nCHNo is zero-based here: it indexes the OCK.UDS arrays directly, while the data
            // keys use nCHNo + 1. The numbers passed first to Common.GetDicKey select which value
            // is read. A failed lookup is caught and shown in a message box titled "ParaCheck",
            // and any fields already written keep their new values.
            try
            {
                bool IsDCInput = false;
                string id = string.Empty;
                string key2 = string.Empty;
                string key3 = string.Empty;
                short Digit;
                Digit = 0;

                id = Common.GetDicKey(42, DeviceNo, nCHNo + 1);
                // The sensor code read here drives everything below. It is stored in
                // OCK.UDS.Sensor so that GetDigit and MakeUnit can branch on it.
                short CodeType = DataRD[id];
                OCK.UDS.Sensor[DeviceNo, nCHNo] = CodeType;

                id = Common.GetDicKey(43, DeviceNo, nCHNo + 1);
                short nTmpWork;
                nTmpWork = DataRD[id];
                // Zero selects Celsius and any other value selects Fahrenheit. nTmpWork is checked
                // again below to pick the matching range table.
                if (nTmpWork == 0)
                {
                    //摂氏
                    OCK.UDS.IsCorFInput[DeviceNo, nCHNo] = false;
                }
                else
                {
                    //ファーレンハイド
                    OCK.UDS.IsCorFInput[DeviceNo, nCHNo] = true;
                }
                key2 = Common.GetDicKey(44, DeviceNo, nCHNo + 1);
                key3 = Common.GetDicKey(45, DeviceNo, nCHNo + 1);

                // A nonzero value under key 136 forces the DC path below, whatever the sensor code
                // is. Zero lets the sensor code decide: codes 12 to 14 are DC, codes 1, 7 and 11
                // get one decimal, and all others get none.
                id = Common.GetDicKey(136, DeviceNo, nCHNo + 1);
                if (DataRD[id] == 0)
                {
                    switch (CodeType)
                    {
                        case 1:
                        case 7:
                        case 11: //TType                      
                            //少数点固定少数点1桁
                            Digit = 1;
                            IsDCInput = false;
                            break;
                        case 12:
                        case 13:
                        case 14: //DC              
                            //DCレシオ入力の場合
                            Digit = 0;
                            IsDCInput = true;
                            break;
                        default: //TC,RTD,EU           
                            //少数点固定少数点0桁
                            Digit = 0;
                            IsDCInput = false;
                            break;
                    }
                    if (!IsDCInput)
                    {
                        if (!(nTmpWork == 0))
                        {
                            // Each sensor code owns four table entries in this order: DnRate,
                            // UpRate, DnShow, UpShow. For example, code 7 reads indices 28 to 31
                            // of the Fahrenheit or Celsius table.
                            OCK.UDS.DnRate[DeviceNo, nCHNo] = inpSens_F[CodeType * 4];
                            OCK.UDS.UpRate[DeviceNo, nCHNo] = inpSens_F[CodeType * 4 + 1];
                            OCK.UDS.DnShow[DeviceNo, nCHNo] = inpSens_F[CodeType * 4 + 2];
                            OCK.UDS.UpShow[DeviceNo, nCHNo] = inpSens_F[CodeType * 4 + 3];
                        }
                        else
                        {
                            OCK.UDS.DnRate[DeviceNo, nCHNo] = inpSens_C[CodeType * 4];
                            OCK.UDS.UpRate[DeviceNo, nCHNo] = inpSens_C[CodeType * 4 + 1];
                            OCK.UDS.DnShow[DeviceNo, nCHNo] = inpSens_C[CodeType * 4 + 2];
                            OCK.UDS.UpShow[DeviceNo, nCHNo] = inpSens_C[CodeType * 4 + 3];
                        }
                    }
                    else
                    {
                        // This DC branch computes the same values as the DC branch under the key
                        // 136 check further down. The device version picks which fixed pair of
                        // rates is used and how the display range is widened.
                        if (QTC42Ver[DeviceNo] == QTC1DeviceVer._QTC42_BeforeV200)
                        {
                            OCK.UDS.DnRate[DeviceNo, nCHNo] = inpSens_DC[0];
                            OCK.UDS.UpRate[DeviceNo, nCHNo] = inpSens_DC[1];
                            short key2Value;
                            short key3Value;
                            key2Value = DataRD[key2];
                            key3Value = DataRD[key3];
                            // The span is worked out in int, so integer division truncates toward
                            // zero. For key2 = 1000 and key3 = 0, the span is 1000, DnShow = 0 -
                            // 10 = -10 and UpShow = 1000 + 100 = 1100.
                            int nTmpDspSpan = key2Value - key3Value;
                            OCK.UDS.DnShow[DeviceNo, nCHNo] = key3Value - nTmpDspSpan / 100;
                            OCK.UDS.UpShow[DeviceNo, nCHNo] = key2Value + nTmpDspSpan / 10;
                        }
                        else
                        {
                            OCK.UDS.DnRate[DeviceNo, nCHNo] = inpSens_DC_FromV200[0];
                            OCK.UDS.UpRate[DeviceNo, nCHNo] = inpSens_DC_FromV200[1];
                            short key2Value;
                            short key3Value;
                            key2Value = DataRD[key2];
                            key3Value = DataRD[key3];
                            int nTmpDspSpan = key2Value - key3Value;
                            // From this version on, both ends are widened by a tenth of the span
                            // and clamped to the 16-bit signed range. For key2 = 32000 and key3 =
                            // -32000, the span is 64000, so the max of 38400 becomes 32767 and the
                            // min of -38400 becomes -32768.
                            float min = key3Value - nTmpDspSpan / 10;
                            if (min < -32768)
                            {
                                min = -32768;
                            }
                            OCK.UDS.DnShow[DeviceNo, nCHNo] = min;
                            
                            float max = key2Value + nTmpDspSpan / 10;
                            if (max > 32767)
                            {
                                max = 32767;
                            }
                            OCK.UDS.UpShow[DeviceNo, nCHNo] = max;

                        }
                    }
                }
                else
                {
                    //DCレシオ入力の場合
                    Digit = 0;
                    IsDCInput = true;
                    //スパンの入力が必要、入力値は下限値＞上限値になることがあるので、スパンをとって大きい方を上限に、小さい方を下限に配置する
                    if (QTC42Ver[DeviceNo] == QTC1DeviceVer._QTC42_BeforeV200)
                    {
                        // These are the same steps as the older-version DC branch above: fixed DC
                        // rates, then a lower bound widened by span/100 and an upper bound widened
                        // by span/10.
                        OCK.UDS.DnRate[DeviceNo, nCHNo] = inpSens_DC[0];
                        OCK.UDS.UpRate[DeviceNo, nCHNo] = inpSens_DC[1];
                        short key2Value;
                        short key3Value;
                        key2Value = DataRD[key2];
                        key3Value = DataRD[key3];
                        int nTmpDspSpan = key2Value - key3Value;
                        //下限＜上限--＞下限-スパン/100
                        OCK.UDS.DnShow[DeviceNo, nCHNo] = key3Value - nTmpDspSpan / 100;
                        //下限＞上限--＞上限+スパン/10
                        OCK.UDS.UpShow[DeviceNo, nCHNo] = key2Value + nTmpDspSpan / 10;
                    }
                    else
                    {
                        //	Enginner専ではV2.00以降で小数点付きでDispUp/DispDnを表示可能としているが、
                        //	QTC42Horで表示できる範囲は-1999～999の範囲しか表示できないので
                        //	本プログラムではV2.00以降でも-1999～999で使用する
                        OCK.UDS.DnRate[DeviceNo, nCHNo] = inpSens_DC_FromV200[0];
                        OCK.UDS.UpRate[DeviceNo, nCHNo] = inpSens_DC_FromV200[1];
                        short key2Value;
                        short key3Value;
                        key2Value = DataRD[key2];
                        key3Value = DataRD[key3];
                        // If key3 is larger than key2, the span is negative and the widening moves
                        // each bound inward instead. For key2 = 0 and key3 = 1000, the span is
                        // -1000, min = 1000 + 100 = 1100 and max = 0 - 100 = -100.
                        int nTmpDspSpan = key2Value - key3Value;
                        //下限-スパン/10
                        float min = key3Value - nTmpDspSpan / 10;
                        // The clamps keep the display bounds inside the range a short can hold.
                        if (min < -32768)
                        {
                            min = -32768;
                        }
                        OCK.UDS.DnShow[DeviceNo, nCHNo] = min;
                        //上限+スパン/10
                        float max = key2Value + nTmpDspSpan / 10;
                        if (max > 32767)
                        {
                            max = 32767;
                        }
                        OCK.UDS.UpShow[DeviceNo, nCHNo] = max;

                    }
                }
                // Both paths end here. GetDigit reads these flags and the digit count later for
                // this device and channel.
                OCK.UDS.IsDCInput[DeviceNo, nCHNo] = IsDCInput;
                OCK.UDS.Digit[DeviceNo, nCHNo] = Digit;
                // The input span is the rate range of whichever table or DC pair was chosen above.
                OCK.UDS.InSpan[DeviceNo, nCHNo] = OCK.UDS.UpRate[DeviceNo, nCHNo] - OCK.UDS.DnRate[DeviceNo, nCHNo];
                
                // The values stored here decide GetDigit's case 5: zero gives no decimal place and
                // nonzero gives one.
                id = Common.GetDicKey(70, DeviceNo, nCHNo + 1);
                OCK.UDS.IDTen[DeviceNo, nCHNo] = DataRD[id];
                
                // In GetDigit, for DC inputs on V2.00 and later devices, a zero here gives two
                // decimal places and nonzero gives one.
                id = Common.GetDicKey(222, DeviceNo, nCHNo + 1);
                OCK.UDS.PPbTen[DeviceNo, nCHNo] = DataRD[id];
            }
            catch (Exception ex)
            {
                string Msg = ex.Message;
                MessageBox.Show(Msg, MethodBase.GetCurrentMethod().Name);
            }
        }
        //収集スレッド開始処理(スレッドで定周期実行)
        public void ThreadRegularReadingStart()
        {
            // At most one polling thread: the one that runs is ended first.
            ThreadRegularReadingEnd();
            // The new instance gets this TaskMgr and then ProcStart is called on it.
            _threadRegularReading = new ThreadRegularReading(this);
            _threadRegularReading.ProcStart();
        }

        //収集スレッド終了処理
        public void ThreadRegularReadingEnd()
        {
            // The field is not cleared here, so it still refers to the instance after ProcEnd.
            if (_threadRegularReading != null)
            {
                _threadRegularReading.ProcEnd();
            }
        }
        //*************************************************
        //*         ２進→１０進変換      
        //************************************************* 
        public Int64 BinToDec(string Value)
        {
            // Parses a string of 0s and 1s as base 2. For example, "1011" gives 11. Other
            // characters cause Convert to throw.
            return Convert.ToInt64(Value, 2);
        }
        //*************************************************
        //*         １０進→２進変換      
        //************************************************* 
        public string DecToBin(Int64 Value)
        {
            // Negative values come out as a 64-character two's-complement string, because
            // Convert.ToString(long, 2) formats them that way.
            return Convert.ToString(Value, 2);
        }
        //*************************************************
        //*         左ローテイト                   
        //************************************************* 
        public long RollLeft(long Value, byte n)
        {
            // Works on the binary text rather than on bits. It keeps what API.Mid returns from
            // position n + 1 and then appends n zeros. When n + 1 is not shorter than the binary
            // length, it returns 0.
            string BinValue = null;
            Int64 CalcResult = 0;
            BinValue = DecToBin(Value);
            // The length check comes before the string is cut. If it fails, CalcResult keeps its
            // starting value of 0.
            if (n + 1 < BinValue.Length)
            {
                BinValue = API.Mid(BinValue, n + 1) + new string('0', n);
                CalcResult = BinToDec(BinValue);
            }
            return CalcResult;
        }
        //*************************************************
        //*         右ローテイト                 
        //*************************************************
        public long RollRight(long Value, byte n)
        {
            // Drops the n lowest bits by cutting n characters off the end of the binary text,
            // which is the same as shifting right by n for non-negative values. For example, 0x300
            // is "1100000000" (10 characters), and n = 8 leaves "11", which is 3.
            string BinValue = null;
            Int64 CalcResult = 0;
            BinValue = DecToBin(Value);
            // If n is not smaller than the length, every bit would be dropped, so the result stays
            // 0. For example, any value below 0x100 with n = 8 gives 0. With n = 0, the value is
            // returned unchanged.
            if (n < BinValue.Length)
            {
                BinValue = BinValue.Substring(0, BinValue.Length - n);
                CalcResult = BinToDec(BinValue);
            }
            return CalcResult;
        }
        //****オーダー****
        public string MakeText(int devices, int nCHNo, ushort nCom, int szhundredsDigit)
        {
            // devices and nCHNo go into the key unchanged, so nCHNo is one-based here, matching
            // the nCHNo - 1 indexing in GetDigit. The value is read before the empty check, so
            // DataRD must also hold the key. szhundredsDigit is not read.
            string rText = null;
            short Value = 0;
            string id = Common.GetDicKey(nCom, devices, nCHNo);
            short nvalue = DataRD[id];
            //データが存在しないのであれば文字表示はしない
            if (DataEmpty[id])
            {
                return " ";
            }
            else
            {
                long wvalue;
                //０時間時分表示フラグON
                long ZeroDispFlg;
                //０時間時分表示フラグ
                wvalue = RollRight(Com_Sbt[nCom] & 0x1F00, 8);
                // Bits 8 to 12 of Com_Sbt[nCom] give the flag. For example, 0x2000 gives 0 and,
                // with bit 13 set, selects hours:minutes. 0x2300 gives 3 and falls through to
                // decimal formatting.
                ZeroDispFlg = wvalue;
                //２バイト目：0
                if ((ZeroDispFlg == 0) && ((Com_Sbt[nCom] & 0x2000) == 0x2000))
                {
                    //０時間時分表示
                    if (nvalue < 0)
                    {
                        // A negative value is shown as a placeholder instead of a time.
                        rText = "----";
                    }
                    else
                    {
                        // The value counts minutes. For example, 125 gives "02:05" and 1500 gives
                        // "25:00", because hours are not wrapped at 24.
                        rText = string.Format("{0:00}:{1:00}", nvalue / 60, (nvalue % 60));
                    }
                    return rText;
                }
                else
                {
                    //小数点位置を調べる
                    Value = GetDigit(devices, nCHNo, nCom);
                    //文字変換
                    rText = MakeDigit(nvalue, Value);
                    // The decimal count comes from GetDigit, and MakeDigit scales the value. For
                    // example, 1234 with one digit gives "123.4".
                    return rText;
                }
            }
        }
        //****オーダー****
        public string MakeText_UnsignedNumber(int devices, int nCHNo, ushort nCom, int szhundredsDigit)
        {
            string rText = null;
            string id = Common.GetDicKey(nCom, devices, nCHNo);
            // The stored short is reinterpreted as unsigned, so -1 becomes 65535. The value is
            // read before the empty check.
            ushort nvalue = (ushort)DataRD[id];
            //データが存在しないのであれば文字表示はしない
            if (DataEmpty[id])
            {
                return " ";
            }
            else
            {
                long wvalue;
                //０時間時分表示フラグON
                long ZeroDispFlg;
                //０時間時分表示フラグ
                wvalue = RollRight(Com_Sbt[nCom] & 0x1F00, 8);
                // The flag test is the same one MakeText uses: bits 8 to 12 must be zero and bit
                // 13 set for the hours:minutes form.
                ZeroDispFlg = wvalue;
                //２バイト目：0
                if ((ZeroDispFlg == 0) && ((Com_Sbt[nCom] & 0x2000) == 0x2000))
                {
                    //０時間時分表示
                    if (nvalue < 0)
                    {
                        rText = "----";
                    }
                    else
                    {
                        // For example, 90 gives "01:30". An unsigned value lets the hour count
                        // reach 1092 for 65535.
                        rText = string.Format("{0:00}:{1:00}", nvalue / 60, (nvalue % 60));
                    }
                    return rText;
                }
                else
                {
                    // No decimal scaling is applied. The raw unsigned number is shown, for example
                    // "65535".
                    rText = (nvalue).ToString();
                    return rText;
                }
            }
        }

        /// <summary>
        /// Joins two channels of the same command into one 32-bit unsigned number. The channel part
        /// of the keys comes from szhundredsDigit and szhundredsDigit + 1, not from nCHNo. Only the
        /// first key is checked for empty data.
        /// </summary>
        public string MakeTextForCh1HighCH2LowByte(int devices, int nCHNo, ushort nCom, int szhundredsDigit)
        {
            string key1 = Common.GetDicKey(nCom, devices, szhundredsDigit);
            string key2 = Common.GetDicKey(nCom, devices, szhundredsDigit + 1);
            //データが存在しないのであれば文字表示はしない
            if (DataEmpty[key1])
            {
                return " ";
            }
            ushort valueHigh = (ushort)DataRD[key1];
            ushort valueLow = (ushort)DataRD[key2];
            // The first value is the high word. High 1 and low 2 give 65538. The largest result,
            // 4294967295, still fits in uint.
            return (valueHigh * 65536u + valueLow).ToString();
        }

        /// <summary>
        /// Like MakeTextForCh1HighCH2LowByte, but the two words come from commands nCom and nCom +
        /// 1 on the same channel.
        /// </summary>
        public string MakeTextForHighLowByte(int devices, int nCHNo, ushort nCom, int szhundredsDigit)
        {
            string key1 = Common.GetDicKey(nCom, devices, szhundredsDigit);
            string key2 = Common.GetDicKey((ushort)(nCom + 1), devices, szhundredsDigit);
            //データが存在しないのであれば文字表示はしない
            if (DataEmpty[key1])
            {
                return " ";
            }
            ushort valueHigh = (ushort)DataRD[key1];
            ushort valueLow = (ushort)DataRD[key2];
            // The same arithmetic: high * 65536 + low, done in unsigned 32-bit.
            return (valueHigh * 65536u + valueLow).ToString();
        }
        /// <summary>
        /// Always reads device 0, and the channel part of the key is szhundredsDigit.
        /// </summary>
        public string MakeTextForQMCUint16(ushort nCom, int szhundredsDigit)
        {
            int ndevice = 0;
            string key1 = Common.GetDicKey(nCom, ndevice, szhundredsDigit);
            //データが存在しないのであれば文字表示はしない
            if (DataEmpty[key1])
            {
                return " ";
            }
            // The short is reinterpreted as unsigned, so -2 is shown as "65534".
            ushort value = (ushort)DataRD[key1];
            ushort valueLow = (ushort)value;
            return valueLow.ToString();
        }

        //****バージョン****
        public string MakeTextToHexVersion(int devices, ushort nCom)
        {
            string rText;
            string id = Common.GetDicKey(nCom, devices, 1);
            //データが存在しないのであれば文字表示はしない
            if (DataEmpty[id])
            {
                return " ";
            }
            // Reads device devices, channel 1. The 4-character hex text from API.ShortToHex is
            // then split so that two characters follow the point.
            short nvalue = DataRD[id];
            //短時間強引にXX.XXになるようにした。
            rText = API.ShortToHex(nvalue, 4);
            // When the first character is "0", only the second character goes before the point.
            // Otherwise the first two do, so the leading zero of the major part is not shown.
            if (API.Mid(rText, 1, 1) == "0")
            {
                rText = API.Mid(rText, 2, 1) + "." + API.Right("00" + API.Right(rText, 2), 2);
            } else
            {
                rText = API.Mid(rText, 1, 2) + "." + API.Right("00" + API.Right(rText, 2), 2);
            }

            return rText;
        }

        //****年月日****
        public string MakeTextToHexYearMonth(ushort nCom)
        {
            // Always reads device 0, channel 1. The result is the 4-character hex text itself,
            // with no separators added.
            int ndevice = 0;
            //データの共通部分についてキーを作る
            string id = Common.GetDicKey(nCom, ndevice, 1);
            //データが存在しないのであれば文字表示はしない
            if (DataEmpty[id])
            {
                return " ";
            }
            short nvalue = DataRD[id];
            string rText = API.ShortToHex(nvalue, 4);
            return rText;
        }
        //****数値を小数点付き廃数に変換****
        public string MakeDigit(short sValue, short sDigit)
        {
            string sString = string.Empty;
            // Divides by ten to the power of sDigit. For example, 1234 with 2 gives "12.34" and -5
            // with 2 gives "-0.05". Formatting uses the current culture's decimal separator.
            double dValue = sValue / Math.Pow(10, sDigit);
            switch (sDigit)
            {
                case 0:
                    sString = string.Format("{0:F0}", dValue);
                    break;
                case 1:
                    sString = string.Format("{0:F1}", dValue);
                    break;
                case 2:
                    sString = string.Format("{0:F2}", dValue);
                    break;
                case 3:
                    sString = string.Format("{0:F3}", dValue);
                    break;
                case 4:
                    sString = string.Format("{0:F4}", dValue);
                    break;
                // Digit counts outside 0 to 4 return an empty string.
                default:
                    break;
            }
            return sString;
        }
        //****小数点のある変数の正しい値を返す****
        public short GetDigit(int ndevice, int nCHNo, int nCom)
        {
            // nCHNo is one-based: every OCK.UDS lookup uses nCHNo - 1. Those arrays must already
            // be filled by ParaCheck for this channel. Otherwise the sensor, DC flag and digit
            // read here are whatever was stored there before.
            short ReturnValue = 0;
            // With n = 0, RollRight returns its input unchanged, so value is just the low three
            // bits of Com_Sbt[nCom], which is 0 to 7.
            long value = RollRight((Com_Sbt[nCom] & 7), 0);
            switch (value)
            {
                case 0://デジタル
                    ReturnValue = 0;
                    //０時間時分表示フラグ
                    if ((Com_Sbt[nCom] & 0x2000) == 0x2000)
                    {
                        ReturnValue = 0;
                    }
                    break;
                case 1://少数点固定1桁
                    ReturnValue = 1;
                    break;
                case 2://少数点固定2桁
                    ReturnValue = 2;
                    break;
                case 3://少数点固定3桁
                    ReturnValue = 3;
                    break;
                case 4://属性依存
                    // This takes bits 3 to 7 of the command's attribute, a number from 0 to 31.
                    // For example, 0xB8 & 0xF8 = 0xB8, and shifting right by 3 gives 23.
                    long value2 = RollRight((Com_Sbt[nCom] & 0xF8), 3);
                    switch (value2)
                    {
                        // The device type is checked before the input type, so a _QTCR device
                        // always gets three digits here. For DC inputs, the version and PPbTen set
                        // by ParaCheck choose between two digits and one.
                        case 3:
                        case 23://属性設定小数点
                            //QMC42Horでのみ入力できる機種を処理
                            if (QTCType[ndevice] == QTC1Device._QTCR)
                            {
                                //Type:：QTC-23xA
                                ReturnValue = 3;
                            }
                            else if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                            {
                                //入力がDCレシオなのでセンサタイプによらず
                                if (QTC42Ver[ndevice] == QTC1DeviceVer._QTC42_BeforeV200)
                                {
                                    // Devices before V2.00 always show DC values with two decimal
                                    // places.
                                    ReturnValue = 2;
                                }
                                else
                                {
                                    //V2.XX以降
                                    if (OCK.UDS.PPbTen[ndevice, nCHNo - 1] == 0)
                                    {
                                        ReturnValue = 2;
                                    }
                                    else
                                    {
                                        ReturnValue = 1;
                                    }
                                }
                            }
                            else
                            {
                                //入力がDCレシオでないので、センサタイプで判別
                                switch (OCK.UDS.Sensor[ndevice, nCHNo - 1])
                                {
                                    // These sensor codes are the same ones ParaCheck gives one
                                    // decimal place (1, 7 and 11). Codes 12 to 14 repeat the DC
                                    // rule above.
                                    case 1:
                                    case 7:
                                    case 0xB://TType                      
                                        ReturnValue = 1;
                                        break;
                                    case 0xC:
                                    case 0xD:
                                    case 0xE://DC              
                                             //DCレシオ入力の場合
                                        if (QTC42Ver[ndevice] == QTC1DeviceVer._QTC42_BeforeV200)
                                        {
                                            ReturnValue = 2;
                                        }
                                        else
                                        {
                                            //V2.XX以降
                                            if (OCK.UDS.PPbTen[ndevice, nCHNo - 1] == 0)
                                            {
                                                ReturnValue = 2;
                                            }
                                            else
                                            {
                                                ReturnValue = 1;
                                            }
                                        }
                                        break;
                                    default: //TC,RTD,EU           
                                             //少数点固定少数点0桁
                                        ReturnValue = 0;
                                        break;
                                }
                            }
                            break;
                        // This is the attribute digit count plus one. DC inputs get none, codes 1,
                        // 7 and 11 get one, and all other codes get none.
                        case 9://属性設定小数点＋１
                            if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                            {
                                //入力がDCレシオなので、DCであれば小数点なし
                                ReturnValue = 0;
                            }
                            else
                            {
                                switch (OCK.UDS.Sensor[ndevice, nCHNo - 1])
                                {
                                    case 1:
                                    case 7:
                                    case 0xB://TType
                                             //入力がDCレシオでなく、tであれば小数点1桁
                                        ReturnValue = 1;
                                        break;
                                    case 0xC:
                                    case 0xD:
                                    case 0xE://DC              
                                             //DCレシオ入力の場合
                                        ReturnValue = 0;
                                        break;
                                    default:
                                        ReturnValue = 0;
                                        break;
                                }
                            }
                            break;
                        // For DC inputs or DC sensor codes, the digit count ParaCheck stored is
                        // used. Every other sensor gets one decimal place.
                        case 6:
                        case 24://指示系オフセット値時（属性設定+2桁）QTC42
                            if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                            {
                                //入力がDCレシオなので、オフセットの小数点は入力属性に依存
                                ReturnValue = OCK.UDS.Digit[ndevice, nCHNo - 1];
                            }
                            else
                            {
                                switch (OCK.UDS.Sensor[ndevice, nCHNo - 1])
                                {
                                    case 0xC:
                                    case 0xD:
                                    case 0xE:
                                        ReturnValue = OCK.UDS.Digit[ndevice, nCHNo - 1];
                                        break;
                                    default:
                                        ReturnValue = 1;
                                        break;
                                }
                            }
                            break;
                        // DC inputs or DC sensor codes get no decimal places, and all other
                        // sensors get one.
                        case 0x10://指示系オフセット値時（属性設定+3桁）
                            if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                            {
                                //入力がDCレシオなので、０
                                ReturnValue = 0;
                            }
                            else
                            {
                                switch (OCK.UDS.Sensor[ndevice, nCHNo - 1])
                                {
                                    case 0xC:
                                    case 0xD:
                                    case 0xE:
                                        ReturnValue = 0;
                                        break;
                                    default:
                                        ReturnValue = 1;
                                        break;
                                }
                            }
                            break;
                        case 27:
                        case 28:
                            // Channels 1 and 3 take the stored digit count of the next channel.
                            // Because nCHNo is one-based, index nCHNo is channel 2 or 4. Every
                            // other channel uses its own.
                            if (nCHNo == 1 || nCHNo == 3)
                            {
                                ReturnValue = OCK.UDS.Digit[ndevice, nCHNo];
                            }
                            else
                            {
                                ReturnValue = OCK.UDS.Digit[ndevice, nCHNo - 1];
                            }
                            break;
                        // Any other attribute number falls back to the digit count ParaCheck
                        // stored for this channel.
                        default:
                            ReturnValue = OCK.UDS.Digit[ndevice, nCHNo - 1];
                            break;
                    }
                    break;
                // This case uses the value ParaCheck read into IDTen: zero gives no decimal place
                // and nonzero gives one.
                case 5://シール番号小数点+1
                    if (OCK.UDS.IDTen[ndevice, nCHNo - 1] == 0)
                    {
                        ReturnValue = 0;
                    }
                    else
                    {
                        ReturnValue = 1;
                    }
                    break;
                default:
                    ReturnValue = 0;
                    break;
            }

            return ReturnValue;
        }

        //****単位****
        public string MakeUnit(int ndevice, int nCHNo, ushort nCom)
        {
            // Looks up unit text for a one-based channel from bit fields of Com_Tbt[nCom] and the
            // sensor data ParaCheck stored. The resource strings are copied into locals whose
            // names differ from the resource names, and the switches below refer only to the local
            // names.
            string sText = string.Empty;
            string tani003 = Properties.Resources.tani008;
            string tani004 = Properties.Resources.tani009;
            string tani000 = Properties.Resources.tani000;
            string tani006 = Properties.Resources.tani003;
            string tani007 = Properties.Resources.tani004;
            string tani005 = Properties.Resources.tani002;
            string tani002 = Properties.Resources.tani001;
            string tani001 = Properties.Resources.tani011;
            string tani008 = Properties.Resources.tani005;
            string tani018 = Properties.Resources.tani016;
            string tani009 = Properties.Resources.tani006;
            string tani010 = Properties.Resources.tani007;
            string tani011 = Properties.Resources.tani015;
            long wvalue;
            long value;
            //QMC42BT固定単位表示
            wvalue = RollRight(Com_Tbt[nCom] & 0x78, 3);
            // value is bits 0 to 2 of the attribute. wvalue, worked out just above, is bits 3 to
            // 6, a number from 0 to 15. For example, 0x0B gives value 3 and wvalue 1, which
            // selects tani000.
            value = RollRight((Com_Tbt[nCom] & 0x7), 0);
            switch (value)
            {
                case 0:
                    sText = string.Empty;
                    break;
                // The unit depends on the input type. A DC input shows tani000 only when wvalue is
                // 1 and otherwise shows nothing. Sensor codes above 0xE are not matched and leave
                // the text empty.
                case 1: //個別固定単位
                    if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                    {
                        //入力がDCレシオなら
                        if (wvalue == 1)
                        {
                            sText = tani000;
                        }
                        else
                        {
                            sText = "";
                        }
                    }
                    else
                    {
                        switch (OCK.UDS.Sensor[ndevice, nCHNo - 1])
                        {
                            case 0: //Ｋ
                            case 1: //Ｊ
                            case 2: //Ｔ
                            case 3: //Ｅ
                            case 4: //Ｌ
                            case 5: //Ｕ
                            case 6: //Ｒ
                            case 7: //WRe5-26
                            case 8: //Ｂ
                            case 9: //Ｎ
                            case 0xA: //PR20-40
                            case 0xB: //ＴＸＫ
                                      //摂氏or華氏
                                switch ((DataRD[Common.GetDicKey(43, ndevice, nCHNo)]))
                                {
                                    // This reads key 43 for the same channel. That is the scale
                                    // flag ParaCheck reads: zero selects tani009 and any nonzero
                                    // value selects tani010.
                                    case 0:
                                        sText = tani009;
                                        break;
                                    default:
                                        sText = tani010;
                                        break;
                                }
                                break;
                            case 0xC:
                            case 0xD:
                            case 0xE: //DC入力の場合
                                if (wvalue == 1)
                                {
                                    sText = tani000;
                                }
                                else
                                {
                                    sText = "";
                                }
                                break;
                        }
                    }
                    break;
                // The unit is chosen by wvalue. Numbers with no case (8, 11, 14 and 15) and 0 give
                // empty text.
                case 3: //入力属性依存単位
                    switch (wvalue)
                    {
                        case 0: //無単位
                            break;
                        case 1://単位%
                            sText = tani000;
                            break;
                        case 2://単位mg/l
                            sText = tani002;
                            break;
                        case 3://単位ｐｐｍ
                            sText = tani005;
                            break;
                        case 4://単位kｇ
                            sText = tani006;
                            break;
                        case 5://単位ｇ
                            sText = tani007;
                            break;
                        case 6://単位kgf/cm2
                            sText = tani008;
                            break;
                        case 7://接点入力自動単位表示
                            // A DC input always shows tani011 here, whatever its sensor code is.
                            // The early break skips the sensor switch.
                            if (OCK.UDS.IsDCInput[ndevice, nCHNo - 1])
                            {
                                //入力がDCレシオなら
                                sText = tani011;
                                break;
                            }
                            // Thermocouple-type codes 0 to 0xB follow the channel's scale flag,
                            // and DC codes 0xC to 0xE show tani011.
                            switch (OCK.UDS.Sensor[ndevice, nCHNo - 1])
                            {
                                case 0: //Ｋ
                                case 1: //Ｊ
                                case 2: //Ｔ
                                case 3: //Ｅ
                                case 4: //Ｌ
                                case 5: //Ｕ
                                case 6: //Ｒ
                                case 7: //WRe5-26
                                case 8: //Ｂ
                                case 9: //Ｎ
                                case 0xA: //PR20-40
                                case 0xB: //ＴＸＫ
                                          //摂氏or華氏
                                    switch (DataRD[Common.GetDicKey(43, ndevice, nCHNo)])
                                    {
                                        case 0:
                                            sText = tani009;
                                            break;
                                        default:
                                            sText = tani010;
                                            break;
                                    }
                                    break;
                                case 0xC:
                                case 0xD:
                                case 0xE: //DC入力の場合
                                    sText = tani011;
                                    break;
                            }
                            break;
                        case 9://単位RPM
                            sText = tani003;
                            break;
                        case 0xA://単位µm
                            sText = tani004;
                            break;
                        case 0xC://単位ｍV
                            sText = tani001;
                            break;
                        case 0xD://単位/sec
                            sText = tani018;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    sText = string.Empty;
                    break;
            }
            // Any value of the low three bits other than 1 or 3 returns an empty string.
            return sText;
        }
    }
}
