/*
 * Holds the outcome of a search CGI: the HTTP status, whether the reply was analysed successfully,
 * the progress marker for follow-up requests, the maximum item count and the result items.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    using System.Net;

    public class SearchCgiRet
    {
        /// <summary>最大検索数：未定</summary>
        public const int UnknownMaxItemNo = -1;
        /// <summary>次の要求もとめる検索が完了した</summary>
        public const int RequestComplete = 0;

        /// <summary>CGI送信結果</summary>
        private HttpStatusCode _resultStatus;
        /// <summary>CGI受信結果の解析に成功したか</summary>
        private bool _analyzeSucceed;
        /// <summary>次の要求が必要な要素番号</summary>
        private int _requestCompleted;
        /// <summary>最大filename数</summary>
        private int _maxItemNo;
        /// <summary>結果filename</summary>
        private SearchResultCollection _resultItems = null;

        /// <summary>
        /// Only code in this assembly can create it. The status starts as Accepted, so until it is
        /// set it differs from OK. MaxItemNo starts at 0 rather than UnknownMaxItemNo,
        /// AnalyzeSucceed starts false, and ResultItems starts as an empty collection.
        /// </summary>
        internal SearchCgiRet()
        {
            _resultStatus = HttpStatusCode.Accepted;
            _requestCompleted = RequestComplete;
            _maxItemNo = 0;
            _resultItems = new SearchResultCollection();
        }

        public HttpStatusCode ResultStatus
        {
            get
            {
                return this._resultStatus;
            }

            set
            {
                this._resultStatus = value;
            }
        }

        public bool AnalyzeSucceed
        {
            get
            {
                return this._analyzeSucceed;
            }

            set
            {
                this._analyzeSucceed = value;
            }
        }

        public int RequestCompleted
        {
            get
            {
                return this._requestCompleted;
            }

            set
            {
                this._requestCompleted = value;
            }
        }

        public int MaxItemNo
        {
            get
            {
                return this._maxItemNo;
            }

            set
            {
                this._maxItemNo = value;
            }
        }

        /// <summary>
        /// The reference is read-only, so callers fill the collection created in the constructor
        /// instead of replacing it.
        /// </summary>
        public SearchResultCollection ResultItems
        {
            get
            {
                return this._resultItems;
            }
        }
    }
}
