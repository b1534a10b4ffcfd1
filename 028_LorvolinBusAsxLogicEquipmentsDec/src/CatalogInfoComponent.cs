/*
 * Answers catalog queries for a decoder with results built in memory. Each method logs a debug
 * line, checks only that the connection is non-null (throwing ArgumentNullException otherwise),
 * and returns a data object marked CALL_SUCCES. The header result also carries an item list, and
 * the summer-info result carries a new item. No method sends anything over the connection, so
 * calls need no set order and share no state.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using System;
using System.Collections.ObjectModel;

using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Decoder
{
    /// <summary>
    /// Decoderのカタログ情報取得クラス
    /// </summary>
    public class CatalogInfoComponent : ICatalogInfo, ICommand
    {
        #region [■公開メソッド]
        /// <summary>
        /// ヘッダ情報取得
        /// </summary>
        /// <param name="connection">HTTP接続情報</param>
        /// <returns>ヘッダ情報</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetHdrInfo()");

            // HTTP接続情報 確認
            if (connection is null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            // The list is empty unless dispCatalogName is non-null. An empty list still comes back
            // with a success code.
            Collection<HdrInfoItem> hdrInfoItemList = new Collection<HdrInfoItem>();
            if (dispCatalogName != null)
            {
                // The single entry is always numbered 1. It pairs the display name with
                // catalogName. Neither string is checked for emptiness.
                var hdrInfoItem = new HdrInfoItem((short)1, dispCatalogName, catalogName);
                hdrInfoItemList.Add(hdrInfoItem);
            }
            // This is the result whether or not an item was added. For example, a null
            // dispCatalogName gives CALL_SUCCES with zero items.
            return new HdrInfoData(CatalogInfoCallCgiResult.CALL_SUCCES, hdrInfoItemList);
        }

        /// <summary>
        /// サマーインフォ取得
        /// </summary>
        /// <param name="connection">HTTP接続情報</param>
        /// <returns>サマーインフォ情報</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetSummerInfo()");

            // HTTP接続情報 確認
            if (connection is null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            try
            {
                // The item is created with its default contents. The connection is not read here.
                SummerInfoItem summerInfoItem = new SummerInfoItem();
                return new SummerInfoData(CatalogInfoCallCgiResult.CALL_SUCCES, summerInfoItem);
            }
            catch (WebException ex)
            {
                APLog.Print("Decoder", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + ex.Message);
            }

            // This is reached only after a WebException was caught and logged. It returns
            // CGI_RESULT_ERROR with no item attached.
            return new SummerInfoData(CatalogInfoCallCgiResult.CGI_RESULT_ERROR);
        }

        /// <summary>
        /// 端末情報取得
        /// </summary>
        /// <param name="connection">HTTP接続情報</param>
        /// <returns>端末情報</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetTerminalInfo()");

            // HTTP接続情報 確認
            if (connection is null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            // The terminal, node, network-mic and fail-over results carry only a success code.
            // Besides the null check, nothing about the connection or the extra arguments affects
            // them.
            return new TerminalInfoData(CatalogInfoCallCgiResult.CALL_SUCCES);
        }

        /// <summary>
        /// ノード情報取得
        /// </summary>
        /// <param name="connection">HTTP接続情報</param>
        /// <returns>ノード情報</returns>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNodeInfo()");

            // HTTP接続情報 確認
            if (connection is null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            return new ServerNodeInfoData(CatalogInfoCallCgiResult.CALL_SUCCES);
        }

        /// <summary>
        /// ネットワークマイク情報取得
        /// </summary>
        /// <param name="connection">HTTP接続情報</param>
        /// <returns>ネットワークマイク情報</returns>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNetworkMicInfo()");

            // HTTP接続情報 確認
            if (connection is null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            return new NetworkMicInfoData(CatalogInfoCallCgiResult.CALL_SUCCES);
        }

        /// <summary>
        /// FailOver情報取得
        /// </summary>
        /// <param name="connection">HTTP接続情報</param>
        /// <returns>カメラFailOver情報</returns>
        public FailOverInfoData GetFailOverInfo(HttpConnection connection)
        {
            APLog.Print("Decoder", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetFailOverInfo()");

            // HTTP接続情報 確認
            if (connection is null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            return new FailOverInfoData(CatalogInfoCallCgiResult.CALL_SUCCES);
        }

        #endregion [■公開メソッド]
    }
}
