/*
 * Wraps property descriptors so that a property grid shows names and descriptions translated
 * through AccesoMensajes, and groups properties into categories chosen from their names. It also
 * provides a comparer for cultures, the listing print settings persisted as XML, and constants
 * shared by the rest of the program. Listado holds a Config with defaults until Cargar's result is
 * assigned back to it. Guardar writes that Config to the path stored inside it.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing.Printing;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using GarbeLor;
using DevExpress.XtraEditors;

namespace SolmeZo
{
    /// <summary>
    /// Hands every member to the wrapped descriptor except DisplayName, Description, Category and
    /// SetValue, which add translation, grouping and a fallback on failed writes.
    /// </summary>
    public class GlobalizedPropertyDescriptor : PropertyDescriptor
    {
        PropertyDescriptor basePropertyDescriptor;
        string localizedName = string.Empty;
        string localizedDescription = string.Empty;

        public GlobalizedPropertyDescriptor(System.ComponentModel.PropertyDescriptor basePropertyDescriptor) : base((MemberDescriptor)basePropertyDescriptor)
        {
            this.basePropertyDescriptor = basePropertyDescriptor;
        }

        public override bool CanResetValue(object component)
        {
            return basePropertyDescriptor.CanResetValue(component);
        }

        public override Type ComponentType
        {
            get { return basePropertyDescriptor.ComponentType; }
        }

        public override string DisplayName
        {
            get
            {

                string tabla = string.Empty;
                string Name = string.Empty;
                string message;
                long  id;
                // The attribute must match GlobalizedPropertyAttribute exactly, so derived
                // attribute types are ignored. If several match, the last one read wins.
                foreach (Attribute a1 in basePropertyDescriptor.Attributes)
                {
                    if (a1.GetType().Equals(typeof(GlobalizedPropertyAttribute)))
                    {
                        Name = ((GlobalizedPropertyAttribute)a1).Name.ToString();
                        tabla = ((GlobalizedPropertyAttribute)a1).Table.ToString();
                    }
                }
                if (tabla.Length == 0)
                {
                    tabla = "GarbeLor.Mensajes";
                }
                if (Name.Length == 0)
                {
                    Name = basePropertyDescriptor.DisplayName;
                }
                try
                {
                    // A key made only of digits is looked up as a numeric message id, and any
                    // other key as a text key. For example, "1024" calls ObtenerTraduccion(1024L),
                    // while "Precio" uses the string overload.
                    if (!long.TryParse(Name, out id))
                    {

                        message = AccesoMensajes.ObtenerTraduccion(Name);
                    }
                    else
                    {
                        long.TryParse(Name, out id);
                        message = AccesoMensajes.ObtenerTraduccion(id);
                    }
                }
                catch
                {
                    // Any failure in the lookup shows the untranslated key rather than letting the
                    // grid fail.
                    message = Name;
                }
                // A null translation falls back to the wrapped descriptor's own display name.
                localizedName = message ?? basePropertyDescriptor.DisplayName;
                return localizedName;
            }
        }

        public override string Description
        {
            get
            {
                string tabla = string.Empty;
                string Description = string.Empty;
                string message;
                long  id;
                foreach (Attribute a1 in basePropertyDescriptor.Attributes)
                {
                    if (a1.GetType().Equals(typeof(GlobalizedPropertyAttribute)))
                    {
                        Description = ((GlobalizedPropertyAttribute)a1).Description;
                        tabla = ((GlobalizedPropertyAttribute)a1).Table;
                    }
                }

                if (tabla.Length == 0)
                {
                    tabla = "GarbeLor.Mensajes";
                }
                if (Description.Length == 0)
                {
                    // Without an explicit description key, the key is built from the display name.
                    // For example, "Precio" becomes "PrecioDescription".
                    Description = basePropertyDescriptor.DisplayName + "Description";
                }
                try
                {
                    if (!long.TryParse(Description, out id))
                    {

                        message = AccesoMensajes.ObtenerTraduccion(Description);
                    }
                    else
                    {
                        long.TryParse(Description, out id);
                        message = AccesoMensajes.ObtenerTraduccion(id);
                    }
                }
                catch
                {
                    message = Description;
                }

                // A missing translation yields an empty description, not null.
                localizedDescription = message ?? "";
                return localizedDescription;

            }
        }

        public override string Category
        {
            get
            {

                // Grouping depends only on the property's name, whatever its type. These six names
                // go under the associations category.
                if (Name.Equals("IdConfiguracion") || Name.Equals("ListaSecciones") || Name.Equals("GruposVendedores") || Name.Equals("FormatosTicket") || Name.Equals("IdPublicidad") || Name.Equals("IdGrupoMacros"))
                {
                    return AccesoMensajes.ObtenerTraduccion("mnuAsociaciones");
                }
                else
                    if (Name.Equals("Moneda") || Name.Equals("DecimalesPrecio"))
                    {
                        return AccesoMensajes.ObtenerTraduccion("munMoneda");
                    }
                    else
                    {
                        // Every other property lands in the basic-data category. Its text is
                        // prefixed with a tab character, which comes before letters in character
                        // order.
                        return "\t" + AccesoMensajes.ObtenerTraduccion("DatosBasicos");
                    }
            }
        }

        public override object GetValue(object component)
        {
            return basePropertyDescriptor.GetValue(component);
        }

        public override bool IsReadOnly
        {
            get { return basePropertyDescriptor.IsReadOnly; }
        }

        public override string Name
        {
            get { return basePropertyDescriptor.Name; }
        }

        public override Type PropertyType
        {
            get { return basePropertyDescriptor.PropertyType; }
        }

        public override void ResetValue(object component)
        {
            basePropertyDescriptor.ResetValue(component);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return basePropertyDescriptor.ShouldSerializeValue(component);
        }

        /// <summary>
        /// If the wrapped descriptor rejects the value, it is retried with an empty string. If that
        /// also throws, the exception reaches the caller.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            try
            {
                basePropertyDescriptor.SetValue(component, value);
            }
            catch
            {
                basePropertyDescriptor.SetValue(component, string.Empty);
            }

        }
    }

    /// <summary>
    /// Orders CultureInfo objects by English name using culture-sensitive string comparison. Any
    /// other object type throws on the cast.
    /// </summary>
    public class OrdenarIdiomas : IComparer
    {
        public int Compare(object o1, object o2)
        {
            return String.Compare(((System.Globalization.CultureInfo)o1).EnglishName, ((System.Globalization.CultureInfo)o2).EnglishName);
        }
    }

    public class Listado
    {
        #region CONFIGURACION DE LAS IMPRESIONES

        /// <summary>
        /// Starts with the defaults set in Config. It is replaced only when a caller assigns the
        /// result of Cargar to it.
        /// </summary>
        public Config config;

        public Listado()
        {
            config = new Config();
        }

        public void Guardar()
        {
            // The settings directory may not exist yet, and StreamWriter would fail without it.
            if (!Directory.Exists(Globales.RUTA_DIRECTORIO_CONFIG))
            {
                Directory.CreateDirectory(Globales.RUTA_DIRECTORIO_CONFIG);
            }

            XmlSerializer x = new XmlSerializer(typeof(Config));
            // Overwrites any existing file at config.ruta. The file holds every public field of
            // Config, including ruta itself.
            TextWriter w = new StreamWriter(config.ruta);
            x.Serialize(w, config);
            w.Close();
        }

        /// <summary>
        /// Leaves listado.config untouched. When the file exists, a new Config read from it is
        /// returned. When it does not, the current object is returned so the defaults stay in use.
        /// </summary>
        public static Config Cargar(Listado listado)
        {
            if (!File.Exists(listado.config.ruta))
            {
                return listado.config;
            }

            XmlSerializer x = new XmlSerializer(typeof(Config));
            TextReader r = new StreamReader(listado.config.ruta);
            Config config;
            try
            {
                config = (Config)x.Deserialize(r);
            }
            finally
            {
                r.Close();
            }
            return config;
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless shape and public fields. Field
        /// initialisers supply the defaults for anything the file lacks.
        /// </summary>
        public class Config
        {
            /// <summary>
            /// Three header strings. The middle one is translated when the Config is constructed,
            /// so it follows the language active at that moment.
            /// </summary>
            public string[] textosSuperiores = new string[] {  
                string.Empty,
                AccesoMensajes.ObtenerTraduccion("Listado"),
                string.Empty
            };

            /// <summary>
            /// Three footer strings holding bracketed placeholder tokens, which are left for the
            /// printing code to interpret.
            /// </summary>
            public string[] textosInferiores = new string[] {  
                "[Date Printed]",
                "[Image 0]",
                "[Page # of Pages #]"
            };

            public int left = 20;
            public int right = 20;
            public int top = 50;
            public int bottom = 25;
            /// <summary>
            /// Built from the configuration directory when the Config is created. A loaded Config
            /// carries whatever path was saved in the file.
            /// </summary>
            public string ruta = Globales.RUTA_DIRECTORIO_CONFIG + @"\ListConfig.xml";
        }
        #endregion
    }

    public static class Constantes
    {
        /// <summary>
        /// The values 1 to 3 are explicit, so the numbers stay fixed if members are reordered.
        /// </summary>
        public enum MODOPAGO { CONTADO = 1, NO_CONTADO = 2, A_CUENTA = 3 };
        public const string ALTA = "Alta";
        public const string BAJA = "Baja";
        public const string MODIFICACION = "Modificacion";
        public const string FILTRO = "Filtro";
        public const string VISUALIZAR = "Visualizar";
        public const string COPIAR = "Copiar";
        public const string DUPLICAR = "Duplicar";
        public const string TEXTO = "Texto";
        public const string NUMERO = "Numero";
        public const string FECHA = "Fecha";
        /// <summary>
        /// One-letter codes that pair with ALTA, BAJA and MODIFICACION.
        /// </summary>
        public const string LETRA_ALTA = "A";
        public const string LETRA_BAJA = "B";
        public const string LETRA_MODIFICACION = "M";
        public const string EXTENSIONDIBAL = ".dibal";

        /// <summary>
        /// Mutable and empty until something assigns it, so image paths built before then lack
        /// their base folder.
        /// </summary>
        public static string PathImagenes = string.Empty;
        /// <summary>
        /// Starts and ends with a backslash, so it can sit directly between a base path and a file
        /// name.
        /// </summary>
        public const string FolderImagenesDibal = @"\PicturesDibal\";
        public const string PathConfiguracionCamara = @"C:\camara2.ini";

        /// <summary>
        /// Mutable static, starting at 50, so it can be changed at run time for the whole program.
        /// </summary>
        public static int LimiteRecetas = 50;

        /// <summary>
        /// Two-digit year, then month, day, 24-hour hour, minutes and seconds. This gives twelve
        /// digits that sort in time order within one century.
        /// </summary>
        public const string FORMATO_LOGS = "yyMMddHHmmss";
    }


}
