// Stand-in for DevExpress.XtraEditors.CheckedListBoxControl (DevExpress is not served): a list of check items over a WinForms CheckedListBox;
// Items holds CheckedListBoxItem objects and their CheckState follows the boxes.
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class CheckedListBoxControl : CheckedListBox, System.ComponentModel.ISupportInitialize
    {
        private readonly ListaElementos elementos;

        public CheckedListBoxControl()
        {
            elementos = new ListaElementos(this);
            ItemCheck += (s, e) => { if (e.Index >= 0 && e.Index < elementos.Count) elementos[e.Index].CheckState = e.NewValue; };
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// HotTrackItems, HighlightedItemStyle, IncrementalSearch and BorderStyle are only stored
        /// in this stub, while DevExpress list controls apply them.
        /// </summary>
        public bool HotTrackItems { get; set; }
        public HighlightStyle HighlightedItemStyle { get; set; }
        public bool IncrementalSearch { get; set; }
        public new BorderStyles BorderStyle { get; set; } = BorderStyles.Default;

        public new CheckedListBoxItemCollection Items => elementos;

        /// <summary>The checked items (CheckedListBoxItem objects).</summary>
        public new List<CheckedListBoxItem> CheckedItems => elementos.FindAll(i => i.CheckState == CheckState.Checked);

        public void CheckAll() { for (int i = 0; i < elementos.Count; i++) SetItemCheckState(i, CheckState.Checked); }
        public void UnCheckAll() { for (int i = 0; i < elementos.Count; i++) SetItemCheckState(i, CheckState.Unchecked); }

        public object GetItemValue(int index) => index >= 0 && index < elementos.Count ? elementos[index].Value : null;

        /// <summary>The check items, kept in step with the inner list.</summary>
        private class ListaElementos : CheckedListBoxItemCollection
        {
            private readonly CheckedListBoxControl lista;
            public ListaElementos(CheckedListBoxControl lista) { this.lista = lista; }
            public new void Add(object value) => Add(new CheckedListBoxItem(value));
            public new void Add(object value, string description) => Add(new CheckedListBoxItem(value, description));
            public new void Add(object value, bool isChecked) => Add(new CheckedListBoxItem(value, isChecked));
            public new void Add(CheckedListBoxItem item) { base.Add(item); lista.Elementos_Add(item); }
            public new void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) Add(i); }
            public new void Clear() { base.Clear(); ((CheckedListBox)lista).Items.Clear(); }
        }

        private void Elementos_Add(CheckedListBoxItem item) => base.Items.Add(item, item.CheckState);
    }
}
