using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonClasses;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using System.Drawing.Imaging;

namespace DORROREL
{
    /// <summary>
    /// Inherits panelForm, lblTitulo and btnClose from FrmBasicoSimple, which the designer code
    /// repositions.
    /// </summary>
    public class FrmAcercaDe : FrmBasicoSimple
    {
        // Métodos

        public FrmAcercaDe()
        {
            this.InitializeComponent();
            // When no company data exists, the designer's default logo and address text stay in
            // place.
            if (CommonClasses.Globales.company.Existe)
            {
                this.lblCopyright.Text = CommonClasses.Globales.company.CopyRight;
                this.lblDireccion.Text = CommonClasses.Globales.company.Adress;
                this.picEmpresa.Image = CommonClasses.Globales.company.CompanyImage;
            }
            // Must run after InitializeComponent, because it writes to the labels that method
            // creates.
            this.TraducirPantalla();
        }

        private void TraducirPantalla()
        {
            this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("Acercade");
            this.gbVersiones.Text = AccesoMensajes.ObtenerTraduccion("Versiones");
            this.lblVersionInstalacion.Text = AccesoMensajes.ObtenerTraduccion("versionInstalacion");

            // Default executable name; in Valrorex mode it becomes RGI_Valrorex plus ".exe", so an
            // RGI_Valrorex of "X" makes the probe look for "X.exe".
            string programCaption = "RGI.exe";
            if (CommonClasses.Globales.EsValrorex)
            {
                // In Valrorex mode these captions come straight from Globales values instead of the
                // translation table.
                this.lblVPrograma.Text = CommonClasses.Globales.DORROREL_Valrorex;
                this.lblVRGI.Text = CommonClasses.Globales.RGI_Valrorex;
                programCaption = CommonClasses.Globales.RGI_Valrorex + ".exe";
            }
            else
            {
                this.lblVPrograma.Text = AccesoMensajes.ObtenerTraduccion("VersionPrograma");
                this.lblVRGI.Text = AccesoMensajes.ObtenerTraduccion("VersionRGI");
                

            }
            this.lblVComunicaciones.Text = AccesoMensajes.ObtenerTraduccion("VersionComunicaciones");
            this.lblVNucleoComunicaciones.Text = AccesoMensajes.ObtenerTraduccion("VersionNucleoComunicaciones");

            this.lblVInstalacion.Text = CommonClasses.AcercaDe.ObtenerVersionInstalacion();
            this.lblVersion.Text = CommonClasses.AcercaDe.ObtenerVersion(System.Windows.Forms.Application.ExecutablePath, false);
            // GetDirectoryName on the startup folder yields its parent, so "C:\App\Bin" becomes
            // "C:\App", and DirectoryRGI is appended to it as is.
            string sPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.StartupPath) + GeneralIntegration.GeneralConfig.DirectoryRGI;

            // Cleared first so a missing file leaves its label blank instead of the designer
            // placeholder "V.100-A".
            this.lblVersionRGI.Text = string.Empty;
            this.lblVersionComunicaciones.Text = string.Empty;
            this.lblVersionNucleoComunicaciones.Text = string.Empty; 

