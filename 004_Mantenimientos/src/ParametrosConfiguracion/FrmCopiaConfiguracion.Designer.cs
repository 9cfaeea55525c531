namespace Mantenimientos.ParametrosConfiguracion
{
    partial class FrmCopiaConfiguracion
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCopiaConfiguracion));
            this.lblTitulo = new System.Windows.Forms.Label();
            this.cboModeloBalanza = new System.Windows.Forms.ComboBox();
            this.lblBalanza = new System.Windows.Forms.Label();
            this.txtIdConfiguracion = new System.Windows.Forms.TextBox();
            this.lblIdConfiguracion = new System.Windows.Forms.Label();
            this.lblNombreConfiguracion = new System.Windows.Forms.Label();
            this.txtNombreConfiguracion = new System.Windows.Forms.TextBox();
            this.lblOperacionRegistro = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.gbOrigen = new GarbeLor.OtherControls.Grouper();
            this.lblBalanzaOrigen = new System.Windows.Forms.Label();
            this.lblIdConfiguracionOrigen = new System.Windows.Forms.Label();
            this.lblNombreConfiguracionOrigen = new System.Windows.Forms.Label();
            this.lblOrigen = new System.Windows.Forms.Label();
            this.lblDestino = new System.Windows.Forms.Label();
            this.grouper1 = new GarbeLor.OtherControls.Grouper();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtIdConfiguracionOrigen = new System.Windows.Forms.Label();
            this.txtNombreConfiguracionOrigen = new System.Windows.Forms.Label();
            this.cboModeloBalanzaOrigen = new System.Windows.Forms.Label();
            this.gbOrigen.SuspendLayout();
            this.grouper1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(751, 46);
            this.lblTitulo.TabIndex = 37;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Configuración";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitulo_MouseMove);
            // 
            // cboModeloBalanza
            // 
            this.cboModeloBalanza.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cboModeloBalanza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModeloBalanza.Font = new System.Drawing.Font("Arial", 15.75F);
            this.cboModeloBalanza.FormattingEnabled = true;
            this.cboModeloBalanza.Location = new System.Drawing.Point(295, 127);
            this.cboModeloBalanza.Name = "cboModeloBalanza";
            this.cboModeloBalanza.Size = new System.Drawing.Size(382, 32);
            this.cboModeloBalanza.TabIndex = 66;
            // 
            // lblBalanza
            // 
            this.lblBalanza.AutoEllipsis = true;
            this.lblBalanza.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanza.Location = new System.Drawing.Point(28, 131);
            this.lblBalanza.Name = "lblBalanza";
            this.lblBalanza.Size = new System.Drawing.Size(246, 24);
            this.lblBalanza.TabIndex = 72;
            this.lblBalanza.Text = "Modelo balanza:";
            // 
            // txtIdConfiguracion
            // 
            this.txtIdConfiguracion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdConfiguracion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdConfiguracion.Location = new System.Drawing.Point(295, 33);
            this.txtIdConfiguracion.MaxLength = 6;
            this.txtIdConfiguracion.Name = "txtIdConfiguracion";
            this.txtIdConfiguracion.Size = new System.Drawing.Size(381, 32);
            this.txtIdConfiguracion.TabIndex = 64;
            this.txtIdConfiguracion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdConfiguracion_KeyPress);
            // 
            // lblIdConfiguracion
            // 
            this.lblIdConfiguracion.AutoEllipsis = true;
            this.lblIdConfiguracion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdConfiguracion.Location = new System.Drawing.Point(28, 41);
            this.lblIdConfiguracion.Name = "lblIdConfiguracion";
            this.lblIdConfiguracion.Size = new System.Drawing.Size(246, 24);
            this.lblIdConfiguracion.TabIndex = 70;
            this.lblIdConfiguracion.Text = "Id. configuración:";
            // 
            // lblNombreConfiguracion
            // 
            this.lblNombreConfiguracion.AutoEllipsis = true;
            this.lblNombreConfiguracion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreConfiguracion.Location = new System.Drawing.Point(28, 85);
            this.lblNombreConfiguracion.Name = "lblNombreConfiguracion";
            this.lblNombreConfiguracion.Size = new System.Drawing.Size(261, 24);
            this.lblNombreConfiguracion.TabIndex = 71;
            this.lblNombreConfiguracion.Text = "Nombre configuración:";
            // 
            // txtNombreConfiguracion
            // 
            this.txtNombreConfiguracion.BackColor = System.Drawing.Color.White;
            this.txtNombreConfiguracion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreConfiguracion.Location = new System.Drawing.Point(295, 81);
            this.txtNombreConfiguracion.MaxLength = 30;
            this.txtNombreConfiguracion.Name = "txtNombreConfiguracion";
            this.txtNombreConfiguracion.Size = new System.Drawing.Size(381, 32);
            this.txtNombreConfiguracion.TabIndex = 65;
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperacionRegistro.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblOperacionRegistro.Location = new System.Drawing.Point(531, 55);
            this.lblOperacionRegistro.Name = "lblOperacionRegistro";
            this.lblOperacionRegistro.Size = new System.Drawing.Size(203, 19);
            this.lblOperacionRegistro.TabIndex = 69;
            this.lblOperacionRegistro.Tag = "0";
            this.lblOperacionRegistro.Text = "ALTA";
            this.lblOperacionRegistro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelar.BackgroundImage")));
            this.btnCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancelar.Location = new System.Drawing.Point(696, 456);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(40, 40);
            this.btnCancelar.TabIndex = 67;
            this.btnCancelar.Tag = "F";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = global::Mantenimientos.Properties.Resources.AzulTecla80x40;
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Image = global::Mantenimientos.Properties.Resources.OkBlanco;
            this.btnAceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAceptar.Location = new System.Drawing.Point(650, 456);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 68;
            this.btnAceptar.Tag = "F";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // gbOrigen
            // 
            this.gbOrigen.BackgroundColor = System.Drawing.Color.LightGray;
            this.gbOrigen.BackgroundGradientColor = System.Drawing.Color.White;
            this.gbOrigen.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.BackwardDiagonal;
            this.gbOrigen.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.gbOrigen.BorderThickness = 1F;
            this.gbOrigen.Controls.Add(this.cboModeloBalanzaOrigen);
            this.gbOrigen.Controls.Add(this.txtNombreConfiguracionOrigen);
            this.gbOrigen.Controls.Add(this.txtIdConfiguracionOrigen);
            this.gbOrigen.Controls.Add(this.lblBalanzaOrigen);
            this.gbOrigen.Controls.Add(this.lblIdConfiguracionOrigen);
            this.gbOrigen.Controls.Add(this.lblNombreConfiguracionOrigen);
            this.gbOrigen.Controls.Add(this.lblOrigen);
            this.gbOrigen.CustomGroupBoxColor = System.Drawing.Color.White;
            this.gbOrigen.GroupImage = null;
            this.gbOrigen.GroupTitle = "";
            this.gbOrigen.Location = new System.Drawing.Point(12, 77);
            this.gbOrigen.Name = "gbOrigen";
            this.gbOrigen.Padding = new System.Windows.Forms.Padding(20);
            this.gbOrigen.PaintGroupBox = false;
            this.gbOrigen.RoundCorners = 10;
            this.gbOrigen.ShadowColor = System.Drawing.Color.DarkGray;
            this.gbOrigen.ShadowControl = false;
            this.gbOrigen.ShadowThickness = 3;
            this.gbOrigen.Size = new System.Drawing.Size(722, 179);
            this.gbOrigen.TabIndex = 223;
            // 
            // lblBalanzaOrigen
            // 
            this.lblBalanzaOrigen.AutoEllipsis = true;
            this.lblBalanzaOrigen.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanzaOrigen.Location = new System.Drawing.Point(28, 127);
            this.lblBalanzaOrigen.Name = "lblBalanzaOrigen";
            this.lblBalanzaOrigen.Size = new System.Drawing.Size(246, 24);
            this.lblBalanzaOrigen.TabIndex = 78;
            this.lblBalanzaOrigen.Text = "Modelo balanza:";
            // 
            // lblIdConfiguracionOrigen
            // 
            this.lblIdConfiguracionOrigen.AutoEllipsis = true;
            this.lblIdConfiguracionOrigen.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdConfiguracionOrigen.Location = new System.Drawing.Point(28, 41);
            this.lblIdConfiguracionOrigen.Name = "lblIdConfiguracionOrigen";
            this.lblIdConfiguracionOrigen.Size = new System.Drawing.Size(246, 24);
            this.lblIdConfiguracionOrigen.TabIndex = 76;
            this.lblIdConfiguracionOrigen.Text = "Id. configuración:";
            // 
            // lblNombreConfiguracionOrigen
            // 
            this.lblNombreConfiguracionOrigen.AutoEllipsis = true;
            this.lblNombreConfiguracionOrigen.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreConfiguracionOrigen.Location = new System.Drawing.Point(28, 83);
            this.lblNombreConfiguracionOrigen.Name = "lblNombreConfiguracionOrigen";
            this.lblNombreConfiguracionOrigen.Size = new System.Drawing.Size(261, 24);
            this.lblNombreConfiguracionOrigen.TabIndex = 77;
            this.lblNombreConfiguracionOrigen.Text = "Nombre configuración:";
            // 
            // lblOrigen
            // 
            this.lblOrigen.AutoEllipsis = true;
            this.lblOrigen.AutoSize = true;
            this.lblOrigen.BackColor = System.Drawing.Color.LightGray;
            this.lblOrigen.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrigen.ForeColor = System.Drawing.Color.Blue;
            this.lblOrigen.Location = new System.Drawing.Point(11, 0);
            this.lblOrigen.Name = "lblOrigen";
            this.lblOrigen.Size = new System.Drawing.Size(77, 24);
            this.lblOrigen.TabIndex = 71;
            this.lblOrigen.Text = "Origen";
            // 
            // lblDestino
            // 
            this.lblDestino.AutoEllipsis = true;
            this.lblDestino.AutoSize = true;
            this.lblDestino.BackColor = System.Drawing.Color.LightGray;
            this.lblDestino.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestino.ForeColor = System.Drawing.Color.Blue;
            this.lblDestino.Location = new System.Drawing.Point(11, 0);
            this.lblDestino.Name = "lblDestino";
            this.lblDestino.Size = new System.Drawing.Size(87, 24);
            this.lblDestino.TabIndex = 71;
            this.lblDestino.Text = "Destino";
            // 
            // grouper1
            // 
            this.grouper1.BackgroundColor = System.Drawing.Color.LightGray;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.White;
            this.grouper1.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.BackwardDiagonal;
            this.grouper1.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.lblDestino);
            this.grouper1.Controls.Add(this.lblIdConfiguracion);
            this.grouper1.Controls.Add(this.cboModeloBalanza);
            this.grouper1.Controls.Add(this.txtNombreConfiguracion);
            this.grouper1.Controls.Add(this.lblBalanza);
            this.grouper1.Controls.Add(this.lblNombreConfiguracion);
            this.grouper1.Controls.Add(this.txtIdConfiguracion);
            this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "";
            this.grouper1.Location = new System.Drawing.Point(12, 262);
            this.grouper1.Name = "grouper1";
            this.grouper1.Padding = new System.Windows.Forms.Padding(20);
            this.grouper1.PaintGroupBox = false;
            this.grouper1.RoundCorners = 10;
            this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper1.ShadowControl = false;
            this.grouper1.ShadowThickness = 3;
            this.grouper1.Size = new System.Drawing.Size(722, 179);
            this.grouper1.TabIndex = 224;
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // txtIdConfiguracionOrigen
            // 
            this.txtIdConfiguracionOrigen.AutoEllipsis = true;
            this.txtIdConfiguracionOrigen.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdConfiguracionOrigen.ForeColor = System.Drawing.Color.DarkGreen;
            this.txtIdConfiguracionOrigen.Location = new System.Drawing.Point(291, 41);
            this.txtIdConfiguracionOrigen.Name = "txtIdConfiguracionOrigen";
            this.txtIdConfiguracionOrigen.Size = new System.Drawing.Size(385, 24);
            this.txtIdConfiguracionOrigen.TabIndex = 79;
            this.txtIdConfiguracionOrigen.Text = "1\r\n";
            // 
            // txtNombreConfiguracionOrigen
            // 
            this.txtNombreConfiguracionOrigen.AutoEllipsis = true;
            this.txtNombreConfiguracionOrigen.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreConfiguracionOrigen.ForeColor = System.Drawing.Color.DarkGreen;
            this.txtNombreConfiguracionOrigen.Location = new System.Drawing.Point(295, 83);
            this.txtNombreConfiguracionOrigen.Name = "txtNombreConfiguracionOrigen";
            this.txtNombreConfiguracionOrigen.Size = new System.Drawing.Size(383, 24);
            this.txtNombreConfiguracionOrigen.TabIndex = 80;
            this.txtNombreConfiguracionOrigen.Text = "Default 500";
            // 
            // cboModeloBalanzaOrigen
            // 
            this.cboModeloBalanzaOrigen.AutoEllipsis = true;
            this.cboModeloBalanzaOrigen.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboModeloBalanzaOrigen.ForeColor = System.Drawing.Color.DarkGreen;
            this.cboModeloBalanzaOrigen.Location = new System.Drawing.Point(295, 127);
            this.cboModeloBalanzaOrigen.Name = "cboModeloBalanzaOrigen";
            this.cboModeloBalanzaOrigen.Size = new System.Drawing.Size(383, 24);
            this.cboModeloBalanzaOrigen.TabIndex = 81;
            this.cboModeloBalanzaOrigen.Text = "500 Range";
            // 
            // FrmCopiaConfiguracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(751, 508);
            this.ControlBox = false;
            this.Controls.Add(this.grouper1);
            this.Controls.Add(this.gbOrigen);
            this.Controls.Add(this.lblOperacionRegistro);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lblTitulo);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmCopiaConfiguracion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmCopiaConfiguracion_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmCopiaConfiguracion_MouseMove);
            this.gbOrigen.ResumeLayout(false);
            this.gbOrigen.PerformLayout();
            this.grouper1.ResumeLayout(false);
            this.grouper1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.ComboBox cboModeloBalanza;
        private System.Windows.Forms.Label lblBalanza;
        private System.Windows.Forms.TextBox txtIdConfiguracion;
        private System.Windows.Forms.Label lblIdConfiguracion;
        private System.Windows.Forms.Label lblNombreConfiguracion;
        private System.Windows.Forms.TextBox txtNombreConfiguracion;
        protected System.Windows.Forms.Label lblOperacionRegistro;
        protected System.Windows.Forms.Button btnCancelar;
        protected System.Windows.Forms.Button btnAceptar;
        private GarbeLor.OtherControls.Grouper gbOrigen;
        private System.Windows.Forms.Label lblOrigen;
        private System.Windows.Forms.Label lblBalanzaOrigen;
        private System.Windows.Forms.Label lblIdConfiguracionOrigen;
        private System.Windows.Forms.Label lblNombreConfiguracionOrigen;
        private System.Windows.Forms.Label lblDestino;
        private GarbeLor.OtherControls.Grouper grouper1;
        private System.Windows.Forms.ErrorProvider error;
        private System.Windows.Forms.Label cboModeloBalanzaOrigen;
        private System.Windows.Forms.Label txtNombreConfiguracionOrigen;
        private System.Windows.Forms.Label txtIdConfiguracionOrigen;
    }
}
