// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemRangeTrackBar (DevExpress is not served): settings of a range track bar.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRangeTrackBar : RepositoryItemTrackBar
    {
        public bool AutoSize { get; set; } = true;
    }
}
