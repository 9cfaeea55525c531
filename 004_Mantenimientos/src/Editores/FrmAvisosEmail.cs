/*
 * E-mail alert settings of the company (the one row of dat_avisos_email that 021's Avisos reads to
 * mail the result of each communication): the SMTP server, the sender account, recipients, subject
 * and text, and which jobs send an alert. Accepting saves the row (insert or update) with
 * parameters; the server and the sender address are required.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;

namespace Mantenimientos
{
    /// <summary>
    /// Every name in the three arrays below is used four ways at once: as the dat_avisos_email
    /// column, as the key in controles, as the command parameter name, and as the suffix of the
    /// "dat_avisos_email_" translation key. Adding a setting means adding a matching column.
    /// </summary>
    public class FrmAvisosEmail : GarbeLor.OtherControls.Form
    {
        /// <summary>
        /// Each name becomes a label and a TextBox, in this order from top to bottom. Only
        /// Contrasenia is masked.
        /// </summary>
        private static readonly string[] textos = { "SMTP", "Email", "NombreUsuario", "Contrasenia", "Destinatarios", "CC", "CCO", "Asunto", "Texto", "Importacion" };
        /// <summary>
        /// These are shown as check boxes and stored as integer columns holding 0 or 1.
        /// </summary>
        private static readonly string[] casillas = { "EnvioModificaciones", "RecogidaVentas", "FinDia", "Inicializacion", "EnvioFicheros" };
        /// <summary>
        /// These must also be in textos. Guardar looks them up in controles and reads their Text,
        /// and only the textos boxes have their errors cleared.
        /// </summary>
        private static readonly string[] obligatorios = { "SMTP", "Email" };

        /// <summary>
        /// For a name from textos this holds a TextBox, and for a name from casillas a CheckBox.
        /// CargarDatos and Guardar cast according to which array the name came from.
        /// </summary>
        internal readonly Dictionary<string, Control> controles = new Dictionary<string, Control>();
        internal Button btnAceptar;
        private Button btnCancelar;
        private ErrorProvider error;

        public FrmAvisosEmail()
        {
            InitializeComponent();
            Text = AccesoMensajes.ObtenerTraduccion("dat_avisos_email_Titulo");
            CargarDatos();
        }

        /// <summary>
        /// The layout is computed from y. For example, it starts at 15, and 10 text rows at 30 px
        /// bring it to 315. Then 5 check boxes at 26 px bring it to 445, so the buttons sit at 455
        /// and the client height is 495.
        /// </summary>
        private void InitializeComponent()
        {
            error = new ErrorProvider();
            int y = 15;
            foreach (string campo in textos)
            {
                Controls.Add(new Label { Location = new Point(15, y + 3), Size = new Size(180, 20), Text = AccesoMensajes.ObtenerTraduccion("dat_avisos_email_" + campo), Name = "lbl" + campo });
                TextBox txt = new TextBox { Location = new Point(200, y), Width = 360, Name = "txt" + campo, UseSystemPasswordChar = campo == "Contrasenia" };
                controles[campo] = txt;
                Controls.Add(txt);
                y += 30;
            }
            foreach (string campo in casillas)
            {
                CheckBox chk = new CheckBox { Location = new Point(200, y), AutoSize = true, Text = AccesoMensajes.ObtenerTraduccion("dat_avisos_email_" + campo), Name = "chk" + campo };
                controles[campo] = chk;
                Controls.Add(chk);
                y += 26;
            }
            btnAceptar = new Button { Location = new Point(380, y + 10), Size = new Size(85, 28), Text = "OK", Name = "btnAceptar" };
            btnCancelar = new Button { Location = new Point(475, y + 10), Size = new Size(85, 28), Text = "X", DialogResult = DialogResult.Cancel, Name = "btnCancelar" };
            btnAceptar.Click += btnAceptar_Click;
            Controls.Add(btnAceptar);
            Controls.Add(btnCancelar);
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            ClientSize = new Size(580, y + 50);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FrmAvisosEmail";
        }

        /// <summary>
        /// When the company has no row yet, the fields stay blank and unchecked, and the first
        /// accept inserts the row.
        /// </summary>
        private void CargarDatos()
        {
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, "SELECT * FROM dat_avisos_email WHERE IdEmpresa = ?IdEmpresa");
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", Globales.IdEmpresa);
            DataTable dt = new DataTable();
            using (IDataReader lector = cmd.ExecuteReader())
                dt.Load(lector);
            if (dt.Rows.Count == 0)
                return;
            DataRow fila = dt.Rows[0];
            foreach (string campo in textos)
                controles[campo].Text = Convert.ToString(fila[campo]);
            foreach (string campo in casillas)
                ((CheckBox)controles[campo]).Checked = fila[campo] != DBNull.Value && Convert.ToInt32(fila[campo]) != 0;
        }

        /// <summary>Comprueba los campos obligatorios y guarda la configuración.</summary>
        internal bool Guardar()
        {
            // This clears the marks left by an earlier failed attempt before checking again.
            foreach (string campo in textos)
                error.SetError(controles[campo], string.Empty);
            // The check stops at the first empty field in the order SMTP, then Email. It marks
            // only that field, puts its translated name in place of "[]" in the message, and
            // focuses it.
            foreach (string campo in obligatorios)
            {
                // A field holding only spaces counts as empty. The value that is saved is not
                // trimmed.
                if (controles[campo].Text.Trim() == string.Empty)
                {
                    error.SetError(controles[campo], AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
                    CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_avisos_email_" + campo)),
                        AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    controles[campo].Focus();
                    return false;
                }
            }

            // The column list and the placeholder list are built from this one list, so names and
            // order always match the parameters added below.
            List<string> columnas = new List<string>(textos);
            columnas.AddRange(casillas);
            // On a new company the row is inserted with Operacion 'A'. If the key already exists,
            // every setting column is overwritten, IdEmpresa is left unchanged, and Operacion
            // becomes 'M'. Modificado is set to 1 in both cases.
            string query = "INSERT INTO dat_avisos_email (IdEmpresa, " + string.Join(", ", columnas) + ", Modificado, Operacion, Usuario) VALUES (?IdEmpresa, ?" +
                string.Join(", ?", columnas) + ", 1, 'A', ?Usuario) ON DUPLICATE KEY UPDATE " +
                string.Join(", ", columnas.ConvertAll(c => c + " = VALUES(" + c + ")")) + ", Modificado = 1, Operacion = 'M', Usuario = VALUES(Usuario)";
            IDbCommand cmd = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, query);
            AccesoDatosGenerico.AddParametro(cmd, "IdEmpresa", Globales.IdEmpresa);
            foreach (string campo in textos)
                AccesoDatosGenerico.AddParametro(cmd, campo, controles[campo].Text);
            foreach (string campo in casillas)
                AccesoDatosGenerico.AddParametro(cmd, campo, ((CheckBox)controles[campo]).Checked ? 1 : 0);
            AccesoDatosGenerico.AddParametro(cmd, "Usuario", Globales.UsuarioActual.NombreUsuario);
            cmd.ExecuteNonQuery();
            return true;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only after a save. When a required field fails, it stays
            // open on that field.
            if (Guardar())
                DialogResult = DialogResult.OK;
        }
    }
}
