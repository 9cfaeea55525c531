namespace DORROREL
{
    partial class FrmConfiguracion
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton optRangoHoras;
        private System.Windows.Forms.RadioButton optTodoElDia;
        private System.Windows.Forms.DateTimePicker dtpHoraHasta;
        private System.Windows.Forms.DateTimePicker dtpHoraDesde;
        protected System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.DateTimePicker dtpPrueba;
        private Resizer.FormResizer formResizer;
        private System.Windows.Forms.CheckBox chkCicloBorrarFichero;
        private GarbeLor.OtherControls.Grouper gHoras;
        private System.Windows.Forms.Label lblHoras;
        private System.Windows.Forms.CheckBox chkComunicarBalSel;
        private System.Windows.Forms.CheckBox chkRegistrosPorMaestra;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfiguracion));
            this.formResizer = new Resizer.FormResizer(this.components);
            this.optRangoHoras = new System.Windows.Forms.RadioButton();
            this.optTodoElDia = new System.Windows.Forms.RadioButton();
            this.dtpHoraHasta = new System.Windows.Forms.DateTimePicker();
            this.dtpHoraDesde = new System.Windows.Forms.DateTimePicker();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.dtpPrueba = new System.Windows.Forms.DateTimePicker();
            this.chkCicloBorrarFichero = new System.Windows.Forms.CheckBox();
            this.gHoras = new GarbeLor.OtherControls.Grouper();
            this.lblHoras = new System.Windows.Forms.Label();
            this.chkComunicarBalSel = new System.Windows.Forms.CheckBox();
            this.chkRegistrosPorMaestra = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.gHoras.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(761, 46);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(708, 377);
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // optRangoHoras
            // 
            this.optRangoHoras.AutoSize = true;
            this.optRangoHoras.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optRangoHoras.Location = new System.Drawing.Point(33, 87);
            this.optRangoHoras.Name = "optRangoHoras";
            this.optRangoHoras.Size = new System.Drawing.Size(153, 28);
            this.optRangoHoras.TabIndex = 227;
            this.optRangoHoras.Text = "Times range";
            this.optRangoHoras.UseVisualStyleBackColor = true;
            this.optRangoHoras.CheckedChanged += new System.EventHandler(this.optRangoHoras_CheckedChanged);
            // 
            // optTodoElDia
            // 
            this.optTodoElDia.AutoSize = true;
            this.optTodoElDia.Checked = true;
            this.optTodoElDia.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optTodoElDia.Location = new System.Drawing.Point(33, 42);
            this.optTodoElDia.Name = "optTodoElDia";
            this.optTodoElDia.Size = new System.Drawing.Size(102, 28);
            this.optTodoElDia.TabIndex = 226;
            this.optTodoElDia.TabStop = true;
            this.optTodoElDia.Text = "All time";
            this.optTodoElDia.UseVisualStyleBackColor = true;
            this.optTodoElDia.CheckedChanged += new System.EventHandler(this.optTodoElDia_CheckedChanged);
            // 
            // dtpHoraHasta
            // 
            this.dtpHoraHasta.CustomFormat = "HH:mm";
            this.dtpHoraHasta.Enabled = false;
            this.dtpHoraHasta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpHoraHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHoraHasta.Location = new System.Drawing.Point(421, 85);
            this.dtpHoraHasta.Name = "dtpHoraHasta";
            this.dtpHoraHasta.ShowUpDown = true;
            this.dtpHoraHasta.Size = new System.Drawing.Size(86, 32);
            this.dtpHoraHasta.TabIndex = 225;
            this.dtpHoraHasta.ValueChanged += new System.EventHandler(this.ControlModificado);
            // 
            // dtpHoraDesde
            // 
            this.dtpHoraDesde.CustomFormat = "HH:mm";
            this.dtpHoraDesde.Enabled = false;
            this.dtpHoraDesde.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpHoraDesde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHoraDesde.Location = new System.Drawing.Point(314, 85);
            this.dtpHoraDesde.Name = "dtpHoraDesde";
            this.dtpHoraDesde.ShowUpDown = true;
            this.dtpHoraDesde.Size = new System.Drawing.Size(86, 32);
            this.dtpHoraDesde.TabIndex = 224;
            this.dtpHoraDesde.ValueChanged += new System.EventHandler(this.ControlModificado);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAceptar.BackgroundImage")));
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Image = ((System.Drawing.Image)(resources.GetObject("btnAceptar.Image")));
            this.btnAceptar.Location = new System.Drawing.Point(662, 377);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(40, 40);
            this.btnAceptar.TabIndex = 228;
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // dtpPrueba
            // 
            this.dtpPrueba.Location = new System.Drawing.Point(326, 49);
            this.dtpPrueba.Name = "dtpPrueba";
            this.dtpPrueba.Size = new System.Drawing.Size(153, 20);
            this.dtpPrueba.TabIndex = 228;
            this.dtpPrueba.Visible = false;
            // 
            // chkCicloBorrarFichero
            // 
            this.chkCicloBorrarFichero.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCicloBorrarFichero.Location = new System.Drawing.Point(60, 219);
            this.chkCicloBorrarFichero.Name = "chkCicloBorrarFichero";
            this.chkCicloBorrarFichero.Size = new System.Drawing.Size(677, 65);
            this.chkCicloBorrarFichero.TabIndex = 229;
            this.chkCicloBorrarFichero.Text = "Realizar todas las importaciones antes de renombrar el fichero";
            this.chkCicloBorrarFichero.UseVisualStyleBackColor = true;
            this.chkCicloBorrarFichero.CheckedChanged += new System.EventHandler(this.ControlModificado);
            // 
            // gHoras
            // 
            this.gHoras.BackgroundColor = System.Drawing.Color.LightGray;
            this.gHoras.BackgroundGradientColor = System.Drawing.Color.White;
            this.gHoras.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.gHoras.BorderColor = System.Drawing.Color.White;
            this.gHoras.BorderThickness = 1F;
            this.gHoras.Controls.Add(this.optRangoHoras);
            this.gHoras.Controls.Add(this.dtpHoraHasta);
            this.gHoras.Controls.Add(this.lblHoras);
            this.gHoras.Controls.Add(this.dtpHoraDesde);
            this.gHoras.Controls.Add(this.optTodoElDia);
            this.gHoras.CustomGroupBoxColor = System.Drawing.Color.White;
            this.gHoras.GroupImage = null;
            this.gHoras.GroupTitle = "";
            this.gHoras.Location = new System.Drawing.Point(27, 75);
            this.gHoras.Name = "gHoras";
            this.gHoras.Padding = new System.Windows.Forms.Padding(20);
            this.gHoras.PaintGroupBox = false;
            this.gHoras.RoundCorners = 10;
            this.gHoras.ShadowColor = System.Drawing.Color.DarkGray;
            this.gHoras.ShadowControl = false;
            this.gHoras.ShadowThickness = 3;
            this.gHoras.Size = new System.Drawing.Size(710, 138);
            this.gHoras.TabIndex = 230;
            // 
            // lblHoras
            // 
            this.lblHoras.AutoSize = true;
            this.lblHoras.BackColor = System.Drawing.Color.LightGray;
            this.lblHoras.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHoras.ForeColor = System.Drawing.Color.Blue;
            this.lblHoras.Location = new System.Drawing.Point(11, 0);
            this.lblHoras.Name = "lblHoras";
            this.lblHoras.Size = new System.Drawing.Size(261, 24);
            this.lblHoras.TabIndex = 231;
            this.lblHoras.Text = "Tiempo de configuración";
            // 
            // chkComunicarBalSel
            // 
            this.chkComunicarBalSel.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkComunicarBalSel.Location = new System.Drawing.Point(60, 285);
            this.chkComunicarBalSel.Name = "chkComunicarBalSel";
            this.chkComunicarBalSel.Size = new System.Drawing.Size(677, 65);
            this.chkComunicarBalSel.TabIndex = 231;
            this.chkComunicarBalSel.Text = "Comunicar importación con balanzas seleccionadas en DFS";
            this.chkComunicarBalSel.UseVisualStyleBackColor = true;
            this.chkComunicarBalSel.CheckedChanged += new System.EventHandler(this.ControlModificado);
            // 
            // chkRegistrosPorMaestra
            // 
            this.chkRegistrosPorMaestra.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRegistrosPorMaestra.Location = new System.Drawing.Point(60, 351);
            this.chkRegistrosPorMaestra.Name = "chkRegistrosPorMaestra";
            this.chkRegistrosPorMaestra.Size = new System.Drawing.Size(367, 65);
            this.chkRegistrosPorMaestra.TabIndex = 232;
            this.chkRegistrosPorMaestra.Text = "Envío de registros por maestra";
            this.chkRegistrosPorMaestra.UseVisualStyleBackColor = true;
            this.chkRegistrosPorMaestra.CheckedChanged += new System.EventHandler(this.ControlModificado);
            // 
            // FrmConfiguracion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(760, 429);
            this.Controls.Add(this.chkRegistrosPorMaestra);
            this.Controls.Add(this.chkComunicarBalSel);
            this.Controls.Add(this.gHoras);
            this.Controls.Add(this.chkCicloBorrarFichero);
            this.Controls.Add(this.dtpPrueba);
            this.Controls.Add(this.btnAceptar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmConfiguracion";
            this.Load += new System.EventHandler(this.FrmConfiguracion_Load);
            this.Controls.Add(this.btnClose);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnAceptar, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.dtpPrueba, 0);
            this.Controls.SetChildIndex(this.chkCicloBorrarFichero, 0);
            this.Controls.SetChildIndex(this.gHoras, 0);
            this.Controls.SetChildIndex(this.chkComunicarBalSel, 0);
            this.Controls.SetChildIndex(this.chkRegistrosPorMaestra, 0);
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.gHoras.ResumeLayout(false);
            this.gHoras.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
