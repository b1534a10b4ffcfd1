/*
 * Filters a tree of CheckTreeViewModel nodes against search text by setting each node's Visibility
 * and IsExpanded in place. SearchCheckTreeViewItem walks depth first and decides children before
 * their parent, so a parent can stay visible and expand to reveal a matching descendant. The
 * return value tells the caller whether anything at this level or below matched.
 */
using PelleDex.ViewModel;
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace PelleDex.Assistant
{
    public static class CheckTreeViewItemAssistant
    {
        //
        // 概要:
        //     チェックボックスを持つTreeViewItemの再帰的な検索
        //
        // パラメーター:
        //   searchStr:
        //    検索条件
        //
        //   bindingSouceList:
        //    コレクション
        // 戻り値:
        //     検索結果が取得できたときは True、他のとき false。
        public static bool SearchCheckTreeViewItem(string searchStr, IEnumerable<CheckTreeViewModel> bindingSouceList)
        {

            bool isExpandedParent = false;

            foreach (var item in bindingSouceList)
            {
                // A node with a matching descendant is shown and expanded without its own title
                // being tested.
                if (SearchCheckTreeViewItem(searchStr, item.Items))
                {
                    item.Visibility = System.Windows.Visibility.Visible;
                    item.IsExpanded = true;
                    isExpandedParent = true;
                }
                else
                {
                    string translate1, translate2;
                    try
                    {
                        // Both sides are upper-cased and narrowed to half-width, so a search for
                        // "ｃａｍ" matches the title "Camera1"; if StrConv throws ArgumentException,
                        // only upper-casing is used.
                        translate1 = Strings.StrConv(item.Title.ToUpper(), VbStrConv.Narrow, 0);
                        translate2 = Strings.StrConv(searchStr.ToUpper(), VbStrConv.Narrow, 0);
                    }
                    catch (ArgumentException)
                    {
                        translate1 = item.Title.ToUpper();
                        translate2 = searchStr.ToUpper();
                    }
                    // An empty search string is contained in every title, so it shows every node.
                    if (translate1.Contains(translate2))
                    {
                        item.Visibility = System.Windows.Visibility.Visible;
                        item.IsExpanded = false;
                        isExpandedParent = true;
                    }
                    else
                    {
                        item.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
            return isExpandedParent;
        }
    }
}
