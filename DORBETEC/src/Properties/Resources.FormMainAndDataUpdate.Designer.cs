namespace DORBETEC.Properties
{
    internal partial class Resources
    {
        internal static string Com_reload8
        {
            get
            {
                return Resources.ResourceManager.GetString("Com_reload8", Resources.resourceCulture);
            }
        }

        internal static string Com_reload9
        {
            get
            {
                return Resources.ResourceManager.GetString("Com_reload9", Resources.resourceCulture);
            }
        }

        internal static string Com_reloadflag
        {
            get
            {
                return Resources.ResourceManager.GetString("Com_reloadflag", Resources.resourceCulture);
            }
        }

        internal static string Com_softver
        {
            get
            {
                return Resources.ResourceManager.GetString("Com_softver", Resources.resourceCulture);
            }
        }

        internal static string Com_unuse1
        {
            get
            {
                return Resources.ResourceManager.GetString("Com_unuse1", Resources.resourceCulture);
            }
        }

        internal static string Com_unuse2
        {
            get
            {
                return Resources.ResourceManager.GetString("Com_unuse2", Resources.resourceCulture);
            }
        }

        internal static string Com_unuse3
        {
            get
            {
                return Resources.ResourceManager.GetString("Com_unuse3", Resources.resourceCulture);
            }
        }

        internal static string Com_usetime
        {
            get
            {
                return Resources.ResourceManager.GetString("Com_usetime", Resources.resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap dataupdate
        {
            get
            {
                object obj = Resources.ResourceManager.GetObject("dataupdate", Resources.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string DataUpdate_ErrComment_00
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_00", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_01
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_01", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_02
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_02", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_03
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_03", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_04
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_04", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_05
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_05", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_06
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_06", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_07
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_07", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_08
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_08", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_09
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_09", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_10
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_10", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_11
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_11", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_12
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_12", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_13
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_13", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_14
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_14", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_15
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_15", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_16
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_16", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_17
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_17", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_18
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_18", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_19
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_19", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_20
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_20", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_21
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_21", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_22
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_22", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrComment_23
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrComment_23", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ErrControlOff
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ErrControlOff", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_00
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_00", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_01_lblwritefile
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_01_lblwritefile", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_02_HexFileButton
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_02_HexFileButton", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_03_Restart
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_03_Restart", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_04_WriteBtn
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_04_WriteBtn", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_08
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_08", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_09
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_09", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_10
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_10", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_11
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_11", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_12
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_12", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_13
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_13", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_14
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_14", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_15
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_15", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_16
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_16", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_17
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_17", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_form_18
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_form_18", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_nowMessage_00
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_nowMessage_00", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_nowMessage_01
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_nowMessage_01", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_nowMessage_02
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_nowMessage_02", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_nowMessage_03
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_nowMessage_03", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_nowMessage_04
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_nowMessage_04", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_nowMessage_05
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_nowMessage_05", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_nowMessage_06
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_nowMessage_06", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_nowMessage_07
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_nowMessage_07", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_nowMessage_08
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_nowMessage_08", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_nowMessage_09
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_nowMessage_09", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_nowMessage_10
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_nowMessage_10", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ShowMesBox_00
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ShowMesBox_00", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ShowMesBox_01
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ShowMesBox_01", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ShowMesBox_02
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ShowMesBox_02", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ShowMesBox_03
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ShowMesBox_03", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ToolStriptext_00
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ToolStriptext_00", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ToolStriptext_01
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ToolStriptext_01", Resources.resourceCulture);
            }
        }

        internal static string DataUpdate_ToolStriptext_02
        {
            get
            {
                return Resources.ResourceManager.GetString("DataUpdate_ToolStriptext_02", Resources.resourceCulture);
            }
        }

        internal static string DeviceName
        {
            get
            {
                return Resources.ResourceManager.GetString("DeviceName", Resources.resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Download
        {
            get
            {
                object obj = Resources.ResourceManager.GetObject("Download", Resources.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap exit
        {
            get
            {
                object obj = Resources.ResourceManager.GetObject("exit", Resources.resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string formError_00
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_00", Resources.resourceCulture);
            }
        }

        internal static string formError_01
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_01", Resources.resourceCulture);
            }
        }

        internal static string formError_02
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_02", Resources.resourceCulture);
            }
        }

        internal static string formError_03
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_03", Resources.resourceCulture);
            }
        }

        internal static string formError_04
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_04", Resources.resourceCulture);
            }
        }

        internal static string formError_05
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_05", Resources.resourceCulture);
            }
        }

        internal static string formError_06
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_06", Resources.resourceCulture);
            }
        }

        internal static string formError_07
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_07", Resources.resourceCulture);
            }
        }

        internal static string formError_08
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_08", Resources.resourceCulture);
            }
        }

        internal static string formError_09
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_09", Resources.resourceCulture);
            }
        }

        internal static string formError_ComError_00
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_ComError_00", Resources.resourceCulture);
            }
        }

        internal static string formError_ComError_01
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_ComError_01", Resources.resourceCulture);
            }
        }

        internal static string formError_ComError_02
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_ComError_02", Resources.resourceCulture);
            }
        }

        internal static string formError_ComError_03
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_ComError_03", Resources.resourceCulture);
            }
        }

        internal static string formError_ComError_04
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_ComError_04", Resources.resourceCulture);
            }
        }

        internal static string formError_memo_01
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_memo_01", Resources.resourceCulture);
            }
        }

        internal static string formError_memo_02
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_memo_02", Resources.resourceCulture);
            }
        }

        internal static string formError_memo_03
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_memo_03", Resources.resourceCulture);
            }
        }

        internal static string formError_memo_04
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_memo_04", Resources.resourceCulture);
            }
        }

        internal static string formError_memo_05
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_memo_05", Resources.resourceCulture);
            }
        }

        internal static string formError_memo_06
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_memo_06", Resources.resourceCulture);
            }
        }

        internal static string formError_memo_07
        {
            get
            {
                return Resources.ResourceManager.GetString("formError_memo_07", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_00
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_00", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_01
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_01", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_02
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_02", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_03
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_03", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_04
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_04", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_05
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_05", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_06
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_06", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_07
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_07", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_08
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_08", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_09
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_09", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_10
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_10", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_11
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_11", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_12
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_12", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_13
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_13", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_14
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_14", Resources.resourceCulture);
            }
        }

        internal static string formMain_group_15
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_group_15", Resources.resourceCulture);
            }
        }

        internal static string formMain_groupMain_00
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_groupMain_00", Resources.resourceCulture);
            }
        }

        internal static string formMain_groupMain_01
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_groupMain_01", Resources.resourceCulture);
            }
        }

        internal static string formMain_groupMain_02
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_groupMain_02", Resources.resourceCulture);
            }
        }

        internal static string formMain_groupMain_03
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_groupMain_03", Resources.resourceCulture);
            }
        }

        internal static string formMain_groupMain_04
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_groupMain_04", Resources.resourceCulture);
            }
        }

        internal static string formMain_groupMain_05
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_groupMain_05", Resources.resourceCulture);
            }
        }

        internal static string formMain_groupMain_06
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_groupMain_06", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_000
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_000", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_001
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_001", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_002
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_002", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_003
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_003", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_004
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_004", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_005
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_005", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_006
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_006", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_007
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_007", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_008
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_008", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_009
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_009", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_010
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_010", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_011
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_011", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_012
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_012", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_013
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_013", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_014
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_014", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_015
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_015", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_016
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_016", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_017
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_017", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_018
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_018", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_019
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_019", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_020
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_020", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_021
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_021", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_022
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_022", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_023
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_023", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_024
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_024", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_025
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_025", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_026
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_026", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_027
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_027", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_028
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_028", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_029
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_029", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_030
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_030", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_031
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_031", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_032
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_032", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_033
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_033", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_034
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_034", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_035
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_035", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_036
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_036", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_037
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_037", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_038
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_038", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_039
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_039", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_040
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_040", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_041
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_041", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_042
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_042", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_043
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_043", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_044
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_044", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_045
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_045", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_046
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_046", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_047
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_047", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_048
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_048", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_049
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_049", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_050
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_050", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_051
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_051", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_052
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_052", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_053
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_053", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_054
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_054", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_055
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_055", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_056
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_056", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_057
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_057", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_058
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_058", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_059
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_059", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_060
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_060", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_061
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_061", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_062
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_062", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_063
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_063", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_064
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_064", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_065
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_065", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_066
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_066", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_067
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_067", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_068
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_068", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_069
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_069", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_070
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_070", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_071
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_071", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_072
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_072", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_073
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_073", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_074
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_074", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_075
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_075", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_076
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_076", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_077
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_077", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_078
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_078", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_079
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_079", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_080
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_080", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_081
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_081", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_082
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_082", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_083
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_083", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_084
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_084", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_085
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_085", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_086
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_086", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_087
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_087", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_088
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_088", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_089
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_089", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_090
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_090", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_091
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_091", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_092
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_092", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_093
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_093", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_094
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_094", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_095
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_095", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_096
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_096", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_097
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_097", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_098
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_098", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_099
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_099", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_100
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_100", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_101
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_101", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_102
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_102", Resources.resourceCulture);
            }
        }

        internal static string formMain_kmk_103
        {
            get
            {
                return Resources.ResourceManager.GetString("formMain_kmk_103", Resources.resourceCulture);
            }
        }
    }
}
