/*
 * Turns one sale line from a weighing scale into weight, price, VAT and discount figures, and then
 * into SQL text. A line comes either from a fixed-width record or from a DataRow. For a record,
 * the constructor picks a parser by the type code at characters 2-3. Each parser reads weight, VAT
 * rate and discount first, and only then assigns PrecioConIVASinDtoL and Importe, whose setters
 * derive every amount and call AplicarDescuentoTotal. ObtenerOtrosDatos adds catalogue names and
 * writes section data back onto the shared Ticket. GenerarSQLLinea and GenerarSQLLotes append the
 * results to StringBuilders owned by the caller.
 */
using System;
using System.Data;
using System.Text;
using System.Configuration;
using System.IO;
using FuncionesCom;
using Microsoft.Win32;

namespace ComunicacionesBalPC.ComunicacionesL
{
    /// <summary>
    /// One instance holds one sale line. All parsing, arithmetic and catalogue lookups run inside
    /// the constructor, so afterwards only the getters and the two SQL builders are used. Many
    /// fields use -1 or int.MinValue to mean "not set", and those values decide whether the
    /// generated SQL gets NULL or 0.
    /// </summary>
    public class LineaTicket
    {
        /// <summary>
        /// Open connection shared with the caller. Every catalogue query, every store-decimals
        /// lookup and the server timestamp go through it, so it must stay open for as long as the
        /// object is used.
        /// </summary>
        private System.Data.IDbConnection oConexion;
        /// <summary>
        /// Added to the read positions when the record carries a second line after the first. It
        /// stays 0 for the first line and for the HT and HA formats, which read fixed positions.
        /// </summary>
        private int iAumentoPosicion;
        private LogApp log;
        /// <summary>
        /// Ticket header this line belongs to. It supplies company, store, scale, ticket id, sale
        /// type, weight decimals and ticket discount, and it receives the section and barcode
        /// values set in ObtenerOtrosDatos.
        /// </summary>
        private Ticket oTicket;
        /// <summary>
        /// Raw fixed-width record; it stays null for lines built from a DataRow, and that path
        /// never reads it.
        /// </summary>
        private string sRegistro;
        /// <summary>
        /// Set only by TratarTipoOperacion. When true, the Importe setter stores the amount negated
        /// and the LY, HV, HA and HT parsers negate the weight, so both carry the same sign.
        /// </summary>
        private bool bEsDevolucion;
        /// <summary>
        /// Once true, AplicarDescuentoTotal does nothing. The ticket discount is therefore applied
        /// to a line at most once, even though both the Importe setter and outside callers can
        /// invoke it.
        /// </summary>
        private bool bDtoTotalAplicado;

        private int iIdLineaTicket;
        private int iIdEmpresa;
        private int iIdTienda;
        private int iIdBalanzaMaestra;
        /// <summary>
        /// No member of this class assigns it, so each INSERT row built here carries -1 in
        /// IdBalanzaEsclava.
        /// </summary>
        private int iIdBalanzaEsclava = -1;
        private Balanza.TIPO_BALANZA iTipoBalanza;
        private long iIdTicket;
        /// <summary>
        /// Every parser and CrearLinea overwrite it with oTicket.TipoVenta. The initial 2 remains
        /// only when no parser runs, for example when the record type code matches no branch.
        /// </summary>
        private int iTipoVenta = 2;
        private int iEstadoLinea;
        /// <summary>
        /// int.MinValue marks "never read". int.TryParse writes 0 on failure, so a non-numeric
        /// field leaves 0, not int.MinValue. ObtenerOtrosDatos queries the article only when this
        /// is above 0.
        /// </summary>
        private int iIdArticulo = int.MinValue;
        private string sDescripcion = string.Empty;
        private string sDescripcion1 = string.Empty;
        /// <summary>
        /// Holds a BAL_LINEA.COMPORTAMIENTO value, set by TratarTipoOperacion or fixed to PESABLE
        /// for LA records. It selects the weight decimals, the x1000 factor in Importe and the
        /// split of the per-thousand weights.
        /// </summary>
        private int iComportamiento;
        /// <summary>
        /// Equals iComportamiento, or iComportamiento + 10 to mark a return, or an estimated sale
        /// in LA records. It is written to SQL only when DFS is false.
        /// </summary>
        private int iComportamientoDevolucion;
        private int iTara;
        /// <summary>
        /// Decimal fields start at -1 as a "not computed" marker. GenerarSQLLinea writes NULL for
        /// any of the three per-thousand weights still at -1.
        /// </summary>
        private decimal dPeso = -1;
        /// <summary>
        /// Per-thousand weight and its split between weighed and unit lines, all filled by
        /// CalcularPesoUnitarioEntreMil from dPeso.
        /// </summary>
        private decimal dPesoUnitarioEntreMil = -1;
        private decimal dPesoUnitarioEntreMilParaPesados = -1;
        private decimal dPesoUnitarioEntreMilParaUnitarios = -1;
        private decimal dPesoRegalado = -1;
        /// <summary>
        /// Selling price after the line discount. The PrecioConIVASinDtoL setter derives and rounds
        /// it; CrearLinea reads it from the Precio column instead.
        /// </summary>
        private decimal dPrecio = -1;
        private decimal dPrecioSinIVA;
        /// <summary>
        /// Price with VAT before the line discount. The Importe setter multiplies it by the weight
        /// to get the undiscounted amount, so it must already hold the line's price when Importe is
        /// assigned.
        /// </summary>
        private decimal dPrecioConIVASinDtoL = -1;
        private int iIdIVA = int.MinValue;
        /// <summary>
        /// VAT rate as a percentage, for example 21 for 21%. Gross amounts are split with the share
        /// p / (100 + p) or by dividing by 1 + p/100.
        /// </summary>
        private decimal dPorcentajeIVA = (decimal)0.0;
        /// <summary>
        /// Line discount as a fraction, applied as (1 - dDescuento): 0.10 on a price of 5.00 gives
        /// 4.50. A value above 0 decides whether the undiscounted price and the discount columns
        /// are written or left NULL.
        /// </summary>
        private decimal dDescuento = -1;
        /// <summary>
        /// Compared with BAL_TICKET.DESCUENTOTOTALENLINEA.SI in AplicarDescuentoTotal. HV, HA and
        /// HT records set it before Importe is assigned.
        /// </summary>
        private int iDescuentoTotalEnLinea;

        /// <summary>
        /// Final gross line amount, with VAT and after the line discount; it is negative for
        /// returns. The other amount fields below are derived from it and dPorcentajeIVA.
        /// </summary>
        private decimal dImporte = -1;
        private decimal dImporteSinIVASinDtoL = -1;
        private decimal dImporteConIVASinDtoL = -1;
        private decimal dImporteSinIVAConDtoL = -1;
        private decimal dImporteDelIVAConDtoL = -1;
        /// <summary>
        /// Figures after the ticket-wide discount. AplicarDescuentoTotal fills them, or CrearLinea
        /// for lines built from a DataRow.
        /// </summary>
        private decimal dImporteSinIVAConDtoLConDtoTotal = -1;
        private decimal dImporteDelIVAConDtoLConDtoTotal = -1;
        private decimal dImporteDelDtoTotalLinea = -1;
        private decimal dImporteDelDtoTotalLineaSinIVA = -1;
        /// <summary>
        /// 0 when dImporte is zero or positive, 1 when it is negative. Written, together with the
        /// absolute amount and weight, only when DFS is true.
        /// </summary>
        private int iSignoLinea;
        private decimal dImporteAbsoluto = -1;
        private decimal dPesoAbsoluto = -1;

        /// <summary>
        /// Gross amount lost to the line discount: the undiscounted gross minus the sum of the
        /// discounted net and its VAT.
        /// </summary>
        private decimal dImporteDelDescuento = -1;
        private decimal dImporteConDtoTotal = -1;

        /// <summary>
        /// Catalogue values filled by ObtenerOtrosDatos. An int.MinValue id or an empty name means
        /// the lookup found nothing, and GenerarSQLLinea then writes 0 and NULL.
        /// </summary>
        private int iCodInterno = int.MinValue;
        private int iIdClase = int.MinValue;
        private string sNombreClase = string.Empty;
        private int iIdElemAsociado = int.MinValue;
        private string sNombreElemAsociado = string.Empty;
        /// <summary>
        /// Fourteen characters taken straight from HA records; written only when DFS is true.
        /// </summary>
        private string sLoteAnimal = string.Empty;
        private int iIdFamilia = int.MinValue;
        private string sNombreFamilia = string.Empty;
        private int iIdSeccion = int.MinValue;
        private string sNombreSeccion = string.Empty;
        private int iIdSubFamilia = int.MinValue;
        private string sNombreSubFamilia = string.Empty;
        private int iIdDepartamento = int.MinValue;
        private string sNombreDepartamento = string.Empty;
        /// <summary>
        /// Static, so one value applies to every instance. When true, unit-sale quantities in LY,
        /// HV, HA and HT records are read with zero decimals. CargarParametroUnidadesPor1000 sets
        /// it.
        /// </summary>
        private static bool unidadesPor1000 = true;
        private string sEanScannerArticulo = string.Empty;
        private string sTexto2 = string.Empty;
        /// <summary>
        /// Filled from the article's PrecioEstandar. In DFS mode GenerarSQLLinea subtracts it from
        /// dPrecio to get the margin.
        /// </summary>
        private decimal dPrecioCosto;
        private int iIdPack;
        /// <summary>
        /// Read only from HT records. Values below 0 are written as NULL.
        /// </summary>
        private int iIdEtiqueta = int.MinValue;
        
