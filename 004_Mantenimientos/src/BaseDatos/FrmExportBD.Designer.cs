using System;
using System.Windows.Forms;

namespace Mantenimientos.BaseDatos {
    partial class FrmExportBD {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportBD));
            this.lblTitulo = new System.Windows.Forms.Label();
            this.btnExportar = new System.Windows.Forms.Button();
            this.txtDestino = new System.Windows.Forms.TextBox();
            this.btnDestino = new System.Windows.Forms.Button();
            this.lblSql = new System.Windows.Forms.Label();
            this.btnSalir = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.grouper1 = new GarbeLor.OtherControls.Grouper();
            this.upDownPuerto = new System.Windows.Forms.NumericUpDown();
            this.cboBasesDeDatos = new System.Windows.Forms.ComboBox();
            this.btnCargarBDs = new System.Windows.Forms.Button();
            this.txtServidor = new System.Windows.Forms.TextBox();
            this.lblPuerto = new System.Windows.Forms.Label();
            this.lblServidor = new System.Windows.Forms.Label();
            this.btnValoresDefecto = new System.Windows.Forms.Button();
            this.lblBD = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.grouper1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownPuerto)).BeginInit();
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
            this.lblTitulo.Size = new System.Drawing.Size(847, 46);
            this.lblTitulo.TabIndex = 44;
            this.lblTitulo.Tag = "0";
            this.lblTitulo.Text = "BD/SQL";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitulo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitulo_MouseMove);
            // 
            // btnExportar
            // 
            this.btnExportar.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.btnExportar.Image = global::Mantenimientos.Properties.Resources.btnExportar;
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportar.Location = new System.Drawing.Point(204, 299);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(515, 42);
            this.btnExportar.TabIndex = 7;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // txtDestino
            // 
            this.txtDestino.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtDestino.Enabled = false;
            this.txtDestino.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.txtDestino.Location = new System.Drawing.Point(204, 244);
            this.txtDestino.Name = "txtDestino";
            this.txtDestino.Size = new System.Drawing.Size(570, 32);
            this.txtDestino.TabIndex = 5;
            // 
            // btnDestino
            // 
            this.btnDestino.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDestino.Image = global::Mantenimientos.Properties.Resources.folder_into;
            this.btnDestino.Location = new System.Drawing.Point(791, 244);
            this.btnDestino.Name = "btnDestino";
            this.btnDestino.Size = new System.Drawing.Size(34, 32);
            this.btnDestino.TabIndex = 6;
            this.btnDestino.UseVisualStyleBackColor = true;
            this.btnDestino.Click += new System.EventHandler(this.btnDestino_Click);
            // 
            // lblSql
            // 
            this.lblSql.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblSql.ForeColor = System.Drawing.Color.Black;
            this.lblSql.Location = new System.Drawing.Point(30, 246);
            this.lblSql.Name = "lblSql";
            this.lblSql.Size = new System.Drawing.Size(143, 29);
            this.lblSql.TabIndex = 79;
            this.lblSql.Text = "Fichero SQL:";
            this.lblSql.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSalir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSalir.BackgroundImage")));
            this.btnSalir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSalir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalir.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold);
            this.btnSalir.Image = ((System.Drawing.Image)(resources.GetObject("btnSalir.Image")));
            this.btnSalir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSalir.Location = new System.Drawing.Point(795, 351);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(40, 40);
            this.btnSalir.TabIndex = 8;
            this.btnSalir.Tag = "F";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // grouper1
            // 
            this.grouper1.BackgroundColor = System.Drawing.Color.Transparent;
            this.grouper1.BackgroundGradientColor = System.Drawing.Color.Transparent;
            this.grouper1.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
            this.grouper1.BorderColor = System.Drawing.Color.White;
            this.grouper1.BorderThickness = 1F;
            this.grouper1.Controls.Add(this.upDownPuerto);
            this.grouper1.Controls.Add(this.cboBasesDeDatos);
            this.grouper1.Controls.Add(this.btnCargarBDs);
            this.grouper1.Controls.Add(this.txtServidor);
            this.grouper1.Controls.Add(this.lblPuerto);
            this.grouper1.Controls.Add(this.lblServidor);
            this.grouper1.Controls.Add(this.btnValoresDefecto);
            this.grouper1.Controls.Add(this.lblBD);
            this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grouper1.GroupImage = null;
            this.grouper1.GroupTitle = "";
            this.grouper1.Location = new System.Drawing.Point(21, 52);
            this.grouper1.Name = "grouper1";
            this.grouper1.Padding = new System.Windows.Forms.Padding(20);
            this.grouper1.PaintGroupBox = false;
            this.grouper1.PaintGroupBoxBorder = false;
            this.grouper1.RoundCorners = 10;
            this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
            this.grouper1.ShadowControl = false;
            this.grouper1.ShadowThickness = 3;
            this.grouper1.Size = new System.Drawing.Size(804, 168);
            this.grouper1.TabIndex = 98;
            // 
            // upDownPuerto
            // 
            this.upDownPuerto.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.upDownPuerto.Location = new System.Drawing.Point(183, 70);
            this.upDownPuerto.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.upDownPuerto.Name = "upDownPuerto";
            this.upDownPuerto.Size = new System.Drawing.Size(515, 32);
            this.upDownPuerto.TabIndex = 73;
            this.upDownPuerto.Value = new decimal(new int[] {
            3306,
            0,
            0,
            0});
            // 
            // cboBasesDeDatos
            // 
            this.cboBasesDeDatos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBasesDeDatos.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.cboBasesDeDatos.FormattingEnabled = true;
            this.cboBasesDeDatos.Location = new System.Drawing.Point(183, 113);
            this.cboBasesDeDatos.Name = "cboBasesDeDatos";
            this.cboBasesDeDatos.Size = new System.Drawing.Size(475, 32);
            this.cboBasesDeDatos.TabIndex = 74;
            // 
            // btnCargarBDs
            // 
            this.btnCargarBDs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCargarBDs.Image = global::Mantenimientos.Properties.Resources.refresh_24x24;
            this.btnCargarBDs.Location = new System.Drawing.Point(664, 113);
            this.btnCargarBDs.Name = "btnCargarBDs";
            this.btnCargarBDs.Size = new System.Drawing.Size(34, 32);
            this.btnCargarBDs.TabIndex = 75;
            this.btnCargarBDs.UseVisualStyleBackColor = true;
            this.btnCargarBDs.Click += new System.EventHandler(this.btnCargarBDs_Click);
            // 
            // txtServidor
            // 
            this.txtServidor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.txtServidor.Location = new System.Drawing.Point(183, 29);
            this.txtServidor.Name = "txtServidor";
            this.txtServidor.Size = new System.Drawing.Size(515, 32);
            this.txtServidor.TabIndex = 72;
            this.txtServidor.Text = "localhost";
            // 
            // lblPuerto
            // 
            this.lblPuerto.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblPuerto.ForeColor = System.Drawing.Color.Black;
            this.lblPuerto.Location = new System.Drawing.Point(9, 72);
            this.lblPuerto.Name = "lblPuerto";
            this.lblPuerto.Size = new System.Drawing.Size(153, 29);
            this.lblPuerto.TabIndex = 77;
            this.lblPuerto.Text = "Puerto:";
            this.lblPuerto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblServidor
            // 
            this.lblServidor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblServidor.ForeColor = System.Drawing.Color.Black;
            this.lblServidor.Location = new System.Drawing.Point(9, 31);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Size = new System.Drawing.Size(153, 29);
            this.lblServidor.TabIndex = 78;
            this.lblServidor.Text = "Servidor:";
            this.lblServidor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnValoresDefecto
            // 
            this.btnValoresDefecto.FlatAppearance.BorderSize = 0;
            this.btnValoresDefecto.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnValoresDefecto.ForeColor = System.Drawing.Color.Black;
            this.btnValoresDefecto.Location = new System.Drawing.Point(704, 29);
            this.btnValoresDefecto.Name = "btnValoresDefecto";
            this.btnValoresDefecto.Size = new System.Drawing.Size(91, 116);
            this.btnValoresDefecto.TabIndex = 76;
            this.btnValoresDefecto.Text = "Valores defecto";
            this.btnValoresDefecto.UseVisualStyleBackColor = true;
            this.btnValoresDefecto.Click += new System.EventHandler(this.btnValoresDefecto_Click);
            // 
            // lblBD
            // 
            this.lblBD.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblBD.ForeColor = System.Drawing.Color.Black;
            this.lblBD.Location = new System.Drawing.Point(9, 115);
            this.lblBD.Name = "lblBD";
            this.lblBD.Size = new System.Drawing.Size(168, 29);
            this.lblBD.TabIndex = 79;
            this.lblBD.Text = "Base de datos:";
            this.lblBD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmExportBD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(847, 403);
            this.ControlBox = false;
            this.Controls.Add(this.grouper1);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.lblSql);
            this.Controls.Add(this.btnDestino);
            this.Controls.Add(this.txtDestino);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.lblTitulo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmExportBD";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FrmExportBD_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblTitulo_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.grouper1.ResumeLayout(false);
            this.grouper1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownPuerto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected Label lblTitulo;
        private Button btnExportar;
        private TextBox txtDestino;
        private Button btnDestino;
        private Label lblSql;
        protected Button btnSalir;
        private ErrorProvider errorProvider;
        private GarbeLor.OtherControls.Grouper grouper1;
        private NumericUpDown upDownPuerto;
        private ComboBox cboBasesDeDatos;
        private Button btnCargarBDs;
        private TextBox txtServidor;
        private Label lblPuerto;
        private Label lblServidor;
        private Button btnValoresDefecto;
        private Label lblBD;
    }
}
