/*
 * Builds the command that saves an edited scale configuration profile back to the
 * dat_configuracion table, and installs it as the update command of the form's data adapter. Every
 * setting is read from a form control: combo boxes give their SelectedValue, text boxes their
 * Text, and the warning threshold its NumericUpDown Value. The method also stamps audit columns: a
 * fixed modified flag, the operation and user shown in labels, and a timestamp taken from a label
 * or from the database clock. Everything runs on the shared AccesoDatosGenerico connection, and
 * the command reaches the adapter only in the final step, after all of its parameters exist.
 */
using System;
using System.Globalization;

using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using SolmeZo;
using GarbeLor;

namespace Mantenimientos.ParametrosConfiguracion
{
	public partial class FrmConfiguracionParametrosH: frmHijoDetalle
	{
		#region "OVERRIDES"
            /// <summary>
            /// Produces no return value. Its result is the fully parameterised command handed to
            /// daPantalla at the end, so the adapter's later updates write whatever the controls
            /// held when this ran.
            /// </summary>
            public override void CargaUpdateCommand(DbDataAdapter daPantalla) 
		{
			// Two statements in one command: the UPDATE, then a SELECT of the same row, so the
			// command returns the stored record after the write. IdEmpresa and IdConfiguracion
			// appear in both SET and WHERE under the same parameter names, so they are set to the
			// very values the WHERE matches and this command never moves a row to another key.
			// Each ?Name placeholder has one AddParametro call below with the same name. The calls
			// do not follow the SET order (Suma is added before Resta), so a new column needs both
			// a SET entry and a parameter with exactly the matching name.
			string strQuery = "UPDATE dat_configuracion " +
				"SET IdEmpresa = ?IdEmpresa, " +
					"IdConfiguracion=?IdConfiguracion, " +
					"IdModeloBalanza = ?IdModeloBalanza, " +
					" NombreConfiguracion=?NombreConfiguracion, " +
					"Grupo=?Grupo, " +
					"LimiteMayoristas=?LimiteMayoristas, " +
					"MovimientoDia=?MovimientoDia, " +
					" FinDia=?FinDia, " +
					"MarcarMensajeEtiqueta=?MarcarMensajeEtiqueta, " +
					"RegistroCompletoVentas=?RegistroCompletoVentas, " +
					" InformeComunicaciones=?InformeComunicaciones, " +
					"DevolucionPeso=?DevolucionPeso, " +
					"FijarPrecio=?FijarPrecio, " +
					" PrecioLibre=?PrecioLibre, " +
					"PrecioDirecto=?PrecioDirecto, " +
					"Multiplicacion=?Multiplicacion, " +
					"Resta=?Resta, " +
					"Suma=?Suma, " +
					" Subtotal=?Subtotal, " +
					"CalculoCambio=?CalculoCambio, " +
					"NumeroCliente=?NumeroCliente, " +
					"CodigoEnTicket=?CodigoEnTicket, " +
					" TaraEnTicket=?TaraEnTicket, " +
					"DescuentoEnTicket=?DescuentoEnTicket, " +
					"DescuentoEnLinea=?DescuentoEnLinea, " +
					"IVAEnTicket=?IVAEnTicket, " +
					" ConfiguracionTicket=?ConfiguracionTicket, " +
					"LineasAnuladas=?LineasAnuladas, " +
					"RedondeoTicket=?RedondeoTicket, " +
					"UnArticulo=?UnArticulo, " +
					" PapelAdhesivo=?PapelAdhesivo, " +
					"PesajeAutomatico=?PesajeAutomatico, " +
					"EtiquetaPorPesada=?EtiquetaPorPesada, " +
					"CentradoTextos=?CentradoTextos, " +
					" AcumularEnEtiqueta=?AcumularEnEtiqueta, " +
					"ImprimirTextoG=?ImprimirTextoG, " +
					"TalonCaja=?TalonCaja, " +
					"TalonCaja2=?TalonCaja2, " +
					"CopiaTicket=?CopiaTicket, " +
					" Reapertura=?Reapertura, DosModosPago=?DosModosPago, " +
					"CodigoBarrasSeccion=?CodigoBarrasSeccion, " +
					"CodigoBarrasTicket=?CodigoBarrasTicket, " +
					"CodigoBarrasEtiqueta = ?CodigoBarrasEtiqueta, " +
					" LineaInterpretacionEAN=?LineaInterpretacionEAN, " +
					"FormatoEAN13Ticket=?FormatoEAN13Ticket, " +
					"EAN13Ticket=?EAN13Ticket, " +
					"FormatoEAN13Etiqueta=?FormatoEAN13Etiqueta, " +
					" EAN13Etiqueta=?EAN13Etiqueta, " +
					"FormatoEAN128 = ?FormatoEAN128, " +
					"VentaEscaner = ?VentaEscaner, " +
					"LecturaEAN128 = ?LecturaEAN128, " +
					"AnalisisComodines = ?AnalisisComodines, " +
					" UnidadesX1000=?UnidadesX1000, " +
					"CifrasCodigo=?CifrasCodigo, " +
					"Caducidad=?Caducidad, " +
					"Publicidad=?Publicidad, " +
					"ControlCajon=?ControlCajon, " +
					"PrecioPorcentaje=?PrecioPorcentaje, " +
					"ModoAutomatico=?ModoAutomatico, " +
					" TemporizacionCodigo=?TemporizacionCodigo, " +
					"MemorizarImporteCero=?MemorizarImporteCero, " +
					"MemorizarPesoCero=?MemorizarPesoCero," +
					"CabeceraListados=?CabeceraListados, " +
					"ClaseDefecto=?ClaseDefecto, " +
					"ControlPesoLote = ?ControlPesoLote, " +
					" Code25=?Code25, " +
					"Code25Checksum=?Code25Checksum, " +
					"ModoCheckweigher = ?ModoCheckweigher, " +
					"CHKW_MargenInferior = ?CHKW_MargenInferior, " +
					"CHKW_MargenSuperior = ?CHKW_MargenSuperior, " +
					" SegundaEtiqueta = ?SegundaEtiqueta, " +
					"FormatoEtiqueta = ?FormatoEtiqueta, " +
					"FormatoEtiqueta2 = ?FormatoEtiqueta2, " +
					"RetardoEtiqueta2 = ?RetardoEtiqueta2, " +
					"FormatoTicket = ?FormatoTicket, " +
					"LineasFinTicket = ?LineasFinTicket, " +
					"TicketPorEtiquetadora = ?TicketPorEtiquetadora, " +
					" DestacarTexto = ?DestacarTexto, " +
					"ImprimirEAN5 = ?ImprimirEAN5, " +
					"ModoPublicidad = ?ModoPublicidad, " +
					" IntervaloTiempoPublicidad = ?IntervaloTiempoPublicidad, " +
					" RecibirParametrosImpresion = ?RecibirParametrosImpresion, " +
					"ConfirmarEtiqueta= ?ConfirmarEtiqueta, " +
					" UsarContadorYAvisos=?UsarContadorYAvisos, " +
					"UmbralAviso=?UmbralAviso, " +
					"UsarSalidaCajonAvisos=?UsarSalidaCajonAvisos, " +
					"ControlStock=?ControlStock, " +
					"EnviarMovimientosStock=?EnviarMovimientosStock, " +
					" EtiquetaAutoextensible = ?EtiquetaAutoextensible, " +
					"ImprimirTextoDesbordado=?ImprimirTextoDesbordado, " +
					"EstiloTablaNutricional=?EstiloTablaNutricional, " +
					" ImprimirTrazaTicket = ?ImprimirTrazaTicket, ConvertirNoPesado = ?ConvertirNoPesado, CifrasReferencia = ?CifrasReferencia, FormatoQREtiqueta = ?FormatoQREtiqueta, QRFtoFijoTicket = ?QRFtoFijoTicket, AlineacionQRTicket = ?AlineacionQRTicket, FtoQRLineasVenta = ?FtoQRLineasVenta, FtoQRTotalesTicket = ?FtoQRTotalesTicket, " +
					" QRTodosEANsArticulos = ?QRTodosEANsArticulos, TamanoImpresionQR = ?TamanoImpresionQR, MascaraQR = ?MascaraQR, IncluirInfoECI = ?IncluirInfoECI, IncluirEnter = ?IncluirEnter, EtiquetaConjuntoArticulos = ?EtiquetaConjuntoArticulos, " +
					" Modificado = ?Modificado," +
					"Operacion = ?Operacion, " +
					"Usuario = ?Usuario, " +
					"TimeStamp = ?TimeStamp " +
					" WHERE IdEmpresa= ?IdEmpresa AND IdConfiguracion=?IdConfiguracion;" +
					"SELECT * FROM dat_configuracion WHERE IdEmpresa= ?IdEmpresa AND IdConfiguracion=?IdConfiguracion";

			// Adapted before the command is created, so the command carries the provider-adjusted
			// text rather than the raw string above.
			strQuery = AccesoDatosGenerico.AdaptarSentenciaProveedor(strQuery);

			// The command is bound to the shared connection, so it runs wherever that connection
			// points when the adapter updates.
			IDbCommand cmdUpdate = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strQuery);
			// Clears any parameters on the new command so the list below is the complete and only
			// set.
			AccesoDatosGenerico.LimpiarParametros(cmdUpdate);

