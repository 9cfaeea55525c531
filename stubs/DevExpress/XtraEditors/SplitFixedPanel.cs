// Stand-in for DevExpress.XtraEditors.SplitFixedPanel (DevExpress is not served): the panel of a split container that keeps its size.
namespace DevExpress.XtraEditors
{
    public enum SplitFixedPanel { None, Panel1, Panel2 }
}
