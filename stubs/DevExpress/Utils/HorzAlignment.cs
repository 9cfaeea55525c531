// Stand-in for DevExpress.Utils.HorzAlignment (DevExpress is not served): the values the suite names.

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
}
