/*
 * Shows the licence state of each add-on module in a grid and lets the user activate or deactivate
 * a licence code, either online or through an offline request file and a reply file. The
 * constructor chooses between a live grid built from ModuleAccess state and a placeholder grid,
 * which it uses when only a pending offline code is stored. Online activation sends the code and
 * the company IP, and GestionarMensaje turns the returned error and module numbers into a registry
 * update, a grid reload and a message. Offline activation stores the code as pending and writes a
 * request file. The later register step reads a 512-byte reply, checks it against that pending
 * code and the CPU value, then finishes through the same GestionarMensaje path. licenciaCambiada
 * decides the dialog result returned by the close button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarbeLor;
using ManagementLicenses;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using DevExpress.XtraGrid.Views.Base;
using System.Diagnostics;
using SchedulerComs;

namespace Mantenimientos
{
    public class FrmLicencias : Form
    {
        #region Atributos
        /// <summary>
        /// These four strings are stored in the Estado column. They also serve as translation keys
        /// in CustomColumnDisplayText and as case labels in grvEstados_RowStyle, so all three
        /// places must keep the same spelling.
        /// </summary>
        private const string ACTIVADO = "ACTIVADO";
        private const string NOACTIVADO = "NOACTIVADO";
        private const string NOACTIVADOT = "NOACTIVADOTEMPORAL";
        private const string PRUEBA = "PRUEBA";

        /// <summary>
        /// A single ModuleAccess instance is shared by every DameEstado call. Each AccederModulo
        /// call overwrites Estado and UsosRestantes, so they must be read straight after it.
        /// </summary>
        private ModuleAccess mAccess = new ModuleAccess();
        /// <summary>
        /// Both grid loaders replace ds with a new table. dr only keeps the most recently added
        /// row.
        /// </summary>
        DataTable ds;
        DataRow dr;
        /// <summary>
        /// This is set whenever ActivarLicencia gets past the communications check, including when
        /// the code field was empty or the offline prompt was cancelled.
        /// </summary>
        private bool licenciaCambiada;
        /// <summary>
        /// One Random instance is shared by GetRandomString and RandomString, so their calls draw
        /// from one continuing sequence.
        /// </summary>
        Random random = new Random();

        #endregion //Atributos

        public FrmLicencias()
        {
            InitializeComponent();

            //Cargamos la informacion que corresponde a las licencias si no hay licencia 
            if ((String.IsNullOrEmpty(ManagementLicenses.ModuleAccess.LeerRegistroNoEncriptado("DFS", "Licencia"))) && (!String.IsNullOrEmpty(ManagementLicenses.ModuleAccess.LeerRegistroNoEncriptado("DFS", "LicenseTMPoffline"))))
            {
                // This branch runs when nothing is stored under Licencia but a pending offline
                // code exists, that is, between writing a request file and registering the reply.
                CargarGridTemporal();
            }
            else 
            {
                CargarGrid();
            }

            // This runs after the grid load, so the read-only box shows whatever Licencia holds at
            // that moment, which may be empty.
            CargarCodigoLicencia();

            TraducirPantalla();
        }

        /// <summary>
        /// Replaces the designer captions with translated text looked up by key. Both activation
        /// buttons get the same activate/deactivate caption, because the returned module number,
        /// not the button, decides which action took place.
        /// </summary>
        private void TraducirPantalla()
        {
            lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("mnuLicencias");
            lblLicencias.Text = AccesoMensajes.ObtenerTraduccion("codLicencia") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            btnActivarLicencia.Text = AccesoMensajes.ObtenerTraduccion("activar") + "/" + AccesoMensajes.ObtenerTraduccion("desactivar");
            btnActivarLicenciaOffLine.Text = AccesoMensajes.ObtenerTraduccion("activar") + "/" + AccesoMensajes.ObtenerTraduccion("desactivar");
            btnRegistrarLicenciaOffLine.Text = AccesoMensajes.ObtenerTraduccion("registrar") + " " + AccesoMensajes.ObtenerTraduccion("licenciaOffLine");
            this.cModulo.Caption = AccesoMensajes.ObtenerTraduccion("modulo");
            this.cEstado.Caption = AccesoMensajes.ObtenerTraduccion("estado");
            this.cUsos.Caption = AccesoMensajes.ObtenerTraduccion("usos");
            lblLienciaActual.Text = AccesoMensajes.ObtenerTraduccion("LicenciaActual") + ":";
            lblPaso1.Text = AccesoMensajes.ObtenerTraduccion("paso1");
            lblPaso2.Text = AccesoMensajes.ObtenerTraduccion("paso2");
            gbResultado.GroupTitle = AccesoMensajes.ObtenerTraduccion("columnLResultado");
        }

       

        #region Funciones_Privadas

        /// <summary>
        /// Builds a fresh three-column table with one row per module from DameEstado and binds it,
        /// which replaces whatever the grid showed before. The Modulo values are translation keys
        /// that CustomColumnDisplayText turns into display text.
        /// </summary>
        private void CargarGrid()
        {
            try
            {

                EstadoUsos e= new EstadoUsos();

                ds = new DataTable();
                ds.Columns.Add(new DataColumn("Modulo"));
                ds.Columns.Add(new DataColumn("Estado"));
                ds.Columns.Add(new DataColumn("Usos"));

                // The initial EstadoUsos value is discarded; each row takes the struct returned
                // for its own module.
                e = DameEstado("DFS_MTT");
                dr = ds.NewRow();
                dr["Modulo"] = "multitienda";
                dr["Estado"] = e.estado;
                dr["Usos"] = e.usos;
                ds.Rows.Add(dr);

                e = DameEstado("DFS_LST");
                dr = ds.NewRow();
                dr["Modulo"] = "listados";
                dr["Estado"] = e.estado;
                dr["Usos"] = e.usos;
                ds.Rows.Add(dr);

                // When Globales.EsValrorex is true the DLD row is left out, so the grid has two
                // rows instead of three.
                if (!Globales.EsValrorex)
                {
                    e = DameEstado("DFS_DLD");
                    dr = ds.NewRow();
                    dr["Modulo"] = "DLD";
                    dr["Estado"] = e.estado;
                    dr["Usos"] = e.usos;
                    ds.Rows.Add(dr);
                }

                grdEstados.DataSource = ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the same table shape, but every row gets NOACTIVADOT and "0". DameEstado is still
        /// called for each module, but its result is not used.
        /// </summary>
        private void CargarGridTemporal()
        {
            try
            {

                ds = new DataTable();
                ds.Columns.Add(new DataColumn("Modulo"));
                ds.Columns.Add(new DataColumn("Estado"));
                ds.Columns.Add(new DataColumn("Usos"));

                DameEstado("DFS_MTT");
                dr = ds.NewRow();
                dr["Modulo"] = "multitienda";
                dr["Estado"] = NOACTIVADOT;
                // The display handler appends the translated "dias" to this value, so it shows as
                // "0 " followed by that translation.
                dr["Usos"] = "0";
                ds.Rows.Add(dr);

                DameEstado("DFS_LST");
                dr = ds.NewRow();
                dr["Modulo"] = "listados";
                dr["Estado"] = NOACTIVADOT;
                dr["Usos"] = "0";
                ds.Rows.Add(dr);

                if (!Globales.EsValrorex)
                {
                    DameEstado("DFS_DLD");
                    dr = ds.NewRow();
                    dr["Modulo"] = "DLD";
                    dr["Estado"] = NOACTIVADOT;
                    dr["Usos"] = "0";
                    ds.Rows.Add(dr);
                }

                grdEstados.DataSource = ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void CargarCodigoLicencia()
        {
            try
            {

                // The value read from Licencia is copied as is into the read-only box; an empty
                // value leaves the box blank.
                txtLicenciaActualCodigo.Text = ManagementLicenses.ModuleAccess.LeerRegistroNoEncriptado("DFS", "Licencia");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the code under DFS/Licencia. Only when the write reports success is the read-only
        /// box updated and focus moved to the close button. Passing string.Empty clears both the
        /// stored and the displayed code.
        /// </summary>
        private void GuardarCodigoLicencia(string codigoLicencia)
        {
            try
            {
                if (ManagementLicenses.ModuleAccess.EscribirRegistroNoEncriptado("DFS", "Licencia", codigoLicencia))
                {
                    txtLicenciaActualCodigo.Text = codigoLicencia;
                    btnCancelar.Focus();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes any name/key pair. Unlike the one-argument overload, it never touches the
        /// displayed current code.
        /// </summary>
        private void GuardarCodigoLicencia(string nombre, string clave, string codigoLicencia)
        {
            try
            {
                if (ManagementLicenses.ModuleAccess.EscribirRegistroNoEncriptado(nombre, clave, codigoLicencia))
                {
                    btnCancelar.Focus();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void BorrarCodigoLicencia(string nombre, string clave)
        {
            try
            {
                ManagementLicenses.ModuleAccess.BorrarClave(nombre, clave);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Central handler for every activation result. When nError is 0, nModulo picks the case: 0
        /// clears the stored code, 1 also renames the module keycodes, and 102 to 104 store
        /// txtLicencias.Text, so callers must put the code in that box first. For example, the
        /// result (0, 103) saves the code, shows "Licencia DLD activada" with the Asterisk icon and
        /// reloads the live grid. Any other nModulo with nError 0 leaves msg empty and the icon
        /// None, but the grid still reloads and a message box still appears.
        /// </summary>
        private void GestionarMensaje(int nError, int nModulo, string mensaje)
        {
            string msg = string.Empty;
            MessageBoxIcon m = MessageBoxIcon.None;

            if (nError == 0)
            {
                //desactivar
                switch (nModulo)
                {
                    case 0:
                        msg = " Licencia desactivada";
                        m = MessageBoxIcon.Asterisk;
                        GuardarCodigoLicencia(string.Empty);
                        break;
                    case 1:
                        msg = " Licencia desactivada temporalmente";
                        m = MessageBoxIcon.Asterisk;
                        GuardarCodigoLicencia(string.Empty);
                        RenombrarLicencias();
                        break;
                    case 102://activar DFS/LST
                        msg = " Licencia DFS activada";
                        m = MessageBoxIcon.Asterisk;
                        GuardarCodigoLicencia(txtLicencias.Text);
                        break;
                    case 103://activar DLD
                        msg = " Licencia DLD activada";
                        m = MessageBoxIcon.Asterisk;
                        GuardarCodigoLicencia(txtLicencias.Text);
                        break;
                    case 104://activar DFS/LST+ DLD
                        msg = " Licencia DFS + DLD activada";
                        m = MessageBoxIcon.Asterisk;
                        GuardarCodigoLicencia(txtLicencias.Text);
                        break;
                }
            }
            else
            {//error en el codigo licencia facilitado
                // On error the registry is left untouched, and the caller's text is shown with the
                // Error icon.
                msg = " " + mensaje;
                m = MessageBoxIcon.Error;
            }

            // Only a successful temporary deactivation switches to the placeholder grid. Every
            // other outcome, including errors, rebuilds the live grid from ModuleAccess.
            if (nError == 0)
            {
                if (nModulo==1)
                {
                    CargarGridTemporal();
                }
                else
                {
                    CargarGrid();
                }
            }
            else
            {
                CargarGrid();
            }

            // The message is shown after the reload, so the grid already reflects the new state
            // while the box is open.
            CustomMessageBox.Show(msg, AccesoMensajes.ObtenerTraduccion("mnuLicencias"), MessageBoxButtons.OK, m);
        }

        private string ObtenerIpPC()
        {
            try
            {
                string cadena = "SELECT Dir_IP as IP from dat_empresa WHERE IdEmpresa=" + Globales.IdEmpresa;

                // Reads Dir_IP of the current company row. A null or DBNull scalar becomes an
                // empty string through Convert.ToString.
                return System.Convert.ToString(GarbeLor.AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, cadena));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs both activation paths, chosen by offLine. The whole flow runs only when
        /// ServicioProgramaciones reports free communications for its semaphore; otherwise an
        /// informational message is shown and nothing is changed.
        /// </summary>
        private void ActivarLicencia(bool offLine)
        {
            try
            {
                if (ServicioProgramaciones.ComunicacionesLibres(AccesoDatosGenerico.Connection, ServicioProgramaciones.NOMBRE_SEMAFORO))
                {
                    string mensaje = string.Empty;

                    //eliminar mensajes anteriores.
                    error.SetError(txtLicencias, string.Empty);

                    //comprobar que el dato está informado
                    if (string.IsNullOrEmpty(txtLicencias.Text))
                    {
                        // When the field is empty, an error icon is placed on the field and the
                        // translated "elCampoEsObligatorio" text is shown. Its "[]" placeholder is
                        // replaced by the field's caption, and focus returns to the field.
                        mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                        error.SetError(txtLicencias, mensaje);
                        mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio");
                        mensaje = mensaje.Replace("[]", GarbeLor.AccesoMensajes.ObtenerTraduccion("codLicencia"));
                        GarbeLor.CustomMessageBox.Show(mensaje, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtLicencias.Focus();
                    }
                    else
                    {
                        // The IP is fetched on both paths, but only the online call receives it.
                        string ip = ObtenerIpPC();

                        if (offLine)
                        {
                            // Request files go to a LicenseOffline folder beside the executable,
                            // which is created on first use.
                            string pathString = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "LicenseOffline");

                            if (!System.IO.Directory.Exists(pathString))
                            {
                                System.IO.Directory.CreateDirectory(pathString);
                            }

                            // Agrega el nombre de archivo al directorio para obtener el fichero en origen.
                            string nombreFichero = "licenseOffline.txt";
                            // The file name is fixed, so each new request overwrites the previous
                            // one.
                            string fuentesystemConfig = System.IO.Path.Combine(pathString, nombreFichero);

                            string msj = AccesoMensajes.ObtenerTraduccion("generartxtLicencia") + "\n\n" + AccesoMensajes.ObtenerTraduccion("enviarLicencia");

                            // Choosing Cancel here skips the whole offline request and writes
                            // nothing to the registry.
                            if (CustomMessageBox.Show(msj, AccesoMensajes.ObtenerTraduccion("licenciaOffLine"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
                            {
                                msj = "generandoLicenciaOffLine";
                                frmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion(msj));

                                // The pending code is stored first. It is the value the
                                // constructor checks and the register step later reads to validate
                                // the reply file.
                                GuardarCodigoLicencia("DFS", "LicenseTMPoffline", txtLicencias.Text); //guardo la licencia temporalmente

                                // If the entered code is the one currently active, the request
                                // counts as a temporary deactivation. GestionarMensaje(0, 1)
                                // clears Licencia, renames the module keycodes and shows the
                                // placeholder grid before the request file is written.
                                if (ManagementLicenses.ModuleAccess.LeerRegistroNoEncriptado("DFS", "Licencia").Equals(ManagementLicenses.ModuleAccess.LeerRegistroNoEncriptado("DFS", "LicenseTMPoffline")))
                                {
                                    GestionarMensaje(0, 1, "Temporal"); //desactivar la licencia temporalmente y renombrar las licencias
                                }

                                // A 26-character random string is stored and appended to the code
                                // before the request bytes are produced. With txtLicencias capped
                                // at 26 characters, the input passed on is at most 52 characters.
                                string licenciaOld = GetRandomString(26);
                                GuardarCodigoLicencia("DFS", "License", licenciaOld);

                                // The returned bytes are written to the file verbatim, with no
                                // added encoding.
                                byte[] bLicencias =  ManagementLicenses.ModuleAccess.ActivarLicenciaOffLine(txtLicencias.Text + licenciaOld);

                                frmEspera.OcultarReloj();

                                // Sobrescribe el fichero
                                FileStream fstream = new FileStream(fuentesystemConfig, FileMode.Create, FileAccess.Write);
                                // FileMode.Create truncates an existing file, so only this
                                // request's bytes remain.
                                fstream.Write(bLicencias, 0, bLicencias.Length);
                                fstream.Close();

                                msj = AccesoMensajes.ObtenerTraduccion("licenciaOffline") + "-> " + AccesoMensajes.ObtenerTraduccion("TxGenerado") + "-> " + nombreFichero + "\n\n                              ¿" + AccesoMensajes.ObtenerTraduccion("AbrirCarpeta") + "?";
                                if (CustomMessageBox.Show(msj, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // Opens Explorer on the folder so the user can find the file
                                    // to send.
                                    Process.Start("explorer.exe", pathString);
                                }

                                // Starts the timer, which blinks the hint every 600 ms until the
                                // register button disables it.
                                lblMensaje.Text = AccesoMensajes.ObtenerTraduccion("enviarFichero");
                                this.timerMensaje.Enabled = true;

                            }

                        }
                        else
                        {
                            // The button is disabled while the call runs, which blocks repeated
                            // clicks, and is enabled again once the call returns.
                            frmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("solicitandoLicencia"));
                            btnActivarLicencia.Enabled = false;

                            //comprobar si la licencia es valida
                            ManagementLicenses.ModuleAccess.LicenciaInfo li = new ManagementLicenses.ModuleAccess.LicenciaInfo(-2, -2, "");

                            // The placeholder LicenciaInfo of -2/-2 is always replaced by the
                            // result of the call.
                            li = ManagementLicenses.ModuleAccess.ActivarLicencia(txtLicencias.Text, ip, "");

                            btnActivarLicencia.Enabled = true;
                            frmEspera.OcultarReloj();

                            // The "codigoNoValido" text passed here is only shown when codigoError
                            // is nonzero.
                            GestionarMensaje(li.codigoError, li.idModulo, GarbeLor.AccesoMensajes.ObtenerTraduccion("codigoNoValido"));
                            // The scheduler is restarted after every online attempt, whatever the
                            // result.
                            FuncionesGenerales.ReiniciarScheduler();
                        }
                    }

                    licenciaCambiada = true;
                }
                else
                {
                    GarbeLor.CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("ProgramacionEjecutando"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps the module's ModuleAccess state to one of three display strings. A state not listed
        /// leaves estado null; Convert.ToString then gives an empty string in RowStyle, so that row
        /// gets no colour.
        /// </summary>
        private EstadoUsos DameEstado(string modulo)
        {
            EstadoUsos eu = new EstadoUsos();

            //Obtener valores para el modulo.
            #region Obtener_Valores
            try
            {
                // This call refreshes mAccess.Estado and UsosRestantes for the given module before
                // they are read below.
                mAccess.AccederModulo(modulo, false);

                switch (mAccess.Estado)
                {
                    case ModuleAccess.ESTADO.ACTIVADO:
                    case ModuleAccess.ESTADO.GRATIS:
                        eu.estado = ACTIVADO;
                        break;
                    case ModuleAccess.ESTADO.PRUEBA:
                        eu.estado = PRUEBA;
                        break;
                    case ModuleAccess.ESTADO.ERROR:
                    case ModuleAccess.ESTADO.NO_ACTIVADO:
                        eu.estado = NOACTIVADO;
                        break;
                }

                // A value of -1 becomes "ilimitado", which the display handler translates instead
                // of adding days. For example, 15 is stored as "15" and shown as "15 " followed by
                // the translated "dias".
                if (mAccess.UsosRestantes == -1)
                {
                    eu.usos = "ilimitado";
                }
                else
                {
                    eu.usos = Convert.ToString(mAccess.UsosRestantes);
                }

                return eu;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            #endregion //Obtener_Valores
        }

        #endregion //Funciones_Privadas

        #region Eventos_Botones

        private void btnActivarLicencia_Click(object sender, EventArgs e)
        {
            ActivarLicencia(false);
        }

        private void btnActivarLicenciaOffLine_Click(object sender, EventArgs e)
        {
            ActivarLicencia(true);
        }

        /// <summary>
        /// Registers the reply file from the offline flow. The file must deliver 512 bytes, and a
        /// pending code must still be stored. A successful check goes through GestionarMensaje
        /// exactly as an online result would. The scheduler is restarted at the end, even when the
        /// file dialog is cancelled.
        /// </summary>
        private void btnRegistrarLicenciaOffLine_Click(object sender, EventArgs e)
        {
            //comprobar que el archivo sea valido 
            byte[] bLicencia = new byte[512];

            // Stopping the timer leaves the hint label as visible or hidden as it was at the last
            // tick.
            timerMensaje.Enabled = false;
            CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("abrirLicenciaOffLine"), AccesoMensajes.ObtenerTraduccion("licenciaOffLine"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = "txt files (*.txt)|*.txt";

            if (fdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("registrandoLicencia"));


                try
                {
                    //comprobar keycode
                    FileStream fstream = new FileStream(fdlg.FileName, FileMode.Open, FileAccess.Read);
                    // The first Read call must return all 512 bytes. A shorter file leads to the
                    // ErrorArchivoOffline message, and any bytes beyond 512 are ignored.
                    int leidos = fstream.Read(bLicencia, 0, 512);
                    fstream.Close();

                    if (leidos == 512)
                    {
                        ManagementLicenses.ModuleAccess.LicenciaInfo li = new ManagementLicenses.ModuleAccess.LicenciaInfo(-2, -2, "");

                        // This is the pending code stored when the request was made. An empty
                        // value raises SinLicenciaRegistradaException, whose Message the first
                        // catch shows.
                        string licencia = ManagementLicenses.ModuleAccess.LeerRegistroNoEncriptado("DFS", "LicenseTMPoffline");

                        if (licencia.Length == 0)
                        {
                            throw new SinLicenciaRegistradaException();
                        }

                        // The CPU value is passed in with the file bytes and the pending code, so
                        // the reply is checked against this machine.
                        string cpu = ManagementLicenses.ModuleAccess.LeerCPU();

                        li = ManagementLicenses.ModuleAccess.ComprobarLicencia(bLicencia, licencia, cpu);

                        frmEspera.OcultarReloj();

                        // A negative code is turned into an exception carrying the ArchivoNoValido
                        // text, which the general catch shows.
                        if (li.codigoError < 0)
                        {
                            li.mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("ArchivoNoValido");
                            throw new System.Exception(li.mensaje);
                        }

                        if (li.codigoError == 0)
                        {
                            // Any result except the temporary module 1 deletes the "_" backup keys
                            // left by RenombrarLicencias.
                            if (li.idModulo != 1) // comprobamos que no sea una licencia temporal
                            {
                                LicenciasRenombradas(); //si la licencia no es temporal y ya he renombrado las licencias
                            }

                            // The code is copied into the box because GestionarMensaje saves
                            // txtLicencias.Text on activation. The box is cleared again and the
                            // pending value deleted afterwards, so the constructor shows the live
                            // grid next time.
                            txtLicencias.Text = licencia;

                            GestionarMensaje(li.codigoError, li.idModulo, li.mensaje);

                            txtLicencias.Text = "";

                            BorrarCodigoLicencia("DFS", "LicenseTMPoffline");
                        }
                        else
                        {
                            // A positive error code shows no message box. The pending code is
                            // written back as the current Licencia and displayed.
                            li.mensaje = GarbeLor.AccesoMensajes.ObtenerTraduccion("ArchivoNoValido");

                            GuardarCodigoLicencia(ManagementLicenses.ModuleAccess.LeerRegistroNoEncriptado("DFS", "LicenseTMPoffline"));
                        }

                    }
                    else
                    {
                        frmEspera.OcultarReloj();
                        GarbeLor.CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("ErrorArchivoOffline"), AccesoMensajes.ObtenerTraduccion("licenciaOffLine"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                catch (SinLicenciaRegistradaException licencia)
                {
                    frmEspera.OcultarReloj();
                    GarbeLor.CustomMessageBox.Show(licencia.Message, AccesoMensajes.ObtenerTraduccion("licenciaOffLine"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.Exception ex)
                {
                    frmEspera.OcultarReloj();
                    GarbeLor.CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("licenciaOffLine"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

            FuncionesGenerales.ReiniciarScheduler();


        }

            /// <summary>
            /// Returns OK to the caller only if an activation was attempted in this session, and
            /// Cancel otherwise.
            /// </summary>
            private void btnCancelar_Click(object sender, EventArgs e)
            {
                if (licenciaCambiada)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            #endregion //Botones

        #region Eventos_GridView

            /// <summary>
            /// Colours each data row by its Estado text. The check on e.RowHandle skips handles
            /// below zero. Active rows are green-tinted, inactive and temporarily inactive rows
            /// share a red tint, and trial rows are cyan-tinted.
            /// </summary>
            private void grvEstados_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
            {
                try
                {
                    GridView View = sender as GridView;
                    if (e.RowHandle >= 0)
                    {
                        string estado = Convert.ToString(View.GetRowCellValue(e.RowHandle, View.Columns["Estado"]));
                        switch (estado)
                        {

                            case ACTIVADO:
                                e.Appearance.BackColor = Color.FromArgb(192, 255, 192);
                                break;
                            case NOACTIVADO:
                            case NOACTIVADOT:
                                e.Appearance.BackColor = Color.FromArgb(255, 192, 192);
                                break;
                            case PRUEBA:
                                e.Appearance.BackColor = Color.FromArgb(192, 255, 255);
                                break;

                        }
                    }
                }
                catch (Exception ex)
                {

                    throw ex;
                }
            }

            /// <summary>
            /// For the Usos column, any value other than "ilimitado" gets the translated "dias"
            /// suffix. All other values in the three columns are used as translation keys. A
            /// translation that comes back as "DLD" is widened to "DLD/PRISAVIA/CDA" for display.
            /// </summary>
            private void grvEstados_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
            {
                if (((GridView)(sender)).IsValidRowHandle(e.ListSourceRowIndex))
                {
                    if ((e.Column.FieldName.Equals("Modulo")) || (e.Column.FieldName.Equals("Estado")) || (e.Column.FieldName.Equals("Usos")))
                    {
                        if ((e.Column.FieldName.Equals("Usos")) && (Convert.ToString(e.Value) != "ilimitado"))
                        {
                            e.DisplayText = Convert.ToString(e.Value) + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("dias");
                        }

                        else
                        {
                            string translateText = GarbeLor.AccesoMensajes.ObtenerTraduccion(Convert.ToString(e.Value));

                            if ("DLD".Equals(translateText))
                            {
                                translateText = "DLD/PRISAVIA/CDA";
                            }

                            e.DisplayText = translateText;
                        }
                          
                    }

                }
            }

            #endregion //Eventos_GridView

        private void grouper1_Load(object sender, EventArgs e)
        {

        }

        private void grdEstados_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles the label on every tick, which makes it blink at the timer's 600 ms interval.
        /// </summary>
        private void timerMensaje_Tick(object sender, EventArgs e)
        {
          if (lblMensaje.Visible)
        {
            lblMensaje.Visible = false;
        }
        else
        {
            lblMensaje.Visible = true;
        }
        }

        /// <summary>
        /// Alternates a letter and a digit, starting with a letter. Both flags flip at every
        /// position, so each letter is requested with lowerCase false and comes out uppercase. For
        /// longitud 4 the result looks like "Q5M2"; for 26 it holds 13 letters and 13 digits. Any
        /// exception yields a string of '0' characters of the same length.
        /// </summary>
        private string GetRandomString(int longitud)
        {
            try
            {
                StringBuilder builder;
                builder = new StringBuilder(longitud);
                bool lowerCase = false;
                bool isNumber = false;

                for (int i = 0; i < longitud; i++)
                {
                    if (isNumber == false)
                    {
                        builder.Append(this.RandomString(1, lowerCase));
                        isNumber = true;
                    }
                    else
                    {
                        builder.Append(random.Next(0, 9));
                        isNumber = false;
                    }

                    if (lowerCase == false)
                    {
                        lowerCase = true;
                    }
                    else
                    {
                        lowerCase = false;
                    }
                }
                return builder.ToString();
            }
            catch (Exception)
            {
                return new string('0', longitud);
            }
        }

        private string RandomString(int size, bool lowerCase)
        {
            try
            {
                StringBuilder builder = new StringBuilder();
                char ch;
                for (int i = 0; i < size; i++)
                {
                    // NextDouble lies in [0, 1), so the code point falls in 65..90, that is 'A' to
                    // 'Z'. For example, 0.5 gives floor(13 + 65) = 78, which is 'N'.
                    ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                    builder.Append(ch);
                }
                if (lowerCase)
                    return builder.ToString().ToLower();
                return builder.ToString();
            }
            catch (Exception)
            {
                return new string('0', size);
            }
        }

        /// <summary>
        /// For each module key, copies its keycode to the same name with a "_" suffix, then deletes
        /// the original key. The read must come before the delete. LicenciasRenombradas removes
        /// these copies once a non-temporary licence is registered.
        /// </summary>
        private void RenombrarLicencias()
        {
            string licencia = ManagementLicenses.ModuleAccess.LeerRegistroNoEncriptado("DFS_MTT", "keycode");
            ManagementLicenses.ModuleAccess.EscribirRegistroNoEncriptado("DFS_MTT_", "keycode", licencia);
            ManagementLicenses.ModuleAccess.BorrarClaveRegistro("DFS_MTT");

            licencia = ManagementLicenses.ModuleAccess.LeerRegistroNoEncriptado("DFS_DLD", "keycode");
            ManagementLicenses.ModuleAccess.EscribirRegistroNoEncriptado("DFS_DLD_", "keycode", licencia);
            ManagementLicenses.ModuleAccess.BorrarClaveRegistro("DFS_DLD");

            licencia = ManagementLicenses.ModuleAccess.LeerRegistroNoEncriptado("DFS_LST", "keycode");
            ManagementLicenses.ModuleAccess.EscribirRegistroNoEncriptado("DFS_LST_", "keycode", licencia);
            ManagementLicenses.ModuleAccess.BorrarClaveRegistro("DFS_LST");
        }

        /// <summary>
        /// Deletes each "_" backup key only when it holds a non-empty keycode, so a missing backup
        /// is skipped.
        /// </summary>
        private void LicenciasRenombradas()
        {
            if (!string.IsNullOrEmpty(ManagementLicenses.ModuleAccess.LeerRegistroNoEncriptado("DFS_MTT_", "keycode")))
            {
                ManagementLicenses.ModuleAccess.BorrarClaveRegistro("DFS_MTT_");
            }
            
            if (!string.IsNullOrEmpty(ManagementLicenses.ModuleAccess.LeerRegistroNoEncriptado("DFS_DLD_", "keycode")))
            {
                ManagementLicenses.ModuleAccess.BorrarClaveRegistro("DFS_DLD_");
            }

            if (!string.IsNullOrEmpty(ManagementLicenses.ModuleAccess.LeerRegistroNoEncriptado("DFS_LST_", "keycode")))
            {
                ManagementLicenses.ModuleAccess.BorrarClaveRegistro("DFS_LST_");
            }
        }

        /// <summary>
        /// Hides the offline group and shrinks the form by its height plus 10 pixels. With the
        /// designer size of 136, the form becomes 146 pixels shorter.
        /// </summary>
        private void FrmLicencias_Load(object sender, EventArgs e)
        {
            this.gbOffline.Visible = false;
            this.Height = this.Height - this.gbOffline.Height - 10;
        }

        #region Designer

        #region Attributos

        private System.ComponentModel.IContainer components = null;
        protected Label lblTitulo;
        private DevExpress.XtraEditors.TextEdit txtLicencias;
        protected Button btnCancelar;
        private Label lblLicencias;
        private Button btnActivarLicencia;
        private DevExpress.XtraGrid.Views.Grid.GridView grvEstados;
        private DevExpress.XtraGrid.Columns.GridColumn cModulo;
        private DevExpress.XtraGrid.Columns.GridColumn cEstado;
        private DevExpress.XtraGrid.Columns.GridColumn cUsos;
        private DevExpress.XtraGrid.GridControl grdEstados;
        private System.Windows.Forms.ErrorProvider error;
        private Resizer.FormResizer formResizer;
        private GarbeLor.OtherControls.Grouper grouper1;
        private DevExpress.XtraEditors.TextEdit txtLicenciaActualCodigo;
        private Label lblLienciaActual;
        private Button btnActivarLicenciaOffLine;
        private Button btnRegistrarLicenciaOffLine;
        private Label lblPaso1;
        private Label lblPaso2;
        /// <summary>
        /// Its interval of 600 ms is set in InitializeComponent, and it is off until an offline
        /// request has been written.
        /// </summary>
        private Timer timerMensaje;
        private GarbeLor.OtherControls.Grouper gbOnline;
        private GarbeLor.OtherControls.Grouper gbOffline;
        private Label lblMensaje;
        private GarbeLor.OtherControls.Grouper gbResultado;

        #endregion //Atributos

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.txtLicencias = new DevExpress.XtraEditors.TextEdit();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblLicencias = new System.Windows.Forms.Label();
            this.btnActivarLicencia = new System.Windows.Forms.Button();
            this.grdEstados = new DevExpress.XtraGrid.GridControl();
            this.grvEstados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cModulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cEstado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cUsos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.formResizer = new Resizer.FormResizer(this.components);
            this.grouper1 = new GarbeLor.OtherControls.Grouper();
            this.txtLicenciaActualCodigo = new DevExpress.XtraEditors.TextEdit();
            this.lblLienciaActual = new System.Windows.Forms.Label();
            this.btnActivarLicenciaOffLine = new System.Windows.Forms.Button();
            this.btnRegistrarLicenciaOffLine = new System.Windows.Forms.Button();
            this.lblPaso2 = new System.Windows.Forms.Label();
            this.lblPaso1 = new System.Windows.Forms.Label();
            this.timerMensaje = new System.Windows.Forms.Timer(this.components);
            this.gbOnline = new GarbeLor.OtherControls.Grouper();
            this.gbOffline = new GarbeLor.OtherControls.Grouper();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.gbResultado = new GarbeLor.OtherControls.Grouper();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicencias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvEstados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEstados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.grouper1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenciaActualCodigo.Properties)).BeginInit();
            this.gbOnline.SuspendLayout();
            this.gbOffline.SuspendLayout();
            this.gbResultado.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(908, 46);
            this.lblTitulo.TabIndex = 3;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Licencias";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLicencias
            // 
            this.txtLicencias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLicencias.EditValue = "";
            this.txtLicencias.Location = new System.Drawing.Point(216, 83);
            this.txtLicencias.Name = "txtLicencias";
            this.txtLicencias.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.txtLicencias.Properties.Appearance.Options.UseFont = true;
            this.txtLicencias.Properties.MaxLength = 26;
            this.txtLicencias.Size = new System.Drawing.Size(632, 31);
            this.txtLicencias.TabIndex = 0;
            this.txtLicencias.Tag = "LICENSE_CODE_PLACEHOLDER";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackgroundImage = global::Mantenimientos.Properties.Resources.RojoTecla40x40;
            this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = global::Mantenimientos.Properties.Resources.ACruzBlanca27x27;
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(856, 522);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(40, 40);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Tag = "";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lblLicencias
            // 
            this.lblLicencias.AutoSize = true;
            this.lblLicencias.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblLicencias.Location = new System.Drawing.Point(20, 86);
            this.lblLicencias.Name = "lblLicencias";
            this.lblLicencias.Size = new System.Drawing.Size(179, 24);
            this.lblLicencias.TabIndex = 4;
            this.lblLicencias.Text = "Código Licencia:";
            // 
            // btnActivarLicencia
            // 
            this.btnActivarLicencia.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.btnActivarLicencia.Location = new System.Drawing.Point(192, 28);
            this.btnActivarLicencia.Name = "btnActivarLicencia";
            this.btnActivarLicencia.Size = new System.Drawing.Size(633, 31);
            this.btnActivarLicencia.TabIndex = 1;
            this.btnActivarLicencia.Text = "Activar / Desactivar ";
            this.btnActivarLicencia.UseVisualStyleBackColor = true;
            this.btnActivarLicencia.Click += new System.EventHandler(this.btnActivarLicencia_Click);
            // 
            // grdEstados
            // 
            this.grdEstados.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grdEstados.Cursor = System.Windows.Forms.Cursors.Default;
            this.grdEstados.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdEstados.Location = new System.Drawing.Point(193, 72);
            this.grdEstados.LookAndFeel.SkinName = "Black";
            this.grdEstados.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdEstados.MainView = this.grvEstados;
            this.grdEstados.Name = "grdEstados";
            this.grdEstados.Size = new System.Drawing.Size(632, 87);
            this.grdEstados.TabIndex = 5;
            this.grdEstados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvEstados});
            this.grdEstados.Click += new System.EventHandler(this.grdEstados_Click);
            // 
            // grvEstados
            // 
            this.grvEstados.ActiveFilterEnabled = false;
            this.grvEstados.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvEstados.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.grvEstados.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.grvEstados.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.grvEstados.Appearance.DetailTip.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.DetailTip.Options.UseFont = true;
            this.grvEstados.Appearance.Empty.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.Empty.Options.UseFont = true;
            this.grvEstados.Appearance.EvenRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.EvenRow.Options.UseFont = true;
            this.grvEstados.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.FilterCloseButton.Options.UseFont = true;
            this.grvEstados.Appearance.FilterPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.FilterPanel.Options.UseFont = true;
            this.grvEstados.Appearance.FixedLine.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.FixedLine.Options.UseFont = true;
            this.grvEstados.Appearance.FocusedCell.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.FocusedCell.Options.UseFont = true;
            this.grvEstados.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.FocusedRow.Options.UseFont = true;
            this.grvEstados.Appearance.FooterPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.FooterPanel.Options.UseFont = true;
            this.grvEstados.Appearance.GroupButton.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.GroupButton.Options.UseFont = true;
            this.grvEstados.Appearance.GroupFooter.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.GroupFooter.Options.UseFont = true;
            this.grvEstados.Appearance.GroupPanel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.GroupPanel.Options.UseFont = true;
            this.grvEstados.Appearance.GroupRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.GroupRow.Options.UseFont = true;
            this.grvEstados.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvEstados.Appearance.HeaderPanel.Options.UseFont = true;
            this.grvEstados.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.HideSelectionRow.Options.UseFont = true;
            this.grvEstados.Appearance.HorzLine.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.HorzLine.Options.UseFont = true;
            this.grvEstados.Appearance.OddRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.OddRow.Options.UseFont = true;
            this.grvEstados.Appearance.Preview.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.Preview.Options.UseFont = true;
            this.grvEstados.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.grvEstados.Appearance.Row.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grvEstados.Appearance.Row.Options.UseBackColor = true;
            this.grvEstados.Appearance.Row.Options.UseFont = true;
            this.grvEstados.Appearance.RowSeparator.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.RowSeparator.Options.UseFont = true;
            this.grvEstados.Appearance.SelectedRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.SelectedRow.Options.UseFont = true;
            this.grvEstados.Appearance.TopNewRow.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.TopNewRow.Options.UseFont = true;
            this.grvEstados.Appearance.VertLine.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.VertLine.Options.UseFont = true;
            this.grvEstados.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grvEstados.Appearance.ViewCaption.Options.UseFont = true;
            this.grvEstados.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.cModulo,
            this.cEstado,
            this.cUsos});
            this.grvEstados.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.grvEstados.GridControl = this.grdEstados;
            this.grvEstados.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.grvEstados.Name = "grvEstados";
            this.grvEstados.OptionsBehavior.Editable = false;
            this.grvEstados.OptionsBehavior.SmartVertScrollBar = false;
            this.grvEstados.OptionsCustomization.AllowColumnMoving = false;
            this.grvEstados.OptionsCustomization.AllowColumnResizing = false;
            this.grvEstados.OptionsCustomization.AllowFilter = false;
            this.grvEstados.OptionsCustomization.AllowGroup = false;
            this.grvEstados.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvEstados.OptionsCustomization.AllowSort = false;
            this.grvEstados.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grvEstados.OptionsFilter.AllowFilterEditor = false;
            this.grvEstados.OptionsFilter.AllowMRUFilterList = false;
            this.grvEstados.OptionsHint.ShowCellHints = false;
            this.grvEstados.OptionsHint.ShowColumnHeaderHints = false;
            this.grvEstados.OptionsHint.ShowFooterHints = false;
            this.grvEstados.OptionsMenu.EnableColumnMenu = false;
            this.grvEstados.OptionsMenu.EnableFooterMenu = false;
            this.grvEstados.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvEstados.OptionsNavigation.AutoMoveRowFocus = false;
            this.grvEstados.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvEstados.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grvEstados.OptionsSelection.EnableAppearanceHideSelection = false;
            this.grvEstados.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            this.grvEstados.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grvEstados.OptionsView.ShowGroupPanel = false;
            this.grvEstados.OptionsView.ShowIndicator = false;
            this.grvEstados.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.grvEstados.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.grvEstados.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grvEstados_CustomColumnDisplayText);
            this.grvEstados.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grvEstados_RowStyle);
            // 
            // cModulo
            // 
            this.cModulo.Caption = "Modulo";
            this.cModulo.FieldName = "Modulo";
            this.cModulo.Name = "cModulo";
            this.cModulo.Visible = true;
            this.cModulo.VisibleIndex = 0;
            // 
            // cEstado
            // 
            this.cEstado.Caption = "Estado";
            this.cEstado.FieldName = "Estado";
            this.cEstado.Name = "cEstado";
            this.cEstado.Visible = true;
            this.cEstado.VisibleIndex = 1;
            // 
            // cUsos
            // 
            this.cUsos.Caption = "Usos";
            this.cUsos.FieldName = "Usos";
            this.cUsos.Name = "cUsos";
            this.cUsos.Visible = true;
            this.cUsos.VisibleIndex = 2;
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = null;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // grouper1
            // 
            this.grouper1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grouper1.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.Vertical;
            this.grouper1.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.txtLicenciaActualCodigo);
            this.grouper1.Controls.Add(this.lblLienciaActual);
            this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "";
            this.grouper1.Location = new System.Drawing.Point(192, 18);
            this.grouper1.Name = "grouper1";
            this.grouper1.Padding = new System.Windows.Forms.Padding(20);
            this.grouper1.PaintGroupBox = false;
            this.grouper1.PaintGroupBoxBorder = false;
            this.grouper1.RoundCorners = 10;
            this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper1.ShadowControl = false;
            this.grouper1.ShadowThickness = 3;
            this.grouper1.Size = new System.Drawing.Size(632, 46);
            this.grouper1.TabIndex = 223;
            this.grouper1.Load += new System.EventHandler(this.grouper1_Load);
            // 
            // txtLicenciaActualCodigo
            // 
            this.txtLicenciaActualCodigo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLicenciaActualCodigo.EditValue = "";
            this.txtLicenciaActualCodigo.Location = new System.Drawing.Point(117, 17);
            this.txtLicenciaActualCodigo.Name = "txtLicenciaActualCodigo";
            this.txtLicenciaActualCodigo.Properties.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            this.txtLicenciaActualCodigo.Properties.Appearance.BackColor2 = System.Drawing.Color.Gainsboro;
            this.txtLicenciaActualCodigo.Properties.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.txtLicenciaActualCodigo.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLicenciaActualCodigo.Properties.Appearance.Options.UseBackColor = true;
            this.txtLicenciaActualCodigo.Properties.Appearance.Options.UseBorderColor = true;
            this.txtLicenciaActualCodigo.Properties.Appearance.Options.UseFont = true;
            this.txtLicenciaActualCodigo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtLicenciaActualCodigo.Properties.MaxLength = 100;
            this.txtLicenciaActualCodigo.Properties.ReadOnly = true;
            this.txtLicenciaActualCodigo.Size = new System.Drawing.Size(504, 23);
            this.txtLicenciaActualCodigo.TabIndex = 7;
            this.txtLicenciaActualCodigo.Tag = "LICENSE_CODE_PLACEHOLDER";
            // 
            // lblLienciaActual
            // 
            this.lblLienciaActual.AutoSize = true;
            this.lblLienciaActual.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLienciaActual.Location = new System.Drawing.Point(12, 20);
            this.lblLienciaActual.Name = "lblLienciaActual";
            this.lblLienciaActual.Size = new System.Drawing.Size(99, 16);
            this.lblLienciaActual.TabIndex = 8;
            this.lblLienciaActual.Text = "Licencia actual:";
            // 
            // btnActivarLicenciaOffLine
            // 
            this.btnActivarLicenciaOffLine.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.btnActivarLicenciaOffLine.Location = new System.Drawing.Point(192, 28);
            this.btnActivarLicenciaOffLine.Name = "btnActivarLicenciaOffLine";
            this.btnActivarLicenciaOffLine.Size = new System.Drawing.Size(633, 31);
            this.btnActivarLicenciaOffLine.TabIndex = 224;
            this.btnActivarLicenciaOffLine.Text = "Activar / Desactivar";
            this.btnActivarLicenciaOffLine.UseVisualStyleBackColor = true;
            this.btnActivarLicenciaOffLine.Click += new System.EventHandler(this.btnActivarLicenciaOffLine_Click);
            // 
            // btnRegistrarLicenciaOffLine
            // 
            this.btnRegistrarLicenciaOffLine.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.btnRegistrarLicenciaOffLine.Location = new System.Drawing.Point(192, 85);
            this.btnRegistrarLicenciaOffLine.Name = "btnRegistrarLicenciaOffLine";
            this.btnRegistrarLicenciaOffLine.Size = new System.Drawing.Size(633, 31);
            this.btnRegistrarLicenciaOffLine.TabIndex = 225;
            this.btnRegistrarLicenciaOffLine.Text = "Registrar Licencia";
            this.btnRegistrarLicenciaOffLine.UseVisualStyleBackColor = true;
            this.btnRegistrarLicenciaOffLine.Click += new System.EventHandler(this.btnRegistrarLicenciaOffLine_Click);
            // 
            // lblPaso2
            // 
            this.lblPaso2.AutoSize = true;
            this.lblPaso2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblPaso2.Location = new System.Drawing.Point(78, 92);
            this.lblPaso2.Name = "lblPaso2";
            this.lblPaso2.Size = new System.Drawing.Size(50, 16);
            this.lblPaso2.TabIndex = 227;
            this.lblPaso2.Text = "Step 2:";
            // 
            // lblPaso1
            // 
            this.lblPaso1.AutoSize = true;
            this.lblPaso1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblPaso1.Location = new System.Drawing.Point(78, 37);
            this.lblPaso1.Name = "lblPaso1";
            this.lblPaso1.Size = new System.Drawing.Size(50, 16);
            this.lblPaso1.TabIndex = 226;
            this.lblPaso1.Text = "Step 1:";
            // 
            // timerMensaje
            // 
            this.timerMensaje.Interval = 600;
            this.timerMensaje.Tick += new System.EventHandler(this.timerMensaje_Tick);
            // 
            // gbOnline
            // 
            this.gbOnline.BackgroundColor = System.Drawing.Color.Transparent;
            this.gbOnline.BackgroundGradientColor = System.Drawing.Color.White;
            this.gbOnline.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.Vertical;
            this.gbOnline.BorderColor = System.Drawing.Color.DarkGray;
            this.gbOnline.BorderThickness = 1F;
            this.gbOnline.Controls.Add(this.btnActivarLicencia);
            this.gbOnline.CustomGroupBoxColor = System.Drawing.Color.Gainsboro;
            this.gbOnline.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gbOnline.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gbOnline.GroupImage = null;
            this.gbOnline.GroupTitle = "Online";
            this.gbOnline.Location = new System.Drawing.Point(24, 120);
            this.gbOnline.Name = "gbOnline";
            this.gbOnline.Padding = new System.Windows.Forms.Padding(20);
            this.gbOnline.PaintGroupBox = true;
            this.gbOnline.PaintGroupBoxBorder = false;
            this.gbOnline.RoundCorners = 5;
            this.gbOnline.ShadowColor = System.Drawing.Color.DarkGray;
            this.gbOnline.ShadowControl = false;
            this.gbOnline.ShadowThickness = 3;
            this.gbOnline.Size = new System.Drawing.Size(872, 73);
            this.gbOnline.TabIndex = 231;
            this.gbOnline.TabStop = false;
            // 
            // gbOffline
            // 
            this.gbOffline.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.gbOffline.BackgroundGradientColor = System.Drawing.Color.White;
            this.gbOffline.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.Vertical;
            this.gbOffline.BorderColor = System.Drawing.Color.DarkGray;
            this.gbOffline.BorderThickness = 1F;
            this.gbOffline.Controls.Add(this.lblMensaje);
            this.gbOffline.Controls.Add(this.btnRegistrarLicenciaOffLine);
            this.gbOffline.Controls.Add(this.btnActivarLicenciaOffLine);
            this.gbOffline.Controls.Add(this.lblPaso2);
            this.gbOffline.Controls.Add(this.lblPaso1);
            this.gbOffline.CustomGroupBoxColor = System.Drawing.Color.White;
            this.gbOffline.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gbOffline.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gbOffline.GroupImage = null;
            this.gbOffline.GroupTitle = "Offline";
            this.gbOffline.Location = new System.Drawing.Point(24, 202);
            this.gbOffline.Name = "gbOffline";
            this.gbOffline.Padding = new System.Windows.Forms.Padding(20);
            this.gbOffline.PaintGroupBox = false;
            this.gbOffline.PaintGroupBoxBorder = false;
            this.gbOffline.RoundCorners = 10;
            this.gbOffline.ShadowColor = System.Drawing.Color.DarkGray;
            this.gbOffline.ShadowControl = false;
            this.gbOffline.ShadowThickness = 3;
            this.gbOffline.Size = new System.Drawing.Size(872, 136);
            this.gbOffline.TabIndex = 232;
            this.gbOffline.TabStop = false;
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblMensaje.Location = new System.Drawing.Point(193, 59);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(0, 16);
            this.lblMensaje.TabIndex = 228;
            // 
            // gbResultado
            // 
            this.gbResultado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbResultado.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.gbResultado.BackgroundGradientColor = System.Drawing.Color.White;
            this.gbResultado.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.Vertical;
            this.gbResultado.BorderColor = System.Drawing.Color.DarkGray;
            this.gbResultado.BorderThickness = 1F;
            this.gbResultado.Controls.Add(this.grdEstados);
            this.gbResultado.Controls.Add(this.grouper1);
            this.gbResultado.CustomGroupBoxColor = System.Drawing.Color.White;
            this.gbResultado.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gbResultado.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gbResultado.GroupImage = null;
            this.gbResultado.GroupTitle = "Resultado";
            this.gbResultado.Location = new System.Drawing.Point(24, 351);
            this.gbResultado.Name = "gbResultado";
            this.gbResultado.Padding = new System.Windows.Forms.Padding(20);
            this.gbResultado.PaintGroupBox = false;
            this.gbResultado.PaintGroupBoxBorder = false;
            this.gbResultado.RoundCorners = 10;
            this.gbResultado.ShadowColor = System.Drawing.Color.DarkGray;
            this.gbResultado.ShadowControl = false;
            this.gbResultado.ShadowThickness = 3;
            this.gbResultado.Size = new System.Drawing.Size(872, 165);
            this.gbResultado.TabIndex = 233;
            this.gbResultado.TabStop = false;
            // 
            // FrmLicencias
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(908, 574);
            this.ControlBox = false;
            this.Controls.Add(this.gbResultado);
            this.Controls.Add(this.gbOffline);
            this.Controls.Add(this.gbOnline);
            this.Controls.Add(this.txtLicencias);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.lblLicencias);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmLicencias";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmLicencias_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtLicencias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvEstados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdEstados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.grouper1.ResumeLayout(false);
            this.grouper1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenciaActualCodigo.Properties)).EndInit();
            this.gbOnline.ResumeLayout(false);
            this.gbOffline.ResumeLayout(false);
            this.gbOffline.PerformLayout();
            this.gbResultado.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
           
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Carries the two grid cell values for one module. estado stays null when DameEstado meets
        /// an unmapped state.
        /// </summary>
        private struct EstadoUsos
        {
            public string estado;
            public string usos;
        }
    }
}
