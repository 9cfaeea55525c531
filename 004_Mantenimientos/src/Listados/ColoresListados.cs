/*
 * Holds the primary and secondary colours for totals, subtotals and partial sums, and mirrors each
 * one as a text string in textosColores. Every setter stores the Color and at once converts it to
 * an invariant string, so after any setter runs its string in textosColores matches. Guardar
 * serialises only textosColores to ColorReport.xml in the config directory. Cargar reads that file
 * back into textosColores and turns each string into a Color again. Callers load with Cargar,
 * change colours through the properties and then call Guardar.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;

using GarbeLor;

namespace Mantenimientos.Listados {
    public class ColoresListados {

        public System.Drawing.Color ColorTotales {
            get {
                return this.colorTotales;
            }
            set {
                this.colorTotales = value;
                // Example: an opaque colour with red 255, green 128 and blue 0 becomes "255, 128,
                // 0", while a named colour such as Red becomes "Red". The other five setters
                // follow the same rule.
                this.textosColores.colorTotales = this.colorConverter.ConvertToInvariantString(
                                                                        this.colorTotales);
            }
        }

        public System.Drawing.Color ColorTotales2 {
            get {
                return this.colorTotales2;
            }
            set {
                this.colorTotales2 = value;
                this.textosColores.colorTotales2 = this.colorConverter.ConvertToInvariantString(
                                                                        this.colorTotales2);
            }
        }

        public System.Drawing.Color ColorParciales {
            get {
                return this.colorParciales;
            }
            set {
                this.colorParciales = value;
                this.textosColores.colorParciales = this.colorConverter.ConvertToInvariantString(
                                                                         this.colorParciales);
            }
        }

        public System.Drawing.Color ColorParciales2 {
            get {
                return this.colorParciales2;
            }
            set {
                this.colorParciales2 = value;
                this.textosColores.colorParciales2 = this.colorConverter.ConvertToInvariantString(
                                                                         this.colorParciales2);
            }
        }

        public System.Drawing.Color ColorSubTotales {
            get {
                return this.colorSubTotales;
            }
            set {
                this.colorSubTotales = value;
                this.textosColores.colorSubTotales = this.colorConverter.ConvertToInvariantString(
                                                                          this.colorSubTotales);
            }
        }

        public System.Drawing.Color ColorSubTotales2 {
            get {
                return this.colorSubTotales2;
            }
            set {
                this.colorSubTotales2 = value;
                this.textosColores.colorSubTotales2 = this.colorConverter.ConvertToInvariantString(
                                                                          this.colorSubTotales2);
            }
        }

		// Funciones para manejar el fichero de colores de los textos configurables
		public void Guardar() {
			// Creates the config directory on the first save, so the StreamWriter below has a
			// folder to write into.
			if (!Directory.Exists(Globales.RUTA_DIRECTORIO_CONFIG))
				Directory.CreateDirectory(Globales.RUTA_DIRECTORIO_CONFIG);

			XmlSerializer mySerializer = new XmlSerializer(typeof(Strings));
			// StreamWriter creates the file or overwrites it entirely, so the saved file holds
			// exactly the six current strings.
			TextWriter miWriter = new StreamWriter(RUTA_FICHERO);
			mySerializer.Serialize(miWriter,this.textosColores);
			miWriter.Close();
		}

        /// <summary>
        /// Does nothing when the file is missing, leaving the current colours and strings
        /// untouched.
        /// </summary>
        public void Cargar() {
            if (File.Exists(RUTA_FICHERO)) {
                XmlSerializer mySerializer = new XmlSerializer(typeof(Strings));
                using (TextReader miReader = new StreamReader(RUTA_FICHERO)) {
                XmlReaderSettings ajustesLectura = new XmlReaderSettings();
                // With DTDs prohibited and no resolver, a file that contains a DTD makes the
                // reader throw instead of being expanded, and no external resource is fetched.
                ajustesLectura.DtdProcessing = DtdProcessing.Prohibit;
                ajustesLectura.XmlResolver = null;
                using (XmlReader miXmlReader = XmlReader.Create(miReader, ajustesLectura))
                    this.textosColores = (Strings)mySerializer.Deserialize(miXmlReader);
                // Fields are assigned directly rather than through the setters, because
                // textosColores already holds the strings just read and the setters would only
                // convert them back. A string the converter cannot parse throws here, after
                // textosColores has already been replaced.
                this.colorTotales = (Color)colorConverter.ConvertFromInvariantString(
                                                                          this.textosColores.colorTotales);
                this.colorTotales2 = (Color)colorConverter.ConvertFromInvariantString(
                                                                          this.textosColores.colorTotales2);
                this.colorSubTotales = (Color)colorConverter.ConvertFromInvariantString(
                                                                          this.textosColores.colorSubTotales);
                this.colorSubTotales2 = (Color)colorConverter.ConvertFromInvariantString(
                                                                          this.textosColores.colorSubTotales2);
                this.colorParciales = (Color)colorConverter.ConvertFromInvariantString(
                                                                          this.textosColores.colorParciales);
                this.colorParciales2 = (Color)colorConverter.ConvertFromInvariantString(
                                                                          this.textosColores.colorParciales2);
                miReader.Close();
                }
            }
        }

		/// <summary>
		/// XmlSerializer writes each public field as an element named after it. Renaming a field
		/// therefore changes the file format, and existing files would no longer fill that field.
		/// </summary>
		public class Strings {
			public string colorTotales     = string.Empty;
            public string colorSubTotales  = string.Empty;
            public string colorParciales   = string.Empty;
            public string colorTotales2    = string.Empty;
            public string colorSubTotales2 = string.Empty;
            public string colorParciales2  = string.Empty;
		}
	
        private const string nombreFichero      = @"\ColorReport.xml";
		/// <summary>
		/// Built once, when the type is initialised, from the config directory with the file name
		/// appended unchanged.
		/// </summary>
		private static readonly string RUTA_FICHERO = Globales.RUTA_DIRECTORIO_CONFIG + nombreFichero;

		// Textos que se cambian en la forma de configurables, que sino estarian en un 
		// ResourceManager.
        public Strings textosColores = new Strings();

        /// <summary>
        /// A single converter is reused by all six setters and by Cargar, for both directions of
        /// conversion.
        /// </summary>
        private System.Drawing.ColorConverter colorConverter = new System.Drawing.ColorConverter();

        //***********
        // ATRIBUTOS
        //***********
        private System.Drawing.Color colorTotales;
        private System.Drawing.Color colorSubTotales;
        private System.Drawing.Color colorParciales;
        private System.Drawing.Color colorTotales2;
        private System.Drawing.Color colorSubTotales2;
        private System.Drawing.Color colorParciales2;
    }
}
