/*
 * Serializable record pairing a command sequence and an operation level with a command category
 * name. The two int properties have protected internal setters, so only this assembly or derived
 * types can change them, while any caller can set the category name.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 「コマンド毎の権限テーブル」のレコードに対応したクラス。
    /// </summary>
    [Serializable]
    public class EnableCommandInfoModel
    {
        /// <summary>
        /// コマンドシーケンス。
        /// </summary>
        private int _commandSeq;

        /// <summary>
        /// 操作権限レベル。
        /// </summary>
        private int _operateLevel;

        /// <summary>
        /// コマンドカテゴリー名。
        /// </summary>
        private string _commandCategoryName;

        // ------------------------------- プロパティ ------------------------------     
        /// <summary>
        /// コマンドシーケンスを参照する。
        /// </summary>
        public int CommandSeq
        {
            get { return _commandSeq; }
            // Code in this assembly or a subclass can set the value; other callers can only read
            // it.
            protected internal set { _commandSeq = value; }
        }

        /// <summary>
        /// 操作権限レベルを参照する。
        /// </summary>
        public int OperateLevel
        {
            get { return _operateLevel; }
            protected internal set { _operateLevel = value; }
        }

        /// <summary>
        /// コマンドカテゴリー名を参照する。
        /// </summary>
        public string CommandCategoryName
        {
            get { return _commandCategoryName; }
            set { _commandCategoryName = value; }
        }
    }
}
