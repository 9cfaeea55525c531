/*
 * Stores login and language defaults as XML in Config\design_config.xml. Guardar creates the
 * folder if needed and writes every public field. Cargar reads the fields back, or returns an
 * object with default field values when the file does not exist.
 */
using System.Xml.Serialization;
using System.IO;

namespace LBS
{
	public class DesignConfig
	{
		public int companyId;
        public string companyName;
		public string user;
		public string password;
		public int rememberUser;
        public string language;
        public string scaleLanguage;

		public void Guardar()
		{
            if (!Directory.Exists(Globales.RUTA_DIRECTORIO_CONFIG))
            {
                Directory.CreateDirectory(Globales.RUTA_DIRECTORIO_CONFIG);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(DesignConfig));
            // StreamWriter replaces any existing file, so each save holds only the current values.
            TextWriter textWriter = new StreamWriter(RUTA_FICHERO);
            serializer.Serialize(textWriter, this);
            textWriter.Close();
        }

		public static DesignConfig Cargar()
		{
            if (!File.Exists(RUTA_FICHERO))
            {
                return new DesignConfig();
            }

            XmlSerializer deserializer = new XmlSerializer(typeof(DesignConfig));
            TextReader textReader = new StreamReader(RUTA_FICHERO);
            // Malformed XML makes Deserialize throw, and the exception reaches the caller.
            DesignConfig camData;
            try
            {
                camData = (DesignConfig)deserializer.Deserialize(textReader);
            }
            finally
            {
                textReader.Close();
            }
            return camData;
        }

        #region VARIABLES PRIVADAS

        private static readonly string RUTA_FICHERO = Globales.RUTA_DIRECTORIO_CONFIG + @"\design_config.xml";

        #endregion
    }
}
