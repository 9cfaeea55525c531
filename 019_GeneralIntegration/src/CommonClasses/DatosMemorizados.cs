/*
 * Loads the settings of the last successful login from an XML file. The public fields map to
 * XmlSerializer elements, and a missing file yields a default instance with zero ids and null
 * strings.
 */
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;

namespace CommonClasses
{
    /// <summary>
    /// Clase que guarda los parámetros del último login exitoso
    /// </summary>
    public class DatosMemorizados
    {
        #region Atributos

        /// <summary>
        /// This is a relative path, so it is resolved against the process's current directory
        /// rather than the executable's folder.
        /// </summary>
        private static readonly string RUTA_FICHERO = "..\\BalanzaPC\\Config\\scale_config.xml";

        public int idEmpresa;
        public string nombreEmpresa;
        public string usuario;
        public string password;
        public int idTienda;
        public int idBalanzaMaestra;
        public int idBalanzaEsclava;

        public static DatosMemorizados Cargar()
        {
            if (!File.Exists(RUTA_FICHERO))
                return new DatosMemorizados();

            XmlSerializer serializer = new XmlSerializer(typeof(DatosMemorizados));
            using (TextReader reader = new StreamReader(RUTA_FICHERO))
                return (DatosMemorizados)serializer.Deserialize(reader);
        }
        #endregion
    }
}