        /// <summary>
        /// Write-only. Assigning the gross amount read from the record derives every other amount
        /// from it. It reads dPeso, dPrecioConIVASinDtoL, dPorcentajeIVA, dDescuento and
        /// iDescuentoTotalEnLinea as they stand at that moment. Each step is rounded AwayFromZero,
        /// to the store's decimals when a store id is set, otherwise to
        /// DatosComunes.NumeroDecimalesImporte.
        /// </summary>
        private decimal Importe
        {
             set
            {
                //ESTO ES PARA LAS DEVOLUCIONES** Primero se asigna el importe, tal y como viene en la trama, siempre en positivo
                // además, en el caso de las devoluciones, el peso se pasa en negativo, asi q el importe tb debe tener el mismo signo**
                if (bEsDevolucion == true)
                {
                    dImporte = -1 * value;//lo hago negativo
                }
                else
                {
                    dImporte = value;
                }

                // Both branches run the same formulas; they differ only in where the number of
                // decimals comes from.
                if (iIdTienda > 0)
                {
                    if (iComportamiento == (int)BAL_LINEA.COMPORTAMIENTO.VENTA_UNIDAD)
                    {
                        // Unit sales also multiply by 1000: a weight of 0.002 at a price of 1.50
                        // gives 0.002 * 1000 * 1.50 = 3.00. A weighed line on the other branch
                        // gives 0.750 * 12.00 = 9.00.
                        dImporteConIVASinDtoL = (decimal)dPeso * 1000 * dPrecioConIVASinDtoL;//OJO, mirar si hay que pasar el peso a enteros para multiplicar por los 1000...
                    }
                    else
                    {
                        dImporteConIVASinDtoL = (decimal)dPeso * dPrecioConIVASinDtoL;
                    }
                    dImporteConIVASinDtoL = Math.Round(dImporteConIVASinDtoL, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);

                    // Removes the VAT share p / (100 + p) from the undiscounted gross: 12.10 at
                    // 21% loses 12.10 * 21 / 121 = 2.10, leaving 10.00.
                    dImporteSinIVASinDtoL = dImporteConIVASinDtoL - ((dImporteConIVASinDtoL * dPorcentajeIVA) / (100 + dPorcentajeIVA));
                    dImporteSinIVASinDtoL = Math.Round(dImporteSinIVASinDtoL, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);

                    // The VAT inside the actual, discounted amount is found the same way, and the
                    // net is what remains. Net plus VAT therefore adds back to dImporte up to
                    // rounding.
                    dImporteDelIVAConDtoL = (dImporte * dPorcentajeIVA) / (100 + dPorcentajeIVA);
                    dImporteDelIVAConDtoL = Math.Round(dImporteDelIVAConDtoL, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);

                    dImporteSinIVAConDtoL = dImporte - dImporteDelIVAConDtoL;
                    dImporteSinIVAConDtoL = Math.Round(dImporteSinIVAConDtoL, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);

                    // Discount in gross terms: an undiscounted 10.00 against an actual 9.00 (1.56
                    // VAT plus 7.44 net) gives 1.00.
                    dImporteDelDescuento = dImporteConIVASinDtoL - (dImporteSinIVAConDtoL + dImporteDelIVAConDtoL);
                    dImporteDelDescuento = Math.Round(dImporteDelDescuento, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (iComportamiento == (int)BAL_LINEA.COMPORTAMIENTO.VENTA_UNIDAD)
                    {
                        dImporteConIVASinDtoL = (decimal)dPeso * 1000 * dPrecioConIVASinDtoL;//OJO, mirar si hay que pasar el peso a enteros para multiplicar por los 1000...
                    }
                    else
                    {
                        dImporteConIVASinDtoL = (decimal)dPeso * dPrecioConIVASinDtoL;
                    }
                    dImporteConIVASinDtoL = Math.Round(dImporteConIVASinDtoL, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);

                    dImporteSinIVASinDtoL = dImporteConIVASinDtoL - ((dImporteConIVASinDtoL * dPorcentajeIVA) / (100 + dPorcentajeIVA));
                    dImporteSinIVASinDtoL = Math.Round(dImporteSinIVASinDtoL, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);

                    dImporteDelIVAConDtoL = (dImporte * dPorcentajeIVA) / (100 + dPorcentajeIVA);
                    dImporteDelIVAConDtoL = Math.Round(dImporteDelIVAConDtoL, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);

                    dImporteSinIVAConDtoL = dImporte - dImporteDelIVAConDtoL;
                    dImporteSinIVAConDtoL = Math.Round(dImporteSinIVAConDtoL, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);

                    dImporteDelDescuento = dImporteConIVASinDtoL - (dImporteSinIVAConDtoL + dImporteDelIVAConDtoL);
                    dImporteDelDescuento = Math.Round(dImporteDelDescuento, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                }

                // Must run after dImporte and its VAT split are set, because the ticket discount
                // is taken from dImporte. Because of the bDtoTotalAplicado guard, a second
                // assignment of Importe leaves the ticket-discount figures as they were.
                AplicarDescuentoTotal();

                // Sign and absolute values are recomputed on every assignment, after any negation
                // for returns.
                if (dImporte >= 0)
                {
                    iSignoLinea = 0;
                }
                else
                {
                    iSignoLinea = 1;
                }

                dImporteAbsoluto = Math.Abs(dImporte);

                dPesoAbsoluto = Math.Abs(dPeso);
            }
        }

        /// <summary>
        /// Read-only views of the computed amounts. Each holds -1 until its step has run, for
        /// example the figures after the ticket discount when no ticket discount applied.
        /// </summary>
        public decimal ImporteSinIVAConDtoL { get { return dImporteSinIVAConDtoL; } }

        public decimal ImporteSinIVAConDtoLConDtoTotal { get { return dImporteSinIVAConDtoLConDtoTotal; } }

        public decimal ImporteDelIVAConDtoLConDtoTotal { get { return dImporteDelIVAConDtoLConDtoTotal; } }

        public decimal ImporteDtoTotalLinea { get { return dImporteDelDtoTotalLinea; } }

        public decimal ImporteDtoTotalLineaSinIVA { get { return dImporteDelDtoTotalLineaSinIVA; } }

        public decimal ImporteLineaConDtoTotal { get { return dImporteConDtoTotal; } }

        /// <summary>
        /// Write-only. It stores the undiscounted price with VAT, rounded to the amount decimals,
        /// then derives dPrecio from it. Assign it after dDescuento is set, because the discount is
        /// read here.
        /// </summary>
        private decimal PrecioConIVASinDtoL
        {
            set
            {
                dPrecioConIVASinDtoL = value;

                if (iIdTienda > 0)
                {
                    dPrecioConIVASinDtoL = Math.Round(dPrecioConIVASinDtoL, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                }
                else
                {
                    dPrecioConIVASinDtoL = Math.Round(dPrecioConIVASinDtoL, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                }

                // With DFS set, dPrecio equals the undiscounted price. Otherwise the discount
                // fraction is applied, so 5.00 with 0.10 gives 4.50.
                if (DatosComunes.DFS)
                {
                    dPrecio = dPrecioConIVASinDtoL;
                }
                else
                {
                    dPrecio = dPrecioConIVASinDtoL * (1 - dDescuento);
                }

                if (iIdTienda > 0)
                {
                    dPrecio = Math.Round(dPrecio, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                }
                else
                {
                    dPrecio = Math.Round(dPrecio, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                }
            }
        }

        public int EstadoLinea { get { return iEstadoLinea; } }

        /// <summary>
        /// Parses one fixed-width record. bLinea2 marks a second line packed into the same record
        /// and shifts the read positions for the LA, LY and HV formats. A type code that matches no
        /// branch leaves only the constructor arguments and the field defaults.
        /// </summary>
        public LineaTicket(bool bLinea2, LogApp log_, Ticket oTicket_, string sRegistro_, int iIdLinea_, System.Data.IDbConnection oConexion_, Balanza.TIPO_BALANZA tipobalanza_)
        {
            log = log_;
            oTicket = oTicket_;
            sRegistro = sRegistro_;
            iIdLineaTicket = iIdLinea_;
            oConexion = oConexion_;
            iTipoBalanza = tipobalanza_;

            // Characters 2-3 hold the type code that chooses the parser. A record shorter than
            // four characters makes Substring throw here.
            if (sRegistro.Substring(2, 2) == REGISTRO.LINEATICKET_VENTALINEAL_SS)
            {
                if (bLinea2 == true)
                {
                    iAumentoPosicion = (iIdLinea_ - 1) * 21;//OJO!!!, solo funciona si la tecla es la misma en ambos TAGs
                }
                AsignarValoresLineaLA();
            }
            else if (sRegistro.Substring(2, 2) == REGISTRO.LINEATICKET_VENTALINEALY_SS)
            {
                if (bLinea2 == true)
                {
                    // LY and HV use a fixed shift of 38 and 39 characters for the second line,
                    // whatever its id.
                    iAumentoPosicion = 38;
                }
                AsignarValoresLineaLY();
            }
            else if (sRegistro.Substring(2, 2) == REGISTRO.LINEATICKET_VENTALINEALYTALLAS_SS)
            {
                if (bLinea2 == true)
                {
                    iAumentoPosicion = 39;
                }
                AsignarValoresLineaHV();
            }
            else if (sRegistro.Substring(2, 2) == REGISTRO.LINEATICKET_VENTALINEALTEMPERATURA_SS)
            {
                // HT and HA are read at fixed positions; bLinea2 has no effect on them.
                AsignarValoresLineaHT();
            }
            else if (sRegistro.Substring(2, 2) == REGISTRO.LINEATICKET_VENTALINEALYLOTES_SS)
            {
                AsignarValoresLineaHA();
            }
        }

        /// <summary>
        /// Builds a line from a stored row instead of a record. Log, record and scale type keep
        /// their defaults, and no record parser or CalcularPesoUnitarioEntreMil runs on this path.
        /// </summary>
        public LineaTicket(System.Data.DataRow drLinea, Ticket oTicket_, System.Data.IDbConnection oConexion_)
        {
            oTicket = oTicket_;
            oConexion = oConexion_;
            CrearLinea(drLinea);
        }

        /// <summary>
        /// Splits the ticket-level discount out of dImporte. The first branch handles lines flagged
        /// as carrying the ticket discount in-line and having a non-zero line discount. The second
        /// applies oTicket.PorcDescuento when the header has one; -1 means none. Either branch runs
        /// at most once per object.
        /// </summary>
        public void AplicarDescuentoTotal()
        {
            //Primero miroa si está aplicado el descuento total a la linea, en ese caso lo calculo aunque se haya aplicado un descuento en la linea
            if (iDescuentoTotalEnLinea == (int)BAL_TICKET.DESCUENTOTOTALENLINEA.SI && dDescuento != 0)
            {
                if (bDtoTotalAplicado == false)
                {
                    bDtoTotalAplicado = true;

                    // This branch sets the ticket-discount amount to zero, so ImporteConDtoTotal
                    // equals dImporte and only the VAT split is recomputed.
                    dImporteDelDtoTotalLinea = 0;
                    if (iIdTienda > 0)
                    {
                        dImporteDelDtoTotalLinea = Math.Round(dImporteDelDtoTotalLinea, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                        // Net of VAT is found by dividing by 1 + p/100: 2.00 at 21% gives 2.00 /
                        // 1.21 = 1.6529, rounded to 1.65.
                        dImporteDelDtoTotalLineaSinIVA = dImporteDelDtoTotalLinea / (1 + (dPorcentajeIVA / 100));
                        dImporteDelDtoTotalLineaSinIVA = Math.Round(dImporteDelDtoTotalLineaSinIVA, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                        dImporteConDtoTotal = dImporte - dImporteDelDtoTotalLinea;
                        dImporteConDtoTotal = Math.Round(dImporteConDtoTotal, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                        dImporteDelIVAConDtoLConDtoTotal = (dImporteConDtoTotal * dPorcentajeIVA) / (100 + dPorcentajeIVA);
                        dImporteDelIVAConDtoLConDtoTotal = Math.Round(dImporteDelIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                        dImporteSinIVAConDtoLConDtoTotal = dImporteConDtoTotal - dImporteDelIVAConDtoLConDtoTotal;
                        dImporteSinIVAConDtoLConDtoTotal = Math.Round(dImporteSinIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        dImporteDelDtoTotalLinea = Math.Round(dImporteDelDtoTotalLinea, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                        dImporteDelDtoTotalLineaSinIVA = dImporteDelDtoTotalLinea / (1 + (dPorcentajeIVA / 100));
                        dImporteDelDtoTotalLineaSinIVA = Math.Round(dImporteDelDtoTotalLineaSinIVA, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                        dImporteConDtoTotal = dImporte - dImporteDelDtoTotalLinea;
                        dImporteConDtoTotal = Math.Round(dImporteConDtoTotal, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                        dImporteDelIVAConDtoLConDtoTotal = (dImporteConDtoTotal * dPorcentajeIVA) / (100 + dPorcentajeIVA);
                        dImporteDelIVAConDtoLConDtoTotal = Math.Round(dImporteDelIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                        dImporteSinIVAConDtoLConDtoTotal = dImporteConDtoTotal - dImporteDelIVAConDtoLConDtoTotal;
                        dImporteSinIVAConDtoLConDtoTotal = Math.Round(dImporteSinIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                    }
                }
            }
            //Ahora miro si hay un descuento, dtovariable
            else if (oTicket.PorcDescuento != -1 && bDtoTotalAplicado == false)
            {
                bDtoTotalAplicado = true;

                if (iIdTienda > 0)
                {
                    // dImporte 20.00 with PorcDescuento 10 gives a discount of 2.00 and 18.00
                    // after it. VAT at 21% is then 18.00 * 21 / 121 = 3.12, and the net is 14.88.
                    // For returns dImporte is negative, so all these figures come out negative
                    // too.
                    dImporteDelDtoTotalLinea = dImporte * (oTicket.PorcDescuento / 100);
                    dImporteDelDtoTotalLinea = Math.Round(dImporteDelDtoTotalLinea, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                    dImporteDelDtoTotalLineaSinIVA = dImporteDelDtoTotalLinea / (1 + (dPorcentajeIVA / 100));
                    dImporteDelDtoTotalLineaSinIVA = Math.Round(dImporteDelDtoTotalLineaSinIVA, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                    dImporteConDtoTotal = dImporte - dImporteDelDtoTotalLinea;
                    dImporteConDtoTotal = Math.Round(dImporteConDtoTotal, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                    dImporteDelIVAConDtoLConDtoTotal = (dImporteConDtoTotal * dPorcentajeIVA) / (100 + dPorcentajeIVA);
                    dImporteDelIVAConDtoLConDtoTotal = Math.Round(dImporteDelIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                    dImporteSinIVAConDtoLConDtoTotal = dImporteConDtoTotal - dImporteDelIVAConDtoLConDtoTotal;
                    dImporteSinIVAConDtoLConDtoTotal = Math.Round(dImporteSinIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                }
                else
                {
                    dImporteDelDtoTotalLinea = dImporte * (oTicket.PorcDescuento / 100);
                    dImporteDelDtoTotalLinea = Math.Round(dImporteDelDtoTotalLinea, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                    dImporteDelDtoTotalLineaSinIVA = dImporteDelDtoTotalLinea / (1 + (dPorcentajeIVA / 100));
                    dImporteDelDtoTotalLineaSinIVA = Math.Round(dImporteDelDtoTotalLineaSinIVA, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                    dImporteConDtoTotal = dImporte - dImporteDelDtoTotalLinea;
                    dImporteConDtoTotal = Math.Round(dImporteConDtoTotal, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                    dImporteDelIVAConDtoLConDtoTotal = (dImporteConDtoTotal * dPorcentajeIVA) / (100 + dPorcentajeIVA);
                    dImporteDelIVAConDtoLConDtoTotal = Math.Round(dImporteDelIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                    dImporteSinIVAConDtoLConDtoTotal = dImporteConDtoTotal - dImporteDelIVAConDtoLConDtoTotal;
                    dImporteSinIVAConDtoLConDtoTotal = Math.Round(dImporteSinIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                }
            }
        }

        /// <summary>
        /// LA records are always a weighed sale with no line discount. The VAT rate is not in the
        /// record; it is looked up through the article's IdIVA in dat_iva.
        /// </summary>
        private void AsignarValoresLineaLA()//LA
        {
            iComportamiento = (int)BAL_LINEA.COMPORTAMIENTO.PESABLE;

            //Primero obtengo los valores de la bbdd
            iIdEmpresa = oTicket.IdEmpresa;
            iIdTienda = oTicket.IdTienda;
            iIdBalanzaMaestra = oTicket.IdBalanzaMaestra;
            iIdTicket = oTicket.IdTicket;
            iTipoVenta = oTicket.TipoVenta;

            // Six-digit article code. On a parse failure iIdArticulo becomes 0, and
            // ObtenerOtrosDatos then skips the article lookup.
            int.TryParse(sRegistro.Substring(36 + iAumentoPosicion, 6), out iIdArticulo);

            // No row or a NULL IdIVA gives an empty string here, and the rate falls back to 0. A
            // rate that does not parse as a decimal also leaves 0.
            object imp = AccesoDatosGenerico.EjecutaScalar(oConexion, "SELECT IdIVA FROM dat_articulo WHERE IdEmpresa=" + iIdEmpresa + " AND IdArticulo=" + iIdArticulo);
            if (String.IsNullOrEmpty(Convert.ToString(imp)) == false)
            {
                decimal.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexion, "SELECT PorcentajeIVA FROM dat_iva WHERE IdEmpresa=" + iIdEmpresa + " AND IdIVA=" + imp)), out dPorcentajeIVA);
            }
            else
            {
                dPorcentajeIVA = 0;
            }

            //Ahora obtengo los valores de la trama
            if (Convert.ToInt32(sRegistro.Substring(47 + iAumentoPosicion, 1)) != (int)REGISTRO.LINEATICKET_VENTALINEAL_ESTADOLINEA_DESGLOSE)
            {
                // The state character must be a digit, or Convert.ToInt32 throws and construction
                // stops. Only LA ties the +10 offset of iComportamientoDevolucion to the
                // estimated-sale state; the other formats tie it to returns.
                iEstadoLinea = (int)BAL_LINEA.ESTADO.NORMAL;
                iComportamientoDevolucion = iComportamiento;
            }
            else//Se trata de una veta estimada, pongo el tipo de venta como una linea precocinado (estado de linea de venta estimada)
            {
                iEstadoLinea = (int)BAL_LINEA.ESTADO.VENTAESTIMADA;
                iComportamientoDevolucion = iComportamiento + 10;
            }
            // LA never calls TratarTipoOperacion, so bEsDevolucion stays false and neither the
            // weight nor the amount is negated.
            dPeso = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(42 + iAumentoPosicion, 5), oTicket.DecimalesPeso);

            CalcularPesoUnitarioEntreMil();//Doy valor a estas variables a partir del valor de dPeso

            // In this format Importe is assigned before PrecioConIVASinDtoL, so the setter works
            // with the price as it stands at that point.
            if (iIdTienda > 0)
            {
                Importe = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(48 + iAumentoPosicion, 9), DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion));
            }
            else
            {
                Importe = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(48 + iAumentoPosicion, 9), DatosComunes.NumeroDecimalesImporte);
            }

            // Set before the price setter runs, because the setter reads it. With 0 here, the
            // discount columns are written as NULL.
            dDescuento = 0;//en esta trama no hay descuento

            //Calculo el precio
            if (dPeso != 0)
            {
                // The price is backed out of the amount: 9.00 for 0.750 gives 12.00. A zero weight
                // uses the amount itself, which avoids dividing by zero.
                PrecioConIVASinDtoL = (decimal)dImporte / (decimal)dPeso;
            }
            else//Por si acaso
            {
                PrecioConIVASinDtoL = dImporte;
            }

            ObtenerOtrosDatos();
        }

        /// <summary>
        /// In LY records the operation code decides weighed or unit sale and whether the line is a
        /// return. VAT rate, discount, associated element, weight, price and amount all come from
        /// the record.
        /// </summary>
        private void AsignarValoresLineaLY()
        {
            // Must run first, because the iComportamiento and bEsDevolucion values set here steer
            // the behaviour offset, the weight decimals and the sign below.
            TratarTipoOperacion(sRegistro.Substring(73 + iAumentoPosicion, 1));

            //Primero obtengo los valores de la bbdd
            iIdEmpresa = oTicket.IdEmpresa;
            iIdTienda = oTicket.IdTienda;
            iIdBalanzaMaestra = oTicket.IdBalanzaMaestra;
            iIdTicket = oTicket.IdTicket;
            iTipoVenta = oTicket.TipoVenta;

            int.TryParse(sRegistro.Substring(44 + iAumentoPosicion, 6), out iIdArticulo);

            if (bEsDevolucion == true)
            {
                iComportamientoDevolucion = iComportamiento + 10;
            }
            else
            {
                iComportamientoDevolucion = iComportamiento;
            }
            if (Convert.ToInt32(sRegistro.Substring(56 + iAumentoPosicion, 1)) != (int)REGISTRO.LINEATICKET_VENTALINEAL_ESTADOLINEA_DESGLOSE)
            {
                iEstadoLinea = (int)BAL_LINEA.ESTADO.NORMAL;
            }
            else//Se trata de una veta estimada, pongo el tipo de venta como una linea precocinado (estado de linea de venta estimada)
            {
                iEstadoLinea = (int)BAL_LINEA.ESTADO.VENTAESTIMADA;
            }

            // Four characters read with 2 decimals give the VAT rate, and two characters with 2
            // decimals give the discount, which the price setter uses as a fraction.
            dPorcentajeIVA = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(74 + iAumentoPosicion, 4), 2);
            dDescuento = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(78 + iAumentoPosicion, 2), 2);
            if (iAumentoPosicion == 0)
            {
                // The associated element id joins one digit from earlier in the record to two
                // digits at 80, so "1" and "23" give 123. For a second line the single digit sits
                // one position earlier and the pair is shifted.
                int.TryParse(sRegistro.Substring(43, 1) + sRegistro.Substring(80, 2), out iIdElemAsociado);
            }
            else
            {
                int.TryParse(sRegistro.Substring(42, 1) + sRegistro.Substring(80 + iAumentoPosicion, 2), out iIdElemAsociado);
            }
            // Weighed lines, DFS mode or a disabled x1000 setting read the weight with the
            // ticket's weight decimals. Unit sales otherwise use zero decimals.
            if (unidadesPor1000 == false || iComportamiento == (int)BAL_LINEA.COMPORTAMIENTO.PESABLE || DatosComunes.DFS)
            {
                dPeso = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(50 + iAumentoPosicion, 6), oTicket.DecimalesPeso);
            }
            else
            {
                dPeso = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(50 + iAumentoPosicion, 6), (int)DatosComunes.DecimalesPesadoUnitario.DECIMALES_0);
            }
            if (bEsDevolucion == true)
            {
                dPeso = -1 * dPeso;//Como es devolución siempre lo paso en negativo
            }

            CalcularPesoUnitarioEntreMil();//Doy valor a estas variables a partir del valor de dPeso

            // Price before amount: the Importe setter multiplies this price by the weight, and the
            // price setter needs dDescuento, which is already read above.
            if (iIdTienda > 0)
            {
                PrecioConIVASinDtoL = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(66 + iAumentoPosicion, 7), DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion));
                Importe = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(57 + iAumentoPosicion, 9), DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion));
            }
            else
            {
                PrecioConIVASinDtoL = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(66 + iAumentoPosicion, 7), DatosComunes.NumeroDecimalesImporte);
                Importe = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(57 + iAumentoPosicion, 9), DatosComunes.NumeroDecimalesImporte);
            }
            ObtenerOtrosDatos();
        }

        /// <summary>
        /// HV records follow the LY scheme at different offsets. They also carry the in-line ticket
        /// discount flag, read at 119 without the second-line shift.
        /// </summary>
        private void AsignarValoresLineaHV()
        {
            TratarTipoOperacion(sRegistro.Substring(47 + iAumentoPosicion, 1));

            //Primero obtengo los valores de la bbdd
            iIdEmpresa = oTicket.IdEmpresa;
            iIdTienda = oTicket.IdTienda;
            iIdBalanzaMaestra = oTicket.IdBalanzaMaestra;
            iIdTicket = oTicket.IdTicket;
            iTipoVenta = oTicket.TipoVenta;

            int.TryParse(sRegistro.Substring(41 + iAumentoPosicion, 6), out iIdArticulo);

            if (bEsDevolucion == true)
            {
                iComportamientoDevolucion = iComportamiento + 10;
            }
            else
            {
                iComportamientoDevolucion = iComportamiento;
            }
            if (Convert.ToInt32(sRegistro.Substring(48 + iAumentoPosicion, 1)) != (int)REGISTRO.LINEATICKET_VENTALINEAL_ESTADOLINEA_DESGLOSE)
            {
                iEstadoLinea = (int)BAL_LINEA.ESTADO.NORMAL;
            }
            else//Se trata de una veta estimada, pongo el tipo de venta como una linea precocinado (estado de linea de venta estimada)
            {
                iEstadoLinea = (int)BAL_LINEA.ESTADO.VENTAESTIMADA;
            }
           
            // HV keeps the VAT rate at 60 and the discount at 58, the reverse of the LY order.
            dPorcentajeIVA = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(60 + iAumentoPosicion, 4), 2);
            dDescuento = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(58 + iAumentoPosicion, 2), 2);
            // Three-digit associated element id, shifted for a second line.
            int.TryParse(sRegistro.Substring(77 + iAumentoPosicion, 3), out iIdElemAsociado);
            if (unidadesPor1000 == false || iComportamiento == (int)BAL_LINEA.COMPORTAMIENTO.PESABLE || DatosComunes.DFS)
            {
                dPeso = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(64 + iAumentoPosicion, 6), oTicket.DecimalesPeso);
            }
            else
            {
                dPeso = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(64 + iAumentoPosicion, 6), (int)DatosComunes.DecimalesPesadoUnitario.DECIMALES_0);
            }
            if (bEsDevolucion == true)
            {
                dPeso = -1 * dPeso;//Como es devolución siempre lo paso en negativo
            }

            CalcularPesoUnitarioEntreMil();//Doy valor a estas variables a partir del valor de dPeso

            if (iIdTienda > 0)
            {
                PrecioConIVASinDtoL = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(70 + iAumentoPosicion, 7), DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion));
                // The flag is read before Importe because the setter's call to
                // AplicarDescuentoTotal depends on it.
                int.TryParse(sRegistro.Substring(119, 1), out iDescuentoTotalEnLinea);
                Importe = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(49 + iAumentoPosicion, 9), DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion));
            }
            else
            {
                PrecioConIVASinDtoL = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(70 + iAumentoPosicion, 7), DatosComunes.NumeroDecimalesImporte);
                int.TryParse(sRegistro.Substring(119, 1), out iDescuentoTotalEnLinea);
                Importe = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(49 + iAumentoPosicion, 9), DatosComunes.NumeroDecimalesImporte);
            }
            ObtenerOtrosDatos();
        }

