namespace DORBETEC.Properties {
    /// <summary>
    ///   多言語対応などのためにローカライズされた文字列などを検索する、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DORBETEC.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべての Resource Lookup
        ///   …についてリソースの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string btnDeviceMng {
            get {
                return ResourceManager.GetString("btnDeviceMng", resourceCulture);
            }
        }

        internal static string ckbAllPort {
            get {
                return ResourceManager.GetString("ckbAllPort", resourceCulture);
            }
        }

        internal static string Col_data {
            get {
                return ResourceManager.GetString("Col_data", resourceCulture);
            }
        }
        
        internal static string Com_0000 {
            get {
                return ResourceManager.GetString("Com_0000", resourceCulture);
            }
        }
        
        internal static string Com_0001 {
            get {
                return ResourceManager.GetString("Com_0001", resourceCulture);
            }
        }
        
        internal static string Com_0002 {
            get {
                return ResourceManager.GetString("Com_0002", resourceCulture);
            }
        }
        
        internal static string Com_0003 {
            get {
                return ResourceManager.GetString("Com_0003", resourceCulture);
            }
        }
        
        internal static string Com_0004 {
            get {
                return ResourceManager.GetString("Com_0004", resourceCulture);
            }
        }
        
        internal static string Com_0005 {
            get {
                return ResourceManager.GetString("Com_0005", resourceCulture);
            }
        }
        
        internal static string Com_0006 {
            get {
                return ResourceManager.GetString("Com_0006", resourceCulture);
            }
        }
        
        internal static string Com_0007 {
            get {
                return ResourceManager.GetString("Com_0007", resourceCulture);
            }
        }
        
        internal static string Com_0008 {
            get {
                return ResourceManager.GetString("Com_0008", resourceCulture);
            }
        }
        
        internal static string Com_0009 {
            get {
                return ResourceManager.GetString("Com_0009", resourceCulture);
            }
        }
        
        internal static string Com_0010 {
            get {
                return ResourceManager.GetString("Com_0010", resourceCulture);
            }
        }
        
        internal static string Com_0011 {
            get {
                return ResourceManager.GetString("Com_0011", resourceCulture);
            }
        }
        
        internal static string Com_0012 {
            get {
                return ResourceManager.GetString("Com_0012", resourceCulture);
            }
        }
        
        internal static string Com_0013 {
            get {
                return ResourceManager.GetString("Com_0013", resourceCulture);
            }
        }
        
        internal static string Com_0014 {
            get {
                return ResourceManager.GetString("Com_0014", resourceCulture);
            }
        }
        
        internal static string Com_0015 {
            get {
                return ResourceManager.GetString("Com_0015", resourceCulture);
            }
        }
        
        internal static string Com_0016 {
            get {
                return ResourceManager.GetString("Com_0016", resourceCulture);
            }
        }
        
        internal static string Com_0017 {
            get {
                return ResourceManager.GetString("Com_0017", resourceCulture);
            }
        }
        
        internal static string Com_0018 {
            get {
                return ResourceManager.GetString("Com_0018", resourceCulture);
            }
        }
        
        internal static string Com_0019 {
            get {
                return ResourceManager.GetString("Com_0019", resourceCulture);
            }
        }
        
        internal static string Com_0020 {
            get {
                return ResourceManager.GetString("Com_0020", resourceCulture);
            }
        }
        
        internal static string Com_0021 {
            get {
                return ResourceManager.GetString("Com_0021", resourceCulture);
            }
        }
        
        internal static string Com_0022 {
            get {
                return ResourceManager.GetString("Com_0022", resourceCulture);
            }
        }
        
        internal static string Com_0023 {
            get {
                return ResourceManager.GetString("Com_0023", resourceCulture);
            }
        }
        
        internal static string Com_0024 {
            get {
                return ResourceManager.GetString("Com_0024", resourceCulture);
            }
        }
        
        internal static string Com_0025 {
            get {
                return ResourceManager.GetString("Com_0025", resourceCulture);
            }
        }
        
        internal static string Com_0026 {
            get {
                return ResourceManager.GetString("Com_0026", resourceCulture);
            }
        }
        
        internal static string Com_0027 {
            get {
                return ResourceManager.GetString("Com_0027", resourceCulture);
            }
        }
        
        internal static string Com_0028 {
            get {
                return ResourceManager.GetString("Com_0028", resourceCulture);
            }
        }
        
        internal static string Com_0029 {
            get {
                return ResourceManager.GetString("Com_0029", resourceCulture);
            }
        }
        
        internal static string Com_0030 {
            get {
                return ResourceManager.GetString("Com_0030", resourceCulture);
            }
        }
        
        internal static string Com_0031 {
            get {
                return ResourceManager.GetString("Com_0031", resourceCulture);
            }
        }
        
        internal static string Com_0032 {
            get {
                return ResourceManager.GetString("Com_0032", resourceCulture);
            }
        }
        
        internal static string Com_0033 {
            get {
                return ResourceManager.GetString("Com_0033", resourceCulture);
            }
        }
        
        internal static string Com_0034 {
            get {
                return ResourceManager.GetString("Com_0034", resourceCulture);
            }
        }
        
        internal static string Com_0035 {
            get {
                return ResourceManager.GetString("Com_0035", resourceCulture);
            }
        }
        
        internal static string Com_0036 {
            get {
                return ResourceManager.GetString("Com_0036", resourceCulture);
            }
        }
        
        internal static string Com_0037 {
            get {
                return ResourceManager.GetString("Com_0037", resourceCulture);
            }
        }
        
        internal static string Com_0038 {
            get {
                return ResourceManager.GetString("Com_0038", resourceCulture);
            }
        }
        
        internal static string Com_0039 {
            get {
                return ResourceManager.GetString("Com_0039", resourceCulture);
            }
        }
        
        internal static string Com_0040 {
            get {
                return ResourceManager.GetString("Com_0040", resourceCulture);
            }
        }
        
        internal static string Com_0041 {
            get {
                return ResourceManager.GetString("Com_0041", resourceCulture);
            }
        }
        
        internal static string Com_0042 {
            get {
                return ResourceManager.GetString("Com_0042", resourceCulture);
            }
        }
        
        internal static string Com_0043 {
            get {
                return ResourceManager.GetString("Com_0043", resourceCulture);
            }
        }
        
        internal static string Com_0044 {
            get {
                return ResourceManager.GetString("Com_0044", resourceCulture);
            }
        }
        
        internal static string Com_0045 {
            get {
                return ResourceManager.GetString("Com_0045", resourceCulture);
            }
        }
        
        internal static string Com_0046 {
            get {
                return ResourceManager.GetString("Com_0046", resourceCulture);
            }
        }
        
        internal static string Com_0047 {
            get {
                return ResourceManager.GetString("Com_0047", resourceCulture);
            }
        }
        
        internal static string Com_0048 {
            get {
                return ResourceManager.GetString("Com_0048", resourceCulture);
            }
        }
        
        internal static string Com_0049 {
            get {
                return ResourceManager.GetString("Com_0049", resourceCulture);
            }
        }
        
        internal static string Com_0050 {
            get {
                return ResourceManager.GetString("Com_0050", resourceCulture);
            }
        }
        
        internal static string Com_0051 {
            get {
                return ResourceManager.GetString("Com_0051", resourceCulture);
            }
        }
        
        internal static string Com_0052 {
            get {
                return ResourceManager.GetString("Com_0052", resourceCulture);
            }
        }
        
        internal static string Com_0053 {
            get {
                return ResourceManager.GetString("Com_0053", resourceCulture);
            }
        }
        
        internal static string Com_0054 {
            get {
                return ResourceManager.GetString("Com_0054", resourceCulture);
            }
        }
        
        internal static string Com_0055 {
            get {
                return ResourceManager.GetString("Com_0055", resourceCulture);
            }
        }
        
        internal static string Com_0056 {
            get {
                return ResourceManager.GetString("Com_0056", resourceCulture);
            }
        }
        
        internal static string Com_0057 {
            get {
                return ResourceManager.GetString("Com_0057", resourceCulture);
            }
        }
        
        internal static string Com_0058 {
            get {
                return ResourceManager.GetString("Com_0058", resourceCulture);
            }
        }
        
        internal static string Com_0059 {
            get {
                return ResourceManager.GetString("Com_0059", resourceCulture);
            }
        }
        
        internal static string Com_0060 {
            get {
                return ResourceManager.GetString("Com_0060", resourceCulture);
            }
        }
        
        internal static string Com_0061 {
            get {
                return ResourceManager.GetString("Com_0061", resourceCulture);
            }
        }
        
        internal static string Com_0062 {
            get {
                return ResourceManager.GetString("Com_0062", resourceCulture);
            }
        }
        
        internal static string Com_0063 {
            get {
                return ResourceManager.GetString("Com_0063", resourceCulture);
            }
        }
        
        internal static string Com_0064 {
            get {
                return ResourceManager.GetString("Com_0064", resourceCulture);
            }
        }
        
        internal static string Com_0065 {
            get {
                return ResourceManager.GetString("Com_0065", resourceCulture);
            }
        }
        
        internal static string Com_0066 {
            get {
                return ResourceManager.GetString("Com_0066", resourceCulture);
            }
        }
        
        internal static string Com_0067 {
            get {
                return ResourceManager.GetString("Com_0067", resourceCulture);
            }
        }
        
        internal static string Com_0068 {
            get {
                return ResourceManager.GetString("Com_0068", resourceCulture);
            }
        }
        
        internal static string Com_0069 {
            get {
                return ResourceManager.GetString("Com_0069", resourceCulture);
            }
        }
        
        internal static string Com_0070 {
            get {
                return ResourceManager.GetString("Com_0070", resourceCulture);
            }
        }
        
        internal static string Com_0071 {
            get {
                return ResourceManager.GetString("Com_0071", resourceCulture);
            }
        }
        
        internal static string Com_0072 {
            get {
                return ResourceManager.GetString("Com_0072", resourceCulture);
            }
        }
        
        internal static string Com_0073 {
            get {
                return ResourceManager.GetString("Com_0073", resourceCulture);
            }
        }
        
        internal static string Com_0074 {
            get {
                return ResourceManager.GetString("Com_0074", resourceCulture);
            }
        }
        
        internal static string Com_0075 {
            get {
                return ResourceManager.GetString("Com_0075", resourceCulture);
            }
        }
        
        internal static string Com_0076 {
            get {
                return ResourceManager.GetString("Com_0076", resourceCulture);
            }
        }
        
        internal static string Com_0077 {
            get {
                return ResourceManager.GetString("Com_0077", resourceCulture);
            }
        }
        
        internal static string Com_0078 {
            get {
                return ResourceManager.GetString("Com_0078", resourceCulture);
            }
        }
        
        internal static string Com_0079 {
            get {
                return ResourceManager.GetString("Com_0079", resourceCulture);
            }
        }
        
        internal static string Com_0080 {
            get {
                return ResourceManager.GetString("Com_0080", resourceCulture);
            }
        }
        
        internal static string Com_0081 {
            get {
                return ResourceManager.GetString("Com_0081", resourceCulture);
            }
        }
        
        internal static string Com_0082 {
            get {
                return ResourceManager.GetString("Com_0082", resourceCulture);
            }
        }
        
        internal static string Com_0083 {
            get {
                return ResourceManager.GetString("Com_0083", resourceCulture);
            }
        }
        
        internal static string Com_0084 {
            get {
                return ResourceManager.GetString("Com_0084", resourceCulture);
            }
        }
        
        internal static string Com_0085 {
            get {
                return ResourceManager.GetString("Com_0085", resourceCulture);
            }
        }
        
        internal static string Com_0086 {
            get {
                return ResourceManager.GetString("Com_0086", resourceCulture);
            }
        }
        
        internal static string Com_0087 {
            get {
                return ResourceManager.GetString("Com_0087", resourceCulture);
            }
        }
        
        internal static string Com_0088 {
            get {
                return ResourceManager.GetString("Com_0088", resourceCulture);
            }
        }
        
        internal static string Com_0089 {
            get {
                return ResourceManager.GetString("Com_0089", resourceCulture);
            }
        }
        
        internal static string Com_0090 {
            get {
                return ResourceManager.GetString("Com_0090", resourceCulture);
            }
        }
        
        internal static string Com_0091 {
            get {
                return ResourceManager.GetString("Com_0091", resourceCulture);
            }
        }
        
        internal static string Com_0092 {
            get {
                return ResourceManager.GetString("Com_0092", resourceCulture);
            }
        }
        
        internal static string Com_0093 {
            get {
                return ResourceManager.GetString("Com_0093", resourceCulture);
            }
        }
        
        internal static string Com_0094 {
            get {
                return ResourceManager.GetString("Com_0094", resourceCulture);
            }
        }
        
        internal static string Com_0095 {
            get {
                return ResourceManager.GetString("Com_0095", resourceCulture);
            }
        }
        
        internal static string Com_0096 {
            get {
                return ResourceManager.GetString("Com_0096", resourceCulture);
            }
        }
        
        internal static string Com_0097 {
            get {
                return ResourceManager.GetString("Com_0097", resourceCulture);
            }
        }
        
        internal static string Com_0098 {
            get {
                return ResourceManager.GetString("Com_0098", resourceCulture);
            }
        }
        
        internal static string Com_0099 {
            get {
                return ResourceManager.GetString("Com_0099", resourceCulture);
            }
        }
        
        internal static string Com_0100 {
            get {
                return ResourceManager.GetString("Com_0100", resourceCulture);
            }
        }
        
        internal static string Com_0101 {
            get {
                return ResourceManager.GetString("Com_0101", resourceCulture);
            }
        }
        
        internal static string Com_0102 {
            get {
                return ResourceManager.GetString("Com_0102", resourceCulture);
            }
        }
        
        internal static string Com_0103 {
            get {
                return ResourceManager.GetString("Com_0103", resourceCulture);
            }
        }
        
        internal static string Com_0104 {
            get {
                return ResourceManager.GetString("Com_0104", resourceCulture);
            }
        }
        
        internal static string Com_0105 {
            get {
                return ResourceManager.GetString("Com_0105", resourceCulture);
            }
        }
        
        internal static string Com_0106 {
            get {
                return ResourceManager.GetString("Com_0106", resourceCulture);
            }
        }
        
        internal static string Com_0107 {
            get {
                return ResourceManager.GetString("Com_0107", resourceCulture);
            }
        }
        
        internal static string Com_0108 {
            get {
                return ResourceManager.GetString("Com_0108", resourceCulture);
            }
        }
        
        internal static string Com_0109 {
            get {
                return ResourceManager.GetString("Com_0109", resourceCulture);
            }
        }
        
        internal static string Com_0110 {
            get {
                return ResourceManager.GetString("Com_0110", resourceCulture);
            }
        }
        
        internal static string Com_0111 {
            get {
                return ResourceManager.GetString("Com_0111", resourceCulture);
            }
        }
        
        internal static string Com_0112 {
            get {
                return ResourceManager.GetString("Com_0112", resourceCulture);
            }
        }
        
        internal static string Com_0113 {
            get {
                return ResourceManager.GetString("Com_0113", resourceCulture);
            }
        }
        
        internal static string Com_0114 {
            get {
                return ResourceManager.GetString("Com_0114", resourceCulture);
            }
        }
        
        internal static string Com_0115 {
            get {
                return ResourceManager.GetString("Com_0115", resourceCulture);
            }
        }
        
        internal static string Com_0116 {
            get {
                return ResourceManager.GetString("Com_0116", resourceCulture);
            }
        }
        
        internal static string Com_0117 {
            get {
                return ResourceManager.GetString("Com_0117", resourceCulture);
            }
        }
        
        internal static string Com_0118 {
            get {
                return ResourceManager.GetString("Com_0118", resourceCulture);
            }
        }
        
        internal static string Com_0119 {
            get {
                return ResourceManager.GetString("Com_0119", resourceCulture);
            }
        }
        
        internal static string Com_0120 {
            get {
                return ResourceManager.GetString("Com_0120", resourceCulture);
            }
        }
        
        internal static string Com_0121 {
            get {
                return ResourceManager.GetString("Com_0121", resourceCulture);
            }
        }
        
        internal static string Com_0122 {
            get {
                return ResourceManager.GetString("Com_0122", resourceCulture);
            }
        }
        
        internal static string Com_0123 {
            get {
                return ResourceManager.GetString("Com_0123", resourceCulture);
            }
        }
        
        internal static string Com_0124 {
            get {
                return ResourceManager.GetString("Com_0124", resourceCulture);
            }
        }
        
        internal static string Com_0125 {
            get {
                return ResourceManager.GetString("Com_0125", resourceCulture);
            }
        }
        
        internal static string Com_0126 {
            get {
                return ResourceManager.GetString("Com_0126", resourceCulture);
            }
        }
        
        internal static string Com_0127 {
            get {
                return ResourceManager.GetString("Com_0127", resourceCulture);
            }
        }
        
        internal static string Com_0128 {
            get {
                return ResourceManager.GetString("Com_0128", resourceCulture);
            }
        }
        
        internal static string Com_0129 {
            get {
                return ResourceManager.GetString("Com_0129", resourceCulture);
            }
        }
        
        internal static string Com_0130 {
            get {
                return ResourceManager.GetString("Com_0130", resourceCulture);
            }
        }
        
        internal static string Com_0131 {
            get {
                return ResourceManager.GetString("Com_0131", resourceCulture);
            }
        }
        
        internal static string Com_0132 {
            get {
                return ResourceManager.GetString("Com_0132", resourceCulture);
            }
        }
        
        internal static string Com_0133 {
            get {
                return ResourceManager.GetString("Com_0133", resourceCulture);
            }
        }
        
        internal static string Com_0134 {
            get {
                return ResourceManager.GetString("Com_0134", resourceCulture);
            }
        }
        
        internal static string Com_0135 {
            get {
                return ResourceManager.GetString("Com_0135", resourceCulture);
            }
        }
        
        internal static string Com_0136 {
            get {
                return ResourceManager.GetString("Com_0136", resourceCulture);
            }
        }
        
        internal static string Com_0137 {
            get {
                return ResourceManager.GetString("Com_0137", resourceCulture);
            }
        }
        
        internal static string Com_0138 {
            get {
                return ResourceManager.GetString("Com_0138", resourceCulture);
            }
        }
        
        internal static string Com_0139 {
            get {
                return ResourceManager.GetString("Com_0139", resourceCulture);
            }
        }
        
        internal static string Com_0140 {
            get {
                return ResourceManager.GetString("Com_0140", resourceCulture);
            }
        }
        
        internal static string Com_0141 {
            get {
                return ResourceManager.GetString("Com_0141", resourceCulture);
            }
        }
        
        internal static string Com_0142 {
            get {
                return ResourceManager.GetString("Com_0142", resourceCulture);
            }
        }
        
        internal static string Com_0143 {
            get {
                return ResourceManager.GetString("Com_0143", resourceCulture);
            }
        }
        
        internal static string Com_0144 {
            get {
                return ResourceManager.GetString("Com_0144", resourceCulture);
            }
        }
        
        internal static string Com_0145 {
            get {
                return ResourceManager.GetString("Com_0145", resourceCulture);
            }
        }
        
        internal static string Com_0146 {
            get {
                return ResourceManager.GetString("Com_0146", resourceCulture);
            }
        }
        
        internal static string Com_0147 {
            get {
                return ResourceManager.GetString("Com_0147", resourceCulture);
            }
        }
        
        internal static string Com_0148 {
            get {
                return ResourceManager.GetString("Com_0148", resourceCulture);
            }
        }
        
        internal static string Com_0149 {
            get {
                return ResourceManager.GetString("Com_0149", resourceCulture);
            }
        }
        
        internal static string Com_0150 {
            get {
                return ResourceManager.GetString("Com_0150", resourceCulture);
            }
        }
        
        internal static string Com_0151 {
            get {
                return ResourceManager.GetString("Com_0151", resourceCulture);
            }
        }
        
        internal static string Com_0152 {
            get {
                return ResourceManager.GetString("Com_0152", resourceCulture);
            }
        }
        
        internal static string Com_0153 {
            get {
                return ResourceManager.GetString("Com_0153", resourceCulture);
            }
        }
        
        internal static string Com_0154 {
            get {
                return ResourceManager.GetString("Com_0154", resourceCulture);
            }
        }
        
        internal static string Com_0155 {
            get {
                return ResourceManager.GetString("Com_0155", resourceCulture);
            }
        }
        
        internal static string Com_0156 {
            get {
                return ResourceManager.GetString("Com_0156", resourceCulture);
            }
        }
        
        internal static string Com_0157 {
            get {
                return ResourceManager.GetString("Com_0157", resourceCulture);
            }
        }
        
        internal static string Com_0158 {
            get {
                return ResourceManager.GetString("Com_0158", resourceCulture);
            }
        }
        
        internal static string Com_0159 {
            get {
                return ResourceManager.GetString("Com_0159", resourceCulture);
            }
        }
        
        internal static string Com_0160 {
            get {
                return ResourceManager.GetString("Com_0160", resourceCulture);
            }
        }
        
        internal static string Com_0161 {
            get {
                return ResourceManager.GetString("Com_0161", resourceCulture);
            }
        }
        
        internal static string Com_0162 {
            get {
                return ResourceManager.GetString("Com_0162", resourceCulture);
            }
        }
        
        internal static string Com_0163 {
            get {
                return ResourceManager.GetString("Com_0163", resourceCulture);
            }
        }
        
        internal static string Com_0164 {
            get {
                return ResourceManager.GetString("Com_0164", resourceCulture);
            }
        }
        
        internal static string Com_0165 {
            get {
                return ResourceManager.GetString("Com_0165", resourceCulture);
            }
        }
        
        internal static string Com_0166 {
            get {
                return ResourceManager.GetString("Com_0166", resourceCulture);
            }
        }
        
        internal static string Com_0167 {
            get {
                return ResourceManager.GetString("Com_0167", resourceCulture);
            }
        }
        
        internal static string Com_0168 {
            get {
                return ResourceManager.GetString("Com_0168", resourceCulture);
            }
        }
        
        internal static string Com_0169 {
            get {
                return ResourceManager.GetString("Com_0169", resourceCulture);
            }
        }
        
        internal static string Com_0170 {
            get {
                return ResourceManager.GetString("Com_0170", resourceCulture);
            }
        }
        
        internal static string Com_0171 {
            get {
                return ResourceManager.GetString("Com_0171", resourceCulture);
            }
        }
        
        internal static string Com_0172 {
            get {
                return ResourceManager.GetString("Com_0172", resourceCulture);
            }
        }
        
        internal static string Com_0173 {
            get {
                return ResourceManager.GetString("Com_0173", resourceCulture);
            }
        }
        
        internal static string Com_0174 {
            get {
                return ResourceManager.GetString("Com_0174", resourceCulture);
            }
        }
        
        internal static string Com_0175 {
            get {
                return ResourceManager.GetString("Com_0175", resourceCulture);
            }
        }
        
        internal static string Com_0176 {
            get {
                return ResourceManager.GetString("Com_0176", resourceCulture);
            }
        }
        
        internal static string Com_0177 {
            get {
                return ResourceManager.GetString("Com_0177", resourceCulture);
            }
        }
        
        internal static string Com_0178 {
            get {
                return ResourceManager.GetString("Com_0178", resourceCulture);
            }
        }
        
        internal static string Com_0179 {
            get {
                return ResourceManager.GetString("Com_0179", resourceCulture);
            }
        }
        
        internal static string Com_0180 {
            get {
                return ResourceManager.GetString("Com_0180", resourceCulture);
            }
        }
        
        internal static string Com_0181 {
            get {
                return ResourceManager.GetString("Com_0181", resourceCulture);
            }
        }
        
        internal static string Com_0182 {
            get {
                return ResourceManager.GetString("Com_0182", resourceCulture);
            }
        }
        
        internal static string Com_0183 {
            get {
                return ResourceManager.GetString("Com_0183", resourceCulture);
            }
        }
        
        internal static string Com_0184 {
            get {
                return ResourceManager.GetString("Com_0184", resourceCulture);
            }
        }
        
        internal static string Com_0185 {
            get {
                return ResourceManager.GetString("Com_0185", resourceCulture);
            }
        }
        
        internal static string Com_0186 {
            get {
                return ResourceManager.GetString("Com_0186", resourceCulture);
            }
        }
        
        internal static string Com_0187 {
            get {
                return ResourceManager.GetString("Com_0187", resourceCulture);
            }
        }
        
        internal static string Com_0188 {
            get {
                return ResourceManager.GetString("Com_0188", resourceCulture);
            }
        }
        
        internal static string Com_0189 {
            get {
                return ResourceManager.GetString("Com_0189", resourceCulture);
            }
        }
        
        internal static string Com_0190 {
            get {
                return ResourceManager.GetString("Com_0190", resourceCulture);
            }
        }
        
        internal static string Com_0191 {
            get {
                return ResourceManager.GetString("Com_0191", resourceCulture);
            }
        }
        
        internal static string Com_0192 {
            get {
                return ResourceManager.GetString("Com_0192", resourceCulture);
            }
        }
        
        internal static string Com_0193 {
            get {
                return ResourceManager.GetString("Com_0193", resourceCulture);
            }
        }
        
        internal static string Com_0194 {
            get {
                return ResourceManager.GetString("Com_0194", resourceCulture);
            }
        }
        
        internal static string Com_0195 {
            get {
                return ResourceManager.GetString("Com_0195", resourceCulture);
            }
        }
        
        internal static string Com_0196 {
            get {
                return ResourceManager.GetString("Com_0196", resourceCulture);
            }
        }
        
        internal static string Com_0197 {
            get {
                return ResourceManager.GetString("Com_0197", resourceCulture);
            }
        }
        
        internal static string Com_0198 {
            get {
                return ResourceManager.GetString("Com_0198", resourceCulture);
            }
        }
        
        internal static string Com_0199 {
            get {
                return ResourceManager.GetString("Com_0199", resourceCulture);
            }
        }
        
        internal static string Com_0200 {
            get {
                return ResourceManager.GetString("Com_0200", resourceCulture);
            }
        }
        
        internal static string Com_0201 {
            get {
                return ResourceManager.GetString("Com_0201", resourceCulture);
            }
        }
        
        internal static string Com_0202 {
            get {
                return ResourceManager.GetString("Com_0202", resourceCulture);
            }
        }
        
        internal static string Com_0203 {
            get {
                return ResourceManager.GetString("Com_0203", resourceCulture);
            }
        }
        
        internal static string Com_0204 {
            get {
                return ResourceManager.GetString("Com_0204", resourceCulture);
            }
        }
        
        internal static string Com_0205 {
            get {
                return ResourceManager.GetString("Com_0205", resourceCulture);
            }
        }
        
        internal static string Com_0206 {
            get {
                return ResourceManager.GetString("Com_0206", resourceCulture);
            }
        }
        
        internal static string Com_0207 {
            get {
                return ResourceManager.GetString("Com_0207", resourceCulture);
            }
        }
        
        internal static string Com_0208 {
            get {
                return ResourceManager.GetString("Com_0208", resourceCulture);
            }
        }
        
        internal static string Com_0209 {
            get {
                return ResourceManager.GetString("Com_0209", resourceCulture);
            }
        }
        
        internal static string Com_0210 {
            get {
                return ResourceManager.GetString("Com_0210", resourceCulture);
            }
        }
        
        internal static string Com_0211 {
            get {
                return ResourceManager.GetString("Com_0211", resourceCulture);
            }
        }
        
        internal static string Com_0212 {
            get {
                return ResourceManager.GetString("Com_0212", resourceCulture);
            }
        }
        
        internal static string Com_0213 {
            get {
                return ResourceManager.GetString("Com_0213", resourceCulture);
            }
        }
        
        internal static string Com_0214 {
            get {
                return ResourceManager.GetString("Com_0214", resourceCulture);
            }
        }
        
        internal static string Com_0215 {
            get {
                return ResourceManager.GetString("Com_0215", resourceCulture);
            }
        }
        
        internal static string Com_0216 {
            get {
                return ResourceManager.GetString("Com_0216", resourceCulture);
            }
        }
        
        internal static string Com_0217 {
            get {
                return ResourceManager.GetString("Com_0217", resourceCulture);
            }
        }
        
        internal static string Com_0218 {
            get {
                return ResourceManager.GetString("Com_0218", resourceCulture);
            }
        }
        
        internal static string Com_0219 {
            get {
                return ResourceManager.GetString("Com_0219", resourceCulture);
            }
        }
        
        internal static string Com_0220 {
            get {
                return ResourceManager.GetString("Com_0220", resourceCulture);
            }
        }
        
        internal static string Com_0221 {
            get {
                return ResourceManager.GetString("Com_0221", resourceCulture);
            }
        }
        
        internal static string Com_0222 {
            get {
                return ResourceManager.GetString("Com_0222", resourceCulture);
            }
        }
        
        internal static string Com_0223 {
            get {
                return ResourceManager.GetString("Com_0223", resourceCulture);
            }
        }
        
        internal static string Com_0224 {
            get {
                return ResourceManager.GetString("Com_0224", resourceCulture);
            }
        }
        
        internal static string Com_cominfo {
            get {
                return ResourceManager.GetString("Com_cominfo", resourceCulture);
            }
        }
        
        internal static string Com_date {
            get {
                return ResourceManager.GetString("Com_date", resourceCulture);
            }
        }
        
        internal static string Com_delaytime {
            get {
                return ResourceManager.GetString("Com_delaytime", resourceCulture);
            }
        }
        
        internal static string Com_evtinput {
            get {
                return ResourceManager.GetString("Com_evtinput", resourceCulture);
            }
        }
        
        internal static string Com_evtoutput {
            get {
                return ResourceManager.GetString("Com_evtoutput", resourceCulture);
            }
        }
        
        internal static string Com_evtoutputset {
            get {
                return ResourceManager.GetString("Com_evtoutputset", resourceCulture);
            }
        }
        
        internal static string Com_flag1 {
            get {
                return ResourceManager.GetString("Com_flag1", resourceCulture);
            }
        }
        
        internal static string Com_flag2 {
            get {
                return ResourceManager.GetString("Com_flag2", resourceCulture);
            }
        }
        
        internal static string Com_hardver {
            get {
                return ResourceManager.GetString("Com_hardver", resourceCulture);
            }
        }
        
        internal static string Com_moduleno {
            get {
                return ResourceManager.GetString("Com_moduleno", resourceCulture);
            }
        }
        
        internal static string Com_MT_0178 {
            get {
                return ResourceManager.GetString("Com_MT_0178", resourceCulture);
            }
        }
        
        internal static string Com_prs {
            get {
                return ResourceManager.GetString("Com_prs", resourceCulture);
            }
        }
        
        internal static string Com_reload1 {
            get {
                return ResourceManager.GetString("Com_reload1", resourceCulture);
            }
        }
        
        internal static string Com_reload10 {
            get {
                return ResourceManager.GetString("Com_reload10", resourceCulture);
            }
        }
        
        internal static string Com_reload11 {
            get {
                return ResourceManager.GetString("Com_reload11", resourceCulture);
            }
        }
        
        internal static string Com_reload12 {
            get {
                return ResourceManager.GetString("Com_reload12", resourceCulture);
            }
        }
        
        internal static string Com_reload13 {
            get {
                return ResourceManager.GetString("Com_reload13", resourceCulture);
            }
        }
        
        internal static string Com_reload14 {
            get {
                return ResourceManager.GetString("Com_reload14", resourceCulture);
            }
        }
        
        internal static string Com_reload15 {
            get {
                return ResourceManager.GetString("Com_reload15", resourceCulture);
            }
        }
        
        internal static string Com_reload16 {
            get {
                return ResourceManager.GetString("Com_reload16", resourceCulture);
            }
        }
        
        internal static string Com_reload2 {
            get {
                return ResourceManager.GetString("Com_reload2", resourceCulture);
            }
        }
        
        internal static string Com_reload3 {
            get {
                return ResourceManager.GetString("Com_reload3", resourceCulture);
            }
        }
        
        internal static string Com_reload4 {
            get {
                return ResourceManager.GetString("Com_reload4", resourceCulture);
            }
        }
        
        internal static string Com_reload5 {
            get {
                return ResourceManager.GetString("Com_reload5", resourceCulture);
            }
        }
        
        internal static string Com_reload6 {
            get {
                return ResourceManager.GetString("Com_reload6", resourceCulture);
            }
        }
        
        internal static string Com_reload7 {
            get {
                return ResourceManager.GetString("Com_reload7", resourceCulture);
            }
        }
    }
}
