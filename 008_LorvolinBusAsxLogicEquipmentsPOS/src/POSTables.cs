using System.Data.Linq.Mapping;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
    // Mapping classes of TRANSACTIONDB that POSDataContext lists beside POS.Designer.cs: only the columns the
    // queries of SqlPOSInfo use. Tables written to have a primary key (LINQ to SQL updates through it).

    /// <summary>取引（存在確認のみ）</summary>
    [Table(Name = "dbo.tTransaction")]
    public partial class tTransaction
    {
        [Column(DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int InternalTransactionID { get; set; }
    }

    /// <summary>登録ユーザ</summary>
    [Table(Name = "dbo.tRegisteredUser")]
    public partial class tRegisteredUser
    {
        [Column(DbType = "NVarChar(255) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string UserName { get; set; }
    }

    /// <summary>検索条件（ユーザごとのプリセット）</summary>
    [Table(Name = "dbo.tSearchCondition")]
    public partial class tSearchCondition
    {
        /// <summary>Filled in by the database on insert (SetPOSSearchConditionInfo reads it back).</summary>
        [Column(AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int InternalSearchConditionID { get; set; }

        [Column(DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string UserName { get; set; }

        [Column(DbType = "TinyInt NOT NULL")]
        public byte ListOfOrder { get; set; }

        [Column(DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string SearchTitle { get; set; }
    }

    /// <summary>検索条件の項目</summary>
    [Table(Name = "dbo.tSearchConditionItem")]
    public partial class tSearchConditionItem
    {
        [Column(DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int InternalSearchConditionID { get; set; }

        [Column(DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int ListOfOrder { get; set; }

        [Column(DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string MainItem { get; set; }

        [Column(DbType = "TinyInt NOT NULL")]
        public byte SubItem { get; set; }

        [Column(DbType = "NVarChar(MAX)")]
        public string Value { get; set; }
    }

    /// <summary>支払方法</summary>
    [Table(Name = "dbo.tTenderType")]
    public partial class tTenderType
    {
        [Column(DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int ListOfOrder { get; set; }

        [Column(DbType = "NVarChar(255)")]
        public string TenderType { get; set; }
    }

    /// <summary>商品（no query reads it)</summary>
    [Table(Name = "dbo.tProduct")]
    public partial class tProduct
    {
    }

    /// <summary>設定（no query reads it)</summary>
    [Table(Name = "dbo.tSettings")]
    public partial class tSettings
    {
    }
}
