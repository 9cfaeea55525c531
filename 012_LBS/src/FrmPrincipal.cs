/*
 * Builds the main window and opens screens inside it as MDI children. CargarFormulario fills in
 * the branding, version and clock, then builds the side menu for the current user's role.
 * CargarMenuDesign docks the design panel at the right and creates the background screen, and the
 * two keep references to each other. Menu clicks go through menu_Click, which reuses an open child
 * whose Tag matches the item's Tag, or else calls llamarFormulario. cboNavegador lists the Tag of
 * every open child, and the formMenuDesigno field must already be set before the close button or a
 * language change runs.
 */
using System;
using GarbeLor;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using LBS.Controls;

namespace LBS
{
    public partial class FrmPrincipal : Form
    {

        /// <summary>
        /// Set only when CargarMenuDesign creates the panel; the close button and the language
        /// change call GuardarDatosComunicar through it.
        /// </summary>
        Controls.FrmMenuDesign formMenuDesigno; // formulario de los controles
        Controls.FrmBackgroundLBS fondoPantalla;
        /// <summary>
        /// Width left for the background screen: the form width minus the side menu, a 5 px gap and
        /// the design panel. With 1016, 210 and 265 this gives 1016 - 210 - 5 - 265 = 536.
        /// </summary>
        public int AnchuraFondoPantalla(Controls.FrmMenuDesign MenuDesignTienda)
        {
            return this.Width - ctlmenu.Width - 5 - MenuDesignTienda.Width;
        }

        /// <summary>
        /// Height between the top and bottom panels less a 5 px gap. With 734 - 74 - 75 - 5 this
        /// gives 580.
        /// </summary>
        public int AlturaFondoPantalla()
        {
            return this.Height - pnlAbajo.Height - pnlArriba.Height - 5;
        }

        /// <summary>
        /// Static, so other code can read the progress area without a reference to this form; it is
        /// refreshed on every SizeChanged.
        /// </summary>
        private static System.Drawing.Rectangle recProgress;

        public static System.Drawing.Rectangle RecProgress
        {
            get { return recProgress; }
            set { recProgress = value; }
        }

        #region ConstructorFormulario

        public FrmPrincipal()
        {
            InitializeComponent();
        }

        #endregion

        #region FuncionesPublicas

        #region Desplegable

        /// <summary>
        /// Clears and rebuilds the menu, so calling it again after a language change does not
        /// duplicate items. General, the administrator, gets the configuration menu.
        /// </summary>
        private void CargarMenu()
        {
            ctlmenu.Items.Clear();

            Usuario.ClaveUsuario claveUsuario = Globales.UsuarioActual.pClaveUsuario;
            switch (claveUsuario)
            {
                case Usuario.ClaveUsuario.General:
                    { // CONFIGURACION LBS 
                        string mensColor = AccesoMensajes.ObtenerTraduccion("ConfiguracionLBS");
                        // Puts the alternate brand name in place of "LBS" in the translated
                        // caption.
                        if (Globales.EsValrorex)
                            mensColor = mensColor.Replace("LBS", Globales.LBS_Valrorex);
                        // The parent must be added first: AddMenuHijo finds it by its Name, and a
                        // missing key makes the indexer return null, so the cast fails.
                        AddMenuPadre("ConfiguracionLBS", mensColor);
                        AddMenuHijo("ConfiguracionLBS", "FrmIdioma", AccesoMensajes.ObtenerTraduccion("Idiomas"));
                    }
                    break;
            }
        }

        /// <summary>
        /// The key "Separador" adds a separator instead of a clickable item.
        /// </summary>
        private void AddMenuPadre(string clave, string texto)
        {
            if (clave == "Separador")
            {
                ToolStripSeparator separ = new ToolStripSeparator();
                ctlmenu.Items.Add(separ);
                return;
            }
            ToolStripMenuItem mnuPadre = new ToolStripMenuItem();
            mnuPadre = new ToolStripMenuItem();
            mnuPadre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            mnuPadre.Name = clave;
            mnuPadre.Text = texto;
            // Tag holds the displayed text; menu_Click matches open children against it, so it
            // must equal the Tag given to the child form.
            mnuPadre.Tag = texto;
            mnuPadre.Visible = true;
            ctlmenu.Items.Add(mnuPadre);
            // Parent items share the click handler, but their Name matches no action in
            // llamarFormulario, so clicking them opens nothing.
            mnuPadre.Click += new EventHandler(menu_Click);
        }

