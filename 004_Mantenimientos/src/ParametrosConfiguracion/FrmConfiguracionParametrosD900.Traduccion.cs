/*
 * Sets every caption on this scale model's configuration screen from the translation lookup, so
 * the same form appears in whichever language AccesoMensajes serves. The single method overrides
 * the base form's translation hook. It calls the base version first, then assigns Text on the
 * title, the tabs, the group boxes and each field label. Every value comes from
 * AccesoMensajes.ObtenerTraduccion with a fixed key, and field labels also get the translation of
 * the dosPuntos key appended. Nothing is read back or stored, so calling the method again simply
 * overwrites each caption with the current translations.
 */
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using GarbeLor;
using SolmeZo;

namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionParametrosD900 : SolmeZo.frmHijoDetalle
    {
        /// <summary>
        /// Replaces the base translation step for this form. Each control it touches is a field of
        /// this class and must already be non-null when the method runs. A null field throws
        /// NullReferenceException at its own assignment, and every caption after it stays
        /// untranslated.
        /// </summary>
        public override void TraducirPantalla()
        {
            // Runs the inherited translation before any assignment below. If the base also sets a
            // caption on one of these controls, the value assigned here wins because it is written
            // later.
            base.TraducirPantalla();

            // The title joins two separate translations with a literal space and no dosPuntos
            // suffix. Each language supplies the two words independently, for example
            // "Configuracion" and "modeloD900" giving "<word1> <word2>".
            this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("Configuracion") + " " + AccesoMensajes.ObtenerTraduccion("modeloD900");
            // This is the only label outside the tabs. It follows the plain lookup pattern without
            // the dosPuntos suffix, unlike the tab field labels below.
            this.lblNombreConfiguracion.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_parametros_NombreConfiguracion");

            //tab
            this.tab1_Publicidad.Text = AccesoMensajes.ObtenerTraduccion("Publicidad");
            // Tab captions are plain lookups with no suffix. The Etiqueta and Ticket keys used
            // here are reused later for the QR group boxes, so editing those entries renames both
            // the tab and the group.
            this.tab2_Etiqueta.Text = AccesoMensajes.ObtenerTraduccion("Etiqueta");
            // The same Ticket key is read again for the ticket format subtab and for gTicket on
            // the QR tab, so all three captions always match.
            this.tab3_Ticket.Text = AccesoMensajes.ObtenerTraduccion("Ticket");
            // Ajustes is the parent tab for the PC, keyboard, scanner, work mode and QR subtabs
            // translated further down.
            this.tab4_Ajustes.Text = AccesoMensajes.ObtenerTraduccion("Ajustes");

            //Tab Publicidad
            this.gPublicidad.Text = AccesoMensajes.ObtenerTraduccion("Publicidad");
            // Field labels use two lookups: the field's own key, then the dosPuntos key appended
            // directly with no space. Any separator or spacing must therefore come from the
            // dosPuntos translation itself. For example, "Publicidad" plus ":" gives
            // "Publicidad:".
            this.lblPublicidad.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Publicidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // Unlike the line above, this key and the next four mix prefixed and unprefixed names.
            // Each key must exist under exactly the spelling shown, because the code never tries a
            // fallback key.
            this.lblDisplayPublicidad.Text = AccesoMensajes.ObtenerTraduccion("DisplayPublicidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblImagenPLU.Text = AccesoMensajes.ObtenerTraduccion("ImagenPLU") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblIntervaloDeTiempo.Text = AccesoMensajes.ObtenerTraduccion("IntervaloDeTiempo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTiempoEntradaPublicidadDD.Text = AccesoMensajes.ObtenerTraduccion("TiempoEntradaPublicidadDD") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // The key says ImagenPublicidadArticulos (plural) while the label name is singular.
            // The lookup uses the key text as written.
            this.lblImagenPublicidadArticulo.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_ImagenPublicidadArticulos") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            //Tab Formatos etiqueta
            this.tab2_1_FormatosEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("FormatosEtiqueta");
            // The group box and its tab read the same FormatosEtiqueta key, so their captions can
            // never differ in any language.
            this.gFormatosEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("FormatosEtiqueta");
            // Both labels in this group follow the prefixed key plus dosPuntos pattern.
            this.lblCentrarTextos.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_CentrarTextos") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTextoGeneral.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_TextoGeneral") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            //Tab Ajustes Impresion
            this.tab2_2_AjustesImpresion.Text = AccesoMensajes.ObtenerTraduccion("ImpresionTalonCaja");
            // The tab and group again share one key, ImpresionTalonCaja.
            this.gImpresionTalonCaja.Text = AccesoMensajes.ObtenerTraduccion("ImpresionTalonCaja");
            // The two labels read different keys, TalonCaja and TemporizacionTalonCaja. Only their
            // control names look alike.
            this.lblTalonCaja.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonCaja") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTalonCaja2.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_TemporizacionTalonCaja") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            //Tab Otros Ajustes
            this.tab2_3_AjustesEtiquetadora.Text = AccesoMensajes.ObtenerTraduccion("AjustesEtiquetadora");
            // The group reads the same AjustesEtiquetadora key as its tab.
            this.gOtrosAjustesEtiquetadora.Text = AccesoMensajes.ObtenerTraduccion("AjustesEtiquetadora");
            this.lblCodBarrasEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_CodBarrasEtiqueta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblLineaInterpretacion.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_LineaInterpretacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblFtoEAN13Etiqueta.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoEAN13Etiqueta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // The literal " (81)" sits between the translation and the suffix. It is not
            // translated, so it shows identically in every language, for example "<text> (81):".
            this.lblEAN13Etiqueta.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_EAN13Etiqueta") + " (81)" + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblFtoEAN128.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoEAN128") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblSegundaEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_SegundaEtiqueta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblFormatoEtiquetaGlobal1.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoEtiquetaGlobal1") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblFormatoEtiquetaGlobal2.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoEtiquetaGlobal2") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblRetardoEtiqueta2.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_RetardoEtiqueta2") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // The caption comes from the PermitirModoEtiqueta key, not a key matching the
            // control's name. Changing that translation entry is what changes this label.
            this.lblUnArticulo.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_PermitirModoEtiqueta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblPapelAdhesivo.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_PapelAdhesivo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblAcumularEtiquetaje.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_AcumularEtiquetaje") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // This key belongs to the dat_cod_barras group rather than dat_configuracion. It is
            // the only label on this tab that reads from another group.
            this.lblChecksum.Text = AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Checksum") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // These three labels come from separate keys. Translating one does not affect the
            // others.
            this.lblUsarContadorYAvisos.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_UsarContadorYAvisos") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblUmbralDeAviso.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_UmbralAviso") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblUsarSalidaCajonParaAvisos.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_UsarSalidaCajonParaAvisos") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            //Tab Otros Ajustes 2
            this.tab2_4_AjustesEtiquetadora.Text = AccesoMensajes.ObtenerTraduccion("AjustesEtiquetadora") + " 2";
            // The group reuses AjustesEtiquetadora without the " 2" that its tab appends. Both
            // groups of labeller settings therefore show the same heading.
            this.gOtrosAjustesEtiquetadora2.Text = AccesoMensajes.ObtenerTraduccion("AjustesEtiquetadora");
            // The labels on the second labeller tab use the usual prefixed key plus dosPuntos
            // pattern.
            this.lblEtiquetaAutoextensible.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_EtiquetaAutoextensible") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblImprimirTextoDesbordado.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_ImprimirTextoDesbordado") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblEstiloTablaNutricional.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_EstiloTablaNutricional") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblImprimirEAN5.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_ImprimirEAN5") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // RetardoCopiaEtiqueta is a separate key from RetardoEtiqueta2 used on the first
            // labeller tab.
            this.lblRetardoCopiaEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_RetardoCopiaEtiqueta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            //Tab Formatos ticket
            this.tab3_1_FormatosTicket.Text = AccesoMensajes.ObtenerTraduccion("Ticket");
            // The group is named AjustesImpresora while its tab above reads the Ticket key, so the
            // tab and group captions come from different entries.
            this.gAjustesImpresora.Text = AccesoMensajes.ObtenerTraduccion("AjustesImpresora");
            // Each printer setting label is the prefixed key plus the dosPuntos suffix.
            this.lblFormatoTicket.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblLineasFinTicket.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_LineasFinTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTicketPorEtiquetadora.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketPorEtiquetadora") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            // A second group on the same ticket format tab takes its caption from the AjustesEAN
            // key.
            this.gEANTicket.Text = AccesoMensajes.ObtenerTraduccion("AjustesEAN");
            // Barcode labels for the ticket come from ticket-specific keys, separate from the
            // labeller barcode keys used above.
            this.lblCodBarrasTicket.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_CodBarrasTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblCodBarrasSeccTalon.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_CodBarrasSeccTalon") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblFtoEAN13Ticket.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoEAN13Ticket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // The untranslated " (80)" is inserted the same way " (81)" is for the label barcode,
            // between the translation and the suffix.
            this.lblEAN13Ticket.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_EAN13Ticket") + " (80)" + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            //Tab Ajustes Impresion ticket
            this.tab3_2_ImpresionTicket.Text = AccesoMensajes.ObtenerTraduccion("ImpresionTicket");
            // The tab and group share the ImpresionTicket key.
            this.gImpresionTicket.Text = AccesoMensajes.ObtenerTraduccion("ImpresionTicket");
            this.lblCalculoCambio.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_CalculoCambio") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblNumeroCliente.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_NumeroCliente") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblDescuentoEnTotal.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_DescuentoEnTotal") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblDescuentoLinea.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_DescuentoLinea") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblLineasAnuladas.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_LineasAnuladas") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblRedondeoTicket.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_RedondeoTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblCopiaTicket.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_CopiaTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblReaperturaTicket.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // The caption comes from the ModosPago key even though the control is named
            // lblDosModosPago.
            this.lblDosModosPago.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_ModosPago") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblCodigoTicket.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_CodigoTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTaraTicket.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_TaraTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblIVATicket.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_IVATicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTipoTicketEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_TipoTicketEtiqueta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblNombreArticuloImpresion.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_NombreArticuloImpresion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // This is the last label on the receipt printing tab.
            this.lblImprimirTrazaTicket.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_ImprimirTrazaTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            //Tab PC
            this.tab4_1_PC.Text = AccesoMensajes.ObtenerTraduccion("PC");
            // The group uses ConfiguracionComPC while its tab uses PC, so the two captions come
            // from separate entries.
            this.gConfiguracionPC.Text = AccesoMensajes.ObtenerTraduccion("ConfiguracionComPC");
            // The PC link labels follow the prefixed key plus dosPuntos pattern.
            this.lblMovDia.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_MovDia") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblFinDia.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_FinDia") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblMarcarMsgEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_MsgEtiqueta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblRegTicketPC.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_RegTicketPC") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblInformeComPC.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_InformeComPC") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // This key has no dat_configuracion prefix. It must exist under exactly the name
            // RecibirParametrosImpresion.
            this.lblRecibirParametrosImpresion.Text = AccesoMensajes.ObtenerTraduccion("RecibirParametrosImpresion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            //Tab teclado
            this.tab4_2_Teclado.Text = AccesoMensajes.ObtenerTraduccion("Teclado");
            // Like the title, the group caption joins two translations with a literal space. It
            // reuses the Teclado key that the tab also reads.
            this.gConfiguracionTeclado.Text = AccesoMensajes.ObtenerTraduccion("Configuracion") + " " + AccesoMensajes.ObtenerTraduccion("Teclado");
            // The keyboard labels each read their own prefixed key plus the suffix.
            this.lblDevolucionPeso.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_DevolucionPeso") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblFijarPrecio.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_FijarPrecio") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblPermitirPrecioLibre.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_PermitirPrecioLibre") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblPrecioDirecto.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_PrecioDirecto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblMultiplicacion.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Multiplicacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblResta.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Resta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // This is the last label on the keyboard tab.
            this.lblSuma.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Suma") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            //Tab escaner
            this.tab4_3_Escaner.Text = AccesoMensajes.ObtenerTraduccion("Escaner");
            // The group is captioned from LecturaEscaner, not from the Escaner key its tab uses.
            this.gConfiguracionEAN.Text = AccesoMensajes.ObtenerTraduccion("LecturaEscaner");
            // The scanner labels follow the prefixed key plus dosPuntos pattern.
            this.lblModoVentaScanner.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_ModoVentaScanner") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblLecturaEAN128.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_LecturaEAN128") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblLetrasSustitucionPre.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_LetrasSustitucionPre") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblClaseCargaScan.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_ClaseCargaScan") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // This is the last scanner label.
            this.lblTrazabilidadPDF417.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_TrazabilidadPDF417") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            //Tab modos trabajo
            this.tab4_4_ModosTrabajo.Text = AccesoMensajes.ObtenerTraduccion("ModosTrabajo") + "1";
            // The labels on the first work modes tab begin here. That tab's caption, set just
            // above, appends a bare "1" with no space, so it reads as "<text>1".
            this.lblModoTrabajo.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_ModoTrabajo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblPesajeAutomatico.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_PesajeAutomatico") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblEtiquetaPorPesada.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_EtiquetaPorPesada") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblUnidadesx1000.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Unidadesx1000") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblCifrasCodigo.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_CifrasCodigo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTempCodigoArticulo.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_TempCodigoArticulo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblCaducidad.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Caducidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblControlCajon.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_ControlCajon") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblIncrementoPrecio.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_IncrementoPrecio") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblMemoImporteCero.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_MemoImporteCero") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblMemoPesoCero.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_MemoPesoCero") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblModoAuto.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_ModoAuto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblCabeceraLineaListado.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_CabeceraLineaListado") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblMayoristas.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Mayoristas") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblGrupo.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Grupo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // This is the last label on the first work modes tab.
            this.lblDestacarTexto.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_DestacarTexto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            //Tab modos trabajo 2
            this.tab4_4_ModosTrabajo2.Text = AccesoMensajes.ObtenerTraduccion("ModosTrabajo") + "2";
            // These labels sit on the second work modes tab, whose caption appends a bare "2" to
            // the same ModosTrabajo key.
            this.lblAutoservicio.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_Autoservicio") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblSeccionActiva.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_SeccionActiva") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblEtiquetaConjuntoArticulos.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_EtiquetaConjuntoArticulos") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // The control-stock label uses a prefixed key, while the three stock warning labels
            // that follow use unprefixed keys.
            this.lblControlStock.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_ControlStock") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // AvisoStock, UmbralAvisoStockPesados and UmbralAvisoStockUnitarios are looked up
            // without the dat_configuracion prefix.
            this.lblAvisoStock.Text = AccesoMensajes.ObtenerTraduccion("AvisoStock") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblUmbralAvisoStockPesados.Text = AccesoMensajes.ObtenerTraduccion("UmbralAvisoStockPesados") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblUmbralAvisoStockUnitarios.Text = AccesoMensajes.ObtenerTraduccion("UmbralAvisoStockUnitarios") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // The last two labels on this tab return to prefixed keys.
            this.lblControlPesoLote.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_ControlPesoLote") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblCifrasReferencia.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_CifrasReferencia") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            //Tab imp. código QR
            this.tab4_5_ImpresionCodigoQR.Text = AccesoMensajes.ObtenerTraduccion("CodigoQR");

            // The QR tab's two group boxes reuse the general Etiqueta and Ticket keys, so they
            // always match the top-level tab captions of the same name.
            this.gEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("Etiqueta");
            // QR label keys have no prefix, unlike most field keys on this form.
            this.lblFormatoQREtiqueta.Text = AccesoMensajes.ObtenerTraduccion("FormatoQREtiqueta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            // This is the third caption driven by the Ticket key.
            this.gTicket.Text = AccesoMensajes.ObtenerTraduccion("Ticket");
            this.lblQRFtoFijoTicket.Text = AccesoMensajes.ObtenerTraduccion("QRFtoFijoTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblAlineacionQRTicket.Text = AccesoMensajes.ObtenerTraduccion("AlineacionQRTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblFtoQRLineasVenta.Text = AccesoMensajes.ObtenerTraduccion("FtoQRLineasVenta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblFtoQRTotalesTicket.Text = AccesoMensajes.ObtenerTraduccion("FtoQRTotalesTicket") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblQRTodosEANsArticulos.Text = AccesoMensajes.ObtenerTraduccion("QRTodosEANsArticulos") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblTamanoImpresionQR.Text = AccesoMensajes.ObtenerTraduccion("TamanoImpresionQR") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // This is the last label in the QR ticket block.
            this.lblMascaraQR.Text = AccesoMensajes.ObtenerTraduccion("MascaraQR") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            // These last two labels follow the same unprefixed key plus dosPuntos pattern. They
            // are the final assignments, so a failure on any earlier line leaves them
            // untranslated.
            this.lblIncluirInfoECI.Text = AccesoMensajes.ObtenerTraduccion("IncluirInfoECI") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblIncluirEnter.Text = AccesoMensajes.ObtenerTraduccion("IncluirEnter") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }
    }
}
