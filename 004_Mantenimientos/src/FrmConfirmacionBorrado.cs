/*
 * Shows a borderless modal dialog that confirms deleting one row and lets the user choose what
 * replaces it wherever it is still referenced. A static Borrar call builds the form with the table
 * name, the row and two optional hints. On Load, CargarPantalla picks a translated message and
 * adds a PanelConCombo whose selector holds the replacement. Accepting runs ActualizarDatos, which
 * dispatches on the table name to one Actualizar method. That method reads the selection and joins
 * SQL statements that queue per-scale rows in the *_t_b tables and repoint or null the references,
 * then sends the whole batch in one EjecutaNonQuery call.
 */
using GarbeLor;
using DevExpress.XtraEditors;
using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Mantenimientos
{
    /// <summary>
    /// The row itself is never deleted here: the form only rewrites references and reports through
    /// its DialogResult, which Borrar turns into a bool. Data flows one way, from the constructor
    /// fields to CargarPantalla on Load and then to the Actualizar methods on accept. The fields
    /// are never changed after construction.
    /// </summary>
    public class FrmConfirmacionBorrado : Form
    {
        #region Atributos
        /// <summary>
        /// Full table name of the row being deleted. It is compared with literal names in
        /// CargarPantalla and in the ActualizarDatos switch, so a name that matches no case sets no
        /// message and runs no SQL.
        /// </summary>
        private string tabla;
        /// <summary>
        /// The row being deleted. Each Actualizar method reads its key columns by name
        /// (IdConfiguracion, IdPublicidad, IdGrupo, IdCodBarras, IdLogo, IdSeccion and so on). The
        /// row must therefore carry the columns its table's method expects, or the DataRow indexer
        /// throws.
        /// </summary>
        private DataRow fila;
        /// <summary>
        /// Names of the tables that still reference the row. Only CargarPantalla reads it, and only
        /// for dat_cod_barras and dat_logos, where the count and the names it contains pick which
        /// translated message is shown.
        /// </summary>
        private List<string> tablasIntegridad;
        /// <summary>
        /// Maps "dat_articulo" or "dat_seccion" to one ID that ActualizarCodigoBarras leaves out of
        /// its reference updates, by appending an IdArticulo!= or IdSeccion!= condition. No other
        /// key is looked up, and no other method reads it.
        /// </summary>
        private Hashtable indicesExcluidos;
        /// <summary>
        /// Message and command code that MoverForm passes to SendMessage to start a mouse-driven
        /// move of the borderless form.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        private const int MOUSE_MOVE = 0xF012;
        #endregion

        #region STAThread methods
        /// <summary>
        /// The SendMessage function sends the specified message to a window or windows.
        /// </summary>
        /// <param name="hWnd">Indicates the hWnd window whose window procedure will receive the message.</param>
        /// <param name="wMsg">Specifies the message to be sent.</param>
        /// <param name="wParam">Specifies additional message-specific information.</param>
        /// <param name="lParam">Specifies additional message-specific information.</param>
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// The ReleaseCapture function releases the mouse capture from a window in the current thread and restores normal mouse input processing. A window that has captured the mouse receives all mouse input, regardless of the position of the cursor, except when a mouse button is clicked while the cursor hot spot is in the window of another thread.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        #endregion

        #region Constructor
        /// <summary>
        /// Only stores the arguments and sets both titles from the translation table. Building the
        /// replacement panel waits for the Load event, where CargarPantalla runs after the
        /// background image is set. The list and the hashtable are kept as references to the
        /// caller's objects.
        /// </summary>
        public FrmConfirmacionBorrado(string tabla_, DataRow fila_, List<string> tablasIntegridad_, Hashtable indicesExcluidos_)
        {
            InitializeComponent();
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion");
            this.Text = AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion");

            tabla = tabla_;
            fila = fila_;
            tablasIntegridad = tablasIntegridad_;
            indicesExcluidos = indicesExcluidos_;
        }
        #endregion

        #region Metodos SO
        /// <summary>
        /// Sends the specified message to a window or windows.
        /// </summary>
        private void MoverForm()
        {
            // Releasing the mouse capture first hands the drag that began with the mouse-down over
            // to Windows. The WM_SYSCOMMAND message then moves the form with the cursor, which
            // stands in for the title bar that FormBorderStyle.None removes.
            ReleaseCapture();
            SendMessage(Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Escapa un texto para incluirlo entre comillas en una sentencia SQL.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            // Returns null for null input; otherwise it returns the string with MySQL special
            // characters escaped, so it can sit between single quotes. Here it wraps the current
            // user's name and the EAN128 text chunks.
            return valor == null ? null : MySqlHelper.EscapeString(valor);
        }

        /// <summary>
        /// Chooses the explanatory text for label1 from the table name, then adds the selector
        /// panel. The table checks are independent if statements, but each compares against
        /// different literal names, so at most one table block sets the message per call.
        /// </summary>
        private void CargarPantalla()
        {
            // CONFIGURACION
            // -------------
            if(tabla == "dat_configuracion") label1.Text = AccesoMensajes.ObtenerTraduccion("ConfiguracionAsociada");

            // PUBLICIDAD
            // ---------
            if(tabla == "dat_publicidad_alfanumerica" || tabla == "dat_grupo_publicidad_grafica" || tabla == "dat_publicidad_grafica_simple") label1.Text = AccesoMensajes.ObtenerTraduccion("PublicidadAsociada");

            // RECETAS
            // -------
            if(tabla == "dat_receta") label1.Text = AccesoMensajes.ObtenerTraduccion("RecetaAsociada");

            // IVA
            // -------
            if(tabla == "dat_iva") label1.Text = AccesoMensajes.ObtenerTraduccion("IVAAsociado");

            // GRUPO CABECERAS
            // ---------------
            if(tabla == "dat_grupo_cabeceras") label1.Text = AccesoMensajes.ObtenerTraduccion("GrupoCabecerasAsociado");

            // CODIGO BARRAS
            // ---------------
            if(tabla == "dat_cod_barras")
            {
                // For barcodes the message depends on what references the code. Only articles
                // gives CodigoBarrasAsociado1 and only sections gives CodigoBarrasAsociado2. Any
                // two-entry list gives CodigoBarrasAsociado3 without the names being checked.
                if(tablasIntegridad.Count == 1 && tablasIntegridad[0] == "dat_articulo") label1.Text = AccesoMensajes.ObtenerTraduccion("CodigoBarrasAsociado1");
                if(tablasIntegridad.Count == 1 && tablasIntegridad[0] == "dat_seccion") label1.Text = AccesoMensajes.ObtenerTraduccion("CodigoBarrasAsociado2");
                if(tablasIntegridad.Count == 2) label1.Text = AccesoMensajes.ObtenerTraduccion("CodigoBarrasAsociado3");
            }

            // GRUPO VENDEDORES
            // ----------------
            if(tabla == "dat_grupo_vendedores") label1.Text = AccesoMensajes.ObtenerTraduccion("GrupoVendedoresAsociado");

            // TABLA TECLAS VENDEDOR
            // ---------------------
            if(tabla == "dat_tabla_teclas_vendedor") label1.Text = AccesoMensajes.ObtenerTraduccion("TablasTeclasAsociada");

            // LOGOS
            // -----
            if(tabla == "dat_logos")
            {
                // The logo chain runs from one to four referencing tables, and the first matching
                // branch wins. Example: {"dat_seccion", "dat_receta"} has Count 2, fails the three
                // pairs that contain dat_articulo and the graphic/section pair, then matches
                // receta with seccion and shows LogosAsociado10. Any list of four shows
                // LogosAsociado15 without looking at the names.
                if(tablasIntegridad.Count == 1 && tablasIntegridad[0] == "dat_articulo") label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado1");
                else if(tablasIntegridad.Count == 1 && tablasIntegridad[0] == "dat_seccion") label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado2");
                else if(tablasIntegridad.Count == 1 && tablasIntegridad[0] == "dat_publicidad_grafica") label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado3");
                else if(tablasIntegridad.Count == 1 && tablasIntegridad[0] == "dat_receta") label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado8");
                else if(tablasIntegridad.Count == 2 && tablasIntegridad.Contains("dat_articulo") && tablasIntegridad.Contains("dat_seccion")) label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado4");
                else if(tablasIntegridad.Count == 2 && tablasIntegridad.Contains("dat_articulo") && tablasIntegridad.Contains("dat_publicidad_grafica")) label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado5");
                else if(tablasIntegridad.Count == 2 && tablasIntegridad.Contains("dat_publicidad_grafica") && tablasIntegridad.Contains("dat_seccion")) label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado6");
                else if(tablasIntegridad.Count == 2 && tablasIntegridad.Contains("dat_receta") && tablasIntegridad.Contains("dat_articulo")) label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado9");
                else if(tablasIntegridad.Count == 2 && tablasIntegridad.Contains("dat_receta") && tablasIntegridad.Contains("dat_seccion")) label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado10");
                else if(tablasIntegridad.Count == 2 && tablasIntegridad.Contains("dat_receta") && tablasIntegridad.Contains("dat_publicidad_grafica")) label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado11");
                else if(tablasIntegridad.Count == 3 && tablasIntegridad.Contains("dat_articulo") && tablasIntegridad.Contains("dat_seccion") && tablasIntegridad.Contains("dat_publicidad_grafica")) label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado7");
                else if(tablasIntegridad.Count == 3 && tablasIntegridad.Contains("dat_articulo") && tablasIntegridad.Contains("dat_seccion") && tablasIntegridad.Contains("dat_receta")) label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado12");
                else if(tablasIntegridad.Count == 3 && tablasIntegridad.Contains("dat_articulo") && tablasIntegridad.Contains("dat_receta") && tablasIntegridad.Contains("dat_publicidad_grafica")) label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado13");
                else if(tablasIntegridad.Count == 3 && tablasIntegridad.Contains("dat_seccion") && tablasIntegridad.Contains("dat_publicidad_grafica") && tablasIntegridad.Contains("dat_receta")) label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado14");
                else if(tablasIntegridad.Count == 4) label1.Text = AccesoMensajes.ObtenerTraduccion("LogosAsociado15");
            }

            // SECCIONES
            // ---------
            if(tabla == "dat_seccion") label1.Text = AccesoMensajes.ObtenerTraduccion("SeccionAsociada");

            // CLASES
            // ------
            if(tabla == "dat_clase") label1.Text = AccesoMensajes.ObtenerTraduccion("ClaseAsociada");

            // ANIMALES
            // --------
            if(tabla == "dat_elem_asociado") label1.Text = AccesoMensajes.ObtenerTraduccion("AnimalAsociado");

            // GRUPO MACROS
            // ------------
            if(tabla == "dat_grupo_macros") label1.Text = AccesoMensajes.ObtenerTraduccion("GrupoMacrosAsociado");

            // GRUPO ARTICULOS
            // ---------------
            if(tabla == "dat_grupo_articulos") label1.Text = AccesoMensajes.ObtenerTraduccion("GrupoArticulosAsociado");

            // The panel receives the same table and row. Its child at index 1 is the selector that
            // every Actualizar method reads: a ComboBox everywhere except ActualizarLogos, which
            // looks for a GridLookUpEdit there.
            PanelConCombo panel = new PanelConCombo(tabla, fila);
            this.panel1.Controls.Add(panel);
            // Index 0 moves the new panel to the front of panel1's child collection, ahead of
            // label1, which the designer added.
            this.panel1.Controls.SetChildIndex(panel, 0);
            // Grows the form by exactly the panel's height. With no border, a 60-pixel panel turns
            // the designer's 143-pixel height into 203.
            this.Height += panel.Height;
        }

        /// <summary>
        /// Se ejecuta cuando se aceptan los cambios y dependiendo de la tabla
        /// modificada, realizará unas acciones u otras.
        /// </summary>
        private void ActualizarDatos()
        {
            // Only one method runs per deletion, chosen by the exact table name. A name with no
            // case executes no SQL, and btnAceptar_Click still sets DialogResult.OK afterwards, so
            // Borrar returns true.
            switch(tabla)
            {
                case "dat_configuracion":
                    ActualizarConfiguracion();
                    break;

                case "dat_publicidad_alfanumerica":
                    ActualizarPublicidadAlfa();
                    break;

                case "dat_grupo_publicidad_grafica":
                    ActualizarPublicidadGraficaSerieL();
                    break;

                case "dat_publicidad_grafica_simple":
                    ActualizarPublicidadGrafica500Simple();
                    break;

                case "dat_receta":
                    ActualizarRecetas();
                    break;

                case "dat_iva":
                    ActualizarIVAs();
                    break;

                case "dat_grupo_cabeceras":
                    ActualizarGruposCabeceras();
                    break;

                case "dat_cod_barras":
                    ActualizarCodigoBarras();
                    break;

                case "dat_grupo_vendedores":
                    ActualizarGrupoVendedores();
                    break;

                case "dat_tabla_teclas_vendedor":
                    ActualizarTablasTeclasVendedor();
                    break;

                case "dat_grupo_articulos":
                    ActualizarGrupoArticulos();
                    break;

                case "dat_logos":
                    ActualizarLogos();
                    break;

                case "dat_seccion":
                    ActualizarSecciones();
                    break;

                case "dat_clase":
                    ActualizarClases();
                    break;

                case "dat_elem_asociado":
                    ActualizarAnimales();
                    break;

                case "dat_grupo_macros":
                    ActualizarGruposMacros();
                    break;

                case "dat_ofertas_temporales":
                    ActualizarOfertasTemporales();
                    break;
            }

        }

        /// <summary>
        /// Points every scale that uses the deleted configuration at the chosen one, or clears the
        /// reference, and flags the scale with Modificado=1. No queue row is written here; the flag
        /// on dat_balanza is the only change marker.
        /// </summary>
        private void ActualizarConfiguracion()
        {
            string commandText = string.Empty;
            // The loop has no break, so if several PanelConCombo children existed the last one
            // would decide. CargarPantalla adds exactly one.
            foreach(Control control in panel1.Controls)
            {
                // Only a PanelConCombo whose second child is a ComboBox is used. Its SelectedValue
                // is the replacement key, which is written into the SQL as text.
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;
                    // DBNull means the user chose no replacement, so the column is set to NULL
                    // instead of a key. Example: deleting configuration 3 with 5 selected gives
                    // UPDATE dat_balanza SET IdConfiguracion=5, Modificado=1 WHERE
                    // IdConfiguracion=3.
                    if(datachange != DBNull.Value)
                    {
                        commandText = "UPDATE dat_balanza SET IdConfiguracion=" + datachange + ", Modificado=1 WHERE IdConfiguracion=" + fila["IdConfiguracion"] + ";";
                    }
                    else
                    {
                        commandText = "UPDATE dat_balanza SET IdConfiguracion=NULL, Modificado=1 WHERE IdConfiguracion=" + fila["IdConfiguracion"] + ";";
                    }
                }
            }
            // commandText stays empty when no matching panel was found, and then nothing is sent.
            // The same guard ends every Actualizar method.
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        /// <summary>
        /// Handles alphanumeric advertising on scales with TipoDisplay=1. For each such scale that
        /// uses the deleted ad, it clears the scale's queue rows and queues one new row. A final
        /// UPDATE then repoints all those scales, and every statement goes out in one batch.
        /// </summary>
        private void ActualizarPublicidadAlfa()
        {
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;
                    // The scale list is read at once, before any statement of the batch runs, so
                    // it reflects the references as they are before the change.
                    foreach(DataRow filaBalanza in AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT * FROM dat_balanza WHERE TipoDisplay=1 AND IdPublicidad=" + fila["IdPublicidad"]).Tables[0].Rows)
                    {
                        // Deleting every queued row for the scale first means the scale ends with
                        // only the row inserted next. Example: scales (1,1,3) and (1,2,4) use ad 8
                        // and 9 is chosen; this produces two DELETE/INSERT pairs, each queueing ad
                        // 9 with 'A'.
                        commandText += "DELETE FROM dat_publicidad_alfanumerica_t_b WHERE IdEmpresa=" + filaBalanza["IdEmpresa"] + " AND IdTienda=" + filaBalanza["IdTienda"] + " AND IdBalanza=" + filaBalanza["IdBalanza"] + ";";
                        // With a replacement, the new ad is queued with operation 'A'. Without
                        // one, the deleted ad's own ID is queued with 'B', so its removal is what
                        // the scale receives.
                        if(datachange != DBNull.Value)
                        {
                            commandText += "INSERT INTO dat_publicidad_alfanumerica_t_b (IdPublicidad, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES (" + datachange + ", " + filaBalanza["IdEmpresa"] + ", " + filaBalanza["IdTienda"] + ", " + filaBalanza["IdBalanza"] + ", 1, 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "') ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        }
                        else
                        {
                            commandText += "INSERT INTO dat_publicidad_alfanumerica_t_b (IdPublicidad, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES (" + fila["IdPublicidad"] + ", " + filaBalanza["IdEmpresa"] + ", " + filaBalanza["IdTienda"] + ", " + filaBalanza["IdBalanza"] + ", 1, 'B', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "') ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        }
                    }
                    // The UPDATE comes after the queue statements. Its TipoDisplay=1 filter
                    // matches the scale query above, so scales with other display types keep the
                    // old ID.
                    if(datachange != DBNull.Value)
                    {
                        commandText += "UPDATE dat_balanza SET IdPublicidad=" + datachange + ", Modificado=1 WHERE TipoDisplay=1 AND IdPublicidad=" + fila["IdPublicidad"] + ";";
                    }
                    else
                    {
                        commandText += "UPDATE dat_balanza SET IdPublicidad=NULL, Modificado=1 WHERE TipoDisplay=1 AND IdPublicidad=" + fila["IdPublicidad"] + ";";
                    }
                    // Only the first selector panel is processed.
                    break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        /// <summary>
        /// Handles screen groups for Serie L scales (TipoDisplay=2, BalanzaTradicional=1). A 'B'
        /// row is queued for every screen of the deleted group on each scale that uses it. With a
        /// replacement, an 'A' row is queued for every screen of the new group and the scales are
        /// repointed.
        /// </summary>
        private void ActualizarPublicidadGraficaSerieL()
        {
            // The first INSERT reaches the screens by joining dat_grupo_pantallas on the scale's
            // IdPublicidad. It therefore finds them through the old group ID and has to come
            // before the scales are repointed.
            string commandText = String.Empty;
            // Hay que actualizar todas aquellas balanzas que tengan como display una pantalla gráfica de Serie L.
            commandText = "INSERT INTO dat_publicidad_grafica_t_b SELECT gp.IdPublicidad, b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, 'B', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza b INNER JOIN dat_grupo_pantallas gp ON gp.IdEmpresa=b.IdEmpresa AND gp.IdGrupo=b.IdPublicidad WHERE b.TipoDisplay=2 AND b.BalanzaTradicional=1 AND gp.IdGrupo=" + Convert.ToString(fila["IdGrupo"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;
                    if(datachange != DBNull.Value)
                    {
                        // This INSERT picks scales that still hold the old group ID but joins the
                        // screens of the new group, queueing one row per scale and new screen. It
                        // depends on the UPDATE that follows not having run yet. Example: scale
                        // (1,1,2) on old group 4, with new group 6 holding screens 10 and 11,
                        // gives two 'A' rows.
                        commandText += "INSERT INTO dat_publicidad_grafica_t_b SELECT gp.IdPublicidad, b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza b INNER JOIN dat_grupo_pantallas gp ON gp.IdEmpresa=b.IdEmpresa AND gp.IdGrupo=" + datachange + " WHERE b.TipoDisplay=2 AND b.BalanzaTradicional=1 AND b.IdPublicidad=" + Convert.ToString(fila["IdGrupo"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        commandText += "UPDATE dat_balanza SET IdPublicidad=" + datachange + ", Modificado=1 WHERE TipoDisplay=2 AND BalanzaTradicional=1 AND IdPublicidad=" + fila["IdGrupo"] + ";";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
                        break;
                    }
                    else
                    {
                        // Without a replacement only the scales' reference is cleared; the 'B'
                        // rows built above stay in the batch.
                        commandText += "UPDATE dat_balanza SET IdPublicidad=NULL, Modificado=1 WHERE TipoDisplay=2 AND BalanzaTradicional=1 AND IdPublicidad=" + fila["IdGrupo"] + ";";
                        break;
                    }
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        /// <summary>
        /// Same sequence as ActualizarPublicidadAlfa, for simple graphic advertising on scales with
        /// TipoDisplay=2 and BalanzaTradicional=20, using dat_publicidad_grafica_simple_t_b as the
        /// queue.
        /// </summary>
        private void ActualizarPublicidadGrafica500Simple()
        {
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;
                    // The TipoDisplay and BalanzaTradicional filter here must match the one in the
                    // UPDATE below. Otherwise scales would be queued without being repointed, or
                    // repointed without being queued.
                    foreach(DataRow filaBalanza in AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT * FROM dat_balanza WHERE TipoDisplay=2 AND BalanzaTradicional=20 AND IdPublicidad=" + fila["IdPublicidad"]).Tables[0].Rows)
                    {
                        commandText += "DELETE FROM dat_publicidad_grafica_simple_t_b WHERE IdEmpresa=" + filaBalanza["IdEmpresa"] + " AND IdTienda=" + filaBalanza["IdTienda"] + " AND IdBalanza=" + filaBalanza["IdBalanza"] + ";";
                        if(datachange != DBNull.Value)
                        {
                            commandText += "INSERT INTO dat_publicidad_grafica_simple_t_b (IdPublicidad, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES (" + datachange + ", " + filaBalanza["IdEmpresa"] + ", " + filaBalanza["IdTienda"] + ", " + filaBalanza["IdBalanza"] + ", 1, 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "') ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        }
                        else
                        {
                            commandText += "INSERT INTO dat_publicidad_grafica_simple_t_b (IdPublicidad, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES (" + fila["IdPublicidad"] + ", " + filaBalanza["IdEmpresa"] + ", " + filaBalanza["IdTienda"] + ", " + filaBalanza["IdBalanza"] + ", 1, 'B', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "') ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        }
                    }
                    if(datachange != DBNull.Value)
                    {
                        commandText += "UPDATE dat_balanza SET IdPublicidad=" + datachange + ", Modificado=1 WHERE TipoDisplay=2 AND BalanzaTradicional=20 AND IdPublicidad=" + fila["IdPublicidad"] + ";";
                    }
                    else
                    {
                        commandText += "UPDATE dat_balanza SET IdPublicidad=NULL, Modificado=1 WHERE TipoDisplay=2 AND BalanzaTradicional=20 AND IdPublicidad=" + fila["IdPublicidad"] + ";";
                    }
                    break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        // TABLA RECETAS
        // --------------------------------------
        private void ActualizarRecetas()
        {
            // Queues an 'M' row for each article that uses the deleted recipe, on every scale
            // whose section list in dat_balanzas_secciones holds the article's section. It then
            // repoints or clears IdReceta. The INSERT filters on the old recipe ID, so it has to
            // come before the UPDATE in the batch; in the reverse order it would find no articles.
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;

                    // PRIMERO INSERTAMOS EN LA TABLA T_B
                    commandText = "INSERT INTO dat_articulo_t_b SELECT a.IdArticulo, a.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 0, 0, 0, 0, 'M', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_articulo a INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa=bs.IdEmpresa AND a.IdSeccion=bs.IdSeccion WHERE a.IdReceta=" + Convert.ToString(fila["IdReceta"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                    // Example: recipe 7 is replaced by 9, and article 100 is in section 2, which
                    // is listed for scales 1 and 3. Two 'M' rows are queued for article 100, then
                    // its IdReceta becomes 9.
                    if(datachange != DBNull.Value)
                    {
                        // ACTUALIZAMOS EL VALOR DEL ASOCIACION EN LAS TABLA ARTICULO CON EL VALOR QUE SE HA ELEGIDO
                        commandText += "UPDATE dat_articulo SET IdReceta=" + datachange + ", Modificado=1 WHERE IdReceta=" + Convert.ToString(fila["IdReceta"]) + ";";
                    }
                    else
                    {
                        // ACTUALIZAR EL VALOR DEL ASOCIACION EN LAS TABLA ARTICULO CON NULL
                        commandText += "UPDATE dat_articulo SET IdReceta=NULL, Modificado=1 WHERE IdReceta=" + Convert.ToString(fila["IdReceta"]) + ";";
                    }
                    break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }


        // TABLA IVA
        // --------------------------------------
        private void ActualizarIVAs()
        {
            // Same pattern as ActualizarRecetas, keyed on IdIVA. The 'M' queue rows are built from
            // the old tax ID before the articles are moved to the chosen tax or to NULL.
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;

                    // PRIMERO INSERTAMOS EN LA TABLA T_B
                    commandText = "INSERT INTO dat_articulo_t_b SELECT a.IdArticulo, a.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 0, 0, 0, 0, 'M', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_articulo a INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa=bs.IdEmpresa AND a.IdSeccion=bs.IdSeccion WHERE a.IdIVA=" + Convert.ToString(fila["IdIVA"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                    if(datachange != DBNull.Value)
                    {
                        // ACTUALIZAMOS EL VALOR DEL ASOCIACION EN LAS TABLA ARTICULO CON EL VALOR QUE SE HA ELEGIDO
                        commandText += "UPDATE dat_articulo SET IdIVA=" + datachange + ", Modificado=1 WHERE IdIVA=" + Convert.ToString(fila["IdIVA"]) + ";";
                    }
                    else
                    {
                        // ACTUALIZAR EL VALOR DEL ASOCIACION EN LAS TABLA ARTICULO CON NULL
                        commandText += "UPDATE dat_articulo SET IdIVA=NULL, Modificado=1 WHERE IdIVA=" + Convert.ToString(fila["IdIVA"]) + ";";
                    }
                    break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        // TABLA GRUPO CABECERAS
        // --------------------------------------
        private void ActualizarGruposCabeceras()
        {
            // Header groups are referenced from four dat_balanza columns, one per format 0 to 3,
            // so every step is repeated four times with the format number as the fourth inserted
            // value. Scales with a pending 'B' operation (Modificado=1 and Operacion='B') are not
            // queued. Their columns are still rewritten by the UPDATEs at the end.
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;
                    string iddatachange = string.Empty;
                    if(datachange != DBNull.Value)
                    {
                        // The chosen key is kept as text so it can go straight into the INSERT
                        // values and the UPDATEs. Example: old group 5, new group 7. A scale with
                        // IdGrupoCabecerasFormato2=5 gets a queue row (empresa, tienda, balanza,
                        // 2, 7, 1, 'A', user, now), and then its format-2 column becomes 7.
                        iddatachange = Convert.ToString(datachange);

                        // Hacemos la cabecera formato 0
                        commandText += "INSERT INTO dat_grupo_cabeceras_t_b SELECT IdEmpresa, IdTienda, IdBalanza, 0, " + iddatachange + ", 1, 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdGrupoCabecerasFormato0=" + Convert.ToString(fila["IdGrupo"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        // Hacemos la cabecera formato 1
                        commandText += "INSERT INTO dat_grupo_cabeceras_t_b SELECT IdEmpresa, IdTienda, IdBalanza, 1, " + iddatachange + ", 1, 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdGrupoCabecerasFormato1=" + Convert.ToString(fila["IdGrupo"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        // Hacemos la cabecera formato 2
                        commandText += "INSERT INTO dat_grupo_cabeceras_t_b SELECT IdEmpresa, IdTienda, IdBalanza, 2, " + iddatachange + ", 1, 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdGrupoCabecerasFormato2=" + Convert.ToString(fila["IdGrupo"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        // Hacemos la cabecera formato 3
                        commandText += "INSERT INTO dat_grupo_cabeceras_t_b SELECT IdEmpresa, IdTienda, IdBalanza, 3, " + iddatachange + ", 1, 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdGrupoCabecerasFormato3=" + Convert.ToString(fila["IdGrupo"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                    }
                    else
                    {
                        // The literal text NULL makes the same statements insert a NULL group with
                        // operation 'B', and later set the four columns to NULL.
                        iddatachange = "NULL";
                        // Hacemos la cabecera formato 0
                        commandText += "INSERT INTO dat_grupo_cabeceras_t_b SELECT IdEmpresa, IdTienda, IdBalanza, 0, " + iddatachange + ", 1, 'B', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdGrupoCabecerasFormato0=" + Convert.ToString(fila["IdGrupo"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        // Hacemos la cabecera formato 1
                        commandText += "INSERT INTO dat_grupo_cabeceras_t_b SELECT IdEmpresa, IdTienda, IdBalanza, 1, " + iddatachange + ", 1, 'B', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdGrupoCabecerasFormato1=" + Convert.ToString(fila["IdGrupo"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        // Hacemos la cabecera formato 2
                        commandText += "INSERT INTO dat_grupo_cabeceras_t_b SELECT IdEmpresa, IdTienda, IdBalanza, 2, " + iddatachange + ", 1, 'B', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdGrupoCabecerasFormato2=" + Convert.ToString(fila["IdGrupo"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        // Hacemos la cabecera formato 3
                        commandText += "INSERT INTO dat_grupo_cabeceras_t_b SELECT IdEmpresa, IdTienda, IdBalanza, 3, " + iddatachange + ", 1, 'B', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND IdGrupoCabecerasFormato3=" + Convert.ToString(fila["IdGrupo"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                    }
                    // These four UPDATEs follow all the queue INSERTs in the batch, because each
                    // INSERT selects scales by the old group ID in the same column.
                    commandText += "UPDATE dat_balanza SET IdGrupoCabecerasFormato0=" + iddatachange + ", Modificado=1 WHERE IdGrupoCabecerasFormato0=" + Convert.ToString(fila["IdGrupo"]) + ";";
                    commandText += "UPDATE dat_balanza SET IdGrupoCabecerasFormato1=" + iddatachange + ", Modificado=1 WHERE IdGrupoCabecerasFormato1=" + Convert.ToString(fila["IdGrupo"]) + ";";
                    commandText += "UPDATE dat_balanza SET IdGrupoCabecerasFormato2=" + iddatachange + ", Modificado=1 WHERE IdGrupoCabecerasFormato2=" + Convert.ToString(fila["IdGrupo"]) + ";";
                    commandText += "UPDATE dat_balanza SET IdGrupoCabecerasFormato3=" + iddatachange + ", Modificado=1 WHERE IdGrupoCabecerasFormato3=" + Convert.ToString(fila["IdGrupo"]) + ";";
                    break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        // TABLA COD_BARRAS
        // --------------------------------------
        private void ActualizarCodigoBarras()
        {
            // IdFormatosBarras decides which reference is rewritten. Format "1" codes live in
            // IdCodBarras of articles and sections. Any other format is an EAN128 code in
            // IdEAN128, and for those, articles also copy the code's template text. In both cases
            // articles are queued and updated first, then sections, with each queue INSERT placed
            // before its UPDATE.
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;
                    // The format is compared as text, so a stored value of 1 in any numeric type
                    // converts to "1" and takes this branch.
                    if(Convert.ToString(fila["IdFormatosBarras"]) == "1")
                    {
                        // PRIMERO INSERTAMOS EN LA TABLA T_B
                        commandText += "INSERT INTO dat_articulo_t_b SELECT a.IdArticulo, a.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 0, 0, 0, 0, 'M', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_articulo a INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa=bs.IdEmpresa AND a.IdSeccion=bs.IdSeccion WHERE a.IdCodBarras=" + Convert.ToString(fila["IdCodBarras"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                        string filtroIndices = string.Empty;
                        // When the caller passed an ID under "dat_articulo", that article keeps
                        // its current code. For example, the value 42 appends " AND
                        // IdArticulo!=42" to the article UPDATE.
                        if(indicesExcluidos.Contains("dat_articulo"))
                        {
                            filtroIndices = " AND IdArticulo!=" + indicesExcluidos["dat_articulo"];
                        }

                        if(datachange != DBNull.Value)
                        {
                            // ACTUALIZAMOS EL VALOR DEL ASOCIACION EN LAS TABLA ARTICULO CON EL VALOR QUE SE HA ELEGIDO
                            commandText += "UPDATE dat_articulo SET IdCodBarras=" + datachange + ", Modificado=1 WHERE IdCodBarras=" + Convert.ToString(fila["IdCodBarras"]) + filtroIndices + ";";
                        }
                        else
                        {
                            // ACTUALIZAR EL VALOR DEL ASOCIACION EN LAS TABLA ARTICULO CON NULL
                            commandText += "UPDATE dat_articulo SET IdCodBarras=NULL, Modificado=1 WHERE IdCodBarras=" + Convert.ToString(fila["IdCodBarras"]) + filtroIndices + ";";
                        }

                        // -------...-------...-------...-------...-------...-------...-------...-------...-------...

                        // PRIMERO INSERTAMOS EN LA TABLA T_B
                        commandText += "INSERT INTO dat_seccion_t_b SELECT s.IdSeccion, bs.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 1, 0, 0, 'M', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_seccion s INNER JOIN dat_balanzas_secciones bs ON s.IdEmpresa=bs.IdEmpresa AND s.IdSeccion=bs.IdSeccion WHERE s.IdCodBarras= " + Convert.ToString(fila["IdCodBarras"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp), ModificadoCodBarras=VALUES(ModificadoCodBarras);";

                        // Same exclusion for sections, keyed "dat_seccion". In this branch the
                        // section queue INSERT refreshes ModificadoCodBarras on a duplicate key,
                        // and the UPDATE sets ModificadoCodBarras=1.
                        string filtroIndices2 = string.Empty;
                        if(indicesExcluidos.Contains("dat_seccion"))
                        {
                            filtroIndices2 = " AND IdSeccion!=" + indicesExcluidos["dat_seccion"];
                        }

                        if(datachange != DBNull.Value)
                        {
                            // ACTUALIZAMOS EL VALOR DEL ASOCIACION EN LAS TABLA SECCION CON EL VALOR QUE SE HA ELEGIDO
                            commandText += "UPDATE dat_seccion SET IdCodBarras=" + datachange + ", Modificado=1, ModificadoCodBarras=1 WHERE IdCodBarras=" + Convert.ToString(fila["IdCodBarras"]) + filtroIndices2 + ";";
                        }
                        else
                        {
                            // ACTUALIZAR EL VALOR DEL ASOCIACION EN LAS TABLA SECCION CON NULL
                            commandText += "UPDATE dat_seccion SET IdCodBarras=NULL, Modificado=1, ModificadoCodBarras=1 WHERE IdCodBarras=" + Convert.ToString(fila["IdCodBarras"]) + filtroIndices2 + ";";
                        }
                    }
                    else
                    {
                        // PRIMERO INSERTAMOS EN LA TABLA T_B
                        commandText += "INSERT INTO dat_articulo_t_b SELECT a.IdArticulo, a.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 0, 0, 0, 0, 'M', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_articulo a INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa=bs.IdEmpresa AND a.IdSeccion=bs.IdSeccion WHERE a.IdEAN128=" + Convert.ToString(fila["IdCodBarras"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                        // EAN128 branch: articles are found by IdEAN128 equal to the deleted
                        // code's ID, and the "dat_articulo" exclusion works as in the other
                        // branch.
                        string filtroIndices = string.Empty;
                        if(indicesExcluidos.Contains("dat_articulo"))
                        {
                            filtroIndices = " AND IdArticulo!=" + indicesExcluidos["dat_articulo"];
                        }

                        if(datachange != DBNull.Value)
                        {
                            // The replacement's Plantilla is read once and cut into up to three
                            // 24-character chunks for the article text fields.
                            string actualizacionNumerada = string.Empty;
                            string actualizacionNumerada2 = string.Empty;
                            string actualizacionNumerada3 = string.Empty;
                            // The lookup filters on the deleted row's IdFormatosBarras as well as
                            // the chosen ID, so the template comes from a code of the same format.
                            string aux = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "SELECT Plantilla FROM dat_cod_barras WHERE IdFormatosBarras=" + Convert.ToString(fila["IdFormatosBarras"]) + " AND IdCodBarras=" + datachange));
                            // Chunking rules: up to 24 characters stay whole; 25 to 48 give a full
                            // first chunk and the rest; 49 to 72 give two full chunks and the
                            // rest. Example: a 50-character template gives chunks of 24, 24 and 2.
                            // A 30-character one gives 24 and 6, leaving the third chunk empty.
                            if(aux.Length <= 24)
                            {
                                actualizacionNumerada = aux;
                            }
                            else if(aux.Length <= 48)
                            {
                                // Si es mayor que 24 cogemos los 24 primeros caracteres
                                actualizacionNumerada = aux.Substring(0, 24);
                                // Los caracteres del 24 hasta la longitud de la cadena
                                actualizacionNumerada2 = aux.Substring(24, aux.Length - 24);
                            }
                            else if(aux.Length <= 72)
                            {
                                // Si es mayor que 24 cogemos los 24 primeros caracteres
                                actualizacionNumerada = aux.Substring(0, 24);
                                // Los caracteres del 24 al 48
                                actualizacionNumerada2 = aux.Substring(24, 24);
                                // Los caracteres del 48 hasta la longitud de la cadena
                                actualizacionNumerada3 = aux.Substring(48, aux.Length - 48);
                            }
                            else
                            {
                                // Longer templates keep only their first 72 characters. For
                                // example, 80 characters yield three 24-character chunks and the
                                // last 8 are dropped.
                                actualizacionNumerada = aux.Substring(0, 24);
                                actualizacionNumerada2 = aux.Substring(24, 24);
                                actualizacionNumerada3 = aux.Substring(48, 24);
                            }
                            // TextosEAN128 (0 to 3) sets how many text fields the article gives to
                            // the template, filled toward Texto10. With 1, Texto10 gets the first
                            // chunk. With 2, Texto9 and Texto10 get chunks one and two. With 3,
                            // Texto8 to Texto10 get all three. With 0, only the ID changes. Each
                            // UPDATE covers one value, so together they cover all four.
                            commandText += "UPDATE dat_articulo SET IdEAN128=" + datachange + ", Modificado=1 WHERE IdEAN128=" + Convert.ToString(fila["IdCodBarras"]) + " AND TextosEAN128=0" + filtroIndices + ";";
                            commandText += "UPDATE dat_articulo SET IdEAN128=" + datachange + ", Texto10='" + EscaparSql(actualizacionNumerada) + "', Modificado=1 WHERE IdEAN128=" + Convert.ToString(fila["IdCodBarras"]) + "  AND TextosEAN128=1" + filtroIndices + ";";
                            commandText += "UPDATE dat_articulo SET IdEAN128=" + datachange + ", Texto9='" + EscaparSql(actualizacionNumerada) + "', Texto10='" + EscaparSql(actualizacionNumerada2) + "', Modificado=1 WHERE IdEAN128=" + Convert.ToString(fila["IdCodBarras"]) + "  AND TextosEAN128=2" + filtroIndices + ";";
                            commandText += "UPDATE dat_articulo SET IdEAN128=" + datachange + ", Texto8='" + EscaparSql(actualizacionNumerada) + "', Texto9='" + EscaparSql(actualizacionNumerada2) + "', Texto10='" + EscaparSql(actualizacionNumerada3) + "', Modificado=1 WHERE IdEAN128=" + Convert.ToString(fila["IdCodBarras"]) + "  AND TextosEAN128=3" + filtroIndices + ";";
                        }
                        else
                        {
                            //Pero si como conjunto de datos es nulo también hay que hacer la operación para ponerlo todo a nulo y que no queden inconsistencias.
                            commandText += "UPDATE dat_articulo SET IdEAN128=NULL, Modificado=1 WHERE IdEAN128=" + Convert.ToString(fila["IdCodBarras"]) + " AND TextosEAN128=0" + filtroIndices + ";";
                            // The cleared case mirrors the four UPDATEs above, emptying the same
                            // text fields that a replacement would have filled.
                            commandText += "UPDATE dat_articulo SET IdEAN128=NULL, Texto10='', Modificado=1 WHERE IdEAN128=" + Convert.ToString(fila["IdCodBarras"]) + " AND TextosEAN128=1" + filtroIndices + ";";
                            commandText += "UPDATE dat_articulo SET IdEAN128=NULL, Texto9='', Texto10='', Modificado=1 WHERE IdEAN128=" + Convert.ToString(fila["IdCodBarras"]) + " AND TextosEAN128=2" + filtroIndices + ";";
                            commandText += "UPDATE dat_articulo SET IdEAN128=NULL, Texto8='', Texto9='', Texto10='', Modificado=1 WHERE IdEAN128=" + Convert.ToString(fila["IdCodBarras"]) + " AND TextosEAN128=3" + filtroIndices + ";";
                        }

                        // -------...-------...-------...-------...-------...-------...-------...-------...-------...

                        // PRIMERO INSERTAMOS EN LA TABLA T_B
                        commandText += "INSERT INTO dat_seccion_t_b SELECT s.IdSeccion, bs.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 0, 1, 0, 'M', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_seccion s INNER JOIN dat_balanzas_secciones bs ON s.IdEmpresa=bs.IdEmpresa AND s.IdSeccion=bs.IdSeccion WHERE s.IdEAN128= " + Convert.ToString(fila["IdCodBarras"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp), ModificadoEAN128=VALUES(ModificadoEAN128);";

                        // EAN128 section step. The queue INSERT refreshes ModificadoEAN128 instead
                        // of ModificadoCodBarras, and its literal flags are 1,0,1,0 where the
                        // other branch uses 1,1,0,0. The "dat_seccion" exclusion works as before.
                        string filtroIndices2 = string.Empty;
                        if(indicesExcluidos.Contains("dat_seccion"))
                        {
                            filtroIndices2 = " AND IdSeccion!=" + indicesExcluidos["dat_seccion"];
                        }

                        if(datachange != DBNull.Value)
                        {
                            // ACTUALIZAMOS EL VALOR DEL ASOCIACION EN LAS TABLA SECCION CON EL VALOR QUE SE HA ELEGIDO
                            commandText += "UPDATE dat_seccion SET IdEAN128=" + datachange + ", Modificado=1, ModificadoEAN128=1 WHERE IdEAN128=" + Convert.ToString(fila["IdCodBarras"]) + filtroIndices2 + ";";
                        }
                        else
                        {
                            // ACTUALIZAR EL VALOR DEL ASOCIACION EN LAS TABLA SECCION CON NULL
                            commandText += "UPDATE dat_seccion SET IdEAN128=NULL, Modificado=1, ModificadoEAN128=1 WHERE IdEAN128=" + Convert.ToString(fila["IdCodBarras"]) + filtroIndices2 + ";";
                        }
                    }
                    break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        // TABLA GRUPO VENDEDORES
        // ----------------------
        private void ActualizarGrupoVendedores()
        {
            // Moves every dat_vendedor row of the deleted group to the chosen group. With no
            // replacement the group cannot be deleted: the exception makes btnAceptar_Click show
            // the message and close with Cancel, as for sections.
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;
                    if(datachange != DBNull.Value)
                    {
                        commandText = "UPDATE dat_vendedor SET IdGrupo=" + datachange + ", Modificado=1 WHERE IdGrupo=" + Convert.ToString(fila["IdGrupo"]) + ";";
                    }
                    else throw new InvalidOperationException(AccesoMensajes.ObtenerTraduccion("GrupoVendedoresAsociado")); // No se puede eliminar este registro
                    break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        // TABLA GRUPO ARTICULOS
        // --------------------------------------
        private void ActualizarGrupoArticulos()
        {
            // Repoints scales from the deleted article group to the chosen one, or clears the
            // reference, after queueing the affected articles with operation 'A'.
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    // This first INSERT takes every article listed in dat_articulo_grupos whose
                    // section is on a scale with the deleted IdGrupoArticulos. It selects by the
                    // old group, so it must come before the UPDATE that repoints the scales.
                    commandText += "insert into dat_articulo_t_b SELECT a.IdArticulo, c.IdEmpresa, c.IdTienda, c.IdBalanza, 1, 0, 0, 0, 0, 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_articulo a INNER JOIN dat_articulo_grupos b ON a.Idempresa=b.IdEmpresa and a.IdArticulo = b.IdArticulo INNER JOIN dat_balanzas_secciones c on a.IdSeccion = c.IdSeccion INNER JOIN dat_balanza d ON c.IdEmpresa=d.IdEmpresa and c.IdTienda=d.IdTienda and c.IdBalanza=d.IdBalanza WHERE d.IdGrupoArticulos = " + Convert.ToString(fila["IdGrupo"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;
                    if(datachange != DBNull.Value)
                    {
                        // The second INSERT narrows the same scale set to articles listed under
                        // the chosen group. Rows the first INSERT already queued only get their
                        // Operacion, Modificado and TimeStamp refreshed through ON DUPLICATE KEY.
                        commandText += "insert into dat_articulo_t_b SELECT a.IdArticulo, c.IdEmpresa, c.IdTienda, c.IdBalanza, 1, 0, 0, 0, 0, 'A', 'ADMIN', CURRENT_TIMESTAMP() FROM dat_articulo a INNER JOIN dat_articulo_grupos b on a.IdEmpresa=b.IdEmpresa AND a.IdArticulo = b.IdArticulo INNER JOIN dat_balanzas_secciones c on a.IdSeccion = c.IdSeccion INNER JOIN dat_balanza d ON c.IdEmpresa=d.IdEmpresa AND c.IdTienda=d.IdTienda AND c.IdBalanza=d.IdBalanza WHERE b.IdGrupo =" + datachange + " AND d.IdGrupoArticulos=" + Convert.ToString(fila["IdGrupo"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                        // Runs after both INSERTs in the batch, since both find their scales by
                        // the old IdGrupoArticulos.
                        commandText += "UPDATE dat_balanza SET IdGrupoArticulos=" + datachange + ", Modificado=1 WHERE IdGrupoArticulos=" + Convert.ToString(fila["IdGrupo"]) + ";";
                    }
                    else
                    {
                        commandText += "UPDATE dat_balanza SET IdGrupoArticulos=NULL, Modificado=1 WHERE IdGrupoArticulos=" + Convert.ToString(fila["IdGrupo"]) + ";";
                    }
                    break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        // TABLA TABLAS TECLAS VENDEDOR
        // ----------------------------
        private void ActualizarTablasTeclasVendedor()
        {
            // Only the scale reference changes here. Scales using the deleted key table get the
            // chosen IdTablaTeclaVendedor or NULL and are flagged Modificado=1; no queue rows are
            // written.
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;
                    if(datachange != DBNull.Value)
                    {
                        commandText = "UPDATE dat_balanza SET IdTablaTeclaVendedor=" + datachange + ", Modificado=1 WHERE IdTablaTeclaVendedor=" + Convert.ToString(fila["IdTabla"]) + ";";
                    }
                    else
                    {
                        commandText = "UPDATE dat_balanza SET IdTablaTeclaVendedor=NULL, Modificado=1 WHERE IdTablaTeclaVendedor=" + Convert.ToString(fila["IdTabla"]) + ";";
                    }
                    break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }


        // TABLA LOGOS
        // -----------
        private void ActualizarLogos()
        {
            // IMPORTANTE: Este método siempre funciona diferente, pues el combobox de logos es un Lookupedit que visualiza un grid y no directamente un combobox.
            // El lookupedit devuelve un valor string con el ID del logo escogido, por lo que no hay que hacer el chequeo de Valor devuelto DBNULL.
            string commandText = string.Empty;
            // commandText2 holds the probe SELECTs. Each probe checks whether some scale reaches a
            // kind of row that uses the logo before the matching queue INSERT is added. The
            // UPDATEs are added whether or not a probe found rows, and the probes run at once,
            // before the batch.
            string commandText2 = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is GridLookUpEdit)
                {
                    int datachange = 0;
                    // EditValue is converted to text and parsed into an int key. The deleted
                    // logo's IdLogo is parsed the same way on the next lines.
                    if(!Int32.TryParse(Convert.ToString(((GridLookUpEdit)control.Controls[1]).EditValue), out datachange)) datachange = Int32.MinValue;
                    int indicechange = 0;
                    Int32.TryParse(Convert.ToString(fila["IdLogo"]), out indicechange);
                    // Si hay algún artículo afectado.
                    commandText2 = "SELECT * FROM dat_articulo a INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa=bs.IdEmpresa AND a.IdSeccion=bs.IdSeccion WHERE (a.IdLogo=" + indicechange + " OR a.IdLogoColor=" + indicechange + ") ";
                    // Articles count only when their section is listed for some scale in
                    // dat_balanzas_secciones. Only then is the 'M' INSERT started, matching either
                    // IdLogo or IdLogoColor. It is a plain assignment, and every later statement
                    // is appended.
                    if(AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, commandText2).Tables[0].Rows.Count > 0)
                    {
                        commandText = "INSERT INTO dat_articulo_t_b SELECT a.IdArticulo, a.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 0, 0, 0, 0, 'M', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_articulo a INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa=bs.IdEmpresa AND a.IdSeccion=bs.IdSeccion WHERE (a.IdLogo=" + indicechange + " OR a.IdLogoColor=" + indicechange + ") ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                    }
                    if(datachange != Int32.MinValue)
                    {
                        // The two logo columns are rewritten separately. Example: old logo 12, new
                        // logo 15. An article with IdLogo=12 and IdLogoColor=12 gets 15 in both,
                        // while an article with IdLogoColor=20 keeps that value.
                        commandText += "UPDATE dat_articulo SET IdLogo=" + datachange + ", Modificado=1 WHERE IdLogo=" + indicechange + ";";
                        commandText += "UPDATE dat_articulo SET IdLogoColor=" + datachange + ", Modificado=1 WHERE IdLogoColor=" + indicechange + ";";
                    }
                    else
                    {
                        commandText += "UPDATE dat_articulo SET IdLogo=NULL, Modificado=1 WHERE IdLogo=" + indicechange + ";";
                        commandText += "UPDATE dat_articulo SET IdLogoColor=NULL, Modificado=1 WHERE IdLogoColor=" + indicechange + ";";
                    }

                    // Si hay alguna sección afectada.
                    commandText2 = "SELECT * FROM dat_seccion s INNER JOIN dat_balanzas_secciones bs ON s.IdEmpresa=bs.IdEmpresa AND s.IdSeccion=bs.IdSeccion WHERE s.IdLogo= " + indicechange;
                    // Sections are probed the same way, through their scale list, and queued with
                    // 'M' before their IdLogo changes.
                    if(AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, commandText2).Tables[0].Rows.Count > 0)
                    {
                        commandText += "INSERT INTO dat_seccion_t_b SELECT s.IdSeccion, bs.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 1, 0, 0, 'M', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_seccion s INNER JOIN dat_balanzas_secciones bs ON s.IdEmpresa=bs.IdEmpresa AND s.IdSeccion=bs.IdSeccion WHERE s.IdLogo= " + indicechange + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                    }
                    if(datachange != Int32.MinValue)
                    {
                        commandText += "UPDATE dat_seccion SET IdLogo=" + datachange + ", Modificado=1 WHERE IdLogo=" + indicechange + ";";
                    }
                    else
                    {
                        commandText += "UPDATE dat_seccion SET IdLogo=NULL, Modificado=1 WHERE IdLogo=" + indicechange + ";";
                    }

                    // Si hay alguna publicidad gráfica afectada.
                    commandText2 = "SELECT * FROM dat_publicidad_grafica p INNER JOIN dat_grupo_pantallas g ON p.IdNumeroPantalla=g.IdPublicidad INNER JOIN dat_balanza b ON g.IdGrupo=b.IdPublicidad WHERE b.TipoDisplay=2 AND b.BalanzaTradicional=1 AND p.IdLogo=" + indicechange;
                    // Graphic advertising reaches a scale through its screen group: from the
                    // screen (IdNumeroPantalla), to its group in dat_grupo_pantallas, to the
                    // scales whose IdPublicidad is that group. Only Serie L scales (TipoDisplay=2,
                    // BalanzaTradicional=1) count. One row is queued per screen and scale.
                    if(AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, commandText2).Tables[0].Rows.Count > 0)
                    {
                        commandText += "INSERT INTO dat_publicidad_grafica_t_b SELECT p.IdNumeroPantalla, b.IdEmpresa, b.IdTienda, b.IdBalanza, 1, 'M', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_publicidad_grafica p INNER JOIN dat_grupo_pantallas g ON p.IdNumeroPantalla=g.IdPublicidad INNER JOIN dat_balanza b ON g.IdGrupo=b.IdPublicidad WHERE b.TipoDisplay=2 AND b.BalanzaTradicional=1 AND p.IdLogo=" + indicechange + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                    }
                    if(datachange != Int32.MinValue)
                    {
                        commandText += "UPDATE dat_publicidad_grafica SET IdLogo=" + datachange + ", Modificado=1 WHERE IdLogo=" + indicechange + ";";
                    }
                    else
                    {
                        commandText += "UPDATE dat_publicidad_grafica SET IdLogo=NULL, Modificado=1 WHERE IdLogo=" + indicechange + ";";
                    }

                    // Si hay alguna receta afectada.
                    commandText2 = "SELECT * FROM dat_receta r INNER JOIN dat_articulo a ON r.IdEmpresa = a.IdEmpresa AND r.IdReceta = a.IdReceta INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa = bs.IdEmpresa AND a.IdSeccion = bs.IdSeccion WHERE r.IdLogo = " + Convert.ToString(indicechange);
                    // Recipes have no scale list of their own. They reach scales through the
                    // articles that use them and those articles' sections, and one 'M' row is
                    // queued per recipe and scale.
                    if(AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, commandText2).Tables[0].Rows.Count > 0)
                    {
                        commandText += "INSERT INTO dat_receta_t_b SELECT r.IdReceta, r.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 'M', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_receta r INNER JOIN dat_articulo a ON r.IdEmpresa = a.IdEmpresa AND r.IdReceta = a.IdReceta INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa = bs.IdEmpresa AND a.IdSeccion = bs.IdSeccion WHERE r.IdLogo = " + Convert.ToString(indicechange) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                    }
                    if(datachange != Int32.MinValue)
                    {
                        commandText += "UPDATE dat_receta SET IdLogo=" + datachange + ", Modificado=1 WHERE IdLogo=" + indicechange + ";";
                    }
                    else
                    {
                        commandText += "UPDATE dat_receta SET IdLogo=NULL, Modificado=1 WHERE IdLogo=" + indicechange + ";";
                    }
                    break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        // TABLA SECCIONES
        // --------------------------------------
        private void ActualizarSecciones()
        {
            // Without a replacement, this method queues and moves nothing. With one, the three
            // steps must stay in order. Example: section 4 is deleted and section 6 chosen. Its
            // articles are queued with 'B' on section 4's scales, then moved to 6. Finally every
            // article now in section 6, including ones that were already there, is queued with 'A'
            // on section 6's scales.
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;
                    if(datachange != DBNull.Value)
                    {
                        // PRIMERO INSERTAMOS EN LA TABLA T_B
                        commandText += "INSERT INTO dat_articulo_t_b SELECT a.IdArticulo, bs.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 0, 0, 0, 0, 'B', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_articulo a INNER JOIN dat_balanzas_secciones bs ON a.IdSeccion=bs.IdSeccion WHERE a.IdSeccion=" + Convert.ToString(fila["IdSeccion"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                        // AHORA CAMBIAMOS LOS ARTICULOS A LA NUEVA SECCION
                        commandText += "UPDATE dat_articulo SET IdSeccion=" + datachange + ", Modificado=1 WHERE IdSeccion=" + Convert.ToString(fila["IdSeccion"]) + ";";

                        // FINALMENTE DAMOS DE ALTA LOS ARTICULOS EN LAS BALANZAS DE LA NUEVA SECCION
                        commandText += "INSERT INTO dat_articulo_t_b SELECT a.IdArticulo, bs.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 0, 0, 0, 0, 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_articulo a INNER JOIN dat_balanzas_secciones bs ON a.IdSeccion=bs.IdSeccion WHERE a.IdSeccion=" + datachange + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                    }
                    else
                    {
                        // Imposible eliminar seccion
                        throw new InvalidOperationException(AccesoMensajes.ObtenerTraduccion("SeccionAsociada"));
                    }
                    break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        // TABLA CLASES
        // --------------------------------------
        private void ActualizarClases()
        {
            // Queues 'M' for the articles of the deleted class, then moves them to the chosen
            // class or to NULL. IdElemAsociado is cleared in both cases. ActualizarAnimales
            // identifies an element by IdClase and IdElemAsociado together, so this keeps the old
            // element ID from staying under another class.
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;

                    // PRIMERO INSERTAMOS EN LA TABLA T_B
                    commandText = "INSERT INTO dat_articulo_t_b SELECT a.IdArticulo, a.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 0, 0, 0, 0, 'M', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_articulo a INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa=bs.IdEmpresa AND a.IdSeccion=bs.IdSeccion WHERE a.IdClase=" + Convert.ToString(fila["IdClase"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                    if(datachange != DBNull.Value)
                    {
                        commandText += "UPDATE dat_articulo SET IdClase=" + datachange + ", IdElemAsociado=NULL, Modificado=1 WHERE IdClase=" + Convert.ToString(fila["IdClase"]) + ";";
                    }
                    else
                    {
                        commandText += "UPDATE dat_articulo SET IdClase=NULL, IdElemAsociado=NULL, Modificado=1 WHERE IdClase=" + Convert.ToString(fila["IdClase"]) + ";";
                    }
                break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        // TABLA ANIMALES
        // --------------------------------------
        private void ActualizarAnimales()
        {
            // An associated element is identified by the deleted row's IdClase and IdElemAsociado
            // together, so both the queue INSERT and the UPDATE filter on both columns. Only
            // IdElemAsociado is replaced; the class stays. Example: class 3, element 8, with 11
            // chosen, changes only articles with (3, 8) to (3, 11).
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;

                    // PRIMERO INSERTAMOS EN LA TABLA T_B
                    commandText = "INSERT INTO dat_articulo_t_b SELECT a.IdArticulo, a.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 0, 0, 0, 0, 'M', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_articulo a INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa=bs.IdEmpresa AND a.IdSeccion=bs.IdSeccion WHERE a.IdClase=" + Convert.ToString(fila["IdClase"]) + " AND a.IdElemAsociado=" + Convert.ToString(fila["IdElemAsociado"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                    if(datachange != DBNull.Value)
                    {
                        commandText += "UPDATE dat_articulo SET IdElemAsociado=" + datachange + ", Modificado=1 WHERE IdClase=" + Convert.ToString(fila["IdClase"]) + " AND IdElemAsociado=" + Convert.ToString(fila["IdElemAsociado"]) + ";";
                    }
                    else
                    {
                        commandText += "UPDATE dat_articulo SET IdElemAsociado=NULL, Modificado=1 WHERE IdClase=" + Convert.ToString(fila["IdClase"]) + " AND IdElemAsociado=" + Convert.ToString(fila["IdElemAsociado"]) + ";";
                    }
                break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        // TABLA GRUPO MACROS
        // ------------------
        private void ActualizarGruposMacros()
        {
            // Macro groups are queued through FrmMacro.MacarGrupoMacroModificado rather than SQL
            // text. Each call runs at once for each scale, before the batched UPDATE that repoints
            // the scales is sent.
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;
                    // Scales whose Operacion is 'B' are skipped. Both group keys go through
                    // Convert.ToInt32, so the row's IdGrupo and the selected value must be
                    // numeric.
                    foreach(DataRow filab in AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "select * from dat_balanza where operacion!='B' and IdGrupoMacros=" + Convert.ToString(fila["IdGrupo"])).Tables[0].Rows)
                    {
                        // Macamos la macro original como borrada y la que la sustituye como añadida
                        FrmMacro.MacarGrupoMacroModificado(Convert.ToInt32(filab["IdEmpresa"]), Convert.ToInt32(filab["IdTienda"]), Convert.ToInt32(filab["IdBalanza"]), Convert.ToInt32(fila["IdGrupo"]), 'B');
                        if(datachange != DBNull.Value)
                        {
                            FrmMacro.MacarGrupoMacroModificado(Convert.ToInt32(filab["IdEmpresa"]), Convert.ToInt32(filab["IdTienda"]), Convert.ToInt32(filab["IdBalanza"]), Convert.ToInt32(datachange), 'A');
                        }
                    }

                    if(datachange != DBNull.Value)
                    {
                        commandText += "UPDATE dat_balanza SET IdGrupoMacros=" + datachange + ", Modificado=1 WHERE IdGrupoMacros=" + Convert.ToString(fila["IdGrupo"]) + ";";
                    }
                    else
                    {
                        commandText += "UPDATE dat_balanza SET IdGrupoMacros=NULL, Modificado=1 WHERE IdGrupoMacros=" + Convert.ToString(fila["IdGrupo"]) + ";";
                    }
                    break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }

        // TABLA ofertas temporales
        // --------------------------------------
        private void ActualizarOfertasTemporales()
        {
            // Temporary offers follow the recipe pattern on IdOfertaTemporal. The 'M' rows are
            // built from the old offer ID, then the articles get the chosen offer or NULL.
            string commandText = string.Empty;
            foreach(Control control in panel1.Controls)
            {
                if(control is PanelConCombo && control.Controls[1] is ComboBox)
                {
                    object datachange = ((ComboBox)control.Controls[1]).SelectedValue;

                    // PRIMERO INSERTAMOS EN LA TABLA T_B
                    commandText = "INSERT INTO dat_articulo_t_b SELECT a.IdArticulo, a.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 0, 0, 0, 0, 'M', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_articulo a INNER JOIN dat_balanzas_secciones bs ON a.IdEmpresa=bs.IdEmpresa AND a.IdSeccion=bs.IdSeccion WHERE a.IdOfertaTemporal=" + Convert.ToString(fila["IdOfertaTemporal"]) + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                    if(datachange != DBNull.Value)
                    {
                        commandText += "UPDATE dat_articulo SET IdOfertaTemporal=" + datachange + ", Modificado=1 WHERE IdOfertaTemporal=" + Convert.ToString(fila["IdOfertaTemporal"]) + ";";
                    }
                    else
                    {
                        commandText += "UPDATE dat_articulo SET IdOfertaTemporal=NULL, Modificado=1 WHERE IdOfertaTemporal=" + Convert.ToString(fila["IdOfertaTemporal"]) + ";";
                    }
                break;
                }
            }
            if(!String.IsNullOrEmpty(commandText))
            {
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, commandText);
            }
        }
        #endregion

        #region Métodos públicos
        /// <summary>
        /// Shortcut for deletions with no referencing-table list and no excluded IDs. It passes an
        /// empty list and an empty Hashtable, so ActualizarCodigoBarras adds no exclusion filter.
        /// </summary>
        public static bool Borrar(string tabla_, DataRow fila_)
        {
            return Borrar(tabla_, fila_, new List<string>(), new Hashtable());
        }

        /// <summary>
        /// Same shortcut, with the referencing-table list that CargarPantalla uses for the barcode
        /// and logo messages, and no excluded IDs.
        /// </summary>
        public static bool Borrar(string tabla_, DataRow fila_, List<string> tablasIntegridad_)
        {
            return Borrar(tabla_, fila_, tablasIntegridad_, new Hashtable());
        }

        /// <summary>
        /// Muestra ventana sobre la que se mostrará la tabla relacionada con el borrado,
        /// para seleccionar una fila que cambiará la foránea antes de borrar en la tabla madre.
        /// </summary>
        /// <param name="tabla_">Nombre de la tabla completo.</param>
        /// <param name="fila_">Fila que se ha eliminado</param>
        public static bool Borrar(string tabla_, DataRow fila_, List<string> tablasIntegridad_, Hashtable indicesExcluidos_)
        {
            // Returns true only when the dialog closed with DialogResult.OK, which
            // btnAceptar_Click sets after ActualizarDatos returns. Cancel, Escape and a failed
            // update return false. So does an exception while creating or showing the form, which
            // is shown in a message box instead of being thrown.
            bool resultado = false;
            try
            {
                FrmConfirmacionBorrado frm = new FrmConfirmacionBorrado(tabla_, fila_, tablasIntegridad_, indicesExcluidos_);
                frm.ShowDialog();
                if(frm.DialogResult == DialogResult.OK) resultado = true;
                // ShowDialog does not dispose a modal form, so it is disposed here once its result
                // has been read.
                frm.Dispose();
            }
            catch(Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return resultado;
        }
        #endregion

        #region Events
        private void CustomMessageBox_Load(System.Object sender, EventArgs e)
        {
            try
            {
                // The background image is requested with the form's current bounds, then the panel
                // is built. If either step throws, the message is shown and the dialog stays open.
                this.BackgroundImage = FuncionesGenerales.ObtenerImagenFondo(this.Left, this.Top, this.Width, this.Height, false);
                CargarPantalla();
            }
            catch(Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // Beeps for 80 ms at the configured frequency when application beeps are enabled;
                // the Cancel handler does the same.
                if(Globales.Config.PitidosAplicacion)
                {
                    Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
                }

                // ActualizarDatos sends its batch before DialogResult is set, so OK is reported
                // only when the update returned without throwing.
                this.ActualizarDatos();
                this.DialogResult = DialogResult.OK;
            }
            catch(Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting Cancel also closes the modal dialog, so after an error Borrar returns
                // false.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                if(Globales.Config.PitidosAplicacion)
                {
                    Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
                }

                // The designer also gives this button DialogResult.Cancel, so a click closes the
                // dialog with Cancel as the result.
                Close();
            }
            catch(Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Both mouse handlers are attached to the round panel, the title, label1, the button table
        /// and panel1. Pressing on any of them therefore moves the borderless form through
        /// MoverForm.
        /// </summary>
        internal void Control_MouseDown(object sender, MouseEventArgs e)
        {
            MoverForm();
        }

        internal void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left) MoverForm();
        }
        #endregion

        #region Diseñador
        /// <summary>
        /// Designer component container, released in Dispose; the controls below are created in
        /// InitializeComponent.
        /// </summary>
        private IContainer components = null;
        private Panel panel1;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel1;
        private GarbeLor.OtherControls.RoundPanel roundPanel1;
        private Label lblTitulo;
        private GarbeLor.OtherControls.ImageButton btnAceptar;
        private GarbeLor.OtherControls.ImageButton btnCancelar;

        /// <summary>
        /// Disposes the designer container before the base form releases its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 514x143 layout. A rounded panel fills the form and holds a title label, panel1
        /// with label1 (wrapped at 459 pixels), and a bottom table. The table's five columns at
        /// 11/33/11/33/11 percent center the two buttons with equal gaps; in a 498-pixel row each
        /// button column is about 166 pixels wide. Through AcceptButton and CancelButton, Enter
        /// triggers btnAceptar and Escape triggers btnCancelar.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAceptar = new GarbeLor.OtherControls.ImageButton();
            this.btnCancelar = new GarbeLor.OtherControls.ImageButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.roundPanel1 = new GarbeLor.OtherControls.RoundPanel();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.roundPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel1.Controls.Add(this.btnAceptar, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancelar, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 84);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(498, 51);
            this.tableLayoutPanel1.TabIndex = 6;
            this.tableLayoutPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.tableLayoutPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);

            this.btnAceptar.BackColor = System.Drawing.Color.Transparent;
            this.btnAceptar.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Gris;
            this.btnAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAceptar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAceptar.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.APAGADO;
            this.btnAceptar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAceptar.FlatAppearance.BorderSize = 0;
            this.btnAceptar.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnAceptar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAceptar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.ForeColor = System.Drawing.Color.Black;
            this.btnAceptar.Image = global::Mantenimientos.Properties.Resources.ok_32x32;
            this.btnAceptar.Led = false;
            this.btnAceptar.Location = new System.Drawing.Point(58, 3);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Selectable = false;
            this.btnAceptar.Size = new System.Drawing.Size(160, 45);
            this.btnAceptar.TabIndex = 8;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);

            this.btnCancelar.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Gris;
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancelar.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.APAGADO;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.ForeColor = System.Drawing.Color.Black;
            this.btnCancelar.Image = global::Mantenimientos.Properties.Resources.cancel_32x32;
            this.btnCancelar.Led = false;
            this.btnCancelar.Location = new System.Drawing.Point(279, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Selectable = false;
            this.btnCancelar.Size = new System.Drawing.Size(160, 45);
            this.btnCancelar.TabIndex = 9;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);

            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(11, 36);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.panel1.Size = new System.Drawing.Size(495, 41);
            this.panel1.TabIndex = 2;
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);

            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 10);
            this.label1.MaximumSize = new System.Drawing.Size(459, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.label1.Size = new System.Drawing.Size(49, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);

            this.roundPanel1.AutoScroll = true;
            this.roundPanel1.AutoSize = true;
            this.roundPanel1.BackColor = System.Drawing.Color.Transparent;
            this.roundPanel1.ColorFondo = System.Drawing.Color.White;
            this.roundPanel1.ColorLinea = System.Drawing.Color.DimGray;
            this.roundPanel1.Controls.Add(this.tableLayoutPanel1);
            this.roundPanel1.Controls.Add(this.lblTitulo);
            this.roundPanel1.Controls.Add(this.panel1);
            this.roundPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roundPanel1.Efecto3D = false;
            this.roundPanel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.roundPanel1.ForeColor = System.Drawing.Color.FromArgb(1, 1, 1);
            this.roundPanel1.Location = new System.Drawing.Point(0, 0);
            this.roundPanel1.Name = "roundPanel1";
            this.roundPanel1.Padding = new System.Windows.Forms.Padding(8, 40, 8, 8);
            this.roundPanel1.Radio = 6;
            this.roundPanel1.Size = new System.Drawing.Size(514, 143);
            this.roundPanel1.TabIndex = 1;
            this.roundPanel1.TamLinea = 3;
            this.roundPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.roundPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);

            this.lblTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTitulo.Location = new System.Drawing.Point(2, 2);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(511, 30);
            this.lblTitulo.TabIndex = 7;
            this.lblTitulo.Text = "Titulo";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.lblTitulo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);

            this.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(514, 143);
            this.ControlBox = false;
            this.Controls.Add(this.roundPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmConfirmacionBorrado";
            this.Opacity = 0.99D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CustomMessageBox_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.roundPanel1.ResumeLayout(false);
            this.roundPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
