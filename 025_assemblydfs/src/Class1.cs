/*
 * Registers component libraries and their culture resource folders in the global assembly cache by
 * running gacutil.exe from the program folder, and tracks which component version is installed in
 * an XML file beside the program. Main registers the MySQL connector and the EULA library, then
 * compares the version stored in the XML file with a three-digit number built from this assembly's
 * version. If there is no XML file, it registers every library. Otherwise it runs one Changes step
 * for each version in between. The shared registradasDlls flag decides whether the new version is
 * written back, and every step is appended to a log file.
 */
using System;
using System.Windows.Forms;
using System.Reflection.Emit;
using System.Reflection;
using System.Text;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Xml.Serialization;
using ManagementLicenses;

namespace assemblydfs
{
	/// <summary>
	/// One method per version step. Each registers only the files that step added, and Main calls
	/// the steps in ascending order.
	/// </summary>
	public static class Changes
	{
		internal static void Changes_105_to_106(string pathPrograma)
		{
			string nombre = "DevExpress.XtraGrid.v10.1.resources.dll";
			Program.RegistrarEnGAC(pathPrograma + @"\", pathPrograma + @"\he-IL\" + nombre, true);
		}
		internal static void Changes_106_to_107(string pathPrograma)
		{
			// Looks only at immediate subfolders, and registers every file in a subfolder whose
			// name IdiomaNuevo107 accepts.
			foreach (string pathsub in Directory.GetDirectories(pathPrograma)) {
				if (IdiomaNuevo107(pathsub)) {
					foreach (string file in Directory.GetFiles(pathsub)) {
						Program.RegistrarEnGAC(pathPrograma + @"\", file, true);
					}
				}
			}
		}
		internal static void Changes_107_to_108(string pathPrograma)
		{
			foreach (string pathsub in Directory.GetDirectories(pathPrograma)) {
				if (IdiomaNuevoValrorex(pathsub)) {
					foreach (string file in Directory.GetFiles(pathsub)) {
						Program.RegistrarEnGAC(pathPrograma + @"\", file, true);
					}
				}
			}
		}
		internal static void Changes_108_to_109(string pathPrograma)
		{
			RegistraDllEIdiomas(pathPrograma, "DevExpress.Tutorials.v10.1.dll");
			RegistraDllEIdiomas(pathPrograma, "DevExpress.XtraEditors.v10.1.Design.dll");
		}
		internal static void Changes_109_to_110(string pathPrograma)
		{
			ProcesarDevEx18(pathPrograma);
		}
		/// <summary>
		/// Registers any file in the folder or its immediate subfolders whose full path contains
		/// "18.1". A subfolder whose own name contains "18.1" therefore has all its files sent for
		/// registration.
		/// </summary>
		internal static void ProcesarDevEx18(string _path)
		{
			string[] rutaDirs = Directory.GetDirectories(_path);

			foreach (string file in Directory.GetFiles(_path))
			{
				if (file.Contains("18.1"))
				{
					Program.RegistrarEnGAC(_path + @"\", file, true);
				}
			}
            foreach (string pathsub in rutaDirs)
            {
                foreach (string file in Directory.GetFiles(pathsub))
                {
                    if (file.Contains("18.1"))
                    {
                        Program.RegistrarEnGAC(_path + @"\", file, true);
                    }
                }
            }

		}
		/// <summary>
		/// An empty nombreDll registers every file in the program folder and in each immediate
		/// subfolder, which is the first-install case. A name such as
		/// "DevExpress.Tutorials.v10.1.dll" registers only files with that name, compared
		/// case-insensitively, both in the root and in each culture folder. Deeper folders are
		/// never visited.
		/// </summary>
		internal static void RegistraDllEIdiomas(string pathPrograma, string nombreDll)
		{
			string[] rutaFicheros;
			string[] rutaDirs;
			
			//Files
			rutaFicheros = (string[])Directory.GetFiles(pathPrograma);
			// Reassigned for every file before it is read, so no earlier file's result carries
			// over.
			bool registrar = false;
			foreach (string file in rutaFicheros)
			{
				if (string.IsNullOrEmpty(nombreDll))
				{
					registrar = true;
				}
				else if (new System.IO.FileInfo(file).Name.ToLower().Equals(nombreDll.ToLower()))
				{
					registrar = true;
				}
				else
				{
					registrar = false;
				}

				if (registrar)
				{
                    Program.RegistrarEnGAC(pathPrograma + @"\", file, true);
				}
			}
			
			//Idiomas
			rutaDirs = (string[])Directory.GetDirectories(pathPrograma);
			foreach (string pathsub in rutaDirs)
			{
				foreach (string file in Directory.GetFiles(pathsub))
				{
					if (string.IsNullOrEmpty(nombreDll))
					{
						registrar = true;
					}
					else if (new System.IO.FileInfo(file).Name.ToLower().Equals(nombreDll.ToLower()))
					{
						registrar = true;
					}
					else
					{
						registrar = false;
					}

					if (registrar)
					{
						Program.RegistrarEnGAC(pathPrograma + @"\", file, true);
					}
				}
			}
		}
		/// <summary>
		/// True when the folder's final segment is one of the listed culture names, compared
		/// case-insensitively. The leading backslash makes "\ca" match a folder named exactly "ca",
		/// not one that merely ends in "ca".
		/// </summary>
		private static bool IdiomaNuevo107(string pathsub)
		{
			bool resultado = false;
			if (pathsub.ToLower().EndsWith(@"\ca") ||
				pathsub.ToLower().EndsWith(@"\fi-fi") ||
				pathsub.ToLower().EndsWith(@"\hr"))
			{
				resultado = true;
			}
			else if (pathsub.ToLower().EndsWith(@"\is-is") ||
					 pathsub.ToLower().EndsWith(@"\ja") ||
					 pathsub.ToLower().EndsWith(@"\ko"))
			{
				resultado = true;
			}
			else if (pathsub.ToLower().EndsWith(@"\mk") ||
					 pathsub.ToLower().EndsWith(@"\no") ||
					 pathsub.ToLower().EndsWith(@"\pl"))
			{
				resultado = true;
			}
			else if (pathsub.ToLower().EndsWith(@"\sl") ||
					 pathsub.ToLower().EndsWith(@"\sr-cyrl-cs") ||
					 pathsub.ToLower().EndsWith(@"\sr-latn-cs"))
			{
				resultado = true;
			}
			else if (pathsub.ToLower().EndsWith(@"\sv") ||
					 pathsub.ToLower().EndsWith(@"\tr-tr") ||
					 pathsub.ToLower().EndsWith(@"\vi"))
			{
				resultado = true;
			}
			else if (pathsub.ToLower().EndsWith(@"\zh-cht") ||
					 pathsub.ToLower().EndsWith(@"\zh-cn"))
			{
				resultado = true;
			}
			return resultado;
		}
		private static bool IdiomaNuevoValrorex(string pathsub)
		{
			bool resultado = false;
			if (pathsub.ToLower().EndsWith(@"\it-ch"))
			{
				resultado = true;
			}
			return resultado;
		}
	}
	internal static class Program
	{
		/// <summary>
		/// Wraps paths in quotes for the gacutil arguments so that folders containing spaces stay a
		/// single argument.
		/// </summary>
		internal static string comillas = "\"";
		public static string fileConfigVersion = @"\DevExpress.xml";
		public static string fileLogs = @"\LogAssembly.log";
		/// <summary>
		/// Set true after any gacutil run completes, including the MySQL and EULA calls at the
		/// start of Main, unless an install has exited with an error code earlier in this run,
		/// and set false when a run throws. Main writes the XML version only while it is true.
		/// </summary>
		public static bool registradasDlls = false;
		private static bool huboFallo = false;
		/// <summary>
		/// Three-digit number from GetVersionPrograma, compared with the number stored in the XML
		/// file.
		/// </summary>
		private static int versionPrograma = 0;
		private static int versionDevExpress = 0;
		private static string pathPrograma = "";
		/// <summary>
		/// Point d'entrée principal de l'application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			try
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				string tipoMaquinaUpdate = "0"; //0->WIN32, 1->WIN64
				// The first command-line argument after the executable name is passed unchanged to
				// the license module; with no argument "0" is used.
				if (Environment.GetCommandLineArgs().Length > 1)
				{
					tipoMaquinaUpdate = Environment.GetCommandLineArgs()[1];
				}
				//Licenses
				ModuleAccess.PrimeraInstalacion(tipoMaquinaUpdate);
				ModuleAccess.BorrarClavesAntiguas();

				pathPrograma = Application.StartupPath; //Lugar donde iran dll, icos, recursos

				//Mysql Connector
				string pathMysqlConnector = ObtenerRutaMySQLConnector();
				if (!String.IsNullOrEmpty(pathMysqlConnector))
				{
					// Appends the rest of the path directly to the registry Location value, so
					// that value must end with a backslash.
					Program.RegistrarEnGAC(pathPrograma + @"\", pathMysqlConnector + @"bin\.net 2.0\MySql.Data.dll", true);
				}
				//End Mysql Connector

				//EULA
				FileInfo fi = new FileInfo(pathPrograma + @"\EULA2003.dll");
				if (fi.Exists)
				{
					// Passing false uninstalls by the assembly name "EULA2003". In the upgrade
					// branch the file is registered again further down.
					RegistrarEnGAC(pathPrograma + @"\", "EULA2003", false);
				}
				//EULA
				string pathFile = pathPrograma + fileConfigVersion;
				versionPrograma = GetVersionPrograma();
				if (File.Exists(pathFile))
				{
					//Update
					GuardaLog("Upgrade DevExpress in " + pathPrograma);

					versionDevExpress = GetVersionXml(pathFile);
					// Nothing runs when the stored version is equal to or newer than the
					// program's.
					if (versionDevExpress < versionPrograma)
					{
						// Runs each step from the stored version up to one below the program
						// version. For example, stored 107 and program 110 give cont = 107, 108,
						// 109, which calls Changes_107_to_108, Changes_108_to_109 and
						// Changes_109_to_110. Values without a case do nothing.
						for (int cont = versionDevExpress; cont < versionPrograma; cont++) //Comprueba versiones desde la antigua a la nueva
						{
							switch (cont)
							{
								case 105: Changes.Changes_105_to_106(pathPrograma); break;
								case 106: Changes.Changes_106_to_107(pathPrograma); break;
								case 107: Changes.Changes_107_to_108(pathPrograma); break;
								case 108: Changes.Changes_108_to_109(pathPrograma); break;
								case 109: Changes.Changes_109_to_110(pathPrograma); break; //Ficheros DevExpress 18.1
							}
						}

						if (registradasDlls)
						{
							GuardaFicheroXml(pathFile, versionPrograma); //Actualizar
						}
					}
					if (fi.Exists)
					{
						RegistrarEnGAC(pathPrograma + @"\", pathPrograma + @"\EULA2003.dll", true);
					}
				}
				else
				{
					//Install
					GuardaLog("Install DevExpress in " + pathPrograma);

					// A first install has no XML file, so every root library and every culture
					// folder file is registered.
					Changes.RegistraDllEIdiomas(pathPrograma, string.Empty);//dlls raiz y idiomas
					if (registradasDlls)
					{
						GuardaFicheroXml(pathFile, versionPrograma); //Nuevo
					}
				}
			}
			catch (Exception ex)
			{
				// Logs the error and rethrows it, so the failure still ends the process.
				GuardaLog("Error: " + ex.Message);
				throw ex;
			}
		}	
		
		/// <summary>
		/// Checks the native registry view first and the WOW6432Node view second, then appends
		/// "bin\" when a location was found.
		/// </summary>
		private static string ObtenerRutaBinMySQL()
		{
			string rutaBinMysql = string.Empty;
			//1º 32 bits
			Microsoft.Win32.RegistryKey registroWow6432 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\MySQL AB\MySQL Server 5.0\");
			if (registroWow6432 != null)
			{
				rutaBinMysql = registroWow6432.GetValue("Location").ToString();
			}
			else
			{
				//2º No es 32 bits
				registroWow6432 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432node\MySQL AB\MySQL Server 5.0\");
				if (registroWow6432 != null)
				{
					rutaBinMysql = registroWow6432.GetValue("Location").ToString();
				}
			}
			if (!String.IsNullOrEmpty(rutaBinMysql))
			{
				rutaBinMysql += @"bin\";
			}
			return rutaBinMysql;
		}
		/// <summary>
		/// Same two-view lookup for the connector's install folder. Returns an empty string when
		/// neither key exists, and Main then skips the connector.
		/// </summary>
		private static string ObtenerRutaMySQLConnector()
		{
			string rutaMysqlConnector = string.Empty;
			//1º 32 bits
			Microsoft.Win32.RegistryKey registroWow6432 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\MySQL AB\MySQL Connector/Net 1.0.7\");
			if (registroWow6432 != null)
			{
				rutaMysqlConnector = registroWow6432.GetValue("Location").ToString();
				registroWow6432.Close();
			}
			else
			{
				//2º No es 32 bits
				registroWow6432 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432node\MySQL AB\MySQL Connector/Net 1.0.7\");
				if (registroWow6432 != null)
				{
					rutaMysqlConnector = registroWow6432.GetValue("Location").ToString();
					registroWow6432.Close();
				}
			}
			return rutaMysqlConnector;
		}
		private static string ObtenerPathInstalado()
		{
			string rutaInstalada = string.Empty;
			Microsoft.Win32.RegistryKey registroKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\LANLAREL\");
			if (registroKey != null)
			{
				rutaInstalada = registroKey.GetValue("Location").ToString();
			}
			return rutaInstalada;
		}
		/// <summary>
		/// Opens, appends one line to and closes the log file on every call. Each line holds the
		/// date, the time with microseconds and the message, separated by "| ". Any exception is
		/// swallowed, so logging never interrupts the install.
		/// </summary>
		public static void GuardaLog(string sMensaje)
		{
			try
			{
				System.DateTime dt = System.DateTime.Now;
				sMensaje = dt.ToString("dd/MM/yyyy") + "| " + dt.ToString("HH:mm:ss.ffffff") + "| " + sMensaje;
				StreamWriter sw = new StreamWriter(pathPrograma + @"\logAssemby.log", true, System.Text.Encoding.UTF8);
				sw.AutoFlush = true;
				sw.WriteLine(sMensaje);
				sw.Close();
				sw.Dispose();
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// With registra true, only files whose extension is exactly lowercase ".dll" and that
		/// exist are installed with /if. Three excluded names and any other file type are skipped
		/// silently, and a missing file is only logged. With registra false, RutaDll is passed to
		/// /uf as an assembly name.
		/// </summary>
		internal static void RegistrarEnGAC(string sRutaGacUtil, string RutaDll, bool registra)
		{
			bool Continua = true;

			string Accion = string.Empty;
			string arg = string.Empty;
			FileInfo fi = null;
			if (registra)
			{
				fi = new FileInfo(RutaDll);
				if (fi.Extension.Equals(".dll") && (!fi.Name.ToLower().Equals("company.dll") && !fi.Name.ToLower().Equals("dibalcrypt.dll") && !fi.Name.ToLower().Equals("registrycomponent.dll")))
				{
	                if (fi.Exists)
					{
						Accion = "register";
						arg = "/if " + comillas + RutaDll + comillas;
					}
					else
					{
						Continua = false;					
						GuardaLog("I can't find the file " + RutaDll);
					}
				}
				else
				{
					Continua = false;
				}
			}
			else
			{
				Accion = "unregister";
				arg = "/uf " + comillas + RutaDll + comillas;
			}
			if (Continua)
			{
				try
				{
					//Actualizar ficheros
					Process p = Process.Start(
						new ProcessStartInfo
						{
							FileName = sRutaGacUtil + "gacutil.exe",
							Arguments = arg,
							WorkingDirectory = sRutaGacUtil.TrimEnd('\\'), // sin la barra final, que Mono no acepta
							//Process will write error information to this pipe.
							RedirectStandardError = true,
							//Redirect standard errors to the stream (p.StandardError)
							RedirectStandardOutput = true,
							//Redirect standard output stream (p.StandardOutput)  
							UseShellExecute = false,
							//Required to create no window
							CreateNoWindow = true,
							ErrorDialog = true
						}
					);
					// Waits for gacutil to exit before logging, so each library is handled one at
					// a time in call order.
					p.WaitForExit();
					StreamReader output = p.StandardOutput;
					if (p.ExitCode != 0)
					{
						if (registra)
						{
							huboFallo = true;
						}
						GuardaLog("Failed to " + Accion + " " + RutaDll + ". Exit code: " + p.ExitCode);
					}
					else if (fi != null)
					{
						Console.Write("Success " + Accion + " " + fi.Directory.Name + @"\" + fi.Name.ToString() + "\n");
						GuardaLog("Success " + Accion + " " + fi.Directory.Name + @"\" + fi.Name.ToString());
					}
					else
					{
						Console.Write("Success " + Accion + " " + RutaDll + "\n");
						GuardaLog("Success " + Accion + " " + RutaDll);
					}
					registradasDlls = !huboFallo;

					string oOutBuilder = output.ReadToEnd();
					p.Close();
					p.Dispose();
				}
				catch (System.ComponentModel.Win32Exception ex)
				{
					registradasDlls = false;
					GuardaLog("Failed to " + Accion + " " + RutaDll + ". Error: " + ex.Message);
					throw ex;
				}
				catch (Exception ex)
				{
					registradasDlls = false;
					GuardaLog("Failed to " + Accion + " " + RutaDll + ". Error: " + ex.Message);
					throw ex;
				}
			}
		}
		private static int GetVersionPrograma()
		{
			int versionPro = 0;
			int.TryParse(Convert.ToString(Assembly.GetExecutingAssembly().GetName().Version).Replace(".", string.Empty).Substring(0, 3), out versionPro);
			return versionPro;
		}
		private static int GetVersionXml(string fileVersion)
		{
			// int.TryParse writes 0 when parsing fails, so a non-numeric stored version becomes 0.
			// The upgrade loop then runs every step from 105 to 109.
			int versiondbnode = -1;
			FileConfig dataOldFile = new FileConfig();
			// Cargar returns null only when the file is missing, and Main calls this method only
			// after checking that the file exists.
			dataOldFile = FileConfig.Cargar(fileVersion);
			int.TryParse(dataOldFile.dataConfiguracion.version, out versiondbnode);
			return versiondbnode;
		}
		private static void GuardaFicheroXml(string fileVersion, int versionPrograma)
		{
			FileConfig dataNewFile = new FileConfig();
			dataNewFile.dataConfiguracion.version = Convert.ToString(versionPrograma);
			dataNewFile.Guardar(fileVersion);
			GuardaLog("Version " + versionPrograma);
		}
	}

	/// <summary>
	/// Serialized as a FileConfig root element whose dataConfiguracion child holds the version
	/// text.
	/// </summary>
	[XmlRootAttribute(ElementName="FileConfig", IsNullable=false)]
	public class FileConfig
	{
		public DataConfig dataConfiguracion = new DataConfig();

		public static FileConfig Cargar(String rutaXml)
		{
			if (!File.Exists(rutaXml))
			{
				return null;
			}
			XmlSerializer xs = new XmlSerializer(typeof(FileConfig));
			// The reader is closed manually after deserializing.
			TextReader rs = new StreamReader(rutaXml);
			FileConfig data = (FileConfig)xs.Deserialize(rs);
			rs.Close();
			return data;
		}
		public void Guardar(String rutaXml)
		{
			XmlSerializer xs = new XmlSerializer(typeof(FileConfig));
			// Replaces any existing file with the newly serialized content.
			TextWriter ts = new StreamWriter(rutaXml);
			xs.Serialize(ts, this);
			ts.Close();
		}
	}
	/// <summary>
	/// Clase-DataConfig.
	/// </summary>
	[XmlTypeAttribute()]
	public class DataConfig
	{
		public string version;
	}
	public class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		public Form1()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "Form1";
		}
	}
}
