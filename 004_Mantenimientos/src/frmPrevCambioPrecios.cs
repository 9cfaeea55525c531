/*
 * Shows a preview of a percentage price change, either for items or for rate rows, and then writes
 * the accepted prices back to the database. CargarGrid runs one batched query that returns three
 * result sets: the main price rows, the offer prices and the quantity-tier prices. It links them
 * by IdArticulo into a master-detail grid and computes the new rounded prices into added columns.
 * The user marks rows with the buttons, or with the check column, which starts checked on every
 * row. On accept, GrabarModificacionesPrecio writes the stored new prices for each marked row and
 * steps the progress bar. The grid layout is restored from an XML file for each destination on
 * load and saved again on close.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using GarbeLor;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Mantenimientos.Properties;

namespace Mantenimientos
{
    /// <summary>
    /// A dialog that must be built with all five values, because CargarGrid runs inside the
    /// constructor and reads them.
    /// </summary>
    public class frmPrevCambioPrecios : GarbeLor.OtherControls.Form
    {
        /// <summary>
        /// Display format for money columns: main decimal columns, final prices, tier prices and
        /// final offer prices.
        /// </summary>
        private string formatoImportes;
        /// <summary>
        /// Display format used only for the tier Cantidad column.
        /// </summary>
        private string formatoPesos;
        /// <summary>
        /// Holds table 0 (main rows), table 1 (offers) and table 2 (tiers), in the order of the
        /// statements in the batched query. Every index into Tables depends on that order.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Number of decimal places given to every Decimal.Round call, both when previewing and
        /// when saving.
        /// </summary>
        private int redondeo;
        /// <summary>
        /// Percentage added to each price, so 10 turns 20.00 into 22.00 and -10 turns it into
        /// 18.00.
        /// </summary>
        private decimal porcentaje;
        /// <summary>
        /// Chooses the source tables, the extra IdTarifa key, the rate-only grid handlers and the
        /// layout file.
        /// </summary>
        private DESTINO destino;
        /// <summary>
        /// Stays at int.MinValue until GrabarModificacionesPrecio sets it to the count of marked
        /// rows; the progress bar text shows it as the total.
        /// </summary>
        private int totalRegistros = int.MinValue;
        /// <summary>
        /// Separate layout files per destination, because the two destinations have different
        /// column sets.
        /// </summary>
        private readonly string rutaConfigPrevArticulos = Globales.RUTA_DIRECTORIO_CONFIG + @"\PrevChangePriceArticles.xml";
        private readonly string rutaConfigPrevTarifas = Globales.RUTA_DIRECTORIO_CONFIG + @"\PrevChangePriceRates.xml";
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ARTICULOS works on dat_articulo tables. TARIFAS works on dat_tarifa tables and adds
        /// IdTarifa to every update filter.
        /// </summary>
        public enum DESTINO
        {
            ARTICULOS,
            TARIFAS
        }

        private DevExpress.XtraGrid.GridControl grdPrevisualizacion;
        private DevExpress.XtraGrid.Views.Grid.GridView grvPrevisualizacion;
        private DevExpress.XtraEditors.SimpleButton btnMarcar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnDesmarcar;
        private DevExpress.XtraGrid.Columns.GridColumn Marcado;
        private DevExpress.XtraGrid.Columns.GridColumn PrecioFinal;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraEditors.SimpleButton btnSeleccionarTodo;
        private DevExpress.XtraGrid.Views.Grid.GridView grvPreciosSegmentos;
        private DevExpress.XtraGrid.Columns.GridColumn PrecioFinalSegmento;
        private DevExpress.XtraGrid.Columns.GridColumn Cantidad;
        private DevExpress.XtraGrid.Columns.GridColumn Precio;
        private DevExpress.XtraGrid.Views.Grid.GridView grvOfertas;
        private DevExpress.XtraGrid.Columns.GridColumn PrecioOferta;
        private DevExpress.XtraGrid.Columns.GridColumn PrecioOferta2;
        private DevExpress.XtraGrid.Columns.GridColumn PrecioOfertaFinal;
        private DevExpress.XtraGrid.Columns.GridColumn PrecioOfertaFinal2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riChk;

        /// <summary>
        /// InitializeComponent must run first, because CargarGrid uses the designer's views, level
        /// nodes and columns. Opacity stays 0 until the Shown handler sets it back to 1.
        /// </summary>
        public frmPrevCambioPrecios(decimal porcentaje_, DESTINO destino_, int redondeo_, string formatoImportes_, string formatoPesos_)
        {
            InitializeComponent();
            this.porcentaje = porcentaje_;
            this.destino = destino_;
            this.redondeo = redondeo_;
            this.formatoImportes = formatoImportes_;
            this.formatoPesos = formatoPesos_;

            TraducirPantalla();
            CargarGrid();
            Opacity = 0;
        }

        /// <summary>
        /// Button captions come from ObtenerTraduccion keys and replace the designer texts.
        /// </summary>
        private void TraducirPantalla()
        {
            btnAceptar.Text = AccesoMensajes.ObtenerTraduccion("Aceptar");
            btnCancelar.Text = AccesoMensajes.ObtenerTraduccion("Cancelar");
            btnMarcar.Text = AccesoMensajes.ObtenerTraduccion("Marcar");
            btnDesmarcar.Text = AccesoMensajes.ObtenerTraduccion("Desmarcar");
            btnSeleccionarTodo.Text = AccesoMensajes.ObtenerTraduccion("SeleccionarTodo");
        }

        /// <summary>
        /// Builds the dataset, the grid columns and the preview prices in one pass. The columns
        /// Marcado, PrecioFinal and the offer and tier final columns are added to the tables after
        /// the grid columns are created, and all are filled before the grid is bound.
        /// </summary>
        private void CargarGrid()
        {
            var sqlSent = string.Empty;

            // Main item rows with family, subfamily and tax percentage. Rows flagged Modificado =
            // 1 with Operacion 'B' are left out, and the same filter is repeated in the two child
            // queries.
            if (destino == DESTINO.ARTICULOS)
            {
                sqlSent =
                    "select A.IdArticulo, A.Descripcion, B.NombreFamilia, C.NombreSubFamilia, A.PrecioSinIVA, D.PorcentajeIVA, A.PrecioConIVA " +
                    "from (((dat_articulo A left join dat_familia B on A.IdFamilia = B.IdFamilia and A.IdEmpresa = B.IdEmpresa) " +
                    "left join dat_subfamilia C on A.IdSubfamilia = C.IdSubfamilia and A.IdEmpresa = C.IdEmpresa) " +
                    "left join dat_iva D on A.IdIVA = D.IdIVA and A.IdEmpresa = D.IdEmpresa) " +
                    "where (A.Modificado = 0 or (A.Modificado = 1 and A.Operacion <> 'B')) and A.IdEmpresa = " + Globales.IdEmpresa;

                // HECO por si acaso no peta en el procesado del sqlsent, en vez de meterme el ; y justo despues el select de una, pongo el ; antes
                sqlSent +=
                    ";select IdArticulo, PrecioOferta, PrecioOferta2 from dat_articulo where (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) " +
                    "and (PrecioOferta != 0 || PrecioOferta2 != 0) and IdEmpresa = " + Globales.IdEmpresa;

                // Only tiers with IdTipo = 1 are loaded; tiers of any other type are neither
                // previewed nor updated.
                sqlSent +=
                    ";select IdArticulo, IdSegmento, Cantidad, Precio from dat_articulo_segmentos where IdTipo = 1 and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) " +
                    "and IdEmpresa = " + Globales.IdEmpresa;
            }
            else if (destino == DESTINO.TARIFAS)
            {
                // These handlers are attached only for rates, because both read TipoTarifa or the
                // date columns, which only the rate query returns.
                grvPrevisualizacion.CustomColumnDisplayText += grvPrevisualizacion_CustomColumnDisplayText;
                grvPrevisualizacion.RowStyle += grvPrevisualizacion_RowStyle;

                // Operacion is selected here but kept hidden in the column loop; rows with
                // IdArticulo 0 are excluded.
                sqlSent =
                    "select A.IdArticulo, B.Descripcion, A.IdTarifa, A.NombreTarifa, A.TipoTarifa, A.FechaInicio, A.FechaFin, A.PrecioSinIVA, C.PorcentajeIVA, A.PrecioConIVA, A.Operacion "
                    +
                    "from ((dat_tarifa A left join dat_articulo B on A.IdArticulo = B.IdArticulo and A.IdEmpresa = B.IdEmpresa) " +
                    "left join dat_iva C on A.IdIVA = C.IdIVA and A.IdEmpresa = C.IdEmpresa) " +
                    "where (A.Modificado = 0 or (A.Modificado = 1 and A.Operacion <> 'B')) and A.IdArticulo <> 0 " +
                    "and A.IdEmpresa = " + Globales.IdEmpresa;

                // HECO por si acaso no peta en el procesado del sqlsent, en vez de meterme el ; y justo despues el select de una, pongo el ; antes
                sqlSent +=
                    ";select IdArticulo, IdTarifa, PrecioOferta, PrecioOferta2 from dat_tarifa where (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) " +
                    "and (PrecioOferta != 0 || PrecioOferta2 != 0) and IdEmpresa = " + Globales.IdEmpresa;

                sqlSent +=
                    ";select IdArticulo, IdTarifa, IdSegmento, Cantidad, Precio from dat_tarifa_segmentos where IdTipo = 1 and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) " +
                    "and IdEmpresa = " + Globales.IdEmpresa;
            }

            // The three statements come back as Tables[0], [1] and [2], in the order they were
            // appended.
            ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlSent);

            // The same translated text names both the DataRelation and the grid level node. The
            // grid binds a detail view to a relation by name, so both must match exactly.
            var relationNameTiendaOfertas = AccesoMensajes.ObtenerTraduccion("dat_tienda_Ofertas");

            var relationNameSegmentos = AccesoMensajes.ObtenerTraduccion("PreciosPorSegmentos");

            // Node 0 was built with grvOfertas as its template and node 1 with
            // grvPreciosSegmentos, so node order must follow the relation meaning.
            grdPrevisualizacion.LevelTree.Nodes[0].RelationName = relationNameTiendaOfertas;
            grdPrevisualizacion.LevelTree.Nodes[1].RelationName = relationNameSegmentos;

            // With createConstraints false, no unique key is placed on the parent IdArticulo.
            // Several rate rows can therefore share one IdArticulo, and child rows without a
            // parent do not throw.
            ds.Relations.Add(relationNameTiendaOfertas, ds.Tables[0].Columns["IdArticulo"],
                ds.Tables[1].Columns["IdArticulo"], false);

            ds.Relations.Add(relationNameSegmentos, ds.Tables[0].Columns["IdArticulo"],
                ds.Tables[2].Columns["IdArticulo"], false);

            // Current-culture short date plus long time, used for every DateTime column.
            var formatoFecha = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                               Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern;

            grdPrevisualizacion.BeginInit();
            grvPrevisualizacion.BeginInit();
            grvPreciosSegmentos.BeginInit();
            // Numbering starts at 1 because the designer's Marcado column holds visible index 0.
            int i = 1;
            // One read-only grid column is created per field of the main result set. Decimals get
            // formatoImportes and dates get formatoFecha; other types keep the default format.
            foreach (DataColumn c in ds.Tables[0].Columns)
            {
                DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn();
                column.Name = c.ColumnName;
                column.FieldName = c.ColumnName;
                if (c.DataType.Equals(typeof(decimal)))
                {
                    column.DisplayFormat.FormatType = FormatType.Numeric;
                    column.DisplayFormat.FormatString = formatoImportes;
                }
                else if (c.DataType.Equals(typeof(DateTime)))
                {
                    column.DisplayFormat.FormatType = FormatType.DateTime;
                    column.DisplayFormat.FormatString = formatoFecha;
                }
                column.OptionsColumn.AllowEdit = false;
                column.OptionsColumn.AllowFocus = false;

                // A new GridColumn is hidden unless Visible is set, so Operacion stays out of
                // view.
                if (!c.ColumnName.Equals("Operacion"))
                {
                    column.Visible = true;
                    column.VisibleIndex = i;
                    i++;
                }

                var prefijoTraCampo = string.Empty;
                if (destino == DESTINO.ARTICULOS)
                {
                    prefijoTraCampo = "dat_articulo_";
                }
                else if (destino == DESTINO.TARIFAS)
                {
                    prefijoTraCampo = "dat_tarifa_";
                }
                // Family and subfamily names use the dat_subfamilia_ key prefix for both
                // destinations.
                if (c.ColumnName.Equals("NombreFamilia") || c.ColumnName.Equals("NombreSubFamilia"))
                {
                    prefijoTraCampo = "dat_subfamilia_";
                }

                column.Caption = AccesoMensajes.ObtenerTraduccion(prefijoTraCampo + c.ColumnName);
                grvPrevisualizacion.Columns.Add(column);
            }
            // Setting VisibleIndex to the column count moves PrecioFinal after every generated
            // column.
            grvPrevisualizacion.Columns["PrecioFinal"].VisibleIndex = grvPrevisualizacion.Columns.Count;

            Marcado.Caption = AccesoMensajes.ObtenerTraduccion("Marcado");
            PrecioFinal.Caption = AccesoMensajes.ObtenerTraduccion("PrecioFinal");
            PrecioFinal.DisplayFormat.FormatType = FormatType.Numeric;
            PrecioFinal.DisplayFormat.FormatString = formatoImportes;

            Cantidad.Caption = AccesoMensajes.ObtenerTraduccion("columnLCantidad");
            Cantidad.DisplayFormat.FormatType = FormatType.Numeric;
            Cantidad.DisplayFormat.FormatString = formatoPesos;

            Precio.Caption = AccesoMensajes.ObtenerTraduccion("columnLPrecio");
            Precio.DisplayFormat.FormatType = FormatType.Numeric;
            Precio.DisplayFormat.FormatString = formatoImportes;

            PrecioFinalSegmento.Caption = AccesoMensajes.ObtenerTraduccion("PrecioFinal");
            PrecioFinalSegmento.DisplayFormat.FormatType = FormatType.Numeric;
            PrecioFinalSegmento.DisplayFormat.FormatString = formatoImportes;

            PrecioOferta.Caption = AccesoMensajes.ObtenerTraduccion("dat_articulo_PrecioOferta");
            PrecioOfertaFinal.Caption = AccesoMensajes.ObtenerTraduccion("PrecioOfertaFinal");
            PrecioOfertaFinal.DisplayFormat.FormatType = FormatType.Numeric;
            PrecioOfertaFinal.DisplayFormat.FormatString = formatoImportes;

            PrecioOfertaFinal2.Caption = AccesoMensajes.ObtenerTraduccion("PrecioOfertaFinal2");
            PrecioOfertaFinal2.DisplayFormat.FormatType = FormatType.Numeric;
            PrecioOfertaFinal2.DisplayFormat.FormatString = formatoImportes;

            grvPreciosSegmentos.EndInit();
            grvPrevisualizacion.EndInit();
            grdPrevisualizacion.EndInit();

            // DefaultValue true is also applied to rows already in the table, so every row starts
            // marked, and accepting without changes saves them all.
            DataColumn dcMarcado = new DataColumn("Marcado", typeof(bool));
            dcMarcado.DefaultValue = true;
            ds.Tables[0].Columns.Add(dcMarcado);
            dcMarcado.Dispose();

            DataColumn dcPrecioFinal = new DataColumn("PrecioFinal", typeof(decimal));
            ds.Tables[0].Columns.Add(dcPrecioFinal);
            dcPrecioFinal.Dispose();

            DataColumn dcPrecioOfertaFinal = new DataColumn("PrecioOfertaFinal", typeof(decimal));
            ds.Tables[1].Columns.Add(dcPrecioOfertaFinal);
            dcPrecioOfertaFinal.Dispose();

            DataColumn dcPrecioOfertaFinal2 = new DataColumn("PrecioOfertaFinal2", typeof(decimal));
            ds.Tables[1].Columns.Add(dcPrecioOfertaFinal2);
            dcPrecioOfertaFinal2.Dispose();

            DataColumn dcPrecioFinalSegmento = new DataColumn("PrecioFinalSegmento", typeof(decimal));
            ds.Tables[2].Columns.Add(dcPrecioFinalSegmento);
            dcPrecioFinalSegmento.Dispose();

            // Picks the price to grow from which of the two stored prices are positive. Example
            // with porcentaje 10, redondeo 2 and tax 21: net 10.00 becomes 11.00, and gross is
            // rebuilt as 11.00 + 2.31 = 13.31. If only a gross of 12.10 is stored, it becomes
            // 13.31 directly. If only a net price is stored, PrecioFinal is the new net price. If
            // neither is positive, PrecioFinal is 0.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                decimal precioSinIVA = 0;
                decimal precioConIVA = 0;
                decimal porcentajeIVA = 0;

                // A DBNull converts to an empty string, so TryParse fails and the value stays 0.
                // Nulls therefore fall into the zero cases below.
                decimal.TryParse(Convert.ToString(row["PrecioSinIVA"]), out precioSinIVA);
                decimal.TryParse(Convert.ToString(row["PrecioConIVA"]), out precioConIVA);
                decimal.TryParse(Convert.ToString(row["PorcentajeIVA"]), out porcentajeIVA);

                if (precioSinIVA == 0 && precioConIVA > 0)
                {
                    // Cálculo de nuevo precio (se usa precio con iva para todo el cálculo)
                    precioConIVA = precioConIVA + precioConIVA * porcentaje / 100;
                    // AwayFromZero makes a halfway value round up in size: 2.345 with redondeo 2
                    // gives 2.35, not 2.34.
                    precioConIVA = Decimal.Round(precioConIVA, redondeo, MidpointRounding.AwayFromZero);
                    row["PrecioFinal"] = precioConIVA;
                }
                else if (precioSinIVA > 0 && precioConIVA > 0)
                {
                    // Cálculo de nuevo precio
                    precioSinIVA = precioSinIVA + precioSinIVA * porcentaje / 100;
                    precioSinIVA = Decimal.Round(precioSinIVA, redondeo, MidpointRounding.AwayFromZero);

                    // Tax is applied to the already rounded net price, so PrecioFinal is always a
                    // rounding of a rounded value.
                    precioConIVA = precioSinIVA + precioSinIVA * porcentajeIVA / 100;
                    precioConIVA = Decimal.Round(precioConIVA, redondeo, MidpointRounding.AwayFromZero);
                    row["PrecioFinal"] = precioConIVA;
                }
                else if (precioConIVA == 0 && precioSinIVA > 0)
                {
                    // Cálculo de nuevo precio
                    precioSinIVA = precioSinIVA + precioSinIVA * porcentaje / 100;
                    precioSinIVA = Decimal.Round(precioSinIVA, redondeo, MidpointRounding.AwayFromZero);
                    row["PrecioFinal"] = precioSinIVA;
                }
                else
                {
                    row["PrecioFinal"] = 0;
                }
            }

            // The query keeps a row if either offer is non-zero, so the other one may be 0 and
            // then gets a final value of 0. A null offer leaves its final column as DBNull.
            foreach (DataRow row in ds.Tables[1].Rows)
            {
                decimal precioOferta = 0;
                decimal precioOferta2 = 0;

                if (decimal.TryParse(Convert.ToString(row["PrecioOferta"]), out precioOferta))
                {
                    // Cálculo de nuevo precio de oferta (se usa precio con iva para todo el cálculo)
                    var precioOfertaFinal = precioOferta + precioOferta * porcentaje / 100;
                    precioOfertaFinal = Decimal.Round(precioOfertaFinal, redondeo, MidpointRounding.AwayFromZero);
                    row["PrecioOfertaFinal"] = precioOfertaFinal;
                }

                if (decimal.TryParse(Convert.ToString(row["PrecioOferta2"]), out precioOferta2))
                {
                    // Cálculo de nuevo precio de oferta2 (se usa precio con iva para todo el cálculo)
                    var precioOfertaFinal2 = precioOferta2 + precioOferta2 * porcentaje / 100;
                    precioOfertaFinal2 = Decimal.Round(precioOfertaFinal2, redondeo, MidpointRounding.AwayFromZero);
                    row["PrecioOfertaFinal2"] = precioOfertaFinal2;
                }
            }

            // Each tier price grows by the same percentage and rounding. A null tier price leaves
            // PrecioFinalSegmento as DBNull, and that tier is then skipped on save.
            foreach (DataRow row in ds.Tables[2].Rows)
            {
                decimal precio = 0;

                if (decimal.TryParse(Convert.ToString(row["Precio"]), out precio))
                {
                    // Cálculo de nuevo precio del segmento
                    var precioFinal = precio + precio * porcentaje / 100;
                    precioFinal = Decimal.Round(precioFinal, redondeo, MidpointRounding.AwayFromZero);
                    row["PrecioFinalSegmento"] = precioFinal;
                }
            }

            // Binding happens after every computed column is filled, so the grid shows the final
            // values at once.
            grdPrevisualizacion.DataSource = ds.Tables[0];

            // The saved layout is restored after binding and can override the visibility, order
            // and captions set above.
            if (destino == DESTINO.ARTICULOS)
            {
                if (System.IO.File.Exists(rutaConfigPrevArticulos))
                {
                    grvPrevisualizacion.RestoreLayoutFromXml(rutaConfigPrevArticulos, OptionsLayoutBase.FullLayout);
                }
            }
            else if (destino == DESTINO.TARIFAS)
            {
                if (System.IO.File.Exists(rutaConfigPrevTarifas))
                {
                    grvPrevisualizacion.RestoreLayoutFromXml(rutaConfigPrevTarifas, OptionsLayoutBase.FullLayout);
                }
            }

            grvPrevisualizacion.OptionsDetail.SmartDetailExpandButtonMode =
                DevExpress.XtraGrid.Views.Grid.DetailExpandButtonMode.CheckAllDetails;

            // All three views are sized to their content after data and layout are in place.
            grvPrevisualizacion.BestFitColumns();
            grvOfertas.BestFitColumns();
            grvPreciosSegmentos.BestFitColumns();
        }

        /// <summary>
        /// Walks only the rows whose Marcado is true. For each one it runs at most one update on
        /// the main table and one update per tier row, each executed as soon as it is built. Rows
        /// processed before an exception stay written. It saves the values already computed into
        /// PrecioFinal, PrecioOfertaFinal, PrecioOfertaFinal2 and PrecioFinalSegmento; it does not
        /// recompute them here.
        /// </summary>
        private void GrabarModificacionesPrecio()
        {
            progressBar.Properties.Minimum = 0;
            progressBar.Properties.Step = 1;

            // Rows the user unchecked are skipped entirely, including their offers and tiers.
            DataRow[] filasMarcadas = ds.Tables[0].Select("Marcado = true");
            totalRegistros = filasMarcadas.Length;
            progressBar.Properties.Maximum = totalRegistros;
            progressBar.Visible = true;
            // Lets the now-visible progress bar paint before the loop ties up the UI thread.
            Application.DoEvents();

            foreach (DataRow dr in filasMarcadas)
            {
                decimal precioSinIVA = 0;
                decimal precioConIVA = 0;
                decimal porcentajeIVA = 0;
                decimal precioFinal = 0;
                var idArticulo = 0;

                decimal.TryParse(Convert.ToString(dr["PrecioSinIVA"]), out precioSinIVA);
                decimal.TryParse(Convert.ToString(dr["PrecioConIVA"]), out precioConIVA);
                decimal.TryParse(Convert.ToString(dr["PorcentajeIVA"]), out porcentajeIVA);
                decimal.TryParse(Convert.ToString(dr["PrecioFinal"]), out precioFinal);
                int.TryParse(Convert.ToString(dr["IdArticulo"]), out idArticulo);

                int idTarifa = 0;
                var tabla = "dat_articulo";
                if (destino == DESTINO.TARIFAS)
                {
                    int.TryParse(Convert.ToString(dr["IdTarifa"]), out idTarifa);
                    tabla = "dat_tarifa";
                }

                string colModificar = string.Empty;
                string strSql = string.Empty;
                string strSqlSinIVA = string.Empty;
                string strSqlOferta = string.Empty;
                string strSqlOferta2 = string.Empty;
                // Mirrors the three cases in CargarGrid. When both prices are zero, no price
                // column is set, but offers and tiers can still be saved.
                if (precioSinIVA == 0 && precioConIVA > 0)
                {
                    // Cálculo de nuevo precio
                    strSql = ", PrecioConIVA = ?PrecioConIVA";
                    colModificar = "PrecioConIVA";
                }
                else if (precioSinIVA > 0 && precioConIVA > 0)
                {
                    // Cálculo de nuevo precio
                    strSql = ", PrecioConIVA = ?PrecioConIVA";
                    colModificar = "PrecioConIVA";
                    strSqlSinIVA = ", PrecioSinIVA = ?PrecioSinIVA";
                    // The net price is derived back from the saved gross. For example, 13.31 with
                    // tax 21 gives 100 × 13.31 / 121 = 11.00. With other figures, rounding can
                    // make this differ by a cent from the net shown during the preview.
                    precioSinIVA = 100 * (precioFinal / (100 + porcentajeIVA));
                    precioSinIVA = Decimal.Round(precioSinIVA, redondeo, MidpointRounding.AwayFromZero);
                }
                else if (precioConIVA == 0 && precioSinIVA > 0)
                {
                    // Cálculo de nuevo precio
                    strSql = ", PrecioSinIVA = ?PrecioSinIVA";
                    colModificar = "PrecioSinIVA";
                }

                // Looks up offers by IdArticulo, and by IdTarifa for rates, and uses only the first match.
                DataRow[] precioOfertas = ds.Tables[1].Select("IdArticulo = " + idArticulo +
                    (destino == DESTINO.TARIFAS ? " and IdTarifa = " + idTarifa : string.Empty));
                decimal precioOfertaFinal = 0;
                decimal precioOfertaFinal2 = 0;

                if (precioOfertas.Length > 0)
                {
                    // A DBNull final offer fails to parse, so that offer column is left out of the
                    // update.
                    if (decimal.TryParse(Convert.ToString(precioOfertas[0]["PrecioOfertaFinal"]), out precioOfertaFinal))
                    {
                        strSqlOferta = ", PrecioOferta = ?PrecioOferta";
                    }

                    if (decimal.TryParse(Convert.ToString(precioOfertas[0]["PrecioOfertaFinal2"]),
                        out precioOfertaFinal2))
                    {
                        strSqlOferta2 = ", PrecioOferta2 = ?PrecioOferta2";
                    }
                }

                // Update de la tabla dat_articulo o dat_tarifa
                if (!string.IsNullOrEmpty(strSql) || !string.IsNullOrEmpty(strSqlOferta) || !string.IsNullOrEmpty(strSqlOferta2))
                {
                    // Every ?name placeholder must have a parameter of the same name added below.
                    // That is why colModificar is used both as the column name and as the
                    // parameter name.
                    strSql = "update " + tabla + " set Modificado=1, Operacion='M'" + strSql + strSqlSinIVA +
                             strSqlOferta + strSqlOferta2 + " where IdArticulo = ?IdArticulo and IdEmpresa = ?IdEmpresa";

                    if (destino == DESTINO.TARIFAS)
                    {
                        strSql += " and IdTarifa = ?IdTarifa";
                    }

                    strSql = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSql);

                    var command = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSql);

                    AccesoDatosGenerico.LimpiarParametros(command);
                    AccesoDatosGenerico.AddParametro(command, "IdArticulo", idArticulo);
                    AccesoDatosGenerico.AddParametro(command, "IdEmpresa", Globales.IdEmpresa);

                    // colModificar is PrecioConIVA or PrecioSinIVA. Either way it receives
                    // PrecioFinal, the value computed for that case.
                    if (!string.IsNullOrEmpty(colModificar))
                    {
                        AccesoDatosGenerico.AddParametro(command, colModificar, precioFinal);
                    }

                    if (!string.IsNullOrEmpty(strSqlSinIVA))
                    {
                        AccesoDatosGenerico.AddParametro(command, "PrecioSinIVA", precioSinIVA);
                    }

                    if (!string.IsNullOrEmpty(strSqlOferta))
                    {
                        AccesoDatosGenerico.AddParametro(command, "PrecioOferta", precioOfertaFinal);
                    }

                    if (!string.IsNullOrEmpty(strSqlOferta2))
                    {
                        AccesoDatosGenerico.AddParametro(command, "PrecioOferta2", precioOfertaFinal2);
                    }

                    if (destino == DESTINO.TARIFAS)
                    {
                        AccesoDatosGenerico.AddParametro(command, "IdTarifa", idTarifa);
                    }

                    command.ExecuteNonQuery();
                }


                // Actualizar los precios de los segmentos
                DataRow[] filasSegmentos = ds.Tables[2].Select("IdArticulo = " + idArticulo +
                    (destino == DESTINO.TARIFAS ? " and IdTarifa = " + idTarifa : string.Empty));

                foreach (DataRow drSegmento in filasSegmentos)
                {
                    decimal precioSegmento = 0;

                    if (decimal.TryParse(Convert.ToString(drSegmento["PrecioFinalSegmento"]), out precioSegmento))
                    {
                        var strSqlSegmento = "update " + tabla +
                                             "_segmentos set Precio = ?Precio, Modificado = 1, Operacion = 'M' where IdArticulo = ?IdArticulo and " +
                                             "IdSegmento = ?IdSegmento and IdEmpresa = ?IdEmpresa";

                        if (destino == DESTINO.TARIFAS)
                        {
                            strSqlSegmento += " and IdTarifa = ?IdTarifa";
                        }

                        strSqlSegmento = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSqlSegmento);


                        var command = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection,
                            strSqlSegmento);

                        AccesoDatosGenerico.LimpiarParametros(command);
                        AccesoDatosGenerico.AddParametro(command, "IdArticulo", idArticulo);
                        AccesoDatosGenerico.AddParametro(command, "IdSegmento", drSegmento["IdSegmento"]);
                        AccesoDatosGenerico.AddParametro(command, "IdEmpresa", Globales.IdEmpresa);

                        if (destino == DESTINO.TARIFAS)
                        {
                            AccesoDatosGenerico.AddParametro(command, "IdTarifa", idTarifa);
                        }

                        AccesoDatosGenerico.AddParametro(command, "Precio", precioSegmento);

                        command.ExecuteNonQuery();
                    }
                }

                // Step is 1, so the bar moves one unit per marked row and ends at totalRegistros.
                progressBar.PerformStep();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Negative handles are group rows. Their child handles are walked recursively, so marking
        /// a group marks every data row under it, including nested groups. Non-negative handles are
        /// data rows, and the flag is written straight into the underlying DataRow.
        /// </summary>
        private void MarcarFilasSeleccionadas(bool marcar, int[] filas)
        {
            foreach (int rowHandle in filas)
            {
                if (rowHandle < 0)
                {
                    var cantidadHijos = grvPrevisualizacion.GetChildRowCount(rowHandle);
                    for (var rowHandleChildren = 0; rowHandleChildren < cantidadHijos; rowHandleChildren++)
                    {
                        var rowHandleFilaHijo = grvPrevisualizacion.GetChildRowHandle(rowHandle, rowHandleChildren);
                        MarcarFilasSeleccionadas(marcar, new[] {rowHandleFilaHijo});
                    }
                }
                else
                {
                    ((DataRowView) grvPrevisualizacion.GetRow(rowHandle)).Row["Marcado"] = marcar;
                }
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// DialogResult is set before saving, so the caller sees OK even if the save loop stops
        /// partway.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            GrabarModificacionesPrecio();
            Close();
        }

        /// <summary>
        /// Acts on the highlighted rows, not on the check column; unmarking uses the same path with
        /// false.
        /// </summary>
        private void btnMarcar_Click(object sender, EventArgs e)
        {
            int[] filasSeleccionadas = grvPrevisualizacion.GetSelectedRows();
            MarcarFilasSeleccionadas(true, filasSeleccionadas);
            grdPrevisualizacion.Focus();
        }

        private void btnDesmarcar_Click(object sender, EventArgs e)
        {
            int[] filasSeleccionadas = grvPrevisualizacion.GetSelectedRows();
            MarcarFilasSeleccionadas(false, filasSeleccionadas);
            grdPrevisualizacion.Focus();
        }

        /// <summary>
        /// Only selects rows; the user still has to press Marcar or Desmarcar to change the flags.
        /// </summary>
        private void btnSeleccionarTodo_Click(object sender, EventArgs e)
        {
            grvPrevisualizacion.SelectAll();
            grdPrevisualizacion.Focus();
        }

        /// <summary>
        /// Runs after both accept and cancel, and overwrites the layout file that CargarGrid
        /// restored for this destination.
        /// </summary>
        private void FrmPrevCambioPrecios_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (destino == DESTINO.ARTICULOS)
            {
                grvPrevisualizacion.SaveLayoutToXml(rutaConfigPrevArticulos, OptionsLayoutBase.FullLayout);
            }
            else if (destino == DESTINO.TARIFAS)
            {
                grvPrevisualizacion.SaveLayoutToXml(rutaConfigPrevTarifas, OptionsLayoutBase.FullLayout);
            }
        }

        private void progressBar_CustomDisplayText(object sender,
            DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // Shows the current position over the total, for example "3 / 10", instead of a
            // percentage.
            e.DisplayText = e.Value + " / " + totalRegistros;
        }

        /// <summary>
        /// Attached only for rates. "T" and "O" get translated captions, and any other TipoTarifa
        /// value is shown unchanged.
        /// </summary>
        private void grvPrevisualizacion_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.Name == "TipoTarifa")
            {
                // Si la columna es TipoTarifa, traducirla
                if (Convert.ToString(e.Value) == "T")
                {
                    e.DisplayText = AccesoMensajes.ObtenerTraduccion("dat_tarifa_rbtTarifa");
                }
                else if (Convert.ToString(e.Value) == "O")
                {
                    e.DisplayText = AccesoMensajes.ObtenerTraduccion("dat_tarifa_rbtOferta");
                }
            }
        }

        /// <summary>
        /// Colours rows whose TipoTarifa is "O" by their date range. Green means the current time
        /// is between the two dates, blue means both dates are in the future with the end after the
        /// start, and red covers every other case. All other rows and group rows are plain white.
        /// </summary>
        private void grvPrevisualizacion_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                GridView vista = (GridView) sender;
                DataRowView rowView = (DataRowView) vista.GetRow(e.RowHandle);

                if (rowView != null && "O".Equals(Convert.ToString(rowView.Row["TipoTarifa"])))
                {
                    // Limpiar el guión de las fechas en el caso de que haya sido corregido
                    if (Convert.ToString(rowView.Row["FechaInicio"]).Contains("-"))
                    {
                        // This writes into the bound DataRow, so the cleaned text stays in the
                        // data, not just in the painted row.
                        rowView.Row["FechaInicio"] =
                            Convert.ToString(rowView.Row["FechaInicio"]).Replace("-", string.Empty);
                    }

                    if (Convert.ToString(rowView.Row["FechaFin"]).Contains("-"))
                    {
                        rowView.Row["FechaFin"] =
                            Convert.ToString(rowView.Row["FechaFin"]).Replace("-", string.Empty);
                    }

                    // Parses with the current culture; text that cannot be parsed leaves the row
                    // red.
                    DateTime fechaInicio;
                    DateTime fechaFin;
                    bool fechasValidas = DateTime.TryParse(Convert.ToString(rowView.Row["FechaInicio"]), out fechaInicio)
                                         & DateTime.TryParse(Convert.ToString(rowView.Row["FechaFin"]), out fechaFin);
                    if (fechasValidas && fechaInicio <= DateTime.Now && fechaFin >= DateTime.Now)
                    {
                        e.Appearance.BackColor = Color.White;
                        e.Appearance.BackColor2 = Color.LightGreen;
                        e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
                    }
                    else if (fechasValidas && fechaInicio > DateTime.Now && fechaFin > DateTime.Now && fechaFin > fechaInicio)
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
        /// Pending painting is processed first, and only then is the form made visible, so it
        /// appears already drawn.
        /// </summary>
        private void FrmPrevCambioPrecios_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            Opacity = 1;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(frmPrevCambioPrecios));
            this.grvOfertas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.PrecioOferta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PrecioOferta2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PrecioOfertaFinal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PrecioOfertaFinal2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdPrevisualizacion = new DevExpress.XtraGrid.GridControl();
            this.grvPreciosSegmentos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Cantidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Precio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PrecioFinalSegmento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grvPrevisualizacion = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Marcado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.PrecioFinal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnMarcar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnDesmarcar = new DevExpress.XtraEditors.SimpleButton();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnSeleccionarTodo = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize) (this.grvOfertas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.grdPrevisualizacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.grvPreciosSegmentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.grvPrevisualizacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.riChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grvOfertas
            // 
            this.grvOfertas.Appearance.ColumnFilterButton.Font =
                new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                    ((byte) (0)));
            this.grvOfertas.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.grvOfertas.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.grvOfertas.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.grvOfertas.Appearance.DetailTip.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.DetailTip.Options.UseFont = true;
            this.grvOfertas.Appearance.Empty.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.Empty.Options.UseFont = true;
            this.grvOfertas.Appearance.EvenRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.EvenRow.Options.UseFont = true;
            this.grvOfertas.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.FilterCloseButton.Options.UseFont = true;
            this.grvOfertas.Appearance.FilterPanel.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.FilterPanel.Options.UseFont = true;
            this.grvOfertas.Appearance.FixedLine.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.FixedLine.Options.UseFont = true;
            this.grvOfertas.Appearance.FocusedCell.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.FocusedCell.Options.UseFont = true;
            this.grvOfertas.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.FocusedRow.Options.UseFont = true;
            this.grvOfertas.Appearance.FooterPanel.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.FooterPanel.Options.UseFont = true;
            this.grvOfertas.Appearance.GroupButton.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.GroupButton.Options.UseFont = true;
            this.grvOfertas.Appearance.GroupFooter.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.GroupFooter.Options.UseFont = true;
            this.grvOfertas.Appearance.GroupPanel.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.GroupPanel.Options.UseFont = true;
            this.grvOfertas.Appearance.GroupRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.GroupRow.Options.UseFont = true;
            this.grvOfertas.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.HeaderPanel.Options.UseFont = true;
            this.grvOfertas.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.HideSelectionRow.Options.UseFont = true;
            this.grvOfertas.Appearance.HorzLine.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.HorzLine.Options.UseFont = true;
            this.grvOfertas.Appearance.OddRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.OddRow.Options.UseFont = true;
            this.grvOfertas.Appearance.Preview.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.Preview.Options.UseFont = true;
            this.grvOfertas.Appearance.Row.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.Row.Options.UseFont = true;
            this.grvOfertas.Appearance.RowSeparator.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.RowSeparator.Options.UseFont = true;
            this.grvOfertas.Appearance.SelectedRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.SelectedRow.Options.UseFont = true;
            this.grvOfertas.Appearance.TopNewRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.TopNewRow.Options.UseFont = true;
            this.grvOfertas.Appearance.VertLine.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.VertLine.Options.UseFont = true;
            this.grvOfertas.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 9F);
            this.grvOfertas.Appearance.ViewCaption.Options.UseFont = true;
            this.grvOfertas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                this.PrecioOferta,
                this.PrecioOferta2,
                this.PrecioOfertaFinal,
                this.PrecioOfertaFinal2
            });
            this.grvOfertas.DetailHeight = 1000;
            this.grvOfertas.GridControl = this.grdPrevisualizacion;
            this.grvOfertas.Name = "grvOfertas";
            this.grvOfertas.OptionsCustomization.AllowGroup = false;
            this.grvOfertas.OptionsMenu.EnableColumnMenu = false;
            this.grvOfertas.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvOfertas.OptionsView.ColumnAutoWidth = false;
            this.grvOfertas.OptionsView.RowAutoHeight = true;
            this.grvOfertas.OptionsView.ShowDetailButtons = false;
            this.grvOfertas.OptionsView.ShowGroupPanel = false;
            // 
            // PrecioOferta
            // 
            this.PrecioOferta.Caption = "gridColumn1";
            this.PrecioOferta.FieldName = "PrecioOferta";
            this.PrecioOferta.Name = "PrecioOferta";
            this.PrecioOferta.OptionsColumn.AllowEdit = false;
            this.PrecioOferta.OptionsColumn.AllowFocus = false;
            this.PrecioOferta.Visible = true;
            this.PrecioOferta.VisibleIndex = 0;
            // 
            // PrecioOferta2
            // 
            this.PrecioOferta2.Caption = "gridColumn1";
            this.PrecioOferta2.FieldName = "PrecioOferta2";
            this.PrecioOferta2.Name = "PrecioOferta2";
            this.PrecioOferta2.OptionsColumn.AllowEdit = false;
            this.PrecioOferta2.OptionsColumn.AllowFocus = false;
            this.PrecioOferta2.Visible = true;
            this.PrecioOferta2.VisibleIndex = 1;
            // 
            // PrecioOfertaFinal
            // 
            this.PrecioOfertaFinal.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.PrecioOfertaFinal.AppearanceCell.BackColor2 = System.Drawing.Color.LightGray;
            this.PrecioOfertaFinal.AppearanceCell.Font =
                new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                    ((byte) (0)));
            this.PrecioOfertaFinal.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.PrecioOfertaFinal.AppearanceCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.PrecioOfertaFinal.AppearanceCell.Options.UseBackColor = true;
            this.PrecioOfertaFinal.AppearanceCell.Options.UseFont = true;
            this.PrecioOfertaFinal.AppearanceCell.Options.UseForeColor = true;
            this.PrecioOfertaFinal.Caption = "Precio oferta final";
            this.PrecioOfertaFinal.FieldName = "PrecioOfertaFinal";
            this.PrecioOfertaFinal.Name = "PrecioOfertaFinal";
            this.PrecioOfertaFinal.OptionsColumn.AllowEdit = false;
            this.PrecioOfertaFinal.OptionsColumn.AllowFocus = false;
            this.PrecioOfertaFinal.Visible = true;
            this.PrecioOfertaFinal.VisibleIndex = 2;
            // 
            // PrecioOfertaFinal2
            // 
            this.PrecioOfertaFinal2.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.PrecioOfertaFinal2.AppearanceCell.BackColor2 = System.Drawing.Color.LightGray;
            this.PrecioOfertaFinal2.AppearanceCell.Font =
                new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                    ((byte) (0)));
            this.PrecioOfertaFinal2.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.PrecioOfertaFinal2.AppearanceCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.PrecioOfertaFinal2.AppearanceCell.Options.UseBackColor = true;
            this.PrecioOfertaFinal2.AppearanceCell.Options.UseFont = true;
            this.PrecioOfertaFinal2.AppearanceCell.Options.UseForeColor = true;
            this.PrecioOfertaFinal2.Caption = "Precio oferta final 2";
            this.PrecioOfertaFinal2.FieldName = "PrecioOfertaFinal2";
            this.PrecioOfertaFinal2.Name = "PrecioOfertaFinal2";
            this.PrecioOfertaFinal2.OptionsColumn.AllowEdit = false;
            this.PrecioOfertaFinal2.OptionsColumn.AllowFocus = false;
            this.PrecioOfertaFinal2.Visible = true;
            this.PrecioOfertaFinal2.VisibleIndex = 3;
            // 
            // grdPrevisualizacion
            // 
            this.grdPrevisualizacion.Anchor =
                ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top |
                                                          System.Windows.Forms.AnchorStyles.Bottom)
                                                         | System.Windows.Forms.AnchorStyles.Left)
                                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPrevisualizacion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            gridLevelNode1.LevelTemplate = this.grvOfertas;
            gridLevelNode1.RelationName = "Level1";
            gridLevelNode2.LevelTemplate = this.grvPreciosSegmentos;
            gridLevelNode2.RelationName = "Level2";
            this.grdPrevisualizacion.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[]
            {
                gridLevelNode1,
                gridLevelNode2
            });
            this.grdPrevisualizacion.Location = new System.Drawing.Point(0, 0);
            this.grdPrevisualizacion.LookAndFeel.SkinName = "Black";
            this.grdPrevisualizacion.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdPrevisualizacion.MainView = this.grvPrevisualizacion;
            this.grdPrevisualizacion.Name = "grdPrevisualizacion";
            this.grdPrevisualizacion.Size = new System.Drawing.Size(778, 518);
            this.grdPrevisualizacion.TabIndex = 4;
            this.grdPrevisualizacion.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
                this.grvPreciosSegmentos,
                this.grvPrevisualizacion,
                this.grvOfertas
            });
            // 
            // grvPreciosSegmentos
            // 
            this.grvPreciosSegmentos.Appearance.ColumnFilterButton.Font =
                new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                    ((byte) (0)));
            this.grvPreciosSegmentos.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.ColumnFilterButtonActive.Font =
                new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                    ((byte) (0)));
            this.grvPreciosSegmentos.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.DetailTip.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.DetailTip.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.Empty.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.Empty.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.EvenRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.EvenRow.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.FilterCloseButton.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.FilterPanel.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.FilterPanel.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.FixedLine.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.FixedLine.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.FocusedCell.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.FocusedCell.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.FocusedRow.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.FooterPanel.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.FooterPanel.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.GroupButton.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.GroupButton.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.GroupFooter.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.GroupFooter.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.GroupPanel.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.GroupPanel.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.GroupRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.GroupRow.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.HeaderPanel.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.HideSelectionRow.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.HorzLine.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.HorzLine.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.OddRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.OddRow.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.Preview.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.Preview.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.Row.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.Row.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.Row.Options.UseTextOptions = true;
            this.grvPreciosSegmentos.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grvPreciosSegmentos.Appearance.RowSeparator.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.RowSeparator.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.SelectedRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.SelectedRow.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.TopNewRow.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.TopNewRow.Options.UseFont = true;
            this.grvPreciosSegmentos.Appearance.VertLine.Font = new System.Drawing.Font("Arial", 9F);
            this.grvPreciosSegmentos.Appearance.VertLine.Options.UseFont = true;
            this.grvPreciosSegmentos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                this.Cantidad,
                this.Precio,
                this.PrecioFinalSegmento
            });
            this.grvPreciosSegmentos.DefaultRelationIndex = 1;
            this.grvPreciosSegmentos.DetailHeight = 1000;
            this.grvPreciosSegmentos.GridControl = this.grdPrevisualizacion;
            this.grvPreciosSegmentos.Name = "grvPreciosSegmentos";
            this.grvPreciosSegmentos.OptionsCustomization.AllowGroup = false;
            this.grvPreciosSegmentos.OptionsMenu.EnableColumnMenu = false;
            this.grvPreciosSegmentos.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvPreciosSegmentos.OptionsView.ColumnAutoWidth = false;
            this.grvPreciosSegmentos.OptionsView.RowAutoHeight = true;
            this.grvPreciosSegmentos.OptionsView.ShowDetailButtons = false;
            this.grvPreciosSegmentos.OptionsView.ShowGroupPanel = false;
            // 
            // Cantidad
            // 
            this.Cantidad.Caption = "Cantidad";
            this.Cantidad.FieldName = "Cantidad";
            this.Cantidad.Name = "Cantidad";
            this.Cantidad.OptionsColumn.AllowEdit = false;
            this.Cantidad.OptionsColumn.AllowFocus = false;
            this.Cantidad.Visible = true;
            this.Cantidad.VisibleIndex = 0;
            this.Cantidad.Width = 100;
            // 
            // Precio
            // 
            this.Precio.Caption = "Precio";
            this.Precio.FieldName = "Precio";
            this.Precio.Name = "Precio";
            this.Precio.OptionsColumn.AllowEdit = false;
            this.Precio.OptionsColumn.AllowFocus = false;
            this.Precio.Visible = true;
            this.Precio.VisibleIndex = 1;
            this.Precio.Width = 100;
            // 
            // PrecioFinalSegmento
            // 
            this.PrecioFinalSegmento.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.PrecioFinalSegmento.AppearanceCell.BackColor2 = System.Drawing.Color.LightGray;
            this.PrecioFinalSegmento.AppearanceCell.Font =
                new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                    ((byte) (0)));
            this.PrecioFinalSegmento.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.PrecioFinalSegmento.AppearanceCell.GradientMode =
                System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.PrecioFinalSegmento.AppearanceCell.Options.UseBackColor = true;
            this.PrecioFinalSegmento.AppearanceCell.Options.UseFont = true;
            this.PrecioFinalSegmento.AppearanceCell.Options.UseForeColor = true;
            this.PrecioFinalSegmento.Caption = "Precio final";
            this.PrecioFinalSegmento.FieldName = "PrecioFinalSegmento";
            this.PrecioFinalSegmento.Name = "PrecioFinalSegmento";
            this.PrecioFinalSegmento.OptionsColumn.AllowEdit = false;
            this.PrecioFinalSegmento.OptionsColumn.AllowFocus = false;
            this.PrecioFinalSegmento.Visible = true;
            this.PrecioFinalSegmento.VisibleIndex = 2;
            this.PrecioFinalSegmento.Width = 100;
            // 
            // grvPrevisualizacion
            // 
            this.grvPrevisualizacion.Appearance.ColumnFilterButton.Font =
                new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                    System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.grvPrevisualizacion.Appearance.ColumnFilterButtonActive.Font =
                new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.DetailTip.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.Empty.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.EvenRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.FilterPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.FixedLine.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.FocusedCell.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.FooterPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.GroupButton.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.GroupFooter.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.GroupPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.GroupRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.HorzLine.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.OddRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.Preview.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.Row.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.RowSeparator.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.SelectedRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.TopNewRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Appearance.VertLine.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvPrevisualizacion.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                this.Marcado,
                this.PrecioFinal
            });
            this.grvPrevisualizacion.GridControl = this.grdPrevisualizacion;
            this.grvPrevisualizacion.Name = "grvPrevisualizacion";
            this.grvPrevisualizacion.OptionsSelection.MultiSelect = true;
            // 
            // Marcado
            // 
            this.Marcado.Caption = "Marcado";
            this.Marcado.ColumnEdit = this.riChk;
            this.Marcado.FieldName = "Marcado";
            this.Marcado.Name = "Marcado";
            this.Marcado.Visible = true;
            this.Marcado.VisibleIndex = 0;
            this.Marcado.Width = 61;
            // 
            // riChk
            // 
            this.riChk.AutoHeight = false;
            this.riChk.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.riChk.Name = "riChk";
            this.riChk.PictureChecked = ((System.Drawing.Image) (resources.GetObject("riChk.PictureChecked")));
            this.riChk.PictureUnchecked = ((System.Drawing.Image) (resources.GetObject("riChk.PictureUnchecked")));
            // 
            // PrecioFinal
            // 
            this.PrecioFinal.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.PrecioFinal.AppearanceCell.BackColor2 = System.Drawing.Color.Silver;
            this.PrecioFinal.AppearanceCell.Font =
                new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.PrecioFinal.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.PrecioFinal.AppearanceCell.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.PrecioFinal.AppearanceCell.Options.UseBackColor = true;
            this.PrecioFinal.AppearanceCell.Options.UseFont = true;
            this.PrecioFinal.AppearanceCell.Options.UseForeColor = true;
            this.PrecioFinal.Caption = "Precio final";
            this.PrecioFinal.FieldName = "PrecioFinal";
            this.PrecioFinal.Name = "PrecioFinal";
            this.PrecioFinal.OptionsColumn.AllowEdit = false;
            this.PrecioFinal.OptionsColumn.AllowFocus = false;
            this.PrecioFinal.Visible = true;
            this.PrecioFinal.VisibleIndex = 1;
            // 
            // btnMarcar
            // 
            this.btnMarcar.Anchor =
                ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom |
                                                       System.Windows.Forms.AnchorStyles.Left)));
            this.btnMarcar.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnMarcar.Appearance.Options.UseFont = true;
            this.btnMarcar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMarcar.Image = global::Mantenimientos.Properties.Resources.marcar;
            this.btnMarcar.Location = new System.Drawing.Point(12, 524);
            this.btnMarcar.LookAndFeel.SkinName = "Black";
            this.btnMarcar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnMarcar.Name = "btnMarcar";
            this.btnMarcar.Size = new System.Drawing.Size(139, 42);
            this.btnMarcar.TabIndex = 0;
            this.btnMarcar.Text = "Marcar";
            this.btnMarcar.Click += new System.EventHandler(this.btnMarcar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor =
                ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom |
                                                       System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Image = global::Mantenimientos.Properties.Resources.delete2;
            this.btnCancelar.Location = new System.Drawing.Point(627, 524);
            this.btnCancelar.LookAndFeel.SkinName = "Black";
            this.btnCancelar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(139, 42);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor =
                ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom |
                                                       System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnAceptar.Appearance.Options.UseFont = true;
            this.btnAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAceptar.Image = global::Mantenimientos.Properties.Resources.check2;
            this.btnAceptar.Location = new System.Drawing.Point(482, 524);
            this.btnAceptar.LookAndFeel.SkinName = "Black";
            this.btnAceptar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(139, 42);
            this.btnAceptar.TabIndex = 3;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnDesmarcar
            // 
            this.btnDesmarcar.Anchor =
                ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom |
                                                       System.Windows.Forms.AnchorStyles.Left)));
            this.btnDesmarcar.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnDesmarcar.Appearance.Options.UseFont = true;
            this.btnDesmarcar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDesmarcar.Image = global::Mantenimientos.Properties.Resources.desmarcar;
            this.btnDesmarcar.Location = new System.Drawing.Point(157, 524);
            this.btnDesmarcar.LookAndFeel.SkinName = "Black";
            this.btnDesmarcar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnDesmarcar.Name = "btnDesmarcar";
            this.btnDesmarcar.Size = new System.Drawing.Size(139, 42);
            this.btnDesmarcar.TabIndex = 2;
            this.btnDesmarcar.Text = "Desmarcar";
            this.btnDesmarcar.Click += new System.EventHandler(this.btnDesmarcar_Click);
            // 
            // progressBar
            // 
            this.progressBar.Anchor =
                ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom |
                                                       System.Windows.Forms.AnchorStyles.Left)));
            this.progressBar.Location = new System.Drawing.Point(12, 524);
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.progressBar.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.progressBar.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.progressBar.Properties.LookAndFeel.SkinName = "Black";
            this.progressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.progressBar.Properties.PercentView = false;
            this.progressBar.Properties.ShowTitle = true;
            this.progressBar.Properties.Step = 1;
            this.progressBar.Size = new System.Drawing.Size(429, 42);
            this.progressBar.TabIndex = 5;
            this.progressBar.Visible = false;
            this.progressBar.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this
                .progressBar_CustomDisplayText);
            // 
            // btnSeleccionarTodo
            // 
            this.btnSeleccionarTodo.Anchor =
                ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom |
                                                       System.Windows.Forms.AnchorStyles.Left)));
            this.btnSeleccionarTodo.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnSeleccionarTodo.Appearance.Options.UseFont = true;
            this.btnSeleccionarTodo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeleccionarTodo.Image = ((System.Drawing.Image) (resources.GetObject("btnSeleccionarTodo.Image")));
            this.btnSeleccionarTodo.Location = new System.Drawing.Point(302, 524);
            this.btnSeleccionarTodo.LookAndFeel.SkinName = "Black";
            this.btnSeleccionarTodo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSeleccionarTodo.Name = "btnSeleccionarTodo";
            this.btnSeleccionarTodo.Size = new System.Drawing.Size(139, 42);
            this.btnSeleccionarTodo.TabIndex = 6;
            this.btnSeleccionarTodo.Text = "Seleccionar todo";
            this.btnSeleccionarTodo.Click += new System.EventHandler(this.btnSeleccionarTodo_Click);
            // 
            // frmPrevCambioPrecios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(778, 578);
            this.ControlBox = false;
            this.Controls.Add(this.grdPrevisualizacion);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnMarcar);
            this.Controls.Add(this.btnDesmarcar);
            this.Controls.Add(this.btnSeleccionarTodo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmPrevCambioPrecios";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.FrmPrevCambioPrecios_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPrevCambioPrecios_FormClosed);
            ((System.ComponentModel.ISupportInitialize) (this.grvOfertas)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.grdPrevisualizacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.grvPreciosSegmentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.grvPrevisualizacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.riChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
