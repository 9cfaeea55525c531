/*
 * Builds one payment-method row for a ticket read from a scale and appends it to a multi-row
 * INSERT. Both constructors copy the ticket's identifying fields, then look up the description and
 * cash flag in a static table of payment methods. The first constructor also parses the method and
 * amount from the scale's payment record, while the second takes them as arguments. Callers then
 * pass the same StringBuilder to GenerarSQLFormaPago on each instance, and it writes the column
 * list only while the builder is empty.
 */
namespace ComunicacionesBalPC.ComunicacionesL
{
    using FuncionesCom;
    using System;
    using System.Data;
    using System.Text;

    public class FormaPago
    {
        private decimal dImporteFormaPago;
        private int iContado;
        /// <summary>
        /// Shared by all instances and loaded while it is empty or when a ticket of a company other
        /// than the one it was loaded for needs it.
        /// </summary>
        private static DataTable dtFormaPago = new DataTable();
        private static int iIdEmpresaFormaPago = int.MinValue;
        private int iIdBalanzaEsclava;
        private int iIdBalanzaMaestra;
        private int iIdEmpresa;
        private int iIdFormaPago;
        private long iIdTicket;
        private int iIdTienda;
        private long iNumTicket;
        private int iTipoVenta;
        private LogApp log;
        private IDbConnection oConexion;
        private Ticket oTicket;
        private string sDescripcion = string.Empty;
        private string sLQ;

        /// <summary>
        /// The record must have at least 11 characters, because AsignarValores reads positions 0 to
        /// 10 of it.
        /// </summary>
        public FormaPago(LogApp log_, Ticket oTicket_, string sRegistroLQ, IDbConnection oConexion_)
        {
            this.log = log_;
            this.oTicket = oTicket_;
            this.sLQ = sRegistroLQ;
            this.oConexion = oConexion_;
            this.AsignarValores();
        }

        /// <summary>
        /// Takes the method id and amount directly instead of parsing a record, and fixes the slave
        /// scale id at -1 as the record path does.
        /// </summary>
        public FormaPago(Ticket oTicket_, decimal dImporteFormaPagoDefecto_, int iIdFormaPago_, IDbConnection oConexion_)
        {
            this.oConexion = oConexion_;
            this.iIdTicket = oTicket_.IdTicket;
            this.iNumTicket = oTicket_.NumTicket;
            this.iIdEmpresa = oTicket_.IdEmpresa;
            this.iIdTienda = oTicket_.IdTienda;
            this.iIdBalanzaMaestra = oTicket_.IdBalanzaMaestra;
            this.iIdBalanzaEsclava = -1;
            this.iTipoVenta = oTicket_.TipoVenta;
            this.iIdFormaPago = iIdFormaPago_;
            this.dImporteFormaPago = dImporteFormaPagoDefecto_;
            if (dtFormaPago.Rows.Count == 0 || iIdEmpresaFormaPago != this.iIdEmpresa)
            {
                string strSQL = "SELECT Descripcion, Contado, IdFormaPago FROM dat_forma_pago WHERE IdEmpresa=" + this.iIdEmpresa;
                dtFormaPago = AccesoDatosGenerico.EjecutaQuery(this.oConexion, strSQL).Tables[0];
                iIdEmpresaFormaPago = this.iIdEmpresa;
            }
            if (dtFormaPago.Rows.Count > 0)
            {
                DataRow[] dr = dtFormaPago.Select("IdFormaPago=" + this.iIdFormaPago);
                if (dr.Length != 0)
                {
                    this.sDescripcion = Convert.ToString(dr[0]["Descripcion"]);
                    // If Contado is null or not a number, TryParse sets iContado to 0.
                    int.TryParse(Convert.ToString(dr[0]["Contado"]), out this.iContado);
                }
                else
                {
                    // A method id with no matching row gets an empty description and a cash flag
                    // of 1, the same as an empty table at the else branch below.
                    this.sDescripcion = string.Empty;
                    this.iContado = 1;
                }
            }
            else
            {
                this.sDescripcion = string.Empty;
                this.iContado = 1;
            }
        }

