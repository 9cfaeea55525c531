// Stand-in for DevExpress.XtraGrid.Views.Base.BaseView (DevExpress is not served): a view of a GridControl's data; raises the mouse events of the grid's table and exports it.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl grid;

        public string Name { get; set; } = "";
        public object Tag { get; set; }

        /// <summary>The grid that shows this view.</summary>
        public GridControl GridControl
        {
            get => grid;
            set
            {
                if (grid == value) return;
                grid = value;
                if (grid != null && grid.MainView == null) grid.MainView = this;
            }
        }

        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;

        internal void LanzarDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
        internal void LanzarClick(EventArgs e) => Click?.Invoke(this, e);
        internal void LanzarMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
        internal void LanzarMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void LanzarMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
        internal void LanzarKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void LanzarKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);

        /// <summary>Called by the grid when this view becomes its main view or its data source changes.</summary>
        internal virtual void Enlazar() { }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        public virtual void RefreshData() { }
        public virtual void LayoutChanged() { }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }

        /// <summary>The rows of this view as a table of texts, for printing and export.</summary>
        internal virtual TablaExportable Tabla() => new TablaExportable();

        public void ExportToPdf(string filePath) => Exportador.Pdf(Tabla(), filePath, null);
        public void ExportToXls(string filePath) => Exportador.Xls(Tabla(), filePath, false);
        public void ExportToXls(string filePath, XlsExportOptions options) => Exportador.Xls(Tabla(), filePath, false);
        public void ExportToXlsx(string filePath) => Exportador.Xls(Tabla(), filePath, true);
        public void ExportToXlsx(string filePath, XlsxExportOptions options) => Exportador.Xls(Tabla(), filePath, true);
        public void ExportToRtf(string filePath) => Exportador.Rtf(Tabla(), filePath);
        public void ExportToText(string filePath) => Exportador.Texto(Tabla(), filePath, null);
        public void ExportToText(string filePath, TextExportOptions options) => Exportador.Texto(Tabla(), filePath, options);
        public void ExportToHtml(string filePath) => Exportador.Html(Tabla(), filePath);
            /// <summary>The rows the view shows (set by column views).</summary>
        public virtual object DataSource => null;
        /// <summary>For a detail view, the handle of its master row; -1 for a main view.</summary>
        public int SourceRowHandle { get; internal set; } = -1;
}
}
