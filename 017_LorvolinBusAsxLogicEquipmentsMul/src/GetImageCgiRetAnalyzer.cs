using System;
using System.IO;
using System.Drawing;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// The result is a Bitmap, or null when the status is not OK or the body cannot be decoded, so
    /// callers must check for null.
    /// </summary>
    class GetImageCgiRetAnalyzer : ICgiDlRetAnalyzer
    {
        #region 分析メソッド

        /// <summary>
        /// 取得した応答文を分析し、応答要素オブジェクトにセットする
        /// </summary>
        /// <param name="cgi">cgiコマンド文字列</param>
        /// <param name="aryHttpBody">応答ボディ部配列</param>
        /// <param name="statusCode">応答コード</param>
        /// <param name="authenticationErr">認証エラー</param>
        /// <returns>応答オブジェクト</returns>
        public object Analyze(string cgi, byte[] aryHttpBody, System.Net.HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "GetImageCgiRetAnalyzer.Analyze()");

            Bitmap retBitmapPic = null;

            // Error responses are never decoded; any status other than 200 returns null, including
            // on an authentication error.
            if (System.Net.HttpStatusCode.OK == statusCode)
            {
                MemoryStream ms = null;
                try
                {
                    // A null or empty body makes the constructor throw, and the catch below turns
                    // that into a null result.
                    ms = new MemoryStream(aryHttpBody);
                    using (Bitmap tmpBitmap = new Bitmap(ms))
                    {
                        retBitmapPic = new Bitmap(tmpBitmap);
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print(MultiSensorCameraProvider.TRACE_LOGSOURCE, APLog.LogLevel.Trace, "GetImageCgiRetAnalyzer.Analyze() ★Exception ex=" + ex.Message);
                }
                finally
                {
                    if (ms != null)
                    {
                        // Closing the stream that backs a GDI+ Bitmap can cause failures later
                        // when the image is used; the returned Bitmap is a copy and does not depend on this stream.
                        ms.Close();
                        ms = null;
                    }
                }
            }

            return retBitmapPic;
        }

        #endregion

    }
}
