/*
 * Imports data files line by line into the design set held in ficheroDiseniosImportacion, then
 * moves each handled file to a processed or error folder. ExisteFicheroDatos only checks whether a
 * source has a file; the source can be a plain path, a folder with a name pattern or an FTP site.
 * ExisteFichero_DescargaFtp resolves the same kind of source to one local path, downloading FTP
 * files first. LeerFicheroArtTormelia clears the shared error list, warning list and modified
 * flags, reads the file as Excel, XML or text, hands each line to the line handlers and then shows
 * the collected errors. RegistrarFicheroImportacionCiclo and RenombrarFichero share
 * dtImportacionesCiclo, so a file used by several imports in one cycle stays in place until the
 * cycle is complete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using CommonClasses;
using UpgradeDB;
using BackupConfig;
using System.Security.Principal;
using System.Windows.Forms.VisualStyles;


namespace RGI
{
    public partial class FrmMain : Form
    {
        #region ChequearRespuestaNutricional
        /// <summary>
        /// Checks each nutritional text row and warns when ValidateTextNutritional reports a
        /// problem. Respuesta1 and Respuesta2 are joined with "|", and the text that follows the
        /// Respuesta1 part is written back into the line field named by PosRespuesta2. Rows whose
        /// IdTexto is missing, not numeric or not positive are skipped, because a failed TryParse
        /// leaves 0. An empty table does nothing.
        /// </summary>
        private void ChequearRespuestaNutricional(DataTable dtTextosNutricionales, GeneralIntegration.FileConfig dLinea, int numlinea, string fileName)
        {
            if (dtTextosNutricionales.Rows.Count > 0)
            {
                int idTexto;
                string textoIncluir, textoIncluirOriginal;
                string resultadoTexto, textoOriginal;
                string textoExceso;
                int posRespuesta, maxCaracteres;
                string avisoTexto;

                foreach (DataRow rw in dtTextosNutricionales.Rows)
                {
                    int.TryParse(Convert.ToString(rw["IdTexto"]), out idTexto);
                    if (idTexto > 0)
                    {
                        textoIncluirOriginal = Convert.ToString(rw["Respuesta1"]);
                        // The "|" separator is added only when Respuesta1 has text. With an empty
                        // Respuesta1 the prefix length is 0, so the whole validated text goes into
                        // the field.
                        if (!string.IsNullOrEmpty(textoIncluirOriginal)) textoIncluirOriginal += "|";
                        textoOriginal = textoIncluirOriginal + Convert.ToString(rw["Respuesta2"]);
                        resultadoTexto = textoOriginal; // quitar excesos. No en realidad pq no hay bloques
                        // The text is passed by ref, so afterwards resultadoTexto holds whatever
                        // the validator left in it. Only a non-empty return value counts as a
                        // warning; otherwise the line field is not touched.
                        avisoTexto = GeneralIntegration.Article.ValidateTextNutritional(ref resultadoTexto, idTexto, 2);
                        if (!string.IsNullOrEmpty(avisoTexto))
                        {
                            int.TryParse(Convert.ToString(rw["PosRespuesta2"]), out posRespuesta);
                            if (posRespuesta >= 0)
                            {
                                textoExceso = string.Empty;
                                // Example: Respuesta1 "ABC" and Respuesta2 "DEFG" give the prefix
                                // "ABC|" (length 4) and the text "ABC|DEFG". If validation leaves
                                // "ABC|DE", the field gets "'DE'". If the validated text is 4
                                // characters or shorter, the field gets "''".
                                if (resultadoTexto.Length > textoIncluirOriginal.Length)
                                {
                                    textoExceso = resultadoTexto.Substring(textoIncluirOriginal.Length);
                                }
                                dLinea.listFields[posRespuesta].value = "'" + textoExceso + "'";

                                // advertir
                                AvisarNutricional_TextoNutricionalArticulo(dLinea, numlinea, fileName, avisoTexto, idTexto, Convert.ToString(textoOriginal));
                            }
                        }
                        resultadoTexto = resultadoTexto.Replace("|", Convert.ToString(GeneralIntegration.FileConfig.CHAR_SEPARADOR));
                    }
                }
            }
        }
        /// <summary>
        /// Builds one warning and appends it to the shared lstWarning list, which
        /// LeerFicheroArtTormelia recreates and MostrarLineasError later shows. The warning keeps
        /// the full text from before validation, and its name is "TextoNutricional" followed by the
        /// text id, for example "TextoNutricional3".
        /// </summary>
        private void AvisarNutricional_TextoNutricionalArticulo(GeneralIntegration.FileConfig dLinea, int numlinea, string fileName, string textoAviso, int idTexto, string textoOriginal)
        {
            GeneralIntegration.FileWarning warning = new GeneralIntegration.FileWarning();
            warning.line = dLinea.DevuelveLineaFichero(numlinea, fileName);
            warning.name = "TextoNutricional" + idTexto.ToString();
            warning.value = textoOriginal;
            warning.descriptionWarning = textoAviso;
            ficheroDiseniosImportacion.lstWarning.Add(warning);
        }
        #endregion

        #region SetModificadosArticulo
        /// <summary>
        /// Turns on the design set's modified flags according to which field names the line holds.
        /// Flags are only ever set to true here; they are reset to false when a new file starts
        /// being read. A null field list leaves every flag as it is.
        /// </summary>
        private void SetModificadosArticulo(GeneralIntegration.FileConfig dLinea)
        {
            if (dLinea.listFields != null)
            {
                foreach (GeneralIntegration.FileConfig.Field fieldInfo in dLinea.listFields)
                {                    
                    // When esFicheroTalretia is set, fields whose notInsert is non-null are
                    // ignored, so they raise no flag. Otherwise every field is checked.
                    if (!esFicheroTalretia || (esFicheroTalretia && fieldInfo.notInsert == null))
                    {
                        if ("EANScanner".Equals(fieldInfo.name) || "EANScannerParte1".Equals(fieldInfo.name) || "EANScannerParte2".Equals(fieldInfo.name))
                        {
                            ficheroDiseniosImportacion.SetModificadoEANScanner(true);
                        }
                        // Exact names only, so only Texto1 to Texto20 match. A name such as
                        // "Texto21" raises no flag.
                        if ("Texto1".Equals(fieldInfo.name) || "Texto2".Equals(fieldInfo.name) || "Texto3".Equals(fieldInfo.name) || "Texto4".Equals(fieldInfo.name) || "Texto5".Equals(fieldInfo.name) || "Texto6".Equals(fieldInfo.name) || "Texto7".Equals(fieldInfo.name) || "Texto8".Equals(fieldInfo.name) || "Texto9".Equals(fieldInfo.name) || "Texto10".Equals(fieldInfo.name) || "Texto11".Equals(fieldInfo.name) || "Texto12".Equals(fieldInfo.name) || "Texto13".Equals(fieldInfo.name) || "Texto14".Equals(fieldInfo.name) || "Texto15".Equals(fieldInfo.name) || "Texto16".Equals(fieldInfo.name) || "Texto17".Equals(fieldInfo.name) || "Texto18".Equals(fieldInfo.name) || "Texto19".Equals(fieldInfo.name) || "Texto20".Equals(fieldInfo.name))
                        {
                            ficheroDiseniosImportacion.SetModificadoTextos(true);
                        }
                        if ("TextoLibre".Equals(fieldInfo.name))
                        {
                            ficheroDiseniosImportacion.SetModificadoTextoG(true);
                        }
                        // This check uses Contains, not equality, so any name that includes
                        // "TextoNutricional" anywhere, such as "TextoNutricional12", sets the
                        // nutritional flag.
                        if (fieldInfo.name.Contains("TextoNutricional"))
                        {
                            ficheroDiseniosImportacion.SetModificadoNutricionales(true);
                        }
                    }
                }
            }
        }
        #endregion

        #region RegistrarFicheroImportacionCiclo
        /// <summary>
        /// Records which file each import used in the current cycle and returns true when an import
        /// meets its own file again. Example: import A reads x.txt and the row (A, x.txt) is
        /// stored. Import B then reads x.txt; B has no row and the file is already listed, so
        /// nothing is added. When A comes round again its row is found, deleted and true is
        /// returned. After that the file is no longer listed, and RenombrarFichero will move it.
        /// </summary>
        private bool RegistrarFicheroImportacionCiclo(GeneralIntegration.FileConfig.TypeDataFile tipoFichero, string nombreImportacionActual, string ficheroAuxiliar)
        {
            bool yaProcesado = false;
            // With the flag off or no table, nothing is tracked and the result is always false.
            if (ejecutarTodasImportacionesAntesBorrarFichero && dtImportacionesCiclo != null)
            {
                if (tipoFichero == GeneralIntegration.FileConfig.TypeDataFile.INGREDIENTS || tipoFichero == GeneralIntegration.FileConfig.TypeDataFile.TEMPLATES || tipoFichero == GeneralIntegration.FileConfig.TypeDataFile.Composition ||
                    tipoFichero == GeneralIntegration.FileConfig.TypeDataFile.CustomerOrders ||
                    tipoFichero == GeneralIntegration.FileConfig.TypeDataFile.Other)
                {
                    // These file types end the cycle tracking instead of joining it, and the
                    // method returns false for them.
                    SiCicloEliminarImportacionesPendientes();
                }
                else
                {
                    DataRow[] rows;
                    // Single quotes are doubled because a DataTable.Select filter wraps string
                    // values in quotes.
                    rows = dtImportacionesCiclo.Select("NombreImportacion='" + nombreImportacionActual.Replace("'", "''") + "'");
                    if (rows.Length == 0)
                    {
                        // A file already claimed by another import is not added a second time, so
                        // each file is listed at most once.
                        if (dtImportacionesCiclo.Select("FicheroImportacion='" + ficheroAuxiliar.ToLower().Replace("'", "''") + "'").Length == 0)
                        {
                            DataRow newRow = dtImportacionesCiclo.NewRow();
                            newRow["NombreImportacion"] = nombreImportacionActual;
                            newRow["FicheroImportacion"] = ficheroAuxiliar.ToLower();
                            dtImportacionesCiclo.Rows.Add(newRow);
                        }
                    }
                    else
                    {
                        foreach (DataRow row in rows)
                        {
                            // File names are stored in lowercase, so this comparison ignores case
                            // in the original path.
                            if (Convert.ToString(row["FicheroImportacion"]) == ficheroAuxiliar.ToLower())
                            {
                                yaProcesado = true;
                                // By default DataTable.Select skips rows in the Deleted state, so
                                // this file stops blocking the move straight away.
                                row.Delete();
                                break;
                            }
                        }
                        if (!yaProcesado)
                        {
                            if (dtImportacionesCiclo.Select("FicheroImportacion='" + ficheroAuxiliar.ToLower().Replace("'", "''") + "'").Length == 0)
                            {
                                DataRow newRow = dtImportacionesCiclo.NewRow();
                                newRow["NombreImportacion"] = nombreImportacionActual;
                                newRow["FicheroImportacion"] = ficheroAuxiliar.ToLower();
                                dtImportacionesCiclo.Rows.Add(newRow);
                            }
                        }
                    }
                }
            }
            return yaProcesado;
        }
        #endregion

        #region MoverImagenError
        /// <summary>
        /// Moves a file that failed into the error folder given by ObtenerErrorProcessedFile,
        /// creating that folder when needed. The read-only attribute is cleared first so the Delete
        /// after the copy can succeed. The copy overwrites any file of the same name already there.
        /// Errors are only logged: if the copy fails the source stays where it was, and if only the
        /// delete fails, both files remain.
        /// </summary>
        private void MoverImagenError(string fileName, GeneralIntegration.FileConfig dl)
        {
            string nombreProc = dl.ObtenerErrorProcessedFile(fileName, sWorkingPath);
            string nombreProc1 = Path.GetDirectoryName(nombreProc);
            FileInfo fileProc = new FileInfo(fileName);
            if (fileProc.Exists)
            {
                if (fileProc.IsReadOnly)
                {
                    fileProc.IsReadOnly = false;
                }
                DirectoryInfo dir = new DirectoryInfo(nombreProc1);
                if (!dir.Exists)
                {
                    dir.Create();
                }
                try
                {
                    if (fileProc.Exists)
                    {
                        fileProc.CopyTo(nombreProc, true);
                        fileProc.Delete();
                    }
                }
                catch (Exception exc)
                {
                    CommonClasses.LogApl.GuardaLog(exc.Message);
                }
            }
        }
        #endregion

        #region RenombrarFichero
        /// <summary>
        /// Moves a processed file into the folder given by ObtenerProcessedFile, using the same
        /// copy, overwrite and delete steps as MoverImagenError. Nothing happens while the
        /// lowercased file name is still listed in dtImportacionesCiclo, that is, while other
        /// imports in the cycle still need the file. Once a move is attempted, old files in the
        /// target folder are cleaned up even when the source file no longer exists.
        /// </summary>
        private void RenombrarFichero(string fileName, GeneralIntegration.FileConfig dl)
        {
            bool moverFichero = true;
            if (ejecutarTodasImportacionesAntesBorrarFichero && dtImportacionesCiclo != null && dtImportacionesCiclo.Rows.Count > 0)
            {
                if (dtImportacionesCiclo.Select("FicheroImportacion='" + fileName.ToLower().Replace("'", "''") + "'").Length != 0)
                {
                    moverFichero = false;
                }
            }

            if (moverFichero)
            {
                string nombreProc = dl.ObtenerProcessedFile(fileName, sWorkingPath);
                string nombreProc1 = Path.GetDirectoryName(nombreProc);
                FileInfo fileProc = new FileInfo(fileName);

                if (fileProc.Exists)
                {
                    if (fileProc.IsReadOnly)
                    {
                        fileProc.IsReadOnly = false;
                    }
                    DirectoryInfo dir = new DirectoryInfo(nombreProc1);
                    if (!dir.Exists)
                    {
                        dir.Create();
                    }
                    try
                    {
                        if (fileProc.Exists)
                        {
                            fileProc.CopyTo(nombreProc, true);
                            fileProc.Delete();
                        }
                    }
                    catch (Exception exc)
                    {
                        CommonClasses.LogApl.GuardaLog(exc.Message);
                    }
                }
                BorrarFicherosProcesadosAntiguos(nombreProc1);
                // For one client value, sibling folders are cleaned too. A folder whose name
                // contains "procesados", in any case, also gets its "NoProcesados" counterpart
                // cleaned. For an "entrada" path the last folder level is dropped and ENTRADA, in any
                // case, is replaced by SALIDA, so "C:\ENTRADA\Procesados" becomes "C:\SALIDA".
                if (CLIENTE_ACTUAL == Globales.Cliente.Evnoria)
                {
                    if (nombreProc1.ToLower().Contains("procesados"))
                    {
                        BorrarFicherosProcesadosAntiguos(System.Text.RegularExpressions.Regex.Replace(nombreProc1, "Procesados", "NoProcesados", System.Text.RegularExpressions.RegexOptions.IgnoreCase));
                    }
                    if (nombreProc1.ToLower().Contains("entrada"))
                    {
                        BorrarFicherosProcesadosAntiguos(System.Text.RegularExpressions.Regex.Replace(nombreProc1.Substring(0, nombreProc1.LastIndexOf("\\")), "ENTRADA", "SALIDA", System.Text.RegularExpressions.RegexOptions.IgnoreCase));
                    }
                }
            }
        }
        #endregion

        #region Métodos de FormEvents
        /// <summary>
        /// Keeps a single report window and creates it only when first needed. Later calls reuse
        /// the same window and show the report at SPathReport again.
        /// </summary>
        private void MostrarVentanaReport()
        {
            if (frmReporte == null)
            {
                frmReporte = new FrmReport();
            }
            frmReporte.MostrarReport(CommonClasses.Report.SPathReport);
        }
        #endregion

        #region Métodos de Ficheros
        /// <summary>
        /// Returns the local path of the file to import, or an empty string when there is none. An
        /// FTP source is downloaded and then deleted on the server. For a local source, a pattern
        /// from ObtenerFicheroRegular is looked for in the folder part of pathFileXml; with no
        /// pattern, pathFileXml itself is used. The result can still be emptied by the checks at
        /// the end for the file type.
        /// </summary>
        private string ExisteFichero_DescargaFtp(string pathFileXml, GeneralIntegration.FileConfig.TypeDataFile tipoFichero, string fileRegular)
        {
            string fileRegularAux = GeneralIntegration.FuncionesComunes.ObtenerFicheroRegular(pathFileXml, fileRegular);
            string fileRegularAuxLocal = string.Empty;

            if (pathFileXml.StartsWith("ftp://"))
            {
                // Starts a background check of all FTP sites. Nothing waits for it, so it runs
                // alongside the download below.
                new Thread(() =>
                {
                    TestearFtpsActivos();
                }).Start();

                Ftp ftp = new Ftp();
                ftp.IniciarSitioFtp(pathFileXml);
                // No configured row for this path means the FTP branch returns an empty string.
                DataRow rowFtp = ObtenerLineaSitioFtp(dtSitiosFtpImport, pathFileXml);
                if (rowFtp != null)
                {
                    int idCarpetaLocal = 0;
                    int.TryParse(Convert.ToString(rowFtp["IdCarpetaLocal"]), out idCarpetaLocal);
                    ftp.IdCarpetaLocal = idCarpetaLocal;
                    int idFtp = 0;
                    int.TryParse(Convert.ToString(rowFtp["IdFtp"]), out idFtp);
                    ftp.IdFtp = idFtp;
                    // The site is used only when it has a positive id and TesteaFtpActivo returns
                    // 1.
                    if (ftp.IdFtp > 0 && TesteaFtpActivo(ftp.IdFtp, true) == 1)
                    {
                        if (ftp.ExisteFicheroFtp(ftp.FileFtp, CLIENTE_ACTUAL))
                        {
                            ftp.NombreFtp = Convert.ToString(rowFtp["NombreFtp"]);
                            try
                            {
                                cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("LeyendoFicheroFtp"));
                                fileRegularAuxLocal = ftp.ObtenerFicheroFtp(true, false, tipoFichero, CLIENTE_ACTUAL);
                                cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("LeidoFicheroFtp"));
                            }
                            catch (Exception exc)
                            {
                                cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("ErrorLeyendoFicheroFtp"));
                                // Only a connection failure marks the site inactive. Any other
                                // error just leaves the result empty, so the remote file is kept.
                                if (exc.Message.Equals(CommonClasses.LogApl.connectFailure))
                                {
                                    SetSitioFtpNoActivo(ftp.IdFtp, ftp.NombreFtp, true);
                                }
                            }
                            // The remote file is deleted only after a local path came back, so a
                            // failed download leaves it on the server for a later try.
                            if (!string.IsNullOrEmpty(fileRegularAuxLocal))
                            {
                                ftp.EliminarFicheroFtp();
                            }
                        }
                    }
                }
                // Keeps the form responsive and briefly yields the thread after the FTP work.
                Application.DoEvents();
                Thread.Sleep(1);
            }
            else if (!string.IsNullOrEmpty(fileRegularAux.Trim()))
            {
                // Splits pathFileXml at its last backslash. Example: "C:\in\art.txt" with the
                // pattern "ART*.TXT" searches the folder "C:\in", while a pattern with no wildcard
                // is joined to "C:\in\".
                int indice = pathFileXml.LastIndexOf("\\");
                if (fileRegularAux.Contains("*"))
                {
                    string auxPath = pathFileXml.Substring(0, indice);
                    if (Directory.Exists(auxPath))
                    {
                        string[] fileArray = Directory.GetFiles(auxPath, fileRegularAux);
                        if (fileArray.Length > 0)
                        {
                            // When several files match, the first one Directory.GetFiles returns
                            // is taken; that order is not guaranteed.
                            fileRegularAuxLocal = Convert.ToString(fileArray[0]);
                        }
                    }
                }
                else
                {
                    string auxPathFile = pathFileXml.Substring(0, (indice + 1)) + fileRegularAux;
                    if (File.Exists(auxPathFile))
                    {
                        fileRegularAuxLocal = auxPathFile;
                    }
                }
            }
            else if (File.Exists(pathFileXml))
            {
                fileRegularAuxLocal = pathFileXml;
            }

            if (fileRegularAuxLocal != string.Empty)
            {
                // An image file with an extension that EsImagenExtensioValida rejects is dropped,
                // which makes the method return empty.
                if (tipoFichero == GeneralIntegration.FileConfig.TypeDataFile.ImagesES)
                {
                    if (!EsImagenExtensioValida(fileRegularAuxLocal))
                    {
                        fileRegularAuxLocal = string.Empty;
                    }
                }
                else if (tipoFichero == GeneralIntegration.FileConfig.TypeDataFile.DFViewer && CLIENTE_ACTUAL == Globales.Cliente.ZALRENO)
                {
                    if (CLIENTE_ACTUAL != Globales.Cliente.ZALRENO ||
                        Path.GetFileName(fileRegularAuxLocal).ToUpper() == "ZALRENO.TXT")
                    {
                        fileRegularAuxLocal = string.Empty;
                    }
                }
            }
            return fileRegularAuxLocal;
        }

        /// <summary>
        /// Reports whether a data file is present, resolving the source the same way as
        /// ExisteFichero_DescargaFtp but without downloading, deleting or changing any state. For
        /// FTP it also requires the site to be active and the remote file to exist.
        /// </summary>
        private bool ExisteFicheroDatos(string pathFileXml, GeneralIntegration.FileConfig.TypeDataFile tipoFichero, string fileRegular)
        {
            bool exists = false;
            string fileRegularAux = GeneralIntegration.FuncionesComunes.ObtenerFicheroRegular(pathFileXml, fileRegular);

            if (pathFileXml.StartsWith("ftp://"))
            {
                Ftp ftp = new Ftp();
                ftp.IniciarSitioFtp(pathFileXml);
                DataRow rowFtp = ObtenerLineaSitioFtp(dtSitiosFtpImport, pathFileXml);
                if (rowFtp != null)
                {
                    int idCarpetaLocal = 0;
                    int.TryParse(Convert.ToString(rowFtp["IdCarpetaLocal"]), out idCarpetaLocal);
                    ftp.IdCarpetaLocal = idCarpetaLocal;
                    int idFtp = 0;
                    int.TryParse(Convert.ToString(rowFtp["IdFtp"]), out idFtp);
                    ftp.IdFtp = idFtp;
                    if (ftp.IdFtp > 0 && TesteaFtpActivo(ftp.IdFtp, true) == 1)
                    {
                        if (ftp.ExisteFicheroFtp(ftp.FileFtp, CLIENTE_ACTUAL))
                        {
                            exists = true;
                        }
                    }
                }
                Application.DoEvents();
                Thread.Sleep(1);
            }
            else if (!string.IsNullOrEmpty(fileRegularAux.Trim()))
            {
                int indice = pathFileXml.LastIndexOf("\\");
                if (fileRegularAux.Contains("*"))
                {
                    string auxPath = pathFileXml.Substring(0, indice);
                    if (Directory.Exists(auxPath))
                    {
                        string[] fileArray = Directory.GetFiles(auxPath, fileRegularAux);
                        if (fileArray.Length > 0)
                            exists = true;
                    }
                    else
                    {
                        exists = false;
                    }
                }
                else
                {
                    string auxPath = pathFileXml.Substring(0, (indice + 1)) + fileRegularAux;

                    if (File.Exists(auxPath))
                    {
                        exists = true;
                    }
                }
            }
            else
            {
                // For image file types with no pattern, pathFileXml is taken as a folder, and any
                // .jpg file in it counts as a file.
                if (EsFicheroImagen(tipoFichero))
                {

                    string[] filesPath = Directory.GetFiles(pathFileXml, "*.jpg");
                    if (filesPath.Length > 0)
                    {
                        exists = true;
                    }
                }
                else if (File.Exists(pathFileXml))
                {
                    exists = true;
                }
            }
            return exists;
        }

        /// <summary>
        /// Decides whether a '#'-separated file holds only ingredient lines or only tare lines. The
        /// result is None as soon as a line can't be classified, or once both kinds have appeared.
        /// Otherwise it is the type of the last line. An empty file, or any read error, also gives
        /// None.
        /// </summary>
        private GeneralIntegration.FileConfig.TypeDataFile DeterminarTipoFicheroTormelia(string fileName)
        {
            try
            {
                bool ingredientes = false;
                bool taras = false;
                GeneralIntegration.FileConfig.TypeDataFile tipo = GeneralIntegration.FileConfig.TypeDataFile.None;

                StreamReader fichero = new StreamReader(fileName);
                while (!fichero.EndOfStream)
                {
                    string linea = fichero.ReadLine();

                    tipo = TipoLineaTormelia(linea);
                    if (tipo == GeneralIntegration.FileConfig.TypeDataFile.None)
                    {
                        break;
                    }
                    else if (tipo == GeneralIntegration.FileConfig.TypeDataFile.INGREDIENTS)
                    {
                        // Mixing kinds in either order ends the scan with None, because one file
                        // must not be imported as both ingredients and tares.
                        if (taras)
                        {
                            tipo = GeneralIntegration.FileConfig.TypeDataFile.None;
                            break;
                        }
                        ingredientes = true;
                    }
                    else if (tipo == GeneralIntegration.FileConfig.TypeDataFile.TARES)
                    {
                        if (ingredientes)
                        {
                            tipo = GeneralIntegration.FileConfig.TypeDataFile.None;
                            break;
                        }
                        taras = true;
                    }
                }
                fichero.Close();
                fichero.Dispose();
                return tipo;
            }
            catch
            {
                return GeneralIntegration.FileConfig.TypeDataFile.None;
            }
        }

        /// <summary>
        /// Classifies one line by which '#'-separated fields are filled; field 2 is checked first,
        /// then field 13, then field 11. Example: a line with field 2 blank and field 13 set to "5"
        /// is Ingredients, even if field 11 is filled as well. A null line raises an exception
        /// inside the try, which also gives None.
        /// </summary>
        private GeneralIntegration.FileConfig.TypeDataFile TipoLineaTormelia(string cadena)
        {
            try
            {
                string[] campos = cadena.Split('#');
                if (campos.Length > 2 && campos[2].TrimEnd().Length > 0)
                {
                    return GeneralIntegration.FileConfig.TypeDataFile.None; //proveedores
                }
                else if (campos.Length > 13 && campos[13].TrimEnd().Length > 0)
                {
                    return GeneralIntegration.FileConfig.TypeDataFile.INGREDIENTS; //ingredientes
                }
                else if (campos.Length > 11 && campos[11].TrimEnd().Length > 0)
                {
                    return GeneralIntegration.FileConfig.TypeDataFile.TARES; //taras
                }
                return GeneralIntegration.FileConfig.TypeDataFile.None;
            }
            catch
            {
                return GeneralIntegration.FileConfig.TypeDataFile.None;
            }
        }

        /// <summary>
        /// Reads one data file and sends each line to the handler that fits the file and client.
        /// The shared lists and flags are recreated first because the handlers only append to them,
        /// and the flags are only ever set to true. When ObtenerDatosLinea gives no line
        /// configuration, nothing is read and no errors are shown.
        /// </summary>
        private void LeerFicheroArtTormelia(string pathFileXml, string fileName, GeneralIntegration.FileConfig.TypeDataFile tipoFichero, string nombreImportacion, List<GeneralIntegration.FileConfig.Ingrediente> lstInsert, List<GeneralIntegration.FileConfig.Ingrediente> lstDelete, List<GeneralIntegration.FileConfig.Tara> lstTaraInsert, List<GeneralIntegration.FileConfig.Tara> lstTaraDelete)
        {
            int numlinea = 0;
            int numRows = 0;
            int posActual = 0;
            string linea = string.Empty;
            ficheroDiseniosImportacion.lstDeleteForInsert = new List<GeneralIntegration.FileConfig>();
            ficheroDiseniosImportacion.lstDelete = new List<GeneralIntegration.FileConfig>();
            ficheroDiseniosImportacion.lstError = new List<GeneralIntegration.FileError>();
            ficheroDiseniosImportacion.lstWarning = new List<GeneralIntegration.FileWarning>();
            ficheroDiseniosImportacion.SetModificadoEANScanner(false);
            ficheroDiseniosImportacion.SetModificadoTextos(false);
            ficheroDiseniosImportacion.SetModificadoTextoG(false);
            ficheroDiseniosImportacion.SetModificadoNutricionales(false);
            GeneralIntegration.FileConfig dl = ficheroDiseniosImportacion.ObtenerDatosLinea(pathFileXml, nombreImportacion);
            if (dl != null)
            {
                try
                {
                    // A failure here means LineData.xml doesn't fit the edited configuration. The
                    // userClosed message is rethrown unchanged so that closing the application is
                    // told apart from a format error.
                    existeFlagCargarLinea = dl.HayFlagCargarLinea();
                }
                catch (Exception exc)
                {
                    if (exc.Message.Equals(CommonClasses.LogApl.userClosed))
                    {
                        throw exc;
                    }
                    CommonClasses.LogApl.GuardaLog("(RGI-I) Error en el fichero LineData.xml en la línea " + dl.DevuelveLineaFichero(numlinea, fileName) + ". El formato del fichero no se corresponde con la configuración editada. Re-edite la configuración.", exc.StackTrace);
                    throw new Exception(CommonClasses.AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + " " + dl.DevuelveLineaFichero(numlinea, fileName) + ". " + CommonClasses.AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
                }
                try
                {
                    GeneralIntegration.FileConfig dLinea = new GeneralIntegration.FileConfig();
                    bool esNuevoInsert = false;
                    // The extension is matched with Contains, so both ".xls" and ".xlsx" go to the
                    // Excel reader.
                    if (Path.GetExtension(fileName).ToLower().Contains("xls"))
                    {
                        // No rows are read when the configuration gives zero Excel columns.
                        // Otherwise reading stops at the first row for which GetExcelLine returns
                        // empty.
                        CommonClasses.ExcelApplication.NumColumnasExcel = dl.ObtenerNumeroColumnasExcelXml();
                        if (CommonClasses.ExcelApplication.NumColumnasExcel > 0)
                        {
                            CommonClasses.ExcelApplication.CreateExcelTable(fileName);
                            linea = CommonClasses.ExcelApplication.GetExcelLine(numlinea, "\t");
                            while (!string.IsNullOrEmpty(linea))
                            {
                                TratamientoLinea(linea, null, numlinea, ref dl, ref esNuevoInsert, ref numRows, fileName, tipoFichero);
                                Application.DoEvents();
                                Thread.Sleep(1);
                                if (cerrarAplicacion)
                                {
                                    throw new Exception(CommonClasses.LogApl.userClosed);
                                }
                                numlinea++;
                                linea = CommonClasses.ExcelApplication.GetExcelLine(numlinea, "\t");
                            }
                        }
                        cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", numRows.ToString()));
                    }
                    else if (Path.GetExtension(fileName).ToLower().Contains("xml"))
                    {
                        XmlDocument fichero = new XmlDocument();
                        fichero.Load(fileName);
                        // The whole XML document is handled recursively from its root element with
                        // an empty prefix, so numlinea stays 0 for error messages.
                        TratamientoLineaNivel(string.Empty, fichero.DocumentElement, numlinea, ref dl, ref esNuevoInsert, ref numRows, fileName, tipoFichero);
                        cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", numRows.ToString()));
                    }
                    else
                    {
                        // Artículos
                        bool esNuevaLinea = true;
                        CultureInfo ci = GeneralIntegration.FuncionesComunes.ObtenerCulturaIdiomaUsuario(62);
                        // The text encoding is the ANSI code page of the culture that
                        // ObtenerCulturaIdiomaUsuario gives for the id 62.
                        StreamReader fichero = new StreamReader(fileName, Encoding.GetEncoding(ci.TextInfo.ANSICodePage));
                        try
                        {
                        int intentos = 0;
                        // ultimoTextoEscrito is a static field and is reset before every text
                        // file.
                        GeneralIntegration.FileConfig.ultimoTextoEscrito = 0;
                        while (!fichero.EndOfStream)
                        {
                            // For one client value, files whose name starts with "ING" are read in
                            // fixed blocks of 868 characters instead of lines. If the last block
                            // is shorter, the rest of the buffer stays '\0', and the Replace below
                            // removes it together with the line-change character.
                            if (CLIENTE_ACTUAL == Globales.Cliente.Quarovia && Path.GetFileName(fileName).ToUpper().StartsWith("ING"))//leer ingredientes del fichero MONURU
                            {
                                char[] linea2 = new char[868];
                                fichero.Read(linea2, 0, 868);
                                linea = new string(linea2);
                                linea = linea.Replace(GeneralIntegration.FuncionesComunes.CHAR_CAMBIO_LINEA.ToString(), string.Empty).Replace("\0", string.Empty);
                                posActual += 868;
                            }
                            else if (esNuevaLinea)
                            {
                                linea = fichero.ReadLine();
                            }
                            // The dLinea record is passed by ref and carried from line to line.
                            // After the loop the handler is called once more with the first flag
                            // false, which runs that last call with dLinea.
                            if (esFicheroTalretia)
                            {
                                TratamientoLineaTalretia(linea, numlinea , ref dl, ref esNuevoInsert, ref numRows, fileName, ref dLinea, true, true, ref esNuevaLinea);
                            }
                            else if (CLIENTE_ACTUAL == Globales.Cliente.TORMELIA)
                            {
                                // TipoLineaTormelia is called for each line. Ingredient and tare
                                // lines go into the caller's lists, and all other lines go to the
                                // generic handler.
                                if (TipoLineaTormelia(linea) == GeneralIntegration.FileConfig.TypeDataFile.INGREDIENTS)// leer fichero de ingredientes
                                {
                                    LeerLineaIngTormelia(linea, lstInsert, lstDelete, numlinea);
                                }
                                else if (TipoLineaTormelia(linea) == GeneralIntegration.FileConfig.TypeDataFile.TARES)  // leer fichero de taras
                                {
                                    LeerLineaTaraTormelia(linea, lstTaraInsert, lstTaraDelete, numlinea);
                                }
                                else
                                {
                                    TratamientoLinea(linea, null, numlinea, ref dl, ref esNuevoInsert, ref numRows, fileName, tipoFichero);
                                }

                            }
                            else
                            {
                                TratamientoLinea(linea, null, numlinea, ref dl, ref esNuevoInsert, ref numRows, fileName, tipoFichero);
                            }
                            Application.DoEvents();
                            // Because intentos starts at 0, the first pass sleeps, and after that
                            // the thread sleeps once every FrecuenciaSleep lines.
                            if ((intentos % FrecuenciaSleep) == 0)
                            {
                                Thread.Sleep(1);
                            }
                            // Checked after every line. The reader is closed before the userClosed
                            // exception leaves the method, and the outer catch rethrows it as it
                            // is.
                            if (cerrarAplicacion)
                            {
                                fichero.Close();
                                throw new Exception(CommonClasses.LogApl.userClosed);
                            }
                            if (esNuevaLinea)
                            {
                                numlinea += 1;
                            }
                            intentos += 1;
                        }
                        if (esFicheroTalretia && dLinea != null)
                        {
                            TratamientoLineaTalretia(linea, numlinea, ref dl, ref esNuevoInsert, ref numRows, fileName, ref dLinea, false, true, ref esNuevaLinea);
                        }
                        cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", numRows.ToString()));
                        fichero.Close();
                        fichero.Dispose();
                        }
                        finally
                        {
                            fichero.Dispose();
                        }
                    }
                    // Errors and warnings are shown only after the whole file has been read. For
                    // one client value the errors are also passed to GenerarErrorBa3.
                    MostrarLineasError(ficheroDiseniosImportacion.lstError, ficheroDiseniosImportacion.lstWarning, tipoFichero, true);
                    if (CLIENTE_ACTUAL == Globales.Cliente.Evnoria)
                        GenerarErrorBa3(ficheroDiseniosImportacion.lstError, fileName);
                }
                catch (Exception exc)
                {
                    if (exc.Message.Equals(CommonClasses.LogApl.userClosed))
                    {
                        throw exc;
                    }
                    // Any other failure is logged with the stack trace. It is then thrown again as
                    // a translated message that names the line number.
                    CommonClasses.LogApl.GuardaLog("(RGI-I) Error en el fichero " + Path.GetFileName(fileName) + " en la línea " + dl.DevuelveLineaFichero(numlinea, fileName) + ". El formato del fichero no se corresponde con la configuración editada. Re-edite la configuración.", exc.StackTrace);
                    throw new Exception(CommonClasses.AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + " " + dl.DevuelveLineaFichero(numlinea, fileName) + ". " + CommonClasses.AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
                }
            }
        }

        /// <summary>
        /// Reads a '#'-separated ingredient file into the caller's insert and delete lists through
        /// LeerLineaIngTormelia. It resets the modified flags but not lstError or lstWarning, so it
        /// appends to whatever lists are current. The text encoding comes from the current thread's
        /// culture.
        /// </summary>
        private void LeerFicheroIngTormelia(string fileName, List<GeneralIntegration.FileConfig.Ingrediente> lstInsert, List<GeneralIntegration.FileConfig.Ingrediente> lstDelete)
        {
            StreamReader fichero = null;
            try
            {
                ficheroDiseniosImportacion.SetModificadoEANScanner(false);
                ficheroDiseniosImportacion.SetModificadoTextos(false);
                ficheroDiseniosImportacion.SetModificadoTextoG(false);
                ficheroDiseniosImportacion.SetModificadoNutricionales(false);
                fichero = new StreamReader(fileName, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                int numlinea = 0;
                while (!fichero.EndOfStream)
                {
                    int codArticulo = 0;
                    int codEscaner = 0;
                    string linea = fichero.ReadLine();
                    string[] campos = linea.Split('#');
                    // Lines with 15 fields or fewer are skipped and not counted.
                    if (campos.Length > 15)
                    {
                        // The article code comes from the last two characters of field 1 when that
                        // field is longer. For example, "12345" gives "45", which is 45.
                        if (campos[1].Length > 2)
                        {
                            int.TryParse(campos[1].Substring(campos[1].Length - 2, 2), out codArticulo);
                        }
                        else
                        {
                            int.TryParse(campos[1], out codArticulo);
                        }
                        int.TryParse(campos[13], out codEscaner);
                        // A line whose article code or scanner code is zero, negative or not
                        // numeric is skipped but still counted, so the read total shown afterwards
                        // includes it.
                        if (codEscaner <= 0 || codArticulo <= 0)
                        {
                            numlinea++;
                            continue; // omito líneas incorrectas
                        }

                        LeerLineaIngTormelia(linea, lstInsert, lstDelete, numlinea);

                        numlinea++;
                    }
                    Application.DoEvents();
                }
                fichero.Close();
                fichero.Dispose();

                cambiarTextoControl(lblFichero, AccesoMensajes.ObtenerTraduccion("Readed").Replace("*", numlinea.ToString()));
                MostrarLineasError(ficheroDiseniosImportacion.lstError, ficheroDiseniosImportacion.lstWarning, GeneralIntegration.FileConfig.TypeDataFile.INGREDIENTS, true);
            }
            catch (Exception exc)
            {
                if (fichero != null)
                    fichero.Dispose();
                if (exc.Message.Equals(CommonClasses.LogApl.userClosed))
                {
                    throw exc;
                }
                CommonClasses.LogApl.GuardaLog("(RGI-I) Error en el fichero de ingredientes:  " + Path.GetFileName(fileName), exc.StackTrace);
                // Unlike the article reader, this message carries no line number.
                throw new Exception(CommonClasses.AccesoMensajes.ObtenerTraduccion("ErrLineaFichero") + CommonClasses.AccesoMensajes.ObtenerTraduccion("ErrorLineData"));
            }
        }

        #endregion
    }
}
