/*
 * Drives the side panel of the maintenance window. It builds the shop-and-scale canvas through
 * FrmMultitienda, shows the clicked shop or scale in a PropertyGrid, and writes each edited grid
 * value back onto the matching canvas control, which saves it one column at a time. Clicks enter
 * through ResultadoClickSobreControl, which sets the selection marks, builds a properties object
 * that depends on the user's permissions and puts it in grdDatos. grdDatos_PropertyValueChanged
 * then routes each edit by the object's type name to the shop, scale or CS1100 handler. The
 * communication buttons turn the checked scales (or all scales, after confirmation) into Balanza
 * descriptors, check addresses against the database and open FrmComunicaciones. FormMenuPrincipal
 * must be set before Load, because nearly every method needs the frmMultitienda that
 * CargarEstructura creates.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Net;

namespace Mantenimientos
{
    /// <summary>
    /// Borderless form with no control box, kept out of the taskbar. It is shown next to the
    /// FrmMultitienda canvas that CargarEstructura opens as an MDI child of frmPrincipalManten.
    /// </summary>
    public class frmMenuDesign : GarbeLor.OtherControls.Form
    {
        /// <summary>
        /// Host window. It must be assigned through FormMenuPrincipal before Load, because
        /// CargarEstructura makes it the MDI parent of the canvas and asks it for the shop width
        /// and height.
        /// </summary>
        private frmPrincipalManten frmMenuPrincipal;
        /// <summary>
        /// Canvas that holds the shop controls and their scale buttons. It is null until
        /// CargarEstructura runs. Its Tiendas collection and TiendaSeleccionada are what every
        /// lookup, selection pass and communication list in this form walks, so those methods need
        /// Load to have completed.
        /// </summary>
        private Mantenimientos.Controls.FrmMultitienda frmMultitienda;
        /// <summary>
        /// CargarEstructura replaces this with a three-table result: companies, shops and scales,
        /// in that order.
        /// </summary>
        private DataSet ds = new DataSet();

        //Propiedades empresa
        private bool showShop = true;

        #region Textos propiedades
        /// <summary>
        /// Property captions in the current language, read once when the form is built. The edit
        /// handlers compare e.ChangedItem.Label with these strings, so an edit only reaches its
        /// branch when the grid shows exactly the same translated text as the one captured here.
        /// </summary>
        private String NAME = GarbeLor.AccesoMensajes.ObtenerTraduccion("nombre");
        private String BACKGROUNDIMAGE = GarbeLor.AccesoMensajes.ObtenerTraduccion("imagen");
        private String BACKGROUNDIMAGELAYOUT = GarbeLor.AccesoMensajes.ObtenerTraduccion("diseno");
        private String DECIMALES = GarbeLor.AccesoMensajes.ObtenerTraduccion("decimales");
        /// <summary>
        /// DivisaMoneda also rewrites this caption by appending the currency in brackets. After
        /// that setter has run, the currency branch of AsignarPropiedadesShop matches only the
        /// suffixed text.
        /// </summary>
        private String MONEDA = GarbeLor.AccesoMensajes.ObtenerTraduccion("moneda");

        private String DIRMAESTRA = GarbeLor.AccesoMensajes.ObtenerTraduccion("dirMaestra");
        private String DIRIP = GarbeLor.AccesoMensajes.ObtenerTraduccion("dirIP");
        private String PORTRX = GarbeLor.AccesoMensajes.ObtenerTraduccion("puertoRX");
        private String PORTTX = GarbeLor.AccesoMensajes.ObtenerTraduccion("puertoTx");
        /// <summary>
        /// Used only by the CS1100 handler, where the edited value lands in the control's
        /// PuertoMySQL.
        /// </summary>
        private String PORT = GarbeLor.AccesoMensajes.ObtenerTraduccion("Port");
        private String MODELO = GarbeLor.AccesoMensajes.ObtenerTraduccion("modelo");
        private String ID_CONFIGURACION = GarbeLor.AccesoMensajes.ObtenerTraduccion("IdConfiguracion");
        private String TIPODISPLAY = GarbeLor.AccesoMensajes.ObtenerTraduccion("display");
        private String ID_PUBLICIDAD = GarbeLor.AccesoMensajes.ObtenerTraduccion("IdPublicidad");
        private String BACKCOLOR = GarbeLor.AccesoMensajes.ObtenerTraduccion("color");
        private String ASOCIACION_ARTICULOS = GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_articulo_Titulo");
        private String LISTA_GRUPOS_VENDEDORES = GarbeLor.AccesoMensajes.ObtenerTraduccion("ListaGruposVendedores");
        private String LISTA_FORMATOS = GarbeLor.AccesoMensajes.ObtenerTraduccion("FormatosTicket");
        private String LISTAR_FIN_DE_DIA = GarbeLor.AccesoMensajes.ObtenerTraduccion("ListarFinDeDia");
        private String ID_GRUPO_MACROS = GarbeLor.AccesoMensajes.ObtenerTraduccion("IdGrupoMacros");
        private String IMPORTAR_CLIENTES = GarbeLor.AccesoMensajes.ObtenerTraduccion("ImportarClientes");
        private String DECIMALESPESO = GarbeLor.AccesoMensajes.ObtenerTraduccion("DecimalesPesoBalanza");
        #endregion

        /// <summary>
        /// InitializeComponent has to run first, because CargarTextosIdiomas writes into labels and
        /// buttons that exist only after it.
        /// </summary>
        public frmMenuDesign()
        {
            InitializeComponent();
            CargarTextosIdiomas();
        }

        #region Carga de textos
        /// <summary>
        /// Replaces the designer's fixed captions with translations and uppercases the section
        /// headers. The configuration header starts with the shop suffix; MuestraPropiedadesControl
        /// later switches that suffix between shop and scale each time the grid is refilled.
        /// </summary>
        private void CargarTextosIdiomas()
        {
            this.lblDatosEmpresa.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("gbDatosEmpresa").ToUpper();
            this.lblDirIpPc.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("lblDirIpPc");

            this.lblEstructura.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("Alta").ToUpper() + " " + GarbeLor.AccesoMensajes.ObtenerTraduccion("gbEstructura").ToUpper();

            this.btnTienda.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("btnTienda");
            this.btnBalanza.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("btnBalanza");
            
            this.lblDatosConfiguracion.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("gbConfiguracion").ToUpper()
                                              +" "+ GarbeLor.AccesoMensajes.ObtenerTraduccion("btnTienda").ToUpper();

            this.lblComunicaciones.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("gbComunicaciones").ToUpper();

            this.btnEnvioModificaciones.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("btnEnvioModificaciones");
            this.btnRecogidaVentas.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("btnPeticionVentas");
            this.btnCierreTienda.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("btnCierreTienda");
            this.btnInicializacion.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("btnInicializacion");
            this.btnEnvioFicheroTx.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("btnEnvioFicheroTx");
        }
        #endregion

        #region Cargas y obtencion de datos empresa

        /// <summary>
        /// The order matters. The combo is filled with this PC's addresses before DirIpEmpresa
        /// writes its text. The snapshot is taken only after that setter has validated the stored
        /// address or set it to null, so ValoresModificadosEmpresa starts out reporting no change.
        /// </summary>
        private void CargarEmpresa(DataRow fEmpresa)
        {
            CargarComboDireccionesIpPc();
            
            this.DirIpEmpresa = Convert.ToString(fEmpresa["Dir_IP"]);

            valoresOriginalesEmpresa = GetValoresEmpresa();
        }
        /// <summary>
        /// The items added are IPAddress objects, not strings. Each call appends and nothing here
        /// clears the list, so the combo shows the addresses once for every call.
        /// </summary>
        private void CargarComboDireccionesIpPc()
        {
            // GetHostAddresses on the local host name can return both IPv4 and IPv6 entries. Only
            // the entries that IsValidIpDirection accepts, with false as its second argument, are
            // offered in the combo.
            IPAddress[] direcciones = Dns.GetHostAddresses(Dns.GetHostName());

            for (int i = 0; i < direcciones.Length; i++)
            {
                if (SolmeZo.FuncionesComunes.IsValidIpDirection(Convert.ToString(direcciones[i]), false))
                {
                    comboBoxEdit1.Properties.Items.Add(direcciones[i]);
                }
            }
        }

        public frmPrincipalManten FormMenuPrincipal
        {
            get
            {
                return frmMenuPrincipal;
            }
            set
            {
                frmMenuPrincipal = value;
            }
        }

        /// <summary>
        /// Reads and writes grdDatos.SelectedObject directly. Setting it replaces the whole grid,
        /// which then edits the new object.
        /// </summary>
        public Object Propiedades
        {
            get { return grdDatos.SelectedObject; }
            set
            {
                grdDatos.SelectedObject = value;
            }
        }
        private bool seleccionadoTienda;
        /// <summary>
        /// In this form it is set only through ActivarBotonEstructura, which always sets it
        /// opposite to SeleccionadoBalanza.
        /// </summary>
        public bool SeleccionadoTienda
        {
            get { return seleccionadoTienda; }
            set
            {
                seleccionadoTienda = value;
            }
        }
        private bool seleccionadoBalanza;
        public bool SeleccionadoBalanza
        {
            get { return seleccionadoBalanza; }
            set
            {
                seleccionadoBalanza = value;
            }
        }
        /// <summary>
        /// ShowShop and ShowScale are kept as opposites. Setting either one sets the other to the
        /// inverse, so exactly one of the two fields is true after any assignment.
        /// </summary>
        public bool ShowShop
        {
            get
            {
                return showShop;
            }
            set
            {
                showShop = value;
                showScale = !value;
            }
        }
        private bool showScale = false;
        public bool ShowScale
        {
            get
            {
                return showScale;
            }
            set
            {
                showScale = value;
                showShop = !value;
            }
        }
        /// <summary>
        /// The only company value tracked for change detection is the PC address.
        /// ValoresModificadosEmpresa compares this value with the snapshot taken at load.
        /// </summary>
        private String GetValoresEmpresa()
        {
            return this.dirIpEmpresa;
        }
        /// <summary>
        /// Holds either null or a string that passed IsValidIpDirection. The setter below stores
        /// nothing else.
        /// </summary>
        private String dirIpEmpresa;
        public String DirIpEmpresa
        {
            get
            {
                return dirIpEmpresa;
            }
            set
            {
                // Null or empty input stores null, and so does input that IsValidIpDirection
                // rejects. For example, a typed address that fails the check leaves the field
                // null.
                if (!String.IsNullOrEmpty(value))
                {
                    if (SolmeZo.FuncionesComunes.IsValidIpDirection(Convert.ToString(value)))
                    {
                        this.dirIpEmpresa = value;
                    }
                    else { this.dirIpEmpresa = null; }
                }
                else { this.dirIpEmpresa = null; }
                // This runs on every set, including the rejected case. Writing the stored value
                // back is what blanks the visible combo text after an invalid entry.
                comboBoxEdit1.Text = dirIpEmpresa;
            }
        }
        #endregion

        #region Método para chequear que cuando calcule las nuevas direcciones estén sin uso
        /// <summary>
        /// Guarda las direcciones maestras ocupadas, para calcular nuevas direcciones no utilizadas
        /// </summary>
        private void GuardaDireccionMaestraOcupada(Mantenimientos.PropertiesFiles.PropertiesScale ps, Mantenimientos.Controls.MyButtonScale c)
        {
            // Both lists on the properties object are rebuilt from scratch, so they describe the
            // canvas as it is at the moment the grid is filled, not as it was on an earlier click.
            ps.aDireccionMaestraOcupada.Clear();
            ps.lstBalanzas.Clear();

            int idBalanza = c.IdBalanza;
            // Master addresses are taken only from the shop currently selected on the canvas. The
            // scale being edited is left out by matching its IdBalanza.
            foreach (Control control in frmMultitienda.TiendaSeleccionada.Controls)
            {
                if (control is Mantenimientos.Controls.MyButtonScale && ((Mantenimientos.Controls.MyButtonScale)control).IdBalanza != idBalanza)
                {
                    ps.aDireccionMaestraOcupada.Add(((Mantenimientos.Controls.MyButtonScale)control).DireccionMaestra);
                }
            }

            foreach (DictionaryEntry de in frmMultitienda.Tiendas)
            {
                Mantenimientos.Controls.MyFormShop tienda = de.Value as Mantenimientos.Controls.MyFormShop;
                foreach (Control control in tienda.Controls)
                {
                    if (control is Mantenimientos.Controls.MyButtonScale && ((Mantenimientos.Controls.MyButtonScale)control).IdBalanza != idBalanza)
                    {
                        Mantenimientos.Controls.MyButtonScale balanza = (Mantenimientos.Controls.MyButtonScale)control;
                        ps.lstBalanzas.Add(balanza.DireccionIp + ":" + balanza.PuertoTx + ":" + balanza.PuertoRx);
                    }
                }
            }
        }
        #endregion

        #region Funciones de botones y clicks
        /// <summary>
        /// Sets the selection marks for a click on a scale button or a shop. It returns the control
        /// whose properties should be shown, or null when nothing ends up selected. Only the
        /// children of TiendaSeleccionada are scanned, and a scale is identified by its IdTienda
        /// and IdBalanza together.
        /// </summary>
        private Control ClickSobreControl(Control controlOrigen)
        {
            Control controlSeleccionado = null;

            #region Control seleccionado MyButtonScale
            // Any click on a scale switches the panel to scale mode first, even when the click
            // ends up clearing its mark.
            if (controlOrigen is Mantenimientos.Controls.MyButtonScale)
            {
                ShowScale = true;
                // SimpleClick chooses between the two behaviours. In this branch the clicked scale
                // becomes the only selection; the else branch toggles its mark instead.
                if (((Mantenimientos.Controls.MyButtonScale)controlOrigen).SimpleClick)
                {
                #region Bacalao 1
                    // When no shop is selected on the canvas, no marks change and the method
                    // returns null.
                    if (frmMultitienda.TiendaSeleccionada != null)
                    {
                        //Desmarco la tienda si esta seleccionada
                        if (((Mantenimientos.Controls.MyFormShop)((Mantenimientos.Controls.MyButtonScale)controlOrigen).Parent).Seleccionado)
                        {
                            ((Mantenimientos.Controls.MyFormShop)((Mantenimientos.Controls.MyButtonScale)controlOrigen).Parent).Seleccionado = false;
                        }
                        // Every other scale in the shop is set back to SimpleClick and unmarked,
                        // so a single click always leaves exactly one scale marked. Its parent
                        // shop was unmarked just above.
                        foreach (Control control in frmMultitienda.TiendaSeleccionada.Controls)
                        {
                            if (control is Mantenimientos.Controls.MyButtonScale)
                            {
                                if (((Mantenimientos.Controls.MyButtonScale)control).IdTienda == ((Mantenimientos.Controls.MyButtonScale)controlOrigen).IdTienda
                                    && ((Mantenimientos.Controls.MyButtonScale)control).IdBalanza == ((Mantenimientos.Controls.MyButtonScale)controlOrigen).IdBalanza)
                                {
                                    ((Mantenimientos.Controls.MyButtonScale)control).Seleccionado = true;
                                    // The result is the clicked control itself, not the matching
                                    // child found by the loop.
                                    controlSeleccionado = controlOrigen;
                                    ActivarBotonEstructura(this.btnBalanza);
                                }
                                else
                                {
                                    ((Mantenimientos.Controls.MyButtonScale)control).SimpleClick = true;
                                    if (((Mantenimientos.Controls.MyButtonScale)control).Seleccionado)
                                    {
                                        ((Mantenimientos.Controls.MyButtonScale)control).Seleccionado = false;
                                    }
                                }
                            }
                        }
                    }
                #endregion
                }
                else
                {
                #region Bacalao 2
                    // Toggle path. The clicked scale flips its mark; if the mark is now on, that
                    // scale is the result, otherwise the first other scale still marked is
                    // returned. Example: scales A and B are marked and A is clicked again; A is
                    // unmarked and B is returned.
                    if (frmMultitienda.TiendaSeleccionada != null)
                    {
                        //Desmarco la tienda si esta seleccionada
                        if (((Mantenimientos.Controls.MyFormShop)((Mantenimientos.Controls.MyButtonScale)controlOrigen).Parent).Seleccionado)
                        {
                            ((Mantenimientos.Controls.MyFormShop)((Mantenimientos.Controls.MyButtonScale)controlOrigen).Parent).Seleccionado = false;
                        }
                        foreach (Control control in frmMultitienda.TiendaSeleccionada.Controls)
                        {
                            if (control is Mantenimientos.Controls.MyButtonScale)
                            {
                                if (((Mantenimientos.Controls.MyButtonScale)control).IdTienda == ((Mantenimientos.Controls.MyButtonScale)controlOrigen).IdTienda
                                    && ((Mantenimientos.Controls.MyButtonScale)control).IdBalanza == ((Mantenimientos.Controls.MyButtonScale)controlOrigen).IdBalanza)
                                {
                                    ((Mantenimientos.Controls.MyButtonScale)control).Seleccionado = !((Mantenimientos.Controls.MyButtonScale)control).Seleccionado;

                                    if (((Mantenimientos.Controls.MyButtonScale)control).Seleccionado)
                                    {
                                        controlSeleccionado = controlOrigen;
                                        ActivarBotonEstructura(this.btnBalanza);
                                    }
                                }
                                else if (controlSeleccionado == null && ((Mantenimientos.Controls.MyButtonScale)control).Seleccionado)
                                {
                                    controlSeleccionado = control;
                                }
                            }
                        }
                    }
                    if (controlSeleccionado == null)
                    {
                        controlOrigen = controlOrigen.Parent;
                    }
                #endregion
                }
            }
        #endregion

        #region Control seleccionado MyFormShop
            else if (controlOrigen is Mantenimientos.Controls.MyFormShop)
            {
                // A click on a shop switches to shop mode and toggles the shop's mark. A shop that
                // was already marked is unmarked, and the method then returns null.
                ShowShop = true;
                if (!((Mantenimientos.Controls.MyFormShop)controlOrigen).Seleccionado)
                {
                    ((Mantenimientos.Controls.MyFormShop)controlOrigen).Seleccionado = true;
                    controlSeleccionado = controlOrigen;
                    ActivarBotonEstructura(this.btnTienda);
                }
                else
                {
                    ((Mantenimientos.Controls.MyFormShop)controlOrigen).Seleccionado = false;
                }
                // Desmarco los elementos seleccionados
                foreach (Control control in frmMultitienda.TiendaSeleccionada.Controls)
                {
                    // Scale marks in the selected shop are cleared whichever way the toggle went,
                    // so a marked shop and a marked scale never show at the same time.
                    if (control is Mantenimientos.Controls.MyButtonScale && ((Mantenimientos.Controls.MyButtonScale)control).Seleccionado)
                    {
                        ((Mantenimientos.Controls.MyButtonScale)control).Seleccionado = false;
                    }
                }
            }
            #endregion
            return controlSeleccionado;
        }
        /// <summary>
        /// Elemento seleccionado
        /// </summary>
        private void ActivarBotonEstructura(Button btn)
        {
            // The match is made on the button's Name string, so renaming btnBalanza or btnTienda
            // in the designer stops these flags from being set. Any other name leaves both flags
            // unchanged.
            if (btn.Name == "btnBalanza")
            {
                this.SeleccionadoTienda = false;
                this.SeleccionadoBalanza = true;
            }
            else if (btn.Name == "btnTienda")
            {
                this.SeleccionadoTienda = true;
                this.SeleccionadoBalanza = false;
            }
        }
        #endregion

        #region Property grid y asociacion de datos
        /// <summary>
        /// Asigna los valores al control visual
        /// </summary>
        private void AsignarPropiedadesShop(Mantenimientos.Controls.MyFormShop control, Mantenimientos.PropertiesFiles.PropertiesShop propiedades, PropertyValueChangedEventArgs e)
        {
            // Each check compares the edited row's caption with a translated label. Only one row
            // changes per event, so at most one of these independent ifs does any work. A name
            // change first updates the canvas caption through frmMultitienda, when the canvas
            // exists, and then stores the name on the control and saves it.
            if (e.ChangedItem.Label == NAME)
            {
                if (frmMultitienda != null)
                {
                    frmMultitienda.CambiarDatosTienda(control, propiedades.NombreTienda);
                }
                control.NombreTienda = propiedades.NombreTienda;
                control.GuardarCampoTienda("Nombre");
            }

            // Each branch copies one value onto the shop control and then saves that single column
            // by name through GuardarCampoTienda.
            if (e.ChangedItem.Label == BACKGROUNDIMAGE)
            {
                control.RutaImagen = propiedades.BackgroundImage;
                control.GuardarCampoTienda("PathImagen");
            }
            if (e.ChangedItem.Label == BACKGROUNDIMAGELAYOUT)
            {
                // The grid holds the layout as an ImageLayout value, and the control stores it as
                // the integer value of that enum.
                control.ValorLayoutImagen = (int)((System.Windows.Forms.ImageLayout)propiedades._backgroundImageLayout);
                control.GuardarCampoTienda("DisenoImagen");
            }
            if (e.ChangedItem.Label == DECIMALES)
            {
                // The amount decimals in force are read before anything is saved, so the price
                // conversion below knows which count it is converting from.
                int decimalesAplicarAnterior = Formato.Estilos.ObtenerDecimalesImporte();

                // BalanzasGrupo refuses the change when the article groups of this shop's scales
                // are also used by scales of another shop. See that method for how the rule is
                // worked out.
                if (this.BalanzasGrupo(control.IdTienda))
                {
                    control.DecimalesPrecio = propiedades.nDecimalesPrecio;
                    control.GuardarCampoTienda("DecimalesPrecio");
                    // The decimals are read again after saving. All stored prices are rescaled
                    // only if the effective count actually moved, for example from 2 to 3.
                    int decimalesAplicarActual = Formato.Estilos.ObtenerDecimalesImporte();
                    if (decimalesAplicarActual != decimalesAplicarAnterior)
                    {
                        GarbeLor.FuncionesGenerales.CambiaTodosPrecios(decimalesAplicarAnterior, decimalesAplicarActual);
                    }
                }
                else
                {
                    GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("DecimalesNoValidos"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // When the change is refused, the grid object is set back to the value still
                    // held by the control, so the grid and the control agree again.
                    propiedades.nDecimalesPrecio = control.DecimalesPrecio;
                }
            }
            if (e.ChangedItem.Label == MONEDA)
            {
                // A lone percent sign is refused and the grid value is cleared to an empty string.
                // The control keeps its previous currency and nothing is saved.
                if ("%".Equals(propiedades.Moneda))
                {
                    GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("MonedaNoValida"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                    propiedades.Moneda = "";
                }
                else
                {
                    control.Moneda = propiedades.Moneda;
                    control.GuardarCampoTienda("Moneda");
                }
            }
        }
        /// <summary>
        /// Asigna los valores al control visual
        /// </summary>
        private void AsignarPropiedadesScale(Control control, Mantenimientos.PropertiesFiles.PropertiesScale propiedades, PropertyValueChangedEventArgs e)
        {
            // This is an else-if chain on the edited caption. Every branch casts the control to
            // MyButtonScale and uses it, so the caller must pass a non-null scale button. A name
            // change also sends the current master address to CambiarDatosBalanza.
            if (e.ChangedItem.Label == NAME)
            {
                if (frmMultitienda != null)
                {
                    frmMultitienda.CambiarDatosBalanza(((Mantenimientos.Controls.MyButtonScale)control), propiedades.NombreBalanza, propiedades.DireccionMaestra);
                }
                ((Mantenimientos.Controls.MyButtonScale)control).Nombre = propiedades.NombreBalanza;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("Nombre");
            }
            else if (e.ChangedItem.Label == DIRMAESTRA)
            {
                // The master address goes to CambiarDatosBalanza together with the name, and it is
                // saved in the DireccionLogica column.
                if (frmMultitienda != null)
                {
                    frmMultitienda.CambiarDatosBalanza(((Mantenimientos.Controls.MyButtonScale)control), propiedades.NombreBalanza, propiedades.DireccionMaestra);
                }
                ((Mantenimientos.Controls.MyButtonScale)control).DireccionMaestra = propiedades.DireccionMaestra;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("DireccionLogica");
            }
            else if (e.ChangedItem.Label == DIRIP)
            {

                ((Mantenimientos.Controls.MyButtonScale)control).DireccionIp = propiedades.DireccionIp;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("Dir_IP");
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("Dir_IP_Publica");
            }
            else if (e.ChangedItem.Label == PORTRX)
            {
                ((Mantenimientos.Controls.MyButtonScale)control).PuertoRx = propiedades.PuertoRx;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("PuertoRecepcion_Rx");
            }
            else if (e.ChangedItem.Label == PORTTX)
            {
                ((Mantenimientos.Controls.MyButtonScale)control).PuertoTx = propiedades.PuertoTx;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("PuertoEnvio_Tx");
            }
            else if (e.ChangedItem.Label == MODELO)
            {
                // Model change. This flag records whether the advert association must be rebuilt
                // after the new model is applied. It is raised when the model changes on a scale
                // with a graphic display, or when the model changes to D_9xx on a scale whose
                // display is not TFT7.
                Boolean recargarPublicidadTemproal = false;

                if (Convert.ToString(((Mantenimientos.Controls.MyButtonScale)control).ModeloBalanzaTradicional) != Convert.ToString(propiedades._modeloBalanzaTradicional)
                    && ((Mantenimientos.Controls.MyButtonScale)control).ModelosDisplay == (int)Saco.TDisplay.Grafico)
                {
                    recargarPublicidadTemproal = true;
                }

                //Caso de D-9xx
                if (Convert.ToString(((Mantenimientos.Controls.MyButtonScale)control).ModeloBalanzaTradicional) != Convert.ToString(propiedades._modeloBalanzaTradicional)
                    && Convert.ToInt32(propiedades._modeloBalanzaTradicional) == ((int)Saco.ModeloBalanzaTradicional.D_9xx)
                    && ((Mantenimientos.Controls.MyButtonScale)control).ModelosDisplay != (int)Saco.TDisplay.TFT7)
                {
                    recargarPublicidadTemproal = true;
                }
                // H_52x and D_9xx get the temporary offer attached, and every other model has it
                // removed. This step runs even when the selected model is unchanged.
                if (Convert.ToInt32(propiedades._modeloBalanzaTradicional) == ((int)Saco.ModeloBalanzaTradicional.H_52x)
                    || Convert.ToInt32(propiedades._modeloBalanzaTradicional) == ((int)Saco.ModeloBalanzaTradicional.D_9xx))
                {
                    ((Mantenimientos.Controls.MyButtonScale)control).AsociarOfertaTemporal();
                }
                else
                {
                    ((Mantenimientos.Controls.MyButtonScale)control).DesasociarOfertaTemporal();
                }

                ((Mantenimientos.Controls.MyButtonScale)control).ActualizaModeloBalanzaTradicional(Convert.ToInt32((Saco.ModeloBalanzaTradicional)propiedades._modeloBalanzaTradicional), true);
               
                //Para obtener el nuevo valor de idConfiguracion por defecto segun el modelo seleccionado
                if (this.grdDatos.SelectedObject is Mantenimientos.PropertiesFiles.PropertiesScale)
                {
                    ((Mantenimientos.PropertiesFiles.PropertiesScale)this.grdDatos.SelectedObject)._idconfiguracion = ((Mantenimientos.Controls.MyButtonScale)control).IdConfiguracion;
                }

                //Para obtener el nuevo valor de idGrupoMacros por defecto segun el modelo seleccionado
                if (this.grdDatos.SelectedObject is Mantenimientos.PropertiesFiles.PropertiesScale &&
                    Convert.ToInt32(propiedades._modeloBalanzaTradicional) == ((int)Saco.ModeloBalanzaTradicional.L_8xx))
                {
                    ((Mantenimientos.PropertiesFiles.PropertiesScale)this.grdDatos.SelectedObject)._idGrupoMacros =
                         ((Mantenimientos.Controls.MyButtonScale)control).IdGrupoMacros;
                }
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("BalanzaTradicional");
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("IdConfiguracion");
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("IdGrupoMacros");

                // The advert reset runs before the display type is written, so
                // DesasociarPublicidadActual still sees the old display on the control. TFT7,
                // TFT12 and TFT15 get DBNull as the advert id and every other display gets 0; the
                // grid object receives the same value.
                if (recargarPublicidadTemproal)
                {
                    // The current advert is detached only when the display also changes.
                    if (((Mantenimientos.Controls.MyButtonScale)control).ModelosDisplay != Convert.ToInt32(propiedades._tipoDisplay))
                    {
                        ((Mantenimientos.Controls.MyButtonScale)control).DesasociarPublicidadActual(true);
                    }

                    if ((Saco.TDisplay)(propiedades._tipoDisplay) == Saco.TDisplay.TFT7 ||
                        (Saco.TDisplay)(propiedades._tipoDisplay) == Saco.TDisplay.TFT12
                        || (Saco.TDisplay)(propiedades._tipoDisplay) == Saco.TDisplay.TFT15)
                    {
                        ((Mantenimientos.Controls.MyButtonScale)control).IdPublicidad = DBNull.Value;
                        propiedades._idpublicidad = DBNull.Value;
                    }
                    else
                    {
                        ((Mantenimientos.Controls.MyButtonScale)control).IdPublicidad = 0;
                        propiedades._idpublicidad = 0;
                    }
                    ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("IdPublicidad");
                }
                // The display is written and saved only when it differs from the control's current
                // value.
                if (((Mantenimientos.Controls.MyButtonScale)control).ModelosDisplay != Convert.ToInt32((Saco.TDisplay)(propiedades._tipoDisplay)))
                {
                    ((Mantenimientos.Controls.MyButtonScale)control).ModelosDisplay = Convert.ToInt32((Saco.TDisplay)(propiedades._tipoDisplay));
                    ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("TipoDisplay");
                }

                // The default advert is attached last, once the new model and the new display are
                // both on the control.
                if (recargarPublicidadTemproal)
                {
                    //asociar la publicidad temporal por defecto
                    ((Mantenimientos.Controls.MyButtonScale)control).AsociarPublicidadDefecto();
                }
            }
            else if (e.ChangedItem.Label == ID_CONFIGURACION)
            {
                ((Mantenimientos.Controls.MyButtonScale)control).IdConfiguracion = propiedades._idconfiguracion;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("IdConfiguracion");
            }
            else if (e.ChangedItem.Label == TIPODISPLAY)
            {
                // A display change repeats the model-change order: detach the current advert,
                // reset the advert id by display family and save it, then save the new display and
                // attach the default advert. Choosing the same display again does nothing.
                if (((Mantenimientos.Controls.MyButtonScale)control).ModelosDisplay != Convert.ToInt32((Saco.TDisplay)(propiedades._tipoDisplay)))
                {
                    ((Mantenimientos.Controls.MyButtonScale)control).DesasociarPublicidadActual(true);

                    if ((Saco.TDisplay)(propiedades._tipoDisplay) == Saco.TDisplay.TFT7 ||
                        (Saco.TDisplay)(propiedades._tipoDisplay) == Saco.TDisplay.TFT12
                        || (Saco.TDisplay)(propiedades._tipoDisplay) == Saco.TDisplay.TFT15)
                    {
                        ((Mantenimientos.Controls.MyButtonScale)control).IdPublicidad = DBNull.Value;
                        propiedades._idpublicidad = DBNull.Value;
                    }
                    else
                    {
                        ((Mantenimientos.Controls.MyButtonScale)control).IdPublicidad = 0;
                        propiedades._idpublicidad = 0;
                    }
                    ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("IdPublicidad");

                    ((Mantenimientos.Controls.MyButtonScale)control).ModelosDisplay = Convert.ToInt32((Saco.TDisplay)(propiedades._tipoDisplay));
                    ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("TipoDisplay");
                    //asociar la publicidad temporal por defecto
                    ((Mantenimientos.Controls.MyButtonScale)control).AsociarPublicidadDefecto();
                }
            }
            else if (e.ChangedItem.Label == ID_PUBLICIDAD)
            {
                // The ids are compared as strings. Convert.ToString turns DBNull into an empty
                // string, so DBNull against 0 reads as "" against "0" and counts as a change.
                if (Convert.ToString(((Mantenimientos.Controls.MyButtonScale)control).IdPublicidad) != Convert.ToString(propiedades._idpublicidad))
                {
                    // On an L_8xx scale with a graphic display, the old advert is detached, with
                    // false as the argument, before the new id is stored. Then the new id is saved
                    // and attached.
                    if (((Mantenimientos.Controls.MyButtonScale)control).ModelosDisplay == (int)Saco.TDisplay.Grafico &&
                        ((Mantenimientos.Controls.MyButtonScale)control).ModeloBalanzaTradicional == (int)Saco.ModeloBalanzaTradicional.L_8xx)
                    {
                        ((Mantenimientos.Controls.MyButtonScale)control).DesasociarPublicidadActual(false);
                    }

                    ((Mantenimientos.Controls.MyButtonScale)control).IdPublicidad = propiedades._idpublicidad;
                    ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("IdPublicidad");
                    ((Mantenimientos.Controls.MyButtonScale)control).AsociarPublicidadActual();
                }
            }
            else if (e.ChangedItem.Label == BACKCOLOR)
            {
                ((Mantenimientos.Controls.MyButtonScale)control).BackColor = propiedades.BackColor;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("ColorFondo");
            }
            else if (e.ChangedItem.Label == ASOCIACION_ARTICULOS)
            {
                // The old group is detached before the new list overwrites the control, because
                // DesAsociarGruposArticulos receives the id still held by the control. The new
                // group is attached only after the list is saved. When the group id is the same,
                // the list is only replaced and saved.
                Boolean asociar = false;
                if (((Mantenimientos.Controls.MyButtonScale)control).ListaSecciones.IdGrupoArticulos != propiedades.ListaSecciones.IdGrupoArticulos)
                {
                    asociar = true;
                }

                if (asociar)
                {
                    ((Mantenimientos.Controls.MyButtonScale)control).DesAsociarGruposArticulos(((Mantenimientos.Controls.MyButtonScale)control).ListaSecciones.IdGrupoArticulos);
                }
                ((Mantenimientos.Controls.MyButtonScale)control).ListaSecciones = propiedades.ListaSecciones;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("ListaSecciones");
                if (asociar)
                {
                    ((Mantenimientos.Controls.MyButtonScale)control).AsociarGruposArticulos(((Mantenimientos.Controls.MyButtonScale)control).ListaSecciones.IdGrupoArticulos);
                }
            }
            else if (e.ChangedItem.Label == LISTA_GRUPOS_VENDEDORES)
            {
                ((Mantenimientos.Controls.MyButtonScale)control).GruposVendedores = propiedades.GruposVendedores;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("GruposVendedores");
            }
            else if (e.ChangedItem.Label == LISTA_FORMATOS)
            {
                ((Mantenimientos.Controls.MyButtonScale)control).ListaFormatos = propiedades.FormatosTicket;
            }
            else if (e.ChangedItem.Label == LISTAR_FIN_DE_DIA)
            {
                // The grid shows a translated yes or no. Any text other than the translated "yes"
                // stores false.
                if (Convert.ToString(propiedades.ListarFinDeDia) == GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si"))
                {
                    ((Mantenimientos.Controls.MyButtonScale)control).ListarFinDeDia = true;
                }
                else
                {
                    ((Mantenimientos.Controls.MyButtonScale)control).ListarFinDeDia = false;
                }
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("ListadoFinDeDia");
            }
            else if (e.ChangedItem.Label == IMPORTAR_CLIENTES)
            {
                // Turning on customer import counts the scales in the table that already import
                // customers. When there is at least one, the user is asked to confirm.
                if (Convert.ToString(propiedades.ImportarClientes) == GarbeLor.AccesoMensajes.ObtenerTraduccion("dat_configuracion_Si"))
                {
                    #region Comprobar si ya hay alguna balanza que importa clientes
                    String sql = "select count(*) from dat_balanza where ImportarClientes = 1";
                    Object resultobj = GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, sql);
                    int numBalanzas = 0;
                    // A count that fails to parse is treated like zero, so the flag is set without
                    // asking.
                    bool parse = Int32.TryParse(Convert.ToString(resultobj), out numBalanzas);
                    if (parse && numBalanzas > 0)
                    {
                        // Answering No leaves the control's flag as it was. Unless it was already
                        // on, nothing below clears the other scales, and the unchanged flag is
                        // saved again.
                        if (GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("AvisoImportarClientes1")
                                                + "\n" + GarbeLor.AccesoMensajes.ObtenerTraduccion("AvisoImportarClientes2"),
                                                    GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                                    System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            ((Mantenimientos.Controls.MyButtonScale)control).ImportarClientes = true;
                        }
                    }
                    else
                    {
                        ((Mantenimientos.Controls.MyButtonScale)control).ImportarClientes = true;
                    }
                    // Every row with the flag is reset to 0 and marked modified before this
                    // scale's own flag is saved below. That order leaves this scale as the only
                    // one with the flag. Example: scales 2 and 5 have it and scale 7 turns it on;
                    // 2 and 5 end at 0 and 7 is then saved with 1.
                    if (((Mantenimientos.Controls.MyButtonScale)control).ImportarClientes)
                    {
                        //Como podia haber manualmente 2 o mas balanzas con ImportarClientes = 1 de manera manual (y devolviendo parseint=true)
                        //al hacer un simple SI y NO no se actualiza, por ello siempre actualizo a 0.
                        sql = "update dat_balanza set ImportarClientes = 0, Modificado = 1, Operacion = 'M' where ImportarClientes = 1";
                        GarbeLor.AccesoDatosGenerico.EjecutaNonQuery(GarbeLor.AccesoDatosGenerico.Connection, sql);
                    }
                    #endregion
                }
                else
                {
                    ((Mantenimientos.Controls.MyButtonScale)control).ImportarClientes = false;
                }
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("ImportarClientes");
            }
            else if (e.ChangedItem.Label == ID_GRUPO_MACROS)
            {
                // Macro group change. The old group is marked with 'B' if its id parses as an
                // integer; then the new id is stored and saved, and the new group is marked with
                // 'A'. A null or DBNull id becomes an empty string, fails TryParse and skips its
                // mark.
                Mantenimientos.Controls.MyButtonScale scale = control as Mantenimientos.Controls.MyButtonScale;
                int iOldgrupoMacro = 0;
                if (int.TryParse(Convert.ToString(scale.idGrupoMacros), out iOldgrupoMacro))
                    FrmMacro.MacarGrupoMacroModificado(GarbeLor.Globales.IdEmpresa, scale.IdTienda, scale.IdBalanza, iOldgrupoMacro, 'B');
                scale.IdGrupoMacros = propiedades._idGrupoMacros;
                scale.GuardarCampoBalanza("IdGrupoMacros");
                // Actualizo campos de la nueva macro seleccionada
                int iNewgrupoMacro = 0;
                if (int.TryParse(Convert.ToString(scale.idGrupoMacros), out iNewgrupoMacro))
                    FrmMacro.MacarGrupoMacroModificado(GarbeLor.Globales.IdEmpresa, scale.IdTienda, scale.IdBalanza, iNewgrupoMacro, 'A');
            }
            else if (e.ChangedItem.Label == DECIMALESPESO)
            {
                ((Mantenimientos.Controls.MyButtonScale)control).DecimalesPeso =propiedades.numeroDecimalesPeso;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("DecimalesPeso");
            }
        }
        /// <summary>
        /// Asigna los valores al control visual
        /// </summary>
        private void AsignarPropiedadesScaleCS1100(Control control, Mantenimientos.PropertiesFiles.PropertiesScaleCS1100 propiedades, PropertyValueChangedEventArgs e)
        {
            // Reduced handler for model 0 scales, which covers name, IP, port, model and article
            // groups. The name goes to CambiarDatosBalanza without a master address.
            if (e.ChangedItem.Label == NAME)
            {
                if (frmMultitienda != null)
                {
                    frmMultitienda.CambiarDatosBalanza(((Mantenimientos.Controls.MyButtonScale)control), propiedades.NombreBalanza);
                }
                ((Mantenimientos.Controls.MyButtonScale)control).Nombre = propiedades.NombreBalanza;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("Nombre");
            }
            else if (e.ChangedItem.Label == DIRIP)
            {
                ((Mantenimientos.Controls.MyButtonScale)control).DireccionIp = propiedades.DireccionIp;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("Dir_IP");
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("Dir_IP_Publica");
            }
            else if (e.ChangedItem.Label == PORT)
            {
                ((Mantenimientos.Controls.MyButtonScale)control).PuertoMySQL = propiedades.Puerto;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("Port");
            }
            else if (e.ChangedItem.Label == MODELO)
            {
                ((Mantenimientos.Controls.MyButtonScale)control).ModeloBalanzaTradicional = Convert.ToInt16(propiedades._modelo);
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("BalanzaTradicional");
            }
            else if (e.ChangedItem.Label == ASOCIACION_ARTICULOS)
            {
                // Follows the same order as the standard handler: detach the old group, replace
                // and save the list, then attach the new group.
                Boolean asociar = false;
                if (((Mantenimientos.Controls.MyButtonScale)control).ListaSecciones.IdGrupoArticulos != propiedades.ListaSecciones.IdGrupoArticulos)
                {
                    asociar = true;
                }

                if (asociar)
                {
                    ((Mantenimientos.Controls.MyButtonScale)control).DesAsociarGruposArticulos(((Mantenimientos.Controls.MyButtonScale)control).ListaSecciones.IdGrupoArticulos);
                }
                ((Mantenimientos.Controls.MyButtonScale)control).ListaSecciones = propiedades.ListaSecciones;
                ((Mantenimientos.Controls.MyButtonScale)control).GuardarCampoBalanza("ListaSecciones");
                if (asociar)
                {
                    ((Mantenimientos.Controls.MyButtonScale)control).AsociarGruposArticulos(((Mantenimientos.Controls.MyButtonScale)control).ListaSecciones.IdGrupoArticulos);
                }
            }
        }

        /// <summary>
        /// Snapshot of GetValoresEmpresa taken when the company loads. ValoresModificadosEmpresa
        /// compares against it.
        /// </summary>
        private String valoresOriginalesEmpresa = String.Empty;

        /// <summary>
        /// Returns an empty string when the PC address is unchanged and the current value
        /// otherwise. Because that value can be null, a cleared address returns null rather than an
        /// empty string.
        /// </summary>
        public String ValoresModificadosEmpresa()
        {
            String valoresModificados = String.Empty;
            String valoresActuales = GetValoresEmpresa() ;

            if (valoresOriginalesEmpresa != valoresActuales)
            {
                valoresModificados = valoresActuales;
            }
            return valoresModificados;
        }

        /// <summary>
        /// Reads the addresses from the database instead of the controls and returns false at the
        /// first check that fails. Only a bad PC address shows a warning; a failing scale returns
        /// false without any message. Scales with no row are skipped, so an empty list passes
        /// whenever the PC address is valid.
        /// </summary>
        private Boolean ChequearDatosValidosComunicar(List<ComunicacionesBalPC.ComunicacionesL.Balanza> lstBalanzas)
        {
            try
            {
                Boolean sePuedeComunicar = true;

                //CAsos de direcciones IP sin completar
                //Dir IP del PC
                String query = String.Empty;
                String dirIP = String.Empty;

                // Reads the PC address of the current company and ignores rows marked 'B'. With no
                // row, dirIP stays empty and fails the check below.
                query = "SELECT Dir_IP from dat_empresa WHERE Operacion <> 'B' and IdEmpresa = " + GarbeLor.Globales.IdEmpresa;
                DataSet ds = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, query);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    dirIP = Convert.ToString(ds.Tables[0].Rows[0]["Dir_IP"]);
                }

                if (!SolmeZo.FuncionesComunes.IsValidIpDirection(dirIP, false))
                {
                    GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("IPPcNoValida"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                                                                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    sePuedeComunicar = false;
                    return sePuedeComunicar;
                }

                //Caso de direcciones IP/PUERTO/ETC sin completar
                String direccionLogica = String.Empty;
                String direccionIP = String.Empty;
                String puertoEnvio = String.Empty;
                String puertoRecepcion = String.Empty;

                foreach (ComunicacionesBalPC.ComunicacionesL.Balanza balanza in lstBalanzas)
                {
                    // Finds the scale by company, shop and IdBalanzaMaestra, which
                    // CargarListaBalanzasComunicar filled from the control's IdBalanza.
                    query = "SELECT DireccionLogica, Dir_IP, PuertoEnvio_Tx, PuertoRecepcion_Rx from dat_balanza WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa +
                            " AND IdTienda = " + balanza.IdTienda + " AND IdBalanza = " + balanza.IdBalanzaMaestra;
                    DataSet dsBalanza = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, query);

                    if (dsBalanza.Tables[0].Rows.Count > 0)
                    {
                        direccionLogica = Convert.ToString(dsBalanza.Tables[0].Rows[0]["DireccionLogica"]);
                        direccionIP = Convert.ToString(dsBalanza.Tables[0].Rows[0]["Dir_IP"]);
                        puertoEnvio = Convert.ToString(dsBalanza.Tables[0].Rows[0]["PuertoEnvio_Tx"]);
                        puertoRecepcion = Convert.ToString(dsBalanza.Tables[0].Rows[0]["PuertoRecepcion_Rx"]);
                      
                        // The checks run in a fixed order: master address, IP, send port, then
                        // receive port.
                        if (!SolmeZo.FuncionesComunes.IsMasterDirection(direccionLogica))
                        {
                            sePuedeComunicar = false;
                            return sePuedeComunicar;
                        }
                        if (!SolmeZo.FuncionesComunes.IsValidIpDirection(direccionIP))
                        {
                            sePuedeComunicar = false;
                            return sePuedeComunicar;
                        }
                        if (!SolmeZo.FuncionesComunes.IsValidPort(puertoEnvio))
                        {
                            sePuedeComunicar = false;
                            return sePuedeComunicar;
                        }
                        if (!SolmeZo.FuncionesComunes.IsValidPort(puertoRecepcion))
                        {
                            sePuedeComunicar = false;
                            return sePuedeComunicar;
                        }
                    }
                }
                return sePuedeComunicar;
            }
            catch (GarbeLor.AbrirConexionException e)
            {
                throw e;
            }
        }

        #endregion

        #region Control de eventos para grid
        /// <summary>
        /// Routes the edit by the exact runtime type name of the grid's object. The read-only
        /// variants that MuestraPropiedadesControl may build match none of these cases, so their
        /// edits are not written back to any control.
        /// </summary>
        private void grdDatos_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            String tipoDato = ((PropertyGrid)s).SelectedObject.GetType().Name;
            switch (tipoDato)
            {
                case "PropertiesScale":
                    Mantenimientos.PropertiesFiles.PropertiesScale ps = (Mantenimientos.PropertiesFiles.PropertiesScale)((PropertyGrid)s).SelectedObject;
                    // The matching canvas control is looked up across all shops by shop id and
                    // scale id.
                    Control scaleControl = GetButtonScale(ps.IdTienda, ps.IdBalanza);

                    AsignarPropiedadesScale(scaleControl, ps, e);
                    // After a model change the grid is rebuilt from the control. The model decides
                    // which properties class is shown, and the handler has just copied new
                    // defaults onto the control.
                    if (e.ChangedItem.Label == MODELO)
                    {
                        MuestraPropiedadesControl(scaleControl);
                    }
                    break;
                case "PropertiesScaleCS1100":
                    Mantenimientos.PropertiesFiles.PropertiesScaleCS1100 psCS1100 = (Mantenimientos.PropertiesFiles.PropertiesScaleCS1100)((PropertyGrid)s).SelectedObject;
                    Control scaleControlCS1100 = GetButtonScale(psCS1100.IdTienda, psCS1100.IdBalanza);

                    AsignarPropiedadesScaleCS1100(scaleControlCS1100, psCS1100, e);
                    if (e.ChangedItem.Label == MODELO)
                    {
                        MuestraPropiedadesControl(scaleControlCS1100);
                    }
                    break;
                case "PropertiesShop":
                    Mantenimientos.PropertiesFiles.PropertiesShop pShop = (Mantenimientos.PropertiesFiles.PropertiesShop)((PropertyGrid)s).SelectedObject;
                    // The shop control is found by IdTienda alone and passed on as a MyFormShop.
                    Control shopControl = GetFormShop(pShop.IdTienda);

                    AsignarPropiedadesShop(((Mantenimientos.Controls.MyFormShop)shopControl), pShop, e);
                    break;
            }
        }
        #endregion

        #region Botones
        #region Funciones de comunicaciones
        /// <summary>
        /// The first pass only checks whether any scale anywhere is checked. The second pass then
        /// collects either the checked scales or, when none are checked, every scale. If everything
        /// was taken by default, the user must confirm; any answer other than Yes returns an empty
        /// list, which every caller treats as nothing to do.
        /// </summary>
        private List<ComunicacionesBalPC.ComunicacionesL.Balanza> ObtenerBalanzasSeleccionadasParaComunicar()
        {
            List<ComunicacionesBalPC.ComunicacionesL.Balanza> lstBalanzas = new List<ComunicacionesBalPC.ComunicacionesL.Balanza>();
            
            Boolean hayBalanzaChequeada = false;

            foreach (DictionaryEntry de in frmMultitienda.Tiendas)
            {
                if (de.Value is Mantenimientos.Controls.MyFormShop)
                {
                    foreach (Control control in ((Mantenimientos.Controls.MyFormShop)de.Value).Controls)
                    {
                        if (control is Mantenimientos.Controls.MyButtonScale && ((Mantenimientos.Controls.MyButtonScale)control).Chequeado)
                        {
                            hayBalanzaChequeada = true;
                            break;
                        }
                    }
                    if (hayBalanzaChequeada)
                    {
                        break;
                    }
                }
            }
            int numTiendas = 0;
            
            foreach (DictionaryEntry de in frmMultitienda.Tiendas)
            {
                if (de.Value is Mantenimientos.Controls.MyFormShop)
                { 
                    // With an expired licence only the first shop reached in Tiendas is collected.
                    // numTiendas counts every shop whether it is collected or not, so a checked
                    // scale in a later shop gives an empty list and no prompt.
                    if (!frmMultitienda.LicenciaCaducada || (frmMultitienda.LicenciaCaducada && numTiendas < 1)) //Solo recogo la primera si no hay licencia, caso licencia caducada
                    {
                        CargarListaBalanzasComunicar(!hayBalanzaChequeada, (Mantenimientos.Controls.MyFormShop)de.Value, ref lstBalanzas);
                    }
                    ++numTiendas;
                }
            }

            if (!hayBalanzaChequeada && lstBalanzas.Count > 0)
            {
                if (GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("comunicarTodasTiendas"),
                                            GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
                                            MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                {
                    lstBalanzas.Clear();
                    return lstBalanzas;
                }
            }
            return lstBalanzas;
        }

        /// <summary>
        /// Appends one descriptor for each scale that qualifies. Company data comes from Globales,
        /// shop data from the shop control, and the address fields from the scale button.
        /// </summary>
        private void CargarListaBalanzasComunicar(Boolean todas, Mantenimientos.Controls.MyFormShop shop, ref List<ComunicacionesBalPC.ComunicacionesL.Balanza> lstBalanzas)
        {
            foreach (Control control in shop.Controls)
            {
                if (control is Mantenimientos.Controls.MyButtonScale)
                {
                    if (todas || ((Mantenimientos.Controls.MyButtonScale)control).Chequeado)
                    {
                        ComunicacionesBalPC.ComunicacionesL.Balanza balanza = new ComunicacionesBalPC.ComunicacionesL.Balanza();
                        balanza.IdEmpresa = GarbeLor.Globales.IdEmpresa;
                        balanza.NombreEmpresa = GarbeLor.Globales.NombreEmpresa;
                        balanza.IdTienda = shop.IdTienda;
                        balanza.NombreTienda = shop.NombreTienda;
                        balanza.IdBalanzaMaestra = ((Mantenimientos.Controls.MyButtonScale)control).IdBalanza;
                        balanza.NombreBalanzaMaestra = ((Mantenimientos.Controls.MyButtonScale)control).Nombre;
                        balanza.DireccionLogica = ((Mantenimientos.Controls.MyButtonScale)control).DireccionMaestra;
                        balanza.DirIPBalanza = ((Mantenimientos.Controls.MyButtonScale)control).DireccionIp;
                        // The scale family comes from the model number: 40 and above is
                        // BALANZA_TIPO2, 20 to 39 is BALANZA_TIPO1 and 1 to 19 is BALANZA_TIPO0.
                        // Model 0 or below leaves TipoBalanza unassigned. Example: model 25 gives
                        // BALANZA_TIPO1.
                        if (((Mantenimientos.Controls.MyButtonScale)control).ModeloBalanzaTradicional >= 40)
                        {
                            balanza.TipoBalanza = ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.D900;
                        }
                        else if (((Mantenimientos.Controls.MyButtonScale)control).ModeloBalanzaTradicional >= 20)
                        {
                            balanza.TipoBalanza = ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H;
                        }
                        else if (((Mantenimientos.Controls.MyButtonScale)control).ModeloBalanzaTradicional >= 1)
                        {
                            balanza.TipoBalanza = ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L;
                        }

                        lstBalanzas.Add(balanza);
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a shop's price decimals may change. It returns true when none of the
        /// shop's scales has an article group, or when every scale sharing those groups belongs to
        /// one shop. It returns false when the shared groups bring back more than one shop row.
        /// </summary>
        private bool BalanzasGrupo(int idTienda)
        {
            bool result = false;
            //obtenemos las balanzas con Grupo diferente a null
            String query = "SELECT b.IdGrupoArticulos FROM dat_balanza b WHERE b.IdTienda= " + idTienda;
            DataSet ds = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, query);
            foreach (DataRow fila in ds.Tables[0].Rows)
            {
                if (!String.IsNullOrEmpty(Convert.ToString(fila["IdGrupoArticulos"])))
                {
                    result = true;
                }
            }
            if (result)
            {
                // Builds an OR list of the shop's group ids and trims the final " OR ", which is
                // four characters. Example: groups 3 and 7 give "b.IdGrupoArticulos = 3 OR
                // b.IdGrupoArticulos = 7".
                query = "SELECT b.IdTienda FROM dat_balanza b WHERE ";
                foreach (DataRow fila in ds.Tables[0].Rows)
                {
                    if (!String.IsNullOrEmpty(Convert.ToString(fila["IdGrupoArticulos"])))
                    {
                        query += "b.IdGrupoArticulos = " + Convert.ToString(fila["IdGrupoArticulos"] + " OR ");
                    }
                }

                query = query.Substring(0, (query.Length - 4)); 
                
                DataSet ds2 =GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, query);
            
                if (ds2.Tables[0].Rows.Count > 0)
                {
                    // The same trimming turns the owning shop ids into a query on dat_tienda.
                    // Repeated ids still match each shop row only once, so two or more rows mean
                    // the groups span several shops. Example: groups used in shops 1 and 4 return
                    // two rows, and the change is refused.
                    query = "SELECT t.DecimalesPrecio from dat_tienda  t WHERE ";
                    foreach (DataRow fila in ds2.Tables[0].Rows)
                    {
                        query += "t.IdTienda = " + Convert.ToString(fila["IdTienda"] + " OR ");
                    }
                    query = query.Substring(0, (query.Length - 4));
                    DataSet tiendas = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, query);

                    if (tiendas.Tables[0].Rows.Count > 1)
                    {
                        return false;
                    }
                    return true;
                }
                else
                    return true;
            }
            else
                return true;


        }
        #endregion
        #endregion

        #region Funciones comunes
        /// <summary>
        /// Searches every shop on the canvas and returns null when no scale matches both ids. The
        /// break leaves only the inner loop, so the search continues through the remaining shops.
        /// </summary>
        public Mantenimientos.Controls.MyButtonScale GetButtonScale(Int32 idTienda_, Int32 idBalanza_)
        {
            Control scaleControl = null;
            foreach (DictionaryEntry de in frmMultitienda.Tiendas)
            {
                if (de.Value is Mantenimientos.Controls.MyFormShop)
                {
                    foreach (Control control in ((Mantenimientos.Controls.MyFormShop)de.Value).Controls)
                    {
                        if (control is Mantenimientos.Controls.MyButtonScale && ((Mantenimientos.Controls.MyButtonScale)control).IdTienda == idTienda_ && ((Mantenimientos.Controls.MyButtonScale)control).IdBalanza == idBalanza_)
                        {
                            scaleControl = control;
                            break;
                        }
                    }
                }
            }
            return (Mantenimientos.Controls.MyButtonScale)scaleControl;
        }

        /// <summary>
        /// Returns null when no shop on the canvas has that id.
        /// </summary>
        public Mantenimientos.Controls.MyFormShop GetFormShop(Int32 idTienda_)
        {
            Control scaleControl = null;
            foreach (DictionaryEntry de in frmMultitienda.Tiendas)
            {
                if (de.Value is Mantenimientos.Controls.MyFormShop && ((Mantenimientos.Controls.MyFormShop)de.Value).IdTienda == idTienda_)
                {
                    scaleControl = (Control)de.Value;
                    break;
                }
            }

            return (Mantenimientos.Controls.MyFormShop)scaleControl;
        }
        #endregion

        #region Cargar
        /// <summary>
        /// Called from Load. It creates the canvas, reads companies, shops and scales in one
        /// batched query, and hands the whole DataSet to the canvas. Any exception is logged with
        /// its stack trace and shown to the user, and the panel then stays without loaded data.
        /// </summary>
        public void CargarEstructura()
        {
            try
            {
                frmMultitienda = new Mantenimientos.Controls.FrmMultitienda(this);

                // IsMdiContainer must be set before MdiParent is assigned, because Windows Forms
                // rejects a parent form that is not an MDI container.
                this.frmMenuPrincipal.IsMdiContainer = true;
                frmMultitienda.MdiParent = this.frmMenuPrincipal;
                this.frmMenuPrincipal.Dock = System.Windows.Forms.DockStyle.Right;
                frmMultitienda.Show();

                // Three statements in one command give three tables in this order. Companies,
                // shops and scales are filtered by the global company id and exclude rows marked
                // 'B'.
                String query = ("select * from dat_empresa WHERE Operacion <> 'B' and IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " order by IdEmpresa;"
                                + "select * from dat_tienda WHERE Operacion <> 'B' and IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " order by IdTienda;"
                                + "select * from dat_balanza WHERE Operacion <> 'B' and IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " order by IdBalanza;");
                ds = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, query);

                // Runs once for each company row. The form's Tag keeps the last row, the PC
                // address is read from the current row, and CargarTiendas receives the full
                // DataSet every time.
                for (int k = 0; k < ds.Tables[0].Rows.Count; k++)
                {
                    DataRow f = ds.Tables[0].Rows[k];
                    this.Tag = f;

                    CargarEmpresa(f);
                    frmMultitienda.CargarTiendas(ds, frmMenuPrincipal.AnchuraTienda(this), frmMenuPrincipal.AlturaTienda());
                }
            }
            catch (Exception e)
            {
                GarbeLor.Log.EscribirError(e.StackTrace, e.Message);
                GarbeLor.CustomMessageBox.Show(e.Message);
            }
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Entry point for canvas clicks. It updates the selection marks first, then the grid, then
        /// the tree node. A null result leaves the grid on its previous object, because
        /// MuestraPropiedadesControl handles only scales and shops.
        /// </summary>
        public void ResultadoClickSobreControl(Control controlOrigen)
        {
            Control controlSeleccionado = ClickSobreControl(controlOrigen);

            MuestraPropiedadesControl(controlSeleccionado);

            frmMultitienda.SeleccionarNodo(controlSeleccionado);
        }
        /// <summary>
        /// Reloads the control from the database first, so the grid never shows stale values. It
        /// then picks a properties class from the user's permissions and the scale model, and sets
        /// the configuration header to match.
        /// </summary>
        public void MuestraPropiedadesControl(Control c)
        {
            if (c is Mantenimientos.Controls.MyButtonScale)
            {
                lblDatosConfiguracion.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("gbConfiguracion").ToUpper()
                                              +" "+ GarbeLor.AccesoMensajes.ObtenerTraduccion("btnBalanza").ToUpper();

                ((Mantenimientos.Controls.MyButtonScale)c).RecargarBalanza();
                Object tipo;

                // The object is editable when the user may change both shops and scales and
                // associations. Read-only variants are used when only associations may be changed,
                // and fully read-only ones otherwise. Model 0 always gets a CS1100 class.
                if (GarbeLor.Globales.UsuarioActual.ModificarTiendaBalanza && GarbeLor.Globales.UsuarioActual.ModificarAsociaciones)
                {
                    if (((Mantenimientos.Controls.MyButtonScale)c).ModeloBalanzaTradicional == 0)
                    {
                        tipo = new Mantenimientos.PropertiesFiles.PropertiesScaleCS1100((Mantenimientos.Controls.MyButtonScale)c);
                    }
                    else {
                        tipo = new Mantenimientos.PropertiesFiles.PropertiesScale((Mantenimientos.Controls.MyButtonScale)c);
                    }
                }
                else if (!GarbeLor.Globales.UsuarioActual.ModificarTiendaBalanza && GarbeLor.Globales.UsuarioActual.ModificarAsociaciones)
                {
                    if (((Mantenimientos.Controls.MyButtonScale)c).ModeloBalanzaTradicional == 0)
                    {
                        tipo = new Mantenimientos.PropertiesFiles.PropertiesScaleCS1100AllReadOnly((Mantenimientos.Controls.MyButtonScale)c);
                    }
                    else
                    {
                        tipo = new Mantenimientos.PropertiesFiles.PropertiesScaleReadOnly((Mantenimientos.Controls.MyButtonScale)c);
                    }
                }
                else
                {
                    if (((Mantenimientos.Controls.MyButtonScale)c).ModeloBalanzaTradicional == 0)
                    {
                        tipo = new Mantenimientos.PropertiesFiles.PropertiesScaleCS1100AllReadOnly((Mantenimientos.Controls.MyButtonScale)c);
                    }
                    else
                    {
                        tipo = new Mantenimientos.PropertiesFiles.PropertiesAllReadOnly((Mantenimientos.Controls.MyButtonScale)c);
                    }
                }

                // The occupied addresses are filled in only when the object is a PropertiesScale,
                // the type that carries the two lists.
                if (tipo is Mantenimientos.PropertiesFiles.PropertiesScale)
                {
                    GuardaDireccionMaestraOcupada((Mantenimientos.PropertiesFiles.PropertiesScale)tipo, (Mantenimientos.Controls.MyButtonScale)c);
                }

                this.Propiedades = tipo;
            }
            else if (c is Mantenimientos.Controls.MyFormShop)
            {
                lblDatosConfiguracion.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("gbConfiguracion").ToUpper()
                                              +" "+ GarbeLor.AccesoMensajes.ObtenerTraduccion("btnTienda").ToUpper();

                ((Mantenimientos.Controls.MyFormShop)c).RecargarTienda();
                Object tipo;
                // A shop only needs ModificarTiendaBalanza to be editable.
                if (GarbeLor.Globales.UsuarioActual.ModificarTiendaBalanza)
                {
                    tipo = new Mantenimientos.PropertiesFiles.PropertiesShop((Mantenimientos.Controls.MyFormShop)c);
                }
                else
                {
                    tipo = new Mantenimientos.PropertiesFiles.PropertiesShopReadOnly((Mantenimientos.Controls.MyFormShop)c);
                }

                this.Propiedades = tipo;
            }
        }
        #endregion

        #region Guardar
        #region Empresa
        /// <summary>
        /// Both address columns receive the same value. Any other field name saves an empty string.
        /// </summary>
        internal void GuardarCampoEmpresa(string nombreCampo)
        {
            String valorCampo = String.Empty;
            switch (nombreCampo)
            {
                case "Dir_IP":
                    valorCampo = this.dirIpEmpresa;
                    break;
                case "Dir_IP_Publica":
                    valorCampo = this.dirIpEmpresa;
                    break;
            }
            GuardarValorCampoEmpresa(nombreCampo, valorCampo);
        }
        /// <summary>
        /// The column name is spliced into the statement and reused as the parameter name, so it
        /// must be a real dat_empresa column. AdaptarSentenciaProveedor converts the ?name
        /// placeholders for the connected provider. The row is flagged Modificado = 1 and Operacion
        /// 'M' with the user and time, and rows marked 'B' are not updated.
        /// </summary>
        internal void GuardarValorCampoEmpresa(string nombreCampo, String valorCampo)
        {
            try
            {
                String sql = "update dat_empresa set " + nombreCampo + " = ?"+nombreCampo+", Modificado = 1, Operacion = 'M', Usuario = ?Usuario, TimeStamp = ?TimeStamp where IdEmpresa = ?IdEmpresa and Operacion <> 'B'";
                sql = GarbeLor.AccesoDatosGenerico.AdaptarSentenciaProveedor(sql);
                IDbCommand myCommand = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, sql);
                GarbeLor.AccesoDatosGenerico.LimpiarParametros(myCommand);
                GarbeLor.AccesoDatosGenerico.AddParametro(myCommand, nombreCampo, valorCampo);
                GarbeLor.AccesoDatosGenerico.AddParametro(myCommand, "Usuario", GarbeLor.Globales.UsuarioActual.NombreUsuario);
                GarbeLor.AccesoDatosGenerico.AddParametro(myCommand, "TimeStamp", DateTime.Now);
                GarbeLor.AccesoDatosGenerico.AddParametro(myCommand, "IdEmpresa", GarbeLor.Globales.IdEmpresa);
                myCommand.ExecuteNonQuery();
            }
            catch (GarbeLor.AbrirConexionException e)
            {
                throw e;
            }
        }
        #endregion
        #region Tamaño
        /// <summary>
        /// Saves sizes only for scales whose ScaleResize is set. Any exception ends the loop and is
        /// dropped without a message.
        /// </summary>
        public void GuardarTamanio()
        {
            try
            {
                foreach (DictionaryEntry de in frmMultitienda.Tiendas)
                {
                    //Guardamos tiendas
                    if (de.Value is Mantenimientos.Controls.MyFormShop)
                    {
                        //Guardamos controles de la tienda
                        foreach (Control control in ((Mantenimientos.Controls.MyFormShop)de.Value).Controls)
                        {
                            if (control is Mantenimientos.Controls.MyButtonScale && ((Mantenimientos.Controls.MyButtonScale)control).ScaleResize)
                            {
                                ((Mantenimientos.Controls.MyButtonScale)control).GuardarSize();
                            }
                        }
                    }
                }
            }
            catch { }
        }
        #endregion
        #endregion

        #region Eventos de carga y botones de estructura
        /// <summary>
        /// Loading builds the whole structure, so FormMenuPrincipal must already be assigned.
        /// </summary>
        private void frmMenuDesign_Load(object sender, EventArgs e)
        {
            CargarEstructura();
        }
        private void btnTienda_Click(object sender, EventArgs e)
        {
            // The canvas adds the new shop itself.
            frmMultitienda.NuevaTienda();
        }
        private void btnBalanza_Click(object sender, EventArgs e)
        {
            try
            {
                // The new scale goes into the shop currently selected on the canvas. Failures are
                // shown in an error box.
                frmMultitienda.NuevaBalanza(frmMultitienda.TiendaSeleccionada);

            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// When the form is activated again, the grid is rebuilt from the current control, so
        /// values changed elsewhere appear. Only PropertiesShop and PropertiesScale objects trigger
        /// the refresh.
        /// </summary>
        private void frmMenuDesign_Activated(object sender, EventArgs e)
        {
            if (Propiedades != null)
            {
                if (Propiedades is Mantenimientos.PropertiesFiles.PropertiesShop)
                {
                    Mantenimientos.PropertiesFiles.PropertiesShop ps = (Mantenimientos.PropertiesFiles.PropertiesShop)Propiedades;
                    MuestraPropiedadesControl(GetFormShop(ps.IdTienda));
                    ShowShop = true;
                }
                else if (Propiedades is Mantenimientos.PropertiesFiles.PropertiesScale)
                {
                    Mantenimientos.PropertiesFiles.PropertiesScale pb = (Mantenimientos.PropertiesFiles.PropertiesScale)Propiedades;
                    MuestraPropiedadesControl(GetButtonScale(pb.IdTienda, pb.IdBalanza));
                    ShowScale = true;
                }
            }
        }
        #endregion

        #region Eventos comunicaciones
        #region OFF LINE PARA GENERAR FICHERO
        /// <summary>
        /// This button is hidden in the designer. Unlike the visible send button, it skips
        /// ChequearDatosValidosComunicar and always passes true as the last FrmComunicaciones
        /// argument.
        /// </summary>
        private void btnEnvioModificacionesOffLine_Click(object sender, EventArgs e)
        {
            try
            {
                //Comprobamos que esten completados los campos de la tabla DAT_BALANZA, caso DireccionLogica para comprobar que funciona el parametro IpMaster 
                List<ComunicacionesBalPC.ComunicacionesL.Balanza> lstBalanzas = this.ObtenerBalanzasSeleccionadasParaComunicar();

                if (lstBalanzas.Count > 0)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // COMIENZO_DIA is the same operation that the visible change-send button
                    // starts.
                    FrmComunicaciones fc = new FrmComunicaciones(FrmComunicaciones.Operacion.COMIENZO_DIA, lstBalanzas,true);
                    fc.ShowDialog();

                    this.Cursor = Cursors.Default;
                    fc.Dispose();
                }
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
        #region OFF LINE PARA GENERAR FICHERO
        /// <summary>
        /// Hidden counterpart of the close-of-day button. It runs FIN_DIA with true as the last
        /// argument and no address check.
        /// </summary>
        private void btnCierreTiendaOffLine_Click(object sender, EventArgs e)
        {
            try
            {
                //Comprobamos que esten completados los campos de la tabla DAT_BALANZA, caso DireccionLogica para comprobar que funciona el parametro IpMaster 
                List<ComunicacionesBalPC.ComunicacionesL.Balanza> lstBalanzas = this.ObtenerBalanzasSeleccionadasParaComunicar();

                if (lstBalanzas.Count > 0)
                {
                    this.Cursor = Cursors.WaitCursor;

                    FrmComunicaciones fc = new FrmComunicaciones(FrmComunicaciones.Operacion.FIN_DIA, lstBalanzas, true);
                    fc.ShowDialog();

                    this.Cursor = Cursors.Default;
                    fc.Dispose();
                }
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
        #region OFF LINE PARA GENERAR FICHERO
        /// <summary>
        /// Hidden counterpart of full initialization. It runs INICIALIZACION with true as the last
        /// argument, with no confirmation and no address check.
        /// </summary>
        private void btnInicializacionOffLine_Click(object sender, EventArgs e)
        {
            try
            {
                //Comprobamos que esten completados los campos de la tabla DAT_BALANZA, caso DireccionLogica para comprobar que funciona el parametro IpMaster 
                List<ComunicacionesBalPC.ComunicacionesL.Balanza> lstBalanzas = this.ObtenerBalanzasSeleccionadasParaComunicar();

                if (lstBalanzas.Count > 0)
                {
                    this.Cursor = Cursors.WaitCursor;

                    FrmComunicaciones fc = new FrmComunicaciones(FrmComunicaciones.Operacion.INICIALIZACION, lstBalanzas, true);
                    fc.ShowDialog();

                    this.Cursor = Cursors.Default;
                    fc.Dispose();
                }
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        #region ENVIO MODIFICACIONES
        /// <summary>
        /// Send changes. Nothing happens when there are no scales or when the user declines the
        /// all-scales prompt.
        /// </summary>
        private void btnEnvioModificaciones_Click(object sender, EventArgs e)
        {
            try
            {
                //Comprobamos que esten completados los campos de la tabla DAT_BALANZA, caso DireccionLogica para comprobar que funciona el parametro IpMaster 
                 List<ComunicacionesBalPC.ComunicacionesL.Balanza> lstBalanzas = this.ObtenerBalanzasSeleccionadasParaComunicar();

                 // When the client flag is set, this PC is not the server, or the user's profile
                 // equals the literal tested below, the send goes through the client's ComienzoDia
                 // call and only a confirmation message is shown; no address check runs. Otherwise
                 // the addresses are checked and FrmComunicaciones runs COMIENZO_DIA, with the
                 // global offline-file setting as its last argument.
                 if (lstBalanzas.Count > 0)
                 {
                     //SERVIDOR OFFLINE
                     if (GarbeLor.Globales.EsBraritoCliente || !GarbeLor.Globales.PCServidor || "CompatibleRGI".Equals(GarbeLor.Globales.UsuarioActual.IdPerfilSeguridad))
                     {
                         // Realiza el envío de las modificaciones de la base de datos
                         RGIComs.Client.ComienzoDia(lstBalanzas);
                         GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("OrdenEnvioGenerada")
                                ,GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion")
                                ,System.Windows.Forms.MessageBoxButtons.OK
                                ,System.Windows.Forms.MessageBoxIcon.Information);
                     }
                     else
                     {
                         if ((this.ChequearDatosValidosComunicar(lstBalanzas)))
                         {
                             //Para Off-Line si no tiene conexión que se genere igual
                            this.Cursor = Cursors.WaitCursor;
                            FrmComunicaciones fc = new FrmComunicaciones(FrmComunicaciones.Operacion.COMIENZO_DIA, lstBalanzas, GarbeLor.Globales.bGenerarFicheroTxOffline);
                            fc.ShowDialog();
                            fc.Dispose();
                            this.Cursor = Cursors.Default;
                         }
                     }
                 }
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
        #region RECOGIDA VENTAS
        /// <summary>
        /// Sales collection. The checkbox chooses the continuous operation instead of the one-shot
        /// one, and the last argument is always false here.
        /// </summary>
        private void btnRecogidaVentas_Click(object sender, EventArgs e)
        {
            try
            {
                //Comprobamos que esten completados los campos de la tabla DAT_BALANZA, caso DireccionLogica para comprobar que funciona el parametro IpMaster 
                List<ComunicacionesBalPC.ComunicacionesL.Balanza> lstBalanzas = this.ObtenerBalanzasSeleccionadasParaComunicar();

                if (lstBalanzas.Count > 0)
                {
                    //SERVIDOR OFFLINE
                    if (this.ChequearDatosValidosComunicar(lstBalanzas))
                    {
                        this.Cursor = Cursors.WaitCursor;
                        FrmComunicaciones fc;
                        if (chkRecogidaVentas.Checked)
                        {
                            fc = new FrmComunicaciones(FrmComunicaciones.Operacion.RECOGIDA_VENTAS_CONTINUA, lstBalanzas,false);
                        }
                        else
                        {
                            fc = new FrmComunicaciones(FrmComunicaciones.Operacion.RECOGIDA_VENTAS, lstBalanzas,false);
                        }
                        fc.ShowDialog();
                        fc.Dispose();
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
        #region CIERRE TIENDA
        /// <summary>
        /// Close of day runs FIN_DIA after the same selection and address check as sales
        /// collection.
        /// </summary>
        private void btnCierreTienda_Click(object sender, EventArgs e)
        {
            try
            {
                //Comprobamos que esten completados los campos de la tabla DAT_BALANZA, caso DireccionLogica para comprobar que funciona el parametro IpMaster 
                List<ComunicacionesBalPC.ComunicacionesL.Balanza> lstBalanzas = this.ObtenerBalanzasSeleccionadasParaComunicar();

                if (lstBalanzas.Count > 0)
                {
                    //SERVIDOR OFFLINE
                    if (this.ChequearDatosValidosComunicar(lstBalanzas))
                    {
                        this.Cursor = Cursors.WaitCursor;
                        FrmComunicaciones fc = new FrmComunicaciones(FrmComunicaciones.Operacion.FIN_DIA, lstBalanzas,false);
                        fc.ShowDialog();
                        fc.Dispose();
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
        #region INICIALIZACIÓN COMPLETA
        /// <summary>
        /// The overwrite confirmation comes before the scales are collected, so the user can be
        /// asked twice: once here and again when no scale is checked.
        /// </summary>
        private void btnInicializacion_Click(object sender, EventArgs e)
        {
            try
            {
                if (GarbeLor.CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("comunicaciones_seguroInicializar"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.Yes)
                {
                    //Comprobamos que esten completados los campos de la tabla DAT_BALANZA, caso DireccionLogica para comprobar que funciona el parametro IpMaster 
                    List<ComunicacionesBalPC.ComunicacionesL.Balanza> lstBalanzas = this.ObtenerBalanzasSeleccionadasParaComunicar();

                    if (lstBalanzas.Count > 0)
                    {
                        //SERVIDOR OFFLINE
                        // Si la computadora está offline y generaremos un fichero de TX y tenemos el parámetro GENERARFCHTXOFFline activado, generamos
                        if (this.ChequearDatosValidosComunicar(lstBalanzas))
                        {
                            this.Cursor = Cursors.WaitCursor;
                            
                            FrmComunicaciones fc = new FrmComunicaciones(FrmComunicaciones.Operacion.INICIALIZACION, lstBalanzas, GarbeLor.Globales.bGenerarFicheroTxOffline);
                            fc.ShowDialog();
                            fc.Dispose();
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        #region ENVIAR FICHERO TX
        /// <summary>
        /// Exactly one .txt or .dld file is sent, wrapped in a list because the ENVIO_FICHEROTX
        /// constructor takes one. As in the other handlers, exceptions are shown in an error
        /// box.
        /// </summary>
        private void btnEnvioFicheroTx_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlgOpenFile = new OpenFileDialog();
                dlgOpenFile.Filter = "*.txt, *.dld|*.txt;*.dld";
                dlgOpenFile.Title = GarbeLor.AccesoMensajes.ObtenerTraduccion("seleccionarFicheroTx");
                // A cancelled dialog ends the handler before any scale is collected or contacted.
                if (dlgOpenFile.ShowDialog() == DialogResult.OK)
                {
                    //Solo necesitamos 1 fichero FICHERO / BLOQUEO
                    List<String> lstSoloUnFichero = new List<String>();
                    lstSoloUnFichero.Add(dlgOpenFile.FileName);

                    List<ComunicacionesBalPC.ComunicacionesL.Balanza> lstBalanzas = this.ObtenerBalanzasSeleccionadasParaComunicar();

                    if (lstBalanzas.Count > 0)
                    {
                        //SERVIDOR OFFLINE
                        if (this.ChequearDatosValidosComunicar(lstBalanzas))
                        {
                            this.Cursor = Cursors.WaitCursor;
                            //Pasamos un array de 1 solo fichero, para que controle las filas a modificar
                            FrmComunicaciones fc = new FrmComunicaciones(FrmComunicaciones.Operacion.ENVIO_FICHEROTX, lstBalanzas, lstSoloUnFichero,false);
                            fc.ShowDialog();
                            fc.Dispose();
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                GarbeLor.CustomMessageBox.Show(ex.Message, GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion

        #region Evento checkbox recogida de ventas marca/deselecciona
        /// <summary>
        /// The button's caption and alignment follow the checkbox, so the button shows which
        /// collection mode its click will start.
        /// </summary>
        private void chkRecogidaVentas_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRecogidaVentas.Checked)
            {
                btnRecogidaVentas.TextAlign = ContentAlignment.MiddleLeft;
                btnRecogidaVentas.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("btnPeticionVentasContinua");
            }
            else
            {
                btnRecogidaVentas.TextAlign = ContentAlignment.MiddleCenter;
                btnRecogidaVentas.Text = GarbeLor.AccesoMensajes.ObtenerTraduccion("btnPeticionVentas");
            }
        }
        #endregion

        /// <summary>
        /// On leaving the combo, the typed text goes through DirIpEmpresa and both address columns
        /// are saved with whatever it kept, which can be null. Focus then returns to the box when
        /// nothing valid is stored.
        /// </summary>
        private void cboDirIpPc_Leave(object sender, EventArgs e)
        {
            DirIpEmpresa = this.comboBoxEdit1.Text;
            //Controlamos que no deje en blanco este parámetro
            GuardarCampoEmpresa("Dir_IP");
            GuardarCampoEmpresa("Dir_IP_Publica");
            if (String.IsNullOrEmpty(DirIpEmpresa))
                this.comboBoxEdit1.Focus();
        }

        #region welbeVex
        #region Divisa
        /// <summary>
        /// Each set appends "(value)" to the currency caption and nothing removes it. Two sets with
        /// EUR and then USD give caption(EUR)(USD).
        /// </summary>
        public String DivisaMoneda
        {
            set
            {
                MONEDA = MONEDA + "(" + value + ")";
            }
        }        
        #endregion
        #endregion

        /// <summary>
        /// Enables the buttons from the current user's permissions on every repaint, and DesignMode
        /// keeps the designer from reading the global user. Initialization also requires this PC to
        /// be the server. Sales, close of day and file sending are disabled when the offline-file
        /// setting is on or the PC is not the server.
        /// </summary>
        private void frmMenuDesign_Paint(object sender, PaintEventArgs e)
        {
            if (!DesignMode)
            {
                btnTienda.Enabled = GarbeLor.Globales.UsuarioActual.ModificarTiendaBalanza;
                btnBalanza.Enabled = GarbeLor.Globales.UsuarioActual.ModificarTiendaBalanza;
                comboBoxEdit1.Enabled = GarbeLor.Globales.UsuarioActual.ModificarTiendaBalanza;

                btnEnvioModificaciones.Enabled = GarbeLor.Globales.UsuarioActual.EnviarModificaciones;

                if (!GarbeLor.Globales.PCServidor)
                {
                    btnInicializacion.Enabled = false;
                }
                else
                {
                    btnInicializacion.Enabled = GarbeLor.Globales.UsuarioActual.Inicializacion;
                }

                if (GarbeLor.Globales.bGenerarFicheroTxOffline || !GarbeLor.Globales.PCServidor)
                {
                    btnRecogidaVentas.Enabled = false;
                    chkRecogidaVentas.Enabled = false;
                    btnCierreTienda.Enabled = false;
                    btnEnvioFicheroTx.Enabled = false;
                }
                else
                {
                    btnRecogidaVentas.Enabled = GarbeLor.Globales.UsuarioActual.PedirVentas;
                    chkRecogidaVentas.Enabled = GarbeLor.Globales.UsuarioActual.PedirVentas;
                    btnCierreTienda.Enabled = GarbeLor.Globales.UsuarioActual.FinDeDia;
                    btnEnvioFicheroTx.Enabled = GarbeLor.Globales.UsuarioActual.EnviarFicheros;
                }
            }
        }

        #region Diseño del formulario
        private System.ComponentModel.IContainer components = null;
        public GarbeLor.OtherControls.RoundPanel gbEstructura;
        private GarbeLor.OtherControls.RoundPanel gbComunicaciones;
        private GarbeLor.OtherControls.RoundPanel gbConfiguracion;
        /// <summary>
        /// Created hidden and has no click handler.
        /// </summary>
        public System.Windows.Forms.Button btnEnviosEspecificos;
        /// <summary>
        /// Its PropertyValueChanged event is the only route by which grid edits reach the canvas
        /// controls.
        /// </summary>
        private System.Windows.Forms.PropertyGrid grdDatos;
        private System.Windows.Forms.ToolStripMenuItem tsmiCursor;
        private System.Windows.Forms.ToolStripMenuItem tsmiMover;
        private System.Windows.Forms.ToolStripMenuItem tsmiRedimensionar;
        public System.Windows.Forms.Button btnCierreTiendaOffLine;
        public System.Windows.Forms.Button btnInicializacionOffLine;
        private GarbeLor.OtherControls.RoundPanel gbDatosEmpresa;
        private System.Windows.Forms.Label lblDirIpPc;
        public System.Windows.Forms.Button btnEnvioModificacionesOffLine;
        /// <summary>
        /// Rescales the form's layout and fonts from a 1024x768 reference size, with a minimum font
        /// size of 4.
        /// </summary>
        private Resizer.FormResizer formResizer1;
        private GarbeLor.OtherControls.ImageButton btnEnvioModificaciones;
        private GarbeLor.OtherControls.ImageButton btnCierreTienda;
        private GarbeLor.OtherControls.ImageButton btnInicializacion;
        private GarbeLor.OtherControls.ImageButton btnEnvioFicheroTx;
        private GarbeLor.OtherControls.ImageButton btnRecogidaVentas;
        private DevExpress.XtraEditors.CheckEdit chkRecogidaVentas;
        public GarbeLor.OtherControls.ImageButton btnTienda;
        public GarbeLor.OtherControls.ImageButton btnBalanza;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDatosConfiguracion;
        private System.Windows.Forms.Label lblEstructura;
        private System.Windows.Forms.Label lblComunicaciones;
        private System.Windows.Forms.Label lblDatosEmpresa;
        /// <summary>
        /// Box for the PC address. CargarComboDireccionesIpPc fills it and cboDirIpPc_Leave saves
        /// it.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out four rounded panels stacked down the right edge: the company address, the
        /// structure buttons, the property grid (anchored top and bottom so it stretches) and the
        /// communications panel at the bottom. The three Offline buttons and btnEnviosEspecificos
        /// are created hidden. All of this form's event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMenuDesign));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gbEstructura = new GarbeLor.OtherControls.RoundPanel();
            this.lblEstructura = new System.Windows.Forms.Label();
            this.btnTienda = new GarbeLor.OtherControls.ImageButton();
            this.btnBalanza = new GarbeLor.OtherControls.ImageButton();
            this.tsmiCursor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMover = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRedimensionar = new System.Windows.Forms.ToolStripMenuItem();
            this.gbComunicaciones = new GarbeLor.OtherControls.RoundPanel();
            this.lblComunicaciones = new System.Windows.Forms.Label();
            this.chkRecogidaVentas = new DevExpress.XtraEditors.CheckEdit();
            this.btnCierreTienda = new GarbeLor.OtherControls.ImageButton();
            this.btnInicializacionOffLine = new System.Windows.Forms.Button();
            this.btnEnviosEspecificos = new System.Windows.Forms.Button();
            this.btnCierreTiendaOffLine = new System.Windows.Forms.Button();
            this.btnEnvioModificacionesOffLine = new System.Windows.Forms.Button();
            this.btnEnvioModificaciones = new GarbeLor.OtherControls.ImageButton();
            this.btnInicializacion = new GarbeLor.OtherControls.ImageButton();
            this.btnEnvioFicheroTx = new GarbeLor.OtherControls.ImageButton();
            this.btnRecogidaVentas = new GarbeLor.OtherControls.ImageButton();
            this.gbConfiguracion = new GarbeLor.OtherControls.RoundPanel();
            this.lblDatosConfiguracion = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdDatos = new System.Windows.Forms.PropertyGrid();
            this.gbDatosEmpresa = new GarbeLor.OtherControls.RoundPanel();
            this.lblDatosEmpresa = new System.Windows.Forms.Label();
            this.lblDirIpPc = new System.Windows.Forms.Label();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.formResizer1 = new Resizer.FormResizer(this.components);
            this.gbEstructura.SuspendLayout();
            this.gbComunicaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecogidaVentas.Properties)).BeginInit();
            this.gbConfiguracion.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbDatosEmpresa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbEstructura
            // 
            this.gbEstructura.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbEstructura.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbEstructura.ColorFondo = System.Drawing.Color.Transparent;
            this.gbEstructura.ColorLinea = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(150)))), ((int)(((byte)(153)))), ((int)(((byte)(152)))));
            this.gbEstructura.Controls.Add(this.lblEstructura);
            this.gbEstructura.Controls.Add(this.btnTienda);
            this.gbEstructura.Controls.Add(this.btnBalanza);
            this.gbEstructura.Efecto3D = false;
            this.gbEstructura.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.gbEstructura.ForeColor = System.Drawing.Color.Blue;
            this.gbEstructura.Location = new System.Drawing.Point(6, 76);
            this.gbEstructura.Name = "gbEstructura";
            this.gbEstructura.Radio = 4;
            this.gbEstructura.Size = new System.Drawing.Size(266, 73);
            this.gbEstructura.TabIndex = 30;
            this.gbEstructura.TamLinea = 1;
            this.gbEstructura.Text = "Alta estructura";
            // 
            // lblEstructura
            // 
            this.lblEstructura.AutoSize = true;
            this.lblEstructura.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstructura.ForeColor = System.Drawing.Color.Blue;
            this.lblEstructura.Location = new System.Drawing.Point(4, 4);
            this.lblEstructura.Name = "lblEstructura";
            this.lblEstructura.Size = new System.Drawing.Size(168, 19);
            this.lblEstructura.TabIndex = 12;
            this.lblEstructura.Text = "ALTA ESTRUCTURA";
            // 
            // btnTienda
            // 
            this.btnTienda.BackColor = System.Drawing.Color.Transparent;
            this.btnTienda.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Blanco;
            this.btnTienda.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTienda.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.APAGADO;
            this.btnTienda.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnTienda.FlatAppearance.BorderSize = 0;
            this.btnTienda.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnTienda.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTienda.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTienda.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTienda.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnTienda.ForeColor = System.Drawing.Color.Black;
            this.btnTienda.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTienda.Led = false;
            this.btnTienda.Location = new System.Drawing.Point(8, 30);
            this.btnTienda.Name = "btnTienda";
            this.btnTienda.Selectable = false;
            this.btnTienda.Size = new System.Drawing.Size(124, 34);
            this.btnTienda.TabIndex = 10;
            this.btnTienda.Text = "Tienda";
            this.btnTienda.UseVisualStyleBackColor = true;
            this.btnTienda.Click += new System.EventHandler(this.btnTienda_Click);
            // 
            // btnBalanza
            // 
            this.btnBalanza.BackColor = System.Drawing.Color.Transparent;
            this.btnBalanza.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Blanco;
            this.btnBalanza.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBalanza.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.APAGADO;
            this.btnBalanza.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnBalanza.FlatAppearance.BorderSize = 0;
            this.btnBalanza.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnBalanza.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBalanza.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBalanza.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBalanza.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnBalanza.ForeColor = System.Drawing.Color.Black;
            this.btnBalanza.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBalanza.Led = false;
            this.btnBalanza.Location = new System.Drawing.Point(135, 30);
            this.btnBalanza.Name = "btnBalanza";
            this.btnBalanza.Selectable = false;
            this.btnBalanza.Size = new System.Drawing.Size(124, 34);
            this.btnBalanza.TabIndex = 11;
            this.btnBalanza.Text = "Balanza";
            this.btnBalanza.UseVisualStyleBackColor = true;
            this.btnBalanza.Click += new System.EventHandler(this.btnBalanza_Click);
            // 
            // tsmiCursor
            // 
            this.tsmiCursor.Name = "tsmiCursor";
            this.tsmiCursor.Size = new System.Drawing.Size(32, 19);
            // 
            // tsmiMover
            // 
            this.tsmiMover.Name = "tsmiMover";
            this.tsmiMover.Size = new System.Drawing.Size(32, 19);
            // 
            // tsmiRedimensionar
            // 
            this.tsmiRedimensionar.Name = "tsmiRedimensionar";
            this.tsmiRedimensionar.Size = new System.Drawing.Size(32, 19);
            // 
            // gbComunicaciones
            // 
            this.gbComunicaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbComunicaciones.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbComunicaciones.ColorFondo = System.Drawing.Color.Transparent;
            this.gbComunicaciones.ColorLinea = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(150)))), ((int)(((byte)(153)))), ((int)(((byte)(152)))));
            this.gbComunicaciones.Controls.Add(this.lblComunicaciones);
            this.gbComunicaciones.Controls.Add(this.chkRecogidaVentas);
            this.gbComunicaciones.Controls.Add(this.btnCierreTienda);
            this.gbComunicaciones.Controls.Add(this.btnInicializacionOffLine);
            this.gbComunicaciones.Controls.Add(this.btnEnviosEspecificos);
            this.gbComunicaciones.Controls.Add(this.btnCierreTiendaOffLine);
            this.gbComunicaciones.Controls.Add(this.btnEnvioModificacionesOffLine);
            this.gbComunicaciones.Controls.Add(this.btnEnvioModificaciones);
            this.gbComunicaciones.Controls.Add(this.btnInicializacion);
            this.gbComunicaciones.Controls.Add(this.btnEnvioFicheroTx);
            this.gbComunicaciones.Controls.Add(this.btnRecogidaVentas);
            this.gbComunicaciones.Efecto3D = false;
            this.gbComunicaciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.gbComunicaciones.ForeColor = System.Drawing.Color.Blue;
            this.gbComunicaciones.Location = new System.Drawing.Point(6, 337);
            this.gbComunicaciones.Name = "gbComunicaciones";
            this.gbComunicaciones.Radio = 4;
            this.gbComunicaciones.Size = new System.Drawing.Size(266, 227);
            this.gbComunicaciones.TabIndex = 61;
            this.gbComunicaciones.TamLinea = 1;
            this.gbComunicaciones.Text = "Comunicaciones";
            // 
            // lblComunicaciones
            // 
            this.lblComunicaciones.AutoSize = true;
            this.lblComunicaciones.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComunicaciones.ForeColor = System.Drawing.Color.Blue;
            this.lblComunicaciones.Location = new System.Drawing.Point(4, 4);
            this.lblComunicaciones.Name = "lblComunicaciones";
            this.lblComunicaciones.Size = new System.Drawing.Size(159, 19);
            this.lblComunicaciones.TabIndex = 15;
            this.lblComunicaciones.Text = "COMUNICACIONES";
            // 
            // chkRecogidaVentas
            // 
            this.chkRecogidaVentas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkRecogidaVentas.Location = new System.Drawing.Point(1, 76);
            this.chkRecogidaVentas.Name = "chkRecogidaVentas";
            this.chkRecogidaVentas.Properties.Caption = "checkEdit1";
            this.chkRecogidaVentas.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkRecogidaVentas.Properties.PictureChecked = global::Mantenimientos.Properties.Resources.led_verde_20x20;
            this.chkRecogidaVentas.Properties.PictureUnchecked = global::Mantenimientos.Properties.Resources.led_gris_20x20;
            this.chkRecogidaVentas.Size = new System.Drawing.Size(24, 24);
            this.chkRecogidaVentas.TabIndex = 14;
            this.chkRecogidaVentas.CheckedChanged += new System.EventHandler(this.chkRecogidaVentas_CheckedChanged);
            // 
            // btnCierreTienda
            // 
            this.btnCierreTienda.BackColor = System.Drawing.Color.Transparent;
            this.btnCierreTienda.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Blanco;
            this.btnCierreTienda.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCierreTienda.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.APAGADO;
            this.btnCierreTienda.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnCierreTienda.FlatAppearance.BorderSize = 0;
            this.btnCierreTienda.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnCierreTienda.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCierreTienda.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCierreTienda.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCierreTienda.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnCierreTienda.ForeColor = System.Drawing.Color.Black;
            this.btnCierreTienda.Image = ((System.Drawing.Image)(resources.GetObject("btnCierreTienda.Image")));
            this.btnCierreTienda.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCierreTienda.Led = false;
            this.btnCierreTienda.Location = new System.Drawing.Point(3, 106);
            this.btnCierreTienda.Name = "btnCierreTienda";
            this.btnCierreTienda.Selectable = false;
            this.btnCierreTienda.Size = new System.Drawing.Size(260, 37);
            this.btnCierreTienda.TabIndex = 12;
            this.btnCierreTienda.Text = "Cierre de tienda (Z)";
            this.btnCierreTienda.UseVisualStyleBackColor = true;
            this.btnCierreTienda.Click += new System.EventHandler(this.btnCierreTienda_Click);
            // 
            // btnInicializacionOffLine
            // 
            this.btnInicializacionOffLine.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnInicializacionOffLine.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInicializacionOffLine.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnInicializacionOffLine.Location = new System.Drawing.Point(204, -9);
            this.btnInicializacionOffLine.Name = "btnInicializacionOffLine";
            this.btnInicializacionOffLine.Size = new System.Drawing.Size(39, 34);
            this.btnInicializacionOffLine.TabIndex = 4;
            this.btnInicializacionOffLine.Text = "Offline";
            this.btnInicializacionOffLine.UseVisualStyleBackColor = false;
            this.btnInicializacionOffLine.Visible = false;
            this.btnInicializacionOffLine.Click += new System.EventHandler(this.btnInicializacionOffLine_Click);
            // 
            // btnEnviosEspecificos
            // 
            this.btnEnviosEspecificos.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnviosEspecificos.ForeColor = System.Drawing.Color.DarkViolet;
            this.btnEnviosEspecificos.Location = new System.Drawing.Point(80, -9);
            this.btnEnviosEspecificos.Name = "btnEnviosEspecificos";
            this.btnEnviosEspecificos.Size = new System.Drawing.Size(29, 34);
            this.btnEnviosEspecificos.TabIndex = 6;
            this.btnEnviosEspecificos.Text = "Envíos específicos";
            this.btnEnviosEspecificos.UseVisualStyleBackColor = true;
            this.btnEnviosEspecificos.Visible = false;
            // 
            // btnCierreTiendaOffLine
            // 
            this.btnCierreTiendaOffLine.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCierreTiendaOffLine.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCierreTiendaOffLine.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCierreTiendaOffLine.Location = new System.Drawing.Point(160, -9);
            this.btnCierreTiendaOffLine.Name = "btnCierreTiendaOffLine";
            this.btnCierreTiendaOffLine.Size = new System.Drawing.Size(39, 34);
            this.btnCierreTiendaOffLine.TabIndex = 4;
            this.btnCierreTiendaOffLine.Text = "Offline";
            this.btnCierreTiendaOffLine.UseVisualStyleBackColor = false;
            this.btnCierreTiendaOffLine.Visible = false;
            this.btnCierreTiendaOffLine.Click += new System.EventHandler(this.btnCierreTiendaOffLine_Click);
            // 
            // btnEnvioModificacionesOffLine
            // 
            this.btnEnvioModificacionesOffLine.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnEnvioModificacionesOffLine.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnvioModificacionesOffLine.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEnvioModificacionesOffLine.Location = new System.Drawing.Point(115, -9);
            this.btnEnvioModificacionesOffLine.Name = "btnEnvioModificacionesOffLine";
            this.btnEnvioModificacionesOffLine.Size = new System.Drawing.Size(39, 34);
            this.btnEnvioModificacionesOffLine.TabIndex = 4;
            this.btnEnvioModificacionesOffLine.Text = "Offline";
            this.btnEnvioModificacionesOffLine.UseVisualStyleBackColor = false;
            this.btnEnvioModificacionesOffLine.Visible = false;
            this.btnEnvioModificacionesOffLine.Click += new System.EventHandler(this.btnEnvioModificacionesOffLine_Click);
            // 
            // btnEnvioModificaciones
            // 
            this.btnEnvioModificaciones.BackColor = System.Drawing.Color.Transparent;
            this.btnEnvioModificaciones.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Blanco;
            this.btnEnvioModificaciones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnvioModificaciones.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.APAGADO;
            this.btnEnvioModificaciones.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnEnvioModificaciones.FlatAppearance.BorderSize = 0;
            this.btnEnvioModificaciones.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnEnvioModificaciones.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEnvioModificaciones.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEnvioModificaciones.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnvioModificaciones.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnEnvioModificaciones.ForeColor = System.Drawing.Color.Black;
            this.btnEnvioModificaciones.Image = global::Mantenimientos.Properties.Resources.FLECHA_ARRIBA_NEGRA;
            this.btnEnvioModificaciones.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEnvioModificaciones.Led = false;
            this.btnEnvioModificaciones.Location = new System.Drawing.Point(3, 28);
            this.btnEnvioModificaciones.Name = "btnEnvioModificaciones";
            this.btnEnvioModificaciones.Selectable = false;
            this.btnEnvioModificaciones.Size = new System.Drawing.Size(260, 37);
            this.btnEnvioModificaciones.TabIndex = 9;
            this.btnEnvioModificaciones.Text = "Envío modificaciones";
            this.btnEnvioModificaciones.UseVisualStyleBackColor = true;
            this.btnEnvioModificaciones.Click += new System.EventHandler(this.btnEnvioModificaciones_Click);
            // 
            // btnInicializacion
            // 
            this.btnInicializacion.BackColor = System.Drawing.Color.Transparent;
            this.btnInicializacion.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Blanco;
            this.btnInicializacion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInicializacion.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.APAGADO;
            this.btnInicializacion.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnInicializacion.FlatAppearance.BorderSize = 0;
            this.btnInicializacion.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnInicializacion.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnInicializacion.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnInicializacion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInicializacion.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnInicializacion.ForeColor = System.Drawing.Color.Black;
            this.btnInicializacion.Image = ((System.Drawing.Image)(resources.GetObject("btnInicializacion.Image")));
            this.btnInicializacion.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnInicializacion.Led = false;
            this.btnInicializacion.Location = new System.Drawing.Point(3, 145);
            this.btnInicializacion.Name = "btnInicializacion";
            this.btnInicializacion.Selectable = false;
            this.btnInicializacion.Size = new System.Drawing.Size(260, 37);
            this.btnInicializacion.TabIndex = 10;
            this.btnInicializacion.Text = "Inicialización carga total";
            this.btnInicializacion.UseVisualStyleBackColor = true;
            this.btnInicializacion.Click += new System.EventHandler(this.btnInicializacion_Click);
            // 
            // btnEnvioFicheroTx
            // 
            this.btnEnvioFicheroTx.BackColor = System.Drawing.Color.Transparent;
            this.btnEnvioFicheroTx.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Blanco;
            this.btnEnvioFicheroTx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnvioFicheroTx.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.APAGADO;
            this.btnEnvioFicheroTx.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnEnvioFicheroTx.FlatAppearance.BorderSize = 0;
            this.btnEnvioFicheroTx.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnEnvioFicheroTx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnEnvioFicheroTx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnEnvioFicheroTx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnvioFicheroTx.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnEnvioFicheroTx.ForeColor = System.Drawing.Color.Black;
            this.btnEnvioFicheroTx.Image = ((System.Drawing.Image)(resources.GetObject("btnEnvioFicheroTx.Image")));
            this.btnEnvioFicheroTx.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEnvioFicheroTx.Led = false;
            this.btnEnvioFicheroTx.Location = new System.Drawing.Point(3, 184);
            this.btnEnvioFicheroTx.Name = "btnEnvioFicheroTx";
            this.btnEnvioFicheroTx.Selectable = false;
            this.btnEnvioFicheroTx.Size = new System.Drawing.Size(260, 37);
            this.btnEnvioFicheroTx.TabIndex = 11;
            this.btnEnvioFicheroTx.Text = "Enviar Fichero Tx";
            this.btnEnvioFicheroTx.UseVisualStyleBackColor = true;
            this.btnEnvioFicheroTx.Click += new System.EventHandler(this.btnEnvioFicheroTx_Click);
            // 
            // btnRecogidaVentas
            // 
            this.btnRecogidaVentas.BackColor = System.Drawing.Color.Transparent;
            this.btnRecogidaVentas.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Blanco;
            this.btnRecogidaVentas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecogidaVentas.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.APAGADO;
            this.btnRecogidaVentas.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnRecogidaVentas.FlatAppearance.BorderSize = 0;
            this.btnRecogidaVentas.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btnRecogidaVentas.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnRecogidaVentas.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnRecogidaVentas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecogidaVentas.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnRecogidaVentas.ForeColor = System.Drawing.Color.Black;
            this.btnRecogidaVentas.Image = ((System.Drawing.Image)(resources.GetObject("btnRecogidaVentas.Image")));
            this.btnRecogidaVentas.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRecogidaVentas.Led = false;
            this.btnRecogidaVentas.Location = new System.Drawing.Point(25, 67);
            this.btnRecogidaVentas.Name = "btnRecogidaVentas";
            this.btnRecogidaVentas.Selectable = false;
            this.btnRecogidaVentas.Size = new System.Drawing.Size(238, 37);
            this.btnRecogidaVentas.TabIndex = 13;
            this.btnRecogidaVentas.Text = "Petición ventas";
            this.btnRecogidaVentas.UseVisualStyleBackColor = true;
            this.btnRecogidaVentas.Click += new System.EventHandler(this.btnRecogidaVentas_Click);
            // 
            // gbConfiguracion
            // 
            this.gbConfiguracion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbConfiguracion.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gbConfiguracion.ColorFondo = System.Drawing.Color.Transparent;
            this.gbConfiguracion.ColorLinea = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(150)))), ((int)(((byte)(153)))), ((int)(((byte)(152)))));
            this.gbConfiguracion.Controls.Add(this.lblDatosConfiguracion);
            this.gbConfiguracion.Controls.Add(this.panel1);
            this.gbConfiguracion.Efecto3D = false;
            this.gbConfiguracion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbConfiguracion.ForeColor = System.Drawing.Color.Blue;
            this.gbConfiguracion.Location = new System.Drawing.Point(6, 155);
            this.gbConfiguracion.Name = "gbConfiguracion";
            this.gbConfiguracion.Radio = 4;
            this.gbConfiguracion.Size = new System.Drawing.Size(266, 176);
            this.gbConfiguracion.TabIndex = 60;
            this.gbConfiguracion.TamLinea = 1;
            this.gbConfiguracion.Text = "Datos";
            // 
            // lblDatosConfiguracion
            // 
            this.lblDatosConfiguracion.AutoSize = true;
            this.lblDatosConfiguracion.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatosConfiguracion.ForeColor = System.Drawing.Color.Blue;
            this.lblDatosConfiguracion.Location = new System.Drawing.Point(4, 4);
            this.lblDatosConfiguracion.Name = "lblDatosConfiguracion";
            this.lblDatosConfiguracion.Size = new System.Drawing.Size(65, 19);
            this.lblDatosConfiguracion.TabIndex = 2;
            this.lblDatosConfiguracion.Text = "DATOS";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.grdDatos);
            this.panel1.Location = new System.Drawing.Point(8, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(251, 145);
            this.panel1.TabIndex = 1;
            // 
            // grdDatos
            // 
            this.grdDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDatos.BackColor = System.Drawing.Color.White;
            this.grdDatos.CommandsDisabledLinkColor = System.Drawing.Color.DarkGray;
            this.grdDatos.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.grdDatos.HelpBackColor = System.Drawing.Color.LemonChiffon;
            this.grdDatos.HelpVisible = false;
            this.grdDatos.LineColor = System.Drawing.Color.LightGray;
            this.grdDatos.Location = new System.Drawing.Point(-1, -1);
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.grdDatos.Size = new System.Drawing.Size(253, 147);
            this.grdDatos.TabIndex = 0;
            this.grdDatos.ToolbarVisible = false;
            this.grdDatos.ViewBackColor = System.Drawing.Color.White;
            this.grdDatos.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.grdDatos_PropertyValueChanged);
            // 
            // gbDatosEmpresa
            // 
            this.gbDatosEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDatosEmpresa.ColorFondo = System.Drawing.Color.Transparent;
            this.gbDatosEmpresa.ColorLinea = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(150)))), ((int)(((byte)(153)))), ((int)(((byte)(152)))));
            this.gbDatosEmpresa.Controls.Add(this.lblDatosEmpresa);
            this.gbDatosEmpresa.Controls.Add(this.lblDirIpPc);
            this.gbDatosEmpresa.Controls.Add(this.comboBoxEdit1);
            this.gbDatosEmpresa.Efecto3D = false;
            this.gbDatosEmpresa.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDatosEmpresa.ForeColor = System.Drawing.Color.Blue;
            this.gbDatosEmpresa.Location = new System.Drawing.Point(6, 7);
            this.gbDatosEmpresa.Name = "gbDatosEmpresa";
            this.gbDatosEmpresa.Radio = 4;
            this.gbDatosEmpresa.Size = new System.Drawing.Size(266, 63);
            this.gbDatosEmpresa.TabIndex = 62;
            this.gbDatosEmpresa.TamLinea = 1;
            this.gbDatosEmpresa.Text = "Datos Empresa";
            // 
            // lblDatosEmpresa
            // 
            this.lblDatosEmpresa.AutoSize = true;
            this.lblDatosEmpresa.BackColor = System.Drawing.Color.Transparent;
            this.lblDatosEmpresa.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatosEmpresa.ForeColor = System.Drawing.Color.Blue;
            this.lblDatosEmpresa.Location = new System.Drawing.Point(4, 4);
            this.lblDatosEmpresa.Name = "lblDatosEmpresa";
            this.lblDatosEmpresa.Size = new System.Drawing.Size(149, 19);
            this.lblDatosEmpresa.TabIndex = 13;
            this.lblDatosEmpresa.Text = "DATOS EMPRESA";
            // 
            // lblDirIpPc
            // 
            this.lblDirIpPc.AutoSize = true;
            this.lblDirIpPc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDirIpPc.ForeColor = System.Drawing.Color.Black;
            this.lblDirIpPc.Location = new System.Drawing.Point(8, 32);
            this.lblDirIpPc.Name = "lblDirIpPc";
            this.lblDirIpPc.Size = new System.Drawing.Size(81, 19);
            this.lblDirIpPc.TabIndex = 0;
            this.lblDirIpPc.Text = "Dir. IP PC";
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(106, 29);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.AllowFocused = false;
            this.comboBoxEdit1.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit1.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 12F);
            this.comboBoxEdit1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.comboBoxEdit1.Properties.LookAndFeel.SkinName = "Black";
            this.comboBoxEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.comboBoxEdit1.Size = new System.Drawing.Size(154, 25);
            this.comboBoxEdit1.TabIndex = 14;
            this.comboBoxEdit1.Leave += new System.EventHandler(this.cboDirIpPc_Leave);
            // 
            // formResizer1
            // 
            this.formResizer1.ControlExcluido = null;
            this.formResizer1.FormRedimensionar = this;
            this.formResizer1.RedondeoAltoFuente = false;
            this.formResizer1.TamanioMinimoFuente = 4;
            this.formResizer1.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // frmMenuDesign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(275, 566);
            this.ControlBox = false;
            this.Controls.Add(this.gbDatosEmpresa);
            this.Controls.Add(this.gbComunicaciones);
            this.Controls.Add(this.gbConfiguracion);
            this.Controls.Add(this.gbEstructura);
            this.ForeColor = System.Drawing.Color.DarkViolet;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(100, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMenuDesign";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmMenuDesign_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMenuDesign_Paint);
            this.Activated += new System.EventHandler(this.frmMenuDesign_Activated);
            this.gbEstructura.ResumeLayout(false);
            this.gbEstructura.PerformLayout();
            this.gbComunicaciones.ResumeLayout(false);
            this.gbComunicaciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecogidaVentas.Properties)).EndInit();
            this.gbConfiguracion.ResumeLayout(false);
            this.gbConfiguracion.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbDatosEmpresa.ResumeLayout(false);
            this.gbDatosEmpresa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
