/*
 * Defines a WCF service contract with three operations and the serializable types they exchange. A
 * timeline query takes a recording service address, port, start and end times and a channel list,
 * and returns a result code with a collection of timeline entries. A lifetime query takes nothing
 * and returns a result code with a DateTime. A user check takes an ID and password and returns
 * only a result code. Every result class starts Result at 1, so a result the service never assigns
 * still carries 1.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfDbIfLib
{
    /// <summary>
    /// タイムラインパラメータクラス
    /// </summary>
    [Serializable]
    public class GetTimeLineInfoParameter
    {
        //録画サービスのIP Address
        public string recIpAddress = string.Empty;
        //録画サービスのポート番号
        public int recPort;
        //録画開始日時
        public DateTime recStart;
        //録画終了日時
        public DateTime recFin;
        // チャンネルリスト
        public List<int> recChList = new List<int>();
    }

    /// <summary>
    /// タイムライン情報クラス
    /// </summary>
    [Serializable]
    public class GetTimeLineInfoResult
    {
        //戻り値
        public int Result = 1;

        //タイムライン情報リスト
        public Collection<TimeLineInfoResult> TimeLineInfoColl = new Collection<TimeLineInfoResult>();
    }

    /// <summary>
    /// ライフタイム情報クラス
    /// </summary>
    [Serializable]
    public class GetLifeTimeInfoResult
    {
        //戻り値
        public int Result = 1;

        //ライフタイム
        public DateTime LifeTime;
       
    }

    /// <summary>
    /// ユーザー認証パラメータクラス
    /// </summary>
    [Serializable]
    public class UserAuthenticationParameter
    {
        // ユーザID
        public string userId = string.Empty;
        // パスワード
        public string password = string.Empty;
    }

    /// <summary>
    /// ユーザー認証結果クラス
    /// </summary>
    [Serializable]
    public class UserAuthenticationResult
    {
        //戻り値
        public int Result = 1;
    }


    /// <summary>
    /// Only methods marked OperationContract are exposed to clients. The [Serializable] parameter
    /// and result classes are serialized by their public fields, so renaming or retyping a field
    /// changes what both client and service must agree on.
    /// </summary>
    [ServiceContract]
    public interface IWcfAsDb
    {
        /// <summary>
        /// タイム情報取得メソッド
        /// </summary>
        /// <para name="getTimeLineInfoParam">タイムライン取得パラメータ</para>
        [OperationContract]
        GetTimeLineInfoResult GetTimeLineInfo(GetTimeLineInfoParameter getTimeLineInfoParam);

        /// <summary>
        /// ライフタイム取得メソッド
        /// </summary>
        [OperationContract]
        GetLifeTimeInfoResult GetLifeTimeInfo();

        /// <summary>
        /// ユーザー認証
        /// </summary>
        /// <para name="userAuthenticationParam">パスワード保存時ユーザー確認パラメータ</para>
        [OperationContract]
        UserAuthenticationResult UserAuthentication(UserAuthenticationParameter userAuthenticationParam);
    }
}
