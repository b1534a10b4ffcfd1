/*
 * Turns a logon CGI response into a LogOnInfo: each key=value line is matched case-insensitively
 * to a writable LogOnInfo property by reflection and converted to that property's type, then
 * Result is set from the UID or the Result line. A bad value is logged and skipped without
 * stopping the parse.
 */
using System;
using System.Net;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// ログオンCGI（MultiSensorCamera*_Getuid_Cgi）の応答解析。応答は key=value 行で、key は LogOnInfo の項目名
    /// （UID, Delivery, MulticastAddress, UdpPort, AudioUdpPort, AudioBitrate, AudioMode, InInterval, OutInterval, OutPort,
    /// ImageCaptureMode, MultiAutoSettingMode_H264_1…, RtspMode_h264_1…, AudioCodec, Ratio, Resolution）、列挙値は名前か番号。
    /// UID があれば Ok、Result に LogOnResult の名前があればその結果。
    /// </summary>
    public class LogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>応答文を解析し LogOnInfo を返す</summary>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnCgiRetAnalyzer.Analyze()");

            LogOnInfo info = new LogOnInfo();
            if (authenticationErr)
            {
                info.Result = LogOnResult.AuthenticationErr;
                return info;
            }
            // A non-OK status or an empty body returns the object with nothing parsed, leaving
            // Result as LogOnInfo sets it.
            if (statusCode != HttpStatusCode.OK || string.IsNullOrEmpty(cgi))
            {
                return info;
            }

            string result = null;
            foreach (string line in cgi.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = line.IndexOf('=');
                // Lines without '=' or starting with it are skipped; only the first '=' splits, so
                // "X=a=b" gives key X and value "a=b".
                if (eq <= 0) continue;
                string key = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1).Trim();
                if (key.Equals("Result", StringComparison.OrdinalIgnoreCase))
                {
                    result = value;
                    continue;
                }
                PropertyInfo property = typeof(LogOnInfo).GetProperty(key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null || !property.CanWrite) continue;
                try
                {
                    Type type = property.PropertyType;
                    // Enums accept a name or a number, ignoring case; any other non-string
                    // property gets int.Parse, and a value SetValue cannot assign to that property
                    // throws ArgumentException, which the catch logs.
                    object converted = type.IsEnum ? Enum.Parse(type, value, true)
                        : type == typeof(string) ? value : (object)int.Parse(value);
                    property.SetValue(info, converted, null);
                }
                catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
                {
                    APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "LogOnCgiRetAnalyzer.Analyze() ★" + key + "=" + value);
                }
            }

            LogOnResult parsed;
            if (!string.IsNullOrEmpty(info.Uid))
            {
                info.Result = LogOnResult.Ok;
            }
            else if (result != null && Enum.TryParse(result, true, out parsed) && Enum.IsDefined(typeof(LogOnResult), parsed))
            {
                info.Result = parsed;
            }
            return info;
        }
    }
}
