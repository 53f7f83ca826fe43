/*
 * Holds shared constants and helpers: device limits, item counts and communication item numbers;
 * XML saving and loading of settings objects in a per-user application data folder; Win32 calls
 * for INI files and the message queue; and 1-based string and number conversions. XMLRead and
 * XMLWrite build the same folder path from ApplicationData and two folder constants, so an object
 * written under a file name is read back from the same place. ToHex and ShortToHex pad and cut
 * their digits with Right. RollRight shifts a value by passing its binary digit string through
 * DecToBin, Left and BinToDec.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace DORBETEC
{
    /// <summary>
    /// A container of constants plus static and instance helpers; ToInt and the Bit table are
    /// instance members, so using them needs a Common object.
    /// </summary>
    public class Common
    {
       
        /// <summary>
        /// Counts used to size loops and arrays for devices, channels, events and modules; each is
        /// a short or ushort and small enough to index arrays directly.
        /// </summary>
        public const short MaxEqCount = 96;          /* 최대 등록 장비 대수 96대 */
        public const short MaxDeviceCount = 16;      /* 최대 접속 장비 대수 16대 */
        public const short MaxCHCount = 4;           /* (계측기)최대 조절단수 4단 */
        public const short MaxCHCount_4CH = 4;       /* (계측기) 조절단수 4단 */
        public const short MaxCHCount_2CH = 2;       /* (계측기) 조절단수 2단 */
        public const short MaxCHCount_1CH = 1;       /* (계측기) 조절단수 1단 */
        public const short MaxDevicexCH = 64;
        public const short OneDeviceQTC = 1;
        public const short MaxGraphCHCount = 16;     /* 그래프 최대 조절단수 16단 */
        public const short MaxEVTCount = 4;          /* 이벤트 입력 최대 4개 */
        public const short MaxAdrCount = 225;        /* DADR.dat 모니터 문자열 파일의 최대 Index */
        public const short MaxKmkCount_KakuKmkDownload = 8000; /* 확장 설정 항목 다운로드 회수 */
        public const short MaxModuleCount = 16;      /* 최대 모듈 수 */
        public const short MaxSIFKmkCount = 17;      /* SIF 설정 항목 개수 */
        public const int USBOnlineMaxTimeCount = 60;

        public const ushort NodeNoMax = 16;          /* 그룹 화면에서 표시되는 기기 4 x 4 = 16 대 표시 */
        public const ushort MaxPortNo = 256;         /* PLC 통신 PortNo 제한 최대 256개 = H0000 ~ H00FF */
        /// <summary>
        /// ASCII control codes compared against serial reply bytes: ACK is 0x06, NAK is 0x15 and
        /// ESC is 0x1B.
        /// </summary>
        public const ushort ACK = 6;
        public const ushort NAK = 21;
        public const ushort ESC = 27;

        /// <summary>
        /// These are bare file names; callers must combine them with a folder themselves.
        /// </summary>
        public const string DataFile = "DadrQMC.dat";
        public const string VersionFile = "VersionInforQMC1.dat";
        public const string VersionFile_MT = "VersionInforQMC1_MT.dat";
        /// <summary>
        /// XMLRead and XMLWrite nest DORBETEC_Vxx_FOLDER inside SHINKOLORBEVIO_FOLDER under the
        /// user's ApplicationData folder and create both levels if they are missing.
        /// </summary>
        public const string SHINKOLORBEVIO_FOLDER = "TALVILIO LORBEVIO";
        public const string DORBETEC_Vxx_FOLDER = "TELRELOR-QMC101M_V106";
        public const string LOGGING_FOLDER = "Logging";
        public const string SETDATA_FOLDER = "Setdata";
        public const string SIFDATA_FOLDER = "SIFdata";

        public const ushort QTC42V200Num = 512;            /* V2.00 仕様 */
        public const ushort DCRangeIndex = 12;
        /// <summary>
        /// Alarm type indexes run from 0 to 12 with no gaps, so they can index a 13-entry list of
        /// alarm types.
        /// </summary>
        public const short AlarmNoIndex = 0;
        public const short AlarmUpIndex = 1;
        public const short AlarmDownIndex = 2;
        public const short AlarmUpDownIndex = 3;
        public const short AlarmUpDownHaniIndex = 4;
        public const short AlarmZetaiUpIndex = 5;
        public const short AlarmZetaiDownIndex = 6;
        public const short AlarmTaikiUpIndex = 7;
        public const short AlarmTaikiDownIndex = 8;
        public const short AlarmTaikiUpDownIndex = 9;
        public const short AlarmKobetuIndex = 10;
        public const short AlarmHaniKobetuIndex = 11;
        public const short AlarmTaikiKobetuIndex = 12;
        public const ushort DC420OutputIndex = 4;

        /* QMC-MT & QMC1-C5 버전 정보 분리 */
        public const string NewVersionStr = "0008";
        public const string NewVersionStr_MT = "0014";
        public const string FWUpdateAvaliableVersionStr = "0006";
        public const string FWUpdateAvaliableVersionStr_MT = "0011";
        public const string USBErrorVersion_MT = "12";
        public const string USBErrorVersion_C5 = "6";
        public const string QTCVerupSupportVersion_MT = "14";
        public const string QTCVerupSupportVersion_C5 = "8";
        public const string VersionFolder = "QMC1 Software";
        public const string VersionFolder_MT = "QMC1 Software_MT";
        const string G_ERRLOGFILE = @"\error.log";
        public const string QMC1TypeMT = "QMC1-MT";
        public const string QMC1TypeC5 = "QMC1-Cx";
        const int G_MAX_ERRORLOG_SIZE = 1024 * 1024;

        /// <summary>
        /// The number of setting items in each screen group; a loop over a group reads from 0 up to
        /// its count minus one.
        /// </summary>
        public const ushort MonitorkmkNo = 14;       // モニター
        public const ushort MonitorUntenkmkNo = 4;       // 운전 모니터
        public const ushort ControlkmkNo = 19;       // 제어
        public const ushort AlarmkmkNo = 18;       // 警報
        public const ushort InputkmkNo = 9;       // 入力
        public const ushort OutputkmkNo = 9;       // 出力
        public const ushort HyojunkmkNo = 4;       // 標準PID
        public const ushort KakuchoukmkNo = 10;       // 拡張
        public const ushort OptionkmkNo = 4;       // オプション
        public const ushort ShousaikmkNo = 17;       // 詳細
        public const ushort ErrorRirekikmkNo = 20;       // エラー履歴
        public const ushort InforkmkNo = 19;       // 情報
        public const ushort Qmc1USBkmkNo = 8;        // 포트
        public const ushort Qmc1USBkmkNo_MT = 19;      // 포트
        public const ushort Qmc1EvtkmkNo = 3;        // イベント入力
        public const ushort Qmc1ReloadkmkNo = 16;
        public const ushort Qmc1FlagkmkNo = 3;       // リロードフラグ（15,16,17   <== 3,1,0）
        /// <summary>
        /// The largest value a 32-bit unsigned register can hold, stored as ulong so that
        /// comparisons with it do not overflow.
        /// </summary>
        public const ulong SetValueMax = 0xffffffff;

        public const ushort GapPIDIndex = 4;
        public const ushort GroupNodeNoMax = 7;
        public const ushort MonitorGroupNo = 2;
        public const ushort NomalGroupNo = 2;
        public const ushort InitialGroupNo = 2;
        public const ushort DetailGroupNo = 4;
        public const ushort ErrorGroupNo = 1;
        public const ushort InforGroupNo = 1;
        public const ushort QMCGroupNo = 4;
        public const ushort SIFMonitorGroupKmkNo = 16;
        public const ushort SIFMonitorKmkNo = 48;
        public const ushort SIFSetKmkNo = 112;
        public const short SIFFukiDousaIndex = 78;
        public const short SIFPTenIndex = 79;
        public const short SIFICMemoryIndex = 108;
        public const short SIFMVWhenErrIndex = 110;

        /// <summary>
        /// Item positions inside each group's list; several names share a value (11 appears four
        /// times), so a value only has meaning together with its group.
        /// </summary>
        public const ushort SensorHoseiIndex = 11;
        public const ushort SVSetIndex = 0;
        public const ushort InputDifSetIndex = 1;
        public const ushort SVRiseRateIndex = 2;
        public const ushort SVFallRateIndex = 3;
        public const ushort PIndex = 5;
        public const ushort PbIndex = 8;
        public const ushort OverlapIndex = 11;
        public const ushort Alarm1HysIndex = 4;
        public const ushort LoopAlarmIndex = 16;
        public const ushort InputTypeIndex = 0;
        public const ushort InputDifIndex = 2;
        public const ushort InputUnitIndex = 3;
        public const ushort InputSampleIndex = 6;
        public const ushort Out1OnOffHysIndex = 2;
        public const ushort Out2OnOffHysIndex = 4;
        public const ushort HeatCoolIndex = 0;
        public const ushort OutWhenInputErrorIndex = 7;
        public const ushort Out2CycleIndex = 3;
        public const ushort MVWhenInputErrorIndex = 8;
        public const ushort AutoBalanceTypeIndex = 5;
        public const ushort AutoBalanceSetIndex = 8;
        public const ushort Out1LowLimitIndex = 1;
        public const ushort Out2HighLimitIndex = 2;
        public const ushort Out2LowLimitIndex = 3;
        public const ushort ATModeIndex = 4;
        public const ushort ATBiasIndex = 5;
        public const ushort Alarm1Set0Index = 7;
        public const ushort Alarm2Set0Index = 8;
        public const ushort Alarm3Set0Index = 9;
        public const ushort Alarm4Set0Index = 10;
        public const ushort PTenPositionIndex = 11;
        public const ushort IDTenPositionIndex = 12;
        public const ushort PowerOffIndex = 13;
        public const ushort CHYesNoIndex = 14;
        public const ushort OutCHSelectIndex = 15;
        public const ushort MemoryIndex = 16;
        public const ushort HaisenTypeIndex = 12;
        public const ushort InTypeIndex = 9;
        public const ushort ComOptionIndex = 11;
        public const ushort EventOptionIndex = 14;

        /// <summary>
        /// Com_0000 to Com_0170 are equal to their own numbers and serve as item numbers when keys
        /// are built with GetDicKey.
        /// </summary>
        public const ushort Com_0000 = 0;
        public const ushort Com_0001 = 1;
        public const ushort Com_0002 = 2;
        public const ushort Com_0003 = 3;
        public const ushort Com_0004 = 4;
        public const ushort Com_0005 = 5;
        public const ushort Com_0006 = 6;
        public const ushort Com_0007 = 7;
        public const ushort Com_0008 = 8;
        public const ushort Com_0009 = 9;
        public const ushort Com_0010 = 10;
        public const ushort Com_0011 = 11;
        public const ushort Com_0012 = 12;
        public const ushort Com_0013 = 13;
        public const ushort Com_0014 = 14;
        public const ushort Com_0015 = 15;
        public const ushort Com_0016 = 16;
        public const ushort Com_0017 = 17;
        public const ushort Com_0018 = 18;
        public const ushort Com_0019 = 19;
        public const ushort Com_0020 = 20;
        public const ushort Com_0021 = 21;
        public const ushort Com_0022 = 22;
        public const ushort Com_0023 = 23;
        public const ushort Com_0024 = 24;
        public const ushort Com_0025 = 25;
        public const ushort Com_0026 = 26;
        public const ushort Com_0027 = 27;
        public const ushort Com_0028 = 28;
        public const ushort Com_0029 = 29;
        public const ushort Com_0030 = 30;
        public const ushort Com_0031 = 31;
        public const ushort Com_0032 = 32;
        public const ushort Com_0033 = 33;
        public const ushort Com_0034 = 34;
        public const ushort Com_0035 = 35;
        public const ushort Com_0036 = 36;
        public const ushort Com_0037 = 37;
        public const ushort Com_0038 = 38;
        public const ushort Com_0039 = 39;
        public const ushort Com_0040 = 40;
        public const ushort Com_0041 = 41;
        public const ushort Com_0042 = 42;
        public const ushort Com_0043 = 43;
        public const ushort Com_0044 = 44;
        public const ushort Com_0045 = 45;
        public const ushort Com_0046 = 46;
        public const ushort Com_0047 = 47;
        public const ushort Com_0048 = 48;
        public const ushort Com_0049 = 49;
        public const ushort Com_0050 = 50;
        public const ushort Com_0051 = 51;
        public const ushort Com_0052 = 52;
        public const ushort Com_0053 = 53;
        public const ushort Com_0054 = 54;
        public const ushort Com_0055 = 55;
        public const ushort Com_0056 = 56;
        public const ushort Com_0057 = 57;
        public const ushort Com_0058 = 58;
        public const ushort Com_0059 = 59;
        public const ushort Com_0060 = 60;
        public const ushort Com_0061 = 61;
        public const ushort Com_0062 = 62;
        public const ushort Com_0063 = 63;
        public const ushort Com_0064 = 64;
        public const ushort Com_0065 = 65;
        public const ushort Com_0066 = 66;
        public const ushort Com_0067 = 67;
        public const ushort Com_0068 = 68;
        public const ushort Com_0069 = 69;
        public const ushort Com_0070 = 70;
        public const ushort Com_0071 = 71;
        public const ushort Com_0072 = 72;
        public const ushort Com_0073 = 73;
        public const ushort Com_0074 = 74;
        public const ushort Com_0075 = 75;
        public const ushort Com_0076 = 76;
        public const ushort Com_0077 = 77;
        public const ushort Com_0078 = 78;
        public const ushort Com_0079 = 79;
        public const ushort Com_0080 = 80;
        public const ushort Com_0081 = 81;
        public const ushort Com_0082 = 82;
        public const ushort Com_0083 = 83;
        public const ushort Com_0084 = 84;
        public const ushort Com_0085 = 85;
        public const ushort Com_0086 = 86;
        public const ushort Com_0087 = 87;
        public const ushort Com_0088 = 88;
        public const ushort Com_0089 = 89;
        public const ushort Com_0090 = 90;
        public const ushort Com_0091 = 91;
        public const ushort Com_0092 = 92;
        public const ushort Com_0093 = 93;
        public const ushort Com_0094 = 94;
        public const ushort Com_0095 = 95;
        public const ushort Com_0096 = 96;
        public const ushort Com_0097 = 97;
        public const ushort Com_0098 = 98;
        public const ushort Com_0099 = 99;
        public const ushort Com_0100 = 100;
        public const ushort Com_0101 = 101;
        public const ushort Com_0102 = 102;
        public const ushort Com_0103 = 103;
        public const ushort Com_0104 = 104;
        public const ushort Com_0105 = 105;
        public const ushort Com_0106 = 106;
        public const ushort Com_0107 = 107;
        public const ushort Com_0108 = 108;
        public const ushort Com_0109 = 109;
        public const ushort Com_0110 = 110;
        public const ushort Com_0111 = 111;
        public const ushort Com_0112 = 112;
        public const ushort Com_0113 = 113;
        public const ushort Com_0114 = 114;
        public const ushort Com_0115 = 115;
        public const ushort Com_0116 = 116;
        public const ushort Com_0117 = 117;
        public const ushort Com_0118 = 118;
        public const ushort Com_0119 = 119;
        public const ushort Com_0120 = 120;
        public const ushort Com_0121 = 121;
        public const ushort Com_0122 = 122;
        public const ushort Com_0123 = 123;
        public const ushort Com_0124 = 124;
        public const ushort Com_0125 = 125;
        public const ushort Com_0126 = 126;
        public const ushort Com_0127 = 127;
        public const ushort Com_0128 = 128;
        public const ushort Com_0129 = 129;
        public const ushort Com_0130 = 130;
        public const ushort Com_0131 = 131;
        public const ushort Com_0132 = 132;
        public const ushort Com_0133 = 133;
        public const ushort Com_0134 = 134;
        public const ushort Com_0135 = 135;
        public const ushort Com_0136 = 136;
        public const ushort Com_0137 = 137;
        public const ushort Com_0138 = 138;
        public const ushort Com_0139 = 139;
        public const ushort Com_0140 = 140;
        public const ushort Com_0141 = 141;
        public const ushort Com_0142 = 142;
        public const ushort Com_0143 = 143;
        public const ushort Com_0144 = 144;
        public const ushort Com_0145 = 145;
        public const ushort Com_0146 = 146;
        public const ushort Com_0147 = 147;
        public const ushort Com_0148 = 148;
        public const ushort Com_0149 = 149;
        public const ushort Com_0150 = 150;
        public const ushort Com_0151 = 151;
        public const ushort Com_0152 = 152;
        public const ushort Com_0153 = 153;
        public const ushort Com_0154 = 154;
        public const ushort Com_0155 = 155;
        public const ushort Com_0156 = 156;
        public const ushort Com_0157 = 157;
        public const ushort Com_0158 = 158;
        public const ushort Com_0159 = 159;
        public const ushort Com_0160 = 160;
        public const ushort Com_0161 = 161;
        public const ushort Com_0162 = 162;
        public const ushort Com_0163 = 163;
        public const ushort Com_0164 = 164;
        public const ushort Com_0165 = 165;
        public const ushort Com_0166 = 166;
        public const ushort Com_0167 = 167;
        public const ushort Com_0168 = 168;
        public const ushort Com_0169 = 169;
        public const ushort Com_0170 = 170;
        /// <summary>
        /// These three continue at 222 to 224, just after Com_reloadflag at 221, because 171 to 221
        /// belong to the named items below.
        /// </summary>
        public const ushort Com_0171 = 222;
        public const ushort Com_0172 = 223;
        public const ushort Com_0173 = 224;

        /// <summary>
        /// Named item numbers 171 to 221 follow each other without gaps; the IP, subnet, gateway
        /// and PLC address entries each store one octet per item.
        /// </summary>
        public const ushort Com_prs = 171;
        public const ushort Com_softver = 172;
        public const ushort Com_date = 173;
        public const ushort Com_hardver = 174;
        public const ushort Com_unuse1 = 175;
        public const ushort Com_unuse2 = 176;
        public const ushort Com_usetime = 177;
        public const ushort Com_cominfo = 178;
        public const ushort Com_moduleno = 179;
        public const ushort Com_delaytime = 180;
        public const ushort Com_ipaddress1 = 181;
        public const ushort Com_ipaddress2 = 182;
        public const ushort Com_ipaddress3 = 183;
        public const ushort Com_ipaddress4 = 184;
        public const ushort Com_subnet1 = 185;
        public const ushort Com_subnet2 = 186;
        public const ushort Com_subnet3 = 187;
        public const ushort Com_subnet4 = 188;
        public const ushort Com_gateway1 = 189;
        public const ushort Com_gateway2 = 190;
        public const ushort Com_gateway3 = 191;
        public const ushort Com_gateway4 = 192;
        public const ushort Com_portnum = 193;
        public const ushort Com_plcIpAdd1 = 194;
        public const ushort Com_plcIpAdd2 = 195;
        public const ushort Com_plcIpAdd3 = 196;
        public const ushort Com_plcIpAdd4 = 197;
        public const ushort Com_plcPortnum = 198;
        public const ushort Com_tcpTimeout = 199;
        public const ushort Com_evtinput = 200;
        public const ushort  Com_evtoutput =       201;
        public const ushort  Com_evtoutputset=    202;
        public const ushort Com_reload1 = 203;
        public const ushort Com_reload2 = 204;
        public const ushort Com_reload3 = 205;
        public const ushort Com_reload4 = 206;
        public const ushort Com_reload5 = 207;
        public const ushort Com_reload6 = 208;
        public const ushort Com_reload7 = 209;
        public const ushort Com_reload8 = 210;
        public const ushort Com_reload9 = 211;
        public const ushort Com_reload10 = 212;
        public const ushort Com_reload11 = 213;
        public const ushort Com_reload12 = 214;
        public const ushort Com_reload13 = 215;
        public const ushort Com_reload14 = 216;
        public const ushort Com_reload15 = 217;
        public const ushort Com_reload16 = 218;
        public const ushort Com_flag1 = 219;
        public const ushort Com_flag2 = 220;
        public const ushort Com_reloadflag = 221;

        /// <summary>
        /// ChangedItemStartIndex (182) and ChangedItemStartIndex_Replace (200) have the same values
        /// as Com_ipaddress2 and Com_evtinput.
        /// </summary>
        public const ushort V104AddItemNo = 19;
        public const ushort V104ChangedIndexItemNo = 22;
        public const ushort ChangedItemStartIndex = 182;
        public const ushort ChangedItemStartIndex_Replace = 200;

        public static string  GetAssemblyVersion()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            System.Version ver = asm.GetName().Version;
            return ver.ToString();

        }

        public static void f_SystemError(Exception ex)
        {
        }
        public static void f_SystemErrorSaveLog(string szMessage)
        {
            try
            {
                // The wait cursor is turned on and, in the finally block, always turned off again,
                // so the cursor is never left busy when the method returns.
                Application.UseWaitCursor = true;
            }
            catch (Exception)
            {
                
            }
            finally
            {
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Converts any object through its ToString text. A null object or text that does not parse
        /// gives nDefault. For example "12" gives 12 and 5L gives 5, but 3.5 gives nDefault because
        /// "3.5" is not an integer.
        /// </summary>
        public int ToInt(object obj, int nDefault)
        {
            if (obj == null) return nDefault;

            int iRet = 0;

            if (int.TryParse(obj.ToString(), out iRet))
            {
                return iRet;
            }

            return nDefault;
        }

        /// <summary>
        /// Captures a control's bounds, font size, font name, font style and Name into a new
        /// ControlPositionType; ctrl and its Font must not be null.
        /// </summary>
        public static ControlPositionType CreateControlPos(Control ctrl)
        {
            ControlPositionType pos = new ControlPositionType();

            pos.Left = ctrl.Left;
            pos.Top = ctrl.Top;
            pos.Width = ctrl.Width;
            pos.Height = ctrl.Height;
            pos.FontSize = ctrl.Font.Size;
            pos.FontName = ctrl.Font.Name;
            pos.FontStyle = ctrl.Font.Style;
            pos.Name = ctrl.Name;


            return pos;
        }
        /// <summary>
        /// Returns the index of the first entry whose Name matches ctrl.Name, which is the field
        /// CreateControlPos copies. Returns -1 when the control has no name or no entry matches, so
        /// unnamed controls are never matched with each other.
        /// </summary>
        public static int SearchCtrlIndex(Control ctrl, List<ControlPositionType> list)
        {
            if (string.IsNullOrEmpty(ctrl.Name)) return -1;

            for (int i = 0; i < list.Count; i++)
            {
                if (ctrl.Name == list[i].Name)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Deserializes szFileName from the application settings folder as the given type. Returns
        /// null when the file does not exist or reading fails; on failure it also shows a message
        /// box titled "XMLRead". Callers treat null as "use defaults".
        /// </summary>
        public static object XMLRead(string szFileName, Type type)
        {
            object obj = null;

            try
            {
                string appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                string talvilioTechFolderPath = Path.Combine(appDataFolder, SHINKOLORBEVIO_FOLDER);
                string qmc1SofeWareFolderPath = Path.Combine(talvilioTechFolderPath, DORBETEC_Vxx_FOLDER);

                // The folder is created even on a read, so a first run leaves an empty folder
                // ready for XMLWrite.
                if (!Directory.Exists(qmc1SofeWareFolderPath))
                {
                    Directory.CreateDirectory(qmc1SofeWareFolderPath);
                }

                string szFilePath = Path.Combine(qmc1SofeWareFolderPath, szFileName);
                if (File.Exists(szFilePath))
                {
                    // XmlSerializer needs a public type with a parameterless constructor; if the
                    // file does not match the type, Deserialize throws, and the catch below turns
                    // that into a null result.
                    XmlSerializer serializer = new XmlSerializer(type);
                    using (FileStream stream = new FileStream(szFilePath, FileMode.Open))
                    {
                        obj = serializer.Deserialize(stream);
                        stream.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                string szMsg = ex.Message;
                MessageBox.Show(szMsg, MethodBase.GetCurrentMethod().Name);
            }

            return obj;
        }
        /// <summary>
        /// Serializes obj into szFileName in the settings folder and returns true on success. On
        /// any failure, including a null obj, it shows a message box titled "XMLWrite" and returns
        /// false.
        /// </summary>
        public static bool XMLWrite(string szFileName, object obj)
        {
            try
            {
                string appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                string talvilioTechFolderPath = Path.Combine(appDataFolder, SHINKOLORBEVIO_FOLDER);
                string qmc1SofeWareFolderPath = Path.Combine(talvilioTechFolderPath, DORBETEC_Vxx_FOLDER);

                if (!Directory.Exists(qmc1SofeWareFolderPath))
                {
                    Directory.CreateDirectory(qmc1SofeWareFolderPath);
                }

                string szFilePath = Path.Combine(qmc1SofeWareFolderPath, szFileName);

                // The serializer is built from the object's runtime type, not a declared type, so
                // XMLRead must be given that same type to read the file back.
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                // FileMode.Create replaces an existing file, so each write leaves only the latest
                // object in the file.
                using (FileStream stream = new FileStream(szFilePath, FileMode.Create))
                {
                    serializer.Serialize(stream, obj);
                    stream.Close();
                    return true;
                }

            }
            catch (Exception ex)
            {
                string szMsg = ex.Message;
                MessageBox.Show(szMsg, MethodBase.GetCurrentMethod().Name);
            }

            return false;
        }

        /// <summary>
        /// Bit[i] equals 1 shifted left by i for i from 0 to 15, so it can mask or test one bit of
        /// a 16-bit register; an index above 15 throws.
        /// </summary>
        public ushort[] Bit = new ushort[] {
            0x0001, 0x0002, 0x0004, 0x0008, 0x0010, 0x0020, 0x0040, 0x0080, 
            0x0100, 0x0200, 0x0400, 0x0800, 0x1000, 0x2000, 0x4000, 0x8000,
        };

        /// <summary>
        /// Builds a dictionary key by padding the item number to four digits and adding the other
        /// two values without padding, for example (5, 3, 1) gives "0005:3:1".
        /// </summary>
        public static string GetDicKey(ushort sznCom, int nDevices, int hundredDigit)
        {
            return string.Format("{0:0000}:{1:0}:{2:0}", sznCom, nDevices, hundredDigit);
        }
    }

    /// <summary>
    /// Wrappers around Win32 functions for INI files and the message queue, plus static conversion
    /// helpers that copy Visual Basic string semantics.
    /// </summary>
    public static class API
    {
        /// <summary>
        /// Field order follows the Win32 POINT and MSG layouts because PeekMessage and
        /// DispatchMessage fill and read these structs directly.
        /// </summary>
        public struct POINTAPI
        {
            public int x;
            public int y;
        }
        public struct MSG
        {
            public int HWnd;
            public int Msg;
            public int WParam;
            public int LParam;
            public int Time;
            public POINTAPI Pt;
        }
        /// <summary>
        /// PM_NOREMOVE leaves the message in the queue; PM_REMOVE takes it out, which a loop that
        /// dispatches messages needs so that the same message is not handled again.
        /// </summary>
        public enum PeekMsgOption : int
        {
            PM_NOREMOVE = 0x0000,
            PM_REMOVE = 0x0001
        }

        /// <summary>
        /// Standard Win32 message identifiers, declared as static fields rather than constants.
        /// </summary>
        public static int WM_PAINT = 0x000F;
        public static int WM_TIMER = 0x0113;

        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "OpenProcessToken")]
        extern private static int OpenProcessToken(int nProcessHandle, int nDisiredAccess, int nTokenHandle);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetCurrentProcess")]
        extern private static int GetCurrentProcess();
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetLastError")]
        extern private static int GetLastError();
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString")]
        public extern static uint GetPrivateProfileString(string lpAppName,
            string lpKeyName,
            string lpDefault,
            System.Text.StringBuilder lpReturnString,
            uint nSize,
            string lpFileName);

        /// <summary>
        /// Binds to the ANSI entry point and fills a raw byte buffer instead of a StringBuilder.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileStringA")]
        private extern static uint GetPrivateProfileStringByByteArray(string lpAppName,
            string lpKeyName,
            string lpDefault,
            byte[] lpReturnString,
            uint nSize,
            string lpFileName);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileInt")]
        public extern static int GetPrivateProfileInt(string lpAppName,
            string lpKeyName,
            int nDefault,
            string lpFileName);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
        public extern static uint WritePrivateProfileString(string lpAppName,
            string lpKeyName,
            string lpString,
            string lpFileName);

        [System.Runtime.InteropServices.DllImport("User32.dll", SetLastError = true)]
        static extern bool ExitWindowsEx(int flag, int reserved);
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern private bool PeekMessage(ref MSG lpMsg, int hwnd, int wMsgFilterMin, int wMsgFilterMax, PeekMsgOption wRemoveMsg);

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern private bool TranslateMessage(ref MSG lpMsg);

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern private int DispatchMessage(ref MSG lpMsg);

        /// <summary>
        /// Returns the operating system process id of this application from System.Diagnostics
        /// rather than through the imported GetCurrentProcess.
        /// </summary>
        public static int GetCurrentPID()
        {
            System.Diagnostics.Process Prc = System.Diagnostics.Process.GetCurrentProcess();
            return Prc.Id;
        }
        public static bool SystemShutdown()
        {
            return false;
        }

        /// <summary>
        /// Reads one INI value through a 256-character buffer, so longer values come back cut
        /// short. The Win32 call itself returns szDefault when the key is missing. The result is
        /// trimmed of surrounding whitespace and the returned length is ignored.
        /// </summary>
        public static string GetPrivateProfileStringEx(string szApp, string szKey, string szDefault, string szFile)
        {
            System.Text.StringBuilder sb = new StringBuilder(256);
            GetPrivateProfileString(szApp, szKey, szDefault, sb, 256, szFile);
            return sb.ToString().Trim();
        }
        /// <summary>
        /// Collects every descendant of top, depth first: each child is added and then all of its
        /// own descendants. For example, a form holding a panel that holds a button gives [panel,
        /// button]. The top control itself is not included.
        /// </summary>
        public static System.Windows.Forms.Control[] GetAllControls(System.Windows.Forms.Control top)
        {
            System.Collections.ArrayList ret = new System.Collections.ArrayList();

            foreach (System.Windows.Forms.Control ctl in top.Controls)
            {
                //再帰する
                ret.Add(ctl);
                ret.AddRange(GetAllControls(ctl));
            }

            return (System.Windows.Forms.Control[])ret.ToArray(typeof(System.Windows.Forms.Control));
        }

        /// <summary>
        /// Public pass-throughs to the private user32 imports, so callers can peek at and dispatch
        /// messages without the raw declarations.
        /// </summary>
        public static bool PeekMessageEx(ref MSG lpMsg, int hwnd, int wMsgFilterMin, int wMsgFilterMax, PeekMsgOption wRemoveMsg)
        {
            return PeekMessage(ref lpMsg, hwnd, wMsgFilterMin, wMsgFilterMax, wRemoveMsg);
        }
        public static int DispatchMessageEx(ref MSG lpMsg)
        {
            return DispatchMessage(ref lpMsg);
        }

        /// <summary>
        /// Wraps the single byte in an array and uses the array overload, so both overloads give
        /// the same result.
        /// </summary>
        public static string ConvByteToString(byte bytData)
        {
            byte[] bytes = new byte[] { bytData };
            return ConvByteToString(bytes);
        }
        public static string ConvByteToString(byte[] bytDatas)
        {
            // ASCII decoding turns each byte into one character, and bytes above 0x7F become '?'.
            // NUL bytes are then replaced with the digit '0', so {0x31, 0x00} gives "10".
            string szRet = Encoding.GetEncoding("ASCII").GetString(bytDatas);
            szRet = szRet.Replace("\0", "0");

            return szRet;
        }
        /// <summary>
        /// Parses hexadecimal text, for example "FF" gives 255. Eight digits wrap through the sign
        /// bit, so "FFFFFFFF" gives -1. Text that is not valid hex gives 0, which cannot be told
        /// apart from a real "0".
        /// </summary>
        public static int ConvHexToInt(string szHexValue)
        {
            try
            {
                return Convert.ToInt32(szHexValue, 16);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Gives lowercase digits with no padding, for example 255 gives "ff". Negative values show
        /// their 16-bit two's complement, so -1 gives "ffff".
        /// </summary>
        public static string ConvShortToHex(short nValue)
        {
            return Convert.ToString(nValue, 16);
        }

        /// <summary>
        /// Adds eight zeros in front of the hex digits and keeps the rightmost mojiLen characters
        /// in upper case. For example 255 gives "00FF". Higher digits are dropped when mojiLen is
        /// too short: 0x12345 gives "2345".
        /// </summary>
        public static string ToHex(uint nValue, int mojiLen = 4)
        {
            return Right("00000000" + Convert.ToString(nValue, 16), mojiLen).ToUpper();
        }

        /// <summary>
        /// Pads with four zeros only. A negative short already has four hex digits, so -1 gives
        /// "FFFF".
        /// </summary>
        public static string ShortToHex(short nValue, int mojiLen = 4)
        {
            return Right("0000" + Convert.ToString(nValue, 16), mojiLen).ToUpper();
        }

        /// <summary>
        /// A 1-based substring. Mid("ABCDE", 2, 3) gives "BCD". A length that runs past the end
        /// gives the rest, so Mid("ABCDE", 4, 9) gives "DE". A start of 0 or less, a start past the
        /// end, a negative length or a null string gives an empty string.
        /// </summary>
        public static string Mid(string szValue, int nStart, int nLength)
        {
            if (nStart <= 0) return string.Empty;
            if (nLength < 0) return string.Empty;
            if (szValue == null || szValue.Length < nStart) return string.Empty;
            if (szValue.Length < nStart + nLength) return szValue.Substring(nStart - 1);
            return szValue.Substring(nStart - 1, nLength);
        }
        /// <summary>
        /// Passing the full string length always reaches the "rest of the string" branch; this
        /// overload reads szValue.Length first, so a null string throws here.
        /// </summary>
        public static string Mid(string szValue, int nStart)
        {
            return Mid(szValue, nStart, szValue.Length);
        }
        /// <summary>
        /// Returns at most nLength characters from the start; a shorter string is returned whole,
        /// and a null string or negative length gives an empty string.
        /// </summary>
        public static string Left(string szValue, int nLength)
        {
            if (szValue == null || nLength < 0) return string.Empty;
            if (szValue.Length <= nLength) return szValue;
            return szValue.Substring(0, nLength);
        }
        /// <summary>
        /// Returns at most nLength characters from the end, for example Right("00000000ff", 4)
        /// gives "00ff". The hex helpers use this to pad and to cut to width.
        /// </summary>
        public static string Right(string szValue, int nLength)
        {
            if (szValue == null || nLength < 0) return string.Empty;
            if (szValue.Length <= nLength) return szValue;
            return szValue.Substring(szValue.Length - nLength, nLength);
        }
        /// <summary>
        /// Writes the binary form of a value as a decimal number and returns it as text, for
        /// example 6 gives 110. Zero and negative input give "0". Because the digits are kept in a
        /// long, the result is exact only up to 524287, which has 19 binary digits.
        /// </summary>
        public static string DecToBin(long szValue)
        {
            string szRetValue = "0";
            long nBinValue = 0;
            long nCoef = 1;
            // nDivisor only counts the loop, one pass per binary digit; the work is done by taking
            // szValue modulo 2 and halving szValue in step with it.
            for (long nDivisor = szValue; nDivisor > 0; nDivisor /= 2)
            {
                nBinValue += szValue % 2 * nCoef;
                nCoef *= 10;
                szValue /= 2;
            }
            if (nBinValue > 0) szRetValue = nBinValue.ToString();
            return szRetValue;
        }
        /// <summary>
        /// Reverses DecToBin by reading the digits as bits, for example "110" gives 6;
        /// Convert.ToInt64 limits input to 19 digits.
        /// </summary>
        public static long BinToDec(string szValue)
        {
            long lRet = 0;
            int nRemainder;
            long nCoef;
            int nRet, nDigit;
            // Convert.ToInt64 throws on empty or non-numeric text, and a leading minus sign makes
            // the loop below run zero times, which returns 0.
            nCoef = Convert.ToInt64(szValue);
            nRet = 1;
            nDigit = 1;
            // Each decimal digit is weighted by a power of two that doubles per position from the
            // right. Digits are not checked to be 0 or 1, so "12" gives 1*2 + 2 = 4.
            for (long nCount = nCoef; nCount > 0; nCount /= 10)
            {
                nRemainder = (int)(nCount % 10);
                if (nDigit == 1)
                    nRet = 1;
                else
                    nRet *= 2;

                lRet += nRemainder * nRet;
                nDigit++;
            }
            return lRet;
        }
        /// <summary>
        /// Shifts Value right by n bits by dropping its last n binary digits. For example 12 is
        /// "1100", and with n = 2 it becomes "11", which gives 3, the same as 12 &gt;&gt; 2. An n
        /// as long as the digit count or longer gives 0, and so does any negative Value.
        /// </summary>
        public static long RollRight(long Value, byte n)
        {
            string szValue = DecToBin(Value);
            long lRet;
            if (n < szValue.Length)
            {
                szValue = Left(szValue, szValue.Length - n);
                lRet = BinToDec(szValue);
            }
            else
            {
                lRet = 0;
            }
            return lRet;
        }

        public static void CallLog(string szClassName, string szMethod)
        {
        }


        /// <summary>
        /// Returns the SHA-256 hash of the UTF-8 bytes of the text as 64 lowercase hex characters.
        /// The same input always gives the same string, so stored hashes can be compared directly.
        /// A null password throws.
        /// </summary>
        public static string HashPassword(string password)
        {
            // HASH를 생성  
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] hashBytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(password));

                // 바이트 배열을 16진수 문자열로 변환
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hashBytes)
                {
                    sb.Append(b.ToString("x2"));
                }
                
                return sb.ToString();
            }
        }        
    }
}
