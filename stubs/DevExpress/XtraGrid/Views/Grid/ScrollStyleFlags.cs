// Stand-in for DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags (DevExpress is not served).
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }
}
