/*
 * Builds the SQL that imports one ticket: a header insert, one multi-row insert for its lines, one
 * for its payment forms and whatever each line writes for its lots, each collected in its own
 * StringBuilder and read back through the string properties. The constructor only stores the file
 * name and master scale name on top of what the base Ticket keeps. GenerarSQLTicket must run
 * before the properties are read, since until then every builder is empty. It first recalculates
 * totals, then formats the header from the inherited fields, then lets each LineaTicket and
 * FormaPago append its own VALUES tuple to a shared builder, trims the trailing separator and
 * closes each statement with an ON DUPLICATE KEY UPDATE clause.
 */
using System;
using System.Text;
using System.Data;
using FuncionesCom;

namespace ComunicacionesBalPC.ComunicacionesL
{
    /// <summary>
    /// Ticket specialisation that also carries the import file name and the master scale name, and
    /// turns the inherited ticket data into insert statements.
    /// </summary>
    public class Ticket2: Ticket
    {
        /// <summary>
        /// Header statement text; empty until GenerarSQLTicket has appended to sqlCabecera.
        /// </summary>
        public string SqlCabecera
        {
            get
            {
                return sqlCabecera.ToString();
            }
        }

        /// <summary>
        /// Line statement text, ending in its own upsert clause once GenerarSQLTicket has run.
        /// </summary>
        public string SqlLineas
        {
            get
            {
                return sqlLineas.ToString();
            }
        }

        /// <summary>
        /// Payment form statement text; stays empty when no payment form produced any SQL.
        /// </summary>
        public string SqlFormasPago
        {
            get
            {
                return sqlFormasPago.ToString();
            }
        }

        /// <summary>
        /// Lot statements as written by each line's GenerarSQLLotes, with no trimming or upsert
        /// clause added here.
        /// </summary>
        public string SqlLotes
        {
            get
            {
                return sqlLotes.ToString();
            }
        }

        /// <summary>
        /// Name of the file the ticket came from, as passed to the constructor; nothing in this
        /// class reads it.
        /// </summary>
        public string NomreFichero
        {
            get
            {
                return nomreFichero;
            }
        }

        /// <summary>
        /// Master scale name that GenerarSQLTicket writes into the NombreBalanzaMaestra column.
        /// </summary>
        public string NombreBalanzaMaestra
        {
            get
            {
                return nombreBalanzaMaestra;
            }
        }

        /// <summary>
        /// Both strings start empty and are assigned only in the constructor.
        /// </summary>
        private String nomreFichero = String.Empty;

        private String nombreBalanzaMaestra = String.Empty;

        /// <summary>
        /// The four builders are filled only by GenerarSQLTicket and are never cleared in this
        /// class.
        /// </summary>
        private StringBuilder sqlCabecera = new StringBuilder();
        private StringBuilder sqlLineas = new StringBuilder();
        private StringBuilder sqlFormasPago = new StringBuilder();
        private StringBuilder sqlLotes = new StringBuilder();
        

        /// <summary>
        /// Constructor de la clase Ticket2
        /// </summary>
        /// <param name="iNumTicket_">Número de ticket</param>
        /// <param name="iIdEmpresa_">Identificador de empresa</param>
        /// <param name="iIdTienda_">Identificador tienda</param>
        /// <param name="iIdBalanzaMaestra_">Identificador balanaza maestra</param>
        /// <param name="iIdFinDeDia_">Identificador del fin de día</param>
        public Ticket2(long iNumTicket_, int iIdEmpresa_, int iIdTienda_, int iIdBalanzaMaestra_, long iIdFinDeDia_, LogApp log_, IDbConnection oConexion_, String nombreFichero_, String nombreBalanzaMaestra_) :
            base(iNumTicket_, iIdEmpresa_, iIdTienda_, iIdBalanzaMaestra_, iIdFinDeDia_, log_, oConexion_)
        {
            // Stored as given; a null name reaches the Convert.ToString(...).Replace chain in the
            // header.
            nomreFichero = nombreFichero_;

            nombreBalanzaMaestra = nombreBalanzaMaestra_;
        }
        
