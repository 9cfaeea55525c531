// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemProgressBar (DevExpress is not served): range and step of a progress bar.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        public System.Drawing.Color StartColor { get; set; }
        public System.Drawing.Color EndColor { get; set; }
    }
}
