namespace DORBETEC
{
    /// <summary>
    /// 更新ファイル解析情報。ファイルはIntel HEXとして解析されず、そのまま送信される(DataUpdateForm.Analys)ので、保持する解析情報はない。
    /// </summary>
    public class HexFileParser
    {
        /// <summary>
        /// 解析情報のクリア (保持する情報はない)
        /// </summary>
        public void clearParseInfo()
        {
        }
    }
}
