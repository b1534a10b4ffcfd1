/*
 * Mirrors ISearch member for member as a separate interface, so implementing one does not satisfy
 * the other; both use the same condition, target and event-args types.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// VMD検索コマンド（ISearch と同じく機器毎に非同期で検索し、進捗と完了をイベントで通知する）
    /// </summary>
    public interface IVmdSearch
    {
        event EventHandler<SearchProgressEventArgs> SearchProgress;
        event EventHandler<SearchCompleteEventArgs> SearchComplete;
        /// <summary>結果の上限数（-1 は無制限）</summary>
        int MaxSearchNum { get; set; }
        void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition);
        void Cancel();
    }
}
