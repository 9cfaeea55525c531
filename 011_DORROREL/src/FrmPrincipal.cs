/*
 * Main MDI window that builds a side menu of translated entries for the current user and opens the
 * chosen screen, either as a modal dialog or as a list window hosted inside this form. Every menu
 * item routes through menu_Click to llamarFormulario, which switches on the item's Name. The
 * item's Tag holds its translated title, and that title is also set as the child window's Tag and
 * added to cboNavegador. Matching on that title string is what links menu, navigator and open
 * windows. CargarFormulario must be called after construction, because the constructor only builds
 * the controls and leaves the menu empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Diagnostics;
using DORROREL.Properties;

namespace DORROREL
{
    /// <summary>
    /// Borderless, maximized container whose client area between the top and bottom panels and
    /// beside the left menu hosts the list windows.
    /// </summary>
    public class FrmPrincipal : Form
    {
        #region Variable
        private System.ComponentModel.IContainer components;
        private Panel pnlArriba;
        /// <summary>
        /// Holds one translated title per open list window, in opening order; each entry is
        /// resolved back to its window by comparing it with the child's Tag.
        /// </summary>
        protected ComboBox cboNavegador;
        private PictureBox picEmpresa;
        private Button btnAdelante;
        private Button btnAtras;
        private Panel pnlAbajo;
        /// <summary>
        /// Docked left; its width is set by CargarMenuDesign and is subtracted when sizing child
        /// windows.
        /// </summary>
        protected MenuStrip ctlmenu;
        private Button btnCerrar;
        private Button btnAcercaDe;
        private Button btnMinimizar;
        private Label lblHora;
        /// <summary>
        /// Created here rather than in the designer, and used only to show the date when the
        /// pointer enters the clock.
        /// </summary>
        private ToolTip toolTip = new ToolTip();
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Configured in InitializeComponent with a reference size of 1024x768 and a minimum font
        /// size of 7.
        /// </summary>
        private Resizer.FormResizer formResizer;
        private Label lblInstalVersion;
        protected PictureBox picSoftware;
        #endregion

        /// <summary>
        /// Only builds the controls; images, version, clock and menu are loaded later by
        /// CargarFormulario.
        /// </summary>
        public FrmPrincipal()
        {
            InitializeComponent();
        }

        #region MÉTODOS
        /// <summary>
        /// Loads branding and version, starts the clock and then builds the menu. CargarMenuDesign
        /// runs after CargarMenu so the width is set once the items exist. Any exception is passed
        /// on to the caller.
        /// </summary>
        internal void CargarFormulario()
        {
            try
            {

                // The company images replace the designer defaults only when company data exists;
                // otherwise the built-in pictures stay.
                if (CommonClasses.Globales.company.Existe)
                {
                    picSoftware.Image = CommonClasses.Globales.company.SoftwareImage;
                    picEmpresa.Image = CommonClasses.Globales.company.CompanyImage;
                }
                if (CommonClasses.Globales.EsValrorex)
                {
                    this.Icon = Resources.S61ED;
                    this.Text = CommonClasses.Globales.DORROREL_Valrorex;
                }
                // Version text is read from the running executable's path.
                this.lblInstalVersion.Text = CommonClasses.AcercaDe.ObtenerVersion(Application.ExecutablePath, false);
                //Asignar la hora inicial
                lblHora.Text = DateTime.Now.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern);
                // Started after the first time is written, so the label never shows its designer
                // text. No Interval is set in the designer, so the Windows Forms default of 100 ms
                // applies.
                timer1.Start();

                CargarMenu();
                CargarMenuDesign();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Clears the menu first so it can be rebuilt after a language change without duplicate
        /// entries. Each item's Name is the key llamarFormulario switches on, and its Text and Tag
        /// carry the translation. Any user key other than the two handled cases leaves the menu
        /// empty.
        /// </summary>
        private void CargarMenu()
        {
            this.ctlmenu.Items.Clear();
            Usuario.ClaveUsuario claveUsuario = Globales.UsuarioActual.pClaveUsuario;
            switch (claveUsuario)
            {
                case Usuario.ClaveUsuario.General:
                    // When EsValrorex is set, every "DORROREL" in the translated heading is replaced by
                    // the DORROREL_Valrorex value.
                    String GTraduccionConfiguracionDORROREL = CommonClasses.AccesoMensajes.ObtenerTraduccion("ConfiguracionDORROREL");
                    if (CommonClasses.Globales.EsValrorex)
                    {
                        GTraduccionConfiguracionDORROREL = GTraduccionConfiguracionDORROREL.Replace("DORROREL", CommonClasses.Globales.DORROREL_Valrorex);
                    }
                    AddMenuPadre("ConfiguracionDORROREL", GTraduccionConfiguracionDORROREL);
                    // Child entries must follow the AddMenuPadre call with the same key, because
                    // AddMenuHijo finds the parent by name in ctlmenu.Items.
                    AddMenuHijo("ConfiguracionDORROREL", "FrmIdioma", CommonClasses.AccesoMensajes.ObtenerTraduccion("Idiomas"));
                    AddMenuHijo("ConfiguracionDORROREL", "FrmBorradoVenta", CommonClasses.AccesoMensajes.ObtenerTraduccion("BorradoVentas"));
                    AddMenuPadre("FrmLeerDeXML", CommonClasses.AccesoMensajes.ObtenerTraduccion("ImportarDesign"));
                    // The transfer-site entry is left out when CS_1000 is set.
                    if (!CommonClasses.Globales.CS_1000)
                    {
                        AddMenuPadre("FrmSitioFtp", CommonClasses.AccesoMensajes.ObtenerTraduccion("SitioFtp"));
                    }
                    AddMenuPadre("Separador", string.Empty);

                    AddMenuPadre("FrmConfiguracion", CommonClasses.AccesoMensajes.ObtenerTraduccion("ConfiguracionGeneralImportacion"));
                    AddMenuPadre("FrmImport", CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_Titulo"));
                    AddMenuPadre("FrmTipoDato", CommonClasses.AccesoMensajes.ObtenerTraduccion("TiposDatos"));
                    AddMenuPadre("FrmGeneracionLineData", CommonClasses.AccesoMensajes.ObtenerTraduccion("ActivarImportaciones"));
                    bool visible = true;
                    if (CommonClasses.Globales.CS_1000)
                    {
                        int version;
                        // If the query result does not parse, TryParse leaves version at 0, which
                        // also hides the export entries. For example, 116 shows them, while 115 or
                        // 0 hides them.
                        Int32.TryParse(Convert.ToString(GeneralIntegration.AccesoDatosGenerico.EjecutaScalar(GeneralIntegration.AccesoDatosGenerico.Connection, "select version from sys_version where id=1")), out version);
                        if (version <= 115)
                        {
                            visible = false;
                        }
                    }
                    if (visible)
                    {
                        AddMenuPadre("Separador", string.Empty);
                        AddMenuPadre("FrmConfiguracionExportacion", CommonClasses.AccesoMensajes.ObtenerTraduccion("ConfiguracionGeneralExportacion"));
                        AddMenuPadre("FrmExportacion", CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_exportacion_Titulo"));
                        AddMenuPadre("FrmTipoDatoExportacion", CommonClasses.AccesoMensajes.ObtenerTraduccion("TiposDatosExportacion"));
                        AddMenuPadre("FrmGeneracionExportData", CommonClasses.AccesoMensajes.ObtenerTraduccion("ActivarExportaciones"));
                    }
                    AddMenuPadre("Separador", string.Empty);

                    break;
                case Usuario.ClaveUsuario.BraritoChina:
                    AddMenuPadre("FrmConfiguracionBraritoCH", CommonClasses.AccesoMensajes.ObtenerTraduccion("Configuracion"));
                    break;
            }
        }

        /// <summary>
        /// Only the exact UI culture name "ru" gets the wider 300-pixel menu; a name such as
        /// "ru-RU" does not match and gets 260.
        /// </summary>
        private void CargarMenuDesign()
        {
            if (Thread.CurrentThread.CurrentUICulture.Name.Equals("ru"))
            {
                this.ctlmenu.Width = 300;
            }
            else
            {
                this.ctlmenu.Width = 260;
            }
        }
        /// <summary>
        /// Adds a dropdown entry under the parent named padre. The cast requires that parent to be
        /// a ToolStripMenuItem, not a separator. The translation stored in Tag is what menu_Click
        /// compares with open windows.
        /// </summary>
        private void AddMenuHijo(String padre, String hijo, String traduccion)
        {
            ToolStripMenuItem _item = new ToolStripMenuItem();
            _item.Name = hijo;
            _item.Text = traduccion;
            _item.Tag = traduccion;
            _item.Click += new System.EventHandler(menu_Click);
            ((ToolStripMenuItem)this.ctlmenu.Items[padre]).DropDownItems.Add(_item);
        }

        /// <summary>
        /// The key "Separador" is reserved: it adds a separator, ignores texto and returns. Any
        /// other key adds a clickable top-level item.
        /// </summary>
        private void AddMenuPadre(String clave, String texto)
        {
            if (clave == "Separador")
            {
                ToolStripSeparator ctlseparador;

                ctlseparador = new ToolStripSeparator();
                this.ctlmenu.Items.Add(ctlseparador);
                return;
            }

            ToolStripMenuItem ctltspadre = new ToolStripMenuItem();
            ctltspadre = new ToolStripMenuItem();
            ctltspadre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ctltspadre.Name = clave;
            ctltspadre.Text = texto;
            ctltspadre.Tag = texto;
            ctltspadre.Visible = true;
            this.ctlmenu.Items.Add(ctltspadre);
            // Parents that only hold children, such as ConfiguracionDORROREL, also get this handler.
            // llamarFormulario has no case for them, so clicking one opens nothing.
            ctltspadre.Click += new System.EventHandler(menu_Click);
        }

        /// <summary>
        /// Removes a window's title from the navigator and selects the entry before it. For
        /// example, with [A, B, C] and B removed (index 1), index 0 (A) becomes selected. Removing
        /// the first entry sets index -1, which clears the selection. The change raises
        /// cboNavegador_SelectedIndexChanged, which activates the matching window. Nothing is
        /// removed unless some entry is selected.
        /// </summary>
        internal void BorrarElementoComboNavegador(String elemento)
        {
            if (cboNavegador.Items.Count > 0)
            {
                if (cboNavegador.SelectedIndex >= 0)
                {
                    int index = cboNavegador.Items.IndexOf(elemento);
                    cboNavegador.Items.Remove(elemento);
                    cboNavegador.SelectedIndex = index - 1;
                    cboNavegador.Refresh();
                    if (cboNavegador.Items.Count == 0)
                    {
                        cboNavegador.Text = String.Empty;
                    }
                }
            }
            else
            {
                cboNavegador.Text = String.Empty;
                cboNavegador.Refresh();
            }
        }

        /// <summary>
        /// Creates FrmLeerDeXML without showing it and only runs its design handling on both
        /// customer folders. This runs before the import and export lists open.
        /// </summary>
        private void CargaXMLDesigns_Customers()
        {
            FrmLeerDeXML frmLeer = new FrmLeerDeXML();
            frmLeer.GestionaXMLDesigns_Customers(frmLeer.carpetaCustomers);
            frmLeer.GestionaXMLDesigns_Customers(frmLeer.carpetaCustomers2);
        }
        #endregion

        #region EVENTOS

        /// <summary>
        /// Opens the screen for a menu item unless a child whose Tag contains the item's title is
        /// already open. In that case the navigator selection moves to it, and the
        /// SelectedIndexChanged handler activates it. Errors are logged and shown, not rethrown.
        /// </summary>
        private void menu_Click(object sender, EventArgs e)
        {
            try
            {
                //Comprobar si el formulario ya esta abierto
                bool Encontrado = false;
                String sAccion = String.Empty, Titulo = String.Empty;
                ToolStripMenuItem menuClick = (ToolStripMenuItem)sender;
                foreach (Form frmchild in this.MdiChildren)
                {
                    // This is a substring test: a child whose title merely contains this item's
                    // title also counts as already open.
                    if (frmchild.Tag.ToString().Contains(menuClick.Tag.ToString()))
                    {
                        Encontrado = true;
                        break;
                    }
                }
                //Llamar formulario
                if (!Encontrado)
                {
                    sAccion = menuClick.Name.ToString();
                    Titulo = menuClick.Tag.ToString();
                    this.llamarFormulario(sAccion, Titulo);
                }
                else
                {
                    //Indicar en el navegador que ya estaba abierta la ventana
                    int indice = cboNavegador.Items.IndexOf(menuClick.Tag.ToString());
                    // The title can be missing from the navigator, for example after the entry was
                    // removed, so selection is changed only when it is found.
                    if (indice != -1)
                    {
                        cboNavegador.SelectedIndex = indice;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClasses.LogApl.GuardaLog(ex.Message, ex.StackTrace);
                CustomMessageBox.Show(ex.Message);
            }
        }
        #endregion EVENTOS

        /// <summary>
        /// Dialog cases are shown modally and finished inside the switch, with ventanaEspecial set
        /// so they are never attached as children. List cases build a FrmListaDetalle from a query,
        /// a table name and the action key, and are hosted below. An unknown key leaves frmIni null
        /// and opens nothing.
        /// </summary>
        private void llamarFormulario(String saccion, String tagFormulario)
        {
            String sUltimoFormulario = String.Empty;
            int Ancho, Alto;
            Form frmIni = null;
            bool ventanaEspecial = false;

            switch (saccion)
            {
                case "FrmConfiguracion":
                    frmIni = new FrmConfiguracion();
                    // ShowDialog blocks until the dialog closes, so everything after it in the
                    // case runs once the user is done.
                    frmIni.ShowDialog();
                    ventanaEspecial = true;
                    break;
                case "FrmImport":
                    // Design XML from the customer folders is processed before the import list is
                    // built.
                    this.CargaXMLDesigns_Customers();
                    // Rows are limited to the current Globales.IdEmpresa.
                    frmIni = new FrmListaDetalle("Select * from dat_importacion WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_importacion", saccion);
                    ((FrmListaDetalle)frmIni).commandBuilder = true;
                    break;
                case "FrmTipoDato":
                    // Only field types with basico = 0 are listed.
                    frmIni = new FrmListaDetalle("Select dat_importacion_tipo_campo.* from dat_importacion_tipo_campo where basico = 0", "dat_importacion_tipo_campo", saccion);
                    ((FrmListaDetalle)frmIni).commandBuilder = true;
                    break;
                case "FrmGeneracionLineData":
                    frmIni = new FrmGeneracionLineData();
                    frmIni.ShowDialog();
                    ventanaEspecial = true;
                    //Refrescar el grid de Importaciones
                    foreach (var frm in this.MdiChildren)
                    {
                        // After the activation dialog closes, any open import list refreshes. It
                        // is matched by exact title, unlike the substring test in menu_Click.
                        if (String.Equals(frm.Tag.ToString(), CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_Titulo")))
                        {
                            ((FrmListaDetalle)frm).RefrescarGrid();
                        }
                    }
                    break;
                case "FrmConfiguracionExportacion":
                    frmIni = new FrmConfiguracionExportacion();
                    frmIni.ShowDialog();
                    ventanaEspecial = true;
                    break;
                case "FrmExportacion":
                    this.CargaXMLDesigns_Customers();
                    frmIni = new FrmListaDetalle("Select * from dat_exportacion WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_exportacion", saccion);
                    ((FrmListaDetalle)frmIni).commandBuilder = true;
                    break;
                case "FrmTipoDatoExportacion":
                    // Only export field types of the current company in the 'date_format' group
                    // are listed.
                    frmIni = new FrmListaDetalle("Select dat_exportacion_tipo_campo.* from dat_exportacion_tipo_campo WHERE IdEmpresa = " + Globales.IdEmpresa + " AND GrupoTipo = 'date_format'", "dat_exportacion_tipo_campo", saccion);
                    ((FrmListaDetalle)frmIni).commandBuilder = true;
                    break;
                case "FrmConfiguracionBraritoCH":
                    frmIni = new FrmConfigurationBraritoCH();
                    frmIni.ShowDialog();
                    ventanaEspecial = true;
                    break;
                case "FrmGeneracionExportData":
                    frmIni = new FrmGeneracionExportData();
                    frmIni.ShowDialog();
                    ventanaEspecial = true;
                    //Refrescar el grid de Exportaciones
                    foreach (var frm in this.MdiChildren)
                    {
                        if (String.Equals(frm.Tag.ToString(), CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_exportacion_Titulo")))
                        {
                            ((FrmListaDetalle)frm).RefrescarGrid();
                        }
                    }
                    break;
                case "FrmIdioma":
                    frmIni = new FrmIdioma();
                    // Windows are closed and the menu rebuilt only when the dialog returns OK and
                    // reports that the language changed. All titles are translations, so old
                    // entries would no longer match.
                    if (frmIni.ShowDialog() == DialogResult.OK && ((FrmIdioma)frmIni).IdiomaDORRORELCambiado == true)
                    {
                        //cerrar frms asociados a navegador
                        //quitar opcion del navegador
                        for (int i = this.MdiChildren.Length - 1; i >= 0; i--)
                        {
                            // Walks from the last index down, so each index still refers to an
                            // open child as earlier ones close.
                            MdiChildren[i].Close();
                        }
                        this.cboNavegador.Items.Clear();

                        //actualizar menu prinipal
                        this.CargarMenu();
                        this.CargarMenuDesign();
                    }
                    ventanaEspecial = true;
                    break;
                case "FrmBorradoVenta":
                    // 004's window reads the database through 023, whose connection names its provider (DORROREL's cnnString has none)
                    GarbeLor.Globales.Config.CadenaConexion.Provider = GarbeLor.AccesoDatosGenerico.PROVIDER_MYSQL;
                    frmIni = new Mantenimientos.FrmBorradoVentas();
                    frmIni.ShowDialog();
                    ventanaEspecial = true;
                    break;
                case "FrmLeerDeXML":
                    frmIni = new FrmLeerDeXML();
                    frmIni.ShowDialog();
                    ventanaEspecial = true;
                    //refrescar los grids de Importacion, exportacion y sitios ftp
                    foreach (var frm in this.MdiChildren)
                    {
                        // After a design import, open lists whose titles equal the translations of
                        // these three keys are refreshed.
                        if (String.Equals(frm.Tag.ToString(), CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_importacion_Titulo")) ||
                            String.Equals(frm.Tag.ToString(), CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_exportacion_Titulo"))||
                            String.Equals(frm.Tag.ToString(), CommonClasses.AccesoMensajes.ObtenerTraduccion("SitioFtp")))
                        {
                            ((FrmListaDetalle)frm).RefrescarGrid();                            
                        }
                    }
                    break;
                case "FrmSitioFtp":
                    // Only transfer sites of the current company with IdFtp above 0 are listed.
                    frmIni = new FrmListaDetalle("Select * from dat_ftp WHERE IdEmpresa = " + Globales.IdEmpresa+" AND IdFtp > 0", "dat_ftp", saccion);
                    ((FrmListaDetalle)frmIni).commandBuilder = true;
                    break;

            }
            
            // Only list windows reach this point. The title becomes the child's Tag and a
            // navigator entry, which is the pairing every lookup in this form relies on.
            if (frmIni != null && !ventanaEspecial)
            {
                // Turned on each time a child is attached; the form stays a container once set.
                this.IsMdiContainer = true;
                frmIni.MdiParent = this;
                frmIni.Tag = tagFormulario;
                //Generar el combo de navegación
                cboNavegador.Items.Add(tagFormulario);
                cboNavegador.SelectedItem = tagFormulario;

                //El formulario hijo ocupa el espacio libre junto al menú
                Ancho = this.Width - this.ctlmenu.Width - 5;
                Alto = this.Height - this.pnlAbajo.Height - this.pnlArriba.Height - 5;
                frmIni.Width = Ancho;
                frmIni.Height = Alto;
                //Mostrar formulario
                frmIni.Show();
                frmIni.Select();
                frmIni.BringToFront();
            }
        }

        /// <summary>
        /// Exits the whole application, not just this form.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The border is thickened around the step and restored afterwards.
        /// </summary>
        private void btnAdelante_Click(object sender, EventArgs e)
        {
            btnAdelante.FlatAppearance.BorderColor = Color.White;
            btnAdelante.FlatAppearance.BorderSize = 4;

            btnAdelante_Metodo_Click();

            btnAdelante.FlatAppearance.BorderColor = Color.Black;
            btnAdelante.FlatAppearance.BorderSize = 1;
        }

        /// <summary>
        /// Moves to the next navigator entry, wrapping from the last to the first; for example,
        /// with 3 entries, index 2 goes to 0. Setting SelectedIndex already raises the selection
        /// handler, and the loop then activates every child whose Tag equals the title.
        /// </summary>
        private void btnAdelante_Metodo_Click()
        {
            if (cboNavegador.Items.Count > 0)
            {
                int indice = cboNavegador.SelectedIndex;//indice actual
                if (indice == cboNavegador.Items.Count - 1)// es el último ?
                {
                    indice = 0;
                }
                else
                {
                    indice++;
                }
                cboNavegador.SelectedIndex = indice;//cambiar de indice en cbo navegador

                String titulo = cboNavegador.Items[indice].ToString();
                foreach (Form frmchild in this.MdiChildren)
                {
                    if (frmchild.Tag.ToString() == titulo.ToString())
                    {
                        frmchild.Activate();
                    }
                }
            }
        }

        private void btnAtras_Click(object sender, EventArgs e)
        {
            btnAtras.FlatAppearance.BorderColor = Color.White;
            btnAtras.FlatAppearance.BorderSize = 4;

            btnAtras_Metodo_Click();

            btnAtras.FlatAppearance.BorderColor = Color.Black;
            btnAtras.FlatAppearance.BorderSize = 1;

        }

        /// <summary>
        /// Moves to the previous entry, wrapping from the first (index 0) to the last (Count - 1).
        /// </summary>
        private void btnAtras_Metodo_Click()
        {

            if (cboNavegador.Items.Count > 0)
            {
                int indice = cboNavegador.SelectedIndex;//indice actual
                if (indice <= 0)// es el primero ?
                {
                    indice = cboNavegador.Items.Count - 1;
                }
                else
                {
                    indice--;
                }
                cboNavegador.SelectedIndex = indice;//cambiar de indice en cbo navegador

                String titulo = cboNavegador.Items[indice].ToString();
                foreach (Form frmchild in this.MdiChildren)
                {
                    if (frmchild.Tag.ToString() == titulo.ToString())
                    {
                        frmchild.Activate();
                    }
                }
            }
        }

        /// <summary>
        /// Redraws the time on each tick using the current culture's long time pattern.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            lblHora.Text = DateTime.Now.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern);
        }

        private void lblHora_MouseEnter(object sender, EventArgs e)
        {
            DateTime fecha = DateTime.Now;
            string dia = fecha.ToShortDateString();
            // Shows the short date for 2000 ms, left-aligned 10 pixels into the label and 57
            // pixels above the form's bottom.
            toolTip.Show(dia, this, new Point(((Control)sender).Left + 10, this.Bottom - 57), 2000);
        }

        private void btnAcercaDe_Click(object sender, EventArgs e)
        {
            FrmAcercaDe frmcerca = new FrmAcercaDe();
            // Passing this makes the main form the owner of the modal dialog.
            frmcerca.ShowDialog(this);
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Acts only when more than one child is open. It activates the first child whose Tag
        /// exactly equals the selected title and stops there.
        /// </summary>
        private void cboNavegador_SelectedIndexChanged(object sender, EventArgs e)
        {
            String stitulo = String.Empty;
            if (this.MdiChildren.Length > 1)
            {
                if (cboNavegador.SelectedItem != null)
                {
                    stitulo = cboNavegador.SelectedItem.ToString();
                }
                foreach (Form frmchild in this.MdiChildren)
                {
                    if (String.Equals(frmchild.Tag.ToString(), stitulo))
                    {
                        frmchild.Activate();
                        return;
                    }
                }
            }
        }

        #region Designer

        /// <summary>
        /// components holds formResizer and timer1, so disposing it also stops the clock timer.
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
        /// Lays out a 1024x768 client area: a 75-pixel top panel with the navigator, a 74-pixel
        /// bottom panel with clock and buttons, and the menu docked left between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrincipal));
            this.formResizer = new Resizer.FormResizer(this.components);
            this.ctlmenu = new System.Windows.Forms.MenuStrip();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlAbajo = new System.Windows.Forms.Panel();
            this.lblHora = new System.Windows.Forms.Label();
            this.picEmpresa = new System.Windows.Forms.PictureBox();
            this.btnMinimizar = new System.Windows.Forms.Button();
            this.btnAcercaDe = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.pnlArriba = new System.Windows.Forms.Panel();
            this.picSoftware = new System.Windows.Forms.PictureBox();
            this.lblInstalVersion = new System.Windows.Forms.Label();
            this.btnAdelante = new System.Windows.Forms.Button();
            this.btnAtras = new System.Windows.Forms.Button();
            this.cboNavegador = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.pnlAbajo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).BeginInit();
            this.pnlArriba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftware)).BeginInit();
            this.SuspendLayout();
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // ctlmenu
            // 
            this.ctlmenu.AutoSize = false;
            this.ctlmenu.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctlmenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctlmenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctlmenu.Font = new System.Drawing.Font("Arial", 17.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctlmenu.GripMargin = new System.Windows.Forms.Padding(20, 20, 0, 20);
            this.ctlmenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ctlmenu.Location = new System.Drawing.Point(0, 75);
            this.ctlmenu.Name = "ctlmenu";
            this.ctlmenu.Padding = new System.Windows.Forms.Padding(0);
            this.ctlmenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctlmenu.Size = new System.Drawing.Size(300, 619);
            this.ctlmenu.TabIndex = 221;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlAbajo
            // 
            this.pnlAbajo.BackColor = System.Drawing.Color.DarkGray;
            this.pnlAbajo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlAbajo.BackgroundImage")));
            this.pnlAbajo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlAbajo.Controls.Add(this.lblHora);
            this.pnlAbajo.Controls.Add(this.picEmpresa);
            this.pnlAbajo.Controls.Add(this.btnMinimizar);
            this.pnlAbajo.Controls.Add(this.btnAcercaDe);
            this.pnlAbajo.Controls.Add(this.btnCerrar);
            this.pnlAbajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAbajo.Location = new System.Drawing.Point(0, 694);
            this.pnlAbajo.Name = "pnlAbajo";
            this.pnlAbajo.Size = new System.Drawing.Size(1024, 74);
            this.pnlAbajo.TabIndex = 220;
            // 
            // lblHora
            // 
            this.lblHora.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHora.AutoSize = true;
            this.lblHora.BackColor = System.Drawing.Color.Transparent;
            this.lblHora.Font = new System.Drawing.Font("Arial", 14.25F);
            this.lblHora.ForeColor = System.Drawing.Color.White;
            this.lblHora.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHora.Location = new System.Drawing.Point(770, 21);
            this.lblHora.Name = "lblHora";
            this.lblHora.Size = new System.Drawing.Size(86, 22);
            this.lblHora.TabIndex = 222;
            this.lblHora.Text = "00:00:00";
            this.lblHora.MouseEnter += new System.EventHandler(this.lblHora_MouseEnter);
            // 
            // picEmpresa
            // 
            this.picEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picEmpresa.BackColor = System.Drawing.Color.Transparent;
            this.picEmpresa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picEmpresa.Image = ((System.Drawing.Image)(resources.GetObject("picEmpresa.Image")));
            this.picEmpresa.Location = new System.Drawing.Point(47, 6);
            this.picEmpresa.Name = "picEmpresa";
            this.picEmpresa.Size = new System.Drawing.Size(182, 62);
            this.picEmpresa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEmpresa.TabIndex = 218;
            this.picEmpresa.TabStop = false;
            // 
            // btnMinimizar
            // 
            this.btnMinimizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinimizar.BackgroundImage = global::DORROREL.Properties.Resources.RojoTecla80x40;
            this.btnMinimizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMinimizar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinimizar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnMinimizar.Image = global::DORROREL.Properties.Resources.Aminimizar27x27;
            this.btnMinimizar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnMinimizar.Location = new System.Drawing.Point(926, 13);
            this.btnMinimizar.Name = "btnMinimizar";
            this.btnMinimizar.Size = new System.Drawing.Size(40, 40);
            this.btnMinimizar.TabIndex = 221;
            this.btnMinimizar.UseVisualStyleBackColor = true;
            this.btnMinimizar.Click += new System.EventHandler(this.btnMinimizar_Click);
            // 
            // btnAcercaDe
            // 
            this.btnAcercaDe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAcercaDe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAcercaDe.BackgroundImage")));
            this.btnAcercaDe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAcercaDe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAcercaDe.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnAcercaDe.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAcercaDe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAcercaDe.Location = new System.Drawing.Point(872, 13);
            this.btnAcercaDe.Name = "btnAcercaDe";
            this.btnAcercaDe.Size = new System.Drawing.Size(40, 40);
            this.btnAcercaDe.TabIndex = 220;
            this.btnAcercaDe.Text = "...";
            this.btnAcercaDe.UseVisualStyleBackColor = true;
            this.btnAcercaDe.Click += new System.EventHandler(this.btnAcercaDe_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.BackgroundImage = global::DORROREL.Properties.Resources.RojoTecla80x40;
            this.btnCerrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCerrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCerrar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnCerrar.Image = global::DORROREL.Properties.Resources.ACruzBlanca27x27;
            this.btnCerrar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCerrar.Location = new System.Drawing.Point(972, 13);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(40, 40);
            this.btnCerrar.TabIndex = 219;
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // pnlArriba
            // 
            this.pnlArriba.BackgroundImage = global::DORROREL.Properties.Resources.tiraDORROREL;
            this.pnlArriba.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlArriba.Controls.Add(this.picSoftware);
            this.pnlArriba.Controls.Add(this.lblInstalVersion);
            this.pnlArriba.Controls.Add(this.btnAdelante);
            this.pnlArriba.Controls.Add(this.btnAtras);
            this.pnlArriba.Controls.Add(this.cboNavegador);
            this.pnlArriba.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlArriba.Location = new System.Drawing.Point(0, 0);
            this.pnlArriba.Name = "pnlArriba";
            this.pnlArriba.Size = new System.Drawing.Size(1024, 75);
            this.pnlArriba.TabIndex = 218;
            // 
            // picSoftware
            // 
            this.picSoftware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSoftware.BackColor = System.Drawing.Color.Transparent;
            this.picSoftware.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picSoftware.Image = DORROREL.Properties.Resources.DORROREL;
            this.picSoftware.Location = new System.Drawing.Point(885, 4);
            this.picSoftware.Name = "picSoftware";
            this.picSoftware.Size = new System.Drawing.Size(127, 49);
            this.picSoftware.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSoftware.TabIndex = 224;
            this.picSoftware.TabStop = false;
            // 
            // lblInstalVersion
            // 
            this.lblInstalVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstalVersion.AutoSize = true;
            this.lblInstalVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblInstalVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstalVersion.ForeColor = System.Drawing.Color.Transparent;
            this.lblInstalVersion.Location = new System.Drawing.Point(953, 56);
            this.lblInstalVersion.Name = "lblInstalVersion";
            this.lblInstalVersion.Size = new System.Drawing.Size(59, 16);
            this.lblInstalVersion.TabIndex = 223;
            this.lblInstalVersion.Text = "V. 107-A";
            // 
            // btnAdelante
            // 
            this.btnAdelante.BackgroundImage = global::DORROREL.Properties.Resources.RojoTecla80x40;
            this.btnAdelante.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAdelante.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdelante.Image = global::DORROREL.Properties.Resources.AFlechaBlancaDrcha1;
            this.btnAdelante.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAdelante.Location = new System.Drawing.Point(105, 10);
            this.btnAdelante.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnAdelante.Name = "btnAdelante";
            this.btnAdelante.Size = new System.Drawing.Size(80, 40);
            this.btnAdelante.TabIndex = 219;
            this.btnAdelante.UseVisualStyleBackColor = true;
            this.btnAdelante.Click += new System.EventHandler(this.btnAdelante_Click);
            // 
            // btnAtras
            // 
            this.btnAtras.BackgroundImage = global::DORROREL.Properties.Resources.RojoTecla80x40;
            this.btnAtras.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAtras.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAtras.Image = global::DORROREL.Properties.Resources.AFlechaBlancaIzda1;
            this.btnAtras.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAtras.Location = new System.Drawing.Point(15, 10);
            this.btnAtras.Margin = new System.Windows.Forms.Padding(0);
            this.btnAtras.Name = "btnAtras";
            this.btnAtras.Size = new System.Drawing.Size(80, 40);
            this.btnAtras.TabIndex = 220;
            this.btnAtras.UseVisualStyleBackColor = true;
            this.btnAtras.Click += new System.EventHandler(this.btnAtras_Click);
            // 
            // cboNavegador
            // 
            this.cboNavegador.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cboNavegador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNavegador.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboNavegador.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNavegador.ForeColor = System.Drawing.Color.MediumBlue;
            this.cboNavegador.FormattingEnabled = true;
            this.cboNavegador.Location = new System.Drawing.Point(290, 12);
            this.cboNavegador.MaxDropDownItems = 50;
            this.cboNavegador.Name = "cboNavegador";
            this.cboNavegador.Size = new System.Drawing.Size(584, 36);
            this.cboNavegador.TabIndex = 217;
            this.cboNavegador.SelectedIndexChanged += new System.EventHandler(this.cboNavegador_SelectedIndexChanged);
            // 
            // FrmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.ctlmenu);
            this.Controls.Add(this.pnlAbajo);
            this.Controls.Add(this.pnlArriba);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPrincipal";
            this.Text = "DORROREL";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.pnlAbajo.ResumeLayout(false);
            this.pnlAbajo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).EndInit();
            this.pnlArriba.ResumeLayout(false);
            this.pnlArriba.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSoftware)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
