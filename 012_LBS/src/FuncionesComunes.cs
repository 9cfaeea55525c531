/*
 * Static helpers shared by the forms: zero and space padding, switching the thread culture, and
 * checks on scale settings typed by the user. The Is... checks other than IsNumeric and IsValidIP
 * show a localized warning through CustomMessageBox before returning false, so callers only test
 * the result. IsValidIpDirection turns the codes of IsValidIP into that warning, and IsValidPort
 * and IsValidGroup build on IsNumeric. A KeyPress handler filters out non-digit keys, and
 * MoverFormulario drags a borderless form through two user32 calls.
 */
#region Using

using System;
using GarbeLor;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Imaging;

using LBS.Traducciones;

#endregion

namespace LBS
{
	public class FuncionesComunes
	{
		#region IP

		/// <summary>
		/// Result of IsValidIP: a wrong part count gives OctOutOfRange, a part that is not an
		/// integer gives StringInvalid, and a part outside 0-255 gives OutOfRange.
		/// </summary>
		public enum IPValidationCodes
		{
			Valid,
			OutOfRange,
			StringInvalid,
			OctOutOfRange
		}

		#endregion //  IP

        #region FuncionesLibreriasWindows
        //DLLs para arrastrar un formulario sin bordes, sobre el que no se puede arrastrar
        const int WM_SYSCOMMAND = 0x0112;
        const int MOUSE_MOVE = 0xF012;
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        #endregion //-------------------------------------------------------------------------

		#region funciones que formatean texto o numeros

		/// <summary>
		/// Zero-pads to at least NDigitos digits without truncating: 7 with 3 gives "007", and 1234
		/// with 3 gives "1234".
		/// </summary>
		public static string FormateaNumero(int numero, int NDigitos)
		{
			string formato = new string('0', NDigitos);
			return numero.ToString(formato);
		}


		/// <summary>
		/// Space-pads on the right, so "ab" with 4 gives "ab  ". A texto longer than NDigitos makes
		/// the space count negative, and the string constructor throws.
		/// </summary>
		public static string FormateaTexto(string texto, int NDigitos)
		{
			int NEspacios = NDigitos - texto.Length;
			string espacios = new string(' ', NEspacios);
			return (texto + espacios);
		}
		#endregion


		#region Establecer cultura

		/// <summary>
		/// For any culture name containing "ar", it also builds a fresh culture with a Gregorian
		/// calendar and sets it as both the formatting and the UI culture. All exceptions are
		/// swallowed, so a failing step leaves whatever was already set.
		/// </summary>
		public static void SetUICulture(CultureInfo cultura)
		{
			try
			{
				if (cultura != Thread.CurrentThread.CurrentUICulture)
				{
					Thread.CurrentThread.CurrentUICulture = cultura;
				}

				// now fix up the calender as thats one thing i don't like
				// about the way .net performs these tasks
				if (cultura.Name.Contains("ar"))
				{
					System.Globalization.CultureInfo c = new CultureInfo(cultura.Name);
					c.DateTimeFormat.Calendar = new System.Globalization.GregorianCalendar();
					Thread.CurrentThread.CurrentCulture = c;
					Thread.CurrentThread.CurrentUICulture = c;
				}
			}
			catch
			{
			}
		}
		#endregion

		#region IP


