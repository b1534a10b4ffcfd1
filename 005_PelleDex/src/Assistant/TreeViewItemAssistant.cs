/*
 * Filters a tree of folder and leaf view models against search text by setting each node's
 * Visibility and IsExpanded in place. SearchTreeViewModel recurses into children first, so a
 * folder's state depends on whether anything beneath it matched, and it returns true when any node
 * in the given list or below matched. Only leaf titles are compared, so for a non-empty search a
 * folder is visible only as an ancestor of a matching leaf.
 */
using PelleDex.ViewModel;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelleDex.Assistant
{
    public static class TreeViewItemAssistant
    {
        //
        // 概要:
        //     TreeViewItemの再帰的な検索
        //
        // パラメーター:
        //   searchStr:
        //     検索条件
        //
        //   bindingSouceList:
        //     コレクション
        // 戻り値:
        //     検索結果が取得できたときは True、他のとき false。
        public static bool SearchTreeViewModel(string searchStr, IEnumerable<AsmTreeViewModel> bindingSouceList)
        {

            bool result = false;

            // A null child collection ends the recursion and counts as no match.
            if (bindingSouceList == null)
            {
                return result;
            }

            foreach (var item in bindingSouceList)
            {
                // Children are always processed first, even for an empty search, so the whole
                // subtree gets updated.
                bool bFolderFind = SearchTreeViewModel(searchStr, item.Items);
                if (!string.IsNullOrEmpty(searchStr))
                {
                    if (!bFolderFind)
                    {
                        // A folder without matching descendants is hidden whatever its own title
                        // says.
                        if (item.IsFolder == false)
                        {
                            string translate1, translate2;
                            try
                            {
                                // Upper-cases and narrows both sides to half-width, falling back
                                // to upper-casing only when StrConv throws ArgumentException.
                                translate1 = Strings.StrConv(item.Title.ToUpper(), VbStrConv.Narrow, 0);
                                translate2 = Strings.StrConv(searchStr.ToUpper(), VbStrConv.Narrow, 0);
                            }
                            catch (ArgumentException)
                            {
                                translate1 = item.Title.ToUpper();
                                translate2 = searchStr.ToUpper();
                            }
                            if (translate1.Contains(translate2))
                            {
                                item.Visibility = System.Windows.Visibility.Visible;
                                item.IsExpanded = false;
                                result = true;
                            }
                            else
                            {
                                item.Visibility = System.Windows.Visibility.Collapsed;
                            }
                        }
                        else
                        {
                            item.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        item.Visibility = System.Windows.Visibility.Visible;
                        item.IsExpanded = true;
                        result = true;
                    }
                }
                else
                {
                    // A null or empty search shows every node, leaves IsExpanded unchanged and
                    // makes the method return false.
                    item.Visibility = System.Windows.Visibility.Visible;
                }
            }

            return result;
        }
    }
}
