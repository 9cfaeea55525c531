/*
 * Binds one row of a scale parameter table to the detail form's controls and checks that row
 * before it is saved or deleted. VincularDatos wraps the screen's data set in one BindingSource
 * and gives most columns a default value, so a newly created row starts filled in. It then binds
 * each column to a combo box, text box or numeric spinner, with parse or format handlers on a few
 * text bindings. ValidarDatos gets the operation name and returns whether it may go ahead: adds,
 * copies and edits get two range checks, and deletes get a count of scales that use the set, with
 * a confirmation if any do. Both methods work on the shared fields dsPantalla, tablaPantalla and
 * filaActualPantalla, and ValidarDatos reads the controls that VincularDatos bound.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;
using GarbeLor;
using DevExpress.XtraEditors;

//Añadidos
using SolmeZo;


namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionParametrosD900 : frmHijoDetalle
    {
        /// <summary>
        /// Sets each column's DefaultValue before binding its control. Defaults apply only to rows
        /// created afterwards, so a row loaded from the database keeps its stored values while a
        /// new row starts with these numbers. Bindings are added, never replaced, so a second call
        /// on the same controls would try to bind the same property twice, which WinForms rejects
        /// with an exception.
        /// </summary>
        public override void VincularDatos()
        {
            // Every control below binds through this one BindingSource, so moving its position or
            // ending its edit moves or commits all of the screen's fields together.
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            // The key, the scale model and the name get no default here, so a new row leaves them
            // at whatever the column itself already holds.
            txtIdConfiguracion.DataBindings.Add("Text", bmb, "IdConfiguracion");
            txtIdBalanza.DataBindings.Add("Text", bmb, "IdModeloBalanza");
            txtNombreConfiguracion.DataBindings.Add("Text", bmb, "NombreConfiguracion");
            
            //Publicidad
            dsPantalla.Tables[tablaPantalla].Columns["Publicidad"].DefaultValue = 0;
            // Combo boxes bind SelectedValue, so the column stores the chosen item's value rather
            // than its displayed text, and each default below is an item value.
            cboPublicidad.DataBindings.Add("SelectedValue", bmb, "Publicidad");
            // Every Columns["..."] lookup returns null for a name the table lacks, and setting
            // DefaultValue on that null throws NullReferenceException, which stops the rest of the
            // binding.
            dsPantalla.Tables[tablaPantalla].Columns["DisplayPublicidad"].DefaultValue = 0;
            cboDisplayPublicidad.DataBindings.Add("SelectedValue", bmb, "DisplayPublicidad");
            dsPantalla.Tables[tablaPantalla].Columns["ImagenPLU"].DefaultValue = 0;
            cboImagenPLU.DataBindings.Add("SelectedValue", bmb, "ImagenPLU");
            // ImagenPublicidadArticulo starts at 3, while the other advertising choices start at
            // 0.
            dsPantalla.Tables[tablaPantalla].Columns["ImagenPublicidadArticulo"].DefaultValue = 3;
            cboImagenPublicidadArticulos.DataBindings.Add("SelectedValue", bmb, "ImagenPublicidadArticulo");
            dsPantalla.Tables[tablaPantalla].Columns["TiempoEntradaPublicidadDD"].DefaultValue = 5;
            txtTiempoEntradaPublicidadDD.DataBindings.Add("Text", bmb, "TiempoEntradaPublicidadDD");
            dsPantalla.Tables[tablaPantalla].Columns["IntervaloTiempoPublicidad"].DefaultValue = 2.00;
            
            // The default of 2.00 lies inside the 0.5 to 25 range that ValidarDatos enforces on
            // this text box, so an untouched new row passes that check.
            txtIntervaloTiempo.DataBindings.Add("Text", bmb, "IntervaloTiempoPublicidad");
            
            //Etiquetaje
            dsPantalla.Tables[tablaPantalla].Columns["CentradoTextos"].DefaultValue = 0;
            cboCentrarTextos.DataBindings.Add("SelectedValue", bmb, "CentradoTextos");
            dsPantalla.Tables[tablaPantalla].Columns["ImprimirTextoG"].DefaultValue = 0;
            cboTextoGeneral.DataBindings.Add("SelectedValue", bmb, "ImprimirTextoG");
            dsPantalla.Tables[tablaPantalla].Columns["TalonCaja"].DefaultValue = 0;
            cboTalonCaja.DataBindings.Add("SelectedValue", bmb, "TalonCaja");
            dsPantalla.Tables[tablaPantalla].Columns["TalonCaja2"].DefaultValue = 0;
            cboTalonCaja2.DataBindings.Add("SelectedValue", bmb, "TalonCaja2");
            dsPantalla.Tables[tablaPantalla].Columns["FormatoEtiqueta"].DefaultValue = 0;
            // FormatoEtiqueta is bound as free text rather than as a list choice, so whatever is
            // typed is converted to the column's type when it is written back.
            txtFormatoEtiquetaGlobal1.DataBindings.Add("Text", bmb, "FormatoEtiqueta");
            dsPantalla.Tables[tablaPantalla].Columns["UnArticulo"].DefaultValue = 0;
            cboUnArticulo.DataBindings.Add("SelectedValue", bmb, "UnArticulo");
            dsPantalla.Tables[tablaPantalla].Columns["PapelAdhesivo"].DefaultValue = 0;
            cboPapelAdhesivo.DataBindings.Add("SelectedValue", bmb, "PapelAdhesivo");
            dsPantalla.Tables[tablaPantalla].Columns["AcumularEnEtiqueta"].DefaultValue = 0;
            cboAcumularEtiquetaje.DataBindings.Add("SelectedValue", bmb, "AcumularEnEtiqueta");
            dsPantalla.Tables[tablaPantalla].Columns["CodigoBarrasEtiqueta"].DefaultValue = 1;
            // CodigoBarrasEtiqueta starts at 1, unlike the other label options that start at 0.
            cboCodBarrasEtiqueta.DataBindings.Add("SelectedValue", bmb, "CodigoBarrasEtiqueta");
            dsPantalla.Tables[tablaPantalla].Columns["LineaInterpretacionEAN"].DefaultValue = 0;
            cboLineaInterpretacion.DataBindings.Add("SelectedValue", bmb, "LineaInterpretacionEAN");
            dsPantalla.Tables[tablaPantalla].Columns["FormatoEAN13Etiqueta"].DefaultValue = 0;
            cboFtoEAN13Etiqueta.DataBindings.Add("SelectedValue", bmb, "FormatoEAN13Etiqueta");
            dsPantalla.Tables[tablaPantalla].Columns["EAN13Etiqueta"].DefaultValue = 0;
            txtEAN13Etiqueta.DataBindings.Add("Text", bmb, "EAN13Etiqueta");
            dsPantalla.Tables[tablaPantalla].Columns["FormatoEAN128"].DefaultValue = 0;
            cboFtoEAN128.DataBindings.Add("SelectedValue", bmb, "FormatoEAN128");
            dsPantalla.Tables[tablaPantalla].Columns["SegundaEtiqueta"].DefaultValue = 0;
            cboSegundaEtiqueta.DataBindings.Add("SelectedValue", bmb, "SegundaEtiqueta");
            dsPantalla.Tables[tablaPantalla].Columns["FormatoEtiqueta2"].DefaultValue = 0;
            txtFormatoEtiquetaGlobal2.DataBindings.Add("Text", bmb, "FormatoEtiqueta2");
            dsPantalla.Tables[tablaPantalla].Columns["RetardoEtiqueta2"].DefaultValue = 0;
            cboRetardoEtiqueta2.DataBindings.Add("SelectedValue", bmb, "RetardoEtiqueta2");
            dsPantalla.Tables[tablaPantalla].Columns["UsarContadorYAvisos"].DefaultValue = 0;
            cboContadorYAviso.DataBindings.Add("SelectedValue", bmb, "UsarContadorYAvisos");
            dsPantalla.Tables[tablaPantalla].Columns["UmbralAviso"].DefaultValue = 0;
            // The spinner binds Value rather than Text, so the column receives a decimal number
            // and not a string.
            nudUmbralAviso.DataBindings.Add("Value", bmb, "UmbralAviso");
            dsPantalla.Tables[tablaPantalla].Columns["UsarSalidaCajonAvisos"].DefaultValue = 0;
            cboSalidaCajonAvisos.DataBindings.Add("SelectedValue", bmb, "UsarSalidaCajonAvisos");
            dsPantalla.Tables[tablaPantalla].Columns["EtiquetaAutoextensible"].DefaultValue = 0;
            cboEtiquetaAutoextensible.DataBindings.Add("SelectedValue", bmb, "EtiquetaAutoextensible");
            dsPantalla.Tables[tablaPantalla].Columns["ImprimirTextoDesbordado"].DefaultValue = 0;
            cboImprimirTextoDesbordado.DataBindings.Add("SelectedValue", bmb, "ImprimirTextoDesbordado");
            dsPantalla.Tables[tablaPantalla].Columns["EstiloTablaNutricional"].DefaultValue = 0;
            cboEstiloTablaNutricional.DataBindings.Add("SelectedValue", bmb, "EstiloTablaNutricional");
            dsPantalla.Tables[tablaPantalla].Columns["ImprimirEAN5"].DefaultValue = 0;
            cboImprimirEAN5.DataBindings.Add("SelectedValue", bmb, "ImprimirEAN5");
            
            dsPantalla.Tables[tablaPantalla].Columns["RetardoCopiaEtiqueta"].DefaultValue = 0;
            nudRetardoCopiaEtiqueta.DataBindings.Add("Value", bmb, "RetardoCopiaEtiqueta");
            
            //Ticket
            dsPantalla.Tables[tablaPantalla].Columns["FormatoTicket"].DefaultValue = 0;
            // In the ticket group most options start at 0. The exceptions are LineasFinTicket 4,
            // CodigoBarrasTicket 1, NumeroCliente 2, ConfiguracionTicket 6,
            // NombreArticuloImpresion 3 and RegistroCompletoVentas 2.
            cboFormatoTicket.DataBindings.Add("SelectedValue", bmb, "FormatoTicket");
            dsPantalla.Tables[tablaPantalla].Columns["LineasFinTicket"].DefaultValue = 4;
            cboLineasFinTicket.DataBindings.Add("SelectedValue", bmb, "LineasFinTicket");
            dsPantalla.Tables[tablaPantalla].Columns["TicketPorEtiquetadora"].DefaultValue = 0;
            cboTicketPorEtiquetadora.DataBindings.Add("SelectedValue", bmb, "TicketPorEtiquetadora");
            dsPantalla.Tables[tablaPantalla].Columns["CodigoBarrasTicket"].DefaultValue = 1;
            cboCodBarrasTicket.DataBindings.Add("SelectedValue", bmb, "CodigoBarrasTicket");
            dsPantalla.Tables[tablaPantalla].Columns["CodigoBarrasSeccion"].DefaultValue = 0;
            cboCodBarrasSeccTalon.DataBindings.Add("SelectedValue", bmb, "CodigoBarrasSeccion");
            dsPantalla.Tables[tablaPantalla].Columns["FormatoEAN13Ticket"].DefaultValue = 0;
            cboFtoEAN13Ticket.DataBindings.Add("SelectedValue", bmb, "FormatoEAN13Ticket");
            dsPantalla.Tables[tablaPantalla].Columns["EAN13Ticket"].DefaultValue = 0;
            // EAN13Ticket is a text box like EAN13Etiqueta in the label group, and its default of
            // 0 shows as "0" on a new row.
            txtEAN13Ticket.DataBindings.Add("Text", bmb, "EAN13Ticket");
            dsPantalla.Tables[tablaPantalla].Columns["CalculoCambio"].DefaultValue = 0;
            cboCalculoCambio.DataBindings.Add("SelectedValue", bmb, "CalculoCambio");
            dsPantalla.Tables[tablaPantalla].Columns["NumeroCliente"].DefaultValue = 2;
            cboNumeroCliente.DataBindings.Add("SelectedValue", bmb, "NumeroCliente");
            dsPantalla.Tables[tablaPantalla].Columns["DescuentoEnTicket"].DefaultValue = 0;
            cboDescuentoEnTotal.DataBindings.Add("SelectedValue", bmb, "DescuentoEnTicket");
            dsPantalla.Tables[tablaPantalla].Columns["DescuentoEnLinea"].DefaultValue = 0;
            cboDescuentoLinea.DataBindings.Add("SelectedValue", bmb, "DescuentoEnLinea");
            dsPantalla.Tables[tablaPantalla].Columns["LineasAnuladas"].DefaultValue = 0;
            cboLineasAnuladas.DataBindings.Add("SelectedValue", bmb, "LineasAnuladas");
            dsPantalla.Tables[tablaPantalla].Columns["RedondeoTicket"].DefaultValue = 0;
            cboRedondeoTicket.DataBindings.Add("SelectedValue", bmb, "RedondeoTicket");
            dsPantalla.Tables[tablaPantalla].Columns["CopiaTicket"].DefaultValue = 0;
            cboCopiaTicket.DataBindings.Add("SelectedValue", bmb, "CopiaTicket");
            dsPantalla.Tables[tablaPantalla].Columns["Reapertura"].DefaultValue = 0;
            cboReaperturaTicket.DataBindings.Add("SelectedValue", bmb, "Reapertura");
            dsPantalla.Tables[tablaPantalla].Columns["DosModosPago"].DefaultValue = 0;
            cboDosModosPago.DataBindings.Add("SelectedValue", bmb, "DosModosPago");
            dsPantalla.Tables[tablaPantalla].Columns["CodigoEnTicket"].DefaultValue = 0;
            cboCodigoTicket.DataBindings.Add("SelectedValue", bmb, "CodigoEnTicket");
            dsPantalla.Tables[tablaPantalla].Columns["TaraEnTicket"].DefaultValue = 0;
            cboTaraTicket.DataBindings.Add("SelectedValue", bmb, "TaraEnTicket");
            dsPantalla.Tables[tablaPantalla].Columns["IVAEnTicket"].DefaultValue = 0;
            cboIVATicket.DataBindings.Add("SelectedValue", bmb, "IVAEnTicket");
            dsPantalla.Tables[tablaPantalla].Columns["ConfiguracionTicket"].DefaultValue = 6;
            cboTipoTicketEtiqueta.DataBindings.Add("SelectedValue", bmb, "ConfiguracionTicket");
            dsPantalla.Tables[tablaPantalla].Columns["NombreArticuloImpresion"].DefaultValue = 3;
            cboNombreArticuloImpresion.DataBindings.Add("SelectedValue", bmb, "NombreArticuloImpresion");
            dsPantalla.Tables[tablaPantalla].Columns["ImprimirTrazaTicket"].DefaultValue = 0;
            cboImprimirTrazaTicket.DataBindings.Add("SelectedValue", bmb, "ImprimirTrazaTicket");
            dsPantalla.Tables[tablaPantalla].Columns["MovimientoDia"].DefaultValue = 0;
            cboMovDia.DataBindings.Add("SelectedValue", bmb, "MovimientoDia");
            dsPantalla.Tables[tablaPantalla].Columns["FinDia"].DefaultValue = 0;
            cboFinDia.DataBindings.Add("SelectedValue", bmb, "FinDia");
            dsPantalla.Tables[tablaPantalla].Columns["MarcarMensajeEtiqueta"].DefaultValue = 0;
            cboMarcarMsgEtiqueta.DataBindings.Add("SelectedValue", bmb, "MarcarMensajeEtiqueta");
            dsPantalla.Tables[tablaPantalla].Columns["RegistroCompletoVentas"].DefaultValue = 2;
            cboRegTicketPC.DataBindings.Add("SelectedValue", bmb, "RegistroCompletoVentas");
            dsPantalla.Tables[tablaPantalla].Columns["InformeComunicaciones"].DefaultValue = 0;
            cboInformeComPC.DataBindings.Add("SelectedValue", bmb, "InformeComunicaciones");
            dsPantalla.Tables[tablaPantalla].Columns["RecibirParametrosImpresion"].DefaultValue = 0;
            cboRecibirParametrosImpresion.DataBindings.Add("SelectedValue", bmb, "RecibirParametrosImpresion");
            
            //Opciones Suplementarias
            dsPantalla.Tables[tablaPantalla].Columns["DevolucionPeso"].DefaultValue = 0;
            // The supplementary options follow the same pattern of default then binding. The few
            // text boxes here add their own conversion handlers.
            cboDevolucionPeso.DataBindings.Add("SelectedValue", bmb, "DevolucionPeso");
            dsPantalla.Tables[tablaPantalla].Columns["FijarPrecio"].DefaultValue = 0;
            cboFijarPrecio.DataBindings.Add("SelectedValue", bmb, "FijarPrecio");
            dsPantalla.Tables[tablaPantalla].Columns["PrecioLibre"].DefaultValue = 0;
            cboPermitirPrecioLibre.DataBindings.Add("SelectedValue", bmb, "PrecioLibre");
            dsPantalla.Tables[tablaPantalla].Columns["PrecioDirecto"].DefaultValue = 0;
            cboPrecioDirecto.DataBindings.Add("SelectedValue", bmb, "PrecioDirecto");
            dsPantalla.Tables[tablaPantalla].Columns["Multiplicacion"].DefaultValue = 0;
            cboMultiplicacion.DataBindings.Add("SelectedValue", bmb, "Multiplicacion");
            dsPantalla.Tables[tablaPantalla].Columns["Resta"].DefaultValue = 0;
            cboResta.DataBindings.Add("SelectedValue", bmb, "Resta");
            dsPantalla.Tables[tablaPantalla].Columns["Suma"].DefaultValue = 0;
            cboSuma.DataBindings.Add("SelectedValue", bmb, "Suma");
            dsPantalla.Tables[tablaPantalla].Columns["VentaEscaner"].DefaultValue = 0;
            cboModoVentaScanner.DataBindings.Add("SelectedValue", bmb, "VentaEscaner");
            dsPantalla.Tables[tablaPantalla].Columns["LecturaEAN128"].DefaultValue = 0;
            cboLecturaEAN128.DataBindings.Add("SelectedValue", bmb, "LecturaEAN128");
            dsPantalla.Tables[tablaPantalla].Columns["AnalisisComodines"].DefaultValue = 0;
            cboLetrasSustitucionPre.DataBindings.Add("SelectedValue", bmb, "AnalisisComodines");
            // Code25 gets no default here, so on a new row only its checksum option below starts
            // with a value.
            txtCODE25.DataBindings.Add("Text", bmb, "Code25");
            dsPantalla.Tables[tablaPantalla].Columns["Code25Checksum"].DefaultValue = 0;
            cboCheksum.DataBindings.Add("SelectedValue", bmb, "Code25Checksum");
            dsPantalla.Tables[tablaPantalla].Columns["TrazabilidadPDF417"].DefaultValue = 0;
            cboTrazabilidadPDF417.DataBindings.Add("SelectedValue", bmb, "TrazabilidadPDF417");
            dsPantalla.Tables[tablaPantalla].Columns["ModoTrabajo"].DefaultValue = 0;
            cboModoTrabajo.DataBindings.Add("SelectedValue", bmb, "ModoTrabajo");
            dsPantalla.Tables[tablaPantalla].Columns["PesajeAutomatico"].DefaultValue = 0;
            cboPesajeAutomatico.DataBindings.Add("SelectedValue", bmb, "PesajeAutomatico");
            dsPantalla.Tables[tablaPantalla].Columns["EtiquetaPorPesada"].DefaultValue = 0;
            cboEtiquetaPorPesada.DataBindings.Add("SelectedValue", bmb, "EtiquetaPorPesada");
            dsPantalla.Tables[tablaPantalla].Columns["Unidadesx1000"].DefaultValue = 0;
            cboUnidadesx1000.DataBindings.Add("SelectedValue", bmb, "Unidadesx1000");
            dsPantalla.Tables[tablaPantalla].Columns["CifrasCodigo"].DefaultValue = 0;
            cboCifrasCodigo.DataBindings.Add("SelectedValue", bmb, "CifrasCodigo");
            dsPantalla.Tables[tablaPantalla].Columns["TemporizacionCodigo"].DefaultValue = 0;
            cboTempCodigoArticulo.DataBindings.Add("SelectedValue", bmb, "TemporizacionCodigo");
            dsPantalla.Tables[tablaPantalla].Columns["Caducidad"].DefaultValue = 0;
            cboCaducidad.DataBindings.Add("SelectedValue", bmb, "Caducidad");
            dsPantalla.Tables[tablaPantalla].Columns["ClaseDefecto"].DefaultValue = "1";
            // DataBindings.Add returns the Binding, so the Parse handler attaches to this one
            // binding. Parse runs when the typed text goes back into the row, which lets
            // ParseEnterosTamanio2 convert it before it is stored. ValidarDatos separately rejects
            // values above 10.
            txtClaseCargaScan.DataBindings.Add("Text", bmb, "ClaseDefecto").Parse += new System.Windows.Forms.ConvertEventHandler(ParseEnterosTamanio2);
            dsPantalla.Tables[tablaPantalla].Columns["ControlCajon"].DefaultValue = 0;
            cboControlCajon.DataBindings.Add("SelectedValue", bmb, "ControlCajon");
            dsPantalla.Tables[tablaPantalla].Columns["PrecioPorcentaje"].DefaultValue = 0;
            cboIncrementoPrecio.DataBindings.Add("SelectedValue", bmb, "PrecioPorcentaje");
            dsPantalla.Tables[tablaPantalla].Columns["MemorizarImporteCero"].DefaultValue = 0;
            cboMemoImporteCero.DataBindings.Add("SelectedValue", bmb, "MemorizarImporteCero");
            dsPantalla.Tables[tablaPantalla].Columns["MemorizarPesoCero"].DefaultValue = 0;
            cboMemoPesoCero.DataBindings.Add("SelectedValue", bmb, "MemorizarPesoCero");
            dsPantalla.Tables[tablaPantalla].Columns["ModoAutomatico"].DefaultValue = 0;
            cboModoAuto.DataBindings.Add("SelectedValue", bmb, "ModoAutomatico");
            dsPantalla.Tables[tablaPantalla].Columns["CabeceraListados"].DefaultValue = 0;
            cboCabeceraLineaListado.DataBindings.Add("SelectedValue", bmb, "CabeceraListados");
            dsPantalla.Tables[tablaPantalla].Columns["LimiteMayoristas"].DefaultValue = 0.00D;
            // The handler is attached to Format, not Parse, so ParsePrecio runs when
            // LimiteMayoristas is shown in the text box. Text typed back is written to the column
            // with no handler of its own.
            txeLimiteMayoristas.DataBindings.Add("Text", bmb, "LimiteMayoristas").Format += new System.Windows.Forms.ConvertEventHandler(ParsePrecio);
            dsPantalla.Tables[tablaPantalla].Columns["Grupo"].DefaultValue = "50";
            // Grupo uses the same integer handler as ClaseDefecto, and like it gets a string
            // default, "50".
            txtGrupo.DataBindings.Add("Text", bmb, "Grupo").Parse += new System.Windows.Forms.ConvertEventHandler(ParseEnterosTamanio2);
            dsPantalla.Tables[tablaPantalla].Columns["DestacarTexto"].DefaultValue = 0;
            cboDestacarTexto.DataBindings.Add("SelectedValue", bmb, "DestacarTexto");
            dsPantalla.Tables[tablaPantalla].Columns["AutoservicioCodFijo"].DefaultValue = 0;
            // ParseEnteros converts the typed fixed self-service code before it reaches the row.
            txtAutoservicio.DataBindings.Add("Text", bmb, "AutoservicioCodFijo").Parse += new System.Windows.Forms.ConvertEventHandler(ParseEnteros);
            // SeccionActiva gets no default here, so a new row starts with whatever the column
            // itself holds.
            cboSeccion.DataBindings.Add("SelectedValue", bmb, "SeccionActiva");
            dsPantalla.Tables[tablaPantalla].Columns["EtiquetaConjuntoArticulos"].DefaultValue = 0;
            cboEtiquetaConjuntoArticulos.DataBindings.Add("SelectedValue", bmb, "EtiquetaConjuntoArticulos");
            dsPantalla.Tables[tablaPantalla].Columns["UmbralAvisoStockPesados"].DefaultValue = 0.00D;
            // As with LimiteMayoristas, ParsePeso runs on Format, that is, when the weighed-stock
            // threshold is displayed.
            txtUmbralAvisoStockPesados.DataBindings.Add("Text", bmb, "UmbralAvisoStockPesados").Format += new System.Windows.Forms.ConvertEventHandler(ParsePeso);
            dsPantalla.Tables[tablaPantalla].Columns["UmbralAvisoStockUnitarios"].DefaultValue = 0;
            // The unit-stock threshold, unlike the weighed one above, hooks Parse, so its handler
            // runs on the way into the row.
            txtUmbralAvisoStockUnitarios.DataBindings.Add("Text", bmb, "UmbralAvisoStockUnitarios").Parse +=  new System.Windows.Forms.ConvertEventHandler(ParseEnteros);
            dsPantalla.Tables[tablaPantalla].Columns["AvisoStock"].DefaultValue = 0;
            cboAvisoStock.DataBindings.Add("SelectedValue", bmb, "AvisoStock");
            dsPantalla.Tables[tablaPantalla].Columns["ControlStock"].DefaultValue = 0;
            cboControlStock.DataBindings.Add("SelectedValue", bmb, "ControlStock");
            dsPantalla.Tables[tablaPantalla].Columns["ControlPesoLote"].DefaultValue = 0;
            cboControlPesoLote.DataBindings.Add("SelectedValue", bmb, "ControlPesoLote");
            dsPantalla.Tables[tablaPantalla].Columns["CifrasReferencia"].DefaultValue = 4;
            cboCifrasReferencia.DataBindings.Add("SelectedValue", bmb, "CifrasReferencia");
            dsPantalla.Tables[tablaPantalla].Columns["FormatoQREtiqueta"].DefaultValue = 0;
            cboFormatoQREtiqueta.DataBindings.Add("SelectedValue", bmb, "FormatoQREtiqueta");
            dsPantalla.Tables[tablaPantalla].Columns["QRFtoFijoTicket"].DefaultValue = 0;
            cboQRFtoFijoTicket.DataBindings.Add("SelectedValue", bmb, "QRFtoFijoTicket");
            dsPantalla.Tables[tablaPantalla].Columns["AlineacionQRTicket"].DefaultValue = 1;
            cboAlineacionQRTicket.DataBindings.Add("SelectedValue", bmb, "AlineacionQRTicket");
            // The two QR format texts get no default here, so a new row starts them at whatever
            // the column holds.
            txtFtoQRLineasVenta.DataBindings.Add("Text", bmb, "FtoQRLineasVenta");
            txtFtoQRTotalesTicket.DataBindings.Add("Text", bmb, "FtoQRTotalesTicket");
            dsPantalla.Tables[tablaPantalla].Columns["QRTodosEANsArticulos"].DefaultValue = 0;
            cboQRTodosEANsArticulos.DataBindings.Add("SelectedValue", bmb, "QRTodosEANsArticulos");
            // Most QR options start at non-zero values: size 4, mask 5, and ECI info and Enter
            // both 1.
            dsPantalla.Tables[tablaPantalla].Columns["TamanoImpresionQR"].DefaultValue = 4;
            cboTamanoImpresionQR.DataBindings.Add("SelectedValue", bmb, "TamanoImpresionQR");
            dsPantalla.Tables[tablaPantalla].Columns["MascaraQR"].DefaultValue = 5;
            cboMascaraQR.DataBindings.Add("SelectedValue", bmb, "MascaraQR");
            dsPantalla.Tables[tablaPantalla].Columns["IncluirInfoECI"].DefaultValue = 1;
            cboIncluirInfoECI.DataBindings.Add("SelectedValue", bmb, "IncluirInfoECI");
            dsPantalla.Tables[tablaPantalla].Columns["IncluirEnter"].DefaultValue = 1;
            cboIncluirEnter.DataBindings.Add("SelectedValue", bmb, "IncluirEnter");
            Mantenimientos.Configuracion.DatosConfiguracion.ConvertirValoresCombos(this);
        }

        /// <summary>
        /// Operacion is matched by exact string. Any value other than the four cases, including a
        /// different letter case, runs no check at all and returns true.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            bool control = true;
            try
            {
                string error = string.Empty;
                bool validarCampos = false;
                // Both error icons are cleared first, so a mark left by an earlier failed attempt
                // disappears once the value is corrected. An empty string removes the icon.
                this.error.SetError(txtClaseCargaScan, string.Empty);
                this.error.SetError(txtIntervaloTiempo, string.Empty);

                // Alta, Copiar and Modificacion all run the same field checks below. Baja skips
                // them and only checks whether the set is in use.
                switch (Operacion)
                {
                    case "Alta":
                        validarCampos = true;
                        break;
                    case "Copiar":
                        validarCampos = true;
                        break;
                    case "Modificacion":
                        validarCampos = true;
                        break;
                    case "Baja":
                        int idConfiguracion;
                        // If the text does not parse, idConfiguracion stays 0 and the count below
                        // looks for scales with IdConfiguracion=0.
                        Int32.TryParse(txtIdConfiguracion.Text, out idConfiguracion);
                        int cuenta;
                        // The id is an int, so the appended text holds only digits and possibly a
                        // minus sign. The scalar goes through Convert.ToString and TryParse, so a
                        // null or DBNull result becomes an empty string and leaves cuenta at 0.
                        Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "SELECT COUNT(*) FROM dat_balanza WHERE IdConfiguracion=" + idConfiguracion)), out cuenta);
                        // For example, if three dat_balanza rows hold IdConfiguracion 7, cuenta is
                        // 3 and deleting set 7 needs confirmation. With a count of 0, control
                        // stays true and the delete goes ahead with no prompt.
                        if (cuenta > 0)
                        {
                            control = false;
                            // The confirmation's answer alone decides the result. It gets the row
                            // at filaActualPantalla, so that index must point at the row being
                            // deleted.
                            control = FrmConfirmacionBorrado.Borrar(tablaPantalla, dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]);
                        }
                        break;
                }

                // Blank text skips the check, so an empty class passes. For example, "10" passes
                // and "11" fails. Text that is not an integer fails the check in the same way as a
                // value above 10.
                int claseCarga;
                if (validarCampos && !string.IsNullOrEmpty(txtClaseCargaScan.Text) && (!Int32.TryParse(txtClaseCargaScan.Text, out claseCarga) || claseCarga > 10))
                {
                    // The message is built from translated pieces plus the literal limit, so it
                    // follows the user's language while the number stays fixed.
                    error = AccesoMensajes.ObtenerTraduccion("elCampo") + " '" +
                        AccesoMensajes.ObtenerTraduccion("dat_configuracion_ClaseCargaScan") + "' " +
                        AccesoMensajes.ObtenerTraduccion("noPuedeSerMayorDe") + " 10";
                    this.error.SetError(txtClaseCargaScan, error);
                    // Focus moves to the failing box so the user lands on the field to correct.
                    txtClaseCargaScan.Focus();
                    control = false;
                }

                // Both bounds are inclusive: 0.5 and 25 pass, while 0.4 and 25.5 fail.
                // Single.TryParse reads the text with the current culture, the same culture whose
                // decimal comma appears in the message as "0,5". Text that does not parse fails.
                float intervalo;
                if (validarCampos && !string.IsNullOrEmpty(txtIntervaloTiempo.Text) && (!Single.TryParse(txtIntervaloTiempo.Text, out intervalo) || intervalo < 0.5 ||
                    intervalo > 25))
                {
                    error = AccesoMensajes.ObtenerTraduccion("elCampo") + " '" +
                          AccesoMensajes.ObtenerTraduccion("IntervaloDeTiempo") + "' " +
                          AccesoMensajes.ObtenerTraduccion("estarEntre") + " 0,5 " +
                          AccesoMensajes.ObtenerTraduccion("_y") + " 25";
                    this.error.SetError(txtIntervaloTiempo, error);
                    txtIntervaloTiempo.Focus();
                    // If both checks fail, both boxes get an error icon. But error now holds only
                    // this second message and focus ends on this box, so the message box shows
                    // only the interval text.
                    control = false;
                }

                // At most one message box appears. The delete path never sets error, so a refused
                // or confirmed delete shows nothing here.
                if (!string.IsNullOrEmpty(error))
                {
                    CustomMessageBox.Show(error, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (AbrirConexionException ex)
            {
                // A failed connection during the count is passed on to the caller. Exceptions of
                // other types are not caught here, so they also leave the method.
                throw ex;
            }
            // True unless a range check failed or the delete confirmation was declined.
            return control;
        }
    }
}
