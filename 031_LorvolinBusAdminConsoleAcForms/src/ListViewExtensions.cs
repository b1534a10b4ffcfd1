using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// ListView のサブ項目にアイコン（SmallImageList の番号）を描く。ShowSubItemIcons で所有者描画にし、
    /// AddIconToSubitem で行・列ごとのアイコンを決める。
    /// </summary>
    public static class ListViewExtensions
    {
        private static readonly ConditionalWeakTable<ListView, Dictionary<long, int>> s_icons = new ConditionalWeakTable<ListView, Dictionary<long, int>>();

        public static void ShowSubItemIcons(ListView listView, bool show)
        {
            if (listView.OwnerDraw == show)
            {
                return;
            }
            listView.OwnerDraw = show;
            if (show)
            {
                listView.DrawColumnHeader += OnDrawColumnHeader;
                listView.DrawSubItem += OnDrawSubItem;
            }
            else
            {
                listView.DrawColumnHeader -= OnDrawColumnHeader;
                listView.DrawSubItem -= OnDrawSubItem;
            }
            listView.Invalidate();
        }

        public static void AddIconToSubitem(ListView listView, int row, int column, int imageIndex)
        {
            s_icons.GetOrCreateValue(listView)[((long)row << 32) | (uint)column] = imageIndex;
            listView.Invalidate();
        }

        private static void OnDrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private static void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListView listView = (ListView)sender;
            int imageIndex;
            Dictionary<long, int> icons;
            if (0 == e.ColumnIndex || null == listView.SmallImageList
                || !s_icons.TryGetValue(listView, out icons)
                || !icons.TryGetValue(((long)e.ItemIndex << 32) | (uint)e.ColumnIndex, out imageIndex)
                || imageIndex < 0 || listView.SmallImageList.Images.Count <= imageIndex)
            {
                e.DrawDefault = true;
                return;
            }
            e.DrawBackground();
            Image image = listView.SmallImageList.Images[imageIndex];
            Rectangle b = e.Bounds;
            e.Graphics.DrawImage(image, b.Left + 2, b.Top + (b.Height - image.Height) / 2, image.Width, image.Height);
            Rectangle textBounds = new Rectangle(b.Left + image.Width + 4, b.Top, b.Width - image.Width - 4, b.Height);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, listView.Font, textBounds, e.Item.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
