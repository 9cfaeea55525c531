// Stand-in for DevExpress.XtraBars.BarStaticItemSize (DevExpress is not served).
namespace DevExpress.XtraBars
{
    public enum BarStaticItemSize { None, Content, Spring }
}
