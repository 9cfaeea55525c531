/*
 * Maintains rows of the dat_datadicional table, each a list id, a numeric key within that list and
 * a value, in a detail form derived from SolmeZo.frmHijoDetalle. The class fills in hooks of that
 * base form: translated labels, data binding of the three fields to the current row of
 * tablaPantalla, a combo of existing list ids, a proposed next key, per-operation validation with
 * database look-ups, and an extra update of associated elements. Any change in the list combo, by
 * choice or typing, recomputes the proposed key through CalcularDatos. The cerrar flag records
 * whether the form was left through cancel or accept.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;

namespace Mantenimientos
{
    public partial class frmDatosAdicionales : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Distinct list ids loaded by CargarOtrosDatos; its first table is the combo's DataSource,
        /// so it must stay alive while the form is open.
        /// </summary>
        DataSet dsDatAdicional;
        /// <summary>
        /// Set to true only by cancel and to false only by accept; stays false if neither button
        /// was used.
        /// </summary>
        private bool cerrar;

        public bool Cerrar
        {
            get { return cerrar; }
        }
   
        /// <summary>
        /// Int32.MinValue means no preselection; any other value is used as the combo index on
        /// Load, so it must be -1 or a valid index into the loaded list, or setting SelectedIndex
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public int sListaInicialmenteSeleccionada = Int32.MinValue;

        public frmDatosAdicionales()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the operation, dataset, adapter, table name and current row index through to the
        /// base detail form.
        /// </summary>
        public frmDatosAdicionales(string Operacion, DataSet ds, DbDataAdapter da, String tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as the row-index constructor, but the base form receives a grid view instead of a
        /// row number.
        /// </summary>
        public frmDatosAdicionales(string Operacion, DataSet ds, DbDataAdapter da, String tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
            : base(Operacion, ds, da, tabla, vista)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base call runs first so these labels overwrite whatever it set; keys are built from
        /// the table name, e.g. tablaPantalla + "_ClaveDatAdicional", followed by the translated
        /// colon text.
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");
            this.lblLista.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdDatAdicional") + AccesoMensajes.ObtenerTraduccion("dosPuntos"); ;
            this.lblClave.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_ClaveDatAdicional") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblValor.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_ValorDatAdicional") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }

        /// <summary>
        /// The combo is bound through Text, not SelectedValue, so a list id typed by hand is also
        /// written to the row; the key's text goes through the base ParseNumericos handler before
        /// it reaches the ClaveDatAdicional column.
        /// </summary>
        public override void VincularDatos()
        {
            bmb = new System.Windows.Forms.BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;
            cboLista.DataBindings.Add("Text", bmb, "IdDatAdicional");
            txtClave.DataBindings.Add("Text", bmb, "ClaveDatAdicional").Parse += new ConvertEventHandler(ParseNumericos);
            txtValor.DataBindings.Add("Text", bmb, "ValorDatAdicional");
        }

        /// <summary>
        /// Builds a filter from every non-empty field, joined with AND; the key is matched as
        /// "Numero" and the list and value as "Texto". For example, list "A" and value "x" filled
        /// give ConstruirLike(list) AND ConstruirLike(value); all fields empty return an empty
        /// string.
        /// </summary>
        public override string ObtenerSelect()
        {
            string SQL = string.Empty;

            if (!string.IsNullOrEmpty(cboLista.Text))
            {
                if (string.IsNullOrEmpty(SQL)) SQL = ConstruirLike("IdDatAdicional", this.cboLista.Text, "Texto");
                else SQL = SQL + " AND " + ConstruirLike("IdDatAdicional", this.cboLista.Text, "Texto");
            }
            if (!string.IsNullOrEmpty(txtClave.Text))
            {
                if (string.IsNullOrEmpty(SQL)) SQL = ConstruirLike("ClaveDatAdicional", this.txtClave.Text, "Numero");
                else SQL = SQL + " AND " + ConstruirLike("ClaveDatAdicional", this.txtClave.Text, "Numero");
            }
            if (!string.IsNullOrEmpty(txtValor.Text))
            {
                if (string.IsNullOrEmpty(SQL)) SQL = ConstruirLike("ValorDatAdicional", this.txtValor.Text, "Texto");
                else SQL = SQL + " AND " + ConstruirLike("ValorDatAdicional", this.txtValor.Text, "Texto");
            }
            return SQL;
        }

        /// <summary>
        /// Returns false at the first failed check; a field error goes into msgError and is shown
        /// once at the end, while a blocked delete shows its own warning.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool ValDatos = true;
            try
            {
                string msgError = string.Empty;

                // Clears marks from an earlier run so only the current failure is flagged.
                error.SetError(cboLista, string.Empty);
                error.SetError(this.txtClave, string.Empty);
                error.SetError(this.txtValor, string.Empty);

                switch (Operacion)
                {
                    case "Alta":
                    case "Copiar":
                        // Required fields are checked in the order list, key, value; the first
                        // empty one gets the short error mark and the focus, then msgError is
                        // replaced by the longer message naming that field.
                        if (string.IsNullOrEmpty(cboLista.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(cboLista, msgError);
                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_datadicional_IdDatAdicional"));

                            this.cboLista.Focus();
                            ValDatos = false;
                            break;
                        }
                        else
                        if (string.IsNullOrEmpty(this.txtClave.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(this.txtClave, msgError);
                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_datadicional_ClaveDatAdicional"));
                            this.txtClave.Focus();
                            ValDatos = false;
                            break;
                        }
                        else
                        if (string.IsNullOrEmpty(this.txtValor.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(this.txtValor, msgError);
                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_datadicional_ValorDatAdicional"));
                            this.txtValor.Focus();
                            ValDatos = false;
                            break;
                        }
                        else
                        {
                            // The same list and key in this company blocks the insert whatever the
                            // row's Operacion, so keys of rows marked 'B' are not reused;
                            // backslashes and quotes are doubled before the text is embedded.
                            string SQL = "SELECT count(1) FROM dat_datadicional WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdDatAdicional='" + this.cboLista.Text.Replace(@"\", @"\\").Replace("'", "''") + "' and ClaveDatAdicional='" + this.txtClave.Text.Replace(@"\", @"\\").Replace("'", "''") + "'";
                            if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SQL).ToString()) > 0)
                            {
                                msgError = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                error.SetError(cboLista, msgError);

                                this.cboLista.Focus();
                                ValDatos = false;
                                break;
                            }
                            else
                            {
                                // Values must be unique within a list: another key of the same
                                // list holding the same value, not marked 'B', blocks the save and
                                // flags the value field.
                                SQL = "SELECT count(1) FROM dat_datadicional WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdDatAdicional='" + this.cboLista.Text.Replace(@"\", @"\\").Replace("'", "''") + "' and ClaveDatAdicional <>'" + this.txtClave.Text.Replace(@"\", @"\\").Replace("'", "''") + "' and ValorDatAdicional = '" + this.txtValor.Text.Replace(@"\", @"\\").Replace("'", "''") + "' and Operacion <> 'B'";
                                if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SQL).ToString()) > 0)
                                {
                                    msgError = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                    error.SetError(this.txtValor, msgError);

                                    this.txtValor.Focus();
                                    ValDatos = false;
                                    break;
                                }
                                else
                                    break;
                            }
                        }

                    // Same required checks as Alta, but only the value uniqueness is tested, since
                    // BloquearClaves disables the list and key in this mode.
                    case "Modificacion":
                        if (string.IsNullOrEmpty(cboLista.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(cboLista, msgError);
                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_datadicional_IdDatAdicional"));

                            this.cboLista.Focus();
                            ValDatos = false;
                            break;
                        }
                        else
                        if (string.IsNullOrEmpty(this.txtClave.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(this.txtClave, msgError);
                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_datadicional_ClaveDatAdicional"));
                            this.txtClave.Focus();
                            ValDatos = false;
                            break;
                        }
                        else
                        if (string.IsNullOrEmpty(this.txtValor.Text))
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(this.txtValor, msgError);
                            msgError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_datadicional_ValorDatAdicional"));
                            this.txtValor.Focus();
                            ValDatos = false;
                            break;
                        }
                        else
                        {
                            string SQL = "SELECT count(1) FROM dat_datadicional WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdDatAdicional='" + this.cboLista.Text.Replace(@"\", @"\\").Replace("'", "''") + "' and ClaveDatAdicional <>'" + this.txtClave.Text.Replace(@"\", @"\\").Replace("'", "''") + "' and ValorDatAdicional = '" + this.txtValor.Text.Replace(@"\", @"\\").Replace("'", "''") + "' and Operacion <> 'B'";
                            if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SQL).ToString()) > 0)
                            {
                                msgError = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                error.SetError(this.txtValor, msgError);

                                this.txtValor.Focus();
                                ValDatos = false;
                                break;
                            }
                            else
                                break;
                        }
                    // Both dependency checks run, so TablasDependientes can name one or two
                    // tables; a blocked delete is reported in one warning box and not through
                    // msgError.
                    case "Baja":
                        string sqb = string.Empty;
                        TablasDependientes = string.Empty;

                        // Counts live detail rows of associated elements (unmodified, or modified
                        // but not deleted) whose Valor equals this key for this list.
                        sqb = "SELECT count(1) " +
                                "FROM dat_detalle_elem_asociado " +
                                "WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdDatAdicional='" + this.cboLista.Text.Replace(@"\", @"\\").Replace("'", "''") + "' and Valor='" + this.txtClave.Text.Replace(@"\", @"\\").Replace("'", "''") + "'";

                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqb).ToString()) > 0)
                        {
                            TablasDependientes = "\r - " + AccesoMensajes.ObtenerTraduccion("dat_elem_asociado_Titulo");
                            ValDatos = false;
                        }


                        // Counts live rows of the whole list, not of this key, when the list id
                        // appears in a live dat_param_clase row. The test is == 1, so only
                        // deleting the last live key of a list used by a class is blocked: three
                        // live keys give 3 and pass, one gives 1 and blocks.
                        sqb = "SELECT COUNT(d.IdDatAdicional) " +
                            "FROM dat_datadicional d " +
                            "WHERE d.IdEmpresa = " + Globales.IdEmpresa + " AND d.IdDatAdicional = '" + this.cboLista.Text.Replace(@"\", @"\\").Replace("'", "''") + "' AND  " +
                            "((d.Modificado = 0) OR " +
                            "((d.Modificado = 1) AND (d.Operacion <> 'B'))) AND " +
                            "d.IdDatAdicional IN (SELECT DISTINCT (p.IdDatAdicional) " +
                            "FROM dat_param_clase p WHERE (p.IdEmpresa = d.IdEmpresa) AND ((p.Modificado = 0) OR ((p.Modificado = 1) AND (p.Operacion <> 'B'))))";
                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqb).ToString()) == 1)
                        {
                            TablasDependientes += "\r - " + AccesoMensajes.ObtenerTraduccion("dat_clase_Titulo");
                            ValDatos = false;
                        }

                        if (!ValDatos)
                        {
                            CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("DatosAdicionalesUtilizados") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + TablasDependientes
                                , AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        else
                            break;                        
                    // Other operations, such as Visualizar, pass without checks.
                    default:
                        break;
                }

                // Only the Alta, Copiar and Modificacion branches fill msgError, so this box never
                // shows for Baja.
                if (msgError != string.Empty)
                    CustomMessageBox.Show(msgError, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (AbrirConexionException ace)
            {
                throw ace;
            }
            return ValDatos;
        }

        public override void vaciarErrores()
        {
            error.SetError(cboLista, string.Empty);
            error.SetError(this.txtClave, string.Empty);
            error.SetError(this.txtValor, string.Empty);
        }

        /// <summary>
        /// Fills the combo with the distinct list ids of the company, leaving out rows marked
        /// deleted, sorted by id; the id column serves as both value and display text. Assigning
        /// DataSource can change the selection and so raise SelectedValueChanged, which runs
        /// CalcularDatos.
        /// </summary>
        public override void CargarOtrosDatos()
        {
            try
            {
                string SQL = string.Empty;
                SQL = "Select distinct(IdDatAdicional) from dat_datadicional WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdDatAdicional";
                dsDatAdicional = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, SQL);
                cboLista.ValueMember = dsDatAdicional.Tables[0].Columns["IdDatAdicional"].ToString();
                cboLista.DisplayMember = dsDatAdicional.Tables[0].Columns["IdDatAdicional"].ToString();
                cboLista.DataSource = dsDatAdicional.Tables[0];
            }
            catch (AbrirConexionException ace)
            {
                throw ace;
            }
        }

        /// <summary>
        /// Only in Alta and Copiar with a list id present: proposes MAX(ClaveDatAdicional) + 1 for
        /// that list, e.g. keys 1, 2 and 7 give 8. An empty result, such as a new list with no
        /// rows, gives 1. The MAX includes rows marked 'B', so their keys are not proposed again.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                string SQL = string.Empty;
                switch (OperacionPantalla)
                {
                    case "Alta":
                    case "Copiar":

                        if (!string.IsNullOrEmpty(this.cboLista.Text))
                        {
                            SQL = "SELECT MAX(ClaveDatAdicional) FROM dat_datadicional WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdDatAdicional= '" + cboLista.Text.Replace(@"\", @"\\").Replace("'", "''") + "'";

                            int nv;
                            if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SQL).ToString() == string.Empty)
                                nv = 1;
                            else
                            {
                                nv = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, SQL).ToString());
                                nv = nv + 1;
                            }
                            this.txtClave.Text = nv.ToString();
                        }
                        break;
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// In Modificacion the list and key identify the row being edited, so both are disabled;
        /// other operations leave them as they are.
        /// </summary>
        public override void BloquearClaves()
        {
            switch (OperacionPantalla)
            {                
                case "Modificacion":
                    this.cboLista.Enabled = false;
                    this.txtClave.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Alta starts with an empty key until CalcularDatos fills it; Visualizar defers to the
        /// base form and the other operations change nothing here.
        /// </summary>
        public override void HabilitarControles()
        {
            switch (OperacionPantalla)
            {
                case "Alta":
                    this.txtClave.Text = string.Empty;
                    break;
                case "Visualizar":
                    base.HabilitarControles();
                    break;
            }
        }

        /// <summary>
        /// Runs only when MultiTienda is on; it joins associated elements to their detail rows that
        /// use this list and key as Valor, and skips both detail and element rows marked deleted.
        /// </summary>
        public override void OtrasActualizaciones()
        {
            if (Globales.Config.MultiTienda == true)
            {
                //ACTUALIZAMOS la MODIFICACION EN ELEMENTOS ASOCIADOS, correspondiente a si valores de dat_adicional han sido modificados.
                string SQL = "UPDATE dat_elem_asociado e INNER JOIN dat_detalle_elem_asociado de ON e.IdEmpresa=de.IdEmpresa AND e.IdClase=de.IdClase AND e.IdElemAsociado=de.IdElemAsociado " +
                    "SET e.Modificado=1, e.Operacion='M' " +
                    "WHERE de.IdEmpresa=" + Globales.IdEmpresa + " AND de.IdDatAdicional='" + cboLista.Text.Replace(@"\", @"\\").Replace("'", "''") + "' AND de.Valor='" + txtClave.Text.Replace(@"\", @"\\").Replace("'", "''") + "' AND (de.Modificado = 0 OR (de.Modificado = 1 AND de.Operacion <> 'B')) " +
                    "AND (e.Modificado = 0 OR (e.Modificado = 1 AND e.Operacion <> 'B'))";

                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, SQL);
            }
        }

        /// <summary>
        /// Recomputes the proposed key when a list is picked; outside Alta and Copiar CalcularDatos
        /// does nothing.
        /// </summary>
        private void cboLista_SelectedValueChanged(object sender, EventArgs e)
        {
            CalcularDatos();
        }

        /// <summary>
        /// Also fires on typed text, so a list id not in the combo still gets a key, 1 when the
        /// list has no rows yet.
        /// </summary>
        private void cboLista_TextChanged(object sender, EventArgs e)
        {
            CalcularDatos();
        }

        /// <summary>
        /// The flag is set before the base handler runs, so it is already false by the time the
        /// base form acts on accept.
        /// </summary>
        protected override void btnAceptar_Click(object sender, EventArgs e)
        {
            this.cerrar = false;
            base.btnAceptar_Click(sender, e);
        }

        /// <summary>
        /// Set before the base handler so the flag is true by the time the base form acts on
        /// cancel.
        /// </summary>
        protected override void bCancelar_Click(object sender, EventArgs e)
        {
            this.cerrar = true;
            base.bCancelar_Click(sender, e);
        }

        /// <summary>
        /// Resetting to -1 first makes the next assignment a real change even when that index was
        /// already selected; the key is then computed explicitly and focus moves to the value, the
        /// only field left to fill.
        /// </summary>
        private void frmDatosAdicionales_Load(object sender, EventArgs e)
        {
            if (this.sListaInicialmenteSeleccionada != Int32.MinValue)
            {
                this.cboLista.SelectedIndex = -1;
                this.cboLista.SelectedIndex = this.sListaInicialmenteSeleccionada;
                this.CalcularDatos();
                txtValor.Focus();
            }
        }
    }
}
