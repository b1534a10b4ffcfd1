/*
 * Adds to SEQSettingModel what the live monitor shows at startup: whether it is used, a
 * display-mode code, and group or sequence positions to start from. It also holds the sequence
 * switching interval. There is one unnumbered and three numbered slot for groups, and the same for
 * sequences. All are plain ints stored without checks, so which slots matter is left to whatever
 * reads the mode code.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// ライブモニター設定
    /// </summary>
    [Serializable]
    public class LiveMonitorSettingModel : SEQSettingModel
    {
        private bool _monitorUseFlag;//起動時モニター使用有無
        /// <summary>
        /// An int code whose values are not defined here. It is stored as given.
        /// </summary>
        private int _startMonitorStatus;//起動時モニター表示設定
        /// <summary>
        /// Zero is the int default, so an unset slot reads as 0 rather than as a marked "none".
        /// </summary>
        private int _startGroupSeq;//起動時モニター(グループ表示)使用グループ順序
        private int _startGroupSeq1;//起動時モニター(グループ表示1)使用グループ順序
        private int _startGroupSeq2;//起動時モニター(グループ表示2)使用グループ順序
        private int _startGroupSeq3;//起動時モニター(グループ表示3)使用グループ順序
        /// <summary>
        /// The sequence slots follow the same pattern as the group slots, and no slot is checked
        /// against another.
        /// </summary>
        private int _startSequenceSeq;//起動時モニター(ｼｰｸｴﾝｽ表示)使用シーケンス順序
        private int _startSequenceSeq1;//起動時モニター(ｼｰｸｴﾝｽ表示1)使用シーケンス順序
        private int _startSequenceSeq2;//起動時モニター(ｼｰｸｴﾝｽ表示2)使用シーケンス順序
        private int _startSequenceSeq3;//起動時モニター(ｼｰｸｴﾝｽ表示3)使用シーケンス順序
        /// <summary>
        /// The unit is not fixed by this class. Zero and negative values are stored as given.
        /// </summary>
        private int _sequenceInterval;//シーケンス間隔

        /// <summary>
        /// 起動時モニター使用有無
        /// </summary>
        public bool MonitorUseFlag { get { return _monitorUseFlag; } set { _monitorUseFlag = value; } }
        /// <summary>
        /// 起動時モニター表示設定
        /// </summary>
        public int StartMonitorStatus { get { return _startMonitorStatus; } set { _startMonitorStatus = value; } }
        /// <summary>
        /// 起動時モニター(グループ表示)使用グループ順序
        /// </summary>
        public int StartGroupSeq { get { return _startGroupSeq; } set { _startGroupSeq = value; } }
        /// <summary>
        /// 起動時モニター(グループ表示1)使用グループ順序
        /// </summary>
        public int StartGroupSeq1 { get { return _startGroupSeq1; } set { _startGroupSeq1 = value; } }
        /// <summary>
        /// 起動時モニター(グループ表示2)使用グループ順序
        /// </summary>
        public int StartGroupSeq2 { get { return _startGroupSeq2; } set { _startGroupSeq2 = value; } }
        /// <summary>
        /// 起動時モニター(グループ表示3)使用グループ順序
        /// </summary>
        public int StartGroupSeq3 { get { return _startGroupSeq3; } set { _startGroupSeq3 = value; } }
        /// <summary>
        /// 起動時モニター(ｼｰｸｴﾝｽ表示)使用シーケンス順序
        /// </summary>
        public int StartSequenceSeq { get { return _startSequenceSeq; } set { _startSequenceSeq = value; } }
        /// <summary>
        /// 起動時モニター(ｼｰｸｴﾝｽ表示1)使用シーケンス順序
        /// </summary>
        public int StartSequenceSeq1 { get { return _startSequenceSeq1; } set { _startSequenceSeq1 = value; } }
        /// <summary>
        /// 起動時モニター(ｼｰｸｴﾝｽ表示2)使用シーケンス順序
        /// </summary>
        public int StartSequenceSeq2 { get { return _startSequenceSeq2; } set { _startSequenceSeq2 = value; } }
        /// <summary>
        /// 起動時モニター(ｼｰｸｴﾝｽ表示3)使用シーケンス順序
        /// </summary>
        public int StartSequenceSeq3 { get { return _startSequenceSeq3; } set { _startSequenceSeq3 = value; } }
        /// <summary>
        /// シーケンス間隔
        /// </summary>
        public int SequenceInterval { get { return _sequenceInterval; } set { _sequenceInterval = value; } }
    }
}
