/*
 * Pairs a camera ID with a GUID string to identify one linked camera. It is serializable and has
 * two constructors: a parameterless one that leaves both fields at their defaults, and a
 * two-argument one that sets both.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    [Serializable]
    public class LinkageCamData
    {
        private int _cameraID;
        private string _guid;

        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraID
        {
            get { return _cameraID; }
            set { _cameraID = value; }
        }
        /// <summary>
        /// GUID
        /// </summary>
        public string GUID 
        {
            get { return _guid; }
            set { _guid = value; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public LinkageCamData()
        {
        }

        /// <summary>
        /// カメラID設定用コンストラクタ
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <param name="guid">GUID</param>
        public LinkageCamData(int cameraID, string guid)
        {
            // The GUID is kept as the given string with no format check, so null or an empty
            // string is accepted.
            this._cameraID = cameraID;
            this._guid = guid;
        }
    }
}
