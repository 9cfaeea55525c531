// Stand-in for DevExpress.XtraPrinting.PrintableComponentLink (DevExpress is not served): prints a component (a grid) through a PrintingSystem.
using DevExpress.XtraGrid;

namespace DevExpress.XtraPrinting
{
    public class PrintableComponentLink : LinkBase
    {
        public PrintableComponentLink() { }
        public PrintableComponentLink(PrintingSystem ps) : base(ps) { }

        /// <summary>The printed component: a GridControl (its main view's visible columns and rows).</summary>
        public object Component { get; set; }

        internal override TablaExportable Contenido() => (Component as GridControl)?.TablaParaImprimir() ?? new TablaExportable();
    }
}
