/*
 * A side panel that lets the user receive a full backup, all articles or one article from the
 * checked scales, or send a backup file back to them. On load it lists this machine's IP
 * addresses, loads the saved communication settings (or builds defaults), and shows the saved PC
 * address. Each button handler copies the checked rows of the background form's dtBalanzas and
 * validates the PC address and every row. It then opens a modal FrmComunicaciones with the chosen
 * operation. FondoPantalla and FormMenuPrincipal must be assigned before the buttons or
 * CargarBackgroundPantalla are used.
 */
using LBS;
using System;
using GarbeLor;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace LBS.Controls
{
    public class FrmMenuDesign : LBS.OtherControls.Form1
    {
        private IContainer components;
        /// <summary>
        /// Read by CargarBackgroundPantalla, which walks its MDI children, so it must be set
        /// through FormMenuPrincipal first.
        /// </summary>
        private FrmPrincipal frmMenuPrincipal = null;
        /// <summary>
        /// Supplies the scale table dtBalanzas and the backup file path. Every button handler and
        /// GuardarDatosComunicar dereference it.
        /// </summary>
        private FrmBackgroundLBS fondoPantalla = null;
        /// <summary>
        /// Filled in Load by CargarDatosComunicar and handed to any background form that
        /// CargarBackgroundPantalla creates.
        /// </summary>
        private FileCommunicate fileCommunicat = null;
        /// <summary>
        /// Only ever holds null or an address that passed IsValidIpDirection, because the DirIpPC
        /// setter is the only place it is assigned.
        /// </summary>
        private string dirIpPC = null;
        /// <summary>
        /// Rebuilt from the checked rows on every button click, so it never carries an old
        /// selection into the next operation.
        /// </summary>
        private DataTable dtScales = null;
        private string prefijoFicheroBackup = string.Empty;
        private GroupBox gbDatosEmpresa;
        private Label lblDirIpPc;
        private ComboBox cboDirIpPc;
        private GroupBox gbComunicaciones;
        private GarbeLor.OtherControls.ImageButton btnRecibirBackup;
        private GarbeLor.OtherControls.ImageButton btnEnviarRestore;
        private GarbeLor.OtherControls.ImageButton btnRecibirArticulos;
        private DevExpress.XtraEditors.CheckEdit chkRecibirArticulos;

        public FrmMenuDesign()
        {
            this.InitializeComponent();
        }

        private void btnEnviarRestore_Click(object sender, EventArgs e)
        {
            // Only rows whose Check column reads true are used. An empty selection falls through
            // to the NoBalanzas message.
            this.dtScales = this.CargarBalanzasSeleccionadas(this.fondoPantalla.dtBalanzas);
            if (this.dtScales.Rows.Count > 0)
            {
                if (this.ChequearDatosValidosComunicar(this.dtScales))
                {
                    // An empty path shows NoRestore and sends nothing. A non-empty path still
                    // needs the user to answer Yes to the confirmation that names the file.
                    string pathFicheroBackup = this.fondoPantalla.ObtenerPathFicheroBackup();
                    if (!string.IsNullOrEmpty(pathFicheroBackup))
                    {
                        if (CustomMessageBox.Show(LBS.AccesoMensajes.ObtenerTraduccion("RestoreFichero") + " " + pathFicheroBackup + ". \r" + LBS.AccesoMensajes.ObtenerTraduccion("QuiereContinuar"), LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            base.Cursor = Cursors.WaitCursor;
                            FrmComunicaciones comunicaciones = new FrmComunicaciones(FrmComunicaciones.Operacion.RESTORE, this.dtScales, this.dirIpPC, pathFicheroBackup);
                            comunicaciones.ShowDialog();
                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is disposed here once the operation's dialog returns.
                            comunicaciones.Dispose();
                            base.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        CustomMessageBox.Show(LBS.AccesoMensajes.ObtenerTraduccion("NoRestore"), LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            else
            {
                CustomMessageBox.Show(LBS.AccesoMensajes.ObtenerTraduccion("NoBalanzas"), LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnRecibirArticulos_Click(object sender, EventArgs e)
        {
            this.dtScales = this.CargarBalanzasSeleccionadas(this.fondoPantalla.dtBalanzas);
            if (this.dtScales.Rows.Count > 0)
            {
                if (this.ChequearDatosValidosComunicar(this.dtScales))
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The toggle picks the operation. When checked, one article is requested by
                    // code. When unchecked, every article is requested, and -1 is passed as the
                    // article argument.
                    if (chkRecibirArticulos.Checked)
                    {
                        FrmBckArticulo fBckArt = new FrmBckArticulo();
                        if (fBckArt.ShowDialog() == DialogResult.OK)
                        {
                            int idArticulo = fBckArt.IdArticulo;
                            // A cancelled dialog, or a code of 0 from a blank or non-numeric
                            // entry, ends here without opening the communication dialog.
                            if (idArticulo > 0)
                            {
                                FrmComunicaciones comunicaciones = new FrmComunicaciones(FrmComunicaciones.Operacion.BACKUP_ONE_ARTICLE, idArticulo, this.dtScales, this.dirIpPC, this.fondoPantalla);
                                comunicaciones.ShowDialog();
                                comunicaciones.Dispose();
                            }
                        }
                        fBckArt.Dispose();
                    }
                    else
                    {
                        FrmComunicaciones comunicaciones = new FrmComunicaciones(FrmComunicaciones.Operacion.BACKUP_ARTICLES, -1, this.dtScales, this.dirIpPC, this.fondoPantalla);
                        comunicaciones.ShowDialog();
                        comunicaciones.Dispose();
                    }
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                CustomMessageBox.Show(LBS.AccesoMensajes.ObtenerTraduccion("NoBalanzas"), LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnRecibirBackup_Click(object sender, EventArgs e)
        {
            this.dtScales = this.CargarBalanzasSeleccionadas(this.fondoPantalla.dtBalanzas);
            if (this.dtScales.Rows.Count > 0)
            {
                if (this.ChequearDatosValidosComunicar(this.dtScales))
                {
                    this.Cursor = Cursors.WaitCursor;
                    // A full backup passes 0 as the article argument. The selection and validation
                    // steps match the other two buttons.
                    FrmComunicaciones comunicaciones = new FrmComunicaciones(FrmComunicaciones.Operacion.BACKUP, 0, this.dtScales, this.dirIpPC, this.fondoPantalla);
                    comunicaciones.ShowDialog();
                    comunicaciones.Dispose();
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                CustomMessageBox.Show(LBS.AccesoMensajes.ObtenerTraduccion("NoBalanzas"), LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void TraducirPantalla()
        {
            this.gbDatosEmpresa.Text = LBS.AccesoMensajes.ObtenerTraduccion("DatosEmpresa");
            this.lblDirIpPc.Text = LBS.AccesoMensajes.ObtenerTraduccion("DireccionIpPc");
            this.gbComunicaciones.Text = LBS.AccesoMensajes.ObtenerTraduccion("Comunicaciones");
            this.btnRecibirBackup.Text = LBS.AccesoMensajes.ObtenerTraduccion("Backup");
            this.btnRecibirArticulos.Text = LBS.AccesoMensajes.ObtenerTraduccion("btnRecibirArticulos");
            this.btnEnviarRestore.Text = LBS.AccesoMensajes.ObtenerTraduccion("Restore");
        }

        /// <summary>
        /// Reuses the MDI child whose Tag contains the translated mnuFondoPantalla text and brings
        /// it to the front, or creates, sizes and shows a new one at the top-left corner. A child
        /// with a null Tag throws in the loop. The catch then logs the error, shows its message and
        /// returns whatever was found so far, which is null if nothing was.
        /// </summary>
        internal FrmBackgroundLBS CargarBackgroundPantalla(string nombre, string rutaImagen, int valorLayoutImagen)
        {
            string window = LBS.AccesoMensajes.ObtenerTraduccion("mnuFondoPantalla");
            string nombrePestana = string.Empty;
            FrmBackgroundLBS LBSBackground = null;
            try
            {
                bool existe = false;
                string windowTag = string.Empty;
                foreach (Form child in this.frmMenuPrincipal.MdiChildren)
                {
                    windowTag = child.Tag.ToString();
                    if (windowTag.Contains(window))
                    {
                        LBSBackground = (FrmBackgroundLBS)child;
                        existe = true;
                        break;
                    }
                }
                if (!existe)
                {
                    LBSBackground = new FrmBackgroundLBS(this.fileCommunicat);
                    if (LBSBackground != null)
                    {
                        // The main form must be an MDI container before it is assigned as
                        // MdiParent, otherwise the assignment throws.
                        this.frmMenuPrincipal.IsMdiContainer = true;
                        LBSBackground.MdiParent = this.frmMenuPrincipal;
                        this.frmMenuPrincipal.Dock = DockStyle.Right;
                        LBSBackground.Tag = window;
                        int anchuraMax = this.frmMenuPrincipal.AnchuraFondoPantalla(this);
                        int alturaMax = this.frmMenuPrincipal.AlturaFondoPantalla();
                        LBSBackground.Width = anchuraMax;
                        LBSBackground.Height = alturaMax;
                        LBSBackground.Location = new Point(0, 0);
                        LBSBackground.Show();
                    }
                }
                else
                {
                    LBSBackground.BringToFront();
                }
                return LBSBackground;
            }
            catch (Exception exc)
            {
                LBS.Log.EscribirError(exc.StackTrace, exc.Message);
                CustomMessageBox.Show(exc.Message, LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return LBSBackground;
            }
        }

        /// <summary>
        /// Clone copies only the columns, so the result starts empty with the same schema.
        /// ImportRow then copies each checked row. The Check value is read through ToString, so a
        /// DBNull gives an empty string and counts as unchecked. Example: three rows holding true,
        /// false and DBNull give a one-row table.
        /// </summary>
        private DataTable CargarBalanzasSeleccionadas(DataTable dtBalanzasPantalla)
        {
            DataTable dtTemp = new DataTable();
            dtTemp = dtBalanzasPantalla.Clone();
            foreach (DataRow row in dtBalanzasPantalla.Rows)
            {
                bool chk = false;
                bool.TryParse(row["Check"].ToString(), out chk);
                if (chk)
                {
                    dtTemp.ImportRow(row);
                }
            }
            return dtTemp;
        }

        /// <summary>
        /// Binds every address that DNS returns for this machine's host name as the combo's items.
        /// Load then overwrites the combo text with the saved address.
        /// </summary>
        private void CargarComboDireccionesIpPc()
        {
            IPAddress[] addressList = Dns.GetHostAddresses(Dns.GetHostName());
            cboDirIpPc.ValueMember = string.Empty;
            cboDirIpPc.DisplayMember = string.Empty;
            cboDirIpPc.DataSource = addressList;
        }

        /// <summary>
        /// First checks the PC address. An empty one shows DireccionNoValida and returns false,
        /// while an invalid one returns false with no message. Then, for each row, it checks the
        /// logical address, public IP, send port, receive port and group in that order, and stops
        /// at the first failure. An empty table passes as long as the PC address is valid.
        /// </summary>
        private bool ChequearDatosValidosComunicar(DataTable dtScales)
        {
            try
            {
                bool result = true;
                string ip = this.dirIpPC;
                if (!string.IsNullOrEmpty(ip))
                {
                    if (!FuncionesComunes.IsValidIpDirection(ip))
                    {
                        result = false;
                        return result;
                    }
                }
                else
                {
                    CustomMessageBox.Show(LBS.AccesoMensajes.ObtenerTraduccion("DireccionNoValida"), LBS.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    result = false;
                    return result;
                }
                string masterAdd = string.Empty;
                string txtAdd = string.Empty;
                string txtRx = string.Empty;
                string rxAdd = string.Empty;
                string gDat = string.Empty;
                foreach (DataRow row in dtScales.Rows)
                {
                    masterAdd = Convert.ToString(row["DireccionLogica"]);
                    txtAdd = Convert.ToString(row["Dir_IP_Publica"]);
                    txtRx = Convert.ToString(row["PuertoEnvio_Tx"]);
                    rxAdd = Convert.ToString(row["PuertoRecepcion_Rx"]);
                    gDat = Convert.ToString(row["Grupo"]);
                    if (!FuncionesComunes.IsMasterDirection(masterAdd))
                    {
                        result = false;
                        break;
                    }
                    if (!FuncionesComunes.IsValidIpDirection(txtAdd))
                    {
                        result = false;
                        break;
                    }
                    if (!FuncionesComunes.IsValidPort(txtRx))
                    {
                        result = false;
                        break;
                    }
                    if (!FuncionesComunes.IsValidPort(rxAdd))
                    {
                        result = false;
                        break;
                    }
                    if (!FuncionesComunes.IsValidGroup(gDat))
                    {
                        result = false;
                        break;
                    }
                }
                return result;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        internal FileCommunicate CargarDatosComunicar()
        {
            FileCommunicate fileCommunicate = null;
            // Reads the settings from the application's startup folder. If nothing is loaded, it
            // builds defaults with an empty PC address and a single scale entry.
            fileCommunicate = FileCommunicate.Cargar(Application.StartupPath + Globales.fileDatosComunicar);
            if (fileCommunicate == null)
            {
                fileCommunicate = new FileCommunicate();
                fileCommunicate.dataCom.ipPcAddress = string.Empty;
                CommunicateData.ScaleData temp = new CommunicateData.ScaleData();
                temp.masterAddress = "00";
                temp.ipAddress = "192.168.2.1";
                temp.rxPort = "3000";
                temp.txPort = "3001";
                temp.group = "50";
                fileCommunicate.dataCom.scaleDat = temp;
            }
            // A loaded entry whose group is null gets the same group value as the defaults, so
            // later code always sees a group.
            if (fileCommunicate.dataCom.scaleDat.group == null)
            {
                fileCommunicate.dataCom.scaleDat.group = "50";
            }
            return fileCommunicate;
        }

        /// <summary>
        /// Writes the current PC address together with only the first row of dtBalanzas, whether
        /// that row is checked or not, to the settings file in the startup folder. An empty
        /// dtBalanzas makes Rows[0] throw.
        /// </summary>
        internal void GuardarDatosComunicar()
        {
            FileCommunicate fileCom = new FileCommunicate();
            fileCom.dataCom.ipPcAddress = this.dirIpPC;
            DataRow rowBalanza = this.fondoPantalla.dtBalanzas.Rows[0];
            CommunicateData.ScaleData sData = new CommunicateData.ScaleData();
            sData.masterAddress = Convert.ToString(rowBalanza["DireccionLogica"]);
            sData.ipAddress = Convert.ToString(rowBalanza["Dir_IP_Publica"]);
            sData.rxPort = Convert.ToString(rowBalanza["PuertoRecepcion_Rx"]);
            sData.txPort = Convert.ToString(rowBalanza["PuertoEnvio_Tx"]);
            sData.group = Convert.ToString(rowBalanza["Grupo"]);
            sData.modelScale = Convert.ToString(rowBalanza["BalanzaTradicional"]);
            fileCom.dataCom.scaleDat = sData;
            fileCom.Guardar(Application.StartupPath + Globales.fileDatosComunicar);
        }

        private void cboDirIpPc_Leave(object sender, EventArgs e)
        {
            // The text goes through the DirIpPC setter. Empty or invalid text becomes null and
            // clears the combo, and focus is then returned so the user is sent back to enter an
            // address.
            this.DirIpPC = this.cboDirIpPc.Text;
            if (string.IsNullOrEmpty(this.DirIpPC))
            {
                this.cboDirIpPc.Focus();
            }
        }

        /// <summary>
        /// Switches the button caption between the one-article and all-articles texts.
        /// btnRecibirArticulos_Click reads the same Checked state to choose the operation.
        /// </summary>
        private void chkRecibirArticulos_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRecibirArticulos.Checked)
            {
                btnRecibirArticulos.Text = LBS.AccesoMensajes.ObtenerTraduccion("btnRecibirUnArticulo");
            }
            else
            {
                btnRecibirArticulos.Text = LBS.AccesoMensajes.ObtenerTraduccion("btnRecibirArticulos");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo is filled before the saved address is written into it. The saved address is
        /// assigned through DirIpPC, which stores it when valid and writes it to the combo text.
        /// </summary>
        private void FrmMenuDesign_Load(object sender, EventArgs e)
        {
            this.TraducirPantalla();
            this.CargarComboDireccionesIpPc();
            this.fileCommunicat = this.CargarDatosComunicar();
            this.DirIpPC = this.fileCommunicat.dataCom.ipPcAddress;
        }

        private void InitializeComponent()
        {
            this.gbComunicaciones = new System.Windows.Forms.GroupBox();
            this.chkRecibirArticulos = new DevExpress.XtraEditors.CheckEdit();
            this.btnRecibirBackup = new GarbeLor.OtherControls.ImageButton();
            this.btnRecibirArticulos = new GarbeLor.OtherControls.ImageButton();
            this.btnEnviarRestore = new GarbeLor.OtherControls.ImageButton();
            this.gbDatosEmpresa = new System.Windows.Forms.GroupBox();
            this.cboDirIpPc = new System.Windows.Forms.ComboBox();
            this.lblDirIpPc = new System.Windows.Forms.Label();
            this.gbComunicaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecibirArticulos.Properties)).BeginInit();
            this.gbDatosEmpresa.SuspendLayout();
            this.SuspendLayout();
            //
            // gbComunicaciones
            //
            this.gbComunicaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbComunicaciones.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbComunicaciones.Controls.Add(this.chkRecibirArticulos);
            this.gbComunicaciones.Controls.Add(this.btnRecibirBackup);
            this.gbComunicaciones.Controls.Add(this.btnRecibirArticulos);
            this.gbComunicaciones.Controls.Add(this.btnEnviarRestore);
            this.gbComunicaciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.gbComunicaciones.ForeColor = System.Drawing.Color.Blue;
            this.gbComunicaciones.Location = new System.Drawing.Point(3, 397);
            this.gbComunicaciones.Name = "gbComunicaciones";
            this.gbComunicaciones.Size = new System.Drawing.Size(258, 163);
            this.gbComunicaciones.TabIndex = 336;
            this.gbComunicaciones.TabStop = false;
            this.gbComunicaciones.Text = "Comunicaciones";
            //
            // chkRecibirArticulos
            //
            this.chkRecibirArticulos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkRecibirArticulos.Location = new System.Drawing.Point(3, 83);
            this.chkRecibirArticulos.Name = "chkRecibirArticulos";
            this.chkRecibirArticulos.Properties.Caption = "";
            this.chkRecibirArticulos.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkRecibirArticulos.Properties.PictureChecked = global::LBS.Properties.Resources.led_verde_20x20;
            this.chkRecibirArticulos.Properties.PictureUnchecked = global::LBS.Properties.Resources.led_gris_20x20;
            this.chkRecibirArticulos.Size = new System.Drawing.Size(25, 24);
            this.chkRecibirArticulos.TabIndex = 339;
            this.chkRecibirArticulos.CheckedChanged += new System.EventHandler(this.chkRecibirArticulos_CheckedChanged);
            //
            // btnRecibirBackup
            //
            this.btnRecibirBackup.BackColor = System.Drawing.Color.Transparent;
            this.btnRecibirBackup.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.GRAY;
            this.btnRecibirBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecibirBackup.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.INTER;
            this.btnRecibirBackup.FlatAppearance.BorderSize = 0;
            this.btnRecibirBackup.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnRecibirBackup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRecibirBackup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRecibirBackup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecibirBackup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.btnRecibirBackup.ForeColor = System.Drawing.Color.Black;
            this.btnRecibirBackup.Image = global::LBS.Properties.Resources.FLECHA_ABAJO_NEGRA;
            this.btnRecibirBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRecibirBackup.Led = false;
            this.btnRecibirBackup.Location = new System.Drawing.Point(4, 28);
            this.btnRecibirBackup.Name = "btnRecibirBackup";
            this.btnRecibirBackup.Selectable = false;
            this.btnRecibirBackup.Size = new System.Drawing.Size(250, 40);
            this.btnRecibirBackup.TabIndex = 336;
            this.btnRecibirBackup.Text = "Recibir copia seguridad";
            this.btnRecibirBackup.UseVisualStyleBackColor = true;
            this.btnRecibirBackup.Click += new System.EventHandler(this.btnRecibirBackup_Click);
            //
            // btnRecibirArticulos
            //
            this.btnRecibirArticulos.BackColor = System.Drawing.Color.Transparent;
            this.btnRecibirArticulos.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.GRAY;
            this.btnRecibirArticulos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecibirArticulos.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.INTER;
            this.btnRecibirArticulos.FlatAppearance.BorderSize = 0;
            this.btnRecibirArticulos.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnRecibirArticulos.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRecibirArticulos.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRecibirArticulos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecibirArticulos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.btnRecibirArticulos.ForeColor = System.Drawing.Color.Black;
            this.btnRecibirArticulos.Image = global::LBS.Properties.Resources.FLECHA_ABAJO_NEGRA;
            this.btnRecibirArticulos.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRecibirArticulos.Led = false;
            this.btnRecibirArticulos.Location = new System.Drawing.Point(30, 72);
            this.btnRecibirArticulos.Name = "btnRecibirArticulos";
            this.btnRecibirArticulos.Selectable = false;
            this.btnRecibirArticulos.Size = new System.Drawing.Size(224, 40);
            this.btnRecibirArticulos.TabIndex = 337;
            this.btnRecibirArticulos.Text = "Recibir artículos";
            this.btnRecibirArticulos.UseVisualStyleBackColor = true;
            this.btnRecibirArticulos.Click += new System.EventHandler(this.btnRecibirArticulos_Click);
            //
            // btnEnviarRestore
            //
            this.btnEnviarRestore.BackColor = System.Drawing.Color.Transparent;
            this.btnEnviarRestore.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.GRAY;
            this.btnEnviarRestore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviarRestore.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.INTER;
            this.btnEnviarRestore.FlatAppearance.BorderSize = 0;
            this.btnEnviarRestore.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnEnviarRestore.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEnviarRestore.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEnviarRestore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnviarRestore.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.btnEnviarRestore.ForeColor = System.Drawing.Color.Black;
            this.btnEnviarRestore.Image = global::LBS.Properties.Resources.FLECHA_ARRIBA_NEGRA;
            this.btnEnviarRestore.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEnviarRestore.Led = false;
            this.btnEnviarRestore.Location = new System.Drawing.Point(4, 116);
            this.btnEnviarRestore.Name = "btnEnviarRestore";
            this.btnEnviarRestore.Selectable = false;
            this.btnEnviarRestore.Size = new System.Drawing.Size(250, 40);
            this.btnEnviarRestore.TabIndex = 338;
            this.btnEnviarRestore.Text = "Enviar copia seguridad";
            this.btnEnviarRestore.UseVisualStyleBackColor = true;
            this.btnEnviarRestore.Click += new System.EventHandler(this.btnEnviarRestore_Click);
            //
            // gbDatosEmpresa
            //
            this.gbDatosEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDatosEmpresa.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbDatosEmpresa.Controls.Add(this.cboDirIpPc);
            this.gbDatosEmpresa.Controls.Add(this.lblDirIpPc);
            this.gbDatosEmpresa.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDatosEmpresa.ForeColor = System.Drawing.Color.Blue;
            this.gbDatosEmpresa.Location = new System.Drawing.Point(3, 12);
            this.gbDatosEmpresa.Name = "gbDatosEmpresa";
            this.gbDatosEmpresa.Size = new System.Drawing.Size(258, 83);
            this.gbDatosEmpresa.TabIndex = 335;
            this.gbDatosEmpresa.TabStop = false;
            this.gbDatosEmpresa.Text = "Datos Empresa";
            //
            // cboDirIpPc
            //
            this.cboDirIpPc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDirIpPc.FormattingEnabled = true;
            this.cboDirIpPc.Location = new System.Drawing.Point(110, 34);
            this.cboDirIpPc.Name = "cboDirIpPc";
            this.cboDirIpPc.Size = new System.Drawing.Size(142, 26);
            this.cboDirIpPc.TabIndex = 331;
            this.cboDirIpPc.Leave += new System.EventHandler(this.cboDirIpPc_Leave);
            //
            // lblDirIpPc
            //
            this.lblDirIpPc.AutoSize = true;
            this.lblDirIpPc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirIpPc.ForeColor = System.Drawing.Color.Black;
            this.lblDirIpPc.Location = new System.Drawing.Point(4, 37);
            this.lblDirIpPc.Name = "lblDirIpPc";
            this.lblDirIpPc.Size = new System.Drawing.Size(81, 19);
            this.lblDirIpPc.TabIndex = 330;
            this.lblDirIpPc.Text = "Dir. IP PC";
            //
            // FrmMenuDesign
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(265, 566);
            this.ControlBox = false;
            this.Controls.Add(this.gbComunicaciones);
            this.Controls.Add(this.gbDatosEmpresa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(100, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMenuDesign";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmMenuDesign";
            this.Load += new System.EventHandler(this.FrmMenuDesign_Load);
            this.gbComunicaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkRecibirArticulos.Properties)).EndInit();
            this.gbDatosEmpresa.ResumeLayout(false);
            this.gbDatosEmpresa.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Must be assigned before CargarBackgroundPantalla runs.
        /// </summary>
        public FrmPrincipal FormMenuPrincipal
        {
            get
            {
                return this.frmMenuPrincipal;
            }
            set
            {
                this.frmMenuPrincipal = value;
            }
        }

        /// <summary>
        /// Must be assigned before any of the three buttons is clicked.
        /// </summary>
        public FrmBackgroundLBS FondoPantalla
        {
            get
            {
                return this.fondoPantalla;
            }
            set
            {
                this.fondoPantalla = value;
            }
        }

        public string DirIpPC
        {
            get
            {
                return this.dirIpPC;
            }
            set
            {
                // Keeps the value only when it is non-empty and IsValidIpDirection accepts it.
                // Anything else becomes null, which ChequearDatosValidosComunicar later reports as
                // DireccionNoValida.
                if (!string.IsNullOrEmpty(value))
                {
                    if (FuncionesComunes.IsValidIpDirection(Convert.ToString(value)))
                    {
                        this.dirIpPC = value;
                    }
                    else
                    {
                        this.dirIpPC = null;
                    }
                }
                else
                {
                    this.dirIpPC = null;
                }
                // Writing the stored value back to the combo clears an entry that was rejected,
                // for example an empty string becomes null and the combo shows nothing.
                this.cboDirIpPc.Text = this.dirIpPC;
            }
        }
    }
}
