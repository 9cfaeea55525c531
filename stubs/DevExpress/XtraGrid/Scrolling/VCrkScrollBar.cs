// Stand-in for DevExpress.XtraGrid.Scrolling.VCrkScrollBar (DevExpress is not served): the vertical scroll bar of a grid.
namespace DevExpress.XtraGrid.Scrolling
{
    public class VCrkScrollBar : System.Windows.Forms.VScrollBar
    {
    }
}