        /// <summary>
        /// Derives the per-thousand weight fields from dPeso, so it must run after the weight is
        /// read. Whether it sees a negated weight depends on where each parser calls it.
        /// </summary>
        private void CalcularPesoUnitarioEntreMil()
        {
            //Doy valor a estas variables a partir del valor de dPeso
            if (DatosComunes.DFS == false && (iComportamiento == (int)BAL_LINEA.COMPORTAMIENTO.PESABLE && iTipoBalanza == Balanza.TIPO_BALANZA.SATO))
            {
                // The weight is divided by 1000 only when DFS is off, the line is weighed and the
                // scale is of the type named in the condition; 750 then becomes 0.750. Otherwise
                // it is copied.
                dPesoUnitarioEntreMil = (decimal)dPeso / 1000;
            }
            else
            {
                dPesoUnitarioEntreMil = dPeso;
            }

            // The split into weighed and unit columns happens only for non-DFS lines on other
            // scale types. In the remaining cases both keep their previous value, -1 on a fresh
            // object, and are written as NULL.
            if (DatosComunes.DFS == false && iTipoBalanza != Balanza.TIPO_BALANZA.SATO)
            {
                if (iComportamiento == (int)BAL_LINEA.COMPORTAMIENTO.PESABLE)
                {
                    dPesoUnitarioEntreMilParaPesados = dPesoUnitarioEntreMil;
                    dPesoUnitarioEntreMilParaUnitarios = 0;
                }
                else
                {
                    dPesoUnitarioEntreMilParaPesados = 0;
                    dPesoUnitarioEntreMilParaUnitarios = dPesoUnitarioEntreMil;
                }
            }
        }

