/*
 * Saves the scale configuration shown on this screen to the database. CargaUpdateCommand builds
 * one command that updates the dat_configuracion row for a company and configuration id, then
 * selects that row back. It fills one parameter per column from the screen's text boxes, combo
 * boxes, spinners and labels, and hands the command to the data adapter the caller passes in; the
 * method itself executes nothing. The SQL text and the parameter list must stay in step: each
 * ?Name placeholder needs a parameter added with the same name. The audit columns get a fixed
 * modified flag, the operation and user labels, and a timestamp taken from the screen or, failing
 * that, from the database server.
 */
namespace Mantenimientos.ParametrosConfiguracion
{
    using SolmeZo;
    using GarbeLor;
    using System;
    using System.Globalization;
    using System.Data;
    using System.Data.Common;
    using System.Windows.Forms;
    using System.Windows.Forms2;

  public partial class FrmConfiguracionParametrosD900 : frmHijoDetalle
  {
    /// <summary>
    /// Overrides the base form's hook so the shared save path uses this screen's own update
    /// statement. Every value is read from the controls at the moment this runs, so it must be
    /// called after the user's edits are in the controls and before the adapter saves.
    /// </summary>
    public override void CargaUpdateCommand(DbDataAdapter daPantalla)
    {
      // Two statements in one batch. The UPDATE writes every column, including the two key
      // columns, which get the same parameters as the WHERE clause, so the key cannot change
      // through this command. The SELECT then returns the saved row. With ADO.NET's default
      // UpdatedRowSource for a command that returns rows, a DbDataAdapter copies that first
      // returned row back into the DataRow, so the row in memory matches what was stored.
      string cmdText = "UPDATE dat_configuracion SET IdEmpresa = ?IdEmpresa, IdConfiguracion=?IdConfiguracion, IdModeloBalanza = ?IdModeloBalanza, " +
                                                  " NombreConfiguracion=?NombreConfiguracion, Grupo=?Grupo, LimiteMayoristas=?LimiteMayoristas, MovimientoDia=?MovimientoDia, " +
                                                  " FinDia=?FinDia, MarcarMensajeEtiqueta=?MarcarMensajeEtiqueta, RegistroCompletoVentas=?RegistroCompletoVentas, " +
                                                  " InformeComunicaciones=?InformeComunicaciones, DevolucionPeso=?DevolucionPeso, FijarPrecio=?FijarPrecio, " +
                                                  " PrecioLibre=?PrecioLibre, PrecioDirecto=?PrecioDirecto, Multiplicacion=?Multiplicacion, Resta=?Resta, Suma=?Suma, " +
                                                  " CalculoCambio=?CalculoCambio, NumeroCliente=?NumeroCliente, CodigoEnTicket=?CodigoEnTicket, " +
                                                  " TaraEnTicket=?TaraEnTicket, DescuentoEnTicket=?DescuentoEnTicket, DescuentoEnLinea=?DescuentoEnLinea, IVAEnTicket=?IVAEnTicket, " +
                             					  " ConfiguracionTicket=?ConfiguracionTicket, LineasAnuladas=?LineasAnuladas, RedondeoTicket=?RedondeoTicket, UnArticulo=?UnArticulo, " +
                                                  " PapelAdhesivo=?PapelAdhesivo, PesajeAutomatico=?PesajeAutomatico, EtiquetaPorPesada=?EtiquetaPorPesada, CentradoTextos=?CentradoTextos, " +
                             					  " AcumularEnEtiqueta=?AcumularEnEtiqueta, ImprimirTextoG=?ImprimirTextoG, TalonCaja=?TalonCaja, TalonCaja2=?TalonCaja2, CopiaTicket=?CopiaTicket, " + 
                                                  " Reapertura=?Reapertura, DosModosPago=?DosModosPago, CodigoBarrasSeccion=?CodigoBarrasSeccion, CodigoBarrasTicket=?CodigoBarrasTicket, CodigoBarrasEtiqueta = ?CodigoBarrasEtiqueta, " +
                                                  " LineaInterpretacionEAN=?LineaInterpretacionEAN, FormatoEAN13Ticket=?FormatoEAN13Ticket, EAN13Ticket=?EAN13Ticket, FormatoEAN13Etiqueta=?FormatoEAN13Etiqueta, " +
                                                  " EAN13Etiqueta=?EAN13Etiqueta, FormatoEAN128 = ?FormatoEAN128, VentaEscaner = ?VentaEscaner,TrazabilidadPDF417=?TrazabilidadPDF417, LecturaEAN128 = ?LecturaEAN128, AnalisisComodines = ?AnalisisComodines, " +
                                                  " UnidadesX1000=?UnidadesX1000, CifrasCodigo=?CifrasCodigo, Caducidad=?Caducidad, Publicidad=?Publicidad, ImagenPublicidadArticulo = ?ImagenPublicidadArticulo, ControlCajon=?ControlCajon, PrecioPorcentaje=?PrecioPorcentaje, ModoAutomatico=?ModoAutomatico, " +
                                                  " TemporizacionCodigo=?TemporizacionCodigo, MemorizarImporteCero=?MemorizarImporteCero, MemorizarPesoCero=?MemorizarPesoCero,CabeceraListados=?CabeceraListados, ClaseDefecto=?ClaseDefecto, ControlPesoLote=?ControlPesoLote ," +
                                                  " Code25=?Code25, Code25Checksum=?Code25Checksum, ModoTrabajo = ?ModoTrabajo, " +
                                                  " SegundaEtiqueta = ?SegundaEtiqueta, FormatoEtiqueta = ?FormatoEtiqueta, FormatoEtiqueta2 = ?FormatoEtiqueta2, RetardoEtiqueta2 = ?RetardoEtiqueta2, " +
                                                  " FormatoTicket = ?FormatoTicket, LineasFinTicket = ?LineasFinTicket, TicketPorEtiquetadora = ?TicketPorEtiquetadora, " +
                                                  " DestacarTexto = ?DestacarTexto, AutoservicioCodFijo=?AutoservicioCodFijo, SeccionActiva =?SeccionActiva, " +
                                                  " DisplayPublicidad = ?DisplayPublicidad, ImagenPLU = ?ImagenPLU, TiempoEntradaPublicidadDD = ?TiempoEntradaPublicidadDD, " +
                                                  " IntervaloTiempoPublicidad=?IntervaloTiempoPublicidad, RecibirParametrosImpresion = ?RecibirParametrosImpresion, " +
                                                  " NombreArticuloImpresion=?NombreArticuloImpresion, " + // Controles de Stock
                                                  " UsarContadorYAvisos=?UsarContadorYAvisos, UmbralAviso=?UmbralAviso, UsarSalidaCajonAvisos=?UsarSalidaCajonAvisos, " +
                                                  " ControlStock=?ControlStock, AvisoStock=?AvisoStock, UmbralAvisoStockPesados=?UmbralAvisoStockPesados, UmbralAvisoStockUnitarios=?UmbralAvisoStockUnitarios, " +
                                                  " EtiquetaAutoextensible = ?EtiquetaAutoextensible, ImprimirTextoDesbordado=?ImprimirTextoDesbordado, EstiloTablaNutricional=?EstiloTablaNutricional, ImprimirEAN5=?ImprimirEAN5, " + 
                                                  " RetardoCopiaEtiqueta = ?RetardoCopiaEtiqueta, ImprimirTrazaTicket = ?ImprimirTrazaTicket, CifrasReferencia = ?CifrasReferencia, FormatoQREtiqueta = ?FormatoQREtiqueta, QRFtoFijoTicket = ?QRFtoFijoTicket, AlineacionQRTicket = ?AlineacionQRTicket, FtoQRLineasVenta = ?FtoQRLineasVenta, FtoQRTotalesTicket = ?FtoQRTotalesTicket, " +
                                                  " QRTodosEANsArticulos = ?QRTodosEANsArticulos, TamanoImpresionQR = ?TamanoImpresionQR, MascaraQR = ?MascaraQR, IncluirInfoECI = ?IncluirInfoECI, IncluirEnter = ?IncluirEnter, EtiquetaConjuntoArticulos = ?EtiquetaConjuntoArticulos, " +
                                                  " Modificado = ?Modificado,Operacion = ?Operacion, Usuario = ?Usuario, TimeStamp = ?TimeStamp " +
                                          " WHERE IdEmpresa= ?IdEmpresa AND IdConfiguracion=?IdConfiguracion;" +
                                         "SELECT * FROM dat_configuracion WHERE IdEmpresa= ?IdEmpresa AND IdConfiguracion=?IdConfiguracion";

        // The text is written with ?Name placeholders and goes through AdaptarSentenciaProveedor
        // before the command is created, so the command holds the adapted text; SQL edits belong
        // in the string above, not after this call.
        cmdText = AccesoDatosGenerico.AdaptarSentenciaProveedor(cmdText);
        // Bound to the shared AccesoDatosGenerico.Connection, the same connection the timestamp
        // fallback below uses to read the server date.
        IDbCommand updateCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, cmdText);

