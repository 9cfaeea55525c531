/*
 * Holds the export settings as one object that XmlSerializer reads and writes whole. Cargar builds
 * it from an XML file, and Guardar writes every public field back to a file. ObtenerDatosLinea and
 * ExisteFichero find a layout in lstFileConfigExport by comparing its file path without regard to
 * case. The default file path is built from the directory above the startup path, a folder chosen
 * by Globales.EsValrorex, and the file name. Public fields set the XML layout, so renaming one
 * changes what is read and written.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using CommonClasses;

namespace GeneralIntegration
{
    public class GeneralConfigExport
    {
        public static string fileExportData = "\\ExportData.xml";
        /// <summary>
        /// This is computed once, when the type is first used, so a later change to
        /// Globales.EsValrorex does not move it. Example: a startup path of C:\App\bin gives
        /// C:\App\RGI\ExportData.xml.
        /// </summary>
        public static string rutaFileExportData = Path.GetDirectoryName(Application.StartupPath) + GeneralConfigExport.DirectoryRGI + GeneralConfigExport.fileExportData;
        public string version;
        /// <summary>
        /// Defaults to 1 for a new object; a value present in the loaded XML replaces it.
        /// </summary>
        public int typeExportation = 1;
        public int exportSelectedScales;
        public int endDay;
        public DateTime endDayTime;
        public List<FileConfigExport> lstFileConfigExport = new List<FileConfigExport>();
        public List<Time> listTimes = new List<Time>();
        /// <summary>
        /// Left null until assigned, so it must be set before ContieneErrores is read.
        /// </summary>
        public List<FileErrorExport> lstError;

        public struct Time
        {
            public DateTime hourMinutes;
        }

        public enum enuTipoCampo
        {
            Text = 1,
            Numeric = 2,
            DecimalPrice = 3,
            DecimalWeight = 4,
            Date = 5,
            Time = 6,
            Ean = 7,
            NoReplace = 8
        }

        /// <summary>
        /// Static and get-only, so the serializer skips it; the folder is chosen again from
        /// Globales.EsValrorex on every read.
        /// </summary>
        public static string DirectoryRGI
        {
            get
            {
                if (Globales.EsValrorex)
                    return "\\S61RED";
                else
                    return "\\RGI";
            }
        }

        /// <summary>
        /// True when lstError holds at least one entry; get-only, so it is never written to the
        /// XML.
        /// </summary>
        public bool ContieneErrores
        {
            get
            {
                bool error = false;
                if (lstError.Count > 0)
                    error = true;
                return error;
            }
        }

        /// <summary>
        /// Returns null when the file is missing; otherwise any exception from Deserialize
        /// propagates to the caller.
        /// </summary>
        public static GeneralConfigExport Cargar(string rutaXml)
        {
            if (!File.Exists(rutaXml))
                return null;
            using (StreamReader txtReader = new StreamReader(rutaXml))
            using (XmlReader tmpXmlReader = XmlReader.Create(txtReader))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(GeneralConfigExport));
                GeneralConfigExport configurationSales = (serializer.Deserialize(tmpXmlReader)) as GeneralConfigExport;
                txtReader.Close();
                tmpXmlReader.Close();
                return configurationSales;
            }
        }


        /// <summary>
        /// Overwrites any existing file at rutaXml with the current field values.
        /// </summary>
        public void Guardar(string rutaXml)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(GeneralConfigExport));
                TextWriter tmpTextWrite = new StreamWriter(rutaXml);
                serializer.Serialize(tmpTextWrite, this);
                tmpTextWrite.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first entry whose PATH_FILE equals fileName ignoring case, or null. Entries
        /// with a null PATH_FILE are skipped, and a null fileName throws.
        /// </summary>
        public FileConfigExport ObtenerDatosLinea(string fileName)
        {
            FileConfigExport fileConfig = null;
            foreach (FileConfigExport fileConfigExport in this.lstFileConfigExport)
            {
                if (fileConfigExport.PATH_FILE != null && fileName.ToLower().Equals(fileConfigExport.PATH_FILE.ToLower()))
                {
                    fileConfig = fileConfigExport;
                    break;
                }
            }
            return fileConfig;
        }

        /// <summary>
        /// Uses the same match as ObtenerDatosLinea but returns only whether an entry was found.
        /// </summary>
        public bool ExisteFichero(string fileName)
        {
            bool existe = false;
            foreach (FileConfigExport fileConfigExport in this.lstFileConfigExport)
            {
                if (fileConfigExport.PATH_FILE != null && fileName.ToLower().Equals(fileConfigExport.PATH_FILE.ToLower()))
                {
                    existe = true;
                    break;
                }
            }
            return existe;
        }

        /// <summary>
        /// True when any layout defines at least one header or line field. Both arrays must be
        /// non-null on every entry checked before a match is found.
        /// </summary>
        public bool HayExportacionTicketsDefinida()
        {
            bool ticket = false;

            for (int i = 0; i < this.lstFileConfigExport.Count; i++)
            {
                FileConfigExport fileConfigExport = this.lstFileConfigExport[i];

                if (fileConfigExport.listFieldsHeader.Length > 0 || fileConfigExport.listFieldsLine.Length > 0)
                {
                    ticket = true;
                    break;
                }
            }

            return ticket;

        }
    }
}
