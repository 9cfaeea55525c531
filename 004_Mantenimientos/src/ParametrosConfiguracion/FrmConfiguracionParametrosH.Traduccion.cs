/*
 * Fills the visible text of the scale configuration form with translated captions each time
 * TraducirPantalla runs. The method first lets the base form run its own translation. It then
 * builds the window title, the tab captions, the group box titles and every numbered setting
 * label, each from keys looked up through AccesoMensajes.ObtenerTraduccion. Most setting labels
 * share one shape: a literal number with a dash, then the translated setting name, then the
 * translated text of the "dosPuntos" key joined directly to it. Nothing is stored except the
 * controls' Text properties, so each call replaces every caption it touches rather than adding to
 * it.
 */
using System.Windows.Forms;
using SolmeZo;
using GarbeLor;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using MySql.Data.MySqlClient;
using System.Drawing.Drawing2D;
using System.Data.SqlTypes;

namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionParametrosH : SolmeZo.frmHijoDetalle
    {

        /// <summary>
        /// Override of the base translation hook. Every caption below is an assignment built from
        /// fresh lookups, never an append, so running the method again after the language changes
        /// leaves no text from the earlier language on these controls, provided ObtenerTraduccion
        /// returns the new language's text.
        /// </summary>
        public override void TraducirPantalla()
        {
            // The base call has to come first. A caption the base form gives to any control that
            // is also set below is then overwritten by the value built here. Moving this call to
            // the end would let the base's text win for those controls.
            base.TraducirPantalla();

            // Picks the model part of the title. When Globales.EsValrorex is true, the model name
            // is used exactly as held in Globales.modelo500_Valrorex, without going through
            // translation. Otherwise the translated "Gama500" text is used, so only this branch
            // changes with the language.
            if (Globales.EsValrorex)
            {
                // Example: if the translation of "Configuracion" is "C" and modelo500_Valrorex
                // holds "M", the title reads "C M", with the single space added here between the
                // two parts.
                lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("Configuracion")
                                    + " " + Globales.modelo500_Valrorex;
            }
            else
            {
                // Same shape as the other branch: the translated "Configuracion", one space, then
                // the translated model range text.
                lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("Configuracion")
                               + " " + AccesoMensajes.ObtenerTraduccion("Gama500");
            }
            // The configuration name caption is the bare translated text, with no number and no
            // separator, unlike the setting labels further down.
            lblNombreConfiguracion.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_parametros_NombreConfiguracion");
            // Tab captions are a fixed section number, a space, and the translated name. The
            // numbers are literal text and do not follow the digits in the control names:
            // tab11_Display shows 3.8, tab9_Checkweigher shows 3.9, and tab8_Datos and
            // tab10_ParamImpresion show section 7 numbers. Editing a number here changes only what
            // the user sees, not which tab is which.
            tab2_Teclado.Text = "3.2 " + AccesoMensajes.ObtenerTraduccion("Teclado");
            tab3_Ticket.Text = "3.3 " + AccesoMensajes.ObtenerTraduccion("Ticket");
            tab4_Etiqueta.Text = "3.4 " + AccesoMensajes.ObtenerTraduccion("Etiqueta");
            tab5_Impresion.Text = "3.5 " + AccesoMensajes.ObtenerTraduccion("Impresion");
            tab7_Varios.Text = "3.7 " + AccesoMensajes.ObtenerTraduccion("Varios");
            tab11_Display.Text = "3.8 " + AccesoMensajes.ObtenerTraduccion("display");
            tab9_Checkweigher.Text = "3.9 " + AccesoMensajes.ObtenerTraduccion("Checkweigher");
            tab8_Datos.Text = "7.1 " + AccesoMensajes.ObtenerTraduccion("Datos");
            // Only the tabs assigned in this method get a caption from it. Any other tab on the
            // form keeps whatever Text it already has when the method runs.
            tab10_ParamImpresion.Text = "7.4 " + AccesoMensajes.ObtenerTraduccion("ParametrosImpresion");

            // The PC communication group title comes from a single key of its own. The later
            // groups instead join the translated "Configuracion" with a section name.
            gConfiguracionPC.Text = AccesoMensajes.ObtenerTraduccion("Configuracion_con_PC");
            // Numbered label pattern, used by most captions below. If "dat_configuracion_MovDia"
            // translates to "A" and "dosPuntos" to "B", the caption becomes "1- AB". The separator
            // is joined with no space, so any spacing before it must come from the translated text
            // itself.
            lblMovDia.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_MovDia")
                               + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblFinDia.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FinDia")
                                + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblMarcarMsgEtiqueta.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_MsgEtiqueta")
                                         + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblRegTicketPC.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_RegTicketPC")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblInformeComPC.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_InformeComPC")
                               + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // The prefix goes from 5- to 7- here. Each prefix is typed by hand rather than
            // counted, so adding or moving a label means choosing its number explicitly to keep
            // the sequence the user sees.
            lblEnviarMovStock.Text = "7- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_EnviarMovimientosStock")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // This key has no "dat_configuracion_" prefix. Keys are passed exactly as written, so
            // the lookup uses that exact name.
            lblRecibirParametrosImpresion.Text = "8- " + AccesoMensajes.ObtenerTraduccion("RecibirParametrosImpresion")
                                                       + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            // From this group on, titles are the translated "Configuracion", one space, then the
            // translated section name. They reuse the same name keys as the tab captions, without
            // the tab numbers.
            gConfiguracionTeclado.Text = AccesoMensajes.ObtenerTraduccion("Configuracion")
                                            + " " + AccesoMensajes.ObtenerTraduccion("Teclado");
            // Keyboard settings run from 1- to 8- and then to 10-, each caption built with the
            // same number, name and separator pattern.
            lblDevolucionPeso.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DevolucionPeso")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblFijarPrecio.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FijarPrecio")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPermitirPrecioLibre.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PermitirPrecioLibre")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPrecioDirecto.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PrecioDirecto")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblMultiplicacion.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Multiplicacion")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblResta.Text = "6- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Resta")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblSuma.Text = "7- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Suma")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblOperacionSubtotal.Text = "8- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_OperacionSubtotal")
                                           + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // The prefix goes from 8- straight to 10- in this group, as written.
            lblConvertirNoPesado.Text = "10- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ConvertirNoPesado")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            // Ticket group title, built like the keyboard one, from "Configuracion" plus the
            // translated "Ticket".
            gConfiguracionTicket.Text = AccesoMensajes.ObtenerTraduccion("Configuracion")
                                        + " " + AccesoMensajes.ObtenerTraduccion("Ticket");
            // Ticket settings are numbered 1- to 10- without gaps. Two-digit prefixes only make
            // the caption longer; nothing in this method aligns the text after the number.
            lblCalculoCambio.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CalculoCambio")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblNumeroCliente.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_NumeroCliente")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCodigoTicket.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CodigoTicket")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblTaraTicket.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TaraTicket")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblDescuentoEnTotal.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DescuentoEnTotal")
                                       + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblDescuentoLinea.Text = "6- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DescuentoLinea")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblIVATicket.Text = "7- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_IVATicket")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblTipoTicketEtiqueta.Text = "8- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TipoTicketEtiqueta")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblLineasAnuladas.Text = "9- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_LineasAnuladas")
                                     + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblRedondeoTicket.Text = "10- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_RedondeoTicket")
                                      + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            // Label group title; its eight settings below are numbered 1- to 8- in order.
            gConfiguracionEtiqueta.Text = AccesoMensajes.ObtenerTraduccion("Configuracion")
                                          + " " + AccesoMensajes.ObtenerTraduccion("Etiqueta");
            lblUnArticulo.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_UnArticulo")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPapelAdhesivo.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PapelAdhesivo")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPesajeAutomatico.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PesajeAutomatico")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblEtiquetaPorPesada.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_EtiquetaPorPesada")
                                       + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCentrarTextos.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CentrarTextos")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblAcumularEtiquetaje.Text = "6- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_AcumularEtiquetaje")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblTextoGeneral.Text = "7- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TextoGeneral")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblConfirmarEtiqueta.Text = "8- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ConfirmarEtiqueta")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            // Printing group title; its settings run 1- to 8-, then 10- and 11-.
            gConfiguracionImpresion.Text = AccesoMensajes.ObtenerTraduccion("Configuracion")
                                          + " " + AccesoMensajes.ObtenerTraduccion("Impresion");
            lblTalonCaja.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonCaja")
                                      + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblTalonCaja2.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TalonCaja2")
                                      + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCopiaTicket.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CopiaTicket")
                                     + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblReaperturaTicket.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ReaperturaTicket")
                                     + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblDosModosPago.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DosModosPago")
                                    + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCodBarrasSeccTalon.Text = "6- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CodBarrasSeccTalon")
                                     + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblDestacarTexto.Text = "7- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_DestacarTexto")
                                          + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblEtiquetaConjuntoArticulos.Text = "8- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_EtiquetaConjuntoArticulos")
                                              + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // The prefix goes from 8- to 10- in this group; 11- follows on the next label.
            lblImprimirEAN5.Text = "10- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ImprimirEAN5")
                                              + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblImprimirTrazaTicket.Text = "11- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ImprimirTrazaTicket")
                                             + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            // The EAN group title adds a literal " EAN" after the translated word, so that part of
            // the title is the same in every language. The QR group below does the same with "
            // QR".
            gConfiguracionEAN.Text = AccesoMensajes.ObtenerTraduccion("Configuracion")
                                        + " EAN";
            // Barcode settings run 1- to 11-, then 13-, all with the dash and separator pattern.
            lblCodBarrasTicket.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CodBarrasTicket")
                                      + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCodBarrasEtiqueta.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CodBarrasEtiqueta")
                                      + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblLineaInterpretacion.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_LineaInterpretacion")
                                      + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblFtoEAN13Ticket.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoEAN13Ticket")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblEAN13Ticket.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_EAN13Ticket")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblFtoEAN13Etiqueta.Text = "6- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoEAN13Etiqueta")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblEAN13Etiqueta.Text = "7- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_EAN13Etiqueta")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblFtoEAN128.Text = "8- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FtoEAN128")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblModoVentaScanner.Text = "9- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ModoVentaScanner")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblLecturaEAN128.Text = "10- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_LecturaEAN128")
                                           + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblLetrasSustitucionPre.Text = "11- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_LetrasSustitucionPre")
                                           + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // The prefix goes from 11- to 13-. The key uses the "dat_cod_barras_" prefix rather
            // than "dat_configuracion_", so its text comes from that entry.
            lblChecksum.Text = "13- " + AccesoMensajes.ObtenerTraduccion("dat_cod_barras_Checksum")
                                      + AccesoMensajes.ObtenerTraduccion("dosPuntos");


            // The QR title ends in a literal untranslated suffix, like the EAN title above.
            gConfiguracionQR.Text = AccesoMensajes.ObtenerTraduccion("Configuracion")
                                    + " QR";
            // QR setting keys carry no "dat_configuracion_" prefix at all; each name is looked up
            // exactly as written. The ten labels are numbered 1- to 10- in order.
            lblFtoQRLineasVenta.Text = "1- " + AccesoMensajes.ObtenerTraduccion("FtoQRLineasVenta")
                                      + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblFtoQRTotalesTicket.Text = "2- " + AccesoMensajes.ObtenerTraduccion("FtoQRTotalesTicket")
                                      + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblAlineacionQRTicket.Text = "3- " + AccesoMensajes.ObtenerTraduccion("AlineacionQRTicket")
                                      + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblQRFtoFijoTicket.Text = "4- " + AccesoMensajes.ObtenerTraduccion("QRFtoFijoTicket")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblFormatoQREtiqueta.Text = "5- " + AccesoMensajes.ObtenerTraduccion("FormatoQREtiqueta")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblTamanoImpresionQR.Text = "6- " + AccesoMensajes.ObtenerTraduccion("TamanoImpresionQR")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblMascaraQR.Text = "7- " + AccesoMensajes.ObtenerTraduccion("MascaraQR")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblQRTodosEANsArticulos.Text = "8- " + AccesoMensajes.ObtenerTraduccion("QRTodosEANsArticulos")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblIncluirInfoECI.Text = "9- " +  AccesoMensajes.ObtenerTraduccion("IncluirInfoECI")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblIncluirEnter.Text = "10- " +  AccesoMensajes.ObtenerTraduccion("IncluirEnter")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");


            // Miscellaneous group title. Its sixteen labels below are numbered 1- to 16- without
            // gaps.
            gConfiguracionVarios.Text = AccesoMensajes.ObtenerTraduccion("Configuracion")
                                        + " " + AccesoMensajes.ObtenerTraduccion("Varios");
            lblUnidadesx1000.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Unidadesx1000")
                                     + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCifrasCodigo.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CifrasCodigo")
                                     + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCaducidad.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Caducidad")
                                    + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblPublicidad.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Publicidad")
                                    + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblControlCajon.Text = "5- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ControlCajon")
                                     + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblIncrementoPrecio.Text = "6- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_IncrementoPrecio")
                                     + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblModoAuto.Text = "7- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ModoAuto")
                                    + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblTempCodigoArticulo.Text = "8- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TempCodigoArticulo")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblMemoImporteCero.Text = "9- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_MemoImporteCero")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblMemoPesoCero.Text = "10- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_MemoPesoCero")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCabeceraLineaListado.Text = "11- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CabeceraLineaListado")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblClaseCargaScan.Text = "12- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ClaseCargaScan")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblControlStock.Text = "13- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ControlStock")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblControlPesoLote.Text = "14- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ControlPesoLote")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // The key here is "dat_configuracion_PublicidadPermanente", not a name matching
            // lblModoPublicidad. The key, not the control name, decides the text shown.
            lblModoPublicidad.Text = "15- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_PublicidadPermanente")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblCifrasReferencia.Text = "16- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_CifrasReferencia")
                                   + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            // This group title is the only one that starts with a number ("7. ") and also joins
            // two translated parts with a space. The single label set in the group is numbered 3-.
            gDisplay.Text = "7. " +  AccesoMensajes.ObtenerTraduccion("Configuracion")
                            + " " +  AccesoMensajes.ObtenerTraduccion("display");
            lblIntervaloDeTiempo.Text = "3- " + AccesoMensajes.ObtenerTraduccion("IntervaloDeTiempo")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            // Checkweigher group title: a "1. " prefix and one translated key, with no separator.
            gCheckweigher.Text = "1. " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Checkweigher");
            // The lower and upper margin labels get only the translated text, with no number
            // prefix and no separator, unlike the other setting labels.
            lblMargenInf.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_chkw_MargenInf");
            lblMargenSup.Text = AccesoMensajes.ObtenerTraduccion("dat_configuracion_chkw_MargenSup");

            // The data group title uses a "dat_articulo_" key. Its two labels are numbered 1- and
            // 2- in the usual pattern.
            gDatos.Text = "1. " + AccesoMensajes.ObtenerTraduccion("dat_articulo_Datos");
            lblGrupo.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Grupo")
                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblMayoristas.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_Mayoristas") 
                                 + AccesoMensajes.ObtenerTraduccion("dosPuntos");

            // These later group titles use a number with a period ("1. ", "2. ", "3. "), while the
            // labels inside them keep the dash form.
            gParametrosEtiqueta.Text = "1. " + AccesoMensajes.ObtenerTraduccion("ParametrosEtiqueta");
            // Label numbers in this group are 3-, then 19-, 20-, 21-, 23-, 24- and 25-. Each is
            // written by hand, so the caption shows exactly the number typed here.
            lblFormatoEtiquetaGlobal1.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoEtiquetaGlobal1")
                                             + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblSegundaEtiqueta.Text = "19- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_SegundaEtiqueta")
                                      + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblFormatoEtiquetaGlobal2.Text = "20- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoEtiquetaGlobal2")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblRetardoEtiqueta2.Text = "21- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_RetardoEtiqueta2")
                                       + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblEtiquetaAutoextensible.Text = "23- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_EtiquetaAutoextensible")
                                           + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblImprimirTextoDesbordado.Text = "24- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_ImprimirTextoDesbordado")
                                                     + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblEstiloTablaNutricional.Text = "25- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_EstiloTablaNutricional")
                                                    + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // Ticket parameter group title, numbered "2. ". Its labels start at 2- and run to 4-.
            gParametrosTicket.Text = "2. " + AccesoMensajes.ObtenerTraduccion("ParametrosTicket");
            lblLineasFinTicket.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_LineasFinTicket")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblFormatoTicket.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_FormatoTicket")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblTicketPorEtiquetadora.Text = "4- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_TicketPorEtiquetadora")
                                            + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // Label counter group title, numbered "3. ". Its three labels are numbered 1- to 3-.
            gContadorEtiquetas.Text = "3. " + AccesoMensajes.ObtenerTraduccion("ContadorEtiquetas");
            lblUsarContadorYAvisos.Text = "1- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_UsarContadorYAvisos")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // The key is "dat_configuracion_UmbralAviso", shorter than the control name
            // lblUmbralDeAviso; the text shown follows the key.
            lblUmbralDeAviso.Text = "2- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_UmbralAviso")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            // Last assignment of the method. When it returns, every control named here holds a
            // caption built in this call.
            lblUsarSalidaCajonParaAvisos.Text = "3- " + AccesoMensajes.ObtenerTraduccion("dat_configuracion_UsarSalidaCajonParaAvisos")
                                        + AccesoMensajes.ObtenerTraduccion("dosPuntos");
        }
    }
}
