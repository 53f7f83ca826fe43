/*
 * Holds one item's common settings: the constructor copies its six arguments into get-only
 * properties, so an instance cannot change after it is created. Min is signed (short), while Max
 * is unsigned (ushort).
 */
namespace DORBETEC
{
    /// <summary>
    /// 共通項目情報 (番号、設定変更種別、設定データ種別、下限、上限、上下限自動チェック有無)
    /// </summary>
    public class ItemCommonInfo
    {
        public ushort No { get; }
        public int Sbt { get; }
        public int Tbt { get; }
        public short Min { get; }
        public ushort Max { get; }
        public short Skc { get; }

        public ItemCommonInfo(ushort no, int sbt, int tbt, short min, ushort max, short skc)
        {
            No = no;
            Sbt = sbt;
            Tbt = tbt;
            Min = min;
            Max = max;
            Skc = skc;
        }
    }
}
