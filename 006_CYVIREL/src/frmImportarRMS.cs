/*
 * Import of a file that the shop's RMS leaves for the scales. Such a file holds the same scale
 * records as the data files (RGI hands RMS files to its data import the same way), so this screen
 * connects to the database FrmImportar was given, lets the user pick the file and imports every
 * master-data record of it through Registers, into the sections and seller groups the records
 * themselves name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using GarbeLor;

namespace CYVIREL
{
    public class frmImportarRMS : GarbeLor.OtherControls.Form
    {
        /// <summary>
        /// Every code of the master-data grid of FrmImportar.
        /// </summary>
        public const string REGISTROS_RMS = "ZH;ZP;Z0;ZA;ZI;ZS;ST;HE;Z1;Z9;SA;L2;L3;H2;H3;L5;AS;CW;PK;L4;H4;H5;X4;TE;AV;X5;NR";

        private Label lblFichero;
        private TextBox txtFichero;
        private Button btnCargarFichero;
        private Button btnImportar;
        private Button btnCancelar;

        private readonly CultureInfo cultura;
        private readonly string cadenaConexion;
        private readonly string servidor;
        private readonly string puerto;
        private readonly string baseDatos;

        public frmImportarRMS(CultureInfo cultura_, string servidor_, string puerto_, string baseDatos_)
        {
            InitializeComponent();
            cultura = cultura_;
            servidor = servidor_;
            puerto = puerto_;
            baseDatos = baseDatos_;
            // Server, database and port come from the caller; user and password come from
            // Globales.Config, so every connection this screen opens uses those shared
            // credentials.
            cadenaConexion = "Server=" + servidor + "; Database=" + baseDatos + "; User Id=" + Globales.Config.CadenaConexion.UserID + "; Password=" + Globales.Config.CadenaConexion.Password + "; Port=" + puerto;
            Text = AccesoMensajes.ObtenerTraduccion("ImportarRegistros");
            lblFichero.Text = AccesoMensajes.ObtenerTraduccion("FicheroAImportar") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            btnImportar.Text = AccesoMensajes.ObtenerTraduccion("ImportarDatos");
        }

        private void InitializeComponent()
        {
            lblFichero = new Label { Location = new Point(12, 18), AutoSize = true, Name = "lblFichero" };
            txtFichero = new TextBox { Location = new Point(130, 15), Width = 300, ReadOnly = true, Name = "txtFichero" };
            btnCargarFichero = new Button { Location = new Point(436, 13), Size = new Size(30, 24), Text = "...", Name = "btnCargarFichero" };
            btnImportar = new Button { Location = new Point(250, 55), Size = new Size(110, 28), Name = "btnImportar" };
            btnCancelar = new Button { Location = new Point(366, 55), Size = new Size(100, 28), Text = "X", DialogResult = DialogResult.Cancel, Name = "btnCancelar" };
            btnCargarFichero.Click += btnCargarFichero_Click;
            btnImportar.Click += btnImportar_Click;
            Controls.AddRange(new Control[] { lblFichero, txtFichero, btnCargarFichero, btnImportar, btnCancelar });
            CancelButton = btnCancelar;
            ClientSize = new Size(480, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmImportarRMS";
        }

        private void btnCargarFichero_Click(object sender, EventArgs e)
        {
            // The chosen path replaces the box's text. The box is read-only, so this button is the
            // only way to set the path.
            txtFichero.Text = FrmImportar.CargarFichero(txtFichero.Text, string.Empty);
        }

        private void btnImportar_Click(object sender, EventArgs e)
        {
            // Trimmed so that stray spaces around the path do not make File.Exists fail.
            string rutaFichero = txtFichero.Text.Trim();
            if (!File.Exists(rutaFichero))
            {
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("FicheroNoExiste"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            int inicioLinea;
            // FicheroValido also gives back inicioLinea, which is passed unchanged to
            // TratarFicheroDatos below.
            if (!FrmImportar.FicheroValido(cultura, rutaFichero, REGISTROS_RMS, out inicioLinea))
            {
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("FicheroNoValido"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            IDbConnection conexion = FuncionesGenerales.ConectarCrearBaseDatosDFS(cadenaConexion, servidor, puerto, baseDatos);
            // A null connection ends the click without any message from this method.
            if (conexion == null)
                return;
            // The try starts only after the null check, so conexion is never null in the finally
            // block.
            try
            {
                frmEspera.MostrarReloj(AccesoMensajes.ObtenerTraduccion("ImportandoDatos"));
                new Registers(conexion).TratarFicheroDatos(cultura, 0, 0, 0, 0, rutaFichero, REGISTROS_RMS, inicioLinea);
                // Reached only on success. If the import throws, this line is skipped, so the
                // catch hides the wait indicator itself.
                frmEspera.OcultarReloj();
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("FicheroImportado"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                frmEspera.OcultarReloj();
                Log.EscribirError(ex.StackTrace, ex.Message);
                // The exception's own message is shown to the user, and the stack trace is written
                // to the log first.
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on both success and failure, so the connection opened above is closed in
                // every case.
                conexion.Close();
            }
        }
    }
}
