/*
 * Serializable record of server settings: a server info number and name, an authentication node
 * list, an encryption support value and key, an operation mode and a version string.
 */
using System;
using System.Collections.Generic;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>FM-Serverの情報を保存しておくクラス</summary>
    [Serializable()]
    public class FMServerInfoModel
    {
        /// <summary>
        /// 専用サーバー装置情報
        /// </summary>
        public int ParticularPersonServerInfo
        {
            // The int properties default to 0 and the string properties to null; none of them is
            // checked on assignment.
            get;set;
        }

        /// <summary>
        /// 専用サーバー名称
        /// </summary>
        public string ParticularPersonServerName
        {
            get;set;
        }

        /// <summary>
        /// 認証サーバーノードリスト
        /// </summary>
        public List<string> NodeList
        {
            // The node list starts as an empty list, so reading it needs no null check unless a
            // caller assigns null.
            get;set;
        } = new List<string>();

        /// <summary>
        /// 暗号化無線サポート
        /// </summary>
        public int EncryptionSupport
        {
            get;set;
        }

        /// <summary>
        /// 暗号鍵情報
        /// </summary>
        public string EncryptionKey
        {
            get;set;
        }

        /// <summary>
        /// 運用方法
        /// </summary>
        public int OperationMode
        {
            get;set;
        }

        /// <summary>
        /// FM-Serverのバージョン
        /// </summary>
        public string ServerVersion
        {
            get;set;
        }
    }
}
