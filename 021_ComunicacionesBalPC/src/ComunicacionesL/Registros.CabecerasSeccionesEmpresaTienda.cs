/*
 * Turns scale configuration held in the database into update payloads, one set per target scale.
 * Each public method walks the given scales and builds a key from the company, store and master
 * scale ids. It reads rows through AccesoDatosGenerico.EjecutaQuery on the shared connection and
 * stores the resulting List<byte[]> under that key in a Hashtable. Ticket headers and sections
 * become device records through the GenerarXX_EnBytes builders. Scale, company, store, template
 * and Serie H section data become MySQL upsert or delete statements encoded as UTF-8 bytes, with
 * every quoted text value passed through EscaparValorSql.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        #region Métodos básicos        
        #region Registros L7
        #region Registes de cabeceras.        
        /// <summary>
        /// Método que genera los registro L7, aquellos necesarios para el envío a todas las balanzas
        /// posibles, Tx, Wp8, Ibérica, Serie H - DFS.
        /// Este método genera las cabeceras del ticket.
        /// </summary>
        /// <param name="lstBalazas">Lista con las balanzas a las que se le enviará la comunicación.</param>
        /// <param name="bSoloModificados">Selector, para generar solo una comunicación para un envío inicial de información o generar solo una comunicación para los registos modificados.</param>
        /// <param name="oConexion">Conexión a la base de datos de escritura.</param>
        /// <param name="oLog">Objeto de log para el registro de errores.</param>
        /// <returns>El método devuelve una agregación, de jeys con valor agregación de bytes de registros de comunicación.</returns>
        public static Hashtable GenerarRegistrosCabecerasTicket(List<Balanza> lstBalazas,
            bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            // Result map: the key is "IdEmpresa-IdTienda-IdBalanzaMaestra" and the value is the
            // ordered list of byte records for that scale.
            Hashtable htRegistros = new Hashtable();

            // When the header grouping table does not exist, the method returns before touching
            // any scale. Callers then get a Hashtable with no keys at all, not keys with empty
            // lists.
            if (!FuncionesCom.DatosComunes.Existe_dat_grupo_cabeceras(oConexion))
            {
                //De momento devolveremos un hash vacio.
                return htRegistros;
            }

            foreach (Balanza b in lstBalazas)
            {
                // LP scales are skipped entirely, so they get no key in the result.
                if (b.TipoBalanza != Balanza.TIPO_BALANZA.LP)
                {
                    // Key example: company 1, store 3 and master scale 12 give "1-3-12". Two
                    // scales in the list with the same three ids produce the same key, and the
                    // Hashtable.Add below throws ArgumentException for the second one.
                    string sIdComunicacionAActualizar = b.IdEmpresa + "-" + b.IdTienda + "-" + b.IdBalanzaMaestra;

                    string sSelect;
                    // The two modes read different tables and return different column sets, but
                    // the same builder receives either result.
                    if(bSoloModificados)
                    {
                        // Modified-only mode starts from this scale's rows in
                        // dat_grupo_cabeceras_t_b that are flagged Modificado=1. IdFormato and
                        // Operacion come from the association row, so the operation sent is the
                        // one recorded on the link. Only headers with Ubicacion above zero are
                        // kept, ordered by format and capped at 45 rows.
                        sSelect = "select cabecera.IdCabecera, cabecera.Ubicacion, cabecera.Descripcion, asociacion.IdFormato, asociacion.Operacion " +
                      "from dat_cabecera_ticket cabecera right join dat_grupo_cabeceras_t_b asociacion on  ((cabecera.IdEmpresa = asociacion.IdEmpresa and "+
                      "cabecera.IdGrupo = asociacion.IdGrupo) or asociacion.IdGrupo is null) where cabecera.Ubicacion > 0 and asociacion.Modificado = 1 and " +
                      "asociacion.IdEmpresa = " + b.IdEmpresa + " and asociacion.IdTienda = " + b.IdTienda + " and asociacion.IdBalanza = " + b.IdBalanzaMaestra +
                      " order by asociacion.IdFormato LIMIT " + 45;
                    }
                    else
                    {
                        // Full mode unpivots the four IdGrupoCabecerasFormato0..3 columns of
                        // dat_balanza into one row per format, tagged '0' to '3', and joins each
                        // format's group to its headers. A scale whose formats 0 and 2 each point
                        // to a group of two headers yields four rows: two tagged '0' and two
                        // tagged '2'. Headers marked 'B' and those with Ubicacion 0 are excluded,
                        // and the 45-row cap applies here too.
                        sSelect = "select balanza.Nombre, balanza.IdFormato, balanza.IdGrupo, cabecera.IdCabecera, cabecera.Descripcion, " +
                            "cabecera.Ubicacion, cabecera.Operacion from (select '0' as IdFormato, IdEmpresa, IdTienda, IdBalanza, Nombre, " +
                            "IdGrupoCabecerasFormato0 as IdGrupo from dat_balanza union select '1', IdEmpresa, IdTienda, IdBalanza, Nombre, " +
                            "IdGrupoCabecerasFormato1 from dat_balanza union select '2', IdEmpresa, IdTienda, IdBalanza, Nombre, " +
                            "IdGrupoCabecerasFormato2 from dat_balanza union select '3', IdEmpresa, IdTienda, IdBalanza, Nombre, " +
                            "IdGrupoCabecerasFormato3 from dat_balanza) AS balanza inner join dat_cabecera_ticket cabecera on cabecera.IdGrupo = balanza.IdGrupo where cabecera.Ubicacion > 0 " +
                            " and cabecera.Operacion != 'B' and balanza.IdEmpresa = " + b.IdEmpresa + " and balanza.IdTienda = " + b.IdTienda + " and balanza.IdBalanza = " + b.IdBalanzaMaestra +
                            " order by balanza.IdFormato LIMIT " + 45;
                    }

                    // Only the first table of the returned DataSet is used.
                    DataTable dtCabecerasTicket = AccesoDatosGenerico.EjecutaQuery(oConexion, sSelect).Tables[0];

                    // GenerarL7_EnBytes gets the scale type together with the rows. In full mode
                    // the rows also carry Nombre and IdGrupo, and Operacion comes from the header
                    // rather than the association.
                    List<byte[]> lstRegistros = GenerarL7_EnBytes(b.TipoBalanza, dtCabecerasTicket, oConexion, oLog);

                    // Throws if an earlier scale in the list already produced the same key.
                    htRegistros.Add(sIdComunicacionAActualizar, lstRegistros);
                }
            }

            return htRegistros;
        }

        #endregion
        #endregion Registros L7
        #region Secciones
        /// <summary>
        /// Método para generar los registro de secciones para las balanzas seleccionadas.
        /// Este método genera los registros partiendo de las secciones pasadas por parámetro.
        /// </summary>
        /// <param name="lstBalanzas">Lista con las balanzas a las que se le enviará la comunicación.</param>
        /// <param name="drSecciones">Array de datarow de las secciones.</param>
        /// <param name="oConexion">Conexión a la base de datos de escritura.</param>
        /// <param name="oLog">Objeto de log para el registro de errores.</param>
        /// <returns>El método devuelve una agregación, de jeys con valor agregación de bytes de registros de comunicación.</returns>
        public static Hashtable GenerarRegistrosSecciones(List<Balanza> lstBalanzas, DataRow[] drSecciones, 
            IDbConnection oConexion, LogApp oLog)
        {
            // Result map keyed like the other methods; each value holds the section records for
            // one scale.
            Hashtable htRegistros = new Hashtable();

            // The same table, built once from drSecciones, is reused for every scale in the loop.
            DataTable dtSecciones = FuncionesComunes.CrearTabla(drSecciones);
            // Renaming Operacion to OperacionReal matches the "as OperacionReal" aliases of the
            // database-driven overload, so both overloads hand the builders a table with the same
            // column name. The passed rows must have an Operacion column; otherwise the indexer
            // yields null and the rename throws NullReferenceException.
            dtSecciones.Columns["Operacion"].ColumnName = "OperacionReal";
            foreach (Balanza b in lstBalanzas)
            {
                // Serie H scales are skipped in this overload and get no key.
                if (b.TipoBalanza != Balanza.TIPO_BALANZA.SERIE_H)
                {
                    string sIdComunicacionAActualizar = b.IdEmpresa + "-" + b.IdTienda + "-" + b.IdBalanzaMaestra;

                    List<byte[]> lstRegistros = new List<byte[]>();
                    // The presence of an IdLogo column chooses the builder. A table without it
                    // always goes to GenerarZ1_EnBytes, whatever the scale type.
                    if (dtSecciones.Columns.Contains("IdLogo"))
                    {
                        // Serie L scales get Z9 records, built with their display type.
                        if (b.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                        {
                             lstRegistros = GenerarZ9_EnBytes(
                                b.TipoBalanza, b.TipoDisplay,
                                dtSecciones, oConexion, oLog);
                        }                        
                        else if (b.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H ||
                            b.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                        {

                             // D900 scales get ZS records first. A scale type that matches neither
                             // branch keeps the empty list created above, but still gets its key.
                             lstRegistros = GenerarZS_EnBytes(
                                b.TipoBalanza, b.TipoDisplay,
                                dtSecciones, oConexion, oLog);
                             // With DFS on, extra records are appended after the ZS records in a
                             // fixed order: ST, then SA for Serie H, then the HE barcode records.
                             // A null result from ST or SA is skipped rather than added.
                             if (DatosComunes.DFS)
                             {
                                 List<byte[]> lstRegistrosAux = GenerarST_EnBytes(b.TipoBalanza,
                                     dtSecciones, oConexion, oLog);
                                 if (lstRegistrosAux != null)
                                     lstRegistros.AddRange(lstRegistrosAux);

                                 if (b.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                                 {
                                     List<byte[]> lstRegistrosAUX = GenerarSA_EnBytes(b.TipoBalanza, dtSecciones, oConexion, oLog);
                                     if (lstRegistrosAUX != null)
                                         lstRegistros.AddRange(lstRegistrosAUX);
                                 }

                                 // Reassigned by each GenerarHE_EnBytes call below; its contents
                                 // are copied into lstRegistros each time.
                                 List<byte[]> lstEANS = new List<byte[]>();

                                 // Builds an OR chain of the passed section ids. Ids 4 and 7 give
                                 // " dat_seccion.IdSeccion = 4 OR  dat_seccion.IdSeccion = 7", so
                                 // both barcode queries cover exactly the sections in drSecciones.
                                 string selectcodbarras = string.Empty;
                                 foreach (DataRow row in dtSecciones.Rows)
                                 {
                                     if (selectcodbarras.Length != 0)
                                         selectcodbarras += " OR ";

                                     selectcodbarras += " dat_seccion.IdSeccion = " + row["IdSeccion"].ToString();
                                 }

                                 // Standard barcode per section: rows are tagged TipoEAN 3 and
                                 // joined only to dat_cod_barras rows whose IdFormatosBarras is 1
                                 // or 3. The LEFT JOIN keeps sections without a matching code,
                                 // leaving IdFormatosBarras and Plantilla null for them.
                                 string QCBC = "SELECT dat_seccion.IdSeccion as IdentificadorEAN, 3 as TipoEAN, " +
                                 "dat_seccion.IdCodBarras, dat_cod_barras.IdFormatosBarras, dat_cod_barras.Plantilla " +
                                 " FROM dat_seccion " +
                                 "LEFT JOIN dat_cod_barras ON (dat_seccion.IdCodBarras = dat_cod_barras.IdCodBarras AND " +
                                 "(dat_cod_barras.IdFormatosBarras=1 or dat_cod_barras.IdFormatosBarras=3)) " +
                                 " WHERE" + selectcodbarras;

                                 // Both barcode queries run for every qualifying scale, even when
                                 // a column check below leaves a result unused.
                                 DataTable dtCODBARRAS = AccesoDatosGenerico.EjecutaQuery(oConexion,
                                                    QCBC).Tables[0];
                                 // Same shape for the EAN-128 code read from IdEAN128, tagged
                                 // TipoEAN 1 and matched only to formats 2 or 4. Aliasing it as
                                 // IdCodBarras gives both tables identical columns for
                                 // GenerarHE_EnBytes.
                                 string QEAN128 = "SELECT dat_seccion.IdSeccion as IdentificadorEAN, 1 as TipoEAN, " +
                                 "dat_seccion.IdEAN128 as IdCodBarras, dat_cod_barras.IdFormatosBarras, dat_cod_barras.Plantilla " +
                                 " FROM dat_seccion " +
                                 "LEFT JOIN dat_cod_barras ON (dat_seccion.IdEAN128 = dat_cod_barras.IdCodBarras AND " +
                                 "(dat_cod_barras.IdFormatosBarras=2 or dat_cod_barras.IdFormatosBarras=4)) " +
                                 " WHERE " + selectcodbarras;

                                 DataTable dtEAN128 = AccesoDatosGenerico.EjecutaQuery(oConexion,
                                                    QEAN128).Tables[0];

                                 // A barcode table becomes HE records only when the passed section
                                 // rows carried the matching column. Standard codes are always
                                 // appended before EAN-128 codes.
                                 if (dtSecciones.Columns.Contains("IdCodBarras"))
                                 {
                                     lstEANS = GenerarHE_EnBytes(b.TipoBalanza, dtCODBARRAS,
                                     oConexion, oLog);
                                     lstRegistros.AddRange(lstEANS);
                                 }
                                 if (dtSecciones.Columns.Contains("IdEAN128"))
                                 {
                                     lstEANS = GenerarHE_EnBytes(b.TipoBalanza, dtEAN128,
                                                       oConexion, oLog);
                                     lstRegistros.AddRange(lstEANS);
                                 }
                             }
                        }                        
                    }
                    else
                    {
                        // Path for sections without an IdLogo column.
                        lstRegistros = GenerarZ1_EnBytes(b.TipoBalanza,
                                dtSecciones, oConexion, oLog);
                    }
                    // The whole list for this scale is stored at once; a duplicate key throws
                    // ArgumentException.
                    htRegistros.Add(sIdComunicacionAActualizar, lstRegistros);
                }
            }
            return htRegistros;
        }
        #endregion
        #region Balanza
        /// <summary>
        /// Método que genera los registros de balanzas, necesarios para el envío a las balanzas
        /// Serei H - DFS.
        /// </summary>
        /// <param name="lstBalanzas">Lista con las balanzas a las que se le enviará la comunicación.</param>
        /// <param name="bSoloModificados">Selector, para generar solo una comunicación para un envío inicial de información o generar solo una comunicación para los registos modificados.</param>
        /// <param name="oConexion">Conexión a la base de datos de escritura.</param>
        /// <param name="oLog">Objeto de log para el registro de errores.</param>
        /// <returns>El método devuelve una agregación, de jeys con valor agregación de bytes de registros de comunicación.</returns>
        public static Hashtable GenerarRegistrosBalanza(List<Balanza> lstBalanzas,
            bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            // Result map keyed like the other methods; non-Serie H scales get an empty list.
            Hashtable htRegistros = new Hashtable();

            foreach (Balanza b in lstBalanzas)
            {
                // Key example: "1-3-12" for company 1, store 3, master scale 12.
                string sIdComunicacionAActualizar = b.IdEmpresa + "-" + b.IdTienda + "-" + b.IdBalanzaMaestra;

                string sSelect = string.Empty;
                // Modified-only mode selects every dat_balanza row flagged Modificado=1, with no
                // filter on this scale's company, store or id. Each target scale therefore
                // receives the same set of statements.
                if (bSoloModificados)
                {
                    sSelect = "SELECT * FROM dat_balanza WHERE modificado = 1;";
                }
                else
                {
                    // Full mode loads all non-deleted scales only when DFS is on and DatosComunes
                    // reports that dat_balanza exists.
                    if (DatosComunes.DFS && DatosComunes.Existe_dat_balanza(oConexion))
                    {
                        sSelect = "SELECT * FROM dat_balanza WHERE operacion != 'B';";
                    }
                }

                // The query runs once per target scale, even though its text does not depend on
                // the scale.
                DataTable dtBalanza = AccesoDatosGenerico.EjecutaQuery(oConexion,
                                   sSelect).Tables[0];

                List<byte[]> lstRegistros = new List<byte[]>();

                // Only Serie H scales turn rows into SQL; every other type gets an empty list
                // under its key.
                if (b.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                {
                    string sSQL = string.Empty;
                    foreach (DataRow row in dtBalanza.Rows)
                    {
                        // A row marked 'B' produces a single DELETE by IdBalanza, and the upsert
                        // for that row is skipped.
                        if ("B".Equals(row["Operacion"].ToString()))
                        {
                            sSQL = "DELETE FROM dat_balanza WHERE IdBalanza = " + row["IdBalanza"] + ";";
                            lstRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sSQL));
                            continue;
                        }

                        int time_out;
                        int port;

                        // int.TryParse leaves 0 when parsing fails, so an empty or non-numeric
                        // value is sent as 0. For example, a Port of "abc" ends up as ",0," in the
                        // statement.
                        int.TryParse(row["TimeOutConnection"].ToString(), out time_out);
                        int.TryParse(row["Port"].ToString(), out port);
                        // MySQL upsert. A new row is inserted with Modificado 0 and Operacion 'A';
                        // on a key clash the existing row is updated from VALUES() and marked
                        // Operacion 'M'. Either way the receiving database ends with Modificado
                        // cleared. Numeric ids are concatenated unquoted, and text columns go
                        // through EscaparValorSql inside single quotes.
                        sSQL = "INSERT INTO dat_balanza(IdBalanza,IdTienda,IdEmpresa,Nombre,ActivedScale,Dir_IP,Dir_IP_Publica,Port,TipoBase,BaseDatos,UserDB,"
                            + "PasswDB,TimeOutConnection,Modificado,Operacion,Usuario)"
                            + "values(" + row["IdBalanza"] + "," + row["IdTienda"] + "," + row["IdEmpresa"] + ",'"
                            + EscaparValorSql(row["Nombre"]) + "'," + row["ActivedScale"] + ",'" + EscaparValorSql(row["Dir_IP"]) + "','" + EscaparValorSql(row["Dir_IP_Publica"]) + "'," + port + ",'" + EscaparValorSql(row["TipoBase"]) + "','"
                            + EscaparValorSql(row["BaseDatos"]) + "','" + EscaparValorSql(row["UserDB"]) + "','" + EscaparValorSql(row["PasswDB"]) + "'," + time_out + ",0,'A','TORMENEX') ON DUPLICATE KEY UPDATE IdBalanza = VALUES(IdBalanza)," +
                            "IdTienda = VALUES(IdTienda),IdEmpresa = VALUES(IdEmpresa),Nombre = VALUES(Nombre),ActivedScale = VALUES(ActivedScale),Dir_IP = VALUES(Dir_IP),Dir_IP_Publica = VALUES(Dir_IP_Publica),Port = VALUES(Port),TipoBase = VALUES(TipoBase)," +
                            "BaseDatos =VALUES(BaseDatos),UserDB = VALUES(UserDB),PasswDB = VALUES(PasswDB),TimeOutConnection = VALUES(TimeOutConnection),Modificado = 0, Operacion = 'M', Usuario = 'TORMENEX';";

                        // Each statement becomes one UTF-8 byte record, kept in row order.
                        lstRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sSQL));
                    }
                }

                htRegistros.Add(sIdComunicacionAActualizar, lstRegistros);
            }
            return htRegistros;
        }
        #endregion
        #region Empresa
        /// <summary>
        /// Método que genera los registros de empresas, necesarios para el envío a las balanzas
        /// Serei H - DFS.
        /// </summary>
        /// <param name="lstBalanzas">Lista con las balanzas a las que se le enviará la comunicación.</param>
        /// <param name="bSoloModificados">Selector, para generar solo una comunicación para un envío inicial de información o generar solo una comunicación para los registos modificados.</param>
        /// <param name="oConexion">Conexión a la base de datos de escritura.</param>
        /// <param name="oLog">Objeto de log para el registro de errores.</param>
        /// <returns>El método devuelve una agregación, de jeys con valor agregación de bytes de registros de comunicación.</returns>
        public static Hashtable GenerarRegistrosEmpresa(List<Balanza> lstBalanzas,
            bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            // Result map keyed like the other methods; only Serie H scales get statements.
            Hashtable htRegistros = new Hashtable();

            foreach (Balanza b in lstBalanzas)
            {
                string sIdComunicacionAActualizar = b.IdEmpresa + "-" + b.IdTienda + "-" + b.IdBalanzaMaestra;

                string sSelect = string.Empty;
                // Same selection rules as the scale method, applied to dat_empresa. Rows are not
                // filtered per target scale, so every scale receives all matching companies.
                if (bSoloModificados)
                {
                    sSelect = "SELECT * FROM dat_empresa WHERE modificado = 1;";
                }
                else
                {
                    // Full mode runs only when DFS is on and Existe_dat_empresa reports true.
                    if (DatosComunes.DFS && DatosComunes.Existe_dat_empresa(oConexion))
                    {
                        sSelect = "SELECT * FROM dat_empresa WHERE operacion != 'B';";
                    }
                }

                // The query runs again for each scale in the list.
                DataTable dtTienda = AccesoDatosGenerico.EjecutaQuery(oConexion,
                                   sSelect).Tables[0];

                List<byte[]> lstRegistros = new List<byte[]>();

                if (b.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                {
                    string sSQL = string.Empty;
                    foreach (DataRow row in dtTienda.Rows)
                    {
                        // A deleted company becomes a DELETE keyed on IdEmpresa alone.
                        if ("B".Equals(row["Operacion"].ToString()))
                        {
                            sSQL = "DELETE FROM dat_Empresa WHERE IdEmpresa = " + row["IdEmpresa"] + ";";
                            lstRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sSQL));
                            continue;
                        }

                        int time_out;
                        int port;

                        // A failed parse sends 0 for the timeout or port.
                        int.TryParse(row["TimeOutConnection"].ToString(), out time_out);
                        int.TryParse(row["Port"].ToString(), out port);
                        // Company upsert. IdEmpresa is unquoted; CIF_VAT, name, address and the
                        // connection text fields are escaped and quoted. New rows get Operacion
                        // 'A', updated rows get 'M', and Modificado ends at 0.
                        sSQL = "INSERT INTO dat_Empresa(IdEmpresa,CIF_VAT,NombreEmpresa,Direccion,Dir_IP,Dir_IP_Publica,Port,TipoBase,BaseDatos,UserDB,"
                            + "PasswDB,TimeOutConnection,Modificado,Operacion,Usuario)"
                            + "values(" + row["IdEmpresa"] + ",'" + EscaparValorSql(row["CIF_VAT"]) + "','" + EscaparValorSql(row["NombreEmpresa"]) + "','"
                            + EscaparValorSql(row["Direccion"]) + "','" + EscaparValorSql(row["Dir_IP"]) + "','" + EscaparValorSql(row["Dir_IP_Publica"]) + "'," + port + ",'" + EscaparValorSql(row["TipoBase"]) + "','"
                            + EscaparValorSql(row["BaseDatos"]) + "','" + EscaparValorSql(row["UserDB"]) + "','" + EscaparValorSql(row["PasswDB"]) + "'," + time_out + ",0,'A','TORMENEX') ON DUPLICATE KEY UPDATE IdEmpresa = VALUES(IdEmpresa)," +
                            "CIF_VAT = VALUES(CIF_VAT),NombreEmpresa = VALUES(NombreEmpresa),Direccion = VALUES(Direccion)," +
                            "Dir_IP = VALUES(Dir_IP),Dir_IP_Publica = VALUES(Dir_IP_Publica),Port = VALUES(Port),TipoBase = VALUES(TipoBase),BaseDatos = VALUES(BaseDatos),UserDB = VALUES(UserDB)," +
                            "PasswDB = VALUES(PasswDB),TimeOutConnection = VALUES(TimeOutConnection),Modificado = 0, Operacion = 'M', Usuario = 'TORMENEX';";

                        // One UTF-8 record per company row.
                        lstRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sSQL));
                    }
                }

                htRegistros.Add(sIdComunicacionAActualizar, lstRegistros);
            }
            return htRegistros;
        }
        #endregion
        #region Tienda
        /// <summary>
        /// Método que genera los registros de tiendas, necesarios para el envío a las balanzas
        /// Serei H - DFS.
        /// </summary>
        /// <param name="lstBalanzas">Lista con las balanzas a las que se le enviará la comunicación.</param>
        /// <param name="bSoloModificados">Selector, para generar solo una comunicación para un envío inicial de información o generar solo una comunicación para los registos modificados.</param>
        /// <param name="oConexion">Conexión a la base de datos de escritura.</param>
        /// <param name="oLog">Objeto de log para el registro de errores.</param>
        /// <returns>El método devuelve una agregación, de jeys con valor agregación de bytes de registros de comunicación.</returns>
        public static Hashtable GenerarRegistrosTienda(List<Balanza> lstBalanzas,
            bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            // Result map keyed like the other methods; only Serie H scales get statements.
            Hashtable htRegistros = new Hashtable();

            foreach (Balanza b in lstBalanzas)
            {
                string sIdComunicacionAActualizar = b.IdEmpresa + "-" + b.IdTienda + "-" + b.IdBalanzaMaestra;

                string sSelect = string.Empty;
                // Same selection rules applied to dat_tienda, with no per-scale filter.
                if (bSoloModificados)
                {
                    sSelect = "SELECT * FROM dat_tienda WHERE modificado = 1;";
                }
                else
                {
                    // Full mode runs only when DFS is on and Existe_dat_empresa reports true.
                    if (DatosComunes.DFS && DatosComunes.Existe_dat_empresa(oConexion))
                    {
                        sSelect = "SELECT * FROM dat_tienda WHERE operacion != 'B';";
                    }
                }

                DataTable dtTienda = AccesoDatosGenerico.EjecutaQuery(oConexion,
                                   sSelect).Tables[0];

                List<byte[]> lstRegistros = new List<byte[]>();

                if (b.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                {
                    string sSQL = string.Empty;
                    foreach (DataRow row in dtTienda.Rows)
                    {
                        // A deleted store becomes a DELETE keyed on IdTienda only.
                        if ("B".Equals(row["Operacion"].ToString()))
                        {
                            sSQL = "DELETE FROM dat_Tienda WHERE IdTienda = " + row["IdTienda"] + ";";
                            lstRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sSQL));
                            continue;
                        }

                        int time_out;
                        int port;

                        // Unparsable timeout or port values are sent as 0.
                        int.TryParse(row["TimeOutConnection"].ToString(), out time_out);
                        int.TryParse(row["Port"].ToString(), out port);
                        // Store upsert with IdTienda and IdEmpresa unquoted and the remaining text
                        // escaped. The insert marks 'A', the update marks 'M', and both clear
                        // Modificado.
                        sSQL = "INSERT INTO dat_tienda(IdTienda,IdEmpresa,Nombre,Dir_IP,Dir_IP_Publica,Port,TipoBase,BaseDatos,UserDB,"
                            + "PasswDB,TimeOutConnection,Modificado,Operacion,Usuario)"
                            + "values(" + row["IdTienda"] + "," + row["IdEmpresa"] + ",'" + EscaparValorSql(row["Nombre"]) + "','"
                            + EscaparValorSql(row["Dir_IP"]) + "','" + EscaparValorSql(row["Dir_IP_Publica"]) + "'," + port + ",'" + EscaparValorSql(row["TipoBase"]) + "','"
                            + EscaparValorSql(row["BaseDatos"]) + "','" + EscaparValorSql(row["UserDB"]) + "','" + EscaparValorSql(row["PasswDB"]) + "'," + time_out + ",0,'A','TORMENEX') ON DUPLICATE KEY UPDATE IdTienda = VALUES(IdTienda)," +
                            "IdEmpresa = VALUES(IdEmpresa),Nombre = VALUES(Nombre),Dir_IP = VALUES(Dir_IP),Dir_IP_Publica = VALUES(Dir_IP_Publica) ," +
                            "Port = VALUES(Port),TipoBase = VALUES(TipoBase),BaseDatos = VALUES(BaseDatos),UserDB = VALUES(UserDB),PasswDB = VALUES(PasswDB),TimeOutConnection = VALUES(TimeOutConnection),Modificado = 0, Operacion = 'M', Usuario = 'TORMENEX';";

                        lstRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sSQL));
                    }
                }

                htRegistros.Add(sIdComunicacionAActualizar, lstRegistros);
            }
            return htRegistros;
        }
        #endregion
        #region Plantillas
        /// <summary>
        /// Método que genera los registros de plantillas y sus artículos, necesarios para el envío a las balanzas
        /// Serei H - DFS.
        /// </summary>
        /// <param name="lstBalanzas">Lista con las balanzas a las que se le enviará la comunicación.</param>
        /// <param name="bSoloModificados">Selector, para generar solo una comunicación para un envío inicial de información o generar solo una comunicación para los registos modificados.</param>
        /// <param name="oConexion">Conexión a la base de datos de escritura.</param>
        /// <param name="oLog">Objeto de log para el registro de errores.</param>
        /// <returns>El método devuelve una agregación, de jeys con valor agregación de bytes de registros de comunicación.</returns>
        public static Hashtable GenerarRegistrosPlantillasBrarito(List<Balanza> lstBalanzas,
            bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            // Result map keyed like the other methods; template and template-article statements
            // share one list per scale.
            Hashtable htRegistros = new Hashtable();

            foreach (Balanza b in lstBalanzas)
            {
                string sIdComunicacionAActualizar = b.IdEmpresa + "-" + b.IdTienda + "-" + b.IdBalanzaMaestra;

                string sSelect = string.Empty;
                string sSelect2 = string.Empty;
                // Only modified rows are selected. Templates and template-article rows are joined
                // to dat_balanza on IdEmpresa and filtered by this scale's master id, which picks
                // the rows of the company that scale belongs to.
                if (bSoloModificados)
                {
                    sSelect = "SELECT * FROM dat_plantilla INNER JOIN dat_balanza ON dat_plantilla.IdEmpresa = dat_balanza.IdEmpresa " +
                              "WHERE dat_plantilla.modificado = 1 AND IdBalanza = " + b.IdBalanzaMaestra;
                    sSelect2 = "SELECT * FROM dat_plantilla_plu INNER JOIN dat_balanza ON dat_plantilla_plu.IdEmpresa = dat_balanza.IdEmpresa " +
                               "WHERE dat_plantilla_plu.modificado = 1 AND IdBalanza = " + b.IdBalanzaMaestra;
                }

                // Both queries run for every scale in the list.
                DataTable dtTabla = AccesoDatosGenerico.EjecutaQuery(oConexion,sSelect).Tables[0];
                DataTable dtTabla2 = AccesoDatosGenerico.EjecutaQuery(oConexion, sSelect2).Tables[0];

                List<byte[]> lstRegistros = new List<byte[]>();

                // Non-Serie H scales get an empty list under their key.
                if (b.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                {
                    string sSQL = string.Empty;
                    string sSQL2 = string.Empty;
                    string sClean = string.Empty;
                    string sClean2 = string.Empty;
                    // All template statements for a scale are emitted before any of its
                    // template-article statements.
                    foreach (DataRow row in dtTabla.Rows)
                    {
                        // A deleted template becomes a DELETE by IdPlantilla.
                        if ("B".Equals(row["Operacion"].ToString()))
                        {
                            sSQL = "DELETE FROM dat_plantilla WHERE IdPlantilla = " + row["IdPlantilla"] + ";";
                            lstRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sSQL));
                            continue;
                        }
                        // Reset for every row, so an empty Nombre sends '' instead of the previous
                        // row's name.
                        sClean = string.Empty;
                        if (!string.IsNullOrEmpty(row["Nombre"].ToString()))
                        {
                            sClean = EscaparValorSql(row["Nombre"]);
                        }
                        // Template upsert: the insert marks 'A', and the update rewrites the name,
                        // clears Modificado and marks 'M'.
                        sSQL = "INSERT INTO dat_plantilla(IdEmpresa,IdPlantilla,Nombre,Modificado,Operacion,Usuario)"
                            + "values(" + row["IdEmpresa"] + "," + row["IdPlantilla"] + ",'"
                            + sClean + "' " + ", 0, 'A','TORMENEX') ON DUPLICATE KEY UPDATE IdPlantilla = " + row["IdPlantilla"] + "," +
                            "Nombre = '" + sClean + "' ," + "Modificado = 0, Operacion = 'M', Usuario = 'TORMENEX';";

                        lstRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sSQL));
                    }

                    foreach (DataRow row in dtTabla2.Rows)
                    {
                        // A deleted template-article row is identified by IdPlantilla, IdEmpresa,
                        // IdArticulo, Nivel1 and Nivel2 together.
                        if ("B".Equals(row["Operacion"].ToString()))
                        {
                            sSQL2 = "DELETE FROM dat_plantilla_plu WHERE IdPlantilla = " + row["IdPlantilla"] + 
                                " AND IdEmpresa = " + row["IdEmpresa"] + " AND IdArticulo = " + row["IdArticulo"] +
                                " AND Nivel1 = " + row["Nivel1"] + " AND Nivel2 = " + row["Nivel2"];
                            lstRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sSQL2));
                            continue;
                        }
                        // Reset for every row, so an empty Categoria sends ''.
                        sClean2 = string.Empty;
                        if (!string.IsNullOrEmpty(row["Categoria"].ToString()))
                        {
                            sClean2 = EscaparValorSql(row["Categoria"]);
                        }
                        // Nivel1, Nivel2, Visible and TeclaDirecta are concatenated unquoted;
                        // Categoria, Imagen and EANScaner are escaped and quoted. The update
                        // branch rewrites the same fields and marks 'M'.
                        sSQL2 = "INSERT INTO dat_plantilla_plu (IdEmpresa,IdPlantilla,IdArticulo,Categoria,Nivel1,Nivel2,Visible,Imagen,"
                            + "TeclaDirecta,EANScaner,Modificado,Operacion,Usuario)values(" + row["IdEmpresa"] + "," + row["IdPlantilla"] + ","
                            + row["IdArticulo"] + ",'" + sClean2 + "'," + row["Nivel1"] + "," + row["Nivel2"] + ","
                            + row["Visible"] + ",'" + EscaparValorSql(row["Imagen"]) + "'," + row["TeclaDirecta"] + ",'" + EscaparValorSql(row["EANScaner"])
                            + "',0,'A','TORMENEX') ON DUPLICATE KEY UPDATE IdPlantilla = " + row["IdPlantilla"] + ",IdArticulo = " + row["IdArticulo"]
                            + ",Categoria = '" + sClean2 + "',Nivel1 = " + row["Nivel1"] + ",Nivel2 = " + row["Nivel2"]
                            + ",Visible = " + row["Visible"] + ",Imagen = '" + EscaparValorSql(row["Imagen"])
                            + "',TeclaDirecta = " + row["TeclaDirecta"] + ",EANScaner = '" + EscaparValorSql(row["EANScaner"])
                            + "' ,Modificado = 0, Operacion = 'M', Usuario = 'TORMENEX';";

                        lstRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sSQL2));
                    }
                }
                htRegistros.Add(sIdComunicacionAActualizar, lstRegistros);
            }
            return htRegistros;
        }
        #endregion
        #region Secciones
        /// <summary>
        /// Método para generar los registro de secciones para las balanzas seleccionadas.
        /// Este método obtiene las secciones de la base de datos.
        /// </summary>
        /// <param name="lstBalanzas">Lista con las balanzas a las que se le enviará la comunicación.</param>
        /// <param name="bSoloModificados">Selector, para generar solo una comunicación para un envío inicial de información o generar solo una comunicación para los registos modificados.</param>
        /// <param name="oConexion">Conexión a la base de datos de escritura.</param>
        /// <param name="oLog">Objeto de log para el registro de errores.</param>
        /// <returns>El método devuelve una agregación, de jeys con valor agregación de bytes de registros de comunicación.</returns>
        public static Hashtable GenerarRegistrosSecciones(List<Balanza> lstBalanzas,
            bool bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            // Result map keyed like the other methods; each value holds either device records or
            // SQL statements, depending on the scale type.
            Hashtable htRegistros = new Hashtable();
            
            foreach (Balanza b in lstBalanzas)
            {
                string sIdComunicacionAActualizar = b.IdEmpresa + "-" + b.IdTienda + "-" + b.IdBalanzaMaestra;

                string sSelect;     
                // Modified-only mode reads this scale's links in dat_seccion_t_b flagged
                // Modificado=1, right-joined to dat_seccion so that a link whose section row is
                // missing still returns. The link's Operacion is exposed as OperacionReal. Rows
                // are capped at the section total that LimitacionesDatos gives for the scale type.
                if (bSoloModificados)
                {
                    sSelect = "SELECT dat_seccion_t_b.IdSeccion, dat_seccion_t_b.Operacion as OperacionReal, dat_seccion.* FROM dat_seccion RIGHT JOIN dat_seccion_t_b ON " +
                              "dat_seccion.IdEmpresa=dat_seccion_t_b.IdEmpresa AND dat_seccion.IdSeccion=dat_seccion_t_b.IdSeccion WHERE dat_seccion_t_b.Modificado=1 " +
                              "AND (dat_seccion_t_b.IdEmpresa=" + b.IdEmpresa + " AND dat_seccion_t_b.IdTienda=" + b.IdTienda + " AND dat_seccion_t_b.IdBalanza=" 
                              + b.IdBalanzaMaestra + ") LIMIT " + LimitacionesDatos.Obtener(b.TipoBalanza,oConexion,oLog).Secciones.CantidadTotal;
                }
                else
                {
                    // With DFS on and dat_balanzas_secciones present, only sections assigned to
                    // this scale are read; otherwise every non-deleted section is read. In both
                    // cases OperacionReal is the section's own Operacion, and the same per-type
                    // cap applies.
                    if (DatosComunes.DFS && DatosComunes.Existe_dat_balanzas_secciones(oConexion))
                    {
                        sSelect = "SELECT dat_seccion.*, dat_seccion.Operacion as OperacionReal FROM dat_seccion " +
                                "INNER JOIN dat_balanzas_secciones ON dat_seccion.IdSeccion=dat_balanzas_secciones.IdSeccion " +
                                "WHERE dat_seccion.Operacion != 'B' AND (dat_balanzas_secciones.IdEmpresa=" + b.IdEmpresa + " AND " +
                                "dat_balanzas_secciones.IdTienda=" + b.IdTienda + " AND dat_balanzas_secciones.IdBalanza=" + b.IdBalanzaMaestra + ") LIMIT " +
                                LimitacionesDatos.Obtener(b.TipoBalanza,oConexion,oLog).Secciones.CantidadTotal;
                    }
                    else
                    {
                        sSelect = "SELECT dat_seccion.*, dat_seccion.Operacion as OperacionReal FROM dat_seccion WHERE Operacion != 'B' LIMIT " +
                            LimitacionesDatos.Obtener(b.TipoBalanza, oConexion, oLog).Secciones.CantidadTotal;
                    }
                }                

                // The first table of the result feeds both the device-record path and the SQL path
                // below.
                DataTable dtSecciones = AccesoDatosGenerico.EjecutaQuery(oConexion,
                                   sSelect).Tables[0];

                List<byte[]> lstRegistros = new List<byte[]>();

                // Non-Serie H scales get device records, chosen the same way as in the DataRow[]
                // overload but without the DFS barcode records.
                if (b.TipoBalanza != Balanza.TIPO_BALANZA.SERIE_H)
                {
                    // Without an IdLogo column, the table always goes to GenerarZ1_EnBytes.
                    if (dtSecciones.Columns.Contains("IdLogo"))
                    {
                        if (b.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                        {
                            lstRegistros = GenerarZ9_EnBytes(
                                b.TipoBalanza, b.TipoDisplay,
                                dtSecciones, oConexion, oLog);
                        }
                        else if (b.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H ||
                            b.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                        {

                            // D900 scales get ZS records, with ST records appended when DFS is on;
                            // a null ST result is skipped.
                            lstRegistros = GenerarZS_EnBytes(
                               b.TipoBalanza, b.TipoDisplay,
                               dtSecciones, oConexion, oLog);
                            if (DatosComunes.DFS)
                            {
                                List<byte[]> lstRegistrosAux = GenerarST_EnBytes(b.TipoBalanza,
                                    dtSecciones, oConexion, oLog);
                                if (lstRegistrosAux != null)
                                    lstRegistros.AddRange(lstRegistrosAux);

                                if (b.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                                {
                                    List<byte[]> lstRegistrosAUX = GenerarSA_EnBytes(b.TipoBalanza, dtSecciones, oConexion, oLog);
                                    if (lstRegistrosAUX != null)
                                        lstRegistros.AddRange(lstRegistrosAUX);
                                }
                            }
                        }
                    }
                    else
                    {
                        lstRegistros = GenerarZ1_EnBytes(b.TipoBalanza,
                                dtSecciones, oConexion, oLog);
                    }
                }
                else
                {
                    // Serie H scales get SQL statements instead of device records.
                    string sSQL = string.Empty;
                    string sSQL2 = string.Empty;
                    foreach (DataRow row in dtSecciones.Rows)
                    {
                        // Reset for every row so an empty IdLogo sends 0. A non-numeric IdLogo
                        // makes Int32.Parse throw, which aborts the whole call.
                        int logo = 0;
                        // Cleared for every row, so a delete row never re-emits the previous row's
                        // link statement.
                        sSQL2 = string.Empty;
                        // A 'B' row becomes a DELETE on dat_seccion by IdSeccion, with no link
                        // statement.
                        if ("B".Equals(row["OperacionReal"].ToString()))
                        {
                            sSQL = "DELETE FROM dat_seccion WHERE IdSeccion = " + row["IdSeccion"] + ";";
                        }
                        else
                        {   
                            if (!string.IsNullOrEmpty(row["IdLogo"].ToString()))
                            {
                                logo = Int32.Parse(row["IdLogo"].ToString());
                            }
                            // Section upsert keyed on IdSeccion, carrying the escaped name and the
                            // logo number. The update branch rewrites the name and logo, clears
                            // Modificado and marks 'A'.
                            sSQL = "INSERT INTO dat_seccion(IdSeccion,NombreSeccion,IdLogo,Modificado,Operacion,Usuario)"
                                + "values(" + row["IdSeccion"] + ",'" + EscaparValorSql(row["NombreSeccion"]) + "'," + logo.ToString() + " , 0, 'A', 'TORMENEX') "
                                + "ON DUPLICATE KEY UPDATE IdSeccion = " + row["IdSeccion"] + ",NombreSeccion = '" + EscaparValorSql(row["NombreSeccion"]) + "' ,"
                                + "IdLogo = " + logo.ToString() + " ,Modificado = 0, Operacion = 'A', Usuario = 'TORMENEX';";

                            // Links the section to the target scale in dat_balanzas_secciones,
                            // using the row's company and the scale's store and master id, with
                            // SeccionPrincipal 0. An existing link is updated and marked 'M'.
                            sSQL2 = "INSERT INTO dat_balanzas_secciones (IdEmpresa,IdTienda,IdBalanza,IdSeccion,SeccionPrincipal,Modificado,Operacion,Usuario) " 
                                + "values (" + row["IdEmpresa"] + "," + b.IdTienda + "," + b.IdBalanzaMaestra + ","
                                + row["IdSeccion"] + ",0,0,'A','TORMENEX') ON DUPLICATE KEY UPDATE IdEmpresa = " + row["IdEmpresa"] + ",IdTienda = "
                                + b.IdTienda + " ,IdBalanza = " + b.IdBalanzaMaestra + " ,IdSeccion = " + row["IdSeccion"] + ",Modificado = 0, Operacion = 'M', Usuario = 'TORMENEX';";
                        }

                        // For each row, the section statement comes first, followed by its link
                        // statement when one was built.
                        lstRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sSQL));
                        if (!string.IsNullOrEmpty(sSQL2))
                        {
                            lstRegistros.Add(System.Text.Encoding.UTF8.GetBytes(sSQL2));
                        }
                    }
                }              
                htRegistros.Add(sIdComunicacionAActualizar, lstRegistros);
            }
            return htRegistros;
        }
        #endregion

        /// <summary>
        /// Escapa un valor de texto para incluirlo entre comillas simples en una sentencia SQL.
        /// </summary>
        /// <param name="oValor">Valor a escapar.</param>
        /// <returns>El texto del valor con las barras invertidas y comillas simples escapadas.</returns>
        private static string EscaparValorSql(object oValor)
        {
            // A null value yields an empty string. DBNull.ToString also returns an empty string,
            // so database nulls end up as ''.
            if (oValor == null)
                return string.Empty;

            // Backslashes and single quotes are doubled so the value stays inside the surrounding
            // quotes under MySQL's default string parsing. For example, it's\a becomes it''s\\a.
            return oValor.ToString().Replace(@"\", @"\\").Replace("'", "''");
        }
        #endregion Métodos básicos
    }
}
