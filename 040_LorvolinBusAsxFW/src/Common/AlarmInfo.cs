/*
 * Holds one alarm's data as a plain mutable record: an integer ID, a name, a list of
 * AlarmEquipmentInfo entries and an integer IvmdUserDefinedId. No checks or logic run here, so
 * each value is kept exactly as assigned.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// アラーム情報クラス
    /// </summary>
    public class AlarmInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AlarmInfo() { }

        #region プロパティ

        /// <summary>アラームID</summary>
        private int _alarmID;

        /// <summary>
        /// アラームID
        /// </summary>
        public int AlarmID
        {
            get { return _alarmID; }
            set { _alarmID = value; }
        }

        /// <summary>アラーム名称</summary>
        private string _alarmName;

        /// <summary>
        /// アラーム名称
        /// </summary>
        public string AlarmName
        {
            get { return _alarmName; }
            set { _alarmName = value; }
        }

        /// <summary>装置情報リスト</summary>
        private List<AlarmEquipmentInfo> _equipmentTypeList = new List<AlarmEquipmentInfo>();

        /// <summary>
        /// 装置情報リスト
        /// </summary>
        public List<AlarmEquipmentInfo> EquipmentTypeList
        {
            get { return _equipmentTypeList; }
            // The list starts empty rather than null, but this setter accepts any reference,
            // including null, so readers cannot count on the initial empty list once it has been
            // assigned.
            set { _equipmentTypeList = value; }
        }
        
        /// <summary>IVMD機能ユーザー定義付加のアラーム情報かどうか</summary>
        private int _ivmdUserDefinedId;

        /// <summary>
        /// IVMD機能ユーザー定義付加のアラーム情報かどうか
        /// </summary>
        public int IvmdUserDefinedId
        {
            // Although described as a yes/no flag, the value is a plain int with no range check,
            // so any number is stored and returned unchanged.
            get { return _ivmdUserDefinedId; }
            set { _ivmdUserDefinedId = value; }
        }

        #endregion

    }
}
