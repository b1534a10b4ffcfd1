using System;
using Lorvolin.Bus.Asx.Logic.Setting;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 「ユーザテーブル」の１レコードに対応したクラス。
    /// </summary>
    [Serializable]
    public class UserDataModel
    {
        /// <summary>ユーザ番号</summary>
        public int UserSeq { get; set; }
        /// <summary>ユーザID</summary>
        public string UserId { get; set; }
        /// <summary>パスワード</summary>
        public string Password { get; set; }
        /// <summary>確認用パスワード</summary>
        public string IncPassword { get; set; }
        /// <summary>管理者フラグ（1:管理者）</summary>
        public int AdminFlag { get; set; }
        /// <summary>個別グループ分画（1:有効）</summary>
        public int IndividualGroupSetting { get; set; }
        /// <summary>最大モニタ数</summary>
        public MaxMonitorSettingModel MaxMonitorInfo { get; set; } = new MaxMonitorSettingModel();
    }
}
