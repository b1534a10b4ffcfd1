// Stand-in for the vendor WebMedia ActiveX video control (AxWEBMEDIALib.AxWebMedia) that the camera and
// microphone drivers wrap behind IVideoActiveX. It is not the vendor control: a plain UserControl that, once
// StartLive is called, fetches JPEG frames from the URL it was given (JPEGPushUrl, else H264StartUrl) and shows
// them (the middle 1/EleZoom when electronically zoomed), polls HealthCheckUrl, and raises Err with the codes
// the drivers handle (2013 start failed, 2011 keep-alive lost). Settings it does not use are kept as plain
// properties. Members: those the drivers call.
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace AxWEBMEDIALib
{
    /// <summary>Err イベントの引数</summary>
    public class _DWebMediaEvents_ErrEvent
    {
        public _DWebMediaEvents_ErrEvent(int errCode)
        {
            this.errCode = errCode;
        }

        public int errCode;
    }

    /// <summary>Err イベント</summary>
    public delegate void _DWebMediaEvents_ErrEventHandler(object sender, _DWebMediaEvents_ErrEvent e);

    /// <summary>
    /// WebMedia 映像コントロールの代わり
    /// </summary>
    public class AxWebMedia : UserControl
    {
        /// <summary>開始URLに接続できない</summary>
        public const int ERR_HTTP_START = 2013;
        /// <summary>キープアライブ失敗</summary>
        public const int ERR_KEEPALIVE_LOST = 2011;

        private System.Threading.Timer _frameTimer;
        private System.Threading.Timer _healthTimer;
        private string _user;
        private string _password;
        private Image _image;
        /// <summary>Held while the shown frame is drawn or replaced: the frame timer disposes the old frame.</summary>
        private readonly object _imageLock = new object();

        /// <summary>エラー通知</summary>
        public event _DWebMediaEvents_ErrEventHandler Err;

        public int AVSyncMode { get; set; }
        public int AccessType { get; set; }
        public string AudioHealthCheckUrl { get; set; }
        public int AudioHttpPort { get; set; }
        public int AudioMode { get; set; }
        public string AudioMultiCastAddr { get; set; }
        public int AudioMultiCastMode { get; set; }
        public string AudioMyPortString { get; set; }
        public int AudioRcvAccessType { get; set; }
        public string AudioRcvProxyName { get; set; }
        public int AudioRcvProxyPort { get; set; }
        public int AudioTransMethod { get; set; }
        public int AudioTransSendMethod { get; set; }
        public int AudioUDPPort { get; set; }
        public int DecodeBufferCount { get; set; }
        public string DstHost { get; set; }
        public int DstUDPPort { get; set; }
        public int EleZoom { get; set; }
        public int ErrorConcealment { get; set; }
        public int FastPlay { get; set; }
        public int FastPlayMode { get; set; }
        public int FixUDPPort { get; set; }
        public int H264DecoderType { get; set; }
        public string H264StartUrl { get; set; }
        public string H264StopUrl { get; set; }
        public int HEVCDecoderType { get; set; }
        public string HTTPPushStopUrl { get; set; }
        public string HTTPPushUrl { get; set; }
        public string HTTPSpkrUrl { get; set; }
        public string HTTPStartSendUrl { get; set; }
        public string HTTPStopSendUrl { get; set; }
        public int HealthCheckTime { get; set; }
        public string HealthCheckUrl { get; set; }
        public int HttpPort { get; set; }
        public int HttpTimeout { get; set; }
        public int IgnoreSSLError { get; set; }
        public int ImageFormat { get; set; }
        public int InterpolationMode { get; set; }
        public string JPEGPushStopUrl { get; set; }
        public string JPEGPushUrl { get; set; }
        public int MPEG4DecHeight { get; set; }
        public int MPEG4DecMode { get; set; }
        public int MPEG4DecWidth { get; set; }
        public int MPEG4FluctionCtrl { get; set; }
        public int MPEG4ViewMode { get; set; }
        public int MaxViewRate { get; set; }
        public int MicrophoneVolume { get; set; }
        public string MultiCastAddr { get; set; }
        public int MultiCastMode { get; set; }
        public int Mute { get; set; }
        public string MyPortString { get; set; }
        public string ProxyName { get; set; }
        public int ProxyPort { get; set; }
        public string RTPStartSendUrl { get; set; }
        public string RTPStopSendUrl { get; set; }
        public string RTPStopUrl { get; set; }
        public string RTPUrl { get; set; }
        public string RTSPDstHost { get; set; }
        public string RTSPDstHostAudio { get; set; }
        public string RTSPPathName { get; set; }
        public string RTSPPathNameAudio { get; set; }
        public string RTSPPlayStartDate { get; set; }
        public int RTSPPort { get; set; }
        public int RTSPScheme { get; set; }
        public int RTSPSchemeAudio { get; set; }
        public int RateEstimateMode { get; set; }
        public int ReceiveWaitTime { get; set; }
        public int RecorderType { get; set; }
        public int RetryCount { get; set; }
        public int RetryTime { get; set; }
        public int SDRecorderMode { get; set; }
        public int SendHealthCheckTime { get; set; }
        public string SendHealthCheckUrl { get; set; }
        public int SendHttpPort { get; set; }
        public int SendRetryCount { get; set; }
        public int SendRetryTime { get; set; }
        public int ShowMode { get; set; }
        public int TransMethod { get; set; }
        public int UDPPort { get; set; }
        public int VmdEnable { get; set; }
        public int VoiceBitRate { get; set; }
        public int VoiceBuffer { get; set; }
        public int VoiceFormat { get; set; }
        public int VoiceInterval { get; set; }
        public int VoiceSendBitRate { get; set; }
        public int VoiceSendFormat { get; set; }
        public int VoiceSendInterval { get; set; }
        public int Volume { get; set; }

        public void SetUserAuth(string user, string password, int mode)
        {
            _user = user;
            _password = password;
        }

        public void SetUserAuthAudio(string user, string password, int mode)
        {
        }

        public void SetAESPassword(string password)
        {
        }

        public void CancelAESPassword()
        {
        }

        public void DotByDotView(int mode)
        {
        }

        public void SetVMDAreaPattern(int area, int pattern, int x, int y)
        {
        }

        /// <summary>映像の取得を始める</summary>
        public void StartLive()
        {
            StopTimers();
            int interval = 1000 / (MaxViewRate > 0 ? MaxViewRate : 5);
            // One fetch at a time: the timer is re-armed when a frame has come (blocked pool threads would starve the listener).
            System.Threading.Timer timer = null;
            timer = new System.Threading.Timer(_ => { if (FetchFrame()) { try { timer.Change(interval, Timeout.Infinite); } catch (ObjectDisposedException) { } } }, null, Timeout.Infinite, Timeout.Infinite);
            _frameTimer = timer;
            timer.Change(0, Timeout.Infinite);
            if (!string.IsNullOrEmpty(HealthCheckUrl) && HealthCheckTime > 0)
            {
                _healthTimer = new System.Threading.Timer(_ => CheckHealth(), null, HealthCheckTime * 1000, HealthCheckTime * 1000);
            }
        }

        /// <summary>映像の取得を止める</summary>
        public void StopLive()
        {
            StopTimers();
            if (!string.IsNullOrEmpty(JPEGPushStopUrl) || !string.IsNullOrEmpty(H264StopUrl))
            {
                try
                {
                    Get(string.IsNullOrEmpty(JPEGPushStopUrl) ? H264StopUrl : JPEGPushStopUrl);
                }
                catch (WebException)
                {
                }
            }
        }

        /// <summary>音声送信（このコントロールはマイク音声を扱わない）</summary>
        public void StartSend()
        {
        }

        public void StopSend()
        {
        }

        /// <summary>一時停止（フレームの取得を止め、表示中の画像を残す）</summary>
        public void Pause()
        {
            StopTimers();
        }

        /// <summary>表示中の画像を消す</summary>
        public void ClearImage()
        {
            SetImage(null);
        }

        /// <summary>表示中の画像の複製（電子ズーム EleZoom 倍なら中央を拡大したもの。なければnull）</summary>
        public Image CurrentImage
        {
            get
            {
                lock (_imageLock)
                {
                    Image image = _image;
                    if (image == null) return null;
                    var view = new Bitmap(image.Width, image.Height);
                    using (var g = Graphics.FromImage(view)) g.DrawImage(image, new Rectangle(Point.Empty, image.Size), ZoomView(image), GraphicsUnit.Pixel);
                    return view;
                }
            }
        }

        /// <summary>電子ズームで表示する画像の範囲：中央の 1/EleZoom</summary>
        private Rectangle ZoomView(Image image)
        {
            int zoom = Math.Max(1, EleZoom);
            return new Rectangle(image.Width * (zoom - 1) / (2 * zoom), image.Height * (zoom - 1) / (2 * zoom), image.Width / zoom, image.Height / zoom);
        }

        private bool FetchFrame()
        {
            string url = string.IsNullOrEmpty(JPEGPushUrl) ? H264StartUrl : JPEGPushUrl;
            try
            {
                using (var ms = new MemoryStream(Get(url)))
                {
                    SetImage(new Bitmap(ms));
                }
                return true;
            }
            catch (Exception ex) when (ex is WebException || ex is ArgumentException)
            {
                // The frame timer is not re-armed; the keep-alive check goes on and reports a lost device.
                RaiseErr(ERR_HTTP_START);
                return false;
            }
        }

        private void CheckHealth()
        {
            try
            {
                Get(HealthCheckUrl);
            }
            catch (WebException)
            {
                StopTimers();
                RaiseErr(ERR_KEEPALIVE_LOST);
            }
        }

        private byte[] Get(string url)
        {
            // The drivers give the host in the URL and its HTTP port apart (HttpPort).
            var target = new UriBuilder(url);
            if (target.Uri.IsDefaultPort && HttpPort > 0) target.Port = HttpPort;
            var request = (HttpWebRequest)WebRequest.Create(target.Uri);
            // One connection per frame: pooled keep-alive connections stall under Mono when several controls poll one device.
            request.KeepAlive = false;
            request.Timeout = 10000;
            if (!string.IsNullOrEmpty(_user))
            {
                request.Credentials = new NetworkCredential(_user, _password);
            }
            using (var response = request.GetResponse())
            using (var stream = response.GetResponseStream())
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        private void SetImage(Image image)
        {
            Image old;
            lock (_imageLock)
            {
                old = _image;
                _image = image;
            }
            if (old != null) old.Dispose();
            if (IsHandleCreated) BeginInvoke((Action)Invalidate);
        }

        private void RaiseErr(int errCode)
        {
            var handler = Err;
            if (handler == null) return;
            if (IsHandleCreated) BeginInvoke(handler, this, new _DWebMediaEvents_ErrEvent(errCode));
            else handler(this, new _DWebMediaEvents_ErrEvent(errCode));
        }

        private void StopTimers()
        {
            if (_frameTimer != null) { _frameTimer.Dispose(); _frameTimer = null; }
            if (_healthTimer != null) { _healthTimer.Dispose(); _healthTimer = null; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            lock (_imageLock)
            {
                if (_image != null) e.Graphics.DrawImage(_image, ClientRectangle, ZoomView(_image), GraphicsUnit.Pixel);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopTimers();
                SetImage(null);
            }
            base.Dispose(disposing);
        }
    }
}
