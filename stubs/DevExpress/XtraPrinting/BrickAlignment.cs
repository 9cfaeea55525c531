// Stand-in for DevExpress.XtraPrinting.BrickAlignment (DevExpress is not served): the values the suite names.

namespace DevExpress.XtraPrinting
{
    public enum BrickAlignment { None, Near, Center, Far }
}
