/*
 * Handles the quick item-entry form's grid behaviour and segment buttons. Dragged tariff rows are
 * copied onto the item under the pointer and passed to Grabar, and the item's own quantity
 * segments and offers are then cloned onto each new tariff. Price and gift segments can be added
 * to or removed from either an item or a tariff. Price changes are written to a fixed-width text
 * file, column permissions are applied, offer rows are coloured by their dates, and grid layouts
 * are saved on close. Everything works on the shared dataset ds and the views Articulos, Tarifas
 * and the segment views. Each new segment number is read from the database as the current maximum
 * plus one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using GarbeLor.OtherControls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using System.IO;

namespace Mantenimientos
{
    public partial class frmArticuloAltaRapida : GarbeLor.OtherControls.Form
    {
        /// <summary>
        /// Clones an item's own segments onto one tariff. For each item segment it finds the next
        /// free number in dat_tarifa_segmentos for that item, tariff and type, writes the segment
        /// through GrabarSegmentoTarifa, and loads a matching row into the in-memory price or gift
        /// table so the grid shows it without reloading.
        /// </summary>
        protected void AniadirPreciosRegalosPorSegmento(int idArticulo, int idTarifa)
        {
            // Keeps rows never modified, plus modified rows whose pending operation is anything
            // but 'B', so segments marked 'B' are not copied to the tariff.
            string sql = "select * from dat_articulo_segmentos where IdArticulo = " + idArticulo + " and IdEmpresa = " + Globales.IdEmpresa + " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";
            DataSet dsSegmentos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);
            // When a column is added to a table that already has rows, ADO.NET fills those rows
            // with the column's DefaultValue. Every segment row handed to GrabarSegmentoTarifa
            // therefore carries idTarifa in its IdTarifa column.
            if (dsSegmentos.Tables[0].Columns.Count > 0)
            {
                DataColumn dc = new DataColumn("IdTarifa", typeof(int));
                dc.DefaultValue = idTarifa;
                dsSegmentos.Tables[0].Columns.Add(dc);
            }

            foreach (DataRow drSegmento in dsSegmentos.Tables[0].Rows)
            {
                // IdTipo is cast straight to the enum; only PRECIO and REGALO rows are loaded into
                // an in-memory table below, but every type is still passed to
                // GrabarSegmentoTarifa.
                TIPOSEGMENTO tipoSegmento = (TIPOSEGMENTO)drSegmento["IdTipo"];

                int siguienteIdSeg = 0;
                string sqlSiguienteIdSeg = "select Max(IdSegmento) from dat_tarifa_segmentos " +
                                    "where IdArticulo = " + idArticulo +
                                    " and IdTarifa = " + idTarifa +
                                    " and IdTipo = " + Convert.ToInt16(tipoSegmento) +
                                    " and IdEmpresa = " + Globales.IdEmpresa;
                // Max plus one; with no segment of this type the scalar is null or DBNull,
                // Convert.ToString gives an empty string, TryParse fails and numbering starts at
                // 1. Example: existing numbers 1 and 3 give 4. The query runs again for every
                // segment, so each one is numbered against what is stored at that moment.
                if (!Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqlSiguienteIdSeg)), out siguienteIdSeg))
                {
                    siguienteIdSeg = 1;
                }
                else
                {
                    siguienteIdSeg++;
                }

                // The tariff-side number overwrites the item segment's own IdSegmento before
                // saving, so the tariff copy and the in-memory row both use the new number.
                drSegmento["IdSegmento"] = siguienteIdSeg;
                GrabarSegmentoTarifa(drSegmento, tipoSegmento);

                // Values must follow the column order of the price and gift tables: IdArticulo,
                // IdTarifa, IdSegmento, Cantidad, Precio, then the operation 'A'. LoadDataRow with
                // false leaves the rows as pending changes until grdDatos_DragDrop calls
                // AcceptChanges after its loop.
                object[] row = { idArticulo, idTarifa, siguienteIdSeg, drSegmento["Cantidad"], drSegmento["Precio"], 'A' };

                if (tipoSegmento == TIPOSEGMENTO.PRECIO)
                    ds.Tables[PRECIOSSEGMENTOS].LoadDataRow(row, false);
                else if (tipoSegmento == TIPOSEGMENTO.REGALO)
                    ds.Tables[REGALOSSEGMENTOS].LoadDataRow(row, false);
            }
        }

        /// <summary>
        /// Profile "AdminDFS" always gets price and description editing. Other profiles get price
        /// editing from ModificarPrecios, and description editing from their permission on the
        /// txtDescripcion control of frmArticulo.
        /// </summary>
        private void AplicarPermisosUsuario()
        {
            if (Globales.UsuarioActual.IdPerfilSeguridad != "AdminDFS")
            {
                Globales.UsuarioActual.Aplicar_Permisos_Columna_Control(this, Precio, true, Globales.UsuarioActual.ModificarPrecios);
                bool bModificarDescripciones = Globales.UsuarioActual.ComprobarPermiso("frmArticulo", "txtDescripcion");
                Globales.UsuarioActual.Aplicar_Permisos_Columna_Control(this, Descripcion, true, bModificarDescripciones);
            }
            else
            {
                Globales.UsuarioActual.Aplicar_Permisos_Columna_Control(this, Precio, true, true);
                Globales.UsuarioActual.Aplicar_Permisos_Columna_Control(this, Descripcion, true, true);
            }
        }

        /// <summary>
        /// Appends one line per price change, but only when the first row of dat_configuracion_dfs
        /// has GenerarFicheroCambioPrecio equal to "1" and the two prices differ. An empty
        /// configuration table writes nothing.
        /// </summary>
        private void EscribirCambioPrecio(Double dPrecioAnterior, Double dPrecioNuevo, int codArt, string nombreArt)
        {
            DataTable dtConfig = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "Select * from dat_configuracion_dfs").Tables[0];

            if (dtConfig.Rows.Count > 0 && !string.IsNullOrEmpty(Convert.ToString(dtConfig.Rows[0]["GenerarFicheroCambioPrecio"])) && Convert.ToString(dtConfig.Rows[0]["GenerarFicheroCambioPrecio"]) == "1" && dPrecioAnterior != dPrecioNuevo)
            {
                // The target is PriceChange.txt in the configured folder, with a backslash added
                // when the path lacks one. When no folder is configured it is the PriceChange
                // subfolder of the startup path.
                string pathFichero = string.Empty;
                try
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(dtConfig.Rows[0]["PathFicheroCambioPrecio"]).Trim()))
                    {
                        if (Convert.ToString(dtConfig.Rows[0]["PathFicheroCambioPrecio"]).Trim().EndsWith(@"\"))
                            pathFichero = Convert.ToString(dtConfig.Rows[0]["PathFicheroCambioPrecio"]).Trim() + "PriceChange.txt";
                        else
                            pathFichero = Convert.ToString(dtConfig.Rows[0]["PathFicheroCambioPrecio"]).Trim() + @"\PriceChange.txt";
                    }
                    else
                        pathFichero = Application.StartupPath + "\\PriceChange\\PriceChange.txt";

					// Opened in append mode with the system's default ANSI encoding, so every
					// change adds a line to the existing file.
					StreamWriter sw = new StreamWriter(pathFichero, true, System.Text.Encoding.Default);

					// The name is cut or right-padded with spaces to exactly 20 characters; for
					// example, "Agua" becomes "Agua" followed by 16 spaces.
					if (nombreArt.Length > 20)
                        nombreArt = nombreArt.Substring(0, 20);
                    else if (nombreArt.Length < 20)
                    {
                        nombreArt += new string(' ', 20 - nombreArt.Length);
                    }

                    // Both prices are formatted with the PrecioEuro mask and then stripped of
                    // every comma and dot, leaving a digit string. For example, a formatted
                    // "12.50" becomes "1250".
                    var precioantesstr = dPrecioAnterior.ToString(FuncionesGenerales.GetMascara(FuncionesGenerales.TipoMascara.PrecioEuro)).Replace(",", "").Replace(".", "");
					var preciodespstr = dPrecioNuevo.ToString(FuncionesGenerales.GetMascara(FuncionesGenerales.TipoMascara.PrecioEuro)).Replace(",", "").Replace(".", "");

                    // Fitted to six characters: short values are left-padded with zeros ("1250"
                    // gives "001250"), and long ones keep their leftmost six characters.
                    if (precioantesstr.Length > 6)
                        precioantesstr = precioantesstr.Substring(0, 6);
                    else if (precioantesstr.Length < 6)
                    {
                        precioantesstr = new string('0', 6 - precioantesstr.Length) + precioantesstr;
                    }

                    if (preciodespstr.Length > 6)
                        preciodespstr = preciodespstr.Substring(0, 6);
                    else if (preciodespstr.Length < 6)
                    {
                        preciodespstr = new string('0', 6 - preciodespstr.Length) + preciodespstr;
                    }


                    // Record layout: a 10-character yyMMddHHmm timestamp, the item code padded to
                    // at least six digits, the 20-character name, the 6-character old price and
                    // the 6-character new price, 48 characters when the code fits six digits.
                    string linea = DateTime.Now.ToString("yyMMddHHmm") + codArt.ToString("000000")  + nombreArt + precioantesstr + preciodespstr;
                    sw.WriteLine(linea);
                    sw.Close();
                    sw.Dispose();

                }
                catch (Exception ex)
                {
                    // Any failure building or writing the file is logged and swallowed, so the
                    // price change itself carries on.
                    Log.EscribirError(ex.StackTrace, ex.Message);
                }
            }

        }
        #region Formateo de los datos
        /// <summary>
        /// On a click, makes the clicked view read-only when its row has Operacion "B", so rows
        /// marked for deletion cannot be edited. Every view wired to this handler needs an
        /// Operacion column. It then moves the focus of Articulos to the row under the same point.
        /// </summary>
        protected void grv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GridView view = sender as GridView;
            Point pt = new Point(e.X, e.Y);
            GridHitInfo hi;
            hi = view.CalcHitInfo(pt);
            if (hi.RowHandle != GridControl.InvalidRowHandle)
            {
                if (view.GetDataRow(hi.RowHandle)["Operacion"].Equals("B"))
                    view.OptionsBehavior.Editable = false;
                else
                    view.OptionsBehavior.Editable = true;
            }

            // The same client point is tested against Articulos; a miss sets FocusedRowHandle to
            // InvalidRowHandle.
            hi = Articulos.CalcHitInfo(pt);
            Articulos.FocusedRowHandle = hi.RowHandle;
        }

        /// <summary>
        /// Applies the same read-only rule as grv_MouseDown when focus moves between master and
        /// detail views. The event carries no point, so the current cursor position is converted to
        /// grdDatos client coordinates. grdDatos_DragDrop also calls it directly after a drop.
        /// </summary>
        protected void grdDatos_FocusedViewChanged(object sender, ViewFocusEventArgs e)
        {
            GridView view = e.View as GridView;

            Point pt = new Point(Cursor.Position.X, Cursor.Position.Y);
            pt = grdDatos.PointToClient(pt);

            GridHitInfo hi = view.CalcHitInfo(pt);

            if (hi.RowHandle != GridControl.InvalidRowHandle)
            {
                if (((GridView)view).GetDataRow(hi.RowHandle)["Operacion"].Equals("B"))
                    view.OptionsBehavior.Editable = false;
                else
                    view.OptionsBehavior.Editable = true;
            }

            hi = Articulos.CalcHitInfo(pt);
            Articulos.FocusedRowHandle = hi.RowHandle;
        }

        /// <summary>
        /// Offer rows ("O") get a green gradient while now lies between FechaInicio and FechaFin
        /// inclusive. They get blue when both dates are still ahead and the end is after the start,
        /// and red otherwise, for example when expired. Tariff rows and non-data handles stay
        /// white. Example: a start of yesterday and an end of next week gives green.
        /// </summary>
        private void grvTarifas_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                DataRowView view = (DataRowView)((GridView)sender).GetRow(e.RowHandle);
                if (view != null && "O".Equals(Convert.ToString(view.Row["TipoTarifa"])))
                {
                    // Both dates are parsed from their string form, so they must be non-null and
                    // readable in the current culture.
                    DateTime inicio = DateTime.Parse(Convert.ToString(view.Row["FechaInicio"]));
                    DateTime fin = DateTime.Parse(Convert.ToString(view.Row["FechaFin"]));

                    if (inicio <= DateTime.Now && fin >= DateTime.Now)
                    {
                        e.Appearance.BackColor = Color.White;
                        e.Appearance.BackColor2 = Color.LightGreen;
                        e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                    }
                    else
                        if (inicio > DateTime.Now && fin > DateTime.Now && fin > inicio)
                        {
                            e.Appearance.BackColor = Color.White;
                            e.Appearance.BackColor2 = Color.LightBlue;
                            e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.White;
                            e.Appearance.BackColor2 = Color.Red;
                            e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                        }
                }
                else
                {
                    e.Appearance.BackColor = Color.White;
                    e.Appearance.BackColor2 = Color.White;
                    e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                }
            }
            else
            {
                e.Appearance.BackColor = Color.White;
                e.Appearance.BackColor2 = Color.White;
                e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            }

        }

        /// <summary>
        /// Shows TipoTarifa codes "T" and "O" as translated labels; any other value keeps its raw
        /// text.
        /// </summary>
        private void grvTarifas_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TipoTarifa")
            {
                if (Convert.ToString(e.Value) == "T")
                    e.DisplayText = AccesoMensajes.ObtenerTraduccion("dat_tarifa_rbtTarifa");
                else if (Convert.ToString(e.Value) == "O")
                    e.DisplayText = AccesoMensajes.ObtenerTraduccion("dat_tarifa_rbtOferta");
            }
        }
        #endregion

        /// <summary>
        /// Stores the full layout of the item grid and its two item-segment detail views in their
        /// files when the form closes.
        /// </summary>
        protected virtual void Frm_FormClosed(Object sender, FormClosedEventArgs e)
        {
            grvArticulos.SaveLayoutToXml(rutaConfigArticulos, DevExpress.Utils.OptionsLayoutBase.FullLayout);
            grvPreciosPorSegmentosArticulo.SaveLayoutToXml(rutaConfigPreciosArticulo, DevExpress.Utils.OptionsLayoutBase.FullLayout);
            grvRegalosPorSegmentosArticulo.SaveLayoutToXml(rutaConfigRegalosArticulo, DevExpress.Utils.OptionsLayoutBase.FullLayout);
        }

        /// <summary>
        /// Both '.' and ',' are turned into separadorDecimal, so either key enters the separator
        /// the form expects.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('.') || e.KeyChar.Equals(','))
            {
                e.KeyChar = this.separadorDecimal;
            }
        }

        /// <summary>
        /// Hides the wait indicator and lets pending messages run through DoEvents before making
        /// the form fully opaque.
        /// </summary>
        private void FrmTarifasPorArticulo_Shown(object sender, EventArgs e)
        {
            frmEspera.OcultarReloj();
            Application.DoEvents();
            this.Opacity = 1.0;
        }

        #region Drag&Drop
        /// <summary>
        /// Handles a drop of tariff rows, passed as a DataRowView array, onto the item under the
        /// pointer. For each tariff that Grabar accepts, the row takes the item's id, prices and
        /// VAT, is imported into TARIFAS, and receives the item's segments and offers. The four
        /// tables then accept changes, and the master row is collapsed and re-expanded so its
        /// details are rebuilt.
        /// </summary>
        protected virtual void grdDatos_DragDrop(object sender, DragEventArgs e)
        {
            GridControl grid = sender as GridControl;

            DataRowView[] rowsDrop = e.Data.GetData(typeof(DataRowView[])) as DataRowView[];

            Point pt = new Point(e.X, e.Y);
            pt = grid.PointToClient(pt);
            GridHitInfo hih = Articulos.CalcHitInfo(pt);

            if (rowsDrop != null && hih.RowHandle != GridControl.InvalidRowHandle)
            {
                try
                {
                    foreach (DataRowView rowTarifa in rowsDrop)
                    {
                        // The hit point is fixed for the whole drop, so every dropped tariff goes
                        // to the same item.
                        DataRowView rowView = ((GridView)Articulos).GetRow(hih.RowHandle) as DataRowView;

                        int idArticulo = Convert.ToInt32(rowView.Row["IdArticulo"]);

                        if (Grabar(rowView, rowTarifa))
                        {
                            // These assignments change the dragged source row itself; ImportRow
                            // below then copies the updated values into TARIFAS.
                            rowTarifa.Row["IdArticulo"] = idArticulo;

                            rowTarifa.Row["PrecioConIVA"] = rowView.Row["PrecioConIVA"];
                            rowTarifa.Row["PrecioSinIVA"] = rowView.Row["PrecioSinIVA"];
                            rowTarifa.Row["IdIVA"] = rowView.Row["IdIVA"];
                            rowTarifa.Row["PorcentajeIVA"] = rowView.Row["PorcentajeIVA"];

                            ds.Tables[TARIFAS].ImportRow(rowTarifa.Row);

                            // IdTarifa is parsed from its string form, so a null id would throw
                            // and end the loop through the catch below.
                            int idTarifa = int.Parse(Convert.ToString(rowTarifa["IdTarifa"]));


                            AniadirPreciosRegalosPorSegmento(idArticulo, idTarifa);

                            AniadirOfertas(idArticulo, idTarifa, rowView.Row["PrecioOferta"], rowView.Row["PrecioOferta2"]);
                        }
                    }
                    // Marks every row in the four tables as unchanged once the whole drop has been
                    // handled.
                    ds.Tables[TARIFAS].AcceptChanges();
                    ds.Tables[OFERTAS].AcceptChanges();
                    ds.Tables[PRECIOSSEGMENTOS].AcceptChanges();
                    ds.Tables[REGALOSSEGMENTOS].AcceptChanges();
                    grdDatos.RefreshDataSource();
                    // Collapsing and re-expanding forces the item's detail views to be rebuilt
                    // from the updated tables.
                    Articulos.CollapseMasterRow(hih.RowHandle);
                    Articulos.ExpandMasterRow(hih.RowHandle);
                    grdDatos_FocusedViewChanged(grdDatos, new ViewFocusEventArgs(null, Articulos));
                }
                catch (Exception ex)
                {
                    // An exception ends the loop and skips the AcceptChanges and refresh calls;
                    // its message is shown to the user.
                    CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Allows a copy only while the pointer is over an Articulos row, the same test
        /// grdDatos_DragDrop uses before accepting a drop.
        /// </summary>
        private void grdDatos_DragOver(object sender, DragEventArgs e)
        {
            GridControl grid = sender as GridControl;
            Point pt = new Point(e.X, e.Y);
            pt = grid.PointToClient(pt);
            GridHitInfo hi = Articulos.CalcHitInfo(pt);

            if (hi.RowHandle != GridControl.InvalidRowHandle)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;

        }
        #endregion

        #region Botones Precios por segmento
        /// <summary>
        /// Adds an empty price segment with quantity 0 and price 0. On this form, when focus is in
        /// the item grid or either item-segment view, the segment goes to the focused item and the
        /// method returns. Otherwise, and always on forms with another Name, it goes to the focused
        /// tariff.
        /// </summary>
        private void btnAniadirPrecioSegmento_Click(object sender, EventArgs e)
        {
            if (Name.Equals("frmArticuloAltaRapida"))
            {
                if (grdDatos.FocusedView.Name.Equals(grvPreciosPorSegmentosArticulo.Name) || grdDatos.FocusedView.Name.Equals(grvRegalosPorSegmentosArticulo.Name) || grdDatos.FocusedView.Name.Equals(grvArticulos.Name))
                {
                    if (Articulos != null)
                    {
                        DataRow drArticulo = Articulos.GetFocusedDataRow();
                        if (drArticulo != null)
                        {
                            DataRow drNuevo = ds.Tables[PRECIOSSEGMENTOSARTICULO].NewRow();
                            drNuevo["IdArticulo"] = drArticulo["IdArticulo"];

                            int siguienteIdSeg = 0;
                            // Max-plus-one numbering over the item's own segments with IdTipo 1
                            // and the current company; with no existing row the number is 1.
                            string sqlSiguienteIdSeg = "select Max(IdSegmento) from dat_articulo_segmentos " +
                                                "where IdArticulo = " + drNuevo["IdArticulo"] +
                                                " and IdTipo = " + 1 +
                                                " and IdEmpresa = " + Globales.IdEmpresa;
                            if (!Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqlSiguienteIdSeg)), out siguienteIdSeg))
                            {
                                siguienteIdSeg = 1;
                            }
                            else
                            {
                                siguienteIdSeg++;
                            }
                            drNuevo["IdSegmento"] = siguienteIdSeg;
                            drNuevo["Cantidad"] = 0;
                            drNuevo["Precio"] = 0;
                            drNuevo["Operacion"] = 'A';
                            // The row is added, accepted and shown before GrabarSegmentoArticulo
                            // runs, so the grid already shows it even if writing it fails.
                            ds.Tables[PRECIOSSEGMENTOSARTICULO].Rows.Add(drNuevo);
                            ds.Tables[PRECIOSSEGMENTOSARTICULO].AcceptChanges();
                            grdDatos.RefreshDataSource();
                            GrabarSegmentoArticulo(drNuevo, TIPOSEGMENTO.PRECIO);
                            if (ds.Tables[PRECIOSSEGMENTOSARTICULO].Rows.Count > 0 && this.Articulos.GetSelectedRows().Length > 0)
                            {
                                // Opens the item's price-segment relation so the new row is
                                // visible.
                                Articulos.ExpandMasterRow(Articulos.FocusedRowHandle, rPreciosPorSegmentosArticulo);
                            }
                            return;
                        }

                    }
                    return;
                }
            }

            // Tariff path, which needs a focused tariff row; numbering is scoped by item, tariff,
            // IdTipo 1 and the company.
            if (Tarifas != null && Tarifas.FocusedRowHandle != GridControl.InvalidRowHandle)
            {
                DataRow drTarifa = Tarifas.GetFocusedDataRow();

                // Tariffs marked for deletion get no new segments.
                if (drTarifa["Operacion"].Equals("B")) return;

                DataRow drNuevo = ds.Tables[PRECIOSSEGMENTOS].NewRow();
                drNuevo["IdArticulo"] = drTarifa["IdArticulo"];
                drNuevo["IdTarifa"] = drTarifa["IdTarifa"];

                int siguienteIdSeg = 0;
                string sqlSiguienteIdSeg = "select Max(IdSegmento) from dat_tarifa_segmentos " +
                                    "where IdArticulo = " + drNuevo["IdArticulo"] +
                                    " and IdTarifa = " + drNuevo["IdTarifa"] +
                                    " and IdTipo = " + 1 +
                                    " and IdEmpresa = " + Globales.IdEmpresa;
                if (!Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqlSiguienteIdSeg)), out siguienteIdSeg))
                {
                    siguienteIdSeg = 1;
                }
                else
                {
                    siguienteIdSeg++;
                }
                drNuevo["IdSegmento"] = siguienteIdSeg;
                drNuevo["Cantidad"] = 0;
                drNuevo["Precio"] = 0;
                ds.Tables[PRECIOSSEGMENTOS].Rows.Add(drNuevo);
                ds.Tables[PRECIOSSEGMENTOS].AcceptChanges();
                grdDatos.RefreshDataSource();
                GrabarSegmentoTarifa(drNuevo, TIPOSEGMENTO.PRECIO);
                if (ds.Tables[PRECIOSSEGMENTOS].Rows.Count > 0 && this.Tarifas.GetSelectedRows().Length > 0)
                {
                    Tarifas.ExpandMasterRow(Tarifas.FocusedRowHandle, rPreciosPorSegmentos);
                }
            }
        }

        /// <summary>
        /// Removes the selected price segments, from the focused item on this form when an item
        /// view has focus and from the tariff view otherwise. In multi-store mode each row is
        /// marked with MarcarBorrado, flagged "B" and unselected, so it stays visible. Otherwise
        /// each row is passed to BorrarSegmento and the selection is then deleted from the grid.
        /// </summary>
        private void btnBorrarPrecioSegmento_Click(object sender, EventArgs e)
        {
            if (Name.Equals("frmArticuloAltaRapida"))
            {
                if (grdDatos.FocusedView.Name.Equals(grvPreciosPorSegmentosArticulo.Name) || grdDatos.FocusedView.Name.Equals(grvRegalosPorSegmentosArticulo.Name) || grdDatos.FocusedView.Name.Equals(grvArticulos.Name))
                {
                    if (PreciosSegmentosArticulo != null)
                    {
                        int[] filasSeleccionadas = PreciosSegmentosArticulo.GetSelectedRows();

                        if (filasSeleccionadas.Length == 0)
                            return;

                        foreach (int row in filasSeleccionadas)
                        {
                            DataRow dr = PreciosSegmentosArticulo.GetDataRow(row);
                            if (Globales.Config.MultiTienda)
                            {
                                // Unselecting matters: it keeps marked rows out of the selection
                                // that later calls act on, while the "B" flag makes grv_MouseDown
                                // treat them as read-only.
                                MarcarBorradoSegmentoArticulo(dr, TIPOSEGMENTO.PRECIO);
                                dr["Operacion"] = "B";
                                PreciosSegmentosArticulo.UnselectRow(row);
                            }
                            else
                                BorrarSegmentoArticulo(dr, TIPOSEGMENTO.PRECIO);
                        }

                        // Single-store mode deletes the still-selected rows. Multi-store mode
                        // keeps them and turns off editing on the DataView behind the view,
                        // reached through the first originally selected handle.
                        if (!Globales.Config.MultiTienda)
                            PreciosSegmentosArticulo.DeleteSelectedRows();
                        else
                        {
                            ((DataRowView)PreciosSegmentosArticulo.GetRow(filasSeleccionadas[0])).DataView.AllowEdit = false;
                        }
                        ds.Tables[PRECIOSSEGMENTOSARTICULO].AcceptChanges();
                        grdDatos.RefreshDataSource();
                        return;
                    }
                    return;
                }
            }

            if (PreciosSegmentos != null)
            {
                int[] filasSeleccionadas = PreciosSegmentos.GetSelectedRows();

                if (filasSeleccionadas.Length == 0)
                    return;

                foreach (int row in filasSeleccionadas)
                {
                    DataRow dr = PreciosSegmentos.GetDataRow(row);
                    if (Globales.Config.MultiTienda)
                    {
                        MarcarBorradoSegmentoTarifa(dr, TIPOSEGMENTO.PRECIO);
                        dr["Operacion"] = "B";
                        PreciosSegmentos.UnselectRow(row);
                    }
                    else
                        BorrarSegmentoTarifa(dr, TIPOSEGMENTO.PRECIO);
                }

                if (!Globales.Config.MultiTienda)
                    PreciosSegmentos.DeleteSelectedRows();
                else
                {
                    ((DataRowView)PreciosSegmentos.GetRow(filasSeleccionadas[0])).DataView.AllowEdit = false;
                }

                ds.Tables[PRECIOSSEGMENTOS].AcceptChanges();
                grdDatos.RefreshDataSource();

                // When the last tariff price segment is gone, the selected tariff's offers
                // relation is collapsed and re-expanded to rebuild its detail area.
                if (PreciosSegmentos.RowCount == 0 && this.Tarifas.GetSelectedRows().Length > 0)
                {
                    this.Tarifas.CollapseMasterRow(this.Tarifas.GetSelectedRows()[0], rOfertas);
                    this.Tarifas.ExpandMasterRow(this.Tarifas.GetSelectedRows()[0], rOfertas);
                }

            }
        }
        #endregion Fin botones precios por segmento

        #region Botones Regalos por segmento
        /// <summary>
        /// Same flow as btnAniadirPrecioSegmento_Click, but for gift segments: IdTipo 2, the gift
        /// tables, TIPOSEGMENTO.REGALO and the gift relations.
        /// </summary>
        private void btnAniadirRegaloSegmento_Click(object sender, EventArgs e)
        {
            if (Name.Equals("frmArticuloAltaRapida"))
            {
                if (grdDatos.FocusedView.Name.Equals(grvPreciosPorSegmentosArticulo.Name) || grdDatos.FocusedView.Name.Equals(grvRegalosPorSegmentosArticulo.Name) || grdDatos.FocusedView.Name.Equals(grvArticulos.Name))
                {
                    if (Articulos != null)
                    {
                        DataRow drArticulo = Articulos.GetFocusedDataRow();
                        if (drArticulo != null)
                        {
                            DataRow drNuevo = ds.Tables[REGALOSSEGMENTOSARTICULO].NewRow();
                            drNuevo["IdArticulo"] = drArticulo["IdArticulo"];

                            int siguienteIdSeg = 0;
                            // Gift segments are numbered apart from price segments because of the
                            // IdTipo 2 filter, so an item can have price segment 1 and gift
                            // segment 1 together.
                            string sqlSiguienteIdSeg = "select Max(IdSegmento) from dat_articulo_segmentos " +
                                                "where IdArticulo = " + drNuevo["IdArticulo"] +
                                                " and IdTipo = " + 2 +
                                                " and IdEmpresa = " + Globales.IdEmpresa;
                            if (!Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqlSiguienteIdSeg)), out siguienteIdSeg))
                            {
                                siguienteIdSeg = 1;
                            }
                            else
                            {
                                siguienteIdSeg++;
                            }
                            drNuevo["IdSegmento"] = siguienteIdSeg;
                            drNuevo["Cantidad"] = 0;
                            drNuevo["Precio"] = 0;
                            drNuevo["Operacion"] = 'A';
                            ds.Tables[REGALOSSEGMENTOSARTICULO].Rows.Add(drNuevo);
                            ds.Tables[REGALOSSEGMENTOSARTICULO].AcceptChanges();
                            grdDatos.RefreshDataSource();
                            GrabarSegmentoArticulo(drNuevo, TIPOSEGMENTO.REGALO);
                            if (ds.Tables[REGALOSSEGMENTOSARTICULO].Rows.Count > 0 && this.Articulos.GetSelectedRows().Length > 0)
                            {
                                Articulos.ExpandMasterRow(Articulos.FocusedRowHandle, rRegalosPorSegmentosArticulo);
                            }
                            return;
                        }

                    }
                    return;
                }
            }

            if (Tarifas != null && Tarifas.FocusedRowHandle != GridControl.InvalidRowHandle)
            {
                DataRow drTarifa = Tarifas.GetFocusedDataRow();

                // A tariff marked "B" gets no gift segment.
                if (drTarifa["Operacion"].Equals("B")) return;

                DataRow drNuevo = ds.Tables[REGALOSSEGMENTOS].NewRow();
                drNuevo["IdArticulo"] = drTarifa["IdArticulo"];
                drNuevo["IdTarifa"] = drTarifa["IdTarifa"];

                int siguienteIdSeg = 0;
                // Per-tariff gift numbering scoped by item, tariff, IdTipo 2 and the company; the
                // first gift segment gets 1.
                string sqlSiguienteIdSeg = "select Max(IdSegmento) from dat_tarifa_segmentos " +
                                    "where IdArticulo = " + drNuevo["IdArticulo"] +
                                    " and IdTarifa = " + drNuevo["IdTarifa"] +
                                    " and IdTipo = " + 2 +
                                    " and IdEmpresa = " + Globales.IdEmpresa;
                if (!Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqlSiguienteIdSeg)), out siguienteIdSeg))
                {
                    siguienteIdSeg = 1;
                }
                else
                {
                    siguienteIdSeg++;
                }
                drNuevo["IdSegmento"] = siguienteIdSeg;
                drNuevo["Cantidad"] = 0;
                drNuevo["Precio"] = 0;
                ds.Tables[REGALOSSEGMENTOS].Rows.Add(drNuevo);
                ds.Tables[REGALOSSEGMENTOS].AcceptChanges();
                grdDatos.RefreshDataSource();
                // As in the price path, the in-memory row is already accepted and shown before
                // GrabarSegmentoTarifa runs.
                GrabarSegmentoTarifa(drNuevo, TIPOSEGMENTO.REGALO);
                if (ds.Tables[REGALOSSEGMENTOS].Rows.Count > 0 && this.Tarifas.GetSelectedRows().Length > 0)
                {
                    Tarifas.ExpandMasterRow(Tarifas.FocusedRowHandle, rRegalosPorSegmentos);
                }
            }
        }
        #endregion Fin botones regalos por segmento
    }
}
