/*
 * Builds, for each scale, the byte or text records for temporary offers, configuration, extended
 * texts, payment modes, image links and sections, and returns most of them in Hashtables keyed
 * "IdEmpresa-IdTienda-IdBalanzaMaestra". Each Generar...Registros method reads the database
 * through AccesoDatosGenerico and picks record kinds by TipoBalanza: SERIE_H and D900 share one
 * set and SERIE_L has another. It then hands the rows to per-record builders such as
 * GenerarOT_EnBytes, GenerarTE_EnBytes or GenerarLT_EnBytes. DatosComunes.DFS and the
 * bSoloModificados flags choose between the change-tracking *_t_b tables and the full tables.
 * Section records Z1, Z9 and ZS are 130-byte lines, and the byte variants pack five sections into
 * each line.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesL
{
    public partial class Registros
    {
        /// <summary>
        /// Under DatosComunes.DFS, returns one list per SERIE_H or D900 scale built from the offer
        /// tables. Otherwise it falls back to reading offer rates (TipoTarifa 'O') scale by scale.
        /// Two scales with the same key make Hashtable.Add throw ArgumentException.
        /// </summary>
        static public Hashtable GenerarRegistrosOfertasTemporales(List<Balanza> lstBalanzas, Boolean bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable hstOfertasTemporales = new Hashtable();

            // Con DFS las ofertas se leen de dat_ofertas_temporales, si la tabla existe
            if (DatosComunes.DFS)
            {
                // With DFS set but dat_ofertas_temporales absent, no scale is read and the method
                // returns an empty Hashtable.
                if (DatosComunes.Existe_dat_ofertas_temporales(oConexion))
                {                                    
                    for (int i = 0; i < lstBalanzas.Count; i++) // Recorremos todas las balanzas
                    {
                        Balanza oBalanza = lstBalanzas[i];
                        if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                        {
                            // Company 1, shop 2 and master scale 3 give the key "1-2-3". Every
                            // method of this class builds the key in this same shape.
                            String sClaveBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;

                            string sCzQuery;
                            // Changed-only mode reads this scale's tracking rows. The LEFT JOIN
                            // keeps an offer id even when dat_ofertas_temporales has no matching
                            // row, and in that case FechaInicio, FechaFin and Dias come back null.
                            if (bSoloModificados)
                            {
                                sCzQuery = "SELECT ottb.IdOfertaTemporal, ot.FechaInicio, ot.FechaFin, ot.Dias " +
                                    " FROM dat_ofertas_temporales_t_b ottb" +
                                    " LEFT JOIN dat_ofertas_temporales ot ON ottb.IdEmpresa=ot.IdEmpresa AND ottb.IdOfertaTemporal=ot.IdOfertaTemporal  " +
                                    " WHERE ottb.IdEmpresa=" + oBalanza.IdEmpresa + " AND ottb.IdTienda=" + oBalanza.IdTienda + " AND ottb.IdBalanza=" + oBalanza.IdBalanzaMaestra;
                            }
                            else
                            {
                                // Full mode takes every offer whose Operacion is not 'B', with no
                                // condition on company, shop or scale. Every SERIE_H and D900
                                // scale in the loop therefore gets the same rows.
                                sCzQuery = "SELECT IdOfertaTemporal, FechaInicio, FechaFin, Dias FROM dat_ofertas_temporales WHERE Operacion!='B'";
                            }
                            DataTable dtOfertasTemporales = AccesoDatosGenerico.EjecutaQuery(oConexion, sCzQuery).Tables[0];

                            // The inverted flag is passed, so it is true in full mode and false in
                            // changed-only mode. OT records come first, and the OD records built
                            // from the same table are appended after them.
                            List<byte[]> lstRegistros = GenerarOT_EnBytes(oBalanza.TipoBalanza, dtOfertasTemporales, !bSoloModificados, oConexion, oLog);
                            lstRegistros.AddRange(GenerarOD_EnBytes(oBalanza.TipoBalanza, dtOfertasTemporales, oConexion, oLog));                                                        
                            // The entry is added even when both builders return nothing, so in
                            // this path every SERIE_H and D900 scale has a key.
                            hstOfertasTemporales.Add(sClaveBalanza, lstRegistros);
                        }
                    }
                }
            }
            else // Sin DFS, usamos la forma antigua
            {
                for (int i = 0; i < lstBalanzas.Count; i++)
                {
                    Balanza oBalanza = lstBalanzas[i];
                    // The older path matches rows by IdBalanza alone, keeps only TipoTarifa 'O',
                    // and runs for every scale type.
                    string sQuery = "SELECT * FROM dat_tarifa t INNER JOIN dat_articulo_t_b a ON t.IdArticulo = a.IdArticulo WHERE IdBalanza = " +
                        oBalanza.IdBalanzaMaestra + " and TipoTarifa = 'O';";
                    DataTable dtTabla = AccesoDatosGenerico.EjecutaQuery(oConexion, sQuery).Tables[0];
                    // A scale with no matching rows gets no entry, unlike the DFS path.
                    if (dtTabla.Rows.Count > 0)
                    {
                        String sClaveBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
                        List<byte[]> lstRegistros = new List<byte[]>();
                        foreach (DataRow drOfertaTemporal in dtTabla.Rows)
                        {
                            // Each row becomes one text record encoded as UTF-8. SERIE_H and D900
                            // use GenerarOT, and SERIE_L uses GenerarOL with the same row passed
                            // twice. Any other type adds nothing, so its key still holds an empty
                            // list.
                            if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                                lstRegistros.Add(Encoding.UTF8.GetBytes(GenerarOT(oBalanza.TipoBalanza, oBalanza.DireccionLogica, oBalanza.Grupo, drOfertaTemporal, oConexion, oLog)));
                            else if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                                lstRegistros.Add(Encoding.UTF8.GetBytes(GenerarOL(oBalanza.TipoBalanza, oBalanza.DireccionLogica, oBalanza.Grupo, drOfertaTemporal, drOfertaTemporal, oConexion, oLog)));

                        }

                        hstOfertasTemporales.Add(sClaveBalanza, lstRegistros);
                    }
                }
            }

            return hstOfertasTemporales;
        }

        /// <summary>
        /// Genera los registros de configuracion de las balanzas
        /// </summary>
        /// <param name="drBalanzas">Array con los datos de las balanzas.</param>
        /// <param name="drConfiguracion">Array el registro de la tabla dat_configuracion.</param>
        /// <returns>Un listado por balanza de registros de configuracion</returns>
        static public Hashtable GenerarRegistrosConfiguracion(List<Balanza> lstBalanzas, DataRow[] drConfiguracion, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable hstConfiguraciones = new Hashtable();
            // The table is built once and only its first row is read, for every scale.
            // drConfiguracion must therefore hold a row whenever there is a SERIE_H, D900 or
            // SERIE_L scale to process; otherwise Rows[0] throws IndexOutOfRangeException.
            DataTable dtTabla = FuncionesComunes.CrearTabla(drConfiguracion);

            {
                // Comprobamos que exista la tabla
                if (DatosComunes.Existe_dat_configuracion(oConexion))
                {
                    // Every scale gets an entry, and a scale of any other type gets an empty list.
                    for (int i = 0; i < lstBalanzas.Count; i++ ) // Recorremos todas las balanzas
                    {
                        Balanza oBalanza = lstBalanzas[i];
                        String sClaveBalanza = oBalanza.IdEmpresa + "-" + oBalanza.IdTienda + "-" + oBalanza.IdBalanzaMaestra;
                        List<byte[]> lstRegistros = new List<byte[]>();

                        if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H || oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900)
                        {
                            // Bytes 6 to 15 of the ZH record are overwritten in place with a
                            // 10-digit timestamp before the record is added. The scale therefore
                            // receives the moment the records were generated.
                            byte[] regZH = GenerarZH_EnBytes(ref oBalanza, dtTabla.Rows[0], oConexion, oLog);
                            if (DatosComunes.DFS && DatosComunes.CulturaPersa)
                            {
                                // With the Persian calendar the yyMMddHHmmss string has 12 digits,
                                // but only its first 10 bytes (yyMMddHHmm) are copied, so the
                                // seconds are dropped.
                                String sFechaHoraSource = FuncionesComunes.ConvertToFarsi(DateTime.Now, "yyMMddHHmmss");
                                Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFechaHoraSource), 0, regZH, 6, 10);
                            }
                            else
                            {
                                // Builds yyMMddHHmm by hand: the last two digits of the four-digit
                                // year, then month, day, hour and minute, each padded to two
                                // digits. That makes exactly 10 ASCII characters, which UTF-8
                                // encodes as 10 bytes for the copy.
                                String sFechaHoraSource = DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month.ToString("D2") + DateTime.Now.Day.ToString("D2") + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2");
                                Buffer.BlockCopy(Encoding.UTF8.GetBytes(sFechaHoraSource), 0, regZH, 6, 10);
                            }
                            // For SERIE_H and D900 the order is ZH, ZI, the QR records, then the
                            // IT record when it is enabled.
                            lstRegistros.Add(regZH);
                            lstRegistros.Add(GenerarZI_EnBytes(ref oBalanza, dtTabla.Rows[0], oConexion, oLog));
                            lstRegistros.AddRange(GenerarQR_EnBytes(ref oBalanza, dtTabla.Rows[0], oConexion, oLog));

                            if (Comunicador.EnviarRegistroIT==true )
                            {
                                // DireccionLogica is converted to an integer and halved with
                                // integer division, so an address of 7 gives 3 days and an address
                                // of 1 gives 0. If it holds non-numeric text, Convert.ToInt32
                                // throws FormatException.
                                Int32 nfrequencyInDays = Convert.ToInt32(oBalanza.DireccionLogica) / 2;
                                Int32 nincrementInMinutes = Comunicador.IncrementoIT;
                                lstRegistros.Add(GenerarIT_EnBytes(ref oBalanza, nfrequencyInDays, nincrementInMinutes, oConexion, oLog));
                            }
                        }
                        else if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                        {
                            // SERIE_L gets Z0 and then ZA. ZA receives the scale without ref.
                            lstRegistros.Add(GenerarZ0_EnBytes(ref oBalanza, dtTabla.Rows[0], oConexion, oLog));
                            lstRegistros.Add(GenerarZA_EnBytes(oBalanza, dtTabla.Rows[0], oConexion, oLog));

                            if (Comunicador.EnviarRegistroIT == true)
                            {
                                Int32 nfrequencyInDays = Convert.ToInt32(oBalanza.DireccionLogica) / 2;
                                Int32 nincrementInMinutes = Comunicador.IncrementoIT;
                                lstRegistros.Add(GenerarIT_EnBytes(ref oBalanza, nfrequencyInDays, nincrementInMinutes, oConexion, oLog));
                            }
                        }

                        hstConfiguraciones.Add(sClaveBalanza, lstRegistros);
                    }
                }
            }

            return hstConfiguraciones;
        }

        /// <summary>
        /// Genera los registros de asociacion de logos a articulos
        /// </summary>
        /// <param name="sDirLogica">Direccion logica de la balanza.</param>
        /// <param name="sGrupo">Grupo de la balanza.</param>
        /// <param name="drLogos">Registros de la tabla dat_logos_articulo.</param>
        /// <returns>Listado con los registros AI</returns>
        static public List<String> GenerarRegistrosAsociacionArticuloImagen(string sDirLogica, string sGrupo, DataRow[] drLogos, LogApp oLog)
        {
            List<String> lstRegistros = new List<String>();

            // Creamos una tabla con las columnas que necesita el método GenerarAI      
            DataTable dtTabla = new DataTable();
            // These two columns are the only data placed in the table that GenerarAI receives.
            dtTabla.Columns.Add("IdArticulo", typeof(Int32));
            dtTabla.Columns.Add("IdLogoColor", typeof(Int32));

            foreach (DataRow x in drLogos)
            {
                int idArticulo = 0;
                // A null, empty or non-numeric OrdenStar leaves idArticulo at 0, because
                // Convert.ToString turns DBNull into an empty string, and the row is skipped. For
                // example, "12" adds the row (12, 12), while "-3" and "abc" add nothing.
                int.TryParse(Convert.ToString(x["OrdenStar"]), out idArticulo);     
                if (idArticulo > 0)
                {
                    DataRow drAI = dtTabla.NewRow();
                    drAI["IdArticulo"] = idArticulo;
                    // The same OrdenStar value fills both columns, so each article id is paired
                    // with the logo number equal to it.
                    drAI["IdLogoColor"] = idArticulo;

                    dtTabla.Rows.Add(drAI);
                }
            }

            // GenerarAI runs even when no row qualified, in which case it receives an empty table.
            List<String> lstAIs = GenerarAI(sDirLogica, sGrupo, dtTabla, oLog);

            lstRegistros.AddRange(lstAIs);

            return lstRegistros;
        }

        // versiones para CAS antiguas
        static public Hashtable GenerarRegistrosTextosExtendido(List<Balanza> lstBalanzas, DataRow[] drTextosExtendido, IDbConnection oConexion, LogApp oLog)
        {
            // This overload never reads its arguments and always returns an empty Hashtable.
            Hashtable hstTextosExtendidos = new Hashtable();

            return hstTextosExtendidos;
        }

        // versiones para CAS 7.01
        static public Hashtable GenerarRegistrosTextosExtendido(List<Balanza> lstBalanzas, Boolean bSoloModificados, IDbConnection oConexion, LogApp oLog, List<string> lstAlergenos)
        {
            Hashtable hstTextosExtendidos = new Hashtable();

            // When dat_txtextendido is missing the result is empty. Only D900 and SERIE_H scales
            // are ever queried.
            if (DatosComunes.Existe_dat_txtextendido(oConexion))
            {
                string sCzQuery = string.Empty;
                foreach (Balanza oBalanza in lstBalanzas) // Recorremos todas las balanzas
                {
                    if (oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.D900 ||
                       oBalanza.TipoBalanza == Balanza.TIPO_BALANZA.SERIE_H)
                    {
                        sCzQuery = string.Empty;
                        DataTable dtTextosExtendidos2;
                        if (bSoloModificados)
                        {
                            // Each tracking row of this scale yields its id with the current text,
                            // or with an empty text when the tracking row's Operacion is 'B'. A
                            // deletion therefore travels as an id with no text.
                            sCzQuery =
                                "SELECT tb.IdTextoExtendido, IF (tb.Operacion<>'B', (SELECT t.TextoExtendido from dat_txtextendido t WHERE t.IdTextoExtendido=tb.IdTextoExtendido), '') as TextoExtendido " +
                                "FROM dat_txtextendido_t_b tb " +
                                "WHERE (tb.IdEmpresa = " + oBalanza.IdEmpresa +
                                " and tb.IdTienda=" + oBalanza.IdTienda +
                                " and tb.IdBalanza=" + oBalanza.IdBalanzaMaestra + ")";

                            dtTextosExtendidos2 = AccesoDatosGenerico.EjecutaQuery(oConexion, sCzQuery).Tables[0];
                        }
                        else
                        {
                            // Two statements go in one batch, producing two result tables.
                            // Tables[0] holds every text of the company, and Tables[1] holds the
                            // ids marked 'B' for this scale.
                            sCzQuery = "SELECT IdTextoExtendido, TextoExtendido FROM dat_txtextendido WHERE IdEmpresa = " + oBalanza.IdEmpresa + ";";
                            sCzQuery += "SELECT IdTextoExtendido FROM dat_txtextendido_t_b WHERE IdEmpresa = " + oBalanza.IdEmpresa +
                                " and IdBalanza=" + oBalanza.IdBalanzaMaestra + " and Operacion ='B'";

                            DataSet dsEjecucion = AccesoDatosGenerico.EjecutaQuery(oConexion, sCzQuery);

                            DataRow dataNuevaLinea;

                            // Each deleted id is appended to Tables[0] with an empty text, so a
                            // single table carries both the texts to load and the ones to clear.
                            // An id still present in dat_txtextendido appears twice.
                            foreach (DataRow drQuery2 in dsEjecucion.Tables[1].Rows)
                            {
                                dataNuevaLinea = dsEjecucion.Tables[0].NewRow();
                                dataNuevaLinea["IdTextoExtendido"] = drQuery2["IdTextoExtendido"].ToString();
                                dataNuevaLinea["TextoExtendido"] = string.Empty;
                                dsEjecucion.Tables[0].Rows.Add(dataNuevaLinea);

                            }
                            dtTextosExtendidos2 = dsEjecucion.Tables[0];
                        }
                        // A scale with nothing to send gets no entry.
                        if (dtTextosExtendidos2.Rows.Count > 0)
                        {
                            string sClaveBalanza2 = Convert.ToString(oBalanza.IdEmpresa) + "-" + Convert.ToString(oBalanza.IdTienda) + "-" + Convert.ToString(oBalanza.IdBalanzaMaestra);
                            // lstAlergenos is passed through unchanged to GenerarTE_EnBytes.
                            List<byte[]> lstRegistros2 = GenerarTE_EnBytes(oBalanza.TipoBalanza, dtTextosExtendidos2, oConexion, oLog, lstAlergenos);
                            hstTextosExtendidos.Add(sClaveBalanza2, lstRegistros2);
                        }
                    }
                }
            }
            return hstTextosExtendidos;
        }

        /// <summary>
        /// Every scale gets an entry built from the same drModosPago rows. The logo of each row is
        /// looked up again for each scale, using that scale's company.
        /// </summary>
        static public Hashtable GenerarRegistrosModosPago(List<Balanza> lstBalanzas, DataRow[] drModosPago, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable hstModosPago = new Hashtable();

            for (int i = 0; i < lstBalanzas.Count; i++) // Recorremos todas las balanzas
            {
                Balanza oBalanza = lstBalanzas[i];
                String sClaveBalanza = Convert.ToString(oBalanza.IdEmpresa) + "-" + Convert.ToString(oBalanza.IdTienda) + "-" + Convert.ToString(oBalanza.IdBalanzaMaestra);
                List<byte[]> lstRegistros = new List<byte[]>();

                foreach (DataRow drModoPago in drModosPago)
                {
                    int idFormaPago = 0;
                    int.TryParse(drModoPago["IdFormaPago"].ToString(), out idFormaPago);

                    // Ids 1 to 5 produce no record. An IdFormaPago that does not parse becomes 0
                    // and is skipped as well.
                    if (idFormaPago > 5)
                    {
                        int iIdLogo = 0;
                        int.TryParse(drModoPago["IdLogo"].ToString(), out iIdLogo);
                        // An IdLogo that does not parse is queried as 0. When no logo row matches,
                        // GenerarLT_EnBytes receives null instead of a logo row.
                        DataTable dtLogos = AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT * FROM dat_logos_articulo WHERE IdEmpresa = " + Convert.ToString(oBalanza.IdEmpresa) + " AND IdLogo = " + iIdLogo.ToString() + ";").Tables[0];
                        if (dtLogos.Rows.Count > 0)
                        {
                            lstRegistros.Add(GenerarLT_EnBytes(oBalanza, drModoPago, dtLogos.Rows[0], oConexion, oLog));
                        }
                        else
                        {
                            lstRegistros.Add(GenerarLT_EnBytes(oBalanza, drModoPago, null, oConexion, oLog));
                        }
                    }
                }
                hstModosPago.Add(sClaveBalanza, lstRegistros);
            }

            return hstModosPago;
        }

        /// <summary>
        /// Entries are produced only for D900 scales and only when DatosComunes.DFS is true. With
        /// DFS false both loops still run, but nothing is queried or added.
        /// </summary>
        static public Hashtable GenerarRegistrosModosPago(List<Balanza> lstBalanzas, Boolean bSoloModificados, IDbConnection oConexion, LogApp oLog)
        {
            Hashtable hstModosPago = new Hashtable();

            string sCzQuery = string.Empty;
            IEnumerator eBalanzas = lstBalanzas.GetEnumerator();
            List<Balanza.TIPO_BALANZA> lstTBs = new List<Balanza.TIPO_BALANZA>();
            if (FuncionesCom.DatosComunes.DFS==true)
            {
                while (eBalanzas.MoveNext())
                {
                    if (!lstTBs.Contains(((Balanza)eBalanzas.Current).TipoBalanza))
                    {
                        lstTBs.Add(((Balanza)eBalanzas.Current).TipoBalanza);
                    }
                    // Builds one OR-joined filter across all scales. Two scales give (IdEmpresa=1
                    // AND IdTienda=2 AND IdBalanza=3) OR (IdEmpresa=1 AND IdTienda=2 AND
                    // IdBalanza=4). The changed-only query filters by the current scale only.
                    if (!string.IsNullOrEmpty(sCzQuery))
                    {
                        sCzQuery += " OR ";
                    }

                    sCzQuery += "(dat_forma_pago_t_b.IdEmpresa=" + ((Balanza)eBalanzas.Current).IdEmpresa +
                        " AND dat_forma_pago_t_b.IdTienda=" + ((Balanza)eBalanzas.Current).IdTienda +
                        " AND dat_forma_pago_t_b.IdBalanza=" + ((Balanza)eBalanzas.Current).IdBalanzaMaestra + ")";
                }
            }

            // A new enumerator is taken because the first loop left the previous one past the end
            // of the list.
            eBalanzas = lstBalanzas.GetEnumerator();
            while (eBalanzas.MoveNext()) // Recorremos todas las balanzas
            {
                Balanza oBalanza = (Balanza)eBalanzas.Current;
                String sClaveBalanza = Convert.ToString(oBalanza.IdEmpresa) + "-" + Convert.ToString(oBalanza.IdTienda) + "-" + Convert.ToString(oBalanza.IdBalanzaMaestra);
                List<byte[]> lstRegistros = new List<byte[]>();

                string sQuery = string.Empty;
                DataSet dsModosPago = new DataSet();
                DataTable dtLogos = new DataTable();
                string sIdEmpresa = string.Empty;
                if (DatosComunes.DFS == true)
                {
                    if (bSoloModificados)
                    {
                        // The RIGHT JOIN keeps every tracking row even when its payment mode no
                        // longer exists in dat_forma_pago, and in that case the dat_forma_pago
                        // columns are null.
                        sQuery = "SELECT * FROM dat_forma_pago " +
                            "RIGHT JOIN dat_forma_pago_t_b ON dat_forma_pago.IdFormaPago = dat_forma_pago_t_b.IdFormaPago " +
                            "AND dat_forma_pago.IdEmpresa = dat_forma_pago_t_b.IdEmpresa WHERE dat_forma_pago_t_b.IdEmpresa=" + oBalanza.IdEmpresa +
                            " AND dat_forma_pago_t_b.IdTienda=" + oBalanza.IdTienda +
                            " AND dat_forma_pago_t_b.IdBalanza=" + oBalanza.IdBalanzaMaestra;

                        dsModosPago = AccesoDatosGenerico.EjecutaQuery(oConexion, sQuery);

                        // The tracking rows are queried for every scale, but only a D900 scale
                        // turns them into records.
                        if (((Balanza)eBalanzas.Current).TipoBalanza == Balanza.TIPO_BALANZA.D900)
                        {
                            // A D900 scale gets no entry when the query returns no rows.
                            if (dsModosPago.Tables[0].Rows.Count > 0)
                            {
                                DataRow[] filterRows = dsModosPago.Tables[0].Select();
                                sIdEmpresa = Convert.ToString(((Balanza)eBalanzas.Current).IdEmpresa);
                                foreach (DataRow drModoPago in filterRows)
                                {
                                    // Rows whose Operacion1 is 'B' are sent as deletions with no
                                    // logo row, and only when IdFormaPago1 parses above 5.
                                    if ("B".Equals(drModoPago["Operacion1"].ToString()))
                                    {
                                        int idFormaPago = 0;
                                        int.TryParse(drModoPago["IdFormaPago1"].ToString(), out idFormaPago);
                                        if (idFormaPago > 5)
                                        {
                                            lstRegistros.Add(GenerarLT_EnBytes(oBalanza, drModoPago, null, oConexion, oLog));
                                        }
                                    }
                                    else
                                    {
                                        int idFormaPago = 0;
                                        int.TryParse(drModoPago["IdFormaPago"].ToString(), out idFormaPago);
                                        if (idFormaPago > 5)
                                        {
                                            int iIdLogo = 0;
                                            int.TryParse(drModoPago["IdLogo"].ToString(), out iIdLogo);
                                            // The logo query runs once for each row. An IdLogo
                                            // that does not parse is looked up as 0, and a missing
                                            // logo sends null.
                                            dtLogos = AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT * FROM dat_logos_articulo WHERE IdEmpresa = " + sIdEmpresa + " AND IdLogo = " + iIdLogo.ToString() + ";").Tables[0];
                                            if (dtLogos.Rows.Count > 0)
                                            {
                                                lstRegistros.Add(GenerarLT_EnBytes(oBalanza, drModoPago, dtLogos.Rows[0], oConexion, oLog));
                                            }
                                            else
                                            {
                                                lstRegistros.Add(GenerarLT_EnBytes(oBalanza, drModoPago, null, oConexion, oLog));
                                            }
                                        }
                                    }
                                }

                                hstModosPago.Add(sClaveBalanza, lstRegistros);                                
                            }
                        }
                    }
                    else
                    {
                        // Full mode reads only the payment modes above 5 that belong to the
                        // scale's company.
                        sQuery = "SELECT * FROM dat_forma_pago WHERE IdEmpresa = " + Convert.ToInt32(((Balanza)eBalanzas.Current).IdEmpresa) + " AND IdFormaPago >5;";

                        dsModosPago = AccesoDatosGenerico.EjecutaQuery(oConexion, sQuery);

                        if (((Balanza)eBalanzas.Current).TipoBalanza == Balanza.TIPO_BALANZA.D900)
                        {
                            // Ids 6 to 9 missing from the result are added as blank rows with
                            // empty descriptions and IdLogo 0. A D900 therefore always receives at
                            // least these four: if only 6 and 8 exist, blank rows for 7 and 9 are
                            // appended.
                            for (int iEntero = 6; iEntero <= 9; iEntero++)
                            {
                                DataRow[] filterRows = dsModosPago.Tables[0].Select("IdFormaPago = " + iEntero.ToString());
                                if (filterRows.Length == 0)
                                {
                                    DataRow drMedioPago = dsModosPago.Tables[0].NewRow();
                                    drMedioPago["IdFormaPago"] = iEntero.ToString();
                                    drMedioPago["Descripcion"] = string.Empty;
                                    drMedioPago["Descripcion2"] = string.Empty;
                                    drMedioPago["IdLogo"] = 0.ToString();
                                    dsModosPago.Tables[0].Rows.Add(drMedioPago);
                                }
                            }

                            // Select() with no filter returns every row, including the padding
                            // rows just added and any stored id above 9.
                            DataRow[] dtModosPago = dsModosPago.Tables[0].Select();
                            sIdEmpresa = Convert.ToString(oBalanza.IdEmpresa);
                            foreach (DataRow drModoPago in dtModosPago)
                            {
                                int idFormaPago = 0;
                                int.TryParse(drModoPago["IdFormaPago"].ToString(), out idFormaPago);
                                // Rows here already have ids above 5 from the query or the
                                // padding, so this check drops only ids that fail to parse.
                                if (idFormaPago > 5)
                                {
                                    int iIdLogo = 0;
                                    int.TryParse(drModoPago["IdLogo"].ToString(), out iIdLogo);
                                    dtLogos = AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT * FROM dat_logos_articulo WHERE IdEmpresa = " + sIdEmpresa + " AND IdLogo = " + iIdLogo.ToString() + ";").Tables[0];
                                    if (dtLogos.Rows.Count > 0)
                                    {
                                        lstRegistros.Add(GenerarLT_EnBytes(oBalanza, drModoPago, dtLogos.Rows[0], oConexion, oLog));
                                    }
                                    else
                                    {
                                        lstRegistros.Add(GenerarLT_EnBytes(oBalanza, drModoPago, null, oConexion, oLog));
                                    }
                                }
                            }

                            // Entries are added only for D900 scales, and a repeated key makes
                            // Hashtable.Add throw.
                            hstModosPago.Add(sClaveBalanza, lstRegistros);
                        }
                    }
                }
            }

            return hstModosPago;
        }
        /// <summary>
        /// Returns the allergen names of the configured company in lower case, with the list empty
        /// when dat_tabla_alergenos does not exist.
        /// </summary>
        public static List<string> ObtenerListaAlergenos(IDbConnection oConexion)
        {
            List<string> lstAlergenos = new List<string>();
            if (!AccesoDatosGenerico.ExisteTabla(oConexion, "dat_tabla_alergenos"))
            {
                return lstAlergenos;
            }
            // Subtracting the length without spaces counts the spaces in each name, so names with
            // more words come first and, within the same count, longer names first. For example,
            // "tree nuts" (one space) precedes "mustard", and "celery" precedes "egg". The company
            // comes from ConfiguracionApp.ID_EMPRESA, not from any scale.
            string sQuery = "select * from dat_tabla_alergenos where IdEmpresa=" + ConfiguracionApp.ID_EMPRESA + " order by (LENGTH(Alergeno)-LENGTH(Replace(Alergeno,' ','')))  DESC, length(alergeno) DESC;";
            DataTable dtAlergenosFiltrar = AccesoDatosGenerico.EjecutaQuery(oConexion, sQuery).Tables[0];
            if (dtAlergenosFiltrar != null && dtAlergenosFiltrar.Rows.Count > 0)
            {
                foreach (DataRow drAlergeno in dtAlergenosFiltrar.Rows)
                {
                    // Null and empty names are dropped, because Convert.ToString turns DBNull into
                    // an empty string.
                    if (!string.IsNullOrEmpty(Convert.ToString(drAlergeno["Alergeno"])))
                    {
                        lstAlergenos.Add(Convert.ToString(drAlergeno["Alergeno"]).ToLower());
                    }
                }
            }
            return lstAlergenos;
        }

        /// <summary>
        /// Text form of one section record. It holds the logical address, "Z1", the group and a
        /// two-digit section id, followed by 20 characters of name, or 20 spaces when Operacion is
        /// 'B'. The whole line is passed through RellenarCadenaConBlancos with length 130.
        /// </summary>
        static public string GenerarZ1(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drSeccion, IDbConnection oConexion, LogApp oLog)
        {
            StringBuilder sbRegistro = new StringBuilder();
            sbRegistro.Append(sDirLogica + "Z1" + sGrupo);

            // Realizamos la conversión de datos
            sbRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drSeccion["IdSeccion"]), 2, oLog));
            if (Convert.ToString(drSeccion["Operacion"]) != "B")
                sbRegistro.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drSeccion["NombreSeccion"]), 20, true, true, oConexion, oLog));
            else
                sbRegistro.Append(new string((Char)0x20, 20));

            return FuncionesComunes.RellenarCadenaConBlancos(sbRegistro.ToString(), 130, oLog);
        }

        /// <summary>
        /// Genera los registros Z1 en funcion del fabricante de la balanza: 5 por linea en serie H v 5 por linea en serie L
        /// On ZH5.MMC introduce the new section. The section Index ID can be from 0 to 99 and the Section name with a max length of 20
        /// characters.For example, Vegetables,Oriental...
        /// The message format is:
        /// < 0000Z15X0000   Vegetables00Oriental  00000000000000000000000000000000000000000000000000000000000000000000000000000000>
        /// The header is 6 characters + 5 times Index ID and Section name
        /// </summary>
        /// <param name="oTipoBalanza">Tipo fabricante de la balanza</param>
        /// <param name="dtSeccion">Tabla de datos que contiene las secciones.</param>
        /// <returns>Un listado de secciones con formato balanza.</returns>
        static public List<byte[]> GenerarZ1_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, DataTable dtSeccion, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lstZ1 = new List<byte[]>();
            // Each group of five starts from a new zeroed 130-byte array, so a record already
            // added to the list is never written again.
            byte[] regZ1 = new byte[130];
            Int32 iItems = 1;

            foreach (DataRow drSeccion in dtSeccion.Rows)
            {
                // Ids longer than two characters, such as 100, are logged and skipped without
                // using a slot, so the next valid section takes that place.
                if (Convert.ToString(drSeccion["IdSeccion"]).Length <= 2)
                {
                    // Inicializa el regristro
                    if (iItems == 1)
                    {
                        regZ1 = new byte[130];
                        regZ1[(0 + 0)] = 0x30;
                        regZ1[(0 + 1)] = 0x30;
                        regZ1[(0 + 2)] = 0x5a;//Z
                        regZ1[(0 + 3)] = 0x31;//1
                        regZ1[(0 + 4)] = 0x30;// Posicion e Grupo
                        regZ1[(0 + 5)] = 0x30;// Posicion E Grupo
                    }
                    // Slot n (1 to 5) starts at 6 + (n-1)*22 and holds two bytes of id followed by
                    // 20 bytes of name. Slot 1 therefore covers bytes 6 to 27 and slot 5 covers
                    // bytes 94 to 115, and bytes 116 to 129 are never written. BlockCopy throws
                    // ArgumentException if the converted id is shorter than 2 bytes.
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drSeccion["IdSeccion"]), 2, oLog)), // Buffer origen
                                     0, // inicio del buffer origen
                                     regZ1, // Buffer destino
                                     6 + (iItems - 1) * 22, // Inicio del buffer destino 6 bytes de header y luego 22 bytes de campos cada dato 
                                     2); // Tamaño máximo del buffer origen

                    // TransformarTextos2 must return at least 20 bytes or BlockCopy throws, and
                    // anything past 20 bytes is not copied. This method has no Operacion check, so
                    // every row is sent with its name.
                    Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drSeccion["NombreSeccion"]), 20, true, true, oConexion, oLog), // Buffer origen
                                     0, // inicio del buffer origen
                                     regZ1, // Buffer destino
                                     8 + (iItems - 1) * 22, // Inicio del buffer destino
                                     20); // Tamaño máximo del buffer origen
                    // After the fifth slot the record is added, and the counter returns to 1 so
                    // that the next valid row allocates a new buffer.
                    if (iItems == 5)
                    {
                        iItems = 1; // Volvemos a empezar
                        lstZ1.Add(FuncionesComunes.RellenarCadenaConBlancos(regZ1, 130, oLog)); // Añadimos el registro a la lista
                    }
                    else
                    {
                        iItems++;
                    }
                }
                else
                {
                    oLog.GuardaLog("Error al generar registro Z1 con IdSeccion=" + Convert.ToString(drSeccion["IdSeccion"]));
                }
            }

            // A partly filled last record is added too, and its unused slots are still zero bytes
            // when passed to RellenarCadenaConBlancos. Seven sections give two records, one full
            // and one with two slots, while an empty table gives an empty list.
            if (iItems > 1)
            {
                lstZ1.Add(FuncionesComunes.RellenarCadenaConBlancos(regZ1, 130, oLog));
            }
            return lstZ1;
        }

        /// <summary>
        /// Works like GenerarZ1 but adds a two-digit logo after the name. A section whose Operacion
        /// is 'B' sends 20 spaces followed by "00".
        /// </summary>
        static public string GenerarZ9(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drSeccion, IDbConnection oConexion, LogApp oLog)
        {
            StringBuilder sbRegistro = new StringBuilder();
            sbRegistro.Append(sDirLogica + "Z9" + sGrupo);

            // Realizamos la conversión de datos
            sbRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drSeccion["IdSeccion"]), 2, oLog));
            if (Convert.ToString(drSeccion["Operacion"]) != "B")
            {
                sbRegistro.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drSeccion["NombreSeccion"]), 20, true, true, oConexion, oLog));
                int iLogo = 0;
                int.TryParse(Convert.ToString(drSeccion["IdLogo"]), out iLogo);
                // Logos of more than two digits are replaced by 0 before formatting: 45 is kept
                // and 123 becomes 0.
                if (Convert.ToString(iLogo).Length > 2)
                { 
                    iLogo = 0; 
                }
                sbRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(iLogo, 2, oLog));
            }
            else
            {
                sbRegistro.Append(new string((Char)0x20, 20) + new string((Char)0x30, 2));
            }

            return FuncionesComunes.RellenarCadenaConBlancos(sbRegistro.ToString(), 130, oLog);
        }

        /// <summary>
        /// Packs five sections into each 130-byte record after the "00Z900" header, using 24-byte
        /// slots of two-digit id, 20-byte name and two-digit logo. Deletion is read from
        /// OperacionReal, not Operacion.
        /// </summary>
        static public List<byte[]> GenerarZ9_EnBytes(Balanza.TIPO_BALANZA oTipoBalanza, Balanza.TIPO_DISPLAY oTipoDisplay, DataTable dtSeccion, IDbConnection oConexion, LogApp oLog)
        {
            List<byte[]> lstZ9 = new List<byte[]>();
            byte[] regZ9 = new byte[130];
            Int32 iItems = 1;
            Int32 iLogo;

            foreach (DataRow drSeccion in dtSeccion.Rows)
            {
                if (Convert.ToString(drSeccion["IdSeccion"]).Length <= 2)
                {
                    // Inicializa el regristro
                    if (iItems == 1)
                    {
                        regZ9 = new byte[130];
                        regZ9[(0 + 0)] = 0x30;
                        regZ9[(0 + 1)] = 0x30;
                        regZ9[(0 + 2)] = 0x5a;//Z
                        regZ9[(0 + 3)] = 0x39;//9
                        regZ9[(0 + 4)] = 0x30;// Posicion e Grupo
                        regZ9[(0 + 5)] = 0x30;// Posicion E Grupo
                    }

                    // Slot n starts at 6 + (n-1)*24. Slot 5 therefore holds its id at bytes 102 to
                    // 103, its name at 104 to 123 and its logo at 124 to 125, and bytes 126 to 129
                    // are never written.
                    Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drSeccion["IdSeccion"]), 2, oLog)), // Buffer origen
                                     0, // inicio del buffer origen
                                     regZ9, // Buffer destino
                                     (6 + (iItems - 1) * 24), // Inicio del buffer destino 6 bytes de header y luego 24 bytes de campos cada dato 
                                     2); // Tamaño máximo del buffer origen
                    if (Convert.ToString(drSeccion["OperacionReal"]) != "B")
                    {
                        Buffer.BlockCopy(TransformarTextos2(oTipoBalanza, Convert.ToString(drSeccion["NombreSeccion"]), 20, true, true, oConexion, oLog), // Buffer origen
                                         0, // inicio del buffer origen
                                         regZ9, // Buffer destino
                                         (8 + (iItems - 1) * 24), // Inicio del buffer destino
                                         20); // Tamaño máximo del buffer origen
                        // An IdLogo that does not parse leaves iLogo at 0, which is still passed
                        // to ObtenerNumeroLogo together with the scale type, the display type and
                        // false.
                        int.TryParse(Convert.ToString(drSeccion["IdLogo"]), out iLogo);
                        int iLogo2 = ObtenerNumeroLogo(iLogo, oTipoBalanza, oTipoDisplay, oConexion, false);
                        // The number returned by ObtenerNumeroLogo is replaced by 0 when it has
                        // more than two digits, so the field always gets exactly two.
                        if (Convert.ToString(iLogo2).Length > 2)
                        {
                            iLogo2 = 0;
                        }

                        Buffer.BlockCopy(Encoding.UTF8.GetBytes(FuncionesComunes.ConvertirEnteroEnCadena(iLogo2, 2, oLog)), // Buffer origen
                            0, // inicio del buffer origen
                            regZ9, // Buffer destino
                            (28 + (iItems - 1) * 24), // Inicio del buffer destino 
                            2); // Tamaño máximo del buffer origen
                    }
                    else
                    {
                        // A deleted section blanks its name with 20 spaces (ASCII 32) and writes
                        // '0','0' as its logo, matching what GenerarZ9 sends for a deletion.
                        Buffer.BlockCopy(new byte[]{32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,32,32}, // Buffer origen
                                         0, // inicio del buffer origen
                                         regZ9, // Buffer destino
                                         (8 + (iItems - 1) * 24), // Inicio del buffer destino
                                         20); // Tamaño máximo del buffer origen
                        regZ9[28 + (iItems - 1) * 24] = 0x30;
                        regZ9[29 + (iItems - 1) * 24] = 0x30;
                    }

                    // Five filled slots close the record, as in GenerarZ1_EnBytes.
                    if (iItems == 5)
                    {
                        iItems = 1; // Volvemos a empezar
                        lstZ9.Add(FuncionesComunes.RellenarCadenaConBlancos(regZ9, 130, oLog)); // Añadimos el registro a la lista
                    }
                    else
                    {
                        iItems++;
                    }
                }
                else
                {
                    oLog.GuardaLog("Error al generar registro Z9 con IdSeccion=" + Convert.ToString(drSeccion["IdSeccion"]));
                }
            }

            // The last partial record is added, so six sections give two records. An empty table
            // leaves iItems at 1 and returns an empty list.
            if (iItems > 1)
            {
                regZ9 = FuncionesComunes.RellenarCadenaConBlancos(regZ9, 130, oLog);
                lstZ9.Add(regZ9);
            }
            return lstZ9;
        }

        /// <summary>
        /// Text section record with a three-digit logo field. A section whose Operacion is 'B'
        /// sends 20 spaces followed by "000".
        /// </summary>
        static public string GenerarZS(Balanza.TIPO_BALANZA oTipoBalanza, string sDirLogica, string sGrupo, DataRow drSeccion, IDbConnection oConexion, LogApp oLog)
        {
            //<nnnngZScc 5SCCCCC0 00LLLLLCALLDLLLLLLAEE
            //Cod. 4 posiciones SO“ZS”. Posición 0x4 - 0x5 Dependiente de Xn caveceras, posición Posición 0x6 - 0x7 Posición sección; 00: La sección de la posición 20 dxx está en el XnCaveceras[ 0 ].
            StringBuilder sbRegistro = new StringBuilder();
            sbRegistro.Append(sDirLogica + "ZS" + sGrupo);

            // Realizamos la conversión de datos
            sbRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(Convert.ToInt32(drSeccion["IdSeccion"]), 2, oLog));
            if (Convert.ToString(drSeccion["Operacion"]) != "B")
            {
                sbRegistro.Append(TransformarTextos(oTipoBalanza, Convert.ToString(drSeccion["NombreSeccion"]), 20, true, true, oConexion, oLog));
                int iLogo = 0;
                int.TryParse(Convert.ToString(drSeccion["IdLogo"]), out iLogo);
                // Only SERIE_L limits the logo to two digits. A logo of 123 is sent as is for
                // SERIE_H and D900 but becomes 0 for SERIE_L, while 45 is kept for every type.
                if (Convert.ToString(iLogo).Length > 2 && oTipoBalanza == Balanza.TIPO_BALANZA.SERIE_L)
                {
                    iLogo = 0;
                }
                sbRegistro.Append(FuncionesComunes.ConvertirEnteroEnCadena(iLogo, 3, oLog));
            }
            else
            {
                sbRegistro.Append(new string((Char)0x20, 20) + new string((Char)0x30, 3));
            }

            return FuncionesComunes.RellenarCadenaConBlancos(sbRegistro.ToString(), 130, oLog);
        }
    }
}
