/*
 * Draws one scale as a button on a MyFormShop layout, holds its settings in fields and writes them
 * to dat_balanza and its link tables through AccesoDatosGenerico. The short constructor proposes a
 * free logical address, transmit port and IP, places the button in a column and inserts the new
 * row at once; the long constructor only rebuilds a scale that is already stored. Both
 * constructors end in InitializeMyButtonScale, which wires the events and adds the tick box.
 * Property setters change memory only, except ListaFormatos, so callers must persist other changes
 * through GuardarCampoBalanza or the Guardar and Asociar helpers. valoresOriginales holds a text
 * snapshot of the saved state for ValoresModificados to compare against, and RecargarBalanza
 * refreshes everything from the database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using GarbeLor;
using SolmeZo;
using ComunicacionesBalPC.ComunicacionesL;
using Mantenimientos;
using static Mantenimientos.Design.FrmAsociacionSecciones;
using static Mantenimientos.Design.FrmAsociacionGruposVendedores;
using GruposVendedores = Mantenimientos.Design.FrmAsociacionGruposVendedores.GruposVendedores;
using Mantenimientos.PropertiesFiles.Types;
using FuncionesComunes = SolmeZo.FuncionesComunes;

namespace Mantenimientos.Controls
{
    /// <summary>
    /// A Button subclass, so it gets the normal click, paint and mouse plumbing. Every database
    /// statement it issues is keyed by Globales.IdEmpresa plus the idTienda and idBalanza fields,
    /// so those three must identify the row before any save or association method is called.
    /// </summary>
    public class MyButtonScale : Button
    {
        /// <summary>
        /// Standard Win32 values: the index of the window style word for
        /// GetWindowLong/SetWindowLong, and the sizing border style bit that
        /// SetControlRedimensionable turns on and off.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_THICKFRAME = 262144;
        /// <summary>
        /// SetWindowPos flags. Combined, they keep position, size and z-order and only make Windows
        /// redraw the frame after the style bit changes.
        /// </summary>
        private const int SWP_DRAWFRAME = 32;
        private const int SWP_NOMOVE = 2;
        private const int SWP_NOSIZE = 1;
        private const int SWP_NOZORDER = 4;

        //atributos de tienda
        private bool seleccionado;
        //agrupamos todos los items seleccionados en la posición en que se han seleccionado
        private int ordenSeleccionado;//para saber cual es el que no se reordena. El primero seleccionado.

        //atributos de balanza
        private int idTienda; private int idBalanza; private string nombre; private string direccionMaestra;
        private string direccionIp; private string puertoRx; private string puertoTx; private string puertoMySQL;
        private ImgLayout imgLayout = new ImgLayout();
        private int modeloBalanzaTradicional; private int tipoDisplay; private bool importarClientes;
        /// <summary>
        /// listarFinDeDia and decimalesPeso start at true and 3 for a new scale; RecargarBalanza
        /// overwrites them from the ListadoFinDeDia and DecimalesPeso columns.
        /// </summary>
        private int xMaximo; private int yMaximo; private bool scaleResize; private bool listarFinDeDia = true; private int decimalesPeso = 3;
        /// <summary>
        /// sizeOriginal is the last saved or loaded size. The Resize handler compares against it to
        /// raise scaleResize, and GuardarSize moves it forward after saving.
        /// </summary>
        private Size sizeOriginal; private object idConfiguracion; public object idGrupoMacros;
        /// <summary>
        /// The two lists start with a single 0 for a new scale, meaning "all sections" and "all
        /// seller groups", matching the 0 rows that GuardarNuevaBalanza inserts.
        /// </summary>
        private SeccionesArticulos seccionesArticulos; private GruposVendedores gruposVendedores;
        /// <summary>
        /// Set by LanzarClick before the custom click is raised, and read by the Seleccionado
        /// setter to tell a plain click from a Ctrl multi-select.
        /// </summary>
        private bool simpleClick = true;
        /// <summary>
        /// Maps a label format index to a header group id, which may be a non-numeric value such as
        /// DBNull. GuardarFormatos and GuardarAsociaciones only act on entries whose key parses as
        /// an integer.
        /// </summary>
        private Hashtable lstFormatos;
        /// <summary>
        /// Semicolon-joined snapshot from GetValoresBalanza as it was last saved or loaded;
        /// ValoresModificados returns the current snapshot only when it differs from this.
        /// </summary>
        private string valoresOriginales = string.Empty;
        private Point puntoAnt = Point.Empty;
        /// <summary>
        /// Filled by the IdPublicidad setter with the value being replaced, so
        /// AsociarPublicidadActual can mark the old advertising as removed when the new one is
        /// empty.
        /// </summary>
        private object idpublicidadAnterior = 0;
        private object idpublicidad = 0;
        private CheckBox checkbox;
        private System.ComponentModel.IContainer components;

        //Constructor, llamada desde el menú contextual o la barra de botones de balanzas
        public MyButtonScale(int idTienda, int idBalanza, int alturaTienda)
        {
            // Runs first so the components container exists before anything else is set.
            InitializeComponent();
            //Inicializamos algunos valores
            modeloBalanzaTradicional = System.Convert.ToInt16(Saco.ModeloBalanzaTradicional.H_52x);
            this.idTienda = idTienda; this.idBalanza = idBalanza;
            // The first free two-digit logical address in the store, for example 2 becomes "02".
            // It throws LimiteBalanzasException when 00 to 99 are all taken.
            direccionMaestra = ObtenerNuevaDireccionMaestra().ToString("D2");
            // puertoTx is still null here, so the setter sees null rather than an empty string and
            // calls ObtenerNuevoPuertoTX. This must run before the IP lookup, because that lookup
            // treats an address as busy only for the same transmit port.
            if (String.IsNullOrEmpty(PuertoTx)) PuertoTx = this.puertoTx;
            // The getter returns the null field, so a free 192.168.2.x address is looked up for
            // the port chosen just above.
            if (String.IsNullOrEmpty(DireccionIp)) DireccionIp = ObtenerNuevaDireccionIP();
            // Same idea as the ports above: a null field gets the usual MySQL port as text.
            if (String.IsNullOrEmpty(PuertoMySQL)) PuertoMySQL = "3306";
            this.Left = 20; this.Width = 250; this.Height = 40;
            // Stacks new buttons vertically by id. With a 500-pixel store and idBalanza 3,
            // limitePosible is 460 and limitePalpable is 10 + 3 * 50 = 160, so Top becomes 160.
            int limitePosible = alturaTienda - this.Height;
            int margenVertical = 10;
            int limitePalpable = margenVertical + (idBalanza * (this.Height + margenVertical));
            // When the stacked position would pass the bottom, for example idBalanza 10 gives 510
            // against 460, the button moves 10 pixels right and goes back to Top 10 + 50 + 10 = 70
            // instead of leaving the form.
            if (limitePalpable >= limitePosible)
            {
                this.Left = 10 + this.Left;
                limitePalpable = margenVertical + (this.Height + margenVertical) + margenVertical;
            }
            this.Top = limitePalpable;
            this.BackColor = Color.SkyBlue;
            seccionesArticulos = new SeccionesArticulos();
            seccionesArticulos.ListaSecciones = new List<int>();
            // Section 0 stands for every section, so a new scale starts linked to all of them.
            seccionesArticulos.ListaSecciones.Add(0);//por defecto, al crear la balanza, se asocia a todas las secciones
            gruposVendedores = new GruposVendedores();
            gruposVendedores.ListaGrupos = new List<int>();
            gruposVendedores.ListaGrupos.Add(0);//por defecto, al crear la balanza, se asocia a todos los grupos de vendedores
            lstFormatos = new Hashtable();
            // Format slots 0 and 1 start at header group 0, which matches the
            // IdGrupoCabecerasFormato0 and 1 values that GuardarNuevaBalanza inserts.
            lstFormatos.Add(0, 0);
            lstFormatos.Add(1, 0);
            // true makes ActualizaModeloBalanzaTradicional fetch the default configuration id for
            // the model, since a new scale has none yet.
            InitializeMyButtonScale(true);
            // An empty snapshot makes ValoresModificados inside GuardarNuevaBalanza return the
            // full current snapshot, which then becomes the saved baseline.
            valoresOriginales = string.Empty;
            // Inserts the dat_balanza row and the default section and seller-group links
            // immediately, so a new button always has a stored row behind it.
            GuardarNuevaBalanza();
        }

        //Constructor, llamada desde bd en la apertura de tienda o clonado de balanzas
        public MyButtonScale(int idTienda, int idBalanza, string nombre, string direccionMaestra, string direccionIp, string puertoRx, string puertoTx,
            int modeloBalanzaTradicional, object idConfiguracion, int xPosition, int yPosition, int ancho, int alto, string backColor, int tipoDisplay,
            SeccionesArticulos _lstSecciones, GruposVendedores _gruposVendedores, Hashtable _lstFormatos,object idpublicidad_,object idGrupoMacros_)
        {
            // Exceptions are logged and shown instead of rethrown, so a failed load still yields a
            // control, with whatever fields were assigned before the failure.
            try
            {
                InitializeComponent();
                this.idTienda = idTienda; this.idBalanza = idBalanza; this.nombre = nombre;
                this.direccionMaestra = direccionMaestra; this.direccionIp = direccionIp;
                this.puertoRx = puertoRx; this.puertoTx = puertoTx; this.modeloBalanzaTradicional = modeloBalanzaTradicional;
                this.idConfiguracion = idConfiguracion; this.tipoDisplay = tipoDisplay;
                // Assigned to the field directly, so idpublicidadAnterior keeps its initial 0
                // instead of a previous value.
                this.idpublicidad = idpublicidad_;
                this.idGrupoMacros = idGrupoMacros_ ;
                // The stored text colour is turned back into a Color by Saco.GetColorTexto, the
                // reverse of the GetTextoColor call used when saving.
                this.BackColor = Saco.GetColorTexto(backColor);
                this.seccionesArticulos = _lstSecciones;
                this.gruposVendedores = _gruposVendedores;
                this.lstFormatos = _lstFormatos;
                this.Location = new Point(xPosition, yPosition);
                this.Size = new Size(ancho, alto);
                // false keeps the stored idConfiguracion; it is assigned again after the model
                // update in InitializeMyButtonScale.
                InitializeMyButtonScale(false);
                // The baseline snapshot is taken from the loaded values, so a freshly loaded scale
                // reports no modifications.
                valoresOriginales = GetValoresBalanza();
            }
            catch (Exception ex)
            {
                GarbeLor.Log.EscribirError(ex.StackTrace, ex.Message);
                GarbeLor.CustomMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Carga los valores de la clase
        /// </summary>
        /// <param name="getIdConfiguracion">Indica si se ha de cargar el id de configuración o no</param>
        private void InitializeMyButtonScale(bool getIdConfiguracion)
        {
            // Double buffering cuts flicker from the custom border drawn in the Paint handler.
            this.DoubleBuffered = true;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold);

            //cargamos las propiedades
            Nombre = nombre;
            // The setter runs Convert.ToInt32 on the value, so the address must be numeric text or
            // this throws.
            DireccionMaestra = direccionMaestra;
            DireccionIp = direccionIp;
            PuertoRx = puertoRx;
            PuertoTx = puertoTx;
            // Runs before the display type is set, because the ModelosDisplay setter picks its
            // default from the model.
            ActualizaModeloBalanzaTradicional(this.modeloBalanzaTradicional, getIdConfiguracion);
            // Runs after the model update so a loaded configuration id wins over any default.
            if (!getIdConfiguracion) IdConfiguracion = this.idConfiguracion;
            //ajuste tipo display según opciones disponibles en balanzas
            if(Globales.EsEvlanix)
            {
                ModelosDisplay = this.tipoDisplay;
            }
            else if(Globales.EsValrorex)
            {
                ModelosDisplay = System.Convert.ToInt16(Saco.TDisplay.Grafico);
            }
            else
            {
                ModelosDisplay = this.tipoDisplay;
            }
            // sizeOriginal is taken after the size is final, so the Resize handler only flags
            // later changes. The null checks guard the lists coming from the long constructor,
            // since GetValoresBalanza and the diffing code iterate them.
            sizeOriginal = new Size(Size.Width, Size.Height); if (seccionesArticulos.ListaSecciones == null) seccionesArticulos.ListaSecciones = new List<int>();
            if (gruposVendedores.ListaGrupos == null) gruposVendedores.ListaGrupos = new List<int>();

            //asociamos "escucha" a los eventos
            this.UseVisualStyleBackColor = true;
            // Handlers are attached here, and this method is only called from the two
            // constructors, so each handler is attached once per instance.
            this.Click += new EventHandler(MyButtonScale_Click);
            this.Paint += new PaintEventHandler(MyButtonScale_Paint);
            this.Resize += new EventHandler(MyButtonScale_Resize);
            this.MouseMove += new MouseEventHandler(MyButtonScale_MouseMove);
            this.MouseDown += new MouseEventHandler(MyButtonScale_MouseDown);

            // The tick box sits at (10,10) inside the button; VisualizarEnControl starts the text
            // with spaces to leave room for it.
            this.checkbox = new CheckBox();
            checkbox.Location = new Point(10, 10);
            checkbox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            checkbox.Size = new Size(15, 14);
            checkbox.Text = string.Empty;
            // Chequeado detaches this handler while it sets the value, so only user ticks run the
            // propagation logic.
            checkbox.CheckedChanged += new EventHandler(this.checkbox_CheckedChanged);
            Controls.Add(this.checkbox);
        }

        //Privados
        //Auxiliar al IdMaestra
        private int ObtenerNuevaDireccionMaestra()
        {
            try
            {
                string consulta;
                int nuevaDireccionMaestra = -1;
                //Obtenemos los datos para la consulta
                consulta = "SELECT DISTINCT(DireccionLogica) FROM dat_balanza WHERE IdEmpresa="
                    + Globales.IdEmpresa + " AND IdTienda=" + IdTienda + " AND Operacion<>'B'";
                DataTable dtDirMaestra = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
                for (int dirMaestra = 0; dirMaestra <= 99; dirMaestra++)
                {
                    // DataTable.Select matches the text exactly, so a stored "2" does not block
                    // "02"; only the two-digit form is treated as taken.
                    if (dtDirMaestra.Select("DireccionLogica='" + dirMaestra.ToString("D2") + "'").Length == 0)
                    {
                        //hemos encontrado la dirección posible
                        nuevaDireccionMaestra = dirMaestra;
                        break;
                    }
                }
                // nuevaDireccionMaestra stays -1 when all 100 addresses are used, which leads to
                // the exception.
                if (nuevaDireccionMaestra > 99 || nuevaDireccionMaestra < 0)
                    throw new LimiteBalanzasException();
                else
                    return nuevaDireccionMaestra;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Auxiliar a la IP
        private string ObtenerNuevaDireccionIP()
        {
            try
            {
                string nuevaDireccionIP = "192.168.2.";
                string consulta;
                int nuevaDireccionHasta = -1;
                //Obtenemos los datos
                consulta = "SELECT b.Dir_IP, b.PuertoEnvio_Tx FROM dat_balanza as b WHERE b.IdEmpresa = " + Globales.IdEmpresa;
                DataTable dtBalanzasIPPuertos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
                for (int dirIP = 0; dirIP <= 255; dirIP++)
                {
                    if (dtBalanzasIPPuertos.Select("(Dir_IP='" + nuevaDireccionIP + dirIP.ToString("D2") + "' or Dir_IP='" + nuevaDireccionIP + dirIP.ToString("D3") +
                        "') and PuertoEnvio_Tx = '" + PuertoTx + "'").Length == 0)
                    {
                        nuevaDireccionHasta = dirIP;
                        if (dirIP < 100)
                        {
                            nuevaDireccionIP += dirIP.ToString("D2");
                        }
                        else
                        {
                            nuevaDireccionIP += dirIP.ToString("D3");
                        }
                        break;
                    }
                }
                if (nuevaDireccionHasta > 255 || nuevaDireccionHasta < 0)
                    throw new LimiteBalanzasException();
                else
                    return nuevaDireccionIP;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Auxiliar al Puerto tipo
        private int ObtenerNuevoPuertoTX()
        {
            try
            {
                string consulta;
                int puertoTxNuevo = 3001;
                consulta = "SELECT DISTINCT(PuertoEnvio_Tx) FROM dat_balanza WHERE IdEmpresa="
                    + Globales.IdEmpresa + " AND IdTienda=" + IdTienda + " AND BalanzaTradicional > 0";
                DataTable dtPuertos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
                for (int puertoTx = 3001; puertoTx <= 65535; puertoTx++)
                {
                    // PuertoEnvio_Tx is compared as a number in this filter. Elsewhere in this
                    // class it is written and compared as text.
                    if (dtPuertos.Select("PuertoEnvio_Tx=" + puertoTx.ToString()).Length == 0)
                    {
                        puertoTxNuevo = puertoTx;
                        break;
                    }
                }

                return puertoTxNuevo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the smallest positive id not present in the store's dat_balanza rows. Deleted
        /// scales keep their row with Operacion 'B', so their ids are never handed out again. For
        /// example, ids 1, 2 and 4 give 3.
        /// </summary>
        public static int ObtenerNuevoIdBalanza(int idTienda_)
        {
            try
            {
                string consulta;
                int idBalanza = 0;
                consulta = "SELECT DISTINCT(IdBalanza) FROM dat_balanza WHERE IdEmpresa="
                    + Globales.IdEmpresa + " AND IdTienda=" + idTienda_;
                DataTable dtbalanzas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
                for(int i = 1; i <= Int32.MaxValue; i++)
                {
                    if (dtbalanzas.Select("IdBalanza=" + i).Length == 0)
                    {
                        idBalanza = i;
                        break;
                    }
                }
                return idBalanza;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Guardar Valor de la balanza según el campo en la tabla
        internal void GuardarValorCampoBalanza(string nombreCampo, object valorCampo)
        {
            try
            {
                string sentenciaSql;
                if (nombreCampo == "ListaSecciones")
                {
                    // The stored links are diffed against the seccionesArticulos field. valorCampo
                    // is only used below for its IdGrupoArticulos.
                    DataTable dtblSecciones = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT IdSeccion FROM dat_balanzas_secciones WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza).Tables[0];
                    //buscamos los items que se han de borrar
                    List<int> ordenParaBorrar = new List<int>();
                    foreach (DataRow drow in dtblSecciones.Rows)
                    {
                        // A stored section missing from the list is queued for removal; listed
                        // sections with no stored row are queued for addition, so unchanged links
                        // are not touched.
                        if (!seccionesArticulos.ListaSecciones.Contains(Convert.ToInt32(drow["IdSeccion"])))
                        {
                            //si no está en los seleccionados se ha de dar de baja
                            ordenParaBorrar.Add(Convert.ToInt32(drow["IdSeccion"]));
                        }
                    }
                    //buscamos los items que se han de añadir
                    List<int> ordenParaAdd = new List<int>();
                    foreach (int id in seccionesArticulos.ListaSecciones)
                    {
                        if (dtblSecciones.Select("IdSeccion=" + Convert.ToInt32(id)).Length == 0)
                        {
                            ordenParaAdd.Add(Convert.ToInt32(id));
                        }
                    }
                    //ejecutamos las limpiezas
                    foreach (int id in ordenParaBorrar)
                    {
                        // For each removed section, one batch deletes the link, marks the section
                        // 'B' in dat_seccion_t_b and marks every article of that section 'B' in
                        // dat_articulo_t_b. ON DUPLICATE KEY UPDATE overwrites existing rows
                        // instead of failing.
                        sentenciaSql = "DELETE FROM dat_balanzas_secciones WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + " AND IdSeccion=" + id + ";";
                        sentenciaSql += "INSERT INTO dat_seccion_t_b (IdSeccion, IdEmpresa, IdTienda, IdBalanza, Modificado, ModificadoCodBarras, ModificadoEAN128, ModificadoPermitirVenta, Operacion, Usuario, TimeStamp) VALUES (" + id + ", " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", 1, 0, 0, 0, 'B', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP())ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), ModificadoCodBarras=VALUES(ModificadoCodBarras), ModificadoEAN128=VALUES(ModificadoEAN128), ModificadoPermitirVenta=VALUES(ModificadoPermitirVenta), TimeStamp=VALUES(TimeStamp);";
                        sentenciaSql += "INSERT INTO dat_articulo_t_b SELECT dat_articulo.IdArticulo, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", 1, 0, 0, 0, 0, 'B', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() FROM dat_articulo WHERE IdSeccion=" + id + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), ModificadoEAN=VALUES(ModificadoEAN), ModificadoTextos=VALUES(ModificadoTextos), ModificadoTextoG=VALUES(ModificadoTextoG), ModificadoNutricionales=VALUES(ModificadoNutricionales), TimeStamp=VALUES(TimeStamp);";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentenciaSql);
                    }
                    foreach (int id in ordenParaAdd)
                    {
                        // An added section gets its link plus 'A' rows for the section and all its
                        // articles with every change flag set to 1, so the whole section is marked
                        // as modified for this scale.
                        sentenciaSql = "INSERT INTO dat_balanzas_secciones (IdEmpresa, IdTienda, IdBalanza, IdSeccion) VALUES (" + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", " + id + ");";
                        sentenciaSql += "INSERT INTO dat_seccion_t_b (IdSeccion, IdEmpresa, IdTienda, IdBalanza, Modificado, ModificadoCodBarras, ModificadoEAN128, ModificadoPermitirVenta, Operacion, Usuario, TimeStamp) VALUES (" + id + ", " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", 1, 1, 1, 1,'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP())ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), ModificadoCodBarras=VALUES(ModificadoCodBarras), ModificadoEAN128=VALUES(ModificadoEAN128), ModificadoPermitirVenta=VALUES(ModificadoPermitirVenta), TimeStamp=VALUES(TimeStamp);";
                        sentenciaSql += "INSERT INTO dat_articulo_t_b SELECT dat_articulo.IdArticulo, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", 1, 1, 1, 1, 1, 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() FROM dat_articulo WHERE IdSeccion=" + id + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), ModificadoEAN=VALUES(ModificadoEAN), ModificadoTextos=VALUES(ModificadoTextos), ModificadoTextoG=VALUES(ModificadoTextoG), ModificadoNutricionales=VALUES(ModificadoNutricionales), TimeStamp=VALUES(TimeStamp);";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentenciaSql);
                    }
                    // The article group is only saved when every store already holding a scale
                    // with that group shows prices with the same number of decimals as this store.
                    // The section changes above are already committed either way.
                    if (((SeccionesArticulos)valorCampo).IdGrupoArticulos != null)
                    {
                        //guardar si es posible
                        //solo se noguarda si hay alguna diferencia
                        string consulta = "SELECT DecimalesPrecio FROM dat_tienda T INNER JOIN dat_balanza as B ON T.IdTienda=B.IdTienda WHERE B.IdGrupoArticulos = " + ((SeccionesArticulos)valorCampo).IdGrupoArticulos;
                        DataTable dt_tiendaDecimales = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
                        consulta = "SELECT DecimalesPrecio FROM dat_tienda WHERE IdTienda = " + idTienda;
                        int dec1 = Convert.ToInt16(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta)));
#pragma warning disable CS0642 // Posible instrucción vacía incorrecta
                        // A stored 0 means the current culture's currency digits; any other value
                        // is one more than the digit count. Stored 3 gives 2, and stored 0 in a
                        // culture with 2 currency digits also gives 2, so those two match.
                        if (dec1 == 0) { dec1 = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits; } else { dec1 -= 1; } ;
#pragma warning restore CS0642 // Posible instrucción vacía incorrecta
                        int dec2; bool igual = true;
                        foreach (DataRow drow in dt_tiendaDecimales.Rows)
                        {
                            dec2 = Convert.ToInt16(Convert.ToString(drow["DecimalesPrecio"]));
#pragma warning disable CS0642 // Posible instrucción vacía incorrecta
                            if (dec2 == 0) { dec2 = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits; } else { dec2 -= 1; } ;
#pragma warning restore CS0642 // Posible instrucción vacía incorrecta
                            if (dec1 != dec2) igual = false;
                        }
                        if (igual)
                        {
                            // The recursive call takes the generic branch and updates
                            // dat_balanza.IdGrupoArticulos.
                            GuardarValorCampoBalanza("IdGrupoArticulos", ((SeccionesArticulos)valorCampo).IdGrupoArticulos);
                        }
                        else
                        {
                            // On a mismatch only a message is shown and IdGrupoArticulos stays as
                            // it was in the database.
                            GarbeLor.CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("BalanzaNoValida"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // A null group is saved directly, which clears the column without any
                        // decimals check.
                        GuardarValorCampoBalanza("IdGrupoArticulos", ((SeccionesArticulos)valorCampo).IdGrupoArticulos);
                    }
                }
                else if (nombreCampo == "GruposVendedores")
                {
                    // Same diff as for sections, but only dat_balanzas_grupos_vendedores changes;
                    // no article or section rows are marked.
                    DataTable dtblGruposVendedor = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT IdGrupo FROM dat_balanzas_grupos_vendedores WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza).Tables[0];
                    //buscamos los items que se han de borrar
                    List<int> ordenParaBorrar = new List<int>();
                    foreach (DataRow drow in dtblGruposVendedor.Rows)
                    {
                        if(!gruposVendedores.ListaGrupos.Contains(Convert.ToInt32(drow["IdGrupo"])))
                        {
                            //si no está en los seleccionados se ha de dar de baja
                            ordenParaBorrar.Add(Convert.ToInt32(drow["IdGrupo"]));
                        }
                    }
                    //buscamos los items que se han de añadir
                    List<int> ordenParaAdd = new List<int>();
                    foreach(int id in gruposVendedores.ListaGrupos)
                    {
                        if(dtblGruposVendedor.Select("IdGrupo=" + Convert.ToInt32(id)).Length == 0)
                        {
                            ordenParaAdd.Add(Convert.ToInt32(id));
                        }
                    }
                    //ejecutamos las limpiezas
                    foreach(int id in ordenParaBorrar)
                    {
                        sentenciaSql = "DELETE FROM dat_balanzas_grupos_vendedores WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + " AND IdGrupo=" + id + ";";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentenciaSql);
                    }
                    foreach(int id in ordenParaAdd)
                    {
                        sentenciaSql = "INSERT INTO dat_balanzas_grupos_vendedores (IdEmpresa, IdTienda, IdBalanza, IdGrupo) VALUES ("
                            + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", " + id + ");";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentenciaSql);
                    }
                    // Saved through the generic branch as a plain dat_balanza column after the
                    // group links are synced.
                    GuardarValorCampoBalanza("IdTablaTeclaVendedor", ((GruposVendedores)valorCampo).IdTablaTeclaVendedor);//no compleja como lo es el grupo de artciulos, guarda directo
                }
                else
                {
                    // The column name is put into the SQL text and its parameter has the same
                    // name, so nombreCampo must be a real dat_balanza column. Every update also
                    // marks the row as changed, with Modificado 1, Operacion 'M', the user and the
                    // time.
                    sentenciaSql = @"update dat_balanza set " + nombreCampo + " = ?" + nombreCampo + @", Modificado = 1, Operacion = 'M', Usuario = ?Usuario, TimeStamp = ?TimeStamp where IdEmpresa = ?IdEmpresa and 
                        IdTienda = ?IdTienda and IdBalanza = ?IdBalanza";
                    // The statement passes through AccesoDatosGenerico.AdaptarSentenciaProveedor
                    // before the command is built, and the parameters are added after that.
                    sentenciaSql = AccesoDatosGenerico.AdaptarSentenciaProveedor(sentenciaSql);
                    IDbCommand command = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sentenciaSql);
                    AccesoDatosGenerico.LimpiarParametros(command);

                    AccesoDatosGenerico.AddParametro(command, nombreCampo, valorCampo);
                    AccesoDatosGenerico.AddParametro(command, "Usuario", Globales.UsuarioActual.NombreUsuario);
                    AccesoDatosGenerico.AddParametro(command, "TimeStamp", System.DateTime.Now);
                    AccesoDatosGenerico.AddParametro(command, "IdEmpresa", Globales.IdEmpresa);
                    AccesoDatosGenerico.AddParametro(command, "IdTienda", idTienda);
                    AccesoDatosGenerico.AddParametro(command, "IdBalanza", idBalanza);
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //guarda toda la balanza nueva
        private void GuardarNuevaBalanza()
        {
            try
            {
                // Taken before the inserts; the short constructor emptied valoresOriginales, so
                // this holds the full current snapshot.
                string valoresModificados = ValoresModificados();
                string sentenciaSql = @"INSERT into dat_balanza (IdBalanza, IdTienda, IdEmpresa, Nombre, DireccionLogica, Dir_IP, Dir_IP_Publica, PuertoEnvio_Tx, PuertoRecepcion_Rx, Port, BalanzaTradicional, IdConfiguracion,
                    ColorFondo, XPosition, YPosition, Ancho, Alto, tipoDisplay, IdGrupoCabecerasFormato0, IdGrupoCabecerasFormato1, Modificado, Operacion, Usuario, TimeStamp) VALUES 
                    (?IdBalanza, ?IdTienda, " + Globales.IdEmpresa + @", ?Nombre, ?DireccionLogica, ?Dir_IP, ?Dir_IP_Publica, ?PuertoEnvio_Tx, ?PuertoRecepcion_Rx, ?Port, ?BalanzaTradicional, ?IdConfiguracion, ?ColorFondo, 
                    ?XPosition, ?YPosition, ?Ancho, ?Alto, ?tipoDisplay, 0, 0, 1, 'A', ?Usuario, CURRENT_TIMESTAMP());";
                sentenciaSql = AccesoDatosGenerico.AdaptarSentenciaProveedor(sentenciaSql);
                IDbCommand command = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, sentenciaSql);
                AccesoDatosGenerico.LimpiarParametros(command);
                AccesoDatosGenerico.AddParametro(command, "Nombre", nombre);
                AccesoDatosGenerico.AddParametro(command, "DireccionLogica", direccionMaestra);
                AccesoDatosGenerico.AddParametro(command, "Dir_IP", direccionIp);
                // The public IP column starts equal to the local IP. RecargarBalanza later reads
                // direccionIp from Dir_IP_Publica.
                AccesoDatosGenerico.AddParametro(command, "Dir_IP_Publica", direccionIp);
                AccesoDatosGenerico.AddParametro(command, "PuertoEnvio_Tx", puertoTx);
                AccesoDatosGenerico.AddParametro(command, "PuertoRecepcion_Rx", puertoRx);
                AccesoDatosGenerico.AddParametro(command, "Port", puertoMySQL);
                AccesoDatosGenerico.AddParametro(command, "BalanzaTradicional", modeloBalanzaTradicional);
                AccesoDatosGenerico.AddParametro(command, "IdConfiguracion", this.idConfiguracion);
                AccesoDatosGenerico.AddParametro(command, "TipoDisplay", tipoDisplay);
                // BackColor is stored as text via Saco.GetTextoColor, and read back with
                // GetColorTexto.
                AccesoDatosGenerico.AddParametro(command, "ColorFondo", Saco.GetTextoColor(BackColor));
                AccesoDatosGenerico.AddParametro(command, "XPosition", Left);
                AccesoDatosGenerico.AddParametro(command, "YPosition", Top);
                AccesoDatosGenerico.AddParametro(command, "Ancho", this.Width);
                AccesoDatosGenerico.AddParametro(command, "Alto", Height);
                AccesoDatosGenerico.AddParametro(command, "IdTienda", idTienda);
                AccesoDatosGenerico.AddParametro(command, "IdBalanza", idBalanza);
                AccesoDatosGenerico.AddParametro(command, "Usuario", Globales.UsuarioActual.NombreUsuario);
                command.ExecuteNonQuery();
                sentenciaSql = "INSERT INTO dat_balanzas_secciones(IdEmpresa, IdTienda, IdBalanza, IdSeccion) VALUES (" + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", 0);";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentenciaSql);
                //grupo de vendedores
                sentenciaSql = "INSERT INTO dat_balanzas_grupos_vendedores(IdEmpresa, IdTienda, IdBalanza, IdGrupo) VALUES (" + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + ", 0);";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentenciaSql);
                valoresOriginales = valoresModificados;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves width and height, then moves sizeOriginal forward so the Resize handler compares
        /// against the saved size. scaleResize is not cleared here; that goes through the
        /// ScaleResize property.
        /// </summary>
        internal void GuardarSize()
        {
            GuardarCampoBalanza("Ancho");
            GuardarCampoBalanza("Alto");
            this.sizeOriginal = this.Size;
        }

        /// <summary>
        /// Writes Left and Top as text into XPosition and YPosition.
        /// </summary>
        internal void GuardarLocation()
        {
            GuardarCampoBalanza("XPosition");
            GuardarCampoBalanza("YPosition");
        }

        /// <summary>
        /// Maps a column or list name to the current field value and saves it through
        /// GuardarValorCampoBalanza. Numbers are converted to text first, Dir_IP and Dir_IP_Publica
        /// both take direccionIp, and an unknown name keeps the empty-string default, which is then
        /// written to that column.
        /// </summary>
        internal void GuardarCampoBalanza(string nombreCampo)
        {
            object valorCampo = string.Empty;
            switch (nombreCampo)
            {
                case "Nombre":
                    valorCampo = nombre; break;
                case "DireccionLogica":
                    valorCampo = direccionMaestra; break;
                case "Dir_IP":
                    valorCampo = direccionIp; break;
                case "Dir_IP_Publica":
                    valorCampo = direccionIp; break;
                case "PuertoEnvio_Tx":
                    valorCampo = puertoTx; break;
                case "PuertoRecepcion_Rx":
                    valorCampo = puertoRx; break;
                case "Port":
                    valorCampo = puertoMySQL; break;
                case "BalanzaTradicional":
                    valorCampo = Convert.ToString(modeloBalanzaTradicional); break;
                case "IdConfiguracion":
                    valorCampo = idConfiguracion; break;
                case "TipoDisplay":
                    valorCampo = Convert.ToString(tipoDisplay); break;
                case "IdPublicidad":
                    valorCampo = idpublicidad; break;
                case "IdGrupoMacros":
                    valorCampo = idGrupoMacros; break;
                case "ColorFondo":
                    valorCampo = Saco.GetTextoColor(BackColor); break;
                case "Ancho":
                    valorCampo = Convert.ToString(Width); break;
                case "Alto":
                    valorCampo = Convert.ToString(Height); break;
                case "XPosition":
                    valorCampo = Convert.ToString(Left); break;
                case "YPosition":
                    valorCampo = Convert.ToString(Top); break;
                // These two names pass the whole objects, which makes GuardarValorCampoBalanza run
                // its link-table diffs instead of a column update.
                case "ListaSecciones":
                    valorCampo = ListaSecciones; break;
                case "GruposVendedores":
                    valorCampo = GruposVendedores; break;
                case "ListadoFinDeDia":
                    valorCampo = ListarFinDeDia; break;
                case "ImportarClientes":
                    valorCampo = ImportarClientes; break;
                case "DecimalesPeso":
                    valorCampo = DecimalesPeso;break;
            }
            GuardarValorCampoBalanza(nombreCampo, valorCampo);
        }

        /// <summary>
        /// Writes 'A' rows with Modificado 1 into dat_articulo_t_b for every live article that is
        /// both in the given article group and in a section linked to this scale. A null group does
        /// nothing.
        /// </summary>
        internal void DesAsociarGruposArticulos(object idGrupo)
        {
            if (idGrupo != null)
            {
                string sentenciaSql = @"insert into dat_articulo_t_b select a.IdArticulo, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + @", 1, 0, 0, 0, 0, 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"', CURRENT_TIMESTAMP() 
                 from dat_articulo a inner join dat_articulo_grupos b on (a.IdEmpresa = b.IdEmpresa and a.IdArticulo = b.IdArticulo) inner join dat_balanzas_secciones c on a.IdEmpresa=c.IdEmpresa and a.IdSeccion = c.IdSeccion 
                 where c.IdEmpresa = " + Globales.IdEmpresa + " and c.IdTienda = " + IdTienda + " and c.IdBalanza = " + IdBalanza +
                 " and b.IdGrupo = " + idGrupo + " and a.Operacion <> 'B' " +//Que me aseguro que no meta artículos ya borrados
                 " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentenciaSql);
            }
        }

        /// <summary>
        /// Same join as above: articles of the group in the scale's linked sections, excluding
        /// deleted ones, are upserted as 'A' with Modificado 1 for this scale. A null group does
        /// nothing.
        /// </summary>
        internal void AsociarGruposArticulos(object idGrupo)
        {
            if (idGrupo != null)
            {
                string sentenciaSql = @"insert into dat_articulo_t_b select a.IdArticulo, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + @", 1, 0, 0, 0, 0, 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"', CURRENT_TIMESTAMP() 
                 from dat_articulo a inner join dat_articulo_grupos b on (a.IdEmpresa = b.IdEmpresa and a.IdArticulo = b.IdArticulo) inner join dat_balanzas_secciones c on (a.IdEmpresa=c.IdEmpresa and a.IdSeccion = c.IdSeccion) 
                 where c.IdEmpresa = " + Globales.IdEmpresa + " and c.IdTienda = " + IdTienda + " and c.IdBalanza = " + IdBalanza +
                 " and b.IdGrupo = " + idGrupo + " and a.Operacion <> 'B' " +//Que me aseguro que no meta artículos ya borrados
                 " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentenciaSql);
            }
        }

        /// <summary>
        /// Runs as one batch. Each per-scale _t_b table is deleted before its master table is
        /// purged of 'B' rows, so the NOT IN subqueries no longer see this scale's links; swapping
        /// that order would leave those masters in place. The last statement only marks the
        /// dat_balanza row 'B'.
        /// </summary>
        internal void EliminarBalanza()
        {
            try
            {
                StringBuilder sentenciaSql = new StringBuilder();
                sentenciaSql.Append("DELETE FROM dat_articulo_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_articulo WHERE Operacion='B' AND IdArticulo NOT IN (SELECT IdArticulo FROM dat_articulo_t_b);");
                sentenciaSql.Append("DELETE FROM dat_articulo_segmentos_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_seccion_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_seccion WHERE Operacion='B' AND IdSeccion NOT IN (SELECT IdSeccion FROM dat_seccion_t_b);");
                sentenciaSql.Append("DELETE FROM dat_iva_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_iva WHERE Operacion='B' AND IdIVA NOT IN (SELECT IdIVA FROM dat_iva_t_b);");
                sentenciaSql.Append("DELETE FROM dat_cod_barras_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_cod_barras WHERE Operacion='B' AND IdCodBarras NOT IN (SELECT IdCodBarras FROM dat_cod_barras_t_b);");
                sentenciaSql.Append("DELETE FROM dat_taras_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_taras WHERE Operacion='B' AND IdTara NOT IN (SELECT IdTara FROM dat_taras_t_b);");
                sentenciaSql.Append("DELETE FROM dat_divisas_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_cod_barras WHERE Operacion='B' AND IdCodBarras NOT IN (SELECT IdCodBarras FROM dat_cod_barras_t_b);");
                sentenciaSql.Append("DELETE FROM dat_ofertas_temporales_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_divisas WHERE Operacion='B' AND IdDivisa NOT IN (SELECT IdDivisa FROM dat_divisas_t_b);");
                sentenciaSql.Append("DELETE FROM dat_publicidad_alfanumerica_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_publicidad_grafica_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_publicidad_grafica_simple_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_puntos_fidelidad_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_clase_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_elem_asociado_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_balanzas_secciones WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdTienda = " + idTienda + " AND IdBalanza = " + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_balanzas_grupos_vendedores WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdTienda = " + idTienda + " AND IdBalanza = " + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_grupo_cabeceras_t_b WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdTienda = " + idTienda + " AND IdBalanza = " + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_vendedor_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");
                sentenciaSql.Append("DELETE FROM dat_vendedor WHERE Operacion='B' AND IdVendedor NOT IN (SELECT IdVendedor FROM dat_vendedor_t_b);");
                // A soft delete: the row stays, so ObtenerNuevoIdBalanza will not reuse this id,
                // while ObtenerNuevaDireccionMaestra ignores the row and frees its logical
                // address.
                sentenciaSql.Append("UPDATE dat_balanza SET Operacion='B' WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdTienda = " + idTienda + " AND IdBalanza = " + idBalanza + ";");
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentenciaSql.ToString());
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the change-detection snapshot. It covers ids, name, addresses, ports, model,
        /// configuration, display, advertising, colour and bounds, then each section and seller
        /// group in list order, then the key table id. A new scale yields something like "1;2;Scale
        /// 02;02;...", and list order counts as a difference.
        /// </summary>
        private string GetValoresBalanza()
        {
            string separador = ";";
            string valoresOriginales = Convert.ToString(idTienda) + separador + Convert.ToString(idBalanza) + separador + nombre + separador + direccionMaestra + separador + direccionIp + separador + puertoRx + separador + puertoTx + separador + modeloBalanzaTradicional + separador + Convert.ToString(idConfiguracion) + separador + tipoDisplay + separador + idpublicidad;
            valoresOriginales += separador + Convert.ToString(BackColor) + separador + Convert.ToString(Left) + separador + Convert.ToString(Top) + separador + Convert.ToString(Width) + separador + Convert.ToString(Height);
            for (int i = 0; i < seccionesArticulos.ListaSecciones.Count; i++)
            {
                valoresOriginales += separador + Convert.ToString(seccionesArticulos.ListaSecciones[i]);
            }
            for (int i = 0; i < gruposVendedores.ListaGrupos.Count; i++)
            {
                valoresOriginales += separador + Convert.ToString(gruposVendedores.ListaGrupos[i]);
            }
            valoresOriginales += separador + Convert.ToString(gruposVendedores.IdTablaTeclaVendedor);
            return valoresOriginales;
        }

        /// <summary>
        /// Links the default advertising for the current display type. An alphanumeric display gets
        /// id 0 in the alphanumeric table, a graphic L_8xx gets every IdPublicidad of screen group
        /// 0, and a graphic H_52x gets id 0 in the simple graphic table. Any other combination
        /// writes nothing.
        /// </summary>
        internal void AsociarPublicidadDefecto() 
        {
            string consulta = string.Empty;
            if (tipoDisplay == Convert.ToInt32(Saco.TDisplay.Alfanumerico))
            {
                consulta = @"INSERT INTO dat_publicidad_alfanumerica_t_b (IdPublicidad, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES (
                  0, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + @", 1, 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"') ON DUPLICATE KEY UPDATE 
                  Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
            }
            else if (tipoDisplay == Convert.ToInt32(Saco.TDisplay.Grafico) && modeloBalanzaTradicional == (int)Saco.ModeloBalanzaTradicional.L_8xx)
            {
                // An INSERT ... SELECT with GROUP BY, so each advertising id of screen group 0 is
                // linked once even when it appears on several screens.
                consulta = @"INSERT INTO dat_publicidad_grafica_t_b SELECT IdPublicidad, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + 
                    @", 1, 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"', CURRENT_TIMESTAMP() FROM dat_grupo_pantallas WHERE IdGrupo=0 
                    GROUP BY IdPublicidad ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
            }
            else if (tipoDisplay == Convert.ToInt32(Saco.TDisplay.Grafico) && modeloBalanzaTradicional == (int)Saco.ModeloBalanzaTradicional.H_52x)
            {
                consulta = @"INSERT INTO dat_publicidad_grafica_simple_t_b (IdPublicidad, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES (0, " + Globales.IdEmpresa + ", " + 
                    idTienda + ", " + idBalanza + @", 1, 'A', '" +
                    Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"') ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
            }
            
            if(!string.IsNullOrEmpty(consulta))
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
        }

        /// <summary>
        /// The table is picked from the current tipoDisplay and model, so this acts on the links of
        /// the display the scale has at call time. With cambiodisplay it deletes all of the scale's
        /// rows in that table; otherwise it marks only the current advertising 'B'.
        /// </summary>
        internal void DesasociarPublicidadActual(bool cambiodisplay)
        {
            //esto desasocia la publicidad anterior i asocia la nueva en modo "borrar"
            if(!string.IsNullOrEmpty(Convert.ToString(idpublicidad)))
            {
                string consulta = string.Empty;
                if (tipoDisplay == Convert.ToInt32(Saco.TDisplay.Alfanumerico))
                {
                    if(cambiodisplay) 
                    {
                        consulta = @"DELETE FROM dat_publicidad_alfanumerica_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + @" AND 
                            IdTienda=" + idTienda + " AND IdBalanza=" + IdBalanza;
                    }
                    else 
                    {
                        consulta = @"INSERT INTO dat_publicidad_alfanumerica_t_b (IdPublicidad, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES (" +
                         idpublicidad + ", " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + @", 1, 'B', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"') 
                         ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                    }
                }
                else if (tipoDisplay == Convert.ToInt32(Saco.TDisplay.Grafico) && modeloBalanzaTradicional == (int)Saco.ModeloBalanzaTradicional.L_8xx)
                {
                    if(cambiodisplay) 
                    {
                        consulta = @"DELETE FROM dat_publicidad_grafica_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + @" AND 
                            IdTienda=" + idTienda + " AND IdBalanza=" + IdBalanza;
                    }
                    else 
                    {
                        // For L_8xx, idpublicidad is used as a screen group id in
                        // dat_grupo_pantallas, and every advertising id in that group is marked
                        // 'B'.
                        consulta = @"INSERT INTO dat_publicidad_grafica_t_b SELECT IdPublicidad, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza +
                            @", 1, 'B', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"', CURRENT_TIMESTAMP() FROM dat_grupo_pantallas WHERE IdGrupo=" + 
                            idpublicidad + @" GROUP BY IdPublicidad ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), 
                            TimeStamp=VALUES(TimeStamp);";
                    }
                }
                else if (tipoDisplay == Convert.ToInt32(Saco.TDisplay.Grafico) && modeloBalanzaTradicional == (int)Saco.ModeloBalanzaTradicional.H_52x)
                {
                    if(cambiodisplay)
                    {
                        consulta = @"DELETE FROM dat_publicidad_grafica_simple_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + @" AND 
                            IdTienda=" + idTienda + " AND IdBalanza=" + IdBalanza;
                    }
                    else
                    {
                        consulta = @"INSERT INTO dat_publicidad_grafica_simple_t_b (IdPublicidad, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES (" + 
                        idpublicidad + ", " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + @", 1, 'B', '" +
                        Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"') ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), 
                        TimeStamp=VALUES(TimeStamp);";
                    }
                }

                if (!string.IsNullOrEmpty(consulta))
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
            }
        }

        /// <summary>
        /// Always clears the scale's alphanumeric links first, whatever the display type. It then
        /// upserts the current advertising as 'A' in the table for the display, or, when there is
        /// none, marks idpublicidadAnterior as 'B' there.
        /// </summary>
        internal void AsociarPublicidadActual()
        {
            //esto desasocia la publicidad anterior i asocia la nueva
            string consulta = @"DELETE FROM dat_publicidad_alfanumerica_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + @" AND 
                IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";";
            // idpublicidad decides the branch. When it is empty, the previous value captured by
            // the IdPublicidad setter is the one marked removed.
            if (!string.IsNullOrEmpty(Convert.ToString(idpublicidad)))
            {
                
                if (tipoDisplay == Convert.ToInt32(Saco.TDisplay.Alfanumerico))
                {
                    consulta += @"INSERT INTO dat_publicidad_alfanumerica_t_b (IdPublicidad, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES (" +
                    idpublicidad + ", " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + @", 1, 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"') 
                    ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                }
                else if (tipoDisplay == Convert.ToInt32(Saco.TDisplay.Grafico) && modeloBalanzaTradicional == (int)Saco.ModeloBalanzaTradicional.L_8xx)
                {
                    consulta += @"INSERT INTO dat_publicidad_grafica_t_b SELECT IdPublicidad, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza +
                        @", 1, 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"', CURRENT_TIMESTAMP() FROM dat_grupo_pantallas WHERE IdGrupo=" + 
                        idpublicidad + @" GROUP BY IdPublicidad ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), 
                        TimeStamp=VALUES(TimeStamp);";
                }
                else if (tipoDisplay == Convert.ToInt32(Saco.TDisplay.Grafico) && modeloBalanzaTradicional == (int)Saco.ModeloBalanzaTradicional.H_52x)
                {
                    consulta += @"INSERT INTO dat_publicidad_grafica_simple_t_b (IdPublicidad, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES (" + 
                    idpublicidad + ", " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + @", 1, 'A', '" +
                    Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"') ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), 
                    TimeStamp=VALUES(TimeStamp);";
                }
                // Runs even when no display branch matched, in which case only the initial
                // alphanumeric delete takes effect.
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
            }
            else
            {
                if (tipoDisplay == Convert.ToInt32(Saco.TDisplay.Alfanumerico))
                {
                    consulta += @"INSERT INTO dat_publicidad_alfanumerica_t_b (IdPublicidad, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES (" +
                    idpublicidadAnterior + ", " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + @", 1, 'B', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"') 
                    ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                }
                else if (tipoDisplay == Convert.ToInt32(Saco.TDisplay.Grafico) && modeloBalanzaTradicional == (int)Saco.ModeloBalanzaTradicional.L_8xx)
                {
                    consulta += @"INSERT INTO dat_publicidad_grafica_t_b SELECT IdPublicidad, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza +
                        @", 1, 'B', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"', CURRENT_TIMESTAMP() FROM dat_grupo_pantallas WHERE IdGrupo=" + 
                        idpublicidadAnterior + @" GROUP BY IdPublicidad ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), 
                        TimeStamp=VALUES(TimeStamp);";
                }
                else if (tipoDisplay == Convert.ToInt32(Saco.TDisplay.Grafico) && modeloBalanzaTradicional == (int)Saco.ModeloBalanzaTradicional.H_52x)
                {
                    consulta += @"INSERT INTO dat_publicidad_grafica_simple_t_b (IdPublicidad, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) VALUES (" + 
                    idpublicidadAnterior + ", " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + @", 1, 'B', '" +
                    Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"') ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), 
                    TimeStamp=VALUES(TimeStamp);";
                }
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
            }
        }

        /// <summary>
        /// Picks the lowest IdConfiguracion defined for the model, or 1 when the model has none.
        /// </summary>
        private int GetConfiguracionDefecto(int modeloBalanzaTradicional)
        {
            try
            {
                int idConfiguracion;
                string consulta = "select IdConfiguracion from dat_configuracion WHERE IdModeloBalanza = " + Convert.ToInt32(modeloBalanzaTradicional) + " ORDER BY IdConfiguracion limit 1";
                DataSet result = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta);
                if (result.Tables[0].Rows.Count > 0)
                {
                    idConfiguracion = Convert.ToInt32(result.Tables[0].Rows[0]["IdConfiguracion"]);
                }
                else
                {
                    idConfiguracion = 1;
                }
                return idConfiguracion;
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Win32 entry points used only by SetControlRedimensionable to add or remove the sizing
        /// border. The handles are passed as 32-bit ints.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "GetWindowLong")]
        private static extern int GetWindowLong(int hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SetWindowPos")]
        private static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
        
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(int hWnd, int nIndex, int dwNewLong);

        //Muestra los datos de la balanza en el texto del botón
        private void VisualizarEnControl()
        {
            this.Text = "     " + direccionMaestra + " - " + direccionIp + " - " + nombre;
        }

        //Activa o desactiva el borde redimensionable del control
        private void SetControlRedimensionable(Control aControl, bool Redim)
        {
            try
            {
                int estilo;
                if (Redim)
                {
                    estilo = GetWindowLong(aControl.Handle.ToInt32(), GWL_STYLE);
                    // The style is only rewritten when the bit really has to change. In the other
                    // branch, XOR clears the bit safely because it was just checked to be set.
                    if ((estilo & WS_THICKFRAME) != WS_THICKFRAME)
                    {
                        estilo |= WS_THICKFRAME;
                        SetWindowLong(aControl.Handle.ToInt32(), GWL_STYLE, estilo);
                        // A zero size with NOMOVE, NOSIZE and NOZORDER leaves the bounds alone;
                        // DRAWFRAME makes the new border appear right away.
                        SetWindowPos(aControl.Handle.ToInt32(), this.Handle.ToInt32(), 0, 0, 0, 0, SWP_NOZORDER | SWP_NOMOVE | SWP_NOSIZE | SWP_DRAWFRAME);
                    }
                }
                else
                {
                    estilo = GetWindowLong(aControl.Handle.ToInt32(), GWL_STYLE);
                    if ((estilo & WS_THICKFRAME) == WS_THICKFRAME)
                    {
                        estilo ^= WS_THICKFRAME;
                        SetWindowLong(aControl.Handle.ToInt32(), GWL_STYLE, estilo);
                        SetWindowPos(aControl.Handle.ToInt32(), this.Handle.ToInt32(), 0, 0, 0, 0, SWP_NOZORDER | SWP_NOMOVE | SWP_NOSIZE | SWP_DRAWFRAME);
                    }
                }
            }
            catch { }
        }

        private void DebugPrint(string evento, object sender)
        {
            if (sender is MyButtonScale)
            {
                int id = ((MyButtonScale)sender).idBalanza;
            }
        }

        /// <summary>
        /// Writes each integer-keyed entry of lstFormatos to the dat_balanza column
        /// IdGrupoCabecerasFormato plus the key. A value that does not parse as an integer is
        /// written as NULL, so {0: 5, 1: DBNull} sets Formato0 to 5 and Formato1 to NULL.
        /// </summary>
        private void GuardarFormatos()
        {
            foreach (object key in this.lstFormatos.Keys)
            {
                int idFormato = 0;
                if (Int32.TryParse(Convert.ToString(key), out idFormato))
                {
                    object elemento = lstFormatos[key];
                    object valor_;
                    int grupocab = 0;
                    if (!Int32.TryParse(Convert.ToString(elemento), out grupocab))
                    {
                        valor_ = DBNull.Value;
                    }
                    else
                    {
                        valor_ = grupocab;
                    }
                    string campo = "IdGrupoCabecerasFormato" + idFormato;
                    GuardarValorCampoBalanza(campo, valor_);
                }
            }
        }

        /// <summary>
        /// Upserts one dat_grupo_cabeceras_t_b row per format: 'M' with the group id when the value
        /// is an integer, otherwise 'B' with a null group. It then reloads lstFormatos from the
        /// four dat_balanza format columns.
        /// </summary>
        private void GuardarAsociaciones()
        {
            string consulta;
            foreach (object key in this.lstFormatos.Keys)
            {
                int idFormato = 0;
                if (Int32.TryParse(Convert.ToString(key), out idFormato))
                {
                    char operacion = 'B';

                    object elemento = lstFormatos[key];
                    object n = "null";
                    int grupocab = 0;
                    if (Int32.TryParse(Convert.ToString(elemento), out grupocab))
                    {
                        operacion = 'M';
                        n = grupocab;
                    }
                    // Selecting from dat_balanza yields exactly one row when this scale's row
                    // exists, so the scale must already be stored or nothing is written.
                    consulta = "INSERT INTO dat_grupo_cabeceras_t_b SELECT '" +
                        Globales.IdEmpresa + "', IdTienda, IdBalanza, " + idFormato + ", " + n + ", '1', '" + operacion.ToString() + "', '" +
                        Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE IdEmpresa = " +
                        Globales.IdEmpresa + " and IdTienda = " + idTienda + " and IdBalanza = " + idBalanza + " ON DUPLICATE KEY UPDATE IdFormato = " +
                        idFormato + ", IdGrupo = " + n + ", Operacion='" +
                        operacion.ToString() + "', Modificado=1, TimeStamp=CURRENT_TIMESTAMP();";
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
                }
            }
            // After this reload the table always holds keys 0 to 3 with the raw column values,
            // which may be DBNull. The Rows[0] read throws when the scale's row is missing.
            lstFormatos.Clear();
            consulta = "select * from dat_balanza where IdEmpresa = " + GarbeLor.Globales.IdEmpresa +
                " and IdTienda = " + idTienda + " and IdBalanza = " + idBalanza;
            DataTable dtBalanza = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
            this.lstFormatos.Add(0, dtBalanza.Rows[0]["IdGrupoCabecerasFormato0"]);
            this.lstFormatos.Add(1, dtBalanza.Rows[0]["IdGrupoCabecerasFormato1"]);
            this.lstFormatos.Add(2, dtBalanza.Rows[0]["IdGrupoCabecerasFormato2"]);
            this.lstFormatos.Add(3, dtBalanza.Rows[0]["IdGrupoCabecerasFormato3"]);
        }

        #region Cosas del click
        //Delegado para el evento Click personalizado
        public delegate void MyButtonScaleClickEventHandler(object sender, EventArgs e);
        public event MyButtonScaleClickEventHandler MyButtonScaleClick;
        /// <summary>
        /// SimpleClick is set before the event is raised, so subscribers that set Seleccionado see
        /// the right mode. Nothing is raised when there are no subscribers.
        /// </summary>
        public void LanzarClick(EventArgs e, bool simple)
        {
            if (simple) SimpleClick = true; else SimpleClick = false;
            if (MyButtonScaleClick != null)
            {
                MyButtonScaleClick(this, e);
            }
        }

        #endregion

        #region Creación dinámica de Controles
        /// <summary>
        /// We must call AddMyButtonScale() in the Build Method of the class LayoutShop
        /// </summary>
        /// <param name="tiendaBalanza"></param>
        public void AddMyButtonScale(MyFormShop tiendaBalanza)
        {
            tiendaBalanza.Controls.Add(this);
            this.xMaximo = tiendaBalanza.Width;
            this.yMaximo = tiendaBalanza.Height;
            VisualizarEnControl();
            BringToFront();
        }
        #endregion

        #region Eventos Click y Resize, de eso, nada
        /// <summary>
        /// A plain click raises a single selection and Ctrl+click a multi-selection. Clicks with
        /// any other modifier, such as Shift, raise nothing.
        /// </summary>
        private void MyButtonScale_Click(object sender, EventArgs e)
        {
            DebugPrint("MyButtonScale_Click", sender);
            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
            {
                LanzarClick(e, true);
            }
            else if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control)
            {
                LanzarClick(e, false);
            }
        }

        /// <summary>
        /// Comprueba si la balanza se ha modificado
        /// </summary>
        private string ValoresModificados()
        {
            string resultado = string.Empty;
            string valoresActuales = GetValoresBalanza();
            if (this.valoresOriginales != valoresActuales)
            {
                resultado += valoresActuales;
            }
            return resultado;
        }

        /// <summary>
        /// Draws a 5-pixel border inset from the edges. It is transparent when not selected, a
        /// blue-to-green gradient for the scale selected first (ordenSeleccionado 1), and plain
        /// blue for the others in a multi-selection.
        /// </summary>
        private void MyButtonScale_Paint(object sender, PaintEventArgs e)
        {
            // A zero-sized client area would make the LinearGradientBrush constructor throw, so
            // painting is skipped until the button has a size.
            if (((MyButtonScale)sender).ClientRectangle.Height > 0)
            {
                if (((MyButtonScale)sender).ClientRectangle.Width > 0)
                {
                    Pen _pen = new Pen(Color.Transparent, 5);
                    LinearGradientBrush linearGradientBrush = null;
                    if (seleccionado)
                    {
                        if (ordenSeleccionado == 1)
                        {
                            linearGradientBrush = new LinearGradientBrush
                                              (((MyButtonScale)sender).ClientRectangle, Color.DodgerBlue, Color.SpringGreen,
                                              LinearGradientMode.ForwardDiagonal);
                            _pen.Brush = linearGradientBrush;
                        }
                        else
                        {
                            linearGradientBrush = new LinearGradientBrush
                                              (((MyButtonScale)sender).ClientRectangle, Color.DodgerBlue, Color.DodgerBlue,
                                              LinearGradientMode.ForwardDiagonal);
                            _pen.Brush = linearGradientBrush;
                        }
                    }
                    e.Graphics.DrawRectangle(_pen, 2, 1, this.Width - 10, this.Height - 8);
                    _pen.Dispose();
                    if (linearGradientBrush != null) linearGradientBrush.Dispose();
                }
            }
        }

        /// <summary>
        /// A left press without modifiers selects an unselected scale first, so a drag can start
        /// from it straight away. Any other button clears the parent's drag origin.
        /// </summary>
        void MyButtonScale_MouseDown(object sender, MouseEventArgs e)
        {
            DebugPrint("MyButtonScale_MouseDown", sender);
            if (e.Button == MouseButtons.Left)
            {
                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
                {
                    if (!seleccionado)
                    {
                        LanzarClick(new EventArgs(), true);
                    }
                }
            }
            else
            {
                ((MyFormShop)this.Parent).puntoOrigen = Point.Empty;
            }
        }

        /// <summary>
        /// Drags every selected scale together. The origin and the grab offset are stored on the
        /// parent only at the start of a drag, and DoDragDrop blocks until the drop ends. If the
        /// origin is still set afterwards, the other selected scales are moved and all positions
        /// saved.
        /// </summary>
        void MyButtonScale_MouseMove(object sender, MouseEventArgs e)
        {
            DebugPrint("MyButtonScale_MouseMove", sender);
            if (e.Button == MouseButtons.Left && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.None)
            {
                if (seleccionado)
                {
                    // Point.Empty on the parent means no drag is in progress; other code resets it
                    // to cancel.
                    if (((MyFormShop)this.Parent).puntoOrigen == Point.Empty)
                    {
                        ((MyFormShop)this.Parent).puntoOrigen = ((Control)sender).Location;
                        ((MyFormShop)this.Parent).posicionDentroBoton = new Point(e.X, e.Y); // desde que parte del botón se empieza a mover.
                    }
                    ((Control)sender).DoDragDrop(sender, DragDropEffects.Move);
                    if (((MyFormShop)this.Parent).puntoOrigen != Point.Empty)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        ((MyFormShop)this.Parent).MoverDemasControlesSeleccionados(((MyButtonScale)sender));
                        ((MyFormShop)this.Parent).GuardarLocationScales();
                        this.Cursor = Cursors.Arrow;
                    }
                }
            }
        }

        /// <summary>
        /// Only registry the change in size
        /// </summary>
        private void MyButtonScale_Resize(object sender, EventArgs e)
        {
            DebugPrint("MyButtonScale_Resize", sender);
            if (!scaleResize)
            {
                if (Width != sizeOriginal.Width)
                    scaleResize = true;
                if (Height != sizeOriginal.Height)
                    scaleResize = true;
            }
        }
        #endregion

        #region Property
        /// API OF TIENDA
        public bool Seleccionado
        {
            get { return seleccionado; }
            set
            {
                if (SimpleClick)
                {
                    if (value)
                    {
                        this.ordenSeleccionado = 1;

                    }
                    else
                    {
                        this.ordenSeleccionado = 0;
                    }
                }
                else
                {
                    if (value)
                    {
                        ordenSeleccionado = Saco.GetOrder((MyFormShop)this.Parent);
                    }
                    else
                    {
                        Saco.ReorderControls((MyFormShop)this.Parent, ordenSeleccionado);
                    }
                }

                this.seleccionado = value; SetControlRedimensionable(this, seleccionado);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Detaching the handler around the assignment stops a programmatic change from selecting
        /// the scale, propagating to others or raising CheckedChanged.
        /// </summary>
        public bool Chequeado
        {
            get { return checkbox.Checked; }
            set
            {
                checkbox.CheckedChanged -= this.checkbox_CheckedChanged;
                checkbox.Checked = value;
                checkbox.CheckedChanged += this.checkbox_CheckedChanged;
            }
        }

        public int OrdenSeleccionado
        {
            get { return ordenSeleccionado; }
            set { ordenSeleccionado = value; }
        }

        public Point PuntoAnt
        {
            get { return puntoAnt; }
            set { puntoAnt = value; }
        }

        /// <summary>
        ///  Api de balanzas
        /// </summary>
        public int IdTienda
        {
            get { return idTienda; }
        }

        public int IdBalanza
        {
            get { return idBalanza; }
            set { idBalanza = value; }
        }

        /// <summary>
        /// A null or empty name falls back to "Scale " plus the current logical address, so
        /// direccionMaestra should be set first.
        /// </summary>
        public string Nombre
        {
            get { return nombre; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    nombre = "Scale " + direccionMaestra;
                }
                else
                {
                    nombre = value;
                }
                VisualizarEnControl();
            }
        }

        public string DireccionMaestra
        {
            get { return direccionMaestra; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    direccionMaestra = string.Empty;
                }
                else
                {
                    direccionMaestra = FuncionesComunes.FormateaNumero(Convert.ToInt32(value), 2);
                }
                VisualizarEnControl();
            }
        }

        public string DireccionIp
        {
            get { return direccionIp; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    if (value == string.Empty)
                    {
                        direccionIp = value;
                    }
                    else
                    {
                        direccionIp = "192.168.2." + direccionMaestra;
                    }
                }
                else
                {
                    direccionIp = value;
                }
                VisualizarEnControl();
            }
        }

        /// <summary>
        /// A null receive port becomes "3000".
        /// </summary>
        public string PuertoRx
        {
            get { return puertoRx; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    if (value == string.Empty)
                    {
                        puertoRx = value;
                    }
                    else
                    {
                        puertoRx = "3000";
                    }
                }
                else
                {
                    puertoRx = value;
                }
            }
        }
        public string PuertoMySQL
        {
            get { return puertoMySQL; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    if (value == string.Empty)
                    {
                        puertoMySQL = value;
                    }
                    else
                    {
                        puertoMySQL = "3306";
                    }
                }
                else
                {
                    puertoMySQL = value;
                }
            }
        }
        /// <summary>
        /// A null transmit port triggers a store query for the next free port from 3001, so this
        /// setter can hit the database.
        /// </summary>
        public string PuertoTx
        {
            get { return puertoTx; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    if (value == string.Empty)
                    {
                        puertoTx = value;
                    }
                    else
                    {
                        puertoTx = Convert.ToString(ObtenerNuevoPuertoTX());
                    }
                }
                else
                {
                    puertoTx = value;
                }
            }
        }

        public int ModeloBalanzaTradicional
        {
            get { return modeloBalanzaTradicional; }
            set { modeloBalanzaTradicional = value; }
        }

        /// <summary>
        /// 0 means no display chosen: an alphanumeric display for every model except D_9xx, which
        /// gets TFT7.
        /// </summary>
        public int ModelosDisplay
        {
            get { return tipoDisplay; }
            set
            {
                if (value == 0)
                {
                    if (modeloBalanzaTradicional != Convert.ToInt32(Saco.ModeloBalanzaTradicional.D_9xx))
                    {
                        tipoDisplay = Convert.ToInt32(Saco.TDisplay.Alfanumerico);
                    }
                    else
                    {
                        tipoDisplay = Convert.ToInt32(Saco.TDisplay.TFT7);
                    }
                }
                else
                {
                    tipoDisplay = value;
                }
            }
        }

        /// <summary>
        /// Sets the model and, when asked, replaces the configuration with the model's default. A
        /// value of 1 also clears IdGrupoMacros. Only memory changes; callers still have to save.
        /// </summary>
        public void ActualizaModeloBalanzaTradicional(int value, bool getIdConfiguracion)
        {
            ModeloBalanzaTradicional = value;
            if (getIdConfiguracion) IdConfiguracion = GetConfiguracionDefecto(modeloBalanzaTradicional);
            if (value == 1)
            {
                IdGrupoMacros = null;
            }
        }

        public object IdConfiguracion
        {
            get { return idConfiguracion; }
            set { idConfiguracion = value; }
        }

        /// <summary>
        /// Keeps the replaced value in idpublicidadAnterior before storing the new one, for
        /// AsociarPublicidadActual.
        /// </summary>
        public object IdPublicidad
        {
            get { return idpublicidad; }
            set {
                idpublicidadAnterior = this.idpublicidad;
                idpublicidad = value; }
        }

        public object IdGrupoMacros
        {
            get { return idGrupoMacros; }
            set { idGrupoMacros = value; }
        }

        public bool ScaleResize
        {
            get { return scaleResize; }
            set { scaleResize = value; }
        }

        public SeccionesArticulos ListaSecciones
        {
            get { return seccionesArticulos; }
            set { seccionesArticulos = value; }
        }

        public GruposVendedores GruposVendedores
        {
            get { return gruposVendedores; }
            set { gruposVendedores = value; }
        }

        /// <summary>
        /// The only setter that writes to the database. Formats go to the dat_balanza columns
        /// first, because GuardarAsociaciones then clears the table and reloads it from those
        /// columns.
        /// </summary>
        public Hashtable ListaFormatos
        {
            get { return lstFormatos; }
            set 
            { 
                this.lstFormatos = value;
                GuardarFormatos();
                GuardarAsociaciones();
            }
        }

        public bool ListarFinDeDia
        {
            get { return listarFinDeDia; }
            set { listarFinDeDia = value;}
        }

        public bool ImportarClientes
        {
            get { return importarClientes; }
            set { importarClientes = value; }
        }

        public bool SimpleClick
        {
            get { return simpleClick; }
            set { simpleClick = value; }
        }

        public int DecimalesPeso
        {
            get { return decimalesPeso; }
            set { decimalesPeso = value; }
        }
        #endregion //Fin Propiertis

        //Events Checked Changed
        public delegate void CheckedChangedEvent(object sender, EventArgs e);
        public event CheckedChangedEvent CheckedChanged;


        #region Cosas del Checked

        /// <summary>
        /// A tick on an unselected scale first goes through the click handler, so the scale is
        /// selected with the current modifier keys. The tick is then propagated and CheckedChanged
        /// is raised.
        /// </summary>
        void checkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (!Seleccionado)
            {
                MyButtonScale_Click(this, e);
            }
            ChequearBalanzas();
            if (CheckedChanged != null) { CheckedChanged(this, new EventArgs()); }
        }

        //Propaga el estado del check al resto de balanzas seleccionadas
        private void ChequearBalanzas()
        {
            if (Seleccionado || (!Seleccionado && System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control))
            {
                foreach (Control control in ((MyFormShop)this.Parent).Controls)
                {
                    if (control is MyButtonScale && ((MyButtonScale)control).Seleccionado)
                    {
                        ((MyButtonScale)control).checkbox.Checked = checkbox.Checked;
                    }
                }
            }
        }

        #endregion

        #region Cosas Que no se si se utilizan

        /// <summary>
        /// Links every temporary offer of the company to this scale with 'A' and Modificado 1. The
        /// join condition on BalanzaTradicional inserts nothing when the scale is an L_8xx.
        /// </summary>
        internal void AsociarOfertaTemporal()
        {
            try
            {
                string consulta = string.Empty;

                consulta = @"INSERT INTO dat_ofertas_temporales_t_b (IdOfertaTemporal, IdEmpresa, IdTienda, IdBalanza, Modificado, Operacion, Usuario) 
                    SELECT ot.IdOfertaTemporal, " + Globales.IdEmpresa + ", " + idTienda + ", " + idBalanza + @", 1, 'A', '" + Globales.UsuarioActual.NombreUsuario.Replace("\\", "\\\\").Replace("'", "''") + @"'
                    FROM dat_ofertas_temporales ot INNER JOIN dat_balanza b ON ot.IdEmpresa = b.IdEmpresa 
                    WHERE b.IdEmpresa = " + Globales.IdEmpresa + " and b.IdTienda = " + idTienda + @" and 
                        b.IdBalanza = " + idBalanza + " AND b.BalanzaTradicional != " + Convert.ToInt32(Balanza.TIPO_BALANZA.SERIE_L) +
                        " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado);";

                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes all temporary-offer links of this scale in one statement.
        /// </summary>
        internal void DesasociarOfertaTemporal()
        {
            try
            {
                StringBuilder sentenciaSql = new StringBuilder();

                sentenciaSql.Append("DELETE FROM dat_ofertas_temporales_t_b WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza + ";");

                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sentenciaSql.ToString());
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Reloads every setting from dat_balanza and the section and seller-group link tables,
        /// then resets the snapshot. Fields are assigned directly, so the setter defaults and the
        /// text refresh do not run. When the row is missing nothing changes.
        /// </summary>
        internal void RecargarBalanza()
        {
            //comprobar orden de cargar atributos
            try
            {
                string consulta = "SELECT * FROM dat_balanza WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza;
                DataTable dt = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
                if(dt.Rows.Count > 0)
                {
                    DataRow drow = dt.Rows[0];
                    SeccionesArticulos secArt = new SeccionesArticulos();
                    consulta = "SELECT IdSeccion FROM dat_balanzas_secciones WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza;
                    DataTable dtSec = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
                    secArt.ListaSecciones = new List<int>();
                    foreach(DataRow dsec in dtSec.Rows)
                    {
                        int entero = 0;
                        // A value that does not parse becomes 0, so it is read as the "all
                        // sections" entry.
                        Int32.TryParse(Convert.ToString(dsec["IdSeccion"]), out entero);
                        secArt.ListaSecciones.Add(entero);
                    }
                    int val_;
                    if(Int32.TryParse(Convert.ToString(drow["IdGrupoArticulos"]), out val_))
                    {
                        secArt.IdGrupoArticulos = val_;
                    }
                    else secArt.IdGrupoArticulos = null;
                    GruposVendedores grupoVend = new GruposVendedores();
                    consulta = "SELECT IdGrupo FROM dat_balanzas_grupos_vendedores WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTienda=" + idTienda + " AND IdBalanza=" + idBalanza;
                    DataTable dtGrup = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, consulta).Tables[0];
                    grupoVend.ListaGrupos = new List<int>();
                    foreach (DataRow dgrup in dtGrup.Rows)
                    {
                        int entero = 0;
                        Int32.TryParse(Convert.ToString(dgrup["IdGrupo"]), out entero);
                        grupoVend.ListaGrupos.Add(entero);
                    }
                    if (Int32.TryParse(Convert.ToString(drow["IdTablaTeclaVendedor"]), out val_))
                    {
                        grupoVend.IdTablaTeclaVendedor = val_;
                    }
                    else grupoVend.IdTablaTeclaVendedor = null;
                    // Only columns holding integers become entries, so unlike the reload in
                    // GuardarAsociaciones this table has no keys for NULL formats.
                    Hashtable lstFormatos = new Hashtable();
                    if (Int32.TryParse(Convert.ToString(drow["IdGrupoCabecerasFormato0"]), out val_))
                    {
                        lstFormatos.Add(0, val_);
                    }
                    if (Int32.TryParse(Convert.ToString(drow["IdGrupoCabecerasFormato1"]), out val_))
                    {
                        lstFormatos.Add(1, val_);
                    }
                    if (Int32.TryParse(Convert.ToString(drow["IdGrupoCabecerasFormato2"]), out val_))
                    {
                        lstFormatos.Add(2, val_);
                    }
                    if (Int32.TryParse(Convert.ToString(drow["IdGrupoCabecerasFormato3"]), out val_))
                    {
                        lstFormatos.Add(3, val_);
                    }
                    nombre = Convert.ToString(drow["Nombre"]);
                    direccionMaestra = Convert.ToString(drow["DireccionLogica"]);
                    // The IP comes from the public-IP column; the constructors and saves keep both
                    // columns equal.
                    direccionIp = Convert.ToString(drow["Dir_IP_Publica"]);
                    puertoRx = Convert.ToString(drow["PuertoRecepcion_Rx"]);
                    puertoTx = Convert.ToString(drow["PuertoEnvio_Tx"]);
                    puertoMySQL = Convert.ToString(drow["Port"]);
                    modeloBalanzaTradicional = Convert.ToInt32(drow["BalanzaTradicional"]);
                    idConfiguracion = drow["IdConfiguracion"];
                    tipoDisplay = Convert.ToInt32(drow["TipoDisplay"]);
                    idpublicidad = drow["IdPublicidad"];
                    idGrupoMacros = drow["IdGrupoMacros"];
                    BackColor = Saco.GetColorTexto(Convert.ToString(drow["ColorFondo"]));
                    this.seccionesArticulos = secArt;
                    this.gruposVendedores = grupoVend;
                    this.lstFormatos = lstFormatos;
                    Location = new Point(Convert.ToInt32(drow["XPosition"]), Convert.ToInt32(drow["YPosition"]));
                    // A pending resize that has not been saved is kept instead of being
                    // overwritten by the stored size.
                    if (!scaleResize)
                        Size = new Size(Convert.ToInt32(drow["Ancho"]), Convert.ToInt32(drow["Alto"]));
                    int valorListadoFinDeDia = 0;
                    // The 0/1 flags are parsed as integers, and anything else counts as false.
                    Int32.TryParse(Convert.ToString(drow["ListadoFinDeDia"]), out valorListadoFinDeDia);
                    listarFinDeDia = Convert.ToBoolean(valorListadoFinDeDia);
                    int valorImportarClientes = 0;
                    Int32.TryParse(Convert.ToString(drow["ImportarClientes"]), out valorImportarClientes);
                    importarClientes = Convert.ToBoolean(valorImportarClientes);
                    decimalesPeso = Convert.ToInt32(drow["DecimalesPeso"]);
                    // The reloaded state becomes the new baseline, so ValoresModificados returns
                    // empty right after a reload.
                    valoresOriginales = GetValoresBalanza();
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Disposes the components container as well as the button itself. The tick box is in
        /// Controls, so the base Dispose releases it too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
