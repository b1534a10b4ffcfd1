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
            // Keys 853 and 854 come first in every NV file, and subclasses append their items
            // after them.
            return new List<DataItem>
            {
                new DataItem(853, ItemType.Int, 0, 0, 4),       // カメラ台数
                new DataItem(854, ItemType.Int, 0, 0, 4),       // 顔認証カメラ台数
            };
        }

        /// <summary>NV300/NV250 のモニター設定（メイン・ライブシーケンス・サブモニター・詳細）、ユーザー（管理者登録）、DDNS</summary>
        protected static List<DataItem> MonitorNetworkItems()
        {
            List<DataItem> items = new List<DataItem>();
            // This order is the file order. Reordering keeps the size but reads values into the
            // wrong keys. Adding or removing keys changes the length, so older files fail the size
            // check.
            foreach (int key in new[] { 566, 567, 848, 849, 851, 569, 570, 571, 852, 578, 837, 838, 604, 612, 616, 572, 579, 580, 581, 582, 583, 584, 585 })
            {
                items.Add(new DataItem(key, ItemType.Int, 0, 0, 4));
            }
            items.Add(new DataItem(850, ItemType.Int, 32, 0, 4));      // ライブシーケンスの表示カメラ
            items.Add(new DataItem(573, ItemType.Int, 32, 0, 4));      // サブモニターの表示カメラ
            items.Add(new DataItem(586, ItemType.Int, 31, 0, 4));      // 操作パネルの画面分割ボタン
            // 32 titles × 48 bytes = 1536 bytes.
            items.Add(new DataItem(568, ItemType.String, 32, 0, 48));  // カメラタイトル
            items.Add(new DataItem(665, ItemType.String, 16, 0, 48));  // ユーザー名
            items.Add(new DataItem(666, ItemType.String, 16, 0, 48));  // パスワード
            items.Add(new DataItem(667, ItemType.Int, 16, 0, 4));      // ユーザー登録
            items.Add(new DataItem(668, ItemType.Int, 16, 0, 4));      // ユーザーのレベル
            items.Add(new DataItem(669, ItemType.Int, 16, 0, 4));      // ユーザーの権限
            items.Add(new DataItem(670, ItemType.String, 16, 0, 48));  // ユーザー一覧の名前
            items.Add(new DataItem(672, ItemType.Int, 16, 0, 4));      // ユーザー一覧の登録
            items.Add(new DataItem(676, ItemType.String, 0, 0, 48));   // 自動ログインのユーザー
            items.Add(new DataItem(614, ItemType.String, 0, 0, 128));  // DDNS URL
            items.Add(new DataItem(615, ItemType.String, 0, 0, 128));  // DDNS リンク
            items.Add(new DataItem(618, ItemType.String, 0, 0, 64));   // DDNS ホスト名
            return items;
        }

        /// <summary>二つのプロパティでファイルに書く値が違うか（編集中の変更の有無）。</summary>
        public bool IsChangeItem(RecProperties recProp, RecProperties recPropOrigin)
        {
            byte[] current = Serialize(recProp);
            byte[] origin = Serialize(recPropOrigin);
            // A failed serialize on either side counts as changed.
            return current == null || origin == null || !current.SequenceEqual(origin);
        }
    }

    /// <summary>NV300 の設定ファイル</summary>
    public class DataFileNv30v10x : DataFileCtrlNv
    {
        public override string ModelName { get { return "NV300"; } }

        protected override List<DataItem> CreateItems()
        {
            // NV300 totals 41 items and 4968 bytes, including the 24-byte header.
            List<DataItem> items = base.CreateItems();
            items.AddRange(MonitorNetworkItems());
            return items;
        }
    }
    /// <summary>
    /// Later NV300 versions reuse the same table.
    /// </summary>
    public class DataFileNv30v11x : DataFileNv30v10x { }
    public class DataFileNv30v12x : DataFileNv30v11x { }
    public class DataFileNv30v13x : DataFileNv30v12x { }
    public class DataFileNv30v14x : DataFileNv30v13x { }

    /// <summary>NV250 V1.0x の設定ファイル（RecPropertiesNv25V10x）：NV300 の項目にメイン表示スポットの 3 項目を足す</summary>
    public class DataFileNv25v10x : DataFileCtrlNv
    {
        public override string ModelName { get { return "NV250"; } }

        protected override List<DataItem> CreateItems()
        {
            List<DataItem> items = base.CreateItems();
            // The three spot items sit between the count keys and the monitor items, adding 24
            // data bytes. V1.0x files therefore fail the size check in the V1.1x classes.
            items.Add(new DataItem(762, ItemType.Int, 0, 0, 4));    // メイン表示スポット
            items.Add(new DataItem(763, ItemType.Int, 0, 0, 4));    // スポット画面表示
            items.Add(new DataItem(764, ItemType.Int, 4, 0, 4));    // イベント連動
            items.AddRange(MonitorNetworkItems());
            return items;
        }
    }
    /// <summary>NV250 V1.1x 以降の設定ファイル：PropEditorNV はこの版から NV300 のプロパティ（RecPropertiesNv3V11x～）を使うので、項目も NV300 と同じ</summary>
    public class DataFileNv25v11x : DataFileNv30v11x
    {
        /// <summary>
        /// The layout matches NV300 but the header name differs, so NV300 and NV250 files fail the
        /// model check in each other's class.
        /// </summary>
        public override string ModelName { get { return "NV250"; } }
    }
    public class DataFileNv25v12x : DataFileNv25v11x { }
    public class DataFileNv25v13x : DataFileNv25v12x { }
    public class DataFileNv25v14x : DataFileNv25v13x { }

    /// <summary>NV300/NV250 の設定ファイルの項目を並べる（BinaryConvert のテキスト変換用）</summary>
    public class DataFileNv300 : DataFileNv30v14x
    {
        public int LoadBinNv3(string path, out List<RecStructData> list, string modelName)
        {
            list = new List<RecStructData>();
            // Any other name, including null, is read as NV300.
            DataFileCtrlNv file = (modelName == "NV250") ? (DataFileCtrlNv)new DataFileNv25v14x() : this;
            return (int)file.LoadDetail(1, path, null, list);
        }
    }

    /// <summary>NV200 の設定ファイル</summary>
    public class DataFileNv200 : DataFileCtrlNv
    {
        public override string ModelName { get { return "NV200"; } }

        /// <summary>
        /// NV200 has only the two count keys: 2 items, 8 data bytes, a 32-byte file.
        /// </summary>
        public int LoadBinNv2(string path, out List<RecStructData> list)
        {
            list = new List<RecStructData>();
            return (int)LoadDetail(1, path, null, list);
        }
    }
}
