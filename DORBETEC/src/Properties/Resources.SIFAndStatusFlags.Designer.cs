namespace DORBETEC.Properties
{
    internal partial class Resources
    {

        internal static string FormSIF_S_105
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_105", resourceCulture);
            }
        }

        internal static string FormSIF_S_106
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_106", resourceCulture);
            }
        }

        internal static string FormSIF_S_107
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_107", resourceCulture);
            }
        }

        internal static string FormSIF_S_108
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_108", resourceCulture);
            }
        }

        internal static string FormSIF_S_109
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_109", resourceCulture);
            }
        }

        internal static string FormSIF_S_11
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_11", resourceCulture);
            }
        }

        internal static string FormSIF_S_110
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_110", resourceCulture);
            }
        }

        internal static string FormSIF_S_111
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_111", resourceCulture);
            }
        }

        internal static string FormSIF_S_12
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_12", resourceCulture);
            }
        }

        internal static string FormSIF_S_13
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_13", resourceCulture);
            }
        }

        internal static string FormSIF_S_14
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_14", resourceCulture);
            }
        }

        internal static string FormSIF_S_15
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_15", resourceCulture);
            }
        }

        internal static string FormSIF_S_16
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_16", resourceCulture);
            }
        }

        internal static string FormSIF_S_17
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_17", resourceCulture);
            }
        }

        internal static string FormSIF_S_18
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_18", resourceCulture);
            }
        }

        internal static string FormSIF_S_19
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_19", resourceCulture);
            }
        }

        internal static string FormSIF_S_20
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_20", resourceCulture);
            }
        }

        internal static string FormSIF_S_21
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_21", resourceCulture);
            }
        }

        internal static string FormSIF_S_22
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_22", resourceCulture);
            }
        }

        internal static string FormSIF_S_23
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_23", resourceCulture);
            }
        }

        internal static string FormSIF_S_24
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_24", resourceCulture);
            }
        }

        internal static string FormSIF_S_25
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_25", resourceCulture);
            }
        }

        internal static string FormSIF_S_26
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_26", resourceCulture);
            }
        }

        internal static string FormSIF_S_27
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_27", resourceCulture);
            }
        }

        internal static string FormSIF_S_28
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_28", resourceCulture);
            }
        }

        internal static string FormSIF_S_29
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_29", resourceCulture);
            }
        }

        internal static string FormSIF_S_30
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_30", resourceCulture);
            }
        }

        internal static string FormSIF_S_31
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_31", resourceCulture);
            }
        }

        internal static string FormSIF_S_32
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_32", resourceCulture);
            }
        }

        internal static string FormSIF_S_33
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_33", resourceCulture);
            }
        }

        internal static string FormSIF_S_34
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_34", resourceCulture);
            }
        }

        internal static string FormSIF_S_35
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_35", resourceCulture);
            }
        }

        internal static string FormSIF_S_36
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_36", resourceCulture);
            }
        }

        internal static string FormSIF_S_37
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_37", resourceCulture);
            }
        }

        internal static string FormSIF_S_38
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_38", resourceCulture);
            }
        }

        internal static string FormSIF_S_39
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_39", resourceCulture);
            }
        }

        internal static string FormSIF_S_40
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_40", resourceCulture);
            }
        }

        internal static string FormSIF_S_41
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_41", resourceCulture);
            }
        }

        internal static string FormSIF_S_42
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_42", resourceCulture);
            }
        }

        internal static string FormSIF_S_43
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_43", resourceCulture);
            }
        }

        internal static string FormSIF_S_44
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_44", resourceCulture);
            }
        }

        internal static string FormSIF_S_45
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_45", resourceCulture);
            }
        }

        internal static string FormSIF_S_46
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_46", resourceCulture);
            }
        }

        internal static string FormSIF_S_47
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_47", resourceCulture);
            }
        }

        internal static string FormSIF_S_48
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_48", resourceCulture);
            }
        }

        internal static string FormSIF_S_49
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_49", resourceCulture);
            }
        }

        internal static string FormSIF_S_50
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_50", resourceCulture);
            }
        }

        internal static string FormSIF_S_51
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_51", resourceCulture);
            }
        }

        internal static string FormSIF_S_52
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_52", resourceCulture);
            }
        }

        internal static string FormSIF_S_53
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_53", resourceCulture);
            }
        }

        internal static string FormSIF_S_54
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_54", resourceCulture);
            }
        }

        internal static string FormSIF_S_55
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_55", resourceCulture);
            }
        }

        internal static string FormSIF_S_56
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_56", resourceCulture);
            }
        }

        internal static string FormSIF_S_57
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_57", resourceCulture);
            }
        }

        internal static string FormSIF_S_58
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_58", resourceCulture);
            }
        }

        internal static string FormSIF_S_59
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_59", resourceCulture);
            }
        }

        internal static string FormSIF_S_60
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_60", resourceCulture);
            }
        }

        internal static string FormSIF_S_61
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_61", resourceCulture);
            }
        }

        internal static string FormSIF_S_62
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_62", resourceCulture);
            }
        }

        internal static string FormSIF_S_63
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_63", resourceCulture);
            }
        }

        internal static string FormSIF_S_64
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_64", resourceCulture);
            }
        }

        internal static string FormSIF_S_65
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_65", resourceCulture);
            }
        }

        internal static string FormSIF_S_66
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_66", resourceCulture);
            }
        }

        internal static string FormSIF_S_67
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_67", resourceCulture);
            }
        }

        internal static string FormSIF_S_68
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_68", resourceCulture);
            }
        }

        internal static string FormSIF_S_69
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_69", resourceCulture);
            }
        }

        internal static string FormSIF_S_70
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_70", resourceCulture);
            }
        }

        internal static string FormSIF_S_71
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_71", resourceCulture);
            }
        }

        internal static string FormSIF_S_72
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_72", resourceCulture);
            }
        }

        internal static string FormSIF_S_73
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_73", resourceCulture);
            }
        }

        internal static string FormSIF_S_74
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_74", resourceCulture);
            }
        }

        internal static string FormSIF_S_75
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_75", resourceCulture);
            }
        }

        internal static string FormSIF_S_76
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_76", resourceCulture);
            }
        }

        internal static string FormSIF_S_77
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_77", resourceCulture);
            }
        }

        internal static string FormSIF_S_78
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_78", resourceCulture);
            }
        }

        internal static string FormSIF_S_79
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_79", resourceCulture);
            }
        }

        internal static string FormSIF_S_80
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_80", resourceCulture);
            }
        }

        internal static string FormSIF_S_81
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_81", resourceCulture);
            }
        }

        internal static string FormSIF_S_82
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_82", resourceCulture);
            }
        }

        internal static string FormSIF_S_83
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_83", resourceCulture);
            }
        }

        internal static string FormSIF_S_84
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_84", resourceCulture);
            }
        }

        internal static string FormSIF_S_85
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_85", resourceCulture);
            }
        }

        internal static string FormSIF_S_86
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_86", resourceCulture);
            }
        }

        internal static string FormSIF_S_87
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_87", resourceCulture);
            }
        }

        internal static string FormSIF_S_88
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_88", resourceCulture);
            }
        }

        internal static string FormSIF_S_89
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_89", resourceCulture);
            }
        }

        internal static string FormSIF_S_90
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_90", resourceCulture);
            }
        }

        internal static string FormSIF_S_91
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_91", resourceCulture);
            }
        }

        internal static string FormSIF_S_92
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_92", resourceCulture);
            }
        }

        internal static string FormSIF_S_93
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_93", resourceCulture);
            }
        }

        internal static string FormSIF_S_94
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_94", resourceCulture);
            }
        }

        internal static string FormSIF_S_95
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_95", resourceCulture);
            }
        }

        internal static string FormSIF_S_96
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_96", resourceCulture);
            }
        }

        internal static string FormSIF_S_97
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_97", resourceCulture);
            }
        }

        internal static string FormSIF_S_98
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_98", resourceCulture);
            }
        }

        internal static string FormSIF_S_99
        {
            get
            {
                return ResourceManager.GetString("FormSIF_S_99", resourceCulture);
            }
        }

        internal static string FormSIFcopy_00
        {
            get
            {
                return ResourceManager.GetString("FormSIFcopy_00", resourceCulture);
            }
        }

        internal static string FormSIFcopy_01
        {
            get
            {
                return ResourceManager.GetString("FormSIFcopy_01", resourceCulture);
            }
        }

        internal static string FormSIFcopy_02
        {
            get
            {
                return ResourceManager.GetString("FormSIFcopy_02", resourceCulture);
            }
        }

        internal static string FormSIFcopy_03
        {
            get
            {
                return ResourceManager.GetString("FormSIFcopy_03", resourceCulture);
            }
        }

        internal static string FormSIFcopy_04
        {
            get
            {
                return ResourceManager.GetString("FormSIFcopy_04", resourceCulture);
            }
        }

        internal static string FormSIFcopy_05
        {
            get
            {
                return ResourceManager.GetString("FormSIFcopy_05", resourceCulture);
            }
        }

        internal static string FormSIFcopy_06
        {
            get
            {
                return ResourceManager.GetString("FormSIFcopy_06", resourceCulture);
            }
        }

        internal static string formStatus_00
        {
            get
            {
                return ResourceManager.GetString("formStatus_00", resourceCulture);
            }
        }

        internal static string formStatus_01
        {
            get
            {
                return ResourceManager.GetString("formStatus_01", resourceCulture);
            }
        }

        internal static string formStatus_02
        {
            get
            {
                return ResourceManager.GetString("formStatus_02", resourceCulture);
            }
        }

        internal static string formStatus_03
        {
            get
            {
                return ResourceManager.GetString("formStatus_03", resourceCulture);
            }
        }

        internal static string formStatusFlg_00
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_00", resourceCulture);
            }
        }

        internal static string formStatusFlg_01
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_01", resourceCulture);
            }
        }

        internal static string formStatusFlg_02
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_02", resourceCulture);
            }
        }

        internal static string formStatusFlg_03
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_03", resourceCulture);
            }
        }

        internal static string formStatusFlg_04
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_04", resourceCulture);
            }
        }

        internal static string formStatusFlg_05
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_05", resourceCulture);
            }
        }

        internal static string formStatusFlg_06
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_06", resourceCulture);
            }
        }

        internal static string formStatusFlg_07
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_07", resourceCulture);
            }
        }

        internal static string formStatusFlg_08
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_08", resourceCulture);
            }
        }

        internal static string formStatusFlg_09
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_09", resourceCulture);
            }
        }

        internal static string formStatusFlg_10
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_10", resourceCulture);
            }
        }

        internal static string formStatusFlg_11
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_11", resourceCulture);
            }
        }

        internal static string formStatusFlg_12
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_12", resourceCulture);
            }
        }

        internal static string formStatusFlg_13
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_13", resourceCulture);
            }
        }

        internal static string formStatusFlg_14
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_14", resourceCulture);
            }
        }

        internal static string formStatusFlg_15
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_15", resourceCulture);
            }
        }

        internal static string formStatusFlg_All
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg_All", resourceCulture);
            }
        }

        internal static string formStatusFlg2_00
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_00", resourceCulture);
            }
        }

        internal static string formStatusFlg2_01
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_01", resourceCulture);
            }
        }

        internal static string formStatusFlg2_02
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_02", resourceCulture);
            }
        }

        internal static string formStatusFlg2_03
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_03", resourceCulture);
            }
        }

        internal static string formStatusFlg2_04
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_04", resourceCulture);
            }
        }

        internal static string formStatusFlg2_05
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_05", resourceCulture);
            }
        }

        internal static string formStatusFlg2_06
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_06", resourceCulture);
            }
        }

        internal static string formStatusFlg2_07
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_07", resourceCulture);
            }
        }

        internal static string formStatusFlg2_08
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_08", resourceCulture);
            }
        }

        internal static string formStatusFlg2_09
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_09", resourceCulture);
            }
        }

        internal static string formStatusFlg2_10
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_10", resourceCulture);
            }
        }

        internal static string formStatusFlg2_11
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_11", resourceCulture);
            }
        }

        internal static string formStatusFlg2_12
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_12", resourceCulture);
            }
        }

        internal static string formStatusFlg2_13
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_13", resourceCulture);
            }
        }

        internal static string formStatusFlg2_14
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_14", resourceCulture);
            }
        }

        internal static string formStatusFlg2_15
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_15", resourceCulture);
            }
        }

        internal static string formStatusFlg2_All
        {
            get
            {
                return ResourceManager.GetString("formStatusFlg2_All", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_00
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_00", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_01
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_01", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_02
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_02", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_03
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_03", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_04
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_04", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_05
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_05", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_06
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_06", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_07
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_07", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_08
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_08", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_09
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_09", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_10
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_10", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_11
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_11", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_12
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_12", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_13
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_13", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_14
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_14", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_15
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_15", resourceCulture);
            }
        }

        internal static string formStatusFlgQMC_All
        {
            get
            {
                return ResourceManager.GetString("formStatusFlgQMC_All", resourceCulture);
            }
        }

        internal static string formStatusQMC_00
        {
            get
            {
                return ResourceManager.GetString("formStatusQMC_00", resourceCulture);
            }
        }

        internal static string formStatusQMC_01
        {
            get
            {
                return ResourceManager.GetString("formStatusQMC_01", resourceCulture);
            }
        }

        internal static string formStatusQMC_02
        {
            get
            {
                return ResourceManager.GetString("formStatusQMC_02", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap gamensetting_copy
        {
            get
            {
                object obj = ResourceManager.GetObject("gamensetting copy", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string GraphChannel_00
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_00", resourceCulture);
            }
        }

        internal static string GraphChannel_01
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_01", resourceCulture);
            }
        }

        internal static string GraphChannel_02
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_02", resourceCulture);
            }
        }

        internal static string GraphChannel_03
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_03", resourceCulture);
            }
        }

        internal static string GraphChannel_04
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_04", resourceCulture);
            }
        }

        internal static string GraphChannel_05
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_05", resourceCulture);
            }
        }

        internal static string GraphChannel_06
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_06", resourceCulture);
            }
        }

        internal static string GraphChannel_07
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_07", resourceCulture);
            }
        }

        internal static string GraphChannel_08
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_08", resourceCulture);
            }
        }

        internal static string GraphChannel_09
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_09", resourceCulture);
            }
        }

        internal static string GraphChannel_10
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_10", resourceCulture);
            }
        }

        internal static string GraphChannel_11
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_11", resourceCulture);
            }
        }

        internal static string GraphChannel_12
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_12", resourceCulture);
            }
        }

        internal static string GraphChannel_13
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_13", resourceCulture);
            }
        }

        internal static string GraphChannel_14
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_14", resourceCulture);
            }
        }

        internal static string GraphChannel_15
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_15", resourceCulture);
            }
        }

        internal static string GraphChannel_16
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_16", resourceCulture);
            }
        }

        internal static string GraphChannel_17
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_17", resourceCulture);
            }
        }

        internal static string GraphChannel_18
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_18", resourceCulture);
            }
        }

        internal static string GraphChannel_19
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_19", resourceCulture);
            }
        }

        internal static string GraphChannel_20
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_20", resourceCulture);
            }
        }

        internal static string GraphChannel_21
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_21", resourceCulture);
            }
        }

        internal static string GraphChannel_22
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_22", resourceCulture);
            }
        }

        internal static string GraphChannel_23
        {
            get
            {
                return ResourceManager.GetString("GraphChannel_23", resourceCulture);
            }
        }

        internal static string GraphDevice
        {
            get
            {
                return ResourceManager.GetString("GraphDevice", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Help
        {
            get
            {
                object obj = ResourceManager.GetObject("Help", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon icon_main
        {
            get
            {
                object obj = ResourceManager.GetObject("icon_main", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Information
        {
            get
            {
                object obj = ResourceManager.GetObject("Information", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string KmkExplain_Group00_00
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_00", resourceCulture);
            }
        }

        internal static string KmkExplain_Group00_01
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_01", resourceCulture);
            }
        }

        internal static string KmkExplain_Group00_02
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_02", resourceCulture);
            }
        }

        internal static string KmkExplain_Group00_03
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_03", resourceCulture);
            }
        }

        internal static string KmkExplain_Group00_04
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_04", resourceCulture);
            }
        }

        internal static string KmkExplain_Group00_05
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_05", resourceCulture);
            }
        }

        internal static string KmkExplain_Group00_06
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_06", resourceCulture);
            }
        }

        internal static string KmkExplain_Group00_07
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_07", resourceCulture);
            }
        }

        internal static string KmkExplain_Group00_08
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_08", resourceCulture);
            }
        }

        internal static string KmkExplain_Group00_09
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_09", resourceCulture);
            }
        }

        internal static string KmkExplain_Group00_10
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_10", resourceCulture);
            }
        }

        internal static string KmkExplain_Group00_11
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_11", resourceCulture);
            }
        }

        internal static string KmkExplain_Group00_12
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_12", resourceCulture);
            }
        }

        internal static string KmkExplain_Group00_13
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group00_13", resourceCulture);
            }
        }

        internal static string KmkExplain_Group01_00
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group01_00", resourceCulture);
            }
        }

        internal static string KmkExplain_Group01_00_Spec
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group01_00_Spec", resourceCulture);
            }
        }

        internal static string KmkExplain_Group01_01
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group01_01", resourceCulture);
            }
        }

        internal static string KmkExplain_Group01_02
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group01_02", resourceCulture);
            }
        }

        internal static string KmkExplain_Group01_03
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group01_03", resourceCulture);
            }
        }

        internal static string KmkExplain_Group02_00
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group02_00", resourceCulture);
            }
        }

        internal static string KmkExplain_Group02_01
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group02_01", resourceCulture);
            }
        }

        internal static string KmkExplain_Group02_02
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group02_02", resourceCulture);
            }
        }

        internal static string KmkExplain_Group02_03
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group02_03", resourceCulture);
            }
        }

        internal static string KmkExplain_Group02_04
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group02_04", resourceCulture);
            }
        }

        internal static string KmkExplain_Group02_05
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group02_05", resourceCulture);
            }
        }

        internal static string KmkExplain_Group02_06
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group02_06", resourceCulture);
            }
        }

        internal static string KmkExplain_Group02_07
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group02_07", resourceCulture);
            }
        }

        internal static string KmkExplain_Group02_08
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group02_08", resourceCulture);
            }
        }

        internal static string KmkExplain_Group02_09
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group02_09", resourceCulture);
            }
        }

        internal static string KmkExplain_Group02_10
        {
            get
            {
                return ResourceManager.GetString("KmkExplain_Group02_10", resourceCulture);
            }
        }
    }
}
