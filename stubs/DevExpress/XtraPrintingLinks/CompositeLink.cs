// Stand-in for DevExpress.XtraPrintingLinks.CompositeLink (DevExpress is not served): one document made of several links, one after another:
// the rows of the first link that has rows (a grid), and every other printed control (a chart) as a picture of it.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrintingLinks
{
    public class CompositeLink : LinkBase
    {
        public CompositeLink() { }
        public CompositeLink(PrintingSystem ps) : base(ps) { }

        public List<LinkBase> Links { get; } = new List<LinkBase>();

        internal override TablaExportable Contenido()
        {
            TablaExportable resultado = null;
            List<Image> imagenes = new List<Image>();
            foreach (LinkBase link in Links)
            {
                TablaExportable t = link.Contenido();
                if (resultado == null && t.Cabeceras.Count > 0)
                    resultado = t;
                else if (link is PrintableComponentLink pcl && pcl.Component is Control control && control.Width > 0 && control.Height > 0)
                {
                    Bitmap bmp = new Bitmap(control.Width, control.Height);
                    control.DrawToBitmap(bmp, new Rectangle(Point.Empty, control.Size));
                    imagenes.Add(bmp);
                }
                imagenes.AddRange(link.Images);
            }
            resultado = resultado ?? new TablaExportable();
            resultado.Imagenes.AddRange(imagenes);
            return resultado;
        }
    }
}
