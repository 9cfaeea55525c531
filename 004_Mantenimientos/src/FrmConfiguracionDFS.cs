/*
 * Loads one configuration row from dat_configuracion_dfs into the dialog's controls, tracks
 * whether the user edits anything, and on accept writes the values back with a MySQL upsert while
 * storing the store/scale edit permission in the current security profile. On load the captions
 * are translated, the controls are filled, and only then are the change handlers attached. The
 * first activation reloads the controls and clears the bHayCambios flag, which the accept and cancel
 * buttons both check. Saving also sets shared Globales flags and the communications logging
 * setting directly. For each export folder option, a label previews the full path of the file that
 * will be used.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using GarbeLor;
using System.Data;

namespace Mantenimientos
{
    public partial class FrmConfiguracionDFS : Form
    {
        /// <summary>
        /// Dirty flag. The change handlers set it, activation and a successful save clear it, and
        /// it decides whether Accept writes anything and whether Cancel asks for confirmation.
        /// </summary>
        private bool bHayCambios;

        private bool bActivado;

        public FrmConfiguracionDFS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets every caption from the translation table. It reads no data, so it can run before
        /// CargarPantalla.
        /// </summary>
        private void TraducirPantalla()
        {
            try
            {
                string texto = AccesoMensajes.ObtenerTraduccion("mnuConfiguracionDFS");
                // When Globales.EsValrorex is set, each occurrence of DFS in the translated title
                // is replaced before the title is shown.
                if (Globales.EsValrorex)
                    texto = texto.Replace("DFS", "S61MATE"); 
                
                lblTitulo.Text = texto;

                lblSalirCom.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("SalirCom") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                chkModificarTiendaBalanza.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("PermitirEdicionTiendaBalanza") + GarbeLor.AccesoMensajes.ObtenerTraduccion("dosPuntos");
                chkNombresArticulo30Caracteres.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("NombresArticulo30Caracteres");
                chkActivarScanner.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("ActivarEscaner");
                chkGuardarSelBal.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("GuardarSeleccionBalanzas");
                chkGenerarTxOffline.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("GenerarFicheroTxOffline");
                chkNoEnviarConf.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("NoEnviarConfiguracion");
                chkModoInventario.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("GenerarFicheroInventario");
                chkGenerarFicheroCambioPrecio.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("GenerarFicheroCambioPrecio");
                lblPathFicheroCambioPrecio.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("folder") + ":";
                lblPathFicheroInventario.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("folder") + ":";
                chkFichasVendedor.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("FichasVendedor");
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged, so the catch in FrmConfiguracionDFS_Load shows
                // the message.
                throw;
            }

        }

        /// <summary>
        /// Fills the end-of-communications combo, then copies the first row of
        /// dat_configuracion_dfs into the controls. It runs on Load and again on the first activation.
        /// </summary>
        private void CargarPantalla()
        {
            DataRow dRow;
            // The two-row table supplies the combo's values "0" and "1". Each displayed text
            // starts with its id, for example "0-" followed by the translated automatic label.
            DataTable dtbImportaciones = new DataTable();
            dtbImportaciones.Columns.Add("Id");
            dtbImportaciones.Columns.Add("Valor");

            dRow = dtbImportaciones.NewRow();
            dRow["Id"] = "0";
            dRow["Valor"] = "0-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Automatico");
            dtbImportaciones.Rows.Add(dRow);

            dRow = dtbImportaciones.NewRow();
            dRow["Id"] = "1";
            dRow["Valor"] = "1-" + GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Manual");
            dtbImportaciones.Rows.Add(dRow);

            cboModoFinCom.ValueMember = dtbImportaciones.Columns["Id"].ColumnName;
            cboModoFinCom.DisplayMember = dtbImportaciones.Columns["Valor"].ColumnName;
            // DataSource is assigned after ValueMember and DisplayMember, so binding picks up both
            // members at once.
            cboModoFinCom.DataSource = dtbImportaciones;

            // Only Rows[0] is read, so the table must hold at least one row. With no rows, the
            // indexer throws and the Load handler reports the error.
            var dtbConf = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection,
                "SELECT * FROM dat_configuracion_dfs").Tables[0];

            // The stored SalirCom value is matched as text against the ids "0" and "1".
            cboModoFinCom.SelectedValue = Convert.ToString(dtbConf.Rows[0]["SalirCom"]);
            // These flags are treated as checked when the column reads "1" or any casing of
            // "true". This covers both integer and boolean column storage.
            if (Convert.ToString(dtbConf.Rows[0]["NombresArticulo30Caracteres"]) == "1" || Convert.ToString(dtbConf.Rows[0]["NombresArticulo30Caracteres"]).ToLower() == "true")
                chkNombresArticulo30Caracteres.Checked = true;
            else
                chkNombresArticulo30Caracteres.Checked = false;

            if (Convert.ToString(dtbConf.Rows[0]["ActivarScanner"]) == "1" || Convert.ToString(dtbConf.Rows[0]["ActivarScanner"]).ToLower() == "true")
                chkActivarScanner.Checked = true;
            else
                chkActivarScanner.Checked = false;

            if (Convert.ToString(dtbConf.Rows[0]["GuardarSeleccionBalanzas"]) == "1" || Convert.ToString(dtbConf.Rows[0]["GuardarSeleccionBalanzas"]).ToLower() == "true")
                chkGuardarSelBal.Checked = true;
            else
                chkGuardarSelBal.Checked = false;

            if (Convert.ToString(dtbConf.Rows[0]["GenerarFicheroTxOffline"]) == "1" || Convert.ToString(dtbConf.Rows[0]["GenerarFicheroTxOffline"]).ToLower() == "true")
                chkGenerarTxOffline.Checked = true;
            else
                chkGenerarTxOffline.Checked = false;

            if (Convert.ToString(dtbConf.Rows[0]["NoEnviarConfiguracion"]) == "1" || Convert.ToString(dtbConf.Rows[0]["NoEnviarConfiguracion"]).ToLower() == "true")
                chkNoEnviarConf.Checked = true;
            else
                chkNoEnviarConf.Checked = false;

            // This flag and GenerarFicheroCambioPrecio count as checked only when the column text
            // is exactly "1". Checking the box fires chkModoInventario_CheckedChanged, which
            // enables the folder controls.
            if (Convert.ToString(dtbConf.Rows[0]["GenerarFicheroInventario"]) == "1")
                chkModoInventario.Checked = true;
            else
                chkModoInventario.Checked = false;

            // A blank or whitespace-only folder means the default location. A stored folder is
            // trimmed, and the preview label gets the file name with exactly one separator. For
            // example, "D:\Export" and "D:\Export\" both show "D:\Export\Inventory.txt".
            if (!string.IsNullOrEmpty(Convert.ToString(dtbConf.Rows[0]["PathFicheroInventario"]).Trim()))
            {
                txtPathFicheroInventario.Text = Convert.ToString(dtbConf.Rows[0]["PathFicheroInventario"]).Trim();
                if (!txtPathFicheroInventario.Text.EndsWith("\\"))
                    lblRutaFicheroInventario.Text = txtPathFicheroInventario.Text + "\\Inventory.txt";
                else
                    lblRutaFicheroInventario.Text = txtPathFicheroInventario.Text + "Inventory.txt";
            }
            else
            {
                txtPathFicheroInventario.Text = string.Empty;
                // With no folder configured, the preview shows the Inventory subfolder of the
                // application startup path.
                lblRutaFicheroInventario.Text = Application.StartupPath + "\\Inventory\\Inventory.txt";
            }

            if (Convert.ToString(dtbConf.Rows[0]["GenerarFicheroCambioPrecio"]) == "1")
                chkGenerarFicheroCambioPrecio.Checked = true;
            else
                chkGenerarFicheroCambioPrecio.Checked = false;

            // This uses the same folder rule as the inventory file, with PriceChange.txt and a
            // PriceChange subfolder as the default.
            if (!string.IsNullOrEmpty(Convert.ToString(dtbConf.Rows[0]["PathFicheroCambioPrecio"]).Trim()))
            {
                txtPathFicheroCambioPrecio.Text = Convert.ToString(dtbConf.Rows[0]["PathFicheroCambioPrecio"]).Trim();
                if (!txtPathFicheroCambioPrecio.Text.EndsWith("\\"))
                    lblRutaFicheroCambioPrecio.Text = txtPathFicheroCambioPrecio.Text + "\\PriceChange.txt";
                else
                    lblRutaFicheroCambioPrecio.Text = txtPathFicheroCambioPrecio.Text + "PriceChange.txt";
            }
            else
            {
                txtPathFicheroCambioPrecio.Text = string.Empty;
                lblRutaFicheroCambioPrecio.Text = Application.StartupPath + "\\PriceChange\\PriceChange.txt";
            }
            // This box is not read from the configuration table. It comes from the logged-in
            // user's profile held in Globales.UsuarioActual.
            chkModificarTiendaBalanza.Checked = Globales.UsuarioActual.ModificarTiendaBalanza;

            if (Convert.ToString(dtbConf.Rows[0]["FichasVendedor"]) == "1" || Convert.ToString(dtbConf.Rows[0]["FichasVendedor"]).ToLower() == "true")
                chkFichasVendedor.Checked = true;
            else
                chkFichasVendedor.Checked = false;
        }

        /// <summary>
        /// Converts the controls to SQL literals, upserts the configuration row, updates the
        /// security profile, and then calls IniciaProcesoSoftWedge. Any exception goes to
        /// btnAceptar_Click, which then leaves the dialog open.
        /// </summary>
        private void Guardar()
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

            try
            {
                string NombresArticulo30Caracteres, ActivarScanner, GuardarSeleccionBalanzas, NoEnviarConfiguracion, FichasVendedor;

                if (chkNombresArticulo30Caracteres.Checked)
                    NombresArticulo30Caracteres = "1";
                else
                    NombresArticulo30Caracteres = "0";

                if (chkActivarScanner.Checked)
                    ActivarScanner = "1";
                else
                    ActivarScanner = "0";

                // Besides the value written to the table, this choice and NoEnviarConfiguracion
                // are also copied into Globales at once, so the rest of the program sees them
                // without rereading the table.
                if (chkGuardarSelBal.Checked)
                {
                    GuardarSeleccionBalanzas = "1";
                    GarbeLor.Globales.bGuardarSeleccionActiva = true;
                }
                else
                {
                    GuardarSeleccionBalanzas = "0";
                    GarbeLor.Globales.bGuardarSeleccionActiva = false;
                }

                if (chkNoEnviarConf.Checked)
                {
                    NoEnviarConfiguracion = "1";
                    GarbeLor.Globales.bNoEnviarConfiguracion = true;
                }
                else
                {
                    NoEnviarConfiguracion = "0";
                    GarbeLor.Globales.bNoEnviarConfiguracion = false;
                }

                // The offline-file choice sets logging the opposite way: LOG_ACTIVADO is 0 when
                // the file is generated and 1 when it is not. GuardarConfig saves this
                // immediately, before the database statements below run.
                if (chkGenerarTxOffline.Checked)
                {
                    GarbeLor.Globales.bGenerarFicheroTxOffline = true;
                    FuncionesCom.ConfiguracionApp.LOG_ACTIVADO = 0;
                    FuncionesCom.ConfiguracionApp.GuardarConfig();
                }
                else
                {
                    GarbeLor.Globales.bGenerarFicheroTxOffline = false;
                    FuncionesCom.ConfiguracionApp.LOG_ACTIVADO = 1;
                    FuncionesCom.ConfiguracionApp.GuardarConfig();
                }

                if (chkFichasVendedor.Checked)
                    FichasVendedor = "1";
                else
                    FichasVendedor = "0";

                // Convert.ToInt32 of a bool gives 1 or 0, so these strings match the "1"/"0" rule
                // that CargarPantalla uses to read them.
                var GenerarFicheroInventario = Convert.ToInt32(chkModoInventario.Checked).ToString();

                var GenerarFicheroCambioPrecio = Convert.ToInt32(chkGenerarFicheroCambioPrecio.Checked).ToString();

                // The values are concatenated into the statement. Flags are unquoted numbers, and
                // text goes through TextoSql. GenerarFicheroTxOffline is written as True or False,
                // which MySQL reads as the boolean keywords. PermitirEdicionTiendaBalanza is
                // always written as 1 and IdEmpresa as 1, because the user's actual permission is
                // stored in sys_seg_perfil below.
                sbSql.Append("insert into dat_configuracion_dfs (");
                sbSql.Append(" SalirCom, PermitirEdicionTiendaBalanza, NombresArticulo30Caracteres, ActivarScanner, GuardarSeleccionBalanzas, GenerarFicheroTxOffline");
                sbSql.Append(" , NoEnviarConfiguracion ,GenerarFicheroInventario, PathFicheroInventario, GenerarFicheroCambioPrecio, PathFicheroCambioPrecio, FichasVendedor");
                sbSql.Append(" , Usuario, IdEmpresa ) VALUES ");
                sbSql.Append("(" + cboModoFinCom.SelectedValue + ", " +
                              "1" + ", " + NombresArticulo30Caracteres + ", " + ActivarScanner + ", " + GuardarSeleccionBalanzas + 
                              ", " + GarbeLor.Globales.bGenerarFicheroTxOffline.ToString() + ", " + NoEnviarConfiguracion + ", " + GenerarFicheroInventario + 
                              ", '" + TextoSql(txtPathFicheroInventario.Text) + "', " + GenerarFicheroCambioPrecio + ", '" + TextoSql(txtPathFicheroCambioPrecio.Text) + "', " + FichasVendedor +
                              ", '" + TextoSql(Globales.UsuarioActual.NombreUsuario) + "', 1)");

                // If the insert hits an existing key, the listed columns are overwritten with the
                // new values, and so is Usuario. IdEmpresa is not in the update list and keeps its
                // existing value.
                sbSql.Append(" ON DUPLICATE KEY UPDATE SalirCom=VALUES(SalirCom), PermitirEdicionTiendaBalanza=VALUES(PermitirEdicionTiendaBalanza)");
                sbSql.Append(", NombresArticulo30Caracteres=VALUES(NombresArticulo30Caracteres), ActivarScanner=VALUES(ActivarScanner)");
                sbSql.Append(", GuardarSeleccionBalanzas =VALUES(GuardarSeleccionBalanzas), GenerarFicheroTxOffline=VALUES(GenerarFicheroTxOffline)");
                sbSql.Append(", NoEnviarConfiguracion=VALUES(NoEnviarConfiguracion), GenerarFicheroInventario=VALUES(GenerarFicheroInventario)");
                sbSql.Append(", PathFicheroInventario =VALUES(PathFicheroInventario), GenerarFicheroCambioPrecio=VALUES(GenerarFicheroCambioPrecio)");
                sbSql.Append(", PathFicheroCambioPrecio =VALUES(PathFicheroCambioPrecio), FichasVendedor=VALUES(FichasVendedor), Usuario=VALUES(Usuario);");
                GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, sbSql.ToString());

                //Actualizar en el perfil del usuario
                Globales.UsuarioActual.ModificarTiendaBalanza = chkModificarTiendaBalanza.Checked;
                // The permission is written per security profile and company, so it applies to
                // every user who shares the current user's IdPerfilSeguridad. The in-memory user
                // object is updated first, so the next CargarPantalla shows the new value.
                string query = "update sys_seg_perfil set ModificarTiendaBalanza = " + Convert.ToInt16(chkModificarTiendaBalanza.Checked)
                    + " where IdEmpresa = " + Globales.IdEmpresa + " and IdPerfilSeguridad = '" + TextoSql(Globales.UsuarioActual.IdPerfilSeguridad) + "'";
                GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, query);

                // This is reached only after both database statements have succeeded.
                FuncionesGenerales.IniciaProcesoSoftWedge();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted MySQL literal. Backslashes are doubled
        /// first, then quotes. For example, D:\Inv's becomes D:\\Inv''s. A null value becomes an
        /// empty string through Convert.ToString.
        /// </summary>
        private static string TextoSql(object valor)
        {
            return Convert.ToString(valor).Replace(@"\", @"\\").Replace("'", "''");
        }

        /// <summary>
        /// Attaches the change handler after the first load, so filling the controls does not mark
        /// the form dirty. The two file options and both path boxes have their own handlers, wired
        /// in the designer, which also set the flag.
        /// </summary>
        private void CargarEventos()
        {
            try
            {
                cboModoFinCom.SelectedValueChanged += Control_Changed;
                chkNombresArticulo30Caracteres.CheckedChanged += Control_Changed;
                chkActivarScanner.CheckedChanged += Control_Changed;
                chkModificarTiendaBalanza.CheckedChanged += Control_Changed;
                chkGuardarSelBal.CheckedChanged += Control_Changed;
                chkGenerarTxOffline.CheckedChanged += Control_Changed;
                chkNoEnviarConf.CheckedChanged += Control_Changed;
                chkFichasVendedor.CheckedChanged += Control_Changed;
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Returns the folder the user picks, or the initial path unchanged if the dialog is
        /// cancelled or throws. A failure is shown in a message box instead of being propagated.
        /// </summary>
        private string CargarPathFichero(string titulo, string rutaFicheroInicial)
        {
            string folder = rutaFicheroInicial;
            try
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    folder = folderBrowserDialog1.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show (ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return folder;
        }

        /// <summary>
        /// The order matters. Captions come first, then the data, and the change handlers last, so
        /// the initial fill is not counted as a user edit.
        /// </summary>
        private void FrmConfiguracionDFS_Load(object sender, EventArgs e)
        {
            try
            {
                TraducirPantalla();
                CargarPantalla();
                CargarEventos();
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This runs only on the first activation. It reloads all controls from the
        /// table and then clears the flag. Clearing must come after the reload, because the reload
        /// itself fires the change handlers that set the flag.
        /// </summary>
        private void FrmConfiguracionDFS_Activated(object sender, EventArgs e)
        {
            if (bActivado)
                return;
            bActivado = true;
            try
            {
                CargarPantalla();
                bHayCambios = false;
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This writes only when something changed. Setting DialogResult closes the modal dialog.
        /// If Guardar throws, the message is shown and the dialog stays open.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                if (bHayCambios)
                {
                    Guardar();
                    bHayCambios = false;
                }

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel, so with no changes the dialog simply
        /// closes. With changes, the user must confirm. Choosing No resets DialogResult to None,
        /// which keeps the dialog open.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {

                if (bHayCambios)
                {
                    if (GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("sePerderanLosCambios"),
                                GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        this.Close();
                    }
                    else
                        this.DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
                
        /// <summary>
        /// This is the shared handler attached in CargarEventos for the combo and the first tab's
        /// checkboxes.
        /// </summary>
        private void Control_Changed(object sender, EventArgs e)
        {
            bHayCambios = true;
        }

        /// <summary>
        /// After choosing a folder, the preview label is rebuilt with the same separator rule as
        /// CargarPantalla. Because the text box changes, its TextChanged handler marks the form
        /// dirty.
        /// </summary>
        private void btnPathFicheroInventario_Click(object sender, EventArgs e)
        {
            string titulo = GarbeLor.AccesoMensajes.ObtenerTraduccion("GuardaFicheroInventario");
            txtPathFicheroInventario.Text = CargarPathFichero(titulo, txtPathFicheroInventario.Text);
            if (!txtPathFicheroInventario.Text.EndsWith("\\"))
                lblRutaFicheroInventario.Text = txtPathFicheroInventario.Text + "\\Inventory.txt";
            else
                lblRutaFicheroInventario.Text = txtPathFicheroInventario.Text + "Inventory.txt";
        }

        /// <summary>
        /// This mirrors the inventory button for the price-change folder and PriceChange.txt.
        /// </summary>
        private void btnPathFicheroCambioPrecio_Click(object sender, EventArgs e)
        {
            string titulo = GarbeLor.AccesoMensajes.ObtenerTraduccion("GuardaFicheroCambioPrecio");
            txtPathFicheroCambioPrecio.Text = CargarPathFichero(titulo, txtPathFicheroCambioPrecio.Text);
            if (!txtPathFicheroCambioPrecio.Text.EndsWith("\\"))
                lblRutaFicheroCambioPrecio.Text = txtPathFicheroCambioPrecio.Text + "\\PriceChange.txt";
            else
                lblRutaFicheroCambioPrecio.Text = txtPathFicheroCambioPrecio.Text + "PriceChange.txt";
        }

        /// <summary>
        /// Keeps the folder label, text box and browse button enabled only while the option is
        /// checked. The designer starts them disabled, so this handler is also what enables them
        /// when a checked value is loaded.
        /// </summary>
        private void chkModoInventario_CheckedChanged(object sender, EventArgs e)
        {
            txtPathFicheroInventario.Enabled = chkModoInventario.Checked;
            lblPathFicheroInventario.Enabled = chkModoInventario.Checked;
            btnPathFicheroInventario.Enabled = chkModoInventario.Checked;
            bHayCambios = true;
        }

        /// <summary>
        /// This applies the same enable rule to the price-change folder controls and marks the form
        /// dirty.
        /// </summary>
        private void chkGenerarFicheroCambioPrecio_CheckedChanged(object sender, EventArgs e)
        {
            txtPathFicheroCambioPrecio.Enabled = chkGenerarFicheroCambioPrecio.Checked;
            lblPathFicheroCambioPrecio.Enabled = chkGenerarFicheroCambioPrecio.Checked;
            btnPathFicheroCambioPrecio.Enabled = chkGenerarFicheroCambioPrecio.Checked;
            bHayCambios = true;
        }

        /// <summary>
        /// The path boxes are read-only, so their text changes only through the browse buttons or
        /// CargarPantalla.
        /// </summary>
        private void txtPathFicheroInventario_TextChanged(object sender, EventArgs e)
        {
            bHayCambios = true;
        }

        private void txtPathFicheroCambioPrecio_TextChanged(object sender, EventArgs e)
        {
            bHayCambios = true;
        }
    }
}
