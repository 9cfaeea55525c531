// Stand-in for DevExpress.XtraEditors.Controls.EditValueChangedFiringMode (DevExpress is not served): when EditValueChanged is raised.
namespace DevExpress.XtraEditors.Controls
{
    public enum EditValueChangedFiringMode { Default, Buffered }
}
