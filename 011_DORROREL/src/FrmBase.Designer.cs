namespace DORROREL
{
    partial class FrmBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBase));
            this.lblTitulo = new System.Windows.Forms.Label();
            this.panelForm = new System.Windows.Forms.Panel();
            this.panelOcultar = new System.Windows.Forms.Panel();
            this.lblOperacionRegistro = new System.Windows.Forms.Label();
            this.panelOperacion = new System.Windows.Forms.Panel();
            this.lblIdEmpresa = new System.Windows.Forms.Label();
            this.fLPBotoneraPrincipal = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnModificar = new System.Windows.Forms.Button();
            this.btnBorrar = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnCopiar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelOperacion.SuspendLayout();
            this.fLPBotoneraPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
            // 
            // panelForm
            // 
            this.panelForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelForm.Controls.Add(this.btnAceptar);
            this.panelForm.Controls.Add(this.btnUp);
            this.panelForm.Controls.Add(this.btnClose);
            this.panelForm.Controls.Add(this.btnDown);
            this.panelForm.Controls.Add(this.panelOcultar);
            this.panelForm.Controls.Add(this.panelOperacion);
            this.panelForm.Controls.Add(this.lblOperacionRegistro);
            this.panelForm.Location = new System.Drawing.Point(0, 46);
            this.panelForm.Name = "panelForm";
            this.panelForm.Size = new System.Drawing.Size(630, 220);
            this.panelForm.TabIndex = 258;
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
            this.lblTitulo.TabIndex = 212;
            this.lblTitulo.Text = "Title";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitulo_MouseMove);
            // 
            // panelOcultar
            // 
            this.panelOcultar.BackColor = System.Drawing.Color.LightGray;
            this.panelOcultar.Location = new System.Drawing.Point(521, 32);
            this.panelOcultar.Name = "panelOcultar";
            this.panelOcultar.Size = new System.Drawing.Size(101, 27);
            this.panelOcultar.TabIndex = 250;
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOperacionRegistro.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperacionRegistro.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblOperacionRegistro.Location = new System.Drawing.Point(257, 10);
            this.lblOperacionRegistro.Name = "lblOperacionRegistro";
            this.lblOperacionRegistro.Size = new System.Drawing.Size(361, 19);
            this.lblOperacionRegistro.TabIndex = 246;
            this.lblOperacionRegistro.Tag = "0";
            this.lblOperacionRegistro.Text = "ALTA";
            this.lblOperacionRegistro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelOperacion
            // 
            this.panelOperacion.Controls.Add(this.lblIdEmpresa);
            this.panelOperacion.Location = new System.Drawing.Point(529, 32);
            this.panelOperacion.Name = "panelOperacion";
            this.panelOperacion.Size = new System.Drawing.Size(93, 17);
            this.panelOperacion.TabIndex = 251;
            // 
            // lblIdEmpresa
            // 
            this.lblIdEmpresa.AutoSize = true;
            this.lblIdEmpresa.Location = new System.Drawing.Point(3, 4);
            this.lblIdEmpresa.Name = "lblIdEmpresa";
            this.lblIdEmpresa.Size = new System.Drawing.Size(57, 13);
            this.lblIdEmpresa.TabIndex = 219;
            this.lblIdEmpresa.Text = "IdEmpresa";
            // 
            // fLPBotoneraPrincipal
            // 
            this.fLPBotoneraPrincipal.BackColor = System.Drawing.Color.Transparent;
            this.fLPBotoneraPrincipal.Controls.Add(this.btnNuevo);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnModificar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnBorrar);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnImprimir);
            this.fLPBotoneraPrincipal.Controls.Add(this.btnCopiar);
            this.fLPBotoneraPrincipal.Location = new System.Drawing.Point(12, 3);
            this.fLPBotoneraPrincipal.Name = "fLPBotoneraPrincipal";
            this.fLPBotoneraPrincipal.Size = new System.Drawing.Size(331, 40);
            this.fLPBotoneraPrincipal.TabIndex = 257;
            this.fLPBotoneraPrincipal.Visible = false;
            // 
            // btnNuevo
            // 
            this.btnNuevo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNuevo.BackgroundImage")));
            this.btnNuevo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNuevo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNuevo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnNuevo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNuevo.Location = new System.Drawing.Point(5, 0);
            this.btnNuevo.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(60, 40);
            this.btnNuevo.TabIndex = 2;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.UseVisualStyleBackColor = true;
            // 
            // btnModificar
            // 
            this.btnModificar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnModificar.BackgroundImage")));
            this.btnModificar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnModificar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModificar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnModificar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnModificar.Location = new System.Drawing.Point(70, 0);
            this.btnModificar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new System.Drawing.Size(60, 40);
            this.btnModificar.TabIndex = 3;
            this.btnModificar.Text = "Modificar";
            this.btnModificar.UseVisualStyleBackColor = true;
            // 
            // btnBorrar
            // 
            this.btnBorrar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBorrar.BackgroundImage")));
            this.btnBorrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBorrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBorrar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnBorrar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnBorrar.Location = new System.Drawing.Point(135, 0);
            this.btnBorrar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(60, 40);
            this.btnBorrar.TabIndex = 4;
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.UseVisualStyleBackColor = true;
            // 
            // btnImprimir
            // 
            this.btnImprimir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnImprimir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImprimir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImprimir.Location = new System.Drawing.Point(200, 0);
            this.btnImprimir.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(60, 40);
            this.btnImprimir.TabIndex = 1;
            this.btnImprimir.UseVisualStyleBackColor = true;
            // 
            // btnCopiar
            // 
            this.btnCopiar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCopiar.BackgroundImage")));
            this.btnCopiar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCopiar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopiar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnCopiar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCopiar.Location = new System.Drawing.Point(265, 0);
            this.btnCopiar.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnCopiar.Name = "btnCopiar";
            this.btnCopiar.Size = new System.Drawing.Size(60, 40);
            this.btnCopiar.TabIndex = 5;
            this.btnCopiar.Text = "Copiar";
            this.btnCopiar.UseVisualStyleBackColor = true;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = global::DORROREL.Properties.Resources.AzulTecla80x40;
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Image = global::DORROREL.Properties.Resources.OkBlanco;
            this.btnAceptar.Location = new System.Drawing.Point(531, 168);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 253;
            this.btnAceptar.Tag = "F";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.BackgroundImage = global::DORROREL.Properties.Resources.VerdeTecla80x40;
            this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnUp.Image = global::DORROREL.Properties.Resources.AFlechaBlancaArriba1;
            this.btnUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUp.Location = new System.Drawing.Point(420, 168);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(41, 40);
            this.btnUp.TabIndex = 256;
            this.btnUp.Tag = "F";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnNavegador_Click);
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
            this.btnClose.TabIndex = 254;
            this.btnClose.Tag = "F";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.BackgroundImage = global::DORROREL.Properties.Resources.VerdeTecla80x40;
            this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnDown.Image = global::DORROREL.Properties.Resources.AFlechaBlancaAbajo1;
            this.btnDown.Location = new System.Drawing.Point(467, 168);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(40, 40);
            this.btnDown.TabIndex = 255;
            this.btnDown.Tag = "F";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnNavegador_Click);
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // FrmBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(630, 266);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.fLPBotoneraPrincipal);
            this.Controls.Add(this.panelForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmBase_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmBase_MouseMove);
            this.panelOperacion.ResumeLayout(false);
            this.panelOperacion.PerformLayout();
            this.fLPBotoneraPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Label lblTitulo;
        protected System.Windows.Forms.Panel panelForm;
        protected System.Windows.Forms.Panel panelOcultar;
        protected System.Windows.Forms.Label lblOperacionRegistro;
        protected System.Windows.Forms.Panel panelOperacion;
        protected System.Windows.Forms.Label lblIdEmpresa;
        protected System.Windows.Forms.Button btnAceptar;
        protected System.Windows.Forms.Button btnUp;
        protected System.Windows.Forms.Button btnClose;
        protected System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.FlowLayoutPanel fLPBotoneraPrincipal;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnModificar;
        private System.Windows.Forms.Button btnBorrar;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnCopiar;
        protected System.Windows.Forms.ErrorProvider error;
    }
}
