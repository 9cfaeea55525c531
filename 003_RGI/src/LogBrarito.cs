/*
 * Collects per-type record counters for one integration batch in four shared static status
 * objects. When asked, it appends their summary lines, plus any TEC error lines, to a log file
 * named after the current CRT file. Callers set NombreCRT and fill the counters through the
 * Fichero properties before calling GrabarFichero, which zeroes each counter set it writes so the
 * next batch starts clean. DatosIntegracion keeps the daily sequence number and the time of the
 * last integration in an XML file beside the executable. GrabarFichero loads it, may advance the
 * number, and saves it back on every call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

using GeneralIntegration;
using FuncionesCom;
using CommonClasses;


namespace RGI
{
    static class LogBrarito
    {
        #region Atributos

        /// <summary>
        /// One status object per file type, kept for the whole process, so counters carry over
        /// between batches until GrabarFichero or Clear zeroes them.
        /// </summary>
        static private EstadoFicheroBrarito ficheroTEC = new EstadoFicheroBrarito(EstadoFicheroBrarito.TIPO.TEC);
        static private EstadoFicheroBrarito ficheroGPO = new EstadoFicheroBrarito(EstadoFicheroBrarito.TIPO.GPO);
        static private EstadoFicheroBrarito ficheroIMG = new EstadoFicheroBrarito(EstadoFicheroBrarito.TIPO.IMG);
		static private EstadoFicheroBrarito ficheroCRT = new EstadoFicheroBrarito(EstadoFicheroBrarito.TIPO.CRT);

        static private String nombreCRT = string.Empty;
        static private String codTienda = string.Empty;
        static private DatosIntegracion datosIntegracion = null;

        /// <summary>
        /// GrabarFichero advances the daily sequence number only when all three of these flags are
        /// true.
        /// </summary>
        static private Boolean grabadoFicheroTEC = false;
        static private Boolean grabadoFicheroGPO = false;
        static private Boolean grabadoFicheroIMG = false;

        #endregion

        #region Propiedades

        static public String NombreCRT
        {
            get { return nombreCRT; }
            set { nombreCRT = value; }
        }

		static public String CodTienda
		{
			get
			{
                // Loaded lazily: while the cached value is null or empty, every read repeats the
                // database lookup.
                if (string.IsNullOrEmpty(codTienda))
                {
                    CargarCodigoTienda();
                }
				return codTienda; 
			}
			set { codTienda = value; }
		}
        

        static public EstadoFicheroBrarito FicheroTEC
        {
            get { return ficheroTEC; }
        }

        static public EstadoFicheroBrarito FicheroGPO
        {
            get { return ficheroGPO; }
        }

        static public EstadoFicheroBrarito FicheroIMG
        {
            get { return ficheroIMG; }
        }

        static public EstadoFicheroBrarito FicheroCRT
        {
            get { return ficheroCRT; }
        }

        static public string NombreFichero
        {
            // Every occurrence of the uppercase text CRT is replaced. For example, ABC_CRT.TXT
            // gives ABC_LOG.TXT, while a lowercase crt is left as is.
            get { return NombreCRT.Replace("CRT", "LOG"); }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método que graba los resultados del brarito
        /// </summary>
        /// <param name="lstErrores">lista de errores de fichero TEC</param>
        static public void GrabarFichero(List<string> lstErrores)
        {
            // Cargar already stamps the loaded data with the current time, so the save at the end
            // records this call as the latest integration.
            datosIntegracion = DatosIntegracion.Cargar();

            string pth = @"C:\Balanzas\IA\Salida\";
            string path = Path.Combine(pth, NombreFichero);

            if (!Directory.Exists(pth))
            {
                Directory.CreateDirectory(pth);
            }

            // Opened in append mode with the current culture's ANSI code page, so repeated calls
            // with the same NombreCRT add lines to one file instead of overwriting it.
            StreamWriter sw = new StreamWriter(path, true, System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));

            #region Grabar GPO
            // A type is written only when its CRT count is above zero, and writing zeroes all
            // three of its counters so the next batch does not add on top. Lines appear in the
            // order GPO, IMG, TEC.
            if (FicheroGPO.NumRegCRT>0)
            {
                sw.WriteLine(ficheroGPO.ToString());
                FicheroGPO.NumRegLeidos = 0;
                FicheroGPO.NumRegProcesados = 0;
                FicheroGPO.NumRegCRT = 0;
            } 
            #endregion

            #region Grabar IMG
            if (FicheroIMG.NumRegCRT>0)
            {
                sw.WriteLine(ficheroIMG.ToString());
                FicheroIMG.NumRegLeidos = 0;
                FicheroIMG.NumRegProcesados = 0;
                FicheroIMG.NumRegCRT = 0;
            } 
            #endregion

            #region Grabar TEC
            if (FicheroTEC.NumRegCRT>0)
            {             
                sw.WriteLine(ficheroTEC.ToString());

                // Each error becomes a line prefixed 02|TEC|, placed after the TEC summary line
                // that starts with 01|. Errors are written only when the TEC count is above zero.
                if (lstErrores.Count > 0) // Errores TEC
                {
                    foreach (string err in lstErrores)
                        sw.WriteLine("02|TEC|" + err);
                }

                FicheroTEC.NumRegLeidos = 0;
                FicheroTEC.NumRegProcesados = 0;
                FicheroTEC.NumRegCRT = 0;

                // The main form's shared error list is emptied only here, after its lines have
                // been logged.
                FrmMain.LstLineasErrorBrarito.Clear();
            } 
            #endregion

            sw.Close();

            // The number advances only when all three flags are set, but the data is saved in
            // every case, which updates the stored time.
            if (grabadoFicheroTEC && grabadoFicheroGPO && grabadoFicheroIMG)
            {
                datosIntegracion.Numero++;
            }

            datosIntegracion.Grabar();
        }
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Zeroes only the CRT counts and leaves the read and processed counts as they are. It also
        /// makes sure the store code has been loaded.
        /// </summary>
        static public void Clear()
        {
            if (string.IsNullOrEmpty(codTienda))
            {
                CargarCodigoTienda();
            }

            ficheroTEC.NumRegCRT = 0;
            ficheroGPO.NumRegCRT = 0;
            ficheroIMG.NumRegCRT = 0;
        }

        static private void CargarCodigoTienda()
        {
            // Reads the CIF_VAT value for the company whose id is Globales.IdEmpresa and caches it
            // as text.
            string cadSql = string.Format("select CIF_VAT from dat_empresa where IdEmpresa = {0}", Globales.IdEmpresa);

            codTienda = FuncionesCom.AccesoDatosGenerico.EjecutaScalar(GeneralIntegration.AccesoDatosGenerico.Connection, cadSql).ToString();
        }
        #endregion
    }

    #region Clase DatosIntegracion
    /// <summary>
    /// Esta clase almacena la fecha de la última integración
    /// y el numero de la integración de un día determinado
    /// </summary>
    public class DatosIntegracion
    {
        #region Atributos Privados
        /// <summary>
        /// Defaults returned when no saved file exists or it cannot be read: number 1 and the
        /// minimum date.
        /// </summary>
        private Int32 numero = 1;
        private DateTime fecha = DateTime.MinValue;
        #endregion

        #region Propiedades
        /// <summary>
        /// Obtiene o establece el número de secuencia de la
        /// integración de un día determinado
        /// </summary>
        public Int32 Numero
        {
            get { return numero; }
            set { numero = value; }
        }

        /// <summary>
        /// Obtiene o establece la fecha de la última integración
        /// </summary>
        public DateTime Fecha
        {
            get { return fecha; }
            set { fecha = value; }
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Carga los datos de la última integración de un fichero
        /// </summary>
        /// <returns>Estructura que contiene los datos de la última integración</returns>
        public static DatosIntegracion Cargar()
        {
            DatosIntegracion datosIntegracion = new DatosIntegracion();
            datosIntegracion.numero = 1;

            // With no file, the new object keeps number 1.
            if (File.Exists(ficheroFechaUltimaIntegracion))
            {
                StreamReader sr = null;
                try
                {
                    sr = new StreamReader(ficheroFechaUltimaIntegracion, System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                    XmlSerializer serializador = new XmlSerializer(typeof(DatosIntegracion));

                    XmlReaderSettings opciones = new XmlReaderSettings();
                    // DTDs are rejected and no external resolver is used. A file containing a DTD
                    // throws, the message is logged below, and the defaults are returned.
                    opciones.DtdProcessing = DtdProcessing.Prohibit;
                    opciones.XmlResolver = null;
                    XmlReader lector = XmlReader.Create(sr, opciones);

                    datosIntegracion = (DatosIntegracion)serializador.Deserialize(lector);

                    // The reset is by calendar day: saved at 23:00 and loaded at 08:00 the next
                    // morning, the number restarts at 1.
                    if (DateTime.Now.Date != datosIntegracion.fecha.Date)
                    {
                        datosIntegracion.numero = 1;
                    }

                    sr.Close();
                }
                catch (Exception ex)
                {
                    LogApl.GuardaLog(ex.Message);
                }
                finally
                {
                    if (sr != null)
                    {
                        sr.Close();
                    }
                }
            }

            // Stamped with the current time whether or not the file was read.
            datosIntegracion.fecha = DateTime.Now;

            return datosIntegracion;
        }


        /// <summary>
        /// Guarda los datos de la última integración en un fichero
        /// </summary>
        /// <returns>verdadero si se ha grabado bien, falso si no se ha podido grabar</returns>
        public bool Grabar()
        {
            bool ok = false;

            try
            {
                // Replaces the whole file with this object's XML. Any failure is logged and the
                // method returns false.
                StreamWriter sw = new StreamWriter(ficheroFechaUltimaIntegracion, false, System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                XmlSerializer serializador = new XmlSerializer(typeof(DatosIntegracion));

                serializador.Serialize(sw, this);

                sw.Close();

                ok = true;
            }
            catch (Exception ex)
            {
                LogApl.GuardaLog(ex.Message);
            }

            return ok;
        }
        #endregion

        #region Atributos Privados
        /// <summary>
        /// Stored next to the executable; despite the .txt extension, the content is XML.
        /// </summary>
        private static string ficheroFechaUltimaIntegracion = Application.StartupPath + "\\" + "LastIntegration.txt";
        #endregion
    }
    #endregion

}
