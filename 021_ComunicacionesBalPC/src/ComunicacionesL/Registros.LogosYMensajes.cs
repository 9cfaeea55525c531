/*
 * Turns logo, colour-image and message rows into per-scale record lists and returns them in a
 * Hashtable. Each key has the form "IdEmpresa-IdTienda-IdBalanzaMaestra". Each value is a
 * List<string> in the text methods and a List<byte[]> in the _EnBytes methods. Every method walks
 * the scale list and branches on scale type: SERIE_H and D900 scales get GL and DL_IM records,
 * while SERIE_L and LP scales get L0, LD, D1 and D0 records. Some overloads query dat_logos and
 * its related tables themselves, limited by the per-model values from LimitacionesDatos; others
 * work only on DataRow arrays that the caller passes in.
 */
using FuncionesCom;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System;
using System.Text;
using System.Linq;
using System.Windows.Forms;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        /// <summary>
        /// Reads logos from the database for every scale and returns text records. If dat_logos
        /// does not exist, an empty table is returned. Scales whose type is not SERIE_H, D900,
        /// SERIE_L or LP are skipped and get no key.
        /// </summary>
        public static Hashtable GenerarRegistrosLogos(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable msTablaModificados = new Hashtable();

            if(DatosComunes.Existe_dat_logos(oConexion))
            { 
                foreach (Balanza oBALANZA in lstBalanzas)
                {
                    // Filter on this scale's link rows in dat_logos_t_b. The H branch uses it only
                    // for the modified-only gate, and the L branch uses it only in its
                    // modified-only join.
                    string caSelectWhere = "(dat_logos_t_b.IdEmpresa=" + oBALANZA.IdEmpresa + " AND dat_logos_t_b.IdTienda=" + oBALANZA.IdTienda + " AND dat_logos_t_b.IdBalanza=" + oBALANZA.IdBalanzaMaestra + ")";
                    // Key of the result entry; for example company 1, shop 3 and master scale 12
                    // give "1-3-12". If two scales in the list share all three ids, Hashtable.Add
                    // throws ArgumentException.
                    string caNombreFichero = Convert.ToString(oBALANZA.IdEmpresa) + "-" + Convert.ToString(oBALANZA.IdTienda) + "-" + Convert.ToString(oBALANZA.IdBalanzaMaestra);

                    if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                    {
                        string caQuery;

                        // Alphanumeric displays take only TipoLogo 1 and 2 rows, each inside its
                        // inclusive Orden range from the model limits. Other displays also take
                        // TipoLogo 3 rows within PrimeroInicio..UltimoInicio. Rows whose Operacion
                        // is 'B' are never selected. For example, a section range 1..10 admits
                        // both Orden 1 and Orden 10.
                        if (oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.ALFANUMERICA)
                            caQuery = "SELECT * FROM dat_logos WHERE Operacion!='B'  AND ((dat_logos.TipoLogo=1 AND dat_logos.Orden>=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.PrimeroSeccion + " AND dat_logos.Orden<=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.UltimoSeccion + ") OR (dat_logos.TipoLogo=2 AND dat_logos.Orden>=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.PrimeroImpresion + " AND dat_logos.Orden<=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.UltimoImpresion + "))";
                        else
                            caQuery = "SELECT * FROM dat_logos WHERE Operacion!='B'  AND ((dat_logos.TipoLogo=1 AND dat_logos.Orden>=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.PrimeroSeccion + " AND dat_logos.Orden<=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.UltimoSeccion + ") OR (dat_logos.TipoLogo=2 AND dat_logos.Orden>=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.PrimeroImpresion + " AND dat_logos.Orden<=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.UltimoImpresion + ") OR (dat_logos.TipoLogo=3 AND dat_logos.Orden>=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.PrimeroInicio + " AND dat_logos.Orden<=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.UltimoInicio + "))";

                        // The subquery does not refer to the outer row, so it works as an
                        // all-or-nothing gate. If this scale has at least one modified link, every
                        // logo in range is sent. If it has none, the query returns no rows and the
                        // scale gets no entry.
                        if (bSoloModificados)
                            caQuery += " AND (SELECT COUNT(*) FROM dat_logos_t_b WHERE Modificado=1 AND (" + caSelectWhere + "))>0 ";

                        // LIMIT is appended after the whole WHERE clause, including the optional
                        // gate, and caps the rows at the model's CantidadTotal.
                        caQuery += " LIMIT " + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.CantidadTotal;

                        DataTable dtDatos = AccesoDatosGenerico.EjecutaQuery(oConexion, caQuery).Tables[0];

                        // The H branch adds a key only when rows came back, so an H or D900 scale
                        // with nothing to send is absent from the result.
                        if (dtDatos.Rows.Count > 0)
                        {
                            // GenerarGL receives the rows of the result table together with the
                            // scale's display, type, logical address and group, and returns the
                            // finished text records.
                            List<string> lstRegistros = GenerarGL(oBALANZA.TipoDisplay, oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, dtDatos.Select(), oLog);
                            msTablaModificados.Add(caNombreFichero, lstRegistros);
                        }
                    }
                    else if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                    {
                        // Model id used to filter the logo rows: 1 for SERIE_L and 60 for LP.
                        int iModelo = 1;
                        if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                            iModelo = 60;

                        //Seleccionamos los datos de la tabla dat_logos_t_b
                        string caQuery;
                        // Modified-only mode starts from dat_logos_t_b through a RIGHT JOIN. Link
                        // rows with no matching dat_logos row still come back, with IdLogo,
                        // TipoLogo, Orden and OperacionReal taken from the link table and null
                        // dat_logos columns. Only links flagged Modificado=1 for this scale and
                        // model are read.
                        if (bSoloModificados)
                            caQuery = "SELECT dat_logos_t_b.IdLogo, dat_logos_t_b.TipoLogo, dat_logos_t_b.Orden, dat_logos_t_b.Operacion as OperacionReal, dat_logos.* FROM dat_logos RIGHT JOIN dat_logos_t_b ON dat_logos.IdEmpresa=dat_logos_t_b.IdEmpresa AND  dat_logos.IdLogo=dat_logos_t_b.IdLogo WHERE dat_logos_t_b.Modificado=1 AND dat_logos_t_b.idModeloBalanza= " + iModelo + " AND (" + caSelectWhere + ")  LIMIT " + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.CantidadTotal;
                        else
                            caQuery = "SELECT dat_logos.*, dat_logos.Operacion as OperacionReal FROM dat_logos WHERE Operacion!='B'" + "AND dat_logos.idModeloBalanza= " + iModelo + " LIMIT " + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.CantidadTotal;

                        DataTable dtDatos = AccesoDatosGenerico.EjecutaQuery(oConexion, caQuery).Tables[0];

                        List<string> lstRegistros = new List<string>();
                        // Set once the D1 and D0 block has been written, so the block goes out at
                        // most once per scale however many non-ticket rows follow.
                        bool boEscrito_D1_D0 = false;
                        foreach (DataRow drDatos in dtDatos.Rows)
                        {
                            // Each ticket logo yields one L0 record. LD data follows only when
                            // OperacionReal is not 'B', so a 'B' row sends L0 alone.
                            if (Convert.ToInt32(drDatos["TipoLogo"]) == (int)Balanza.TIPO_LOGO.IMPRESION)
                            {
                                lstRegistros.Add(GenerarL0(oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, drDatos, false, oLog));

                                if (Convert.ToString(drDatos["OperacionReal"]) != "B")
                                    lstRegistros.AddRange(GenerarLD(oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, drDatos, oLog));
                            }
                            else
                            {
                                // The first non-ticket row triggers the read of the display table.
                                // If that table is empty, the flag stays false and the same query
                                // runs again for each later non-ticket row.
                                if (!boEscrito_D1_D0)
                                {
                                    // With DatosComunes.DFS set, display rows are limited to this
                                    // shop and master scale; otherwise every row not marked 'B' is
                                    // taken. Ordering by NumRegistro keeps the D0 records in
                                    // register order.
                                    if (DatosComunes.DFS)
                                        caQuery = "SELECT * FROM dat_logos_display_l_t_b WHERE IdTienda=" + oBALANZA.IdTienda + " AND IdBalanza=" + oBALANZA.IdBalanzaMaestra + " ORDER BY NumRegistro";
                                    else
                                        caQuery = "SELECT * FROM dat_logos_display_l_t_b WHERE Operacion!='B' ORDER BY NumRegistro";

                                    DataTable dt = AccesoDatosGenerico.EjecutaQuery(oConexion, caQuery).Tables[0];
                                    if (dt.Rows.Count > 0)
                                    {
                                        // D1 is written before D0, and both are placed after the
                                        // records already in the list, so their position depends
                                        // on where the first non-ticket row falls. Example: rows
                                        // ticket, display, ticket give L0, LD, D1, D0, L0, LD.
                                        lstRegistros.AddRange(GenerarD1(oBALANZA.DireccionLogica, oBALANZA.Grupo, oLog));
                                        lstRegistros.AddRange(GenerarD0(oBALANZA.DireccionLogica, oBALANZA.Grupo, dt, oLog));
                                        boEscrito_D1_D0 = true;
                                    }
                                }
                            }
                        }
                        // Unlike the H branch, this branch adds the key even when the list is
                        // empty, so every SERIE_L or LP scale gets an entry.
                        msTablaModificados.Add(caNombreFichero, lstRegistros);
                    }
                }
            }

            return msTablaModificados;
        }

        /// <summary>
        /// Makes the same selection as the text overload above but returns byte arrays. The H
        /// branch delegates to GenerarGL_EnBytes, and the L branch turns each L0 text into a fixed
        /// block.
        /// </summary>
        public static Hashtable GenerarRegistrosLogos_EnBytes(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable msTablaModificados = new Hashtable();

            if (DatosComunes.Existe_dat_logos(oConexion))
            {
                foreach (Balanza oBALANZA in lstBalanzas)
                {
                    string caSelectWhere = "(dat_logos_t_b.IdEmpresa=" + oBALANZA.IdEmpresa + " AND dat_logos_t_b.IdTienda=" + oBALANZA.IdTienda + " AND dat_logos_t_b.IdBalanza=" + oBALANZA.IdBalanzaMaestra + ")";
                    string caNombreFichero = Convert.ToString(oBALANZA.IdEmpresa) + "-" + Convert.ToString(oBALANZA.IdTienda) + "-" + Convert.ToString(oBALANZA.IdBalanzaMaestra);

                    if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                    {
                        string caQuery;

                        if (oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.ALFANUMERICA)
                            caQuery = "SELECT * FROM dat_logos WHERE Operacion!='B'  AND ((dat_logos.TipoLogo=1 AND dat_logos.Orden>=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.PrimeroSeccion + " AND dat_logos.Orden<=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.UltimoSeccion + ") OR (dat_logos.TipoLogo=2 AND dat_logos.Orden>=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.PrimeroImpresion + " AND dat_logos.Orden<=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.UltimoImpresion + "))";
                        else
                            caQuery = "SELECT * FROM dat_logos WHERE Operacion!='B'  AND ((dat_logos.TipoLogo=1 AND dat_logos.Orden>=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.PrimeroSeccion + " AND dat_logos.Orden<=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.UltimoSeccion + ") OR (dat_logos.TipoLogo=2 AND dat_logos.Orden>=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.PrimeroImpresion + " AND dat_logos.Orden<=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.UltimoImpresion + ") OR (dat_logos.TipoLogo=3 AND dat_logos.Orden>=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.PrimeroInicio + " AND dat_logos.Orden<=" + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.UltimoInicio + "))";

                        if (bSoloModificados)
                            caQuery += " AND (SELECT COUNT(*) FROM dat_logos_t_b WHERE Modificado=1 AND (" + caSelectWhere + "))>0 ";

                        caQuery += " LIMIT " + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.CantidadTotal;

                        DataTable dtDatos = AccesoDatosGenerico.EjecutaQuery(oConexion, caQuery).Tables[0];

                        if (dtDatos.Rows.Count > 0)
                        {
                            // Byte-array GL records for the whole result table; as in the text
                            // form, the key exists only when rows were found.
                            List<byte[]> lstRegistros = GenerarGL_EnBytes(oBALANZA.TipoDisplay, oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, dtDatos.Select(), oLog);
                            msTablaModificados.Add(caNombreFichero, lstRegistros);
                        }
                    }
                    else if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                    {
                        int iModelo = 1;
                        if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                            iModelo = 60;

                        //Seleccionamos los datos de la tabla dat_logos_t_b
                        string caQuery;
                        if (bSoloModificados)
                            caQuery = "SELECT dat_logos_t_b.IdLogo, dat_logos_t_b.TipoLogo, dat_logos_t_b.Orden, dat_logos_t_b.Operacion as OperacionReal, dat_logos.* FROM dat_logos RIGHT JOIN dat_logos_t_b ON dat_logos.IdEmpresa=dat_logos_t_b.IdEmpresa AND  dat_logos.IdLogo=dat_logos_t_b.IdLogo WHERE dat_logos_t_b.Modificado=1 AND dat_logos_t_b.idModeloBalanza= " + iModelo + " AND (" + caSelectWhere + ")  LIMIT " + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.CantidadTotal;
                        else
                            caQuery = "SELECT dat_logos.*, dat_logos.Operacion as OperacionReal FROM dat_logos WHERE Operacion!='B'" + "AND dat_logos.idModeloBalanza= " + iModelo + " LIMIT " + LimitacionesDatos.Obtener(oBALANZA.TipoBalanza, oConexion, oLog).Logos.CantidadTotal;

                        DataTable dtDatos = AccesoDatosGenerico.EjecutaQuery(oConexion, caQuery).Tables[0];

                        List<byte[]> lstRegistros = new List<byte[]>();
                        bool boEscrito_D1_D0 = false;
                        foreach (DataRow drDatos in dtDatos.Rows)
                        {
                            if (Convert.ToInt32(drDatos["TipoLogo"]) == (int)Balanza.TIPO_LOGO.IMPRESION)
                            {
                                String caDatos = GenerarL0(oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, drDatos, false, oLog);
                                // L0 is sent as a 130-byte block. Its UTF-8 text must be at least
                                // 130 bytes long, because BlockCopy copies exactly 130 and throws
                                // ArgumentException on a shorter source; bytes beyond 130 are
                                // dropped. A non-ASCII character uses more than one of those 130
                                // bytes.
                                byte[] b = new byte[130];
                                Buffer.BlockCopy(Encoding.UTF8.GetBytes(caDatos), 0, b, 0, 130);
                                lstRegistros.Add(b);

                                // As in the text form, a 'B' row sends only its L0 block, with no
                                // LD data.
                                if (Convert.ToString(drDatos["OperacionReal"]) != "B")
                                    lstRegistros.AddRange(GenerarLD_EnBytes(oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, drDatos, oLog));
                            }
                            else
                            {
                                if (!boEscrito_D1_D0)
                                {
                                    if (DatosComunes.DFS)
                                        caQuery = "SELECT * FROM dat_logos_display_l_t_b WHERE IdTienda=" + oBALANZA.IdTienda + " AND IdBalanza=" + oBALANZA.IdBalanzaMaestra + " ORDER BY NumRegistro";
                                    else
                                        caQuery = "SELECT * FROM dat_logos_display_l_t_b WHERE Operacion!='B' ORDER BY NumRegistro";

                                    DataTable dt = AccesoDatosGenerico.EjecutaQuery(oConexion, caQuery).Tables[0];
                                    if (dt.Rows.Count > 0)
                                    {
                                        // Byte-array D1 and D0 blocks keep the same order and the
                                        // same once-per-scale rule as in the text overload.
                                        lstRegistros.AddRange(GenerarD1_EnBytes(oBALANZA.DireccionLogica, oBALANZA.Grupo, oLog));
                                        lstRegistros.AddRange(GenerarD0_EnBytes(oBALANZA.DireccionLogica, oBALANZA.Grupo, dt, oLog));
                                        boEscrito_D1_D0 = true;
                                    }
                                }
                            }
                        }
                        // Every SERIE_L or LP scale again gets a key, even when its list of blocks
                        // is empty.
                        msTablaModificados.Add(caNombreFichero, lstRegistros);
                    }
                }
            }

            return msTablaModificados;
        }

        /// <summary>
        /// Collects colour images only for H and D900 scales with a TFT7, TFT12 or TFT15 display;
        /// every other display or scale type produces nothing. Only link rows flagged Modificado =
        /// 1 for the scale are read.
        /// </summary>
        public static Hashtable GenerarRegistrosLogosColor(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable msTablaModificados = new Hashtable();

            // If dat_logos_articulo does not exist, an empty table is returned and no scale is
            // examined.
            if (DatosComunes.Existe_dat_logos_articulo(oConexion))
            {
                foreach (Balanza oBALANZA in lstBalanzas)
                {
                    string caSelectWhere = "B.IdEmpresa=" + oBALANZA.IdEmpresa + " AND B.IdTienda=" + oBALANZA.IdTienda + " AND B.IdBalanza=" + oBALANZA.IdBalanzaMaestra;
                    string caNombreFichero = Convert.ToString(oBALANZA.IdEmpresa) + "-" + Convert.ToString(oBALANZA.IdTienda) + "-" + Convert.ToString(oBALANZA.IdBalanzaMaestra);

                    if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                    {
                        List<string> lstReg = new List<string>();

                        if (oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.TFT7 || oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.TFT12 || oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
                        {
                            // Joins each modified link row for this scale to its logo in
                            // dat_logos_articulo on company and logo id. The B id columns are
                            // placed ahead of A.* in the result.
                            string caQuery = "SELECT B.IdLogo, B.IdEmpresa, B.IdTienda, B.IdBalanza, A.* FROM dat_logos_articulo_t_b B " +
                                            "INNER JOIN dat_logos_articulo A ON (B.IdEmpresa=A.IdEmpresa AND B.IdLogo=A.IdLogo) " +
                                            "WHERE (B.Modificado = 1) AND (" + caSelectWhere + ")";

                            DataTable dtDatos = AccesoDatosGenerico.EjecutaQuery(oConexion, caQuery).Tables[0];

                            if (dtDatos.Rows.Count > 0)
                            {
                                // Select() with no filter expression returns every row of the
                                // table as an array, which is the form GenerarDL_IM takes.
                                DataRow[] drTipoTarifa = dtDatos.Select();
                                lstReg.AddRange(GenerarDL_IM(oBALANZA.TipoDisplay, oBALANZA.DireccionLogica, oBALANZA.Grupo, drTipoTarifa, oLog));
                            }
                        }
                        // A key is added only when records were built, so scales without a TFT
                        // display or without modified images are absent.
                        if (lstReg.Count > 0)
                            msTablaModificados.Add(caNombreFichero, lstReg);
                    }
                }
            }

            return msTablaModificados;
        }

        /// <summary>
        /// Byte form of the colour-image read. Besides article logos, it also pulls modified links
        /// that point at dat_logos_publicidad.
        /// </summary>
        public static Hashtable GenerarRegistrosLogosColor_EnBytes(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable msTablaModificados = new Hashtable();

            if (DatosComunes.Existe_dat_logos_articulo(oConexion))
            {
                foreach (Balanza oBALANZA in lstBalanzas)
                {
                    string caSelectWhere = "B.IdEmpresa=" + oBALANZA.IdEmpresa + " AND B.IdTienda=" + oBALANZA.IdTienda + " AND B.IdBalanza=" + oBALANZA.IdBalanzaMaestra;
                    string caSelectWhere_dat_logos = "C.IdEmpresa=" + oBALANZA.IdEmpresa + " AND C.IdTienda=" + oBALANZA.IdTienda + " AND C.IdBalanza=" + oBALANZA.IdBalanzaMaestra;
                    string caNombreFichero = Convert.ToString(oBALANZA.IdEmpresa) + "-" + Convert.ToString(oBALANZA.IdTienda) + "-" + Convert.ToString(oBALANZA.IdBalanzaMaestra);

                    if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                    {
                        List<byte[]> lstReg = new List<byte[]>();

                        if (oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.TFT7 || oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.TFT12 || oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
                        {
                            // UNION ALL appends the modified links joined to dat_logos_publicidad,
                            // so a link matching logos in both tables yields two rows. The union
                            // requires A.* and D.* to have the same number of columns, and the
                            // result columns take their names from the first SELECT.
                            String caQuery = "SELECT B.IdLogo, B.IdEmpresa, B.IdTienda, B.IdBalanza, A.* FROM dat_logos_articulo_t_b B " +
                                            "INNER JOIN dat_logos_articulo A ON (B.IdEmpresa=A.IdEmpresa AND B.IdLogo=A.IdLogo) " +
                                            "WHERE (B.Modificado = 1) AND (" + caSelectWhere + ") " +
                                            "UNION ALL SELECT C.IdLogo, C.IdEmpresa, C.IdTienda, C.IdBalanza, D.* FROM dat_logos_articulo_t_b C " +
                                            "INNER JOIN dat_logos_publicidad D ON (C.IdEmpresa=D.IdEmpresa AND C.IdLogo=D.IdLogo) " +
                                            "WHERE (C.Modificado = 1) AND (" + caSelectWhere_dat_logos + ");";

                            DataTable dtDatos = AccesoDatosGenerico.EjecutaQuery(oConexion, caQuery).Tables[0];

                            if (dtDatos.Rows.Count > 0)
                            {
                                DataRow[] drTipoTarifa = dtDatos.Select();
                                lstReg.AddRange(GenerarDL_IM_EnBytes(oBALANZA.TipoDisplay, oBALANZA.DireccionLogica, oBALANZA.Grupo, drTipoTarifa, oLog));
                            }
                        }
                        // As in the text form, only scales that produced at least one image block
                        // get a key.
                        if (lstReg.Count > 0)
                            msTablaModificados.Add(caNombreFichero, lstReg);
                    }
                }
            }

            return msTablaModificados;
        }

        /// <summary>
        /// Builds text records from logo rows that the caller has already chosen, without querying.
        /// The same rows are offered to every scale in the list.
        /// </summary>
        public static Hashtable GenerarRegistrosLogos(List<Balanza> lstBalanzas, DataRow[] drLogos, IDbConnection oConexion, LogApp oLog, bool bOffline_)
        {
            Hashtable msTablaModificados = new Hashtable();

            // CrearTabla rebuilds a table from drLogos so that Select filter expressions can run
            // on it for each scale.
            DataTable dtTabla = FuncionesComunes.CrearTabla(drLogos);

            foreach (Balanza oBALANZA in lstBalanzas)
            {
                string caNombreFichero = Convert.ToString(oBALANZA.IdEmpresa) + "-" + Convert.ToString(oBALANZA.IdTienda) + "-" + Convert.ToString(oBALANZA.IdBalanzaMaestra);

                if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                {
                    // H and D900 scales get an entry only when the supplied table has rows.
                    if (dtTabla.Rows.Count > 0)
                    {
                        List<string> lstReg = new List<string>();

                        #region LOGOS
                        // Only rows that carry a Bmp500 bitmap feed the GL records. Publicity
                        // logos with TipoLogo 4 are written first, and the remaining active logos
                        // follow.
                        DataRow[] drBmp500 = dtTabla.Select("Bmp500 is not Null");
                        if (drBmp500.Length > 0)
                        {
                            DataTable dtDatos = FuncionesComunes.CrearTabla(drBmp500);

                            #region PUBLICIDAD
                            DataRow[] drPublicidad = dtDatos.Select("TipoLogo = 4 AND Activo = 1");
                            // Publicity records need active TipoLogo 4 rows and a display that is
                            // not alphanumeric. The list is still empty at this point, so
                            // assigning the returned list loses nothing.
                            if (drPublicidad.Length > 0 && oBALANZA.TipoDisplay != Balanza.TIPO_DISPLAY.ALFANUMERICA)
                            {
                                lstReg = GenerarGL(oBALANZA.TipoDisplay, oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, drPublicidad, oLog);
                            }
                            #endregion

                            #region RESTO DE LOGOS
                            /*************************************************************
                            * Resto de LOGOS que no son de 'LOGO ARTICULO Y RELACION_PUBLICIDAD'
                            **************************************************************/
                            DataRow[] drLogoTicket = dtDatos.Select("TipoLogo <> 4 and Activo = 1");

                            // Active rows of every other TipoLogo are appended after the publicity
                            // records, so publicity always leads the list.
                            if (drLogoTicket.Length > 0)
                                lstReg.AddRange(GenerarGL(oBALANZA.TipoDisplay, oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, drLogoTicket, oLog));
                            #endregion
                        }
                        #endregion

                        #region IMÁGENES
                        /***********************************************
                         * IMAGEN. SOLO BALANZAS SERIE H CON DISPLAY TFT
                         ***********************************************/
                        if (oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.TFT7 || oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.TFT12 || oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
                        {
                            // TFT scales also get colour images for TipoLogo 1 and 4 rows holding
                            // at least one of BmpStar, BmpD900_12 or BmpD900_15. This selection
                            // uses the full table, so it needs neither a Bmp500 bitmap nor Activo
                            // = 1. GenerarDL_IM is called even when the selection is empty.
                            DataRow[] drBmpColor = dtTabla.Select("(TipoLogo = 1 OR TipoLogo = 4) and (BmpStar is not Null or BmpD900_12 is not Null or BmpD900_15 is not Null)");
                            lstReg.AddRange(GenerarDL_IM(oBALANZA.TipoDisplay, oBALANZA.DireccionLogica, oBALANZA.Grupo, drBmpColor, oLog));
                        }
                        #endregion

                        // A key is added only when the list gained records, so an H scale whose
                        // rows matched no filter is absent.
                        if (lstReg.Count > 0)
                            msTablaModificados.Add(caNombreFichero, lstReg);
                    }
                }
                else if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                {
                    List<string> lstRegistros = new List<string>();
                    bool boEscrito_D1_D0 = false;

                    foreach (DataRow dr in dtTabla.Rows)
                    {
                        // Ticket rows go through the Generar overloads that take a leading true.
                        // The operation test reads the row's Operacion column, not OperacionReal.
                        if (Convert.ToInt32(dr["TipoLogo"]) == (int)Balanza.TIPO_LOGO.IMPRESION)
                        {
                            lstRegistros.Add(GenerarL0(true, oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, dr, false, oLog));

                            if (Convert.ToString(dr["Operacion"]) != "B")
                                lstRegistros.AddRange(GenerarLD(true, oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, dr, oLog));
                        }
                        else
                        {
                            if (!boEscrito_D1_D0)
                            {
                                // The D0 source is every supplied row whose TipoLogo is neither 2
                                // nor 4, built from the whole table rather than from the current
                                // row. The null check covers CrearTabla returning no table.
                                DataTable dt = FuncionesComunes.CrearTabla(dtTabla.Select("TipoLogo <> 2 and TipoLogo <> 4"));
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    lstRegistros.AddRange(GenerarD1(oBALANZA.DireccionLogica, oBALANZA.Grupo, oLog));
                                    lstRegistros.AddRange(GenerarD0(true, oBALANZA.DireccionLogica, oBALANZA.Grupo, dt, oLog));
                                    boEscrito_D1_D0 = true;
                                }
                            }
                        }
                    }

                    // Unlike the query-based overload, an L or LP scale here gets a key only when
                    // at least one record was built.
                    if (lstRegistros.Count > 0)
                        msTablaModificados.Add(caNombreFichero, lstRegistros);
                }
            }

            // After all scales are processed, ConcatenarRegistros is applied to the whole result
            // with the PUBLICIDAD_BMP500 logo type and the DL marker, and the table it returns
            // replaces the one built here.
            msTablaModificados = FuncionesComunes.ConcatenarRegistros((int)Balanza.TIPO_LOGO.PUBLICIDAD_BMP500, msTablaModificados, Marcas.DL.ToString());

            return msTablaModificados;
        }

        /// <summary>
        /// Byte-array form of the overload that takes caller-supplied rows. It adds LP-specific row
        /// filtering and a check on the LD output.
        /// </summary>
        public static Hashtable GenerarRegistrosLogos_EnBytes(List<Balanza> lstBalanzas, DataRow[] drLogos, IDbConnection oConexion, LogApp oLog, bool bOffline_)
        {
            Hashtable msTablaModificados = new Hashtable();

            DataTable dtTabla = FuncionesComunes.CrearTabla(drLogos);

            foreach (Balanza oBALANZA in lstBalanzas)
            {
                string caNombreFichero = Convert.ToString(oBALANZA.IdEmpresa) + "-" + Convert.ToString(oBALANZA.IdTienda) + "-" + Convert.ToString(oBALANZA.IdBalanzaMaestra);

                if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                {
                    if (dtTabla.Rows.Count > 0)
                    {
                        List<byte[]> lstReg = new List<byte[]>();

                        #region LOGOS
                        // Keeps the same Bmp500 filter and the same publicity-then-rest order as
                        // the text overload, with GL records in byte form.
                        DataRow[] drBmp500 = dtTabla.Select("Bmp500 is not Null");
                        if (drBmp500.Length > 0)
                        {
                            DataTable dtDatos = FuncionesComunes.CrearTabla(drBmp500);

                            #region PUBLICIDAD
                            DataRow[] drPublicidad = dtDatos.Select("TipoLogo = 4 AND Activo = 1");
            
                            if (drPublicidad.Length > 0 && oBALANZA.TipoDisplay != Balanza.TIPO_DISPLAY.ALFANUMERICA)
                            {
                                lstReg = GenerarGL_EnBytes(oBALANZA.TipoDisplay, oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, drPublicidad, oLog);
                            }
                            #endregion

                            #region RESTO DE LOGOS
                            /*************************************************************
                            * Resto de LOGOS que no son de 'LOGO ARTICULO Y RELACION_PUBLICIDAD'
                            **************************************************************/
                            DataRow[] drLogoTicket = dtDatos.Select("TipoLogo <> 4 and Activo = 1");

                            if (drLogoTicket.Length > 0)
                                lstReg.AddRange(GenerarGL_EnBytes(oBALANZA.TipoDisplay, oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, drLogoTicket, oLog));
                            #endregion
                        }
                        #endregion

                        #region IMÁGENES
                        /***********************************************
                         * IMAGEN. SOLO BALANZAS SERIE H CON DISPLAY TFT
                         ***********************************************/
                        if (oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.TFT7 || oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.TFT12 || oBALANZA.TipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
                        {
                            // Colour images follow the same TipoLogo and bitmap-column rule as the
                            // text overload, selected from the full table.
                            DataRow[] drBmpColor = dtTabla.Select("(TipoLogo = 1 OR TipoLogo = 4) and (BmpStar is not Null or BmpD900_12 is not Null or BmpD900_15 is not Null)");
                            lstReg.AddRange(GenerarDL_IM_EnBytes(oBALANZA.TipoDisplay, oBALANZA.DireccionLogica, oBALANZA.Grupo, drBmpColor, oLog));
                        }
                        #endregion

                        if (lstReg.Count > 0)
                            msTablaModificados.Add(caNombreFichero, lstReg);
                    }
                }
                else if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                {
                    List<byte[]> lstRegistros = new List<byte[]>();
                    bool boEscrito_D1_D0 = false;

                    // For LP scales, a per-scale copy keeps only rows that have an OrdenLP value.
                    // dtTabla itself is left whole for the scales processed afterwards.
                    DataTable dtTablaBalanza = dtTabla;
                    if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                        dtTablaBalanza = FuncionesComunes.CrearTabla(dtTabla.Select("OrdenLP is not Null"));

                    foreach (DataRow dr in dtTablaBalanza.Rows)
                    {
                        if (Convert.ToInt32(dr["TipoLogo"]) == (int)Balanza.TIPO_LOGO.IMPRESION)
                        {
                            string caDatos = GenerarL0(true, oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, dr, false, oLog);
                            byte[] b = new byte[130];
                            // Same 130-byte L0 block as above: the text must encode to at least
                            // 130 UTF-8 bytes, and any extra bytes are cut off.
                            Buffer.BlockCopy(Encoding.UTF8.GetBytes(caDatos), 0, b, 0, 130);
                            lstRegistros.Add(b);

                            if (Convert.ToString(dr["Operacion"]) != "B")
                            {
                                List<byte[]> auxReg = new List<byte[]>();

                                //LP --> El registro no existe porque es el de Logo LP con distancia a producto 94. No existe en la LPT
                                bool boCheckLPDistanciaProducto = false;
                                // The LP test comes first, so OrdenLP is parsed only for LP
                                // scales, whose rows all have it after the earlier filter; for
                                // SERIE_L the column is never read. int.Parse throws if OrdenLP is
                                // not an integer.
                                if (oBALANZA.TipoBalanza == Balanza.TIPO_BALANZA.LP && int.Parse(dr["OrdenLP"].ToString()) == 94 && dr["AltoLP"].ToString() == "")
                                    boCheckLPDistanciaProducto = true;

                                if (!boCheckLPDistanciaProducto)
                                {
                                    auxReg = GenerarLD_EnBytes(true, oBALANZA.TipoBalanza, oBALANZA.DireccionLogica, oBALANZA.Grupo, dr, oLog);
                                    // An empty LD result opens a modal message box naming the
                                    // logo's bitmap, and processing waits until the user closes
                                    // it. The L0 block already added is kept, and the loop then
                                    // carries on with the next row.
                                    if (auxReg.Count > 0)
                                        lstRegistros.AddRange(auxReg);
                                    else
                                        MessageBox.Show(dr["NombreLogo"] + ".bmp " + Traduccion.ObtenerTraduccion("ErrorMensajeLDLogoLP"));
                                }
                            }
                        }
                        else
                        {
                            if (!boEscrito_D1_D0)
                            {
                                // The D1 and D0 block is built from this scale's table. For LP
                                // scales this includes only rows with an OrdenLP value.
                                DataTable dt = FuncionesComunes.CrearTabla(dtTablaBalanza.Select("TipoLogo <> 2 and TipoLogo <> 4"));
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    lstRegistros.AddRange(GenerarD1_EnBytes(oBALANZA.DireccionLogica, oBALANZA.Grupo, oLog));
                                    lstRegistros.AddRange(GenerarD0_EnBytes(true, oBALANZA.DireccionLogica, oBALANZA.Grupo, dt, oLog));
                                    boEscrito_D1_D0 = true;
                                }
                            }
                        }
                    }

                    if (lstRegistros.Count > 0)
                        msTablaModificados.Add(caNombreFichero, lstRegistros);
                }
            }

            // The byte result gets the same DL post-processing as the text overload, through
            // ConcatenarRegistros_EnBytes.
            msTablaModificados = FuncionesComunes.ConcatenarRegistros_EnBytes((int)Balanza.TIPO_LOGO.PUBLICIDAD_BMP500, msTablaModificados, Marcas.DL.ToString());

            return msTablaModificados;
        }

        /// <summary>
        /// Builds message records as byte arrays for each scale from rows supplied by the caller.
        /// oConexion and the scale type are passed on to GenerarSM_EnBytes.
        /// </summary>
        public static Hashtable GenerarRegistrosMensajes(List<Balanza> lstBalanzas, DataRow[] drMensajes, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable msTablaModificados = new Hashtable();

            DataTable dtTabla = FuncionesComunes.CrearTabla(drMensajes);

            foreach (Balanza oBALANZA in lstBalanzas)
            {
                string caNombreFichero = Convert.ToString(oBALANZA.IdEmpresa) + "-" + Convert.ToString(oBALANZA.IdTienda) + "-" + Convert.ToString(oBALANZA.IdBalanzaMaestra);

                // Keeps only the rows addressed to this scale's company, shop and master scale.
                // The ids are inserted into a DataTable filter expression, so they must be numeric
                // for the expression to parse.
                DataRow[] drFilas = dtTabla.Select("IdEmpresa = " + oBALANZA.IdEmpresa + " and IdTienda = " + oBALANZA.IdTienda + " and IdBalanza = " + oBALANZA.IdBalanzaMaestra);
                // Scales with no matching rows get no key, so the result holds only the scales
                // that have messages.
                if (drFilas.Length > 0)
                {
                    List<byte[]> lstRegistros = GenerarSM_EnBytes(oBALANZA.TipoBalanza, drFilas, oConexion, oLog);
                    msTablaModificados.Add(caNombreFichero, lstRegistros);
                }
            }

            return msTablaModificados;
        }
    }
}
