// Stand-in for DevExpress.Utils.WordWrap (DevExpress is not served): the values the suite names.

namespace DevExpress.Utils
{
    public enum WordWrap { Default, NoWrap, Wrap }
}