            // Each component is looked up as sPath, a backslash and the file name; its version is
            // read only if the file exists.
            if (System.IO.File.Exists(sPath + @"\" + programCaption))
            {
                this.lblVersionRGI.Text = CommonClasses.AcercaDe.ObtenerVersion(sPath + @"\" + programCaption, false);
            }

            if (System.IO.File.Exists(sPath + @"\ComunicacionesBalPC.dll"))
            {
                this.lblVersionComunicaciones.Text = CommonClasses.AcercaDe.ObtenerVersion(sPath + @"\ComunicacionesBalPC.dll", false);
            }

            if (System.IO.File.Exists(sPath + @"\commL.dll"))
            {
                // The only version lookup that passes true as the second argument.
                this.lblVersionNucleoComunicaciones.Text = CommonClasses.AcercaDe.ObtenerVersion(sPath + @"\commL.dll", true);
            }

            this.gbBaseDatos.Text = AccesoMensajes.ObtenerTraduccion("BaseDeDatos");
            this.lblServidorEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("Servidor");
            this.lblPuertoEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("Port");
            this.lblBaseDatosEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("Basedatos");
            // These values come from the configured connection string and are not checked against
            // a live connection.
            this.lblServidor.Text = Globales.Config.CadenaConexion.Server;
            this.lblPuerto.Text = Globales.Config.CadenaConexion.Port.ToString();
            this.lblBaseDatos.Text = Globales.Config.CadenaConexion.Database;



        }

       #region C贸digo generado por el Dise帽ador de Windows Forms

        /// <summary>
        /// Owns formResizer, so disposing this container also disposes the resizer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.PictureBox picEmpresa;
        private System.Windows.Forms.GroupBox gbVersiones;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblVPrograma;
        private System.Windows.Forms.GroupBox gbBaseDatos;
        private System.Windows.Forms.Label lblVersionNucleoComunicaciones;
        private System.Windows.Forms.Label lblVNucleoComunicaciones;
        private System.Windows.Forms.Label lblVersionRGI;
        private System.Windows.Forms.Label lblVersionComunicaciones;
        private System.Windows.Forms.Label lblVComunicaciones;
        private System.Windows.Forms.Label lblVRGI;
        /// <summary>
        /// Set up in InitializeComponent with a 1024x768 reference size and a minimum font size of
        /// 7.
        /// </summary>
        private Resizer.FormResizer formResizer;
        private System.Windows.Forms.Label lblPuerto;
        private System.Windows.Forms.Label lblPuertoEtiqueta;
        private System.Windows.Forms.Label lblBaseDatos;
        private System.Windows.Forms.Label lblBaseDatosEtiqueta;
        private System.Windows.Forms.Label lblServidor;
        private System.Windows.Forms.Label lblServidorEtiqueta;
        private System.Windows.Forms.Label lblVInstalacion;
        private System.Windows.Forms.Label lblVersionInstalacion;
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAcercaDe));
            this.formResizer = new Resizer.FormResizer(this.components);
            this.lblDireccion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.picEmpresa = new System.Windows.Forms.PictureBox();
            this.gbVersiones = new System.Windows.Forms.GroupBox();
            this.lblVInstalacion = new System.Windows.Forms.Label();
            this.lblVersionInstalacion = new System.Windows.Forms.Label();
            this.lblVersionRGI = new System.Windows.Forms.Label();
            this.lblVersionNucleoComunicaciones = new System.Windows.Forms.Label();
            this.lblVRGI = new System.Windows.Forms.Label();
            this.lblVersionComunicaciones = new System.Windows.Forms.Label();
            this.lblVComunicaciones = new System.Windows.Forms.Label();
            this.lblVNucleoComunicaciones = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblVPrograma = new System.Windows.Forms.Label();
            this.gbBaseDatos = new System.Windows.Forms.GroupBox();
            this.lblPuerto = new System.Windows.Forms.Label();
            this.lblPuertoEtiqueta = new System.Windows.Forms.Label();
            this.lblBaseDatos = new System.Windows.Forms.Label();
            this.lblBaseDatosEtiqueta = new System.Windows.Forms.Label();
            this.lblServidor = new System.Windows.Forms.Label();
            this.lblServidorEtiqueta = new System.Windows.Forms.Label();
            this.panelForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).BeginInit();
            this.gbVersiones.SuspendLayout();
            this.gbBaseDatos.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.gbVersiones);
            this.panelForm.Controls.Add(this.lblDireccion);
            this.panelForm.Controls.Add(this.lblCopyright);
            this.panelForm.Controls.Add(this.picEmpresa);
            this.panelForm.Controls.Add(this.gbBaseDatos);
            this.panelForm.Location = new System.Drawing.Point(-1, 46);
            this.panelForm.Size = new System.Drawing.Size(742, 552);
            this.panelForm.Controls.SetChildIndex(this.btnClose, 0);
            this.panelForm.Controls.SetChildIndex(this.gbBaseDatos, 0);
            this.panelForm.Controls.SetChildIndex(this.picEmpresa, 0);
            this.panelForm.Controls.SetChildIndex(this.lblCopyright, 0);
            this.panelForm.Controls.SetChildIndex(this.lblDireccion, 0);
            this.panelForm.Controls.SetChildIndex(this.gbVersiones, 0);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(688, 502);
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(741, 46);
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // lblDireccion
            // 
            this.lblDireccion.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDireccion.Location = new System.Drawing.Point(355, 26);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(197, 122);
            this.lblDireccion.TabIndex = 41;
            this.lblDireccion.Text = "DALBEBEX, S.A.                          Calle Ejemplo, nº 1        (Pol. Ind. Ejemplo)" +
    "                 00000 CIUDAD (Provincia) Tlfno. (+00) 000 000 000";
            // 
            // lblCopyright
            // 
            this.lblCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCopyright.Location = new System.Drawing.Point(18, 526);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(161, 16);
            this.lblCopyright.TabIndex = 40;
            this.lblCopyright.Text = "(c) Copyright DALBEBEX S.A.";
            this.lblCopyright.Visible = false;
            // 
            // picEmpresa
            // 
            this.picEmpresa.Image = global::DORROREL.Properties.Resources.LogoDalbebexAzul;
            this.picEmpresa.Location = new System.Drawing.Point(21, 14);
            this.picEmpresa.Name = "picEmpresa";
            this.picEmpresa.Size = new System.Drawing.Size(294, 134);
            this.picEmpresa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEmpresa.TabIndex = 39;
            this.picEmpresa.TabStop = false;
            // 
            // gbVersiones
            // 
            this.gbVersiones.Controls.Add(this.lblVInstalacion);
            this.gbVersiones.Controls.Add(this.lblVersionInstalacion);
            this.gbVersiones.Controls.Add(this.lblVersionRGI);
            this.gbVersiones.Controls.Add(this.lblVersionNucleoComunicaciones);
            this.gbVersiones.Controls.Add(this.lblVRGI);
            this.gbVersiones.Controls.Add(this.lblVersionComunicaciones);
            this.gbVersiones.Controls.Add(this.lblVComunicaciones);
            this.gbVersiones.Controls.Add(this.lblVNucleoComunicaciones);
            this.gbVersiones.Controls.Add(this.lblVersion);
            this.gbVersiones.Controls.Add(this.lblVPrograma);
            this.gbVersiones.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbVersiones.Location = new System.Drawing.Point(21, 168);
            this.gbVersiones.Name = "gbVersiones";
            this.gbVersiones.Size = new System.Drawing.Size(707, 189);
            this.gbVersiones.TabIndex = 45;
            this.gbVersiones.TabStop = false;
            this.gbVersiones.Text = "Versiones";
            // 
            // lblVInstalacion
            // 
            this.lblVInstalacion.AutoSize = true;
            this.lblVInstalacion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVInstalacion.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblVInstalacion.Location = new System.Drawing.Point(370, 38);
            this.lblVInstalacion.Name = "lblVInstalacion";
            this.lblVInstalacion.Size = new System.Drawing.Size(87, 24);
            this.lblVInstalacion.TabIndex = 47;
            this.lblVInstalacion.Text = "V.100-A";
            // 
            // lblVersionInstalacion
            // 
            this.lblVersionInstalacion.AutoSize = true;
            this.lblVersionInstalacion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersionInstalacion.Location = new System.Drawing.Point(27, 41);
            this.lblVersionInstalacion.Name = "lblVersionInstalacion";
            this.lblVersionInstalacion.Size = new System.Drawing.Size(155, 19);
            this.lblVersionInstalacion.TabIndex = 46;
            this.lblVersionInstalacion.Text = "Versión Instalación";
            // 
            // lblVersionRGI
            // 
            this.lblVersionRGI.AutoSize = true;
            this.lblVersionRGI.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersionRGI.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblVersionRGI.Location = new System.Drawing.Point(370, 99);
            this.lblVersionRGI.Name = "lblVersionRGI";
            this.lblVersionRGI.Size = new System.Drawing.Size(87, 24);
            this.lblVersionRGI.TabIndex = 39;
            this.lblVersionRGI.Text = "V.100-A";
            // 
            // lblVersionNucleoComunicaciones
            // 
            this.lblVersionNucleoComunicaciones.AutoSize = true;
            this.lblVersionNucleoComunicaciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersionNucleoComunicaciones.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblVersionNucleoComunicaciones.Location = new System.Drawing.Point(370, 153);
            this.lblVersionNucleoComunicaciones.Name = "lblVersionNucleoComunicaciones";
            this.lblVersionNucleoComunicaciones.Size = new System.Drawing.Size(87, 24);
            this.lblVersionNucleoComunicaciones.TabIndex = 45;
            this.lblVersionNucleoComunicaciones.Text = "V.100-A";
            // 
            // lblVRGI
            // 
            this.lblVRGI.AutoSize = true;
            this.lblVRGI.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVRGI.Location = new System.Drawing.Point(27, 102);
            this.lblVRGI.Name = "lblVRGI";
            this.lblVRGI.Size = new System.Drawing.Size(100, 19);
            this.lblVRGI.TabIndex = 42;
            this.lblVRGI.Text = "Versión RGI";
            // 
            // lblVersionComunicaciones
            // 
            this.lblVersionComunicaciones.AutoSize = true;
            this.lblVersionComunicaciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersionComunicaciones.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblVersionComunicaciones.Location = new System.Drawing.Point(370, 126);
            this.lblVersionComunicaciones.Name = "lblVersionComunicaciones";
            this.lblVersionComunicaciones.Size = new System.Drawing.Size(87, 24);
            this.lblVersionComunicaciones.TabIndex = 43;
            this.lblVersionComunicaciones.Text = "V.100-A";
            // 
            // lblVComunicaciones
            // 
            this.lblVComunicaciones.AutoSize = true;
            this.lblVComunicaciones.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVComunicaciones.Location = new System.Drawing.Point(27, 129);
            this.lblVComunicaciones.Name = "lblVComunicaciones";
            this.lblVComunicaciones.Size = new System.Drawing.Size(198, 19);
            this.lblVComunicaciones.TabIndex = 41;
            this.lblVComunicaciones.Text = "Versión comunicaciones";
            // 
            // lblVNucleoComunicaciones
            // 
            this.lblVNucleoComunicaciones.AutoSize = true;
            this.lblVNucleoComunicaciones.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVNucleoComunicaciones.Location = new System.Drawing.Point(27, 156);
            this.lblVNucleoComunicaciones.Name = "lblVNucleoComunicaciones";
            this.lblVNucleoComunicaciones.Size = new System.Drawing.Size(254, 19);
            this.lblVNucleoComunicaciones.TabIndex = 44;
            this.lblVNucleoComunicaciones.Text = "Versión nucleo comunicaciones";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblVersion.Location = new System.Drawing.Point(370, 72);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(87, 24);
            this.lblVersion.TabIndex = 39;
            this.lblVersion.Text = "V.100-A";
            // 
            // lblVPrograma
            // 
            this.lblVPrograma.AutoSize = true;
            this.lblVPrograma.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVPrograma.Location = new System.Drawing.Point(27, 75);
            this.lblVPrograma.Name = "lblVPrograma";
            this.lblVPrograma.Size = new System.Drawing.Size(100, 19);
            this.lblVPrograma.TabIndex = 42;
            this.lblVPrograma.Text = "Versión DORROREL";
            // 
            // gbBaseDatos
            // 
            this.gbBaseDatos.Controls.Add(this.lblPuerto);
            this.gbBaseDatos.Controls.Add(this.lblPuertoEtiqueta);
            this.gbBaseDatos.Controls.Add(this.lblBaseDatos);
            this.gbBaseDatos.Controls.Add(this.lblBaseDatosEtiqueta);
            this.gbBaseDatos.Controls.Add(this.lblServidor);
            this.gbBaseDatos.Controls.Add(this.lblServidorEtiqueta);
            this.gbBaseDatos.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbBaseDatos.Location = new System.Drawing.Point(21, 363);
            this.gbBaseDatos.Name = "gbBaseDatos";
            this.gbBaseDatos.Size = new System.Drawing.Size(707, 126);
            this.gbBaseDatos.TabIndex = 45;
            this.gbBaseDatos.TabStop = false;
            this.gbBaseDatos.Text = "Base de datos";
            // 
            // lblPuerto
            // 
            this.lblPuerto.AutoSize = true;
            this.lblPuerto.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuerto.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblPuerto.Location = new System.Drawing.Point(370, 61);
            this.lblPuerto.Name = "lblPuerto";
            this.lblPuerto.Size = new System.Drawing.Size(58, 24);
            this.lblPuerto.TabIndex = 45;
            this.lblPuerto.Text = "3306";
            // 
            // lblPuertoEtiqueta
            // 
            this.lblPuertoEtiqueta.AutoSize = true;
            this.lblPuertoEtiqueta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuertoEtiqueta.Location = new System.Drawing.Point(27, 64);
            this.lblPuertoEtiqueta.Name = "lblPuertoEtiqueta";
            this.lblPuertoEtiqueta.Size = new System.Drawing.Size(60, 19);
            this.lblPuertoEtiqueta.TabIndex = 47;
            this.lblPuertoEtiqueta.Text = "Puerto";
            // 
            // lblBaseDatos
            // 
            this.lblBaseDatos.AutoSize = true;
            this.lblBaseDatos.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaseDatos.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblBaseDatos.Location = new System.Drawing.Point(370, 88);
            this.lblBaseDatos.Name = "lblBaseDatos";
            this.lblBaseDatos.Size = new System.Drawing.Size(158, 24);
            this.lblBaseDatos.TabIndex = 49;
            this.lblBaseDatos.Text = "sys_datos_dfs";
            // 
            // lblBaseDatosEtiqueta
            // 
            this.lblBaseDatosEtiqueta.AutoSize = true;
            this.lblBaseDatosEtiqueta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBaseDatosEtiqueta.Location = new System.Drawing.Point(27, 91);
            this.lblBaseDatosEtiqueta.Name = "lblBaseDatosEtiqueta";
            this.lblBaseDatosEtiqueta.Size = new System.Drawing.Size(198, 19);
            this.lblBaseDatosEtiqueta.TabIndex = 46;
            this.lblBaseDatosEtiqueta.Text = "Versión comunicaciones";
            // 
            // lblServidor
            // 
            this.lblServidor.AutoSize = true;
            this.lblServidor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServidor.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblServidor.Location = new System.Drawing.Point(370, 34);
            this.lblServidor.Name = "lblServidor";
            this.lblServidor.Size = new System.Drawing.Size(103, 24);
            this.lblServidor.TabIndex = 44;
            this.lblServidor.Text = "localHost";
            // 
            // lblServidorEtiqueta
            // 
            this.lblServidorEtiqueta.AutoSize = true;
            this.lblServidorEtiqueta.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServidorEtiqueta.Location = new System.Drawing.Point(27, 37);
            this.lblServidorEtiqueta.Name = "lblServidorEtiqueta";
            this.lblServidorEtiqueta.Size = new System.Drawing.Size(74, 19);
            this.lblServidorEtiqueta.TabIndex = 48;
            this.lblServidorEtiqueta.Text = "Servidor";
            // 
            // FrmAcercaDe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(740, 598);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAcercaDe";
            this.panelForm.ResumeLayout(false);
            this.panelForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpresa)).EndInit();
            this.gbVersiones.ResumeLayout(false);
            this.gbVersiones.PerformLayout();
            this.gbBaseDatos.ResumeLayout(false);
            this.gbBaseDatos.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container components are released only on explicit disposal (disposing true), before the
        /// base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

      

    }
}
