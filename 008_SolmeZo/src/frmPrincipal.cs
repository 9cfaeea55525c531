/*
 * Main MDI window of the maintenance program. The vertical menu on the left (ctlmenu) is built by
 * CargarFormulario() from the sys_seg_menu rows of the current user's profile for one menu
 * (IdMenu): rows with no IdPadre are the top entries, the others hang under the row whose
 * IdNombre they name, each level ordered by Orden, texts from AccesoMensajes and the action key
 * kept in ToolStripMenuItemCustom.Action. A click on an entry with an action calls
 * CargarFormulario(accion, texto), which derived windows override to create the screen into
 * formulario (or show a dialog and set bexcepcion), then MostrarFormulario shows it as an MDI
 * child and adds its tag to the navigator combo of open windows. Closing the window calls
 * CerrarFormulario, which closes the children; with cerrarAlSalir the program ends with it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using MySql.Data.MySqlClient;

namespace SolmeZo
{
    public class frmPrincipal : Form
    {
        #region Variables
        /// <summary>
        /// Rectángulo de pantalla donde se colocan las ventanas de progreso (encima del panel inferior).
        /// </summary>
        public static Rectangle RecProgress = new Rectangle(0, 0, 400, 60);

        protected Form formulario;
        protected bool bexcepcion;
        protected bool cerrarAlSalir;
        /// <summary>
        /// Menú (IdMenu de sys_seg_menu) que muestra esta ventana.
        /// </summary>
        protected string menu = string.Empty;

        protected System.Windows.Forms.ComboBox cboNavegador;
        protected MenuStrip ctlmenu;
        protected Panel pnlArriba;
        protected Panel pnlAbajo;
        protected PictureBox picEmpresa;
        protected PictureBox picSoftware;
        protected PictureBox ptBLogoCliente;
        protected Label lblTxOffline;
        protected Label lblHora;
        protected ToolTip toolTip;
        private Timer tmrHora;
        #endregion

        public frmPrincipal()
        {
            InitializeComponent();
        }

        public frmPrincipal(string menu)
            : this()
        {
            this.menu = menu;
        }

        private void InitializeComponent()
        {
            toolTip = new ToolTip();
            pnlArriba = new Panel { Dock = DockStyle.Top, Height = 60, Name = "pnlArriba" };
            pnlAbajo = new Panel { Dock = DockStyle.Bottom, Height = 30, Name = "pnlAbajo" };
            picSoftware = new PictureBox { Dock = DockStyle.Left, Width = 200, SizeMode = PictureBoxSizeMode.Zoom, Name = "picSoftware" };
            ptBLogoCliente = new PictureBox { Dock = DockStyle.Right, Width = 150, SizeMode = PictureBoxSizeMode.Zoom, Name = "ptBLogoCliente" };
            cboNavegador = new System.Windows.Forms.ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250, Anchor = AnchorStyles.Top | AnchorStyles.Right, Name = "cboNavegador" };
            picEmpresa = new PictureBox { Dock = DockStyle.Left, Width = 120, SizeMode = PictureBoxSizeMode.Zoom, Name = "picEmpresa" };
            lblTxOffline = new Label { Dock = DockStyle.Left, AutoSize = true, Text = "Tx Offline", Visible = false, Name = "lblTxOffline" };
            lblHora = new Label { Dock = DockStyle.Right, AutoSize = true, Name = "lblHora", TextAlign = ContentAlignment.MiddleRight };
            ctlmenu = new MenuStrip { Dock = DockStyle.Left, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow, Width = 225, Name = "ctlmenu" };
            tmrHora = new Timer { Interval = 1000 };

            pnlArriba.Controls.Add(cboNavegador);
            pnlArriba.Controls.Add(ptBLogoCliente);
            pnlArriba.Controls.Add(picSoftware);
            cboNavegador.Location = new Point(pnlArriba.Width - ptBLogoCliente.Width - cboNavegador.Width - 10, 18);
            pnlAbajo.Controls.Add(lblTxOffline);
            pnlAbajo.Controls.Add(picEmpresa);
            pnlAbajo.Controls.Add(lblHora);

            Controls.Add(ctlmenu);
            Controls.Add(pnlAbajo);
            Controls.Add(pnlArriba);
            MainMenuStrip = ctlmenu;
            IsMdiContainer = true;
            WindowState = FormWindowState.Maximized;

            cboNavegador.SelectedIndexChanged += cboNavegador_SelectedIndexChanged;
            lblHora.MouseEnter += lblHora_MouseEnter;
            tmrHora.Tick += (s, e) => lblHora.Text = DateTime.Now.ToShortTimeString();
            lblHora.Text = DateTime.Now.ToShortTimeString();
            tmrHora.Start();
        }

        /// <summary>
        /// Construye el menú de la ventana a partir de sys_seg_menu para el perfil del usuario.
        /// </summary>
        public void CargarFormulario()
        {
            ctlmenu.Items.Clear();
            MySqlCommand cmd = new MySqlCommand("SELECT IdNombre, IdPadre, IdClaveTraduccion, Accion FROM sys_seg_menu"
                + " WHERE IdPerfilSeguridad = ?perfil AND IdMenu = ?menu AND IdEmpresa = ?empresa AND Visible = 1 ORDER BY Orden",
                (MySqlConnection)AccesoDatosGenerico.Connection);
            cmd.Parameters.AddWithValue("?perfil", Globales.UsuarioActual.IdPerfilSeguridad);
            cmd.Parameters.AddWithValue("?menu", menu);
            cmd.Parameters.AddWithValue("?empresa", Globales.IdEmpresa);
            DataTable dtMenu = new DataTable();
            new MySqlDataAdapter(cmd).Fill(dtMenu);

            // Los hijos de cada entrada, ya en el orden de la consulta; el padre se compara sin
            // distinguir mayúsculas, como en la base de datos ("Asoc articulos" / "Asoc Articulos").
            Dictionary<string, List<DataRow>> hijos = new Dictionary<string, List<DataRow>>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow fila in dtMenu.Rows)
            {
                string padre = Convert.ToString(fila["IdPadre"]);
                if (!hijos.ContainsKey(padre))
                    hijos[padre] = new List<DataRow>();
                hijos[padre].Add(fila);
            }
            AniadirEntradas(ctlmenu.Items, string.Empty, hijos, new HashSet<string>());
        }

        private void AniadirEntradas(ToolStripItemCollection destino, string padre, Dictionary<string, List<DataRow>> hijos, HashSet<string> puestos)
        {
            if (!hijos.ContainsKey(padre))
                return;
            foreach (DataRow fila in hijos[padre])
            {
                string nombre = Convert.ToString(fila["IdNombre"]);
                if (!puestos.Add(nombre))
                    continue;
                ToolStripMenuItemCustom item = new ToolStripMenuItemCustom();
                item.Name = nombre;
                item.Text = AccesoMensajes.ObtenerTraduccion(Convert.ToString(fila["IdClaveTraduccion"]));
                item.Action = Convert.ToString(fila["Accion"]);
                item.Click += menuItem_Click;
                destino.Add(item);
                AniadirEntradas(item.DropDownItems, nombre, hijos, puestos);
            }
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItemCustom item = (ToolStripMenuItemCustom)sender;
            if (string.IsNullOrEmpty(item.Action))
                return;
            // Una ventana ya abierta con el mismo texto se trae delante en lugar de abrir otra.
            foreach (Form hijo in MdiChildren)
            {
                if (string.Equals(Convert.ToString(hijo.Tag), item.Text))
                {
                    cboNavegador.SelectedItem = item.Text;
                    hijo.Activate();
                    return;
                }
            }
            CargarFormulario(item.Action, item.Text);
            MostrarFormulario(item.Action, item.Text);
        }

        /// <summary>
        /// Crea en formulario la pantalla de la acción (las ventanas derivadas lo sobrescriben).
        /// </summary>
        public virtual void CargarFormulario(string accion, string tagFormulario)
        {
            formulario = null;
            bexcepcion = false;
        }

        /// <summary>
        /// Muestra formulario como ventana hija y lo añade al navegador.
        /// </summary>
        public virtual void MostrarFormulario(string accion, string tagFormulario)
        {
            if (formulario == null || bexcepcion)
                return;
            formulario.MdiParent = this;
            formulario.Tag = tagFormulario;
            cboNavegador.Items.Add(tagFormulario);
            cboNavegador.SelectedIndexChanged -= cboNavegador_SelectedIndexChanged;
            cboNavegador.SelectedItem = tagFormulario;
            cboNavegador.SelectedIndexChanged += cboNavegador_SelectedIndexChanged;
            formulario.Show();
            formulario.BringToFront();
        }

        /// <summary>
        /// Cierra las ventanas hijas y vacía el navegador.
        /// </summary>
        public virtual void CerrarFormulario()
        {
            foreach (Form hijo in MdiChildren)
                hijo.Close();
            cboNavegador.Items.Clear();
        }

        /// <summary>
        /// Activa la ventana hija elegida en el navegador.
        /// </summary>
        public virtual void cboNavegador_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboNavegador.SelectedItem == null)
                return;
            foreach (Form hijo in MdiChildren)
            {
                if (string.Equals(Convert.ToString(hijo.Tag), cboNavegador.SelectedItem.ToString()))
                {
                    hijo.Activate();
                    break;
                }
            }
        }

        protected virtual void lblHora_MouseEnter(object sender, EventArgs e)
        {
            toolTip.Show(DateTime.Now.ToShortDateString(), this, ((Control)sender).Left + 10, Bottom - 57, 2000);
        }

        /// <summary>
        /// Quita del navegador la ventana que se cierra.
        /// </summary>
        public void BorrarElementoComboNavegador(string tagFormulario)
        {
            cboNavegador.SelectedIndexChanged -= cboNavegador_SelectedIndexChanged;
            cboNavegador.Items.Remove(tagFormulario);
            cboNavegador.SelectedIndexChanged += cboNavegador_SelectedIndexChanged;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (IsHandleCreated)
                RecProgress = RectangleToScreen(new Rectangle(ctlmenu.Width, Math.Max(0, ClientSize.Height - pnlAbajo.Height - 60), Math.Max(1, ClientSize.Width - ctlmenu.Width), 60));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel)
                CerrarFormulario();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            tmrHora.Stop();
            base.OnFormClosed(e);
            if (cerrarAlSalir)
                Application.Exit();
        }
    }
}
