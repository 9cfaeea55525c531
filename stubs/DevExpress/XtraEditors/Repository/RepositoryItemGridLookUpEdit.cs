// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit (DevExpress is not served): settings of a lookup editor whose
// drop-down is a grid view over DataSource.
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEdit
    {
        public GridView View { get; set; } = new GridView();
        public GridLookUpViewType ViewType { get; set; } = GridLookUpViewType.Default;
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public bool ImmediatePopup { get; set; }
        public System.Drawing.Size PopupFormMinSize { get; set; }
    }

    public enum GridLookUpViewType { Default, GridView, BandedView, AdvBandedView, CardView, LayoutView }
}