        /// <summary>
        /// HA records are read at fixed positions. They carry the in-line ticket discount flag at
        /// 42, a six-digit associated element id and a 14-character animal lot.
        /// </summary>
        private void AsignarValoresLineaHA()
        {
            TratarTipoOperacion(sRegistro.Substring(49, 1));

            //Primero obtengo los valores de la bbdd
            iIdEmpresa = oTicket.IdEmpresa;
            iIdTienda = oTicket.IdTienda;
            iIdBalanzaMaestra = oTicket.IdBalanzaMaestra;
            iIdTicket = oTicket.IdTicket;
            iTipoVenta = oTicket.TipoVenta;

            int.TryParse(sRegistro.Substring(43, 6), out iIdArticulo);

            if (bEsDevolucion == true)
            {
                iComportamientoDevolucion = iComportamiento + 10;
            }
            else
            {
                iComportamientoDevolucion = iComportamiento;
            }
            if (Convert.ToInt32(sRegistro.Substring(50, 1)) != (int)REGISTRO.LINEATICKET_VENTALINEAL_ESTADOLINEA_DESGLOSE)
            {
                iEstadoLinea = (int)BAL_LINEA.ESTADO.NORMAL;
            }
            else//Se trata de una veta estimada, pongo el tipo de venta como una linea precocinado (estado de linea de venta estimada)
            {
                iEstadoLinea = (int)BAL_LINEA.ESTADO.VENTAESTIMADA;
            }            

            dPorcentajeIVA = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(62, 4), 2);
            dDescuento = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(60, 2), 2);
            int.TryParse(sRegistro.Substring(79, 6), out iIdElemAsociado);
            // A record shorter than 99 characters makes this Substring throw.
            sLoteAnimal = sRegistro.Substring(85, 14);
            if (unidadesPor1000 == false || iComportamiento == (int)BAL_LINEA.COMPORTAMIENTO.PESABLE || DatosComunes.DFS)
            {
                dPeso = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(66, 6), oTicket.DecimalesPeso);
            }
            else
            {
                dPeso = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(66, 6), (int)DatosComunes.DecimalesPesadoUnitario.DECIMALES_0);
            }

            // Here the per-thousand weights are derived before the sign is flipped for returns.
            // Unlike LY, HV and HT, they keep the positive weight.
            CalcularPesoUnitarioEntreMil();//Doy valor a estas variables a partir del valor de dPeso

            if (bEsDevolucion == true)
            {
                dPeso = -1 * dPeso;//Como es devolución siempre lo paso en negativo
            }
            if (iIdTienda > 0)
            {
                PrecioConIVASinDtoL = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(72, 7), DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion));
                int.TryParse(sRegistro.Substring(42, 1), out iDescuentoTotalEnLinea);
                Importe = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(51, 9), DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion));
            }
            else
            {
                PrecioConIVASinDtoL = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(72, 7), DatosComunes.NumeroDecimalesImporte);
                int.TryParse(sRegistro.Substring(42, 1), out iDescuentoTotalEnLinea);
                Importe = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(51, 9), DatosComunes.NumeroDecimalesImporte);
            }
            ObtenerOtrosDatos();
        }

        /// <summary>
        /// HT records use fixed positions like HA, plus a label id and a pack id read after the
        /// amounts.
        /// </summary>
        private void AsignarValoresLineaHT()
        {
            // The operation code sits at 55 and the line state at 56, side by side as in HA at 49
            // and 50.
            TratarTipoOperacion(sRegistro.Substring(55, 1));

            //Primero obtengo los valores de la bbdd
            iIdEmpresa = oTicket.IdEmpresa;
            iIdTienda = oTicket.IdTienda;
            iIdBalanzaMaestra = oTicket.IdBalanzaMaestra;
            iIdTicket = oTicket.IdTicket;
            iTipoVenta = oTicket.TipoVenta;

            int.TryParse(sRegistro.Substring(49, 6), out iIdArticulo);

            if (bEsDevolucion == true)
            {
                iComportamientoDevolucion = iComportamiento + 10;
            }
            else
            {
                iComportamientoDevolucion = iComportamiento;
            }
            if (Convert.ToInt32(sRegistro.Substring(56, 1)) != (int)REGISTRO.LINEATICKET_VENTALINEAL_ESTADOLINEA_DESGLOSE)
            {
                iEstadoLinea = (int)BAL_LINEA.ESTADO.NORMAL;
            }
            else//Se trata de una veta estimada, pongo el tipo de venta como una linea precocinado (estado de linea de venta estimada)
            {
                iEstadoLinea = (int)BAL_LINEA.ESTADO.VENTAESTIMADA;
            }
            dPorcentajeIVA = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(68, 4), 2);
            dDescuento = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(66, 2), 2);
            int.TryParse(sRegistro.Substring(85, 6), out iIdElemAsociado);
            if (unidadesPor1000 == false || iComportamiento == (int)BAL_LINEA.COMPORTAMIENTO.PESABLE || DatosComunes.DFS)
            {
                dPeso = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(72, 6), oTicket.DecimalesPeso);
            }
            else
            {
                dPeso = FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(72, 6), (int)DatosComunes.DecimalesPesadoUnitario.DECIMALES_0);
            }
            if (bEsDevolucion == true)
            {
                dPeso = -1 * dPeso;//Como es devolución siempre lo paso en negativo
            }

            CalcularPesoUnitarioEntreMil();//Doy valor a estas variables a partir del valor de dPeso

            if (iIdTienda > 0)
            {
                PrecioConIVASinDtoL = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(78, 7), DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion));
                int.TryParse(sRegistro.Substring(100, 1), out iDescuentoTotalEnLinea);
                Importe = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(57, 9), DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion));
            }
            else
            {
                PrecioConIVASinDtoL = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(78, 7), DatosComunes.NumeroDecimalesImporte);
                int.TryParse(sRegistro.Substring(100, 1), out iDescuentoTotalEnLinea);
                Importe = (decimal)FuncionesComunes.ConvertirCadenaEnDecimal(sRegistro.Substring(57, 9), DatosComunes.NumeroDecimalesImporte);
            }
            // A non-numeric label field gives 0, not the int.MinValue default, so GenerarSQLLinea
            // writes 0 rather than NULL. The pack id likewise falls back to 0 and is written as
            // is.
            int.TryParse(sRegistro.Substring(98 + iAumentoPosicion, 2), out iIdEtiqueta);
            int.TryParse(sRegistro.Substring(101, 6), out iIdPack);

            ObtenerOtrosDatos();
        }


        /// <summary>
        /// Maps the one-character operation code to a behaviour and the return flag. A code that
        /// matches no case leaves both untouched: iComportamiento stays 0 on a fresh object, and
        /// the line is not treated as a return.
        /// </summary>
        private void TratarTipoOperacion(string sTipoOperacion)
        {
            switch (sTipoOperacion)
            {
                case REGISTRO.OPERACION.PESADA:
                {
                    iComportamiento = (int)BAL_LINEA.COMPORTAMIENTO.PESABLE;
                    break;
                }
                case REGISTRO.OPERACION.REPESADA:
                {
                    iComportamiento = (int)BAL_LINEA.COMPORTAMIENTO.VENTA_UNIDAD;
                    break;
                }
                case REGISTRO.OPERACION.REPESADA_PLATO_OFICIAL:
                {
                    iComportamiento = (int)BAL_LINEA.COMPORTAMIENTO.VENTA_UNIDAD;
                    break;
                }
                case REGISTRO.OPERACION.REPESADA_MANUAL:
                {
                    iComportamiento = (int)BAL_LINEA.COMPORTAMIENTO.VENTA_UNIDAD;
                    break;
                }
                case REGISTRO.OPERACION.DEVOLUCION:
                {
                    iComportamiento = (int)BAL_LINEA.COMPORTAMIENTO.PESABLE;
                    bEsDevolucion = true;
                    break;
                }
                case REGISTRO.OPERACION.REPESADA_DEVOLUCION:
                {
                    iComportamiento = (int)BAL_LINEA.COMPORTAMIENTO.VENTA_UNIDAD;
                    bEsDevolucion = true;
                    break;
                }
                case REGISTRO.OPERACION.UNIDADES:
                {
                    iComportamiento = (int)BAL_LINEA.COMPORTAMIENTO.VENTA_UNIDAD;
                    bEsDevolucion = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Fills catalogue data. It reads the article row first, then the names for class,
        /// associated element, family, section, subfamily and department, each only when its id is
        /// usable. Last comes the VAT id matching dPorcentajeIVA. Missing rows leave the defaults,
        /// which the SQL builder turns into 0 or NULL.
        /// </summary>
        private void ObtenerOtrosDatos()
        {
            if (iIdArticulo > 0)
            {
                string sSQL2 = "SELECT * FROM dat_articulo WHERE IdEmpresa=" + iIdEmpresa + " AND IdArticulo=" + iIdArticulo;
                System.Data.DataSet dsLinea2 = AccesoDatosGenerico.EjecutaQuery(oConexion, sSQL2);
                if (dsLinea2.Tables[0].Rows.Count > 0)
                {
                    sDescripcion = Convert.ToString(dsLinea2.Tables[0].Rows[0]["Descripcion"]);
                    sDescripcion1 = Convert.ToString(dsLinea2.Tables[0].Rows[0]["Descripcion1"]);
                    // CodInterno and IdDepartamento are read only when the column exists in
                    // dat_articulo, so the query works with either table layout.
                    if (dsLinea2.Tables[0].Columns.Contains("CodInterno") == true)
                    {
                        int.TryParse(Convert.ToString(dsLinea2.Tables[0].Rows[0]["CodInterno"]), out iCodInterno);
                    }
                    int.TryParse(Convert.ToString(dsLinea2.Tables[0].Rows[0]["IdClase"]), out iIdClase);
                    int.TryParse(Convert.ToString(dsLinea2.Tables[0].Rows[0]["IdFamilia"]), out iIdFamilia);
                    int.TryParse(Convert.ToString(dsLinea2.Tables[0].Rows[0]["IdSeccion"]), out iIdSeccion);
                    int.TryParse(Convert.ToString(dsLinea2.Tables[0].Rows[0]["IdSubFamilia"]), out iIdSubFamilia);
                    if (dsLinea2.Tables[0].Columns.Contains("IdDepartamento") == true)
                    {
                        int.TryParse(Convert.ToString(dsLinea2.Tables[0].Rows[0]["IdDepartamento"]), out iIdDepartamento);
                    }
                    sEanScannerArticulo = Convert.ToString(dsLinea2.Tables[0].Rows[0]["EANScanner"]);
                    sTexto2 = Convert.ToString(dsLinea2.Tables[0].Rows[0]["Texto2"]);
                    decimal.TryParse(Convert.ToString(dsLinea2.Tables[0].Rows[0]["PrecioEstandar"]), out dPrecioCosto);
                }
            }

            if (iIdClase > 0)
            {
                string sSQL3 = "SELECT NombreClase from dat_clase WHERE IdClase=" + iIdClase;
                System.Data.DataSet dsLinea3 = AccesoDatosGenerico.EjecutaQuery(oConexion, sSQL3);
                if (dsLinea3.Tables[0].Rows.Count > 0)
                {
                    sNombreClase = Convert.ToString(dsLinea3.Tables[0].Rows[0]["NombreClase"]);
                }
            }
            // The associated element name needs both the class and the element id, because the
            // query filters on both.
            if (iIdClase > 0 && iIdElemAsociado > 0)
            {
                string sSQL3 = "SELECT NombreElemAsociado from dat_elem_asociado WHERE IdClase=" + iIdClase + " AND IdElemAsociado=" + iIdElemAsociado;
                System.Data.DataSet dsLinea3 = AccesoDatosGenerico.EjecutaQuery(oConexion, sSQL3);
                if (dsLinea3.Tables[0].Rows.Count > 0)
                {
                    sNombreElemAsociado = Convert.ToString(dsLinea3.Tables[0].Rows[0]["NombreElemAsociado"]);
                }
            }

            // Family, subfamily and department lookups first check that their table exists.
            if (DatosComunes.Existe_dat_familia(oConexion) && iIdFamilia > 0)
            {
                string sSQL4 = "SELECT NombreFamilia from dat_familia WHERE IdFamilia=" + iIdFamilia;
                System.Data.DataSet dsLinea4 = AccesoDatosGenerico.EjecutaQuery(oConexion, sSQL4);
                if (dsLinea4.Tables[0].Rows.Count > 0)
                {
                    sNombreFamilia = Convert.ToString(dsLinea4.Tables[0].Rows[0]["NombreFamilia"]);
                }
            }
            // Unlike the other ids, 0 counts as a section here; the int.MinValue default skips the
            // lookup. Every line that reaches this point overwrites the ticket's IdSeccion, so the
            // last such line decides it.
            if (iIdSeccion >= 0)
            {
                string sSQL5 = "SELECT NombreSeccion from dat_seccion WHERE IdSeccion=" + iIdSeccion;
                if (DatosComunes.DFS == true)
                {
                    // In DFS mode the query also fetches the barcode template linked to the
                    // section, and that template overwrites oTicket.CodBarras. A section with no
                    // linked template yields an empty string through the left join.
                    sSQL5 = "SELECT s.NombreSeccion, c.Plantilla from dat_seccion s left join dat_cod_barras c on (s.IdEmpresa = c.IdEmpresa and s.IdCodBarras = c.IdCodBarras) WHERE IdSeccion=" + iIdSeccion;
                }
                System.Data.DataSet dsLinea5 = AccesoDatosGenerico.EjecutaQuery(oConexion, sSQL5);
                if (dsLinea5.Tables[0].Rows.Count > 0)
                {
                    sNombreSeccion = Convert.ToString(dsLinea5.Tables[0].Rows[0]["NombreSeccion"]);
                    if (DatosComunes.DFS == true)
                    {
                        oTicket.CodBarras = Convert.ToString(dsLinea5.Tables[0].Rows[0]["Plantilla"]);
                    }
                }
                oTicket.IdSeccion = iIdSeccion;
            }
            if (DatosComunes.Existe_dat_subfamilia(oConexion) && iIdFamilia > 0 && iIdSubFamilia > 0)
            {
                string sSQL6 = "SELECT NombreSubFamilia from dat_subfamilia WHERE IdFamilia=" + iIdFamilia + " AND IdSubFamilia=" + iIdSubFamilia;
                System.Data.DataSet dsLinea6 = AccesoDatosGenerico.EjecutaQuery(oConexion, sSQL6);
                if (dsLinea6.Tables[0].Rows.Count > 0)
                {
                    sNombreSubFamilia = Convert.ToString(dsLinea6.Tables[0].Rows[0]["NombreSubFamilia"]);
                }
            }
            if (DatosComunes.Existe_dat_departamento(oConexion) && iIdDepartamento > 0)
            {
                string sSQL7 = "SELECT NombreDepartamento from dat_departamento WHERE IdDepartamento=" + iIdDepartamento;
                System.Data.DataSet dsLinea7 = AccesoDatosGenerico.EjecutaQuery(oConexion, sSQL7);
                if (dsLinea7.Tables[0].Rows.Count > 0)
                {
                    sNombreDepartamento = Convert.ToString(dsLinea7.Tables[0].Rows[0]["NombreDepartamento"]);
                }
            }

            // The id is matched on the exact rate, written with a dot: 21.5 prints as "21,5" in a
            // comma-decimal culture and is sent as 21.5. A zero rate or no match leaves iIdIVA at
            // int.MinValue.
            if (dPorcentajeIVA > (decimal)0.00)
            {
                string sPorcentajeIVA = Convert.ToString(dPorcentajeIVA).Replace(',', '.');
                string sSQL1 = "SELECT IdIVA from dat_iva WHERE IdEmpresa=" + iIdEmpresa + " AND PorcentajeIVA=" + sPorcentajeIVA;
                System.Data.DataSet dsLinea1 = AccesoDatosGenerico.EjecutaQuery(oConexion, sSQL1);
                if (dsLinea1.Tables[0].Rows.Count > 0)
                {
                    int.TryParse(Convert.ToString(dsLinea1.Tables[0].Rows[0]["IdIVA"]), out iIdIVA);
                }
            }
        }

        /// <summary>
        /// Método auxiliar, a llamar antes de crear las líneas de ticket
        /// para leer del fichero de configuración si el T.O. 001 indica que los pesos deben interpretarse multiplicados por 1000
        /// </summary>
        public static void CargarParametroUnidadesPor1000()
        {
            // DFS mode and a missing config file both keep the default of true.
            if (DatosComunes.DFS == true)
            {
                unidadesPor1000 = true;//de momento no incluyo este parámetro en este modo, por defecto siempre es en microgramos
            }
            else
            {
                unidadesPor1000 = true;//el valor por defecto será siempre multiplicado por 1000

                // Relative path, resolved against the process's current directory.
                string sFichConfigBal = "..\\\\BalanzaPC\\\\AccesoBalanzaPc.exe.config";//OJO, en un .config no se admiten rutas con comillas dobles
                if (System.IO.File.Exists(sFichConfigBal) == true)
                {
                    ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                    fileMap.ExeConfigFilename = sFichConfigBal;
                    // Opens the other application's config file through a file map so that its
                    // appSettings can be read.
                    Configuration config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

                    // Only the exact text "0" turns the factor off; any other value keeps it on.
                    // If the key is absent, the indexer returns null and the default is kept.
                    KeyValueConfigurationElement oElemento = config.AppSettings.Settings["UnitsX1000"];
                    string sValor = oElemento != null ? oElemento.Value : null;//cargo el valor del parámetro
                    if ("0".Equals(sValor))
                    {
                        unidadesPor1000 = false;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds a line from a stored row. Ids and texts come from named columns, and the
        /// amounts are recomputed straight into fields without the Importe setter.
        /// AplicarDescuentoTotal, the sign fields and the per-thousand weights are therefore not
        /// touched on this path.
        /// </summary>
        private void CrearLinea(System.Data.DataRow drLinea)
        {
            // In these TryParse calls a parse failure leaves 0 in the target, not the field's
            // default.
            int.TryParse(Convert.ToString(drLinea["Cod_Linea_Ticket"]), out iIdLineaTicket);

            //Datos que se aplican a linea, se aplican siempre
            TratarTipoOperacion(Convert.ToString(drLinea["Tipo_Operacion"]));

            iIdEmpresa = oTicket.IdEmpresa;
            iIdTienda = oTicket.IdTienda;
            iIdBalanzaMaestra = oTicket.IdBalanzaMaestra;
            iIdTicket = oTicket.IdTicket;
            iTipoVenta = oTicket.TipoVenta;

            int.TryParse(Convert.ToString(drLinea["Codigo"]), out iIdArticulo);
            
            // Runs before the row's own VAT rate is read, so its VAT-id lookup sees a rate of 0
            // and is skipped; TipoIVA from the row supplies iIdIVA instead. Nombre_Articulo also
            // overwrites the catalogue description.
            ObtenerOtrosDatos();

            int.TryParse(Convert.ToString(drLinea["EstadoLinea"]), out iEstadoLinea);
            sDescripcion = Convert.ToString(drLinea["Nombre_Articulo"]);
            int.TryParse(Convert.ToString(drLinea["TipoIVA"]), out iIdIVA);
            decimal.TryParse(Convert.ToString(drLinea["PorcentajeIVA"]), out dPorcentajeIVA);
            decimal.TryParse(Convert.ToString(drLinea["Descuento"]), out dDescuento);
            int.TryParse(Convert.ToString(drLinea["Tara"]), out iTara);
            decimal.TryParse(Convert.ToString(drLinea["Peso"]), out dPeso);
            decimal dPrecio2;
            decimal.TryParse(Convert.ToString(drLinea["Precio_Balanza"]), out dPrecio2);
            // Precio_Balanza is stored as the undiscounted price and Precio as the final price,
            // both as read, with no rounding.
            dPrecioConIVASinDtoL = dPrecio2;
            decimal.TryParse(Convert.ToString(drLinea["Precio"]), out dPrecio2);
            dPrecio = dPrecio2;
            decimal dImporte2;
            decimal.TryParse(Convert.ToString(drLinea["Importe"]), out dImporte2);
            // The sign of the stored amount decides whether the weight is negated; the operation
            // code read above does not.
            if (dImporte2 < 0)//aunque el peso viene siempre en positivo en la trama, si se trata de una devolución, ha de meter el peso en negativo en la base de datos
            {
                dPeso = -1 * dPeso;
            }

            //Si tengo descuento en la cabecera de ticket **(valor distinto de -1 ), aplico el dcto al importe(preferentemente) y al precio
            if (oTicket.PorcDescuento != -1)
            {
                // The row amount already includes the ticket discount, so the amount before it is
                // rebuilt by division: 18.00 with a 10% discount gives 18.00 / 0.90 = 20.00.
                dImporteConDtoTotal = dImporte2;
                dImporte = dImporteConDtoTotal / (1 - (oTicket.PorcDescuento / 100));
                if (iIdTienda > 0)
                {
                    // The VAT split of the discounted amount is done by division: 18.00 at 21%
                    // gives 18.00 / 1.21 = 14.88 net and 3.12 VAT.
                    dImporteSinIVAConDtoLConDtoTotal = dImporteConDtoTotal / (1 + (dPorcentajeIVA / 100));//se lo multiplico porq estos valores lo calculo en %
                    dImporteSinIVAConDtoLConDtoTotal = Math.Round(dImporteSinIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                    dImporteDelIVAConDtoLConDtoTotal = dImporteConDtoTotal - dImporteSinIVAConDtoLConDtoTotal;
                    dImporteDelIVAConDtoLConDtoTotal = Math.Round(dImporteDelIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                }
                else
                {
                    dImporteSinIVAConDtoLConDtoTotal = dImporteConDtoTotal / (1 + (dPorcentajeIVA / 100));//se lo multiplico porq estos valores lo calculo en %
                    dImporteSinIVAConDtoLConDtoTotal = Math.Round(dImporteSinIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                    dImporteDelIVAConDtoLConDtoTotal = dImporteConDtoTotal - dImporteSinIVAConDtoLConDtoTotal;
                    dImporteDelIVAConDtoLConDtoTotal = Math.Round(dImporteDelIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                }
            }
            //Si el dcto es -1, no lo aplico
            else
            {
                dImporte = dImporte2;
            }

            // These are the same derivations as in the Importe setter, except that VAT is removed
            // by dividing by 1 + p/100 and unit sales get no x1000 factor.
            if (iIdTienda > 0)
            {
                dImporteConIVASinDtoL = dPeso * dPrecioConIVASinDtoL;
                dImporteConIVASinDtoL = Math.Round(dImporteConIVASinDtoL, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                dImporteSinIVASinDtoL = dImporteConIVASinDtoL / (1 + (dPorcentajeIVA / 100));
                dImporteSinIVASinDtoL = Math.Round(dImporteSinIVASinDtoL, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);

                dImporteSinIVAConDtoL = dImporte / (1 + (dPorcentajeIVA / 100));
                dImporteSinIVAConDtoL = Math.Round(dImporteSinIVAConDtoL, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);
                dImporteDelIVAConDtoL = dImporte - dImporteSinIVAConDtoL;
                dImporteDelIVAConDtoL = Math.Round(dImporteDelIVAConDtoL, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);

                dImporteDelDescuento = dImporteConIVASinDtoL - (dImporteSinIVAConDtoL + dImporteDelIVAConDtoL);
                dImporteDelDescuento = Math.Round(dImporteDelDescuento, DatosComunes.NumeroDecimalesImporteTienda(iIdTienda, oConexion), MidpointRounding.AwayFromZero);

                // This return skips the block below, which repeats the same steps with the global
                // decimals for lines without a store id.
                return;
            }

            dImporteConIVASinDtoL = dPeso * dPrecioConIVASinDtoL;
            dImporteConIVASinDtoL = Math.Round(dImporteConIVASinDtoL, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
            dImporteSinIVASinDtoL = dImporteConIVASinDtoL / (1 + (dPorcentajeIVA / 100));
            dImporteSinIVASinDtoL = Math.Round(dImporteSinIVASinDtoL, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);

            dImporteSinIVAConDtoL = dImporte / (1 + (dPorcentajeIVA / 100));
            dImporteSinIVAConDtoL = Math.Round(dImporteSinIVAConDtoL, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
            dImporteDelIVAConDtoL = dImporte - dImporteSinIVAConDtoL;
            dImporteDelIVAConDtoL = Math.Round(dImporteDelIVAConDtoL, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);

            dImporteDelDescuento = dImporteConIVASinDtoL - (dImporteSinIVAConDtoL + dImporteDelIVAConDtoL);
            dImporteDelDescuento = Math.Round(dImporteDelDescuento, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Appends one row of values to a multi-row INSERT held by the caller. The column list is
        /// written only when the builder is empty, so one builder must hold lines for a single
        /// table suffix and a single DFS setting. Every row ends in ", ", so the text is valid SQL
        /// only once that tail is removed or replaced.
        /// </summary>
        public void GenerarSQLLinea(ref StringBuilder sInsertLinea, string sHistoricos)
        {
            if (string.IsNullOrEmpty(sInsertLinea.ToString()))
            {
                sInsertLinea.Append("INSERT INTO dat_ticket_linea" + sHistoricos + " (IdLineaTicket, IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, ");
                sInsertLinea.Append("IdTicket, TipoVenta, EstadoLinea, IdArticulo, Descripcion, Descripcion1, Comportamiento, Tara, Peso, ");
                // The DFS flag adds or drops columns here. The value part below must mirror each
                // choice in the same order, or values shift into the wrong columns.
                if (DatosComunes.DFS == false)
                {
                    sInsertLinea.Append("PesoUnitarioEntreMil, PesoUnitarioEntreMilParaPesados, PesoUnitarioEntreMilParaUnitarios, ComportamientoDevolucion, ");
                }
                sInsertLinea.Append("PesoRegalado, Precio, ");
                if (DatosComunes.DFS == true)
                {
                    sInsertLinea.Append("MargenPrecio, ");//Además del precio, en este modo guardaré el margen precio
                }
                sInsertLinea.Append("PrecioSinIVA, PrecioConIVASinDtoL, IdIVA, PorcentajeIVA, Descuento, ");
                sInsertLinea.Append("ImporteSinIVASinDtoL, ImporteConIVASinDtoL, ImporteDelDescuento, Importe, ImporteSinIVAConDtoL, ImporteDelIVAConDtoL, ");
                sInsertLinea.Append("ImporteSinIVAConDtoLConDtoTotal, ImporteDelIVAConDtoLConDtoTotal, ImporteConDtoTotal, ");
                sInsertLinea.Append("TaraFija, TaraPorcentual, ");
                if (DatosComunes.DFS == true)
                {
                    sInsertLinea.Append("DescuentoTotalEnLinea, Signo, ImporteAbsoluto, PesoAbsoluto, LoteAnimal, IdEtiqueta, IdPack, ");
                }
                sInsertLinea.Append("CodInterno, EANScannerArticulo, Texto2, IdClase, NombreClase, IdElemAsociado, NombreElemAsociado, IdFamilia, NombreFamilia, IdSeccion, NombreSeccion, IdSubFamilia, NombreSubFamilia, ");
                sInsertLinea.Append("IdDepartamento, NombreDepartamento, Modificado, Operacion, Usuario, TimeStamp) VALUES ");
            }

            // Decimals go through Convert.ToString with the current culture, and then "," becomes
            // ".", so the SQL always uses a dot: 0,750 is written as 0.750.
            sInsertLinea.Append("(" + iIdLineaTicket + ", ");
            sInsertLinea.Append(iIdEmpresa + ", " + iIdTienda + ", " + iIdBalanzaMaestra + ", " + iIdBalanzaEsclava + ", ");
            sInsertLinea.Append(iIdTicket + ", " + iTipoVenta + ", " + iEstadoLinea + ", " + iIdArticulo + ", '");
            // Text values are escaped for a single-quoted literal: each backslash is doubled and
            // each single quote is doubled, so it's becomes it''s.
            sInsertLinea.Append(Convert.ToString(sDescripcion).Replace("\\", "\\\\").Replace("'", "\'\'") + "', '");
            sInsertLinea.Append(Convert.ToString(sDescripcion1).Replace("\\", "\\\\").Replace("'", "\'\'") + "', ");
            sInsertLinea.Append(iComportamiento + ", " + iTara + ", " + Convert.ToString(dPeso).Replace(",", ".") + ", ");
            if (DatosComunes.DFS == false)
            {
                // -1 means CalcularPesoUnitarioEntreMil left the value unset, and it is written as
                // NULL.
                if (dPesoUnitarioEntreMil != -1)
                {
                    sInsertLinea.Append(Convert.ToString(dPesoUnitarioEntreMil).Replace(",", ".") + ", ");
                }
                else
                {
                    sInsertLinea.Append("NULL, ");
                }
                if (dPesoUnitarioEntreMilParaPesados != -1)
                {
                    sInsertLinea.Append(Convert.ToString(dPesoUnitarioEntreMilParaPesados).Replace(",", ".") + ", ");
                }
                else
                {
                    sInsertLinea.Append("NULL, ");
                }
                if (dPesoUnitarioEntreMilParaUnitarios != -1)
                {
                    sInsertLinea.Append(Convert.ToString(dPesoUnitarioEntreMilParaUnitarios).Replace(",", ".") + ", ");
                }
                else
                {
                    sInsertLinea.Append("NULL, ");
                }

                sInsertLinea.Append(iComportamientoDevolucion + ", ");
            }
            // Only a positive value is written; zero and the -1 default become NULL.
            if (dPesoRegalado > 0)
            {
                sInsertLinea.Append(Convert.ToString(dPesoRegalado).Replace(",", ".") + ", ");
            }
            else
            {
                sInsertLinea.Append("NULL, ");
            }
            sInsertLinea.Append(Convert.ToString(dPrecio).Replace(",", ".") + ", ");
            if (DatosComunes.DFS == true)
            {
                //También meto el margen del precio
                decimal dMargenPrecio = 0;
                // The margin is the final price minus the article's PrecioEstandar, so 12.00 -
                // 8.50 = 3.50. Without an article row the cost stays 0 and the margin equals the
                // price.
                dMargenPrecio = dPrecio - dPrecioCosto;

                sInsertLinea.Append(Convert.ToString(dMargenPrecio).Replace(",", ".") + ", ");
            }
            sInsertLinea.Append(Convert.ToString(dPrecioSinIVA).Replace(",", ".") + ", ");
            // Without a line discount, the undiscounted price is written as NULL. The discount,
            // the undiscounted amounts and the discount amount below are NULL too, while Importe
            // is always written.
            if (dDescuento > 0)
            {
                sInsertLinea.Append(Convert.ToString(dPrecioConIVASinDtoL).Replace(",", ".") + ", ");
            }
            else
            {
                sInsertLinea.Append("NULL, ");
            }
            // An unknown VAT id is stored as 0, while the rate is still written.
            if (iIdIVA > 0)
            {
                sInsertLinea.Append(iIdIVA + ", " + Convert.ToString(dPorcentajeIVA).Replace(",", ".") + ", ");
            }
            else
            {
                sInsertLinea.Append("0, " + Convert.ToString(dPorcentajeIVA).Replace(",", ".") + ", ");
            }
            if (dDescuento > 0)
            {
                sInsertLinea.Append(Convert.ToString(dDescuento).Replace(",", ".") + ", "
                    + Convert.ToString(dImporteSinIVASinDtoL).Replace(",", ".") + ", "
                    + Convert.ToString(dImporteConIVASinDtoL).Replace(",", ".") + ", "
                    + Convert.ToString(dImporteDelDescuento).Replace(",", ".") + ", "
                    + Convert.ToString(dImporte).Replace(",", ".") + ", ");
            }
            else
            {
                sInsertLinea.Append("NULL, NULL, NULL, NULL, " + Convert.ToString(dImporte).Replace(",", ".") + ", ");
            }
            sInsertLinea.Append(Convert.ToString(dImporteSinIVAConDtoL).Replace(",", ".") + ", "
                + Convert.ToString(dImporteDelIVAConDtoL).Replace(",", ".") + ", "
                + Convert.ToString(dImporteSinIVAConDtoLConDtoTotal).Replace(",", ".") + ", ");
            // The two literal zeros fill TaraFija and TaraPorcentual.
            sInsertLinea.Append(Convert.ToString(dImporteDelIVAConDtoLConDtoTotal).Replace(",", ".") + ", "
                + Convert.ToString(dImporteConDtoTotal).Replace(",", ".") + ", 0, 0, ");
            if (DatosComunes.DFS == true)
            {
                // DescuentoTotalEnLinea is written as a quoted string. Signo is the 0 or 1 set by
                // the Importe setter.
                sInsertLinea.Append("'" + iDescuentoTotalEnLinea + "', " + iSignoLinea + ", " + Convert.ToString(dImporteAbsoluto).Replace(",", ".") + ", " + Convert.ToString(dPesoAbsoluto).Replace(",", ".") + ", ");
                if (String.IsNullOrEmpty(sLoteAnimal) == true)
                {
                    sInsertLinea.Append("NULL, ");
                }
                else
                {
                    sInsertLinea.Append("'" + sLoteAnimal.Replace("\\", "\\\\").Replace("'", "\'\'") + "', ");
                }
                // 0 counts as a label id; only negative values, such as the int.MinValue default,
                // become NULL.
                if (iIdEtiqueta >= 0)
                {
                    sInsertLinea.Append(iIdEtiqueta + ", ");
                }
                else
                {
                    sInsertLinea.Append("NULL, ");
                }
                sInsertLinea.Append(iIdPack + ", ");
            }
            // CodInterno, class, element, family, subfamily and department use 0 for "none", with
            // NULL for the name.
            if (iCodInterno > 0)
            {
                sInsertLinea.Append(iCodInterno + ", ");
            }
            else
            {
                sInsertLinea.Append("0, ");
            }
            if (String.IsNullOrEmpty(sEanScannerArticulo) == true)
            {
                sInsertLinea.Append("NULL, ");
            }
            else
            {
                sInsertLinea.Append("'" + sEanScannerArticulo.Replace("\\", "\\\\").Replace("'", "\'\'") + "', ");
            }
            if (String.IsNullOrEmpty(sTexto2) == true)
            {
                sInsertLinea.Append("NULL, ");
            }
            else
            {
                sInsertLinea.Append("'" + sTexto2.Replace("\\", "\\\\").Replace("'", "\'\'") + "', ");
            }
            if (iIdClase > 0)
            {
                sInsertLinea.Append(iIdClase + ", '" + Convert.ToString(sNombreClase).Replace("\\", "\\\\").Replace("'", "\'\'") + "', ");
            }
            else
            {
                sInsertLinea.Append("0, NULL, ");
            }
            if (iIdClase > 0 && iIdElemAsociado > 0)
            {
                sInsertLinea.Append(iIdElemAsociado + ", '" + Convert.ToString(sNombreElemAsociado).Replace("\\", "\\\\").Replace("'", "\'\'") + "', ");
            }
            else
            {
                sInsertLinea.Append("0, NULL, ");
            }
            if (iIdFamilia > 0)
            {
                sInsertLinea.Append(iIdFamilia + ", '" + Convert.ToString(sNombreFamilia).Replace("\\", "\\\\").Replace("'", "\'\'") + "', ");
            }
            else
            {
                sInsertLinea.Append("0, NULL, ");
            }
            // In DFS mode section 0 is kept; otherwise 0 gets the same 0-and-NULL output as other
            // missing ids.
            if ((DatosComunes.DFS == true && iIdSeccion >= 0) || (DatosComunes.DFS == false && iIdSeccion > 0))
            {
                //Si t.o. 181 no llega, iIdSeccion se puede quedar con valor -2147483648 de su inicialización
                sInsertLinea.Append(iIdSeccion + ", '" + Convert.ToString(sNombreSeccion).Replace("\\", "\\\\").Replace("'", "\'\'") + "', ");
            }
            else
            {
                sInsertLinea.Append("0, NULL, ");
            }
            if (iIdSubFamilia > 0)
            {
                sInsertLinea.Append(iIdSubFamilia + ", '" + Convert.ToString(sNombreSubFamilia).Replace("\\", "\\\\").Replace("'", "\'\'") + "', ");
            }
            else
            {
                sInsertLinea.Append("0, NULL, ");
            }
            if (iIdDepartamento > 0)
            {
                // The row closes with Modificado = 1, Operacion 'A' and Usuario 'Comunicaciones'.
                sInsertLinea.Append(iIdDepartamento + ", '" + Convert.ToString(sNombreDepartamento).Replace("\\", "\\\\").Replace("'", "\'\'") + "', 1, 'A', '");
            }
            else
            {
                sInsertLinea.Append("0, NULL, 1, 'A', '");
            }
            // The timestamp comes from the database server, one query per line, so rows follow the
            // server clock.
            sInsertLinea.Append("Comunicaciones', '" + AccesoDatosGenerico.ObtenerFechaBD(oConexion).ToString("yyyy/MM/dd HH:mm:ss") + "'), ");
        }

        /// <summary>
        /// Appends one UPDATE per call for lines tied to an associated element. It adds one tray,
        /// the amount after the ticket discount and the weight to the combined TE totals, and to
        /// either the T or the E totals. Lines without a positive element id add nothing.
        /// Statements end in ';', so one builder holds several statements in a single string.
        /// </summary>
        public void GenerarSQLLotes(ref StringBuilder sUpdateLotes, string tipo)
        {
            //Si la línea univale a un lote no pesado, introduzco las cantidades en dat_elem_asociado
            if (iIdElemAsociado > 0)
            {
                string sBandejas = "1";
                string sPeso = Convert.ToString(dPeso).Replace(",", ".");
                // Returns carry a negative weight and amount, so their UPDATE lowers those totals.
                // A return of 0.750 for 9.00 subtracts both, yet it still adds one tray.
                string sImporte = Convert.ToString(dImporteConDtoTotal).Replace(",", ".");
                string parcial = string.Empty;

                // A tipo equal to BAL_ELEMASOCIADO.TIPO_LOTE.TERMINADO updates the T columns; any
                // other value updates the E columns.
                if (tipo == BAL_ELEMASOCIADO.TIPO_LOTE.TERMINADO)
                {
                    parcial = ", BandejasT = BandejasT + " + sBandejas + ", ImporteVendidoT = ImporteVendidoT + " + sImporte + ", PesoVendidoT = PesoVendidoT + " + sPeso;
                }
                else
                {
                    parcial = ", BandejasE = BandejasE + " + sBandejas + ", ImporteVendidoE = ImporteVendidoE + " + sImporte + ", PesoVendidoE = PesoVendidoE + " + sPeso;
                }

                sUpdateLotes.Append("UPDATE dat_elem_asociado SET BandejasTE = BandejasTE + " + sBandejas + ", ImporteVendidoTE = ImporteVendidoTE + " + sImporte + ", PesoVendidoTE = PesoVendidoTE + " + sPeso + parcial + " WHERE IdElemAsociado = " + iIdElemAsociado + " and IdEmpresa = " + iIdEmpresa + ";");
            }
        }
    }
}
