/*
 * Ventana de mensaje de la actualización, como la de GarbeLor: sin marco, siempre encima, con
 * título, mensaje, icono del sistema y uno o dos botones (Aceptar/Cancelar o Sí/No); Show la
 * muestra de forma modal y devuelve el botón pulsado.
 */
namespace UpgradeDB
{
    using System.Drawing;
    using System.Windows.Forms;

    public class CustomMessageBox : Form
    {
        /// <summary>
        /// Button set chosen by the caller; EstablecerRespuesta reads it to turn the clicked button
        /// into a DialogResult.
        /// </summary>
        private readonly MessageBoxButtons botones;
        private readonly Label lblTitulo = new Label();
        private readonly Label lblMensaje = new Label();
        private readonly PictureBox picIcono = new PictureBox();
        private readonly FlowLayoutPanel pnlBotones = new FlowLayoutPanel();
        private readonly Button btnAceptar = new Button();
        private readonly Button btnCancelar = new Button();

        private CustomMessageBox(string mensaje, string titulo, MessageBoxButtons botones_, MessageBoxIcon icono)
        {
            botones = botones_;
            Text = titulo;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ShowInTaskbar = false;
            BackColor = Color.Gainsboro;
            // With GrowAndShrink the form takes the size its docked contents need, so its size
            // comes from the message length.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(10);

            lblTitulo.Text = titulo;
            lblTitulo.Dock = DockStyle.Top;
            lblTitulo.Font = new Font(Font, FontStyle.Bold);
            lblTitulo.BackColor = Color.DimGray;
            lblTitulo.ForeColor = Color.WhiteSmoke;

            lblMensaje.Text = mensaje;
            lblMensaje.AutoSize = true;
            // A height of 0 means no height limit, so text wider than 600 pixels wraps and the
            // label grows taller.
            lblMensaje.MaximumSize = new Size(600, 0);
            lblMensaje.Dock = DockStyle.Fill;
            lblMensaje.Padding = new Padding(10);

            Icon iconoSistema = null;
            // Information, Warning, Hand and Stop share values with Asterisk, Exclamation and
            // Error, so they match these cases too; None leaves iconoSistema null and no picture
            // box is added.
            switch (icono)
            {
                case MessageBoxIcon.Asterisk: iconoSistema = SystemIcons.Asterisk; break;
                case MessageBoxIcon.Error: iconoSistema = SystemIcons.Error; break;
                case MessageBoxIcon.Exclamation: iconoSistema = SystemIcons.Exclamation; break;
                case MessageBoxIcon.Question: iconoSistema = SystemIcons.Question; break;
            }
            picIcono.SizeMode = PictureBoxSizeMode.AutoSize;
            picIcono.Dock = DockStyle.Left;
            if (iconoSistema != null)
                picIcono.Image = iconoSistema.ToBitmap();

            // Only YesNo and OKCancel get a second button; any other value, such as YesNoCancel,
            // shows a single OK button.
            bool dosBotones = botones == MessageBoxButtons.YesNo || botones == MessageBoxButtons.OKCancel;
            btnAceptar.Text = botones == MessageBoxButtons.YesNo ? "Yes" : "OK";
            btnCancelar.Text = botones == MessageBoxButtons.YesNo ? "No" : "Cancel";
            btnAceptar.Click += (s, e) => EstablecerRespuesta(btnAceptar);
            btnCancelar.Click += (s, e) => EstablecerRespuesta(btnCancelar);
            // Right-to-left flow puts the first added control at the right edge, so Cancel/No is
            // added first and ends up to the right of OK/Yes.
            pnlBotones.FlowDirection = FlowDirection.RightToLeft;
            pnlBotones.Dock = DockStyle.Bottom;
            pnlBotones.AutoSize = true;
            if (dosBotones)
                pnlBotones.Controls.Add(btnCancelar);
            pnlBotones.Controls.Add(btnAceptar);

            // Docking is laid out from the last added control back, so the title takes the top,
            // then the buttons the bottom, the icon the left, and the Fill message label gets what
            // remains.
            Controls.Add(lblMensaje);
            if (iconoSistema != null)
                Controls.Add(picIcono);
            Controls.Add(pnlBotones);
            Controls.Add(lblTitulo);
            // Pressing Enter clicks OK/Yes.
            AcceptButton = btnAceptar;
        }

        /// <summary>
        /// Assigning DialogResult on a form shown with ShowDialog closes it; for example, with
        /// OKCancel, btnCancelar gives Cancel, and with a single button the default branch gives
        /// OK.
        /// </summary>
        private void EstablecerRespuesta(Control boton)
        {
            switch (botones)
            {
                case MessageBoxButtons.YesNo:
                    DialogResult = boton == btnAceptar ? DialogResult.Yes : DialogResult.No;
                    break;
                case MessageBoxButtons.OKCancel:
                    DialogResult = boton == btnAceptar ? DialogResult.OK : DialogResult.Cancel;
                    break;
                default:
                    DialogResult = DialogResult.OK;
                    break;
            }
        }

        public static DialogResult Show(string texto, string titulo, MessageBoxButtons botones, MessageBoxIcon icono)
        {
            // The form is disposed when the using block ends, after its DialogResult has been
            // read.
            using (CustomMessageBox customMessageBox = new CustomMessageBox(texto, titulo, botones, icono))
            {
                customMessageBox.ShowDialog();
                return customMessageBox.DialogResult;
            }
        }
    }
}
