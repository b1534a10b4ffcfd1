/*
 * Serializable preset record holding a camera ID, a preset ID and a preset name. Its copy
 * constructor is what Clone uses to duplicate an instance. The serialization constructor and
 * GetObjectData handle only the preset name, so they neither write nor restore the two IDs. A null
 * argument to the copy constructor, the serialization constructor or GetObjectData raises
 * ArgumentNullException.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>プリセット情報データモデル</summary>
    [Serializable()]
    public class PresetInfoModel : ICloneable
    {
        /// <summary>
        /// 機器ＩＤ
        /// </summary>
        private int _cameraId;
        /// <summary>
        /// プリセットＩＤ
        /// </summary>
        private int _presetId;
        /// <summary>
        /// プリセット名
        /// </summary>
        private string _presetName;

        #region プロパティ

        /// <summary>
        /// 機器ＩＤ
        /// </summary>
        public int CameraID
        {
            get { return _cameraId; }
            set { _cameraId = value; }
        }

        /// <summary>
        /// プリセットＩＤ
        /// </summary>
        public int PresetID
        {
            get { return _presetId; }
            set { _presetId = value; }
        }

        /// <summary>
        /// プリセット名
        /// </summary>
        public string PresetName
        {
            get { return _presetName; }
            set { _presetName = value; }
        }
        #endregion +プロパティ
        #region コンストラクタ
        /// <summary>
        /// プリセット情報データモデルのインスタンスを初期化する
        /// </summary>
        public PresetInfoModel()
        {
        }
        #endregion + コンストラクタ
        #region メソッド

        /// <summary>
        /// PresetInfoModelのインスタンスを作成する
        /// </summary>
        /// <param name="source">コピー元</param>
        /// <exception cref="System.ArgumentNullException">指定したコピー元はnull参照（Nothing）です。</exception>
        public PresetInfoModel(PresetInfoModel source)
        {
            // The copy takes all three fields; the name string reference is shared, and since .NET
            // strings are immutable, renaming one instance only replaces its own reference.
            if (source != null)
            {
                _cameraId = source._cameraId;
                _presetId = source._presetId;
                _presetName = source._presetName;
            }
            else
            {
                // A null source throws instead of yielding a preset with default values.
                throw new ArgumentNullException("source");
            }
        }

        /// <summary>
        /// PresetInfoModelのインスタンスを作成する
        /// </summary>
        /// <param name="info">スワップ情報が保存された SerializationInfo オブジェクト。</param>
        /// <param name="context">データの転送元および転送先の StreamingContext 構造体。</param>
        private PresetInfoModel(SerializationInfo info, StreamingContext context)
        {
            // Only _presetName is set from the serialized data here; _cameraId and _presetId keep
            // their default of 0.
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            this._presetName = (string)info.GetValue("presetId", typeof(string));
        }

        /// <summary>
        /// プリセット名を保存する
        /// </summary>
        /// <param name="info">シリアル化データを格納するオブジェクト。</param>
        /// <param name="context">
        /// このシリアル化のコンテキスト情報。システムは、このパラメータの値を変更できます。
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// info が null です。
        /// </exception>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the preset name is added to the serialized data; the camera and preset IDs are
            // left out.
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            info.AddValue("presetName", this._presetName);
        }

        /// <summary>
        /// このインスタンスを複製します。
        /// 値型のフィールドは値渡し、参照型のフィールドは参照渡しします。
        /// そのため複製元インスタンスと複写先インスタンスのフィールドは同じものを
        /// 参照します。
        /// </summary>
        /// <returns>このインスタンスの複製</returns>
        public object Clone()
        {
            // Returns a new instance built by the copy constructor, never this one; callers must
            // cast the object result back to PresetInfoModel.
            return new PresetInfoModel(this);
        }
        #endregion
    }
}