        // Cleared before any parameter is added so each placeholder gets exactly one value; a
        // parameter added before this call would be wiped.
        AccesoDatosGenerico.LimpiarParametros(updateCommand);
		
		// IdEmpresa is sent as the label's text with no DbType, unlike the Int32 ids that follow;
		// because it also feeds the WHERE clause, this label decides which company's row is
		// updated.
		AccesoDatosGenerico.AddParametro(updateCommand, "IdEmpresa", lblIdEmpresa.Text);
        // IdConfiguracion and IdModeloBalanza are text box strings tagged Int32; turning the text
        // into a number, and handling empty text, is up to AddParametro.
        AccesoDatosGenerico.AddParametro(updateCommand, "IdConfiguracion", this.txtIdConfiguracion.Text, DbType.Int32);
        AccesoDatosGenerico.AddParametro(updateCommand, "IdModeloBalanza", this.txtIdBalanza.Text, DbType.Int32);

        AccesoDatosGenerico.AddParametro(updateCommand, "NombreConfiguracion", this.txtNombreConfiguracion.Text);

        // An empty group defaults to 50 and is written back into the text box, so the screen shows
        // the value being saved; text made of spaces is not empty and is kept as typed.
        if (string.IsNullOrEmpty(txtGrupo.Text)) txtGrupo.Text = "50";
        AccesoDatosGenerico.AddParametro(updateCommand, "Grupo", txtGrupo.Text);

