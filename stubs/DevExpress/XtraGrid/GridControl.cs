// Stand-in for DevExpress.XtraGrid.GridControl (DevExpress is not served): a control that shows its DataSource's rows through its main view's
// columns, in a DataGridView (virtual mode) docked inside it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        private object dataSource;
        private string dataMember = "";
        private BaseView mainView;
        private bool moviendo;
        /// <summary>The auto filter row: one box per visible column above the table (GridOptionsView.ShowAutoFilterRow).</summary>
        private readonly Panel filaFiltro = new Panel { Dock = DockStyle.Top, Height = 22, Visible = false };
        private bool conFiltros;
        /// <summary>The row whose cells were edited since it got the focus (-1: none); RowUpdated is raised when it is left.</summary>
        private int filaEditada = -1;
        private readonly Dictionary<GridColumn, string> textosFiltro = new Dictionary<GridColumn, string>();

        /// <summary>The table that shows the rows.</summary>
        internal readonly DataGridView Tabla;

        public GridControl()
        {
            Tabla = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, AutoGenerateColumns = false, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, RowHeadersWidth = 24, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None
            };
            Tabla.CellValueNeeded += Tabla_CellValueNeeded;
            Tabla.CellValuePushed += Tabla_CellValuePushed;
            Tabla.CurrentCellChanged += (s, e) => { if (Vista != null && Tabla.CurrentCell != null) Vista.ColumnaActualMovida(Tabla.CurrentCell.OwningColumn.Tag as GridColumn); };
            Tabla.CurrentCellChanged += (s, e) => { if (!moviendo && Vista != null && Tabla.CurrentCell != null) Vista.FilaActualMovida(Tabla.CurrentCell.RowIndex); };
            Tabla.CurrentCellDirtyStateChanged += (s, e) => { if (Tabla.IsCurrentCellDirty && Tabla.CurrentCell is DataGridViewCheckBoxCell) Tabla.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            // Mono's check cell toggles on a click without marking itself dirty: its value is committed on the click
            Tabla.CellContentClick += (s, e) => { if (Tabla.IsCurrentCellInEditMode && Tabla.CurrentCell is DataGridViewCheckBoxCell) Tabla.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            Tabla.ColumnHeaderMouseClick += Tabla_ColumnHeaderMouseClick;
            Tabla.RowPrePaint += Tabla_RowPrePaint;
            Tabla.CellPainting += Tabla_CellPainting;
            Tabla.DataError += (s, e) => e.ThrowException = false;
            // a combo cell's list is as wide as its longest item, not as its column
            Tabla.EditingControlShowing += (s, e) => { if (e.Control is ComboBox cb && cb.Items.Count > 0) cb.DropDownWidth = Math.Max(cb.Width, cb.Items.Cast<object>().Max(i => TextRenderer.MeasureText(cb.GetItemText(i), cb.Font).Width) + SystemInformation.VerticalScrollBarWidth + 4); };
            Tabla.SelectionChanged += (s, e) => { if (!moviendo) (mainView as GridView)?.LanzarSelectionChanged(); };
            Tabla.CellBeginEdit += (s, e) => { if (mainView is GridView gv && !gv.LanzarShowingEditor()) e.Cancel = true; };
            Tabla.CellEndEdit += (s, e) => (mainView as GridView)?.LanzarHiddenEditor();
            Tabla.CellBeginEdit += (s, e) => { if (Tabla[e.ColumnIndex, e.RowIndex] is DataGridViewComboBoxCell cc) { cc.Items.Clear(); cc.Items.AddRange(Textos(((GridColumn)Tabla.Columns[e.ColumnIndex].Tag).ColumnEdit)); } };
            Tabla.RowValidating += (s, e) => { if (!moviendo && mainView is GridView gv && gv.IsValidRowHandle(e.RowIndex) && !gv.LanzarBeforeLeaveRow(e.RowIndex)) e.Cancel = true; };
            Tabla.RowValidated += (s, e) => { if (filaEditada == e.RowIndex && mainView is GridView gv) { filaEditada = -1; gv.LanzarRowUpdated(e.RowIndex); } };
            Tabla.DoubleClick += (s, e) => mainView?.LanzarDoubleClick(e);
            // a click on a master row's header (Mono raises no RowHeaderMouseClick)
            Tabla.MouseClick += (s, e) => { DataGridView.HitTestInfo h = Tabla.HitTest(e.X, e.Y); if (e.Button == MouseButtons.Left && h.Type == DataGridViewHitTestType.RowHeader && EsMaestra(h.RowIndex)) Expandir(h.RowIndex, filaExpandida != h.RowIndex); };
            Tabla.RowPostPaint += (s, e) => { if (EsMaestra(e.RowIndex)) TextRenderer.DrawText(e.Graphics, filaExpandida == e.RowIndex ? "-" : "+", Tabla.Font, new Rectangle(e.RowBounds.Left, e.RowBounds.Top, Tabla.RowHeadersWidth, Tabla.RowTemplate.Height), Tabla.ForeColor); };
            Tabla.CellMouseClick += (s, e) => { foreach (var (b, r) in Botones(e.ColumnIndex, e.RowIndex, Point.Empty)) if (r.Contains(e.Location)) (((GridColumn)Tabla.Columns[e.ColumnIndex].Tag).ColumnEdit as RepositoryItemButtonEdit).PulsarBoton(b); };
            Tabla.Click += (s, e) => mainView?.LanzarClick(e);
            // the view's and the grid's mouse events, and the points CalcHitInfo takes, are in the grid control's client area (the table lies below the filter row)
            Tabla.MouseMove += (s, e) => { e = EnRejilla(e); mainView?.LanzarMouseMove(e); ToolTipController?.MostrarPara(this, e.Location); OnMouseMove(e); };
            // a click gives the table the keyboard (under Mono a click after a dialog, the grid being its form's active control already, left it elsewhere)
            Tabla.MouseDown += (s, e) => { e = EnRejilla(e); if (!Tabla.ContainsFocus) Tabla.Focus(); mainView?.LanzarMouseDown(e); OnMouseDown(e); };
            Tabla.MouseUp += (s, e) => { e = EnRejilla(e); mainView?.LanzarMouseUp(e); OnMouseUp(e); };
            Tabla.KeyDown += (s, e) => { mainView?.LanzarKeyDown(e); OnKeyDown(e); };
            Tabla.KeyPress += (s, e) => { mainView?.LanzarKeyPress(e); OnKeyPress(e); };
            Controls.Add(Tabla);
            Controls.Add(filaFiltro);
            Tabla.ColumnWidthChanged += (s, e) => ColocarFiltros();
            Tabla.Scroll += (s, e) => { ColocarFiltros(); if (filaDetalle >= 0) ColocarDetalles(); };
            Tabla.SizeChanged += (s, e) => { ColocarFiltros(); if (filaDetalle >= 0) ColocarDetalles(); };
        }

        private ColumnView Vista => mainView as ColumnView;
        private MouseEventArgs EnRejilla(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + Tabla.Left, e.Y + Tabla.Top, e.Delta);

        /// <summary>The detail levels of the grid (relation name and the view that shows its rows).</summary>
        public GridLevelNode LevelTree { get; } = new GridLevelNode();

        /// <summary>A DataTable, DataView, DataSet (with DataMember), BindingSource or list.</summary>
        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; filaExpandida = InvalidRowHandle; mainView?.Enlazar(); MostrarDetalles(); }
        }

        public string DataMember
        {
            get => dataMember;
            set { dataMember = value ?? ""; if (dataSource != null) mainView?.Enlazar(); }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                if (value.GridControl != this) value.GridControl = this;
                value.Enlazar();
            }
        }

        /// <summary>
        /// Setting FocusedView here replaces the main view and raises no FocusedViewChanged,
        /// whereas in DevExpress it moves the focus to another shown view, such as a detail, and
        /// keeps MainView.
        /// </summary>
        public BaseView FocusedView { get => mainView; set => MainView = value; }
        public BaseView DefaultView => mainView;
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ToolTipController ToolTipController { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// Only stored, and the navigator is not added to the grid's controls here, whereas
        /// DevExpress shows it at the grid's bottom when this is true.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        /// <summary>
        /// Only stored: details here come from LevelTree levels alone, as if it were always true,
        /// whereas DevExpress, when it is false, also shows relations that have no level.
        /// </summary>
        public bool ShowOnlyPredefinedDetails { get; set; }

        /// <summary>One grid per detail level, shown under the expanded master row: its view shows the relation's rows of that row.</summary>
        private readonly List<GridControl> detalles = new List<GridControl>();
        /// <summary>The master row made taller to hold the detail grids (-1: none).</summary>
        private int filaDetalle = -1;
        /// <summary>The master row whose details are open (one at a time; a click on its row header opens or closes them).</summary>
        private int filaExpandida = InvalidRowHandle;
        internal int FilaExpandida => filaExpandida;
        internal bool EsMaestra(int fila) => LevelTree.Nodes.Count > 0 && Vista != null && Vista.IsValidRowHandle(fila);

        /// <summary>Opens (or closes) the details of a master row, raising MasterRowCollapsed/MasterRowExpanded.</summary>
        internal void Expandir(int fila, bool abrir)
        {
            // Only one master row is open at a time here: opening another collapses the one
            // before, and MasterRowCollapsed is raised with relation index 0, whereas DevExpress
            // by default lets several master rows stay expanded.
            if (abrir ? (fila == filaExpandida || !EsMaestra(fila)) : (fila != filaExpandida || fila < 0)) return;
            int anterior = filaExpandida;
            filaExpandida = abrir ? fila : InvalidRowHandle;
            GridView gv = mainView as GridView;
            if (anterior >= 0) gv?.LanzarMasterRowCollapsed(anterior, 0);
            MostrarDetalles();
            if (abrir && gv != null) for (int i = 0; i < LevelTree.Nodes.Count; i++) if (DetalleDe(fila, i) != null) gv.LanzarMasterRowExpanded(fila, i);
        }

        protected override void OnCreateControl() { base.OnCreateControl(); CrearFiltros(); MostrarDetalles(); }

        private void MostrarDetalles()
        {
            // Details come only from relations of a DataSet (the source itself or a table's), so a
            // list source shows none, whereas DevExpress also shows a list item's collection
            // properties as details.
            DataSet ds = dataSource as DataSet ?? (dataSource as DataTable)?.DataSet;
            DataRow fila = Vista?.GetDataRow(filaExpandida);
            for (int i = 0; i < LevelTree.Nodes.Count; i++)
            {
                GridLevelNode nivel = LevelTree.Nodes[i];
                DataRelation relacion = ds != null && ds.Relations.Contains(nivel.RelationName) ? ds.Relations[nivel.RelationName] : null;
                // a relation shows under its first level (a screen loaded again adds its levels again)
                if (relacion == null || !(nivel.LevelTemplate is ColumnView vista) || LevelTree.Nodes.FindIndex(n => n.RelationName == nivel.RelationName) < i) continue;
                GridControl detalle = detalles.FirstOrDefault(d => d.MainView == vista);
                if (detalle == null)
                {
                    detalles.Add(detalle = new GridControl { Visible = false });
                    Controls.Add(detalle);
                    detalle.BringToFront();
                    // The level's template view itself becomes the detail grid's main view and
                    // holds the rows, and its ActiveFilterString is overwritten below, whereas
                    // DevExpress keeps the template as a pattern and shows a clone of it for each
                    // expanded row.
                    detalle.MainView = vista;
                }
                vista.ActiveFilterString = fila == null ? "1 = 0" : string.Join(" AND ", relacion.ChildColumns.Select((c, j) => fila[relacion.ParentColumns[j]] is DBNull ? "[" + c.ColumnName + "] IS NULL" :
                    "[" + c.ColumnName + "] = '" + Convert.ToString(fila[relacion.ParentColumns[j]]).Replace("'", "''") + "'"));
                if (detalle.DataSource != relacion.ChildTable) { detalle.DataSource = relacion.ChildTable; detalle.SincronizarColumnas(); }
            }
            ColocarDetalles();
        }

        /// <summary>The detail grids of a level with rows, under the expanded row, which grows to hold them (its cells keep their text at the top).</summary>
        private void ColocarDetalles()
        {
            List<GridControl> visibles = detalles.Where(d => d.Vista != null && d.Vista.RowCount > 0).ToList();
            int fila = visibles.Count > 0 && filaExpandida >= 0 && filaExpandida < Tabla.RowCount ? filaExpandida : -1;
            if (filaDetalle >= 0 && filaDetalle < Tabla.RowCount && filaDetalle != fila) { Tabla.Rows[filaDetalle].Height = Tabla.RowTemplate.Height; Tabla.Rows[filaDetalle].DefaultCellStyle.Padding = Padding.Empty; }
            filaDetalle = fila;
            foreach (GridControl d in detalles.Except(visibles)) d.Visible = false;
            if (fila < 0) return;
            // All levels with rows are stacked under the master row, each at most 16 rows high,
            // whereas DevExpress shows the levels of one row as tabs, one at a time, sized by the
            // view's DetailHeight.
            int x = Tabla.Left + (Tabla.RowHeadersVisible ? Tabla.RowHeadersWidth : 0), ancho = Math.Max(Tabla.DisplayRectangle.Width - x, 50);
            // a detail sized to its width first (its fill columns follow) holds its horizontal scroll bar too when its columns are wider than it
            foreach (GridControl d in visibles) { d.Width = ancho; d.Height = d.Tabla.ColumnHeadersHeight + Math.Min(d.Vista.RowCount, 16) * d.Tabla.RowTemplate.Height + 4
                + ((d.Tabla.RowHeadersVisible ? d.Tabla.RowHeadersWidth : 0) + d.Tabla.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Sum(c => c.Width) > d.Tabla.ClientSize.Width ? SystemInformation.HorizontalScrollBarHeight : 0); }
            int alto = visibles.Sum(d => d.Height);
            DataGridViewRow r = Tabla.Rows[fila];
            if (r.Height != Tabla.RowTemplate.Height + alto) { r.Height = Tabla.RowTemplate.Height + alto; r.DefaultCellStyle = new DataGridViewCellStyle(r.DefaultCellStyle) { Padding = new Padding(0, 0, 0, alto) }; }
            Rectangle celdas = Tabla.GetRowDisplayRectangle(fila, false);
            int y = Tabla.Top + celdas.Bottom - alto;
            foreach (GridControl d in visibles)
            {
                d.SetBounds(x, y, ancho, d.Height);
                d.Visible = celdas.Height > 0;
                y += d.Height;
            }
        }

        /// <summary>The view of a detail level shown under a master row (null when the row shows none).</summary>
        internal BaseView DetalleDe(int rowHandle, int relationIndex)
        {
            if (rowHandle != filaExpandida || relationIndex < 0 || relationIndex >= LevelTree.Nodes.Count) return null;
            // The template view is returned, since it is the one holding the rows here, whereas
            // DevExpress returns the clone made for that row.
            return detalles.FirstOrDefault(d => d.Vista != null && d.Vista.RowCount > 0 && d.MainView == LevelTree.Nodes[relationIndex].LevelTemplate)?.MainView;
        }

        /// <summary>
        /// Always the main view, wherever the point is and even outside the grid, whereas
        /// DevExpress returns the view under the point, which can be a detail, or null.
        /// </summary>
        public BaseView GetViewAt(Point pt) => mainView;
        public void RefreshDataSource() => mainView?.Enlazar();
        /// <summary>
        /// Does nothing here, whereas DevExpress finishes the grid's initialization at once.
        /// </summary>
        public void ForceInitialize() { }
        public void BeginUpdate() => Tabla.SuspendLayout();
        public void EndUpdate() { Tabla.ResumeLayout(); Tabla.Invalidate(); }
        /// <summary>
        /// Both do nothing here, so settings made between them apply at once, whereas DevExpress
        /// defers the grid's updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        public void ExportToPdf(string filePath) => mainView?.ExportToPdf(filePath);
        public void ExportToXls(string filePath) => mainView?.ExportToXls(filePath);
        public void ExportToXlsx(string filePath) => mainView?.ExportToXlsx(filePath);
        public void ExportToRtf(string filePath) => mainView?.ExportToRtf(filePath);
        public void ExportToText(string filePath) => mainView?.ExportToText(filePath);
        public void ExportToHtml(string filePath) => mainView?.ExportToHtml(filePath);

        /// <summary>Opens a print preview of the main view's rows.</summary>
        public void ShowPrintPreview()
        {
            var link = new PrintableComponentLink(new PrintingSystem()) { Component = this };
            link.CreateDocument();
            link.ShowPreviewDialog();
        }

        public void Print()
        {
            var link = new PrintableComponentLink(new PrintingSystem()) { Component = this };
            link.CreateDocument();
            link.Print();
        }

        /// <summary>The main view's rows; with OptionsPrint.PrintDetails the open row's detail rows follow it, one cell in, each level under its captions.</summary>
        internal TablaExportable TablaParaImprimir()
        {
            TablaExportable t = mainView?.Tabla() ?? new TablaExportable();
            if (!(mainView is GridView gv && gv.OptionsPrint.PrintDetails) || filaExpandida < 0 || filaExpandida >= t.Filas.Count) return t;
            int i = filaExpandida + 1;
            foreach (GridControl d in detalles.Where(d => d.Vista != null && d.Vista.RowCount > 0))
            {
                TablaExportable td = d.TablaParaImprimir();
                td.Filas.Insert(0, td.Cabeceras);
                td.Valores.Insert(0, td.Cabeceras.Cast<object>().ToList());
                for (int f = 0; f < td.Filas.Count; f++, i++)
                {
                    t.Filas.Insert(i, new[] { "" }.Concat(td.Filas[f]).ToList());
                    t.Valores.Insert(i, new object[] { null }.Concat(td.Valores[f]).ToList());
                }
                for (int c = t.Anchos.Count; c <= td.Anchos.Count; c++) { t.Cabeceras.Add(""); t.Anchos.Add(td.Anchos[c - 1]); }
            }
            return t;
        }

        #region Tabla

        internal void SincronizarColumnas()
        {
            var vista = Vista;
            if (vista == null) return;
            // a cell's editor changed by the handlers of the value being stored: rebuilt once the edit is over
            if (Tabla.IsCurrentCellInEditMode && IsHandleCreated) { BeginInvoke(new Action(SincronizarColumnas)); return; }
            // Filter boxes and fill widths are laid out once at the end, not on every column added.
            conFiltros = false;
            // the current cell stays where it was (a focused card's handlers change its columns' captions and editors)
            object actual = Tabla.CurrentCell?.OwningColumn.Tag; int filaActual = Tabla.CurrentCell?.RowIndex ?? -1;
            Tabla.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            Tabla.Columns.Clear();
            foreach (GridColumn c in vista.VisibleColumns)
            {
                DataGridViewColumn col = c.ColumnEdit is RepositoryItemCheckEdit ? new DataGridViewCheckBoxColumn()
                    : c.ColumnEdit is RepositoryItemPictureEdit pe ? new DataGridViewImageColumn { CellTemplate = new CeldaImagen(), DefaultCellStyle = { NullValue = null },
                        ImageLayout = pe.SizeMode == XtraEditors.Controls.PictureSizeMode.Stretch ? DataGridViewImageCellLayout.Stretch : DataGridViewImageCellLayout.Zoom }
                    : Textos(c.ColumnEdit) != null ? new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                col.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                col.HeaderText = c.ToString();
                // MinWidth is not applied, only a floor of 5 pixels, whereas DevExpress keeps a
                // column at least MinWidth wide.
                col.Width = Math.Max(c.Width, 5);
                col.ReadOnly = !vista.ColumnaEditable(c);
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
                col.Tag = c;
                if (c.MaxWidth > 0 && col.Width > c.MaxWidth) col.Width = c.MaxWidth;
                Tabla.Columns.Add(col);
            }
            if (vista is BandedGridView bv && bv.ConBandas && bv.BandPanelRowHeight > 0) Tabla.ColumnHeadersHeight = bv.BandPanelRowHeight;
            Tabla.AutoSizeColumnsMode = vista is GridView gv && gv.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            Tabla.ReadOnly = false;
            SincronizarFilas(vista.RowCount);
            DataGridViewColumn otra = Tabla.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == actual && x.Tag != null);
            if (otra != null && filaActual >= 0 && filaActual < Tabla.RowCount) { moviendo = true; try { Tabla.CurrentCell = Tabla[otra.Index, filaActual]; } catch (InvalidOperationException) { } moviendo = false; }
            // the filter boxes (each a window) are made once, when the grid is shown and its columns are set (a form sets them one property at a time)
            if (filtrosPendientes) return;
            filtrosPendientes = true;
            if (IsHandleCreated) BeginInvoke(new Action(CrearFiltros));
        }

        private bool filtrosPendientes;

        /// <summary>An image cell whose copies keep its layout (Mono's copy of a column's template cell drops it, and each picture was stretched out of shape).</summary>
        private sealed class CeldaImagen : DataGridViewImageCell
        {
            public override object Clone() { var c = (DataGridViewImageCell)base.Clone(); c.ImageLayout = ImageLayout; return c; }
        }

        /// <summary>The captions a combo or lookup editor lists (its value is stored, see ValorDeTexto); null for other editors.</summary>
        private static object[] Textos(RepositoryItem ri) => ri is RepositoryItemImageComboBox ic ? ic.Items.Select(i => (object)i.Description).ToArray()
            : ri is RepositoryItemComboBox cb ? cb.Items.Select(i => (object)Convert.ToString(i)).ToArray()
            : ri is RepositoryItemLookUpEdit lu ? lu.Filas().Cast<object>().Select(f => (object)Convert.ToString(RepositoryItemLookUpEdit.Campo(f, lu.DisplayMember))).ToArray() : null;

        /// <summary>One text box per visible column; typing filters the column's values that start with the text.</summary>
        private void CrearFiltros()
        {
            if (!filtrosPendientes || IsDisposed) return;
            filtrosPendientes = false;
            var vista = Vista;
            conFiltros = vista is GridView gv && gv.OptionsView.ShowAutoFilterRow;
            filaFiltro.Visible = conFiltros;
            foreach (Control caja in filaFiltro.Controls.Cast<Control>().ToList()) caja.Dispose();
            if (!conFiltros) return;
            foreach (DataGridViewColumn col in Tabla.Columns)
            {
                var c = (GridColumn)col.Tag;
                textosFiltro.TryGetValue(c, out string texto);
                // Each box is a plain text box whatever the column's editor, whereas the
                // DevExpress auto filter row edits each cell with its column's editor.
                var caja = new TextBox { Tag = c, Text = texto ?? "", Enabled = c.OptionsFilter.AllowAutoFilter };
                caja.TextChanged += (s, e) =>
                {
                    textosFiltro[c] = caja.Text;
                    string valor = caja.Text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
                    // Every column, whatever its type, keeps the rows whose value as text starts
                    // with the box's text, whereas DevExpress by default compares non-text columns
                    // for equality.
                    c.FilterInfo = caja.Text.Length == 0 ? ColumnFilterInfo.Empty
                        : new ColumnFilterInfo("Convert([" + c.FieldName + "], 'System.String') LIKE '" + valor + "%'");
                };
                filaFiltro.Controls.Add(caja);
            }
            ColocarFiltros();
        }

        private void ColocarFiltros()
        {
            if (!conFiltros) return;
            foreach (TextBox caja in filaFiltro.Controls)
            {
                DataGridViewColumn col = Tabla.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == caja.Tag);
                if (col == null) continue;
                Rectangle r = Tabla.GetColumnDisplayRectangle(col.Index, false);
                caja.Visible = r.Width > 0;
                caja.SetBounds(r.Left, 0, r.Width, filaFiltro.Height);
            }
        }

        internal void SincronizarFilas(int filas)
        {
            var vista = Vista;
            if (vista != null) Tabla.MultiSelect = vista is GridView gv && gv.OptionsSelection.MultiSelect;
            moviendo = true;
            try
            {
                // A DataGridView takes no rows while it has no columns.
                if (Tabla.Columns.Count == 0) filas = 0;
                if (Tabla.RowCount != filas) { Tabla.RowCount = 0; Tabla.RowCount = filas; }
                foreach (DataGridViewColumn col in Tabla.Columns)
                    col.HeaderCell.SortGlyphDirection = col.Tag is GridColumn c && c.SortOrder != DevExpress.Data.ColumnSortOrder.None
                        ? (c.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending) : SortOrder.None;
            }
            finally { moviendo = false; }
            if (detalles.Count > 0) ColocarDetalles();
            Tabla.Invalidate();
        }

        internal void MoverFilaActual(int fila, bool multiSelect)
        {
            if (fila < 0 || fila >= Tabla.RowCount || Tabla.Columns.Count == 0) return;
            moviendo = true;
            try
            {
                int col = Tabla.CurrentCell?.ColumnIndex ?? Tabla.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;
                Tabla.CurrentCell = Tabla.Rows[fila].Cells[col];
                if (!multiSelect) { Tabla.ClearSelection(); Tabla.Rows[fila].Selected = true; }
            }
            catch (InvalidOperationException) { }
            finally { moviendo = false; }
        }

        internal void MoverColumnaActual(GridColumn columna)
        {
            DataGridViewColumn col = Tabla.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == columna && columna != null);
            if (col == null || Tabla.CurrentCell == null || Tabla.CurrentCell.ColumnIndex == col.Index) return;
            moviendo = true;
            try { Tabla.CurrentCell = Tabla[col.Index, Tabla.CurrentCell.RowIndex]; }
            catch (InvalidOperationException) { }
            finally { moviendo = false; }
        }

        internal void AplicarEditable()
        {
            if (Vista == null) return;
            foreach (DataGridViewColumn col in Tabla.Columns) if (col.Tag is GridColumn c) col.ReadOnly = !Vista.ColumnaEditable(c);
        }

        internal void Seleccionar(int fila, bool seleccionada)
        {
            if (fila >= 0 && fila < Tabla.RowCount) Tabla.Rows[fila].Selected = seleccionada;
        }

        internal List<int> Seleccionadas() => Tabla.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList();

        internal GridHitInfo CalcularHit(GridView vista, Point pt)
        {
            var hit = new GridHitInfo();
            DataGridView.HitTestInfo h = Tabla.HitTest(pt.X - Tabla.Left, pt.Y - Tabla.Top);
            GridColumn columna = h.ColumnIndex >= 0 ? Tabla.Columns[h.ColumnIndex].Tag as GridColumn : null;
            switch (h.Type)
            {
                case DataGridViewHitTestType.Cell: hit.HitTest = GridHitTest.RowCell; hit.RowHandle = h.RowIndex; hit.Column = columna; break;
                case DataGridViewHitTestType.ColumnHeader: hit.HitTest = GridHitTest.Column; hit.Column = columna; break;
                case DataGridViewHitTestType.RowHeader: hit.HitTest = GridHitTest.RowIndicator; hit.RowHandle = h.RowIndex; break;
                case DataGridViewHitTestType.TopLeftHeader: hit.HitTest = GridHitTest.ColumnPanel; break;
                case DataGridViewHitTestType.None: hit.HitTest = GridHitTest.EmptyRow; break;
            }
            return hit;
        }

        private void Tabla_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var vista = Vista;
            if (vista == null || !(Tabla.Columns[e.ColumnIndex].Tag is GridColumn c) || !vista.IsValidRowHandle(e.RowIndex)) return;
            if (c.ColumnEdit is RepositoryItemCheckEdit chk) e.Value = chk.EsMarcado(vista.GetRowCellValue(e.RowIndex, c));
            else if (c.ColumnEdit is RepositoryItemPictureEdit) e.Value = RepositoryItemPictureEdit.Imagen(vista.GetRowCellValue(e.RowIndex, c));
            else e.Value = vista.GetRowCellDisplayText(e.RowIndex, c);
        }

        private void Tabla_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var vista = Vista;
            if (vista == null || !(Tabla.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            if (empujando) return;
            object valor = e.Value;
            var chk = c.ColumnEdit as RepositoryItemCheckEdit;
            if (chk != null) valor = chk.ValorDe(e.Value is bool b && b);
            else if (c.ColumnEdit != null) valor = c.ColumnEdit.ValorDeTexto(Convert.ToString(e.Value));
            // a check's EditValueChanging may refuse the change: the cell shows the stored value again
            if (chk != null && chk.LanzarCambiando(this, vista.GetRowCellValue(e.RowIndex, c), valor)) { BeginInvoke(new Action(() => Tabla.RefreshEdit())); return; }
            if (!vista.LanzarValidatingEditor(c, ref valor)) return;
            // the value is set before a check's CheckedChanged is raised; a handler that closes the editor does not push it again
            empujando = true;
            try
            {
                vista.SetRowCellValue(e.RowIndex, c, valor);
                filaEditada = e.RowIndex;
                chk?.LanzarCambiado(vista);
            }
            finally { empujando = false; }
        }
        private bool empujando;

        private void Tabla_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A banded view showing bands is never sorted by a header click here, whereas
            // DevExpress sorts a banded view by its column headers as well.
            if (e.Button == MouseButtons.Left && Tabla.Columns[e.ColumnIndex].Tag is GridColumn c && c.OptionsColumn.AllowSort != DefaultBoolean.False && !(mainView is BandedGridView bv && bv.ConBandas)) Vista?.OrdenarPor(c);
        }

        private void Tabla_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (!(mainView is GridView vista) || !vista.IsValidRowHandle(e.RowIndex)) return;
            AppearanceObject a = vista.EstiloFila(e.RowIndex, null);
            DataGridViewCellStyle estilo = Tabla.Rows[e.RowIndex].DefaultCellStyle;
            estilo.BackColor = a.BackColor;
            estilo.ForeColor = a.ForeColor;
            estilo.Font = a.Font == AppearanceObject.DefaultFont ? null : a.Font;
        }

        private void Tabla_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!(mainView is GridView vista) || e.ColumnIndex < 0 || !(Tabla.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            if (e.RowIndex == -1) { e.Handled = vista is BandedGridView bv && bv.ConBandas && c is BandedGridColumn bc ? PintarBanda(e.Graphics, bv, bc.OwnerBand) : vista.PintarCabecera(e.Graphics, e.CellBounds, c); return; }
            if (!vista.IsValidRowHandle(e.RowIndex)) return;
            string texto = Convert.ToString(e.FormattedValue);
            var a = new AppearanceObject { BackColor = e.CellStyle.BackColor, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font };
            if (vista.PintarCelda(e.Graphics, e.CellBounds, a, e.RowIndex, c, ref texto)) { e.Handled = true; return; }
            if (!a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
            if (a.Font != null) e.CellStyle.Font = a.Font;
            // Mono draws a missing-image glyph in an image cell holding no picture: such a cell is painted without content
            if (e.FormattedValue == null && c.ColumnEdit is RepositoryItemPictureEdit) { e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground); e.Handled = true; return; }
            var botones = Botones(e.ColumnIndex, e.RowIndex, e.CellBounds.Location).ToList();
            if (botones.Count == 0) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All); e.Handled = true;
            foreach (var (b, r) in botones) ButtonRenderer.DrawButton(e.Graphics, r, Convert.ToString(b.Tag ?? b.Caption), e.CellStyle.Font, false, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
        }

        /// <summary>A band's header, over the headers of its columns.</summary>
        private bool PintarBanda(Graphics g, BandedGridView vista, GridBand banda)
        {
            vista.PintarBanda(g, Tabla.Columns.Cast<DataGridViewColumn>().Where(x => (x.Tag as BandedGridColumn)?.OwnerBand == banda)
                .Select(x => Tabla.GetCellDisplayRectangle(x.Index, -1, false)).Where(r => r.Width > 0).Aggregate(Rectangle.Union), banda);
            return true;
        }

        /// <summary>The buttons of a button editor shown always, at the cell's right end (cell at <paramref name="origen"/>).</summary>
        private IEnumerable<(XtraEditors.Controls.EditorButton, Rectangle)> Botones(int columna, int fila, Point origen)
        {
            // Buttons show only in ShowAlways mode and never in the edited cell, whereas
            // DevExpress also shows a button editor's buttons in the active editor.
            if (fila < 0 || columna < 0 || !(Tabla.Columns[columna].Tag is GridColumn c) || !(c.ColumnEdit is RepositoryItemButtonEdit be) || c.ShowButtonMode != Views.Base.ShowButtonModeEnum.ShowAlways) yield break;
            // Every visible button is 44 pixels wide and drawn with its Tag or Caption as text,
            // whereas DevExpress sizes a button to its content and draws the glyph of its Kind.
            int x = origen.X + Tabla.Columns[columna].Width;
            foreach (var b in Enumerable.Reverse(be.Buttons).Where(b => b.Visible))
                yield return (b, new Rectangle(x -= 44, origen.Y, 44, Tabla.Rows[fila].Height));
        }

        #endregion
            public object MenuManager { get; set; }
        public DevExpress.XtraEditors.ControlNavigator EmbeddedNavigator { get; } = new DevExpress.XtraEditors.ControlNavigator();
        public event ViewFocusEventHandler FocusedViewChanged;
        internal void LanzarFocusedViewChanged(Views.Base.BaseView anterior, Views.Base.BaseView vista) => FocusedViewChanged?.Invoke(this, new ViewFocusEventArgs(anterior, vista));
}
}