        private void AddMenuHijo(string padre, string hijo, string traduccion)
        {
            // Add SubMenu Items
            ToolStripMenuItem smnuHijo = new ToolStripMenuItem();
            smnuHijo.Name = hijo;
            smnuHijo.Text = traduccion;
            smnuHijo.Tag = traduccion;
            smnuHijo.Click += new EventHandler(menu_Click);
            // The Below Line Indicates the DropDownItems Assigned to OneItem Submenu
            ((ToolStripMenuItem)ctlmenu.Items[padre]).DropDownItems.Add(smnuHijo);
        }

        /// <summary>
        /// The language dialog is shown modally and is never made an MDI child. Any other form
        /// would be sized to the area right of the menu: 1016 - 240 - 5 = 771 wide and 734 - 74 -
        /// 75 - 5 = 580 high.
        /// </summary>
        private void llamarFormulario(string saccion, string tagFormulario)
        {
            int anchura;
            int altura;
            Form frm = null;
            bool IrIdenticarUsuario = false;

            if (saccion == "FrmIdioma")
            {
                frm = new FrmIdioma();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (((FrmIdioma)frm).IdiomaLBSCambiado)
                    {
                        // MdiChildren returns a fresh array on each read, so index 0 stays valid
                        // while each Close removes a child from it.
                        // Saves the design panel's data before the panel is closed and rebuilt
                        // with the new translations.
                        formMenuDesigno.GuardarDatosComunicar();
                        int i = 0;
                        while (i < MdiChildren.Length)
                            MdiChildren[i].Close();
                        cboNavegador.Items.Clear();
                        CargarMenu();
                        CargarMenuDesign();
                    }
                }
                frm.Dispose();
                // Stops the dialog from going through the MDI setup below.
                IrIdenticarUsuario = true;
            }

            if (frm != null && !IrIdenticarUsuario)
            {
                IsMdiContainer = true;
                frm.MdiParent = this;
                frm.Tag = tagFormulario;

                cboNavegador.Items.Add(tagFormulario);
                cboNavegador.SelectedItem = tagFormulario;
                 
                // ajustar Formulario Hijo al del Padre
                anchura = this.Width - ctlmenu.Width - 5;
                altura = this.Height - pnlAbajo.Height - pnlArriba.Height - 5;
                frm.Width = anchura;
                frm.Height = altura;
                frm.Show();
                frm.Select();
                frm.BringToFront();
            }
        }

        #endregion

