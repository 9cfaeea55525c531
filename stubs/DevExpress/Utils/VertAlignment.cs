// Stand-in for DevExpress.Utils.VertAlignment (DevExpress is not served): the values the suite names.

namespace DevExpress.Utils
{
    public enum VertAlignment { Default, Top, Center, Bottom }
}
