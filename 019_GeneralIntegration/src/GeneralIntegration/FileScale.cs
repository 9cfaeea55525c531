/*
 * Reads scale and shop settings from an ini file through cIniArray into a single DataScale, and
 * can write the whole object out as XML. Cargar scans the section names once: DATACONFIG supplies
 * the PC address, DATASHOPS supplies the shop list, and every section whose name contains SCALE is
 * counted. If a shop list was found, the scale count is discarded and the object goes to
 * lstDataShops. Otherwise sections Scale1 to ScaleN are read into listScales and the object goes
 * to lstDataScale.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using UpgradeDB;

namespace GeneralIntegration
{
    /// <summary>
    /// Fichero de balanzas
    /// </summary>
    public class FileScale
    {
        public static String fileDatosBalanza = "\\ScaleData.ini";

        public List<DataScale> lstDataScale = new List<DataScale>();

        public List<DataScale> lstDataShops = new List<DataScale>();

        /// <summary>
        /// Cargamos la configuraci?n de balanzas guardada en un fichero ini
        /// </summary>
        /// <param name="rutaIni"></param>
        /// <returns></returns>
        public static FileScale Cargar(string rutaIni)
        {
            // A missing file yields null, not an empty FileScale, so callers must test for null.
            if (!File.Exists(rutaIni))
            {
                return null;
            }
            FileScale file = new FileScale();
            // One DataScale collects everything read from the file; it ends up in at most one of
            // the two lists.
            DataScale dataScale = new DataScale();

            cIniArray iniScales = new cIniArray();
            String[] Sections = iniScales.IniGetSections(rutaIni);

            if (Sections.Length > 0)
            {
                int count = 0;
                int i;
                String section = String.Empty;
                for (i = 0; i < Sections.Length; i++)
                {
                    if (Sections[i] != null)
                    {
                        section = Sections[i];
                        if (section.ToUpper() == "DATACONFIG")
                        {
                            // Se rellena la Ip del ordenador principal desde el que se realiza el proceso

                            dataScale.ipPcAddress = iniScales.IniGet(rutaIni, section, "ipPcAddress", null);
                        }

                        // Matching is case-insensitive and by substring, so any section name
                        // containing SCALE adds to the count, not only Scale1, Scale2 and so on.
                        if (section.ToUpper().Contains("SCALE"))
                        {
                            count++; // Obtenemos el número de balanzas que se han configurado. ".ini"
                        }

                        if (section.ToUpper().Equals("DATASHOPS"))
                        {
                            dataScale.shopsList = iniScales.IniGet(rutaIni, section, "shopsList", null);
                        }
                        

                    }
                }

                // A shop list takes precedence: count is reset, so no scale sections are read.
                if (dataScale.shopsList != null)
                {
                    count = 0;
                    file.lstDataShops.Add(dataScale);
                }


                if (count > 0)
                {
                    String nullString = null;
                    dataScale.listScales = new DataScale.Scale[count];
                    // Sections are looked up by the names Scale1 to ScaleN, N being the count
                    // above, not by the names actually found. Absent numeric keys default to "0",
                    // but a non-numeric value makes Convert.ToInt32 throw.
                    for (int i2 = 0; i2 <= count - 1; i2++)
                    {
                        section = "Scale" + Convert.ToString(i2 + 1);

                        // Scale is a struct, so fields are written through the array index, which
                        // changes the element in place; copying it to a local first would lose the
                        // values.
                        dataScale.listScales[i2].shop = Convert.ToInt32(iniScales.IniGet(rutaIni, section, "shop", "0"));
                        dataScale.listScales[i2].name = iniScales.IniGet(rutaIni, section, "name", nullString);
                        dataScale.listScales[i2].masterAddress = iniScales.IniGet(rutaIni, section, "masterAddress", nullString);
                        dataScale.listScales[i2].ipAddress = iniScales.IniGet(rutaIni, section, "ipAddress", nullString);
                        dataScale.listScales[i2].rxPort = iniScales.IniGet(rutaIni, section, "rxPort", nullString);
                        dataScale.listScales[i2].txPort = iniScales.IniGet(rutaIni, section, "txPort", nullString);
                        dataScale.listScales[i2].model = iniScales.IniGet(rutaIni, section, "model", nullString);
                        dataScale.listScales[i2].configuration = Convert.ToInt32(iniScales.IniGet(rutaIni, section, "configuration", "0"));
                        dataScale.listScales[i2].typeDisplay = iniScales.IniGet(rutaIni, section, "typeDisplay", nullString);
                        dataScale.listScales[i2].sectionsList = iniScales.IniGet(rutaIni, section, "sectionsList", nullString);
                        dataScale.listScales[i2].groupArticles = Convert.ToInt32(iniScales.IniGet(rutaIni, section, "groupArticles", "0"));
                        dataScale.listScales[i2].groupsVendors = iniScales.IniGet(rutaIni, section, "groupsVendors", nullString);
                    }
                    file.lstDataScale.Add(dataScale);
                }
            }

            return file;
        }

        /// <summary>
        /// Guarda un fichero de configuraci?n
        /// </summary>
        /// <param name="rutaXml"></param>
        public void Guardar(string rutaXml)
        {
            // Serializes the public fields, both lists included, as XML; the StreamWriter replaces
            // any existing file at rutaXml.
            XmlSerializer serializer = new XmlSerializer(typeof(FileScale));
            TextWriter writer = new StreamWriter(rutaXml);
            serializer.Serialize(writer, this);
            writer.Close();
        }
    }

    /// <summary>
    /// Holds one ini file's contents: the PC address, the shop list and the per-scale entries.
    /// </summary>
    public class DataScale
    {
        public String ipPcAddress;
        public String shopsList;

        public struct Scale
        {
            public int shop;
            public String name;
            public String masterAddress;
            public String ipAddress;
            public String rxPort;
            public String txPort;
            public String model;
            public int configuration;
            public String typeDisplay;
            public String sectionsList;
            public int groupArticles;
            public String groupsVendors;

        }
        public DataScale.Scale[] listScales;
    }
}
