// Stand-in for DevExpress.XtraEditors.Controls.RadioGroupItemCollection (DevExpress is not served): the items of a radio group.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        internal event EventHandler Cambio;
        public new void Add(RadioGroupItem item) { base.Add(item); Cambio?.Invoke(this, EventArgs.Empty); }
        public void AddRange(RadioGroupItem[] items) { base.AddRange(items); Cambio?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); Cambio?.Invoke(this, EventArgs.Empty); }
        public RadioGroupItem GetItemByValue(object value) => Find(i => Equals(i.Value, value) || (i.Value != null && value != null && i.Value.ToString() == value.ToString()));
    }
}
