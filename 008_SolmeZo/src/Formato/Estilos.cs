namespace Formato
{
    #region Using Directivas
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Xml;
    using System.Threading;
    using SolmeZo;
    using GarbeLor;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraGrid;

    #endregion

    /// <summary>
    /// Clase Estilos, clase general con los diferentes estilos, etc.
    /// </summary>
    public class Estilos
    {
        #region Variables
        //CONSTANTS
        public static readonly Size SIZE_KEYBOARD = new Size(750, 250);
        public static readonly Size SIZE_KEYBOARD_FLAT = new Size(600, 200);

        private static int second;
        private static int miliSecond;

        //Tiempo de espera introducido para el reconocimiento en el PCTablet de la escritura en las textbox
        public const int TIEMPO_RECONOCIMIENTO_ESCRITURA = 400;
        private const string COLUMNA_OPERACION = "Operacion";

        #endregion

        #region Constantes

        public const string ADMINISTRADOR = "AdminDFS";


        //Botones Formulario
        public const string BOTON_VISUALIZAR = "btnVisualizar";
        public const string BOTON_INSERTAR = "btnNuevo";
        public const string BOTON_MODIFICAR = "btnModificar";
        public const string BOTON_BORRAR = "btnBorrar";
        public const string BOTON_FILTRAR = "btnBuscar";
        public const string BOTON_IMPRIMIR = "btnImprimir";
        public const string BOTON_REFRESCAR = "btnRefrescar";
        public const string BOTON_COPIAR = "btnCopiar";
        public const string BOTON_DUPLICAR = "btnDuplicar";
        public const string BOTON_ESTABLECER = "btnEstablecer";


        //Botones detalle
        public const string BOTON_VISUALIZAR_DETALLE = "btnVisualizarDetalle";
        public const string BOTON_INSERTAR_DETALLE = "btnNuevoDetalle";
        public const string BOTON_MODIFICAR_DETALLE = "btnModificarDetalle";
        public const string BOTON_BORRAR_DETALLE = "btnBorrarDetalle";
        public const string BOTON_FILTRAR_DETALLE = "btnBuscarDetalle";
        public const string BOTON_IMPRIMIR_DETALLE = "btnImprimirDetalle";
        public const string BOTON_REFRESCAR_DETALLE = "btnRefrescarDetalle";
        public const string BOTON_COPIAR_DETALLE = "btnCopiarDetalle";

        #endregion
        #region Métodos
        /// <summary>
        /// Método que establece el aspecto estándar de los controles
        /// </summary>
        /// <param name="tControl">El comtrol</param>
        public static void cambiarEstilo(Control tControl)
        {
            string t;
            t = tControl.GetType().Name;
            switch (t)
            {
                case "Label":
                    ((Label)tControl).FlatStyle = FlatStyle.System;
                    break;
                case "CheckBox":
                    ((CheckBox)tControl).FlatStyle = FlatStyle.System;
                    break;
                case "RadioButton":
                    ((RadioButton)tControl).FlatStyle = FlatStyle.System;
                    break;
                case "Button":
                    Button b;
                    b = (Button)tControl;
                    if (b.Image == null)
                    {
                        b.FlatStyle = FlatStyle.System;
                    }
                    break;
                case "GroupBox":
                    ((GroupBox)tControl).FlatStyle = FlatStyle.System;
                    break;
            }

            if (tControl.Controls.Count > 0)
            {
                foreach (Control c in tControl.Controls)
                {
                    cambiarEstilo(c);
                }
            }
        }

        /// <summary>
        /// Método que se encarga de abrir el teclado virtual y cerrar la instancia anterior
        /// </summary>
        public static void OpenVirtualTouchScreen()
        {
            try
            {
                // Leo configuración del teclado
                string path = GarbeLor.Globales.Config.RutaTeclado;
                if (string.IsNullOrEmpty(path))
                {
                    // En caso de NO existir la clave o valor para la configuracion del teclado
                    // se ejecuta el del aplicativo para los nuevos instalables
                    path = Application.StartupPath + "\\TouchScreenKeyboard.exe";
                }

                FileInfo fI = new FileInfo(path);
                if (fI.Exists)
                {
                    string keytouch = System.IO.Path.GetFileNameWithoutExtension(fI.Name);

                    // Solo paso para el teclado original
                    if (keytouch.Equals("TouchScreenKeyboard"))
                    {
                        // Me cargo todas las instancias que haya del programa para asegurarme de no tener repetida
                        Process[] touch = Process.GetProcessesByName(keytouch);
                        if (touch != null)
                        {
                            foreach (Process t in touch)
                            {
                                t.Kill();
                            }
                        }
                        //Lanzar el proceso
                        Process.Start(path);
                    }
                    else
                    {
                        Process[] touch = Process.GetProcessesByName(keytouch);
                        if (touch.Length > 0)
                        {
                            // Muestro el que esta activo
                            FuncionesComunes.CambiarVisibilidadVentana(touch[0].MainWindowHandle, SolmeZo.FuncionesComunes.WindowShowStyle.Restore);
                        }
                        else
                        {
                            // Abro el nuevo si no esta abierto
                            Process ps = Process.Start(path);
                            if (ps.ProcessName.Equals("OskDalbebex"))
                            {
                                while (ps.MainWindowTitle.Equals(string.Empty))
                                {
                                    ps.Refresh();
                                    Thread.Sleep(1);

                                    if (ps.HasExited)
                                    {
                                        break;
                                    }
                                }

                                FuncionesComunes.CambiarVisibilidadVentana(ps.MainWindowHandle, SolmeZo.FuncionesComunes.WindowShowStyle.Restore);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GarbeLor.Log.EscribirError(ex.StackTrace, ex.Message);
            }
        }

        public static void SetDefaultCalendar(CultureInfo cultura)
        {
            if (cultura.Name.Contains("ar"))
            {
                CultureInfo ar = new CultureInfo(cultura.Name);
                ar.DateTimeFormat.Calendar = new GregorianCalendar();
                Thread.CurrentThread.CurrentCulture = ar;
            }
        }

        public static char SeparadorDecimalMonedaCultura()
        {
            return char.Parse(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }
        /// <summary>
        /// Método que obtiene el formato de moneda de la empresa localizada, en caso de no estar localizada retorna el formato global
        /// </summary>
        public static string FormatoMoneda()
        {
            return Estilos.FormatoMonedaEmpresa(Globales.IdEmpresa);
        }

        /// <summary>
        /// Método que obtiene el formato de moneda de una empresa determinada
        /// </summary>
        /// <param name="idEmpresa">Identificador de la empresa</param>
        public static string EmpresaFormatoMoneda(int idEmpresa)
        {
            return Estilos.FormatoMonedaEmpresa(idEmpresa);
        }

        /// <summary>
        ///Método que obtiene el formato de moneda de la empresa localizada
        /// </summary>
        private static string FormatoMonedaEmpresa(int idEmpresa)
        {
            bool igualesDecimales = true;
            bool igualesSimbolos = true;
            int decimales = 0;
            string simbolo = null;
            string formato;
            string formatoFinal = null;

            DataSet ds;
            ds = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, "SELECT DecimalesPrecio, Moneda from dat_tienda where IdEmpresa = " + idEmpresa);
            decimales = Convert.ToInt32(ds.Tables[0].Rows[0]["DecimalesPrecio"]);
            simbolo = ds.Tables[0].Rows[0]["Moneda"].ToString();


            // Compruebo que todas las tiendas tienen los mismos decimales
            //-------------------------------------------------
            for (int i = 1; i < ds.Tables[0].Rows.Count; i++)
            {
                if (Convert.ToInt32(ds.Tables[0].Rows[i]["DecimalesPrecio"]) != decimales)
                {
                    igualesDecimales = false;
                }

                if (!simbolo.Equals(ds.Tables[0].Rows[i]["Moneda"].ToString()))
                {
                    igualesSimbolos = false;
                }
            }


            // Compruebo que todos los registros son iguales
            if (igualesDecimales && igualesSimbolos)
            {
                FuncionesComunes.DefineFormato(out formato, Estilos.ObtenerDecimalesImporte());
                formatoFinal = "{0:" + formato + simbolo + "}";
            }
            else
            {
                if (igualesSimbolos)
                {
                    // No corresponde con el valor de cultura
                    if (!simbolo.Equals(Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol))
                        simbolo = "";
                }
                else
                {
                    simbolo = "";
                }

                FuncionesComunes.DefineFormato(out formato, Estilos.ObtenerDecimalesImporte());
                formatoFinal = "{0:" + formato + " " + simbolo + "}";
            }

            return formatoFinal;
        }

        /// <summary>
        /// Método que obtiene el formato de moneda de una tienda determinada
        /// En aquellos casos en que no haya resultado de la consulta contara con el formato definido en el pais (Windows)
        /// </summary>
        /// <param name="idTienda">El id de la tienda</param>
        /// <returns>una cadena con el formato</returns>
        public static string FormatoMoneda(int idTienda)
        {
            DataSet moneda = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT DecimalesPrecio, Moneda from dat_tienda where Idtienda = " + idTienda);
            if (moneda.Tables[0].Rows.Count > 0)
            {
                return FormatoMoneda(Convert.ToInt32(moneda.Tables[0].Rows[0]["DecimalesPrecio"].ToString()),
                                     moneda.Tables[0].Rows[0]["Moneda"].ToString());
            }


            return FormatoMoneda(Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits,
                                 Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol);
        }

        public static string FormatoMoneda(int decimales, string moneda)
        {
            string formato;
            if (decimales == 0)
            {
                decimales = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
            }
            else
            {
                decimales--;
            }

            FuncionesComunes.DefineFormato(out formato, decimales);

            if (string.IsNullOrEmpty(moneda))
            {
                return formato + " " + Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol;
            }
            else
            {
                return formato + " " + moneda;
            }
        }

        /// <summary>
        /// Método que obtiene el formato de moneda a partir de los datos de una tienda
        /// En aquellos casos en que no haya moneda definida contara con el símbolo definido en el pais (Windows)
        /// </summary>
        /// <param name="ds">El DataSet con los datos de la tienda</param>
        /// <returns>una cadena con el formato</returns>
        private static string FormatoMoneda(DataSet ds)
        {
            int decimales;
            string formato;

            decimales = Convert.ToInt32(ds.Tables[0].Rows[0]["DecimalesPrecio"]);

            if (decimales == 0)
            {
                decimales = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
            }
            else
            {
                decimales--;
            }

            
            FuncionesComunes.DefineFormato(out formato, decimales);

            if (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["Moneda"].ToString()))
            {

                return formato + " " + Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol;
            }
            else
            {
                return formato + " " + ds.Tables[0].Rows[0]["Moneda"].ToString();
            }
        }

        /// <summary>
        /// Método que obtiene el número de decimales del importe
        /// </summary>
        public static int ObtenerDecimalesImporte()
        {            
            return FuncionesGenerales.CalculaDecimalesImporte();
        }

        /// <summary>
        /// Método que obtiene los decimentos que se mostraran de peso, siempre contaran con 3 decimales
        /// </summary>
        /// <returns>El numero de decimales que se mostraran en referencia a peso</returns>
        public static int ObtenerDecimalesPeso()
        {
            return 3;
        }

        /// <summary>
        /// Metodo que devuelve la nomenclatura de la moneda utilizada por la aplicacion
        /// </summary>
        public static string ObtenerSimboloMoneda()
        {
            return CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
        }

        /// <summary>
        /// Metodo que obtiene un parámetro de un fichero XML en concreto
        /// </summary>
        /// <param name="nombre">Clave</param>
        /// <param name="espacioNombre">Espacio de nombres para obtener el atributo y valor</param>
        /// <param name="path">Path del fichero xml</param>
        /// <returns>Cadena con el resultado encontrado</returns>
        public static string ObtenerParametroXML(string nombre, string espacioNombre, string path)
        {
            string resultado = string.Empty;
            XmlDocument xmldoc;
            XmlNode xmlnode;

            //Cargar el documento
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(path);

            xmlnode = xmldoc.SelectSingleNode(espacioNombre + "/add[@key=\"" + nombre + "\"]");

            if (xmlnode != null)
            {
                resultado = xmlnode.Attributes["value"].InnerText;
            }

            return resultado;
        }


        /// <summary>
        /// Metodo que escribe un parámetro de un fichero XML en concreto
        /// </summary>
        /// <param name="nombre">Clave</param>
        /// <param name="valor">Valor para añadir en la clave</param>
        /// <param name="path">Path del fichero xml</param>
        public static bool EscribirParametroXML(string nombre, string valor, string path)
        {
            bool Escritura = false;
            //Comprobar si existe el fichero
            if (File.Exists(path))
            {
                XmlDocument xmldoc;
                XmlNode xmlnode;

                //Cargar el documento
                xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(path);
                xmlnode = xmldoc.SelectSingleNode("configuration/appSettings/add[@key=\"" + nombre + "\"]");

                if (xmlnode != null)
                {
                    xmlnode.Attributes["value"].InnerText = valor;
                    Escritura = true;
                    xmldoc.Save(path);
                }
            }
            return Escritura;
        }


        /// <summary>
        /// Método que define un borde visible en aquellos botones que sean pulsados
        /// Solo se tendran en cuenta aquellos controles de tipo Button, el resto no tendran efecto.
        /// </summary>
        /// <param name="tControl">El control</param>
        public static void EfectoClick(Control tControl)
        {
            string t;
            t = tControl.GetType().Name;
            switch (t)
            {
                case "Button":
                    Button b;
                    b = (Button)tControl;
                    b.FlatAppearance.BorderColor = Color.White;
                    b.FlatAppearance.BorderSize = 2;
                    break;
            }
        }
        /// <summary>
        /// Método que devuelve el color normal en aquellos botones que resulten pulsados
        /// Solo se tendran en cuenta aquellos controles de tipo Button, el resto no tendran efecto.
        /// </summary>
        /// <param name="tControl">El control</param>
        public static void FinEfectoClick(Control tControl)
        {
            string t;
            t = tControl.GetType().Name;
            switch (t)
            {
                case "Button":
                    Button b;
                    b = (Button)tControl;
                    b.FlatAppearance.BorderColor = Color.Black;
                    b.FlatAppearance.BorderSize = 1;
                    break;
            }
        }

        /// <summary>
        /// Método que habilita o deshabilita los controles del formulario que se encuentran dentro de un Panel determinado
        /// </summary>
        /// <param name="tControl">El control</param>
        /// <param name="estado">El estado de si esta habilitado o no.</param>
        public static void CambiarEstiloControles(Control tControl, bool estado)
        {
            bool vistaPorDefecto = true;

            // Compruebo el tag de los controles que no deben ejecutar el cambio de estado
            if (!string.IsNullOrEmpty(Convert.ToString(tControl.Tag)) && "NoCambiar".Equals(tControl.Tag.ToString()))
            {
                vistaPorDefecto = false;
            }

            if (vistaPorDefecto)
            {
                switch (tControl.GetType().Name)
                {
                    case "Label":
                        ((Label)tControl).Enabled = estado;
                        
                        if (Convert.ToString(((Label)tControl).Tag) != string.Empty || ((Label)tControl).Tag != null)
                        {
                            ((Label)tControl).Enabled = true;
                        }

                        break;
                    case "TextBox":
                        ((TextBox)tControl).Enabled = estado;
                        break;
                    case "CheckBox":
                        if (((CheckBox)tControl).Appearance == Appearance.Button)
                        {
                            if (((CheckBox)tControl).Tag != null && Convert.ToString(((CheckBox)tControl).Tag) != string.Empty)
                            {
                                ((CheckBox)tControl).Enabled = estado;
                            }
                        }
                        else
                        {
                            ((CheckBox)tControl).Enabled = estado;
                        }
                        break;
                    case "RadioButton":
                        ((RadioButton)tControl).Enabled = estado;
                        break;
                    case "GroupBox":
                        if (string.IsNullOrEmpty(Convert.ToString(tControl.Tag)))
                        {
                            ((GroupBox)tControl).Enabled = estado;
                        }
                        break;
                    case "MaskedTextBox":
                        ((MaskedTextBox)tControl).Enabled = estado;
                        break;
                    case "ComboBox":
                        ((ComboBox)tControl).Enabled = estado;
                        break;
                    case "Button":
                        if (string.IsNullOrEmpty(Convert.ToString(tControl.Tag)))
                        {
                            ((Button)tControl).Enabled = estado;
                        }                        
                        break;
                    case "DataGridView":
                        ((DataGridView)tControl).Enabled = estado;
                        ((DataGridView)tControl).SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        break;
                    case "FechaODia":
                        tControl.Enabled = estado;
                        break;
                    case "TextEdit":
                        tControl.Enabled = estado;
                        break;
                    case "GridLookUpEdit":
                        tControl.Enabled = estado;
                        break;
                    case "GridControl":
                        tControl.Enabled = estado;
                        break;
                }
            }


            if (tControl.Controls.Count > 0)
            {
                foreach (Control c in tControl.Controls)
                {
                    CambiarEstiloControles(c, estado);
                }
            }
        }

        /// <summary>
        /// Establece la fuente de los controles de una determinada DataGridView
        /// </summary>
        /// <param name="dgv">El control de la DataGridView</param>
        public static void EstablecerFuenteDataGrid(DataGridView dgv)
        {
            // Establezco el aspecto de la cabecera del grid
            Font gridFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point, 0);
            DataGridViewCellStyle encabezado = new DataGridViewCellStyle();
            encabezado.Font = gridFont;
            encabezado.ForeColor = Color.Black;
			encabezado.SelectionForeColor = Color.Black;
            dgv.ColumnHeadersDefaultCellStyle.ApplyStyle(encabezado);

            // Establezco el aspecto de la fuente de las filas del grid
            gridFont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point, 0);
            DataGridViewCellStyle sindatos = new DataGridViewCellStyle();
            sindatos.Font = gridFont;
            sindatos.ForeColor = Color.Black;
            sindatos.BackColor = Color.White;
            sindatos.SelectionForeColor = Color.White;
            sindatos.SelectionBackColor = SystemColors.Highlight;
            dgv.RowsDefaultCellStyle.ApplyStyle(sindatos);
        }

        /// <summary>
        /// Metodo que recibe un parámetro dataset y uno datagrid para realizar un recorrido copiando los valores del datagrid en un dataset
        /// de esta forma carga en memoria el dataset con el orden del datagrid
        /// </summary>
        /// <param name="grd">El DataGrid de tipo DataView o DataTable</param>
        /// <param name="ds">El DataSet</param>
        public static DataSet OrdenarDataSet(DataGridView grd, DataSet ds)
        {
            DataSet dataset = new DataSet(ds.DataSetName);
            DataTable tabla = new DataTable();
            switch (grd.DataSource.GetType().Name)
            {
                case "DataTable":
                    tabla = ((DataTable)grd.DataSource).DefaultView.ToTable(ds.Tables[0].TableName);
                    break;
                case "DataView":
                    tabla = ((DataView)grd.DataSource).ToTable(ds.Tables[0].TableName);
                    break;
                case "DataSet":
                    tabla = ((DataSet)grd.DataSource).Tables[0].DefaultView.ToTable(ds.Tables[0].TableName);
                    break;
            }

            dataset.Tables.Add(tabla);
            tabla.DefaultView.RowFilter = ds.Tables[0].DefaultView.RowFilter;

            dataset.AcceptChanges();
            return dataset;
        }

        /// <summary>
        /// Metodo que recibe un parámetro dataset y uno datagrid para realizar un recorrido copiando los valores del datagrid en un dataset
        /// de esta forma carga en memoria el dataset con el orden del datagrid
        /// </summary>
        /// <param name="grd">El DataGrid de tipo DataView o DataTable</param>
        /// <param name="nombreTabla">Nombre de la tabla del nuevo dataset</param>
        public static DataSet OrdenarDataSet(DataGridView grd, string nombreTabla)
        {
            DataSet dataset = new DataSet();
            DataTable tabla = new DataTable();

            switch (grd.DataSource.GetType().Name)
            {
                case "DataTable":
                    tabla = ((DataTable)grd.DataSource).DefaultView.ToTable(nombreTabla);
                    break;
                case "DataView":
                    tabla = ((DataView)grd.DataSource).ToTable(nombreTabla);
                    break;
                case "DataSet":
                    tabla = ((DataSet)grd.DataSource).Tables[0].DefaultView.ToTable(nombreTabla);
                    break;
            }

            dataset.Tables.Add(tabla);
            dataset.AcceptChanges();
            return dataset;
        }

        /// <summary>
        /// Método que vuelve a establcer el ordenamiento en el DataGridView para un registro concreto en el Grid
        /// </summary>
        /// <param name="col">La columna del DGV</param>
        /// <param name="modo">El nombre de la columna para determinar la ordenación</param>
        /// <param name="dgv">EL DataGridView</param>
        /// <returns>Booleano indicando si se ha establecido el orden correctamente</returns>
        public static bool EstablecerOrden(string col, ListSortDirection modo, DataGridView dgv)
        {
            try
            {
                dgv.Sort(dgv.Columns[col], modo);
                return true;
            }
            catch 
            {                
                return false;
            }

        }

        /// <summary>
        /// Método que realiza el kill de un proceso en concreto
        /// </summary>
        /// <param name="proceso">El nombre del proceso</param>
        public static void MatarProceso(string proceso)
        {
            Process[] myProcesses;
            myProcesses = Process.GetProcesses();
            for (int i = 0; i < myProcesses.GetLength(0); i++)
            {
                if (myProcesses[i].ProcessName == proceso)
                {
                    myProcesses[i].Kill();
                    i = myProcesses.GetLength(0);
                    Thread.Sleep(1000);

                }
            }
        }

        /// <summary>
        /// Método que realiza la función de un cronómetro para medir tiempos de ejecución
        /// </summary>
        /// <param name="Operacion">Operacion que se desea realizar</param>
        /// <returns>El tiempo de ejecución en segundos</returns>
        public static string Reloj(string Operacion)
        {
            string tiempo = string.Empty;
            System.DateTime ahora = System.DateTime.Now;
            int segundoStop = (int)ahora.TimeOfDay.TotalSeconds;
            int milisegundosStop = ahora.Millisecond;
            switch (Operacion)
            {
                case "start":
                    second = segundoStop;
                    miliSecond = milisegundosStop;
                    break;
                case "stop":
                    int tiempostart = (second * 1000) + (miliSecond);
                    int tiempostop = (segundoStop * 1000) + (milisegundosStop);
                    if (tiempostart > tiempostop)
                    {
                        tiempo = Convert.ToString(Convert.ToDecimal((tiempostop + 86400000) - (tiempostart)) / 1000);
                    }
                    else
                    {
                        tiempo = Convert.ToString(Convert.ToDecimal(tiempostop - tiempostart) / 1000);
                    }
                    break;
            }
            return tiempo;
        }

        /// <summary>
        /// Método para habilitar o desahabilitar botones en los formularios en función de los permisos del User
        ///      - tablaPantalla sirve para que no se pueda insertar ni borrar en las tablas de tipo esclavo y qeu no
        ///         se pueda borrar en la tabla de empresa.
        /// </summary>
        /// <param name="formulario">El formulario</param>
        public static void Aplicar_Permisos_Ventana(Form formulario, string tablaPantalla)
        {
            // Si no se trata del PerfilSeguridad de tipo Administrador comprueba en base de datos los permisos correspondientes
            if (Globales.UsuarioActual.IdPerfilSeguridad != Estilos.ADMINISTRADOR)
            {
                try
                {
                    string query;
                    DataSet ds;
                    query = "SELECT * FROM sys_seg_ventana WHERE IdPerfilSeguridad ='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(Globales.UsuarioActual.IdPerfilSeguridad)) + "' " +
                               "AND IdVentana='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(Globales.UsuarioActual.VentanaPermisos)) + "' AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B'))";

                    ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query);
                    if (ds.Tables[0].Rows.Count > 0)
                    {                      
                        HabilitarBoton(formulario, BOTON_VISUALIZAR, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Visualizar"].ToString())));
                        if (tablaPantalla != "dat_esclava")
                        {
                            HabilitarBoton(formulario, BOTON_INSERTAR, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Insertar"].ToString())));
                        }
                        else
                        {
                            HabilitarBoton(formulario, BOTON_INSERTAR, false);
                        };
                        HabilitarBoton(formulario, BOTON_MODIFICAR, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Modificar"].ToString())));
                        if (tablaPantalla != "dat_empresa")
                        {
                            HabilitarBoton(formulario, BOTON_BORRAR, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Borrar"].ToString())));
                        }
                        else
                        {
                            HabilitarBoton(formulario, BOTON_BORRAR, false);
                        }
                        HabilitarBoton(formulario, BOTON_FILTRAR, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Filtrar"].ToString())));
                        HabilitarBoton(formulario, BOTON_IMPRIMIR, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Imprimir"].ToString())));
                        HabilitarBoton(formulario, BOTON_COPIAR, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Insertar"].ToString())));
                        HabilitarBoton(formulario, BOTON_DUPLICAR, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Insertar"].ToString())));
                        HabilitarBoton(formulario, BOTON_VISUALIZAR_DETALLE, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Visualizar"].ToString())));
                        HabilitarBoton(formulario, BOTON_INSERTAR_DETALLE, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Insertar"].ToString())));
                        HabilitarBoton(formulario, BOTON_MODIFICAR_DETALLE, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Modificar"].ToString())));
                        HabilitarBoton(formulario, BOTON_BORRAR_DETALLE, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Borrar"].ToString())));
                        HabilitarBoton(formulario, BOTON_FILTRAR_DETALLE, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Filtrar"].ToString())));
                        HabilitarBoton(formulario, BOTON_IMPRIMIR_DETALLE, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Imprimir"].ToString())));
                        HabilitarBoton(formulario, BOTON_COPIAR_DETALLE, Convert.ToBoolean(Convert.ToInt16(ds.Tables[0].Rows[0]["Insertar"].ToString())));
                        
                    }
                    else
                    {
                        // Si no tiene permiso asignado para acceder al formulario todos los botones figuran activos.
                        HabilitarBoton(formulario, BOTON_VISUALIZAR, true);
                        HabilitarBoton(formulario, BOTON_INSERTAR, tablaPantalla != "dat_esclava");
                        HabilitarBoton(formulario, BOTON_MODIFICAR, true);
                        if (tablaPantalla != "dat_empresa")
                        {
                            HabilitarBoton(formulario, BOTON_BORRAR, true);
                        }
                        else
                        {
                            HabilitarBoton(formulario, BOTON_BORRAR, false);
                        }
                        HabilitarBoton(formulario, BOTON_FILTRAR, true);
                        HabilitarBoton(formulario, BOTON_IMPRIMIR, true);
                        HabilitarBoton(formulario, BOTON_REFRESCAR, true);
                        HabilitarBoton(formulario, BOTON_COPIAR, true);
                        HabilitarBoton(formulario, BOTON_DUPLICAR, true);
                        HabilitarBoton(formulario, BOTON_VISUALIZAR_DETALLE, true);
                        HabilitarBoton(formulario, BOTON_INSERTAR_DETALLE, true);
                        HabilitarBoton(formulario, BOTON_MODIFICAR_DETALLE, true);
                        HabilitarBoton(formulario, BOTON_BORRAR_DETALLE, true);
                        HabilitarBoton(formulario, BOTON_FILTRAR_DETALLE, true);
                        HabilitarBoton(formulario, BOTON_IMPRIMIR_DETALLE, true);
                        HabilitarBoton(formulario, BOTON_REFRESCAR_DETALLE, true);
                        HabilitarBoton(formulario, BOTON_COPIAR_DETALLE, true);
                    }
                    
                }
                catch (Exception ex)
                {
                    throw ex;
                }

            }
            else
            {
                //Si es de tipo administrador todos los botones estarán activos
                HabilitarBoton(formulario, BOTON_VISUALIZAR, true);
                if (tablaPantalla != "dat_esclava")
                {
                    HabilitarBoton(formulario, BOTON_INSERTAR, true);
                }
                else
                {
                    HabilitarBoton(formulario, BOTON_INSERTAR, false);
                }
                HabilitarBoton(formulario, BOTON_MODIFICAR, true);
                if (tablaPantalla != "dat_empresa")
                {
                    HabilitarBoton(formulario, BOTON_BORRAR, true);
                }
                else
                {
                    HabilitarBoton(formulario, BOTON_BORRAR, false);
                }                
                HabilitarBoton(formulario, BOTON_FILTRAR, true);
                HabilitarBoton(formulario, BOTON_IMPRIMIR, true);
                HabilitarBoton(formulario, BOTON_REFRESCAR, true);
                HabilitarBoton(formulario, BOTON_COPIAR, true);
                HabilitarBoton(formulario, BOTON_DUPLICAR, true);
                HabilitarBoton(formulario, BOTON_VISUALIZAR_DETALLE, true);
                HabilitarBoton(formulario, BOTON_INSERTAR_DETALLE, true);
                HabilitarBoton(formulario, BOTON_MODIFICAR_DETALLE, true);
                HabilitarBoton(formulario, BOTON_BORRAR_DETALLE, true);
                HabilitarBoton(formulario, BOTON_FILTRAR_DETALLE, true);
                HabilitarBoton(formulario, BOTON_IMPRIMIR_DETALLE, true);
                HabilitarBoton(formulario, BOTON_REFRESCAR_DETALLE, true);
                HabilitarBoton(formulario, BOTON_COPIAR_DETALLE, true);
            }
        }

        /// <summary>
        /// Método que habilita y desahabilita los botones
        /// </summary>
        /// <param name="tControl">El control</param>
        /// <param name="boton">El nombre del botón</param>
        /// <param name="activar">El estado si esta activado o desactivado</param>
        public static void HabilitarBoton(Control tControl, string boton, bool activar)
        {
            string t;

            //Comprueba el tipo de control            
            t = tControl.GetType().Name;
            if (t == "Button" && ((Button)tControl).Name.ToString() == boton.ToString() && ((Button)tControl).Enabled != activar)
            {
                switch (((Button)tControl).Name) //Dependiendo del botón proporciona un habilitado o deshabilitado a través del parámetro activar
                {
                    case BOTON_VISUALIZAR:
                        ((Button)tControl).Enabled = activar;
                        break;
                    case BOTON_INSERTAR:
                        ((Button)tControl).Enabled = activar;
                        break;
                    case BOTON_MODIFICAR:
                        ((Button)tControl).Enabled = activar;
                        break;                    
                    case BOTON_BORRAR:
                        ((Button)tControl).Enabled = activar;
                        break;                   
                    case BOTON_FILTRAR:
                        ((Button)tControl).Enabled = activar;
                        break;                   
                    case BOTON_IMPRIMIR:
                        ((Button)tControl).Enabled = activar;
                        break;                   
                    case BOTON_REFRESCAR:
                        ((Button)tControl).Enabled = activar;
                        break;
                    case BOTON_COPIAR:
                        ((Button)tControl).Enabled = activar;
                        break;
                    case BOTON_ESTABLECER:
                        ((Button)tControl).Enabled = activar;
                        break;
                    case BOTON_DUPLICAR:
                        ((Button)tControl).Enabled = activar;
                        break;
                    //Botones Detalle
                    case BOTON_VISUALIZAR_DETALLE:
                        ((Button)tControl).Enabled = activar;
                        break;
                    case BOTON_INSERTAR_DETALLE:
                        ((Button)tControl).Enabled = activar;
                        break;
                    case BOTON_MODIFICAR_DETALLE:
                        ((Button)tControl).Enabled = activar;
                        break;                    
                    case BOTON_BORRAR_DETALLE:
                        ((Button)tControl).Enabled = activar;
                        break;                    
                    case BOTON_FILTRAR_DETALLE:
                        ((Button)tControl).Enabled = activar;
                        break;                   
                    case BOTON_IMPRIMIR_DETALLE:
                        ((Button)tControl).Enabled = activar;
                        break;                    
                    case BOTON_REFRESCAR_DETALLE:
                        ((Button)tControl).Enabled = activar;
                        break;
                    case BOTON_COPIAR_DETALLE:
                        ((Button)tControl).Enabled = activar;
                        break;
                }
            }

            //Establece la propiedad a todos los form
            if (tControl.Controls.Count > 0)
            {
                foreach (Control c in tControl.Controls)
                {
                    HabilitarBoton(c, boton, activar);
                }
            }
        }

        /// <summary>
        /// Método que habilita los botones de control de dibujado en los TextBox
        /// </summary>
        /// <param name="padre">El control padre</param>        
        public static void HabilitarDibujadoEnTextBoxes(Control padre)
        {
            for (int i = 0; i < padre.Controls.Count; i++)
            {
                Control hijo = padre.Controls[i];

                if (hijo.Controls.Count > 0)
                {
                    HabilitarDibujadoEnTextBoxes(hijo);

                }
            }
        }

        /// <summary>
        /// Método para listar los controles hijos
        /// </summary>
        public static Control[] ListarControlesHijos(Control ctrl)
        {
            ArrayList res = new ArrayList();
            foreach (Control c in ctrl.Controls)
            {
                res.Add(c);
                res.AddRange(ListarControlesHijos(c));
            }
            return (Control[])res.ToArray(typeof(Control));
        }

        /// <summary>
        /// Método que establece el formato por defecto de las filas borradas
        /// </summary>
        /// <param name="grdDatos">El grid</param>
        public static void PintarFilasBorradas(DataGridView grdDatos)
        {
            // Establece el Fondo de la selecion de la fila

            int fila = int.MinValue;

            if (grdDatos.Rows.Count > 0)
            {
                try
                {
                    fila = grdDatos.CurrentRow.Index;
                }
                catch
                {
                    fila = 0;
                }
            }

            foreach (DataGridViewRow row in grdDatos.Rows)
            {
                //Es una fila borrada pinto la letra en ROJO
                if (row.Cells[COLUMNA_OPERACION].Value != null && row.Cells[COLUMNA_OPERACION].Value.ToString() == "B")
                {
                    row.DefaultCellStyle.ForeColor = Color.Red;
                    row.DefaultCellStyle.SelectionForeColor = Color.Red;
                }
            }

            if (fila != int.MinValue)
            {
                grdDatos.Rows[fila].Selected = true;
            }
        }

        #endregion Métodos
    }
}
