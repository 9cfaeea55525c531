/*
 * Fills designer-created labels when the form is constructed: company details, translated
 * captions, version strings and the database connection settings. Version text comes from two
 * helpers. One reads an installation string from the local-machine registry. The other reads a
 * file's version resource and formats it either as dotted numbers or as digits plus a release
 * letter. GetVersionInfo builds the same letter format from the numeric version parts, and the
 * close button is the only interaction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarbeLor;
using SolmeZo.Properties;

namespace SolmeZo
{
	public partial class frmAcercade : GarbeLor.OtherControls.Form
	{
		/// <summary>
		/// Disposed in the designer half's Dispose when it is not null.
		/// </summary>
		private IContainer components;

		protected Label lblTitulo;

		private Label lblVersion;

		private Label lblDireccion;

		private Button bCancelar;

		private PictureBox picEmpresa;

		private Label lblVComunicaciones;

		private Label lblVPrograma;

		private Label lblVersionComunicaciones;

		private GroupBox gbVersiones;

		private Label lblVersionNucleoComunicaciones;

		private Label lblVNucleoComunicaciones;

		private Label lblVersionInstalacion;

		private Label lblVInstalacion;

		private GroupBox gbBaseDatos;

		private Label lblPuerto;

		private Label lblPuertoEtiqueta;

		private Label lblBaseDatos;

		private Label lblBaseDatosEtiqueta;

		private Label lblServidor;

		private Label lblServidorEtiqueta;

		private Label lblCopyright;

		public frmAcercade()
		{
			InitializeComponent();
			// Company text and logo replace the designer defaults only when the global company
			// record exists; otherwise the built-in values stay.
			if (Globales.company.Existe)
			{
				lblCopyright.Text = Globales.company.CopyRight;
				lblDireccion.Text = Globales.company.Adress;
				picEmpresa.Image = Globales.company.CompanyImage;
			}
			lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("mnuMAcercade");
			gbVersiones.Text = AccesoMensajes.ObtenerTraduccion("Versiones");
			lblVInstalacion.Text = AccesoMensajes.ObtenerTraduccion("versionInstalacion");
			// When this global flag is set, the program label gets a fixed text instead of a
			// translation.
			if (Globales.EsValrorex)
			{
				lblVPrograma.Text = "S61MATE";
			}
			else
			{
				lblVPrograma.Text = AccesoMensajes.ObtenerTraduccion("versionPrograma");
			}
			lblVComunicaciones.Text = AccesoMensajes.ObtenerTraduccion("versionComunicaciones");
			lblVNucleoComunicaciones.Text = AccesoMensajes.ObtenerTraduccion("versionNucleoComunicaciones");
			lblVersionInstalacion.Text = ObtenerVersionInstalacion();
			lblVersion.Text = ObtenerVersion(Application.ExecutablePath, false);
			lblVersionComunicaciones.Text = ObtenerVersion(Application.StartupPath + "\\ComunicacionesBalPC.dll", false);
			// This library's version is parsed in the comma-separated form, so true is passed; the
			// executable and the other library use the dotted form.
			lblVersionNucleoComunicaciones.Text = ObtenerVersion(Application.StartupPath + "\\commL.dll", true);
			gbBaseDatos.Text = AccesoMensajes.ObtenerTraduccion("BaseDeDatos");
			lblServidorEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("Servidor");
			lblPuertoEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("Port");
			lblBaseDatosEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("Basedatos");
			lblServidor.Text = Globales.Config.CadenaConexion.Server;
			lblPuerto.Text = Globales.Config.CadenaConexion.Port.ToString();
			lblBaseDatos.Text = Globales.Config.CadenaConexion.Database;
		}

		/// <summary>
		/// Opens the key under HKLM, reads its Version value and keeps the text from the first "V."
		/// to the end, so "Setup V.2.1" gives "V.2.1". Returns an empty string when the key is
		/// absent or the value is empty.
		/// </summary>
		public static string ObtenerVersionInstalacion()
		{
			string empty = string.Empty;
			Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\DFS\\");
			if (registryKey != null)
			{
				try
				{
					empty = registryKey.GetValue("Version").ToString();
				}
				finally
				{
					registryKey.Close();
				}
			}
			if (!string.IsNullOrEmpty(empty))
			{
				empty = empty.Substring(empty.IndexOf("V."), empty.Length - empty.IndexOf("V."));
			}
			return empty;
		}

		public static string ObtenerVersion(string sRutaDll, bool isCplusplus)
		{
			string fileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(sRutaDll).FileVersion;
			string[] array;
			if (isCplusplus)
			{
				fileVersion = fileVersion.Replace(", ", ",");
				array = fileVersion.Split(',');
			}
			else
			{
				array = fileVersion.Split('.');
			}
			if (isCplusplus)
			{
				fileVersion = "V. " + array[0] + "." + array[1] + "." + array[2] + "." + array[3];
			}
			else
			{
				char[] array2 = new char[26]
				{
					'A',
					'B',
					'C',
					'D',
					'E',
					'F',
					'G',
					'H',
					'I',
					'J',
					'K',
					'L',
					'M',
					'N',
					'O',
					'P',
					'Q',
					'R',
					'S',
					'T',
					'U',
					'V',
					'W',
					'X',
					'Y',
					'Z'
				};
				int num = array2.Length;
				int num2 = Convert.ToInt16(array[3]);
				string text = array[3];
				if (num2 <= num)
				{
					if (num2 == 0)
					{
						text = "?";
					}
					else
					{
						text = Convert.ToString(array2.GetValue(num2 - 1));
					}
				}
				fileVersion = "V. " + array[0] + array[1] + array[2] + "-" + text;
			}
			return fileVersion;
		}

		public static string GetVersionInfo(string mLocation)
		{
			System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(mLocation);
			int fileMajorPart = versionInfo.FileMajorPart;
			int fileMinorPart = versionInfo.FileMinorPart;
			int fileBuildPart = versionInfo.FileBuildPart;
			int filePrivatePart = versionInfo.FilePrivatePart;
			return fileMajorPart.ToString() + fileMinorPart.ToString() + fileBuildPart.ToString() + "-" + ConvierteReleaseNumeroEnLetra(filePrivatePart);
		}

		/// <summary>
		/// Maps 0 to A, 1 to 26 to A to Z (add A's code, subtract one), and anything above 26 to Z.
		/// The byte cast keeps only the low eight bits, so 257 acts as 1.
		/// </summary>
		private static string ConvierteReleaseNumeroEnLetra(int Private)
		{
			byte[] array = new byte[1]
			{
				(byte)Private
			};
			byte b = System.Text.Encoding.Default.GetBytes("A")[0];
			byte b2 = System.Text.Encoding.Default.GetBytes("Z")[0];
			if (array[0] == 0)
			{
				array[0] = b;
			}
			else if (array[0] > b2 - b + 1)
			{
				array[0] = b2;
			}
			else
			{
				array[0]+= b;
				array[0]--;
			}
			return System.Text.Encoding.Default.GetString(array);
		}

		private void bCancelar_Click(object sender, EventArgs e)
		{
			// Beeps for 80 ms at the configured frequency only when application beeps are enabled,
			// then closes the dialog.
			if (Globales.Config.PitidosAplicacion)
			{
				Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
			}
			Close();
		}
	}
}