        #region Clases
        /// <summary>
        /// Creates the design panel once. If a child whose Tag contains the translated "mnuDesign"
        /// text already exists, only its navigator entry is selected.
        /// </summary>
        public void CargarMenuDesign()
        {
            string sForm = AccesoMensajes.ObtenerTraduccion("mnuDesign");
            int altura;
            int anchura2;
            int anchura3;

            Controls.FrmMenuDesign form = null;
            try
            {
                bool formEncontrado = false;
                foreach (Form frmHijo in this.MdiChildren)
                {
                    if (frmHijo.Tag.ToString().Contains(sForm))
                    {
                        form = (Controls.FrmMenuDesign)frmHijo;
                        formEncontrado = true;
                        break;
                    }
                }
                if (!formEncontrado)
                {
                    // importar el form
                    form = new Controls.FrmMenuDesign();
                    form.FormMenuPrincipal = this;
                    formMenuDesigno = form;
                    
                    if (form != null)
                    {
                        IsMdiContainer = true;
                        // Asigna el padre
                        form.MdiParent = this;

                        this.Dock = DockStyle.Right;
                        // Asigna el nombre al tag
                        form.Tag = sForm;

                        cboNavegador.Items.Add(sForm);
                        cboNavegador.SelectedItem = sForm;

                        // Russian captions get a wider menu, 240 px against 210 px.
                        if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.Equals("ru"))
                            ctlmenu.Width = 240;
                        else
                            ctlmenu.Width = 210;

                        // With a 1016 px form and a 210 px menu, anchura3 = 801. The panel is a
                        // fixed 265 px wide and is placed at x = 801 - 265 = 536, so its right
                        // edge sits at 801.
                        anchura3 = this.Width - ctlmenu.Width - 5;
                        anchura2 = anchura3;
                        int anchura4 = 265;
                        anchura2 = anchura4;

                        altura = this.Height - pnlAbajo.Height - pnlArriba.Height - 5;
                        form.Width = anchura2;
                        form.Height = altura;

                        form.Location = new System.Drawing.Point(anchura3 - anchura4, 0);
                        form.Show();

                        // The background screen and the panel are linked both ways, so each can
                        // reach the other.
                        fondoPantalla = form.CargarBackgroundPantalla(string.Empty, string.Empty, 2);
                        fondoPantalla.MenuDesign = form;
                        fondoPantalla.MenuDesign.FondoPantalla = fondoPantalla;
                    }
                }
                else
                {
                    // IndexOf gives -1 if the text is not in the navigator, and then the selection
                    // is left as it is.
                    int idx = cboNavegador.Items.IndexOf(sForm);
                    if (idx != -1)
                        cboNavegador.SelectedIndex = idx;
                }
            }
            catch (Exception error)
            {
                // Errors are logged and shown, not passed on, so a failed build leaves the window
                // running without the panel.
                Log.EscribirError(error.StackTrace, error.Message);
                CustomMessageBox.Show(error.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Formmulario
        /// <summary>
        /// Must run after the current user and the company data in Globales are set, because
        /// CargarMenu reads the user's role.
        /// </summary>
        internal void CargarFormulario()
        {
            try
            {
                if (Globales.company.Existe)
                {
                    picSoftware.Image = Globales.company.SoftwareImage;
                    picEmpresa.Image = Globales.company.CompanyImage;
                }

                if (Globales.EsValrorex)
                {
                    this.Icon = LBS.Properties.Resources.S61BS;
                    this.Text = Globales.LBS_Valrorex;
                }
                else
                    this.Text = "LBS";

                lblInstalVersion.Text = AcercaDe.ObtenerVersion(Application.ExecutablePath, false);
                // Shows the time at once; the timer keeps it updated. The designer sets no
                // Interval, so the Windows Forms default of 100 ms applies.
                lblHora.Text = System.DateTime.Now.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern);
                timer1.Start();

                CargarMenu();
            }
            catch (Exception error)
            {
                throw error;
            }
        }
        #endregion

        #endregion
        #region EventosFormulario

        #region MenuPrincipal

        /// <summary>
        /// Looks for an open child whose Tag contains the item's Tag as a substring. A match only
        /// selects its navigator entry; otherwise the item's Name is used as the action and its Tag
        /// as the caption.
        /// </summary>
        private void menu_Click(object sender, EventArgs e)
        {
            try
            {
                bool formEncontrado = false;
                string sAccion = string.Empty;
                string sAccionParametro = string.Empty;

                ToolStripMenuItem MenuPulsado = (ToolStripMenuItem)sender;
                foreach (Form frmHijo in this.MdiChildren)
                {
                    // A child with a null Tag throws here; the catch below logs the error and
                    // shows its message.
                    if (frmHijo.Tag.ToString().Contains(MenuPulsado.Tag.ToString()))
                    {
                        formEncontrado = true;
                        break;
                    }
                }
                if (!formEncontrado)
                {
                    sAccion = MenuPulsado.Name.ToString();
                    sAccionParametro = MenuPulsado.Tag.ToString();
                    llamarFormulario(sAccion, sAccionParametro);
                }
                else
                {
                    int idx = cboNavegador.Items.IndexOf(MenuPulsado.Tag.ToString());
                    if (idx != -1)
                        cboNavegador.SelectedIndex = idx;
                }
            }
            catch (Exception error)
            {
                Log.EscribirError(error.StackTrace, error.Message);
                CustomMessageBox.Show(error.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region BotonesFomulario

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            // Saves the design panel's data before Application.Exit closes every form.
            formMenuDesigno.GuardarDatosComunicar();
            Application.Exit();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnAcercaDe_Click(object sender, EventArgs e)
        {
            FrmAcercaDe dlg = new FrmAcercaDe();
            dlg.ShowDialog(this); 
            dlg.Dispose();

        }

        #endregion

        #region redimensionar

        private void FrmPrincipal_SizeChanged(object sender, EventArgs e)
        {
            // The label's position is relative to pnlAbajo, so the panel's offset is added. A
            // label at (235, 7) in a panel at (0, 660) gives (235, 667, 529, 55).
            recProgress = new System.Drawing.Rectangle(lblProgressBar.Left + pnlAbajo.Left, lblProgressBar.Top + pnlAbajo.Top, lblProgressBar.Width, lblProgressBar.Height);
        }

        #endregion

        #region timer

        private void timer1_Tick(object sender, EventArgs e)
        {
            lblHora.Text = System.DateTime.Now.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern);
        }

        #endregion

        #endregion
    }
}
