/*
 * Runs an add-configuration dialog. On load it translates the labels, binds the model combo to the
 * current user's allowed models, preselects model H and fills in a proposed id. On accept,
 * ValidarDatos checks the id and model. The selected model value then picks one of three parameter
 * editors, which receives the data set, adapter, table, grid view and the entered values. The
 * static helpers take the controls as arguments instead of using this form's fields.
 */
namespace Mantenimientos.ParametrosConfiguracion
{
    using SolmeZo;
    using GarbeLor;
    using ComunicacionesBalPC;
    using ComunicacionesBalPC.ComunicacionesL;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Windows.Forms;
using FuncionesComunes = SolmeZo.FuncionesComunes;
    
    public partial class FrmAltaConfiguracion : GarbeLor.OtherControls.Form
    {
        /// <summary>
        /// The data set, adapter and table name are only stored here and passed unchanged to
        /// whichever parameter editor btnAceptar_Click opens.
        /// </summary>
        private DataSet ds;
        private DbDataAdapter da;
        private string sTabla;
        private int iFilaActual;
        private string sOperacion;
        /// <summary>
        /// Set only by the grid-view constructor; with the row-index constructor it stays null, and
        /// null is what the editors receive.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView vista;
        public FrmAltaConfiguracion(string sOperacion_, DataSet ds_, DbDataAdapter da_, String sTabla_, int iFilaActual_)
        {
            InitializeComponent();            
            this.sOperacion = sOperacion_;
            this.ds = ds_;
            this.da = da_;
            this.sTabla = sTabla_;
            this.iFilaActual = iFilaActual_;
        }

        public FrmAltaConfiguracion(string sOperacion_, DataSet ds_, DbDataAdapter da_, String sTabla_, DevExpress.XtraGrid.Views.Grid.GridView grvDatos)
        {
            InitializeComponent();
            this.sOperacion = sOperacion_;
            this.ds = ds_;
            this.da = da_;
            this.sTabla = sTabla_;
            this.vista = grvDatos;
            // GetDataSourceRowIndex maps the focused row handle to its position in the underlying
            // data source, which can differ from the on-screen position when the view is sorted or
            // grouped.
            this.iFilaActual = vista.GetDataSourceRowIndex(vista.FocusedRowHandle);
        }

