/*
 * Runs the scale-display advert designer: the publicidad1 canvas, a strip of scene thumbnails, a
 * property grid, a tree of stores and scales, and the database. On load, CargarIdiomas and
 * TraducirPantalla fix the UI culture first. CargarControles then registers editors for each
 * property type, loads logos, the scale tree and company settings, and builds the Comunicador, and
 * the first scene is added last. Each Escena and its thumbnail PictureBox point at each other
 * through their Tag properties, and the scene handlers rely on that link. Sending saves the design
 * to a file, builds Balanza records from the checked tree nodes and hands them to a worker thread,
 * while a wait form shows progress.
 */
using FrmIntro = JALNENOR.FrmIntro;
using FrmLicencias = ColorAdvertisingDesigner.FrmLicencias;
using BD;
using ComunicacionesBalPC;
using ComunicacionesBalPC.ComunicacionesL;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid.Events;
using Imaging.Filters;
using Indexando;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraBars.Ribbon;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using SyvaDex.Objetos;
using SyvaDex.Traducciones;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.Data;
using System.Resources;
using DevExpress.XtraVerticalGrid;
using DevExpress.LookAndFeel;
using System.Linq;
using LN;
using DevExpress.XtraGrid.Views.Grid;

namespace SyvaDex
{
    public partial class FrmPubliGrafica : RibbonForm
    {
        #region Atributos
        /// <summary>
        /// Set to true by FrmPubliGrafica_Shown or the FormularioVisualizado setter; nothing reads it
        /// since the splash runs on the UI thread.
        /// </summary>
        private bool formularioVisalizado = false;
        /// <summary>
        /// Filled by ObtenerDatosEmpresa and passed to every EnvioFicherosTX call; it stays empty
        /// if the company query returns no rows.
        /// </summary>
        private static string ipEmpresa = string.Empty;
        /// <summary>
        /// Static because the static Comunicador_RegistrosEnviadosChange handler writes progress
        /// into it; it is null outside a send, since frmEspera_FormClosed clears it.
        /// </summary>
        private static FrmEspera frmEspera;
        /// <summary>
        /// Created in CargarControles after ObtenerDatosEmpresa has set numeroReintentos, and
        /// replaced whenever the language changes.
        /// </summary>
        private Comunicador comunicador = null;
        /// <summary>
        /// Shared table of logo numbers and 1-bit images; CargarLogos reloads it, GrabarLogo
        /// appends to it, and gridLogos shows it in the property grid.
        /// </summary>
        private static DataTable dtLogos;
        /// <summary>
        /// Retry count for communications; ObtenerDatosEmpresa sets it to 3 when the stored value
        /// is not a number, and it must be set before the Comunicador is built.
        /// </summary>
        private int numeroReintentos;
        /// <summary>
        /// Skin settings file: loaded in FrmPubliGrafica_Load and written back in
        /// FrmPubliGrafica_FormClosing.
        /// </summary>
        private string rutaMascara = Application.StartupPath + "\\LookAndFeelSettings.dat";
        /// <summary>
        /// Dock panel layout file: restored on load only if it exists, and saved on every close.
        /// </summary>
        private string rutaDisenioPaneles = Application.StartupPath + "\\design.xml";
        /// <summary>
        /// Lookup editor that CargarControles registers for every Int16 property, so logo-number
        /// properties open a picture grid bound to dtLogos.
        /// </summary>
        private RepositoryItemGridLookUpEdit gridLogos = new RepositoryItemGridLookUpEdit();
        private RibbonDemos.SkinGalleryHelper skinGalleryHelper;
        private List<string> lstFicheros = new List<string>();
        /// <summary>
        /// Row of sys_seg_usuario whose IdiomaVendedor column CargarIdiomas reads and
        /// riCboIdioma_SelectedValueChanged writes back.
        /// </summary>
        private int idUsuarioBD = 60;

        /// <summary>
        /// Lets other forms read the logo table without querying the database again; it is null
        /// until CargarLogos has run.
        /// </summary>
        public static DataTable DtLogos
        {
            get { return FrmPubliGrafica.dtLogos; }
        }

