/*
 * Login of the maintenance program: the user of sys_seg_usuario and its password (stored as
 * the MD5 that AccesoDatosGenerico.EncriptarPassword gives). On success it
 * sets Globales.UsuarioActual, the company and the user's language, and closes with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;

namespace Mantenimientos
{
    public class FrmAcceso : GarbeLor.OtherControls.Form
    {
        private Label lblUsuario;
        private Label lblClave;
        internal TextBox txtUsuario;
        internal TextBox txtClave;
        internal Button bAceptar;
        private Button btnCerrar;
        private ErrorProvider errorAcceso;

        /// <summary>
        /// The label and title texts are set after InitializeComponent has built the controls, each
        /// label followed by the translated colon.
        /// </summary>
        public FrmAcceso()
        {
            InitializeComponent();
            lblUsuario.Text = AccesoMensajes.ObtenerTraduccion("Usuario") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblClave.Text = AccesoMensajes.ObtenerTraduccion("Password") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            Text = AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion");
        }

        /// <summary>
        /// Enter triggers bAceptar through AcceptButton, and Escape or the X button closes with
        /// Cancel; bAceptar has no DialogResult, so the form closes with OK only after a successful
        /// check.
        /// </summary>
        private void InitializeComponent()
        {
            lblUsuario = new Label { Location = new Point(20, 23), AutoSize = true, Name = "lblUsuario" };
            lblClave = new Label { Location = new Point(20, 58), AutoSize = true, Name = "lblClave" };
            txtUsuario = new TextBox { Location = new Point(130, 20), Width = 180, Name = "txtUsuario" };
            txtClave = new TextBox { Location = new Point(130, 55), Width = 180, UseSystemPasswordChar = true, Name = "txtClave" };
            bAceptar = new Button { Location = new Point(130, 95), Size = new Size(85, 28), Text = "OK", Name = "bAceptar" };
            btnCerrar = new Button { Location = new Point(225, 95), Size = new Size(85, 28), Text = "X", DialogResult = DialogResult.Cancel, Name = "btnCerrar" };
            errorAcceso = new ErrorProvider();
            bAceptar.Click += bAceptar_Click;
            Controls.AddRange(new Control[] { lblUsuario, lblClave, txtUsuario, txtClave, bAceptar, btnCerrar });
            AcceptButton = bAceptar;
            CancelButton = btnCerrar;
            ClientSize = new Size(340, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FrmAcceso";
        }

        /// <summary>
        /// When validation fails the form stays open so the user can try again.
        /// </summary>
        private void bAceptar_Click(object sender, EventArgs e)
        {
            if (ValidarUsuario())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Fila del usuario (tabla "Table") con los permisos de su perfil (sys_seg_perfil) y el
        /// nombre de su empresa.
        /// </summary>
        internal static DataSet LeerUsuario(string nombreUsuario)
        {
            // The user name goes in as a parameter, and the LEFT JOINs keep the user row even when
            // no profile or company matches, leaving those columns as DBNull.
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection,
                "SELECT usu.*, perf.ModificarPrecios, perf.ModificarTiendaBalanza, perf.ModificarAsociaciones, perf.EnviarModificaciones, perf.PedirVentas, " +
                "perf.FinDeDia, perf.Inicializacion, perf.EnviarFicheros, perf.Administrador, emp.NombreEmpresa FROM sys_seg_usuario usu " +
                "LEFT JOIN sys_seg_perfil perf ON perf.IdEmpresa = usu.IdEmpresa AND perf.IdPerfilSeguridad = usu.IdPerfilSeguridad " +
                "LEFT JOIN dat_empresa emp ON emp.IdEmpresa = usu.IdEmpresa WHERE usu.NombreUsuario = ?NombreUsuario");
            AccesoDatosGenerico.AddParametro(cmd, "NombreUsuario", nombreUsuario);
            DataSet ds = new DataSet();
            // The table is named "Table" because callers read it by that name; an unknown user
            // gives an empty table rather than null.
            ds.Tables.Add(new DataTable("Table"));
            using (IDataReader reader = cmd.ExecuteReader())
                ds.Tables["Table"].Load(reader);
            return ds;
        }

        /// <summary>
        /// Comprueba usuario y contraseña; si son correctos deja al usuario como usuario actual.
        /// </summary>
        internal bool ValidarUsuario()
        {
            // Both error marks are cleared first so an earlier failure does not remain shown.
            errorAcceso.SetError(txtUsuario, string.Empty);
            errorAcceso.SetError(txtClave, string.Empty);
            // Text that is empty after trimming counts as missing; the user is checked before the
            // password, so only one field is marked at a time.
            if (txtUsuario.Text.Trim() == string.Empty)
            {
                errorAcceso.SetError(txtUsuario, AccesoMensajes.ObtenerTraduccion("CampoObligatorio"));
                return false;
            }
            if (txtClave.Text.Trim() == string.Empty)
            {
                errorAcceso.SetError(txtClave, AccesoMensajes.ObtenerTraduccion("CampoObligatorio"));
                return false;
            }

            // The name is trimmed for the lookup, but the password is checked untrimmed.
            DataSet ds = LeerUsuario(txtUsuario.Text.Trim());
            Usuario usuario = new Usuario();
            // An unknown user and a wrong password show the same message, and only the password
            // box is cleared.
            if (ds.Tables["Table"].Rows.Count > 0)
                usuario.CargarDatosUsuario(ds);
            if (ds.Tables["Table"].Rows.Count == 0 || !usuario.ValidarUsuario(txtClave.Text))
            {
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("UsuPassIncorrecto"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtClave.Text = string.Empty;
                return false;
            }

            // The globals change only after a successful check, using the first row returned.
            DataRow fila = ds.Tables["Table"].Rows[0];
            Globales.IdEmpresa = Convert.ToInt32(fila["IdEmpresa"]);
            Globales.NombreEmpresa = Convert.ToString(fila["NombreEmpresa"]);
            Globales.UsuarioActual = usuario;
            // The user's language is applied by IdUsuario, after the user has been stored as the
            // current one.
            FuncionesGenerales.FuncionesIdiomas.SetUICulture(FuncionesGenerales.FuncionesIdiomas.ObtenerCulturaIdiomaUsuario(usuario.IdUsuario));
            return true;
        }
    }
}