        private void TraducirPantalla()
        {
            try
            {
                // The operation string doubles as a translation key; its translated text is shown
                // in upper case.
                lblOperacionRegistro.Text = AccesoMensajes.ObtenerTraduccion(this.sOperacion).ToUpper();
                lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Titulo");
                lblIdConfiguracion.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_IdConfiguracion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                lblNombreConfiguracion.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_NombreConfiguracion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
                lblBalanza.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_IdModeloBalanza") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            }
            catch (Exception e) { throw e;}            
        }
        
        private void CargarPantalla()
        {
            try
            {                
                // Binding has to happen before SelectedValue is set, because SelectedValue is
                // matched against the bound rows' IdModeloBalanza values.
                CargarModelosBalanza(cboModeloBalanza);                
                // Converting the enum member to int gives its underlying number, which is compared
                // with the IdModeloBalanza column.
                cboModeloBalanza.SelectedValue = Convert.ToInt32(Balanza.TIPO_BALANZA.SERIE_H);
                txtIdConfiguracion.Text = Convert.ToString(ObtenerNuevoIdConfiguracion());
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Lists only the models joined to the current user in sys_usuarios_balanzas. Calling
        /// ToString on a DataColumn returns its name, so the value and display members are set to
        /// the column names before DataSource is assigned.
        /// </summary>
        public static void CargarModelosBalanza(ComboBox cboModeloBalanza)
        {
            string sql = "SELECT b.IdModeloBalanza, b.Descripcion FROM sys_balanzas b inner join sys_usuarios_balanzas ub on b.IdModeloBalanza=ub.IdModeloBalanza "+
                        " WHERE ub.IdUsuario=" + Globales.UsuarioActual.IdUsuario;
            DataSet ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, sql);
            cboModeloBalanza.ValueMember = ds.Tables[0].Columns["IdModeloBalanza"].ToString();
            cboModeloBalanza.DisplayMember = ds.Tables[0].Columns["Descripcion"].ToString();
            cboModeloBalanza.DataSource = ds.Tables[0];
        }
        
       /// <summary>
       /// Proposes the id as the company's highest existing id plus one, never below 101. For
       /// example, a maximum of 250 gives 251, and a maximum of 40 gives 41, which is raised to
       /// 101.
       /// </summary>
       public static int ObtenerNuevoIdConfiguracion()
        {
            try
            {
                string sql = "SELECT MAX(IdConfiguracion) "+
                             "FROM dat_configuracion " +
                             "WHERE IdEmpresa = " + Globales.IdEmpresa;
                int iIdConfiguracion;
                // With no rows for the company, MAX yields a database null, whose string form is
                // empty. That gives 1, which the floor below then raises to 101. The query runs a
                // second time to read the actual number.
                if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql).ToString() == string.Empty)
                    iIdConfiguracion = 1;
                else
                {
                    iIdConfiguracion = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection,sql).ToString());
                    iIdConfiguracion++;
                }
                if (iIdConfiguracion < 101)
                    iIdConfiguracion = 101;
                return iIdConfiguracion;
            }
            catch (Exception e)
            {throw e;}
        }

       /// <summary>
       /// Returns true only if the id is present, above 100 and not yet used by the company, and a
       /// model is selected. It shows at most one error and moves focus to the control at fault.
       /// </summary>
       public static bool ValidarDatos(System.Windows.Forms.ErrorProvider error, System.Windows.Forms.TextBox txtIdConfiguracion, System.Windows.Forms.ComboBox cboModeloBalanza)
        {
            try
            {
                bool bOk = true;
                string msgError = string.Empty;
                // Both errors are cleared first, so a message from an earlier failed attempt does
                // not remain once that field is valid.
                error.SetError(txtIdConfiguracion, string.Empty);
                error.SetError(cboModeloBalanza, string.Empty);
                if (string.IsNullOrEmpty(txtIdConfiguracion.Text))
                {
                    msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                    error.SetError(txtIdConfiguracion, msgError);
                    txtIdConfiguracion.Focus();
                    bOk = false;
                }
                else
                {
                    int idConfiguracion;
                    // The parse result is ignored. Text that does not parse leaves idConfiguracion
                    // at 0 and falls into the minimum-value branch. MaxLength 6 keeps typed input
                    // within int range.
                    Int32.TryParse(txtIdConfiguracion.Text, out idConfiguracion);
                    if (idConfiguracion <= 100)
                    {
                        msgError = AccesoMensajes.ObtenerTraduccion("MinimoValor") + ": 101";
                        error.SetError(txtIdConfiguracion, msgError);
                        txtIdConfiguracion.Focus();
                        bOk = false;
                    }
                    else
                    {
                        // Any count above zero means the id already exists for this company, so
                        // the dialog is not allowed to continue.
                        string sql = "SELECT count(1) "+
                                    "FROM dat_configuracion "+
                                    "WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdConfiguracion=" + idConfiguracion;
                        if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql).ToString()) > 0)
                        {
                            msgError = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
                            error.SetError(txtIdConfiguracion, msgError);
                            txtIdConfiguracion.Focus();
                            bOk = false;
                        }
                    }
                }
                // The model is checked only when the id passed, so an id error and a model error
                // never show together.
                if (bOk && cboModeloBalanza.SelectedValue == null)
                {
                    msgError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                    error.SetError(cboModeloBalanza, msgError);
                    cboModeloBalanza.Focus();
                    bOk = false;
                }
                return bOk;
            }
            catch (Exception e)
            {throw e;}
        }

        /// <summary>
        /// Translation runs before loading. If either throws, the message is shown and the form
        /// stays open with whatever was filled so far.
        /// </summary>
        private void FrmAltaParamConfiguracion_Load(object sender, EventArgs e)
        {
            try
            {
                TraducirPantalla();
                CargarPantalla();
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message,
                                     AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {               
                // When validation fails, the ErrorProvider markers stay visible and the dialog
                // remains open for correction.
                if (ValidarDatos(error, txtIdConfiguracion, cboModeloBalanza))
                {                    
                    int iBalanza = 0;
                    // A selected value that does not parse leaves iBalanza at 0. A value matching
                    // none of the three models opens no editor and leaves this dialog open.
                    Int32.TryParse(Convert.ToString(cboModeloBalanza.SelectedValue), out iBalanza);
                    switch (iBalanza)
                    {                        
                        case (int)Balanza.TIPO_BALANZA.SERIE_L:
                            // The editor receives the id, name and model value as strings. The
                            // handler waits at ShowDialog until the editor closes, then disposes
                            // it.
                            FrmConfiguracionL frmL = new FrmConfiguracionL(sOperacion, ds, da, sTabla, vista, txtIdConfiguracion.Text, txtNombreConfiguracion.Text, Convert.ToString(cboModeloBalanza.SelectedValue));
                            this.Close();
                            frmL.ShowDialog();
                            frmL.Dispose();
                            break;
                        case (int)Balanza.TIPO_BALANZA.SERIE_H:
                            FrmConfiguracionParametrosH frmH = new FrmConfiguracionParametrosH(sOperacion, ds, da, sTabla, vista, txtIdConfiguracion.Text, txtNombreConfiguracion.Text, Convert.ToString(cboModeloBalanza.SelectedValue));
                            this.Close();
                            frmH.ShowDialog();
                            frmH.Dispose();
                            break;
                        case (int)Balanza.TIPO_BALANZA.D900:
                            FrmConfiguracionParametrosD900 frmD900 = new FrmConfiguracionParametrosD900(sOperacion, ds, da, sTabla, vista, txtIdConfiguracion.Text, txtNombreConfiguracion.Text, Convert.ToString(cboModeloBalanza.SelectedValue));
                            this.Close();
                            frmD900.ShowDialog();
                            frmD900.Dispose();
                            break;
                    }                    
                }
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message,
                                     AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
            }
        }
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try { this.Close(); }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message,
                                     AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);
            }
        }

        private void lblTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            // A left-button drag on the title label, or on the form background in the handler
            // below, moves the window through MoverFormulario.
            if (e.Button == MouseButtons.Left) FuncionesComunes.MoverFormulario(this.Handle);
        }

        private void FrmAltaConfiguracion_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) FuncionesComunes.MoverFormulario(this.Handle);
        }

        private void txtIdConfiguracion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is let through so the user can still delete.
            if (e.KeyChar != (char)Keys.Back)
            {
                TextBox txt = (TextBox)sender;
                int iValor = 0;
                // A single character parses as an int only if it is a digit from 0 to 9. Any other
                // key is discarded by setting KeyChar to the null character. Text that arrives
                // without going through KeyPress is still caught by ValidarDatos.
                if (!Int32.TryParse(Convert.ToString(e.KeyChar), out iValor))
                {
                    e.KeyChar = '\0';
                }                
            }
        }

    }
}
