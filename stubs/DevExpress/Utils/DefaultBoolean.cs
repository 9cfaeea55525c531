// Stand-in for DevExpress.Utils.DefaultBoolean (DevExpress is not served): the values the suite names.

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}
