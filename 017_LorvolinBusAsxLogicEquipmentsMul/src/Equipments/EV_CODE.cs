/*
 * Numbers the video-control error codes 1 to 5. No member has the value 0.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 映像コントロール（EV）のエラーコード
    /// </summary>
    public enum EV_CODE
    {
        EV_ERR_01_INVALID = 1,
        EV_ERR_02_DISCONNECT = 2,
        EV_ERR_03_CONNECT = 3,
        EV_ERR_04_STOP = 4,
        EV_ERR_KM170A_NOT_EXIST = 5,
    }
}