        // A Decimal column filled from the editor's display text rather than from a typed value.
        AccesoDatosGenerico.AddParametro(updateCommand, "LimiteMayoristas", this.txeLimiteMayoristas.Text, DbType.Decimal);

        // From here on most options are combo box SelectedValue objects, the bound value rather
        // than the shown text, passed without a DbType.
        AccesoDatosGenerico.AddParametro(updateCommand, "MovimientoDia", this.cboMovDia.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "FinDia", this.cboFinDia.SelectedValue);

        // From here to TalonCaja2 each combo feeds one column. Keep the parameter name identical
        // to its ?Name in the SQL, because that name, not the control name, ties the value to the
        // column.
        AccesoDatosGenerico.AddParametro(updateCommand, "MarcarMensajeEtiqueta", this.cboMarcarMsgEtiqueta.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "RegistroCompletoVentas", this.cboRegTicketPC.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "InformeComunicaciones", this.cboInformeComPC.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "DevolucionPeso", this.cboDevolucionPeso.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "FijarPrecio", this.cboFijarPrecio.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "PrecioLibre", this.cboPermitirPrecioLibre.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "PrecioDirecto", this.cboPrecioDirecto.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "Multiplicacion", this.cboMultiplicacion.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "Suma", this.cboSuma.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "Resta", this.cboResta.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "CalculoCambio", this.cboCalculoCambio.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "NumeroCliente", this.cboNumeroCliente.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "CodigoEnTicket", this.cboCodigoTicket.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "TaraEnTicket", this.cboTaraTicket.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "DescuentoEnTicket", this.cboDescuentoEnTotal.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "DescuentoEnLinea", this.cboDescuentoLinea.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "IVAEnTicket", this.cboIVATicket.SelectedValue);
        // The column and control names differ here, as they do for AnalisisComodines and
        // PrecioPorcentaje below; the parameter name decides which column receives the value.
        AccesoDatosGenerico.AddParametro(updateCommand, "ConfiguracionTicket", this.cboTipoTicketEtiqueta.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "LineasAnuladas", this.cboLineasAnuladas.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "RedondeoTicket", this.cboRedondeoTicket.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "UnArticulo", this.cboUnArticulo.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "PapelAdhesivo", this.cboPapelAdhesivo.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "PesajeAutomatico", this.cboPesajeAutomatico.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "EtiquetaPorPesada", this.cboEtiquetaPorPesada.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "CentradoTextos", this.cboCentrarTextos.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "AcumularEnEtiqueta", this.cboAcumularEtiquetaje.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "ImprimirTextoG", this.cboTextoGeneral.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "TalonCaja", this.cboTalonCaja.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "TalonCaja2", this.cboTalonCaja2.SelectedValue);

