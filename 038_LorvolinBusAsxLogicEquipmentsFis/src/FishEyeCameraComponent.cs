/*
 * A fish-eye camera equipment that records the SD status of two streams. It builds its video
 * control from its equipment type and attaches no events to it.
 */
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>
    /// 魚眼カメラの装置コンポーネント。ストリーム1、2の記録（SDカード）状態を持つ。
    /// </summary>
    public class FishEyeCameraComponent : IndependEquipment
    {
        /// <summary>ストリーム1のSD記録状態（0 は未設定）</summary>
        public int SDStreamStatus1 { get; set; }

        /// <summary>ストリーム2のSD記録状態（0 は未設定）</summary>
        public int SDStreamStatus2 { get; set; }

        /// <summary>装置の映像コントロールを作成する（機器種別の Control）</summary>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            // Returns null when no equipment type is set. The `as` cast also gives null when the
            // created control does not implement IVideoActiveX.
            return _equipmentType == null ? null : _equipmentType.NewControl(type) as IVideoActiveX;
        }

        /// <summary>映像コントロールのイベントはない</summary>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }

        /// <summary>映像コントロールのイベントはない</summary>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }
    }
}
