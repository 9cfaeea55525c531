using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace CommonClasses
{
    public static class ExcelApplication
    {
        /// <summary>
        /// Number of columns GetExcelLine joins; CreateExcelTable resets it to the sheet's column
        /// count, so a value set before that call is overwritten.
        /// </summary>
        private static int numColumnasExcel = 10;

        public static int NumColumnasExcel
        {
            get { return ExcelApplication.numColumnasExcel; }
            set { ExcelApplication.numColumnasExcel = value; }
        }

        private static DataTable dtHojaExcel;
        /// <summary>
        /// Devuelve las líneas del fichero Excel indicadas
        /// </summary>
        /// <param name="nombreFichero">Nombre del fichero Excel</param>
        /// <param name="numLetrasLinea">Máximo número de caracteres que tiene una línea del fichero. A rellenar en este parámetro.</param>
        /// <param name="numLineasMostrar">Número de líneas a mostrar de la hoja</param>
        public static StringBuilder GetExcelFile(string nombreFichero, ref int numLetrasLinea, int numLineasMostrar)
        {
            StringBuilder sbLineas = new StringBuilder();
            try
            {
                //Se crea la tabla
                CreateExcelTable(nombreFichero);

                string sLinea = string.Empty;
                // Requested line counts above the sheet's row count still add lines: GetExcelLine
                // returns an empty string for them, which gives blank lines in the result.
                for (int i = 0; i < numLineasMostrar; i++)
                {
                    sLinea = GetExcelLine(i, "|");
                    sbLineas.AppendLine(sLinea);

                    // Keeps a running maximum, so the caller's starting value acts as a minimum;
                    // starting from 20 with lines of 12 and 30 characters, the result is 30.
                    if(sLinea.Length > numLetrasLinea)
                        numLetrasLinea = sLinea.Length;
                }
            }
            catch (Exception e)
            {
                throw new Exception("Error en el fichero Excel " + e.Message + " en " + e.StackTrace);
            }
            return sbLineas;
        }

        /// <summary>
        /// Obtiene una línea para su impresión
        /// </summary>
        public static string GetExcelLine(int numLinea, string separadorCampos)
        {
            string sLinea = string.Empty;
            if (numLinea < dtHojaExcel.Rows.Count)
            {
                DataRow drFila = dtHojaExcel.Rows[numLinea];
                for (int c = 0; c < numColumnasExcel; c++)
                {
                    string colValue = Convert.ToString(drFila[c]);
                    // Newlines inside a cell become spaces so each sheet row stays on one output
                    // line; for cells "A" and "B\nC" with "|", the loop builds "A|B C|".
                    sLinea += colValue.Replace("\n", " ") + separadorCampos;
                }

                // Drops the last character, which is the trailing separator when the separator is
                // one character long, turning "A|B C|" into "A|B C".
                sLinea = sLinea.Substring(0, sLinea.Length - 1);
            }
            return sLinea;
        }

        /// <summary>
        /// Crea el datatable con la hoja del Excel
        /// </summary>
        public static void CreateExcelTable(string nombreFichero)
        {
            dtHojaExcel = GetExcelTable(nombreFichero);
            numColumnasExcel = dtHojaExcel.Columns.Count;
        }

        /// <summary>
        /// Obtiene el datatable del fichero excel
        /// </summary>
        private static DataTable GetExcelTable(string nombreFichero)
        {
            DataTable dt = new DataTable("Hoja1");

            OleDbConnectionStringBuilder sbExcel = new OleDbConnectionStringBuilder();
            sbExcel.DataSource = nombreFichero;

            // The provider follows the extension: Jet for .xls and ACE for .xlsx. HDR=NO makes the
            // first row data rather than column names, and IMEX=1 reads mixed-type columns as
            // text.
            if (Path.GetExtension(nombreFichero).ToLower() == ".xls")
            {
                sbExcel.Provider = "Microsoft.Jet.OLEDB.4.0";
                sbExcel.Add("Extended Properties", "Excel 8.0;HDR=NO;IMEX=1;");
            }
            else if (Path.GetExtension(nombreFichero).ToLower() == ".xlsx")
            {
                sbExcel.Provider = "Microsoft.ACE.OLEDB.12.0";
                sbExcel.Add("Extended Properties", "Excel 12.0;HDR=NO;IMEX=1;");
            }

            using (OleDbConnection connection = new OleDbConnection(sbExcel.ConnectionString))
            {
                try
                {
                    connection.Open();
                }
                catch (Exception e)
                {
                    //Si no va el drive XLS, pasamos a probar el XLSX
                    try
                    {
                        // Reached whenever the first open fails, including for any other extension
                        // where no provider was set; the ACE provider is then tried once more with
                        // Excel 5.0 properties.
                        sbExcel.Provider = "Microsoft.ACE.OLEDB.12.0";
                        sbExcel.Add("Extended Properties", "Excel 5.0;HDR=NO;IMEX=1;");
                        connection.ConnectionString = sbExcel.ConnectionString;
                        connection.Open();
                    }
                    catch (Exception e2)
                    {
                        throw new Exception("Error en el fichero Excel " + e.Message + " " + e.StackTrace + " / " + e2.Message + " " + e2.StackTrace, e2);
                    }
                }

                DataTable tableSchema = connection.GetSchema("Tables");

                if (tableSchema.Rows.Count > 0)
                {
                    // Only the first table the schema lists is read; if the workbook lists none,
                    // the returned table stays empty and the column count becomes zero.
                    string tableName = Convert.ToString(tableSchema.Rows[0]["TABLE_NAME"]);
                    string query = string.Format("SELECT * FROM [{0}]", tableName);

                    try
                    {
                        using (OleDbDataAdapter adp = new OleDbDataAdapter(query, connection))
                        {
                            adp.Fill(dt);
                        }
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
                connection.Close();
            }
            return dt;
        }

   }
}
