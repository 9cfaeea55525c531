// Stand-in for DevExpress.XtraTreeList.Nodes.TreeListNode (DevExpress is not served): a node of a tree list, a TreeView node with its level, children and check state.
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
        public TreeListNode() { }
        public TreeListNode(string text) : base(text) { }
        public TreeListNode ParentNode => Parent as TreeListNode;
        /// <summary>True when the node has children or was marked as having them (the expand button shows).</summary>
        public bool HasChildren { get => Nodes.Count > 0 || conHijos; set => conHijos = value; }
        private bool conHijos;
        public int SelectImageIndex { get => SelectedImageIndex; set => SelectedImageIndex = value; }
    }
}
