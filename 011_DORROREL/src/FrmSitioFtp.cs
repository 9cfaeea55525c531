/*
 * Edits one FTP site record through controls bound to the base form's dataset table, using the
 * override hooks that FrmBasico declares. The hooks translate labels, bind controls, lock the
 * code, propose a new code, validate by operation, delete related rows and run post-save work. The
 * change handlers for server, port, user and password share the modificado flag with
 * OtrasActualizaciones. After a save, OtrasActualizaciones regenerates the import and export XML
 * only when that flag is set and some job references the site. The dsm manager is created on first
 * need and reused afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using CommonClasses;

namespace DORROREL
{
    public partial class FrmSitioFtp : DORROREL.FrmBase
    {
        /// <summary>
        /// Set only by the server, port, user and password change handlers and cleared only in
        /// OtrasActualizaciones; the name box has no handler, so renaming alone never triggers
        /// regeneration.
        /// </summary>
        private bool modificado;
        /// <summary>
        /// Null until OtrasActualizaciones first needs it, then kept for the rest of the form's
        /// life.
        /// </summary>
        private DataDesignManager dsm;

        public FrmSitioFtp() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the operation name, dataset, adapter, table name and current row index straight
        /// to the base form.
        /// </summary>
        public FrmSitioFtp(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, int filaActual):base(Operacion, ds, da, tabla,filaActual)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as the row-index overload, but hands the base form the grid view instead of a row
        /// index.
        /// </summary>
        public FrmSitioFtp(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, GridView grvDatos):base(Operacion, ds, da, tabla, grvDatos)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer's fixed label texts with translated ones; every field label gets
        /// the translated "DosPuntos" suffix appended, while the title, group caption and checkbox
        /// do not.
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("SitiosFtp");
            lblSitioFtp.Text = AccesoMensajes.ObtenerTraduccion("SitioFtp");
            lblIdFtp.Text = AccesoMensajes.ObtenerTraduccion("Codigo") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblNombre.Text = AccesoMensajes.ObtenerTraduccion("Nombre") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblServidor.Text = AccesoMensajes.ObtenerTraduccion("Servidor") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblPuerto.Text = AccesoMensajes.ObtenerTraduccion("Port") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblUsuario.Text = AccesoMensajes.ObtenerTraduccion("Usuario") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            lblPassword.Text = AccesoMensajes.ObtenerTraduccion("Password") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            chkMostrarTexto.Text = AccesoMensajes.ObtenerTraduccion("MostrarPassword");
        }

        /// <summary>
        /// Column defaults are assigned before each binding so that new rows start with empty
        /// strings and port "21" instead of DBNull. The port column binds to the SpinEdit's Value
        /// rather than Text. IdFtp gets no default because CalcularDatos fills it for new records.
        /// </summary>
        public override void VincularDatos()
        {
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = this.tablaPantalla;
            this.txtIdFtp.DataBindings.Add("Text", bmb, "IdFtp");
            dsPantalla.Tables[tablaPantalla].Columns["NombreFtp"].DefaultValue = "";
            this.txtNombre.DataBindings.Add("Text", bmb, "NombreFtp");
            dsPantalla.Tables[tablaPantalla].Columns["ServidorFtp"].DefaultValue = "";
            this.txtServidor.DataBindings.Add("Text", bmb, "ServidorFtp");
            dsPantalla.Tables[tablaPantalla].Columns["PuertoFtp"].DefaultValue = "21";
            this.sePuerto.DataBindings.Add("Value", bmb, "PuertoFtp");
            dsPantalla.Tables[tablaPantalla].Columns["UsuarioFtp"].DefaultValue = "";
            this.txtUsuario.DataBindings.Add("Text", bmb, "UsuarioFtp");
            dsPantalla.Tables[tablaPantalla].Columns["Password"].DefaultValue = "";
            this.txtContrasenia.DataBindings.Add("Text", bmb, "Password");
        }

        /// <summary>
        /// Only "Modificacion" disables the code box, because the code is the key of an existing
        /// row; every other operation leaves it editable.
        /// </summary>
        public override void BloquearClaves()
        {
            string Operacion = this.OperacionPantalla;
            switch (Operacion)
            {
                case "Modificacion":
                    this.txtIdFtp.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// For "Alta" and "Copiar", proposes the next code for the current company as MAX(IdFtp) +
        /// 1; other operations leave the box as bound.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                string Operacion = this.OperacionPantalla;
                switch (Operacion)
                {
                    case "Alta":
                    case "Copiar":
                        string strSQL = "SELECT MAX(IdFtp) FROM dat_ftp WHERE IdEmpresa = " + Globales.IdEmpresa;
                        int num;
                        // With no rows for the company, MAX returns NULL, whose DBNull string form
                        // is empty, so the code starts at 1. Otherwise the query runs a second
                        // time to read the value, so a maximum of 7 yields 8.
                        if (GeneralIntegration.AccesoDatosGenerico.EjecutaScalar(GeneralIntegration.AccesoDatosGenerico.Connection, strSQL).ToString() == string.Empty)
                        {
                            num = 1;
                        }
                        else
                        {
                            num = Convert.ToInt32(GeneralIntegration.AccesoDatosGenerico.EjecutaScalar(GeneralIntegration.AccesoDatosGenerico.Connection, strSQL).ToString());
                            num++;
                        }
                        txtIdFtp.Text = num.ToString();
                        break;
                }
            }
            catch (AbrirConexionException ace)
            {
                throw ace;
            }
        }


        /// <summary>
        /// Returns true when the operation may proceed. Errors for the code box go to the error
        /// provider, and a single error box is shown at the end only if Mensaje was set.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool flag = true;
            string Mensaje = string.Empty;

            // Clears any error left from an earlier attempt so that a now-valid code no longer
            // shows a marker.
            this.error.SetError(this.txtIdFtp, string.Empty);

            switch (Operacion)
            {
                case "Alta":
                case "Copiar":
                    int idFtp;
                    if (string.IsNullOrEmpty(this.txtIdFtp.Text))
                    {
                        Mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                        this.error.SetError(this.txtIdFtp, Mensaje);
                        // The provider keeps the short text, while Mensaje is replaced by the
                        // longer sentence with "[]" swapped for the field's translated name; this
                        // longer text is what the final box shows.
                        Mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_ftp_IdFtp"));
                        txtIdFtp.Focus();
                        flag = false;
                    }
                    else if (!Int32.TryParse(this.txtIdFtp.Text, out idFtp))
                    {
                        Mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                        this.error.SetError(this.txtIdFtp, Mensaje);
                        txtIdFtp.Focus();
                        flag = false;
                    }
                    else
                    {
                        // The duplicate check filters only the rows loaded in the dataset table
                        // and does not query the database.
                        string strFilter = "IdFtp =" + idFtp;
                        if (dsPantalla.Tables[tablaPantalla].Select(strFilter).Length > 0)
                        {
                            Mensaje = AccesoMensajes.ObtenerTraduccion("YaExisteElRegistro");
                            this.error.SetError(this.txtIdFtp, Mensaje);
                            txtIdFtp.Focus();
                            flag = false;
                        }
                    }
                    break;
                case "Modificacion":
                    if (string.IsNullOrEmpty(this.txtIdFtp.Text))
                    {
                        Mensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
                        this.error.SetError(this.txtIdFtp, Mensaje);
                        Mensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_ftp_IdFtp"));
                        txtIdFtp.Focus();
                        flag = false;
                    }
                    break;
                // A deletion is refused while any import or export job of the current company
                // references this code. Text that is not an integer leaves ftp at 0.
                case "Baja":
                    string strSQL = string.Empty;
                    int ftp = 0;
                    Int32.TryParse(txtIdFtp.Text, out ftp);

                    strSQL = "SELECT count(1) FROM dat_importacion WHERE IdEmpresa = " + Globales.IdEmpresa + 
                        " AND IdFtp = " + ftp;
                    if (Convert.ToInt32(GeneralIntegration.AccesoDatosGenerico.EjecutaScalar(GeneralIntegration.AccesoDatosGenerico.Connection, strSQL).ToString()) > 0)
                    {
                        flag = false;
                    }
                    // The export count runs only when no import was found, since one dependent is
                    // enough to refuse.
                    if (flag)
                    {
                        strSQL = "SELECT count(1) FROM dat_exportacion WHERE IdEmpresa = " + Globales.IdEmpresa +
                            " AND IdFtp = " + ftp;
                        if (Convert.ToInt32(GeneralIntegration.AccesoDatosGenerico.EjecutaScalar(GeneralIntegration.AccesoDatosGenerico.Connection, strSQL).ToString()) > 0)
                        {
                            flag = false;
                        }
                    }
                    // Dependents raise their own warning box; Mensaje stays empty, so no error box
                    // follows.
                    if (!flag)
                    {
                        CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("ExistenDatosDependientes") + ". " +
                            AccesoMensajes.ObtenerTraduccion("HijosAsociadosAPadres"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
            }
            if (!string.IsNullOrEmpty(Mensaje))
            {
                CustomMessageBox.Show(Mensaje, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return flag;
        }

        /// <summary>
        /// Removes the site row for the current company and every folder row carrying this IdFtp
        /// that no other company's site still uses. Nothing is deleted if the code box does
        /// not hold an integer.
        /// </summary>
        public override void OtrosBorrados()
        {
            try
            {
                int ftp;
                if (Int32.TryParse(txtIdFtp.Text, out ftp))
                {
                    string strSQL = "DELETE FROM dat_ftp WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdFtp = " + ftp;

                    GeneralIntegration.AccesoDatosGenerico.EjecutaNonQuery(GeneralIntegration.AccesoDatosGenerico.Connection, strSQL);

                    strSQL = "DELETE FROM dat_ftp_carpeta WHERE IdFtp = " + ftp + " AND IdFtp NOT IN (SELECT IdFtp FROM dat_ftp)";

                    GeneralIntegration.AccesoDatosGenerico.EjecutaNonQuery(GeneralIntegration.AccesoDatosGenerico.Connection, strSQL);
                }
            }
            catch (AbrirConexionException ace)
            {
                throw ace;
            }
        }

        /// <summary>
        /// After a save, job configuration XML is regenerated only when connection details changed
        /// and the code is positive. The form then closes in every non-throwing case.
        /// </summary>
        public override void OtrasActualizaciones()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                bool bProcesado = false;
                
                if (modificado)
                {
                    int ftp = 0;
                    Int32.TryParse(Convert.ToString(txtIdFtp.Text), out ftp);

                    if (ftp > 0)
                    {
                        if (dsm == null)
                        {
                            dsm = new DataDesignManager();
                        }

                        // Unlike the deletion checks in ValidarDatos, these lookups match on IdFtp
                        // alone and not on company.
                        string strSQL = "SELECT * FROM dat_importacion WHERE IdFtp = " + ftp;
                        
                        if (GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(GeneralIntegration.AccesoDatosGenerico.Connection, strSQL).Tables[0].Rows.Count > 0)
                        {
                            // Import XML is rebuilt, with -1 as the argument, as soon as one
                            // import job uses this site; the export check that follows is
                            // independent, so both sets can be rebuilt.
                            dsm.GenerarXMLImportaciones(-1);
                            bProcesado = true;
                        }

                        strSQL = "SELECT * FROM dat_exportacion WHERE IdFtp = " + ftp;
                        
                        if (GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(GeneralIntegration.AccesoDatosGenerico.Connection, strSQL).Tables[0].Rows.Count > 0)
                        {
                            dsm.GenerarXMLExportaciones(-1);
                            bProcesado = true;
                        }

                        // The success message and the AvisarSiRGIRunning call happen only if at
                        // least one set of XML was regenerated.
                        if (bProcesado)
                        {
                            CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("DatosInsertadosCorrectamente"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            dsm.AvisarSiRGIRunning();
                        }
                    }

                    // Clearing the flag means a later save without further connection edits skips
                    // regeneration.
                    modificado = false;
                }

                // Closing happens whether or not anything was regenerated; any exception before
                // this point is shown in a box instead, and the form stays open.
                this.Close();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Setting the null character turns masking off in a TextBox, which reveals the password;
        /// unchecking restores '*'.
        /// </summary>
        private void chkMostrarTexto_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.chkMostrarTexto.Checked)
                {
                    this.txtContrasenia.PasswordChar = new char();
                }
                else
                {
                    this.txtContrasenia.PasswordChar = '*';
                }

            }
            catch (Exception ex)
            {
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This handler and the port, user and password handlers below all mark the connection
        /// details as changed for OtrasActualizaciones.
        /// </summary>
        private void txtServidor_TextChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void sePuerto_EditValueChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void txtUsuario_TextChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void txtContrasenia_TextChanged(object sender, EventArgs e)
        {
            modificado = true;
        }

        private void txtDirectorio_TextChanged(object sender, EventArgs e)
        {
            modificado = true;
        }
    }
}
