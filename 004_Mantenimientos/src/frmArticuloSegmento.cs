/*
 * Loads one item's segments of one offer type for the current company into a DataTable bound to
 * the grid. The user can add up to three rows, delete the selected rows and save, which rebuilds
 * the stored rows with a single multi-statement batch. dtOfertasTramos is the shared state:
 * CargarGrid fills it and scales weight values up by 1000, the add and delete handlers edit it,
 * and btnAceptar_Click reads it back, scales it down and writes it. bHayCambios records any edit,
 * so Cancel asks before discarding and Save skips the database when nothing changed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using GarbeLor;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Mask;
using System.Threading;
using Resizer;

namespace Mantenimientos
{
    /// <summary>
    /// Pantalla para la gestión de los segmentos del Precio por segmento y Género por segmento.
    /// </summary>
    public partial class frmArticuloSegmento : GarbeLor.OtherControls.Form
    {
        #region Miembros Privados

        // Variables
        private int iIdArticulo;
        /// <summary>
        /// Only ever compared as a string against "2". That value turns on the x1000 scaling of
        /// quantities and the PesoSN mask; any other value, including null, takes the Peso mask and
        /// no scaling.
        /// </summary>
        private object iTipoArticulo; // Tipo de Artículo
        /// <summary>
        /// Chooses the title, the second column's caption and mask, and is the IdTipo filter in
        /// every query. Values other than 1 or 2 leave the designer title and the masks unchanged.
        /// </summary>
        private int iIdTipoOferta; // 1 - Precio por Tramo o 2 - Género por Tramo
        /// <summary>
        /// Next IdSegmento to hand out. It is set to MAX+1 at load and bumped for each added row,
        /// and it is never lowered by deletions, so ids are not reused while the form is open.
        /// </summary>
        private int iProximoId;
        /// <summary>
        /// One row per segment with IdSegmento, Cantidad and Precio, holding the display-scale
        /// values for as long as the form is open.
        /// </summary>
        private DataTable dtOfertasTramos;

        /// <summary>
        /// Set by add, delete and cell edit; cleared only on the save path.
        /// </summary>
        private bool bHayCambios;

        private char separadorDecimal = ' ';

        #endregion

        #region Constructor

        public frmArticuloSegmento(int _IdArticulo, int _IdTipoOferta, char _separadorDecimal, object _tipoArticulo)
        {
            this.InitializeComponent();

            this.iIdArticulo = _IdArticulo;
            this.iIdTipoOferta = _IdTipoOferta;
            this.separadorDecimal = _separadorDecimal;
            this.iTipoArticulo = _tipoArticulo;

            Formato.Estilos.ObtenerDecimalesImporte();
            Formato.Estilos.ObtenerDecimalesPeso();
        }

        #endregion

        #region Miembros Privados

        /// <summary>
        /// Método que se encarga de traducir toda la interfaz.
        /// </summary>
        private void TraducirPantalla()
        {
            // Any other type keeps the designer caption.
            switch (iIdTipoOferta)
            {
                case 1:
                    this.lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("_PrecioPorSegmento").ToUpper();
                    break;
                case 2:
                    this.lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("_RegaloPorSegmento").ToUpper();
                    break;
            }

            this.btnNuevo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("_add");
            this.btnBorrar.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("sys_seg_ventana_Borrar");
        }

        private void TraducirColumnas()
        {
            string mascaraPeso = string.Empty;
            if (Convert.ToString(this.iTipoArticulo) == "2")
            {
                mascaraPeso = FuncionesGenerales.GetMascara(FuncionesGenerales.TipoMascara.PesoSN);
            }
            else
            {
                mascaraPeso = FuncionesGenerales.GetMascara(FuncionesGenerales.TipoMascara.Peso);
            }

            // Both types use the weight mask for Cantidad and differ only in the second column:
            // type 1 edits a price with the amount mask, type 2 edits a free quantity with the
            // same mask as Cantidad. Key filtering is attached only in these two branches, and
            // only once per Load.
            if (iIdTipoOferta == 1)
            {
                this.gcCantidad.Caption = AccesoMensajes.ObtenerTraduccion("columnLPeso");
                this.gcPrecio.Caption = AccesoMensajes.ObtenerTraduccion("_precio"); ;

                this.riCalculadoraCantidad.EditMask = mascaraPeso;
                this.riCalculadoraCantidad.KeyPress += new KeyPressEventHandler(this.ctrlNumerico_KeyPress);

                this.riCalculadoraPrecio.EditMask = FuncionesGenerales.GetMascara(FuncionesGenerales.TipoMascara.Importe);
                this.riCalculadoraPrecio.KeyPress += new KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            }
            else if (iIdTipoOferta == 2)
            {
                this.gcCantidad.Caption = AccesoMensajes.ObtenerTraduccion("columnLPeso");
                this.gcPrecio.Caption = AccesoMensajes.ObtenerTraduccion("_cantidadGratis"); ;

                this.riCalculadoraCantidad.EditMask = mascaraPeso;
                this.riCalculadoraCantidad.KeyPress += new KeyPressEventHandler(this.ctrlNumerico_KeyPress);

                this.riCalculadoraPrecio.EditMask = mascaraPeso;
                this.riCalculadoraPrecio.KeyPress += new KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            }
        }

        /// <summary>
        /// Método que se encarga de calcular el próximo identificador de segmento.
        /// </summary>
        private void CalcularProximoId()
        {
            // With no stored rows MAX returns NULL, which converts to an empty string, so TryParse
            // leaves 0 and the first new id becomes 1. Stored ids 1 and 2 give 3.
            string _sqlSegmentoArticulo = "SELECT MAX(IdSegmento) FROM dat_articulo_segmentos WHERE IdArticulo=" + this.iIdArticulo +
                " AND IdTipo=" + this.iIdTipoOferta + " AND IdEmpresa = " + GarbeLor.Globales.IdEmpresa;
            int.TryParse(Convert.ToString(GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, _sqlSegmentoArticulo)), out iProximoId);
            iProximoId++;
        }

        /// <summary>
        /// Método que se encarga de cargar el grid con los datos de la oferta seleccionada.
        /// </summary>
        private void CargarGrid()
        {
            // Ordered by IdSegmento so tiers show in the order they were created.
            string _sqlOfertas = "SELECT IdSegmento, Cantidad, Precio FROM dat_articulo_segmentos WHERE IdArticulo = " + this.iIdArticulo +
                " AND IdTipo = " + this.iIdTipoOferta + " AND IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " ORDER BY IdSegmento";
            this.dtOfertasTramos = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, _sqlOfertas).Tables[0];

            // The table is bound before scaling, so the writes below go through the bound table
            // and the grid shows the scaled values.
            this.grdOferta.DataSource = dtOfertasTramos;

            //Tratamiento peso
            if (Convert.ToString(this.iTipoArticulo) == "2")
            {
                // Example: a stored Cantidad of 0.250 is shown as 250. A value that cannot be
                // parsed becomes 0, because TryParse writes 0 on failure.
                double _peso = 0;
                double _precio = 0;
                for (int i = 0; i < dtOfertasTramos.Rows.Count; i++)
                {
                    double.TryParse(Convert.ToString(dtOfertasTramos.Rows[i]["Cantidad"]), out _peso);
                    dtOfertasTramos.Rows[i]["Cantidad"] = _peso * 1000;

                    // Precio holds a quantity only for type 2, so a type-1 price is left unscaled.
                    if (iIdTipoOferta == 2)
                    {
                        double.TryParse(Convert.ToString(dtOfertasTramos.Rows[i]["Precio"]), out _precio);
                        dtOfertasTramos.Rows[i]["Precio"] = _precio * 1000;
                    }
                }
            }

            //Caso del máximo de registros
            if (this.grvOferta.RowCount == 3)
            {
                btnNuevo.Enabled = false;
            }

            //Caso para deshabilitar el botón de borrar si no hay segmentos
            if (this.grvOferta.RowCount == 0)
            {
                btnBorrar.Enabled = false;
            }
        }

        /// <summary>
        /// Controlador del botón Cancel.
        /// </summary>
        private void bCancelar_Click(object sender, EventArgs e)
        {
            if (GarbeLor.Globales.Config.PitidosAplicacion)
            {
                Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
            }

            // Closes at once when there are no edits; answering No keeps the form open with its
            // edits.
            if (bHayCambios == true)
            {
                if (GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("sePerderanLosCambios"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Escapa un texto para incluirlo entre comillas en una sentencia SQL.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            // Null becomes an empty string; otherwise MySqlHelper.EscapeString escapes quotes and
            // backslashes so the name can sit inside the single-quoted literal.
            return valor == null ? string.Empty : MySql.Data.MySqlClient.MySqlHelper.EscapeString(valor);
        }

        /// <summary>
        /// Controlador del botón Guardar.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                if (GarbeLor.Globales.Config.PitidosAplicacion)
                {
                    Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
                }

                // With no edits no SQL runs and the form just closes.
                if (bHayCambios)
                { 
                    object _iCantidad;
                    object _iPrecio;
                    int iIdSegmento = 0;

                    // Convert.ToString formats with the current culture, so a culture that uses
                    // ',' would write "0,25". Replacing that separator with '.' makes MySQL read
                    // one decimal literal, not two values.
                    char separadorDecimalLocal = Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                    double _iCantidadPeso = 0;
                    double _iPrecioPeso = 0;

                    //Se borran los datos de la oferta
                    string _sqlBorrarOfertasTramosArt = "DELETE FROM dat_articulo_segmentos WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " AND IdArticulo = " + iIdArticulo +
                        " AND IdTipo = " + this.iIdTipoOferta +";";

                    

                    // The per-scale table is cleared too, so removed segments leave no rows there.
                    _sqlBorrarOfertasTramosArt += "DELETE FROM dat_articulo_segmentos_t_b WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " AND IdArticulo = " + iIdArticulo +
                        " AND IdTipo = " + this.iIdTipoOferta + ";";

                    foreach (DataRow _rowArticulo in this.dtOfertasTramos.Rows)
                    {
                        // IdSegmento is kept from the grid, so ids survive a resave and gaps left
                        // by deletions remain.
                        int.TryParse(Convert.ToString(_rowArticulo["IdSegmento"]), out iIdSegmento);
                        _iCantidad = _rowArticulo["Cantidad"];
                        _iPrecio = _rowArticulo["Precio"];

                        //Tratamiento peso
                        if (Convert.ToString(this.iTipoArticulo) == "2")
                        {
                            // Example: 250 shown becomes 0.25 stored; the reverse of the scaling
                            // in CargarGrid.
                            double.TryParse(Convert.ToString(_iCantidad), out _iCantidadPeso);
                            _iCantidad = _iCantidadPeso / 1000;

                            if (iIdTipoOferta == 2)
                            {
                                double.TryParse(Convert.ToString(_iPrecio), out _iPrecioPeso);
                                _iPrecio = _iPrecioPeso / 1000;
                            }
                        }

                        // Example: 0.25 under a ',' culture becomes "0,25" and then "0.25".
                        _iCantidad = Convert.ToString(_iCantidad).Replace(separadorDecimalLocal, '.');
                        _iPrecio = Convert.ToString(_iPrecio).Replace(separadorDecimalLocal, '.');

                        //Se guarda cada uno de los datos de la oferta
                        _sqlBorrarOfertasTramosArt += "INSERT INTO dat_articulo_segmentos (IdArticulo, IdSegmento, IdTipo, Cantidad, Precio, IdEmpresa, Modificado, Operacion, Usuario) " +
                            "VALUES(" + iIdArticulo + ", " + iIdSegmento + ", " + this.iIdTipoOferta + ", " + _iCantidad + ", " + _iPrecio + ", " + GarbeLor.Globales.IdEmpresa + ", 1, 'A', '" + EscaparTexto(GarbeLor.Globales.UsuarioActual.NombreUsuario) + "') ON DUPLICATE KEY UPDATE Cantidad=VALUES(Cantidad), Precio=VALUES(Precio), Operacion='M', Modificado=1;";

                        // Inserts one row per scale taken from dat_balanza, skipping scales marked
                        // modified with Operacion 'B'. With no column list, the SELECT order must
                        // match the table's own columns; here IdTipo comes before IdSegmento.
                        _sqlBorrarOfertasTramosArt += "INSERT INTO dat_articulo_segmentos_t_b SELECT " + iIdArticulo + ", " + this.iIdTipoOferta + ", " + iIdSegmento + ", "
                        + GarbeLor.Globales.IdEmpresa + ", IdTienda, IdBalanza, '1', 'A', '" + EscaparTexto(GarbeLor.Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                    }

                    // If this throws, the catch shows a message and the form stays open with
                    // bHayCambios still true.
                    AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, _sqlBorrarOfertasTramosArt);

                    this.Close();
                }

                // Also reached after a successful save.
                bHayCambios = false;
                this.Close();
            }
            catch (Exception ex)
            {
                // MySQL reports a key clash as "Duplicate entry …". It is matched
                // case-insensitively and shown as the translated _errCantidadRep message; any
                // other error text is shown as is.
                if (ex.Message.ToLower().Contains("duplicate entry"))
                {
                    GarbeLor.CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("_errCantidadRep"));
                }
                else
                {
                    CustomMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Controlador del botón Nuevo.
        /// </summary>
        private void btnNuevo_Click(object sender, EventArgs e)
        {
            if (GarbeLor.Globales.Config.PitidosAplicacion)
            {
                Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
            }

            // Repeats the button's disabled state as a guard.
            if (this.grvOferta.RowCount < 3)
            {
                DataRow dr = dtOfertasTramos.NewRow();
                // Example: after loading ids 1 and 2, adding gives 3; deleting it and adding again
                // gives 4.
                dr["IdSegmento"] = iProximoId;
                iProximoId++;

                // Both columns start at zero, so every new row has values to format on save.
                dr["Cantidad"] = 0;
                dr["Precio"] = 0;

                dtOfertasTramos.Rows.Add(dr);
                this.grvOferta.RefreshData();

                bHayCambios = true;

                //Se habilita el boton por si estaba deshabilitado
                btnBorrar.Enabled = true;

                if (this.grvOferta.RowCount == 3)
                {
                    btnNuevo.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Controlador del botón Borrar.
        /// </summary>
        private void btnBorrar_Click(object sender, EventArgs e)
        {
            if (GarbeLor.Globales.Config.PitidosAplicacion)
            {
                Console.Beep(Convert.ToInt32(GarbeLor.Globales.Config.FrecuenciaPitidos), 80);
            }

            // Returns row handles, which shift as rows are removed.
            int[] filaSelecc = this.grvOferta.GetSelectedRows();

            if (filaSelecc.Length != 0)
            {
                int[] iTMP = new int[filaSelecc.Length];
                int i = 0;

                // Copies the handles in reverse so the later rows are removed first and the
                // earlier handles still point at the right rows. Example: handles 0 and 2 are
                // removed as 2, then 0.
                for (int x = filaSelecc.Length - 1; x >= 0; x--)
                {
                    iTMP[i] = filaSelecc[x];
                    i++;
                }

                foreach (int iFilaBorrar in iTMP)
                {
                    // The DataRow is fetched while the handle is still valid, before the row is
                    // unselected and removed.
                    DataRow row = this.grvOferta.GetDataRow(iFilaBorrar);

                    this.grvOferta.UnselectRow(iFilaBorrar);

                    dtOfertasTramos.Rows.Remove(row);
                }

                // Clears the row states of the remaining rows; the removed rows are already out of
                // Rows.
                dtOfertasTramos.AcceptChanges();

                this.grvOferta.RefreshData();

                bHayCambios = true;

                //Caso para deshabilitar el borrar
                if (this.grvOferta.RowCount == 0)
                {
                    btnBorrar.Enabled = false;
                }

                // Deleting below three rows allows Nuevo again.
                if (this.grvOferta.RowCount < 3)
                {
                    this.btnNuevo.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Any cell edit counts as a change, even one that restores the old value.
        /// </summary>
        private void grvOferta_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            bHayCambios = true;
        }


        /// <summary>
        /// All four steps run before the user can click Nuevo, which relies on iProximoId already
        /// being computed.
        /// </summary>
        private void frmPrecioPorSegmento_Load(object sender, EventArgs e)
        {
            TraducirPantalla();

            CargarGrid();

            TraducirColumnas();

            CalcularProximoId();
        }

        /// <summary>
        /// Both calculator editors route their key presses here, and each is forwarded unchanged.
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }
        #endregion
    }
}