        /// <summary>
        /// Evaluated on every call, so it follows the current UI culture; its result is passed to
        /// each new Comunicador.
        /// </summary>
        public static bool PC_Chino
        {
            get 
            {
                //Codepage 936 es chino simplificado  
                //Codepage 950 es chino tradicional
                if ((System.Globalization.CultureInfo.CurrentUICulture.TextInfo.ANSICodePage == 936 ||
                    System.Globalization.CultureInfo.CurrentUICulture.TextInfo.ANSICodePage == 950))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Public read access to the address that ObtenerDatosEmpresa resolved.
        /// </summary>
        public static string IpEmpresa
        {
            get { return FrmPubliGrafica.ipEmpresa; }
        }

        /// <summary>
        /// Write-only; sets the same flag as FrmPubliGrafica_Shown and closes the splash.
        /// </summary>
        public bool FormularioVisualizado
        {
            set { this.formularioVisalizado = value; this.frmIntro?.Dispose(); }
        }
       #endregion

        #region Constructor
        /// <summary>
        /// The form starts fully transparent and stays hidden until FrmPubliGrafica_Shown sets
        /// Opacity to 1, while the splash from MostrarIntro is on screen.
        /// </summary>
        public FrmPubliGrafica()
        {
            InitializeComponent();
            this.Opacity = 0;

        }
        #endregion

        #region Métodos privados

        #region Idiomas
        /// <summary>
        /// Resources are looked up under Thread.CurrentThread.CurrentUICulture, so this must run
        /// after CargarIdiomas or after a language change has set that culture; it runs on load and
        /// on every change made in riCboIdioma.
        /// </summary>
        private void TraducirPantalla()
        {
            this.Text = MensajesPRISAVIA.TituloAplicacion;
            this.lblNombreAplicacion.Text = MensajesPRISAVIA.TituloAplicacion.ToUpper();

            // The application, the communications library and the native core library each get
            // their own version label; only the last is read in comma-separated form.
            this.lblVersion.Text = ObtenerVersion(Application.ExecutablePath, false);
            this.lblComsVersion.Text = "Coms " + ObtenerVersion(Application.StartupPath + "\\ComunicacionesBalPC.dll", false);
            this.lblCoreComsVersion.Text = "Core coms " + ObtenerVersion(Application.StartupPath + "\\commL.dll", true);

            this.rpgDisenio.Text = MensajesPRISAVIA.Disenio;
            this.btnNuevo.Caption = MensajesPRISAVIA.Nuevo;
            this.mnuNuevo.Caption = MensajesPRISAVIA.Nuevo;
            this.mnuWizard.Caption = MensajesPRISAVIA.Asistente;
            this.btnGuardar.Caption = MensajesPRISAVIA.Guardar;
            this.mnuGuardar.Caption = MensajesPRISAVIA.Guardar;
            this.mnuGuardarComo.Caption = MensajesPRISAVIA.GuardarComo;
            this.btnAbrir.Caption = MensajesPRISAVIA.Abrir;
            this.btnCerrar.Caption = MensajesPRISAVIA.Salir;
            this.btnAniadirEscena.Caption = MensajesPRISAVIA.AniadirEscena;
            this.btnBorrarScena.Caption = MensajesPRISAVIA.Borrarescena;
            this.chkPlay.Caption = MensajesPRISAVIA.Reproducir;

            this.rpgControles.Text = MensajesPRISAVIA.Herramientas;
            this.btnAddTexto.Caption = MensajesPRISAVIA.AniadirTexto;
            this.btnAddLogo.Caption = MensajesPRISAVIA.AniadirLogo;
            this.btnAddClip.Caption = MensajesPRISAVIA.AniadirClip;
            this.btnSeleccionarTodo.Caption = MensajesPRISAVIA.SeleccionarTodo;
            this.btnBorrarSeleccionados.Caption = MensajesPRISAVIA.Eliminar;

            this.rpgOpciones.Text = MensajesPRISAVIA.Opciones;
            this.chkAumento.Caption = MensajesPRISAVIA.Zoom;
            this.cboIdioma.Caption = MensajesPRISAVIA.Idioma;

            this.rpgMascaras.Text = MensajesPRISAVIA.Mascara;

            this.cpEscenas.Text = MensajesPRISAVIA.Escenas;
            this.cpRedBalanzas.Text = MensajesPRISAVIA.RedBalanzas;
            this.btnEnviar.Text = MensajesPRISAVIA.Enviar;
            this.cpPropiedades.Text = MensajesPRISAVIA.Propiedades;

            this.gbxLicencias.Text = MensajesPRISAVIA.Licencias;
            this.btnLicencia.Caption = MensajesPRISAVIA.Activar + " " + MensajesPRISAVIA.Desactivar;


            // Resets the help panel to the entry-effect text; pgPropiedades_FocusedRowChanged
            // changes it later as rows gain focus.
            this.lblPropiedad.Text = MensajesPRISAVIA.ResourceManager.GetString("EfectoEntrada");
            this.lblDescripcion.Text = MensajesPRISAVIA.ResourceManager.GetString("InfoEfectoEntrada");
        }

        public static string ObtenerVersion(string sRutaDll, bool isCplusplus)
        {
            string sVersionResultado;
            sVersionResultado = FileVersionInfo.GetVersionInfo(sRutaDll).FileVersion;

            string[] sVersionSplit;
            if (isCplusplus)
            {
                sVersionResultado = sVersionResultado.Replace(", ", ",");
                sVersionSplit = sVersionResultado.Split(',');
            }
            else
            {
                sVersionSplit = sVersionResultado.Split('.');
            }
            if (isCplusplus)
            {
                sVersionResultado = "V. " + sVersionSplit[0] + "." + sVersionSplit[1] + "." + sVersionSplit[2] + "." + sVersionSplit[3];
            }
            else
            {
                char[] chars = new char[26] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
                int sTamanioChars = chars.Length;
                // Convert.ToInt32 throws if the fourth part is not numeric. A value of 0 shows as
                // "?", 1 to 26 map to A to Z, and larger values are kept as digits, so 27 gives
                // "V. 100-27".
                int sVersionSplitC = Convert.ToInt32(sVersionSplit[3]);
                string sLetraVersion = sVersionSplit[3];
                if (sVersionSplitC <= sTamanioChars)
                {
                    if (sVersionSplitC == 0)
                    {
                        sLetraVersion = "?";
                    }
                    else
                    {
                        sLetraVersion = Convert.ToString(chars.GetValue(sVersionSplitC - 1));
                    }
                }
                sVersionResultado = "V. " + sVersionSplit[0] + sVersionSplit[1] + sVersionSplit[2] + "-" + sLetraVersion;
            }
            return sVersionResultado;
        }

        /// <summary>
        /// Shows the splash on the UI thread, which paints it while the main form loads (Mono's
        /// WinForms is not safe with a second UI thread). FrmPubliGrafica_Shown closes it.
        /// </summary>
        public void MostrarIntro()
        {
            this.frmIntro = new FrmIntro();
            this.frmIntro.Show();
        }

        private FrmIntro frmIntro;

        /// <summary>
        /// Decides the starting UI culture. It tries the language stored for user idUsuarioBD, then
        /// the parent of the machine culture (for example "es-ES" gives "es"), and finally English.
        /// Only cultures that have a matching resource folder are offered in riCboIdioma.
        /// </summary>
        private void CargarIdiomas()
        {
            CultureInfo ciUsuarioActual = CultureInfo.CurrentCulture;

            // A NULL or empty column makes Convert.ToString return an empty string, which sends
            // control to the machine-culture fallback.
            object oIdiomaUsuario = AccesoDatosGenerico.EjecutaScalar("select IdiomaVendedor from sys_seg_usuario where IdUsuario = " + this.idUsuarioBD);
            if (string.IsNullOrEmpty(Convert.ToString(oIdiomaUsuario)))
            {
                oIdiomaUsuario = ciUsuarioActual.Parent.Name;
            }

            // English is always added first and needs no folder check, so it is also the final
            // fallback.
            CultureInfoAdvanced ciIngles = new CultureInfoAdvanced("en");
            this.riCboIdioma.Items.Add(ciIngles);

            CultureInfo[] lstCiEstablecidos = CultureInfo.GetCultures(CultureTypes.AllCultures);

            string[] lstDirectorios = Directory.GetDirectories(Application.StartupPath);
            //Lo recorro para asegurarme que existe el fichero de resources con traducciones para ese idioma
            foreach (string directorio in lstDirectorios)
            {
                foreach (CultureInfo ciEstablecido in lstCiEstablecidos)
                {
                    // A subfolder counts only when its name is exactly a known culture name, such
                    // as "fr"; other folders match no culture and are skipped.
                    if (new DirectoryInfo(directorio).Name.Equals(ciEstablecido.Name))
                    {
                        CultureInfoAdvanced cia = new CultureInfoAdvanced(ciEstablecido.Name);
                        string[] nombre = Directory.GetFiles(directorio, "PRISAVIA*");
                        // The first file whose name starts with "PRISAVIA" must be larger than 3584
                        // bytes, otherwise the culture is not offered; a folder without such a
                        // file is skipped as well.
                        if (nombre.Length > 0 && File.ReadAllBytes(nombre[0]).Length > 3584)
                        {
                            this.riCboIdioma.Items.Add(cia);
                        }
                        else
                        {
                            // Leaves the culture scan for this folder; because the entry was not
                            // added, the user's language cannot be picked from this folder.
                            break;
                        }
                        if (ciEstablecido.Name.Equals(oIdiomaUsuario))
                        {
                            this.cboIdioma.EditValue = cia;
                            Thread.CurrentThread.CurrentUICulture = cia;
                        }
                        // Folder names are unique, so once a culture matches, the rest of the
                        // culture list need not be scanned.
                        break;
                    }
                }
            }
            //Si no se ha cargado el idioma del ordenador, seleccion por defecto el indioma inglés
            if (this.cboIdioma.EditValue == null)
            {
                this.cboIdioma.EditValue = ciIngles;
                Thread.CurrentThread.CurrentUICulture = ciIngles;
            }
        }

        #endregion

        /// <summary>
        /// Sets which editor the property grid uses for each property type, so editors are chosen
        /// by the property's type and not by its name. It then loads logos, the scale tree and
        /// company data, and builds the Comunicador. That last step must follow
        /// ObtenerDatosEmpresa, which sets numeroReintentos and ipEmpresa.
        /// </summary>
        private void CargarControles()
        {
            // Configuración de los controles del panel de propiedades
            RepositoryItemCheckedComboBoxEdit riCboEfectoTexto = new RepositoryItemCheckedComboBoxEdit();
            riCboEfectoTexto.Items.Add(Texto.EFECTO_TEXTO.ENCUADRADO, MensajesPRISAVIA.Encuadrado);
            riCboEfectoTexto.Items.Add(Texto.EFECTO_TEXTO.FLASH, MensajesPRISAVIA.Flash);
            riCboEfectoTexto.Items.Add(Texto.EFECTO_TEXTO.INVERSO, MensajesPRISAVIA.Inverso);
            riCboEfectoTexto.Items.Add(Texto.EFECTO_TEXTO.SUBRAYADO, MensajesPRISAVIA.Subrayado);
            riCboEfectoTexto.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Registered for the type object, so every property typed as object, here the
            // text-effect set, gets this multi-choice editor; closing its dropdown commits the
            // value through lista_Closed.
            this.pgPropiedades.DefaultEditors.Add(typeof(object), riCboEfectoTexto);
            riCboEfectoTexto.Closed += new ClosedEventHandler(this.lista_Closed);
            //Tipo de letra:
            RepositoryItemComboBox riEfectoFuente = new RepositoryItemComboBox();
            riEfectoFuente.Items.Add(BRALATRA.Fonts.Fuente.TIPO_FUENTE.F_7x11);
            riEfectoFuente.Items.Add(BRALATRA.Fonts.Fuente.TIPO_FUENTE.F_9x14);
            riEfectoFuente.Items.Add(BRALATRA.Fonts.Fuente.TIPO_FUENTE.F_12x17);
            riEfectoFuente.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            riEfectoFuente.SelectedValueChanged += new EventHandler(riFuente_SelectedValueChanged);
            riEfectoFuente.DrawItem += new ListBoxDrawItemEventHandler(riFuente_DrawItem);
            riEfectoFuente.CustomDisplayText += new CustomDisplayTextEventHandler(riFuente_CustomDisplayText);
            this.pgPropiedades.DefaultEditors.Add(typeof(BRALATRA.Fonts.Fuente.TIPO_FUENTE), riEfectoFuente);
            //Efecto escena entrada
            RepositoryItemComboBox riEfectoEntrada = new RepositoryItemComboBox();
            riEfectoEntrada.Items.Add(Escena.EFECTO_ENTRADA.DISOLUCION);
            riEfectoEntrada.Items.Add(Escena.EFECTO_ENTRADA.MARCO_ZOOM);
            riEfectoEntrada.Items.Add(Escena.EFECTO_ENTRADA.PERSIANA);
            riEfectoEntrada.Items.Add(Escena.EFECTO_ENTRADA.SCROLL_DERECHO);
            riEfectoEntrada.Items.Add(Escena.EFECTO_ENTRADA.SCROLL_INFERIOR);
            riEfectoEntrada.Items.Add(Escena.EFECTO_ENTRADA.SCROLL_IZQUIERDO);
            riEfectoEntrada.Items.Add(Escena.EFECTO_ENTRADA.SCROLL_SUPERIOR);
            riEfectoEntrada.Items.Add(Escena.EFECTO_ENTRADA.SIN_TRANSICION);
            // Showing as many rows as there are items lets the whole list appear without a
            // scrollbar; the exit list below does the same.
            riEfectoEntrada.DropDownRows = riEfectoEntrada.Items.Count;
            riEfectoEntrada.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            riEfectoEntrada.SelectedValueChanged += new EventHandler(this.riEfectosEscena_SelectedValueChanged);
            riEfectoEntrada.DrawItem += new ListBoxDrawItemEventHandler(this.riEfectoEntradaEscena_DrawItem);
            riEfectoEntrada.CustomDisplayText += new CustomDisplayTextEventHandler(this.riEfectoEntradaEscena_CustomDisplayText);
            this.pgPropiedades.DefaultEditors.Add(typeof(Escena.EFECTO_ENTRADA), riEfectoEntrada);
            //Efecto escena salida
            RepositoryItemComboBox riEfectoSalida = new RepositoryItemComboBox();
            riEfectoSalida.Items.Add(Escena.EFECTO_SALIDA.DISOLUCION);
            riEfectoSalida.Items.Add(Escena.EFECTO_SALIDA.MARCO_ZOOM);
            riEfectoSalida.Items.Add(Escena.EFECTO_SALIDA.PERSIANA);
            riEfectoSalida.Items.Add(Escena.EFECTO_SALIDA.SCROLL_DERECHO);
            riEfectoSalida.Items.Add(Escena.EFECTO_SALIDA.SCROLL_INFERIOR);
            riEfectoSalida.Items.Add(Escena.EFECTO_SALIDA.SCROLL_IZQUIERDO);
            riEfectoSalida.Items.Add(Escena.EFECTO_SALIDA.SCROLL_SUPERIOR);
            riEfectoSalida.Items.Add(Escena.EFECTO_SALIDA.SIN_TRANSICION);
            riEfectoSalida.DropDownRows = riEfectoSalida.Items.Count;
            riEfectoSalida.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            riEfectoSalida.SelectedValueChanged += new EventHandler(this.riEfectosEscena_SelectedValueChanged);
            riEfectoSalida.DrawItem += new ListBoxDrawItemEventHandler(this.riEfectoSalidaEscena_DrawItem);
            riEfectoSalida.CustomDisplayText += new CustomDisplayTextEventHandler(this.riEfectoSalidaEscena_CustomDisplayText);
            this.pgPropiedades.DefaultEditors.Add(typeof(Escena.EFECTO_SALIDA), riEfectoSalida);
            //Efecto oggetto
            RepositoryItemComboBox riEfectoObjeto = new RepositoryItemComboBox();
            riEfectoObjeto.Items.Add(Objeto.EFECTO.SCROLL_DERECHO);
            riEfectoObjeto.Items.Add(Objeto.EFECTO.SCROLL_INFERIOR);
            riEfectoObjeto.Items.Add(Objeto.EFECTO.SCROLL_IZQUIERDO);
            riEfectoObjeto.Items.Add(Objeto.EFECTO.SCROLL_SUPERIOR);
            riEfectoObjeto.Items.Add(Objeto.EFECTO.SIN_SECUENCIA);
            riEfectoObjeto.Items.Add(Objeto.EFECTO.SIN_TRANSICION);
            riEfectoObjeto.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            riEfectoObjeto.SelectedValueChanged += new EventHandler(this.riEfectosObjeto_SelectedValueChanged);
            riEfectoObjeto.DrawItem += new ListBoxDrawItemEventHandler(this.riEfectosObjeto_DrawItem);
            riEfectoObjeto.CustomDisplayText += new CustomDisplayTextEventHandler(this.riEfectosObjeto_CustomDisplayText);
            this.pgPropiedades.DefaultEditors.Add(typeof(Objeto.EFECTO), riEfectoObjeto);
            //Tipo de dato Bool
            RepositoryItemCheckEdit riBool = new RepositoryItemCheckEdit();
            this.pgPropiedades.DefaultEditors.Add(typeof(bool), riBool);
            // The picker shows only the Bmp500 image column, with no header, and rows grow to fit
            // each image.
            gridLogos.View.OptionsView.ShowColumnHeaders = false;
            gridLogos.View.OptionsView.RowAutoHeight = true;
            gridLogos.View.OptionsView.ColumnAutoWidth = true;
            GridColumn column = new GridColumn();
            column.FieldName = "Bmp500";
            gridLogos.View.Columns.Add(column);
            column.OptionsColumn.ShowInCustomizationForm = false;
            column.Visible = true;
            //Columnna con imagenes
            CargarLogos();
            RepositoryItemPictureEdit riPictureEdit = new RepositoryItemPictureEdit();
            column.ColumnEdit = riPictureEdit;
            riPictureEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // Both the stored value and the displayed value are Orden500, so an Int16 logo
            // property holds the Orden500 number of the chosen row.
            gridLogos.DisplayMember = "Orden500";
            gridLogos.ValueMember = "Orden500";
            gridLogos.Closed += new ClosedEventHandler(this.grid_Closed);
            //Añadir botón para examinar logos
            EditorButton botonExaminar = new EditorButton(ButtonPredefines.Ellipsis);
            gridLogos.Buttons.Add(botonExaminar);
            gridLogos.ButtonClick += new ButtonPressedEventHandler(gridLogos_ButtonClick);
            //Añadir repositoryItem a control
            this.pgPropiedades.DefaultEditors.Add(typeof(Int16), gridLogos);

            // StringBuilder properties, such as a clip's Demo, open the clip chooser in
            // botonClips_Click instead of being edited as text.
            RepositoryItemButtonEdit riClip = new RepositoryItemButtonEdit();
            riClip.Click += new EventHandler(this.botonClips_Click);
            this.pgPropiedades.DefaultEditors.Add(typeof(StringBuilder), riClip);


            //Ocultar campos que no queremos visualizar
            this.pgPropiedades.BrowsableAttributes = new AttributeCollection(new CategoryAttribute("Varios"), BrowsableAttribute.Yes);

            //Cargar árbol de balanzas
            CargarArbolBalanzas(false);

            //Datos de la empresa
            ObtenerDatosEmpresa();

            comunicador = new Comunicador(this.numeroReintentos, PC_Chino);
            // RegistrosEnviadosChange is a static event of Comunicador, while
            // EnvioFicherosFinalizado belongs to this instance.
            Comunicador.RegistrosEnviadosChange += new Comunicador.RegistrosEnviadosChangeEventHandler(Comunicador_RegistrosEnviadosChange);
            comunicador.EnvioFicherosFinalizado += new Comunicador.EnvioFicherosFinalizadoEventHandler(this.comunicador_EnvioFicherosFinalizado);
        }

        /// <summary>
        /// Turns an image file into a display logo. The image is fitted into 260x64, its width is
        /// padded to a multiple of 8, it is dithered with the Stucki filter and reduced to 1 bit
        /// per pixel, and it is stored through GrabarLogo. Only open.FileName, the first file
        /// picked, is processed.
        /// </summary>
        private void gridLogos_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                OpenFileDialog open = new OpenFileDialog();
                open.Multiselect = true;
                open.Filter = "*.bmp, *.png, *.jpg, *.jpeg, *.gif|*.bmp;*.png;*.jpg;*.jpeg;*.gif";
                if (open.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    Bitmap bmpOriginal = new Bitmap(open.FileName);
                    Bitmap bmp500 = ImagePalettized.ConvertirA32ARGB(bmpOriginal, 260, 64);
                    //Para que el flush horizontal funcione correctamente la imagen tiene que tener un ancho múltiplo de 8
                    if (bmp500.Width % 8 != 0)
                    {
                        // Pads the width up to the next multiple of 8 and keeps the height; for
                        // example, a width of 250 has remainder 2, so 6 is added and the width
                        // becomes 256.
                        bmp500 = ImagePalettized.CambiarTamanioBmp(new Bitmap(bmp500), new Size(bmp500.Width + (8 - bmp500.Width % 8), bmp500.Height), false);
                    }
                    StuckiDithering sf = new StuckiDithering();
                    bmp500 = sf.Apply(new Bitmap(bmp500));
                    // The bitmap is reduced to 1 bit per pixel after dithering, so the pixels
                    // already set by the dither survive the reduction.
                    bmp500 = LN.Canvas.CopyToBpp(bmp500, 1);
                    this.GrabarLogo(bmpOriginal, bmp500, System.IO.Path.GetFileNameWithoutExtension(open.FileName));
                    // Runs after GrabarLogo has stored the bitmap, so the recoloring is not part
                    // of the saved Bmp500 data.
                    Objetos.Imagen.CambiarColor(bmp500);
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Picks the IdLogo for a new logo, one above the largest id found in the four logo tables.
        /// For example, maxima of 10, 5, 20 and 3 give 21. An empty table gives a NULL result,
        /// which TryParse turns into 0.
        /// </summary>
        private static int ObtenerMaxIdLogo()
        {
            object objMaxArt = AccesoDatosGenerico.EjecutaScalar("select max(IdLogo) from dat_logos_articulo");
            int maxArt = 0;
            int.TryParse(Convert.ToString(objMaxArt), out maxArt);
            object objMaxReap = AccesoDatosGenerico.EjecutaScalar("select max(IdLogo) from dat_logos_impresion");
            int maxReap = 0;
            int.TryParse(Convert.ToString(objMaxReap), out maxReap);
            object objMaxInicio = AccesoDatosGenerico.EjecutaScalar("select max(IdLogo) from dat_logos_inicio");
            int maxInicio = 0;
            int.TryParse(Convert.ToString(objMaxInicio), out maxInicio);
            object objMaxPromo = AccesoDatosGenerico.EjecutaScalar("select max(IdLogo) from dat_logos_publicidad");
            int maxPromo = 0;
            int.TryParse(Convert.ToString(objMaxPromo), out maxPromo);
            int max = 0;
            // When the article, print and advertising tables all give 0, the next id comes from
            // sys_logos, so 40 gives 41; if that query gives nothing numeric, 57 is used.
            if (maxArt == 0 && maxReap == 0 && maxPromo == 0)
            {
                if (int.TryParse(Convert.ToString(AccesoDatosGenerico.EjecutaScalar("SELECT MAX(IdLogo) FROM sys_logos")), out max))
                {
                    max++;
                }
                else
                {
                    max = 57;
                }
            }
            else
            {
                if (maxArt >= maxReap && maxArt >= maxPromo && maxArt >= maxInicio)
                {
                    max = maxArt;
                }
                else if (maxReap >= maxArt && maxReap >= maxPromo && maxReap >= maxInicio)
                {
                    max = maxReap;
                }
                else if (maxPromo >= maxArt && maxPromo >= maxReap && maxPromo >= maxInicio)
                {
                    max = maxPromo;
                }
                else if (maxInicio >= maxArt && maxInicio >= maxReap && maxInicio >= maxPromo)
                {
                    max = maxInicio;
                }
                max++;
            }
            return max;
        }

        /// <summary>
        /// Finds the first unused Orden500 slot, counting upward from 101 over the sorted
        /// advertising logos. For example, 101, 102 and 104 give 103, and an empty table gives 101.
        /// From 100 rows on, int.MinValue is returned, and GrabarLogo then shows the
        /// too-many-images message.
        /// </summary>
        private int ObtenerNumeroLogo()
        {
            DataTable lstLogosOrd = AccesoDatosGenerico.EjecutaQuery("select Orden500 from dat_logos_publicidad order by Orden500 ASC").Tables[0];
            int num = int.MinValue;
            if (lstLogosOrd.Rows.Count < 100)
            {
                num = 101;
                foreach (DataRow logoOrd in lstLogosOrd.Rows)
                {
                    int numerologo = 0;
                    if (!int.TryParse(Convert.ToString(logoOrd["Orden500"]), out numerologo))
                    {
                        // A row with no number (a colour image, which fills no Orden500) is
                        // skipped.
                        continue;
                    }
                    // Because the list is sorted, the first value that differs from the expected
                    // one shows a gap, and that gap is taken; a first stored value other than 101
                    // means 101 is returned.
                    if (numerologo != num)
                    {
                        break;
                    }
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// Inserts the new logo into dat_logos_publicidad, with both the full image and the 1-bit
        /// image as LONGBLOB parameters, and appends the same Orden500 and Bmp500 to dtLogos so the
        /// picker shows it at once.
        /// </summary>
        private void GrabarLogo(Bitmap bmpOriginal, Bitmap bmp500, string nombre)
        {
            dtLogos.NewRow();
            int maxIdLogo = ObtenerMaxIdLogo();
            int numeroLogo = this.ObtenerNumeroLogo();
            //Insert Logo en dat_logos_publicidad
            if (numeroLogo != int.MinValue)
            {
                // Raises MySQL's server-wide packet limit before the insert, because the blobs
                // travel inside a single statement.
                AccesoDatosGenerico.EjecutaNonQuery("set global max_allowed_packet=52428800");
                IDbCommand cmdInsertDat_logos_publicidad = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.AdaptarSentenciaProveedor("insert into dat_logos_publicidad (IdEmpresa, IdLogo, TipoLogo, NombreLogo, Bmp, Orden500, Bmp500, AjusteBmp500, Ancho500, Alto500, Modificado, Operacion, Usuario, Timestamp) values (?IdEmpresa, ?IdLogo, ?TipoLogo, ?NombreLogo, ?Bmp, ?Orden500, ?Bmp500, ?AjusteBmp500, ?Ancho500, ?Alto500, ?Modificado, ?Operacion, ?Usuario, ?Timestamp);"));
                AccesoDatosGenerico.LimpiarParametros(cmdInsertDat_logos_publicidad);
                AccesoDatosGenerico.AddParametro(cmdInsertDat_logos_publicidad, "IdEmpresa", 1);
                AccesoDatosGenerico.AddParametro(cmdInsertDat_logos_publicidad, "IdLogo", maxIdLogo);
                AccesoDatosGenerico.AddParametro(cmdInsertDat_logos_publicidad, "TipoLogo", 4);
                AccesoDatosGenerico.AddParametro(cmdInsertDat_logos_publicidad, "NombreLogo", nombre);
                // The full image is stored fitted within 1280x1280, and the scaled copy replaces
                // the caller's reference.
                bmpOriginal = Indexando.ImagePalettized.ConvertirA32ARGB(bmpOriginal, 1280, 1280);
                MySql.Data.MySqlClient.MySqlParameter paramTLogo = new MySql.Data.MySqlClient.MySqlParameter("Bmp", MySql.Data.MySqlClient.MySqlDbType.LongBlob);
                MemoryStream ms = new MemoryStream();
                bmpOriginal.Save(ms, ImageFormat.Bmp);
                paramTLogo.Value = ms.ToArray();
                cmdInsertDat_logos_publicidad.Parameters.Add(paramTLogo);
                AccesoDatosGenerico.AddParametro(cmdInsertDat_logos_publicidad, "Orden500", numeroLogo);
                MySql.Data.MySqlClient.MySqlParameter paramTLogo500 = new MySql.Data.MySqlClient.MySqlParameter("Bmp500", MySql.Data.MySqlClient.MySqlDbType.LongBlob);
                MemoryStream ms500 = new MemoryStream();
                bmp500.Save(ms500, ImageFormat.Bmp);
                paramTLogo500.Value = ms500.ToArray();
                cmdInsertDat_logos_publicidad.Parameters.Add(paramTLogo500);
                AccesoDatosGenerico.AddParametro(cmdInsertDat_logos_publicidad, "AjusteBmp500", 63);
                AccesoDatosGenerico.AddParametro(cmdInsertDat_logos_publicidad, "Ancho500", bmp500.Width);
                AccesoDatosGenerico.AddParametro(cmdInsertDat_logos_publicidad, "Alto500", bmp500.Height);
                AccesoDatosGenerico.AddParametro(cmdInsertDat_logos_publicidad, "Modificado", "1");
                AccesoDatosGenerico.AddParametro(cmdInsertDat_logos_publicidad, "Operacion", "A");
                AccesoDatosGenerico.AddParametro(cmdInsertDat_logos_publicidad, "Usuario", "AdminPRISAVIA");
                DateTime ahora = DateTime.Now;
                AccesoDatosGenerico.AddParametro(cmdInsertDat_logos_publicidad, "TimeStamp", ahora.ToString("yyyy/MM/dd HH:mm:ss"));
                cmdInsertDat_logos_publicidad.ExecuteNonQuery();
                // This row holds only the two columns that CargarLogos selects, so dtLogos matches
                // a fresh reload.
                System.Data.DataRow fila = dtLogos.NewRow();
                fila["Orden500"] = numeroLogo;
                fila["Bmp500"] = ms500.ToArray();
                dtLogos.Rows.Add(fila);
            }
            else
            {
                XtraMessageBox.Show(MensajesPRISAVIA.ErrorMaxImagenes, MensajesPRISAVIA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        #endregion

        #region Métodos públicos
        /// <summary>
        /// Función que carga las tiendas y las balanzas tradicionales en un árbol
        /// </summary>
        public void CargarArbolBalanzas(bool cargarBalanzasSerieL)
        {
            // Adds the Nombre column used as node text; each call adds one more column.
            TreeListColumn tlcNombre = this.treeBalanzas.Columns.Add();
            tlcNombre.FieldName = "Nombre";
            tlcNombre.Visible = true;


            // Loads the scales once and filters them per store in memory; only rows for company 1
            // with BalanzaTradicional above 1 and TipoDisplay 2 are kept, and rows marked for
            // deletion (Operacion 'B') are skipped.
            DataTable dtBalanzas = AccesoDatosGenerico.EjecutaQuery("select c.Grupo, b.* from dat_balanza b " +
                "left join dat_configuracion c on c.IdEmpresa = b.IdEmpresa and c.IdConfiguracion = b.IdConfiguracion " +
                "where b.BalanzaTradicional>1 and b.TipoDisplay = 2"
                + " and b.IdEmpresa = 1 and (b.Modificado = 0 or (b.Modificado = 1 and b.Operacion <> 'B'))"
                + " order by b.IdBalanza").Tables[0];

            foreach (DataRow drTienda in AccesoDatosGenerico.EjecutaQuery("select * from dat_tienda where IdEmpresa = 1 "
                + "and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) order by IdTienda").Tables[0].Rows)
            {

                // Root nodes are stores; the DataRow goes into the node's Tag.
                DevExpress.XtraTreeList.Nodes.TreeListNode node =
                    treeBalanzas.AppendNode(new object[] { drTienda["Nombre"] }, -1, drTienda);
                node.ImageIndex = 0;
                node.SelectImageIndex = 0;

                // IdTienda is parsed to an int before being put into the filter text, so a
                // non-numeric IdTienda throws here.
                DataRow[] resultados = dtBalanzas.Select("IdTienda = " + int.Parse(Convert.ToString(drTienda["IdTienda"])));
                if (resultados.Length > 0)
                {
                    node.HasChildren = true;
                }

                foreach (DataRow drBalanza in resultados)
                {
                    object[] parametros = new object[] { Convert.ToString(drBalanza["DireccionLogica"]) + " - " + Convert.ToString(drBalanza["Nombre"]) };
                    // Child text reads like "12 - Counter 1"; the scale's DataRow in the Tag is
                    // what btnEnviar_Click reads when sending.
                    DevExpress.XtraTreeList.Nodes.TreeListNode nodehijo = treeBalanzas.AppendNode(parametros, node, drBalanza);
                    nodehijo.ImageIndex = 1;
                    nodehijo.SelectImageIndex = 1;

                }
            }
            // All stores are shown expanded so every scale's check box can be seen.
            this.treeBalanzas.ExpandAll();
        }

        /// <summary>
        /// Replaces the shared logo table and rebinds the picker; Open calls it too, so a loaded
        /// design sees logos added from other sessions.
        /// </summary>
        private void CargarLogos()
        {
            dtLogos = AccesoDatosGenerico.EjecutaQuery("select Orden500, Bmp500 from dat_logos_publicidad").Tables[0];
            gridLogos.DataSource = dtLogos;
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Adds a scene below Publicidad.MAX_ESCENAS, builds its 240x64 thumbnail and links the two
        /// through Tag in both directions. BorrarEscena, RefrescarMiniaturaEscena,
        /// MostrarIconoEnEscenaActiva and escena_Click all depend on that link.
        /// </summary>
        private void AniadirEscena()
        {
            if (publicidad1.LstEscenas.Count < Publicidad.MAX_ESCENAS)
            {
                publicidad1.AddEscena();
                this.pgPropiedades.SelectedObject = publicidad1.EscenaActual;

                PictureBox escena = new PictureBox();
                escena.BackgroundImage = publicidad1.EscenaActual.GetBitmap();
                escena.BackgroundImageLayout = ImageLayout.Stretch;
                escena.Size = new Size(240, 64);
                escena.BorderStyle = BorderStyle.None;
                //Guardamos la referencia al objeto escena que sirve para dibujar en el campo tag de la miniatura
                escena.Tag = publicidad1.EscenaActual;
                //Guardamos como tag del objeto que se pinta el control que muestra la imagen en miniatura
                publicidad1.EscenaActual.Tag = escena;
                escena.Cursor = System.Windows.Forms.Cursors.Hand;
                escena.Click += new System.EventHandler(this.escena_Click);
                flpEscenas.Controls.Add(escena);
                MostrarIconoEnEscenaActiva();
            }
            else
            {
                XtraMessageBox.Show(MensajesPRISAVIA.ErrorMaxEscenas, MensajesPRISAVIA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Removes the current scene's thumbnail through its Tag link before removing the scene,
        /// because after RemoveEscena the link can no longer be reached. The remaining scenes are
        /// then renumbered from 1; deleting scene 2 of 3 makes the old scene 3 number 2.
        /// </summary>
        private void BorrarEscena()
        {
            if (publicidad1.NumeroEscenas > 0)
            {
                PictureBox EscenaBorrada = publicidad1.EscenaActual.Tag as PictureBox;
                flpEscenas.Controls.Remove(EscenaBorrada);
                publicidad1.RemoveEscena(publicidad1.EscenaActual);

                for (int numeroEscena = 0; numeroEscena < publicidad1.LstEscenas.Count; numeroEscena++)
                {
                    publicidad1.LstEscenas[numeroEscena].SetNumeroEscena(numeroEscena + 1);
                }
            }
            // Runs even when there are no scenes, so the grid shows whatever EscenaActual is left.
            this.pgPropiedades.SelectedObject = publicidad1.EscenaActual;
        }

        /// <summary>
        /// Redraws the current scene into its thumbnail; EscenaActual must be non-null and its Tag
        /// must be a PictureBox, or this throws.
        /// </summary>
        private void RefrescarMiniaturaEscena()
        {
            Escena escena = publicidad1.EscenaActual;
            PictureBox control = escena.Tag as PictureBox;
            control.BackgroundImage = escena.GetBitmap();
        }

        /// <summary>
        /// Returns false only when the user declines to discard changes, and callers then do
        /// nothing. A design with no existing file counts as unsaved, so a new design always asks.
        /// Otherwise the design is written to temp.txt and compared, as text, with the saved file.
        /// </summary>
        private bool ComprobarDiseniosGuardados()
        {
            bool seguir = true;
            bool guardar = false;
            //Se comprueba si hay cambios sin guardar
            if (!File.Exists(publicidad1.Path))
            {
                guardar = true;
            }
            else
            {
                //Se comprueba si hay cambios sin guardar
                string path = Application.StartupPath + @"\temp.txt";
                publicidad1.Save(path);
                //Comparación del contenido de los ficheros
                StreamReader sr = new StreamReader(publicidad1.Path, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                string ficheroGuardado = sr.ReadToEnd();
                sr.Close();
                //Temporal
                StreamReader sr2 = new StreamReader(path, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                string ficheroTemporal = sr2.ReadToEnd();
                sr2.Close();

                if (string.Compare(ficheroGuardado, ficheroTemporal) != 0)
                {
                    guardar = true;
                }
                else
                {
                    guardar = false;
                }
            }
            //Se avisa al usuario si se perderan datos
            if (guardar)
            {
                if (XtraMessageBox.Show(MensajesPRISAVIA.SePerderanCambios, MensajesPRISAVIA.TituloMensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    seguir = false;
                }
            }
            return seguir;
        }

        /// <summary>
        /// Registers the .prisavia extension for this executable, with the icon when PRISAVIA_FILE.ico is
        /// present; any exception is swallowed so that startup goes on.
        /// </summary>
        private void RegisterExtension()
        {
            try
            {
                Associate.AssociateExt frmAsoc = new Associate.AssociateExt();
                string ruta = Application.StartupPath + "\\PRISAVIA_FILE.ico";
                if (File.Exists(ruta))
                {
                    frmAsoc.Associate("Graphic Display Advertisement", Application.ExecutablePath.ToString(), ".prisavia", ruta);
                }
                else
                {
                    frmAsoc.Associate("Graphic Display Advertisement", Application.ExecutablePath.ToString(), ".prisavia");
                }
                frmAsoc.ExtensionContextMenu = ".prisavia";
                frmAsoc.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the first company row not marked 'B'. If there is no row, numeroReintentos keeps
        /// its previous value and ipEmpresa stays empty; errors are only shown in a message box.
        /// </summary>
        private void ObtenerDatosEmpresa()
        {
            //Numero de reintentos de las comunicaciones
            try
            {
                DataTable tablaEmpresa = AccesoDatosGenerico.EjecutaQuery("SELECT Dir_IP_Publica, NumReintentosComunicaciones FROM dat_empresa WHERE Operacion!='B' LIMIT 1").Tables[0];
                if (tablaEmpresa.Rows.Count > 0)
                {
                    numeroReintentos = 0;
                    if (!int.TryParse(Convert.ToString(tablaEmpresa.Rows[0]["NumReintentosComunicaciones"]), out numeroReintentos))
                    {
                        numeroReintentos = 3;
                    }
                    ipEmpresa = Convert.ToString(tablaEmpresa.Rows[0]["Dir_IP_Publica"]);
                    if (string.IsNullOrEmpty(ipEmpresa))
                    {
                        // Without a stored public address, the first address of the local host is
                        // used, whichever family it belongs to.
                        IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());
                        if (ips.Length > 0)
                        {
                            ipEmpresa = Convert.ToString(ips[0]);
                        }
                    }
                }
            }
            catch (Exception excepcion)
            {
                MessageBox.Show(excepcion.Message);
            }
        }

        /// <summary>
        /// The order matters: logos are reloaded first so logo numbers resolve, and thumbnails are
        /// rebuilt after Publicidad.Open so the old scene controls are replaced and the loaded
        /// objects get this form's event handlers.
        /// </summary>
        public void Open(string path)
        {
            CargarLogos();
            publicidad1.Open(path);
            CargarMiniaturasEscenas();
            publicidad1.Refresh();
            pgPropiedades.SelectedObject = publicidad1.EscenaActual;
        }

        /// <summary>
        /// Rebuilds every thumbnail with the same two-way Tag link as AniadirEscena, and wires the
        /// selection and mouse-up handlers of loaded objects, which would otherwise not update the
        /// property grid.
        /// </summary>
        private void CargarMiniaturasEscenas()
        {
            flpEscenas.Controls.Clear();
            foreach (Escena escena in publicidad1.LstEscenas)
            {
                PictureBox esc = new PictureBox();
                esc.BackgroundImage = escena.GetBitmap();
                esc.BackgroundImageLayout = ImageLayout.Stretch;
                esc.Size = new Size(240, 64);
                esc.BorderStyle = BorderStyle.None;
                //Guardamos la referencia al objeto escena que sirve para dibujar en el campo tag de la miniatura
                esc.Tag = escena;
                //Guardamos como tag del objeto que se pinta el control que muestra la imagen en miniatura
                escena.Tag = esc;
                esc.Cursor = System.Windows.Forms.Cursors.Hand;
                esc.Click += new System.EventHandler(this.escena_Click);
                flpEscenas.Controls.Add(esc);

                foreach (SyvaDex.Objetos.Objeto objeto in escena.LstObjetos)
                {
                    objeto.SelectionChanged += new SyvaDex.Objetos.Objeto.SelectionChangedEventHandler(this.objeto_SelectionChanged);
                    objeto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objeto_MouseUp);
                }
            }
            MostrarIconoEnEscenaActiva();
        }

        /// <summary>
        /// Starts the send on a worker thread whose UI culture is the language stored for user 60,
        /// so text produced during the send follows that language. The scale list is copied so
        /// later changes by the caller do not reach the thread; the file list is handed over
        /// through the lstFicheros field.
        /// </summary>
        public void EnviarFichero(List<Balanza> lstBalanzas, List<string> lstFicheros_)
        {
            this.lstFicheros = lstFicheros_;
            Thread hilo = new Thread(this.EnviarFichero);
            //Cambiamos a la cultura del idioma actual
            hilo.CurrentUICulture = this.ObtenerCulturaIdiomaUsuario(60);
            List<Balanza> lstBalanzas1 = new List<Balanza>(lstBalanzas);
            hilo.Start(lstBalanzas1);
        }

        /// <summary>
        /// Envía un fichero a una o varias balanzas
        /// </summary>
        private void EnviarFichero(object lstBalanzas)
        {
            // A send that throws raises no finish event: the wait form shows the error and lists
            // every scale as failed, so the user can close it and the main form is enabled again.
            try
            {
                comunicador.EnvioFicherosTX((List<Balanza>)lstBalanzas, this.lstFicheros, false, ipEmpresa);
            }
            catch (Exception excepcion)
            {
                frmEspera?.MostrarTexto(excepcion.Message);
                frmEspera?.Parar(new List<Balanza>(), (List<Balanza>)lstBalanzas);
            }
        }

        /// <summary>
        /// Moves the shared pbEscenaActual marker into the active thumbnail at its left edge,
        /// centred vertically; a 64-pixel thumbnail and a 24-pixel marker give y = 20.
        /// </summary>
        private void MostrarIconoEnEscenaActiva()
        {
            if (publicidad1.EscenaActual != null)
            {
                PictureBox escenaActual = publicidad1.EscenaActual.Tag as PictureBox;
                if (escenaActual != null)
                {
                    pbEscenaActual.Parent = escenaActual;
                    pbEscenaActual.Location = new Point(0, (escenaActual.Height - pbEscenaActual.Height) / 2);
                    pbEscenaActual.BringToFront();
                }
            }
        }

        /// <summary>
        /// Establece como idioma del usuario recibido como parámetro el idioma actual
        /// </summary>
        private void GrabarIdiomaUsuario(int idUsuario, string idioma)
        {
            // Parameterised update; the language is stored as a culture name, such as "fr", which
            // CargarIdiomas later compares with folder names.
            IDbCommand cmdUpdateIdioma = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.AdaptarSentenciaProveedor("update sys_seg_usuario set IdiomaVendedor = ?IdiomaVendedor where IdUsuario = ?IdUsuario"));
            AccesoDatosGenerico.LimpiarParametros(cmdUpdateIdioma);
            AccesoDatosGenerico.AddParametro(cmdUpdateIdioma, "IdiomaVendedor", idioma);
            AccesoDatosGenerico.AddParametro(cmdUpdateIdioma, "IdUsuario", idUsuario);
            cmdUpdateIdioma.ExecuteNonQuery();
        }

        /// <summary>
        /// Falls back to the current UI culture when the column is NULL or empty; a stored name
        /// that is not a known culture makes GetCultureInfo throw.
        /// </summary>
        private CultureInfo ObtenerCulturaIdiomaUsuario(int idUsuario)
        {
            CultureInfo ciUsuarioActual = CultureInfo.CurrentUICulture;
            object oIdiomaUsuario = AccesoDatosGenerico.EjecutaScalar("select IdiomaVendedor from sys_seg_usuario where IdUsuario=" + idUsuario);
            if (!string.IsNullOrEmpty(Convert.ToString(oIdiomaUsuario)))
            {
                ciUsuarioActual = System.Globalization.CultureInfo.GetCultureInfo(Convert.ToString(oIdiomaUsuario));
            }
            return ciUsuarioActual;
        }

        /// <summary>
        /// Used during playback; chkPlay is left out so that playback can still be stopped.
        /// </summary>
        private void BloquearControlesEdicion(bool estado)
        {
            this.btnNuevo.Enabled = estado;
            this.btnAbrir.Enabled = estado;
            this.btnAniadirEscena.Enabled = estado;
            this.btnBorrarScena.Enabled = estado;
            this.btnAddClip.Enabled = estado;
            this.btnAddLogo.Enabled = estado;
            this.btnAddTexto.Enabled = estado;
            this.btnSeleccionarTodo.Enabled = estado;
            this.btnLicencia.Enabled = estado;
            this.btnGuardar.Enabled = estado;
            this.btnBorrarSeleccionados.Enabled = estado;
            this.pgPropiedades.Enabled = estado;
        }
        #endregion

        #region Eventos

        #region Eventos de las opciones del menú

        private void btnAniadirEscena_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.AniadirEscena();
        }

        private void btnBorrarScena_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.BorrarEscena();
        }

        /// <summary>
        /// Crea una nueva publicidad
        /// </summary>
        private void btnNuevo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Thumbnails are cleared before New because the old scenes are discarded; the handler
            // call then adds the single starting scene.
            if (this.ComprobarDiseniosGuardados())
            {
                flpEscenas.Controls.Clear();
                publicidad1.New();
                this.btnAniadirEscena_ItemClick(null, null);
                publicidad1.Refresh();
            }
        }

        /// <summary>
        /// Abre una publicidad ya creada
        /// </summary>
        private void btnAbrir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.ComprobarDiseniosGuardados())
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "*.prisavia, *.txt, *.tx, |*.prisavia;*.txt;*.tx;";
                openFileDialog.DefaultExt = ".prisavia";
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.Open(openFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Guarda el diseño actual
        /// </summary>
        private void btnGuardar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // Without an existing file, the save goes through Save As, which also sets Path for
            // later saves and checks.
            if (!File.Exists(publicidad1.Path))
            {
                this.mnuGuardarComo_ItemClick(null, null);
            }
            else
            {
                publicidad1.Save(publicidad1.Path);
            }
        }

        /// <summary>
        /// Guarda el diseño actual con un nuevo nombre
        /// </summary>
        private void mnuGuardarComo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "*.prisavia, *.txt, *.tx, |*.prisavia;*.txt;*.tx;";
            saveFileDialog.DefaultExt = ".prisavia";
            // If the dialog is cancelled, nothing is saved and Path stays as it was.
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                publicidad1.Save(saveFileDialog.FileName);
                // Path is set only after the save succeeds, so ComprobarDiseniosGuardados compares
                // against the file just written.
                publicidad1.Path = saveFileDialog.FileName;
            }
        }

        private void btnAddTexto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Needs a current scene with room below Escena.MAX_OBJETOS; with no scene at all, the
            // same too-many-objects message is shown.
            if (publicidad1.NumeroEscenas > 0 && publicidad1.EscenaActual.LstObjetos.Count < Escena.MAX_OBJETOS)
            {
                Objeto texto = new Texto(publicidad1.Factor);
                texto.SelectionChanged += new SyvaDex.Objetos.Objeto.SelectionChangedEventHandler(this.objeto_SelectionChanged);
                texto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objeto_MouseUp);
                texto.Efecto = Objeto.EFECTO.SIN_SECUENCIA;
                texto.Left = 0;
                texto.Top = 0;
                // New objects are scaled by the current zoom Factor so they match objects already
                // drawn at that zoom.
                texto.Scale(new SizeF(publicidad1.Factor, publicidad1.Factor));
                publicidad1.AddObjeto(texto);
                this.RefrescarMiniaturaEscena();
            }
            else
            {
                XtraMessageBox.Show(MensajesPRISAVIA.ErrorMaxObjetos, MensajesPRISAVIA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void btnAddLogo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (publicidad1.NumeroEscenas > 0 && publicidad1.EscenaActual.LstObjetos.Count < Escena.MAX_OBJETOS)
            {
                // Same flow as for text, but creates an Imagen whose logo number is edited with
                // the gridLogos picker.
                Objeto logo = new Imagen(publicidad1.Factor);
                logo.SelectionChanged += new SyvaDex.Objetos.Objeto.SelectionChangedEventHandler(this.objeto_SelectionChanged);
                logo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objeto_MouseUp);
                logo.Efecto = Objeto.EFECTO.SIN_SECUENCIA;
                logo.Left = 0;
                logo.Top = 0;
                logo.Scale(new SizeF(publicidad1.Factor, publicidad1.Factor));
                publicidad1.AddObjeto(logo);
                this.RefrescarMiniaturaEscena();
            }
            else
            {
                XtraMessageBox.Show(MensajesPRISAVIA.ErrorMaxObjetos, MensajesPRISAVIA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void btnAddClip_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (publicidad1.NumeroEscenas > 0 && publicidad1.EscenaActual.LstObjetos.Count < Escena.MAX_OBJETOS)
            {
                // Same flow again for a Clip, whose frames are chosen later through the
                // StringBuilder Demo editor in botonClips_Click.
                Objeto clip = new Clip(publicidad1.Factor);
                clip.SelectionChanged += new SyvaDex.Objetos.Objeto.SelectionChangedEventHandler(this.objeto_SelectionChanged);
                clip.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objeto_MouseUp);
                clip.Efecto = Objeto.EFECTO.SIN_SECUENCIA;
                clip.Left = 0;
                clip.Top = 0;
                clip.Scale(new SizeF(publicidad1.Factor, publicidad1.Factor));
                publicidad1.AddObjeto(clip);
                this.RefrescarMiniaturaEscena();
            }
            else
            {
                XtraMessageBox.Show(MensajesPRISAVIA.ErrorMaxObjetos, MensajesPRISAVIA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void btnBorrarSeleccionados_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (publicidad1.NumeroEscenas > 0)
            {
                // Handlers are detached before deletion so removed objects no longer call back
                // into this form.
                foreach (Objeto objeto in publicidad1.EscenaActual.GetObjetosSeleccionados())
                {
                    objeto.SelectionChanged -= new SyvaDex.Objetos.Objeto.SelectionChangedEventHandler(this.objeto_SelectionChanged);
                    objeto.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.objeto_MouseUp);
                }
                publicidad1.EscenaActual.BorrarSeleccionados();
                publicidad1.Refresh();
                // Called with nulls, this takes the refresh branch of
                // pgPropiedades_CellValueChanged; objeto_SelectionChanged then moves the grid back
                // to the scene, since nothing is selected any more.
                this.pgPropiedades_CellValueChanged(null, null);
                this.RefrescarMiniaturaEscena();
                this.objeto_SelectionChanged(null, null);
            }
        }

        private void btnSeleccionarTodo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Invalidate(true) repaints the child object controls as well, so their selection
            // marks appear.
            publicidad1.EscenaActual.SeleccionarObjetos();
            publicidad1.EscenaActual.Invalidate(true);
        }

        #endregion

        /// <summary>
        /// Closing a dropdown commits its value straight away, so CellValueChanged fires without
        /// the user leaving the row.
        /// </summary>
        private void lista_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            pgPropiedades.CloseEditor();
        }

        private void grid_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            pgPropiedades.CloseEditor();
        }

        #region Eventos propios de los objetos
        /// <summary>
        /// Permite realizar acciones que aplican a objetos
        /// </summary>
        private void pgPropiedades_CustomPropertyDescriptors(object sender, DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventArgs e)
        {
            // Only the root level, where PropertyDescriptor is null, is reordered. The listed
            // names come first in the given order and any other property follows them.
            if (e.Context.PropertyDescriptor == null)
            {
                if (e.Context.Instance is Escena)
                {
                    e.Properties = e.Properties.Sort(new String[] { "Numero", "EfectoEntrada", "EfectoSalida", "Tiempo" });
                }
                else if (e.Context.Instance is SyvaDex.Objetos.Texto)
                {
                    e.Properties = e.Properties.Sort(new String[] { "Letras", "EfectosTexto", "NombreFuente", "Efecto", "Location" });
                }
                else if (e.Context.Instance is SyvaDex.Objetos.Imagen)
                {
                    e.Properties = e.Properties.Sort(new String[] { "NumeroLogo", "Efecto", "Location" });
                }
                else if (e.Context.Instance is SyvaDex.Objetos.Clip)
                {
                    e.Properties = e.Properties.Sort(new String[] { "Demo", "NumeroLogoInicial", "CantidadLogos", "Ciclico", "Speed", "Efecto", "Location" });
                }
            }
        }

        /// <summary>
        /// A change to the "Numero" row switches scenes; for example, 3 selects LstEscenas[2] and
        /// rebuilds the thumbnails. Every other change, and every call with null arguments, redraws
        /// the canvas, the thumbnail and the grid.
        /// </summary>
        private void pgPropiedades_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e != null && "Numero".Equals(e.Row.GetRowProperties(0).FieldName))
            {
                int numEscena = 0;
                if (Int32.TryParse(Convert.ToString(e.Value), out numEscena))
                {
                    publicidad1.EscenaActual = publicidad1.LstEscenas[numEscena - 1];
                    this.CargarMiniaturasEscenas();
                }
            }
            else
            {
                publicidad1.Refresh();
                this.RefrescarMiniaturaEscena();
                pgPropiedades.Refresh();
            }
        }

        /// <summary>
        /// Fills each selected Clip with recolored copies of the chosen clip's frames, sets its
        /// size and Demo, and gives it a starting logo number. Copies are used so the chooser's own
        /// bitmaps are not recolored.
        /// </summary>
        void botonClips_Click(object sender, EventArgs e)
        {
            FrmBuscarClip frmBuscarClip = new FrmBuscarClip();
            if (frmBuscarClip.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // This value is not read later in the method.
                int numLogoActual = frmBuscarClip.ClipSeleccionado.LstImagenes.Count;

                foreach (Objeto objeto in publicidad1.EscenaActual.GetObjetosSeleccionados())
                {
                    if (objeto is Clip)
                    {
                        //Borrar anteriores
                        ((Clip)objeto).LstImagenes.Clear();
                        //Pasa las del nuevo
                        foreach (Bitmap img in frmBuscarClip.ClipSeleccionado.LstImagenes)
                        {
                            Bitmap bmp = img.Clone() as Bitmap;
                            Objetos.Imagen.CambiarColor(bmp);
                            ((Clip)objeto).LstImagenes.Add(bmp);
                        }
                        //Guarda el ancho y alto
                        objeto.Size = new Size(((Clip)objeto).LstImagenes[0].Width * publicidad1.Factor, ((Clip)objeto).LstImagenes[0].Height * publicidad1.Factor);
                        //Guardar demo
                        ((Clip)objeto).Demo = new StringBuilder(Convert.ToString(frmBuscarClip.ClipSeleccionado.Tag));
                        //Guarda el número del primer logo
                        //Se busca este numero en todas las escenas y se calcula con los existentes
                        //Obtener el ultimo de la ultima escena
                        //Logo inicial se comienza desde 101
                        Int16 numLogoInicial = 101;
                        bool encontrado = false;
                        // The starting number comes from the last other Clip or Imagen visited,
                        // scenes in order and objects in order: a Clip gives NumeroLogoInicial +
                        // CantidadLogos (101 with 5 logos gives 106), and an Imagen gives
                        // NumeroLogo + 1. A Clip with the same Demo text is reused exactly, and
                        // the search stops there; if nothing is found, 101 is used.
                        foreach (Escena escena in publicidad1.LstEscenas)
                        {
                            foreach (Objeto obj in escena.LstObjetos)
                            {
                                if (!obj.Equals(objeto))
                                {
                                    if (obj is Clip)
                                    {
                                        numLogoInicial = Convert.ToInt16(((Clip)obj).NumeroLogoInicial + ((Clip)obj).CantidadLogos);
                                        if (Convert.ToString(((Clip)obj).Demo).Equals(Convert.ToString(((Clip)objeto).Demo)))
                                        {
                                            numLogoInicial = ((Clip)obj).NumeroLogoInicial;
                                            encontrado = true;
                                            break;
                                        }
                                    }
                                    else if (obj is Imagen)
                                    {
                                        numLogoInicial = Convert.ToInt16(((Imagen)obj).NumeroLogo + 1);
                                    }
                                }
                            }
                            if (encontrado)
                            {
                                break;
                            }
                        }
                        ((Clip)objeto).CambiarNumeroLogoInicial(numLogoInicial);
                    }
                }
                pgPropiedades_CellValueChanged(null, null);

                publicidad1.Refresh();
                this.RefrescarMiniaturaEscena();
            }
        }
        #endregion Eventos propios de los prototipos de los objetos

        #region Eventos de los combos que permiten seleccionar opciones

        /// <summary>
        /// This and the two handlers below commit the value as soon as an item is picked, without
        /// waiting for the dropdown to close.
        /// </summary>
        private void riEfectosObjeto_SelectedValueChanged(object sender, EventArgs e)
        {
            pgPropiedades.CloseEditor();
        }

        private void riFuente_SelectedValueChanged(object sender, EventArgs e)
        {
            pgPropiedades.CloseEditor();
        }

        private void riEfectosEscena_SelectedValueChanged(object sender, EventArgs e)
        {
            pgPropiedades.CloseEditor();
        }
        #endregion

        #region Eventos del panel de propiedades
        /// <summary>
        /// Property names serve as resource keys; when no translation exists, the original caption
        /// is drawn.
        /// </summary>
        private void pgPropiedades_CustomDrawRowHeaderCell(object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventArgs e)
        {
            string trad = MensajesPRISAVIA.ResourceManager.GetString(e.Caption);
            if (!string.IsNullOrEmpty(trad))
            {
                e.Caption = trad;
            }
        }

        /// <summary>
        /// The focused row's caption is the key for the help panel; for example, "EfectoEntrada"
        /// shows that resource and "InfoEfectoEntrada" as its description. A missing key leaves the
        /// label empty.
        /// </summary>
        private void pgPropiedades_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            if (e.Row != null)
            {
                string caption = e.Row.GetRowProperties(0).Caption;
                this.lblPropiedad.Text = MensajesPRISAVIA.ResourceManager.GetString(caption);
                this.lblDescripcion.Text = MensajesPRISAVIA.ResourceManager.GetString("Info" + caption);
            }
            else
            {
                this.lblPropiedad.Text = String.Empty;
                this.lblDescripcion.Text = String.Empty;
            }
        }


        #region Eventos para la visualización de los combos
        /// <summary>
        /// Draws the resource text for the font enum item; a brush with two equal colors gives a
        /// solid highlight, and Handled stops the default drawing.
        /// </summary>
        private void riFuente_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            string trad = MensajesPRISAVIA.ResourceManager.GetString(Convert.ToString(e.Item));
            if (e.State == DrawItemState.Selected)
            {
                LinearGradientBrush brush =
                    new LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, 0f);
                e.Cache.Graphics.FillRectangle(brush, e.Bounds);
                e.Cache.DrawString(trad, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
            }
            else
                e.Cache.DrawString(trad, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
            e.Handled = true;
        }

        private void riFuente_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            e.DisplayText = MensajesPRISAVIA.ResourceManager.GetString(Convert.ToString(e.Value));
        }

        /// <summary>
        /// Scroll values get a direction prefix, so SCROLL_DERECHO looks up
        /// "entrada_scroll_derecho" while DISOLUCION looks up "disolucion"; entry and exit scrolls
        /// can therefore read differently while other effects share one key.
        /// </summary>
        private void riEfectoEntradaEscena_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            string val = Convert.ToString(e.Value).ToLower();
            if (val.Contains("scroll"))
            {
                val = "entrada_" + val;
            }
            e.DisplayText = MensajesPRISAVIA.ResourceManager.GetString(val);
        }

        private void riEfectoEntradaEscena_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            string val = Convert.ToString(e.Item).ToLower();
            if (val.Contains("scroll"))
            {
                val = "entrada_" + val;
            }
            string trad = MensajesPRISAVIA.ResourceManager.GetString(val);
            if (e.State == DrawItemState.Selected)
            {
                LinearGradientBrush brush =
                    new LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, 0f);
                e.Cache.Graphics.FillRectangle(brush, e.Bounds);
                e.Cache.DrawString(trad, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
            }
            else
                e.Cache.DrawString(trad, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
            e.Handled = true;
        }

        /// <summary>
        /// Mirrors the entry handler with the "salida_" prefix, so an exit scroll uses its own
        /// resource keys.
        /// </summary>
        private void riEfectoSalidaEscena_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            string val = Convert.ToString(e.Value).ToLower();
            if (val.Contains("scroll"))
            {
                val = "salida_" + val;
            }
            e.DisplayText = MensajesPRISAVIA.ResourceManager.GetString(val);
        }

