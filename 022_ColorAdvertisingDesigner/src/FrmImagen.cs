/*
 * Runs the advertising-image editor window: a ribbon, a dial panel holding the design canvas
 * pnlDisplay, an article grid, a property grid and a strip of background thumbnails. Canvas
 * objects report selection changes to obj_SelectionChanged, which decides what the property grid
 * edits. Articles dragged from the grid land on the canvas as Campo fields. Templates are written
 * through pnlDisplay. GrabarImagen captures the canvas at full scale, resizes it for three display
 * types and inserts all three into dat_logos_publicidad, while a wait form pumps messages on a
 * second thread. Display type and folder paths are static, so they persist between instances.
 */
using System;
using Indexando;
using SyvaDex;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using MySql.Data.MySqlClient;
using System.Threading;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using ColorAdvertisingDesigner.Controls;

namespace ColorAdvertisingDesigner
{
   public partial class FrmImagen : DevExpress.XtraEditors.XtraForm
   {
      /// <summary>
      /// Dock panel layout file: restored in FrmImagen_Load when it exists and rewritten each time
      /// the window is hidden in FrmImagen_FormClosing.
      /// </summary>
      private static readonly string PATH_DESIGN_PANELS = Application.StartupPath + @"\FormImagePanels.xml";
      public static readonly string PATH_BACKGROUND_IMAGES = Application.StartupPath + @"\BackgroundImages";
      public static readonly string PATH_BACKGROUND_IMAGES_TFT12 = Application.StartupPath + @"\BackgroundImages12";
      public static readonly string PATH_BACKGROUND_IMAGES_TFT15 = Application.StartupPath + @"\BackgroundImages15";
      public static readonly string PATH_TEMPLATES = Application.StartupPath + @"\Templates";
      public static readonly string PATH_TEMPLATES_TFT12 = Application.StartupPath + @"\Templates12";
      public static readonly string PATH_TEMPLATES_TFT15 = Application.StartupPath + @"\Templates15";
      public static readonly string PATH_IMAGES = Application.StartupPath + @"\Images";
      /// <summary>
      /// Static, so it is shared by every instance and read through DrArticulo.
      /// grvArticulos_FocusedRowChanged sets it to the focused article row, or to null when no
      /// valid row has focus.
      /// </summary>
      private static DataRow drArticulo = null;
      /// <summary>
      /// Grid hit recorded on a plain left press over a data row. grvArticulos_MouseMove starts a
      /// drag from it once the pointer moves far enough; it stays null when the press did not
      /// qualify.
      /// </summary>
      private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo;
      /// <summary>
      /// Last canvas capture after FrmPrincipal.AjustarTamanioImagen, set by GrabarImagen.
      /// GuardarImagenEnBd resizes this bitmap for each display, and BmpResul exposes it.
      /// </summary>
      private Bitmap bmpResul;
      /// <summary>
      /// Order slot written into OrdenStar, OrdenD900_12 and OrdenD900_15 of the inserted logo row.
      /// </summary>
      private int numeroLogo;
      /// <summary>
      /// Ends the wait loop in HiloEspera. MostrarEspera clears it before the save starts, and
      /// GrabarImagen sets it once GuardarImagenEnBd returns, whether or not the save succeeded.
      /// </summary>
      private bool terminadoGuardado = false;
      /// <summary>
      /// True only after a successful GrabarImagen; while it is false, closing the window asks
      /// whether to store the image.
      /// </summary>
      private bool imagenGrabada = false; 
      
      public static DataRow DrArticulo
      {
         get { return FrmImagen.drArticulo; }
      }

      public Bitmap BmpResul
      {
         get { return bmpResul; }
      }

      public int NumeroLogo
      {
         // Choosing a new slot clears imagenGrabada, so the next close asks again even if an image
         // was stored for the previous slot.
         set
         {
            numeroLogo = value;
            imagenGrabada = false;
         }
      }

      public bool ImagenGrabada
      {
         get { return imagenGrabada; }
      }
      /// <summary>
      /// Folders used for the background thumbnails and the template dialogs. They are static and
      /// reassigned by the constructor from the display type, so the last editor constructed
      /// decides them for every instance.
      /// </summary>
      public static string PathBackgroundImages = PATH_BACKGROUND_IMAGES;
      public static string PathTemplates = PATH_TEMPLATES;
      /// <summary>
      /// Tipo de display con el que se trabaja. 
      /// </summary>
      public static ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY tipoDisplay = ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT15;
      /// <summary>
      /// PictureBox para dibujar la parte metrológica en el editor grafico, en caso de que sea necesario según el display.
      /// </summary>
      private PictureBox pbParteMetrologica = new PictureBox();

      /// <summary>
      /// Height in pixels of the full-size metrological strip bitmap for the current display, set
      /// by MostrarResolucion; it is 0 until that runs.
      /// </summary>
      public static int altoParteMetrologica;
      
