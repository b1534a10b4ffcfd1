/*
 * Builds print images for an HD300 video control by copying the current frame onto a fixed 640x480
 * bitmap and attaching the frame's timestamp. GetDecodeImageData reuses GetImageData, while the
 * fish-eye and visibility-enhancement variants return an empty VideoImage with no image set.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300 {
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>仮想PrintComponent/// </summary>
    public class PrintComponent: IPrint, ICommand {
        /// <summary>標準の印刷画像の幅</summary>
        private const int DefaultImageWidth = 640;           //印刷用画像の幅
        /// <summary>標準の印刷画像の高さ</summary>
        private const int DefaultImageHeight = 480;          //印刷用画像の高さ

        /// <summary>コンストラクタ</summary>
        public PrintComponent(IEquipment equipment) {
        }

        /// <summary>画像データを取得する</summary>
        public VideoImage GetImageData(IVideoActiveX activeX, int playState) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "HD300PrintComponent.GetImageData");
            if (null == activeX) {
                throw new ArgumentNullException("activeX");
            }

            // The control's host is cast to HDVideo, so any other host type throws
            // InvalidCastException; date and dateMode are filled in by the GetImageData call.
            HDVideo activex = (HDVideo)activeX.AxHost;
            string date = string.Empty;
            int dateMode = 0;
            Image srcimage = activex.GetImageData(ref date, ref dateMode);

            if (null == srcimage) {
                return null;
            }

            // The frame is stretched to 640x480 without keeping its aspect ratio: a 320x240 source
            // scales by 2 and 2, and a 1280x720 source by 0.5 and about 0.667.
            VideoImage videoImage = new VideoImage() { Image = new Bitmap(DefaultImageWidth, DefaultImageHeight) };
            float wr = (float)DefaultImageWidth / (float)srcimage.Width;
            float hr = (float)DefaultImageHeight / (float)srcimage.Height;

            //画像の取得
            Graphics graph = Graphics.FromImage(videoImage.Image);
            graph.ResetTransform();
            graph.ScaleTransform(wr, hr);
            graph.DrawImage(srcimage, 0, 0);

            //印刷しないのでイメージは破棄
            srcimage.Dispose();
            //Graphicの破棄
            graph.Dispose();

            //印刷日時の取得
            videoImage.PrintDateTime = GetImageTime(date, dateMode);


            return videoImage;
        }

        public VideoImage GetDecodeImageData(IVideoActiveX activeX, int playState) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "HD300PrintComponent.GetDecodeImageData");
            APLog.Print("Hd300", APLog.LogLevel.Trace, "HD300PrintComponent.GetDecodeImageData ■HD300は未対応の為、GetImageDataを呼び出す");
            return this.GetImageData(activeX, playState);
        }

        public VideoImage GetFishEyeDecodeImageData(IVideoActiveX activeX, int size, int playState) {
            return new VideoImage();
        }


        public VideoImage GetVisibilityEnhancementDecodeImageData(IVideoActiveX activeX, int playState) {
            return new VideoImage();
        }

        /// <summary>サーバーから取得した時間を作成する</summary>
        /// <param name="frameDate">時間</param>
        /// <param name="timeMode">時間モード</param>
        private static AsDateTime GetImageTime(string frameDate, int timeMode)
        {
            // Returns null when no date text came back. Mode 1 marks summer time and adds one hour
            // before conversion, so 10:00 becomes 11:00 flagged as summer time; any other mode
            // keeps the time as read. Zone 0 is the same zone used for log dates.
            AsDateTime displayTime = null;
            if (!string.IsNullOrEmpty(frameDate)) {
                DateTime showtime = AsDateTime.GetDateTimeFromString(frameDate, true);
                bool isSummerTime = false;
                if (timeMode == 1) {
                    isSummerTime = true;
                    showtime = showtime.AddHours(1);
                }

                displayTime = AsDateTime.FromLocalTime(showtime, 0, isSummerTime);
            }

            return displayTime;
        }
    }
}
