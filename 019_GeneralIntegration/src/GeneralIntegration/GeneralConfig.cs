/*
 * Holds the import configuration stored as XML: the daily time window, cycle options and one
 * FileConfig per imported file, plus the delete, error and warning lists. Cargar deserializes it
 * and replaces transformation values stored as the FuncionesComunes HEX_ codes with their
 * characters. Guardar turns the CHAR_ values back into codes before serializing, so the in-memory
 * and stored forms differ and both paths must be kept in step. The lookup methods scan
 * lstFileConfig in order and return the first match. DentroDeMargenHorario decides whether the
 * current time lies inside the configured window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using CommonClasses;
using MySql.Data.MySqlClient;



namespace GeneralIntegration
{
    /// <summary>
    /// Clase de la Configuración General de Líneas de Configuración
    /// </summary>
    public class GeneralConfig
    {
        public string version;
        /// <summary>
        /// DentroDeMargenHorario uses only the time of day of these values; the date part is
        /// ignored.
        /// </summary>
        public DateTime iniTime, endTime;
        /// <summary>
        /// When 1, HayEjecutarTodasImportacionesAntesBorrarFichero can report that all imports must
        /// run before files are deleted.
        /// </summary>
        public int completedFileCycle;
        public int importSelectedScales;
        public int registersByMaster;


        public List<FileConfig> lstFileConfig = new List<FileConfig>();   

        public List<FileConfig> lstDeleteForInsert; // Usada para actualizar todos los registros antes borrar fichero.

        public List<FileConfig> lstDelete; // Usada para saber como borrar los registros antes de cada importación
        
        public List<FileError> lstError;
        
        public List<FileWarning> lstWarning;
        
        /// Se indica si se ha cambiado los campos que vienen del PCOperador. 
        /// Esto es para saber si hay que esperar a actualizar la caché o no
        private bool modificadoEANScanner;

        /// <summary>
        /// These private flags are not written by XmlSerializer, which handles only public members,
        /// so they start false after Cargar.
        /// </summary>
        private bool modificadoTextos;

        private bool modificadoTextoG;


        private bool modificadoNutricionales;

        /// <summary>
        /// True only when lstDelete exists and has entries; null counts as empty.
        /// </summary>
        public bool ContieneLineasEliminar
        {
            get
            {
                bool contiene = false;
                if (lstDelete != null && lstDelete.Count > 0)
                {
                    contiene = true;
                }
                return contiene;
            }
        }


        /// <summary>
        /// Reads lstError.Count without the null check used by ContieneLineasEliminar, so lstError
        /// must be assigned before this is read.
        /// </summary>
        public bool ContieneErrores
        {
            get
            {
                bool contiene = false;
                if (lstError.Count > 0)
                {
                    contiene = true;
                }
                return contiene;
            }
        }

        public static string fileLineData = "\\LineData.xml";

		/// <summary>
		/// Directorio de trabajo: \RGI o, para un cliente concreto, \S61RED
		/// </summary>
		public static string DirectoryRGI
        {
			get
			{
				if (Globales.EsValrorex)
					return @"\S61RED";
				else
					return @"\RGI";
			}
        }



        #region Campos que vienen del PC Operador. Métodos get y set

        public bool GetModificadoEANScanner()
        {
            return modificadoEANScanner;
        }

        public void SetModificadoEANScanner(bool valor)
        {
            modificadoEANScanner = valor;
        }

        /// <summary>
        /// Indica si en el Gestor Masivo se ha cambiado la configuración en el PC operador de los campos Texto1 y Texto2.
        /// Esto es para saber que tiene esperar a actualizar la caché.
        /// Nesesitado para poder comprobar si el texto está por encima del límite.
        /// </summary>
        /// <returns>valor</returns>
        public bool GetModificadoTextos()
        {
            return modificadoTextos;
        }

        /// <summary>
        /// Selecciona el valor de si ESMODIFICADOTEXTOS en el estado del objeto GeneralConfig.
        /// </summary>
        /// <param name="valor"></param>
        public void SetModificadoTextos(bool valor)
        {
            modificadoTextos = valor;
        }



        /// <summary>
        /// Indica si en el Gestor Masivo se ha cambiado la configuración en el PC operador del campo TextoG.
        /// Esto es para saber que tiene esperar a actualizar la caché.
        /// Nesesitado para poder comprobar si el texto está por encima del límite.
        /// </summary>
        /// <returns>valor</returns>
        public bool GetModificadoTextoG()
        {
            return modificadoTextoG;
        }

        /// <summary>
        /// Selecciona el valor de si ESMODIFICADOTEXTOG en el estado del objeto GeneralConfig.
        /// </summary>
        /// <param name="valor"></param>
        public void SetModificadoTextoG(bool valor)
        {
            modificadoTextoG = valor;
        }




        /// <summary>
        /// Nesesitado para saber si modificado el nutricionales
        /// </summary>
        /// <returns></returns>
        public bool GetModificadoNutricionales()
        {
            return modificadoNutricionales;
        }
        
        public void SetModificadoNutricionales(bool valor)
        {
            modificadoNutricionales = valor;
        }

        #endregion



        /// <summary>
        /// Cargamos los ficheros de configuración guardados en ficheros xml
        /// </summary>
        /// <param name="rutaXml"></param>
        /// <returns></returns>
        public static GeneralConfig Cargar(string rutaXml)
        {
            // A missing file yields null rather than a default configuration.
            if (!File.Exists(rutaXml))
            {
                return null;
            }
            XmlSerializer deserializador = new XmlSerializer(typeof(GeneralConfig));
            TextReader lector = new StreamReader(rutaXml);
            GeneralConfig generalConfig;
            try
            {
                generalConfig = deserializador.Deserialize(lector) as GeneralConfig;
            }
            finally
            {
                lector.Close();
            }
            string hexadecimalValue = string.Empty;
            // Transformation values equal to one of the four HEX_ codes are replaced through
            // SustituirHexadecimalPorChar, which also receives the field name; other values stay
            // as stored.
            for (int i = 0; i < generalConfig.lstFileConfig.Count; i++)
            {
                FileConfig fileConfig = generalConfig.lstFileConfig[i];
                if (fileConfig.transformationsConfig != null)
                {
                    foreach (TransformationsConfig.FieldTransformation fieldTransformation in fileConfig.transformationsConfig.listFields)
                    {
                        for (int x = 0; x < fieldTransformation.Transformations.Length; x++)
                        {
                            hexadecimalValue = Convert.ToString(fieldTransformation.Transformations[x].transformationvalue);
                            if (hexadecimalValue == FuncionesComunes.HEX_CAMBIO_LINEA || hexadecimalValue == FuncionesComunes.HEX_NO_CENTRAR || hexadecimalValue == FuncionesComunes.HEX_CONCATENAR || hexadecimalValue == FuncionesComunes.HEX_NO_IMPORTAR)
                            {
                                hexadecimalValue = FileConfig.SustituirHexadecimalPorChar(hexadecimalValue, fieldTransformation.name);
                                fieldTransformation.Transformations[x].transformationvalue = hexadecimalValue;
                            }
                        }
                    }
                }
            }
            return generalConfig;
        }

        /// <summary>
        /// Guarda un fichero de configuración
        /// </summary>
        /// <param name="rutaXml"></param>
        public void Guardar(string rutaXml)
        {
            try
            {
                string octalValue = string.Empty;
                // Converts in place, so after saving, the transformation values in this object
                // hold the code form until the configuration is loaded again. Four CHAR_ values
                // are converted here.
                for (int i = 0; i < lstFileConfig.Count; i++)
                {
                    FileConfig fileConfig = lstFileConfig[i];
                    if (fileConfig.transformationsConfig != null)
                    {
                        foreach (TransformationsConfig.FieldTransformation fieldTransformation in fileConfig.transformationsConfig.listFields)
                        {
                            for (int x = 0; x < fieldTransformation.Transformations.Length; x++)
                            {
                                octalValue = Convert.ToString(fieldTransformation.Transformations[x].transformationvalue);
                                if (octalValue == FuncionesComunes.CHAR_CAMBIO_LINEA.ToString() || octalValue == FuncionesComunes.CHAR_NO_CENTRAR.ToString() || octalValue == FuncionesComunes.CHAR_CONCATENAR.ToString() || octalValue == FuncionesComunes.CHAR_NO_IMPORTAR.ToString())
                                {
                                    octalValue = FileConfig.SustituirCharPorHexadecimal(octalValue);
                                    fieldTransformation.Transformations[x].transformationvalue = octalValue;
                                }
                            }
                        }
                    }
                }
                // Serialization runs only after the conversion loop, so the file holds the code
                // form of those values.
                XmlSerializer serializer = new XmlSerializer(typeof(GeneralConfig));
                TextWriter writer = new StreamWriter(rutaXml);
                serializer.Serialize(writer, this);
                writer.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

         
        /// <summary>
        /// Obtenemos los datos de la línea que corresponde a un fichero
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public FileConfig ObtenerDatosLinea(String fileName)
        {
            // The path match is case-insensitive and entries with a null PATH_FILE are skipped.
            // The first match wins, and null means no entry matched.
            FileConfig lineConfig = null;
            foreach (FileConfig item in lstFileConfig)
            {
                if (item.PATH_FILE != null && fileName.ToLower().Equals(item.PATH_FILE.ToLower()))
                {
                    lineConfig = item;
                    break;
                }
            }
            return lineConfig;
        }

        /// <summary>
        /// Obtenemos los datos de la línea que corresponde a un fichero
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public FileConfig ObtenerDatosLinea(String fileName, string nombreImportacion)
        {
            FileConfig lineConfig = null;
            foreach (FileConfig item in lstFileConfig)
            {
                // Among entries with a matching path, one with a null importName matches any
                // import name, so whichever comes first in lstFileConfig wins. An entry with a
                // different importName is passed over and the search goes on.
                if (item.PATH_FILE != null && fileName.ToLower().Equals(item.PATH_FILE.ToLower()))
                {
                    if (item.importName != null)
                    {
                        if (nombreImportacion.ToLower().Equals(item.importName.ToLower()))
                        {
                            lineConfig = item;
                            break;
                        }
                    }
                    else
                    {
                        lineConfig = item;
                        break;
                    }
                }
            }
            return lineConfig;
        }

        /// <summary>
        /// Obtenemos los datos de la línea que corresponde a un tipo de fichero
        /// </summary>
        /// <param name="tipoDatos"></param>
        /// <returns></returns>
        public FileConfig ObtenerDatosLinea(FileConfig.TypeDataFile tipoDatos)
        {
            // Returns the first entry of the given type, or null; later entries of the same type
            // are never returned.
            FileConfig lineConfig = null;
            foreach (FileConfig item in lstFileConfig)
            {
                if (item.typeFile == tipoDatos)
                {
                    lineConfig = item;
                    break;
                }
            }
            return lineConfig;
        }

        /// <summary>
        /// Indica si se está dentro del margen del tiempo en la configuración
        /// </summary>
        /// <returns></returns>
        public bool DentroDeMargenHorario()
        {
            bool dentro = false;
            DateTime fechaHoy = DateTime.Now;
            DateTime iniHour = this.iniTime;
            DateTime endHour = this.endTime;

            // Both bounds are moved onto today's date, keeping only their time of day.
            DateTime iniTime = new DateTime(fechaHoy.Year, fechaHoy.Month, fechaHoy.Day, iniHour.Hour, iniHour.Minute, iniHour.Second, iniHour.Millisecond);
            DateTime endTime = new DateTime(fechaHoy.Year, fechaHoy.Month, fechaHoy.Day, endHour.Hour, endHour.Minute, endHour.Second, endHour.Millisecond);
            // An end earlier than the start means the window crosses midnight. With 22:00 to
            // 06:00: at 03:00 the start moves back to yesterday 22:00, giving true. At 23:00 the
            // end moves to tomorrow 06:00, also true. At 12:00 the end moves to tomorrow, but
            // 12:00 is before 22:00, so the result is false.
            if (endTime < iniTime)
            {
                // La hora está en formato de 24 horas
                if (fechaHoy < endTime)
                {
                    iniTime = iniTime.AddDays(-1);
                }
                else
                {
                    endTime = endTime.AddDays(1);
                }
            }
            // Both bounds are inclusive; equal start and end times leave a window of a single
            // instant.
            if (fechaHoy >= iniTime && fechaHoy <= endTime)
            {
                dentro = true;
            }
            return dentro;
        }


        /// <summary>
        /// Indica si existe un determinado fichero en la configuración
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ExisteFichero(String fileName)
        {
            // Uses the same case-insensitive path match as ObtenerDatosLinea(String), skipping
            // null paths.
            bool existe = false;
            foreach (FileConfig item in lstFileConfig)
            {
                if (item.PATH_FILE != null && fileName.ToLower().Equals(item.PATH_FILE.ToLower()))
                {
                    existe = true;
                    break;
                }
            }
            return existe;
        }

        /// <summary>
        /// Indica si hay que realizar todas las importaciones antes de borrar los ficheros.
        /// Esto ocurre en las trayectorias en que se borran al leer.
        /// </summary>
        /// <returns></returns>
        public bool HayEjecutarTodasImportacionesAntesBorrarFichero()
        {
            // True only when completedFileCycle is 1 and at least two entries have a type other
            // than IMAGESARTICLE, IMAGESARTICLEADVERT and INGREDIENTS. For example, two such
            // entries plus an INGREDIENTS entry give true, while one such entry plus two image
            // entries give false. The loop stops at the second counted entry.
            bool hayEjecutarTodas = false;
            if (completedFileCycle == 1 && lstFileConfig.Count > 1)
            {
                int countFiles = 0;
                foreach (FileConfig file in lstFileConfig)
                {
                    if (file.typeFile != FileConfig.TypeDataFile.IMAGESARTICLE
                        && file.typeFile != FileConfig.TypeDataFile.IMAGESARTICLEADVERT
                        && file.typeFile != FileConfig.TypeDataFile.INGREDIENTS)
                    {
                        countFiles++;
                    }
                    if (countFiles > 1)
                    {
                        hayEjecutarTodas = true;
                        break;
                    }
                }
            }
            return hayEjecutarTodas;
        }

        /// <summary>
        /// Indica si se ha configurado un determinado fichero
        /// </summary>
        /// <param name="tipoFichero"></param>
        /// <returns></returns>
        public bool ConfiguradoFichero(FileConfig.TypeDataFile tipoFichero)
        {
            // An empty list gives false without entering the loop.
            bool configurado = false;
            if (this.lstFileConfig.Count > 0)
            {
                foreach (FileConfig item in lstFileConfig)
                {
                    if (item.typeFile == tipoFichero)
                    {
                        configurado = true;
                        break;
                    }
                }
            }
            return configurado;
        }
        


    }
}
