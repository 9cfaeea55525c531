/*
 * Loads the single sales-purge settings row from dat_borrado_ventas into the controls, lets the
 * user delete sales right away, and saves the settings back on Accept. The Load handler first
 * translates the texts and then loads the data. While loading, the radio buttons are set, and
 * their CheckedChanged handler writes checkBorradoStatus; btnBorrar_Click and Guardar both rely on
 * that field to tell range mode from days mode. Immediate deletion is handed to
 * FuncionesComunes.BorrarEntreDias or BorrarAnterioresA. Saving is an insert-or-update of row 1
 * followed by FuncionesComunes.ActualizaValoresBorradoVentas, and the dialog returns OK only after
 * a successful save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


using GarbeLor;

using System.Globalization;

namespace Mantenimientos
{
    /// <summary>
    /// Modal dialog whose Accept and Cancel buttons end it by setting DialogResult.
    /// </summary>
    public class FrmBorradoVentas : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        protected Button btnCancelar;
        protected Button btnAceptar;
        protected Label lblTitulo;
        private GroupBox gBorradoManual;
        private GroupBox gBorradoAuto;
        private Button btnBorrar;
        private GroupBox groupBox1;
        private TextBox txtAnterioresA;
        private RadioButton rbtAnterioresA;
        private RadioButton rbtEntre;
        private Label lblDias;
        private Label lblDiasAuto;
        private TextBox txtAnterioresAAuto;
        private ErrorProvider error;
        private Label lblHoraBorradoAuto;
        private DateTimePicker dtpHoraBorrado;
        private Label lblHora;
        private CheckBox chbAnterioresAAuto;
        private Label lblInicio;
        private Label lblFin;
        private Mantenimientos.Controls.CustomDate cdFechaFin;
        private Mantenimientos.Controls.CustomDate cdFechaInicio;

        /// <summary>
        /// Manual purge mode: 0 for the date range, 1 for "older than N days", and -1 until a radio
        /// button raises CheckedChanged. While it is -1, btnBorrar_Click does nothing and Guardar
        /// skips the manual days check. Guardar stores this value as CheckBorradoManual.
        /// </summary>
        private int checkBorradoStatus = -1;

        public FrmBorradoVentas()
        {
            InitializeComponent();
        }

        #region Funciones

        /// <summary>
        /// Replaces the designer's Spanish texts with translations looked up by key. Labels that
        /// sit before an input get the "dosPuntos" translation appended as their separator.
        /// </summary>
        private void TraducirPantalla()
        {
            this.lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("mnuBorradoVentas");
            
            //borrado manual
            this.gBorradoManual.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_borrado_ventas_manual");
            this.rbtEntre.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_borrado_ventas_entre");
            this.rbtAnterioresA.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_borrado_ventas_AnterioresA") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");

            this.lblDias.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Dias");

            this.btnBorrar.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("borrar");

            //borrado auto
            this.gBorradoAuto.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_borrado_ventas_auto");
            this.chbAnterioresAAuto.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_borrado_ventas_AnterioresA") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblDiasAuto.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Dias");
            this.lblHoraBorradoAuto.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("horaDeBorrado") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos"); ;
            this.lblHora.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Horas");


            this.lblInicio.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_borrado_ventas_inicio") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblFin.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_borrado_ventas_fin") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }
        #endregion


        /// <summary>
        /// Checking rbtEntre first raises rbt_CheckedChanged, so checkBorradoStatus becomes 0 even
        /// when the table has no rows. Only row 0 is read. Exceptions are rethrown to the Load
        /// handler's caller.
        /// </summary>
        private void CargarPantalla()
        {
            try
            {
                rbtEntre.Checked = true;

                // BBDD
                DataTable dtBorrado = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, "SELECT * FROM dat_borrado_ventas").Tables[0];
                // When the table is empty this block is skipped, so every other control keeps its
                // designer value.
                if (dtBorrado.Rows.Count > 0)
                {
                    int checkStatus = 0;
                    // TryParse leaves 0 when the value is NULL or not numeric, so such values pick
                    // range mode, and any non-zero number picks days mode.
                    int.TryParse(Convert.ToString(dtBorrado.Rows[0]["CheckBorradoManual"]), out checkStatus);
                    if (checkStatus == 0)
                    {
                        rbtEntre.Checked = true;
                    }
                    else
                    {
                        rbtAnterioresA.Checked = true;
                    }
                    // A NULL column converts to an empty string, so a missing date shows the
                    // current date and time instead.
                    if ((string.IsNullOrEmpty(Convert.ToString(dtBorrado.Rows[0]["FechaBorradoInicio"]))))
                    {
                        cdFechaInicio.Value = DateTime.Now;
                    }
                    else
                    {
                        cdFechaInicio.Value = Convert.ToDateTime(dtBorrado.Rows[0]["FechaBorradoInicio"]);
                    }

                    if ((string.IsNullOrEmpty(Convert.ToString(dtBorrado.Rows[0]["FechaBorradoFin"]))))
                    {
                        cdFechaFin.Value = DateTime.Now;
                    }
                    else
                    {
                        cdFechaFin.Value = Convert.ToDateTime(dtBorrado.Rows[0]["FechaBorradoFin"]);
                    }
                    // A NULL day count leaves the text box empty.
                    txtAnterioresA.Text = Convert.ToString(dtBorrado.Rows[0]["DiasBorradoVentasManual"]);

                    int checkAutoStatus = 0;
                    int.TryParse(Convert.ToString(dtBorrado.Rows[0]["CheckBorradoAuto"]), out checkAutoStatus);
                    if (checkAutoStatus == 0)
                    {
                        chbAnterioresAAuto.Checked = false;
                    }
                    else
                    {
                        chbAnterioresAAuto.Checked = true;
                    }
                    // Called directly because assigning Checked the value it already has (false to
                    // false) raises no CheckedChanged. Without this call the auto text box's
                    // Enabled state could disagree with the check box.
                    chbAnterioresAAuto_CheckedChanged(chbAnterioresAAuto, new EventArgs());
                    txtAnterioresAAuto.Text = Convert.ToString(dtBorrado.Rows[0]["DiasBorradoVentasAuto"]);
                    if ((string.IsNullOrEmpty(Convert.ToString(dtBorrado.Rows[0]["HoraBorradoAuto"]))))
                    {
                        dtpHoraBorrado.Value = DateTime.Now;
                    }
                    else
                    {
                        // The stored value is a time text written by Guardar with
                        // ToLongTimeString. Convert.ToDateTime adds today's date to it, and the
                        // picker shows only HH:mm.
                        dtpHoraBorrado.Value = Convert.ToDateTime(Convert.ToString(dtBorrado.Rows[0]["HoraBorradoAuto"]));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns false without writing when a required day count is empty, marking that box with
        /// the error provider. Otherwise it upserts every setting and returns true. Database
        /// exceptions propagate to btnAceptar_Click.
        /// </summary>
        private bool Guardar()
        {
            StringBuilder strSentencia = new StringBuilder();
            string strResul = string.Empty;

            bool intResul = false;
            try
            {
                // The days box is required only in days mode (status 1), and the auto box only
                // while the auto check box is ticked. If both are empty, the manual box is the one
                // flagged.
                if ((checkBorradoStatus == 1 && string.IsNullOrEmpty(txtAnterioresA.Text)) || (chbAnterioresAAuto.Checked && string.IsNullOrEmpty(txtAnterioresAAuto.Text)))
                {
                    strResul = GarbeLor.AccesoMensajes.ObtenerTraduccion("ValorNoValido");
                    if (checkBorradoStatus == 1 && string.IsNullOrEmpty(txtAnterioresA.Text))
                    {
                        error.SetError(txtAnterioresA, strResul);
                        txtAnterioresA.Select();
                    }
                    else
                    {
                        error.SetError(txtAnterioresAAuto, strResul);
                        txtAnterioresAAuto.Select();
                    }
                }
                else
                {
                    // Fechas
                    string fechaInicioFormatted = cdFechaInicio.Value.ToString("yyyy-MM-dd HH:mm:ss");
                    // Both range dates are saved in every mode as yyyy-MM-dd HH:mm:ss text, so the
                    // chosen range is kept even while days mode is active.
                    string fechaFinFormatted = cdFechaFin.Value.ToString("yyyy-MM-dd HH:mm:ss");

                    // Uses the current culture's long time pattern, and CargarPantalla reads it
                    // back with Convert.ToDateTime under the current culture.
                    string fechaHoraFormatted = dtpHoraBorrado.Value.ToLongTimeString();

                    string diasAuto = string.Empty;
                    int diasAutoValor;
                    // An empty or non-integer text becomes the unquoted SQL literal null; "30"
                    // becomes 30. The designer limits the box to three characters (MaxLength 3).
                    if (string.IsNullOrEmpty(txtAnterioresAAuto.Text) || !int.TryParse(txtAnterioresAAuto.Text, out diasAutoValor))
                    {
                        diasAuto = "null";
                    }
                    else
                    {
                        // Invariant culture keeps the number as plain digits for the SQL text.
                        diasAuto = diasAutoValor.ToString(CultureInfo.InvariantCulture);
                    }

                    string diasManual = string.Empty;
                    int diasManualValor;
                    if (string.IsNullOrEmpty(txtAnterioresA.Text) || !int.TryParse(txtAnterioresA.Text, out diasManualValor))
                    {
                        diasManual = "null";
                    }
                    else
                    {
                        diasManual = diasManualValor.ToString(CultureInfo.InvariantCulture);
                    }

                    // Indice is always 1, and ON DUPLICATE KEY UPDATE overwrites the columns of an
                    // existing row with the same key instead of failing. This keeps the single
                    // settings row that CargarPantalla reads.
                    strSentencia.Append("insert into dat_borrado_ventas (");
                    strSentencia.Append(" Indice, DiasBorradoVentasAuto, FechaBorradoInicio, FechaBorradoFin, DiasBorradoVentasManual, CheckBorradoManual, HoraBorradoAuto, CheckBorradoAuto) VALUES ");
                    // The ticked auto box is written as the text True or False, and
                    // checkBorradoStatus as -1, 0 or 1.
                    strSentencia.Append("(1," + diasAuto + ",'" + fechaInicioFormatted + "','" + fechaFinFormatted + "'," + diasManual + "," + checkBorradoStatus + ",'" + fechaHoraFormatted + "'," + chbAnterioresAAuto.Checked.ToString() + ")");
                    strSentencia.Append(" ON DUPLICATE KEY UPDATE DiasBorradoVentasAuto=VALUES(DiasBorradoVentasAuto), FechaBorradoInicio=VALUES(FechaBorradoInicio), FechaBorradoFin=VALUES(FechaBorradoFin), DiasBorradoVentasManual=VALUES(DiasBorradoVentasManual), CheckBorradoManual=VALUES(CheckBorradoManual), HoraBorradoAuto=VALUES(HoraBorradoAuto), CheckBorradoAuto=VALUES(CheckBorradoAuto) ;");

                    GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, strSentencia.ToString());

                    // Reached only when the statement above returned without an exception.
                    SolmeZo.FuncionesComunes.ActualizaValoresBorradoVentas();

                    intResul = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return intResul;
        }


        /// <summary>
        /// Translation runs before loading so that the labels are already set when the data
        /// arrives.
        /// </summary>
        private void FrmBorradoVentas_Load(object sender, System.EventArgs e)
        {
            this.TraducirPantalla();
            this.CargarPantalla();
        }

        /// <summary>
        /// Deletes at once according to checkBorradoStatus and does not save any settings. Each
        /// branch asks for confirmation, then reports success or failure from the boolean that
        /// FuncionesComunes returns.
        /// </summary>
        private void btnBorrar_Click(object sender, EventArgs e)
        {
            string strErrorMsg = string.Empty;
            error.SetError(cdFechaInicio, string.Empty);
            error.SetError(cdFechaFin, string.Empty);
            if (checkBorradoStatus == 0)
            {
                // Only the date part, in yyyy-MM-dd form, goes to the delete call. These Gregorian
                // strings are used for deletion even when the display strings below are converted.
                string fechaInicioFormatted = cdFechaInicio.Value.ToString("yyyy-MM-dd");
                string fechaFinFormatted = cdFechaFin.Value.ToString("yyyy-MM-dd");

                string fechaInicioFormattedCulture = fechaInicioFormatted;
                string fechaFinFormattedCulture = fechaFinFormatted;

                // Equal start and end values pass. The comparison includes the time of day, while
                // the strings sent on keep only the dates.
                if (cdFechaInicio.Value <= cdFechaFin.Value)
                {
                    // In Persian culture only the dates shown in the confirmation are converted to
                    // the Farsi calendar.
                    if (FuncionesGenerales.CulturaPersa)
                    {
                        fechaInicioFormattedCulture = FuncionesGenerales.PersianDateTime.ConvertToFarsi(cdFechaInicio.Value, "yyyy-MM-dd");
                        fechaFinFormattedCulture = FuncionesGenerales.PersianDateTime.ConvertToFarsi(cdFechaFin.Value, "yyyy-MM-dd");
                    }
                    if (CustomMessageBox.Show(
                        GarbeLor.AccesoMensajes.ObtenerTraduccion("seVanABorrarVentasEntre") +
                        " \"" + fechaInicioFormattedCulture + "\" " +
                        GarbeLor.AccesoMensajes.ObtenerTraduccion("_y") + " \" " + fechaFinFormattedCulture +
                        " \" \n" + GarbeLor.AccesoMensajes.ObtenerTraduccion("deseaContinuar") + "?",
                        GarbeLor.AccesoMensajes.ObtenerTraduccion("mnuBorradoVentas"),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        // A false result shows the error message with the same icon as success.
                        if(SolmeZo.FuncionesComunes.BorrarEntreDias(fechaInicioFormatted, fechaFinFormatted))
                        {
                            CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("borradoVentasOK"),
                            GarbeLor.AccesoMensajes.ObtenerTraduccion("mnuBorradoVentas"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("borradoVentasError"),
                            GarbeLor.AccesoMensajes.ObtenerTraduccion("mnuBorradoVentas"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    // A start later than the end marks the end date and puts focus on it.
                    strErrorMsg = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_FechaErronea");
                    error.SetError(cdFechaFin, strErrorMsg);
                    cdFechaFin.Select();
                }
            }
            else if(checkBorradoStatus == 1)
            {
                if (!string.IsNullOrEmpty(txtAnterioresA.Text))
                {

                    // The cutoff is the day count subtracted from now, with the date kept. For
                    // example, 30 entered on any day gives the date 30 days earlier as yyyy-MM-dd.
                    int dias = Convert.ToInt32(txtAnterioresA.Text);

                    DateTime fechaBorrar = DateTime.Now.AddDays(-dias);
                    string fechaBorrarFormatted = fechaBorrar.ToString("yyyy-MM-dd");

                    string fechaBorrarFormattedCulture = fechaBorrarFormatted;

                    if (FuncionesGenerales.CulturaPersa)
                    {
                        fechaBorrarFormattedCulture = FuncionesGenerales.PersianDateTime.ConvertToFarsi(fechaBorrar, "yyyy-MM-dd");
                    }

                    if (CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("seVanABorrar") + " \" " + fechaBorrarFormattedCulture + " \" \n" + GarbeLor.AccesoMensajes.ObtenerTraduccion("deseaContinuar") + "?",
                        GarbeLor.AccesoMensajes.ObtenerTraduccion("mnuBorradoVentas"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        // Passes the Gregorian cutoff string, not the Farsi one shown to the user.
                        if(SolmeZo.FuncionesComunes.BorrarAnterioresA(fechaBorrarFormatted))
                        {
                            CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("borradoVentasOK"),
                            GarbeLor.AccesoMensajes.ObtenerTraduccion("mnuBorradoVentas"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("borradoVentasError"),
                            GarbeLor.AccesoMensajes.ObtenerTraduccion("mnuBorradoVentas"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    strErrorMsg = GarbeLor.AccesoMensajes.ObtenerTraduccion("ValorNoValido");
                    error.SetError(txtAnterioresA, strErrorMsg);
                    txtAnterioresA.Select();
                }
            }
        }

        /// <summary>
        /// Guardar has already written the settings before the confirmation appears. Cancelling the
        /// confirmation therefore keeps the saved settings and leaves the form open.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                if (Guardar())
                {
                    // The confirmation appears only when auto purge is enabled with a day count.
                    // Otherwise a successful save closes the form at once.
                    if (chbAnterioresAAuto.Checked && !string.IsNullOrEmpty(txtAnterioresAAuto.Text))
                    {
                        // The translated text uses * as the placeholder for the quoted day count
                        // and [ for the quoted short time.
                        if (CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("seBorraranTodosDiasVentas").Replace("*", " \"" + txtAnterioresAAuto.Text + "\" ").Replace("[", " \"" + dtpHoraBorrado.Value.ToShortTimeString() + "\"") + "\n",
                        GarbeLor.AccesoMensajes.ObtenerTraduccion("mnuBorradoVentas"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            // Setting DialogResult on the modal form closes it with OK.
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                    }
                    else
                    {
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Shared by both radio buttons, so it runs for the one being unchecked too; the branch
        /// follows whichever is checked now. Only switching to range mode clears the days box
        /// error, and it disables the inputs of the unused mode.
        /// </summary>
        private void rbt_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtEntre.Checked)
            {
                checkBorradoStatus = 0;
                txtAnterioresA.Enabled = false;
                cdFechaInicio.Enabled = true;
                cdFechaFin.Enabled = true;
                error.SetError(txtAnterioresA, string.Empty);
            }
            else if(rbtAnterioresA.Checked)
            {
                checkBorradoStatus = 1;
                cdFechaInicio.Enabled = false;
                cdFechaFin.Enabled = false;
                txtAnterioresA.Enabled = true;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, so a click closes the form
            // with Cancel either way.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void txtAnterioresA_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        private void txtAnterioresAAuto_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        /// <summary>
        /// Unticking disables the auto days box and clears its error, so a stale error mark does
        /// not remain on a disabled box.
        /// </summary>
        private void chbAnterioresAAuto_CheckedChanged(object sender, EventArgs e)
        {
            if(chbAnterioresAAuto.Checked)
            {
                txtAnterioresAAuto.Enabled = true;
            }
            else
            {
                txtAnterioresAAuto.Enabled = false;
                error.SetError(txtAnterioresAAuto, string.Empty);
            }
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's component container is disposed here; the controls are released
			// by base.Dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.gBorradoManual = new System.Windows.Forms.GroupBox();
            this.btnBorrar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cdFechaFin = new Mantenimientos.Controls.CustomDate();
            this.cdFechaInicio = new Mantenimientos.Controls.CustomDate();
            this.lblInicio = new System.Windows.Forms.Label();
            this.lblFin = new System.Windows.Forms.Label();
            this.lblDias = new System.Windows.Forms.Label();
            this.txtAnterioresA = new System.Windows.Forms.TextBox();
            this.rbtAnterioresA = new System.Windows.Forms.RadioButton();
            this.rbtEntre = new System.Windows.Forms.RadioButton();
            this.gBorradoAuto = new System.Windows.Forms.GroupBox();
            this.chbAnterioresAAuto = new System.Windows.Forms.CheckBox();
            this.lblHora = new System.Windows.Forms.Label();
            this.dtpHoraBorrado = new System.Windows.Forms.DateTimePicker();
            this.lblHoraBorradoAuto = new System.Windows.Forms.Label();
            this.lblDiasAuto = new System.Windows.Forms.Label();
            this.txtAnterioresAAuto = new System.Windows.Forms.TextBox();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.gBorradoManual.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gBorradoAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackgroundImage = global::Mantenimientos.Properties.Resources.RojoTecla40x40;
            this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = global::Mantenimientos.Properties.Resources.ACruzBlanca27x27;
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(687, 460);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(40, 40);
            this.btnCancelar.TabIndex = 39;
            this.btnCancelar.Tag = "F";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = global::Mantenimientos.Properties.Resources.AzulTecla80x40;
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Image = global::Mantenimientos.Properties.Resources.OkBlanco;
            this.btnAceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAceptar.Location = new System.Drawing.Point(641, 460);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 38;
            this.btnAceptar.Tag = "F";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(739, 46);
            this.lblTitulo.TabIndex = 40;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Borrado Ventas";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gBorradoManual
            // 
            this.gBorradoManual.Controls.Add(this.btnBorrar);
            this.gBorradoManual.Controls.Add(this.groupBox1);
            this.gBorradoManual.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gBorradoManual.Location = new System.Drawing.Point(12, 57);
            this.gBorradoManual.Name = "gBorradoManual";
            this.gBorradoManual.Size = new System.Drawing.Size(715, 222);
            this.gBorradoManual.TabIndex = 41;
            this.gBorradoManual.TabStop = false;
            this.gBorradoManual.Text = "Borrado Manual";
            // 
            // btnBorrar
            // 
            this.btnBorrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBorrar.Location = new System.Drawing.Point(585, 94);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(112, 50);
            this.btnBorrar.TabIndex = 8;
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.UseVisualStyleBackColor = true;
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cdFechaFin);
            this.groupBox1.Controls.Add(this.cdFechaInicio);
            this.groupBox1.Controls.Add(this.lblInicio);
            this.groupBox1.Controls.Add(this.lblFin);
            this.groupBox1.Controls.Add(this.lblDias);
            this.groupBox1.Controls.Add(this.txtAnterioresA);
            this.groupBox1.Controls.Add(this.rbtAnterioresA);
            this.groupBox1.Controls.Add(this.rbtEntre);
            this.groupBox1.Location = new System.Drawing.Point(16, 22);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(546, 181);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // cdFechaFin
            // 
            this.cdFechaFin.BackColor = System.Drawing.Color.Transparent;
            this.cdFechaFin.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.cdFechaFin.Location = new System.Drawing.Point(291, 68);
            this.cdFechaFin.Name = "cdFechaFin";
            this.cdFechaFin.Size = new System.Drawing.Size(151, 32);
            this.cdFechaFin.TabIndex = 0;
            this.cdFechaFin.Value = new System.DateTime(0L);
            // 
            // cdFechaInicio
            // 
            this.cdFechaInicio.BackColor = System.Drawing.Color.Transparent;
            this.cdFechaInicio.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.cdFechaInicio.Location = new System.Drawing.Point(291, 31);
            this.cdFechaInicio.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cdFechaInicio.Name = "cdFechaInicio";
            this.cdFechaInicio.Size = new System.Drawing.Size(151, 31);
            this.cdFechaInicio.TabIndex = 1;
            this.cdFechaInicio.Value = new System.DateTime(0L);
            // 
            // lblInicio
            // 
            this.lblInicio.AutoSize = true;
            this.lblInicio.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblInicio.Location = new System.Drawing.Point(165, 34);
            this.lblInicio.Name = "lblInicio";
            this.lblInicio.Size = new System.Drawing.Size(70, 24);
            this.lblInicio.TabIndex = 14;
            this.lblInicio.Text = "Inicio:";
            // 
            // lblFin
            // 
            this.lblFin.AutoSize = true;
            this.lblFin.Location = new System.Drawing.Point(165, 72);
            this.lblFin.Name = "lblFin";
            this.lblFin.Size = new System.Drawing.Size(48, 24);
            this.lblFin.TabIndex = 13;
            this.lblFin.Text = "Fin:";
            // 
            // lblDias
            // 
            this.lblDias.AutoSize = true;
            this.lblDias.Location = new System.Drawing.Point(461, 132);
            this.lblDias.Name = "lblDias";
            this.lblDias.Size = new System.Drawing.Size(52, 24);
            this.lblDias.TabIndex = 12;
            this.lblDias.Text = "días";
            // 
            // txtAnterioresA
            // 
            this.txtAnterioresA.Location = new System.Drawing.Point(291, 128);
            this.txtAnterioresA.MaxLength = 3;
            this.txtAnterioresA.Name = "txtAnterioresA";
            this.txtAnterioresA.Size = new System.Drawing.Size(151, 32);
            this.txtAnterioresA.TabIndex = 11;
            this.txtAnterioresA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAnterioresA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAnterioresA_KeyPress);
            // 
            // rbtAnterioresA
            // 
            this.rbtAnterioresA.AutoSize = true;
            this.rbtAnterioresA.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.rbtAnterioresA.Location = new System.Drawing.Point(17, 130);
            this.rbtAnterioresA.Name = "rbtAnterioresA";
            this.rbtAnterioresA.Size = new System.Drawing.Size(158, 28);
            this.rbtAnterioresA.TabIndex = 8;
            this.rbtAnterioresA.TabStop = true;
            this.rbtAnterioresA.Text = "Anteriores a:";
            this.rbtAnterioresA.UseVisualStyleBackColor = true;
            this.rbtAnterioresA.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            // 
            // rbtEntre
            // 
            this.rbtEntre.AutoSize = true;
            this.rbtEntre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.rbtEntre.Location = new System.Drawing.Point(17, 50);
            this.rbtEntre.Name = "rbtEntre";
            this.rbtEntre.Size = new System.Drawing.Size(82, 28);
            this.rbtEntre.TabIndex = 7;
            this.rbtEntre.TabStop = true;
            this.rbtEntre.Text = "Entre";
            this.rbtEntre.UseVisualStyleBackColor = true;
            this.rbtEntre.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            // 
            // gBorradoAuto
            // 
            this.gBorradoAuto.Controls.Add(this.chbAnterioresAAuto);
            this.gBorradoAuto.Controls.Add(this.lblHora);
            this.gBorradoAuto.Controls.Add(this.dtpHoraBorrado);
            this.gBorradoAuto.Controls.Add(this.lblHoraBorradoAuto);
            this.gBorradoAuto.Controls.Add(this.lblDiasAuto);
            this.gBorradoAuto.Controls.Add(this.txtAnterioresAAuto);
            this.gBorradoAuto.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gBorradoAuto.Location = new System.Drawing.Point(12, 289);
            this.gBorradoAuto.Name = "gBorradoAuto";
            this.gBorradoAuto.Size = new System.Drawing.Size(715, 153);
            this.gBorradoAuto.TabIndex = 42;
            this.gBorradoAuto.TabStop = false;
            this.gBorradoAuto.Text = "Borrado Automático";
            // 
            // chbAnterioresAAuto
            // 
            this.chbAnterioresAAuto.AutoSize = true;
            this.chbAnterioresAAuto.Location = new System.Drawing.Point(33, 47);
            this.chbAnterioresAAuto.Name = "chbAnterioresAAuto";
            this.chbAnterioresAAuto.Size = new System.Drawing.Size(159, 28);
            this.chbAnterioresAAuto.TabIndex = 20;
            this.chbAnterioresAAuto.Text = "Anteriores a:";
            this.chbAnterioresAAuto.UseVisualStyleBackColor = true;
            this.chbAnterioresAAuto.CheckedChanged += new System.EventHandler(this.chbAnterioresAAuto_CheckedChanged);
            // 
            // lblHora
            // 
            this.lblHora.AutoSize = true;
            this.lblHora.Location = new System.Drawing.Point(477, 105);
            this.lblHora.Name = "lblHora";
            this.lblHora.Size = new System.Drawing.Size(68, 24);
            this.lblHora.TabIndex = 18;
            this.lblHora.Text = "horas";
            // 
            // dtpHoraBorrado
            // 
            this.dtpHoraBorrado.CustomFormat = "HH:mm";
            this.dtpHoraBorrado.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHoraBorrado.Location = new System.Drawing.Point(307, 97);
            this.dtpHoraBorrado.Name = "dtpHoraBorrado";
            this.dtpHoraBorrado.ShowUpDown = true;
            this.dtpHoraBorrado.Size = new System.Drawing.Size(151, 32);
            this.dtpHoraBorrado.TabIndex = 17;
            // 
            // lblHoraBorradoAuto
            // 
            this.lblHoraBorradoAuto.AutoSize = true;
            this.lblHoraBorradoAuto.Location = new System.Drawing.Point(49, 105);
            this.lblHoraBorradoAuto.Name = "lblHoraBorradoAuto";
            this.lblHoraBorradoAuto.Size = new System.Drawing.Size(181, 24);
            this.lblHoraBorradoAuto.TabIndex = 16;
            this.lblHoraBorradoAuto.Text = "Hora de borrado:";
            // 
            // lblDiasAuto
            // 
            this.lblDiasAuto.AutoSize = true;
            this.lblDiasAuto.Location = new System.Drawing.Point(477, 49);
            this.lblDiasAuto.Name = "lblDiasAuto";
            this.lblDiasAuto.Size = new System.Drawing.Size(52, 24);
            this.lblDiasAuto.TabIndex = 14;
            this.lblDiasAuto.Text = "días";
            // 
            // txtAnterioresAAuto
            // 
            this.txtAnterioresAAuto.Location = new System.Drawing.Point(307, 45);
            this.txtAnterioresAAuto.MaxLength = 3;
            this.txtAnterioresAAuto.Name = "txtAnterioresAAuto";
            this.txtAnterioresAAuto.Size = new System.Drawing.Size(151, 32);
            this.txtAnterioresAAuto.TabIndex = 13;
            this.txtAnterioresAAuto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAnterioresAAuto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAnterioresAAuto_KeyPress);
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // FrmBorradoVentas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(739, 512);
            this.ControlBox = false;
            this.Controls.Add(this.gBorradoAuto);
            this.Controls.Add(this.gBorradoManual);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmBorradoVentas";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmBorradoVentas_Load);
            this.gBorradoManual.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gBorradoAuto.ResumeLayout(false);
            this.gBorradoAuto.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
