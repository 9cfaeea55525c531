// Stand-in for DevExpress.XtraEditors.Controls.BorderStyles (DevExpress is not served): the values the suite names.

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, NoBorder }
}
