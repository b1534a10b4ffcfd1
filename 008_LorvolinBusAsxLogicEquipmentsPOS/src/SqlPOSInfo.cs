/*
 * Wraps one SQL Server POS transaction database behind LINQ to SQL. Each public method decodes the
 * stored connection string, opens a fresh POSDataContext, runs one query or change set, and
 * disposes the context before returning. Most methods report their outcome through Result rather
 * than by throwing: Non at entry, Ok on success, and a method-specific SqlResult code when an
 * exception is caught. Methods that read or write notes and receipts first call CheckTransaction,
 * and report an over-three-month code when the transaction row is absent. Saved search conditions
 * are a header row plus ordered item rows that are read, rewritten, reordered and deleted
 * together. Result is one field per instance, so it only describes the last call made.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Security;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
    /// <summary>
    /// SqlPOS接続クラス
    /// </summary>
    public class SqlPOSInfo : Component
    {
        /// <summary>
        /// 検索コマンドタイムアウト時間(sec)
        /// </summary>
        private readonly int _commandTimeout = 150;

        /// <summary>
        /// 検索条件格納用クラス
        /// </summary>
        private class SearchCondition
        {
            /// <summary>
            /// Pairs a match kind with the condition text it applies to.
            /// </summary>
            public SearchType Type { get; set; }
            public string Condition { get; set; }                
        }

        #region Global

        /// <summary>
        /// 接続成功したサーバ台数
        /// </summary>
        private const int COUNT = 1000;

        #endregion
        /// <summary>
        /// デバイスID
        /// </summary>
        public int EquipmentID
        {
            get { return _equipmentID; } 
            set { _equipmentID = value; } 
        }
        /// <summary>
        /// デバイスID
        /// </summary>
        private int _equipmentID = -1;

        /// <summary>
        /// Connection string built once in the constructor and kept encoded through
        /// SecureStringConverter. Every data-access method decodes it again for each new data
        /// context, and nothing else reads it.
        /// </summary>
        private readonly SecureString _connectionString;
        /// <summary>
        /// Lock object for Cancel, so the null check on _cmd and the cancel request act on the same
        /// command reference.
        /// </summary>
        private object _cancelLock = new object();
        private bool _hasNext;
        /// <summary>
        /// レコードセットの有無
        /// </summary>
        public bool HasNext
        {
            set { _hasNext = value; }
            get { return _hasNext; }
        }
        /// <summary>
        /// Command targeted by Cancel. While it is null, Cancel does nothing and leaves _cancel
        /// untouched.
        /// </summary>
        private DbCommand _cmd;
        /// <summary>
        /// Set to true by Cancel just before it asks the command to stop.
        /// </summary>
        private bool _cancel;
        /// <summary>
        /// Outcome codes stored in Result. Non means no outcome yet, because each reporting method
        /// resets to it on entry. Ok means success, and each other value names the operation group
        /// that failed. For example, GetSearchErr covers reading the condition list, counting and
        /// title checks, while SetSearchErr covers saving, reordering and deleting conditions.
        /// </summary>
        public enum SqlResult
        {
            Non = -1,
            Ok = 0,
            GetUserErr = 1,
            SetUserErr = 2,
            SearchErr = 3,
            GetSearchErr = 4,
            SetSearchErr = 5,
            GetNotesErr = 6,
            SetNotesErr = 7,
            /// <summary>
            /// NotesOver3MonthErr is set by note writes and deletes, and NotesOver3MonthReadErr by
            /// note reads, when CheckTransaction finds no tTransaction row for the given ID.
            /// </summary>
            NotesOver3MonthErr = 8,
            NotesOver3MonthReadErr = 9,
            DeptErr = 10,
            TenderErr = 11,
            TransactionTypeErr = 12,
            TimeoutErr = 13,
            GetReceiptErr = 14,
            /// <summary>
            /// Set by GetPOSReceiptInfo when the transaction row is missing, as opposed to
            /// GetReceiptErr, which means an exception was caught.
            /// </summary>
            ReceiptOver3MonthReadErr = 15,
        }
        /// <summary>
        /// Sql Server処理結果
        /// </summary>
        public SqlResult Result
        {
            set { _result = value; }
            get { return _result; }
        }
        /// <summary>
        /// Starts as Non until the first reporting method runs. The three server-info getters never
        /// change it.
        /// </summary>
        private SqlResult _result = SqlResult.Non;


        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hostName">Sql Server</param>
        /// <param name="userID">Sql Serverに接続に使用するユーザID</param>
        /// <param name="pass">Sql Serverに接続に使用するパスワード</param>
        /// <param name="connectionTimeout">Sql Serverに接続のタイムアウト時間(sec)</param>
        /// <param name="commandTimeout">検索コマンドタイムアウト時間(sec)</param>
        public SqlPOSInfo(string hostName, string userID, SecureString pass, int connectionTimeout,int commandTimeout)
        {
            // Logs host, user and both timeouts. The password is never written to the log.
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetSearchTypeFromString() " +
                "hostName = " + hostName + ", userID = " + userID +
                ", connectionTimeout = " + connectionTimeout + ", commandTimeout = " + commandTimeout);

            // The password is only decoded inside GetSqlConnectionString, and the finished string
            // is encoded again before it is stored.
            _connectionString = SecureStringConverter.Encode(GetSqlConnectionString(hostName, userID, pass, connectionTimeout));
            // Replaces the field-initializer default of 150 seconds. This value is copied to
            // CommandTimeout on every data context this class creates, so it limits each query and
            // each SubmitChanges call.
            _commandTimeout = commandTimeout;
        }

        #endregion

        /// <summary>
        /// 検索処理のキャンセル要求
        /// </summary>
        public void Cancel()
        {
            // The same lock is taken by every caller of Cancel, so concurrent cancel requests are
            // serialized against each other.
            lock (_cancelLock)
            {
                if (_cmd != null)
                {
                    _cancel = true;
                    // DbCommand.Cancel asks the provider to stop the running command. Whether the
                    // query actually stops is up to the provider.
                    _cmd.Cancel();
                }
            }
        }

        #region 情報取得メソッド

        /// <summary>
        /// POSサーバ情報取得
        /// </summary>
        /// <returns>POSサーバ基本Device情報</returns>
        public GetInfoItem GetPOSServerInfo()
        {
            // Unlike most methods here, this one neither catches exceptions nor touches Result, so
            // connection or query failures reach the caller directly.
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetPOSDeviceInfo()");
            string posServerVersion = null;
            string posServerType = null;
            string posSystemVersion = null;
            using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
            {
                // Change tracking is turned off because nothing is submitted here. The same
                // setting appears in every read-only method below.
                db.ObjectTrackingEnabled = false;
                db.CommandTimeout = _commandTimeout;
                // Only the first row is used because of the break at the end of the loop. If the
                // table is empty, all three captured values stay null and are passed on as null.
                foreach (var value in from transactionDBServerInformationDB in db.tTransactionDBServerInformation
                                      select new { transactionDBServerInformationDB })
                {
                    string posSystemName = value.transactionDBServerInformationDB.PosSystemName;
                    string posSystemType = value.transactionDBServerInformationDB.PosSystemType;
                    posSystemVersion = value.transactionDBServerInformationDB.PosSystemVersion;
                    string transactionDBServerName = value.transactionDBServerInformationDB.TransactionDBServerName;
                    posServerType = value.transactionDBServerInformationDB.TransactionDBServerType;
                    posServerVersion = value.transactionDBServerInformationDB.TransactionDBServerVersion;
                    APLog.Print(LogCategory.POS, APLog.LogLevel.TRACE, "SqlPOSDeviceInfo.GetPOSDeviceInfo() " + 
                        "posSystemName　= " + posSystemName + ", posSystemType = " + posSystemType +
                        ", posSystemVersion = " + posSystemVersion + ", transactionDBServerName = " + transactionDBServerName +
                        ", transactionDBServerType = " + posServerType + ", version = " + posServerVersion);
                    break;
                }
            }
            // The first and last arguments are fixed literals. The server type is passed, and the
            // server version fills both the third and fourth positions. The POS system name, type
            // and version are only logged.
            return new GetInfoItem("mac-address", posServerType, posServerVersion, posServerVersion, "POS");
        }

        /// <summary>
        /// QP参照可能な接続中の全レジ端末ID情報取得
        /// </summary>
        /// <returns>該当Pack情報</returns>
        public Collection<string> GetPOSTerminalIDListInfo()
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetPOSTerminalIDListInfo()");
            // Returns an empty collection when the table has no rows. There is no orderby, so IDs
            // come back in whatever order the database returns them.
            var posServerTerminalID = new Collection<string>();
            using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
            {
                db.ObjectTrackingEnabled = false;
                db.CommandTimeout = _commandTimeout;
                foreach (var value in from registeredPOSNumberDB in db.tPosTerminal
                                      select new { registeredPOSNumberDB })
                {
                    // Each terminal ID is turned into text with ToString before it is added.
                    posServerTerminalID.Add(value.registeredPOSNumberDB.PosTerminalID.ToString());
                }
            }
            return posServerTerminalID;
        }

        /// <summary>
        /// POS正常稼働状態監視情報取得
        /// </summary>
        /// <returns>データ更新日時</returns>
        public DateTime GetPOSHealthInfo()
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetPOSHealthInfo()");
            using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
            {
                db.ObjectTrackingEnabled = false;
                db.CommandTimeout = _commandTimeout;
                // Returns UpdateDateTime from the first row the query yields, and does not look at
                // any further rows.
                foreach (var value in from healthStateDB in db.tHealthState
                                      select new { healthStateDB })
                {
                    return value.healthStateDB.UpdateDateTime;
                }
            }
            // Reached only when tHealthState has no rows. DateTime.MinValue then acts as the "no
            // data" value that callers must test for.
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, string.Concat("SqlPOSDeviceInfo.GetPOSHealthInfo() HealthStateDB",
                                                                             " does not own the Column."));
            return DateTime.MinValue;
        }

        /// <summary>
        /// 検索条件情報リスト取得
        /// </summary>
        /// <returns>該当レコード情報</returns>
        public List<POSSearchConditionModel> GetPOSSearchConditionListInfo(string userName)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetPOSSearchConditionListInfo()");
            // Reset first, so a Result left over from an earlier call is never reported for this
            // one.
            _result = SqlResult.Non;
            // Keyed by InternalSearchConditionID, so all item rows of one condition collect under
            // a single model. The values become the returned list.
            var resultList = new Dictionary<int, POSSearchConditionModel>();
            try
            {
                using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    db.ObjectTrackingEnabled = false;
                    db.CommandTimeout = _commandTimeout;
                    IQueryable<tSearchCondition> scDBTable = db.tSearchCondition;
                    // The selector ignores its argument and returns the whole item table. The
                    // SelectMany below therefore pairs every condition with every item row.
                    System.Linq.Expressions.Expression<Func<tSearchCondition, IEnumerable<tSearchConditionItem>>> table =
                        scDB => db.tSearchConditionItem;

                    var items = scDBTable.SelectMany(table, (scDB, scItemDB) => new { scDB, scItemDB });
                    // Restricts the pairs to matching IDs for the given user, which turns the
                    // cross pairing into a join. A condition with no item rows therefore never
                    // appears in the result.
                    var linqQuery = (from t0 in
                                         (from t1 in items where (t1.scDB.InternalSearchConditionID == t1.scItemDB.InternalSearchConditionID && t1.scDB.UserName == userName)
                                          orderby t1.scDB.ListOfOrder orderby t1.scItemDB.ListOfOrder ascending
                                          select t1)
                                     select new { scDB = t0.scDB, scItemDB = t0.scItemDB });

                    foreach (var data in linqQuery)
                    {
                        var model = new POSSearchConditionModel();
                        model.InternalSearchConditionID = data.scDB.InternalSearchConditionID;
                        model.Title = data.scDB.SearchTitle;

                        var itemModel = new POSSearchConditionItemModel();
                        itemModel.MainItem = data.scItemDB.MainItem;
                        // The stored byte is cast straight to SearchType, the reverse of the
                        // (byte) cast used when saving.
                        itemModel.SubItem = (SearchType)data.scItemDB.SubItem;
                        // Converts the stored Value text according to MainItem. Amounts, IDs and
                        // text keep their string form. Flag items are parsed as Boolean: "True"
                        // gives true, null gives false, and other text throws. Start and end times
                        // are parsed as invariant-culture DateTime, and null gives
                        // DateTime.MinValue.
                        switch (itemModel.MainItem)
                        {
                            case "POS_SEARCH_CONDITION_ALL_AMOUNT":
                            case "POS_SEARCH_CONDITION_AMOUNT":
                            case "POS_SEARCH_CONDITION_VOID_AMOUNT":
                            case "POS_SEARCH_CONDITION_REFUND_AMOUNT":
                                itemModel.Value = Convert.ToString(data.scItemDB.Value, CultureInfo.InvariantCulture);
                                break;
                            case "POS_SEARCH_CONDITION_OPERATOR_ID":
                            case "POS_SEARCH_CONDITION_TERMINAL":
                            case "POS_SEARCH_CONDITION_TRANSACTION_ID":
                            case "POS_SEARCH_CONDITION_CUSTOMER_ID":
                                //Int型
                                itemModel.Value = Convert.ToString(data.scItemDB.Value, CultureInfo.InvariantCulture);
                                break;
                            case "POS_SEARCH_CONDITION_PRODUCT_CODE":
                            case "POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION":
                            case "POS_SEARCH_CONDITION_OPERATOR_NAME":
                            case "POS_SEARCH_CONDITION_DEPARTMENT_NAME":
                            case "POS_SEARCH_CONDITION_DEPARTMENT_ID":
                            case "POS_SEARCH_CONDITION_TENDER_TYPE":
                            case "POS_SEARCH_CONDITION_TRANSACTION_TYPE":
                            case "POS_SEARCH_CONDITION_NOTE":
                            case "POS_SEARCH_CONDITION_RECEIPT_DATA_TEXT":
                                //String型
                                itemModel.Value = Convert.ToString(data.scItemDB.Value, CultureInfo.InvariantCulture);
                                break;

                            case "POS_SEARCH_CONDITION_CASH":
                            case "POS_SEARCH_CONDITION_CREDIT_CARD":
                            case "POS_SEARCH_CONDITION_CHEQUE":
                            case "POS_SEARCH_CONDITION_EFTPOS":
                            case "POS_SEARCH_CONDITION_GIFT_CARD":
                            case "POS_SEARCH_CONDITION_INCOME_SUPPORT":
                            case "POS_SEARCH_CONDITION_CLUB_CARD":
                            case "POS_SEARCH_CONDITION_SUSPEND":
                            case "POS_SEARCH_CONDITION_PRICE_INQUIRY":
                            case "POS_SEARCH_CONDITION_VOID":
                            case "POS_SEARCH_CONDITION_STAFF_PURCHASE":
                            case "POS_SEARCH_CONDITION_TRAINING":
                            case "POS_SEARCH_CONDITION_REFUND":
                            case "POS_SEARCH_CONDITION_SIGN_ON":
                            case "POS_SEARCH_CONDITION_SIGN_OFF":
                            case "POS_SEARCH_CONDITION_CANCELED_ORDER":
                            case "POS_SEARCH_CONDITION_PURCHASE":
                            case "POS_SEARCH_CONDITION_CASH_OUT":
                            case "POS_SEARCH_CONDITION_AGE_RESTRICTION":
                                //Boolean型
                                itemModel.Value = Convert.ToBoolean(
                                    data.scItemDB.Value,
                                    CultureInfo.InvariantCulture);
                                break;
                            case "POS_SEARCH_CONDITION_START_TIME":
                            case "POS_SEARCH_CONDITION_END_TIME":
                                //DateTime型
                                itemModel.Value = Convert.ToDateTime(
                                    data.scItemDB.Value,
                                    CultureInfo.InvariantCulture);
                                break;
                            // Value is left unset for this item kind.
                            case "POS_SEARCH_CONDITION_ALL_TRANSACTIONS":
                                //Value is null
                                break;
                            // An unrecognised MainItem is only logged. The item is still added,
                            // without a Value.
                            default:
                                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN, "SqlPOSDeviceInfo.GetPOSSearchConditionListInfo() MainItem = " + itemModel.MainItem);
                                break;
                        }
                        // The first row of a condition creates its model, and later rows append to
                        // that same model. For example, three item rows for ID 7 give one model
                        // with three Items, in query order. The model built for each later row is
                        // discarded; only its item is kept.
                        if (!resultList.ContainsKey(model.InternalSearchConditionID))
                        {
                            model.Items.Add(itemModel);
                            resultList.Add(model.InternalSearchConditionID, model);
                        }
                        else
                        {
                            resultList[model.InternalSearchConditionID].Items.Add(itemModel);
                        }
                    }
                }
                // Reached only after every row has been read and grouped.
                _result = SqlResult.Ok;
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.GetPOSSearchConditionListInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                // On failure, the conditions grouped before the exception are still returned
                // below, so a non-empty list can come back alongside GetSearchErr.
                _result = SqlResult.GetSearchErr;
            }
            return resultList.Values.ToList();
        }

        /// <summary>
        /// POSテンダータイプ取得
        /// </summary>
        /// <returns>テンダータイプリスト</returns>
        public List<string> GetPOSTenderTypeInfo()
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetPOSTenderTypeInfo()");
            _result = SqlResult.Non;
            var resultList = new List<string>();
            try
            {
                using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    db.ObjectTrackingEnabled = false;
                    db.CommandTimeout = _commandTimeout;
                    // Keeps rows whose ListOfOrder lies between 0 and the configured
                    // POS_ListType_Displayable_ListOfOrder value, inclusive, and whose TenderType
                    // is not null. For example, with the constant at 10, rows ordered 0 through 10
                    // are listed in ascending order. The constant is read each time the query is
                    // built.
                    var linqQuery = from tenderTypeDB in db.tTenderType
                                        orderby tenderTypeDB.ListOfOrder ascending
                                        where tenderTypeDB.ListOfOrder >= 0
                                    && tenderTypeDB.ListOfOrder <= ConstantManager.Instance.GetAsInt("POS_ListType_Displayable_ListOfOrder")
                                    && tenderTypeDB.TenderType != null
                                        select new { tenderTypeDB };
                    foreach (var data in linqQuery)
                    {
                        resultList.Add(data.tenderTypeDB.TenderType);
                    }
                }
                _result = SqlResult.Ok;
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.GetPOSTenderTypeInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                // Any types added before the failure stay in the returned list.
                _result = SqlResult.TenderErr;
            }
            return resultList;
        }

        /// <summary>
        /// POSトランザクションタイプ取得
        /// </summary>
        /// <returns>トランザクションタイプリスト</returns>
        public List<string> GetPOSTransactionTypeInfo()
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetPOSTransactionTypeInfo()");
            _result = SqlResult.Non;
            var resultList = new List<string>();
            try
            {
                using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    db.ObjectTrackingEnabled = false;
                    db.CommandTimeout = _commandTimeout;
                    //取得条件設定
                    var linqQuery = from transactionTypeDB in db.tTransactionType
                                        orderby transactionTypeDB.ListOfOrder ascending
                                        where transactionTypeDB.ListOfOrder >= 0
                                    && transactionTypeDB.ListOfOrder <= ConstantManager.Instance.GetAsInt("POS_ListType_Displayable_ListOfOrder")
                                    && transactionTypeDB.TransactionType != null
                                            select new { transactionTypeDB };
                    //クエリ実行
                    foreach (var data in linqQuery)
                    {
                        resultList.Add(data.transactionTypeDB.TransactionType);
                    }
                }
                _result = SqlResult.Ok;
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.GetPOSTransactionTypeInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                // The partial list read before the exception is still returned.
                _result = SqlResult.TransactionTypeErr;
            }
            return resultList;
        }


        /// <summary>
        /// POS部門ID取得
        /// </summary>
        /// <param name="deptList">部門リスト</param>
        /// <param name="itemList">部門IDリスト</param>
        public void GetPOSDeptIDInfo(out List<string> deptList, out List<string> itemList)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetPOSDeptIDInfo()");
            _result = SqlResult.Non;
            // The out lists are created before the try, so callers always receive non-null lists,
            // even when the query fails.
            deptList = new List<string>();
            itemList = new List<string>();
            try
            {
                using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    db.ObjectTrackingEnabled = false;
                    db.CommandTimeout = _commandTimeout;
                    // Uses the same range filter as the other list queries, and additionally
                    // requires both Department and ItemID to be present.
                    var linqQuery = from deptDB in db.tDepartment
                                        orderby deptDB.ListOfOrder ascending
                                        where deptDB.ListOfOrder >= 0
                                        && deptDB.ListOfOrder <= ConstantManager.Instance.GetAsInt("POS_ListType_Displayable_ListOfOrder")
                                        && deptDB.Department != null && deptDB.ItemID != null
                                    select new { deptDB };

                    //クエリ実行
                    foreach (var data in linqQuery)
                    {
                        // The two lists run in parallel: the same index in deptList and itemList
                        // comes from the same department row.
                        deptList.Add(data.deptDB.Department);
                        itemList.Add(data.deptDB.ItemID);
                    }
                }
                _result = SqlResult.Ok;
            }
            catch (Exception ex)
            {
                // This failure is logged under the TRACE category at ERROR level.
                APLog.Print(LogCategory.TRACE, APLog.LogLevel.ERROR,
                            "SqlPOSDeviceInfo.GetPOSDeptIDInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                _result = SqlResult.DeptErr;
            }
        }

        /// <summary>
        /// POS取引レシート情報情報取得
        /// </summary>
        /// <returns>該当レコード情報</returns>
        public string GetPOSReceiptInfo(int internalTransactionID)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetPOSReceiptInfo()");
            _result = SqlResult.Non;
            try
            {
                // CheckTransaction opens its own context and queries tTransaction. An exception
                // thrown there is caught below as GetReceiptErr.
                if (CheckTransaction(internalTransactionID))
                {
                    using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                    {
                        db.ObjectTrackingEnabled = false;
                        db.CommandTimeout = _commandTimeout;
                        // Receipt text lives in tTransactionForReceiptData. Only the first
                        // matching row is returned.
                        var linqQuery = from transactDB in db.tTransactionForReceiptData
                                            where (transactDB.InternalTransactionID == internalTransactionID)
                                           select new { transactDB };
                        //クエリ実行
                        foreach (var data in linqQuery)
                        {
                            _result = SqlResult.Ok;
                            return data.transactDB.CompleteReceiptData;
                        }
                    }
                    // The transaction exists but has no receipt row. The method then returns null
                    // with Result Ok, which callers must tell apart from null with an error code.
                    _result = SqlResult.Ok;
                }
                else
                {
                    APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetPOSReceiptInfo()" +
                        " InternalTransactionID:" + internalTransactionID + " was not found.");
                    // The transaction ID was not found in tTransaction, so null is returned with
                    // the over-three-month read code.
                    _result = SqlResult.ReceiptOver3MonthReadErr;
                }
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.GetPOSReceiptInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                _result = SqlResult.GetReceiptErr;
            }
            return null;
        }

        /// <summary>
        /// POS注釈情報情報取得
        /// </summary>
        /// <returns>該当レコード情報</returns>
        public string GetPOSMemoInfo(string userName, int internalTransactionID)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetPOSMemoInfo()");
            _result = SqlResult.Non;
            try
            {
                if (CheckTransaction(internalTransactionID))
                {
                    using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                    {
                        db.ObjectTrackingEnabled = false;
                        db.CommandTimeout = _commandTimeout;
                        // Notes are stored per user and transaction, so a note written by a
                        // different user is not returned.
                        var linqQuery = from noteDB in db.tNote
                                            where (noteDB.UserName == userName &&
                                                   noteDB.InternalTransactionID == internalTransactionID)
                                                   select new { noteDB };

                        //クエリ実行
                        foreach (var data in linqQuery)
                        {
                            _result = SqlResult.Ok;
                            return data.noteDB.Notes;
                        }
                    }
                    // No note exists yet for this user and transaction: the method returns null
                    // while Result is Ok.
                    _result = SqlResult.Ok;
                }
                else
                {
                    APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetPOSMemoInfo()" +
                        " InternalTransactionID:" + internalTransactionID + " was not found.");
                    _result = SqlResult.NotesOver3MonthReadErr;
                }
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.GetPOSMemoInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                _result = SqlResult.GetNotesErr;
            }
            return null;
        }

        #endregion

        #region 設定メソッド

        /// <summary>
        /// Inserts one tRegisteredUser row without checking for an existing one.
        /// CheckPOSRegUserInfo is the separate existence check. An insert failure ends in
        /// SetUserErr.
        /// </summary>
        public void SetPOSRegUserInfo(string userName)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetPOSSearchConditionInfo()");
            _result = SqlResult.Non;
            try
            {
                using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    db.CommandTimeout = _commandTimeout;
                    var regUserDB = new tRegisteredUser();
                    regUserDB.UserName = userName;
                    db.tRegisteredUser.InsertOnSubmit(regUserDB);
                    // ContinueOnConflict only affects optimistic concurrency conflicts. A failing
                    // insert still throws and is caught below.
                    db.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
                }
                _result = SqlResult.Ok;
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.GetPOSSearchConditionInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                _result = SqlResult.SetUserErr;
            }
        }

        /// <summary>
        /// An internalSearchConditionID of 0 creates a new condition for userName, using order and
        /// title. Any other ID rewrites that condition's title and items in place, and ignores both
        /// userName and order.
        /// </summary>
        public void SetPOSSearchConditionInfo(
            int internalSearchConditionID,
            string userName,
            byte order,
            string title,
            List<POSSearchConditionItemModel> searchConditon)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.SetPOSSearchConditionInfo()");
            _result = SqlResult.Non;
            try
            {
                using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    db.CommandTimeout = _commandTimeout;
                    //新規でない場合
                    if (internalSearchConditionID != 0)
                    {
                        var scDBTable = db.tSearchCondition;
                        System.Linq.Expressions.Expression<Func<tSearchCondition, IEnumerable<tSearchConditionItem>>> table =
                            scDB => db.tSearchConditionItem;

                        var items = scDBTable.SelectMany(table, (scDB, scItemDB) => new { scDB, scItemDB });
                        // Fetches every header and item pair for the ID. There is no orderby, so
                        // existing item rows are matched to list positions in the order the query
                        // returns them.
                        var linqQuery = from t0 in
                                             (from t1 in items 
                                              where (t1.scDB.InternalSearchConditionID == internalSearchConditionID &&
                                                    t1.scItemDB.InternalSearchConditionID == internalSearchConditionID)
                                              select t1)
                                        select new { scDB = t0.scDB, scItemDB = t0.scItemDB };
                        //更新データ格納
                        int i = 0;
                        foreach (var data in linqQuery)
                        {
                            // Every pair carries the same header row, so the title is written once
                            // per item.
                            data.scDB.SearchTitle = title;
                            // Walks existing rows against the new list. For example, with 3 stored
                            // items and 2 new ones, two rows are overwritten and the third is
                            // deleted. With 5 new ones, all three are overwritten and two are
                            // inserted below with ListOfOrder 4 and 5. Overwritten rows keep their
                            // ListOfOrder.
                            if (i < searchConditon.Count)
                            {
                                data.scItemDB.MainItem = searchConditon[i].MainItem;
                                data.scItemDB.SubItem = (byte)searchConditon[i].SubItem;
                                // Values are stored as invariant-culture text, so true becomes
                                // "True" and dates use the invariant format. These are the same
                                // forms GetPOSSearchConditionListInfo parses back. Null stays
                                // null.
                                data.scItemDB.Value = searchConditon[i].Value == null ? null : Convert.ToString(searchConditon[i].Value, CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                db.tSearchConditionItem.DeleteOnSubmit(data.scItemDB);
                            }
                            i++;
                        }
                        // Inserts whatever the loop above did not cover. If the condition had no
                        // item rows at all, the loop ran zero times: every item is inserted here
                        // and the title is left unchanged.
                        while (i < searchConditon.Count)
                        {
                            var newData = new tSearchConditionItem();
                            newData.InternalSearchConditionID = internalSearchConditionID;
                            // Item ListOfOrder is 1-based, so index i is stored as i + 1.
                            newData.ListOfOrder = i + 1;
                            newData.MainItem = searchConditon[i].MainItem;
                            newData.SubItem = (byte)searchConditon[i].SubItem;
                            newData.Value = searchConditon[i].Value == null ? null : Convert.ToString(searchConditon[i].Value, CultureInfo.InvariantCulture);
                            db.tSearchConditionItem.InsertOnSubmit(newData);
                            i++;
                        }
                        // One submit sends all updates, deletes and inserts together.
                        db.SubmitChanges();
                    }
                    else
                    {
                        var newSearchCondition = new tSearchCondition();
                        newSearchCondition.UserName = userName;
                        newSearchCondition.ListOfOrder = order;
                        newSearchCondition.SearchTitle = title;
                        db.tSearchCondition.InsertOnSubmit(newSearchCondition);
                        // This first submit makes the database assign InternalSearchConditionID,
                        // which is read back next and used as the foreign key for the items. The
                        // two submits are separate, so if the second fails, the header row is
                        // already written.
                        db.SubmitChanges();
                        int conditionID = newSearchCondition.InternalSearchConditionID;

                        // Item ListOfOrder starts at 1 and follows the list order.
                        int count = 1;
                        foreach (var item in searchConditon)
                        {
                            var newItemCondition = new tSearchConditionItem();
                            newItemCondition.InternalSearchConditionID = conditionID;
                            newItemCondition.ListOfOrder = count;
                            newItemCondition.MainItem = item.MainItem;
                            newItemCondition.SubItem = (byte)item.SubItem;
                            newItemCondition.Value = item.Value == null ? null : Convert.ToString(item.Value, CultureInfo.InvariantCulture);
                            db.tSearchConditionItem.InsertOnSubmit(newItemCondition);
                            count++;
                        }
                        db.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
                    }
                }
                _result = SqlResult.Ok;
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.SetPOSSearchConditionInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                _result = SqlResult.SetSearchErr;
            }
        }

        /// <summary>
        /// SortedList enumerates its values in ascending key order. Each condition ID gets
        /// ListOfOrder 1, 2, 3… by position, regardless of the key values. For example, {5: 42, 2:
        /// 17} gives ID 17 order 1 and ID 42 order 2.
        /// </summary>
        public void SetPOSSearchConditionOrderInfo(SortedList<byte, int> orderList)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetPOSSearchConditionInfo()");
            _result = SqlResult.Non;
            try
            {
                using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    db.CommandTimeout = _commandTimeout;
                    byte count = 1;
                    foreach (var id in orderList.Values)
                    {
                        int internalSearchConditionID = id;
                        var linqQuery = from scDB in db.tSearchCondition
                                        where (scDB.InternalSearchConditionID == internalSearchConditionID)
                                            select new { scDB };
                        //更新
                        foreach (var data in linqQuery)
                        {
                            // An ID with no matching row updates nothing, but it still uses up a
                            // position number.
                            data.scDB.ListOfOrder = count;
                        }
                        // Each ID is submitted on its own, so a failure partway through leaves
                        // earlier IDs already renumbered.
                        db.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
                        count++;
                    }
                }
                _result = SqlResult.Ok;
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.GetPOSSearchConditionInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                _result = SqlResult.SetSearchErr;
            }
        }

        /// <summary>
        /// Inserts or updates the note for this user and transaction. Returns true only after the
        /// submit succeeds; Result gives the reason when it returns false.
        /// </summary>
        public bool SetPOSMemoInfo(string userName, int internalTransactionID, string notes)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.SetPOSMemoInfo()");
            _result = SqlResult.Non;
            bool ret = false;
            try
            {
                //3ヶ月以内の場合
                if (CheckTransaction(internalTransactionID))
                {
                    using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                    {
                        db.CommandTimeout = _commandTimeout;
                        //検索
                        var linqQuery = from noteDB in db.tNote
                                        where (noteDB.UserName == userName &&
                                               noteDB.InternalTransactionID == internalTransactionID)
                                               select new { noteDB };
                        // Stays true only if no existing note matched, in which case a new row is
                        // inserted below instead of updated.
                        bool isNew = true;
                        //更新
                        foreach (var data in linqQuery)
                        {
                            isNew = false;
                            data.noteDB.Notes = notes;
                        }
                        //insert
                        if (isNew)
                        {
                            var newData = new tNote();
                            newData.UserName = userName;
                            newData.InternalTransactionID = internalTransactionID;
                            newData.Notes = notes;
                            db.tNote.InsertOnSubmit(newData);
                        }
                        db.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
                        ret = true;
                    }
                    _result = SqlResult.Ok;
                }
                else
                {
                    APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.SetPOSMemoInfo()" +
                        " InternalTransactionID:" + internalTransactionID + " was not found.");
                    // The transaction ID is not in tTransaction: nothing is written, false is
                    // returned, and Result gets the over-three-month code.
                    _result = SqlResult.NotesOver3MonthErr;
                }
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.SetPOSMemoInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                _result = SqlResult.SetNotesErr;
            }
            return ret;
        }

        #endregion

        #region 削除メソッド

        public void DeleteSeachConditionInfo(int internalSearchConditionID)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.DeleteSeachCondition() target id = " + internalSearchConditionID);
            _result = SqlResult.Non;
            try
            {
                using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    db.CommandTimeout = _commandTimeout;
                    var scDBTable = db.tSearchCondition;
                    System.Linq.Expressions.Expression<Func<tSearchCondition, IEnumerable<tSearchConditionItem>>> table =
                        scDB => db.tSearchConditionItem;

                    var items = scDBTable.SelectMany(table, (scDB, scItemDB) => new { scDB, scItemDB });
                    // Uses the same cross pairing filtered by ID as the update path. It yields one
                    // pair per item row of the condition.
                    var linqQuery = from t0 in
                                         (from t1 in items
                                          where (t1.scDB.InternalSearchConditionID == internalSearchConditionID &&
                                                 t1.scItemDB.InternalSearchConditionID == internalSearchConditionID)
                                          select t1)
                                    select new { scDB = t0.scDB, scItemDB = t0.scItemDB };
                    //削除データ取得
                    tSearchCondition deleteConditionData = null;
                    List<tSearchConditionItem> deleteItemData = new List<tSearchConditionItem>();
                    foreach (var data in linqQuery)
                    {
                        deleteConditionData = data.scDB;
                        deleteItemData.Add(data.scItemDB);
                    }
                    //削除データがある場合
                    if (deleteConditionData != null)
                    {
                        foreach (var item in deleteItemData)
                        {
                            db.tSearchConditionItem.DeleteOnSubmit(item);
                        }
                        // Items are removed in a first submit and the header in a second, so no
                        // item row still refers to the header when it is removed.
                        db.SubmitChanges();

                        db.tSearchCondition.DeleteOnSubmit(deleteConditionData);
                        db.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
                    }
                }
                _result = SqlResult.Ok;
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.GetPOSSearchResultInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                _result = SqlResult.SetSearchErr;
            }
        }

        /// <summary>
        /// Deletes every note of this user for the transaction. Returns true even when none
        /// existed, provided the transaction row exists.
        /// </summary>
        public bool DeletePOSMemoInfo(string userName, int internalTransactionID)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.SetPOSMemoInfo()");
            _result = SqlResult.Non;
            bool ret = false;
            try
            {
                //3ヶ月以内の場合
                if (CheckTransaction(internalTransactionID))
                {
                    using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                    {
                        db.CommandTimeout = _commandTimeout;
                        //存在確認
                        var linqQuery = from noteDB in db.tNote
                                        where (noteDB.UserName == userName &&
                                               noteDB.InternalTransactionID == internalTransactionID)
                                               select new { noteDB };
                        //削除
                        foreach (var data in linqQuery)
                        {
                            db.tNote.DeleteOnSubmit(data.noteDB);
                        }
                        // When nothing matched, this submit has no changes to send.
                        db.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
                        ret = true;
                    }
                    _result = SqlResult.Ok;
                }
                else
                {
                    APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.SetPOSMemoInfo()" +
                        " InternalTransactionID:" + internalTransactionID + " was not found.");
                    // Same code as the write path: the transaction ID was not found, and false is
                    // returned.
                    _result = SqlResult.NotesOver3MonthErr;
                }
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.SetPOSMemoInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                _result = SqlResult.SetNotesErr;
            }
            return ret;
        }

        #endregion

        #region 確認メソッド

        public bool CheckPOSRegUserInfo(string userName)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.CheckPOSRegUserInfo()");
            _result = SqlResult.Non;
            try
            {
                using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    db.CommandTimeout = _commandTimeout;
                    var linqQuery = from regUserDB in db.tRegisteredUser
                                        where (regUserDB.UserName == userName)
                                       select new { regUserDB };

                    //クエリ実行
                    foreach (var data in linqQuery)
                    {
                        // Returns true as soon as one row matches, leaving Result at Non. A false
                        // return can mean "not registered" (Result Ok) or a failure (GetUserErr),
                        // so callers check Result to tell the two apart.
                        return true;
                    }
                }
                _result = SqlResult.Ok;
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.GetPOSSearchResultInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                _result = SqlResult.GetUserErr;
            }
            return false;
        }

        public int CheckSearchConditionCount(string userName)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.CheckSearchConditionTitle()");
            _result = SqlResult.Non;
            try
            {
                int count = 0;
                using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    db.CommandTimeout = _commandTimeout;
                    var linqQuery = from scDB in db.tSearchCondition
                                        where (scDB.UserName == userName)
                                           select new { scDB };
                    //クエリ実行
                    count = linqQuery.Count();
                }
                _result = SqlResult.Ok;
                return count;
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.GetPOSSearchResultInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                _result = SqlResult.GetSearchErr;
            }
            // -1 is returned only on failure and comes with GetSearchErr. A user with no
            // conditions gets 0 with Ok.
            return -1;
        }
        public bool CheckSearchConditionTitle(string userName, int internalSearchConditionID, string title)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.CheckSearchConditionTitle()");
            _result = SqlResult.Non;
            try
            {
                using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    db.CommandTimeout = _commandTimeout;
                    // Excluding the condition's own ID lets a rename keep its current title.
                    // Passing 0 for a new condition excludes only a row with ID 0, so in practice
                    // every existing title of the user is checked.
                    var linqQuery = from scDB in db.tSearchCondition
                                        where (scDB.UserName == userName &&
                                               scDB.InternalSearchConditionID != internalSearchConditionID &&
                                               scDB.SearchTitle == title)
                                           select new { scDB };
                    //クエリ実行
                    foreach (var data in linqQuery)
                    {
                        _result = SqlResult.Ok;
                        return true;
                    }
                }
                _result = SqlResult.Ok;
            }
            catch (Exception ex)
            {
                APLog.Print(LogCategory.POS, APLog.LogLevel.WARN,
                            "SqlPOSDeviceInfo.GetPOSSearchResultInfo() Message = " + ex.Message +
                            ", StackTrace = " + ex.StackTrace);
                _result = SqlResult.GetSearchErr;
            }
            // False means no clash, or a failure when Result is GetSearchErr.
            return false;
        }

        #endregion

        #region 私用メソッド

        /// <summary>
        /// SqlConnection文字列作成
        /// </summary>
        /// <param name="server">接続先のSql Server</param>
        /// <param name="userID">接続に使用するユーザID</param>
        /// <param name="pass">接続に使用するパスワード</param>
        /// <param name="timeoutSec">接続のタイムアウト時間(sec)</param>
        /// <returns>Sql Server接続文字列</returns>
        private string GetSqlConnectionString(string server, string userID, SecureString pass, int timeoutSec)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetSqlConnectionString() " +
                                                                "DataSource = " + server +
                                                                ", UserID = " + userID);
            // Targets the named instance TRANSACTIONDB on the given host, with a catalog of the
            // same name, using SQL authentication. For example, host "pos01" gives DataSource
            // "pos01\TRANSACTIONDB". ConnectTimeout is in seconds.
            var cb = new SqlConnectionStringBuilder
            {
                DataSource = server + @"\TRANSACTIONDB",
                InitialCatalog = "TRANSACTIONDB",
                IntegratedSecurity = false,
                UserID = userID,
                Password = SecureStringConverter.Decode(pass),
                ConnectTimeout = timeoutSec
            };
            return cb.ToString();
        }

        private int GetSearchTypeFromString(string str)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.GetSearchTypeFromString() Target = " + str);
            // The both-ends test must come first; otherwise "*abc*" would match the single-star
            // branches. A lone "*" both starts and ends with a star, so it yields PartMatch. A
            // null str throws at StartsWith.
            if (str.StartsWith("*") && str.EndsWith("*"))
            {
                return (int)SearchType.PartMatch;
            }
            if (str.StartsWith("*"))
            {
                return (int)SearchType.BackwardMatch;
            }
            if (str.EndsWith("*"))
            {
                return (int)SearchType.ForwardMatch;
            }
            // Exactly one '?' splits into two parts, so "a?b" yields ExtendMatch, while "a?b?c"
            // and "abc" fall through to CompleteMatch.
            if (str.Split('?').Length == 2)
            {
                //条件付後方一致検索
                return (int)SearchType.ExtendMatch;
            }
            //完全一致
            return (int)SearchType.CompleteMatch;
        }

        /// <summary>
        /// Reports whether tTransaction holds the given ID, using its own short-lived context.
        /// Exceptions are not caught here; they surface in the calling method's catch block.
        /// </summary>
        private bool CheckTransaction(int internalTransactionID)
        {
            APLog.Print(LogCategory.POS, APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.CheckTransaction() InternalTransactionID = " + internalTransactionID);
            using (var db = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
            {
                db.CommandTimeout = _commandTimeout;
                var linqQuery = from transactionDB in db.tTransaction
                                    where (transactionDB.InternalTransactionID == internalTransactionID)
                                    select new { transactionDB };
                //クエリ実行
                foreach (var data in linqQuery)
                {
                    // Any matching row is enough; the row's contents are never read.
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
