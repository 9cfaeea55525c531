/*
 * Keeps a listing's filter options in an XML file in the configuration folder. Cargar builds the
 * file path from the listing name and reads the file, while Guardar writes the current instance
 * back to the path of the Cargar call that made it.
 */
namespace Mantenimientos.Listados
{
    /// <summary>
    /// Guarda y carga en fichero las opciones de filtrado del listado
    /// </summary>
    public class FiltroListado
    {
        /// <summary>
        /// Path of the most recent Cargar call; each instance keeps the one it was made under.
        /// </summary>
        public static string RUTA_FICHERO = string.Empty;
        string rutaFichero = RUTA_FICHERO;

        bool filtro5;
        public bool Filtro5
        {
            get { return filtro5; }
            set { filtro5 = value; }
        }

        public void Guardar()
        {
            // StreamWriter does not create missing folders, so the folder is created first.
            if (!System.IO.Directory.Exists(GarbeLor.Globales.RUTA_DIRECTORIO_CONFIG))
            {
                System.IO.Directory.CreateDirectory(GarbeLor.Globales.RUTA_DIRECTORIO_CONFIG);
            }
            System.Xml.Serialization.XmlSerializer writer = new System.Xml.Serialization.XmlSerializer(typeof(FiltroListado));
            using (System.IO.TextWriter file = new System.IO.StreamWriter(rutaFichero))
            {
                writer.Serialize(file, this);
                file.Close();
            }
        }

        public static FiltroListado Cargar(string nombreListado)
        {
            RUTA_FICHERO = GarbeLor.Globales.RUTA_DIRECTORIO_CONFIG + "\\" + nombreListado;
            // With no saved file, a new instance with Filtro5 false is returned.
            if (!System.IO.File.Exists(RUTA_FICHERO))
                return new FiltroListado();
            System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(typeof(FiltroListado));
            using (System.IO.TextReader file = new System.IO.StreamReader(RUTA_FICHERO))
            {
                FiltroListado listado = (FiltroListado)reader.Deserialize(file);
                file.Close();
                file.Dispose();
                return listado;
            }
        }
    }
}
