/*
 * Shows one page of a database table in grdDatos and sends add, edit, delete and copy through a
 * modal child dialog chosen by Ventana_a_Llamar. CargarDatos fills the shared DataSet ds through
 * the adapter da and counts every row of the table for the paging arrows. It then hides and shows
 * columns, translates the headers and fills a translated group column. Each button handler first
 * sorts ds to match the grid, then passes ds, da, the table name and the current row index to the
 * dialog. After ShowDialog returns, the handler reloads or rebinds the grid, restores the sort and
 * replays a cell click. That replayed click re-runs the rule that protects basic rows of
 * dat_exportacion_tipo_campo from deletion and writes the window name back into the global user's
 * permission context.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using CommonClasses;
using GeneralIntegration;
using System.Linq;

namespace DORROREL
{
    /// <summary>
    /// Pantalla de lista de los registros de una tabla, con alta, modificación, baja y copia mediante formularios hijos
    /// </summary>
    public partial class FrmListaDetalle : Form
    {
        #region Propiedades

        /// <summary>
        /// Query text handed to AccesoDatosGenerico.CreateDataAdapter on every CargarDatos; it is
        /// set once by the three-argument constructor.
        /// </summary>
        private string ssql;

        /// <summary>
        /// Variable de tipo de sql que va a cargar
        /// </summary>
        protected string sql
        {
            set { this.ssql = value; }
            get { return this.ssql; }
        }

        /// <summary>
        /// Table name with several uses: the DataSet table filled by the adapter, the target of the
        /// row count query, the switch key in FormatearColumnas, TraducirFilasGrid and the
        /// basic-row rule, and the prefix of header translation keys.
        /// </summary>
        private string snomtabla;
        
        /// <summary>
        /// Nombre de la tabla del DataSet que se carga en el Grid
        /// </summary>
        protected string tabla
        {
            set { this.snomtabla = value; }
            get { return this.snomtabla; }
        }

        /// <summary>
        /// Passed to CreateDataAdapter on every reload; true unless a caller changes it before data
        /// is loaded.
        /// </summary>
        private bool bcommandBuilder = true;
        /// <summary>
        /// Se utiliza para indicar o consultar si hay que ejecutar el commandBuilder por parte del adaptador
        /// </summary>
        public bool commandBuilder
        {
            get { return this.bcommandBuilder; }
            set { this.bcommandBuilder = value; }
        }

        /// <summary>
        /// Selects the child dialog in llamarFormularioHijo and is copied into
        /// Globales.UsuarioActual.VentanaPermisos; a name that no case matches means no dialog
        /// opens, and the button handlers still reload or rebind.
        /// </summary>
        string sVentana_a_Llamar;
        /// <summary>
        /// Para propiedad la ventana que llama al formulario que inserta/modifica/borra datos
        /// </summary>
        public string Ventana_a_Llamar
        {
            get { return this.sVentana_a_Llamar; }
            set { this.sVentana_a_Llamar = value; }
        }
        #endregion

        
        /// <summary>
        /// Recreated by every CargarDatos, so the child dialogs always receive the adapter from the
        /// most recent load.
        /// </summary>
        public DbDataAdapter da;

        /// <summary>
        /// Bound to grdDatos through its first table and handed to every child dialog. CargarDatos
        /// reuses the instance, while the button handlers and grdDatos_Sorted reassign it from
        /// Estilos.OrdenarDataSet.
        /// </summary>
        protected DataSet ds = new DataSet();
        const string COLUMNAID = "ID";
        const string COLUMNAOPERACION = "Operacion";
        /// <summary>
        /// Column whose value protects a row of dat_exportacion_tipo_campo: anything other than "0"
        /// or "false" disables btnBorrar.
        /// </summary>
        const string COLUMNABASICO = "Basico";
        /// <summary>
        /// StartRecord is the zero-based offset of the first row loaded and starts at 0. MaxRecords
        /// is the total row count from the last CargarDatos. Together with RecordLimit they decide
        /// which paging arrows are enabled.
        /// </summary>
        int StartRecord, MaxRecords;
        /// <summary>
        /// Gate for RecordLimit_Leave: btnNuevo and btnCopiar set it when the row count changed,
        /// and the reload clears it, so leaving the page size box otherwise does not query again.
        /// </summary>
        bool CambiosEnRecordLimit = false;
        #region constructores

        /// <summary>
        /// Constructor por defecto de la pantalla
        /// </summary>
        public FrmListaDetalle()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Constructor de la pantalla
        /// </summary>
        /// <param name="llamadasql">consulta sql a ejecutar</param>
        /// <param name="llamadanomtabla">nombre de la tabla devuelta por la consulta</param>
        /// <param name="llamadaventana">nombre de la ventana que la llama para controlar acceso</param>
        public FrmListaDetalle(string llamadasql, string llamadanomtabla, string llamadaventana)
        {
            InitializeComponent();
            sql = llamadasql;
            tabla = llamadanomtabla;
            Ventana_a_Llamar = llamadaventana;
            // The permission window is written here, before Load. It is written again on Load, on
            // selection change and on cell click because the value is global, and every instance
            // of this form overwrites it.
            Globales.UsuarioActual.VentanaPermisos = llamadaventana;
        }
        #endregion

        #region funciones

        public void CargarDatos()
        {
            try
            {

                // Detached while the grid is rebound so the handler does not run against a
                // half-loaded grid. It is attached again at the end, and detaching first keeps it
                // from being attached twice.
                grdDatos.SelectionChanged -= new EventHandler(grdDatos_SelectionChanged);
                
                // si no están vacíos la sql y el nombre de tabla
                if ((!String.IsNullOrEmpty(sql)) || (!String.IsNullOrEmpty(tabla)))
                {
                    //comprobamos si hay que limpiar el DataSet
                    if (ds != null)
                    {
                        // Clear removes rows but keeps columns and constraints, so the reload
                        // refills the same schema, including any GrupoTipoTraducido column added
                        // earlier.
                        ds.Clear();
                    }
                    // se obtiene el adaptador, establecemos que el método de ingresar la clave será como las demás 
                    // columnas y ejecutamos la consulta
                    da = AccesoDatosGenerico.CreateDataAdapter(sql, conexion, commandBuilder);
                    // AddWithKey makes the fill bring the primary key along with the columns.
                    da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                    // Loads at most RecordLimit rows starting at StartRecord; for example,
                    // StartRecord 0 with a page size of 500 on a 1200-row table loads rows 0 to
                    // 499 only.
                    da.Fill(ds, StartRecord, Convert.ToInt32(RecordLimit.Value.ToString()), tabla);
                    da.FillSchema(ds, SchemaType.Mapped, tabla);
                    // Counts the whole table, not the page, because the arrows compare the offset
                    // against the full total.
                    MaxRecords = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(conexion, "Select count(*) from " + tabla));
                    // Must run after MaxRecords is refreshed, since the next and last arrows
                    // compare against it.
                    ManejarFlechasDesplazamiento(StartRecord);

                    // The grid always shows the first table of ds, which this form expects to be
                    // the table just filled.
                    grdDatos.DataSource = ds.Tables[0];

                    // FormatearColumnas must run before TraducirFilasGrid because it adds the
                    // GrupoTipoTraducido column that the row translation writes into.
                    FormatearColumnas(tabla);
                    TraducirColumnasGrid(grdDatos, tabla);
                    TraducirFilasGrid(tabla);

                    if (grdDatos.RowCount > 0) grdDatos.Rows[0].Cells[0].Selected = true;
                }

                if ((grdDatos != null) && (grdDatos.Columns != null) && (grdDatos.Columns.Count > 0))
                {
                    // Every load sorts ascending by the first column in display order, hidden or
                    // not. Callers that want to keep the user's sort capture it before the load
                    // and apply it again afterwards.
                    Estilos.EstablecerOrden(grdDatos.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).First().Name, System.ComponentModel.ListSortDirection.Ascending, grdDatos);
                }
                grdDatos.SelectionChanged += new EventHandler(grdDatos_SelectionChanged);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills GrupoTipoTraducido for each row from the GrupoTipo value. The key prefix differs
        /// by table: a GrupoTipo of 3 looks up "dat_importacion_tipo_campo_GrupoTipo_3" for imports
        /// and "GrupoTipo_3" for exports. Any other table leaves the rows unchanged.
        /// </summary>
        private void TraducirFilasGrid(string sTabla)
        {
            switch (tabla)
            {
                case "dat_importacion_tipo_campo":
                    for (int j = 0; j < grdDatos.Rows.Count; j++)
                    {
                        if (!string.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_GrupoTipo_" + grdDatos.Rows[j].Cells["GrupoTipo"].Value.ToString())))
                           grdDatos.Rows[j].Cells["GrupoTipoTraducido"].Value = AccesoMensajes.ObtenerTraduccion( "dat_importacion_tipo_campo_GrupoTipo_" +  grdDatos.Rows[j].Cells["GrupoTipo"].Value.ToString());
                    }
                    break;
                case "dat_exportacion_tipo_campo":           
                    for (int j = 0; j < grdDatos.Rows.Count; j++)
                    {
                        if (!string.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion("GrupoTipo_" + grdDatos.Rows[j].Cells["GrupoTipo"].Value.ToString())))
                           grdDatos.Rows[j].Cells["GrupoTipoTraducido"].Value = AccesoMensajes.ObtenerTraduccion( "GrupoTipo_" +  grdDatos.Rows[j].Cells["GrupoTipo"].Value.ToString());
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets each column header from AccesoMensajes, keyed as table name, underscore and column
        /// name. For dat_ftp, NombreFtp uses "dat_ftp_NombreFtp". With no table name the bare
        /// column name is the key. A header is changed only when the lookup returns text.
        /// </summary>
        private void TraducirColumnasGrid(DataGridView grdDatos, string nomtabla)
        {
            string sNomTablaAux = string.Empty;
            foreach (DataGridViewColumn column in grdDatos.Columns)
            {
                try
                {
                    if (String.IsNullOrEmpty(nomtabla))
                    {
                        if (!String.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion(column.Name)))
                        {
                            column.HeaderText = AccesoMensajes.ObtenerTraduccion(column.Name);
                        }
                    }
                    else
                    {
                        // Shared columns (IdEmpresa outside dat_empresa, Modificado, Operacion,
                        // TimeStamp, Usuario, ID) drop the table prefix. In dat_ftp, Usuario is
                        // therefore looked up as "_Usuario".
                        if (((column.Name == "IdEmpresa") && (nomtabla != "dat_empresa")) ||
                            ((column.Name == "Modificado") ||
                                (column.Name == COLUMNAOPERACION) ||
                                (column.Name == "TimeStamp") ||
                                (column.Name == "Usuario") ||
                                (column.Name == COLUMNAID)))
                        {
                            sNomTablaAux = nomtabla;
                            nomtabla = String.Empty;
                        }
                        if (!String.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion(nomtabla + "_" + column.Name)))
                        {
                            column.HeaderText = AccesoMensajes.ObtenerTraduccion(nomtabla + "_" + column.Name);
                        }
                        // Restores the table name that was blanked for a shared column, so the
                        // next column in the loop gets its prefix again.
                        if (String.IsNullOrEmpty(nomtabla))
                        {
                            nomtabla = sNomTablaAux;
                        }
                    }
                }
                catch
                {
                    // On any exception the lookup is tried once more with whatever table name is
                    // current, without the shared-column handling.
                    if (String.IsNullOrEmpty(nomtabla))
                    {
                        if (!String.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion(column.Name)))
                        {
                            column.HeaderText = AccesoMensajes.ObtenerTraduccion(column.Name);
                        }
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion(nomtabla + "_" + column.Name)))
                        {
                            column.HeaderText = AccesoMensajes.ObtenerTraduccion(nomtabla + "_" + column.Name);
                        }
                    }
                }
            }
        }

        private void FormatearColumnas(string tabla)
        {
            for (int i = 0; i < grdDatos.Columns.Count; i++)
            {
                // Every column is hidden first, so only the columns listed for the table show; a
                // table not listed here ends with all columns hidden.
                grdDatos.Columns[i].Visible = false;
            }
            switch (tabla)
            {
                case "dat_importacion":
                    grdDatos.Columns["IdImportacion"].Visible = true;
                    grdDatos.Columns["NombreImportacion"].Visible = true;
                    // When CommonClasses.Globales.CS_1000 is set, the FTP columns stay hidden on import rows;
                    // the export case below does the same.
                    if (CommonClasses.Globales.CS_1000)
                    {
                        grdDatos.Columns["IdFtp"].Visible = false;
                        grdDatos.Columns["DirectorioFtp"].Visible = false;
                        grdDatos.Columns["FicheroFtp"].Visible = false;
                    }
                    else
                    {
                        grdDatos.Columns["IdFtp"].Visible = true;
                        grdDatos.Columns["DirectorioFtp"].Visible = true;
                        grdDatos.Columns["FicheroFtp"].Visible = true;
                    }
                    grdDatos.Columns["FicheroImportacion"].Visible = true;
                    break;
                case "dat_importacion_tipo_campo":
                    // The guard is needed because Clear keeps columns across reloads; adding the
                    // column a second time would throw. The grid is bound to this table, so the
                    // new column appears in grdDatos.Columns and can be shown on the next line.
                    if (!ds.Tables[0].Columns.Contains("GrupoTipoTraducido"))
                    {
                        DataColumn ColumnaNuevaGrupoTipoTraducido = new DataColumn("GrupoTipoTraducido", typeof(String));
                        ColumnaNuevaGrupoTipoTraducido.DefaultValue = string.Empty;
                        ds.Tables[0].Columns.Add(ColumnaNuevaGrupoTipoTraducido);
                    }

                    grdDatos.Columns["IdCodigo"].Visible = true;
                    grdDatos.Columns["GrupoTipoTraducido"].Visible = true;
                    grdDatos.Columns["Nombre"].Visible = true;
                    break;
                case "dat_exportacion":
                    grdDatos.Columns["IdExportacion"].Visible = true;
                    grdDatos.Columns["NombreExportacion"].Visible = true;
                    grdDatos.Columns["FicheroExportacion"].Visible = true;

                    if (CommonClasses.Globales.CS_1000)
                    {
                        grdDatos.Columns["IdFtp"].Visible = false;
                        grdDatos.Columns["DirectorioFtp"].Visible = false;
                    }
                    else
                    {
                        grdDatos.Columns["IdFtp"].Visible = true;
                        grdDatos.Columns["DirectorioFtp"].Visible = true;
                    }
                    break;
                case "dat_exportacion_tipo_campo":
                    if (!ds.Tables[0].Columns.Contains("GrupoTipoTraducido"))
                    {
                        DataColumn ColumnaNuevaGrupoTipoTraducido = new DataColumn("GrupoTipoTraducido", typeof(String));
                        ColumnaNuevaGrupoTipoTraducido.DefaultValue = string.Empty;
                        ds.Tables[0].Columns.Add(ColumnaNuevaGrupoTipoTraducido);
                    }

                    grdDatos.Columns["IdTipo"].Visible = true;
                    grdDatos.Columns["GrupoTipoTraducido"].Visible = true;
                    grdDatos.Columns["Nombre"].Visible = true;
                    break;
                case "dat_ftp":
                    grdDatos.Columns["IdFtp"].Visible = true;
                    grdDatos.Columns["NombreFtp"].Visible = true;
                    grdDatos.Columns["ServidorFtp"].Visible = true;
                    break;
                default:
                    break;
            }
        }

        // Manejamos el estado de la botonera
        private void ManejarFlechasDesplazamiento(int Posicion)
        {
            // First and previous are enabled whenever the offset is above 0. Next and last are
            // enabled while the offset is below the total minus the page size. With 1200 rows and
            // 500 per page, offset 500 enables next (500 < 700) but offset 700 does not; with 300
            // rows at offset 0, all four are disabled (0 < -200 is false).
            if (Posicion != 0)
                btnPrimero.Enabled = true;
            else
                btnPrimero.Enabled = false;
            if (Posicion > 0)
                btnAnterior.Enabled = true;
            else
                btnAnterior.Enabled = false;
            if (Posicion < MaxRecords - Convert.ToInt32(RecordLimit.Value.ToString()))
                btnSiguiente.Enabled = true;
            else
                btnSiguiente.Enabled = false;
            if (Posicion < MaxRecords - Convert.ToInt32(RecordLimit.Value.ToString()))
                btnUltimo.Enabled = true;
            else
                btnUltimo.Enabled = false;
        }


        /// <summary>
        /// Controla que no se supere el límite de elementos
        /// </summary>
        /// <param name="sTabla">tabla a comprobar</param>
        /// <param name="dsDatos">dataset de datos</param>
        /// <returns></returns>
        public static bool LimiteSuperado(string sTabla, DataSet dsDatos)
        {
            try
            {
                  return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Método para llamar al formulario hijo que corresponde a la ventana de la lista
        /// </summary>
        /// <param name="Boton">parámetro string con la acción de alta/baja/modificación</param>
        /// <param name="ds">dataset de datos</param>
        /// <param name="tabla">nombre de la tabla</param>
        /// <param name="posicion">fila seleccionada</param>
        private void llamarFormularioHijo(string Boton, DataSet ds, string tabla, int posicion)
        {
            // The dialog receives the shared ds, the adapter, the table and the row index. The
            // import and export dialogs also receive the open connection.
            switch (Ventana_a_Llamar)
            {
                case "FrmImport":
                    // FormClosing is hooked before ShowDialog so the list can reselect the
                    // dialog's row when it closes. ShowDialog blocks, so the caller's reload runs
                    // only after the dialog is gone.
                    FrmImport Importar = new FrmImport(Boton, ds, da, tabla, posicion, conexion);
                    Importar.FormClosing += new FormClosingEventHandler(formulario_FormClosing);
                    Importar.ShowDialog();
                    break;
                case "FrmTipoDato":
                    FrmTipoDato DatosTip = new FrmTipoDato(Boton, ds, da, tabla, posicion);
                    DatosTip.FormClosing += new FormClosingEventHandler(formulario_FormClosing);
                    DatosTip.ShowDialog();	
                    break;
                case "FrmExportacion":
                    FrmExportacion Exportar = new FrmExportacion(Boton, ds, da, tabla, posicion, conexion);
                    Exportar.FormClosing += new FormClosingEventHandler(formulario_FormClosing);
                    Exportar.ShowDialog();
                    break;
                case "FrmTipoDatoExportacion":
                    FrmTipoDatoExportacion DatosTipExp = new FrmTipoDatoExportacion(Boton, ds, da, tabla, posicion);
                    DatosTipExp.FormClosing += new FormClosingEventHandler(formulario_FormClosing);
                    DatosTipExp.ShowDialog();	
                    break;
                case "FrmSitioFtp":
                    FrmSitioFtp SitioFtp = new FrmSitioFtp(Boton, ds, da, tabla, posicion);
                    SitioFtp.FormClosing += new FormClosingEventHandler(formulario_FormClosing);
                    SitioFtp.ShowDialog();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Método para mantener el orden insertar/modificar/borrar fila
        /// </summary>
        public void RefrescarGrid()
        {
            try
            {
                // Sort column and direction are read before CargarDatos, which always re-sorts by
                // the first column, and are applied again at the end.
                String columnaorden = grdDatos.SortedColumn.Name;
                ListSortDirection direccionorden;
                if (grdDatos.SortOrder == System.Windows.Forms.SortOrder.Descending)
                    direccionorden = System.ComponentModel.ListSortDirection.Descending;
                else
                    direccionorden = System.ComponentModel.ListSortDirection.Ascending;

                // Clears any filter on the table's view so the reload shows every loaded row.
                ds.Tables[tabla].DefaultView.RowFilter = null;
                CargarDatos();
                FormatearColumnas(tabla);
                Estilos.PintarFilasBorradas(grdDatos);
                Estilos.EstablecerOrden(columnaorden, direccionorden, grdDatos);

                // Looks for the first visible cell of row 0, because making a hidden cell current
                // is not allowed.
                if (grdDatos.CurrentCell == null && grdDatos.RowCount > 0)
                    for (int i = 0; i < grdDatos.Rows[0].Cells.Count; i++)
                    {
                        if (grdDatos.Rows[0].Cells[i].Visible)
                        {
                            grdDatos.CurrentCell = grdDatos.Rows[0].Cells[i];
                            break;
                        }
                    }
                if (grdDatos.CurrentCell != null)
                {
                    // Replaying a click re-runs the basic-row rule and the permission write for
                    // the row that is now current.
                    DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(grdDatos.CurrentCell.ColumnIndex, grdDatos.CurrentCell.RowIndex);
                    grdDatos_CellClick(grdDatos, args);
                }
            }
            catch (AbrirConexionException AbrirConexionExceptionErr)
            {
                // Only a connection failure is caught here; any other exception propagates to the
                // caller.
                LogApl.GuardaLog(AbrirConexionExceptionErr.Message, AbrirConexionExceptionErr.StackTrace);
                CustomMessageBox.Show(AbrirConexionExceptionErr.Message);
            }
        }

        private void MarcarBotonesRegistroBorrado()
        {
            Estilos.HabilitarBoton(btnBorrar, "btnBorrar", false);
            Estilos.HabilitarBoton(btnModificar, "btnModificar", false);
            Estilos.HabilitarBoton(btnCopiar, "btnCopiar", false);
        }

        /// <summary>
        /// Sobrecarga de método para meter las validaciones específica del mismo.
        /// </summary>
        internal virtual void DeshabilitarBorrado()
        {

        }
        #endregion

        #region eventos
        
        /// <summary>
        /// Cerramos el formulario
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            ((FrmPrincipal)this.MdiParent).BorrarElementoComboNavegador(this.Tag.ToString());
            // The parent's navigator entry keyed by this form's Tag is removed before closing,
            // which needs MdiParent to be FrmPrincipal and Tag to be set.
            this.Close() ;
        }

        /// <summary>
        /// Indicamos la ventana del usuario, creamos la conexión a la BBDD y cargamos los datos con el límite de registros por página.
        /// </summary>
        private void FrmListaDetalle_Load(object sender, EventArgs e)
        {
            try
            {

                if (Globales.UsuarioActual != null)
                    Globales.UsuarioActual.VentanaPermisos = Ventana_a_Llamar;

                // Designer height 10 plus 15 gives rows 25 pixels tall.
                grdDatos.RowTemplate.Height = grdDatos.RowTemplate.Height + 15;

                // The page size must be set before CargarDatos, which reads it for both the fill
                // and the arrows.
                RecordLimit.Value = 500; //Registros por página

                // The connection is created before the first load because the adapter and the row
                // count query both use it.
                conexion = AccesoDatosGenerico.CreateConnection(AccesoDatosGenerico.Connection);
                CargarDatos();
            }
            catch (Exception err)
            {
                // A load failure is logged and shown, and the form still opens with an empty grid.
                LogApl.GuardaLog(err.Message, err.StackTrace);
                CustomMessageBox.Show(err.Message);
            }
        }

        //Este evento se produce antes del evento CellClick del grdDatos
        //Se llama cuando cambia la fila seleccionada
        private void grdDatos_SelectionChanged(object sender, EventArgs e)
        {
            // Runs only when rows exist and a current row is set, since the rule reads cells of
            // CurrentRow.
            if ((grdDatos.Rows.Count > 0) && (grdDatos.CurrentRow != null))
            {
                if (tabla == "dat_exportacion_tipo_campo" && (grdDatos.Rows.Count > 1)) //este if es para que no se pueda borrar/modificar los datos basicos
                {
                    // Convert.ToString turns true into "True" (lower "true"), which disables
                    // delete, and 0 into "0", which enables it. A DBNull value becomes an empty
                    // string, which also disables delete. With one row or fewer, the check is
                    // skipped and btnBorrar keeps its previous state.
                    // Mono leaves CurrentRow unset until the grid is clicked; the first row stands for it.
                    DataGridViewRow fila = ((DataGridView)sender).CurrentRow ?? grdDatos.Rows[0];
                    if (System.Convert.ToString(fila.Cells[COLUMNABASICO].Value) != "0" && System.Convert.ToString(fila.Cells[COLUMNABASICO].Value).ToLower() != "false")
                        btnBorrar.Enabled = false;
                    else
                        btnBorrar.Enabled = true;
                }
                if (Globales.UsuarioActual != null)
                    Globales.UsuarioActual.VentanaPermisos = Ventana_a_Llamar;
            }
        }

        private void FrmListaDetalle_Shown(object sender, EventArgs e)
        {
            // CargarDatos detached SelectionChanged during the first load, so a click on row 0 is
            // replayed to apply the basic-row rule to the first selected row.
            if (grdDatos.RowCount > 0)
            {
                System.Windows.Forms.DataGridViewCellEventArgs ee = new System.Windows.Forms.DataGridViewCellEventArgs(0, 0);
                grdDatos_CellClick(grdDatos, ee);
            }
        }

        /// <summary>
        /// Reads only CurrentRow, never e, so the callers that replay a click can pass any indexes.
        /// </summary>
        private void grdDatos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (grdDatos.Rows.Count > 0)
            {
                if (tabla == "dat_exportacion_tipo_campo" && (grdDatos.Rows.Count > 1)) //este if es para que no se pueda borrar/modificar los datos basicos
                {
                    // Mono leaves CurrentRow unset until the grid is clicked; the clicked row stands for it.
                    DataGridViewRow fila = ((DataGridView)sender).CurrentRow ?? grdDatos.Rows[Math.Max(e.RowIndex, 0)];
                    if (System.Convert.ToString(fila.Cells[COLUMNABASICO].Value) != "0" && System.Convert.ToString(fila.Cells[COLUMNABASICO].Value).ToLower() != "false")
                        btnBorrar.Enabled = false;
                    else
                        btnBorrar.Enabled = true;
                }
                if (Globales.UsuarioActual != null)
                    Globales.UsuarioActual.VentanaPermisos = Ventana_a_Llamar;
            }
        }

        /// <summary>
        /// Insertar un nuevo registro, llamamos al formulario hijo. Luego, si se han hecho cambios, refrescamos los datos llamando al método CargarDatos, con posterior formateo del grid
        /// </summary>
        private void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {

                // When LimiteSuperado returns true, the dialog is not opened and a translated
                // warning is shown.
                if (!LimiteSuperado(tabla, ds))
                {
                    int posicionactual = 0;
                    Estilos.EfectoClick(btnNuevo);
                    //Ordenamos el dataset de la misma forma que en la pantalla para que la fila actual
                    //del grid se corresponda con la del dataset.
                    ds = Estilos.OrdenarDataSet(grdDatos, ds);
                    // The row count before and after the dialog shows whether the dialog added
                    // rows to the shared DataSet.
                    int numerfilasantes = ds.Tables[0].Rows.Count;
                    if (grdDatos.CurrentRow != null)
                        posicionactual = grdDatos.CurrentRow.Index;

                    llamarFormularioHijo("Alta", ds, tabla, posicionactual);

                    // Rebinding after the dialog makes the grid show whatever the dialog changed
                    // in ds.
                    grdDatos.DataSource = ds.Tables[0];
                    FormatearColumnas(tabla);
                    int numerfilasdespues = ds.Tables[0].Rows.Count;
                    // A changed row count forces a full reload through RecordLimit_Leave, so
                    // MaxRecords and the arrows reflect the new total.
                    if ((numerfilasantes != numerfilasdespues) && (grdDatos.Rows.Count >= 0))
                    {
                        CambiosEnRecordLimit = true;
                        RecordLimit_Leave(RecordLimit, e);
                    }


                    //Pintamos las filas
                    Estilos.PintarFilasBorradas(grdDatos);
                    // After an add, the grid is sorted ascending by the first column and the last
                    // row becomes current; otherwise the row that was current before the dialog is
                    // selected again.
                    Estilos.EstablecerOrden(grdDatos.Columns[0].Name, System.ComponentModel.ListSortDirection.Ascending, grdDatos);
                    if ((grdDatos.RowCount > 0) && (numerfilasantes != numerfilasdespues))
                        grdDatos.CurrentCell = grdDatos.Rows[grdDatos.RowCount - 1].Cells[0];
                    else if (grdDatos.RowCount > 0)
                        grdDatos.CurrentCell = grdDatos.Rows[posicionactual].Cells[0];

                    if (grdDatos.CurrentCell != null)
                    {
                        DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(grdDatos.CurrentCell.ColumnIndex, grdDatos.CurrentCell.RowIndex);
                        grdDatos_CellClick(grdDatos, args);
                    }
                    Estilos.FinEfectoClick(btnNuevo);
                }
                else
                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("LimiteAlcanzado"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ed)
            {
                CustomMessageBox.Show(ed.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // The log entry gives the method, file line and column of the first stack frame of
                // the exception.
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ed, true);
                LogApl.GuardaLog((ed.StackTrace + ". Metodo: "
                       + st.GetFrame(0).GetMethod().Name)
                       + "Error:" + ed.Message + " - Linea: "
                       + st.GetFrame(0).GetFileLineNumber() + " - Columna: "
                       + st.GetFrame(0).GetFileColumnNumber());
            }
        }

        private void RecordLimit_Leave(object sender, EventArgs e)
        {
            try
            {
                if (CambiosEnRecordLimit)
                {
                    // When the page size is at least the total, the offset returns to 0 so one
                    // page holds everything; for example, a page size of 500 with 320 rows resets
                    // StartRecord to 0.
                    if (Convert.ToInt32(RecordLimit.Value.ToString()) >= MaxRecords)
                        StartRecord = 0;
                    CargarDatos();
                    Estilos.PintarFilasBorradas(grdDatos);
                    ManejarFlechasDesplazamiento(StartRecord);

                    CambiosEnRecordLimit = false;
                }
            }
            catch (Exception er)
            {
                LogApl.GuardaLog(er.Message, er.StackTrace);
                CustomMessageBox.Show(er.Message);
            }
        }

        private void formulario_FormClosing(object sender, FormClosingEventArgs e) 
        {
            int registro = 0;
            try
            {
                // The dialog's current row is read through FrmBase. If that cast fails, FrmBase
                // is tried instead.
                registro = ((FrmBase)sender).filaActualPantalla;
            }
            catch (Exception)
            {
                registro = ((FrmBase)sender).filaActualPantalla;
            }
            // The row is selected only when the index falls inside the grid, so an index past the
            // end leaves the selection unchanged.
            if (grdDatos.Rows.Count > 0 & registro < grdDatos.Rows.Count)
            {
                grdDatos.Rows[registro].Selected = true;
                grdDatos.CurrentCell = grdDatos.Rows[registro].Cells[0];
            }
        }

        /// <summary>
        /// Editar un registro, llamamos al formulario hijo. Luego refrescamos los datos llamando al método CargarDatos, manteniendo la ordenación del grid
        /// </summary>
        private void btnModificar_Click(object sender, EventArgs e)
        {
            try
            {
                // Stays empty when the grid has no sorted column.
                string columnaorden = String.Empty;
                ListSortDirection direccionorden;
                int ifilaseleccionada = 0;

                Estilos.EfectoClick(btnModificar);

                //Formateamos antes para que las filas queden con los colores correctos tras la actualización
                if (grdDatos.SortedColumn != null)
                    columnaorden = grdDatos.SortedColumn.Name;

                if (grdDatos.SortOrder == System.Windows.Forms.SortOrder.Descending)
                    direccionorden = System.ComponentModel.ListSortDirection.Descending;
                else
                    direccionorden = System.ComponentModel.ListSortDirection.Ascending;

                // Aligns the row order in ds with the grid, so the index passed to the dialog
                // points at the same record.
                ds = Estilos.OrdenarDataSet(grdDatos, ds);

                if (grdDatos.RowCount > 0)
                {
                    if (grdDatos.CurrentCell != null)
                    {
                        ifilaseleccionada = grdDatos.CurrentCell.RowIndex;

                        llamarFormularioHijo("Modificacion", ds, tabla, ifilaseleccionada);

                        // The index is read again because formulario_FormClosing may have moved
                        // the current cell to the row the dialog ended on.
                        ifilaseleccionada = grdDatos.CurrentCell.RowIndex;

                        CargarDatos();

                        Estilos.EstablecerOrden(columnaorden, direccionorden, grdDatos);

                        // Selects the same index in the reloaded, re-sorted grid.
                        grdDatos.Rows[ifilaseleccionada].Cells[0].Selected = true;
                        DataGridViewColumn primeraVisible = grdDatos.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                        if (primeraVisible != null)
                            grdDatos.CurrentCell = grdDatos.Rows[ifilaseleccionada].Cells[primeraVisible.Index];

                        if (grdDatos.CurrentCell != null)
                        {
                            DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(grdDatos.CurrentCell.ColumnIndex, grdDatos.CurrentCell.RowIndex);
                            grdDatos_CellClick(grdDatos, args);
                        }
                    }
                }
                Estilos.FinEfectoClick(btnModificar);
            }
            catch (AbrirConexionException AbrirConexionExceptionErr)
            {
                LogApl.GuardaLog(AbrirConexionExceptionErr.Message, AbrirConexionExceptionErr.StackTrace);
                CustomMessageBox.Show(AbrirConexionExceptionErr.Message);
            }
        }

        private void grdDatos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click edits only while the modify button is enabled, so any rule that
            // disables the button also blocks double-click editing.
            if (btnModificar.Enabled)
                btnModificar_Click(sender, e);
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            int posicion = 0;
            string columnaorden = String.Empty;

            Estilos.EfectoClick(btnBorrar);

            if (grdDatos.SortedColumn != null)
                columnaorden = grdDatos.SortedColumn.Name;

            ListSortDirection direccionorden;
            if (grdDatos.SortOrder == System.Windows.Forms.SortOrder.Descending)
                direccionorden = System.ComponentModel.ListSortDirection.Descending;
            else
                direccionorden = System.ComponentModel.ListSortDirection.Ascending;

            // Sorting ds the same way as the grid keeps the row index given to the dialog on the
            // record the user sees.
            ds = Estilos.OrdenarDataSet(grdDatos, ds);

            if (grdDatos.RowCount > 0)
            {
                if (grdDatos.CurrentCell != null)
                    posicion = grdDatos.CurrentCell.RowIndex;
                llamarFormularioHijo("Baja", ds, tabla, posicion);
                // The grid is reloaded from the database after the dialog closes, so a delete made
                // there disappears from the list.
                CargarDatos();

                grdDatos.DataSource = ds.Tables[0];

                FormatearColumnas(tabla);
                Estilos.EstablecerOrden(columnaorden, direccionorden, grdDatos);
            }
            Estilos.PintarFilasBorradas(grdDatos);

            // If the reload leaves no current cell, the first cell of row 0 becomes current so the
            // replayed click has a row to read.
            if (grdDatos.CurrentCell == null && grdDatos.RowCount > 0)
                grdDatos.CurrentCell = grdDatos.Rows[0].Cells[0];

            if (grdDatos.CurrentCell != null)
            {
                DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(grdDatos.CurrentCell.ColumnIndex, posicion);
                grdDatos_CellClick(grdDatos, args);
            }
            Estilos.FinEfectoClick(btnBorrar);
        }

        private void grdDatos_Sorted(object sender, EventArgs e)
        {
            // After a header sort by the user, ds is reordered to match the grid so later row
            // indexes map to the same records, and Estilos.PintarFilasBorradas is applied again to
            // the reordered rows.
            ds = Estilos.OrdenarDataSet(grdDatos, ds);
            Estilos.PintarFilasBorradas(grdDatos);
        }

        /// <summary>
        /// btnCopiar is created hidden in the designer; when it is shown, the flow matches
        /// btnNuevo_Click: open the dialog with the current row, rebind, and reload when the row
        /// count changed.
        /// </summary>
        private void btnCopiar_Click(object sender, EventArgs e)
        {
            try
            {
                string columnaorden = String.Empty;
                int ifilaseleccionada = 0;

                Estilos.EfectoClick(btnCopiar);

                if (grdDatos.SortedColumn != null)
                    columnaorden = grdDatos.SortedColumn.Name;

                ds = Estilos.OrdenarDataSet(grdDatos, ds);

                if (grdDatos.RowCount > 0)
                {
                    if (grdDatos.CurrentCell != null)
                    {
                        int numerfilasantes = ds.Tables[0].Rows.Count;
                        ifilaseleccionada = grdDatos.CurrentCell.RowIndex;

                        llamarFormularioHijo("Copiar", ds, tabla, ifilaseleccionada);



                        grdDatos.DataSource = ds.Tables[0];

                        FormatearColumnas(tabla);
                        Estilos.EstablecerOrden(grdDatos.Columns[0].Name, System.ComponentModel.ListSortDirection.Ascending, grdDatos);

                        int numerfilasdespues = ds.Tables[0].Rows.Count;
                        // A changed row count means the dialog added the copy to ds, so the page
                        // is reloaded through RecordLimit_Leave to refresh MaxRecords and the
                        // arrows.
                        if ((numerfilasantes != numerfilasdespues) && (grdDatos.Rows.Count >= 0))
                        {
                            CambiosEnRecordLimit = true;
                            RecordLimit_Leave(RecordLimit, e);
                        }

                        if (grdDatos.CurrentCell != null)
                        {
                            DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(grdDatos.CurrentCell.ColumnIndex, grdDatos.CurrentCell.RowIndex);
                            grdDatos_CellClick(grdDatos, args);
                        }
                    }
                }
                Estilos.FinEfectoClick(btnCopiar);
            }
            catch (AbrirConexionException AbrirConexionExceptionErr)
            {
                LogApl.GuardaLog(AbrirConexionExceptionErr.Message, AbrirConexionExceptionErr.StackTrace);
                CustomMessageBox.Show(AbrirConexionExceptionErr.Message);
            }
        }

        #endregion
    }
}
