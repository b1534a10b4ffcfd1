/*
 * Contract for a tree control that adds named nodes, removes them, attaches node images and sets
 * text alignment.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	interface ITree
	{
		TreeNodeExt AddNode(string name);
		void RemoveNode(TreeNode removeTarget);
		void SetNodeImage(TreeNode node, Bitmap bmp, int width, int height);
		TreeViewExt.TextAlignment TextAlign { get;set; }
	}
}
