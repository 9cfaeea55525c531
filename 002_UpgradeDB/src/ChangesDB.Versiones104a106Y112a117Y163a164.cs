/*
 * Pasos de versión restantes que Upgrade llama: cada uno crea lo que los pasos siguientes
 * esperan encontrar y ningún otro paso crea (p. ej. las columnas de logos de la serie D900 de 12
 * pulgadas, a las que el paso 117 a 118 añade las de 15). Los que no tienen nada que añadir
 * devuelven un guion vacío y la cadena sigue al paso siguiente.
 */
namespace UpgradeDB
{
    using System.Text;

    partial class ChangesDB
    {
        public static string GetChanges_104_to_105() { return string.Empty; }

        public static string GetChanges_105_to_106() { return string.Empty; }

        public static string GetChanges_112_to_113()
        {
            StringBuilder sql = new StringBuilder();

            // Exportaciones: contador de ficheros y fecha de la última exportación
            ComprobarCampo("dat_exportacion", "NumeroConsecutivo");
            sql.Append("ALTER TABLE dat_exportacion ADD `NumeroConsecutivo` int(11) default '0';");
            ComprobarCampo("dat_exportacion", "FechaUltimaExportacion");
            sql.Append("ALTER TABLE dat_exportacion ADD `FechaUltimaExportacion` datetime default NULL AFTER NumeroConsecutivo;");

            return sql.ToString();
        }

        public static string GetChanges_113_to_114() { return string.Empty; }

        public static string GetChanges_114_to_115() { return string.Empty; }

        public static string GetChanges_115_to_116() { return string.Empty; }

        public static string GetChanges_116_to_117()
        {
            StringBuilder sql = new StringBuilder();

            // Logos de la serie D900 de 12 pulgadas: orden, imagen, ancho y alto en cada tabla de logos,
            // y la marca de logo activo que leen los programas de diseño al enviar
            foreach (string tabla in new string[] { "dat_logos_articulo", "dat_logos_impresion", "dat_logos_inicio", "dat_logos_publicidad", "sys_logos" })
            {
                ComprobarCampo(tabla, "Activo");
                sql.Append("ALTER TABLE " + tabla + " ADD `Activo` tinyint(1) default '1' AFTER NombreLogo;");
                ComprobarCampo(tabla, "OrdenD900_12");
                sql.Append("ALTER TABLE " + tabla + " ADD `OrdenD900_12` int(11) default NULL;");
                ComprobarCampo(tabla, "BmpD900_12");
                sql.Append("ALTER TABLE " + tabla + " ADD `BmpD900_12` longblob AFTER OrdenD900_12;");
                ComprobarCampo(tabla, "AnchoD900_12");
                sql.Append("ALTER TABLE " + tabla + " ADD `AnchoD900_12` int(11) default NULL AFTER BmpD900_12;");
                ComprobarCampo(tabla, "AltoD900_12");
                sql.Append("ALTER TABLE " + tabla + " ADD `AltoD900_12` int(11) default NULL AFTER AnchoD900_12;");
            }

            return sql.ToString();
        }

        public static string GetChanges_163_to_164()
        {
            StringBuilder sql = new StringBuilder();

            // Usuarios: marca para regenerar la plantilla de pantalla de la balanza (la lee el RGI)
            ComprobarCampo("sys_seg_usuario", "RegenerarPlantilla");
            sql.Append("ALTER TABLE sys_seg_usuario ADD `RegenerarPlantilla` tinyint(1) default '0' AFTER `TipoDisplay`;");

            return sql.ToString();
        }
    }
}
