// Stand-in for DevExpress.XtraEditors.Controls.ComboBoxItemCollection (DevExpress is not served): the items of a combo box editor.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : List<object>
    {
        public void AddRange(object[] items) => base.AddRange(items);
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
}
