// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.BandHeaderCustomDrawEventHandler (DevExpress is not served).
namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public delegate void BandHeaderCustomDrawEventHandler(object sender, BandHeaderCustomDrawEventArgs e);
}
