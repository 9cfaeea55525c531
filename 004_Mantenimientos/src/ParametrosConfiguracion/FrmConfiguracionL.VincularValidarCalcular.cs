/*
 * Binds one scale-configuration row from the inherited dataset to the screen, checks it before
 * saving or deleting, and prepares the screen for display. VincularDatos puts a single
 * BindingSource over dsPantalla's tablaPantalla table, gives most columns a default for new rows,
 * and ties every control to its column, adding conversion handlers to the numeric text boxes.
 * ValidarDatos receives the operation name and returns whether it may go ahead: inserts, copies
 * and edits cap ClaseDefecto at 10, and "Baja" counts the dat_balanza rows that use the
 * configuration before asking for confirmation. CalcularDatos fills the identity fields for new or
 * copied records, hides the Code25 controls unless FuncionesGenerales.PC_Chino is set, and visits
 * every tab page once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using SolmeZo;

namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionL : frmHijoDetalle
    {       
        #region VincularDatos  
        /// <summary>
        /// Meant to run once per screen setup, because DataBindings.Add throws if the same control
        /// property is bound a second time. The defaults must also be set before rows are added,
        /// because DataColumn.DefaultValue only fills rows created after it is assigned; rows
        /// already loaded keep their stored values.
        /// </summary>
        public override void VincularDatos()
        {
            // Every binding below shares this one BindingSource, so moving its Position moves all
            // the controls to the same row together.
            bmb = new BindingSource();
            bmb.DataSource = dsPantalla;
            bmb.DataMember = tablaPantalla;

            txtIdConfiguracion.DataBindings.Add("Text", bmb, "IdConfiguracion");
            txtIdBalanza.DataBindings.Add("Text", bmb, "IdModeloBalanza");
            txtNombreConfiguracion.DataBindings.Add("Text", bmb, "NombreConfiguracion");
            // Each default string must convert to the column's data type when it is assigned, or
            // the assignment throws before the binding on the next line is added.
            dsPantalla.Tables[tablaPantalla].Columns["MovimientoDia"].DefaultValue = "0";
            // SelectedValue bindings write the chosen item's value from the combo's list into the
            // column and select the matching item when a row is shown, so the stored code is
            // whatever that list holds.
            cboMovDia.DataBindings.Add("SelectedValue", bmb, "MovimientoDia");
            dsPantalla.Tables[tablaPantalla].Columns["FinDia"].DefaultValue = "0";
            cboFinDia.DataBindings.Add("SelectedValue", bmb, "FinDia");
            dsPantalla.Tables[tablaPantalla].Columns["MarcarMensajeEtiqueta"].DefaultValue = "0";
            cboMarcarMsgEtiqueta.DataBindings.Add("SelectedValue", bmb, "MarcarMensajeEtiqueta");
            // RegistroCompletoVentas is the one combo column in this run whose new-row default is
            // "2" rather than "0".
            dsPantalla.Tables[tablaPantalla].Columns["RegistroCompletoVentas"].DefaultValue = "2";
            cboRegTicketPC.DataBindings.Add("SelectedValue", bmb, "RegistroCompletoVentas");
            dsPantalla.Tables[tablaPantalla].Columns["InformeComunicaciones"].DefaultValue = "0";
            cboInformeComPC.DataBindings.Add("SelectedValue", bmb, "InformeComunicaciones");
            dsPantalla.Tables[tablaPantalla].Columns["DevolucionPeso"].DefaultValue = "0";
            cboDevolucionPeso.DataBindings.Add("SelectedValue", bmb, "DevolucionPeso");
            dsPantalla.Tables[tablaPantalla].Columns["FijarPrecio"].DefaultValue = "0";
            cboFijarPrecio.DataBindings.Add("SelectedValue", bmb, "FijarPrecio");
            dsPantalla.Tables[tablaPantalla].Columns["PrecioLibre"].DefaultValue = "0";
            cboPermitirPrecioLibre.DataBindings.Add("SelectedValue", bmb, "PrecioLibre");
            dsPantalla.Tables[tablaPantalla].Columns["PrecioDirecto"].DefaultValue = "0";
            cboPrecioDirecto.DataBindings.Add("SelectedValue", bmb, "PrecioDirecto");
            dsPantalla.Tables[tablaPantalla].Columns["Multiplicacion"].DefaultValue = "0";
            cboMultiplicacion.DataBindings.Add("SelectedValue", bmb, "Multiplicacion");
            dsPantalla.Tables[tablaPantalla].Columns["Suma"].DefaultValue = "0";
            cboSuma.DataBindings.Add("SelectedValue", bmb, "Suma");
            dsPantalla.Tables[tablaPantalla].Columns["Resta"].DefaultValue = "0";
            cboResta.DataBindings.Add("SelectedValue", bmb, "Resta");
            dsPantalla.Tables[tablaPantalla].Columns["Subtotal"].DefaultValue = "0";
            cboOperacionSubtotal.DataBindings.Add("SelectedValue", bmb, "Subtotal");
            dsPantalla.Tables[tablaPantalla].Columns["CalculoCambio"].DefaultValue = "0";
            cboCalculoCambio.DataBindings.Add("SelectedValue", bmb, "CalculoCambio");
            dsPantalla.Tables[tablaPantalla].Columns["NumeroCliente"].DefaultValue = "0";
            cboNumeroCliente.DataBindings.Add("SelectedValue", bmb, "NumeroCliente");
            dsPantalla.Tables[tablaPantalla].Columns["CodigoEnTicket"].DefaultValue = "0";
            cboCodigoTicket.DataBindings.Add("SelectedValue", bmb, "CodigoEnTicket");
            dsPantalla.Tables[tablaPantalla].Columns["TaraEnTicket"].DefaultValue = "0";
            cboTaraTicket.DataBindings.Add("SelectedValue", bmb, "TaraEnTicket");
            dsPantalla.Tables[tablaPantalla].Columns["DescuentoEnTicket"].DefaultValue = "0";
            cboDescuentoEnTotal.DataBindings.Add("SelectedValue", bmb, "DescuentoEnTicket");
            dsPantalla.Tables[tablaPantalla].Columns["DescuentoEnLinea"].DefaultValue = "0";
            cboDescuentoLinea.DataBindings.Add("SelectedValue", bmb, "DescuentoEnLinea");
            dsPantalla.Tables[tablaPantalla].Columns["IVAEnTicket"].DefaultValue = "0";
            cboIVATicket.DataBindings.Add("SelectedValue", bmb, "IVAEnTicket");
            dsPantalla.Tables[tablaPantalla].Columns["ConfiguracionTicket"].DefaultValue = "0";
            cboTipoTicketEtiqueta.DataBindings.Add("SelectedValue", bmb, "ConfiguracionTicket");
            dsPantalla.Tables[tablaPantalla].Columns["LineasAnuladas"].DefaultValue = "0";
            cboLineasAnuladas.DataBindings.Add("SelectedValue", bmb, "LineasAnuladas");
            dsPantalla.Tables[tablaPantalla].Columns["RedondeoTicket"].DefaultValue = "0";
            cboRedondeoTicket.DataBindings.Add("SelectedValue", bmb, "RedondeoTicket");
            dsPantalla.Tables[tablaPantalla].Columns["UnArticulo"].DefaultValue = "0";
            cboUnArticulo.DataBindings.Add("SelectedValue", bmb, "UnArticulo");
            dsPantalla.Tables[tablaPantalla].Columns["PapelAdhesivo"].DefaultValue = "0";
            cboPapelAdhesivo.DataBindings.Add("SelectedValue", bmb, "PapelAdhesivo");
            dsPantalla.Tables[tablaPantalla].Columns["PesajeAutomatico"].DefaultValue = "0";
            cboPesajeAutomatico.DataBindings.Add("SelectedValue", bmb, "PesajeAutomatico");
            dsPantalla.Tables[tablaPantalla].Columns["EtiquetaPorPesada"].DefaultValue = "0";
            cboEtiquetaPorPesada.DataBindings.Add("SelectedValue", bmb, "EtiquetaPorPesada");
            dsPantalla.Tables[tablaPantalla].Columns["CentradoTextos"].DefaultValue = "0";
            cboCentrarTextos.DataBindings.Add("SelectedValue", bmb, "CentradoTextos");
            dsPantalla.Tables[tablaPantalla].Columns["AcumularEnEtiqueta"].DefaultValue = "0";
            cboAcumularEtiquetaje.DataBindings.Add("SelectedValue", bmb, "AcumularEnEtiqueta");
            dsPantalla.Tables[tablaPantalla].Columns["ImprimirTextoG"].DefaultValue = "0";
            cboTextoGeneral.DataBindings.Add("SelectedValue", bmb, "ImprimirTextoG");
            dsPantalla.Tables[tablaPantalla].Columns["TalonCaja"].DefaultValue = "0";
            cboTalonCaja.DataBindings.Add("SelectedValue", bmb, "TalonCaja");
            dsPantalla.Tables[tablaPantalla].Columns["TalonCaja2"].DefaultValue = "0";
            // Parse fires only when the control's text is written back to the row, so ParseEnteros
            // sees the user's input before it reaches TalonCaja2; showing the stored value does
            // not go through it.
            txtTalonCaja2.DataBindings.Add("Text", bmb, "TalonCaja2").Parse += new ConvertEventHandler(ParseEnteros);
            dsPantalla.Tables[tablaPantalla].Columns["CopiaTicket"].DefaultValue = "0";
            cboCopiaTicket.DataBindings.Add("SelectedValue", bmb, "CopiaTicket");
            dsPantalla.Tables[tablaPantalla].Columns["Reapertura"].DefaultValue = "0";
            cboReaperturaTicket.DataBindings.Add("SelectedValue", bmb, "Reapertura");
            dsPantalla.Tables[tablaPantalla].Columns["DosModosPago"].DefaultValue = "0";
            cboDosModosPago.DataBindings.Add("SelectedValue", bmb, "DosModosPago");
            dsPantalla.Tables[tablaPantalla].Columns["CodigoBarrasSeccion"].DefaultValue = "0";
            cboCodBarrasSeccTalon.DataBindings.Add("SelectedValue", bmb, "CodigoBarrasSeccion");
            dsPantalla.Tables[tablaPantalla].Columns["CodigoBarrasTicket"].DefaultValue = "0";
            cboCodBarras.DataBindings.Add("SelectedValue", bmb, "CodigoBarrasTicket");
            dsPantalla.Tables[tablaPantalla].Columns["LineaInterpretacionEAN"].DefaultValue = "0";
            cboLineaInterpretacion.DataBindings.Add("SelectedValue", bmb, "LineaInterpretacionEAN");
            dsPantalla.Tables[tablaPantalla].Columns["FormatoEAN13Ticket"].DefaultValue = "0";
            cboFtoEAN13Ticket.DataBindings.Add("SelectedValue", bmb, "FormatoEAN13Ticket");
            // EAN13Ticket, EAN13Etiqueta, Code25 and Code25Checksum get no default here, so a new
            // row leaves them at the column's own default.
            txtEAN80.DataBindings.Add("Text", bmb, "EAN13Ticket");
            txtEAN81.DataBindings.Add("Text", bmb, "EAN13Etiqueta");
            txtCODE25.DataBindings.Add("Text", bmb, "Code25");
            // cboCheksum and txtCODE25 stay bound even when CalcularDatos hides them, so their
            // values still load and save with the row.
            cboCheksum.DataBindings.Add("SelectedValue", bmb, "Code25Checksum");
            dsPantalla.Tables[tablaPantalla].Columns["UnidadesX1000"].DefaultValue = "0";
            cboUnidadesx1000.DataBindings.Add("SelectedValue", bmb, "UnidadesX1000");
            dsPantalla.Tables[tablaPantalla].Columns["CifrasCodigo"].DefaultValue = "0";
            txtCifrasCodigo.DataBindings.Add("Text", bmb, "CifrasCodigo").Parse += new ConvertEventHandler(ParseEnteros);
            dsPantalla.Tables[tablaPantalla].Columns["Caducidad"].DefaultValue = "0";
            cboCaducidad.DataBindings.Add("SelectedValue", bmb, "Caducidad");
            dsPantalla.Tables[tablaPantalla].Columns["Publicidad"].DefaultValue = "0";
            cboPublicidad.DataBindings.Add("SelectedValue", bmb, "Publicidad");
            dsPantalla.Tables[tablaPantalla].Columns["ControlCajon"].DefaultValue = "0";
            cboControlCajon.DataBindings.Add("SelectedValue", bmb, "ControlCajon");
            dsPantalla.Tables[tablaPantalla].Columns["PrecioPorcentaje"].DefaultValue = "0";
            cboIncrementoPrecio.DataBindings.Add("SelectedValue", bmb, "PrecioPorcentaje");
            dsPantalla.Tables[tablaPantalla].Columns["ModoAutomatico"].DefaultValue = "0";
            cboModoAuto.DataBindings.Add("SelectedValue", bmb, "ModoAutomatico");
            dsPantalla.Tables[tablaPantalla].Columns["TemporizacionCodigo"].DefaultValue = "0";
            cboTempCodigoArticulo.DataBindings.Add("SelectedValue", bmb, "TemporizacionCodigo");
            dsPantalla.Tables[tablaPantalla].Columns["TrazabilidadGenerica"].DefaultValue = "0";
            txtTrazabilidadGenerica.DataBindings.Add("Text", bmb, "TrazabilidadGenerica").Parse += new ConvertEventHandler(ParseEnteros);
            // The default of 1 lies inside the limit of 10 that ValidarDatos enforces, so a new
            // record passes that check untouched.
            dsPantalla.Tables[tablaPantalla].Columns["ClaseDefecto"].DefaultValue = "1";
            txtClaseDefecto.DataBindings.Add("Text", bmb, "ClaseDefecto").Parse += new ConvertEventHandler(ParseEnteros);
            dsPantalla.Tables[tablaPantalla].Columns["Grupo"].DefaultValue = "50";
            // Grupo starts at 50 and its edits go through ParseEnterosTamanio2 rather than
            // ParseEnteros.
            txtGrupo.DataBindings.Add("Text", bmb, "Grupo").Parse += new ConvertEventHandler(ParseEnterosTamanio2);
            dsPantalla.Tables[tablaPantalla].Columns["LimiteMayoristas"].DefaultValue = 0.0;
            // The price columns take a numeric 0.0 default instead of a string, and ParsePrecio is
            // attached to Format, which runs when the row value is displayed, not when typed text
            // is saved.
            txeLimiteMayoristas.DataBindings.Add("Text", bmb, "LimiteMayoristas").Format += new ConvertEventHandler(ParsePrecio);            
            // IdPuntosFidelidad and NombreSello get no default, so new rows leave them at the
            // column's own default.
            txtIdPuntosFidelidad.DataBindings.Add("Text", bmb, "IdPuntosFidelidad");
            dsPantalla.Tables[tablaPantalla].Columns["PrecioSello"].DefaultValue = 0.0;
            txtPrecioSello.DataBindings.Add("Text", bmb, "PrecioSello").Format += new ConvertEventHandler(ParsePrecio);
            dsPantalla.Tables[tablaPantalla].Columns["PrecioReferencia"].DefaultValue = 0.0;
            txtPrecioReferencia.DataBindings.Add("Text", bmb, "PrecioReferencia").Format += new ConvertEventHandler(ParsePrecio);
            txtNombreSello.DataBindings.Add("Text", bmb, "NombreSello");
            dsPantalla.Tables[tablaPantalla].Columns["CodigoSello"].DefaultValue = "0";
            txtCodigoSello.DataBindings.Add("Text", bmb, "CodigoSello").Parse += new ConvertEventHandler(ParseEnteros);
            dsPantalla.Tables[tablaPantalla].Columns["PuntosBonoRegalo"].DefaultValue = "0";
            txtPuntosBonoRegalo.DataBindings.Add("Text", bmb, "PuntosBonoRegalo").Parse += new ConvertEventHandler(ParseEnteros);
            dsPantalla.Tables[tablaPantalla].Columns["DiasSinActividad"].DefaultValue = "0";
            txtDiasSinActividad.DataBindings.Add("Text", bmb, "DiasSinActividad").Parse += new ConvertEventHandler(ParseEnteros);
        }

        /// <summary>
        /// Starts from true and only a failed rule turns it false; an operation name other than the
        /// four handled cases returns true without any check.
        /// </summary>
        public override bool ValidarDatos(string Operacion)
        {
            Boolean bResult = true;

            try
            {
                String Cadena_Error = String.Empty;
                // Clears the error icon first so a value corrected since the last attempt does not
                // keep its old marker.
                error.SetError(txtClaseDefecto, String.Empty);
                switch (Operacion)
                {
                    case "Alta":
                    case "Copiar":
                    case "Modificacion":
                        // An empty box skips the check. For example "12" gives 12 > 10 and fails,
                        // while "10" passes. Text that is not a number makes Convert.ToInt32 throw
                        // a FormatException, which the catch below does not handle, so it reaches
                        // the caller.
                        if (!String.IsNullOrEmpty(txtClaseDefecto.Text) && Convert.ToInt32(txtClaseDefecto.Text) > 10)
                        {
                            // The message is assembled from translated fragments plus the literal
                            // 10, which has to match the limit in the condition above.
                            Cadena_Error = AccesoMensajes.ObtenerTraduccion("elCampo") + " '" + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ClaseDefecto") + "' " + AccesoMensajes.ObtenerTraduccion("noPuedeSerMayorDe") + " 10";
                            error.SetError(txtClaseDefecto, Cadena_Error);
                            // Focus moves to the offending box so the user lands on the field
                            // named in the message.
                            txtClaseDefecto.Focus();
                            bResult = false;
                        }
                        break;

                    case "Baja":
                        // TablasDependientes is cleared before the dependency check.
                        TablasDependientes = String.Empty;
                        Int32 contador = 0;
                        Int32 idConfiguracion;

                        // When the id text does not parse, contador stays 0, no query runs and the
                        // delete is allowed. Only the parsed integer goes into the SQL text. The
                        // scalar count is turned into a string and parsed back, so a null result
                        // also leaves contador at 0.
                        if (Int32.TryParse(txtIdConfiguracion.Text, out idConfiguracion))
                            Int32.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "SELECT COUNT(*) FROM dat_balanza WHERE IdConfiguracion=" + idConfiguracion)), out contador);
                        // With no scale using the configuration the result stays true and the
                        // delete goes ahead without a prompt. With, say, 3 scales it proceeds only
                        // if FrmConfirmacionBorrado.Borrar returns true for the row at
                        // filaActualPantalla.
                        if (contador > 0)
                        {
                            bResult = false;
                            bResult = FrmConfirmacionBorrado.Borrar(tablaPantalla, dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]);
                        }
                        break;
                }
                // Only the ClaseDefecto rule fills Cadena_Error, so the "Baja" path never shows
                // this box.
                if (Cadena_Error != "")
                {
                    CustomMessageBox.Show(Cadena_Error, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (AbrirConexionException EAbrirConexion)
            { throw EAbrirConexion; }
            
            // The result decides whether the caller carries out the operation.
            return bResult;
        }

        /// <summary>
        /// The Alta and Copiar branches set the same three fields from sIdConfiguracion, sIdBalanza
        /// and sNombreConfiguracion. Other operations leave them as the bound row holds them.
        /// </summary>
        public override void CalcularDatos()
        {
            try
            {
                if (OperacionPantalla == "Alta")
                {
                    txtIdConfiguracion.Text = sIdConfiguracion;
                    txtIdBalanza.Text = sIdBalanza;
                    txtNombreConfiguracion.Text = sNombreConfiguracion;
                }
                else if (OperacionPantalla == "Copiar")
                {
                    txtIdConfiguracion.Text = sIdConfiguracion;
                    txtIdBalanza.Text = sIdBalanza;
                    txtNombreConfiguracion.Text = sNombreConfiguracion;                    
                }

                // Hiding the Code25 controls changes only what is visible; their bindings are
                // untouched.
                if (!FuncionesGenerales.PC_Chino)
                {
                    lblCode25.Visible = false;
                    lblChecksum.Visible = false;
                    txtCODE25.Visible = false;
                    cboCheksum.Visible = false;
                }

                // The current size is saved so it can be restored after the pages are visited.
                Size tamanio = this.tabConfParametros.Size;

                // Each page is selected once, last to first, which has Windows Forms create its
                // child controls and apply their bindings before the user opens that page.
                // Shrinking the tab control to zero first keeps this cycling from being painted on
                // screen.
                this.tabConfParametros.Size = new System.Drawing.Size(0, 0);
                tabConfParametros.SelectedTab = tab8_Datos;
                tabConfParametros.SelectedTab = tab7_Varios;
                tabConfParametros.SelectedTab = tab6_EAN;
                tabConfParametros.SelectedTab = tab5_Impresion;
                tabConfParametros.SelectedTab = tab4_Etiqueta;
                tabConfParametros.SelectedTab = tab3_Ticket;
                tabConfParametros.SelectedTab = tab2_Teclado;
                // The last selection, tab1_PC, is the page shown when the screen opens.
                tabConfParametros.SelectedTab = tab1_PC;
                // Restoring the saved size makes the tab control visible again at its designed
                // dimensions.
                this.tabConfParametros.Size = tamanio;
            }
            catch (AbrirConexionException EAbrirConexion)
            { throw EAbrirConexion; }
        }


        #endregion
    }
}
