/*
 * Builds the capacity limits for one scale model from the sys_balanzas table and keeps them per
 * model in a process-wide table. Obtener starts from a LimitacionesBalanza whose nested objects
 * already hold built-in defaults. It checks that the table exists, then either returns the cached
 * instance or reads the first matching row and copies each column into the matching nested
 * property. Only a found row is cached. A missing table or a missing row returns a fresh default
 * object on every call, so the query repeats until a row appears.
 */
using System;
using System.Data;

namespace ComunicacionesBalPC.ComunicacionesL
{
    class LimitacionesDatos
    {
        /// <summary>
        /// Shared by all callers for the life of the process, keyed by Balanza.TIPO_BALANZA and
        /// holding LimitacionesBalanza objects. Entries are only ever added, never replaced or
        /// removed, so a later change to a row in sys_balanzas is not picked up by a model that is
        /// already cached.
        /// </summary>
        private static System.Collections.Hashtable oHashLimitaciones = new System.Collections.Hashtable();

        /// <summary>
        /// Returns the limits for the given model. Once a model is cached, the same instance goes
        /// to every caller, so a change one caller makes to it is seen by all later calls.
        /// </summary>
        internal static LimitacionesBalanza Obtener(Balanza.TIPO_BALANZA oTipoBalanza, IDbConnection oConexion, FuncionesCom.LogApp oLog)
        {
            LimitacionesBalanza oLimitacionesBalanza = new LimitacionesBalanza();
            oLimitacionesBalanza.TipoBalanza = oTipoBalanza;
            // When this check is false, the default-filled object is returned with only
            // TipoBalanza set, and nothing is cached.
            if (FuncionesCom.DatosComunes.Existe_sys_balanzas(oConexion) == true)
            {
                if (oHashLimitaciones[oTipoBalanza] == null)
                {
                    // The enum's integer value is the row key, so a model with value 3 queries
                    // WHERE IdModeloBalanza=3. Only Tables[0] of the result is used.
                    DataTable oDataTable = FuncionesCom.AccesoDatosGenerico.EjecutaQuery(oConexion, "SELECT * FROM sys_balanzas " +
                                                                      "WHERE IdModeloBalanza=" + ((int)oTipoBalanza).ToString()).Tables[0];
                    // With no row the defaults stay and nothing is cached, so the same query runs
                    // again on the next call for this model.
                    if (oDataTable.Rows.Count > 0)
                    {
                        int iValor;
                        // Each column is read as text and then parsed. When parsing fails,
                        // TryParse sets the out value to 0, so a column that does not hold an
                        // integer replaces the built-in default with 0 instead of keeping it. Only
                        // the first row is ever read.
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["ArticulosTotal"]), out iValor);
                        oLimitacionesBalanza.Articulos.CantidadTotal = iValor;

                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["VendedoresTotal"]), out iValor);
                        oLimitacionesBalanza.Vendedores.CantidadTotal = iValor;

                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["SeccionesTotal"]), out iValor);
                        oLimitacionesBalanza.Secciones.CantidadTotal = iValor;

                        // iValor, iValor1 and iValor2 are reused for every group. TryParse always
                        // assigns its out argument, so no value carries over from one group to the
                        // next.
                        int iValor1, iValor2;
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["IVASTotal"]), out iValor);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["IVASPrimero"]), out iValor1);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["IVASUltimo"]), out iValor2);
                        oLimitacionesBalanza.IVAS.CantidadTotal = iValor;
                        oLimitacionesBalanza.IVAS.Primero = iValor1;
                        oLimitacionesBalanza.IVAS.Ultimo = iValor2;

                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["TarasTotal"]), out iValor);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["TarasPrimero"]), out iValor1);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["TarasUltimo"]), out iValor2);
                        oLimitacionesBalanza.Taras.CantidadTotal = iValor;
                        oLimitacionesBalanza.Taras.Primero = iValor1;
                        oLimitacionesBalanza.Taras.Ultimo = iValor2;

                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["DivisasTotal"]), out iValor);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["DivisasPrimero"]), out iValor1);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["DivisasUltimo"]), out iValor2);
                        oLimitacionesBalanza.Divisas.CantidadTotal = iValor;
                        oLimitacionesBalanza.Divisas.Primero = iValor1;
                        oLimitacionesBalanza.Divisas.Ultimo = iValor2;

                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["CodigosBarraTotal"]), out iValor);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["CodigosBarraPrimero"]), out iValor1);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["CodigosBarraUltimo"]), out iValor2);
                        oLimitacionesBalanza.CodigosBarra.CantidadTotal = iValor;
                        oLimitacionesBalanza.CodigosBarra.Primero = iValor1;
                        oLimitacionesBalanza.CodigosBarra.Ultimo = iValor2;

                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["LogosTotal"]), out iValor);
                        // Logos has three first/last ranges (section, printing, start) but only
                        // one total, which is read from LogosTotal.
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["LogosPrimeroSeccion"]), out iValor1);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["LogosUltimoSeccion"]), out iValor2);
                        oLimitacionesBalanza.Logos.CantidadTotal = iValor;
                        oLimitacionesBalanza.Logos.PrimeroSeccion = iValor1;
                        oLimitacionesBalanza.Logos.UltimoSeccion = iValor2;

                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["LogosPrimeroImpresion"]), out iValor1);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["LogosUltimoImpresion"]), out iValor2);
                        oLimitacionesBalanza.Logos.PrimeroImpresion = iValor1;
                        oLimitacionesBalanza.Logos.UltimoImpresion = iValor2;

                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["LogosPrimeroInicio"]), out iValor1);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["LogosUltimoInicio"]), out iValor2);
                        oLimitacionesBalanza.Logos.PrimeroInicio = iValor1;
                        oLimitacionesBalanza.Logos.UltimoInicio = iValor2;

                        int iValor3;
                        // Column names differ from property names here: ClasesTotal feeds
                        // CantidadClases, while TextosClase and RespuestasAnimal feed the
                        // per-class text count and the per-animal answer count.
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["ClasesTotal"]), out iValor);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["ClasesPrimero"]), out iValor1);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["ClasesUltimo"]), out iValor2);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["TextosClase"]), out iValor3);
                        int iValor4;
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["RespuestasAnimal"]), out iValor4);
                        oLimitacionesBalanza.Trazabilidad.CantidadClases = iValor;
                        oLimitacionesBalanza.Trazabilidad.ClasePrimera = iValor1;
                        oLimitacionesBalanza.Trazabilidad.ClaseUltima = iValor2;
                        oLimitacionesBalanza.Trazabilidad.CantidadTextosClase = iValor3;
                        oLimitacionesBalanza.Trazabilidad.CantidadRespuestasAnimal = iValor4;

                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["AnimalesTotal"]), out iValor);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["AnimalesPrimero"]), out iValor1);
                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["AnimalesUltimo"]), out iValor2);
                        oLimitacionesBalanza.Trazabilidad.AnimalesTotal = iValor;
                        oLimitacionesBalanza.Trazabilidad.AnimalesPrimero = iValor1;
                        oLimitacionesBalanza.Trazabilidad.AnimalesUltimo = iValor2;

                        int.TryParse(Convert.ToString(oDataTable.Rows[0]["TextosTotal"]), out iValor);
                        oLimitacionesBalanza.Textos.CantidadTotal = iValor;

                        // The entry is cached only after every field is filled, so a cached entry
                        // is always complete. LogosColor is not read from the table and keeps its
                        // default.
                        oHashLimitaciones.Add(oTipoBalanza, oLimitacionesBalanza);
                    }
                }
                else
                {
                    oLimitacionesBalanza = (LimitacionesBalanza)oHashLimitaciones[oTipoBalanza];
                }
            }
            return oLimitacionesBalanza;
        }
    }
}
