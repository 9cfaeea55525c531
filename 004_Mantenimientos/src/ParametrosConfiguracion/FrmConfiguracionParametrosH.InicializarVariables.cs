/*
 * Fills in default selections for the screen's configuration combo boxes when a parameter set is
 * being copied, and attaches or detaches the text-change handler of the txtCODE25 box. All three
 * methods override members of frmHijoDetalle, so that base form decides when they run.
 * InicializarVariables reads the OperacionPantalla state it shares with that base and does nothing
 * unless a copy is in progress. It only touches a combo box whose SelectedValue is still null, so
 * every value already carried over from the copied set survives. QuitarEventos and AnadirEventos
 * are meant to alternate, because each AnadirEventos call adds one more subscription.
 */
#region

using System.Windows.Forms;
using SolmeZo;

#endregion

namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionParametrosH : frmHijoDetalle
    {
        #region Public Methods

        /// <summary>
        /// Runs as a flat series of independent null checks, one per combo box, grouped in regions
        /// that follow the sections of the screen. No check reads any other control, so each block
        /// stands alone. A new combo box needs only its own null check and default in the matching
        /// region, and changing one default means editing just that assignment.
        /// </summary>
        public override void InicializarVariables()
        {
            // This is an ordinal, case-sensitive string comparison, so any other operation value,
            // including null, leaves every control as it is. For example, a value of "copiar" in
            // lower case would skip all the defaults below, and so would a new record.
            if (OperacionPantalla == "Copiar")
            {
                #region Combobox del apartado Grupo Configuraciones de Jornada

                // A null SelectedValue is the only case replaced. A control already showing 0 or
                // any other value from the copied set keeps it, so running this twice gives the
                // same result as running it once.
                if (cboMovDia.SelectedValue == null)
                {
                    cboMovDia.SelectedValue = 0;
                }

                if (cboFinDia.SelectedValue == null)
                {
                    cboFinDia.SelectedValue = 0;
                }

                #endregion

                #region Combobox del apartado Mensajes de ventas en las etiquetas

                // The label sales-message group has a single combo box, and its default is 0, like
                // most of the defaults in this method.
                if (cboMarcarMsgEtiqueta.SelectedValue == null)
                {
                    cboMarcarMsgEtiqueta.SelectedValue = 0;
                }

                #endregion

                #region Combobox del apartado PC Adicional

                // Unlike its neighbours in this group, this combo box defaults to 2, not 0. The
                // literal is a boxed int, so it can only select an item whose bound value equals
                // that number.
                if (cboRegTicketPC.SelectedValue == null)
                {
                    cboRegTicketPC.SelectedValue = 2;
                }

                // The remaining three combo boxes of this group go back to a default of 0.
                if (cboInformeComPC.SelectedValue == null)
                {
                    cboInformeComPC.SelectedValue = 0;
                }

                if (cboEnviarMovimientosStock.SelectedValue == null)
                {
                    cboEnviarMovimientosStock.SelectedValue = 0;
                }

                if (cboRecibirParametrosImpresion.SelectedValue == null)
                {
                    cboRecibirParametrosImpresion.SelectedValue = 0;
                }

                #endregion

                #region Combobox del apartado Grupo de Configuraciones para el Proceso de Ventas

                // Every combo box in the sales-process group, from here down to the ticket
                // rounding option, defaults to 0.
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

                if (cboOperacionSubtotal.SelectedValue == null)
                {
                    cboOperacionSubtotal.SelectedValue = 0;
                }

                if (cboConvertirNoPesado.SelectedValue == null)
                {
                    cboConvertirNoPesado.SelectedValue = 0;
                }

                if (cboCalculoCambio.SelectedValue == null)
                {
                    cboCalculoCambio.SelectedValue = 0;
                }

                if (cboNumeroCliente.SelectedValue == null)
                {
                    cboNumeroCliente.SelectedValue = 0;
                }

                if (cboCodigoTicket.SelectedValue == null)
                {
                    cboCodigoTicket.SelectedValue = 0;
                }

                if (cboTaraTicket.SelectedValue == null)
                {
                    cboTaraTicket.SelectedValue = 0;
                }

                if (cboDescuentoEnTotal.SelectedValue == null)
                {
                    cboDescuentoEnTotal.SelectedValue = 0;
                }

                if (cboDescuentoLinea.SelectedValue == null)
                {
                    cboDescuentoLinea.SelectedValue = 0;
                }

                if (cboIVATicket.SelectedValue == null)
                {
                    cboIVATicket.SelectedValue = 0;
                }

                if (cboTipoTicketEtiqueta.SelectedValue == null)
                {
                    cboTipoTicketEtiqueta.SelectedValue = 0;
                }

                if (cboLineasAnuladas.SelectedValue == null)
                {
                    cboLineasAnuladas.SelectedValue = 0;
                }

                if (cboRedondeoTicket.SelectedValue == null)
                {
                    cboRedondeoTicket.SelectedValue = 0;
                }

                #endregion

                #region Combobox del apartado Grupo de Configuraciones para Emisión de Etiquetas

                // Every combo box in the label-issuing group defaults to 0.
                if (cboUnArticulo.SelectedValue == null)
                {
                    cboUnArticulo.SelectedValue = 0;
                }

                if (cboPapelAdhesivo.SelectedValue == null)
                {
                    cboPapelAdhesivo.SelectedValue = 0;
                }

                if (cboPesajeAutomatico.SelectedValue == null)
                {
                    cboPesajeAutomatico.SelectedValue = 0;
                }

                if (cboEtiquetaPorPesada.SelectedValue == null)
                {
                    cboEtiquetaPorPesada.SelectedValue = 0;
                }

                if (cboCentrarTextos.SelectedValue == null)
                {
                    cboCentrarTextos.SelectedValue = 0;
                }

                if (cboAcumularEtiquetaje.SelectedValue == null)
                {
                    cboAcumularEtiquetaje.SelectedValue = 0;
                }

                if (cboTextoGeneral.SelectedValue == null)
                {
                    cboTextoGeneral.SelectedValue = 0;
                }

                if (cboConfirmarEtiqueta.SelectedValue == null)
                {
                    cboConfirmarEtiqueta.SelectedValue = 0;
                }

                #endregion

                #region Combobox del apartado Grupo de Configuraciones con los Permisos que se otorgan al Programador

                // Every combo box in the programmer-permissions group defaults to 0. This includes
                // both cash-stub combo boxes, which are set separately and can end up with
                // different values when only one of them was left unselected.
                if (cboTalonCaja.SelectedValue == null)
                {
                    cboTalonCaja.SelectedValue = 0;
                }

                if (cboTalonCaja2.SelectedValue == null)
                {
                    cboTalonCaja2.SelectedValue = 0;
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

                #endregion

                #region Combobox del apartado Grupo de Configuraciones que afectan a las Etiquetas y a los Tickets

                // The group shared by labels and tickets also uses 0 for all three of its combo
                // boxes.
                if (cboCodBarrasSeccTalon.SelectedValue == null)
                {
                    cboCodBarrasSeccTalon.SelectedValue = 0;
                }

                if (cboDestacarTexto.SelectedValue == null)
                {
                    cboDestacarTexto.SelectedValue = 0;
                }

                if (cboEtiquetaConjuntoArticulos.SelectedValue == null)
                {
                    cboEtiquetaConjuntoArticulos.SelectedValue = 0;
                }

                #endregion

                #region Grupo de Configuraciones para Códigos de Barras

                #region 1

                // The barcode section is split into numbered subregions. Most of its defaults are
                // 0, but several are not, so check each literal before copying a block as a
                // template.
                if (cboImprimirEAN5.SelectedValue == null)
                {
                    cboImprimirEAN5.SelectedValue = 0;
                }

                if (cboImprimirTrazaTicket.SelectedValue == null)
                {
                    cboImprimirTrazaTicket.SelectedValue = 0;
                }

                // Both the ticket and the label barcode combo boxes default to 1 rather than 0.
                // Each is checked on its own, so one can take the default while the other keeps
                // its copied value.
                if (cboCodBarrasTicket.SelectedValue == null)
                {
                    cboCodBarrasTicket.SelectedValue = 1;
                }

                if (cboCodBarrasEtiqueta.SelectedValue == null)
                {
                    cboCodBarrasEtiqueta.SelectedValue = 1;
                }

                #endregion

                #region 2

                // The second barcode subregion holds a single combo box with a default of 0.
                if (cboLineaInterpretacion.SelectedValue == null)
                {
                    cboLineaInterpretacion.SelectedValue = 0;
                }

                #endregion

                #region 3

                // The EAN13 ticket and label formats and the EAN128 format all default to 0. Each
                // is checked independently of the barcode types chosen above.
                if (cboFtoEAN13Ticket.SelectedValue == null)
                {
                    cboFtoEAN13Ticket.SelectedValue = 0;
                }

                if (cboFtoEAN13Etiqueta.SelectedValue == null)
                {
                    cboFtoEAN13Etiqueta.SelectedValue = 0;
                }

                if (cboFtoEAN128.SelectedValue == null)
                {
                    cboFtoEAN128.SelectedValue = 0;
                }

                #endregion

                #region 4

                // The scanner sale-mode combo box defaults to 0 in its own subregion.
                if (cboModoVentaScanner.SelectedValue == null)
                {
                    cboModoVentaScanner.SelectedValue = 0;
                }

                #endregion

                #region 5

                // Both EAN128 reading and the prefix letter-substitution option default to 0.
                if (cboLecturaEAN128.SelectedValue == null)
                {
                    cboLecturaEAN128.SelectedValue = 0;
                }

                if (cboLetrasSustitucionPre.SelectedValue == null)
                {
                    cboLetrasSustitucionPre.SelectedValue = 0;
                }

                #endregion

                #region 6

                // The QR subregion mixes defaults: alignment on the ticket takes 1, the
                // fixed-format and label-format combo boxes take 0, and the print-size and mask
                // combo boxes take 4 and 5.
                if (cboAlineacionQRTicket.SelectedValue == null)
                {
                    cboAlineacionQRTicket.SelectedValue = 1;
                }

                if (cboQRFtoFijoTicket.SelectedValue == null)
                {
                    cboQRFtoFijoTicket.SelectedValue = 0;
                }

                if (cboFormatoQREtiqueta.SelectedValue == null)
                {
                    cboFormatoQREtiqueta.SelectedValue = 0;
                }

                // Here the default is 4, the only place in the method where that value is used.
                if (cboTamanoImpresionQR.SelectedValue == null)
                {
                    cboTamanoImpresionQR.SelectedValue = 4;
                }

                // Here the default is 5. As with every literal here, it is applied only when
                // nothing is selected.
                if (cboMascaraQR.SelectedValue == null)
                {
                    cboMascaraQR.SelectedValue = 5;
                }

                // The last QR combo box returns to a default of 0.
                if (cboQRTodosEANsArticulos.SelectedValue == null)
                {
                    cboQRTodosEANsArticulos.SelectedValue = 0;
                }

                #endregion

                #region Otros

                // In the "Otros" barcode subregion, the first two combo boxes default to 1 and the
                // remaining three to 0.
                if (cboIncluirInfoECI.SelectedValue == null)
                {
                    cboIncluirInfoECI.SelectedValue = 1;
                }

                if (cboIncluirEnter.SelectedValue == null)
                {
                    cboIncluirEnter.SelectedValue = 1;
                }

                if (cboUnidadesx1000.SelectedValue == null)
                {
                    cboUnidadesx1000.SelectedValue = 0;
                }

                // The code-digit and expiry combo boxes default to 0 like the rest of the
                // subregion.
                if (cboCifrasCodigo.SelectedValue == null)
                {
                    cboCifrasCodigo.SelectedValue = 0;
                }

                if (cboCaducidad.SelectedValue == null)
                {
                    cboCaducidad.SelectedValue = 0;
                }

                #endregion

                #endregion

                #region Combobox del apartado Grupo de Configuraciones para Publicidad

                // The advertising, cash-drawer, price-sequence and automatic-mode sections each
                // have a single combo box, and all four default to 0.
                if (cboPublicidad.SelectedValue == null)
                {
                    cboPublicidad.SelectedValue = 0;
                }

                #endregion

                #region Combobox del apartado Grupo de Configuraciones de Gestión del Cajón de Caudales

                // The cash-drawer control is defaulted independently of the warning-output combo
                // box further down, which also refers to the drawer.
                if (cboControlCajon.SelectedValue == null)
                {
                    cboControlCajon.SelectedValue = 0;
                }

                #endregion

                #region Combobox del apartado Grupo de Configuraciones de Gestión de la Secuencia de Precios

                if (cboIncrementoPrecio.SelectedValue == null)
                {
                    cboIncrementoPrecio.SelectedValue = 0;
                }

                #endregion

                #region Combobox del apartado Grupo de Configuraciones para el Funcionamiento Automático

                if (cboModoAuto.SelectedValue == null)
                {
                    cboModoAuto.SelectedValue = 0;
                }

                #endregion

                #region Combobox del apartado Grupo de Configuraciones para Listados

                // All four listing combo boxes default to 0, including the zero-amount and
                // zero-weight options.
                if (cboTempCodigoArticulo.SelectedValue == null)
                {
                    cboTempCodigoArticulo.SelectedValue = 0;
                }

                if (cboMemoImporteCero.SelectedValue == null)
                {
                    cboMemoImporteCero.SelectedValue = 0;
                }

                if (cboMemoPesoCero.SelectedValue == null)
                {
                    cboMemoPesoCero.SelectedValue = 0;
                }

                if (cboCabeceraLineaListado.SelectedValue == null)
                {
                    cboCabeceraLineaListado.SelectedValue = 0;
                }

                #endregion

                #region Combobox del apartado Grupo de Configuraciones de controles varios

                // The miscellaneous-controls group is the longest after sales. All of its combo
                // boxes default to 0, and it ends the copy-only block.
                if (cboControlStock.SelectedValue == null)
                {
                    cboControlStock.SelectedValue = 0;
                }

                if (cboControlPesoLote.SelectedValue == null)
                {
                    cboControlPesoLote.SelectedValue = 0;
                }

                if (cboModoPublicidad.SelectedValue == null)
                {
                    cboModoPublicidad.SelectedValue = 0;
                }

                if (cboCifrasReferencia.SelectedValue == null)
                {
                    cboCifrasReferencia.SelectedValue = 0;
                }

                if (cboCheckweigher.SelectedValue == null)
                {
                    cboCheckweigher.SelectedValue = 0;
                }

                if (cboSegundaEtiqueta.SelectedValue == null)
                {
                    cboSegundaEtiqueta.SelectedValue = 0;
                }

                // The delay for the second label defaults to 0 independently of the second-label
                // combo box just above. A copied set can therefore keep a delay even when the
                // second label itself falls back to 0.
                if (cboRetardoEtiqueta2.SelectedValue == null)
                {
                    cboRetardoEtiqueta2.SelectedValue = 0;
                }

                if (cboLineasFinTicket.SelectedValue == null)
                {
                    cboLineasFinTicket.SelectedValue = 0;
                }

                if (cboFormatoTicket.SelectedValue == null)
                {
                    cboFormatoTicket.SelectedValue = 0;
                }

                if (cboTicketPorEtiquetadora.SelectedValue == null)
                {
                    cboTicketPorEtiquetadora.SelectedValue = 0;
                }

                // The counter-and-warning combo box defaults to 0. The numeric threshold control
                // nudUmbralAviso is not a combo box, so it gets no default here and keeps whatever
                // value it already holds.
                if (cboContadorYAviso.SelectedValue == null)
                {
                    cboContadorYAviso.SelectedValue = 0;
                }

                var vU = nudUmbralAviso.Value;

                // The warning-output combo box for the cash drawer defaults to 0.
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

                // The nutrition-table style is the last default set. After it the method returns
                // without touching any other control.
                if (cboEstiloTablaNutricional.SelectedValue == null)
                {
                    cboEstiloTablaNutricional.SelectedValue = 0;
                }

                #endregion
            }
        }

        /// <summary>
        /// Removing a handler that is not attached does nothing in C#, so this is harmless even if
        /// AnadirEventos has not run. While the handler is detached, changes to txtCODE25.Text do
        /// not invoke txtCODE25_TextChanged.
        /// </summary>
        public override void QuitarEventos()
        {
            // The handler is removed by its method group, which matches the subscription added in
            // AnadirEventos.
            txtCODE25.TextChanged -= txtCODE25_TextChanged;
        }

        /// <summary>
        /// Every call adds another subscription. Two calls without a QuitarEventos between them
        /// would make txtCODE25_TextChanged run twice for each text change, and a single
        /// QuitarEventos would then remove only one of them.
        /// </summary>
        public override void AnadirEventos()
        {
            txtCODE25.TextChanged += txtCODE25_TextChanged;
        }

        #endregion
    }
}
