// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTrackBar (DevExpress is not served): range and ticks of a track bar editor.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTrackBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 10;
        public int TickFrequency { get; set; } = 1;
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 5;
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public TickStyle TickStyle { get; set; } = TickStyle.BottomRight;
            public bool ShowValueToolTip { get; set; }
}
}
