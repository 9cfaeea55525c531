// Stand-in for DevExpress.XtraTreeList.TreeList (DevExpress is not served): a TreeView whose nodes carry the first column's value
// as text and a data object as Tag; a check the user makes raises AfterCheckNode.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : TreeView, ISupportInitialize
    {
        public TreeList()
        {
            OptionsView = new TreeListOptionsView(this);
            AfterCheck += (s, e) => { if (e.Action != TreeViewAction.Unknown) AfterCheckNode?.Invoke(this, new NodeEventArgs(e.Node as TreeListNode)); };
        }

        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; }
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public object SelectImageList { get => ImageList; set => ImageList = value as ImageList; }
        public int RowHeight { get => ItemHeight; set => ItemHeight = value; }
        public int TreeLevelWidth { get => Indent; set => Indent = value; }
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public event NodeEventHandler AfterCheckNode;

        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();

        /// <summary>Adds a node under the parent (null or -1 for the root) with the first value as text and tag as its data.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            object[] datos = nodeData as object[];
            var nodo = new TreeListNode(datos != null && datos.Length > 0 ? System.Convert.ToString(datos[0]) : System.Convert.ToString(nodeData)) { Tag = tag };
            (parentNode != null ? parentNode.Nodes : Nodes).Add(nodo);
            return nodo;
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag) => AppendNode(nodeData, (TreeListNode)null, tag);

        public void ClearNodes() => Nodes.Clear();
    }
}
