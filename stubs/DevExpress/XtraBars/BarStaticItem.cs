// Stand-in for DevExpress.XtraBars.BarStaticItem (DevExpress is not served): a caption shown in a bar.
namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem
    {
            public System.Drawing.StringAlignment TextAlignment { get; set; }
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
}
}
