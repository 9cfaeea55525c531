/*
 * Base of the simple dialogs (settings, about box, FTP browser, design import): a grey title bar
 * that drags the window, and a panel holding the close button where the derived designers place
 * their controls. The callers spell it FrmBasicoSimple and FrmBaseSimple; both name this class.
 */
using System;
using System.Windows.Forms;
using GeneralIntegration;

namespace DORROREL
{
    public class FrmBasicoSimple : Form
    {
        protected System.Windows.Forms.Label lblTitulo;
        /// <summary>
        /// Anchored on all four sides and placed just below the 46-pixel title, so it stretches
        /// with the window while btnClose stays pinned bottom-right.
        /// </summary>
        protected System.Windows.Forms.Panel panelForm;
        protected System.Windows.Forms.Button btnClose;

        public FrmBasicoSimple()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so lblTitulo exists before its text
        /// replaces the designer's "Title".
        /// </summary>
        public FrmBasicoSimple(string titulo)
            : this()
        {
            lblTitulo.Text = titulo;
        }

        /// <summary>
        /// Closes the dialog; the dialogs that ask before discarding their edits override it.
        /// </summary>
        protected virtual void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs on every mouse move over the title. Only while the left button is held does it pass
        /// the window handle to FuncionesComunes.MoverFormulario.
        /// </summary>
        private void lblTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                FuncionesComunes.MoverFormulario(this.Handle);
            }
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panelForm = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(631, 46);
            this.lblTitulo.Text = "Title";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitulo_MouseMove);
            // 
            // panelForm
            // 
            this.panelForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelForm.Controls.Add(this.btnClose);
            this.panelForm.Location = new System.Drawing.Point(0, 46);
            this.panelForm.Name = "panelForm";
            this.panelForm.Size = new System.Drawing.Size(630, 220);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackgroundImage = global::DORROREL.Properties.Resources.RojoTecla80x40;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::DORROREL.Properties.Resources.ACruzBlanca27x27;
            this.btnClose.Location = new System.Drawing.Point(577, 168);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 40);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmBasicoSimple
            // 
            this.ClientSize = new System.Drawing.Size(630, 266);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.panelForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmBasicoSimple";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panelForm.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
