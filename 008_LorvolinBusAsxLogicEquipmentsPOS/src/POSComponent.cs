/*
 * Represents a POS terminal as a stand-alone piece of equipment and supplies the search-condition
 * tables used to query its transactions. Load first lets the base class load, then SetPOSInfo
 * copies connection settings for the same ID from the ASDB remote object and the system settings
 * into inherited fields. The two static methods share one numbering: a main ID from 0 to 36
 * selects one of the RESRC_KEY constants. GetSearchConditionLineup turns the configured IDs into
 * display text paired with a value type. GetDefaultSearchCondition turns the configured defaults
 * into condition models keyed by resource key and sorted by their order byte. The video hooks
 * required by the base class do nothing, and disposal only logs.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Utility.Constant;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.POSTransaction;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
    /// <summary>
    /// Only _catalogName is declared here; the other underscore fields written by SetPOSInfo are
    /// inherited. The RESRC_KEY constants serve two purposes. GetSearchConditionLineup uses them as
    /// keys into the caller's display-text dictionary, and GetDefaultSearchCondition stores them
    /// directly as MainItem values.
    /// </summary>
    public class POSComponent : IndependEquipment, IDisposable
    {
        #region RESRCキー

        /// <summary>RESRCキー(全取引)</summary>
        public const string RESRC_KEY_ALL_TRANSACTIONS = "POS_SEARCH_CONDITION_ALL_TRANSACTIONS";

        /// <summary>RESRCキー(取引額合計)</summary>
        public const string RESRC_KEY_ALL_AMOUNT = "POS_SEARCH_CONDITION_ALL_AMOUNT";

        /// <summary>RESRCキー(商品コード)</summary>
        public const string RESRC_KEY_PRODUCT_CODE = "POS_SEARCH_CONDITION_PRODUCT_CODE";

        /// <summary>RESRCキー(商品名)</summary>
        public const string RESRC_KEY_PRODUCT_DESCRIPTION = "POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION";

        /// <summary>RESRCキー(担当者ID)</summary>
        public const string RESRC_KEY_OPERATOR_ID = "POS_SEARCH_CONDITION_OPERATOR_ID";

        /// <summary>RESRCキー(担当者名)</summary>
        public const string RESRC_KEY_OPERATOR_NAME = "POS_SEARCH_CONDITION_OPERATOR_NAME";

        /// <summary>RESRCキー(端末ID)</summary>
        public const string RESRC_KEY_TERMINAL = "POS_SEARCH_CONDITION_TERMINAL";

        /// <summary>RESRCキー(取引ID)</summary>
        public const string RESRC_KEY_TRANSACTION_ID = "POS_SEARCH_CONDITION_TRANSACTION_ID";

        /// <summary>RESRCキー(顧客ID)</summary>
        public const string RESRC_KEY_CUSTOMER_ID = "POS_SEARCH_CONDITION_CUSTOMER_ID";

        /// <summary>RESRCキー(部門名)</summary>
        public const string RESRC_KEY_DEPARTMENT_NAME = "POS_SEARCH_CONDITION_DEPARTMENT_NAME";

        /// <summary>RESRCキー(部門ID)</summary>
        public const string RESRC_KEY_DEPARTMENT_ID = "POS_SEARCH_CONDITION_DEPARTMENT_ID";

        /// <summary>RESRCキー(金額)</summary>
        public const string RESRC_KEY_AMOUNT = "POS_SEARCH_CONDITION_AMOUNT";

        /// <summary>RESRCキー(支払方法)</summary>
        public const string RESRC_KEY_TENDER_TYPE = "POS_SEARCH_CONDITION_TENDER_TYPE";

        /// <summary>RESRCキー(取引種別)</summary>
        public const string RESRC_KEY_TRANSACTION_TYPE = "POS_SEARCH_CONDITION_TRANSACTION_TYPE";

        /// <summary>RESRCキー(CASH)</summary>
        public const string RESRC_KEY_CASH = "POS_SEARCH_CONDITION_CASH";

        /// <summary>RESRCキー(CREDIT_CARD)</summary>
        public const string RESRC_KEY_CREDIT_CARD = "POS_SEARCH_CONDITION_CREDIT_CARD";

        /// <summary>RESRCキー(CHEQUE)</summary>
        public const string RESRC_KEY_CHEQUE = "POS_SEARCH_CONDITION_CHEQUE";

        /// <summary>RESRCキー(EFTPOS)</summary>
        public const string RESRC_KEY_EFTPOS = "POS_SEARCH_CONDITION_EFTPOS";

        /// <summary>RESRCキー(GIFT_CARD)</summary>
        public const string RESRC_KEY_GIFT_CARD = "POS_SEARCH_CONDITION_GIFT_CARD";

        /// <summary>RESRCキー(INCOME_SUPPORT)</summary>
        public const string RESRC_KEY_INCOME_SUPPORT = "POS_SEARCH_CONDITION_INCOME_SUPPORT";

        /// <summary>RESRCキー(CLUB_CARD)</summary>
        public const string RESRC_KEY_CLUB_CARD = "POS_SEARCH_CONDITION_CLUB_CARD";

        /// <summary>RESRCキー(取引状態(中断))</summary>
        public const string RESRC_KEY_SUSPEND = "POS_SEARCH_CONDITION_SUSPEND";

        /// <summary>RESRCキー(取引状態(価格照会))</summary>
        public const string RESRC_KEY_PRICE_INQUIRY = "POS_SEARCH_CONDITION_PRICE_INQUIRY";

        /// <summary>RESRCキー(取引状態(VOID))</summary>
        public const string RESRC_KEY_VOID = "POS_SEARCH_CONDITION_VOID";

        /// <summary>RESRCキー(取引状態(STAFF_PURCHASE))</summary>
        public const string RESRC_KEY_STAFF_PURCHASE = "POS_SEARCH_CONDITION_STAFF_PURCHASE";

        /// <summary>RESRCキー(取引状態(TRAINING))</summary>
        public const string RESRC_KEY_TRAINING = "POS_SEARCH_CONDITION_TRAINING";

        /// <summary>RESRCキー(取引状態(REFUND))</summary>
        public const string RESRC_KEY_REFUND = "POS_SEARCH_CONDITION_REFUND";

        /// <summary>RESRCキー(取引状態(SIGN_ON))</summary>
        public const string RESRC_KEY_SIGN_ON = "POS_SEARCH_CONDITION_SIGN_ON";

        /// <summary>RESRCキー(取引状態(SIGN_OFF))</summary>
        public const string RESRC_KEY_SIGN_OFF = "POS_SEARCH_CONDITION_SIGN_OFF";

        /// <summary>RESRCキー(取引状態(CANCELED_ORDER))</summary>
        public const string RESRC_KEY_CANCELED_ORDER = "POS_SEARCH_CONDITION_CANCELED_ORDER";

        /// <summary>RESRCキー(取引状態(PURCHASE))</summary>
        public const string RESRC_KEY_PURCHASE = "POS_SEARCH_CONDITION_PURCHASE";

        /// <summary>RESRCキー(取引状態(CASH_OUT))</summary>
        public const string RESRC_KEY_CASH_OUT = "POS_SEARCH_CONDITION_CASH_OUT";

        /// <summary>RESRCキー(取引状態(AGE_RESTRICTION))</summary>
        public const string RESRC_KEY_AGE_RESTRICTION = "POS_SEARCH_CONDITION_AGE_RESTRICTION";

        /// <summary>RESRCキー(取引メモ欄)</summary>
        public const string RESRC_KEY_NOTE = "POS_SEARCH_CONDITION_NOTE";

        /// <summary>RESRCキー(キャンセル金額)</summary>
        public const string RESRC_KEY_VOID_AMOUNT = "POS_SEARCH_CONDITION_VOID_AMOUNT";

        /// <summary>RESRCキー(返品金額)</summary>
        public const string RESRC_KEY_REFUND_AMOUNT = "POS_SEARCH_CONDITION_REFUND_AMOUNT";
        /// <summary>RESRCキー(レシート替えデータ)</summary>
        public const string RESRC_KEY_RECEIPT_DATA_TEXT = "POS_SEARCH_CONDITION_RECEIPT_DATA_TEXT";

        /// <summary>RESRCキー(POS処理開始)</summary>
        public const string RESRC_KEY_START_TIME = "POS_SEARCH_CONDITION_START_TIME";
        /// <summary>RESRCキー(POS処理終了)</summary>
        public const string RESRC_KEY_END_TIME = "POS_SEARCH_CONDITION_END_TIME";
        #endregion

        #region フィールド
        /// <summary>
        /// Assigned only in SetPOSInfo, so it remains null until Load has run; exposed read-only
        /// through CatalogName.
        /// </summary>
        string _catalogName;
        #endregion

        #region プロパティ

        /// <summary>機器種別</summary>
        public EquipmentType EquipmentType
        {
            get
            {
                // Returns the inherited _equipmentType; nothing in this class assigns it, so its
                // value depends entirely on the base class.
                return this._equipmentType;
            }
        }
        /// <summary>カタログ名</summary>
        public string CatalogName
        {
            get
            {
                // Null before Load; afterwards the CatalogName of the equipment record fetched in
                // SetPOSInfo.
                return _catalogName;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 機器情報を取得します。
        /// </summary>
        /// <param name="id">拠点ID</param>
        /// <param name="equipmentType">機器種別</param>
        /// <param name="version">バージョン</param>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // The base load must run first, because SetPOSInfo then overwrites the inherited
            // connection fields with values from the equipment record for the same ID.
            base.Load(id, equipmentType, version);
            //POSコンポーネントは機器種別固有情報がないので、SetPOSInfo()処理のみ実施

            SetPOSInfo(id);
        }

        /// <summary>
        /// POS equipment has no video, so this always returns null and creates no control. Any
        /// caller that uses the result has to handle null.
        /// </summary>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            return null;
        }

        /// <summary>
        /// Empty override: no event handler is removed, and the arguments, including a null
        /// activeX, are ignored.
        /// </summary>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }

        /// <summary>
        /// Empty override: no event handler is attached, whatever control or camera ID is passed.
        /// </summary>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }

        /// <summary>
        /// POS検索条件の一覧を取得します。
        /// </summary>
        /// <param name="culture">CultureInfo</param>
        /// <param name="dic">Dictionary</param>
        /// <returns>Dictionary</returns>
        public static Dictionary<string, Type> GetSearchConditionLineup(string culture, Dictionary<string, string> dic)
        {
            // Builds a map from display label to value type for each main ID in the lineup for the
            // culture. Each label is dic's text for the matching RESRC_KEY constant. The types
            // are: null for all transactions, decimal for amounts, string for free text, long for
            // IDs, List<string> for department, tender and transaction-type choices, and bool for
            // flags. dic must contain the key for every ID the lineup yields, otherwise the
            // Dictionary indexer throws KeyNotFoundException.
            Dictionary<string, Type> list = new Dictionary<string, Type>();

            // Only the values of the lineup collection are read, and each is treated as a main ID.
            // Its keys play no part in the result.
            foreach (int main in SearchConditionLineupManager.Instance.GetLineupInfo(culture).Values)
            {
                #region デバッグログ
                // Logged for every ID before classification, so an unknown ID appears twice in the
                // debug log: once here and once in the default branch.
                APLog.Print("Pos", APLog.LogLevel.Debug, "POSComponent.GetDefaultSearchCondition() Main = " + main);
                #endregion デバッグログ

                // メインID = 順番
                switch (main)
                {
                    // 全取引

                    case 0:
                        // The ContainsKey guard turns a repeated ID into a no-op instead of an
                        // ArgumentException from Add, and the first occurrence keeps its entry. It
                        // also drops a later ID whose label in dic equals an earlier one's. For
                        // example, if two resource keys both map to "Amount", only the first ID in
                        // the lineup produces an entry.
                        if (!list.ContainsKey(dic[RESRC_KEY_ALL_TRANSACTIONS]))
                        {
                            // A null type marks a condition with no value to enter.
                            list.Add(dic[RESRC_KEY_ALL_TRANSACTIONS], null);
                        }
                        break;
                    // 取引額合計
                    case 1:
                        if (!list.ContainsKey(dic[RESRC_KEY_ALL_AMOUNT]))
                        {
                            // Amount totals, like the amount, void amount and refund amount
                            // conditions, are typed decimal.
                            list.Add(dic[RESRC_KEY_ALL_AMOUNT], typeof(decimal));
                        }
                        break;
                    // 商品コード
                    case 2:
                        if (!list.ContainsKey(dic[RESRC_KEY_PRODUCT_CODE]))
                        {
                            // Product code, product description, operator name, note and receipt
                            // text are all typed string.
                            list.Add(dic[RESRC_KEY_PRODUCT_CODE], typeof(string));
                        }
                        break;
                    // 商品名
                    case 3:
                        if (!list.ContainsKey(dic[RESRC_KEY_PRODUCT_DESCRIPTION]))
                        {
                            list.Add(dic[RESRC_KEY_PRODUCT_DESCRIPTION], typeof(string));
                        }
                        break;
                    // 担当者ID
                    case 4:
                        if (!list.ContainsKey(dic[RESRC_KEY_OPERATOR_ID])) 
                        {
                            // Operator, terminal, transaction and customer IDs are all typed long
                            // in this map.
                            list.Add(dic[RESRC_KEY_OPERATOR_ID], typeof(long));
                        }
                        break;
                    // 担当者名
                    case 5:
                        if (!list.ContainsKey(dic[RESRC_KEY_OPERATOR_NAME])) 
                        {
                            list.Add(dic[RESRC_KEY_OPERATOR_NAME], typeof(string));
                        }
                        break;
                    // 端末ID
                    case 6:
                        if (!list.ContainsKey(dic[RESRC_KEY_TERMINAL])) 
                        {
                            list.Add(dic[RESRC_KEY_TERMINAL], typeof(long));
                        }
                        break;
                    // 取引ID
                    case 7:
                        if (!list.ContainsKey(dic[RESRC_KEY_TRANSACTION_ID])) 
                        {
                            list.Add(dic[RESRC_KEY_TRANSACTION_ID], typeof(long));
                        }
                        break;
                    // 顧客ID
                    case 8:
                        if (!list.ContainsKey(dic[RESRC_KEY_CUSTOMER_ID]))
                        {
                            list.Add(dic[RESRC_KEY_CUSTOMER_ID], typeof(long));
                        }
                        break;
                    // 部門名
                    case 9:
                        if (!list.ContainsKey(dic[RESRC_KEY_DEPARTMENT_NAME]))
                        {
                            // Department name and ID, tender type and transaction type are typed
                            // List<string>, so their value is a list of strings rather than a
                            // single one.
                            list.Add(dic[RESRC_KEY_DEPARTMENT_NAME], typeof(List<string>));
                        }
                        break;
                    // 部門ID
                    case 10:
                        if (!list.ContainsKey(dic[RESRC_KEY_DEPARTMENT_ID]))
                        {
                            list.Add(dic[RESRC_KEY_DEPARTMENT_ID], typeof(List<string>));
                        }
                        break;
                    // 金額
                    case 11:
                        if (!list.ContainsKey(dic[RESRC_KEY_AMOUNT])) 
                        {
                            list.Add(dic[RESRC_KEY_AMOUNT], typeof(decimal));
                        }
                        break;
                    // 支払方法
                    case 12:
                        if (!list.ContainsKey(dic[RESRC_KEY_TENDER_TYPE])) 
                        {
                            list.Add(dic[RESRC_KEY_TENDER_TYPE], typeof(List<string>));
                        }
                        break;
                    // 取引種別
                    case 13:
                        if (!list.ContainsKey(dic[RESRC_KEY_TRANSACTION_TYPE]))
                        {
                            list.Add(dic[RESRC_KEY_TRANSACTION_TYPE], typeof(List<string>));
                        }
                        break;
                    // 現金
                    case 14:
                        if (!list.ContainsKey(dic[RESRC_KEY_CASH]))
                        {
                            // IDs 14 to 32 (tender kinds and transaction states) are all typed
                            // bool.
                            list.Add(dic[RESRC_KEY_CASH], typeof(bool));
                        }
                        break;
                    // クレジットカード
                    case 15:
                        if (!list.ContainsKey(dic[RESRC_KEY_CREDIT_CARD]))
                        {
                            list.Add(dic[RESRC_KEY_CREDIT_CARD], typeof(bool));
                        }
                        break;
                    // 小切手
                    case 16:
                        if (!list.ContainsKey(dic[RESRC_KEY_CHEQUE])) 
                        {
                            list.Add(dic[RESRC_KEY_CHEQUE], typeof(bool));
                        }
                        break;
                    // EFTPOS
                    case 17:
                        if (!list.ContainsKey(dic[RESRC_KEY_EFTPOS]))
                        {
                            list.Add(dic[RESRC_KEY_EFTPOS], typeof(bool));
                        }
                        break;
                    // ギフトカード
                    case 18:
                        if (!list.ContainsKey(dic[RESRC_KEY_GIFT_CARD]))
                        {
                            list.Add(dic[RESRC_KEY_GIFT_CARD], typeof(bool));
                        }
                        break;
                    // INCOME_SUPPORT
                    case 19:
                        if (!list.ContainsKey(dic[RESRC_KEY_INCOME_SUPPORT])) 
                        {
                            list.Add(dic[RESRC_KEY_INCOME_SUPPORT], typeof(bool));
                        }
                        break;
                    // クラブカード
                    case 20:
                        if (!list.ContainsKey(dic[RESRC_KEY_CLUB_CARD]))
                        {
                            list.Add(dic[RESRC_KEY_CLUB_CARD], typeof(bool));
                        }
                        break;
                    // 取引状態(中断)
                    case 21:
                        if (!list.ContainsKey(dic[RESRC_KEY_SUSPEND]))
                        {
                            list.Add(dic[RESRC_KEY_SUSPEND], typeof(bool));
                        }
                        break;
                    // 取引状態(価格照会)
                    case 22:
                        if (!list.ContainsKey(dic[RESRC_KEY_PRICE_INQUIRY]))
                        {
                            list.Add(dic[RESRC_KEY_PRICE_INQUIRY], typeof(bool));
                        }
                        break;
                    // 取引状態(VOID)
                    case 23:
                        if (!list.ContainsKey(dic[RESRC_KEY_VOID]))
                        {
                            list.Add(dic[RESRC_KEY_VOID], typeof(bool));
                        }
                        break;
                    // 取引状態(STAFF_PURCHASE)
                    case 24:
                        if (!list.ContainsKey(dic[RESRC_KEY_STAFF_PURCHASE]))
                        {
                            list.Add(dic[RESRC_KEY_STAFF_PURCHASE], typeof(bool));
                        }
                        break;
                    // 取引状態(TRAINING)
                    case 25:
                        if (!list.ContainsKey(dic[RESRC_KEY_TRAINING]))
                        {
                            list.Add(dic[RESRC_KEY_TRAINING], typeof(bool));
                        }
                        break;
                    // 取引状態(REFUND)
                    case 26:
                        if (!list.ContainsKey(dic[RESRC_KEY_REFUND]))
                        {
                            list.Add(dic[RESRC_KEY_REFUND], typeof(bool));
                        }
                        break;
                    // 取引状態(SIGN_ON)
                    case 27:
                        if (!list.ContainsKey(dic[RESRC_KEY_SIGN_ON]))
                        {
                            list.Add(dic[RESRC_KEY_SIGN_ON], typeof(bool));
                        }
                        break;
                    // 取引状態(SIGN_OFF)
                    case 28:
                        if (!list.ContainsKey(dic[RESRC_KEY_SIGN_OFF]))
                        {
                            list.Add(dic[RESRC_KEY_SIGN_OFF], typeof(bool));
                        }
                        break;
                    // 取引状態(CANCELED_ORDER)
                    case 29:
                        if (!list.ContainsKey(dic[RESRC_KEY_CANCELED_ORDER]))
                        {
                            list.Add(dic[RESRC_KEY_CANCELED_ORDER], typeof(bool));
                        }
                        break;
                    // 取引状態(PURCHASE)
                    case 30:
                        if (!list.ContainsKey(dic[RESRC_KEY_PURCHASE]))
                        {
                            list.Add(dic[RESRC_KEY_PURCHASE], typeof(bool));
                        }
                        break;
                    // 取引状態(CASH_OUT)
                    case 31:
                        if (!list.ContainsKey(dic[RESRC_KEY_CASH_OUT]))
                        {
                            list.Add(dic[RESRC_KEY_CASH_OUT], typeof(bool));
                        }
                        break;
                    //取引状態(AGE_RESTRICTION)
                    case 32:
                        if (!list.ContainsKey(dic[RESRC_KEY_AGE_RESTRICTION])) 
                        {
                            list.Add(dic[RESRC_KEY_AGE_RESTRICTION], typeof(bool));
                        }
                        break;
                    // 取引メモ欄
                    case 33:
                        if (!list.ContainsKey(dic[RESRC_KEY_NOTE]))
                        {
                            list.Add(dic[RESRC_KEY_NOTE], typeof(string));
                        }
                        break;
                    // キャンセル金額
                    case 34:
                        if (!list.ContainsKey(dic[RESRC_KEY_VOID_AMOUNT])) 
                        {
                            list.Add(dic[RESRC_KEY_VOID_AMOUNT], typeof(decimal));
                        }
                        break;
                    // 返品金額
                    case 35:
                        if (!list.ContainsKey(dic[RESRC_KEY_REFUND_AMOUNT]))
                        {
                            list.Add(dic[RESRC_KEY_REFUND_AMOUNT], typeof(decimal));
                        }
                        break;
                    // レシート替えデータ
                    case 36:
                        if (!list.ContainsKey(dic[RESRC_KEY_RECEIPT_DATA_TEXT]))
                        {
                            list.Add(dic[RESRC_KEY_RECEIPT_DATA_TEXT], typeof(string));
                        }
                        break;
                    // Any ID outside 0 to 36 is logged and skipped, so the result can have fewer
                    // entries than the lineup. An empty lineup gives an empty dictionary.
                    default:
                        APLog.Print("Pos", APLog.LogLevel.Debug, "POSComponent.GetDefaultSearchCondition() " + main + " is unknown ID.");
                        break;
                }
            }
            // A new dictionary is built on each call, so callers may modify it freely.
            return list;
        }

        /// <summary>
        /// POS検索条件のデフォルト情報を取得します。
        /// </summary>
        /// <param name="culture">CultureInfo</param>
        /// <returns>SortedList<byte, POSSearchConditionModel></returns>
        public static SortedList<byte, POSSearchConditionModel> GetDefaultSearchCondition(string culture)
        {
            // Reads the configured defaults for the culture and turns each one into a
            // POSSearchConditionModel. Each model holds a title and one item per recognised
            // sub-condition. The models are collected in a SortedList keyed by the default's Order
            // byte.
            APLog.Print("Pos", APLog.LogLevel.Information, "POSComponent.GetDefaultSearchCondition()");

            // The Order byte is the key, so enumeration is ascending by Order whatever sequence
            // the manager returns. The key range is 0 to 255.
            SortedList<byte, POSSearchConditionModel> list = new SortedList<byte, POSSearchConditionModel>();

            // Each configured default becomes one model. Its Title is copied unchanged.
            foreach (DefaultSearchCondition item in DefaultSearchConditionManager.Instance.GetDefaultInfo(culture))
            {
                POSSearchConditionModel search = new POSSearchConditionModel();

                search.Title = item.Title;

                // Each sub-condition is classified by its Main ID, then by its Sub ID.
                foreach (DefaultSearchConditionItem st in item.Items)
                {

                    #region デバッグログ
                    APLog.Print("Pos", APLog.LogLevel.Debug, "POSComponent.GetDefaultSearchCondition() Main = " + st.Main);
                    #endregion デバッグログ

                    // A fresh item is made for each sub-condition. Where a case below does not
                    // assign Value, it keeps whatever initial value POSSearchConditionItemModel
                    // gives it.
                    POSSearchConditionItemModel conditionItem = new POSSearchConditionItemModel();

                    // メインID = 順番
                    switch (st.Main)
                    {
                        // 全取引
                        case 0:
                            // Unlike GetSearchConditionLineup, MainItem here holds the RESRC_KEY
                            // constant itself, not its display text. The all-transactions
                            // condition stores no value.
                            conditionItem.MainItem = RESRC_KEY_ALL_TRANSACTIONS;
                            break;
                        // 取引額合計
                        case 1:
                            conditionItem.MainItem = RESRC_KEY_ALL_AMOUNT;
                            decimal resultAmount;
                            // The middle dot, the katakana middle dot and the comma are rewritten
                            // to "." only for this validity test; the stored value is the original
                            // text. For example, "1,5" is tested as "1.5". If decimal.TryParse
                            // under the current culture accepts that, Value becomes "1,5";
                            // otherwise Value is left unassigned.
                            if (decimal.TryParse(st.Value.Replace("·", ".").Replace("・", ".").Replace(",", "."), out resultAmount))
                            {
                                conditionItem.Value = st.Value;
                            }
                            break;
                        // 商品コード
                        case 2:
                            conditionItem.MainItem = RESRC_KEY_PRODUCT_CODE;
                            // Free-text conditions such as product code and description copy the
                            // configured text without any check.
                            conditionItem.Value = st.Value;
                            break;
                        // 商品名
                        case 3:
                            conditionItem.MainItem = RESRC_KEY_PRODUCT_DESCRIPTION;
                            conditionItem.Value = st.Value;
                            break;
                        // 担当者ID
                        case 4:
                            conditionItem.MainItem = RESRC_KEY_OPERATOR_ID;
                            int resultOperatorID;
                            // Integer IDs go through the same rewrite. Any comma becomes a "."
                            // that int.TryParse rejects: "1,000" is tested as "1.000" and fails,
                            // so Value stays unassigned. "1000" passes and is stored as given.
                            if (int.TryParse(st.Value.Replace("·", ".").Replace("・", ".").Replace(",", "."), out resultOperatorID))
                            {
                                conditionItem.Value = st.Value;
                            }
                            break;
                        // 担当者名
                        case 5:
                            conditionItem.MainItem = RESRC_KEY_OPERATOR_NAME;
                            conditionItem.Value = st.Value;
                            break;
                        // 端末ID
                        case 6:
                            conditionItem.MainItem = RESRC_KEY_TERMINAL;
                            int resultTerminalID;
                            // Same test as the operator ID: only text that int.TryParse accepts
                            // after the rewrite is kept as Value.
                            if (int.TryParse(st.Value.Replace("·", ".").Replace("・", ".").Replace(",", "."), out resultTerminalID))
                            {
                                conditionItem.Value = st.Value;
                            }
                            break;
                        // 取引ID
                        case 7:
                            conditionItem.MainItem = RESRC_KEY_TRANSACTION_ID;
                            int resultTransactionID;
                            // Same int test as above; a value outside the int range also fails
                            // TryParse and is not stored.
                            if (int.TryParse(st.Value.Replace("·", ".").Replace("・", ".").Replace(",", "."), out resultTransactionID))
                            {
                                conditionItem.Value = st.Value;
                            }
                            break;
                        // 顧客ID
                        case 8:
                            conditionItem.MainItem = RESRC_KEY_CUSTOMER_ID;
                            int resultCustomerID;
                            // Same int test as above for the customer ID.
                            if (int.TryParse(st.Value.Replace("·", ".").Replace("・", ".").Replace(",", "."), out resultCustomerID))
                            {
                                conditionItem.Value = st.Value;
                            }
                            break;
                        // 部門名
                        case 9:
                            conditionItem.MainItem = RESRC_KEY_DEPARTMENT_NAME;
                            // Department, tender type and transaction type values are copied as
                            // the configured text; nothing here splits them into a list.
                            conditionItem.Value = st.Value;
                            break;
                        // 部門ID
                        case 10:
                            conditionItem.MainItem = RESRC_KEY_DEPARTMENT_ID;
                            conditionItem.Value = st.Value;
                            break;
                        // 金額
                        case 11:
                            conditionItem.MainItem = RESRC_KEY_AMOUNT;
                            decimal resultRealAmount;
                            // Same decimal test as the amount total: the separators are normalised
                            // for the check, but the original text is stored.
                            if (decimal.TryParse(st.Value.Replace("·", ".").Replace("・", ".").Replace(",", "."), out resultRealAmount))
                            {
                                conditionItem.Value = st.Value;
                            }
                            break;
                        // 支払方法
                        case 12:
                            conditionItem.MainItem = RESRC_KEY_TENDER_TYPE;
                            conditionItem.Value = st.Value;
                            break;
                        // 取引種別
                        case 13:
                            conditionItem.MainItem = RESRC_KEY_TRANSACTION_TYPE;
                            conditionItem.Value = st.Value;
                            break;
                        // 現金
                        case 14:
                            conditionItem.MainItem = RESRC_KEY_CASH;
                            // The flag conditions 14 to 32 copy the configured text unchanged;
                            // nothing here checks that it is a valid boolean.
                            conditionItem.Value = st.Value;
                            break;
                        // クレジットカード
                        case 15:
                            conditionItem.MainItem = RESRC_KEY_CREDIT_CARD;
                            conditionItem.Value = st.Value;
                            break;
                        // 小切手
                        case 16:
                            conditionItem.MainItem = RESRC_KEY_CHEQUE;
                            conditionItem.Value = st.Value;
                            break;
                        // EFTPOS
                        case 17:
                            conditionItem.MainItem = RESRC_KEY_EFTPOS;
                            conditionItem.Value = st.Value;
                            break;
                        // ギフトカード
                        case 18:
                            conditionItem.MainItem = RESRC_KEY_GIFT_CARD;
                            conditionItem.Value = st.Value;
                            break;
                        // INCOME_SUPPORT
                        case 19:
                            conditionItem.MainItem = RESRC_KEY_INCOME_SUPPORT;
                            conditionItem.Value = st.Value;
                            break;
                        // クラブカード
                        case 20:
                            conditionItem.MainItem = RESRC_KEY_CLUB_CARD;
                            conditionItem.Value = st.Value;
                            break;
                        // 取引状態(中断)
                        case 21:
                            conditionItem.MainItem = RESRC_KEY_SUSPEND;
                            conditionItem.Value = st.Value;
                            break;
                        // 取引状態(価格照会)
                        case 22:
                            conditionItem.MainItem = RESRC_KEY_PRICE_INQUIRY;
                            conditionItem.Value = st.Value;
                            break;
                        // 取引状態(VOID)
                        case 23:
                            conditionItem.MainItem = RESRC_KEY_VOID;
                            conditionItem.Value = st.Value;
                            break;
                        // 取引状態(STAFF_PURCHASE)
                        case 24:
                            conditionItem.MainItem = RESRC_KEY_STAFF_PURCHASE;
                            conditionItem.Value = st.Value;
                            break;
                        // 取引状態(TRAINING)
                        case 25:
                            conditionItem.MainItem = RESRC_KEY_TRAINING;
                            conditionItem.Value = st.Value;
                            break;
                        // 取引状態(REFUND)
                        case 26:
                            conditionItem.MainItem = RESRC_KEY_REFUND;
                            conditionItem.Value = st.Value;
                            break;
                        // 取引状態(SIGN_ON)
                        case 27:
                            conditionItem.MainItem = RESRC_KEY_SIGN_ON;
                            conditionItem.Value = st.Value;
                            break;
                        // 取引状態(SIGN_OFF)
                        case 28:
                            conditionItem.MainItem = RESRC_KEY_SIGN_OFF;
                            conditionItem.Value = st.Value;
                            break;
                        // 取引状態(CANCELED_ORDER)
                        case 29:
                            conditionItem.MainItem = RESRC_KEY_CANCELED_ORDER;
                            conditionItem.Value = st.Value;
                            break;
                        // 取引状態(PURCHASE)
                        case 30:
                            conditionItem.MainItem = RESRC_KEY_PURCHASE;
                            conditionItem.Value = st.Value;
                            break;
                        // 取引状態(CASH_OUT)
                        case 31:
                            conditionItem.MainItem = RESRC_KEY_CASH_OUT;
                            conditionItem.Value = st.Value;
                            break;
                        //取引状態(AGE_RESTRICTION)
                        case 32:
                            conditionItem.MainItem = RESRC_KEY_AGE_RESTRICTION;
                            conditionItem.Value = st.Value;
                            break;
                        // 取引メモ欄
                        case 33:
                            conditionItem.MainItem = RESRC_KEY_NOTE;
                            conditionItem.Value = st.Value;
                            break;
                        // キャンセル金額
                        case 34:
                            conditionItem.MainItem = RESRC_KEY_VOID_AMOUNT;
                            // Void and refund amounts are copied without the decimal test applied
                            // to cases 1 and 11.
                            conditionItem.Value = st.Value;
                            break;
                        // 返品金額
                        case 35:
                            conditionItem.MainItem = RESRC_KEY_REFUND_AMOUNT;
                            conditionItem.Value = st.Value;
                            break;
                        // レシート替えデータ
                        case 36:
                            conditionItem.MainItem = RESRC_KEY_RECEIPT_DATA_TEXT;
                            conditionItem.Value = st.Value;
                            break;
                        // An unknown main ID skips the rest of the loop body. The Sub switch does
                        // not run, the item is not added, and the model simply has one item fewer.
                        default:
                            continue;
                    }

                    // Sub chooses how the value is matched; IDs 1 to 6 map in order to the six
                    // SearchType members below.
                    switch (st.Sub)
                    {
                        case 1:
                            conditionItem.SubItem = SearchType.AcquireTransctionRecord;
                            break;
                        case 2:
                            conditionItem.SubItem = SearchType.AcquireTransactionsIncludeSpecifiedValue;
                            break;
                        case 3:
                            conditionItem.SubItem = SearchType.AcquireTransactionsIncludeSpecifiedValueOfCaseInsensitive;
                            break;
                        case 4:
                            conditionItem.SubItem = SearchType.AcquireTransactionsExcludeSpecifiedValue;
                            break;
                        case 5:
                            conditionItem.SubItem = SearchType.AcquireTransactionsExcludeSpecifiedValueOfCaseInsensitive;
                            break;
                        case 6:
                            conditionItem.SubItem = SearchType.AcquireSpecifiedValue;
                            break;
                        // 0 and any other unlisted number fall back to default(SearchType), the
                        // enum's zero value.
                        case 0:
                        default:
                            conditionItem.SubItem = default(SearchType);
                            break;
                    }

                    // Items keep the order of the configured sub-conditions, minus any skipped by
                    // the default branch above.
                    search.Items.Add(conditionItem);
                }
                // SortedList.Add throws ArgumentException if two defaults share the same Order.
                // Order must therefore be unique among the defaults returned for the culture.
                list.Add(item.Order, search);
            }
            // With no configured defaults the list is empty; a model whose sub-conditions were all
            // unknown is still added, with no items.
            return list;
        }

        /// <summary>
        /// 機器情報を設定します。
        /// </summary>
        /// <param name="EquipmentId">機器ID</param>
        private void SetPOSInfo(int EquipmentId)
        {
            // Copies one equipment record and the proxy part of the system settings into the
            // inherited connection fields. Load calls this after base.Load.
            APLog.Print("POS", APLog.LogLevel.Information, "POSComponent.SetPOSInfo()");
            EquipmentModel equipment = null;
            // The record is returned through the ref argument. The lines below dereference it
            // directly, so GetEquipmentInfo must supply a record for this ID.
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(EquipmentId, ref equipment);


            this._dispCatalogName = equipment.DispCatalogName;
            this._catalogName = equipment.CatalogName;
            // Both the host name and its converted form start out as the stored IP address.
            this._hostName = equipment.IPAddress;
            this._convertedHostName = equipment.IPAddress;
            this._httpPort = equipment.HttpPortNo;
            this._userName = equipment.EquipmentLoginId;
            // The password field holds the output of SecureStringConverter.Encode applied to the
            // record's login password, not the record's value itself.
            this._password = SecureStringConverter.Encode(equipment.EquipmentLoginPass);

            SystemSettingModel systemSettingModel = null;
            // System settings are fetched on every call, although only the proxy branch reads
            // them.
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSettingModel);

            // This is assigned before the branch below tests ProxySetting.
            this._proxySetting = equipment.UseHttpFlag;

            // When the flag is off, the proxy name and port fields keep whatever values they
            // already held.
            if (ProxySetting == true)
            {
                this._proxyName = systemSettingModel.HttpProxyAddress;
                this._convertedProxyName = systemSettingModel.HttpProxyAddress;

                // A null address is replaced with an empty string, so after this branch neither
                // proxy name field is null.
                if (this._proxyName == null)
                {
                    this._proxyName = string.Empty;
                    this._convertedProxyName = string.Empty;
                }

                this._proxyPort = systemSettingModel.HttpProxyPortNo;
            }

            // The internet mode setting is taken from the record's FTP flag.
            this._internetModeSetting = equipment.UseFtpFlag;
            this._authentication = equipment.Authentication;

            this._sslFlag = equipment.SslFlag;
            // Auto tracking and _mikami are set to None for POS equipment without reading the
            // record.
            this._autoTracking = TransmissionIntervalType.None;
            this._mikami = MikamiType.None;
        }

        /// <summary>リソースを解放します。</summary>
        public void Dispose()
        {
            APLog.Print("POS", APLog.LogLevel.Information, "POSComponent.Dispose()");
            // This is the usual dispose pattern: Dispose(true) runs the shared cleanup, then
            // finalization is suppressed for this object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>解放処理</summary>
        /// <param name="disposing">Dispose()から呼ばれた場合はtrue</param>
        protected virtual void Dispose(bool disposing)
        {
            // This only logs. No resource is released here, and an override can add cleanup for
            // either value of disposing.
            APLog.Print("POS", APLog.LogLevel.Information, "POSComponent.Dispose() disposing = " + disposing.ToString());
        }
        #endregion
    }
}
