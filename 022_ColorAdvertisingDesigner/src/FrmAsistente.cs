/*
 * Asistente para empezar una imagen desde una plantilla: lista las plantillas (.xml) de la carpeta
 * del visor (Templates, Templates12 o Templates15) y, al aceptar, Path es la elegida y el
 * formulario se cierra con OK; sin plantilla elegida Aceptar no hace nada.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComunicacionesBalPC.ComunicacionesL;

namespace ColorAdvertisingDesigner
{
    public class FrmAsistente : DevExpress.XtraEditors.XtraForm
    {
        private readonly ListBox lstPlantillas = new ListBox { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel pnlBotones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        private readonly string carpeta;

        public FrmAsistente(Balanza.TIPO_DISPLAY tipoDisplay)
        {
            carpeta = tipoDisplay == Balanza.TIPO_DISPLAY.TFT12 ? FrmImagen.PATH_TEMPLATES_TFT12
                : tipoDisplay == Balanza.TIPO_DISPLAY.TFT15 ? FrmImagen.PATH_TEMPLATES_TFT15 : FrmImagen.PATH_TEMPLATES;
            Text = Traducciones.MensajesCDA.Asistente;
            ClientSize = new Size(320, 300);
            StartPosition = FormStartPosition.CenterParent;
            Button btnAceptar = new Button { Text = "OK", AutoSize = true };
            Button btnCancelar = new Button { Text = "Cancel", AutoSize = true, DialogResult = DialogResult.Cancel };
            btnAceptar.Click += (s, e) => Aceptar();
            lstPlantillas.DoubleClick += (s, e) => Aceptar();
            pnlBotones.Controls.Add(btnCancelar);
            pnlBotones.Controls.Add(btnAceptar);
            Controls.Add(lstPlantillas);
            Controls.Add(pnlBotones);
            CancelButton = btnCancelar;
            if (Directory.Exists(carpeta))
                lstPlantillas.Items.AddRange(Directory.GetFiles(carpeta, "*.xml").Select(System.IO.Path.GetFileNameWithoutExtension).OrderBy(n => n).ToArray());
        }

        /// <summary>Ruta de la plantilla elegida.</summary>
        public string Path { get; private set; }

        /// <summary>Nombres de las plantillas que se ofrecen.</summary>
        public string[] Plantillas => lstPlantillas.Items.Cast<string>().ToArray();

        /// <summary>Elige la plantilla por su nombre.</summary>
        public void Elegir(string nombre) => lstPlantillas.SelectedItem = nombre;

        private void Aceptar()
        {
            if (lstPlantillas.SelectedItem == null) return;
            Path = System.IO.Path.Combine(carpeta, lstPlantillas.SelectedItem + ".xml");
            DialogResult = DialogResult.OK;
        }
    }
}
