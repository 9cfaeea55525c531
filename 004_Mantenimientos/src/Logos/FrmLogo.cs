/*
 * Edits one logo record that the caller holds in a DataTable. It can be a new logo of a given
 * type, or an existing row whose type is read from its TipoLogo column. One source picture is set
 * through BmpOriginal, which keeps a separate copy for each device range. Each range then has its
 * own preview box, width and height spin editors and order editor, fed through its Bmp property.
 * Those properties refresh the preview and write the image size into the spin editors while the
 * edit handlers are detached. Both constructors build the controls, apply the edition layout and
 * store their arguments, then translate texts, load limits and load data, in that order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;

namespace Mantenimientos.Logos
{
    public partial class FrmLogo : Form
    {
        /// <summary>
        /// Index of the row in dtDatos that is being edited; only the editing constructor sets it,
        /// so for a new logo it stays 0.
        /// </summary>
        private int filaAct;
        /// <summary>
        /// Table passed in by the caller; the editing constructor reads the TipoLogo column of row
        /// filaAct from it.
        /// </summary>
        private DataTable dtDatos;
        private int idLogo;
        private String operacionPantalla;
        /// <summary>
        /// Picks the screen title in TraducirPantalla; it comes either from the caller or from the
        /// row being edited.
        /// </summary>
        private Saco.TipoLogo tipoLogo;
        private const Int32 AREA_MAXIMA_LOGO_L = 160000;
        /// <summary>
        /// Per-range working copies of the loaded picture; each is its own clone, so resizing one
        /// range never alters another range or the original shown in picImg.
        /// </summary>
        private Bitmap bmpOriginal500;
        private Bitmap bmpOriginalL;
        private Bitmap bmpOriginalStar;
        private Bitmap bmpOriginalD900_12;
        private Bitmap bmpOriginalD900_15;
        private Boolean cambiandoOrden;

        private System.ComponentModel.IContainer components;
        private PictureBox picImgSerieL;
        private DevExpress.XtraEditors.GroupControl pnlSerieL;
        private DevExpress.XtraEditors.SpinEdit nudAnchoSerieL;
        private Label lblAltoSerieL;
        private DevExpress.XtraEditors.SpinEdit nudAltoSerieL;
        private Label lblAnchoSerieL;
        private DevExpress.XtraEditors.PanelControl pnlImgSerieL;
        private DevExpress.XtraEditors.PanelControl pnlImg;
        private PictureBox picImg;
        private Button btnCargar;
        private DevExpress.XtraEditors.TrackBarControl tbcAjusteSerieL;
        private DevExpress.XtraEditors.GroupControl pnlSerie500;
        private Label lblAlto500;
        private DevExpress.XtraEditors.SpinEdit nudAltoSerie500;
        private Label lblAncho500;
        private DevExpress.XtraEditors.SpinEdit nudAnchoSerie500;
        private DevExpress.XtraEditors.PanelControl panel500;
        private PictureBox picImgSerie500;
        private DevExpress.XtraEditors.TrackBarControl tbcAjusteSerie500;
        private DevExpress.XtraEditors.GroupControl pnlStar;
        private Label lblAltoStar;
        private DevExpress.XtraEditors.SpinEdit nudAltoSerieStar;
        private Label lblAnchoStar;
        private DevExpress.XtraEditors.SpinEdit nudAnchoSerieStar;
        private DevExpress.XtraEditors.PanelControl panelStar;
        private PictureBox picImgSerieStar;
        private Label lblOrdenSerieL;
        private DevExpress.XtraEditors.ComboBoxEdit cboOrdenSerieL;
        private Label lblOrden500;
        private DevExpress.XtraEditors.ComboBoxEdit cboOrden500;
        private Label lblOrdenStar;
        protected Label lblTitulo;
        protected Button btnCancelar;
        protected Button btnAceptar;
        private Label lblNombre;
        private DevExpress.XtraLayout.LayoutControlGroup pag;
        private DevExpress.XtraLayout.TabbedControlGroup tcg;
        private ErrorProvider errorProvider;
        private Label lblLoad500;
        private Label lblLoadL;
        private Label lblLoadStar;
        private Button btnCambiar500;
        private Button btnCambiarStar;
        private Button btnCambiarL;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private DevExpress.XtraEditors.GroupControl pnlD900_12;
        private Button btnCambiarD900_12;
        private Label lblOrdenD900_12;
        private Label lblAltoD900_12;
        private DevExpress.XtraEditors.SpinEdit nudAltoD900_12;
        private Label lblAnchoD900_12;
        private DevExpress.XtraEditors.SpinEdit nudAnchoD900_12;
        private DevExpress.XtraEditors.PanelControl panelD900_12;
        private Label lblLoadD900_12;
        private PictureBox picImgD900_12;
        private DevExpress.XtraEditors.SpinEdit nudOrdenStar;
        private DevExpress.XtraEditors.SpinEdit nudOrdenD900_12;
        private GarbeLor.OtherControls.Grouper gbSeleccionImagen;
        private DevExpress.XtraEditors.GroupControl pnlD900_15;
        private DevExpress.XtraEditors.SpinEdit nudOrdenD900_15;
        private Button btnCambiarD900_15;
        private Label lblOrdenD900_15;
        private Label lblAltoD900_15;
        private DevExpress.XtraEditors.SpinEdit nudAltoD900_15;
        private Label lblAnchoD900_15;
        private DevExpress.XtraEditors.SpinEdit nudAnchoD900_15;
        private DevExpress.XtraEditors.PanelControl panelD900_15;
        private Label lblLoadD900_15;
        private PictureBox picImgD900_15;
        private Resizer.FormResizer formResizer;
        private DevExpress.XtraEditors.TrackBarControl tbcAjusteStar;

        /// <summary>
        /// Source picture for every range; the getter returns null when the box holds no image or
        /// an image that is not a Bitmap.
        /// </summary>
        public Bitmap BmpOriginal
        {
            get { return this.picImg.Image as Bitmap; }
            set
            {
                // The comparison is by reference, so assigning the bitmap already shown does
                // nothing and the per-range copies keep their old contents. A different value must
                // not be null, because its Width is read first.
                if (this.picImg.Image != value)
                {
                    // Zoom only when the picture is larger than the box in either direction; a
                    // 300x120 image in a 200x150 box is zoomed, while 100x80 is centred at its
                    // real size.
                    if ((value.Width > this.picImg.Width) || (value.Height > this.picImg.Height))
                        this.picImg.SizeMode = PictureBoxSizeMode.Zoom;
                    else
                        this.picImg.SizeMode = PictureBoxSizeMode.CenterImage;
                    this.picImg.Image = value;
                    // Clone gives each range an independent bitmap to scale later, so work on one
                    // copy cannot affect the picture displayed here or another range.
                    bmpOriginal500 = value.Clone() as Bitmap;
                    bmpOriginalL = value.Clone() as Bitmap;
                    bmpOriginalStar = value.Clone() as Bitmap;
                    bmpOriginalD900_12 = value.Clone() as Bitmap;
                    bmpOriginalD900_15 = value.Clone() as Bitmap;
                    this.picImg.Invalidate();
                }
            }
        }

        /// <summary>
        /// Preview and size for the L range; the getter hands back whatever the preview box shows.
        /// </summary>
        public Bitmap BmpSerieL
        {
            get { return picImgSerieL.Image as Bitmap; }
            set
            {
                if (this.picImgSerieL.Image != value)
                {
                    if ((value.Width > this.picImgSerieL.Width) || (value.Height > this.picImgSerieL.Height))
                        this.picImgSerieL.SizeMode = PictureBoxSizeMode.Zoom;
                    else
                        this.picImgSerieL.SizeMode = PictureBoxSizeMode.CenterImage;
                    this.picImgSerieL.Image = value;

                    // The Tag gets a copy turned 90 degrees clockwise and is rebuilt on every new
                    // image, while the box itself keeps showing the unrotated picture.
                    Bitmap bmpImgRotada = value.Clone() as Bitmap;
                    bmpImgRotada.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    this.picImgSerieL.Tag = bmpImgRotada;

                    // Both editors are detached before their values are written, so loading the
                    // image size does not raise nudSerieL_EditValueChanged as though the user had
                    // typed a new size. They are attached again right after, so later edits reach
                    // the handler.
                    nudAnchoSerieL.EditValueChanged -= nudSerieL_EditValueChanged;
                    nudAltoSerieL.EditValueChanged -= nudSerieL_EditValueChanged;
                    this.nudAnchoSerieL.Value = value.Width;
                    this.nudAltoSerieL.Value = value.Height;
                    nudAnchoSerieL.EditValueChanged += nudSerieL_EditValueChanged;
                    nudAltoSerieL.EditValueChanged += nudSerieL_EditValueChanged;
                    this.picImgSerieL.Invalidate();
                }
            }
        }

        /// <summary>
        /// Same steps as BmpSerieL without the rotated copy: choose the display mode, show the
        /// image and copy its width and height into the 500 editors.
        /// </summary>
        public Bitmap BmpSerie500
        {
            get { return picImgSerie500.Image as Bitmap; }
            set
            {
                if (this.picImgSerie500.Image != value)
                {
                    if ((value.Width > this.picImgSerie500.Width) || (value.Height > this.picImgSerie500.Height))
                        this.picImgSerie500.SizeMode = PictureBoxSizeMode.Zoom;
                    else
                        this.picImgSerie500.SizeMode = PictureBoxSizeMode.CenterImage;
                    this.picImgSerie500.Image = value;

                    // The handlers are detached only around the two value writes, so showing a new
                    // picture never feeds back into nudSerie500_EditValueChanged.
                    nudAnchoSerie500.EditValueChanged -= nudSerie500_EditValueChanged;
                    nudAltoSerie500.EditValueChanged -= nudSerie500_EditValueChanged;
                    this.nudAnchoSerie500.Value = value.Width;
                    this.nudAltoSerie500.Value = value.Height;
                    nudAnchoSerie500.EditValueChanged += nudSerie500_EditValueChanged;
                    nudAltoSerie500.EditValueChanged += nudSerie500_EditValueChanged;
                    this.picImgSerie500.Invalidate();
                }
            }
        }

        /// <summary>
        /// Preview and size for the Star range, following the same steps as BmpSerie500.
        /// </summary>
        public Bitmap BmpSerieStar
        {
            get { return picImgSerieStar.Image as Bitmap; }
            set
            {
                if (this.picImgSerieStar.Image != value)
                {
                    if ((value.Width > this.picImgSerieStar.Width) || (value.Height > this.picImgSerieStar.Height))
                        this.picImgSerieStar.SizeMode = PictureBoxSizeMode.Zoom;
                    else
                        this.picImgSerieStar.SizeMode = PictureBoxSizeMode.CenterImage;
                    this.picImgSerieStar.Image = value;

                    // The handlers are detached while the editors take the image's width and
                    // height, then reattached for user edits.
                    nudAnchoSerieStar.EditValueChanged -= nudSerieStar_EditValueChanged;
                    nudAltoSerieStar.EditValueChanged -= nudSerieStar_EditValueChanged;
                    this.nudAnchoSerieStar.Value = value.Width;
                    this.nudAltoSerieStar.Value = value.Height;
                    nudAnchoSerieStar.EditValueChanged += nudSerieStar_EditValueChanged;
                    nudAltoSerieStar.EditValueChanged += nudSerieStar_EditValueChanged;
                    this.picImgSerieStar.Invalidate();
                }
            }
        }

        /// <summary>
        /// Preview and size for the D900_12 range, following the same steps as BmpSerie500.
        /// </summary>
        public Bitmap BmpD900_12
        {
            get { return picImgD900_12.Image as Bitmap; }
            set
            {
                if (this.picImgD900_12.Image != value)
                {
                    if ((value.Width > this.picImgD900_12.Width) || (value.Height > this.picImgD900_12.Height))
                        this.picImgD900_12.SizeMode = PictureBoxSizeMode.Zoom;
                    else
                        this.picImgD900_12.SizeMode = PictureBoxSizeMode.CenterImage;
                    this.picImgD900_12.Image = value;

                    // The size written here comes from the bitmap itself, so the editors always
                    // show the dimensions of the image currently displayed.
                    nudAnchoD900_12.EditValueChanged -= nudD900_12_EditValueChanged;
                    nudAltoD900_12.EditValueChanged -= nudD900_12_EditValueChanged;
                    this.nudAnchoD900_12.Value = value.Width;
                    this.nudAltoD900_12.Value = value.Height;
                    nudAnchoD900_12.EditValueChanged += nudD900_12_EditValueChanged;
                    nudAltoD900_12.EditValueChanged += nudD900_12_EditValueChanged;
                    this.picImgD900_12.Invalidate();
                }
            }
        }

        /// <summary>
        /// Preview and size for the D900_15 range, following the same steps as BmpSerie500.
        /// </summary>
        public Bitmap BmpD900_15
        {
            get { return picImgD900_15.Image as Bitmap; }
            set
            {
                if (this.picImgD900_15.Image != value)
                {
                    if ((value.Width > this.picImgD900_15.Width) || (value.Height > this.picImgD900_15.Height))
                        this.picImgD900_15.SizeMode = PictureBoxSizeMode.Zoom;
                    else
                        this.picImgD900_15.SizeMode = PictureBoxSizeMode.CenterImage;
                    this.picImgD900_15.Image = value;

                    // Detaching first keeps this programmatic size load from reaching
                    // nudD900_15_EditValueChanged.
                    nudAnchoD900_15.EditValueChanged -= nudD900_15_EditValueChanged;
                    nudAltoD900_15.EditValueChanged -= nudD900_15_EditValueChanged;
                    this.nudAnchoD900_15.Value = value.Width;
                    this.nudAltoD900_15.Value = value.Height;
                    nudAnchoD900_15.EditValueChanged += nudD900_15_EditValueChanged;
                    nudAltoD900_15.EditValueChanged += nudD900_15_EditValueChanged;
                    this.picImgD900_15.Invalidate();
                }
            }
        }

        /// <summary>
        /// Crean un nuevo individuo en el sistema
        /// </summary>
        public FrmLogo(Saco.TipoLogo tipoLogo_, String operacionPantalla_, DataTable dtDatos_)
        {
            // The edition layout runs right after the controls exist and does not depend on
            // tipoLogo. The fields must be set before TraducirPantalla, which chooses the title
            // from tipoLogo.
            InitializeComponent();
            ConfigurarPersonalizacionCliente();

            this.tipoLogo = tipoLogo_;
            this.operacionPantalla = operacionPantalla_;
            this.dtDatos = dtDatos_;

            this.TraducirPantalla();
            this.CargarLimites();
            this.CargarDatos();
        }

        /// <summary>
        /// Editan un individuo ya existente
        /// </summary>
        public FrmLogo(int filaAct_, String operacionPantalla_, DataTable dtDatos_)
        {
            // The logo type is read from the row before translation, because the title depends on
            // it; Convert.ToInt16 throws if the column holds a value that cannot be converted.
            InitializeComponent();
            ConfigurarPersonalizacionCliente();

            this.filaAct = filaAct_;
            this.operacionPantalla = operacionPantalla_;
            this.dtDatos = dtDatos_;
            // The stored number is cast straight to the enum, so a number with no matching member
            // still passes and later gets the fallback title.
            this.tipoLogo = (Saco.TipoLogo)Convert.ToInt16(dtDatos.Rows[filaAct]["TipoLogo"]);

            this.TraducirPantalla();
            this.CargarLimites();
            this.CargarDatos();
        }

        /// <summary>
        /// Each known logo type has its own title key; any other value falls through to the generic
        /// "dat_logos_Titulo" key.
        /// </summary>
        private void TraducirPantalla()
        {
            // Título de la pantalla.
            if (tipoLogo == Saco.TipoLogo.Seccion)
                this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("LogotipoArticulo");
            else if (tipoLogo == Saco.TipoLogo.Impresion)
                this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("logotipoImpresion");
            else if (tipoLogo == Saco.TipoLogo.Inicio)
                this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("logotipoInicio");
            else if (tipoLogo == Saco.TipoLogo.Publicidad)
                this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("logotipoPublicidad");
            else
                this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Titulo");

            // Etiquetas con textos 
            this.lblLoad500.Text = AccesoMensajes.ObtenerTraduccion("Cargando");
            // Every range shows the same translated loading text; the 500 label was set on the
            // line above.
            this.lblLoadL.Text = AccesoMensajes.ObtenerTraduccion("Cargando");
            this.lblLoadStar.Text = AccesoMensajes.ObtenerTraduccion("Cargando");
            this.lblLoadD900_12.Text = AccesoMensajes.ObtenerTraduccion("Cargando");
            this.lblLoadD900_15.Text = AccesoMensajes.ObtenerTraduccion("Cargando");
            this.btnCargar.Text = AccesoMensajes.ObtenerTraduccion("SeleccionarImagen");

            // Under this edition flag the 500 panel title is a fixed model name from Globales
            // rather than a translated string.
            if (Globales.EsValrorex)
                this.pnlSerie500.Text = Globales.modelo500_Valrorex;
            else
                this.pnlSerie500.Text = AccesoMensajes.ObtenerTraduccion("Gama500");
            this.pnlSerieL.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_BmpL");
            this.pnlStar.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_BmpTFT7");
            this.pnlD900_12.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_BmpTFT12");
            this.pnlD900_15.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_BmpTFT15");
            // Caption labels are built by appending the translated "dosPuntos" text to each
            // translated word, so both keys are looked up on every call.
            this.lblOrdenSerieL.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblOrdenStar.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblOrden500.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblOrdenD900_12.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblOrdenD900_15.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblAnchoSerieL.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Ancho") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblAnchoStar.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Ancho") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblAncho500.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Ancho") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblAnchoD900_12.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Ancho") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblAnchoD900_15.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Ancho") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblAltoSerieL.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Alto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblAltoStar.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Alto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblAlto500.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Alto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblAltoD900_12.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Alto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.lblAltoD900_15.Text = AccesoMensajes.ObtenerTraduccion("dat_logos_Alto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            this.btnCambiarL.Text = AccesoMensajes.ObtenerTraduccion("CambiarImagen");
            this.btnCambiar500.Text = AccesoMensajes.ObtenerTraduccion("CambiarImagen");
            this.btnCambiarStar.Text = AccesoMensajes.ObtenerTraduccion("CambiarImagen");
            this.btnCambiarD900_12.Text = AccesoMensajes.ObtenerTraduccion("CambiarImagen");
            this.btnCambiarD900_15.Text = AccesoMensajes.ObtenerTraduccion("CambiarImagen");
        }

        private void ConfigurarPersonalizacionCliente()
        {
            // Under either edition flag only the 500 range is offered: the other four range panels
            // are hidden and the form is laid out again for one column.
            if (Globales.EsEvlanix || Globales.EsValrorex)
            {
                this.pnlSerieL.Visible = false;
                this.pnlStar.Visible = false;
                this.pnlD900_12.Visible = false;
                this.pnlD900_15.Visible = false;
                // The form is narrowed to hold the image group box and the 500 panel side by side.
                this.Width = 480;

                // Agrupador de carga de logo
                this.gbSeleccionImagen.BorderColor = Color.LightGray;
                // The group box starts 5 pixels below the title and is 10 pixels wider than
                // pnlImg, leaving a 5 pixel margin on each side of the picture.
                this.gbSeleccionImagen.Bounds = new Rectangle(10, lblTitulo.Bottom + 5, this.pnlImg.Width + 10, 240);
                // Button and preview are placed relative to the group box, with the preview 5
                // pixels under the button.
                this.btnCargar.Location = new Point(5, 15);
                this.pnlImg.Location = new Point(5, this.btnCargar.Bottom + 5);

                // Agrupador de tamaños
                this.pnlSerie500.Bounds = new Rectangle(265, this.gbSeleccionImagen.Top + 10, pnlSerie500.Width, pnlSerie500.Height);
                // The height comes from the 500 panel's new bounds, so it must be computed after
                // that panel is moved. With the title ending at 40, the group starts at 45, the
                // panel at 55, and the form ends 70 pixels below the panel's bottom.
                this.Height = this.pnlSerie500.Bottom + 70;
            }
        }
    }
}
