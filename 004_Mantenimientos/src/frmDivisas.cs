/*
 * Lets staff maintain currency rows: a code, name, symbol, exchange rate and an active slot of 0,
 * 1 or 2. The form is a detail screen whose overridden hooks the base form drives. VincularDatos
 * ties every control to one BindingSource over the DataSet table, and CargarOtrosDatos fills the
 * active-slot list that the combo's binding relies on. ObtenerSelect turns the filled fields into
 * a search filter, and ValidarDatos checks an insert or edit against the loaded rows and the
 * database. CalcularDatos proposes code 8 or 9 for new rows, and the Otras* hooks write one
 * pending change per scale into dat_divisas_t_b.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using GarbeLor;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Mantenimientos
{
    public partial class frmDivisas : SolmeZo.frmHijoDetalle
    {
        private GroupBox groupBox1;
        private TextBox txtIdDivisa;
        private Label lblIdDivisa;
        private Label lblCambio;
        private Label lblSimbolo;
        private Label lblNombre;
        private TextBox txtNombre;
        private TextBox txtSimbolo;
        private Resizer.FormResizer formResizer;
        private Label lblDivisaActiva;
        private ComboBox cboDivisaActiva;
        /// <summary>
        /// DevExpress editor for the exchange rate; the designer gives it a numeric mask "##0.000",
        /// so three decimals are entered.
        /// </summary>
        private TextEdit txeCambio;



        #region Constructores
        /// <summary>
        /// Builds only the controls; no operation, DataSet, adapter or table reaches the base form.
        /// </summary>
        public frmDivisas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the operation name, DataSet, adapter, table name and current row index to the base
        /// form before the controls are built.
        /// </summary>
        public frmDivisas(string Operacion,
                          DataSet ds,
                          System.Data.Common.DbDataAdapter da,
                          string tabla,
                          int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as the row-index constructor, but the base form receives the grid view in place of
        /// a row index.
        /// </summary>
        public frmDivisas(string Operacion,
                          DataSet ds, 
                          System.Data.Common.DbDataAdapter da, 
                          string tabla, 
                          GridView vista):base(Operacion, ds, da, tabla, vista)
        {
            this.InitializeComponent();
        }

        #endregion

        #region Interace

        /// <summary>
        /// Each label is the translation of tablaPantalla plus a suffix, followed by the
        /// translation of key "dosPuntos"; with a table named dat_divisas the name label uses key
        /// "dat_divisas_Nombre".
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla+"_Titulo");
            lblIdDivisa.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdDivisa") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblNombre.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Nombre") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblSimbolo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Simbolo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCambio.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Cambio") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblDivisaActiva.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_DivisaActiva") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }

        /// <summary>
        /// All controls bind to the single BindingSource bmb, so they move together to whatever row
        /// bmb is positioned on.
        /// </summary>
        public override void VincularDatos()
        {
            this.bmb = new BindingSource();
            this.bmb.DataSource = dsPantalla;
            this.bmb.DataMember = this.tablaPantalla;

            //// Identificador
            
            this.txtIdDivisa.DataBindings.Add("Text", bmb, "IdDivisa");

            //// Nombre
           
            this.txtNombre.DataBindings.Add("Text", bmb, "Nombre");

            //// Simbolo
            
            this.txtSimbolo.DataBindings.Add("Text", bmb, "Simbolo");

            //// Cambio
            
            dsPantalla.Tables[tablaPantalla].Columns["Cambio"].DefaultValue = "0,000";
            // New rows start with a Cambio of "0,000". The Parse handler runs when the edited text
            // is written back to the row, so the column receives ParseDecimalx3's converted value
            // rather than the raw text.
            this.txeCambio.DataBindings.Add("Text", bmb, "Cambio").Parse += new ConvertEventHandler(this.ParseDecimalx3);

            ////Divisa activa
            
            dsPantalla.Tables[tablaPantalla].Columns["DivisaActiva"].DefaultValue = 0;
            // The combo binds SelectedValue, so a row's DivisaActiva maps to an item only after
            // CargarOtrosDatos has set ValueMember and DataSource; the default 0 corresponds to
            // the "0" item.
            this.cboDivisaActiva.DataBindings.Add("SelectedValue", bmb, "DivisaActiva");
        }

        /// <summary>
        /// Builds a filter from every non-empty field, joined with " AND ". Numeric fields use type
        /// "Numero" and text fields use "Texto". For example, Nombre "Eur" plus Simbolo "E" gives
        /// ConstruirLike(Nombre) + " AND " + ConstruirLike(Simbolo).
        /// </summary>
        public override string ObtenerSelect()
        {
            string select = String.Empty;
            //// Si introducimos el identificador
            if (txtIdDivisa.Text != "")
            {
                ////Si la cadena esta vacía
                if (String.IsNullOrEmpty(select) == true)
                {
                    // IdDivisa is the first field checked, so this branch always applies when a
                    // code is typed.
                    select = ConstruirLike("IdDivisa", txtIdDivisa.Text, "Numero");
                }
                else if (ConstruirLike("IdDivisa", txtIdDivisa.Text, "Numero") != string.Empty)
                {
                    //// Si contiene algo, añadimos el AND
                    select = select + " AND " + ConstruirLike("IdDivisa", txtIdDivisa.Text, "Numero");
                }
            }

            //// Si introducimos el nombre
            if (txtNombre.Text != "")
            {
                ////Si la cadena esta vacía
                if (String.IsNullOrEmpty(select) == true)
                {
                    select = ConstruirLike("Nombre", txtNombre.Text, "Texto");
                }
                else
                {
                    ////Si contiene algo, añadimos el AND
                    select = select + " AND " + ConstruirLike("Nombre", txtNombre.Text, "Texto");
                }
            }

            //// Si introducimos el simbolo
            if (txtSimbolo.Text != "")
            {
                ////Si la cadena esta vacía
                if (String.IsNullOrEmpty(select) == true)
                {
                    select = ConstruirLike("Simbolo", txtSimbolo.Text, "Texto");
                }
                else
                {
                    ////Si contiene algo, añadimos el AND
                    select = select + " AND " + ConstruirLike("Simbolo", txtSimbolo.Text, "Texto");
                }
            }

            ////Si introducimos el Cambio
            if (txeCambio.Text != "")
            {
                ////Si la cadena esta vacía
                if (String.IsNullOrEmpty(select) == true)
                {
                    // For the numeric rate, the AND is appended only when ConstruirLike returns
                    // text, so an unusable value adds nothing instead of leaving a dangling " AND
                    // ".
                    select = ConstruirLike("Cambio", txeCambio.Text, "Numero");
                }
                else if (ConstruirLike("Cambio", txeCambio.Text, "Numero") != string.Empty)
                {
                    ////Si contiene algo, añadimos el AND
                    select = select + " AND " + ConstruirLike("Cambio", txeCambio.Text, "Numero");
                }
            }

            ////Si introducimos el Divisa activa
            if (Convert.ToString(cboDivisaActiva.SelectedValue) != "")
            {
                ////Si la cadena esta vacía
                if (String.IsNullOrEmpty(select) == true)
                {
                    // Convert.ToString turns a null SelectedValue into an empty string, so an
                    // unselected combo adds no condition. Choosing the "No" item (value "0") does
                    // filter on DivisaActiva 0.
                    select = ConstruirLike("DivisaActiva", Convert.ToString(cboDivisaActiva.SelectedValue), "Numero");
                }
                else
                {
                    ////Si contiene algo, añadimos el AND
                    select = select + " AND " + ConstruirLike("DivisaActiva", Convert.ToString(cboDivisaActiva.SelectedValue), "Numero");
                }
            }

            // Returns an empty string when no field is filled.
            return select;
        }

        /// <summary>
        /// Validar datos en insercion y modificacion.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            // Stays true unless some check fails; only "Alta" and "Modificacion" run checks, so
            // any other operation passes.
            bool salida = true;
            try
            {
                string errores = string.Empty;

                // Clears marks from an earlier attempt so that only the current failure is
                // flagged.
                error.SetError(txtIdDivisa, string.Empty);
                error.SetError(txtSimbolo, string.Empty);
                error.SetError(txeCambio, string.Empty);
                error.SetError(cboDivisaActiva, string.Empty);


                // Checks run as an if/else chain, so only the first failure in order is reported:
                // code, duplicate code (Alta only), symbol, rate, then active slot. Nombre is
                // never required.
                switch (Operacion)
                {
                    case "Alta":



                        // Validamos si esta rellena la clave.
                        if (String.IsNullOrEmpty(this.txtIdDivisa.Text))
                        {
                            // errores first holds the short text for the field's error icon; the
                            // next line replaces it with the longer message naming the field,
                            // which is what the dialog shows.
                            errores = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdDivisa, errores);
                            errores = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_divisas_IdDivisa"));
                            this.txtIdDivisa.Focus();
                            salida = false;
                        }
                        //// validacion identificador
                        else
                        {
                            ////Comprobamos que no existe en el DataSet dsPantalla.
                            string select = "IdDivisa =" + this.txtIdDivisa.Text;
                            // Only rows already loaded into dsPantalla's table are compared. A
                            // code of 8 becomes the filter "IdDivisa =8", and any match rejects
                            // the insert.
                            DataRow[] fila = dsPantalla.Tables[tablaPantalla].Select(select);
                            if (fila.Length > 0)
                            {
                                errores = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                error.SetError(txtIdDivisa, errores);
                                this.txtIdDivisa.Focus();
                                salida = false;
                            }

                                //Validamos si esta relleno el simbolo.
                            else if (String.IsNullOrEmpty(this.txtSimbolo.Text))
                            {
                                // Same two-step message pattern as for the code: a short icon
                                // text, then the full message for the dialog.
                                errores = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                error.SetError(txtSimbolo, errores);
                                errores = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_divisas_Simbolo"));
                                this.txtSimbolo.Focus();
                                salida = false;
                            }
                            //Comprobar el campo Cambio
                            else if (String.IsNullOrEmpty(this.txeCambio.Text))
                            {
                                // The rate is required as text; "0,000" from the column default
                                // counts as filled.
                                errores = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                error.SetError(txeCambio, errores);
                                errores = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_divisas_Cambio"));
                                this.txeCambio.Focus();
                                salida = false;
                            }

                            //comprobar Divisa
                            else
                            {
                                // Slot 1 may belong to only one currency per company, so any
                                // existing row with DivisaActiva=1 for Globales.IdEmpresa rejects
                                // the insert.
                                if (Convert.ToString(cboDivisaActiva.SelectedValue) == "1")
                                {
                                    //Comprobamos que no este repetido el valor de Divisa.
                                    String SQL = "SELECT COUNT(*) FROM dat_divisas WHERE IdEmpresa="
                                        + GarbeLor.Globales.IdEmpresa
                                        + " AND DivisaActiva=1 ";
                                    int numero = 0;
                                    // If the scalar is null or not an integer, TryParse leaves
                                    // numero at 0 and the check passes.
                                    int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SQL)), out numero);
                                    if (numero > 0)
                                    {
                                        errores = AccesoMensajes.ObtenerTraduccion("yaExisteOtraDivisaActiva");
                                        error.SetError(cboDivisaActiva, errores);
                                        this.cboDivisaActiva.Focus();
                                        salida = false;
                                    }
                                }
                                // Same rule for slot 2. The combo holds one value, so at most one
                                // of these two queries runs; slot 0 runs neither.
                                if (Convert.ToString(cboDivisaActiva.SelectedValue) == "2")
                                {
                                    //Comprobamos que no este repetido el valor de Divisa.
                                    String SQL = "SELECT COUNT(*) FROM dat_divisas WHERE IdEmpresa="
                                        + GarbeLor.Globales.IdEmpresa
                                        + " AND DivisaActiva=2 ";
                                    int numero = 0;
                                    int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SQL)), out numero);
                                    if (numero > 0)
                                    {
                                        errores = AccesoMensajes.ObtenerTraduccion("yaExisteOtraDivisaActiva");
                                        error.SetError(cboDivisaActiva, errores);
                                        this.cboDivisaActiva.Focus();
                                        salida = false;
                                    }
                                }
                            }
                        }
                        break;

                    // Runs the same checks as Alta except the duplicate-code test, because the row
                    // being edited already holds its code.
                    case "Modificacion":
                        if (String.IsNullOrEmpty(this.txtIdDivisa.Text))
                        {
                            errores = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdDivisa, errores);
                            errores = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_divisas_IdDivisa"));
                            this.txtIdDivisa.Focus();
                            salida = false;
                        }

                        // Validamos que esta el simbolo
                        else if (String.IsNullOrEmpty(this.txtSimbolo.Text))
                        {
                            errores = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtSimbolo, errores);
                            errores = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_divisas_Simbolo"));
                            this.txtSimbolo.Focus();
                            salida = false;
                        }

                        //Comprobar el campo Cambio
                        else if (String.IsNullOrEmpty(this.txeCambio.Text))
                        {
                            errores = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txeCambio, errores);
                            errores = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_divisas_Cambio"));
                            this.txeCambio.Focus();
                            salida = false;
                        }

                        //comprobar Divisa
                        else
                        {

                            // The row being edited is excluded by IdDivisa, so keeping its own
                            // slot is not a conflict. For example, if currency 3 already holds
                            // slot 1 and is saved again with slot 1, the count excludes 3, gives 0
                            // and passes.
                            if (Convert.ToString(cboDivisaActiva.SelectedValue) == "1")
                            {
                                //Comprobamos que no este repetido el valor de Divisa.
                                String SQLD = "SELECT COUNT(*) FROM dat_divisas WHERE IdEmpresa="
                                    + GarbeLor.Globales.IdEmpresa
                                    + " AND DivisaActiva=1 AND IdDivisa!='"
                                    + Escapar(this.txtIdDivisa.Text) + "'";
                                int numeroD = 0;
                                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SQLD)), out numeroD);
                                if (numeroD > 0)
                                {
                                    errores = AccesoMensajes.ObtenerTraduccion("yaExisteOtraDivisaActiva");
                                    error.SetError(cboDivisaActiva, errores);
                                    this.cboDivisaActiva.Focus();
                                    salida = false;
                                }
                            }
                            // Same exclusion for slot 2.
                            if (Convert.ToString(cboDivisaActiva.SelectedValue) == "2")
                            {
                                //Comprobamos que no este repetido el valor de Divisa.
                                String SQL = "SELECT COUNT(*) FROM dat_divisas WHERE IdEmpresa="
                                    + GarbeLor.Globales.IdEmpresa
                                    + " AND DivisaActiva=2 AND IdDivisa!='"
                                    + Escapar(this.txtIdDivisa.Text) + "'";
                                int numero = 0;
                                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SQL)), out numero);
                                if (numero > 0)
                                {
                                    errores = AccesoMensajes.ObtenerTraduccion("yaExisteOtraDivisaActiva");
                                    error.SetError(cboDivisaActiva, errores);
                                    this.cboDivisaActiva.Focus();
                                    salida = false;
                                }
                            }
                        }
                        break;
                }
                ////mostramos los posibles errores
                if (!String.IsNullOrEmpty(errores))
                {
                    // Every failing branch sets errores, so each failure ends with one error
                    // dialog in addition to the field's icon.
                    GarbeLor.CustomMessageBox.Show(errores, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                // Rethrows any failure, including a failed database count, to the caller.
                throw e;
            }
            return salida;
        }

        /// <summary>
        /// Vacia los errores
        /// </summary>
        public override void vaciarErrores()
        {
            // Clears the same four controls that ValidarDatos marks; txtNombre never receives a
            // mark, so it is not cleared.
            error.SetError(txtIdDivisa, String.Empty);
            error.SetError(txtSimbolo, String.Empty);
            error.SetError(txeCambio, String.Empty);
            error.SetError(cboDivisaActiva, String.Empty);
        }

        /// <summary>
        /// Calcular un código libre de la Divisa en los dat_divisas.
        /// </summary>
        public override void CalcularDatos()
        {
            // Acts only for "Alta" and "Copiar"; an edit keeps its existing code.
            try
            {
                string operacion = this.OperacionPantalla;
                if (operacion == "Alta" || operacion == "Copiar")
                {
                    // The query has no IdEmpresa condition, so codes used by any company count as
                    // taken.
                    DataSet dsDivisa = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, "SELECT DISTINCT(IdDivisa) FROM dat_divisas");
                    DataTable dtDivisa = dsDivisa.Tables[0];
                    int cont = -1;

                    // Only 8 and 9 are offered, and the first free one wins. If 8 is used and 9 is
                    // not, cont becomes 9; if both are used, cont stays -1.
                    for (int i = 8; i <= 9; i++)
                    {
                        if (dtDivisa.Select("IdDivisa=" + i).Length == 0)
                        {
                            cont = i;
                            break;
                        }
                    }
                    // The text is set before the check, so when no code is free the box shows -1
                    // as the exception is raised.
                    this.txtIdDivisa.Text = Convert.ToString(cont);

                    if (cont < 0)
                    {
                        throw new SinCodigosLibresException();
                    }
                }
            }
            catch (Exception e)
            {
                // Rethrows SinCodigosLibresException or a query failure to the caller.
                throw e;
            }
        }

        /// <summary>
        /// Cargamos los controles especificos del formulario
        /// </summary>
        public override void CargarOtrosDatos()
        {
            // Builds an in-memory list for the active-slot combo: value "0" shown as the
            // translation of "No", and values "1" and "2" shown as themselves.
            try
            {
                DataSet ds = new DataSet();
                ds.Tables.Add(new DataTable());
                ds.Tables[0].Columns.Add(new DataColumn("IdDivisaActiva"));
                ds.Tables[0].Columns.Add(new DataColumn("DivisaActiva"));

                DataRow nuevaFila = ds.Tables[0].NewRow();
                nuevaFila[0] = "0";
                nuevaFila[1] = GarbeLor.AccesoMensajes.ObtenerTraduccion("No");
                ds.Tables[0].Rows.Add(nuevaFila);

                nuevaFila = ds.Tables[0].NewRow();
                nuevaFila[0] = "1";
                nuevaFila[1] = "1";
                ds.Tables[0].Rows.Add(nuevaFila);

                nuevaFila = ds.Tables[0].NewRow();
                nuevaFila[0] = "2";
                nuevaFila[1] = "2";
                ds.Tables[0].Rows.Add(nuevaFila);

                // ValueMember and DisplayMember are set before DataSource, so the binding set up
                // in VincularDatos resolves values against IdDivisaActiva from the start.
                cboDivisaActiva.ValueMember = ds.Tables[0].Columns["IdDivisaActiva"].ToString();
                cboDivisaActiva.DisplayMember = ds.Tables[0].Columns["DivisaActiva"].ToString();
                cboDivisaActiva.DataSource = ds.Tables[0];
            }
            catch (GarbeLor.AbrirConexionException ace)
            {
                // Rethrows only AbrirConexionException; other exceptions pass up unchanged.
                throw ace;
            }
        }

        /// <summary>
        /// When editing a row whose IdDivisa is 0 to 7, the name and symbol are locked while the
        /// rate and active slot stay editable. CalcularDatos hands out only 8 or 9, so new
        /// currencies never fall in this locked range.
        /// </summary>
        public override void BloquearClaves()
        {
            string operacion = this.OperacionPantalla;
            if (operacion == "Modificacion")
            {
                // Reads the row at filaActualPantalla in the DataSet table directly, not bmb's
                // current position.
                if (Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdDivisa"]) == "0" ||
                    Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdDivisa"]) == "1" ||
                    Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdDivisa"]) == "2" ||
                    Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdDivisa"]) == "3" ||
                    Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdDivisa"]) == "4" ||
                    Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdDivisa"]) == "5" ||
                    Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdDivisa"]) == "6" ||
                    Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdDivisa"]) == "7")
                {
                    this.txtSimbolo.Enabled = false;
                    this.txtNombre.Enabled = false;
                }
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// The designer wires this handler to KeyPress on both txtIdDivisa and txeCambio.
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        /// <summary>
        /// The limit of 20 equals txtNombre's designer MaxLength.
        /// </summary>
        private void txtNombre_TextChanged(object sender, EventArgs e)
        {
            Saco.AsignarMaxLegth(sender, e, 20);
        }

        /// <summary>
        /// The limit of 7 equals txtSimbolo's designer MaxLength.
        /// </summary>
        private void txtSimbolo_TextChanged(object sender, EventArgs e)
        {
            Saco.AsignarMaxLegth(sender, e, 7);
        }

        #endregion

        /// <summary>
        /// Escapa un valor de texto para incluirlo en una sentencia SQL.
        /// </summary>
        private static string Escapar(string valor)
        {
            // A null value becomes an empty string; any other value goes through
            // MySqlHelper.EscapeString before being placed inside single quotes in the statements
            // below.
            return valor == null ? string.Empty : MySql.Data.MySqlClient.MySqlHelper.EscapeString(valor);
        }

        /// <summary>
        /// Queues the new currency for every scale: one row in dat_divisas_t_b per row of
        /// dat_balanza, carrying the currency code, company, IdTienda, IdBalanza, the literal '1',
        /// operation 'A', the user name and the current time.
        /// </summary>
        public override void OtrasInserciones()
        {
            try
            {
                string sqlInsertDivisa = string.Empty;
                // Scales whose Modificado is 1 and whose Operacion is 'B' are skipped. When the
                // key already exists, only Operacion, Modificado and TimeStamp are overwritten, so
                // repeated saves refresh the pending entry instead of failing.
                sqlInsertDivisa = "INSERT INTO dat_divisas_t_b SELECT '" + Escapar(this.txtIdDivisa.Text) +
                                    "', '" + GarbeLor.Globales.IdEmpresa + "', IdTienda, IdBalanza, '1', 'A', " +
                                    "'" + Escapar(GarbeLor.Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza " +
                                    "WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') " +
                                    "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), " +
                                    "Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                // Runs as a single statement, so all scales are queued by one INSERT ... SELECT.
                GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, sqlInsertDivisa);
            }
            catch (GarbeLor.AbrirConexionException ace)
            {
                throw ace;
            }
        }

        /// <summary>
        /// Queues exactly the same 'A' rows as an insert, so scales receive an edit the same way as
        /// an addition. There is no catch here; failures reach the caller directly.
        /// </summary>
        public override void OtrasActualizaciones()
        {
            string sqlInsertDivisa = "INSERT INTO dat_divisas_t_b SELECT '" + Escapar(this.txtIdDivisa.Text) + "', '" + GarbeLor.Globales.IdEmpresa + "', IdTienda, IdBalanza, '1', 'A', " +
                                        "'" + Escapar(GarbeLor.Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza " +
                                        "WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') " +
                                        "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), " +
                                        "Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

            GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, sqlInsertDivisa);
        }

        /// <summary>
        /// Queues operation 'B' for every scale with the same selection and duplicate-key rules as
        /// the insert. It uses txtIdDivisa's text, so the bound row's code must still be on screen
        /// when this runs.
        /// </summary>
        public override void OtrosBorrados()
        {
            try
            {
                string sqlInsertDivisa = "INSERT INTO dat_divisas_t_b SELECT '" + Escapar(this.txtIdDivisa.Text) + "', '" + GarbeLor.Globales.IdEmpresa + "', IdTienda, IdBalanza, '1', 'B', " +
                                    "'" + Escapar(GarbeLor.Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza " +
                                    "WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') " +
                                    "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), " +
                                    "Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

                GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, sqlInsertDivisa);
            }
            catch (GarbeLor.AbrirConexionException ace)
            {
                throw ace;
            }
        }

        /// <summary>
        /// The designer wires this handler to EditValueChanging on txeCambio, alongside the
        /// KeyPress handler.
        /// </summary>
        private void ctrlNumerico_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            Saco.ctrlNumerico_EditValueChanging(sender, e);
        }
    }
}
