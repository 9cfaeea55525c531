// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView (DevExpress is not served): the tabular view of a grid, holding its columns;
// options, appearances, row styles, header drawing and hit testing over the grid's DataGridView.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }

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
        public GridHitInfo CalcHitInfo(Point pt) => GridControl == null ? new GridHitInfo() : GridControl.CalcularHit(this, pt);
        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        // No grouping and no detail views are shown: every row is a data row, there are no groups or details to open.
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void ExpandGroupRow(int rowHandle) { }
        public void CollapseGroupRow(int rowHandle) { }
        public int GetChildRowCount(int rowHandle) => 0;
        public int GetChildRowHandle(int rowHandle, int childIndex) => GridControl.InvalidRowHandle;
        public bool CanExpandMasterRow(int rowHandle) => false;
        public bool CanExpandMasterRowEx(int rowHandle, int relationIndex) => false;
        public void ExpandMasterRow(int rowHandle) { }
        public void ExpandMasterRow(int rowHandle, int relationIndex) { }
        public void CollapseMasterRow(int rowHandle) { }
        public void DestroyCustomization() { }
        public void InvalidateColumnHeader(GridColumn column) => GridControl?.Tabla.Invalidate();
        public void ShowCustomization() { }
        public void BestFitColumns() => GridControl?.Tabla.AutoResizeColumns();
    }
}
