namespace DORBETEC.Properties {
    internal partial class Resources {
        
        /// <summary>
        ///   型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Open {
            get {
                object obj = ResourceManager.GetObject("Open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Password {
            get {
                object obj = ResourceManager.GetObject("Password", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PasswordCheckBox {
            get {
                return ResourceManager.GetString("PasswordCheckBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Port {
            get {
                object obj = ResourceManager.GetObject("Port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Print {
            get {
                object obj = ResourceManager.GetObject("Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ReadDisp_000_formReadDisp {
            get {
                return ResourceManager.GetString("ReadDisp_000_formReadDisp", resourceCulture);
            }
        }
        
        internal static string ReadDisp_001_Label1 {
            get {
                return ResourceManager.GetString("ReadDisp_001_Label1", resourceCulture);
            }
        }
        
        internal static string ReadDisp_002_lblMsg {
            get {
                return ResourceManager.GetString("ReadDisp_002_lblMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap savefile {
            get {
                object obj = ResourceManager.GetObject("savefile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap searchportok {
            get {
                object obj = ResourceManager.GetObject("searchportok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Main_035_PLCcommunication {
            get {
                return ResourceManager.GetString("Main_035_PLCcommunication", resourceCulture);
            }
        }
        
        internal static string Main_036_kmk {
            get {
                return ResourceManager.GetString("Main_036_kmk", resourceCulture);
            }
        }
        
        internal static string Main_037_CH1 {
            get {
                return ResourceManager.GetString("Main_037_CH1", resourceCulture);
            }
        }
        
        internal static string Main_038_CH2 {
            get {
                return ResourceManager.GetString("Main_038_CH2", resourceCulture);
            }
        }
        
        internal static string Main_039_CH3 {
            get {
                return ResourceManager.GetString("Main_039_CH3", resourceCulture);
            }
        }
        
        internal static string Main_040_CH4 {
            get {
                return ResourceManager.GetString("Main_040_CH4", resourceCulture);
            }
        }
        
        internal static string Main_041_SetSynchronization {
            get {
                return ResourceManager.GetString("Main_041_SetSynchronization", resourceCulture);
            }
        }
        
        internal static string Main_042_Enabled {
            get {
                return ResourceManager.GetString("Main_042_Enabled", resourceCulture);
            }
        }
        
        internal static string Main_043_Disabled {
            get {
                return ResourceManager.GetString("Main_043_Disabled", resourceCulture);
            }
        }
        
        internal static string Main_044_EVT1 {
            get {
                return ResourceManager.GetString("Main_044_EVT1", resourceCulture);
            }
        }
        
        internal static string Main_045_EVT2 {
            get {
                return ResourceManager.GetString("Main_045_EVT2", resourceCulture);
            }
        }
        
        internal static string Main_045_USBmemo {
            get {
                return ResourceManager.GetString("Main_045_USBmemo", resourceCulture);
            }
        }
        
        internal static string Main_046_ckbStartOnline {
            get {
                return ResourceManager.GetString("Main_046_ckbStartOnline", resourceCulture);
            }
        }
        
        internal static string Main_046_EVT3 {
            get {
                return ResourceManager.GetString("Main_046_EVT3", resourceCulture);
            }
        }
        
        internal static string Main_047_EVT4 {
            get {
                return ResourceManager.GetString("Main_047_EVT4", resourceCulture);
            }
        }
        
        internal static string Main_ConnectModuleNo {
            get {
                return ResourceManager.GetString("Main_ConnectModuleNo", resourceCulture);
            }
        }
        
        internal static string Main_QTC {
            get {
                return ResourceManager.GetString("Main_QTC", resourceCulture);
            }
        }
        
        internal static string Menu_autosearch {
            get {
                return ResourceManager.GetString("Menu_autosearch", resourceCulture);
            }
        }
        
        internal static string Menu_ChangeClear {
            get {
                return ResourceManager.GetString("Menu_ChangeClear", resourceCulture);
            }
        }
        
        internal static string Menu_ChangeNoClear {
            get {
                return ResourceManager.GetString("Menu_ChangeNoClear", resourceCulture);
            }
        }
        
        internal static string Menu_dataclear {
            get {
                return ResourceManager.GetString("Menu_dataclear", resourceCulture);
            }
        }
        
        internal static string Menu_download {
            get {
                return ResourceManager.GetString("Menu_download", resourceCulture);
            }
        }
        
        internal static string Menu_download1 {
            get {
                return ResourceManager.GetString("Menu_download1", resourceCulture);
            }
        }
        
        internal static string Menu_Error {
            get {
                return ResourceManager.GetString("Menu_Error", resourceCulture);
            }
        }
        
        internal static string Menu_fileload {
            get {
                return ResourceManager.GetString("Menu_fileload", resourceCulture);
            }
        }
        
        internal static string Menu_filesave {
            get {
                return ResourceManager.GetString("Menu_filesave", resourceCulture);
            }
        }
        
        internal static string Menu_HostChangFlagClear {
            get {
                return ResourceManager.GetString("Menu_HostChangFlagClear", resourceCulture);
            }
        }
        
        internal static string Menu_modelchange {
            get {
                return ResourceManager.GetString("Menu_modelchange", resourceCulture);
            }
        }
        
        internal static string Menu_upload {
            get {
                return ResourceManager.GetString("Menu_upload", resourceCulture);
            }
        }
        
        internal static string Menu_upload1 {
            get {
                return ResourceManager.GetString("Menu_upload1", resourceCulture);
            }
        }
        
        internal static string Menu_USBChangFlagClear {
            get {
                return ResourceManager.GetString("Menu_USBChangFlagClear", resourceCulture);
            }
        }
        
        internal static string msg_errorvalue {
            get {
                return ResourceManager.GetString("msg_errorvalue", resourceCulture);
            }
        }
        
        internal static string msg_invalidvalue {
            get {
                return ResourceManager.GetString("msg_invalidvalue", resourceCulture);
            }
        }
        
        internal static string msg000 {
            get {
                return ResourceManager.GetString("msg000", resourceCulture);
            }
        }
        
        internal static string msg001 {
            get {
                return ResourceManager.GetString("msg001", resourceCulture);
            }
        }
        
        internal static string msg002 {
            get {
                return ResourceManager.GetString("msg002", resourceCulture);
            }
        }
        
        internal static string msg005 {
            get {
                return ResourceManager.GetString("msg005", resourceCulture);
            }
        }
        
        internal static string msg007 {
            get {
                return ResourceManager.GetString("msg007", resourceCulture);
            }
        }
        
        internal static string msg013 {
            get {
                return ResourceManager.GetString("msg013", resourceCulture);
            }
        }
        
        internal static string msg014 {
            get {
                return ResourceManager.GetString("msg014", resourceCulture);
            }
        }
        
        internal static string msg017 {
            get {
                return ResourceManager.GetString("msg017", resourceCulture);
            }
        }
        
        internal static string msg018 {
            get {
                return ResourceManager.GetString("msg018", resourceCulture);
            }
        }
        
        internal static string msg0181 {
            get {
                return ResourceManager.GetString("msg0181", resourceCulture);
            }
        }
        
        internal static string msg020 {
            get {
                return ResourceManager.GetString("msg020", resourceCulture);
            }
        }
        
        internal static string msg035 {
            get {
                return ResourceManager.GetString("msg035", resourceCulture);
            }
        }
        
        internal static string msg036 {
            get {
                return ResourceManager.GetString("msg036", resourceCulture);
            }
        }
        
        internal static string msg037 {
            get {
                return ResourceManager.GetString("msg037", resourceCulture);
            }
        }
        
        internal static string msg038 {
            get {
                return ResourceManager.GetString("msg038", resourceCulture);
            }
        }
        
        internal static string msg039 {
            get {
                return ResourceManager.GetString("msg039", resourceCulture);
            }
        }
        
        internal static string msg040 {
            get {
                return ResourceManager.GetString("msg040", resourceCulture);
            }
        }
        
        internal static string msg043 {
            get {
                return ResourceManager.GetString("msg043", resourceCulture);
            }
        }
        
        internal static string msg055 {
            get {
                return ResourceManager.GetString("msg055", resourceCulture);
            }
        }
        
        internal static string msg056 {
            get {
                return ResourceManager.GetString("msg056", resourceCulture);
            }
        }
        
        internal static string msg115 {
            get {
                return ResourceManager.GetString("msg115", resourceCulture);
            }
        }
        
        internal static string msg115_1 {
            get {
                return ResourceManager.GetString("msg115_1", resourceCulture);
            }
        }
        
        internal static string msg117 {
            get {
                return ResourceManager.GetString("msg117", resourceCulture);
            }
        }
        
        internal static string msg136 {
            get {
                return ResourceManager.GetString("msg136", resourceCulture);
            }
        }
        
        internal static string msg143 {
            get {
                return ResourceManager.GetString("msg143", resourceCulture);
            }
        }
        
        internal static string msg144 {
            get {
                return ResourceManager.GetString("msg144", resourceCulture);
            }
        }
        
        internal static string msg147 {
            get {
                return ResourceManager.GetString("msg147", resourceCulture);
            }
        }
        
        internal static string msg150 {
            get {
                return ResourceManager.GetString("msg150", resourceCulture);
            }
        }
        
        internal static string msg151 {
            get {
                return ResourceManager.GetString("msg151", resourceCulture);
            }
        }
        
        internal static string msg152 {
            get {
                return ResourceManager.GetString("msg152", resourceCulture);
            }
        }
        
        internal static string msg152_1 {
            get {
                return ResourceManager.GetString("msg152_1", resourceCulture);
            }
        }
        
        internal static string msg153 {
            get {
                return ResourceManager.GetString("msg153", resourceCulture);
            }
        }
        
        internal static string msg160 {
            get {
                return ResourceManager.GetString("msg160", resourceCulture);
            }
        }
        
        internal static string msg161 {
            get {
                return ResourceManager.GetString("msg161", resourceCulture);
            }
        }
        
        internal static string msg162 {
            get {
                return ResourceManager.GetString("msg162", resourceCulture);
            }
        }
        
        internal static string msg163 {
            get {
                return ResourceManager.GetString("msg163", resourceCulture);
            }
        }
        
        internal static string msg164 {
            get {
                return ResourceManager.GetString("msg164", resourceCulture);
            }
        }
        
        internal static string msg165 {
            get {
                return ResourceManager.GetString("msg165", resourceCulture);
            }
        }
        
        internal static string msg166 {
            get {
                return ResourceManager.GetString("msg166", resourceCulture);
            }
        }
        
        internal static string msg167 {
            get {
                return ResourceManager.GetString("msg167", resourceCulture);
            }
        }
        
        internal static string msg168 {
            get {
                return ResourceManager.GetString("msg168", resourceCulture);
            }
        }
        
        internal static string msg169 {
            get {
                return ResourceManager.GetString("msg169", resourceCulture);
            }
        }
        
        internal static string msg170 {
            get {
                return ResourceManager.GetString("msg170", resourceCulture);
            }
        }
        
        internal static string msg171 {
            get {
                return ResourceManager.GetString("msg171", resourceCulture);
            }
        }
        
        internal static string msg172 {
            get {
                return ResourceManager.GetString("msg172", resourceCulture);
            }
        }
        
        internal static string msg173 {
            get {
                return ResourceManager.GetString("msg173", resourceCulture);
            }
        }
        
        internal static string msg174 {
            get {
                return ResourceManager.GetString("msg174", resourceCulture);
            }
        }
        
        internal static string msg175 {
            get {
                return ResourceManager.GetString("msg175", resourceCulture);
            }
        }
        
        internal static string msg1751 {
            get {
                return ResourceManager.GetString("msg1751", resourceCulture);
            }
        }
        
        internal static string msg176 {
            get {
                return ResourceManager.GetString("msg176", resourceCulture);
            }
        }
        
        internal static string msg177 {
            get {
                return ResourceManager.GetString("msg177", resourceCulture);
            }
        }
        
        internal static string msg178 {
            get {
                return ResourceManager.GetString("msg178", resourceCulture);
            }
        }
        
        internal static string msg179 {
            get {
                return ResourceManager.GetString("msg179", resourceCulture);
            }
        }
        
        internal static string msg180 {
            get {
                return ResourceManager.GetString("msg180", resourceCulture);
            }
        }
        
        internal static string msg181 {
            get {
                return ResourceManager.GetString("msg181", resourceCulture);
            }
        }
        
        internal static string msg182 {
            get {
                return ResourceManager.GetString("msg182", resourceCulture);
            }
        }
        
        internal static string msg183 {
            get {
                return ResourceManager.GetString("msg183", resourceCulture);
            }
        }
        
        internal static string msgError_00 {
            get {
                return ResourceManager.GetString("msgError_00", resourceCulture);
            }
        }
        
        internal static string msgError_01 {
            get {
                return ResourceManager.GetString("msgError_01", resourceCulture);
            }
        }
        
        internal static string msgError_02 {
            get {
                return ResourceManager.GetString("msgError_02", resourceCulture);
            }
        }
        
        internal static string msgError_03 {
            get {
                return ResourceManager.GetString("msgError_03", resourceCulture);
            }
        }
        
        internal static string msgError_04 {
            get {
                return ResourceManager.GetString("msgError_04", resourceCulture);
            }
        }
        
        internal static string msgError_05 {
            get {
                return ResourceManager.GetString("msgError_05", resourceCulture);
            }
        }
        
        internal static string msgError_06 {
            get {
                return ResourceManager.GetString("msgError_06", resourceCulture);
            }
        }
        
        internal static string msgError_07 {
            get {
                return ResourceManager.GetString("msgError_07", resourceCulture);
            }
        }
        
        internal static string msgsetdefault01 {
            get {
                return ResourceManager.GetString("msgsetdefault01", resourceCulture);
            }
        }
        
        internal static string msgsetdefault02 {
            get {
                return ResourceManager.GetString("msgsetdefault02", resourceCulture);
            }
        }
        
        internal static string msgsetdefault03 {
            get {
                return ResourceManager.GetString("msgsetdefault03", resourceCulture);
            }
        }
        
        internal static string msgsetdefault04 {
            get {
                return ResourceManager.GetString("msgsetdefault04", resourceCulture);
            }
        }
        
        internal static string msgsetdefault05 {
            get {
                return ResourceManager.GetString("msgsetdefault05", resourceCulture);
            }
        }
        
        internal static string msgunten {
            get {
                return ResourceManager.GetString("msgunten", resourceCulture);
            }
        }
        
        internal static string msgUSB {
            get {
                return ResourceManager.GetString("msgUSB", resourceCulture);
            }
        }
        
        internal static string Opening_0000_formOpening {
            get {
                return ResourceManager.GetString("Opening_0000_formOpening", resourceCulture);
            }
        }
        
        internal static string Opening_0001_cmbValueRead_Items {
            get {
                return ResourceManager.GetString("Opening_0001_cmbValueRead_Items", resourceCulture);
            }
        }
        
        internal static string Opening_0002_cmbValueRead_Items1 {
            get {
                return ResourceManager.GetString("Opening_0002_cmbValueRead_Items1", resourceCulture);
            }
        }
        
        internal static string Opening_0007_toolStripStatusLabelMakerName {
            get {
                return ResourceManager.GetString("Opening_0007_toolStripStatusLabelMakerName", resourceCulture);
            }
        }
        
        internal static string Opening_0008_toolStripStatusLabelState {
            get {
                return ResourceManager.GetString("Opening_0008_toolStripStatusLabelState", resourceCulture);
            }
        }
        
        internal static string OptionSet_01 {
            get {
                return ResourceManager.GetString("OptionSet_01", resourceCulture);
            }
        }
        
        internal static string OptionSet_02 {
            get {
                return ResourceManager.GetString("OptionSet_02", resourceCulture);
            }
        }
        
        internal static string OptionSet_03 {
            get {
                return ResourceManager.GetString("OptionSet_03", resourceCulture);
            }
        }
        
        internal static string OptionSet_04 {
            get {
                return ResourceManager.GetString("OptionSet_04", resourceCulture);
            }
        }
        
        internal static string OptionSet_05 {
            get {
                return ResourceManager.GetString("OptionSet_05", resourceCulture);
            }
        }
        
        internal static string OptionSet_Ch1InputGrb {
            get {
                return ResourceManager.GetString("OptionSet_Ch1InputGrb", resourceCulture);
            }
        }
        
        internal static string OptionSet_Ch1OutputLbl {
            get {
                return ResourceManager.GetString("OptionSet_Ch1OutputLbl", resourceCulture);
            }
        }
        
        internal static string OptionSet_Ch2InputGrb {
            get {
                return ResourceManager.GetString("OptionSet_Ch2InputGrb", resourceCulture);
            }
        }
        
        internal static string OptionSet_Ch2OutputLbl {
            get {
                return ResourceManager.GetString("OptionSet_Ch2OutputLbl", resourceCulture);
            }
        }
        
        internal static string OptionSet_Ch3InputGrb {
            get {
                return ResourceManager.GetString("OptionSet_Ch3InputGrb", resourceCulture);
            }
        }
        
        internal static string OptionSet_Ch3OutputLbl {
            get {
                return ResourceManager.GetString("OptionSet_Ch3OutputLbl", resourceCulture);
            }
        }
        
        internal static string OptionSet_Ch4InputGrb {
            get {
                return ResourceManager.GetString("OptionSet_Ch4InputGrb", resourceCulture);
            }
        }
        
        internal static string OptionSet_Ch4OutputLbl {
            get {
                return ResourceManager.GetString("OptionSet_Ch4OutputLbl", resourceCulture);
            }
        }
        
        internal static string OptionSet_ComCunet_QTCR {
            get {
                return ResourceManager.GetString("OptionSet_ComCunet_QTCR", resourceCulture);
            }
        }
        
        internal static string OptionSet_ComGrb {
            get {
                return ResourceManager.GetString("OptionSet_ComGrb", resourceCulture);
            }
        }
        
        internal static string OptionSet_ComNo {
            get {
                return ResourceManager.GetString("OptionSet_ComNo", resourceCulture);
            }
        }
        
        internal static string OptionSet_ComYes {
            get {
                return ResourceManager.GetString("OptionSet_ComYes", resourceCulture);
            }
        }
        
        internal static string OptionSet_EventGrb {
            get {
                return ResourceManager.GetString("OptionSet_EventGrb", resourceCulture);
            }
        }
        
        internal static string OptionSet_EventInput {
            get {
                return ResourceManager.GetString("OptionSet_EventInput", resourceCulture);
            }
        }
        
        internal static string OptionSet_EventInput_2CH {
            get {
                return ResourceManager.GetString("OptionSet_EventInput_2CH", resourceCulture);
            }
        }
        
        internal static string OptionSet_EventNo {
            get {
                return ResourceManager.GetString("OptionSet_EventNo", resourceCulture);
            }
        }
        
        internal static string OptionSet_EventOutput {
            get {
                return ResourceManager.GetString("OptionSet_EventOutput", resourceCulture);
            }
        }
        
        internal static string OptionSet_EventOutput_2CH {
            get {
                return ResourceManager.GetString("OptionSet_EventOutput_2CH", resourceCulture);
            }
        }
        
        internal static string OptionSet_Heater100A3Phase {
            get {
                return ResourceManager.GetString("OptionSet_Heater100A3Phase", resourceCulture);
            }
        }
        
        internal static string OptionSet_Heater100ASingle {
            get {
                return ResourceManager.GetString("OptionSet_Heater100ASingle", resourceCulture);
            }
        }
        
        internal static string OptionSet_Heater20A3Phase {
            get {
                return ResourceManager.GetString("OptionSet_Heater20A3Phase", resourceCulture);
            }
        }
        
        internal static string OptionSet_Heater20ASingle {
            get {
                return ResourceManager.GetString("OptionSet_Heater20ASingle", resourceCulture);
            }
        }
        
        internal static string OptionSet_HeaterGrb {
            get {
                return ResourceManager.GetString("OptionSet_HeaterGrb", resourceCulture);
            }
        }
        
        internal static string OptionSet_HeaterNo {
            get {
                return ResourceManager.GetString("OptionSet_HeaterNo", resourceCulture);
            }
        }
        
        internal static string OptionSet_InputA {
            get {
                return ResourceManager.GetString("OptionSet_InputA", resourceCulture);
            }
        }
        
        internal static string OptionSet_InputM {
            get {
                return ResourceManager.GetString("OptionSet_InputM", resourceCulture);
            }
        }
        
        internal static string OptionSet_InputV {
            get {
                return ResourceManager.GetString("OptionSet_InputV", resourceCulture);
            }
        }
        
        internal static string OptionSet_LblDeviceNo {
            get {
                return ResourceManager.GetString("OptionSet_LblDeviceNo", resourceCulture);
            }
        }
        
        internal static string OptionSet_Model0 {
            get {
                return ResourceManager.GetString("OptionSet_Model0", resourceCulture);
            }
        }
        
        internal static string OptionSet_Model1 {
            get {
                return ResourceManager.GetString("OptionSet_Model1", resourceCulture);
            }
        }
        
        internal static string OptionSet_Output0 {
            get {
                return ResourceManager.GetString("OptionSet_Output0", resourceCulture);
            }
        }
        
        internal static string OptionSet_Output1 {
            get {
                return ResourceManager.GetString("OptionSet_Output1", resourceCulture);
            }
        }
        
        internal static string OptionSet_Output2 {
            get {
                return ResourceManager.GetString("OptionSet_Output2", resourceCulture);
            }
        }
        
        internal static string OptionSet_Output3 {
            get {
                return ResourceManager.GetString("OptionSet_Output3", resourceCulture);
            }
        }
        
        internal static string OptionSet_Output4 {
            get {
                return ResourceManager.GetString("OptionSet_Output4", resourceCulture);
            }
        }
        
        internal static string OptionSet_Output5 {
            get {
                return ResourceManager.GetString("OptionSet_Output5", resourceCulture);
            }
        }
        
        internal static string OptionSet_Output6 {
            get {
                return ResourceManager.GetString("OptionSet_Output6", resourceCulture);
            }
        }
        
        internal static string OptionSet_Output7 {
            get {
                return ResourceManager.GetString("OptionSet_Output7", resourceCulture);
            }
        }
        
        internal static string OptionSet_Output8 {
            get {
                return ResourceManager.GetString("OptionSet_Output8", resourceCulture);
            }
        }
        
        internal static string OptionSet_Output9 {
            get {
                return ResourceManager.GetString("OptionSet_Output9", resourceCulture);
            }
        }
        
        internal static string OptionSet_OutputGrB {
            get {
                return ResourceManager.GetString("OptionSet_OutputGrB", resourceCulture);
            }
        }
        
        internal static string OptionSet_WiringTypeConnector {
            get {
                return ResourceManager.GetString("OptionSet_WiringTypeConnector", resourceCulture);
            }
        }
        
        internal static string OptionSet_WiringTypeGrb {
            get {
                return ResourceManager.GetString("OptionSet_WiringTypeGrb", resourceCulture);
            }
        }
        
        internal static string OptionSet_WiringTypeScrew {
            get {
                return ResourceManager.GetString("OptionSet_WiringTypeScrew", resourceCulture);
            }
        }
        
        internal static string PasswordInput_000_formPasswordInput {
            get {
                return ResourceManager.GetString("PasswordInput_000_formPasswordInput", resourceCulture);
            }
        }
        
        internal static string PasswordInput_001_btnCancel {
            get {
                return ResourceManager.GetString("PasswordInput_001_btnCancel", resourceCulture);
            }
        }
        
        internal static string PasswordInput_002_btnOK {
            get {
                return ResourceManager.GetString("PasswordInput_002_btnOK", resourceCulture);
            }
        }
        
        internal static string PasswordInput_003_labelPassword {
            get {
                return ResourceManager.GetString("PasswordInput_003_labelPassword", resourceCulture);
            }
        }
        
        internal static string PasswordInput_msg003 {
            get {
                return ResourceManager.GetString("PasswordInput_msg003", resourceCulture);
            }
        }
        
        internal static string PasswordInput_msg004 {
            get {
                return ResourceManager.GetString("PasswordInput_msg004", resourceCulture);
            }
        }
        
        internal static string PasswordSet_000_formPasswordSet {
            get {
                return ResourceManager.GetString("PasswordSet_000_formPasswordSet", resourceCulture);
            }
        }
        
        internal static string PasswordSet_001_btnCancel {
            get {
                return ResourceManager.GetString("PasswordSet_001_btnCancel", resourceCulture);
            }
        }
        
        internal static string PasswordSet_002_btnOK {
            get {
                return ResourceManager.GetString("PasswordSet_002_btnOK", resourceCulture);
            }
        }
        
        internal static string PasswordSet_003_lblNewPassword1 {
            get {
                return ResourceManager.GetString("PasswordSet_003_lblNewPassword1", resourceCulture);
            }
        }
        
        internal static string PasswordSet_004_lblNewPassword2 {
            get {
                return ResourceManager.GetString("PasswordSet_004_lblNewPassword2", resourceCulture);
            }
        }
        
        internal static string PasswordSet_005_lblNowPassword {
            get {
                return ResourceManager.GetString("PasswordSet_005_lblNowPassword", resourceCulture);
            }
        }
        
        internal static string PasswordSet_006_PasswordRegistrationMenuItem {
            get {
                return ResourceManager.GetString("PasswordSet_006_PasswordRegistrationMenuItem", resourceCulture);
            }
        }
        
        internal static string Select_Main_AT_00 {
            get {
                return ResourceManager.GetString("Select_Main_AT_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_AT_01 {
            get {
                return ResourceManager.GetString("Select_Main_AT_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_ATMode_00 {
            get {
                return ResourceManager.GetString("Select_Main_ATMode_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_ATMode_01 {
            get {
                return ResourceManager.GetString("Select_Main_ATMode_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_AutoManu_00 {
            get {
                return ResourceManager.GetString("Select_Main_AutoManu_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_AutoManu_01 {
            get {
                return ResourceManager.GetString("Select_Main_AutoManu_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_ChMaster_00 {
            get {
                return ResourceManager.GetString("Select_Main_ChMaster_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_ChMaster_01 {
            get {
                return ResourceManager.GetString("Select_Main_ChMaster_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_ChMaster_02 {
            get {
                return ResourceManager.GetString("Select_Main_ChMaster_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_ChMaster_03 {
            get {
                return ResourceManager.GetString("Select_Main_ChMaster_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_ChMaster_04 {
            get {
                return ResourceManager.GetString("Select_Main_ChMaster_04", resourceCulture);
            }
        }
        
        internal static string Select_Main_ChYesNo_00 {
            get {
                return ResourceManager.GetString("Select_Main_ChYesNo_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_ChYesNo_01 {
            get {
                return ResourceManager.GetString("Select_Main_ChYesNo_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_ComOptionYN_00 {
            get {
                return ResourceManager.GetString("Select_Main_ComOptionYN_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_ComOptionYN_01 {
            get {
                return ResourceManager.GetString("Select_Main_ComOptionYN_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_ComOptionYN_02 {
            get {
                return ResourceManager.GetString("Select_Main_ComOptionYN_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventInStatus_00 {
            get {
                return ResourceManager.GetString("Select_Main_EventInStatus_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventInStatus_01 {
            get {
                return ResourceManager.GetString("Select_Main_EventInStatus_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventInType_00 {
            get {
                return ResourceManager.GetString("Select_Main_EventInType_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventInType_01 {
            get {
                return ResourceManager.GetString("Select_Main_EventInType_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventInType_02 {
            get {
                return ResourceManager.GetString("Select_Main_EventInType_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventOption_00 {
            get {
                return ResourceManager.GetString("Select_Main_EventOption_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventOption_01 {
            get {
                return ResourceManager.GetString("Select_Main_EventOption_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventOption_02 {
            get {
                return ResourceManager.GetString("Select_Main_EventOption_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventOut_00 {
            get {
                return ResourceManager.GetString("Select_Main_EventOut_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventOut_01 {
            get {
                return ResourceManager.GetString("Select_Main_EventOut_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventOutSetONOFF_00 {
            get {
                return ResourceManager.GetString("Select_Main_EventOutSetONOFF_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventOutSetONOFF_01 {
            get {
                return ResourceManager.GetString("Select_Main_EventOutSetONOFF_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventOutStatus_00 {
            get {
                return ResourceManager.GetString("Select_Main_EventOutStatus_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventOutStatus_01 {
            get {
                return ResourceManager.GetString("Select_Main_EventOutStatus_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventOutType_00 {
            get {
                return ResourceManager.GetString("Select_Main_EventOutType_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventOutType_01 {
            get {
                return ResourceManager.GetString("Select_Main_EventOutType_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_EventOutType_02 {
            get {
                return ResourceManager.GetString("Select_Main_EventOutType_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_Expansion_00 {
            get {
                return ResourceManager.GetString("Select_Main_Expansion_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_Expansion_01 {
            get {
                return ResourceManager.GetString("Select_Main_Expansion_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_Expansion_02 {
            get {
                return ResourceManager.GetString("Select_Main_Expansion_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_HaisenType_00 {
            get {
                return ResourceManager.GetString("Select_Main_HaisenType_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_HaisenType_01 {
            get {
                return ResourceManager.GetString("Select_Main_HaisenType_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_HeatCool_00 {
            get {
                return ResourceManager.GetString("Select_Main_HeatCool_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_HeatCool_01 {
            get {
                return ResourceManager.GetString("Select_Main_HeatCool_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_HeaterType_00 {
            get {
                return ResourceManager.GetString("Select_Main_HeaterType_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_HeaterType_01 {
            get {
                return ResourceManager.GetString("Select_Main_HeaterType_01", resourceCulture);
            }
        }
    }
}
