namespace Mantenimientos.Programacion
{
    partial class frmProgramacion
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.btnComunicaciones = new GarbeLor.OtherControls.ImageButton();
            this.btnListados = new GarbeLor.OtherControls.ImageButton();
            this.btnBackUp = new GarbeLor.OtherControls.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnComunicaciones
            // 
            this.btnComunicaciones.BackColor = System.Drawing.Color.Transparent;
            this.btnComunicaciones.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Gris;
            this.btnComunicaciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnComunicaciones.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.Apagado;
            this.btnComunicaciones.FlatAppearance.BorderSize = 0;
            this.btnComunicaciones.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnComunicaciones.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnComunicaciones.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnComunicaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComunicaciones.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnComunicaciones.Led = false;
            this.btnComunicaciones.Location = new System.Drawing.Point(46, 128);
            this.btnComunicaciones.Name = "btnComunicaciones";
            this.btnComunicaciones.Selectable = false;
            this.btnComunicaciones.Size = new System.Drawing.Size(190, 47);
            this.btnComunicaciones.TabIndex = 61;
            this.btnComunicaciones.Text = "Comunicaciones";
            this.btnComunicaciones.UseVisualStyleBackColor = true;
            this.btnComunicaciones.Click += new System.EventHandler(this.btnComunicaciones_Click);
            // 
            // btnListados
            // 
            this.btnListados.BackColor = System.Drawing.Color.Transparent;
            this.btnListados.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Gris;
            this.btnListados.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnListados.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.Apagado;
            this.btnListados.FlatAppearance.BorderSize = 0;
            this.btnListados.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnListados.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnListados.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnListados.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListados.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnListados.Led = false;
            this.btnListados.Location = new System.Drawing.Point(258, 128);
            this.btnListados.Name = "btnListados";
            this.btnListados.Selectable = false;
            this.btnListados.Size = new System.Drawing.Size(190, 47);
            this.btnListados.TabIndex = 62;
            this.btnListados.Text = "Listados";
            this.btnListados.UseVisualStyleBackColor = true;
            this.btnListados.Click += new System.EventHandler(this.btnListados_Click);
            // 
            // btnBackUp
            // 
            this.btnBackUp.BackColor = System.Drawing.Color.Transparent;
            this.btnBackUp.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Gris;
            this.btnBackUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackUp.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.Apagado;
            this.btnBackUp.FlatAppearance.BorderSize = 0;
            this.btnBackUp.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnBackUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBackUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBackUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackUp.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackUp.Led = false;
            this.btnBackUp.Location = new System.Drawing.Point(467, 128);
            this.btnBackUp.Name = "btnBackUp";
            this.btnBackUp.Selectable = false;
            this.btnBackUp.Size = new System.Drawing.Size(190, 47);
            this.btnBackUp.TabIndex = 63;
            this.btnBackUp.Text = "BackUp";
            this.btnBackUp.UseVisualStyleBackColor = true;
            this.btnBackUp.Click += new System.EventHandler(this.btnBackUp_Click);
            // 
            // frmProgramacion
            // 
            this.ClientSize = new System.Drawing.Size(701, 283);
            this.Controls.Add(this.btnBackUp);
            this.Controls.Add(this.btnListados);
            this.Controls.Add(this.btnComunicaciones);
            this.Name = "frmProgramacion";
            this.Load += new System.EventHandler(this.frmProgramacion_Load);
            this.Controls.SetChildIndex(this.btnComunicaciones, 0);
            this.Controls.SetChildIndex(this.btnListados, 0);
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.btnBackUp, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GarbeLor.OtherControls.ImageButton btnComunicaciones;
        private GarbeLor.OtherControls.ImageButton btnListados;
        private GarbeLor.OtherControls.ImageButton btnBackUp;
    }
}