        private void riEfectoSalidaEscena_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            string val = Convert.ToString(e.Item).ToLower();
            if (val.Contains("scroll"))
            {
                val = "salida_" + val;
            }
            string trad = MensajesPRISAVIA.ResourceManager.GetString(val);
            if (e.State == DrawItemState.Selected)
            {
                LinearGradientBrush brush =
                    new LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, 0f);
                e.Cache.Graphics.FillRectangle(brush, e.Bounds);
                e.Cache.DrawString(trad, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
            }
            else
                e.Cache.DrawString(trad, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
            e.Handled = true;
        }

        /// <summary>
        /// Object effects reuse the entry-scroll keys, so an object's scroll reads the same as a
        /// scene's entry scroll.
        /// </summary>
        private void riEfectosObjeto_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            string val = Convert.ToString(e.Value).ToLower();
            if (val.Contains("scroll"))
            {
                val = "entrada_" + val;
            }
            e.DisplayText = MensajesPRISAVIA.ResourceManager.GetString(val);
        }

        private void riEfectosObjeto_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            string val = Convert.ToString(e.Item).ToLower();
            if (val.Contains("scroll"))
            {
                val = "entrada_" + val;
            }
            string trad = MensajesPRISAVIA.ResourceManager.GetString(val);
            if (e.State == DrawItemState.Selected)
            {
                LinearGradientBrush brush =
                    new LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, 0f);
                e.Cache.Graphics.FillRectangle(brush, e.Bounds);
                e.Cache.DrawString(trad, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
            }
            else
                e.Cache.DrawString(trad, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
            e.Handled = true;
        }
        #endregion Eventos para la visualización de los combos
        #endregion Eventos del panel de propiedades

