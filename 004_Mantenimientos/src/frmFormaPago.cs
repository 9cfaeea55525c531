/*
 * Maintains one payment method record by overriding the hooks of the generic detail form it
 * derives from: loading lookups, binding controls, suggesting a free code, validating, building
 * the insert, update and delete commands and queueing the change. The code, both descriptions, the
 * mode combo and the drawer checkbox are bound to the current row. The logo lookup and its preview
 * are filled by separate queries keyed on the logo id. Codes up to 5 take their picture from
 * sys_logos_forma_pago and have every field disabled; higher codes use dat_logos_articulo and can
 * be edited. The insert, update and delete hooks each call OtrosGuardados, which writes one
 * pending row per scale into dat_forma_pago_t_b.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using GarbeLor;
using SolmeZo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Resizer;
using UpgradeDB;
using System.Drawing.Imaging;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Mantenimientos.Logos;

namespace Mantenimientos
{
    public class frmFormaPago : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Rows for the logo lookup, rebuilt on every CargarLogos call, with a blank row at index 0
        /// followed by the dat_logos_articulo rows.
        /// </summary>
        private DataSet dsLogos;
        /// <summary>
        /// Preview window for logo pictures in the lookup grid, created on first hover and then
        /// reused and only hidden, never recreated.
        /// </summary>
        private SolmeZo.FrmVisor frmVisor;
        /// <summary>
        /// Picture currently given to the preview window.
        /// </summary>
        private Bitmap bmpVisor;
        #region Variables
        private IContainer components;
        private GroupBox gbxOpciones;
        private CheckBox chkAbrirCajon;
        private TextBox txtDescripcion;
        private Label lblDescripcion;
        private TextBox txtIdFormaPago;
        private Label lblIdFormaPago;
        private ComboBox cboModoPago;
        private Label lblModoPago;
        private FormResizer formResizer;
        private TextBox txtDescripcion2;
        private Label lblDescripcion2;
        private Button btnLogo;
        private Label lblLogo;
        /// <summary>
        /// Logo lookup whose value is the IdLogo of the chosen row; on insert and update it is read
        /// directly, not through the binding source.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit cboLogos;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView cboLogoView;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbNombreBN;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcNombreLogo;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbStar;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcOrdenStar;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcBmpStar;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit riBmp;
        /// <summary>
        /// Preview of the chosen logo, sized through the BmpOriginal property.
        /// </summary>
        private PictureBox logoModoPago;
        /// <summary>
        /// Hidden label bound to the row's IdLogo so InicializarVariables can read the stored logo
        /// id as text.
        /// </summary>
        private Label lblIdLogo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BmpD900_12;
        #endregion
        #region Constructores

        /// <summary>
        /// Opens the form on the record at the given row index of the table; all setup other than
        /// the designer layout is left to the base constructor.
        /// </summary>
        public frmFormaPago(string Operacion, DataSet ds, DbDataAdapter da, string tabla, int filaActual)
            : base(Operacion, ds, da, tabla, filaActual)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens the form on the record focused in the given grid view instead of a row index.
        /// </summary>
        public frmFormaPago(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
            : base(Operacion, ds, da, tabla, grvDatos)
        {
            this.InitializeComponent();
        }
        #endregion

        #region Metodos Heredados
        /// <summary>
        /// Each caption is the translation of the table name plus a field suffix, with the
        /// translated colon text appended, so renaming the table changes every lookup key.
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();

            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_Titulo");
            lblIdFormaPago.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_IdFormaPago") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblDescripcion.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_Descripcion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblDescripcion2.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_Descripcion2") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblLogo.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_IdLogo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblModoPago.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_Contado") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            chkAbrirCajon.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_AperturaCajon") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            gbxOpciones.Text = AccesoMensajes.ObtenerTraduccion("sys_seg_controles_Opciones");
            gbStar.Caption = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_IdLogo");
        }

        /// <summary>
        /// Binds the detail controls to the current row of the screen table through one
        /// BindingSource, except in filter mode, where the controls stay unbound so the typed
        /// values become filter criteria.
        /// </summary>
        public override void VincularDatos()
        {
            this.bmb = new BindingSource();
            this.bmb.DataSource = this.dsPantalla;
            this.bmb.DataMember = this.tablaPantalla;
            // lblIdLogo is made visible while its binding is added and ends hidden in every mode.
            lblIdLogo.Visible = true;
            if (OperacionPantalla != "Filtro")
            {
                txtIdFormaPago.DataBindings.Add("Text", this.bmb, "IdFormaPago");
                txtDescripcion.DataBindings.Add("Text", this.bmb, "Descripcion");
                txtDescripcion2.DataBindings.Add("Text", this.bmb, "Descripcion2");
                lblIdLogo.DataBindings.Add("Text", this.bmb, "IdLogo");
                cboModoPago.DataBindings.Add("SelectedValue", this.bmb, "Contado");
                // A new row gets 0 for AperturaCajon, so the checkbox binding receives a value
                // instead of DBNull.
                this.dsPantalla.Tables[this.tablaPantalla].Columns["AperturaCajon"].DefaultValue = 0;
                this.chkAbrirCajon.DataBindings.Add("Checked", this.bmb, "AperturaCajon");
            }
            lblIdLogo.Visible = false;
        }

        /// <summary>
        /// Loads the logo lookup first, then builds the fixed list of payment modes in memory and
        /// binds it to the mode combo.
        /// </summary>
        public override void CargarOtrosDatos() {            
            CargarLogos();
            // Columns added without a type hold strings, so the Ids here are stored as text and
            // SelectedValue is a string.
            DataTable dtModo = new DataTable();

            dtModo.Columns.Add("Id");
            dtModo.Columns.Add("Descripcion");

            DataRow drModo = dtModo.NewRow();
            // Only the filter screen gets a leading blank entry with Id -1; choosing it leaves the
            // combo text empty, so ObtenerSelect adds no mode condition.
            if (OperacionPantalla == "Filtro")
            {
                drModo["Id"] = -1;
                drModo["Descripcion"] = string.Empty;
                dtModo.Rows.Add(drModo);
                drModo = dtModo.NewRow();
            }
            drModo["Id"] = Convert.ToInt16(Constantes.MODOPAGO.CONTADO);
            drModo["Descripcion"] = AccesoMensajes.ObtenerTraduccion("contado");
            dtModo.Rows.Add(drModo);

            drModo = dtModo.NewRow();
            drModo["Id"] = Convert.ToInt16(Constantes.MODOPAGO.NO_CONTADO);
            drModo["Descripcion"] = AccesoMensajes.ObtenerTraduccion("noContado");
            dtModo.Rows.Add(drModo);

            drModo = dtModo.NewRow();
            drModo["Id"] = Convert.ToInt16(Constantes.MODOPAGO.A_CUENTA);
            drModo["Descripcion"] = AccesoMensajes.ObtenerTraduccion("aCuenta");
            dtModo.Rows.Add(drModo);

            // ValueMember and DisplayMember are set before DataSource so the combo binds with the
            // right columns from the start; SelectedValue maps to the Contado column bound in
            // VincularDatos.
            this.cboModoPago.ValueMember = dtModo.Columns["Id"].ToString();
            this.cboModoPago.DisplayMember = dtModo.Columns["Descripcion"].ToString();
            this.cboModoPago.DataSource = dtModo;
        }

        /// <summary>
        /// Builds the filter condition by joining one ConstruirLike clause per filled field with
        /// AND, in the order code, mode, description, second description; empty fields add nothing,
        /// and an empty result is returned when none are filled.
        /// </summary>
        public override string ObtenerSelect()
        {
            string strSelect = string.Empty;
            if (!string.IsNullOrEmpty(txtIdFormaPago.Text))
            {
                // The code is the first field checked, so strSelect is always empty here and the
                // numeric form of the clause is used.
                if (string.IsNullOrEmpty(strSelect))
                    strSelect = base.ConstruirLike("IdFormaPago", txtIdFormaPago.Text, "Numero");
                else
                {
                    if (base.ConstruirLike("IdFormaPago", txtIdFormaPago.Text, "Texto") != string.Empty)
                        strSelect = strSelect + " AND " + base.ConstruirLike("IdFormaPago", txtIdFormaPago.Text, "Numero");
                }
            }
            // The test is on the combo text, so the blank filter entry with Id -1 adds no clause;
            // any other entry filters Contado by its numeric Id.
            if (!string.IsNullOrEmpty(cboModoPago.Text)) {
                if (string.IsNullOrEmpty(strSelect))
                    strSelect = base.ConstruirLike("Contado", this.cboModoPago.SelectedValue.ToString(), "Numero");
                else
                {
                    strSelect = strSelect + " AND " + base.ConstruirLike("Contado", this.cboModoPago.SelectedValue.ToString(), "Numero");
                }
            }
            // Every comma in the code and mode conditions becomes a dot before the description
            // conditions are added.
            strSelect = strSelect.Replace(',', '.');
            if (!string.IsNullOrEmpty(txtDescripcion.Text))
            {
                if (string.IsNullOrEmpty(strSelect))
                    strSelect = base.ConstruirLike("Descripcion", txtDescripcion.Text, "Texto");
                else
                {
                    if (base.ConstruirLike("Descripcion", txtDescripcion.Text, "Texto") != string.Empty)
                        strSelect = strSelect + " AND " + base.ConstruirLike("Descripcion", txtDescripcion.Text, "Texto");
                }
            }
            if (!string.IsNullOrEmpty(txtDescripcion2.Text))
            {
                if (string.IsNullOrEmpty(strSelect))
                    strSelect = base.ConstruirLike("Descripcion2", txtDescripcion2.Text, "Texto");
                else
                {
                    if (base.ConstruirLike("Descripcion2", txtDescripcion2.Text, "Texto") != string.Empty)
                        strSelect = strSelect + " AND " + base.ConstruirLike("Descripcion2", txtDescripcion2.Text, "Texto");
                }
            }
            return strSelect;
        }

        /// <summary>
        /// Returns false and marks the offending control when a required field is empty or, on
        /// insert and copy, when the code already exists for the current company; any message built
        /// is shown once at the end.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool blnRes = true;

            try
            {
                string strResultado = string.Empty;
                this.vaciarErrores();
                switch (Operacion)
                {
                    // Insert and copy stop at the first missing field in the order code,
                    // description, mode, so only one error icon shows at a time, and the duplicate
                    // lookup runs only when all three are filled.
                    case "Alta":
                    case "Copiar":
                        if (string.IsNullOrEmpty(this.txtIdFormaPago.Text))
                        {
                            strResultado = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdFormaPago, strResultado);
                            // The first translation sets the icon tooltip and this longer text,
                            // with the field name put in place of the [] marker, becomes the
                            // message box text.
                            strResultado = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_forma_pago_IdFormaPago"));
                            txtIdFormaPago.Focus();
                            blnRes = false;
                        }
                        else if (string.IsNullOrEmpty(this.txtDescripcion.Text))
                        {
                            strResultado = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtDescripcion, strResultado);
                            strResultado = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_forma_pago_Descripcion"));
                            txtDescripcion.Focus();
                            blnRes = false;
                        }
                        else if (string.IsNullOrEmpty(this.cboModoPago.Text))
                        {
                            strResultado = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(this.cboModoPago, strResultado);
                            strResultado = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_forma_pago_Contado"));
                            cboModoPago.Focus();
                            blnRes = false;
                        }
                        else
                        {
                            int intIdFormaPago = 0;
                            // A code that does not parse leaves 0, so the count then checks code
                            // 0.
                            int.TryParse(txtIdFormaPago.Text, out intIdFormaPago);
                            string sqlSelect = "SELECT count(1) FROM dat_forma_pago WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdFormaPago=" + intIdFormaPago;

                            // A count above 0 means the company already has a payment method with
                            // this code; this case also sets a message, so the box is shown.
                            int intExiste = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sqlSelect).ToString());
                            if (intExiste > 0)
                            {
                                strResultado = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                                error.SetError(txtIdFormaPago, strResultado);
                                txtIdFormaPago.Focus();
                                blnRes = false;
                            }
                        }

                        break;
                    // Unlike insert, both checks run, so both icons can show; the focus and the
                    // message then come from the last failing check.
                    case "Modificacion":
                        if (string.IsNullOrEmpty(this.txtDescripcion.Text))
                        {
                            strResultado = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtDescripcion, strResultado);
                            strResultado = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_forma_pago_Descripcion"));
                            txtDescripcion.Focus();
                            blnRes = false;
                        }
                        if (string.IsNullOrEmpty(this.cboModoPago.Text))
                        {
                            strResultado = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(this.cboModoPago, strResultado);
                            strResultado = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_forma_pago_Contado"));
                            cboModoPago.Focus();
                            blnRes = false;
                        }
                        break;
                }

                if (!string.IsNullOrEmpty(strResultado))
                {
                    GarbeLor.CustomMessageBox.Show(strResultado, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
            return blnRes;
        }
        /// <summary>
        /// Clears only the three error icons that ValidarDatos can set.
        /// </summary>
        public override void vaciarErrores()
        {
            error.SetError(this.txtIdFormaPago, string.Empty);
            error.SetError(this.txtDescripcion, string.Empty);
            error.SetError(this.cboModoPago, string.Empty);
        }

        /// <summary>
        /// On insert and copy, suggests the lowest free code from 6 upward for the current company
        /// and writes it into the code box; other operations leave the code untouched.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                switch (OperacionPantalla)
                {
                    case "Alta":
                    case "Copiar":
                        int intCodigo = 6;
                        bool blnValido = true;

                        // One query per candidate code: if codes 6 and 7 exist and 8 does not, the
                        // loop runs three times and leaves 8.
                        do
                        {
                            string sqlQuery = "SELECT IdFormaPago FROM dat_forma_pago where IdFormaPago = " + intCodigo + " AND IdEmpresa = " + Globales.IdEmpresa +";";
                            DataSet dstFormaPago = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sqlQuery);
                            if (dstFormaPago.Tables[0].Rows.Count > 0)
                            {
                                intCodigo = intCodigo + 1;
                                blnValido = false;
                            }
                            else
                                blnValido = true;
                        } while (blnValido == false);
                        this.txtIdFormaPago.Text = intCodigo.ToString();
                        break;
                }

            }
            catch (AbrirConexionException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// In modification mode the key cannot be changed, since updates and deletes locate the row
        /// by it; in filter mode the drawer checkbox is disabled because ObtenerSelect takes no
        /// condition from it.
        /// </summary>
        public override void BloquearClaves()
        {
            switch (this.OperacionPantalla)
            {
                case "Modificacion":
                    txtIdFormaPago.Enabled = false;
                    txtIdFormaPago.ReadOnly = true;
                    break;
                case "Filtro":
                    this.chkAbrirCajon.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Builds the parameterised insert from the control values and attaches it to the inherited
        /// daPantalla adapter; the daPantallaa argument is not read.
        /// </summary>
        public override void CargaInsertCommand(DbDataAdapter daPantallaa)
        {
            // The trailing SELECT returns the stored row, which the adapter can use to refresh the
            // in-memory row with the values from the database.
            string strSQLInsert = "INSERT INTO dat_forma_pago(IdFormaPago, Descripcion, Descripcion2, Contado, AperturaCajon, IdLogo, IdEmpresa, Modificado, Operacion, Usuario) "
            + "VALUES (?IdFormaPago, ?Descripcion, ?Descripcion2, ?Contado, ?AperturaCajon, ?IdLogo, ?IdEmpresa, ?Modificado, ?Operacion, ?Usuario);"
            + "SELECT * FROM dat_forma_pago WHERE IdEmpresa=?IdEmpresa AND IdFormaPago=?IdFormaPago";

            // The ?Name markers are the MySQL Connector/NET parameter syntax; the statement is
            // passed through AdaptarSentenciaProveedor before the command is created.
            strSQLInsert = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQLInsert);

            IDbCommand cmdInsert = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQLInsert);
            AccesoDatosGenerico.LimpiarParametros(cmdInsert);

            AccesoDatosGenerico.AddParametro(cmdInsert, "IdFormaPago", txtIdFormaPago.Text);
            AccesoDatosGenerico.AddParametro(cmdInsert, "Descripcion", txtDescripcion.Text);
            AccesoDatosGenerico.AddParametro(cmdInsert, "Descripcion2", txtDescripcion2.Text);
            AccesoDatosGenerico.AddParametro(cmdInsert, "Contado", cboModoPago.SelectedValue);
            AccesoDatosGenerico.AddParametro(cmdInsert, "AperturaCajon", this.chkAbrirCajon.Checked);
            string strLogos = string.Empty;
            // A blank logo choice leaves an empty string for IdLogo; any other choice passes the
            // chosen logo id as text.
            if (cboLogos.EditValue.ToString() != string.Empty)
                strLogos = cboLogos.EditValue.ToString();
            AccesoDatosGenerico.AddParametro(cmdInsert, "IdLogo", strLogos, System.Data.DbType.Int32);            
            AccesoDatosGenerico.AddParametro(cmdInsert, "IdEmpresa", lblIdEmpresa.Text);
            // Modificado is always set to 1 here, and the operation label and user name are stored
            // alongside it.
            AccesoDatosGenerico.AddParametro(cmdInsert, "Modificado", "1", System.Data.DbType.String);
            AccesoDatosGenerico.AddParametro(cmdInsert, "Operacion", lblOperacion.Text, System.Data.DbType.String);
            AccesoDatosGenerico.AddParametro(cmdInsert, "Usuario", lblNombreUsuario.Text, System.Data.DbType.String);

            AccesoDatosGenerico.AsignarInsertCommand(daPantalla, cmdInsert);
        }

        /// <summary>
        /// Same values as the insert; the code and company appear both in SET and in WHERE, so the
        /// row is found and rewritten with its own key.
        /// </summary>
        public override void CargaUpdateCommand(DbDataAdapter daPantallaa)
        {
            string strSQLUpdate = "UPDATE dat_forma_pago SET IdFormaPago=?IdFormaPago, Descripcion= ?Descripcion, Descripcion2=?Descripcion2, Contado=?Contado, AperturaCajon=?AperturaCajon, IdLogo=?IdLogo, IdEmpresa=?IdEmpresa, Modificado=?Modificado, Operacion=?Operacion, Usuario=?Usuario "
            + "WHERE IdEmpresa=?IdEmpresa AND IdFormaPago=?IdFormaPago; SELECT * FROM dat_forma_pago WHERE IdEmpresa=?IdEmpresa AND IdFormaPago=?IdFormaPago";

            strSQLUpdate = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQLUpdate);

            IDbCommand cmdUpdate = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQLUpdate);
            AccesoDatosGenerico.LimpiarParametros(cmdUpdate);
            AccesoDatosGenerico.AddParametro(cmdUpdate, "IdFormaPago", this.txtIdFormaPago.Text);
            AccesoDatosGenerico.AddParametro(cmdUpdate, "Descripcion", this.txtDescripcion.Text);
            AccesoDatosGenerico.AddParametro(cmdUpdate, "Descripcion2", this.txtDescripcion2.Text);
            AccesoDatosGenerico.AddParametro(cmdUpdate, "Contado", this.cboModoPago.SelectedValue);         
            AccesoDatosGenerico.AddParametro(cmdUpdate, "AperturaCajon", this.chkAbrirCajon.Checked);
            string strLogos = string.Empty;
            if (cboLogos.EditValue.ToString() != string.Empty)
                strLogos = cboLogos.EditValue.ToString();
            AccesoDatosGenerico.AddParametro(cmdUpdate, "IdLogo", strLogos, System.Data.DbType.Int32);            
            AccesoDatosGenerico.AddParametro(cmdUpdate, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(cmdUpdate, "Modificado", "1", System.Data.DbType.String);
            AccesoDatosGenerico.AddParametro(cmdUpdate, "Operacion", lblOperacion.Text, System.Data.DbType.String);
            AccesoDatosGenerico.AddParametro(cmdUpdate, "Usuario", lblNombreUsuario.Text, System.Data.DbType.String);

            AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, cmdUpdate);
        }

        /// <summary>
        /// Deletes by code and company only, using the values shown on the form.
        /// </summary>
        public override void CargaDeleteCommand(DbDataAdapter daPantallaa)
        {
            string strSQLDelete = "DELETE FROM dat_forma_pago WHERE IdFormaPago = ?IdFormaPago AND IdEmpresa = ?IdEmpresa;";

            strSQLDelete = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQLDelete);

            IDbCommand cmdDelete = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQLDelete);

            AccesoDatosGenerico.AddParametro(cmdDelete, "IdFormaPago", txtIdFormaPago.Text);
            AccesoDatosGenerico.AddParametro(cmdDelete, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatosGenerico.AsignarDeleteCommand(daPantalla, cmdDelete);
        }

        /// <summary>
        /// Queues the new payment method for every scale with operation A.
        /// </summary>
        public override void OtrasInserciones()
        {
            OtrosGuardados("A");

        }

        /// <summary>
        /// Queues the change for every scale with operation M.
        /// </summary>
        public override void OtrasActualizaciones()
        {
            OtrosGuardados("M");
        }

        /// <summary>
        /// Queues the deletion for every scale with operation B.
        /// </summary>
        public override void OtrosBorrados()
        {
            OtrosGuardados("B");
        }

        /// <summary>
        /// Writes one row into dat_forma_pago_t_b for each scale in dat_balanza, carrying the code,
        /// company, store, scale, a modified flag of 1, the operation letter, the user and the
        /// current time.
        /// </summary>
        public void OtrosGuardados(string operacion)
        {
            int intIdFormaPago = 0;
            int.TryParse(this.txtIdFormaPago.Text, out intIdFormaPago);
            // Backslashes are doubled and single quotes doubled so the name can sit inside a MySQL
            // string literal; a name such as ab'c becomes ab''c.
            string strUsuario = (Globales.UsuarioActual.NombreUsuario ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
            // Scales marked as modified with a pending B operation are skipped; when a scale
            // already has a row for this key, the duplicate-key clause overwrites its operation,
            // flag and time instead of failing.
            string strSelect = "INSERT INTO dat_forma_pago_t_b "
                          + "SELECT " + intIdFormaPago + ", " + Globales.IdEmpresa + ", IdTienda, IdBalanza, 1, '"
                          + operacion + "', '" + strUsuario + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B') "
                          + "ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strSelect);
        }
        #endregion

        #region Metodos Funcionales PROPIOS        

        /// <summary>
        /// Loads the logo of the current record into the lookup and the preview, choosing the logo
        /// table by code: codes above 5 use dat_logos_articulo, the rest sys_logos_forma_pago.
        /// </summary>
        public override void InicializarVariables()
        {
            string strSelect = string.Empty;
            int intIdLogo = 0;
            int.TryParse(lblIdLogo.Text, out intIdLogo);
            int intIdFormaPago = 0;
            int.TryParse(txtIdFormaPago.Text, out intIdFormaPago);

            // For codes above 5, the stored logo id from lblIdLogo is used when it is positive;
            // otherwise the query matches on the payment method code.
            if (intIdFormaPago > 5)            
            {
                if (intIdLogo > 0)
                {
                    strSelect = "SELECT f.IdLogo, l.NombreLogo, l.BmpD900_12 as bmp from dat_forma_pago f"
                                + " INNER JOIN dat_logos_articulo l on l.IdLogo=f.IdLogo"
                                + " WHERE f.IdEmpresa = " + Convert.ToInt32(lblIdEmpresa.Text) + " AND f.IdLogo = " + intIdLogo;
                }
                else
                {
                    strSelect = "SELECT f.IdLogo, l.NombreLogo, l.BmpD900_12 as bmp from dat_forma_pago f"
                                + " INNER JOIN dat_logos_articulo l on l.IdLogo=f.IdLogo"
                                + " WHERE f.IdEmpresa = " + Convert.ToInt32(lblIdEmpresa.Text) + " AND f.IdFormaPago = " + intIdFormaPago;
                }
            }
            else
            {
                strSelect = "SELECT f.IdLogo, l.NombreLogo, l.Bmp as bmp from dat_forma_pago f"
                        + " INNER JOIN sys_logos_forma_pago l on l.IdLogo=f.IdLogo"
                        + " WHERE f.IdEmpresa = " + Convert.ToInt32(lblIdEmpresa.Text) + " AND f.IdFormaPago = " + intIdFormaPago;
            }

            // Only the first row is used; the alias bmp is read as Bmp, which works because
            // DataRow column lookup ignores case when there is no exact match.
            DataTable tabla = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strSelect).Tables[0];
            if (tabla.Rows.Count > 0)
            {
                DataRow fila = tabla.Rows[0];
                cboLogos.EditValue = fila["IdLogo"];
                if (fila["Bmp"] != DBNull.Value)
                {
                    MemoryStream stream = new MemoryStream((byte[])fila["Bmp"]);
                    // The preview is set through BmpOriginal so the picture is zoomed or centred
                    // to fit the box.
                    this.BmpOriginal = new Bitmap(stream);
                }
            }
            else
            {
                cboLogos.Text = string.Empty;
                logoModoPago.Image = null;
            }
        }

        #endregion
        /// <summary>
        /// Opens the logo search dialog and applies the chosen id; on cancel the previous value is
        /// put back, and the lookup is reloaded first if the dialog changed the logo table, so the
        /// new id is present in the list.
        /// </summary>
        private void btnLogo_Click(object sender, EventArgs e)
        {
            FrmBuscarLogo frmBuscarLogo = new FrmBuscarLogo(true, false, false);
            object objValorBuscado = cboLogos.EditValue;
            if (frmBuscarLogo.ShowDialog(this) == DialogResult.OK)
            {
                objValorBuscado = frmBuscarLogo.IdLogo;
            }
            if (frmBuscarLogo.CambiadoDataTable)
            {
                CargarLogos();
            }
            cboLogos.EditValue = objValorBuscado;
        }

        /// <summary>
        /// Lets through only backspace and the digits 1 to 9; together with the one-character limit
        /// on the code box, only codes 1 to 9 can be typed.
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)8)
            {
                int result = 0;
                if (!int.TryParse(Convert.ToString(e.KeyChar), out result))
                {
                    // Setting the key to the null character swallows the keystroke.
                    e.KeyChar = '\0';
                }
                else
                {
                    if (int.TryParse(Convert.ToString(e.KeyChar), out result))
                    {
                        // Zero is rejected as well.
                        if (result == 0)
                        {
                            e.KeyChar = '\0';
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Reloads all article logos into dsLogos and binds them to the lookup, replacing the
        /// previous data source.
        /// </summary>
        private void CargarLogos()
        {
            string strSelect = "select IdLogo, NombreLogo, OrdenD900_12, BmpD900_12 from dat_logos_articulo";
                       
            dsLogos = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strSelect);
            // The blank row with a null IdLogo is inserted at index 0 so the user can pick no
            // logo, which insert and update then save as an empty IdLogo.
            DataRow drBlanco = dsLogos.Tables[0].NewRow();
            drBlanco["IdLogo"] = System.DBNull.Value;
            drBlanco["NombreLogo"] = string.Empty;
            dsLogos.Tables[0].Rows.InsertAt(drBlanco, 0);
            this.cboLogos.Properties.ValueMember = dsLogos.Tables[0].Columns["IdLogo"].ToString();
            this.cboLogos.Properties.DisplayMember = dsLogos.Tables[0].Columns["NombreLogo"].ToString();
            this.cboLogos.Properties.DataSource = dsLogos.Tables[0];
            
        }
        #region "eventos grid logos"
        /// <summary>
        /// Any click on the lookup grid hides the hover preview.
        /// </summary>
        private void cboLogoView_MouseDown(object sender, MouseEventArgs e)
        {
            if (frmVisor != null)
                frmVisor.Hide();
        }

        /// <summary>
        /// Shows the picture under the mouse in the preview window while the pointer is over a cell
        /// whose field name starts with Bmp; every other position, empty picture or invalid row
        /// hides it.
        /// </summary>
        private void cboLogoView_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            GridHitInfo hi = view.CalcHitInfo(new Point(e.X, e.Y));            
            if (hi.InRowCell && hi.Column.FieldName.StartsWith("Bmp"))
            {
                if (hi.RowHandle != GridControl.InvalidRowHandle && view.IsValidRowHandle(hi.RowHandle))
                {
                    DataRow row = view.GetDataRow(hi.RowHandle);
                    if (row != null)
                    {
                        if (row[hi.Column.FieldName] != null && row[hi.Column.FieldName] != DBNull.Value)
                        {
                            // A new Bitmap is decoded from the cell bytes on each mouse move over
                            // a picture cell.
                            MemoryStream stream = new MemoryStream((byte[])row[hi.Column.FieldName]);
                            Bitmap bmp = new Bitmap(stream);
                            
                            if (frmVisor == null)
                                frmVisor = new FrmVisor();
                            frmVisor.Bmp = bmp;
                            if (bmpVisor != null && bmpVisor != bmp)
                                bmpVisor.Dispose();
                            bmpVisor = bmp;
                            // The preview is placed 5 pixels to the left of the pointer; it goes
                            // above the pointer only when placing it below would pass the bottom
                            // edge of the primary screen, otherwise 5 pixels below.
                            frmVisor.Left = Control.MousePosition.X - frmVisor.Width - 5;
                            if (Control.MousePosition.Y + frmVisor.Height + 5 > Screen.PrimaryScreen.Bounds.Height)
                            {
                                frmVisor.Top = Control.MousePosition.Y - frmVisor.Height - 5;
                            }
                            else
                            {
                                frmVisor.Top = Control.MousePosition.Y + 5;
                            }
                            // An already visible preview is only repainted with the new picture
                            // instead of being shown again.
                            if (frmVisor.Visible)
                                frmVisor.Refresh();
                            else
                                frmVisor.Show();                            
                        }
                        else
                        {
                            if (frmVisor != null)
                                frmVisor.Hide();
                        }
                    }
                    else
                    {
                        if (frmVisor != null)
                            frmVisor.Hide();
                    }
                }
                else
                {
                    if (frmVisor != null)
                        frmVisor.Hide();
                }
            }
            else
            {
                if (frmVisor != null)
                    frmVisor.Hide();
            }
        }
        #endregion

        /// <summary>
        /// Sets the enabled state of the fields for the record shown when the form opens.
        /// </summary>
        private void frmFormaPago_Load(object sender, EventArgs e)
        {
            MiraControles();
        }

        /// <summary>
        /// Enables every editable field; MiraControles decides when this applies.
        /// </summary>
        public override void HabilitarControles() {
            txtIdFormaPago.Enabled = true;
            txtDescripcion.Enabled = true;
            txtDescripcion2.Enabled = true;
            cboLogos.Enabled = true;
            cboModoPago.Enabled = true;
            chkAbrirCajon.Enabled = true;
        }

        /// <summary>
        /// Disables every editable field, used for codes up to 5 and for delete and view
        /// operations.
        /// </summary>
        private void DesHabilitarControles() {
            txtIdFormaPago.Enabled = false;
            txtDescripcion.Enabled = false;
            txtDescripcion2.Enabled = false;
            cboLogos.Enabled = false;
            cboModoPago.Enabled = false;
            chkAbrirCajon.Enabled = false;
        }

        /// <summary>
        /// After the base navigation moves to another record, the field state is recomputed for
        /// that record's code.
        /// </summary>
        protected override void btnNavegador_Click(object sender, EventArgs e)
        {
            base.btnNavegador_Click(sender, e);
            MiraControles();
        }

        /// <summary>
        /// Outside filter mode, codes up to 5, including a blank or unparsable code that reads as
        /// 0, always get every field disabled; filter mode enables every field except the drawer
        /// checkbox; higher codes are disabled only in Baja and Visualizar and enabled in every
        /// other operation.
        /// </summary>
        private void MiraControles() {
            int intIdFormaPago = 0;
            int.TryParse(txtIdFormaPago.Text, out intIdFormaPago);

            if (intIdFormaPago > 5 || OperacionPantalla == "Filtro")
            {
                switch (OperacionPantalla)
                {
                    case "Filtro":
                        HabilitarControles();
                        BloquearClaves();
                        break;
                    case "Baja":
                    case "Visualizar":
                        DesHabilitarControles();
                        break;
                    default:
                        HabilitarControles();
                        break;
                }
            }
            else
            {
                DesHabilitarControles();
            }
        }
        #region BmpD900_12
        /// <summary>
        /// Reads the preview picture as a Bitmap, null when there is none or it is another image
        /// type; setting it picks the size mode from the picture size.
        /// </summary>
        private Bitmap BmpOriginal
        {
            get
            {
                return logoModoPago.Image as Bitmap;
            }
            set
            {
                // Assigning the same image object again changes nothing.
                if (logoModoPago.Image != value)
                {
                    // A 300x100 picture is wider than the 236x182 box and is zoomed to fit; a
                    // 100x50 picture fits and is shown centred at its own size.
                    if (value.Width > logoModoPago.Width || value.Height > logoModoPago.Height)                    
                        logoModoPago.SizeMode = PictureBoxSizeMode.Zoom;
                    else
                        logoModoPago.SizeMode = PictureBoxSizeMode.CenterImage;


                    logoModoPago.Image = value;
                    logoModoPago.Invalidate();
                }
            }
        }
        #endregion

        /// <summary>
        /// Loads the picture of the newly chosen logo into the preview; the blank entry or a
        /// non-numeric value parses to 0 and clears it.
        /// </summary>
        private void cboLogos_EditValueChanged(object sender, EventArgs e)
        {
            int intValor = 0;
            int.TryParse(this.cboLogos.EditValue.ToString(), out intValor);
            int intIdFormaPago = 0;
            int.TryParse(txtIdFormaPago.Text, out intIdFormaPago);
            string strSelect = string.Empty;
            if (intValor > 0)
            {
                // As in InicializarVariables and MiraControles, the table goes by the payment
                // method code: above 5 (and any code in filter mode, whose list holds article
                // logos) the BmpD900_12 column of dat_logos_articulo, aliased to Bmp; codes up to 5
                // take Bmp from sys_logos_forma_pago.
                if (intIdFormaPago > 5 || OperacionPantalla == "Filtro") {
                    strSelect = "Select BmpD900_12 as Bmp from dat_logos_articulo where idLogo = " + intValor;
                }
                else
                {
                    strSelect = "Select Bmp from sys_logos_forma_pago where idLogo = " + intValor;
                }
                // Only the first row of the result is read and its bytes decoded into a new
                // Bitmap; a logo id with no row clears the preview.
                DataTable tabla = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strSelect).Tables[0];
                if (tabla.Rows.Count > 0)
                {
                    MemoryStream stream = new MemoryStream((byte[])tabla.Rows[0]["Bmp"]);
                    BmpOriginal = new Bitmap(stream);
                }
                else
                    logoModoPago.Image = null;
            }
            else
            {
                logoModoPago.Image = null;
                logoModoPago.Invalidate();
            }
        }

        /// <summary>
        /// The code box gets the focus except in modification mode, where the code is locked and
        /// the focus goes to the description.
        /// </summary>
        private void frmFormaPago_Shown(object sender, EventArgs e)
        {
            if (OperacionPantalla != "Modificacion")
                txtIdFormaPago.Focus();
            else
                txtDescripcion.Focus();
        }

        /// <summary>
        /// Disposes the components container created by InitializeComponent, then lets the base
        /// form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls: the options group holding the mode combo and drawer
        /// checkbox is created hidden, the code, description and second description boxes are
        /// limited to 1, 7 and 26 characters, and the logo lookup uses a banded view with a name
        /// band and a logo band showing the order and the picture in its second row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFormaPago));
            this.gbxOpciones = new System.Windows.Forms.GroupBox();
            this.cboModoPago = new System.Windows.Forms.ComboBox();
            this.lblModoPago = new System.Windows.Forms.Label();
            this.chkAbrirCajon = new System.Windows.Forms.CheckBox();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtIdFormaPago = new System.Windows.Forms.TextBox();
            this.lblIdFormaPago = new System.Windows.Forms.Label();
            this.formResizer = new Resizer.FormResizer(this.components);
            this.txtDescripcion2 = new System.Windows.Forms.TextBox();
            this.lblDescripcion2 = new System.Windows.Forms.Label();
            this.btnLogo = new System.Windows.Forms.Button();
            this.lblLogo = new System.Windows.Forms.Label();
            this.cboLogos = new DevExpress.XtraEditors.GridLookUpEdit();
            this.riBmp = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.cboLogoView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gbNombreBN = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gcNombreLogo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gbStar = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gcOrdenStar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.BmpD900_12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.logoModoPago = new System.Windows.Forms.PictureBox();
            this.lblIdLogo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.gbxOpciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLogos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLogoView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoModoPago)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(944, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.panelOperacion.Location = new System.Drawing.Point(0, 486);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblOperacionRegistro.Location = new System.Drawing.Point(568, 59);
            // 
            // chkEnvioAutom
            // 
            this.chkEnvioAutom.Location = new System.Drawing.Point(588, 52);
            // 
            // gbxOpciones
            // 
            this.gbxOpciones.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.gbxOpciones.Controls.Add(this.cboModoPago);
            this.gbxOpciones.Controls.Add(this.lblModoPago);
            this.gbxOpciones.Controls.Add(this.chkAbrirCajon);
            this.gbxOpciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gbxOpciones.Location = new System.Drawing.Point(12, 318);
            this.gbxOpciones.Name = "gbxOpciones";
            this.gbxOpciones.Size = new System.Drawing.Size(677, 160);
            this.gbxOpciones.TabIndex = 121;
            this.gbxOpciones.TabStop = false;
            this.gbxOpciones.Text = "Opciones";
            this.gbxOpciones.Visible = true;
            // 
            // cboModoPago
            // 
            this.cboModoPago.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cboModoPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModoPago.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboModoPago.FormattingEnabled = true;
            this.cboModoPago.Location = new System.Drawing.Point(279, 51);
            this.cboModoPago.Name = "cboModoPago";
            this.cboModoPago.Size = new System.Drawing.Size(291, 32);
            this.cboModoPago.TabIndex = 120;
            // 
            // lblModoPago
            // 
            this.lblModoPago.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModoPago.Location = new System.Drawing.Point(27, 54);
            this.lblModoPago.Name = "lblModoPago";
            this.lblModoPago.Size = new System.Drawing.Size(245, 29);
            this.lblModoPago.TabIndex = 119;
            this.lblModoPago.Text = "Modo de pago:";
            // 
            // chkAbrirCajon
            // 
            this.chkAbrirCajon.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAbrirCajon.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAbrirCajon.Location = new System.Drawing.Point(27, 115);
            this.chkAbrirCajon.Name = "chkAbrirCajon";
            this.chkAbrirCajon.Size = new System.Drawing.Size(267, 28);
            this.chkAbrirCajon.TabIndex = 118;
            this.chkAbrirCajon.Tag = "";
            this.chkAbrirCajon.Text = "Apertura cajón:";
            this.chkAbrirCajon.UseVisualStyleBackColor = true;
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtDescripcion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescripcion.Location = new System.Drawing.Point(324, 159);
            this.txtDescripcion.MaxLength = 7;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(348, 32);
            this.txtDescripcion.TabIndex = 1;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoEllipsis = true;
            this.lblDescripcion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescripcion.Location = new System.Drawing.Point(39, 167);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(279, 24);
            this.lblDescripcion.TabIndex = 125;
            this.lblDescripcion.Text = "Descripción:";
            // 
            // txtIdFormaPago
            // 
            this.txtIdFormaPago.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdFormaPago.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdFormaPago.Location = new System.Drawing.Point(324, 109);
            this.txtIdFormaPago.MaxLength = 1;
            this.txtIdFormaPago.Name = "txtIdFormaPago";
            this.txtIdFormaPago.Size = new System.Drawing.Size(348, 32);
            this.txtIdFormaPago.TabIndex = 0;
            this.txtIdFormaPago.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblIdFormaPago
            // 
            this.lblIdFormaPago.AutoEllipsis = true;
            this.lblIdFormaPago.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdFormaPago.Location = new System.Drawing.Point(39, 117);
            this.lblIdFormaPago.Name = "lblIdFormaPago";
            this.lblIdFormaPago.Size = new System.Drawing.Size(238, 24);
            this.lblIdFormaPago.TabIndex = 124;
            this.lblIdFormaPago.Text = "Código:";
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // txtDescripcion2
            // 
            this.txtDescripcion2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtDescripcion2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescripcion2.Location = new System.Drawing.Point(324, 209);
            this.txtDescripcion2.MaxLength = 26;
            this.txtDescripcion2.Name = "txtDescripcion2";
            this.txtDescripcion2.Size = new System.Drawing.Size(348, 32);
            this.txtDescripcion2.TabIndex = 2;
            // 
            // lblDescripcion2
            // 
            this.lblDescripcion2.AutoEllipsis = true;
            this.lblDescripcion2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescripcion2.Location = new System.Drawing.Point(39, 217);
            this.lblDescripcion2.Name = "lblDescripcion2";
            this.lblDescripcion2.Size = new System.Drawing.Size(279, 24);
            this.lblDescripcion2.TabIndex = 127;
            this.lblDescripcion2.Text = "Descripción:";
            // 
            // btnLogo
            // 
            this.btnLogo.Image = ((System.Drawing.Image)(resources.GetObject("btnLogo.Image")));
            this.btnLogo.Location = new System.Drawing.Point(638, 260);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new System.Drawing.Size(34, 31);
            this.btnLogo.TabIndex = 4;
            this.btnLogo.Tag = "";
            this.btnLogo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLogo.UseVisualStyleBackColor = true;
            this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
            // 
            // lblLogo
            // 
            this.lblLogo.AutoEllipsis = true;
            this.lblLogo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogo.Location = new System.Drawing.Point(39, 267);
            this.lblLogo.Name = "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(238, 24);
            this.lblLogo.TabIndex = 237;
            this.lblLogo.Text = "Logo:";
            // 
            // cboLogos
            // 
            this.cboLogos.EditValue = "";
            this.cboLogos.Location = new System.Drawing.Point(324, 260);
            this.cboLogos.Name = "cboLogos";
            this.cboLogos.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F);
            this.cboLogos.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(1, 1, 1);
            this.cboLogos.Properties.Appearance.Options.UseFont = true;
            this.cboLogos.Properties.Appearance.Options.UseForeColor = true;
            this.cboLogos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboLogos.Properties.DisplayMember = "NombreLogo";
            this.cboLogos.Properties.LookAndFeel.SkinName = "Black";
            this.cboLogos.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cboLogos.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cboLogos.Properties.NullText = "";
            this.cboLogos.Properties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riBmp});
            this.cboLogos.Properties.ValueMember = "IdLogo";
            this.cboLogos.Properties.View = this.cboLogoView;
            this.cboLogos.Properties.ViewType = DevExpress.XtraEditors.Repository.GridLookUpViewType.AdvBandedView;
            this.cboLogos.Size = new System.Drawing.Size(308, 31);
            this.cboLogos.TabIndex = 3;
            this.cboLogos.EditValueChanged += new System.EventHandler(this.cboLogos_EditValueChanged);
            // 
            // riBmp
            // 
            this.riBmp.Name = "riBmp";
            this.riBmp.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // cboLogoView
            // 
            this.cboLogoView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gbNombreBN,
            this.gbStar});
            this.cboLogoView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gcNombreLogo,
            this.gcOrdenStar,
            this.BmpD900_12});
            this.cboLogoView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.cboLogoView.Name = "cboLogoView";
            this.cboLogoView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.cboLogoView.OptionsView.ColumnAutoWidth = true;
            this.cboLogoView.OptionsView.ShowColumnHeaders = false;
            this.cboLogoView.OptionsView.ShowGroupPanel = false;
            this.cboLogoView.PaintStyleName = "Skin";
            this.cboLogoView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cboLogoView_MouseMove);
            this.cboLogoView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboLogoView_MouseDown);
            // 
            // gbNombreBN
            // 
            this.gbNombreBN.Caption = "Nombre";
            this.gbNombreBN.Columns.Add(this.gcNombreLogo);
            this.gbNombreBN.Name = "gbNombreBN";
            this.gbNombreBN.Width = 75;
            // 
            // gcNombreLogo
            // 
            this.gcNombreLogo.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(1, 1, 1);
            this.gcNombreLogo.Caption = "Nombre";
            this.gcNombreLogo.FieldName = "NombreLogo";
            this.gcNombreLogo.Name = "gcNombreLogo";
            this.gcNombreLogo.RowCount = 2;
            this.gcNombreLogo.Visible = true;
            // 
            // gbStar
            // 
            this.gbStar.Caption = "Logo";
            this.gbStar.Columns.Add(this.gcOrdenStar);
            this.gbStar.Columns.Add(this.BmpD900_12);
            this.gbStar.Name = "gbStar";
            this.gbStar.Width = 75;
            // 
            // gcOrdenStar
            // 
            this.gcOrdenStar.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcOrdenStar.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(1, 1, 1);
            this.gcOrdenStar.AppearanceCell.Options.UseFont = true;
            this.gcOrdenStar.AppearanceCell.Options.UseTextOptions = true;
            this.gcOrdenStar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcOrdenStar.Caption = "Orden D900_12";
            this.gcOrdenStar.FieldName = "OrdenD900_12";
            this.gcOrdenStar.Name = "gcOrdenStar";
            this.gcOrdenStar.Visible = true;
            // 
            // BmpD900_12
            // 
            this.BmpD900_12.Caption = "Star";
            this.BmpD900_12.ColumnEdit = this.riBmp;
            this.BmpD900_12.FieldName = "BmpD900_12";
            this.BmpD900_12.Name = "BmpD900_12";
            this.BmpD900_12.RowIndex = 1;
            this.BmpD900_12.Visible = true;
            // 
            // logoModoPago
            // 
            this.logoModoPago.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.logoModoPago.Location = new System.Drawing.Point(696, 109);
            this.logoModoPago.Name = "logoModoPago";
            this.logoModoPago.Size = new System.Drawing.Size(236, 182);
            this.logoModoPago.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logoModoPago.TabIndex = 239;
            this.logoModoPago.TabStop = false;
            // 
            // lblIdLogo
            // 
            this.lblIdLogo.AutoSize = true;
            this.lblIdLogo.Location = new System.Drawing.Point(296, 298);
            this.lblIdLogo.Name = "lblIdLogo";
            this.lblIdLogo.Size = new System.Drawing.Size(40, 13);
            this.lblIdLogo.TabIndex = 240;
            this.lblIdLogo.Text = "IdLogo";
            this.lblIdLogo.Visible = false;
            // 
            // frmFormaPago
            // 
            this.ClientSize = new System.Drawing.Size(944, 530);
            this.Controls.Add(this.lblIdLogo);
            this.Controls.Add(this.logoModoPago);
            this.Controls.Add(this.btnLogo);
            this.Controls.Add(this.lblLogo);
            this.Controls.Add(this.cboLogos);
            this.Controls.Add(this.txtDescripcion2);
            this.Controls.Add(this.lblDescripcion2);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtIdFormaPago);
            this.Controls.Add(this.lblIdFormaPago);
            this.Controls.Add(this.gbxOpciones);
            this.Name = "frmFormaPago";
            this.Load += new System.EventHandler(this.frmFormaPago_Load);
            this.Shown += new System.EventHandler(this.frmFormaPago_Shown);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.gbxOpciones, 0);
            this.Controls.SetChildIndex(this.lblIdFormaPago, 0);
            this.Controls.SetChildIndex(this.txtIdFormaPago, 0);
            this.Controls.SetChildIndex(this.lblDescripcion, 0);
            this.Controls.SetChildIndex(this.txtDescripcion, 0);
            this.Controls.SetChildIndex(this.lblDescripcion2, 0);
            this.Controls.SetChildIndex(this.txtDescripcion2, 0);
            this.Controls.SetChildIndex(this.cboLogos, 0);
            this.Controls.SetChildIndex(this.lblLogo, 0);
            this.Controls.SetChildIndex(this.btnLogo, 0);
            this.Controls.SetChildIndex(this.logoModoPago, 0);
            this.Controls.SetChildIndex(this.lblIdLogo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.gbxOpciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLogos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLogoView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoModoPago)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