        // Ticket copy, reopening and payment options, followed by the barcode choices for the
        // section stub, the ticket and the label.
        AccesoDatosGenerico.AddParametro(updateCommand, "CopiaTicket", this.cboCopiaTicket.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "Reapertura", this.cboReaperturaTicket.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "DosModosPago", this.cboDosModosPago.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "CodigoBarrasSeccion", this.cboCodBarrasSeccTalon.SelectedValue);       
        AccesoDatosGenerico.AddParametro(updateCommand, "CodigoBarrasTicket", this.cboCodBarrasTicket.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "CodigoBarrasEtiqueta", this.cboCodBarrasEtiqueta.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "LineaInterpretacionEAN", this.cboLineaInterpretacion.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "FormatoEAN13Ticket", this.cboFtoEAN13Ticket.SelectedValue);
        // EAN13Ticket and EAN13Etiqueta are free text sent as strings, each following the combo
        // for its format.
        AccesoDatosGenerico.AddParametro(updateCommand, "EAN13Ticket", this.txtEAN13Ticket.Text);
        AccesoDatosGenerico.AddParametro(updateCommand, "FormatoEAN13Etiqueta", this.cboFtoEAN13Etiqueta.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "EAN13Etiqueta", this.txtEAN13Etiqueta.Text);
        AccesoDatosGenerico.AddParametro(updateCommand, "FormatoEAN128", this.cboFtoEAN128.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "VentaEscaner", this.cboModoVentaScanner.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "TrazabilidadPDF417", this.cboTrazabilidadPDF417.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "LecturaEAN128", this.cboLecturaEAN128.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "AnalisisComodines", this.cboLetrasSustitucionPre.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "UnidadesX1000", this.cboUnidadesx1000.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "CifrasCodigo", this.cboCifrasCodigo.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "Caducidad", this.cboCaducidad.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "Publicidad", this.cboPublicidad.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "ImagenPublicidadArticulo", this.cboImagenPublicidadArticulos.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "ControlCajon", this.cboControlCajon.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "PrecioPorcentaje", this.cboIncrementoPrecio.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "ModoAutomatico", this.cboModoAuto.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "TemporizacionCodigo", this.cboTempCodigoArticulo.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "MemorizarImporteCero", this.cboMemoImporteCero.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "MemorizarPesoCero", this.cboMemoPesoCero.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "CabeceraListados", this.cboCabeceraLineaListado.SelectedValue);
        // ClaseDefecto sits among the combo options but comes from a text box tagged Int32.
        AccesoDatosGenerico.AddParametro(updateCommand, "ClaseDefecto", this.txtClaseCargaScan.Text, DbType.Int32);
        AccesoDatosGenerico.AddParametro(updateCommand, "ControlPesoLote", this.cboControlPesoLote.SelectedValue);
        // Code25 is free text; its checksum option comes from the combo on the next line.
        AccesoDatosGenerico.AddParametro(updateCommand, "Code25", this.txtCODE25.Text);
        AccesoDatosGenerico.AddParametro(updateCommand, "Code25Checksum", this.cboCheksum.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "ModoTrabajo", this.cboModoTrabajo.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "CifrasReferencia", this.cboCifrasReferencia.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "SegundaEtiqueta", this.cboSegundaEtiqueta.SelectedValue);
        // Both global label formats are taken from text boxes exactly as typed, with no DbType.
        AccesoDatosGenerico.AddParametro(updateCommand, "FormatoEtiqueta", this.txtFormatoEtiquetaGlobal1.Text);
        AccesoDatosGenerico.AddParametro(updateCommand, "FormatoEtiqueta2", this.txtFormatoEtiquetaGlobal2.Text);
        AccesoDatosGenerico.AddParametro(updateCommand, "RetardoEtiqueta2", this.cboRetardoEtiqueta2.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "FormatoTicket", this.cboFormatoTicket.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "LineasFinTicket", this.cboLineasFinTicket.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "TicketPorEtiquetadora", this.cboTicketPorEtiquetadora.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "DestacarTexto", this.cboDestacarTexto.SelectedValue);
        // AutoservicioCodFijo is text tagged Int32, like the ids at the top.
        AccesoDatosGenerico.AddParametro(updateCommand, "AutoservicioCodFijo", this.txtAutoservicio.Text, DbType.Int32);
        AccesoDatosGenerico.AddParametro(updateCommand, "SeccionActiva", this.cboSeccion.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "DisplayPublicidad", this.cboDisplayPublicidad.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "ImagenPLU", this.cboImagenPLU.SelectedValue);
        // TiempoEntradaPublicidadDD is sent as untyped text, while the interval on the next line
        // is tagged Decimal, so the two advertising times reach the command differently.
        AccesoDatosGenerico.AddParametro(updateCommand, "TiempoEntradaPublicidadDD", this.txtTiempoEntradaPublicidadDD.Text);
        AccesoDatosGenerico.AddParametro(updateCommand, "IntervaloTiempoPublicidad", this.txtIntervaloTiempo.Text, DbType.Decimal);
        AccesoDatosGenerico.AddParametro(updateCommand, "RecibirParametrosImpresion", this.cboRecibirParametrosImpresion.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "NombreArticuloImpresion", this.cboNombreArticuloImpresion.SelectedValue);
        // The counter and warning options come before the stock options, matching their order in
        // the SQL; UmbralAviso is the only one in this group taken from a spinner.
        AccesoDatosGenerico.AddParametro(updateCommand, "UsarContadorYAvisos", this.cboContadorYAviso.SelectedValue);
        // The spinner's Value is passed as is, with no DbType, unlike the text-based thresholds
        // further down.
        AccesoDatosGenerico.AddParametro(updateCommand, "UmbralAviso", this.nudUmbralAviso.Value);
        AccesoDatosGenerico.AddParametro(updateCommand, "UsarSalidaCajonAvisos", this.cboSalidaCajonAvisos.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "ControlStock", this.cboControlStock.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "AvisoStock", this.cboAvisoStock.SelectedValue);
        // Stock thresholds are split by kind: the one for weighed items is tagged Decimal and the
        // one for unit items Int32, and both come from text boxes.
        AccesoDatosGenerico.AddParametro(updateCommand, "UmbralAvisoStockPesados", this.txtUmbralAvisoStockPesados.Text, DbType.Decimal);
        AccesoDatosGenerico.AddParametro(updateCommand, "UmbralAvisoStockUnitarios", this.txtUmbralAvisoStockUnitarios.Text, DbType.Int32);
        AccesoDatosGenerico.AddParametro(updateCommand, "EtiquetaAutoextensible", this.cboEtiquetaAutoextensible.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "ImprimirTextoDesbordado", this.cboImprimirTextoDesbordado.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "EstiloTablaNutricional", this.cboEstiloTablaNutricional.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "ImprimirEAN5", this.cboImprimirEAN5.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "ImprimirTrazaTicket", this.cboImprimirTrazaTicket.SelectedValue);
        // RetardoCopiaEtiqueta also comes from a spinner's Value with no DbType, although the SQL
        // lists it among the QR columns.
        AccesoDatosGenerico.AddParametro(updateCommand, "RetardoCopiaEtiqueta", this.nudRetardoCopiaEtiqueta.Value);
        AccesoDatosGenerico.AddParametro(updateCommand, "FormatoQREtiqueta", this.cboFormatoQREtiqueta.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "QRFtoFijoTicket", this.cboQRFtoFijoTicket.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "AlineacionQRTicket", this.cboAlineacionQRTicket.SelectedValue);
        // The QR formats for sale lines and ticket totals are free text; all other QR options are
        // combo values.
        AccesoDatosGenerico.AddParametro(updateCommand, "FtoQRLineasVenta", this.txtFtoQRLineasVenta.Text);
        AccesoDatosGenerico.AddParametro(updateCommand, "FtoQRTotalesTicket", this.txtFtoQRTotalesTicket.Text);
        AccesoDatosGenerico.AddParametro(updateCommand, "QRTodosEANsArticulos", this.cboQRTodosEANsArticulos.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "TamanoImpresionQR", this.cboTamanoImpresionQR.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "MascaraQR", this.cboMascaraQR.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "IncluirInfoECI", this.cboIncluirInfoECI.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "IncluirEnter", this.cboIncluirEnter.SelectedValue);
        AccesoDatosGenerico.AddParametro(updateCommand, "EtiquetaConjuntoArticulos", this.cboEtiquetaConjuntoArticulos.SelectedValue);
        // Modificado is always set to "1" on save, whatever the row held before.
        AccesoDatosGenerico.AddParametro(updateCommand, "Modificado", "1", DbType.String);
        // Operacion and Usuario are read from screen labels, so whatever those labels show at save
        // time is recorded as the operation and the user.
        AccesoDatosGenerico.AddParametro(updateCommand, "Operacion", lblOperacion.Text, DbType.String);
        AccesoDatosGenerico.AddParametro(updateCommand, "Usuario", lblNombreUsuario.Text, DbType.String);

