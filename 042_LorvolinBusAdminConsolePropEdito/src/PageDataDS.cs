/*
 * Defines the dataset that carries a settings page's items, with a single PageDataDT table in
 * which each row describes one item. The constructor creates that table and adds it to the
 * dataset. The table builds typed PageDataDTRow objects through NewPageDataDTRow. Each row exposes
 * its columns as properties that turn null into DBNull on write, and DBNull back into null or an
 * empty string on read for the object and string columns. DATAITEMID supplies the item IDs.
 */
using System;
using System.Data;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// 設定ページのデータセット：1 行が画面の 1 項目（項目ID、表示名、値、選択候補、テキスト属性）。
    /// </summary>
    [Serializable]
    public class PageDataDS : DataSet
    {
        /// <summary>拡張ページ（業務・セキュリティ・接続・暗号化）の項目ID</summary>
        public enum DATAITEMID
        {
            /// <summary>
            /// Numbering starts at 1 and each later member adds one, so HEADER_REC_EXTEND_BASIC is
            /// 2 and RECORDING_ID is 5.
            /// </summary>
            HEADER_REC_EXTEND_BUSINESS = 1,
            HEADER_REC_EXTEND_BASIC,
            HEADER_REC_EXTEND_CH,
            HEADER_REC_EXTEND_CH_ADDITION1,
            RECORDING_ID,
            LIVE_LOCATION,
            REC_IMAGE,
            DATA_SIZE_TRANS,
            HEADER_TRANS,
            TRANS_IMAGE,
            TRANS_LIVE_LOCATION,
            TRANS_SWITCH_TIMING,
            HEADER_REC_EXTEND_OTHERS,
            HIGH_IMAGE_MODE,
            HEADER_REC_EXTEND_SECURITY,
            AUTH_MODE,
            AUTH_CERTIFICATE_ID,
            AUTH_TSL_MANAGEMENT,
            AUTH_OCSP_CONFIRMATION,
            AUTH_CRL_CONFIRMATION,
            HEADER_REC_EXTEND_CONNECT,
            CONNECTED_MODEL_NAME,
            CONNECTED_IP_ADDRESS,
            CONNECTED_SECURITY_MODE,
            CONNECTED_PORT_NO,
            CONNECTED_VCA_TRIG_REC_TIME,
            CAM_DATA_DELETE,
            HEADER_REC_EXTEND_ENCRYPT,
            RECORD_PASSWORD,
            HEADER_REC_EXTEND_ENCRYPT_TARGET,
            HEADER_REC_EXTEND_ENCRYPT_CONNECT,
            CONNECTED_ENCRYPT_MODEL_NAME,
            CONNECTED_ENCRYPT_IP_ADDRESS,
            CONNECTED_AUDIO_ENCODE,
            CONNECTED_ENCRYPT_ALGORITHM,
            CONNECTED_ENCRYPT_CAM_DATA_DELETE,
            CONNECTED_ENCRYPT_WORD,
        }

        /// <summary>
        /// The table is created once in the constructor, so PageDataDT returns the same instance
        /// for the dataset's whole life.
        /// </summary>
        private readonly PageDataDTDataTable _pageDataDT;

        public PageDataDS()
        {
            DataSetName = "PageDataDS";
            _pageDataDT = new PageDataDTDataTable();
            // Adding the table to Tables makes it part of the dataset for lookups by name and for
            // serialization.
            Tables.Add(_pageDataDT);
        }

        /// <summary>ページ項目の表</summary>
        public PageDataDTDataTable PageDataDT
        {
            get { return _pageDataDT; }
        }

        /// <summary>ページ項目の表</summary>
        [Serializable]
        public class PageDataDTDataTable : DataTable
        {
            public PageDataDTDataTable() : base("PageDataDT")
            {
                // These column names must match the strings used by the row indexers below.
                Columns.Add("ItemID", typeof(int));
                Columns.Add("Title", typeof(string));
                // The object-typed columns can hold any value, such as a List<ComboItemInfo> or a
                // TextProperty.
                Columns.Add("Value", typeof(object));
                Columns.Add("SelectedRange", typeof(object));
                Columns.Add("TextProp", typeof(object));
            }

            public PageDataDTRow NewPageDataDTRow()
            {
                // The cast holds because NewRowFromBuilder is overridden to build PageDataDTRow.
                return (PageDataDTRow)NewRow();
            }

            /// <summary>
            /// DataTable calls this for every new row, including rows made by NewRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PageDataDTRow(builder);
            }

            /// <summary>
            /// Reports the row type to DataTable, which uses it when creating typed row arrays.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(PageDataDTRow);
            }
        }

        /// <summary>ページ項目の 1 行</summary>
        public class PageDataDTRow : DataRow
        {
            internal PageDataDTRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int ItemID
            {
                // Reading ItemID before it has been set throws, because the DBNull in the cell
                // cannot be cast to int.
                get { return (int)this["ItemID"]; }
                set { this["ItemID"] = value; }
            }

            public string Title
            {
                // A null or DBNull title reads as an empty string.
                get { return this["Title"] as string ?? string.Empty; }
                set { this["Title"] = value; }
            }

            /// <summary>項目の値（未設定は DBNull）</summary>
            public object Value
            {
                get { return this["Value"]; }
                // Null is stored as DBNull, so readers test Value against DBNull.Value rather than
                // null.
                set { this["Value"] = value ?? DBNull.Value; }
            }

            /// <summary>選択候補（List&lt;ComboItemInfo&gt; など）</summary>
            public object SelectedRange
            {
                // DBNull reads back as null, so callers can rely on as-casts and null checks.
                get { return this["SelectedRange"] is DBNull ? null : this["SelectedRange"]; }
                set { this["SelectedRange"] = value ?? DBNull.Value; }
            }

            /// <summary>テキスト入力の属性（TextProperty）</summary>
            public object TextProp
            {
                get { return this["TextProp"] is DBNull ? null : this["TextProp"]; }
                set { this["TextProp"] = value ?? DBNull.Value; }
            }
        }
    }
}
