// Stand-in for DevExpress.XtraGrid.Columns.GridColumn (DevExpress is not served): a grid column with its name, caption and bound field.
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        private string caption = "";
        private bool visible;
        private int visibleIndex = -1, width = 75;
        private RepositoryItem columnEdit;
        private ColumnSortOrder sortOrder = ColumnSortOrder.None;

        public GridColumn() { OptionsColumn.Columna = this; }

        public string Name { get; set; } = "";
        public string Caption { get => caption; set { caption = value ?? ""; Cambiado(); } }
        public string FieldName { get; set; } = "";
        /// <summary>The view that holds this column (set when it is added to a view's Columns).</summary>
        public ColumnView View { get; internal set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                if (value && visibleIndex < 0) visibleIndex = View != null ? View.SiguienteIndiceVisible() : 0;
                if (!value) visibleIndex = -1;
                Cambiado();
            }
        }
        /// <summary>Position among the visible columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value; visible = value >= 0; Cambiado(); }
        }
        public int Width { get => width; set { width = value; Cambiado(); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int AbsoluteIndex => View != null ? View.Columns.IndexOf(this) : -1;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Cambiado(); } }
        public UnboundColumnType UnboundType { get; set; } = UnboundColumnType.Bound;
        /// <summary>
        /// Its setter only stores the number and tells no view, unlike SortOrder, whereas in
        /// DevExpress a GroupIndex of 0 or more groups the view by this column.
        /// </summary>
        public int GroupIndex { get; set; } = -1;
        public ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set { sortOrder = value; View?.AplicarOrdenYFiltro(); }
        }
        /// <summary>
        /// Only stored as well, whereas DevExpress sorts the view by the column when SortIndex is
        /// set to 0 or more.
        /// </summary>
        public int SortIndex { get; set; } = -1;
        /// <summary>Filter of this column, in the view's filter syntax ([Field] = value).</summary>
        public ColumnFilterInfo FilterInfo
        {
            get => filterInfo;
            set { filterInfo = value ?? ColumnFilterInfo.Empty; View?.AplicarOrdenYFiltro(); }
        }
        private ColumnFilterInfo filterInfo = ColumnFilterInfo.Empty;

        public ColumnFilterMode FilterMode { get; set; } = ColumnFilterMode.Value;
        public ShowButtonModeEnum ShowButtonMode { get; set; } = ShowButtonModeEnum.Default;
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();

        internal void Cambiado() => View?.ColumnasCambiadas();

        public override string ToString() => string.IsNullOrEmpty(caption) ? FieldName : caption;
        public FixedStyle Fixed { get; set; } = FixedStyle.None;
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public ColumnGroupInterval GroupInterval { get; set; } = ColumnGroupInterval.Default;
        public ColumnSortMode SortMode { get; set; } = ColumnSortMode.Default;
        public string FieldNameSortGroup { get; set; } = "";
        public int ImageIndex { get; set; } = -1;
        /// <summary>Widens the column to its contents.</summary>
        public void BestFit() => View?.GridControl?.Tabla.AutoResizeColumns();
    }
}
