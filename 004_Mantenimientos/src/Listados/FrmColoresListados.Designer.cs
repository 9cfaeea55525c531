namespace Mantenimientos.Listados
{
	partial class FrmColoresListados
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
            this.colorDialogListados = new System.Windows.Forms.ColorDialog();
            this.pnlSumatorioTotal = new System.Windows.Forms.Panel();
            this.lblColorTotalFooter = new System.Windows.Forms.Label();
            this.lblColorsubFooter = new System.Windows.Forms.Label();
            this.pnlSumatorioSubtotal = new System.Windows.Forms.Panel();
            this.lblColorparcFooter = new System.Windows.Forms.Label();
            this.pnlSumatorioParcial = new System.Windows.Forms.Panel();
            this.pnlSumatorioParcial2 = new System.Windows.Forms.Panel();
            this.pnlSumatorioSubtotal2 = new System.Windows.Forms.Panel();
            this.pnlSumatorioTotal2 = new System.Windows.Forms.Panel();
            this.pnlResultTotal = new DevExpress.XtraEditors.PanelControl();
            this.pnlResultSubTotal = new DevExpress.XtraEditors.PanelControl();
            this.pnlResultParcial = new DevExpress.XtraEditors.PanelControl();
            this.lblColoresTitulo = new System.Windows.Forms.Label();
            this.lblFlecha1 = new System.Windows.Forms.Label();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.bCancelar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pnlResultTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlResultSubTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlResultParcial)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSumatorioTotal
            // 
            this.pnlSumatorioTotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSumatorioTotal.Location = new System.Drawing.Point(246, 61);
            this.pnlSumatorioTotal.Name = "pnlSumatorioTotal";
            this.pnlSumatorioTotal.Size = new System.Drawing.Size(44, 43);
            this.pnlSumatorioTotal.TabIndex = 5;
            this.pnlSumatorioTotal.Click += new System.EventHandler(this.Colorpanel_Click);
            // 
            // lblColorTotalFooter
            // 
            this.lblColorTotalFooter.AutoSize = true;
            this.lblColorTotalFooter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColorTotalFooter.Location = new System.Drawing.Point(12, 73);
            this.lblColorTotalFooter.Name = "lblColorTotalFooter";
            this.lblColorTotalFooter.Size = new System.Drawing.Size(144, 16);
            this.lblColorTotalFooter.TabIndex = 6;
            this.lblColorTotalFooter.Text = "Color Sumatorio total";
            // 
            // lblColorsubFooter
            // 
            this.lblColorsubFooter.AutoSize = true;
            this.lblColorsubFooter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColorsubFooter.Location = new System.Drawing.Point(12, 189);
            this.lblColorsubFooter.Name = "lblColorsubFooter";
            this.lblColorsubFooter.Size = new System.Drawing.Size(166, 16);
            this.lblColorsubFooter.TabIndex = 86;
            this.lblColorsubFooter.Text = "Color Sumatorio subtotal";
            // 
            // pnlSumatorioSubtotal
            // 
            this.pnlSumatorioSubtotal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSumatorioSubtotal.Location = new System.Drawing.Point(246, 177);
            this.pnlSumatorioSubtotal.Name = "pnlSumatorioSubtotal";
            this.pnlSumatorioSubtotal.Size = new System.Drawing.Size(44, 43);
            this.pnlSumatorioSubtotal.TabIndex = 85;
            this.pnlSumatorioSubtotal.Click += new System.EventHandler(this.Colorpanel_Click);
            // 
            // lblColorparcFooter
            // 
            this.lblColorparcFooter.AutoSize = true;
            this.lblColorparcFooter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColorparcFooter.Location = new System.Drawing.Point(12, 131);
            this.lblColorparcFooter.Name = "lblColorparcFooter";
            this.lblColorparcFooter.Size = new System.Drawing.Size(160, 16);
            this.lblColorparcFooter.TabIndex = 88;
            this.lblColorparcFooter.Text = "Color Sumatorio parcial";
            // 
            // pnlSumatorioParcial
            // 
            this.pnlSumatorioParcial.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSumatorioParcial.Location = new System.Drawing.Point(246, 119);
            this.pnlSumatorioParcial.Name = "pnlSumatorioParcial";
            this.pnlSumatorioParcial.Size = new System.Drawing.Size(44, 43);
            this.pnlSumatorioParcial.TabIndex = 87;
            this.pnlSumatorioParcial.Click += new System.EventHandler(this.Colorpanel_Click);
            // 
            // pnlSumatorioParcial2
            // 
            this.pnlSumatorioParcial2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSumatorioParcial2.Location = new System.Drawing.Point(303, 119);
            this.pnlSumatorioParcial2.Name = "pnlSumatorioParcial2";
            this.pnlSumatorioParcial2.Size = new System.Drawing.Size(44, 43);
            this.pnlSumatorioParcial2.TabIndex = 91;
            this.pnlSumatorioParcial2.Click += new System.EventHandler(this.Colorpanel_Click);
            // 
            // pnlSumatorioSubtotal2
            // 
            this.pnlSumatorioSubtotal2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSumatorioSubtotal2.Location = new System.Drawing.Point(303, 177);
            this.pnlSumatorioSubtotal2.Name = "pnlSumatorioSubtotal2";
            this.pnlSumatorioSubtotal2.Size = new System.Drawing.Size(44, 43);
            this.pnlSumatorioSubtotal2.TabIndex = 90;
            this.pnlSumatorioSubtotal2.Click += new System.EventHandler(this.Colorpanel_Click);
            // 
            // pnlSumatorioTotal2
            // 
            this.pnlSumatorioTotal2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSumatorioTotal2.Location = new System.Drawing.Point(303, 61);
            this.pnlSumatorioTotal2.Name = "pnlSumatorioTotal2";
            this.pnlSumatorioTotal2.Size = new System.Drawing.Size(44, 43);
            this.pnlSumatorioTotal2.TabIndex = 89;
            this.pnlSumatorioTotal2.Click += new System.EventHandler(this.Colorpanel_Click);
            // 
            // pnlResultTotal
            // 
            this.pnlResultTotal.Appearance.Options.UseBackColor = true;
            this.pnlResultTotal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.pnlResultTotal.Location = new System.Drawing.Point(380, 61);
            this.pnlResultTotal.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlResultTotal.LookAndFeel.UseWindowsXPTheme = true;
            this.pnlResultTotal.Name = "pnlResultTotal";
            this.pnlResultTotal.Size = new System.Drawing.Size(44, 43);
            this.pnlResultTotal.TabIndex = 95;
            // 
            // pnlResultSubTotal
            // 
            this.pnlResultSubTotal.Appearance.Options.UseBackColor = true;
            this.pnlResultSubTotal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.pnlResultSubTotal.Location = new System.Drawing.Point(380, 177);
            this.pnlResultSubTotal.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlResultSubTotal.LookAndFeel.UseWindowsXPTheme = true;
            this.pnlResultSubTotal.Name = "pnlResultSubTotal";
            this.pnlResultSubTotal.Size = new System.Drawing.Size(44, 43);
            this.pnlResultSubTotal.TabIndex = 96;
            // 
            // pnlResultParcial
            // 
            this.pnlResultParcial.Appearance.Options.UseBackColor = true;
            this.pnlResultParcial.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.pnlResultParcial.Location = new System.Drawing.Point(380, 119);
            this.pnlResultParcial.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.pnlResultParcial.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlResultParcial.LookAndFeel.UseWindowsXPTheme = true;
            this.pnlResultParcial.Name = "pnlResultParcial";
            this.pnlResultParcial.Size = new System.Drawing.Size(44, 43);
            this.pnlResultParcial.TabIndex = 97;
            // 
            // lblColoresTitulo
            // 
            this.lblColoresTitulo.BackColor = System.Drawing.Color.DimGray;
            this.lblColoresTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblColoresTitulo.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColoresTitulo.ForeColor = System.Drawing.Color.White;
            this.lblColoresTitulo.Location = new System.Drawing.Point(0, 0);
            this.lblColoresTitulo.Name = "lblColoresTitulo";
            this.lblColoresTitulo.Size = new System.Drawing.Size(436, 46);
            this.lblColoresTitulo.TabIndex = 99;
            this.lblColoresTitulo.Text = "Título";
            this.lblColoresTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFlecha1
            // 
            this.lblFlecha1.BackColor = System.Drawing.Color.Transparent;
            this.lblFlecha1.Image = global::Mantenimientos.Properties.Resources.arrow_right_blue;
            this.lblFlecha1.Location = new System.Drawing.Point(354, 73);
            this.lblFlecha1.Name = "lblFlecha1";
            this.lblFlecha1.Size = new System.Drawing.Size(24, 24);
            this.lblFlecha1.TabIndex = 100;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackgroundImage = global::Mantenimientos.Properties.Resources.AzulTecla80x401;
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAceptar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Image = global::Mantenimientos.Properties.Resources.OkBlanco;
            this.btnAceptar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAceptar.Location = new System.Drawing.Point(303, 229);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(44, 43);
            this.btnAceptar.TabIndex = 98;
            this.btnAceptar.Tag = "F";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // bCancelar
            // 
            this.bCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancelar.BackgroundImage = global::Mantenimientos.Properties.Resources.RojoTecla40x40;
            this.bCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bCancelar.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.bCancelar.Image = global::Mantenimientos.Properties.Resources.ACruzBlanca27x27;
            this.bCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bCancelar.Location = new System.Drawing.Point(380, 229);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new System.Drawing.Size(44, 43);
            this.bCancelar.TabIndex = 84;
            this.bCancelar.Tag = "F";
            this.bCancelar.UseVisualStyleBackColor = true;
            this.bCancelar.Click += new System.EventHandler(this.bCancelar_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Image = global::Mantenimientos.Properties.Resources.arrow_right_blue;
            this.label1.Location = new System.Drawing.Point(352, 189);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 24);
            this.label1.TabIndex = 101;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Image = global::Mantenimientos.Properties.Resources.arrow_right_blue;
            this.label2.Location = new System.Drawing.Point(352, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 24);
            this.label2.TabIndex = 102;
            // 
            // FrmColoresListados
            // 
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(436, 284);
            this.ControlBox = false;
            this.Controls.Add(this.pnlSumatorioTotal);
            this.Controls.Add(this.lblColorTotalFooter);
            this.Controls.Add(this.pnlSumatorioSubtotal);
            this.Controls.Add(this.lblColorparcFooter);
            this.Controls.Add(this.pnlSumatorioSubtotal2);
            this.Controls.Add(this.pnlSumatorioTotal2);
            this.Controls.Add(this.pnlResultTotal);
            this.Controls.Add(this.pnlResultSubTotal);
            this.Controls.Add(this.lblColoresTitulo);
            this.Controls.Add(this.lblFlecha1);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.bCancelar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblColorsubFooter);
            this.Controls.Add(this.pnlSumatorioParcial);
            this.Controls.Add(this.pnlSumatorioParcial2);
            this.Controls.Add(this.pnlResultParcial);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmColoresListados";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmColoresListados_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlResultTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlResultSubTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlResultParcial)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		private  System.Windows.Forms.ColorDialog colorDialogListados;
		private  System.Windows.Forms.Panel pnlSumatorioTotal;
		private  System.Windows.Forms.Label lblColorTotalFooter;
		protected  System.Windows.Forms.Button bCancelar;
		private  System.Windows.Forms.Label lblColorsubFooter;
		private  System.Windows.Forms.Panel pnlSumatorioSubtotal;
		private  System.Windows.Forms.Label lblColorparcFooter;
		private  System.Windows.Forms.Panel pnlSumatorioParcial;
		private  System.Windows.Forms.Panel pnlSumatorioParcial2;
		private  System.Windows.Forms.Panel pnlSumatorioSubtotal2;
		private  System.Windows.Forms.Panel pnlSumatorioTotal2;
        private DevExpress.XtraEditors.PanelControl pnlResultTotal;
        private DevExpress.XtraEditors.PanelControl pnlResultSubTotal;
		private DevExpress.XtraEditors.PanelControl pnlResultParcial;
		protected System.Windows.Forms.Button btnAceptar;
		protected System.Windows.Forms.Label lblColoresTitulo;
		private System.Windows.Forms.Label lblFlecha1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
	}
}
