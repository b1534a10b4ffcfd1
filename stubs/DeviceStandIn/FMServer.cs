// Device stand-in, face-matching server part: JSON POSTs to /fmserver/{healthcheck|camerainfo|nodeinfo|version}
// (paths of aplxml/FMServerCGIInfo.xml). Every answer carries the headers X-Status (FMStatus) and X-ErrorCode
// (FMErrorCode). camerainfo lists FMCameras (GUID, camera number), or only the camera the request's CameraNo names
// (Result -3 when the server has no such camera); FMResult, when not 0, is answered as the server's own error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace DeviceStandIn
{
    public partial class Device
    {
        /// <summary>The server's cameras: GUID to camera number.</summary>
        public Dictionary<Guid, int> FMCameras { get; } = new Dictionary<Guid, int>();

        /// <summary>X-Status of every answer.</summary>
        public string FMStatus { get; set; } = "OK";

        /// <summary>X-ErrorCode of every answer ("0": none).</summary>
        public string FMErrorCode { get; set; } = "0";

        /// <summary>Result the server answers for camera and node information when not 0 (its own failure).</summary>
        public int FMResult { get; set; }

        /// <summary>Interface version of the server.</summary>
        public int FMIFVersion { get; set; } = 1;

        /// <summary>Interface calls received, "name:body" in order.</summary>
        public List<string> FMRequests { get; } = new List<string>();

        private void ReplyFMServer(HttpListenerContext context, string name)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            FMRequests.Add(name + ":" + body);
            Match match = Regex.Match(body, "\"CameraNo\"\\s*:\\s*(-?\\d+)");
            int cameraNo = match.Success ? int.Parse(match.Groups[1].Value) : -1;
            string json;
            switch (name)
            {
                case "healthcheck":
                    json = "{\"Result\":0}";
                    break;
                case "camerainfo":
                    var cameras = FMCameras.Where(c => cameraNo == -1 || c.Value == cameraNo).ToList();
                    int result = FMResult != 0 ? FMResult : (cameraNo != -1 && cameras.Count == 0 ? -3 : 0);
                    json = "{\"Result\":" + result + ",\"Cameras\":[" + string.Join(",", cameras.Select(c => "{\"Guid\":\"" + c.Key + "\",\"CameraNo\":" + c.Value + "}")) + "]}";
                    break;
                case "nodeinfo":
                    json = "{\"Result\":" + FMResult + ",\"Nodes\":[" + string.Join(",", FMCameras.Values.OrderBy(n => n).Select(n => "{\"Id\":" + n + ",\"Name\":\"Camera" + n + "\"}"))
                        + "],\"Version\":\"" + Model + "\",\"ServerTime\":" + (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds
                        + ",\"Emergency\":0,\"Auth\":" + (User != null ? 1 : 0) + ",\"License\":\"\"}";
                    break;
                case "version":
                    json = "{\"IFVersion\":" + FMIFVersion + "}";
                    break;
                default:
                    Reply(context, 404, "NG");
                    return;
            }
            context.Response.AddHeader("X-Status", FMStatus);
            context.Response.AddHeader("X-ErrorCode", FMErrorCode);
            context.Response.ContentType = "application/json";
            Write(context, 200, Encoding.UTF8.GetBytes(json));
        }
    }
}
