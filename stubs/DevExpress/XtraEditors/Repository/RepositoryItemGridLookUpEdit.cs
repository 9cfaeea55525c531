// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit (DevExpress is not served): settings of a lookup editor whose
// drop-down is a grid view over DataSource (a list of its rows shows the pictures of the view's picture columns).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEdit
    {
        public GridView View { get; set; } = new GridView();
        public GridLookUpViewType ViewType { get; set; } = GridLookUpViewType.Default;
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public bool ImmediatePopup { get; set; }
        public System.Drawing.Size PopupFormMinSize { get; set; }

        /// <summary>A row of a list of the lookup's rows: the pictures of the view's picture columns, each fitted to the row's height and twice as wide (blank without one), then its text.</summary>
        internal void PintarFila(DrawItemEventArgs e, IList filas, IList textos)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= filas.Count) return;
            var r = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Height * 2, e.Bounds.Height);
            foreach (GridColumn c in View.VisibleColumns)
            {
                if (!(c.ColumnEdit is RepositoryItemPictureEdit)) continue;
                Image imagen = RepositoryItemPictureEdit.Imagen(Campo(filas[e.Index], c.FieldName));
                if (imagen != null)
                {
                    float k = Math.Min((float)r.Width / imagen.Width, (float)r.Height / imagen.Height);
                    e.Graphics.DrawImage(imagen, r.X, r.Y, imagen.Width * k, imagen.Height * k);
                }
                r.X += r.Width;
            }
            TextRenderer.DrawText(e.Graphics, Convert.ToString(textos[e.Index]), e.Font, new Point(r.X, e.Bounds.Y), e.ForeColor);
        }
    }

    public enum GridLookUpViewType { Default, GridView, BandedView, AdvBandedView, CardView, LayoutView }
}
