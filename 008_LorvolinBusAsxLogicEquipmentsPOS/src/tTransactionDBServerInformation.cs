/*
 * Maps one row of dbo.tTransactionDBServerInformation for LINQ to SQL. Three strings describe the
 * transaction database server and three describe the POS system, each bound to a non-null NVarChar
 * column. Each Column attribute names its private field as Storage, so LINQ to SQL fills the
 * fields directly when reading rows and bypasses the setters.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
    /// <summary>
    /// No member is marked IsPrimaryKey, so LINQ to SQL can read rows through this type but cannot
    /// update or delete them with it.
    /// </summary>
    [Table(Name="dbo.tTransactionDBServerInformation")]
    public class tTransactionDBServerInformation
    {
        #region プライベート変数

        private string _TransactionDBServerType;

        private string _TransactionDBServerName;

        private string _TransactionDBServerVersion;

        private string _PosSystemType;

        private string _PosSystemName;

        private string _PosSystemVersion;

        #endregion

        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to create an instance for each row it
        /// reads.
        /// </summary>
        public tTransactionDBServerInformation()
        {
        }
        
        [Column(Storage="_PosSystemType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string PosSystemType
        {
            get
            {
                return this._PosSystemType;
            }
            set
            {
                // Setters assign only when the value differs and raise no change events, unlike
                // those in tTransactionForReceiptData.
                if ((this._PosSystemType != value))
                {
                    this._PosSystemType = value;
                }
            }
        }
        
        [Column(Storage = "_PosSystemName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string PosSystemName
        {
            get
            {
                return this._PosSystemName;
            }
            set
            {
                if ((this._PosSystemName != value))
                {
                    this._PosSystemName = value;
                }
            }
        }

        /// <summary>
        /// The column lengths differ: the POS system version allows at most 11 characters and the
        /// server version 8, against 50 for the other columns.
        /// </summary>
        [Column(Storage="_PosSystemVersion", DbType="NVarChar(11) NOT NULL", CanBeNull=false)]
        public string PosSystemVersion
        {
            get
            {
                return this._PosSystemVersion;
            }
            set
            {
                if ((this._PosSystemVersion != value))
                {
                    this._PosSystemVersion = value;
                }
            }
        }
        
        [Column(Storage = "_TransactionDBServerType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string TransactionDBServerType
        {
            get
            {
                return this._TransactionDBServerType;
            }
            set
            {
                if ((this._TransactionDBServerType != value))
                {
                    this._TransactionDBServerType = value;
                }
            }
        }
        
        [Column(Storage = "_TransactionDBServerName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string TransactionDBServerName
        {
            get
            {
                return this._TransactionDBServerName;
            }
            set
            {
                if ((this._TransactionDBServerName != value))
                {
                    this._TransactionDBServerName = value;
                }
            }
        }
        
        [Column(Storage = "_TransactionDBServerVersion", DbType = "NVarChar(8) NOT NULL", CanBeNull = false)]
        public string TransactionDBServerVersion
        {
            get
            {
                return this._TransactionDBServerVersion;
            }
            set
            {
                if ((this._TransactionDBServerVersion != value))
                {
                    this._TransactionDBServerVersion = value;
                }
            }
        }
    }
}