        /// <summary>
        /// Items are CultureInfoAdvanced objects from CargarIdiomas; the list shows their
        /// NativeNameAdvanced.
        /// </summary>
        private void riCboIdioma_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value != null)
            {
                e.DisplayText = ((CultureInfoAdvanced)e.Value).NativeNameAdvanced;
            }
        }

        private void riCboIdioma_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            if (e.Item != null)
            {
                if (e.State == DrawItemState.Selected)
                {
                    LinearGradientBrush brush =
                        new LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, 0f);
                    e.Cache.Graphics.FillRectangle(brush, e.Bounds);
                    e.Cache.DrawString(((CultureInfoAdvanced)e.Item).NativeNameAdvanced, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
                }
                else
                    e.Cache.DrawString(((CultureInfoAdvanced)e.Item).NativeNameAdvanced, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the chosen culture to the UI thread and retranslates the form. It deselects
        /// objects and rebuilds the grid rows so their captions use the new language, and it stores
        /// the choice for idUsuarioBD. The cast fails if EditValue is not a CultureInfo.
        /// </summary>
        private void riCboIdioma_SelectedValueChanged(object sender, EventArgs e)
        {
            CultureInfo ciSeleccionado = ((DevExpress.XtraEditors.ComboBoxEdit)sender).EditValue as CultureInfo;
            Thread.CurrentThread.CurrentUICulture = ciSeleccionado;
            this.TraducirPantalla();
            publicidad1.EscenaActual.DeseleccionarObjetos();
            this.pgPropiedades.RetrieveFields(false);
            this.pgPropiedades.Update();
            this.pgPropiedades.Refresh();
            this.GrabarIdiomaUsuario(this.idUsuarioBD, ciSeleccionado.Name);

            //Comunicaciones
            comunicador = new Comunicador(this.numeroReintentos, PC_Chino);
            Comunicador.RegistrosEnviadosChange += new Comunicador.RegistrosEnviadosChangeEventHandler(Comunicador_RegistrosEnviadosChange);
            comunicador.EnvioFicherosFinalizado += new Comunicador.EnvioFicherosFinalizadoEventHandler(this.comunicador_EnvioFicherosFinalizado);
        }

        /// <summary>
        /// Evento que se produce cuando se carga el formulario.
        /// </summary>
        private void FrmPubliGrafica_Load(object sender, EventArgs e)
        {
            // CargarIdiomas must come before TraducirPantalla so the captions use the chosen
            // culture; CargarControles needs the database, and the first scene is added after it.
            CargarIdiomas();
            TraducirPantalla();
            if (System.IO.File.Exists(rutaDisenioPaneles))
            {
                this.dockManager1.RestoreLayoutFromXml(rutaDisenioPaneles);
            }
            SaveRestoreSkinSettings.LookAndFeelSettings.Load(rutaMascara);
            skinGalleryHelper = new RibbonDemos.SkinGalleryHelper(this.gallery);

            this.RegisterExtension();
            this.CargarControles();

            if (publicidad1.LstEscenas.Count == 0)
                this.btnAniadirEscena_ItemClick(null, null);
            // Applies the zoom button's starting state; chkAumento starts checked, so the display
            // opens at Factor 2 and pnlDisplay is doubled.
            this.chkAumento_DownChanged(null, null);
        }

        private void FrmPubliGrafica_Shown(object sender, EventArgs e)
        {
            // Makes the form visible and lets it paint once before the splash is closed, so the
            // splash does not close before the form appears.
            this.Opacity = 1;
            this.Invalidate();
            Thread.Sleep(1);
            Application.DoEvents();
            this.formularioVisalizado = true;
            this.frmIntro?.Dispose();
        }

        #region Eventos de los controles
        /// <summary>
        /// Clears the selection in every scene so that no objects stay selected in hidden scenes,
        /// then makes the clicked scene current; the null call redraws through the refresh branch.
        /// </summary>
        private void escena_Click(object sender, EventArgs e)
        {
            PictureBox escenaPulsada = sender as PictureBox;
            Escena escena = escenaPulsada.Tag as Escena;

            foreach (Escena esc in publicidad1.LstEscenas)
            {
                esc.DeseleccionarObjetos();
            }

            publicidad1.EscenaActual = escena;
            this.pgPropiedades.SelectedObject = publicidad1.EscenaActual;
            this.pgPropiedades_CellValueChanged(null, null);
        }

        /// <summary>
        /// One selected object is shown alone, several use SelectedObjects so shared properties can
        /// be edited together, and none or a null array shows the scene. RetrieveFields rebuilds
        /// the rows because the object's type can change.
        /// </summary>
        private void objeto_SelectionChanged(object sender, EventArgs e)
        {
            Object[] objetos = publicidad1.EscenaActual.GetObjetosSeleccionados();
            if (objetos != null)
            {
                if (objetos.Length == 1)
                {
                    pgPropiedades.SelectedObject = objetos[0];
                }
                else if (objetos.Length > 1)
                {
                    pgPropiedades.SelectedObjects = objetos;
                }
                else if (objetos.Length == 0)
                {
                    pgPropiedades.SelectedObject = publicidad1.EscenaActual;
                }
            }
            else
            {
                pgPropiedades.SelectedObject = publicidad1.EscenaActual;
            }
            this.pgPropiedades.RetrieveFields(false);
            this.pgPropiedades.Update();
            this.pgPropiedades.Refresh();
        }

        /// <summary>
        /// Raised by publicidad1 whenever the current scene changes, including inside Publicidad
        /// itself, so the marker always follows the current scene.
        /// </summary>
        private void publicidad1_EscenaActualChange(object sender, EventArgs e)
        {
            this.MostrarIconoEnEscenaActiva();
        }

        #endregion

        /// <summary>
        /// Factor is the absolute zoom (1 or 2), while Control.Scale changes the panel and its
        /// children relative to their current size; the panel therefore doubles on check and halves
        /// on uncheck, for example 325x96 to 650x192 and back.
        /// </summary>
        private void chkAumento_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            float nuevoFactor = 1;
            if (chkAumento.Checked)
            {
                nuevoFactor = 2.0F;
                publicidad1.Factor = 2;
            }
            else
            {
                nuevoFactor = 0.5F;
                publicidad1.Factor = 1;
            }

            pnlDisplay.Scale(new SizeF(nuevoFactor, nuevoFactor));
            publicidad1.Refresh();
        }

        private void objeto_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Ignored outside design mode, so clicks during playback do not change the grid.
            if (publicidad1.ModoDisenio)
            {
                //Selecciona en el panel de propiedades el objeto en que se ha hecho click
                //Los que estan seleccionados
                this.objeto_SelectionChanged(null, null); 
                this.RefrescarMiniaturaEscena();
            }
        }

        /// <summary>
        /// Checking starts playback and locks editing. Unchecking only asks publicidad1 to stop and
        /// disables the button; publicidad1_RunFinish restores the button and unlocks editing once
        /// playback has really ended.
        /// </summary>
        private void chkPlay_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (chkPlay.Checked)
            {
                this.chkPlay.Caption = MensajesPRISAVIA.Parar;
                this.chkPlay.LargeGlyph = global::SyvaDex.Properties.Resources.movie_stop;
                this.BloquearControlesEdicion(false);
                publicidad1.Play();
            }
            else
            {
                this.chkPlay.Enabled = false;
                this.chkPlay.Caption = MensajesPRISAVIA.Parando;
                publicidad1.Stop = true;
            }
        }

        void publicidad1_RunFinish(object sender, EventArgs e)
        {
            this.chkPlay.Caption = MensajesPRISAVIA.Reproducir;
            this.chkPlay.LargeGlyph = global::SyvaDex.Properties.Resources.movie_run;
            this.chkPlay.Enabled = true;
            // The handler is detached while Checked is cleared by code, so chkPlay_CheckedChanged
            // does not run again and set Stop again.
            this.chkPlay.CheckedChanged -= new ItemClickEventHandler(this.chkPlay_CheckedChanged);
            this.chkPlay.Checked = false;
            this.chkPlay.CheckedChanged += new ItemClickEventHandler(this.chkPlay_CheckedChanged);
            this.BloquearControlesEdicion(true);
        }

        /// <summary>
        /// The sender is the count of records sent so far, cast to int; frmEspera must be non-null
        /// while a send is running.
        /// </summary>
        private static void Comunicador_RegistrosEnviadosChange(object sender, EventArgs e)
        {
            frmEspera.ActualizarRegistros((int)sender);
        }

        /// <summary>
        /// Fin del envío (hilo del comunicador): la ventana de espera lista las balanzas correctas y
        /// las que fallaron o no respondieron, y el usuario la cierra.
        /// </summary>
        private void comunicador_EnvioFicherosFinalizado(object sender, EventArgs e)
        {
            Comunicador.ResultEnvioFicheros resultado = (Comunicador.ResultEnvioFicheros)sender;
            List<Balanza> erroneas = new List<Balanza>();
            if (resultado.ListaBalanzasErrones != null) erroneas.AddRange(resultado.ListaBalanzasErrones);
            if (resultado.ListaBalanzasSinConexion != null) erroneas.AddRange(resultado.ListaBalanzasSinConexion);
            frmEspera?.Parar(resultado.ListaBalanzasCorrectos, erroneas);
        }

        /// <summary>
        /// The main form is disabled from btnEnviar_Click until the wait form closes, and the
        /// static reference is cleared for the next send.
        /// </summary>
        private void frmEspera_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
            frmEspera.Dispose();
            frmEspera = null;
        }

        /// <summary>
        /// Saves the design to send.txt in the program folder and builds a Balanza from the DataRow
        /// of each checked scale. Only the second tree level is read, so a checked store matters
        /// only through its children.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            string path = Application.StartupPath + @"\send.txt";
            publicidad1.Save(path);

            List<Balanza> balanzas = new List<Balanza>();
            //Obtener las balanzas para enviar e informar del envio
            foreach (TreeListNode nodoTienda in this.treeBalanzas.Nodes)
            {
                foreach (TreeListNode nodoBalanza in nodoTienda.Nodes)
                {
                    if (nodoBalanza.Checked)
                    {
                        Balanza balanza = new Balanza();
                        DataRow dtBalanza = nodoBalanza.Tag as DataRow;
                        balanza.IdEmpresa = int.Parse(Convert.ToString(dtBalanza["IdEmpresa"]));
                        balanza.IdTienda = int.Parse(Convert.ToString(dtBalanza["IdTienda"]));
                        balanza.IdBalanzaMaestra = int.Parse(Convert.ToString(dtBalanza["IdBalanza"]));
                        balanza.NombreBalanzaMaestra = Convert.ToString(dtBalanza["Nombre"]);
                        balanza.DireccionLogica = Convert.ToString(dtBalanza["DireccionLogica"]);
                        balanza.DirIPBalanza = Convert.ToString(dtBalanza["Dir_Ip"]);
                        // The text address is also kept as UTF-8 bytes; ports that are not numbers
                        // become 0.
                        balanza.DirIpBalanza = Encoding.UTF8.GetBytes(balanza.DirIPBalanza);
                        int puertoBalanza = 0;
                        Int32.TryParse(Convert.ToString(dtBalanza["PuertoRecepcion_Rx"]), out puertoBalanza);
                        balanza.PuertoRecepcion = puertoBalanza;
                        int puertoBalTx = 0;
                        Int32.TryParse(Convert.ToString(dtBalanza["PuertoEnvio_Tx"]), out puertoBalTx);
                        balanza.PuertoEnvio = puertoBalTx;
                        int grupo = 0;
                        // A missing Grupo becomes 50, and the "00" format always gives two digits,
                        // so 5 becomes "05".
                        if (!Int32.TryParse(Convert.ToString(dtBalanza["Grupo"]), out grupo))
                        {
                            grupo = 50;
                        }
                        balanza.Grupo = grupo.ToString("00");

                        int balanzaTradicional = 0;
                        Int32.TryParse(Convert.ToString(dtBalanza["BalanzaTradicional"]), out balanzaTradicional);
                        // 20 or more means SERIE_H, and 1 to 19 means SERIE_L; for example, 25
                        // gives SERIE_H and 3 gives SERIE_L. The tree query keeps only values
                        // above 1, so one of these two always applies.
                        if (balanzaTradicional >= (int)Balanza.TIPO_BALANZA.SERIE_H)
                        {
                            balanza.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H;
                        }
                        else if (balanzaTradicional >= (int)Balanza.TIPO_BALANZA.SERIE_L)
                        {
                            balanza.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_L;
                        }
                        balanzas.Add(balanza);
                    }
                }
            }
            List<string> lstFicheros = new List<string>();
            lstFicheros.Add(path);
            if (balanzas.Count > 0)
            {
                //Desabilitar el formulario mientras se envia
                this.Enabled = false;
                // The wait form is owned by this form and receives progress through
                // Comunicador_RegistrosEnviadosChange; closing it re-enables the main form.
                frmEspera = new FrmEspera(FrmEspera.OPERACION.ENVIAR);
                frmEspera.FormClosed += new FormClosedEventHandler(this.frmEspera_FormClosed);
                frmEspera.Show(this);
                this.EnviarFichero(balanzas, lstFicheros);
            }
            else
            {
                XtraMessageBox.Show(MensajesPRISAVIA.SeleccioneBalanza, MensajesPRISAVIA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void btnCerrar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Application.Exit still raises FormClosing, so the skin and layout are saved on this
            // path as well.
            Application.Exit(new System.ComponentModel.CancelEventArgs(false));
        }

        private void FrmPubliGrafica_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Writes the skin and dock layout to the files that FrmPubliGrafica_Load reads.
            SaveRestoreSkinSettings.LookAndFeelSettings.Save(rutaMascara);
            this.dockManager1.SaveLayoutToXml(rutaDisenioPaneles);
        }

        /// <summary>
        /// After unsaved changes are confirmed, opens the chosen template file through Open, which
        /// rebuilds thumbnails and handlers just as opening a design does.
        /// </summary>
        private void mnuWizard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (ComprobarDiseniosGuardados())
            {
                FrmPlantillas frmPlantillas = new FrmPlantillas();
                if (frmPlantillas.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    Open(frmPlantillas.RutaPlantillaSelec);
                }
            }
        }

        /// <summary>
        /// Keeps store and scale check boxes consistent. The handler is detached while it sets
        /// Checked itself, so those changes do not run it again. Checking a store checks all its
        /// scales; unchecking a scale unchecks its store; checking a scale checks the store only
        /// when every sibling is checked.
        /// </summary>
        private void treeBalanzas_AfterCheckNode(object sender, NodeEventArgs e)
        {
            if (e.Node.Level == 0)
            {
                treeBalanzas.AfterCheckNode -= new NodeEventHandler(this.treeBalanzas_AfterCheckNode);
                //Establecer todos
                foreach (TreeListNode node in e.Node.Nodes)
                {
                    node.Checked = e.Node.Checked;
                }
                treeBalanzas.AfterCheckNode += new NodeEventHandler(this.treeBalanzas_AfterCheckNode);
            }
            else if (e.Node.Level == 1)
            {
                if (!e.Node.Checked)
                {
                    treeBalanzas.AfterCheckNode -= new NodeEventHandler(this.treeBalanzas_AfterCheckNode);
                    e.Node.ParentNode.Checked = false;
                    treeBalanzas.AfterCheckNode += new NodeEventHandler(this.treeBalanzas_AfterCheckNode);
                }
                else
                {
                    treeBalanzas.AfterCheckNode -= new NodeEventHandler(this.treeBalanzas_AfterCheckNode);
                    bool todos = true;
                    // For example, a store with 3 scales becomes checked when the third is ticked
                    // and the other two are already ticked.
                    foreach (TreeListNode node in e.Node.ParentNode.Nodes)
                    {
                        if (!node.Checked)
                        {
                            todos = false;
                            break;
                        }
                    }

                    e.Node.ParentNode.Checked = todos;
                    treeBalanzas.AfterCheckNode += new NodeEventHandler(this.treeBalanzas_AfterCheckNode);
                }
            }
        }

        /// <summary>
        /// Opens the licence dialog modally; this form takes no action on its result.
        /// </summary>
        private void btnLicencia_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmLicencias frmLicencias = new FrmLicencias();
            frmLicencias.ShowDialog(this);
        }

        #endregion


    }
}
