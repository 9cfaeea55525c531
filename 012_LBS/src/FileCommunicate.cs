/*
 * Loads and saves a scale communication settings object as XML. The whole FileCommunicate object,
 * including its dataCom member, is serialized with XmlSerializer.
 */
using System.IO;
using System.Xml.Serialization;


namespace LBS
{
    public class FileCommunicate
    {
        public CommunicateData dataCom = new CommunicateData();

        /// <summary>
        /// Returns null when the file does not exist. A malformed file throws from Deserialize.
        /// </summary>
        public static FileCommunicate Cargar(string rutaXml)
        {
            if (!File.Exists(rutaXml)) return null;

            XmlSerializer deserializador = new XmlSerializer(typeof(FileCommunicate));
            TextReader ltrLector = new StreamReader(rutaXml);
            FileCommunicate miXml;
            try
            {
                miXml = deserializador.Deserialize(ltrLector) as FileCommunicate;
            }
            finally
            {
                ltrLector.Close();
            }
            return miXml;
        }

        /// <summary>
        /// The StreamWriter creates the file or overwrites it.
        /// </summary>
        public void Guardar(string rutaXml)
        {
            XmlSerializer escritor = new XmlSerializer(typeof(FileCommunicate));
            TextWriter ltrEscritor = new StreamWriter(rutaXml);
            escritor.Serialize(ltrEscritor, this);
            ltrEscritor.Close();
        }
    }
}
