using System.Collections.Generic;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// NX 系 V4.3x の設定ファイル：RecPropertiesNx?V43x のキーを世代の順に並べた項目表。
    /// 機種ごとに登録カメラ数（と NX100 のパーティションのカメラ列数）だけが違う。
    /// </summary>
    public abstract class DataFileNx43x : DataFileCtrl
    {
        private const int CAM_GROUP = 8;
        private const int USERS = 32;
        private const int STATIC_ROUTES = 20;
        private const int CAM_DETECT = 192;
        private const int EXTRA_ALARMS = 8;
        private const int SEND_MAIL = 4;

        // 一覧（BinaryConvert）の名前：DDNS の項目は NV のプロパティエディタの DDNS ページが同じキーに付ける文言
        // （words_prop_editor.csv）、VIEWnet / DynDNS の段は NX の DDNS ページの行の分け方（604 の選択肢の文言）
        private static readonly Dictionary<int, int[]> s_listWords = new Dictionary<int, int[]>
        {
            { 604, new[] { 2272011, 2272001 } },            // DDNS 設定 / DDNS
            { 614, new[] { 2272011, 4000433, 2272016 } },   // DDNS 設定 / VIEWnet / URL
            { 615, new[] { 2272011, 4000433, 2272017 } },   // DDNS 設定 / VIEWnet / リンク
            { 612, new[] { 2272011, 4000433, 2272005 } },   // DDNS 設定 / VIEWnet / 更新間隔
            { 618, new[] { 2272011, 2272015, 2272002 } },   // DDNS 設定 / DynDNS / ホスト名
            { 616, new[] { 2272011, 2272015, 2272005 } },   // DDNS 設定 / DynDNS / 更新間隔
        };

        // 一覧の添字の書式：ユーザ・スタティックルート・拡張アラーム・通知先は 1 からの番号、パーティションの列はカメラ、
        // 625（メールのパスワード：プロパティ表の入力制限が伏せ字）は PASS
        private static readonly Dictionary<int, RetValErr.eFieldFormat[]> s_listFormats = new Dictionary<int, RetValErr.eFieldFormat[]>
        {
            { 674, new[] { RetValErr.eFieldFormat.SEL1_32 } },
            { 1004, new[] { RetValErr.eFieldFormat.SEL1_32 } },
            { 1005, new[] { RetValErr.eFieldFormat.SEL1_32 } },
            { 1006, new[] { RetValErr.eFieldFormat.SEL1_32 } },
            { 1007, new[] { RetValErr.eFieldFormat.SEL1_32 } },
            { 1008, new[] { RetValErr.eFieldFormat.SEL1_32 } },
            { 1009, new[] { RetValErr.eFieldFormat.SEL1_32, RetValErr.eFieldFormat.CAMERA } },
            { 1026, new[] { RetValErr.eFieldFormat.SEL1_32 } },
            { 1027, new[] { RetValErr.eFieldFormat.SEL1_32 } },
            { 627, new[] { RetValErr.eFieldFormat.SEL1_32 } },
            { 628, new[] { RetValErr.eFieldFormat.SEL1_32 } },
            { 629, new[] { RetValErr.eFieldFormat.SEL1_32 } },
            { 625, new[] { RetValErr.eFieldFormat.PASS } },
        };

        /// <summary>登録カメラ数</summary>
        protected abstract int RegCamera { get; }

        /// <summary>ユーザ別カメラパーティションのカメラ列数</summary>
        protected virtual int PartitionCameras
        {
            get { return RegCamera; }
        }

        protected override List<DataItem> CreateItems()
        {
            List<DataItem> items = new List<DataItem>
            {
                // 第 1 世代
                new DataItem(853, ItemType.Int, 0, 0, 4),       // カメラ台数
                new DataItem(533, ItemType.Int, 0, 0, 4),       // イベント時メインモニタスポット
                new DataItem(569, ItemType.Int, 0, 0, 4),       // ライブ表示モード
                new DataItem(604, ItemType.Int, 0, 0, 4),       // DDNS
                new DataItem(669, ItemType.Int, 1, 0, 4),       // 始動監視(管理ユーザ)
                new DataItem(674, ItemType.Int, USERS, 0, 4),   // 始動監視(運用ユーザ)
                new DataItem(944, ItemType.Int, 0, 0, 4),       // メインモニタシーケンス
                // 第 3 世代：カメラ認証モード、スタティックルート
                new DataItem(1003, ItemType.Int, CAM_GROUP * RegCamera, 0, 4),
                new DataItem(1004, ItemType.Int, STATIC_ROUTES, 0, 4),
                new DataItem(1005, ItemType.Bytes, STATIC_ROUTES, 0, 4),
                new DataItem(1006, ItemType.Bytes, STATIC_ROUTES, 0, 4),
                new DataItem(1007, ItemType.Bytes, STATIC_ROUTES, 0, 4),
                // 第 4 世代：ユーザ別カメラパーティション
                new DataItem(1008, ItemType.Int, USERS, 0, 4),
                new DataItem(1009, ItemType.Int, USERS, PartitionCameras, 4),
                new DataItem(1010, ItemType.Int, 1, 0, 4),
                // 第 5 世代：緊急録画、縦横比維持、高画質再生
                new DataItem(1012, ItemType.Int, 0, 0, 4),
                new DataItem(1013, ItemType.Int, 0, 0, 4),
                new DataItem(1014, ItemType.Int, 0, 0, 4),
                // 第 6 世代：ストリーム 2 無効、代替カメラ
                new DataItem(1016, ItemType.Int, 0, 0, 4),
                new DataItem(1017, ItemType.Int, CAM_DETECT, 0, 4),
                // 第 7 世代：SNMP 拡張
                new DataItem(1018, ItemType.Int, 0, 0, 4),
                new DataItem(1019, ItemType.Int, 0, 0, 4),
                new DataItem(1020, ItemType.Int, 0, 0, 4),
                new DataItem(1021, ItemType.String, 0, 0, 32),
                new DataItem(1022, ItemType.String, 0, 0, 32),
                // 第 8 世代：プライバシー、拡張アラーム
                new DataItem(1023, ItemType.Int, CAM_DETECT, 0, 4),
                new DataItem(1024, ItemType.Int, CAM_DETECT, 0, 4),
                new DataItem(1025, ItemType.Int, 0, 0, 4),
                new DataItem(1026, ItemType.String, EXTRA_ALARMS, 0, 64),
                new DataItem(1027, ItemType.Int, EXTRA_ALARMS, 0, 4),
                // 第 9～11 世代
                new DataItem(1028, ItemType.Int, 8, 0, 4),      // P-CTLS Version
                new DataItem(1029, ItemType.Int, 0, 0, 4),      // PoE エラー検知
                new DataItem(1030, ItemType.Int, 0, 0, 4),      // SNMP サブネットのみ
                new DataItem(1031, ItemType.Int, 0, 0, 4),      // ONVIF イベント録画延長
            };
            // イベント詳細・サブストリーム録画・DDNS・メール通知（RecPropertiesCommonNx011.PageKeys）
            foreach (int key in new[] { 563, 564, 565, 936, 937, 938, 939, 980, 981, 982, 983, 1533, 1534, 1535, 612, 616, 1821, 1823, 619, 620, 621 })
            {
                items.Add(new DataItem(key, ItemType.Int, 0, 0, 4));
            }
            items.Add(new DataItem(628, ItemType.Int, SEND_MAIL, 0, 4));       // 通知先の受信設定（アラーム）
            items.Add(new DataItem(629, ItemType.Int, SEND_MAIL, 0, 4));       // 通知先の受信設定（障害）
            foreach (int key in new[] { 614, 615, 618, 1822, 622, 623, 624, 625, 1826 })
            {
                items.Add(new DataItem(key, ItemType.String, 0, 0, 128));
            }
            items.Add(new DataItem(626, ItemType.String, 0, 0, 257));         // 送信元メールアドレス
            items.Add(new DataItem(1824, ItemType.String, 0, 0, 257));        // 送信先メールアドレス
            items.Add(new DataItem(627, ItemType.String, SEND_MAIL, 0, 257)); // 通知先メールアドレス
            foreach (DataItem item in items)
            {
                int[] words;
                RetValErr.eFieldFormat[] formats;
                if (s_listWords.TryGetValue(item.Key, out words))
                {
                    item.Words = words;
                }
                if (s_listFormats.TryGetValue(item.Key, out formats))
                {
                    item.Format1 = (int)formats[0];
                    item.Format2 = (formats.Length > 1) ? (int)formats[1] : item.Format2;
                }
            }
            return items;
        }

        /// <summary>設定ファイルの項目を並べる（BinaryConvert のテキスト変換用）。</summary>
        public int LoadBinNx4(string path, out List<RecStructData> list, string modelName)
        {
            list = new List<RecStructData>();
            if (modelName != ModelName)
            {
                return (int)RetValErr.eErrDetails.ErrModel;
            }
            return (int)LoadDetail(1, path, null, list);
        }
    }

    public class DataFileNx40v43x : DataFileNx43x
    {
        public override string ModelName { get { return "NX400"; } }
        protected override int RegCamera { get { return 128; } }
    }

    public class DataFileNx30v43x : DataFileNx43x
    {
        public override string ModelName { get { return "NX300"; } }
        protected override int RegCamera { get { return 32; } }
    }

    public class DataFileNx20v43x : DataFileNx43x
    {
        public override string ModelName { get { return "NX200"; } }
        protected override int RegCamera { get { return 32; } }
    }

    public class DataFileNx10v43x : DataFileNx43x
    {
        public override string ModelName { get { return "NX100"; } }
        protected override int RegCamera { get { return 32; } }
        // NX100 のパーティションは 16 カメラ列
        protected override int PartitionCameras { get { return 16; } }
    }
}
