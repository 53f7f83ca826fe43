namespace DORBETEC.Properties {
    internal partial class Resources {
        
        internal static string KmkExplain_Group02_11 {
            get {
                return ResourceManager.GetString("KmkExplain_Group02_11", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group02_12 {
            get {
                return ResourceManager.GetString("KmkExplain_Group02_12", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group02_13 {
            get {
                return ResourceManager.GetString("KmkExplain_Group02_13", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group02_14 {
            get {
                return ResourceManager.GetString("KmkExplain_Group02_14", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group02_15 {
            get {
                return ResourceManager.GetString("KmkExplain_Group02_15", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group02_16 {
            get {
                return ResourceManager.GetString("KmkExplain_Group02_16", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group02_17 {
            get {
                return ResourceManager.GetString("KmkExplain_Group02_17", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group02_18 {
            get {
                return ResourceManager.GetString("KmkExplain_Group02_18", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_00 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_00", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_01 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_01", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_02 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_02", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_03 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_03", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_04 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_04", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_05 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_05", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_06 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_06", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_07 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_07", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_08 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_08", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_09 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_09", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_10 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_10", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_11 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_11", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_12 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_12", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_13 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_13", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_14 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_14", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_15 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_15", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_16 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_16", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group03_17 {
            get {
                return ResourceManager.GetString("KmkExplain_Group03_17", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group04_00 {
            get {
                return ResourceManager.GetString("KmkExplain_Group04_00", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group04_00_A {
            get {
                return ResourceManager.GetString("KmkExplain_Group04_00_A", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group04_00_V {
            get {
                return ResourceManager.GetString("KmkExplain_Group04_00_V", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group04_01 {
            get {
                return ResourceManager.GetString("KmkExplain_Group04_01", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group04_02 {
            get {
                return ResourceManager.GetString("KmkExplain_Group04_02", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group04_03 {
            get {
                return ResourceManager.GetString("KmkExplain_Group04_03", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group04_04 {
            get {
                return ResourceManager.GetString("KmkExplain_Group04_04", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group04_05 {
            get {
                return ResourceManager.GetString("KmkExplain_Group04_05", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group04_06 {
            get {
                return ResourceManager.GetString("KmkExplain_Group04_06", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group04_07 {
            get {
                return ResourceManager.GetString("KmkExplain_Group04_07", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group04_08 {
            get {
                return ResourceManager.GetString("KmkExplain_Group04_08", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group05_00 {
            get {
                return ResourceManager.GetString("KmkExplain_Group05_00", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group05_01 {
            get {
                return ResourceManager.GetString("KmkExplain_Group05_01", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group05_02 {
            get {
                return ResourceManager.GetString("KmkExplain_Group05_02", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group05_03 {
            get {
                return ResourceManager.GetString("KmkExplain_Group05_03", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group05_04 {
            get {
                return ResourceManager.GetString("KmkExplain_Group05_04", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group05_05 {
            get {
                return ResourceManager.GetString("KmkExplain_Group05_05", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group05_06 {
            get {
                return ResourceManager.GetString("KmkExplain_Group05_06", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group05_07 {
            get {
                return ResourceManager.GetString("KmkExplain_Group05_07", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group05_08 {
            get {
                return ResourceManager.GetString("KmkExplain_Group05_08", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group06_00 {
            get {
                return ResourceManager.GetString("KmkExplain_Group06_00", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group06_01 {
            get {
                return ResourceManager.GetString("KmkExplain_Group06_01", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group06_02 {
            get {
                return ResourceManager.GetString("KmkExplain_Group06_02", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group06_03 {
            get {
                return ResourceManager.GetString("KmkExplain_Group06_03", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group07_00 {
            get {
                return ResourceManager.GetString("KmkExplain_Group07_00", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group07_01 {
            get {
                return ResourceManager.GetString("KmkExplain_Group07_01", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group07_02 {
            get {
                return ResourceManager.GetString("KmkExplain_Group07_02", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group07_03 {
            get {
                return ResourceManager.GetString("KmkExplain_Group07_03", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group07_04 {
            get {
                return ResourceManager.GetString("KmkExplain_Group07_04", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group07_05 {
            get {
                return ResourceManager.GetString("KmkExplain_Group07_05", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group07_06 {
            get {
                return ResourceManager.GetString("KmkExplain_Group07_06", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group07_07 {
            get {
                return ResourceManager.GetString("KmkExplain_Group07_07", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group07_08 {
            get {
                return ResourceManager.GetString("KmkExplain_Group07_08", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group07_09 {
            get {
                return ResourceManager.GetString("KmkExplain_Group07_09", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group08_00 {
            get {
                return ResourceManager.GetString("KmkExplain_Group08_00", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group08_01 {
            get {
                return ResourceManager.GetString("KmkExplain_Group08_01", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group08_02 {
            get {
                return ResourceManager.GetString("KmkExplain_Group08_02", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group08_03 {
            get {
                return ResourceManager.GetString("KmkExplain_Group08_03", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_00 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_00", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_01 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_01", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_02 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_02", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_03 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_03", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_04 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_04", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_05 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_05", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_06 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_06", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_07 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_07", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_08 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_08", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_09 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_09", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_10 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_10", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_11 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_11", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_12 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_12", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_13 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_13", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_14 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_14", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_15 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_15", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group09_16 {
            get {
                return ResourceManager.GetString("KmkExplain_Group09_16", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_00 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_00", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_01 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_01", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_02 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_02", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_03 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_03", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_04 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_04", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_05 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_05", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_06 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_06", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_07 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_07", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_08 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_08", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_09 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_09", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_10 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_10", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_11 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_11", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_12 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_12", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_13 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_13", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_14 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_14", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_15 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_15", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_16 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_16", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_17 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_17", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_18 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_18", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group10_19 {
            get {
                return ResourceManager.GetString("KmkExplain_Group10_19", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_00 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_00", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_01 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_01", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_02 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_02", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_03 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_03", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_04 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_04", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_05 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_05", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_06 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_06", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_07 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_07", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_08 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_08", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_09 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_09", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_10 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_10", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_11 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_11", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_12 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_12", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_13 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_13", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_14 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_14", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_15 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_15", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_16 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_16", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_17 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_17", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group11_18 {
            get {
                return ResourceManager.GetString("KmkExplain_Group11_18", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_00 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_00", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_01 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_01", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_02 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_02", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_03 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_03", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_04 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_04", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_05 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_05", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_05_MT {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_05_MT", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_06 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_06", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_07 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_07", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_08 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_08", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_09 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_09", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_10 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_10", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_11 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_11", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_12 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_12", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_13 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_13", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_14 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_14", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_15 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_15", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_16 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_16", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_17 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_17", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_18 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_18", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_19 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_19", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_20 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_20", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_21 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_21", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_22 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_22", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_23 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_23", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_24 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_24", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_25 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_25", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group12_26 {
            get {
                return ResourceManager.GetString("KmkExplain_Group12_26", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group13_00 {
            get {
                return ResourceManager.GetString("KmkExplain_Group13_00", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group13_01 {
            get {
                return ResourceManager.GetString("KmkExplain_Group13_01", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group13_02 {
            get {
                return ResourceManager.GetString("KmkExplain_Group13_02", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_00 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_00", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_01 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_01", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_02 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_02", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_03 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_03", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_04 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_04", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_05 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_05", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_06 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_06", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_07 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_07", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_08 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_08", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_09 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_09", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_10 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_10", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_11 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_11", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_12 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_12", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_13 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_13", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_14 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_14", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group14_15 {
            get {
                return ResourceManager.GetString("KmkExplain_Group14_15", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group15_00 {
            get {
                return ResourceManager.GetString("KmkExplain_Group15_00", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group15_01 {
            get {
                return ResourceManager.GetString("KmkExplain_Group15_01", resourceCulture);
            }
        }
        
        internal static string KmkExplain_Group15_02 {
            get {
                return ResourceManager.GetString("KmkExplain_Group15_02", resourceCulture);
            }
        }
        
        internal static string LblNumber {
            get {
                return ResourceManager.GetString("LblNumber", resourceCulture);
            }
        }
        
        internal static string lblQMC1Type {
            get {
                return ResourceManager.GetString("lblQMC1Type", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap loadfile {
            get {
                object obj = ResourceManager.GetObject("loadfile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap looging {
            get {
                object obj = ResourceManager.GetObject("looging", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Main_000_formMain {
            get {
                return ResourceManager.GetString("Main_000_formMain", resourceCulture);
            }
        }
        
        internal static string Main_001_mnu_File {
            get {
                return ResourceManager.GetString("Main_001_mnu_File", resourceCulture);
            }
        }
        
        internal static string Main_001_onlineoffline {
            get {
                return ResourceManager.GetString("Main_001_onlineoffline", resourceCulture);
            }
        }
        
        internal static string Main_002_PrinterPToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_002_PrinterPToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_003_EndEToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_003_EndEToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_004_mnu_Set {
            get {
                return ResourceManager.GetString("Main_004_mnu_Set", resourceCulture);
            }
        }
        
        internal static string Main_006_mnuSetting {
            get {
                return ResourceManager.GetString("Main_006_mnuSetting", resourceCulture);
            }
        }
        
        internal static string Main_008_mnu_User {
            get {
                return ResourceManager.GetString("Main_008_mnu_User", resourceCulture);
            }
        }
        
        internal static string Main_009_LoggingLToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_009_LoggingLToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_010_mnu_Start {
            get {
                return ResourceManager.GetString("Main_010_mnu_Start", resourceCulture);
            }
        }
        
        internal static string Main_011_mnu_FileStop {
            get {
                return ResourceManager.GetString("Main_011_mnu_FileStop", resourceCulture);
            }
        }
        
        internal static string Main_013_AlarmHistoryAToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_013_AlarmHistoryAToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_015_CommunicationConditionCToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_015_CommunicationConditionCToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_016_mnu_Help {
            get {
                return ResourceManager.GetString("Main_016_mnu_Help", resourceCulture);
            }
        }
        
        internal static string Main_017_HelpMToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_017_HelpMToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_018_VersionInformationVToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_018_VersionInformationVToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_019_dataUpdateToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_019_dataUpdateToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_020_tabOne {
            get {
                return ResourceManager.GetString("Main_020_tabOne", resourceCulture);
            }
        }
        
        internal static string Main_021_tabChart {
            get {
                return ResourceManager.GetString("Main_021_tabChart", resourceCulture);
            }
        }
        
        internal static string Main_023_Label7 {
            get {
                return ResourceManager.GetString("Main_023_Label7", resourceCulture);
            }
        }
        
        internal static string Main_024_Label4 {
            get {
                return ResourceManager.GetString("Main_024_Label4", resourceCulture);
            }
        }
        
        internal static string Main_025_Label3 {
            get {
                return ResourceManager.GetString("Main_025_Label3", resourceCulture);
            }
        }
        
        internal static string Main_026_Label2 {
            get {
                return ResourceManager.GetString("Main_026_Label2", resourceCulture);
            }
        }
        
        internal static string Main_027_cmbValueRead_Items1 {
            get {
                return ResourceManager.GetString("Main_027_cmbValueRead_Items1", resourceCulture);
            }
        }
        
        internal static string Main_028_cmbValueRead_Items2 {
            get {
                return ResourceManager.GetString("Main_028_cmbValueRead_Items2", resourceCulture);
            }
        }
        
        internal static string Main_029_Label1 {
            get {
                return ResourceManager.GetString("Main_029_Label1", resourceCulture);
            }
        }
        
        internal static string Main_030_Label5 {
            get {
                return ResourceManager.GetString("Main_030_Label5", resourceCulture);
            }
        }
        
        internal static string Main_031_Label {
            get {
                return ResourceManager.GetString("Main_031_Label", resourceCulture);
            }
        }
        
        internal static string Main_032_stopbit {
            get {
                return ResourceManager.GetString("Main_032_stopbit", resourceCulture);
            }
        }
        
        internal static string Main_033_onlineoffline {
            get {
                return ResourceManager.GetString("Main_033_onlineoffline", resourceCulture);
            }
        }
        
        internal static string Main_034_lblErrDisp {
            get {
                return ResourceManager.GetString("Main_034_lblErrDisp", resourceCulture);
            }
        }
    }
}
