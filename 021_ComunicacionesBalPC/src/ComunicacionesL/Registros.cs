/*
 * Turns a set of article rows into per-scale lists of binary records, keyed by company, store and
 * master scale, and returns them in a Hashtable. GenerarRegistrosArticulos reads the DFS settings
 * and the allergen list once per call. It then walks every article with a positive id for every
 * scale, choosing record generators by scale type and adding the related section, temporary offer,
 * class, associated element, recipe, extended text and pack records. Sections, offers, classes,
 * elements and recipes go out only once per scale. After the article pass, VAT, barcode and
 * nutritional-question records are appended once per scale when any article used them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using FuncionesCom;
using ComunicacionesBalPC.ComunicacionesCS1000;
using System.Diagnostics;

namespace ComunicacionesBalPC.ComunicacionesL
{
    /// <summary>
    /// Métodos relacionados con la generación de registros
    /// </summary>
    public partial class Registros
    {
        /// <summary>
        /// Plain accessor over the shared dtLogos field; neither reads nor writes take a lock.
        /// </summary>
        public static DataTable DtLogos
        {
            get { return dtLogos; }
            set { dtLogos = value; }
        }


        /// <summary>
        /// Shared type table, reloaded on every call to GenerarRegistrosArticulos. Reads are not
        /// locked; only the setter goes through mutexDtTipo.
        /// </summary>
        public static DataTable DtTipo
        {
            get 
            {
                
                return dtTipo;
            }
            set
            {
                // WaitOne with a zero timeout tries the mutex without blocking. If another thread
                // holds it, b is false, the new table is dropped and the previous one stays in
                // place.
                bool b = mutexDtTipo.WaitOne(0, false);

                if (b)
                {
                    dtTipo = value;
                    // Released only on the path that acquired it; releasing a mutex this thread
                    // does not own would throw.
                    mutexDtTipo.ReleaseMutex();
                }

               
            }
        }

        /// <summary>
        /// Shared allergen delimiter characters, stored and returned unchanged by these accessors.
        /// </summary>
        public static char IniAlergenos
        {
            get { return iniAlergenos; }
            set { iniAlergenos = value; }
        }

        public static char FinAlergenos
        {
            get { return finAlergenos; }
            set { finAlergenos = value; }
        }

        /// <summary>
        /// Shared flag with a plain getter and setter and no locking.
        /// </summary>
        public static bool BAlergenosObtenidos
        {
            get { return bAlergenosObtenidos; }
            set { bAlergenosObtenidos = value; }
        }
       //------------------------------------------------------------------------------------------------
        public static Hashtable GenerarRegistrosArticulos(List<Balanza> lstBalanzas, DataRow[] drArticulos,
            IDbConnection oConexion, LogApp oLog)
        {
            // Maps each scale key string to its List<byte[]>. The same list object is fetched,
            // appended to and stored back for every article, so records keep the order in which
            // the generators below run.
            Hashtable registros = new Hashtable();

            // dfs .....
            bool bNombre30Caracteres = false;
            // DFS mode only, read on every call. Convert.ToString turns null or DBNull into an
            // empty string, so a missing value leaves the flag false. Only "1" or "true" in any
            // letter case sets it.
            if (DatosComunes.DFS)
            {
                string sValor = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexion,
                    "SELECT NombresArticulo30Caracteres FROM dat_configuracion_dfs"));
                if (sValor == "1" || sValor.ToLower() == "true")
                    bNombre30Caracteres = true;
            }

            // Second DFS setting. When it is set, article texts use GenerarH5_EnBytes for every
            // scale type instead of the L4/H4 choice below.
            bool bTexto48Caracteres = false;
            if (DatosComunes.DFS)
            {
                string sValor = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexion,
                    "SELECT TextosArticulo48Caracteres FROM dat_configuracion_dfs"));
                if (sValor == "1" || sValor.ToLower() == "true")
                    bTexto48Caracteres = true;
            
            }

            // Stays null when the allergen table is missing. The null list is then passed
            // unchanged to GenerarX4_EnBytes and GenerarTE_EnBytes.
            List<string> LstAlergenos = null;
            if (DatosComunes.Existe_dat_tabla_alergenos(oConexion))
                 LstAlergenos = ObtenerListaAlergenos(oConexion);




            // Goes through the mutex-guarded setter. If the mutex is busy at that instant, the
            // previous table is kept.
            DtTipo = DatosComunes.ObtenerTablaTipos(oConexion);

            // The loop below reads and writes only the renamed flag columns (Operacion2,
            // Modificado2, ModificadoTextos2, ModificadoTextoG2, ModificadoNutricionales2), so
            // these names must match exactly.
            DataTable dt = FuncionesComunes.CrearTabla(drArticulos);

            dt.Columns["Operacion"].ColumnName = "Operacion2";
            dt.Columns["Modificado"].ColumnName = "Modificado2";
            dt.Columns["ModificadoTextos"].ColumnName = "ModificadoTextos2";
            dt.Columns["ModificadoTextoG"].ColumnName = "ModificadoTextoG2";
            dt.Columns["ModificadoNutricionales"].ColumnName = "ModificadoNutricionales2";

            // Counts scales starting at 1. Only the first scale copies the raw logo ids into the
            // ...Original columns, so later scales convert from the raw id rather than from the
            // value converted for the previous scale.
            int index = 1;

            // One pass per scale. The key joins company, store and master scale, e.g. IdEmpresa 1,
            // IdTienda 2, IdBalanzaMaestra 7 gives "1-2-7". Scales that share these three ids
            // append into one list.
            foreach (Balanza oBal in lstBalanzas)
            {
                // Se genera la clave con información de la balanza
                string key = Convert.ToString(oBal.IdEmpresa) + "-" + Convert.ToString(oBal.IdTienda) +
                    "-" + Convert.ToString(oBal.IdBalanzaMaestra);

                // Ids already emitted for this scale, checked before querying, so shared sections,
                // offers, classes, associated elements and recipes are sent once per scale. They
                // start empty for each scale.
                List<int> IDs_SECCION = new List<int>();
                List<int> IDs_OFERTA_TEMPORAL = new List<int>();
                List<int> IDs_CLASE = new List<int>();
                List<int> IDs_ELEM_ASOCIADO = new List<int>();
                List<int> IDs_RECETA = new List<int>();
                // Set by any article of this scale. The VAT, barcode and nutritional-question
                // tables are then generated once, after the article loop.
                bool existoIVA = false;
                bool existoCOD_BARRAS = false;
                bool existoALERGENOS = false;

                foreach (DataRow drArt in dt.Rows)
                {
                    // Rows with an id of 0 or less are skipped. A DBNull or non-numeric id throws
                    // here, before the try, and ends the whole call.
                    if (Convert.ToInt32(drArt["IdArticulo"]) > 0)
                    {
                        // A failure in any generator for one article is logged and the loop moves
                        // on to the next article. Records already appended to a list taken from
                        // registros stay in it.
                        try
                        {
                            // All five flags are forced to 1 before any check. Every article
                            // therefore takes the modified paths for the name/price, detail, text,
                            // general text and nutritional records, whatever flags it arrived
                            // with.
                            drArt["Operacion2"] = 1;
                            drArt["Modificado2"] = 1;
                            drArt["ModificadoTextos2"] = 1;
                            drArt["ModificadoTextoG2"] = 1;
                            drArt["ModificadoNutricionales2"] = 1;
                            List<byte[]> lst;
                            // Reuses the list for this key when an earlier article, or an earlier
                            // scale with the same key, created it.
                            if (registros[key] != null)
                                lst = (List<byte[]>)registros[key];
                            else
                                lst = new List<byte[]>();

                            // Passed to the text and nutritional generators; it is true only when
                            // Operacion2 holds "A".
                            bool bAlta = false;

                            if (Convert.ToString(drArt["Operacion2"]) == "A")
                                bAlta = true;

                            // Price row by article and store, and offer row by article, company
                            // and store. Both feed several generators below.
                            DataRow drTarifa = ComunicacionesCS1000.FuncionesComunes.ObtenerTarifaArticulo(oConexion, Convert.ToInt32(drArt["IdArticulo"]), oBal.IdTienda);
                            DataRow drOferta = ComunicacionesCS1000.FuncionesComunes.ObtenerOfertaArticulo(oConexion, Convert.ToInt32(drArt["IdArticulo"]),
                                oBal.IdEmpresa, oBal.IdTienda);

                            // Main article record. PC_CHINO always uses the L2_C layout. Otherwise
                            // SERIE_L scales, or any scale when 30-character names are off, use
                            // L2. Only non-L scales with 30-character names use H2.
                            if (Convert.ToString(drArt["Operacion2"]) == "B" ||
                                Convert.ToString(drArt["Modificado2"]) == "1" || Convert.ToString(drArt["Modificado2"]).ToLower() == "true")
                            {
                                if (DatosComunes.PC_CHINO)
                                {
                                    lst.Add(GenerarL2_C_EnBytes(oBal, drArt, drTarifa, oConexion, oLog));
                                }
                                else if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || !bNombre30Caracteres)
                                    lst.Add(GenerarL2_EnBytes(oBal, drArt, drOferta, drTarifa, oConexion, oLog));
                                else
                                    lst.Add(GenerarH2_EnBytes(oBal, drArt, drOferta, drTarifa, oConexion, oLog));
                            }

                            // Every block below is skipped for articles whose Operacion2 is "B".
                            if (Convert.ToString(drArt["Operacion2"]) != "B")
                            {
                                // Logo ids depend on the model. The first scale stores the raw id
                                // in IdLogoOriginal. Every scale then writes ObtenerNumeroLogo's
                                // result for its type and display into IdLogo. Example: a raw 5
                                // stays in IdLogoOriginal, so the second scale converts 5 again
                                // and not the first scale's result.
                                if (drArt.Table.Columns.Contains("IdLogo"))
                                {
                                    if (!drArt.Table.Columns.Contains("IdLogoOriginal"))
                                    {
                                        drArt.Table.Columns.Add("IdLogoOriginal");
                                    }
                                    if (index == 1)
                                        drArt["IdLogoOriginal"] = drArt["IdLogo"];
                                    int idLogoOriginal = 0;
                                    // An empty or non-numeric original id fails TryParse and
                                    // leaves IdLogo holding its current value.
                                    if (int.TryParse(Convert.ToString(drArt["IdLogoOriginal"]), out idLogoOriginal))
                                    {
                                        drArt["IdLogo"] = ObtenerNumeroLogo(idLogoOriginal, oBal.TipoBalanza, oBal.TipoDisplay, oConexion, false);
                                    }
                                }
                                // Same original-column scheme for colour logos. The conversion is
                                // called with the last argument true, unlike the plain logo call.
                                if (drArt.Table.Columns.Contains("IdLogoColor"))
                                {
                                    if (!drArt.Table.Columns.Contains("IdLogoColorOriginal"))
                                    {
                                        drArt.Table.Columns.Add("IdLogoColorOriginal");
                                    }
                                    if (index == 1)
                                        drArt["IdLogoColorOriginal"] = drArt["IdLogoColor"];
                                    int idLogoOriginal = 0;
                                    if (int.TryParse(Convert.ToString(drArt["IdLogoColorOriginal"]), out idLogoOriginal))
                                    {
                                        drArt["IdLogoColor"] = ObtenerNumeroLogo(idLogoOriginal, oBal.TipoBalanza, oBal.TipoDisplay, oConexion, true);
                                    }
                                }
                                // Advertising images follow the same original-column scheme and
                                // are converted with the last argument true.
                                if (drArt.Table.Columns.Contains("IdImagenPublicidad"))
                                {
                                    if (!drArt.Table.Columns.Contains("IdImagenPublicidadOriginal"))
                                    {
                                        drArt.Table.Columns.Add("IdImagenPublicidadOriginal");
                                    }
                                    if (index == 1)
                                        drArt["IdImagenPublicidadOriginal"] = drArt["IdImagenPublicidad"];
                                    int idLogoOriginal = 0;
                                    if (int.TryParse(Convert.ToString(drArt["IdImagenPublicidadOriginal"]), out idLogoOriginal))
                                    {
                                        drArt["IdImagenPublicidad"] = ObtenerNumeroLogo(idLogoOriginal, oBal.TipoBalanza, oBal.TipoDisplay, oConexion, true);
                                    }
                                }

                                // Scratch list reused by each block below that returns several
                                // records; it starts empty for each article.
                                List<byte[]> lstBloque = new List<byte[]>();
                                if (Convert.ToString(drArt["Modificado2"]) == "1" || Convert.ToString(drArt["Modificado2"]).ToLower() == "true")
                                {



                                    // Detail record by model: L3 for SERIE_L, H3 for SERIE_H and
                                    // D900. Other types get none here.
                                    if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                                        lst.Add(GenerarL3_EnBytes(oBal.TipoBalanza, drArt, drTarifa, oConexion, oLog));
                                    else if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H ||
                                        oBal.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                    {
                                        lst.Add(GenerarH3_EnBytes(oBal.TipoBalanza, drArt, drOferta, drTarifa, oConexion, oLog));
                                    }

                                    // Extra CW record, only for SERIE_H scales in DFS mode.
                                    if(DatosComunes.DFS && oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                                    {
                                        lst.Add(GenerarCW_EnBytes(oBal.TipoBalanza, drArt, drTarifa, oConexion, oLog));
                                    }
                                }
                                if (Convert.ToString(drArt["ModificadoTextos2"]) == "1" || Convert.ToString(drArt["ModificadoTextos2"]).ToLower() == "true")
                                {
                                    // The 48-character setting takes precedence over the model
                                    // check. With it off, SERIE_L uses L4 and SERIE_H/D900 use H4.
                                    // For any other type, lstBloque is still the empty list from above,
                                    // so nothing is added.
                                    if (bTexto48Caracteres)
                                    {
                                        lstBloque = GenerarH5_EnBytes(oBal.TipoBalanza, drArt, bAlta, oConexion, oLog);
                                    }
                                    else if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                                    {
                                        lstBloque = GenerarL4_EnBytes(oBal.TipoBalanza, drArt, bAlta, oConexion, oLog);
                                    }
                                    else if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H ||
                                        oBal.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                    {
                                        lstBloque = GenerarH4_EnBytes(oBal.TipoBalanza, drArt, bAlta, oConexion, oLog);
                                    }



                                    lst.AddRange(lstBloque);
                                }
                                if (Convert.ToString(drArt["ModificadoTextoG2"]) == "1" || Convert.ToString(drArt["ModificadoTextoG2"]).ToLower() == "true")
                                {
                                    // General text records. The allergen list passed here may be
                                    // null when the allergen table is missing.
                                    lstBloque = GenerarX4_EnBytes(oBal.TipoBalanza, drArt, bAlta, oConexion, oLog, LstAlergenos);
                                    lst.AddRange(lstBloque);

                                }
                                // Scans TextoNutricional1_1 through TextoNutricional14_2 and stops
                                // at the first non-empty text. Once one article sets the flag,
                                // later articles of this scale skip the scan. A row lacking any of
                                // these 28 columns throws, and that article is logged as failed.
                                if (!existoALERGENOS)
                                {
                                    for (int numTextoNutricional = 1; numTextoNutricional <= 14; numTextoNutricional++)
                                    {
                                        if (!String.IsNullOrEmpty(Convert.ToString(drArt["TextoNutricional" + numTextoNutricional + "_1"])) ||
                                            !String.IsNullOrEmpty(Convert.ToString(drArt["TextoNutricional" + numTextoNutricional + "_2"])))
                                        {
                                            existoALERGENOS = true;
                                            break;
                                        }
                                    }
                                }

                                // Nutritional records are sent only to SERIE_H and D900 scales.
                                if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H ||
                                        oBal.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                {
                                    if (Convert.ToString(drArt["ModificadoNutricionales2"]) == "1" || Convert.ToString(drArt["ModificadoNutricionales2"]).ToLower() == "true")
                                    {
                                        lstBloque = GenerarNR_EnBytes(oBal.TipoBalanza, drArt, bAlta, oConexion, oLog);
                                        lst.AddRange(lstBloque);
                                    }
                                }

                                if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H ||
                                        oBal.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                {
                                    // Temporary offers go only to SERIE_H and D900, as an OT
                                    // header followed by OD detail records. The id is marked as
                                    // sent even when no offer row exists, so a missing offer is
                                    // not queried again for this scale.
                                    if (!String.IsNullOrEmpty(Convert.ToString(drArt["IdOfertaTemporal"])))
                                    {
                                        int idTemporal = 0;
                                        if (int.TryParse(Convert.ToString(drArt["IdOfertaTemporal"]), out idTemporal) && !IDs_OFERTA_TEMPORAL.Contains(idTemporal))
                                        {
                                            string query = "select * from dat_ofertas_temporales where IdOfertaTemporal = " + idTemporal;
                                            DataTable dt3 = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];


                                            if (dt3.Rows.Count > 0)
                                            {


                                                // OD records are appended after the OT records, so
                                                // the detail follows its header in the list.
                                                lstBloque = GenerarOT_EnBytes(oBal.TipoBalanza, dt3, true, oConexion, oLog);

                                                lstBloque.AddRange(GenerarOD_EnBytes(oBal.TipoBalanza, dt3, oConexion, oLog));

                                                lst.AddRange(lstBloque);
                                            }
                                            IDs_OFERTA_TEMPORAL.Add(idTemporal);
                                        }
                                    }
                                }

                                #region Generación de la sección

                                // Section sent once per scale. Unlike offers, the id is recorded
                                // only when the section row is found, so a missing section is
                                // queried again by each later article.
                                if (!String.IsNullOrEmpty(Convert.ToString(drArt["IdSeccion"])))
                                {
                                    int idSeccion = 0;
                                    if (int.TryParse(Convert.ToString(drArt["IdSeccion"]), out idSeccion) && !IDs_SECCION.Contains(idSeccion))
                                    {
                                        string query = "select s.*, s.Operacion as OperacionReal from dat_seccion s where s.IdSeccion = " + idSeccion;
                                        DataTable dt2 = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];


                                        if (dt2.Rows.Count > 0)
                                        {
                                            // SERIE_L gets a single Z9 block. SERIE_H and D900 get
                                            // ZS, then ST and SA when those return a list, then
                                            // the barcode blocks.
                                            if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                                            {
                                                lstBloque = GenerarZ9_EnBytes(oBal.TipoBalanza, oBal.TipoDisplay,
                                                    dt2, oConexion, oLog);
                                            }
                                            else if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H ||
                                                oBal.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                            {
                                                lstBloque = GenerarZS_EnBytes(oBal.TipoBalanza, oBal.TipoDisplay,
                                                    dt2, oConexion, oLog);
                                                List<byte[]> lstBloqueAdicional = GenerarST_EnBytes(oBal.TipoBalanza, dt2, oConexion, oLog);
                                                if (lstBloqueAdicional != null)
                                                    lstBloque.AddRange(lstBloqueAdicional);

                                                lstBloqueAdicional = GenerarSA_EnBytes(oBal.TipoBalanza, dt2, oConexion, oLog);
                                                if (lstBloqueAdicional != null)
                                                    lstBloque.AddRange(lstBloqueAdicional);

                                                // Builds an OR list of section ids from dt2.
                                                // Sections 4 and 9 would give "
                                                // dat_seccion.IdSeccion = 4 OR
                                                // dat_seccion.IdSeccion = 9". dt2 comes from a
                                                // single-id query, so normally there is one term.
                                                List<byte[]> bytesCodBarras = new List<byte[]>();
                                                string where = string.Empty;

                                                // Buscamos los registros en cod. de barras
                                                foreach (DataRow dr in dt2.Rows)
                                                {
                                                    if (where.Length != 0)
                                                    {
                                                        where += " OR ";
                                                    }
                                                    where += " dat_seccion.IdSeccion = " + dr["IdSeccion"].ToString();
                                                }

                                                // PLU barcodes, TipoEAN 3, joined only to barcode
                                                // formats 1 or 3. The LEFT JOIN keeps the section
                                                // row, with null format and template, when no
                                                // matching barcode exists.
                                                string queryPLU = "SELECT dat_seccion.IdSeccion as IdentificadorEAN, 3 as TipoEAN, dat_seccion.IdCodBarras, dat_cod_barras.IdFormatosBarras, dat_cod_barras.Plantilla " +
                                                    " FROM dat_seccion LEFT JOIN dat_cod_barras ON (dat_seccion.IdCodBarras = dat_cod_barras.IdCodBarras AND (dat_cod_barras.IdFormatosBarras=1 or dat_cod_barras.IdFormatosBarras=3)) " +
                                                    " WHERE" + where;

                                                DataTable dtPLU = AccesoDatosGenerico.EjecutaQuery(oConexion, queryPLU).Tables[0];

                                                // EAN128 barcodes, TipoEAN 1: the section's IdEAN128
                                                // is joined only to formats 2 or 4.
                                                string queryEAN = "SELECT dat_seccion.IdSeccion as IdentificadorEAN, 1 as TipoEAN, dat_seccion.IdEAN128 as IdCodBarras, dat_cod_barras.IdFormatosBarras, dat_cod_barras.Plantilla " +
                                                    " FROM dat_seccion LEFT JOIN dat_cod_barras ON (dat_seccion.IdEAN128 = dat_cod_barras.IdCodBarras AND (dat_cod_barras.IdFormatosBarras=2 or dat_cod_barras.IdFormatosBarras=4)) " +
                                                    " WHERE " + where;

                                                DataTable dtEAN = AccesoDatosGenerico.EjecutaQuery(oConexion, queryEAN).Tables[0];


                                                // Each HE block is generated only when the section
                                                // table has the matching column, PLU first and then
                                                // EAN128.
                                                if (dt2.Columns.Contains("IdCodBarras"))
                                                {
                                                    bytesCodBarras = GenerarHE_EnBytes(oBal.TipoBalanza, dtPLU, oConexion, oLog);
                                                    lstBloque.AddRange(bytesCodBarras);
                                                }
                                                if (dt2.Columns.Contains("IdEAN128"))
                                                {
                                                    //generamos con la informacion de código de barras cata uno de los registros
                                                    bytesCodBarras = GenerarHE_EnBytes(oBal.TipoBalanza, dtEAN, oConexion, oLog);
                                                    lstBloque.AddRange(bytesCodBarras);
                                                }
                                            }

                                            lst.AddRange(lstBloque);
                                            // Recorded only after a section row was found and its
                                            // records were added.
                                            IDs_SECCION.Add(idSeccion);
                                        }
                                    }
                                }

                                #endregion Generación de la sección

                                #region Bloque de IVA
                                // Only notes that some article has a numeric IdIVA. The VAT table
                                // itself is sent after the article loop.
                                if (!existoIVA)
                                {
                                    if (!String.IsNullOrEmpty(Convert.ToString(drArt["IdIVA"])))
                                    {
                                        int idIVA = 0;
                                        if (int.TryParse(Convert.ToString(drArt["IdIVA"]), out idIVA))
                                            existoIVA = true;
                                    }
                                }
                                #endregion Bloque de IVA

                                #region Bloque de Cód. barras
                                // One numeric IdCodBarras in any article is enough to send the
                                // barcode tables after the loop.
                                if (!existoCOD_BARRAS)
                                {
                                    if (!String.IsNullOrEmpty(Convert.ToString(drArt["IdCodBarras"])))
                                    {
                                        int idCodBarras = 0;
                                        if (int.TryParse(Convert.ToString(drArt["IdCodBarras"]), out idCodBarras))
                                            existoCOD_BARRAS = true;
                                    }
                                }
                                #endregion Bloque de Cód. barras

                                #region Bloque de Segmento

                                // Offer segments, only for TipoOferta 1 or 2. They are queried by
                                // article and type and sent as one L5 record on every scale type,
                                // using the store's decimal count. Other numeric types send
                                // nothing.
                                if (!String.IsNullOrEmpty(Convert.ToString(drArt["TipoOferta"])))
                                {
                                    int idTipoOferta = 0;

                                    if (int.TryParse(Convert.ToString(drArt["TipoOferta"]), out idTipoOferta))
                                    {
                                        int idArt = 0;
                                        // If the id does not parse, idArt stays 0 and L5 receives
                                        // 0. The query below still uses the raw column value.
                                        int.TryParse(Convert.ToString(drArt["IdArticulo"]), out idArt);

                                        if (idTipoOferta == 1 || idTipoOferta == 2)

                                        {
                                            string query = "select * from dat_articulo_segmentos where IdArticulo = " +
                                                drArt["IdArticulo"] + " and IdTipo = " + idTipoOferta;

                                            DataTable dt3 = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];

                                            lst.Add(GenerarL5_EnBytes(idArt, dt3, idTipoOferta, oBal.DecimalesTienda, oConexion,
                                                true, oLog));
                                        } 
                                    }
                                }
                                #endregion Bloque de Segmento

                                #region Generación de la clase y del elemento asociado

                                // Queried for every article, though the result depends only on the
                                // scale.
                                int idTrazabAPDF417 = ObtenerTrazabilidadPDF417(oBal.IdBalanzaMaestra,
                                    oBal.IdTienda, oBal.IdEmpresa, oConexion);

                                // Non-D900 scales always enter. D900 scales enter only when PDF417
                                // traceability is 0, otherwise they skip both classes and
                                // associated elements.
                                if (oBal.TipoBalanza != Balanza.TIPO_BALANZA.D900 || idTrazabAPDF417 == 0)
                                {
                                    if (!String.IsNullOrEmpty(Convert.ToString(drArt["IdClase"])))
                                    {
                                        int idClase = 0;
                                        if (int.TryParse(Convert.ToString(drArt["IdClase"]), out idClase) && !IDs_CLASE.Contains(idClase))
                                        {
                                            // SERIE_H and D900 send 4V records for this class.
                                            // SERIE_L sends LM records built from all active class
                                            // parameters, not just this class's.
                                            if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H ||
                                                oBal.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                            {
                                                // A class marked B returns no row and sends no 4V
                                                // record, but its id is still recorded as sent
                                                // below.
                                                string query = "SELECT IdClase, Operacion as OperacionReal FROM dat_clase WHERE Operacion != 'B' AND IdClase = " + idClase;
                                                DataTable dt21 = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];
                                                if (dt21.Rows.Count > 0)
                                                {
                                                    lst.AddRange(Generar4V_EnBytes(oBal.TipoBalanza, oConexion, dt21.Rows[0], oLog));
                                                }
                                            }
                                            else if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                                            {
                                                // obtener índices
                                                AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT @i:=0;");
                                                // The previous statement resets the MySQL user
                                                // variable @i, and this one increments it per row,
                                                // numbering parameters 1, 2, 3 in company, class and
                                                // parameter order. Both statements must run on the
                                                // same session for the numbering to start at 1.
                                                string query = "SELECT @i:=@i+1 AS IdIndice, IdClase, IdParametro, Parametro FROM dat_param_clase where operacion!='B' ORDER BY idempresa, idclase, idparametro";
                                                DataTable dt21 = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];
                                                if (dt21.Rows.Count > 0)
                                                {
                                                    lst.AddRange(GenerarLM_EnBytes(oBal, dt21, oConexion, oLog));
                                                }
                                            }
                                            // Marked as sent whether or not any record was
                                            // produced.
                                            IDs_CLASE.Add(idClase);
                                        }


                                        // The associated element is looked up only within this
                                        // class and sent once per scale: B7 for SERIE_H and D900,
                                        // B0 for other types.
                                        if (!String.IsNullOrEmpty(Convert.ToString(drArt["IdElemAsociado"])))
                                        {
                                            int idElem = 0;
                                            if (int.TryParse(Convert.ToString(drArt["IdElemAsociado"]), out idElem) && !IDs_ELEM_ASOCIADO.Contains(idElem))
                                            {
                                                string query = "select l.*, l.Operacion as OperacionReal from dat_elem_asociado l where l.IdElemAsociado = " + idElem + " and l.IdClase = " + idClase;
                                                DataTable dt3 = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];

                                                if (dt3.Rows.Count > 0)
                                                {
                                                    DataRow dr3 = dt3.Rows[0];

                                                    if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H ||
                                                        oBal.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                                    {
                                                        lst.Add(GenerarB7_EnBytes(oBal.TipoBalanza, dr3, oConexion, oLog));
                                                    }
                                                    else
                                                    {
                                                        lst.Add(GenerarB0_EnBytes(oBal.TipoBalanza, dr3, oConexion, oLog));
                                                    }

                                                    // Answers are sent only when the element is not
                                                    // marked B. Each answer uses Valor1 when
                                                    // IdDatAdicional is empty, otherwise the matching
                                                    // additional-data value. The number of answers is
                                                    // capped by the model's CantidadRespuestasAnimal.
                                                    if (Convert.ToString(dr3["OperacionReal"]) != "B")
                                                    {
                                                        query = "SELECT d.IdClase, d.IdParametro, " +
                                                            "IF(d.IdDatAdicional='', d.Valor1, " +
                                                            "(select valordatadicional from dat_datadicional where iddatadicional=d.IdDatAdicional " +
                                                                "AND ClaveDatAdicional=d.Valor)) as Respuesta " +
                                                            "FROM dat_detalle_elem_asociado d WHERE d.IdElemAsociado=" + Convert.ToInt32(dr3["IdElemAsociado"]) + " AND d.Operacion!='B'" +
                                                            " LIMIT " + LimitacionesDatos.Obtener(oBal.TipoBalanza, oConexion, oLog).Trazabilidad.CantidadRespuestasAnimal;
                                                        DataTable dt12 = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];




                                                        // SERIE_L carries at most 10 answers in LI, and the
                                                        // rest go in LJ. Example: 13 answers give LI with
                                                        // rows 0–9 and LJ with rows 10–12.
                                                        if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                                                        {
                                                            if (dt12.Rows.Count <= 10)
                                                            {

                                                                lst.AddRange(GenerarLI_EnBytes(oBal.TipoBalanza, oConexion,
                                                                    Convert.ToInt32(dr3["IdElemAsociado"]), dt12.Select(), oLog));
                                                            }
                                                            else
                                                            {
                                                                DataRow[] array = new DataRow[10];
                                                                for (int i = 0; i < 10; i++)
                                                                {
                                                                    array[i] = dt12.Rows[i];
                                                                }
                                                                lst.AddRange(GenerarLI_EnBytes(oBal.TipoBalanza, oConexion, Convert.ToInt32(dr3["IdElemAsociado"]), array, oLog));

                                                                // Remaining rows after the first ten; for 13 answers
                                                                // this array has 3 entries, copied from rows 10 to
                                                                // 12.
                                                                array = new DataRow[dt12.Rows.Count - 10];
                                                                for (int i = 0; i < dt12.Rows.Count - 10; i++)
                                                                {
                                                                    array[i] = dt12.Rows[i + 10];
                                                                }
                                                                lst.AddRange(GenerarLJ_EnBytes(oBal.TipoBalanza, oConexion, Convert.ToInt32(dr3["IdElemAsociado"]), array, oLog));
                                                            }

                                                            // para generar las respuestas

                                                            if (dt12.Rows.Count > 0)
                                                            {
                                                                // obtener índices
                                                                AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT @i:=0;");
                                                                // Parameter indices are numbered the same way as in
                                                                // the LM block. LK receives this index table
                                                                // together with all answers.
                                                                query = "SELECT @i:=@i+1 AS IdIndice, IdClase, IdParametro FROM dat_param_clase where operacion!='B' ORDER BY idempresa, idclase, idparametro";
                                                                DataTable dt22 = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];
                                                                                                                                  
                                                                

                                                                lst.AddRange(GenerarLK_EnBytes(oBal.TipoBalanza, oConexion,
                                                                    Convert.ToInt32(dr3["IdElemAsociado"]), dt12.Select(), dt22, oLog));
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Models other than SERIE_L send all answers through
                                                            // B8.
                                                            lst.AddRange(GenerarB8_EnBytes(oBal.TipoBalanza, oConexion,
                                                                Convert.ToInt32(dr3["IdElemAsociado"]), dt12.Select(), oLog));
                                                        }
                                                    }
                                                }
                                                IDs_ELEM_ASOCIADO.Add(idElem);
                                            }
                                        }
                                    }
                                }
                                #endregion Generación de la clase y del elemento asociado

                                #region Generación de la receta


                                // Recipe sent once per scale, as an LB header followed by LC text
                                // for each recipe row not marked B.
                                if (!String.IsNullOrEmpty(Convert.ToString(drArt["IdReceta"])))
                                {
                                    int idReceta = 0;
                                    if (int.TryParse(Convert.ToString(drArt["IdReceta"]), out idReceta) && !IDs_RECETA.Contains(idReceta))
                                    {
                                        string query = "select r.*, r.Operacion as OperacionReal from dat_receta r where r.IdReceta = " + idReceta;
                                        DataTable dt4 = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];

                                        // GENERAR LA CABECERA DE REGISTROS
                                        if (dt4.Rows.Count > 0)
                                        {
                                            // The header is built from every recipe row, including
                                            // rows marked B.
                                            lst.AddRange(GenerarLB_EnBytes(oBal.TipoBalanza, oBal.TipoDisplay, dt4, oConexion, oLog));
                                            foreach (DataRow dr1 in dt4.Rows)
                                            {

                                                // Rows marked B get only the header. lst is replaced
                                                // by the list GenerarLC_EnBytes returns, and that
                                                // list is what gets stored under the key.
                                                if (Convert.ToString(dr1["OperacionReal"]) != "B")
                                                {
                                                    string txtCompleto = String.Empty;
                                                    string txtLinea = String.Empty;
                                                    string txtTemp = String.Empty;
                                                    int linea1 = 0, linea2 = 0;

                                                    // Re-read from the row; the same id was used in the
                                                    // query, so the value does not change.
                                                    int.TryParse(Convert.ToString(dr1["IdReceta"]), out idReceta);

                                                    // GENERAR EL TEXTO QUE LLEVA LA RECETA
                                                    query = "SELECT * FROM dat_receta_lineas WHERE IdEmpresa = " + oBal.IdEmpresa + " AND IdReceta = " + idReceta +
                                                        " ORDER BY NumeroLinea";
                                                    DataTable dt12 = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];
                                                    foreach (DataRow dr12 in dt12.Rows)
                                                    {
                                                        int.TryParse(Convert.ToString(dr12["numeroLinea"]), out linea2);
                                                        // Each line's text is brought to 50 characters, the
                                                        // width the gap arithmetic below assumes.
                                                        txtLinea = FuncionesComunes.RellenarCadenaConBlancos(Convert.ToString(dr12["TextoLinea"]), 50, oLog);
                                                        txtTemp = String.Empty;
                                                        txtTemp = FuncionesComunes.RellenarCadenaConBlancos(txtTemp, (linea2 - linea1 - 1) * 50, oLog);
                                                        txtCompleto += txtTemp + txtLinea;
                                                        linea1 = linea2;
                                                    }
                                                    if (linea2 < 40)
                                                    {
                                                        linea2 = 41;
                                                        txtTemp = String.Empty;
                                                        txtTemp = FuncionesComunes.RellenarCadenaConBlancos(txtTemp, (linea2 - linea1 - 1) * 50, oLog);
                                                        txtCompleto += txtTemp;
                                                    }
                                                    // AHORA MANDARLA ... SI NO LA HAY DEJA LA QUE HAYA

                                                    lst = GenerarLC_EnBytes(lst, oBal.TipoBalanza, idReceta, txtCompleto, oConexion, oLog);
                                                }
                                            }
                                        }
                                    }

                                }
                                #endregion Generación de la receta

                                #region Generación de los textos extendidos
                                //genera texto extendido

                                if (drArt.Table.Columns.Contains("IdTextoExtendido"))
                                {
                                    // Extended text is sent only to SERIE_H and D900, and only
                                    // when the article table has the column. A non-numeric id
                                    // throws in Convert.ToInt32, and the article is logged as
                                    // failed.
                                    if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H ||
                                                oBal.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                    {
                                        if (!String.IsNullOrEmpty(Convert.ToString(drArt["IdTextoExtendido"])))
                                        {
                                            DataTable dtTextoE = BuscaTextoExtendidoDeArticulo(Convert.ToInt32(Convert.ToString(drArt["IdTextoExtendido"])), oConexion);

                                            lstBloque = GenerarTE_EnBytes(oBal.TipoBalanza, dtTextoE, oConexion, oLog, LstAlergenos);
                                            lst.AddRange(lstBloque);

                                        }
                                    }
                                }
                                #endregion Generación de los textos extendidos

                                #region Generación de los pack



                                // Articles of type 9 are packs. On SERIE_H and D900 their member
                                // articles are loaded by pack id and sent as PK records. If the id
                                // does not parse, idPack stays -1.
                                if (Convert.ToString(drArt["IdTipo"]) == "9")
                                {
                                    if (oBal.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H ||
                                               oBal.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                    {
                                        int idPack = -1;
                                        int.TryParse(Convert.ToString(drArt["IdArticulo"]), out idPack);

                                        DataTable dtPack=BuscarArticulosDePack(idPack,oConexion);

                                        lstBloque = GenerarPK_EnBytes(oBal, dtPack, oConexion, oLog);

                                        lst.AddRange(lstBloque);
                                    }
                                }


                                #endregion Generación de los pack

                            }

                            // AGREGAMOS LOS MENSAJES
                            if (registros[key] == null)
                                registros.Add(key, lst);
                            else
                                registros[key] = lst;
                        }
                        catch (Exception error)
                        {
                            // The log names the failing article, and processing continues with the
                            // next row.
                            oLog.GuardaLog("Error Function: GenerarRegistrosArticulos. Generando registros de articulo: " + Convert.ToString(drArt["IdArticulo"])
                                + " --> " + error.Message, error.StackTrace);
                        }
                    }
                }
 
                
                
                // GENERAR IVA - X8
                if (existoIVA && registros[key] != null)
                {
                    // VAT goes out once per scale as the full table, rows marked B included, with
                    // Operacion copied to OperacionReal.
                    string query = "select i.*, i.Operacion as OperacionReal from dat_iva i";
                    DataTable dt2 = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];

                    if (dt2.Rows.Count > 0)
                    {
                        // Appended to the list already stored under this scale's key.
                        List<byte[]> lstBloqueAdicional = GenerarZ6_EnBytes(dt2, oLog);
                        
                        ((List<byte[]>)registros[key]).AddRange(lstBloqueAdicional);
                    }
                }


                // GENERAR COD. BARRAS - X9
                if (existoCOD_BARRAS && registros[key] != null)
                {
                    // Barcodes not marked B are split by format: 1 to Z3, 3 to DB and, on non-L
                    // scales, 2 or 4 to LV. Empty groups are skipped.
                    string query = "select c.*, c.Operacion as OperacionReal from dat_cod_barras c where c.Operacion <> 'B'";
                    DataTable dt2 = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];

                    if (dt2.Rows.Count > 0)
                    {
                        List<byte[]> lstBloqueAdicional = new List<byte[]>();

                        DataRow[] drs;

                        drs = dt2.Select("IdFormatosBarras=1");
                        if(drs.Length > 0)
                            lstBloqueAdicional.AddRange(GenerarZ3_EnBytes(oBal.TipoBalanza, drs, oConexion, oLog));

                        drs = dt2.Select("IdFormatosBarras=3");
                        if (drs.Length > 0)
                            lstBloqueAdicional.AddRange(GenerarDB_EnBytes(oBal.TipoBalanza, drs, oConexion, oLog));


                        // SERIE_L scales never receive barcode formats 2 and 4.
                        if(oBal.TipoBalanza != Balanza.TIPO_BALANZA.SERIE_L)
                        {   
                                drs = dt2.Select("IdFormatosBarras=2 OR IdFormatosBarras=4");
                        
                        
                            
                            
                            if(drs.Length > 0)
                                lstBloqueAdicional.AddRange(GenerarLV_EnBytes(oBal.TipoBalanza, drs, oConexion, oLog));
                        }
                        
                        ((List<byte[]>)registros[key]).AddRange(lstBloqueAdicional);
                    }
                }
                
                
                // SI EXISTEN LAS PREGUNTAS HAY QUE MANDARLAS EN UN MENSAJE BN destino=3
                if(existoALERGENOS && registros[key] != null)
                {
                    // Active nutritional questions go out once per scale in an NP block, only when
                    // some article of this scale had nutritional text.
                    string query = "SELECT IdPregunta, Pregunta FROM dat_nutricionales_preguntas WHERE Operacion!='B'";
                    DataTable dtNutricionalesPreguntas = AccesoDatosGenerico.EjecutaQuery(oConexion, query).Tables[0];
                    List<byte[]> bytes = GenerarNP_EnBytes(oBal.TipoBalanza, dtNutricionalesPreguntas, true,
                        oConexion, oLog);
                    ((List<byte[]>)registros[key]).AddRange(bytes);
                }
                // Only the first scale sees index 1, so the original-logo copy happens once per
                // call.
                index++;
            }

            // A key exists only for a scale where at least one article reached the end of its try
            // block.
            return registros;
        }
        //------------------------------------------------------------------------------------------------
    }
}
