/*
 * Answers catalog queries for POS equipment. The header query reads the POS terminal ID list from
 * the transaction database and turns it into header items. The summary, terminal, node,
 * network-mic and fail-over queries return a Success result without reading the database. Every
 * method first rejects a null connection with ArgumentNullException, which is thrown outside any
 * try block and so reaches the caller. In the header query, a duplicate or out-of-range ID voids
 * the whole result, and the configured terminal maximum shortens the list. Any exception during
 * the database work is reported as a transaction-DB connection error rather than thrown.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
    /// <summary>
    /// カタログ情報取得クラス
    /// </summary>
    public class CatalogInfoComponent : ICatalogInfo, ICommand
    {
        #region  カタログ情報取得関数

        /// <summary>
        /// カタログ情報取得関数
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="dispCatalogName"></param>
        /// <param name="baseCatalogName"></param>
        /// <param name="catalogName"></param>
        /// <param name="getSecureInfoData"></param>
        /// <param name="camName"></param>
        /// <param name="isSec"></param>
        /// <param name="mac"></param>
        /// <returns></returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
        {
            APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo()");

            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            try
            {
                // The database handle uses the fixed values 5 and 150, the same numbers the health
                // check falls back to when its equipment type has no settings.
                SqlPOSInfo posInfo = new SqlPOSInfo(connection.HostName, connection.UserId, connection.Password, 5, 150);

                // Get POSTerminalID List
                Collection<HdrInfoItem> hdrInfoItemCollectio = new Collection<HdrInfoItem>();
                // IDs are handled in the order the list returns them, so which terminals survive
                // the maximum cut below depends on that order.
                foreach (string port in posInfo.GetPOSTerminalIDListInfo())
                {
                    // Only the terminal ID carries data. It goes into Port, which the checks below
                    // compare as a number, and every other argument is a fixed placeholder.
                    HdrInfoItem hdrInfoItem = new HdrInfoItem(1, "0", "", "0", "", "", "", port, "", "", "", "", "0", "", 0, 0);

                    // Linear scan over the items already accepted. A repeated ID, for example 12
                    // arriving twice, returns the duplication error and discards everything
                    // collected so far, not just the second 12.
                    foreach (HdrInfoItem item in hdrInfoItemCollectio)
                    {
                        if (hdrInfoItem.Port == item.Port)
                        {
                            APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo() Duplicate Terminal : " + hdrInfoItem.Port);
                            HdrInfoData ret = new HdrInfoData(CatalogInfoCallCgiResult.CloverIDDuplicationError, null);
                            return ret;
                        }
                    }

                    // IDが0～999の範囲でない場合
                    if (hdrInfoItem.Port < 0 || 999 < hdrInfoItem.Port)
                    {
                        APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo() Invalid Terminal : " + hdrInfoItem.Port);
                        HdrInfoData ret = new HdrInfoData(CatalogInfoCallCgiResult.CloverIDInvalidError, null);
                        return ret;
                    }

                    hdrInfoItemCollectio.Add(hdrInfoItem);

                    // The check runs after adding. With a maximum of 64, the loop stops once the
                    // 64th item is in, and later IDs are neither kept nor validated. A maximum of
                    // 0 or below still keeps the first item.
                    if (hdrInfoItemCollectio.Count >= ConstantManager.Instance.GetAsInt("POSTransactionDBServer_MaxTerminal"))
                    {
                        APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo() Terminal Over " + ConstantManager.Instance.GetAsInt("POSTransactionDBServer_MaxTerminal"));
                        break;
                    }
                }

                // This is reached only when no validation failed, so the count is zero only for an
                // empty ID list.
                if (hdrInfoItemCollectio.Count > 0)
                {
                    HdrInfoData ret = new HdrInfoData(CatalogInfoCallCgiResult.Success, hdrInfoItemCollectio);
                    return ret;
                }
                else
                {
                    APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo() Terminal is not registered");
                    HdrInfoData ret = new HdrInfoData(CatalogInfoCallCgiResult.AddTerminalError, null);
                    return ret;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception inside the try is logged with its stack trace and mapped to the
                // connection-error result instead of propagating. This covers opening the
                // database, reading the ID list, building an item and reading the maximum
                // constant.
                APLog.Print("POS", APLog.LogLevel.Error, "CatalogInfoComponent.GetHdrInfo() ★WebException ex=" + ex.Message + ", StackTrace = " + ex.StackTrace);
                HdrInfoData ret = new HdrInfoData(CatalogInfoCallCgiResult.TransactionDBConnectError, null);
                return ret;
            }
        }

        #endregion

        #region  SummerInfo取得関数

        /// <summary>
        /// サマリ情報取得関数
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetSummerInfo()");

            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            // Returns a default summary item with Success, and nothing is read through the
            // connection beyond the null check.
            SummerInfoItem summerInfoItem = new SummerInfoItem();

            SummerInfoData ret = new SummerInfoData(CatalogInfoCallCgiResult.Success, summerInfoItem);
            return ret;
        }

        #endregion

        #region  端末情報取得関数

        /// <summary>
        /// 端末情報取得関数
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetTerminalInfo()");

            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            // The caller receives Success together with a null payload, so it must not assume a
            // terminal collection is present.
            return new TerminalInfoData(CatalogInfoCallCgiResult.Success, null);
        }

        #endregion

        #region  サーバーノード情報取得関数

        /// <summary>
        /// サーバノード情報取得関数
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetNodeInfo()");

            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            // Only a result code is carried, and no database query is made.
            return new ServerNodeInfoData(CatalogInfoCallCgiResult.Success);
        }
        #endregion

        #region ネットワークマイク情報取得関数

        /// <summary>
        /// ネットワークマイク情報取得関数
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
        {
            APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetNetworkMicInfo()");

            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            // Like the terminal query, this pairs Success with a null payload.
            return new NetworkMicInfoData(CatalogInfoCallCgiResult.Success, null);
        }
        #endregion

        #region 冗長Rec情報取得関数

        /// <summary>
        /// 冗長Rec情報取得関数
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public FailOverInfoData GetFailOverInfo(HttpConnection connection)
        {
            APLog.Print("POS", APLog.LogLevel.Info, "CatalogInfoComponent.GetFailOverInfo()");

            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            // Like the terminal query, this pairs Success with a null payload.
            return new FailOverInfoData(CatalogInfoCallCgiResult.Success, null);
        }
        #endregion
    }
}
