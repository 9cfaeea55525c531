/*
 * Asks for the password of a given user of sys_seg_usuario (the price lock asks for the
 * "controller" user's) and closes with OK only when it matches, as the login checks it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;

namespace Mantenimientos
{
    /// <summary>
    /// The password is checked against the user named at construction, whose name is also the
    /// window title.
    /// </summary>
    public class FrmPassword : GarbeLor.OtherControls.Form
    {
        private readonly string nombreUsuario;
        private Label lblPassword;
        internal TextBox txtPassword;
        internal Button btnAceptar;
        private Button btnCancelar;
        private ErrorProvider error;

        public FrmPassword(string nombreUsuario_)
        {
            nombreUsuario = nombreUsuario_;
            InitializeComponent();
            lblPassword.Text = AccesoMensajes.ObtenerTraduccion("Password") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            Text = nombreUsuario;
        }

        private void InitializeComponent()
        {
            lblPassword = new Label { Location = new Point(20, 23), AutoSize = true, Name = "lblPassword" };
            txtPassword = new TextBox { Location = new Point(130, 20), Width = 180, UseSystemPasswordChar = true, Name = "txtPassword" };
            btnAceptar = new Button { Location = new Point(130, 60), Size = new Size(85, 28), Text = "OK", Name = "btnAceptar" };
            btnCancelar = new Button { Location = new Point(225, 60), Size = new Size(85, 28), Text = "X", DialogResult = DialogResult.Cancel, Name = "btnCancelar" };
            error = new ErrorProvider();
            btnAceptar.Click += btnAceptar_Click;
            Controls.AddRange(new Control[] { lblPassword, txtPassword, btnAceptar, btnCancelar });
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            ClientSize = new Size(340, 105);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FrmPassword";
        }

        /// <summary>True cuando la contraseña es la del usuario.</summary>
        internal bool PasswordCorrecta(string password)
        {
            // An unknown user name returns false, so the dialog can never close with OK for it.
            DataSet ds = FrmAcceso.LeerUsuario(nombreUsuario);
            if (ds.Tables["Table"].Rows.Count == 0)
                return false;
            Usuario usuario = new Usuario();
            usuario.CargarDatosUsuario(ds);
            // The comparison is left to Usuario.ValidarUsuario on the loaded row, the same check
            // the login uses.
            return usuario.ValidarUsuario(password);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (PasswordCorrecta(txtPassword.Text))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            // With a wrong password, DialogResult is not set, so the dialog stays open. The error
            // mark appears and the box is emptied for another try.
            error.SetError(txtPassword, AccesoMensajes.ObtenerTraduccion("UsuPassIncorrecto"));
            txtPassword.Text = string.Empty;
        }
    }
}
