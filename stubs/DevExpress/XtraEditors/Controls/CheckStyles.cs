// Stand-in for DevExpress.XtraEditors.Controls.CheckStyles (DevExpress is not served): the values the suite names.

namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles { Standard, Radio, UserDefined, Style1, Style2, Style3, Style16 }
}
