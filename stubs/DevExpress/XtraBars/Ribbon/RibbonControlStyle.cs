// Stand-in for DevExpress.XtraBars.Ribbon.RibbonControlStyle (DevExpress is not served).
namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010 }
}
