// Stand-in for DevExpress.XtraGrid.Views.Base.ColumnView (DevExpress is not served): a view with columns over the grid's data source:
// rows through a DataView (filter and sort per column), focused row, selection, cell values, layout to XML, shown in the grid's DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView : BaseView
    {
        private IList lista = new ArrayList();
        private DataView vista;
        private PropertyDescriptorCollection propiedades;
        private bool columnasAutomaticas;
        private int actualizando, focusedRowHandle = GridControl.InvalidRowHandle;
        private string activeFilterString = "";
        private bool sincronizando;
        private readonly Dictionary<GridColumn, Dictionary<int, object>> valoresLibres = new Dictionary<GridColumn, Dictionary<int, object>>();

        public ColumnView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }
        private GridColumn focusedColumn;
        /// <summary>The column of the grid's current cell; setting it moves the current cell to that column.</summary>
        public GridColumn FocusedColumn { get => focusedColumn; set { focusedColumn = value; if (GridControl?.MainView == this) GridControl.MoverColumnaActual(value); } }
        internal void ColumnaActualMovida(GridColumn columna) => focusedColumn = columna;
        /// <summary>Applies the view's Editable/ReadOnly options to the grid's cells once they are set.</summary>
        internal void EditableCambiado() { if (GridControl?.MainView == this) GridControl.AplicarEditable(); }
        public bool Editable => OpcionEditable;
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public string ViewCaption { get; set; } = "";
        /// <summary>The value being typed in the focused cell, before it is stored.</summary>
        public object EditingValue => GridControl?.Tabla.CurrentCell?.EditedFormattedValue;
        internal virtual bool OpcionEditable => true;
        internal virtual bool OpcionMultiSelect => false;

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event EventHandler ColumnFilterChanged;

        #region Datos

        /// <summary>The list the grid's DataSource/DataMember resolve to, before filter and sort (a table's DefaultView, as callers cast it to DataView).</summary>
        public override object DataSource => (object)vista?.Table.DefaultView ?? lista;

        internal override void Enlazar()
        {
            lista = new ArrayList(); vista = null; propiedades = null;
            object origen = GridControl?.DataSource;
            string miembro = GridControl?.DataMember ?? "";
            if (origen is DataSet ds)
                origen = string.IsNullOrEmpty(miembro) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[miembro];
            if (origen is BindingSource bs) origen = bs.List;
            if (origen is DataView dv) origen = dv.Table;
            if (origen is DataTable dt)
            {
                vista = new DataView(dt);
                vista.ListChanged += (s, e) => FilasCambiadas();
                lista = vista;
                propiedades = ((ITypedList)vista).GetItemProperties(null);
            }
            else if (origen is IListSource ls) lista = ls.GetList();
            else if (origen is IList l) lista = l;
            if (propiedades == null)
                propiedades = lista is ITypedList tl ? tl.GetItemProperties(null)
                    : lista.Count > 0 ? TypeDescriptor.GetProperties(lista[0]) : new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            valoresLibres.Clear();
            if (Columns.Count == 0 || columnasAutomaticas) PopulateColumns();
            AplicarOrdenYFiltro();
            focusedRowHandle = GridControl.InvalidRowHandle;
            FocusedRowHandle = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
        }

        /// <summary>Creates one visible column per field of the data source.</summary>
        public void PopulateColumns()
        {
            actualizando++;
            Columns.Clear();
            int i = 0;
            foreach (PropertyDescriptor p in propiedades ?? new PropertyDescriptorCollection(new PropertyDescriptor[0]))
                // a relation's rows are a detail level, not a column
                if (!typeof(IBindingList).IsAssignableFrom(p.PropertyType)) Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.Name, Name = "col" + p.Name, VisibleIndex = i++ });
            actualizando--;
            GridControl?.SincronizarColumnas();
            columnasAutomaticas = true;
        }

        private void FilasCambiadas()
        {
            if (sincronizando || GridControl?.MainView != this) return;
            GridControl.SincronizarFilas(RowCount);
        }

        public int RowCount => lista.Count;
        public int DataRowCount => lista.Count;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < lista.Count;
        public bool IsDataRow(int rowHandle) => IsValidRowHandle(rowHandle);
        /// <summary>
        /// This stub has no grouping, so it always returns false and every valid handle is a data
        /// row; in the real view, group rows have negative handles and this returns true for them.
        /// </summary>
        public bool IsGroupRow(int rowHandle) => false;
        public bool IsNewItemRow(int rowHandle) => rowHandle == GridControl.NewItemRowHandle;
        public int GetVisibleIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? rowHandle : -1;
        public int GetVisibleRowHandle(int visibleIndex) => IsValidRowHandle(visibleIndex) ? visibleIndex : GridControl.InvalidRowHandle;
        public int GetNextVisibleRow(int rowVisibleIndex) => rowVisibleIndex + 1 < RowCount ? rowVisibleIndex + 1 : GridControl.InvalidRowHandle;
        public int GetPrevVisibleRow(int rowVisibleIndex) => rowVisibleIndex - 1 >= 0 ? rowVisibleIndex - 1 : GridControl.InvalidRowHandle;

        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? lista[rowHandle] : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);

        /// <summary>Index of the row in the data source's own list (before filter and sort).</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return -1;
            if (vista != null) return vista.Table.Rows.IndexOf(((DataRowView)lista[rowHandle]).Row);
            return rowHandle;
        }

        /// <summary>Handle of the row at an index of the data source's own list.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            if (vista == null) return dataSourceIndex >= 0 && dataSourceIndex < lista.Count ? dataSourceIndex : GridControl.InvalidRowHandle;
            if (dataSourceIndex < 0 || dataSourceIndex >= vista.Table.Rows.Count) return GridControl.InvalidRowHandle;
            DataRow fila = vista.Table.Rows[dataSourceIndex];
            for (int i = 0; i < vista.Count; i++) if (vista[i].Row == fila) return i;
            return GridControl.InvalidRowHandle;
        }

        public object GetRowCellValue(int rowHandle, string fieldName) => GetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), fieldName);
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column, column?.FieldName);
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) => GetRowCellValue(GetRowHandle(listSourceRowIndex), fieldName);

        private object GetRowCellValue(int rowHandle, GridColumn columna, string campo)
        {
            object fila = GetRow(rowHandle);
            if (fila == null) return null;
            if (columna != null && PropiedadDe(campo) == null)
            {
                var e = new CustomColumnDataEventArgs(columna, GetDataSourceRowIndex(rowHandle), ValorLibre(columna, rowHandle), true, fila);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            PropertyDescriptor p = PropiedadDe(campo);
            return p?.GetValue(fila);
        }

        private object ValorLibre(GridColumn c, int rowHandle)
        {
            return valoresLibres.TryGetValue(c, out var d) && d.TryGetValue(GetDataSourceRowIndex(rowHandle), out var v) ? v : null;
        }

        private PropertyDescriptor PropiedadDe(string campo) => string.IsNullOrEmpty(campo) || propiedades == null ? null : propiedades.Find(campo, true);

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object FocusedValue => FocusedColumn != null ? GetFocusedRowCellValue(FocusedColumn) : null;

        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName) ?? new GridColumn { FieldName = fieldName }, value);

        /// <summary>Writes the value into the row (or hands it to CustomUnboundColumnData) and raises CellValueChanging/CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object fila = GetRow(rowHandle);
            if (fila == null || column == null) return;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            PropertyDescriptor p = PropiedadDe(column.FieldName);
            if (p == null)
            {
                int indice = GetDataSourceRowIndex(rowHandle);
                if (!valoresLibres.TryGetValue(column, out var d)) valoresLibres[column] = d = new Dictionary<int, object>();
                d[indice] = value;
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, indice, value, false, fila));
            }
            else
            {
                object v = value;
                Type tipo = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (v == null || (v is string s && s.Length == 0 && tipo != typeof(string))) v = fila is DataRowView ? (object)DBNull.Value : null;
                else if (!(v is DBNull) && !tipo.IsInstanceOfType(v)) v = Convert.ChangeType(v, tipo);
                sincronizando = true;
                try
                {
                    if (fila is DataRowView drv) { drv.Row.BeginEdit(); drv.Row[p.Name] = v; }
                    else p.SetValue(fila, v);
                }
                finally { sincronizando = false; }
            }
            GridControl?.Tabla.InvalidateRow(rowHandle);
            // and the headers, which a form may draw from the column's values (a tick when every row is ticked)
            GridControl?.Tabla.Invalidate(new Rectangle(0, 0, GridControl.Tabla.Width, GridControl.Tabla.ColumnHeadersHeight));
            // a row's edit ends after CellValueChanged, so a row that leaves the view's filter keeps its handle until the handlers have run
            try { CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value)); }
            finally { if (fila is DataRowView dv && p != null && dv.Row.HasVersion(DataRowVersion.Proposed)) { sincronizando = true; try { dv.Row.EndEdit(); } finally { sincronizando = false; } } }
        }

        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);
        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);

        /// <summary>Text shown in a cell: the editor's text, the column's format, then CustomColumnDisplayText.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return "";
            object valor = GetRowCellValue(rowHandle, column);
            string texto = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(column.DisplayFormat, valor)
                : (valor == null || valor is DBNull) ? "" : column.DisplayFormat.GetDisplayText(valor);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, GetDataSourceRowIndex(rowHandle), valor, texto);
                CustomColumnDisplayText(this, e);
                texto = e.DisplayText;
            }
            return texto;
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));
        public string GetFocusedDisplayText() => GetRowCellDisplayText(FocusedRowHandle, FocusedColumn);

        /// <summary>Deletes the row from the data source.</summary>
        public void DeleteRow(int rowHandle)
        {
            object fila = GetRow(rowHandle);
            if (fila is DataRowView drv) drv.Row.Delete();
            else if (fila != null && !lista.IsFixedSize) lista.RemoveAt(rowHandle);
            FilasCambiadas();
            if (FocusedRowHandle >= RowCount) FocusedRowHandle = RowCount - 1;
        }

        public void DeleteSelectedRows()
        {
            foreach (int h in GetSelectedRows().OrderByDescending(x => x)) DeleteRow(h);
        }

        public override void RefreshData()
        {
            FilasCambiadas();
            GridControl?.Tabla.Invalidate();
        }

        public void RefreshRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) GridControl?.Tabla.InvalidateRow(rowHandle); }

        #endregion

        #region Foco y selección

        /// <summary>The focused row; setting it moves the grid's current row and raises FocusedRowChanged.</summary>
        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                int nuevo = IsValidRowHandle(value) ? value : (RowCount > 0 && value >= RowCount ? RowCount - 1 : GridControl.InvalidRowHandle);
                if (value == GridControl.AutoFilterRowHandle || value == GridControl.NewItemRowHandle) nuevo = value;
                if (nuevo == focusedRowHandle) return;
                int anterior = focusedRowHandle;
                focusedRowHandle = nuevo;
                GridControl?.MoverFilaActual(nuevo, OpcionMultiSelect);
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(anterior, nuevo));
            }
        }

        internal void FilaActualMovida(int rowHandle)
        {
            if (rowHandle == focusedRowHandle) return;
            int anterior = focusedRowHandle;
            focusedRowHandle = rowHandle;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(anterior, rowHandle));
        }

        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = RowCount - 1;
        public void MoveNext() { if (FocusedRowHandle + 1 < RowCount) FocusedRowHandle++; }
        public void MovePrev() { if (FocusedRowHandle > 0) FocusedRowHandle--; }

        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) GridControl?.Seleccionar(rowHandle, true); }
        public void UnselectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) GridControl?.Seleccionar(rowHandle, false); }
        public void SelectAll() { for (int i = 0; i < RowCount; i++) SelectRow(i); }
        public void ClearSelection() { for (int i = 0; i < RowCount; i++) UnselectRow(i); }
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);
        public int SelectedRowsCount => GetSelectedRows().Length;

        /// <summary>Handles of the selected rows (the focused row when nothing else is selected).</summary>
        public int[] GetSelectedRows()
        {
            var filas = GridControl?.Seleccionadas() ?? new List<int>();
            if (filas.Count == 0 && IsValidRowHandle(FocusedRowHandle)) filas.Add(FocusedRowHandle);
            filas.Sort();
            return filas.ToArray();
        }

        #endregion

        #region Columnas, orden y filtro

        /// <summary>The visible columns in their visible order.</summary>
        public virtual IList<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        internal int SiguienteIndiceVisible() => Columns.Where(c => c.Visible).Select(c => c.VisibleIndex + 1).DefaultIfEmpty(0).Max();

        internal void ColumnasCambiadas()
        {
            if (actualizando > 0) return;
            columnasAutomaticas = false;
            GridControl?.SincronizarColumnas();
        }

        public override void BeginUpdate() => actualizando++;
        public override void EndUpdate() { if (--actualizando <= 0) { actualizando = 0; ColumnasCambiadas(); AplicarOrdenYFiltro(); } }

        /// <summary>The filter of the whole view in filter syntax ([Field] = 'value' ...).</summary>
        public string ActiveFilterString
        {
            get => activeFilterString;
            set { activeFilterString = value ?? ""; AplicarOrdenYFiltro(); }
        }

        public void ClearColumnsFilter()
        {
            actualizando++;
            foreach (GridColumn c in Columns) c.FilterInfo = ColumnFilterInfo.Empty;
            activeFilterString = "";
            actualizando--;
            AplicarOrdenYFiltro();
        }

        public void ClearSorting()
        {
            actualizando++;
            foreach (GridColumn c in Columns) { c.SortIndex = -1; c.SortOrder = ColumnSortOrder.None; }
            actualizando--;
            AplicarOrdenYFiltro();
        }

        /// <summary>Sorts by the column alone (the way a header click does).</summary>
        internal void OrdenarPor(GridColumn columna)
        {
            var orden = columna.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            actualizando++;
            foreach (GridColumn c in Columns) { c.SortIndex = -1; if (c != columna) c.SortOrder = ColumnSortOrder.None; }
            columna.SortIndex = 0;
            columna.SortOrder = orden;
            actualizando--;
            AplicarOrdenYFiltro();
        }

        /// <summary>Puts the columns' sort and the view's and columns' filters into the DataView.</summary>
        internal void AplicarOrdenYFiltro()
        {
            if (actualizando > 0) return;
            // a list (not a table) has no filter or sort here: its rows are shown as they are
            if (vista == null) { if (GridControl?.MainView == this) GridControl.SincronizarFilas(RowCount); return; }
            object enfocada = GetRow(focusedRowHandle);
            var ordenadas = Columns.Where(c => c.SortOrder != ColumnSortOrder.None && vista.Table.Columns.Contains(c.FieldName))
                .OrderBy(c => c.GroupIndex >= 0 ? c.GroupIndex - 1000 : c.SortIndex < 0 ? int.MaxValue : c.SortIndex);
            string orden = string.Join(", ", ordenadas.Select(c => "[" + c.FieldName + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : "")));
            var filtros = Columns.Select(c => c.FilterInfo.FilterString).Where(f => f.Length > 0).ToList();
            if (activeFilterString.Length > 0) filtros.Insert(0, activeFilterString);
            string filtro = string.Join(" AND ", filtros.Select(f => "(" + f + ")"));
            // the filter language's Like compares a column of numbers, or a number, by its text; a DataView's Like takes strings only
            filtro = System.Text.RegularExpressions.Regex.Replace(filtro, @"\[([^\]]+)\](?=\s+Like\b)", m => vista.Table.Columns.Contains(m.Groups[1].Value)
                && vista.Table.Columns[m.Groups[1].Value].DataType != typeof(string) ? "Convert(" + m.Value + ", 'System.String')" : m.Value, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            filtro = System.Text.RegularExpressions.Regex.Replace(filtro, @"'(?:[^']|'')*'|(\bLike\s+)(-?\d+(?:\.\d+)?)(?=\s|\)|$)",
                m => m.Groups[1].Success ? m.Groups[1].Value + "'" + m.Groups[2].Value + "'" : m.Value, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            sincronizando = true;
            try
            {
                if (vista.Sort != orden) vista.Sort = orden;
                if (vista.RowFilter != filtro) vista.RowFilter = filtro;
            }
            finally { sincronizando = false; }
            GridControl?.SincronizarFilas(RowCount);
            if (enfocada is DataRowView drv)
            {
                int h = -1;
                for (int i = 0; i < vista.Count; i++) if (vista[i].Row == drv.Row) { h = i; break; }
                focusedRowHandle = GridControl.InvalidRowHandle;
                FocusedRowHandle = h >= 0 ? h : (RowCount > 0 ? 0 : GridControl.InvalidRowHandle);
            }
            ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Edición

        public void ShowEditor() => GridControl?.Tabla.BeginEdit(true);
        public void CloseEditor() => GridControl?.Tabla.EndEdit();
        public void HideEditor() => GridControl?.Tabla.CancelEdit();
        public bool PostEditor() => GridControl == null || GridControl.Tabla.EndEdit();
        /// <summary>
        /// Here this only posts the cell editor through the DataGridView's EndEdit; the real
        /// UpdateCurrentRow also validates the focused row and saves it to the data source.
        /// </summary>
        public bool UpdateCurrentRow() => PostEditor();

        internal bool ColumnaEditable(GridColumn c) => OpcionEditable && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && (c.ColumnEdit == null || !c.ColumnEdit.ReadOnly);

        /// <summary>Raises CustomDrawCell for a cell the grid paints; true when the handler drew it.</summary>
        internal bool PintarCelda(Graphics g, Rectangle r, AppearanceObject apariencia, int rowHandle, GridColumn c, ref string texto)
        {
            if (CustomDrawCell == null) return false;
            var e = new RowCellCustomDrawEventArgs(g, r, apariencia, rowHandle, c, GetRowCellValue(rowHandle, c), texto);
            CustomDrawCell(this, e);
            texto = e.DisplayText;
            return e.Handled;
        }

        #endregion

        #region Diseño (XML)

        /// <summary>Writes the columns' visibility, order, width, sort and filter and the view's filter to an XML file.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            var ajustes = new XmlWriterSettings { Indent = true };
            using (var w = XmlWriter.Create(xmlFile, ajustes))
            {
                w.WriteStartElement("XtraSerializer");
                w.WriteAttributeString("version", "1.0");
                w.WriteAttributeString("application", "View");
                w.WriteAttributeString("ActiveFilterString", activeFilterString);
                foreach (GridColumn c in Columns)
                {
                    w.WriteStartElement("Column");
                    w.WriteAttributeString("Name", c.Name ?? "");
                    w.WriteAttributeString("FieldName", c.FieldName ?? "");
                    w.WriteAttributeString("Visible", c.Visible.ToString());
                    w.WriteAttributeString("VisibleIndex", c.VisibleIndex.ToString());
                    w.WriteAttributeString("Width", c.Width.ToString());
                    w.WriteAttributeString("SortOrder", c.SortOrder.ToString());
                    w.WriteAttributeString("SortIndex", c.SortIndex.ToString());
                    w.WriteAttributeString("GroupIndex", c.GroupIndex.ToString());
                    w.WriteAttributeString("Filter", c.FilterInfo.FilterString);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        /// <summary>
        /// The options are ignored here, so the same fixed set of column and filter attributes is
        /// always written; the real overload uses them to choose which parts of the layout are
        /// stored.
        /// </summary>
        public void SaveLayoutToXml(string xmlFile, OptionsLayoutBase options) => SaveLayoutToXml(xmlFile);

        /// <summary>Reads back a file written by SaveLayoutToXml onto the columns with the same field.</summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            var doc = new XmlDocument();
            doc.Load(xmlFile);
            actualizando++;
            try
            {
                foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Column"))
                {
                    GridColumn c = Columns.ColumnByFieldName(e.GetAttribute("FieldName"));
                    if (c == null || c.FieldName.Length == 0) c = Columns.ColumnByName(e.GetAttribute("Name"));
                    if (c == null) continue;
                    c.VisibleIndex = bool.Parse(e.GetAttribute("Visible")) ? int.Parse(e.GetAttribute("VisibleIndex")) : -1;
                    c.Width = int.Parse(e.GetAttribute("Width"));
                    c.SortIndex = int.Parse(e.GetAttribute("SortIndex"));
                    c.SortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), e.GetAttribute("SortOrder"));
                    c.GroupIndex = int.Parse(e.GetAttribute("GroupIndex"));
                    c.FilterInfo = new ColumnFilterInfo(e.GetAttribute("Filter"));
                }
                activeFilterString = doc.DocumentElement.GetAttribute("ActiveFilterString");
            }
            finally { actualizando--; }
            ColumnasCambiadas();
            AplicarOrdenYFiltro();
        }

        /// <summary>
        /// The options are ignored here, so every attribute that SaveLayoutToXml wrote is applied;
        /// in the real library they select which stored settings are restored.
        /// </summary>
        public void RestoreLayoutFromXml(string xmlFile, OptionsLayoutBase options) => RestoreLayoutFromXml(xmlFile);

        #endregion

        internal override TablaExportable Tabla()
        {
            var t = new TablaExportable();
            var columnas = VisibleColumns;
            foreach (GridColumn c in columnas) t.Cabeceras.Add(c.ToString());
            foreach (GridColumn c in columnas) t.Anchos.Add(c.Width);
            for (int i = 0; i < RowCount; i++)
            {
                var fila = new List<string>();
                var valores = new List<object>();
                foreach (GridColumn c in columnas) { fila.Add(GetRowCellDisplayText(i, c)); valores.Add(GetRowCellValue(i, c)); }
                t.Filas.Add(fila);
                t.Valores.Add(valores);
            }
            return t;
        }
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        /// <summary>Raises ValidatingEditor for a value typed in a cell; false (with the error on the cell) refuses it.</summary>
        internal bool LanzarValidatingEditor(GridColumn column, ref object valor)
        {
            if (ValidatingEditor == null) return true;
            var e = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(valor);
            ValidatingEditor(this, e);
            valor = e.Value;
            if (!e.Valid) SetColumnError(column, e.ErrorText);
            return e.Valid;
        }
        /// <summary>Shows an error on the focused row's cell of the column (on the row when column is null).</summary>
        public void SetColumnError(GridColumn column, string errorText)
        {
            var t = GridControl?.Tabla;
            if (t == null || !IsValidRowHandle(FocusedRowHandle) || FocusedRowHandle >= t.RowCount) return;
            if (column == null) { t.Rows[FocusedRowHandle].ErrorText = errorText ?? ""; return; }
            foreach (System.Windows.Forms.DataGridViewColumn c in t.Columns)
                if (c.Tag == column) t.Rows[FocusedRowHandle].Cells[c.Index].ErrorText = errorText ?? "";
        }
        /// <summary>Removes the errors shown on the focused row.</summary>
        public void ClearColumnErrors()
        {
            var t = GridControl?.Tabla;
            if (t == null || !IsValidRowHandle(FocusedRowHandle) || FocusedRowHandle >= t.RowCount) return;
            t.Rows[FocusedRowHandle].ErrorText = "";
            foreach (System.Windows.Forms.DataGridViewCell c in t.Rows[FocusedRowHandle].Cells) c.ErrorText = "";
        }
            public ViewFilter ActiveFilter => filtroActivo ?? (filtroActivo = new ViewFilter(this));
        private ViewFilter filtroActivo;
        /// <summary>
        /// This stub drops the errorType, so every error looks the same as with the two-argument
        /// overload; the real overload shows a different icon for each ErrorType.
        /// </summary>
        public void SetColumnError(GridColumn column, string errorText, DevExpress.XtraEditors.DXErrorProvider.ErrorType errorType) => SetColumnError(column, errorText);
}
}