        private void AsignarValores()
        {
            this.iIdTicket = this.oTicket.IdTicket;
            this.iNumTicket = this.oTicket.NumTicket;
            this.iIdEmpresa = this.oTicket.IdEmpresa;
            this.iIdTienda = this.oTicket.IdTienda;
            this.iIdBalanzaMaestra = this.oTicket.IdBalanzaMaestra;
            this.iIdBalanzaEsclava = -1;
            this.iTipoVenta = this.oTicket.TipoVenta;
            // The first character of the record is the method id, so ids above 9 cannot be
            // expressed, and a non-digit makes Convert.ToInt32 throw a FormatException.
            this.iIdFormaPago = Convert.ToInt32(this.sLQ.Substring(0, 1));
            if (dtFormaPago.Rows.Count == 0 || iIdEmpresaFormaPago != this.iIdEmpresa)
            {
                string strSQL = "SELECT Descripcion, Contado, IdFormaPago FROM dat_forma_pago WHERE IdEmpresa=" + this.iIdEmpresa;
                dtFormaPago = AccesoDatosGenerico.EjecutaQuery(this.oConexion, strSQL).Tables[0];
                iIdEmpresaFormaPago = this.iIdEmpresa;
            }
            if (dtFormaPago.Rows.Count > 0)
            {
                DataRow[] dr = dtFormaPago.Select("IdFormaPago=" + this.iIdFormaPago);
                if (dr.Length != 0)
                {
                    this.sDescripcion = Convert.ToString(dr[0]["Descripcion"]);
                    int.TryParse(Convert.ToString(dr[0]["Contado"]), out this.iContado);
                }
                else
                {
                    this.sDescripcion = string.Empty;
                    this.iContado = 1;
                }
            }
            else
            {
                this.sDescripcion = string.Empty;
                this.iContado = 1;
            }
            // A store id above zero uses that store's decimal count, and anything else uses the
            // common default. Characters 2 to 10 hold the amount and character 1 is passed
            // alongside them. Rounding is away from zero, so with 2 decimals 12.345 becomes 12.35.
            if (this.iIdTienda > 0)
            {
                this.dImporteFormaPago = FuncionesComunes.ConvertirCadenaEnDecimal(this.sLQ.Substring(2, 9), DatosComunes.NumeroDecimalesImporteTienda(this.iIdTienda, this.oConexion), this.sLQ.Substring(1, 1));
                this.dImporteFormaPago = Math.Round(this.dImporteFormaPago, DatosComunes.NumeroDecimalesImporteTienda(this.iIdTienda, this.oConexion), MidpointRounding.AwayFromZero);
            }
            else
            {
                this.dImporteFormaPago = FuncionesComunes.ConvertirCadenaEnDecimal(this.sLQ.Substring(2, 9), DatosComunes.NumeroDecimalesImporte, this.sLQ.Substring(1, 1));
                this.dImporteFormaPago = Math.Round(this.dImporteFormaPago, DatosComunes.NumeroDecimalesImporte, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Every row ends with "), ", including the last. sHistoricos is appended directly to the
        /// table name.
        /// </summary>
        public void GenerarSQLFormaPago(ref StringBuilder sInsertFormaPago, string sHistoricos)
        {
            if (string.IsNullOrEmpty(sInsertFormaPago.ToString()))
            {
                sInsertFormaPago.Append("INSERT INTO dat_ticket_forma_pago" + sHistoricos + " (IdTicket, NumTicket, IdEmpresa, IdTienda, IdBalanzaMaestra, ");
                sInsertFormaPago.Append("IdBalanzaEsclava, TipoVenta, IdFormaPago, Descripcion, Contado, ImporteFormaPago, ");
                sInsertFormaPago.Append("Modificado, Operacion, Usuario, TimeStamp) VALUES ");
            }
            sInsertFormaPago.Append("(" + this.iIdTicket + ", " + this.iNumTicket + ", " + this.iIdEmpresa + ", " + this.iIdTienda + ", ");
            sInsertFormaPago.Append(this.iIdBalanzaMaestra + ", " + this.iIdBalanzaEsclava + ", " + this.iTipoVenta + ", ");
            // Doubles backslashes and single quotes so the description stays one SQL string
            // literal, so O'Neil becomes O''Neil.
            string sDescripcionSQL = (this.sDescripcion ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
            // Convert.ToString follows the current culture, so a comma decimal separator is turned
            // into a dot, and 12,35 becomes 12.35.
            string[] strArray = new string[] { this.iIdFormaPago + ", '", sDescripcionSQL, "', ", this.iContado + ", ", Convert.ToString(this.dImporteFormaPago).Replace(",", ".") + ", " };
            sInsertFormaPago.Append(string.Concat(strArray));
            // Fills fixed values: Modificado 1, Operacion 'A' and Usuario 'Comunicaciones'.
            sInsertFormaPago.Append("1, 'A', 'Comunicaciones', '");
            // Queries the connection for the date on every row. In this format "/" is replaced
            // with the current culture's date separator.
            sInsertFormaPago.Append(AccesoDatosGenerico.ObtenerFechaBD(this.oConexion).ToString("yyyy/MM/dd HH:mm:ss") + "'), ");
        }

        public int IdFormaPago
        {
            get
            {
                return this.iIdFormaPago;
            }
        }

        public decimal ImporteFormaPago
        {
            get
            {
                return this.dImporteFormaPago;
            }
        }
    }
}
