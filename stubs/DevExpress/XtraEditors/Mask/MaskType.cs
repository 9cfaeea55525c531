// Stand-in for DevExpress.XtraEditors.Mask.MaskType (DevExpress is not served): the values the suite names.

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
}
