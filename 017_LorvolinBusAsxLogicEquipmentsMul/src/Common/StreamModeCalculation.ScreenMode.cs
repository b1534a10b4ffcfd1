/*
 * Chooses stream settings from the number of split screens by writing into the caller's ref
 * arguments, which serve as both defaults and output.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// ストリームモードの計算：画面分割数に合ったストリームモード（ビットレート、解像度、画質）
    /// </summary>
    public static partial class StreamModeCalculation
    {
        /// <summary>
        /// 分割数で値を決める。1画面は呼び出し元の値のまま、4画面までは 2048kbps/640、それを超えると 1024kbps/320
        /// </summary>
        public static void GetSreamMode(int screenNumber, ref int bitrate, ref int resolution, ref string quality, ref int frameRate)
        {
            // Zero or negative counts are treated like one screen and change nothing.
            if (screenNumber <= 1)
            {
                return;
            }
            if (screenNumber <= 4)
            {
                // Quality stays as passed for two to four screens; only above four is it forced to
                // "normal".
                bitrate = 2048;
                resolution = 640;
            }
            else
            {
                bitrate = 1024;
                resolution = 320;
                quality = "normal";
            }
        }
    }
}