			// The key values come straight from what the screen displays, so the label and text
			// boxes here decide which row is overwritten. This overload passes the text as an
			// untyped object, while the typed overload on the next line pairs the text with
			// DbType.Int32.
			AccesoDatosGenerico.AddParametro(cmdUpdate, "IdEmpresa", (object)lblIdEmpresa.Text); 
			AccesoDatosGenerico.AddParametro(cmdUpdate, "IdConfiguracion", txtIdConfiguracion.Text, DbType.Int32);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "IdModeloBalanza", txtIdBalanza.Text, DbType.Int32);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "NombreConfiguracion", (object)txtNombreConfiguracion.Text);

            // An empty or null group becomes "50" and is written back into the text box, so the
            // form keeps showing the default after saving. A value of only spaces is not empty and
            // passes through unchanged.
            if (string.IsNullOrEmpty(txtGrupo.Text))
                txtGrupo.Text = "50";

			AccesoDatosGenerico.AddParametro(cmdUpdate, "Grupo", (object)txtGrupo.Text);
			// Decimal column fed from the text of the editor, paired with DbType.Decimal rather
			// than passed as a number.
			AccesoDatosGenerico.AddParametro(cmdUpdate, "LimiteMayoristas", txeLimiteMayoristas.Text, DbType.Decimal);
			// From here on, most settings are the combo's SelectedValue, meaning the ValueMember
			// of the chosen item rather than its display text. With no item selected,
			// SelectedValue is null.
			AccesoDatosGenerico.AddParametro(cmdUpdate, "MovimientoDia", cboMovDia.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "FinDia", cboFinDia.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "MarcarMensajeEtiqueta", cboMarcarMsgEtiqueta.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "RegistroCompletoVentas", cboRegTicketPC.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "InformeComunicaciones", cboInformeComPC.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "DevolucionPeso", cboDevolucionPeso.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "FijarPrecio", cboFijarPrecio.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "PrecioLibre", cboPermitirPrecioLibre.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "PrecioDirecto", cboPrecioDirecto.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "Multiplicacion", cboMultiplicacion.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "Suma", cboSuma.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "Resta", cboResta.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "Subtotal", cboOperacionSubtotal.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "CalculoCambio", cboCalculoCambio.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "NumeroCliente", cboNumeroCliente.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "CodigoEnTicket", cboCodigoTicket.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "TaraEnTicket", cboTaraTicket.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "DescuentoEnTicket", cboDescuentoEnTotal.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "DescuentoEnLinea", cboDescuentoLinea.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "IVAEnTicket", cboIVATicket.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "ConfiguracionTicket", cboTipoTicketEtiqueta.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "LineasAnuladas", cboLineasAnuladas.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "RedondeoTicket", cboRedondeoTicket.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "UnArticulo", cboUnArticulo.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "PapelAdhesivo", cboPapelAdhesivo.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "PesajeAutomatico", cboPesajeAutomatico.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "EtiquetaPorPesada", cboEtiquetaPorPesada.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "CentradoTextos", cboCentrarTextos.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "AcumularEnEtiqueta", cboAcumularEtiquetaje.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "ImprimirTextoG", cboTextoGeneral.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "TalonCaja", cboTalonCaja.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "TalonCaja2", cboTalonCaja2.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "CopiaTicket", cboCopiaTicket.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "Reapertura", cboReaperturaTicket.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "DosModosPago", cboDosModosPago.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "CodigoBarrasSeccion", cboCodBarrasSeccTalon.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "CodigoBarrasTicket", cboCodBarrasTicket.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "CodigoBarrasEtiqueta", cboCodBarrasEtiqueta.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "LineaInterpretacionEAN", cboLineaInterpretacion.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "FormatoEAN13Ticket", cboFtoEAN13Ticket.SelectedValue);
            // The EAN-13 values for ticket and label are free text from text boxes, unlike the
            // format choices around them, which come from combos.
            AccesoDatosGenerico.AddParametro(cmdUpdate, "EAN13Ticket", (object)txtEAN13Ticket.Text);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "FormatoEAN13Etiqueta", cboFtoEAN13Etiqueta.SelectedValue);
            AccesoDatosGenerico.AddParametro(cmdUpdate, "EAN13Etiqueta", (object)txtEAN13Etiqueta.Text);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "FormatoEAN128", cboFtoEAN128.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "VentaEscaner", cboModoVentaScanner.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "LecturaEAN128", cboLecturaEAN128.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "AnalisisComodines", cboLetrasSustitucionPre.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "UnidadesX1000", cboUnidadesx1000.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "CifrasCodigo", cboCifrasCodigo.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "Caducidad", cboCaducidad.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "Publicidad", cboPublicidad.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "ControlCajon", cboControlCajon.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "PrecioPorcentaje", cboIncrementoPrecio.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "ModoAutomatico", cboModoAuto.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "TemporizacionCodigo", cboTempCodigoArticulo.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "MemorizarImporteCero", cboMemoImporteCero.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "MemorizarPesoCero", cboMemoPesoCero.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "CabeceraListados", cboCabeceraLineaListado.SelectedValue);
            // The default class is typed text sent as Int32, so this box must hold digits to match
            // the parameter type.
            AccesoDatosGenerico.AddParametro(cmdUpdate, "ClaseDefecto", txtClaseCargaScan.Text, DbType.Int32);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "ControlPesoLote", cboControlPesoLote.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "Code25", (object)txtCODE25.Text);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "Code25Checksum", cboCheksum.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "ModoCheckweigher", cboCheckweigher.SelectedValue);
			// Checkweigher lower and upper margins both go as Decimal from text. Nothing here
			// compares them, so a lower margin above the upper one is saved as entered.
			AccesoDatosGenerico.AddParametro(cmdUpdate, "CHKW_MargenInferior", txeMargenInf.Text, DbType.Decimal);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "CHKW_MargenSuperior", txeMargenSup.Text, DbType.Decimal);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "SegundaEtiqueta", cboSegundaEtiqueta.SelectedValue);
			// Both global label formats are passed as raw text, next to the combo-driven
			// second-label options.
			AccesoDatosGenerico.AddParametro(cmdUpdate, "FormatoEtiqueta", (object)txtFormatoEtiquetaGlobal1.Text);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "FormatoEtiqueta2", (object)txtFormatoEtiquetaGlobal2.Text);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "RetardoEtiqueta2", cboRetardoEtiqueta2.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "FormatoTicket", cboFormatoTicket.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "LineasFinTicket", cboLineasFinTicket.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "TicketPorEtiquetadora", cboTicketPorEtiquetadora.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "DestacarTexto", cboDestacarTexto.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "ImprimirEAN5", cboImprimirEAN5.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "ModoPublicidad", cboModoPublicidad.SelectedValue);
			// The advertising interval is text sent as Int32, while the advertising mode beside it
			// comes from a combo.
			AccesoDatosGenerico.AddParametro(cmdUpdate, "IntervaloTiempoPublicidad", txtIntervaloTiempo.Text, DbType.Int32);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "RecibirParametrosImpresion", cboRecibirParametrosImpresion.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "ConfirmarEtiqueta", cboConfirmarEtiqueta.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "UsarContadorYAvisos", cboContadorYAviso.SelectedValue);
			// NumericUpDown.Value is a decimal that the control keeps between its Minimum and
			// Maximum, so this threshold is always within the range configured on the control.
			AccesoDatosGenerico.AddParametro(cmdUpdate, "UmbralAviso", (object)nudUmbralAviso.Value);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "UsarSalidaCajonAvisos", cboSalidaCajonAvisos.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "ControlStock", cboControlStock.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "EnviarMovimientosStock", cboEnviarMovimientosStock.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "EtiquetaAutoextensible", cboEtiquetaAutoextensible.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "ImprimirTextoDesbordado", cboImprimirTextoDesbordado.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "EstiloTablaNutricional", cboEstiloTablaNutricional.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "ImprimirTrazaTicket", cboImprimirTrazaTicket.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "CifrasReferencia", cboCifrasReferencia.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "ConvertirNoPesado", cboConvertirNoPesado.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "FormatoQREtiqueta", cboFormatoQREtiqueta.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "QRFtoFijoTicket", cboQRFtoFijoTicket.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "AlineacionQRTicket", cboAlineacionQRTicket.SelectedValue);
			// The QR line and total formats are free text. The neighbouring QR options are combo
			// values.
			AccesoDatosGenerico.AddParametro(cmdUpdate, "FtoQRLineasVenta", (object)txtFtoQRLineasVenta.Text);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "FtoQRTotalesTicket", (object)txtFtoQRTotalesTicket.Text);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "QRTodosEANsArticulos", cboQRTodosEANsArticulos.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "TamanoImpresionQR", cboTamanoImpresionQR.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "MascaraQR", cboMascaraQR.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "IncluirInfoECI", cboIncluirInfoECI.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "IncluirEnter", cboIncluirEnter.SelectedValue);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "EtiquetaConjuntoArticulos", cboEtiquetaConjuntoArticulos.SelectedValue);
			// Always "1" as a string, so every save through this command marks the row as modified
			// regardless of what changed.
			AccesoDatosGenerico.AddParametro(cmdUpdate, "Modificado","1", DbType.String);
			// Operation and user are copied from labels, so the audit columns record whatever
			// those labels show at save time.
			AccesoDatosGenerico.AddParametro(cmdUpdate, "Operacion", lblOperacion.Text, DbType.String);
			AccesoDatosGenerico.AddParametro(cmdUpdate, "Usuario", lblNombreUsuario.Text, DbType.String);
			
			// Filled on one of three paths below. Every path ends in the same "yyyy/MM/dd
			// HH:mm:ss" text, where HH is the 24-hour clock: 3 pm gives 15, not 03.
			string sTimeStamp;
	
			// A label with text is reused as the timestamp when it parses. A label that does not
			// parse, or an empty label (the else branch), falls back to the database's current
			// date. The text is formatted with the invariant culture, so "/" and ":" stay literal
			// whatever the machine's regional settings.
			if (lblTimeStamp.Text != string.Empty)
			{
				try
				{
					// Convert.ToDateTime parses with the current culture, so the same label text
					// can be read with day and month swapped, or fail, depending on regional
					// settings.
					DateTime dTimeStamp = Convert.ToDateTime(lblTimeStamp.Text);
					sTimeStamp = dTimeStamp.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
				}
				catch (Exception)
				{
					// Any parse exception is caught, and the timestamp becomes the database
					// server's time instead of the label's. The save therefore continues with a
					// fresh time rather than aborting.
					DateTime dTimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection);
					sTimeStamp = dTimeStamp.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
				}
			}
			else
				sTimeStamp = AccesoDatosGenerico.ObtenerFechaBD(AccesoDatosGenerico.Connection).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
	
			// Sent as a string, not a DateTime, so the database receives exactly the formatted
			// text built above.
			AccesoDatosGenerico.AddParametro(cmdUpdate, "TimeStamp", sTimeStamp, DbType.String);
			// Must stay the last step. The adapter gets the command only once every parameter
			// exists, and any parameter added afterwards would not be on the command when it was
			// assigned.
			AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, cmdUpdate);
		}
		#endregion

	}
}
