/*
 * Turns one or more scanner reads typed into txtLectura into a new lot record. Each read is split
 * into application identifiers and their values, and reads are gathered into one group. The group
 * is saved to dat_elem_asociado, with one dat_detalle_elem_asociado row per class parameter, once
 * the selected class's lot, weight and parameter identifiers are all present, or five seconds
 * after the latest read. The first read of a group must carry the class's lot identifier with a
 * name not yet in the database; later reads are appended unchecked. A group is in progress exactly
 * while timerLecturaEAN128 is not null: the class combo is disabled meanwhile, and a new timer
 * brings fresh lstIAs and lstValores lists. The Estado setter shows each outcome and returns focus
 * to the input box, and saved lots are listed in an in-memory grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using SolmeZo;
using GarbeLor;
using BarcodeWriter.Controls;
using Barcodes.Controls;
using System.Drawing;

namespace Mantenimientos.Trazabilidad
{
    public partial class frmLecturaEAN128 : Form
    {
        /// <summary>
        /// GS1 symbology prefix of three characters; EsUnEAN128 checks only its second and third
        /// characters and ValidarEAN128 strips exactly three, so both rely on this length.
        /// </summary>
        private const string CARACTERES_INICIO_EAN128 = "]C1";

        #region Enumerados y señalizadores

        /// <summary>
        /// Outcome shown to the operator; each value selects an icon and a translated message in
        /// the Estado setter.
        /// </summary>
        private enum ESTADO
        {
            ESPERA,
            ERROR_CLASE,
            ERROR_IA_LOTE_NO_ENCONTRADO,
            LEIDO_LOTE,
            LOTE_GRABADO,
            ERROR_YA_EXISTE_LOTE,
            ERROR_CLASE_NO_TIENE_IA_LOTE,
        }

        /// <summary>
        /// Non-null exactly while a multi-read group is in progress: ValidarEAN128 creates it on
        /// the first read of a group, and DesactivarTimerLecturaEAN128 disposes it and sets it back
        /// to null.
        /// </summary>
        private Timer timerLecturaEAN128;
        /// <summary>
        /// Decimal places the weight is rounded to in ProcesarEAN128, read once when the form
        /// loads.
        /// </summary>
        private int numeroDecimalesPeso;
        /// <summary>
        /// Identifiers gathered over all reads of the current group, with index i pairing with
        /// lstValores[i]. Both lists are replaced only when a new timer is created, so
        /// ProcesarEAN128 can still read them after the timer has been cleared.
        /// </summary>
        private List<String> lstIAs;
        /// <summary>
        /// Values matching lstIAs by position; each may still end with CHAR_FCN1, which readers
        /// strip before using lot and parameter values.
        /// </summary>
        private List<string> lstValores;
        /// <summary>
        /// Set by the Estado setter on LOTE_GRABADO and never cleared, so it stays true even after
        /// the grid is emptied.
        /// </summary>
        private bool algunLoteGrabado;

        /// <summary>
        /// Last state assigned; it is only written, through Estado.
        /// </summary>
        private ESTADO estado;

        /// <summary>
        /// Propiedad que controla el estado de aviso del formulario.
        /// </summary>
        private ESTADO Estado
        {
            // Write-only: assigning a state swaps the icon and message. Some messages hold a '*'
            // that callers replace with the lot name right after the assignment, so the assignment
            // must come first or the replacement is overwritten.
            set
            {
                estado = value;

                if (estado == ESTADO.ESPERA)
                {
                    picEstado.Image = SystemIcons.Information.ToBitmap();
                    lblEstado.Text = AccesoMensajes.ObtenerTraduccion("esperando");
                }
                else if (estado == ESTADO.ERROR_CLASE)
                {
                    picEstado.Image = SystemIcons.Error.ToBitmap();
                    lblEstado.Text = AccesoMensajes.ObtenerTraduccion("SeleccioneClase");
                }
                else if (estado == ESTADO.ERROR_IA_LOTE_NO_ENCONTRADO)
                {
                    picEstado.Image = SystemIcons.Error.ToBitmap();
                    lblEstado.Text = AccesoMensajes.ObtenerTraduccion("LoteNoEncontrado");
                }
                else if (estado == ESTADO.LEIDO_LOTE)
                {
                    picEstado.Image = SystemIcons.Information.ToBitmap();
                    lblEstado.Text = AccesoMensajes.ObtenerTraduccion("LoteLeido");
                }
                else if (estado == ESTADO.LOTE_GRABADO)
                {
                    picEstado.Image = SystemIcons.Information.ToBitmap();
                    lblEstado.Text = AccesoMensajes.ObtenerTraduccion("LoteGrabado");
                    algunLoteGrabado = true;

                }
                else if (estado == ESTADO.ERROR_YA_EXISTE_LOTE)
                {
                    picEstado.Image = SystemIcons.Warning.ToBitmap();
                    lblEstado.Text = AccesoMensajes.ObtenerTraduccion("LoteExiste");
                }
                else if (estado == ESTADO.ERROR_CLASE_NO_TIENE_IA_LOTE)
                {
                    picEstado.Image = SystemIcons.Information.ToBitmap();
                    lblEstado.Text = AccesoMensajes.ObtenerTraduccion("ClaseSinIA");
                }
                // Every state change returns focus to txtLectura so the next scanner read lands
                // there.
                txtLectura.Select();
                txtLectura.Focus();
            }
        }

        /// <summary>
        /// Lets the caller know, after the dialog closes, whether at least one lot was written in
        /// this session.
        /// </summary>
        public bool AlgunLoteGrabado
        {
            get { return algunLoteGrabado; }
        }
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public frmLecturaEAN128()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Traduce textos de la pantalla.
        /// </summary>
        private void TraducirPantalla()
        {
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("AltaLotes");
            // Each label joins a translated field name with the translated colon text.
            lblClase.Text = AccesoMensajes.ObtenerTraduccion("dat_elem_asociado_NombreClase") +
                            AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblLectura.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_LecturaEAN128") +
                              AccesoMensajes.ObtenerTraduccion("dosPuntos");
            btnLimpiarLotes.Text = AccesoMensajes.ObtenerTraduccion("Limpiar");

            grvLotes.ViewCaption = AccesoMensajes.ObtenerTraduccion("LotesAniadidos");
            gcIdLote.Caption = AccesoMensajes.ObtenerTraduccion("dat_elem_asociado_IdElemAsociado");
            gcNombreLote.Caption = AccesoMensajes.ObtenerTraduccion("dat_elem_asociado_NombreElemAsociado");
            gcClase.Caption = AccesoMensajes.ObtenerTraduccion("dat_elem_asociado_NombreClase");
        }

        /// <summary>
        /// Carga las clases
        /// </summary>
        private void CargarClases()
        {
            // Lists the company's classes, leaving out rows with Modificado 1 and Operacion 'B'.
            // The lot and weight identifier codes come along in each row so that ObtenerIALote and
            // ObtenerIAPeso can read them from the selected item.
            string query = "Select IdClase, NombreClase, CodigoIALote, CodigoIAPeso from dat_clase WHERE IdEmpresa = " + 
                            Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) " +
                                " ORDER BY IdClase";

            DataTable dtClases = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0];
            // Display column built as the id, a hyphen, a space and the name, e.g. class 3 named
            // Leche shows '3- Leche'; cboClase.Text, and so the grid's class column, carries this
            // form.
            dtClases.Columns.Add("IdNombreClase");
            foreach (DataRow dr in dtClases.Rows)
            {
                dr["IdNombreClase"] = Convert.ToString(dr["IdClase"]) + "- " + Convert.ToString(dr["NombreClase"]);
            }

            // DataColumn.ToString returns the column name, so these set 'IdClase' and
            // 'IdNombreClase'; the members are set before DataSource so the binding uses them at
            // once.
            cboClase.ValueMember = dtClases.Columns["IdClase"].ToString();
            cboClase.DisplayMember = dtClases.Columns["IdNombreClase"].ToString();
            cboClase.DataSource = dtClases;
        }

        /// <summary>
        /// Carga los lotes
        /// </summary>
        private void CargarLotes()
        {
            // Empty table whose column names match the grid columns' FieldName values; AniadirLote
            // and btnLimpiarLotes_Click depend on grdLotes.DataSource being this DataTable.
            DataTable dt = new DataTable();
            dt.Columns.Add("IdLote", typeof(int));
            dt.Columns.Add("NombreLote", typeof(string));
            dt.Columns.Add("NombreClase", typeof(string));

            grdLotes.DataSource = dt;
        }

        /// <summary>
        /// Obtiene el IA para el lote.
        /// </summary>
        private string ObtenerIALote()
        {
            // Empty when no class is selected or the class has no lot code; ValidarEAN128 treats
            // an empty result as ERROR_CLASE_NO_TIENE_IA_LOTE.
            string strRetorno = string.Empty;
            DataRowView drv = cboClase.SelectedItem as DataRowView;
            if (drv != null)
            {
                strRetorno = ObtenerFormatoComparacion(Convert.ToString(drv.Row["CodigoIALote"]));
            }

            return strRetorno;
        }

        /// <summary>
        /// Obtiene el IA para el peso.
        /// </summary>
        private string ObtenerIAPeso()
        {
            // Empty when the class has no weight code, and callers then treat weight as not
            // required. An empty pattern matches every identifier in Regex.IsMatch, which is why
            // ProcesarEAN128 checks for empty before matching against it.
            string strRetorno = string.Empty;
            DataRowView drv = cboClase.SelectedItem as DataRowView;
            if (drv != null)
            {
                strRetorno = ObtenerFormatoComparacion(Convert.ToString(drv.Row["CodigoIAPeso"]));
            }

            return strRetorno;
        }

        /// <summary>
        /// Separa los datos en base a los IAs
        /// </summary>
        /// <param name="valor">Valor que estamos tratando</param>
        private static void SepararIAs(string valor, out List<String> lstIAs, out List<string> lstValores)
        {
            // Fresh output lists on every call; identifiers and values are appended in the order
            // they appear, so index i of one belongs to index i of the other.
            lstIAs = new List<string>();
            lstValores = new List<string>();

            string ia = string.Empty;

            string valorActual = string.Empty;
            FormatoIA formatoIADetectado = null;

            // Utilizamos este flag para saber si estamos en IA o valor.
            bool leyendoIA = true;

            // Counts only data characters of the current value; special characters are kept in the
            // value text but not counted toward NumeroMaxValor.
            int numeroCaracteresDetectadosValor = 0;

            // Example, if the loaded formats make '10' variable-length and '3102' fixed at 6: the
            // input 10ABC, CHAR_FCN1, 3102001250 yields identifiers '10' and '3102' and values
            // 'ABC'+CHAR_FCN1 and '001250'. '1' alone matches no format and '10' does; the
            // separator closes the variable value, and the sixth counted digit closes the fixed
            // one.
            for (int i = 0; i < valor.Length; i++)
            {
                if (leyendoIA)
                {
                    // Special characters between values are skipped while an identifier is read.
                    // The identifier grows one character at a time and ends at the first length
                    // where any format matches, taking the first match in ControlIA.LstIAs order.
                    if (!EsCaracterEspecial(valor[i]))
                    {
                        ia += valor[i];
                        formatoIADetectado = EsUnIA(ia);

                        // Cuando sepamos que es un código válido lo agregamos a la lista.
                        if (formatoIADetectado != null)
                        {
                            lstIAs.Add(ia);
                            ia = string.Empty;
                            leyendoIA = false;
                        }
                    }
                }
                else
                {
                    // Every character, special or not, goes into the value, which is why callers
                    // strip CHAR_FCN1 from stored values.
                    valorActual += valor[i];
                    if (!EsCaracterEspecial(valor[i]))
                    {
                        // Contamos los caracteres válidos
                        numeroCaracteresDetectadosValor++;
                    }

                    // A value closes when its counted length reaches the maximum, or, for
                    // variable-length formats, at the separator, which stays inside the value. A
                    // fixed-length format does not close on the separator and keeps reading.
                    if (numeroCaracteresDetectadosValor == formatoIADetectado.NumeroMaxValor || // Comprobamos si longitud del valor es correcto
                        (!formatoIADetectado.TamanioFijo && valor[i].Equals(CHAR_FCN1)))    // O si no es de tamaño fijo miramos si hemos encontrado el caracter especial '<GS>'
                    {
                        // Si es así añadimos el valor
                        lstValores.Add(valorActual);

                        valorActual = string.Empty;
                        numeroCaracteresDetectadosValor = 0;
                        leyendoIA = true;
                    }
                }
            }

            // Si el valor acaba por FCN1 el ultimo valor nunca se guardará
            if (!string.IsNullOrEmpty(valorActual))
            {
                // Whatever is left when the input runs out is kept as the last value, since a
                // final variable-length value has no closing separator.
                lstValores.Add(valorActual);
            }
        }

        /// <summary>
        /// Comprueba si el valor es un IA válido, en caso de serlo devuelve dicho formato de IA, de lo contrario devuelve nulo.
        /// </summary>
        private static FormatoIA EsUnIA(string valor)
        {
            // Loads the shared table on the first call; every identifier test in SepararIAs goes
            // through here.
            CargarTablaIAs();

            // The first format in list order whose FormatoComparacion matches wins; null when none
            // does, which keeps SepararIAs reading the identifier.
            foreach (FormatoIA formato in ControlIA.LstIAs)
            {
                if (Regex.IsMatch(valor, formato.FormatoComparacion))
                {
                    return formato;
                }                
            }

            return null;
        }

        /// <summary>
        /// Carga los datos de la tabla de IAs
        /// </summary>
        private static void CargarTablaIAs()
        {
            // The query runs only while ControlIA.LstIAs is null. The table is therefore shared by
            // every instance of this form.
            if (ControlIA.LstIAs == null)
            {
                string query = "select Codigo, Longitud, Numerico, TamFijo from sys_tabla_ias where IdEmpresa = " + Globales.IdEmpresa +
                                " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";
                ControlIA.CargarTablaIas(GarbeLor.AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query).Tables[0]);
            }
        }

        /// <summary>
        /// Comprueba si el caracter es uno de los caracteres especiales del EAN128
        /// </summary>
        private static bool EsCaracterEspecial(char valor)
        {
            // 'Ñ' is handled like the control characters, so it is skipped between identifiers and
            // not counted in values.
            if (valor.Equals(CHAR_START_A) ||
                valor.Equals(CHAR_START_B) ||
                valor.Equals(CHAR_START_C) ||
                valor.Equals(CHAR_FCN1) ||
                valor.Equals(CHAR_CAMBIO_A) ||
                valor.Equals(CHAR_CAMBIO_B) ||
                valor.Equals(CHAR_CAMBIO_C) ||
                valor.Equals(CHAR_STOP) ||
                valor.Equals('Ñ'))               
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Comprueba si están todos los IAs necesarios para procesar el código de barras.
        /// </summary>
        private bool ComprobarSiEstanTodosLosIAs()
        {
            // Complete means the lot identifier, the weight identifier when the class has one, and
            // an identifier for every class parameter that has a code.
            bool blnRetorno = true; // Devolvemos que están todos
            string iaLote = ObtenerIALote(); // Tomamos el IA del lote.
            string iaPeso = ObtenerIAPeso(); // Tomamos el IA del peso.

            // Read fresh from the database on every check.
            DataTable dtPreguntas = ObtenerPreguntas(); // Preguntas de la clase.

            bool loteDetectado = false; // Flag para saber que el lote lo tenemos.
            bool pesoDetectado = false; // Falg para saber que el peso lo tenemos.

            // Comprobamos si los IAs que nos faltan por comprobar son el del lote o el del peso.
            foreach (string ia in lstIAs)
            {
                // The first identifier matching the lot pattern marks the lot. Because of the else
                // branch, an identifier counts as weight only when it did not just match the lot,
                // and with no weight code any other identifier sets the flag. E.g. identifiers
                // '10' and '3102' with patterns '^10$' and '^310[0-9]$' set both flags and end the
                // loop.
                if (!loteDetectado && Regex.IsMatch(ia, iaLote))
                {
                    loteDetectado = true;
                }
                else if(!pesoDetectado)
                {
                    if(Regex.IsMatch(ia, iaPeso) || string.IsNullOrEmpty(iaPeso))
                    {
                        pesoDetectado = true;
                    }
                }

                if(loteDetectado & pesoDetectado)
                {
                    break;
                }                
            }

            // With no weight code the weight is never required, even when lstIAs holds only the
            // lot.
            if(string.IsNullOrEmpty(iaPeso))
            {
                pesoDetectado = true;
            }

            // Comprobamos si están los IAs de los parámetros de la clase.
            if(!loteDetectado || !pesoDetectado)
            {
                blnRetorno = false;
            }
            else
            {
                // Each parameter's code becomes a pattern that must match some gathered
                // identifier. A parameter with an empty code gives an empty pattern, which matches
                // any identifier, so it never blocks. The first missing parameter ends the check
                // with false.
                foreach (DataRow dr in dtPreguntas.Rows)
                {
                    string iaParam = ObtenerFormatoComparacion(Convert.ToString(dr["CodigoIA"]));

                    bool iaParamDetectado = false;
                    foreach (string ia in lstIAs)
                    {
                        if(Regex.IsMatch(ia, iaParam))
                        {
                            iaParamDetectado = true;
                            break;
                        }
                    }

                    if(!iaParamDetectado)
                    {
                        blnRetorno = false;
                        break;
                    }
                }
            }
           
            return blnRetorno;
        }

        /// <summary>
        /// Obtiene todas las preguntas de la clase.
        /// </summary>
        /// <returns></returns>
        private DataTable ObtenerPreguntas()
        {
            // Parameters of the selected class in their Orden order; both the completeness check
            // and the save call this, so both see the same list.
            string query = "select IdParametro, Parametro, IdDatAdicional, CodigoIA from dat_param_clase where IdEmpresa = " + Globales.IdEmpresa +
                            " and IdClase = " + cboClase.SelectedValue +
                            " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) order by Orden ASC";

            return GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, query).Tables[0];
        }

        /// <summary>
        /// Añade un lote al listado de lotes.
        /// </summary>
        private void AniadirLote(int idLote, string nombreLote, string nombreClase)
        {
            // Assumes the DataTable set by CargarLotes. Rows live only in memory and are accepted
            // at once, so the grid shows them as unchanged.
            DataTable dt = grdLotes.DataSource as DataTable;

            DataRow dr = dt.NewRow();
            dr["IdLote"] = idLote;
            dr["NombreLote"] = nombreLote;
            dr["NombreClase"] = nombreClase;
            dt.Rows.Add(dr);
            dt.AcceptChanges();

            grvLotes.RefreshData();
        }

        /// <summary>
        /// Módulo en el que se valida el código de barras obtenido (Comprueba que la clase esté seleccionada, la IA introducida sea correcta,
        /// y que existan los valores de todas las IAs)
        /// </summary>
        /// <param name="codigo">Código de barras a tratar.</param>
        private void ValidarEAN128(string codigo)
        {
            // No selection ends with ERROR_CLASE; the selection is cleared on load, so the
            // operator must pick a class before any read is used.
            if(cboClase.SelectedValue != null)
            {
                string iaLote = ObtenerIALote();

                if (!string.IsNullOrEmpty(iaLote))
                {
                    // Como este EAN128 utiliza un sistema de IAs dinámico, he creado un sistema que cuando trata el primer código
                    //de barras, espera 5 segundos a que se lea el código y procesa. La primera vez que se lee el EAN128 entramos aqui, y creamos
                    // el timer. En consecuencia si no estaba instanciado el timer deshabilitamos la clase para que el usuario
                    // no pueda cambiarla entre lectura y lectura.
                    if (timerLecturaEAN128 == null)
                    {
                        // Deshabilitamos la clase al usuario.
                        cboClase.Enabled = false;
                        btnClases.Enabled = false;

                        // Creamos la lista de IAs
                        lstIAs = new List<string>();
                        lstValores = new List<string>();
                        // A five-second Windows Forms timer; its Tick runs on the UI thread, so it
                        // cannot run in the middle of this handler.
                        timerLecturaEAN128 = new Timer();
                        timerLecturaEAN128.Interval = 5000;
                        timerLecturaEAN128.Tick += new EventHandler(timerLecturaEAN128_Tick);
                        timerLecturaEAN128.Start();
                    }
                    else
                    {
                        // Paramos y reactivamos el timer.
                        timerLecturaEAN128.Stop();
                        // Stop followed by Start restarts the full interval, so the group closes
                        // five seconds after its latest read, not after its first.
                        timerLecturaEAN128.Start();
                    }

                    // On the path from txtLectura_TextChanged this test has already passed, so the
                    // prefix is always removed there.
                    if (EsUnEAN128(codigo))
                    {
                        // Quitamos el inicio del código de barras.
                        codigo = codigo.Substring(3, codigo.Length - 3);
                        // '*' here stands for the separator that txtLectura_KeyPress rewrote;
                        // turning it back into CHAR_FCN1 lets SepararIAs end variable-length
                        // values.
                        codigo = codigo.Replace('*', CHAR_FCN1);
                    }

                    // Obtenemos la lista de ias y la lista de valores (en el mismo orden).
                    List<string> lstIAsSeparadas;
                    List<string> lstValoresSeparados;
                    SepararIAs(codigo, out lstIAsSeparadas, out lstValoresSeparados);

                    // Usamos este flag para saber si hemos encontrado el lote, lo usamos porque este debe ser el primer IA Requerido por todas las clases.
                    bool todosLosIAsDetectados = false;
                    // At most one of the two flags ends up true; when both stay false on a first
                    // read, that read had no lot identifier.
                    bool loteYaExiste = false;
                    string nombreLoteYaExiste = string.Empty;
                    // Si es el primer leido.
                    if (lstIAs.Count == 0)
                    {

                        // Comprobamos el lote.                    
                        for (int i = 0; i < lstIAsSeparadas.Count; i++)
                        {
                            // Si es el lote lo asignamos.
                            if (Regex.IsMatch(lstIAsSeparadas[i], iaLote))
                            {

                                // The lot value may carry the trailing separator, which is removed
                                // before the value is shown and looked up.
                                string lote = lstValoresSeparados[i];
                                if (lote.Contains(CHAR_FCN1.ToString()))
                                {
                                    lote = lote.Replace(CHAR_FCN1.ToString(), string.Empty);
                                }
                                // The state is set before its '*' is replaced, because the setter
                                // rewrites lblEstado.Text.
                                Estado = ESTADO.LEIDO_LOTE;
                                lblEstado.Text = lblEstado.Text.Replace("*", lote);

                                // Zero means no lot has this name; any other id means the name is
                                // already used, and the read group is rejected.
                                if (ObtenerIdLote(lote) == 0)
                                {
                                    todosLosIAsDetectados = true;
                                    break;
                                }
                                else
                                { 
                                    loteYaExiste = true;
                                    nombreLoteYaExiste = lote;
                                    break;
                                }                               
                            }
                        }
                    }
                    else
                    {
                        // Si no es el primer leido, damos por sentado que está procesando el siguiente código leido.
                        todosLosIAsDetectados = true;
                    }

                    // Si hemos detectado que está el lote comprobamos si los tenemos todos.
                    if (todosLosIAsDetectados)
                    {
                        // Añadimos a la lista de IAs y de valores
                        lstIAs.AddRange(lstIAsSeparadas);
                        // Later reads in a group skip the lot check and are appended as they are,
                        // e.g. a second label that carries only parameter identifiers.
                        lstValores.AddRange(lstValoresSeparados);

                        // Mientras no tengamos todos los IAs seguimos leyendo
                        // Cuando los tengamos todos procesamos el EAN128
                        if (ComprobarSiEstanTodosLosIAs())
                        {
                            // The timer must be cleared before processing so that the next read
                            // starts a new group with fresh lists instead of appending to a lot
                            // already saved.
                            DesactivarTimerLecturaEAN128();

                            // Procesamos el código de barras leido.
                            ProcesarEAN128();
                        }
                    }
                    else
                    {
                        // A rejected first read also clears the timer and unlocks the class; the
                        // next read then creates new lists and is checked as a first read again.
                        if(loteYaExiste)
                        {
                            Estado = ESTADO.ERROR_YA_EXISTE_LOTE;
                            lblEstado.Text = lblEstado.Text.Replace("*", nombreLoteYaExiste);
                        }
                        else
                        {
                            Estado = ESTADO.ERROR_IA_LOTE_NO_ENCONTRADO;
                        }

                        // Desactivamos el timer y reactivamos la clase.
                        DesactivarTimerLecturaEAN128();
                    }
                }
                else
                {
                    // For a class without a lot code, reads are ignored and no group starts.
                    Estado = ESTADO.ERROR_CLASE_NO_TIENE_IA_LOTE;
                }                 
            }
            else
            {
                Estado = ESTADO.ERROR_CLASE;
            }

        }

        /// <summary>
        /// Obtiene el formato de comparación (es decir el formato con el que queremos comparar).
        /// </summary>
        /// <returns></returns>
        private static string ObtenerFormatoComparacion(string codigo)
        {
            // Turns a stored code into an anchored pattern. '10' gives '^10$'. A code ending in a
            // letter, such as '310n', drops the letter and allows one digit, '^310[0-9]$', while
            // '703n' allows only 1 to 9, '^703[1-9]$'. A code with a range in brackets, such as
            // '3102(1-5)' or '950(4-5)', keeps the part before '(' and gives '^3102$' or '^950$'.
            if (!string.IsNullOrEmpty(codigo))
            {

                if(!char.IsNumber(codigo[codigo.Length-1]))
                {
                    if (')'.Equals(codigo[codigo.Length - 1]))
                    {
                        // Son IA TIPO 3 (p.ej. 3102(1-5))
                        codigo = codigo.Split(new char[] { '(' }, StringSplitOptions.RemoveEmptyEntries)[0];
                    }
                    else
                    {
                        // Son IAs TIPO 2 (p.ej. 310n)
                        codigo = codigo.Substring(0, codigo.Length - 1);

                        if (codigo == "703")
                        {
                            codigo += "[1-9]";
                        }
                        else
                        {
                            codigo += "[0-9]";
                        }
                    }
                }

                codigo = "^" + codigo + "$";
            }

            // Empty or null input comes back unchanged.
            return codigo;
        }

        /// <summary>
        /// Obtiene el id del lote si existe lote, si no existe devuelve 0
        /// </summary>
        /// <returns></returns>
        private int ObtenerIdLote(string nombreLote)
        {
            int idElemAsociado = 0;
            // The lot name is passed as a parameter and compared among the company's rows, leaving
            // out those with Modificado 1 and Operacion 'B'.
            string query = "select IdElemAsociado from dat_elem_asociado where NombreElemAsociado = ?NombreElemAsociado" +
                            " and IdEmpresa = " + Globales.IdEmpresa +
                            " and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";
            query = AccesoDatosGenerico.AdaptarSentenciaProveedor(query);
            IDbCommand iDbCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, query);
            AccesoDatosGenerico.LimpiarParametros(iDbCommand);
            AccesoDatosGenerico.AddParametro(iDbCommand, "NombreElemAsociado", nombreLote);
            // When no row matches, the scalar's string form does not parse and TryParse leaves 0,
            // so 0 always means not found.
            int.TryParse(Convert.ToString(iDbCommand.ExecuteScalar()), out idElemAsociado);

            return idElemAsociado;
        }

        /// <summary>
        /// Procesa el EAN128 leido.
        /// </summary>
        private void ProcesarEAN128()
        {
            // Runs either when the group is complete or when the timer fires, so the gathered
            // identifiers may still lack some parameters; those parameters are saved with no
            // value.
            int idElemAsociado = int.MinValue;
            string nomElemAsociado = string.Empty;
            string iaLote = ObtenerIALote();
            string iaPeso = ObtenerIAPeso();

            // Only the first lot identifier of the group is used; its value, without the
            // separator, becomes the lot name.
            for (int i = 0; i < lstIAs.Count; i++)
            {
                if (Regex.IsMatch(lstIAs[i], iaLote))
                {
                    nomElemAsociado = lstValores[i];
                    if (nomElemAsociado.Contains(CHAR_FCN1.ToString()))
                    {
                        nomElemAsociado = nomElemAsociado.Replace(CHAR_FCN1.ToString(), string.Empty);
                    }
                    // Cortamos el bucle
                    break;
                }
            }

            // With no lot value nothing is saved and the state stays as it was.
            if (!string.IsNullOrEmpty(nomElemAsociado))
            {
                idElemAsociado = ObtenerIdLote(nomElemAsociado);
                
                // Checked again here, since the database may have changed after the first read of
                // the group.
                if (idElemAsociado == 0) // Comprobamos que no exista.
                {
                    // Obtenemos la fecha actual de la BBDD.
                    DateTime fechaBD = GarbeLor.AccesoDatosGenerico.ObtenerFechaBD(GarbeLor.AccesoDatosGenerico.Connection);

                    // Both inserts below join this transaction and become permanent only at
                    // Commit.
                    IDbTransaction transaccion = GarbeLor.AccesoDatosGenerico.Connection.BeginTransaction();
                    try
                    {

                    // The new id is one above the largest id among all the company's rows, those
                    // marked 'B' and not yet removed included, so a largest id of 41 gives 42; on
                    // an empty table the result does not parse and the id starts at 1.
                    string query = "select max(IdElemAsociado) from dat_elem_asociado where IdEmpresa = " + Globales.IdEmpresa;
                    if (int.TryParse(Convert.ToString(GarbeLor.AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, query)), out idElemAsociado))
                    {
                        idElemAsociado++;
                    }
                    else
                    {
                        idElemAsociado = 1;
                    }
                    // Holds one row per class parameter, in parameter order, whether or not a
                    // value was read.
                    DataTable dtDetELemAsociado = new DataTable();
                    dtDetELemAsociado.Columns.Add("IdParametro", typeof(int));
                    dtDetELemAsociado.Columns.Add("Parametro", typeof(string));
                    dtDetELemAsociado.Columns.Add("IdDatAdicional", typeof(string));
                    dtDetELemAsociado.Columns.Add("Valor", typeof(string));
                    dtDetELemAsociado.Columns.Add("Valor1", typeof(string));
                    

                    // Aunque no es necesario un recalcitrante control de IAs con el set de los estados basados en IAs lo controlan de igual forma.
                    foreach (DataRow dr in ObtenerPreguntas().Rows)
                    {
                        // Parameters without a code never match and fall through to a row with no
                        // value.
                        bool iaDetectado = false;
                        if (!string.IsNullOrEmpty(Convert.ToString(dr["CodigoIA"])))
                        {
                            for (int i = 0; i < lstIAs.Count; i++)
                            {
                                string iaActual = lstIAs[i];

                                // Comprobamos que no es el IA del lote ni el del peso.
                                if (!Regex.IsMatch(iaActual, iaLote) && (string.IsNullOrEmpty(iaPeso) || !Regex.IsMatch(iaActual, iaPeso)))
                                {
                                    // The lot and weight identifiers are never taken as parameter
                                    // values; among the rest, the first identifier matching this
                                    // parameter's code supplies its value.
                                    string formatoComparacion = ObtenerFormatoComparacion(Convert.ToString(dr["CodigoIA"]));

                                    if (Regex.IsMatch(iaActual, formatoComparacion))
                                    {
                                        DataRow drParametro = dtDetELemAsociado.NewRow();
                                        drParametro["IdParametro"] = dr["IdParametro"];
                                        drParametro["Parametro"] = dr["Parametro"];
                                        drParametro["IdDatAdicional"] = dr["IdDatAdicional"];

                                        string valor = lstValores[i];
                                        if(valor.Contains(CHAR_FCN1.ToString()))
                                        {
                                            valor = valor.Replace(CHAR_FCN1.ToString(), string.Empty);
                                        }

                                        string valorCodigoIA = Convert.ToString(dr["CodigoIA"]);

                                        // Recortamos los valores de los parámetros que pertenecen al mismo código de IA
                                        if (iaActual.Equals("950") && valorCodigoIA.Contains("("))
                                        {
                                            // Several parameters may share one identifier, each
                                            // keeping a slice of its value chosen by the range in
                                            // brackets in CodigoIA. For '950(4-5)' the split gives
                                            // '4-5', and the value '123456789' becomes
                                            // Substring(3, 2), which is '45'; '950(1)' keeps '1'.
                                            string rangoIA = valorCodigoIA.Split(new char[]{'(', ')'}, StringSplitOptions.RemoveEmptyEntries)[1];
                                            if ("1".Equals(rangoIA))
                                            {
                                                valor = valor.Substring(0, 1);
                                            }
                                            else if ("2".Equals(rangoIA))
                                            {
                                                valor = valor.Substring(1, 1);
                                            }
                                            else if ("3".Equals(rangoIA))
                                            {
                                                valor = valor.Substring(2, 1);
                                            }
                                            else if ("4-5".Equals(rangoIA))
                                            {
                                                valor = valor.Substring(3, 2);
                                            }
                                            else if ("6-7".Equals(rangoIA))
                                            {
                                                valor = valor.Substring(5, 2);
                                            }
                                            else if ("8-9".Equals(rangoIA))
                                            {
                                                valor = valor.Substring(7, 2);
                                            }
                                        }
                                        else if(iaActual.Equals("7030") && valorCodigoIA.Contains("("))
                                        {
                                            // '7030(1-3)' keeps the first three characters and
                                            // '7030(4-30)' keeps the rest, so the value '724ABC'
                                            // gives '724' and 'ABC'.
                                            string rangoIA = valorCodigoIA.Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries)[1];

                                            if ("1-3".Equals(rangoIA))
                                            {
                                                valor = valor.Substring(0, 3);
                                            }
                                            else if ("4-30".Equals(rangoIA))
                                            {
                                                valor = valor.Substring(3, valor.Length - 3);
                                            }
                                        }

                                        // With an IdDatAdicional the value goes to Valor, and
                                        // Valor1 is the id, a hyphen and the value, e.g. id 5 and
                                        // value 45 give '5-45'; otherwise only Valor1 gets the
                                        // value.
                                        if (!string.IsNullOrEmpty(Convert.ToString(drParametro["IdDatAdicional"])))
                                        {
                                            drParametro["Valor"] = valor;
                                            drParametro["Valor1"] = drParametro["IdDatAdicional"] + "-" + valor;
                                        }
                                        else
                                        {
                                            drParametro["Valor1"] = valor;
                                        }
                                        dtDetELemAsociado.Rows.Add(drParametro);

                                        // Decimos que hemos leido el IA.
                                        iaDetectado = true;

                                        // Cerramos el bucle
                                        break;
                                    }
                                }
                            }
                        }

                        // Si no hemos leido el IA rellenamos la fila necesaria para el elemento asociado.
                        if (!iaDetectado)
                        {
                            // Unread and code-less parameters still get a row with only their ids
                            // and name, so the lot has a detail row for every parameter.
                            DataRow drParametro = dtDetELemAsociado.NewRow();
                            drParametro["IdParametro"] = dr["IdParametro"];
                            drParametro["Parametro"] = dr["Parametro"];
                            drParametro["IdDatAdicional"] = dr["IdDatAdicional"];
                            dtDetELemAsociado.Rows.Add(drParametro);
                        }
                    }

                    // Recuperamos el peso.
                    double dblPeso = 0;
                    // Without a weight code dblPeso stays 0 and the Peso column is left out of the
                    // insert. The loop does not stop at a match, so when the group holds the
                    // weight identifier more than once, the last one counts.
                    if (!string.IsNullOrEmpty(iaPeso))
                    {
                        for (int i = 0; i < lstIAs.Count; i++)
                        {
                            string ia = lstIAs[i];
                            if (Regex.IsMatch(ia, iaPeso))
                            {
                                int iaMultiplicador = 0;

                                // A pattern with '[' comes from a code like '310n', and the
                                // identifier's last digit gives the decimal places. E.g.
                                // identifier '3102' with value '001250' parses to 1250, is divided
                                // by 10 to the 2 to give 12.5, and is rounded to
                                // numeroDecimalesPeso away from zero. A bracket-range code such as
                                // '3102(1-5)' has no '[', so its value is taken as it stands.
                                if (iaPeso.Contains("["))
                                {
                                    int.TryParse(Convert.ToString(ia[ia.Length - 1]), out iaMultiplicador);
                                }
                                // A value that does not parse leaves 0, since TryParse sets its
                                // out value to 0 on failure, and then no weight is saved.
                                double.TryParse(lstValores[i], out dblPeso);
                                
                                if (iaMultiplicador > 0)
                                {
                                    dblPeso = dblPeso / Math.Pow(10, iaMultiplicador);
                                }

                                dblPeso = Math.Round(dblPeso, numeroDecimalesPeso, MidpointRounding.AwayFromZero);
                            }
                        }
                    }

                    string strPeso = string.Empty;
                    string strVariablePeso = string.Empty;
                    // Peso joins both the column list and the values list only for a positive
                    // weight; for zero the column is not named in the insert.
                    if (dblPeso > 0)
                    {
                        strPeso = "Peso, ";
                        strVariablePeso = "?Peso, ";
                    }

                    #region Insert Lote

                    query = "insert into dat_elem_asociado (IdElemAsociado, NombreElemAsociado, IdClase, " + 
                                        strPeso + " IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) " +
                                        "values (?IdElemAsociado, ?NombreElemAsociado, ?IdClase, " +
                                        strVariablePeso + " ?IdEmpresa, ?Modificado, ?Operacion, ?Usuario, ?TimeStamp)";
                    query = AccesoDatosGenerico.AdaptarSentenciaProveedor(query);
                    IDbCommand iDbCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, query);

                    AccesoDatosGenerico.LimpiarParametros(iDbCommand);
                    AccesoDatosGenerico.AddParametro(iDbCommand, "IdElemAsociado", idElemAsociado);
                    AccesoDatosGenerico.AddParametro(iDbCommand, "NombreElemAsociado", nomElemAsociado);
                    AccesoDatosGenerico.AddParametro(iDbCommand, "IdClase", cboClase.SelectedValue);
                    if (dblPeso > 0)
                    {
                        AccesoDatosGenerico.AddParametro(iDbCommand, "Peso", dblPeso.ToString(), DbType.Double);
                    }
                    AccesoDatosGenerico.AddParametro(iDbCommand, "IdEmpresa", Globales.IdEmpresa);
                    // New rows get Modificado 1, Operacion 'A', the current user and the database
                    // time read before the transaction; the detail rows get the same values.
                    AccesoDatosGenerico.AddParametro(iDbCommand, "Modificado", 1);
                    AccesoDatosGenerico.AddParametro(iDbCommand, "Operacion", "A");
                    AccesoDatosGenerico.AddParametro(iDbCommand, "Usuario", Globales.UsuarioActual.NombreUsuario);
                    AccesoDatosGenerico.AddParametro(iDbCommand, "TimeStamp", fechaBD.ToString("G"), DbType.DateTime);

                    // Attaching the transaction ties this insert to the Commit below.
                    iDbCommand.Transaction = transaccion;
                    iDbCommand.ExecuteNonQuery();

                    #endregion

                    #region Insert detalle lote

                    // The count is zero only when the class has no parameters.
                    if (dtDetELemAsociado.Rows.Count > 0)
                    {
                        // Se insertan los datos adicionales
                        query = "insert into dat_detalle_elem_asociado (IdElemAsociado, IdClase, IdParametro, Parametro, IdDatAdicional, Valor, " +
                                "Valor1, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp) " +
                                "values (?IdElemAsociado, ?IdClase, ?IdParametro, ?Parametro, ?IdDatAdicional, ?Valor, ?Valor1, ?IdEmpresa, ?Modificado, " +
                                "?Operacion, ?Usuario, ?TimeStamp)";
                        query = AccesoDatosGenerico.AdaptarSentenciaProveedor(query);
                        // One command serves every detail row; its parameters are cleared and
                        // filled again for each row.
                        iDbCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, query);
                        iDbCommand.Transaction = transaccion;

                        foreach (DataRow drDetElemAsoc in dtDetELemAsociado.Rows)
                        {
                            AccesoDatosGenerico.LimpiarParametros(iDbCommand);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "IdElemAsociado", idElemAsociado);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "IdClase", cboClase.SelectedValue);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "IdParametro", drDetElemAsoc["IdParametro"]);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "Parametro", drDetElemAsoc["Parametro"]);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "IdDatAdicional", drDetElemAsoc["IdDatAdicional"]);
                            // Valor and Valor1 may be unset in the row, for parameters with no
                            // value or without IdDatAdicional, and are passed on as they are.
                            AccesoDatosGenerico.AddParametro(iDbCommand, "Valor", drDetElemAsoc["Valor"]);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "Valor1", drDetElemAsoc["Valor1"]);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "IdEmpresa", Globales.IdEmpresa);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "Modificado", 1);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "Operacion", "A");
                            AccesoDatosGenerico.AddParametro(iDbCommand, "Usuario", Globales.UsuarioActual.NombreUsuario);
                            AccesoDatosGenerico.AddParametro(iDbCommand, "TimeStamp", fechaBD.ToString("G"), DbType.DateTime);

                            iDbCommand.ExecuteNonQuery();
                        }
                    }

                    #endregion

                    // Si hemos llegado hasta acá grabamos la transacción y refrescamos el GridView de los Lotes Resultantes.
                    transaccion.Commit();
                    }
                    catch
                    {
                        // A failed insert or slice leaves nothing of the lot and frees the shared
                        // connection from the transaction before the error goes on.
                        transaccion.Rollback();
                        throw;
                    }

                    // Assigning LOTE_GRABADO also sets algunLoteGrabado; the message's '*' is then
                    // replaced with the lot name.
                    Estado = ESTADO.LOTE_GRABADO;
                    lblEstado.Text = lblEstado.Text.Replace("*", nomElemAsociado);

                    // cboClase.Text is the combo's display text, the 'id- name' form built in
                    // CargarClases.
                    AniadirLote(idElemAsociado, nomElemAsociado, cboClase.Text);
                }
                else
                {
                    Estado = ESTADO.ERROR_YA_EXISTE_LOTE;
                    lblEstado.Text = lblEstado.Text.Replace("*", nomElemAsociado);
                }
            }
        }

        /// <summary>
        /// Si tenemos el timer instanciado lo desactivamos y reactivamos la selección de clase.
        /// </summary>
        private void DesactivarTimerLecturaEAN128()
        {
            // Desactivamos el timer y reactivamos la clase.
            if (timerLecturaEAN128 != null)
            {
                // Stopping ends further ticks, and clearing the field marks that no group is in
                // progress, so the next read starts a new one; with no timer this method does
                // nothing.
                timerLecturaEAN128.Stop();
                timerLecturaEAN128.Dispose();
                timerLecturaEAN128 = null;
                // The class can be changed again only once the group has ended.
                cboClase.Enabled = true;
                btnClases.Enabled = true;
            }
        }

        /// <summary>
        /// Comprueba si el código pasado por pantalla es un EAN128.
        /// </summary>
        /// <param name="codigo">Código pasado por pantalla.</param>
        private bool EsUnEAN128(string codigo)
        {
            bool retorno = false;

            // Needs more than three characters, with 'C' and '1' in the second and third places;
            // the first character is not checked. E.g. ']C110ABC' passes, and ']C1' alone does
            // not.
            if(!string.IsNullOrEmpty(codigo) && codigo.Length>3)
            {                
                if(codigo[1]=='C' && codigo[2]=='1')
                {
                    retorno = true;
                }
            }

            return retorno;
        }
        
        #region Eventos

        /// <summary>
        /// Evento que se ejecuta al cargarse la pantalla.
        /// </summary>
        private void frmLecturaEAN128_Load(object sender, EventArgs e)
        {
            // TRADUCIMOS LOS CONTROLES DE LA PANTALLA 
            TraducirPantalla();

            // Cargamos clases.
            CargarClases();
            // No class is selected after loading, so reads are rejected with ERROR_CLASE until the
            // operator chooses one.
            cboClase.SelectedIndex = -1; // Quitamos la selección.

            // Cargamos los lotes.
            CargarLotes();

            // Read before any lot can be saved, since ProcesarEAN128 rounds the weight with it.
            numeroDecimalesPeso = Formato.Estilos.ObtenerDecimalesPeso();

            // Inicializamos la propiedad estado.
            Estado = ESTADO.ESPERA;
        }

        /// <summary>
        /// Evento que se ejecuta al presionar el botón cancelar.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // btnCancelar is also the form's CancelButton, with DialogResult Cancel, so Esc closes
            // the dialog the same way; AlgunLoteGrabado stays readable after closing.
            Close();
        }

        /// <summary>
        /// Evento que se ejecuta al presionar el botón limpiar lotes.
        /// </summary>
        private void btnLimpiarLotes_Click(object sender, EventArgs e)
        {
            // Clears only the list shown; saved lots stay in the database and AlgunLoteGrabado
            // keeps its value.
            DataTable dt = grdLotes.DataSource as DataTable;
            if (dt != null)
            {
                dt.Clear();
                grvLotes.RefreshData();
            }
            txtLectura.Select();
            txtLectura.Focus();
        }

        /// <summary>
        /// Evento que se ejecuta al presionar el botón de clases.
        /// </summary>
        private void btnClases_Click(object sender, EventArgs e)
        {
            if (Globales.Config.PitidosAplicacion)
            {
                // Beeps for 80 ms at the configured frequency when the configuration asks for
                // beeps.
                Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
            }
            FrmBuscarManten f = new FrmBuscarManten("Select * from dat_clase WHERE IdEmpresa = " + Globales.IdEmpresa +
                                                        " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY NombreClase",
                            "dat_clase", "frmClase");
            f.CommandBuilder = true;
            f.Titulo = AccesoMensajes.ObtenerTraduccion("dat_clase_Titulo");
            f.Seleccionado = cboClase.SelectedValue;
            DialogResult dg = f.ShowDialog();

            // Classes are reloaded whatever the dialog returned; rebinding selects the first one,
            // so the class chosen before (or none) is selected again, and the returned class is
            // selected only on OK with a non-empty selection.
            object claseAnterior = cboClase.SelectedValue;
            CargarClases();
            cboClase.SelectedIndex = -1;
            if (claseAnterior != null)
            {
                cboClase.SelectedValue = claseAnterior;
            }
            if ((dg == DialogResult.OK) && !String.IsNullOrEmpty(Convert.ToString(f.Seleccionado)))
            {
                cboClase.SelectedValue = f.Seleccionado;
            }
            txtLectura.Select();
            txtLectura.Focus();
        }

        /// <summary>
        /// Evento que se ejecuta al cambiar el valor del txtLectura.
        /// </summary>
        private void txtLectura_TextChanged(object sender, EventArgs e)
        {            
            // A line break marks the end of a read, because splitting on CR and LF gives more than
            // one part only when one is present. The whole text, break included, goes to
            // ValidarEAN128 only when it passes EsUnEAN128, and in every case the box is emptied.
            if(txtLectura.Text.Split(new char[]{'\r','\n'}, StringSplitOptions.None).Length>1)
            {
                if (EsUnEAN128(txtLectura.Text))
                {
                    ValidarEAN128(txtLectura.Text.TrimEnd('\r', '\n'));
                }

                // Emptying the box raises TextChanged again, but the empty text splits into one
                // part, so nothing more happens.
                txtLectura.Text = string.Empty;
            }
        }

        /// <summary>
        /// Evento que se ejecuta al cambiar la clase.
        /// </summary>
        private void cboClase_SelectedValueChanged(object sender, EventArgs e)
        {
            // Returns focus to the input box after a class change so the next read goes there.
            txtLectura.Select();
            txtLectura.Focus();
        }

        /// <summary>
        /// Evento que se ejecuta al saltar el timer para la lectura del EAN128
        /// </summary>
        private void timerLecturaEAN128_Tick(object sender, EventArgs e)
        {
            // Se acabo el tiempo de espera para la lectura del EAN128, hay que tratar el mismo y desactivar el timer.
            // Desactivamos el timer.
            DesactivarTimerLecturaEAN128();
            // The timer is cleared first, so the class is unlocked and the next read starts a new
            // group; ProcesarEAN128 then saves whatever the group gathered, complete or not.
            ProcesarEAN128();
        }

        private void txtLectura_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 29 typed by the scanner becomes '*', which ValidarEAN128 turns into
            // CHAR_FCN1; all other keys pass unchanged.
            if (e.KeyChar == Convert.ToChar(29))
            {
                e.KeyChar = '*';
            }
        }
        #endregion

        #region Valores constantes

        /// <summary>
        /// Control characters checked by EsCaracterEspecial; they are skipped between identifiers
        /// and not counted as data in a value.
        /// </summary>
        private static char CHAR_START_A = Convert.ToChar(16);
        private static char CHAR_START_B = Convert.ToChar(17);
        private static char CHAR_START_C = Convert.ToChar(18);

        private static char CHAR_CAMBIO_A = Convert.ToChar(19);
        private static char CHAR_CAMBIO_B = Convert.ToChar(20);
        private static char CHAR_CAMBIO_C = Convert.ToChar(21);
        private static char CHAR_CAMBIO = Convert.ToChar(22);

        /// <summary>
        /// Ends variable-length values in SepararIAs and stays inside the value it ends; it is
        /// removed before lot and parameter values are used or stored.
        /// </summary>
        private static char CHAR_FCN1 = Convert.ToChar(23);
        private static char CHAR_STOP = Convert.ToChar(24);

        #endregion
    }
}
