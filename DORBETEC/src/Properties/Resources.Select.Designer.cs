namespace DORBETEC.Properties {
    internal partial class Resources {
        
        internal static string Select_Main_HeaterType_02 {
            get {
                return ResourceManager.GetString("Select_Main_HeaterType_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_HeaterType_03 {
            get {
                return ResourceManager.GetString("Select_Main_HeaterType_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_HeaterType_04 {
            get {
                return ResourceManager.GetString("Select_Main_HeaterType_04", resourceCulture);
            }
        }
        
        internal static string Select_Main_HostChangeFlagClear_00 {
            get {
                return ResourceManager.GetString("Select_Main_HostChangeFlagClear_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_HostChangeFlagClear_01 {
            get {
                return ResourceManager.GetString("Select_Main_HostChangeFlagClear_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_IDTenPosition_00 {
            get {
                return ResourceManager.GetString("Select_Main_IDTenPosition_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_IDTenPosition_01 {
            get {
                return ResourceManager.GetString("Select_Main_IDTenPosition_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputA_00 {
            get {
                return ResourceManager.GetString("Select_Main_InputA_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputA_00_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputA_00_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputA_01 {
            get {
                return ResourceManager.GetString("Select_Main_InputA_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputA_01_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputA_01_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputDifferent_00 {
            get {
                return ResourceManager.GetString("Select_Main_InputDifferent_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputDifferent_01 {
            get {
                return ResourceManager.GetString("Select_Main_InputDifferent_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputDifferent_02 {
            get {
                return ResourceManager.GetString("Select_Main_InputDifferent_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputDifferent_03 {
            get {
                return ResourceManager.GetString("Select_Main_InputDifferent_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputDifferent_04 {
            get {
                return ResourceManager.GetString("Select_Main_InputDifferent_04", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputFunc_00 {
            get {
                return ResourceManager.GetString("Select_Main_InputFunc_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputFunc_01 {
            get {
                return ResourceManager.GetString("Select_Main_InputFunc_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputFunc_02 {
            get {
                return ResourceManager.GetString("Select_Main_InputFunc_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_00 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_00_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_00_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_01 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_01_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_01_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_02 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_02_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_02_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_03 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_03_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_03_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_04 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_04", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_04_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_04_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_05 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_05", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_05_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_05_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_06 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_06", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_06_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_06_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_07 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_07", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_07_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_07_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_08 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_08", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_08_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_08_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_09 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_09", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_09_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_09_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_10 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_10", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_10_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_10_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_11 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_11", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_11_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_11_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_12 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_12", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_12_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_12_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_13 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_13", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_13_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_13_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_14 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_14", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_14_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_14_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_00 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_00_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_00_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_01 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_01_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_01_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_02 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_02_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_02_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_03 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_03_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_03_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_04 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_04", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_04_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_04_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_05 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_05", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_05_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_05_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_06 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_06", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_06_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_06_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_07 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_07", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_07_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_07_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_08 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_08", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_08_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_08_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_09 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_09", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_09_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_09_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_10 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_10", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_10_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_10_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_11 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_11", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_11_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_11_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_12 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_12", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_12_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_12_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_13 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_13", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_13_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_13_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_14 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_14", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputM_F_14_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputM_F_14_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputTypeMAV_00 {
            get {
                return ResourceManager.GetString("Select_Main_InputTypeMAV_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputTypeMAV_01 {
            get {
                return ResourceManager.GetString("Select_Main_InputTypeMAV_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputTypeMAV_02 {
            get {
                return ResourceManager.GetString("Select_Main_InputTypeMAV_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputV_00 {
            get {
                return ResourceManager.GetString("Select_Main_InputV_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputV_00_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputV_00_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputV_01 {
            get {
                return ResourceManager.GetString("Select_Main_InputV_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputV_01_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputV_01_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputV_02 {
            get {
                return ResourceManager.GetString("Select_Main_InputV_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_InputV_02_FromV200 {
            get {
                return ResourceManager.GetString("Select_Main_InputV_02_FromV200", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_00 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_01 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_02 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_03 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_04 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_04", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_05 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_05", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_06 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_06", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_07 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_07", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_08 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_08", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_09 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_09", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_0set_00 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_0set_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_0set_01 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_0set_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_10 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_10", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_11 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_11", resourceCulture);
            }
        }
        
        internal static string Select_Main_keihou_12 {
            get {
                return ResourceManager.GetString("Select_Main_keihou_12", resourceCulture);
            }
        }
        
        internal static string Select_Main_MantenanceMode_00 {
            get {
                return ResourceManager.GetString("Select_Main_MantenanceMode_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_MantenanceMode_01 {
            get {
                return ResourceManager.GetString("Select_Main_MantenanceMode_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_Memori_00 {
            get {
                return ResourceManager.GetString("Select_Main_Memori_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_Memori_01 {
            get {
                return ResourceManager.GetString("Select_Main_Memori_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_Out2Mode_00 {
            get {
                return ResourceManager.GetString("Select_Main_Out2Mode_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_Out2Mode_01 {
            get {
                return ResourceManager.GetString("Select_Main_Out2Mode_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_Out2Mode_02 {
            get {
                return ResourceManager.GetString("Select_Main_Out2Mode_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutCH_00 {
            get {
                return ResourceManager.GetString("Select_Main_OutCH_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutCH_01 {
            get {
                return ResourceManager.GetString("Select_Main_OutCH_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutCH_02 {
            get {
                return ResourceManager.GetString("Select_Main_OutCH_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutCH_03 {
            get {
                return ResourceManager.GetString("Select_Main_OutCH_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutFunc_00 {
            get {
                return ResourceManager.GetString("Select_Main_OutFunc_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutFunc_01 {
            get {
                return ResourceManager.GetString("Select_Main_OutFunc_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutFunc_02 {
            get {
                return ResourceManager.GetString("Select_Main_OutFunc_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutFunc_03 {
            get {
                return ResourceManager.GetString("Select_Main_OutFunc_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutFunc_CH24_00 {
            get {
                return ResourceManager.GetString("Select_Main_OutFunc_CH24_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutFunc_CH24_01 {
            get {
                return ResourceManager.GetString("Select_Main_OutFunc_CH24_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutFunc_CH24_02 {
            get {
                return ResourceManager.GetString("Select_Main_OutFunc_CH24_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutFunc_CH24_03 {
            get {
                return ResourceManager.GetString("Select_Main_OutFunc_CH24_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutOnOff_00 {
            get {
                return ResourceManager.GetString("Select_Main_OutOnOff_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutOnOff_01 {
            get {
                return ResourceManager.GetString("Select_Main_OutOnOff_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutOnOff_02 {
            get {
                return ResourceManager.GetString("Select_Main_OutOnOff_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutputType_00 {
            get {
                return ResourceManager.GetString("Select_Main_OutputType_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutputType_01 {
            get {
                return ResourceManager.GetString("Select_Main_OutputType_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutputType_02 {
            get {
                return ResourceManager.GetString("Select_Main_OutputType_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutputType_03 {
            get {
                return ResourceManager.GetString("Select_Main_OutputType_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutputType_04 {
            get {
                return ResourceManager.GetString("Select_Main_OutputType_04", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutputType_05 {
            get {
                return ResourceManager.GetString("Select_Main_OutputType_05", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutputType_06 {
            get {
                return ResourceManager.GetString("Select_Main_OutputType_06", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutputType_07 {
            get {
                return ResourceManager.GetString("Select_Main_OutputType_07", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutputType_08 {
            get {
                return ResourceManager.GetString("Select_Main_OutputType_08", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutputType_09 {
            get {
                return ResourceManager.GetString("Select_Main_OutputType_09", resourceCulture);
            }
        }
        
        internal static string Select_Main_OUTSetONOFF_00 {
            get {
                return ResourceManager.GetString("Select_Main_OUTSetONOFF_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_OUTSetONOFF_01 {
            get {
                return ResourceManager.GetString("Select_Main_OUTSetONOFF_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutWhenInputError_00 {
            get {
                return ResourceManager.GetString("Select_Main_OutWhenInputError_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_OutWhenInputError_01 {
            get {
                return ResourceManager.GetString("Select_Main_OutWhenInputError_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_PIDType_00 {
            get {
                return ResourceManager.GetString("Select_Main_PIDType_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_PIDType_01 {
            get {
                return ResourceManager.GetString("Select_Main_PIDType_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_PIDType_02 {
            get {
                return ResourceManager.GetString("Select_Main_PIDType_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_PIDType_03 {
            get {
                return ResourceManager.GetString("Select_Main_PIDType_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_PIDType_04 {
            get {
                return ResourceManager.GetString("Select_Main_PIDType_04", resourceCulture);
            }
        }
        
        internal static string Select_Main_PowerOff_00 {
            get {
                return ResourceManager.GetString("Select_Main_PowerOff_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_PowerOff_01 {
            get {
                return ResourceManager.GetString("Select_Main_PowerOff_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_PowerOff_FromV200_00 {
            get {
                return ResourceManager.GetString("Select_Main_PowerOff_FromV200_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_PowerOff_FromV200_01 {
            get {
                return ResourceManager.GetString("Select_Main_PowerOff_FromV200_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_PowerOff_FromV200_02 {
            get {
                return ResourceManager.GetString("Select_Main_PowerOff_FromV200_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_PowerOff_FromV200_03 {
            get {
                return ResourceManager.GetString("Select_Main_PowerOff_FromV200_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_PTenPosition_00 {
            get {
                return ResourceManager.GetString("Select_Main_PTenPosition_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_PTenPosition_01 {
            get {
                return ResourceManager.GetString("Select_Main_PTenPosition_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCEventInput_00 {
            get {
                return ResourceManager.GetString("Select_Main_QMCEventInput_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCEventInput_01 {
            get {
                return ResourceManager.GetString("Select_Main_QMCEventInput_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCEventOutput_00 {
            get {
                return ResourceManager.GetString("Select_Main_QMCEventOutput_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCEventOutput_01 {
            get {
                return ResourceManager.GetString("Select_Main_QMCEventOutput_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCEventOutput_02 {
            get {
                return ResourceManager.GetString("Select_Main_QMCEventOutput_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCEventOutput_03 {
            get {
                return ResourceManager.GetString("Select_Main_QMCEventOutput_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCEventOutput_04 {
            get {
                return ResourceManager.GetString("Select_Main_QMCEventOutput_04", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCEventOutput_05 {
            get {
                return ResourceManager.GetString("Select_Main_QMCEventOutput_05", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCEventOutput_06 {
            get {
                return ResourceManager.GetString("Select_Main_QMCEventOutput_06", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCEventOutputONOFF_00 {
            get {
                return ResourceManager.GetString("Select_Main_QMCEventOutputONOFF_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCEventOutputONOFF_01 {
            get {
                return ResourceManager.GetString("Select_Main_QMCEventOutputONOFF_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_00 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_01 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_02 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_03 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_04 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_04", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_05 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_05", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_06 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_06", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_MT_00 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_MT_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_MT_01 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_MT_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_MT_02 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_MT_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_MT_03 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_MT_03", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_MT_04 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_MT_04", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_MT_05 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_MT_05", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_MT_06 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_MT_06", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_MT_07 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_MT_07", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCHostComProtocol_MT_08 {
            get {
                return ResourceManager.GetString("Select_Main_QMCHostComProtocol_MT_08", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCReload_00 {
            get {
                return ResourceManager.GetString("Select_Main_QMCReload_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_QMCReload_01 {
            get {
                return ResourceManager.GetString("Select_Main_QMCReload_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_Samp_00 {
            get {
                return ResourceManager.GetString("Select_Main_Samp_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_Samp_01 {
            get {
                return ResourceManager.GetString("Select_Main_Samp_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_Samp_02 {
            get {
                return ResourceManager.GetString("Select_Main_Samp_02", resourceCulture);
            }
        }
        
        internal static string Select_Main_Tani_00 {
            get {
                return ResourceManager.GetString("Select_Main_Tani_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_Tani_01 {
            get {
                return ResourceManager.GetString("Select_Main_Tani_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_TempUpRendo_00 {
            get {
                return ResourceManager.GetString("Select_Main_TempUpRendo_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_TempUpRendo_01 {
            get {
                return ResourceManager.GetString("Select_Main_TempUpRendo_01", resourceCulture);
            }
        }
        
        internal static string Select_Main_TempUpYesNo_00 {
            get {
                return ResourceManager.GetString("Select_Main_TempUpYesNo_00", resourceCulture);
            }
        }
        
        internal static string Select_Main_TempUpYesNo_01 {
            get {
                return ResourceManager.GetString("Select_Main_TempUpYesNo_01", resourceCulture);
            }
        }
    }
}
