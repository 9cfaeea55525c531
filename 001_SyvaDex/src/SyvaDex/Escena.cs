/*
 * Plays a group of up to eight objects as one timed scene on a panel. Play draws the static
 * objects into a frame bitmap, runs an entry transition one frame at a time, starts each object,
 * waits the configured seconds, and then runs an exit transition. Each transition keeps its state
 * in fields: target positions, blind height, zoom rectangle, dissolve stage, and a copy of the
 * frame. The matching AplicarConfiguracionInicial method must set that state before the Aplicar
 * loop reads it. A static bitmap carries the last scene's final frame into the next scene's blinds
 * entry, and every loop polls the parent's Stop flag and pumps messages with DoEvents on the UI
 * thread. In design mode the panel also handles selecting, deleting and reordering objects, and
 * renders a preview picture.
 */
using SyvaDex.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SyvaDex
{
    /// <summary>
    /// Fills its parent: OnParentChanged copies the parent's Size, and the four-side Anchor keeps
    /// it that size. When the parent is a Publicidad, the scene reads its scene list, Stop flag,
    /// design mode and Factor from it.
    /// </summary>
    class Escena : Panel
    {
        public enum ESTADO
        {
            CARGA,
            PROCESAMIENTO,
            ESPERA,
            FINALIZADO
        }
        /// <summary>
        /// Any value other than SIN_TRANSICION makes Play run the entry frame loop. For the
        /// scrolls, the named side is the side the panel slides in from: SCROLL_IZQUIERDO starts at
        /// -Width and moves right.
        /// </summary>
        public enum EFECTO_ENTRADA
        {
            SIN_TRANSICION,
            SCROLL_DERECHO,
            SCROLL_IZQUIERDO,
            SCROLL_SUPERIOR,
            SCROLL_INFERIOR,
            MARCO_ZOOM,
            PERSIANA,
            DISOLUCION
        }

        /// <summary>
        /// Mirrors the entry effects in reverse. A scroll exit slides the panel off toward the
        /// named side, the blinds close, the zoom frame shrinks, and the dissolve fades to the
        /// display colour.
        /// </summary>
        public enum EFECTO_SALIDA
        {
            SIN_TRANSICION,
            SCROLL_DERECHO,
            SCROLL_IZQUIERDO,
            SCROLL_SUPERIOR,
            SCROLL_INFERIOR,
            MARCO_ZOOM,
            PERSIANA,
            DISOLUCION
        }

        /// <summary>
        /// AddObjeto ignores any object past this count without reporting it.
        /// </summary>
        internal static readonly int MAX_OBJETOS=8;

        /// <summary>
        /// Shared by all scenes. Play fills it with the objects' final frame at the end of each
        /// scene, and a following PERSIANA entry draws it behind its opening slats and then sets it
        /// back to null.
        /// </summary>
        private static Bitmap bmpEscenaAnt = null;

        private int numero;
        private EFECTO_ENTRADA efectoEntrada;
        private EFECTO_SALIDA efectoSalida;
        private List<Objeto> lstObjetos = new List<Objeto>();
        /// <summary>
        /// Tiempo reads and writes this value in whole seconds, so it always holds a multiple of
        /// 1000.
        /// </summary>
        private int tiempo = 1*1000; //en ms
        /// <summary>
        /// Pause between transition frames, so a transition lasts about its frame count times 80
        /// ms; the five-frame dissolve takes roughly 400 ms plus drawing time.
        /// </summary>
        private int velocidadEfecto = 80; //velocidad de los efectos en milisegundos
        /// <summary>
        /// Each scroll frame moves DESPLAZAMIENTO * Factor pixels, so a 200-pixel-wide scene at
        /// Factor 1 needs 50 frames, about 4 s at 80 ms per frame.
        /// </summary>
        private int DESPLAZAMIENTO = 4; //numero de pixeles a desplazar con los scrollings    
        /// <summary>
        /// Number of rows uncovered, or covered on exit, at the top of every 8-pixel band; it
        /// counts up from 1 on each frame.
        /// </summary>
        private int tamanioPersiana = 1;
        /// <summary>
        /// Clone of the full frame taken when a bitmap effect is set up; each frame paints parts of
        /// it while BackgroundImage is replaced.
        /// </summary>
        private Bitmap bmpOriginal;
        /// <summary>
        /// Entry scrolls store the panel's resting position here, and exit scrolls store the
        /// off-screen position one full size away.
        /// </summary>
        private int posDestinoX;
        private int posDestinoY;
        /// <summary>
        /// Step sizes of the zoom frame: altoMarcoZoom is Height / 8, and anchoMarcoZoom is Width
        /// divided by that height step.
        /// </summary>
        private int anchoMarcoZoom;
        private int altoMarcoZoom;
        /// <summary>
        /// Visible window of the zoom effect in client coordinates; it grows on entry and shrinks
        /// on exit.
        /// </summary>
        private Rectangle recZoom = Rectangle.Empty;
        /// <summary>
        /// Counts the dissolve frames from 0; the effect ends when it reaches 5.
        /// </summary>
        private int etapaDisolucion;

        [DisplayName("Numero")]
        [Description("InfoNumero")]
        [Category("Varios")]
        [Browsable(true)]
        public int Numero
        {
            // One-based position of this scene in the parent's scene list.
            get { return numero; }
            set
            {
                // Acts only when the parent is a Publicidad and value is between 1 and the list
                // count; any other value is ignored. This assumes numero already matches the
                // scene's list position. Example with scenes 1 to 4, setting scene 1 to 3:
                // removing index 0 gives [2,3,4], inserting at index 2 gives [2,3,1,4], and
                // renumbering gives 1 to 4 again.
                if (Parent is Publicidad && 
                    value > 0 &&
                    value <= ((Publicidad)Parent).LstEscenas.Count)
                {
                    ((Publicidad)Parent).LstEscenas.RemoveAt(numero-1);
                    ((Publicidad)Parent).LstEscenas.Insert(value-1,this);
                    // Writes the field directly so that renumbering does not run this setter again
                    // for every scene.
                    for (int i = 0; i < ((Publicidad)Parent).LstEscenas.Count; i++)                    
                        ((Publicidad)Parent).LstEscenas[i].numero = i+1;                                                            
                }
            }
        }

        [DisplayName("Tiempo")]
        [Description("InfoTiempo")]
        [Category("Varios")]
        [Browsable(true)]
        public int Tiempo
        {
            get { return tiempo/1000; }
            // Values outside 1 to 99 are ignored and keep the old time; for example, 5 is stored
            // as 5000 ms.
            set { if(value >= 1 && value <= 99) tiempo = value*1000; }
        }

        [DisplayName("EfectoEntrada")]
        [Description("InfoEfectoEntrada")]
        [Category("Varios")]
        [Browsable(true)]
        public EFECTO_ENTRADA EfectoEntrada
        {
            get { return efectoEntrada; }
            set { efectoEntrada = value; }
        }

        [DisplayName("EfectoSalida")]
        [Description("InfoEfectoSalida")]
        [Category("Varios")]
        [Browsable(true)]
        public EFECTO_SALIDA EfectoSalida
        {
            get { return efectoSalida; }
            set { efectoSalida = value; }
        }

        [Browsable(false)]
        public List<Objeto> LstObjetos
        {
            // Returns the live list. Adding to it directly skips the MAX_OBJETOS check and does
            // not put the object into Controls.
            get { return lstObjetos; }
        }

        [Browsable(false)]
        private bool ModoDisenio
        {
            get 
            {
                // Counts as design mode when there is no Publicidad parent, so a detached scene
                // still clears selection on mouse up.
                if (!(Parent is Publicidad) || ((Publicidad)Parent).ModoDisenio)
                    return true;
                else
                    return false;
            }
        }

        [Browsable(false)]
        protected int Factor
        {
            get 
            { 
                // Scale taken from the Publicidad parent, or 1 otherwise; it multiplies the scroll
                // step.
                if(Parent is Publicidad)
                    return ((Publicidad)Parent).Factor;
                else 
                    return 1;
            }
        }

        /// <summary>
        /// The exit effect is left at the enum default, SIN_TRANSICION.
        /// </summary>
        public Escena(int numero_)
        {
            this.Location = new System.Drawing.Point(0, 0);
            this.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right;
            this.BackColor = Publicidad.ColorDisplayAzul;
            numero = numero_;
            efectoEntrada = EFECTO_ENTRADA.SIN_TRANSICION;
        }

        public void AddObjeto(Objeto objeto)
        {
            // Adds the object both to the list and to Controls. SetChildIndex 0 puts the newest
            // object on top of the z-order.
            if (lstObjetos.Count < MAX_OBJETOS)
            {
                lstObjetos.Add(objeto);
                Controls.Add(objeto);
                Controls.SetChildIndex(objeto, 0);
            }
        }

        private void CambiarFondo(Image nuevo)
        {
            Image anterior = BackgroundImage;
            BackgroundImage = nuevo;
            if (anterior != null && anterior != bmpOriginal && anterior != nuevo)
                anterior.Dispose();
        }

        /// <summary>
        /// Must run after Play has set BackgroundImage to the frame, because the bitmap effects
        /// clone it here. Scroll effects record the current position as the target and then move
        /// the panel one full size off the named side.
        /// </summary>
        private void AplicarConfiguracionInicialEfectoEntrada()
        {
            switch (efectoEntrada)
            {
                case EFECTO_ENTRADA.SCROLL_IZQUIERDO:
                    posDestinoX = Left;
                    Left = -Width;
                    break;
                case EFECTO_ENTRADA.SCROLL_DERECHO:
                    posDestinoX = Left;
                    Left = Width;
                    break;
                case EFECTO_ENTRADA.SCROLL_SUPERIOR:
                    posDestinoY = Top;
                    Top = -Height;
                    break;
                case EFECTO_ENTRADA.SCROLL_INFERIOR:
                    posDestinoY = Top;
                    Top = Height;
                    break;
                case EFECTO_ENTRADA.PERSIANA:
                    tamanioPersiana = 1;
                    bmpOriginal = BackgroundImage.Clone() as Bitmap;
                    BackgroundImage = bmpOriginal;
                    break;
                case EFECTO_ENTRADA.MARCO_ZOOM:
                    // Example with a 320×128 panel: altoMarcoZoom is 16 and anchoMarcoZoom is 320
                    // / 16 = 20.
                    altoMarcoZoom = Height / 8;
                    anchoMarcoZoom = Width / altoMarcoZoom;
                    // Starts as a centred rectangle one step in size; for 320×128 that is (150,
                    // 56, 20, 16).
                    recZoom = new Rectangle(
                        (Width - anchoMarcoZoom) / 2,
                        (Height - altoMarcoZoom) / 2,
                        anchoMarcoZoom,
                        altoMarcoZoom);
                    // The clone keeps the full frame in bmpOriginal, while each effect frame
                    // replaces BackgroundImage with a separate bitmap.
                    bmpOriginal = BackgroundImage.Clone() as Bitmap;                    
                    BackgroundImage = bmpOriginal;
                    break;
                case EFECTO_ENTRADA.DISOLUCION:
                    etapaDisolucion = 0;
                    bmpOriginal = BackgroundImage.Clone() as Bitmap;
                    BackgroundImage = bmpOriginal;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Scroll exits start from wherever the panel is and only set the target one full size
        /// away. The zoom exit starts from the whole client area and shrinks from there.
        /// </summary>
        private void AplicarConfiguracionInicialEfectoSalida()
        {
            switch (efectoSalida)
            {
                case EFECTO_SALIDA.SCROLL_IZQUIERDO:
                    posDestinoX = - Width;
                    break;
                case EFECTO_SALIDA.SCROLL_DERECHO:
                    posDestinoX = Width;
                    break;
                case EFECTO_SALIDA.SCROLL_SUPERIOR:
                    posDestinoY = - Height;
                    break;
                case EFECTO_SALIDA.SCROLL_INFERIOR:
                    posDestinoY = Height;
                    break;
                case EFECTO_SALIDA.PERSIANA:
                    tamanioPersiana = 1;
                    bmpOriginal = BackgroundImage.Clone() as Bitmap;
                    BackgroundImage = bmpOriginal;
                    break;
                case EFECTO_SALIDA.MARCO_ZOOM:
                    altoMarcoZoom = Height / 8;
                    anchoMarcoZoom = Width / altoMarcoZoom;
                    recZoom= new Rectangle(0,0,Width,Height);
                    bmpOriginal = BackgroundImage.Clone() as Bitmap;
                    BackgroundImage = bmpOriginal;
                    break;
                case EFECTO_SALIDA.DISOLUCION:
                    etapaDisolucion = 0;
                    bmpOriginal = BackgroundImage.Clone() as Bitmap;
                    BackgroundImage = bmpOriginal;
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Advances the entry effect by one frame and returns true once it is done; Play calls it
        /// repeatedly, with a pause and DoEvents between calls. Scrolls test before they move, so
        /// the frame that reaches or passes the target returns false and the next call returns
        /// true. The panel ends at the first step position at or past the target.
        /// </summary>
        private bool AplicarEfectoEntrada()
        {
            bool etapaCompletada = false;

            switch (efectoEntrada)
            {
                case EFECTO_ENTRADA.SCROLL_IZQUIERDO:
                    if (Left >= posDestinoX)
                        etapaCompletada = true;
                    else                    
                        Left += DESPLAZAMIENTO * Factor;
                    break;
                case EFECTO_ENTRADA.SCROLL_DERECHO:
                    if (Left <= posDestinoX)
                        etapaCompletada = true;
                    else                    
                        Left -= DESPLAZAMIENTO * Factor;
                    break;
                case EFECTO_ENTRADA.SCROLL_SUPERIOR:
                    if (Top >= posDestinoY)
                        etapaCompletada = true;
                    else                    
                        Top += DESPLAZAMIENTO * Factor;
                    break;
                case EFECTO_ENTRADA.SCROLL_INFERIOR:
                    if (Top <= posDestinoY)
                        etapaCompletada = true;
                    else                    
                        Top -= DESPLAZAMIENTO * Factor;
                    break;                    
                case EFECTO_ENTRADA.PERSIANA:
                    int tamanioFranja = Height / 8;
                    // Each frame is painted on a fresh clone that is fully redrawn, so frames do
                    // not build on each other.
                    Bitmap bmp = BackgroundImage.Clone() as Bitmap;
                    using (Graphics g = Graphics.FromImage(bmp))
                    {   
                        // Uses the previous scene's last frame as the backdrop, or plain display
                        // colour when there is none.
                        if (bmpEscenaAnt != null)
                            g.DrawImage(bmpEscenaAnt, new Point(0, 0));
                        else
                            g.Clear(Publicidad.ColorDisplayAzul);

                        // In every 8-pixel band, shows the top tamanioPersiana rows of the new
                        // frame. Calls 1 to 7 show 1 to 7 rows; call 8 swaps in the full frame and
                        // ends the effect.
                        for (int i = 0; i < Height; i += 8)
                            g.DrawImage(
                                bmpOriginal,
                                new Rectangle(0, i, Width, tamanioPersiana),
                                new Rectangle(0, i, Width, tamanioPersiana),
                                GraphicsUnit.Pixel);
                    }
                    if (tamanioPersiana == 8)
                    {
                        // Clearing the shared bitmap keeps a later scene from reusing this
                        // backdrop until Play stores a new one.
                        bmpEscenaAnt = null;
                        etapaCompletada = true;
                        CambiarFondo(bmpOriginal);
                        bmp.Dispose();
                    }
                    else
                    {
                        CambiarFondo(bmp);
                        tamanioPersiana++;
                    }
                    break;
                case EFECTO_ENTRADA.MARCO_ZOOM:
                    // Paints display colour everywhere except recZoom, where the original frame
                    // shows through.
                    Bitmap bmp2 = BackgroundImage.Clone() as Bitmap;
                    using (Graphics g = Graphics.FromImage(bmp2))
                    {
                        g.Clear(Publicidad.ColorDisplayAzul);
                        g.DrawImage(
                            bmpOriginal,
                            recZoom,
                            recZoom,
                            GraphicsUnit.Pixel);
                    }
                    // Bounds is in parent coordinates, so this test matches the client area while
                    // the panel sits at (0,0). For 320×128 the frame grows by (-10, -8, +20, +16)
                    // per step. The height covers the panel after 7 steps, but the test passes
                    // only after 15, when x reaches 0 and the right edge reaches 320.
                    if (recZoom.Contains(Bounds))
                    {
                        etapaCompletada = true;
                        CambiarFondo(bmpOriginal);
                        bmp2.Dispose();
                    }
                    else
                    {
                        CambiarFondo(bmp2);
                        recZoom.X -= anchoMarcoZoom / 2;
                        recZoom.Width += anchoMarcoZoom;
                        recZoom.Y -= altoMarcoZoom / 2;
                        recZoom.Height += altoMarcoZoom;
                    }
                    break;
                case EFECTO_ENTRADA.DISOLUCION:
                    // Four 1-pixel grids together cover every pixel: even row/even column,
                    // odd/odd, even/odd and odd/even. Stage s masks every grid numbered s or
                    // higher. Stages 0 to 4 therefore show 0, 25, 50, 75 and 100 percent of the
                    // frame, and stage 5 ends the effect.
                    Bitmap bmp3 = BackgroundImage.Clone() as Bitmap;
                    using (Graphics g = Graphics.FromImage(bmp3))
                    {
                        g.Clear(Publicidad.ColorDisplayAzul);
                        GraphicsPath grpPath = new GraphicsPath();
                        Rectangle rec;                        
                        if (etapaDisolucion <= 0)
                        {
                            for (int i = 0; i < Height; i += 2)
                                for(int j=0;j<Width;j+=2)
                                {
                                    rec = new Rectangle(j, i, 1, 1);
                                    grpPath.AddRectangle(rec);
                                }
                        }
                        if (etapaDisolucion <= 1)
                        {
                            for (int i = 1; i < Height; i += 2)
                                for (int j = 1; j < Width; j += 2)
                                {
                                    rec = new Rectangle(j, i, 1, 1);
                                    grpPath.AddRectangle(rec);
                                }
                        }
                        if (etapaDisolucion <= 2)
                        {
                            for (int i = 0; i < Height; i += 2)
                                for (int j = 1; j < Width; j += 2)
                                {
                                    rec = new Rectangle(j, i, 1, 1);
                                    grpPath.AddRectangle(rec);
                                }
                        }
                        if (etapaDisolucion <= 3)
                        {
                            for (int i = 1; i < Height; i += 2)
                                for (int j = 0; j < Width; j += 2)
                                {
                                    rec = new Rectangle(j, i, 1, 1);
                                    grpPath.AddRectangle(rec);
                                }
                        }
                        Region rg = new Region(grpPath);
                        // Excluding the path from the clip limits DrawImage to the grids below the
                        // current stage.
                        g.ExcludeClip(rg);
                        rg.Dispose();
                        grpPath.Dispose();
                        g.DrawImage(bmpOriginal, 0, 0, Width, Height);
                        CambiarFondo(bmp3);
                        etapaDisolucion++;
                        if (etapaDisolucion == 5)
                            etapaCompletada = true;
                    }
                    break;
                default:
                    break;
            }

            return etapaCompletada;
        }

        /// <summary>
        /// Advances the exit effect by one frame and returns true when it is done. Most effects
        /// build on a clone of the current background, so covered areas add up from frame to frame.
        /// </summary>
        private bool AplicarEfectoSalida()
        {
            bool etapaCompletada = false;
            switch (efectoSalida)
            {
                case EFECTO_SALIDA.SCROLL_IZQUIERDO:
                    if (Left <= posDestinoX)
                        etapaCompletada = true;
                    else                   
                        Left -= DESPLAZAMIENTO * Factor;
                    break;
                case EFECTO_SALIDA.SCROLL_DERECHO:
                    if (Left >= posDestinoX)
                        etapaCompletada = true;
                    else                    
                        Left += DESPLAZAMIENTO * Factor;
                    break;
                case EFECTO_SALIDA.SCROLL_SUPERIOR:
                    if (Top <= posDestinoY)
                        etapaCompletada = true;
                    else                   
                        Top -= DESPLAZAMIENTO * Factor;
                    break;
                case EFECTO_SALIDA.SCROLL_INFERIOR:
                    if (Top >= posDestinoY)
                        etapaCompletada = true;
                    else                    
                        Top += DESPLAZAMIENTO * Factor;
                    break;                    
                case EFECTO_SALIDA.PERSIANA:
                    int tamanioFranja = Height / 8;
                    Bitmap bmp = BackgroundImage.Clone() as Bitmap;

                    // Fills the top tamanioPersiana rows of every 8-pixel band with display
                    // colour. Calls 1 to 8 show bands of 1 to 8 rows, the last one all blue, and
                    // call 9 finishes because of the > 8 test.
                    using (Graphics g = Graphics.FromImage(bmp))
                    using (SolidBrush brocha = new SolidBrush(Publicidad.ColorDisplayAzul))
                        for (int i = 0; i < Height; i += 8)
                            g.FillRectangle(brocha,
                                new Rectangle(0, i, Width, tamanioPersiana));                                                            
                    if (tamanioPersiana > 8)
                    {
                        etapaCompletada = true;
                        bmp.Dispose();
                    }
                    else
                    {
                        CambiarFondo(bmp);
                        tamanioPersiana++;
                    }
                    break;
                // Keeps only recZoom and clears the rest, then shrinks it by one step on each
                // side; the first frame shows the whole image.
                case EFECTO_SALIDA.MARCO_ZOOM:
                    Bitmap bmp2 = BackgroundImage.Clone() as Bitmap;
                    using (Graphics g = Graphics.FromImage(bmp2))
                    {
                           g.ExcludeClip(recZoom);
                           g.Clear(Publicidad.ColorDisplayAzul);
                    }
                    // Both sizes must be down to one step. For 320×128 the height gets there after
                    // 7 shrinks, but the width of 320 needs 15 steps of 20.
                    if (recZoom.Width <= anchoMarcoZoom && recZoom.Height <= altoMarcoZoom)
                    {
                        etapaCompletada = true;
                        bmp2.Dispose();
                    }
                    else
                    {
                        CambiarFondo(bmp2);
                        recZoom.X += anchoMarcoZoom / 2;
                        recZoom.Width -= anchoMarcoZoom;
                        recZoom.Y += altoMarcoZoom / 2;
                        recZoom.Height -= altoMarcoZoom;
                    }
                    break;
                case EFECTO_SALIDA.DISOLUCION:
                    // Same grids as the entry dissolve, reversed: the full frame is redrawn, and
                    // the grids below the current stage are cleared. Stages 0 to 4 show 100, 75,
                    // 50, 25 and 0 percent.
                    Bitmap bmp3 = BackgroundImage.Clone() as Bitmap;
                    using (Graphics g = Graphics.FromImage(bmp3))
                    {
                        g.DrawImage(bmpOriginal, 0, 0, Width, Height);
                        GraphicsPath grpPath = new GraphicsPath();
                        Rectangle rec;
                        if (etapaDisolucion <= 0)
                        {
                            for (int i = 0; i < Height; i += 2)
                                for (int j = 0; j < Width; j += 2)
                                {
                                    rec = new Rectangle(j, i, 1, 1);
                                    grpPath.AddRectangle(rec);
                                }
                        }
                        if (etapaDisolucion <= 1)
                        {
                            for (int i = 1; i < Height; i += 2)
                                for (int j = 1; j < Width; j += 2)
                                {
                                    rec = new Rectangle(j, i, 1, 1);
                                    grpPath.AddRectangle(rec);
                                }
                        }
                        if (etapaDisolucion <= 2)
                        {
                            for (int i = 0; i < Height; i += 2)
                                for (int j = 1; j < Width; j += 2)
                                {
                                    rec = new Rectangle(j, i, 1, 1);
                                    grpPath.AddRectangle(rec);
                                }
                        }
                        if (etapaDisolucion <= 3)
                        {
                            for (int i = 1; i < Height; i += 2)
                                for (int j = 0; j < Width; j += 2)
                                {
                                    rec = new Rectangle(j, i, 1, 1);
                                    grpPath.AddRectangle(rec);
                                }
                        }
                        Region rg = new Region(grpPath);
                        g.ExcludeClip(rg);
                        rg.Dispose();
                        grpPath.Dispose();
                        g.Clear(Publicidad.ColorDisplayAzul);
                        CambiarFondo(bmp3);
                        etapaDisolucion++;
                        if (etapaDisolucion == 5)
                            etapaCompletada = true;
                    }
                    break;
                default:
                    break;
            }

            // Once the exit effect is done, the panel shows only its BackColor. Play never calls
            // this method for SIN_TRANSICION.
            if (etapaCompletada)
                BackgroundImage = null;

            return etapaCompletada;
        }

        /// <summary>
        /// Returns true when the scene is detached or the Publicidad parent's Stop is set; a
        /// non-null parent is expected to be a Publicidad. On stop it sets every object to INACTIVO
        /// and drops the background, so the caller can simply return.
        /// </summary>
        public bool ComprobarStop()
        {                                
            if (Parent == null || ((Publicidad)Parent).Stop)
            {
                foreach (Objeto objeto in lstObjetos)
                {                    
                    objeto.Estado = Objeto.ESTADO.INACTIVO;
                }
                BackgroundImage = null;                
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Runs the whole scene synchronously on the UI thread and returns when the scene ends.
        /// Sleep and DoEvents keep the window responding, and a stop check comes before each step.
        /// Any exception ends playback without a message.
        /// </summary>
        public void Play()
        {
            try
            {
                // Puts this scene above the sibling scene panels in the same parent.
                BringToFront();
                Refresh();

                // The frame holds only the objects whose Efecto is SIN_SECUENCIA; every object is
                // started later through Play.
                Bitmap bmpEscena = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(bmpEscena);
                g.Clear(Publicidad.ColorDisplayAzul);
                g.Dispose();

                foreach (Objeto objeto in lstObjetos)
                    if (objeto.Efecto == Objeto.EFECTO.SIN_SECUENCIA)
                        objeto.DibujarObjeto(bmpEscena);

                if (ComprobarStop()) return; // la ejecución ha sido detenida

                // The entry effect animates the frame bitmap. Without one, the frame is shown at
                // once.
                if (efectoEntrada != EFECTO_ENTRADA.SIN_TRANSICION)
                {                    
                    BackgroundImage = bmpEscena;
                    AplicarConfiguracionInicialEfectoEntrada();
                    bool etapaFinalizada = false;
                    while (!etapaFinalizada)
                    {
                        // comprobar si la ejecución ha sido detenida
                        if (ComprobarStop()) return;
                        // aplicar efecto
                        etapaFinalizada = AplicarEfectoEntrada();
                        // forzar el repintado
                        Invalidate();
                        // establecer la velocidad del efecto
                        System.Threading.Thread.Sleep(velocidadEfecto);
                        // procesar los mensajes de los controles    
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                else
                {
                    BackgroundImage = bmpEscena;
                    Invalidate();
                }

                // arrancar cada objeto
                foreach (Objeto objeto in lstObjetos)                                
                    objeto.Play();
                

                // esperar el tiempo indicado por el usuario
                if (ComprobarStop()) return; // la ejecución ha sido detenida
                // Waits in 50 ms slices so that Stop is checked often; 3 s takes 60 slices.
                // DoEvents time is added on top, so the real wait is at least tiempo.
                int acumulador = 0;
                while (acumulador < tiempo)
                {
                    // comprobar si la ejecución ha sido detenida
                    if (ComprobarStop()) return;
                    acumulador += 50;
                    System.Threading.Thread.Sleep(50);
                    // procesar los mensajes de los controles    
                    System.Windows.Forms.Application.DoEvents();
                }

                // dibujar cada objeto y cambiar estado a INACTIVO
                bmpEscenaAnt = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
                // bmpEscenaAnt gets every object drawn in list order as this scene's last frame,
                // ready for a following PERSIANA entry.
                Graphics g2 = Graphics.FromImage(bmpEscenaAnt);
                g2.Clear(Publicidad.ColorDisplayAzul);
                // Clears the shown frame as well, so the exit effect starts only from the objects
                // redrawn below.
                g = Graphics.FromImage(bmpEscena);
                g.Clear(Publicidad.ColorDisplayAzul);
                g.Dispose();
                foreach (Objeto objeto in lstObjetos)
                {
                    objeto.DibujarObjeto(bmpEscenaAnt);
                    // Each object is drawn before it is set INACTIVO, so the saved frame shows its
                    // final state.
                    objeto.Estado = Objeto.ESTADO.INACTIVO;
                    if (efectoSalida != EFECTO_SALIDA.SIN_TRANSICION)
                        objeto.DibujarObjeto(bmpEscena);
                }
                g2.Dispose();

                if (ComprobarStop()) return; // la ejecución ha sido detenida

                // The exit loop mirrors the entry loop, with AplicarEfectoSalida clearing the
                // background at the end.
                if (efectoSalida != EFECTO_SALIDA.SIN_TRANSICION)
                {                    
                    BackgroundImage = bmpEscena;
                    AplicarConfiguracionInicialEfectoSalida();
                    bool etapaFinalizada = false;
                    while (!etapaFinalizada)
                    {
                        // comprobar si la ejecución ha sido detenida
                        if (ComprobarStop()) return;
                        // aplicar efecto
                        etapaFinalizada = AplicarEfectoSalida();
                        // forzar el repintado
                        Invalidate();
                        // establecer la velocidad del efecto
                        System.Threading.Thread.Sleep(velocidadEfecto);
                        // procesar los mensajes de los controles    
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
                else
                {
                    // With no exit effect, the panel is moved just past the parent's right edge;
                    // the earlier stop check ensures there is a parent.
                    Left = Parent.Width;
                }
                g.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Returns the selected objects in list order, or an empty array when none are selected.
        /// </summary>
        public Objeto[] GetObjetosSeleccionados()
        {
            List<Objeto> lstSeleccionados = new List<Objeto>();
            foreach (Objeto objeto in lstObjetos)
                if (objeto.Seleccionado)
                    lstSeleccionados.Add(objeto);
            Objeto[] arrSeleccionados = new Objeto[lstSeleccionados.Count];
            lstSeleccionados.CopyTo(arrSeleccionados);
            return arrSeleccionados;
        }

        public void SeleccionarObjetos()
        {
            foreach (Objeto objeto in lstObjetos)
                objeto.Seleccionado = true;
        }

        public void DeseleccionarObjetos()
        {
            foreach (Objeto objeto in lstObjetos)
                objeto.Seleccionado = false;
        }

        /// <summary>
        /// The excluded control keeps its selection state, and every other object is deselected.
        /// </summary>
        public void DeseleccionarObjetos(Control controlExcluido)
        {
            foreach (Objeto objeto in lstObjetos)
                if(!objeto.Equals(controlExcluido))
                    objeto.Seleccionado = false;
        }

        /// <summary>
        /// Captures the panel, then redraws each object at its Bounds with the index marks and the
        /// hover state switched off. Afterwards each object's CursorDentro is restored, and
        /// PintarIndice is set to true whatever it was before.
        /// </summary>
        public Bitmap GetBitmap()
        {
            Bitmap bmp = new Bitmap(Width, Height, PixelFormat.Format32bppArgb);
            DrawToBitmap(bmp, new Rectangle(0, 0, Width, Height));

            Objeto.PintarIndice = false;
            foreach (Objeto objeto in lstObjetos)
            {
                bool enConsola = objeto.CursorDentro;
                objeto.CursorDentro = false;
                objeto.DrawToBitmap(bmp, objeto.Bounds);
                objeto.CursorDentro = enConsola;
            }
            Objeto.PintarIndice = true;

            Bitmap bmp2 = Properties.Resources.interior_display.Clone() as Bitmap;
            Graphics g = Graphics.FromImage(bmp2);
            // Scales the capture into a fixed rectangle of the interior_display picture, whatever
            // the panel's size.
            g.DrawImage(bmp, new Rectangle(52, 11, 448, 129));
            g.Dispose();
            bmp.Dispose();
            return bmp2;
        }

        /// <summary>
        /// After a removal, i-- makes the loop check the item that moved into the same index. With
        /// [A selected, B], A is removed, i goes from -1 back to 0, and B is checked.
        /// </summary>
        public void BorrarSeleccionados()
        {            
            for (int i = 0; i < lstObjetos.Count; i++)
            {
                Objeto objeto = lstObjetos[i];
                if (objeto.Seleccionado)
                {
                    lstObjetos.Remove(objeto);
                    Controls.Remove(objeto);
                    i--;
                }
            }
        }

        /// <summary>
        /// Changes only the number and does not move the scene in the parent's list, unlike the
        /// Numero setter; the caller must keep the two in step.
        /// </summary>
        public void SetNumeroEscena(int numero_)
        {
            numero = numero_;
        }

        /// <summary>
        /// Only mouse-up events on the panel's own surface arrive here, not those on child objects,
        /// so clicking empty space in design mode clears every selection.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (ModoDisenio)
            {
                foreach (Objeto objeto in lstObjetos)
                    objeto.Seleccionado = false;
                Invalidate();
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Matching the parent's size here, with Location (0,0) and all four anchors, keeps the
            // scene covering the parent when it is resized.
            if (Parent != null)
                Size = Parent.Size;
        }        
    }
}
