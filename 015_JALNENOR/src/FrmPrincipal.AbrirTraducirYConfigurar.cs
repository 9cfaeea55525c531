/*
 * Drives the main designer window: it opens a layout file, registers the file type, translates
 * every caption, shows or hides ribbon groups for the loaded design's kind and scale model, and
 * switches the measurement unit. Open loads through panelDesign1. Only if that load succeeds does
 * it refresh captions, margins, field and header lists, logos, the control list and the property
 * grid from panelDesign1.Design, calling CambiarConfiguracion to set what is visible.
 * TraducirPantalla rebuilds the cboUnidad list that CambiarUnidadMedida indexes by position, so
 * that list must hold both entries before a unit change. A unit change writes the static
 * Design.Unidad and Elemento.EscalaUnidades, which every element then reads.
 */
namespace JALNENOR
{
    using ComunicacionesBalPC;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using LN;
    using LN.Designs;
    using LN.Elementos;
    using Lyquidity.UtilityLibrary.Controls;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;

    public partial class FrmPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Loads a design file and rebuilds the window around it. Every step after the Abir call
        /// depends on its result: when Abir returns false, only the two settings above it have
        /// changed, and the previous caption, lists and property grid stay on screen. The steps run
        /// in a set order. Captions and ribbon visibility are settled first, then the type-specific
        /// lists are filled, then logos, controls and properties, and CopyDesign is called last,
        /// once the design is fully loaded into the form.
        /// </summary>
        public void Open(string fileName)
        {
            // These two settings run before the load attempt, so the zoom is unchecked and the
            // save group is shown even when the file fails to open.
            this.chkAumento.Checked = false;
            this.btnGrupoGuardar2.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            if (this.panelDesign1.Abir(fileName))
            {
                // BorrarCopiados is called on the newly loaded design before any panel is
                // refreshed from it.
                this.panelDesign1.Design.BorrarCopiados();
                this.CargarBarraMargenes();
                // The document caption and the EAN5 checkbox follow the scale model.
                // chkMostrarEAN5 is shown only for BIL500D900. A model not matched by this chain
                // leaves both the caption and the checkbox as they were, which after
                // TraducirPantalla means an empty caption.
                if (this.panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_500)
                {
                    // For BIL500D900, a flag on the form picks the Modelo500Cliente text as the
                    // caption in place of the translated series name.
                    if (EsValrorex)
                    {
                        this.ribbon.ApplicationDocumentCaption = Modelo500Cliente;
                    }
                    else
                    {
                        this.ribbon.ApplicationDocumentCaption = JALNENOR.Traducciones.MensajesDLD.Serie500D900;
                    }
                    this.chkMostrarEAN5.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else if (this.panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_L)
                {
                    this.ribbon.ApplicationDocumentCaption = JALNENOR.Traducciones.MensajesDLD.SerieL;
                    this.chkMostrarEAN5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
                else if (this.panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.BALANZA_PC)
                {
                    this.ribbon.ApplicationDocumentCaption = JALNENOR.Traducciones.MensajesDLD.CS1100W;
                    this.chkMostrarEAN5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
                else if (this.panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                {
                    this.ribbon.ApplicationDocumentCaption = JALNENOR.Traducciones.MensajesDLD.SerieLP;
                    this.chkMostrarEAN5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
                // The design's path is shown as the header of the second split panel, and the
                // format id goes into txtFormato so a later send uses the id stored in the file.
                this.splitControlesDisenio.Panel2.Text = this.panelDesign1.Design.Path;
                this.txtFormato.EditValue = this.panelDesign1.Design.IdFormato;
                // CambiarConfiguracion runs before the lists are loaded, so the ribbon groups
                // already match the label or ticket type. Labels then load fields. Tickets first
                // check their headers and then load them.
                this.CambiarConfiguracion();
                if (this.panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
                {
                    this.CargarCampos();
                }
                else
                {
                    this.ComprobarCabecerasTicket();
                    this.CargarCabecerasTicket();
                }
                this.CargarLogos();
                this.CargarListaControles();
                // The grid's default editors are emptied before MostrarPropiedades fills the grid
                // for this design.
                this.propertyGridControl1.DefaultEditors.Clear();
                this.MostrarPropiedades();
                if (this.panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
                {
                    // The checkbox handler is called directly with null sender and arguments, so
                    // it must not read them. It reapplies the current real-data setting to the
                    // newly opened label. Tickets skip it because their real-data group is hidden.
                    this.chkDatosReales_CheckedChanged(null, null);
                }
                this.panelDesign1.Design.CopyDesign();
            }
        }

        /// <summary>
        /// Associates the .dld extension with the running executable and its context menu. The icon
        /// file beside the executable is passed only when it exists; otherwise the association is
        /// made without an icon. Any exception is swallowed, so a failed registration leaves the
        /// program running with no message.
        /// </summary>
        private void RegisterExtension()
        {
            try
            {
                Associate.AssociateExt ext = new Associate.AssociateExt();
                // The icon path is built from the startup folder with a backslash separator, so it
                // matches the Windows path layout the association uses.
                string defaultIcon = Application.StartupPath + @"\DLD_FILE.ico";
                if (File.Exists(defaultIcon))
                {
                    ext.Associate("Dalbebex Friendly Designer", Application.ExecutablePath.ToString(), ".dld", defaultIcon);
                }
                else
                {
                    ext.Associate("Dalbebex Friendly Designer", Application.ExecutablePath.ToString(), ".dld");
                }
                ext.ExtensionContextMenu = ".dld";
                ext.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets every visible caption, tooltip and label from the MensajesDLD resources. It also
        /// clears the document caption, which Open fills again for the loaded model. It can be
        /// called again, because each tooltip is replaced with a new instance and the unit list is
        /// cleared before it is refilled.
        /// </summary>
        private void TraducirPantalla()
        {
            this.ribbon.ApplicationDocumentCaption = string.Empty;
            this.rPageDiseniador.Text = JALNENOR.Traducciones.MensajesDLD.Diseniador;
            this.gbxDisenio.Text = JALNENOR.Traducciones.MensajesDLD.Archivo;
            this.btnGrupoNuevo.Caption = JALNENOR.Traducciones.MensajesDLD.Nuevo;
            this.btnNuevo.Caption = JALNENOR.Traducciones.MensajesDLD.NuevaEtiqueta;
            this.btnAsitente.Caption = JALNENOR.Traducciones.MensajesDLD.Plantillas;
            this.btnAsitente.ShortcutKeyDisplayString = JALNENOR.Traducciones.MensajesDLD.AtajoAsistente;
            this.btnNuevoTicket.Caption = JALNENOR.Traducciones.MensajesDLD.NuevoTicket;
            this.btnAbrir.Caption = JALNENOR.Traducciones.MensajesDLD.Abrir;
            this.btnGrupoGuardar2.Caption = JALNENOR.Traducciones.MensajesDLD.Guardar;
            this.btnGuardar.Caption = JALNENOR.Traducciones.MensajesDLD.Guardar;
            this.btnGuardarComo.Caption = JALNENOR.Traducciones.MensajesDLD.GuardarComo;
            this.btnGuardarComo.ShortcutKeyDisplayString = JALNENOR.Traducciones.MensajesDLD.AtajoGuardar;
            this.btnAsitente.Caption = JALNENOR.Traducciones.MensajesDLD.Plantillas;
            this.gbxEdicion.Text = JALNENOR.Traducciones.MensajesDLD.Edicion;
            this.btnCopiar.Caption = JALNENOR.Traducciones.MensajesDLD.Copiar;
            this.btnPegar.Caption = JALNENOR.Traducciones.MensajesDLD.Pegar;
            this.btnDeshacer.Caption = JALNENOR.Traducciones.MensajesDLD.Deshacer;
            this.btnRehacer.Caption = JALNENOR.Traducciones.MensajesDLD.Rehacer;
            this.btnSeleccionarTodo.Caption = JALNENOR.Traducciones.MensajesDLD.SeleccionarTodo;
            this.btnBorrar.Caption = JALNENOR.Traducciones.MensajesDLD.Eliminar;
            this.gbxAyuda.Text = JALNENOR.Traducciones.MensajesDLD.AyudasDiseniador;
            // Each SuperTip is replaced with a fresh SuperToolTip before items are added, so
            // repeated calls do not stack duplicate text on the same button.
            this.btnEnviarAlFondo.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.btnEnviarAlFondo.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.EnviarFondo);
            this.btnEnviarAlFondo.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoEnviarFondo);
            this.btnTraerAlFrente.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.btnTraerAlFrente.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.TraerFrente);
            this.btnTraerAlFrente.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoTraerFrente);
            this.btnQuitarEspaciosHorizontales.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.btnQuitarEspaciosHorizontales.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.QuitarHorizontal);
            this.btnQuitarEspaciosHorizontales.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoQuitarHorizontal);
            this.btnQuitarEspaciosVerticales.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.btnQuitarEspaciosVerticales.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.QuitarVertical);
            this.btnQuitarEspaciosVerticales.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoQuitarVerical);
            this.btnIgualarAlto.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.btnIgualarAlto.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.IgualarAlto);
            this.btnIgualarAlto.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoIgualarAlto);
            this.btnIgualarAncho.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.btnIgualarAncho.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.IgularAncho);
            this.btnIgualarAncho.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoIgularAncho);
            this.btnIgualarTodo.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.btnIgualarTodo.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.IgualarTodo);
            this.btnIgualarTodo.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoIgualarTodo);
            this.btnAlinearAbajo.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.btnAlinearAbajo.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.AlinearInferiores);
            this.btnAlinearAbajo.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoAlinearInferiores);
            this.btnAlinearArriba.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.btnAlinearArriba.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.AlinearSuperiores);
            this.btnAlinearArriba.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoAlinearSuperiores);
            this.btnAlinearDerecha.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.btnAlinearDerecha.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.AlinearDerechos);
            this.btnAlinearDerecha.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoAlinarDerechos);
            this.btnAlinearIzquierda.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.btnAlinearIzquierda.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.AlinearIzquierdos);
            this.btnAlinearIzquierda.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoAlinearIzquierdos);
            this.btnImagenFondo.Caption = JALNENOR.Traducciones.MensajesDLD.PonerImagenFondo;
            this.btnQuitarImagenFondo.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.btnQuitarImagenFondo.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.QuitarImagenFondo);
            this.btnQuitarImagenFondo.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoQuitarFondo);
            this.chkAjustarImagen.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.chkAjustarImagen.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.AjustarImagenFondo);
            this.chkAjustarImagen.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoAjustarFondo);
            this.chkVisible.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.chkVisible.SuperTip.Items.Add(JALNENOR.Traducciones.MensajesDLD.Visible);
            this.chkVisible.SuperTip.Items.AddTitle(JALNENOR.Traducciones.MensajesDLD.InfoVisible);
            this.chkCuadricula.Caption = JALNENOR.Traducciones.MensajesDLD.Cuadricula;
            this.chkAumento.Caption = JALNENOR.Traducciones.MensajesDLD.Zoom;
            this.btnTamanio.Caption = JALNENOR.Traducciones.MensajesDLD.TamanioEtiqueta;
            this.btnFormato.Caption = JALNENOR.Traducciones.MensajesDLD.Formato;
            this.gbxConfiguracionFormato.Text = "Global";
            // The unit list is refilled in a fixed order, millimetres at index 0 and pixels at
            // index 1. CambiarUnidadMedida sets DataIndex to those positions, so reordering these
            // Add calls would show the wrong unit.
            this.cboUnidad.Strings.Clear();
            this.cboUnidad.Strings.Add(JALNENOR.Traducciones.MensajesDLD.Milimetros);
            this.cboUnidad.Strings.Add(JALNENOR.Traducciones.MensajesDLD.Pixeles);
            // The caption is refreshed only when an item is selected. With DataIndex at -1 the
            // Strings lookup is skipped and the caption keeps its old text.
            if (this.cboUnidad.DataIndex >= 0)
            {
                this.cboUnidad.Caption = this.cboUnidad.Strings[this.cboUnidad.DataIndex];
            }
            this.gbxDatosReales.Text = JALNENOR.Traducciones.MensajesDLD.Visualizacion;
            this.chkDatosReales.Caption = JALNENOR.Traducciones.MensajesDLD.DatosReales;
            this.cboArticulos.Caption = JALNENOR.Traducciones.MensajesDLD.Articulo;
            this.rPageEstilos.Text = JALNENOR.Traducciones.MensajesDLD.Config;
            this.gbxMascaras.Text = JALNENOR.Traducciones.MensajesDLD.Estilos;
            this.gbxIdiomas.Text = JALNENOR.Traducciones.MensajesDLD.Idioma;
            this.gbxLicencias.Text = JALNENOR.Traducciones.MensajesDLD.Licencias;
            this.btnLicencia.Caption = JALNENOR.Traducciones.MensajesDLD.Activar + " " + JALNENOR.Traducciones.MensajesDLD.Desactivar;
            this.rPageEnvio.Text = JALNENOR.Traducciones.MensajesDLD.EnvioRecepcion;
            this.gbxOperaciones.Text = JALNENOR.Traducciones.MensajesDLD.Balanzas;
            this.gbxEnvio.Text = JALNENOR.Traducciones.MensajesDLD.Envio;
            this.gbxConfiguracion.Text = JALNENOR.Traducciones.MensajesDLD.Configuracion;
            this.btnNuevaBalanza.Caption = JALNENOR.Traducciones.MensajesDLD.Nueva;
            this.btnBorrarBalanza.Caption = JALNENOR.Traducciones.MensajesDLD.Eliminar;
            this.txtFormato.Caption = JALNENOR.Traducciones.MensajesDLD.Formato;
            this.btnEnviar.Caption = JALNENOR.Traducciones.MensajesDLD.Enviar;
            this.btnEnviarVarios.Caption = JALNENOR.Traducciones.MensajesDLD.EnviarVarios;
            this.btnEnviarLogos.Caption = JALNENOR.Traducciones.MensajesDLD.EnviarLogos;
            this.gbxRecepcion.Text = JALNENOR.Traducciones.MensajesDLD.Recepcion;
            this.txtFormatoRecepcion.Caption = JALNENOR.Traducciones.MensajesDLD.PedirFormato;
            this.chkTodos.Caption = JALNENOR.Traducciones.MensajesDLD.Todos;
            this.btnRecibir.Caption = JALNENOR.Traducciones.MensajesDLD.Recibir;
            // Two column sets, the gc* and gc*2 columns, get the same captions, one for each scale
            // grid view switched by btnCambiarVista.
            this.gcNombre.Caption = JALNENOR.Traducciones.MensajesDLD.Nombre;
            this.gcIp.Caption = JALNENOR.Traducciones.MensajesDLD.IpPublica;
            this.gcPuerto.Caption = JALNENOR.Traducciones.MensajesDLD.PuertoRx;
            this.gcPuertoTx.Caption = JALNENOR.Traducciones.MensajesDLD.PuertoTx;
            this.gcDirMaestra.Caption = JALNENOR.Traducciones.MensajesDLD.Maestra;
            this.gcGrupo.Caption = JALNENOR.Traducciones.MensajesDLD.Grupo;
            this.gcModelo.Caption = JALNENOR.Traducciones.MensajesDLD.Modelo;
            this.txtIp.Caption = JALNENOR.Traducciones.MensajesDLD.Ip;
            this.gcNombre2.Caption = JALNENOR.Traducciones.MensajesDLD.Nombre;
            this.gcIp2.Caption = JALNENOR.Traducciones.MensajesDLD.IpPublica;
            this.gcPuerto2.Caption = JALNENOR.Traducciones.MensajesDLD.PuertoRx;
            this.gcPuertoTx2.Caption = JALNENOR.Traducciones.MensajesDLD.PuertoTx;
            this.gcDirMaestra2.Caption = JALNENOR.Traducciones.MensajesDLD.Maestra;
            this.gcGrupo2.Caption = JALNENOR.Traducciones.MensajesDLD.Grupo;
            this.gcModelo2.Caption = JALNENOR.Traducciones.MensajesDLD.Modelo;
            this.btnCambiarVista.Caption = JALNENOR.Traducciones.MensajesDLD.CambiarVista;
            this.gbxCambioVista.Text = JALNENOR.Traducciones.MensajesDLD.VistaBalanzas;
            this.gcIdTienda2.Caption = JALNENOR.Traducciones.MensajesDLD.Tienda;
            this.splitControlesDisenio.Panel1.Text = "";
            this.splitPropiedadesPrevisualizacion.Panel1.Text = JALNENOR.Traducciones.MensajesDLD.Propiedades;
            // These labels fill the help panel that explains date, time and numeric format
            // patterns in the user's language.
            this.lblFechaHora.Text = JALNENOR.Traducciones.MensajesDLD.F_FechaHora;
            this.lbl_d.Text = JALNENOR.Traducciones.MensajesDLD.F_d;
            this.lbl_dd.Text = JALNENOR.Traducciones.MensajesDLD.F_dd;
            this.lbl_ddd.Text = JALNENOR.Traducciones.MensajesDLD.F_ddd;
            this.lbl_dddd.Text = JALNENOR.Traducciones.MensajesDLD.F_dddd;
            this.lbl_M.Text = JALNENOR.Traducciones.MensajesDLD.F_M;
            this.lbl_MM.Text = JALNENOR.Traducciones.MensajesDLD.F_MM;
            this.lbl_MMM.Text = JALNENOR.Traducciones.MensajesDLD.F_MMM;
            this.lbl_MMMM.Text = JALNENOR.Traducciones.MensajesDLD.F_MMMM;
            this.lbl_y.Text = JALNENOR.Traducciones.MensajesDLD.F_y;
            this.lbl_yy.Text = JALNENOR.Traducciones.MensajesDLD.F_yy;
            this.lbl_yyy.Text = JALNENOR.Traducciones.MensajesDLD.F_yyyy;
            this.lbl_h.Text = JALNENOR.Traducciones.MensajesDLD.F_h;
            this.lbl_hh.Text = JALNENOR.Traducciones.MensajesDLD.F_hh;
            this.lbl_H1.Text = JALNENOR.Traducciones.MensajesDLD.F_H1;
            this.lbl_H2.Text = JALNENOR.Traducciones.MensajesDLD.F_HH1;
            this.lbl_m1.Text = JALNENOR.Traducciones.MensajesDLD.F_m1;
            this.lbl_m2.Text = JALNENOR.Traducciones.MensajesDLD.F_mm1;
            this.lbl_s.Text = JALNENOR.Traducciones.MensajesDLD.F_s;
            this.lbl_ss.Text = JALNENOR.Traducciones.MensajesDLD.F_ss;
            this.lblInfoSeparador.Text = JALNENOR.Traducciones.MensajesDLD.F_InfoSeparador;
            this.lblNumericos.Text = JALNENOR.Traducciones.MensajesDLD.F_Numericos;
            this.lbl_0.Text = JALNENOR.Traducciones.MensajesDLD.F_0;
            this.lbl_0punto0.Text = JALNENOR.Traducciones.MensajesDLD.F_0punto0;
            this.lbl_0punto00.Text = JALNENOR.Traducciones.MensajesDLD.F_0punto00;
            this.lbl_0punto000.Text = JALNENOR.Traducciones.MensajesDLD.F_0punto000;
            this.lblInfoEntero.Text = JALNENOR.Traducciones.MensajesDLD.F_InfoEntera;
            this.lblInfoDecimal.Text = JALNENOR.Traducciones.MensajesDLD.F_InfoDecimal;
        }

        /// <summary>
        /// Matches ribbon groups and buttons to the current design. gbxConfiguracionFormato is
        /// hidden first and shown again only for a BIL LPO label, so every other path leaves it
        /// hidden. With no design loaded, the send, format, editing, help and real-data controls
        /// are hidden, but the send and receive page stays visible so scales can still be managed.
        /// Labels get the full editing toolset with radioGroup hidden, and the send and receive
        /// page is hidden for C1100. Tickets lose the label-only tools and get radioGroup instead.
        /// </summary>
        private void CambiarConfiguracion()
        {
            this.gbxConfiguracionFormato.Visible = false;
            if (this.panelDesign1.Design == null)
            {
                this.btnEnviar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.txtFormato.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.gbxEdicion.Visible = false;
                this.gbxAyuda.Visible = false;
                this.gbxDatosReales.Visible = false;
                this.rPageEnvio.Visible = true;
            }
            else if (this.panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
            {
                this.btnEnviar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.txtFormato.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.gbxEdicion.Visible = true;
                this.btnCopiar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.btnPegar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.btnImagenFondo.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.btnQuitarImagenFondo.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.chkVisible.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.chkAjustarImagen.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.btnTamanio.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.chkAumento.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.gbxAyuda.Visible = true;
                this.gbxDatosReales.Visible = true;
                this.radioGroup.Visible = false;
                if (this.panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.BALANZA_PC)
                {
                    // For a C1100 label the whole send and receive page is hidden. Every other
                    // label model shows it.
                    this.rPageEnvio.Visible = false;
                }
                else
                {
                    this.rPageEnvio.Visible = true;
                }
                if (this.panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                {
                    this.gbxConfiguracionFormato.Visible = true;
                }
            }
            else if (this.panelDesign1.Design.Tipo == Design.TIPO.TICKET)
            {
                this.btnEnviar.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.txtFormato.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                this.gbxEdicion.Visible = true;
                this.btnCopiar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.btnPegar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.btnImagenFondo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.btnQuitarImagenFondo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.chkVisible.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.chkAjustarImagen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.btnTamanio.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.chkAumento.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                this.gbxAyuda.Visible = false;
                this.gbxDatosReales.Visible = false;
                this.radioGroup.Visible = true;
                this.rPageEnvio.Visible = true;
                // A ticket cannot keep a background image, so any image left from a previous label
                // is removed and the visibility checkbox is unchecked to match.
                if (this.panelDesign1.ImgFondo != null)
                {
                    this.panelDesign1.ImgFondo = null;
                    this.chkVisible.Checked = false;
                }
            }
            // This runs on every path, including when no design is loaded, so the help group
            // always carries the translated design title.
            this.gbxAyuda.Text = JALNENOR.Traducciones.MensajesDLD.Disenio;
        }

        /// <summary>
        /// Switches the whole designer between millimetres and pixels. The static Design.Unidad is
        /// set first, so the grid refresh that follows already shows values in the new unit. Both
        /// rulers change scale mode and major interval together. Elemento.EscalaUnidades is derived
        /// from the horizontal ruler only, as its scale divided by the major interval, and the grid
        /// spacing is a fixed number of units times that factor. For a unit other than MM or PX,
        /// only Design.Unidad changes before the final repaint.
        /// </summary>
        private void CambiarUnidadMedida(Design.UNIDAD_MEDIDA un)
        {
            Design.Unidad = un;
            if (un == Design.UNIDAD_MEDIDA.MM)
            {
                this.lblUnidad.Text = JALNENOR.Traducciones.MensajesDLD.mm;
                this.reglaHorizontal.ScaleMode = enumScaleMode.smMillimetres;
                this.reglaVertical.ScaleMode = enumScaleMode.smMillimetres;
                // In millimetres the ruler is marked every 10 units.
                this.reglaHorizontal.MajorInterval = 10;
                this.reglaVertical.MajorInterval = 10;
                // Index 0 is the millimetre entry added by TraducirPantalla, and the caption is
                // copied from it so the combo shows the active unit.
                this.cboUnidad.DataIndex = 0;
                this.cboUnidad.Caption = this.cboUnidad.Strings[this.cboUnidad.DataIndex];
                // For example, if the ruler scale were 40, EscalaUnidades would be 40 / 10 = 4 per
                // millimetre, and the grid below would be 4 × 5 = 20, one line every 5 mm.
                Elemento.EscalaUnidades = this.reglaHorizontal.scale / this.reglaHorizontal.MajorInterval;
                this.panelDesign1.DistanciaGrid = Elemento.EscalaUnidades * 5f;
                this.propertyGridControl1.Refresh();
                this.panelDesign1.Refresh();
            }
            else if (un == Design.UNIDAD_MEDIDA.DOTS)
            {
                this.lblUnidad.Text = JALNENOR.Traducciones.MensajesDLD.px;
                this.reglaHorizontal.ScaleMode = enumScaleMode.smPixels;
                this.reglaVertical.ScaleMode = enumScaleMode.smPixels;
                // In pixels the ruler is marked every 100 units.
                this.reglaHorizontal.MajorInterval = 100;
                this.reglaVertical.MajorInterval = 100;
                this.cboUnidad.DataIndex = 1;
                this.cboUnidad.Caption = this.cboUnidad.Strings[this.cboUnidad.DataIndex];
                // For example, if the ruler scale were 100, EscalaUnidades would be 100 / 100 = 1,
                // and the grid below would be 1 × 50 = 50, one line every 50 pixels.
                Elemento.EscalaUnidades = this.reglaHorizontal.scale / this.reglaHorizontal.MajorInterval;
                this.panelDesign1.DistanciaGrid = Elemento.EscalaUnidades * 50f;
                this.propertyGridControl1.Refresh();
                this.panelDesign1.Refresh();
            }
            // These repaints run for every unit, so the canvas, the element grid and the property
            // values all redraw with the new scale.
            this.panelDesign1.Invalidate();
            this.grdElementos.Invalidate();
            this.propertyGridControl1.Refresh();
        }
    }
}
