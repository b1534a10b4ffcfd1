using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// NV 系の設定ファイル：RecPropertiesNv2V21x 以降のキー（カメラ台数、顔認証カメラ台数）。
    /// </summary>
    public abstract class DataFileCtrlNv : DataFileCtrl
    {
        protected override List<DataItem> CreateItems()
        {
            return new List<DataItem>
            {
                new DataItem(853, ItemType.Int, 0, 0, 4),       // カメラ台数
                new DataItem(854, ItemType.Int, 0, 0, 4),       // 顔認証カメラ台数
            };
        }

        /// <summary>二つのプロパティでファイルに書く値が違うか（編集中の変更の有無）。</summary>
        public bool IsChangeItem(RecProperties recProp, RecProperties recPropOrigin)
        {
            byte[] current = Serialize(recProp);
            byte[] origin = Serialize(recPropOrigin);
            return current == null || origin == null || !current.SequenceEqual(origin);
        }
    }

    /// <summary>NV300 の設定ファイル</summary>
    public class DataFileNv30v10x : DataFileCtrlNv
    {
        public override string ModelName { get { return "NV300"; } }
    }
    public class DataFileNv30v11x : DataFileNv30v10x { }
    public class DataFileNv30v12x : DataFileNv30v11x { }
    public class DataFileNv30v13x : DataFileNv30v12x { }
    public class DataFileNv30v14x : DataFileNv30v13x { }

    /// <summary>NV250 の設定ファイル：NV300 の項目にメイン表示スポットの 3 項目を足す</summary>
    public class DataFileNv25v10x : DataFileCtrlNv
    {
        public override string ModelName { get { return "NV250"; } }

        protected override List<DataItem> CreateItems()
        {
            List<DataItem> items = base.CreateItems();
            items.Add(new DataItem(762, ItemType.Int, 0, 0, 4));    // メイン表示スポット
            items.Add(new DataItem(763, ItemType.Int, 0, 0, 4));    // スポット画面表示
            items.Add(new DataItem(764, ItemType.Int, 4, 0, 4));    // イベント連動
            return items;
        }
    }
    public class DataFileNv25v11x : DataFileNv25v10x { }
    public class DataFileNv25v12x : DataFileNv25v11x { }
    public class DataFileNv25v13x : DataFileNv25v12x { }
    public class DataFileNv25v14x : DataFileNv25v13x { }

    /// <summary>NV300/NV250 の設定ファイルの項目を並べる（BinaryConvert のテキスト変換用）</summary>
    public class DataFileNv300 : DataFileNv30v14x
    {
        public int LoadBinNv3(string path, out List<RecStructData> list, string modelName)
        {
            list = new List<RecStructData>();
            DataFileCtrlNv file = (modelName == "NV250") ? (DataFileCtrlNv)new DataFileNv25v14x() : this;
            return (int)file.LoadDetail(1, path, null, list);
        }
    }

    /// <summary>NV200 の設定ファイル</summary>
    public class DataFileNv200 : DataFileCtrlNv
    {
        public override string ModelName { get { return "NV200"; } }

        public int LoadBinNv2(string path, out List<RecStructData> list)
        {
            list = new List<RecStructData>();
            return (int)LoadDetail(1, path, null, list);
        }
    }
}
