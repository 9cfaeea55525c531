/*
 * Stores print layout settings for item listings as XML and reads them back. A Listado is built
 * for one listing type, and that type decides whether its config is the base Config or the derived
 * ConfigArticulo. Guardar writes that config to its ruta, creating the config directory first.
 * Cargar returns either the stored copy or, when no file exists, the defaults already held. On
 * both paths the runtime type of the config picks the serializer.
 */
namespace Mantenimientos
{
    using GarbeLor;
    using GarbeLor.OtherControls;
    using System.IO;
    using System.Xml.Serialization;

    public partial class frmArticuloAltaRapida : Form
    {
        public class Listado
        {
            public Config config;
            public Listado(TipoListado tipo)
            {
                // TARIFAS_POR_ARTICULO gets the base Config; ARTICULOS_POR_TARIFA, or any other
                // value, gets ConfigArticulo.
                if (tipo == TipoListado.TARIFAS_POR_ARTICULO)
                    config = new Config();
                else
                    config = new ConfigArticulo();
            }
            /// <summary>
            /// Leaves config null, so it must be assigned before Guardar or Cargar is called.
            /// </summary>
            public Listado()
            {
            }
            public void Guardar()
            {
                // StreamWriter does not create missing folders, so the directory is made first.
                if (!Directory.Exists(Globales.RUTA_DIRECTORIO_CONFIG))
                    Directory.CreateDirectory(Globales.RUTA_DIRECTORIO_CONFIG);
                XmlSerializer xs;
                // Serializing a ConfigArticulo with a serializer built for Config throws, so the
                // serializer must match the runtime type.
                if (config is ConfigArticulo)
                    xs = new XmlSerializer(typeof(ConfigArticulo));
                else
                    xs = new XmlSerializer(typeof(Config));

                TextWriter tw = new StreamWriter(config.ruta); //donde guardamos el archivo
                xs.Serialize(tw, config);
                tw.Close();
            }
            public static Config Cargar(Listado listado)
            {
                // When no saved file exists yet, the caller gets the current in-memory defaults
                // unchanged.
                if (!File.Exists(listado.config.ruta))
                    return listado.config;

                // The result is a new object and listado.config is not updated, so the caller must
                // assign it.
                if (listado.config is ConfigArticulo)
                {
                    XmlSerializer xs = new XmlSerializer(typeof(ConfigArticulo));
                    using (TextReader tr = new StreamReader(listado.config.ruta)) //donde guardamos el archivo
                    {
                        ConfigArticulo estado = (ConfigArticulo)xs.Deserialize(tr);
                        tr.Close();
                        return estado;
                    }
                }
                else
                {
                    XmlSerializer xs = new XmlSerializer(typeof(Config));
                    using (TextReader tr = new StreamReader(listado.config.ruta)) //donde guardamos el archivo
                    {
                        Config estado = (Config)xs.Deserialize(tr);
                        tr.Close();
                        return estado;
                    }
                }
            }
            public class Config
            {
                public string[] textosSuperiores = new string[] { string.Empty, AccesoMensajes.ObtenerTraduccion("ListadoDeArticulos"), string.Empty };

                public string[] textosInferiores = new string[] { "[Date Printed]", "[Image 0]", "[Page # of Pages #]" };

                public int left = 20;
                public int right = 20;
                public int top = 50;
                public int bottom = 25;

                public string ruta = Globales.RUTA_DIRECTORIO_CONFIG + "\\ItemListing.xml";

                /// <summary>
                /// XmlSerializer needs a public parameterless constructor to rebuild the object
                /// when reading.
                /// </summary>
                public Config()
                {
                }
            }
            public class ConfigArticulo : Config
            {
                public ConfigArticulo()
                {
                    // These repeat the base defaults, so the two variants differ in type, and so in
                    // the XML root element name, and in the file each is kept in.
                    textosSuperiores = new string[] { string.Empty, AccesoMensajes.ObtenerTraduccion("ListadoDeArticulos"), string.Empty };

                    textosInferiores = new string[] { "[Date Printed]", "[Image 0]", "[Page # of Pages #]" };

                    left = 20;
                    right = 20;
                    top = 50;
                    bottom = 25;

                    ruta = Globales.RUTA_DIRECTORIO_CONFIG + "\\ItemListingByRate.xml";
                }
            }

            public enum TipoListado
            {
                TARIFAS_POR_ARTICULO,
                ARTICULOS_POR_TARIFA
            }
        }

        #region Enums
        /// <summary>
        /// No member is zero, so default(TIPOSEGMENTO) matches neither named value.
        /// </summary>
        protected enum TIPOSEGMENTO
        {
            PRECIO = 1,
            REGALO = 2,
        }
        #endregion
    }
}
