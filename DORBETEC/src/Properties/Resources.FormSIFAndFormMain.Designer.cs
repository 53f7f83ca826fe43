namespace DORBETEC.Properties {
    internal partial class Resources {
        
        internal static string formMain_kmk_104 {
            get {
                return ResourceManager.GetString("formMain_kmk_104", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_105 {
            get {
                return ResourceManager.GetString("formMain_kmk_105", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_106 {
            get {
                return ResourceManager.GetString("formMain_kmk_106", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_107 {
            get {
                return ResourceManager.GetString("formMain_kmk_107", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_108 {
            get {
                return ResourceManager.GetString("formMain_kmk_108", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_109 {
            get {
                return ResourceManager.GetString("formMain_kmk_109", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_110 {
            get {
                return ResourceManager.GetString("formMain_kmk_110", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_111 {
            get {
                return ResourceManager.GetString("formMain_kmk_111", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_112 {
            get {
                return ResourceManager.GetString("formMain_kmk_112", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_113 {
            get {
                return ResourceManager.GetString("formMain_kmk_113", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_114 {
            get {
                return ResourceManager.GetString("formMain_kmk_114", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_115 {
            get {
                return ResourceManager.GetString("formMain_kmk_115", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_116 {
            get {
                return ResourceManager.GetString("formMain_kmk_116", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_117 {
            get {
                return ResourceManager.GetString("formMain_kmk_117", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_118 {
            get {
                return ResourceManager.GetString("formMain_kmk_118", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_119 {
            get {
                return ResourceManager.GetString("formMain_kmk_119", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_120 {
            get {
                return ResourceManager.GetString("formMain_kmk_120", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_121 {
            get {
                return ResourceManager.GetString("formMain_kmk_121", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_122 {
            get {
                return ResourceManager.GetString("formMain_kmk_122", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_123 {
            get {
                return ResourceManager.GetString("formMain_kmk_123", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_124 {
            get {
                return ResourceManager.GetString("formMain_kmk_124", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_125 {
            get {
                return ResourceManager.GetString("formMain_kmk_125", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_126 {
            get {
                return ResourceManager.GetString("formMain_kmk_126", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_127 {
            get {
                return ResourceManager.GetString("formMain_kmk_127", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_128 {
            get {
                return ResourceManager.GetString("formMain_kmk_128", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_129 {
            get {
                return ResourceManager.GetString("formMain_kmk_129", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_130 {
            get {
                return ResourceManager.GetString("formMain_kmk_130", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_131 {
            get {
                return ResourceManager.GetString("formMain_kmk_131", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_132 {
            get {
                return ResourceManager.GetString("formMain_kmk_132", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_133 {
            get {
                return ResourceManager.GetString("formMain_kmk_133", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_134 {
            get {
                return ResourceManager.GetString("formMain_kmk_134", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_135 {
            get {
                return ResourceManager.GetString("formMain_kmk_135", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_136 {
            get {
                return ResourceManager.GetString("formMain_kmk_136", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_137 {
            get {
                return ResourceManager.GetString("formMain_kmk_137", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_138 {
            get {
                return ResourceManager.GetString("formMain_kmk_138", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_139 {
            get {
                return ResourceManager.GetString("formMain_kmk_139", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_140 {
            get {
                return ResourceManager.GetString("formMain_kmk_140", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_141 {
            get {
                return ResourceManager.GetString("formMain_kmk_141", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_142 {
            get {
                return ResourceManager.GetString("formMain_kmk_142", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_143 {
            get {
                return ResourceManager.GetString("formMain_kmk_143", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_144 {
            get {
                return ResourceManager.GetString("formMain_kmk_144", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_145 {
            get {
                return ResourceManager.GetString("formMain_kmk_145", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_146 {
            get {
                return ResourceManager.GetString("formMain_kmk_146", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_147 {
            get {
                return ResourceManager.GetString("formMain_kmk_147", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_148 {
            get {
                return ResourceManager.GetString("formMain_kmk_148", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_149 {
            get {
                return ResourceManager.GetString("formMain_kmk_149", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_150 {
            get {
                return ResourceManager.GetString("formMain_kmk_150", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_151 {
            get {
                return ResourceManager.GetString("formMain_kmk_151", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_152 {
            get {
                return ResourceManager.GetString("formMain_kmk_152", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_153 {
            get {
                return ResourceManager.GetString("formMain_kmk_153", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_154 {
            get {
                return ResourceManager.GetString("formMain_kmk_154", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_155 {
            get {
                return ResourceManager.GetString("formMain_kmk_155", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_156 {
            get {
                return ResourceManager.GetString("formMain_kmk_156", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_157 {
            get {
                return ResourceManager.GetString("formMain_kmk_157", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_158 {
            get {
                return ResourceManager.GetString("formMain_kmk_158", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_159 {
            get {
                return ResourceManager.GetString("formMain_kmk_159", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_160 {
            get {
                return ResourceManager.GetString("formMain_kmk_160", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_161 {
            get {
                return ResourceManager.GetString("formMain_kmk_161", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_162 {
            get {
                return ResourceManager.GetString("formMain_kmk_162", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_163 {
            get {
                return ResourceManager.GetString("formMain_kmk_163", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_164 {
            get {
                return ResourceManager.GetString("formMain_kmk_164", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_165 {
            get {
                return ResourceManager.GetString("formMain_kmk_165", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_166 {
            get {
                return ResourceManager.GetString("formMain_kmk_166", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_167 {
            get {
                return ResourceManager.GetString("formMain_kmk_167", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_168 {
            get {
                return ResourceManager.GetString("formMain_kmk_168", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_169 {
            get {
                return ResourceManager.GetString("formMain_kmk_169", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_170 {
            get {
                return ResourceManager.GetString("formMain_kmk_170", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_171 {
            get {
                return ResourceManager.GetString("formMain_kmk_171", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_172 {
            get {
                return ResourceManager.GetString("formMain_kmk_172", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_173 {
            get {
                return ResourceManager.GetString("formMain_kmk_173", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_174 {
            get {
                return ResourceManager.GetString("formMain_kmk_174", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_175 {
            get {
                return ResourceManager.GetString("formMain_kmk_175", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_176 {
            get {
                return ResourceManager.GetString("formMain_kmk_176", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_177 {
            get {
                return ResourceManager.GetString("formMain_kmk_177", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_178 {
            get {
                return ResourceManager.GetString("formMain_kmk_178", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_00 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_00", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_01 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_01", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_02 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_02", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_03 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_03", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_04 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_04", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_05 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_05", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_06 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_06", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_07 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_07", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_08 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_08", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_09 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_09", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_10 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_10", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_11 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_11", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_12 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_12", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_13 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_13", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_14 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_14", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_15 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_15", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_154 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_154", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_16 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_16", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_17 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_17", resourceCulture);
            }
        }
        
        internal static string formMain_kmk_MT_18 {
            get {
                return ResourceManager.GetString("formMain_kmk_MT_18", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_00 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_00", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_01 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_01", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_02 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_02", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_03 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_03", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_04 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_04", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_05 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_05", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_06 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_06", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_07 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_07", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_08 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_08", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_09 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_09", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_10 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_10", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_11 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_11", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_12 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_12", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_13 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_13", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_14 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_14", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_15 {
            get {
                return ResourceManager.GetString("formModuleInforQMC_15", resourceCulture);
            }
        }
        
        internal static string formModuleInforQMC_All {
            get {
                return ResourceManager.GetString("formModuleInforQMC_All", resourceCulture);
            }
        }
        
        internal static string FormSIF_00 {
            get {
                return ResourceManager.GetString("FormSIF_00", resourceCulture);
            }
        }
        
        internal static string FormSIF_01 {
            get {
                return ResourceManager.GetString("FormSIF_01", resourceCulture);
            }
        }
        
        internal static string FormSIF_02 {
            get {
                return ResourceManager.GetString("FormSIF_02", resourceCulture);
            }
        }
        
        internal static string FormSIF_03 {
            get {
                return ResourceManager.GetString("FormSIF_03", resourceCulture);
            }
        }
        
        internal static string FormSIF_04 {
            get {
                return ResourceManager.GetString("FormSIF_04", resourceCulture);
            }
        }
        
        internal static string FormSIF_05 {
            get {
                return ResourceManager.GetString("FormSIF_05", resourceCulture);
            }
        }
        
        internal static string FormSIF_06 {
            get {
                return ResourceManager.GetString("FormSIF_06", resourceCulture);
            }
        }
        
        internal static string FormSIF_07 {
            get {
                return ResourceManager.GetString("FormSIF_07", resourceCulture);
            }
        }
        
        internal static string FormSIF_08 {
            get {
                return ResourceManager.GetString("FormSIF_08", resourceCulture);
            }
        }
        
        internal static string FormSIF_09 {
            get {
                return ResourceManager.GetString("FormSIF_09", resourceCulture);
            }
        }
        
        internal static string FormSIF_10 {
            get {
                return ResourceManager.GetString("FormSIF_10", resourceCulture);
            }
        }
        
        internal static string FormSIF_11 {
            get {
                return ResourceManager.GetString("FormSIF_11", resourceCulture);
            }
        }
        
        internal static string FormSIF_12 {
            get {
                return ResourceManager.GetString("FormSIF_12", resourceCulture);
            }
        }
        
        internal static string FormSIF_13 {
            get {
                return ResourceManager.GetString("FormSIF_13", resourceCulture);
            }
        }
        
        internal static string FormSIF_14 {
            get {
                return ResourceManager.GetString("FormSIF_14", resourceCulture);
            }
        }
        
        internal static string FormSIF_15 {
            get {
                return ResourceManager.GetString("FormSIF_15", resourceCulture);
            }
        }
        
        internal static string FormSIF_16 {
            get {
                return ResourceManager.GetString("FormSIF_16", resourceCulture);
            }
        }
        
        internal static string FormSIF_17 {
            get {
                return ResourceManager.GetString("FormSIF_17", resourceCulture);
            }
        }
        
        internal static string FormSIF_18 {
            get {
                return ResourceManager.GetString("FormSIF_18", resourceCulture);
            }
        }
        
        internal static string FormSIF_19 {
            get {
                return ResourceManager.GetString("FormSIF_19", resourceCulture);
            }
        }
        
        internal static string FormSIF_20 {
            get {
                return ResourceManager.GetString("FormSIF_20", resourceCulture);
            }
        }
        
        internal static string FormSIF_21 {
            get {
                return ResourceManager.GetString("FormSIF_21", resourceCulture);
            }
        }
        
        internal static string FormSIF_22 {
            get {
                return ResourceManager.GetString("FormSIF_22", resourceCulture);
            }
        }
        
        internal static string FormSIF_23 {
            get {
                return ResourceManager.GetString("FormSIF_23", resourceCulture);
            }
        }
        
        internal static string FormSIF_24 {
            get {
                return ResourceManager.GetString("FormSIF_24", resourceCulture);
            }
        }
        
        internal static string FormSIF_25 {
            get {
                return ResourceManager.GetString("FormSIF_25", resourceCulture);
            }
        }
        
        internal static string FormSIF_26 {
            get {
                return ResourceManager.GetString("FormSIF_26", resourceCulture);
            }
        }
        
        internal static string FormSIF_27 {
            get {
                return ResourceManager.GetString("FormSIF_27", resourceCulture);
            }
        }
        
        internal static string FormSIF_28 {
            get {
                return ResourceManager.GetString("FormSIF_28", resourceCulture);
            }
        }
        
        internal static string FormSIF_29 {
            get {
                return ResourceManager.GetString("FormSIF_29", resourceCulture);
            }
        }
        
        internal static string FormSIF_30 {
            get {
                return ResourceManager.GetString("FormSIF_30", resourceCulture);
            }
        }
        
        internal static string FormSIF_31 {
            get {
                return ResourceManager.GetString("FormSIF_31", resourceCulture);
            }
        }
        
        internal static string FormSIF_32 {
            get {
                return ResourceManager.GetString("FormSIF_32", resourceCulture);
            }
        }
        
        internal static string FormSIF_33 {
            get {
                return ResourceManager.GetString("FormSIF_33", resourceCulture);
            }
        }
        
        internal static string FormSIF_34 {
            get {
                return ResourceManager.GetString("FormSIF_34", resourceCulture);
            }
        }
        
        internal static string FormSIF_35 {
            get {
                return ResourceManager.GetString("FormSIF_35", resourceCulture);
            }
        }
        
        internal static string FormSIF_36 {
            get {
                return ResourceManager.GetString("FormSIF_36", resourceCulture);
            }
        }
        
        internal static string FormSIF_37 {
            get {
                return ResourceManager.GetString("FormSIF_37", resourceCulture);
            }
        }
        
        internal static string FormSIF_38 {
            get {
                return ResourceManager.GetString("FormSIF_38", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_00 {
            get {
                return ResourceManager.GetString("FormSIF_M_00", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_01 {
            get {
                return ResourceManager.GetString("FormSIF_M_01", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_02 {
            get {
                return ResourceManager.GetString("FormSIF_M_02", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_03 {
            get {
                return ResourceManager.GetString("FormSIF_M_03", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_04 {
            get {
                return ResourceManager.GetString("FormSIF_M_04", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_05 {
            get {
                return ResourceManager.GetString("FormSIF_M_05", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_06 {
            get {
                return ResourceManager.GetString("FormSIF_M_06", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_07 {
            get {
                return ResourceManager.GetString("FormSIF_M_07", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_08 {
            get {
                return ResourceManager.GetString("FormSIF_M_08", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_09 {
            get {
                return ResourceManager.GetString("FormSIF_M_09", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_10 {
            get {
                return ResourceManager.GetString("FormSIF_M_10", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_11 {
            get {
                return ResourceManager.GetString("FormSIF_M_11", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_12 {
            get {
                return ResourceManager.GetString("FormSIF_M_12", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_13 {
            get {
                return ResourceManager.GetString("FormSIF_M_13", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_14 {
            get {
                return ResourceManager.GetString("FormSIF_M_14", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_15 {
            get {
                return ResourceManager.GetString("FormSIF_M_15", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_16 {
            get {
                return ResourceManager.GetString("FormSIF_M_16", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_17 {
            get {
                return ResourceManager.GetString("FormSIF_M_17", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_18 {
            get {
                return ResourceManager.GetString("FormSIF_M_18", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_19 {
            get {
                return ResourceManager.GetString("FormSIF_M_19", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_20 {
            get {
                return ResourceManager.GetString("FormSIF_M_20", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_21 {
            get {
                return ResourceManager.GetString("FormSIF_M_21", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_22 {
            get {
                return ResourceManager.GetString("FormSIF_M_22", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_23 {
            get {
                return ResourceManager.GetString("FormSIF_M_23", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_24 {
            get {
                return ResourceManager.GetString("FormSIF_M_24", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_25 {
            get {
                return ResourceManager.GetString("FormSIF_M_25", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_26 {
            get {
                return ResourceManager.GetString("FormSIF_M_26", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_27 {
            get {
                return ResourceManager.GetString("FormSIF_M_27", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_28 {
            get {
                return ResourceManager.GetString("FormSIF_M_28", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_29 {
            get {
                return ResourceManager.GetString("FormSIF_M_29", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_30 {
            get {
                return ResourceManager.GetString("FormSIF_M_30", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_31 {
            get {
                return ResourceManager.GetString("FormSIF_M_31", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_32 {
            get {
                return ResourceManager.GetString("FormSIF_M_32", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_33 {
            get {
                return ResourceManager.GetString("FormSIF_M_33", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_34 {
            get {
                return ResourceManager.GetString("FormSIF_M_34", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_35 {
            get {
                return ResourceManager.GetString("FormSIF_M_35", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_36 {
            get {
                return ResourceManager.GetString("FormSIF_M_36", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_37 {
            get {
                return ResourceManager.GetString("FormSIF_M_37", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_38 {
            get {
                return ResourceManager.GetString("FormSIF_M_38", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_39 {
            get {
                return ResourceManager.GetString("FormSIF_M_39", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_40 {
            get {
                return ResourceManager.GetString("FormSIF_M_40", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_41 {
            get {
                return ResourceManager.GetString("FormSIF_M_41", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_42 {
            get {
                return ResourceManager.GetString("FormSIF_M_42", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_43 {
            get {
                return ResourceManager.GetString("FormSIF_M_43", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_44 {
            get {
                return ResourceManager.GetString("FormSIF_M_44", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_45 {
            get {
                return ResourceManager.GetString("FormSIF_M_45", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_46 {
            get {
                return ResourceManager.GetString("FormSIF_M_46", resourceCulture);
            }
        }
        
        internal static string FormSIF_M_47 {
            get {
                return ResourceManager.GetString("FormSIF_M_47", resourceCulture);
            }
        }
        
        internal static string FormSIF_PLC_00 {
            get {
                return ResourceManager.GetString("FormSIF_PLC_00", resourceCulture);
            }
        }
        
        internal static string FormSIF_PLC_01 {
            get {
                return ResourceManager.GetString("FormSIF_PLC_01", resourceCulture);
            }
        }
        
        internal static string FormSIF_PLC_02 {
            get {
                return ResourceManager.GetString("FormSIF_PLC_02", resourceCulture);
            }
        }
        
        internal static string FormSIF_PLC_03 {
            get {
                return ResourceManager.GetString("FormSIF_PLC_03", resourceCulture);
            }
        }
        
        internal static string FormSIF_PLC_04 {
            get {
                return ResourceManager.GetString("FormSIF_PLC_04", resourceCulture);
            }
        }
        
        internal static string FormSIF_PLC_05 {
            get {
                return ResourceManager.GetString("FormSIF_PLC_05", resourceCulture);
            }
        }
        
        internal static string FormSIF_PLC_06 {
            get {
                return ResourceManager.GetString("FormSIF_PLC_06", resourceCulture);
            }
        }
        
        internal static string FormSIF_PLC_07 {
            get {
                return ResourceManager.GetString("FormSIF_PLC_07", resourceCulture);
            }
        }
        
        internal static string FormSIF_PLC_08 {
            get {
                return ResourceManager.GetString("FormSIF_PLC_08", resourceCulture);
            }
        }
        
        internal static string FormSIF_PLC_09 {
            get {
                return ResourceManager.GetString("FormSIF_PLC_09", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_00 {
            get {
                return ResourceManager.GetString("FormSIF_S_00", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_01 {
            get {
                return ResourceManager.GetString("FormSIF_S_01", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_02 {
            get {
                return ResourceManager.GetString("FormSIF_S_02", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_03 {
            get {
                return ResourceManager.GetString("FormSIF_S_03", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_04 {
            get {
                return ResourceManager.GetString("FormSIF_S_04", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_05 {
            get {
                return ResourceManager.GetString("FormSIF_S_05", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_06 {
            get {
                return ResourceManager.GetString("FormSIF_S_06", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_07 {
            get {
                return ResourceManager.GetString("FormSIF_S_07", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_08 {
            get {
                return ResourceManager.GetString("FormSIF_S_08", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_09 {
            get {
                return ResourceManager.GetString("FormSIF_S_09", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_10 {
            get {
                return ResourceManager.GetString("FormSIF_S_10", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_100 {
            get {
                return ResourceManager.GetString("FormSIF_S_100", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_101 {
            get {
                return ResourceManager.GetString("FormSIF_S_101", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_102 {
            get {
                return ResourceManager.GetString("FormSIF_S_102", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_103 {
            get {
                return ResourceManager.GetString("FormSIF_S_103", resourceCulture);
            }
        }
        
        internal static string FormSIF_S_104 {
            get {
                return ResourceManager.GetString("FormSIF_S_104", resourceCulture);
            }
        }
    }
}
