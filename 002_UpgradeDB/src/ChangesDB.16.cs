/*
 * Pasos de versión que Upgrade llama y que no traen cambios de esquema propios: las tablas y
 * columnas que los pasos posteriores esperan de ellos ya están en el guion de la versión 101
 * (SYS_DATOS_DFS.SQL), así que cada uno devuelve un guion vacío y la cadena sigue al paso siguiente.
 */
namespace UpgradeDB
{
    partial class ChangesDB
    {
        public static string GetChanges_104_to_105() { return string.Empty; }

        public static string GetChanges_105_to_106() { return string.Empty; }

        public static string GetChanges_112_to_113() { return string.Empty; }

        public static string GetChanges_113_to_114() { return string.Empty; }

        public static string GetChanges_114_to_115() { return string.Empty; }

        public static string GetChanges_115_to_116() { return string.Empty; }

        public static string GetChanges_116_to_117() { return string.Empty; }

        public static string GetChanges_163_to_164() { return string.Empty; }
    }
}
