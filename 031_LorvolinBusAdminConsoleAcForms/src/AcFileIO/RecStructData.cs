namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// 設定ファイルから読んだ 1 項目：名前（文言 ID 4 段、-1 はなし）、添字 2 つ（-1 はなし）、値の文字列。
    /// </summary>
    public class RecStructData
    {
        public int Id1 { get; set; } = -1;
        public int Id2 { get; set; } = -1;
        public int Id3 { get; set; } = -1;
        public int Id4 { get; set; } = -1;
        public int Index1 { get; set; } = -1;
        public int Index2 { get; set; } = -1;
        /// <summary>添字 1 の表示書式（RetValErr.eFieldFormat の値）</summary>
        public int Format1 { get; set; }
        /// <summary>添字 2 の表示書式（RetValErr.eFieldFormat の値）</summary>
        public int Format2 { get; set; }
        /// <summary>項目名（設定キー）</summary>
        public string StrName { get; set; }
        public string Val { get; set; }
    }
}
