/*
 * Imports parsed file rows into the article tables inside the caller's connection and transaction.
 * ActualizarArticuloBalanza first queues deletes for articles that will be re-inserted. It then
 * builds one multi-row INSERT per distinct CamposNoInsertar value in form.dtInsertImport, closing
 * it with an ON DUPLICATE clause every 500 rows. Along the way it fills in-memory DataTables for
 * groups, offers, ingredients, nutritional and extra texts, section data and packs, which the
 * Guardar/Crear helpers write after the main statement has run. The two Comprobar queries at the
 * end compare a file value, already a quoted SQL literal, against the stored column to decide
 * whether an existing article changed. The static lstError and lstWarning lists are reset on entry
 * and shown later through FrmMain.MostrarLineasError.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using CommonClasses;
using System.Data.Odbc;
using System.Windows.Forms;
using GeneralIntegration;
using System.Threading;
using ComunicacionesBalPC.ComunicacionesL;
using ComunicacionesBalPC;
using FuncionesCom;
using AccesoDatosGenerico = GeneralIntegration.AccesoDatosGenerico;
using DatosComunes = GeneralIntegration.DatosComunes;
using FuncionesComunes = GeneralIntegration.FuncionesComunes;

namespace RGI
{
    public static partial class DataManager
    {
        #region IMPORTAR CSV

        /// <summary>
        /// Upserts every row of form.dtInsertImport into dat_articulo and writes the related
        /// tables, all inside the given transaction; nothing is committed here.
        /// lstFilasDeleteForInsert holds the rows whose article, text and group records are deleted
        /// first. The two ref flags are only ever set to true, never reset, so the caller must
        /// initialise them. Nothing happens unless form.ContieneLineasInsertar is true. On any
        /// exception the shared send list is cleared and the exception is rethrown.
        /// </summary>
        public static void ActualizarArticuloBalanza(IDbConnection conexion, IDbTransaction transaccion, List<FileConfig> lstFilasDeleteForInsert, FrmMain form, GeneralConfig fichero, ref bool hayOfertasArticulo, ref bool hayArticulosPack)
        {
            // Shared command handle passed to every Guardar and Crear helper after the main batch.
            // It stays null until a group's statement is built, which happens once at least one
            // non-pack row exists.
            IDbCommand cm = null;

            #region Variables
            //Secciones para actualizar
            List<int> lstSecciones = new List<int>();

            // Para articulos nuevos con grupos
            List<int> lstGruposArticuloNuevos = new List<int>();

            //#1 DATABLE archivo csv crear datos de artículo con todos sus grupos        
            DataTable dtDatosGrupoArticulo = new DataTable();
            // One row per article and group pairing, later persisted by CrearGruposArticulo. Price
            // and key columns are typed object because file values arrive as SQL literals, not
            // parsed numbers.
            dtDatosGrupoArticulo.Columns.Add("IdArticulo", typeof(int));
            dtDatosGrupoArticulo.Columns.Add("IdGrupoArticulo", typeof(int));
            dtDatosGrupoArticulo.Columns.Add("EsGrupoPrecioArticulo", typeof(int));
            dtDatosGrupoArticulo.Columns.Add("PrecioArticulo", typeof(object));
            dtDatosGrupoArticulo.Columns.Add("EsGrupoTeclaDirecta", typeof(int));
            dtDatosGrupoArticulo.Columns.Add("TeclaDirecta", typeof(object));

            //#2 DATATABLE archivo csv crear lista de ofertas de artículos
            DataTable dtDatosOfertasArticulo = new DataTable();
            // Collects up to three quantity/price pairs per segment for each article.
            // GuardarOfertasArticulo inserts them only after the main article statement has
            // executed.
            dtDatosOfertasArticulo.Columns.Add("IdArticulo", typeof(int));
            dtDatosOfertasArticulo.Columns.Add("IdTipo", typeof(int));
            dtDatosOfertasArticulo.Columns.Add("IdSegmento", typeof(int));
            dtDatosOfertasArticulo.Columns.Add("Cantidad", typeof(object));
            dtDatosOfertasArticulo.Columns.Add("Precio", typeof(object));

            //Indica los errores que se han producido. Mostrar por panel
            lstError = new List<FileError>();

            //Indica los warnings que se han producido. Mostrar por panel
            lstWarning = new List<FileWarning>();

            //#3
            bool hayIngredientes = false;

            // Ingredient codes resolved per article by AddSiCodigoIngrediente. Only rows for
            // articles that carry at least one CodigoIngrediente field reach this table.
            DataTable dtIngredientes = new DataTable();
            dtIngredientes.Columns.Add("IdArticulo", typeof(int));
            dtIngredientes.Columns.Add("CodigoIngrediente", typeof(int));
            dtIngredientes.Columns.Add("TextoLibre", typeof(string));

            // Per-section ingredient data, filled only when the current client is ACY. It gets the
            // base columns here plus the nutritional text columns added by the loop below.
            DataTable dtSeccionesIngredientes = new DataTable();
            dtSeccionesIngredientes.Columns.Add("IdArticulo", typeof(int));
            dtSeccionesIngredientes.Columns.Add("IdSeccion", typeof(int));
            dtSeccionesIngredientes.Columns.Add("IdIngredienteSeccion", typeof(int));
            dtSeccionesIngredientes.Columns.Add("NombreIngrediente", typeof(string));
            dtSeccionesIngredientes.Columns.Add("TextoIngrediente", typeof(string));

            // Adds 22 columns, interleaved by row: TextoNutricional1_1, TextoNutricional1_2,
            // TextoNutricional2_1 and so on up to TextoNutricional11_2.
            for (int i = 1; i <= 11; i++)
            {
                for (int j = 1; j <= 2; j++)
                {
                    dtSeccionesIngredientes.Columns.Add("TextoNutricional" + i.ToString() + "_" + j.ToString(), typeof(string));
                }
            }

            //#4
            bool hayNutricionales = false;

            // Nutritional texts per article, filled by AddSiCodigoNutricional from a nutritional
            // code in the file.
            DataTable dtNutricionales = new DataTable();
            dtNutricionales.Columns.Add("IdArticulo", typeof(int));
            dtNutricionales.Columns.Add("CodigoNutricional", typeof(int));

            // Adds all 14 "_1" columns first, then all 14 "_2" columns, giving 28 text columns in
            // the same order as the SELECT in ComprobarModificadoNutricionales.
            for (int i = 1; i <= 14; i++) { dtNutricionales.Columns.Add("TextoNutricional" + i.ToString() + "_1", typeof(string)); }
            for (int i = 1; i <= 14; i++) { dtNutricionales.Columns.Add("TextoNutricional" + i.ToString() + "_2", typeof(string)); }

            //#5
            bool hayInforExtra = false;

            // Extra-information texts per article, looked up from dat_infor_extra by code. The
            // tables for dat_infor_forn and dat_infor_conserva below use the same
            // ten-text-plus-free-text layout, so UnirTextosCodigoInfor can combine the three.
            DataTable dtInforExtra = new DataTable();
            dtInforExtra.Columns.Add("IdArticulo", typeof(int));
            dtInforExtra.Columns.Add("CodigoInforExtra", typeof(int));
            for (int i = 1; i <= 10; i++) { dtInforExtra.Columns.Add("Texto" + i.ToString(), typeof(string)); }
            dtInforExtra.Columns.Add("TextoLibre", typeof(string));

            //#6
            bool hayForn = false;

            // Same shape as dtInforExtra, filled from dat_infor_forn through the shared
            // AddSiCodigoInforExtra helper.
            DataTable dtForn = new DataTable();
            dtForn.Columns.Add("IdArticulo", typeof(int));
            dtForn.Columns.Add("CodigoForn", typeof(int));
            for (int i = 1; i <= 10; i++) { dtForn.Columns.Add("Texto" + i.ToString(), typeof(string)); }
            dtForn.Columns.Add("TextoLibre", typeof(string));

            //#7
            bool hayConserva = false;

            // Same shape again, filled from dat_infor_conserva.
            DataTable dtConserva = new DataTable();
            dtConserva.Columns.Add("IdArticulo", typeof(int));
            dtConserva.Columns.Add("CodigoConserva", typeof(int));
            for (int i = 1; i <= 10; i++) { dtConserva.Columns.Add("Texto" + i.ToString(), typeof(string)); }
            dtConserva.Columns.Add("TextoLibre", typeof(string));

            //#8
            DataTable dtTarasSeccion = new DataTable();
            // Fixed tare per section, used only for the ACY client. TaraFija is text because it
            // holds whatever value the tuple received for the tare column.
            dtTarasSeccion.Columns.Add("IdArticulo", typeof(int));
            dtTarasSeccion.Columns.Add("IdSeccion", typeof(int));
            dtTarasSeccion.Columns.Add("IdTaraSeccion", typeof(int));
            dtTarasSeccion.Columns.Add("TaraFija", typeof(string));

            //#9
            bool hayTextos = false;
            bool hayNombres = false;

            // Split article texts. The ten Texto columns receive the pieces of the five joined
            // file fields (Texto1_Texto2 through Texto9_Texto10), and the hayTexto columns mark
            // which pieces were actually supplied.
            DataTable dtTextosUnidos = new DataTable();
            dtTextosUnidos.Columns.Add("IdArticulo", typeof(int));
            for (int i = 1; i <= 10; i++) { dtTextosUnidos.Columns.Add("Texto" + i.ToString(), typeof(string)); }
            // The hayTexto flags let GuardarTextosUnidos tell a text that was absent from the file
            // apart from one that was sent empty.
            for (int i = 1; i <= 10; i++) { dtTextosUnidos.Columns.Add("hayTexto" + i.ToString(), typeof(bool)); }

            //#10
            DataTable dtNombresUnidos = new DataTable();
            // Holds the joined Descripcion_Descripcion1 value per article, split later by
            // GuardarNombresUnidos.
            dtNombresUnidos.Columns.Add("IdArticulo", typeof(int));
            dtNombresUnidos.Columns.Add("Descripcion", typeof(string));
            dtNombresUnidos.Columns.Add("Descripcion1", typeof(string));

            //#11
            DataTable dtArticuloPack = new DataTable();
            // Pack components collected when a row's PluPack points to a different article. They
            // are written by GuardaArticulosPack at the very end, even when no plain article row
            // was inserted.
            dtArticuloPack.Columns.Add("IdPack", typeof(int));
            dtArticuloPack.Columns.Add("IdArticulo", typeof(int));
            dtArticuloPack.Columns.Add("Unidades", typeof(int));
            dtArticuloPack.Columns.Add("PrecioConIVA", typeof(object));

            // Once any row carries IdCodBarras 20, this stays true, so CrearCodigoBarras20 runs
            // once for the whole import.
            bool hayCodigoBarras20 = false;
            // Row counter used only to throttle the UI: every FrmMain.FrecuenciaSleep rows the
            // thread sleeps 1 ms.
            int z = 0;
            #endregion

            try
            {
                //Hay líneas para insertar
                //UPSERT-UPDATE/INSERT, METODO IMPORTACION DE ARTICULOS
                if (form.ContieneLineasInsertar)
                {
                    // One builder holds the whole statement text for a group: the queued deletes,
                    // then the INSERT header, the value tuples and one ON DUPLICATE clause per
                    // 500-row chunk.
                    StringBuilder strInsert = new StringBuilder();

                    //Borra los artículos que se van a volver a insertar
                    if (lstFilasDeleteForInsert.Count > 0)
                    {
                        // The deletes are only appended here, not run. They sit at the front of
                        // the builder and execute together with the first group's command at the
                        // end of that group.
                        for (int i = 0; i < lstFilasDeleteForInsert.Count; i++)
                        {
                            FileConfig fich = lstFilasDeleteForInsert[i];
                            object oIdArticulo = string.Empty;
                            foreach (FileConfig.Field campo in fich.listFields)
                            {

                                if ("IdArticulo".Equals(campo.name))
                                {
                                    oIdArticulo = campo.value;
                                    break;
                                }
                            }
                            // Company 1 is fixed in these deletes. The article id is concatenated
                            // as it appears in the field value.
                            strInsert.Append("Delete FROM dat_articulo WHERE IdEmpresa = 1 AND IdArticulo = " + oIdArticulo + ";");
                            strInsert.Append("Delete FROM dat_articulo_t_b WHERE IdEmpresa = 1 AND IdArticulo = " + oIdArticulo + ";");
                            strInsert.Append("Delete FROM dat_articulo_grupos WHERE IdEmpresa = 1 AND IdArticulo = " + oIdArticulo + ";");
                            form.RegArticulo = System.Convert.ToString(oIdArticulo);
                            // DoEvents lets the form repaint the progress label and react to
                            // cancel during long loops on the UI thread.
                            Application.DoEvents();

                            // With FrecuenciaSleep 100, the sleep happens when z is 0, 100, 200
                            // and so on.
                            if (z % FrmMain.FrecuenciaSleep == 0)
                            {
                                Thread.Sleep(1);
                            }
                            z++;
                        }
                    }

                    // Cleared before the batches run and set to true only when the affected-row
                    // total reaches the number of imported rows.
                    importacionArticulosCorrecta = false;
                    // operacion is reset per row at 237. operacion2 keeps the last explicit
                    // Operacion value and is passed to InsertarOnDuplicateArticulo.
                    string operacion = "'A'";
                    string operacion2 = "'M'";
                    int registrosInsertados = 0;
                    bool ficheroCorrecto = true;

                    // Rows are grouped by their CamposNoInsertar value. Rows that share a value
                    // share one column list, so each distinct value gets its own INSERT header
                    // built from its first row.
                    DataView distinctView = new DataView(form.dtInsertImport);
                    DataTable dtCamposNoInsertar = distinctView.ToTable(true, new string[] { "CamposNoInsertar" });

                    bool insertarGruposPorPrecio = false;
                    bool asignarGrupoPrecio = false;
                    bool insertarGruposPorTecla = false;
                    bool asignarGrupoTecla = false;

                    //Si no es fichero Dallalor, comprueba las asignaciones de sus grupos
                    if (!esFicheroArtbalia && dtCamposNoInsertar.Rows.Count > 0)
                    {
                        // The four group-assignment flags are read once, from the first row of the
                        // first group, and apply to every group and row that follows.
                        DataRow[] rowsImport = form.dtInsertImport.Select("CamposNoInsertar = '" + dtCamposNoInsertar.Rows[0]["CamposNoInsertar"] + "'");

                        if (rowsImport.Length > 0)
                        {
                            // ObtenerAsignacionesGrupo decides whether prices and direct keys are
                            // stored per group, and whether the article's own group id overrides
                            // the field's group.
                            ObtenerAsignacionesGrupo(((GeneralIntegration.FileConfig)rowsImport[0]["LstInsert"]), out insertarGruposPorPrecio, out asignarGrupoPrecio,
                                                                                                                 out insertarGruposPorTecla, out asignarGrupoTecla);
                        }
                    }

                    // One pass per distinct column set. Each pass builds and executes its own
                    // statement before moving on.
                    for (int i = 0; i < dtCamposNoInsertar.Rows.Count; i++)
                    {
                        DataRow[] rowsImport = form.dtInsertImport.Select("CamposNoInsertar = '" + dtCamposNoInsertar.Rows[i]["CamposNoInsertar"] + "'");

                        if (rowsImport.Length > 0)
                        {
                            // Writes the INSERT column list for this group. Every tuple appended
                            // below must supply values in that same order and count, or the
                            // statement fails.
                            InsertarCabeceraArticulo(strInsert, ((GeneralIntegration.FileConfig)rowsImport[0]["LstInsert"]));

                            // control counts rows in the current 500-row chunk and starts at 1, so
                            // it reaches 500 on the 500th row (j = 499).
                            z = 0;
                            int control = 1;
                            object IdArticulo = string.Empty;

                            // For each row, a first pass reads pack data, then non-pack rows get a
                            // value tuple. The row's related data is then queued, and the
                            // statement is closed at chunk boundaries.
                            for (int j = 0; j < rowsImport.Length; j++)
                            {
                                string strDescripcion = string.Empty;
                                int idSeccion = int.MinValue;
                                bool modificadoTextos = false;
                                bool modificadoTextosG = false;
                                bool modificadoNutricionales = false;
                                // The empty quoted literal marks "no operation given". It is
                                // replaced either by the row's Operacion field or by an existence
                                // check.
                                operacion = "''";
                                operacion2 = "'M'";
                                // Despite its name, this holds the parsed ModificaPV value.
                                // int.MinValue means the file had no such field, and the tuple
                                // then gets a default.
                                int PrecioConIVA = int.MinValue;

                                //DatosPrecio
                                object IdGrupoArticulo = int.MinValue;
                                // int.MinValue and empty strings act as "not present" markers.
                                // Later steps test for exactly these values, so changing a default
                                // changes which branches run.
                                object PrecioConIVAGrupos = string.Empty;
                                object TeclaDirecta = string.Empty;
                                object IdGrupoPrecio = int.MinValue;
                                object IdGrupoTecla = int.MinValue;

                                // Ingredient codes are read only for non-Artbalia files. Empty
                                // ones are passed through, and AddSiCodigoIngrediente handles
                                // them.
                                object CodigoIngrediente1 = string.Empty;
                                object CodigoIngrediente2 = string.Empty;
                                object CodigoIngrediente3 = string.Empty;
                                object CodigoIngrediente4 = string.Empty;
                                object CodigoIngrediente5 = string.Empty;
                                object CodigoIngrediente6 = string.Empty;
                                object CodigoIngrediente7 = string.Empty;
                                object CodigoIngrediente8 = string.Empty;
                                object CodigoIngrediente9 = string.Empty;
                                object CodigoIngrediente10 = string.Empty;

                                //Taras Fijas
                                object idTipo = string.Empty;
                                // TaraFija can be replaced by PesoFijo when IdTipo is 3, which
                                // needs both values read before TaraFija in field order.
                                object pesoFijo = string.Empty;
                                object taraFija = string.Empty;

                                //Nutricionales
                                object CodigoNutricional = string.Empty;

                                //Info extra
                                object CodigoInforExtra = string.Empty;
                                object CodigoForn = string.Empty;
                                object CodigoConserva = string.Empty;

                                //Secciones
                                object IdIngredienteSeccion = string.Empty;
                                object IdTaraSeccion = string.Empty;

                                // Five slots, one per joined text field (Texto1_Texto2 to
                                // Texto9_Texto10), filled at 529 onward.
                                object[] totalTextoUnido = new object[5];

                                for (int k = 0; k < 5; k++)
                                {
                                    totalTextoUnido[k] = string.Empty;
                                }

                                // Marks which joined text fields the row actually contained, so
                                // unchanged texts are not cleared.
                                bool[] haytexto = { false, false, false, false, false };

                                //textos unidos
                                object totalTexto = string.Empty;
                                // True only when the row carried Descripcion_Descripcion1. That is
                                // what triggers the names table.
                                bool totalTextoJuntos = false;

                                //Sobre articulos
                                object Cantidad1_1 = string.Empty; object Cantidad1_2 = string.Empty;
                                // Offer cells: three quantity/price pairs for two segments (_1 and
                                // _2). They are read only from virtual fields of non-Artbalia
                                // files.
                                object Cantidad2_1 = string.Empty; object Cantidad2_2 = string.Empty;
                                object Cantidad3_1 = string.Empty; object Cantidad3_2 = string.Empty;
                                object Precio1_1 = string.Empty; object Precio1_2 = string.Empty;
                                object Precio2_1 = string.Empty; object Precio2_2 = string.Empty;
                                object Precio3_1 = string.Empty; object Precio3_2 = string.Empty;

                                //Articulo Pack
                                object dePack = string.Empty;
                                // Pack price as text. It becomes "0.0" when the formatted price is
                                // longer than 7 characters.
                                string precioPack = string.Empty;
                                object unidadesPack = string.Empty;

                                // A pack row adds no tuple to the INSERT. It only feeds
                                // dtArticuloPack and the section list.
                                bool esPack = false; 

                                // Each DataRow carries its already-parsed FileConfig in the
                                // LstInsert column. Field values there are already SQL-ready
                                // literals.
                                FileConfig LstInsert = ((GeneralIntegration.FileConfig)rowsImport[j]["LstInsert"]);

                                // First pass: only gathers id, pack, price, unit and operation
                                // values. Nothing is appended to the statement yet.
                                if (LstInsert.listFields != null)
                                {
//PLU PACK
//Recorre los campos para obtener el plu del pack y sus datos
                                    foreach (FileConfig.Field campo in LstInsert.listFields)
                                    {
                                        if ("IdArticulo".Equals(campo.name))
                                        {
                                            IdArticulo = campo.value;
                                        }
                                        else if ("PluPack".Equals(campo.name))
                                        {
                                            dePack = campo.value;
                                        }
                                        else if ("PrecioConIVA".Equals(campo.name))
                                        {
                                            // The company's decimal count is read from the
                                            // database for each PrecioConIVA field, so each price
                                            // field costs one extra query.
                                            int decimalesImporte = DatosComunes.NumeroDecimalesImporteEmpresa(1, conexion);
                                            precioPack = FuncionesComunes.FormateaFloat(campo.value.ToString(), decimalesImporte);
                                            // If the price formats to more than 7 characters, the
                                            // pack gets "0.0". Otherwise the raw field value is
                                            // kept, not the formatted text.
                                            if (precioPack.Length > 7)
                                            {
                                                precioPack = "0.0";
                                            }
                                            else
                                            {
                                                precioPack = campo.value.ToString();
                                            }
                                        }
                                        else if ("UnidadesEnPack".Equals(campo.name))
                                        {
                                            unidadesPack = campo.value;
                                        }
                                        else if ("Operacion".Equals(campo.name))
                                        {
                                            operacion = campo.value.ToString();
                                        }
                                    }

                                    // A row is a pack only when PluPack parses to a positive
                                    // integer that differs from the article id.
                                    if (!string.IsNullOrEmpty(dePack.ToString()))
                                    {
                                        int pluPack = 0;
                                        int.TryParse(dePack.ToString(), out pluPack);

                                        int pluArt = 0;
                                        int.TryParse(IdArticulo.ToString(), out pluArt);

                                        // Example: IdArticulo 15 with PluPack 40 is a pack.
                                        // PluPack 15, 0, blank or non-numeric leaves it a normal
                                        // article.
                                        if (pluArt != pluPack && pluPack > 0)
                                        {
                                            esPack = true;
                                        }
                                    }
                                }

                                // Normal article: build one value tuple whose order follows the
                                // header written by InsertarCabeceraArticulo.
                                if (!esPack)
                                {
//Sin operacion indicada se comprueba si el articulo existe para decidir entre alta y modificacion
                                    if (operacion.Equals("''"))
                                    {
                                        // With no explicit operation, one existence query per row
                                        // decides the mode. A missing article becomes 'A' (new)
                                        // and an existing one 'M' (modified), which then controls
                                        // the change checks and the flags below.
                                        if (!ExisteArticulo(conexion, IdArticulo))
                                        {
                                            operacion = "'A'";
                                        }
                                        else
                                        {
                                            operacion = "'M'";
                                        }
                                    }

                                    // Despite its name, false here means at least one tuple has
                                    // been written. Only then are the batch executed and the
                                    // follow-up tables saved. It is never set back to true for
                                    // later groups.
                                    ficheroCorrecto = false;

                                    // Opens this row's value tuple. It is closed by the literal
                                    // appended at 649.
                                    strInsert.Append("(");

                                    if (LstInsert.listFields != null)
                                    {
                                        //Recorrido para montar el insert con todos los campos del fichero correspondientes
                                        foreach (FileConfig.Field campo in LstInsert.listFields)
                                        {
                                            // Fields typed as campoOperacion carry no column value
                                            // and are skipped entirely.
                                            if (campo.type != FileConfig.TipoDato.campoOperacion.ToString())
                                            {
                                                if (campo.name != "Operacion")
                                                {
                                                    // Virtual fields have no column of their own in the
                                                    // statement, except PorcentajeIVA, which is turned
                                                    // into an IVA id below.
                                                    if (!EsCampoVirtualArticulo(campo.name))
                                                    {
                                                        // IdGrupoArticulo is captured at 578 for group
                                                        // handling and is never written as an article
                                                        // column.
                                                        if (campo.name != "IdGrupoArticulo")
                                                        {
                                                            //Recorrido normal, por cada valor el resultado se añade directamente al insert en sus correspondientes campos
                                                            if (campo.notInsert == null)
                                                            {
                                                                if ("TaraFija".Equals(campo.name))
                                                                {
                                                                    taraFija = campo.value;
                                                                    // Example: IdTipo 3 and PesoFijo 250 read earlier,
                                                                    // then TaraFija 10, puts 250 in the tare column. Any
                                                                    // other IdTipo keeps 10.
                                                                    if (!string.IsNullOrEmpty(System.Convert.ToString(idTipo)) && !string.IsNullOrEmpty(System.Convert.ToString(pesoFijo)))
                                                                    {
                                                                        int idtaratipo = 0;
                                                                        int.TryParse(System.Convert.ToString(idTipo), out idtaratipo);
                                                                        if (idtaratipo == 3)
                                                                        {
                                                                            taraFija = pesoFijo;
                                                                        }
                                                                    }
                                                                    strInsert.Append(taraFija + ",");
                                                                }
                                                                else if ("PrecioConIVA".Equals(campo.name))
                                                                {
                                                                    // Same length rule as for packs, but an over-long
                                                                    // price becomes "0" here. The raw value is still
                                                                    // kept for the group price at 458.
                                                                    int decimalesImporte = DatosComunes.NumeroDecimalesImporteEmpresa(1, conexion);
                                                                    //comprueba el tamaño del campo, si es superior a 7 lo pone a cero
                                                                    if (FuncionesComunes.FormateaFloat(campo.value.ToString(), decimalesImporte).Length > 7)
                                                                    {
                                                                        // The formatted text is used only to measure length.
                                                                        // The literal written is either 0 or the untouched
                                                                        // field value.
                                                                        strInsert.Append("0" + ",");
                                                                    }
                                                                    else
                                                                    {
                                                                        strInsert.Append(campo.value + ",");
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    strInsert.Append(campo.value + ",");
                                                                }

                                                                // Texto1 to Texto10 (names under 8 characters
                                                                // starting with "Texto") and the joined text fields
                                                                // trigger a stored-value comparison. This is done
                                                                // only for modifications, and only until one
                                                                // difference is found.
                                                                if (("Texto".Equals(campo.name.Substring(0, 5)) && campo.name.Length < 8) || esCampoTextoUnido(campo.name))
                                                                {
                                                                    if (!modificadoTextos && operacion.Equals("'M'"))
                                                                    {
                                                                        // Once a text differs, modificadoTextos stays true
                                                                        // and no further queries are made for this row.
                                                                        modificadoTextos = ComprobarModificadoTextos(conexion, IdArticulo, campo);
                                                                    }
                                                                }

                                                                // For an existing article, one query compares
                                                                // TextoLibre with the stored value.
                                                                if ("TextoLibre".Equals(campo.name) && !modificadoTextosG && operacion.Equals("'M'"))
                                                                {
                                                                    modificadoTextosG = ComprobarModificadoTextoG(conexion, IdArticulo, campo);
                                                                }
                                                                // For an existing article, nutritional fields are
                                                                // compared one by one until the first difference.
                                                                if (campo.name.Contains("TextoNutricional") && !modificadoNutricionales && operacion.Equals("'M'"))
                                                                {
                                                                    modificadoNutricionales = ComprobarModificadoNutricionales(conexion, IdArticulo, campo);
                                                                }
                                                                if ("IdSeccion".Equals(campo.name))
                                                                {
                                                                    // A non-numeric section becomes 0, so the row still
                                                                    // lands in section 0 of lstSecciones.
                                                                    if (!int.TryParse(System.Convert.ToString(campo.value), out idSeccion))
                                                                    {
                                                                        idSeccion = 0;
                                                                    }
                                                                }
                                                                if ("IdArticulo".Equals(campo.name))
                                                                {
                                                                    IdArticulo = campo.value;
                                                                }
                                                                if ("Descripcion".Equals(campo.name))
                                                                {
                                                                    strDescripcion = System.Convert.ToString(campo.value);
                                                                }
                                                                if ("PrecioConIVA".Equals(campo.name))
                                                                {
                                                                    PrecioConIVAGrupos = campo.value;
                                                                    IdGrupoPrecio = campo.groupArticle;
                                                                }
                                                                if ("TeclaDirecta".Equals(campo.name))
                                                                {
                                                                    TeclaDirecta = campo.value;
                                                                    IdGrupoTecla = campo.groupArticle;
                                                                }
                                                                //Comprueba el estado de modificaPrecio
                                                                if ("ModificaPV".Equals(campo.name))
                                                                {
                                                                    // A non-numeric ModificaPV counts as 1.
                                                                    if (!int.TryParse(System.Convert.ToString(campo.value), out PrecioConIVA))
                                                                    {
                                                                        PrecioConIVA = 1;
                                                                    }
                                                                }

                                                                // Artbalia files skip ingredient codes, offers,
                                                                // groups and all side tables.
                                                                if (!esFicheroArtbalia)
                                                                {
                                                                    // Cogemos los Códigos Ingredientes
                                                                    if ("CodigoIngrediente1".Equals(campo.name)) { CodigoIngrediente1 = campo.value; }
                                                                    else if ("CodigoIngrediente2".Equals(campo.name)) { CodigoIngrediente2 = campo.value; }
                                                                    else if ("CodigoIngrediente3".Equals(campo.name)) { CodigoIngrediente3 = campo.value; }
                                                                    else if ("CodigoIngrediente4".Equals(campo.name)) { CodigoIngrediente4 = campo.value; }
                                                                    else if ("CodigoIngrediente5".Equals(campo.name)) { CodigoIngrediente5 = campo.value; }
                                                                    else if ("CodigoIngrediente6".Equals(campo.name)) { CodigoIngrediente6 = campo.value; }
                                                                    else if ("CodigoIngrediente7".Equals(campo.name)) { CodigoIngrediente7 = campo.value; }
                                                                    else if ("CodigoIngrediente8".Equals(campo.name)) { CodigoIngrediente8 = campo.value; }
                                                                    else if ("CodigoIngrediente9".Equals(campo.name)) { CodigoIngrediente9 = campo.value; }
                                                                    else if ("CodigoIngrediente10".Equals(campo.name)) { CodigoIngrediente10 = campo.value; }
                                                                }

                                                                if ("IdTipo".Equals(campo.name))
                                                                {
                                                                    idTipo = campo.value;
                                                                }
                                                                if ("PesoFijo".Equals(campo.name))
                                                                {
                                                                    pesoFijo = campo.value;
                                                                }

                                                                if ("CodigoNutricional".Equals(campo.name))
                                                                {
                                                                    CodigoNutricional = campo.value;
                                                                }

                                                                if ("CodigoInforExtra".Equals(campo.name))
                                                                {
                                                                    CodigoInforExtra = campo.value;
                                                                }
                                                                if ("CodigoForn".Equals(campo.name))
                                                                {
                                                                    CodigoForn = campo.value;
                                                                }
                                                                if ("CodigoConserva".Equals(campo.name))
                                                                {
                                                                    CodigoConserva = campo.value;
                                                                }

                                                                // Section-specific ingredient and tare ids are read
                                                                // only for the ACY client.
                                                                if (FrmMain.CLIENTE_ACTUAL == Globales.Cliente.ACY)
                                                                {
                                                                    if ("IdIngredienteSeccion".Equals(campo.name))
                                                                    {
                                                                        IdIngredienteSeccion = campo.value;
                                                                    }
                                                                    if ("IdTaraSeccion".Equals(campo.name))
                                                                    {
                                                                        IdTaraSeccion = campo.value;
                                                                    }
                                                                }

                                                                // Each joined text field fills its slot and marks it
                                                                // present. AddSiTextosUnidos later splits the slots
                                                                // into dtTextosUnidos.
                                                                if (esCampoTextoUnido(campo.name))
                                                                {
                                                                    if ("Texto1_Texto2".Equals(campo.name))
                                                                    {
                                                                        haytexto[0] = true;
                                                                        totalTextoUnido[0] = campo.value;
                                                                    }
                                                                    else if ("Texto3_Texto4".Equals(campo.name))
                                                                    {
                                                                        haytexto[1] = true;
                                                                        totalTextoUnido[1] = campo.value;
                                                                    }
                                                                    else if ("Texto5_Texto6".Equals(campo.name))
                                                                    {
                                                                        haytexto[2] = true;
                                                                        totalTextoUnido[2] = campo.value;
                                                                    }
                                                                    else if ("Texto7_Texto8".Equals(campo.name))
                                                                    {
                                                                        haytexto[3] = true;
                                                                        totalTextoUnido[3] = campo.value;
                                                                    }
                                                                    else if ("Texto9_Texto10".Equals(campo.name))
                                                                    {
                                                                        haytexto[4] = true;
                                                                        totalTextoUnido[4] = campo.value;
                                                                    }
                                                                }
                                                                if ("Descripcion_Descripcion1".Equals(campo.name))
                                                                {
                                                                    // Besides being written as a column, the joined name
                                                                    // is kept for dtNombresUnidos. The progress label
                                                                    // shows it with character code 8 removed.
                                                                    totalTexto = campo.value;
                                                                    totalTextoJuntos = true;
                                                                    //Cogemos la descripcion para mostrar
                                                                    strDescripcion = System.Convert.ToString(campo.value).Replace(System.Convert.ToString(System.Convert.ToChar(8)), "");
                                                                }
                                                                if ("IdCodBarras".Equals(campo.name) && !hayCodigoBarras20)
                                                                {
                                                                    // Only checked until the first row with value 20 is
                                                                    // found.
                                                                    int codigoBarras = 0;
                                                                    int.TryParse(System.Convert.ToString(campo.value), out codigoBarras); ;

                                                                    // Any other value, or a non-numeric one, leaves the
                                                                    // flag unchanged.
                                                                    if (codigoBarras == 20)
                                                                    {
                                                                        hayCodigoBarras20 = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The group arrives as the field's value, kept as an
                                                            // object. It is cast to string at 676.
                                                            IdGrupoArticulo = campo.value;
                                                        }
                                                    }
                                                    else if (!esFicheroArtbalia)
                                                    {
                                                        // Offer cells are captured but not written into the
                                                        // article tuple; they go to dtDatosOfertasArticulo.
                                                        if ("Cantidad1_1".Equals(campo.name)) { Cantidad1_1 = campo.value; }
                                                        else if ("Cantidad2_1".Equals(campo.name)) { Cantidad2_1 = campo.value; }
                                                        else if ("Cantidad3_1".Equals(campo.name)) { Cantidad3_1 = campo.value; }
                                                        else if ("Cantidad1_2".Equals(campo.name)) { Cantidad1_2 = campo.value; }
                                                        else if ("Cantidad2_2".Equals(campo.name)) { Cantidad2_2 = campo.value; }
                                                        else if ("Cantidad3_2".Equals(campo.name)) { Cantidad3_2 = campo.value; }
                                                        else if ("Precio1_1".Equals(campo.name)) { Precio1_1 = campo.value; }
                                                        else if ("Precio2_1".Equals(campo.name)) { Precio2_1 = campo.value; }
                                                        else if ("Precio3_1".Equals(campo.name)) { Precio3_1 = campo.value; }
                                                        else if ("Precio1_2".Equals(campo.name)) { Precio1_2 = campo.value; }
                                                        else if ("Precio2_2".Equals(campo.name)) { Precio2_2 = campo.value; }
                                                        else if ("Precio3_2".Equals(campo.name)) { Precio3_2 = campo.value; }
                                                        else if ("PorcentajeIVA".Equals(campo.name))
                                                        {
                                                            // PorcentajeIVA is a virtual field that still
                                                            // produces a column: IdIVAArticulo maps the
                                                            // percentage to an id, which is appended in its
                                                            // place.
                                                            object idIVAArticulo = IdIVAArticulo(cm, conexion, transaccion, campo.value);
                                                            strInsert.Append(idIVAArticulo + ",");
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // An explicit Operacion field overrides both the row
                                                    // mode and the ON DUPLICATE mode passed to
                                                    // InsertarOnDuplicateArticulo.
                                                    operacion = System.Convert.ToString(campo.value);
                                                    operacion2 = System.Convert.ToString(campo.value);
                                                }
                                            }
                                        }
                                    }

                                    //Hay que hacer comprobaciones de si solo ha actualizado PV u otros campos pero no alguno metido en el fichero de texto
                                    if (PrecioConIVA == int.MinValue)
                                    {
                                        // Without a ModificaPV field, the tuple still gets 1 in
                                        // its place so the value count matches the header.
                                        strInsert.Append("1, ");
                                        PrecioConIVA = 1;
                                    }

                                    // Si no tiene seccion le metemos un 0 siempre obligatorio para no fallar el insert o update
                                    if (idSeccion == int.MinValue)
                                    {
                                        // Likewise, a missing section writes 0 so the tuple keeps
                                        // its shape.
                                        strInsert.Append("0, ");
                                        idSeccion = 0;
                                    }
                                    // Texts-modified flag: 1 for new articles or when a Texto or
                                    // joined text differed from the database.
                                    if (modificadoTextos || operacion.Equals("'A'"))
                                    {
                                        strInsert.Append("1, ");
                                    }
                                    else
                                    {
                                        strInsert.Append("0, ");
                                    }
                                    int codigoInforExtra = 0;
                                    // Free-text flag: also 1 whenever CodigoInforExtra parses as
                                    // an integer. For example, code "12" sets it even if
                                    // TextoLibre itself was unchanged. The empty default fails the
                                    // parse.
                                    if (modificadoTextosG || operacion.Equals("'A'") || int.TryParse(System.Convert.ToString(CodigoInforExtra), out codigoInforExtra))
                                    {
                                        strInsert.Append("1, ");
                                    }
                                    else
                                    {
                                        strInsert.Append("0, ");
                                    }
                                    // Nutritional-modified flag: 1 for new articles or when any
                                    // TextoNutricional field differed.
                                    if (modificadoNutricionales || operacion.Equals("'A'"))
                                    {
                                        strInsert.Append("1, ");
                                    }
                                    else
                                    {
                                        strInsert.Append("0, ");
                                    }
                                    // Closes the tuple with two fixed 1 columns, the operation
                                    // literal, the 'rgi' origin marker and the database's current
                                    // timestamp. The trailing comma separates this tuple from the
                                    // next one.
                                    strInsert.Append("1, 1, " + operacion + ", 'rgi', CURRENT_TIMESTAMP()), ");
                                }
                                else
                                {
                                    // A pack row writes no tuple, but applies the same defaults so
                                    // the section bookkeeping below behaves alike.
                                    if (PrecioConIVA == int.MinValue)
                                    {
                                        PrecioConIVA = 1;
                                    }
                                    // Si no tiene seccion le metemos un 0 siempre obligatorio para no fallar el insert o update
                                    if (idSeccion == int.MinValue)
                                    {
                                        idSeccion = 0;
                                    }
                                }

                                // Each distinct section is collected once, including 0, for
                                // CrearSeccionesArticulo after the batch.
                                if (!lstSecciones.Contains(idSeccion)) { lstSecciones.Add(idSeccion); }

                                if (!esFicheroArtbalia)
                                {
                                    // List of group ids this row is stored under. It is one entry
                                    // unless the group is 999.
                                    string[] listaUnidosaGuardar = null;
                                    //Unimos los precios y unidad medida junto con grupos y grupos de precio
                                    //IdGrupoArticulo obtiene el grupo al que pertenece dicho articulo
                                    //IdGrupoArticulo 999 indica que el articulo pertenece a todos los grupos existentes

                                    if (!int.MinValue.Equals(IdGrupoArticulo))
                                    {
                                        int grupo = 0;
                                        // A group field that does not parse leaves grupo at 0 and
                                        // is stored as given in the else branch below.
                                        int.TryParse(((string)IdGrupoArticulo).Trim(), out grupo);
                                        if (grupo == 999)
                                        {
                                            //Obtener Todos los grupos de la empresa
                                            listaUnidosaGuardar = BuscarTodosGrupos(conexion, lstGruposArticuloNuevos);
                                        }
                                        else
                                        {
                                            // Resizing a null array creates a new one-element
                                            // array.
                                            Array.Resize(ref listaUnidosaGuardar, 1);
                                            listaUnidosaGuardar[0] = IdGrupoArticulo.ToString();
                                        }
                                    }
                                    else
                                    {
                                        // With no group field, the single entry is the text of
                                        // int.MinValue. The parse check at 699 then rejects it, so
                                        // the price and key groups keep the field's own
                                        // groupArticle.
                                        Array.Resize(ref listaUnidosaGuardar, 1);
                                        listaUnidosaGuardar[0] = IdGrupoArticulo.ToString();
                                    }

                                    // Every following side-table call runs once per group in the
                                    // list, so a 999 row reaches them once for every group
                                    // BuscarTodosGrupos returns.
                                    foreach (string grupoUnidoaGuardar in listaUnidosaGuardar)
                                    {
                                        IdGrupoArticulo = grupoUnidoaGuardar;

                                        int grupoGuardar;
                                        // Example: group "5" with asignarGrupoPrecio set stores
                                        // the price under group 5, whatever groupArticle the
                                        // PrecioConIVA field carried.
                                        if (int.TryParse(grupoUnidoaGuardar.Trim(), out grupoGuardar) && grupoGuardar != int.MinValue)
                                        {
                                            if (asignarGrupoPrecio)
                                            {
                                                IdGrupoPrecio = IdGrupoArticulo;
                                            }

                                            if (asignarGrupoTecla)
                                            {
                                                IdGrupoTecla = IdGrupoArticulo;
                                            }
                                        }
                                        //Comprobando si los grupos ya han sido creados
                                        lstGruposArticuloNuevos = AddGrupoLista(lstGruposArticuloNuevos, IdGrupoPrecio);
                                        // AddGrupoLista records group ids that CrearGruposArticulo
                                        // may need to create before linking articles to them.
                                        lstGruposArticuloNuevos = AddGrupoLista(lstGruposArticuloNuevos, IdGrupoTecla);
                                        //Añadimos al dataTable de articulos con cada grupo para luego insertarlos en la bbdd
                                        dtDatosGrupoArticulo = AddDatosGrupoLista(dtDatosGrupoArticulo, IdArticulo, insertarGruposPorPrecio, IdGrupoPrecio, PrecioConIVAGrupos, "PrecioConIVA");
                                        dtDatosGrupoArticulo = AddDatosGrupoLista(dtDatosGrupoArticulo, IdArticulo, insertarGruposPorTecla, IdGrupoTecla, TeclaDirecta, "TeclaDirecta");

                                        // importacionConGrupo is a static member, set once any
                                        // article/group row exists. It is never cleared here.
                                        if (dtDatosGrupoArticulo.Rows.Count > 0) { importacionConGrupo = true; }

                                        //Guardar la lista de ofertas de artículos para realizar un INSERT al finalizar la importacion
                                        AddDatosOfertasArticulo(ref dtDatosOfertasArticulo, IdArticulo, Cantidad1_1, Cantidad2_1, Cantidad3_1, Cantidad1_2, Cantidad2_2, Cantidad3_2, Precio1_1, Precio2_1, Precio3_1, Precio1_2, Precio2_2, Precio3_2);

                                        //*** #3
                                        hayIngredientes = AddSiCodigoIngrediente(conexion, ref dtIngredientes, IdArticulo, CodigoIngrediente1, CodigoIngrediente2, CodigoIngrediente3, CodigoIngrediente4, CodigoIngrediente5, CodigoIngrediente6, CodigoIngrediente7, CodigoIngrediente8, CodigoIngrediente9, CodigoIngrediente10);
                                        //*** #5
                                        hayNutricionales = AddSiCodigoNutricional(conexion, ref dtNutricionales, IdArticulo, CodigoNutricional);
                                        //*** #6
                                        hayInforExtra = AddSiCodigoInforExtra(conexion, ref dtInforExtra, IdArticulo, CodigoInforExtra, "dat_infor_extra");
                                        //*** #7
                                        hayForn = AddSiCodigoInforExtra(conexion, ref dtForn, IdArticulo, CodigoForn, "dat_infor_forn");
                                        //*** #8
                                        hayConserva = AddSiCodigoInforExtra(conexion, ref dtConserva, IdArticulo, CodigoConserva, "dat_infor_conserva");
                                        //*** #7-8
                                        UnirTextosCodigoInfor(IdArticulo, hayInforExtra, dtInforExtra, hayForn, dtForn, hayConserva, dtConserva);

                                        // Texts are queued only for new articles or changed texts,
                                        // so unchanged 'M' rows leave dat_articulo_t_b as it is.
                                        if (modificadoTextos || operacion.Equals("'A'"))
                                        {
                                            //*** #8
                                            hayTextos = AddSiTextosUnidos(conexion, ref dtTextosUnidos, IdArticulo, totalTextoUnido, haytexto);
                                        }
                                        // Only rows that carried Descripcion_Descripcion1 add to
                                        // dtNombresUnidos.
                                        if (totalTextoJuntos)
                                        {
                                            //*** #9
                                            hayNombres = AddSiNombresUnidos(conexion, ref dtNombresUnidos, IdArticulo, totalTexto);
                                        }
                                        if (FrmMain.CLIENTE_ACTUAL == Globales.Cliente.ACY)
                                        {
                                            //***#10 
                                            if (!string.IsNullOrEmpty(System.Convert.ToString(IdIngredienteSeccion)))
                                            {
                                                // The section id comes from this row's IdSeccion,
                                                // defaulting to 0, so ingredients attach to that
                                                // section.
                                                dtSeccionesIngredientes = DataManagerTormelia.AddIngredienteSeccion(conexion, dtSeccionesIngredientes, IdArticulo, idSeccion, IdIngredienteSeccion);
                                            }
                                            //*** #11
                                            if (!string.IsNullOrEmpty(System.Convert.ToString(IdTaraSeccion)))
                                            {
                                                // Passes taraFija after any PesoFijo substitution,
                                                // together with IdTipo.
                                                dtTarasSeccion = DataManagerTormelia.AddTaraSeccion(conexion, dtTarasSeccion, IdArticulo, idSeccion, IdTaraSeccion, taraFija, idTipo);
                                            }
                                        }


                                        //Compruebo si el pack contiene el mismo plu o no es pack
                                        int plu = 0;
                                        // Recomputes the pack test from 351 for this path. A row
                                        // that was a pack is still reached here, since only the
                                        // tuple was skipped.
                                        int.TryParse(dePack.ToString(), out plu);
                                        int pluart = 0;
                                        int.TryParse(IdArticulo.ToString(), out pluart);
                                        // A different positive PluPack adds a component row and
                                        // sets the caller's hayArticulosPack.
                                        if (pluart != plu && plu > 0)
                                        {
                                            //Si se da la condición se añade al datatable para actualizar los articulos "pack"
                                            hayArticulosPack = true; AddDatosArticuloPack(ref dtArticuloPack, IdArticulo, dePack, unidadesPack, precioPack);
                                        }
                                    }
                                }

                                //Corto la sentencia y hago el upsert en cada iteración (500 registros por iteración)
                                if (control == 500)
                                {
                                    // At every 500th row the statement gets its ON DUPLICATE
                                    // clause. Pack rows count toward the 500 even though they
                                    // wrote no tuple.
                                    InsertarOnDuplicateArticulo(strInsert, ((GeneralIntegration.FileConfig)rowsImport[0]["LstInsert"]), operacion2, insertarGruposPorPrecio, insertarGruposPorTecla);

                                    //Controlo cuando el registro es el último para no añadir la cababera
                                    if (j < rowsImport.Length - 1)
                                    {
                                        // A new header starts the next chunk in the same builder,
                                        // unless this was the final row.
                                        InsertarCabeceraArticulo(strInsert, ((GeneralIntegration.FileConfig)rowsImport[0]["LstInsert"]));
                                    }
                                    // Reset to 0 because the increment at 801 brings it back to 1
                                    // for the next row.
                                    control = 0;
                                }

                                // Progress label: id plus description, refreshed for every row.
                                form.RegArticulo = IdArticulo + " - " + strDescripcion;
                                Application.DoEvents();

                                // z was reset for this group, so the sleep rhythm restarts with
                                // each group.
                                if (z % FrmMain.FrecuenciaSleep == 0)
                                {
                                    Thread.Sleep(1);
                                }

                                //cierre de aplicacion o cancelado por usuario
                                if (FrmMain.CerrarAplicacion)
                                { throw new Exception(LogApl.userClosed); }

                                // Checked after each row: closing the form or cancelling throws,
                                // which reaches the catch below and aborts the whole import.
                                z++;

                                control++;
                            }

                            //Compruebo que se han insertado todos los artículos en la BBDD
                            if (!ficheroCorrecto)
                            {
                                //Si los registros no es múltiplo de 500 realizo la sentencia para los últimos registros
                                if (rowsImport.Length % 500 != 0)
                                {
                                    // Closes the last partial chunk. Example: 1,203 rows close at
                                    // rows 500 and 1,000, and the remaining 203 are closed here.
                                    // With exactly 1,000 rows, both chunks are already closed.
                                    InsertarOnDuplicateArticulo(strInsert, ((GeneralIntegration.FileConfig)rowsImport[0]["LstInsert"]), operacion2, insertarGruposPorPrecio, insertarGruposPorTecla);
                                }

                                // All chunks of the group, plus the queued deletes for the first
                                // group, run as one command text on the caller's transaction.
                                cm = AccesoDatosGenerico.CreateCommand(conexion, strInsert.ToString());
                                cm.Transaction = transaccion;
                                int registrosinsert = 0;
                                // The command runs only if the group's last article id is not
                                // empty. Otherwise the text is discarded at 822 without executing.
                                if (!string.IsNullOrEmpty(IdArticulo.ToString()))
                                {
                                    // The affected-row count covers every statement in the text,
                                    // including the deletes, so it is not a one-per-article count.
                                    registrosinsert = cm.ExecuteNonQuery();
                                }

                                // Running total across groups, compared with the number of import
                                // rows at 830.
                                registrosInsertados += registrosinsert;
                                // Empties the builder so the next group starts from its own
                                // header.
                                strInsert.Length = 0;
                            }
                        }
                    }

                    #region Mostrar Report
                    // Counts every import row, packs included.
                    int TotalRowsImport = form.dtInsertImport.Rows.Count;

                    // Success is reported when the summed affected rows reach the row count. The
                    // "*" in the translated message is replaced by that count.
                    if (registrosInsertados >= TotalRowsImport)
                    {
                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsInserted").Replace("*", TotalRowsImport.ToString()));
                        importacionArticulosCorrecta = true;
                    }
                    else
                    {
                        Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorItemsInserted"));
                    }
                    #endregion

                    if (!ficheroCorrecto)
                    {
                        // Runs only when at least one tuple was written, creating or updating the
                        // sections collected at 664.
                        CrearSeccionesArticulo(cm, conexion, transaccion, lstSecciones);

                        //Si no es fichero Dallalor
                        if (!esFicheroArtbalia)
                        {
                            // Groups are handled before offers and other side data, which are
                            // keyed by article.
                            CrearGruposArticulo(cm, conexion, transaccion, lstGruposArticuloNuevos, dtDatosGrupoArticulo, insertarGruposPorPrecio, insertarGruposPorTecla, FrmMain.PathCompletoFicheroIntegracion);

                            // Offers are saved only when at least one offer row was collected, and
                            // only then is hayOfertasArticulo raised.
                            if (dtDatosOfertasArticulo.Rows.Count > 0)
                            {
                                hayOfertasArticulo = true;
                                //Guardo la lista de ofertas de los artículos y el INSERT a su tabla correspondiente
                                GuardarOfertasArticulo(cm, conexion, transaccion, dtDatosOfertasArticulo, form);
                            }

                            //#Guardo el ingrediente y el INSERT a su tabla correspondiente
                            GuardarIngredientesCodigoIngredienteArticulo(cm, conexion, transaccion, dtIngredientes);

                            //#Guardo el Nutricional y el INSERT a su tabla correspondiente
                            GuardarNutricionalesCodigoNutricionalArticulo(cm, conexion, transaccion, dtNutricionales, fichero);

                            //#Guardo la InforExtra y el INSERT a su tabla correspondiente
                            GuardarInforExtraCodigoInforExtraArticulo(cm, conexion, transaccion, dtInforExtra, fichero);

                            // Ingredientes que contiene cada sección
                            if (FrmMain.CLIENTE_ACTUAL == Globales.Cliente.ACY)
                            {
                                // For ACY, section ingredients are saved, the error panel is
                                // refreshed, and both the free-text and nutritional modification
                                // flags on the config are raised.
                                if (dtSeccionesIngredientes.Rows.Count > 0)
                                {
                                    DataManagerTormelia.GuardarIngredientesSeccion(cm, conexion, transaccion, dtSeccionesIngredientes);

                                    //Inserta el Warning que ha habido para mostrar por FrmMain
                                    FrmMain.MostrarLineasError(lstError, lstWarning, FileConfig.TypeDataFile.DatPtipText_InsertProductos, false);

                                    // These Set calls mark on the GeneralConfig which kinds of
                                    // data changed during this import.
                                    fichero.SetModificadoTextoG(true);
                                    fichero.SetModificadoNutricionales(true);
                                }

                                // Section tares are saved and reported through their own panel
                                // type.
                                if (dtTarasSeccion.Rows.Count > 0)
                                {
                                    DataManagerTormelia.GuardarTarasSeccion(cm, conexion, transaccion, dtTarasSeccion);

                                    //Inserta el Warning que ha habido para mostrar por FrmMain
                                    FrmMain.MostrarLineasError(lstError, lstWarning, FileConfig.TypeDataFile.DatTaraFij_InserProductos, false);
                                }
                            }

                            // hayIngredientes holds the return of the last AddSiCodigoIngrediente
                            // call.
                            if (hayIngredientes)
                            {
                                fichero.SetModificadoTextoG(true);
                                FrmMain.MostrarLineasError(lstError, lstWarning, FileConfig.TypeDataFile.DatPtipText_InsertProductos, false);
                            }

                            // Non-short-circuit OR. Both flags are plain bools already computed,
                            // so either one enters the branch.
                            if (hayNutricionales | hayInforExtra)
                            {
                                // The nutritional panel type wins when both nutritional and
                                // extra-info data are present.
                                FileConfig.TypeDataFile typeData = FileConfig.TypeDataFile.DatPtipNut_InsertProductos;

                                if (hayNutricionales)
                                {
                                    typeData = FileConfig.TypeDataFile.DatPtipNut_InsertProductos;
                                }
                                else if (hayInforExtra)
                                {
                                    typeData = FileConfig.TypeDataFile.DatPtipInfo_InsertProductos;
                                }

                                // Raised for both nutritional and extra-info data. Extra info also
                                // raises the free-text flag below.
                                fichero.SetModificadoNutricionales(true);

                                if (hayInforExtra)
                                {
                                    fichero.SetModificadoTextoG(true);
                                }

                                FrmMain.MostrarLineasError(lstError, lstWarning, typeData, false);
                            }

                            //#Guardo los textos unidos y el INSERT a su tabla correspondiente
                            if (hayTextos)
                            {
                                // Marks texts as modified, then writes the split texts collected
                                // at 739.
                                fichero.SetModificadoTextos(true);
                                GuardarTextosUnidos(cm, conexion, transaccion, dtTextosUnidos);
                            }

                            //#Guardo los nombres unidos y el INSERT a su tabla correspondiente
                            if (hayNombres)
                            {
                                // Writes the split names collected at 744.
                                GuardarNombresUnidos(cm, conexion, transaccion, dtNombresUnidos);
                            }

                            // Guardar los datos del código de barras si procede
                            if (hayCodigoBarras20)
                            {
                                // Runs once per import if any row had IdCodBarras 20.
                                CrearCodigoBarras20(cm, conexion, transaccion);
                            }
                        }
                    }
                    //Comprobar que el datatable de articulos pack tenga registros y modifica los campos del pack correspondiente
                    if (dtArticuloPack.Rows.Count > 0) { GuardaArticulosPack(cm, conexion, transaccion, dtArticuloPack); }
                }
            }
            catch (Exception ex)
            {
                // The lock implies other code touches this shared list. Clearing it prevents
                // modifications from the failed import being sent.
                lock (listaBalanzasEnviarModificaciones)
                {
                    listaBalanzasEnviarModificaciones.Clear();
                }

                // The exception is rethrown, so the caller's transaction can be rolled back and
                // the error reported.
                throw ex;
            }
        }

        /// <summary>
        /// Compara si se han modificado alguno de los campos de tipo nutricional de la tabla articulos o si es un registro que se va a crear
        /// </summary>
        private static Boolean ComprobarModificadoNutricionales(IDbConnection conexion, object idArticulo, FileConfig.Field campo)
        {
            // Reads all 28 nutritional columns of the stored article. campo.name must be one of
            // them, since the row is indexed by that name at 965.
            string query = "SELECT TextoNutricional1_1, TextoNutricional2_1, TextoNutricional3_1, TextoNutricional4_1, TextoNutricional5_1, TextoNutricional6_1, TextoNutricional7_1, TextoNutricional8_1, TextoNutricional9_1, TextoNutricional10_1, TextoNutricional11_1, TextoNutricional12_1, TextoNutricional13_1, TextoNutricional14_1, " +
       "TextoNutricional1_2, TextoNutricional2_2, TextoNutricional3_2, TextoNutricional4_2, TextoNutricional5_2, TextoNutricional6_2, TextoNutricional7_2, TextoNutricional8_2, TextoNutricional9_2, TextoNutricional10_2, TextoNutricional11_2, TextoNutricional12_2, TextoNutricional13_2, TextoNutricional14_2,operacion " +
       "FROM dat_articulo WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdArticulo=" + idArticulo;
            // Uses Globales.IdEmpresa, while the other checks in this class use company 1.
            DataSet ds = AccesoDatosGenerico.EjecutaQuery(conexion, query);
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                // File values are quoted SQL literals, so the stored value is wrapped in single
                // quotes before comparing. Example: stored 12 g matches a field value of '12 g'.
                if (!campo.value.Equals("'" + dr[campo.name].ToString() + "'"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // No stored article means every field counts as modified.
                return true;
            }
        }

        /// <summary>
        /// Compara si se ha modificado el campo TextoLibre de la tabla articulos o si es un registro que se va a crear
        /// </summary>
        private static Boolean ComprobarModificadoTextoG(IDbConnection conexion, object idArticulo, FileConfig.Field campo)
        {
            // Reads only the stored free text of the article for company 1.
            string query = "Select textolibre from dat_articulo where idEmpresa=1 and idArticulo=" + idArticulo + ";";
            DataTable resultado = AccesoDatosGenerico.EjecutaQuery(conexion, query).Tables[0];
            if (resultado.Rows.Count > 0)
            {
                // Same quoting rule as for nutritionals: equal after wrapping in quotes means
                // unchanged.
                if (campo.value.ToString().Equals("'" + resultado.Rows[0][0].ToString() + "'"))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // A missing article is treated as modified, so the free-text flag is raised.
                return true;
            }
        }
        #endregion
    }
}
