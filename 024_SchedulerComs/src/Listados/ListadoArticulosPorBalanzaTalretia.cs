/*
 * Exports the whole article catalogue to a text file, one pipe-delimited line per article, with
 * the file name filled in from the current date, the time and the company name. ObtenerSql lists
 * every article with its section, type, label texts and shelf-life days, including articles marked
 * 'B'. ExportarListado resolves the file name, and GeneraFichero writes the rows in column order
 * using the system's default encoding.
 */
using GarbeLor;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SchedulerComs.Listados
{
    class ListadoArticulosPorBalanzaTalretia : Listados
    {
        #region constructores

        public ListadoArticulosPorBalanzaTalretia(Programacion.REPETICIONLISTADOS repeticionListados_, Accion accionActual_) :
            base(repeticionListados_, accionActual_)
        {
        }

        #endregion

        #region métodos virtuales

        /// <summary>
        /// Obtiene la consulta en Sql del listado
        /// </summary>
        public override string ObtenerSql()
        {
            StringBuilder sql = new StringBuilder();
            // The column order here is the field order of each exported line.
            sql.Append("SELECT a.`IdArticulo`, a.`Descripcion`,  a.`IdSeccion`, s.`NombreSeccion`, a.`PrecioConIVA`, a.`EANScanner`, ");
            // Type 1 is written as Pesado and any other type as Unitario.
            sql.Append("IF( a.`IdTipo`=1, 'Pesado', 'Unitario') as IdTipo, ");
            // Line breaks in TextoLibre become spaces so that each article stays on a single line;
            // deleted articles are kept but flagged 'B', all others 'P'.
            sql.Append("a.`TaraFija`, a.`Texto2`, a.`Texto3`, a.`Texto4`, a.`Texto5`, REPLACE(REPLACE(a.`TextoLibre`,CHAR(10), ' '),CHAR(13), ' ') as TextoLibre, a.`DiasCaducidad`, a.`DiasExtra`, ");
            sql.Append("IF( a.`Operacion`='B', 'B', 'P') as Operacion ");
            sql.Append("FROM `dat_articulo` a ");
            // The join uses IdSeccion alone, and articles whose section has no row are left out.
            sql.Append("INNER JOIN `dat_seccion` s ON a.`IdSeccion`=s.`IdSeccion`;");

            return sql.ToString();
        }

        /// <summary>
        /// Sobreescribo el Exportar listado para cambiar la codificación del txt
        /// </summary>
        public override void ExportarListado(DataSet dsDatos)
        {
            try
            {
                if (!cancelado)
                {
                    // The extension is the last four characters in upper case, so only paths
                    // ending in .txt, in any letter case, are written; any other extension
                    // produces no file.
                    string extension = accionActual.rutaFicheroGuardar.Substring(accionActual.rutaFicheroGuardar.Length - 4, 4).ToUpper();
                    string ficheroExportacionConFormato = string.Empty;

                    string yyyyMMdd = DateTime.Now.ToString("yyyyMMdd") + "_";
                    string HHmm = DateTime.Now.ToString("HHmm") + "_";

                    // The company name comes from IdEmpresa 1; if that row is missing the lookup
                    // throws, and the catch below handles it.
                    string nombreEmpresa = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT NombreEmpresa FROM dat_empresa WHERE IdEmpresa=1").Tables[0].Rows[0]["NombreEmpresa"].ToString();
                    nombreEmpresa = "_" + nombreEmpresa + "_";

                    // Placeholders are replaced in turn: yyyyMMdd_ by the date plus an underscore,
                    // HHmm_ by hours and minutes plus an underscore, and _Tienda_ by the company
                    // name between underscores.
                    ficheroExportacionConFormato = accionActual.rutaFicheroGuardar;
                    ficheroExportacionConFormato = ficheroExportacionConFormato.Replace("yyyyMMdd_", yyyyMMdd);
                    ficheroExportacionConFormato = ficheroExportacionConFormato.Replace("HHmm_", HHmm);
                    ficheroExportacionConFormato = ficheroExportacionConFormato.Replace("_Tienda_", nombreEmpresa);

                    if (extension == ".TXT")
                    {
                        GeneraFichero(ficheroExportacionConFormato, dsDatos);
                    }

                    // Lets the UI process pending messages once the export step is done.
                    Thread.Sleep(1);
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown in a message box, not rethrown, so the caller
                // carries on as if the export had ended.
                Log.EscribirError(ex.StackTrace, ex.Message);
                CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GeneraFichero(string nombreFichero, DataSet ds)
        {
            // crear ruta
            if (!Directory.Exists(Path.GetDirectoryName(nombreFichero)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(nombreFichero));
            }

            // Passing false overwrites any existing file; Encoding.Default is the system's ANSI
            // code page.
            StreamWriter sw = new StreamWriter(nombreFichero, false, Encoding.Default);

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                string linea = string.Empty;
                // Every value, the last one included, is followed by '|', so a row 12, Pan, 3
                // becomes 12|Pan|3|, and DBNull values become empty fields.
                for (int i = 0; i < row.ItemArray.Length; i++)
                {
                    linea += Convert.ToString(row[i]);
                    linea += "|";
                }
                sw.WriteLine(linea);
            }

            sw.Close();
            sw.Dispose();
        }

        #endregion
    }
}
