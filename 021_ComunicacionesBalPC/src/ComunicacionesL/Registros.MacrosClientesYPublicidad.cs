/*
 * Builds the records to send to each weighing scale for macros, customers, scale passwords, text
 * adverts, graphic adverts, loyalty points and traceability classes, using only static methods
 * that return a Hashtable. Most methods key the table by the string
 * "IdEmpresa-IdTienda-IdBalanzaMaestra" of each scale and store the list returned by a
 * Generar…_EnBytes helper. The loyalty-point methods key it by scale type instead, and the simple
 * graphic advert method stores strings. Overloads taking a Boolean read either every live row or
 * only the rows listed for that scale in the matching _t_b tracking table. Overloads taking a
 * DataRow[] encode rows the caller has already selected. All queries run on the caller's open
 * IDbConnection through AccesoDatosGenerico, and a scale with nothing to send gets an empty list
 * or no entry at all, depending on the method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        /// <summary>
        /// Método que genera los registros de las macros generales
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <param name="bSoloModificados"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosMacros(List<Balanza> lstBalanzas, Boolean bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            // Values are the record lists for each scale. The table stays empty when
            // Existe_dat_macro reports that dat_macro is missing, so callers get an empty table
            // rather than a query error.
            Hashtable oRegistros = new Hashtable();
            if (DatosComunes.Existe_dat_macro(oConexion))
            {
                foreach (Balanza balanza in lstBalanzas)
                {
                    // LP scales never receive macros and get no key in the result.
                    if (balanza.TipoBalanza != Balanza.TIPO_BALANZA.LP)
                    {
                        if (!bSoloModificados)
                        {
                            // Envío masivo de macros, grupo a grupo de la balanza
                            if (balanza.IdGrupoMacros != null)
                            {
                                // In full mode, each dat_macro_inter row of the scale's macro
                                // group is joined to its macro and tagged with Operacion 'A', so
                                // every macro is encoded as an addition. Because the WHERE tests
                                // a.Operacion, group rows with no matching dat_macro row have NULL
                                // there and are dropped, as are macros marked 'B'. A scale with a
                                // null IdGrupoMacros gets no entry.
                                string sSql = string.Concat(@"select a.IdMacro, a.NombreMacro, a.Tecla, a.Password, a.Combinacion, 'A' as Operacion, b.* from dat_macro a right join dat_macro_inter b on (a.IdEmpresa = b.IdEmpresa and a.IdMacro = b.IdMacro) where b.IdEmpresa = ", balanza.IdEmpresa, " and b.IdGrupo = ", balanza.IdGrupoMacros, " and a.Operacion != 'B'");
                                DataTable dtMacros = AccesoDatosGenerico.EjecutaQuery(oConexion, sSql).Tables[0];
                                // The key joins company, store and master scale, so 1, 3 and 12
                                // give "1-3-12". Hashtable.Add throws ArgumentException if two
                                // scales in the list produce the same key.
                                String[] sId = { Convert.ToString(balanza.IdEmpresa), Convert.ToString(balanza.IdTienda), Convert.ToString(balanza.IdBalanzaMaestra) };
                                String sIdBalanza = String.Join("-", sId);
                                // Every row of the query, possibly none, goes to GenerarM5_EnBytes
                                // together with the scale type, and the list it returns is stored
                                // as the scale's value.
                                List<byte[]> lstBytesMacros = GenerarM5_EnBytes(balanza.TipoBalanza, dtMacros.Select(), oConexion, oLog);
                                oRegistros.Add(sIdBalanza, lstBytesMacros);
                            }
                        }
                        else
                        {
                            // Envío de las macros que se han modificado
                            string sSql = string.Concat(@"select a.IdMacro, a.NombreMacro, a.Tecla, a.Password, a.Combinacion, b.* from dat_macro a right join dat_macro_t_b b on (a.IdEmpresa = b.IdEmpresa and a.IdMacro = b.IdMacro) where b.IdEmpresa = ", balanza.IdEmpresa, " and b.IdTienda = ", balanza.IdTienda, " and b.IdBalanza = ", balanza.IdBalanzaMaestra, " order by b.TimeStamp ASC, b.Operacion DESC");
                            // The modified-mode query reads this scale's rows in dat_macro_t_b.
                            // The right join keeps tracking rows whose macro no longer exists,
                            // with null macro columns. The ordering sends changes oldest first and
                            // breaks timestamp ties by Operacion descending.
                            DataTable dtMacros = AccesoDatosGenerico.EjecutaQuery(oConexion, sSql).Tables[0];
                            String[] sId = { Convert.ToString(balanza.IdEmpresa), Convert.ToString(balanza.IdTienda), Convert.ToString(balanza.IdBalanzaMaestra) };
                            String sIdBalanza = String.Join("-", sId);
                            List<byte[]> lstBytesMacros = GenerarM5_EnBytes(balanza.TipoBalanza, dtMacros.Select(), oConexion, oLog);
                            // Unlike full mode, every non-LP scale gets an entry here, built from
                            // zero rows when it has no tracked changes.
                            oRegistros.Add(sIdBalanza, lstBytesMacros);
                        }
                    }
                }
            }
            return oRegistros;
        }

        /// <summary>
        /// Método que genera los registros de forma masiva para macros especificas
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <param name="drMacros"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosMacros(List<Balanza> lstBalanzas, DataRow[] drMacros, IDbConnection oConexion, LogApp oLog)
        {
            // Encodes macro rows the caller already chose. The same rows go to every scale, with
            // no LP filter and no check that dat_macro exists.
            Hashtable oRegistros = new Hashtable();
            foreach (Balanza balanza in lstBalanzas)
            {
                String[] sId = { Convert.ToString(balanza.IdEmpresa), Convert.ToString(balanza.IdTienda), Convert.ToString(balanza.IdBalanzaMaestra) };
                String sIdBalanza = String.Join("-", sId);
                // GenerarM5_EnBytes is called once per scale because its output depends on the
                // scale type, even though the input rows are shared.
                List<byte[]> lstBytesMacros = GenerarM5_EnBytes(balanza.TipoBalanza, drMacros, oConexion, oLog);
                oRegistros.Add(sIdBalanza, lstBytesMacros);
            }
            return oRegistros;
        }

        /// <summary>
        /// Método que genera los registros de forma masiva para clientes específicos
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <param name="drClientes"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosClientes(List<Balanza> lstBalanzas, DataRow[] drClientes, IDbConnection oConexion, LogApp oLog)
        {
            // Every scale in the list gets an entry for the given customer rows, whatever its
            // type, unlike the Boolean overload, which keeps only D900 and SERIE_H.
            Hashtable oRegistros = new Hashtable();
            foreach (Balanza balanza in lstBalanzas)
            {
                String[] sId = { Convert.ToString(balanza.IdEmpresa), Convert.ToString(balanza.IdTienda), Convert.ToString(balanza.IdBalanzaMaestra) };
                String sIdBalanza = String.Join("-", sId);
                // Encoding runs per scale because GenerarC5_EnBytes takes the scale type. A
                // duplicate scale key makes Hashtable.Add throw.
                List<byte[]> lstBytesClientes = GenerarC5_EnBytes(balanza.TipoBalanza, drClientes, oConexion, oLog);
                oRegistros.Add(sIdBalanza, lstBytesClientes);
            }
            return oRegistros;
        }

        /// <summary>
        /// Método que genera los registros de clientes
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <param name="bSoloModificados"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosClientes(List<Balanza> lstBalanzas, Boolean bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable oRegistros = new Hashtable();
            for (int i = 0; i < lstBalanzas.Count; i++)
            {
                Balanza balanza = (Balanza)lstBalanzas[i];
                // Same "company-store-scale" key as the other methods, built by concatenation
                // instead of String.Join.
                String sIdBalanza = balanza.IdEmpresa + "-" + balanza.IdTienda + "-" + balanza.IdBalanzaMaestra;
                // Solo las balanzas de la serie H y D900 soportan clientes
                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
                // This table stays empty unless DatosComunes.DFS is set, in which case all live
                // customers of the scale's company are loaded. Without DFS, D900 and SERIE_H
                // scales still get an entry built from zero rows.
                DataTable dtClientes = new DataTable();
                // The customer query runs once per scale, including scales whose type then gets no
                // entry.
                if (DatosComunes.DFS)
                {
                    sbSql.Append("SELECT * ");
                    sbSql.Append("FROM dat_cliente ");
                    sbSql.Append("WHERE Operacion!='B' AND IdEmpresa=" + balanza.IdEmpresa);
                    dtClientes = AccesoDatosGenerico.EjecutaQuery(oConexion, sbSql.ToString()).Tables[0];
                }
                // Scales of any other type are left out of the result entirely.
                if (balanza.TipoBalanza == Balanza.TIPO_BALANZA.D900 ||
                    balanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                {
                    DataRow[] drReferencias = dtClientes.Select();
                    List<Byte[]> lstBytesTrazabilidad = GenerarC5_EnBytes(balanza.TipoBalanza, drReferencias, oConexion, oLog);
                    oRegistros.Add(sIdBalanza, lstBytesTrazabilidad);
                }
            }
            return oRegistros;
        }

        /// <summary>
        /// Método que genera los registros de contraseñas de balanza
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <param name="drPwdsBalanza"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosPasswordsBalanza(List<Balanza> lstBalanzas, DataRow[] drPwdsBalanza, IDbConnection oConexion, LogApp oLog)
        {
            // Same shape as the caller-supplied macro and customer overloads: every scale gets an
            // entry for the same password rows, encoded per scale type.
            Hashtable oRegistros = new Hashtable();
            foreach (Balanza balanza in lstBalanzas)
            {
                String[] sId = { Convert.ToString(balanza.IdEmpresa), Convert.ToString(balanza.IdTienda), Convert.ToString(balanza.IdBalanzaMaestra) };
                String sIdBalanza = String.Join("-", sId);
                // GenerarPW_EnBytes gets the full row set and the scale type, so scales of
                // different types can get different records from the same rows.
                List<byte[]> lstBytesPwdsBalanza = GenerarPW_EnBytes(balanza.TipoBalanza, drPwdsBalanza, oConexion, oLog);
                oRegistros.Add(sIdBalanza, lstBytesPwdsBalanza);
            }
            return oRegistros;
        }

        /// <summary>
        /// Método que genera los registros de publicidad alfanumérica
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <param name="bSoloModificados"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosPublicidadAlfanumerica(List<Balanza> lstBalanzas, Boolean bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            // The table stays empty when dat_publicidad_alfanumerica does not exist.
            Hashtable oRegistros = new Hashtable();
            if (DatosComunes.Existe_dat_publicidad_alfanumerica(oConexion))
            {
                for (int i = 0; i < lstBalanzas.Count; i++)
                {
                    Balanza balanza = (Balanza)lstBalanzas[i];
                    // LP scales receive no text adverts.
                    if (balanza.TipoBalanza != Balanza.TIPO_BALANZA.LP)
                    {
                        String sIdBalanza = balanza.IdEmpresa + "-" + balanza.IdTienda + "-" + balanza.IdBalanzaMaestra;
                        List<Byte[]> lstBytesPalabras = new List<Byte[]>();
                        string sSql = string.Empty;
                        // Modified mode takes this scale's tracking rows with Modificado=1 and
                        // exposes the tracking table's Operacion as OperacionReal. The right join
                        // keeps tracked adverts that are gone from the main table, with their
                        // advert columns null.
                        if (bSoloModificados)
                        {
                            sSql = "SELECT dat_publicidad_alfanumerica.*, dat_publicidad_alfanumerica_t_b.Operacion as OperacionReal " +
                                " FROM dat_publicidad_alfanumerica RIGHT JOIN dat_publicidad_alfanumerica_t_b " +
                                " ON dat_publicidad_alfanumerica.IdEmpresa=dat_publicidad_alfanumerica_t_b.IdEmpresa AND " +
                                " dat_publicidad_alfanumerica.IdPublicidad=dat_publicidad_alfanumerica_t_b.IdPublicidad " +
                                " WHERE dat_publicidad_alfanumerica_t_b.Modificado=1 " +
                                " AND (dat_publicidad_alfanumerica_t_b.IdEmpresa=" + balanza.IdEmpresa +
                                          " AND dat_publicidad_alfanumerica_t_b.IdTienda=" + balanza.IdTienda +
                                          " AND dat_publicidad_alfanumerica_t_b.IdBalanza=" + balanza.IdBalanzaMaestra + ")";
                        }
                        else
                        {
                            // Full mode sends only the advert assigned to the scale and uses its
                            // own Operacion as OperacionReal. With a null IdPublicidad, sSql stays
                            // empty.
                            if (balanza.IdPublicidad != null)
                                sSql = "SELECT p.*, p.Operacion as OperacionReal FROM dat_publicidad_alfanumerica p WHERE IdPublicidad=" + balanza.IdPublicidad;
                        }
                        // An empty query means the scale gets no entry. A query that returns no
                        // rows still stores an empty list.
                        if (!string.IsNullOrEmpty(sSql))
                        {
                            DataTable dtPalabras = AccesoDatosGenerico.EjecutaQuery(oConexion, sSql).Tables[0];
                            foreach (DataRow drPalabra in dtPalabras.Rows)
                            {
                                // Generar38_EnBytes may return several records per advert row, so
                                // they are appended in row order with AddRange.
                                lstBytesPalabras.AddRange(Generar38_EnBytes(balanza.TipoBalanza, drPalabra, oConexion, oLog));
                            }
                            oRegistros.Add(sIdBalanza, lstBytesPalabras);
                        }
                    }
                }
            }
            return oRegistros;
        }


        /// <summary>
        /// Método que genera los registros de publicidad gráfica de la serie L
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <param name="bSoloModificados"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosPublicidadGraficaSerieL(List<Balanza> lstBalanzas, Boolean bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            // The table stays empty when dat_publicidad_grafica does not exist.
            Hashtable oRegistros = new Hashtable();
            if (DatosComunes.Existe_dat_publicidad_grafica(oConexion))
            {
                for (int i = 0; i < lstBalanzas.Count; i++)
                {
                    Balanza balanza = (Balanza)lstBalanzas[i];
                    if (balanza.TipoBalanza != Balanza.TIPO_BALANZA.LP)
                    {
                        String sIdBalanza = balanza.IdEmpresa + "-" + balanza.IdTienda + "-" + balanza.IdBalanzaMaestra;
                        List<Byte[]> lstBytesTrazabilidad = new List<Byte[]>();
                        String sSql = String.Empty;
                        // iContador stays 0 in full mode. It is read again when no group query is
                        // built, to tell a cleared group from an unchanged one.
                        int iContador = 0;
                        if (bSoloModificados)
                        {
                            // Counts this scale's tracked screen changes with Modificado=1. Only
                            // whether the count is above zero matters.
                            sSql = string.Concat("SELECT COUNT(*) FROM dat_publicidad_grafica p ",
                                    "RIGHT JOIN dat_publicidad_grafica_t_b ptb ",
                                    "ON p.IdEmpresa=ptb.IdEmpresa ",
                                    "AND p.IdNumeroPantalla=ptb.IdPublicidad ",
                                    "WHERE ptb.Modificado=1 ",
                                    "AND (",
                                    "ptb.IdEmpresa=", balanza.IdEmpresa,
                                    " AND ptb.IdTienda=", balanza.IdTienda,
                                    " AND ptb.IdBalanza=", balanza.IdBalanzaMaestra,
                                    ") ");
                            // If the scalar is null or not an integer, TryParse leaves iContador
                            // at 0, which is treated as no change.
                            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexion, sSql)), out iContador);
                            if (iContador > 0)
                            {
                                // Any tracked change makes the whole screen group be re-read, not
                                // only the changed screens, so the scale receives its complete
                                // current layout.
                                if (balanza.IdPublicidad != null)
                                {
                                    // Joins the scale's screen group to its adverts, giving one
                                    // row per IdPantalla ordered by screen, with the advert's own
                                    // Operacion as OperacionReal.
                                    sSql = string.Concat("SELECT g.IdPantalla, p.*, p.Operacion as OperacionReal ",
                                            "FROM dat_publicidad_grafica p ",
                                            "INNER JOIN dat_grupo_pantallas g ",
                                            "ON p.IdEmpresa=g.IdEmpresa ",
                                            "AND p.IdNumeroPantalla=g.IdPublicidad ",
                                            "WHERE g.IdGrupo=", balanza.IdPublicidad,
                                            " ORDER BY g.IdPantalla");
                                }
                                else
                                {
                                    // A change was counted but the scale has no group, so no query
                                    // is built. This case is handled after the branch by deleting
                                    // every screen.
                                    sSql = string.Empty;
                                }
                            }
                            else
                            {
                                // No tracked change means no query and, further on, no entry for
                                // this scale.
                                sSql = string.Empty;
                            }
                        }
                        else
                        {
                            if (balanza.IdPublicidad != null)
                            {
                                // Full mode uses the same group query as modified mode, without
                                // first counting changes.
                                sSql = string.Concat("SELECT g.IdPantalla, p.*, p.Operacion as OperacionReal ",
                                        "FROM dat_publicidad_grafica p ",
                                        "INNER JOIN dat_grupo_pantallas g ",
                                        "ON p.IdEmpresa=g.IdEmpresa ",
                                        "AND p.IdNumeroPantalla=g.IdPublicidad ",
                                        "WHERE g.IdGrupo=", balanza.IdPublicidad,
                                        " ORDER BY g.IdPantalla");
                            }
                            else
                            {
                                // In full mode, a scale without a group gets no entry at all.
                                sSql = string.Empty;
                            }
                        }
                        if (!string.IsNullOrEmpty(sSql))
                        {
                            DataTable dtGrafica = AccesoDatosGenerico.EjecutaQuery(oConexion, sSql).Tables[0];
                            // If the group has no rows, the entry is still added, with an empty
                            // list and no deletion records.
                            if (dtGrafica.Rows.Count > 0)
                            {
                                // Screens are numbered 1 to 10. Each slot is looked up on its own
                                // so that absent screens can be turned into deletions in modified
                                // mode.
                                for (int j = 1; j <= 10; j++)
                                {
                                    // When a screen appears more than once, only its first row is
                                    // encoded.
                                    DataRow[] drPantalla = dtGrafica.Select("IdPantalla=" + j);
                                    if (drPantalla.Length > 0)
                                    {
                                        int iNumeroLogo;
                                        // A logo value that is null or not an integer is left
                                        // untouched and encoded as read.
                                        if (int.TryParse(Convert.ToString(drPantalla[0]["IdLogo"]), out iNumeroLogo))
                                        {
                                            // ObtenerNumeroLogo maps the stored logo for the scale
                                            // and display type. Results below 20 are shifted by
                                            // 80, so 7 becomes 87 and 25 stays 25. The row inside
                                            // dtGrafica is overwritten before encoding, so
                                            // GenerarLH_EnBytes sees the mapped number.
                                            int iNumeroLogoEnviar = ObtenerNumeroLogo(iNumeroLogo, balanza.TipoBalanza, balanza.TipoDisplay, oConexion, false);
                                            if (iNumeroLogoEnviar < 20)
                                                iNumeroLogoEnviar += 80;
                                            drPantalla[0]["IdLogo"] = iNumeroLogoEnviar;
                                        }
                                        // GenerarLH_EnBytes can return several records per screen,
                                        // so they are appended with AddRange.
                                        lstBytesTrazabilidad.AddRange(GenerarLH_EnBytes(balanza.TipoBalanza, drPantalla[0], oConexion, oLog));
                                    }
                                    else
                                    {
                                        if (bSoloModificados)
                                        { // Si es una pantalla que habia y hemos quitado, la mandamos con OperacionReal = "B"
                                            // A minimal row holding only IdPantalla and
                                            // OperacionReal is enough for GenerarLH_EnBytes to
                                            // encode a deletion of screen j. In full mode, absent
                                            // screens are simply skipped.
                                            DataRow drPantallaB = new DataTable() { Columns = { "IdPantalla", "OperacionReal"} }.NewRow();
                                            drPantallaB[0] = j;
                                            drPantallaB[1] = "B";
                                            lstBytesTrazabilidad.AddRange(GenerarLH_EnBytes(balanza.TipoBalanza, drPantallaB, oConexion, oLog));
                                        }
                                    }
                                }
                            }
                            oRegistros.Add(sIdBalanza, lstBytesTrazabilidad);
                        }
                        else 
                        {
                            // Reached only in modified mode, when a change was counted but the
                            // scale has no group. Full mode without a group, or modified mode with
                            // no counted change, leaves the scale without an entry.
                            if (bSoloModificados && iContador > 0)
                            {
                                for (int j = 1; j <= 10; j++)
                                { // Es una modificacion de guardar, pero el grupo de pantalla es vacio, borramos todas las pantallas
                                    DataRow drPantallaB = new DataTable() { Columns = { "IdPantalla", "OperacionReal" } }.NewRow();
                                    drPantallaB[0] = j;
                                    drPantallaB[1] = "B";
                                    lstBytesTrazabilidad.AddRange(GenerarLH_EnBytes(balanza.TipoBalanza, drPantallaB, oConexion, oLog));
                                }
                                // The ten deletion records are stored under the scale's key as a
                                // complete list.
                                oRegistros.Add(sIdBalanza, lstBytesTrazabilidad);
                            }
                        }
                    }
                }
            }
            return oRegistros;
        }

        /// <summary>
        /// Método que genera los registros de publicidad 500 simple
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <param name="bSoloModificados"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosPublicidadGrafica500Simple(List<Balanza> lstBalanzas, Boolean bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            // The table stays empty when dat_publicidad_grafica_simple does not exist.
            Hashtable oRegistros = new Hashtable();
            if (DatosComunes.Existe_dat_publicidad_grafica_simple(oConexion))
            {
                for (int i = 0; i < lstBalanzas.Count; i++)
                {
                    Balanza balanza = (Balanza)lstBalanzas[i];
                    if (balanza.TipoBalanza != Balanza.TIPO_BALANZA.LP)
                    {
                        String sIdBalanza = balanza.IdEmpresa + "-" + balanza.IdTienda + "-" + balanza.IdBalanzaMaestra;
                        // Unlike the other methods, the values here are lists of strings, so
                        // callers must read this table's values as strings.
                        List<string> lstBytesTrazabilidad = new List<string>();
                        String sSql = String.Empty;
                        if (bSoloModificados)
                        {
                            // Same selection as the text adverts: in modified mode, this scale's
                            // tracking rows with Modificado=1 and the tracking Operacion as
                            // OperacionReal; in full mode, the scale's assigned advert.
                            sSql = "SELECT dat_publicidad_grafica_simple.*, dat_publicidad_grafica_simple_t_b.Operacion as OperacionReal " +
                                " FROM dat_publicidad_grafica_simple RIGHT JOIN dat_publicidad_grafica_simple_t_b " +
                                " ON dat_publicidad_grafica_simple.IdEmpresa=dat_publicidad_grafica_simple_t_b.IdEmpresa AND " +
                                " dat_publicidad_grafica_simple.IdPublicidad=dat_publicidad_grafica_simple_t_b.IdPublicidad " +
                                " WHERE dat_publicidad_grafica_simple_t_b.Modificado=1 " +
                                " AND (dat_publicidad_grafica_simple_t_b.IdEmpresa=" + balanza.IdEmpresa +
                                " AND dat_publicidad_grafica_simple_t_b.IdTienda=" + balanza.IdTienda +
                                " AND dat_publicidad_grafica_simple_t_b.IdBalanza=" + balanza.IdBalanzaMaestra + ")";
                        }
                        else
                        {
                            if (balanza.IdPublicidad != null)
                                sSql = "SELECT p.*, p.Operacion as OperacionReal FROM dat_publicidad_grafica_simple p WHERE IdPublicidad=" + balanza.IdPublicidad;

                        }
                        // With an empty query, meaning full mode without IdPublicidad, the scale
                        // gets no entry.
                        if (!string.IsNullOrEmpty(sSql))
                        {
                            DataTable dtGrafica = AccesoDatosGenerico.EjecutaQuery(oConexion, sSql).Tables[0];
                            bool bBorrados = false;
                            bool bEnviados = false;
                            foreach (DataRow drGrafico in dtGrafica.Rows)
                            {
                                // Deleted adverts are not encoded one by one. They only set a flag
                                // for the clearing record below.
                                if (Convert.ToString(drGrafico["OperacionReal"]) == "B")
                                {
                                    bBorrados = true;
                                }
                                else
                                {
                                    // Each non-deleted row adds the strings returned by GenerarPG.
                                    lstBytesTrazabilidad.AddRange(GenerarPG(balanza.TipoBalanza, drGrafico, oConexion, oLog));
                                    bEnviados = true;
                                }
                            }
                            // The clearing record is added only when there was at least one
                            // deletion and nothing else was sent. It is 7 + 123 = 130 characters
                            // long. If deletions and other rows are mixed, the deletions produce
                            // no output.
                            if (bBorrados && !bEnviados)
                            {
                                lstBytesTrazabilidad.Add("00PG00B" + new string('0', 123)); // Para que quite PG en la pantalla del ticket
                            }
                            // The entry is stored even when the list is empty because the query
                            // returned no rows.
                            oRegistros.Add(sIdBalanza, lstBytesTrazabilidad);
                        }
                    }
                }
            }
            return oRegistros;
        }

        /// <summary>
        /// Método que genera los registros de puntos de fidelidad
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <param name="drPuntosFidelidad"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosPuntosFidelidad(List<Balanza> lstBalanzas, DataRow[] drPuntosFidelidad, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable oRegistros = new Hashtable();
            // The caller's rows are copied into a new table. The rename reads Columns["Operacion"]
            // directly, so the rows must carry an Operacion column, and this happens before the
            // table-existence check.
            DataTable dtPuntosFidelidad = FuncionesComunes.CrearTabla(drPuntosFidelidad); ;
            dtPuntosFidelidad.Columns["Operacion"].ColumnName = "OperacionReal";
            if (DatosComunes.Existe_dat_puntos_fidelidad(oConexion))
            {
                // Collects the distinct types among the SERIE_H and D900 scales. Other types get
                // nothing, and if there are no such scales the result is empty.
                IEnumerator _IEnum_y = lstBalanzas.GetEnumerator();
                List<Balanza.TIPO_BALANZA> lstTiposBalanza = new List<Balanza.TIPO_BALANZA>();
                while (_IEnum_y.MoveNext())
                {
                    // Guardamos los tipos de balanza que tienen las balanzas para hacer la consulta tantas veces como tipos de balanza diferentes haya
                    if (((Balanza)_IEnum_y.Current).TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H ||
                        ((Balanza)_IEnum_y.Current).TipoBalanza == Balanza.TIPO_BALANZA.D900)
                    {
                        if (!lstTiposBalanza.Contains(((Balanza)_IEnum_y.Current).TipoBalanza))
                            lstTiposBalanza.Add(((Balanza)_IEnum_y.Current).TipoBalanza);
                    }
                }
                // One list is built per type, not per scale. The same rows are encoded again for
                // each type because GenerarZP_EnBytes depends on it.
                _IEnum_y = lstTiposBalanza.GetEnumerator();
                while (_IEnum_y.MoveNext())
                {
                    List<Byte[]> lstBytesPF = new List<Byte[]>();
                    foreach (DataRow drPuntoFidelidad in dtPuntosFidelidad.Rows)
                    {
                        // GenerarZP_EnBytes yields a single byte array per row, so Add is used
                        // instead of AddRange.
                        lstBytesPF.Add(GenerarZP_EnBytes((Balanza.TIPO_BALANZA)_IEnum_y.Current, drPuntoFidelidad, oConexion, oLog));
                    }
                    // Keyed by the TIPO_BALANZA value, so callers look up the list by a scale's
                    // type, and all scales of one type share it.
                    oRegistros.Add((Balanza.TIPO_BALANZA)_IEnum_y.Current, lstBytesPF);
                }
            }
            return oRegistros;
        }

        /// <summary>
        /// Método que genera los registros de puntos de fidelidad
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <param name="bSoloModificados"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosPuntosFidelidad(List<Balanza> lstBalanzas, Boolean bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable oRegistros = new Hashtable();
            if (DatosComunes.Existe_dat_puntos_fidelidad(oConexion))
            {
                // sFiltro ORs one condition per SERIE_H or D900 scale, for example "(…IdEmpresa=1
                // AND …IdTienda=3 AND …IdBalanza=12) OR (…)", to match tracking rows for any of
                // them.
                string sFiltro = string.Empty;
                IEnumerator _IEnum_y = lstBalanzas.GetEnumerator();
                List<Balanza.TIPO_BALANZA> lstTiposBalanza = new List<Balanza.TIPO_BALANZA>();
                while (_IEnum_y.MoveNext())
                {
                    if (((Balanza)_IEnum_y.Current).TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H ||
                        ((Balanza)_IEnum_y.Current).TipoBalanza == Balanza.TIPO_BALANZA.D900)
                    {
                        if (!lstTiposBalanza.Contains(((Balanza)_IEnum_y.Current).TipoBalanza))
                            lstTiposBalanza.Add(((Balanza)_IEnum_y.Current).TipoBalanza);

                        if (!string.IsNullOrEmpty(sFiltro))
                            sFiltro += " OR ";
                        sFiltro += string.Concat("(",
                            "dat_puntos_fidelidad_t_b.IdEmpresa=", ((Balanza)_IEnum_y.Current).IdEmpresa,
                            " AND dat_puntos_fidelidad_t_b.IdTienda=", ((Balanza)_IEnum_y.Current).IdTienda,
                            " AND dat_puntos_fidelidad_t_b.IdBalanza=", ((Balanza)_IEnum_y.Current).IdBalanzaMaestra,
                            ")");
                    }
                }
                // The loop body runs only when at least one SERIE_H or D900 scale was found, so
                // sFiltro is never empty when it is placed in the query.
                _IEnum_y = lstTiposBalanza.GetEnumerator();
                while (_IEnum_y.MoveNext())
                {
                    List<Byte[]> lstBytesPF = new List<Byte[]>();
                    string sSQL;
                    // Modified mode takes any tracking row of any listed scale, with no Modificado
                    // filter. LIMIT 1 means at most one record per type, and the right join keeps
                    // a tracking row whose main row is gone.
                    if (bSoloModificados)
                    {
                        sSQL = "SELECT dat_puntos_fidelidad_t_b.Operacion as OperacionReal, dat_puntos_fidelidad.* " +
                            "FROM dat_puntos_fidelidad RIGHT JOIN dat_puntos_fidelidad_t_b " +
                            " ON dat_puntos_fidelidad.IdEmpresa=dat_puntos_fidelidad_t_b.IdEmpresa AND " +
                            " dat_puntos_fidelidad.IdPuntosFidelidad=dat_puntos_fidelidad_t_b.IdPuntosFidelidad " +
                            " WHERE (" + sFiltro + ")" +
                            " LIMIT 1";
                    }
                    else
                    {
                        // Full mode sends the first live loyalty-points row.
                        sSQL = "SELECT *, Operacion as OperacionReal FROM dat_puntos_fidelidad WHERE Operacion != 'B' LIMIT 1";
                    }
                    // The same query runs once per type. The lists differ only through the type
                    // passed to the encoder.
                    DataTable dtPuntosFidelidad = AccesoDatosGenerico.EjecutaQuery(oConexion, sSQL).Tables[0];

                    foreach (DataRow drPuntosFidelidad in dtPuntosFidelidad.Rows)
                    {
                        lstBytesPF.Add(GenerarZP_EnBytes((Balanza.TIPO_BALANZA)_IEnum_y.Current, drPuntosFidelidad, oConexion, oLog));
                    }
                    oRegistros.Add((Balanza.TIPO_BALANZA)_IEnum_y.Current, lstBytesPF);
                }
            }
            return oRegistros;
        }

        /// <summary>
        /// Método que genera todos los registros de clases
        /// </summary>
        /// <param name="lstBalanzas"></param>
        /// <param name="oConexion"></param>
        /// <param name="oLog"></param>
        /// <returns></returns>
        public static Hashtable GenerarRegistrosClases(List<Balanza> lstBalanzas, Boolean bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable oRegistros = new Hashtable();
            for (int i = 0; i < lstBalanzas.Count; i++)
            {
                // A fresh list per scale collects class records followed by parameter and
                // association records.
                List<Byte[]> lstBytes = new List<Byte[]>();
                Balanza balanza = (Balanza)lstBalanzas[i];
                String sIdBalanza = balanza.IdEmpresa + "-" + balanza.IdTienda + "-" + balanza.IdBalanzaMaestra;
                // Obtenemos los datos de trazabilidad del PDF417
                int iTrazabilidadPDF417 = ObtenerTrazabilidadPDF417(balanza.IdBalanzaMaestra, balanza.IdTienda, balanza.IdEmpresa, oConexion);
                // Si la balanza es de tipo D900 y está en modo trazabilidad PDF417, no generamos los registros de clases
                if ((balanza.TipoBalanza != Balanza.TIPO_BALANZA.D900) || (iTrazabilidadPDF417 == 0))
                {
                    String sSql = String.Empty;
                    // SERIE_H, D900 and LP receive class records. LP also falls into the SERIE_L
                    // block below.
                    if ((balanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H) || (balanza.TipoBalanza == Balanza.TIPO_BALANZA.D900) || (balanza.TipoBalanza == Balanza.TIPO_BALANZA.LP))
                    {
                        // Seleccionamos las clases para este tipo de balanzas
                        if (bSoloModificados)
                        {
                            // Modified mode takes this scale's tracked classes with Modificado=1
                            // that lie between ClasePrimera and ClaseUltima from LimitacionesDatos
                            // for the type, capped at CantidadClases. Only the id and
                            // OperacionReal are selected, and the right join keeps deleted
                            // classes. For example, a range of 1..50 with a cap of 20 gives at
                            // most 20 rows even if 30 classes changed.
                            sSql = "SELECT dat_clase_t_b.IdClase, dat_clase_t_b.Operacion as OperacionReal "
                            + "FROM dat_clase RIGHT JOIN dat_clase_t_b "
                            + "ON dat_clase.IdEmpresa=dat_clase_t_b.IdEmpresa AND "
                            + " dat_clase.IdClase=dat_clase_t_b.IdClase "
                            + "WHERE dat_clase_t_b.Modificado=1 "
                            + "AND dat_clase_t_b.IdClase>=" + LimitacionesDatos.Obtener(balanza.TipoBalanza, oConexion, oLog).Trazabilidad.ClasePrimera
                            + " AND dat_clase_t_b.IdClase<=" + LimitacionesDatos.Obtener(balanza.TipoBalanza, oConexion, oLog).Trazabilidad.ClaseUltima
                            + " AND (dat_clase_t_b.IdEmpresa=" + balanza.IdEmpresa
                            + " AND dat_clase_t_b.IdTienda=" + balanza.IdTienda
                            + " AND dat_clase_t_b.IdBalanza=" + balanza.IdBalanzaMaestra
                            + ") LIMIT " + LimitacionesDatos.Obtener(balanza.TipoBalanza, oConexion, oLog).Trazabilidad.CantidadClases;
                        }
                        else
                        {
                            // Full mode takes live classes of every company in the same id range,
                            // with the same CantidadClases cap.
                            sSql = "SELECT dat_clase.IdClase, dat_clase.Operacion as OperacionReal FROM dat_clase WHERE Operacion != 'B' "
                            + " AND dat_clase.IdClase>=" + LimitacionesDatos.Obtener(balanza.TipoBalanza, oConexion, oLog).Trazabilidad.ClasePrimera
                            + " AND dat_clase.IdClase<=" + LimitacionesDatos.Obtener(balanza.TipoBalanza, oConexion, oLog).Trazabilidad.ClaseUltima
                            + " LIMIT " + LimitacionesDatos.Obtener(balanza.TipoBalanza, oConexion, oLog).Trazabilidad.CantidadClases;
                        }
                        DataTable dtClases = AccesoDatosGenerico.EjecutaQuery(oConexion, sSql).Tables[0];
                        foreach (DataRow drClase in dtClases.Rows)
                        {
                            // Each class row goes to Generar4V_EnBytes, and all its records are
                            // appended in row order.
                            lstBytes.AddRange(Generar4V_EnBytes(balanza.TipoBalanza, oConexion, drClase, oLog));
                        }
                    }
                    // SERIE_L and LP get class-parameter and associated-element records.
                    if (balanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L || balanza.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                    {
                        bool bGenerarRegistrosPertenencia = false;
                        // With DFS in modified mode, parameters are regenerated only if this scale
                        // has tracked rows in dat_clase_t_b or, failing that, in
                        // dat_param_clase_t_b. In every other case they are always generated.
                        if (DatosComunes.DFS && bSoloModificados)
                        {
                            sSql = "select count(*) from dat_clase_t_b where IdEmpresa=" + balanza.IdEmpresa + " and IdTienda=" + balanza.IdTienda + " and IdBalanza=" + balanza.IdBalanzaMaestra;
                            int iRegistrosClases;
                            // A count that cannot be parsed leaves 0, which is treated as no
                            // tracked classes, and the parameter tracking table is checked next.
                            int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexion, sSql)), out iRegistrosClases);
                            if (iRegistrosClases > 0)
                            {
                                bGenerarRegistrosPertenencia = true;
                            }
                            else
                            {
                                sSql = "select count(*) from dat_param_clase_t_b where IdEmpresa=" + balanza.IdEmpresa + " and IdTienda=" + balanza.IdTienda + " and IdBalanza=" + balanza.IdBalanzaMaestra;
                                int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexion, sSql)), out iRegistrosClases);
                                if (iRegistrosClases > 0)
                                {
                                    bGenerarRegistrosPertenencia = true;
                                }
                            }
                        }
                        else
                        {
                            bGenerarRegistrosPertenencia = true;
                        }
                        if (bGenerarRegistrosPertenencia)
                        {
                            // Inicializamos la variable usada para asignarle un id a cada fila de la consulta
                            AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT @i:=0;");
                            // Seleccionamos los parámetros de la clase para este tipo de balanzas
                            sSql = "SELECT @i:=@i+1 AS IdIndice, IdClase, IdParametro, Parametro FROM dat_param_clase where operacion!='B' ORDER BY idempresa, idclase, idparametro";
                            // Loads every live class parameter of all companies, numbered by
                            // IdIndice in the ORDER BY sequence, so three rows get 1, 2 and 3. The
                            // same table feeds both the LM and the LK generation.
                            DataTable dtParametroClase = AccesoDatosGenerico.EjecutaQuery(oConexion, sSql).Tables[0];
                            if (balanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                            { // Serie L: Generamos los registros LM
                                // SERIE_L scales get LM records in both full and modified mode.
                                lstBytes.AddRange(GenerarLM_EnBytes(balanza, dtParametroClase, oConexion, oLog));
                            }
                            // LK records are generated for LP in every mode, but for SERIE_L only
                            // in modified mode.
                            if (bSoloModificados || balanza.TipoBalanza == Balanza.TIPO_BALANZA.LP)
                            { // Serie L o LP. En modo envío de completa envíamos todos los registros de elementos de control
                                // Seleccionamos las parámetros de clases asociadas para este tipo de balanzas
                                if (DatosComunes.DFS)
                                {
                                    // With DFS, takes the detail rows of live associated elements
                                    // that are not listed in this scale's dat_elem_asociado_t_b.
                                    sSql = "select de.IdElemAsociado, de.IdClase, de.IdParametro from dat_elem_asociado e inner join dat_detalle_elem_asociado de on e.IdEmpresa=de.IdEmpresa and e.IdElemAsociado=de.IdElemAsociado "
                                        + "where e.IdElemAsociado NOT IN (select IdElemAsociado from dat_elem_asociado_t_b where IdEmpresa=" + balanza.IdEmpresa + " AND IdTienda=" + balanza.IdTienda + " AND IdBalanza=" + balanza.IdBalanzaMaestra + ") "
                                        + "AND e.Operacion!='B'";
                                }
                                else
                                {
                                    // Without DFS, takes the detail rows of elements not flagged
                                    // Modificado=1, where neither the element nor the detail row
                                    // is marked 'B'.
                                    sSql = "select dat_detalle_elem_asociado.IdElemAsociado, dat_detalle_elem_asociado.IdClase, dat_detalle_elem_asociado.IdParametro from "
                                    + "dat_elem_asociado inner join dat_detalle_elem_asociado on dat_elem_asociado.IdEmpresa=dat_detalle_elem_asociado.IdEmpresa and dat_elem_asociado.IdElemAsociado=dat_detalle_elem_asociado.IdElemAsociado "
                                    + "where dat_elem_asociado.Modificado!=1 "
                                    + "AND dat_elem_asociado.Operacion!='B' "
                                    + "AND dat_detalle_elem_asociado.Operacion!='B'";
                                }
                                DataTable dtDetElemAsociado = AccesoDatosGenerico.EjecutaQuery(oConexion, sSql).Tables[0];
                                // Primero dividimos entre elementos de control
                                int iIdElementoControlActual = -1;
                                foreach (DataRow drDetElemAsociado in dtDetElemAsociado.Select("", "IdElemAsociado"))
                                {
                                    // Ids are compared as strings. Whenever a row's id differs
                                    // from the previous group's, all detail rows with that id go
                                    // to GenerarLK_EnBytes with the parameter table. Ids 4, 4, 7
                                    // give two calls: one for 4 with two rows, one for 7.
                                    if (Convert.ToString(iIdElementoControlActual) != Convert.ToString(drDetElemAsociado["IdElemAsociado"]))
                                    {
                                        // An id that is not an integer makes TryParse set 0, so
                                        // the Select then filters on IdElemAsociado=0.
                                        int.TryParse(Convert.ToString(drDetElemAsociado["IdElemAsociado"]), out iIdElementoControlActual);
                                        //Generamos los registros LK
                                        lstBytes.AddRange(GenerarLK_EnBytes(balanza.TipoBalanza, oConexion, iIdElementoControlActual, dtDetElemAsociado.Select("IdElemAsociado=" + iIdElementoControlActual), dtParametroClase, oLog));
                                    }
                                }
                            }
                        }
                    }
                    // Stored even when no class, parameter or element record was produced for the
                    // scale.
                    oRegistros.Add(sIdBalanza, lstBytes);
                }
            }

            return oRegistros;
        }
    }
}
