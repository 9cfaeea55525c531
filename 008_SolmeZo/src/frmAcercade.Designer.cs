using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolmeZo.Properties;

namespace SolmeZo
{
    public partial class frmAcercade
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblTitulo = new System.Windows.Forms.Label();
            lblVersion = new System.Windows.Forms.Label();
            lblDireccion = new System.Windows.Forms.Label();
            bCancelar = new System.Windows.Forms.Button();
            picEmpresa = new System.Windows.Forms.PictureBox();
            lblVComunicaciones = new System.Windows.Forms.Label();
            lblVPrograma = new System.Windows.Forms.Label();
            lblVersionComunicaciones = new System.Windows.Forms.Label();
            gbVersiones = new System.Windows.Forms.GroupBox();
            lblVersionInstalacion = new System.Windows.Forms.Label();
            lblVInstalacion = new System.Windows.Forms.Label();
            lblVersionNucleoComunicaciones = new System.Windows.Forms.Label();
            lblVNucleoComunicaciones = new System.Windows.Forms.Label();
            gbBaseDatos = new System.Windows.Forms.GroupBox();
            lblPuertoEtiqueta = new System.Windows.Forms.Label();
            lblPuerto = new System.Windows.Forms.Label();
            lblServidorEtiqueta = new System.Windows.Forms.Label();
            lblServidor = new System.Windows.Forms.Label();
            lblBaseDatosEtiqueta = new System.Windows.Forms.Label();
            lblBaseDatos = new System.Windows.Forms.Label();
            lblCopyright = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(picEmpresa)).BeginInit();
            gbVersiones.SuspendLayout();
            gbBaseDatos.SuspendLayout();
            SuspendLayout();
            //
            //lblTitulo
            //
            lblTitulo.BackColor = System.Drawing.Color.DimGray;
            lblTitulo.Dock = System.Windows.Forms.DockStyle.Top;
            lblTitulo.Font = new System.Drawing.Font("Arial", 24f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblTitulo.ForeColor = System.Drawing.Color.White;
            lblTitulo.Location = new System.Drawing.Point(0, 0);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Size = new System.Drawing.Size(704, 46);
            lblTitulo.TabIndex = 40;
            lblTitulo.Tag = "0";
            lblTitulo.Text = "Acerca de";
            lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblVersion
            //
            lblVersion.AutoSize = true;
            lblVersion.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblVersion.ForeColor = System.Drawing.Color.DarkGreen;
            lblVersion.Location = new System.Drawing.Point(339, 63);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(87, 24);
            lblVersion.TabIndex = 39;
            lblVersion.Text = "V 100-A";
            //
            //lblDireccion
            //
            lblDireccion.Font = new System.Drawing.Font("Arial", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblDireccion.Location = new System.Drawing.Point(334, 64);
            lblDireccion.Name = "lblDireccion";
            lblDireccion.Size = new System.Drawing.Size(206, 134);
            lblDireccion.TabIndex = 38;
            lblDireccion.Text = "DALBEBEX, S.A.                          Calle Ejemplo, nº 1      (Pol. Ind. Ejemplo)                 00000 CIUDAD (Provincia) Tlfno. (+00) 000 000 000";
            //
            //bCancelar
            //
            bCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            bCancelar.BackgroundImage = global::SolmeZo.Properties.Resources.RojoTecla40x40;
            bCancelar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            bCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bCancelar.Image = global::SolmeZo.Properties.Resources.ACruzBlanca27x27;
            bCancelar.Location = new System.Drawing.Point(655, 519);
            bCancelar.Name = "bCancelar";
            bCancelar.Size = new System.Drawing.Size(40, 40);
            bCancelar.TabIndex = 36;
            bCancelar.UseVisualStyleBackColor = true;
            bCancelar.Click += new System.EventHandler(bCancelar_Click);
            //
            //picEmpresa
            //
            picEmpresa.Image = global::SolmeZo.Properties.Resources.LogoDalbebexAzul;
            picEmpresa.Location = new System.Drawing.Point(21, 64);
            picEmpresa.Name = "picEmpresa";
            picEmpresa.Size = new System.Drawing.Size(294, 134);
            picEmpresa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            picEmpresa.TabIndex = 35;
            picEmpresa.TabStop = false;
            //
            //lblVComunicaciones
            //
            lblVComunicaciones.AutoSize = true;
            lblVComunicaciones.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblVComunicaciones.Location = new System.Drawing.Point(15, 99);
            lblVComunicaciones.Name = "lblVComunicaciones";
            lblVComunicaciones.Size = new System.Drawing.Size(198, 19);
            lblVComunicaciones.TabIndex = 41;
            lblVComunicaciones.Text = "Versión comunicaciones";
            //
            //lblVPrograma
            //
            lblVPrograma.AutoSize = true;
            lblVPrograma.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblVPrograma.Location = new System.Drawing.Point(15, 68);
            lblVPrograma.Name = "lblVPrograma";
            lblVPrograma.Size = new System.Drawing.Size(146, 19);
            lblVPrograma.TabIndex = 42;
            lblVPrograma.Text = "Versión programa";
            //
            //lblVersionComunicaciones
            //
            lblVersionComunicaciones.AutoSize = true;
            lblVersionComunicaciones.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblVersionComunicaciones.ForeColor = System.Drawing.Color.DarkGreen;
            lblVersionComunicaciones.Location = new System.Drawing.Point(339, 94);
            lblVersionComunicaciones.Name = "lblVersionComunicaciones";
            lblVersionComunicaciones.Size = new System.Drawing.Size(87, 24);
            lblVersionComunicaciones.TabIndex = 43;
            lblVersionComunicaciones.Text = "V.100-A";
            //
            //gbVersiones
            //
            gbVersiones.Controls.Add(lblVersionInstalacion);
            gbVersiones.Controls.Add(lblVInstalacion);
            gbVersiones.Controls.Add(lblVersionNucleoComunicaciones);
            gbVersiones.Controls.Add(lblVNucleoComunicaciones);
            gbVersiones.Controls.Add(lblVersion);
            gbVersiones.Controls.Add(lblVersionComunicaciones);
            gbVersiones.Controls.Add(lblVComunicaciones);
            gbVersiones.Controls.Add(lblVPrograma);
            gbVersiones.Font = new System.Drawing.Font("Arial", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            gbVersiones.Location = new System.Drawing.Point(21, 212);
            gbVersiones.Name = "gbVersiones";
            gbVersiones.Size = new System.Drawing.Size(669, 164);
            gbVersiones.TabIndex = 44;
            gbVersiones.TabStop = false;
            gbVersiones.Text = "Versiones";
            //
            //lblVersionInstalacion
            //
            lblVersionInstalacion.AutoSize = true;
            lblVersionInstalacion.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblVersionInstalacion.ForeColor = System.Drawing.Color.DarkGreen;
            lblVersionInstalacion.Location = new System.Drawing.Point(339, 30);
            lblVersionInstalacion.Name = "lblVersionInstalacion";
            lblVersionInstalacion.Size = new System.Drawing.Size(87, 24);
            lblVersionInstalacion.TabIndex = 46;
            lblVersionInstalacion.Text = "V 100-A";
            //
            //lblVInstalacion
            //
            lblVInstalacion.AutoSize = true;
            lblVInstalacion.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblVInstalacion.Location = new System.Drawing.Point(15, 35);
            lblVInstalacion.Name = "lblVInstalacion";
            lblVInstalacion.Size = new System.Drawing.Size(155, 19);
            lblVInstalacion.TabIndex = 47;
            lblVInstalacion.Text = "Versión instalación";
            //
            //lblVersionNucleoComunicaciones
            //
            lblVersionNucleoComunicaciones.AutoSize = true;
            lblVersionNucleoComunicaciones.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblVersionNucleoComunicaciones.ForeColor = System.Drawing.Color.DarkGreen;
            lblVersionNucleoComunicaciones.Location = new System.Drawing.Point(339, 127);
            lblVersionNucleoComunicaciones.Name = "lblVersionNucleoComunicaciones";
            lblVersionNucleoComunicaciones.Size = new System.Drawing.Size(87, 24);
            lblVersionNucleoComunicaciones.TabIndex = 45;
            lblVersionNucleoComunicaciones.Text = "V.100-A";
            //
            //lblVNucleoComunicaciones
            //
            lblVNucleoComunicaciones.AutoSize = true;
            lblVNucleoComunicaciones.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblVNucleoComunicaciones.Location = new System.Drawing.Point(15, 132);
            lblVNucleoComunicaciones.Name = "lblVNucleoComunicaciones";
            lblVNucleoComunicaciones.Size = new System.Drawing.Size(254, 19);
            lblVNucleoComunicaciones.TabIndex = 44;
            lblVNucleoComunicaciones.Text = "Versión nucleo comunicaciones";
            //
            //gbBaseDatos
            //
            gbBaseDatos.Controls.Add(lblPuerto);
            gbBaseDatos.Controls.Add(lblPuertoEtiqueta);
            gbBaseDatos.Controls.Add(lblBaseDatos);
            gbBaseDatos.Controls.Add(lblBaseDatosEtiqueta);
            gbBaseDatos.Controls.Add(lblServidor);
            gbBaseDatos.Controls.Add(lblServidorEtiqueta);
            gbBaseDatos.Font = new System.Drawing.Font("Arial", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            gbBaseDatos.Location = new System.Drawing.Point(21, 382);
            gbBaseDatos.Name = "gbBaseDatos";
            gbBaseDatos.Size = new System.Drawing.Size(669, 126);
            gbBaseDatos.TabIndex = 47;
            gbBaseDatos.TabStop = false;
            gbBaseDatos.Text = "Base de datos";
            //
            //lblPuerto
            //
            lblPuerto.AutoSize = true;
            lblPuerto.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblPuerto.ForeColor = System.Drawing.Color.DarkGreen;
            lblPuerto.Location = new System.Drawing.Point(339, 61);
            lblPuerto.Name = "lblPuerto";
            lblPuerto.Size = new System.Drawing.Size(58, 24);
            lblPuerto.TabIndex = 45;
            lblPuerto.Text = "3306";
            //
            //lblPuertoEtiqueta
            //
            lblPuertoEtiqueta.AutoSize = true;
            lblPuertoEtiqueta.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblPuertoEtiqueta.Location = new System.Drawing.Point(15, 64);
            lblPuertoEtiqueta.Name = "lblPuertoEtiqueta";
            lblPuertoEtiqueta.Size = new System.Drawing.Size(60, 19);
            lblPuertoEtiqueta.TabIndex = 47;
            lblPuertoEtiqueta.Text = "Puerto";
            //
            //lblBaseDatos
            //
            lblBaseDatos.AutoSize = true;
            lblBaseDatos.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblBaseDatos.ForeColor = System.Drawing.Color.DarkGreen;
            lblBaseDatos.Location = new System.Drawing.Point(339, 88);
            lblBaseDatos.Name = "lblBaseDatos";
            lblBaseDatos.Size = new System.Drawing.Size(158, 24);
            lblBaseDatos.TabIndex = 49;
            lblBaseDatos.Text = "sys_datos_dfs";
            //
            //lblBaseDatosEtiqueta
            //
            lblBaseDatosEtiqueta.AutoSize = true;
            lblBaseDatosEtiqueta.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblBaseDatosEtiqueta.Location = new System.Drawing.Point(15, 91);
            lblBaseDatosEtiqueta.Name = "lblBaseDatosEtiqueta";
            lblBaseDatosEtiqueta.Size = new System.Drawing.Size(118, 19);
            lblBaseDatosEtiqueta.TabIndex = 46;
            lblBaseDatosEtiqueta.Text = "Base de datos";
            //
            //lblServidor
            //
            lblServidor.AutoSize = true;
            lblServidor.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblServidor.ForeColor = System.Drawing.Color.DarkGreen;
            lblServidor.Location = new System.Drawing.Point(339, 34);
            lblServidor.Name = "lblServidor";
            lblServidor.Size = new System.Drawing.Size(103, 24);
            lblServidor.TabIndex = 44;
            lblServidor.Text = "localHost";
            //
            //lblServidorEtiqueta
            //
            lblServidorEtiqueta.AutoSize = true;
            lblServidorEtiqueta.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblServidorEtiqueta.Location = new System.Drawing.Point(15, 37);
            lblServidorEtiqueta.Name = "lblServidorEtiqueta";
            lblServidorEtiqueta.Size = new System.Drawing.Size(74, 19);
            lblServidorEtiqueta.TabIndex = 48;
            lblServidorEtiqueta.Text = "Servidor";
            //
            //lblCopyright
            //
            lblCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblCopyright.AutoSize = true;
            lblCopyright.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(0));
            lblCopyright.Location = new System.Drawing.Point(28, 541);
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Size = new System.Drawing.Size(161, 16);
            lblCopyright.TabIndex = 37;
            lblCopyright.Text = "(c) Copyright DALBEBEX S.A.";
            lblCopyright.Visible = false;
            //
            //frmAcercade
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.LightGray;
            ClientSize = new System.Drawing.Size(704, 566);
            ControlBox = false;
            Controls.Add(gbBaseDatos);
            Controls.Add(gbVersiones);
            Controls.Add(lblTitulo);
            Controls.Add(lblDireccion);
            Controls.Add(lblCopyright);
            Controls.Add(bCancelar);
            Controls.Add(picEmpresa);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "frmAcercade";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(picEmpresa)).EndInit();
            gbVersiones.ResumeLayout(false);
            gbVersiones.PerformLayout();
            gbBaseDatos.ResumeLayout(false);
            gbBaseDatos.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
