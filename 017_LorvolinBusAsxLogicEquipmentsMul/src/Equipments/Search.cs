/*
 * Defines what a recording search passes around: a caller fills SearchCondition and
 * SearchTargetEquipmentInfo for ISearch.Execute, which reports per equipment through
 * SearchProgress (status, a batch of SearchResultItem entries, match count) and SearchComplete
 * (match count, fetched count, end status). SearchCondition and the target are [Serializable], and
 * SearchCondition can be cloned so a caller can keep its own copy while a search runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 録画検索コマンド（機器毎に非同期で検索し、進捗と完了をイベントで通知する）
    /// </summary>
    public interface ISearch
    {
        event EventHandler<SearchProgressEventArgs> SearchProgress;
        event EventHandler<SearchCompleteEventArgs> SearchComplete;
        /// <summary>結果の上限数（-1 は無制限）</summary>
        int MaxSearchNum { get; set; }
        void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition);
        void Cancel();
    }

    /// <summary>
    /// 機器毎の検索状態
    /// </summary>
    public enum SearchProcessStatus
    {
        /// <summary>
        /// Members without a value count on from the one before, so the values run 0 to 5 up to
        /// Failure; a default-initialized status is InitailizeStatus.
        /// </summary>
        InitailizeStatus = 0,
        Waiting,
        Executing,
        SearchInHomeEquipment,
        Success,
        Failure,
        /// <summary>
        /// SearchFail and SearchError are aliases equal to Failure (5): all three compare equal,
        /// only one of them can be a case label in a switch, and ToString may print any of the
        /// three names.
        /// </summary>
        SearchFail = Failure, SearchError = Failure,
        /// <summary>
        /// Cancelling is 6 because it counts on from SearchError (5); CancelExecuting is its alias,
        /// Canceled then becomes 7 and Cancelled aliases it. Inserting a member above shifts all of
        /// these values.
        /// </summary>
        Cancelling,
        CancelExecuting = Cancelling,
        Canceled,
        Cancelled = Canceled,
    }

    /// <summary>
    /// イベント種別毎の検索指定
    /// </summary>
    public enum SearchEventExistence
    {
        /// <summary>検索しない</summary>
        NoEvent = 0,
        /// <summary>検索する</summary>
        Event,
        /// <summary>SDバックアップを検索する</summary>
        Sd,
    }

    /// <summary>
    /// 検索条件
    /// </summary>
    [Serializable]
    public class SearchCondition : ICloneable
    {
        /// <summary>検索の種類</summary>
        public enum KindOfSearch
        {
            None = 0,
            Event,
            Vmd,
        }

        /// <summary>
        /// Leaves SearchType at None and every SearchEventExistence flag at NoEvent; StartTime and
        /// EndTime keep their type's default.
        /// </summary>
        public SearchCondition()
        {
        }

        /// <summary>複製を作成する</summary>
        public SearchCondition(SearchCondition source)
        {
            // A null source throws NullReferenceException here. Properties are assigned one by
            // one, so a property added to the class must also be added here, or copies and Clone
            // results carry its default.
            SearchType = source.SearchType;
            StartTime = source.StartTime;
            EndTime = source.EndTime;
            ManualSearch = source.ManualSearch;
            ScheduleSearch = source.ScheduleSearch;
            EmergencySearch = source.EmergencySearch;
            VmdSearch = source.VmdSearch;
            CamAlmSearch = source.CamAlmSearch;
            TrmSearch = source.TrmSearch;
            ComSearch = source.ComSearch;
            LossSearch = source.LossSearch;
            EVLSearch = source.EVLSearch;
            SdBackupSearch = source.SdBackupSearch;
        }

        public KindOfSearch SearchType { get; set; }
        public AsDateTime StartTime { get; set; }
        public AsDateTime EndTime { get; set; }
        public SearchEventExistence ManualSearch { get; set; }
        public SearchEventExistence ScheduleSearch { get; set; }
        public SearchEventExistence EmergencySearch { get; set; }
        public SearchEventExistence VmdSearch { get; set; }
        public SearchEventExistence CamAlmSearch { get; set; }
        public SearchEventExistence TrmSearch { get; set; }
        public SearchEventExistence ComSearch { get; set; }
        public SearchEventExistence LossSearch { get; set; }
        public SearchEventExistence EVLSearch { get; set; }
        public SearchEventExistence SdBackupSearch { get; set; }

        public object Clone()
        {
            // Returns object as ICloneable requires, so callers cast the result back to
            // SearchCondition.
            return new SearchCondition(this);
        }
    }

    /// <summary>
    /// 検索対象の機器（カメラ指定なしは全カメラ）
    /// </summary>
    [Serializable]
    public class SearchTargetEquipmentInfo
    {
        public SearchTargetEquipmentInfo()
        {
            // The list starts empty, which by the class's rule targets every camera; the public
            // setter can still replace it with null.
            TargetCameraIdList = new List<int>();
        }

        public int EquipmentId { get; set; }
        public List<int> TargetCameraIdList { get; set; }
    }

    /// <summary>
    /// 検索結果1件（録画）
    /// </summary>
    [Serializable]
    public class SearchResultItem
    {
        public int EquipmentId { get; set; }
        public int CameraId { get; set; }
        public int ChannelId { get; set; }
        public AsDateTime RecordDateTime { get; set; }
        public string RecordNo { get; set; }
        public string RecordTrigger { get; set; }
        public string FileName { get; set; }
        public int FrameNo { get; set; }
        public int TextExistence { get; set; }
    }

    /// <summary>
    /// 検索結果の一覧
    /// </summary>
    [Serializable]
    public class SearchResultCollection : Collection<SearchResultItem>
    {
        /// <summary>別の一覧の結果をすべて加える</summary>
        public void Add(SearchResultCollection items)
        {
            // Adds each item through Collection<T>.Add. Passing this same collection throws
            // InvalidOperationException because the list changes while it is enumerated; a null
            // literal does not compile, since it fits both Add overloads equally.
            foreach (var item in items) Add(item);
        }
    }

    /// <summary>
    /// 検索の進捗
    /// </summary>
    public class SearchProgressEventArgs : EventArgs
    {
        public SearchProgressEventArgs(SearchTargetEquipmentInfo targetEquipment, SearchProcessStatus searchProcessStatus,
            SearchResultCollection searchResultDataList, int searchMatchCount)
        {
            // References are stored as passed, so handlers see the very result collection the
            // raiser passed and can change it.
            TargetEquipment = targetEquipment;
            SearchProcessStatus = searchProcessStatus;
            SearchResultDataList = searchResultDataList;
            SearchMatchCount = searchMatchCount;
        }

        public SearchTargetEquipmentInfo TargetEquipment { get; private set; }
        public SearchProcessStatus SearchProcessStatus { get; private set; }
        public SearchResultCollection SearchResultDataList { get; private set; }
        public int SearchMatchCount { get; private set; }
    }

    /// <summary>
    /// 検索の完了
    /// </summary>
    public class SearchCompleteEventArgs : EventArgs
    {
        public SearchCompleteEventArgs(SearchTargetEquipmentInfo targetEquipment, int searchMatchCount, int searchResultGetCount,
            SearchProcessStatus searchResultStatus)
        {
            // All four values are fixed at construction; the private setters keep handlers from
            // changing them.
            TargetEquipment = targetEquipment;
            SearchMatchCount = searchMatchCount;
            SearchResultGetCount = searchResultGetCount;
            SearchResultStatus = searchResultStatus;
        }

        public SearchTargetEquipmentInfo TargetEquipment { get; private set; }
        public int SearchMatchCount { get; private set; }
        public int SearchResultGetCount { get; private set; }
        public SearchProcessStatus SearchResultStatus { get; private set; }
    }
}
