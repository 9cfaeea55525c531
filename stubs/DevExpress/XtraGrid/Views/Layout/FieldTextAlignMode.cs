// Stand-in for DevExpress.XtraGrid.Views.Layout.FieldTextAlignMode (DevExpress is not served).
namespace DevExpress.XtraGrid.Views.Layout
{
    public enum FieldTextAlignMode { AlignGlobal, AlignInGroups, AutoSize, CustomSize }
}
