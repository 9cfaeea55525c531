/*
 * Toma una foto con una cámara para usarla como fondo. Al abrirse busca las cámaras (dispositivos
 * de captura de vídeo); sin ninguna se cierra con Abort, y quien la abrió avisa de que no hay
 * cámara conectada. Con cámaras deja elegir una en FrmSelectCamera (si no se elige ninguna se
 * cierra con Cancel), muestra su imagen, "Tomar foto" captura un fotograma y "Guardar imagen" lo
 * guarda (por defecto en la carpeta de fondos del visor actual); FileName es la ruta guardada y el
 * formulario se cierra con OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DShowNET.Device;

namespace ColorAdvertisingDesigner
{
    public class FrmCamera : DevExpress.XtraEditors.XtraForm
    {
        private readonly PictureBox pbFoto = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.Black };
        private readonly FlowLayoutPanel pnlBotones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
        private readonly Button btnTomarFoto = new Button { AutoSize = true };
        private readonly Button btnGuardar = new Button { AutoSize = true, Enabled = false };
        private DsDevice camara;

        public FrmCamera()
        {
            Text = Traducciones.MensajesCDA.TomarFoto;
            ClientSize = new Size(480, 400);
            StartPosition = FormStartPosition.CenterParent;
            btnTomarFoto.Text = Traducciones.MensajesCDA.TomarFoto;
            btnGuardar.Text = Traducciones.MensajesCDA.GuardarImagen;
            btnTomarFoto.Click += (s, e) => TomarFoto();
            btnGuardar.Click += (s, e) => PedirFicheroYGuardar();
            pnlBotones.Controls.Add(btnGuardar);
            pnlBotones.Controls.Add(btnTomarFoto);
            Controls.Add(pbFoto);
            Controls.Add(pnlBotones);
            Load += FrmCamera_Load;
        }

        /// <summary>Ruta de la foto guardada (vacía hasta guardar).</summary>
        public string FileName { get; private set; } = string.Empty;

        /// <summary>Última foto tomada.</summary>
        public Bitmap Foto => pbFoto.Image as Bitmap;

        private void FrmCamera_Load(object sender, EventArgs e)
        {
            ArrayList camaras;
            if (!DsDev.GetDevicesOfCat(FilterCategory.VideoInputDevice, out camaras))
            {
                DialogResult = DialogResult.Abort;
                return;
            }
            using (FrmSelectCamera frmSeleccion = new FrmSelectCamera(camaras))
            {
                frmSeleccion.ShowDialog(this);
                camara = frmSeleccion.SelectedDevice;
            }
            if (camara == null)
                DialogResult = DialogResult.Cancel;
            else
                TomarFoto();
        }

        /// <summary>Captura un fotograma de la cámara elegida.</summary>
        public void TomarFoto()
        {
            pbFoto.Image = camara.CapturarFotograma();
            btnGuardar.Enabled = true;
        }

        private void PedirFicheroYGuardar()
        {
            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "*.jpg|*.jpg", InitialDirectory = FrmImagen.PathBackgroundImages, FileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg" })
            {
                if (sfd.ShowDialog(this) == DialogResult.OK)
                    Guardar(sfd.FileName);
            }
        }

        /// <summary>Guarda la foto tomada en la ruta y cierra el formulario con OK.</summary>
        public void Guardar(string ruta)
        {
            Foto.Save(ruta, ImageFormat.Jpeg);
            FileName = ruta;
            DialogResult = DialogResult.OK;
        }
    }
}
