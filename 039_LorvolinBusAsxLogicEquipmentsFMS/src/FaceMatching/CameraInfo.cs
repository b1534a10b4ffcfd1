using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.Equipments.MasterCommon;
using Newtonsoft.Json.Linq;

namespace ASM970.control.GUI.FMPanel.FaceMatching.Utilitys
{
    /// <summary>
    /// 顔照合サーバのカメラ情報・ノード情報の取得
    /// </summary>
    public static class CameraInfo
    {
        /// <summary>
        /// サーバに登録されたカメラ（GUID → カメラ番号）を取得する。戻り値はサーバの結果コード（0：正常、-2～-5：エラー、
        /// 応答に結果がなければ -1）。接続できない場合は WebException。
        /// </summary>
        public static int GetCameraInfo(string host, string port, out Dictionary<Guid, int> cameraMap)
        {
            cameraMap = new Dictionary<Guid, int>();
            JObject reply = Post(host, port, "ifurl-camerainfo");
            // A reply without Result counts as -1.
            int result = (int?)reply["Result"] ?? -1;
            if (result == 0)
            {
                // Cameras are read only on success; a missing list gives an empty map.
                foreach (JToken camera in reply["Cameras"] ?? new JArray())
                {
                    // A duplicate Guid keeps the last camera; a malformed Guid throws
                    // FormatException and a missing CameraNo throws on the cast.
                    cameraMap[Guid.Parse((string)camera["Guid"])] = (int)camera["CameraNo"];
                }
            }
            return result;
        }

        /// <summary>
        /// サーバのノード情報（ノードID → 名前、バージョン、サーバ時刻、緊急状態、認証、ライセンス）を取得する（結果が正常なら true）。
        /// 接続できない場合は WebException。
        /// </summary>
        public static bool GetNodeInfo(string host, string port, out Dictionary<int, string> nodeMap, out string version,
            out int serverTime, out int emergency, out int auth, out string license)
        {
            nodeMap = new Dictionary<int, string>();
            JObject reply = Post(host, port, "ifurl-nodeinfo");
            // The out values are set before the result check, so they are filled even when the
            // method returns false.
            version = (string)reply["Version"] ?? string.Empty;
            serverTime = (int?)reply["ServerTime"] ?? 0;
            emergency = (int?)reply["Emergency"] ?? 0;
            auth = (int?)reply["Auth"] ?? -1;
            license = (string)reply["License"] ?? string.Empty;
            if (((int?)reply["Result"] ?? -1) != 0)
            {
                return false;
            }
            foreach (JToken node in reply["Nodes"] ?? new JArray())
            {
                // A duplicate node Id keeps the last name.
                nodeMap[(int)node["Id"]] = (string)node["Name"];
            }
            return true;
        }

        /// <summary>サーバ情報のリクエストをPOSTし、応答JSONを返す</summary>
        internal static JObject Post(string host, string port, string urlKey)
        {
            // A non-numeric port throws FormatException from int.Parse before any request is sent.
            string url = FMServerDataManager.Instance.GetFMServerCGIInfo(host, int.Parse(port), urlKey);
            var jsonUtil = new JsonUtil(false);
            // JObject.Parse throws when the reply is not a JSON object.
            return JObject.Parse(jsonUtil.PostJson(url, jsonUtil.CreateJsonForServerInfo(-1), new InterfaceHeader(), false));
        }
    }

    /// <summary>
    /// 顔照合サーバの共通処理
    /// </summary>
    public static class CommonUtil
    {
        /// <summary>
        /// サーバのインタフェースバージョンを取得する（応答になければ0）。接続できない場合は WebException。
        /// </summary>
        public static int GetServerVersion(string host, string port)
        {
            // A reply without IFVersion gives 0.
            return (int?)CameraInfo.Post(host, port, "ifurl-version")["IFVersion"] ?? 0;
        }
    }
}
