/*
 * Shows a modal message box whose title, text, buttons and icon are set at construction, and
 * returns the DialogResult picked by the user. Every constructor calls InitializeComponent first,
 * because the later steps change the controls it creates. The full constructor then calls
 * MostrarBotones before any click can happen, since EstablecerRespuesta reads the stored botones
 * value to turn a click into OK/Cancel or Yes/No. The static Show overloads build an instance,
 * show it modally and read back its DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonClasses;
using System.Resources;
namespace DORROREL
{
    public class FrmMessageBox : FrmBasicoSimple
    {
        /// <summary>
        /// Button set chosen at construction; EstablecerRespuesta reads it on every click to decide
        /// which result the pressed button means.
        /// </summary>
        private MessageBoxButtons botones;
        private IContainer components;
        private Label lblMensaje;
        private TableLayoutPanel pnlBotones;
        private Button btnAceptar;
        private Button btnCancelar;
        private PictureBox picIcono;
        /// <summary>
        /// Defaults to the application name, so every constructor that takes no title still shows a
        /// title.
        /// </summary>
        private string tituloVentana = Globales.NombreAplicacion;

        /// <summary>
        /// This constructor skips MostrarBotones and MostrarIcono, so both buttons and the empty
        /// icon box stay as laid out, and botones keeps its default value OK. Either button then
        /// returns OK.
        /// </summary>
        public FrmMessageBox()
        {
            this.InitializeComponent();
            this.lblTitulo.Text = this.tituloVentana;
        }
        /// <summary>
        /// Private; it is reached only through Show(string), which gives an OK-only box with no
        /// icon.
        /// </summary>
        private FrmMessageBox(string texto)
        {
            this.InitializeComponent();
            this.lblTitulo.Text = this.tituloVentana;
            this.lblMensaje.Text = texto;
            MostrarBotones(MessageBoxButtons.OK);
            MostrarIcono(MessageBoxIcon.None);
        }
        /// <summary>
        /// The title goes both to the base form and to lblTitulo, replacing the application-name
        /// default.
        /// </summary>
        public FrmMessageBox(string texto, string titulo, MessageBoxButtons botones, MessageBoxIcon icono):base(titulo)
        {
            this.InitializeComponent();
            this.tituloVentana = titulo;
            this.lblTitulo.Text = this.tituloVentana;
            this.lblMensaje.Text = texto;
            MostrarBotones(botones);
            MostrarIcono(icono);
        }

        /// <summary>
        /// Blocks until the form closes, then returns the result that the click handler set.
        /// </summary>
        public DialogResult Show()
        {
            this.ShowDialog();
            return this.DialogResult;
        }
        public static DialogResult Show(string texto)
        {
            using (FrmMessageBox mensaje = new FrmMessageBox(texto))
            {
                mensaje.ShowDialog();
                return mensaje.DialogResult;
            }
        }
        public static DialogResult Show(string texto, string titulo, MessageBoxButtons botones, MessageBoxIcon icono)
        {
            using (FrmMessageBox mensaje = new FrmMessageBox(texto, titulo, botones, icono))
            {
                mensaje.ShowDialog();
                return mensaje.DialogResult;
            }
        }
        /// <summary>
        /// Both click handlers pass the clicked button to EstablecerRespuesta, which maps it to a
        /// result based on botones, and then close the form.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.EstablecerRespuesta((Control)sender);
            this.Close();
        }
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.EstablecerRespuesta((Control)sender);
            this.Close();
        }
        /// <summary>
        /// Only the OK set changes the layout: Cancel is removed and Accept spans both table
        /// columns. For OKCancel and YesNo both buttons stay; any other set keeps both buttons too.
        /// </summary>
        private void MostrarBotones(MessageBoxButtons botones_)
        {
            this.botones = botones_;
            if (this.botones == System.Windows.Forms.MessageBoxButtons.OK)
            {
                this.pnlBotones.Controls.Remove(this.btnCancelar);
                this.pnlBotones.SetColumnSpan(this.btnAceptar, 2);
            }

        }
        /// <summary>
        /// Information, Hand/Stop and Exclamation share their values with Asterisk, Error and
        /// Warning, so those branches cover them too.
        /// </summary>
        private void MostrarIcono(MessageBoxIcon icono)
        {
            if (icono == MessageBoxIcon.Asterisk)
            {
                this.picIcono.Image = SystemIcons.Asterisk.ToBitmap();
            }
            else if (icono == MessageBoxIcon.Error)
            {
                this.picIcono.Image = SystemIcons.Error.ToBitmap();
            }
            else if (icono == MessageBoxIcon.Warning)
            {
                this.picIcono.Image = SystemIcons.Exclamation.ToBitmap();
            }
            else if (icono == MessageBoxIcon.None)
            {
                this.panelForm.Controls.Remove(this.picIcono);
            }
            else if (icono == MessageBoxIcon.Question)
            {
                this.picIcono.Image = SystemIcons.Question.ToBitmap();
            }
            // With no icon the picture box is already removed, so the text uses the full width.
            if (icono == MessageBoxIcon.None)
            {
                this.lblMensaje.Padding = new Padding(0);
                return;
            }
            // Left padding equal to the icon width keeps the text clear of the icon, for example
            // 37 px with the designer size.
            this.lblMensaje.Padding = new Padding(this.picIcono.Width, 0, 0, 0);
        }
        /// <summary>
        /// Accept means OK or Yes and the other button means Cancel or No. Button sets other than
        /// OK, OKCancel and YesNo leave DialogResult unchanged.
        /// </summary>
        private void EstablecerRespuesta(Control boton)
        {
            if (this.botones == System.Windows.Forms.MessageBoxButtons.OK)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
            if (this.botones == System.Windows.Forms.MessageBoxButtons.OKCancel)
            {
                if (boton.Equals(this.btnAceptar))
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    return;
                }
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }
            else
            {
                if (this.botones == System.Windows.Forms.MessageBoxButtons.YesNo)
                {
                    if (boton.Equals(this.btnAceptar))
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                        return;
                    }
                    this.DialogResult = System.Windows.Forms.DialogResult.No;
                }
            }

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing && (this.picIcono != null))
            {
                Image imagen = this.picIcono.Image;
                this.picIcono.Image = null;
                if (imagen != null)
                {
                    imagen.Dispose();
                }
                this.picIcono.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// panelForm, btnClose and lblTitulo come from the base form; here they are only adjusted,
        /// and btnClose is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMensaje = new System.Windows.Forms.Label();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.pnlBotones = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.picIcono = new System.Windows.Forms.PictureBox();
            this.panelForm.SuspendLayout();
            this.pnlBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcono)).BeginInit();
            this.SuspendLayout();
            // 
            // panelForm
            // 
            this.panelForm.BackColor = System.Drawing.Color.White;
            this.panelForm.Controls.Add(this.picIcono);
            this.panelForm.Controls.Add(this.pnlBotones);
            this.panelForm.Controls.Add(this.lblMensaje);
            this.panelForm.Location = new System.Drawing.Point(0, 46);
            this.panelForm.Size = new System.Drawing.Size(523, 231);
            this.panelForm.Controls.SetChildIndex(this.lblMensaje, 0);
            this.panelForm.Controls.SetChildIndex(this.pnlBotones, 0);
            this.panelForm.Controls.SetChildIndex(this.btnClose, 0);
            this.panelForm.Controls.SetChildIndex(this.picIcono, 0);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(459, 181);
            this.btnClose.Visible = false;
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(523, 46);
            // 
            // lblMensaje
            // 
            this.lblMensaje.BackColor = System.Drawing.Color.White;
            this.lblMensaje.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.Location = new System.Drawing.Point(13, 11);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(495, 161);
            this.lblMensaje.TabIndex = 0;
            this.lblMensaje.Text = "Message";
            // 
            // btnAceptar
            // 
            this.btnAceptar.Image = global::DORROREL.Properties.Resources.check2_32x32;
            this.btnAceptar.Location = new System.Drawing.Point(3, 3);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(48, 47);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // pnlBotones
            // 
            this.pnlBotones.ColumnCount = 2;
            this.pnlBotones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.32433F));
            this.pnlBotones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.67567F));
            this.pnlBotones.Controls.Add(this.btnAceptar, 0, 0);
            this.pnlBotones.Controls.Add(this.btnCancelar, 1, 0);
            this.pnlBotones.Location = new System.Drawing.Point(211, 175);
            this.pnlBotones.Name = "pnlBotones";
            this.pnlBotones.RowCount = 1;
            this.pnlBotones.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlBotones.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlBotones.Size = new System.Drawing.Size(114, 53);
            this.pnlBotones.TabIndex = 2;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = global::DORROREL.Properties.Resources.delete2_32x32;
            this.btnCancelar.Location = new System.Drawing.Point(59, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(48, 47);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // picIcono
            // 
            this.picIcono.BackColor = System.Drawing.Color.White;
            this.picIcono.Location = new System.Drawing.Point(17, 11);
            this.picIcono.Name = "picIcono";
            this.picIcono.Size = new System.Drawing.Size(37, 40);
            this.picIcono.TabIndex = 3;
            this.picIcono.TabStop = false;
            // 
            // FrmMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(522, 277);
            this.Name = "FrmMessageBox";
            this.panelForm.ResumeLayout(false);
            this.pnlBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcono)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
