// Stand-in for DevExpress.XtraEditors.Controls.CheckedListBoxItemCollection (DevExpress is not served): the items of a checked list.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public class CheckedListBoxItemCollection : List<CheckedListBoxItem>
    {
        public void Add(object value) => base.Add(new CheckedListBoxItem(value));
        public void Add(object value, string description) => base.Add(new CheckedListBoxItem(value, description));
        public void Add(object value, bool isChecked) => base.Add(new CheckedListBoxItem(value, isChecked));
        public void Add(object value, string description, CheckState checkState, bool enabled) => base.Add(new CheckedListBoxItem(value, description, checkState, enabled));
        public void AddRange(CheckedListBoxItem[] items) => base.AddRange(items);
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
}
