/*
 * Turns tax rates, barcode formats, section barcodes, tare weights and currencies from the store
 * database into lists of byte messages for the scales. Each method returns a Hashtable keyed
 * either by scale type or by an "IdEmpresa-IdTienda-IdBalanzaMaestra" string. Most record kinds
 * have two overloads: one encodes DataRow arrays the caller already holds, and the other builds
 * its own SQL, reading either every live row or only the rows listed in the matching *_t_b
 * tracking table for the given scales. PC-type scales never get entries. LimitacionesDatos.Obtener
 * bounds each query by the id range and row count a scale type accepts. The Generar*_EnBytes
 * encoders receive the resulting DataTables and do the byte layout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FuncionesCom;
using System.Collections;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        /// <summary>
        /// Encodes tax rows already selected by the caller, with one entry per distinct non-PC
        /// scale type in lstBalanzas. GenerarZ6_EnBytes is not given the type, so every entry holds
        /// an equal message list built from the same table. A list that is empty or holds only PC
        /// scales returns an empty Hashtable.
        /// </summary>
        public static Hashtable GenerarRegistrosIVAs(List<Balanza> lstBalanzas, DataRow[] drIVAs, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable ht = new Hashtable();
            DataTable tbIVAs = FuncionesComunes.CrearTabla(drIVAs);

            // Matches the OperacionReal alias that the query overload selects, so both overloads
            // hand the encoder tables with the same column name. The caller's rows must contain an
            // Operacion column; otherwise the indexer returns null and this assignment throws.
            tbIVAs.Columns["Operacion"].ColumnName = "OperacionReal";

            IEnumerator iLstBalanzas = lstBalanzas.GetEnumerator();
            List<Balanza.TIPO_BALANZA> lstTipoBalanzas = new List<Balanza.TIPO_BALANZA>();
            while (iLstBalanzas.MoveNext())
            {
                // Collects each scale type once, in first-seen order: scales of types A, B, A give
                // the list A, B.
                if (((Balanza)iLstBalanzas.Current).TipoBalanza != Balanza.TIPO_BALANZA.PC && !lstTipoBalanzas.Contains(((Balanza)iLstBalanzas.Current).TipoBalanza))
                    lstTipoBalanzas.Add(((Balanza)iLstBalanzas.Current).TipoBalanza);
            }

            iLstBalanzas = lstTipoBalanzas.GetEnumerator();
            while (iLstBalanzas.MoveNext())
            {
                List<byte[]> listaBytesMensaje = GenerarZ6_EnBytes(tbIVAs, oLog);
                ht.Add((Balanza.TIPO_BALANZA)iLstBalanzas.Current, listaBytesMensaje);
            }

            return ht;
        }

        /// <summary>
        /// Queries and encodes tax rates per scale type. With bSoloModificados it reads the
        /// dat_iva_t_b tracking rows of the listed scales; otherwise it reads every dat_iva row
        /// whose Operacion is not 'B'. Both queries keep only IdIVA values between the type's
        /// Primero and Ultimo limits and at most CantidadTotal rows.
        /// </summary>
        public static Hashtable GenerarRegistrosIVAs(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable ht = new Hashtable();
            string sqlCondicion = string.Empty;   

            IEnumerator iLstBalanzas = lstBalanzas.GetEnumerator();
            List<Balanza.TIPO_BALANZA> lstTipoBalanzas = new List<Balanza.TIPO_BALANZA>();
            while (iLstBalanzas.MoveNext())
            {
                if (((Balanza)iLstBalanzas.Current).TipoBalanza != Balanza.TIPO_BALANZA.PC)
                {
                    if (!lstTipoBalanzas.Contains(((Balanza)iLstBalanzas.Current).TipoBalanza))
                        lstTipoBalanzas.Add(((Balanza)iLstBalanzas.Current).TipoBalanza);
                    if (!string.IsNullOrEmpty(sqlCondicion))
                        sqlCondicion += " OR ";
                    // Adds one clause per non-PC scale, joined with OR, so the tracking query
                    // matches rows addressed to any of them. Two scales give "(…IdEmpresa=1 AND
                    // …IdTienda=2 AND …IdBalanza=5) OR (…IdEmpresa=1 AND …IdTienda=2 AND
                    // …IdBalanza=6)". Scales that share a type still each add a clause.
                    sqlCondicion += "(dat_iva_t_b.IdEmpresa=" + ((Balanza)iLstBalanzas.Current).IdEmpresa +
                        " AND dat_iva_t_b.IdTienda=" + ((Balanza)iLstBalanzas.Current).IdTienda +
                        " AND dat_iva_t_b.IdBalanza=" + ((Balanza)iLstBalanzas.Current).IdBalanzaMaestra + ")";
                }
            }

            iLstBalanzas = lstTipoBalanzas.GetEnumerator();
            while (iLstBalanzas.MoveNext())
            {
                // LP types stay in the type list but are skipped here, so the returned Hashtable
                // has no LP key.
                if (((Balanza.TIPO_BALANZA)iLstBalanzas.Current) != Balanza.TIPO_BALANZA.LP)
                {
                    string sqlSelectIVAs;
                    // The RIGHT JOIN keeps every tracking row even when no dat_iva row matches;
                    // such rows get a null PorcentajeIVA, and Operacion always comes from the
                    // tracking table. sqlCondicion is never empty at this point, because the
                    // current type came from at least one non-PC scale. The condition spans all
                    // listed scales, so each type's query also returns rows addressed to scales of
                    // other types.
                    if (bSoloModificados)
                        sqlSelectIVAs = "SELECT dat_iva_t_b.IdIVA, dat_iva.PorcentajeIVA, dat_iva_t_b.Operacion as OperacionReal FROM dat_iva RIGHT JOIN dat_iva_t_b ON dat_iva.IdEmpresa=dat_iva_t_b.IdEmpresa AND dat_iva.IdIVA=dat_iva_t_b.IdIVA WHERE dat_iva_t_b.IdIVA>=" + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).IVAS.Primero + " AND dat_iva_t_b.IdIVA<=" + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).IVAS.Ultimo + " AND (" + sqlCondicion + ")  LIMIT " + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).IVAS.CantidadTotal;
                    else
                        sqlSelectIVAs = "SELECT IdIVA, PorcentajeIVA, Operacion as OperacionReal FROM dat_iva WHERE Operacion != 'B'  AND IdIVA>=" + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).IVAS.Primero + " AND IdIVA<=" + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).IVAS.Ultimo + " LIMIT " + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).IVAS.CantidadTotal;

                    DataTable tbIVAs = AccesoDatosGenerico.EjecutaQuery(oConexion, sqlSelectIVAs).Tables[0];

                    List<byte[]> listaBytesMensaje = GenerarZ6_EnBytes(tbIVAs, oLog);
                    ht.Add((Balanza.TIPO_BALANZA)iLstBalanzas.Current, listaBytesMensaje);
                }
            }

            return ht;
        }

        /// <summary>
        /// Encodes caller-supplied barcode formats, one entry per distinct non-PC scale type. Rows
        /// are split by IdFormatosBarras and appended to one list in this order: format 1 through
        /// GenerarZ3_EnBytes, then format 3 through GenerarDB_EnBytes, then formats 2 and 4 through
        /// GenerarLV_EnBytes when DatosComunes.DFS is set. Rows with any other format id are never
        /// encoded.
        /// </summary>
        public static Hashtable GenerarRegistrosCodBarras(List<Balanza> lstBalanzas, DataRow[] drCodBarras, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable ht = new Hashtable();

            string selectCodBarras = string.Empty;  

            DataTable tbCodBarras;

            IEnumerator iLstBalanzas = lstBalanzas.GetEnumerator();
            List<Balanza.TIPO_BALANZA> lstTipoBalanzas = new List<Balanza.TIPO_BALANZA>();
            tbCodBarras = FuncionesComunes.CrearTabla(drCodBarras);
            // Same rename as for taxes, so the encoders see the OperacionReal column whichever
            // overload built the table.
            tbCodBarras.Columns["Operacion"].ColumnName = "OperacionReal";
            while (iLstBalanzas.MoveNext())
            {
                if (((Balanza)iLstBalanzas.Current).TipoBalanza != Balanza.TIPO_BALANZA.PC && !lstTipoBalanzas.Contains(((Balanza)iLstBalanzas.Current).TipoBalanza))
                    lstTipoBalanzas.Add(((Balanza)iLstBalanzas.Current).TipoBalanza);
            }

            iLstBalanzas = lstTipoBalanzas.GetEnumerator();
            while (iLstBalanzas.MoveNext())
            {
                List<byte[]> listaBytesMensaje = new List<byte[]>();
                string queryDataRow = string.Empty;
                queryDataRow = "IdFormatosBarras=1";
                DataRow[] dr = tbCodBarras.Select(queryDataRow);
                // A format with no rows adds nothing, so a type can get a key whose list is empty.
                if (dr.Length > 0)
                    listaBytesMensaje.AddRange(GenerarZ3_EnBytes((Balanza.TIPO_BALANZA)iLstBalanzas.Current, dr, oConexion, oLog));

                queryDataRow = "IdFormatosBarras=3";
                dr = tbCodBarras.Select(queryDataRow);
                if (dr.Length > 0)
                    listaBytesMensaje.AddRange(GenerarDB_EnBytes((Balanza.TIPO_BALANZA)iLstBalanzas.Current, dr, oConexion, oLog));

                if (DatosComunes.DFS && (Balanza.TIPO_BALANZA)iLstBalanzas.Current != Balanza.TIPO_BALANZA.PC)
                {
                    queryDataRow = "IdFormatosBarras=2 OR IdFormatosBarras=4";
                    dr = tbCodBarras.Select(queryDataRow);
                    if (dr.Length > 0)
                        listaBytesMensaje.AddRange(GenerarLV_EnBytes((Balanza.TIPO_BALANZA)iLstBalanzas.Current, dr, oConexion, oLog));
                }

                ht.Add((Balanza.TIPO_BALANZA)iLstBalanzas.Current, listaBytesMensaje);
            }

            return ht;
        }

        /// <summary>
        /// Queries and encodes barcode formats per scale type, bounded by the type's CodigosBarra
        /// limits. It reads either the tracking rows of the listed scales or every row whose
        /// Operacion is not 'B'. Unlike the tax overload, LP types keep their key: they skip
        /// formats 1 and 3 but can still receive formats 2 and 4 when DFS is set.
        /// </summary>
        public static Hashtable GenerarRegistrosCodBarras(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable ht = new Hashtable();
            string sqlCondicion = string.Empty;

            DataTable tbCodBarras;

            IEnumerator iLstBalanzas = lstBalanzas.GetEnumerator();
            List<Balanza.TIPO_BALANZA> lstTipoBalanzas = new List<Balanza.TIPO_BALANZA>();
            while (iLstBalanzas.MoveNext())
            {
                if (((Balanza)iLstBalanzas.Current).TipoBalanza != Balanza.TIPO_BALANZA.PC)
                {
                    if (!lstTipoBalanzas.Contains(((Balanza)iLstBalanzas.Current).TipoBalanza))
                        lstTipoBalanzas.Add(((Balanza)iLstBalanzas.Current).TipoBalanza);
                    if (!string.IsNullOrEmpty(sqlCondicion))
                        sqlCondicion += " OR ";
                    sqlCondicion += "(dat_cod_barras_t_b.IdEmpresa=" + ((Balanza)iLstBalanzas.Current).IdEmpresa +
                        " AND dat_cod_barras_t_b.IdTienda=" + ((Balanza)iLstBalanzas.Current).IdTienda +
                        " AND dat_cod_barras_t_b.IdBalanza=" + ((Balanza)iLstBalanzas.Current).IdBalanzaMaestra + ")";
                }
            }

            iLstBalanzas = lstTipoBalanzas.GetEnumerator();
            while (iLstBalanzas.MoveNext())
            {
                List<byte[]> listaBytesMensaje = new List<byte[]>();
                string selectCodBarras = string.Empty;
                if (bSoloModificados)
                    selectCodBarras = "SELECT dat_cod_barras_t_b.IdCodBarras, dat_cod_barras_t_b.IdFormatosBarras, dat_cod_barras_t_b.Operacion as OperacionReal, dat_cod_barras.* FROM dat_cod_barras RIGHT JOIN dat_cod_barras_t_b ON " +
                                    " dat_cod_barras.IdEmpresa=dat_cod_barras_t_b.IdEmpresa AND dat_cod_barras.IdCodBarras=dat_cod_barras_t_b.IdCodBarras " +
                                    " WHERE (" + sqlCondicion + ") " +
                                    " AND dat_cod_barras_t_b.IdCodBarras>=" + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).CodigosBarra.Primero + " AND dat_cod_barras_t_b.IdCodBarras<=" + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).CodigosBarra.Ultimo +
                                    " LIMIT " + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).CodigosBarra.CantidadTotal;
                else
                {
                    selectCodBarras = "SELECT dat_cod_barras.*, dat_cod_barras.Operacion as OperacionReal FROM dat_cod_barras WHERE Operacion != 'B'";
                    // With DFS on, a full send is further limited to rows flagged AEnviar=1.
                    if (DatosComunes.DFS)
                        selectCodBarras += " AND AEnviar=1 ";
                    selectCodBarras += " AND IdCodBarras>=" + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).CodigosBarra.Primero + " AND IdCodBarras<=" + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).CodigosBarra.Ultimo +
                                    " LIMIT " + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).CodigosBarra.CantidadTotal;
                }

                tbCodBarras = AccesoDatosGenerico.EjecutaQuery(oConexion, selectCodBarras).Tables[0];
                DataRow[] dr = tbCodBarras.Select("IdFormatosBarras=1");
                if (dr.Length > 0 && (Balanza.TIPO_BALANZA)iLstBalanzas.Current != Balanza.TIPO_BALANZA.LP)
                    listaBytesMensaje.AddRange(GenerarZ3_EnBytes((Balanza.TIPO_BALANZA)iLstBalanzas.Current, dr, oConexion, oLog));

                dr = tbCodBarras.Select("IdFormatosBarras=3");
                if (dr.Length > 0 && (Balanza.TIPO_BALANZA)iLstBalanzas.Current != Balanza.TIPO_BALANZA.LP)
                    listaBytesMensaje.AddRange(GenerarDB_EnBytes((Balanza.TIPO_BALANZA)iLstBalanzas.Current, dr, oConexion, oLog));

                if (DatosComunes.DFS && (Balanza.TIPO_BALANZA)iLstBalanzas.Current != Balanza.TIPO_BALANZA.PC)
                {
                    dr = tbCodBarras.Select("IdFormatosBarras=2 OR IdFormatosBarras=4");
                    if (dr.Length > 0)
                        listaBytesMensaje.AddRange(GenerarLV_EnBytes((Balanza.TIPO_BALANZA)iLstBalanzas.Current, dr, oConexion, oLog));
                }

                ht.Add((Balanza.TIPO_BALANZA)iLstBalanzas.Current, listaBytesMensaje);
            }

            return ht;
        }

        /// <summary>
        /// Builds section barcode messages per individual scale, only for SERIE_H and D900 types.
        /// The key is "IdEmpresa-IdTienda-IdBalanzaMaestra", for example "1-2-5". Every listed
        /// scale of those types gets a key even when no rows are found. Hashtable.Add throws if two
        /// listed scales produce the same key.
        /// </summary>
        public static Hashtable GenerarRegistrosSeccionesCodBarras(List<Balanza> lstBalanzas, bool bSoloModificados, System.Data.IDbConnection oConexion, LogApp oLog)
        {
            Hashtable ht = new Hashtable();

            IEnumerator iLstBalanzas = lstBalanzas.GetEnumerator();

            while (iLstBalanzas.MoveNext())
            {
                if (((Balanza)iLstBalanzas.Current).TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || ((Balanza)iLstBalanzas.Current).TipoBalanza == Balanza.TIPO_BALANZA.D900)
                {
                    string sClave = ((Balanza)iLstBalanzas.Current).IdEmpresa + "-" + ((Balanza)iLstBalanzas.Current).IdTienda + "-" + ((Balanza)iLstBalanzas.Current).IdBalanzaMaestra;
                    string sqlCondicionBalanza = string.Empty;
                    List<byte[]> listaBytesMensaje = new List<byte[]>();
                    string sqlSelectEAN13;
                    string sqlSelectEAN128;
                    if (bSoloModificados)
                    {
                        // In changed-only mode, sections are tied to the scale through
                        // dat_seccion_t_b; in full mode they are tied through
                        // dat_balanzas_secciones.
                        sqlCondicionBalanza = " (dat_seccion_t_b.IdEmpresa=" + ((Balanza)iLstBalanzas.Current).IdEmpresa + " AND dat_seccion_t_b.IdTienda=" + ((Balanza)iLstBalanzas.Current).IdTienda + " AND dat_seccion_t_b.IdBalanza=" + ((Balanza)iLstBalanzas.Current).IdBalanzaMaestra + ") ";
                        
                        // The LEFT JOIN keeps a changed section even when its IdCodBarras has no
                        // format 1 or 3 record, leaving IdFormatosBarras and Plantilla null. A
                        // section qualifies when its Operacion is 'A', or when it is not 'B' and
                        // ModificadoCodBarras is 1. Each row carries the constant TipoEAN that the
                        // encoder receives.
                        sqlSelectEAN13 = "SELECT dat_seccion.IdSeccion as IdentificadorEAN, 3 as TipoEAN, dat_seccion.IdCodBarras, dat_cod_barras.IdFormatosBarras, dat_cod_barras.Plantilla "+
                                    " FROM dat_seccion LEFT JOIN dat_cod_barras ON (dat_seccion.IdCodBarras = dat_cod_barras.IdCodBarras AND (dat_cod_barras.IdFormatosBarras=1 or dat_cod_barras.IdFormatosBarras=3)) "+
                                    " INNER JOIN dat_seccion_t_b ON (dat_seccion.IdEmpresa=dat_seccion_t_b.IdEmpresa AND dat_seccion.IdSeccion = dat_seccion_t_b.idSeccion) "+
                                    " WHERE (dat_seccion.Operacion = 'A' OR (dat_seccion.Operacion != 'B' AND dat_seccion.ModificadoCodBarras=1)) AND " + sqlCondicionBalanza +
                                    " ORDER BY dat_seccion.IdSeccion;";

                        // Same selection applied to the IdEAN128 column against formats 2 and 4,
                        // gated by ModificadoEAN128 instead.
                        sqlSelectEAN128 = "SELECT dat_seccion.IdSeccion as IdentificadorEAN, 1 as TipoEAN, dat_seccion.IdEAN128 as IdCodBarras, dat_cod_barras.IdFormatosBarras, dat_cod_barras.Plantilla "+
                                    " FROM dat_seccion LEFT JOIN dat_cod_barras ON (dat_seccion.IdEAN128 = dat_cod_barras.IdCodBarras AND (dat_cod_barras.IdFormatosBarras=2 or dat_cod_barras.IdFormatosBarras=4)) "+
                                    " INNER JOIN dat_seccion_t_b ON (dat_seccion.IdEmpresa=dat_seccion_t_b.IdEmpresa AND dat_seccion.IdSeccion = dat_seccion_t_b.idSeccion) "+
                                    " WHERE (dat_seccion.Operacion = 'A' OR (dat_seccion.Operacion != 'B' AND dat_seccion.ModificadoEAN128=1)) AND " + sqlCondicionBalanza +
                                    " ORDER BY dat_seccion.IdSeccion;";
                    }
                    else
                    {
                        sqlCondicionBalanza = " (dat_balanzas_secciones.IdEmpresa=" + ((Balanza)iLstBalanzas.Current).IdEmpresa + " AND dat_balanzas_secciones.IdTienda=" + ((Balanza)iLstBalanzas.Current).IdTienda + " AND dat_balanzas_secciones.IdBalanza=" + ((Balanza)iLstBalanzas.Current).IdBalanzaMaestra + ") ";

                        // The INNER JOINs drop sections that are not assigned to the scale or
                        // whose barcode has no format 1 or 3 record.
                        sqlSelectEAN13 = "SELECT dat_seccion.IdSeccion as IdentificadorEAN, 3 as TipoEAN, dat_cod_barras.IdCodBarras, dat_cod_barras.IdFormatosBarras, dat_cod_barras.Plantilla "+
                                    " FROM dat_cod_barras INNER JOIN dat_seccion ON (dat_cod_barras.IdCodBarras = dat_seccion.IdCodBarras AND (dat_cod_barras.IdFormatosBarras=1 or dat_cod_barras.IdFormatosBarras=3)) "+
                                    " INNER JOIN dat_balanzas_secciones ON (dat_seccion.IdSeccion = dat_balanzas_secciones.idSeccion) "+
                                    " WHERE dat_seccion.Operacion != 'B' AND " + sqlCondicionBalanza +
                                    " ORDER BY dat_seccion.IdSeccion;";

                        sqlSelectEAN128 = "SELECT dat_seccion.IdSeccion as IdentificadorEAN, 1 as TipoEAN, dat_cod_barras.IdCodBarras, dat_cod_barras.IdFormatosBarras, dat_cod_barras.Plantilla "+
                                    " FROM dat_cod_barras INNER JOIN dat_seccion ON (dat_cod_barras.IdCodBarras = dat_seccion.IdEAN128 AND (dat_cod_barras.IdFormatosBarras=2 or dat_cod_barras.IdFormatosBarras=4)) "+
                                    " INNER JOIN dat_balanzas_secciones ON (dat_seccion.IdSeccion = dat_balanzas_secciones.idSeccion) "+
                                    " WHERE dat_seccion.Operacion != 'B' AND " + sqlCondicionBalanza +
                                    " ORDER BY dat_seccion.IdSeccion;";
                    }

                    DataTable tbEAN13 = AccesoDatosGenerico.EjecutaQuery(oConexion, sqlSelectEAN13).Tables[0];
                    // The first encoded list replaces the empty one and later lists are appended.
                    // Messages therefore end in this order: EAN13 sections, EAN128 sections,
                    // ticket template, label template.
                    if (tbEAN13.Columns.Contains("IdCodBarras"))
                        listaBytesMensaje = GenerarHE_EnBytes(((Balanza)iLstBalanzas.Current).TipoBalanza, tbEAN13, oConexion, oLog);

                    DataTable tbEAN128 = AccesoDatosGenerico.EjecutaQuery(oConexion, sqlSelectEAN128).Tables[0];
                    if (tbEAN128.Columns.Contains("IdCodBarras"))
                    {
                        List<byte[]> listaBytesMensaje1 = new List<byte[]>();
                        listaBytesMensaje1 = GenerarHE_EnBytes(((Balanza)iLstBalanzas.Current).TipoBalanza, tbEAN128, oConexion, oLog);
                        listaBytesMensaje.AddRange(listaBytesMensaje1);
                    }


                    //Buscar EAN13 Ticket
                    string sSQLControllerEAN = "SELECT FormatoEAN13Ticket, EAN13Ticket FROM dat_configuracion INNER JOIN dat_balanza ON (dat_balanza.IdConfiguracion = dat_configuracion.IdConfiguracion AND dat_balanza.IdEmpresa = dat_configuracion.IdEmpresa) WHERE dat_balanza.IdEmpresa = " + ((Balanza)iLstBalanzas.Current).IdEmpresa + " AND dat_balanza.IdTienda = " + ((Balanza)iLstBalanzas.Current).IdTienda + " AND dat_balanza.IdBalanza = " + ((Balanza)iLstBalanzas.Current).IdBalanzaMaestra + ";";
                    // Reads the ticket settings of the scale's configuration in its own company,
                    // giving one row for the dat_balanza row of that company, store and IdBalanza.
                    DataTable dtController = AccesoDatosGenerico.EjecutaQuery(oConexion, sSQLControllerEAN).Tables[0];
                    foreach (DataRow dr in dtController.Rows)
                    {
                        // The ticket template is sent only when FormatoEAN13Ticket is 1 and the
                        // trimmed EAN13Ticket text is longer than 12 characters: a 13-character
                        // value passes and a 12-character one is skipped. Convert.ToInt32 throws
                        // if FormatoEAN13Ticket is DBNull.
                        if (Convert.ToInt32(dr["FormatoEAN13Ticket"]) == 1 && !dr["EAN13Ticket"].Equals(null) && dr["EAN13Ticket"].ToString().Trim().Length > 12)
                        {
                            
                            // Re-reads the same configuration, shaping the template as one encoder
                            // row with IdentificadorEAN 0, TipoEAN 6, IdCodBarras 1 and format 3.
                            // GenerarHE_EnBytes then handles it like a section barcode.
                            sSQLControllerEAN = "SELECT 0 as IdentificadorEAN, 6 as TipoEAN, 1 as IdCodBarras, 3 as IdFormatosBarras, EAN13Ticket as Plantilla FROM dat_configuracion INNER JOIN dat_balanza ON (dat_balanza.IdConfiguracion = dat_configuracion.IdConfiguracion AND dat_balanza.IdEmpresa = dat_configuracion.IdEmpresa) WHERE dat_balanza.IdEmpresa = " + ((Balanza)iLstBalanzas.Current).IdEmpresa + " AND dat_balanza.IdTienda = " + ((Balanza)iLstBalanzas.Current).IdTienda + " AND dat_balanza.IdBalanza = " + ((Balanza)iLstBalanzas.Current).IdBalanzaMaestra + ";";
                            DataTable tbEANTicket = AccesoDatosGenerico.EjecutaQuery(oConexion, sSQLControllerEAN).Tables[0];
                            List<byte[]> listaBytesMensajeEANTicket = new List<byte[]>();
                            listaBytesMensajeEANTicket = GenerarHE_EnBytes(((Balanza)iLstBalanzas.Current).TipoBalanza, tbEANTicket, oConexion, oLog);
                            listaBytesMensaje.AddRange(listaBytesMensajeEANTicket);
                        }
                    }
                    

                    //Buscar EAN13 Etiqueta
                    string sSQLControllerEAN13Etiqueta = "SELECT FormatoEAN13Etiqueta, EAN13Etiqueta FROM dat_configuracion INNER JOIN dat_balanza ON (dat_balanza.IdConfiguracion = dat_configuracion.IdConfiguracion AND dat_balanza.IdEmpresa = dat_configuracion.IdEmpresa) WHERE dat_balanza.IdEmpresa = " + ((Balanza)iLstBalanzas.Current).IdEmpresa + " AND dat_balanza.IdTienda = " + ((Balanza)iLstBalanzas.Current).IdTienda + " AND dat_balanza.IdBalanza = " + ((Balanza)iLstBalanzas.Current).IdBalanzaMaestra + ";";
                    DataTable dtController13Etiqueta = AccesoDatosGenerico.EjecutaQuery(oConexion, sSQLControllerEAN13Etiqueta).Tables[0];
                    foreach (DataRow dr in dtController13Etiqueta.Rows)
                    {
                        // Same rule as for the ticket: FormatoEAN13Etiqueta must be 1 and the
                        // trimmed template must be longer than 12 characters.
                        if (Convert.ToInt32(dr["FormatoEAN13Etiqueta"]) == 1 && !dr["EAN13Etiqueta"].Equals(null) && dr["EAN13Etiqueta"].ToString().Trim().Length > 12)
                        {
                            // Same row shape as the ticket template, told apart only by TipoEAN 7.
                            sSQLControllerEAN13Etiqueta = "SELECT 0 as IdentificadorEAN, 7 as TipoEAN, 1 as IdCodBarras, 3 as IdFormatosBarras, EAN13Etiqueta as Plantilla FROM dat_configuracion INNER JOIN dat_balanza ON (dat_balanza.IdConfiguracion = dat_configuracion.IdConfiguracion AND dat_balanza.IdEmpresa = dat_configuracion.IdEmpresa) WHERE dat_balanza.IdEmpresa = " + ((Balanza)iLstBalanzas.Current).IdEmpresa + " AND dat_balanza.IdTienda = " + ((Balanza)iLstBalanzas.Current).IdTienda + " AND dat_balanza.IdBalanza = " + ((Balanza)iLstBalanzas.Current).IdBalanzaMaestra + ";";
                            DataTable tbEAN13Etiqueta = AccesoDatosGenerico.EjecutaQuery(oConexion, sSQLControllerEAN13Etiqueta).Tables[0];
                            List<byte[]> listaBytesMensajeEAN13Etiqueta = new List<byte[]>();
                            listaBytesMensajeEAN13Etiqueta = GenerarHE_EnBytes(((Balanza)iLstBalanzas.Current).TipoBalanza, tbEAN13Etiqueta, oConexion, oLog);
                            listaBytesMensaje.AddRange(listaBytesMensajeEAN13Etiqueta);
                        }
                    }
                    
                    ht.Add(sClave, listaBytesMensaje);
                }
            }
            return ht;
        }

        /// <summary>
        /// Encodes caller-supplied tare rows per scale, keyed
        /// "IdEmpresa-IdTienda-IdBalanzaMaestra". Every non-PC scale, LP included, receives the
        /// same rows encoded for its own type.
        /// </summary>
        public static Hashtable GenerarRegistrosTaras(List<Balanza> lstBalanzas, DataRow[] drTaras, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable ht = new Hashtable();
            DataTable tbTaras;

            tbTaras = FuncionesComunes.CrearTabla(drTaras);

            // If DatosComunes.Existe_dat_taras reports no dat_taras table, no tare messages are
            // produced at all.
            if( !DatosComunes.Existe_dat_taras( oConexion ) ) return ht;

            IEnumerator iLstBalanzas = lstBalanzas.GetEnumerator();
            while (iLstBalanzas.MoveNext())
            {
                // An empty row set ends the loop at once and returns an empty Hashtable.
                if (tbTaras.Rows.Count <= 0) break;

                Balanza iBalanza = ((Balanza)iLstBalanzas.Current);
                if (iBalanza.TipoBalanza == Balanza.TIPO_BALANZA.PC) continue;

                string sClave = Convert.ToString(iBalanza.IdEmpresa) + "-" + Convert.ToString(iBalanza.IdTienda) + "-" + Convert.ToString(iBalanza.IdBalanzaMaestra);

                List<byte[]> listaBytesMensaje = GenerarZ5_99_EnBytes(iBalanza.TipoBalanza, tbTaras, oLog);
                ht.Add(sClave, listaBytesMensaje);
            }

            return ht;
        }

        /// <summary>
        /// Queries and encodes tares separately for each scale that is neither PC nor LP. In
        /// changed-only mode it reads that scale's dat_taras_t_b rows. Otherwise it reads dat_taras
        /// and pads missing ids, so every slot from 1 to the type's Ultimo is sent.
        /// </summary>
        public static Hashtable GenerarRegistrosTaras(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable ht = new Hashtable();
            string sqlCondicion = string.Empty;   

            if( !DatosComunes.Existe_dat_taras( oConexion ) ) return ht;

            IEnumerator iLstBalanzas = lstBalanzas.GetEnumerator();
            List<Balanza.TIPO_BALANZA> lstTipoBalanzas = new List<Balanza.TIPO_BALANZA>();
            while (iLstBalanzas.MoveNext())
            {
                if (((Balanza)iLstBalanzas.Current).TipoBalanza != Balanza.TIPO_BALANZA.PC && ((Balanza)iLstBalanzas.Current).TipoBalanza != Balanza.TIPO_BALANZA.LP)
                {
                    if (!string.IsNullOrEmpty(sqlCondicion))
                        sqlCondicion += " OR ";
                    sqlCondicion += "(dat_taras_t_b.IdEmpresa=" + ((Balanza)iLstBalanzas.Current).IdEmpresa +
                        " AND dat_taras_t_b.IdTienda=" + ((Balanza)iLstBalanzas.Current).IdTienda +
                        " AND dat_taras_t_b.IdBalanza=" + ((Balanza)iLstBalanzas.Current).IdBalanzaMaestra + ")";
                }
            }

            // Reset rewinds the same enumerator, so this second pass walks the scales one by one
            // rather than by type.
            iLstBalanzas.Reset();
            while (iLstBalanzas.MoveNext())
            {
                if (((Balanza)iLstBalanzas.Current).TipoBalanza != Balanza.TIPO_BALANZA.PC && ((Balanza)iLstBalanzas.Current).TipoBalanza != Balanza.TIPO_BALANZA.LP)
                {
                    Balanza iBalanza = ((Balanza)iLstBalanzas.Current);

                    string sqlSelectTaras = string.Empty;
                    DataTable tbTaras = new DataTable();

                    if (bSoloModificados)
                    {
                        // Tracking rows whose Operacion is not 'B' take their weight from
                        // dat_taras. 'B' rows are still returned, with Tara 0. The query is
                        // restricted to this scale's own IdEmpresa, IdTienda and IdBalanzaMaestra.
                        sqlSelectTaras = "SELECT tb.`IdTara`, IF(tb.`Operacion`<> 'B', (SELECT t.`Tara` FROM `dat_taras` as t where t.`IdTara`= tb.`IdTara`) , 0 ) as Tara " +
                                            "from `dat_taras_t_b` as tb WHERE tb.`IdTara`>=" + LimitacionesDatos.Obtener(iBalanza.TipoBalanza, oConexion, oLog).Taras.Primero + " AND tb.`IdTara`<=" + LimitacionesDatos.Obtener(iBalanza.TipoBalanza, oConexion, oLog).Taras.Ultimo +
                                         " AND tb.IdEmpresa=" + iBalanza.IdEmpresa + " AND tb.IdTienda=" + iBalanza.IdTienda + " AND tb.IdBalanza=" + iBalanza.IdBalanzaMaestra +
                                         " LIMIT " + LimitacionesDatos.Obtener(iBalanza.TipoBalanza, oConexion, oLog).Taras.CantidadTotal;
                        tbTaras = AccesoDatosGenerico.EjecutaQuery(oConexion, sqlSelectTaras).Tables[0];
                    }
                    else
                    {
                        sqlSelectTaras = "SELECT t.`IdTara`, t.`Tara` from `dat_taras` as t WHERE t.IdTara>=" + LimitacionesDatos.Obtener(iBalanza.TipoBalanza, oConexion, oLog).Taras.Primero + " AND t.IdTara<=" + LimitacionesDatos.Obtener(iBalanza.TipoBalanza, oConexion, oLog).Taras.Ultimo +
                                         " LIMIT " + LimitacionesDatos.Obtener(iBalanza.TipoBalanza, oConexion, oLog).Taras.CantidadTotal;
                        DataTable tbTmp = AccesoDatosGenerico.EjecutaQuery(oConexion, sqlSelectTaras).Tables[0];

                        // Adds a zero-weight row for each id from 1 to Ultimo that the query did
                        // not return. With Ultimo 4 and ids 1 and 3 returned, rows 2 and 4 are
                        // appended with Tara "0".
                        for (int k = 1; k <= LimitacionesDatos.Obtener(iBalanza.TipoBalanza, oConexion, oLog).Taras.Ultimo; k++)
                        {
                            if (tbTmp.Select("IdTara="+k.ToString()).Length == 0)
                            {
                                DataRow drN = tbTmp.NewRow();
                                drN["IdTara"]=k.ToString();
                                drN["Tara"]=0.ToString();
                                tbTmp.Rows.Add(drN);
                            }
                        }

                        // Clone copies only the schema, giving an empty table of the same shape.
                        tbTaras = tbTmp.Clone();

                        // Copies the rows in IdTara order 1, 2, 3 and so on, because the padded
                        // rows were appended after the queried ones; the example above becomes 1,
                        // 2, 3, 4. Every id from 1 to the row count must exist, or dr[0] throws.
                        for (int k = 1; k <= tbTmp.Rows.Count; k++)
                        {
                            DataRow[] dr = tbTmp.Select("IdTara=" + k.ToString());
                            DataRow drN = tbTaras.NewRow();
                            drN["IdTara"] = dr[0]["IdTara"].ToString();
                            drN["Tara"] = dr[0]["Tara"].ToString();
                            tbTaras.Rows.Add(drN);
                        }
                    }

                    // A scale whose table ends up empty gets no key.
                    if (tbTaras.Rows.Count > 0)
                    {
                        string sClave = Convert.ToString(iBalanza.IdEmpresa) + "-" + Convert.ToString(iBalanza.IdTienda) + "-" + Convert.ToString(iBalanza.IdBalanzaMaestra);
                        List<byte[]> listaBytesMensaje = GenerarZ5_99_EnBytes(iBalanza.TipoBalanza, tbTaras, oLog);
                        ht.Add(sClave, listaBytesMensaje);
                    }
                }
            }

            return ht;
        }

        /// <summary>
        /// Encodes caller-supplied currency rows for each distinct non-PC scale type, always
        /// passing true as the third argument of GenerarLP_EnBytes. An empty row set yields an
        /// empty Hashtable.
        /// </summary>
        public static Hashtable GenerarRegistrosDivisas(List<Balanza> lstBalanzas, DataRow[] drDivisas, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable ht = new Hashtable();

            DataTable tbDivisas = FuncionesComunes.CrearTabla(drDivisas);
            IEnumerator iLstBalanzas = lstBalanzas.GetEnumerator();
            List<Balanza.TIPO_BALANZA> lstTipoBalanzas = new List<Balanza.TIPO_BALANZA>();
            while (iLstBalanzas.MoveNext())
            {
                if (((Balanza)iLstBalanzas.Current).TipoBalanza != Balanza.TIPO_BALANZA.PC && !lstTipoBalanzas.Contains(((Balanza)iLstBalanzas.Current).TipoBalanza))
                    lstTipoBalanzas.Add(((Balanza)iLstBalanzas.Current).TipoBalanza);
            }

            iLstBalanzas = lstTipoBalanzas.GetEnumerator();
            while (iLstBalanzas.MoveNext())
            {
                if (tbDivisas.Rows.Count > 0)
                {
                    List<byte[]> listaBytesMensaje = GenerarLP_EnBytes((Balanza.TIPO_BALANZA)iLstBalanzas.Current, tbDivisas, true, oConexion, oLog);
                    ht.Add((Balanza.TIPO_BALANZA)iLstBalanzas.Current, listaBytesMensaje);
                }
            }

            return ht;
        }

        /// <summary>
        /// Queries and encodes live currencies per distinct scale type, excluding PC and LP.
        /// Results are bounded by the type's Divisas limits and ordered by IdDivisa. Types whose
        /// query returns no rows get no key.
        /// </summary>
        public static Hashtable GenerarRegistrosDivisas(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable ht = new Hashtable();
            string sqlCondicion = string.Empty;

            IEnumerator iLstBalanzas = lstBalanzas.GetEnumerator();
            List<Balanza.TIPO_BALANZA> lstTipoBalanzas = new List<Balanza.TIPO_BALANZA>();
            while (iLstBalanzas.MoveNext())
            {
                if (((Balanza)iLstBalanzas.Current).TipoBalanza != Balanza.TIPO_BALANZA.PC && ((Balanza)iLstBalanzas.Current).TipoBalanza != Balanza.TIPO_BALANZA.LP)
                {
                    if (!lstTipoBalanzas.Contains(((Balanza)iLstBalanzas.Current).TipoBalanza))
                        lstTipoBalanzas.Add(((Balanza)iLstBalanzas.Current).TipoBalanza);
                    if (!string.IsNullOrEmpty(sqlCondicion))
                        sqlCondicion += " OR ";
                    sqlCondicion += "(dat_divisas_t_b.IdEmpresa=" + ((Balanza)iLstBalanzas.Current).IdEmpresa +
                        " AND dat_divisas_t_b.IdTienda=" + ((Balanza)iLstBalanzas.Current).IdTienda +
                        " AND dat_divisas_t_b.IdBalanza=" + ((Balanza)iLstBalanzas.Current).IdBalanzaMaestra + ")";
                }
            }

            iLstBalanzas = lstTipoBalanzas.GetEnumerator();
            while (iLstBalanzas.MoveNext())
            {
                string sqlSelectDivisas = "SELECT * FROM dat_divisas WHERE Operacion!='B'" +
                "  AND dat_divisas.IdDivisa>=" + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).Divisas.Primero + " AND dat_divisas.IdDivisa<=" + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).Divisas.Ultimo;

                // The changed-only test is not tied to each currency. If any dat_divisas_t_b row
                // for the listed scales has Modificado=1, the whole bounded range of live
                // currencies is returned; otherwise none is.
                if (bSoloModificados)
                    sqlSelectDivisas += " AND (SELECT COUNT(*) FROM dat_divisas_t_b WHERE Modificado=1 AND (" + sqlCondicion + "))>0 ";
                sqlSelectDivisas += " ORDER BY dat_divisas.IdDivisa LIMIT " + LimitacionesDatos.Obtener((Balanza.TIPO_BALANZA)iLstBalanzas.Current, oConexion, oLog).Divisas.CantidadTotal;


                DataTable tbDivisas = AccesoDatosGenerico.EjecutaQuery(oConexion, sqlSelectDivisas).Tables[0];
                if (tbDivisas.Rows.Count > 0)
                {
                    // Here bSoloModificados is forwarded as the third argument, where the
                    // row-array overload always passes true.
                    List<byte[]> listaBytesMensaje = GenerarLP_EnBytes((Balanza.TIPO_BALANZA)iLstBalanzas.Current, tbDivisas, bSoloModificados, oConexion, oLog);
                    ht.Add((Balanza.TIPO_BALANZA)iLstBalanzas.Current, listaBytesMensaje);
                }
            }

            return ht;
        }

    }
}
