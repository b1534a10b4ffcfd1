/*
 * Supplies catalog information for a four-sensor camera without any request to the device. Each
 * method throws ArgumentNullException for a null connection and otherwise returns a Normal result:
 * header data gets one HdrInfoItem per sensor channel 1 to 4, summer data gets a newly built
 * SummerInfoItem, node data has no payload, and terminal, network-mic and fail-over data carry
 * null payloads. The connection is only checked for null.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using System.Net;


namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// MultiSensorCameraのカタログ情報の取得のモデルクラスです。
    /// </summary>
    [CLSCompliant(false)]
    public class CatalogInfoComponent : ICatalogInfo, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// チャンネル数。
        /// </summary>
        private const int MultiSensorCount = 4;

        #region ICatalogInfo メンバ

        #region GetHdrinfo
        /// <summary>
        /// Multi Sensor Cameraのカタログ情報のHDRを取得する。
        /// </summary>
        /// <param name="connection">接続情報</param>
        /// <param name="dispCatalogName">UIに表示するカタログ名</param>
        /// <param name="baseCatalogName">基本のカタログ名</param>
        /// <param name="catalogName">比べるためのカタログ名</param>
        /// <param name="getSecureInfoData">SSL情報</param>
        /// <param name="isSec">SSLフラグ</param>
        /// <param name="mac">MacAddress</param>
        /// <param name="camName">機器名</param>
        /// <returns>Multi Sensor Cameraのカタログ情報のHDR返却結果の項目</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CatalogInfoComponent.GetHdrInfo()");

            // Checked first, so a null connection throws even when dispCatalogName is also null.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            Collection<HdrInfoItem> hdrInfoItems = new Collection<HdrInfoItem>();

            // A null dispCatalogName leaves the list empty, and the result is still Normal.
            if (dispCatalogName != null)
            {
                // Channels are numbered from 1: with MultiSensorCount of 4 the loop adds items for
                // 1, 2, 3 and 4, each carrying the same catalog names and camera name.
                for (short ch = 1; ch <= MultiSensorCount; ch++)
                {
                    HdrInfoItem hdrInfoItem = new HdrInfoItem(ch, dispCatalogName, baseCatalogName, catalogName, camName);
                    hdrInfoItems.Add(hdrInfoItem);
                }
            }

            // The list is returned as built, so its item count is either 0 or MultiSensorCount.
            return new HdrInfoData(CatalogInfoCallCgiResult.Normal, hdrInfoItems);
        }
        #endregion

        #region GetSummerInfo
        /// <summary>
        /// Multi Sensor Cameraのカタログ情報のSummerを取得する。
        /// </summary>
        /// <param name="connection">接続情報</param>
        /// <returns>Multi Sensor Cameraのカタログ情報のSummer返却結果の項目</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CatalogInfoComponent.GetSummerInfo()");

            // 接続が指定されていない場合
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                // The item is built with its defaults; the Error result in the catch below is
                // returned only if a WebException leaves this block, and then its payload is null.
                SummerInfoItem summerInfoItem = new SummerInfoItem();

                return new SummerInfoData(CatalogInfoCallCgiResult.Normal, summerInfoItem);
            }
            catch (WebException webEx)
            {
                APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + webEx.Message);
                return new SummerInfoData(CatalogInfoCallCgiResult.Error, null);
            }
        }
        #endregion

        #region GetTerminalInfo
        /// <summary>
        /// Multi Sensor Cameraのカタログ情報のTerminalInfoを取得する。
        /// </summary>
        /// <param name="connection">接続情報</param>
        /// <returns>Multi Sensor Cameraのカタログ情報のTerminalInfo返却結果の項目</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CatalogInfoComponent.GetTerminalInfo()");

            // 接続が指定されていない場合
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Normal with a null payload, so a caller reading the item gets null even on success.
            return new TerminalInfoData(CatalogInfoCallCgiResult.Normal, null);
        }
        #endregion

        #region GetNodeInfo
        /// <summary>
        /// Multi Sensor Cameraのカタログ情報のNodeInfoを取得する。
        /// </summary>
        /// <param name="connection">接続情報</param>
        /// <returns>Multi Sensor Cameraのカタログ情報の返却結果の項目</returns>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CatalogInfoComponent.GetNodeInfo()");

            // 接続が指定されていない場合
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Built from the result code alone, with no payload.
            return new ServerNodeInfoData(CatalogInfoCallCgiResult.Normal);
        }
        #endregion

        #region GetNetworkMicInfo
        /// <summary>
        /// Multi Sensor Cameraのカタログ情報のNetworkMicInfoを取得する。
        /// </summary>
        /// <param name="connection">接続情報</param>
        /// <param name="getSecureInfoData">SSL情報</param>
        /// <param name="isSec">SSLフラグ</param>
        /// <param name="mac">MacAddress</param>
        /// <returns>Multi Sensor Cameraのカタログ情報のNetworkMicInfo返却結果の項目</returns>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CatalogInfoComponent.GetNetworkMicInfo()");

            // 接続が指定されていない場合
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Normal with a null payload, the same pattern as GetTerminalInfo.
            return new NetworkMicInfoData(CatalogInfoCallCgiResult.Normal, null);
        }
        #endregion

        #region GetFailOverInfo
        /// <summary>
        /// Multi Sensor Cameraのカタログ情報のFailOverInfoを取得する。
        /// </summary>
        /// <param name="connection">接続情報</param>
        /// <returns>Multi Sensor Cameraのカタログ情報のFailOverInfo返却結果の項目</returns>
        public FailOverInfoData GetFailOverInfo(HttpConnection connection)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CatalogInfoComponent.GetFailOverInfo()");

            // 接続が指定されていない場合
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Normal with a null payload, the same pattern as GetTerminalInfo.
            return new FailOverInfoData(CatalogInfoCallCgiResult.Normal, null);
        }
        #endregion

        #endregion
    }
}