        // TimeStamp is sent as a formatted string, not as a DateTime. It is written with the
        // invariant culture, so "/" and ":" stay literal whatever the machine's regional settings,
        // and HH is the 24-hour clock.
        string TimeStamp;
        // A non-empty label keeps the time already shown on the screen; only an empty or
        // unreadable label falls back to the database server's clock.
        if (lblTimeStamp.Text != string.Empty)
        {
          try
          {
            // Convert.ToDateTime parses with the current culture, so the label must hold a date in
            // that culture's format; any failure goes to the catch below.
            DateTime fecha = Convert.ToDateTime(lblTimeStamp.Text);
            TimeStamp = fecha.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
          }
          catch (Exception)
          {
            // Any parse exception is swallowed and replaced by the server's current date, so a bad
            // label never stops the save; an exception thrown by ObtenerFechaBD itself is not
            // caught and leaves the method.
            DateTime dtFecha;
            dtFecha = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
            TimeStamp = dtFecha.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
          }
        }
        else
        {
          // The same server-date lookup as the catch branch, used when the label is empty; both
          // paths produce text in the same format.
          DateTime dtFecha;
          dtFecha = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
          TimeStamp = dtFecha.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        // Bound as DbType.String, so the formatted text, not a date value, is what the command
        // carries.
        AccesoDatosGenerico.AddParametro(updateCommand, "TimeStamp", TimeStamp, DbType.String);

        // Hands the finished command to the adapter supplied by the caller; nothing is executed
        // here, and the adapter runs the command when it updates.
        AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, updateCommand);
    }

    
  }
}
