/*
 * Builds the two database commands this screen gives its data adapter for one scale-model
 * configuration profile in dat_configuracion: an insert that writes every setting shown on the
 * form, and a delete keyed on company and configuration id. Both methods override frmHijoDetalle.
 * Each receives a DbDataAdapter, reads the form's controls at the moment it is called, copies
 * those values into command parameters, and passes the finished command to the adapter through the
 * AccesoDatosGenerico helpers. The parameters hold the values read at call time, not live bindings
 * to the controls. So the form must already show the final settings, or the key of the row to
 * remove, when each method runs.
 */
using System;
using System.Globalization;
using System.Data;
using System.Windows.Forms;
using SolmeZo;
using GarbeLor;
using AccesoDatos = GarbeLor;
using Microsoft.Win32;

using System.Data.Common;




using System.Drawing.Imaging;


///    <resumen>
///    Clase para el mantenimiento de tablas : dat_configuracion
///    </resumen>
namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionParametrosD900 : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Inicialización de los comandos de la conexión para cada una de las operciones de inserción.
        /// </summary>
        public override void CargaInsertCommand(System.Data.Common.DbDataAdapter daPantalla)
        {
            // The insert command is built in fixed steps: the SQL text is built, passed through
            // the provider adapter, and turned into a command on the shared connection. The
            // command's parameters are then cleared and filled one per placeholder, the timestamp
            // is worked out, and the command is handed to the adapter last. Every value is taken
            // from the controls as they stand when this method runs.
            String StrSelect;

            // The column list and the VALUES list run in parallel. A new setting needs its column
            // name, a ?placeholder of the same name in the matching position, and an AddParametro
            // call below under that name. The trailing SELECT in the same command reads back the
            // row by IdEmpresa and IdConfiguracion, so the command returns the row it just stored.
            StrSelect = "INSERT INTO dat_configuracion(IdEmpresa, IdConfiguracion, IdModeloBalanza, NombreConfiguracion, Grupo, LimiteMayoristas, MovimientoDia, "
                                                  + " FinDia, MarcarMensajeEtiqueta, RegistroCompletoVentas, InformeComunicaciones, DevolucionPeso, FijarPrecio, "
                                                  + " PrecioLibre, PrecioDirecto, Multiplicacion, Resta, Suma, CalculoCambio, NumeroCliente, CodigoEnTicket, "
                                                  + " TaraEnTicket, DescuentoEnTicket, DescuentoEnLinea, IVAEnTicket, ConfiguracionTicket, LineasAnuladas, RedondeoTicket, UnArticulo, "
                                                  + " PapelAdhesivo, PesajeAutomatico, EtiquetaPorPesada, CentradoTextos, AcumularEnEtiqueta, ImprimirTextoG, TalonCaja, TalonCaja2, CopiaTicket, "
                                                  + " Reapertura, DosModosPago, CodigoBarrasSeccion, CodigoBarrasTicket,CodigoBarrasEtiqueta, LineaInterpretacionEAN, FormatoEAN13Ticket, "
                                                  + " EAN13Ticket, FormatoEAN13Etiqueta, EAN13Etiqueta, FormatoEAN128, VentaEscaner,TrazabilidadPDF417, LecturaEAN128, AnalisisComodines,  "
                                                  + " UnidadesX1000, CifrasCodigo, Caducidad, Publicidad, ImagenPublicidadArticulo, ControlCajon, PrecioPorcentaje, ModoAutomatico, TemporizacionCodigo, MemorizarImporteCero, "
                                                  + " MemorizarPesoCero, CabeceraListados, ClaseDefecto, ControlPesoLote, Code25, Code25Checksum, ModoTrabajo, "
                                                  + " SegundaEtiqueta, FormatoEtiqueta, FormatoEtiqueta2, RetardoEtiqueta2, FormatoTicket, LineasFinTicket, TicketPorEtiquetadora, "
                                                  + " DestacarTexto, AutoservicioCodFijo, SeccionActiva,  DisplayPublicidad, ImagenPLU, "
                                                  + " TiempoEntradaPublicidadDD, IntervaloTiempoPublicidad, RecibirParametrosImpresion, NombreArticuloImpresion, "
                                                  + " UsarContadorYAvisos, UmbralAviso, UsarSalidaCajonAvisos, " 
                                                  + " ControlStock, AvisoStock, UmbralAvisoStockPesados, UmbralAvisoStockUnitarios, EtiquetaAutoextensible, ImprimirTextoDesbordado, EstiloTablaNutricional, ImprimirEAN5, "
                                                  + " RetardoCopiaEtiqueta, ImprimirTrazaTicket, CifrasReferencia, FormatoQREtiqueta, QRFtoFijoTicket, AlineacionQRTicket, FtoQRLineasVenta, FtoQRTotalesTicket, QRTodosEANsArticulos, TamanoImpresionQR, "
                                                  + " MascaraQR, IncluirInfoECI, IncluirEnter, EtiquetaConjuntoArticulos,  "
                                                  + " Modificado, Operacion, Usuario, TimeStamp) "
                                                  + " VALUES (?IdEmpresa, ?IdConfiguracion, ?IdModeloBalanza, ?NombreConfiguracion, ?Grupo, ?LimiteMayoristas, ?MovimientoDia, "
                                                  + " ?FinDia, ?MarcarMensajeEtiqueta, ?RegistroCompletoVentas, ?InformeComunicaciones, ?DevolucionPeso, ?FijarPrecio, "
                                                  + " ?PrecioLibre, ?PrecioDirecto, ?Multiplicacion, ?Resta, ?Suma, ?CalculoCambio, ?NumeroCliente, ?CodigoEnTicket, "
                                                  + " ?TaraEnTicket, ?DescuentoEnTicket, ?DescuentoEnLinea, ?IVAEnTicket, ?ConfiguracionTicket, ?LineasAnuladas, ?RedondeoTicket, ?UnArticulo, "
                                                  + " ?PapelAdhesivo, ?PesajeAutomatico, ?EtiquetaPorPesada, ?CentradoTextos, ?AcumularEnEtiqueta, ?ImprimirTextoG, ?TalonCaja, ?TalonCaja2, ?CopiaTicket, "
                                                  + " ?Reapertura, ?DosModosPago, ?CodigoBarrasSeccion, ?CodigoBarrasTicket, ?CodigoBarrasEtiqueta,?LineaInterpretacionEAN, ?FormatoEAN13Ticket, "
                                                  + " ?EAN13Ticket, ?FormatoEAN13Etiqueta, ?EAN13Etiqueta, ?FormatoEAN128, ?VentaEscaner,?TrazabilidadPDF417, ?LecturaEAN128, ?AnalisisComodines, "
                                                  + " ?UnidadesX1000, ?CifrasCodigo, ?Caducidad, ?Publicidad, ?ImagenPublicidadArticulo, ?ControlCajon, ?PrecioPorcentaje, ?ModoAutomatico, ?TemporizacionCodigo, ?MemorizarImporteCero, "
                                                  + " ?MemorizarPesoCero, ?CabeceraListados, ?ClaseDefecto, ?ControlPesoLote, ?Code25, ?Code25Checksum, ?ModoTrabajo, "
                                                  + " ?SegundaEtiqueta, ?FormatoEtiqueta, ?FormatoEtiqueta2, ?RetardoEtiqueta2, ?FormatoTicket, ?LineasFinTicket, ?TicketPorEtiquetadora, "
                                                  + " ?DestacarTexto, ?AutoservicioCodFijo, ?SeccionActiva,  ?DisplayPublicidad, ?ImagenPLU, "
                                                  + " ?TiempoEntradaPublicidadDD, ?IntervaloTiempoPublicidad, ?RecibirParametrosImpresion, ?NombreArticuloImpresion, "
                                                  + " ?UsarContadorYAvisos, ?UmbralAviso, ?UsarSalidaCajonAvisos, " 
                                                  + " ?ControlStock, ?AvisoStock, ?UmbralAvisoStockPesados, ?UmbralAvisoStockUnitarios,  ?EtiquetaAutoextensible, ?ImprimirTextoDesbordado, ?EstiloTablaNutricional, ?ImprimirEAN5, "
                                                  + " ?RetardoCopiaEtiqueta, ?ImprimirTrazaTicket, ?CifrasReferencia, ?FormatoQREtiqueta, ?QRFtoFijoTicket, ?AlineacionQRTicket, ?FtoQRLineasVenta, ?FtoQRTotalesTicket, ?QRTodosEANsArticulos, ?TamanoImpresionQR, "
                                                  + " ?MascaraQR, ?IncluirInfoECI, ?IncluirEnter, ?EtiquetaConjuntoArticulos,  "
                                                  + " ?Modificado, ?Operacion, ?Usuario, ?TimeStamp);"
                                                  + "SELECT * FROM dat_configuracion "
                                                  + " WHERE IdEmpresa= ?IdEmpresa AND IdConfiguracion=?IdConfiguracion";

            // The command is created from the text returned by AdaptarSentenciaProveedor, not from
            // the literal above, so any new SQL in this method should pass through the same call
            // before CreateCommand.
            StrSelect = AccesoDatos.AccesoDatosGenerico.AdaptarSentenciaProveedor(StrSelect);
            IDbCommand spInsertCommand = AccesoDatos.AccesoDatosGenerico.CreateCommand(AccesoDatos.AccesoDatosGenerico.Connection, StrSelect);
            // Parameters are only added after LimpiarParametros has run on the freshly created
            // command, so the list below is the whole parameter set.
            AccesoDatos.AccesoDatosGenerico.LimpiarParametros(spInsertCommand);

            // These are the row's key and scale model. IdConfiguracion and IdModeloBalanza are
            // sent as Int32 parsed from text boxes, while IdEmpresa goes untyped from a label. The
            // same two key values drive the trailing SELECT.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "IdConfiguracion", txtIdConfiguracion.Text, DbType.Int32);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "IdModeloBalanza", txtIdBalanza.Text, DbType.Int32);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "NombreConfiguracion", txtNombreConfiguracion.Text);

            // An empty group text box is filled with "50" on the form itself, so the screen shows
            // the value that is stored. IsNullOrEmpty does not treat blanks as empty: "" becomes
            // "50", but " " is sent unchanged.
            if (String.IsNullOrEmpty(this.txtGrupo.Text))
            {
                this.txtGrupo.Text = "50";
            }
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "Grupo", txtGrupo.Text);
            // LimiteMayoristas is sent with DbType.Decimal from the text box's text, unlike the
            // combo-based settings that follow.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "LimiteMayoristas", this.txeLimiteMayoristas.Text, DbType.Decimal);

            // Most settings come from a combo's SelectedValue, passed as the object it holds with
            // no DbType. Whatever the combo returns, including nothing selected, reaches the
            // parameter as it stands.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "MovimientoDia", this.cboMovDia.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "FinDia", this.cboFinDia.SelectedValue);
            
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "MarcarMensajeEtiqueta", this.cboMarcarMsgEtiqueta.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "RegistroCompletoVentas", this.cboRegTicketPC.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "InformeComunicaciones", this.cboInformeComPC.SelectedValue);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "DevolucionPeso", this.cboDevolucionPeso.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "FijarPrecio", this.cboFijarPrecio.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "PrecioLibre", this.cboPermitirPrecioLibre.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "PrecioDirecto", this.cboPrecioDirecto.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "Multiplicacion", this.cboMultiplicacion.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "Suma", this.cboSuma.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "Resta", this.cboResta.SelectedValue);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "CalculoCambio", this.cboCalculoCambio.SelectedValue);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "NumeroCliente", this.cboNumeroCliente.SelectedValue);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "CodigoEnTicket", this.cboCodigoTicket.SelectedValue);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "TaraEnTicket", this.cboTaraTicket.SelectedValue);
            // Several control names differ from their columns. Here DescuentoEnTicket takes
            // cboDescuentoEnTotal. When tracing a column to its control, follow the parameter name
            // in each call rather than guessing from the control name.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "DescuentoEnTicket", this.cboDescuentoEnTotal.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "DescuentoEnLinea", this.cboDescuentoLinea.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "IVAEnTicket", this.cboIVATicket.SelectedValue);

            // ConfiguracionTicket is fed by cboTipoTicketEtiqueta, another case where column and
            // control names do not match.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "ConfiguracionTicket", this.cboTipoTicketEtiqueta.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "LineasAnuladas", this.cboLineasAnuladas.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "RedondeoTicket", this.cboRedondeoTicket.SelectedValue);
            
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "UnArticulo", this.cboUnArticulo.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "PapelAdhesivo", this.cboPapelAdhesivo.SelectedValue);
           
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "PesajeAutomatico", this.cboPesajeAutomatico.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "EtiquetaPorPesada", this.cboEtiquetaPorPesada.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "CentradoTextos", this.cboCentrarTextos.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "AcumularEnEtiqueta", this.cboAcumularEtiquetaje.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "ImprimirTextoG", this.cboTextoGeneral.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "TalonCaja", this.cboTalonCaja.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "TalonCaja2", this.cboTalonCaja2.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "CopiaTicket", this.cboCopiaTicket.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "Reapertura", this.cboReaperturaTicket.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "DosModosPago", this.cboDosModosPago.SelectedValue);

           
            // Barcode settings for the section stub, ticket and label, and the EAN human-readable
            // line, are all combo values.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "CodigoBarrasSeccion", this.cboCodBarrasSeccTalon.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "CodigoBarrasTicket", this.cboCodBarrasTicket.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "CodigoBarrasEtiqueta", this.cboCodBarrasEtiqueta.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "LineaInterpretacionEAN", this.cboLineaInterpretacion.SelectedValue);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "FormatoEAN13Ticket", this.cboFtoEAN13Ticket.SelectedValue);
            // The EAN-13 patterns for ticket and label are free text from text boxes, each paired
            // with the format combo on the line before it. They are sent untyped.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "EAN13Ticket", this.txtEAN13Ticket.Text);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "FormatoEAN13Etiqueta", this.cboFtoEAN13Etiqueta.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "EAN13Etiqueta", this.txtEAN13Etiqueta.Text);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "FormatoEAN128", this.cboFtoEAN128.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "VentaEscaner", this.cboModoVentaScanner.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "TrazabilidadPDF417", this.cboTrazabilidadPDF417.SelectedValue);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "LecturaEAN128", this.cboLecturaEAN128.SelectedValue);
            // AnalisisComodines is fed by cboLetrasSustitucionPre, whose name does not match the
            // column.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "AnalisisComodines", this.cboLetrasSustitucionPre.SelectedValue);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "UnidadesX1000", this.cboUnidadesx1000.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "CifrasCodigo", this.cboCifrasCodigo.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "Caducidad", this.cboCaducidad.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "Publicidad", this.cboPublicidad.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "ImagenPublicidadArticulo", this.cboImagenPublicidadArticulos.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "ControlCajon", this.cboControlCajon.SelectedValue);
            // PrecioPorcentaje takes cboIncrementoPrecio, again under a different name from its
            // column.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "PrecioPorcentaje", this.cboIncrementoPrecio.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "ModoAutomatico", this.cboModoAuto.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "TemporizacionCodigo", this.cboTempCodigoArticulo.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "MemorizarImporteCero", this.cboMemoImporteCero.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "MemorizarPesoCero", this.cboMemoPesoCero.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "CabeceraListados", this.cboCabeceraLineaListado.SelectedValue);
            // ClaseDefecto is read from txtClaseCargaScan and sent as Int32, one of the few
            // settings typed from free text.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "ClaseDefecto", this.txtClaseCargaScan.Text, DbType.Int32);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "ControlPesoLote", this.cboControlPesoLote.SelectedValue);

            // Code25 is free text sent untyped. Its checksum option comes from the combo
            // cboCheksum.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "Code25", txtCODE25.Text);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "Code25Checksum", cboCheksum.SelectedValue);
           
           
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "ModoTrabajo", this.cboModoTrabajo.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "SegundaEtiqueta", this.cboSegundaEtiqueta.SelectedValue);
            // Both global label formats come from text boxes, while the choice of a second label
            // is a combo value above.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "FormatoEtiqueta", this.txtFormatoEtiquetaGlobal1.Text);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "FormatoEtiqueta2", this.txtFormatoEtiquetaGlobal2.Text);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "RetardoEtiqueta2", cboRetardoEtiqueta2.SelectedValue);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "FormatoTicket", this.cboFormatoTicket.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "LineasFinTicket", this.cboLineasFinTicket.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "TicketPorEtiquetadora", this.cboTicketPorEtiquetadora.SelectedValue);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "DestacarTexto", this.cboDestacarTexto.SelectedValue);

            // AutoservicioCodFijo is parsed from text as Int32. SeccionActiva and the display and
            // image options that follow are combo values.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "AutoservicioCodFijo", this.txtAutoservicio.Text, DbType.Int32);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "SeccionActiva", this.cboSeccion.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "DisplayPublicidad", this.cboDisplayPublicidad.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "ImagenPLU", this.cboImagenPLU.SelectedValue);


            // The two advertising timings are sent differently. TiempoEntradaPublicidadDD goes as
            // untyped text, and IntervaloTiempoPublicidad as Decimal.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "TiempoEntradaPublicidadDD", this.txtTiempoEntradaPublicidadDD.Text);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "IntervaloTiempoPublicidad", this.txtIntervaloTiempo.Text, DbType.Decimal);
            
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "RecibirParametrosImpresion", this.cboRecibirParametrosImpresion.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "NombreArticuloImpresion", this.cboNombreArticuloImpresion.SelectedValue);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "UsarContadorYAvisos", this.cboContadorYAviso.SelectedValue);
            // UmbralAviso takes the numeric Value of nudUmbralAviso rather than text, so no
            // parsing happens here.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "UmbralAviso", this.nudUmbralAviso.Value);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "UsarSalidaCajonAvisos", this.cboSalidaCajonAvisos.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "ControlStock", this.cboControlStock.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "AvisoStock", this.cboAvisoStock.SelectedValue);

            // The two stock warning thresholds differ in type: UmbralAvisoStockPesados is sent as
            // Decimal and UmbralAvisoStockUnitarios as Int32, both parsed from text boxes.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "UmbralAvisoStockPesados", this.txtUmbralAvisoStockPesados.Text, DbType.Decimal);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "UmbralAvisoStockUnitarios", this.txtUmbralAvisoStockUnitarios.Text, DbType.Int32);

            // Label layout options: auto-extending labels, overflowing text and the nutrition
            // table style are combo values.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "EtiquetaAutoextensible",this.cboEtiquetaAutoextensible.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "ImprimirTextoDesbordado", this.cboImprimirTextoDesbordado.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "EstiloTablaNutricional", this.cboEstiloTablaNutricional.SelectedValue);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "ImprimirEAN5", this.cboImprimirEAN5.SelectedValue);

            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "ImprimirTrazaTicket", this.cboImprimirTrazaTicket.SelectedValue);
            
            // RetardoCopiaEtiqueta uses the numeric Value of nudRetardoCopiaEtiqueta, like
            // UmbralAviso.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "RetardoCopiaEtiqueta", this.nudRetardoCopiaEtiqueta.Value);




            // QR settings: format, alignment, size, mask and the ECI and Enter options are combo
            // values. The two QR layouts for sale lines and ticket totals are free text from text
            // boxes.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "FormatoQREtiqueta", cboFormatoQREtiqueta.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "QRFtoFijoTicket", this.cboQRFtoFijoTicket.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "AlineacionQRTicket", cboAlineacionQRTicket.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "FtoQRLineasVenta", this.txtFtoQRLineasVenta.Text);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "FtoQRTotalesTicket", this.txtFtoQRTotalesTicket.Text);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "QRTodosEANsArticulos", this.cboQRTodosEANsArticulos.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "TamanoImpresionQR", this.cboTamanoImpresionQR.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "MascaraQR", this.cboMascaraQR.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "IncluirInfoECI", this.cboIncluirInfoECI.SelectedValue);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "IncluirEnter", this.cboIncluirEnter.SelectedValue);

            // This is the last setting read from the form. The parameters after it are fixed
            // values or bookkeeping values.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "EtiquetaConjuntoArticulos", this.cboEtiquetaConjuntoArticulos.SelectedValue);
            // Every inserted row gets Modificado set to the string "1". Operacion and Usuario are
            // copied from form labels as strings.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "Modificado", "1", DbType.String);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "Operacion", lblOperacion.Text, DbType.String);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "Usuario", lblNombreUsuario.Text, DbType.String);

            // CifrasReferencia is added here, away from its column's place among the QR columns.
            // Call order and column order differ, and what links each call to its placeholder is
            // the shared name.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "CifrasReferencia", this.cboCifrasReferencia.SelectedValue);


            // TimeStampString is filled by one of three paths below: parsed from the label, or
            // taken from ObtenerFechaBD when the label is empty or cannot be parsed.
            String TimeStampString;

            // A non-empty label is used when it parses as a date.
            if (lblTimeStamp.Text != String.Empty)
            {
                try
                {
                    DateTime TimeStamp;
                    // Convert.ToDateTime reads the label text under the current culture. Text it
                    // cannot read throws, which sends control to the catch block.
                    TimeStamp = Convert.ToDateTime(lblTimeStamp.Text);
                   
                    // A parsed label value is rewritten with the year-first, 24-hour pattern, the
                    // same pattern as the fallback paths.
                    TimeStampString = TimeStamp.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);

                }
                catch (Exception ex)
                {
                
                    // When the label cannot be parsed, the value from ObtenerFechaBD on the shared
                    // connection is used instead. The exception is neither shown nor rethrown, so
                    // the insert goes ahead with that value.
                    DateTime TimeStamp;
                    TimeStamp = AccesoDatos.AccesoDatosGenerico.ObtenerFechaBD(AccesoDatos.AccesoDatosGenerico.Connection);
                    TimeStampString = TimeStamp.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);

                }

            }
            else
            {
                // An empty label takes the same ObtenerFechaBD value and pattern as the
                // parse-failure path.
                TimeStampString = AccesoDatos.AccesoDatosGenerico.ObtenerFechaBD(AccesoDatos.AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            }

            // The timestamp is bound as a string with DbType.String, not as a date, so its text
            // form is what the statement receives.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spInsertCommand, "TimeStamp", TimeStampString, DbType.String);
            // The command is handed to the adapter only once every parameter, including the
            // timestamp, is in place.
            AccesoDatos.AccesoDatosGenerico.AsignarInsertCommand(daPantalla, spInsertCommand);
        }

        /// <summary>
        /// Inicialización de los comandos de la conexión para cada una de las operciones de borrado.
        /// </summary>
        public override void CargaDeleteCommand(System.Data.Common.DbDataAdapter daPantalla)
        {
            // The delete command removes a profile by its two-part key, read from the form when
            // this method runs. The form must therefore show the profile to delete at that point.
            String StrSelect;
            // Only IdEmpresa and IdConfiguracion appear in the WHERE clause, so every row with
            // that pair is removed, whatever its scale model or settings.
            StrSelect = "DELETE FROM dat_configuracion WHERE IdEmpresa = ?IdEmpresa AND IdConfiguracion = ?IdConfiguracion";

            // The delete text goes through the same provider adaptation as the insert before the
            // command is created.
            StrSelect = AccesoDatos.AccesoDatosGenerico.AdaptarSentenciaProveedor(StrSelect);
            IDbCommand spDeleteCommand = AccesoDatos.AccesoDatosGenerico.CreateCommand(AccesoDatos.AccesoDatosGenerico.Connection, StrSelect);
            // IdEmpresa comes from the label and IdConfiguracion from the text box, both passed as
            // text without a DbType. These are the same controls the insert uses for its key.
            AccesoDatos.AccesoDatosGenerico.AddParametro(spDeleteCommand, "IdEmpresa", this.lblIdEmpresa.Text);
            AccesoDatos.AccesoDatosGenerico.AddParametro(spDeleteCommand, "IdConfiguracion", this.txtIdConfiguracion.Text);
            // The finished delete command is handed to the adapter, which is the last step of this
            // method.
            AccesoDatos.AccesoDatosGenerico.AsignarDeleteCommand(daPantalla, spDeleteCommand);
        }

    }
}
