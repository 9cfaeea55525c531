// Stand-in for DevExpress.XtraGrid.Columns.GridColumnCollection (DevExpress is not served): the columns of a grid view.
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView vista;

        public GridColumnCollection() { }
        public GridColumnCollection(ColumnView vista) { this.vista = vista; }

        /// <summary>The column bound to the field (null when there is none).</summary>
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in this)
                if (string.Equals(c.FieldName, fieldName, System.StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        public GridColumn ColumnByName(string name)
        {
            foreach (GridColumn c in this) if (c.Name == name) return c;
            return null;
        }

        /// <summary>Adds a visible column bound to the field.</summary>
        public GridColumn AddField(string fieldName)
        {
            var c = new GridColumn { FieldName = fieldName, Caption = fieldName, Name = "col" + fieldName };
            Add(c);
            return c;
        }

        public void AddRange(GridColumn[] columnas)
        {
            foreach (var c in columnas) Add(c);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = vista;
            vista?.ColumnasCambiadas();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            vista?.ColumnasCambiadas();
        }

        protected override void ClearItems()
        {
            foreach (var c in this) c.View = null;
            base.ClearItems();
            vista?.ColumnasCambiadas();
        }
        /// <summary>The view that holds the columns.</summary>
        public ColumnView View => vista;
    }
}
