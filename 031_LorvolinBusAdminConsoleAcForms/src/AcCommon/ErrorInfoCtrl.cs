/*
 * Collects ErrorInformation entries in one list, with every member taking the same lock, so
 * entries can be added from one thread while another counts and reads them. Reads are by index and
 * return false instead of throwing, so a reader looping from 0 to GetCount() simply gets false if
 * the list is cleared partway through.
 */
using System.Collections.Generic;

using Lorvolin.Bus.AdminConsole.AcSettingCtrl.lib;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 処理中に起きたエラー情報の一覧（エラー情報画面 CmnErrInfoForm が表示する）。
    /// </summary>
    public class ErrorInfoCtrl
    {
        private readonly List<ErrorInformation> m_list = new List<ErrorInformation>();
        /// <summary>
        /// Private lock object used around every access to m_list.
        /// </summary>
        private readonly object m_syncRoot = new object();

        public void Add(ErrorInformation info)
        {
            lock (m_syncRoot)
            {
                m_list.Add(info);
            }
        }

        public void Clear()
        {
            lock (m_syncRoot)
            {
                m_list.Clear();
            }
        }

        public int GetCount()
        {
            lock (m_syncRoot)
            {
                return m_list.Count;
            }
        }

        /// <summary>nIdx 番目のエラー情報。範囲外なら false。</summary>
        public bool GetErrInfo(int nIdx, ref ErrorInformation info)
        {
            lock (m_syncRoot)
            {
                // The range check runs under the same lock as the read, so the count cannot change
                // between the check and the access.
                if (nIdx < 0 || m_list.Count <= nIdx)
                {
                    return false;
                }
                info = m_list[nIdx];
                return true;
            }
        }
    }
}
