// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView (DevExpress is not served): the tabular view of a grid, holding its columns;
// options, appearances, row styles, header drawing and hit testing over the grid's DataGridView.
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        public GridView() { OptionsBehavior.Cambiado = EditableCambiado; }
        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public BorderStyles BorderStyle { get; set; } = BorderStyles.Default;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int IndicatorWidth { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public int ViewCaptionHeight { get; set; } = -1;

        /// <summary>Whether the cell of a row and column is selected in the grid's table.</summary>
        public bool IsCellSelected(int rowHandle, GridColumn column)
        {
            if (GridControl == null || !IsValidRowHandle(rowHandle) || rowHandle >= GridControl.Tabla.Rows.Count) return false;
            foreach (System.Windows.Forms.DataGridViewColumn c in GridControl.Tabla.Columns)
                if (c.Tag == column) return GridControl.Tabla.Rows[rowHandle].Cells[c.Index].Selected;
            return false;
        }
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();

        internal override bool OpcionEditable => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
        internal override bool OpcionMultiSelect => OptionsSelection.MultiSelect;

        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event RowObjectCustomDrawEventHandler CustomDrawFooter;

        /// <summary>Asks RowStyle (and RowCellStyle) handlers for the look of a row; the grid paints the row with it.</summary>
        internal AppearanceObject EstiloFila(int rowHandle, GridColumn columna)
        {
            var a = new AppearanceObject();
            foreach (StyleFormatCondition f in FormatConditions)
            {
                if ((f.ApplyToRow || f.Column == columna) && f.Column != null && f.Cumple(GetRowCellValue(rowHandle, f.Column)))
                {
                    if (f.Appearance.Options.UseFont) a.Font = f.Appearance.Font;
                    if (!f.Appearance.ForeColor.IsEmpty) a.ForeColor = f.Appearance.ForeColor;
                    if (!f.Appearance.BackColor.IsEmpty) a.BackColor = f.Appearance.BackColor;
                }
            }
            RowStyle?.Invoke(this, new RowStyleEventArgs(rowHandle, a));
            if (RowCellStyle != null && columna != null) RowCellStyle(this, new RowCellStyleEventArgs(rowHandle, columna, a));
            return a;
        }

        internal bool PintarCabecera(Graphics g, Rectangle r, GridColumn c)
        {
            if (CustomDrawColumnHeader == null) return false;
            var e = new ColumnHeaderCustomDrawEventArgs(g, r, c);
            CustomDrawColumnHeader(this, e);
            return e.Handled;
        }

        /// <summary>What lies at a point of the grid control: a column header, a row cell, or nothing.</summary>
        public GridHitInfo CalcHitInfo(Point pt) { var h = GridControl == null ? new GridHitInfo() : GridControl.CalcularHit(this, pt); h.HitPoint = pt; return h; }
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        // No grouping is shown: every row is a data row, there are no groups to open or close. A master row's details open under it (GridControl.Expandir).
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void ExpandGroupRow(int rowHandle) { }
        public void CollapseGroupRow(int rowHandle) { }
        public int GetChildRowCount(int rowHandle) => 0;
        public int GetChildRowHandle(int rowHandle, int childIndex) => GridControl.InvalidRowHandle;
        public int GetDataRowHandleByGroupRowHandle(int groupRowHandle) => groupRowHandle;
        public bool CanExpandMasterRow(int rowHandle) => IsMasterRow(rowHandle);
        /// <summary>
        /// relationIndex is ignored in this stub, unlike DevExpress, where the answer is for the
        /// given relation.
        /// </summary>
        public bool CanExpandMasterRowEx(int rowHandle, int relationIndex) => IsMasterRow(rowHandle);
        public void ExpandMasterRow(int rowHandle) => GridControl?.Expandir(rowHandle, true);
        /// <summary>
        /// relationIndex is ignored in this stub and the row's details open as for the one-argument
        /// overload, while DevExpress opens the detail of the given relation.
        /// </summary>
        public void ExpandMasterRow(int rowHandle, int relationIndex) => GridControl?.Expandir(rowHandle, true);
        public void CollapseMasterRow(int rowHandle) => GridControl?.Expandir(rowHandle, false);
        /// <summary>
        /// Empty in this stub, unlike DevExpress, where it closes the view's Customization Form.
        /// </summary>
        public void DestroyCustomization() { }
        /// <summary>
        /// Repaints the whole table in this stub, where DevExpress repaints only that column's
        /// header.
        /// </summary>
        public void InvalidateColumnHeader(GridColumn column) => GridControl?.Tabla.Invalidate();
        /// <summary>
        /// Empty in this stub, unlike DevExpress, which opens the Customization Form.
        /// </summary>
        public void ShowCustomization() { }
        public void BestFitColumns() => GridControl?.Tabla.AutoResizeColumns();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public event System.EventHandler GotFocus;
        /// <summary>Gives the grid the keyboard focus and raises GotFocus.</summary>
        public bool Focus() { bool r = GridControl != null && GridControl.Focus(); GotFocus?.Invoke(this, System.EventArgs.Empty); return r; }
        /// <summary>Scrolls the grid so that the row is shown.</summary>
        public void MakeRowVisible(int rowHandle, bool invalidate) { if (GridControl != null && IsValidRowHandle(rowHandle) && rowHandle < GridControl.Tabla.RowCount) GridControl.Tabla.FirstDisplayedScrollingRowIndex = rowHandle; }
        /// <summary>Shows the value of the cell being edited again.</summary>
        public void RefreshEditor(bool updateEditorValue) { GridControl?.Tabla.RefreshEdit(); }
            public GridOptionsHint OptionsHint { get; } = new GridOptionsHint();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public DevExpress.XtraGrid.Views.Base.ScrollVisibility VertScrollVisibility { get; set; }
        public DevExpress.XtraGrid.Views.Base.ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public bool ActiveFilterEnabled { get; set; } = true;
        // Grouping, summaries, sort info and details: kept as settings; the grid shows plain data rows (no group or detail rows).
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();
        public int GroupCount { get => System.Math.Max(grupos, Columns.Count(c => c.GroupIndex >= 0)); set => grupos = value; }
        private int grupos;
        public System.Collections.Generic.List<GridColumn> GroupedColumns => Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
        public void ClearGrouping() { foreach (GridColumn c in Columns) c.GroupIndex = -1; }
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
        public GroupFooterShowMode GroupFooterShowMode { get; set; } = GroupFooterShowMode.VisibleIfExpanded;
        public int GroupRowHeight { get; set; } = -1;
        public int LevelIndent { get; set; } = -1;
        public int RowSeparatorHeight { get; set; }
        public int FooterPanelHeight { get; set; } = -1;
        public int FixedLineWidth { get; set; } = 2;
        public int DetailHeight { get; set; } = 350;
        public int DefaultRelationIndex { get; set; }
        public int BestFitMaxRowCount { get; set; } = -1;
        public string PaintStyleName { get; set; } = "Default";
        public string FilterPanelText => ActiveFilterString;
        public Rectangle CustomizationFormBounds { get; set; }
        /// <summary>
        /// Fixed at 0 in this stub, where DevExpress gives the row's group level.
        /// </summary>
        public int GetRowLevel(int rowHandle) => 0;
        public int GetParentRowHandle(int rowHandle) => GridControl.InvalidRowHandle;
        /// <summary>
        /// Always false in this stub, where DevExpress tells whether a group row is expanded.
        /// </summary>
        public bool GetRowExpanded(int rowHandle) => false;
        public bool IsMasterRow(int rowHandle) => GridControl != null && GridControl.EsMaestra(rowHandle);
        public bool GetMasterRowExpanded(int rowHandle) => GridControl != null && rowHandle >= 0 && GridControl.FilaExpandida == rowHandle;
        /// <summary>The detail view shown under the row (null when the row's details are not open).</summary>
        public Views.Base.BaseView GetDetailView(int rowHandle, int relationIndex) => GridControl?.DetalleDe(rowHandle, relationIndex);
        public Views.Base.BaseView GetVisibleDetailView(int rowHandle) => GridControl?.DetalleDe(rowHandle, 0);
        internal void LanzarMasterRowExpanded(int rowHandle, int relationIndex) => MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, relationIndex));
        internal void LanzarMasterRowCollapsed(int rowHandle, int relationIndex) => MasterRowCollapsed?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, relationIndex));
        public void CollapseAllDetails() { if (GridControl != null) GridControl.Expandir(GridControl.FilaExpandida, false); }
        public void BeginSort() => BeginUpdate();
        public void EndSort() => EndUpdate();
        /// <summary>
        /// Both are empty in this stub, while DevExpress holds back summary recalculation between
        /// these two calls.
        /// </summary>
        public void BeginSummaryUpdate() { }
        public void EndSummaryUpdate() { }
        /// <summary>
        /// Only repaints the table in this stub, where DevExpress recalculates the view's
        /// summaries.
        /// </summary>
        public void UpdateSummary() => GridControl?.Tabla.Invalidate();
        /// <summary>
        /// The column is ignored and the whole row is refreshed in this stub, where DevExpress
        /// refreshes only that cell.
        /// </summary>
        public void RefreshRowCell(int rowHandle, GridColumn column) => RefreshRow(rowHandle);
        public void MoveLastVisible() => MoveLast();
        public void MoveNextPage() { int n = GridControl == null ? 10 : System.Math.Max(1, GridControl.Tabla.DisplayedRowCount(false)); FocusedRowHandle = System.Math.Min(RowCount - 1, FocusedRowHandle + n); }
        public void MovePrevPage() { int n = GridControl == null ? 10 : System.Math.Max(1, GridControl.Tabla.DisplayedRowCount(false)); FocusedRowHandle = System.Math.Max(0, FocusedRowHandle - n); }
        /// <summary>First row shown at the top of the grid.</summary>
        public int TopRowIndex
        {
            get => GridControl != null && GridControl.Tabla.RowCount > 0 ? GridControl.Tabla.FirstDisplayedScrollingRowIndex : 0;
            set { if (GridControl != null && value >= 0 && value < GridControl.Tabla.RowCount) { GridControl.Tabla.FirstDisplayedScrollingRowIndex = value; TopRowChanged?.Invoke(this, System.EventArgs.Empty); } }
        }
        /// <summary>
        /// relationName is ignored in this stub, unlike DevExpress, which opens the detail of the
        /// named relation.
        /// </summary>
        public void ExpandMasterRow(int rowHandle, string relationName) => GridControl?.Expandir(rowHandle, true);
        /// <summary>
        /// relationName is ignored in this stub, unlike DevExpress, which closes the detail of the
        /// named relation.
        /// </summary>
        public void CollapseMasterRow(int rowHandle, string relationName) => GridControl?.Expandir(rowHandle, false);
        /// <summary>
        /// relationIndex is ignored in this stub, unlike DevExpress, which closes the detail of
        /// that relation.
        /// </summary>
        public void CollapseMasterRow(int rowHandle, int relationIndex) => GridControl?.Expandir(rowHandle, false);
        public void Invalidate() => GridControl?.Tabla.Invalidate();
        /// <summary>Copies the settings of another view.</summary>
        public void Assign(Views.Base.BaseView v, bool copyEvents) { }
        public event System.EventHandler TopRowChanged;
        public event System.EventHandler LostFocus;
        public event Views.Base.RowEventHandler GroupRowCollapsed;
        public event Views.Base.RowEventHandler GroupRowExpanded;
        public event CustomMasterRowEventHandler MasterRowExpanded;
        public event CustomMasterRowEventHandler MasterRowCollapsed;
        public event Views.Base.RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event CellMergeEventHandler CellMerge;
        public event DevExpress.Data.CustomSummaryEventHandler CustomSummaryCalculate;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        internal void LanzarSelectionChanged() => SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs());
        /// <summary>Asks ShowingEditor whether a cell editor may open; false when a handler cancelled it.</summary>
        internal bool LanzarShowingEditor() { var e = new System.ComponentModel.CancelEventArgs(); ShowingEditor?.Invoke(this, e); return !e.Cancel; }
        /// <summary>Asks BeforeLeaveRow whether the focus may leave the row.</summary>
        internal bool LanzarBeforeLeaveRow(int rowHandle) { var e = new Views.Base.RowAllowEventArgs(rowHandle, true); BeforeLeaveRow?.Invoke(this, e); return e.Allow; }
        internal void LanzarRowUpdated(int rowHandle) => RowUpdated?.Invoke(this, new Views.Base.RowObjectEventArgs(rowHandle, GetRow(rowHandle)));
        public event Views.Base.RowAllowEventHandler BeforeLeaveRow;
        public event Views.Base.RowObjectEventHandler RowUpdated;
        public event System.ComponentModel.CancelEventHandler ShowingEditor;
        public event System.EventHandler HiddenEditor;
        internal void LanzarHiddenEditor() => HiddenEditor?.Invoke(this, System.EventArgs.Empty);
}
}
