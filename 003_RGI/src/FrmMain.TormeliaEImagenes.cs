namespace RGI
{
    using CommonClasses;
    using GeneralIntegration;
    using MySql.Data.MySqlClient;
    using System;
	using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using static RGI.LogBrarito;
    using System.Runtime.CompilerServices;
    using System.Diagnostics;

    public partial class FrmMain : Form
    {
        /// <summary>
        /// Turns one ingredient line into a FileConfig.Ingrediente and adds it to lstDelete when
        /// the first field is "S", otherwise to lstInsert. Lines with 15 fields or fewer, and lines
        /// whose section or article code is not a positive number, add nothing and raise no
        /// warning. A failed validation only adds a warning to
        /// ficheroDiseniosImportacion.lstWarning, and the line is still imported with the value the
        /// validator left. numlinea is used only to tag those warnings.
        /// </summary>
        private void LeerLineaIngTormelia(string linea, List<FileConfig.Ingrediente> lstInsert, List<FileConfig.Ingrediente> lstDelete, int numlinea)
        {
            try
            {
                // 'M' is kept for every line not starting with "S"; 'B' both picks the delete list
                // and travels inside the Ingrediente.
                char tipoOperation = 'M';
                int idArticulo = 0;
                int idSeccion = 0;
                string textoLibre = string.Empty;
                string textoNutri1 = string.Empty;
                string textoNutri2 = string.Empty;
                // Every text slot starts as the two-character quoted empty literal. Slots the line
                // does not fill (all of them when it has fewer than 43 fields, and every _2 text)
                // still reach the constructor as quoted values.
                string nombreArticulo = "''";
                string textoNutricional1_1 = "''";
                string textoNutricional2_1 = "''";
                string textoNutricional3_1 = "''";
                string textoNutricional4_1 = "''";
                string textoNutricional5_1 = "''";
                string textoNutricional6_1 = "''";
                string textoNutricional7_1 = "''";
                string textoNutricional8_1 = "''";
                string textoNutricional9_1 = "''";
                string textoNutricional10_1 = "''";
                string textoNutricional11_1 = "''";
                string textoNutricional1_2 = "''";
                string textoNutricional2_2 = "''";
                string textoNutricional3_2 = "''";
                string textoNutricional4_2 = "''";
                string textoNutricional5_2 = "''";
                string textoNutricional6_2 = "''";
                string textoNutricional7_2 = "''";
                string textoNutricional8_2 = "''";
                string textoNutricional9_2 = "''";
                string textoNutricional10_2 = "''";
                string textoNutricional11_2 = "''";
                string preguntaNutricional1 = "''";
                string preguntaNutricional2 = "''";
                string preguntaNutricional3 = "''";
                string preguntaNutricional4 = "''";
                string preguntaNutricional5 = "''";
                string preguntaNutricional6 = "''";
                string preguntaNutricional7 = "''";
                string preguntaNutricional8 = "''";
                string preguntaNutricional9 = "''";
                string preguntaNutricional10 = "''";
                string preguntaNutricional11 = "''";
                string preguntaNutri = string.Empty;
                string[] arrayLinea = linea.Split(new char[] { '#' });
                // At least 16 fields are needed because the name at index 15 is the highest index
                // read before the nutritional block.
                if (arrayLinea.Length > 15)
                {
                    if (arrayLinea[0] == "S")
                    {
                        tipoOperation = 'B';
                    }
                    // For a longer section field only its last two characters count: "0412" gives
                    // 12, while "7" gives 7. Non-numeric text leaves 0, and the line is then
                    // skipped below.
                    if (arrayLinea[1].Length > 2)
                    {                        
                        int.TryParse(arrayLinea[1].Substring((arrayLinea[1].Length - 2), 2), out idSeccion);
                    }
                    else
                    {
                        int.TryParse(arrayLinea[1], out idSeccion);
                    }
                    int.TryParse(arrayLinea[13], out idArticulo);
                    // This early return also skips the Application.DoEvents call at the end of the
                    // try block.
                    if (idArticulo <= 0 || idSeccion <= 0)
                    {
                        return;
                    }
                    // The name is escaped in the MySQL literal style (backslash doubled,
                    // apostrophe doubled), trailing white space is trimmed and the result is
                    // wrapped in quotes. This quoted form is also what appears in the warning
                    // text.
                    nombreArticulo = "'" + arrayLinea[15].Replace(@"\", @"\\").Replace("'", "''").TrimEnd(new char[0]) + "'";
                    textoLibre = arrayLinea[10];
					// The "~M~J" marker becomes character 4 before doubled tildes are collapsed.
					// With this order "~~M~J" becomes "~" followed by character 4; with the two
					// replacements reversed it would become character 4 alone.
					textoLibre = textoLibre.Replace("~M~J", Convert.ToChar(4).ToString());
                    textoLibre = textoLibre.Replace("~~", "~");
                    // Line feeds are dropped after the replacements; carriage returns are left in
                    // place.
                    textoLibre = textoLibre.Replace("\n", "");
                    string errorValidate = string.Empty;
                    // The text is passed by reference, so whatever the validator leaves in
                    // textoLibre is what gets quoted and stored. A non-empty return only produces
                    // a warning and never rejects the line.
                    errorValidate = Article.ValidateTextoExtendido(ref textoLibre,true);
                    if (!string.IsNullOrEmpty(errorValidate))
                    {
                        FileWarning warning = new FileWarning();
                        warning.name = "TextoLibre";
                        warning.line = numlinea;
                        // Every warning for this line identifies it by section, code and the
                        // already quoted name, with labels taken from the translation tables.
                        warning.value = "" + AccesoMensajes.ObtenerTraduccion("Seccion") + ": " + Convert.ToString(idSeccion) + ", " + AccesoMensajes.ObtenerTraduccion("Codigo") + ": " + Convert.ToString(idArticulo) + ", " + AccesoMensajes.ObtenerTraduccion("Nombre") + ": " + nombreArticulo;
                        warning.descriptionWarning = errorValidate;
                        this.ficheroDiseniosImportacion.lstWarning.Add(warning);
                    }
					// Quoting happens after validation, so the validator sees the raw text rather
					// than the escape characters.
					textoLibre = "'" + textoLibre.Replace(@"\", @"\\").Replace("'", "''") + "'";
                    // With at least 43 fields, eleven question and text pairs are read. For pair j
                    // the question is at index 2j+19 and the text at 2j+20, so j=1 uses 21 and 22
                    // and j=11 uses 41 and 42, the last index the count guarantees.
                    if (arrayLinea.Length >= 43)
                    {
                        for (int j = 1; j <= 11; j++)
                        {
                            string linea_1 = arrayLinea[(2 * j) + 20].TrimEnd(new char[0]);
                            textoNutri1 = linea_1;
                            errorValidate = Article.ValidateTextNutritional(ref textoNutri1, j,1);
                            if (!string.IsNullOrEmpty(errorValidate))
                            {
                                FileWarning warning = new FileWarning();
                                warning.name = "TextoNutricional" + j.ToString() + "_1";
                                warning.line = numlinea;
                                warning.value = "" + AccesoMensajes.ObtenerTraduccion("Seccion") + ": " + Convert.ToString(idSeccion) + ", " + AccesoMensajes.ObtenerTraduccion("Codigo") + ": " + Convert.ToString(idArticulo) + ", " + AccesoMensajes.ObtenerTraduccion("Nombre") + ": " + nombreArticulo;
                                warning.descriptionWarning = errorValidate;
                                this.ficheroDiseniosImportacion.lstWarning.Add(warning);
                            }
                            textoNutri1 = "'" + textoNutri1.Replace(@"\", @"\\").Replace("'", "''") + "'";
                            // The file carries one text per slot, so each _2 companion is always
                            // set to the quoted empty literal.
                            textoNutri2 = "''";
                            // Routes the escaped pair into the slot numbered j through the ref
                            // parameters.
                            AsignarTextoNutricional(j, textoNutri1, textoNutri2, ref textoNutricional1_1, ref textoNutricional1_2, ref textoNutricional2_1, ref textoNutricional2_2, ref textoNutricional3_1,
                                ref textoNutricional3_2, ref textoNutricional4_1, ref textoNutricional4_2, ref textoNutricional5_1, ref textoNutricional5_2, ref textoNutricional6_1,
                                ref textoNutricional6_2, ref textoNutricional7_1, ref textoNutricional7_2, ref textoNutricional8_1, ref textoNutricional8_2, ref textoNutricional9_1,
                                ref textoNutricional9_2, ref textoNutricional10_1, ref textoNutricional10_2, ref textoNutricional11_1, ref textoNutricional11_2);
                            preguntaNutri = arrayLinea[(2 * j) + 19].TrimEnd(new char[0]);
                            // The question is checked against a 40-character limit and passed by
                            // reference, so whatever the check leaves in preguntaNutri is what
                            // gets quoted and stored, even when a warning is recorded.
                            errorValidate = Article.ValidateLengthVarchar(ref preguntaNutri,40);
                            if (!string.IsNullOrEmpty(errorValidate))
                            {
                                FileWarning warning = new FileWarning();
                                warning.name = "PreguntaNutricional" + j.ToString();
                                warning.line = numlinea;
                                warning.value = "" + AccesoMensajes.ObtenerTraduccion("Seccion") + ": " + Convert.ToString( idSeccion) + ", " + AccesoMensajes.ObtenerTraduccion("Codigo") + ": " + Convert.ToString(idArticulo) + ", " + AccesoMensajes.ObtenerTraduccion("Nombre") + ": " + nombreArticulo;
                                warning.descriptionWarning = errorValidate;
                                this.ficheroDiseniosImportacion.lstWarning.Add(warning);
                            }
                            preguntaNutri = "'" + preguntaNutri.Replace(@"\", @"\\").Replace("'", "''") + "'";
                            AsignarPreguntaNutricional(j, preguntaNutri, ref preguntaNutricional1, ref preguntaNutricional2, ref preguntaNutricional3, ref preguntaNutricional4, ref preguntaNutricional5,
                                ref preguntaNutricional6, ref preguntaNutricional7, ref preguntaNutricional8, ref preguntaNutricional9, ref preguntaNutricional10, ref preguntaNutricional11);
                        }
                    }
                    // The constructor takes 38 values in a fixed order: operation, article,
                    // section, name, free text, the eleven text pairs and then the eleven
                    // questions.
                    FileConfig.Ingrediente ingrediente = new FileConfig.Ingrediente(tipoOperation, idArticulo, idSeccion, nombreArticulo, textoLibre, textoNutricional1_1, textoNutricional1_2, textoNutricional2_1, textoNutricional2_2, textoNutricional3_1, textoNutricional3_2,
                        textoNutricional4_1, textoNutricional4_2, textoNutricional5_1, textoNutricional5_2, textoNutricional6_1, textoNutricional6_2, textoNutricional7_1, textoNutricional7_2, textoNutricional8_1,
                        textoNutricional8_2, textoNutricional9_1, textoNutricional9_2, textoNutricional10_1, textoNutricional10_2, textoNutricional11_1, textoNutricional11_2, preguntaNutricional1,
                        preguntaNutricional2, preguntaNutricional3, preguntaNutricional4, preguntaNutricional5, preguntaNutricional6, preguntaNutricional7, preguntaNutricional8, preguntaNutricional9,
                        preguntaNutricional10, preguntaNutricional11);
                    if (tipoOperation == 'B')
                    {
                        lstDelete.Add(ingrediente);
                    }
                    else
                    {
                        lstInsert.Add(ingrediente);
                    }
                    // The "*" in the translated "Reading" text is replaced by the article code to
                    // show progress.
                    this.cambiarTextoControl(this.lblFichero, AccesoMensajes.ObtenerTraduccion("Reading").Replace("*", idArticulo.ToString()));
                }
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // The user-closed exception is rethrown as it is, so callers can tell it apart.
                // Any other failure is logged with its stack trace and replaced by one generic
                // translated line-data error, which drops the original message.
                if (ex.Message.Equals(LogApl.userClosed))
                    throw ex;
                LogApl.GuardaLog("(RGI-I) Error en la linea de ingredientes:  ",ex.StackTrace );
                throw new Exception(AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
            }
        }

        /// <summary>
        /// Copies both texts into the pair of ref slots chosen by idTexto; a number outside 1 to 11
        /// leaves every slot unchanged. The caller keeps the slots as separate locals, so the pair
        /// is selected by this if chain.
        /// </summary>
        private void AsignarTextoNutricional(int idTexto, string textoNutri1, string textoNutri2, ref string textoNutricional1_1, ref string textoNutricional1_2, ref string textoNutricional2_1,
            ref string textoNutricional2_2, ref string textoNutricional3_1, ref string textoNutricional3_2, ref string textoNutricional4_1, ref string textoNutricional4_2, ref string textoNutricional5_1,
            ref string textoNutricional5_2, ref string textoNutricional6_1, ref string textoNutricional6_2, ref string textoNutricional7_1, ref string textoNutricional7_2, ref string textoNutricional8_1,
            ref string textoNutricional8_2, ref string textoNutricional9_1, ref string textoNutricional9_2, ref string textoNutricional10_1, ref string textoNutricional10_2, ref string textoNutricional11_1,
            ref string textoNutricional11_2)
        {
            if (idTexto == 1)
            {
                textoNutricional1_1 = textoNutri1;
                textoNutricional1_2 = textoNutri2;
            }
            else if (idTexto == 2)
            {
                textoNutricional2_1 = textoNutri1;
                textoNutricional2_2 = textoNutri2;
            }
            else if (idTexto == 3)
            {
                textoNutricional3_1 = textoNutri1;
                textoNutricional3_2 = textoNutri2;
            }
            else if (idTexto == 4)
            {
                textoNutricional4_1 = textoNutri1;
                textoNutricional4_2 = textoNutri2;
            }
            else if (idTexto == 5)
            {
                textoNutricional5_1 = textoNutri1;
                textoNutricional5_2 = textoNutri2;
            }
            else if (idTexto == 6)
            {
                textoNutricional6_1 = textoNutri1;
                textoNutricional6_2 = textoNutri2;
            }
            else if (idTexto == 7)
            {
                textoNutricional7_1 = textoNutri1;
                textoNutricional7_2 = textoNutri2;
            }
            else if (idTexto == 8)
            {
                textoNutricional8_1 = textoNutri1;
                textoNutricional8_2 = textoNutri2;
            }
            else if (idTexto == 9)
            {
                textoNutricional9_1 = textoNutri1;
                textoNutricional9_2 = textoNutri2;
            }
            else if (idTexto == 10)
            {
                textoNutricional10_1 = textoNutri1;
                textoNutricional10_2 = textoNutri2;
            }
            else if (idTexto == 11)
            {
                textoNutricional11_1 = textoNutri1;
                textoNutricional11_2 = textoNutri2;
            }
        }

        /// <summary>
        /// Same routing for a single question: idTexto from 1 to 11 selects the ref slot to
        /// overwrite, and any other value changes nothing.
        /// </summary>
        private void AsignarPreguntaNutricional(int idTexto, string preguntaNutri, ref string preguntaNutricional1, ref string preguntaNutricional2, ref string preguntaNutricional3, ref string preguntaNutricional4, ref string preguntaNutricional5, ref string preguntaNutricional6, ref string preguntaNutricional7, ref string preguntaNutricional8, ref string preguntaNutricional9, ref string preguntaNutricional10, ref string preguntaNutricional11)
        {
            if (idTexto == 1)
            {
                preguntaNutricional1 = preguntaNutri;
            }
            else if (idTexto == 2)
            {
                preguntaNutricional2 = preguntaNutri;
            }
            else if (idTexto == 3)
            {
                preguntaNutricional3 = preguntaNutri;
            }
            else if (idTexto == 4)
            {
                preguntaNutricional4 = preguntaNutri;
            }
            else if (idTexto == 5)
            {
                preguntaNutricional5 = preguntaNutri;
            }
            else if (idTexto == 6)
            {
                preguntaNutricional6 = preguntaNutri;
            }
            else if (idTexto == 7)
            {
                preguntaNutricional7 = preguntaNutri;
            }
            else if (idTexto == 8)
            {
                preguntaNutricional8 = preguntaNutri;
            }
            else if (idTexto == 9)
            {
                preguntaNutricional9 = preguntaNutri;
            }
            else if (idTexto == 10)
            {
                preguntaNutricional10 = preguntaNutri;
            }
            else if (idTexto == 11)
            {
                preguntaNutricional11 = preguntaNutri;
            }
        }

        /// <summary>
        /// Reads a whole tare file and sorts each usable line into lstDelete ("S" in the first
        /// field) or lstInsert, using the same field positions as LeerLineaTaraTormelia. The counter
        /// used for warnings and for the final message advances only for lines with more than 12
        /// fields, so shorter lines are neither counted nor reported.
        /// </summary>
        private void LeerFicheroTarasTormelia(string fileName, List<FileConfig.Tara> lstInsert, List<FileConfig.Tara> lstDelete)
        {
            System.IO.StreamReader reader = null;
            try
            {
                // These four modified flags are cleared before any line is read, so they start
                // from false for this file.
                ficheroDiseniosImportacion.SetModificadoEANScanner(false);
                ficheroDiseniosImportacion.SetModificadoTextos(false);
                ficheroDiseniosImportacion.SetModificadoTextoG(false);
                ficheroDiseniosImportacion.SetModificadoNutricionales(false);
                // The file is decoded with the ANSI code page of the current thread's culture, so
                // the same bytes can read differently under other regional settings.
                reader = new System.IO.StreamReader(fileName, Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                int linea = 0;
                while (!reader.EndOfStream)
                {
                    char tipoOperation = 'M';
                    int idArticulo = 0;
                    int idSeccion = 0;
                    int idTara = 0;
                    string[] arrayLinea = reader.ReadLine().Split(new char[] { '#' });
                    // Field 12 is the highest index read, so more than 12 fields are required;
                    // shorter lines are passed over without touching the counter.
                    if (arrayLinea.Length > 12)
                    {
                        if (arrayLinea[0] == "S")
                        {
                            tipoOperation = 'B';
                        }
                        if (arrayLinea[1].Length > 2)
                        {
                            int.TryParse(arrayLinea[1].Substring((arrayLinea[1].Length - 2), 2), out idSeccion);
                        }
                        else
                        {
                            int.TryParse(arrayLinea[1], out idSeccion);
                        }
                        int.TryParse(arrayLinea[11], out idArticulo);
                        // Lines without a positive section and article are counted but produce
                        // neither a tare nor a warning.
                        if (idSeccion <= 0 || idArticulo <= 0)
                        {
                            linea++;
                            continue;
                        }
                        // The tare number comes from field 12. A non-numeric or empty value yields
                        // a warning carrying the section and code, and the line is skipped.
                        if (!int.TryParse(arrayLinea[12], out idTara))
                        {
                            string descrip = string.Empty;
                            FileWarning warning = new FileWarning();
                            warning.name = "TextoLibre";
                            warning.line = linea;
                            warning.value = AccesoMensajes.ObtenerTraduccion("Seccion") + ": " + Convert.ToString(idSeccion) + ", " + AccesoMensajes.ObtenerTraduccion("IdTaraSeccion") + ": " + Convert.ToString(idArticulo);
                            descrip = AccesoMensajes.ObtenerTraduccion("NoNumerico");
                            warning.descriptionWarning = descrip;
                            this.ficheroDiseniosImportacion.lstWarning.Add(warning);
                            linea++;
                            continue;
                        }
                        // Any tare that parses is accepted, including 0 or a negative number; only
                        // section and article must be positive.
                        FileConfig.Tara tara = new FileConfig.Tara(tipoOperation, idArticulo, idSeccion, idTara);

                        if (tipoOperation == 'B')
                        {
                            lstDelete.Add(tara);
                        }
                        else
                        {
                            lstInsert.Add(tara);                                                      
                        }
                        this.cambiarTextoControl(this.lblFichero, AccesoMensajes.ObtenerTraduccion("Reading").Replace("*", idSeccion.ToString() + " - " + idArticulo.ToString()));
                        linea++;
                    }
                    Application.DoEvents();
                }
                reader.Close();
                reader.Dispose();
                // The number reported is the counter, that is, the lines with more than 12 fields,
                // not the physical line count.
                this.cambiarTextoControl(this.lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", linea.ToString()));
            }
            catch (Exception ex)
            {
                if (reader != null)
                    reader.Dispose();
                if (ex.Message.Equals(LogApl.userClosed))
                    throw ex;
                LogApl.GuardaLog("(RGI-I) Error en el fichero de taras:  " + Path.GetFileName(fileName) ,ex.StackTrace );
                throw new Exception(AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
            }
        }

        /// <summary>
        /// Single-line form of the tare reader for callers that supply lines one at a time: same
        /// field positions and rules, with the caller's numlinea used in the warning. Short lines,
        /// and lines without a positive section and article, add nothing. A non-numeric tare
        /// records a warning and returns.
        /// </summary>
        private void LeerLineaTaraTormelia(string linea, List<FileConfig.Tara> lstInsert, List<FileConfig.Tara> lstDelete, int numlinea)
        {
            try
            {
                char tipoOperation = 'M';
                int idArticulo = 0;
                int idSeccion = 0;
                int idTara = 0;
                string[] arrayLinea = linea.Split(new char[] { '#' });
                if (arrayLinea.Length > 12)
                {
                    if (arrayLinea[0] == "S")
                    {
                        tipoOperation = 'B';
                    }
                    if (arrayLinea[1].Length > 2)
                    {
                        int.TryParse(arrayLinea[1].Substring((arrayLinea[1].Length - 2), 2), out idSeccion);
                    }
                    else
                    {
                        int.TryParse(arrayLinea[1], out idSeccion);
                    }
                    int.TryParse(arrayLinea[11], out idArticulo);
                    if (idSeccion <= 0 || idArticulo <= 0)
                    {
                        return;
                    }
                    if (!int.TryParse(arrayLinea[12], out idTara))
                    {
                        string descrip = string.Empty;
                        FileWarning warning = new FileWarning();
                        warning.name = "TextoLibre";
                        warning.line = numlinea;
                        warning.value = AccesoMensajes.ObtenerTraduccion("Seccion") + ": " + Convert.ToString(idSeccion) + ", " + AccesoMensajes.ObtenerTraduccion("IdTaraSeccion") + ": " + Convert.ToString(idArticulo);
                        descrip = AccesoMensajes.ObtenerTraduccion("NoNumerico");
                        warning.descriptionWarning = descrip;
                        this.ficheroDiseniosImportacion.lstWarning.Add(warning);
                        return;
                    }
                    FileConfig.Tara tara = new FileConfig.Tara(tipoOperation, idArticulo, idSeccion, idTara);

                    if (tipoOperation == 'B')
                    {
                        lstDelete.Add(tara);
                    }
                    else
                    {
                        lstInsert.Add(tara);
                    }
                    this.cambiarTextoControl(this.lblFichero, AccesoMensajes.ObtenerTraduccion("Reading").Replace("*", idSeccion.ToString() + " - " + idArticulo.ToString()));
                }
                // Reached by short lines and by added tares, but not by the early returns above.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                if (ex.Message.Equals(LogApl.userClosed))
                    throw ex;
                LogApl.GuardaLog("(RGI-I) Error en el linea de taras" ,ex.StackTrace );
                throw new Exception(AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
            }
        }

        /// <summary>
        /// Handles one Talretia line inside a caller's read loop; dLinea, dlBase, the article counter
        /// and chequeadosModificados persist between calls through ref parameters. Blank lines and
        /// lines before dlBase.initialLine are ignored. When cargarDatos is set, the line is first
        /// loaded into dLinea, and that step may clear tratar and leerNuevaLinea. Only while tratar
        /// is still true is the accumulated record checked, queued if clean, and then released.
        /// </summary>
        private void TratamientoLineaTalretia(string linea, int numlinea, ref FileConfig dlBase, ref bool chequeadosModificados, ref int numArticulo, string fileName, ref FileConfig dLinea, bool cargarDatos, bool tratar, ref bool leerNuevaLinea)
        {
            // The default asks the caller for a fresh line. Only the load step can set it to
            // false, so a line that is ignored or not loaded always requests the next one.
            leerNuevaLinea = true;
            if (!string.IsNullOrEmpty(linea.Trim()) && numlinea >= dlBase.initialLine)
            {
                if (cargarDatos)
                {
                    FileConfig.CargarDatosLineaFicheroTalretia(linea, ref dlBase, numlinea, fileName, ref tratar, ref ficheroDiseniosImportacion, ref dLinea, ref leerNuevaLinea);                    
                }
                bool hayError = false;
                // The hayError field is read as text and parsed, so a missing or non-boolean value
                // counts as no error.
                bool.TryParse(Convert.ToString(FileConfig.ObtenerValorCampo(dLinea, "hayError")), out hayError);
				if (tratar)
                {
                    if (!hayError)
                    {
						// The error count is taken before treatment, so errors added by this line
						// alone are detected even when the treatment returns false.
						int articuloInicialError = ficheroDiseniosImportacion.lstError.Count;
                        dLinea.transformationsConfig = dLinea.AddTransformacionesTalretia();
                        hayError = dLinea.TratarDatosLineaFicheroTalretia(ficheroDiseniosImportacion.lstError, ficheroDiseniosImportacion.lstWarning, numlinea, fileName, NUMERO_CARACTERES_ETIQUETA, NUMERO_CARACTERES_ETIQUETA_LARGA, SECCIONES_ETIQUETA_LARGA);                        
						// tratar is a by-value parameter, so clearing it here only stops the
						// queuing below; the caller's variable is untouched.
						if (hayError)
							tratar = false;
                        int articuloFinalError = ficheroDiseniosImportacion.lstError.Count;
                        if (articuloFinalError > articuloInicialError)
                            tratar = false;
                        if (tratar)
                        {
                            // The ref flag carries across calls for the whole run, so only the
                            // first record that passes treatment sets the article's modified
                            // flags.
                            if (!chequeadosModificados)
                            {
                                this.SetModificadosArticulo(dLinea);
                                chequeadosModificados = true;//sólo tiene que hacerlo de las modificaciones del primero
                            }
                            this.AddLineaFicheroLista(dlBase, dLinea, FileConfig.TypeDataFile.Balanzas, numlinea, fileName);
                        }
                    }                    
                    // Once tratar is true, the record is released and counted whether or not it
                    // was queued, so the next loaded line starts a new record. When tratar is
                    // false, dLinea stays alive for the caller to keep filling.
                    dLinea = null;
                    numArticulo++;
                }
                // Progress shows the physical line number here, not an article code.
                this.cambiarTextoControl(this.lblFichero, AccesoMensajes.ObtenerTraduccion("Reading").Replace("*", numlinea.ToString()));
            }
        }

        /// <summary>
        /// Writes the result file for Talretia and artibal imports, chosen by a case-insensitive
        /// match on the file name; other files write nothing. The content is one line: "01" when
        /// any error in lstError is named "IdArticulo", otherwise "00" (also for an empty list).
        /// The code is followed by the current local time as yyMMddHHmmss, 14 characters in all.
        /// </summary>
        private void GenerarErrorBa3(List<FileError> lstError, string fileName)
        {
            if (Path.GetFileName(fileName).ToLower().Contains("artibal") || Path.GetFileName(fileName).ToLower().Contains("talretia"))
            {
                string aux = string.Empty;
                string num = "00";

                if (lstError.Count > 0)
                {
                    foreach (FileError error in lstError)
                    {
                        if (error.name.Equals("IdArticulo"))
                        {
                            num = "01";
                            break;
                        }
                    }                                     
                }
                aux = num + DateTime.Now.ToString("yyMMddHHmmss");
                string pathErr = string.Empty;
                // A name containing both words takes this branch because it is tested first. For
                // "talretia.001" the last four characters ".001" are kept, giving "BAERR3.001".
                // Without RUTA_TALRETIA_ERROR the folder is "SALIDA" beside the input folder: input
                // in C:\IN\X gives C:\IN\SALIDA, which is created if absent.
                if (Path.GetFileName(fileName).ToLower().Contains("talretia"))
                {
                    string ext = Path.GetFileName(fileName).Substring(Path.GetFileName(fileName).Length - 4);
                    string path = string.Empty;
                    if (!string.IsNullOrEmpty(RUTA_TALRETIA_ERROR))
                        path = RUTA_TALRETIA_ERROR;
                    else
                        path = Path.GetDirectoryName(fileName).Substring(0,Path.GetDirectoryName(fileName).LastIndexOf("\\")) + "\\SALIDA";
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                    if (!path.Trim().EndsWith("\\"))
                        path = path + "\\";
                    pathErr = path + "BAERR3" + ext;
                }
                else if (Path.GetFileName(fileName).ToLower().Contains("artibal"))
                {
                    // The artibal result goes beside the input file, with the fixed name ERRORBA3
                    // and no extension.
                    pathErr = Path.GetDirectoryName(fileName) + "\\ERRORBA3";
                }
                // Any previous result file is deleted first, so the file holds only the latest
                // code and time.
                if (File.Exists(pathErr))
                    File.Delete(pathErr);
                StreamWriter writer = new StreamWriter(pathErr);
                writer.WriteLine(aux);
                writer.Close();
                writer.Dispose();
            }
        }

        /// <summary>
        /// Drops every pending cycle import held in dtImportacionesCiclo; a null or empty table is
        /// left alone and nothing is logged.
        /// </summary>
        private void SiCicloEliminarImportacionesPendientes()
        {
            if (this.dtImportacionesCiclo != null && this.dtImportacionesCiclo.Rows.Count > 0)
            {
                this.dtImportacionesCiclo.Clear();
                LogApl.GuardaLog("(RGI-I) Elimino las importaciones pendientes del ciclo al detectar el fichero de ingredientes o el de nutricionales o el de información extra");
            }
        }

        /// <summary>
        /// Reports whether the folder holds at least one image with a numeric name, stopping at the
        /// first match. An image counts when its extension is .jpg, .jpeg, .bmp, .png or .gif in
        /// any case, and its name without extension parses to 1 through 999999. "1234.JPG" counts;
        /// "0.png", "1000000.gif" and "logo.jpg" do not. A missing folder gives false.
        /// </summary>
        private bool ExisteFicheroImagenes(string carpeta)
        {
            bool existeImagenes = false;
            string fileWithPath = string.Empty;
          
            DirectoryInfo info = new DirectoryInfo(carpeta);
                
            if (info.Exists)
            {
                foreach (FileInfo fileInf in info.GetFiles())
                {
                    fileWithPath = fileInf.FullName;
                    if (File.Exists(fileWithPath) && !string.IsNullOrEmpty(fileWithPath))
                    {
                        if (Path.GetExtension(fileWithPath).ToLower().Equals(".jpg") || Path.GetExtension(fileWithPath).ToLower().Equals(".bmp") || Path.GetExtension(fileWithPath).ToLower().Equals(".png") || Path.GetExtension(fileWithPath).ToLower().Equals(".jpeg") || Path.GetExtension(fileWithPath).ToLower().Equals(".gif"))
                        {
                            int idImageToCheck = 0;
                            int.TryParse(Path.GetFileNameWithoutExtension(fileWithPath), out idImageToCheck);
                            if (idImageToCheck > 0 && idImageToCheck <= 999999) //hay rutas para las imágenes de promoción con códigos grandes
                            {
                                existeImagenes = true;
                                return existeImagenes;
                            }
                        }
                    }                                       
                }
            }
            return existeImagenes;
        }

        /// <summary>
        /// Picks one image from the folder and returns its full path, or an empty string when the
        /// folder is missing or has no accepted file. Among numeric names from 1 to 999999 the
        /// lowest wins, tracked in idImageTemp. Any other accepted name replaces the current choice
        /// without changing that minimum, so only a later numeric file below the minimum can
        /// displace it. The order 20.jpg, logo.jpg, 10.jpg gives 10.jpg; the order 10.jpg, logo.jpg
        /// gives logo.jpg.
        /// </summary>
        private string CargarImagenesOrdenadas(string carpeta)
        {
            string fileWithPath = string.Empty;
            string nameFileMain = string.Empty;
            DirectoryInfo info = new DirectoryInfo(carpeta);
            if (info.Exists)
            {
                int idImageTemp = int.MaxValue;                
                foreach (FileInfo fileInf in info.GetFiles())
                {
                    fileWithPath = fileInf.FullName;
                    if (File.Exists(fileWithPath) && !string.IsNullOrEmpty(fileWithPath) && EsImagenExtensioValida(fileWithPath))
                    {                        
                        int idImageToCheck = 0;
                        int.TryParse(Path.GetFileNameWithoutExtension(fileWithPath), out idImageToCheck);
                        if (idImageToCheck > 0 && idImageToCheck <= 999999) //hay rutas para las imágenes de promoción con códigos grandes
                        {
                            if (idImageToCheck < idImageTemp)
                            {
                                idImageTemp = idImageToCheck;
                                nameFileMain = fileWithPath;
                            }
                        }
                        else
                        {
                            nameFileMain = fileWithPath;
                        }
                    }                    
                }
            }
            info = null;            
            return nameFileMain;
        }

        /// <summary>
        /// Sorts lstFicherosCRT in place, ascending by the date in each file name and then by
        /// sequence number. Only the part after the last backslash is read: characters 12 to 17
        /// give year (prefixed with "20"), month and day, and characters 7 to 9 give the sequence.
        /// A name shorter than 18 characters throws from Substring. A date field that fails to
        /// parse stays 0, and the DateTime constructor then throws.
        /// </summary>
        private void OrdenarListaCRT()
        {
            for(int i= 0; i < lstFicherosCRT.Count - 1;i++)
            {                
                string fecOpAux1 = lstFicherosCRT[i].Substring(lstFicherosCRT[i].LastIndexOf('\\') + 1);
                int aux_1 = 0;
                int mes_1 = 0;
                int dia_1 = 0;
                int.TryParse("20" + fecOpAux1.Substring(12, 2), out aux_1);
                int.TryParse(fecOpAux1.Substring(14, 2), out mes_1);
                int.TryParse(fecOpAux1.Substring(16, 2), out dia_1);
                DateTime fecOperacion_1 = new DateTime(aux_1, mes_1, dia_1);
                int secuencia_1 = 0;
                int.TryParse(fecOpAux1.Substring(7, 3), out secuencia_1);
                // Each outer pass settles the smallest remaining entry at position i, comparing
                // every later entry against it and swapping when the later one is earlier.
                for (int j = i + 1; j < lstFicherosCRT.Count; j++)
                {
                    string fecOpAux2 = lstFicherosCRT[j].Substring(lstFicherosCRT[j].LastIndexOf('\\') + 1);
                    int aux_2 = 0;
                    int mes_2 = 0;
                    int dia_2 = 0;
                    int.TryParse("20" + fecOpAux2.Substring(12, 2), out aux_2);
                    int.TryParse(fecOpAux2.Substring(14, 2), out mes_2);
                    int.TryParse(fecOpAux2.Substring(16, 2), out dia_2);
                    DateTime fecOperacion_2 = new DateTime(aux_2, mes_2, dia_2);
                    int secuencia_2 = 0;
                    int.TryParse(fecOpAux2.Substring(7, 3), out secuencia_2);
                    if (fecOperacion_1.CompareTo(fecOperacion_2) > 0)
                    {
                        string temp = lstFicherosCRT[i];
                        lstFicherosCRT[i] = lstFicherosCRT[j];
                        lstFicherosCRT[j] = temp;
                        // After a swap, the keys of the entry now at i are copied into the _1
                        // variables, so the rest of the pass compares against the new smallest
                        // entry rather than the one that moved out.
                        fecOperacion_1 = fecOperacion_2;
                        secuencia_1 = secuencia_2;
                    }
                    else if (fecOperacion_1.CompareTo(fecOperacion_2) == 0)
                    {
                        // The sequence only breaks ties between files with the same date; the date
                        // is unchanged, so only the sequence key needs updating.
                        if (secuencia_1 > secuencia_2)
                        {
                            string temp2 = lstFicherosCRT[i];
                            lstFicherosCRT[i] = lstFicherosCRT[j];
                            lstFicherosCRT[j] = temp2;
                            secuencia_1 = secuencia_2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unpacks a ".z" file (extension compared case-insensitively) by running FileCompress.exe
        /// from the application folder, and returns true once that tool has exited. It returns
        /// false when the tool is absent, the extension differs or the header does not match. Only
        /// the two header outcomes change Brarito state.
        /// </summary>
        private bool DescomprimirFicheros(FileInfo fichero)
        {
            bool todoOK = false;
            bool comprimido = false;
            string rutaAplDescomprimir = System.Windows.Forms.Application.StartupPath + "\\FileCompress.exe";
            if (System.IO.File.Exists(rutaAplDescomprimir) && ".z".Equals(Convert.ToString( fichero.Extension).ToLower()))
            {                
                // The whole file is read only to test its first two bytes, so a file shorter than
                // two bytes throws here.
                byte[] aux = File.ReadAllBytes(fichero.FullName);
                // The file is treated as compressed only when those bytes are 31 and 157, in that
                // order.
                if (aux[0].ToString().Equals("31") && aux[1].ToString().Equals("157"))
                {
                    comprimido = true;
                }
                if (comprimido)
                {
                    // The tool receives "1 2", the full file path and its folder. The form thread
                    // then polls in 1 ms sleeps until the tool exits, so the window does not
                    // repaint while it runs.
                    Process proceso = Process.Start(new ProcessStartInfo(rutaAplDescomprimir, "1 2 \"" + fichero.FullName + "\" \"" + fichero.DirectoryName + "\""));
                    while (!proceso.HasExited)
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                    if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.BRARITO)
                    {
                        DirectoryInfo dirInfo = new DirectoryInfo(fichero.DirectoryName);
                        LogBrarito.FicheroIMG.NumRegLeidos = dirInfo.GetFiles("*.jpg").Length ;
                        lstFicherosIntegrarBrarito.Remove(fichero.FullName.ToLower());
                    }
                    todoOK = true;
                }
                else
                {
                    todoOK = false;
                    if (CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.BRARITO)
                    {
                        // A Brarito ".z" file without the header is marked not processed and also
                        // removed from the pending list.
                        LogBrarito.FicheroIMG.Estado = EstadoFicheroBrarito.ESTADO.NO_PROCESADO;
                        lstFicherosIntegrarBrarito.Remove(fichero.FullName.ToLower());
                    }
                }
            }
            return todoOK;
        }

        /// <summary>
        /// Loads one image file and stores it through DataManager.GuardarImagen under the number in
        /// its file name, which is 0 when the name is not numeric. The logo type is Publicidad for
        /// Publicidad and ImagenesPublicidad files and Seccion otherwise. subirSiempre is true for
        /// Seccion image imports and for ImagenesPublicidad files, and is passed on together with
        /// sqlListaBalanzas.
        /// </summary>
        private void ProcesarImagen(string fileName, FileConfig dl, string sqlListaBalanzas)
        {
            int idArticulo = 0;
            int.TryParse(Path.GetFileNameWithoutExtension(fileName), out idArticulo);
            bool subirSiempre = false;
            if (dl.typeImage == FileConfig.TypeImageImport.Seccion)
            {
                subirSiempre = true;
            }
            this.cambiarTextoControl(this.lblFichero, AccesoMensajes.ObtenerTraduccion("LeyendoImagen"));
            Logo.TipoImagen tipo = Logo.TipoImagen.Seccion;
            if (dl.typeFile == FileConfig.TypeDataFile.IMAGESADVERTISING)
                tipo = Logo.TipoImagen.Publicidad;
            else if (dl.typeFile == FileConfig.TypeDataFile.IMAGESADVERTISING)
            {
                tipo = Logo.TipoImagen.Publicidad;
                subirSiempre = true;
            }
            Logo image = new Logo(fileName,this.picImg,tipo);            
            this.cambiarTextoControl(this.lblFichero, AccesoMensajes.ObtenerTraduccion("LeidaImagen"));
            DataManager.GuardarImagen(idArticulo, image, subirSiempre, sqlListaBalanzas);
            // Each publicity image appends its logo id to sqlIdLogosPublicidad, which persists
            // between calls: after ids 5 and 7 it reads "IdLogo = 5 OR IdLogo = 7".
            if (dl.typeFile == FileConfig.TypeDataFile.IMAGESADVERTISING || dl.typeFile == FileConfig.TypeDataFile.IMAGESADVERTISING)
            {
                if (!string.IsNullOrEmpty(sqlIdLogosPublicidad))
                    sqlIdLogosPublicidad = sqlIdLogosPublicidad + " OR IdLogo = " + image.IdLogo;
                else
                    sqlIdLogosPublicidad = "IdLogo = " + image.IdLogo;
            }
            // RegArticulo is set last, so it names the image only after storing has returned.
            this.RegArticulo = AccesoMensajes.ObtenerTraduccion("Imagen") + ": " + idArticulo.ToString();      
        }

        private DataTable CargarTablaSitiosFtp(bool esImportacion)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("IdCarpetaLocal", typeof(int));
            dt.Columns.Add("IdFtp", typeof(int));
            dt.Columns.Add("Path_File", typeof(string));
            dt.Columns.Add("NombreFtp", typeof(string));
            dt.Columns.Add("ServidorFtp", typeof(string));
            dt.Columns.Add("PuertoFtp", typeof(string));
            dt.Columns.Add("UsuarioFtp", typeof(string));
            dt.Columns.Add("Password", typeof(string));
            dt.Columns.Add("DirectorioFtp", typeof(string));
            dt.Columns.Add("ExportName", typeof(string));
            if (esImportacion)
            {
                for (int i = 0; i < ficheroDiseniosImportacion.lstFileConfig.Count; i++)
                {
                    FileConfig dl = ficheroDiseniosImportacion.lstFileConfig[i];
                    if (dl.PATH_FILE.StartsWith("ftp://"))
                    {                        
                        DataRow row = CargarLineaSitioFtp(dt, dl.PATH_FILE,string.Empty);                        
                        dt.Rows.Add(row);
                    }
                }
            }
            else
            {
                for (int i = 0; i < ficheroExportacion.lstFileConfigExport.Count; i++)
                {
                    FileConfigExport dl = ficheroExportacion.lstFileConfigExport[i];
                    if (dl.PATH_FILE.StartsWith("ftp://"))
                    {
                        DataRow row = CargarLineaSitioFtp(dt, dl.PATH_FILE, dl.exportName);
                        dt.Rows.Add(row);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Resolves pathFile to a Ftp object through AsignarIdentificadorCarpetaFtp and returns a
        /// new row for dtSitiosFtp filled from it. The row is not added, so the caller must add it.
        /// As a side effect, the server is added to dtSitiosFtpGeneral when no row there has the
        /// same IdFtp.
        /// </summary>
        private DataRow CargarLineaSitioFtp(DataTable dtSitiosFtp, string pathFile, string nombreExportacion)
        {
            CommonClasses.Ftp ftpObj = this.AsignarIdentificadorCarpetaFtp(pathFile);            
            // The Select filter matches on the numeric IdFtp only, not on server name or folder.
            // dtSitiosFtpGeneral must already define the FtpActivo and ContadorFtpActivo columns,
            // since they are only assigned here.
            if (dtSitiosFtpGeneral.Select("IdFtp=" + ftpObj.IdFtp).Length == 0)
            {
                DataRow ftpGeneral = dtSitiosFtpGeneral.NewRow();
				ftpGeneral["IdFtp"] = ftpObj.IdFtp;
                ftpGeneral["NombreFtp"] = ftpObj.NombreFtp;
                ftpGeneral["ServidorFtp"] = ftpObj.ServerFtp;
                ftpGeneral["PuertoFtp"] = ftpObj.PortFtp;
                ftpGeneral["UsuarioFtp"] = ftpObj.UserFtp;
                ftpGeneral["Password"] = ftpObj.PasswordFtp;
				// A newly registered server starts with FtpActivo 0 and ContadorFtpActivo 50;
				// servers already present keep their current values.
				ftpGeneral["FtpActivo"] = 0;
				ftpGeneral["ContadorFtpActivo"] = 50;
                dtSitiosFtpGeneral.Rows.Add(ftpGeneral);
            }            

            DataRow dr = dtSitiosFtp.NewRow();
            dr["IdCarpetaLocal"] = ftpObj.IdCarpetaLocal;
            dr["IdFtp"] = ftpObj.IdFtp;
            dr["NombreFtp"] = ftpObj.NombreFtp;
            dr["Path_File"] = pathFile;
            dr["ServidorFtp"] = ftpObj.ServerFtp;
            dr["PuertoFtp"] = ftpObj.PortFtp;
            dr["UsuarioFtp"] = ftpObj.UserFtp;
            dr["Password"] = ftpObj.PasswordFtp;
            dr["DirectorioFtp"] = ftpObj.DirectoryFtp;
			dr["ExportName"] = nombreExportacion;
            return dr;
        }
    }
}
