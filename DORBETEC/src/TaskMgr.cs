/*
 * Holds the shared state for up to 16 connected devices with 4 channels each: status words, chart
 * settings, per-item value dictionaries and the parameter table that drives them. The constructor
 * allocates the per-device StateMgr objects and the OCK.UDS arrays, then creates SystemXML,
 * ComCheck and QTCDataUpdateCom, passing itself to the last two. CreateDictionary must run before
 * anything indexes DataRD. It makes sure the data and version files exist under the user's
 * application-data folder, loads the comma-separated parameter table into the Com_* arrays, and
 * builds ItemCommon and nine dictionaries keyed by Common.GetDicKey. At run time UpdateStateFlag
 * copies status items 103 and 104 into Mon1_StateFlag and Mon2_StateFlag. ATEndCheck and
 * ControlAllowed_ProhibitedStatusChagedInEventInputMode_Check then watch bits in those words and
 * start read threads when a bit changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ShinkoTechChart;
using ShinkoComm_V205;
using System.IO;
using Microsoft.VisualBasic.FileIO;
using DORBETEC.Properties;


namespace DORBETEC
{
    /// <summary>
    /// システム管理クラス
    /// </summary>
  
    public partial class TaskMgr
    {
        #region "定数定義"
        /// <summary>マルチ９６の最大ページ数</summary>
        private const int MAX_PAGE_COUNT = 1;
        /// <summary>プロダクト番号</summary>
        //DadrQMCのプロダクト番号
        public string DevicePrsNoStr = "07C3"; //07C3h(1987) QMCC5機能追加
        /// <summary>
        /// Same text as the initial DevicePrsNoStr, but const, so this copy cannot be reassigned at
        /// run time; 0x07C3 is 1987, the value of QMCPRSNo below.
        /// </summary>
        public const string QMCC5PrsStr = "07C3";
        /// <summary>
        /// 0x07DD is 2013, matching QMCPRSNo_MT and QMCPRSNo_MT_Hex further down.
        /// </summary>
        public string DevicePrsNoStr_MT = "07DD"; //07DDh(2013) NewID QMCMT対応
        public const string QMCMTPrsStr = "07DD";
        #endregion

        #region メンバ
        /// <summary>
        /// Read from in ControlAllowed_ProhibitedStatusChagedInEventInputMode_Check. After a
        /// Sendcomm.ReadDT call that ComErrMk accepts, GetNData on this object supplies the hex
        /// text of the received word.
        /// </summary>
        public ShinkoComm_V205.STDComm QMCCom;
        /// <summary>システム情報グラフクラス</summary>
        public ShinkoTechChart.GraphSystemInfor _graphSystemInfor;
        #region "オプション情報"
        /// <summary>
        /// Both option arrays hold 22 strings each and start with every element null.
        /// </summary>
        public string[] Comstring_Setdata_Old = new string[22];

        public string[] Comstring_Setdata_Replace = new string[22];

        #endregion
       
        /// <summary>接続フラグ　通信開始：true　通信終了false</summary>
        public bool Live;
        /// <summary>ComPorOpen：true</summary>
        public bool ComPortOpen;
        public bool ComPortHandle;
        /// <summary>ノード番号</summary>
        public short SelectedNodeNo;
        /// <summary>アップロード通信エラー有フラグ</summary>
        public bool UploadComunicationError;
        /// <summary>ダウンロード通信エラー有フラグ</summary>
        public bool DownloadloadComunicationError;
        /// <summary>共通項目情報</summary>
        public Dictionary<string, ItemCommonInfo> ItemCommon;
        /// <summary>QMC1Typeフラグ True: MT,False: C5</summary>
        public bool QMC1MTTypeFlag = false;

        /// <summary>QMCUSB接続時QMC1コマンドエラーフィックスフラグ　True：FIX実施 False：FIX未実施</summary>
        public bool QMC1USBErrorFixFlag = false;

        /// <summary>QTCバージョンがQMCバージョンをサポートしているかフラグ True: NG（サポートNG） False:OK（サポートOK）</summary>
        public bool QTCVerupSupportQMCVersionFlag = false;

        /// <summary>QMC TYPE　Mフラグ</summary>
        public bool QMCTypeMTFlg_FWUpdate = false;

        /// <summary>QMC1 Typeダイアログ変更必要フラグ True:ダイアログ変更必要 False:ダイアログ変更不要</summary>
        public bool NeedChangeInforQMCType = false;

        /// <summary>返信QMCPRSNo確認必要フラグ True:返信QMCPRSNo確認必要　False:返信QMCPRSNo確認不要</summary>
        public bool NeedCheckReturnPRSNo = false;

        /// <summary>MTダウンロードダイアログ表示フラグ</summary>
        public bool ReadedDatFileMTFlg = false;

        /// <summary>USB接続時QMC1のオンライン復帰カウンタ </summary>
        public int USBOnlineTimeCount = 0;

        /// <summary>メインフォームリードエラーフラグ</summary>
        public bool ReadError = false;

        /// <summary>メインフォームライトエラーフラグ</summary>
        public bool WriteError = false;

        public bool Download_WriteError = false;

        /// <summary>システムXML管理クラス</summary>


        public SystemXML _systemXML;

        /// <summary>進行度表示用プログレスバーの値</summary>
        public double _dProgressValue = 0;

        /// <summary>エラーヒストリー明細更新要求</summary>
        public bool FormErrorUpdateReq;
        /// <summary>ヒストリ―データグリッドビュー更新要求(MTのみで使用)</summary>
        public bool UpdateDatagridViewReq;

        /// <summary>MonitorGroup Online Mode中のMonitorVersionの値</summary>
        public string MonitorVer;
        /// <summary>
        /// 一括登録押下時から一括登録（リード、表示）処理終了までTrue
        /// それ以外はFalse
        /// </summary>
        public bool UpdateSetValueInMonitorGroupFlg = false;
        /// <summary>
        /// SIFモジュールNo設定中True
        /// 設定終了時False
        /// </summary>
        public bool UpdateSIFModuleNoFlg = false;
        /// <summary>QTCDataUpdateCom型のメンバ</summary>
        public QTCDataUpdateCom DataUpdateCom;
        /// <summary>リードQMCコマンド送信時のPRSNo返信用</summary>
        public short ReadPRSNo = 0; //QMCリード後返信値

        /// <summary>QMC2.1　USBフラグ true:USBモード false:USBモード以外</summary>
        public bool USBFlg = false;

        /// <summary>QMC1 24V判定フラグ true：24V false:5V</summary>
        public bool QMC1_24VFlg;

        /// <summary>リードステータスフラグ  true:リード終了 false:リード中</summary>
        public bool StatusReadedFlg = false;

        /// <summary>USBモード確定完了フラグ True:USBモード確定完了 False:USBモード確定中</summary>
        public bool USBModeConfirmedFlg = false;

        /// <summary>USBモード表示完了フラグ True:USBモード表示完了 False:USBモード表示中</summary>
        public bool USBModeDisplayedFlg = false;

        /// <summary>ステータスライトリード完了フラグ MyTrue:リード完了 False:未リード</summary>
        public bool DefaultStatus_ReadedQMC = false;

        /// <summary>ステータスライトフォーム　ComPortOpenしたかフラグ True:ComPortOpen去 False:ComPortOpen（過去ComPortOpenしたか）</summary>
        public bool ComUpdate_ComPortOpen = false;

        /// <summary>リード中のバージョンストリング（QTC42・42S用）</summary>
        public string RD_QMCVER_number_text = null;

        /// <summary>同期設定フラグ True:同期する False:同期しない</summary>
        public bool SynchronizationSetFlg = false;

        /// <summary>コンボックスデータ変更要求フラグ True:要求あり False:要求なし</summary>
        public bool ComboxUpdateDataFlg = false;

        /// <summary>通信エラー番号</summary>
        public ushort ComErrorNo = 0;

        /// <summary>
        /// 辞書ファイルのフォルダー名
        /// </summary>
        public string DatFilePath = "";

        /// <summary>
        /// DatPath is the folder and DatFilePath the full file path. Both are set by CreateDatFile,
        /// and DataFileReset copies into them, so CreateDatFile must have run first.
        /// </summary>
        public string DatPath = "";

        /// <summary>
        /// Set by CreateVersionDatFile; CreateDictionary reads its first record into UpdateVerNoStr
        /// and UpdateVerHexFile.
        /// </summary>
        public string VersionDatFilePath = "";
        /// <summary>
        /// Set by CreateVersionDatFile_MT; same layout as VersionDatFilePath, feeding the _MT
        /// version fields.
        /// </summary>
        public string VersionDatFilePath_MT = "";

        /// <summary>
        /// Same folder as DatPath, because both are built from the same application-data root and
        /// Common.DORBETEC_Vxx_FOLDER.
        /// </summary>
        public string VersionDatPath = "";

        /// <summary>
        /// Set by CreateVersionDatFile_MT and used as the copy target folder by
        /// VersionDataFileReset_MT.
        /// </summary>
        public string VersionDatPath_MT = "";


        /// <summary>
        /// Built in the constructor with this instance. UpdateStateFlag uses it for single-item
        /// reads (OneItemRead), and the control allow/prohibit check uses it for raw reads
        /// (ReadDT).
        /// </summary>
        internal ComCheck Sendcomm;
      
        /// <summary>
        /// Only accessed through its members here: the constructor allocates the 16 by 4 UDS
        /// arrays, and ConnectNo supplies the connection number used when starting reads.
        /// </summary>
        internal OCKTYPE OCK;

        internal ComErrorList ComErrorLst;

        /// <summary>
        /// 接続設定データ発生時点での辞書データ
        /// </summary>

        public Dictionary<string, short> DataRD = new Dictionary<string, short>();

        /// <summary>
        /// DataDefaut and the dictionaries below are filled in CreateDictionary with exactly the
        /// same keys and starting values as DataRD, so a key valid in one is valid in all.
        /// </summary>
        public Dictionary<string, short> DataDefaut = new Dictionary<string, short>();
        public Dictionary<string, short> DataSetDisplay = new Dictionary<string, short>();
        public Dictionary<string, short> DataScreenSetting = new Dictionary<string, short>();
        public Dictionary<string, short> DataTemporary = new Dictionary<string, short>();
        public Dictionary<string, short> DataTemporary1 = new Dictionary<string, short>();

        /// <summary>
        /// Gets the same keys as DataRD, each with the value false.
        /// </summary>
        public Dictionary<string, bool> DataEmpty = new Dictionary<string, bool>();

        /// <summary>
        /// Gets the same keys and starting values as DataRD.
        /// </summary>
        public Dictionary<string, short> DataCopy = new Dictionary<string, short>();

        /// <summary>
        /// Gets the same keys and starting values as DataRD.
        /// </summary>
        public Dictionary<string, short> DataRead = new Dictionary<string, short>();


        //コンボボックスのチャンネルの初期化項目
        public string[] EqNames = new string[2 * 48];
        //接続確立
        internal bool[] DataConnect = new bool[16];

        /// <summary>各機器のリードステータス</summary>
        internal ERDFs[] RDFStat_EachQTCDevice = new ERDFs[16];

        //コンボＢｏｘインデックス番号
        public string[] CmbSelectDeviceIndex = new string[16];

        /// <summary>チャートのレンジ番号</summary>
        public short[,] Chart_Range_No = new short[16, 4];
        /// <summary>チャートの単位</summary>
        public bool[,] Chart_Range_Tani = new bool[16, 4];
        /// <summary>チャートのDC入力</summary>
        public bool[,] Chart_Range_DC = new bool[16, 4];
        /// <summary>チャートの表示下限</summary>
        public double[,] Chart_DnShow = new double[16, 4];
        /// <summary>チャートの表示上限</summary>
        public double[,] Chart_UpShow = new double[16, 4];

        /// <summary>
        /// Sized 2 × 48 = 96 entries; every entry starts false.
        /// </summary>
        public bool[] ComunicationError = new bool[2 * 48];//各機器の通信エラー情報クリア用1=機器1、2=機器2、・・・48=機器48

        internal bool ReadStat;                        /// リード中フラグ

        internal OnlineStatus OnlineStat;
       
        /// <summary>
        /// Same 96-entry size as ComunicationError, starting all false.
        /// </summary>
        public bool[] ReadOptionError = new bool[2 * 48];//各機器のオプション通信エラー情報クリア用　(1=機器1、2=機器2、・・・48=機器48)

        /// <summary>グループNode01のitem数　Groupは0</summary>
        /// 
        public ushort[] GroupNodekmkNo = new ushort[16] {14, 4, 19, 18, 9, 9, 4, 10, 4, 17, 
                                                        20, 19, 8, 3, 16, 3};
        
        /// <summary>子グループノード数　MainGroupは０</summary>
        public ushort[] ChildGroupNodeNo = new ushort[7] { 2, 2, 2, 4, 1, 1, 4 };

        /// <summary>アラームチェック中フラグ　各機器のCHで用意</summary>
        private bool[,] _bATFlag = new bool[16, 4];

        /// <summary>操作許可禁止状態フラグ　各機器のCHで用意</summary>
        public bool[,] _ControlAllow_ProhibiteFlag = new bool[16, 4];

        /// <summary> QMC or QTC 通信 正常か異常か判別・コネクトエラー時のエラーチェック</summary>
        public StateMgr[,] Mon1_StateFlag = new StateMgr[16, 4];

        //接続及びエラーコード取得
        internal string UpdateVerNoStr=null;
        /// <summary>
        /// Mon2_StateFlag and Mon1_StateFlag are indexed [device 0..15, channel 0..3], while the
        /// dictionary keys use channels 1..4. Every element is created in the constructor, and
        /// UpdateStateFlag overwrites IntData from items 104 and 103.
        /// </summary>
        public StateMgr[,] Mon2_StateFlag = new StateMgr[16, 4];

       
        /// <summary>
        /// Taken from field 1 of the first record of the version file; stays null if that file is
        /// absent.
        /// </summary>
        internal string UpdateVerHexFile = null;

 
        /// <summary>
        /// One StateMgr per device, created in the constructor, so every element is non-null after
        /// construction.
        /// </summary>
        public StateMgr[] Option_InforFlag = new StateMgr[16];

        /// <summary>
        /// Taken from field 0 of the first record of the _MT version file; stays null if that file
        /// is absent.
        /// </summary>
        internal string UpdateVerNoStr_MT = null;

        /// <summary>
        /// Taken from field 1 of the first record of the _MT version file.
        /// </summary>
        internal string UpdateVerHexFile_MT = null;


        /// <summary>
        /// One StateMgr per device, created in the constructor alongside Option_InforFlag.
        /// </summary>
        public StateMgr[] CheckOption_InforFlag = new StateMgr[16];

        /// <summary> 設定器QMC のカウンターフラグ</summary>
        public StateMgr QMC_connectflag = new StateMgr();

        //設定器QMCが接続されている時"1".
        //設定器QMCが接続されていない時"0".
        public StateMgr QMC_flag = new StateMgr();
        /// <summary>
        /// Holds the word read from item 221, stored under dictionary key (221, device 0, channel
        /// 1). Each device owns one bit of that word, selected through the Bit table, and the
        /// control allow/prohibit check polls that bit while a reload is in progress.
        /// </summary>
        public StateMgr QMC_reloadflag = new StateMgr();

        //QTC入力切替項目フラグ     
        public int[,] OutPutTypeFlag = new int[16, 4];
        //QTC出力切替項目フラグ
        public int[,] InPutTypeFlag = new int[16, 4];
        //QTC状態項目フラグ
        public StateMgr[] CommunnicationFlag = new StateMgr[16];
        //ヒーター計測形式
        public int[] HeaterTypeFlag = new int[16];

        /// <summary>
        /// Seeded in CreateDictionary from item 141 of each device. An IntData of exactly 1 sends
        /// the control allow/prohibit check down the reload-and-poll path; any other value lets the
        /// flag follow the status bit directly.
        /// </summary>
        public StateMgr[] EventOptionFlag = new StateMgr[16]; //eventInput;種類フラグ


        //QTC1_2or4 or QMC1　標準チャンネル数（CH1,CH2,CH3,CH4)
        public bool[] QTC1CH4Flg = new bool[16];

        //QTC1特注品フラグ
        public bool[] QTC1SpecFlg = new bool[16];

        //QTC1バージョン
        internal QTC1DeviceVer[] QTC42Ver = new QTC1DeviceVer[16]; //QTC42バージョン

        #region タイムアウトなど
        /// <summary>タイムアウト数値</summary>
        public short DeviceTimeout = 10;

        #endregion

        #region ダイアログ表示用フラグ

        /// <summary>メイン画面の有効無効　省エネリード時にメイン画面が無効になる</summary>
        public bool MainDispEnable = true;

        #endregion
        
        #region 各画面更新要求フラグ
        /// <summary>サブ画面の更新要求</summary>
        public bool SubDispUpdateReq = true;
        /// <summary>サブ画面の更新要求2　QMC1_2or4_TorD,QMC1_C5OrMT,CopyBtnSetで使用_summary>
        public bool DispUpdateReq_CH2or4_TorD = true;
        /// <summary>サブ画面の更新要求3_summary>
        public bool DispUpdateReq_C5orMT = true;
        #endregion

        #region プロダクト番号関連
        /// <summary>HEXファイル書込み開始アドレス</summary>
        public int HexStartWriteAddrNo = 32896;
        /// <summary>
        /// These decimal numbers match the hex strings above: 1987 = 0x07C3 and 2013 = 0x07DD.
        /// </summary>
        public short QMCPRSNo = 1987;
        public short QMCPRSNo_MT = 2013;
        /// <summary>
        /// 1972 is 0x07B4.
        /// </summary>
        public short QTCPRSNo = 1972;
        /// <summary>
        /// Each _USB value is the plain number with bit 15 set, stored in a signed short. For
        /// example, 0x07B4 | 0x8000 = 0x87B4 = 34740, and 34740 − 65536 = −30796.
        /// </summary>
        public short QTCPRSNo_USB = -30796;
        /// <summary>
        /// 2011 is 0x07DB; with bit 15 set this gives 0x87DB, which as a short is −30757, the value
        /// of QTCPRSNo_USB_Spec.
        /// </summary>
        public short QTCPRSNo_Spec = 2011;
        public string QMCPRSNo_Hex = "07C3";
        public string QMCPRSNo_MT_Hex = "07DD";
        /// <summary>
        /// 0x87C3 (0x07C3 with bit 15 set) read as a signed short: 34755 − 65536 = −30781.
        /// </summary>
        public short QMCPRSNo_USB = -30781;
        /// <summary>
        /// 0x87DD read as a signed short: 34781 − 65536 = −30755.
        /// </summary>
        public short QMCPRSNo_MT_USB = -30755;
        public short QTCPRSNo_USB_Spec = -30757;
        #endregion

        #region 再通信カウンターフラグ関連
		/// <summary>QMCリセットフラグ True： QMCリセットした False: QMCリセットしていない</summary>
        public bool QMCResetFlg = false;

        /// <summary>QMC再書込完了フラグ</summary>
        public bool ReWriteFlg = false;

        /// <summary>QMCリロード命令送信完了フラグ True:送信完了 False:送信未了</summary>
        public bool QTCReloadSendFinishFlg = false;

        /// <summary>QMCリロード完了フラグ　True:リロード完了 False:リロード未了</summary>
        public bool QTCReloadFinishFlg = false;

        /// <summary>後付QMCリロード命令送信完了フラグ True:送信完了 False:送信未了</summary>
        public bool QTCReloadSendFinishFlg_ControlONOFF = false;

        /// <summary>PRSNo確認中True：QMC1_2or4_TorD,QMC1_C5orMT関連で使用</summary>
        public bool ReReadQTC1_2or4CH_Flg;

        /// <summary>QMC TYPE等確認中 True：QMC1_C5orMT関連で使用</summary>
        public bool ReReadQTC1_SpecOrStandard_Flg;

        /// <summary>C5orMT確認中 True：QMC1_C5orMT関連で使用</summary>
        public bool ReReadQMC1_C5OrMT_Flg;

        /// <summary>C5orMT ChangeEvent用（接続後ローディングが閉じた直後以外はOK） True：QMC1_C5orMT関連で使用</summary>
        public bool QMC1TypeCmbChangeFormLoadedFlg;

        /// <summary>Error表示で使用　プロダクト変更必要フラグ True:プロダクト変更必要 False:プロダクト変更不要</summary>
        public bool NeedChangQMC1TypeCmbFlg;

        /// <summary>TypeC5Showフェーズ中True　第二、第三引数_Model1_C5OrMtCheckFlg用　</summary>
        public bool NeedCheckQMC1TypeCmbFlg;

        /// <summary>メインフォームＣＨ表示更新要求フラグ true:要求無  false:要求有</summary>
        public bool UpdateComModuleNoFlg_MainForm = true;

        /// <summary>ＳＩＦモジュールNo更新要求フラグ true:要求無  false:要求有</summary>
        public bool UpdateComModuleNoFlg_SIF = true;

        /// <summary>紐づけエラー項目のクリア</summary>
        public bool[] ErrHistoryCheckFlag = new bool[17];

        /// <summary>アラームコピーフォーム退避フラグ true:退避済み false:未退避</summary>
        public bool CopyAlarmFormHidden = false;

        /// <summary>アラームコピーフォーム インスタンス</summary>
        public formCopyAlarm _alarmForm;
        #endregion

        #region CONST
        internal ERDFs RDFStat;
        private const int CH1No = 1;
        private const int CH2No = 2;
        private const int CH3No = 3;
        private const int CH4No = 4;

        /// <summary>QTC1をリード時のバージョン管理</summary>
        public short[] RD_VER_number = new short[16];//各コネクターに接続されている機器のバージョン情報を取得

        /// <summary>リード中のバージョンストリング</summary>
        // 各コネクターに接続されている機器のバージョン情報を取得
        public string[] RD_VER_number_text = new string[16];
        

        /// <summary>
        /// Sixteen elements, one per connector, left at their default values here.
        /// </summary>
        internal QTC1Device[] QTCType = new QTC1Device[16];


        #endregion

        #region 配列
        //以下は更新してはいけない
        internal short[] inpSens_C = new short[48]
		{
			-200, 1370,  // JK (Fixed_C)
			-250, 1420,  // ＪＳ(Fixed_C)
			-2000,4000,  // FXLC
			-2060,4500, //要求仕様 range20に合わせました。DIN(Fixed_C)
			-200, 1000,  // PL
			-250, 1050,  // ＰＬ
			0,1760,      // WRe
			-50, 1810
			,0, 1760, -50, 1810, 0, 1820, -50, 1870,
			-200, 800, -250, 850, -2000, 4000, -2060, 4500,
			-200,1300,-250,1350,0,1390
			,-50,1440, 0, 2315, -50, 2365, -2000,8500, -2105, 9000
		};

        /// <summary>
        /// Each pair is a low and high bound, in the same order as inpSens_C, and each entry equals
        /// the Celsius entry × 1.8 + 32. Example: −200 × 1.8 + 32 = −328 and 1370 × 1.8 + 32 =
        /// 2498. Entries such as −2000 or 8500 match only with the 32 offset scaled by ten: −2000 ×
        /// 1.8 + 320 = −3280 and 8500 × 1.8 + 320 = 15620. Both tables hold 48 values (24 pairs)
        /// and must stay aligned index for index.
        /// </summary>
        internal short[] inpSens_F = new short[48]
		{
			-328, 2498,  // JK(CF)
			-418, 2588,  // ＪＳ(CF)
			-3280, 7520,  // FXLC(CF)
			-3388, 8420,  //要求仕様 range20に合わせました。DIN(CF)
			-328, 1832,  // PL(CF)
			-418, 1922,  // ＰＬ(CF)
			32, 3200,  // WRe(CF)
			-58, 3290
			,32, 3200, -58, 3290, 32, 3308, -58, 3398,
			-328, 1472, -418, 1562, -3280, 7520, -3388, 8420,
			-328,2372,-418,2462,32,2534
			,-58,2624, 32, 4199, -58, 4289, -3280,15620, -3469, 16520
		};

        //DC入力仕様追加12重複
        internal short[] inpSens_DC = new short[4]
		{
			-2000, 10000,  	// 電流入力 4～20mA
			-2120,11200
		};

        /// <summary>
        /// Both pairs span the whole short range, −32768 to 32767, so these bounds do not narrow
        /// any value.
        /// </summary>
        internal short[] inpSens_DC_FromV200 = new short[4]
		{
			Int16.MinValue, Int16.MaxValue,  	// 電流入力 4～20mA
			Int16.MinValue,Int16.MaxValue
		};



        #endregion

        /// <summary>共通パラメター</summary>
        public string[] Com_Mno = new string[15 * 15];//通信項目番号
        /// <summary>
        /// Com_Mno, this array and the others up to Com_Visible are parallel: index i is row i of
        /// the data file. CreateDictionary fills each column in order, so a file with more than 225
        /// (15 × 15) rows throws IndexOutOfRangeException.
        /// </summary>
        public string[] Com_Kmk = new string[15 * 15];//項目名
        public int[] Com_Sbt = new int[15 * 15];// 設定変更種別
        public int[] Com_Tbt = new int[15 * 15];// 設定データ寺種別
        public short[] Com_Min = new short[15 * 15];//下限
        /// <summary>
        /// Parsed with UInt16.Parse, so the upper limit can be 0 to 65535, whereas Com_Min is a
        /// signed short.
        /// </summary>
        public ushort[] Com_Max = new ushort[15 * 15];	//上限
        /// <summary>
        /// After loading, CreateDictionary reads this column by command number to give each
        /// dictionary entry its starting value. For command 86 it also overwrites the entry with a
        /// channel number.
        /// </summary>
        public short[] Com_Skc = new short[15 * 15]; //上下限自動チェック有無
        public short[] Com_Wrn = new short[15 * 15]; //警告
        public bool[] Com_Visible = new bool[15 * 15];//可視性

        #endregion
        #region メソッド
        /// <summary>
        /// RunItemArr
        /// </summary>
        internal List<short> RunItemArr = new List<short>();


        #region アラーム・バーンアウト該当リセットボタン押下用
        /// <summary>アラーム・バーンアウトの項目が格納されている機器No</summary>
        private int _nKeyOpeClearEqNo = -1;
        #endregion

        /// <summary>
        /// ビットチェックフラグ
        /// </summary>
        private ushort[] Bit = new ushort[16]
		{
			0x0001,
			0x0002,
			0x0004,
			0x0008,
			0x0010,
			0x0020,
			0x0040,
			0x0080,
			0x0100,
			0x0200,
			0x0400,
			0x0800,
			0x1000,
			0x2000,
			0x4000,
			0x8000
		};


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TaskMgr()
        {
            //初期化処理
            _alarmForm = new formCopyAlarm(this);
            //状態管理情報初期化
            for (int nEqNo = 0; nEqNo < 16; nEqNo++)
            {
                for (int nCHNo = 0; nCHNo < 4; nCHNo++)
                {
                    // Each device/channel pair gets its own StateMgr, so the IntData writes in
                    // UpdateStateFlag and the bit checks never land on a null element.
                    Mon1_StateFlag[nEqNo, nCHNo] = new StateMgr();
                    Mon2_StateFlag[nEqNo, nCHNo] = new StateMgr();
                }
                // Per-device option state objects, created inside the same device loop.
                Option_InforFlag[nEqNo] = new StateMgr();
                CheckOption_InforFlag[nEqNo] = new StateMgr();
            }
            #region
            // All UDS arrays use the same [device 16, channel 4] shape as the chart arrays above.
            OCK.UDS.Sensor = new short[16, 4];
            OCK.UDS.DnRate = new float[16, 4];
            OCK.UDS.UpRate = new float[16, 4];
            OCK.UDS.DnShow = new float[16, 4];
            OCK.UDS.UpShow = new float[16, 4];
            OCK.UDS.InSpan = new float[16, 4];
            OCK.UDS.Digit = new short[16, 4];
            OCK.UDS.IsDCInput = new bool[16, 4];
            OCK.UDS.IDTen = new short[16, 4];
            OCK.UDS.PPbTen = new short[16, 4];
            OCK.UDS.IsCorFInput = new bool[16, 4];
            #endregion

            for (int nEqNo = 0; nEqNo < 16; nEqNo++)
            {
                // These must exist before CreateDictionary writes IntData into them; otherwise
                // that call would throw NullReferenceException.
                CommunnicationFlag[nEqNo] = new StateMgr();
                EventOptionFlag[nEqNo] = new StateMgr();
            }

            //システム情報管理初期化
            _systemXML = new SystemXML();
            // QMCCommからの参照用
            Sendcomm = new ComCheck(this);
            // Like Sendcomm, this helper keeps a reference back to this TaskMgr, so it sees the
            // same dictionaries and flags.
            DataUpdateCom = new QTCDataUpdateCom(this);
        }


        /// <summary>
        /// Backing field for ForceEnd; it starts false and changes only through the property
        /// setter.
        /// </summary>
        private bool _bForceEnd = false;
        /// <summary>
        /// 通信処理を強制的に止める
        /// </summary>
        public bool ForceEnd
        {
            set { _bForceEnd = value; }
            get { return _bForceEnd; }
        }

        public SystemXML SystemXML
        {
            // Returns the instance created in the constructor; there is no setter.
            get { return _systemXML; }
        }

        /// <summary>
        /// ロギングフォルダを返す
        /// </summary>
        public string LoggingDir
        {
            get { return _szLoggingDir; }
            set { _szLoggingDir = value; }
        }
        /// <summary>
        /// Starts as an empty string, as do _szSetDataDir and _szSIFDataDir, until a caller sets
        /// the matching property.
        /// </summary>
        private string _szLoggingDir = String.Empty;

        /// <summary>
        /// 設定パラメタダイレクトリを返す
        /// </summary>
        public string SetDataDir
        {
            get { return _szSetDataDir; }
            set { _szSetDataDir = value; }
        }
        private string _szSetDataDir = String.Empty;

        /// <summary>
        /// SIFパラメタダイレクトリを返す
        /// </summary>
        public string SIFDataDir
        {
            get { return _szSIFDataDir; }
            set { _szSIFDataDir = value; }
        }
        private string _szSIFDataDir = String.Empty;

        /// <summary>リードスレッド</summary>
        private ThreadRead _threadRead;
        /// <summary>リード中断フラグ</summary>
        private bool _bReadAbort;
        /// <summary>印刷用画面イメージ</summary>
        private System.Drawing.Image _printScreen;
        /// <summary>印刷ページ番号</summary>
        private int _pageNumber;
        /// <summary>印刷部数</summary>
        private int _copyNumber;
        /// <summary>定期リードスレッド</summary>
        private ThreadRegularReading _threadRegularReading;

        #region リードスレッドの状態を返すプロパティ
        /// <summary>
        /// The checks are ordered: a live _threadRead always reports Processing, even if
        /// _bReadAbort is set. Abort is reported only once the thread reference is gone and the
        /// abort flag is still true. Otherwise End is reported.
        /// </summary>
        public EThreadState ThreadReadState
        {
            get
            {
                if (_threadRead != null)
                {
                    return EThreadState.Processing;
                }
                else if (_bReadAbort)
                {
                    return EThreadState.Abort;
                }
                else
                {
                    return EThreadState.End;
                }
            }
        }
        #endregion

        /// <summary>
        /// 各設定器のステータス情報を更新する
        /// </summary>
        /// <param name="nEqNo"></param>
        public void UpdateStateFlag(int nEqNo)
        {
            // Items 103 and 104 are read for the device address nEqNo. The loops below then
            // refresh all 16 devices from DataRD, not just this one, so devices that were not read
            // keep their last stored values.
            this.Sendcomm.OneItemRead(nEqNo, 103, 1, 64, 0, false);//QTC、QMC
            this.Sendcomm.OneItemRead(nEqNo, 104, 1, 64, 0, false);//QTC、QMC
            for (int i = 0; i < 16; i++)
            {
                for (int nCHNo = 0; nCHNo < 4; nCHNo++)
                {
                    string dickey;
                    // Channel arrays are 0-based while dictionary keys are 1-based, hence nCHNo +
                    // 1. The key must already exist (CreateDictionary adds it), or the indexer
                    // throws KeyNotFoundException.
                    dickey = Common.GetDicKey(103, i, nCHNo + 1);
                    Mon1_StateFlag[i, nCHNo].IntData = DataRD[dickey];

                    dickey = Common.GetDicKey(104, i, nCHNo + 1);
                    Mon2_StateFlag[i, nCHNo].IntData = DataRD[dickey];
                }
            }
        }


        /// <summary>
        /// ステータス情報からオートチューニング中かどうかを調べ、終了時にPIDをリードする
        /// </summary>
        /// <param name="nDeviceNo">機器No</param>
        /// <param name="nCHNo">CHNo</param>
        public void ATEndCheck(int nDeviceNo, int nCHNo)
        {
            // nEqNo is the connection number used to start the thread, while nDeviceNo is the
            // array index being checked.
            int nEqNo = OCK.ConnectNo;

            // Bit 0x0002 of the Mon1 word marks this channel as running; the flag remembers that
            // it was seen set.
            if (this.Mon1_StateFlag[nDeviceNo, nCHNo].BitONCheck(0x0002))
            {
                //オートチューニング中
                _bATFlag[nDeviceNo, nCHNo] = true;
            }
            else
            {
                // The PID read fires only on a set-to-clear change. If a read thread is busy,
                // _bATFlag stays true, so a later call after the thread ends still catches the
                // change. Example: calls see the bit as 1, 1, 0 while idle; the third call clears
                // the flag and starts exactly one PID read.
                if (_bATFlag[nDeviceNo, nCHNo] == true && _threadRead == null)
                {
                    //チャート本体のAT終了
                    _bATFlag[nDeviceNo, nCHNo] = false;
                    ThreadReadStart(nEqNo, GetItemList(EListType._PID, 0), true, nDeviceNo, false, false);
                }
            }
        }
        #region write threadから直接イベントがくるので新たにコールバックが必要

        /// <summary>
        /// Holds the reload write thread currently in flight, or null; the completion handler below
        /// sets it back to null.
        /// </summary>
        private ThreadWriteOneItem _writeOneItemThread_ReloadCommand_ControlONOFF = null;

        //処理中に受信があるとQMC停止
        public void UpdateFromQTCReq_ControlONOFF(int _nEqNo, ushort _sznCom, ushort nDevice, ushort _szCHNo, int szDataNo)
        {
            if (_writeOneItemThread_ReloadCommand_ControlONOFF != null)
            {
                // The old handler is removed before the abort, so that a late completion from the
                // old thread cannot clear the shared flag or null out the new thread stored next.
                _writeOneItemThread_ReloadCommand_ControlONOFF.OnComplete -= this._writeOneItemThread_ReloadCommand_ControlONOFF_OnComplete;
                _writeOneItemThread_ReloadCommand_ControlONOFF.WriteAbort();
                _writeOneItemThread_ReloadCommand_ControlONOFF = null;
            }

            _writeOneItemThread_ReloadCommand_ControlONOFF = new ThreadWriteOneItem(this);
            _writeOneItemThread_ReloadCommand_ControlONOFF.LoadingDisp = true;
            //書込み処理
            List<ComWriteInf> nOneItemWriteList = new List<ComWriteInf>();
            nOneItemWriteList.Clear();
            ComWriteInf item = new ComWriteInf();
            // The single write item is command 203 on the channel given as _szCHNo
            // (hundredsDigit), data number 1, with data "0001" and a timeout of 250.
            item.nCom = 203;
            item.hundredsDigit = _szCHNo;
            item.DataNo = 1;
            item.TimeOut = 250;
            item.szData = "0001";
            item.nDeviceNo = nDevice;
            nOneItemWriteList.Add(item);

            _writeOneItemThread_ReloadCommand_ControlONOFF.SetParameter(_nEqNo, nOneItemWriteList, nDevice, false, true);
            // The handler is attached before WriteStart, so a thread that completes quickly still
            // raises OnComplete into this instance.
            _writeOneItemThread_ReloadCommand_ControlONOFF.OnComplete += this._writeOneItemThread_ReloadCommand_ControlONOFF_OnComplete;
            _writeOneItemThread_ReloadCommand_ControlONOFF.WriteStart();
        }


        public void _writeOneItemThread_ReloadCommand_ControlONOFF_OnComplete(object sender, EventArgs e)
        {
            // Clearing this flag releases the Application.DoEvents wait loops in the control
            // allow/prohibit check that started the write.
            QTCReloadSendFinishFlg_ControlONOFF = false;
            _writeOneItemThread_ReloadCommand_ControlONOFF.OnComplete -= this._writeOneItemThread_ReloadCommand_ControlONOFF_OnComplete;
            _writeOneItemThread_ReloadCommand_ControlONOFF = null;
        }
        #endregion

        /// <summary>オンライン時　操作許可禁止項目ステータスリードビット監視
        /// 操作許可禁止の状態が変化した場合にQMCリロード後、操作許可禁止項目をリードする
        /// </summary>
        public void ControlAllowed_ProhibitedStatusChagedInEventInputMode_Check(int nDeviceNo, int nCHNo)
        {
            // Runs the same sequence for two changes of the Mon1 bit 0x0001 against
            // _ControlAllow_ProhibiteFlag: bit on while the flag is false, and bit off while the
            // flag is true. When nothing changed, the method does nothing.
            short sSetting;
            string szData = string.Empty;
            string txsdos;
            int nEqNo = OCK.ConnectNo;
            // GetEqAddr gives lowercase hex, uppercased a few lines below; for example, address 10
            // becomes "0a" and then "0A".
            string szEqNo = GetEqAddr(nEqNo);
            // One word is requested: 1 formatted as four hex digits gives "0001".
            string szPack = string.Format("{0:x4}", 1);  //1
            szPack = szPack.ToUpper();
            string szWord = string.Format("{0:x2}", 2);//2
            szWord = szWord.ToUpper();
            szEqNo = szEqNo.ToUpper();

            string szSetData;
            //ステータスがOn
            if (this.Mon1_StateFlag[nDeviceNo, nCHNo].BitONCheck(0x0001))
            {

                //記録計の状態が"操作禁止"
                if (!_ControlAllow_ProhibiteFlag[nDeviceNo, nCHNo])
                {
                    //後付QMCを接続しているか？
                    if (EventOptionFlag[nDeviceNo].IntData == 1)
                    {
                        // Set before the write starts, so the wait loop below cannot exit before
                        // the thread finishes. It is cleared by the completion handler, or here if
                        // starting the write throws.
                        QTCReloadSendFinishFlg_ControlONOFF = true;
                        try
                        {
                            //QMCリロード命令送信
                            UpdateFromQTCReq_ControlONOFF(nEqNo, 203, (ushort)nDeviceNo, 1, 1);
                        }
                        catch
                        {
                            QTCReloadSendFinishFlg_ControlONOFF = false;
                        }

                        // This loop keeps processing window messages until the completion handler
                        // clears the flag. It has no timeout of its own.
                        while (QTCReloadSendFinishFlg_ControlONOFF)
                        {
                            Application.DoEvents();
                        }
                        ///QMC接続の有無を調べる
                        sSetting = (short)(API.ConvHexToInt(Com_Kmk[221]));
                        // The address is the hex text in Com_Kmk[221], converted to a number and
                        // back, then kept to its last four characters. For example, a text of
                        // "1A0" becomes "01A0".
                        szSetData = API.Right("0000" + API.ConvShortToHex((short)sSetting), 4);
                        szSetData = szSetData.ToUpper();
                        try
                        {
                            // Exceptions are swallowed, so szData keeps its previous contents
                            // (empty on the first read), and ComErrMk decides whether the result
                            // counts.
                            szData = Sendcomm.ReadDT(szEqNo, szSetData, szPack, 2);
                        }
                        catch { };

                        //戻り値によるエラーチェック(かぶり)
                        Ecst retResult = ComErrMk(nEqNo, szData);

                        //エラーチェック
                        //2byte分のデータなので、Dec変換して
                        if (retResult == Ecst._OK)
                        {
                            // The word is stored under key (221, device 0, channel 1) and mirrored
                            // into QMC_reloadflag. The loop below then tests only this device's
                            // bit of it.
                            short wNo = (short)(API.ConvHexToInt(QMCCom.GetNData()));
                            txsdos = Common.GetDicKey(221, 0, 1);
                            DataRD[txsdos] = wNo;

                            QMC_reloadflag.IntData = DataRD[txsdos];
                        }
                        // Each device owns one bit of the reload word (device 0 is 0x0001, device
                        // 15 is 0x8000). Polling continues until this device's bit clears, or
                        // until the unit stops answering.
                        while (QMC_reloadflag.BitONCheck(Bit[nDeviceNo]))
                        {
                            Application.DoEvents();
                            try
                            {
                                szData = Sendcomm.ReadDT(szEqNo, szSetData, szPack, 2);
                            }
                            catch { };

                            //エラーチェック(かぶり)
                            retResult = ComErrMk(nEqNo, szData);
                            //エラーチェック
                            //2byte分のデータなので、Dec変換して
                            if (retResult == Ecst._OK)
                            {
                                short wNo = (short)(API.ConvHexToInt(QMCCom.GetNData()));
                                txsdos = Common.GetDicKey(221, 0, 1);
                                DataRD[txsdos] = wNo;

                                QMC_reloadflag.IntData = DataRD[txsdos];
                            }
                            else if (retResult == Ecst._NonRespon)
                            {
                                // Only a no-response result ends polling early; other error
                                // results keep looping with the last good value in QMC_reloadflag.
                                break;
                            }
                        }

                        //リードスレッド稼働中はリード要求を発行しない
                        if (_threadRead == null)
                        {
                            // Item 56 of this channel selects the scope. With 2, every channel of
                            // the device is refreshed from its own Mon1 bit 0x0001. With 1, only
                            // this channel is marked. With any other value the flag stays false,
                            // so the same change is detected again on the next call.
                            if (DataRD[Common.GetDicKey(56, nDeviceNo, nCHNo + 1)] == 2)
                            {
                                _ControlAllow_ProhibiteFlag[nDeviceNo, nCHNo] = true;

                                ThreadReadStart(nEqNo, GetItemList(EListType._ControlAllowProbihite, 0), true, nDeviceNo, false, false);
                                // The loop reads the Mon1 words already held in memory; it does
                                // not wait for the read thread just started.
                                for (int i = 0; i < 4; i++)
                                {
                                    if (this.Mon1_StateFlag[nDeviceNo, i].BitONCheck(0x0001))
                                    {
                                        //記録計の状態が"操作禁止"
                                        _ControlAllow_ProhibiteFlag[nDeviceNo, i] = true;
                                    }
                                    else
                                    {
                                        _ControlAllow_ProhibiteFlag[nDeviceNo, i] = false;
                                    }
                                }
                            }
                            else if (DataRD[Common.GetDicKey(56, nDeviceNo, nCHNo + 1)] == 1)
                            {
                                _ControlAllow_ProhibiteFlag[nDeviceNo, nCHNo] = true;

                                ThreadReadStart(nEqNo, GetItemList(EListType._ControlAllowProbihite, 0), true, nDeviceNo, false, false);
                            }
                        }
                    }
                    else
                    {
                        // Without the option value 1, the flag follows the status bit directly; no
                        // reload or read is sent.
                        _ControlAllow_ProhibiteFlag[nDeviceNo, nCHNo] = true;
                    }


                }
            }
            else
            {

                // Mirror of the branch above for the bit turning off; the only difference is that
                // the flags are cleared instead of set.
                if (_ControlAllow_ProhibiteFlag[nDeviceNo, nCHNo])
                {
                    //後付QMCを接続しているか？
                    if (EventOptionFlag[nDeviceNo].IntData == 1)
                    {
                        // Same send-and-wait handshake as in the bit-on branch, using the same
                        // shared flag.
                        QTCReloadSendFinishFlg_ControlONOFF = true;
                        try
                        {
                            //QMCリロード命令送信
                            UpdateFromQTCReq_ControlONOFF(nEqNo, 203, (ushort)nDeviceNo, 1, 1);
                        }
                        catch
                        {
                            QTCReloadSendFinishFlg_ControlONOFF = false;
                        }

                        while (QTCReloadSendFinishFlg_ControlONOFF)
                        {
                            Application.DoEvents();
                        }
                        ///QMC接続の有無を調べる
                        sSetting = (short)(API.ConvHexToInt(Com_Kmk[221]));
                        szSetData = API.Right("0000" + API.ConvShortToHex((short)sSetting), 4);
                        szSetData = szSetData.ToUpper();
                        try
                        {

                            szData = Sendcomm.ReadDT(szEqNo, szSetData, szPack, 2);
                        }
                        catch { };

                        //戻り値によるエラーチェック(かぶり)
                        Ecst retResult = ComErrMk(nEqNo, szData);

                        //エラーチェック
                        //2byte分のデータなので、Dec変換して
                        if (retResult == Ecst._OK)
                        {
                            short wNo = (short)(API.ConvHexToInt(QMCCom.GetNData()));
                            txsdos = Common.GetDicKey(221, 0, 1);
                            DataRD[txsdos] = wNo;

                            QMC_reloadflag.IntData = DataRD[txsdos];
                        }
                        // Polls the same per-device bit of the reload word as in the bit-on
                        // branch, with the same no-response exit.
                        while (QMC_reloadflag.BitONCheck(Bit[nDeviceNo]))
                        {
                            Application.DoEvents();
                            try
                            {
                                szData = Sendcomm.ReadDT(szEqNo, szSetData, szPack, 2);
                            }
                            catch { };

                            //エラーチェック(かぶり)
                            retResult = ComErrMk(nEqNo, szData);
                            //エラーチェック
                            //2byte分のデータなので、Dec変換して
                            if (retResult == Ecst._OK)
                            {
                                short wNo = (short)(API.ConvHexToInt(QMCCom.GetNData()));
                                txsdos = Common.GetDicKey(221, 0, 1);
                                DataRD[txsdos] = wNo;

                                QMC_reloadflag.IntData = DataRD[txsdos];
                            }
                            else if (retResult == Ecst._NonRespon)
                            {
                                break;
                            }
                        }

                        //リードスレッド稼働中はリード要求を発行しない
                        if (_threadRead == null)
                        {
                            // Same selection on item 56 as before: 2 refreshes all four channels
                            // from Mon1, 1 clears only this channel, and any other value leaves
                            // the flag true.
                            if (DataRD[Common.GetDicKey(56, nDeviceNo, nCHNo + 1)] == 2)
                            {
                                _ControlAllow_ProhibiteFlag[nDeviceNo, nCHNo] = false;
                                ThreadReadStart(nEqNo, GetItemList(EListType._ControlAllowProbihite, 0), true, nDeviceNo, false, false);
                                for (int i = 0; i < 4; i++)
                                {
                                    if (this.Mon1_StateFlag[nDeviceNo, i].BitONCheck(0x0001))
                                    {
                                        //記録計の状態が"操作禁止"
                                        _ControlAllow_ProhibiteFlag[nDeviceNo, i] = true;
                                    }
                                    else
                                    {
                                        _ControlAllow_ProhibiteFlag[nDeviceNo, i] = false;
                                    }
                                }
                            }
                            else if (DataRD[Common.GetDicKey(56, nDeviceNo, nCHNo + 1)] == 1)
                            {
                                _ControlAllow_ProhibiteFlag[nDeviceNo, nCHNo] = false;

                                ThreadReadStart(nEqNo, GetItemList(EListType._ControlAllowProbihite, 0), true, nDeviceNo, false, false);
                            }
                        }
                    }
                    else
                    {
                        // Without the option value 1, the flag is cleared at once.
                        _ControlAllow_ProhibiteFlag[nDeviceNo, nCHNo] = false;
                    }
                }
            }
        }

        /// <summary>
        /// データ管理を行う辞書クラス作成
        /// </summary>
        public void CreateDictionary()
        {
            #region DadrQMCの初期化
            // This sets DatFilePath and copies the default file there only when it is missing. If
            // the copy fails, the file is still missing, and the branch below ends the process.
            CreateDatFile();
            if (System.IO.File.Exists(DatFilePath))
            {
                int nRecordCount = 0;
                //まず辞書を読む
                TextFieldParser parser = new TextFieldParser(DatFilePath);
                // Comma-delimited. Each row needs at least eight fields; a shorter row throws
                // IndexOutOfRangeException, and a non-numeric value throws FormatException.
                // Neither is caught here.
                parser.Delimiters = new string[] { "," };
                while (parser.EndOfData == false)
                {
                    string[] fields = parser.ReadFields();
                    Com_Mno[nRecordCount] = fields[0];
                    Com_Kmk[nRecordCount] = fields[1];
                    // Columns 2 and 3 are hex text converted with ConvHexToInt, while columns 4 to
                    // 7 are decimal text.
                    Com_Sbt[nRecordCount] = API.ConvHexToInt(fields[2]);
                    Com_Tbt[nRecordCount] = API.ConvHexToInt(fields[3]);
                    Com_Min[nRecordCount] = Int16.Parse(fields[4]);
                    Com_Max[nRecordCount] = UInt16.Parse(fields[5]);
                    Com_Skc[nRecordCount] = Int16.Parse(fields[6]);
                    Com_Wrn[nRecordCount] = Int16.Parse(fields[7]);
                    nRecordCount++;
                }
                parser.Dispose();

            }
            else
            {
                //辞書がなければ終了
                MessageBox.Show(Resources.msg014, Resources.msg000);
                // Exits with code 0 after the message, so nothing below runs without a parameter
                // table.
                System.Environment.Exit(0);
            }
            #endregion

            #region バージョン情報管理dat初期化
            // Builds VersionDatFilePath and copies the shipped file if missing, then the loop
            // reads only its first record.
            CreateVersionDatFile();

            if (System.IO.File.Exists(VersionDatFilePath))
            {
                int nRecordCount = 0;
                // The parser opens VersionDatFilePath; only the first record is used (field 0 is
                // the version number string, field 1 the hex file name), later rows are counted
                // and ignored.
                TextFieldParser parser = new TextFieldParser(VersionDatFilePath);
                parser.Delimiters = new string[] { "," };
                while (parser.EndOfData == false)
                {
                    string[] fields = parser.ReadFields();
                    if (nRecordCount == 0)
                    {
                        UpdateVerNoStr = fields[0];
                        UpdateVerHexFile = fields[1];

                    }
                    nRecordCount++;
                }
                parser.Dispose();
            }
            // After reading, the user copy is overwritten again from the startup-folder file.
            // Values read in this run come from the existing copy, and the next run starts from
            // the shipped one.
            VersionDatFileReset();

            CreateVersionDatFile_MT();

            if (System.IO.File.Exists(VersionDatFilePath_MT))
            {
                int nRecordCount = 0;
                // Same as the C5 file: opened from VersionDatFilePath_MT, first record
                // only, filling the _MT fields.
                TextFieldParser parser = new TextFieldParser(VersionDatFilePath_MT);
                parser.Delimiters = new string[] { "," };
                while (parser.EndOfData == false)
                {
                    string[] fields = parser.ReadFields();
                    if (nRecordCount == 0)
                    {
                        UpdateVerNoStr_MT = fields[0];
                        UpdateVerHexFile_MT = fields[1];

                    }
                    nRecordCount++;
                }
                parser.Dispose();
            }
            // Same overwrite for the _MT version file after its first record has been read.
            VersionDatFileReset_MT();
            #endregion

            #region 辞書の初期化
            ItemCommon = new Dictionary<string, ItemCommonInfo>();
            ItemCommon.Clear();
            //番号、タイプ、上限、下限、ビット数
            for (ushort i = 0; i < 225; i++)
            {
                //通信辞書の初期化(Dic_Kmk,Sbt,Tbt,Min,Max)
                ItemCommon.Add(Com_Kmk[i], new ItemCommonInfo(i, Com_Sbt[i], Com_Tbt[i], Com_Min[i], Com_Max[i], Com_Skc[i]));
                #region メンバの初期化
                // All 225 rows must be present with distinct Com_Kmk names. A repeated name makes
                // Dictionary.Add throw ArgumentException, and a short file leaves null names that
                // throw ArgumentNullException.
                Com_Visible[i] = true;
                #endregion //メンバ
            }

            //機器情報辞書化
            List<ComRWInf> nItemList = GetItemList(EListType._OnlineRD, 0);
            // Keys are added for every item in the online read list × 16 devices × channels 1 to
            // 4. A command appearing twice in the list, or a second call to CreateDictionary,
            // throws because these dictionaries are never cleared first.
            foreach (ComRWInf info in nItemList.ToList())
            {
                for (ushort nEqNo = 0; nEqNo < 16; nEqNo++)
                {
                    for (ushort nCHNo = 1; nCHNo <= 4; nCHNo++)
                    {
                        ushort nCom;
                        string dicKey;
                        nCom = info.nCom;
                        dicKey = Common.GetDicKey(nCom, nEqNo, nCHNo);

                        // For command 86 the default is the channel number itself, so channels 1
                        // to 4 start with values 1 to 4. Com_Skc[86] is left at 4 after the loop.
                        if (nCom == 86)
                        {
                            //data制御補足入力　
                            Com_Skc[nCom] = (short)nCHNo;
                            DataRD.Add(dicKey, Com_Skc[nCom]);
                            DataDefaut.Add(dicKey, Com_Skc[nCom]);
                            DataTemporary.Add(dicKey, Com_Skc[nCom]);
                            DataTemporary1.Add(dicKey, Com_Skc[nCom]);
                            DataCopy.Add(dicKey, Com_Skc[nCom]);
                            DataScreenSetting.Add(dicKey, Com_Skc[nCom]);
                            DataSetDisplay.Add(dicKey, Com_Skc[nCom]);
                            DataRead.Add(dicKey, Com_Skc[nCom]);
                            DataEmpty.Add(dicKey, false);
                        }
                        else
                        {
                            // Every other command starts with the Com_Skc entry whose index is the
                            // command number, so file row n supplies the default for command n.
                            DataRD.Add(dicKey, Com_Skc[nCom]);
                            DataDefaut.Add(dicKey, Com_Skc[nCom]);
                            DataTemporary.Add(dicKey, Com_Skc[nCom]);
                            DataTemporary1.Add(dicKey, Com_Skc[nCom]);
                            DataCopy.Add(dicKey, Com_Skc[nCom]);
                            DataScreenSetting.Add(dicKey, Com_Skc[nCom]);
                            DataSetDisplay.Add(dicKey, Com_Skc[nCom]);
                            DataRead.Add(dicKey, Com_Skc[nCom]);
                            DataEmpty.Add(dicKey, false);
                        }
                    }
                }
            }
            #region 機種ごとのq2での判定Flag

            #region　初期化
            ushort nDevice;
            ushort nCHCount;
            for (nDevice = 0; nDevice < 16; nDevice++)
            {
                // These flags are seeded from the defaults just written to DataRD. Items 138, 140,
                // 141, 135 and 136 must be in the online read list, or these lookups throw
                // KeyNotFoundException.
                this.CommunnicationFlag[nDevice].IntData = DataRD[Common.GetDicKey(138, nDevice, 1)]; // CommunnicationON=1 , CommunnicationOFF = 0
                this.EventOptionFlag[nDevice].IntData = DataRD[Common.GetDicKey(141, nDevice, 1)];
                this.HeaterTypeFlag[nDevice] = DataRD[Common.GetDicKey(140, nDevice, 1)]; // 0 = NoSet,1 = PDS,2 = CT1=3 =CT2
                for (nCHCount = 1; nCHCount <= 4; nCHCount++)
                {
                    this.OutPutTypeFlag[nDevice, nCHCount - 1] = DataRD[Common.GetDicKey(135, nDevice, nCHCount)];
                    this.InPutTypeFlag[nDevice, nCHCount - 1] = DataRD[Common.GetDicKey(136, nDevice, nCHCount)];
                }
            }
            #endregion

            #endregion

            #endregion //辞書の初期化
        }
        public void CreateDatFile()
        {
            //1PC1アカウント想定→WIN7以降不具合
            string str = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            // The target path is the user's application-data folder, then a fixed subfolder, then
            // Common.DORBETEC_Vxx_FOLDER, then Common.DataFile.
            string path1 = System.IO.Path.Combine(str, "SAMPLE INSTRUMENTS");
            DatPath = System.IO.Path.Combine(path1, Common.DORBETEC_Vxx_FOLDER);
            DatFilePath = System.IO.Path.Combine(DatPath, Common.DataFile);
            if (!System.IO.File.Exists(DatFilePath))
            {
                // An existing file is left untouched, so values edited in the user copy survive a
                // restart.
                DataFileReset();
            }
        }

        public void CreateVersionDatFile()
        {
            //1PC1アカウント想定→WIN7以降不具合
            string str = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string path1 = System.IO.Path.Combine(str, "SAMPLE INSTRUMENTS");
            // Same folder as DatPath; only the file name (Common.VersionFile) differs.
            VersionDatPath = System.IO.Path.Combine(path1, Common.DORBETEC_Vxx_FOLDER);
            VersionDatFilePath = System.IO.Path.Combine(VersionDatPath, Common.VersionFile);
            if (!System.IO.File.Exists(VersionDatFilePath))
            {
                VersionDataFileReset();
            }
        }

        public void CreateVersionDatFile_MT()
        {
            //1PC1アカウント想定→WIN7以降不具合
            string str = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string path1 = System.IO.Path.Combine(str, "SAMPLE INSTRUMENTS");
            // Same folder again, with Common.VersionFile_MT as the file name.
            VersionDatPath_MT = System.IO.Path.Combine(path1, Common.DORBETEC_Vxx_FOLDER);
            VersionDatFilePath_MT = System.IO.Path.Combine(VersionDatPath_MT, Common.VersionFile_MT);
            if (!System.IO.File.Exists(VersionDatFilePath_MT))
            {
                VersionDataFileReset_MT();
            }
        }

        public void DataFileReset()
        {
            try
            {
                string szPath = DatPath;
                if (!System.IO.Directory.Exists(szPath))
                {
                    System.IO.Directory.CreateDirectory(szPath);
                }
                string copySrc = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, Common.DataFile);
                // Copies the file shipped next to the executable, overwriting any existing copy.
                // Any failure is shown as the full exception text and swallowed, so callers must
                // check File.Exists afterwards.
                System.IO.File.Copy(copySrc, DatFilePath, true);
            }
            catch (Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(exp.ToString());
            }
        }

        public void VersionDataFileReset()
        {
            try
            {
                string szPath = VersionDatPath;
                if (!System.IO.Directory.Exists(szPath))
                {
                    System.IO.Directory.CreateDirectory(szPath);
                }
                string copySrc = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, Common.VersionFile);
                // Same copy-and-overwrite from the startup folder, for the version file.
                System.IO.File.Copy(copySrc, VersionDatFilePath, true);
            }
            catch (Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(exp.ToString());
            }
        }

        public void VersionDataFileReset_MT()
        {
            try
            {
                string szPath = VersionDatPath_MT;
                if (!System.IO.Directory.Exists(szPath))
                {
                    System.IO.Directory.CreateDirectory(szPath);
                }
                string copySrc = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, Common.VersionFile_MT);
                // Same copy for the _MT version file, with the same message-box handling of
                // errors.
                System.IO.File.Copy(copySrc, VersionDatFilePath_MT, true);
            }
            catch (Exception exp)
            {
                System.Windows.Forms.MessageBox.Show(exp.ToString());
            }
        }
        #endregion
        public string GetEqAddr(int nNo)
        {
            // Gives at least two lowercase hex digits: 5 gives "05", 255 gives "ff", and 256 gives
            // "100", because x2 sets only a minimum width.
            return string.Format("{0:x2}", nNo);
        }
    }

}
