/*
 * Reads and sets the "cnnString" connection string through ConfigurationManager. Guardar writes
 * the current settings to the executable's configuration file: it copies each in-memory
 * appSettings value onto the same key in the file, replaces all stored connection strings with
 * that single entry, and saves.
 */
using System;
using System.Configuration;

namespace SyvaDex
{
	/// <summary>
	/// Clase que gestiona la configuración de la aplicación.
	/// </summary>
	public static class Configuracion
	{
		/// <summary>
		/// Cadena de conexión con la BBDD.
		/// </summary>
		public static String CadenaConexion
		{
			get
			{
				return ConfigurationManager.ConnectionStrings["cnnString"].ConnectionString;
			}

			set
			{
				ConfigurationManager.ConnectionStrings["cnnString"].ConnectionString = value;
			}
		}


		public static void Guardar()
		{
			// Opens the configuration of the running executable, not a per-user file.
			Configuration _config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			ConnectionStringSettings connectionString;

			foreach (String key in ConfigurationManager.AppSettings.Keys)
			{
				_config.AppSettings.Settings[key].Value = ConfigurationManager.AppSettings[key];
			}

			// Clearing first leaves "cnnString" as the only connection string in the saved file.
			_config.ConnectionStrings.ConnectionStrings.Clear();
			   
			//Creamos la nueva cadena de conexión
			connectionString = new ConnectionStringSettings("cnnString", CadenaConexion.ToString());
				
			_config.ConnectionStrings.ConnectionStrings.Add(connectionString);

			//Guardamos los cambios en el archivo.
			_config.Save(ConfigurationSaveMode.Full);
		}
	}
}