		/// <summary>
		/// Valid for text that parses as an int below 100: "5" passes, while "100" and "abc" fail.
		/// Empty text fails before parsing, and null fails the parse.
		/// </summary>
		public static bool IsMasterDirection(string valor)
		{
			bool valido = true;
			int IP = 0;
			if (Convert.ToString(valor) == string.Empty)
			{
				valido = false;
			}
			if (valido && !int.TryParse(valor, out IP))
			{
				valido = false;
			}
			if (valido && IP >= 100)
			{
				valido = false;
			}
			if (!valido)
			{
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("DireccionMaestraNoValida"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return valido;
		}


		public static bool IsValidIpDirection(string texto)
		{
			bool valido = false;
			// Any casing of "localhost" passes without IP checks; a null texto throws here.
			if (texto.ToLower() == "localhost")
			{
				valido = true;
			}
			else
			{
				switch (IsValidIP(texto))
				{
					case IPValidationCodes.Valid:
						valido = true;
						break;
					case IPValidationCodes.OutOfRange: {
						CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("DireccionNoValida"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;
					}
					case IPValidationCodes.StringInvalid: {
						CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("DireccionNoValida"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;
					}
					case IPValidationCodes.OctOutOfRange: {
						CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("DireccionNoValida"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						break;
					}
				}
			}
			return valido;
		}


		public static IPValidationCodes IsValidIP(string ip)
		{
			string[] splitValues = ip.Split('.');
			if (splitValues.Length != 4)
			{
				return IPValidationCodes.OctOutOfRange;
			}
			int[] arr = new int[4];
			if (splitValues.Length == 4)
			{
				for (int i = 0; i <= 3; i++)
				{
					try
					{
						arr[i] = int.Parse(splitValues[i]);
					}
					catch
					{
						return IPValidationCodes.StringInvalid;
					}
				}
				for (int i = 0; i <= 3; i++)
				{
					if (arr[i] < 0 | arr[i] > 255)
					{
						return IPValidationCodes.OutOfRange;
					}
				}
			}
			return IPValidationCodes.Valid;
		}


		public static bool IsValidPort(string texto)
		{
			bool valido = false;
			int puerto = 0;
			if (IsNumeric(texto) && int.TryParse(texto, out puerto) && puerto >= 0 && puerto <= 65535)
			{
				valido = true;
			} else {
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("PortInvalid"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
			}
			return valido;
		}


		/// <summary>
		/// Passes when the text parses as a number and its int value is 0 to 99: "42" passes, while
		/// "100" and "-1" fail.
		/// </summary>
		public static bool IsValidGroup(string texto)
		{
			bool valido = false;
			if (IsNumeric(texto))
			{
				int grupo = 0;
				bool esEntero = int.TryParse(texto, out grupo);
				if (esEntero && grupo >= 0 && grupo < 100)
				{
					valido = true;
				}
			}
			if (!valido)
			{
                CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("GroupInvalid"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"));
			}
			return valido;
		}


		public static bool IsNumeric(string valor)
		{
			bool respuesta = true;
			long numeroLargo = 0;
			if (!long.TryParse(valor, out numeroLargo))
			{
				respuesta = false;
			}
			return respuesta;
		}
		#endregion

		#region Eventos comunes

		/// <summary>
		/// Backspace and single digit keys go through; any other character becomes '\0', so the
		/// TextBox or TextEdit ignores it. Senders of other types are left untouched.
		/// </summary>
		public static void ctrlNumerico_KeyPress(Object sender, KeyPressEventArgs e)
		{
			if (sender is TextBox)
			{
				TextBox ctrl = (TextBox)sender;
				if (e.KeyChar != Convert.ToChar(Keys.Back))
				{
					int valor = 0;
					if (!int.TryParse(Convert.ToString(e.KeyChar), out valor))
					{
						e.KeyChar = '\0';
						//evita que el caracter legue al control
					}
				}
			}
			else if (sender is DevExpress.XtraEditors.TextEdit)
			{
				DevExpress.XtraEditors.TextEdit ctrl = (DevExpress.XtraEditors.TextEdit)sender;

				if (e.KeyChar != Convert.ToChar(Keys.Back))
				{
					int valor = 0;
					if (!int.TryParse(Convert.ToString(e.KeyChar), out valor))
					{
						e.KeyChar = '\0';
						//evita que el caracter legue al control
					}
				}
			}
		}

		#endregion

	    /// <summary>
	    /// Releasing the mouse capture first lets the WM_SYSCOMMAND message hand the drag of the
	    /// window at handle over to Windows.
	    /// </summary>
	    public static void MoverFormulario(IntPtr handle)
	    {
	        ReleaseCapture();
	        SendMessage(handle, WM_SYSCOMMAND, MOUSE_MOVE, 0);
        }
    }
}
