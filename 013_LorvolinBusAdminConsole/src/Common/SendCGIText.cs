/*
 * Describes one CGI request to a camera. The constructor is the only place that sets the values,
 * and ToString builds the request path.
 */
namespace Lorvolin.Bus.AdminConsole.Common
{
    /// <summary>
    /// カメラへ送る CGI 1 本：カテゴリ（DevSettingData.eCGIKinds の値）、CGI のパス、パラメータ文字列。
    /// </summary>
    public class SendCGIText
    {
        public int Category { get; private set; }
        public string CGI { get; private set; }
        public string Text { get; private set; }

        public SendCGIText(int category, string cgi, string text)
        {
            Category = category;
            CGI = cgi;
            Text = text;
        }

        /// <summary>送信する URL の部分（CGI?パラメータ）</summary>
        public override string ToString()
        {
            // A null or empty Text gives the bare path. Otherwise "a.cgi" and "x=1" give
            // "a.cgi?x=1".
            return string.IsNullOrEmpty(Text) ? CGI : CGI + "?" + Text;
        }
    }
}
