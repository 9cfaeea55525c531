/*
 * Prepares the detail form for a scale configuration by overriding hooks from
 * SolmeZo.frmHijoDetalle. CalcularDatos copies the configuration, scale and name values into
 * their text boxes when OperacionPantalla is "Alta" or "Copiar". It then hides the CODE25 and
 * checksum controls unless FuncionesGenerales.PC_Chino is set, cycles every tab page so its
 * controls get laid out, and enables or disables the stock warning fields from two combos.
 * InicializarVariables acts only when copying and gives each combo with no selected value a fixed
 * default. QuitarEventos and AnadirEventos detach and attach the same two handlers as a pair, and
 * all methods share only the form's controls and the OperacionPantalla, sIdConfiguracion,
 * sIdBalanza and sNombreConfiguracion values, which this class reads but never sets.
 */
namespace Mantenimientos.ParametrosConfiguracion
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using GarbeLor;
    using SolmeZo;

    public partial class FrmConfiguracionParametrosD900 : SolmeZo.frmHijoDetalle
    {

        /// <summary>
        /// Runs in a fixed order: identifiers, then visibility, then tab layout, then stock fields.
        /// The stock step reads combo indexes, so the combos must already hold their loaded values
        /// when it runs. Modes other than "Alta" and "Copiar" leave the three text boxes untouched.
        /// </summary>
        public override void CalcularDatos()
        {
            // Only AbrirConexionException is caught, and it is thrown on again; every other
            // exception leaves the method directly, so nothing raised in this body is swallowed.
            try
            {
                // The string comparison is exact and case-sensitive, so a mode of "alta" or "Alta
                // " would skip this copy.
                if (OperacionPantalla == "Alta")
                {
                    this.txtIdConfiguracion.Text = sIdConfiguracion;
                    this.txtIdBalanza.Text = sIdBalanza;
                    this.txtNombreConfiguracion.Text = sNombreConfiguracion;
                }

                // In copy mode the other values of the source configuration stay in the controls;
                // only these three boxes are replaced, and InicializarVariables fills any combo
                // still empty in this mode.
                if (OperacionPantalla == "Copiar")
                {
                    this.txtIdConfiguracion.Text = sIdConfiguracion;
                    this.txtIdBalanza.Text = sIdBalanza;

                    this.txtNombreConfiguracion.Text = sNombreConfiguracion;
                }

                // This block only ever hides. Nothing here sets these four controls visible, so
                // when PC_Chino is true they keep whatever visibility they already had.
                if (!FuncionesGenerales.PC_Chino)
                {
                    this.lblCode25.Visible = false;
                    this.lblChecksum.Visible = false;
                    this.txtCODE25.Visible = false;
                    this.cboCheksum.Visible = false;
                }


                // PARA QUE LOS CONTROLES TENGAN EL TAMAÑO ADECUADO SE: 
                // 1.- GUARDA EL TAMAÑO ACTUAL DEL CONTROL DE PESTAÑAS Y SE REDUCE A CERO.
                // 2.- RECORREN TODAS LAS FICHAS, DE LA ÚLTIMA A LA PRIMERA, PARA QUE LOS COMPONENTES RECOJAN EL TAMAÑO CORRECTO.
                // 3.- SE REGRESA A LA PRIMERA PESTAÑA Y SE RESTAURA EL TAMAÑO GUARDADO.

                System.Drawing.Size TamaSizeSub = new System.Drawing.Size(tabConfiguracion.Size.Width, tabConfiguracion.Size.Height);
                // TamaSizeSub is a separate copy taken before the shrink, so restoring it later
                // gives back the exact dimensions, for example 800 by 600 stays 800 by 600,
                // whatever the pages did while the control was at zero.
                tabConfiguracion.Size = new Size(0, 0);

                // The outer Ajustes page is selected first so that its nested tabAjustes is the
                // one showing while its own subpages are selected in turn.
                this.tabConfiguracion.SelectedTab = this.tab4_Ajustes;

                // Subpages go from last to first, including both tab4_4_ModosTrabajo2 and
                // tab4_4_ModosTrabajo, so that ending on tab4_1_PC leaves the first subpage
                // current when the user opens this page.
                this.tabAjustes.SelectedTab = this.tab4_5_ImpresionCodigoQR;
                this.tabAjustes.SelectedTab = this.tab4_4_ModosTrabajo2;
                this.tabAjustes.SelectedTab = this.tab4_4_ModosTrabajo;
                this.tabAjustes.SelectedTab = this.tab4_3_Escaner;
                this.tabAjustes.SelectedTab = this.tab4_2_Teclado;
                this.tabAjustes.SelectedTab = this.tab4_1_PC;

                // Same pattern for the ticket pages: outer page first, then the inner pages from
                // last to first, ending on tab3_1_FormatosTicket.
                this.tabConfiguracion.SelectedTab = this.tab3_Ticket;

                this.tabTicket.SelectedTab = this.tab3_2_ImpresionTicket;
                this.tabTicket.SelectedTab = this.tab3_1_FormatosTicket;

                // tab2_4_AjustesEtiquetadora and tab2_3_AjustesEtiquetadora are separate pages
                // with similar names, and both are visited before returning to the first label
                // subpage.
                this.tabConfiguracion.SelectedTab = this.tab2_Etiqueta;

                this.tabEtiqueta.SelectedTab = this.tab2_4_AjustesEtiquetadora;
                this.tabEtiqueta.SelectedTab = this.tab2_3_AjustesEtiquetadora;
                this.tabEtiqueta.SelectedTab = this.tab2_2_AjustesImpresion;
                this.tabEtiqueta.SelectedTab = this.tab2_1_FormatosEtiqueta;

                // Selecting the advertising page last makes it the page shown when the form opens;
                // no inner tab control is cycled for it here.
                this.tabConfiguracion.SelectedTab = this.tab1_Publicidad;

                // Restoring the size must come after every selection above; left at zero width and
                // height the whole tab control would take no space on the form.
                tabConfiguracion.Size = TamaSizeSub;

                //SI EL CONTROL STOCK ESTA EN NINGUNO DESHABILITAMOS LAS SECCIONES DE AVISO STOCK
                if (this.cboControlStock.SelectedIndex == 0)
                {
                    // SelectedIndex 0 means the first list item, whatever its value. With nothing
                    // selected the index is -1, which falls to the else branch and enables the
                    // warning combo.
                    this.lblAvisoStock.Enabled = false;
                    this.cboAvisoStock.Enabled = false;
                    this.lblUmbralAvisoStockPesados.Enabled = false;
                    this.txtUmbralAvisoStockPesados.Enabled = false;
                    this.lblUmbralAvisoStockUnitarios.Enabled = false;
                    this.txtUmbralAvisoStockUnitarios.Enabled = false;
                }
                else
                {
                    // Enabling the warning combo does not decide the thresholds; they follow
                    // cboAvisoStock's own index just below. Together the two combos give three
                    // states: all off, warning combo on with thresholds off, or all on.
                    this.lblAvisoStock.Enabled = true;
                    this.cboAvisoStock.Enabled = true;

                    // As with stock control, index 0 turns the thresholds off, and any other
                    // index, including -1 for no selection, turns both threshold boxes and their
                    // labels on.
                    if (this.cboAvisoStock.SelectedIndex == 0)
                    {
                        this.lblUmbralAvisoStockPesados.Enabled = false;
                        this.txtUmbralAvisoStockPesados.Enabled = false;
                        this.lblUmbralAvisoStockUnitarios.Enabled = false;
                        this.txtUmbralAvisoStockUnitarios.Enabled = false;
                    }
                    else
                    {
                        // The weighed and unit thresholds are always switched together, so no
                        // state lets only one of them be edited.
                        this.lblUmbralAvisoStockPesados.Enabled = true;
                        this.txtUmbralAvisoStockPesados.Enabled = true;
                        this.lblUmbralAvisoStockUnitarios.Enabled = true;
                        this.txtUmbralAvisoStockUnitarios.Enabled = true;
                    }
                }



            }
            catch (AbrirConexionException Error)
            {
                throw (Error);
            }
        }

        /// <summary>
        /// Does nothing unless OperacionPantalla is exactly "Copiar". It touches only combos whose
        /// SelectedValue is null, so values carried over from the source configuration are kept,
        /// and no default depends on another combo, so the order of the checks below does not
        /// change the result.
        /// </summary>
        public override void InicializarVariables()
        {
            // Inicializar los combos sin valor al copiar, para que se guarden los nuevos valores de configuracion.

            if (OperacionPantalla == "Copiar")
            {

                // Most combos default to 0. The exceptions are cboImagenPublicidadArticulos and
                // cboNombreArticuloImpresion (3), both barcode combos (1), cboNumeroCliente and
                // cboRegTicketPC (2), cboTipoTicketEtiqueta (6), cboCifrasReferencia and
                // cboTamanoImpresionQR (4), cboMascaraQR (5), and cboAlineacionQRTicket,
                // cboIncluirInfoECI and cboIncluirEnter (1).
                if (cboPublicidad.SelectedValue == null)
                {
                    cboPublicidad.SelectedValue = 0;
                }
                if (cboDisplayPublicidad.SelectedValue == null)
                {
                    cboDisplayPublicidad.SelectedValue = 0;
                }
                if (cboImagenPLU.SelectedValue == null)
                {
                    cboImagenPLU.SelectedValue = 0;
                }
                if (cboImagenPublicidadArticulos.SelectedValue == null)
                {
                    cboImagenPublicidadArticulos.SelectedValue = 3; //Las de los ficheros unitaros
                }
                if (cboCentrarTextos.SelectedValue == null)
                {
                    cboCentrarTextos.SelectedValue = 0;
                }
                if (cboTextoGeneral.SelectedValue == null)
                {
                    cboTextoGeneral.SelectedValue = 0;
                }
                if (cboTalonCaja.SelectedValue == null)
                {
                    cboTalonCaja.SelectedValue = 0;
                }
                if (cboTalonCaja2.SelectedValue == null)
                {
                    cboTalonCaja2.SelectedValue = 0;
                }
                if (cboUnArticulo.SelectedValue == null)
                {
                    cboUnArticulo.SelectedValue = 0;
                }
                if (cboPapelAdhesivo.SelectedValue == null)
                {
                    cboPapelAdhesivo.SelectedValue = 0;
                }
                if (cboAcumularEtiquetaje.SelectedValue == null)
                {
                    cboAcumularEtiquetaje.SelectedValue = 0;
                }
                // A default only takes effect when the combo's list holds an item with that value,
                // so the 1 here needs a matching entry in the label barcode list.
                if (cboCodBarrasEtiqueta.SelectedValue == null)
                {
                    cboCodBarrasEtiqueta.SelectedValue = 1;
                }
                if (cboLineaInterpretacion.SelectedValue == null)
                {
                    cboLineaInterpretacion.SelectedValue = 0;
                }
                if (cboFtoEAN13Etiqueta.SelectedValue == null)
                {
                    cboFtoEAN13Etiqueta.SelectedValue = 0;
                }
                if (cboFtoEAN128.SelectedValue == null)
                {
                    cboFtoEAN128.SelectedValue = 0;
                }
                if (cboSegundaEtiqueta.SelectedValue == null)
                {
                    cboSegundaEtiqueta.SelectedValue = 0;
                }
                if (cboRetardoEtiqueta2.SelectedValue == null)
                {
                    cboRetardoEtiqueta2.SelectedValue = 0;
                }
                if (cboContadorYAviso.SelectedValue == null)
                {
                    cboContadorYAviso.SelectedValue = 0;
                }
                if (cboSalidaCajonAvisos.SelectedValue == null)
                {
                    cboSalidaCajonAvisos.SelectedValue = 0;
                }
                if (cboEtiquetaAutoextensible.SelectedValue == null)
                {
                    cboEtiquetaAutoextensible.SelectedValue = 0;
                }
                if (cboImprimirTextoDesbordado.SelectedValue == null)
                {
                    cboImprimirTextoDesbordado.SelectedValue = 0;
                }
                if (cboEstiloTablaNutricional.SelectedValue == null)
                {
                    cboEstiloTablaNutricional.SelectedValue = 0;
                }
                if (cboImprimirEAN5.SelectedValue == null)
                {
                    cboImprimirEAN5.SelectedValue = 0;
                }

                //TICKET
                if (cboFormatoTicket.SelectedValue == null)
                {
                    // The ticket group that starts here keeps the 0 default except for the
                    // barcode, customer number, ticket type and article name combos just below.
                    cboFormatoTicket.SelectedValue = 0;
                }
                if (cboLineasFinTicket.SelectedValue == null)
                {
                    cboLineasFinTicket.SelectedValue = 0;
                }
                if (cboTicketPorEtiquetadora.SelectedValue == null)
                {
                    cboTicketPorEtiquetadora.SelectedValue = 0;
                }
                if (cboCodBarrasTicket.SelectedValue == null)
                {
                    cboCodBarrasTicket.SelectedValue = 1;
                }
                if (cboCodBarrasSeccTalon.SelectedValue == null)
                {
                    cboCodBarrasSeccTalon.SelectedValue = 0;
                }
                if (cboFtoEAN13Ticket.SelectedValue == null)
                {
                    cboFtoEAN13Ticket.SelectedValue = 0;
                }
                if (cboCalculoCambio.SelectedValue == null)
                {
                    cboCalculoCambio.SelectedValue = 0;
                }
                if (cboNumeroCliente.SelectedValue == null)
                {
                    cboNumeroCliente.SelectedValue = 2;
                }
                if (cboIVATicket.SelectedValue == null)
                {
                    cboIVATicket.SelectedValue = 0;
                }
                if (cboTipoTicketEtiqueta.SelectedValue == null)
                {
                    cboTipoTicketEtiqueta.SelectedValue = 6;
                }
                if (cboDescuentoEnTotal.SelectedValue == null)
                {
                    cboDescuentoEnTotal.SelectedValue = 0;
                }
                if (cboDescuentoLinea.SelectedValue == null)
                {
                    cboDescuentoLinea.SelectedValue = 0;
                }
                if (cboLineasAnuladas.SelectedValue == null)
                {
                    cboLineasAnuladas.SelectedValue = 0;
                }
                if (cboRedondeoTicket.SelectedValue == null)
                {
                    cboRedondeoTicket.SelectedValue = 0;
                }
                if (cboCopiaTicket.SelectedValue == null)
                {
                    cboCopiaTicket.SelectedValue = 0;
                }
                if (cboReaperturaTicket.SelectedValue == null)
                {
                    cboReaperturaTicket.SelectedValue = 0;
                }
                if (cboDosModosPago.SelectedValue == null)
                {
                    cboDosModosPago.SelectedValue = 0;
                }
                if (cboCodigoTicket.SelectedValue == null)
                {
                    cboCodigoTicket.SelectedValue = 0;
                }
                if (cboTaraTicket.SelectedValue == null)
                {
                    cboTaraTicket.SelectedValue = 0;
                }

                if (cboNombreArticuloImpresion.SelectedValue == null)
                {
                    cboNombreArticuloImpresion.SelectedValue = 3;
                }

                //VARIOS

                if (cboImprimirTrazaTicket.SelectedValue == null)
                {
                    cboImprimirTrazaTicket.SelectedValue = 0;
                }

                if (cboMovDia.SelectedValue == null)
                {
                    cboMovDia.SelectedValue = 0;
                }
                if (cboFinDia.SelectedValue == null)
                {
                    cboFinDia.SelectedValue = 0;
                }
                if (cboMarcarMsgEtiqueta.SelectedValue == null)
                {
                    cboMarcarMsgEtiqueta.SelectedValue = 0;
                }
                if (cboRegTicketPC.SelectedValue == null)
                {
                    cboRegTicketPC.SelectedValue = 2;
                }
                if (cboInformeComPC.SelectedValue == null)
                {
                    cboInformeComPC.SelectedValue = 0;
                }
                if (cboRecibirParametrosImpresion.SelectedValue == null)
                {
                    cboRecibirParametrosImpresion.SelectedValue = 0;
                }

                if (cboDevolucionPeso.SelectedValue == null)
                {
                    cboDevolucionPeso.SelectedValue = 0;
                }
                if (cboFijarPrecio.SelectedValue == null)
                {
                    cboFijarPrecio.SelectedValue = 0;
                }
                if (cboPermitirPrecioLibre.SelectedValue == null)
                {
                    cboPermitirPrecioLibre.SelectedValue = 0;
                }
                if (cboPrecioDirecto.SelectedValue == null)
                {
                    cboPrecioDirecto.SelectedValue = 0;
                }
                if (cboMultiplicacion.SelectedValue == null)
                {
                    cboMultiplicacion.SelectedValue = 0;
                }
                if (cboResta.SelectedValue == null)
                {
                    cboResta.SelectedValue = 0;
                }
                if (cboSuma.SelectedValue == null)
                {
                    cboSuma.SelectedValue = 0;
                }
                if (cboModoVentaScanner.SelectedValue == null)
                {
                    cboModoVentaScanner.SelectedValue = 0;
                }
                if (cboLecturaEAN128.SelectedValue == null)
                {
                    cboLecturaEAN128.SelectedValue = 0;
                }
                if (cboLetrasSustitucionPre.SelectedValue == null)
                {
                    cboLetrasSustitucionPre.SelectedValue = 0;
                }
                // cboCheksum gets its default even on installations where CalcularDatos hides it,
                // so the combo holds a value whether or not the user can see it.
                if (cboCheksum.SelectedValue == null)
                {
                    cboCheksum.SelectedValue = 0;
                }
                if (cboTrazabilidadPDF417.SelectedValue == null)
                {
                    cboTrazabilidadPDF417.SelectedValue = 0;
                }

                if (cboModoTrabajo.SelectedValue == null)
                {
                    cboModoTrabajo.SelectedValue = 0;
                }
                if (cboPesajeAutomatico.SelectedValue == null)
                {
                    cboPesajeAutomatico.SelectedValue = 0;
                }
                if (cboEtiquetaPorPesada.SelectedValue == null)
                {
                    cboEtiquetaPorPesada.SelectedValue = 0;
                }
                if (cboUnidadesx1000.SelectedValue == null)
                {
                    cboUnidadesx1000.SelectedValue = 0;
                }
                if (cboCifrasCodigo.SelectedValue == null)
                {
                    cboCifrasCodigo.SelectedValue = 0;
                }
                if (cboTempCodigoArticulo.SelectedValue == null)
                {
                    cboTempCodigoArticulo.SelectedValue = 0;
                }
                if (cboCaducidad.SelectedValue == null)
                {
                    cboCaducidad.SelectedValue = 0;
                }
                if (cboControlCajon.SelectedValue == null)
                {
                    cboControlCajon.SelectedValue = 0;
                }
                if (cboIncrementoPrecio.SelectedValue == null)
                {
                    cboIncrementoPrecio.SelectedValue = 0;
                }
                if (cboMemoImporteCero.SelectedValue == null)
                {
                    cboMemoImporteCero.SelectedValue = 0;
                }
                if (cboMemoPesoCero.SelectedValue == null)
                {
                    cboMemoPesoCero.SelectedValue = 0;
                }
                if (cboModoAuto.SelectedValue == null)
                {
                    cboModoAuto.SelectedValue = 0;
                }
                if (cboCabeceraLineaListado.SelectedValue == null)
                {
                    cboCabeceraLineaListado.SelectedValue = 0;
                }
                if (cboDestacarTexto.SelectedValue == null)
                {
                    cboDestacarTexto.SelectedValue = 0;
                }
                if (cboEtiquetaConjuntoArticulos.SelectedValue == null)
                {
                    cboEtiquetaConjuntoArticulos.SelectedValue = 0;
                }
                // cboControlStock and cboAvisoStock drive the enabling in CalcularDatos. If the
                // item with value 0 is first in each list, these defaults leave every warning
                // field disabled when that method next runs.
                if (cboControlStock.SelectedValue == null)
                {
                    cboControlStock.SelectedValue = 0;
                }
                // Setting cboAvisoStock here raises its SelectedIndexChanged event when the index
                // changes, so cboAvisoStock_SelectedIndexChanged runs if AnadirEventos has
                // attached it and QuitarEventos has not removed it since.
                if (cboAvisoStock.SelectedValue == null)
                {
                    cboAvisoStock.SelectedValue = 0;
                }
                if (cboControlPesoLote.SelectedValue == null)
                {
                    cboControlPesoLote.SelectedValue = 0;
                }
                if (cboCifrasReferencia.SelectedValue == null)
                {
                    cboCifrasReferencia.SelectedValue = 4;
                }
                if (cboFormatoQREtiqueta.SelectedValue == null)
                {
                    cboFormatoQREtiqueta.SelectedValue = 0;
                }
                if (cboQRFtoFijoTicket.SelectedValue == null)
                {
                    cboQRFtoFijoTicket.SelectedValue = 0;
                }
                if (cboAlineacionQRTicket.SelectedValue == null)
                {
                    cboAlineacionQRTicket.SelectedValue = 1;
                }
                if (cboQRTodosEANsArticulos.SelectedValue == null)
                {
                    cboQRTodosEANsArticulos.SelectedValue = 0;
                }
                if (cboTamanoImpresionQR.SelectedValue == null)
                {
                    cboTamanoImpresionQR.SelectedValue = 4;
                }
                if (cboMascaraQR.SelectedValue == null)
                {
                    cboMascaraQR.SelectedValue = 5;
                }
                if (cboIncluirInfoECI.SelectedValue == null)
                {
                    cboIncluirInfoECI.SelectedValue = 1;
                }
                if (cboIncluirEnter.SelectedValue == null)
                {
                    cboIncluirEnter.SelectedValue = 1;
                }
            }
        }

        /// <summary>
        /// Removing with a newly built delegate works because delegate removal matches on target
        /// object and method, not on the delegate instance. Removing a handler that is not attached
        /// does nothing and raises no error.
        /// </summary>
        public override void QuitarEventos()
        {
            this.txtCODE25.TextChanged -= new System.EventHandler(this.txtCODE25_TextChanged);
            this.cboAvisoStock.SelectedIndexChanged -= new EventHandler(cboAvisoStock_SelectedIndexChanged);
        }

        /// <summary>
        /// Each call adds one more subscription per handler, so calls must be paired with
        /// QuitarEventos; calling this twice in a row makes each handler run twice per change.
        /// </summary>
        public override void AnadirEventos()
        {
            this.txtCODE25.TextChanged += new System.EventHandler(this.txtCODE25_TextChanged);
            this.cboAvisoStock.SelectedIndexChanged += new EventHandler(cboAvisoStock_SelectedIndexChanged);
        }

    }
}
