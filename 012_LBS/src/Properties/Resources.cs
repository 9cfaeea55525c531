/*
 * Strongly-typed access to the LBS pictures (Properties\Resources.resx; blank placeholders).
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace LBS.Properties
{
    /// <summary>
    /// Each property looks its picture up by name through one shared ResourceManager, using
    /// Culture, and casts the result; a name absent from the resources gives null, and an entry of
    /// another type makes the cast throw.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// The manager is created on first use and kept in resourceMan, so every later property
        /// reads through the same manager.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the name of the embedded resources in this
                    // assembly, or lookups fail with MissingManifestResourceException.
                    resourceMan = new ResourceManager("LBS.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Left null, lookups use the current thread's UI culture; setting it makes every property
        /// below look up resources for that culture instead.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// The names must match the resx entry keys exactly, including case.
        /// </summary>
        internal static Bitmap ACruzBlanca27x27 => (Bitmap)ResourceManager.GetObject("ACruzBlanca27x27", Culture);

        internal static Bitmap AFlechaBlancaDrcha1 => (Bitmap)ResourceManager.GetObject("AFlechaBlancaDrcha1", Culture);

        internal static Bitmap AFlechaBlancaIzda1 => (Bitmap)ResourceManager.GetObject("AFlechaBlancaIzda1", Culture);

        internal static Bitmap AccesoLBS => (Bitmap)ResourceManager.GetObject("AccesoLBS", Culture);

        internal static Bitmap Aminimizar27x27 => (Bitmap)ResourceManager.GetObject("Aminimizar27x27", Culture);

        internal static Bitmap AzulTecla80x40 => (Bitmap)ResourceManager.GetObject("AzulTecla80x40", Culture);

        internal static Bitmap FLECHA_ABAJO_NEGRA => (Bitmap)ResourceManager.GetObject("FLECHA_ABAJO_NEGRA", Culture);

        internal static Bitmap FLECHA_ARRIBA_NEGRA => (Bitmap)ResourceManager.GetObject("FLECHA_ARRIBA_NEGRA", Culture);

        internal static Bitmap LBS => (Bitmap)ResourceManager.GetObject("LBS", Culture);

        internal static Bitmap LBS_completo => (Bitmap)ResourceManager.GetObject("LBS_completo", Culture);

        internal static Bitmap LogoDalbebexAzul => (Bitmap)ResourceManager.GetObject("LogoDalbebexAzul", Culture);

        /// <summary>
        /// Despite its name, this entry is read as a Bitmap like the others, not as a resource
        /// reader type.
        /// </summary>
        internal static Bitmap ResXResourceReader => (Bitmap)ResourceManager.GetObject("ResXResourceReader", Culture);

        internal static Bitmap ResXResourceWriter => (Bitmap)ResourceManager.GetObject("ResXResourceWriter", Culture);

        internal static Bitmap RojoTecla80x40 => (Bitmap)ResourceManager.GetObject("RojoTecla80x40", Culture);

        /// <summary>
        /// This is the only entry cast to Icon rather than Bitmap.
        /// </summary>
        internal static Icon S61BS => (Icon)ResourceManager.GetObject("S61BS", Culture);

        internal static Bitmap Tools => (Bitmap)ResourceManager.GetObject("Tools", Culture);

        internal static Bitmap document_error => (Bitmap)ResourceManager.GetObject("document_error", Culture);

        internal static Bitmap document_view => (Bitmap)ResourceManager.GetObject("document_view", Culture);

        internal static Bitmap home_09 => (Bitmap)ResourceManager.GetObject("home_09", Culture);

        internal static Bitmap led_gris_20x20 => (Bitmap)ResourceManager.GetObject("led_gris_20x20", Culture);

        internal static Bitmap led_verde_20x20 => (Bitmap)ResourceManager.GetObject("led_verde_20x20", Culture);

        internal static Bitmap regularizar_inventario => (Bitmap)ResourceManager.GetObject("regularizar_inventario", Culture);

        internal static Bitmap resx => (Bitmap)ResourceManager.GetObject("resx", Culture);

        internal static Bitmap tecla_inicio_azul => (Bitmap)ResourceManager.GetObject("tecla_inicio_azul", Culture);

        /// <summary>
        /// Like each property here, this does a fresh lookup on every access rather than keeping
        /// the image in a field.
        /// </summary>
        internal static Bitmap tira_lbs_blanco => (Bitmap)ResourceManager.GetObject("tira_lbs_blanco", Culture);
    }
}
