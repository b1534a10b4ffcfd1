/*
 * Answers catalog queries for an FMServer connection by turning the camera and node data that
 * CameraInfo returns into the result objects of the catalog contract. GetHdrInfo and GetNodeInfo
 * are the only methods that query the server. The other methods check the connection and return Ok
 * with either a default-constructed item or null data. The two querying methods map the helper's
 * outcome to a CatalogInfoCallCgiResult code, give an empty collection on failure codes, and
 * report Retry when a WebException escapes. The class holds no fields, so the methods share no
 * state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using ASM970.control.GUI.FMPanel.FaceMatching.Utilitys;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FMServer
{
    /// <summary>
    /// カタログ情報取得契約を定義します。
    /// </summary>
    public class CatalogInfoComponent : ICatalogInfo, ICommand
    {
        #region ICatalogInfo メンバ

        /// <summary>
        /// カタログ情報（hdr）を取得します。
        /// </summary>
        /// 
        /// <param name="connection">
        /// FMServerへの接続情報。
        /// </param>
        /// <param name="dispCatalogName">
        /// デバイスに表示するカタログ（カメラの場合はカメラ名）。
        /// </param>
        /// <param name="baseCatalogName">
        /// サーバを識別する名前（カメラの場合はカメラタイトル）。
        /// </param>
        /// <param name="catalogName">
        /// ドアカメラかどうかを表す名前（カメラの場合はFMServer）。
        /// </param>
        /// <param name="getSecureInfoData">
        /// グループID、ユーザID、パスワードの情報。
        /// </param>
        /// <param name="camName">
        /// セキュアビューイングが許可されているカメラ名。
        /// </param>
        /// <param name="isSec">
        /// セキュアビューイング制約によるカメラ選択可否。
        /// </param>
        /// <param name="mac">
        /// mac情報。
        /// </param>
        /// 
        /// <returns>
        /// hdr情報取得結果。
        /// </returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
        {
            APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetHdrInfo()");

            // A null connection throws instead of producing a result code, because the host name
            // and port it supplies are required for the query.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                //カメラ情報取得
                Dictionary<Guid, int> cameraMap;
                // The port is passed as text, and the helper reports its outcome as an int.
                // cameraMap is read only when that int is 0; other values select one of the
                // failure results below.
                int result = CameraInfo.GetCameraInfo(connection.HostName, connection.Port.ToString(), out cameraMap);

                if (result == 0) {
                    Collection<HdrInfoItem> data = new Collection<HdrInfoItem>();

                    foreach (KeyValuePair<Guid, int> kvp in cameraMap)
                    {
                        // Every item gets the same fixed values except two fields: the camera Guid
                        // and its int value, both converted to strings. The timestamp field gets
                        // DateTime.MinValue.Ticks, which is 0, so it becomes "0".
                        HdrInfoItem item = new HdrInfoItem(
                            (short)1,
                            "ALL",
                            "", //CURRENT_DATA = 0 のため未使用
                            "0",
                            "", //CURRENT_DATA = 0 のため未使用
                            "",
                            kvp.Key.ToString(),
                            kvp.Value.ToString(),
                            "", //CURRENT_DATA = 0 のため未使用
                            "", //CURRENT_DATA = 0 のため未使用
                            "", //CURRENT_DATA = 0 のため未使用
                            "", //CURRENT_DATA = 0 のため未使用
                            DateTime.MinValue.Ticks.ToString(),
                            "", //CURRENT_DATA = 0 のため未使用
                            (short)0, //CURRENT_DATA = 0 のため未使用
                            (short)0 //CURRENT_DATA = 0 のため未使用
                            );
                        data.Add(item);
                    }
                    // An empty cameraMap still yields Ok, with an empty collection.
                    return new HdrInfoData(CatalogInfoCallCgiResult.Ok, data);
                }
                else if(result == -2)
                {
                    // Codes -2 through -5 each map to one specific result. Each of these failures
                    // carries an empty collection rather than null.
                    return new HdrInfoData(CatalogInfoCallCgiResult.QueryErr, new Collection<HdrInfoItem>());
                }
                else if(result == -3)
                {
                    return new HdrInfoData(CatalogInfoCallCgiResult.RequestOutOfRange, new Collection<HdrInfoItem>());
                }
                else if(result == -4)
                {
                    return new HdrInfoData(CatalogInfoCallCgiResult.DwnNumberErr, new Collection<HdrInfoItem>());
                }
                else if(result == -5)
                {
                    return new HdrInfoData(CatalogInfoCallCgiResult.ParamErr, new Collection<HdrInfoItem>());
                }
                // Any other non-zero code, such as -1 or a positive value, ends here as
                // IPCameraAccessErr.
                return new HdrInfoData(CatalogInfoCallCgiResult.IPCameraAccessErr, new Collection<HdrInfoItem>());
            }
            catch (WebException ex)
            {
                // Only WebException is caught here, so any other exception from the helper reaches
                // the caller.
                APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetHdrInfo() ★WebException ex=" + ex.Message);

                // Unlike the failure results above, Retry is returned with a null collection
                // rather than an empty one.
                return new HdrInfoData(CatalogInfoCallCgiResult.Retry, null);
            }
        }

        /// <summary>
        /// カタログ情報（weather）を取得します。
        /// </summary>
        /// 
        /// <returns>
        /// weather情報取得結果。
        /// </returns>
        /// 
        /// <param name="connection">
        /// FMServerへの接続情報。
        /// </param>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetSummerInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // No server request is made; apart from the null check, the connection is not used.
            SummerInfoItem data = new SummerInfoItem();
            return new SummerInfoData(CatalogInfoCallCgiResult.Ok, data);
        }

        /// <summary>
        /// カタログ情報（terminal）を取得します。
        /// </summary>
        /// 
        /// <returns>
        /// terminal情報取得結果。
        /// </returns>
        /// 
        /// <param name="connection">
        /// FMServerへの接続情報。
        /// </param>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetTerminalInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Terminal data is not fetched; the result is Ok with null data.
            return new TerminalInfoData(CatalogInfoCallCgiResult.Ok, null);
        }

        /// <summary>
        /// カタログ情報（node）を取得します。
        /// </summary>
        /// 
        /// <returns>
        /// node情報取得結果。
        /// </returns>
        /// 
        /// <param name="connection">
        /// FMServerへの接続情報。
        /// </param>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNodeInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                //カメラ情報取得
                Dictionary<int, string> cameraMap;
                string version = "";
                int serverTime = 0;
                int emergency = 0;
                int auth = 0;
                string license = string.Empty;
                // This helper reports success as a bool instead of a numeric code. When it returns
                // false, none of the out values are used.
                if (CameraInfo.GetNodeInfo(connection.HostName, connection.Port.ToString(), out cameraMap, out version, out serverTime, out emergency, out auth, out license))
                {
                    Collection<ServerNodeInfoItem> data = new Collection<ServerNodeInfoItem>();

                    // Each map entry becomes one node item, built from its int key and string
                    // value.
                    foreach (KeyValuePair<int, string> kvp in cameraMap)
                    {
                        ServerNodeInfoItem item = new ServerNodeInfoItem(
                            kvp.Key,
                            kvp.Value.ToString()
                            );
                        data.Add(item);
                    }
                    // The interface version comes from a separate call with the same host and
                    // port. It is stored in IFVersion after construction because the constructor
                    // takes no argument for it.
                    int version1 = CommonUtil.GetServerVersion(connection.HostName, connection.Port.ToString());
                    int authWithRc = auth;
                    // The server's version string, time, emergency value, auth value and license
                    // from the helper are passed straight into the result.
                    ServerNodeInfoData nodeData = new ServerNodeInfoData(CatalogInfoCallCgiResult.Ok, data, version, serverTime, emergency, "", authWithRc, license);
                    nodeData.IFVersion = version1;
                    return nodeData;
                }
                else
                {
                    // On failure the result has an empty collection, empty strings, zero for the
                    // time and emergency values, and -1 in the auth position.
                    return new ServerNodeInfoData(CatalogInfoCallCgiResult.IPCameraAccessErr, new Collection<ServerNodeInfoItem>(), "", 0, 0, "", -1, "");
                }
            }
            catch (WebException ex)
            {
                APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNodeInfo() ★WebException ex=" + ex.Message);

	            // Retry uses the constructor that takes only the result code.
	            return new ServerNodeInfoData(CatalogInfoCallCgiResult.Retry);
            }
        }

        /// <summary>
        /// カタログ情報（networkmic）を取得します。
        /// </summary>
        /// 
        /// <returns>
        /// networkmic情報取得結果。
        /// </returns>
        /// 
        /// <param name="connection">
        /// FMServerへの接続情報。
        /// </param>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
        {
            APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNetworkMicInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // The server is not contacted for microphone data; the result is Ok with null data.
            return new NetworkMicInfoData(CatalogInfoCallCgiResult.Ok, null);
        }

        /// <summary>
        /// カタログ情報（failover）を取得します。
        /// </summary>
        /// 
        /// <returns>
        /// failover情報取得結果。
        /// </returns>
        /// 
        /// <param name="connection">
        /// FMServerへの接続情報。
        /// </param>
        public FailOverInfoData GetFailOverInfo(HttpConnection connection)
        {
            APLog.Print("FMServer", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetFailOverInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // The server is not contacted for failover data; the result is Ok with null data.
            return new FailOverInfoData(CatalogInfoCallCgiResult.Ok, null);
        }
        #endregion
    }
}
