/*
 * Serializable holder for one access level: an integer level, a device login ID and password, and
 * a flag saying whether the level may be deleted. Each property reads and writes its backing field
 * directly with no validation, so callers get back exactly what they stored, null strings
 * included.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// アクセスレベルに含まれる情報を保持するクラス。
    /// </summary>
    [Serializable]
    public class AccessLevelModel
    {
        /// <summary>
        /// アクセスレベル。
        /// </summary>
        private int _accessLevel;

        /// <summary>
        /// 機器ログインID。
        /// </summary>
        private string _equipmentLogId;

        /// <summary>
        /// 機器ログインパスワード。
        /// </summary>
        private string _equipmentLogPass;

        /// <summary>
        /// アクセスレベルを削除しても良いかのフラグ。
        /// </summary>
        private bool _deleteEnableFlag;

        // ------------------------------- プロパティ ------------------------------
        /// <summary>
        /// アクセスレベルを参照する。
        /// </summary>
        public int AccessLevel
        {
            get { return _accessLevel; }
            // Any int is accepted; no range is checked here.
            set { _accessLevel = value; }
        }

        /// <summary>
        /// 機器ログインIDを参照する。
        /// </summary>
        public string EquipmentLogId
        {
            get { return _equipmentLogId; }
            set { _equipmentLogId = value; }
        }

        /// <summary>
        /// 機器ログインパスワードを参照する。
        /// </summary>
        public string EquipmentLogPass
        {
            get { return _equipmentLogPass; }
            set { _equipmentLogPass = value; }
        }

        /// <summary>
        /// アクセスレベルを削除しても良いかのフラグを参照する。
        /// </summary>
        public bool DeleteEnableFlag
        {
            get { return _deleteEnableFlag; }
            // Reads false until set, since bool fields start false.
            set { _deleteEnableFlag = value; }
        }
    }
}
