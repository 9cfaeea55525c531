/*
 * Imports a SQL dump file into a server, port and database entered on screen. On load it
 * translates the labels, fills the server and port from the global connection settings and lists
 * that server's databases; the refresh and defaults buttons repeat the listing. Importing compares
 * the target with the global settings and raises a form-level flag when they match. On leaving,
 * that flag decides the outcome: either upgrade the database and then end the application or
 * return OK after reloading an offline-file setting, or simply return Cancel. Handler errors are
 * reported in a message box.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using UpgradeDB;

namespace Mantenimientos.BaseDatos
{
    public partial class FrmImportBD : Form
    {
        /// <summary>
        /// Set by btnImportar_Click when the import target matches the global server, port and
        /// database. The shown code never clears it, so one such import makes btnSalir_Click take
        /// the upgrade path.
        /// </summary>
        private bool importadaBDActual = false;


        public FrmImportBD()
        {
            InitializeComponent();
        }

        #region Funciones

        /// <summary>
        /// Each field label is its translation followed by the dosPuntos translation as a
        /// separator; the title and the buttons get the bare translation.
        /// </summary>
        private void TraducirPantalla()
        {
            this.lblTitulo.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("ImportBD_Titulo");
            //Etiquetas
            this.lblSql.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("FicheroSQL") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblServidor.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_Servidor") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblPuerto.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_Puerto") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblBD.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("AppConfig_BaseDatos") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
            //Botones
            this.btnValoresDefecto.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("ValoresDefecto");            
            this.btnImportar.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Importar");
        }

        /// <summary>
        /// Shared by form load and the defaults button. Server and port are overwritten only when
        /// the global settings hold values, so an empty global server leaves whatever is typed. The
        /// database list is then loaded from the on-screen server and port, with the global
        /// database name passed along.
        /// </summary>
        private void CargarPantalla()
        {
            try
            {
                if (!String.IsNullOrEmpty(GarbeLor.Globales.Config.CadenaConexion.Server))
                {
                    this.txtServidor.Text = GarbeLor.Globales.Config.CadenaConexion.Server;
                }
                if (!String.IsNullOrEmpty(System.Convert.ToString(GarbeLor.Globales.Config.CadenaConexion.Port)))
                {
                    // NumericUpDown throws if the value is above the Maximum of 9999 set in the
                    // designer; the caller's catch turns that into a message box.
                    this.upDownPuerto.Value = GarbeLor.Globales.Config.CadenaConexion.Port;
                }

                FuncionesGenerales.CargarBasesDeDatosServidor(cboBasesDeDatos, txtServidor.Text, System.Convert.ToString(upDownPuerto.Value), GarbeLor.Globales.Config.CadenaConexion.Database, true);                
            }
            catch (Exception e)
            {
                throw e;
            }
        }               

        #region Validacion
                
        /// <summary>
        /// The server text is required, and the port is checked only once the server passes. A
        /// field that passes has its earlier error mark cleared.
        /// </summary>
        private bool ValidarDatos()
        {
            try
            {
                bool validado = true;
                if (String.IsNullOrEmpty(this.txtServidor.Text))
                {
                    errorProvider.SetError(this.txtServidor, GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
                    validado = false;
                }
                else
                {
                    errorProvider.SetError(this.txtServidor, String.Empty);
                }

                if (validado)
                {
                    if (String.IsNullOrEmpty(System.Convert.ToString(this.upDownPuerto.Value)))
                    {
                        errorProvider.SetError(this.upDownPuerto, GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
                        validado = false;
                    }
                    else
                    {
                        errorProvider.SetError(this.upDownPuerto, String.Empty);
                    }
                }                
               
                return validado;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion       

        #endregion

        #region Eventos

        /// <summary>
        /// Translation runs first, so the labels are set even if loading the database list fails;
        /// that failure is shown and the form stays open.
        /// </summary>
        private void FrmImportBD_Load(object sender, EventArgs e)
        {
            try
            {
                TraducirPantalla();

                CargarPantalla();
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnValoresDefecto_Click(object sender, EventArgs e)
        {
            try
            {
                CargarPantalla();
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists the databases again from the server and port currently typed, but only after they
        /// pass validation.
        /// </summary>
        private void btnCargarBDs_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidarDatos())
                {
                    FuncionesGenerales.CargarBasesDeDatosServidor(cboBasesDeDatos, txtServidor.Text, Convert.ToString(upDownPuerto.Value), GarbeLor.Globales.Config.CadenaConexion.Database, true);                    
                }
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnImportar_Click(object sender, EventArgs e)
        {
            try
            {
                // The shared check receives the file, server, port and database controls, and
                // errorProvider by ref.
                if (FuncionesGenerales.ValidarDatosImportar(txtOrigen, txtServidor, upDownPuerto, cboBasesDeDatos, ref errorProvider))
                {
                    #region Ver si es la BD actual
                    // el nombre del servidor y/o puerto y/o base de datos son los mismos con los que nos hemos conectado
                    // Se importará pero no nos desconectaremos porque podemos querer importar mas de una base de datos
                    // Lo anotamos para que al finalizar se actualice la BD
                    // Hay que comprobar el nombre del servidor y puerto y base de datos tal y como lo tenemos en globales
                    if (this.txtServidor.Text.Equals(GarbeLor.Globales.Config.CadenaConexion.Server, StringComparison.CurrentCultureIgnoreCase) && 
                        Convert.ToString(this.upDownPuerto.Value).Equals(Convert.ToString(GarbeLor.Globales.Config.CadenaConexion.Port)) &&
                        this.cboBasesDeDatos.Text.Equals(GarbeLor.Globales.Config.CadenaConexion.Database, StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Example: a typed LOCALHOST matches a global localhost because server and
                        // database names compare ignoring case, while the port must match as text.
                        // The flag is set before the import call, so it stays set even if the
                        // import throws.
                        this.importadaBDActual = true;
                    }
                    #endregion                    
                    FuncionesGenerales.ImportarBaseDatos(this.txtServidor.Text, Convert.ToString(this.upDownPuerto.Value), this.cboBasesDeDatos.Text, txtOrigen.Text, true);                    
                }
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOrigen_Click(object sender, EventArgs e)
        {
            // An empty result leaves the previous path in place. txtOrigen is disabled in the
            // designer, so this button is the only way to fill it.
            string sIcono = FuncionesGenerales.CargarFicheroBaseDatosDump();
            if (!String.IsNullOrEmpty(sIcono))
            {
                this.txtOrigen.Text = sIcono;
            }
        }

        private void lblTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            // Also wired to the form's own MouseMove, so dragging either the title or the
            // background with the left button moves the window.
            if (e.Button == MouseButtons.Left)
            {
                SolmeZo.FuncionesComunes.MoverFormulario(this.Handle);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            // Only an import of the current database leads here: the database is upgraded, and the
            // result decides between ending the application and returning OK.
            if (importadaBDActual)
            {
                #region Si hemos importado la base de datos actual actualizar BD y salir de la aplicación

                #region Actualizar BD

                bool nuevaBD = false;
                // The nuevaBD flag and the translations resource manager are handed to
                // the upgrade call.
                System.Resources.ResourceManager rm = GarbeLor.AccesoMensajes.GetResource();

                // Credentials from FuncionesGenerales are written into the global settings before
                // those settings are turned into the connection string passed to the upgrade.
                GarbeLor.Globales.Config.CadenaConexion.UserID = FuncionesGenerales.sUsuario_Sql;
                GarbeLor.Globales.Config.CadenaConexion.Password = FuncionesGenerales.sPassword_DecryptString;
                UpgradeDB.Upgrade.RESULT result = Upgrade.UpgradeDatabase(Convert.ToString(GarbeLor.Globales.Config.CadenaConexion), rm, ref nuevaBD);
                // ResultOk and ResultUpdating both end the application, the second after a
                // warning. Any other result keeps it running and refreshes a global setting from
                // dat_configuracion_dfs.
                switch (result)
                {
                    case Upgrade.RESULT.CORRECT:
                        Application.Exit();
                        break;
                    case Upgrade.RESULT.UPGRADING:
                        // Ya hay otra maquina actualizando la base de datos. La aplicación cierra.
                        GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("Actualizando"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Application.Exit();
                        break;
                    default:

                        //  Para actualizar otras tablas que se hayan modificado.
                        DataTable dtTabla2 = FuncionesGenerales.accesoDatos.EjecutaQuery(FuncionesGenerales.accesoDatos.Connection, "SELECT * FROM dat_configuracion_dfs").Tables[0];
                        // A missing column means false. Otherwise the first row's value counts as
                        // on when it is 1 or reads true in any letter case, such as True or TRUE.
                        if (dtTabla2.Columns.Contains("GenerarFicheroTxOffline"))
                        {
                            if (Convert.ToString(dtTabla2.Rows[0]["GenerarFicheroTxOffline"]) == "1" ||
                                (Convert.ToString(dtTabla2.Rows[0]["GenerarFicheroTxOffline"])).ToLower() == "true")
                            {
                                GarbeLor.Globales.bGenerarFicheroTxOffline = true;
                            }
                            else
                            {
                                GarbeLor.Globales.bGenerarFicheroTxOffline = false;
                            }
                        }
                        else
                        {
                            GarbeLor.Globales.bGenerarFicheroTxOffline = false;
                        }

                        // OK is returned only on this path, since the other upgrade results end
                        // the application.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        break;
                }
                #endregion                

                #endregion
            }
            else
            {
                // Without an import of the current database, nothing is upgraded and the form
                // closes with Cancel.
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            this.Close();            
        }
        #endregion

        private void cboBasesDeDatos_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A true result marks the key as handled, so the combo drops characters the helper
            // flags; text pasted in does not raise KeyPress and so is not filtered here.
            e.Handled = FuncionesGenerales.EsCarEspecialesOSimbolo(e.KeyChar);
        }

    }
}
