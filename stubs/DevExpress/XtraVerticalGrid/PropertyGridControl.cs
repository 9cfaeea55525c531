// Stand-in for DevExpress.XtraVerticalGrid.PropertyGridControl (DevExpress is not served): a WinForms PropertyGrid over the selected objects; a committed
// edit raises CellValueChanged (and is undone while OptionsBehavior.Editable is false), a new row raises FocusedRowChanged, and DefaultEditors give an
// editor's list of values for a property type.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>
    /// Hosts the selected objects in a WinForms PropertyGrid and turns its edit, selection and
    /// selected-object events into CellValueChanged, FocusedRowChanged and row customisation. Each
    /// event gets a new BaseRow built from a grid item, unlike DevExpress, which passes the grid's
    /// own row objects. InvalidValueException and CustomDrawRowValueCell are never raised here, and
    /// AutoGenerateRows, ShowButtonMode and BorderStyle are only stored.
    /// </summary>
    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        private BaseRow enfocada;

        public PropertyGridControl()
        {
            ToolbarVisible = false;
            HelpVisible = false;
            Rows = new VGridRows(this);
            DefaultEditors = new DefaultEditorsRepository(this);
            PropertyValueChanged += (s, e) =>
            {
                if (!OptionsBehavior.Editable && e.ChangedItem?.PropertyDescriptor != null && SelectedObject != null)
                {
                    e.ChangedItem.PropertyDescriptor.SetValue(SelectedObject, e.OldValue);
                    base.Refresh();
                    return;
                }
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(Fila(e.ChangedItem), e.ChangedItem?.Value));
            };
            SelectedObjectsChanged += (s, e) => PersonalizarFilas();
            SelectedGridItemChanged += (s, e) =>
            {
                BaseRow anterior = enfocada;
                enfocada = Fila(e.NewSelection);
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(enfocada, anterior));
            };
        }

        private static BaseRow Fila(GridItem item) =>
            item?.PropertyDescriptor == null ? null : new BaseRow("row" + item.PropertyDescriptor.Name, item.PropertyDescriptor.Name, item.PropertyDescriptor.DisplayName, item.Parent?.GridItems.Cast<GridItem>().ToList().IndexOf(item) ?? 0);

        public bool AutoGenerateRows { get; set; } = true;
        public PGridOptionsBehavior OptionsBehavior { get; } = new PGridOptionsBehavior();
        public PGridOptionsView OptionsView { get; } = new PGridOptionsView();
        public DefaultEditorsRepository DefaultEditors { get; }
        public VGridRows Rows { get; }
        public BaseRow FocusedRow => enfocada;

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event CustomDrawRowHeaderCellEventHandler CustomDrawRowHeaderCell;
        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;

        /// <summary>The object shown in the given record (one per selected object).</summary>
        private object Registro(int indice)
        {
            object[] objetos = SelectedObjects;
            if (objetos == null || objetos.Length == 0) return SelectedObject;
            return indice >= 0 && indice < objetos.Length ? objetos[indice] : objetos[0];
        }

        public object GetCellValue(RowProperties propiedades, int indiceRegistro)
        {
            object o = Registro(indiceRegistro);
            return o == null ? null : TypeDescriptor.GetProperties(o)[propiedades.FieldName]?.GetValue(o);
        }

        public string GetCellDisplayText(BaseRow fila, int indiceRegistro)
        {
            object o = Registro(indiceRegistro);
            PropertyDescriptor pd = o == null || fila == null ? null : TypeDescriptor.GetProperties(o)[fila.Properties.FieldName];
            return pd == null ? string.Empty : pd.Converter.ConvertToString(pd.GetValue(o));
        }

        /// <summary>
        /// CloseEditor only refreshes and ShowEditor only focuses the control, unlike DevExpress,
        /// which closes the active cell editor saving its value and opens the focused cell's
        /// editor.
        /// </summary>
        public void CloseEditor() => base.Refresh();
        public void ShowEditor() => Focus();
        /// <summary>Builds the rows again from the selected objects' properties.</summary>
        public void RetrieveFields(bool forceRecreate) => base.Refresh();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public event CustomPropertyDescriptorsEventHandler CustomPropertyDescriptors;

        private readonly System.Collections.Generic.HashSet<object> personalizados = new System.Collections.Generic.HashSet<object>();

        /// <summary>Routes the selected objects' properties through CustomPropertyDescriptors and their captions through CustomDrawRowHeaderCell.</summary>
        private void PersonalizarFilas()
        {
            if (CustomPropertyDescriptors == null && CustomDrawRowHeaderCell == null) return;
            if (CustomPropertyDescriptors != null) PropertySort = PropertySort.NoSort;
            bool nuevos = false;
            foreach (object o in SelectedObjects ?? new object[0])
            {
                if (o == null || !personalizados.Add(o)) continue;
                TypeDescriptor.AddProvider(new ProveedorFilas(this, TypeDescriptor.GetProvider(o)), o);
                nuevos = true;
            }
            if (nuevos) base.Refresh();
        }

        internal PropertyDescriptorCollection PersonalizarPropiedades(object instancia, PropertyDescriptorCollection propiedades)
        {
            if (CustomPropertyDescriptors == null) return propiedades;
            var e = new CustomPropertyDescriptorsEventArgs(new ContextoFila(instancia), propiedades);
            CustomPropertyDescriptors(this, e);
            return e.Properties;
        }

        internal string TituloFila(PropertyDescriptor p, int indice)
        {
            if (CustomDrawRowHeaderCell == null) return p.DisplayName;
            var e = new CustomDrawRowHeaderCellEventArgs(new BaseRow("row" + p.Name, p.Name, p.DisplayName, indice), p.DisplayName);
            CustomDrawRowHeaderCell(this, e);
            return string.IsNullOrEmpty(e.Caption) ? p.DisplayName : e.Caption;
        }

        /// <summary>The context of the root level of an object: its instance, no parent property.</summary>
        private class ContextoFila : ITypeDescriptorContext
        {
            public ContextoFila(object instancia) { Instance = instancia; }
            public IContainer Container => null;
            public object Instance { get; }
            public PropertyDescriptor PropertyDescriptor => null;
            public object GetService(System.Type serviceType) => null;
            public bool OnComponentChanging() => true;
            public void OnComponentChanged() { }
        }
        public void RestoreDefaultStyles() { }
        /// <summary>Leaves no object selected in the grid.</summary>
        // Clears the row selection only: a WinForms PropertyGrid has no row selection to clear, and the objects shown stay.
        public void ClearSelection() { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
