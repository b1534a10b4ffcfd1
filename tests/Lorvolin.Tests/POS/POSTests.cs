using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Tests.AsDB;
using Xunit;

namespace Lorvolin.Tests.POS
{
    /// <summary>
    /// The POS driver (008). SQL Server does not run here: the equipment is loaded from its ASDB record and its
    /// commands taken through CommandManager; queries against the unreachable TRANSACTIONDB take their error paths.
    /// </summary>
    public class POSTests : IDisposable
    {
        private const int EquipmentId = 801;
        private readonly AsdbRemoteHost _asdb = new AsdbRemoteHost();

        public POSTests()
        {
            // Any id gets this record with its own id; only 801 is registered with
            // EquipmentManager below.
            _asdb.Served.GetEquipmentInfoRemote += (int id, ref EquipmentModel model) =>
            {
                model = new EquipmentModel { EquipmentId = id, CatalogName = "POS", VersionNo = "1.0", IPAddress = "127.0.0.1", EquipmentLoginId = "pos", EquipmentLoginPass = "secret" };
                return 0;
            };
            _asdb.Served.GetSystemSettingRemote += (ref SystemSettingModel model) => { model = new SystemSettingModel(); return 0; };
            EquipmentManager.AddEquipmentKey(new EquipmentKey(EquipmentId, "POS", "1.0", null, null));
            EquipmentManager.Instance.Load();
        }

        public void Dispose()
        {
            _asdb.Dispose();
        }

        /// <summary>
        /// Looks up the named command for equipment 801, asserts the lookup succeeded and casts the
        /// command to T; a wrong T throws InvalidCastException.
        /// </summary>
        private static T Command<T>(string name)
        {
            CommandInfo info = CommandManager.Instance.QueryCommand(name, new QueryCommandParameter { EquipmentId = EquipmentId });
            Assert.Equal(CommandStatus.OK, info.CommandStatus);
            return (T)info.Command;
        }

        private static POSComponent Equipment
        {
            // The cast fails if Load did not make equipment 801 a POSComponent.
            get { return (POSComponent)EquipmentManager.Instance.Equipments[EquipmentId]; }
        }

        [Fact]
        public void ServerInfoAndTerminalsComeFromTheTransactionDatabase_UnreachableGivesConnectError()
        {
            // HostName comes from the ASDB record's IPAddress.
            Assert.Equal("127.0.0.1", Equipment.HostName);
            HttpConnection connection = Equipment.CreateHttpConnection();

            // CatalogInfo has only a parameterless constructor; every failure becomes TransactionDBConnectError.
            HdrInfoData hdr = Command<ICatalogInfo>("CatalogInfo").GetHdrInfo(connection, "POS", "POS", "POS", null, "", false, "");
            Assert.Equal(CatalogInfoCallCgiResult.TransactionDBConnectError, hdr.Result);
            Assert.Null(hdr.Items);

            // Server info has no catch: the failure reaches the caller.
            Assert.ThrowsAny<DbException>(() => { Command<IGetInfo>("GetInfo").GetInfo(connection); });
        }

        [Fact]
        public void HealthCheckStaysBehindTheEZMonitorLicenceOption()
        {
            // The check queries tHealthState only with the EZMonitor option; without it the result is Normal at once,
            // without querying the unreachable server (which would give Error after the 6 s retry sleep).
            Assert.DoesNotContain(LicenceKeyManage.OptionFunction.EZMonitor, ConstantManager.OptionList);
            var health = Command<IHealthCheck>("HealthCheck");
            var watch = Stopwatch.StartNew();
            // Without the option the check answers in well under 6 s, so neither a query nor the
            // retry sleep ran.
            Assert.Equal(HealthCheckStatus.Normal, health.ExecuteHealthCheck(1, new Dictionary<string, object>()));
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(6));

            // What the check runs behind the option: the unreachable server throws (the check's Error).
            var posInfo = new SqlPOSInfo("127.0.0.1", "pos", SecureStringConverter.Encode("secret"), 1, 1);
            Assert.ThrowsAny<DbException>(() => posInfo.GetPOSHealthInfo());
        }

