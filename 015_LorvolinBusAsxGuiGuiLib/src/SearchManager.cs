/*
 * Runs an event or VMD search over a list of equipment, with at most three per-equipment searches
 * started at a time, and keeps each equipment's status, counts and pending results for callers to
 * poll. BeginSearch validates and copies the targets and condition, resets the per-equipment maps
 * and starts searches. An equipment moves from waitingEquipmentList to searchingEquipmentList when
 * its component starts, and to completeEquipmentList when that component completes; each
 * completion starts the next waiting equipment. Search components come from PermissionController
 * by command key and receive a condition whose times are converted for that equipment.
 * GetSearchResult drains results as it returns them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// 映像もしくはEvent情報の検索を機器ごとに実施するクラスです。
    /// </summary>
    public class SearchManager : Component
    {
        /// <summary>
        /// True from the start of a BeginSearch that passes validation until searchingEquipmentList
        /// is found empty, either right after BeginSearch started nothing or after a completion. A
        /// BeginSearch call while it is true returns without doing anything, and CancelSearch only
        /// acts while it is true.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// Copy of the caller's condition taken in BeginSearch. StartEquipmentSearch, StartSearch,
        /// CancelSearch and the completion handler all branch on its SearchType, so it must not
        /// change while a search runs.
        /// </summary>
        private SearchCondition searchCondition;
        /// <summary>
        /// Equipment not yet started, consumed from index 0 in list order. It is null until the
        /// first BeginSearch, which replaces it with a clone of the caller's list. It is also the
        /// lock object for starting, cancelling and completion bookkeeping.
        /// </summary>
        private SearchTargetEquipmentInfoCollection waitingEquipmentList;
        /// <summary>
        /// Equipment whose search component was started and has not yet reported completion. The
        /// start loops keep its count at or below MAX_SEARCH_THREAD.
        /// </summary>
        private SearchTargetEquipmentInfoCollection searchingEquipmentList;
        /// <summary>
        /// Equipment that finished. This includes equipment that could not get a command, VMD
        /// targets refused by model, and equipment cancelled before it started.
        /// </summary>
        private SearchTargetEquipmentInfoCollection completeEquipmentList;
        /// <summary>
        /// Status per EquipmentId. It is Waiting after BeginSearch and SearchInHomeEquipment once
        /// started. After that it holds whatever progress and completion events report, or
        /// SearchError or Canceled when set here.
        /// </summary>
        private Dictionary<int, SearchProcessStatus> equipmentSearchStatusList;
        /// <summary>
        /// Results per EquipmentId that have not yet been handed out. Progress events append to
        /// them and GetSearchResult empties them. The dictionary itself is the lock that both sides
        /// take.
        /// </summary>
        private Dictionary<int, SearchResultCollection> equipmentResultCollectionList;
        /// <summary>
        /// Each equipment's share of the configured total result limit. StartSearch assigns it to
        /// the component's MaxSearchNum before Execute.
        /// </summary>
        private Dictionary<int, int> maxSearchNums;
        /// <summary>
        /// Latest match count per equipment from progress or completion events. It stays at
        /// UnknownMatchItemNo (-1) until the first report arrives.
        /// </summary>
        private Dictionary<int, int> searchMatchCounts;
        /// <summary>
        /// Result-get count per equipment, written only by the completion paths. It stays 0 until
        /// the equipment completes.
        /// </summary>
        private Dictionary<int, int> searchResultGetCounts;
        /// <summary>
        /// Event search components that are running. CancelSearch cancels them, and the completion
        /// handler unsubscribes and removes each one when it finishes.
        /// </summary>
        private Collection<ISearch> searchingComponentList;
        /// <summary>
        /// VMD components that are running, handled the same way as searchingComponentList but only
        /// when SearchType is Vmd.
        /// </summary>
        private Collection<IVmdSearch> vmdSearchComponentList;
        /// <summary>
        /// Designer container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// サマリ情報取得の際に指定する機器IDを表します。
        /// </summary>
        public const int AllTargetSummary = 0;

        /// <summary>
        /// 発見情報一致件数.カメラIDを表します。
        /// </summary>
        public const int UnknownMatchItemNo = -1;

        /// <summary>
        /// Upper bound on equipment held in searchingEquipmentList. It is enforced by the start
        /// loops in BeginSearch, in the completion handler and in the public SearchComplete.
        /// </summary>
        private const int MAX_SEARCH_THREAD = 3;

        /// <summary>
        /// ConstantManager key for the total result limit that BeginSearch divides among the
        /// targets.
        /// </summary>
        private const string CONST_KEY_MAX_SEARCH_NUM = "MaxSearchNum";

        //SD/Backup Event検索コマンド
        private const string COMMAND_KEY_EVENT_SEARCH = "EventSearch";
        /// <summary>
        /// Command keys passed to PermissionController.QueryCommand to get the search component.
        /// The key depends on SearchType and, for event searches, on SdBackupSearch.
        /// </summary>
        private const string COMMAND_KEY_SD_SEARCH = "EventSearch";
        private const string COMMAND_KEY_VMD_SEARCH = "VmdSearch";
        //GetEquipmentInfoコマンド
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo"; 
        /// <summary>
        /// InitializeFields must run before any public member is used, because every list and map
        /// is created there.
        /// </summary>
        public SearchManager()
        {
            InitializeComponent();

            InitializeFields();
        }

        /// <summary>
        /// Adds this component to the container first, so disposing the container also disposes
        /// this instance. It then builds the same state as the parameterless constructor.
        /// </summary>
        public SearchManager(IContainer container)
        {
            container.Add(this);

            InitializeComponent();

            InitializeFields();
        }

        /// <summary>
        /// 検索中であるか取得します。
        /// </summary>
        public bool IsBusy
        {
            // CancelSearch does not clear the flag. It turns false only when
            // searchingEquipmentList is empty, either after a completion or when BeginSearch could
            // start nothing.
            get { return _isBusy; }
        }

        /// <summary>
        /// 映像情報もしくはEvent情報の検索を非同期開始します。
        /// </summary>
        /// <param name="searchTargetList">検索対象機器情報一覧を指定します。</param>
        /// <param name="condition">検索条件情報を指定します。</param>
        /// <exception cref="System.ArgumentNullException">
        /// 引数としてnullが指定された場合。
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// searchTargetListに存在する機器が機器登録されていない場合。
        /// または、searchTargetListに存在する機器がカメラポートに登録されていない場合。
        /// </exception>
        public void BeginSearch(SearchTargetEquipmentInfoCollection searchTargetList, SearchCondition condition)
        {
            // Steps in order: ignore the call if busy, validate arguments and IDs, set busy, copy
            // inputs, reset the per-equipment maps, split the result limit, then start up to
            // MAX_SEARCH_THREAD equipment searches.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SearchManager.BeginSearch()");

            // 検索実行中に再度呼ばれたら、何もせずに終了
            if (_isBusy)
            {
                // The running search keeps its targets and condition. A caller wanting a new
                // search must wait until IsBusy is false.
                APLog.Print("TRACE", APLog.LogLevel.Trace, "SearchManager.BeginSearch : Method call overlapped.");
                return;
            }

            //Validation
            if (searchTargetList == null)
            {
                throw new ArgumentNullException("targetEquipment");
            }

            if (condition == null)
            {
                throw new ArgumentNullException("condition");
            }

            // CheckTargetId throws before any state changes. A rejected call therefore leaves the
            // previous search's statuses and results readable.
            CheckTargetId(searchTargetList);

            //検索開始
            _isBusy = true;

            // The queue is emptied with RemoveAt as searches start, so it is taken from the clone
            // rather than from the caller's list.
            waitingEquipmentList = (SearchTargetEquipmentInfoCollection)searchTargetList.Clone();
            searchCondition = (SearchCondition)condition.Clone();
            //仕掛り中のリストをクリア
            searchingEquipmentList.Clear();
            //検索完了リスト初期化
            completeEquipmentList.Clear();
            //個体ごとの結果ステータスリスト初期化
            equipmentSearchStatusList.Clear();
            //個体ごとの取得結果リスト初期化
            equipmentResultCollectionList.Clear();
            //個体ごとの表示限界数リスト初期化
            maxSearchNums.Clear();
            //個体ごとの検索ヒット数リスト初期化
            searchMatchCounts.Clear();
            //個体ごとの検索ヒット数リスト初期化
            searchResultGetCounts.Clear();

            // Example: a total of 100 over 3 targets gives base 33 and surplus 1, so the first
            // target gets 34 and the others 33 each, summing to 100. A total of 2 over 3 targets
            // gives base 0 and surplus 2, so the first gets 2 and the rest get 0. CheckTargetId
            // has already rejected an empty list, so the divisor is at least 1.
            int baseMaxSearchNumTotal = ConstantManager.Instance.GetAsInt(CONST_KEY_MAX_SEARCH_NUM);
            int baseMaxSearchNum = baseMaxSearchNumTotal / searchTargetList.Count;
            int surplusMaxSearchNum = baseMaxSearchNumTotal % searchTargetList.Count;

            // Each target gets an entry in all five maps. A repeated EquipmentId in the list makes
            // Dictionary.Add throw ArgumentException here.
            foreach (SearchTargetEquipmentInfo info in searchTargetList)
            {
                //個体ごとの結果ステータスリスト初期化
                equipmentSearchStatusList.Add(info.EquipmentId, SearchProcessStatus.Waiting);
                //個体ごとの表示限界数リスト初期化
                maxSearchNums.Add(info.EquipmentId, baseMaxSearchNum + surplusMaxSearchNum);
                //有り余す分は最初の１機器のみ加算するため、ループ2週目では0
                surplusMaxSearchNum = 0;
                //個体ごとの検索ヒット数リスト初期化
                searchMatchCounts.Add(info.EquipmentId, UnknownMatchItemNo);
                //個体ごとの検索ヒット数リスト初期化
                searchResultGetCounts.Add(info.EquipmentId, 0);
                //個体ごとの取得結果リスト初期化
                equipmentResultCollectionList.Add(info.EquipmentId, new SearchResultCollection());
            }

            //最大検索スレッド数に達するまで、検索開始
            while (searchingEquipmentList.Count < MAX_SEARCH_THREAD && waitingEquipmentList.Count > 0)
            {
                // Every call removes one equipment from the queue, whether or not its search
                // starts, so the loop always ends. With five targets it starts at most three, and
                // the completion paths start the other two as slots free up.
                StartEquipmentSearch();
            }
            //検索するものがなかったら
            if (searchingEquipmentList.Count == 0)
            {
                //SearchCompleteイベントハンドラが必ずしも呼ばれるとは限らないので
                //(SearchCompleteEventArgsを入手しなければならないが、それを返す中央でのコマンドがないため)
                //このタイミングでアプリケーション側でGetSearchStatusを叩けるようにするため、レスポンスウェイトを入れる
                Application.DoEvents();
                Thread.Sleep(1000);
                // This branch runs when every target failed to get its command, was refused for
                // VMD, or had SearchType None. All of them are then already in
                // completeEquipmentList with SearchError, and the 1000 ms sleep blocks the calling
                // thread before the flag clears.
                _isBusy = false;
            }
        }

        /// <summary>
        /// 映像情報もしくはEvent情報の検索を中止します。
        /// </summary>
        public void CancelSearch()
        {
            // Only stops work. Equipment already running stays in searchingEquipmentList until its
            // component reports completion, and only then does IsBusy turn false.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SearchManager.CancelSearch()");

            //検索中であったら検索を停止する。検索が完了していたらそのまま終了
            if (_isBusy)
            {
                // Takes the same lock as StartEquipmentSearch and the completion paths. No
                // completion can start a waiting equipment while the queue is being emptied here.
                lock (waitingEquipmentList)
                {
                    //仕掛り中のリストに登録されていない機器のリストを削除
                    while (waitingEquipmentList.Count > 0)
                    {
                        //リスト先頭から取得
                        SearchTargetEquipmentInfo searchTarget = waitingEquipmentList[0];
                        //リストから削除
                        waitingEquipmentList.RemoveAt(0);
                        //検索終了リストに追加
                        completeEquipmentList.Add(searchTarget);
                        //キャンセル済みステータスをセット
                        equipmentSearchStatusList[searchTarget.EquipmentId] = SearchProcessStatus.Canceled;
                    }

                    //検索種別によってキャンセル対象コンポーネントを区別します。

                    SearchCondition.KindOfSearch searchKindType = searchCondition.SearchType;
                    // Running components are cancelled through the list that matches the current
                    // SearchType. The other list is empty for this search, because StartSearch
                    // only fills the list for that type.
                    switch (searchKindType)
                    {
                        //イベント検索
                        case SearchCondition.KindOfSearch.Event:
                            //仕掛り中のコンポーネントの止める
                            foreach (ISearch component in searchingComponentList)
                            {
                                component.Cancel();
                            }
                            break;

                        //VMD検索
                        case SearchCondition.KindOfSearch.Vmd:
                            //仕掛り中のコンポーネントの止める
                            foreach (IVmdSearch component in vmdSearchComponentList)
                            {
                                component.Cancel();
                            }
                            break;
                        case SearchCondition.KindOfSearch.None:
                            // A None search never started a component, so there is nothing to
                            // cancel.
                            APLog.Print("TRACE", APLog.LogLevel.Trace, "SearchManager.CancelSearch() searchType");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 現在の検索ステータス情報を取得します。
        /// </summary>
        /// <param name="equipmentId">ステータス情報を取得する処理状況を検索しているときの検索対象機器のIDを指定します。</param>
        /// <returns>equipmentIdが検索対象機器一覧に存在する場合、指定した機器の検索ステータス情報を返します。</returns>
        /// <exception cref="System.ArgumentException">
        /// equipmentIdが検索対象機器一覧に存在しない場合。
        /// </exception>
        public SearchResultStatus GetSearchStatus(int equipmentId)
        {
            string traceInfo = string.Format("SearchManager.GetSearchStatus({0})", equipmentId);
            APLog.Print("TRACE", APLog.LogLevel.Trace, traceInfo);
            // Keys exist only for targets of the latest BeginSearch. Before any search, or for any
            // other ID, the method throws ArgumentException.
            if (equipmentSearchStatusList.ContainsKey(equipmentId))
            {
                // Builds a fresh snapshot from four maps. SearchMatchCount is -1 until the
                // equipment reports, and MaxSearchNum is the share assigned in BeginSearch.
                return new SearchResultStatus
                {
                    Status = equipmentSearchStatusList[equipmentId],
                    SearchMatchCount = searchMatchCounts[equipmentId],
                    MaxSearchNum = maxSearchNums[equipmentId],
                    SearchResultGetCount = searchResultGetCounts[equipmentId]
                };
            }
            else
            {
                throw new ArgumentException(string.Format("Equipment ID({0}) is not search target.", equipmentId), "equipmentId");
            }
        }

        /// <summary>
        /// 現在の検索結果情報を取得します。
        /// </summary>
        /// <param name="equipmentId">
        /// 検索結果情報を取得する検索対象機器のIDを指定します。
        /// 全機なら AllTargetSummary。
        /// </param>
        /// <returns>equipmentIdが検索対象機器一覧に存在する場合、指定した機器の検索結果情報を返します。</returns>
        /// <exception cref="System.ArgumentException">
        /// equipmentIdが検索対象機器一覧に存在しない場合。
        /// </exception>
        public SearchResultItem[] GetSearchResult(int equipmentId)
        {
            string traceInfo = string.Format("SearchManager.GetSearchResult({0})", equipmentId);
            APLog.Print("TRACE", APLog.LogLevel.Trace, traceInfo);

            // The lock serialises readers of the result collections against one another. The
            // progress handler adds results under the same lock.
            lock (equipmentResultCollectionList)
            {
                SearchResultCollection srCollection;

                if (equipmentId == AllTargetSummary)
                {
                    //サマリ情報取得の場合、SearchResultCollectionにそれぞれのコレクションをCollect時に古いのは削除

                    srCollection = new SearchResultCollection();

                    // Merges each equipment's pending results into one new collection and clears
                    // each source. A summary call therefore consumes results that a later
                    // per-equipment call would otherwise have returned.
                    foreach (SearchResultCollection eachCollection in equipmentResultCollectionList.Values)
                    {
                        srCollection.Add(eachCollection);
                        eachCollection.Clear();
                    }
                }
                else if (equipmentResultCollectionList.ContainsKey(equipmentId))
                {
                    // Uses the live per-equipment collection. It is cleared below after its items
                    // are copied out.
                    srCollection = equipmentResultCollectionList[equipmentId];
                }
                else
                {
                    throw new ArgumentException(string.Format("Equipment ID({0}) is not search target.", equipmentId), "equipmentId");
                }
                // Items are copied into an array before the collection is cleared, so the caller
                // keeps them. A second call with no new progress in between returns an empty
                // array, not a repeat.
                SearchResultItem[] itemList = new SearchResultItem[srCollection.Count];

                srCollection.CopyTo(itemList, 0);
                //検索で見つかった結果を渡し終わったので、SearchResultCollectionから削除しておく
                srCollection.Clear();

                return itemList;
            }
        }

        /// <summary>
        /// 総ヒット件数を取得する
        /// </summary>
        /// <returns>総ヒット件数を返却。</returns>
        public int GetTotalSearchMatchCounts()
        {
            // Example: reported counts 5, -1 and 3 give a total of 8, because the -1 entry is
            // skipped. Before any search the map is empty and the result is 0.
            int totalSearchMatchCounts = 0;

            foreach (int searchMatchCount in searchMatchCounts.Values)
            {
                if (searchMatchCount >= 0)
                {
                    totalSearchMatchCounts += searchMatchCount;
                }
            }

            return totalSearchMatchCounts;
        }

        #region Init

        /// <summary>
        /// The collections are created once and reused; BeginSearch only clears them.
        /// waitingEquipmentList stays null until BeginSearch assigns its clone.
        /// </summary>
        private void InitializeFields()
        {
            _isBusy = false;
            waitingEquipmentList = null;
            searchingEquipmentList = new SearchTargetEquipmentInfoCollection();
            completeEquipmentList = new SearchTargetEquipmentInfoCollection();
            equipmentSearchStatusList = new Dictionary<int, SearchProcessStatus>();
            equipmentResultCollectionList = new Dictionary<int, SearchResultCollection>();
            searchingComponentList = new Collection<ISearch>();
            maxSearchNums = new Dictionary<int, int>();
            searchMatchCounts = new Dictionary<int, int>();
            searchResultGetCounts = new Dictionary<int, int>();
            vmdSearchComponentList = new Collection<IVmdSearch>();
        }

        #endregion Init

        #region Private Method

        /// <summary>
        /// Each equipment must pass three checks in order: it is registered in
        /// EquipmentManager.Equipments, it has at least one target camera ID, and every camera ID
        /// resolves through GetCameraKeyFromId. The first failure throws ArgumentException, and an
        /// empty list throws too.
        /// </summary>
        private void CheckTargetId(SearchTargetEquipmentInfoCollection searchTargetList)
        {
            if (searchTargetList.Count > 0)
            {
                //一応ID存在チェックもしておく
                foreach (SearchTargetEquipmentInfo info in searchTargetList)
                {
                    int equipmentId = info.EquipmentId;
                    if (EquipmentManager.Instance.Equipments.ContainsKey(equipmentId))
                    {
                        if (info.TargetCameraIdList.Count > 0)
                        {
                            foreach (int cameraId in info.TargetCameraIdList)
                            {
                                // A null key from GetCameraKeyFromId is treated as an unregistered
                                // camera for this equipment.
                                if (EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId) == null)
                                {
                                    throw new ArgumentException(string.Format("Camera ID({0}) is not registration in ASM200 Database(T_MCAMERA).", cameraId), "searchTargetList");
                                }
                            }
                        }
                        else
                        {
                            throw new ArgumentException(string.Format("Equipment (ID:{0}) is not stored to Camera ID.", equipmentId), "searchTargetList");
                        }
                    }
                    else
                    {
                        throw new ArgumentException(string.Format("Equipment ID({0}) is not registration in ASM200 Database(T_MEQUIPMENT).", equipmentId), "searchTargetList");
                    }
                }
            }
            else
            {
                throw new ArgumentException("Equipment is not stored to 'searchTargetList' parameter.", "searchTargetList");
            }

        }

        //search command 取得
        private bool StartEquipmentSearch()
        {
            // Precondition: the queue holds at least one item, which every caller checks through
            // Count > 0 first. The completion paths call this while already holding this lock;
            // .NET monitors are re-entrant, so the nested lock does not block.
            lock (waitingEquipmentList)
            {
                //リスト先頭から取得
                SearchTargetEquipmentInfo searchTarget = waitingEquipmentList[0];
                //リストから削除
                waitingEquipmentList.RemoveAt(0);
                //検索開始。検索種別(映像 or Event)はsearchConditionの内容で決定する

                QueryCommandParameter param = new QueryCommandParameter();
                // The only field set on the parameter is the equipment ID passed to the permission
                // query.
                param.EquipmentId = searchTarget.EquipmentId;

                CommandInfo cmdInfo;
                string commandKeyStr;

                //検索対象コマンド設定(SD-Event/VMD)
                switch (searchCondition.SearchType)
                {
                    //Event(SD/Backup）の場合
                    case SearchCondition.KindOfSearch.Event:
                        // For event searches the command key is chosen by whether SdBackupSearch
                        // is Sd.
                        commandKeyStr = ((searchCondition.SdBackupSearch == SearchEventExistence.Sd)) ? 
                            COMMAND_KEY_SD_SEARCH : COMMAND_KEY_EVENT_SEARCH;
                        
                        //使用許可がおりたら開始
                        if (PermissionController.Instance.QueryCommand(commandKeyStr, param, out cmdInfo))
                        {
                            // StartSearch subscribes to the component, records it and calls
                            // Execute. The method then reports that a search began.
                            ISearch searchCom = (ISearch)cmdInfo.Command;
                            StartSearch(searchCom, null, searchTarget);
                            //検索が始まった
                            return true;
                        }
                        break;

                    //VMD検索の場合
                    case SearchCondition.KindOfSearch.Vmd:
                        commandKeyStr = COMMAND_KEY_VMD_SEARCH;
                        
                        //使用許可がおりたら開始
                        if (PermissionController.Instance.QueryCommand(commandKeyStr, param, out cmdInfo))
                        {
                            IVmdSearch vmdSearchCom = (IVmdSearch)cmdInfo.Command;
                            // For VMD, StartSearch may still refuse the equipment by model and
                            // mark it SearchError. This method returns true in that case as well.
                            StartSearch(null, vmdSearchCom, searchTarget);
                            //検索が始まった
                            return true;
                        }
                        break;
                    case SearchCondition.KindOfSearch.None:
                        // A None search type gets no command and falls through to the error path
                        // below.
                        APLog.Print("TRACE", APLog.LogLevel.Trace, "SearchManager.StartEquipmentSearch() searchType");
                        break;
                }
                //コマンド取得に失敗
                equipmentSearchStatusList[searchTarget.EquipmentId] = SearchProcessStatus.SearchError;
                completeEquipmentList.Add(searchTarget);
                return false;
            }
        }
        
        //検索中ハンドラ
        private void searchCom_SearchProgress(object sender, SearchProgressEventArgs e)
        {
            //受け取った結果を格納
            int equipmentId = e.TargetEquipment.EquipmentId;
            // Each progress event replaces the status. The results batch is then appended under
            // the result lock, and the match count replaces any earlier one.
            equipmentSearchStatusList[equipmentId] = e.SearchProcessStatus;
            lock (equipmentResultCollectionList)
            {
                // The indexer throws KeyNotFoundException if the event names an equipment that is
                // not a target of the current search.
                equipmentResultCollectionList[equipmentId].Add(e.SearchResultDataList);
            }
            searchMatchCounts[equipmentId] = e.SearchMatchCount;
        }

        //検索完了ハンドラ
        private void searchCom_SearchComplete(object sender, SearchCompleteEventArgs e)
        {
            // Holding the queue lock makes the bookkeeping and the start of the next equipment one
            // step with respect to CancelSearch and other completions.
            lock (waitingEquipmentList)
            {

                switch (searchCondition.SearchType)
                {
                    case SearchCondition.KindOfSearch.Event:
                        //仕掛り中コンポーネントから除去
                        ISearch searchCom = (ISearch)sender;
                        // Removing a freshly created delegate detaches the handler added in
                        // StartSearch, because delegates compare equal by target and method.
                        searchCom.SearchProgress -= new EventHandler<SearchProgressEventArgs>(searchCom_SearchProgress);
                        searchCom.SearchComplete -= new EventHandler<SearchCompleteEventArgs>(searchCom_SearchComplete);
                        searchingComponentList.Remove(searchCom);
                        break;

                    case SearchCondition.KindOfSearch.Vmd:
                        //仕掛り中コンポーネントから除去
                        IVmdSearch vmdSearchCom = (IVmdSearch)sender;
                        vmdSearchCom.SearchProgress -= new EventHandler<SearchProgressEventArgs>(searchCom_SearchProgress);
                        vmdSearchCom.SearchComplete -= new EventHandler<SearchCompleteEventArgs>(searchCom_SearchComplete);
                        vmdSearchComponentList.Remove(vmdSearchCom);
                        break;
                    case SearchCondition.KindOfSearch.None:
                        APLog.Print("TRACE", APLog.LogLevel.Trace, "SearchManager.searchCom_SearchComplete() searchType");
                        break;
                }
                //検索終了した機器を、仕掛り中のリストから削除し検索完了リストに登録
                SearchTargetEquipmentInfo searchTarget = e.TargetEquipment;
                // The target reported in the event is the one removed from searchingEquipmentList,
                // so it must match the entry that StartSearch added.
                searchingEquipmentList.Remove(searchTarget);
                completeEquipmentList.Add(searchTarget);
                //受け取った結果を格納、ステータスは旧バージョンに合わせ、Waitingになることはない
                equipmentSearchStatusList[searchTarget.EquipmentId] = e.SearchResultStatus;
                searchMatchCounts[searchTarget.EquipmentId] = e.SearchMatchCount;
                searchResultGetCounts[searchTarget.EquipmentId] = e.SearchResultGetCount;

                // Refills free slots. Example: with three running and two waiting, one completion
                // leaves two running, and the loop starts one more.
                while (searchingEquipmentList.Count < MAX_SEARCH_THREAD && waitingEquipmentList.Count > 0)
                {
                    StartEquipmentSearch();
                }
                //検索するものがなかったら
                if (searchingEquipmentList.Count == 0)
                {
                    // Cleared only when nothing is running. The queue is empty here too, because
                    // the loop above would otherwise have started something.
                    _isBusy = false;
                }
            }
        }


        //検索Command取得
        private void StartSearch(ISearch searchCom, IVmdSearch vmdSearchCom, SearchTargetEquipmentInfo targetEquipment)
        {
            // In each branch the order is: set MaxSearchNum, register the component, attach
            // handlers, add to searchingEquipmentList, set status, then Execute. A completion
            // raised from inside Execute therefore finds the bookkeeping and handlers already in
            // place.
            switch (searchCondition.SearchType)
            {
                //Event(SD/Backup）の場合
                case SearchCondition.KindOfSearch.Event:
                    // StartEquipmentSearch passes a non-null searchCom for Event searches, so this
                    // branch always runs for them.
                    if (searchCom != null)
                    {
                        searchCom.MaxSearchNum = maxSearchNums[targetEquipment.EquipmentId];
                        searchingComponentList.Add(searchCom);
                        searchCom.SearchProgress += new EventHandler<SearchProgressEventArgs>(searchCom_SearchProgress);
                        searchCom.SearchComplete += new EventHandler<SearchCompleteEventArgs>(searchCom_SearchComplete);
                        searchingEquipmentList.Add(targetEquipment);
                        equipmentSearchStatusList[targetEquipment.EquipmentId] = SearchProcessStatus.SearchInHomeEquipment;

                        //ASR500は機器のLocal Timeで検索期間を補正し、開始終了時刻が逆転していたら入れ替える
                        SearchCondition searchCond = new SearchCondition(searchCondition);
                        // Equipment whose IconType info matches this value take the manual
                        // time-zone conversion below. All other equipment use
                        // EquipmentManager.ToAsDateTime.
                        if (EquipmentManager.Instance.GetInfo(targetEquipment.EquipmentId, "IconType") == "ASR500")
                        {
                            AsDateTime tmpSearchAs = searchCondition.StartTime;
                            AsDateTime tmpSearchAe = searchCondition.EndTime;
                            TimeSpan tmpSearch = tmpSearchAe.Gmt - tmpSearchAs.Gmt; //指定期間

                            TimeZoneInfo tmpPALocalTimeZoneInfo = getEquipmentTimeZoneInfo(targetEquipment.EquipmentId);  //機器でのLocal Time設定TimeZone
                            TimeZoneInfo tmpPAEquipLocalTimeZoneInfo = TimeZoneInfo.Local;                                 //検索PCのタイムゾーン
                            // PC base offset in minutes. TimeSpan components share the offset's
                            // sign, so -03:30 gives -3*60 + -30 = -210, and +05:45 gives 345.
                            int tmpEquipLocalTimeOffset = (tmpPAEquipLocalTimeZoneInfo.BaseUtcOffset.Hours * 60) + (tmpPAEquipLocalTimeZoneInfo.BaseUtcOffset.Minutes);   

                            //機器LocalTimeの検索対象期間(Start/End)のDSTのために検索
                            DateTime tmpPALocalTimeStart = new DateTime(tmpSearchAs.Gmt.Year, tmpSearchAs.Gmt.Month, tmpSearchAs.Gmt.Day, tmpSearchAs.Gmt.Hour, tmpSearchAs.Gmt.Minute, tmpSearchAs.Gmt.Second, tmpSearchAs.Gmt.Millisecond);
                            // Moves that wall time from the equipment zone's base offset to the
                            // PC's base offset. Example: 10:00 with equipment +09:00 and PC +01:00
                            // gives 02:00. That value only feeds the PC's DST check.
                            DateTime tmpStartTimeFromPALocalTimeToPC = tmpPALocalTimeStart - tmpPALocalTimeZoneInfo.BaseUtcOffset + tmpPAEquipLocalTimeZoneInfo.BaseUtcOffset;
                            // This flag alone picks the one-hour correction subtracted when
                            // building the new start.
                            bool tmpPAStartDST = tmpPALocalTimeZoneInfo.IsDaylightSavingTime(tmpPALocalTimeStart);
                            // GMT to AsDateTimeの時点でLocal Time設定のDSTが戻される（console branch は GMTをもとにLocal設定のタイムゾーン(UtcOffset含む)で時間判断するため）
                            bool tmpPAEquipStartDST = tmpPAEquipLocalTimeZoneInfo.IsDaylightSavingTime(tmpStartTimeFromPALocalTimeToPC);

                            TimeSpan tmpStartDSTFix;
                            if (tmpPAStartDST == true)
                            {
                                // The correction is a fixed one hour whenever the equipment zone
                                // reports DST at the start wall time, and zero otherwise.
                                tmpStartDSTFix = new TimeSpan(1, 0, 0);
                            }
                            else
                            {
                                tmpStartDSTFix = new TimeSpan(0, 0, 0);
                            }

                            AsDateTime tmpEndAs = searchCondition.EndTime;      //指定期間
                            // The end time follows the same steps as the start, using its own DST
                            // checks for both zones.
                            DateTime tmpPALocalTimeEnd = new DateTime(tmpEndAs.Gmt.Year, tmpEndAs.Gmt.Month, tmpEndAs.Gmt.Day, tmpEndAs.Gmt.Hour, tmpEndAs.Gmt.Minute, tmpEndAs.Gmt.Second, tmpEndAs.Gmt.Millisecond);
                            DateTime tmpEndTimeFromPALocalTimeToPC = tmpPALocalTimeEnd - tmpPALocalTimeZoneInfo.BaseUtcOffset + tmpPAEquipLocalTimeZoneInfo.BaseUtcOffset;

                            bool tmpPAEndDST = tmpPALocalTimeZoneInfo.IsDaylightSavingTime(tmpPALocalTimeEnd);
                            // GMT to AsDateTimeの時点でLocal Time設定のDSTが戻される（console branch は GMTをもとにLocal設定のタイムゾーン(UtcOffset含む)で時間判断するため）
                            bool tmpPAEquipEndDST = tmpPAEquipLocalTimeZoneInfo.IsDaylightSavingTime(tmpEndTimeFromPALocalTimeToPC);

                            TimeSpan tmpEndDSTFix;
                            if (tmpPAEndDST == true)
                            {
                                // Same one-hour rule as the start, applied to the end wall time in
                                // the equipment zone.
                                tmpEndDSTFix = new TimeSpan(1, 0, 0);
                            }
                            else
                            {
                                tmpEndDSTFix = new TimeSpan(0, 0, 0);
                            }

                            // Example: Gmt field 10:00 with equipment base +09:00 and no DST gives
                            // 01:00. That is passed with a PC offset of 60 minutes (PC +01:00) and
                            // the PC DST flag found at 02:00. With equipment DST active the value
                            // would be 00:00.
                            AsDateTime tmpNewStartAs = new AsDateTime(tmpPALocalTimeStart - tmpPALocalTimeZoneInfo.BaseUtcOffset - tmpStartDSTFix, tmpEquipLocalTimeOffset, tmpPAEquipStartDST);
                            AsDateTime tmpNewEndAs = new AsDateTime(tmpPALocalTimeEnd - tmpPALocalTimeZoneInfo.BaseUtcOffset - tmpEndDSTFix, tmpEquipLocalTimeOffset, tmpPAEquipEndDST);

                            // After conversion, the start and end are swapped if the start is
                            // later, so the component always gets start not after end. Equal times
                            // keep their order.
                            if( tmpNewStartAs.Gmt.CompareTo(tmpNewEndAs.Gmt) > 0)
                            {
                                searchCond.StartTime = tmpNewEndAs;
                                searchCond.EndTime = tmpNewStartAs;
                            }
                            else
                            {
                                searchCond.StartTime = tmpNewStartAs;
                                searchCond.EndTime = tmpNewEndAs;
                            }

                        }
                        else
                        {
                            // Non-matching equipment convert from each time's LocalTime through
                            // EquipmentManager.ToAsDateTime for that equipment.
                            searchCond.StartTime = EquipmentManager.ToAsDateTime(targetEquipment.EquipmentId, searchCondition.StartTime.LocalTime);
                            searchCond.EndTime = EquipmentManager.ToAsDateTime(targetEquipment.EquipmentId, searchCondition.EndTime.LocalTime);
                        }
                        // Called last, after the bookkeeping and the handlers are ready.
                        searchCom.Execute(targetEquipment, searchCond);
                    }
                    break;

                //VMD検索の場合
                case SearchCondition.KindOfSearch.Vmd:
                    //WV-ASR500はVMD検索の対象外
                    if (EquipmentManager.Instance.GetInfo(targetEquipment.EquipmentId, "DispCatalogName1") != "WV-ASR500")
                    {
                        if (vmdSearchCom != null)
                        {
                            vmdSearchCom.MaxSearchNum = maxSearchNums[targetEquipment.EquipmentId];
                            vmdSearchComponentList.Add(vmdSearchCom);
                            vmdSearchCom.SearchProgress += new EventHandler<SearchProgressEventArgs>(searchCom_SearchProgress);
                            vmdSearchCom.SearchComplete += new EventHandler<SearchCompleteEventArgs>(searchCom_SearchComplete);
                            searchingEquipmentList.Add(targetEquipment);
                            equipmentSearchStatusList[targetEquipment.EquipmentId] = SearchProcessStatus.SearchInHomeEquipment;

                            // VMD searches always use the ToAsDateTime conversion, with no DST
                            // correction or swap.
                            SearchCondition condCpy = new SearchCondition(searchCondition);
                            condCpy.StartTime = EquipmentManager.ToAsDateTime(targetEquipment.EquipmentId, searchCondition.StartTime.LocalTime);
                            condCpy.EndTime = EquipmentManager.ToAsDateTime(targetEquipment.EquipmentId, searchCondition.EndTime.LocalTime);

                            vmdSearchCom.Execute(targetEquipment, condCpy);
                        }
                    }
                    else
                    {
                        equipmentSearchStatusList[targetEquipment.EquipmentId] = SearchProcessStatus.SearchError;
                        completeEquipmentList.Add(targetEquipment);
                    }
                    break;
                case SearchCondition.KindOfSearch.None:
                    // A None search logs here and starts nothing.
                    APLog.Print("TRACE", APLog.LogLevel.Trace, "SearchManager.StartSearch() searchType");
                    break;
            }
        }

        /// <summary>
        /// ユーザーに登録されている機器のTimeZone情報を取得する。
        /// </summary>
        private TimeZoneInfo getEquipmentTimeZoneInfo(int equipmentID)
        {
            // Falls back to the PC's zone when the equipment model cannot be read or its TimeZone
            // value matches no RegistIdx.
            TimeZoneInfo tmpTimeZone = TimeZoneInfo.Local;

            //Equipment情報取得
            EquipmentModel tmpEquipment = getEquipmentModelInfo(equipmentID);
            if (tmpEquipment != null)
            {
                // Linear scan in which the first RegistIdx equal to the model's TimeZone wins.
                for (int i = 0; i < timeZoneInfos.Length; i++)
                {
                    if (timeZoneInfos[i].RegistIdx == tmpEquipment.TimeZone)
                    {
                        // Windows time-zone IDs: Mono on Linux knows only IANA ids, TimeZoneConverter finds them (an unknown ID throws).
                        tmpTimeZone = TimeZoneConverter.TZConvert.GetTimeZoneInfo(timeZoneInfos[i].TimeZoneID);
                        break;
                    }
                }
            }

            return tmpTimeZone;
        }

        /// <summary>
        /// 機器情報を取得する。
        /// </summary>
        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            //EquipmentInfoを取得する
            CommandInfo cmdInfo;                
            // Queries the EquipmentInfo command with no parameter. The out value is checked for
            // null and Success before it is cast. Each matching StartSearch call makes this query
            // again.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out cmdInfo);
            if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.Success)
            {
                EquipmentModel equipment;
                IEquipmentInfo cmd = (IEquipmentInfo)cmdInfo.Command;
                // A return value of 0 from GetEquipmentInfo is the only case that yields a model.
                // Any other value, or a refused command, gives null.
                if (cmd.GetEquipmentInfo(equipmentID, out equipment) == 0)
                {
                    return equipment;
                }       
            }

            return null;
        }

        //External 完了通知用
        public void SearchComplete(SearchCompleteEventArgs e)
        {
            // Does the same bookkeeping as the completion handler but leaves component lists and
            // subscriptions alone. Call it only after BeginSearch, because waitingEquipmentList is
            // null before the first search and locking on null throws ArgumentNullException.
            lock (waitingEquipmentList)
            {
                SearchTargetEquipmentInfo searchTarget = e.TargetEquipment;
                searchingEquipmentList.Remove(searchTarget);
                completeEquipmentList.Add(searchTarget);
                //受け取った結果を格納
                equipmentSearchStatusList[searchTarget.EquipmentId] = e.SearchResultStatus;
                searchMatchCounts[searchTarget.EquipmentId] = e.SearchMatchCount;
                searchResultGetCounts[searchTarget.EquipmentId] = e.SearchResultGetCount;

                // Refills free slots exactly as the completion handler does, up to
                // MAX_SEARCH_THREAD.
                while (searchingEquipmentList.Count < MAX_SEARCH_THREAD && waitingEquipmentList.Count > 0)
                {
                    StartEquipmentSearch();
                }
                //検索するものがなかったら
                if (searchingEquipmentList.Count == 0)
                {
                    _isBusy = false;
                }
            }
        }

        #endregion Private Method

        #region using Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the container is disposed only on an explicit Dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases. Both constructors call this before
        /// InitializeFields.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// 機器のLocal Time対応のために、必要とされたTimeZone情報
        /// </summary>
        public struct timeZoneInfoItem
        {
            private int registIdx;
            private string timeZoneID;
            private string timeZoneNameResID;
            /// <summary>
            /// The arguments map in order to RegistIdx, TimeZoneID and TimeZoneNameResID. All three
            /// fields are read-only after construction.
            /// </summary>
            public timeZoneInfoItem(int value1, string value2, string value3)
            {
                registIdx = value1;
                timeZoneID = value2;
                timeZoneNameResID = value3;
            }
            /// <summary>
            /// getEquipmentTimeZoneInfo compares RegistIdx with EquipmentModel.TimeZone and passes
            /// TimeZoneID to TZConvert. In timeZoneInfos each RegistIdx equals its array position,
            /// from 0 to 100.
            /// </summary>
            public int RegistIdx { get { return registIdx; } }
            public string TimeZoneID { get { return timeZoneID; } }
            public string TimeZoneNameResID { get { return timeZoneNameResID; } }
        }
        /// <summary>
        /// RegistIdx is compared with the device model's TimeZone value, and the first match wins.
        /// The IDs must be Windows time-zone IDs (looked up through TimeZoneConverter).
        /// </summary>
        public timeZoneInfoItem[] timeZoneInfos = new timeZoneInfoItem[]
        {
            new timeZoneInfoItem(0,   "Dateline Standard Time",        "EQP_CTL_TZ_DATELINE"),                     //GMT-12:00, GMT+12:00
            new timeZoneInfoItem(1,   "UTC-11",                        "EQP_CTL_TZ_UTC_11"),                       //GMT-11:00, GMT+11:00
            new timeZoneInfoItem(2,   "Hawaiian Standard Time",        "EQP_CTL_TZ_HAWAIIAN"),                     //GMT-10:00, GMT+10:00
            new timeZoneInfoItem(3,   "Alaskan Standard Time",         "EQP_CTL_TZ_ALASKAN"),                      //GMT-09:00, GMT+09:00
            new timeZoneInfoItem(4,   "Pacific Standard Time (Mexico)","EQP_CTL_TZ_PACIFIC_MEXICO"),               //GMT-08:00, GMT+08:00
            new timeZoneInfoItem(5,   "Pacific Standard Time",         "EQP_CTL_TZ_PACIFIC"),                      //GMT-08:00, GMT+08:00
            new timeZoneInfoItem(6,   "US Mountain Standard Time",     "EQP_CTL_TZ_US_MOUNTAIN"),                  //GMT-07:00, GMT+07:00
            new timeZoneInfoItem(7,   "Mountain Standard Time (Mexico)", "EQP_CTL_TZ_MOUNTAIN_MEXICO"),            //GMT-07:00, GMT+07:00
            new timeZoneInfoItem(8,   "Mountain Standard Time",          "EQP_CTL_TZ_MOUNTAIN"),                   //GMT-07:00, GMT+07:00
            new timeZoneInfoItem(9,   "Central America Standard Time",  "EQP_CTL_TZ_CENTRAL_AMERICA"),             //GMT-06:00, GMT+06:00
            new timeZoneInfoItem(10,  "Central Standard Time",          "EQP_CTL_TZ_CENTRAL"),                     //GMT-06:00, GMT+06:00
            new timeZoneInfoItem(11,  "Central Standard Time (Mexico)", "EQP_CTL_TZ_CENTRAL_MEXICO"),             //GMT-06:00, GMT+06:00
            new timeZoneInfoItem(12,  "Canada Central Standard Time",   "EQP_CTL_TZ_CANADA_CENTRAL"),                //GMT-06:00, GMT+06:00
            new timeZoneInfoItem(13,  "SA Pacific Standard Time",       "EQP_CTL_TZ_SA_PACIFIC"),                    //GMT-05:00, GMT+05:00
            new timeZoneInfoItem(14,  "Eastern Standard Time",          "EQP_CTL_TZ_EASTERN"),                      
            new timeZoneInfoItem(15,  "US Eastern Standard Time",       "EQP_CTL_TZ_US_EASTERN"),
            new timeZoneInfoItem(16,  "Venezuela Standard Time",        "EQP_CTL_TZ_VENEZUELA"),
            new timeZoneInfoItem(17,  "Paraguay Standard Time",         "EQP_CTL_TZ_PARAGUAY"),
            new timeZoneInfoItem(18,  "Atlantic Standard Time",         "EQP_CTL_TZ_ATLANTIC"),                      //GMT-04:00, GMT+04:00
            new timeZoneInfoItem(19,  "Central Brazilian Standard Time", "EQP_CTL_TZ_CENTRAL_BRAZILIAN"),            //GMT-04:00, GMT+04:00
            new timeZoneInfoItem(20,  "SA Western Standard Time",       "EQP_CTL_TZ_SA_WESTERN"),
            new timeZoneInfoItem(21,  "Pacific SA Standard Time",       "EQP_CTL_TZ_PACIFIC_SA"),                     //GMT-04:00, GMT+04:00
            new timeZoneInfoItem(22,  "Newfoundland Standard Time",     "EQP_CTL_TZ_NEWFOUNDLAND"),                   //GMT-03:30, GMT+03:30
            new timeZoneInfoItem(23,  "E. South America Standard Time", "EQP_CTL_TZ_E_SOUTH_AMERICA"),                //GMT-03:00, GMT+03:00
            new timeZoneInfoItem(24,  "Argentina Standard Time",        "EQP_CTL_TZ_ARGENTINA"),                      //GMT-03:00, GMT+03:00
            new timeZoneInfoItem(25,  "SA Eastern Standard Time",       "EQP_CTL_TZ_SA_EASTERN"),
            new timeZoneInfoItem(26,  "Greenland Standard Time",        "EQP_CTL_TZ_GREENLAND"),                      //GMT-03:00, GMT+03:00
            new timeZoneInfoItem(27,  "Montevideo Standard Time",       "EQP_CTL_TZ_MONTEVIDEO"),                     //GMT-03:00, GMT+03:00
            new timeZoneInfoItem(28,  "Bahia Standard Time",            "EQP_CTL_TZ_BAHIA"),                          //GMT-03:00, GMT+03:00
            new timeZoneInfoItem(29,  "UTC-02",                         "EQP_CTL_TZ_UTC_02"),                         //GMT-02:00, GMT+02:00
            new timeZoneInfoItem(30,  "Mid-Atlantic Standard Time",     "EQP_CTL_TZ_MID_ATRANTIC"),
            new timeZoneInfoItem(31,  "Azores Standard Time",           "EQP_CTL_TZ_AZORES"),                         //GMT-01:00, GMT-00:00
            new timeZoneInfoItem(32,  "Cape Verde Standard Time",       "EQP_CTL_TZ_CAPE_VERDE"),                     //GMT-01:00, GMT-00:00
            new timeZoneInfoItem(33,  "Morocco Standard Time",          "EQP_CTL_TZ_MOROCCO"),                        //GMT-00:00, GMT-00:00
            new timeZoneInfoItem(34,  "UTC",                            "EQP_CTL_TZ_UTC"),                            //GMT-00:00, GMT-00:00
            new timeZoneInfoItem(35,  "GMT Standard Time",              "EQP_CTL_TZ_GMT"),                            //GMT-00:00, GMT-00:00
            new timeZoneInfoItem(36,  "Greenwich Standard Time",        "EQP_CTL_TZ_GREENWICH"),                      //GMT-00:00, GMT-00:00
            new timeZoneInfoItem(37,  "W. Europe Standard Time",        "EQP_CTL_TZ_W_EUROPE"),                       //GMT+01:00, GMT-01:00
            new timeZoneInfoItem(38,  "Central Europe Standard Time",   "EQP_CTL_TZ_CENTRAL_EUROPE"),                 //GMT+01:00, GMT-01:00
            new timeZoneInfoItem(39,  "Romance Standard Time",          "EQP_CTL_TZ_ROMANCE"),                        //GMT+01:00, GMT-01:00
            new timeZoneInfoItem(40,  "Central European Standard Time", "EQP_CTL_TZ_CENTRAL_EUROPEAN"),               //GMT+01:00, GMT-01:00
            new timeZoneInfoItem(41,  "W. Central Africa Standard Time", "EQP_CTL_TZ_W_CENTRAL_AFRICA"),              //GMT+01:00, GMT-01:00
            new timeZoneInfoItem(42,  "Namibia Standard Time",          "EQP_CTL_TZ_NAMIBIA"),                        //GMT+01:00, GMT-01:00
            new timeZoneInfoItem(43,  "Jordan Standard Time",           "EQP_CTL_TZ_JORDAN"),                         //GMT+02:00, GMT-02:00
            new timeZoneInfoItem(44,  "GTB Standard Time",              "EQP_CTL_TZ_GTB"),                            //GMT+02:00, GMT-02:00
            new timeZoneInfoItem(45,  "Middle East Standard Time",      "EQP_CTL_TZ_MIDDLE_EAST"),
            new timeZoneInfoItem(46,  "Egypt Standard Time",            "EQP_CTL_TZ_EGYPT"),
            new timeZoneInfoItem(47,  "Syria Standard Time",            "EQP_CTL_TZ_SYRIA"),
            new timeZoneInfoItem(48,  "E. Europe Standard Time",        "EQP_CTL_TZ_E_EUROPE"),
            new timeZoneInfoItem(49,  "South Africa Standard Time",     "EQP_CTL_TZ_SOUTH_AFRICA"),                   //GMT+02:00, GMT-02:00
            new timeZoneInfoItem(50,  "FLE Standard Time",              "EQP_CTL_TZ_FLE"),                            //GMT+02:00, GMT-02:00
            new timeZoneInfoItem(51,  "Turkey Standard Time",           "EQP_CTL_TZ_TURKEY"),                         //GMT+02:00, GMT-02:00
            new timeZoneInfoItem(52,  "Israel Standard Time",           "EQP_CTL_TZ_ISRAEL"),                         //GMT+02:00, GMT-02:00
            new timeZoneInfoItem(53,  "Arabic Standard Time",           "EQP_CTL_TZ_ARABIC"),                         //GMT+03:00, GMT-03:00
            new timeZoneInfoItem(54,  "Kaliningrad Standard Time",      "EQP_CTL_TZ_KALININGRAD"),
            new timeZoneInfoItem(55,  "Arab Standard Time",             "EQP_CTL_TZ_ARAB"),
            new timeZoneInfoItem(56,  "E. Africa Standard Time",        "EQP_CTL_TZ_E_AFRICA"),
            new timeZoneInfoItem(57,  "Iran Standard Time",             "EQP_CTL_TZ_IRAN"),                           //GMT+03:30, GMT-03:30
            new timeZoneInfoItem(58,  "Arabian Standard Time",          "EQP_CTL_TZ_ARABIAN"),                        //GMT+04:00, GMT-04:00
            new timeZoneInfoItem(59,  "Azerbaijan Standard Time",       "EQP_CTL_TZ_AZERBAIJAN"),                     //GMT+04:00, GMT-04:00
            new timeZoneInfoItem(60,  "Russian Standard Time",          "EQP_CTL_TZ_RUSSIAN"),                        //GMT+04:00, GMT-04:00
            new timeZoneInfoItem(61,  "Mauritius Standard Time",        "EQP_CTL_TZ_MAURITIUS"),                      //GMT+04:00, GMT-04:00
            new timeZoneInfoItem(62,  "Georgian Standard Time",         "EQP_CTL_TZ_GEORGIAN"),                       //GMT+04:00, GMT-04:00
            new timeZoneInfoItem(63,  "Caucasus Standard Time",         "EQP_CTL_TZ_CAUCASUS"),                       //GMT+04:00, GMT-04:00
            new timeZoneInfoItem(64,  "Afghanistan Standard Time",      "EQP_CTL_TZ_AFGHANISTAN"),                    //GMT+04:30, GMT-04:30
            new timeZoneInfoItem(65,  "Pakistan Standard Time",         "EQP_CTL_TZ_PAKISTAN"),                       //GMT+05:00, GMT-05:00
            new timeZoneInfoItem(66,  "West Asia Standard Time",        "EQP_CTL_TZ_WEST_ASIA"),                      //GMT+05:00, GMT-05:00
            new timeZoneInfoItem(67,  "India Standard Time",            "EQP_CTL_TZ_INDIA"),                          //GMT+05:30, GMT-05:30
            new timeZoneInfoItem(68,  "Sri Lanka Standard Time",        "EQP_CTL_TZ_SRILANKA"),                       //GMT+05:30, GMT-05:30
            new timeZoneInfoItem(69,  "Nepal Standard Time",            "EQP_CTL_TZ_NEPAL"),                          //GMT+05:45, GMT-05:45
            new timeZoneInfoItem(70,  "Central Asia Standard Time",     "EQP_CTL_TZ_CENTRAL_ASIA"),                   //GMT+06:00, GMT-06:00
            new timeZoneInfoItem(71,  "Bangladesh Standard Time",       "EQP_CTL_TZ_BANGLADESH"),                     //GMT+06:00, GMT-06:00 
            new timeZoneInfoItem(72,  "Ekaterinburg Standard Time",     "EQP_CTL_TZ_EKATERINBURG"),                   //GMT+06:00, GMT-06:00
            new timeZoneInfoItem(73,  "Myanmar Standard Time",          "EQP_CTL_TZ_MYANMAR"),                        //GMT+06:30, GMT-06:30
            new timeZoneInfoItem(74,  "SE Asia Standard Time",          "EQP_CTL_TZ_SE_ASIA"),                        //GMT+07:00, GMT-07:00
            new timeZoneInfoItem(75,  "N. Central Asia Standard Time",  "EQP_CTL_TZ_N_CENTRAL_ASIA"),
            new timeZoneInfoItem(76,  "China Standard Time",            "EQP_CTL_TZ_CHINA"),                          //GMT+08:00, GMT-08:00
            new timeZoneInfoItem(77,  "North Asia Standard Time",       "EQP_CTL_TZ_NORTH_ASIA"),
            new timeZoneInfoItem(78,  "Singapore Standard Time",        "EQP_CTL_TZ_SINGAPORE"),                      //GMT+08:00, GMT-08:00
            new timeZoneInfoItem(79,  "W. Australia Standard Time",     "EQP_CTL_TZ_W_AUSTRALIA"),                    //GMT+08:00, GMT-08:00
            new timeZoneInfoItem(80,  "Taipei Standard Time",           "EQP_CTL_TZ_TAIPEI"),                         //GMT+08:00, GMT-08:00
            new timeZoneInfoItem(81,  "Ulaanbaatar Standard Time",      "EQP_CTL_TZ_ULAANBAATAR"),                    //GMT+08:00, GMT-08:00
            new timeZoneInfoItem(82,  "North Asia East Standard Time",      "EQP_CTL_TZ_NORTH_ASIA_EAST"),                   //GMT+09:00, GMT-09:00
            new timeZoneInfoItem(83,  "Tokyo Standard Time",            "EQP_CTL_TZ_TOKYO"),                          //GMT+09:00, GMT-09:00
            new timeZoneInfoItem(84,  "Korea Standard Time",            "EQP_CTL_TZ_KOREA"),                          //GMT+09:00, GMT-09:00
            new timeZoneInfoItem(85,  "Cen. Australia Standard Time",   "EQP_CTL_TZ_CEN_AUSTRALIA"),                  //GMT+09:30, GMT-09:30
            new timeZoneInfoItem(86,  "AUS Central Standard Time",      "EQP_CTL_TZ_AUS_CENTRAL"),                    //GMT+09:30, GMT-09:30
            new timeZoneInfoItem(87,  "E. Australia Standard Time",     "EQP_CTL_TZ_E_AUSTRALIA"),                    //GMT+10:00, GMT-10:00
            new timeZoneInfoItem(88,  "AUS Eastern Standard Time",      "EQP_CTL_TZ_AUS_EASTERN"),                    //GMT+10:00, GMT-10:00
            new timeZoneInfoItem(89,  "West Pacific Standard Time",     "EQP_CTL_TZ_WEST_PACIFIC"),                   //GMT+10:00, GMT-10:00
            new timeZoneInfoItem(90,  "Tasmania Standard Time",         "EQP_CTL_TZ_TASMANIA"),                       //GMT+10:00, GMT-10:00
            new timeZoneInfoItem(91,  "Yakutsk Standard Time",          "EQP_CTL_TZ_YAKUTSK"),                        //GMT+10:00, GMT-10:00
            new timeZoneInfoItem(92,  "Central Pacific Standard Time",   "EQP_CTL_TZ_CENTRAL_PACIFIC"),
            new timeZoneInfoItem(93,  "Vladivostok Standard Time",      "EQP_CTL_TZ_VLADIVOSTOK"),                    //GMT+10:00, GMT-10:00
            new timeZoneInfoItem(94,  "New Zealand Standard Time",      "EQP_CTL_TZ_NEW_ZEALAND"),                    //GMT+12:00, GMT-12:00
            new timeZoneInfoItem(95,  "UTC+12",                         "EQP_CTL_TZ_UTC_12"),                         //GMT+12:00, GMT-12:00
            new timeZoneInfoItem(96,  "Fiji Standard Time",             "EQP_CTL_TZ_FIJI"),                           //GMT+12:00, GMT-12:00
            new timeZoneInfoItem(97,  "Magadan Standard Time",          "EQP_CTL_TZ_MAGADAN"),                        //GMT+12:00, GMT-12:00
            new timeZoneInfoItem(98,  "Kamchatka Standard Time",        "EQP_CTL_TZ_KAMCHATKA"),                      //GMT+12:00, GMT-12:00
            new timeZoneInfoItem(99,  "Tonga Standard Time",            "EQP_CTL_TZ_TONGA"),                          //GMT+13:00, GMT-13:00
            new timeZoneInfoItem(100, "Samoa Standard Time",            "EQP_CTL_TZ_SAMOA"),                          //GMT+13:00, GMT-13:00

        };
    }
}
