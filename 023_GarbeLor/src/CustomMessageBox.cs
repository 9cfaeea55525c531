/*
 * Shows a borderless, always-on-top modal dialog with a title, a message, an optional system icon
 * and one or two buttons, and returns the pressed button as a DialogResult. Each static Show
 * overload builds the form through a private constructor that lays out the message, buttons and
 * icon. It then blocks in ShowDialog until a click handler sets DialogResult and closes the form.
 * The chosen button set is kept in a field so the handlers can map the pressed button to OK,
 * Cancel, Yes or No.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace GarbeLor
{
    public class CustomMessageBox : OtherControls.Form
    {
        #region "Import Functions"

        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        static extern void SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        #endregion

        #region"Constants"

        /// <summary>
        /// Sending WM_SYSCOMMAND with this value starts the system move loop, so the frameless
        /// window follows the mouse.
        /// </summary>
        const int WM_SYSCOMMAND = 0x112;
        const int MOUSE_MOVE = 0xF012;

        #endregion

        #region "Attributes"

        /// <summary>
        /// Set by MostrarBotones and read by EstablecerRespuesta, so it must be assigned before any
        /// button can be clicked.
        /// </summary>
        MessageBoxButtons botones;

        #endregion

        #region "Constructors"
        /// <summary>
        /// Every constructor calls InitializeComponent first because the helpers below work on the
        /// controls it creates. Overloads without a title keep the designer's title text.
        /// </summary>
        private CustomMessageBox(string mensaje)
        {
            InitializeComponent();
            WriteMessageAutoSize(mensaje);
            MostrarBotones(MessageBoxButtons.OK);
            MostrarIcono(MessageBoxIcon.None);
        }

        private CustomMessageBox(string mensaje, string titulo)
        {
            InitializeComponent();
            WriteMessageAutoSize(mensaje);
            lblTitulo.Text = titulo;
            this.Text = titulo;
            MostrarBotones(MessageBoxButtons.OK);
            MostrarIcono(MessageBoxIcon.None);
        }

        private CustomMessageBox(string mensaje, MessageBoxButtons botones)
        {
            InitializeComponent();
            WriteMessageAutoSize(mensaje);
            MostrarBotones(botones);
            MostrarIcono(MessageBoxIcon.None);
        }

        private CustomMessageBox(string mensaje, string titulo, MessageBoxButtons botones)
        {
            InitializeComponent();
            WriteMessageAutoSize(mensaje);
            lblTitulo.Text = titulo;
            this.Text = titulo;
            MostrarBotones(botones);
            MostrarIcono(MessageBoxIcon.None);
        }

        private CustomMessageBox(string mensaje, MessageBoxButtons botones, MessageBoxIcon icono)
        {
            InitializeComponent();
            WriteMessageAutoSize(mensaje);
            MostrarBotones(botones);
            MostrarIcono(icono);
        }

        private CustomMessageBox(string mensaje, string titulo, MessageBoxButtons botones, MessageBoxIcon icono)
        {
            InitializeComponent();
            WriteMessageAutoSize(mensaje);
            lblTitulo.Text = titulo;
            this.Text = titulo;
            MostrarBotones(botones);
            MostrarIcono(icono);
        }

        #endregion

        #region "Functions"

        /// <summary>
        /// For the zh-CHS UI culture, auto sizing is turned off and the label gets 24 pixels per
        /// character, so a 10-character message is 240 pixels wide. Every other culture lets the
        /// label size itself up to its 700 by 350 maximum.
        /// </summary>
        private void WriteMessageAutoSize(string mensaje)
        {
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-CHS")
            {
                lblMensaje.AutoSize = false;
                lblMensaje.Width = 24 * mensaje.Length;
            }
            else
                lblMensaje.AutoSize = true;

            lblMensaje.Text = mensaje;
        }

        /// <summary>
        /// ReleaseCapture frees the mouse from the control that was pressed, so the move command
        /// sent next can take over the drag.
        /// </summary>
        private void MoverForm()
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }

        /// <summary>
        /// Only the OK set changes the layout: Cancel is removed and Accept spans both 50 percent
        /// columns, which centres it. OKCancel and YesNo keep both buttons with their designer
        /// images.
        /// </summary>
        private void MostrarBotones(MessageBoxButtons botones_)
        {
            this.botones = botones_;

            switch (this.botones)
            {
                case MessageBoxButtons.OK:
                    pnlBotones.Controls.Remove(btnCancelar);
                    pnlBotones.SetColumnSpan(btnAceptar, 2);
                    break;
            }
        }

        /// <summary>
        /// With no icon, the picture box is removed and the message has no padding. Otherwise the
        /// label's left padding equals the icon box width, which auto sizing takes from the bitmap,
        /// so the text starts to the right of the icon.
        /// </summary>
        private void MostrarIcono(MessageBoxIcon icono)
        {
            switch (icono)
            {
                case MessageBoxIcon.Asterisk:
                    picIcono.Image = SystemIcons.Asterisk.ToBitmap();
                    break;

                case MessageBoxIcon.Error:
                    picIcono.Image = SystemIcons.Error.ToBitmap();
                    break;

                case MessageBoxIcon.Exclamation:
                    picIcono.Image = SystemIcons.Exclamation.ToBitmap();
                    break;

                case MessageBoxIcon.None:
                    pnlMensajeIcono.Controls.Remove(picIcono);
                    break;

                case MessageBoxIcon.Question:
                    picIcono.Image = SystemIcons.Question.ToBitmap();
                    break;
            }

            if (icono == MessageBoxIcon.None)
                lblMensaje.Padding = new Padding(0);
            else
                lblMensaje.Padding = new Padding(picIcono.Width, 0, 0, 0);
        }

        /// <summary>
        /// For OKCancel and YesNo, Accept yields OK or Yes and any other control yields Cancel or
        /// No. The OK set always yields OK, whichever button raised the click.
        /// </summary>
        private void EstablecerRespuesta(Control boton)
        {
            switch (this.botones)
            {
                case MessageBoxButtons.OK:
                    DialogResult = DialogResult.OK;
                    break;

                case MessageBoxButtons.OKCancel:

                    if (boton.Equals(btnAceptar))
                        DialogResult = DialogResult.OK;
                    else
                        DialogResult = DialogResult.Cancel;

                    break;

                case MessageBoxButtons.YesNo:

                    if (boton.Equals(btnAceptar))
                        DialogResult = DialogResult.Yes;
                    else
                        DialogResult = DialogResult.No;

                    break;
            }
        }

        /// <summary>
        /// ShowDialog blocks until a button closes the form. The form has no control box, so the
        /// buttons are the only way out shown here.
        /// </summary>
        public static DialogResult Show(string texto)
        {
            using (CustomMessageBox customMessageBox = new CustomMessageBox(texto))
            {
                customMessageBox.ShowDialog();
                return customMessageBox.DialogResult;
            }
        }

        /// <summary>
        /// When Globales.EsValrorex is set, the caller's title is replaced by Globales.LBS_Valrorex.
        /// </summary>
        public static DialogResult Show(string texto, string titulo)
        {
            if (Globales.EsValrorex) titulo = Globales.LBS_Valrorex;
            using (CustomMessageBox customMessageBox = new CustomMessageBox(texto, titulo))
            {
                customMessageBox.ShowDialog();
                return customMessageBox.DialogResult;
            }
        }

        public static DialogResult Show(string texto, MessageBoxButtons botones)
        {
            using (CustomMessageBox customMessageBox = new CustomMessageBox(texto, botones))
            {
                customMessageBox.ShowDialog();
                return customMessageBox.DialogResult;
            }
        }

        public static DialogResult Show(string texto, string titulo, MessageBoxButtons botones)
        {
            if (Globales.EsValrorex) titulo = Globales.LBS_Valrorex;
            using (CustomMessageBox customMessageBox = new CustomMessageBox(texto, titulo, botones))
            {
                customMessageBox.ShowDialog();
                return customMessageBox.DialogResult;
            }
        }

        public static DialogResult Show(string texto, MessageBoxButtons botones, MessageBoxIcon icono)
        {
            using (CustomMessageBox customMessageBox = new CustomMessageBox(texto, botones, icono))
            {
                customMessageBox.ShowDialog();
                return customMessageBox.DialogResult;
            }
        }

        public static DialogResult Show(string texto, string titulo, MessageBoxButtons botones, MessageBoxIcon icono)
        {
            if (Globales.EsValrorex) titulo = Globales.LBS_Valrorex;
            using (CustomMessageBox customMessageBox = new CustomMessageBox(texto, titulo, botones, icono))
            {
                customMessageBox.ShowDialog();
                return customMessageBox.DialogResult;
            }
        }

        /// <summary>
        /// Swaps the button icons for the caller's captions. The title is passed unchanged, with no
        /// Globales.EsValrorex substitution.
        /// </summary>
        public static DialogResult Show(string texto, string titulo, MessageBoxButtons botones, MessageBoxIcon icono, string botonAceptar, string botonCancelar)
        {
            using (CustomMessageBox customMessageBox = new CustomMessageBox(texto, titulo, botones, icono))
            {
                customMessageBox.btnAceptar.Image = null; // Elimina la imagen
                customMessageBox.btnCancelar.Image = null; // Elimina la imagen
                customMessageBox.btnAceptar.Text = botonAceptar; // Modifica su Texto
                customMessageBox.btnCancelar.Text = botonCancelar; // Modifica su Texto
                customMessageBox.ShowDialog();
                return customMessageBox.DialogResult;
            }
        }

        #endregion

        #region "Events"

        /// <summary>
        /// The form is still at opacity 0 here, so the screen copy holds what lies beneath its
        /// bounds.
        /// </summary>
        private void CustomMessageBox_Load(object sender, EventArgs e)
        {
            this.BackgroundImage = ObtenerImagenFondo(this.Left, this.Top, this.Width, this.Height, false);
        }

        /// <summary>
        /// DoEvents lets pending paint messages run before the form becomes visible, so it does not
        /// appear half drawn.
        /// </summary>
        private void CustomMessageBox_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            this.Opacity = 0.99D;
        }

        /// <summary>
        /// MouseDown, and MouseMove with the left button held, on every panel, label and the icon box
        /// start a window drag.
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            MoverForm();
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                MoverForm();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            EstablecerRespuesta(sender as Control);
            
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            EstablecerRespuesta(sender as Control);
            
            this.Close();
        }

        /// <summary>
        /// Draws one-pixel gray lines along the top, left and right edges of the title label. The
        /// top line spans the form width minus 7.
        /// </summary>
        private void lblTitulo_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.Gray, new Rectangle(0, 0, this.Width - 7, 1));
            e.Graphics.FillRectangle(Brushes.Gray, new Rectangle(0, 0, 1, lblTitulo.Height));
            e.Graphics.FillRectangle(Brushes.Gray, new Rectangle(lblTitulo.Width - 2, 0, 1, lblTitulo.Height));
        }

        #endregion

        #region "Functions"

        /// <summary>
        /// Copies the given screen rectangle into a 32-bit ARGB bitmap. When oscurecer is true,
        /// black at alpha 192 of 255 is laid over the copy to darken it. The caller receives a
        /// clone.
        /// </summary>
        public static Bitmap ObtenerImagenFondo(int x, int y, int width, int height, bool oscurecer)
        {
            Bitmap screenshot = new Bitmap(width, height, PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(screenshot))
            {
                g.CopyFromScreen(x, y, 0, 0, new Size(width, height), CopyPixelOperation.SourceCopy);

                if (oscurecer)
                    g.FillRectangle(new SolidBrush(Color.FromArgb(192, 0, 0, 0)), 0, 0, width, height);
            }

            Bitmap copia = screenshot.Clone() as Bitmap;
            screenshot.Dispose();
            return copia;
        }

        #endregion

        #region "Designer"

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BackColor and TransparencyKey are both Fuchsia, so the form's own background is
        /// see-through around the rounded panel. Opacity starts at 0 so the Shown handler can
        /// reveal the finished form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMessageBox));
            this.gbxMessage = new GarbeLor.OtherControls.RoundPanel();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pnlContenedor = new System.Windows.Forms.TableLayoutPanel();
            this.pnlMensajeIcono = new System.Windows.Forms.Panel();
            this.picIcono = new System.Windows.Forms.PictureBox();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.pnlBotones = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancelar = new GarbeLor.OtherControls.ImageButton();
            this.btnAceptar = new GarbeLor.OtherControls.ImageButton();
            this.gbxMessage.SuspendLayout();
            this.pnlContenedor.SuspendLayout();
            this.pnlMensajeIcono.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcono)).BeginInit();
            this.pnlBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxMessage
            // 
            this.gbxMessage.AutoScroll = true;
            this.gbxMessage.AutoSize = true;
            this.gbxMessage.BackColor = System.Drawing.Color.Transparent;
            this.gbxMessage.ColorFondo = System.Drawing.Color.White;
            this.gbxMessage.ColorLinea = System.Drawing.Color.DimGray;
            this.gbxMessage.Controls.Add(this.lblTitulo);
            this.gbxMessage.Controls.Add(this.pnlContenedor);
            this.gbxMessage.Efecto3D = false;
            this.gbxMessage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxMessage.ForeColor = System.Drawing.Color.FromArgb(1, 1, 1);
            this.gbxMessage.Location = new System.Drawing.Point(0, 0);
            this.gbxMessage.Name = "gbxMessage";
            this.gbxMessage.Padding = new System.Windows.Forms.Padding(8, 43, 8, 8);
            this.gbxMessage.Radio = 6;
            this.gbxMessage.Size = new System.Drawing.Size(182, 152);
            this.gbxMessage.TabIndex = 0;
            this.gbxMessage.TamLinea = 3;
            this.gbxMessage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.gbxMessage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // lblTitulo
            // 
            this.lblTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTitulo.Location = new System.Drawing.Point(2, 2);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(179, 30);
            this.lblTitulo.TabIndex = 7;
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitulo.Paint += new System.Windows.Forms.PaintEventHandler(this.lblTitulo_Paint);
            this.lblTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.lblTitulo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlContenedor
            // 
            this.pnlContenedor.AutoSize = true;
            this.pnlContenedor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlContenedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pnlContenedor.Controls.Add(this.pnlMensajeIcono, 0, 0);
            this.pnlContenedor.Controls.Add(this.pnlBotones, 0, 1);
            this.pnlContenedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContenedor.Location = new System.Drawing.Point(8, 43);
            this.pnlContenedor.Name = "pnlContenedor";
            this.pnlContenedor.RowCount = 2;
            this.pnlContenedor.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pnlContenedor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.pnlContenedor.Size = new System.Drawing.Size(166, 101);
            this.pnlContenedor.TabIndex = 6;
            this.pnlContenedor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.pnlContenedor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlMensajeIcono
            // 
            this.pnlMensajeIcono.AutoSize = true;
            this.pnlMensajeIcono.Controls.Add(this.picIcono);
            this.pnlMensajeIcono.Controls.Add(this.lblMensaje);
            this.pnlMensajeIcono.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMensajeIcono.Location = new System.Drawing.Point(3, 3);
            this.pnlMensajeIcono.Name = "pnlMensajeIcono";
            this.pnlMensajeIcono.Size = new System.Drawing.Size(160, 32);
            this.pnlMensajeIcono.TabIndex = 8;
            this.pnlMensajeIcono.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.pnlMensajeIcono.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // picIcono
            // 
            this.picIcono.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.picIcono.Location = new System.Drawing.Point(0, 0);
            this.picIcono.Name = "picIcono";
            this.picIcono.Size = new System.Drawing.Size(19, 29);
            this.picIcono.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picIcono.TabIndex = 7;
            this.picIcono.TabStop = false;
            this.picIcono.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.picIcono.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoEllipsis = true;
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMensaje.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.FromArgb(1, 1, 1);
            this.lblMensaje.Location = new System.Drawing.Point(0, 0);
            this.lblMensaje.MaximumSize = new System.Drawing.Size(700, 350);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(65, 24);
            this.lblMensaje.TabIndex = 0;
            this.lblMensaje.Text = "label1";
            this.lblMensaje.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.lblMensaje.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // pnlBotones
            // 
            this.pnlBotones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBotones.ColumnCount = 2;
            this.pnlBotones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlBotones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlBotones.Controls.Add(this.btnCancelar, 1, 0);
            this.pnlBotones.Controls.Add(this.btnAceptar, 0, 0);
            this.pnlBotones.Location = new System.Drawing.Point(3, 41);
            this.pnlBotones.Name = "pnlBotones";
            this.pnlBotones.RowCount = 1;
            this.pnlBotones.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 236F));
            this.pnlBotones.Size = new System.Drawing.Size(160, 57);
            this.pnlBotones.TabIndex = 5;
            this.pnlBotones.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.pnlBotones.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancelar.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.GRAY;
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.INTER;
            this.btnCancelar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnCancelar.FlatAppearance.BorderSize = 0;
            this.btnCancelar.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Space Bd BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Image = global::GarbeLor.Properties.Resources.cancel_32x32;
            this.btnCancelar.Led = false;
            this.btnCancelar.Location = new System.Drawing.Point(83, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Selectable = true;
            this.btnCancelar.Size = new System.Drawing.Size(74, 55);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.UseVisualStyleBackColor = false;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackColor = System.Drawing.Color.Transparent;
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAceptar.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.GRAY;
            this.btnAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAceptar.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.INTER;
            this.btnAceptar.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.btnAceptar.FlatAppearance.BorderSize = 0;
            this.btnAceptar.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnAceptar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAceptar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Space Bd BT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAceptar.Image = global::GarbeLor.Properties.Resources.ok_32x32;
            this.btnAceptar.Led = false;
            this.btnAceptar.Location = new System.Drawing.Point(3, 3);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Selectable = true;
            this.btnAceptar.Size = new System.Drawing.Size(74, 55);
            this.btnAceptar.TabIndex = 2;
            this.btnAceptar.UseVisualStyleBackColor = false;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // CustomMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Fuchsia;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(182, 152);
            this.ControlBox = false;
            this.Controls.Add(this.gbxMessage);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CustomMessageBox";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Load += new System.EventHandler(this.CustomMessageBox_Load);
            this.Shown += new System.EventHandler(this.CustomMessageBox_Shown);
            this.gbxMessage.ResumeLayout(false);
            this.gbxMessage.PerformLayout();
            this.pnlContenedor.ResumeLayout(false);
            this.pnlContenedor.PerformLayout();
            this.pnlMensajeIcono.ResumeLayout(false);
            this.pnlMensajeIcono.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcono)).EndInit();
            this.pnlBotones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private GarbeLor.OtherControls.RoundPanel gbxMessage;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.TableLayoutPanel pnlBotones;
        private GarbeLor.OtherControls.ImageButton btnCancelar;
        private GarbeLor.OtherControls.ImageButton btnAceptar;
        private System.Windows.Forms.TableLayoutPanel pnlContenedor;
        private System.Windows.Forms.Panel pnlMensajeIcono;
        private System.Windows.Forms.PictureBox picIcono;
        private System.Windows.Forms.Label lblTitulo;

        #endregion
    }
}
