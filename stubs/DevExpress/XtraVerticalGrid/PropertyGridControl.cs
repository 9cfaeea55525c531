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

        public void CloseEditor() => base.Refresh();
        public void RestoreDefaultStyles() { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
