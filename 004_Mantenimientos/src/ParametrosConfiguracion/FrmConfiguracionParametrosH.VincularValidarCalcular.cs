/*
 * Edits one weighing-scale configuration profile: the row at filaActualPantalla of table
 * tablaPantalla in dataset dsPantalla, shown across tab pages of combos and text boxes.
 * VincularDatos wires every control to a column through one BindingSource and sets the value each
 * column takes in a new row. CalcularDatos fills the identity boxes for "Alta" and "Copiar" and
 * lays out every tab page. ValidarDatos range-checks two fields on add, copy and edit, and on
 * "Baja" asks for confirmation when dat_balanza rows still reference the profile. All branching
 * compares the operation strings literally, so they must match exactly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarbeLor;
using SolmeZo;
using Mantenimientos;
using System.IO.Ports;

namespace Mantenimientos.ParametrosConfiguracion
{       
	/// <summary>
	///	Mantenimiento hijo de Configuración de los parámetros de funcionamiento.
	/// </summary>
	public partial class FrmConfiguracionParametrosH : frmHijoDetalle
	{
		#region VincularDatos

		/// <summary>
		/// Carga los controles con los datos del datatable
		/// </summary>
		public override void VincularDatos()
		{
			// All controls share this one BindingSource, so they follow the same current row.
			// VincularDatos must run only once per form, because binding the same control property
			// a second time makes DataBindings.Add throw an ArgumentException.
			bmb=new BindingSource();
			bmb.DataSource =dsPantalla;
			// DataMember selects the table inside dsPantalla. Every Columns["..."] lookup below
			// returns null for a name the table lacks, and then setting DefaultValue throws a
			// NullReferenceException.
			bmb.DataMember =tablaPantalla;

			#region Tab Pc
			txtIdConfiguracion.DataBindings.Add("Text", bmb, "IdConfiguracion");
			txtIdBalanza.DataBindings.Add("Text", bmb, "IdModeloBalanza");
			txtNombreConfiguracion.DataBindings.Add("Text", bmb, "NombreConfiguracion");
			// Each DefaultValue is set before its binding and applies to rows created afterwards,
			// so a new profile opens with every combo on a defined option. The value must convert
			// to the column's data type, or the assignment throws.
			dsPantalla.Tables[tablaPantalla].Columns["MovimientoDia"].DefaultValue=0;
			cboMovDia.DataBindings.Add("SelectedValue", bmb, "MovimientoDia");
			dsPantalla.Tables[tablaPantalla].Columns["FinDia"].DefaultValue=0;
			cboFinDia.DataBindings.Add("SelectedValue", bmb, "FinDia");
			dsPantalla.Tables[tablaPantalla].Columns["MarcarMensajeEtiqueta"].DefaultValue=0;
			cboMarcarMsgEtiqueta.DataBindings.Add("SelectedValue", bmb, "MarcarMensajeEtiqueta");
			// This option starts at 2 instead of the usual 0. A default that is missing from the
			// combo's value list leaves the combo with no selected item.
			dsPantalla.Tables[tablaPantalla].Columns["RegistroCompletoVentas"].DefaultValue=2;
			cboRegTicketPC.DataBindings.Add("SelectedValue", bmb, "RegistroCompletoVentas");
			dsPantalla.Tables[tablaPantalla].Columns["InformeComunicaciones"].DefaultValue=0;
			cboInformeComPC.DataBindings.Add("SelectedValue", bmb, "InformeComunicaciones");
			dsPantalla.Tables[tablaPantalla].Columns["EnviarMovimientosStock"].DefaultValue = 0;
			cboEnviarMovimientosStock.DataBindings.Add("SelectedValue", bmb, "EnviarMovimientosStock");
			dsPantalla.Tables[tablaPantalla].Columns["RecibirParametrosImpresion"].DefaultValue = 0;
			cboRecibirParametrosImpresion.DataBindings.Add("SelectedValue", bmb, "RecibirParametrosImpresion");
			#endregion

			#region Tab Teclado
			dsPantalla.Tables[tablaPantalla].Columns["DevolucionPeso"].DefaultValue=0;
			cboDevolucionPeso.DataBindings.Add("SelectedValue", bmb, "DevolucionPeso");
			dsPantalla.Tables[tablaPantalla].Columns["FijarPrecio"].DefaultValue=0;
			cboFijarPrecio.DataBindings.Add("SelectedValue", bmb, "FijarPrecio");
			dsPantalla.Tables[tablaPantalla].Columns["PrecioLibre"].DefaultValue=0;
			cboPermitirPrecioLibre.DataBindings.Add("SelectedValue", bmb, "PrecioLibre");
			dsPantalla.Tables[tablaPantalla].Columns["PrecioDirecto"].DefaultValue=0;
			cboPrecioDirecto.DataBindings.Add("SelectedValue", bmb, "PrecioDirecto");
			dsPantalla.Tables[tablaPantalla].Columns["Multiplicacion"].DefaultValue=0;
			cboMultiplicacion.DataBindings.Add("SelectedValue", bmb, "Multiplicacion");
			dsPantalla.Tables[tablaPantalla].Columns["Resta"].DefaultValue=0;
			cboResta.DataBindings.Add("SelectedValue", bmb, "Resta");
			dsPantalla.Tables[tablaPantalla].Columns["Suma"].DefaultValue=0;
			cboSuma.DataBindings.Add("SelectedValue", bmb, "Suma");
			dsPantalla.Tables[tablaPantalla].Columns["Subtotal"].DefaultValue=0;
			cboOperacionSubtotal.DataBindings.Add("SelectedValue", bmb, "Subtotal");
			dsPantalla.Tables[tablaPantalla].Columns["ConvertirNoPesado"].DefaultValue=0;
			cboConvertirNoPesado.DataBindings.Add("SelectedValue", bmb, "ConvertirNoPesado");
			dsPantalla.Tables[tablaPantalla].Columns["CalculoCambio"].DefaultValue=0;
			cboCalculoCambio.DataBindings.Add("SelectedValue", bmb, "CalculoCambio");
			dsPantalla.Tables[tablaPantalla].Columns["NumeroCliente"].DefaultValue=0;
			cboNumeroCliente.DataBindings.Add("SelectedValue", bmb, "NumeroCliente");
			#endregion

			#region Tab3 Ticket
			dsPantalla.Tables[tablaPantalla].Columns["CodigoEnTicket"].DefaultValue=0;
			cboCodigoTicket.DataBindings.Add("SelectedValue", bmb, "CodigoEnTicket");
			dsPantalla.Tables[tablaPantalla].Columns["TaraEnTicket"].DefaultValue=0;
			cboTaraTicket.DataBindings.Add("SelectedValue", bmb, "TaraEnTicket");
			dsPantalla.Tables[tablaPantalla].Columns["DescuentoEnTicket"].DefaultValue=0;
			cboDescuentoEnTotal.DataBindings.Add("SelectedValue", bmb, "DescuentoEnTicket");
			dsPantalla.Tables[tablaPantalla].Columns["DescuentoEnLinea"].DefaultValue=0;
			cboDescuentoLinea.DataBindings.Add("SelectedValue", bmb, "DescuentoEnLinea");
			dsPantalla.Tables[tablaPantalla].Columns["IVAEnTicket"].DefaultValue=0;
			cboIVATicket.DataBindings.Add("SelectedValue", bmb, "IVAEnTicket");
			dsPantalla.Tables[tablaPantalla].Columns["ConfiguracionTicket"].DefaultValue=0;
			cboTipoTicketEtiqueta.DataBindings.Add("SelectedValue", bmb, "ConfiguracionTicket");
			dsPantalla.Tables[tablaPantalla].Columns["LineasAnuladas"].DefaultValue=0;
			cboLineasAnuladas.DataBindings.Add("SelectedValue", bmb, "LineasAnuladas");
			dsPantalla.Tables[tablaPantalla].Columns["RedondeoTicket"].DefaultValue=0;
			cboRedondeoTicket.DataBindings.Add("SelectedValue", bmb, "RedondeoTicket");
			dsPantalla.Tables[tablaPantalla].Columns["UnArticulo"].DefaultValue=0;
			cboUnArticulo.DataBindings.Add("SelectedValue", bmb, "UnArticulo");
			dsPantalla.Tables[tablaPantalla].Columns["PapelAdhesivo"].DefaultValue=0;
			cboPapelAdhesivo.DataBindings.Add("SelectedValue", bmb, "PapelAdhesivo");
            #endregion

            #region Tab4 Etiqueta
            dsPantalla.Tables[tablaPantalla].Columns["PesajeAutomatico"].DefaultValue=0;
			cboPesajeAutomatico.DataBindings.Add("SelectedValue", bmb, "PesajeAutomatico");
			dsPantalla.Tables[tablaPantalla].Columns["EtiquetaPorPesada"].DefaultValue=0;
			cboEtiquetaPorPesada.DataBindings.Add("SelectedValue", bmb, "EtiquetaPorPesada");
			dsPantalla.Tables[tablaPantalla].Columns["CentradoTextos"].DefaultValue=0;
			cboCentrarTextos.DataBindings.Add("SelectedValue", bmb, "CentradoTextos");
			dsPantalla.Tables[tablaPantalla].Columns["AcumularEnEtiqueta"].DefaultValue=0;
			cboAcumularEtiquetaje.DataBindings.Add("SelectedValue", bmb, "AcumularEnEtiqueta");
			dsPantalla.Tables[tablaPantalla].Columns["ImprimirTextoG"].DefaultValue=0;
			cboTextoGeneral.DataBindings.Add("SelectedValue", bmb, "ImprimirTextoG");
			dsPantalla.Tables[tablaPantalla].Columns["ConfirmarEtiqueta"].DefaultValue=0;
			cboConfirmarEtiqueta.DataBindings.Add("SelectedValue", bmb, "ConfirmarEtiqueta");
            #endregion

            #region Tab5 Impresion
            dsPantalla.Tables[tablaPantalla].Columns["TalonCaja"].DefaultValue =0;
			cboTalonCaja.DataBindings.Add("SelectedValue", bmb,"TalonCaja");
			dsPantalla.Tables[tablaPantalla].Columns["TalonCaja2"].DefaultValue = 0;
			cboTalonCaja2.DataBindings.Add("SelectedValue", bmb, "TalonCaja2");
			dsPantalla.Tables[tablaPantalla].Columns["CopiaTicket"].DefaultValue=0;
			cboCopiaTicket.DataBindings.Add("SelectedValue", bmb, "CopiaTicket");
			dsPantalla.Tables[tablaPantalla].Columns["Reapertura"].DefaultValue=0;
			cboReaperturaTicket.DataBindings.Add("SelectedValue", bmb, "Reapertura");
			dsPantalla.Tables[tablaPantalla].Columns["DosModosPago"].DefaultValue=0;
			cboDosModosPago.DataBindings.Add("SelectedValue", bmb, "DosModosPago");
			dsPantalla.Tables[tablaPantalla].Columns["CodigoBarrasSeccion"].DefaultValue=0;
			cboCodBarrasSeccTalon.DataBindings.Add("SelectedValue", bmb, "CodigoBarrasSeccion");
            dsPantalla.Tables[tablaPantalla].Columns["DestacarTexto"].DefaultValue = 0;
            cboDestacarTexto.DataBindings.Add("SelectedValue", bmb, "DestacarTexto");
            dsPantalla.Tables[tablaPantalla].Columns["EtiquetaConjuntoArticulos"].DefaultValue = 0;
            cboEtiquetaConjuntoArticulos.DataBindings.Add("SelectedValue", bmb, "EtiquetaConjuntoArticulos");
            dsPantalla.Tables[tablaPantalla].Columns["ImprimirEAN5"].DefaultValue = 0;
            cboImprimirEAN5.DataBindings.Add("SelectedValue", bmb, "ImprimirEAN5");
            dsPantalla.Tables[tablaPantalla].Columns["ImprimirTrazaTicket"].DefaultValue = 0;
            cboImprimirTrazaTicket.DataBindings.Add("SelectedValue", bmb, "ImprimirTrazaTicket");
            #endregion

            #region Tab6 Ean
            // Both barcode options, for ticket and for label, start at 1 rather than 0.
            dsPantalla.Tables[tablaPantalla].Columns["CodigoBarrasTicket"].DefaultValue=1;
			cboCodBarrasTicket.DataBindings.Add("SelectedValue", bmb , "CodigoBarrasTicket");			
			dsPantalla.Tables[tablaPantalla].Columns["CodigoBarrasEtiqueta"].DefaultValue=1;
			cboCodBarrasEtiqueta.DataBindings.Add("SelectedValue", bmb , "CodigoBarrasEtiqueta");
			dsPantalla.Tables[tablaPantalla].Columns["LineaInterpretacionEAN"].DefaultValue=0;
			cboLineaInterpretacion.DataBindings.Add("SelectedValue", bmb, "LineaInterpretacionEAN");
			//FORMATO EAN13
			dsPantalla.Tables[tablaPantalla].Columns["FormatoEAN13Ticket"].DefaultValue=0;
			cboFtoEAN13Ticket.DataBindings.Add("SelectedValue",bmb,"FormatoEAN13Ticket");
			dsPantalla.Tables[tablaPantalla].Columns["EAN13Ticket"].DefaultValue=0;
			// The EAN13 boxes bind Text, so the numeric default 0 shows as "0" in a new profile.
			// Typed text is converted back to the column type on its way to the row.
			txtEAN13Ticket.DataBindings.Add("Text",bmb,"EAN13Ticket");
			dsPantalla.Tables[tablaPantalla].Columns["FormatoEAN13Etiqueta"].DefaultValue=0;
			cboFtoEAN13Etiqueta.DataBindings.Add("SelectedValue",bmb,"FormatoEAN13Etiqueta");
			dsPantalla.Tables[tablaPantalla].Columns["EAN13Etiqueta"].DefaultValue=0;
			txtEAN13Etiqueta.DataBindings.Add("Text",bmb,"EAN13Etiqueta");
			//FORMATO EAN128
			dsPantalla.Tables[tablaPantalla].Columns["FormatoEAN128"].DefaultValue=0;
			cboFtoEAN128.DataBindings.Add("SelectedValue",bmb,"FormatoEAN128");
			dsPantalla.Tables[tablaPantalla].Columns["VentaEscaner"].DefaultValue=0;
			cboModoVentaScanner.DataBindings.Add("SelectedValue",bmb,"VentaEscaner");
			dsPantalla.Tables[tablaPantalla].Columns["LecturaEAN128"].DefaultValue=0;
			cboLecturaEAN128.DataBindings.Add("SelectedValue",bmb,"LecturaEAN128");
			dsPantalla.Tables[tablaPantalla].Columns["AnalisisComodines"].DefaultValue=0;
			cboLetrasSustitucionPre.DataBindings.Add("SelectedValue", bmb,"AnalisisComodines");
			// Code25 gets no default here, so a new row keeps whatever default the column already
			// has. This box and its checksum combo are hidden by CalcularDatos unless
			// FuncionesGenerales.PC_Chino is set.
			txtCODE25.DataBindings.Add("Text", bmb,"Code25");
			dsPantalla.Tables[tablaPantalla].Columns["Code25Checksum"].DefaultValue=0;
			cboCheksum.DataBindings.Add("SelectedValue", bmb,"Code25Checksum");
            #endregion

            #region Tab
            // The two QR format text boxes likewise get no default in this method.
            txtFtoQRLineasVenta.DataBindings.Add("Text", bmb, "FtoQRLineasVenta");
			txtFtoQRTotalesTicket.DataBindings.Add("Text", bmb, "FtoQRTotalesTicket");
            dsPantalla.Tables[tablaPantalla].Columns["AlineacionQRTicket"].DefaultValue = 1;
            cboAlineacionQRTicket.DataBindings.Add("SelectedValue", bmb, "AlineacionQRTicket");
            dsPantalla.Tables[tablaPantalla].Columns["QRFtoFijoTicket"].DefaultValue = 0;
			cboQRFtoFijoTicket.DataBindings.Add("SelectedValue", bmb, "QRFtoFijoTicket");
			dsPantalla.Tables[tablaPantalla].Columns["FormatoQREtiqueta"].DefaultValue=0;
			cboFormatoQREtiqueta.DataBindings.Add("SelectedValue", bmb, "FormatoQREtiqueta");			
			// QR options start from non-zero values: alignment 1, print size 4, mask 5, and
			// IncluirInfoECI and IncluirEnter both 1.
			dsPantalla.Tables[tablaPantalla].Columns["TamanoImpresionQR"].DefaultValue=4;
			cboTamanoImpresionQR.DataBindings.Add("SelectedValue", bmb, "TamanoImpresionQR");
			dsPantalla.Tables[tablaPantalla].Columns["MascaraQR"].DefaultValue=5;
			cboMascaraQR.DataBindings.Add("SelectedValue", bmb, "MascaraQR");
			dsPantalla.Tables[tablaPantalla].Columns["QRTodosEANsArticulos"].DefaultValue=0;
			cboQRTodosEANsArticulos.DataBindings.Add("SelectedValue", bmb, "QRTodosEANsArticulos");
			dsPantalla.Tables[tablaPantalla].Columns["IncluirInfoECI"].DefaultValue=1;
			cboIncluirInfoECI.DataBindings.Add("SelectedValue", bmb, "IncluirInfoECI");
			dsPantalla.Tables[tablaPantalla].Columns["IncluirEnter"].DefaultValue=1;
			cboIncluirEnter.DataBindings.Add("SelectedValue", bmb, "IncluirEnter");
            #endregion
			
			#region Tab
			dsPantalla.Tables[tablaPantalla].Columns["Unidadesx1000"].DefaultValue=0;
			cboUnidadesx1000.DataBindings.Add("SelectedValue", bmb, "Unidadesx1000");
			dsPantalla.Tables[tablaPantalla].Columns["CifrasCodigo"].DefaultValue=0;
			cboCifrasCodigo.DataBindings.Add("SelectedValue", bmb, "CifrasCodigo");
            dsPantalla.Tables[tablaPantalla].Columns["Caducidad"].DefaultValue = 0;
            cboCaducidad.DataBindings.Add("SelectedValue", bmb, "Caducidad");
            dsPantalla.Tables[tablaPantalla].Columns["Publicidad"].DefaultValue = 0;
            cboPublicidad.DataBindings.Add("SelectedValue", bmb, "Publicidad");
			dsPantalla.Tables[tablaPantalla].Columns["ControlCajon"].DefaultValue=0;
			cboControlCajon.DataBindings.Add("SelectedValue", bmb, "ControlCajon");
			dsPantalla.Tables[tablaPantalla].Columns["PrecioPorcentaje"].DefaultValue=0;
			cboIncrementoPrecio.DataBindings.Add("SelectedValue", bmb, "PrecioPorcentaje");
			dsPantalla.Tables[tablaPantalla].Columns["ModoAutomatico"].DefaultValue = 0;
			cboModoAuto.DataBindings.Add("SelectedValue", bmb, "ModoAutomatico");
			dsPantalla.Tables[tablaPantalla].Columns["TemporizacionCodigo"].DefaultValue=0;
			cboTempCodigoArticulo.DataBindings.Add("SelectedValue", bmb, "TemporizacionCodigo");
			dsPantalla.Tables[tablaPantalla].Columns["MemorizarImporteCero"].DefaultValue=0;
			cboMemoImporteCero.DataBindings.Add("SelectedValue", bmb, "MemorizarImporteCero");
			dsPantalla.Tables[tablaPantalla].Columns["MemorizarPesoCero"].DefaultValue=0;
			cboMemoPesoCero.DataBindings.Add("SelectedValue", bmb, "MemorizarPesoCero");
			dsPantalla.Tables[tablaPantalla].Columns["CabeceraListados"].DefaultValue=0;
			cboCabeceraLineaListado.DataBindings.Add("SelectedValue", bmb, "CabeceraListados");
			// ClaseDefecto and Grupo get string defaults ("1" and "50") instead of numbers;
			// DefaultValue converts them to the column's type.
			dsPantalla.Tables[tablaPantalla].Columns["ClaseDefecto"].DefaultValue="1";
			// Add returns the Binding, and its Parse event runs ParseEnterosTamanio2 each time
			// typed text is written back to the row. Converting this box's text is therefore left
			// to that handler, which also serves the interval and group boxes.
			txtClaseCargaScan.DataBindings.Add("Text", bmb, "ClaseDefecto").Parse += new ConvertEventHandler(ParseEnterosTamanio2);
			dsPantalla.Tables[tablaPantalla].Columns["ControlStock"].DefaultValue=0;
			cboControlStock.DataBindings.Add("SelectedValue", bmb , "ControlStock");
			dsPantalla.Tables[tablaPantalla].Columns["ControlPesoLote"].DefaultValue=0;
			cboControlPesoLote.DataBindings.Add("SelectedValue", bmb , "ControlPesoLote");
			dsPantalla.Tables[tablaPantalla].Columns["ModoPublicidad"].DefaultValue=0;
			cboModoPublicidad.DataBindings.Add("SelectedValue", bmb , "ModoPublicidad");
			// The advertising interval starts at 5, inside the 1 to 60 range that ValidarDatos
			// enforces. Like the checkweigher margins and the wholesale limit, the box is bound
			// through Control.DataBindings by way of a cast.
			dsPantalla.Tables[tablaPantalla].Columns["IntervaloTiempoPublicidad"].DefaultValue=5d;
			((Control)txtIntervaloTiempo).DataBindings.Add("Text", bmb , "IntervaloTiempoPublicidad").Parse += new ConvertEventHandler(ParseEnterosTamanio2);
			// Reference digits start at 4, another non-zero default.
			dsPantalla.Tables[tablaPantalla].Columns["CifrasReferencia"].DefaultValue=4;
			cboCifrasReferencia.DataBindings.Add("SelectedValue", bmb , "CifrasReferencia");
			dsPantalla.Tables[tablaPantalla].Columns["ModoCheckweigher"].DefaultValue=0;
			cboCheckweigher.DataBindings.Add("SelectedValue", bmb , "ModoCheckweigher");
			// Both checkweigher margins start at 0 and are bound without any Parse or Format
			// handler.
			dsPantalla.Tables[tablaPantalla].Columns["CHKW_MargenInferior"].DefaultValue=0;
			((Control)txeMargenInf).DataBindings.Add("Text", bmb , "CHKW_MargenInferior");
			dsPantalla.Tables[tablaPantalla].Columns["CHKW_MargenSuperior"].DefaultValue=0;
			((Control)txeMargenSup).DataBindings.Add("Text", bmb , "CHKW_MargenSuperior");
			dsPantalla.Tables[tablaPantalla].Columns["Grupo"].DefaultValue="50";
			txtGrupo.DataBindings.Add("Text", bmb , "Grupo").Parse += new ConvertEventHandler(ParseEnterosTamanio2);
			// This handler is attached to Format, not Parse. ParsePrecio runs when the row's value
			// is shown in the box, not when typed text is written back.
			dsPantalla.Tables[tablaPantalla].Columns["LimiteMayoristas"].DefaultValue=0d;
			((Control)txeLimiteMayoristas).DataBindings.Add("Text", bmb , "LimiteMayoristas").Format += new ConvertEventHandler(ParsePrecio);
			dsPantalla.Tables[tablaPantalla].Columns["FormatoEtiqueta"].DefaultValue=0;
			txtFormatoEtiquetaGlobal1.DataBindings.Add("Text", bmb , "FormatoEtiqueta");
			dsPantalla.Tables[tablaPantalla].Columns["SegundaEtiqueta"].DefaultValue=0;
			cboSegundaEtiqueta.DataBindings.Add("SelectedValue", bmb , "SegundaEtiqueta");
			dsPantalla.Tables[tablaPantalla].Columns["FormatoEtiqueta2"].DefaultValue=0;
			txtFormatoEtiquetaGlobal2.DataBindings.Add("Text", bmb , "FormatoEtiqueta2");
			dsPantalla.Tables[tablaPantalla].Columns["RetardoEtiqueta2"].DefaultValue=0;
			cboRetardoEtiqueta2.DataBindings.Add("SelectedValue", bmb , "RetardoEtiqueta2");
			dsPantalla.Tables[tablaPantalla].Columns["EtiquetaAutoextensible"].DefaultValue=0;
			cboEtiquetaAutoextensible.DataBindings.Add("SelectedValue", bmb , "EtiquetaAutoextensible");
			dsPantalla.Tables[tablaPantalla].Columns["ImprimirTextoDesbordado"].DefaultValue=0;
			cboImprimirTextoDesbordado.DataBindings.Add("SelectedValue", bmb , "ImprimirTextoDesbordado");
			dsPantalla.Tables[tablaPantalla].Columns["EstiloTablaNutricional"].DefaultValue = 0;
			cboEstiloTablaNutricional.DataBindings.Add("SelectedValue", bmb, "EstiloTablaNutricional");
            // Ticket end lines start at 4.
            dsPantalla.Tables[tablaPantalla].Columns["LineasFinTicket"].DefaultValue = 4;
            cboLineasFinTicket.DataBindings.Add("SelectedValue", bmb, "LineasFinTicket");
            dsPantalla.Tables[tablaPantalla].Columns["FormatoTicket"].DefaultValue = 0;
            cboFormatoTicket.DataBindings.Add("SelectedValue", bmb, "FormatoTicket");
			dsPantalla.Tables[tablaPantalla].Columns["TicketPorEtiquetadora"].DefaultValue = 0;
			cboTicketPorEtiquetadora.DataBindings.Add("SelectedValue", bmb, "TicketPorEtiquetadora");
			dsPantalla.Tables[tablaPantalla].Columns["UsarContadorYAvisos"].DefaultValue = 0;
			cboContadorYAviso.DataBindings.Add("SelectedValue", bmb, "UsarContadorYAvisos");
			// The warning threshold binds the control's Value property rather than Text or
			// SelectedValue.
			dsPantalla.Tables[tablaPantalla].Columns["UmbralAviso"].DefaultValue = 0;
			nudUmbralAviso.DataBindings.Add("Value", bmb, "UmbralAviso");
			dsPantalla.Tables[tablaPantalla].Columns["UsarSalidaCajonAvisos"].DefaultValue = 0;
			cboSalidaCajonAvisos.DataBindings.Add("SelectedValue", bmb, "UsarSalidaCajonAvisos");
			#endregion
			Mantenimientos.Configuracion.DatosConfiguracion.ConvertirValoresCombos(this);
		}
		#endregion
	
		#region ValidarDatos
		/// <summary>
		/// realiza la validación de los datos
		/// </summary>
		/// <param name="Operacion">La operación que se realiza.</param>
		/// <return>
		/// True si los datos son correctos.
		/// </return>
		public override bool ValidarDatos(string Operacion)
		{
			// The flag starts true and only the checks below lower it. An operation string none of
			// them handles, or a "Baja" with no linked scales, returns true.
			bool datodevuelto=true;
			try
			{
				string strMensajeAviso=string.Empty;
				// Marks left by an earlier attempt are cleared first, so a field fixed since then
				// no longer shows an error.
				error.SetError(txtClaseCargaScan, string.Empty);
				error.SetError(txtIntervaloTiempo, string.Empty);
				switch(Operacion)
				{
					// Add, copy and edit do nothing inside the switch; their range checks come
					// after it.
					case "Alta":
						break;
					case "Copiar":
						break;
					case "Modificacion":
						break;
					case "Baja":
						int idConfiguracion;
						// Empty or non-numeric id text leaves idConfiguracion at 0, so the count
						// then looks for scales with profile 0.
						int.TryParse(txtIdConfiguracion.Text, out idConfiguracion);
						int numFilas;
						// The count goes through Convert.ToString and TryParse, so a null or
						// DBNull result becomes an empty string. numFilas then stays 0 and the
						// delete goes ahead without confirmation.
						int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection
							,"SELECT COUNT(*) FROM dat_balanza WHERE IdConfiguracion=" +
							idConfiguracion)),out numFilas);
						// The user is asked only when at least one dat_balanza row references this
						// profile. With none, the method keeps returning true and the delete
						// proceeds.
						if (numFilas > 0)
						{
							datodevuelto=false;
							// The confirmation form gets the row currently shown, and its answer
							// becomes the method's result, so a refusal cancels the delete.
							datodevuelto = FrmConfirmacionBorrado.Borrar(tablaPantalla, 
								dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]);
						}
						break;
				}
				// The range checks run only for these three operations. Both run even when the
				// first fails, so every offending box gets marked.
				if (Operacion == "Alta" || Operacion == "Copiar" || Operacion == "Modificacion")
				{
					// Only an upper bound applies here: 10 passes, 11 fails, and empty text is
					// skipped. Text that is not an integer is marked as an error as well.
					int claseCarga;
					if (!string.IsNullOrEmpty(txtClaseCargaScan.Text) && (!int.TryParse(txtClaseCargaScan.Text, out claseCarga) || claseCarga > 10))
					{
						strMensajeAviso = AccesoMensajes.ObtenerTraduccion("elCampo") + " '" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ClaseCargaScan") + "' " 
							+""+ AccesoMensajes.ObtenerTraduccion("noPuedeSerMayorDe")+" 10";
						
						error.SetError(txtClaseCargaScan, strMensajeAviso);
						txtClaseCargaScan.Focus();
						datodevuelto = false;
					}
					// The interval must lie between 1 and 60 inclusive: 1 and 60 pass, while 0 and
					// 61 fail.
					int intervalo;
					if(!string.IsNullOrEmpty(txtIntervaloTiempo.Text) && (!int.TryParse(txtIntervaloTiempo.Text, out intervalo) || intervalo<1 || 
						intervalo>60))
					{
						strMensajeAviso = AccesoMensajes.ObtenerTraduccion("elCampo") + " '" + 
							AccesoMensajes.ObtenerTraduccion("IntervaloDeTiempo") + "' " + 
							AccesoMensajes.ObtenerTraduccion("estarEntre") + " 1 " + 
							AccesoMensajes.ObtenerTraduccion("_y") + " 60";
						
						error.SetError(txtIntervaloTiempo, strMensajeAviso);
						txtIntervaloTiempo.Focus();
						datodevuelto = false;
					}
				}
				// strMensajeAviso keeps only the last failed message. When both fields fail, the
				// box shows the interval message, both fields keep their own error mark, and focus
				// ends on the interval box.
				if(!string.IsNullOrEmpty(strMensajeAviso))
				{
					CustomMessageBox.Show(strMensajeAviso, 
						AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}				
			}
			catch(AbrirConexionException ex)
			{
				// Only connection-opening failures are caught here, and they are passed on to the
				// caller.
				throw ex;
			}
			return datodevuelto;
		}
		#endregion
	
		#region CalcularDatos
		/// <summary>
		/// calcula algún dato especial en alta, copia o modificación.
		/// </summary>
		public override void CalcularDatos() 
		{
			try
			{
				// Add and copy fill the same three identity boxes from sIdConfiguracion,
				// sIdBalanza and sNombreConfiguracion, so those fields must hold the values to
				// show before this runs. An edit keeps the values loaded from the row.
				if(OperacionPantalla=="Alta")
				{
					txtIdConfiguracion.Text = sIdConfiguracion;
					txtIdBalanza.Text=sIdBalanza;
					txtNombreConfiguracion.Text = sNombreConfiguracion;
				}
				else if(OperacionPantalla == "Copiar")
				{
					txtIdConfiguracion.Text = sIdConfiguracion;
					txtIdBalanza.Text = sIdBalanza;
					txtNombreConfiguracion.Text = sNombreConfiguracion;
				}
				// Hiding the Code25 and checksum controls leaves their bindings in place, so those
				// columns stay bound to the row.
				if(!FuncionesGenerales.PC_Chino)
				{
					lblCode25.Visible = false;
					lblChecksum.Visible = false;
					txtCODE25.Visible = false;
					cboCheksum.Visible = false;
				}
				// The starting size is saved so the tab control can be restored once every page
				// has been visited.
				Size tamanoInicial = new Size(tabConfiguracion.Size.Width, tabConfiguracion.Size.Height);
				//Cambiamos los tamaños del control tabConfiguracion para que se calcule todo perfectamente, si no se hace esto el ultimo Tab se verá muy mal q.q
				tabConfiguracion.Size = new Size(0, 0);
				tabConfiguracion.SelectedTab = tab8_Datos;
                tabConfiguracion.SelectedTab = tab7_Varios;
                tabConfiguracion.SelectedTab = tab6_EAN;
                tabConfiguracion.SelectedTab = tab5_Impresion;
                tabConfiguracion.SelectedTab = tab4_Etiqueta;
                tabConfiguracion.SelectedTab = tab3_Ticket;
                tabConfiguracion.SelectedTab = tab2_Teclado;
                tabConfiguracion.SelectedTab = tab9_Checkweigher;
                tabConfiguracion.SelectedTab = tab10_ParamImpresion;
                // tab1_PC is selected last, so the form opens on that page.
                tabConfiguracion.SelectedTab = tab1_PC;
                // Restoring the saved size after the visits lets the tab control lay its pages out
                // again at full size.
                tabConfiguracion.Size = tamanoInicial;
            }
			catch(AbrirConexionException ex)
			{
				throw ex;
			}
		}
		#endregion
	}
}
