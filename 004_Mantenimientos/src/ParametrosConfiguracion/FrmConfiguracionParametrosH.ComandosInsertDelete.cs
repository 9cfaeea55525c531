/*
 * Builds the two write commands for a scale configuration profile in dat_configuracion and hands
 * them to the screen's data adapter. CargaInsertCommand reads nearly every control on the form:
 * combo SelectedValue items, text boxes, labels and a numeric up-down. It binds each one to a
 * named placeholder of one INSERT statement. That statement also re-selects the inserted row, so
 * the adapter can get back what the server stored. CargaDeleteCommand builds a DELETE keyed by the
 * same two identifiers, IdEmpresa and IdConfiguracion. Neither method runs SQL. Each only assigns
 * a command to the adapter it receives, which executes the command later when it updates.
 */
using System;
using System.Globalization;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using SolmeZo;
using DevExpress.XtraEditors.Controls;
using System.Data.Common;
using Microsoft.Win32;

namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionParametrosH : SolmeZo.frmHijoDetalle
    {
        #region Void, CargaDatosControlesH

        /// <summary>
        /// Builds the insert command for the adapter passed in. The values are read from the form
        /// at the moment this is called, not when the adapter later executes the command. It has
        /// one visible side effect: an empty group box is filled with "50", so the screen shows the
        /// value that will be stored. The timestamp may cost a round trip to the database when the
        /// form carries no usable timestamp.
        /// </summary>
        public override void CargaInsertCommand(DbDataAdapter daPantalla)
        {
            // The column list and the ?Name placeholder list must keep the same count and order,
            // because each column pairs with the placeholder in the same position. Parameters are
            // attached below by name, and a few are added in a different order from the columns:
            // Suma is added before Resta, and CifrasReferencia before EnviarMovimientosStock. So
            // the name alone decides where a value lands. The trailing SELECT returns the row just
            // written, filtered by the same two key parameters used by the INSERT.
            string	s  = "INSERT INTO dat_configuracion(IdEmpresa, IdConfiguracion, IdModeloBalanza, NombreConfiguracion, Grupo, LimiteMayoristas, MovimientoDia, "
				+" FinDia, MarcarMensajeEtiqueta, RegistroCompletoVentas, InformeComunicaciones, DevolucionPeso, FijarPrecio, " 
				+" PrecioLibre, PrecioDirecto, Multiplicacion, Resta, Suma, Subtotal, CalculoCambio, NumeroCliente, CodigoEnTicket, " 
				+" TaraEnTicket, DescuentoEnTicket, DescuentoEnLinea, IVAEnTicket, ConfiguracionTicket, LineasAnuladas, RedondeoTicket, UnArticulo, " 
				+" PapelAdhesivo, PesajeAutomatico, EtiquetaPorPesada, CentradoTextos, AcumularEnEtiqueta, ImprimirTextoG, TalonCaja, TalonCaja2, CopiaTicket, " 
				+" Reapertura, DosModosPago, CodigoBarrasSeccion, CodigoBarrasTicket,CodigoBarrasEtiqueta, LineaInterpretacionEAN, FormatoEAN13Ticket, " 
				+" EAN13Ticket, FormatoEAN13Etiqueta, EAN13Etiqueta, FormatoEAN128, VentaEscaner, LecturaEAN128, AnalisisComodines,  " 
				+" UnidadesX1000, CifrasCodigo, Caducidad, Publicidad, ControlCajon, PrecioPorcentaje, ModoAutomatico, TemporizacionCodigo, MemorizarImporteCero, " 
				+" MemorizarPesoCero, CabeceraListados, ClaseDefecto, ControlPesoLote, Code25, Code25Checksum, "
                +" ModoCheckweigher, CHKW_MargenInferior, CHKW_MargenSuperior, "
				+" SegundaEtiqueta, FormatoEtiqueta, FormatoEtiqueta2, RetardoEtiqueta2, FormatoTicket, LineasFinTicket, TicketPorEtiquetadora, DestacarTexto, "
				+" ImprimirEAN5, ModoPublicidad, IntervaloTiempoPublicidad, RecibirParametrosImpresion, ConfirmarEtiqueta, " 
                +" UsarContadorYAvisos, UmbralAviso, UsarSalidaCajonAvisos, ControlStock, EnviarMovimientosStock, EtiquetaAutoextensible, ImprimirTextoDesbordado, EstiloTablaNutricional, "
                +" ImprimirTrazaTicket, ConvertirNoPesado, CifrasReferencia, "
                +"FormatoQREtiqueta, QRFtoFijoTicket, AlineacionQRTicket, FtoQRLineasVenta, FtoQRTotalesTicket, QRTodosEANsArticulos, " 
                +"TamanoImpresionQR, MascaraQR, IncluirInfoECI, IncluirEnter, EtiquetaConjuntoArticulos, "
                +" Modificado, Operacion, Usuario, TimeStamp) "
				+"VALUES "
				+"(?IdEmpresa, ?IdConfiguracion, ?IdModeloBalanza, ?NombreConfiguracion, ?Grupo, ?LimiteMayoristas, ?MovimientoDia, "
				+" ?FinDia, ?MarcarMensajeEtiqueta, ?RegistroCompletoVentas, ?InformeComunicaciones, ?DevolucionPeso, ?FijarPrecio, " 
				+" ?PrecioLibre, ?PrecioDirecto, ?Multiplicacion, ?Resta, ?Suma, ?Subtotal, ?CalculoCambio, ?NumeroCliente, ?CodigoEnTicket, " 
				+" ?TaraEnTicket, ?DescuentoEnTicket, ?DescuentoEnLinea, ?IVAEnTicket, ?ConfiguracionTicket, ?LineasAnuladas, ?RedondeoTicket, ?UnArticulo, " 
				+" ?PapelAdhesivo, ?PesajeAutomatico, ?EtiquetaPorPesada, ?CentradoTextos, ?AcumularEnEtiqueta, ?ImprimirTextoG, ?TalonCaja, ?TalonCaja2, ?CopiaTicket, " 
				+" ?Reapertura, ?DosModosPago, ?CodigoBarrasSeccion, ?CodigoBarrasTicket, ?CodigoBarrasEtiqueta,?LineaInterpretacionEAN, ?FormatoEAN13Ticket, " 
				+" ?EAN13Ticket, ?FormatoEAN13Etiqueta, ?EAN13Etiqueta, ?FormatoEAN128, ?VentaEscaner, ?LecturaEAN128, ?AnalisisComodines, " 
				+" ?UnidadesX1000, ?CifrasCodigo, ?Caducidad, ?Publicidad, ?ControlCajon, ?PrecioPorcentaje, ?ModoAutomatico, ?TemporizacionCodigo, ?MemorizarImporteCero, " 
				+" ?MemorizarPesoCero, ?CabeceraListados, ?ClaseDefecto, ?ControlPesoLote, ?Code25, ?Code25Checksum, "
                +" ?ModoCheckweigher, ?CHKW_MargenInferior, ?CHKW_MargenSuperior, "
				+" ?SegundaEtiqueta, ?FormatoEtiqueta, ?FormatoEtiqueta2, ?RetardoEtiqueta2, ?FormatoTicket, ?LineasFinTicket, ?TicketPorEtiquetadora, ?DestacarTexto, "
				+" ?ImprimirEAN5, ?ModoPublicidad, ?IntervaloTiempoPublicidad, ?RecibirParametrosImpresion, ?ConfirmarEtiqueta, "  
                +" ?UsarContadorYAvisos, ?UmbralAviso, ?UsarSalidaCajonAvisos, ?ControlStock, ?EnviarMovimientosStock, ?EtiquetaAutoextensible, ?ImprimirTextoDesbordado, ?EstiloTablaNutricional, "
                +" ?ImprimirTrazaTicket, ?ConvertirNoPesado, ?CifrasReferencia, "
                +"?FormatoQREtiqueta, ?QRFtoFijoTicket, ?AlineacionQRTicket, ?FtoQRLineasVenta, ?FtoQRTotalesTicket, ?QRTodosEANsArticulos, " 
                +"?TamanoImpresionQR, ?MascaraQR, ?IncluirInfoECI, ?IncluirEnter, ?EtiquetaConjuntoArticulos, "
                +" ?Modificado, ?Operacion, ?Usuario, ?TimeStamp);"
				+"SELECT * FROM dat_configuracion " 
				+" WHERE IdEmpresa= ?IdEmpresa AND IdConfiguracion=?IdConfiguracion";

            // The command is created from the statement as rewritten by AdaptarSentenciaProveedor,
            // not from the literal text above. Any provider-specific change to placeholder syntax
            // therefore happens before the parameters are attached.
            s = GarbeLor.AccesoDatosGenerico.AdaptarSentenciaProveedor(s);
            IDbCommand dbCommand  = (IDbCommand)GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, s);
            // Parameters are cleared on the freshly created command before the long run of
            // AddParametro calls, so each placeholder gets its value only from the calls that
            // follow.
            GarbeLor.AccesoDatosGenerico.LimpiarParametros(dbCommand);
            // IdEmpresa is the key column shared with the trailing SELECT and with the delete
            // command. It comes from a label, not an editable box, and is passed as plain text
            // with no DbType. The provider therefore decides its type.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IdEmpresa", (object)lblIdEmpresa.Text); 
            // Numeric identifiers are passed as raw text tagged DbType.Int32, so turning the text
            // into an integer is left to AddParametro or the provider. An empty or non-numeric box
            // reaches it unchanged.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IdConfiguracion", txtIdConfiguracion.Text, DbType.Int32);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IdModeloBalanza", txtIdBalanza.Text, DbType.Int32);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "NombreConfiguracion", (object)txtNombreConfiguracion.Text); 
            // A blank group is replaced by "50" both in the parameter and on screen. For example,
            // an empty txtGrupo is stored as group 50 and the box then shows 50. Text made only of
            // spaces is not empty by this test and is stored as typed.
            if (string.IsNullOrEmpty(txtGrupo.Text))
            {
                txtGrupo.Text = "50";
            }
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Grupo", (object)txtGrupo.Text);
            // Free-text decimal fields such as this limit, the checkweigher margins and the
            // advertising interval are sent as text tagged DbType.Decimal. No parsing happens on
            // the form side before binding.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "LimiteMayoristas", this.txeLimiteMayoristas.Text, DbType.Decimal);
            // Most options come from a combo's SelectedValue, passed as an object with no DbType.
            // What gets stored is whatever value member the combo is bound to, not its displayed
            // text.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "MovimientoDia", cboMovDia.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "FinDia", cboFinDia.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "MarcarMensajeEtiqueta", cboMarcarMsgEtiqueta.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "RegistroCompletoVentas", cboRegTicketPC.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "InformeComunicaciones", cboInformeComPC.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "DevolucionPeso", cboDevolucionPeso.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "FijarPrecio", cboFijarPrecio.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "PrecioLibre", cboPermitirPrecioLibre.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "PrecioDirecto", cboPrecioDirecto.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Multiplicacion", cboMultiplicacion.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Suma", cboSuma.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Resta", cboResta.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Subtotal", cboOperacionSubtotal.SelectedValue); 
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "CalculoCambio", cboCalculoCambio.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "NumeroCliente", cboNumeroCliente.SelectedValue); 
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "CodigoEnTicket", cboCodigoTicket.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "TaraEnTicket", cboTaraTicket.SelectedValue); 
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "DescuentoEnTicket", cboDescuentoEnTotal.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "DescuentoEnLinea", cboDescuentoLinea.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IVAEnTicket", cboIVATicket.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ConfiguracionTicket", cboTipoTicketEtiqueta.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "LineasAnuladas", cboLineasAnuladas.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "RedondeoTicket", cboRedondeoTicket.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "UnArticulo", cboUnArticulo.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "PapelAdhesivo", cboPapelAdhesivo.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "PesajeAutomatico", cboPesajeAutomatico.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "EtiquetaPorPesada", cboEtiquetaPorPesada.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "CentradoTextos", cboCentrarTextos.SelectedValue); 
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "AcumularEnEtiqueta", cboAcumularEtiquetaje.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ImprimirTextoG", cboTextoGeneral.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "TalonCaja", cboTalonCaja.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "TalonCaja2", cboTalonCaja2.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "CopiaTicket", cboCopiaTicket.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Reapertura", cboReaperturaTicket.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "DosModosPago", cboDosModosPago.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "CodigoBarrasSeccion", cboCodBarrasSeccTalon.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "CodigoBarrasTicket", cboCodBarrasTicket.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "CodigoBarrasEtiqueta", cboCodBarrasEtiqueta.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "LineaInterpretacionEAN", cboLineaInterpretacion.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "FormatoEAN13Ticket", cboFtoEAN13Ticket.SelectedValue);
            // Each EAN-13 pattern is free text stored next to the format chosen in the matching
            // combo (FormatoEAN13Ticket and FormatoEAN13Etiqueta). The two values are saved
            // separately, and nothing here checks that they agree.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "EAN13Ticket", (object)txtEAN13Ticket.Text);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "FormatoEAN13Etiqueta", cboFtoEAN13Etiqueta.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "EAN13Etiqueta", (object)txtEAN13Etiqueta.Text);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "FormatoEAN128", cboFtoEAN128.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "VentaEscaner", cboModoVentaScanner.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "LecturaEAN128", cboLecturaEAN128.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "AnalisisComodines", cboLetrasSustitucionPre.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "UnidadesX1000", cboUnidadesx1000.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "CifrasCodigo", cboCifrasCodigo.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Caducidad", cboCaducidad.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Publicidad", cboPublicidad.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ControlCajon", cboControlCajon.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "PrecioPorcentaje", cboIncrementoPrecio.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ModoAutomatico", cboModoAuto.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "TemporizacionCodigo", cboTempCodigoArticulo.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "MemorizarImporteCero", cboMemoImporteCero.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "MemorizarPesoCero", cboMemoPesoCero.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "CabeceraListados", cboCabeceraLineaListado.SelectedValue);
            // ClaseDefecto is one of the few options typed into a text box rather than picked from
            // a combo. It is tagged Int32 in the same way as the identifiers above.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ClaseDefecto", txtClaseCargaScan.Text, DbType.Int32);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ControlPesoLote", cboControlPesoLote.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Code25", (object)this.txtCODE25.Text);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Code25Checksum", cboCheksum.SelectedValue);
            // The checkweigher mode and its lower and upper margins are saved independently. No
            // check here ensures the lower margin is below the upper one.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ModoCheckweigher", cboCheckweigher.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "CHKW_MargenInferior", this.txeMargenInf.Text, DbType.Decimal);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "CHKW_MargenSuperior", this.txeMargenSup.Text, DbType.Decimal);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "SegundaEtiqueta", cboSegundaEtiqueta.SelectedValue);
            // Both global label formats are taken verbatim from text boxes. An empty box is stored
            // as empty text rather than skipped.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "FormatoEtiqueta", (object)txtFormatoEtiquetaGlobal1.Text);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "FormatoEtiqueta2", (object)txtFormatoEtiquetaGlobal2.Text);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "RetardoEtiqueta2", cboRetardoEtiqueta2.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "FormatoTicket", cboFormatoTicket.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "LineasFinTicket", cboLineasFinTicket.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "TicketPorEtiquetadora", cboTicketPorEtiquetadora.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "DestacarTexto", cboDestacarTexto.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ImprimirEAN5", cboImprimirEAN5.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ModoPublicidad", cboModoPublicidad.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IntervaloTiempoPublicidad", txtIntervaloTiempo.Text, DbType.Decimal);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "RecibirParametrosImpresion", cboRecibirParametrosImpresion.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ConfirmarEtiqueta", cboConfirmarEtiqueta.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "UsarContadorYAvisos", cboContadorYAviso.SelectedValue);
            // UmbralAviso reads Value from a numeric up-down rather than text. It therefore always
            // carries a number within the control's own range, even when the counter option beside
            // it is turned off.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "UmbralAviso", (object)nudUmbralAviso.Value);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "UsarSalidaCajonAvisos", cboSalidaCajonAvisos.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ControlStock", cboControlStock.SelectedValue);
            // Added ahead of EnviarMovimientosStock, although its column comes after it in the
            // statement. The named placeholder keeps it in the right column.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "CifrasReferencia", cboCifrasReferencia.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "EnviarMovimientosStock", cboEnviarMovimientosStock.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "EtiquetaAutoextensible", cboEtiquetaAutoextensible.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ImprimirTextoDesbordado", cboImprimirTextoDesbordado.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "EstiloTablaNutricional", cboEstiloTablaNutricional.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ImprimirTrazaTicket", cboImprimirTrazaTicket.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "ConvertirNoPesado", cboConvertirNoPesado.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "FormatoQREtiqueta", cboFormatoQREtiqueta.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "QRFtoFijoTicket", cboQRFtoFijoTicket.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "AlineacionQRTicket", cboAlineacionQRTicket.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "FtoQRLineasVenta", (object)this.txtFtoQRLineasVenta.Text);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "FtoQRTotalesTicket", (object)this.txtFtoQRTotalesTicket.Text);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "QRTodosEANsArticulos", cboQRTodosEANsArticulos.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "TamanoImpresionQR", cboTamanoImpresionQR.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "MascaraQR", cboMascaraQR.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IncluirInfoECI", cboIncluirInfoECI.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IncluirEnter", cboIncluirEnter.SelectedValue);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "EtiquetaConjuntoArticulos", cboEtiquetaConjuntoArticulos.SelectedValue);
            // Every insert marks the row with Modificado = "1". The operation and user come from
            // labels on the form, so the saved row records who created it and what kind of
            // operation it was.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Modificado", "1", DbType.String);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Operacion", lblOperacion.Text, DbType.String);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "Usuario", lblNombreUsuario.Text, DbType.String);
            // tsv holds the timestamp as formatted text. It is set on every branch below, so it is
            // always assigned before it is bound.
            string	tsv;
			// The timestamp label's text is used when it is present and parses as a date. In every
			// other case the database server's current time is used. The local clock is never
			// consulted here.
			if(lblTimeStamp.Text!=string.Empty)
                {
                    try
                    {
                        // Convert.ToDateTime parses with the current culture. Text that does not
                        // form a valid date throws, and the catch below handles it by falling back
                        // to server time, so a bad label never stops the insert.
                        DateTime dttsv = Convert.ToDateTime(lblTimeStamp.Text);
                        // Written with the invariant culture, "/" and ":" stay literal, and HH
                        // gives a 24-hour clock. An afternoon time at two o'clock is therefore
                        // written as 14, not 02.
                        tsv = dttsv.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {
                        // The fallback time comes from the database server through ObtenerFechaBD
                        // on the shared connection. Rows saved from different machines are
                        // therefore stamped on the same clock.
                        DateTime dt = GarbeLor.AccesoDatosGenerico.ObtenerFechaBD(GarbeLor.AccesoDatosGenerico.Connection);
                        tsv = dt.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                    }
                }
            else
                {
                    // An empty label takes the same server-time path as an unparsable one and is
                    // formatted the same way.
                    DateTime dt = GarbeLor.AccesoDatosGenerico.ObtenerFechaBD(GarbeLor.AccesoDatosGenerico.Connection);
					tsv = dt.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
            // The timestamp is bound as a string in the format built above, not as a DateTime
            // value.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "TimeStamp", tsv, DbType.String);
            // This only attaches the finished command to the adapter as its insert command. The
            // INSERT and its follow-up SELECT run later, when the adapter processes an added row.
            GarbeLor.AccesoDatosGenerico.AsignarInsertCommand(daPantalla, dbCommand);
        }

        /// <summary>
        /// Builds the delete command for the adapter passed in. It removes every dat_configuracion
        /// row matching both the company and the configuration id shown on the form. Those are the
        /// same two key columns the insert command re-selects by.
        /// </summary>
        public override void CargaDeleteCommand(DbDataAdapter daPantalla)
        {
	        string s = "DELETE FROM dat_configuracion WHERE IdEmpresa = ?IdEmpresa AND IdConfiguracion = ?IdConfiguracion";
            // The delete statement goes through the same provider adaptation as the insert before
            // the command is created.
            s = GarbeLor.AccesoDatosGenerico.AdaptarSentenciaProveedor(s);
            IDbCommand dbCommand = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, s);
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IdEmpresa", (object)lblIdEmpresa.Text);
            // Unlike the insert, IdConfiguracion is passed here as an untyped object holding the
            // box's text, with no DbType tag.
            GarbeLor.AccesoDatosGenerico.AddParametro(dbCommand, "IdConfiguracion", (object)txtIdConfiguracion.Text);
            // As with the insert, nothing is deleted here. The command is only registered on the
            // adapter and runs when the adapter processes a deleted row.
            GarbeLor.AccesoDatosGenerico.AsignarDeleteCommand(daPantalla, dbCommand);
        }

        #endregion

    }
}
