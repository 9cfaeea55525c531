// Stand-in for DevExpress.XtraEditors.ImageListBoxControl (DevExpress is not served): a list of items (a WinForms ListBox); SelectedValue is the chosen item.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class ImageListBoxControl : ListBox, ISupportInitialize
    {
        public new object SelectedValue
        {
            get => SelectedItem;
            set { int i = Items.IndexOf(value); SelectedIndex = i; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
