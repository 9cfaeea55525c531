/*
 * Shows a license text with an optional logo and company name. Accepting closes the form with OK,
 * and if a registry key was given it first records acceptance. Declining closes it with Cancel.
 * The constructors chain through this(...), so InitializeComponent always runs before any logo,
 * name or key is applied.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EULA2003
{
    /// <summary>
    /// Contrato de licencia de usuario final. Aceptar cierra con OK y, si se abrió con una clave del
    /// registro, graba true en el valor indicado; no aceptar cierra con Cancel (EulaSecurity termina
    /// entonces el programa).
    /// </summary>
    public class FrmLicense : Form
    {
        /// <summary>
        /// Set only by the registry constructors. When it stays null, accepting writes nothing.
        /// </summary>
        private RegistryKey registro;
        private string nombreValor;

        private PictureBox pbLogo;
        private Label lblEmpresa;
        private TextBox txtContrato;
        private Button btnAceptar;
        private Button btnCancelar;

        public FrmLicense()
        {
            InitializeComponent();
        }

        public FrmLicense(string pathCompanyImage)
            : this()
        {
            // An empty or nonexistent path leaves the logo blank instead of failing in
            // Image.FromFile.
            if (!string.IsNullOrEmpty(pathCompanyImage) && File.Exists(pathCompanyImage))
                pbLogo.Image = Image.FromFile(pathCompanyImage);
        }

        public FrmLicense(string pathCompanyImage, string companyName)
            : this(pathCompanyImage)
        {
            lblEmpresa.Text = companyName;
            // The default contract text was set in InitializeComponent, so this replaces every "el
            // fabricante" in it with the given name.
            txtContrato.Text = txtContrato.Text.Replace("el fabricante", companyName);
        }

        public FrmLicense(RegistryKey registro, string nombreValor)
            : this()
        {
            this.registro = registro;
            this.nombreValor = nombreValor;
        }

        public FrmLicense(RegistryKey registro, string nombreValor, string pathCompanyImage)
            : this(pathCompanyImage)
        {
            this.registro = registro;
            this.nombreValor = nombreValor;
        }

        public FrmLicense(RegistryKey registro, string nombreValor, string pathCompanyImage, string companyName)
            : this(pathCompanyImage, companyName)
        {
            this.registro = registro;
            this.nombreValor = nombreValor;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // SetValue stores the boolean true under nombreValor, creating the value if absent.
            if (registro != null)
                registro.SetValue(nombreValor, true);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Escape reaches this too, because btnCancelar is the form's CancelButton.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.pbLogo = new PictureBox();
            this.lblEmpresa = new Label();
            this.txtContrato = new TextBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            this.pbLogo.Location = new Point(12, 12);
            this.pbLogo.Size = new Size(120, 48);
            this.pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbLogo.Name = "pbLogo";
            this.lblEmpresa.Location = new Point(144, 12);
            this.lblEmpresa.Size = new Size(420, 48);
            this.lblEmpresa.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblEmpresa.Name = "lblEmpresa";
            this.txtContrato.Location = new Point(12, 72);
            this.txtContrato.Size = new Size(552, 300);
            this.txtContrato.Multiline = true;
            this.txtContrato.ReadOnly = true;
            this.txtContrato.ScrollBars = ScrollBars.Vertical;
            this.txtContrato.Name = "txtContrato";
            this.txtContrato.Text = "CONTRATO DE LICENCIA DE USUARIO FINAL" + Environment.NewLine + Environment.NewLine
                + "Lea este contrato antes de usar el programa. Al pulsar \"Acepto\" acepta usar el programa "
                + "en las condiciones de la licencia concedida por el fabricante. Si no las acepta, pulse \"No acepto\": "
                + "el programa se cerrara.";
            this.btnAceptar.Location = new Point(372, 384);
            this.btnAceptar.Size = new Size(92, 27);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Text = "Acepto";
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.btnCancelar.Location = new Point(472, 384);
            this.btnCancelar.Size = new Size(92, 27);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Text = "No acepto";
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(576, 423);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblEmpresa);
            this.Controls.Add(this.txtContrato);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "FrmLicense";
            this.Text = "Contrato de licencia";
            this.ResumeLayout(false);
        }
    }
}
