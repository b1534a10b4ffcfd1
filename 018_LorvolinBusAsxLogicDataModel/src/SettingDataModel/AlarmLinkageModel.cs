/*
 * Records which alarm source, identified by equipment, camera and alarm type, belongs to an
 * alarm-link scene. The fields are serializable get/set pairs with no checks.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// アラームリンクシーン情報モデルクラス
    /// </summary>
    [Serializable]
    public class AlarmLinkageModel
    {
        private int _alarmLinkageID;
        private int _eqID;
        private int _cameraID;
        /// <summary>
        /// 詳細：0:EQページ,ｶﾒﾗが1:接点ｺﾝﾀｸﾄ2:ﾍﾞﾘﾌｧｲｱﾗｰﾑCH3:VMD設定(ﾌﾞﾛｯｸ)4:VMD設定(全域)5：IVMD設定、ｸﾞﾙｰﾌﾟが0:ｸﾞﾙｰﾌﾟ順序
        /// </summary>
        private int _alarmType;
        /// <summary>
        /// Holds a usable value only for the group case of the alarm type. For any other type it is
        /// left at whatever was set, with 0 as the int default.
        /// </summary>
        private int _groupSeq;
        /// <summary>
        /// The IVMD number goes with the IVMD alarm type 5. The class does not tie the two
        /// together, so a value can be stored alongside any alarm type.
        /// </summary>
        private int _ivmdUserDefinedId;

        /// <summary>
        /// アラームリンクシーンID
        /// </summary>
        public int AlarmLinkageID
        {
            get { return _alarmLinkageID; }
            set { _alarmLinkageID = value; }
        }

        /// <summary>
        /// 設備ID
        /// </summary>
        public int EquipmentID
        {
            get { return _eqID; }
            set { _eqID = value; }
        }

        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraID
        {
            get { return _cameraID; }
            set { _cameraID = value; }
        }

        /// <summary>
        /// アラーム種別<br/>
        /// 詳細：0:EQページ,ｶﾒﾗが1:接点ｺﾝﾀｸﾄ2:ﾍﾞﾘﾌｧｲｱﾗｰﾑ/VSA-01(1)3:VMD設定(ﾌﾞﾛｯｸ)4:VMD設定(全域)5：IVMD設定、ｸﾞﾙｰﾌﾟが0:ｸﾞﾙｰﾌﾟ順序
        /// </summary>
        public int AlarmType
        {
            get { return _alarmType; }
            set { _alarmType = value; }
        }

        /// <summary>
        /// グループ順序 AlarmTypeが「0：グループの場合」に本項目に有効な値がセットされます。
        /// </summary>
        public int GroupSeq
        {
            get { return _groupSeq; }
            set { _groupSeq = value; }
        }

        /// <summary>
        /// IVMD識別番号
        /// </summary>
        public int IvmdUserDefinedId { get { return _ivmdUserDefinedId; } set { _ivmdUserDefinedId = value; } }
    }
}
