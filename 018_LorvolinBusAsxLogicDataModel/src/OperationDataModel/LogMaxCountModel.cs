using System;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// ログ種別ごとの件数の上限（constants.xml）
    /// </summary>
    [Serializable]
    public class LogMaxCountModel
    {
        /// <summary>表示上限数</summary>
        public int MaxDispCount { get; set; }
        /// <summary>登録上限数</summary>
        public int MaxRegisterCount { get; set; }
        /// <summary>上限に達したときの削除件数</summary>
        public int DeleteLogCount { get; set; }
    }
}
