/*
 * Lets the user pick one of the company's FTP sites, browse its folders in a list view, and then
 * either download a chosen file (open mode) or return the current remote folder (export mode). The
 * constructor binds the site table to the combo box, applies the requested site, folder and file,
 * and calls ConectarFtp. The fields idFtp, DirectorioFtp and FicheroFtp are the shared state.
 * ObtenerFtpSeleccionado, ConectarFtp and Guardar read them to build a fresh CommonClasses.Ftp on
 * each call. Double-clicking a folder rewrites DirectorioFtp and lists it again, while accepting
 * calls Guardar, which downloads into FicheroDescargado or only closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonClasses;
using GeneralIntegration;

namespace DORROREL
{
    /// <summary>
    /// After the dialog closes, callers read IdFtp, DirectorioFtp, FicheroFtp and
    /// FicheroDescargado; the close button sets IdFtp back to 0.
    /// </summary>
    public class FrmBuscarFtp : FrmBasicoSimple
    {
        private IContainer components;
        private TextBox txtFicheroFtp;
        private Label lblArchivo;
        private Label lblEstado;
        private ComboBox cboSitioFtp;
        private Label lblSitioFtp;
        private Button btnFtp;
        protected Button btnAceptar;
        private GarbeLor.OtherControls.Grouper gbServidorFtp;
        private Label lblPassword;
        private Label lblPuerto;
        private Label lblNombre;
        private Label lblServidor;
        private Label lblIdFtp;
        private Label lblUsuario;
        private Label lblSitioFtpActual;
        private Label lblUsuarioActual;
        private Label lblPuertoActual;
        private Label lblNombreActual;
        private Label lblIdFtpActual;
        private Label lblServidorActual;
        private TextBox lblPasswordActual;
        private Label lblDirectorio;
        private ImageList imageListFicheros;
        private ListView lvwFicheros;
        private ColumnHeader colDirectorio;
        private Label lblEstadoFtp;
        private GarbeLor.OtherControls.Grouper grouper1;
        private Label lblFicheroFtp;
        private Label lblDirectorioFtp;
        private TextBox txtCarpeta;
        private Label lblCarpeta;
        private Label lblBarra;
        private Resizer.FormResizer formResizer;
        /// <summary>
        /// Created on first use by the constructor or btnFtp_Click, then reused for every reload of
        /// the site table.
        /// </summary>
        private DataDesignManager dsm = null;
        /// <summary>
        /// A value of 0 or less means no site is chosen, and ObtenerFtpSeleccionado then returns
        /// null.
        /// </summary>
        private int idFtp = 0;
        public int IdFtp { get { return this.idFtp; } set { this.idFtp = value; } }
        /// <summary>
        /// Stored in the label text as a relative path with "/" separators and no leading slash,
        /// empty at the root; each change fires lblDirectorioFtp_TextChanged.
        /// </summary>
        public string DirectorioFtp { get { return this.lblDirectorioFtp.Text; } set { this.lblDirectorioFtp.Text = value; } }
        public string FicheroFtp { get { return this.txtFicheroFtp.Text; } set { this.txtFicheroFtp.Text = value; } }
        /// <summary>
        /// Assigned only by Guardar in open mode, from the value ObtenerFicheroFtp returns;
        /// otherwise it keeps its previous value.
        /// </summary>
        private string ficheroDescargado;
        public string FicheroDescargado { get { return this.ficheroDescargado; } set { this.ficheroDescargado = value; } }
        /// <summary>
        /// Stays true until the constructor ends, so combo selection changes raised while binding
        /// and preselecting do not reconnect or clear the folder and file that were passed in.
        /// </summary>
        private bool cargando = true;
        /// <summary>
        /// True means the user picks a file to import and false means a folder to export to; it
        /// decides which controls are visible, it is passed to ListarSitioFtp, and it selects the
        /// branch Guardar takes.
        /// </summary>
        private bool esAbrirFichero = true;
        /// <summary>
        /// Passed unchanged to ObtenerFicheroFtp when a file is downloaded.
        /// </summary>
        private GeneralIntegration.FileConfig.TypeDataFile tipoFichero;

        #region Constructor de objetos
        /// <summary>
        /// Builds the controls only: no sites are loaded, idFtp stays 0 and ConectarFtp is never
        /// called.
        /// </summary>
        public FrmBuscarFtp()
        {
            InitializeComponent();
        }

        public FrmBuscarFtp(int idFtp_, string directorioFtp_, string ficheroFtp_, bool esAbrirFichero_, GeneralIntegration.FileConfig.TypeDataFile tipoFichero_)
        {
            InitializeComponent();

            // Runs before the mode checks below, so in export mode the title and group caption set
            // there replace the import texts.
            TraducirPantalla();
            this.esAbrirFichero = esAbrirFichero_;
            // Set before the combo is bound; because cargando is still true, the selection handler
            // cannot overwrite it.
            this.IdFtp = idFtp_;
            if (this.dsm == null)
            {
                this.dsm = new DataDesignManager();
            }
            DataTable TablaFtp = this.dsm.CargarSitiosFtp();
            // ValueMember and DisplayMember are set before DataSource so the binding uses them at
            // once; if the table lacks an IdFtp or Texto column, Columns[...] is null and ToString
            // throws.
            this.cboSitioFtp.ValueMember = TablaFtp.Columns["IdFtp"].ToString();
            this.cboSitioFtp.DisplayMember = TablaFtp.Columns["Texto"].ToString();
            this.cboSitioFtp.DataSource = TablaFtp;
            if (this.cboSitioFtp.Items.Count > 0)
            {
                this.cboSitioFtp.SelectedValue = idFtp_;
            }
            // ConectarFtp below uses these values to list the starting folder, and assigning the
            // folder also fills txtCarpeta through the TextChanged handler.
            this.DirectorioFtp = directorioFtp_;
            this.FicheroFtp = ficheroFtp_;
            this.tipoFichero = tipoFichero_;
            // Open mode shows the file box and hides the folder box; export mode retitles the
            // dialog, hides the file box and leaves txtCarpeta, which shows "/" plus the folder.
            if (this.esAbrirFichero)
            {
                this.lblArchivo.Visible = true;
                this.txtFicheroFtp.Visible = true;
                this.lblCarpeta.Visible = false;
                this.txtCarpeta.Visible = false;
            }
            else
            {
                this.lblTitulo.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("GuardaCarpetaExportacion");
                this.lblFicheroFtp.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("CarpetaFtp");
                this.lblArchivo.Visible = false;
                this.txtFicheroFtp.Visible = false;
            }

            // Connects synchronously, so the dialog opens with the list already filled; failures
            // appear in lblEstado instead of being thrown.
            this.ConectarFtp();

            this.cargando = false;
        }
        #endregion

        #region Eventos
        private void cboSitioFtp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.cargando)
            {
                // ConectarFtp catches errors inside its try block, so the wait clock is normally
                // hidden again afterwards.
                FrmEspera.MostrarReloj(CommonClasses.AccesoMensajes.ObtenerTraduccion("Conectando..."));

                int idFtpAux = 0;
                if (this.cboSitioFtp.Items.Count > 0)
                {
                    // TryParse leaves 0 when SelectedValue is null or not numeric, and ConectarFtp
                    // then clears the list and reports that no site is selected.
                    int.TryParse(Convert.ToString(this.cboSitioFtp.SelectedValue), out idFtpAux);
                }
                this.IdFtp = idFtpAux;
                // A newly chosen site starts at its root folder with no file selected.
                this.DirectorioFtp = string.Empty;
                this.FicheroFtp = string.Empty;
                this.ConectarFtp();

                FrmEspera.OcultarReloj();
            }
        }

        /// <summary>
        /// Opens the site editor with the current site preselected, then reloads the combo so that
        /// edits are shown.
        /// </summary>
        private void btnFtp_Click(object sender, EventArgs e)
        {
            int idFtpSel = 0;
            if (this.cboSitioFtp.Items.Count > 0)
            {
                int.TryParse(Convert.ToString(this.cboSitioFtp.SelectedValue), out idFtpSel);
            }
            // Lists only the current company's sites with IdFtp greater than 0.
            FrmBuscar formHijo = new FrmBuscar("Select * from dat_ftp WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdFtp > 0 ORDER BY IdFtp", "dat_ftp", "frmSitioFtp");
            formHijo.CommandBuilder = true;
            formHijo.Titulo = CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_ftp_Titulo");
            formHijo.Seleccionado = idFtpSel;
            DialogResult resul = formHijo.ShowDialog();

            // Refrescar el combo
            if (this.dsm == null)
            {
                this.dsm = new DataDesignManager();
            }
            // Rebinding reloads the sites from the database; any selection change it raises goes
            // through cboSitioFtp_SelectedIndexChanged, which reconnects and clears the folder and
            // file.
            DataTable TablaFtp = this.dsm.CargarSitiosFtp();
            this.cboSitioFtp.ValueMember = TablaFtp.Columns["IdFtp"].ToString();
            this.cboSitioFtp.DisplayMember = TablaFtp.Columns["Texto"].ToString();
            this.cboSitioFtp.DataSource = TablaFtp;
            // Mostrar el seleccionado
            if (resul == DialogResult.OK && !string.IsNullOrEmpty(Convert.ToString(formHijo.Seleccionado)))
            {
                int idFtp = 0;
                int.TryParse(Convert.ToString(formHijo.Seleccionado), out idFtp);
                if (this.cboSitioFtp.Items.Count > 0)
                {
                    this.cboSitioFtp.SelectedValue = idFtp;
                }
            }
        }

        /// <summary>
        /// Copies the clicked entry into the file box only when its row in the Tag table has Tipo
        /// "f". Selecting a folder leaves the previous file name, and nothing happens while Tag is
        /// null.
        /// </summary>
        private void lvwFicheros_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvwFicheros.Tag != null)
            {
                string texto = string.Empty;
                foreach (ListViewItem itemTmp in this.lvwFicheros.SelectedItems)
                {
                    texto = itemTmp.Text;
                    break;
                }
                // Quotes are doubled for the DataTable.Select filter: O'Brien.txt becomes Texto =
                // 'O''Brien.txt'. With nothing selected, texto is empty and normally matches no
                // row.
                DataRow[] dr = ((DataTable)this.lvwFicheros.Tag).Select("Texto = '" + texto.Replace("'", "''") + "'");
                if (dr.Length > 0 && dr[0]["Tipo"].ToString() == "f")
                {
                    this.txtFicheroFtp.Text = texto;
                }
            }
        }

        /// <summary>
        /// A double-click on a row with Tipo "d" changes folder and lists it again; any other
        /// matched row calls Guardar, which downloads the file or closes.
        /// </summary>
        private void lvwFicheros_DoubleClick(object sender, EventArgs e)
        {
            if (this.lvwFicheros.Tag != null)
            {
                string texto = string.Empty;
                foreach (ListViewItem itemTmp in this.lvwFicheros.SelectedItems)
                {
                    texto = itemTmp.Text;
                    break;
                }
                DataRow[] dr = ((DataTable)this.lvwFicheros.Tag).Select("Texto = '" + texto.Replace("'", "''") + "'");
                if (dr.Length > 0)
                {
                    if (dr[0]["Tipo"].ToString() == "d")
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Entering a folder appends it: "" becomes "in", and "in" becomes
                        // "in/pedidos".
                        if (dr[0]["Texto"].ToString() != "..")
                        {
                            if (string.IsNullOrEmpty(this.DirectorioFtp))
                            {
                                this.DirectorioFtp = texto;
                            }
                            else
                            {
                                this.DirectorioFtp += "/" + texto;
                            }
                        }
                        else
                        {
                            // ".." removes the last segment: "in/pedidos" has its last slash at 2
                            // and gives "in"; "in" has none (-1), and a leading slash (0) also
                            // goes back to the root.
                            int posBarra = this.DirectorioFtp.LastIndexOf("/");
                            if (posBarra > 0)
                            {
                                string directorio = this.DirectorioFtp;
                                this.DirectorioFtp = directorio.Substring(0, posBarra);
                            }
                            else
                            {
                                this.DirectorioFtp = string.Empty;
                            }
                        }
                        // The old file name belonged to the previous folder, so it is cleared
                        // before the new listing.
                        this.FicheroFtp = string.Empty;
                        this.ConectarFtp();
                        this.Cursor = Cursors.Default;
                    }
                    else // Fichero
                    {
                        this.Guardar();
                    }
                }
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Guardar();
        }

        /// <summary>
        /// Resets the site id before closing, so a caller reading IdFtp sees 0.
        /// </summary>
        protected override void btnClose_Click(object sender, EventArgs e)
        {
            this.idFtp = 0;
            this.Close();
        }
        #endregion

        #region Funciones
        /// <summary>
        /// Mirrors the remote folder with a leading slash: "" shows "/" and "in/pedidos" shows
        /// "/in/pedidos".
        /// </summary>
        private void lblDirectorioFtp_TextChanged(object sender, EventArgs e)
        {
            this.txtCarpeta.Text = "/" + this.lblDirectorioFtp.Text;
        }
        
        /// <summary>
        /// Finds the row for idFtp in the combo's bound DataTable (filter "IdFtp = 5" for site 5)
        /// and wraps it in a new Ftp. It uses the field rather than the combo selection, so the
        /// handlers must set idFtp before calling.
        /// </summary>
        private CommonClasses.Ftp ObtenerFtpSeleccionado()
        {
            CommonClasses.Ftp ftpDwn = null;
            if (this.idFtp > 0)
            {
                DataRow[] ftpSel = ((DataTable)this.cboSitioFtp.DataSource).Select("IdFtp = " + this.idFtp);
                if (ftpSel.Length > 0)
                {
                    ftpDwn = new CommonClasses.Ftp();
                    ftpDwn.IniciarSitioFtp(ftpSel[0], false);
                }
            }
            return ftpDwn;
        }

        /// <summary>
        /// Each caption is a translated word plus the translated "DosPuntos" suffix; the title is
        /// the import one, and the constructor replaces it in export mode.
        /// </summary>
        private void TraducirPantalla()
        {
            this.lblTitulo.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("AbreFicheroImportacion");
            this.lblSitioFtp.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("SitiosFtp") + CommonClasses.AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.lblSitioFtpActual.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("SitioFtp");
            this.lblIdFtp.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Codigo") + CommonClasses.AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.lblNombre.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Nombre") + CommonClasses.AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.lblServidor.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Servidor") + CommonClasses.AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.lblPuerto.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Port") + CommonClasses.AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.lblUsuario.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Usuario") + CommonClasses.AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.lblPassword.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Password") + CommonClasses.AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.lblEstadoFtp.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Estado") + CommonClasses.AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.lblFicheroFtp.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("FicheroFtp");
            this.lblDirectorio.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("DirectorioRemoto") + CommonClasses.AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.lblArchivo.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("File") + CommonClasses.AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.lblCarpeta.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Carpeta") + CommonClasses.AccesoMensajes.ObtenerTraduccion("DosPuntos");
        }

        /// <summary>
        /// Refresh forces the label to repaint, because the connection blocks the UI thread.
        /// MuestraSitioFtpActual runs before the null check so the details are cleared when there
        /// is no site, and any exception message goes to lblEstado.
        /// </summary>
        private void ConectarFtp()
        {
            this.lblEstado.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Conectando") + "...";
            this.lblEstado.Refresh();
            string salida = string.Empty;
            try
            {
                CommonClasses.Ftp ftpDwn = this.ObtenerFtpSeleccionado();
                this.MuestraSitioFtpActual(ftpDwn);

                if (ftpDwn != null)
                {
                    // The folder is set before listing so that the list shows the current
                    // DirectorioFtp.
                    ftpDwn.DirectoryFtp = this.DirectorioFtp;
                    ftpDwn.ListarSitioFtp(this.lvwFicheros, this.FicheroFtp, this.esAbrirFichero);
                    salida = CommonClasses.AccesoMensajes.ObtenerTraduccion("Conectado");
                }
                else
                {
                    this.lvwFicheros.Items.Clear();
                    this.lvwFicheros.Refresh();
                    salida = CommonClasses.AccesoMensajes.ObtenerTraduccion("NoSeleccionadoFtp");
                }

                this.lblEstado.Text = salida;
                this.lblEstado.Refresh();
            }
            catch (Exception ex)
            {
                this.lblEstado.Text = ex.Message;
                this.lblEstado.Refresh();
            }
        }

        /// <summary>
        /// Fills the details group from the site, or blanks every field when ftpDwn is null;
        /// Refresh repaints the group at once.
        /// </summary>
        private void MuestraSitioFtpActual(CommonClasses.Ftp ftpDwn)
        {
            if (ftpDwn != null)
            {
                this.lblIdFtpActual.Text = Convert.ToString(ftpDwn.IdFtp);
                this.lblNombreActual.Text = ftpDwn.NombreFtp;
                this.lblServidorActual.Text = ftpDwn.ServerFtp;
                this.lblPuertoActual.Text = Convert.ToString(ftpDwn.PortFtp);
                this.lblUsuarioActual.Text = ftpDwn.UserFtp;
                this.lblPasswordActual.Text = ftpDwn.PasswordFtp;
            }
            else
            {
                this.lblIdFtpActual.Text = string.Empty;
                this.lblNombreActual.Text = string.Empty;
                this.lblServidorActual.Text = string.Empty;
                this.lblPuertoActual.Text = string.Empty;
                this.lblUsuarioActual.Text = string.Empty;
                this.lblPasswordActual.Text = string.Empty;
            }
            this.gbServidorFtp.Refresh();
        }

        /// <summary>
        /// In open mode it downloads the file and closes; with no site it closes without
        /// downloading and leaves FicheroDescargado unchanged. In export mode nothing is
        /// transferred, and the caller reads DirectorioFtp. If an exception occurs, the dialog
        /// stays open and shows the exception type and message.
        /// </summary>
        private void Guardar()
        {
            try
            {
                if (this.esAbrirFichero) // Mostramos el fichero descargado
                {
                    this.lblEstado.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Descargando") + "...";
                    this.lblEstado.Refresh();
                    CommonClasses.Ftp ftpDwn = this.ObtenerFtpSeleccionado();
                    if (ftpDwn != null)
                    {
                        // The folder and file name must both be set before ObtenerFicheroFtp,
                        // which builds its download from them.
                        ftpDwn.DirectoryFtp = this.DirectorioFtp;
                        ftpDwn.FileFtp = this.FicheroFtp;
                        this.FicheroDescargado = ftpDwn.ObtenerFicheroFtp(true, true, this.tipoFichero);

                        this.lblEstado.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Descargado");
                        this.lblEstado.Refresh();
                    }
                    this.Close();
                }
                else // Aportamos la ruta
                {
                    this.lblEstado.Text = CommonClasses.AccesoMensajes.ObtenerTraduccion("Descargado");
                    this.lblEstado.Refresh();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                this.lblEstado.Text = ex.GetType().Name + ": " + ex.Message;
                this.lblEstado.Refresh();
                // Restores the default cursor, so the dialog never stays on a wait cursor after an
                // error.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Libere los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns imageListFicheros and formResizer,
            // before the base form disposes its controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBuscarFtp));
            this.txtFicheroFtp = new System.Windows.Forms.TextBox();
            this.lblArchivo = new System.Windows.Forms.Label();
            this.lblEstado = new System.Windows.Forms.Label();
            this.cboSitioFtp = new System.Windows.Forms.ComboBox();
            this.lblSitioFtp = new System.Windows.Forms.Label();
            this.btnFtp = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.gbServidorFtp = new GarbeLor.OtherControls.Grouper();
            this.lblEstadoFtp = new System.Windows.Forms.Label();
            this.lblPasswordActual = new System.Windows.Forms.TextBox();
            this.lblUsuarioActual = new System.Windows.Forms.Label();
            this.lblPuertoActual = new System.Windows.Forms.Label();
            this.lblNombreActual = new System.Windows.Forms.Label();
            this.lblIdFtpActual = new System.Windows.Forms.Label();
            this.lblServidorActual = new System.Windows.Forms.Label();
            this.lblSitioFtpActual = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblPuerto = new System.Windows.Forms.Label();
            this.lblNombre = new System.Windows.Forms.Label();
            this.lblServidor = new System.Windows.Forms.Label();
            this.lblIdFtp = new System.Windows.Forms.Label();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.lblDirectorio = new System.Windows.Forms.Label();
            this.imageListFicheros = new System.Windows.Forms.ImageList(this.components);
            this.lvwFicheros = new System.Windows.Forms.ListView();
            this.colDirectorio = new System.Windows.Forms.ColumnHeader();
            this.grouper1 = new GarbeLor.OtherControls.Grouper();
            this.lblDirectorioFtp = new System.Windows.Forms.Label();
            this.lblBarra = new System.Windows.Forms.Label();
            this.lblFicheroFtp = new System.Windows.Forms.Label();
            this.txtCarpeta = new System.Windows.Forms.TextBox();
            this.lblCarpeta = new System.Windows.Forms.Label();
            this.formResizer = new Resizer.FormResizer(this.components);
            this.panelForm.SuspendLayout();
            this.gbServidorFtp.SuspendLayout();
            this.grouper1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.SuspendLayout();
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.grouper1);
            this.panelForm.Controls.Add(this.btnAceptar);
            this.panelForm.Controls.Add(this.gbServidorFtp);
            this.panelForm.Controls.Add(this.cboSitioFtp);
            this.panelForm.Controls.Add(this.lblSitioFtp);
            this.panelForm.Controls.Add(this.btnFtp);
            this.panelForm.Size = new System.Drawing.Size(788, 697);
            this.panelForm.Controls.SetChildIndex(this.btnClose, 0);
            this.panelForm.Controls.SetChildIndex(this.btnFtp, 0);
            this.panelForm.Controls.SetChildIndex(this.lblSitioFtp, 0);
            this.panelForm.Controls.SetChildIndex(this.cboSitioFtp, 0);
            this.panelForm.Controls.SetChildIndex(this.gbServidorFtp, 0);
            this.panelForm.Controls.SetChildIndex(this.btnAceptar, 0);
            this.panelForm.Controls.SetChildIndex(this.grouper1, 0);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(735, 645);
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(788, 46);
            // 
            // txtFicheroFtp
            // 
            this.txtFicheroFtp.BackColor = System.Drawing.Color.White;
            this.txtFicheroFtp.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFicheroFtp.Location = new System.Drawing.Point(137, 327);
            this.txtFicheroFtp.MaxLength = 100;
            this.txtFicheroFtp.Name = "txtFicheroFtp";
            this.txtFicheroFtp.ReadOnly = true;
            this.txtFicheroFtp.Size = new System.Drawing.Size(590, 32);
            this.txtFicheroFtp.TabIndex = 301;
            // 
            // lblArchivo
            // 
            this.lblArchivo.AutoEllipsis = true;
            this.lblArchivo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArchivo.Location = new System.Drawing.Point(9, 331);
            this.lblArchivo.Name = "lblArchivo";
            this.lblArchivo.Size = new System.Drawing.Size(126, 24);
            this.lblArchivo.TabIndex = 300;
            this.lblArchivo.Text = "Archivo:";
            // 
            // lblEstado
            // 
            this.lblEstado.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstado.ForeColor = System.Drawing.Color.SaddleBrown;
            this.lblEstado.Location = new System.Drawing.Point(150, 129);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(577, 57);
            this.lblEstado.TabIndex = 299;
            this.lblEstado.Text = "Desconectado";
            // 
            // cboSitioFtp
            // 
            this.cboSitioFtp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSitioFtp.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSitioFtp.FormattingEnabled = true;
            this.cboSitioFtp.Location = new System.Drawing.Point(155, 28);
            this.cboSitioFtp.Name = "cboSitioFtp";
            this.cboSitioFtp.Size = new System.Drawing.Size(590, 32);
            this.cboSitioFtp.TabIndex = 294;
            this.cboSitioFtp.SelectedIndexChanged += new System.EventHandler(this.cboSitioFtp_SelectedIndexChanged);
            // 
            // lblSitioFtp
            // 
            this.lblSitioFtp.AutoEllipsis = true;
            this.lblSitioFtp.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSitioFtp.Location = new System.Drawing.Point(23, 29);
            this.lblSitioFtp.Name = "lblSitioFtp";
            this.lblSitioFtp.Size = new System.Drawing.Size(250, 31);
            this.lblSitioFtp.TabIndex = 296;
            this.lblSitioFtp.Text = "Sitios ftp:";
            // 
            // btnFtp
            // 
            this.btnFtp.Image = global::DORROREL.Properties.Resources.replace2;
            this.btnFtp.Location = new System.Drawing.Point(751, 29);
            this.btnFtp.Name = "btnFtp";
            this.btnFtp.Size = new System.Drawing.Size(32, 32);
            this.btnFtp.TabIndex = 295;
            this.btnFtp.Tag = "";
            this.btnFtp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFtp.UseVisualStyleBackColor = true;
            this.btnFtp.Visible = false;
            this.btnFtp.Click += new System.EventHandler(this.btnFtp_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = global::DORROREL.Properties.Resources.AzulTecla80x40;
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Image = global::DORROREL.Properties.Resources.OkBlanco;
            this.btnAceptar.Location = new System.Drawing.Point(689, 645);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 302;
            this.btnAceptar.Tag = "F";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // gbServidorFtp
            // 
            this.gbServidorFtp.BackgroundColor = System.Drawing.Color.LightGray;
            this.gbServidorFtp.BackgroundGradientColor = System.Drawing.Color.White;
            this.gbServidorFtp.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.gbServidorFtp.BorderColor = System.Drawing.Color.White;
            this.gbServidorFtp.BorderThickness = 1F;
            this.gbServidorFtp.Controls.Add(this.lblEstadoFtp);
            this.gbServidorFtp.Controls.Add(this.lblPasswordActual);
            this.gbServidorFtp.Controls.Add(this.lblUsuarioActual);
            this.gbServidorFtp.Controls.Add(this.lblPuertoActual);
            this.gbServidorFtp.Controls.Add(this.lblNombreActual);
            this.gbServidorFtp.Controls.Add(this.lblIdFtpActual);
            this.gbServidorFtp.Controls.Add(this.lblServidorActual);
            this.gbServidorFtp.Controls.Add(this.lblSitioFtpActual);
            this.gbServidorFtp.Controls.Add(this.lblPassword);
            this.gbServidorFtp.Controls.Add(this.lblPuerto);
            this.gbServidorFtp.Controls.Add(this.lblEstado);
            this.gbServidorFtp.Controls.Add(this.lblNombre);
            this.gbServidorFtp.Controls.Add(this.lblServidor);
            this.gbServidorFtp.Controls.Add(this.lblIdFtp);
            this.gbServidorFtp.Controls.Add(this.lblUsuario);
            this.gbServidorFtp.CustomGroupBoxColor = System.Drawing.Color.White;
            this.gbServidorFtp.GroupImage = null;
            this.gbServidorFtp.GroupTitle = "";
            this.gbServidorFtp.Location = new System.Drawing.Point(18, 66);
            this.gbServidorFtp.Name = "gbServidorFtp";
            this.gbServidorFtp.Padding = new System.Windows.Forms.Padding(20);
            this.gbServidorFtp.PaintGroupBox = false;
            this.gbServidorFtp.RoundCorners = 10;
            this.gbServidorFtp.ShadowColor = System.Drawing.Color.DarkGray;
            this.gbServidorFtp.ShadowControl = false;
            this.gbServidorFtp.ShadowThickness = 3;
            this.gbServidorFtp.Size = new System.Drawing.Size(741, 189);
            this.gbServidorFtp.TabIndex = 303;
            // 
            // lblEstadoFtp
            // 
            this.lblEstadoFtp.AutoEllipsis = true;
            this.lblEstadoFtp.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstadoFtp.Location = new System.Drawing.Point(9, 129);
            this.lblEstadoFtp.Name = "lblEstadoFtp";
            this.lblEstadoFtp.Size = new System.Drawing.Size(135, 19);
            this.lblEstadoFtp.TabIndex = 289;
            this.lblEstadoFtp.Text = "Estado:";
            // 
            // lblPasswordActual
            // 
            this.lblPasswordActual.BackColor = System.Drawing.Color.LightGray;
            this.lblPasswordActual.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPasswordActual.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPasswordActual.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblPasswordActual.Location = new System.Drawing.Point(541, 91);
            this.lblPasswordActual.MaxLength = 100;
            this.lblPasswordActual.Name = "lblPasswordActual";
            this.lblPasswordActual.PasswordChar = '*';
            this.lblPasswordActual.Size = new System.Drawing.Size(186, 19);
            this.lblPasswordActual.TabIndex = 288;
            this.lblPasswordActual.Text = "PWD";
            // 
            // lblUsuarioActual
            // 
            this.lblUsuarioActual.AutoSize = true;
            this.lblUsuarioActual.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuarioActual.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblUsuarioActual.Location = new System.Drawing.Point(146, 91);
            this.lblUsuarioActual.Name = "lblUsuarioActual";
            this.lblUsuarioActual.Size = new System.Drawing.Size(61, 19);
            this.lblUsuarioActual.TabIndex = 286;
            this.lblUsuarioActual.Text = "UserID";
            // 
            // lblPuertoActual
            // 
            this.lblPuertoActual.AutoSize = true;
            this.lblPuertoActual.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuertoActual.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblPuertoActual.Location = new System.Drawing.Point(537, 64);
            this.lblPuertoActual.Name = "lblPuertoActual";
            this.lblPuertoActual.Size = new System.Drawing.Size(27, 19);
            this.lblPuertoActual.TabIndex = 285;
            this.lblPuertoActual.Text = "21";
            // 
            // lblNombreActual
            // 
            this.lblNombreActual.AutoSize = true;
            this.lblNombreActual.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreActual.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblNombreActual.Location = new System.Drawing.Point(537, 36);
            this.lblNombreActual.Name = "lblNombreActual";
            this.lblNombreActual.Size = new System.Drawing.Size(157, 19);
            this.lblNombreActual.TabIndex = 283;
            this.lblNombreActual.Text = "Nombre del sitio ftp";
            // 
            // lblIdFtpActual
            // 
            this.lblIdFtpActual.AutoSize = true;
            this.lblIdFtpActual.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdFtpActual.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblIdFtpActual.Location = new System.Drawing.Point(146, 37);
            this.lblIdFtpActual.Name = "lblIdFtpActual";
            this.lblIdFtpActual.Size = new System.Drawing.Size(18, 19);
            this.lblIdFtpActual.TabIndex = 282;
            this.lblIdFtpActual.Text = "1";
            // 
            // lblServidorActual
            // 
            this.lblServidorActual.AutoSize = true;
            this.lblServidorActual.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServidorActual.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblServidorActual.Location = new System.Drawing.Point(146, 64);
            this.lblServidorActual.Name = "lblServidorActual";
            this.lblServidorActual.Size = new System.Drawing.Size(59, 19);
            this.lblServidorActual.TabIndex = 284;
            this.lblServidorActual.Text = "ftp://....";
            // 
            // lblSitioFtpActual
            // 
            this.lblSitioFtpActual.AutoSize = true;
            this.lblSitioFtpActual.BackColor = System.Drawing.Color.LightGray;
            this.lblSitioFtpActual.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSitioFtpActual.ForeColor = System.Drawing.Color.Blue;
            this.lblSitioFtpActual.Location = new System.Drawing.Point(5, 0);
            this.lblSitioFtpActual.Name = "lblSitioFtpActual";
            this.lblSitioFtpActual.Size = new System.Drawing.Size(87, 24);
            this.lblSitioFtpActual.TabIndex = 281;
            this.lblSitioFtpActual.Text = "Sitio ftp";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoEllipsis = true;
            this.lblPassword.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(409, 91);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(126, 27);
            this.lblPassword.TabIndex = 273;
            this.lblPassword.Text = "Contraseña:";
            // 
            // lblPuerto
            // 
            this.lblPuerto.AutoEllipsis = true;
            this.lblPuerto.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuerto.Location = new System.Drawing.Point(409, 64);
            this.lblPuerto.Name = "lblPuerto";
            this.lblPuerto.Size = new System.Drawing.Size(126, 27);
            this.lblPuerto.TabIndex = 272;
            this.lblPuerto.Text = "Puerto:";
            // 
            // lblNombre
            // 
            this.lblNombre.AutoEllipsis = true;
            this.lblNombre.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombre.Location = new System.Drawing.Point(409, 36);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(122, 19);
            this.lblNombre.TabIndex = 270;
            this.lblNombre.Text = "Nombre:";
            // 
            // lblServidor
            // 
            this.lblServidor.AutoEllipsis = true;
            this.lblServidor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServidor.Location = new System.Drawing.Point(9, 64);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Size = new System.Drawing.Size(131, 19);
            this.lblServidor.TabIndex = 271;
            this.lblServidor.Text = "Servidor:";
            // 
            // lblIdFtp
            // 
            this.lblIdFtp.AutoEllipsis = true;
            this.lblIdFtp.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdFtp.Location = new System.Drawing.Point(9, 36);
            this.lblIdFtp.Name = "lblIdFtp";
            this.lblIdFtp.Size = new System.Drawing.Size(131, 20);
            this.lblIdFtp.TabIndex = 269;
            this.lblIdFtp.Text = "Código:";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoEllipsis = true;
            this.lblUsuario.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuario.Location = new System.Drawing.Point(9, 91);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(131, 19);
            this.lblUsuario.TabIndex = 268;
            this.lblUsuario.Text = "Usuario:";
            // 
            // lblDirectorio
            // 
            this.lblDirectorio.AutoEllipsis = true;
            this.lblDirectorio.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirectorio.Image = global::DORROREL.Properties.Resources.folder_closed_24;
            this.lblDirectorio.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDirectorio.Location = new System.Drawing.Point(9, 36);
            this.lblDirectorio.Name = "lblDirectorio";
            this.lblDirectorio.Size = new System.Drawing.Size(249, 27);
            this.lblDirectorio.TabIndex = 306;
            this.lblDirectorio.Text = "Path:";
            // 
            // imageListFicheros
            // 
            this.imageListFicheros.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFicheros.ImageStream")));
            this.imageListFicheros.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFicheros.Images.SetKeyName(0, "fichero");
            this.imageListFicheros.Images.SetKeyName(1, "carpeta");
            // 
            // lvwFicheros
            // 
            this.lvwFicheros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwFicheros.AutoArrange = false;
            this.lvwFicheros.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDirectorio});
            this.lvwFicheros.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwFicheros.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwFicheros.Location = new System.Drawing.Point(13, 76);
            this.lvwFicheros.MultiSelect = false;
            this.lvwFicheros.Name = "lvwFicheros";
            this.lvwFicheros.Size = new System.Drawing.Size(714, 234);
            this.lvwFicheros.SmallImageList = this.imageListFicheros;
            this.lvwFicheros.TabIndex = 307;
            this.lvwFicheros.UseCompatibleStateImageBehavior = false;
            this.lvwFicheros.View = System.Windows.Forms.View.Details;
            this.lvwFicheros.SelectedIndexChanged += new System.EventHandler(this.lvwFicheros_SelectedIndexChanged);
            this.lvwFicheros.DoubleClick += new System.EventHandler(this.lvwFicheros_DoubleClick);
            // 
            // colDirectorio
            // 
            this.colDirectorio.Text = "Directorio";
            this.colDirectorio.Width = 700;
            // 
            // grouper1
            // 
            this.grouper1.BackgroundColor = System.Drawing.Color.LightGray;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.grouper1.BorderColor = System.Drawing.Color.White;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.lblDirectorioFtp);
            this.grouper1.Controls.Add(this.lblBarra);
            this.grouper1.Controls.Add(this.txtFicheroFtp);
            this.grouper1.Controls.Add(this.lblFicheroFtp);
            this.grouper1.Controls.Add(this.lvwFicheros);
            this.grouper1.Controls.Add(this.lblDirectorio);
            this.grouper1.Controls.Add(this.txtCarpeta);
            this.grouper1.Controls.Add(this.lblArchivo);
            this.grouper1.Controls.Add(this.lblCarpeta);
            this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "";
            this.grouper1.Location = new System.Drawing.Point(18, 261);
            this.grouper1.Name = "grouper1";
            this.grouper1.Padding = new System.Windows.Forms.Padding(20);
            this.grouper1.PaintGroupBox = false;
            this.grouper1.RoundCorners = 10;
            this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper1.ShadowControl = false;
            this.grouper1.ShadowThickness = 3;
            this.grouper1.Size = new System.Drawing.Size(741, 375);
            this.grouper1.TabIndex = 308;
            // 
            // lblDirectorioFtp
            // 
            this.lblDirectorioFtp.AutoEllipsis = true;
            this.lblDirectorioFtp.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirectorioFtp.Location = new System.Drawing.Point(266, 36);
            this.lblDirectorioFtp.Name = "lblDirectorioFtp";
            this.lblDirectorioFtp.Size = new System.Drawing.Size(474, 24);
            this.lblDirectorioFtp.TabIndex = 308;
            this.lblDirectorioFtp.Text = "Carpeta";
            this.lblDirectorioFtp.TextChanged += new System.EventHandler(this.lblDirectorioFtp_TextChanged);
            // 
            // lblBarra
            // 
            this.lblBarra.AutoEllipsis = true;
            this.lblBarra.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarra.Location = new System.Drawing.Point(254, 36);
            this.lblBarra.Name = "lblBarra";
            this.lblBarra.Size = new System.Drawing.Size(22, 24);
            this.lblBarra.TabIndex = 311;
            this.lblBarra.Text = "/";
            // 
            // lblFicheroFtp
            // 
            this.lblFicheroFtp.AutoSize = true;
            this.lblFicheroFtp.BackColor = System.Drawing.Color.LightGray;
            this.lblFicheroFtp.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFicheroFtp.ForeColor = System.Drawing.Color.Blue;
            this.lblFicheroFtp.Location = new System.Drawing.Point(5, 0);
            this.lblFicheroFtp.Name = "lblFicheroFtp";
            this.lblFicheroFtp.Size = new System.Drawing.Size(119, 24);
            this.lblFicheroFtp.TabIndex = 281;
            this.lblFicheroFtp.Text = "Fichero ftp";
            // 
            // txtCarpeta
            // 
            this.txtCarpeta.BackColor = System.Drawing.Color.White;
            this.txtCarpeta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCarpeta.Location = new System.Drawing.Point(137, 327);
            this.txtCarpeta.MaxLength = 100;
            this.txtCarpeta.Name = "txtCarpeta";
            this.txtCarpeta.ReadOnly = true;
            this.txtCarpeta.Size = new System.Drawing.Size(590, 32);
            this.txtCarpeta.TabIndex = 310;
            // 
            // lblCarpeta
            // 
            this.lblCarpeta.AutoEllipsis = true;
            this.lblCarpeta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarpeta.Location = new System.Drawing.Point(9, 330);
            this.lblCarpeta.Name = "lblCarpeta";
            this.lblCarpeta.Size = new System.Drawing.Size(126, 24);
            this.lblCarpeta.TabIndex = 309;
            this.lblCarpeta.Text = "Carpeta:";
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 5;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // FrmBuscarFtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(788, 743);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBuscarFtp";
            this.panelForm.ResumeLayout(false);
            this.gbServidorFtp.ResumeLayout(false);
            this.gbServidorFtp.PerformLayout();
            this.grouper1.ResumeLayout(false);
            this.grouper1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
