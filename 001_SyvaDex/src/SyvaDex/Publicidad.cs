/*
 * Holds a display design as a panel of scene controls and reads and writes it in the device's
 * line-based GL text format. The selected-scene index decides which scene is in front and raises
 * the scene-change event. Play steps through the scenes in order, then restores design mode and
 * raises the run-finished event. Open clears the panel, copies the file's logos into the main
 * form's shared logo table with an order offset, then builds scenes from D0, D1 and T lines. Save
 * renumbers logos, then writes a header, each scene's descriptor and text lines, and a final logo
 * block. The factor multiplies object positions on load and is divided back out on save.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;

namespace SyvaDex
{
    /// <summary>
    /// Scenes live both in lstEscenas, whose order is the play and save order, and in Controls,
    /// where z-order decides which scene is visible; every method here that adds or removes scenes
    /// updates both.
    /// </summary>
    class Publicidad : System.Windows.Forms.Panel
    {
        #region Enumeradores
        /// <summary>
        /// Only M_D900 selects the larger panel size in the Modelo setter; the other two models
        /// share the smaller one.
        /// </summary>
        public enum MODELO
        {
            M_L,//240x64
            M_500,//240x64
            M_D900//800x480
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Delegado que representa el método que se encargará de controlar el evento RunFinish
        /// </summary>
        /// <param name="sender">Sender del evento</param>
        /// <param name="e">EventArgs del evento</param>
        public delegate void RunFinishChangedEventHandler(Object sender, EventArgs e);

        /// <summary>
        /// Evento lanzado cuando el proceso de ejecución del diseño finaliza
        /// </summary>
        public event RunFinishChangedEventHandler RunFinish;

        /// <summary>
        /// Delegado que representa el método que se encargará de controlar el evento SceneChanged
        /// </summary>
        /// <param name="sender">Sender del evento</param>
        /// <param name="e">EventArgs del evento</param>
        public delegate void SceneChangedEventHandler(Object sender, EventArgs e);

        /// <summary>
        /// Evento lanzado cuando la escena seleccionada cambia
        /// </summary>
        public event SceneChangedEventHandler EscenaActualChange;
        #endregion
        
        /// <summary>
        /// Only AddEscena checks this limit; Open adds the scenes it reads without checking it.
        /// </summary>
        internal static readonly int MAX_ESCENAS =32;
		/// <summary>
		/// On save, a design holding more distinct logo numbers than this gets an information
		/// message in EscribirLogos.
		/// </summary>
		internal static readonly int MAX_LOGOS =100;
        
        #region Color del display
        /// <summary>
        /// Background colour that both constructors give the panel.
        /// </summary>
        public static Color ColorDisplayAzul = Color.FromArgb(1,100,240);
        public static Color ColorPixelDisplayAzul = Color.FromArgb(251,255,255);
        public static Color ColorSombra = Color.FromArgb(240,Color.DarkRed);
        #endregion

        #region Variables privadas
        /// <summary>
        /// Starts at M_L, the first enum value; the Modelo setter only acts when the value changes.
        /// </summary>
        private Publicidad.MODELO modelo;

        /// <summary>
        /// Atributo que contiene la escena seleccionada
        /// </summary>
        private int escenaSeleccionada;

        /// <summary>
        /// Factor de agrandamiento de la publicidad
        /// </summary>
        private int factor = 1;

        /// <summary>
        /// Atributo que guarda la lista de escenas que contiene la publicidad
        /// </summary>
        private List<Escena> lstEscenas = new List<Escena>();

        /// <summary>
        /// Atributo que guarda el modo de trabajo si diseño o play
        /// </summary>
        private Boolean modoDisenio = true;

        /// <summary>
        /// Índice textos
        /// </summary>
        private int indiceTextos = 1;

        /// <summary>
        /// Ruta donde se guarda la publicidad
        /// </summary>
        private string path = String.Empty;

        /// <summary>
        /// Variable para detener la reproducción del diseño
        /// </summary>
        private Boolean stop = false;

        /// <summary>
        /// Buffer de escritura de la publicidad
        /// </summary>
        private BufferedGraphicsContext context = null;

        /// <summary>
        /// Objeto grafico que representa el panel actual a partir del buffer
        /// </summary>
        private BufferedGraphics grafxPnl = null;
        #endregion
        #region Propiedades publicas
        /// <summary>
        /// Indica si esta en modo de trabajo diseño o reproducción
        /// </summary>
        public Boolean ModoDisenio
        {
            get { return modoDisenio; }
            set { modoDisenio = value; }
        }
        /// <summary>
        /// Obtiene o establece el modelo de la publicidad
        /// </summary>
        public MODELO Modelo
        {
            get
            {
                return modelo;
            }
            set
            {
                // Assigning the current model again does nothing, so the size is set only on a
                // real change.
                if (value != modelo)
                {
                    modelo = value;
                    if (modelo == MODELO.M_D900)
                        this.Size = new System.Drawing.Size(800, 480);
                    else
                        this.Size = new System.Drawing.Size(240, 64);
                }
            }
        }
        /// <summary>
        /// Obtiene o establece el indice de la escena seleccionada
        /// </summary>
        private int EscenaSeleccionada
        {
            get { return escenaSeleccionada; }
            set
            {
                // Every assignment raises EscenaActualChange, even when the index is unchanged, so
                // Play raises it once per scene.
                escenaSeleccionada = value;
                if (EscenaActualChange != null)
                    EscenaActualChange(this, new EventArgs());
            }
        }

        /// <summary>
        /// Obtiene o establece la escena seleccionada
        /// </summary>
        public Escena EscenaActual
        {
            get
            {
                // Returns null when there are no scenes and when the index is -1, as after
                // RemoveEscena deletes the only scene.
                if (lstEscenas.Count > EscenaSeleccionada && EscenaSeleccionada >= 0)
                    return lstEscenas[EscenaSeleccionada];
                else
                    return null;
            }
            set
            {
                if (value != null)
                {
                    // IndexOf gives -1 for a scene that is not in the list; EscenaActual then
                    // reads back null, although the scene is still brought to front.
                    EscenaSeleccionada = lstEscenas.IndexOf(value);
                    value.BringToFront();
                }
            }
        }

        /// <summary>
        /// Obtiene el número de escenas de la publicidad
        /// </summary>
        public int NumeroEscenas
        {
            get
            {
                return lstEscenas.Count;
            }
        }

        /// <summary>
        /// Obtiene la lista de escenas de la publicidad
        /// </summary>
        public List<Escena> LstEscenas
        {
            get
            {
                return this.lstEscenas;
            }
        }

        /// <summary>
        /// Obtiene o establece la ruta donde se guardará la publicidad
        /// </summary>
        public string Path
        {
            get
            {
                return path;
            }
            set
            {
                path = value;
            }
        }

        /// <summary>
        /// Obtiene o establece el factor de agrandamiento del diseño
        /// </summary>
        public int Factor
        {
            get
            {
                return factor;
            }
            set
            {
                factor = value;
                // Pushes the new factor to every object already in the design; objects that
                // LeerObjetos creates later get Factor through their constructor.
                foreach (Escena e in lstEscenas)
                {
                    foreach (Objetos.Objeto obj in e.LstObjetos)
                    {
                        obj.Factor = factor;
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene o establece si debe pararse la reproducción del diseño
        /// </summary>
        public Boolean Stop
        {
            get { return stop; }
            // Play reads this only between scenes, so setting it takes effect once the current
            // scene's Play returns.
            set { stop = value; }
        }
        #endregion



        #region Constructor
        /// <summary>
        /// Constructor por defecto de la publicidad
        /// </summary>
        public Publicidad()
        {
            this.BackColor = ColorDisplayAzul;
            // M_D900 differs from the starting M_L, so the setter sizes the panel to 800x480.
            this.Modelo = MODELO.M_D900;
        }

        /// <summary>
        /// Constructor de la publicidad cuando se define el modelo
        /// </summary>
        /// <param name="modelo_">Modelo de la publicidad</param>
        public Publicidad(MODELO modelo_)
        {
            this.BackColor = ColorDisplayAzul;
            // Goes through the Modelo setter, which sizes the panel only when modelo_ differs from
            // the starting M_L.
            this.Modelo = modelo_;
        }
        #endregion

        #region Metodos públicos
        /// <summary>
        /// Metodo que reproduce la publicidad
        /// </summary>
        public void Play()
        {
            // Clears a stop request left over from an earlier run before starting.
            stop = false;
            // Design mode stays off for the whole run and is restored only after the loop, even
            // when the run stops early.
            ModoDisenio = false;
            foreach (Escena e in lstEscenas)
            {
                // Selecting the scene raises EscenaActualChange before it plays, so listeners can
                // follow the running scene.
                EscenaSeleccionada = lstEscenas.IndexOf(e);
                // The loop moves to the next scene only when this call returns.
                e.Play();
                Thread.Sleep(1);//Necesario para refrescar la picture box seleccionada X
                // Stop is checked after each scene, so a stop request still lets the current scene
                // finish.
                if (stop)
                    break;
            }
            // Puts every scene back at the panel's top-left corner, wherever playback left it.
            foreach(Escena e in lstEscenas)
                e.Location = new Point(0,0);
            ModoDisenio = true;

            // The panel is repainted before RunFinish listeners are called.
            this.Refresh();
            if(RunFinish!=null)
                RunFinish(this, new EventArgs ());
        }

        /// <summary>
        /// Metodo que obtiene los bitmaps de las escenas que componen el diseño
        /// </summary>
        /// <returns>Array de escenas en formato bitmap</returns>
        public Bitmap[] GetEscenas()
        {
            // One bitmap per scene, in list order; an empty design gives an empty array.
            Bitmap[] arrayBMP = new Bitmap[lstEscenas.Count];
            for (int i = 0; i < lstEscenas.Count; i++)
            {
                arrayBMP[i] = lstEscenas[i].GetBitmap();
            }
            return arrayBMP;
        }

        /// <summary>
        /// Metodo que agrega la escena
        /// </summary>
        public void AddEscena()
        {
           // Does nothing when the design already holds MAX_ESCENAS scenes.
           if(lstEscenas.Count < MAX_ESCENAS)
           {
                // Numbered Count + 1; example: with two scenes, the new one gets number 3 and
                // becomes selected index 2.
                Escena escena = new Escena(lstEscenas.Count + 1);
                // Defaults for a new scene: Tiempo 3, with a dissolve effect for both entry and
                // exit.
                escena.Tiempo = 3;
                escena.EfectoEntrada = Escena.EFECTO_ENTRADA.DISOLUCION;
                escena.EfectoSalida = Escena.EFECTO_SALIDA.DISOLUCION;
                lstEscenas.Add(escena);
                this.Controls.Add(escena);
                // Selecting the new scene raises EscenaActualChange; BringToFront then makes it
                // the visible one.
                EscenaSeleccionada = lstEscenas.Count -1;
                escena.BringToFront();
            }
        }

        /// <summary>
        /// Metodo que eliminar la escena
        /// </summary>
        /// <param name="escena">Escena a eliminar</param>
        public void RemoveEscena(Escena escena)
        {
            // When the last scene is the selected one, the index steps back by one so it stays in
            // range after removal. Otherwise the index stays put and, if the selected scene was
            // removed, now points to the scene that followed it.
            if(EscenaSeleccionada == lstEscenas.Count -1)
                EscenaSeleccionada--;
            lstEscenas.Remove(escena);
            this.Controls.Remove(escena);
            // The index is -1 after the only scene is removed, so no scene is brought to front.
            if(EscenaSeleccionada >= 0)
                lstEscenas[EscenaSeleccionada].BringToFront();
            // Raised again here because the index may be unchanged while the scene at that index
            // is different.
            if (EscenaActualChange != null)
                EscenaActualChange(this, new EventArgs());
        }

        public void AddObjeto(Objetos.Objeto objeto)
        {
            // With no scenes the object is dropped; otherwise it goes to the selected scene.
            if (lstEscenas.Count > 0)
            {
                Escena escena = lstEscenas[EscenaSeleccionada];
                if (escena != null)
                {
                    escena.AddObjeto(objeto);
                }
            }
        }
        #endregion

        #region Métodos privados relacionados con la apertura y el guardado
        /// <summary>
        /// Metodo que dejar la publicidad vacía
        /// </summary>
        public void New()
        {
            // Clears the path and both scene collections without touching the selected index or
            // raising events, so EscenaActual returns null until a scene is added.
            path = String.Empty;
            this.Controls.Clear();
            lstEscenas.Clear();
        }

        /// <summary>
        /// Metodo que abrie el fiche gl
        /// </summary>
        /// <param name="path_"></param>
        public void Open(string path_)
        {
            // Any exception is shown in a message box and keeps whatever scenes were built before
            // it; path changes only after a complete read.
            try
            {
                //Elimina las escenas y logos si ya había otro reproducción cargada
                this.Controls.Clear();
                // Both collections are emptied first, so scenes from an earlier design never mix
                // with the new ones.
                lstEscenas.Clear();
                //Cargar logos
                List<Logo> lstLogos = Logo.CargarLogos(path_);
                
                //Metodo obtiene el desplazamiento de los logos dentro de la imagen cuando se trata de archivos nuevos
                object valorMaxLogosEscenas = FrmPubliGrafica.DtLogos.Compute("MAX(Orden500)",String.Empty);
                int desplazamientoOrdenLogos = 0;
                int valorMaxAux = 101;
                // The offset makes the file's logos sort after those already in the shared table.
                // Example: a highest Orden500 of 130 gives an offset of 30, so file logo 101
                // becomes 131. An empty table yields DBNull, which converts to an empty string,
                // fails to parse and leaves the offset at 0.
                if(Int32.TryParse(System.Convert.ToString(valorMaxLogosEscenas),out valorMaxAux))
                {
                    desplazamientoOrdenLogos = valorMaxAux - 100;
                }

                foreach (Logo l in lstLogos)
                {                    
                    // Each file logo becomes a row holding its offset order number and its image
                    // bytes saved as BMP.
                    System.Data.DataRow dr = FrmPubliGrafica.DtLogos.NewRow();
                    dr["Orden500"] = l.NumeroLogo + desplazamientoOrdenLogos;

                    MemoryStream pngMemStream = new MemoryStream();
                    l.ObtenerBitmap().Save(pngMemStream, System.Drawing.Imaging.ImageFormat.Bmp);

                    dr["Bmp500"] = pngMemStream.ToArray();
                    FrmPubliGrafica.DtLogos.Rows.Add(dr);
                }

                // Carries the current scene across lines: a D0 line creates it, the following D1
                // line adds it to the design, and the T lines after that fill in its texts.
                Escena escena = null;
                
                //Abrir el ficheros
                StreamReader sr = new StreamReader(path_, System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    // Only lines with PG at characters 2-3 are parsed; all other lines are skipped
                    // here.
                    if (line.Substring(2, 2).Equals("PG"))
                    {
                        string descriptor = line.Substring(6, 2);
                        if (descriptor.Equals("D0"))//Descriptor de escena, tiempo, efectos y de 5 objetos
                        {
                            // Layout written by EscribirDescriptor: scene number at 8-9, time at
                            // 10-11, entry effect at 12, exit effect at 13, and object slots from
                            // 14 on.
                            string numeroEscena = line.Substring(8, 2);
                            string tiempo = line.Substring(10, 2);
                            string efctEntrada = line.Substring(12, 1);
                            string efctSalida = line.Substring(13, 1);
                            escena = new Escena(Int32.Parse(numeroEscena));
                            escena.Tiempo = Int32.Parse(tiempo);
                            escena.EfectoEntrada = (Escena.EFECTO_ENTRADA)Int32.Parse(efctEntrada);
                            escena.EfectoSalida = (Escena.EFECTO_SALIDA)Int32.Parse(efctSalida);
                            // The D0 line carries the scene's first five object slots.
                            LeerObjetos(line, 5, escena, desplazamientoOrdenLogos);
                        }
                        else if (descriptor.Equals("D1"))//Descriptor de 3 objetos más de la escena
                        {
                            // Three object slots are read from the D1 line; the scene joins the
                            // design only when this line arrives.
                            LeerObjetos(line, 3, escena, desplazamientoOrdenLogos);
                            lstEscenas.Add(escena);
                            this.Controls.Add(escena);
                            // Each new scene goes behind the earlier ones, so the first scene in
                            // the file stays in front.
                            escena.SendToBack();
                        }
                        else if (descriptor.StartsWith("T"))//Descriptor del bloque de textos
                        {
                            // Fills the text placeholders of the scene read most recently.
                            LeerTextos(line,escena);
                        }
                    }
                }
                sr.Close();
                // Set only after the whole file has been read, so a failed open keeps the previous
                // path.
                path = path_;
                // Selects the first scene and raises EscenaActualChange; the Controls order
                // already has that scene in front.
                EscenaSeleccionada = 0;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Metodo que lee los textos del fiche gl
        /// </summary>
        /// <param name="linea">Linea que contiene los textos</param>
        /// <param name="escena">Escena a la que hay que agregar los textos</param>
        private void LeerTextos(string linea, Escena escena)
        {
            try
            {
                // T line layout from EscribirTextos: 00PG50T, the scene number at 7-8, then two
                // slots at 9 and 65, each a two-digit id followed by 54 padded characters, then
                // nine zeros; 130 characters in all, the same as the header.
                string idTexto = linea.Substring(9, 2);
                string idTexto2 = linea.Substring(65, 2);

                string texto = string.Empty;
                string texto2 = string.Empty;

                // An id of 00 skips that slot.
                if (!idTexto.Equals("00"))
                {
                    // Trailing spaces are removed, so the padding disappears, along with any
                    // spaces the text really ended with.
                    texto = linea.Substring(11, 54).TrimEnd(new char[] { ' ' });
                    CargarTextos(idTexto, texto, escena);
                }
                if (!idTexto2.Equals("00"))
                {
                    texto2 = linea.Substring(67, 54).TrimEnd(new char[] { ' ' });
                    CargarTextos(idTexto2, texto2, escena);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Metodo que carga los textos dentro de las escenas
        /// </summary>
        /// <param name="idTexto">Número identificador del texto</param>
        /// <param name="texto">Texto</param>
        /// <param name="escena"></param>
        private void CargarTextos(string idTexto, string texto, Escena escena)
        {
            // During loading, each text object holds its numeric id in Letras, set in LeerObjetos.
            // The first text object whose Letras parses to the T-line id receives the real text.
            // Example: descriptor field 003 parses to 3 and matches T-line id 03.
            foreach (Objetos.Objeto o in escena.LstObjetos)
            {
                if (o is Objetos.Texto)
                {
                    int indice = 0;
                    if (Int32.TryParse(((Objetos.Texto)o).Letras, out indice))
                    {
                        if (indice.Equals(Int32.Parse(idTexto)))
                        {
                            ((Objetos.Texto)o).Letras = texto;
                            // Stops at the first match; any later text object with the same id
                            // keeps its placeholder.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Metodo que carga los logos dentro de las escenas
        /// </summary>
        /// <param name="lstLogos">Listado de logos</param>
        private void CargarLogos(List<Logo> lstLogos)
        {
            foreach (Escena e in lstEscenas)
            {
                foreach (Objetos.Objeto o in e.LstObjetos)
                {
                    if (o is Objetos.Imagen)
                    {
                        foreach (Logo l in lstLogos)
                        {
                            if (((Objetos.Imagen)o).NumeroLogo == l.NumeroLogo)
                            {
                                ((Objetos.Imagen)o).Bmp = l.ObtenerBitmap();
                                break;
                            }
                        }
                    }
                    else if (o is Objetos.Clip)
                    {
                        foreach (Logo l in lstLogos)
                        {
                            if (l.NumeroLogo >= ((Objetos.Clip)o).NumeroLogoInicial &&
                            l.NumeroLogo < ((Objetos.Clip)o).NumeroLogoInicial + ((Objetos.Clip)o).CantidadLogos)
                            {
                                ((Objetos.Clip)o).LstImagenes.Add(l.ObtenerBitmap());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Metodo que leer los obejtos
        /// </summary>
        /// <param name="linea"></param>
        /// <param name="numeroObjetos"></param>
        /// <param name="escena"></param>
        /// <param name="desplazamientoOrdenLogos"></param>
        private void LeerObjetos(string linea, int numeroObjetos, Escena escena, int desplazamientoOrdenLogos)
        {
            try
            {
                // Each object takes a 20-character slot; slot k starts at 14 + 20k, so the five D0
                // slots end at index 113.
                int desplazamiento = 0;
                int i = 0;

                while (i < numeroObjetos)
                {
                    // Within a slot: type at +0, left at +1, top at +4, effect at +7, logo or text
                    // id at +8. The last nine characters hold font and text effects for texts, or
                    // frame count, speed and cyclic flag for clips.
                    string tipo = linea.Substring(14 + desplazamiento, 1);
                    string left = linea.Substring(15 + desplazamiento, 3);
                    string top = linea.Substring(18 + desplazamiento, 3);
                    string efecto = linea.Substring(21 + desplazamiento, 1);
                    string idLogoTxt = linea.Substring(22 + desplazamiento, 3);

                    //Texto
                    string fuente = linea.Substring(25 + desplazamiento, 3);
                    string efectos = linea.Substring(28 + desplazamiento, 3);

                    //Clip
                    string velocidadClip = linea.Substring(28 + desplazamiento, 3);
                    string ciclico = linea.Substring(31 + desplazamiento, 3);
                    
                    desplazamiento += 20;
                    i++;

                    // An all-empty slot, type 0 with id 000 as Save writes for missing objects, is
                    // skipped.
                    if (!tipo.Equals("0") || !idLogoTxt.Equals("000"))
                    {
                        if (tipo.Equals("0"))//Si es de tipo texto
                        {
                            Objetos.Texto texto = new Objetos.Texto(Factor);
                            // Texts take left and top unscaled and then go through Scale, which
                            // multiplies both position and size by Factor; images and clips
                            // multiply their position by Factor directly.
                            texto.Left = Int32.Parse(left);
                            texto.Top = Int32.Parse(top);
                            texto.Efecto = (Objetos.Objeto.EFECTO)Int32.Parse(efecto);
                            // Letras holds the three-digit text id only until CargarTextos
                            // replaces it with the text from the T lines.
                            texto.Letras = idLogoTxt;
                            texto.NombreFuente = (BRALATRA.Fonts.Fuente.TIPO_FUENTE)Int32.Parse(fuente);
                            texto.EfectosTexto = Objetos.Texto.GetEfectos(Int32.Parse(efectos));

                            #region escala
                            texto.Scale(new SizeF((float)Factor, (float)Factor));
                            #endregion

                            escena.LstObjetos.Add(texto);
                            escena.Controls.Add(texto);
                        }
                        else if (tipo.Equals("1"))//Si es de tipo imagen
                        {
                            Objetos.Imagen imagen = new Objetos.Imagen(Factor);
                            imagen.Left = (Int32.Parse(left) * Factor);
                            imagen.Top = (Int32.Parse(top) * Factor);
                            imagen.Efecto = (Objetos.Objeto.EFECTO)Int32.Parse(efecto);
                            // The same offset used for the logo-table rows in Open is added here,
                            // so the number points at the matching row. Example: with offset 30,
                            // logo 101 becomes 131.
                            imagen.NumeroLogo = Convert.ToInt16(Int16.Parse(idLogoTxt) + desplazamientoOrdenLogos);

                            escena.LstObjetos.Add(imagen);
                            escena.Controls.Add(imagen);
                        }
                        else if (tipo.Equals("2"))//Si es de tipo clip
                        {
                            Objetos.Clip clip = new Objetos.Clip(Factor);
                            clip.Left = (Int32.Parse(left) * Factor);
                            clip.Top = (Int32.Parse(top) * Factor);
                            clip.Efecto = (Objetos.Objeto.EFECTO)Int32.Parse(efecto);
                            clip.LstImagenes.Clear();
                            clip.NumeroLogoInicial = Convert.ToInt16(Int16.Parse(idLogoTxt) + desplazamientoOrdenLogos);
                            // For clips, the field that holds the font in a text slot gives the
                            // number of frames, numbered on from NumeroLogoInicial.
                            clip.CantidadLogos = Int16.Parse(fuente);
                            // Save writes the speed in tens, so it is read back multiplied by 10 (025 gives 250).
                            clip.Speed = Int32.Parse(velocidadClip) * 10;
                            // 000 means cyclic and anything else non-cyclic, which matches Save
                            // writing 000 and 001.
                            if (ciclico.Equals("000"))
                            {
                                clip.Ciclico = true;
                            }
                            else
                            {
                                clip.Ciclico = false;
                            }

                            escena.LstObjetos.Add(clip);
                            escena.Controls.Add(clip);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Metodo que guarda la publicidad en formato GL
        /// </summary>
        public void Save(string path_)
        {
            try
            {
                // The false argument overwrites any existing file; the encoding matches the one
                // Open reads with.
                StreamWriter sw = new StreamWriter(path_, false, Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
                // Records end in CR LF, as the scales read them, whatever the system's line end.
                sw.NewLine = "\r\n";

                // Renumbering comes before any writing, so the descriptors and the logo block use
                // the same numbers.
                ReordenarNumerosDeLogo();

                #region Descriptor reproducción
                // Header line of 00PG00B plus 123 zeros, 130 characters in all; Open skips it
                // because its record kind reads as B0.
                sw.WriteLine("00PG00B" + new string('0', 123));
                #endregion

                for (int i = 0; i < lstEscenas.Count; i++)
                {
                    // Text numbering restarts for each scene, so the ids in the D0 and D1 lines
                    // match the 01-08 slot ids that EscribirTextos writes for the same scene.
                    indiceTextos = 1;
                    //Descriptor D0
                    EscribirDescriptor(sw, lstEscenas[i], "D0", 0, 5);
                    //Descriptor D1
                    EscribirDescriptor(sw, lstEscenas[i], "D1", 5, 10);

                    // The T lines follow the scene's two descriptor lines, which is the order Open
                    // expects.
                    EscribirTextos(sw, lstEscenas[i]);
                }

                // The logo block comes after all scenes.
                EscribirLogos(sw);

                sw.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Metodo que reordena los números de logo para que n ose repitan
        /// </summary>
        private void ReordenarNumerosDeLogo()
        {
            // Maps each old logo number to its new one, so objects that shared a logo still share
            // it afterwards.
            System.Collections.Hashtable listDesplazados = new System.Collections.Hashtable();
            // New numbers start at 101 and follow scene and object order. Example: an image with
            // logo 131, then a clip starting at 140 with 4 frames, then another image with 131,
            // get 101, 102 (frames 102-105) and 101 again. The counter still advances for the
            // reused number, so the next free number is 107.
            Int16 numeroLogoInicial = 101;

            foreach (Escena es in lstEscenas)
            {
                foreach (Objetos.Objeto o in es.LstObjetos)
                {
                    if (o is Objetos.Imagen)
                    {
                        Int16 numeroLogoReordenado = numeroLogoInicial;

                        if (listDesplazados.ContainsKey(((Objetos.Imagen)o).NumeroLogo))
                            numeroLogoReordenado = Convert.ToInt16(listDesplazados[((Objetos.Imagen)o).NumeroLogo]);
                        else
                            listDesplazados.Add(((Objetos.Imagen)o).NumeroLogo,numeroLogoReordenado);
                        ((Objetos.Imagen)o).CambiarNumeroLogo(numeroLogoReordenado);
                        numeroLogoInicial++;
                    }
                    else if (o is Objetos.Clip)
                    {
                        Int16 numeroLogoReordenado = numeroLogoInicial;

                        if (listDesplazados.ContainsKey(((Objetos.Clip)o).NumeroLogoInicial))//Son una secuencia distinta de logos
                            numeroLogoReordenado = Convert.ToInt16(listDesplazados[((Objetos.Clip)o).NumeroLogoInicial]);
                        else
                            listDesplazados.Add(((Objetos.Clip)o).NumeroLogoInicial,numeroLogoReordenado);

                        ((Objetos.Clip)o).CambiarNumeroLogoInicial(numeroLogoReordenado);
                        // A clip reserves one number for each of its frames.
                        numeroLogoInicial += Convert.ToInt16(((Objetos.Clip)o).CantidadLogos);
                    }
                }
            }
        }

        /// <summary>
        /// Metodo que escribe los logos
        /// </summary>
        /// <param name="sw">Escritor del archivo</param>
        private void EscribirLogos(StreamWriter sw)
        {
            // Keys are logo numbers; each number's bitmap is collected once, however many objects
            // use it.
            System.Collections.Hashtable lstLogosDiseño = new System.Collections.Hashtable();

            foreach (Escena e in lstEscenas)
            {
                foreach (Objetos.Objeto o in e.LstObjetos)
                {
                    if (o is Objetos.Imagen)
                    {
                        if (!lstLogosDiseño.ContainsKey(((Objetos.Imagen)o).NumeroLogo))
                        {
                            lstLogosDiseño.Add(((Objetos.Imagen)o).NumeroLogo, ((Objetos.Imagen)o).Bmp);
                        }
                    }
                    else if (o is Objetos.Clip)
                    {
                        // Clip frames take consecutive numbers from NumeroLogoInicial, one for
                        // each image in LstImagenes, in list order.
                        int numero = ((Objetos.Clip)o).NumeroLogoInicial;
                        if (!lstLogosDiseño.ContainsKey(numero))
                        {
                            foreach (Bitmap b in ((Objetos.Clip)o).LstImagenes)
                            {
                                lstLogosDiseño.Add(numero, b);
                                numero++;
                            }
                        }
                    }
                }
            }

            // Over the limit the user only gets an information message; the logo lines are written
            // in either case.
            if (lstLogosDiseño.Count > MAX_LOGOS)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(SyvaDex.Traducciones.MensajesPRISAVIA.ErrorCantidadLogosDisenio, SyvaDex.Traducciones.MensajesPRISAVIA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }

            // Logo.GenerarGL turns the number-to-bitmap table into the file's logo lines, which
            // are written out unchanged.
            List<string> lstLogosGL = Logo.GenerarGL(lstLogosDiseño);

            foreach (String s in lstLogosGL)
            {
                sw.WriteLine(s);
            }
        }

        /// <summary>
        /// Método que escribe los textos 
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="escena"></param>
        private void EscribirTextos(StreamWriter sw, Escena escena)
        {
            // Writes the scene's texts two per T line, then fills the scene up to eight slots.
            // Example: with three texts, the first line holds ids 01-02, the second 03 plus a
            // blank 04, then blank lines for 05-06 and 07-08.
            int i = 1;
            foreach (Object o in escena.LstObjetos)
            {
                if (o is Objetos.Texto)
                {
                    // An odd slot opens a line with the 00PG50T prefix and the scene number; an
                    // even slot closes it with nine zeros and a line break.
                    if (i % 2 != 0)
                    {
                        sw.Write("00");
                        sw.Write("PG");
                        sw.Write("50");
                        sw.Write("T");
                        sw.Write(escena.Numero.ToString("00"));
                    }
                    sw.Write(i.ToString("00"));
                    sw.Write(((Objetos.Texto)o).Letras);
                    // Pads each text to 54 characters; LeerTextos trims the padding off again on
                    // load.
                    int cantSpaces = 54 - ((Objetos.Texto)o).Letras.Length;
                    sw.Write(new string(' ', cantSpaces));
                    if (i % 2 == 0)
                    {
                        sw.Write(new string('0', 9));
                        sw.Write(sw.NewLine);
                    }
                    i++;
                }
            }
            // Blank slots up to number 8 give every scene with eight or fewer texts exactly four T
            // lines.
            for (int n = i; n <= 8; n++)
            {
                if (n % 2 != 0)
                {
                    sw.Write("00");
                    sw.Write("PG");
                    sw.Write("50");
                    sw.Write("T");
                    sw.Write(escena.Numero.ToString("00"));
                }
                sw.Write(n.ToString("00"));
                sw.Write(new string(' ', 54));
                if (n % 2 == 0)
                {
                    sw.Write(new string('0', 9));
                    sw.Write(sw.NewLine);
                }
            }
        }

        /// <summary>
        /// Metodo que escribe la linea de propiedades
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="escena"></param>
        private void EscribirDescriptor(StreamWriter sw, Escena escena, string descriptor,int objInicio,int cantidadObjetos)
        {
            // Line layout: 00PG50, the record kind, scene number, time, entry effect and exit
            // effect (14 characters), then one 20-character slot per object and 16 closing zeros,
            // so 14 + 5 × 20 + 16 = 130 characters.
            sw.Write("00");
            sw.Write("PG");
            sw.Write("50");
            sw.Write(descriptor);
            sw.Write(escena.Numero.ToString("00"));
            sw.Write(escena.Tiempo.ToString("00"));
            sw.Write(Convert.ToInt16(escena.EfectoEntrada).ToString("0"));
            sw.Write(Convert.ToInt16(escena.EfectoSalida).ToString("0"));

            // cantidadObjetos is an end index, not a count: the D0 call covers objects 0-4 and the
            // D1 call objects 5-9.
            for (int i = objInicio; i < cantidadObjetos; i++)
            {
                // Slots past the scene's last object are written as 20 zeros, which LeerObjetos
                // reads as empty.
                if (i < escena.LstObjetos.Count)
                {
                    Objetos.Objeto o = escena.LstObjetos[i];
                    sw.Write(o.Tipo.ToString("0"));
                    // Positions are divided by Factor so unscaled coordinates are stored; integer
                    // division drops any remainder, so Left 13 at factor 2 is stored as 006.
                    sw.Write((o.Left / Factor).ToString("000"));
                    sw.Write((o.Top / Factor).ToString("000"));
                    sw.Write(Convert.ToInt16(o.Efecto).ToString("0"));
                    if (o is Objetos.Texto)
                    {
                        // A text writes its running number where other objects write a logo
                        // number, and also keeps it in IndiceTexto; the same number becomes its
                        // slot id in the T lines.
                        sw.Write((indiceTextos).ToString("000"));
                        ((Objetos.Texto)o).IndiceTexto = indiceTextos;
                        indiceTextos++;
                        sw.Write(Convert.ToInt16(((Objetos.Texto)o).NombreFuente).ToString("000"));
                        sw.Write(Objetos.Texto.GetValorEfectos(((Objetos.Texto)o).LstEfectosTexto).ToString("000"));
                        // Texts end their slot with 000.
                        sw.Write("000");
                    }
                    else if (o is Objetos.Imagen)
                    {
                        sw.Write(((Objetos.Imagen)o).NumeroLogo.ToString("000"));
                        // Images fill the slot's last nine characters with zeros.
                        sw.Write("000000000");
                    }
                    else if (o is Objetos.Clip)
                    {
                        sw.Write(((Objetos.Clip)o).NumeroLogoInicial.ToString("000"));
                        sw.Write(((Objetos.Clip)o).CantidadLogos.ToString("000"));
                        // Speed is stored divided by 10 using integer division; for example, speed
                        // 250 is written as 025.
                        sw.Write((((Objetos.Clip)o).Speed / 10).ToString("000"));
                        // A cyclic clip is written as 000 and a non-cyclic one as 001, which is
                        // what LeerObjetos expects.
                        if (((Objetos.Clip)o).Ciclico)
                            sw.Write((0).ToString("000"));
                        else
                            sw.Write((1).ToString("000"));
                    }
                }
                else
                {
                    sw.Write(new string('0', 20));
                }
            }
            // Sixteen zeros close the line, bringing it to 130 characters.
            sw.Write(new string('0', 16));
            sw.Write(sw.NewLine);
        }

        #endregion
	}
}
