/*
 * Handles the buttons and inline cell edits of the article grid grdDatos, writing each edit
 * straight to the database through AccesoDatosGenerico and adding the affected article to the
 * per-scale queue table dat_articulo_t_b. A price edit passes through
 * grvArticulos_CellValueChanging, which stamps the old price, and then grv_CellValueChanged, which
 * runs the SQL and calls ds.AcceptChanges, so the shared DataSet ds holds no pending changes after
 * a save. Adding and deleting articles and removing gift segments update ds and the grid together.
 * Globales.Config.MultiTienda decides whether a segment is marked with Operacion 'B' or removed
 * outright. The print preview changes the strike-out fonts for printing only, and it saves any
 * margin or header and footer edits back to the list configuration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;
using System.IO;

using System.Data;
using GarbeLor;
using MoveGraphLibrary;
using ComunicacionesBalPC;
using FuncionesCom;
using Teclados;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.Xml.Serialization;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using System.Drawing.Drawing2D;
using AccesoDatosGenerico = GarbeLor.AccesoDatosGenerico;

namespace Mantenimientos
{
    public partial class frmArticuloAltaRapida : GarbeLor.OtherControls.Form
    {
        /// <summary>
        /// Removes the selected gift segments, either for an article or for a tariff, depending on
        /// the form and the focused view. In multi-store mode each row is marked with Operacion
        /// 'B', stays in the grid and becomes read-only. Otherwise each row is deleted and removed
        /// from the view. Either way the table's row states are then committed with AcceptChanges.
        /// </summary>
        private void btnBorrarRegaloSegmento_Click(object sender, EventArgs e)
        {
            // The article branch runs only when the form's Name is exactly
            // "frmArticuloAltaRapida". With any other Name, the code goes straight to the tariff
            // gift segments below.
            if (Name.Equals("frmArticuloAltaRapida"))
            {
                // The article branch runs when any of the three article views has focus, including
                // the top-level grvArticulos, not just the gift detail view.
                if (grdDatos.FocusedView.Name.Equals(grvPreciosPorSegmentosArticulo.Name) || grdDatos.FocusedView.Name.Equals(grvRegalosPorSegmentosArticulo.Name) || grdDatos.FocusedView.Name.Equals(grvArticulos.Name))
                {
                    // RegalosSegmentosArticulo can be null when no gift detail view has been
                    // opened. The method then does nothing, and the return below still skips the
                    // tariff branch.
                    if (RegalosSegmentosArticulo != null)
                    {
                        int[] filas = RegalosSegmentosArticulo.GetSelectedRows();
                        if (filas.Length != 0)
                        {

                            foreach (int fila in filas)
                            {
                                DataRow regaloSegmento = RegalosSegmentosArticulo.GetDataRow(fila);
                                // In multi-store mode the row is only marked and then unselected.
                                // In single-store mode it stays selected, because
                                // DeleteSelectedRows below uses the selection to remove it from
                                // the view.
                                if (Globales.Config.MultiTienda)
                                {
                                    MarcarBorradoSegmentoArticulo(regaloSegmento, TIPOSEGMENTO.REGALO);
                                    regaloSegmento["Operacion"] = "B";
                                    RegalosSegmentosArticulo.UnselectRow(fila);
                                }
                                else
                                    BorrarSegmentoArticulo(regaloSegmento, TIPOSEGMENTO.REGALO);
                            }

                            // The rows are removed from the view only after the loop. Deleting
                            // them inside the loop would shift the row handles that are still in
                            // filas.
                            if (!Globales.Config.MultiTienda)
                                RegalosSegmentosArticulo.DeleteSelectedRows();
                            else
                            {
                                ((DataRowView)RegalosSegmentosArticulo.GetRow(filas[0])).DataView.AllowEdit = false;
                            }

                            // Committing here keeps the 'B' marks and the removed rows from
                            // counting as pending DataSet changes on a later AcceptChanges or
                            // refresh.
                            ds.Tables[REGALOSSEGMENTOSARTICULO].AcceptChanges();
                            grdDatos.RefreshDataSource();
                        }
                    }
                    // This return keeps an article-side delete from also touching the tariff gift
                    // segments.
                    return;
                }
            }

            // The tariff path does the same as the article path but with the tariff helpers, and
            // it commits the REGALOSSEGMENTOS table instead.
            if (RegalosSegmentos != null)
            {
                int[] filas = RegalosSegmentos.GetSelectedRows();
                if (filas.Length != 0)
                {
                    foreach (int fila in filas)
                    {
                        DataRow regalosegmento = RegalosSegmentos.GetDataRow(fila);
                        if (Globales.Config.MultiTienda)
                        {
                            MarcarBorradoSegmentoTarifa(regalosegmento, TIPOSEGMENTO.REGALO);
                            regalosegmento["Operacion"] = "B";
                            RegalosSegmentos.UnselectRow(fila);
                        }
                        else
                            BorrarSegmentoTarifa(regalosegmento, TIPOSEGMENTO.REGALO);
                    }
                    if (!Globales.Config.MultiTienda)
                        RegalosSegmentos.DeleteSelectedRows();
                    else
                    {
                        ((DataRowView)RegalosSegmentos.GetRow(filas[0])).DataView.AllowEdit = false;
                    }

                    ds.Tables[REGALOSSEGMENTOS].AcceptChanges();
                    grdDatos.RefreshDataSource();

                    // When the last gift row of the selected tariff is gone, the rOfertas detail
                    // of the first selected tariff is collapsed and expanded again. This rebuilds
                    // its detail view from the current data.
                    if (RegalosSegmentos.RowCount == 0 && Tarifas.GetSelectedRows().Length != 0)
                    {
                        Tarifas.CollapseMasterRow(Tarifas.GetSelectedRows()[0], rOfertas);
                        Tarifas.ExpandMasterRow(Tarifas.GetSelectedRows()[0], rOfertas);
                    }
                }
            }
        }
        #region Eventos comunes

        /// <summary>
        /// A value that does not parse, or an empty box, leaves importe at 0, and the preview
        /// dialog still opens with 0. The grids are reloaded only when the dialog returns OK.
        /// </summary>
        private void btnModificarPreciosArticulos_Click(object sender, EventArgs e)
        {
            decimal importe;
            Decimal.TryParse(txtModificarPreciosArticulos.Text, out importe);
            var frmPrevio = new frmPrevCambioPrecios(importe, frmPrevCambioPrecios.DESTINO.ARTICULOS, numeroDecimalesImporte, formatoImportes, formatoPeso);
            if (frmPrevio.ShowDialog() == DialogResult.OK)
            {
                CargarGrids();
            }
        }

        private void btnExpandir_Click(object sender, EventArgs e)
        {
            // Every top-level article row is expanded by handle, from 0 to RowCount - 1. Rows
            // hidden by filtering are not counted.
            for (int i = 0; i < grvArticulos.RowCount; i++)
            {
                grvArticulos.ExpandMasterRow(i);
            }
        }

        private void btnContraer_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < grvArticulos.RowCount; i++)
            {
                grvArticulos.CollapseMasterRow(i);
            }
        }

        private void btnMaximizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }

        private void btnRestaurar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds an A4 preview of grdDatos with the saved header, footer and margins. After the
        /// preview window closes, it reads back whatever the user changed and saves it.
        /// </summary>
        private void btnPrevisualizarInforme_Click(object sender, EventArgs e)
        {
            // The wait cursor is hidden right after CreateDocument, before the preview dialog
            // opens.
            GarbeLor.frmEspera.MostrarReloj(GarbeLor.AccesoMensajes.ObtenerTraduccion("Generando"));
            // For printing, the strike-out format of both segment views is drawn at 9 pt. The 9.75
            // pt font is put back after the preview closes.
            grvPreciosPorSegmentosArticulo.FormatConditions[0].Appearance.Font = new Font("Arial", 9F, FontStyle.Strikeout);
            grvRegalosPorSegmentosArticulo.FormatConditions[0].Appearance.Font = new Font("Arial", 9F, FontStyle.Strikeout);
            PrintingSystem ps = new PrintingSystem();
            ps.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            ps.PreviewFormEx.TopMost = false;
            ps.PreviewFormEx.WindowState = FormWindowState.Normal;
            // The preview window opens at the same size as this form and is kept out of the
            // taskbar.
            ps.PreviewFormEx.Size = this.Size;
            ps.PreviewFormEx.ShowInTaskbar = false;
            var linkPrintableComponent = new PrintableComponentLink(ps);

            Bitmap imagenCompany = null;
            // The logo is added only when the configured file exists. Otherwise the report has no
            // image.
            if (File.Exists(Globales.Config.CompanyLogo))
            {
                imagenCompany = new Bitmap(Globales.Config.CompanyLogo);
                linkPrintableComponent.Images.Add(imagenCompany);
            }
            var listado = ObtenerConfigListado();
            // Cargar fills listado.config with the stored settings for this list type. The code
            // below reads three header texts and three footer texts, so each array must hold at
            // least three entries.
            listado.config = frmArticuloAltaRapida.Listado.Cargar(listado);
            linkPrintableComponent.PageHeaderFooter = new PageHeaderFooter(
                    new PageHeaderArea(new[] { listado.config.textosSuperiores[0], listado.config.textosSuperiores[1], listado.config.textosSuperiores[2] },
                                      new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204))),
                                      BrickAlignment.Center),
                    new PageFooterArea(new[] { listado.config.textosInferiores[0], listado.config.textosInferiores[1], listado.config.textosInferiores[2] },
                                       new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204))),
                                       BrickAlignment.Center));
            linkPrintableComponent.Margins = new Margins(listado.config.left, listado.config.right, listado.config.top, listado.config.bottom);

            // The grid control itself is the printable component, so the report shows the grid's
            // current layout, including expanded detail rows.
            linkPrintableComponent.Component = grdDatos;

            linkPrintableComponent.CreateDocument(true);
            GarbeLor.frmEspera.OcultarReloj();

            // ShowDialog blocks until the preview closes, so the margins and texts read next are
            // the ones the user left in the preview.
            linkPrintableComponent.PrintingSystem.PreviewFormEx.ShowDialog(grdDatos.LookAndFeel);
            listado.config.left = linkPrintableComponent.Margins.Left;
            listado.config.right = linkPrintableComponent.Margins.Right;
            listado.config.top = linkPrintableComponent.Margins.Top;
            listado.config.bottom = linkPrintableComponent.Margins.Bottom;
            // The header and footer texts are read back slot by slot. An edit made in the preview
            // therefore becomes the default for the next preview of this list type.
            listado.config.textosSuperiores[0] = ((PageHeaderFooter)linkPrintableComponent.PageHeaderFooter).Header.Content[0];
            listado.config.textosSuperiores[1] = ((PageHeaderFooter)linkPrintableComponent.PageHeaderFooter).Header.Content[1];
            listado.config.textosSuperiores[2] = ((PageHeaderFooter)linkPrintableComponent.PageHeaderFooter).Header.Content[2];
            listado.config.textosInferiores[0] = ((PageHeaderFooter)linkPrintableComponent.PageHeaderFooter).Footer.Content[0];
            listado.config.textosInferiores[1] = ((PageHeaderFooter)linkPrintableComponent.PageHeaderFooter).Footer.Content[1];
            listado.config.textosInferiores[2] = ((PageHeaderFooter)linkPrintableComponent.PageHeaderFooter).Footer.Content[2];

            // Guardar is called after every preview, even when nothing was changed.
            listado.Guardar();

            grvPreciosPorSegmentosArticulo.FormatConditions[0].Appearance.Font = new Font("Arial", 9.75F, FontStyle.Strikeout);
            grvRegalosPorSegmentosArticulo.FormatConditions[0].Appearance.Font = new Font("Arial", 9.75F, FontStyle.Strikeout);

            ps.Dispose();
            linkPrintableComponent.Dispose();
        }

        /// <summary>
        /// Returns the list configuration that the preview loads and saves. It is virtual, so a
        /// derived form can store its print settings under another list type instead of
        /// TARIFAS_POR_ARTICULO.
        /// </summary>
        protected virtual Listado ObtenerConfigListado()
        {
            return new Listado(Listado.TipoListado.TARIFAS_POR_ARTICULO);
        }

        /// <summary>
        /// Saves one edited article cell to dat_articulo and marks it modified ('M') with user and
        /// time. The article is then queued for the scales in dat_articulo_t_b, and the branch
        /// depends on the edited column: a code change, a section change, or any other field. The
        /// method ends with ds.AcceptChanges.
        /// </summary>
        private void grv_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var gridView = sender as GridView;
            int idArticulo=0;
            
            // When IdArticuloAnterior holds anything other than -1, that code is the key. After an
            // IdArticulo edit the row already holds the new code, so using it would make the WHERE
            // clause look for the new code instead of the one stored in the database.
            if (IdArticuloAnterior == -1)
            {
                idArticulo = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, "IdArticulo"));
            }
            else
            {
                idArticulo = IdArticuloAnterior;
            }

            String fieldName = e.Column.FieldName;
            Object valor = e.Value;

            // The column's FieldName becomes the column name in the SQL text, so every editable
            // grid column must carry the same name as its dat_articulo column. Only the value is
            // passed as a parameter.
            String consulta = "update dat_articulo set " + fieldName + " = ?valor, TimeStamp = ?TimeStamp, Modificado = 1, Operacion = 'M', Usuario = ?Usuario where IdArticulo = ?IdArticulo and IdEmpresa = ?IdEmpresa";
            consulta = AccesoDatosGenerico.AdaptarSentenciaProveedor(consulta);
            IDbCommand comm = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, consulta);
            AccesoDatosGenerico.LimpiarParametros(comm);
            AccesoDatosGenerico.AddParametro(comm, "valor", valor);
            AccesoDatosGenerico.AddParametro(comm, "IdArticulo", idArticulo);
            AccesoDatosGenerico.AddParametro(comm, "IdEmpresa", Globales.IdEmpresa);
            AccesoDatosGenerico.AddParametro(comm, "Usuario", Globales.UsuarioActual.NombreUsuario);
            AccesoDatosGenerico.AddParametro(comm, "TimeStamp", DateTime.Now);
            comm.ExecuteNonQuery();

            // After a code change, the new code is queued on every scale of the company not pending
            // deletion, and the queue rows under the old code are deleted. The segment rows are
            // then moved to the new code. For example, changing 120 to 135 adds rows for 135,
            // removes the rows for 120, and sets IdArticulo = 135 where it was 120 in
            // dat_articulo_segmentos.
            if (fieldName == "IdArticulo")
            {
                // ON DUPLICATE KEY UPDATE means a scale that already has a queue row for this
                // article gets only its Operacion, Modificado and TimeStamp refreshed, with no
                // second row. The same applies to the inserts further down.
                consulta = "INSERT INTO dat_articulo_t_b SELECT ?valor, ?IdEmpresa, IdTienda, IdBalanza, 1, 0, 0, 0, 0, 'A', ?Usuario, CURRENT_TIMESTAMP() FROM dat_balanza WHERE IdEmpresa = ?IdEmpresa AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                consulta = AccesoDatosGenerico.AdaptarSentenciaProveedor(consulta);
                IDbCommand commAlta = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, consulta);
                AccesoDatosGenerico.LimpiarParametros(commAlta);
                AccesoDatosGenerico.AddParametro(commAlta, "valor", valor);
                AccesoDatosGenerico.AddParametro(commAlta, "IdEmpresa", Globales.IdEmpresa);
                AccesoDatosGenerico.AddParametro(commAlta, "Usuario", Globales.UsuarioActual.NombreUsuario);
                commAlta.ExecuteNonQuery();

                consulta = "DELETE FROM dat_articulo_t_b where idarticulo=" + idArticulo + " AND IdEmpresa=" + Globales.IdEmpresa + "";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);


                consulta = "update dat_articulo_segmentos set " + fieldName + " = ?valor, TimeStamp = ?TimeStamp, Modificado = 1, Operacion = 'M', Usuario = ?Usuario where IdArticulo = ?IdArticulo and IdEmpresa = ?IdEmpresa";
                consulta = AccesoDatosGenerico.AdaptarSentenciaProveedor(consulta);
                IDbCommand comm2 = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, consulta);
                AccesoDatosGenerico.LimpiarParametros(comm2);
                AccesoDatosGenerico.AddParametro(comm2, "valor", valor);
                AccesoDatosGenerico.AddParametro(comm2, "IdArticulo", idArticulo);
                AccesoDatosGenerico.AddParametro(comm2, "IdEmpresa", Globales.IdEmpresa);
                AccesoDatosGenerico.AddParametro(comm2, "Usuario", Globales.UsuarioActual.NombreUsuario);
                AccesoDatosGenerico.AddParametro(comm2, "TimeStamp", DateTime.Now);
                comm2.ExecuteNonQuery();

            }
            else if(fieldName.Equals("IdSeccion"))
            {                
                consulta = "DELETE FROM dat_articulo_t_b where IdArticulo= ?IdArticulo AND IdEmpresa= ?IdEmpresa;";
                consulta += "INSERT INTO dat_articulo_t_b SELECT ?IdArticulo, ?IdEmpresa, b.IdTienda, b.IdBalanza, 1, 0, 0, 0, 0, 'A', ?Usuario, CURRENT_TIMESTAMP() FROM dat_balanza b INNER JOIN dat_balanzas_secciones s ON b.IdEmpresa=s.IdEmpresa and b.IdTienda=s.IdTienda and b.IdBalanza=s.IdBalanza WHERE (b.Modificado = 0 OR (b.Modificado = 1 AND b.Operacion <> 'B')) and s.IdEmpresa=?IdEmpresa and s.IdSeccion=?IdSeccion ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                consulta = AccesoDatosGenerico.AdaptarSentenciaProveedor(consulta);
                IDbCommand commSeccion = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, consulta);
                AccesoDatosGenerico.LimpiarParametros(commSeccion);
                AccesoDatosGenerico.AddParametro(commSeccion, "IdArticulo", idArticulo);
                AccesoDatosGenerico.AddParametro(commSeccion, "IdEmpresa", Globales.IdEmpresa);
                AccesoDatosGenerico.AddParametro(commSeccion, "Usuario", Globales.UsuarioActual.NombreUsuario);
                AccesoDatosGenerico.AddParametro(commSeccion, "IdSeccion", e.Value);
                commSeccion.ExecuteNonQuery();
            }
            else
            {
                // For any other field, such as price or tax, the article's current section is read
                // from the edited row of the view. Converting it to Int16 first means only a
                // number is placed into the SQL text below.
                Int16 valorSeccion=Convert.ToInt16(Convert.ToString(gridView.GetRowCellValue(e.RowHandle, "IdSeccion")));

                consulta = "INSERT INTO dat_articulo_t_b SELECT ?IdArticulo, ?IdEmpresa, b.IdTienda, b.IdBalanza, 1, 0, 0, 0, 0, 'A', ?Usuario, CURRENT_TIMESTAMP() FROM dat_balanza b INNER JOIN dat_balanzas_secciones s ON b.IdEmpresa=s.IdEmpresa and b.IdTienda=s.IdTienda and b.IdBalanza=s.IdBalanza WHERE (b.Modificado = 0 OR (b.Modificado = 1 AND b.Operacion <> 'B')) and s.IdEmpresa=?IdEmpresa and s.IdSeccion=" + valorSeccion + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                // Every dat_iva row of the company is flagged as modified together with the
                // article, so tax data is queued along with any field edit.
                consulta += "update dat_iva set Modificado=1 where idEmpresa=?IdEmpresa;";
                consulta = AccesoDatosGenerico.AdaptarSentenciaProveedor(consulta);
                IDbCommand commIva = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, consulta);
                AccesoDatosGenerico.LimpiarParametros(commIva);
                AccesoDatosGenerico.AddParametro(commIva, "IdArticulo", idArticulo);
                AccesoDatosGenerico.AddParametro(commIva, "IdEmpresa", Globales.IdEmpresa);
                AccesoDatosGenerico.AddParametro(commIva, "Usuario", Globales.UsuarioActual.NombreUsuario);
                commIva.ExecuteNonQuery();
            }

            // The database already holds the change, so committing the DataSet keeps the edited
            // rows from showing as pending.
            ds.AcceptChanges();
        }

        /// <summary>
        /// CellValueChanging fires before the edit reaches the row, so PrecioConIVA still holds the
        /// old price here. For example, changing 2.50 to 2.75 leaves PrecioAnterior at 2.50 and
        /// stamps the current time and user.
        /// </summary>
        private void grvArticulos_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if ("PrecioConIVA".Equals(e.Column.FieldName))
            {
                DataRow totalizador = ((GridView)sender).GetDataRow(e.RowHandle);
                totalizador["PrecioAnterior"] = totalizador["PrecioConIVA"];
                totalizador["FechaModificacionPrecio"] = DateTime.Now;
                totalizador["UsuarioModificacionPrecio"] = Globales.UsuarioActual.NombreUsuario;
            }
        }

        /// <summary>
        /// Saves one edited segment cell to dat_articulo_segmentos. The row is found by article,
        /// segment, company and segment type. The type is taken from the view that raised the
        /// event: REGALO for the gift view, PRECIO otherwise.
        /// </summary>
        private void grvSegmentosArticulo_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var gridView = sender as GridView;
            int tipo = Convert.ToInt16(TIPOSEGMENTO.PRECIO);

            if (gridView.Name == grvRegalosPorSegmentosArticulo.Name)
                tipo = Convert.ToInt16(TIPOSEGMENTO.REGALO);

            int idArticulo = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, "IdArticulo"));
            int idSegmento = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, "IdSegmento"));

            // The column's FieldName is used both as the column name and as the parameter name.
            // The grid column and the database column must therefore have the same name.
            String consulta = "update dat_articulo_segmentos set " + e.Column.FieldName + " =?" + e.Column.FieldName + ", TimeStamp = ?TimeStamp, Modificado = 1, Operacion = 'M', Usuario = ?Usuario where IdArticulo = ?IdArticulo and IdTipo = ?IdTipo and IdSegmento = ?IdSegmento and IdEmpresa = ?IdEmpresa";
            consulta = AccesoDatosGenerico.AdaptarSentenciaProveedor(consulta);
            IDbCommand comm = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, consulta);
            AccesoDatosGenerico.LimpiarParametros(comm);
            AccesoDatosGenerico.AddParametro(comm, e.Column.FieldName, e.Value);
            AccesoDatosGenerico.AddParametro(comm, "IdArticulo", idArticulo);
            AccesoDatosGenerico.AddParametro(comm, "IdTipo", tipo);
            AccesoDatosGenerico.AddParametro(comm, "IdSegmento", idSegmento);
            AccesoDatosGenerico.AddParametro(comm, "IdEmpresa", Globales.IdEmpresa);
            AccesoDatosGenerico.AddParametro(comm, "Usuario", Globales.UsuarioActual.NombreUsuario);
            AccesoDatosGenerico.AddParametro(comm, "TimeStamp", DateTime.Now);
            comm.ExecuteNonQuery();
        }

        /// <summary>
        /// Adds a new article row with the next free code and default type, price, section and tax.
        /// It then calls AltaArticulo and selects and focuses the new row so the code can be edited
        /// at once.
        /// </summary>
        private void btnAltaArticulo_Click(object sender, EventArgs e)
        {
            var nuevaFila = ds.Tables[ARTICULOS].NewRow();

            try
            {
                String consulta = "SELECT MAX(IdArticulo) FROM dat_articulo WHERE IdEmpresa = " + Globales.IdEmpresa;
                int codigo;
                
                // An empty MAX result means the company has no articles yet, so numbering starts
                // at 1. Otherwise the code is the highest code plus one, for example 41 becomes
                // 42.
                if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString() == string.Empty)
                {
                    codigo = 1;
                }
                else
                {
                    codigo = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta).ToString());
                    codigo++;
                    // Codes are limited to six digits. Past 999999, the lowest unused code from 1
                    // upward is taken. For example, with codes 1 to 5 and 7 in use, the new code
                    // is 6.
                    if (codigo > 999999)
                    {
                        // Si superamos el limite de códigos, buscamos primero un hueco posible libre dentro de la secuencia
                        DataTable codigosActuales = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT DISTINCT(IdArticulo) FROM dat_articulo").Tables[0];
                        codigo = -1;
                        for (int i = 1; i <= 999999; i++)
                        {
                            if (codigosActuales.Select("IdArticulo=" + i).Length == 0)
                            {
                                codigo = i;
                                break;
                            }
                        }
                        // If all 999999 codes are taken, SinCodigosLibresException propagates, and
                        // no row is added to the table or the grid.
                        if (codigo == -1)
                        {
                            throw new GarbeLor.SinCodigosLibresException(); // Excepción por no poder insertar más artículos
                        }
                    }
                }

                nuevaFila["IdArticulo"] = codigo.ToString();
                nuevaFila["IdTipo"] = 1;
                nuevaFila["PrecioConIVA"] = 0;
                nuevaFila["IdSeccion"] = 0;
                nuevaFila["IdIVA"] = 0;

            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                throw ex;
            }
            // The row is added to the local table before AltaArticulo runs, so the grid shows it
            // even while the rest of the add is still in progress.
            ds.Tables[ARTICULOS].Rows.Add(nuevaFila);
            grvArticulos.RefreshData();
            AltaArticulo(Convert.ToString(nuevaFila["IdArticulo"]));

            // Any earlier selection is cleared, so only the new row is selected. The new row is
            // assumed to be the last row handle, which is true while the view is neither sorted
            // nor grouped.
            foreach (int filaSeleccionada in grvArticulos.GetSelectedRows())
            {
                grvArticulos.UnselectRow(filaSeleccionada);
            }
            grvArticulos.SelectRow(grvArticulos.RowCount - 1);
            grvArticulos.FocusedColumn = grvArticulos.Columns["IdArticulo"];
            grvArticulos.FocusedRowHandle = grvArticulos.RowCount - 1;
        }

        /// <summary>
        /// Deletes the selected articles after the user confirms. This runs only when the top-level
        /// article view has focus, not a detail view.
        /// </summary>
        private void btnBajaArticulo_Click(object sender, EventArgs e)
        {
            if (grdDatos.FocusedView.Name.Equals(grvArticulos.Name))
            {
                int[] filas = grvArticulos.GetSelectedRows();
                if (filas.Length != 0)
                {
                    if (GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("BorrarArticulosSeleccionados"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // GetSelectedRows is reversed so that handles are processed from highest
                        // to lowest. For example, a selection of 2, 5 and 7 becomes 7, 5 and 2.
                        // Deleting 7 first leaves handles 5 and 2 pointing at the same rows as
                        // before.
                        int[] descendingFilas = new int[filas.Length];

                        int i = 0;
                        for (int j = filas.Length - 1; j >= 0; j--)
                        {
                            descendingFilas[i] = filas[j];
                            i++;
                        }

                        DataRow[] drFilasBorradas = new DataRow[filas.Length];
                        i = 0;
                            
                        // Se recogen primero las filas a borrar, ya que el borrado dependía de la posición
                        // de las filas y borrar una de ellas alteraba las demás.
                        foreach (int filaActiva in descendingFilas)
                        {
                            drFilasBorradas[i] = grvArticulos.GetDataRow(filaActiva);
                            i++;
                            grvArticulos.UnselectRow(filaActiva);
                        }

                        // Actualizamos la baja en base de datos de las filas seleccionadas.
                        BajaArticulo(drFilasBorradas);
                            
                        // Borramos las filas del grid y lo refrescamos.
                        foreach (int filaActiva in descendingFilas)
                        {
                            // The grid rows are deleted only after BajaArticulo has run, so a
                            // failure there leaves the grid unchanged.
                            grvArticulos.DeleteRow(filaActiva);
                        }

                        grvArticulos.RefreshData();                        
                        // AcceptChanges commits the deleted rows so they are dropped from the
                        // DataSet. The view is refreshed again afterwards so it shows the
                        // committed table.
                        ds.AcceptChanges();
                        grvArticulos.RefreshData();
                    }
                }
            }
        }

        #endregion
    }
}
