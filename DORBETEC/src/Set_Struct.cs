using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

namespace DORBETEC
{
    // ローカル定義　
    ////////// SIO/USB通信用復帰データ格納変数 ////////////
    public struct ComWriteInf
    {    // パネルデータ書込み用/kmkキーマクロ実行のみ
        /// <summary>
        /// Holds a value type, so each copy of this struct carries its own values.
        /// </summary>
        public ushort     nCom;		            // DF_USB_COMMまたはDF_USB_COMM2が入る
        public ushort     hundredsDigit;	        // nCom D10000桁。0x0:QTC 0x1:SIO-mk-II 0x2:R232-DSUB9Pin 0x3:QMC-1/-2用(ﾊﾟﾈﾙｺﾝﾌｨｸﾞ) 4xは通信つなぎ替え後(各字で0は省略)
        public short      DataNo;		        // Data Block No
        /// <summary>
        /// A short, so the longest timeout is 32767 ms.
        /// </summary>
        public short      TimeOut;		        // Timeout (ms)
        public string     szData;		        // 書込みデータ格納バッファのアドレス
        public ushort     nDeviceNo;	        //通信デバイス番号
    };
    /// <summary>
    /// Same addressing fields as ComWriteInf, with no data buffer and an added error flag.
    /// </summary>
    public struct ComRWInf
    {
        public ushort nCom;             // DF_USB_COMMまたはDF_USB_COMM2が入る
        public ushort hundredsDigit;    // nCom D10000桁。0x0:QTC 0x1:SIO-mk-II 0x2:R232-DSUB9Pin 0x3:QMC-1/-2用(ﾊﾟﾈﾙｺﾝﾌｨｸﾞ) 4xは通信つなぎ替え後(各字で0は省略)
        public short DataNo;            // Data Block No
        public short TimeOut;            // Timeout (ms)
        public ushort nDeviceNo;        //通信デバイス番号
        public bool ErrChk;             //Acn発効エラー

    };

    public struct RANGE
    {    // 値レンジ用
        public float Lower;            // 下限
        public float Upper;            // 上限
        /// <summary>
        /// Number of decimal places used when the value is displayed.
        /// </summary>
        public short Digit;            // 表示小数点桁
    };
    //コントロール位置用構造体型 2022.09.22
    public struct ControlPositionType
    {
        public float Left;          //左
        public float Top;           //上
        public float Width;         //幅
        public float Height;        //高さ
        public float FontSize;      //フォントサイズ
        public string FontName;     //特殊名
        /// <summary>
        /// The colour code is held as a long.
        /// </summary>
        public long Fontcolor;      //色コード
        public FontStyle FontStyle;    //スタイル
        public string TextAlign;    //テキストのアライン
        public String Text;         //テキスト
        public string Shape;        //Shape B:1行程度の矩形 D:1行程度の矩形タイトルあり Gauge_Position1:段型プログレスバー Gauge_Position2:マイナス標記付プログレスバー
        public float order;         //横並びのときの順
        public String Name;         //コントローム名称
        public Font Font;           //フォント名称 2022.09.27
    }
    

}
