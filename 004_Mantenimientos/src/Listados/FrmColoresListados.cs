/*
 * Lets the user edit six colours held by a ColoresListados object passed in by the caller. The
 * constructor copies that object's colours into six swatch panels and three preview panels. Each
 * swatch click opens the shared colour dialog and writes the pick into the swatch, the object and
 * the matching preview at once. Accept persists the object through Guardar and returns OK, while
 * Cancel returns Cancel without writing anything to disk.
 */
using System;
using System.Windows.Forms;
using GarbeLor;

namespace Mantenimientos.Listados 
{
	public partial class FrmColoresListados : GarbeLor.OtherControls.Form
	{
		/// <summary>
		/// Holds the caller's instance rather than a copy, so every pick changes that instance and
		/// the caller sees the new colours even before Guardar runs.
		/// </summary>
		private ColoresListados coloresListados;

		public FrmColoresListados(ColoresListados coloresListados_)
        {
            // Must run first, because the assignments below set properties on panels it creates.
            this.InitializeComponent();

            this.coloresListados = coloresListados_;
            this.pnlSumatorioTotal.BackColor = coloresListados.ColorTotales;
			this.pnlSumatorioParcial.BackColor = coloresListados.ColorParciales;
			this.pnlSumatorioSubtotal.BackColor = coloresListados.ColorSubTotales;
            this.pnlSumatorioTotal2.BackColor    = coloresListados.ColorTotales2;
			this.pnlSumatorioParcial2.BackColor  = coloresListados.ColorParciales2;
			this.pnlSumatorioSubtotal2.BackColor = coloresListados.ColorSubTotales2;
            // Each preview panel takes the primary colour as BackColor and the secondary as
            // BackColor2, so one panel shows both colours of a row type together.
            pnlResultTotal.Appearance.BackColor    = coloresListados.ColorTotales;
			pnlResultTotal.Appearance.BackColor2   = coloresListados.ColorTotales2;
			pnlResultSubTotal.Appearance.BackColor = coloresListados.ColorSubTotales;
			pnlResultSubTotal.Appearance.BackColor2= coloresListados.ColorSubTotales2;
			pnlResultParcial.Appearance.BackColor  = coloresListados.ColorParciales;
			pnlResultParcial.Appearance.BackColor2 = coloresListados.ColorParciales2;

		}

		/// <summary>
		/// One handler serves all six swatches, and the sender's Name picks the colour to change. A
		/// swatch whose Name matches no case is left as it was.
		/// </summary>
		private void Colorpanel_Click(object sender, System.EventArgs e)
		{
            // Optional click sound, played at the configured frequency in hertz for 80
            // milliseconds.
            if (Globales.Config.PitidosAplicacion) Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
            // The same dialog is reused, so it opens on the last colour chosen rather than on the
            // clicked swatch's colour. Cancelling it changes nothing.
            if (DialogResult.OK == colorDialogListados.ShowDialog(this))
			{	
				string nombrePanel = ((Panel)sender).Name;
				switch (nombrePanel)
				{
					case "pnlSumatorioTotal":
						pnlSumatorioTotal.BackColor = colorDialogListados.Color;
						coloresListados.ColorTotales = colorDialogListados.Color;
						pnlResultTotal.Appearance.BackColor  = colorDialogListados.Color;
						break;
					case "pnlSumatorioSubtotal":
						pnlSumatorioSubtotal.BackColor = colorDialogListados.Color;
						coloresListados.ColorSubTotales = colorDialogListados.Color;
						pnlResultSubTotal.Appearance.BackColor = colorDialogListados.Color;
						break;
					case "pnlSumatorioParcial":
						pnlSumatorioParcial.BackColor = colorDialogListados.Color;
						coloresListados.ColorParciales = colorDialogListados.Color;
						pnlResultParcial.Appearance.BackColor = colorDialogListados.Color;
						break;
					case "pnlSumatorioTotal2":
						pnlSumatorioTotal2.BackColor = colorDialogListados.Color;
						coloresListados.ColorTotales2 = colorDialogListados.Color;
						pnlResultTotal.Appearance.BackColor2 = colorDialogListados.Color;
						break;
					case "pnlSumatorioSubtotal2":
						pnlSumatorioSubtotal2.BackColor = colorDialogListados.Color;
						coloresListados.ColorSubTotales2 = colorDialogListados.Color;
						pnlResultSubTotal.Appearance.BackColor2 = colorDialogListados.Color;
						break;
					case "pnlSumatorioParcial2":
						pnlSumatorioParcial2.BackColor = colorDialogListados.Color;
						coloresListados.ColorParciales2 = colorDialogListados.Color;
						pnlResultParcial.Appearance.BackColor2 = colorDialogListados.Color;
						break;
				}
			}
		}

		private void bCancelar_Click(object sender, System.EventArgs e)
		{
            if (Globales.Config.PitidosAplicacion) Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
            // Only closes the form. Colours already picked stay in the shared object but are not
            // written to the file.
            DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnAceptar_Click(object sender, System.EventArgs e)
		{
            if (Globales.Config.PitidosAplicacion) Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
            // Writes the XML file before the dialog closes. An exception from saving skips the
            // DialogResult assignment and Close.
            this.coloresListados.Guardar();
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Método que se invoca en el evento "Load" del "frmColoresListados", para inicializar los distintos "Labels" con sus textos correspondientes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmColoresListados_Load(object sender, System.EventArgs e)
		{
			// Textos
			lblColoresTitulo.Text     = AccesoMensajes.ObtenerTraduccion("frmColoresListadoslblColoresTitulo");
			// These labels take their text from translation keys at load time, replacing the
			// designer texts.
			lblColorTotalFooter.Text  = AccesoMensajes.ObtenerTraduccion("ColorSumatorioTotal");
			lblColorsubFooter.Text    = AccesoMensajes.ObtenerTraduccion("ColorSumatorioSubtotal");
			lblColorparcFooter.Text   = AccesoMensajes.ObtenerTraduccion("ColorSumatorioParcial");
		}
	}
}
