/*
 * Imports nutritional and extra-information records and fills in their derived texts. Batched
 * INSERT ... ON DUPLICATE KEY UPDATE scripts, run in the caller's transaction, write the
 * intermediate nutritional table and the extra-information tables. Each script first deletes the
 * listed codes and clears every Modificado flag, so only rows written in that run end with
 * Modificado = 1. CompletarNutricionales depends on that flag: it rebuilds the formatted texts of
 * flagged rows and clears the flag again, so it must run after ActualizarNutricionales. The
 * per-article helpers validate stored texts, collect them in a DataTable and copy them into
 * dat_articulo only when they differ. All problems go to the shared lstWarning and lstError lists.
 */
namespace RGI
{
    using CommonClasses;
    using GeneralIntegration;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public static partial class DataManager
    {
        /// <summary>
        /// Returns true only when an exception occurred, so callers read the result as "failed". On
        /// success the output holds the validated text with backslashes doubled and single quotes
        /// doubled, for example O'Brien\x becomes O''Brien\\x, ready to sit inside a quoted SQL
        /// literal.
        /// </summary>
        public static bool ChequeaIngredienteArticulo(Article article, string textoAux, out object valorCampoSalida)
        {
            bool flag = false;
            // On failure the caller gets the literal text NULL, which can go into the SQL values
            // list unquoted.
            valorCampoSalida = "NULL";
            // ValidateTextG rewrites textoAux by ref, so the untouched input is kept here for the
            // warning or error entry.
            string textoOriginal = textoAux;
            try
            {
                string textoAviso = string.Empty;
                // For the one client compared here validation is skipped, textoAviso stays empty
                // and no warning is recorded.
                if (FrmMain.CLIENTE_ACTUAL != Globales.Cliente.BrileRix)
                {
                    textoAviso = Article.ValidateTextG(ref textoAux, false);
                }
                textoAux = Convert.ToString(textoAux).Replace(@"\", @"\\").Replace("'", "''");
                valorCampoSalida = textoAux;
                // Adds a warning only when validation returned a message, and reports it against
                // the original, unvalidated text.
                AvisarIngrediente_CodigoIngredienteArticulo(textoAviso, textoOriginal);
            }
            catch (Exception exception)
            {
                // Any exception, including one thrown during validation, becomes a FileError under
                // the field name TextoLibre and flips the result to true.
                ErrorIngrediente_CodigoIngredienteArticulo(exception.Message, textoOriginal);
                flag = true;
            }
            return flag;
        }

        private static void AvisarIngrediente_CodigoIngredienteArticulo(string textoAviso, string textoOriginal)
        {
            if (!string.IsNullOrEmpty(textoAviso))
            {
                FileWarning item = new FileWarning
                {
                    line = 0,
                    name = "TextoLibre",
                    value = textoOriginal,
                    descriptionWarning = textoAviso
                };
                lstWarning.Add(item);
            }
        }

        /// <summary>
        /// Unlike the warning helper this one adds an entry even when the message is empty.
        /// </summary>
        private static void ErrorIngrediente_CodigoIngredienteArticulo(string textoError, string textoOriginal)
        {
            FileError item = new FileError
            {
                line = 0,
                name = "TextoLibre",
                value = textoOriginal,
                descriptionError = textoError
            };
            lstError.Add(item);
        }

        /// <summary>
        /// Builds one SQL script per distinct CamposNoInsertar group of form.dtInsertImport and
        /// runs each script in the given transaction. The delete statements and the Modificado
        /// reset are built before the groups and go out with the first group's command, because the
        /// builder is only emptied after a command is created. If an exception escapes, the shared
        /// scale-modification list is cleared before rethrowing.
        /// </summary>
        public static void ActualizarNutricionales(IDbConnection conexion, IDbTransaction transaccion, List<FileConfig> lstFilasDeleteForInsert, FrmMain form)
        {
            // Row counter for throttling; it is reset at the start of each group, so the sleep
            // happens on the first row of every group and then every FrecuenciaSleep rows.
            // FrecuenciaSleep must be nonzero or the modulo throws.
            int num = 0;
            try
            {
                // When the form reports no lines to insert, nothing is built or executed.
                if (form.ContieneLineasInsertar)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int j = 0; j < lstFilasDeleteForInsert.Count; j++)
                    {
                        FileConfig config = lstFilasDeleteForInsert[j];
                        int num3 = 0;
                        foreach (FileConfig.Field field in config.listFields)
                        {
                            if ("CodigoNutricional".Equals(field.name))
                            {
                                // Only the first field named CodigoNutricional is used; a value
                                // that does not parse leaves 0, and no delete is generated for
                                // that row.
                                int.TryParse(Convert.ToString(field.value), out num3);
                                break;
                            }
                        }
                        if (num3 > 0)
                        {
                            sb.Append("Delete FROM dat_nutricional_inter WHERE CodigoNutricional = " + num3 + ";");
                        }
                        form.RegArticulo = Convert.ToString(num3);
                        // Pumps the UI message loop so progress in form.RegArticulo is repainted
                        // during long imports.
                        Application.DoEvents();
                        if ((num % FrmMain.FrecuenciaSleep) == 0)
                        {
                            Thread.Sleep(1);
                        }
                        num++;
                    }
                    // Clearing every flag before the inserts means that afterwards only rows just
                    // inserted or hit by a duplicate key carry Modificado = 1, which is what
                    // CompletarNutricionales selects.
                    sb.Append("UPDATE dat_nutricional_inter SET Modificado = 0;");
                    // Becomes true as soon as any group reports enough affected rows; a later
                    // failing group does not set it back to false.
                    DataManager.importacionArticulosCorrecta = false;
                    DataView view = new DataView(form.dtInsertImport);
                    // ToTable with distinct = true yields one row per distinct CamposNoInsertar
                    // value. Rows sharing a value are treated as having the same field list, so
                    // each group gets a single column header.
                    DataTable table = view.ToTable(true, new string[] { "CamposNoInsertar" });
                    for (int k = 0; k < table.Rows.Count; k++)
                    {
                        DataRow[] rowArray = form.dtInsertImport.Select("CamposNoInsertar = '" + table.Rows[k]["CamposNoInsertar"] + "'");
                        if (rowArray.Length != 0)
                        {
                            string tabla = "dat_nutricional_inter";
                            // The header and the update clause both come from the group's first
                            // row, so every row in the group must list its fields in the same
                            // order and number.
                            InsertarCabeceraNutricionales(sb, (FileConfig)rowArray[0]["LstInsert"], tabla);
                            num = 0;
                            // Counts rows in the current VALUES list and starts at 1 because it is
                            // compared before being incremented.
                            int nInsert = 1;
                            for (int q = 0; q < rowArray.Length; q++)
                            {
                                FileConfig config2 = (FileConfig)rowArray[q]["LstInsert"];
                                sb.Append("(");
                                object obj2 = string.Empty;
                                string medida = string.Empty;
                                foreach (FileConfig.Field field2 in config2.listFields)
                                {
                                    // Values are appended exactly as stored, so each field value
                                    // must already be SQL literal text, quoted and escaped, or
                                    // NULL.
                                    sb.Append(field2.value + ",");
                                    if ("CodigoNutricional".Equals(field2.name))
                                    {
                                        obj2 = field2.value;
                                    }
                                    if ("Medida".Equals(field2.name))
                                    {
                                        medida = Convert.ToString(field2.value);
                                    }
                                }
                                // The trailing 1 fills the Modificado column added by the header;
                                // the closing ", " is removed later when the statement is closed.
                                sb.Append("1), ");
                                // Closes the statement every 500 rows and opens a new header only
                                // if rows remain. With 1200 rows the statement closes at rows 500
                                // and 1000, and the last 200 are closed after the loop. With
                                // exactly 1000 rows no empty header is left open.
                                if (nInsert == 500)
                                {
                                    InsertarOnDuplicateNutricionales(sb, (FileConfig)rowArray[0]["LstInsert"]);
                                    if (q < (rowArray.Length - 1))
                                    {
                                        InsertarCabeceraNutricionales(sb, (FileConfig)rowArray[0]["LstInsert"], tabla);
                                    }
                                    // Reset to 0 because the increment at the end of the iteration
                                    // brings it back to 1 for the next row.
                                    nInsert = 0;
                                }
                                form.RegArticulo = Convert.ToString(obj2) + " - " + medida;
                                Application.DoEvents();
                                if ((num % FrmMain.FrecuenciaSleep) == 0)
                                {
                                    Thread.Sleep(1);
                                }
                                // Closing the application aborts the import; the exception passes
                                // through the catch below, so the caller's transaction handling
                                // decides what is kept.
                                if (FrmMain.CerrarAplicacion)
                                {
                                    throw new Exception(LogApl.userClosed);
                                }
                                num++;
                                nInsert++;
                            }
                            // Closes the final partial statement; when the group size is a
                            // multiple of 500, the last row already closed it inside the loop.
                            if ((rowArray.Length % 500) != 0)
                            {
                                InsertarOnDuplicateNutricionales(sb, (FileConfig)rowArray[0]["LstInsert"]);
                            }
                            IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, sb.ToString());
                            // The builder is emptied right after the command text is taken, so the
                            // next group starts with its own header.
                            sb.Length = 0;
                            command.Transaction = transaccion;
                            // The affected-row count covers every statement in the script. For the
                            // first group that includes the deletes and the Modificado reset, and
                            // MySQL counts a row updated through ON DUPLICATE KEY as two, so the
                            // comparison uses >= rather than equality.
                            if (command.ExecuteNonQuery() >= rowArray.Length)
                            {
                                string currentValue = AccesoMensajes.ObtenerTraduccion("ItemsInserted");
                                string oldValue = "*";
                                int length = rowArray.Length;
                                // The translated message has a * placeholder that is replaced by
                                // the number of rows in the group.
                                Report.AddLineaReport(currentValue.Replace(oldValue, length.ToString()));
                                DataManager.importacionArticulosCorrecta = true;
                            }
                            else
                            {
                                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorItemsInserted"));
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // The list is locked while it is cleared because other code can touch it
                // concurrently. Pending scale modifications are dropped whenever the import fails.
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw exception;
            }
        }

        /// <summary>
        /// Appends "insert into table (" followed by every field name and the Modificado column.
        /// For fields A and B this gives insert into t (A,B,Modificado) values.
        /// </summary>
        private static void InsertarCabeceraNutricionales(StringBuilder sb, FileConfig fc, string tabla)
        {
            sb.Append("insert into " + tabla + " (");
            foreach (FileConfig.Field field in fc.listFields)
            {
                sb.Append(field.name + ",");
            }
            sb.Append("Modificado) values ");
        }

        /// <summary>
        /// Removes the trailing ", " of the last row tuple, then adds an update clause that sets
        /// Modificado = 1 and copies every field from VALUES(). For fields A and B this gives ...
        /// 1) ON DUPLICATE KEY UPDATE Modificado = 1, A = VALUES(A), B = VALUES(B);. At least one
        /// tuple must precede the call, or the first Remove cuts into the header.
        /// </summary>
        private static void InsertarOnDuplicateNutricionales(StringBuilder sb, FileConfig fc)
        {
            sb.Remove(sb.Length - 2, 2);
            sb.Append(" ON DUPLICATE KEY UPDATE Modificado = 1, ");
            foreach (FileConfig.Field field in fc.listFields)
            {
                sb.Append(field.name + " = VALUES(" + field.name + "), ");
            }
            sb.Remove(sb.Length - 2, 2);
            sb.Append(";");
        }

        /// <summary>
        /// Reads every intermediate nutritional row flagged Modificado = 1 and queues one UPDATE
        /// per row. Each UPDATE fills TextoNutricional1_1 with a portion text and columns 2 to 9
        /// with the rounded or raw nutrient values plus the helper result, then clears the flag.
        /// All UPDATEs run as one command in the given transaction.
        /// </summary>
        internal static void CompletarNutricionales(IDbConnection conexion, IDbTransaction transaccion, GeneralConfig fichero, FrmMain form)
        {
            try
            {
                StringBuilder builder = new StringBuilder();
                string sql = "select * from dat_nutricional_inter WHERE Modificado = 1";
                DataSet set = AccesoDatosGenerico.EjecutaQuery(conexion, sql);
                foreach (DataRow row in set.Tables[0].Rows)
                {
                    int num = 0;
                    // A code that does not parse becomes 0, and that row's UPDATE then targets
                    // CodigoNutricional = 0.
                    int.TryParse(Convert.ToString(row["CodigoNutricional"]), out num);
                    int num2 = 0;
                    double result = 0.0;
                    double.TryParse(Convert.ToString(row["Cantidad"]), out result);
                    // Math.Round uses banker's rounding by default, so a quantity of 2.5 gives 2
                    // and 3.5 gives 4.
                    num2 = (int)Math.Round(result);
                    string str2 = Convert.ToString(row["Unidad"]);
                    int num3 = 0;
                    int.TryParse(Convert.ToString(row["ParteEnteraMedida"]), out num3);
                    string str3 = Convert.ToString(row["ParteDecimalMedida"]);
                    string str4 = Convert.ToString(row["Medida"]);
                    string str5 = string.Empty;
                    // A positive integer part wins; otherwise the decimal-part text is used as
                    // stored.
                    if (num3 > 0)
                    {
                        str5 = Convert.ToString(num3);
                    }
                    else
                    {
                        str5 = str3;
                    }
                    // With Cantidad 30.4, Unidad g, ParteEnteraMedida 1 and Medida unidad this
                    // gives 30g / (1 unidad). With ParteEnteraMedida 0 and ParteDecimalMedida 1/2
                    // it gives 30g / (1/2 taza).
                    string str6 = num2 + str2 + " / (" + str5 + " " + str4 + ")";
                    double num4 = 0.0;
                    double.TryParse(Convert.ToString(row["ValorEnergetico"]), out num4);
                    // Only the energy value is rounded to an integer. The other nutrients keep
                    // their fractional part and are formatted with the current culture, so 12.5
                    // can become 12,5.
                    string str7 = ((int)Math.Round(num4)).ToString();
                    // The first argument matches the target column number, 2 to 9. The helper's
                    // result is placed in the SQL without quotes, so it must already be a valid
                    // SQL literal.
                    string str8 = FileConfig.PorcentajeVDEvlanix(2, str7);
                    double num5 = 0.0;
                    double.TryParse(Convert.ToString(row["Carbohidratos"]), out num5);
                    string str9 = Convert.ToString(num5);
                    string str10 = FileConfig.PorcentajeVDEvlanix(3, str9);
                    double num6 = 0.0;
                    double.TryParse(Convert.ToString(row["Proteinas"]), out num6);
                    string str11 = Convert.ToString(num6);
                    string str12 = FileConfig.PorcentajeVDEvlanix(4, str11);
                    double num7 = 0.0;
                    double.TryParse(Convert.ToString(row["GrasasTotales"]), out num7);
                    string str13 = Convert.ToString(num7);
                    string str14 = FileConfig.PorcentajeVDEvlanix(5, str13);
                    double num8 = 0.0;
                    double.TryParse(Convert.ToString(row["GrasasSaturadas"]), out num8);
                    string str15 = Convert.ToString(num8);
                    string str16 = FileConfig.PorcentajeVDEvlanix(6, str15);
                    double num9 = 0.0;
                    double.TryParse(Convert.ToString(row["GrasasTrans"]), out num9);
                    string str17 = Convert.ToString(num9);
                    string str18 = FileConfig.PorcentajeVDEvlanix(7, str17);
                    double num10 = 0.0;
                    double.TryParse(Convert.ToString(row["FibraAlimentar"]), out num10);
                    string str19 = Convert.ToString(num10);
                    string str20 = FileConfig.PorcentajeVDEvlanix(8, str19);
                    double num11 = 0.0;
                    double.TryParse(Convert.ToString(row["Sodio"]), out num11);
                    string str21 = Convert.ToString(num11);
                    string str22 = FileConfig.PorcentajeVDEvlanix(9, str21);
                    // Only the portion text is escaped here; the other texts are number-to-string
                    // conversions, which hold no quotes or backslashes.
                    builder.Append("UPDATE dat_nutricional_inter SET TextoNutricional1_1= '" + str6.Replace(@"\", @"\\").Replace("'", "''") + "'");
                    builder.Append(", TextoNutricional2_1= '" + str7 + "', TextoNutricional2_2= " + str8);
                    builder.Append(", TextoNutricional3_1= '" + str9 + "', TextoNutricional3_2= " + str10);
                    builder.Append(", TextoNutricional4_1= '" + str11 + "', TextoNutricional4_2= " + str12);
                    builder.Append(", TextoNutricional5_1= '" + str13 + "', TextoNutricional5_2= " + str14);
                    builder.Append(", TextoNutricional6_1= '" + str15 + "', TextoNutricional6_2= " + str16);
                    builder.Append(", TextoNutricional7_1= '" + str17 + "', TextoNutricional7_2= " + str18);
                    builder.Append(", TextoNutricional8_1= '" + str19 + "', TextoNutricional8_2= " + str20);
                    builder.Append(", TextoNutricional9_1= '" + str21 + "', TextoNutricional9_2= " + str22);
                    // Clearing the flag keeps a later run from reprocessing the same row.
                    builder.Append(", Modificado = 0 WHERE CodigoNutricional = " + num + ";");
                    form.RegArticulo = Convert.ToString(num) + " - " + str6;
                    Application.DoEvents();
                    // Unlike the insert loops, this loop sleeps on every row, not every
                    // FrecuenciaSleep rows.
                    Thread.Sleep(1);
                    if (FrmMain.CerrarAplicacion)
                    {
                        throw new Exception(LogApl.userClosed);
                    }
                }
                IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, builder.ToString());
                command.Transaction = transaccion;
                command.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Multiplies by 4.19, so 100 gives 419.
        /// </summary>
        private static double ConvierteDekcalAkJ(double valorEntrada)
        {
            return (valorEntrada * 4.19);
        }

        /// <summary>
        /// Formats the number with the current culture, then swaps that culture's decimal separator
        /// for a dot, so 3.5 under a comma culture still yields 3.5. The culture's separator must
        /// be exactly one character, or Convert.ToChar throws.
        /// </summary>
        private static object ValorDouble(double decimalAux)
        {
            char ch = Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return Convert.ToString(decimalAux).Replace(ch, '.');
        }

        /// <summary>
        /// Returns true whenever a non-empty code was supplied, even if AddNutricional ends up
        /// adding no row because the code is not positive or is not found.
        /// </summary>
        private static bool AddSiCodigoNutricional(IDbConnection conexion, ref DataTable dtNutricionales, object idArticulo, object codigoNutricional)
        {
            bool flag = false;
            if (!string.IsNullOrEmpty(Convert.ToString(codigoNutricional)))
            {
                flag = true;
                dtNutricionales = AddNutricional(conexion, dtNutricionales, idArticulo, codigoNutricional);
            }
            return flag;
        }

        /// <summary>
        /// Returns false only when the article exists, its operacion is M and all 28 text columns
        /// equal the candidate row. A missing article or any other operacion counts as modified.
        /// The values are compared with object.Equals, so a DBNull column against an empty string
        /// also counts as a difference.
        /// </summary>
        private static bool ComprobarModificadoNutricionalesCodigo(IDbConnection conexion, DataRow drNutricional, object idArticulo)
        {
            string sql = "SELECT TextoNutricional1_1, TextoNutricional2_1, TextoNutricional3_1, TextoNutricional4_1, TextoNutricional5_1, TextoNutricional6_1, TextoNutricional7_1, TextoNutricional8_1, TextoNutricional9_1, TextoNutricional10_1, TextoNutricional11_1, TextoNutricional12_1, TextoNutricional13_1, TextoNutricional14_1, TextoNutricional1_2, TextoNutricional2_2, TextoNutricional3_2, TextoNutricional4_2, TextoNutricional5_2, TextoNutricional6_2, TextoNutricional7_2, TextoNutricional8_2, TextoNutricional9_2, TextoNutricional10_2, TextoNutricional11_2, TextoNutricional12_2, TextoNutricional13_2, TextoNutricional14_2,operacion FROM dat_articulo WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdArticulo=" + idArticulo;
            DataSet set = AccesoDatosGenerico.EjecutaQuery(conexion, sql);
            if (set.Tables[0].Rows.Count > 0)
            {
                DataRow row = set.Tables[0].Rows[0];
                object obj2 = row["operacion"];
                if (obj2.Equals("M"))
                {
                    // Walks the 14 text pairs and stops at the first difference in either part.
                    for (int i = 1; i <= 14; i++)
                    {
                        object obj3 = drNutricional["TextoNutricional" + i + "_1"];
                        object obj4 = row["TextoNutricional" + i + "_1"];
                        if (!obj3.Equals(obj4))
                        {
                            return true;
                        }
                        obj3 = drNutricional["TextoNutricional" + i + "_2"];
                        obj4 = row["TextoNutricional" + i + "_2"];
                        if (!obj3.Equals(obj4))
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Loads the intermediate row for the code, validates each of the 14 text pairs, and adds
        /// one row with the validated texts to the given table. Each pair is checked part by part,
        /// then as the combined text part1|part2. A code that does not parse or is not positive, or
        /// a code that is not found, leaves the table unchanged. An exception midway also discards
        /// the row being built.
        /// </summary>
        private static DataTable AddNutricional(IDbConnection conexion, DataTable dtNutricionales, object idArticulo, object codigoNutricional)
        {
            int num;
            int.TryParse(Convert.ToString(codigoNutricional), out num);
            int num2 = 0;
            int num3 = 0;
            bool flag = false;
            if (num > 0)
            {
                string errorAux = string.Empty;
                string textoAux = string.Empty;
                string textoAux1 = string.Empty;
                string str3 = string.Empty;
                string textoOther = string.Empty;
                string textoOriginal = string.Empty;
                try
                {
                    string query = "SELECT * from dat_nutricional_inter WHERE CodigoNutricional = " + num;
                    DataTable table = AccesoDatosGenerico.EjecutaQuery(conexion, query).Tables[0];
                    if (table.Rows.Count > 0)
                    {
                        DataRow row = dtNutricionales.NewRow();
                        row["IdArticulo"] = idArticulo;
                        row["CodigoNutricional"] = num;
                        for (num2 = 1; num2 <= 14; num2 = num2 + 1)
                        {

                            // The first part is validated on its own; flag is false, so any
                            // warning names the exact column with its _1 suffix.
                            num3 = 1;
                            flag = false;
                            textoOriginal = Convert.ToString(table.Rows[0]["TextoNutricional" + num2.ToString() + "_" + num3.ToString()]);
                            textoAux = textoOriginal;
                            errorAux = Article.ValidateTextNutritional(ref textoAux, num2, num3);
                            AvisarNutricional_CodigoNutricionalArticulo(idArticulo, num, errorAux, num2, num3, textoOriginal, flag);
                            // The second part is validated on its own into textoAux1, again
                            // reported with its suffix.
                            num3 = 2;
                            textoOriginal = Convert.ToString(table.Rows[0]["TextoNutricional" + num2.ToString() + "_" + num3.ToString()]);
                            textoAux1 = textoOriginal;
                            errorAux = Article.ValidateTextNutritional(ref textoAux1, num2, num3);
                            AvisarNutricional_CodigoNutricionalArticulo(idArticulo, num, errorAux, num2, num3, textoOriginal, flag);
                            // From here on warnings refer to the combined text and are named
                            // without the _1 or _2 suffix.
                            flag = true;
                            str3 = textoAux;
                            // The separator is added only when the first part is not empty.
                            // Energía and 100 kcal combine to Energía|100 kcal, while an empty
                            // first part leaves just 100 kcal.
                            if (!string.IsNullOrEmpty(textoAux))
                            {
                                str3 = textoAux + "|";
                            }
                            textoOriginal = str3 + textoAux1;
                            textoOther = textoOriginal;
                            // The combined text is validated with part number 2.
                            errorAux = Article.ValidateTextNutritional(ref textoOther, num2, num3);
                            if (!string.IsNullOrEmpty(errorAux))
                            {
                                // When the combined check reports a message, the second part is
                                // replaced by whatever follows the prefix length in the validated
                                // combined text. With prefix Energía| of length 8 and result
                                // Energía|100, the second part becomes 100. If the result is no
                                // longer than the prefix, the separately validated second part
                                // stays.
                                if (textoOther.Length > str3.Length)
                                {
                                    textoAux1 = textoOther.Substring(str3.Length);
                                }
                                AvisarNutricional_CodigoNutricionalArticulo(idArticulo, num, errorAux, num2, num3, textoOriginal, flag);
                            }
                            // The first part always keeps its own validated value; only the second
                            // part can be shortened by the combined check.
                            row["TextoNutricional" + num2.ToString() + "_1"] = textoAux;
                            row["TextoNutricional" + num2.ToString() + "_2"] = textoAux1;
                        }
                        // The row is added only after all 14 pairs succeed.
                        dtNutricionales.Rows.Add(row);
                    }
                }
                catch (Exception exception)
                {
                    // The error names the pair and part that were being processed when the
                    // exception occurred.
                    ErrorNutricional_CodigoNutricionalArticulo(idArticulo, num, exception.Message, num2, num3, textoOriginal, flag);
                }
            }
            return dtNutricionales;
        }

        /// <summary>
        /// The entry name combines the translated article label and id, the translated code label
        /// and code, and the text number. The _1 or _2 suffix appears only for single-part checks,
        /// for example &lt;Articulo&gt; 12; &lt;code label&gt; 7; TextoNutricional3_2.
        /// </summary>
        private static void AvisarNutricional_CodigoNutricionalArticulo(object idArticulo, int iCodigoNutricional, string textoAviso, int idTexto, int nRespuesta, string textoOriginal, bool esCompleto)
        {
            if (!string.IsNullOrEmpty(textoAviso))
            {
                string name = AccesoMensajes.ObtenerTraduccion("Articulo") + " " + idArticulo.ToString() + "; " + AccesoMensajes.ObtenerTraduccion("dat_articulo_CodigoNutricional") + " " + iCodigoNutricional.ToString();
                name = name + "; TextoNutricional" + idTexto.ToString();
                if (!esCompleto)
                {
                    name = name + "_" + nRespuesta.ToString();
                }
                FileWarning item = new FileWarning
                {
                    line = 0,
                    name = name,
                    value = textoOriginal,
                    descriptionWarning = textoAviso
                };
                lstWarning.Add(item);
            }
        }

        /// <summary>
        /// Same naming as the warning helper, but an exception whose message is empty produces no
        /// error entry at all.
        /// </summary>
        private static void ErrorNutricional_CodigoNutricionalArticulo(object idArticulo, int iCodigoNutricional, string textoError, int idTexto, int nRespuesta, string textoOriginal, bool esCompleto)
        {
            if (!string.IsNullOrEmpty(textoError))
            {
                string name = AccesoMensajes.ObtenerTraduccion("Articulo") + " " + idArticulo.ToString() + "; " + AccesoMensajes.ObtenerTraduccion("dat_articulo_CodigoNutricional") + " " + iCodigoNutricional.ToString();
                name = name + "; TextoNutricional" + idTexto.ToString();
                if (!esCompleto)
                {
                    name = name + "_" + nRespuesta.ToString();
                }
                FileError item = new FileError
                {
                    line = 0,
                    name = name,
                    value = textoOriginal,
                    descriptionError = textoError
                };
                lstError.Add(item);
            }
        }

        /// <summary>
        /// For each collected row whose texts differ from the article, or whose article is not in
        /// state M, queues an UPDATE that writes all 14 escaped text pairs and sets both
        /// modification flags. The supplied command object is replaced with a new one when there is
        /// something to run. If any row changed, the configuration is also marked as having
        /// modified nutritionals.
        /// </summary>
        private static void GuardarNutricionalesCodigoNutricionalArticulo(IDbCommand comando, IDbConnection conexion, IDbTransaction transaccion, DataTable dtNutricionales, GeneralConfig fichero)
        {
            StringBuilder builder = new StringBuilder();
            bool flag=false;
            foreach (DataRow row in dtNutricionales.Rows)
            {
                int num = 0;
                // An IdArticulo that does not parse becomes 0, which is then used both for the
                // comparison query and the UPDATE filter.
                int.TryParse(Convert.ToString(row["IdArticulo"]), out num);
                if (ComprobarModificadoNutricionalesCodigo(conexion, row, num))
                {
                    flag = true;
                    builder.Append("UPDATE dat_articulo SET ");
                    for (int i = 1; i <= 14; i++)
                    {
                        // Each pair is escaped the same way as other SQL literals, backslashes
                        // first, then quotes. The trailing ", " lets the flag assignments follow
                        // directly.
                        builder.Append(string.Concat(new object[] { "TextoNutricional", i, "_1= '", Convert.ToString(row["TextoNutricional" + i + "_1"]).Replace(@"\", @"\\").Replace("'", "''"), "', TextoNutricional", i, "_2= '", Convert.ToString(row["TextoNutricional" + i + "_2"]).Replace(@"\", @"\\").Replace("'", "''"), "', " }));
                    }
                    builder.Append("Modificado = 1, ModificadoNutricionales = 1 WHERE IdArticulo = " + num + " AND IdEmpresa = 1;");
                }
            }
            if (flag)
            {
                fichero.SetModificadoNutricionales(true);
            }
            // No command is executed when no row needed an update.
            if (!string.IsNullOrEmpty(builder.ToString()))
            {
                comando = AccesoDatosGenerico.CreateCommand(conexion, builder.ToString());
                comando.Transaction = transaccion;
                int num3 = comando.ExecuteNonQuery();
                // The report shows the affected-row count, or an error line when the script
                // changed nothing.
                if (num3 > 0)
                {
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("NutricionalesArticulosInsertados") + ": " + num3.ToString());
                }
                else
                {
                    Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorNutricionalesArticulo"));
                }
            }
        }

        /// <summary>
        /// Same delete, reset and batched-upsert flow as ActualizarNutricionales, for the
        /// extra-information table named by the caller. The key column and the column shown in
        /// progress depend on the table. dat_infor_forn uses CodigoForn and Texto4,
        /// dat_infor_conserva uses CodigoConserva and Texto8, and any other table uses
        /// CodigoInforExtra and Texto1.
        /// </summary>
        public static void ActualizarInformacionExtra(IDbConnection conexion, IDbTransaction transaccion, List<FileConfig> lstFilasDeleteForInsert, FrmMain form, string nombreTabla)
        {
            int num = 0;
            try
            {
                if (form.ContieneLineasInsertar)
                {
                    string campoId = "CodigoInforExtra";
                    string campoForMensaje = "Texto1";
                    if (nombreTabla == "dat_infor_forn")
                    {
                        campoId = "CodigoForn";
                        campoForMensaje = "Texto4";
                    }
                    else if (nombreTabla == "dat_infor_conserva")
                    {
                        campoId = "CodigoConserva";
                        campoForMensaje = "Texto8";
                    }
                    
                    StringBuilder sb = new StringBuilder();
                    for (int j = 0; j < lstFilasDeleteForInsert.Count; j++)
                    {
                        FileConfig config = lstFilasDeleteForInsert[j];
                        int num3 = 0;
                        foreach (FileConfig.Field field in config.listFields)
                        {
                            if (campoId.Equals(field.name))
                            {
                                int.TryParse(Convert.ToString(field.value), out num3);
                                break;
                            }
                        }
                        if (num3 > 0)
                        {
                            // The table and key names come only from the caller's table name and
                            // the three choices above.
                            sb.Append("Delete FROM " + nombreTabla + " WHERE " + campoId + " = " + num3 + ";");
                        }
                        form.RegArticulo = Convert.ToString(num3);
                        Application.DoEvents();
                        if ((num % FrmMain.FrecuenciaSleep) == 0)
                        {
                            Thread.Sleep(1);
                        }
                        num++;
                    }
                    sb.Append("UPDATE " + nombreTabla + " SET Modificado = 0;");
                    DataManager.importacionArticulosCorrecta = false;
                    DataView view = new DataView(form.dtInsertImport);
                    DataTable table = view.ToTable(true, new string[] { "CamposNoInsertar" });
                    for (int k = 0; k < table.Rows.Count; k++)
                    {
                        DataRow[] rowArray = form.dtInsertImport.Select("CamposNoInsertar = '" + table.Rows[k]["CamposNoInsertar"] + "'");
                        if (rowArray.Length != 0)
                        {
                            
                            InsertarCabeceraInformacionExtra(sb, (FileConfig)rowArray[0]["LstInsert"], nombreTabla);
                            num = 0;
                            int nInsert = 1;
                            for (int q = 0; q < rowArray.Length; q++)
                            {
                                FileConfig config2 = (FileConfig)rowArray[q]["LstInsert"];
                                sb.Append("(");
                                object campoIdObj = string.Empty;
                                object campoTextoObj = string.Empty;
                                foreach (FileConfig.Field field2 in config2.listFields)
                                {
                                    // Fields with notInsert set are skipped here, in the header
                                    // and in the update clause. All three must filter the same
                                    // way, or the number of values stops matching the number of
                                    // columns.
                                    if (field2.notInsert == null)
                                    {
                                        sb.Append(field2.value + ",");
                                        if (campoId.Equals(field2.name))
                                        {
                                            campoIdObj = field2.value;
                                        }
                                        if (campoForMensaje.Equals(field2.name))
                                        {
                                            campoTextoObj = field2.value;
                                        }
                                    }
                                }
                                sb.Append("1), ");
                                if (nInsert == 500)
                                {
                                    InsertarOnDuplicateInformacionExtra(sb, (FileConfig)rowArray[0]["LstInsert"]);
                                    if (q < (rowArray.Length - 1))
                                    {
                                        InsertarCabeceraInformacionExtra(sb, (FileConfig)rowArray[0]["LstInsert"], nombreTabla);
                                    }
                                    nInsert = 0;
                                }
                                // Progress shows the key value and the chosen text column, using
                                // the values captured from this row.
                                form.RegArticulo = Convert.ToString(campoIdObj) + " - " + Convert.ToString(campoTextoObj);
                                Application.DoEvents();
                                if ((num % FrmMain.FrecuenciaSleep) == 0)
                                {
                                    Thread.Sleep(1);
                                }
                                if (FrmMain.CerrarAplicacion)
                                {
                                    throw new Exception(LogApl.userClosed);
                                }
                                num++;
                                nInsert++;
                            }
                            // With 500 rows per statement, a group of 750 closes at row 500 inside
                            // the loop and its last 250 rows here.
                            if ((rowArray.Length % 500) != 0)
                            {
                                InsertarOnDuplicateInformacionExtra(sb, (FileConfig)rowArray[0]["LstInsert"]);
                            }
                            IDbCommand command = AccesoDatosGenerico.CreateCommand(conexion, sb.ToString());
                            sb.Length = 0;
                            command.Transaction = transaccion;
                            if (command.ExecuteNonQuery() >= rowArray.Length)
                            {
                                string currentValue = AccesoMensajes.ObtenerTraduccion("ItemsInserted");
                                string oldValue = "*";
                                int length = rowArray.Length;
                                Report.AddLineaReport(currentValue.Replace(oldValue, length.ToString()));
                                DataManager.importacionArticulosCorrecta = true;
                            }
                            else
                            {
                                Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorItemsInserted"));
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
                throw exception;
            }
        }

        /// <summary>
        /// Same header as the nutritional version, but fields marked notInsert are left out so the
        /// column list matches the values appended for each row.
        /// </summary>
        private static void InsertarCabeceraInformacionExtra(StringBuilder sb, FileConfig fc, string tabla)
        {
            sb.Append("insert into " + tabla + " (");
            foreach (FileConfig.Field field in fc.listFields)
            {
                if (field.notInsert == null)
                {
                    sb.Append(field.name + ",");
                }
            }
            sb.Append("Modificado) values ");
        }

        /// <summary>
        /// Builds the ON DUPLICATE KEY clause from the same filtered field list as the header. The
        /// first Remove strips the last tuple's ", ", and the second strips the one left after the
        /// last assignment.
        /// </summary>
        private static void InsertarOnDuplicateInformacionExtra(StringBuilder sb, FileConfig fc)
        {
            sb.Remove(sb.Length - 2, 2);
            sb.Append(" ON DUPLICATE KEY UPDATE Modificado = 1, ");
            foreach (FileConfig.Field field in fc.listFields)
            {
                if (field.notInsert == null)
                {
                    sb.Append(field.name + " = VALUES(" + field.name + "), ");
                }
            }
            sb.Remove(sb.Length - 2, 2);
            sb.Append(";");
        }

        /// <summary>
        /// Returns true whenever a non-empty code was supplied, whether or not AddInforExtra finds
        /// a matching row.
        /// </summary>
        private static bool AddSiCodigoInforExtra(IDbConnection conexion, ref DataTable dtInforExtra, object idArticulo, object codigoInforExtra, string nombreTabla)
        {
            bool flag = false;
            if (!string.IsNullOrEmpty(Convert.ToString(codigoInforExtra)))
            {
                flag = true;
                dtInforExtra = AddInforExtra(conexion, dtInforExtra, idArticulo, codigoInforExtra, nombreTabla);
            }
            return flag;
        }

        /// <summary>
        /// Loads the record for the code from the named table and validates its Texto1 to Texto10
        /// and TextoLibre columns. It adds one row to the given table holding the article id, the
        /// code under the table's key column and the validated texts. Here textoOriginal receives
        /// the validated text, while textoAux keeps the raw value used in warnings and errors.
        /// </summary>
        private static DataTable AddInforExtra(IDbConnection conexion, DataTable dtInforExtra, object idArticulo, object codigoInforExtra, string nombreTabla)
        {
            int num;
            int.TryParse(Convert.ToString(codigoInforExtra), out num);
            int num2 = 0;
            string nombreCampoNumero = string.Empty;
            if (num > 0)
            {
                string errorAux = string.Empty;
                string textoOriginal = string.Empty;
                string textoAux = string.Empty;
                string campoId = "CodigoInforExtra";
                try
                {
                    if (nombreTabla == "dat_infor_forn")
                    {
                        campoId = "CodigoForn";
                    }
                    else if (nombreTabla == "dat_infor_conserva")
                    {
                        campoId = "CodigoConserva";
                    }

                    // The key column is chosen by the same table-name rules as in
                    // ActualizarInformacionExtra.
                    string query = "SELECT * from " + nombreTabla + " WHERE " + campoId + " = " + num;
                    DataTable table = AccesoDatosGenerico.EjecutaQuery(conexion, query).Tables[0];
                    if (table.Rows.Count > 0)
                    {
                        DataRow row = dtInforExtra.NewRow();
                        row["IdArticulo"] = idArticulo;
                        row[campoId] = num;
                        // Eleven passes: 1 to 10 map to Texto1 to Texto10, and the eleventh maps
                        // to TextoLibre.
                        for (num2 = 1; num2 <= 11; num2 = num2 + 1)
                        {
                            if (num2 == 11)
                            {
                                nombreCampoNumero = "Libre";
                            }
                            else
                            {
                                nombreCampoNumero = num2.ToString();
                            }
                            textoAux = Convert.ToString(table.Rows[0]["Texto" + nombreCampoNumero]);
                            textoOriginal = textoAux;
                            // The free-text column uses ValidateTextG and the numbered columns use
                            // ValidateText, both called with true.
                            if (num2 == 11)
                            {
                                errorAux = Article.ValidateTextG(ref textoOriginal, true);
                            }
                            else
                            {
                                errorAux = Article.ValidateText(ref textoOriginal, true);
                            }
                            if (!string.IsNullOrEmpty(errorAux))
                            {
                                AvisarInforExtra_CodigoInforExtraArticulo(idArticulo, num, errorAux, nombreCampoNumero, textoAux, campoId);
                            }
                            // The validated text is stored even when a warning was raised.
                            row["Texto" + nombreCampoNumero] = textoOriginal;
                        }
                        dtInforExtra.Rows.Add(row);
                    }
                }
                catch (Exception exception)
                {
                    // On an exception the row is not added, and the error names the column that
                    // was being processed along with its raw text.
                    ErrorInforExtra_CodigoInforExtraArticulo(idArticulo, num, exception.Message, nombreCampoNumero, textoAux, campoId);
                }
            }
            return dtInforExtra;
        }
    }
}
