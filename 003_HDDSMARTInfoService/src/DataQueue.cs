using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace HDDSMARTInfoService
{
    /// <summary>
    /// Process-wide queue of pending work, holding at most one entry per recorder.
    /// </summary>
    public static class DataQueue
    {
        /// <summary>
        /// キューに追加する処理のタイムアウト時間
        /// </summary>
        private const int ADD_TIMEOUT = 1000;

        /// <summary>
        /// キューから取り出す処理のタイムアウト時間
        /// </summary>
        private const int TAKE_TIMEOUT = 1000;

        /// <summary>
        /// キューを格納する
        /// </summary>
        private static BlockingCollection<Data> _data = new BlockingCollection<Data>();

        /// <summary>
        /// キュー操作の排他用オブジェクト
        /// </summary>
        private static object _lockobj = new object();

        /// <summary>
        /// 値を追加
        /// </summary>
        /// <param name="data">追加するデータ</param>
        /// <returns>true：成功　false：失敗</returns>
        public static bool Enqueue(Data data)
        {
            bool isAdd = false;
            // The duplicate check and the add share one lock, so two threads cannot both pass the
            // check and add the same recorder.
            lock (_lockobj)
            {
                // 追加対象がない場合に追加処理を行う
                if (_data.Where(x => x.TargetEqModel.Equals(data.TargetEqModel)).Count() == 0)
                {
                    // The collection has no bound, so the timeout only matters once adding has
                    // been completed.
                    isAdd = _data.TryAdd(data, ADD_TIMEOUT);
                }
            }
            return isAdd;
        }

        /// <summary>
        /// キューにデータを全て追加する
        /// </summary>
        public static void AllEnqueue(List<Data> dataList)
        {
            // Taking the lock for the whole list keeps it from interleaving with single Enqueue
            // calls.
            lock (_lockobj)
            {
                AllQueueFunc(dataList);
            }
        }

        /// <summary>
        /// 値を取り出す
        /// </summary>
        /// <param name="data">取り出したデータ</param>
        /// <returns>true：成功　false：失敗</returns>
        public static bool Dequeue(out Data data)
        {
            bool isRet = false;
            int start = Environment.TickCount;
            do
            {
                // The lock is held only for the take itself; waiting on an empty queue happens
                // outside it, so other callers are not blocked for up to TAKE_TIMEOUT.
                lock (_lockobj)
                {
                    isRet = _data.TryTake(out data);
                }
            } while (!isRet && SpinWait.SpinUntil(() => _data.Count > 0, Math.Max(0, TAKE_TIMEOUT - unchecked(Environment.TickCount - start))));
            return isRet;
        }

        /// <summary>
        /// 全てのデータを取り出す
        /// </summary>
        public static List<Data> AllDequeue()
        {
            List<Data> retList = new List<Data>();
            lock (_lockobj)
            {
                retList = AllDequeueFunc();
            }
            return retList;
        }

        /// <summary>
        /// キュー内の全てのデータ取出し後追加する
        /// </summary>
        /// <param name="dataList"></param>
        public static List<Data> AllQueueAfterDequeue(List<Data> dataList)
        {
            List<Data> retList = new List<Data>();
            lock (_lockobj)
            {
                // Draining and refilling under one lock means no other caller sees the queue empty
                // in between.
                retList = AllDequeueFunc();
                // Added items are checked against the queue after draining, so duplicates of
                // drained entries are allowed; only duplicates within dataList are removed.
                AllQueueFunc(dataList);
            }
            return retList;
        }

        /// <summary>
        /// キューデータ追加処理
        /// </summary>
        /// <param name="dataList"></param>
        private static void AllQueueFunc(List<Data> dataList)
        {
            // Items are added in list order, and when the list has duplicates the first one wins.
            // A failed add is ignored.
            foreach (Data data in dataList)
            {
                // 追加対象がない場合に追加処理を行う
                if (_data.Where(x => x.TargetEqModel.Equals(data.TargetEqModel)).Count() == 0)
                {
                    _data.TryAdd(data, ADD_TIMEOUT);
                }
            }
        }

        /// <summary>
        /// キュー取得処理
        /// </summary>
        /// <returns></returns>
        private static List<Data> AllDequeueFunc()
        {
            List<Data> retList = new List<Data>();
            // Takes only the count seen at the start, so the loop ends even if the queue changes,
            // although under the lock it cannot.
            var dataCnt = _data.Count();
            for (int i = 0; i < dataCnt; i++)
            {
                // Replaced by TryTake, so the new instance is never used.
                Data data = new Data();
                if (_data.TryTake(out data, TAKE_TIMEOUT))
                {
                    retList.Add(data);
                }
            }

            return retList;
        }
    }
}
