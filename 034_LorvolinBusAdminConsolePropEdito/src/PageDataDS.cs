/*
 * Typed DataSet with one table, PageDataDT, where each row describes one page item: ID, title,
 * value, choices and text limits. The table overrides GetRowType and NewRowFromBuilder so every
 * row it creates is a PageDataDTRow, which is what lets the casts in the indexer and
 * NewPageDataDTRow succeed. The row properties turn DBNull into defaults for ID, title, choices
 * and limits, but not for Value.
 */
using System;
using System.Data;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// ページデータ（型付き DataSet）。1 行が画面の 1 項目：項目 ID、見出し、値、選択肢、入力制限。
    /// </summary>
    public class PageDataDS : DataSet
    {
        public PageDataDS()
        {
            this.DataSetName = "PageDataDS";
            this.PageDataDT = new PageDataDTDataTable();
            this.Tables.Add(this.PageDataDT);
        }

        public PageDataDTDataTable PageDataDT { get; private set; }

        /// <summary>ページデータのテーブル</summary>
        public class PageDataDTDataTable : DataTable
        {
            public PageDataDTDataTable() : base("PageDataDT")
            {
                this.Columns.Add("ItemID", typeof(int));
                this.Columns.Add("Title", typeof(string));
                // These three columns are typed as object, so any value can be stored; pages
                // decide what to do by testing the type, such as int, bool or List<ComboItemInfo>.
                this.Columns.Add("Value", typeof(object));
                this.Columns.Add("SelectedRange", typeof(object));
                this.Columns.Add("TextProp", typeof(object));
            }

            public PageDataDTRow this[int index]
            {
                // Reads Rows in insertion order; an index out of range throws from the row
                // collection.
                get { return (PageDataDTRow)this.Rows[index]; }
            }

            public PageDataDTRow NewPageDataDTRow()
            {
                return (PageDataDTRow)this.NewRow();
            }

            /// <summary>
            /// NewPageDataDTRow only creates a detached row; the row appears in the table only
            /// after it is passed here.
            /// </summary>
            public void AddPageDataDTRow(PageDataDTRow row)
            {
                this.Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(PageDataDTRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PageDataDTRow(builder);
            }
        }

        /// <summary>ページデータの行。値の列は未設定なら DBNull。</summary>
        public class PageDataDTRow : DataRow
        {
            internal PageDataDTRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int ItemID
            {
                // An unset ItemID reads as 0, and an unset Title reads as an empty string.
                get { return this.IsNull("ItemID") ? 0 : (int)this["ItemID"]; }
                set { this["ItemID"] = value; }
            }

            public string Title
            {
                get { return this.IsNull("Title") ? string.Empty : (string)this["Title"]; }
                set { this["Title"] = value; }
            }

            public object Value
            {
                // Value is returned raw, so an unset value reads as DBNull.Value, not null;
                // setting null stores DBNull, which is why readers test the type instead of
                // comparing with null.
                get { return this["Value"]; }
                set { this["Value"] = value ?? DBNull.Value; }
            }

            public object SelectedRange
            {
                get { return this.IsNull("SelectedRange") ? null : this["SelectedRange"]; }
                set { this["SelectedRange"] = value ?? DBNull.Value; }
            }

            public TextProperty TextProp
            {
                // An unset limit reads as null; a stored object of another type makes this cast
                // throw.
                get { return this.IsNull("TextProp") ? null : (TextProperty)this["TextProp"]; }
                set { this["TextProp"] = (object)value ?? DBNull.Value; }
            }
        }
    }
}
