/*
 * Merges and validates per-article text fields, writes them back to dat_articulo, and runs the
 * main bulk article import. UnirTextosCodigoInfor joins the Texto columns of up to three
 * per-article tables into the row of dtInformacionExtra, and
 * GuardarInforExtraCodigoInforExtraArticulo turns each row of such a table into an UPDATE
 * statement. ActualizarArticuloCS1000 deletes the listed articles, groups form.dtInsertImport by
 * CamposNoInsertar, and builds multi-row INSERTs in batches of 500. While doing so it fills shared
 * lists (sections, families, EAN codes, offers, images) that the follow-up steps read in a fixed
 * order. Text problems are recorded in lstWarning or lstError by the two reporting helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace RGI
{

	public static partial class DataManager
	{

        #region info extra
        /// <summary>
        /// Merges the texts of one article across the enabled tables. For each enabled table it
        /// finds the article's row, adding a row with code 0 when none exists. It keeps the first
        /// nonzero code found, checking extra, then forn, then conserva, for use in messages. For
        /// Texto1 to Texto10 and TextoLibre it joins the texts in that same table order, validates
        /// the result and stores it in the dtInformacionExtra row. Example: extra "A", forn empty,
        /// conserva "B" gives "A B". If all three flags are false nothing changes. Exceptions are
        /// reported as one error and not rethrown.
        /// </summary>
        private static void UnirTextosCodigoInfor(
        object idArticulo, 
        bool hayCodigoInforExtra, System.Data.DataTable dtInformacionExtra,
        bool hayCodigoInforForn, System.Data.DataTable dtInformacionForn, 
        bool hayCodigoInforConserva, System.Data.DataTable dtInformacionConserva
        )
        {
            // These four are declared outside the try so the catch can report which text, code
            // field and original text were being processed when the failure happened.
            string sidTexto = string.Empty;
            string descripcionError;
            string campoCodigo = string.Empty;
            int iCodigo = 0;
            string TextoOriginal = string.Empty;
            try
            {
                if (hayCodigoInforExtra || hayCodigoInforForn || hayCodigoInforConserva)
                {

                    System.Data.DataRow[] drExtra = null;
                    System.Data.DataRow[] drForn = null;
                    System.Data.DataRow[] drConserva = null;
                    if (hayCodigoInforExtra)
                    {
                        // The filter needs idArticulo convertible to int; a non-numeric id throws
                        // here and ends in the catch below with a single error record.
                        drExtra = dtInformacionExtra.Select("IdArticulo = " + Convert.ToInt32(idArticulo));
                        if (drExtra.Length == 0)
                        {
                            // A missing row is added with code 0 so that the text loop can always
                            // index [0]. The Select is repeated to get the added row; its Texto
                            // columns are DBNull and read back as empty strings.
                            System.Data.DataRow drExtraNueva = dtInformacionExtra.NewRow();
                            drExtraNueva["IdArticulo"] = idArticulo;
                            drExtraNueva["CodigoInforExtra"] = 0;
                            dtInformacionExtra.Rows.Add(drExtraNueva);
                            drExtra = dtInformacionExtra.Select("IdArticulo = " + Convert.ToInt32(idArticulo));
                        }
                        else
                        {
                            // Only an existing row supplies the code; TryParse leaves iCodigo at 0
                            // when the stored value is empty or not numeric, which lets the next
                            // table supply it.
                            campoCodigo = "CodigoInforExtra";
                            int.TryParse(Convert.ToString(drExtra[0][campoCodigo]), out iCodigo);
                        }
                    }

                    if (hayCodigoInforForn)
                    {
                        drForn = dtInformacionForn.Select("IdArticulo = " + Convert.ToInt32(idArticulo));
                        if (drForn.Length == 0)
                        {
                            System.Data.DataRow drFornNueva = dtInformacionForn.NewRow();
                            drFornNueva["IdArticulo"] = idArticulo;
                            drFornNueva["CodigoForn"] = 0;
                            dtInformacionForn.Rows.Add(drFornNueva);
                            drForn = dtInformacionForn.Select("IdArticulo = " + Convert.ToInt32(idArticulo));
                        }
                        else
                        {
                            // The forn code is used only when the extra table gave none. Example:
                            // extra code 0 and forn code 7 give iCodigo 7 with campoCodigo
                            // "CodigoForn".
                            if (iCodigo == 0)
                            {
                                campoCodigo = "CodigoForn";
                                int.TryParse(Convert.ToString(drForn[0][campoCodigo]), out iCodigo);
                            }
                        }

                    }

                    if (hayCodigoInforConserva)
                    {
                        drConserva = dtInformacionConserva.Select("IdArticulo = " + Convert.ToInt32(idArticulo));
                        if (drConserva.Length == 0)
                        {
                            System.Data.DataRow drConservaNueva = dtInformacionConserva.NewRow();
                            drConservaNueva["IdArticulo"] = idArticulo;
                            drConservaNueva["CodigoConserva"] = 0;
                            dtInformacionConserva.Rows.Add(drConservaNueva);
                            drConserva = dtInformacionConserva.Select("IdArticulo = " + Convert.ToInt32(idArticulo));
                        }
                        else
                        {
                            // Same rule as for forn: conserva supplies the code only when neither
                            // earlier table produced a nonzero one.
                            if (iCodigo == 0)
                            {
                                campoCodigo = "CodigoConserva";
                                int.TryParse(Convert.ToString(drConserva[0][campoCodigo]), out iCodigo);
                            }
                        }
                    }

                    // The extra row is the destination for every merged text, so it is looked up
                    // or created even when the extra table itself was not enabled. In that case
                    // its own texts are not read, only overwritten.
                    if (drExtra == null)
                    {
                        drExtra = dtInformacionExtra.Select("IdArticulo = " + Convert.ToInt32(idArticulo));
                        if (drExtra.Length == 0)
                        {
                            System.Data.DataRow drExtraNueva = dtInformacionExtra.NewRow();
                            drExtraNueva["IdArticulo"] = idArticulo;
                            drExtraNueva["CodigoInforExtra"] = 0;
                            dtInformacionExtra.Rows.Add(drExtraNueva);
                            drExtra = dtInformacionExtra.Select("IdArticulo = " + Convert.ToInt32(idArticulo));
                        }
                    }

                    // Runs eleven times: i from 1 to 10 selects Texto1 to Texto10, and i = 11
                    // selects TextoLibre.
                    for (int i = 1; i <= 11; i++)
                    {
                        string textoNuevoInforExtra = string.Empty;
                        TextoOriginal = string.Empty;
                        string separadorTexto = string.Empty;
                        string textoColumna = string.Empty;
                        if (i == 11)
                        {
                            sidTexto = "Libre";
                        }
                        else
                        {
                            sidTexto = i.ToString();
                        }

                        if (hayCodigoInforExtra)
                        {
                            // The extra table's text starts the join; when that table is not
                            // enabled the join starts from an empty string.
                            TextoOriginal = Convert.ToString(drExtra[0]["Texto" + sidTexto]);

                        }

                        if (hayCodigoInforForn)
                        {
                            separadorTexto = string.Empty;
                            textoColumna = Convert.ToString(drForn[0]["Texto" + sidTexto]);
                            // A single space is inserted only when both the accumulated text and
                            // the new part are nonempty. This gives no leading, trailing or
                            // doubled spaces, e.g. "" + "B" gives "B" and "A" + "B" gives "A B".
                            if ((TextoOriginal.Length > 0) && (textoColumna.Length > 0))
                            {
                                separadorTexto = " ";
                            }
                            TextoOriginal = TextoOriginal + separadorTexto + textoColumna;
                        }

                        if (hayCodigoInforConserva)
                        {
                            separadorTexto = string.Empty;
                            textoColumna = Convert.ToString(drConserva[0]["Texto" + sidTexto]);
                            if ((TextoOriginal.Length > 0) && (textoColumna.Length > 0))
                            {
                                separadorTexto = " ";
                            }
                            TextoOriginal = TextoOriginal + separadorTexto + textoColumna;
                        }

                        // Validation works on a copy passed by ref, so TextoOriginal keeps the
                        // unmodified join for the warning message.
                        textoNuevoInforExtra = TextoOriginal;
                        if (i == 11)
                        {
                            // TextoLibre is checked with ValidateTextG and the numbered texts with
                            // ValidateText. A nonempty return value is treated as a warning, not
                            // as a reason to skip the field.
                            descripcionError = GeneralIntegration.Article.ValidateTextG(ref textoNuevoInforExtra, true);
                        }
                        else
                        {
                            descripcionError = GeneralIntegration.Article.ValidateText(ref textoNuevoInforExtra, true);
                        }
                        if (!string.IsNullOrEmpty(descripcionError))
                        {
                            AvisarInforExtra_CodigoInforExtraArticulo(idArticulo, iCodigo, descripcionError, sidTexto, TextoOriginal, campoCodigo);
                        }
                        // The validated text is written even when a warning was raised, so the row
                        // always holds the version returned by the validator.
                        drExtra[0]["Texto" + sidTexto] = textoNuevoInforExtra;
                    }

                    hayCodigoInforExtra = true;

                }
            }
            catch(Exception ex)
            {
                // Any exception stops the remaining texts of this article. It is turned into one
                // FileError carrying the text index and code reached so far, and processing
                // continues with the caller.
                ErrorInforExtra_CodigoInforExtraArticulo(idArticulo, iCodigo, ex.Message, sidTexto, TextoOriginal, campoCodigo);
            }
        }

        private static void AvisarInforExtra_CodigoInforExtraArticulo(object idArticulo, int iCodigoInformacionExtra, string textoAviso, string sidTexto, string textoOriginal, string nombreCampoCodigo)
        {
            if (!string.IsNullOrEmpty(textoAviso))
            {
                // When no table supplied a code, nombreCampoCodigo is empty and the translation
                // key is just "dat_articulo_".
                string campo = CommonClasses.AccesoMensajes.ObtenerTraduccion("Articulo") + " " + idArticulo.ToString() + "; "
                                    + CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_articulo_" + nombreCampoCodigo) + " " + iCodigoInformacionExtra.ToString();
                campo = campo + "; Texto" + sidTexto;
                GeneralIntegration.FileWarning fw = new GeneralIntegration.FileWarning();
                fw.line = 0;
                fw.name = campo;
                fw.value = textoOriginal;
                fw.descriptionWarning = textoAviso;
                lstWarning.Add(fw);
            }
        }

        /// <summary>
        /// Same label format as the warning helper, but it adds a FileError with descriptionError
        /// to lstError. An empty error text adds nothing.
        /// </summary>
        private static void ErrorInforExtra_CodigoInforExtraArticulo(object idArticulo, int iCodigoInforExtra, string textoError, string sidTexto, string textoOriginal, string nombreCampoCodigo)
        {

            if (!string.IsNullOrEmpty(textoError))
            {
                string campo = CommonClasses.AccesoMensajes.ObtenerTraduccion("Articulo") + " " + idArticulo.ToString() + "; "
                                    + CommonClasses.AccesoMensajes.ObtenerTraduccion("dat_articulo_" + nombreCampoCodigo) + " " + iCodigoInforExtra.ToString();
                campo = campo + "; Texto" + sidTexto;
                GeneralIntegration.FileError fe = new GeneralIntegration.FileError();
                fe.line = 0;
                fe.name = campo;
                fe.value = textoOriginal;
                fe.descriptionError = textoError;
                lstError.Add(fe);

            }
        }

        /// <summary>
        /// Builds one UPDATE per row of dtInforExtra and joins them into a single command text.
        /// Each UPDATE sets Texto1 to Texto10 and TextoLibre, Modificado = 1 and ModificadoTextos =
        /// 1 for that IdArticulo with IdEmpresa = 1. The whole text is executed once inside the
        /// given transaction. The comando argument is replaced by a newly created command.
        /// </summary>
        private static void GuardarInforExtraCodigoInforExtraArticulo(System.Data.IDbCommand comando, System.Data.IDbConnection conexion, System.Data.IDbTransaction transaccion,
            System.Data.DataTable dtInforExtra, GeneralIntegration.GeneralConfig fichero)
        {
            string sidTexto;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            bool modificado = false;

            foreach (System.Data.DataRow drInforExtra in dtInforExtra.Rows)
            {
                int iIdArticulo = 0;
                // An IdArticulo that is empty or not numeric leaves iIdArticulo at 0, and the
                // WHERE clause then targets article 0.
                int.TryParse(Convert.ToString(drInforExtra["IdArticulo"]), out iIdArticulo);
                byte iModificadoTextos = 1;
                // Set as soon as the table has any row, so an empty table neither marks the file
                // as having modified texts nor executes a command.
                modificado = true;
                sb.Append("UPDATE dat_articulo SET ");
                for (int j = 1; j <= 11; j++)
                {
                    if (j == 11)
                    {
                        sidTexto = "Libre";
                    }
                    else
                    {
                        sidTexto = j.ToString();
                    }
                    // Each text becomes a single-quoted SQL literal. Backslashes are doubled and
                    // single quotes doubled, e.g. O'Neil\x becomes O''Neil\\x. The trailing ", "
                    // is closed by the Modificado assignments appended after the loop.
                    sb.Append("Texto" + sidTexto + "= '" + Convert.ToString(drInforExtra["Texto" + sidTexto]).Replace("\\", "\\\\").Replace("'", "''") + "', ");
                }
                sb.Append("Modificado = 1, ModificadoTextos = " + Convert.ToString(iModificadoTextos) + " WHERE IdArticulo = " + iIdArticulo + " AND IdEmpresa = 1;");
            }

            if (modificado)
            {
                fichero.SetModificadoTextos(true);
            }

            // The builder is empty only when the table had no rows, so this mirrors the modificado
            // check.
            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sb.ToString());
                comando.Transaction = transaccion;
                int numCambios = comando.ExecuteNonQuery();
                // A count above zero is reported with the translated success text and the number;
                // zero or less is reported with the translated error text.
                if (numCambios > 0)
                {
                    CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("InformacionExtraArticulosInsertada") + ": " + numCambios.ToString());
                }
                else
                {
                    CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("ErrorInformacionExtraArticulo"));
                }
            }

        }
        #endregion


        #region Proceso Principal I
        
        #region Inserción masiva de articulos
        
        /// <summary>
        /// Main import. Deletes the articles queued for deletion, then, when the form has lines to
        /// insert, builds and runs batched INSERTs grouped by CamposNoInsertar. While doing so it
        /// records what the follow-up steps need and runs those steps. Finally it reports the count
        /// and sets importacionArticulosCorrecta. On any exception it empties
        /// listaBalanzasEnviarModificaciones and rethrows.
        /// </summary>
        private static void ActualizarArticuloCS1000(IDbConnection conexion, IDbTransaction transaccion, GeneralIntegration.GeneralConfig fichero, FrmMain form)
        {
            // Direct keys already seen in this run, and the rows whose key repeats an earlier one.
            // Both lists are filled only when DIRECT_KEY_MODE is 1 or 2.
            List<GeneralIntegration.FileConfig.TeclaDirectaRepetida> lstTecladirecta;

            List<GeneralIntegration.FileConfig.TeclaDirectaRepetida> lstTecladirectaRepetidas;
            // The -1 positions mean "not located yet". Once found in the first row's field list
            // they are reused for every later row and group.
            int directKeyMode = 0;
            int posDirectKey = -1;
            int posIdSeccion = -1;
            int posIdArticulo = -1;
            // Becomes true only when BMP_PATH, BMP_DESTINATION_PATH and BMP_AUTOASIGN_EXTENSION
            // are all set and nonempty. The extension must also be one of five image types, and
            // both directories must exist.
            bool hayAutoImagen = false;


            try
            {
                // Stays false unless the whole run reaches the end without an exception.
                importacionArticulosCorrecta = false;

                // Articles in lstDeleteForInsert are removed first, with the last argument true,
                // and then those in lstDelete, with false.
                if (fichero.lstDeleteForInsert != null && fichero.lstDeleteForInsert.Count > 0)
                {
                    BorrarArticulos(fichero.lstDeleteForInsert, conexion, transaccion, form, true);
                }

                if (fichero.lstDelete != null && fichero.lstDelete.Count > 0)
                {
                    BorrarArticulos(fichero.lstDelete, conexion, transaccion, form, false);
                }

                // All insert work, including the follow-up steps and the final report, runs only
                // when the form reports lines to insert.
                if (form.ContieneLineasInsertar)
                {
                	lstTecladirecta = new List<GeneralIntegration.FileConfig.TeclaDirectaRepetida>();
                	lstTecladirectaRepetidas = new List<GeneralIntegration.FileConfig.TeclaDirectaRepetida>();
                    
                    #region Preparacion inserción imagenes auto-asignadas
                    if (System.Configuration.ConfigurationManager.AppSettings["BMP_PATH"] != null && System.Configuration.ConfigurationManager.AppSettings["BMP_DESTINATION_PATH"] != null
                        && System.Configuration.ConfigurationManager.AppSettings["BMP_AUTOASIGN_EXTENSION"] != null)
                    {

                        if (System.Configuration.ConfigurationManager.AppSettings["BMP_PATH"].ToString().Length > 0 && System.Configuration.ConfigurationManager.AppSettings["BMP_DESTINATION_PATH"].ToString().Length > 0
                        && System.Configuration.ConfigurationManager.AppSettings["BMP_AUTOASIGN_EXTENSION"].ToString().Length > 0)
                        {

                            string sourcePath,
                            destinationPath,
                            ext;

                            sourcePath = System.Configuration.ConfigurationManager.AppSettings["BMP_PATH"].ToString();
                            destinationPath = System.Configuration.ConfigurationManager.AppSettings["BMP_DESTINATION_PATH"].ToString();
                            ext = System.Configuration.ConfigurationManager.AppSettings["BMP_AUTOASIGN_EXTENSION"].ToString();
                            string auxiliar = ext.ToUpper();


                            // The extension is compared in upper case, so "png" is accepted; the
                            // file names built later use the setting exactly as written.
                            if ((auxiliar == "PNG" || auxiliar == "GIF" || auxiliar == "JPG" || auxiliar == "BMP" || auxiliar == "ICO"))
                            {
                                if (System.IO.Directory.Exists(sourcePath) && System.IO.Directory.Exists(destinationPath))
                                {
                                    hayAutoImagen = true;
                                }
                            }

                        }
                    }
                    #endregion
                    

                    // The column list is loaded when missing or when it lacks COLUMN_NAME, because
                    // every field below is filtered by selecting on that column.
                    if (dtColumnas == null)
                    {
                        CargarColumnas(conexion);
                    } 
                    else if (!dtColumnas.Columns.Contains("COLUMN_NAME"))
                    {
                        CargarColumnas(conexion);
                    }

                    // Called once, before any row is processed.
                    IniciarListasAsociaciones(conexion);
                    // existeAsociacionSecciones turns true once any group inserts an IdSeccion
                    // column and is passed to AsociarArticulos. actualizadoOfertasCaducadas turns
                    // true when an offer with code "A" is queued. marcaVip counts rows sent to the
                    // direct-key update for the special client.
                    bool existeAsociacionSecciones = false;
                    bool actualizadoOfertasCaducadas = false;
                    int marcaVip = 0;
                    
                    // Rows sharing the same CamposNoInsertar value share one column list, so each
                    // distinct value gets its own INSERT header. Example: three rows with "X" and
                    // two with "Y" give two groups, each executed separately.
                    DataView dataView = new DataView(form.dtInsertImport);
                    DataTable distinctValues = dataView.ToTable(true, new string[] { "CamposNoInsertar" });
                    
                    for (int i = 0; i < distinctValues.Rows.Count; i++)
                    {

                        DataRow[] rows = form.dtInsertImport.Select("CamposNoInsertar = '" + distinctValues.Rows[i]["CamposNoInsertar"] + "'");

                        if (rows.Length > 0) //Si tenemos registros con los mismos NoInsert
                        {
                            cabeceraArticulo = string.Empty;
                            onDuplicateArticulo = string.Empty;
                            System.Text.StringBuilder sbInsert = new System.Text.StringBuilder();
                            // The group's header is built from its first row's field list.
                            // cabeceraArticulo and onDuplicateArticulo are cleared first so
                            // nothing from the previous group carries over.
                            InsertarCabeceraArticulo(sbInsert, (GeneralIntegration.FileConfig)rows[0]["LstInsert"]);

                            // Counts tuples in the current batch, starting at 1. It is incremented
                            // after every row, decremented for rows without IdArticulo, and reset
                            // when a batch of 500 is executed.
                            int numeroArticulos = 1;
                            
                            
                            for (int k = 0; k < rows.Length; k++)
                            {
                                // int.MinValue for ids and -1 for prices mean "not present in the
                                // file"; later checks test against these values.
                                int idArticulo = int.MinValue;
                                int idSeccion = int.MinValue;
                                int idFamilia = int.MinValue;
                                int idTeclaDirecta = 0;
                                decimal PVP = -1;
                                string descripcion = string.Empty;
                                string sEanscanner = string.Empty;
                                string nombreColumna = string.Empty;
                                bool hayOperacion = false;
                                bool hayIdTipo = false;
                                bool hayPrecioConIVA = false;
                                bool hayLogoPantalla = false;
                                bool hayTextos = false;
                                bool hayTextoLibre = false;
                                bool hayEanscanner = false;
                                bool pantallaVip = false;
                                decimal precioAntiguo = -1;
                                bool esPrecioDescuentoNulo = false;
                                bool esFechaInicioNula = false;
                                bool esFechaFinNula = false;
                                DateTime fechaInicio = DateTime.MinValue;
                                DateTime fechaFin = DateTime.MinValue;

                                GeneralIntegration.FileConfig fcInsert;
                                fcInsert = (GeneralIntegration.FileConfig)rows[k]["LstInsert"];
                                
                                // One parenthesized tuple: file fields in list order first, then
                                // fixed default values. For the INSERT to run, its values must
                                // match the header's columns in number and order.
                                string valuesInsert = "(";
                                foreach (GeneralIntegration.FileConfig.Field field in fcInsert.listFields)
                                {
                                    // Transparent fields never enter the tuple, but they still go
                                    // through the value capture further below.
                                    if (field.type != GeneralIntegration.FileConfig.TipoDato.transparent.ToString())
                                    {
                                        // Only fields whose name is a column listed in dtColumnas
                                        // are written into the tuple.
                                        if (dtColumnas.Select("COLUMN_NAME='" + field.name + "'").Length > 0)
                                        {
                                            if (field.notInsert == null) // no se añade idseccion si la columna no se va a insertar
                                            {
                                                if (field.name == "IdSeccion")
                                                {
                                                    existeAsociacionSecciones = true;
                                                    // A blank IdSeccion leaves idSeccion at
                                                    // int.MinValue, which outside the special client
                                                    // writes NULL.
                                                    if (!string.IsNullOrEmpty(Convert.ToString(field.value).Trim()))
                                                    {
                                                        int.TryParse(Convert.ToString(field.value), out idSeccion);
                                                    }
                                                    // For the special client, ValorSeccionZalreno
                                                    // supplies the section value and receives idArticulo
                                                    // by ref.
                                                    if (FrmMain.CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.ZALRENO)
                                                    {
                                                        valuesInsert += ValorSeccionZalreno(idSeccion, ref idArticulo, fcInsert);
                                                    }
                                                    else
                                                    {
                                                        if (idSeccion == int.MinValue)
                                                        {
                                                            valuesInsert += "NULL, ";
                                                        }
                                                        else
                                                        {
                                                            // The raw field value is written, already in the
                                                            // form the file configuration supplied.
                                                            valuesInsert += field.value + ", ";
                                                        }
                                                    }
                                                }
                                                else if (field.name == "EANScanner")
                                                {
                                                    // EANScanner never enters the tuple; its value is
                                                    // kept for eanscannerArticulos and written later by
                                                    // InsertarEANScanner.
                                                    hayEanscanner = true;
                                                    sEanscanner = Convert.ToString(field.value);
                                                }
                                                else // el fichero tiene una operacion pero el campo no
                                                {
                                                    // Every non-Operacion field is appended. The first
                                                    // Operacion field reaches this point before the
                                                    // capture block below sets hayOperacion, so its
                                                    // value is appended as well; only a later Operacion
                                                    // field in the same list is skipped.
                                                    if ((field.name != "Operacion") || (field.name == "Operacion") && (!hayOperacion))
                                                    {
                                                        valuesInsert += field.value + ", ";
                                                    }
                                                    //si tiene operacion y es el campo operacion no se inserta el valor, para que el insert se haga bien al siguiente campo
                                                }
                                            }
                                        }
                                    }

                                    //asignacion de valores para despues actualizar las imagenes & plantillas & asociaciones
                                    if (field.notInsert == null)
                                    {
                                        // The capture block depends only on notInsert. It runs
                                        // even for transparent fields and for names missing from
                                        // dtColumnas.
                                        if (field.name == "IdArticulo")
                                        {
                                            int.TryParse(Convert.ToString(field.value), out idArticulo);
                                        }
                                        else if (field.name == "IdFamilia")
                                        {
                                            int.TryParse(Convert.ToString(field.value), out idFamilia);
                                        }
                                        else if (field.name == "Descripcion")
                                        {
                                            descripcion = Convert.ToString(field.value);
                                        }
                                        else if (field.name == "Operacion")
                                        {
                                            hayOperacion = true;
                                            // The operation value keeps its quotes, e.g. "'A'",
                                            // which is the form compared against when deciding
                                            // auto images.
                                            nombreColumna = ((string)field.value).ToString();
                                        }
                                        else if (field.name == "IdTipo")
                                        {
                                            // si no hay IdTipo entrar el por defecto
                                            hayIdTipo = true;
                                        }
                                        else if (field.name == "PrecioConIVA")
                                        {
                                            hayPrecioConIVA = true;
                                            // The '.' is replaced by the current culture's decimal
                                            // separator so that "12.50" parses under a comma
                                            // culture. A failed parse sets PVP to 0, so PVP stays
                                            // -1 only when the field is absent.
                                            char separator = System.Convert.ToChar(System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                            decimal.TryParse(Convert.ToString(field.value).Replace('.', separator), out PVP);
                                        }
                                        else if (field.name == "LogoPantalla")
                                        {
                                            hayLogoPantalla = true;
                                        }
                                        else if (field.name == "Texto1" || field.name == "Texto2" || field.name == "Texto3" || field.name == "Texto4" || field.name == "Texto5")
                                        {
                                            hayTextos = true;
                                        }
                                        else if (field.name == "TextoLibre")
                                        {
                                            hayTextoLibre = true;
                                        }
                                        else if (field.name == "TeclaDirecta" && FrmMain.CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.ZALRENO) // IMPORTANTE: filtrar únicamente por Zalreno
                                        {
                                            // Read only for the special client. A numeric key of 0
                                            // marks the article for removal from the VIP screen.
                                            if (int.TryParse(Convert.ToString(field.value).Trim(), out idTeclaDirecta))
                                            {
                                                if (idTeclaDirecta == 0)
                                                {
                                                    pantallaVip = true;
                                                }
                                            }
                                        }
                                        else if (field.name == "PrecioDescuento")
                                        {
                                            char separator = System.Convert.ToChar(System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                            // The literal "NULL" sets the flag. It also fails the
                                            // parse, so precioAntiguo becomes -1.
                                            if ((string)field.value == "NULL")
                                            {
                                                esPrecioDescuentoNulo = true;
                                            }
                                            if (!decimal.TryParse(Convert.ToString(field.value).Replace('.', separator), out precioAntiguo))
                                            {
                                                precioAntiguo = -1;
                                            }
                                        }
                                        else if (field.name == "FechaInicioPrecioOferta")
                                        {
                                            string parseDate = string.Empty;
                                            if ((string)field.value == "NULL")
                                            {
                                                esFechaInicioNula = true;
                                            }
                                            // The format depends on field.type: datetime uses
                                            // yyyy-MM-dd HH:mm:ss, nvarchar yyyy-MM-dd and varchar
                                            // dd-MM-yy. Quotes are stripped first. Any parse
                                            // failure, including "NULL" or another type with no
                                            // format, leaves fechaInicio at DateTime.MinValue.
                                            if (field.type == GeneralIntegration.FileConfig.TipoDato.datetime.ToString())
                                            {
                                                parseDate = "yyyy-MM-dd HH:mm:ss";
                                            }
                                            else if (field.type == GeneralIntegration.FileConfig.TipoDato.nvarchar.ToString())
                                            {
                                                parseDate = "yyyy-MM-dd";
                                            }
                                            else if (field.type == GeneralIntegration.FileConfig.TipoDato.varchar.ToString())
                                            {
                                                parseDate = "dd-MM-yy";
                                            }
                                            try
                                            {
                                                fechaInicio = DateTime.ParseExact(((string)field.value).Replace("'", string.Empty), parseDate, System.Globalization.CultureInfo.InvariantCulture);
                                            }
                                            catch
                                            { }
                                         }
                                        else if (field.name == "FechaFinPrecioOferta")
                                        {
                                            string parseDate = string.Empty;
                                            if ((string)field.value == "NULL")
                                            {
                                                esFechaFinNula = true;
                                            }
                                            // Same type-to-format mapping and quote stripping as
                                            // the start date; a failure leaves fechaFin at
                                            // DateTime.MinValue.
                                            if (field.type == GeneralIntegration.FileConfig.TipoDato.datetime.ToString())
                                            {
                                                parseDate = "yyyy-MM-dd HH:mm:ss";
                                            }
                                            if (field.type == GeneralIntegration.FileConfig.TipoDato.nvarchar.ToString())
                                            {
                                                parseDate = "yyyy-MM-dd";
                                            }
                                            else if (field.type == GeneralIntegration.FileConfig.TipoDato.varchar.ToString())
                                            {
                                                parseDate = "dd-MM-yy";
                                            }
                                            try
                                            {
                                                fechaFin = DateTime.ParseExact(((string)field.value).Replace("'", string.Empty), parseDate, System.Globalization.CultureInfo.InvariantCulture);
                                            }
                                            catch
                                            { }
                                        }
                                    }
                                }

                                // Read again for every row. A missing or non-numeric setting gives
                                // 0, which skips all direct-key checks.
                                int.TryParse(Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["DIRECT_KEY_MODE"]), out directKeyMode);
                                if (directKeyMode > 0)
                                {
                                    if (posDirectKey < 0)
                                    {
                                        for (int ii = 0; ii < fcInsert.listFields.Length; ii++)
                                        {
                                            if (fcInsert.listFields[ii].name.Equals("TeclaDirecta"))
                                                posDirectKey = ii;
                                        }
                                    }
                                    if (posIdArticulo < 0)
                                    {
                                        for (int ii = 0; ii < fcInsert.listFields.Length; ii++)
                                        {
                                            if (fcInsert.listFields[ii].name.Equals("IdArticulo"))
                                                posIdArticulo = ii;
                                        }
                                    }
                                    // Mode 1 treats a key as repeated when any earlier row in this
                                    // run had it, and records the row's key and IdArticulo.
                                    // Example: keys 5, 7, 5 give one repeat, for the third row. A
                                    // non-numeric key or id throws here and ends the import
                                    // through the outer catch.
                                    if (directKeyMode == 1 && posDirectKey >= 0 && posIdArticulo >= 0)
                                    {
                                        for (int j = 0; j < lstTecladirecta.Count && !"".Equals(fcInsert.listFields[posDirectKey].value); j++)
                                        {
                                            if (fcInsert.listFields[posDirectKey].value != null && int.Parse(fcInsert.listFields[posDirectKey].value.ToString()) == lstTecladirecta[j].TeclaDirecta)
                                            {
                                                int teclaDirecta = int.Parse(fcInsert.listFields[posDirectKey].value.ToString());
                                                int idArticuloNuevo = int.Parse(fcInsert.listFields[posIdArticulo].value.ToString());
                                                GeneralIntegration.FileConfig.TeclaDirectaRepetida tdRepetida = new GeneralIntegration.FileConfig.TeclaDirectaRepetida(teclaDirecta, idArticuloNuevo);

                                                lstTecladirectaRepetidas.Add(tdRepetida);

                                                // The first match stops the search, so each row adds
                                                // at most one repeat entry.
                                                j = lstTecladirecta.Count;

                                                break;

                                            }

                                        }

                                        // Every non-null key is added to the seen list, repeats
                                        // included, so later rows compare against all earlier
                                        // ones.
                                        if (fcInsert.listFields[posDirectKey].value != null)
                                        {
                                            GeneralIntegration.FileConfig.TeclaDirectaRepetida td = new GeneralIntegration.FileConfig.TeclaDirectaRepetida(int.Parse(fcInsert.listFields[posDirectKey].value.ToString()));
                                            lstTecladirecta.Add(td);
                                        }
                                    }
                                    else if (directKeyMode == 2 && posDirectKey >= 0 && posIdArticulo >= 0)
                                    {
                                        // Mode 2 also needs the IdSeccion position, because keys
                                        // only count as repeated within the same section.
                                        if (posIdSeccion < 0)
                                        {
                                            for (int ii = 0; ii < fcInsert.listFields.Length; ii++)
                                            {
                                                if (fcInsert.listFields[ii].name.Equals("IdSeccion"))
                                                    posIdSeccion = ii;
                                            }
                                        }


                                        if (fcInsert.listFields[posDirectKey].value != null)
                                        {
                                            for (int j = 0; j < lstTecladirecta.Count && !"".Equals(fcInsert.listFields[posDirectKey].value.ToString()); j++)
                                            {
                                                // A match needs the same section and the same key.
                                                // The loop does not stop at a match, so a key
                                                // appearing three times in one section gives one
                                                // repeat for the second row and two for the third.
                                                if (fcInsert.listFields[posDirectKey].value != null && (Convert.ToInt32(fcInsert.listFields[posIdSeccion].value.ToString())) == lstTecladirecta[j].IdSeccion && Convert.ToInt32(fcInsert.listFields[posDirectKey].value.ToString()) == lstTecladirecta[j].TeclaDirecta)
                                                {
                                                    int teclaDirecta = int.Parse(fcInsert.listFields[posDirectKey].value.ToString());
                                                    int idArticuloNuevo = int.Parse(fcInsert.listFields[posIdArticulo].value.ToString());
                                                    int idSeccionNueva = int.Parse(fcInsert.listFields[posIdSeccion].value.ToString());
                                                    GeneralIntegration.FileConfig.TeclaDirectaRepetida tdRepetida = new GeneralIntegration.FileConfig.TeclaDirectaRepetida(idArticuloNuevo, idSeccionNueva, teclaDirecta);

                                                    lstTecladirectaRepetidas.Add(tdRepetida);

                                                }

                                            }
                                            int teclaDirectaSeccion = int.Parse(fcInsert.listFields[posDirectKey].value.ToString());
                                            // The seen entry stores the section and the key;
                                            // repeat entries also carry IdArticulo.
                                            GeneralIntegration.FileConfig.TeclaDirectaRepetida td = new GeneralIntegration.FileConfig.TeclaDirectaRepetida(int.Parse(fcInsert.listFields[posIdSeccion].value.ToString()), teclaDirectaSeccion);
                                            lstTecladirecta.Add(td);
                                        }


                                    }
                                }

                                //Si hay operaciones, guardar en la lista correspondiente
                                if (hayOperacion)
                                {
                                    // Operation 'B' gets no image. 'A' and 'M' queue an AutoImagen
                                    // with that code, and other operation values queue none. The
                                    // path is the destination folder, a backslash, the article id
                                    // and the configured extension. Example: D:\img, id 42 and png
                                    // give D:\img\42.png.
                                    if (!"'B'".Equals(nombreColumna) & hayAutoImagen)
                                    {
                                        string destinationPath = System.Configuration.ConfigurationManager.AppSettings["BMP_DESTINATION_PATH"].ToString();

                                        if (!destinationPath.EndsWith("\\"))
                                        {
                                            destinationPath += "\\";
                                        }
                                        destinationPath += idArticulo + "." + System.Configuration.ConfigurationManager.AppSettings["BMP_AUTOASIGN_EXTENSION"].ToString();

                                        if ("'A'".Equals(nombreColumna))
                                        {
                                            GeneralIntegration.FileConfig.AutoImagen autoImagen = new GeneralIntegration.FileConfig.AutoImagen(idArticulo, destinationPath, "A");
                                            lstAutoImagenes.Add(autoImagen);
                                        }
                                        if ("'M'".Equals(nombreColumna))
                                        {
                                            GeneralIntegration.FileConfig.AutoImagen autoImagen = new GeneralIntegration.FileConfig.AutoImagen(idArticulo, destinationPath, "M");
                                            lstAutoImagenes.Add(autoImagen);
                                        }
                                    }
                                }
                                else if (hayAutoImagen)
                                {
                                    // Without an Operacion field every row with auto images
                                    // enabled queues an image with code "A", built with the same
                                    // path rule.
                                    string destinationPath = System.Configuration.ConfigurationManager.AppSettings["BMP_DESTINATION_PATH"].ToString();

                                    if (!destinationPath.EndsWith("\\"))
                                    {
                                        destinationPath += "\\";
                                    }
                                    destinationPath += idArticulo + "." + System.Configuration.ConfigurationManager.AppSettings["BMP_AUTOASIGN_EXTENSION"].ToString();
                                    GeneralIntegration.FileConfig.AutoImagen autoImagen = new GeneralIntegration.FileConfig.AutoImagen(idArticulo, destinationPath, "A");
                                    lstAutoImagenes.Add(autoImagen);
                                }

                                // Defaults for columns missing from the file are appended in a
                                // fixed order after the file fields. That order is IdTipo 1,
                                // PrecioConIVA 0, the special client's logo path, two constant 1s,
                                // the text flags, operation 'A', then 'rgi' and
                                // CURRENT_TIMESTAMP().
                                if (!hayIdTipo) // valores por defecto si no hay los campos
                                {
                                    valuesInsert += "1, ";
                                }

                                if (!hayPrecioConIVA)
                                {
                                    valuesInsert += "0, ";
                                }

                                if (!hayLogoPantalla)
                                {
                                    if (FrmMain.CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.ZALRENO)
                                    {
                                        // The special client gets a default logo:
                                        // RUTA_DESTINO_BMP, a backslash, the id padded to five
                                        // digits and ".bmp", with backslashes doubled for the SQL
                                        // literal. Example: id 42 gives ...\00042.bmp. Other
                                        // clients add nothing here.
                                        string rutaBmpDestino = "'" + FrmMain.RUTA_DESTINO_BMP + "\\" + idArticulo.ToString("D5") + ".bmp', "; //imagenPorDefecto
                                        valuesInsert += rutaBmpDestino.Replace("\\", "\\\\");
                                    }
                                    
                                }

                                // <--------siempre envia-------->
                                valuesInsert += "1, 1, "; // Pto=1, Mp=1

                                // A single 1 is added no matter how many of Texto1 to Texto5 the
                                // file carries.
                                if (hayTextos)
                                {
                                    valuesInsert += "1, ";
                                }
                                if (hayTextoLibre)
                                {
                                    valuesInsert += "1, ";
                                }
                                if (!hayOperacion)
                                {
                                    valuesInsert += "'A', ";
                                }

                                // Closes the tuple; every tuple ends with ", ", the last one
                                // included.
                                valuesInsert += "'rgi', CURRENT_TIMESTAMP()), ";
                               
                                // A row without IdArticulo records nothing and its tuple is
                                // dropped. The decrement in the else branch cancels the increment
                                // below so it does not count toward the batch.
                                if (idArticulo != int.MinValue)
                                {
                                    // For the special client with an expand file, the row only
                                    // updates its direct key and is counted in marcaVip; no tuple
                                    // or follow-up data is recorded.
                                    if (FrmMain.CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.ZALRENO && ((GeneralIntegration.FileConfig)rows[k]["LstInsert"]).typeFile == GeneralIntegration.FileConfig.TypeDataFile.expand)
                                    {
                                        ActualizarTeclaDirectaZalreno(conexion, transaccion, pantallaVip, idArticulo, idTeclaDirecta, ((GeneralIntegration.FileConfig)rows[k]["LstInsert"]).typeFile);
                                        marcaVip++;
                                    }
                                    else
                                    {

                                        GuardarIdArticulo(idArticulo, idSeccion, PVP);
                                        // The shared lists are changed under their own locks and
                                        // hold no duplicates; int.MinValue ids are never added.
                                        lock (lstSecciones)
                                        {
                                            if (idSeccion != Int32.MinValue && !lstSecciones.Contains(idSeccion))
                                                lstSecciones.Add(idSeccion);
                                        }

                                        lock (lstFamilias)
                                        {
                                            if (idFamilia != Int32.MinValue && !lstFamilias.Contains(idFamilia))
                                                lstFamilias.Add(idFamilia);
                                        }

                                        // Only the first EAN for an id is kept; later rows for the
                                        // same id do not replace it.
                                        lock (eanscannerArticulos)
                                        {
                                            //Asignaciones de EANScanner. Si no existe, lo añadimos.
                                            if (hayEanscanner && eanscannerArticulos[idArticulo] == null)
                                            {
                                                eanscannerArticulos.Add(idArticulo, sEanscanner);
                                            }
                                        }
                                        
                                        // Filled only for the special client, and only when its
                                        // direct key was 0.
                                        lock (lstArticulosQuitarVip)
                                        {
                                            //Construimos la lista de articulos a quitar de pantalla VIP
                                            if (pantallaVip && FrmMain.CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.ZALRENO && !lstArticulosQuitarVip.Contains(idArticulo))
                                                lstArticulosQuitarVip.Add(idArticulo);
                                        }

                                        // When price and both dates are all "NULL", an offer with
                                        // code "B", old price 0 and unparsed dates is queued.
                                        // Otherwise an "A" offer needs an old price, PVP, both
                                        // dates parsed and an end date later than now. Anything
                                        // else queues no offer.
                                        if (esPrecioDescuentoNulo && esFechaInicioNula && esFechaFinNula)
                                        {
                                            GeneralIntegration.FileConfig.Oferta oferta = new GeneralIntegration.FileConfig.Oferta(idArticulo, descripcion, PVP, 0, fechaInicio, fechaFin, "B");
                                            lstOfertas.Add(oferta);
                                        }
                                        else if (precioAntiguo != -1 && PVP != -1 && fechaInicio != DateTime.MinValue && fechaFin != DateTime.MinValue && fechaFin > DateTime.Now)
                                        {
                                            // A start date after the end date is reported with the
                                            // translated message, "*" replaced by the id, and no
                                            // offer is queued.
                                            if (fechaInicio <= fechaFin)
                                            {
                                                lock (lstOfertas)
                                                {
                                                    GeneralIntegration.FileConfig.Oferta oferta = new GeneralIntegration.FileConfig.Oferta(idArticulo, descripcion, PVP, precioAntiguo, fechaInicio, fechaFin, "A");
                                                    lstOfertas.Add(oferta);
                                                    actualizadoOfertasCaducadas = true;
                                                }
                                            }
                                            else
                                            {
                                                CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("FechaInicioMayorFechaFin").Replace("*", idArticulo.ToString()));
                                            }
                                        }


                                        // Only rows that reach this branch contribute a tuple to
                                        // the batch.
                                        sbInsert.Append(valuesInsert);

                                        //query muy larga, hay que hacer un insert... y reanudar el insert con otros 500 registros
                                        if (numeroArticulos == 500)
                                        {
                                            // At 500 tuples the batch is completed with
                                            // InsertarOnDuplicateArticulo in mode "M" and
                                            // executed. A new header is started only if rows
                                            // remain, and the counter is reset so the increment
                                            // below makes it 1. Example: 1200 rows execute after
                                            // 500 and 1000, and the last 200 run after the loop.
                                            InsertarOnDuplicateArticulo(sbInsert, ((GeneralIntegration.FileConfig)rows[0]["LstInsert"]), "M", false, false);

                                            IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbInsert.ToString());
                                            comando.Transaction = transaccion;
                                            comando.ExecuteNonQuery();

                                            sbInsert = new System.Text.StringBuilder();

                                            if (k < rows.Length - 1)
                                            {
                                                InsertarCabeceraArticulo(sbInsert, ((GeneralIntegration.FileConfig)rows[0]["LstInsert"]));
                                            }
                                            numeroArticulos = 0;
                                        }
                                        // Shows the article currently being imported on the form.
                                        form.RegArticulo = idArticulo + " - " + descripcion;

                                    }
                                    // Lets the UI process events once per stored row, which is
                                    // also how FrmMain.CerrarAplicacion can change during the
                                    // import.
                                    System.Windows.Forms.Application.DoEvents();
                                    System.Threading.Thread.Sleep(1);

                                }
                                else
                                {
                                    numeroArticulos--;
                                }
                                // Checked after every row; a close request aborts the import
                                // through the outer catch with the userClosed message.
                                if (FrmMain.CerrarAplicacion)
                                {
                                    throw new Exception(CommonClasses.LogApl.userClosed);
                                }

                                numeroArticulos++;


                            } //fin iteraciones con la misma query

                            // Runs the last partial batch when articles were recorded and the
                            // batch holds at least one tuple, since the counter starts at 1.
                            // Example: 1200 rows leave 201, so the batch is completed and
                            // executed. With exactly 1000 rows the counter is back at 1 and
                            // nothing more runs.
                            if (lstArticulos.Count > 0 && numeroArticulos > 1)
                            {
                                if (rows.Length%500 != 0)
                                {
                                    InsertarOnDuplicateArticulo(sbInsert, ((GeneralIntegration.FileConfig)rows[0]["LstInsert"]), "M", false, false);
                                }
                                IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbInsert.ToString());
                                comando.Transaction = transaccion;
                                comando.ExecuteNonQuery();
                            }

                        }
                    }

                    // Follow-up steps in order: associations (normal or special client), EAN
                    // codes, VIP removal for the special client, sections, and families. Then
                    // expired offers are deleted, only if an "A" offer was queued, followed by
                    // offers, auto images (when enabled and queued) and template regeneration
                    // orders.
                    if (lstArticulos.Count > 0)
                    {
                        if (FrmMain.CLIENTE_ACTUAL != CommonClasses.Globales.Cliente.ZALRENO)
                        {
                            AsociarArticulos(conexion, transaccion, form, existeAsociacionSecciones);
                        }
                        else
                        {
                            AsociarArticulosZalreno(conexion, transaccion, form);
                        }
                        InsertarEANScanner(conexion, transaccion);
                        if (FrmMain.CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.ZALRENO)
                        {
                            DesasociarArticulosVip(conexion, transaccion);
                        }
                        InsertarSecciones(conexion, transaccion, form);
                        InsertarFamilias(conexion, transaccion, form);
                        if (actualizadoOfertasCaducadas)
                        {
                            EliminarOfertasCaducadas(conexion, transaccion, form);
                        }
                        InsertarOfertas(conexion, transaccion,form);
                        if (hayAutoImagen && lstAutoImagenes.Count > 0)
                        {
                            InsertarAutoAsignacionImagen(conexion, transaccion,form);
                        }

                        InsertarOrdenesRegenerarPlantillas(conexion, transaccion);

                    }
                    else if (FrmMain.CLIENTE_ACTUAL == CommonClasses.Globales.Cliente.ZALRENO)
                    {
                        //Han llegado registros solo con la marca VIP. Se tiene que actualizar igualmente.
                        DesasociarArticulosVip(conexion, transaccion);
                        // When no article was recorded, the special client still applies the VIP
                        // update and reports how many direct keys were handled, with "*" replaced
                        // by marcaVip.
                        CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("TeclasDirectasActualizadas").Replace("*", marcaVip.ToString()));
                        CommonClasses.LogApl.GuardaLog("(RGI-I) Teclas directas actualizadas: " + marcaVip.ToString());
                    }
                    
                    // Reported and logged even when no article was inserted; the count comes from
                    // lstArticulos.
                    CommonClasses.Report.AddLineaReport(CommonClasses.AccesoMensajes.ObtenerTraduccion("ArticulosInsertados").Replace("*", lstArticulos.Count.ToString()));
                    CommonClasses.LogApl.GuardaLog("(RGI-I) Articulos insertados: " + lstArticulos.Count.ToString());
                }
                // Also reached when there were no insert lines, so a run with only deletions
                // counts as successful.
                importacionArticulosCorrecta = true;

            }
            catch (Exception ex)
            {
                // Any failure, including a user close, empties listaBalanzasEnviarModificaciones
                // under its lock before the exception is rethrown to the caller.
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }
            	throw ex;
            }
        }
        
         
        #endregion
        
        #endregion
        
    }
}
