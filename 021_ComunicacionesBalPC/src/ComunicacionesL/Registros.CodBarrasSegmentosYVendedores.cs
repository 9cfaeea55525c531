/*
 * Turns store database rows into per-scale lists of byte records: barcode assignments, offer
 * segments and seller records. Every method keys its result by
 * "IdEmpresa-IdTienda-IdBalanzaMaestra" (for example "1-3-2") and maps each key to a List<byte[]>,
 * so the caller can merge or send the results scale by scale. The bytes themselves come from the
 * GenerarAS, GenerarL5, GenerarSV, GenerarAV and GenerarX5 builders. The methods here choose the
 * rows, reconcile seller key slots and pick the builder for each scale type. All queries run on
 * the IDbConnection passed in, and the DFS flag in DatosComunes switches both the seller tables
 * read and the record formats built.
 */
namespace ComunicacionesBalPC.ComunicacionesL
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    public partial class Registros
    {
        /// <summary>
        /// Appends barcode records for each SERIE_L scale to the caller's table. It creates the
        /// key's list when the key is absent and extends the existing list otherwise, so records
        /// already gathered for a scale are kept. One query covers all scales, and the rows are
        /// then split per scale in memory with DataTable.Select. An empty scale list builds no
        /// filter, so the method returns without querying.
        /// </summary>
        public static void GenerarRegistrosArticulosVarios(ref Hashtable oHashRegistrosArticulos, List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, FuncionesCom.LogApp oLog)
        {
            // Built as an OR of one bracketed condition per scale. For two scales it reads:
            // (a.IdEmpresa=1 AND a.IdTienda=3 AND a.IdBalanza=2) OR (a.IdEmpresa=1 AND
            // a.IdTienda=4 AND a.IdBalanza=7). Every query below aliases its filtered table as a,
            // so this text fits all four of them.
            string sFiltro = string.Empty;
            IEnumerator enumBalanzas = lstBalanzas.GetEnumerator();
            while (enumBalanzas.MoveNext())
            {
                if (!string.IsNullOrEmpty(sFiltro))
                {
                    sFiltro = sFiltro + " OR ";
                }
                // Scales are matched by IdBalanzaMaestra rather than by their own id, so list
                // entries with the same master add the same condition and read the same rows.
                sFiltro = sFiltro + "(a.IdEmpresa=" + Convert.ToString(((Balanza) enumBalanzas.Current).IdEmpresa) + " AND a.IdTienda=" + Convert.ToString(((Balanza) enumBalanzas.Current).IdTienda) + " AND a.IdBalanza=" + Convert.ToString(((Balanza) enumBalanzas.Current).IdBalanzaMaestra) + ")";
            }
            if (!string.IsNullOrEmpty(sFiltro))
            {
                string sQuery;
                DataTable dtArticulos;
                // The barcode source depends on whether the dat_articulo_eanscanner table exists
                // on this database. Without it, the EANScanner column of dat_articulo is used.
                // With it, barcodes are read from that table, grouped to one row per scale and
                // article.
                if (!FuncionesCom.DatosComunes.Existe_dat_articulo_eanscanner(oConexion))
                {
                    if (bSoloModificados)
                    {
                        // Changes only: rows of dat_articulo_t_b flagged ModificadoEAN=1. Their
                        // operation and modified flag are renamed Operacion2 and Modificado2, so
                        // every branch hands the builder the same column names.
                        sQuery = "SELECT dat_articulo.IdArticulo, dat_articulo.EANScanner, dat_balanza.*, a.Operacion AS Operacion2, a.Modificado as Modificado2 FROM dat_articulo_t_b a INNER JOIN dat_articulo ON a.IdEmpresa=dat_articulo.IdEmpresa AND  a.IdArticulo=dat_articulo.IdArticulo INNER JOIN dat_balanza ON a.IdEmpresa=dat_balanza.IdEmpresa AND a.IdTienda=dat_balanza.IdTienda AND a.IdBalanza=dat_balanza.IdBalanza WHERE (a.ModificadoEAN=1) AND (" + sFiltro + ")";
                    }
                    else
                    {
                        // Full load: every article in a section assigned to the scale whose
                        // Operacion is not 'B', each sent with Operacion2 'A' and Modificado2 1.
                        // Here a is dat_balanza itself, which supplies the IdEmpresa, IdTienda and
                        // IdBalanza columns used later to split the rows.
                        sQuery = "SELECT  dat_articulo.IdArticulo, dat_articulo.EANScanner, a.IdEmpresa, a.IdTienda, a.IdBalanza, 'A' as Operacion2, 1 as Modificado2 FROM dat_balanza a inner join dat_balanzas_secciones on a.Idempresa=dat_balanzas_secciones.IdEmpresa and a.IdTienda=dat_balanzas_secciones.IdTienda and a.IdBalanza=dat_balanzas_secciones.IdBalanza inner join dat_articulo on  dat_articulo.idempresa=dat_balanzas_secciones.idempresa and dat_articulo.idseccion=dat_balanzas_secciones.idseccion LEFT JOIN dat_articulo_grupos ON a.idempresa=dat_articulo_grupos.idempresa and a.IdGrupoArticulos=dat_articulo_grupos.idgrupo and dat_articulo_grupos.idarticulo=dat_articulo.idarticulo WHERE dat_articulo.Operacion!='B' AND (" + sFiltro + ")";
                    }
                }
                else if (bSoloModificados)
                {
                    // Changes only, from the barcode table: rows with Modificado=1 for articles in
                    // dat_articulo_t_b for the listed scales, grouped to one row per scale and
                    // article.
                    sQuery = "SELECT ean.IdArticulo, ean.EANScanner, a.*, ean.Operacion as Operacion2, ean.Modificado as Modificado2 FROM dat_articulo_eanscanner ean inner join dat_articulo_t_b a ON ean.IdEmpresa= a.IdEmpresa AND ean.IdArticulo=a.IdArticulo where ean.Modificado=1 AND (" + sFiltro + ") group by a.IdEmpresa, a.IdTienda, a.IdBalanza, ean.IdArticulo ";
                }
                else
                {
                    // Full load from the barcode table. Every row is read regardless of its
                    // Modificado flag and grouped the same way, and its stored operation goes to
                    // the builder as Operacion2.
                    sQuery = "SELECT ean.IdArticulo, ean.EANScanner, ean.Operacion as Operacion2, ean.Modificado as Modificado2, a.* FROM dat_articulo_eanscanner ean inner join dat_articulo_t_b a ON ean.IdEmpresa= a.IdEmpresa AND ean.IdArticulo=a.IdArticulo where (" + sFiltro + ") group by a.IdEmpresa, a.IdTienda, a.IdBalanza, ean.IdArticulo ";
                }
                // One result table serves all scales and is only read after this point.
                dtArticulos = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oConexion, sQuery).Tables[0];
                IEnumerator enumSerieL = lstBalanzas.GetEnumerator();
                while (enumSerieL.MoveNext())
                {
                    // Rows were fetched for every listed scale, but only SERIE_L scales get
                    // barcode records. Keys of other scales are left untouched in the caller's
                    // table.
                    if (((Balanza) enumSerieL.Current).TipoBalanza != Balanza.TIPO_BALANZA.SERIE_L)
                    {
                        continue;
                    }
                    List<byte[]> lstRegistros;
                    string sClave = Convert.ToString(((Balanza) enumSerieL.Current).IdEmpresa) + "-" + Convert.ToString(((Balanza) enumSerieL.Current).IdTienda) + "-" + Convert.ToString(((Balanza) enumSerieL.Current).IdBalanzaMaestra);
                    // The Hashtable indexer yields null for a missing key, which tells an existing
                    // list from a new one. An existing list is extended in place.
                    if (oHashRegistrosArticulos[sClave] != null)
                    {
                        lstRegistros = (List<byte[]>) oHashRegistrosArticulos[sClave];
                    }
                    else
                    {
                        lstRegistros = new List<byte[]>();
                    }
                    // Rows for this scale are picked by the same three ids the SQL filter used. A
                    // scale with no matching rows passes an empty array to the builder.
                    lstRegistros.AddRange(GenerarAS_EnBytes(((Balanza) enumSerieL.Current).TipoBalanza, dtArticulos.Select("IdEmpresa=" + Convert.ToString(((Balanza) enumSerieL.Current).IdEmpresa) + " AND IdTienda=" + Convert.ToString(((Balanza) enumSerieL.Current).IdTienda) + " AND IdBalanza=" + Convert.ToString(((Balanza) enumSerieL.Current).IdBalanzaMaestra)), oConexion, oLog));
                    // Add throws on an existing key, so a new list is added while an existing one
                    // is reassigned. The reassignment stores the same list object that was read
                    // from the table.
                    if (oHashRegistrosArticulos[sClave] == null)
                    {
                        oHashRegistrosArticulos.Add(sClave, lstRegistros);
                    }
                    else
                    {
                        oHashRegistrosArticulos[sClave] = lstRegistros;
                    }
                }
            }
        }

        /// <summary>
        /// Builds L5 offer segment records for the listed scales and returns them in a new table
        /// keyed per scale. Two row sets drive it: the articles whose offers are sent, each with
        /// its offer type and operation, and their segment rows. Each article gets one record,
        /// built from the segment rows whose IdTipo equals its TipoOferta. With changes only,
        /// records are produced just for scales and articles that have flagged rows. A full load
        /// gives every listed scale a record for every article that has segments.
        /// </summary>
        public static Hashtable GenerarRegistrosSegmentos(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, FuncionesCom.LogApp oLog)
        {
            Hashtable hashRegistros = new Hashtable();
            string sFiltro = string.Empty;
            IEnumerator enumBalanzas = lstBalanzas.GetEnumerator();
            while (enumBalanzas.MoveNext())
            {
                if (!string.IsNullOrEmpty(sFiltro))
                {
                    sFiltro = sFiltro + " OR ";
                }
                // The filter names dat_articulo_segmentos_t_b in full, so only the change queries
                // use it. On the full-load path it only serves as the check that the scale list is
                // not empty.
                sFiltro = sFiltro + "(dat_articulo_segmentos_t_b.IdEmpresa=" + Convert.ToString(((Balanza) enumBalanzas.Current).IdEmpresa) + " AND dat_articulo_segmentos_t_b.IdTienda=" + Convert.ToString(((Balanza) enumBalanzas.Current).IdTienda) + " AND dat_articulo_segmentos_t_b.IdBalanza=" + Convert.ToString(((Balanza) enumBalanzas.Current).IdBalanzaMaestra) + ")";
            }
            if (!string.IsNullOrEmpty(sFiltro))
            {
                DataTable dtArticulos;
                DataTable dtSegmentos;
                if (bSoloModificados)
                {
                    // DISTINCT covers the whole selected row, giving one row per article and scale
                    // with Modificado=1. The scale columns become the result key below.
                    string sQuery = "SELECT DISTINCT(dat_articulo_segmentos_t_b.IdArticulo), dat_articulo.TipoOferta, dat_articulo.Operacion as OperacionArticulo, dat_articulo_segmentos_t_b.IdEmpresa, dat_articulo_segmentos_t_b.IdTienda, dat_articulo_segmentos_t_b.IdBalanza FROM dat_articulo_segmentos_t_b INNER JOIN dat_articulo ON dat_articulo_segmentos_t_b.IdEmpresa=dat_articulo.IdEmpresa AND dat_articulo_segmentos_t_b.IdArticulo=dat_articulo.IdArticulo WHERE dat_articulo_segmentos_t_b.Modificado=1 AND (" + sFiltro + ")";
                    dtArticulos = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oConexion, sQuery).Tables[0];
                    // Segments of flagged articles whose Operacion is not 'B'. GROUP BY
                    // idarticulo, idtipo, idsegmento folds the copies the join yields, when an
                    // article is flagged on several scales, into one row per segment.
                    sQuery = "SELECT dat_articulo_segmentos.* FROM dat_articulo_segmentos INNER JOIN dat_articulo_segmentos_t_b ON dat_articulo_segmentos.IdEmpresa=dat_articulo_segmentos_t_b.IdEmpresa AND dat_articulo_segmentos.IdArticulo=dat_articulo_segmentos_t_b.IdArticulo WHERE dat_articulo_segmentos_t_b.Modificado=1 AND dat_articulo_segmentos.Operacion!='B' AND (" + sFiltro + ") GROUP BY idarticulo, idtipo, idsegmento ";
                    dtSegmentos = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oConexion, sQuery).Tables[0];
                }
                else
                {
                    // Full load: every article with a segment not marked 'B', listed once. No
                    // scale columns are selected, so the scale comes from the outer loop instead.
                    string sQuery = "SELECT DISTINCT(dat_articulo_segmentos.IdArticulo), dat_articulo.TipoOferta, dat_articulo.Operacion as OperacionArticulo FROM dat_articulo_segmentos INNER JOIN dat_articulo ON dat_articulo_segmentos.IdEmpresa=dat_articulo.IdEmpresa AND dat_articulo_segmentos.IdArticulo=dat_articulo.IdArticulo WHERE dat_articulo_segmentos.Operacion!='B'";
                    dtArticulos = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oConexion, sQuery).Tables[0];
                    // Every segment not marked 'B', for every article, one row per article, type
                    // and segment.
                    sQuery = "SELECT * FROM dat_articulo_segmentos WHERE Operacion!='B' GROUP BY idarticulo, idtipo, idsegmento ";
                    dtSegmentos = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oConexion, sQuery).Tables[0];
                }
                if (bSoloModificados)
                {
                    // Each row is one article for one scale. A failure on a row is logged and the
                    // loop moves on to the next row.
                    IEnumerator enumArticulos = dtArticulos.Rows.GetEnumerator();
                    while (enumArticulos.MoveNext())
                    {
                        try
                        {
                            DataRow drArticulo = (DataRow) enumArticulos.Current;
                            List<byte[]> lstRegistros;
                            string sClave = Convert.ToString(drArticulo["IdEmpresa"]) + "-" + Convert.ToString(drArticulo["IdTienda"]) + "-" + Convert.ToString(drArticulo["IdBalanza"]);
                            if (hashRegistros[sClave] != null)
                            {
                                lstRegistros = (List<byte[]>) hashRegistros[sClave];
                            }
                            else
                            {
                                lstRegistros = new List<byte[]>();
                            }
                            // Only the segments of the article's current offer type are sent. For
                            // example, IdArticulo=120 with TipoOferta=2 keeps rows with IdTipo=2.
                            // A null TipoOferta leaves the expression ending in "IdTipo=", so
                            // Select throws and the article is only logged.
                            DataRow[] drSegmentos = dtSegmentos.Select("IdArticulo=" + Convert.ToString(drArticulo["IdArticulo"]) + " AND IdTipo=" + Convert.ToString(drArticulo["TipoOferta"]));
                            // Clone copies the schema without rows, giving a table that holds only
                            // this article's segments. Copying ItemArray into new rows is needed
                            // because a DataRow can belong to only one table.
                            DataTable dtSegmentosArticulo = dtSegmentos.Clone();
                            for (int i = 0; i < drSegmentos.Length; i++)
                            {
                                DataRow drSegmento = drSegmentos[i];
                                DataRow drNueva = dtSegmentosArticulo.NewRow();
                                drNueva.ItemArray = drSegmento.ItemArray;
                                dtSegmentosArticulo.Rows.Add(drNueva);
                            }
                            // The decimal count comes from the listed scale whose three ids match
                            // the row. If several match, the last one wins; if none match, it
                            // stays 0.
                            int iDecimales = 0;
                            IEnumerator enumBalanzasDecimales = lstBalanzas.GetEnumerator();
                            while (enumBalanzasDecimales.MoveNext())
                            {
                                Balanza oBalanza = (Balanza) enumBalanzasDecimales.Current;
                                if ((oBalanza.IdTienda == Convert.ToInt32(drArticulo["IdTienda"])) && (oBalanza.IdEmpresa == Convert.ToInt32(drArticulo["IdEmpresa"])) && (oBalanza.IdBalanzaMaestra == Convert.ToInt32(drArticulo["IdBalanza"])))
                                {
                                    iDecimales = oBalanza.DecimalesTienda;
                                }
                            }
                            byte[] bRegistro;
                            // An article with operation 'A' passes true to the builder; any other
                            // operation passes false.
                            if (Convert.ToString(drArticulo["OperacionArticulo"]) == "A")
                            {
                                bRegistro = GenerarL5_EnBytes(Convert.ToInt32(drArticulo["IdArticulo"]), dtSegmentosArticulo, Convert.ToInt32(drArticulo["TipoOferta"]), iDecimales, oConexion, true, oLog);
                            }
                            else
                            {
                                bRegistro = GenerarL5_EnBytes(Convert.ToInt32(drArticulo["IdArticulo"]), dtSegmentosArticulo, Convert.ToInt32(drArticulo["TipoOferta"]), iDecimales, oConexion, false, oLog);
                            }
                            // The builder may return null, and then nothing is added. The key's
                            // list is still stored below, so a scale can end up with an empty
                            // list.
                            if (bRegistro != null)
                            {
                                lstRegistros.Add(bRegistro);
                            }
                            // A new list is stored only once a row reaches this point. If a row
                            // throws earlier, its list stays unstored until a later row of the
                            // same key succeeds, and records added before that are kept because it
                            // is the same list object.
                            if (hashRegistros[sClave] == null)
                            {
                                hashRegistros.Add(sClave, lstRegistros);
                            }
                            else
                            {
                                hashRegistros[sClave] = lstRegistros;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The article id is read again from the enumerator because drArticulo
                            // is scoped inside the try.
                            oLog.GuardaLog("Error Function: GenerarRegistrosSegmentos. Generando registros segmenos de articulo: " + Convert.ToString(((DataRow) enumArticulos.Current)["IdArticulo"]) + " --> " + ex.Message, ex.StackTrace);
                        }
                    }
                }
                else
                {
                    // Full load: each listed scale gets a record for every article, built with
                    // that scale's own DecimalesTienda.
                    foreach (Balanza oBalanza in lstBalanzas)
                    {
                        List<byte[]> lstRegistros;
                        string sClave = Convert.ToString(oBalanza.IdEmpresa) + "-" + Convert.ToString(oBalanza.IdTienda) + "-" + Convert.ToString(oBalanza.IdBalanzaMaestra);
                        if (hashRegistros[sClave] != null)
                        {
                            lstRegistros = (List<byte[]>) hashRegistros[sClave];
                        }
                        else
                        {
                            lstRegistros = new List<byte[]>();
                        }
                        // The key is stored only from inside this loop, so a scale gets no entry
                        // at all when there are no articles.
                        IEnumerator enumArticulos = dtArticulos.Rows.GetEnumerator();
                        while (enumArticulos.MoveNext())
                        {
                            try
                            {
                                DataRow drArticulo = (DataRow) enumArticulos.Current;
                                // Same offer-type filter as the change path: segment rows must
                                // carry the article's TipoOferta as IdTipo.
                                DataRow[] drSegmentos = dtSegmentos.Select("IdArticulo=" + Convert.ToString(drArticulo["IdArticulo"]) + " AND IdTipo=" + Convert.ToString(drArticulo["TipoOferta"]));
                                DataTable dtSegmentosArticulo = dtSegmentos.Clone();
                                for (int i = 0; i < drSegmentos.Length; i++)
                                {
                                    DataRow drSegmento = drSegmentos[i];
                                    DataRow drNueva = dtSegmentosArticulo.NewRow();
                                    drNueva.ItemArray = drSegmento.ItemArray;
                                    dtSegmentosArticulo.Rows.Add(drNueva);
                                }
                                int decimalesTienda = oBalanza.DecimalesTienda;
                                byte[] bRegistro;
                                if (Convert.ToString(drArticulo["OperacionArticulo"]) == "A")
                                {
                                    bRegistro = GenerarL5_EnBytes(Convert.ToInt32(drArticulo["IdArticulo"]), dtSegmentosArticulo, Convert.ToInt32(drArticulo["TipoOferta"]), decimalesTienda, oConexion, true, oLog);
                                }
                                else
                                {
                                    bRegistro = GenerarL5_EnBytes(Convert.ToInt32(drArticulo["IdArticulo"]), dtSegmentosArticulo, Convert.ToInt32(drArticulo["TipoOferta"]), decimalesTienda, oConexion, false, oLog);
                                }
                                if (bRegistro != null)
                                {
                                    lstRegistros.Add(bRegistro);
                                }
                                if (hashRegistros[sClave] == null)
                                {
                                    hashRegistros.Add(sClave, lstRegistros);
                                }
                                else
                                {
                                    hashRegistros[sClave] = lstRegistros;
                                }
                            }
                            catch (Exception ex)
                            {
                                oLog.GuardaLog("Error Function: GenerarRegistrosSegmentos. Generando registros segmenos de articulo: " + Convert.ToString(((DataRow) enumArticulos.Current)["IdArticulo"]) + " --> " + ex.Message, ex.StackTrace);
                            }
                        }
                    }
                }
            }
            // Scales with nothing built may be missing from the result, so callers look entries up
            // by key.
            return hashRegistros;
        }

        /// <summary>
        /// Builds seller records for each listed scale from seller rows supplied by the caller
        /// rather than from a query. For each scale, a fresh table is made from those rows, and
        /// image ids are mapped to the scale's logo numbers. Each seller's key slot is then
        /// reconciled with the scale's key table, and sellers that cannot get a slot are dropped.
        /// The scale type and the DFS settings then choose the record format. Two listed scales
        /// with the same key make Hashtable.Add throw.
        /// </summary>
        public static Hashtable GenerarRegistrosVendedores(List<Balanza> lstBalanzas, DataRow[] drVendedores, IDbConnection oConexion, FuncionesCom.LogApp oLog)
        {
            Hashtable hashRegistros = new Hashtable();
            bool bFichasVendedor = false;
            // Only DFS reads the FichasVendedor setting. It counts as on when stored as "1" or as
            // "true" in any casing. When it is on, key-slot reconciliation is skipped and SV
            // records are built.
            if (FuncionesCom.DatosComunes.DFS)
            {
                string sFichas = Convert.ToString(FuncionesCom.AccesoDatosGenerico.EjecutaScalar(oConexion, "SELECT FichasVendedor FROM dat_configuracion_dfs"));
                if ((sFichas == "1") || (sFichas.ToLower() == "true"))
                {
                    bFichasVendedor = true;
                }
            }
            int iUltima = lstBalanzas.Count - 1;
            for (int i = 0; i <= iUltima; i++)
            {
                string sClave;
                DataTable dtVendedores;
                StringBuilder sbQuery;
                Balanza oBalanza = lstBalanzas[i];
                sClave = Convert.ToString(oBalanza.IdEmpresa) + "-" + Convert.ToString(oBalanza.IdTienda) + "-" + Convert.ToString(oBalanza.IdBalanzaMaestra);
                sbQuery = new StringBuilder();
                // The table is rebuilt for every scale, so rows removed or rewritten for one scale
                // do not carry over to the next.
                dtVendedores = FuncionesComunes.CrearTabla(drVendedores);
                if (FuncionesCom.DatosComunes.DFS)
                {
                    if (!bFichasVendedor)
                    {
                        sbQuery = new StringBuilder();
                        // Key assignments from the seller key table linked to this scale, leaving
                        // out rows marked 'B'. Their MemoriaSerieL is the slot a seller gets on
                        // this scale.
                        sbQuery.Append("SELECT t.IdVendedor, t.MemoriaSerieL ");
                        sbQuery.Append("FROM dat_vendedor_tabla_teclas t INNER JOIN dat_balanza b ON t.IdEmpresa=b.IdEmpresa AND t.IdTabla=b.IdTablaTeclaVendedor ");
                        sbQuery.Append("WHERE b.IdEmpresa=" + Convert.ToString(oBalanza.IdEmpresa) + " AND b.IdTienda=" + Convert.ToString(oBalanza.IdTienda) + " AND b.IdBalanza=" + Convert.ToString(oBalanza.IdBalanzaMaestra) + " ");
                        sbQuery.Append("AND t.Operacion!='B'");
                        DataTable dtTeclas = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oConexion, sbQuery.ToString()).Tables[0];
                        for (int j = 0; j < dtVendedores.Rows.Count; j++)
                        {
                            int iImagen;
                            // Applies only when the rows have an IdImagen column holding a number.
                            // That number is replaced by the logo number ObtenerNumeroLogo gives
                            // for this scale's type and display.
                            if (dtVendedores.Columns.Contains("IdImagen") && int.TryParse(Convert.ToString(dtVendedores.Rows[j]["IdImagen"]), out iImagen))
                            {
                                dtVendedores.Rows[j]["IdImagen"] = ObtenerNumeroLogo(iImagen, oBalanza.TipoBalanza, oBalanza.TipoDisplay, oConexion, true);
                            }
                            // There are three outcomes. A seller listed in the key table takes
                            // that slot. A seller not listed and without a slot of its own is
                            // dropped. A seller not listed whose own slot is assigned to another
                            // seller in the key table is also dropped, so no two sellers share a
                            // slot. For example, seller 7 with MemoriaSerieL 3 is dropped when the
                            // table gives slot 3 to seller 5.
                            DataRow[] drTeclas = dtTeclas.Select("IdVendedor=" + Convert.ToString(dtVendedores.Rows[j]["IdVendedor"]));
                            if (drTeclas.Length != 0)
                            {
                                dtVendedores.Rows[j]["MemoriaSerieL"] = drTeclas[0]["MemoriaSerieL"];
                            }
                            else if (string.IsNullOrEmpty(Convert.ToString(dtVendedores.Rows[j]["MemoriaSerieL"])))
                            {
                                dtVendedores.Rows.RemoveAt(j);
                                // RemoveAt shifts the later rows down one place. Stepping j back
                                // makes the loop's j++ land on the row that moved into this
                                // position, so no row is skipped. With three rows, removing row 1
                                // sets j to 0, and the next pass reads the former row 2 at index
                                // 1.
                                j += -1;
                            }
                            else if (dtTeclas.Select("MemoriaSerieL=" + Convert.ToString(dtVendedores.Rows[j]["MemoriaSerieL"])).Length != 0)
                            {
                                dtVendedores.Rows.RemoveAt(j);
                                j += -1;
                            }
                        }
                    }
                }
                else
                {
                    sbQuery = new StringBuilder();
                    // Outside DFS the key table is dat_tabla_teclas_vendedor. Rows with -2 in
                    // either column and rows marked 'B' are left out, and TeclaVendedor is the
                    // slot copied into the seller's MemoriaSerieL column.
                    sbQuery.Append("SELECT t.IdVendedor, t.TeclaVendedor ");
                    sbQuery.Append("FROM dat_tabla_teclas_vendedor t INNER JOIN dat_balanza b ON t.IdEmpresa=b.IdEmpresa AND t.IdTabla=b.IdTablaTeclaVendedor ");
                    sbQuery.Append("WHERE b.IdEmpresa=" + Convert.ToString(oBalanza.IdEmpresa) + " AND b.IdTienda=" + Convert.ToString(oBalanza.IdTienda) + " AND b.IdBalanza=" + Convert.ToString(oBalanza.IdBalanzaMaestra) + " ");
                    sbQuery.Append("AND t.IdVendedor!=-2 AND t.TeclaVendedor!=-2 AND t.Operacion!='B'");
                    DataTable dtTeclas = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oConexion, sbQuery.ToString()).Tables[0];
                    for (int j = 0; j < dtVendedores.Rows.Count; j++)
                    {
                        int iImagen;
                        if (dtVendedores.Columns.Contains("IdImagen") && int.TryParse(Convert.ToString(dtVendedores.Rows[j]["IdImagen"]), out iImagen))
                        {
                            dtVendedores.Rows[j]["IdImagen"] = ObtenerNumeroLogo(iImagen, oBalanza.TipoBalanza, oBalanza.TipoDisplay, oConexion, true);
                        }
                        DataRow[] drTeclas = dtTeclas.Select("IdVendedor=" + Convert.ToString(dtVendedores.Rows[j]["IdVendedor"]));
                        if (drTeclas.Length != 0)
                        {
                            dtVendedores.Rows[j]["MemoriaSerieL"] = drTeclas[0]["TeclaVendedor"];
                        }
                        else if (string.IsNullOrEmpty(Convert.ToString(dtVendedores.Rows[j]["MemoriaSerieL"])))
                        {
                            dtVendedores.Rows.RemoveAt(j);
                            j += -1;
                        }
                        else if (dtTeclas.Select("TeclaVendedor=" + Convert.ToString(dtVendedores.Rows[j]["MemoriaSerieL"])).Length != 0)
                        {
                            dtVendedores.Rows.RemoveAt(j);
                            j += -1;
                        }
                    }
                }
                // The format is chosen by the first match. DFS with FichasVendedor gives SV
                // records, a D900 scale on DFS gives AV records, and any other scale except LP
                // gives X5 records. An LP scale that matches neither of the first two gets no
                // entry in the result.
                if ((FuncionesCom.DatosComunes.DFS & bFichasVendedor))
                {
                    List<byte[]> lstRegistros = GenerarSV_EnBytes(oBalanza.TipoBalanza, dtVendedores, oConexion, oLog);
                    hashRegistros.Add(sClave, lstRegistros);
                    continue;
                }
                if ((oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900) && FuncionesCom.DatosComunes.DFS)
                {
                    List<byte[]> lstRegistros = GenerarAV_EnBytes(oBalanza.TipoBalanza, dtVendedores, oConexion, oLog);
                    hashRegistros.Add(sClave, lstRegistros);
                    continue;
                }
                if (oBalanza.TipoBalanza != Balanza.TIPO_BALANZA.LP)
                {
                    List<byte[]> lstRegistros = GenerarX5_EnBytes(oBalanza.TipoBalanza, dtVendedores, oConexion, oLog);
                    hashRegistros.Add(sClave, lstRegistros);
                    continue;
                }
            }
            return hashRegistros;
        }

        /// <summary>
        /// Loads the full seller set by forwarding to the query-based overload with
        /// bSoloModificados false.
        /// </summary>
        public static Hashtable GenerarRegistrosVendedores(List<Balanza> lstBalanzas, IDbConnection oConexion, FuncionesCom.LogApp oLog)
        {
            bool bSoloModificados = false;
            return GenerarRegistrosVendedores(lstBalanzas, bSoloModificados, oConexion, oLog);
        }

        /// <summary>
        /// Works like the overload that takes seller rows, but reads the sellers per scale from the
        /// database. On DFS it reads from the seller groups assigned to the scale: either every
        /// seller not marked 'B', or only the rows in dat_vendedor_t_b. Outside DFS it reads the
        /// sellers linked in dat_vendedor_t_b, capped at the scale type's seller capacity. Key
        /// reconciliation and the format choice then follow the same rules.
        /// </summary>
        public static Hashtable GenerarRegistrosVendedores(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, FuncionesCom.LogApp oLog)
        {
            Hashtable hashRegistros = new Hashtable();
            bool bFichasVendedor = false;
            if (FuncionesCom.DatosComunes.DFS)
            {
                string sFichas = Convert.ToString(FuncionesCom.AccesoDatosGenerico.EjecutaScalar(oConexion, "SELECT FichasVendedor FROM dat_configuracion_dfs"));
                if ((sFichas == "1") || (sFichas.ToLower() == "true"))
                {
                    bFichasVendedor = true;
                }
            }
            int iUltima = lstBalanzas.Count - 1;
            for (int i = 0; i <= iUltima; i++)
            {
                DataTable dtVendedores;
                Balanza oBalanza = lstBalanzas[i];
                string sClave = Convert.ToString(oBalanza.IdEmpresa) + "-" + Convert.ToString(oBalanza.IdTienda) + "-" + Convert.ToString(oBalanza.IdBalanzaMaestra);
                StringBuilder sbQuery = new StringBuilder();
                if (FuncionesCom.DatosComunes.DFS)
                {
                    if (bSoloModificados)
                    {
                        // Changes only. The RIGHT OUTER JOIN keeps every dat_vendedor_t_b row for
                        // this scale, even when the seller no longer matches a group of the scale.
                        // In that case the seller columns come back null, and IdVendedor and the
                        // operation come from the dat_vendedor_t_b row.
                        sbQuery.Append("SELECT tb.IdVendedor, v.MemoriaSerieL, v.IdImagen, v.Visible, v.Nombre, tb.operacion, v.SoloTicket  ");
                        sbQuery.Append("FROM dat_vendedor v INNER JOIN dat_grupo_vendedores g on v.IdEmpresa=g.IdEmpresa AND v.IdGrupo=g.IdGrupo ");
                        sbQuery.Append("INNER JOIN dat_balanzas_grupos_vendedores bg on g.IdEmpresa=bg.IdEmpresa AND g.IdGrupo=bg.IdGrupo ");
                        sbQuery.Append("RIGHT OUTER JOIN dat_vendedor_t_b tb ON v.IdEmpresa=tb.IdEmpresa AND v.IdVendedor=tb.IdVendedor AND bg.IdTienda = tb.IdTienda AND bg.IdBalanza = tb.IdBalanza ");
                        sbQuery.Append("WHERE tb.IdEmpresa=" + Convert.ToString(oBalanza.IdEmpresa) + " AND tb.IdTienda=" + Convert.ToString(oBalanza.IdTienda) + " AND tb.IdBalanza=" + Convert.ToString(oBalanza.IdBalanzaMaestra));
                    }
                    else
                    {
                        // Full load: every seller not marked 'B' in a group that
                        // dat_balanzas_grupos_vendedores links to this scale.
                        sbQuery.Append("SELECT v.IdVendedor, v.MemoriaSerieL, v.IdImagen, v.Visible, v.Nombre, v.operacion, v.SoloTicket  ");
                        sbQuery.Append("FROM dat_vendedor v INNER JOIN dat_grupo_vendedores g on v.IdEmpresa=g.IdEmpresa AND v.IdGrupo=g.IdGrupo ");
                        sbQuery.Append("INNER JOIN dat_balanzas_grupos_vendedores bg on g.IdEmpresa=bg.IdEmpresa AND g.IdGrupo=bg.IdGrupo ");
                        sbQuery.Append("WHERE v.Operacion!='B' AND bg.IdEmpresa=" + Convert.ToString(oBalanza.IdEmpresa) + " AND bg.IdTienda=" + Convert.ToString(oBalanza.IdTienda) + " AND bg.IdBalanza=" + Convert.ToString(oBalanza.IdBalanzaMaestra));
                    }
                    dtVendedores = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oConexion, sbQuery.ToString()).Tables[0];
                    // With FichasVendedor on, the rows go to the SV builder without
                    // reconciliation.
                    if (!bFichasVendedor)
                    {
                        sbQuery = new StringBuilder();
                        sbQuery.Append("SELECT t.IdVendedor, t.MemoriaSerieL ");
                        sbQuery.Append("FROM dat_vendedor_tabla_teclas t INNER JOIN dat_balanza b ON t.IdEmpresa=b.IdEmpresa AND t.IdTabla=b.IdTablaTeclaVendedor ");
                        sbQuery.Append("WHERE b.IdEmpresa=" + Convert.ToString(oBalanza.IdEmpresa) + " AND b.IdTienda=" + Convert.ToString(oBalanza.IdTienda) + " AND b.IdBalanza=" + Convert.ToString(oBalanza.IdBalanzaMaestra) + " ");
                        sbQuery.Append("AND t.Operacion!='B'");
                        DataTable dtTeclas = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oConexion, sbQuery.ToString()).Tables[0];
                        // Same reconciliation as in the overload that takes seller rows. A
                        // changes-only row with null seller columns survives only if the key table
                        // lists its IdVendedor.
                        for (int j = 0; j < dtVendedores.Rows.Count; j++)
                        {
                            int iImagen;
                            if (dtVendedores.Columns.Contains("IdImagen") && int.TryParse(Convert.ToString(dtVendedores.Rows[j]["IdImagen"]), out iImagen))
                            {
                                dtVendedores.Rows[j]["IdImagen"] = ObtenerNumeroLogo(iImagen, oBalanza.TipoBalanza, oBalanza.TipoDisplay, oConexion, true);
                            }
                            DataRow[] drTeclas = dtTeclas.Select("IdVendedor=" + Convert.ToString(dtVendedores.Rows[j]["IdVendedor"]));
                            if (drTeclas.Length != 0)
                            {
                                dtVendedores.Rows[j]["MemoriaSerieL"] = drTeclas[0]["MemoriaSerieL"];
                            }
                            else if (string.IsNullOrEmpty(Convert.ToString(dtVendedores.Rows[j]["MemoriaSerieL"])))
                            {
                                dtVendedores.Rows.RemoveAt(j);
                                j += -1;
                            }
                            else if (dtTeclas.Select("MemoriaSerieL=" + Convert.ToString(dtVendedores.Rows[j]["MemoriaSerieL"])).Length != 0)
                            {
                                dtVendedores.Rows.RemoveAt(j);
                                j += -1;
                            }
                        }
                    }
                }
                else
                {
                    sbQuery = new StringBuilder();
                    // Outside DFS: sellers with a slot of their own or a key in the scale's key
                    // table that dat_vendedor_t_b links to this scale, with neither side marked
                    // 'B'. This query does not depend on bSoloModificados.
                    sbQuery.Append("SELECT dat_vendedor.IdVendedor, dat_vendedor.MemoriaSerieL, dat_vendedor.Nombre, dat_vendedor.Operacion FROM dat_vendedor INNER JOIN dat_vendedor_t_b ON ");
                    sbQuery.Append("(dat_vendedor.IdEmpresa = dat_vendedor_t_b.IdEmpresa) AND (dat_vendedor.IdVendedor = dat_vendedor_t_b.IdVendedor) ");
                    sbQuery.Append("WHERE dat_vendedor_t_b.IdEmpresa=" + Convert.ToString(oBalanza.IdEmpresa));
                    sbQuery.Append(" AND dat_vendedor_t_b.IdTienda=" + Convert.ToString(oBalanza.IdTienda));
                    sbQuery.Append(" AND dat_vendedor_t_b.IdBalanza=" + Convert.ToString(oBalanza.IdBalanzaMaestra));
                    sbQuery.Append(" AND dat_vendedor.Operacion != 'B' AND dat_vendedor_t_b.Operacion != 'B'");
                    sbQuery.Append(" AND (dat_vendedor.MemoriaSerieL IS NOT NULL OR EXISTS (SELECT 1 FROM dat_tabla_teclas_vendedor t INNER JOIN dat_balanza b ON t.IdEmpresa=b.IdEmpresa AND t.IdTabla=b.IdTablaTeclaVendedor ");
                    sbQuery.Append("WHERE b.IdEmpresa=" + Convert.ToString(oBalanza.IdEmpresa) + " AND b.IdTienda=" + Convert.ToString(oBalanza.IdTienda) + " AND b.IdBalanza=" + Convert.ToString(oBalanza.IdBalanzaMaestra) + " ");
                    sbQuery.Append("AND t.IdVendedor=dat_vendedor.IdVendedor AND t.TeclaVendedor!=-2 AND t.Operacion!='B')) ");
                    sbQuery.Append(" ORDER BY dat_vendedor.IdVendedor");
                    // Rows are sorted by IdVendedor and capped at the scale type's total seller
                    // count from LimitacionesDatos, so a cap of 50 keeps the 50 lowest ids. The
                    // cap applies before reconciliation, which may drop more rows.
                    sbQuery.Append(" LIMIT " + Convert.ToString(LimitacionesDatos.Obtener(oBalanza.TipoBalanza, oConexion, oLog).Vendedores.CantidadTotal));
                    dtVendedores = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oConexion, sbQuery.ToString()).Tables[0];
                    sbQuery = new StringBuilder();
                    sbQuery.Append("SELECT t.IdVendedor, t.TeclaVendedor ");
                    sbQuery.Append("FROM dat_tabla_teclas_vendedor t INNER JOIN dat_balanza b ON t.IdEmpresa=b.IdEmpresa AND t.IdTabla=b.IdTablaTeclaVendedor ");
                    sbQuery.Append("WHERE b.IdEmpresa=" + Convert.ToString(oBalanza.IdEmpresa) + " AND b.IdTienda=" + Convert.ToString(oBalanza.IdTienda) + " AND b.IdBalanza=" + Convert.ToString(oBalanza.IdBalanzaMaestra) + " ");
                    sbQuery.Append("AND t.IdVendedor!=-2 AND t.TeclaVendedor!=-2 AND t.Operacion!='B'");
                    DataTable dtTeclas = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oConexion, sbQuery.ToString()).Tables[0];
                    for (int j = 0; j < dtVendedores.Rows.Count; j++)
                    {
                        int iImagen;
                        // This query selects no IdImagen column, so the logo step is always
                        // skipped on this path.
                        if (dtVendedores.Columns.Contains("IdImagen") && int.TryParse(Convert.ToString(dtVendedores.Rows[j]["IdImagen"]), out iImagen))
                        {
                            dtVendedores.Rows[j]["IdImagen"] = ObtenerNumeroLogo(iImagen, oBalanza.TipoBalanza, oBalanza.TipoDisplay, oConexion, true);
                        }
                        DataRow[] drTeclas = dtTeclas.Select("IdVendedor=" + Convert.ToString(dtVendedores.Rows[j]["IdVendedor"]));
                        if (drTeclas.Length != 0)
                        {
                            dtVendedores.Rows[j]["MemoriaSerieL"] = drTeclas[0]["TeclaVendedor"];
                        }
                        else if (string.IsNullOrEmpty(Convert.ToString(dtVendedores.Rows[j]["MemoriaSerieL"])))
                        {
                            dtVendedores.Rows.RemoveAt(j);
                            j += -1;
                        }
                        else if (dtTeclas.Select("TeclaVendedor=" + Convert.ToString(dtVendedores.Rows[j]["MemoriaSerieL"])).Length != 0)
                        {
                            dtVendedores.Rows.RemoveAt(j);
                            j += -1;
                        }
                    }
                }
                // Same format choice as the other overload, so an LP scale gets an entry only on
                // DFS with FichasVendedor on.
                if ((FuncionesCom.DatosComunes.DFS & bFichasVendedor))
                {
                    List<byte[]> lstRegistros = GenerarSV_EnBytes(oBalanza.TipoBalanza, dtVendedores, oConexion, oLog);
                    hashRegistros.Add(sClave, lstRegistros);
                    continue;
                }
                if ((oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900) && FuncionesCom.DatosComunes.DFS)
                {
                    List<byte[]> lstRegistros = GenerarAV_EnBytes(oBalanza.TipoBalanza, dtVendedores, oConexion, oLog);
                    hashRegistros.Add(sClave, lstRegistros);
                    continue;
                }
                if (oBalanza.TipoBalanza != Balanza.TIPO_BALANZA.LP)
                {
                    List<byte[]> lstRegistros = GenerarX5_EnBytes(oBalanza.TipoBalanza, dtVendedores, oConexion, oLog);
                    hashRegistros.Add(sClave, lstRegistros);
                    continue;
                }
            }
            // Each scale with an entry maps to the list returned by its builder.
            return hashRegistros;
        }
    }
}
