/*
 * Builds, for each scale, the list of byte packets to send for each product. For one scale series
 * these are UTF-8 SQL upsert or delete statements; for the other series they are binary price,
 * label, text, nutrition, logo and pack records made by the Generar*_EnBytes helpers.
 * GenerarRegistrosArticulos runs one query that joins products with the requested scales and walks
 * each row. It uses the row's change flags to choose the records and appends them to a Hashtable
 * keyed "IdEmpresa-IdTienda-IdBalanza", then adds records for pending extended-text deletions.
 * GenerarRegistrosArticulosVarios later takes that same Hashtable and appends AS records to the
 * lists of one scale series.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using FuncionesCom;
using MySql.Data.MySqlClient;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        /// <summary>
        /// Returns a Hashtable whose keys are "IdEmpresa-IdTienda-IdBalanza" strings, such as
        /// "1-3-2", and whose values are List&lt;byte[]&gt; holding every packet for that scale in
        /// row order. With bSoloModificados under DFS, only rows flagged as changed in
        /// dat_articulo_t_b are read. Otherwise every active product of each scale is read with all
        /// change flags forced on, so a full set of records is built.
        /// </summary>
        public static Hashtable GenerarRegistrosArticulos(List<Balanza> lstBalanzas, bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable oHash = new Hashtable();

            string sCondicion = string.Empty;
            string sCondicionBalanzas = string.Empty;

            // Stays null when the allergen table does not exist, and is passed as it is to the X4
            // and TE builders.
            List<string> oListaAlergenos = null;

            if (DatosComunes.Existe_dat_tabla_alergenos(oConexion))
            {
                oListaAlergenos = ObtenerListaAlergenos(oConexion);
            }

            DtTipo = DatosComunes.ObtenerTablaTipos(oConexion);

            // Builds two OR-ed filters, one on dat_articulo_t_b and one on dat_balanza, both
            // matching on the master scale id. For scales (1,3,2) and (1,3,5) the first becomes
            // "(...IdBalanza=2) OR (...IdBalanza=5)".
            foreach (Balanza oBalanza in lstBalanzas)
            {

                if (!string.IsNullOrEmpty(sCondicion))
                {
                    sCondicion += " OR ";
                }

                sCondicion += "(dat_articulo_t_b.IdEmpresa=" + oBalanza.IdEmpresa + " AND dat_articulo_t_b.IdTienda=" + oBalanza.IdTienda + " AND dat_articulo_t_b.IdBalanza=" + oBalanza.IdBalanzaMaestra + ")";

                if (!string.IsNullOrEmpty(sCondicionBalanzas))
                {
                    sCondicionBalanzas += " OR ";
                }

                sCondicionBalanzas += "(dat_balanza.IdEmpresa=" + oBalanza.IdEmpresa + " AND dat_balanza.IdTienda=" + oBalanza.IdTienda + " AND dat_balanza.IdBalanza=" + oBalanza.IdBalanzaMaestra + ")";
            }

            // Both filters are filled in the same loop, so this is false only when lstBalanzas is
            // empty. In that case the method returns the empty table without running any query,
            // and no deletion texts are read either.
            if (!string.IsNullOrEmpty(sCondicion) || !string.IsNullOrEmpty(sCondicionBalanzas))
            {
                string sql;

                // Changed-only read: it starts from the per-scale link rows and keeps them even
                // when the product row is missing. The link table's Operacion and flags are
                // selected under the "2" aliases that the loop below reads. Price and direct key
                // from the scale's article group are used only when their _Marcado flag is 1;
                // otherwise they come back NULL.
                if (bSoloModificados && DatosComunes.DFS)
                {
                    sql = "SELECT dat_articulo_t_b.IdArticulo,dat_articulo_t_b.IdEmpresa, dat_articulo_t_b.IdTienda, dat_articulo_t_b.IdBalanza, dat_articulo.*, " +
                        "dat_articulo_grupos.PrecioConIVA_Marcado, dat_articulo_grupos.TeclaDirecta_Marcado, " +
                        "IF(dat_articulo_grupos.PrecioConIVA_Marcado=1, dat_articulo_grupos.PrecioConIVA, NULL) as PrecioTarifa, " +
                        "IF(dat_articulo_grupos.TeclaDirecta_Marcado=1, dat_articulo_grupos.TeclaDirecta, NULL) as TeclaDirectaTarifa," +
                        "dat_balanza.*, dat_articulo_t_b.Operacion AS Operacion2, dat_articulo_t_b.Modificado as Modificado2, dat_articulo_t_b.ModificadoEAN AS ModificadoEAN2, " +
                        "dat_articulo_t_b.ModificadoTextos as ModificadoTextos2, dat_articulo_t_b.ModificadoTextoG AS ModificadoTextoG2, dat_articulo_t_b.ModificadoNutricionales AS ModificadoNutricionales2 " +
                        "FROM dat_articulo_t_b " +
                        "LEFT JOIN dat_articulo " +
                        "ON dat_articulo_t_b.IdEmpresa=dat_articulo.IdEmpresa " +
                        "AND  dat_articulo_t_b.IdArticulo=dat_articulo.IdArticulo " +
                        "INNER JOIN dat_balanza ON dat_articulo_t_b.IdEmpresa=dat_balanza.IdEmpresa " +
                        "AND dat_articulo_t_b.IdTienda=dat_balanza.IdTienda " +
                        "AND dat_articulo_t_b.IdBalanza=dat_balanza.IdBalanza " +
                        "LEFT JOIN dat_articulo_grupos ON dat_balanza.idempresa=dat_articulo_grupos.idempresa and dat_balanza.IdGrupoArticulos=dat_articulo_grupos.idgrupo and dat_articulo_grupos.idarticulo=dat_articulo.idarticulo " +
                        "WHERE (dat_articulo_t_b.Modificado=1 " +
                        "OR dat_articulo_t_b.ModificadoEAN=1 " +
                        "OR dat_articulo_t_b.ModificadoTextos=1 " +
                        "OR dat_articulo_t_b.ModificadoTextoG=1 " +
                        "OR dat_articulo_t_b.ModificadoNutricionales=1) " +
                        "AND (" + sCondicion + ")";
                }
                else
                {
                    // Full load through sections: every product whose section is assigned to the
                    // scale, skipping products marked 'B'. Constant 'A' and 1 values are selected
                    // under the flag aliases, so every record type is produced for each row.
                    if (DatosComunes.DFS && DatosComunes.Existe_dat_balanzas_secciones(oConexion))
                    {
                        sql = "SELECT dat_articulo.*, IF(dat_articulo_grupos.PrecioConIVA_Marcado=1, dat_articulo_grupos.PrecioConIVA, NULL) as PrecioTarifa, dat_articulo_grupos.PrecioConIVA_Marcado, dat_articulo_grupos.TeclaDirecta_Marcado, IF(dat_articulo_grupos.TeclaDirecta_Marcado=1, dat_articulo_grupos.TeclaDirecta, NULL) as TeclaDirectaTarifa,dat_balanza.IdTienda, dat_balanza.IdBalanza, dat_balanza.BalanzaTradicional, dat_balanza.TipoDisplay, dat_balanza.DireccionLogica, dat_balanza.Dir_IP_Publica, 'A' as Operacion2, 1 as Modificado2, 1 as ModificadoTextos2, 1 as ModificadoTextoG2, 1 as ModificadoEAN2, 1 as ModificadoNutricionales2 " +
                            "FROM dat_balanza inner join dat_balanzas_secciones on dat_balanza.Idempresa=dat_balanzas_secciones.IdEmpresa and dat_balanza.IdTienda=dat_balanzas_secciones.IdTienda and dat_balanza.IdBalanza=dat_balanzas_secciones.IdBalanza inner join dat_articulo on  dat_articulo.idempresa=dat_balanzas_secciones.idempresa and dat_articulo.idseccion=dat_balanzas_secciones.idseccion LEFT JOIN dat_articulo_grupos ON dat_balanza.idempresa=dat_articulo_grupos.idempresa and dat_balanza.IdGrupoArticulos=dat_articulo_grupos.idgrupo and dat_articulo_grupos.idarticulo=dat_articulo.idarticulo WHERE dat_articulo.Operacion!='B' AND (" + sCondicionBalanzas + ")";
                    }

                    else
                    {
                        // Full load through the link table, leaving out rows where either the
                        // product or its link to the scale is marked 'B'.
                        sql = "SELECT dat_articulo.*, dat_balanza.IdTienda, dat_balanza.IdBalanza, dat_balanza.BalanzaTradicional, dat_balanza.TipoDisplay, dat_balanza.DireccionLogica, dat_balanza.Dir_IP_Publica, 'A' as Operacion2, 1 as Modificado2, 1 as ModificadoTextos2, 1 as ModificadoTextoG2, 1 as ModificadoEAN2, 1 as ModificadoNutricionales2 FROM dat_articulo " +
                            "INNER JOIN dat_articulo_t_b ON dat_articulo.IdArticulo=dat_articulo_t_b.IdArticulo AND dat_articulo.IdEmpresa=dat_articulo_t_b.IdEmpresa " +
                            "INNER JOIN dat_balanza ON dat_articulo_t_b.IdEmpresa=dat_balanza.IdEmpresa AND dat_articulo_t_b.IdTienda=dat_balanza.IdTienda AND dat_articulo_t_b.IdBalanza=dat_balanza.IdBalanza " +
                            "WHERE dat_articulo.Operacion!='B' and dat_articulo_t_b.Operacion != 'B' AND (" + sCondicionBalanzas + ")";
                    }
                }

                // When the DFS setting NombresArticulo30Caracteres reads "1" or "true" in any
                // case, H2 records are chosen over L2 for scales outside the SQL series. A null
                // result converts to an empty string and leaves the setting off.
                bool validaTextoDescripcion = false;
                if (DatosComunes.DFS)
                {
                    String val = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexion, "SELECT NombresArticulo30Caracteres FROM dat_configuracion_dfs"));
                    if (val.Equals("1") || val.ToLower().Equals("true"))
                    {
                        validaTextoDescripcion = true;
                    }
                }

                 // When TextosArticulo48Caracteres is set the same way, text records are built
                 // with GenerarH5_EnBytes for every scale type instead of L4 or H4.
                 bool bIgnorarTextosArticulo = false;
                if (DatosComunes.DFS)
                {
                    String val = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexion, "SELECT TextosArticulo48Caracteres FROM dat_configuracion_dfs"));
                    if (val.Equals("1") || val.ToLower().Equals("true"))
                    {
                        bIgnorarTextosArticulo = true;
                    }
                }

                // The chosen query runs once, and the products of all requested scales come back
                // in one table.
                DataTable oDataTableArticulos = (AccesoDatosGenerico.EjecutaQuery(oConexion, sql)).Tables[0];

                foreach (DataRow dr in oDataTableArticulos.Rows)
                {
                    // Rows with a product id of zero or less are skipped.
                    if (Convert.ToInt32(dr["IdArticulo"]) > 0)
                    {
                        try
                        {
                            // The scale descriptor is rebuilt from the row. Its master id is the
                            // row's IdBalanza, which matches the id used in the filters and in the
                            // hash key.
                            Balanza oBalanza = new Balanza();
                            oBalanza.IdEmpresa = Convert.ToInt32(dr["IdEmpresa"]);
                            oBalanza.IdTienda = Convert.ToInt32(dr["IdTienda"]);
                            oBalanza.IdBalanzaMaestra = Convert.ToInt32(dr["IdBalanza"]);


                            // Copies the store's decimal count from the matching requested scale.
                            // If several match, the last one wins; with no match, the Balanza
                            // default stays.
                            foreach (Balanza oBal in lstBalanzas)
                            {
                                if (oBal.IdTienda == oBalanza.IdTienda && oBal.IdEmpresa == oBalanza.IdEmpresa && oBal.IdBalanzaMaestra == oBalanza.IdBalanzaMaestra)
                                {
                                    oBalanza.DecimalesTienda = oBal.DecimalesTienda;
                                }
                            }

                            List<byte[]> lstBytesRegistros;

                            // Key such as "1-3-2". Rows of the same scale keep appending to the
                            // list already stored under it.
                            string id = Convert.ToString(dr["IdEmpresa"]) + "-" + Convert.ToString(dr["IdTienda"]) + "-" + Convert.ToString(dr["IdBalanza"]);

                            if (oHash[id] != null)
                            {
                                // The list is taken by reference, so packets added below are
                                // already visible through the hash.
                                lstBytesRegistros = (List<byte[]>)oHash[id];
                            }
                            else
                            {
                                lstBytesRegistros = new List<byte[]>();
                            }

                            // The scale type comes from the BalanzaTradicional number and decides
                            // the branch and the builders used for this row.
                            Balanza.TIPO_BALANZA tipoBalanza = FuncionesComunes.ObtenerTipoBalanza(Convert.ToInt32(dr["BalanzaTradicional"]));
                            oBalanza.TipoBalanza = tipoBalanza;
                            // A PC-type scale receives SQL text rather than binary records. Each
                            // statement is UTF-8 encoded and added as one packet, to be run
                            // against the scale's own tables.
                            if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.PC)
                            {
                                string sqlLocal = string.Empty;
                                string sqlTableBalanzaArticulo = string.Empty;
                                // A deletion ('B' on the link) sends only a DELETE of the product.
                                if ("B".Equals(dr["Operacion2"].ToString()))
                                {
                                    sqlLocal = "DELETE FROM dat_articulo WHERE idArticulo = " + dr["IdArticulo"] + ";";
                                    lstBytesRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sqlLocal));
                                }
                                else
                                {
                                    string diasCaducidad = string.Empty; ;
                                    string Descripcion = string.Empty;
                                    string Descripcion1 = string.Empty;
                                    string Texto2 = string.Empty;
                                    string Texto3 = string.Empty;
                                    string Texto4 = string.Empty;
                                    string Texto5 = string.Empty;
                                    string TextoLibre = string.Empty;
                                    string DiasExtra = string.Empty;
                                    int TeclaDirecta = 0, TaraFija = 0, codBarras = 0;
                                    // Each text is copied only when non-empty, with single quotes
                                    // doubled so the value fits inside a quoted SQL literal; for
                                    // example, O'Neil becomes O''Neil. Empty or NULL fields stay
                                    // as empty strings.
                                    if (!string.IsNullOrEmpty(dr["descripcion"].ToString()))
                                    {
                                        Descripcion = dr["descripcion"].ToString();
                                        if (Descripcion.Contains("'"))
                                        {
                                            Descripcion = Descripcion.Replace("'", "''");
                                        }

                                    }

                                    if (!string.IsNullOrEmpty(dr["descripcion1"].ToString()))
                                    {
                                        Descripcion1 = dr["descripcion1"].ToString();
                                        if (Descripcion1.Contains("'"))
                                        {
                                            Descripcion1 = Descripcion1.Replace("'", "''");
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(dr["Texto2"].ToString()))
                                    {
                                        Texto2 = dr["Texto2"].ToString();
                                        if (Texto2.Contains("'"))
                                        {
                                            Texto2 = Texto2.Replace("'", "''");
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(dr["Texto3"].ToString()))
                                    {
                                        Texto3 = dr["Texto3"].ToString();
                                        if (Texto3.Contains("'"))
                                        {
                                            Texto3 = Texto3.Replace("'", "''");
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(dr["Texto4"].ToString()))
                                    {
                                        Texto4 = dr["Texto4"].ToString();
                                        if (Texto4.Contains("'"))
                                        {
                                            Texto4 = Texto4.Replace("'", "''");
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(dr["Texto5"].ToString()))
                                    {
                                        Texto5 = dr["Texto5"].ToString();
                                        if (Texto5.Contains("'"))
                                        {
                                            Texto5 = Texto5.Replace("'", "''");
                                        }
                                    }

                                    if (!string.IsNullOrEmpty(dr["TextoLibre"].ToString()))
                                    {
                                        TextoLibre = dr["TextoLibre"].ToString();
                                        if (TextoLibre.Contains("'"))
                                        {
                                            TextoLibre = TextoLibre.Replace("'", "''");
                                        }
                                    }


                                    // Empty or NULL day counts become "0" so the statement always
                                    // gets a numeric literal.
                                    if (!string.IsNullOrEmpty(dr["DiasCaducidad"].ToString()))
                                    {
                                        diasCaducidad = dr["DiasCaducidad"].ToString();
                                    }
                                    else
                                    {
                                        diasCaducidad = "0";
                                    }

                                    if (!string.IsNullOrEmpty(dr["DiasExtra"].ToString()))
                                    {
                                        DiasExtra = dr["DiasExtra"].ToString();
                                    }
                                    else
                                    {
                                        DiasExtra = "0";
                                    }
                                    // A value that does not parse leaves 0. TaraFija has its
                                    // commas removed first, so "0,250" parses as 250.
                                    Int32.TryParse(dr["TeclaDirecta"].ToString(), out TeclaDirecta);
                                    Int32.TryParse(dr["TaraFija"].ToString().Replace(",", ""), out TaraFija);
                                    Int32.TryParse(dr["IdCodBarras"].ToString(), out codBarras);

                                    // Upsert of the product. The id is padded to six digits (42
                                    // gives 000042, which SQL still reads as the number 42). The
                                    // price has its decimal comma turned into a point ("3,25"
                                    // gives 3.25). Backslashes in LogoPantalla are doubled because
                                    // MySQL reads a lone backslash in a literal as an escape. On
                                    // an existing key every column is overwritten, with Operacion
                                    // 'M', Modificado 0 and Usuario 'RGI'.
                                    sqlLocal = "INSERT INTO dat_articulo (IdArticulo,Descripcion,Descripcion1,TeclaDirecta,IdSeccion,IdTipo,PrecioConIVA,TaraFija,Texto2,Texto3,Texto4,Texto5,TextoLibre,LogoPantalla,DiasCaducidad,DiasExtra,FechaCaducidadActivada,idCodBarras,Operacion,Modificado,Usuario) values (" +
                                                int.Parse(dr["IdArticulo"].ToString()).ToString("000000") + ",'" + Descripcion + "','" + Descripcion1 + "'," + TeclaDirecta + "," + dr["IdSeccion"] + "," + dr["IdTipo"] + ","
                                                + dr["PrecioConIVA"].ToString().Replace(',', '.') + "," + TaraFija
                                                + ",'" + Texto2 + "','" + Texto3 + "','" + Texto4 + "','" + Texto5 + "','" + TextoLibre + "','" + dr["LogoPantalla"].ToString().Replace("\\", "\\\\").Replace("'", "''") +
                                                "'," + diasCaducidad + "," + DiasExtra + "," + dr["FechaCaducidadActivada"] + "," + codBarras + ",'" + dr["Operacion"] + "',0,'RGI')" +
                                                " ON DUPLICATE KEY UPDATE IdArticulo = VALUES(IdArticulo)" +
                                                " ,Descripcion = VALUES(Descripcion)" +
                                                " ,Descripcion1 = VALUES(descripcion1)," +
                                                "TeclaDirecta = VALUES(TeclaDirecta)" +
                                                " ,IdSeccion = VALUES(IdSeccion) " +
                                                " ,IdTipo = VALUES(IdTipo)" +
                                                ",PrecioConIVA = VALUES(PrecioConIVA)" +
                                                ",TaraFija = VALUES(TaraFija)" +
                                                " ,Texto2 = VALUES(Texto2)" +
                                                ",Texto3 = VALUES(Texto3)" +
                                                " ,Texto4 = VALUES(Texto4)" +
                                                ",Texto5 = VALUES(Texto5)" +
                                                ",TextoLibre = VALUES(TextoLibre)" +
                                                ",LogoPantalla = VALUES(LogoPantalla)" +
                                                ",DiasCaducidad = VALUES(DiasCaducidad)" +
                                                ",DiasExtra = VALUES(DiasExtra)" +
                                                ",FechaCaducidadActivada = VALUES(FechaCaducidadActivada)" +
                                                ",IdCodBarras = VALUES(IdCodBarras) ,Operacion = 'M',Modificado = 0,Usuario = 'RGI';";
                                    lstBytesRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sqlLocal));

                                    // Also upserts the scale's link row with Modificado 0 and
                                    // Operacion 'A', so the product is recorded as present on that
                                    // scale.
                                    sqlTableBalanzaArticulo = "INSERT INTO dat_articulo_t_b (IdArticulo,IdEmpresa,IdTienda,IdBalanza,Modificado,Operacion,Usuario) values (" +
                                            int.Parse(dr["IdArticulo"].ToString()).ToString("000000") + "," + dr["IdEmpresa"] + "," + dr["IdTienda"] + ","
                                            + dr["IdBalanza"] + ",0,'A','RGI') ON DUPLICATE KEY UPDATE IdArticulo = "
                                            + int.Parse(dr["IdArticulo"].ToString()).ToString("000000")
                                            + ",IdEmpresa = " + dr["IdEmpresa"] +
                                            ",IdTienda = " + dr["IdTienda"] +
                                            ",Modificado = 0, Operacion = 'A', Usuario = 'RGI';";

                                    lstBytesRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sqlTableBalanzaArticulo));
                                }

                                // A new list is added under its key. For an existing key the list
                                // is the one already fetched from the hash, so the assignment
                                // stores the same object.
                                if (oHash[id] == null)
                                {
                                    oHash.Add(id, lstBytesRegistros);
                                }
                                else
                                {
                                    oHash[id] = lstBytesRegistros;
                                }
                            }
                            else
                            {
                                // bAlta marks a new product ('A') and is passed to the text,
                                // nutrition and MG builders.
                                bool bAlta = false;
                                if (Convert.ToString(dr["Operacion2"]) == "A")
                                {
                                    bAlta = true;
                                }

                                // The display type is set on oBalanza before the record builders
                                // receive it, and is used for the logo number lookups below.
                                Balanza.TIPO_DISPLAY tipoDisplay = FuncionesComunes.ObtenerTipoDisplay(Convert.ToInt32(dr["TipoDisplay"]));
                                oBalanza.TipoDisplay = tipoDisplay;

                                // Price-list and offer rows are read once per product and shared
                                // by the record builders below.
                                DataRow drTarifa = ComunicacionesCS1000.FuncionesComunes.ObtenerTarifaArticulo(oConexion, Convert.ToInt32(dr["IdArticulo"]), oBalanza.IdTienda);
                                DataRow drOferta = ComunicacionesCS1000.FuncionesComunes.ObtenerOfertaArticulo(oConexion, Convert.ToInt32(dr["IdArticulo"]), oBalanza.IdEmpresa, oBalanza.IdTienda);

                                // The main product record is sent for a deletion or when the
                                // product data changed. PC_CHINO takes precedence over the scale
                                // type; otherwise H2 is used only when the 30-character setting is
                                // on.
                                if (Convert.ToString(dr["Operacion2"]) == "B" || Convert.ToString(dr["Modificado2"]) == "1" || Convert.ToString(dr["Modificado2"]).ToLower() == "true")
                                {
                                    if (DatosComunes.PC_CHINO)
                                    {
                                        lstBytesRegistros.Add(GenerarL2_C_EnBytes(oBalanza, dr, drTarifa, oConexion, oLog));
                                    }
                                    else if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || !validaTextoDescripcion)
                                    {
                                        lstBytesRegistros.Add(GenerarL2_EnBytes(oBalanza, dr, drOferta, drTarifa, oConexion, oLog));
                                    }
                                    else
                                    {
                                        lstBytesRegistros.Add(GenerarH2_EnBytes(oBalanza, dr, drOferta, drTarifa, oConexion, oLog));
                                    }
                                }

                                // Everything below applies only to products that are not being
                                // deleted.
                                if (Convert.ToString(dr["Operacion2"]) != "B")
                                {
                                    List<byte[]> lstBytes;

                                    // Replaces, in the row itself, the logo, colour logo and
                                    // advertising image ids with the numbers resolved for this
                                    // scale's type and display; the colour and image lookups pass
                                    // true. This must happen before the L3 and H3 builders read
                                    // the row. A value that does not parse, such as NULL, is left
                                    // as it is.
                                    if (dr.Table.Columns.Contains("IdLogo"))
                                    {
                                        int nIdLogo = 0;
                                        if (Int32.TryParse(Convert.ToString(dr["IdLogo"]), out nIdLogo))
                                        {
                                            dr["IdLogo"] = ObtenerNumeroLogo(nIdLogo, tipoBalanza, tipoDisplay, oConexion, false);
                                        }
                                    }

                                    if (dr.Table.Columns.Contains("IdLogoColor"))
                                    {
                                        int nIdLogoColor = 0;
                                        if (Int32.TryParse(Convert.ToString(dr["IdLogoColor"]), out nIdLogoColor))
                                        {
                                            dr["IdLogoColor"] = ObtenerNumeroLogo(nIdLogoColor, tipoBalanza, tipoDisplay, oConexion, true);
                                        }
                                    }

                                    if (dr.Table.Columns.Contains("IdImagenPublicidad"))
                                    {
                                        int nIdImagen = 0;
                                        if (Int32.TryParse(Convert.ToString(dr["IdImagenPublicidad"]), out nIdImagen))
                                        {
                                            dr["IdImagenPublicidad"] = ObtenerNumeroLogo(nIdImagen, tipoBalanza, tipoDisplay, oConexion, true);
                                        }
                                    }

                                    // Starts empty so that the AddRange below adds nothing when no
                                    // text builder matches the scale type.
                                    lstBytes = new List<byte[]>();

                                    // The product data flag drives the label records: L3 for
                                    // SERIE_L and LP, H3 for SERIE_H and D900, plus a CW record
                                    // for SERIE_H under DFS.
                                    if (Convert.ToString(dr["Modificado2"]) == "1" || Convert.ToString(dr["Modificado2"]).ToLower() == "true")
                                    {
                                        if (tipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || tipoBalanza == Balanza.TIPO_BALANZA.LP)
                                        {
                                            lstBytesRegistros.Add(GenerarL3_EnBytes(tipoBalanza, dr, drTarifa, oConexion, oLog));
                                        }
                                        else if (tipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || tipoBalanza == Balanza.TIPO_BALANZA.D900)
                                        {
                                            lstBytesRegistros.Add(GenerarH3_EnBytes(tipoBalanza, dr, drOferta, drTarifa, oConexion, oLog));
                                        }

                                        if (DatosComunes.DFS && tipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                                        {
                                            lstBytesRegistros.Add(GenerarCW_EnBytes(tipoBalanza, dr, drTarifa, oConexion, oLog));
                                        }
                                    }

                                    // The text flag picks one builder, and the 48-character
                                    // setting takes precedence over the scale type.
                                    if (Convert.ToString(dr["ModificadoTextos2"]) == "1" || Convert.ToString(dr["ModificadoTextos2"]).ToLower() == "true")
                                    {
                                        if (bIgnorarTextosArticulo)
                                        {
                                            lstBytes = GenerarH5_EnBytes(oBalanza.TipoBalanza, dr, bAlta, oConexion, oLog);
                                        }
                                        else if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                                        {
                                            lstBytes = GenerarL4_EnBytes(oBalanza.TipoBalanza, dr, bAlta, oConexion, oLog);
                                        }
                                        else if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                        {
                                            lstBytes = GenerarH4_EnBytes(oBalanza.TipoBalanza, dr, bAlta, oConexion, oLog);
                                        }
                                        lstBytesRegistros.AddRange(lstBytes);
                                    }

                                    // The general text flag sends X4 records for all types, using
                                    // the allergen list. Under DFS, SERIE_H and D900 scales also
                                    // get the linked extended text when the row has a positive
                                    // IdTextoExtendido; a failed parse gives 0 and skips it.
                                    if (Convert.ToString(dr["ModificadoTextoG2"]) == "1" || Convert.ToString(dr["ModificadoTextoG2"]).ToLower() == "true")
                                    {
                                        lstBytes = GenerarX4_EnBytes(tipoBalanza, dr, bAlta, oConexion, oLog, oListaAlergenos);
                                        lstBytesRegistros.AddRange(lstBytes);

                                        if (DatosComunes.DFS && dr.Table.Columns.Contains("IdTextoExtendido"))
                                        {
                                            if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                            {
                                                int nIdTextoExtendido = -1;
                                                Int32.TryParse(Convert.ToString(dr["IdTextoExtendido"]), out nIdTextoExtendido);
                                                if (nIdTextoExtendido > 0)
                                                {
                                                    DataTable dtTextoExtendido = BuscaTextoExtendidoDeArticulo(nIdTextoExtendido, oConexion);
                                                    lstBytes = GenerarTE_EnBytes(oBalanza.TipoBalanza, dtTextoExtendido, oConexion, oLog, oListaAlergenos);
                                                    lstBytesRegistros.AddRange(lstBytes);
                                                }
                                            }
                                        }
                                    }

                                    // Nutrition records are sent only to SERIE_H and D900, and
                                    // only when the row has the ModificadoNutricionales2 column
                                    // and that flag is set.
                                    if (tipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || tipoBalanza == Balanza.TIPO_BALANZA.D900)
                                    {
                                        if (dr.Table.Columns.Contains("ModificadoNutricionales2"))
                                        {
                                            if (Convert.ToString(dr["ModificadoNutricionales2"]) == "1" || Convert.ToString(dr["ModificadoNutricionales2"]).ToLower() == "true")
                                            {
                                                lstBytes = GenerarNR_EnBytes(tipoBalanza, dr, bAlta, oConexion, oLog);
                                                lstBytesRegistros.AddRange(lstBytes);
                                            }
                                        }
                                    }

                                    // LP scales get an MG record for every product that is not
                                    // being deleted, whatever the flags.
                                    if (tipoBalanza == Balanza.TIPO_BALANZA.LP)
                                    {
                                        lstBytesRegistros.Add(GenerarMG_EnBytes(tipoBalanza, dr, bAlta, oConexion, oLog));
                                    }

                                    // Products of type 9 are packs. Their component products are
                                    // looked up by the pack's id and sent as PK records, on
                                    // SERIE_H and D900 only.
                                    if (Convert.ToString(dr["IdTipo"]) == "9")
                                    {
                                        if (tipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || tipoBalanza == Balanza.TIPO_BALANZA.D900)
                                        {
                                            int nIdArticuloPack = -1;
                                            Int32.TryParse(Convert.ToString(dr["IdArticulo"]), out nIdArticuloPack);
                                            DataTable dtArticulosPack = BuscarArticulosDePack(nIdArticuloPack, oConexion);
                                            lstBytes = GenerarPK_EnBytes(oBalanza, dtArticulosPack, oConexion, oLog);
                                            lstBytesRegistros.AddRange(lstBytes);
                                        }
                                    }
                                }

                                if (oHash[id] == null)
                                {
                                    oHash.Add(id, lstBytesRegistros);
                                }
                                else
                                {
                                    oHash[id] = lstBytesRegistros;
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            // A failure on one product is logged with its id, and the loop moves
                            // on. Packets already added for it stay when the scale's list was
                            // already in the hash; a list created for that row is dropped.
                            oLog.GuardaLog("Error Function: GenerarRegistrosArticulos. Generando registros de articulo: " + Convert.ToString(dr["IdArticulo"]) + " --> " + exc.Message, exc.StackTrace);
                        }
                    }
                }

                //Textos extendidos de borrado
                if (DatosComunes.DFS)
                {
                    // Under DFS, reads every pending extended-text deletion in
                    // dat_txtextendido_t_b, whichever scale it belongs to, together with the scale
                    // type and an empty TextoExtendido column. TE records are built only for
                    // SERIE_H and D900 scales.
                    string sqlTextoExt = "SELECT t.*, '' as TextoExtendido, b.BalanzaTradicional FROM dat_txtextendido_t_b t INNER JOIN dat_balanza b ON t.IdEmpresa=b.IdEmpresa AND t.IdTienda=b.IdTienda AND t.IdBalanza=b.IdBalanza WHERE t.Operacion='B'";
                    foreach (DataRow drTextoExtendido in AccesoDatosGenerico.EjecutaQuery(oConexion, sqlTextoExt).Tables[0].Rows)
                    {
                        Balanza.TIPO_BALANZA tipoBalanza = FuncionesComunes.ObtenerTipoBalanza(Convert.ToInt32(drTextoExtendido["BalanzaTradicional"]));
                        int nIdTexto = -1;
                        Int32.TryParse(Convert.ToString(drTextoExtendido["IdTextoExtendido"]), out nIdTexto);
                        if (tipoBalanza == Balanza.TIPO_BALANZA.SERIE_H  || tipoBalanza == Balanza.TIPO_BALANZA.D900)
                        {
                            List<byte[]> lstBytesRegistros = GenerarTE_EnBytes(tipoBalanza, drTextoExtendido, oConexion, oLog, oListaAlergenos);


                            // Uses the same "IdEmpresa-IdTienda-IdBalanza" key format. For a key
                            // already present, these records are appended to the stored list.
                            string sKey = Convert.ToString(drTextoExtendido["IdEmpresa"]) + "-" + Convert.ToString(drTextoExtendido["IdTienda"]) + "-" + Convert.ToString(drTextoExtendido["IdBalanza"]);
                            if (oHash[sKey] == null)
                            {
                                oHash.Add(sKey, lstBytesRegistros);
                            }
                            else
                            {
                                ((List<byte[]>)oHash[sKey]).AddRange(lstBytesRegistros);
                            }
                        }
                    }
                }
            }

            return oHash;
        }

        /// <summary>
        /// Appends AS records for the given product rows to the lists in oHashRegistrosArticulos,
        /// only for SERIE_L scales in lstBalanzas; other scales are left as they are. The rows must
        /// have Modificado and Operacion columns, because the renames below throw when a column is
        /// missing.
        /// </summary>
        public static void GenerarRegistrosArticulosVarios(ref Hashtable oHashRegistrosArticulos, List<Balanza> lstBalanzas, DataRow[] drArticulos, IDbConnection oConexion, LogApp oLog)
        {
            DataTable dtArticulos = FuncionesComunes.CrearTabla(drArticulos);

            // The renames give the rows the "2" column names that the main method's rows carry.
            dtArticulos.Columns["Modificado"].ColumnName = "Modificado2";
            dtArticulos.Columns["Operacion"].ColumnName = "Operacion2";

            foreach (Balanza oBalanza in lstBalanzas)
            {
                // TipoBalanza must already be set on each Balanza passed in; it is read here, not
                // looked up in the database.
                if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                {
                    foreach (DataRow dr in dtArticulos.Rows)
                    {
                        // Forces the changed flag on each row before building. The row keeps that
                        // value for later scales too.
                        dr["Modificado2"] = 1;

                        List<byte[]> lstBytesRegistros;

                        // Same key format as the main method, built from the master scale id, so
                        // the records join that scale's existing list.
                        string id = Convert.ToString(oBalanza.IdEmpresa) + "-" + Convert.ToString(oBalanza.IdTienda) + "-" + Convert.ToString(oBalanza.IdBalanzaMaestra);

                        if (oHashRegistrosArticulos[id] != null)
                        {
                            lstBytesRegistros = (List<byte[]>)oHashRegistrosArticulos[id];
                        }
                        else
                        {
                            lstBytesRegistros = new List<byte[]>();
                        }

                        // Each row is passed alone, so the builder is called once per product per
                        // scale.
                        lstBytesRegistros.AddRange(GenerarAS_EnBytes(oBalanza.TipoBalanza, new DataRow[] { dr }, oConexion, oLog));

                        if (oHashRegistrosArticulos[id] == null)
                        {
                            oHashRegistrosArticulos.Add(id, lstBytesRegistros);
                        }
                        else
                        {
                            oHashRegistrosArticulos[id] = lstBytesRegistros;
                        }
                    }
                }
            }
        }
    }
}
