/*
 * Holds process-wide state and helpers shared by the export tool's forms: the active company, user
 * and settings objects, the export file names, and routines that translate grid headers and cap
 * text input by encoded byte length. Header translation and the application name both go through
 * AccesoMensajes.ObtenerTraduccion, so its messages must be loadable before Globales is first
 * touched. Usuario fills a profile from one of two known names. ClientConfig and DesignConfig each
 * save their public fields to their own XML file in the Config folder beside the executable.
 * Saving creates the folder if needed, and loading returns a blank instance when the file is
 * absent.
 */
using System;
using System.Data;
using CommonClasses;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace DORROREL
{
	/// <summary>
	/// Variables y Funciones comunes.
	/// </summary>
	public static class Globales
	{
		public static int IdEmpresa;
		public static string NombreEmpresa;
		/// <summary>
		/// Resolved once, at type initialization, from the executable's folder; both settings
		/// classes build their file paths from it.
		/// </summary>
		public static readonly string RUTA_DIRECTORIO_CONFIG = Application.StartupPath + @"\Config";
		public static string DosPuntos = " :";
		/// <summary>
		/// Evaluated during static initialization, so this translation lookup runs the first time
		/// Globales is used.
		/// </summary>
		public static string NombreAplicacion = AccesoMensajes.ObtenerTraduccion("DesignGeneralIntegration");
		public static Usuario.ClaveUsuario UsuarioAplicacion = Usuario.ClaveUsuario.General;

		public static Usuario UsuarioActual;

        /// <summary>
        /// Config is created eagerly, while clientConfig below stays null until some code assigns
        /// it.
        /// </summary>
        public static GarbeLor.Configuracion Config = new GarbeLor.Configuracion();

        public static ClientConfig clientConfig;
        public static int altoPantalla;
        /// <summary>
        /// These names start with a backslash so they can be appended directly to a directory path
        /// that has no trailing separator.
        /// </summary>
        public static string fileMaster = "\\MASTER.TXT";
        public static string fileDelete = "\\DELETE.TXT";
        public static string fileCombined = "\\PLU.CSV";
        public const int MAXTAMEAN13 = 12;
        public const int MAXTAMFECHA = 16;
        public static string sNombreLog = "logDorrorel";

        /// <summary>
        /// Replaces each column's header text with a translated one, looked up by column name alone
        /// when nomtabla is empty, otherwise by "table_column". A header is only overwritten when
        /// the lookup returns non-empty text, so untranslated columns keep their existing header.
        /// </summary>
        public static void TraducirColumnasGrid(DataGridView grdDatos,string nomtabla)
        {
            string nombreTabla = string.Empty;
            foreach (DataGridViewColumn i in grdDatos.Columns)
            {
                try
                {
                    if (string.IsNullOrEmpty(nomtabla))
                    {
                        if (!string.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion(i.Name)))
                        {
                            i.HeaderText = AccesoMensajes.ObtenerTraduccion(i.Name);
                        }
                    }
                    else
                    {
                        // These common columns use a table-independent key: with nomtabla
                        // "dat_articulo", column "Precio" looks up "dat_articulo_Precio", but
                        // column "ID" looks up "_ID". IdEmpresa keeps the prefix only in
                        // "dat_empresa", giving "dat_empresa_IdEmpresa".
                        if ((i.Name == "IdEmpresa" && nomtabla != "dat_empresa") || (i.Name == "Modificado") || (i.Name == "Operacion") || (i.Name == "TimeStamp") || (i.Name == "Usuario") || (i.Name == "ID"))
                        {
                            // The table name is parked in nombreTabla and restored after the
                            // lookup, so later columns get their prefix back.
                            nombreTabla = nomtabla;
                            nomtabla = string.Empty;
                        }
                        if (!string.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion(nomtabla + "_" + i.Name)))
                        {
                            i.HeaderText = AccesoMensajes.ObtenerTraduccion(nomtabla + "_" + i.Name);
                        }
                        if (string.IsNullOrEmpty(nomtabla))
                        {
                            nomtabla = nombreTabla;
                        }
                    }
                }
                catch
                {
                    // If the lookup throws, it is retried once with whatever nomtabla holds at
                    // that moment; an exception from this retry leaves the catch.
                    if (string.IsNullOrEmpty(nomtabla))
                    {
                        if (!string.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion(i.Name)))
                        {
                            i.HeaderText = AccesoMensajes.ObtenerTraduccion(i.Name);
                        }
                    }
                    else if (!string.IsNullOrEmpty(AccesoMensajes.ObtenerTraduccion(nomtabla + "_" + i.Name)))
                    {
                        i.HeaderText = AccesoMensajes.ObtenerTraduccion(nomtabla + "_" + i.Name);
                    }
                }
                finally
                {
                    if (string.IsNullOrEmpty(nomtabla))
                    {
                        nomtabla = nombreTabla;
                    }
                }
            }
        }

        /// <summary>
        /// Shaped like an event handler, with the byte limit added as an extra argument. It trims
        /// the text of a TextBox or RichTextBox until its byte count fits tamMaximo, then fixes
        /// MaxLength so no more can be typed. Other sender types are ignored.
        /// </summary>
        public static void AsignarMaxLegth(object sender, EventArgs e,int tamMaximo)
        {
            int lon=0;
            int talla = 0;

            if (sender is TextBox)
            {
                TextBox txt = new TextBox();
                txt = (sender as TextBox);

                lon = StringToBytes(txt.Text);

                // When lon equals tamMaximo, the loop below does not run, and MaxLength just
                // freezes at the current character count.
                if (lon >= tamMaximo)
                {
                    talla = tamMaximo;
                    // Removes one trailing character per pass and recounts. With tamMaximo 5 and
                    // "abcdef" in a single-byte code page, one pass leaves "abcde" (5 bytes), and
                    // MaxLength becomes 5.
                    while (tamMaximo < lon)
                    {
                        txt.Text = txt.Text.Substring(0, txt.TextLength - 1);
                        lon = StringToBytes(txt.Text);
                        talla++;
                    }

                    txt.MaxLength = txt.TextLength;
                }
                else
                {
                    // Below the limit, MaxLength is set to tamMaximo, counted in characters, which
                    // is the unit MaxLength uses.
                    txt.MaxLength = tamMaximo;
                }
                

            }
            else if (sender is RichTextBox)
            {
                RichTextBox txt = new RichTextBox();
                txt = (sender as RichTextBox);

                lon = StringToBytes(txt.Text);

                if (lon >= tamMaximo)
                {
                    talla = tamMaximo;
                    while (tamMaximo < lon)
                    {
                        txt.Text = txt.Text.Substring(0, txt.TextLength - 1);
                        lon = StringToBytes(txt.Text);
                        talla++;
                    }

                    txt.MaxLength = txt.TextLength;
                }
                else
                {
                    txt.MaxLength = tamMaximo;
                }
                
            }
        }

        /// <summary>
        /// Counts bytes in Encoding.Default, the system ANSI code page on .NET Framework, so on a
        /// double-byte code page one character may count as two. A null cadena makes GetByteCount
        /// throw.
        /// </summary>
        public static int StringToBytes(string cadena)
        {
            int resul = System.Text.Encoding.Default.GetByteCount(cadena); 
            System.Text.Encoding.Default.GetBytes(cadena); 
            return resul;
        }

        /// <summary>
        /// Reads the current thread's UI culture on every call, so it reflects culture changes made
        /// after startup.
        /// </summary>
        public static bool GetRightToLeft
        {
            get
            {
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
                    return true;

                return false;
            }
        }
    }

	/// <summary>
	/// Clase Usuario.
	/// </summary>
	public class Usuario
	{
		public enum ClaveUsuario
		{
			General,
			BraritoChina
		}

		private string sVentanaPermisos = string.Empty;

		public string VentanaPermisos
		{
			get { return sVentanaPermisos; }
			set { sVentanaPermisos = value; }
		}


		public ClaveUsuario pClaveUsuario;
		public string pNombreUsuario;
		public string pPassword;
		public int pRecordarPassword;

		/// <summary>
		/// Matches sUsuario case-insensitively against the two known profile names and stores the
		/// name as given. Any other name leaves usuarioactual unchanged, and a null name throws at
		/// ToUpper.
		/// </summary>
		public static void CargarDatosUsuario(Usuario usuarioactual,string sUsuario)
		{
			switch (sUsuario.ToUpper())
			{
				case "BRARITOCHINA":
					usuarioactual.pNombreUsuario = sUsuario;
					usuarioactual.pClaveUsuario = ClaveUsuario.BraritoChina;
					usuarioactual.pPassword = System.Configuration.ConfigurationManager.AppSettings["ClaveUsuarioBraritoChina"];
					break;
				case "GENERAL":
					usuarioactual.pNombreUsuario = sUsuario;
					usuarioactual.pClaveUsuario = ClaveUsuario.General;
					usuarioactual.pPassword = System.Configuration.ConfigurationManager.AppSettings["ClaveUsuarioGeneral"];
					break;
			}
		}
	}

    /// <summary>
    /// Every public field here is written to and read back from client_config.xml by XmlSerializer,
    /// which relies on the implicit public parameterless constructor.
    /// </summary>
    public class ClientConfig
    {
        private static readonly string RUTA_FICHERO_CLIENTE = Globales.RUTA_DIRECTORIO_CONFIG + @"\client_config.xml";

        //Armo la clase ClientConfig, con campos que recogen la informacion de configuracion

        public string config_user;
        public int LenghtPrice;
        public int PurchasePriceDecimal;
        public int SellingPriceDecimal;
        public int LenghtItemShortName;
        public string BarcodeFormat;
        public string MasterFilePath;
        public string DeleteFilePath;
        public string CombinedFilePath;
        public string BarcodeFormatCombined;
        public string IniTime;
        public string EndTime;
        
        /// <summary>
        /// Guardar clientConfig en un fichero XML.
        /// </summary>
        public void Guardar()
        {
            // The Config folder may not exist on first run; without it, StreamWriter would fail to
            // create the file.
            if (!Directory.Exists(Globales.RUTA_DIRECTORIO_CONFIG))
            {
                Directory.CreateDirectory(Globales.RUTA_DIRECTORIO_CONFIG);
            }

            XmlSerializer serializer = new XmlSerializer(typeof(ClientConfig));
            // StreamWriter replaces any existing file, so each save fully overwrites the previous
            // settings.
            TextWriter writer = new StreamWriter(RUTA_FICHERO_CLIENTE);
            serializer.Serialize(writer, this);
            writer.Close();
        }

        /// <summary>
        /// Cargar configuracion desde fichero XML.
        /// </summary>
        /// <returns>ClientConfig.</returns>
        public static ClientConfig Cargar()
        {
            // A missing file yields a fresh instance whose strings are null and numbers zero, so
            // callers never get null here.
            if (!File.Exists(RUTA_FICHERO_CLIENTE))
            {
                return new ClientConfig();
            }

            XmlSerializer serializer = new XmlSerializer(typeof(ClientConfig));
            ClientConfig clientConfig;
            using (TextReader reader = new StreamReader(RUTA_FICHERO_CLIENTE))
            {
                clientConfig = (ClientConfig)serializer.Deserialize(reader);
                reader.Close();
            }

            return clientConfig;
        }
    }

    /// <summary>
    /// Persists the company, user, password and remember flag to design_config.xml in the same way
    /// ClientConfig does, with an XML element for each public field.
    /// </summary>
    public class DesignConfig
    {
        public int companyId;
        public string companyName;
        public string user;
        public string password;
        public int rememberUser;

        private static readonly string RUTA_FICHERO = Globales.RUTA_DIRECTORIO_CONFIG + @"\design_config.xml";

        /// <summary>
        /// Guardar DesignConfig en un fichero XML.
        /// </summary>
        public void Guardar()
        {
            if (!Directory.Exists(Globales.RUTA_DIRECTORIO_CONFIG))
            {
                Directory.CreateDirectory(Globales.RUTA_DIRECTORIO_CONFIG);
            }

            XmlSerializer serializer = new XmlSerializer(typeof(DesignConfig));
            TextWriter writer = new StreamWriter(RUTA_FICHERO);
            serializer.Serialize(writer, this);
            writer.Close();
        }

        /// <summary>
        /// Cargar configuracion desde fichero XML.
        /// </summary>
        /// <returns>DesignConfig.</returns>
        public static DesignConfig Cargar()
        {
            // As with ClientConfig, a missing file returns an empty instance, while malformed XML
            // makes Deserialize throw.
            if (!File.Exists(RUTA_FICHERO))
            {
                return new DesignConfig();
            }

            XmlSerializer serializer = new XmlSerializer(typeof(DesignConfig));
            DesignConfig designConfig;
            using (TextReader reader = new StreamReader(RUTA_FICHERO))
            {
                designConfig = (DesignConfig)serializer.Deserialize(reader);
                reader.Close();
            }

            return designConfig;
        }
    }

}
