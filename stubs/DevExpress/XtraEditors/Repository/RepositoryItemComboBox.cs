// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemComboBox (DevExpress is not served): settings of a combo box editor and its list of items.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public bool CycleOnDblClick { get; set; } = true;
        public DevExpress.XtraEditors.HighlightStyle HighlightedItemStyle { get; set; }
            public event System.EventHandler SelectedValueChanged;
        public event DevExpress.XtraEditors.ListBoxDrawItemEventHandler DrawItem;
        /// <summary>Raises SelectedValueChanged, as choosing an item does.</summary>
        public void LanzarValorElegido(object sender) => SelectedValueChanged?.Invoke(sender, System.EventArgs.Empty);
        /// <summary>Raises DrawItem for an item of the drop-down list; true when a handler drew it.</summary>
        public bool DibujarElemento(DevExpress.XtraEditors.ListBoxDrawItemEventArgs e) { DrawItem?.Invoke(this, e); return e.Handled; }
        public DevExpress.Utils.AppearanceObject AppearanceDropDown { get; } = new DevExpress.Utils.AppearanceObject();
        public bool AutoComplete { get; set; } = true;
        public bool ImmediatePopup { get; set; }
}
}
