using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>ND400 の設定ファイル（NV 系と同じ項目）</summary>
    public class DataFileNd400 : DataFileCtrlNv
    {
        public override string ModelName { get { return "ND400"; } }

        /// <summary>ファイルの項目を並べる（BinaryConvert のテキスト変換用）</summary>
        public int LoadBinNd4(string path, out List<RecStructData> list)
        {
            list = new List<RecStructData>();
            // Only list is filled and no properties are set. The eErrDetails value is returned as
            // an int.
            return (int)LoadDetail(1, path, null, list);
        }
    }
}
