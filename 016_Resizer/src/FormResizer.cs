/*
 * Shrinks a form and everything inside it when the primary monitor is smaller than the design size
 * in TamanioReal. EndInit works out one ratio and scales the form's layout. It then walks the
 * control tree through AjustarFuentesImagenesControlSuperior and AjustarFuenteImagen, which shrink
 * images, fonts, grid cell styles and tree icons. The ratio is kept in proporcion and shared by
 * every method and event handler. While walking the tree, it subscribes handlers so that controls
 * added later, replaced background images and reassigned grid styles get the same ratio.
 * FormRedimensionar and TamanioReal must be set before EndInit runs, or nothing is scaled.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Resizer
{
    /// <summary>
    /// Componente que adapta una ventana para que su tamaño se ajuste de manera proporcional al tamaño del monitor primario
    /// </summary>
    public class FormResizer : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Ratio of screen size to design size. It stays 1.0 until EndInit sets it, and it is
        /// applied only when EndInit finds it below 1.
        /// </summary>
        private float proporcion = 1.0F;
        //Tamaño del monitor donde se desarrollo la aplicación
        private Size tamanioReal = new Size(1024, 768);
        /// <summary>
        /// Matched with Equals in AjustarFuenteImagen. The matched control and all its descendants
        /// keep their fonts and images, because the recursion sits inside that check; form.Scale
        /// still changes its layout. When this is null, no control matches.
        /// </summary>
        private Control controlExcluido; //Referencia del control que no se redimensiona
        private Form form; //Formulario que va redimensionar
        //Tamaño minimo en que se puede redimensionar una fuente
        private int tamanioMinimoFuente = 7;
        //Controles e listas de imágenes que ya se han ajustado
        private ArrayList controlesAjustados = new ArrayList();
        private ArrayList listasAjustadas = new ArrayList();

        /// <summary>
        /// Chooses Math.Ceiling over Math.Floor in ObtenerFuenteAjustada; for example, a 9 pt font
        /// at 0.8 gives 7.2, which becomes 8 with ceiling or 7 with floor.
        /// </summary>
        private Boolean redondeoAltoFuente = false;

        /// <summary>
        /// Set only by the container constructor; the cast throws InvalidCastException if the
        /// IContainer given is not a System.ComponentModel.Container.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Obtiene o establece la forma en que s redondea los altos de las fuentes
        /// </summary>
        /// <value>True si se redondea a valor techo, false si se redondea a valor suelo</value>
        public Boolean RedondeoAltoFuente
        {
            get
            {
                return redondeoAltoFuente;
            }
            set
            {
                redondeoAltoFuente = value;
            }
        }
        /// <summary>
        /// Obtiene o establece el tamaño real usado para el desarrollo de la aplicación
        /// </summary>
        public Size TamanioReal
        {
            get
            {
                return tamanioReal;
            }
            set
            {
                tamanioReal = value;
            }
        }
        /// <summary>
        /// Obtiene o establece el objeto form que se redimensionará
        /// </summary>
        public Form FormRedimensionar
        {
            get
            {
                return form;
            }
            set
            {
                form = value;
            }
        }
        /// <summary>
        /// Obtiene o establece el tamaño mínimo de las fuentes a redimensionar
        /// </summary>
        public int TamanioMinimoFuente
        {
            get
            {
                return tamanioMinimoFuente;
            }
            set
            {
                tamanioMinimoFuente = value;
            }
        }
        /// <summary>
        /// Obtiene o establece el objeto control excluido de redimensionamiento
        /// </summary>
        public Control ControlExcluido
        {
            get
            {
                return controlExcluido;
            }
            set
            {
                controlExcluido = value;
            }
        }
        /* Métodos */
        public FormResizer()
        {

        }

        public FormResizer(IContainer container)
        {
            components = (System.ComponentModel.Container)container;
            // Registering with the container ties this component's disposal to the container's.
            container.Add(this);
        }
        /*
         Módulo:AjustarFuenteImagen
         Descripción: Se redimensiona la propiedad Font, Size, Image e ImageList de controles.
         Restricciones: Para redimensionar la imagen de un PictureBox su SizeMode no debe ser StretchImage.
        */
        private void AjustarFuenteImagen(Control hijo)
        {
            // Scales one control, then recurses into its children, so calling it on a parent
            // covers the whole subtree.
            if (!hijo.Equals(controlExcluido) && !controlesAjustados.Contains(hijo))
            {
                controlesAjustados.Add(hijo);
                Boolean defaultCellChange = false;//Almacena el estado de los cambios en los estilos de una DataGridView

                /*Se ajusta la imagen de fondo de un control cuando no se estira*/
                if (hijo.BackgroundImage != null && hijo.BackgroundImageLayout != ImageLayout.Stretch)
                {
                    // GetThumbnailImage returns a new bitmap at the scaled size, e.g. 200x100 at
                    // 0.8 gives 160x80; Convert.ToInt16 rounds to the nearest value and throws
                    // OverflowException above 32767.
                    hijo.BackgroundImage = hijo.BackgroundImage.GetThumbnailImage(
                        Convert.ToInt16(hijo.BackgroundImage.Width * proporcion), Convert.ToInt16(hijo.BackgroundImage.Height * proporcion), null, IntPtr.Zero);
                    // Later assignments of a background image are shrunk by
                    // control_BackgroundImageChanged with the same ratio.
                    hijo.BackgroundImageChanged += new EventHandler(control_BackgroundImageChanged);
                }
                // Every visited control gets this handler, so children added at run time are
                // scaled by control_ControlAdded.
                hijo.ControlAdded += new ControlEventHandler(control_ControlAdded);

                /*Ajuste de ametrica para los controles Button,PictureBox,Label*/
                if (hijo is Button)
                {
                    if (((Button)hijo).Image != null)
                    {
                        ((Button)hijo).Image = ((Button)hijo).Image.GetThumbnailImage(
                                                   Convert.ToInt16(((Button)hijo).Image.Width * proporcion), Convert.ToInt16(((Button)hijo).Image.Height * proporcion), null, IntPtr.Zero);
                    }
                }
                else if (hijo is PictureBox)
                {
                    // Stretched images are skipped because the box draws them at its own, already
                    // scaled, size.
                    if (((PictureBox)hijo).Image != null && ((PictureBox)hijo).SizeMode != PictureBoxSizeMode.StretchImage)
                    {
                        ((PictureBox)hijo).Image = ((PictureBox)hijo).Image.GetThumbnailImage(
                                                     Convert.ToInt16(((PictureBox)hijo).Image.Width * proporcion), Convert.ToInt16(((PictureBox)hijo).Image.Height * proporcion), null, IntPtr.Zero);
                    }
                }
                else if (hijo is Label)
                {
                    if (((Label)hijo).Image != null)
                    {
                        ((Label)hijo).Image = ((Label)hijo).Image.GetThumbnailImage(
                                                  Convert.ToInt16(((Label)hijo).Image.Width * proporcion), Convert.ToInt16(((Label)hijo).Image.Height * proporcion), null, IntPtr.Zero);
                    }

                }
                else if (hijo is RadioButton)
                {
                    if (((RadioButton)hijo).Image != null)
                    {
                        ((RadioButton)hijo).Image = ((RadioButton)hijo).Image.GetThumbnailImage(
                                                        Convert.ToInt16(((RadioButton)hijo).Image.Width * proporcion), Convert.ToInt16(((RadioButton)hijo).Image.Height * proporcion), null, IntPtr.Zero);

                    }

                }//Se ajustan las diferentes propiedades de estilo de una DataGridView
                else if (hijo is DataGridView)
                {
                    // Each non-null grid style font is shrunk, and defaultCellChange then stops
                    // the grid's own Font from being shrunk at the end; a grid with no style fonts
                    // has its Font shrunk instead. Only three of these styles get change handlers
                    // below.
                    if (((DataGridView)hijo).ColumnHeadersDefaultCellStyle.Font != null)
                    {
                        ((DataGridView)hijo).ColumnHeadersDefaultCellStyle.Font = ObtenerFuenteAjustada(((DataGridView)hijo).ColumnHeadersDefaultCellStyle.Font);
                        defaultCellChange = true;
                    }

                    if (((DataGridView)hijo).DefaultCellStyle.Font != null)
                    {
                        ((DataGridView)hijo).DefaultCellStyle.Font = ObtenerFuenteAjustada(((DataGridView)hijo).DefaultCellStyle.Font);
                        defaultCellChange = true;
                    }
                    if (((DataGridView)hijo).RowHeadersDefaultCellStyle.Font != null)
                    {
                        ((DataGridView)hijo).RowHeadersDefaultCellStyle.Font = ObtenerFuenteAjustada(((DataGridView)hijo).RowHeadersDefaultCellStyle.Font);
                        defaultCellChange = true;
                    }
                    if (((DataGridView)hijo).AlternatingRowsDefaultCellStyle.Font != null)
                    {
                        ((DataGridView)hijo).AlternatingRowsDefaultCellStyle.Font = ObtenerFuenteAjustada(((DataGridView)hijo).AlternatingRowsDefaultCellStyle.Font);
                        defaultCellChange = true;
                    }
                    if (((DataGridView)hijo).RowsDefaultCellStyle.Font != null)
                    {
                        ((DataGridView)hijo).RowsDefaultCellStyle.Font = ObtenerFuenteAjustada(((DataGridView)hijo).RowsDefaultCellStyle.Font);
                        defaultCellChange = true;
                    }

                    ((DataGridView)hijo).DefaultCellStyleChanged += new EventHandler(FormResizer_DefaultCellStyleChanged);
                    ((DataGridView)hijo).RowsDefaultCellStyleChanged += new EventHandler(FormResizer_RowsDefaultCellStyleChanged);
                    ((DataGridView)hijo).ColumnHeadersDefaultCellStyleChanged += new EventHandler(FormResizer_ColumnHeadersDefaultCellStyleChanged);
                }
                else if (hijo is TreeView)
                {
                    // The icons are resized through the shared ImageList, so every control using
                    // that list sees the new size.
                    TreeView tr = hijo as TreeView;
                    // Painting is suspended until EndUpdate while the icon size and indent change.
                    tr.BeginUpdate();

                    if (tr.ImageList != null && !listasAjustadas.Contains(tr.ImageList))
                    {
                        listasAjustadas.Add(tr.ImageList);
                        // Changing ImageSize empties an ImageList, so copies of the images and their
                        // keys are kept here and added back afterwards at the new size.
                        ArrayList imageTemporal = new ArrayList();
                        ArrayList clavesTemporal = new ArrayList(tr.ImageList.Images.Keys);

                        foreach (Image imagen in tr.ImageList.Images)
                        {
                            imageTemporal.Add(imagen.Clone());
                        }
                        tr.ImageList.ImageSize = new Size(Convert.ToInt16(tr.ImageList.ImageSize.Width * proporcion),
                            Convert.ToInt16(tr.ImageList.ImageSize.Height * proporcion));

                        for (int i = 0; i < imageTemporal.Count; i++)
                        {
                            tr.ImageList.Images.Add((string)clavesTemporal[i], (Image)imageTemporal[i]);
                        }

                    }
                    // Indent is scaled so that the child levels line up with the smaller icons.
                    tr.Indent = Convert.ToInt16(tr.Indent * proporcion);
                    tr.EndUpdate();

                }
                // Children are visited first, so those inheriting this control's font read it
                // before it is shrunk.
                if (hijo.Controls.Count > 0)
                {
                    AjustarFuentesImagenesControlSuperior(hijo);
                }

                // The check is on the exact type name, so only types named Panel keep their font.
                // A Panel's children are still visited above.
                if (defaultCellChange == false && !hijo.GetType().Name.Equals(typeof(Panel).Name))
                    hijo.Font = ObtenerFuenteAjustada(hijo.Font);
            }
        }
        // Metodos que manejan los cambios en las fuentes de las columnas, renglones y control
        private void FormResizer_RowsDefaultCellStyleChanged(object sender, EventArgs e)
        {
            // The handler unsubscribes while it assigns the font, so that if the assignment raises
            // the same event, the font is not shrunk again. It subscribes again afterwards.
            if (((DataGridView)sender).RowsDefaultCellStyle != null && ((DataGridView)sender).RowsDefaultCellStyle.Font != null)
            {
                ((DataGridView)sender).RowsDefaultCellStyleChanged -= new EventHandler(FormResizer_RowsDefaultCellStyleChanged);
                ((DataGridView)sender).RowsDefaultCellStyle.Font = ObtenerFuenteAjustada(((DataGridView)sender).RowsDefaultCellStyle.Font);
                ((DataGridView)sender).RowsDefaultCellStyleChanged += new EventHandler(FormResizer_RowsDefaultCellStyleChanged);
            }
        }

        /// <summary>
        /// Same pattern as the rows handler, for DefaultCellStyle.
        /// </summary>
        private void FormResizer_DefaultCellStyleChanged(object sender, EventArgs e)
        {
            if (((DataGridView)sender).DefaultCellStyle != null && ((DataGridView)sender).DefaultCellStyle.Font != null)
            {
                ((DataGridView)sender).DefaultCellStyleChanged -= new EventHandler(FormResizer_DefaultCellStyleChanged);
                ((DataGridView)sender).DefaultCellStyle.Font = ObtenerFuenteAjustada(((DataGridView)sender).DefaultCellStyle.Font);
                ((DataGridView)sender).DefaultCellStyleChanged += new EventHandler(FormResizer_DefaultCellStyleChanged);
            }
        }

        /// <summary>
        /// Same pattern, for the column header style.
        /// </summary>
        private void FormResizer_ColumnHeadersDefaultCellStyleChanged(object sender, EventArgs e)
        {
            if (((DataGridView)sender).ColumnHeadersDefaultCellStyle != null && ((DataGridView)sender).ColumnHeadersDefaultCellStyle.Font != null)
            {
                ((DataGridView)sender).ColumnHeadersDefaultCellStyleChanged -= new EventHandler(FormResizer_ColumnHeadersDefaultCellStyleChanged);
                ((DataGridView)sender).ColumnHeadersDefaultCellStyle.Font = ObtenerFuenteAjustada(((DataGridView)sender).ColumnHeadersDefaultCellStyle.Font);
                ((DataGridView)sender).ColumnHeadersDefaultCellStyleChanged += new EventHandler(FormResizer_ColumnHeadersDefaultCellStyleChanged);
            }
        }
        /*
         Módulo:ObtenerFuenteAjustada
         Descripción: Método que escala el tamaño de una fuente según la proporción, lo redondea y le aplica
         el tamaño mínimo.
        */
        private Font ObtenerFuenteAjustada(Font fuente)
        {
            // With floor, a 10 pt font at 0.75 gives 7.5, which becomes 7; an 8 pt font gives 6,
            // which is raised to the minimum of 7.
            Single tamaño; //Tamaño de la fuente ya redondeada

            if (this.redondeoAltoFuente)
                tamaño = Convert.ToSingle(Math.Ceiling(fuente.Size * proporcion));
            else
                tamaño = Convert.ToSingle(Math.Floor(fuente.Size * proporcion));//Se redondea la el tamaño de la fuente

            if (tamaño < tamanioMinimoFuente)
                tamaño = tamanioMinimoFuente; //Se le asigna un tamaño mínimo

            // Keeps the family name and style. This constructor creates the font in points.
            return new Font(fuente.Name, tamaño, fuente.Style);
        }
        //Se le asiga las imagenes y fuentes a cada control hijo a través de sus controles padres
        private void AjustarFuentesImagenesControlSuperior(Control padre)
        {
            // Only direct children are visited here; deeper levels are reached because
            // AjustarFuenteImagen calls back into this method.
            foreach (Control hijo in padre.Controls)
            {
                AjustarFuenteImagen(hijo);
            }
        }//Fin de método AjustarFuentesImagenesControlSuperior

        private void control_ControlAdded(object sender, ControlEventArgs e)
        {//Se escala el tamaño de los nuevos controles del formulario
            // Controls already adjusted keep their current size, fonts and handlers.
            if (controlesAjustados.Contains(e.Control))
                return;
            // Docked controls are skipped because their parent sets their size; Panels, matched by
            // type name, keep their layout.
            if (e.Control.Dock == DockStyle.None && !e.Control.GetType().Name.Equals(typeof(Panel).Name))
            {
                // Scale multiplies the new control's location and size and those of its children.
                e.Control.Scale(new SizeF(proporcion, proporcion));
            }
            // Fonts, images and handlers are applied to the new control and its subtree, just as
            // at start-up.
            AjustarFuenteImagen(e.Control);

        }

        private void control_BackgroundImageChanged(object sender, EventArgs e)
        {
            Control controlBase = sender as Control;
            // Without this check, clearing the image would make the code below dereference null.
            if (controlBase.BackgroundImage != null)
            {
                // Unsubscribing stops the assignment below from calling this handler again and
                // shrinking the image repeatedly. Unlike the first pass, this handler does not
                // check BackgroundImageLayout.
                controlBase.BackgroundImageChanged -= new EventHandler(control_BackgroundImageChanged);
                controlBase.BackgroundImage = controlBase.BackgroundImage.GetThumbnailImage(
                    Convert.ToInt16(controlBase.BackgroundImage.Width * proporcion), Convert.ToInt16(controlBase.BackgroundImage.Height * proporcion), null, IntPtr.Zero);
                controlBase.BackgroundImageChanged += new EventHandler(control_BackgroundImageChanged);
            }
        }

        //Metodos análogos del interfaz ISupportInitialize
        public void BeginInit()
        {
            // Only writes a console message when not in design mode; all scaling happens in
            // EndInit.
            if (!DesignMode)
                Console.WriteLine("Inicializando");

        }

        public void EndInit()
        {
            //Si el formulario se ha desarrollado en un monitor diferente que el monitor primario, se redimensiona lo controles del formulario 
            if (!DesignMode && form != null && (tamanioReal.Width != Screen.PrimaryScreen.Bounds.Width || tamanioReal.Height != Screen.PrimaryScreen.Bounds.Height))
            {//comienza a redimensionar

                Console.WriteLine("Redimensionado");
                // The size is captured before Scale, so the final size at the end is computed from
                // the unscaled bounds.
                Size tamanio = form.RestoreBounds.Size;//Tamaño original del Form

                // The width ratio is used when it is below 1; otherwise the height ratio is used.
                // With a design size of 1024x768, an 800x600 screen gives 0.78125, and a 1280x720
                // screen gives 1.25, then 720/768 = 0.9375.
                proporcion = (float)(Screen.PrimaryScreen.Bounds.Width) / tamanioReal.Width;
                if (proporcion >= 1)
                    proporcion = (float)(Screen.PrimaryScreen.Bounds.Height) / tamanioReal.Height;

                // A 1920x1080 screen gives 1.875 and then 1.40625, so nothing is scaled; only
                // shrinking is applied.
                if (proporcion < 1)
                {
                    // Layout is scaled first, then fonts and images through the tree walk, and
                    // then the size is set explicitly.
                    form.Scale(new SizeF(proporcion, proporcion));
                    AjustarFuentesImagenesControlSuperior(form);
                    // A 1024x768 form at 0.78125 becomes 800x600.
                    form.Size = new Size(Convert.ToInt16(tamanio.Width * proporcion), Convert.ToInt16(tamanio.Height * proporcion));
                }
            }
        }
        //Fin de los metodos análogos del interfaz ISupportInitialize
    }
}
