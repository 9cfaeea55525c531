// Stand-in for DevExpress.XtraTreeList.Nodes.TreeListNode (DevExpress is not served): a node of a tree list, a TreeView node with its level, children and check state.
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
        public TreeListNode() { }
        public TreeListNode(string text) : base(text) { }
        public TreeListNode ParentNode => Parent as TreeListNode;
        public bool HasChildren => Nodes.Count > 0;
    }
}
