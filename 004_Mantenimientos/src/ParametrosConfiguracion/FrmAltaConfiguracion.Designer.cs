namespace Mantenimientos.ParametrosConfiguracion
{
    partial class FrmAltaConfiguracion
    {
        /// <summary>
        /// Declaración de variable del diseñador.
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

        #region Código generado por el Diseñador de Windows Forms
      
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAltaConfiguracion));
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblOperacionRegistro = new System.Windows.Forms.Label();
            this.lblBalanza = new System.Windows.Forms.Label();
            this.txtIdConfiguracion = new System.Windows.Forms.TextBox();
            this.lblIdConfiguracion = new System.Windows.Forms.Label();
            this.lblNombreConfiguracion = new System.Windows.Forms.Label();
            this.txtNombreConfiguracion = new System.Windows.Forms.TextBox();
            this.error = new System.Windows.Forms.ErrorProvider(this.components);
            this.cboModeloBalanza = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.SuspendLayout();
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
            this.btnCancelar.Location = new System.Drawing.Point(681, 270);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(40, 40);
            this.btnCancelar.TabIndex = 34;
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
            this.btnAceptar.Location = new System.Drawing.Point(635, 270);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 35;
            this.btnAceptar.Tag = "F";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.White;
            this.lblTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(725, 46);
            this.lblTitulo.TabIndex = 36;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "Configuración";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitulo_MouseMove);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperacionRegistro.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblOperacionRegistro.Location = new System.Drawing.Point(472, 59);
            this.lblOperacionRegistro.Name = "lblOperacionRegistro";
            this.lblOperacionRegistro.Size = new System.Drawing.Size(203, 19);
            this.lblOperacionRegistro.TabIndex = 58;
            this.lblOperacionRegistro.Tag = "0";
            this.lblOperacionRegistro.Text = "ALTA";
            this.lblOperacionRegistro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBalanza
            // 
            this.lblBalanza.AutoEllipsis = true;
            this.lblBalanza.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanza.Location = new System.Drawing.Point(26, 211);
            this.lblBalanza.Name = "lblBalanza";
            this.lblBalanza.Size = new System.Drawing.Size(246, 24);
            this.lblBalanza.TabIndex = 63;
            this.lblBalanza.Text = "Modelo balanza:";
            // 
            // txtIdConfiguracion
            // 
            this.txtIdConfiguracion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdConfiguracion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdConfiguracion.Location = new System.Drawing.Point(293, 94);
            this.txtIdConfiguracion.MaxLength = 6;
            this.txtIdConfiguracion.Name = "txtIdConfiguracion";
            this.txtIdConfiguracion.Size = new System.Drawing.Size(381, 32);
            this.txtIdConfiguracion.TabIndex = 1;
            this.txtIdConfiguracion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdConfiguracion_KeyPress);
            // 
            // lblIdConfiguracion
            // 
            this.lblIdConfiguracion.AutoEllipsis = true;
            this.lblIdConfiguracion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdConfiguracion.Location = new System.Drawing.Point(26, 102);
            this.lblIdConfiguracion.Name = "lblIdConfiguracion";
            this.lblIdConfiguracion.Size = new System.Drawing.Size(246, 24);
            this.lblIdConfiguracion.TabIndex = 61;
            this.lblIdConfiguracion.Text = "Id. configuración:";
            // 
            // lblNombreConfiguracion
            // 
            this.lblNombreConfiguracion.AutoEllipsis = true;
            this.lblNombreConfiguracion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreConfiguracion.Location = new System.Drawing.Point(26, 158);
            this.lblNombreConfiguracion.Name = "lblNombreConfiguracion";
            this.lblNombreConfiguracion.Size = new System.Drawing.Size(261, 24);
            this.lblNombreConfiguracion.TabIndex = 62;
            this.lblNombreConfiguracion.Text = "Nombre configuración:";
            // 
            // txtNombreConfiguracion
            // 
            this.txtNombreConfiguracion.BackColor = System.Drawing.Color.White;
            this.txtNombreConfiguracion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombreConfiguracion.Location = new System.Drawing.Point(293, 150);
            this.txtNombreConfiguracion.MaxLength = 30;
            this.txtNombreConfiguracion.Name = "txtNombreConfiguracion";
            this.txtNombreConfiguracion.Size = new System.Drawing.Size(381, 32);
            this.txtNombreConfiguracion.TabIndex = 2;
            // 
            // error
            // 
            this.error.ContainerControl = this;
            // 
            // cboModeloBalanza
            // 
            this.cboModeloBalanza.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cboModeloBalanza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModeloBalanza.Font = new System.Drawing.Font("Arial", 15.75F);
            this.cboModeloBalanza.FormattingEnabled = true;
            this.cboModeloBalanza.Location = new System.Drawing.Point(293, 203);
            this.cboModeloBalanza.Name = "cboModeloBalanza";
            this.cboModeloBalanza.Size = new System.Drawing.Size(382, 32);
            this.cboModeloBalanza.TabIndex = 3;
            // 
            // FrmAltaConfiguracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(725, 322);
            this.ControlBox = false;
            this.Controls.Add(this.cboModeloBalanza);
            this.Controls.Add(this.lblBalanza);
            this.Controls.Add(this.txtIdConfiguracion);
            this.Controls.Add(this.lblIdConfiguracion);
            this.Controls.Add(this.lblNombreConfiguracion);
            this.Controls.Add(this.txtNombreConfiguracion);
            this.Controls.Add(this.lblOperacionRegistro);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmAltaConfiguracion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmAltaParamConfiguracion_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmAltaConfiguracion_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Button btnCancelar;
        protected System.Windows.Forms.Button btnAceptar;
        protected System.Windows.Forms.Label lblTitulo;
        protected System.Windows.Forms.Label lblOperacionRegistro;
        private System.Windows.Forms.ComboBox cboModeloBalanza;
        private System.Windows.Forms.Label lblBalanza;
        private System.Windows.Forms.TextBox txtIdConfiguracion;
        private System.Windows.Forms.Label lblIdConfiguracion;
        private System.Windows.Forms.Label lblNombreConfiguracion;
        private System.Windows.Forms.TextBox txtNombreConfiguracion;
        private System.Windows.Forms.ErrorProvider error;
    }
}
