/*
 * Turns the outcome of a send to the scales into result files. Two writers append pipe-separated
 * lines to a daily log under FrmMain.RESULT_PATH: one for image sends, and one for item or
 * template imports, whose kind comes from the static tipoFichero set beforehand.
 * FicheroComunicacionBalanzas keeps a fixed-width status table of every scale and merges each run
 * into what the table already holds. FicheroComunicacionBalanzas2 writes per-scale and per-store
 * result codes next to each group's import file, keeping paths and codes in
 * FrmMain.DtGrupoArticulos, and FicheroLecturaIntegracion writes one 0/1 code for a read import
 * file. Nothing is written when RESULT_PATH is empty, except by FicheroLecturaIntegracion.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Threading;
using ComunicacionesBalPC;
using GeneralIntegration;
using System.ComponentModel;
using System.Collections;
using System.Linq;
using ComunicacionesL = ComunicacionesBalPC.ComunicacionesL;

namespace RGI
{
    class Result
    {
        /// <summary>
        /// Numeric file kinds; the number is written as the third field of each daily log line, so
        /// changing a value changes the log format.
        /// </summary>
        public enum TIPO_FICHERO
        {
            ITEMS = 1,
            IMAGES = 2,
            TEMPLATES = 3
        }

        /// <summary>
        /// Shared kind of the current send, defaulting to ITEMS; it is set-only and must be set
        /// before TratarResultadoIntegracion, which reads it to decide whether to log at all and
        /// whether to filter scales by user.
        /// </summary>
        static TIPO_FICHERO tipoFichero = TIPO_FICHERO.ITEMS;
        public static TIPO_FICHERO TipoFichero
        {
            set { tipoFichero = value; }
        }

        /// <summary>
        /// Path of today's log, recomputed on every read: RESULT_PATH, plus a backslash if missing,
        /// plus Result_yyyy_MM_dd.txt, so a run that crosses midnight writes to the new day's file.
        /// </summary>
        private static string FicheroResultados
        {
            get
            {
                string ficheroResultados = FrmMain.RESULT_PATH;
                if (!ficheroResultados.EndsWith(@"\"))
                    ficheroResultados += @"\";
                ficheroResultados += @"Result_" + DateTime.Now.ToString("yyyy_MM_dd") + ".txt";

                return ficheroResultados;
            }
        }

        /// <summary>
        /// Builds the .RES path for an import file from a result-folder setting. With import
        /// C:\data\in\items.txt, a setting starting with .. is taken from the import folder's
        /// parent, so ..\res gives C:\data\res\items.RES; one starting with a backslash goes below
        /// the import folder, so \res gives C:\data\in\res\items.RES; anything else is used as
        /// given. The result folder is created when missing.
        /// </summary>
        private static string ObtenerPathResultadoFicheroIntegracion(string pathCompletoFicheroIntegracion, string carpetaResultado)
        {
            string nombreFicheroResultado = string.Empty;

            string pathFicheroIntegracion = Path.GetFullPath(pathCompletoFicheroIntegracion);
            // Index of the backslash before the import file's own folder; in C:\data\in it is 7,
            // so the prefix up to it is C:\data.
            int ultimoCaracterAntesCarpetaFicheroIntegracion = Path.GetDirectoryName(pathCompletoFicheroIntegracion).LastIndexOf("\\");
            string carptedaFicheroIntegración = Path.GetDirectoryName(pathCompletoFicheroIntegracion).Substring(ultimoCaracterAntesCarpetaFicheroIntegracion);
            string nombreConExtensionFicheroIntegración = Path.GetFileName(pathCompletoFicheroIntegracion);
            string nombreFICHEROIntegración = Path.GetExtension(pathCompletoFicheroIntegracion);

            nombreFicheroResultado = carpetaResultado;
            if (carpetaResultado.StartsWith(".."))
            {
                carpetaResultado = carpetaResultado.Replace("..", string.Empty);
                nombreFicheroResultado = Path.GetDirectoryName(pathCompletoFicheroIntegracion).Substring(0, ultimoCaracterAntesCarpetaFicheroIntegracion) + carpetaResultado;
            }
            else if (carpetaResultado.StartsWith("\\"))
            {
                int ultimaBarraInvertidaAntesCarpetaFicheroIntegracion = pathCompletoFicheroIntegracion.LastIndexOf("\\");
                nombreFicheroResultado = pathCompletoFicheroIntegracion.Substring(0, ultimaBarraInvertidaAntesCarpetaFicheroIntegracion) + carpetaResultado;
            }
            // The trailing backslash makes GetDirectoryName below return the result folder itself
            // and lets the file name be appended directly.
            if (!nombreFicheroResultado.EndsWith(@"\"))
                nombreFicheroResultado = nombreFicheroResultado + @"\";

            DirectoryInfo dirInfo = new DirectoryInfo(Path.GetDirectoryName(nombreFicheroResultado));
            if (!dirInfo.Exists)
                dirInfo.Create();

            string ext_res = ".RES";
            string out_file_res = nombreConExtensionFicheroIntegración.Replace(nombreFICHEROIntegración, ext_res);
            nombreFicheroResultado = nombreFicheroResultado + out_file_res;

            return nombreFicheroResultado;
        }

        /// <summary>
        /// True when some user in FrmMain.LstUsuarios has exactly the key company-store-scale
        /// given, e.g. 1-3-5; the linear scan stops at the first match.
        /// </summary>
        private static bool BuscarBalanza(string idBalanza)
        {
            bool enc = false;

            foreach (GeneralIntegration.FileConfig.User user in FrmMain.LstUsuarios)
            {
                if ((user.IdEmpresa + "-" + user.IdTienda + "-" + user.IdBalanza).Equals(idBalanza))
                {
                    enc = true;
                    break;
                }
            }

            return enc;
        }

        /// <summary>
        /// Writes one line to the given file, creating its folder first and overwriting any earlier
        /// content, so each result file holds only the latest code.
        /// </summary>
        private static void EscribeResultado(string resultado, string PathFichero)
        {
            if (!Directory.Exists(Path.GetDirectoryName(PathFichero)))
                Directory.CreateDirectory(Path.GetDirectoryName(PathFichero));

            StreamWriter fout = new StreamWriter(PathFichero, false);
            fout.WriteLine(Convert.ToString(resultado));
            fout.Close();
            fout.Dispose();
        }

        /// <summary>
        /// For each scale, finds its store's row in FrmMain.DtGrupoArticulos, records the group's
        /// result code on that row and writes a per-scale file holding the code. Only the first
        /// matching row is used; scales with no row or with group 0 are only logged.
        /// </summary>
        private static void EscribeResultadoBalanzas(List<ComunicacionesL.Balanza> ListaBalanzas, int resultado)
        {
            int idGrupo = 0;
            int idGrupoAnt = 0;

            string pathCompletoFicheroIntegracionGrupoAnt = string.Empty;

            foreach (ComunicacionesL.Balanza balanza in ListaBalanzas)
            {
                string pathFicheroIntegracion = string.Empty;
                string pathResultado = string.Empty;

                DataRow[] drowDtGruposArticulos = FrmMain.DtGrupoArticulos.Select("IdTienda = " + balanza.IdTienda);
                if (drowDtGruposArticulos.Length > 0)
                {
                    // TryParse leaves idGrupo at 0 when the cell is empty or not numeric, which
                    // sends the scale to the no-group log branch.
                    int.TryParse(Convert.ToString(drowDtGruposArticulos[0]["IdGrupoArticulos"]), out idGrupo);
                    if (idGrupo != 0)
                    {
                        // Consecutive scales of the same group reuse the path computed for the
                        // previous scale; only the last group is remembered, so interleaved groups
                        // recompute it.
                        if (!string.IsNullOrEmpty(pathCompletoFicheroIntegracionGrupoAnt) && (idGrupo == idGrupoAnt))
                            pathResultado = pathCompletoFicheroIntegracionGrupoAnt;
                        else
                        {
                            pathFicheroIntegracion = Convert.ToString(drowDtGruposArticulos[0]["PathCompletoFicheroIntegracion"]);
                            if (!string.IsNullOrEmpty(pathFicheroIntegracion))
                            {
                                // The computed path is stored on the group row so
                                // FicheroComunicacionBalanzas2 can later write the store-level
                                // file to it.
                                pathResultado = ObtenerPathResultadoFicheroIntegracion(pathFicheroIntegracion, FrmMain.RESULT_PATH);
                                if (!string.IsNullOrEmpty(pathResultado))
                                    drowDtGruposArticulos[0]["PathResultado"] = pathResultado;
                                else
                                    CommonClasses.LogApl.GuardaLog("Function: FicheroComunicacionBalanzas2 --> No se ha podido obtener la ruta del fichero de resultados de la importación asociado al grupo de balanzas con IdGrupo = " + idGrupo);
                            }
                            else
                                CommonClasses.LogApl.GuardaLog("Function: FicheroComunicacionBalanzas2 --> No hay ruta del fichero de importación asociado al grupo de balanzas con IdGrupo = " + idGrupo);
                        }
                        if (!string.IsNullOrEmpty(pathResultado))
                        {
                            // An error code 1 always overwrites the store result, so one failing
                            // scale marks its whole store as failed.
                            if (resultado == Convert.ToInt32(1))    //1 = error al comunicar
                                drowDtGruposArticulos[0]["ResultadoTienda"] = resultado;
                            else
                            {
                                // A success code replaces the stored value only when it is -1, so
                                // an error 1 already recorded by an earlier scale is kept.
                                int codigoResultadoTienda = -1;
                                int.TryParse(Convert.ToString(drowDtGruposArticulos[0]["ResultadoTienda"]), out codigoResultadoTienda);
                                if (codigoResultadoTienda == -1)
                                    drowDtGruposArticulos[0]["ResultadoTienda"] = resultado;
                            }
                            
                            // AÑADIMOS LA DIRECCIÓN IP, PARA QUE EN LA CARPETA DE RESULTADOS APAREZCA UN FICHERO POR CADA BALANZA
                            string ext_res = ".RES";
                            // Inserts the scale IP before the extension, e.g.
                            // C:\data\res\items.RES becomes C:\data\res\items_192.168.1.10.RES,
                            // giving one file per scale.
                            string pathResultadoConIPBalanza = pathResultado.Replace(ext_res, "_" + balanza.DirIPBalanza + ext_res);

                            EscribeResultado(resultado.ToString(), pathResultadoConIPBalanza);

                            // Remembered for the next scale's reuse check, and only when a path
                            // was found.
                            pathCompletoFicheroIntegracionGrupoAnt = pathResultado;
                            idGrupoAnt = idGrupo;
                        }
                    }
                    else
                        CommonClasses.LogApl.GuardaLog("Function: FicheroComunicacionBalanzas2 --> No hay grupo de artículos asociado a la balanza con IdTienda = " + balanza.IdTienda.ToString("00") + ", IdBalanza = " + balanza.IdBalanzaMaestra.ToString("000000") + ", Maestra = " + balanza.DireccionLogica + ", IP Balanza = IP: " + balanza.DirIPBalanza);
                }
                else
                    CommonClasses.LogApl.GuardaLog("Function: FicheroComunicacionBalanzas2 --> No hay grupo de artículos asociado a la balanza con IdTienda = " + balanza.IdTienda.ToString("00") + ", IdBalanza = " + balanza.IdBalanzaMaestra.ToString("000000") + ", Maestra = " + balanza.DireccionLogica + ", IP Balanza = IP: " + balanza.DirIPBalanza);
            }
        }

        /// <summary>
        /// True only when FrmMain.RESULT_PATH is set; every writer except FicheroLecturaIntegracion
        /// checks it and writes nothing otherwise.
        /// </summary>
        public static bool GrabarFicheroResultados
        {
            get
            {
                bool enc = false;

                if (!string.IsNullOrEmpty(FrmMain.RESULT_PATH))
                    enc = true;

                return enc;
            }
        }

        /// <summary>
        /// Appends one line per image to today's log. Keys of both tables must have the form
        /// account*fileName; entries of listaErroneos are written as failures, entries of
        /// listaFicherosEnviados as success or failure by their boolean value. Any exception is
        /// logged and swallowed.
        /// </summary>
        public static void TratarResultadosEnvioImagenes(Hashtable listaErroneos, Hashtable listaFicherosEnviados)
        {
            try
            {
                if (GrabarFicheroResultados)
                {
                    if (!Directory.Exists(FrmMain.RESULT_PATH))
                        Directory.CreateDirectory(FrmMain.RESULT_PATH);

                    DateTimeConverter conv = new DateTimeConverter();
                    // Append mode in the ANSI code page of the UI culture, so several sends on one
                    // day accumulate in the same file.
                    StreamWriter fout = new StreamWriter(FicheroResultados, true, System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage));

                    // IMÁGENES CON ERROR
                    IEnumerator ide_err = listaErroneos.GetEnumerator();
                    while (ide_err.MoveNext())
                    {
                        // Split on * with empty parts dropped; a key lacking either part makes
                        // values[1] throw, which ends the method through the catch.
                        string[] values = Convert.ToString(((DictionaryEntry)ide_err.Current).Key).Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
                        string cuenta = values[0];
                        string nombreFichero = values[1];

                        string sep = "|";
                        // For failed images both status fields are 2, while sent images below
                        // always carry 1 in the fourth field.
                        fout.WriteLine(conv.ConvertToInvariantString(DateTime.Now) + sep + cuenta + sep + Convert.ToInt16(Result.TIPO_FICHERO.IMAGES) + sep + "2" + sep + "2" /*2-Aquí pondremos un 2 ya que es un código de error (con un 1 da todo OK)*/ + sep + nombreFichero);
                    }

                    // IMÁGENES ENVIADAS POR CUENTA
                    IEnumerator ide = listaFicherosEnviados.GetEnumerator();
                    while (ide.MoveNext())
                    {
                        string[] values = Convert.ToString(((DictionaryEntry)ide.Current).Key).Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
                        string cuenta = values[0];
                        string nombreFichero = values[1];

                        string sep = "|";
                        // The table value decides the last status field: true gives 1, false gives
                        // 2.
                        if (Convert.ToBoolean(((DictionaryEntry)ide.Current).Value))
                            fout.WriteLine(conv.ConvertToInvariantString(DateTime.Now) + sep + cuenta + sep + Convert.ToInt16(Result.TIPO_FICHERO.IMAGES) + sep + "1" + sep + "1" + sep + nombreFichero);
                        else
                            fout.WriteLine(conv.ConvertToInvariantString(DateTime.Now) + sep + cuenta + sep + Convert.ToInt16(Result.TIPO_FICHERO.IMAGES) + sep + "1" + sep + "2" /*2-Aquí pondremos un 2 ya que es un código de error (con un 1 da todo OK)*/ + sep + nombreFichero);

                    }

                    fout.Close();
                }
            }
            catch (Exception ex)
            {
                CommonClasses.LogApl.GuardaLog("Function: TratarResultadosComienzoDia --> " + ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Appends one line per scale, correct scales first, to today's log for item and template
        /// sends; image sends are ignored here. For templates only scales found by BuscarBalanza
        /// are logged, for items every scale is.
        /// </summary>
        public static void TratarResultadoIntegracion(Comunicador.ResultComienzoDia result, bool erroresEnLineas)
        {
            try
            {
                if ((tipoFichero == TIPO_FICHERO.ITEMS) || (tipoFichero == TIPO_FICHERO.TEMPLATES))
                {
                    if (GrabarFicheroResultados)
                    {
                        if (!Directory.Exists(FrmMain.RESULT_PATH))
                            Directory.CreateDirectory(FrmMain.RESULT_PATH);

                        DateTimeConverter conv = new DateTimeConverter();
                        StreamWriter fout = new StreamWriter(FicheroResultados, true, System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage));

                        string sep = "|";
                        // The fourth field is the import-level code: 2 when the import had line
                        // errors, else 1, the same for every scale in this call.
                        string codeError = "1";
                        if (erroresEnLineas)
                            codeError = "2";

                        foreach (ComunicacionesL.Balanza b in result.ListaBalanzasCorrectos)
                        {
                            string idBalanza = b.IdEmpresa + "-" + b.IdTienda + "-" + b.IdBalanzaMaestra;
                            // Example: ITEMS with line errors and scale 1-3-5 sent correctly gives
                            // date|1-3-5|1|2|1|importFile.
                            if ((tipoFichero == TIPO_FICHERO.ITEMS) || BuscarBalanza(idBalanza))
                                fout.WriteLine(conv.ConvertToInvariantString(DateTime.Now) + sep + idBalanza + sep + Convert.ToInt16(tipoFichero) + sep + codeError + sep + "1" /*1-Aquí pondremos un 1 ya que no es un código de error sino de información (con un 1 da todo OK)*/ + sep + FrmMain.NombreFicheroIntegracion);
                        }


                        foreach (ComunicacionesL.Balanza b in result.ListaBalanzasErrones)
                        {
                            string idBalanza = b.IdEmpresa + "-" + b.IdTienda + "-" + b.IdBalanzaMaestra;
                            if ((tipoFichero == TIPO_FICHERO.ITEMS) || BuscarBalanza(idBalanza))
                                fout.WriteLine(conv.ConvertToInvariantString(DateTime.Now) + sep + idBalanza + sep + Convert.ToInt16(tipoFichero) + sep + codeError + sep + "2" /*2-Aquí pondremos un 2 ya que es un código de error (con un 1 da todo OK)*/ + sep + FrmMain.NombreFicheroIntegracion);
                        }

                        fout.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClasses.LogApl.GuardaLog("Function: TratarResultadosComienzoDia --> " + ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Merges this send into ScalesStatus.txt, a fixed-width table with one row per scale:
        /// existing rows are read into a DataTable, rows of the scales just sent are updated or
        /// added, and the whole file is rewritten sorted by store and scale.
        /// </summary>
        public static void FicheroComunicacionBalanzas(Comunicador.ResultComienzoDia result)
        {
            try
            {
                if (!GrabarFicheroResultados)
                    return;

                if (!Directory.Exists(FrmMain.RESULT_PATH))
                    Directory.CreateDirectory(FrmMain.RESULT_PATH);

                DataTable dt = new DataTable();
                dt.Columns.Add("ID", typeof(string));
                dt.Columns.Add("IP", typeof(string));
                dt.Columns.Add("Status", typeof(string));
                dt.Columns.Add("Date", typeof(string));
                dt.Columns.Add("IdTienda", typeof(int));
                dt.Columns.Add("IdBalanza", typeof(int));

                string ficheroScalesStatus;
                string s_ficheroScalesStatus = FrmMain.RESULT_PATH;
                if (!s_ficheroScalesStatus.EndsWith(@"\"))
                    s_ficheroScalesStatus += @"\";
                s_ficheroScalesStatus += @"ScalesStatus.txt";

                ficheroScalesStatus = s_ficheroScalesStatus;

                // OpenOrCreate turns a missing status file into an empty table instead of an
                // error.
                StreamReader sr = new StreamReader(new FileStream(ficheroScalesStatus, FileMode.OpenOrCreate, FileAccess.ReadWrite));
                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                while (!sr.EndOfStream)
                {
                    string linea = sr.ReadLine();
                    // Accepts only data rows: at least three dots (the IP) and at least 58
                    // characters, the column widths 13+18+8+19; the header and dash lines fail
                    // this test.
                    if ((linea.Split(new char[] { '.' }).Length > 3) && (linea.Length >= 58))
                    {
                        DataRow dr = dt.NewRow();
                        dr["ID"] = linea.Substring(0, 13).Trim();
                        dr["IP"] = linea.Substring(13, 18).Trim();
                        dr["Status"] = linea.Substring(31, 8).Trim();
                        dr["Date"] = linea.Substring(39, 19);
                        // Defaults kept when the ID cannot be split into company-store-scale.
                        dr["IdTienda"] = 1;
                        dr["IdBalanza"] = 1;

                        // IDs look like company-store-scale#logical, e.g. 1-3-5#02; the part
                        // before # is split on - to get store 3 and scale 5.
                        string[] principalValues = linea.Substring(0, 13).Trim().Split(new char[] { '#' });

                        if (principalValues.Length > 0)
                        {
                            string[] linkAndMaster = principalValues[0].Split(new char[] { '-' });
                            if (linkAndMaster.Length > 2)
                            {
                                dr["IdTienda"] = linkAndMaster[1];
                                dr["IdBalanza"] = linkAndMaster[2];
                            }
                        }

                        dt.Rows.Add(dr);
                    }
                }
                sr.Close();
                sr.Dispose();

                string idBalanza;

                // Correct scales are processed before failed ones, so a scale present in both
                // lists ends as ERROR.
                foreach (ComunicacionesL.Balanza b in result.ListaBalanzasCorrectos)
                {
                    idBalanza = b.IdEmpresa + "-" + b.IdTienda + "-" + b.IdBalanzaMaestra;
                    // A logical address is appended as two digits, so 2 gives 1-3-5#02; a
                    // non-numeric address makes Convert.ToInt32 throw, which ends the method
                    // through the catch.
                    if (!string.IsNullOrEmpty(b.DireccionLogica))
                        idBalanza = idBalanza + "#" + Convert.ToInt32(b.DireccionLogica).ToString("00");

                    // Lookup by the full ID; an unmatched scale gets a new row.
                    DataRow[] dw = dt.Select("ID='" + idBalanza + "'");
                    if (dw.Length > 0)
                    {
                        dw[0]["Status"] = "OK";
                        // This 19-character format fills exactly the Date column the reader takes
                        // with Substring(39, 19).
                        dw[0]["Date"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                        dw[0]["IP"] = b.DirIPBalanza;
                        dw[0]["IdTienda"] = b.IdTienda;
                        dw[0]["IdBalanza"] = b.IdBalanzaMaestra;
                    }
                    else
                    {
                        DataRow dr = dt.NewRow();
                        dr["ID"] = idBalanza;
                        dr["IP"] = b.DirIPBalanza;
                        dr["IdTienda"] = b.IdTienda;
                        dr["IdBalanza"] = b.IdBalanzaMaestra;
                        dr["Status"] = "OK";
                        dr["Date"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                        dt.Rows.Add(dr);
                    }
                }

                foreach (ComunicacionesL.Balanza b in result.ListaBalanzasErrones)
                {
                    idBalanza = b.IdEmpresa + "-" + b.IdTienda + "-" + b.IdBalanzaMaestra;
                    if (!string.IsNullOrEmpty(b.DireccionLogica))
                        idBalanza = idBalanza + "#" + Convert.ToInt32(b.DireccionLogica).ToString("00");

                    DataRow[] dw = dt.Select("ID='" + idBalanza + "'");
                    if (dw.Length > 0)
                    {
                        dw[0]["Status"] = "ERROR";
                        dw[0]["Date"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                        dw[0]["IP"] = b.DirIPBalanza;
                        dw[0]["IdTienda"] = b.IdTienda;
                        dw[0]["IdBalanza"] = b.IdBalanzaMaestra;
                    }
                    else
                    {
                        DataRow dr = dt.NewRow();
                        dr["ID"] = idBalanza;
                        dr["IP"] = b.DirIPBalanza;
                        dr["IdTienda"] = b.IdTienda;
                        dr["IdBalanza"] = b.IdBalanzaMaestra;
                        dr["Status"] = "ERROR";
                        dr["Date"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                        dt.Rows.Add(dr);
                    }
                }

                // Overwrites the file; the two header lines are skipped on the next read because
                // they contain no dots.
                StreamWriter fout = new StreamWriter(ficheroScalesStatus, false);
                fout.WriteLine("ID           IP Address        Status         Date        ");
                fout.WriteLine("-----------  --------------    ------  -------------------");

                foreach (DataRow row in dt.Select("true", "IdTienda,IdBalanza"))
                {
                    // Pads ID, IP and Status to 13, 18 and 8 characters to match the reader's
                    // offsets; an ID longer than its column is written unpadded, while a longer IP
                    // or Status makes the padding count negative and throws.
                    string linea = Convert.ToString(row["ID"]).PadRight(13) + Convert.ToString(row["IP"]) + new string(' ', 18 - Convert.ToString(row["IP"]).Length) + Convert.ToString(row["Status"]) + new string(' ', 8 - Convert.ToString(row["Status"]).Length) + Convert.ToString(row["Date"]);
                    fout.WriteLine(linea);
                }

                fout.Close();
                fout.Dispose();
            }
            catch (Exception ex)
            {
                CommonClasses.LogApl.GuardaLog("Function: FicheroComunicacionBalanzas --> " + ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes per-scale and per-store result files beside each group's import file. Correct
        /// scales are passed with 0 before failed ones with 1, and the order matters: a 1
        /// overwrites a store's result, while a 0 never replaces a 1.
        /// </summary>
        public static void FicheroComunicacionBalanzas2(Comunicador.ResultComienzoDia result)
        {
            try
            {
                if (!GrabarFicheroResultados)
                    return;

                EscribeResultadoBalanzas(result.ListaBalanzasCorrectos, 0 /*0 = todo correcto*/);

                EscribeResultadoBalanzas(result.ListaBalanzasErrones, 1 /*1 = error al comunicar*/);

                // Then every group row with a stored result path and a result parsing to 0 or more
                // gets one store-level file holding that code.
                foreach (DataRow drow in FrmMain.DtGrupoArticulos.Rows)
                {
                    int resultadoTienda = -1;
                    int.TryParse(Convert.ToString(drow["ResultadoTienda"]), out resultadoTienda);
                    string pathResultado = Convert.ToString(drow["PathResultado"]);

                    if ((resultadoTienda >= 0) && (!string.IsNullOrEmpty(pathResultado)))
                        EscribeResultado(resultadoTienda.ToString(), pathResultado);
                }

            }
            catch (Exception ex)
            {
                CommonClasses.LogApl.GuardaLog("Function: FicheroComunicacionBalanzas2 --> " + ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes one code for a read import file: 1 if reading produced any error or warning, else
        /// 0. The .RES file goes under FrmMain.RESULT_PATH_BD, taken relative to the import file's
        /// folder when it starts with .. parts. It does not check GrabarFicheroResultados and has
        /// no catch of its own.
        /// </summary>
        public static void FicheroLecturaIntegracion(List<FileError> lstError, List<FileWarning> lstWarning, string rutaImport)
        {
            string ficheroRes = FrmMain.RESULT_PATH_BD;
            string[] splitRutaImport = rutaImport.Split('\\');
            string ext_res = ".RES";
            string out_file_res = splitRutaImport[splitRutaImport.Length - 1];

            // The name loses its last extension and the remaining dot-separated parts are joined
            // without dots: items.txt gives items.RES, a.b.txt gives ab.RES.
            string[] splitOutFileRes = out_file_res.Split('.');
            out_file_res = string.Empty;
            for (int i = 0; i < splitOutFileRes.Length - 1; i++)
            {
                out_file_res += splitOutFileRes[i];
            }

            out_file_res += ext_res;

            // Each leading .. climbs one folder from the import folder. Example: import
            // C:\data\in\items.txt with setting ..\res gives i = 1, keeps the first 2 parts
            // C:\data\, then appends res\.
            if (ficheroRes.StartsWith(".."))
            {
                string[] splitS61Root = ficheroRes.Split('\\');
                int i = 0;
                foreach (string dir in splitS61Root)
                {
                    if (!dir.Equals(".."))
                        break;
                    i++;
                }

                ficheroRes = string.Empty;
                // Drops the file name plus one folder for each .. counted.
                for (int j = 0; j < splitRutaImport.Length - i - 1; j++)
                {
                    ficheroRes += splitRutaImport[j] + @"\";
                }

                for (int j = i; j <= splitS61Root.Length - 1; j++)
                {
                    if (splitS61Root[j] != string.Empty)
                    {
                        ficheroRes += splitS61Root[j] + @"\";
                    }
                }
            }
            // A separator is always added before the file name, even after a trailing backslash.
            ficheroRes += @"\" + out_file_res;

            if (lstError.Count > 0 || lstWarning.Count > 0)
                EscribeResultado("1", ficheroRes); // 1 = error
            else
                EscribeResultado("0", ficheroRes); // 0 = todo correcto
        }
    }
}
