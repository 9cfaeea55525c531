/*
 * Edits one row of dat_cod_barras through overrides of frmHijoDetalle: binding, filter building,
 * id proposal, validation, and the extra SQL run after an insert, update or delete. The format
 * combo drives almost everything. Its value picks the substitution-letter grid, the template's
 * MaxLength, whether the control-character buttons show, the id range CalcularDatos proposes, and
 * whether the SQL checks IdCodBarras or IdEAN128. For EAN128 and GS1 DataBar Expanded, KeyDown
 * inserts control characters and sets caracterControlEAN128, which the following KeyPress reads to
 * decide whether to filter the typed character. After saving, one row per scale is written to the
 * _t_b tables, and sections and articles that use the code are marked modified.
 */
using SolmeZo;
using GarbeLor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Mantenimientos
{
	// Clase que representa el mantenimiento de los códigos de barras
    public class frmCodBarras : frmHijoDetalle
    {
        /// <summary>
        /// Holds the in-memory table of the four formats built in CargarOtrosDatos; it is the
        /// combo's DataSource, so the combo's values are the Id constants below.
        /// </summary>
        private DataSet dsFormatos;
        /// <summary>
        /// Result of the last substitution-letter query. The grid shows it, and the KeyPress
        /// filter, CaracteresValidosEAN13 and the double-click handler all read their letters back
        /// from that grid.
        /// </summary>
        private DataSet dsLetrasSustitutivas;
        /// <summary>
        /// Set by txtPlantilla_KeyDown: true when the pressed key was one of the handled function
        /// keys, false otherwise. txtPlantilla_KeyPress, which fires after KeyDown for the same
        /// keystroke, skips its EAN128 character filter while this is true.
        /// </summary>
        private Boolean caracterControlEAN128 = true;
        /// <summary>
        /// Tracks which set of labels lblClaseA/B/C currently show: true for the START texts, false
        /// for the CAMBIO texts. ActualizarBotonesCaracteresControlEAN128 uses it so the labels are
        /// only rewritten when the mode actually flips.
        /// </summary>
        private Boolean charStart = true;
        /// <summary>
        /// Becomes the default of the AEnviar column for new rows and selects the id range in
        /// CalcularDatos. A value of 0 makes the search start at 100; any other value keeps it
        /// within the low range (1–10 or just 1).
        /// </summary>
        private int aEnviar = 1;
        /// <summary>
        /// Passed unchanged to FrmConfirmacionBorrado.Borrar when a deletion finds dependent
        /// articles or sections.
        /// </summary>
        private Hashtable indicesExcluidos = new Hashtable();
        
        /// <summary>
        /// Characters accepted in the template for EAN128 and GS1 DataBar Expanded. The leading
        /// backspace lets the Backspace key's KeyPress through the filter, so the user can still
        /// delete characters.
        /// </summary>
        private string caracteresValidosEAN128 = "\b0123456789ABCDEFGHIJKLMÑNOPQRSTUVWXYZabcdefghijklmnñopqrstuvwxyzÇ@;,:.&#%()/¿?¡!><+-÷*$€£\"\\";
        /// <summary>
        /// Digits plus backspace; the KeyPress filter and CaracteresValidosEAN13 extend this with
        /// the letters in the grid for EAN13 and GS1 DataBar 14.
        /// </summary>
        private string caracteresValidosEAN13 = "\b" + "0123456789";
        /// <summary>
        /// The four ids are the combo's ValueMember values and the IdFormatosBarras values stored
        /// in the table. The SQL and the string comparisons elsewhere repeat them as "1" to "4": 1
        /// and 3 share one pool, 2 and 4 the other.
        /// </summary>
        private const int IdEAN13 = 1;
        private const int IdEAN128 = 2;
        private const int IdGS1_DB14 = 3;
        private const int IdGS1_DBEXP = 4;
        /// <summary>
        /// When above zero it becomes the default format for new rows, forces the combo to this
        /// format in Copiar, and switches off the per-pool limit check in ValidarDatos.
        /// </summary>
        public int IdTipoEAN = 0;
        /// <summary>
        /// Combo index of the last format accepted by cboFormatoBarras_SelectedIndexChanged, and -1
        /// until the first change. CargarFormatoNuevo restores it when the user declines to clear
        /// an incompatible template.
        /// </summary>
        private int ultimoFormatoBarras = -1;
        /// <summary>
        /// Gates the section and article flagging in OtrasActualizaciones; InicializarVariables
        /// resets it to false.
        /// </summary>
        private bool plantillaModificado = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gParametrizaciones;
        private System.Windows.Forms.GroupBox gDatos;
        private System.Windows.Forms.Label lblFormatoBarras;
        private System.Windows.Forms.Label lblIdCodBarras;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.ComboBox cboFormatoBarras;
        private System.Windows.Forms.TextBox txtPlantilla;
        private System.Windows.Forms.Label lblPlantilla;
        private System.Windows.Forms.TextBox txtNombreBarras;
        private System.Windows.Forms.TextBox txtIdCodBarras;
        private System.Windows.Forms.DataGridView grdDatos;
        private Resizer.FormResizer formResizer;
        private System.Windows.Forms.GroupBox gCaracterControl;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label lblFCN1;
        private System.Windows.Forms.Button btnFCN1;
        private System.Windows.Forms.Label lblClaseC;
        private System.Windows.Forms.Button btnClaseC;
        private System.Windows.Forms.Label lblClaseB;
        private System.Windows.Forms.Button btnClaseB;
        private System.Windows.Forms.Label lblClaseA;
        private System.Windows.Forms.Button btnClaseA;
        private System.Windows.Forms.Label lblNoSustituir;
        private System.Windows.Forms.Button btnNoSustituir;

        /// <summary>
        /// Write-only; the value is read when VincularDatos and CalcularDatos run, so it must be
        /// set before them to affect the column default and the id range.
        /// </summary>
        public int AEnviar
        {
          set { aEnviar = value; }
        }
        /// <summary>
        /// Write-only; replaces the table handed to the delete confirmation in
        /// ValidarDatos("Baja").
        /// </summary>
        public Hashtable IndicesExcluidos
        {
          set { indicesExcluidos = value; }
        }
        /// Constructor por defecto de la clase
        public frmCodBarras()
        {
            InitializeComponent();
        }

        /// Constructor de la clase en el que se indican, la operación a realizar, el DataSet, 
        /// el DataAdapter, la tabla y la fila del formulario maestro a partir de la que 
        /// hay que mostrar el detalle
        public frmCodBarras(
            string Operacion,
            DataSet ds,
            DbDataAdapter da,
            string tabla,
            int filaActual
        )
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
        }

        /// Constructor de la clase en el que se indican, la operación a realizar, el DataSet, 
        /// el DataAdapter, la tabla y la fila del formulario maestro a partir de la que
        /// hay que mostrar el detalle
        public frmCodBarras(
            string Operacion,
            DataSet ds,
            DbDataAdapter da,
            string tabla,
            DevExpress.XtraGrid.Views.Grid.GridView vista
        )
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }
        
        /// Traduce los controles del formulario al idioma actual
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            //Etiquetas de la aplicacion
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");

            // Each label is the translated caption followed by the translated colon.
            lblIdCodBarras.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdCodBarras") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblFormatoBarras.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdFormatosBarras") + AccesoMensajes.ObtenerTraduccion("dosPuntos"); ;
            lblNombre.Text = AccesoMensajes.ObtenerTraduccion("nombre") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPlantilla.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Plantilla") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            gParametrizaciones.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Parametrizaciones");

            // Labels de los caracteres de control
            this.lblClaseA.Text = Saco.CHAR_START_A.ToString() + " " + AccesoMensajes.ObtenerTraduccion("CaracterControl_StartA");
            this.lblClaseB.Text = Saco.CHAR_START_B.ToString() + " " + AccesoMensajes.ObtenerTraduccion("CaracterControl_StartB");
            this.lblClaseC.Text = Saco.CHAR_START_C.ToString() + " " + AccesoMensajes.ObtenerTraduccion("CaracterControl_StartC");
            // The labels above are the START texts, so the mode flag is put back in step with
            // them; otherwise the next ActualizarBotonesCaracteresControlEAN128 call could skip a
            // needed switch.
            this.charStart = true;
            this.lblFCN1.Text = Saco.CHAR_FCN1.ToString() + " " + AccesoMensajes.ObtenerTraduccion("CaracterControl_FCN1");
            this.lblStop.Text = Saco.CHAR_STOP.ToString() + " " + AccesoMensajes.ObtenerTraduccion("CaracterControl_Stop");
            this.lblNoSustituir.Text = Saco.CHAR_NO_SUSTITUIR.ToString() + " " + AccesoMensajes.ObtenerTraduccion("CaracterControl_NoSustituir");
        }

        /// Vincula los datos de las cajas de texto a la tabla de la base de datos.
        public override void VincularDatos()
        {
            // A fresh BindingSource over the shared DataSet and table. All four controls below
            // bind to it, so moving its position moves them together.
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            // In filter mode the id box is left unbound, so whatever the user types in it stays in
            // the text box for ObtenerSelect instead of being written to the row.
            if (OperacionPantalla != "Filtro")
            {
                txtIdCodBarras.DataBindings.Add("Text", bmb, "IdCodBarras");
            }

            // Column defaults only apply to rows added after this point; a new row gets IdTipoEAN
            // when the caller set one, otherwise format 1 (EAN13).
            if (IdTipoEAN > 0)
            {
                dsPantalla.Tables[tablaPantalla].Columns["IdFormatosBarras"].DefaultValue = IdTipoEAN;
            }
            else
            {
                dsPantalla.Tables[tablaPantalla].Columns["IdFormatosBarras"].DefaultValue = 1;
            }

            txtNombreBarras.DataBindings.Add("Text", bmb, "NombreCodBarras");
            txtPlantilla.DataBindings.Add("Text", bmb, "Plantilla");
            cboFormatoBarras.DataBindings.Add("SelectedValue", bmb, "IdFormatosBarras");

            // For a new record the name and template are cleared and index 0 is selected, which is
            // EAN13 because CargarOtrosDatos adds the formats in id order.
            if (OperacionPantalla == "Alta")
            {
                txtNombreBarras.Text = string.Empty;
                txtPlantilla.Text = string.Empty;
                cboFormatoBarras.SelectedIndex = 0;
            }

            // New rows start with UsarEAN 0 and with AEnviar taken from the aEnviar field as it is
            // at this moment.
            dsPantalla.Tables[tablaPantalla].Columns["UsarEAN"].DefaultValue = 0;
            dsPantalla.Tables[tablaPantalla].Columns["AEnviar"].DefaultValue = aEnviar;
            
        }

        /// Se crea la sentencia 'Select'
        public override string ObtenerSelect()
        {
            // Each non-empty field adds one ConstruirLike condition, joined with AND. For example,
            // id "5" and name "Caja" give the numeric condition for IdCodBarras, then " AND ",
            // then the text condition for NombreCodBarras. An empty return means no field was
            // filled.
            string Select = string.Empty;

            if (!string.IsNullOrEmpty(txtIdCodBarras.Text))
            {
                if (string.IsNullOrEmpty(Select))
                {
                    Select = ConstruirLike("IdCodBarras", txtIdCodBarras.Text, "Numero");
                }
                else if (ConstruirLike("IdCodBarras", txtIdCodBarras.Text, "Numero") != "")
                {
                    Select += " AND " + ConstruirLike("IdCodBarras", txtIdCodBarras.Text, "Numero");
                }
            }
            // The condition uses the combo's SelectedValue (the format id), not the displayed
            // translated name that is tested for emptiness.
            if (!string.IsNullOrEmpty(cboFormatoBarras.Text))
            {
                if (string.IsNullOrEmpty(Select))
                {
                    Select = ConstruirLike("IdFormatosBarras", cboFormatoBarras.SelectedValue.ToString(), "Numero");
                }
                else if (ConstruirLike("IdFormatosBarras", cboFormatoBarras.SelectedValue.ToString(), "Numero") != "")
                {
                    Select += " AND " + ConstruirLike("IdFormatosBarras", cboFormatoBarras.SelectedValue.ToString(), "Numero");
                }
            }
            if (!string.IsNullOrEmpty(txtNombreBarras.Text))
            {
                if (string.IsNullOrEmpty(Select))
                {
                    Select = ConstruirLike("NombreCodBarras", txtNombreBarras.Text, "Texto");
                }
                else
                {
                    Select += " AND " + ConstruirLike("NombreCodBarras", txtNombreBarras.Text, "Texto");
                }
            }
            if (!string.IsNullOrEmpty(txtPlantilla.Text))
            {
                if (string.IsNullOrEmpty(Select))
                {
                    Select = ConstruirLike("Plantilla", txtPlantilla.Text, "Texto");
                }
                else
                {
                    Select += " AND " + ConstruirLike("Plantilla", txtPlantilla.Text, "Texto");
                }
            }
            return Select;
        }

        /// Se comprueba que los datos a insertar sean los adecuados
        public override bool ValidarDatos(string Operacion)
        {
            // Stays true unless a check fails; in "Baja" it is finally replaced by the
            // confirmation dialog's answer when dependents exist.
            bool DatosOK = true;
            
            try
            {
                string MensajeError = string.Empty;
                // Clears every error icon first so only the failure found in this call is marked.
                error.SetError(txtIdCodBarras, string.Empty);
                error.SetError(cboFormatoBarras, string.Empty);
                error.SetError(txtNombreBarras, string.Empty);
                error.SetError(txtPlantilla, string.Empty);

                // Any other operation value falls through untouched and returns true.
                switch (Operacion)
                {
                    case "Alta":
                    case "Copiar":
                        // The checks are nested so they stop at the first failure, in field order:
                        // id, format, name, template, pool limit, duplicate. Only that field gets
                        // the error icon and focus.
                        if (string.IsNullOrEmpty(txtIdCodBarras.Text))
                        {
                            MensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdCodBarras, MensajeError);
                            MensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                AccesoMensajes.ObtenerTraduccion("dat_cod_barras_IdCodBarras"));
                            txtIdCodBarras.Focus();
                            DatosOK = false;
                        }
                        else
                        {
                            if (cboFormatoBarras.SelectedValue == null)
                            {
                                MensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                error.SetError(cboFormatoBarras, MensajeError);
                                MensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                    AccesoMensajes.ObtenerTraduccion("dat_cod_barras_IdFormatosBarras"));
                                cboFormatoBarras.Focus();
                                DatosOK = false;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(cboFormatoBarras.SelectedValue.ToString()))
                                {
                                    MensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                    error.SetError(cboFormatoBarras, MensajeError);
                                    MensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                        AccesoMensajes.ObtenerTraduccion("dat_cod_barras_IdFormatosBarras"));
                                    cboFormatoBarras.Focus();
                                    DatosOK = false;
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(txtNombreBarras.Text))
                                    {
                                        MensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                        error.SetError(txtNombreBarras, MensajeError);
                                        MensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                            AccesoMensajes.ObtenerTraduccion("dat_cod_barras_NombreCodBarras"));
                                        txtNombreBarras.Focus();
                                        DatosOK = false;
                                    }
                                    else
                                    {
                                        if (string.IsNullOrEmpty(txtPlantilla.Text))
                                        {
                                            MensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                            error.SetError(txtPlantilla, MensajeError);
                                            MensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                                AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Plantilla"));
                                            txtPlantilla.Focus();
                                            DatosOK = false;
                                        }
                                        else
                                        {
                                            Int32 Resultado;
                                            string SqlScalar = string.Empty;
                                            // Counts the rows in this company's pool (formats 1
                                            // and 3, or formats 2 and 4) whose AEnviar is 1. The
                                            // pool is chosen by the selected format.
                                            if (cboFormatoBarras.SelectedValue.ToString() == IdEAN13.ToString() || cboFormatoBarras.SelectedValue.ToString() == IdGS1_DB14.ToString())
                                            {
                                                SqlScalar = "SELECT COUNT(*) FROM dat_cod_barras WHERE IdEmpresa=" + Globales.IdEmpresa + " AND (IdFormatosBarras=1 or IdFormatosBarras=3) AND AEnviar=1";
                                            }
                                            else
                                            {
                                                SqlScalar = "SELECT COUNT(*) FROM dat_cod_barras WHERE IdEmpresa=" + Globales.IdEmpresa + " AND (IdFormatosBarras=2 or IdFormatosBarras=4) AND AEnviar=1";
                                            }
                                            // If the scalar cannot be parsed, Resultado stays 0,
                                            // and the limit check then passes.
                                            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SqlScalar)), out Resultado);

                                            // With IdTipoEAN 0, the 1/3 pool allows up to ten rows
                                            // and the 2/4 pool allows one. For example, 10
                                            // existing EAN13 plus DataBar 14 rows with AEnviar=1
                                            // block an eleventh, and any existing EAN128 row
                                            // blocks a GS1 Expanded one. When IdTipoEAN is set,
                                            // this limit is skipped entirely.
                                            if ((Convert.ToString(cboFormatoBarras.SelectedValue) == IdEAN13.ToString() || Convert.ToString(cboFormatoBarras.SelectedValue) == IdGS1_DB14.ToString()) && Resultado >= 10 && IdTipoEAN == 0
                                                || ((Convert.ToString(cboFormatoBarras.SelectedValue)==IdEAN128.ToString() || Convert.ToString(cboFormatoBarras.SelectedValue) == IdGS1_DBEXP.ToString())  && Resultado >= 1) && IdTipoEAN == 0)
                                            {
                                                MensajeError = AccesoMensajes.ObtenerTraduccion("LimiteAlcanzado");
                                                error.SetError(cboFormatoBarras, MensajeError);
                                                cboFormatoBarras.Focus();
                                                DatosOK = false;
                                            }
                                            else
                                            {
                                                //En el caso de que no haya error en el formulario, comprueba si existe el registro o no
                                                SqlScalar = "SELECT count(1) FROM dat_cod_barras WHERE IdEmpresa = " + Globales.IdEmpresa +
                                                        " and IdCodBarras=" + txtIdCodBarras.Text +
                                                        " AND IdFormatosBarras=" + cboFormatoBarras.SelectedValue;
                                                // A row is a duplicate only when both the id and the
                                                // format match within the company, so the same id
                                                // can exist under another format.
                                                Resultado = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SqlScalar).ToString());

                                                if (Resultado > 0)
                                                {
                                                    MensajeError = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                                    error.SetError(txtIdCodBarras, MensajeError);
                                                    txtIdCodBarras.Focus();
                                                    DatosOK = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    // Editing repeats the required-field checks but runs no limit or duplicate
                    // query; the format combo is disabled in this mode by BloquearClaves.
                    case "Modificacion":
                        if (string.IsNullOrEmpty(txtIdCodBarras.Text))
                        {
                            MensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdCodBarras, MensajeError);
                            MensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                AccesoMensajes.ObtenerTraduccion("dat_cod_barras_IdCodBarras"));
                            txtIdCodBarras.Focus();
                            DatosOK = false;
                        }
                        else
                        {
                            if (cboFormatoBarras.SelectedValue == null)
                            {
                                MensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                error.SetError(cboFormatoBarras, MensajeError);
                                MensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                    AccesoMensajes.ObtenerTraduccion("dat_cod_barras_IdFormatosBarras"));
                                cboFormatoBarras.Focus();
                                DatosOK = false;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(cboFormatoBarras.SelectedValue.ToString()))
                                {
                                    MensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                    error.SetError(cboFormatoBarras, MensajeError);
                                    MensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                        AccesoMensajes.ObtenerTraduccion("dat_cod_barras_IdFormatosBarras"));
                                    cboFormatoBarras.Focus();
                                    DatosOK = false;
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(txtNombreBarras.Text))
                                    {
                                        MensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                        error.SetError(txtNombreBarras, MensajeError);
                                        MensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                            AccesoMensajes.ObtenerTraduccion("dat_cod_barras_NombreCodBarras"));
                                        txtNombreBarras.Focus();
                                        DatosOK = false;
                                    }
                                    else
                                    {
                                        if (string.IsNullOrEmpty(txtPlantilla.Text))
                                        {
                                            MensajeError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                            error.SetError(txtPlantilla, MensajeError);
                                            MensajeError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",
                                                AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Plantilla"));
                                            txtPlantilla.Focus();
                                            DatosOK = false;
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    // The delete check finds where the code is still used. Formats 2 and 4 are
                    // referenced through IdEAN128 and formats 1 and 3 through IdCodBarras. Rows
                    // already marked for deletion (Modificado=1 and Operacion='B') are not
                    // counted.
                    case "Baja":
                        string SqlSelect = string.Empty;
                        List<string> tablas = new List<string>();
                        if (cboFormatoBarras.SelectedValue.ToString() == IdEAN128.ToString() || cboFormatoBarras.SelectedValue.ToString() == IdGS1_DBEXP.ToString())
                        {
                            SqlSelect = @"SELECT count(1) FROM dat_articulo WHERE IdEmpresa = " + Globales.IdEmpresa + @" AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdEAN128=" + txtIdCodBarras.Text;
                        }
                        else
                        {
                            SqlSelect = @"SELECT count(1) FROM dat_articulo WHERE IdEmpresa = " + Globales.IdEmpresa + @" AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdCodBarras = " + txtIdCodBarras.Text;
                        }
                        // A dependent table is recorded in tablas and DatosOK drops to false,
                        // which sends the decision to the confirmation dialog below.
                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SqlSelect).ToString()) > 0)
                        {
                            tablas.Add("dat_articulo");
                            DatosOK = false;
                        }
                        if (cboFormatoBarras.SelectedValue.ToString() == IdEAN128.ToString() || cboFormatoBarras.SelectedValue.ToString() == IdGS1_DBEXP.ToString())
                        {
                            SqlSelect = @"SELECT count(1) FROM dat_seccion  WHERE IdEmpresa = " + Globales.IdEmpresa + @" AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B'))  AND IdEAN128 = " + txtIdCodBarras.Text + ";";
                        }
                        else
                        {
                            SqlSelect = @"SELECT count(1) FROM dat_seccion  WHERE IdEmpresa = " + Globales.IdEmpresa + @" AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B'))  AND IdCodBarras = " + txtIdCodBarras.Text + ";";
                        }
                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SqlSelect).ToString()) > 0)
                        {
                            tablas.Add("dat_seccion");
                            DatosOK = false;
                        }
                        // With no dependents nothing is shown and the deletion goes ahead;
                        // otherwise FrmConfirmacionBorrado.Borrar receives the row, the dependent
                        // table names and indicesExcluidos, and its result becomes the validation
                        // result.
                        if (!DatosOK)
                        {
                            DatosOK = FrmConfirmacionBorrado.Borrar(tablaPantalla, dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla], tablas, indicesExcluidos);
                        }

                        break;
                }
                // Only one message is shown, the one from the first failed check; "Baja" never
                // fills MensajeError, so it never reaches this box.
                if (!string.IsNullOrEmpty(MensajeError))
                {
                    //Muestra el mensaje de error
                    CustomMessageBox.Show(MensajeError, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                throw ex;
            }

            return DatosOK;
        }

        /// Averigua si es un formulario o un detalle y dependiendo de esto borra los mensajes de error.
        public override void vaciarErrores()
        {
            // Same four controls that ValidarDatos marks, so every icon it can set is removed.
            error.SetError(txtIdCodBarras, string.Empty);
            error.SetError(cboFormatoBarras, string.Empty);
            error.SetError(txtNombreBarras, string.Empty);
            error.SetError(txtPlantilla, string.Empty);
        }

        /// Rellena el resto de controles con los datos que la aplicacion obtiene de la base de datos.
        /// Estos no han de ser dependientes de ninguna variable de linea
        public override void CargarOtrosDatos()
        {
            try
            {
                // Clearing the two bound texts happens before the format combo is filled.
                txtPlantilla.Text = string.Empty;
                txtNombreBarras.Text = string.Empty;

                //Construimos el dataset con los posibles formatos para los códigos de barras
                DataTable dt = new DataTable();
                // The columns hold strings, so SelectedValue later yields the ids as text, and the
                // code compares them with "1" to "4".
                dt.Columns.Add("IdFormatosBarras", typeof(int));
                dt.Columns.Add("NombreFormatosBarras");
                // Rows are added in id order, so a row's combo index is its id minus one.
                // CargarFormatoNuevo relies on this when it compares SelectedIndex with IdEAN13-1.
                dt.Rows.Add(IdEAN13, AccesoMensajes.ObtenerTraduccion("EAN13"));
                dt.Rows.Add(IdEAN128, AccesoMensajes.ObtenerTraduccion("EAN128"));
                dt.Rows.Add(IdGS1_DB14, AccesoMensajes.ObtenerTraduccion("GS1_DB14"));
                dt.Rows.Add(IdGS1_DBEXP, AccesoMensajes.ObtenerTraduccion("GS1_DBEXP"));

                //Añadimos el datatable al dataset
                dsFormatos = new DataSet();
                dsFormatos.Tables.Add(dt);
                // DataColumn.ToString gives the column name here, so these lines just set the
                // member names before the DataSource is assigned.
                cboFormatoBarras.ValueMember = dsFormatos.Tables[0].Columns["IdFormatosBarras"].ToString();
                cboFormatoBarras.DisplayMember = dsFormatos.Tables[0].Columns["NombreFormatosBarras"].ToString();
                cboFormatoBarras.DataSource = dsFormatos.Tables[0];

                //Estilo del grid
                Formato.Estilos.EstablecerFuenteDataGrid(grdDatos);
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// Realiza los cálculos de las variables que no se han de calcular en la base de datos.
        /// Estos cálculos son variables de linea y no se pueden tener ni en las triggers de BD ni
        /// en los SP
        /// Cuando los cálculos no son cálculos simples sobre un único campo se suele tener el cálculo 
        /// tanto en los SP como en este método.
        public override void CalcularDatos()
        {
            try
            {
                // Only new and copied records get an id proposed; editing keeps the existing one.
                switch (OperacionPantalla)
                {
                    case "Alta":
                    case "Copiar":
                        // Only "Copiar" can reach this assignment. If it changes the selection,
                        // SelectedIndexChanged fires and its handler calls CalcularDatos again for
                        // the forced format.
                        if (IdTipoEAN > 0 && OperacionPantalla != "Alta")
                            cboFormatoBarras.SelectedValue = IdTipoEAN;
                        if (!string.IsNullOrEmpty(Convert.ToString(cboFormatoBarras.SelectedValue)))
                        {
                            //Obtenemos los códigos del formato en el código de barras
                            DataTable IdCodBarras;
                            // Reads every IdCodBarras already used by the selected format's pool
                            // (1 and 3 together, 2 and 4 together), so an id taken by one format
                            // of a pool is also taken for the other.
                            if (cboFormatoBarras.SelectedValue.ToString() == IdEAN13.ToString() || cboFormatoBarras.SelectedValue.ToString() == IdGS1_DB14.ToString())
                            {
                                IdCodBarras = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, @"SELECT DISTINCT(IdCodBarras) FROM dat_cod_barras WHERE IdFormatosBarras= 1 or IdFormatosBarras= 3").Tables[0];
                            }
                            else
                            {
                                IdCodBarras = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, @"SELECT DISTINCT(IdCodBarras) FROM dat_cod_barras WHERE IdFormatosBarras= 2 or IdFormatosBarras= 4").Tables[0];
                            }
                                // Every branch below overwrites this value, so -1 only survives if
                                // the SelectedValue is outside "1" to "4".
                                int idFinal = -1;

                            // EAN13 with aEnviar 0 takes the first free id counting up from 100.
                            // Otherwise it takes the first free id in 1–10 and falls back to 10
                            // when all are taken. For example, with ids {1,2,4} used, it proposes
                            // 3.
                            if (Convert.ToString(cboFormatoBarras.SelectedValue) == IdEAN13.ToString())
                            {
                                if (aEnviar == 0)
                                {
                                    idFinal = 100;
                                    for (Int32 count = 100; count <= Int32.MaxValue; count++)
                                    {
                                        if (IdCodBarras.Select("IdCodBarras=" + count).Length == 0)
                                        {
                                            idFinal = count;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // The fallback 10 is kept when 1–10 are all used; ValidarDatos
                                    // then reports the duplicate or the pool limit.
                                    idFinal = 10;
                                    for (Int32 count = 1; count <= 10; count++)
                                    {
                                        if (IdCodBarras.Select("IdCodBarras=" + count).Length == 0)
                                        {
                                            idFinal = count;
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (Convert.ToString(cboFormatoBarras.SelectedValue) == IdEAN128.ToString())
                            {
                                if (aEnviar == 0)
                                {
                                    idFinal = 100;
                                    for (Int32 count = 100; count <= Int32.MaxValue; count++)
                                    {
                                        if (IdCodBarras.Select("IdCodBarras=" + count).Length == 0)
                                        {
                                            idFinal = count;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    // With aEnviar not 0, EAN128 is always proposed id 1, whether
                                    // or not 1 is free.
                                    idFinal = 1;
                                    for (Int32 count = 1; count <= 1; count++)
                                    {
                                        if (IdCodBarras.Select("IdCodBarras=" + count).Length == 0)
                                        {
                                            idFinal = count;
                                            break;
                                        }
                                    }
                                }
                            }
                            // The DataBar 14 and Expanded branches repeat the EAN13 and EAN128
                            // rules; this chain starts a new if, but the "1"/"2" chain above has
                            // already handled those values.
                            if (Convert.ToString(cboFormatoBarras.SelectedValue) == IdGS1_DB14.ToString())
                            {
                                if (aEnviar == 0)
                                {
                                    idFinal = 100;
                                    for (Int32 count = 100; count <= Int32.MaxValue; count++)
                                    {
                                        if (IdCodBarras.Select("IdCodBarras=" + count).Length == 0)
                                        {
                                            idFinal = count;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    idFinal = 10;
                                    for (Int32 count = 1; count <= 10; count++)
                                    {
                                        if (IdCodBarras.Select("IdCodBarras=" + count).Length == 0)
                                        {
                                            idFinal = count;
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (Convert.ToString(cboFormatoBarras.SelectedValue) == IdGS1_DBEXP.ToString())
                            {
                                if (aEnviar == 0)
                                {
                                    idFinal = 100;
                                    for (Int32 count = 100; count <= Int32.MaxValue; count++)
                                    {
                                        if (IdCodBarras.Select("IdCodBarras=" + count).Length == 0)
                                        {
                                            idFinal = count;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    idFinal = 1;
                                    for (Int32 count = 1; count <= 1; count++)
                                    {
                                        if (IdCodBarras.Select("IdCodBarras=" + count).Length == 0)
                                        {
                                            idFinal = count;
                                            break;
                                        }
                                    }
                                }
                            }
                            
                            // The proposal is written to the bound id text box, so it reaches the
                            // row through the binding.
                            txtIdCodBarras.Text = Convert.ToString(idFinal);
                        }
                        break;
                    default:
                        
                        break;
                }
            }
            catch (GarbeLor.SinCodigosLibresException ex)
            {
                //En caso de que no queden códigos libres, muestra un
                //mensaje avisando de ello y cierra el formulario
                CustomMessageBox.Show(ex.Message);
                // No free codes means the screen cannot create a record, so it closes after the
                // message.
                this.Close();
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// Bloquea los controles de las tablas dependientes en caso de que sean tablas
        /// dependientes
        public override void BloquearClaves()
        {
            // Disabling the combo when editing keeps an existing row's format fixed; in the
            // read-only modes the letter grid is locked too, so double-clicks cannot change the
            // template.
            switch (OperacionPantalla)
            {
                case "Alta":
                    break;
                case "Modificacion":
                    cboFormatoBarras.Enabled = false;
                    break;
                case "Baja":
                case "Filtro":
                case "Visualizar":
                    //Bloquea la clave
                    grdDatos.Enabled = false;
                    // Blocking the format here also stops SelectedIndexChanged from reloading the
                    // grid or proposing new ids in these modes.
                    cboFormatoBarras.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        /// En caso de ser necesario, habilita los controles editables del formulario en caso de estar
        /// visualizando datos
        public override void HabilitarControles()
        {
            // Visualizar re-enables the grid that BloquearClaves locked, before the base class
            // does its own enabling.
            switch (OperacionPantalla)
            {
                case "Visualizar":
                    //Si es visualizar, habilita los controles
                    grdDatos.Enabled = true;
                    base.HabilitarControles();
                    break;
                default:
                    break;
            }
        }

        /// Realiza la inicialización de las variables utilizadas en la pantalla que
        /// no son de tipo Binding
        public override void InicializarVariables()
        {
            // Without a selection or a numeric value the type stays 0, and
            // CargarGridLetrasSustitutivas then loads the EAN13 letter table.
            int IdTipo = 0;
            if(cboFormatoBarras.SelectedValue != null)
            {
                Int32.TryParse(cboFormatoBarras.SelectedValue.ToString(), out IdTipo);
            }
            //Cargamos el grid con los datos de la tabla de letras sustitutivas
            CargarGridLetrasSustitutivas(IdTipo);

            // Starts every record with the template treated as unchanged, so OtrasActualizaciones
            // only flags dependents when something later sets this.
            plantillaModificado = false;

        }

        /// Se añaden los registros correspondientes en las otras tablas relacionadas en base de cos
        public override void OtrasInserciones()
        {
            try
            {
                //Introducimos la relacion de balanzas
                string SqlNonQuery = string.Empty;
                // Writes one row per scale in dat_balanza that is not pending deletion, carrying
                // this code, company, format and operation 'A'. If the key already exists, only
                // Operacion, Modificado and TimeStamp are refreshed, so saving twice leaves one
                // row per scale. The user name goes through EscaparTextoSql because it sits
                // between quotes.
                SqlNonQuery = @"INSERT INTO dat_cod_barras_t_b SELECT '" + txtIdCodBarras.Text + @"', '" + Globales.IdEmpresa +
                                @"', IdTienda, IdBalanza, " + cboFormatoBarras.SelectedValue + @", '1', 'A', '" + EscaparTextoSql(Globales.UsuarioActual.NombreUsuario) + 
                                @"', CURRENT_TIMESTAMP() FROM dat_balanza WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') ON DUPLICATE KEY
                                     UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SqlNonQuery);
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// Se añaden los registros correspondientes en las otras tablas relacionadas en base de cos
        public override void OtrasActualizaciones()
        {
            //Introducimos la relacion de balanzas
            string SqlNonQuery = string.Empty;
            // The same per-scale row as in OtrasInserciones, re-marking every scale after an edit.
            SqlNonQuery = @"INSERT INTO dat_cod_barras_t_b SELECT '" + txtIdCodBarras.Text + @"', '" + Globales.IdEmpresa +
                            @"', IdTienda, IdBalanza, " + cboFormatoBarras.SelectedValue + @", '1', 'A', '" + EscaparTextoSql(Globales.UsuarioActual.NombreUsuario) +
                            @"', CURRENT_TIMESTAMP() FROM dat_balanza WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') ON DUPLICATE KEY
                                     UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SqlNonQuery);

            // The remaining steps only matter when the template text changed, since sections and
            // articles print from it.
            if(plantillaModificado)
            {
                int tipo = 0;
                Int32.TryParse(cboFormatoBarras.SelectedValue.ToString(), out tipo);
                Int32 IdCodBarras;
                Int32.TryParse(txtIdCodBarras.Text, out IdCodBarras);
                string SqlSelect, SqlUpdate, SqlNonquery;
                // For the 2/4 pool, sections reference the code through IdEAN128 and get
                // ModificadoEAN128; for the other pool they use IdCodBarras and
                // ModificadoCodBarras.
                if (tipo == IdEAN128 || tipo == IdGS1_DBEXP)
                {
                    SqlSelect = @"SELECT COUNT(*) from dat_seccion WHERE IdEmpresa = " + Globales.IdEmpresa + @" AND IdEAN128 = " + IdCodBarras;
                    if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SqlSelect).ToString()) > 0)
                    {
                        // The flag is set first because the following INSERT selects sections by
                        // that flag, not by this code.
                        SqlUpdate = @"UPDATE dat_seccion SET ModificadoEAN128 = 1 WHERE IdEmpresa = " + Globales.IdEmpresa + @" AND IdEAN128 = " + IdCodBarras;
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SqlUpdate);
                        // Creates or refreshes one dat_seccion_t_b row for every pairing of a
                        // flagged section with a scale in dat_balanzas_secciones, copying the
                        // section's current modified flags into it.
                        SqlNonquery = @"INSERT INTO dat_seccion_t_b  SELECT dat_seccion.IdSeccion, " + Globales.IdEmpresa + @",  IdTienda, IdBalanza, dat_seccion.Modificado, dat_seccion.ModificadoCodBarras, dat_seccion.ModificadoEAN128, dat_seccion.ModificadoPermitirVenta, 'A', '" + EscaparTextoSql(Globales.UsuarioActual.NombreUsuario) + @"', CURRENT_TIMESTAMP()  FROM dat_seccion INNER JOIN dat_balanzas_secciones ON (dat_seccion.IdSeccion = dat_balanzas_secciones.idSeccion) AND (dat_seccion.IdEmpresa = dat_balanzas_secciones.idEmpresa)  INNER JOIN dat_cod_barras ON (dat_seccion.IdEAN128 = dat_cod_barras.IdCodBarras) WHERE dat_seccion.ModificadoEAN128 = 1  ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp), ModificadoCodBarras=VALUES(ModificadoCodBarras), ModificadoEAN128=VALUES(ModificadoEAN128)";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SqlNonquery);
                    }
                }
                else
                {
                    SqlSelect = @"SELECT COUNT(*) from dat_seccion WHERE IdEmpresa = " + Globales.IdEmpresa + @" AND IdCodBarras = " + IdCodBarras;
                    if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SqlSelect).ToString()) > 0)
                    {
                        SqlUpdate = @"UPDATE dat_seccion SET ModificadoCodBarras = 1 WHERE IdEmpresa = " + Globales.IdEmpresa + @" AND IdCodBarras = " + IdCodBarras;
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SqlUpdate);
                        SqlNonquery = @"INSERT INTO dat_seccion_t_b  SELECT dat_seccion.IdSeccion, " + Globales.IdEmpresa + @",  IdTienda, IdBalanza, dat_seccion.Modificado, dat_seccion.ModificadoCodBarras, dat_seccion.ModificadoEAN128, dat_seccion.ModificadoPermitirVenta, 'A', '" + EscaparTextoSql(Globales.UsuarioActual.NombreUsuario) + @"', CURRENT_TIMESTAMP()  FROM dat_seccion INNER JOIN dat_balanzas_secciones ON (dat_seccion.IdSeccion = dat_balanzas_secciones.idSeccion) AND (dat_seccion.IdEmpresa = dat_balanzas_secciones.idEmpresa)  INNER JOIN dat_cod_barras ON (dat_seccion.IdCodBarras = dat_cod_barras.IdCodBarras) WHERE dat_seccion.ModificadoCodBarras = 1  ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp), ModificadoCodBarras=VALUES(ModificadoCodBarras), ModificadoEAN128=VALUES(ModificadoEAN128)";
                        AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SqlNonquery);
                    }
                }
                // Runs the article update for every format, but ActualizaCodigoAsignadoArticulo
                // only acts for EAN128.
                ActualizaCodigoAsignadoArticulo(txtIdCodBarras.Text);

            }
        }

        /// Se añaden los registros correspondientes en las otras tablas relacionadas en base de cos
        public override void OtrosBorrados()
        {
            try
            {
                //Una vez acabado el borrado, hay que meter el codigo de barra en t_b
                string SqlNonQuery = string.Empty;
                // Same per-scale rows as on insert but with operation 'B', so each scale gets a
                // pending delete for this code; an existing row for the same key is switched to
                // 'B'.
                SqlNonQuery = @"INSERT INTO dat_cod_barras_t_b SELECT '" + txtIdCodBarras.Text + @"', '" + Globales.IdEmpresa +
                                @"', IdTienda, IdBalanza, " + cboFormatoBarras.SelectedValue + @", 1, 'B', '" + EscaparTextoSql(Globales.UsuarioActual.NombreUsuario) + 
                                @"', CURRENT_TIMESTAMP() FROM dat_balanza WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') ON DUPLICATE KEY
                                     UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SqlNonQuery);
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Escapa un texto para poder incluirlo entre comillas en una sentencia SQL
        /// </summary>
        private static string EscaparTextoSql(string texto)
        {
            // A null text becomes an empty string, so the caller's quoted literal is still well
            // formed.
            if (texto == null)
            {
                return string.Empty;
            }
            // Backslashes are doubled first, then single quotes, so the added characters are not
            // escaped again. For example, a'b\c becomes a''b\\c.
            return texto.Replace("\\", "\\\\").Replace("'", "''");
        }


        /// <summary>
        /// Método que rellena la datagridview con los valores de letras sustitutivas
        /// </summary>
        private void CargarGridLetrasSustitutivas(int IdTipoEAN)
        {
            try
            {
                string SqlQuery = string.Empty;
                string tabla = string.Empty;
                // EAN128 and GS1 Expanded share the EAN128 letter table; EAN13, DataBar 14 and
                // type 0 use the general one.
                if (IdTipoEAN == IdEAN128 || IdTipoEAN == IdGS1_DBEXP)
                {
                    tabla = "sys_letras_sustitucion_ean128";
                }
                else
                {
                    tabla = "sys_letras_sustitucion";
                }
                // When FuncionesGenerales.PC_Chino is true, or for the EAN128 table, all live
                // letters are loaded. Otherwise the letter 'P' is left out, which also removes it
                // from the characters the template's KeyPress filter accepts.
                if (FuncionesGenerales.PC_Chino)
                {
                    SqlQuery = "SELECT * FROM " + tabla + " WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdLetra";
                }
                else if (IdTipoEAN == IdEAN128 || IdTipoEAN == IdGS1_DBEXP)
                {
                    SqlQuery = "SELECT * FROM " + tabla + " WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdLetra";
                }
                else
                {
                    SqlQuery = "SELECT * FROM " + tabla + " WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) AND (IdLetra!='P') ORDER BY IdLetra";
                }
                // Replaces the DataSet on every call, so the grid always reflects the last format
                // loaded.
                dsLetrasSustitutivas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, SqlQuery);

                grdDatos.DataSource = dsLetrasSustitutivas;
                grdDatos.DataMember = dsLetrasSustitutivas.Tables[0].ToString();

                // All query columns are hidden first, then only IdLetra and Representacion are
                // shown. The other columns stay in the grid, so index-based reads such as the
                // double-click handler's column 0 still see them.
                for (int count = 0; count < grdDatos.Columns.Count; count++)
                {
                    grdDatos.Columns[count].Visible = false;
                }
                // Representacion is only overwritten when ClaveTraduccion has a non-empty
                // translation; otherwise the stored text stays.
                foreach (DataRow row in dsLetrasSustitutivas.Tables[0].Rows)
                {
                    if (!string.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion(row["ClaveTraduccion"].ToString())))
                    {
                        row["Representacion"] = AccesoMensajes.ObtenerTraduccion(row["ClaveTraduccion"].ToString());
                    }
                }
                grdDatos.Columns["IdLetra"].Visible = true;
                grdDatos.Columns["Representacion"].Visible = true;
                // Headers are translated with the general table's keys even when the EAN128 table
                // is loaded.
                AccesoMensajes.TraducirColumnasGrid(grdDatos, "sys_letras_sustitucion");
            }
            catch (GarbeLor.AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Actualiza el estado de los botónes Start y Cambio
        /// </summary>
        private void ActualizarBotonesCaracteresControlEAN128()
        {
            // The START/CAMBIO test matches the one txtPlantilla_KeyDown uses to decide which
            // character a key inserts, so the labels always describe what the next key press will
            // insert.
            if (string.IsNullOrEmpty(txtPlantilla.Text.Trim()) || txtPlantilla.SelectionStart == 0)
            {
                // The charStart check means the labels are only rewritten on a real mode change,
                // which matters because MouseMove calls this on every mouse movement.
                if(!this.charStart)
                {
                    // Actualizar botones al modo "START" (Con el charStart habilitado por defecto)
                    this.lblClaseA.Text = Saco.CHAR_START_A.ToString() + " " + AccesoMensajes.ObtenerTraduccion("CaracterControl_StartA");
                    this.lblClaseB.Text = Saco.CHAR_START_B.ToString() + " " + AccesoMensajes.ObtenerTraduccion("CaracterControl_StartB");
                    this.lblClaseC.Text = Saco.CHAR_START_C.ToString() + " " + AccesoMensajes.ObtenerTraduccion("CaracterControl_StartC");
		            
                    this.charStart = true;
                }
            }
            else
            {
                if(this.charStart)
                {
                    // Actualizar botones al modo "Cambio" (Con el charStart deshabilitado por defecto)
                    this.lblClaseA.Text = Saco.CHAR_CAMBIO_A.ToString() + " " + AccesoMensajes.ObtenerTraduccion("CaracterControl_CambioA");
                    this.lblClaseB.Text = Saco.CHAR_CAMBIO_B.ToString() + " " + AccesoMensajes.ObtenerTraduccion("CaracterControl_CambioB");
                    this.lblClaseC.Text = Saco.CHAR_CAMBIO_C.ToString() + " " + AccesoMensajes.ObtenerTraduccion("CaracterControl_CambioC");

                    this.charStart = false;
                }
            }
        }

        /// <summary>
        /// Actualiza los campos Texto8, Texto9 y Texto10 de los artículos que usan el código EAN128
        /// en caso de haber cambiado la plantilla
        /// </summary>
        private Boolean ActualizaCodigoAsignadoArticulo(string idCodigoBarras)
        {
            // Returns true only for an EAN128 code that at least one article of the company
            // references; OtrasActualizaciones ignores the result.
            Boolean exito = false;
            int tipo = 0;
            Int32.TryParse(cboFormatoBarras.SelectedValue.ToString(), out tipo);
            // GS1 DataBar Expanded also uses IdEAN128 on articles but is not handled here.
            if (tipo == IdEAN128)
            {
                Int32 IdCodBarras;
                Int32.TryParse(idCodigoBarras, out IdCodBarras);
                string SqlSelect = @"SELECT * FROM dat_articulo WHERE IdEmpresa = " + Globales.IdEmpresa + @" AND IdEAN128 = "+ IdCodBarras +"";
                // A full SELECT is used only to test whether any row exists.
                if (AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, SqlSelect).Tables[0].Rows.Count>0)
                {
                    exito = true;
                    string plantilla = txtPlantilla.Text;
                    string plantillavacia = string.Empty;
                    // Padding with 72 spaces guarantees the reads up to Substring(49,24), which
                    // need 73 characters, stay in range for any non-empty template.
                    for (int i = 0; i < 72; i++)
                    {
                        plantillavacia += " ";
                    }
                    plantilla = plantilla + plantillavacia;
                    string SqlUpdate;
                    // The template is cut into 24-character chunks from index 1, so its first
                    // character is never copied. Articles with TextosEAN128 = 1 get chunk one in
                    // Texto10, 2 fills Texto9 and Texto10, and 3 fills Texto8 to Texto10. For
                    // example, a 30-character template gives chunk one (characters 1–24) and a
                    // trimmed chunk two (characters 25–29).
                    SqlUpdate = @"UPDATE dat_articulo set Texto10 = '" + EscaparTextoSql(plantilla.Substring(1, 24).Trim()) + @"', Modificado = 1, ModificadoTextos = 1 WHERE IdEmpresa = " + Globales.IdEmpresa + @" and TextosEAN128 = 1 AND IdEAN128 = " + IdCodBarras + @" and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'));";
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SqlUpdate);
                    SqlUpdate = @"UPDATE dat_articulo set Texto9 = '" + EscaparTextoSql(plantilla.Substring(1, 24).Trim()) + @"', Texto10 = '" + EscaparTextoSql(plantilla.Substring(25, 24).Trim()) + @"', Modificado = 1, ModificadoTextos = 1 WHERE IdEmpresa = " + Globales.IdEmpresa + @" and TextosEAN128 = 2 AND IdEAN128 = " + IdCodBarras + @" and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'));";
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SqlUpdate);
                    SqlUpdate = @"UPDATE dat_articulo set Texto8 = '" + EscaparTextoSql(plantilla.Substring(1, 24).Trim()) + @"', Texto9 = '" + EscaparTextoSql(plantilla.Substring(25, 24).Trim()) + @"', Texto10 = '" + EscaparTextoSql(plantilla.Substring(49, 24).Trim()) + @"', Modificado = 1, ModificadoTextos = 1 WHERE IdEmpresa = " + Globales.IdEmpresa + @" and TextosEAN128 = 3 AND IdEAN128 = " + IdCodBarras + @" and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'));";
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SqlUpdate);
                    string SqlNonquery = string.Empty;
                    // Inserts or refreshes an article-per-scale row for every article that is
                    // modified, not pending deletion and has TextosEAN128 above 0, joined to its
                    // section's scales. This is not limited to the articles updated above.
                    SqlNonquery = @"INSERT INTO dat_articulo_t_b SELECT IdArticulo, '" + Globales.IdEmpresa + @"', dat_balanzas_secciones.IdTienda, dat_balanzas_secciones.IdBalanza, 1, 0, 1, 0, 0, 'A', '" + EscaparTextoSql(Globales.UsuarioActual.NombreUsuario) + @"', CURRENT_TIMESTAMP() FROM dat_articulo INNER JOIN dat_balanzas_secciones ON dat_articulo.IdSeccion=dat_balanzas_secciones.IdSeccion WHERE (dat_articulo.Modificado = 1 AND dat_articulo.Operacion <> 'B') AND TextosEAN128 > 0 ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp), ModificadoTextos=VALUES(ModificadoTextos)";
                    AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SqlNonquery);
                }
            }
            return exito;
        }

		#region Eventos del formulario

        /// Controla el evento de cambiar en el texto del nombre de codigo de barras
        private void txtNombreBarras_TextChanged(object sender, EventArgs e)
        {
            // The limit of 20 matches the MaxLength set on the name box.
            Saco.AsignarMaxLegth(sender, e, 20);
        }

        /// Marca la plantilla como modificada cuando el usuario la edita
        private void txtPlantilla_TextChanged(object sender, EventArgs e)
        {
            if (txtPlantilla.Focused)
            {
                plantillaModificado = true;
            }
        }

        /// Pone en el campo de la plantilla el caracter al que se ha hecho doble click sobre la tabla
        private void grdDatos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The beep uses the configured frequency for 80 ms, only when beeps are enabled.
            if (Globales.Config.PitidosAplicacion)
            {
                Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
            }
            // A double-click on the header row (RowIndex -1) or on a full template adds nothing.
            if (e.RowIndex >= 0 && txtPlantilla.MaxLength != txtPlantilla.Text.Length)
            {
                // Appends the first grid column's value at the end, whatever the caret position,
                // and bypasses the KeyPress filter. The caret is then moved to the end so typing
                // continues after it.
                txtPlantilla.Text = txtPlantilla.Text + grdDatos[0, e.RowIndex].Value.ToString();
                plantillaModificado = true;
                txtPlantilla.Focus();
                txtPlantilla.SelectionStart = txtPlantilla.Text.Length;
            }
        }

        /// Método de control del cambio en el combo de Formato Código de Barras
        private void cboFormatoBarras_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 occurs while the combo is cleared or rebound, or after CargarFormatoNuevo
            // restores ultimoFormatoBarras -1, and is ignored.
            if (cboFormatoBarras.SelectedIndex != -1)
            {
                // Switching to EAN128 or GS1 Expanded needs no compatibility check, since both
                // accept longer templates over a wider character set.
                if (cboFormatoBarras.SelectedValue.ToString().Equals(IdEAN128.ToString()))
                {
                    //Si el formato es EAN128, activamos el grupo de caracteres de control y cargamos las letras sustitutivas del EAN128
                    this.gCaracterControl.Visible = true;
                    this.txtPlantilla.MaxLength = 128;
                    CargarGridLetrasSustitutivas(IdEAN128);
                }
                else if (cboFormatoBarras.SelectedValue.ToString().Equals(IdGS1_DB14.ToString()))
                {
                    //Si el formato es GS1 DataBar 14, desactivamos el grupo de caracteres
                    //de control y cargamos las letras sustitutivas correspondientes
                    if (CargarFormatoNuevo())
                    {
                        this.gCaracterControl.Visible = false;
                        // DataBar 14 templates are limited to 13 characters and EAN13 templates to
                        // 12, matching the lengths CargarFormatoNuevo checks.
                        this.txtPlantilla.MaxLength = 13;
                        CargarGridLetrasSustitutivas(IdGS1_DB14);
                    }
                }
                else if (cboFormatoBarras.SelectedValue.ToString().Equals(IdGS1_DBEXP.ToString()))
                {
                    //Si el formato es GS1 DataBar Expanded, activamos el grupo de caracteres
                    //de control y cargamos las letras sustitutivas del EAN128
                    this.gCaracterControl.Visible = true;
                    // GS1 Expanded allows 73 characters, the same length
                    // ActualizaCodigoAsignadoArticulo pads templates to.
                    this.txtPlantilla.MaxLength = 73;
                    CargarGridLetrasSustitutivas(IdGS1_DBEXP);
                }
                else
                {
                    //Si no, desactivamos el grupo de caracteres de control
                    //y cargamos las letras sustitutivas del EAN13
                    if (CargarFormatoNuevo())
                    {
                        this.gCaracterControl.Visible = false;
                        this.txtPlantilla.MaxLength = 12;
                        CargarGridLetrasSustitutivas(IdEAN13);
                    }
                }
                // The id proposal is recomputed for the new format, which only has an effect in
                // "Alta" and "Copiar".
                CalcularDatos();
                // If CargarFormatoNuevo restored the previous index, the nested event for that
                // index has already run, and this records the restored index, not the rejected
                // one.
                this.ultimoFormatoBarras = cboFormatoBarras.SelectedIndex;
            }
        }

        /// <summary>
        /// Comprueba que la plantilla sea compatible con el formato seleccionado y, si no lo es,
        /// pregunta si se continúa vaciando la plantilla o se vuelve al formato anterior
        /// </summary>
        private bool CargarFormatoNuevo()
        {
            // Returns false only when the user declines to clear an incompatible template; the
            // combo is then set back, and the caller skips loading the new format's grid and
            // length.
            bool exito = true;
            bool formatoAjustado = true;
            // An empty template is always compatible, so the user is not asked.
            if (txtPlantilla.Text.Length > 0)
            {
                if (txtPlantilla.Text.Length > 13)
                {
                    formatoAjustado = false;
                }
                else
                {
                    // Thirteen characters fit DataBar 14 but not EAN13, whose combo index is
                    // IdEAN13-1 = 0.
                    if(txtPlantilla.Text.Length > 12 && cboFormatoBarras.SelectedIndex == IdEAN13-1)
                    {
                        formatoAjustado = false;
                    }
                    else
                    {
                        // The accepted characters come from the grid as loaded for the previous
                        // format, because the new format's letters are only loaded after this
                        // returns true.
                        string[] lista = CaracteresValidosEAN13();
                        foreach (char caracter in txtPlantilla.Text)
                        {
                            string caracter1 = caracter.ToString();
                            // encontrado starts true and is cleared when a match is found, so it
                            // stays true only for a character outside the list, and one such
                            // character is enough to fail the template.
                            bool encontrado = true;
                            foreach (string caracterValido in lista)
                            {
                                if (caracterValido.Equals(caracter1))
                                {
                                    encontrado = false;
                                }
                            }
                            if (encontrado)
                            {
                                formatoAjustado = false;
                            }
                        }
                    }
                }
                // Choosing Yes clears the template and keeps the new format. Choosing No returns
                // false and sets SelectedIndex back, which raises SelectedIndexChanged again for
                // the old format.
                if (!formatoAjustado)
                {
                    if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("PlantillaIncompatible") + "\r\n" + AccesoMensajes.ObtenerTraduccion("continuar"), MessageBoxButtons.YesNo)
                        == DialogResult.No)
                    {
                        exito = false;
                        cboFormatoBarras.SelectedIndex = this.ultimoFormatoBarras;
                    }
                    else
                    {
                        txtPlantilla.Text = string.Empty;
                    }
                }
            }
            return exito;
        }

        /// Controla la tecla pulsada en la plantilla de códigos de barras
        private void txtPlantilla_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cboFormatoBarras.SelectedIndex != -1)
            {
                // caracterControlEAN128 was just set by KeyDown for the same keystroke; while it
                // is true, no filtering happens here.
                if (cboFormatoBarras.SelectedValue.ToString().Equals(IdEAN128.ToString()) || cboFormatoBarras.SelectedValue.ToString().Equals(IdGS1_DBEXP.ToString()))
                {
                    //Si el formato es EAN128, y los caracteres generados no estan permitidos, no se permite su pulsacion
                    if (!this.caracterControlEAN128 && !this.caracteresValidosEAN128.Contains(Convert.ToString(e.KeyChar)))
                    {
                        // An unlisted character is retried in uppercase, so 'a' passes as 'A'. If
                        // the uppercase form is not listed either, the key is replaced by '\0' and
                        // nothing is inserted.
                        if (!this.caracteresValidosEAN128.Contains(Convert.ToString(e.KeyChar).ToUpper()))
                        {
                            e.KeyChar = '\0';
                            return;
                        }
                        else
                        {
                            e.KeyChar = Convert.ToString(e.KeyChar).ToUpper()[0];
                        }
                    }
                }
                else
                {
                    //Si no es EAN128, solo puede meterse números en el código de barras
                    string listadoValidos = caracteresValidosEAN13;
                    // The accepted set is rebuilt on every key press from the digits, backspace
                    // and each IdLetra in the grid. For example, with EAN13 and no 'P' letter
                    // loaded, typing 'p' is rejected even after conversion to uppercase.
                    for (int i = 0; i < grdDatos.Rows.Count; i++)
                    {
                        listadoValidos += grdDatos["IdLetra", i].Value.ToString();
                    }

                    if (!listadoValidos.Contains(Convert.ToString(e.KeyChar)))
                    {
                        if (!listadoValidos.Contains(Convert.ToString(e.KeyChar).ToUpper()))
                        {
                            e.KeyChar = '\0';
                            return;
                        }
                        else
                        {
                            e.KeyChar = Convert.ToString(e.KeyChar).ToUpper()[0];
                        }
                    }
                }
            }
        }

        /// Controla el evento de cambios del textBox si solo puede ser numerico
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Restricts the id box to the input accepted by Saco.ctrlNumerico_KeyPress.
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        /// Controla el evento de pulsación de clic sobre los botones para ingresar carácteres de control
        /// del código de barras en la plantilla. Simula el evento pulsando el botón sobre este para que
        /// se ejecute el txtPlantilla_KeyDown con el código de control deseado
        private void botonCaracterControl_Click(object sender, EventArgs e)
        {
            int code;
            // Each button's Tag holds the numeric Keys value of the function key it stands for. If
            // the Tag does not parse, code stays 0, which matches no case in txtPlantilla_KeyDown,
            // so nothing is inserted.
            Int32.TryParse(Convert.ToString((sender as Button).Tag), out code);
            KeyEventArgs ke = new KeyEventArgs((Keys)code);
            // Reusing the KeyDown handler gives the buttons the same START/CAMBIO rules and caret
            // handling as the keyboard.
            txtPlantilla_KeyDown(sender, ke);
        }

        /// Controla el evento de pulsación de tecla en el texto de la plantilla para detectar
        /// la pulsación de los carácteres de control
        private void txtPlantilla_KeyDown(object sender, KeyEventArgs e)
        {
            // Control characters are only handled for EAN128 and GS1 Expanded; for other formats
            // these keys do nothing here.
            if (cboFormatoBarras.SelectedIndex != -1)
            {
                if (cboFormatoBarras.SelectedValue.ToString().Equals(IdEAN128.ToString()) || cboFormatoBarras.SelectedValue.ToString().Equals(IdGS1_DBEXP.ToString()))
                {
                    //Por defecto el caracter se reconoce como caracter de control
                    this.caracterControlEAN128 = true;
                    char caracter = '\0';

                    // The text is split at the caret so the control character is inserted there;
                    // any selected text is kept, not replaced.
                    int pos = txtPlantilla.SelectionStart;
                    string antes = txtPlantilla.Text.Substring(0, pos);
                    string despues = txtPlantilla.Text.Substring(pos);

                    // A blank or whitespace-only template, or the caret at position 0, accepts the
                    // START characters, plus no-substitute (F6) and FCN1 (F11).
                    if (string.IsNullOrEmpty(txtPlantilla.Text.Trim()) || txtPlantilla.SelectionStart == 0)
                    {
                        //Si estamos al principio, se admiten los caracteres del charset "START"
                        switch (e.KeyCode)
                        {
                            case Keys.F6:
                                caracter = Saco.CHAR_NO_SUSTITUIR;
                                break;
                            case Keys.F7:
                                caracter = Saco.CHAR_START_A;
                                break;
                            case Keys.F8:
                                caracter = Saco.CHAR_START_B;
                                break;
                            case Keys.F9:
                                caracter = Saco.CHAR_START_C;
                                break;
                            case Keys.F11:
                                caracter = Saco.CHAR_FCN1;
                                break;
                            default:
                                this.caracterControlEAN128 = false;
                                break;
                        }
                    }
                    else
                    {
                        //Si no estamos al principio, se admiten los caracteres del charset "CAMBIO"
                        pos = txtPlantilla.SelectionStart;
                        // Right after the first character, only no-substitute and FCN1 are
                        // accepted; START and CAMBIO keys insert nothing here.
                        if (pos == 1)
                        {
                            if (e.KeyCode == Keys.F6)
                            {
                                caracter = Saco.CHAR_NO_SUSTITUIR;
                            }
                            else if (e.KeyCode == Keys.F11)
                            {
                                caracter = Saco.CHAR_FCN1;
                            }
                            else
                            {
                                this.caracterControlEAN128 = false;
                            }
                        }
                        else
                        {
                            // Further in, F7–F9 insert the CAMBIO characters instead of START, and
                            // F12 adds STOP. Any other key clears the flag, so KeyPress filters it
                            // as ordinary input.
                            switch (e.KeyCode)
                            {
                                case Keys.F6:
                                    caracter = Saco.CHAR_NO_SUSTITUIR;
                                    break;
                                case Keys.F7:
                                    caracter = Saco.CHAR_CAMBIO_A;
                                    break;
                                case Keys.F8:
                                    caracter = Saco.CHAR_CAMBIO_B;
                                    break;
                                case Keys.F9:
                                    caracter = Saco.CHAR_CAMBIO_C;
                                    break;
                                case Keys.F11:
                                    caracter = Saco.CHAR_FCN1;
                                    break;
                                case Keys.F12:
                                    caracter = Saco.CHAR_STOP;
                                    break;
                                default:
                                    this.caracterControlEAN128 = false;
                                    break;
                            }
                        }
                    }

                    if (this.caracterControlEAN128)
                    {
                        txtPlantilla.Text = antes + caracter + despues;
                        plantillaModificado = true;
                        // The caret is placed right after the inserted character, because
                        // assigning Text moves it back to the start.
                        txtPlantilla.SelectionStart = pos + 1;
                        //Dar el foco al quitar el boton para que no puedan pulsar sobre los botónes de caracter de control
                        //de nuevo y se añada infinitamente el Start.
                        txtPlantilla.Focus();
                    }
                    // Called after every key, inserted or not, so the labels follow the caret's
                    // new position.
                    ActualizarBotonesCaracteresControlEAN128();
                }
            }
        }

        /// Controla el evento de actualización del modo de los carácteres de control para EAN128,
        /// pasando de modo Start a modo Cambio y viceversa en caso de que sea necesario
        private void txtPlantilla_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyUp covers caret moves from arrow keys and typing, which change the START/CAMBIO
            // mode without inserting a control character.
            if (cboFormatoBarras.SelectedIndex != -1)
            {
                if (cboFormatoBarras.SelectedValue.ToString().Equals(IdEAN128.ToString()) || cboFormatoBarras.SelectedValue.ToString().Equals(IdGS1_DBEXP.ToString()))
                {
                    ActualizarBotonesCaracteresControlEAN128();
                }
            }
        }

        /// Controla el evento de actualización del modo de los carácteres de control para EAN128,
        /// pasando de modo Start a modo Cambio y viceversa en caso de que sea necesario
        private void txtPlantilla_MouseMove(object sender, MouseEventArgs e)
        {
            // Covers caret moves made with the mouse, since clicking into the text changes
            // SelectionStart without any key event.
            if (cboFormatoBarras.SelectedIndex != -1)
            {
                if (cboFormatoBarras.SelectedValue.ToString().Equals(IdEAN128.ToString()) || cboFormatoBarras.SelectedValue.ToString().Equals(IdGS1_DBEXP.ToString()))
                {
                    ActualizarBotonesCaracteresControlEAN128();
                }
            }
        }
		#endregion

        /// <summary>
        /// Método que devuelve los caracteres válidos para el EAN13 en cuanto a probabilidad de uso se refiere
        /// </summary>
        /// <returns>Array con los caracteres válidos por probabilidad EAN13</returns>
        private string[] CaracteresValidosEAN13()
        {
            //Se carga un array con los caracteres probables más fáciles de usar para la lista
            string[] caracteresDefecto = new string[this.caracteresValidosEAN13.Length + grdDatos.Rows.Count];
            // The array has one slot per base character (11) plus one per grid row; for example, 3
            // letters give 14 entries.
            int i = 0;
            foreach (char caracter in this.caracteresValidosEAN13)
            {
                caracteresDefecto[i] = caracter.ToString();
                i++;
            }
            for (int j = 0; j < grdDatos.Rows.Count; j++)
            {
                // Grid ids "t60" and "t61" are listed as "Q" and "R"; every other IdLetra is
                // listed as it stands.
                if ("t60".Equals(grdDatos["IdLetra", j].Value.ToString()))
                {
                    caracteresDefecto[i] = "Q";
                }
                else if ("t61".Equals(grdDatos["IdLetra", j].Value.ToString()))
                {
                    caracteresDefecto[i] = "R";
                }
                else
                {
                    caracteresDefecto[i] = grdDatos["IdLetra", j].Value.ToString();
                }
                i++;
            }


            //Devolvemos los caracteres válidos
            return caracteresDefecto;
        }

        /// Libera los recursos utilizados por el formulario
        protected override void Dispose(bool disposing)
        {
            // components holds the FormResizer created in InitializeComponent, so disposing it
            // also disposes the resizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// Inicializa los controles del formulario
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gParametrizaciones = new System.Windows.Forms.GroupBox();
            this.grdDatos = new System.Windows.Forms.DataGridView();
            this.gDatos = new System.Windows.Forms.GroupBox();
            this.txtPlantilla = new System.Windows.Forms.TextBox();
            this.lblPlantilla = new System.Windows.Forms.Label();
            this.txtNombreBarras = new System.Windows.Forms.TextBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.cboFormatoBarras = new System.Windows.Forms.ComboBox();
            this.lblFormatoBarras = new System.Windows.Forms.Label();
            this.gCaracterControl = new System.Windows.Forms.GroupBox();
            this.lblNoSustituir = new System.Windows.Forms.Label();
            this.btnNoSustituir = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnFCN1 = new System.Windows.Forms.Button();
            this.btnClaseC = new System.Windows.Forms.Button();
            this.lblClaseB = new System.Windows.Forms.Label();
            this.btnClaseB = new System.Windows.Forms.Button();
            this.lblClaseA = new System.Windows.Forms.Label();
            this.btnClaseA = new System.Windows.Forms.Button();
            this.lblStop = new System.Windows.Forms.Label();
            this.lblFCN1 = new System.Windows.Forms.Label();
            this.lblClaseC = new System.Windows.Forms.Label();
            this.txtIdCodBarras = new System.Windows.Forms.TextBox();
            this.lblIdCodBarras = new System.Windows.Forms.Label();
            this.formResizer = new Resizer.FormResizer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.gParametrizaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            this.gDatos.SuspendLayout();
            this.gCaracterControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(1013, 46);
            this.lblTitulo.Text = "Códigos de Barras";
            // 
            // panelOperacion
            // 
            this.panelOperacion.Location = new System.Drawing.Point(0, 673);
            this.panelOperacion.Size = new System.Drawing.Size(1010, 42);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(587, 62);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(857, 59);
            // 
            // gParametrizaciones
            // 
            this.gParametrizaciones.Controls.Add(this.grdDatos);
            this.gParametrizaciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gParametrizaciones.Location = new System.Drawing.Point(232, 389);
            this.gParametrizaciones.Name = "gParametrizaciones";
            this.gParametrizaciones.Size = new System.Drawing.Size(503, 271);
            this.gParametrizaciones.TabIndex = 4;
            this.gParametrizaciones.TabStop = false;
            this.gParametrizaciones.Tag = "F";
            this.gParametrizaciones.Text = "Letras Sustitutivas";
            // 
            // grdDatos
            // 
            this.grdDatos.AllowUserToAddRows = false;
            this.grdDatos.AllowUserToDeleteRows = false;
            this.grdDatos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdDatos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdDatos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDatos.EnableHeadersVisualStyles = false;
            this.grdDatos.Location = new System.Drawing.Point(3, 28);
            this.grdDatos.MultiSelect = false;
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.ReadOnly = true;
            this.grdDatos.RowHeadersVisible = false;
            this.grdDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDatos.Size = new System.Drawing.Size(497, 240);
            this.grdDatos.TabIndex = 4;
            this.grdDatos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDatos_CellDoubleClick);
            // 
            // gDatos
            // 
            this.gDatos.Controls.Add(this.txtPlantilla);
            this.gDatos.Controls.Add(this.lblPlantilla);
            this.gDatos.Controls.Add(this.txtNombreBarras);
            this.gDatos.Controls.Add(this.lblNombre);
            this.gDatos.Controls.Add(this.cboFormatoBarras);
            this.gDatos.Controls.Add(this.lblFormatoBarras);
            this.gDatos.Controls.Add(this.gCaracterControl);
            this.gDatos.Controls.Add(this.txtIdCodBarras);
            this.gDatos.Controls.Add(this.lblIdCodBarras);
            this.gDatos.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gDatos.Location = new System.Drawing.Point(12, 84);
            this.gDatos.Name = "gDatos";
            this.gDatos.Size = new System.Drawing.Size(967, 299);
            this.gDatos.TabIndex = 0;
            this.gDatos.TabStop = false;
            // 
            // txtPlantilla
            // 
            this.txtPlantilla.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtPlantilla.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPlantilla.Location = new System.Drawing.Point(270, 174);
            this.txtPlantilla.MaxLength = 128;
            this.txtPlantilla.Multiline = true;
            this.txtPlantilla.Name = "txtPlantilla";
            this.txtPlantilla.Size = new System.Drawing.Size(414, 106);
            this.txtPlantilla.TabIndex = 3;
            this.txtPlantilla.Text = "12345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678";
            this.txtPlantilla.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtPlantilla_MouseMove);
            this.txtPlantilla.TextChanged += new System.EventHandler(this.txtPlantilla_TextChanged);
            this.txtPlantilla.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPlantilla_KeyDown);
            this.txtPlantilla.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPlantilla_KeyUp);
            this.txtPlantilla.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPlantilla_KeyPress);
            // 
            // lblPlantilla
            // 
            this.lblPlantilla.AutoEllipsis = true;
            this.lblPlantilla.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlantilla.Location = new System.Drawing.Point(10, 178);
            this.lblPlantilla.Name = "lblPlantilla";
            this.lblPlantilla.Size = new System.Drawing.Size(158, 24);
            this.lblPlantilla.TabIndex = 79;
            this.lblPlantilla.Text = "Plantilla:";
            // 
            // txtNombreBarras
            // 
            this.txtNombreBarras.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNombreBarras.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreBarras.Location = new System.Drawing.Point(270, 127);
            this.txtNombreBarras.MaxLength = 20;
            this.txtNombreBarras.Name = "txtNombreBarras";
            this.txtNombreBarras.Size = new System.Drawing.Size(414, 32);
            this.txtNombreBarras.TabIndex = 2;
            this.txtNombreBarras.TextChanged += new System.EventHandler(this.txtNombreBarras_TextChanged);
            // 
            // lblNombre
            // 
            this.lblNombre.AutoEllipsis = true;
            this.lblNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombre.Location = new System.Drawing.Point(10, 130);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(279, 24);
            this.lblNombre.TabIndex = 77;
            this.lblNombre.Text = "Nombre:";
            // 
            // cboFormatoBarras
            // 
            this.cboFormatoBarras.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFormatoBarras.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cboFormatoBarras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormatoBarras.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFormatoBarras.FormattingEnabled = true;
            this.cboFormatoBarras.Location = new System.Drawing.Point(270, 79);
            this.cboFormatoBarras.Name = "cboFormatoBarras";
            this.cboFormatoBarras.Size = new System.Drawing.Size(343, 32);
            this.cboFormatoBarras.TabIndex = 1;
            this.cboFormatoBarras.SelectedIndexChanged += new System.EventHandler(this.cboFormatoBarras_SelectedIndexChanged);
            // 
            // lblFormatoBarras
            // 
            this.lblFormatoBarras.AutoEllipsis = true;
            this.lblFormatoBarras.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormatoBarras.Location = new System.Drawing.Point(10, 82);
            this.lblFormatoBarras.Name = "lblFormatoBarras";
            this.lblFormatoBarras.Size = new System.Drawing.Size(279, 24);
            this.lblFormatoBarras.TabIndex = 55;
            this.lblFormatoBarras.Text = "Tipo:";
            // 
            // gCaracterControl
            // 
            this.gCaracterControl.Controls.Add(this.lblNoSustituir);
            this.gCaracterControl.Controls.Add(this.btnNoSustituir);
            this.gCaracterControl.Controls.Add(this.btnStop);
            this.gCaracterControl.Controls.Add(this.btnFCN1);
            this.gCaracterControl.Controls.Add(this.btnClaseC);
            this.gCaracterControl.Controls.Add(this.lblClaseB);
            this.gCaracterControl.Controls.Add(this.btnClaseB);
            this.gCaracterControl.Controls.Add(this.lblClaseA);
            this.gCaracterControl.Controls.Add(this.btnClaseA);
            this.gCaracterControl.Controls.Add(this.lblStop);
            this.gCaracterControl.Controls.Add(this.lblFCN1);
            this.gCaracterControl.Controls.Add(this.lblClaseC);
            this.gCaracterControl.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gCaracterControl.Location = new System.Drawing.Point(699, 17);
            this.gCaracterControl.Name = "gCaracterControl";
            this.gCaracterControl.Size = new System.Drawing.Size(253, 276);
            this.gCaracterControl.TabIndex = 138;
            this.gCaracterControl.TabStop = false;
            // 
            // lblNoSustituir
            // 
            this.lblNoSustituir.AutoEllipsis = true;
            this.lblNoSustituir.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoSustituir.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblNoSustituir.Location = new System.Drawing.Point(52, 16);
            this.lblNoSustituir.Name = "lblNoSustituir";
            this.lblNoSustituir.Size = new System.Drawing.Size(195, 48);
            this.lblNoSustituir.TabIndex = 149;
            this.lblNoSustituir.Text = "Comienzo/Fin No Sustituir";
            // 
            // btnNoSustituir
            // 
            this.btnNoSustituir.BackColor = System.Drawing.Color.LightGray;
            this.btnNoSustituir.BackgroundImage = global::Mantenimientos.Properties.Resources.F6_40;
            this.btnNoSustituir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNoSustituir.FlatAppearance.BorderSize = 0;
            this.btnNoSustituir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNoSustituir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnNoSustituir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNoSustituir.Location = new System.Drawing.Point(6, 15);
            this.btnNoSustituir.Name = "btnNoSustituir";
            this.btnNoSustituir.Size = new System.Drawing.Size(46, 42);
            this.btnNoSustituir.TabIndex = 148;
            this.btnNoSustituir.Tag = "117";
            this.btnNoSustituir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNoSustituir.UseVisualStyleBackColor = false;
            this.btnNoSustituir.Click += new System.EventHandler(this.botonCaracterControl_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.LightGray;
            this.btnStop.BackgroundImage = global::Mantenimientos.Properties.Resources.F12_40;
            this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnStop.FlatAppearance.BorderSize = 0;
            this.btnStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.Location = new System.Drawing.Point(6, 233);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(46, 42);
            this.btnStop.TabIndex = 146;
            this.btnStop.Tag = "123";
            this.btnStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.botonCaracterControl_Click);
            // 
            // btnFCN1
            // 
            this.btnFCN1.BackColor = System.Drawing.Color.LightGray;
            this.btnFCN1.BackgroundImage = global::Mantenimientos.Properties.Resources.F11_40;
            this.btnFCN1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFCN1.FlatAppearance.BorderSize = 0;
            this.btnFCN1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnFCN1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnFCN1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFCN1.Location = new System.Drawing.Point(6, 189);
            this.btnFCN1.Name = "btnFCN1";
            this.btnFCN1.Size = new System.Drawing.Size(46, 42);
            this.btnFCN1.TabIndex = 144;
            this.btnFCN1.Tag = "122";
            this.btnFCN1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFCN1.UseVisualStyleBackColor = false;
            this.btnFCN1.Click += new System.EventHandler(this.botonCaracterControl_Click);
            // 
            // btnClaseC
            // 
            this.btnClaseC.BackColor = System.Drawing.Color.LightGray;
            this.btnClaseC.BackgroundImage = global::Mantenimientos.Properties.Resources.F9_40;
            this.btnClaseC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClaseC.FlatAppearance.BorderSize = 0;
            this.btnClaseC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClaseC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnClaseC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClaseC.Location = new System.Drawing.Point(6, 145);
            this.btnClaseC.Name = "btnClaseC";
            this.btnClaseC.Size = new System.Drawing.Size(46, 42);
            this.btnClaseC.TabIndex = 142;
            this.btnClaseC.Tag = "120";
            this.btnClaseC.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClaseC.UseVisualStyleBackColor = false;
            this.btnClaseC.Click += new System.EventHandler(this.botonCaracterControl_Click);
            // 
            // lblClaseB
            // 
            this.lblClaseB.AutoEllipsis = true;
            this.lblClaseB.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaseB.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblClaseB.Location = new System.Drawing.Point(52, 110);
            this.lblClaseB.Name = "lblClaseB";
            this.lblClaseB.Size = new System.Drawing.Size(195, 28);
            this.lblClaseB.TabIndex = 141;
            this.lblClaseB.Text = "Clase B";
            // 
            // btnClaseB
            // 
            this.btnClaseB.BackColor = System.Drawing.Color.LightGray;
            this.btnClaseB.BackgroundImage = global::Mantenimientos.Properties.Resources.F8_40;
            this.btnClaseB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClaseB.FlatAppearance.BorderSize = 0;
            this.btnClaseB.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClaseB.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnClaseB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClaseB.Location = new System.Drawing.Point(6, 101);
            this.btnClaseB.Name = "btnClaseB";
            this.btnClaseB.Size = new System.Drawing.Size(46, 42);
            this.btnClaseB.TabIndex = 140;
            this.btnClaseB.Tag = "119";
            this.btnClaseB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClaseB.UseVisualStyleBackColor = false;
            this.btnClaseB.Click += new System.EventHandler(this.botonCaracterControl_Click);
            // 
            // lblClaseA
            // 
            this.lblClaseA.AutoEllipsis = true;
            this.lblClaseA.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaseA.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblClaseA.Location = new System.Drawing.Point(52, 67);
            this.lblClaseA.Name = "lblClaseA";
            this.lblClaseA.Size = new System.Drawing.Size(195, 28);
            this.lblClaseA.TabIndex = 139;
            this.lblClaseA.Text = "Clase A";
            // 
            // btnClaseA
            // 
            this.btnClaseA.BackColor = System.Drawing.Color.LightGray;
            this.btnClaseA.BackgroundImage = global::Mantenimientos.Properties.Resources.F7_40;
            this.btnClaseA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClaseA.FlatAppearance.BorderSize = 0;
            this.btnClaseA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnClaseA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
            this.btnClaseA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClaseA.Location = new System.Drawing.Point(6, 58);
            this.btnClaseA.Name = "btnClaseA";
            this.btnClaseA.Size = new System.Drawing.Size(46, 42);
            this.btnClaseA.TabIndex = 138;
            this.btnClaseA.Tag = "118";
            this.btnClaseA.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClaseA.UseVisualStyleBackColor = false;
            this.btnClaseA.Click += new System.EventHandler(this.botonCaracterControl_Click);
            // 
            // lblStop
            // 
            this.lblStop.AutoEllipsis = true;
            this.lblStop.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStop.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblStop.Location = new System.Drawing.Point(52, 242);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(195, 28);
            this.lblStop.TabIndex = 147;
            this.lblStop.Text = "Stop";
            // 
            // lblFCN1
            // 
            this.lblFCN1.AutoEllipsis = true;
            this.lblFCN1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFCN1.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblFCN1.Location = new System.Drawing.Point(52, 198);
            this.lblFCN1.Name = "lblFCN1";
            this.lblFCN1.Size = new System.Drawing.Size(195, 28);
            this.lblFCN1.TabIndex = 145;
            this.lblFCN1.Text = "FCN1";
            // 
            // lblClaseC
            // 
            this.lblClaseC.AutoEllipsis = true;
            this.lblClaseC.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClaseC.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblClaseC.Location = new System.Drawing.Point(52, 154);
            this.lblClaseC.Name = "lblClaseC";
            this.lblClaseC.Size = new System.Drawing.Size(195, 28);
            this.lblClaseC.TabIndex = 143;
            this.lblClaseC.Text = "Clase C";
            // 
            // txtIdCodBarras
            // 
            this.txtIdCodBarras.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdCodBarras.Enabled = false;
            this.txtIdCodBarras.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdCodBarras.Location = new System.Drawing.Point(270, 32);
            this.txtIdCodBarras.MaxLength = 6;
            this.txtIdCodBarras.Name = "txtIdCodBarras";
            this.txtIdCodBarras.Size = new System.Drawing.Size(343, 32);
            this.txtIdCodBarras.TabIndex = 0;
            this.txtIdCodBarras.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblIdCodBarras
            // 
            this.lblIdCodBarras.AutoEllipsis = true;
            this.lblIdCodBarras.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdCodBarras.Location = new System.Drawing.Point(10, 35);
            this.lblIdCodBarras.Name = "lblIdCodBarras";
            this.lblIdCodBarras.Size = new System.Drawing.Size(278, 24);
            this.lblIdCodBarras.TabIndex = 54;
            this.lblIdCodBarras.Text = "Código:";
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // frmCodBarras
            // 
            this.ClientSize = new System.Drawing.Size(1013, 717);
            this.Controls.Add(this.gDatos);
            this.Controls.Add(this.gParametrizaciones);
            this.Name = "frmCodBarras";
            this.Controls.SetChildIndex(this.gParametrizaciones, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.gDatos, 0);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.gParametrizaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            this.gDatos.ResumeLayout(false);
            this.gDatos.PerformLayout();
            this.gCaracterControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
