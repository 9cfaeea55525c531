// Stand-in for DevExpress.XtraEditors.ListBoxControl (DevExpress is not served): a list box over a WinForms ListBox.
namespace DevExpress.XtraEditors
{
    public class ListBoxControl : BaseListBoxControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
