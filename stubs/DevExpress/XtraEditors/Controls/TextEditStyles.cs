// Stand-in for DevExpress.XtraEditors.Controls.TextEditStyles (DevExpress is not served): the values the suite names.

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}
