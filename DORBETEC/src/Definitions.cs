/*
 * Declares the enumerations and integer constants the rest of the program shares. They name device
 * models, channel-copy cases, list read and write requests, communication result codes, protocol
 * numbers, tree node numbers and grid slot positions. Nothing here runs. The values matter
 * wherever other code casts them to int or compares them with stored numbers, so changing an
 * explicit value, or the order of implicitly numbered members, changes what those comparisons
 * match.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Resources;

namespace DORBETEC
{
	/// <summary>
	/// _None is 0, so an uninitialised HEATERTYPE reads as no heater; the other members follow as 1
	/// to 4.
	/// </summary>
	public enum HEATERTYPE { _None, _1Phase20A, _1Phase100A, _3Phase20A, _3Phase100A, }
	public enum INPUTTYPE { _M, _A, _V }
	public enum QTC1Device { _QTC4, _QTC2, _QTCR }
	public enum QTC1DeviceVer { _QTC42_BeforeV200, _QTC42_FromV200 }
	/// <summary>
	/// Values start at 1, so default(CopyType) is 0 and matches no member; a field of this type
	/// needs one of the four assigned before it is tested.
	/// </summary>
	public enum CopyType
	{   _OnlyCh1Ch3 = 1,	// 形式QTC2がCH1&CH3の場合
		_OnlyCh1 = 2,       // 形式QTC2がCH1のみの場合
		_NoOnlyCh1Ch3 = 3,  // その他
		_CopyInstrument = 4  // QTC42の場合
	}

	/// <summary>
	/// _Online is 0 and is therefore the value of any OnlineStatus not yet assigned.
	/// </summary>
	public enum OnlineStatus { _Online, _Offline, _OnlinetoOfflineDuring, _OfflineToOnlineDuring }
	public enum OUTTYPE { _Relay, _SSR, _OpenCollector, _Triac, _DC420mA, _DC020mA, _DC01V, _DC05V, _DC15V, _DC010V }
	public enum EListType
	{
		// リスト読み込みの種別
		_AllRD,   // 全部読みこみ
		_CH1RD,	  // CH1読みこみ
		_CH2RD,   // CH2読みこみ
		_CH3RD,   // CH3読みこみ
		_CH4RD,   // CH4読みこみ
		_OnlineRD,// 動作状態読み込み
		_InputRD, // 入力設定読み込み
		_UpSclRD, // 上限スケーリング値読み込み
		_DnSclRD, // 下限スケーリング値読み込み
		_Alm1RD,  // 警報1種別読み込み
		_Alm2RD,  // 警報2種別読み込み
		_Alm3RD,  // 警報3種別読み込み
		_Alm4RD,  // 警報4種別読み込み
		_WRITEALL, // 全部書き込み
		/// <summary>
		/// _WRITEALL falls on 13 and _OneKmk is pinned to 15, so 14 has no member and every later
		/// entry counts on from 15: _PID is 16, _TaniCFRD 17, and so on.
		/// </summary>
		_OneKmk = 15,   // 1行キーマクロ実行
		_PID,      // PID値のCH1.CH2.CH3.CH4の4ch取り込み
		_TaniCFRD, // 単位切替え CF.FFのキー操作を送る
		_SeigyoDousa,//制御動作
		_IDTen,    // 個別設定値読み込み
		_SIF_OneDevice,//SIF情報取得
		_AutoManuChange,//自動(AUT)/手動(MAN)キー切り替え
		_SeigyoONOFF, // 制御ON/OFF ローカルSP点灯切り替え
		_EventInType, // イベント入力種別読み込み
		_InputFunc,   // 入力機能読み込み
		_OutFunc	, // 出力機能読み込み
		_Expansion,   // 拡張機能の読み込み
		_AllRD_1Device,	// 指定した機器の全部読み込み
		_WRITEALL_1Device, // 機器指定のWRITEALL処理
		_SIF_AllDevice ,//SIF情報取得（全機器）
		_WRITEALL_1Device_QTC1_2CH, // QTC1_2CHの書き込み
		_ControlAllowProbihite, // 制御ＯＮ／ＯＦＦかつＳＴＯＰ時のみ 制御動作の設定を変更可、それ以外は変更禁止
		_ReadQMC1kmkOnly,//QMC1           指定した機器のステータス
		_WriteQMC1kmkOnly,//QMC1           指定した機器のステータス
		_ReadDeviceInfor, // 機器情報の読み込み
		_PPbTen,			//adock4000　PPb読み込み
		_Copy_Ch1_1,//CH1→CH1   QTC1D-CH1CH3対応
		_Copy_Ch1_3,//CH1→CH3
		_Copy_Other //その他
	};
    /// <summary>
    /// END is 0, so a fresh ECState starts at END.
    /// </summary>
    public enum ECState
    {         
         END
        ,READ
        ,SHOW
    }

    public enum ERDFs{
        // ファイルの定義
        _NoneFile = 0,
        _ReadFile = 1,
        _QMCFile  = 2,
		_CopyData = 3,
		_ScreenSettingValue = 4,  //アクティブCHの画面設定モードのみ
	}

	//  制御動作
	public enum EPID
    {
        /// <summary>
        /// Only _OnOff is numbered; the rest follow as 1 to 5, so _I is 5 and sits after _PID
        /// rather than next to _P.
        /// </summary>
        _OnOff = 0,
        _P,
        _PI,
        _PD,
        _PID,
        _I
    }

    //通信結果用
    public enum Ecst
    {
		     /// <summary>
		     /// _NG is listed first but set to 99, while _OK is 0, so default(Ecst) is _OK; the
		     /// specific cases run 1 to 10.
		     /// </summary>
		     _NG = 99  // エラーで前の処理をする必要がないとき;
            ,_OK = 0  // 通常
            ,_NonCmd = 1 // NGリスポンス ;
            ,_NonItem = 2 // NGリスポンス ;
            ,_OutRange = 3 // NGリスポンス ;
            ,_ATStat = 4  // NGリスポンス ;
            ,_KeyStat = 5  // NGリスポンス ;
            ,_NonRespon = 6  // コマンド処理中;
            ,_chksum = 7 // チェックサムエラー
            ,_ReSendRequest = 8 // 再送要求
            ,_ErrorEnd = 9
            ,_USBOnly = 10  // QTC42専用 2024/10/15
    }

    public enum EThreadState //QMC USB通信用
    {
        Processing,
        End,
        Abort
    }

    // 設定項目の通信番号
    public enum SetItemList
    {
        DecimalPointUpOutputLimit = 10,
        AlarmType1 = 17,
        AlarmType2 = 18,
        AlarmType3 = 19,
        AlarmType4 = 20,
        AlarmValue1 = 25,
        AlarmValue2 = 26,
        AlarmValue3 = 27,
        AlarmValue4 = 28,
        AlarmValue5 = 29,
        AlarmValue6 = 30,
        AlarmValue7 = 31,
        AlarmValue8 = 32,
        DecimalPointUpperLimit = 44,
        DecimalPointLowerLimit = 45,
        DigitalInputConfig = 71,
        OutputUpperLimit = 73,
        SP_H_LimitValue = 82,
        SP_L_LimitValue = 83,
        ProportionalBand = 97,
        ComOutputSelect = 222
    }

    // ツリーのノード番号 (NodeNameと同じ値)
    public enum MonitorGrpNodeType
    {
        /// <summary>
        /// Runs 0 to 15 like NodeName, so a node number converts between the two types, though
        /// members at the same value carry different names, e.g. 0 is _Koushin2_MonitorGroup here
        /// and _Monitor in NodeName.
        /// </summary>
        _Koushin2_MonitorGroup = 0,
        _Sennteihi = 1,
        _Control = 2,
        _Alarm = 3,
        _Input = 4,
        _Output = 5,
        _CoolingMode = 6,
        _Kakuchou = 7,
        _Option_Kmk = 8,
        _Depend = 9,
        _Koushin3_CN = 10,
        _QMC1MTTypeChange = 11,
        _KTSDNR_QMCPro = 12,
        _CSVWrite = 13,
        _SDCard = 14,
        _Koushin3 = 15
    }

    // QTC1モニタ状態のビット (SETNowはMon2、他はMon1)
    public enum QTC1MonitorFlg
    {
        /// <summary>
        /// SETNow and CommErrorNow share 0x20 and compare equal as enum values, so the mask alone
        /// cannot tell them apart; which status word is masked decides the meaning.
        /// </summary>
        SETNow = 0x20,
        CommErrorNow = 0x20,
        RError = 0x10
    }

    // イベントオプション (項目141)
    public enum EventOPTION { A1no = 0, A1DT = 1, A1LBA = 2 }

    // デジタル通信 (CommunnicationON=1, CommunnicationOFF = 0)
    public enum DigitalCommunnication { DigitalCommunnication_NotUsed = 0 }

    // 最大CH数
    public enum MaxChNumber { MaxChNumber_4ch = 4 }

    // ConnectChkの戻り値
    public enum ConnectCheckResult
    {
        ConnectCheckResult_DataError = 0,
        ConnectCheckResult_NoData = 1,
        ConnectCheckResult_beforeChecking = 2
    }

    // WriteDTのリトライ回数
    public enum InstrumentMessage { _dataClear = 3 }

    // テンキーボタンのTag
    public enum EButtonTag { Zero, One, Two, Three, Four, Five, Six, Seven, Eight, Nine, Up, Sign, BS, CE }

    // モニタ状態フラグ
    public enum EState { Non = 0 }

    // 機器No
    public enum Flag { YES = 1 }

    // 通信プロトコル (Protocol 3 = MODBUS RTU)
    public class ECom
    {
        /// <summary>
        /// The values 0, 2 and 3 match Const.PROTOCOL_MODEL numerically; 1 has no member in either
        /// enum.
        /// </summary>
        public enum ECom_Protocol { Talvilio_protocol = 0, Modubus_protocol = 2, ModbusRTU_protocol = 3 }
    }

    // 自動検索用定数
    public static class Const
    {
        public enum PROTOCOL_MODEL { OTHER = 0, MODBUS_ASCII = 2, MODBUS_RTU = 3 }

        public static class QMCCodeReadData
        {
            public const int PRS_NO = 171;
        }

        public const int BLOCK_TYPE = 1;
    }

    // 画面レイアウト定数
    public static class MyGlobal
    {
        public const int MAIN_COL_width_70 = 70;
        public const int MAIN_COL_width_201 = 201;
        public const int INDEX_1 = 1;
        public const int INDEX_2 = 2;
        public const int INDEX_3 = 3;
        public const int INDEX_4 = 4;
    }

    // チャンネル内の項目インデックス
    public static class CHANEL_INDEX
    {
        public const int PV_Dif = 0;
        public const int PV_True = 1;
        public const int SV = 2;
        public const int MV = 3;
        public const int Status1 = 4;
        public const int Status2 = 5;
    }

    // チャンネル番号ごとの項目インデックス
    public static class CHANEL_INDEX_CHNo
    {
        /// <summary>
        /// Each channel takes a block of six slots ordered as in CHANEL_INDEX, so an item's slot is
        /// (channel − 1) × 6 plus its CHANEL_INDEX value: SV on CH3 is 2 × 6 + 2 = 14. Slots 4 and
        /// 5 of each block (10 and 11 for CH2) are the Status1 and Status2 positions, which have no
        /// name here.
        /// </summary>
        public const int PV_Dif_CH1 = 0;
        public const int PV_True_CH1 = 1;
        public const int SV_CH1 = 2;
        public const int MV_CH1 = 3;
        public const int PV_Dif_CH2 = 6;
        public const int PV_True_CH2 = 7;
        public const int SV_CH2 = 8;
        public const int MV_CH2 = 9;
        public const int PV_Dif_CH3 = 12;
        public const int PV_True_CH3 = 13;
        public const int SV_CH3 = 14;
        public const int MV_CH3 = 15;
        public const int PV_Dif_CH4 = 18;
        public const int PV_True_CH4 = 19;
        public const int SV_CH4 = 20;
        public const int MV_CH4 = 21;
    }

    // チャンネル番号
    public static class CHANNELNo
    {
        /// <summary>
        /// Zero-based: each value is one less than the channel number in its name, and it is the
        /// block index used in CHANEL_INDEX_CHNo.
        /// </summary>
        public const int CH1 = 0;
        public const int CH2 = 1;
        public const int CH3 = 2;
        public const int CH4 = 3;
    }

    // ツリーのノード番号
    public static class NodeName
    {
        public const short _Monitor = 0;
        public const short _Unten = 1;
        public const short _Control = 2;
        public const short _Alarm = 3;
        public const short _Input = 4;
        public const short _Output = 5;
        public const short _BasicSet = 6;
        public const short _Kakuchou = 7;
        public const short _Option = 8;
        public const short _DetailSet = 9;
        public const short _ErrorHistory = 10;
        public const short _ProductAbout = 11;
        public const short _QMCinfo = 12;
        public const short _QMCEvt = 13;
        public const short _QMCreload = 14;
        public const short _QMCflag = 15;
    }
}