        [Fact]
        public void SearchLineupMapsIds0To36ToResourceKeysAndInputTypes_PresetsKeyResourceKeys()
        {
            string[] keys =
            {
                POSComponent.RESRC_KEY_ALL_TRANSACTIONS, POSComponent.RESRC_KEY_ALL_AMOUNT, POSComponent.RESRC_KEY_PRODUCT_CODE,
                POSComponent.RESRC_KEY_PRODUCT_DESCRIPTION, POSComponent.RESRC_KEY_OPERATOR_ID, POSComponent.RESRC_KEY_OPERATOR_NAME,
                POSComponent.RESRC_KEY_TERMINAL, POSComponent.RESRC_KEY_TRANSACTION_ID, POSComponent.RESRC_KEY_CUSTOMER_ID,
                POSComponent.RESRC_KEY_DEPARTMENT_NAME, POSComponent.RESRC_KEY_DEPARTMENT_ID, POSComponent.RESRC_KEY_AMOUNT,
                POSComponent.RESRC_KEY_TENDER_TYPE, POSComponent.RESRC_KEY_TRANSACTION_TYPE, POSComponent.RESRC_KEY_CASH,
                POSComponent.RESRC_KEY_CREDIT_CARD, POSComponent.RESRC_KEY_CHEQUE, POSComponent.RESRC_KEY_EFTPOS,
                POSComponent.RESRC_KEY_GIFT_CARD, POSComponent.RESRC_KEY_INCOME_SUPPORT, POSComponent.RESRC_KEY_CLUB_CARD,
                POSComponent.RESRC_KEY_SUSPEND, POSComponent.RESRC_KEY_PRICE_INQUIRY, POSComponent.RESRC_KEY_VOID,
                POSComponent.RESRC_KEY_STAFF_PURCHASE, POSComponent.RESRC_KEY_TRAINING, POSComponent.RESRC_KEY_REFUND,
                POSComponent.RESRC_KEY_SIGN_ON, POSComponent.RESRC_KEY_SIGN_OFF, POSComponent.RESRC_KEY_CANCELED_ORDER,
                POSComponent.RESRC_KEY_PURCHASE, POSComponent.RESRC_KEY_CASH_OUT, POSComponent.RESRC_KEY_AGE_RESTRICTION,
                POSComponent.RESRC_KEY_NOTE, POSComponent.RESRC_KEY_VOID_AMOUNT, POSComponent.RESRC_KEY_REFUND_AMOUNT,
                POSComponent.RESRC_KEY_RECEIPT_DATA_TEXT,
            };
            // Each key gets a distinct display text, so the lineup's keys can be matched one to
            // one against this list of 37 keys (ids 0 to 36).
            Dictionary<string, string> text = keys.ToDictionary(k => k, k => "text of " + k);
            Dictionary<string, Type> lineup = POSComponent.GetSearchConditionLineup("en-US", text);
            // The lineup is keyed by display text, not resource key, in the order listed.
            Assert.Equal(keys.Select(k => text[k]).ToArray(), lineup.Keys.ToArray());
            // Values are input types: null for all transactions, decimal for amounts, long for
            // ids, a string list for tender type, bool for flags and string for receipt text.
            Assert.Null(lineup[text[POSComponent.RESRC_KEY_ALL_TRANSACTIONS]]);
            Assert.Equal(typeof(decimal), lineup[text[POSComponent.RESRC_KEY_ALL_AMOUNT]]);
            Assert.Equal(typeof(long), lineup[text[POSComponent.RESRC_KEY_OPERATOR_ID]]);
            Assert.Equal(typeof(List<string>), lineup[text[POSComponent.RESRC_KEY_TENDER_TYPE]]);
            Assert.Equal(typeof(bool), lineup[text[POSComponent.RESRC_KEY_CASH]]);
            Assert.Equal(typeof(string), lineup[text[POSComponent.RESRC_KEY_RECEIPT_DATA_TEXT]]);

            // Two keys with one display text: the first stays.
            text[POSComponent.RESRC_KEY_CREDIT_CARD] = text[POSComponent.RESRC_KEY_CASH];
            lineup = POSComponent.GetSearchConditionLineup("en-US", text);
            // Credit card now shares cash's text, so the 37 keys give 36 entries.
            Assert.Equal(keys.Length - 1, lineup.Count);
            Assert.Equal(typeof(bool), lineup[text[POSComponent.RESRC_KEY_CASH]]);

            // Presets are keyed by byte. The Voids preset has one item that matches the void flag
            // against "True" using AcquireTransctionRecord; the first preset's item leaves SubItem
            // at its default.
            SortedList<byte, POSSearchConditionModel> presets = POSComponent.GetDefaultSearchCondition("en-US");
            POSSearchConditionItemModel voids = presets.Values.Single(p => p.Title == "Voids").Items.Single();
            Assert.Equal(POSComponent.RESRC_KEY_VOID, voids.MainItem);
            Assert.Equal(SearchType.AcquireTransctionRecord, voids.SubItem);
            Assert.Equal("True", voids.Value);
            Assert.Equal(default(SearchType), presets.Values[0].Items.Single().SubItem);
        }

        [Fact]
        public void LookupsReportTheirErrorCodesWhenTheDatabaseFails()
        {
            var posInfo = new SqlPOSInfo("127.0.0.1", "pos", SecureStringConverter.Encode("secret"), 1, 1);
            // Each lookup catches the database failure, sets Result to its own code and returns an
            // empty list, null or -1 instead of throwing.
            Assert.Empty(posInfo.GetPOSTenderTypeInfo());
            Assert.Equal(SqlPOSInfo.SqlResult.TenderErr, posInfo.Result);
            List<string> departments, itemIds;
            // The department lookup fills both out lists even on failure; departments comes back
            // empty, not null.
            posInfo.GetPOSDeptIDInfo(out departments, out itemIds);
            Assert.Equal(SqlPOSInfo.SqlResult.DeptErr, posInfo.Result);
            Assert.Empty(departments);
            Assert.Null(posInfo.GetPOSReceiptInfo(1));
            Assert.Equal(SqlPOSInfo.SqlResult.GetReceiptErr, posInfo.Result);
            // -1 is the count's failure value, given together with GetSearchErr.
            Assert.Equal(-1, posInfo.CheckSearchConditionCount("user"));
            Assert.Equal(SqlPOSInfo.SqlResult.GetSearchErr, posInfo.Result);
        }
    }
}
