/*
 * Holds one user's login data and fills it for General, the only key the enum defines.
 */
using System;
using System.Windows.Forms;

using LBS.Traducciones;

namespace LBS
{
	public class Usuario
	{
		#region PROPIEDADES

		public enum ClaveUsuario
		{
			General = 0
		}

		public ClaveUsuario pClaveUsuario;
		public string pNombreUsuario;
		public string pPassword;
		public int pRecordarPassword;

		private string sVentanaPermisos = string.Empty;
		public string VentanaPermisos
		{
			get
			{
				return this.sVentanaPermisos;
			}
			set
			{
				this.sVentanaPermisos = value;
			}
		}

		#endregion

		#region FUNCIONES

		/// <summary>
		/// Devuelve por parámetro el usuario con el que se ha hecho login
		/// </summary>
		/// <param name="usuarioactual"></param>
		/// <param name="sUsuario"></param>
		public static void CargarDatosUsuario(Usuario usuarioactual, string sUsuario)
		{
			// Matches the name case-insensitively but keeps its original casing in pNombreUsuario,
			// then sets the key and the password hash kept in the appSetting ClaveGeneral. Any other name leaves the object unchanged,
			// and a null name throws.
			string sNomUsu = sUsuario.ToUpper();
			if (sNomUsu == "GENERAL")
			{
				usuarioactual.pNombreUsuario = sUsuario;
				usuarioactual.pClaveUsuario = ClaveUsuario.General;
				usuarioactual.pPassword = System.Configuration.ConfigurationManager.AppSettings["ClaveGeneral"];
			}
		}

		#endregion
	}
}
