// Stand-in for DevExpress.XtraTreeList.Columns.TreeListColumn (DevExpress is not served): a column of a tree list; the first visible one gives the node text.
namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
    }
}
