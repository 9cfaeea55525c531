/*
 * Gathers the fixed-width records that a scale sends for one sale into a single ticket, then turns
 * that ticket into SQL insert text. Callers feed records in through the Aniadir* methods: the
 * first accepted record takes a ticket id from a per-scale counter shared by all instances and
 * reads the seller and sale kind; the record marked as closing reads customer, date, discount,
 * rounding and total; and each record's non-blank slots become LineaTicket objects. HQ and LQ
 * records add payment methods once, and a ticket can also be rebuilt from a stored header row and
 * its line rows. GenerarSQLTicket sums the line amounts into the header totals and appends value
 * tuples for the header, lines, payments and lot updates to builders the caller owns. Records
 * whose movement letter is P, Q or R never become sale lines; in LY, HV, HT and HA, with
 * DatosComunes.LANLAREL set, they go to a dated inventory text file instead.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Data;
using FuncionesCom;
using System.IO;

namespace ComunicacionesBalPC.ComunicacionesL
{
    /// <summary>
    /// Clase que engloba un ticket de venta
    /// </summary>
    public class Ticket
    {
        #region Miembros de la clase
        /// <summary>
        /// Logger handed on to every LineaTicket and FormaPago built here, and used when writing
        /// the inventory file fails.
        /// </summary>
        protected LogApp log;

        /// <summary>
        /// Stays true until the first sale record is accepted, so the id assignment and the parsing
        /// of seller and sale kind happen once per ticket.
        /// </summary>
        protected bool bPrimerRegistro = true;
        /// <summary>
        /// Lines in arrival order; an LA record can add up to four, LY and HV up to two, and HT and
        /// HA one each.
        /// </summary>
        protected List<LineaTicket> lstLineasTicket = new List<LineaTicket>();
        protected List<FormaPago> lstFormasPago = new List<FormaPago>();
        /// <summary>
        /// Set by the first closing record, so customer, date, discount and totals are read once
        /// even if more than one closing record arrives.
        /// </summary>
        protected bool bUltimoTramoGuardado = false;
        /// <summary>
        /// Once the first HQ or LQ record has been processed, every later payment record for this
        /// ticket is ignored as a whole.
        /// </summary>
        protected bool bFormasPagoAniadidas = false;
        protected IDbConnection oConexion = null;
        /// <summary>
        /// Segment keys of the records seen so far, used to drop repeats; one list serves every
        /// record kind, so keys of different kinds share it.
        /// </summary>
        protected List<string> lstTramosMensajes = new List<string>();
        /// <summary>
        /// Maps "empresa-tienda-balanza" to the last ticket id handed out; it is static, so every
        /// Ticket in the process shares it, and GetIdTicket locks it while reading and writing.
        /// </summary>
        protected static Hashtable proxIdTicketBalanzas = new Hashtable();

        /// <summary>
        /// -1 means no id yet; each Aniadir* method calls GetIdTicket while it is negative, so
        /// whichever record arrives first assigns it.
        /// </summary>
        protected long iIdTicket = -1;
        protected long iNumTicket = long.MinValue;
        protected int iIdEmpresa = 0;
        protected string sNombreEmpresa = String.Empty;
        protected int iIdTienda = 0;
        protected string sNombreTienda = String.Empty;
        protected int iIdBalanzaMaestra = 0;
        protected string sNombreBalanzaMaestra = String.Empty;
        protected int iIdBalanzaEsclava = -1;
        /// <summary>
        /// "E" or "T", taken from the movement letter of the first record; GenerarSQLTicket adds no
        /// default payment to "E" tickets and passes this value to the lot updates.
        /// </summary>
        protected string sTipo = "T";
        /// <summary>
        /// Int32.MinValue marks "not read"; Int32.TryParse writes 0 when the field is not numeric,
        /// and a seller name is looked up only for ids above 0.
        /// </summary>
        protected int iIdVendedor = Int32.MinValue;
        protected string sNombreVendedor = String.Empty;
        /// <summary>
        /// Same convention as the seller id; customer data is read and written only when this is
        /// above 0.
        /// </summary>
        protected int iIdCliente = Int32.MinValue;
        protected string sNombreCliente = String.Empty;
        protected string sNombreLargoCliente = String.Empty;
        protected string sDNICliente = String.Empty;
        protected string sDireccionCliente = String.Empty;
        protected string sPoblacionCliente = String.Empty;
        protected string sProvinciaCliente = String.Empty;
        protected string sCPCliente = String.Empty;
        protected string sTelefonoCliente = String.Empty;
        /// <summary>
        /// Either 2 or 3; it picks which suffixed set of amount columns (…2 or …3) mirrors the main
        /// amounts, and the property setters rely on it already being set.
        /// </summary>
        protected int iTipoVenta = 2;
        protected int iNumLineas;
        /// <summary>
        /// Decimal.MinValue marks an amount not yet computed; the ImporteLineas, ImporteDescuento
        /// and ImporteTotal setters keep these and their 2/3 copies in step.
        /// </summary>
        protected decimal dImporteLineas = Decimal.MinValue;
        protected decimal dPorcDescuento = Decimal.MinValue;
        protected decimal dImporteDescuento = Decimal.MinValue;
        protected decimal dImporteTotal = Decimal.MinValue;
        protected decimal dImporteLineas2 = Decimal.MinValue;
        protected decimal dPorcDescuento2 = Decimal.MinValue;
        protected decimal dImporteDescuento2 = Decimal.MinValue;
        protected decimal dImporteTotal2 = Decimal.MinValue;
        protected decimal dImporteLineas3 = Decimal.MinValue;
        protected decimal dPorcDescuento3 = Decimal.MinValue;
        protected decimal dImporteDescuento3 = Decimal.MinValue;
        protected decimal dImporteTotal3 = Decimal.MinValue;

        /// <summary>
        /// Summed from the lines in CalcularImportesTotales and rounded to the store's decimals
        /// there.
        /// </summary>
        protected decimal dImporteTotalSinIVAConDtoL = Decimal.MinValue;
        protected decimal dImporteTotalSinIVAConDtoLConDtoTotal = Decimal.MinValue;
        protected decimal dImporteDtoTotalSinIVA = Decimal.MinValue;
        protected decimal dImporteTotalDelIVAConDtoLConDtoTotal = Decimal.MinValue;

        /// <summary>
        /// Total minus rounding, computed in CalcularOtrosImportes from the total read off the
        /// closing record or the header row.
        /// </summary>
        protected decimal dImporteSinRedondeo = Decimal.MinValue;
        protected decimal dImporteDelRedondeo = Decimal.MinValue;
        protected DateTime dtFecha = DateTime.MinValue;
        protected long iIdFinDeDia = long.MinValue;
        protected string sEstadoTicket = "C";
        /// <summary>
        /// Set equal to the total every time the ImporteTotal setter runs.
        /// </summary>
        protected decimal dImporteEntregado = Decimal.MinValue;
        /// <summary>
        /// Neither this nor the loyalty points are assigned in this class; GenerarSQLTicket writes
        /// their current value, 0 unless set elsewhere.
        /// </summary>
        protected decimal dImporteDevuelto;
        protected decimal dPuntosFidelidad;

        //Campos LANLAREL
        protected string sCodBarras = String.Empty;
        /// <summary>
        /// Secondary-currency amount kept as text from HT records; GenerarSQLTicket puts it in
        /// place of the run of 'Y' characters in the barcode.
        /// </summary>
        protected string sImporteMonedaSec = String.Empty;
        /// <summary>
        /// 0 when the total is zero or positive, 1 when negative; the ImporteTotal setter keeps it
        /// in step with the total.
        /// </summary>
        protected int iSignoTotal = 0;
        protected decimal dImporteTotalAbsoluto = Decimal.MinValue;
        protected int iIdSeccion = Int32.MinValue;
        /// <summary>
        /// Flag digit read from HV, HT or HA closing records.
        /// </summary>
        protected int iDescuentoTotalEnLinea = 0;
        protected decimal dDescuento = Decimal.MinValue;
        protected int iDuracionTicket = 0;

        /// <summary>
        /// Weight decimals for the master scale; only the first constructor sets it, so a ticket
        /// built from DataRows keeps Int32.MinValue here.
        /// </summary>
        protected int decimalesPeso = Int32.MinValue;

        #endregion

        #region Propiedades de la clase

        public int IdEmpresa
        {
            get { return this.iIdEmpresa; }
        }

        public int IdTienda
        {
            get { return this.iIdTienda; }
        }

        public int IdBalanzaMaestra
        {
            get { return this.iIdBalanzaMaestra; }
        }

        public int IdBalanzaEsclava
        {
            get { return this.iIdBalanzaEsclava; }
        }

        public DateTime DtFecha
        {
            get { return this.dtFecha; }
        }

        public long IdTicket
        {
            get { return this.iIdTicket; }
        }

        public long NumTicket
        {
            get { return this.iNumTicket; }
        }

        public int TipoVenta
        {
            get { return this.iTipoVenta; }
        }

        public int NumLineas
        {
            get { return this.iNumLineas; }
        }

        /// <summary>
        /// The setter copies the percentage into the set that iTipoVenta selects (3 or otherwise
        /// 2), so iTipoVenta must be final before this is assigned, as the first record makes it.
        /// </summary>
        public decimal PorcDescuento
        {
            get { return this.dPorcDescuento; }
            // Every Aniadir* path sets this before ImporteTotal, because the ImporteTotal setter
            // reads dPorcDescuento to decide whether to fill dImporteTotal3.
            set {
                this.dPorcDescuento = value;
                if (this.iTipoVenta == 3) this.dPorcDescuento3 = this.dPorcDescuento;
                else this.dPorcDescuento2 = this.dPorcDescuento;
            }
        }

        /// <summary>
        /// Rounds with MidpointRounding.AwayFromZero to the store's decimals, or the global count
        /// when there is no store id: 12.345 becomes 12.35 with two decimals.
        /// </summary>
        private decimal ImporteLineas
        {
            set
            {
                this.dImporteLineas = value;
                if (IdTienda > 0)
                    this.dImporteLineas = Math.Round(this.dImporteLineas, DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), MidpointRounding.AwayFromZero);
                else
                    this.dImporteLineas = Math.Round(this.dImporteLineas, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);

                // For sale type 3 with a discount percentage this also overwrites dImporteTotal3
                // with the lines amount, replacing the value the ImporteTotal setter may have
                // stored.
                if (this.iTipoVenta == 3)
                {
                    this.dImporteLineas3 = this.dImporteLineas;
                    if (this.dPorcDescuento > 0) this.dImporteTotal3 = this.dImporteLineas;
                }
                else
                    this.dImporteLineas2 = this.dImporteLineas;
            }
        }

        /// <summary>
        /// Same rounding rule as ImporteLineas; the result is mirrored into the set for the current
        /// sale type.
        /// </summary>
        private decimal ImporteDescuento
        {
            set
            {
                this.dImporteDescuento = value;
                if (IdTienda > 0)
                    this.dImporteDescuento = Math.Round(this.dImporteDescuento, DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), MidpointRounding.AwayFromZero);
                else
                    this.dImporteDescuento = Math.Round(this.dImporteDescuento, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);

                if (this.iTipoVenta == 3) this.dImporteDescuento3 = this.dImporteDescuento;
                else this.dImporteDescuento2 = this.dImporteDescuento;
            }
        }

        /// <summary>
        /// Besides rounding, this keeps dImporteTotal2, the amount handed over, dImporteTotal3
        /// (type 3 without discount), the sign flag and the absolute value in step; for example,
        /// -12.50 gives iSignoTotal 1 and dImporteTotalAbsoluto 12.50.
        /// </summary>
        private decimal ImporteTotal
        {
            set {
                this.dImporteTotal = value;
                if (IdTienda > 0)
                    this.dImporteTotal = Math.Round(this.dImporteTotal, DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), MidpointRounding.AwayFromZero);
                else
                    this.dImporteTotal = Math.Round(this.dImporteTotal, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);

                this.dImporteTotal2 = this.dImporteTotal;
                this.dImporteEntregado = this.dImporteTotal;
                if (this.iTipoVenta == 3 && this.dPorcDescuento <= 0) this.dImporteTotal3 = this.dImporteTotal;
                if (this.dImporteTotal >= 0) this.iSignoTotal = 0;
                else this.iSignoTotal = 1;
                this.dImporteTotalAbsoluto = Math.Abs(this.dImporteTotal);
            }
        }

        /// <summary>
        /// Write-only; the value is used only by GenerarSQLTicket, which may rewrite it when it
        /// contains 'Y' placeholders.
        /// </summary>
        public string CodBarras
        {
            set { this.sCodBarras = value; }
        }

        /// <summary>
        /// Int32.MinValue means unset, and GenerarSQLTicket then writes NULL.
        /// </summary>
        public int IdSeccion
        {
            set { this.iIdSeccion = value; }
        }

        public int DecimalesPeso
        {
            get { return this.decimalesPeso; }
        }

        #endregion

        #region Constructores
        /// <summary>
        /// Builds an empty ticket for the Aniadir* methods to fill; a ticket id is not assigned
        /// yet, only the ticket number, company, store, master scale and end-of-day id given here.
        /// </summary>
        public Ticket(long iNumTicket_, int iIdEmpresa_, int iIdTienda_, int iIdBalanzaMaestra_, long iIdFinDeDia_, LogApp log_, IDbConnection oConexion_)
        {
            // With DatosComunes.LANLAREL set, the given logger is always replaced by a new import
            // log; otherwise it is replaced only when null.
            if (log_ == null || DatosComunes.LANLAREL) log_ = new LogApp(Comunicador.PATH_LOG_IMPORTACION_VENTAS);
            this.iNumTicket = iNumTicket_;
            this.iIdEmpresa = iIdEmpresa_;
            this.iIdTienda = iIdTienda_;
            this.iIdBalanzaMaestra = iIdBalanzaMaestra_;
            this.iIdFinDeDia = iIdFinDeDia_;
            this.log = log_;
            this.oConexion = oConexion_;
            // Looked up once from the database for this scale, store and company.
            this.decimalesPeso = DatosComunes.NumeroDecimalesPesoBalanza(iIdBalanzaMaestra_, iIdTienda_, iIdEmpresa_, oConexion_);
        }

        /// <summary>
        /// Rebuilds a ticket from a stored header row and its line rows; unlike the other
        /// constructor it keeps the given logger as is and does not look up weight decimals.
        /// </summary>
        public Ticket(DataRow drCabecera, DataRow[] aLineas, LogApp log_, IDbConnection oConexion_)
        {
            this.log = log_;
            this.oConexion = oConexion_;
            CrearTicket(drCabecera, aLineas);
        }

        #endregion

        #region Métodos

        // Añadimos el registro LA
        public void AniadirLA(String sLA, Balanza.TIPO_BALANZA tipobalanza)
        {
            // Comprobamos si ya existía el registro
            if (ExisteRegistroLA(sLA) || sLA.Substring(6, 1) == "P" || sLA.Substring(6, 1) == "Q" || sLA.Substring(6, 1) == "R")
                return;

            // Si es el primer registro informamos los campos que nos faltan
            if (bPrimerRegistro)
            {
                // First accepted LA record (the segment key was already stored by
                // ExisteRegistroLA, even for P, Q or R records, which are skipped): assign the id
                // and read the seller and sale kind once.
                bPrimerRegistro = false;
                // The id may already exist if an HQ or LQ payment record arrived first.
                if (iIdTicket < 0)
                {
                    // Obtenemos el ID para el ticket actual
                    GetIdTicket();
                }
                // Seller id is the five characters at position 31; a non-numeric value gives 0 and
                // no seller name is looked up.
                Int32.TryParse(sLA.Substring(31, 5), out this.iIdVendedor);
                // The character at position 6 is the movement letter; it decides the ticket kind
                // here and the closing segment below.
                if (sLA.Substring(6, 1) == "E")
                    this.sTipo = "E";
                else
                    this.sTipo = "T";

                if (sLA.Substring(6, 1) == "H" || sLA.Substring(6, 1) == "I" || sLA.Substring(6, 1) == "O")
                    this.iTipoVenta = 3;
                else
                    this.iTipoVenta = 2;
            }
            // Si es el último registro, informamos los campos que nos faltan y calculamos algunos totales
            if (UltimoTramoLA(sLA.Substring(6, 1)) && !bUltimoTramoGuardado)
            {
                // Closing LA segment: the flag is set first, so a repeated closing record cannot
                // recompute the totals.
                bUltimoTramoGuardado = true;
                Int32.TryParse(sLA.Substring(12, 5), out this.iIdCliente);
                // Runs after the customer id is parsed and after the seller id set by the first
                // record, since its queries use both.
                ObtenerOtrosDatos();
                this.dtFecha = FuncionesComunes.ConvertirCadenaEnDateTime(sLA.Substring(120, 10), tipobalanza);
                // LA records carry no discount percentage or rounding, so both are zero and the
                // header's discount and rounding columns come out as NULL.
                this.PorcDescuento = 0;
                this.dImporteDelRedondeo = 0;
                // Total is the nine characters at 22 with the sign character at 21, converted with
                // the store's decimal count when there is a store id.
                if (IdTienda > 0)
                    this.ImporteTotal = FuncionesComunes.ConvertirCadenaEnDecimal(sLA.Substring(22, 9), DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), sLA.Substring(21, 1));
                else
                    this.ImporteTotal = FuncionesComunes.ConvertirCadenaEnDecimal(sLA.Substring(22, 9), DatosComunes.NumeroDecimalesImporte, sLA.Substring(21, 1));

                // Must follow the total and rounding assignments, since it subtracts one from the
                // other.
                CalcularOtrosImportes();
                // Runs before AniadirLineasLA adds this record's own lines, so it reaches only the
                // lines already in the list.
                AplicarDescuentoTotalLineas();
            }

            // Añadimos las líneas del registro a la lista de líneas
            AniadirLineasLA(sLA, tipobalanza);
        }

        // Añadimos el registro LY
        public bool AniadirLY(String sLY, Balanza.TIPO_BALANZA tipobalanza)
        {
            // Returns false only for a repeated segment; P, Q and R movements and normal records
            // both return true.
            bool bRes = true;

            // Comprobamos si ya estaba añadido el registro o no tenemos que añadirlo
            if (ExisteRegistroLY(sLY))
                return false;

            // Controlamos los tipos de movimientos para LANLAREL
            if (sLY.Substring(6, 1) == "P" || sLY.Substring(6, 1) == "Q" || sLY.Substring(6, 1) == "R")
            {
                // Generamos el fichero de descarga de inventario
                if (DatosComunes.LANLAREL) GenerarFicheroInventario(sLY);
                // P, Q and R movements are not added to the ticket and do not touch the first or
                // closing flags; the inventory file is written only with DatosComunes.LANLAREL set.
                return true;
            }
            
            // Si es el primer registro informamos los campos que nos faltan
            if (bPrimerRegistro)
            {
                // Same first-record work as LA, but the LY layout is shifted one character, so the
                // seller id is at 32.
                bPrimerRegistro = false;
                if (iIdTicket < 0)
                {
                    // Obtenemos el ID para el ticket actual
                    GetIdTicket();
                }
                // Seller id: five characters at position 32; 0 when not numeric.
                Int32.TryParse(sLY.Substring(32, 5), out this.iIdVendedor);
                if (sLY.Substring(6, 1) == "E")
                    this.sTipo = "E";
                else
                    this.sTipo = "T";

                if (sLY.Substring(6, 1) == "H" || sLY.Substring(6, 1) == "I" || sLY.Substring(6, 1) == "O")
                    this.iTipoVenta = 3;
                else
                    this.iTipoVenta = 2;
            }
            // Si es el último registro, informamos los campos que nos faltan y calculamos algunos totales
            if (UltimoTramoLY(sLY.Substring(6, 1)) && !bUltimoTramoGuardado)
            {
                // Closing LY segment, detected with the same closing letters as LA.
                bUltimoTramoGuardado = true;
                // Customer id: five characters at position 13.
                Int32.TryParse(sLY.Substring(13, 5), out this.iIdCliente);
                ObtenerOtrosDatos();
                this.dtFecha = FuncionesComunes.ConvertirCadenaEnDateTime(sLY.Substring(120, 10), tipobalanza);
                // Two-digit whole percentage at position 37, converted with zero decimals and sign
                // character "0".
                this.PorcDescuento = FuncionesComunes.ConvertirCadenaEnDecimal(sLY.Substring(37, 2), 0, "0");
                if (IdTienda > 0)
                {
                    // Rounding: two characters at 40 with the sign at 39; without a store id the
                    // else branch below uses a fixed two decimals for it.
                    this.dImporteDelRedondeo = FuncionesComunes.ConvertirCadenaEnDecimal(sLY.Substring(40, 2), DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), sLY.Substring(39, 1));
                    this.ImporteTotal = FuncionesComunes.ConvertirCadenaEnDecimal(sLY.Substring(23, 9), DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), sLY.Substring(22, 1));
                }
                else
                {
                    this.dImporteDelRedondeo = FuncionesComunes.ConvertirCadenaEnDecimal(sLY.Substring(40, 2), 2, sLY.Substring(39, 1));
                    this.ImporteTotal = FuncionesComunes.ConvertirCadenaEnDecimal(sLY.Substring(23, 9), DatosComunes.NumeroDecimalesImporte, sLY.Substring(22, 1));
                }
                // Order matters as in LA: the rounding and total must be set before the amount
                // without rounding is derived.
                CalcularOtrosImportes();
                AplicarDescuentoTotalLineas();
            }

            // Añadimos las líneas del registro a la lista de líneas
            AniadirLineasLY(sLY,tipobalanza);

            // bRes is never changed after its declaration, so reaching here always returns true.
            return bRes;
        }

        // Añadimos el registro HQ
        public void AniadirHQ(String sHQ)
        {
            // Comprobamos si ya están añadidas las formas de pago 
            if (!bFormasPagoAniadidas)
            {
                // Payment records can arrive before any line record, so the ticket id may be
                // assigned here.
                if (iIdTicket < 0)
                {
                    // Obtenemos el ID para el ticket actual
                    GetIdTicket();
                }

                // The record holds five 11-character payment slots starting at 44 (44, 55, 66, 77,
                // 88), whose first character is the payment method id.
                int iTipo;
                // Creamos las formas de pagos (si tienen algún valor) y si no se ha añadido
                Int32.TryParse(sHQ.Substring(44, 1), out iTipo);
                if (!ExisteFormaPago(iTipo))
                {
                    // FormaPago parses the whole 11-character slot itself.
                    FormaPago objFormaPago = new FormaPago(this.log, this, sHQ.Substring(44, 11), oConexion);
                    this.lstFormasPago.Add(objFormaPago);
                }
                Int32.TryParse(sHQ.Substring(55, 1), out iTipo);
                if (!ExisteFormaPago(iTipo))
                {
                    FormaPago objFormaPago = new FormaPago(this.log, this, sHQ.Substring(55, 11), oConexion);
                    this.lstFormasPago.Add(objFormaPago);
                }
                Int32.TryParse(sHQ.Substring(66, 1), out iTipo);
                if (!ExisteFormaPago(iTipo))
                {
                    FormaPago objFormaPago = new FormaPago(this.log, this, sHQ.Substring(66, 11), oConexion);
                    this.lstFormasPago.Add(objFormaPago);
                }
                Int32.TryParse(sHQ.Substring(77, 1), out iTipo);
                if (!ExisteFormaPago(iTipo))
                {
                    FormaPago objFormaPago = new FormaPago(this.log, this, sHQ.Substring(77, 11), oConexion);
                    this.lstFormasPago.Add(objFormaPago);
                }
                Int32.TryParse(sHQ.Substring(88, 1), out iTipo);
                if (!ExisteFormaPago(iTipo))
                {
                    FormaPago objFormaPago = new FormaPago(this.log, this, sHQ.Substring(88, 11), oConexion);
                    this.lstFormasPago.Add(objFormaPago);
                }
                // Set after the first HQ or LQ record, so any later payment record for this ticket
                // is ignored entirely.
                bFormasPagoAniadidas = true;
            }
        }

        // Añadimos el registro LQ
        public void AniadirLQ(String sLQ)
        {
            // Comprobamos si ya están añadidas las formas de pago 
            if (!bFormasPagoAniadidas)
            {
                // Same as HQ: the id may be assigned here if payments arrive first.
                if (iIdTicket < 0)
                {
                    // Obtenemos el ID para el ticket actual
                    GetIdTicket();
                }

                // LQ slots are also 11 characters but start at 36: 36, 47, 58, 69 and 80.
                int iTipo;
                // Creamos las formas de pagos (si tienen algún valor) y si no se ha añadido
                Int32.TryParse(sLQ.Substring(36, 1), out iTipo);
                if (!ExisteFormaPago(iTipo))
                {
                    FormaPago objFormaPago = new FormaPago(this.log, this, sLQ.Substring(36, 11), oConexion);
                    this.lstFormasPago.Add(objFormaPago);
                }
                Int32.TryParse(sLQ.Substring(47, 1), out iTipo);
                if (!ExisteFormaPago(iTipo))
                {
                    FormaPago objFormaPago = new FormaPago(this.log, this, sLQ.Substring(47, 11), oConexion);
                    this.lstFormasPago.Add(objFormaPago);
                }
                Int32.TryParse(sLQ.Substring(58, 1), out iTipo);
                if (!ExisteFormaPago(iTipo))
                {
                    FormaPago objFormaPago = new FormaPago(this.log, this, sLQ.Substring(58, 11), oConexion);
                    this.lstFormasPago.Add(objFormaPago);
                }
                Int32.TryParse(sLQ.Substring(69, 1), out iTipo);
                if (!ExisteFormaPago(iTipo))
                {
                    FormaPago objFormaPago = new FormaPago(this.log, this, sLQ.Substring(69, 11), oConexion);
                    this.lstFormasPago.Add(objFormaPago);
                }
                Int32.TryParse(sLQ.Substring(80, 1), out iTipo);
                if (!ExisteFormaPago(iTipo))
                {
                    FormaPago objFormaPago = new FormaPago(this.log, this, sLQ.Substring(80, 11), oConexion);
                    this.lstFormasPago.Add(objFormaPago);
                }
                // Shared with HQ, so whichever of the two payment records comes first is the only
                // one used.
                bFormasPagoAniadidas = true;
            }
        }

        // Añadimos el registro HV
        public void AniadirHV(String sHV, Balanza.TIPO_BALANZA tipobalanza)
        {
            // Comprobamos si ya estaba añadido el registro o no tenemos que añadirlo
            if (ExisteRegistroHV(sHV))
                return;

            // Controlamos los tipos de movimientos para LANLAREL
            if (sHV.Substring(10,1) == "P" || sHV.Substring(10, 1) == "Q" || sHV.Substring(10, 1) == "R")
            {
                // Generamos el fichero de descarga de inventario
                if (DatosComunes.LANLAREL) GenerarFicheroInventario(sHV);
                // P, Q and R movements stop here without affecting the ticket; the inventory file
                // is written only with DatosComunes.LANLAREL set.
                return;
            }

            // Si es el primer registro informamos los campos que nos faltan
            if (bPrimerRegistro)
            {
                // In HV records the movement letter is at position 10, not 6.
                bPrimerRegistro = false;
                if (iIdTicket < 0)
                {
                    // Obtenemos el ID para el ticket actual
                    GetIdTicket();
                }
                // Seller id: six characters at position 30.
                Int32.TryParse(sHV.Substring(30, 6), out this.iIdVendedor);
                if (sHV.Substring(10, 1) == "E" || sHV.Substring(10, 1) == "R")
                    this.sTipo = "E";
                else
                    this.sTipo = "T";
            }
            // Si es el último registro, informamos los campos que nos faltan y calculamos algunos totales
            if (UltimoTramoHV(sHV.Substring(13, 1)) && !bUltimoTramoGuardado)
            {
                // Closing HV segment: the character at position 13 is "F" (see UltimoTramoHV).
                bUltimoTramoGuardado = true;
                // Customer id: five characters at position 36.
                Int32.TryParse(sHV.Substring(36, 5), out this.iIdCliente);
                ObtenerOtrosDatos();
                this.dtFecha = FuncionesComunes.ConvertirCadenaEnDateTime(sHV.Substring(120, 10), tipobalanza);
                // Two-digit whole percentage at 28; it must be set before ImporteTotal, whose
                // setter reads it.
                this.PorcDescuento = FuncionesComunes.ConvertirCadenaEnDecimal(sHV.Substring(28, 2), 0, "0");
                // Single-digit flag at position 119 and a two-digit whole value at 58 feed
                // iDescuentoTotalEnLinea and dDescuento.
                Int32.TryParse(sHV.Substring(119, 1), out this.iDescuentoTotalEnLinea);
                this.dDescuento = FuncionesComunes.ConvertirCadenaEnDecimal(sHV.Substring(58, 2), 0, "0");
                if (IdTienda > 0)
                {
                    // Rounding: two characters at 26, sign at 25; total: nine characters at 16,
                    // sign at 15, both scaled by the store's decimals.
                    this.dImporteDelRedondeo = FuncionesComunes.ConvertirCadenaEnDecimal(sHV.Substring(26, 2), DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), sHV.Substring(25, 1));
                    this.ImporteTotal = FuncionesComunes.ConvertirCadenaEnDecimal(sHV.Substring(16, 9), DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), sHV.Substring(15, 1));
                }
                else
                {
                    this.dImporteDelRedondeo = FuncionesComunes.ConvertirCadenaEnDecimal(sHV.Substring(26, 2), DatosComunes.NumeroDecimalesImporte, sHV.Substring(25, 1));
                    this.ImporteTotal = FuncionesComunes.ConvertirCadenaEnDecimal(sHV.Substring(16, 9), DatosComunes.NumeroDecimalesImporte, sHV.Substring(15, 1));
                }
                // Derive the amount without rounding, then pass the ticket discount to lines
                // already added; this record's lines follow below.
                CalcularOtrosImportes();
                AplicarDescuentoTotalLineas();
            }

            // Añadimos las líneas del registro a la lista de líneas
            AniadirLineasHV(sHV, tipobalanza);
        }

        // Añadimos el registro HT
        public void AniadirHT(String sHT, Balanza.TIPO_BALANZA tipobalanza)
        {
            // Comprobamos si ya estaba añadido el registro o no tenemos que añadirlo
            if (ExisteRegistroHT(sHT))
                return;

            // Controlamos los tipos de movimientos para LANLAREL
            if (sHT.Substring(16, 1) == "P" || sHT.Substring(16, 1) == "Q" || sHT.Substring(16, 1) == "R")
            {
                // Generamos el fichero de descarga de inventario
                if (DatosComunes.LANLAREL) GenerarFicheroInventario(sHT);
                // P, Q and R movements are written to the inventory file only with
                // DatosComunes.LANLAREL set and never enter the ticket.
                return;
            }

            // Si es el primer registro informamos los campos que nos faltan
            if (bPrimerRegistro)
            {
                // In HT records the movement letter is at position 16.
                bPrimerRegistro = false;
                if (iIdTicket < 0)
                {
                    // Obtenemos el ID para el ticket actual
                    GetIdTicket();
                }
                // Seller id: six characters at position 37.
                Int32.TryParse(sHT.Substring(37, 6), out this.iIdVendedor);
                if (sHT.Substring(16, 1) == "E" || sHT.Substring(16, 1) == "R")
                    this.sTipo = "E";
                else
                    this.sTipo = "T";
            }
            // Si es el último registro, informamos los campos que nos faltan y calculamos algunos totales
            if (UltimoTramoHT(sHT.Substring(17, 4)) && !bUltimoTramoGuardado)
            {
                // Closing HT segment: the four characters at 17 hold two equal two-digit numbers,
                // for example "0303" closes and "0103" does not.
                bUltimoTramoGuardado = true;
                // Customer id: six characters at position 43.
                Int32.TryParse(sHT.Substring(43, 6), out this.iIdCliente);
                ObtenerOtrosDatos();
                this.dtFecha = FuncionesComunes.ConvertirCadenaEnDateTime(sHT.Substring(120, 10), tipobalanza);
                // Four-digit duration at position 107; it is stored in iDuracionTicket but not
                // written by GenerarSQLTicket.
                Int32.TryParse(sHT.Substring(107, 4), out this.iDuracionTicket);
                // Two-digit percentage at 35, then a flag at 100 and a two-digit value at 66.
                this.PorcDescuento = FuncionesComunes.ConvertirCadenaEnDecimal(sHT.Substring(35, 2), 0, "0");
                Int32.TryParse(sHT.Substring(100, 1), out this.iDescuentoTotalEnLinea);
                this.dDescuento = FuncionesComunes.ConvertirCadenaEnDecimal(sHT.Substring(66, 2), 0, "0");
                this.dImporteDelRedondeo = FuncionesComunes.ConvertirCadenaEnDecimal(sHT.Substring(33, 2), 2, sHT.Substring(32, 1));
                if (IdTienda > 0)
                {
                    // Rounding: two characters at 33, sign at 32; total: nine characters at 23,
                    // sign at 22.
                    this.dImporteDelRedondeo = FuncionesComunes.ConvertirCadenaEnDecimal(sHT.Substring(33, 2), DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), sHT.Substring(32, 1));
                    this.ImporteTotal = FuncionesComunes.ConvertirCadenaEnDecimal(sHT.Substring(23, 9), DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), sHT.Substring(22, 1));
                }
                else
                {
                    this.dImporteDelRedondeo = FuncionesComunes.ConvertirCadenaEnDecimal(sHT.Substring(33, 2), DatosComunes.NumeroDecimalesImporte, sHT.Substring(32, 1));
                    this.ImporteTotal = FuncionesComunes.ConvertirCadenaEnDecimal(sHT.Substring(23, 9), DatosComunes.NumeroDecimalesImporte, sHT.Substring(22, 1));
                }
                // Seven characters at 91 kept as text, later put into the barcode's 'Y' run by
                // GenerarSQLTicket.
                this.sImporteMonedaSec = sHT.Substring(91,7);
                // The order is the same as in the other closing paths: amounts first, then the
                // derived amount, then the discount on the existing lines.
                CalcularOtrosImportes();
                AplicarDescuentoTotalLineas();
            }

            // Añadimos las líneas del registro a la lista de líneas
            AniadirLineasHT(sHT, tipobalanza);
        }

        // Añadimos el registro HA
        public void AniadirHA(String sHA, Balanza.TIPO_BALANZA tipobalanza)
        {
            // Comprobamos si ya estaba añadido el registro o no tenemos que añadirlo
            if (ExisteRegistroHV(sHA))
                return;

            // Controlamos los tipos de movimientos para LANLAREL
            if (sHA.Substring(10, 1) == "P" || sHA.Substring(10, 1) == "Q" || sHA.Substring(10, 1) == "R")
            {
                // Generamos el fichero de descarga de inventario
                if (DatosComunes.LANLAREL) GenerarFicheroInventario(sHA);
                // HA shares the HV duplicate key (segment at 11) and closing marker ("F" at 13);
                // P, Q and R movements only feed the inventory file.
                return;
            }

            // Si es el primer registro informamos los campos que nos faltan
            if (bPrimerRegistro)
            {
                // Movement letter at 10 and seller id at 30, as in HV.
                bPrimerRegistro = false;
                if (iIdTicket < 0)
                {
                    // Obtenemos el ID para el ticket actual
                    GetIdTicket();
                }
                Int32.TryParse(sHA.Substring(30, 6), out this.iIdVendedor);
                if (sHA.Substring(10, 1) == "E" || sHA.Substring(10, 1) == "R")
                    this.sTipo = "E";
                else
                    this.sTipo = "T";
            }
            // Si es el último registro, informamos los campos que nos faltan y calculamos algunos totales
            if (UltimoTramoHV(sHA.Substring(13, 1)) && !bUltimoTramoGuardado)
            {
                // Closing HA segment.
                bUltimoTramoGuardado = true;
                // Customer id is six characters at 36 here, against five in HV.
                Int32.TryParse(sHA.Substring(36, 6), out this.iIdCliente);
                ObtenerOtrosDatos();
                this.dtFecha = FuncionesComunes.ConvertirCadenaEnDateTime(sHA.Substring(120, 10), tipobalanza);
                this.PorcDescuento = FuncionesComunes.ConvertirCadenaEnDecimal(sHA.Substring(28, 2), 0, "0");
                // Flag at 42 and value at 60 differ from the HV positions.
                Int32.TryParse(sHA.Substring(42, 1), out this.iDescuentoTotalEnLinea);
                this.dDescuento = FuncionesComunes.ConvertirCadenaEnDecimal(sHA.Substring(60, 2), 0, "0");
                if (IdTienda > 0)
                {
                    // Rounding and total use the same positions as HV.
                    this.dImporteDelRedondeo = FuncionesComunes.ConvertirCadenaEnDecimal(sHA.Substring(26, 2), DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), sHA.Substring(25, 1));
                    this.ImporteTotal = FuncionesComunes.ConvertirCadenaEnDecimal(sHA.Substring(16, 9), DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), sHA.Substring(15, 1));
                }
                else
                {
                    this.dImporteDelRedondeo = FuncionesComunes.ConvertirCadenaEnDecimal(sHA.Substring(26, 2), DatosComunes.NumeroDecimalesImporte, sHA.Substring(25, 1));
                    this.ImporteTotal = FuncionesComunes.ConvertirCadenaEnDecimal(sHA.Substring(16, 9), DatosComunes.NumeroDecimalesImporte, sHA.Substring(15, 1));
                }

                // As in the other closing paths, totals come before the discount is applied to the
                // lines already added.
                CalcularOtrosImportes();
                AplicarDescuentoTotalLineas();
            }
            
            // Añadimos las líneas del registro a la lista de líneas
            AniadirLineasHA(sHA, tipobalanza);
        }

        // Inicializadores
        public static void InicializarVariables()
        {
            // Loads a setting that LineaTicket keeps for all lines; this has to run before lines
            // are built.
            LineaTicket.CargarParametroUnidadesPor1000();
        }

        public static void IncializarListaIdTickets()
        {
            // Clears the id counters, so the next GetIdTicket for each scale reads MAX(IdTicket)
            // from the database again.
            Ticket.proxIdTicketBalanzas = new Hashtable();
        }
        #region Privados
        /// <summary>
        /// Método que obtiene el siguiente identificador de ticket para la empresa, tienda y balanza maestra
        /// </summary>
        private void GetIdTicket()
        {
            // Gives each ticket the next id for its company, store and master scale; the lock
            // keeps two tickets from taking the same id.
            StringBuilder sbSelect = new StringBuilder();
            // Stays 1 when the table has no ticket for this scale, since a NULL MAX converts to an
            // empty string.
            long idTk = 1;
            lock (proxIdTicketBalanzas)
            {
                Object aux = proxIdTicketBalanzas[Convert.ToString(iIdEmpresa) + "-" + Convert.ToString(iIdTienda) + "-" + Convert.ToString(iIdBalanzaMaestra)];
                // The first time a key is used the counter starts from the database: a stored MAX
                // of 41 gives this ticket 42, and the next ticket on the same scale gets 43
                // without a query.
                if (aux == null)
                {
                    sbSelect.Append("SELECT MAX(IdTicket) AS IdTicket FROM dat_ticket_cabecera ");
                    sbSelect.Append(" WHERE IdEmpresa=" + iIdEmpresa + " AND IdTienda=" + iIdTienda);
                    sbSelect.Append(" AND IdBalanzaMaestra=" + iIdBalanzaMaestra);
                    Object o = AccesoDatosGenerico.EjecutaScalar(oConexion, sbSelect.ToString());
                    if (!String.IsNullOrEmpty(Convert.ToString(o)))
                        idTk = Convert.ToInt64(o) + 1;

                    // Stores the id just handed out, not the next one; the else branch adds 1
                    // before using it.
                    proxIdTicketBalanzas.Add(Convert.ToString(iIdEmpresa) + "-" + Convert.ToString(iIdTienda) + "-" + Convert.ToString(iIdBalanzaMaestra), idTk);

                }
                else
                {
                    idTk = Convert.ToInt64(proxIdTicketBalanzas[Convert.ToString(iIdEmpresa) + "-" + Convert.ToString(iIdTienda) + "-" + Convert.ToString(iIdBalanzaMaestra)]);
                    idTk = idTk + 1;
                    proxIdTicketBalanzas[Convert.ToString(iIdEmpresa) + "-" + Convert.ToString(iIdTienda) + "-" + Convert.ToString(iIdBalanzaMaestra)] = idTk;
                }
            }
            // Written outside the lock; only this instance reads the field.
            this.iIdTicket = idTk;
        }

        /// <summary>
        /// Método que comprueba si llega un registro LA repetido
        /// </summary>
        /// <param name="sLA"></param>
        /// <returns></returns>
        private bool ExisteRegistroLA(String sLA)
        {
            // Key is the four characters at 17 (two-digit hour interval plus two-digit
            // sub-interval); checking also records the key, so the first call for a segment
            // returns false and later calls true.
            bool bExisteRegistro = false;
            String sTramo = sLA.Substring(17, 2) + sLA.Substring(19, 2);
            if (this.lstTramosMensajes.Contains(sTramo))
            {
                bExisteRegistro = true;
            }
            else
            {
                bExisteRegistro = false;
                lstTramosMensajes.Add(sTramo);
            }
            return bExisteRegistro;
        }

        /// <summary>
        /// Método que comprueba si llega un registro LY repetido
        /// </summary>
        /// <param name="sLY"></param>
        /// <returns></returns>
        private bool ExisteRegistroLY(String sLY)
        {
            // Same check for LY, whose key is one position later, at 18.
            bool bExisteRegistro = false;
            String sTramo = sLY.Substring(18, 2) + sLY.Substring(20, 2);
            if (this.lstTramosMensajes.Contains(sTramo))
            {
                bExisteRegistro = true;
            }
            else
            {
                bExisteRegistro = false;
                lstTramosMensajes.Add(sTramo);
            }
            return bExisteRegistro;
        }

        /// <summary>
        /// Método que comprueba si llega un registro HV repetido
        /// </summary>
        /// <param name="sHV"></param>
        /// <returns></returns>
        private bool ExisteRegistroHV(String sHV)
        {
            // HV and HA key on the two-digit segment at 11 only.
            bool bExisteRegistro = false;
            String sTramo = sHV.Substring(11, 2);
            if (this.lstTramosMensajes.Contains(sTramo))
            {
                bExisteRegistro = true;
            }
            else
            {
                bExisteRegistro = false;
                lstTramosMensajes.Add(sTramo);
            }
            return bExisteRegistro;
        }

        /// <summary>
        /// Método que comprueba si llega un registro HT repetido
        /// </summary>
        /// <param name="sHT"></param>
        /// <returns></returns>
        private bool ExisteRegistroHT(String sHT)
        {
            // HT keys on the two-digit segment at 17, the first half of the pair that
            // UltimoTramoHT compares.
            bool bExisteRegistro = false;
            String sTramo = sHT.Substring(17, 2);
            if (this.lstTramosMensajes.Contains(sTramo))
            {
                bExisteRegistro = true;
            }
            else
            {
                bExisteRegistro = false;
                lstTramosMensajes.Add(sTramo);
            }
            return bExisteRegistro;
        }

        /// <summary>
        /// Método que obtiene algunos datos que aún no tenemos: NombreEmpresa, NombreTienda, NombreBalanzaMaestra, NombreVendedor, NombreCliente y los datos del cliente
        /// </summary>
        private void ObtenerOtrosDatos()
        {
            // Sends five SELECTs in one command; the result tables arrive in order (company,
            // store, scale, seller, customer), and the Tables[0] to Tables[4] indexes below depend
            // on that order.
            StringBuilder sbSelect = new StringBuilder();
            sbSelect.Append("SELECT NombreEmpresa FROM dat_empresa WHERE IdEmpresa=" + this.iIdEmpresa + ";");
            sbSelect.Append("SELECT Nombre FROM dat_tienda WHERE IdEmpresa=" + this.iIdEmpresa + " AND IdTienda=" + this.iIdTienda + ";");
            sbSelect.Append("SELECT Nombre FROM dat_balanza WHERE IdEmpresa=" + this.iIdEmpresa + " AND IdTienda=" + this.iIdTienda + " AND IdBalanza=" + this.iIdBalanzaMaestra + ";");
            sbSelect.Append("SELECT Nombre FROM dat_vendedor WHERE IdEmpresa=" + this.iIdEmpresa + " AND IdVendedor=" + this.iIdVendedor + ";");
            // The customer query reads different columns when DatosComunes.LANLAREL is set,
            // matching the column list GenerarSQLTicket writes in that mode.
            if (!DatosComunes.LANLAREL)
            {
                sbSelect.Append("SELECT Nombre, DNI, Direccion, CodPostal, Poblacion, Provincia, Telefono1 FROM dat_cliente WHERE IdEmpresa=" + this.iIdEmpresa + " AND IdCliente=" + this.iIdCliente + ";");
            }
            else
            {
                sbSelect.Append("SELECT Nombre, NombreLargo, Direccion, CodPostal, Localidad, NIF FROM dat_cliente WHERE IdEmpresa=" + this.iIdEmpresa + " AND IdCliente= " + this.iIdCliente + ";");
            }
            // The customer query runs even when the customer id is 0 or less, but its result is
            // then ignored.
            DataSet dstObtenerOtrosDatos = AccesoDatosGenerico.EjecutaQuery(oConexion, sbSelect.ToString());
            // A missing row leaves the name empty, and GenerarSQLTicket then writes an empty
            // string for it.
            if (dstObtenerOtrosDatos.Tables[0].Rows.Count > 0)
                this.sNombreEmpresa = Convert.ToString(dstObtenerOtrosDatos.Tables[0].Rows[0]["NombreEmpresa"]);
            if (dstObtenerOtrosDatos.Tables[1].Rows.Count > 0)
                this.sNombreTienda = Convert.ToString(dstObtenerOtrosDatos.Tables[1].Rows[0]["Nombre"]);
            if (dstObtenerOtrosDatos.Tables[2].Rows.Count > 0)
                this.sNombreBalanzaMaestra = Convert.ToString(dstObtenerOtrosDatos.Tables[2].Rows[0]["Nombre"]);
            // The seller name is read only for ids above 0; CrearTicket replaces it afterwards
            // with the name from its header row.
            if (this.iIdVendedor > 0 && dstObtenerOtrosDatos.Tables[3].Rows.Count > 0)
                this.sNombreVendedor = Convert.ToString(dstObtenerOtrosDatos.Tables[3].Rows[0]["Nombre"]);
            // With no customer (id 0 or less) every customer field stays empty, and
            // GenerarSQLTicket writes NULLs instead.
            if (this.iIdCliente > 0)
            {
                if (!DatosComunes.LANLAREL)
                {
                    if (dstObtenerOtrosDatos.Tables[4].Rows.Count > 0)
                    {
                        this.sNombreCliente = Convert.ToString(dstObtenerOtrosDatos.Tables[4].Rows[0]["Nombre"]);
                        this.sDNICliente = Convert.ToString(dstObtenerOtrosDatos.Tables[4].Rows[0]["DNI"]);
                        this.sDireccionCliente = Convert.ToString(dstObtenerOtrosDatos.Tables[4].Rows[0]["Direccion"]);
                        this.sCPCliente = Convert.ToString(dstObtenerOtrosDatos.Tables[4].Rows[0]["CodPostal"]);
                        this.sPoblacionCliente = Convert.ToString(dstObtenerOtrosDatos.Tables[4].Rows[0]["Poblacion"]);
                        this.sProvinciaCliente = Convert.ToString(dstObtenerOtrosDatos.Tables[4].Rows[0]["Provincia"]);
                        this.sTelefonoCliente = Convert.ToString(dstObtenerOtrosDatos.Tables[4].Rows[0]["Telefono1"]);
                    }
                }
                else
                {
                    if (dstObtenerOtrosDatos.Tables[4].Rows.Count > 0)
                    {
                        this.sNombreCliente = Convert.ToString(dstObtenerOtrosDatos.Tables[4].Rows[0]["Nombre"]);
                        this.sNombreLargoCliente = Convert.ToString(dstObtenerOtrosDatos.Tables[4].Rows[0]["NombreLargo"]);
                        this.sDireccionCliente = Convert.ToString(dstObtenerOtrosDatos.Tables[4].Rows[0]["Direccion"]);
                        this.sCPCliente = Convert.ToString(dstObtenerOtrosDatos.Tables[4].Rows[0]["CodPostal"]);
                        this.sPoblacionCliente = Convert.ToString(dstObtenerOtrosDatos.Tables[4].Rows[0]["Localidad"]);
                        this.sDNICliente = Convert.ToString(dstObtenerOtrosDatos.Tables[4].Rows[0]["NIF"]);
                    }
                }
            }
        }

        /// <summary>
        /// Método que añade las líneas de una envolvente LA (balanzas teclado/mixtas selección fruta)
        /// </summary>
        /// <param name="sLA"></param>
        /// <param name="tipobalanza">Tipo de balanza</param>
        private void AniadirLineasLA(String sLA, Balanza.TIPO_BALANZA tipobalanza)
        {
            // Sequence number for the lines: hour interval at 17 and sub-interval at 19; a
            // non-numeric field counts as 0.
            int iIntervaloHora = 0;
            Int32.TryParse(sLA.Substring(17, 2), out iIntervaloHora);
            int iIntervalo30 = 0;
            Int32.TryParse(sLA.Substring(19, 2), out iIntervalo30);
            int iMinutosDesdeInicio;
            // A closing segment uses hour*60 + sub*2 + 1 and any other uses (hour-1)*60 instead;
            // with hour 02 and sub 05 that gives 131 closing or 71 otherwise, and each slot adds
            // its index (131 to 134).
            if (UltimoTramoLA(sLA.Substring(6, 1)))
                iMinutosDesdeInicio = (iIntervaloHora * 60) + (iIntervalo30 * 2) + 1;
            else
                iMinutosDesdeInicio = ((iIntervaloHora - 1) * 60) + (iIntervalo30 * 2) + 1;
            // Four 21-character slots start at 36 (36, 57, 78, 99); a slot equal to the
            // zero-filled blank string is empty and skipped.
            int iIndiceInicioControl = 36;
            int iLongitudControl = 21;
            int iNumControles = 4;
            String sCadenaBlancoLineaLA = FuncionesComunes.RellenarCadenaConCeros(String.Empty, iLongitudControl, this.log);
            bool bForzar = false;
            for (int i = 0; i < iNumControles; i++)
            {
                if (sLA.Substring(iIndiceInicioControl + (i * iLongitudControl), iLongitudControl) != sCadenaBlancoLineaLA)
                {
                    // Every slot after the first gets the forced flag, since it is only ever set
                    // to true inside the loop.
                    if (i > 0) bForzar = true;
                    LineaTicket objLineaTicket = new LineaTicket(bForzar, this.log, this, sLA, iMinutosDesdeInicio + i, oConexion, tipobalanza);
                    this.lstLineasTicket.Add(objLineaTicket);
                    // iNumLines counts only the lines built, so skipped blank slots do not count.
                    iNumLineas++;
                }
            }
        }

        /// <summary>
        /// Método que añade las líneas de una envolvente LY (balanzas teclado/mixtas selección fruta)
        /// </summary>
        /// <param name="sLY"></param>
        /// <param name="tipobalanza">Tipo de balanza</param>
        private void AniadirLineasLY(String sLY, Balanza.TIPO_BALANZA tipobalanza)
        {
            // Sequence number from the hour interval at 18 and the sub-interval at 20, with the
            // same closing and non-closing formulas as LA.
            int iIntervaloHora = 0;
            Int32.TryParse(sLY.Substring(18, 2), out iIntervaloHora);
            int iIntervalo30 = 0;
            Int32.TryParse(sLY.Substring(20, 2), out iIntervalo30);
            int iMinutosDesdeInicio;
            if (UltimoTramoLY(sLY.Substring(6, 1)))
                iMinutosDesdeInicio = (iIntervaloHora * 60) + (iIntervalo30 * 2) + 1;
            else
                iMinutosDesdeInicio = ((iIntervaloHora - 1) * 60) + (iIntervalo30 * 2) + 1;
            // Two 38-character slots at 44 and 82; an all-zero slot means no article.
            String sCadenaBlancoLineaLY = "00000000000000000000000000000000000000";
            if (sLY.Substring(44, 38) != sCadenaBlancoLineaLY)
            {
                LineaTicket objLineaTicket = new LineaTicket(false, this.log, this, sLY, iMinutosDesdeInicio, oConexion, tipobalanza);
                this.lstLineasTicket.Add(objLineaTicket);
                iNumLineas++;
            }
            if (sLY.Substring(82, 38) != sCadenaBlancoLineaLY)
            {
                // The second slot is built with the forced flag and the next sequence number.
                LineaTicket objLineaTicket = new LineaTicket(true, this.log, this, sLY, iMinutosDesdeInicio + 1, oConexion, tipobalanza);
                this.lstLineasTicket.Add(objLineaTicket);
                iNumLineas++;
            }
        }

        /// <summary>
        /// Método que añade las líneas de una envolvente HV (balanzas venta asistida)
        /// </summary>
        /// <param name="sHV"></param>
        /// <param name="tipobalanza">Tipo de balanza</param>
        private void AniadirLineasHV(String sHV, Balanza.TIPO_BALANZA tipobalanza)
        {
            // Sequence number from the two-digit segment at 11: segment 07 gives 15 for the first
            // slot and 16 for the second.
            int iTramo;
            Int32.TryParse(sHV.Substring(11, 2), out iTramo);
            int iMinutosDesdeInicio = (iTramo * 2) + 1;

            // Two 39-character slots at 41 and 80; the all-zero string marks an empty slot.
            String sCadenaBlancoLineaHV = "000000000000000000000000000000000000000";
            if (sHV.Substring(41, 39) != sCadenaBlancoLineaHV)
            {
                LineaTicket objLineaTicket = new LineaTicket(false, this.log, this, sHV, iMinutosDesdeInicio, oConexion, tipobalanza);
                this.lstLineasTicket.Add(objLineaTicket);
                iNumLineas++;
            }
            if (sHV.Substring(80, 39) != sCadenaBlancoLineaHV)
            {
                LineaTicket objLineaTicket = new LineaTicket(true, this.log, this, sHV, iMinutosDesdeInicio + 1, oConexion, tipobalanza);
                this.lstLineasTicket.Add(objLineaTicket);
                iNumLineas++;
            }
        }

        /// <summary>
        /// Método que añade las líneas de una envolvente HA (balanzas ARTSELCOM cobro automático)
        /// </summary>
        /// <param name="sHA"></param>
        /// <param name="tipobalanza">Tipo de balanza</param>
        private void AniadirLineasHA(String sHA, Balanza.TIPO_BALANZA tipobalanza)
        {
            // HA sequence number is the segment plus one (segment 07 gives 8), and each record has
            // a single slot.
            int iTramo;
            Int32.TryParse(sHA.Substring(11, 2), out iTramo);
            int iMinutosDesdeInicio = iTramo + 1;

            // One 56-character slot at 41; 56 zeros mean no article.
            String sCadenaBlancoLineaHA = new String('0', 56);
            if (sHA.Substring(41, 56) != sCadenaBlancoLineaHA)
            {
                LineaTicket objLineaTicket = new LineaTicket(false, this.log, this, sHA, iMinutosDesdeInicio, oConexion, tipobalanza);
                this.lstLineasTicket.Add(objLineaTicket);
                iNumLineas++;
            }
        }

        /// <summary>
        /// Método que añade las líneas de una envolvente HT (balanzas ARTSELCOM cobro asistido)
        /// </summary>
        /// <param name="sHT"></param>
        /// <param name="tipobalanza">Tipo de balanza</param>
        private void AniadirLineasHT(String sHT, Balanza.TIPO_BALANZA tipobalanza)
        {
            // HT uses the segment number at 17 itself as the sequence number, or 0 if it is not
            // numeric.
            int iTramo = 0;
            Int32.TryParse(sHT.Substring(17, 2), out iTramo);

            // One 41-character slot at 48; 41 zeros mean no article.
            String sCadenaBlancoLineaHT = "00000000000000000000000000000000000000000";
            if (sHT.Substring(48, 41) != sCadenaBlancoLineaHT)
            {
                LineaTicket objLineaTicket = new LineaTicket(false, this.log, this, sHT, iTramo, oConexion, tipobalanza);
                this.lstLineasTicket.Add(objLineaTicket);
                iNumLineas++;
            }
        }

        /// <summary>
        /// Método que indica si el tramo LA corresponde al último del buffer
        /// </summary>
        /// <param name="sClave2"></param>
        /// <returns></returns>
        private bool UltimoTramoLA(String sClave2)
        {
            // Closing letters for LA are B, E, I, N and O; every other movement letter is an
            // intermediate segment.
            if (sClave2 == "B" || sClave2 == "E" || sClave2 == "I" || sClave2 == "N" || sClave2 == "O")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Método que indica si el tramo LY corresponde al último del buffer
        /// </summary>
        /// <param name="sClave2"></param>
        /// <returns></returns>
        private bool UltimoTramoLY(String sClave2)
        {
            // LY uses the same closing letters as LA.
            if (sClave2 == "B" || sClave2 == "E" || sClave2 == "I" || sClave2 == "N" || sClave2 == "O")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Método que indica si el tramo HV corresponde al último del buffer
        /// </summary>
        /// <param name="sUbicacion"></param>
        /// <returns></returns>
        private bool UltimoTramoHV(String sUbicacion)
        {
            // HV and HA mark the closing segment with "F" at position 13.
            if (sUbicacion == "F")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Método que indica si el tramo HT corresponde al último del buffer
        /// </summary>
        /// <param name="sLineas"></param>
        /// <returns></returns>
        private bool UltimoTramoHT(String sLineas)
        {
            // Takes the four characters at 17 and compares the first pair with the second; the
            // caller must pass at least four characters or Substring throws.
            if (sLineas.Substring(0, 2).Equals(sLineas.Substring(2, 2)))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Método que calcula algunos importes del ticket
        /// </summary>
        private void CalcularOtrosImportes()
        {
            // For example, a total of 10.00 with 0.03 rounding gives 9.97, rounded to the store's
            // decimals; CalcularImportesTotales later replaces the total but not this value.
            this.dImporteSinRedondeo = this.dImporteTotal - this.dImporteDelRedondeo;
            if (IdTienda > 0)
                this.dImporteSinRedondeo = Math.Round(this.dImporteSinRedondeo, DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), MidpointRounding.AwayFromZero);
            else
                this.dImporteSinRedondeo = Math.Round(this.dImporteSinRedondeo, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Método que aplica un descuento total cuando existe sobre todas las líneas del ticket
        /// </summary>
        private void AplicarDescuentoTotalLineas()
        {
            // Runs each line's own AplicarDescuentoTotal; only lines already in the list are
            // reached.
            IEnumerator oObjetos = this.lstLineasTicket.GetEnumerator();
            while (oObjetos.MoveNext())
            {
                ((LineaTicket)oObjetos.Current).AplicarDescuentoTotal();
            }
        }

        /// <summary>
        /// Método que calcula los importes totales de todas las líneas del ticket
        /// </summary>
        protected void CalcularImportesTotales()
        {
            // Totals are sums over the lines; an empty list or one with no NORMAL lines leaves
            // every sum at 0.
            decimal sumImporteTotalSinIVAConDtoL = 0;
            decimal sumImporteTotalDelIVAConDtoLConDtoTotal = 0;
            decimal sumImporteDtoTotalLinea = 0;
            decimal sumImporteLineaConDtoTotal = 0;
            decimal sumImporteTotalSinIVAConDtoLConDtoTotal = 0;
            decimal sumImporteDtoTotalLineaSinIVA = 0;
            IEnumerator oObjetos = this.lstLineasTicket.GetEnumerator();
            while (oObjetos.MoveNext())
            {
                // Only lines in the NORMAL state count toward the header totals.
                if (((LineaTicket)oObjetos.Current).EstadoLinea == (int)BAL_LINEA.ESTADO.NORMAL)
                {
                    sumImporteTotalSinIVAConDtoL += ((LineaTicket)oObjetos.Current).ImporteSinIVAConDtoL;
                    sumImporteTotalDelIVAConDtoLConDtoTotal += ((LineaTicket)oObjetos.Current).ImporteDelIVAConDtoLConDtoTotal;
                    sumImporteDtoTotalLinea += ((LineaTicket)oObjetos.Current).ImporteDtoTotalLinea;
                    // A line with no discount amount without VAT keeps Decimal.MinValue there; it
                    // is skipped so the sentinel does not enter the sum.
                    if (((LineaTicket)oObjetos.Current).ImporteDtoTotalLineaSinIVA != Decimal.MinValue)
                        sumImporteDtoTotalLineaSinIVA += ((LineaTicket)oObjetos.Current).ImporteDtoTotalLineaSinIVA;
                    sumImporteLineaConDtoTotal += ((LineaTicket)oObjetos.Current).ImporteLineaConDtoTotal;
                    sumImporteTotalSinIVAConDtoLConDtoTotal += ((LineaTicket)oObjetos.Current).ImporteSinIVAConDtoLConDtoTotal;
                }
            }
            // Replaces the total read from the record: lines summing 45.00 after discount with
            // 5.00 of discounts give ImporteTotal 45.00, ImporteLineas 50.00 and ImporteDescuento
            // 5.00.
            this.ImporteTotal = sumImporteLineaConDtoTotal;
            // Assigned after ImporteTotal, so for sale type 3 with a discount percentage
            // dImporteTotal3 ends up as the lines amount, the value this setter stores.
            this.ImporteLineas = sumImporteLineaConDtoTotal + sumImporteDtoTotalLinea;
            this.ImporteDescuento = sumImporteDtoTotalLinea;
            this.dImporteDtoTotalSinIVA = sumImporteDtoTotalLineaSinIVA;
            // The sums without VAT and of the VAT itself are rounded to the store's decimals, or
            // the global count when there is no store id.
            if (IdTienda > 0)
            {
                this.dImporteTotalSinIVAConDtoL = sumImporteTotalSinIVAConDtoL;
                this.dImporteTotalSinIVAConDtoL = Math.Round(this.dImporteTotalSinIVAConDtoL, DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), MidpointRounding.AwayFromZero);
                this.dImporteTotalSinIVAConDtoLConDtoTotal = sumImporteTotalSinIVAConDtoLConDtoTotal;
                this.dImporteTotalSinIVAConDtoLConDtoTotal = Math.Round(this.dImporteTotalSinIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), MidpointRounding.AwayFromZero);
                this.dImporteTotalDelIVAConDtoLConDtoTotal = sumImporteTotalDelIVAConDtoLConDtoTotal;
                this.dImporteTotalDelIVAConDtoLConDtoTotal = Math.Round(this.dImporteTotalDelIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporteTienda(IdTienda, oConexion), MidpointRounding.AwayFromZero);
            }
            else
            {
                this.dImporteTotalSinIVAConDtoL = sumImporteTotalSinIVAConDtoL;
                this.dImporteTotalSinIVAConDtoL = Math.Round(this.dImporteTotalSinIVAConDtoL, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                this.dImporteTotalSinIVAConDtoLConDtoTotal = sumImporteTotalSinIVAConDtoLConDtoTotal;
                this.dImporteTotalSinIVAConDtoLConDtoTotal = Math.Round(this.dImporteTotalSinIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
                this.dImporteTotalDelIVAConDtoLConDtoTotal = sumImporteTotalDelIVAConDtoLConDtoTotal;
                this.dImporteTotalDelIVAConDtoLConDtoTotal = Math.Round(this.dImporteTotalDelIVAConDtoLConDtoTotal, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Comprueba si ya existe una FormaPago
        /// </summary>
        /// <param name="iIdFormaPago"></param>
        /// <returns></returns>
        private bool ExisteFormaPago(int iIdFormaPago)
        {
            // An id of 0 or less counts as existing, so empty or non-numeric payment slots are
            // never added; otherwise the current list is searched for the same id.
            bool bExisteFormaPago = false;
            if (iIdFormaPago > 0)
            {
                foreach (FormaPago objFormaPago in this.lstFormasPago)
                {
                    if (objFormaPago.IdFormaPago == iIdFormaPago)
                    {
                        bExisteFormaPago = true;
                        break;
                    }
                }
            }
            else
            {
                bExisteFormaPago = true;
            }
            return bExisteFormaPago;
        }

        /// <summary>
        /// Método que genera un registro en el fichero de descarga de inventario con los datos del registro
        /// </summary>
        /// <param name="registro"></param>
        private void GenerarFicheroInventario(String registro)
        {
            // Obtenemos el Path del fichero de inventario
            DataTable dtLANLAREL = AccesoDatosGenerico.EjecutaQuery(oConexion, "Select * from dat_configuracion_lanlarel").Tables[0];
            // Configuration is read on every call; a file is written only when the first row's
            // GenerarFicheroInventario value is the string "1".
            if (dtLANLAREL.Rows.Count > 0 && !String.IsNullOrEmpty(Convert.ToString(dtLANLAREL.Rows[0]["GenerarFicheroInventario"])) && Convert.ToString(dtLANLAREL.Rows[0]["GenerarFicheroInventario"]) == "1")
            {
                String sNombreFichero = String.Empty;
                StreamWriter objFichero = null;
                try
                {
                    // Construimos el nombre del fichero de inventario
                    String sSufijoFichero = registro.Substring(128, 2) + registro.Substring(126, 2) + registro.Substring(124, 2);
                    // The file name joins the two-character groups at 128, 126 and 124 in that
                    // order (characters "AABBCC" at 124 give "CCBBAA"); a configured folder is
                    // created if missing and gets a backslash separator when it lacks one.
                    if (!String.IsNullOrEmpty(Convert.ToString(dtLANLAREL.Rows[0]["PathFicheroInventario"]).Trim()))
                    {
                        if (!Directory.Exists(Convert.ToString(dtLANLAREL.Rows[0]["PathFicheroInventario"]).Trim()))
                        {
                            Directory.CreateDirectory(Convert.ToString(dtLANLAREL.Rows[0]["PathFicheroInventario"]).Trim());
                        }
                        if (Convert.ToString(dtLANLAREL.Rows[0]["PathFicheroInventario"]).Trim().EndsWith("\\"))
                        {
                            sNombreFichero = Convert.ToString(dtLANLAREL.Rows[0]["PathFicheroInventario"]).Trim() + "Inventory_" + sSufijoFichero + ".txt";
                        }
                        else
                        {
                            sNombreFichero = Convert.ToString(dtLANLAREL.Rows[0]["PathFicheroInventario"]).Trim() + "\\Inventory_" + sSufijoFichero + ".txt";
                        }
                    }
                    else
                    {
                        // Without a configured folder a relative path is used, resolved against
                        // the process's working directory.
                        if (!Directory.Exists("..\\LANLAREL\\Inventory"))
                        {
                            Directory.CreateDirectory("..\\LANLAREL\\Inventory");
                        }
                        sNombreFichero = "..\\LANLAREL\\Inventory\\Inventory_" + sSufijoFichero + ".txt";
                    }

                    // Creamos las líneas que se añadirán al fichero de inventario
                    objFichero = new StreamWriter(sNombreFichero, true, Encoding.Default);
                    // The file is opened for appending, so records from the same suffix build up
                    // one file; empty entries from ObtenerLineasInventario are skipped.
                    foreach (String sLinea in ObtenerLineasInventario(registro))
                    {
                        if (sLinea.Length > 0)
                        {
                            objFichero.WriteLine(sLinea);
                        }
                    }
                    objFichero.Close();
                    objFichero.Dispose();
                }
                catch (Exception ex)
                {
                    // Any failure (folder, file, query) is logged and swallowed, so the ticket
                    // import goes on.
                    log.GuardaLog("GenerarFicheroInventario: " + ex.Message + "-" + ex.StackTrace);
                    // Releasing the file flushes what is left, which can fail again after a failed write.
                    try { if (objFichero != null) objFichero.Dispose(); } catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Método que retorna un array de líneas con el detalle de artículos a añadir al fichero de descarga de invetario
        /// </summary>
        /// <param name="registro"></param>
        /// <returns></returns>
        private String[] ObtenerLineasInventario(String registro)
        {

            // Builds the inventory lines as one ';'-joined string, then splits it; the record kind
            // is read from positions 2 and 3.
            String sLineas = String.Empty;
            int iCodArticulo = Int32.MinValue;
            String sPeso = String.Empty;
            // LY and HV records hold two article slots, so the loop runs twice; HT and HA have one
            // and stop after the first pass.
            for (int i = 0; i < 2; i++)
            {
                if (registro.Substring(2, 2) == "LY")
                {
                    // LY slots are 38 apart: article code at 44 or 82, weight six characters after
                    // the code.
                    Int32.TryParse(registro.Substring(44 + (i * 38), 6), out iCodArticulo);
                    sPeso = registro.Substring(44 + 6 + (i * 38), 6);
                }
                else if (registro.Substring(2, 2) == "HV")
                {
                    // HV slots are 39 apart: code at 41 or 80, weight at 64 or 103.
                    Int32.TryParse(registro.Substring(41 + (i * 39), 6), out iCodArticulo);
                    sPeso = registro.Substring(64 + (i * 39), 6);
                }
                else if (registro.Substring(2, 2) == "HT")
                {
                    Int32.TryParse(registro.Substring(49, 6), out iCodArticulo);
                    sPeso = registro.Substring(72, 6);
                }
                else if (registro.Substring(2, 2) == "HA")
                {
                    Int32.TryParse(registro.Substring(43, 6), out iCodArticulo);
                    sPeso = registro.Substring(66, 6);
                }
                // A code of 0 or less (non-numeric or empty slot, since TryParse writes 0) adds no
                // line.
                if (iCodArticulo > 0)
                {
                    // Obtenemos la descripción del artículo
                    String sDescripcionArticulo = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(oConexion, "Select Descripcion from dat_articulo where IdArticulo=" + iCodArticulo));
                    // The description is cut or padded with spaces to exactly 20 characters; an
                    // unknown article gives 20 spaces.
                    if (sDescripcionArticulo.Length > 20)
                        sDescripcionArticulo = sDescripcionArticulo.Substring(0, 20);
                    else if (sDescripcionArticulo.Length < 20)
                        sDescripcionArticulo = sDescripcionArticulo + new String(' ', (20 - sDescripcionArticulo.Length));
                    // Semicolons in the description are swapped for a marker so the split below
                    // does not cut a line; the loop further down restores them.
                    sDescripcionArticulo = sDescripcionArticulo.Replace(";", "#/&()"); // Para no confundirlo con el separador de líneas

                    // Añadimos la línea con el detalle
                    if (!String.IsNullOrEmpty(sLineas)) sLineas += ";"; // Separador de líneas que no se añadirá en la última línea
                    // Each line is 42 characters: date groups reversed as in the file name, four
                    // time characters at 120, six-digit zero-padded code (123 becomes 000123),
                    // description, and the six-character weight.
                    String sFecha = registro.Substring(128, 2) + registro.Substring(126, 2) + registro.Substring(124, 2);
                    String sHora = registro.Substring(120, 4);
                    sLineas += sFecha + sHora + iCodArticulo.ToString("000000") + sDescripcionArticulo + sPeso;
                }
                if (registro.Substring(2, 2) == "HT" || registro.Substring(2, 2) == "HA") break;
            }
           
            // Convertimos las líneas en un array
            String[] aLineas = sLineas.Split(';');
            // When no slot had an article the split returns one empty string, which
            // GenerarFicheroInventario skips.
            for (int i = 0; i < aLineas.Length; i++)
            {
                aLineas[i] = aLineas[i].Replace("#/&()", ";"); // Revertimos el cambio para no confundirlo con el separador de líneas
            }

            return aLineas;
        }

        /// <summary>
        /// Método para crear el ticket con un datarow de cabecera y un data row con las líneas del ticket
        /// </summary>
        private void CrearTicket(DataRow drCabecera, DataRow[] aLineas)
        {
            // Id and ticket number come from the row, so GetIdTicket and the shared counter are
            // not used for tickets built this way.
            Int64.TryParse(Convert.ToString(drCabecera["Cod_Ticket"]), out iIdTicket);
            Int64.TryParse(Convert.ToString(drCabecera["Num_Ticket"]), out iNumTicket);
            // The company comes from configuration, not from the row.
            this.iIdEmpresa = ConfiguracionApp.ID_EMPRESA;
            Int32.TryParse(Convert.ToString(drCabecera["Tienda"]), out this.iIdTienda);
            Int32.TryParse(Convert.ToString(drCabecera["Balanza"]), out this.iIdBalanzaMaestra);
            this.iIdBalanzaEsclava = -1;
            Int32.TryParse(Convert.ToString(drCabecera["Vendedor"]), out this.iIdVendedor);
            // Seller and customer ids must be set before ObtenerOtrosDatos, whose queries use
            // them.
            Int32.TryParse(Convert.ToString(drCabecera["NumeroCliente"]), out this.iIdCliente);
            ObtenerOtrosDatos();
            // The row's seller name replaces whatever ObtenerOtrosDatos found.
            this.sNombreVendedor = Convert.ToString(drCabecera["Nombre_Vendedor"]);
            this.sTipo = "T";
            DateTime.TryParse(Convert.ToString(drCabecera["Fecha"]), out this.dtFecha);
            // The time takes hours from characters 0-1 and minutes from 3-4 of "Hora": "09:45"
            // gives 09:45:00; a shorter or non-numeric value throws.
            this.dtFecha = new DateTime(this.dtFecha.Year, dtFecha.Month, dtFecha.Day, Convert.ToInt32(Convert.ToString(drCabecera["Hora"]).Substring(0, 2)), Convert.ToInt32(Convert.ToString(drCabecera["Hora"]).Substring(3, 2)), 0);
            decimal iAux;
            // The percentage is set before the total because the ImporteTotal setter reads it;
            // iTipoVenta keeps its default 2 here, so the copies go to the …2 set.
            Decimal.TryParse(Convert.ToString(drCabecera["DescuentoTotal"]), out iAux);
            this.PorcDescuento = iAux;
            Decimal.TryParse(Convert.ToString(drCabecera["Importe_Dto"]), out iAux);
            // The row's "Importe_Dto" value is stored as the rounding amount.
            this.dImporteDelRedondeo = iAux;
            Decimal.TryParse(Convert.ToString(drCabecera["Importe"]), out iAux);
            this.ImporteTotal = iAux;
            CalcularOtrosImportes();
            // The line count comes from the header row, not from the number of line rows passed
            // in.
            Int32.TryParse(Convert.ToString(drCabecera["Num_Operaciones"]), out iNumLineas);
            Int64.TryParse(Convert.ToString(drCabecera["FinDiaTratado"]), out this.iIdFinDeDia);
            // Every line row is added as is; no duplicate or blank check is made here.
            for (int i = 0; i < aLineas.Length; i++)
            {
                LineaTicket objLineaTicket = new LineaTicket(aLineas[i], this, oConexion);
                this.lstLineasTicket.Add(objLineaTicket);
            }
            int iIdFormaPago;
            // Up to two payment methods are read, each kept only when both its id and its amount
            // are above 0.
            Int32.TryParse(Convert.ToString(drCabecera["ModoPago1"]), out iIdFormaPago);
            Decimal.TryParse(Convert.ToString(drCabecera["ImporteModoPago1"]), out iAux);
            if (iIdFormaPago > 0 && iAux > 0)
            {
                FormaPago objFormaPago = new FormaPago(this, iAux, iIdFormaPago, oConexion);
                this.lstFormasPago.Add(objFormaPago);
            }
            Int32.TryParse(Convert.ToString(drCabecera["ModoPago2"]), out iIdFormaPago);
            Decimal.TryParse(Convert.ToString(drCabecera["ImporteModoPago2"]), out iAux);
            if (iIdFormaPago > 0 && iAux > 0)
            {
                FormaPago objFormaPago = new FormaPago(this, iAux, iIdFormaPago, oConexion);
                this.lstFormasPago.Add(objFormaPago);
            }
        }
        #endregion
        /// <summary>
        /// Método que genera las sentencias SQL de Insert de los registros de ticket de un ticket dado
        /// </summary>
        /// <param name="sInsertCabecera"></param>
        /// <param name="sInsertLinea"></param>
        /// <param name="sInsertFormaPago"></param>
        /// <param name="sUpdateLotes"></param>
        /// <param name="sHistoricos"></param>
        public virtual void GenerarSQLTicket(ref StringBuilder sInsertCabecera, ref StringBuilder sInsertLinea, ref StringBuilder sInsertFormaPago, ref StringBuilder sUpdateLotes, String sHistoricos)
        {
            // Recomputes the header totals from the lines first, replacing the totals read from
            // the records or the header row.
            this.CalcularImportesTotales();
            // The column list is written only when the builder is empty, so many tickets can add
            // value tuples to one INSERT; sHistoricos is appended to the table name.
            if (String.IsNullOrEmpty(sInsertCabecera.ToString()))
            {
                sInsertCabecera.Append("INSERT INTO dat_ticket_cabecera" + sHistoricos + " (IdTicket, NumTicket, IdEmpresa, NombreEmpresa, IdTienda, NombreTienda, ");
                sInsertCabecera.Append("IdBalanzaMaestra, NombreBalanzaMaestra, IdBalanzaEsclava, Tipo, IdVendedor, NombreVendedor, IdCliente, ");
                // The column list here and the value branches below must stay in the same order
                // and count for each mode.
                if (!DatosComunes.LANLAREL)
                {
                    sInsertCabecera.Append("NombreCliente, DNICliente, DireccionCliente, PoblacionCliente, ProvinciaCliente, CPCliente, TelefonoCliente, ");
                }
                else
                {
                    sInsertCabecera.Append("NombreCliente, NombreLargoCliente, DireccionCliente, CodPostalCliente, LocalidadCliente, NIFCliente, CodigoBarras, IdSeccion, SignoTotal, ImporteTotalAbsoluto, ");
                }
                sInsertCabecera.Append("TipoVenta, ImporteLineas, PorcDescuento, ImporteDescuento, ImporteTotal, ImporteLineas2, PorcDescuento2, ");
                sInsertCabecera.Append("ImporteDescuento2, ImporteTotal2, ImporteLineas3, PorcDescuento3, ImporteDescuento3, ImporteTotal3, ");
                sInsertCabecera.Append("ImporteTotalSinIVAConDtoL, ImporteTotalSinIVAConDtoLConDtoTotal, ImporteDtoTotalSinIVA, ImporteTotalDelIVAConDtoLConDtoTotal, ");
                sInsertCabecera.Append("ImporteSinRedondeo, ImporteDelRedondeo, Fecha, NumLineas, SerieLIdFinDeDia, SerieLTicketErroneo, Modificado, Operacion, Usuario, ");
                sInsertCabecera.Append("TimeStamp, EstadoTicket, ImporteEntregado, ImporteDevuelto, PuntosFidelidad) VALUES ");
            }
            // Text values are put between quotes, with backslashes doubled and single quotes
            // doubled.
            sInsertCabecera.Append("(" + this.iIdTicket + ", " + this.iNumTicket + ", " + this.iIdEmpresa + ", '" + Convert.ToString(this.sNombreEmpresa).Replace("\\", "\\\\").Replace("'", "''") + "', ");
            sInsertCabecera.Append(this.iIdTienda + ", '" + Convert.ToString(this.sNombreTienda).Replace("\\", "\\\\").Replace("'", "''") + "', " + this.iIdBalanzaMaestra + ", '" + Convert.ToString(this.sNombreBalanzaMaestra).Replace("\\", "\\\\").Replace("'", "''") + "', " + this.iIdBalanzaEsclava + ", '");
            sInsertCabecera.Append(this.sTipo + "', " + this.iIdVendedor + ", '" + Convert.ToString(this.sNombreVendedor).Replace("\\", "\\\\").Replace("'", "''") + "', ");
            if (!DatosComunes.LANLAREL)
            {
                // Outside LANLAREL mode the customer takes eight columns (id plus seven texts);
                // without a customer all eight are NULL.
                if (this.iIdCliente > 0)
                {
                    sInsertCabecera.Append(this.iIdCliente + ", '" + Convert.ToString(this.sNombreCliente).Replace("\\", "\\\\").Replace("'", "''") + "', '" + Convert.ToString(this.sDNICliente).Replace("\\", "\\\\").Replace("'", "''") + "', '");
                    sInsertCabecera.Append(Convert.ToString(this.sDireccionCliente).Replace("\\", "\\\\").Replace("'", "''") + "', '" + Convert.ToString(this.sPoblacionCliente).Replace("\\", "\\\\").Replace("'", "''") + "', '" + Convert.ToString(this.sProvinciaCliente).Replace("\\", "\\\\").Replace("'", "''") + "', '");
                    sInsertCabecera.Append(Convert.ToString(this.sCPCliente).Replace("\\", "\\\\").Replace("'", "''") + "', '" + Convert.ToString(this.sTelefonoCliente).Replace("\\", "\\\\").Replace("'", "''") + "', ");
                }
                else
                {
                    sInsertCabecera.Append("NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, ");
                }

            }
            else
            {
                // In LANLAREL mode the customer takes seven columns (id plus six texts), matching
                // the seven NULLs below.
                if (this.iIdCliente > 0)
                {
                    sInsertCabecera.Append(this.iIdCliente + ", '" + Convert.ToString(this.sNombreCliente).Replace("\\", "\\\\").Replace("'", "''") + "', '" + Convert.ToString(this.sNombreLargoCliente).Replace("\\", "\\\\").Replace("'", "''") + "', '");
                    sInsertCabecera.Append(Convert.ToString(this.sDireccionCliente).Replace("\\", "\\\\").Replace("'", "''") + "', '" + Convert.ToString(this.sCPCliente).Replace("\\", "\\\\").Replace("'", "''") + "', '" + Convert.ToString(this.sPoblacionCliente).Replace("\\", "\\\\").Replace("'", "''") + "', '");
                    sInsertCabecera.Append(Convert.ToString(this.sDNICliente).Replace("\\", "\\\\").Replace("'", "''") + "', ");
                }
                else
                {
                    sInsertCabecera.Append("NULL, NULL, NULL, NULL, NULL, NULL, NULL, ");
                }
                // Si no hay código de barras informamos NULL; si contiene Y se sustituyen por el importe en moneda secundaria
                if (String.IsNullOrEmpty(this.sCodBarras))
                {
                    sInsertCabecera.Append("NULL, ");
                }
                else
                {
                    // The run from the first to the last 'Y' is replaced with the last digits of
                    // the secondary amount: "2100000YYYYY" with "0001250" gives "210000001250",
                    // and a 12-character result gets a check digit appended.
                    if (this.sCodBarras.Contains("Y"))
                    {
                        int iNumCaracteres = this.sCodBarras.LastIndexOf('Y') - this.sCodBarras.IndexOf('Y') + 1;
                        if (this.sImporteMonedaSec.Length > iNumCaracteres)
                        {
                            this.sImporteMonedaSec = this.sImporteMonedaSec.Substring(this.sImporteMonedaSec.Length - iNumCaracteres, iNumCaracteres);
                        }
                        // This changes sCodBarras and sImporteMonedaSec on the instance, so a
                        // second call finds no 'Y' left.
                        this.sCodBarras = this.sCodBarras.Replace(new String('Y', iNumCaracteres), this.sImporteMonedaSec);
                        if (this.sCodBarras.Length == 12) 
                        {
                            this.sCodBarras += FuncionesComunes.GetDigitoControl(this.sCodBarras);
                        }
                    }
                    sInsertCabecera.Append("'" + this.sCodBarras.Replace("\\", "\\\\").Replace("'", "''") + "', ");
                }
                // Int32.MinValue means no section was set, so NULL is written.
                if (this.iIdSeccion == Int32.MinValue)
                {
                    sInsertCabecera.Append("NULL, ");
                }
                else
                {
                    sInsertCabecera.Append(this.iIdSeccion + ", ");
                }
                sInsertCabecera.Append(this.iSignoTotal + ", ");
                // Convert.ToString uses the current culture, so a decimal comma is turned into a
                // dot for the SQL text; the other amounts below do the same.
                sInsertCabecera.Append(Convert.ToString(this.dImporteTotalAbsoluto).Replace(",", ".") + ", ");
            }
            sInsertCabecera.Append(this.iTipoVenta + ", ");
            // With a discount, the main four amounts are written and then the …2 set (type 2) or
            // the …3 set (type 3); without one, only the two totals are written, and the 11 values
            // before ImporteTotal3 always line up with the column list.
            if (this.dPorcDescuento > 0)
            {
                sInsertCabecera.Append(Convert.ToString(dImporteLineas).Replace(",", ".") + ", " + Convert.ToString(dPorcDescuento).Replace(",", ".") + ", ");
                sInsertCabecera.Append(Convert.ToString(dImporteDescuento).Replace(",", ".") + ", " + Convert.ToString(dImporteTotal).Replace(",", ".") + ", ");
                if (iTipoVenta == 2)
                {
                    sInsertCabecera.Append(Convert.ToString(dImporteLineas2).Replace(",", ".") + ", " + Convert.ToString(dPorcDescuento2).Replace(",", ".") + ", " + Convert.ToString(dImporteDescuento2).Replace(",", ".") + ", ");
                    sInsertCabecera.Append(Convert.ToString(dImporteTotal2).Replace(",", ".") + ", NULL, NULL, NULL, ");
                }
                else if (iTipoVenta == 3)
                {
                    sInsertCabecera.Append("NULL, NULL, NULL, " + Convert.ToString(dImporteTotal2).Replace(",", ".") + ", " + Convert.ToString(dImporteLineas3).Replace(",", ".") + ", ");
                    sInsertCabecera.Append(Convert.ToString(dPorcDescuento3).Replace(",", ".") + ", " + Convert.ToString(dImporteDescuento3).Replace(",", ".") + ", ");
                }
            }
            else
            {
                sInsertCabecera.Append("NULL, NULL, NULL, " + Convert.ToString(dImporteTotal).Replace(",", ".") + ", NULL, NULL, NULL, " + Convert.ToString(dImporteTotal2).Replace(",", ".") + ", ");
                sInsertCabecera.Append("NULL, NULL, NULL, ");
            }
            // dImporteTotal3 solo tiene valor si existe un descuento total y además ese descuento total es de venta asistida
            if (iTipoVenta == 3)
            {
                sInsertCabecera.Append(Convert.ToString(dImporteTotal3).Replace(",", ".") + ", " + Convert.ToString(dImporteTotalSinIVAConDtoL).Replace(",", ".") + ", " + Convert.ToString(dImporteTotalSinIVAConDtoLConDtoTotal).Replace(",", ".") + ", ");
            }
            else
            {
                sInsertCabecera.Append("NULL, " + Convert.ToString(dImporteTotalSinIVAConDtoL).Replace(",", ".") + ", " + Convert.ToString(dImporteTotalSinIVAConDtoLConDtoTotal).Replace(",", ".") + ", ");
            }
            sInsertCabecera.Append(Convert.ToString(dImporteDtoTotalSinIVA).Replace(",", ".") + ", " + Convert.ToString(dImporteTotalDelIVAConDtoLConDtoTotal).Replace(",", ".") + ", ");
            // Zero rounding writes NULL for both the amount without rounding and the rounding
            // itself.
            if (this.dImporteDelRedondeo == 0)
            {
                sInsertCabecera.Append("NULL, NULL, '");
            }
            else
            {
                sInsertCabecera.Append(Convert.ToString(dImporteSinRedondeo).Replace(",", ".") + ", " + Convert.ToString(dImporteDelRedondeo).Replace(",", ".") + ", '");
            }
            // The date is written as "yyyy/MM/dd HH:mm:ss"; NumLineas is the count of lines built
            // from the records, or the header row's value in CrearTicket.
            sInsertCabecera.Append(dtFecha.ToString("yyyy/MM/dd HH:mm:ss") + "', " + this.iNumLineas + ", ");
            // An end-of-day id of 0 or less is written as NULL; the values after it are fixed in
            // both branches.
            if (iIdFinDeDia > 0)
            {
                sInsertCabecera.Append(this.iIdFinDeDia + ", 0, 1, 'A', 'Comunicaciones', '");
            }
            else
            {
                sInsertCabecera.Append("NULL, 0, 1, 'A', 'Comunicaciones', '");
            }
            // TimeStamp uses the database server's clock through ObtenerFechaBD, not the local
            // one.
            sInsertCabecera.Append(AccesoDatosGenerico.ObtenerFechaBD(oConexion).ToString("yyyy/MM/dd HH:mm:ss") + "', '");
            // The tuple ends with "), " so the next ticket's tuple can follow it in the same
            // statement.
            sInsertCabecera.Append(this.sEstadoTicket + "', " + Convert.ToString(this.dImporteEntregado).Replace(",", ".") + ", " + Convert.ToString(this.dImporteDevuelto).Replace(",", ".") + ", " + Convert.ToString(this.dPuntosFidelidad).Replace(",", ".") + "), ");

            // Each line appends its own tuple to sInsertLinea, in the order the lines were added.
            IEnumerator e = this.lstLineasTicket.GetEnumerator();
            while (e.MoveNext())
            {
                ((LineaTicket)e.Current).GenerarSQLLinea(ref sInsertLinea, sHistoricos);
            }
            // A ticket of kind other than "E" with no payment gets payment method 1 for the whole
            // recomputed total; it stays in the list, so later calls do not add it again.
            if (lstFormasPago.Count == 0 && this.sTipo != "E")
            {
                FormaPago objFormaPago = new FormaPago(this, this.dImporteTotal, 1, oConexion);
                this.lstFormasPago.Add(objFormaPago);
            }
            IEnumerator oObjetos = this.lstFormasPago.GetEnumerator();
            while (oObjetos.MoveNext())
            {
                ((FormaPago)oObjetos.Current).GenerarSQLFormaPago(ref sInsertFormaPago, sHistoricos);
            }
            // Lot updates are generated last, after payments, and each line gets the ticket kind.
            e = this.lstLineasTicket.GetEnumerator();
            while (e.MoveNext())
            {
                ((LineaTicket)e.Current).GenerarSQLLotes(ref sUpdateLotes, this.sTipo);
            }
        }

        #endregion
    }

}