        /// <summary>
        /// Genera las sentencias SQL a ejecutar para de importar el tiket.
        /// </summary>
        /// <param name="sHistoricos">Para indicar si se envían también los datos a las tablas de históricos</param>
        public void GenerarSQLTicket(string sHistoricos)
        {
            // Runs before any amount is formatted, so whatever the base class recalculates is what
            // reaches the statements.
            this.CalcularImportesTotales();

            // The column list and VALUES keyword are written only while the header builder is
            // still empty; the tuple and the upsert clause below are appended on every call.
            if (string.IsNullOrEmpty(sqlCabecera.ToString()))
            {
                // sHistoricos is appended directly to the table name, so an empty value targets
                // dat_ticket_cabecera and any other value selects the table with that suffix.
                sqlCabecera.Append("INSERT INTO dat_ticket_cabecera" + sHistoricos + " (IdTicket, NumTicket, IdEmpresa, NombreEmpresa, IdTienda, NombreTienda, ");
                sqlCabecera.Append("IdBalanzaMaestra, NombreBalanzaMaestra, IdBalanzaEsclava, Tipo, IdVendedor, NombreVendedor, IdCliente, ");

                // DatosComunes.DFS chooses between two client column layouts; the value tuple
                // (117) and the update list (247) test the same flag, so all three must be changed
                // together.
                if (!FuncionesCom.DatosComunes.DFS)
                {
                    sqlCabecera.Append("NombreCliente, DNICliente, DireccionCliente, PoblacionCliente, ProvinciaCliente, CPCliente, TelefonoCliente, ");
                }
                else
                {
                    sqlCabecera.Append("NombreCliente, NombreLargoCliente, DireccionCliente, CodPostalCliente, LocalidadCliente, NIFCliente, CodigoBarras, IdSeccion, SignoTotal, ImporteTotalAbsoluto, ");
                }

                sqlCabecera.Append("TipoVenta, ImporteLineas, PorcDescuento, ImporteDescuento, ImporteTotal, ImporteLineas2, PorcDescuento2, ");
                sqlCabecera.Append("ImporteDescuento2, ImporteTotal2, ImporteLineas3, PorcDescuento3, ImporteDescuento3, ImporteTotal3, ");
                sqlCabecera.Append("ImporteTotalSinIVAConDtoL, ImporteTotalSinIVAConDtoLConDtoTotal, ImporteDtoTotalSinIVA, ImporteTotalDelIVAConDtoLConDtoTotal, ");
                sqlCabecera.Append("ImporteSinRedondeo, ImporteDelRedondeo, Fecha, DuracionTicket, NumLineas, SerieLIdFinDeDia, SerieLTicketErroneo, Modificado, Operacion, Usuario, ");
                sqlCabecera.Append("TimeStamp, EstadoTicket, ImporteEntregado, ImporteDevuelto, PuntosFidelidad) VALUES ");
            }
            // Text values are wrapped in single quotes after doubling backslashes and then single
            // quotes, e.g. O'Neil becomes 'O''Neil'; numeric ids are concatenated without quotes.
            sqlCabecera.Append("(" + this.iIdTicket + ", " + this.iNumTicket + ", " + this.iIdEmpresa + ", '" + Convert.ToString(this.sNombreEmpresa).Replace(@"\", @"\\").Replace("'", "''") + "', ");
            sqlCabecera.Append(this.iIdTienda + ", '" + Convert.ToString(this.sNombreTienda).Replace(@"\", @"\\").Replace("'", "''") + "', " + this.iIdBalanzaMaestra + ", '" + Convert.ToString(this.nombreBalanzaMaestra).Replace(@"\", @"\\").Replace("'", "''") + "', " + this.iIdBalanzaEsclava + ", '");
            // sTipo is the one text value coalesced to empty here, so a null type is written as
            // ''.
            sqlCabecera.Append((sTipo ?? String.Empty).Replace(@"\", @"\\").Replace("'", "''") + "', " + this.iIdVendedor + ", '" + Convert.ToString(this.sNombreVendedor).Replace(@"\", @"\\").Replace("'", "''") + "', ");

            if (!FuncionesCom.DatosComunes.DFS)
            {
                // Without a client id above zero, eight NULLs fill IdCliente plus the seven client
                // text columns of this layout.
                if (this.iIdCliente > 0)
                {
                    sqlCabecera.Append(this.iIdCliente + ", '" + Convert.ToString(this.sNombreCliente).Replace(@"\", @"\\").Replace("'", "''") + "', '" + Convert.ToString(this.sDNICliente).Replace(@"\", @"\\").Replace("'", "''") + "', '");
                    sqlCabecera.Append(Convert.ToString(this.sDireccionCliente).Replace(@"\", @"\\").Replace("'", "''") + "', '" + Convert.ToString(this.sPoblacionCliente).Replace(@"\", @"\\").Replace("'", "''") + "', '" + Convert.ToString(this.sProvinciaCliente).Replace(@"\", @"\\").Replace("'", "''") + "', '");
                    sqlCabecera.Append(Convert.ToString(this.sCPCliente).Replace(@"\", @"\\").Replace("'", "''") + "', '" + Convert.ToString(this.sTelefonoCliente).Replace(@"\", @"\\").Replace("'", "''") + "', ");
                }
                else
                {
                    // Eight values: IdCliente, NombreCliente, DNICliente, DireccionCliente,
                    // PoblacionCliente, ProvinciaCliente, CPCliente, TelefonoCliente.
                    sqlCabecera.Append("NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, ");
                }
            }
            else
            {
                if (this.iIdCliente > 0)
                {
                    // Values follow the DFS column order, so sCPCliente lands in CodPostalCliente,
                    // sPoblacionCliente in LocalidadCliente and sDNICliente in NIFCliente.
                    sqlCabecera.Append(this.iIdCliente + ", '" + Convert.ToString(this.sNombreCliente).Replace(@"\", @"\\").Replace("'", "''") + "', '" + Convert.ToString(this.sNombreLargoCliente).Replace(@"\", @"\\").Replace("'", "''") + "', '");
                    sqlCabecera.Append(Convert.ToString(this.sDireccionCliente).Replace(@"\", @"\\").Replace("'", "''") + "', '" + Convert.ToString(this.sCPCliente).Replace(@"\", @"\\").Replace("'", "''") + "', '" + Convert.ToString(this.sPoblacionCliente).Replace(@"\", @"\\").Replace("'", "''") + "', '");
                    sqlCabecera.Append(Convert.ToString(this.sDNICliente).Replace(@"\", @"\\").Replace("'", "''") + "', ");
                }
                else
                {
                    // Seven NULLs here: IdCliente and the six DFS client columns; CodigoBarras,
                    // IdSeccion, SignoTotal and ImporteTotalAbsoluto are written separately below.
                    sqlCabecera.Append("NULL, NULL, NULL, NULL, NULL, NULL, NULL, ");
                }

                if (string.IsNullOrEmpty(this.sCodBarras))
                {
                    sqlCabecera.Append("NULL, ");
                }
                else
                {
                    // El código de barras que recibimos tiene el importe con los mismos decimales que el total del ticket.
                    // Por lo que en el código de barras del tiket aparecirá el total de ticket. El código de barras que se está
                    // en el campo código de barra debe tener el tamaño correcto para que el cliente lea con el escaner. Ya que no
                    // está la etiqueta en la que se solicito el ticket.
                    if (this.sCodBarras.Contains("Y"))
                    {
                        // Width of the amount field counted from the first to the last 'Y'
                        // inclusive, e.g. "2100YYYYY000" has Ys at 4 and 8, giving 5 positions.
                        int iNumPosicionesEnCB = this.sCodBarras.LastIndexOf('Y') - 
                            this.sCodBarras.IndexOf('Y') + 1;

                        // Si el importe en la moneda secundaria es mayor que el espacio que hay reservado del código de barras
                        // eliminamos los dígitos que faltan por la izquierda.
                        if (this.sImporteMonedaSec.Length > iNumPosicionesEnCB)
                        {
                            // Keeps the rightmost digits, e.g. "123456" into 5 positions becomes
                            // "23456"; a shorter amount is inserted unpadded, so the code gets
                            // shorter.
                            this.sImporteMonedaSec = this.sImporteMonedaSec.Substring(this.sImporteMonedaSec.Length - iNumPosicionesEnCB, iNumPosicionesEnCB);
                        }

                        // Replaces a run of exactly that many Ys, so the substitution expects the
                        // Ys to be contiguous.
                        this.sCodBarras = this.sCodBarras.Replace(new string('Y', iNumPosicionesEnCB), this.sImporteMonedaSec);

                        // Está asociado a un cliente --> Cliente con código de barras --> Hay que calcular el dígito de control
                        if (this.sCodBarras.Length == 12)
                        {
                            // Only a 12-character result gets the check digit from
                            // GetDigitoControl appended, giving a 13-character code; any other
                            // length is stored as it stands.
                            this.sCodBarras += FuncionesComunes.GetDigitoControl(this.sCodBarras);
                        }
                    }

                    sqlCabecera.Append("'" + this.sCodBarras.Replace(@"\", @"\\").Replace("'", "''") + "', ");
                }

                // Int32.MinValue marks "no section" and is written as NULL rather than as a
                // number.
                if (this.iIdSeccion == Int32.MinValue)
                {
                    sqlCabecera.Append("NULL, ");
                }
                else
                {
                    sqlCabecera.Append(this.iIdSeccion + ", ");
                }

                sqlCabecera.Append(this.iSignoTotal + ", ");
                // Decimals are converted with the current culture and any comma is turned into a
                // dot so SQL reads them as numbers, e.g. "12,50" becomes 12.50.
                sqlCabecera.Append(Convert.ToString(this.dImporteTotalAbsoluto).Replace(",", ".") + ", ");
            }
            sqlCabecera.Append(this.iTipoVenta + ", ");
            // The next branches fill eleven columns, ImporteLineas through ImporteDescuento3; with
            // a discount the four first-block amounts come first and the sale type decides the
            // rest.
            if (this.dPorcDescuento > 0m)
            {
                sqlCabecera.Append(Convert.ToString(this.dImporteLineas).Replace(",", ".") + ", " + Convert.ToString(this.dPorcDescuento).Replace(",", ".") + ", ");
                sqlCabecera.Append(Convert.ToString(this.dImporteDescuento).Replace(",", ".") + ", " + Convert.ToString(this.dImporteTotal).Replace(",", ".") + ", ");

                // Type 2 fills the second block (lines, percentage, discount, total) and leaves
                // the three third-block columns NULL.
                if (this.iTipoVenta == 2)
                {
                    sqlCabecera.Append(Convert.ToString(this.dImporteLineas2).Replace(",", ".") + ", " + Convert.ToString(this.dPorcDescuento2).Replace(",", ".") + ", " + Convert.ToString(this.dImporteDescuento2).Replace(",", ".") + ", ");
                    sqlCabecera.Append(Convert.ToString(this.dImporteTotal2).Replace(",", ".") + ", NULL, NULL, NULL, ");
                }
                else if (3 == this.iTipoVenta)
                {
                    // Type 3 leaves the second block NULL except ImporteTotal2, then writes the
                    // third block's lines, percentage and discount; its total follows at 212.
                    sqlCabecera.Append("NULL, NULL, NULL, " + Convert.ToString(this.dImporteTotal2).Replace(",", ".") + ", " + Convert.ToString(this.dImporteLineas3).Replace(",", ".") + ", ");
                    sqlCabecera.Append(Convert.ToString(this.dPorcDescuento3).Replace(",", ".") + ", " + Convert.ToString(this.dImporteDescuento3).Replace(",", ".") + ", ");
                }
            }
            else
            {
                // Without a discount only ImporteTotal and ImporteTotal2 carry values; the three
                // NULLs on the next line close the third block.
                sqlCabecera.Append("NULL, NULL, NULL, " + Convert.ToString(this.dImporteTotal).Replace(",", ".") + ", NULL, NULL, NULL, " + Convert.ToString(this.dImporteTotal2).Replace(",", ".") + ", ");
                sqlCabecera.Append("NULL, NULL, NULL, ");
            }

            // ImporteTotal3 has a value only for sale type 3; the two pre-VAT amounts that follow
            // are written in every case.
            if (3 == this.iTipoVenta)
            {
                sqlCabecera.Append(Convert.ToString(this.dImporteTotal3).Replace(",", ".") + ", " + Convert.ToString(this.dImporteTotalSinIVAConDtoL).Replace(",", ".") + ", " + Convert.ToString(this.dImporteTotalSinIVAConDtoLConDtoTotal).Replace(",", ".") + ", ");
            }
            else
            {
                sqlCabecera.Append("NULL, " + Convert.ToString(this.dImporteTotalSinIVAConDtoL).Replace(",", ".") + ", " + Convert.ToString(this.dImporteTotalSinIVAConDtoLConDtoTotal).Replace(",", ".") + ", ");
            }

            sqlCabecera.Append(Convert.ToString(this.dImporteDtoTotalSinIVA).Replace(",", ".") + ", " + Convert.ToString(this.dImporteTotalDelIVAConDtoLConDtoTotal).Replace(",", ".") + ", ");

            // A rounding of zero stores both rounding columns as NULL; either way the text ends by
            // opening the quote for Fecha.
            if (this.dImporteDelRedondeo == 0m)
            {
                sqlCabecera.Append("NULL, NULL, '");
            }
            else
            {
                sqlCabecera.Append(Convert.ToString(this.dImporteSinRedondeo).Replace(",", ".") + ", " + Convert.ToString(this.dImporteDelRedondeo).Replace(",", ".") + ", '");
            }

            // In this custom format "/" is replaced by the current culture's date separator and HH
            // is the 24-hour clock.
            sqlCabecera.Append(this.dtFecha.ToString("yyyy/MM/dd HH:mm:ss") + "', " + this.iDuracionTicket + ", " + this.iNumLineas + ", ");
            // A fin-de-dia id of zero or less is stored as NULL; the next four fixed values fill
            // SerieLTicketErroneo, Modificado, Operacion and Usuario.
            if (this.iIdFinDeDia > 0L)
            {
                sqlCabecera.Append(this.iIdFinDeDia + ", 0, 1, 'A', 'Comunicaciones', '");
            }
            else
            {
                sqlCabecera.Append("NULL, 0, 1, 'A', 'Comunicaciones', '");
            }
            // TimeStamp comes from ObtenerFechaBD on this ticket's connection, so building each
            // header makes that call once.
            sqlCabecera.Append(FuncionesCom.AccesoDatosGenerico.ObtenerFechaBD(this.oConexion).ToString("yyyy/MM/dd HH:mm:ss") + "', '");
            sqlCabecera.Append((this.sEstadoTicket ?? String.Empty).Replace(@"\", @"\\").Replace("'", "''") + "', " + Convert.ToString(this.dImporteEntregado).Replace(",", ".") + ", " + Convert.ToString(this.dImporteDevuelto).Replace(",", ".") + ", " + Convert.ToString(this.dPuntosFidelidad).Replace(",", ".") + ") ");
            // An existing row with the same key is updated instead of inserted twice; columns not
            // listed here, such as the ids, TipoVenta, DuracionTicket and the DFS barcode, section
            // and sign columns, keep their stored values.
            sqlCabecera.Append(" ON DUPLICATE KEY UPDATE NumTicket=VALUES(NumTicket), NombreEmpresa=VALUES(NombreEmpresa), ");
            sqlCabecera.Append("NombreTienda=VALUES(NombreTienda), NombreBalanzaMaestra=VALUES(NombreBalanzaMaestra), ");
            sqlCabecera.Append("Tipo=VALUES(Tipo), IdVendedor=VALUES(IdVendedor), NombreVendedor=VALUES(NombreVendedor), ");
            sqlCabecera.Append("IdCliente=VALUES(IdCliente), NombreCliente=VALUES(NombreCliente), ");
            // The updated client columns must match the layout chosen at 98.
            if (!FuncionesCom.DatosComunes.DFS)
            {
                sqlCabecera.Append("DNICliente=VALUES(DNICliente), DireccionCliente=VALUES(DireccionCliente), ");
                sqlCabecera.Append("PoblacionCliente=VALUES(PoblacionCliente), ProvinciaCliente=VALUES(ProvinciaCliente), ");
                sqlCabecera.Append("CPCliente=VALUES(CPCliente), TelefonoCliente=VALUES(TelefonoCliente), ");
            }
            else
            {
                sqlCabecera.Append("NombreLargoCliente=VALUES(NombreLargoCliente), DireccionCliente=VALUES(DireccionCliente), ");
                sqlCabecera.Append("CodPostalCliente=VALUES(CodPostalCliente), LocalidadCliente=VALUES(LocalidadCliente), NIFCliente=VALUES(NIFCliente), ");
            }
            sqlCabecera.Append("ImporteLineas=VALUES(ImporteLineas), PorcDescuento=VALUES(PorcDescuento), ImporteDescuento=VALUES(ImporteDescuento), ");
            sqlCabecera.Append("ImporteTotal=VALUES(ImporteTotal), ImporteLineas2=VALUES(ImporteLineas2), ");
            sqlCabecera.Append("PorcDescuento2=VALUES(PorcDescuento2), ImporteDescuento2=VALUES(ImporteDescuento2), ");
            sqlCabecera.Append("ImporteTotal2=VALUES(ImporteTotal2), ImporteLineas3=VALUES(ImporteLineas3), ");
            sqlCabecera.Append("PorcDescuento3=VALUES(PorcDescuento3), ImporteDescuento3=VALUES(ImporteDescuento3), ");
            sqlCabecera.Append("ImporteTotal3=VALUES(ImporteTotal3), ImporteTotalSinIVAConDtoL=VALUES(ImporteTotalSinIVAConDtoL), ");
            sqlCabecera.Append("ImporteTotalSinIVAConDtoLConDtoTotal=VALUES(ImporteTotalSinIVAConDtoLConDtoTotal), ");
            sqlCabecera.Append("ImporteDtoTotalSinIVA=VALUES(ImporteDtoTotalSinIVA), ");
            sqlCabecera.Append("ImporteTotalDelIVAConDtoLConDtoTotal=VALUES(ImporteTotalDelIVAConDtoLConDtoTotal), ");
            sqlCabecera.Append("ImporteSinRedondeo=VALUES(ImporteSinRedondeo), ImporteDelRedondeo=VALUES(ImporteDelRedondeo), ");
            sqlCabecera.Append("Fecha=VALUES(Fecha), NumLineas=VALUES(NumLineas), ");
            sqlCabecera.Append("SerieLIdFinDeDia=VALUES(SerieLIdFinDeDia), SerieLTicketErroneo=VALUES(SerieLTicketErroneo), ");
            sqlCabecera.Append("Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), Usuario=VALUES(Usuario), ");
            sqlCabecera.Append("TimeStamp=VALUES(TimeStamp), EstadoTicket=VALUES(EstadoTicket), ImporteEntregado=VALUES(ImporteEntregado), ");
            sqlCabecera.Append("ImporteDevuelto=VALUES(ImporteDevuelto), PuntosFidelidad=VALUES(PuntosFidelidad);");

            // Procesamos las líneas
            StringBuilder sbSqlLinea = new StringBuilder();
            // Each line appends its VALUES tuple to the shared builder through the ref parameter,
            // in list order.
            foreach (LineaTicket lt in this.lstLineasTicket)
            {
                // Obtenemos el SQL de cada línea
                lt.GenerarSQLLinea(ref sbSqlLinea, sHistoricos);
            }

            // Drops the last two characters left by the final tuple; at least two characters must
            // have been appended, otherwise Substring gets a negative length and throws.
            sqlLineas.Append(sbSqlLinea.ToString().Substring(0, sbSqlLinea.ToString().Length - 2));
            // Upsert clause for the line rows; it applies to every tuple in the multi-row insert.
            sqlLineas.Append(" ON DUPLICATE KEY UPDATE EstadoLinea=VALUES(EstadoLinea), IdArticulo=VALUES(IdArticulo), ");
            sqlLineas.Append("Descripcion=VALUES(Descripcion), Descripcion1=VALUES(Descripcion1), Comportamiento=VALUES(Comportamiento), ");
            sqlLineas.Append("Tara=VALUES(Tara), Peso=VALUES(Peso), PesoRegalado=VALUES(PesoRegalado), Precio=VALUES(Precio), PrecioSinIVA=VALUES(PrecioSinIVA), ");
            sqlLineas.Append("PrecioConIVASinDtoL=VALUES(PrecioConIVASinDtoL), IdIVA=VALUES(IdIVA), PorcentajeIVA=VALUES(PorcentajeIVA), ");
            sqlLineas.Append("Descuento=VALUES(Descuento), Importe=VALUES(Importe), ");
            sqlLineas.Append("ImporteSinIVASinDtoL=VALUES(ImporteSinIVASinDtoL), ImporteConIVASinDtoL=VALUES(ImporteConIVASinDtoL), ");
            sqlLineas.Append("ImporteSinIVAConDtoL=VALUES(ImporteSinIVAConDtoL), ImporteDelIVAConDtoL=VALUES(ImporteDelIVAConDtoL), ");
            sqlLineas.Append("ImporteSinIVAConDtoLConDtoTotal=VALUES(ImporteSinIVAConDtoLConDtoTotal), ");
            sqlLineas.Append("ImporteDelIVAConDtoLConDtoTotal=VALUES(ImporteDelIVAConDtoLConDtoTotal), ");
            sqlLineas.Append("ImporteDelDescuento=VALUES(ImporteDelDescuento), ImporteConDtoTotal=VALUES(ImporteConDtoTotal), ");
            sqlLineas.Append("TaraFija=VALUES(TaraFija), TaraPorcentual=VALUES(TaraPorcentual), CodInterno=VALUES(CodInterno), ");
            sqlLineas.Append("EANScannerArticulo=VALUES(EANScannerArticulo), IdClase=VALUES(IdClase), NombreClase=VALUES(NombreClase), ");
            sqlLineas.Append("IdElemAsociado=VALUES(IdElemAsociado), IdFamilia=VALUES(IdFamilia), ");
            sqlLineas.Append("NombreFamilia=VALUES(NombreFamilia), IdSeccion=VALUES(IdSeccion), NombreSeccion=VALUES(NombreSeccion), ");
            sqlLineas.Append("IdSubFamilia=VALUES(IdSubFamilia), NombreSubFamilia=VALUES(NombreSubFamilia), ");
            sqlLineas.Append("IdDepartamento=VALUES(IdDepartamento), NombreDepartamento=VALUES(NombreDepartamento), ");
            sqlLineas.Append("Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), Usuario=VALUES(Usuario), TimeStamp=VALUES(TimeStamp);");

            // With no payment forms and a type other than "E", one FormaPago for dImporteTotal is
            // created and added to lstFormasPago, so it stays on the ticket after this call.
            if ((this.lstFormasPago.Count == 0) && ("E" != sTipo))
            {
                // Por defecto, una única forma de pago
                FormaPago fp = new FormaPago(this,this.dImporteTotal, 1,oConexion);
                this.lstFormasPago.Add(fp);
            }

            // Procesamos las formas de pago
            StringBuilder sbSqlFormaPago = new StringBuilder();
            // As with lines, each payment form appends its tuple to one shared builder.
            foreach (FormaPago fp in this.lstFormasPago)
            {
                // Obtenemos el SQL de cada forma de pago
                fp.GenerarSQLFormaPago(ref sbSqlFormaPago, sHistoricos);
            }

            // The check keeps Substring from running on an empty builder; if nothing was appended,
            // sqlFormasPago stays empty.
            if (sbSqlFormaPago.Length > 0)
            {
                sqlFormasPago.Append(sbSqlFormaPago.ToString().Substring(0, sbSqlFormaPago.ToString().Length - 2));
                sqlFormasPago.Append(" ON DUPLICATE KEY UPDATE NumTicket=VALUES(NumTicket), Descripcion=VALUES(Descripcion), ");
                sqlFormasPago.Append("Contado=VALUES(Contado), ImporteFormaPago=VALUES(ImporteFormaPago), Modificado=VALUES(Modificado), ");
                sqlFormasPago.Append("Operacion=VALUES(Operacion), Usuario=VALUES(Usuario), TimeStamp=VALUES(TimeStamp);");
            }

            // Lots are appended straight into sqlLotes and receive sTipo rather than sHistoricos,
            // so no trimming or update clause is added here.
            foreach (LineaTicket lt in this.lstLineasTicket)
            {
                // Obtenemos el SQL de los lotes de cada línea
                lt.GenerarSQLLotes(ref sqlLotes, this.sTipo);
            }
        }
    }
}