      /// <summary>
      /// Order matters here: the display type is stored before anything reads it, and pnlDial is
      /// enlarged to the display's full size before Disminuir halves it. The grid, property editors
      /// and backgrounds load last. Each branch sets both static paths, TFT7 included, because the
      /// statics keep whatever a previous instance assigned. A display type outside the three cases
      /// keeps those previous paths and the designer size of pnlDial.
      /// </summary>
      public FrmImagen(int numeroLogo_, ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY tipoDisplay_)
      {
         InitializeComponent();
         // Fixed margins added to the D900 maximum resolution to size pnlDial. Only the D900_15
         // branch uses the width margin, so D900_12 keeps the designer width of 933.
         int incrementoAnchoD900 = 133;
         int incrementoAltoD900 = 101;
         tipoDisplay = tipoDisplay_;
         numeroLogo = numeroLogo_;
         //solo para TFT7
         if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT7)
         {
            PathBackgroundImages = FrmImagen.PATH_BACKGROUND_IMAGES;
            PathTemplates = FrmImagen.PATH_TEMPLATES;
         }
         //solo para TFT12
         else if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT12)
         {
            pnlDial.Height = FrmPrincipal.altoMaxD900_12 + incrementoAltoD900;
            PathBackgroundImages = FrmImagen.PATH_BACKGROUND_IMAGES_TFT12;
            PathTemplates = FrmImagen.PATH_TEMPLATES_TFT12;
         }
         //solo para TFT15
         else if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT15)
         {
            pnlDial.Width = FrmPrincipal.anchoMaxD900_15 + incrementoAnchoD900;
            pnlDial.Height = FrmPrincipal.altoMaxD900_15 + incrementoAltoD900;
            PathBackgroundImages = FrmImagen.PATH_BACKGROUND_IMAGES_TFT15;
            PathTemplates = FrmImagen.PATH_TEMPLATES_TFT15;
         }
         // Starts the editor at half size. Scale multiplies the current size, so this must run
         // once, after pnlDial has its full dimensions, and every later call must pair with
         // Aumentar.
         Disminuir();
         CargarArticulos();
         CargarControles();
         CargarFondos();
      }

      /// <summary>
      /// Called from FrmImagen_Load, after the constructor has bound the article grid, so the
      /// column captions can be looked up by FieldName. The display label defaults to the TFT15
      /// text when the type matches none of the three cases. MostrarResolucion runs here so the
      /// resolution label is filled at startup.
      /// </summary>
      private void TraducirPantalla()
      {
         rpgDisplay.Text = Traducciones.MensajesCDA.Display;
         string sDisplay = Traducciones.MensajesCDA.TFT15;
         if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT7)
         {
            sDisplay = Traducciones.MensajesCDA.TFT7;
         }
         else if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT12)
         {
            sDisplay = Traducciones.MensajesCDA.TFT12;
         }
         else if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT15)
         {
            sDisplay = Traducciones.MensajesCDA.TFT15;
         }
         lblDisplay.Caption = sDisplay;
         MostrarResolucion();

         this.Text = Traducciones.MensajesCDA.DisenioImagen;
         rpgArchivo.Text = Traducciones.MensajesCDA.Archivo;
         btnNuevo.Caption = Traducciones.MensajesCDA.Nuevo;
         mnuNuevo.Caption = Traducciones.MensajesCDA.Nuevo;
         mnuNuevoAsistente.Caption = Traducciones.MensajesCDA.Asistente;
         btnAbrir.Caption = Traducciones.MensajesCDA.Abrir;
         btnGuardarImagen.Caption = Traducciones.MensajesCDA.GuardarImagen;
         btnGuardar.Caption = Traducciones.MensajesCDA.GuardarPlantilla;
         mnuGuardar.Caption = Traducciones.MensajesCDA.GuardarPlantilla;
         mnuGuardarComo.Caption = Traducciones.MensajesCDA.GuardarPlantillaComo;
         btnWebCam.Caption = Traducciones.MensajesCDA.TomarFoto;
         rpgControles.Text = Traducciones.MensajesCDA.Herramientas;
         btnTextoLibre.Caption = Traducciones.MensajesCDA.TextoLibre;
         btnImagen.Caption = Traducciones.MensajesCDA.Imagen;
         btnCampo.Caption = Traducciones.MensajesCDA.Campo;
         btnSeleccionarTodo.Caption = Traducciones.MensajesCDA.SeleccionarTodos;
         btnBorrar.Caption = Traducciones.MensajesCDA.Eliminar;
         rpgOpciones.Text = Traducciones.MensajesCDA.Opciones;
         chkAumento.Caption = Traducciones.MensajesCDA.Zoom;
         riChkDisplayD900.Caption = Traducciones.MensajesCDA.DisplayD900;
         cpImagenesFondo.Text = Traducciones.MensajesCDA.ImagenesFondo;
         if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT12)
         {
            cpImagenesFondo.Text += "12";
         }
         else if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT15)
         {
            cpImagenesFondo.Text += "15";
         }
         cpArticulos.Text = Traducciones.MensajesCDA.Articulos;
         foreach (DevExpress.XtraGrid.Columns.GridColumn gc in grvArticulos.Columns)
         {
            // Each caption is the resource string keyed by its column's FieldName, e.g.
            // PrecioConIVA. A missing key gives a null caption.
            gc.Caption = Traducciones.MensajesCDA.ResourceManager.GetString(gc.FieldName);
         }
         cpPropiedades.Text = Traducciones.MensajesCDA.Propiedades;
         rpgImagen.Text = Traducciones.MensajesCDA.Imagen;
      }
      /// <summary>
      /// Registers one repository editor per property type in pgcPropiedades, so every property of
      /// that type on any selected object uses it. The combo and memo editors close the active
      /// editor when a value is picked or the drop-down closes. That way the new value reaches the
      /// object at once, and pgcPropiedades_CellValueChanged repaints the canvas. The final call
      /// shows the design panel's own properties before anything is selected.
      /// </summary>
      private void CargarControles()
      {
         // memo
         RepositoryItemMemoExEdit riTexto = new RepositoryItemMemoExEdit();
         riTexto.ShowIcon = false;
         // The memo is edited only in its drop-down; the in-cell text box is hidden.
         riTexto.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
         riTexto.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(riTexto_Closed);
         pgcPropiedades.DefaultEditors.Add(typeof(string), riTexto);

         // image
         RepositoryItemImageEdit riImagen = new RepositoryItemImageEdit();
         
         DevExpress.XtraEditors.Controls.EditorButton btnSelect = new DevExpress.XtraEditors.Controls.EditorButton();
         btnSelect.Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis;
         riImagen.Buttons.Add(btnSelect);

         DevExpress.XtraEditors.Controls.EditorButton btnClear = new DevExpress.XtraEditors.Controls.EditorButton();
         btnClear.Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Delete;
         riImagen.Buttons.Add(btnClear);
         
         pgcPropiedades.DefaultEditors.Add(typeof(Image), riImagen);
         riImagen.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(riImagen_ButtonClick);
         
         // imageLayout
         RepositoryItemComboBox riDisenioImagen = new RepositoryItemComboBox();
         // Only these five layouts can be picked. riDisenioImagen_CustomDisplayText and
         // riDisenioImagen_DrawItem translate the cell text and the list items.
         riDisenioImagen.Items.Add(ImageLayout.None);
         riDisenioImagen.Items.Add(ImageLayout.Center);
         riDisenioImagen.Items.Add(ImageLayout.Stretch);
         riDisenioImagen.Items.Add(ImageLayout.Tile);
         riDisenioImagen.Items.Add(ImageLayout.Zoom);

         riDisenioImagen.SelectedValueChanged += new EventHandler(riDisenioImagen_SelectedValueChanged);
         riDisenioImagen.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(riDisenioImagen_DrawItem);
         riDisenioImagen.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(riDisenioImagen_CustomDisplayText);
         pgcPropiedades.DefaultEditors.Add(typeof(ImageLayout), riDisenioImagen);

         // alineacion
         RepositoryItemComboBox riAlineacion = new RepositoryItemComboBox();
         riAlineacion.Items.Add(ContentAlignment.TopLeft);
         riAlineacion.Items.Add(ContentAlignment.TopCenter);
         riAlineacion.Items.Add(ContentAlignment.TopRight);
         riAlineacion.Items.Add(ContentAlignment.MiddleLeft);
         riAlineacion.Items.Add(ContentAlignment.MiddleCenter);
         riAlineacion.Items.Add(ContentAlignment.MiddleRight);
         riAlineacion.Items.Add(ContentAlignment.BottomLeft);
         riAlineacion.Items.Add(ContentAlignment.BottomCenter);
         riAlineacion.Items.Add(ContentAlignment.BottomRight);
         // Nine rows, so the whole alignment list shows without scrolling.
         riAlineacion.DropDownRows = 9;
         riAlineacion.SelectedValueChanged += new EventHandler(riAlineacion_SelectedValueChanged);
         riAlineacion.DrawItem+= new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(riAlineacion_DrawItem);
         riAlineacion.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(riAlineacion_CustomDisplayText);
         pgcPropiedades.DefaultEditors.Add(typeof(ContentAlignment), riAlineacion);

         // tipo elemento Campo
         RepositoryItemComboBox riTipoCampo = new RepositoryItemComboBox();
         // The same seven field types that a drag from the article grid can create in
         // grvArticulos_MouseMove.
         riTipoCampo.Items.Add(Campo.TIPO_CAMPO.CODIGO);
         riTipoCampo.Items.Add(Campo.TIPO_CAMPO.DESCRIPCION);
         riTipoCampo.Items.Add(Campo.TIPO_CAMPO.DESCRIPCION_1);
         riTipoCampo.Items.Add(Campo.TIPO_CAMPO.DESCRIPCION_2);
         riTipoCampo.Items.Add(Campo.TIPO_CAMPO.PRECIO_CON_IVA);
         riTipoCampo.Items.Add(Campo.TIPO_CAMPO.PRECIO_OFERTA);
         riTipoCampo.Items.Add(Campo.TIPO_CAMPO.FOTO);

         riTipoCampo.SelectedValueChanged += new EventHandler(riTipoCampo_SelectedValueChanged);
         riTipoCampo.DrawItem +=new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(riTipoCampo_DrawItem);
         riTipoCampo.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(riTipoCampo_CustomDisplayText);
         pgcPropiedades.DefaultEditors.Add(typeof(Campo.TIPO_CAMPO), riTipoCampo);

         //Color
         RepositoryItemColorEdit riColor = new RepositoryItemColorEdit();
         riColor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
         pgcPropiedades.DefaultEditors.Add(typeof(Color), riColor);

         // CheckBox
         RepositoryItemCheckEdit riChk = new RepositoryItemCheckEdit();
         pgcPropiedades.DefaultEditors.Add(typeof(bool), riChk);

         //Numerico
         RepositoryItemSpinEdit riNumerico = new RepositoryItemSpinEdit();
         // Applies to every int property shown in the grid: whole numbers from 1 to 100.
         riNumerico.MinValue = 1;
         riNumerico.MaxValue = 100;
         riNumerico.IsFloatValue = false;
         riNumerico.Modified += new EventHandler(riNumerico_Modified);

         pgcPropiedades.DefaultEditors.Add(typeof(int), riNumerico);

         // Only properties in category Varios that are browsable are listed; anything else on the
         // selected objects stays hidden.
         pgcPropiedades.BrowsableAttributes = new AttributeCollection(new CategoryAttribute("Varios"), BrowsableAttribute.Yes);

         obj_SelectionChanged(null, null);
      }

      /// <summary>
      /// Fills the article grid from dat_articulo. The left join keeps articles without a colour
      /// logo; for those, IdLogo and BmpStar come back null. IdLogo is hidden and BmpStar is drawn
      /// as a squeezed picture. These column names are also the keys that grvArticulos_MouseMove
      /// maps to Campo types.
      /// </summary>
      private void CargarArticulos()
      {
         DataTable dt = BD.AccesoDatosGenerico.EjecutaQuery("select a.IdArticulo, a.Descripcion, a.Descripcion1, a.Descripcion2, a.PrecioConIVA, a.PrecioOferta, b.IdLogo, b.BmpStar " +
          " from dat_articulo a left join dat_logos_articulo b on a.IdEmpresa = b.IdEmpresa AND a.IdLogoColor = b.IdLogo").Tables[0];
         grdArticulos.DataSource = dt;

         grvArticulos.Columns["IdLogo"].Visible = false;
         RepositoryItemPictureEdit riImagen = new RepositoryItemPictureEdit();
         riImagen.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
         grvArticulos.Columns["BmpStar"].ColumnEdit = riImagen;
      }

      /// <summary>
      /// Rebuilds the thumbnail strip from every file in PathBackgroundImages. Each tile shows an
      /// 80x48 thumbnail, while its Tag keeps the full-size copy that pictureFondo_Click puts on
      /// the canvas. The empty catch skips files that fail to load, such as non-images. When the
      /// folder is missing, the existing tiles are left as they are.
      /// </summary>
      private void CargarFondos()
      {
         if (Directory.Exists(PathBackgroundImages))
         {
            string[] paths = Directory.GetFiles(PathBackgroundImages);
            flpFondos.Controls.Clear();
            foreach (string pathImagen in paths)
            {
               try
               {
                  Image img = FrmImagen.ObtenerDuplicadoImagen(pathImagen);

                  DevExpress.XtraEditors.PictureEdit pb = new DevExpress.XtraEditors.PictureEdit();
                  pb.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
                  pb.Size = new Size(80, 48);
                  pb.Image = img.GetThumbnailImage(80, 48, null, IntPtr.Zero);
                  pb.Tag = img;
                  pb.Cursor = Cursors.Hand;
                  pb.Properties.ShowMenu = false;
                  pb.Click += new EventHandler(pictureFondo_Click);
                  flpFondos.Controls.Add(pb);
               }
               catch
               {
               }
            }
         }
         panelControl1.AutoScroll = true;
      }

      /// <summary>
      /// Image.FromFile keeps the file open until the image is disposed. The pixels are therefore
      /// copied into a new Bitmap and the original is disposed, so the returned image no longer
      /// holds the file and the file can be replaced on disk.
      /// </summary>
      public static Image ObtenerDuplicadoImagen(string pathImagen)
      {
         Image imgBase = Image.FromFile(pathImagen);
         Bitmap img = new Bitmap(imgBase);
         imgBase.Dispose();
         return img;
      }

      /// <summary>
      /// Detaches obj_SelectionChanged from the current objects before pnlDisplay.Nuevo clears
      /// them. Removing with a new delegate works because delegates compare equal by target and
      /// method. The grid then falls back to the panel's properties.
      /// </summary>
      private void Nuevo() 
      { 
         foreach (Controls.Objeto obj in pnlDisplay.LstObjetos)
         {
            obj.SelectionChanged -= new Controls.Objeto.SelectionChangedEventHandler(obj_SelectionChanged);
         }
         pnlDisplay.Nuevo();
        
         obj_SelectionChanged(null, null);
         this.Invalidate(true);
      }

      /// <summary>
      /// Uses the same detach as Nuevo, then loads the template and subscribes every loaded object,
      /// so selecting them updates the property grid. Path is set after loading; mnuGuardar later
      /// checks it to save over this file.
      /// </summary>
      private void Abrir(string path)
      {
         foreach (Controls.Objeto obj in pnlDisplay.LstObjetos)
         {
            obj.SelectionChanged -= new Controls.Objeto.SelectionChangedEventHandler(obj_SelectionChanged);
         }
         pnlDisplay.Abrir(path);
         pnlDisplay.Path = path;
         foreach (Controls.Objeto obj in pnlDisplay.LstObjetos)
         {
            obj.SelectionChanged += new Controls.Objeto.SelectionChangedEventHandler(obj_SelectionChanged);
         }
         this.Refresh();
         this.Invalidate(true);

      }
      /// <summary>
      /// Inserts one dat_logos_publicidad row carrying three resized copies of bmpResul, for the
      /// Star, D900_12 and D900_15 limits from FrmPrincipal. Each copy is stored as BMP bytes
      /// together with its actual width and height, and the row is then mirrored into
      /// FrmPrincipal.DtLogos. The same numeroLogo fills all three Orden columns, and the id comes
      /// from ObtenerMaxIdLogo. Any exception at any step is shown with its message and the
      /// method returns false. bmpResul must be set first, as GrabarImagen does.
      /// </summary>
      private bool GuardarImagenEnBd()
      {
         bool imagenOk = false; //variable que nos indicará si se ha grabado la imagen en BD.
         try
         {
            int idLogo = ObtenerMaxIdLogo();
            // Raises the server's global max_allowed_packet before the three blobs are sent in one
            // statement.
            BD.AccesoDatosGenerico.EjecutaNonQuery("set global max_allowed_packet=52428800");
            IDbCommand cmdSql = BD.AccesoDatosGenerico.CreateCommand(
            BD.AccesoDatosGenerico.AdaptarSentenciaProveedor("insert into dat_logos_publicidad (IdEmpresa, IdLogo, TipoLogo, NombreLogo, OrdenStar, BmpStar, AnchoStar, AltoStar, OrdenD900_12, BmpD900_12, AnchoD900_12, AltoD900_12, OrdenD900_15, BmpD900_15, AnchoD900_15, AltoD900_15, Modificado, Operacion, Usuario, Timestamp)" +
                      " values (?IdEmpresa, ?IdLogo, ?TipoLogo, ?NombreLogo, ?OrdenStar, ?BmpStar, ?AnchoStar, ?AltoStar, ?OrdenD900_12, ?BmpD900_12, ?AnchoD900_12, ?AltoD900_12, ?OrdenD900_15, ?BmpD900_15, ?AnchoD900_15, ?AltoD900_15, ?Modificado, ?Operacion, ?Usuario, ?Timestamp);"));
            BD.AccesoDatosGenerico.LimpiarParametros(cmdSql);
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "IdEmpresa", 1);
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "IdLogo", idLogo);
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "TipoLogo", FrmPrincipal.tipoLogoPublicidad);
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "NombreLogo", "Color advertising");
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "OrdenStar", numeroLogo);
            MySql.Data.MySqlClient.MySqlParameter pBmpStar = new MySqlParameter("BmpStar", MySqlDbType.LongBlob);
            MemoryStream msStar = new MemoryStream();

            // The stored Ancho and Alto columns are read from the bitmap AjustarTamanioStar
            // returns, not from the limits passed in.
            Bitmap bmpStar = ImagePalettized.AjustarTamanioStar(bmpResul, FrmPrincipal.anchoMaxStar, FrmPrincipal.altoMaxStar);
            bmpStar.Save(msStar, ImageFormat.Bmp);
            pBmpStar.Value = msStar.ToArray();
            cmdSql.Parameters.Add(pBmpStar);
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "AnchoStar", bmpStar.Width);
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "AltoStar", bmpStar.Height);

            BD.AccesoDatosGenerico.AddParametro(cmdSql, "OrdenD900_12", numeroLogo);
            MySql.Data.MySqlClient.MySqlParameter pBmpD900_12 = new MySqlParameter("BmpD900_12", MySqlDbType.LongBlob);
            MemoryStream msD900_12 = new MemoryStream();
            Bitmap bmpD900_12 = ImagePalettized.AjustarTamanioStar(bmpResul, FrmPrincipal.anchoMaxD900_12, FrmPrincipal.altoMaxD900_12);
            bmpD900_12.Save(msD900_12, ImageFormat.Bmp);
            pBmpD900_12.Value = msD900_12.ToArray();
            cmdSql.Parameters.Add(pBmpD900_12);
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "AnchoD900_12", bmpD900_12.Width);
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "AltoD900_12", bmpD900_12.Height);

            BD.AccesoDatosGenerico.AddParametro(cmdSql, "OrdenD900_15", numeroLogo);
            MySql.Data.MySqlClient.MySqlParameter pBmpD900_15 = new MySqlParameter("BmpD900_15", MySqlDbType.LongBlob);
            MemoryStream msD900_15 = new MemoryStream();
            Bitmap bmpD900_15 = ImagePalettized.AjustarTamanioStar(bmpResul, FrmPrincipal.anchoMaxD900_15, FrmPrincipal.altoMaxD900_15);
            bmpD900_15.Save(msD900_15, ImageFormat.Bmp);
            pBmpD900_15.Value = msD900_15.ToArray();
            cmdSql.Parameters.Add(pBmpD900_15);
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "AnchoD900_15", bmpD900_15.Width);
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "AltoD900_15", bmpD900_15.Height);

            BD.AccesoDatosGenerico.AddParametro(cmdSql, "Modificado", "1");
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "Operacion", "A");
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "Usuario", "CDA");
            DateTime now = DateTime.Now;
            // Sent as local time text in yyyy/MM/dd HH:mm:ss form.
            BD.AccesoDatosGenerico.AddParametro(cmdSql, "TimeStamp", now.ToString("yyyy/MM/dd HH:mm:ss"));
            cmdSql.ExecuteNonQuery();

            //Agregamos la linea a la tabla dataTable
            DataRow row = FrmPrincipal.DtLogos.NewRow();
            row["IdEmpresa"] = 1;
            row["IdLogo"] = idLogo;
            row["TipoLogo"] = FrmPrincipal.tipoLogoPublicidad;
            row["OrdenStar"] = numeroLogo;
            row["BmpStar"] = msStar.ToArray();
            row["AnchoStar"] = bmpStar.Width;
            row["AltoStar"] = bmpStar.Height;
            row["OrdenD900_12"] = numeroLogo;
            row["BmpD900_12"] = msD900_12.ToArray();
            row["AnchoD900_12"] = bmpD900_12.Width;
            row["AltoD900_12"] = bmpD900_12.Height;
            row["OrdenD900_15"] = numeroLogo;
            row["BmpD900_15"] = msD900_15.ToArray();
            row["AnchoD900_15"] = bmpD900_15.Width;
            row["AltoD900_15"] = bmpD900_15.Height;
            FrmPrincipal.DtLogos.Rows.Add(row);  
          
            imagenOk = true;
         }
         catch (Exception ex)
         {
            DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message
                                , Traducciones.MensajesCDA.TituloMensaje
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Error);
         }
         return imagenOk;
      }

      /// <summary>
      /// Returns the next free IdLogo across the three logo tables, so the new row collides with
      /// none of them. A null or unparsable maximum counts as 0. Example: maxima of 12, 30 and 30
      /// pick 30 through the second branch and return 31. Only when all three are 0 does it read
      /// sys_logos, returning that maximum plus one. If that maximum cannot be parsed, such as NULL
      /// from an empty table, it returns the fixed 57.
      /// </summary>
      public static int ObtenerMaxIdLogo()
      {
         object idLogoArticulo = BD.AccesoDatosGenerico.EjecutaScalar("select max(IdLogo) from dat_logos_articulo");
         int idLogoArticuloInt = 0;
         int.TryParse(Convert.ToString(idLogoArticulo), out idLogoArticuloInt);

         object idLogoImpresion = BD.AccesoDatosGenerico.EjecutaScalar("select max(IdLogo) from dat_logos_impresion");
         int idLogoImpresionInt = 0;
         int.TryParse(Convert.ToString(idLogoImpresion), out idLogoImpresionInt);

         object idLogoPublicidad = BD.AccesoDatosGenerico.EjecutaScalar("select max(IdLogo) from dat_logos_publicidad");
         int idLogoPublicidadInt = 0;
         int.TryParse(Convert.ToString(idLogoPublicidad), out idLogoPublicidadInt);

         int idLogo = 0;
         if(idLogoArticuloInt==0 && idLogoImpresionInt==0 && idLogoPublicidadInt==0)
         {
            if(Int32.TryParse(Convert.ToString(BD.AccesoDatosGenerico.EjecutaScalar("SELECT MAX(IdLogo) FROM sys_logos")), out idLogo) == true)
            {
               idLogo++;
            }
            else
            {
               idLogo=57;
            }
         }
         else
         {
            if(idLogoArticuloInt>=idLogoImpresionInt && idLogoArticuloInt>=idLogoPublicidadInt)
            {
               idLogo=idLogoArticuloInt;
            }
            else if(idLogoImpresionInt>=idLogoArticuloInt && idLogoImpresionInt>=idLogoPublicidadInt)
            {
               idLogo=idLogoImpresionInt;
            }
            else if (idLogoPublicidadInt>=idLogoArticuloInt && idLogoPublicidadInt>=idLogoImpresionInt)
            {
               idLogo=idLogoPublicidadInt;
            }
            idLogo++;
         }
         return idLogo;
      }

      /// <summary>
      /// Reduce el tamaño del editor
      /// </summary>
      private void Disminuir()
      {
         // Halves the canvas: Factor becomes 0.5, and Control.Scale shrinks pnlDial together with
         // pnlDisplay and its other children. The minimum object size drops to 20x20, half of the
         // size Aumentar uses.
         ColorAdvertisingDesigner.Controls.Objeto.SizeMin = new Size(20, 20);
         pnlDisplay.Factor = 0.5f;                        
         pnlDial.Scale(new SizeF(0.5f, 0.5f));
         pnlDial.Location = new Point(0, 0);
      }

      /// <summary>
      /// Aumenta el tamaño del editor
      /// </summary>
      private void Aumentar()
      {
         // Undoes Disminuir: a scale of 2 restores the full-size dial, and Factor returns to 1
         // with a 40x40 minimum object size. Two calls in a row would double the dial again, which
         // is why GuardarPlantilla and GrabarImagen call it only when Factor is 0.5.
         ColorAdvertisingDesigner.Controls.Objeto.SizeMin = new Size(40, 40);
         pnlDisplay.Factor = 1f;
         pnlDial.Scale(new SizeF(2f, 2f));
         pnlDial.Location = new Point(0, 0);
      }

      /// <summary>
      /// Shows the wait form on a separate thread so it keeps repainting while the UI thread is
      /// blocked in the save. terminadoGuardado is cleared before the thread starts, so a flag left
      /// by a previous save cannot end the new loop early. The current skin is passed as the thread
      /// argument.
      /// </summary>
      private void MostrarEspera()
      {
         terminadoGuardado = false;
         Thread hilo = new Thread(new ParameterizedThreadStart(HiloEspera));
         hilo.Start(this.LookAndFeel.ActiveLookAndFeel);
      }

      /// <summary>
      /// Runs on the worker thread: creates FrmEspera in the given skin and shows it. It then
      /// refreshes the form and pumps that thread's messages every millisecond until
      /// terminadoGuardado turns true.
      /// </summary>
      private void HiloEspera(object estilo)
      {
         FrmEspera espera = new FrmEspera(FrmEspera.OPERACION.ENVIAR);
         espera.LookAndFeel.UseDefaultLookAndFeel = false;
         espera.LookAndFeel.SetSkinStyle( ((DevExpress.LookAndFeel.UserLookAndFeel)estilo).SkinName);
         espera.Show();
         while (!terminadoGuardado)
         {
            espera.Refresh();
            System.Windows.Forms.Application.DoEvents();
            Thread.Sleep(1);
         }
         espera.Dispose();
      }

      /// <summary>
      /// Switches to full scale first when the editor is at half size, so pnlDisplay.Guardar runs
      /// at Factor 1, then returns to half size afterwards. Path is updated so a later plain save
      /// writes to the same file.
      /// </summary>
      private void GuardarPlantilla( string path)
      {
         bool resetear = false;
         if (pnlDisplay.Factor == 0.5f)
         {
            this.SuspendLayout();
            pnlDial.SuspendLayout();
            pnlDisplay.SuspendLayout();

            Aumentar();
            resetear = true;
         }

         pnlDisplay.Guardar(path);
         pnlDisplay.Path = path;
         if(resetear)
         {
            Disminuir();
            pnlDisplay.ResumeLayout();
            pnlDial.ResumeLayout();
            this.ResumeLayout();
         }
         this.Activate();
      }

      /// <summary>
      /// The wait form starts first. The canvas is then switched to full scale and captured with
      /// ObtenerImagen, and the capture goes through FrmPrincipal.AjustarTamanioImagen into
      /// bmpResul before GuardarImagenEnBd stores it. terminadoGuardado is set right after the
      /// database step, so the wait loop ends before the view is halved again. imagenGrabada
      /// changes only on success, and the result goes back to the caller.
      /// </summary>
      private bool GrabarImagen()
      {
         MostrarEspera();
         bool resetear = false;
         if(pnlDisplay.Factor == 0.5f)
         {
            this.SuspendLayout();
            pnlDial.SuspendLayout();
            pnlDisplay.SuspendLayout();

            Aumentar();
            resetear = true;
         }
        Bitmap bmpBase = pnlDisplay.ObtenerImagen();
         bmpResul = FrmPrincipal.AjustarTamanioImagen(bmpBase);
         bool guardadoOK = GuardarImagenEnBd();
         terminadoGuardado = true;
         this.Activate(); 
         if (resetear)
         {
            Disminuir();
            pnlDisplay.ResumeLayout();
            pnlDial.ResumeLayout();
            this.ResumeLayout();
         }
         if (guardadoOK)
         {
            imagenGrabada = true;
         }
         return guardadoOK;
      }
      
      /// <summary>
      /// Shows the usable canvas size: the display's maximum width and height, with 800x480 for any
      /// type other than the two D900 models. When the strip option is checked, the full-size strip
      /// height is subtracted. Example: a 480-pixel height with a 60-pixel POS_7 strip shows
      /// 800x420. altoParteMetrologica is recorded whatever the option state.
      /// </summary>
      private void MostrarResolucion()
      {
         int anchoMax = 800;
         int altoMax = 480;
         altoParteMetrologica = ColorAdvertisingDesigner.Properties.Resources.POS_7.Height;
         if ( tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT12)
         {
            anchoMax = FrmPrincipal.anchoMaxD900_12;
            altoMax = FrmPrincipal.altoMaxD900_12;
            altoParteMetrologica = ColorAdvertisingDesigner.Properties.Resources.POS_12.Height;
         }
         else if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT15)
         {
            anchoMax = FrmPrincipal.anchoMaxD900_15;
            altoMax = FrmPrincipal.altoMaxD900_15;
            altoParteMetrologica = ColorAdvertisingDesigner.Properties.Resources.POS_15.Height;
         }
         // EditValue is the ribbon check item's boxed bool; the designer starts it at false.
         if ((bool)chkDisplayD900.EditValue)
         {
            altoMax -= altoParteMetrologica;
         }
         lblResolucion.Caption = anchoMax + "x" + altoMax;
      }
      
      /// <summary>
      /// When the option is checked, lays the strip bitmap over the top of pnlDisplay: same width,
      /// height scaled by Factor, placed at pnlDisplay's location inside pnlDial. BringToFront puts
      /// it above the canvas, its sibling in pnlDial. Convert.ToInt16 rounds to nearest with ties
      /// to even, so a 61-pixel strip at Factor 0.5 becomes 30. Unchecking removes the box from
      /// pnlDial.
      /// </summary>
      private void MostrarParteMetrologica()
      {
         if ((bool)this.chkDisplayD900.EditValue)
         {
            Bitmap bmpMetrologico = ColorAdvertisingDesigner.Properties.Resources.POS_7;
            if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT12)
            {
               bmpMetrologico = ColorAdvertisingDesigner.Properties.Resources.POS_12;
            }
            else if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT15)
            {
               bmpMetrologico = ColorAdvertisingDesigner.Properties.Resources.POS_15;
            }
            Size mSize = new System.Drawing.Size(pnlDisplay.Width, (int)Convert.ToInt16((bmpMetrologico.Height * pnlDisplay.Factor)));
            pbParteMetrologica.Bounds = new Rectangle(pnlDisplay.Location,mSize );
            pbParteMetrologica.BackgroundImage = bmpMetrologico;
            pbParteMetrologica.BackgroundImageLayout = ImageLayout.Stretch;
            if (!pnlDial.Controls.Contains(pbParteMetrologica))
            {
               this.pnlDial.Controls.Add(pbParteMetrologica);
            }
            pbParteMetrologica.BringToFront();
         }
         else
         {
            if (pnlDial.Controls.Contains(pbParteMetrologica))
            {
               pnlDial.Controls.Remove(pbParteMetrologica);
            }
         }
      }

      /// <summary>
      /// Restores the saved dock layout only when the file exists, then applies the translated
      /// captions.
      /// </summary>
      private void FrmImagen_Load(object sender, EventArgs e)
      {
         this.pnlContenedorPrincipal.AutoScroll = true;
         if (File.Exists(PATH_DESIGN_PANELS))
         {
            dockManager1.RestoreLayoutFromXml(PATH_DESIGN_PANELS);
         }
         TraducirPantalla();
      }

      /// <summary>
      /// Once the form is on screen, scrolls the background strip back to the top and pins
      /// flpFondos to its margin position.
      /// </summary>
      protected override void OnShown(EventArgs e)
      {
         base.OnShown(e);
         panelControl1.VerticalScroll.Value = 0;
         flpFondos.Location = new Point(2, 2);
      }

      /// <summary>
      /// While the form is visible, it offers to store an unsaved image and saves the dock layout.
      /// The close ends the editor's ShowDialog, which hides the form without disposing it, so the
      /// same instance and its canvas are kept for reuse.
      /// </summary>
      private void FrmImagen_FormClosing(object sender, FormClosingEventArgs e)
      {
         if (this.Visible)
         {
            if (imagenGrabada == false && DevExpress.XtraEditors.XtraMessageBox.Show(Traducciones.MensajesCDA.AniadirImagen, Traducciones.MensajesCDA.TituloMensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
               GrabarImagen();
            }
            dockManager1.SaveLayoutToXml(PATH_DESIGN_PANELS);
         }
      }
      
      /// <summary>
      /// Chooses what the property grid edits: a single selected object alone, several objects
      /// together, or the design panel when none is selected or the list is null. Sender and
      /// arguments are ignored, so it is called directly with nulls after any change to the set of
      /// objects. RetrieveFields(false) rebuilds the rows for the new target.
      /// </summary>
      private void obj_SelectionChanged(object sender, EventArgs e)
      {
         object[] oSeleccionados = pnlDisplay.GetObjetosSeleccionados();
         if (oSeleccionados != null)
         {
            if (oSeleccionados.Length == 1)
            {
               pgcPropiedades.SelectedObject = oSeleccionados[0];
            }
            else if (oSeleccionados.Length > 1)
            {
               pgcPropiedades.SelectedObjects = oSeleccionados;
            }
            else if (oSeleccionados.Length == 0)
            {
               pgcPropiedades.SelectedObject = pnlDisplay;
            }
         }
         else
         {
            pgcPropiedades.SelectedObject = pnlDisplay;
         }
        
         pgcPropiedades.RetrieveFields(false);
         pgcPropiedades.Update();
         pgcPropiedades.Refresh();
      }

      #region Eventos del formulario                 
      
      /// <summary>
      /// Adds a new selected text object at the canvas origin and subscribes it for selection
      /// updates. When the strip is showing, the object is moved down by the strip's scaled height
      /// so it does not start underneath the overlay. The grid then shows the new object.
      /// </summary>
      private void btnTextoLibre_ItemClick(object sender, ItemClickEventArgs e)
      {
         Controls.Texto texto = new ColorAdvertisingDesigner.Controls.Texto();
         texto.Seleccionado = true;
         texto.SelectionChanged += new ColorAdvertisingDesigner.Controls.Objeto.SelectionChangedEventHandler(obj_SelectionChanged);
         texto.Location = new Point(0, 0);
         pnlDisplay.AddObjeto(texto);
         if ( (bool)chkDisplayD900.EditValue)
         {
        
              texto.Top = pbParteMetrologica.Height;
         }
         
         obj_SelectionChanged(texto,new EventArgs());
      }
      
      /// <summary>
      /// Same steps as btnTextoLibre_ItemClick, for an image object.
      /// </summary>
      private void btnImagen_ItemClick(object sender, ItemClickEventArgs e)
      {
         Controls.Imagen imagen = new ColorAdvertisingDesigner.Controls.Imagen();
         imagen.Seleccionado = true;
         imagen.SelectionChanged += new ColorAdvertisingDesigner.Controls.Objeto.SelectionChangedEventHandler(obj_SelectionChanged);
         imagen.Location = new Point(0, 0);
         pnlDisplay.AddObjeto(imagen);
         if ( (bool)chkDisplayD900.EditValue)
         {
     
              imagen.Top = pbParteMetrologica.Height;
         }
         obj_SelectionChanged(imagen, new EventArgs());
      }
      
      /// <summary>
      /// Same steps as btnTextoLibre_ItemClick, for a field object with its default type.
      /// </summary>
      private void btnCampo_ItemClick(object sender, ItemClickEventArgs e)
      {
         Controls.Campo campo = new ColorAdvertisingDesigner.Controls.Campo();
         campo.Seleccionado = true;
         campo.SelectionChanged += new ColorAdvertisingDesigner.Controls.Objeto.SelectionChangedEventHandler(obj_SelectionChanged);
         campo.Location = new Point(0, 0);
         pnlDisplay.AddObjeto(campo);
         if( (bool)chkDisplayD900.EditValue)
         {
                 campo.Top = pbParteMetrologica.Height;
         }
         obj_SelectionChanged(campo, new EventArgs());
      }

      /// <summary>
      /// Any property edit repaints the canvas and its child objects.
      /// </summary>
      private void pgcPropiedades_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
      {
         //Refrescar la pantalla
         pnlDisplay.Invalidate(true);
      }
      
      /// <summary>
      /// Keeps drArticulo on the focused article, or null for an invalid handle such as an empty
      /// grid, then repaints the canvas and its objects.
      /// </summary>
      private void grvArticulos_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
      {
         if (grvArticulos.IsValidRowHandle(e.FocusedRowHandle))
         {
            drArticulo = grvArticulos.GetDataRow(e.FocusedRowHandle);
         }
         else
         {
            drArticulo = null;
         }
            pnlDisplay.Refresh();
            pnlDisplay.Invalidate(true);
      }

      /// <summary>
      /// Opens the camera dialog and rebuilds the thumbnail strip when the saved photo's path lies
      /// inside the current backgrounds folder. Abort from the dialog and any exception both show
      /// the camera-not-connected message.
      /// </summary>
      private void btnWebCam_ItemClick(object sender, ItemClickEventArgs e)
      {
         try
         {
            FrmCamera frmCamera = new FrmCamera();
            DialogResult resultado = frmCamera.ShowDialog(this);
            if (resultado == DialogResult.OK)
            {
               if ( frmCamera.FileName.Contains(PathBackgroundImages))
               {
                  CargarFondos();
               }
            }
            else if (resultado == System.Windows.Forms.DialogResult.Abort)
            {
               DevExpress.XtraEditors.XtraMessageBox.Show(Traducciones.MensajesCDA.CamaraNoConectada
                                , Traducciones.MensajesCDA.TituloMensaje
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Information);
            }

         }
         catch
         {
            DevExpress.XtraEditors.XtraMessageBox.Show(Traducciones.MensajesCDA.CamaraNoConectada
                                , Traducciones.MensajesCDA.TituloMensaje
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Information);
         }
      }

      /// <summary>
      /// Draws the scale-dial picture for the current display type, stretched over the whole dial
      /// panel so it follows the panel through zoom changes. Other display types draw nothing.
      /// </summary>
      private void pnlDial_Paint(object sender, PaintEventArgs e)
      {
         //solo para TFT7
         if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT7)
         {
            e.Graphics.DrawImage(ColorAdvertisingDesigner.Properties.Resources.base_dial_color,
               new Rectangle(0, 0, pnlDial.Width, pnlDial.Height));
         }
         //solo para TFT12
         else if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT12)
         {
            e.Graphics.DrawImage(ColorAdvertisingDesigner.Properties.Resources.base_dial_color_12,
               new Rectangle(0, 0, pnlDial.Width, pnlDial.Height));
         }
         //solo para TFT15
         else if (tipoDisplay == ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY.TFT15)
         {
            e.Graphics.DrawImage(ColorAdvertisingDesigner.Properties.Resources.base_dial_color_15,
               new Rectangle(0, 0, pnlDial.Width, pnlDial.Height));
         }
      }

      /// <summary>
      /// Puts the full-size image kept in the tile's Tag on the canvas; every click on that tile
      /// hands over the same Image object. The grid is reset to the panel so the new background
      /// appears among its properties.
      /// </summary>
      private void pictureFondo_Click(object sender, EventArgs e)
      {
         DevExpress.XtraEditors.PictureEdit pb = sender as DevExpress.XtraEditors.PictureEdit;
         Image img = pb.Tag as Image;
         pnlDisplay.ImagenFondo = img;
         pnlDisplay.Refresh();
         obj_SelectionChanged(null, null);
      }

      /// <summary>
      /// Zoom on switches to full size and off returns to half. Each state change calls exactly one
      /// of the pair, keeping the scale factors balanced.
      /// </summary>
      private void chkAumento_CheckedChanged(object sender, ItemClickEventArgs e)
      {
         if (chkAumento.Checked)
         {
            Aumentar();
         }
         else
         {
            Disminuir();
         }
      }

      /// <summary>
      /// Scrolls back to the top and sizes the strip to end 10 pixels below its last tile; a last
      /// tile with Bottom 154 gives Height 164. The handler detaches itself while setting Height,
      /// because that change raises SizeChanged again and would re-enter.
      /// </summary>
      private void flpFondos_SizeChanged(object sender, EventArgs e)
      {
         panelControl1.VerticalScroll.Value = 0;
         flpFondos.Location = new Point(2, 2);
         flpFondos.Update();
         panelControl1.Update();
         flpFondos.SizeChanged -= new  EventHandler( flpFondos_SizeChanged);
         if (flpFondos.Controls.Count > 0)
         {
            flpFondos.Height = flpFondos.Controls[flpFondos.Controls.Count-1].Bottom + 10;
         }
         flpFondos.SizeChanged += new  EventHandler( flpFondos_SizeChanged);
      }

      /// <summary>
      /// Applies the same scroll reset and sizing as flpFondos_SizeChanged whenever the backgrounds
      /// dock panel changes size.
      /// </summary>
      private void cpImagenesFondo_ClientSizeChanged(object sender, EventArgs e)
      {
         panelControl1.VerticalScroll.Value = 0;
         flpFondos.Location = new Point(2, 2);
         flpFondos.Update();
         panelControl1.Update();
         if (flpFondos.Controls.Count > 0)
         {
            flpFondos.Height = flpFondos.Controls[flpFondos.Controls.Count - 1].Bottom + 10;
         }
      }


      /// <summary>
      /// Closes the in-ribbon check editor first, so chkDisplayD900.EditValue already holds the new
      /// state when MostrarResolucion and MostrarParteMetrologica read it.
      /// </summary>
      private void riChkDisplayD900_CheckedChanged(object sender, EventArgs e)
      {
         ribbonControl1.Manager.ActiveEditItemLink.CloseEditor();
         MostrarResolucion();
         MostrarParteMetrologica();
         pnlDisplay.Invalidate();
      }

      /// <summary>
      /// Records the hit only for a left press on a data row, not on its indicator, with no
      /// modifier keys held. Every press first clears the previous hit, so a stale hit cannot start
      /// a drag.
      /// </summary>
      private void grvArticulos_MouseDown(object sender, MouseEventArgs e)
      {
         DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
         downHitInfo = null;

         DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
         if (ModifierKeys != Keys.None) return;
         if (e.Button == MouseButtons.Left && hitInfo.InRow && hitInfo.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowIndicator)
            downHitInfo = hitInfo;
          
      }

      /// <summary>
      /// Starts a drag once the pointer leaves the system drag rectangle centred on the press
      /// point; with a 4x4 drag size that allows 2 pixels each way. The column under the press
      /// picks the Campo type, and other columns leave the default type. The Campo object itself is
      /// the drag data, so its format is the full type name that pnlDisplay_DragOver compares.
      /// </summary>
      private void grvArticulos_MouseMove(object sender, MouseEventArgs e)
      {
         DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
         if (e.Button == MouseButtons.Left && downHitInfo != null)
         {
            Size dragSize = SystemInformation.DragSize;
            Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2, downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

            if (!dragRect.Contains(new Point(e.X, e.Y)))
            {
               if (downHitInfo != null && downHitInfo.InRowCell)
               {
                  if (view.IsValidRowHandle(downHitInfo.RowHandle)) // to avoid a data-binding error
                  {
                     Campo obj = new Campo();
                     if (downHitInfo.Column.FieldName.Equals("IdArticulo"))
                     {
                        obj.TipoCampo = Campo.TIPO_CAMPO.CODIGO;
                     }
                     else if (downHitInfo.Column.FieldName.Equals("Descripcion"))
                     {
                        obj.TipoCampo = Campo.TIPO_CAMPO.DESCRIPCION;
                     }
                     else if (downHitInfo.Column.FieldName.Equals("Descripcion1"))
                     {
                        obj.TipoCampo = Campo.TIPO_CAMPO.DESCRIPCION_1;
                     }
                     else if (downHitInfo.Column.FieldName.Equals("Descripcion2"))
                     {
                        obj.TipoCampo = Campo.TIPO_CAMPO.DESCRIPCION_2;
                     }
                     else if (downHitInfo.Column.FieldName.Equals("PrecioConIVA"))
                     {
                        obj.TipoCampo = Campo.TIPO_CAMPO.PRECIO_CON_IVA;
                     }
                     else if (downHitInfo.Column.FieldName.Equals("PrecioOferta"))
                     {
                        obj.TipoCampo = Campo.TIPO_CAMPO.PRECIO_OFERTA;
                     }
                     else if (downHitInfo.Column.FieldName.Equals("BmpStar"))
                     {
                        obj.TipoCampo = Campo.TIPO_CAMPO.FOTO;
                     }

                     this.DoDragDrop(obj, DragDropEffects.Copy);
                  }
               }
            }
         }
      }
      
      /// <summary>
      /// Accepts the drop only when the first data format is the Campo type name, i.e. data started
      /// by grvArticulos_MouseMove; anything else gets no drop effect.
      /// </summary>
      private void pnlDisplay_DragOver(object sender, DragEventArgs e)
      {
         if (e.Data.GetFormats()[0] == typeof(Campo).ToString())
         {
            e.Effect = DragDropEffects.Copy;
         }
      }

      /// <summary>
      /// Attaches the selection handler, converts the screen drop point to canvas coordinates, adds
      /// the field and places its top-left corner at that point.
      /// </summary>
      private void pnlDisplay_DragDrop(object sender, DragEventArgs e)
      {
         if (e.Data.GetFormats()[0] == typeof(Campo).ToString())
         {
            Campo campo = e.Data.GetData(typeof(Campo)) as Campo;
            campo.SelectionChanged += new ColorAdvertisingDesigner.Controls.Objeto.SelectionChangedEventHandler(obj_SelectionChanged);
            Point p = pnlDisplay.PointToClient(new Point(e.X, e.Y));
            pnlDisplay.AddObjeto(campo);
            campo.Location = p;
            pnlDisplay.Invalidate(true);
         }
      }

      /// <summary>
      /// A template opened or saved earlier is overwritten in place. A new design, whose Path is
      /// empty or missing on disk, goes through Save As instead.
      /// </summary>
      private void mnuGuardar_ItemClick(object sender, ItemClickEventArgs e)
      {         
         if (File.Exists(pnlDisplay.Path))
         {
            GuardarPlantilla(pnlDisplay.Path);
         }
         else
         {
            mnuGuardarComo_ItemClick(null, null);
         }
      }

      /// <summary>
      /// Same behaviour as mnuGuardar_ItemClick, for the ribbon button itself.
      /// </summary>
      private void btnGuardar_ItemClick(object sender, ItemClickEventArgs e)
      {
         if (File.Exists(pnlDisplay.Path))
         {
            GuardarPlantilla(pnlDisplay.Path);
         }
         else
         {
            mnuGuardarComo_ItemClick(null, null);
         }
      }
      
      /// <summary>
      /// Offers XML files in the display's templates folder. Cancelling leaves everything
      /// unchanged; a chosen name is saved and becomes the panel's Path.
      /// </summary>
      private void mnuGuardarComo_ItemClick(object sender, ItemClickEventArgs e)
      {
         SaveFileDialog dialog = new SaveFileDialog();
         dialog.InitialDirectory = PathTemplates;
         dialog.Filter = "XML (*.xml)|*.xml";
         dialog.FilterIndex = 0;
         dialog.DefaultExt = "xml";
         
         DialogResult resultado =  dialog.ShowDialog(this);
         if (resultado == DialogResult.OK)
         {
            GuardarPlantilla(dialog.FileName);
         }
      }

      /// <summary>
      /// Opens an XML template from the display's templates folder; cancelling does nothing.
      /// </summary>
      private void btnAbrir_ItemClick(object sender, ItemClickEventArgs e)
      {
         OpenFileDialog dialog = new OpenFileDialog();
         dialog.InitialDirectory = PathTemplates;
         dialog.Filter = "XML (*.xml)|*.xml";
         dialog.FilterIndex = 0;

         DialogResult resultado = dialog.ShowDialog(this);
         if (resultado == DialogResult.OK)
         {
            Abrir(dialog.FileName);
         }
      }
      
      private void btnNuevo_ItemClick(object sender, ItemClickEventArgs e)
      {
         Nuevo();
      }

      private void mnuNuevo_ItemClick(object sender, ItemClickEventArgs e)
      {
         Nuevo();
      }

      /// <summary>
      /// The wizard receives the display type. On OK, the template at its Path is opened like any
      /// other.
      /// </summary>
      private void mnuNuevoAsistente_ItemClick(object sender, ItemClickEventArgs e)
      {
         FrmAsistente asistente = new FrmAsistente(tipoDisplay);
         DialogResult resultado = asistente.ShowDialog(this);
         if (resultado == DialogResult.OK)
         {
            Abrir(asistente.Path);
         }
      }

      /// <summary>
      /// With objects selected, detaches their selection handler and deletes them. With nothing
      /// selected, the same command clears the background image and resets the colour to white.
      /// Either way, the grid is reset afterwards.
      /// </summary>
      private void btnBorrar_ItemClick(object sender, ItemClickEventArgs e)
      {
         object[] objetos = pnlDisplay.GetObjetosSeleccionados();
         if (objetos.Length > 0)
         {
            foreach (object obj in objetos)
            {
               ((Controls.Objeto)obj).SelectionChanged -= new Controls.Objeto.SelectionChangedEventHandler(obj_SelectionChanged);
            }
            pnlDisplay.BorrarSeleccionados();
         }
         else
         {
            pnlDisplay.ImagenFondo = null;
            pnlDisplay.BackColor = Color.White;
         }
         pnlDisplay.Refresh();
         obj_SelectionChanged(null, null);
        
      }

      /// <summary>
      /// Selects every object and repaints; the property grid is not refreshed here.
      /// </summary>
      private void btnSeleccionarTodo_ItemClick(object sender, ItemClickEventArgs e)
      {
         pnlDisplay.SeleccionarTodo();
         pnlDisplay.Refresh();
      }
      
      /// <summary>
      /// DialogResult is set to OK only when the image was stored.
      /// </summary>
      private void btnGuardarImagen_ItemClick(object sender, ItemClickEventArgs e)
      {
        if (GrabarImagen())
        {
           DialogResult = DialogResult.OK;
        }
      }

      /// <summary>
      /// Closing and reopening the spin editor commits each change to the object at once, while an
      /// editor stays open for further spins.
      /// </summary>
      private void riNumerico_Modified(object sender, EventArgs e)
      {
         pgcPropiedades.CloseEditor();
         pgcPropiedades.ShowEditor();

      }
      #endregion

      /// <summary>
      /// Row headers show the resource text keyed by the property caption, keeping the original
      /// caption when no translation exists.
      /// </summary>
      private void pgcPropiedades_CustomDrawRowHeaderCell(object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventArgs e)
      {
         string caption = Traducciones.MensajesCDA.ResourceManager.GetString(e.Caption);
         if (!string.IsNullOrEmpty(caption))
         {
            e.Caption = caption;
         }
      }

      /// <summary>
      /// The "..." button of an image row loads a picture file into that property of the
      /// selected objects; the delete button clears it. The canvas is then repainted.
      /// </summary>
      private void riImagen_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
      {
         Image imagen = null;
         if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
         {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "*.bmp;*.jpg;*.jpeg;*.png;*.gif|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
            if (ofd.ShowDialog(this) != DialogResult.OK)
               return;
            imagen = Image.FromFile(ofd.FileName);
         }
         string campo = pgcPropiedades.FocusedRow.Properties.FieldName;
         foreach (object obj in pgcPropiedades.SelectedObjects)
            TypeDescriptor.GetProperties(obj)[campo].SetValue(obj, imagen);
         pgcPropiedades.Refresh();
         pnlDisplay.Invalidate(true);
      }

      private void riImagen_EditValueChanged(object sender, EventArgs e)
      {
         pgcPropiedades.CloseEditor();
      }


      /// <summary>
      /// Looks up "P_" plus the lowercased value name; ImageLayout.Stretch uses key P_stretch. A
      /// missing key gives a null display text.
      /// </summary>
      private void riDisenioImagen_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
      {
         e.DisplayText = Traducciones.MensajesCDA.ResourceManager.GetString("P_" + Convert.ToString(e.Value).ToLower());
      }

      /// <summary>
      /// Custom-draws each list item with the same translated text: the selected item gets a
      /// highlight fill and white text, the others black text. Handled stops the default drawing.
      /// Both gradient colours are equal, so the fill is solid.
      /// </summary>
      private void riDisenioImagen_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
      {
         string s = Traducciones.MensajesCDA.ResourceManager.GetString("P_" + Convert.ToString(e.Item).ToLower());
         if (e.State == DrawItemState.Selected)
         {
            LinearGradientBrush brush = new LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, 0f);
            e.Cache.Graphics.FillRectangle(brush, e.Bounds);
            e.Cache.DrawString(s, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
         }
         else
         {
            e.Cache.DrawString(s, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
         }
         e.Handled = true;
      }

      /// <summary>
      /// Applies the picked layout at once by closing the editor.
      /// </summary>
      private void riDisenioImagen_SelectedValueChanged(object sender, EventArgs e)
      {
         pgcPropiedades.CloseEditor();
      }

      /// <summary>
      /// Uses the same lowercased key scheme for field types; PRECIO_CON_IVA uses P_precio_con_iva.
      /// </summary>
      private void riTipoCampo_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
      {
         e.DisplayText = Traducciones.MensajesCDA.ResourceManager.GetString("P_" + Convert.ToString(e.Value).ToLower());
      }

      /// <summary>
      /// Same custom drawing as riDisenioImagen_DrawItem, with the field-type keys.
      /// </summary>
      private void riTipoCampo_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
      {
         string s = Traducciones.MensajesCDA.ResourceManager.GetString("P_" + Convert.ToString(e.Item).ToLower());
         if (e.State == DrawItemState.Selected)
         {
            LinearGradientBrush brush = new LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, 0f);
            e.Cache.Graphics.FillRectangle(brush, e.Bounds);
            e.Cache.DrawString(s, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
         }
         else
         {
            e.Cache.DrawString(s, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
         }
         e.Handled = true;
      }

      private void riTipoCampo_SelectedValueChanged(object sender, EventArgs e)
      {
         pgcPropiedades.CloseEditor();
      }

      /// <summary>
      /// Commits the memo text when its drop-down closes.
      /// </summary>
      private void riTexto_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
      {
         pgcPropiedades.CloseEditor();
      }

      /// <summary>
      /// Orders properties only for the top-level object, the one with no parent descriptor, so
      /// expanded sub-properties keep their own order. PropertyDescriptorCollection.Sort with names
      /// puts those names first in the given order and the rest alphabetically.
      /// </summary>
      private void pgcPropiedades_CustomPropertyDescriptors(object sender, DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventArgs e)
      {
         if (e.Context.PropertyDescriptor == null)
         {
            if (e.Context.Instance is Controls.PanelDisenio)
            {
               e.Properties = e.Properties.Sort(new[] { "ImagenFondo", "BackgroundImageLayout", "BackColor" });
            }
            else if (e.Context.Instance is Controls.Campo)
            {
               e.Properties = e.Properties.Sort(new[] { "TipoCampo", "ConfigFont", "ConfigDesign", "ConfigBorde" });
            }
            else if (e.Context.Instance is Controls.Texto)
            {
               e.Properties = e.Properties.Sort(new[] { "Text", "ConfigFont", "ConfigDesign", "ConfigBorde" });
            }
            else if (e.Context.Instance is Controls.Imagen)
            {
               e.Properties = e.Properties.Sort(new[] { "Image", "BackgroundImageLayout", "ConfigDesign", "ConfigBorde" });
            }
         }
      }

      /// <summary>
      /// Alignment keys keep the enum name's case, so ContentAlignment.TopLeft uses P_TopLeft,
      /// unlike the lowercased keys of the other two combos.
      /// </summary>
      private void riAlineacion_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
      {
         e.DisplayText = Traducciones.MensajesCDA.ResourceManager.GetString("P_" + Convert.ToString(e.Value));
      }

      /// <summary>
      /// Same custom drawing as the other combos, with the case-preserving alignment keys.
      /// </summary>
      private void riAlineacion_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
      {
         string s = Traducciones.MensajesCDA.ResourceManager.GetString("P_" + Convert.ToString(e.Item));
         if (e.State == DrawItemState.Selected)
         {
            LinearGradientBrush brush = new LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, 0f);
            e.Cache.Graphics.FillRectangle(brush, e.Bounds);
            e.Cache.DrawString(s, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
         }
         else
         {
            e.Cache.DrawString(s, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
         }
         e.Handled = true;
      }

      private void riAlineacion_SelectedValueChanged(object sender, EventArgs e)
      {
         pgcPropiedades.CloseEditor();
      }
   }
}
