// Stand-in for DevExpress.XtraGrid.Columns.FixedStyle (DevExpress is not served): where a column is fixed (frozen).
namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }
}
