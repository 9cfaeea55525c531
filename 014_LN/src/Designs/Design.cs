/*
 * Holds one label or ticket layout as a list of Elemento objects and moves it between the editor
 * and disk. Open looks at the file's contents to choose the scale series, creates the matching
 * Balanza, and passes the text to one of three readers: the fixed-width parser (AbrirEtiqueta or
 * AbrirEtiquetaLP), the XML reader for PC scales, or, for tickets, CargarCamposTicket, whose
 * template ConfigurarCamposTicket later fills from the same file. Save does the reverse, and every
 * column position and width on both sides comes from the PosTam tables the Balanza exposes.
 * Selection, clipboard, background image and unit are static and shared by every Design. The undo
 * list of cloned snapshots belongs to each instance and is fed by CopyDesign after each edit. The
 * static CollectionChange and SizeChanged events tell the UI when the elements or the height
 * change.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections;


using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Resources;
using LN.Fonts;

using LN.Elementos;
using static LN.Elementos.Elemento;

using LN.Elementos.SerieLP;
using LN.Elementos.BalanzaPC;

namespace LN.Designs
{
    /// <summary>
    /// Every read and write step looks up the Balanza's configuration Hashtables by key and casts
    /// the result to PosTam. So balanza must be set before any file work. The one exception is
    /// Open, which sets it itself from the file contents. A missing key returns null from the
    /// Hashtable, and the following .Pos access then throws.
    /// </summary>
    public class Design
    {
        /// <summary>
        /// Handlers get either the selection list or the element list as sender. AddElemento passes
        /// elementos; the selection methods, Paste, Deshacer, Rehacer and Eliminar pass
        /// elementosSeleccionados. A handler that needs to know which list changed must check the
        /// sender.
        /// </summary>
        public delegate void CollectionChangeEventHandler(object sender, EventArgs e);
        /// <summary>
        /// The event argument carries the signed change in height that the Alto setter computes,
        /// not the new height.
        /// </summary>
        public delegate void SizeChangeEventHandler(object sender, SizeChangeEventArgs e);

        /// <summary>
        /// The LP reader sets SerieLP.UNIDAD to MM or DOTS from the second LIBRES flag character.
        /// The code here only ever assigns those two values.
        /// </summary>
        public enum UNIDAD_MEDIDA { MM, DOTS, PL }
        /// <summary>
        /// Static, so the unit is a single setting for the whole application and not a per-design
        /// value.
        /// </summary>
        private static UNIDAD_MEDIDA unidad;

        /// <summary>
        /// Resource lookup for display text. It must be assigned before CargarCamposTicket or the
        /// LP reader runs, because both call GetString on it without a null check. That includes
        /// the ticket constructor, since it builds the template.
        /// </summary>
        public static ResourceManager traductor;

        /// <summary>
        /// Background image drawn behind the label. Because it is static, opening any label
        /// replaces it for every open design. Both label readers first reset it to null and rebuild
        /// it only when the file contains an image block.
        /// </summary>
        public static Image imagenFondo = null;
        /// <summary>
        /// Static selection shared by all Design instances. The methods in the region below change
        /// it and raise CollectionChange, but Paste, Deshacer, Rehacer and Eliminar also clear it
        /// directly.
        /// </summary>
        private static List<Elemento> elementosSeleccionados = new List<Elemento>();
        /// <summary>
        /// Static clipboard of element references filled by Copy. Because it is static, elements
        /// copied in one design can be pasted into another design.
        /// </summary>
        private static List<Elemento> elementosCopiar = new List<Elemento>();
        /// <summary>
        /// Width of the most recently opened LP label. AbrirEtiquetaLP writes it as soon as the
        /// width has been parsed.
        /// </summary>
        public static int ANCHO_LP = 0;
        private System.Threading.Thread hilo;
        private string cadenaImgFondo;
        /// <summary>
        /// Byte count read from the ***Imagen*** marker line. It sizes the buffer that the
        /// following byte lines are read into.
        /// </summary>
        private int dimensiones;
        private byte[] arrayImgFondo;

        private TIPO tipo;
        private Balanza balanza;
        /// <summary>
        /// Layout number. It is written into the header of every fixed-width record and checked
        /// against the series' range by NumeroFormatoValido.
        /// </summary>
        private int idFormato;
        public enum TIPO { TICKET, ETIQUETA };
        private String path;
        /// <summary>
        /// Label width as read from the file's dimension fields. The LP reader also uses it to
        /// mirror X coordinates when the label prints rotated. Ticket files opened by Open always
        /// get 432.
        /// </summary>
        private int ancho;
        /// <summary>
        /// Label height from the dimension fields or from the XML header. Assigning this field
        /// directly, as the readers do, raises no SizeChanged; only the Alto setter raises it.
        /// </summary>
        private int alto;
        /// <summary>
        /// Copy of SerieLP.IMPRIMIR_ROTADO_180 taken when an LP label is opened. The parser itself
        /// reads the static flag, not this field.
        /// </summary>
        private bool imprimir_rotado;
        /// <summary>
        /// Header group id. GuardarGrupo writes it as the last line of a ticket file and
        /// ConfigurarCamposTicket reads it back. The setter also pushes it into every
        /// TicketCabecera.
        /// </summary>
        private int idGrupoCabeceras;
        /// <summary>
        /// Marks the group line. ConfigurarCamposTicket only takes a group id from the last line
        /// when that line starts with these four characters.
        /// </summary>
        private const String COMIENZO_GRUPO = "****";

        /// <summary>
        /// Static option read while AbrirEtiqueta parses. When it is set, barcodes with id
        /// IdCodigoBarrasEAN13 or IdCodigoBarras2D5 are created with ReajustarSeleccionEan5 turned
        /// on.
        /// </summary>
        private static bool mostrarEan5EnEan13 = false;

        /// <summary>
        /// Undo history. Each entry is a List&lt;Elemento&gt; holding clones of the whole design at
        /// one moment, oldest first, so index order is time order.
        /// </summary>
        private ArrayList arrDeshacer = new System.Collections.ArrayList();
        /// <summary>
        /// Index of the snapshot that matches the current state. -1 means no snapshot has been
        /// taken yet, and the first CopyDesign moves it to 0.
        /// </summary>
        private int indiceDeshacer = -1;

        private List<Elemento> elementos;

        /// <summary>
        /// With TIPO.TICKET this builds the default ticket template at Balanza.ANCHO_TICKET width
        /// with header group 0. That path needs traductor already set. With ETIQUETA it only sets
        /// the width to the same ticket value and leaves alto at 0 and balanza null.
        /// </summary>
        public Design(TIPO tipo_)
        {
            path = String.Empty;
            tipo = tipo_;
            elementos = new List<Elemento>();
            ancho = Balanza.ANCHO_TICKET;

            if (tipo == TIPO.TICKET)
            {
                idGrupoCabeceras = 0;
                CargarCamposTicket();
            }
        }

        /// <summary>
        /// Creates an empty label of the given size with a cleared undo history. balanza is still
        /// null and must be assigned before saving or calling NumeroFormatoValido, both of which
        /// read its Modelo.
        /// </summary>
        public Design(int ancho_, int alto_)
        {
            path = String.Empty;
            tipo = TIPO.ETIQUETA;
            elementos = new List<Elemento>();

            ancho = ancho_;
            alto = alto_;

            arrDeshacer.Clear();
            indiceDeshacer = -1;
        }

        /// <summary>
        /// Creates an empty instance with no path, size or series. tipo keeps its default value,
        /// which is TICKET because that is the first member of the enum.
        /// </summary>
        public Design() 
        {
            elementos = new List<Elemento>(); 
        }

        /// <summary>
        /// The events are static, so every Design raises the same two events and a single
        /// subscriber hears changes from all instances.
        /// </summary>
        public static event CollectionChangeEventHandler CollectionChange;
        public static event SizeChangeEventHandler SizeChanged;

        public TIPO Tipo
        {
            get { return tipo; }
        }

        public int IdFormato
        {
            get { return idFormato; }
            set { idFormato = value;}
        }

        /// <summary>
        /// Returns the live list itself. Adding to or removing from it directly does not raise
        /// CollectionChange and skips the message filter detachment that Eliminar performs.
        /// </summary>
        public List<Elemento> Elementos
        {
            get { return elementos; }
        }

        /// <summary>
        /// The live static list. Changing it directly does not raise CollectionChange, so the UI is
        /// only told when the methods below are used.
        /// </summary>
        public static List<Elemento> ElementosSeleccionados
        {
            get { return elementosSeleccionados; }
        }

        /// <summary>
        /// Set by Open from the file contents. Elsewhere it must be assigned before Save,
        /// NumeroFormatoValido or ConfigurarCamposTicket, since all of them dereference it.
        /// </summary>
        public Balanza Balanza
        {
            get { return balanza; }
            set { balanza = value; }
        }

        public String Path
        {
            get { return path; }
            set { path = value; }
        }

        public int Ancho
        {
            get { return ancho; }
            set { ancho = value; }
        }

        public bool Imprimir_Rotado
        {
            get { return imprimir_rotado; }
            set { imprimir_rotado = value; }
        }

        public int Alto
        {
            get
            {
                return alto; 
            }
            set
            {
                // Signed change. For example, going from 300 to 320 gives +20, and going from 320
                // to 300 gives -20. Handlers receive this difference, so any layout that depends
                // on the height is shifted by it and not recomputed from scratch.
                int cambio = value - alto;
                alto = value;

                // No event is raised when the value does not change, so assigning the current
                // height again is silent.
                if (SizeChanged != null && cambio != 0)
                {
                    SizeChanged(this, new SizeChangeEventArgs(cambio));
                }
            }
        }
        

               
        public static UNIDAD_MEDIDA Unidad
        {
            get { return unidad; }
            set { unidad = value; }
        }

        public int IdGrupoCabeceras
        {
            get { return idGrupoCabeceras; }
            set
            {
                idGrupoCabeceras = value;
                // Pushes the new group to every header already in the design, so headers loaded or
                // added earlier stay consistent. Headers created later receive the field's value
                // through their constructor, as ConfigurarCamposTicket does.
                foreach (Elemento elem in elementos)
                {
                    if (elem is TicketCabecera)
                    {
                        ((TicketCabecera)elem).IdGrupo = idGrupoCabeceras;
                    }
                }
            }
        }

        private Boolean HayCampos
        {
            get
            {
                // True as soon as one element's exact runtime type name is neither Rectangulo nor
                // RectanguloConInverso. Because names are compared and not 'is', a subclass of
                // either rectangle with its own name still counts as a field. Save uses this to
                // decide whether a field section is written.
                Boolean hay = false;
                foreach (Elemento elem in elementos)
                {
                    if (!elem.GetType().Name.Equals("Rectangulo") && !elem.GetType().Name.Equals("RectanguloConInverso"))
                    {
                        hay = true;
                        break;
                    }
                }
                return hay;
            }
        }

        private Boolean HayCamposDeTamVariable
        {
            get
            {
                // Uses 'is', so subclasses of CampoTamVariable also count. Save only acts on this
                // for SERIE_L labels and, for LP, as one of its any-element checks.
                Boolean hay = false;
                foreach (Elemento elem in elementos)
                {
                    if (elem is CampoTamVariable)
                    {
                        hay = true;
                        break;
                    }
                }
                return hay;
            }
        }

        private Boolean HayRectangulos
        {
            get
            {
                // Exact type-name match. RectanguloConInverso is assignable to Rectangulo but is
                // not counted here; HayRectangulosConInverso counts it, so each kind gets its own
                // section when saved.
                Boolean hay = false;
                foreach (Elemento elem in elementos)
                {
                    if (elem.GetType().Name.Equals("Rectangulo"))
                    {
                        hay = true;
                        break;
                    }
                }
                return hay;
            }
        }

        private Boolean HayRectangulosConInverso
        {
            get
            {
                Boolean hay = false;
                foreach (Elemento elem in elementos)
                {
                    if (elem.GetType().Name.Equals("RectanguloConInverso"))
                    {
                        hay = true;
                        break;
                    }
                }
                return hay;
            }
        }

        public static Boolean PC_Chino
        {
            get
            {
                // Compares the UI culture's ANSI code page with 936 and 950, the Windows code
                // pages for Simplified and Traditional Chinese. The result depends on the thread's
                // UI culture, not on the system locale.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage == 936 || System.Threading.Thread.CurrentThread.CurrentUICulture.TextInfo.ANSICodePage == 950)
                {
                    return true;
                }
                return false;
            }
        }

        public Boolean NumeroFormatoValido
        {
            get
            {
                // Valid ranges: PC-scale labels accept any number, SERIE_LP labels accept 21 to
                // 999, other label series 21 to 60, and tickets 0 to 3. For example, label 75 is
                // valid on SERIE_LP but not on SERIE_500. For labels, a null balanza throws here.
                if (tipo == TIPO.ETIQUETA)
                {
                    if (balanza.Modelo == Balanza.MODELO.BALANZA_PC)
                    {
                        return true;
                    }
                    if (balanza.Modelo == Balanza.MODELO.SERIE_LP)
                    {
                        if (idFormato >= 21 && idFormato <= 999)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (idFormato >= 21 && idFormato <= 60)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    if (idFormato >= 0 && idFormato <= 3)
                    {
                        return true;
                    }
                    return false;
                }
            }
        }

        #region Elementos Seleccionados
        public static void AddElementoSelecionado(Elemento el)
        {
            // An element that is already selected is ignored, so the list never holds it twice and
            // no event is raised in that case.
            if (!elementosSeleccionados.Contains(el))
            {
                elementosSeleccionados.Add(el);
                if (CollectionChange != null) 
                {
                    CollectionChange(elementosSeleccionados, new EventArgs());
                }
            }
        }

        public static void RemoveElementoSeleccionado(Elemento el)
        {
            // CollectionChange is raised even when the element was not in the selection and
            // nothing was removed.
            elementosSeleccionados.Remove(el);

            if (CollectionChange != null)
            {
                CollectionChange(elementosSeleccionados, new EventArgs());
            }
        }

        public static void AddRangeElementoSeleccionado(List<Elemento> elementos)
        {
            // Unlike AddElementoSelecionado, this adds every element without checking, so elements
            // already selected end up listed twice. The event is raised once, even for an empty
            // list.
            elementosSeleccionados.AddRange(elementos);

            if (CollectionChange != null)
            {
                CollectionChange(elementosSeleccionados, new EventArgs());
            }
        }

        public static void DeseleccionarTodo()
        {
            // Only empties the list. The elements' own Seleccionado flags, which Eliminar reads,
            // are left as they are.
            elementosSeleccionados.Clear();
            if (CollectionChange != null)
            {
                CollectionChange(elementosSeleccionados, new EventArgs());
            }
        }
        #endregion

        public static Boolean MostrarEan5EnEan13
        {
            get { return mostrarEan5EnEan13; }
            set { mostrarEan5EnEan13 = value; }
        }

        #region Copynpaste
        public void Copy()
        {
            // Stores references, not copies. Cloning happens in Paste, so changes made to the
            // originals between Copy and Paste show up in the pasted elements.
            elementosCopiar.Clear();
            elementosCopiar.AddRange(elementosSeleccionados);
        }

        public void Paste()
        {
            // Does nothing when the clipboard is empty.
            if (elementosCopiar.Count > 0)
            {
                elementosSeleccionados.Clear();
                foreach (Elemento el in elementosCopiar)
                {
                    // Each source's Copy() gives a new element, so pasted elements are independent
                    // of the originals. The pasted elements become the whole new selection, and
                    // the old selection is cleared first.
                    Elemento elem = el.Copy() as Elemento;
                    AddElemento(elem);
                    elementosSeleccionados.Add(elem);
                }
                // The clipboard is emptied after one paste, so a second Paste does nothing until
                // Copy runs again.
                elementosCopiar.Clear();

                // A final event for the selection. Each AddElemento call above has already raised
                // one for the element list.
                if (CollectionChange != null)
                {
                    CollectionChange(elementosSeleccionados, new EventArgs());
                }
            }
        }

        public void BorrarCopiados()
        {
            elementosCopiar.Clear();
        }
#endregion

        /// <summary>
        /// Call after each edit, and once after loading, to record the current state. The first
        /// snapshot is the limit Deshacer cannot go below, so a design that is never snapshotted
        /// after opening cannot be undone to its loaded state.
        /// </summary>
        public void CopyDesign()
        {
            indiceDeshacer++;

            // Advancing the index and removing everything from it onward throws away the redo
            // branch. With five snapshots and the index at 2 after two undos, a new edit moves the
            // index to 3, removes entries 3 and 4, and appends the new snapshot as entry 3.
            if (arrDeshacer.Count > indiceDeshacer)
            {
                arrDeshacer.RemoveRange(indiceDeshacer, arrDeshacer.Count - indiceDeshacer);
            }

            List<Elemento> listaElementos = new List<Elemento>();
            foreach (Elemento el in elementos)
            {
                // Each live element is cloned. RemoveMessageFilter takes the stored copy off the
                // application's message filter list, so only live elements handle window messages.
                // FactorElemento records the factor in force at this moment so a later restore can
                // tell whether it needs Scale().
                Elemento elem = el.Clone() as Elemento;
                Application.RemoveMessageFilter(elem);
                elem.FactorElemento = Elemento.Factor;
                listaElementos.Add(elem);
            }
            arrDeshacer.Add(listaElementos);
        }

        public void Deshacer()
        {
            // Needs an earlier snapshot: the index must be above 0. With only the baseline at
            // index 0, nothing happens and no event is raised.
            if (arrDeshacer.Count > 0 && indiceDeshacer > 0)
            {
                indiceDeshacer--;
                List<Elemento> coleccion = arrDeshacer[indiceDeshacer] as List<Elemento>;

                // Live elements are taken off the message filter list before they are dropped. The
                // selection is cleared because its entries refer to the discarded elements.
                QuitarFiltroMensajes();
                elementos.Clear();
                elementosSeleccionados.Clear();

                foreach (Elemento el in coleccion)
                {
                    // If Elemento.Factor has changed since the snapshot was taken, the stored
                    // element itself is rescaled and re-stamped. Later restores of the same
                    // snapshot then skip this step.
                    if (!Elemento.Factor.Equals(el.FactorElemento))
                    {
                        el.Scale();
                        el.FactorElemento = Elemento.Factor;
                    }

                    // A clone is added to the design, so edits made after the undo never change
                    // the stored snapshot.
                    Elemento elem = el.Clone() as Elemento;
                    AddElemento(elem); 
                }

                // Tickets rebuild container membership and height from the restored element
                // positions.
                if (tipo == TIPO.TICKET)
                {
                    RecolocarControles();
                }

                // Forces a collection so the discarded elements and their resources are released
                // immediately.
                GC.Collect();

                if (CollectionChange != null)
                {
                    CollectionChange(elementosSeleccionados, new EventArgs());
                }
            }
        }

        public void Rehacer()
        {
            // Needs a snapshot after the current one. For example, with three snapshots and the
            // index at 1, redo moves to 2; at index 2 nothing happens.
            if (arrDeshacer.Count > 1 && indiceDeshacer + 1 < arrDeshacer.Count)
            {
                indiceDeshacer++;
                List<Elemento> coleccion = arrDeshacer[indiceDeshacer] as List<Elemento>;

                QuitarFiltroMensajes();
                elementos.Clear();
                elementosSeleccionados.Clear();

                foreach (Elemento el in coleccion)
                {
                    if (!Elemento.Factor.Equals(el.FactorElemento))
                    {
                        el.Scale();
                        el.FactorElemento = Elemento.Factor;
                    }
                    // Same rescale-then-clone path as Deshacer: the stored snapshot is updated to
                    // the current factor and the design receives an independent copy.
                    AddElemento(el.Clone() as Elemento);
                }

                if (tipo == TIPO.TICKET)
                {
                    RecolocarControles();
                }

                GC.Collect();

                if (CollectionChange != null)
                {
                    CollectionChange(elementosSeleccionados, new EventArgs());
                }
            }
        }

        public void AddElemento(Elemento elemen)
        {
            // Single add path that raises the event. It neither checks for duplicates nor touches
            // the message filter list.
            elementos.Add(elemen);

            if (CollectionChange != null)
            {
                CollectionChange(elementos, new EventArgs());
            }
        }

        public void Eliminar(Boolean seleccionados)
        {
            // Passing false deletes every element; passing true deletes only elements whose
            // Seleccionado flag is set. Labels lose every matching element. Tickets lose only
            // TicketCabecera and TicketLogo; their other fixed template elements are just
            // deselected.
            for (int i = 0; i < elementos.Count; i++)
            {
                if (!seleccionados || elementos[i].Seleccionado)
                {
                    if (tipo == TIPO.ETIQUETA ||
                        (tipo == TIPO.TICKET &&
                        (elementos[i] is TicketCabecera || elementos[i] is TicketLogo)))
                    {
                        // A header or logo is first removed from whichever TicketContenedor
                        // accepts it. The scan stops at the first container whose BorrarElemento
                        // returns true.
                        if (elementos[i] is TicketCabecera || elementos[i] is TicketLogo)
                        {
                            foreach (Elemento elem in elementos)
                            {
                                if (elem is TicketContenedor)
                                {
                                    if (((TicketContenedor)elem).BorrarElemento(elementos[i]))
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        // The element is taken off the message filter list and removed, and the
                        // index steps back so the element that moved into slot i is not skipped.
                        Application.RemoveMessageFilter(elementos[i]);
                        elementos.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        elementos[i].Seleccionado = false;
                    }
                }
            }
            
            // The selection is emptied and the event raised even when nothing matched.
            elementosSeleccionados.Clear();

            if (CollectionChange != null)
            {
                CollectionChange(elementosSeleccionados, new EventArgs());
            }
        }

        public Elemento ObtenerElemento(String nombre)
        {
            // Linear search by NombreCampo that returns the first match or null. The ticket code
            // depends on template names such as "Logo1" or "PosicionCabecera3" being unique in the
            // list.
            Elemento elemento = null;
            foreach (Elemento elem in elementos)
            {
                if (elem.NombreCampo != null && elem.NombreCampo.Equals(nombre))
                {
                    elemento = elem;
                    break;
                }
            }
            return elemento;
        }

        #region Abrir Documento y Compilar
        public void Open(String path_)
        {
            // Opening starts a fresh undo history. The baseline snapshot must then be taken with
            // CopyDesign.
            arrDeshacer.Clear();
            indiceDeshacer = -1;

            StreamReader stream = new StreamReader(path_);
            String lectura = stream.ReadToEnd();
            stream.Close();

            // Characters 3 and 4 of the text, i.e. of the first line, hold the record key that
            // identifies the series for fixed-width files. A text shorter than four characters
            // throws here.
            String clave = lectura.Substring(2, 2);
            // The split drops empty lines, so indexes into disenio skip blank lines.
            String[] disenio = lectura.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            //BalanzaPC
            if (lectura.Contains(SerieBalanzaPC.CLAVE))
            {
                // Detection order matters. The PC-scale key and then the LP marker are searched
                // anywhere in the text. Only when neither is present is the two-character key
                // used.
                tipo = TIPO.ETIQUETA;
                balanza = new SerieBalanzaPC();
            }
            //LP
            else if (lectura.Contains(SerieLP.TIPO))
            {
                tipo = TIPO.ETIQUETA;
                balanza = new SerieLP();
            }
            else
            {
                tipo = TIPO.ETIQUETA;
                // A new series object is created only when the current one is of another class, so
                // reopening a file of the same series keeps the existing Balanza instance and any
                // state it holds.
                if (clave.Equals(SerieL.CLAVE) && !(balanza is SerieL))
                {
                    balanza = new SerieL();
                }
                else if (clave.Equals(Serie500.CLAVE) && !(balanza is Serie500))
                {
                    balanza = new Serie500();
                }
                else if (clave.Equals(Balanza.CLAVE_TICKET))
                {
                    // Ticket files get a fixed width of 432. Their series comes from a
                    // "00"-prefixed ticket key found anywhere in the text; with neither key
                    // present the current balanza is kept.
                    tipo = TIPO.TICKET;
                    ancho = 432;

                    if (lectura.Contains("00" + SerieL.CLAVE_TICKET) && !(balanza is SerieL))
                    {
                        balanza = new SerieL();
                    }
                    else if (lectura.Contains("00" + Serie500.CLAVE_TICKET) && !(balanza is Serie500))
                    {
                        balanza = new Serie500();
                    }
                }

                // An unknown key throws before the path or the element list is touched, so the
                // previous elements remain. tipo has already been set to ETIQUETA at this point.
                if (!SerieL.CLAVE.Equals(clave) && !Serie500.CLAVE.Equals(clave) && !clave.Equals(Balanza.CLAVE_TICKET))
                {
                    throw new Exception("Error al abrir");
                }
            }

            // The path is stored only after detection succeeded. The PC reader and
            // ConfigurarCamposTicket read from it.
            path = path_;

            // Live elements are taken off the message filter list before the list is cleared.
            QuitarFiltroMensajes();
            elementos.Clear();

            if (balanza is SerieBalanzaPC)
            {
                // The PC reader loads the file again as XML from path and does not use the text
                // already read. Its failures are shown to the user and not thrown.
                AbrirEtiquetaBalanzaPC(path);
                // Elements that fully contain another element are locked after loading a label;
                // see BloquearElementosGrandes.
                BloquearElementosGrandes();
            }
            else if (tipo == TIPO.ETIQUETA)
            {

                //Etiqueta con multilogo
                if (balanza is SerieLP)
                {
                    AbrirEtiquetaLP(lectura, disenio, clave);
                }
                else
                {
                    AbrirEtiqueta(lectura, disenio, clave);
                }

                BloquearElementosGrandes();
            }
            else
            {
                // Tickets only receive the default template here. The saved ticket settings are
                // applied by ConfigurarCamposTicket, which reads path again.
                CargarCamposTicket();
            }

            GC.Collect();

        }

        private void AbrirEtiqueta(String formato, String[] disenio, String clave)
        {
            PosTam pos;
            // Dimension fields are read at positions from ConfiguracionDimensiones. TryParse
            // leaves 0 in ancho, alto or idFormato when a slice is not numeric, but a slice that
            // runs past the end of the text throws.
            int.TryParse(formato.Substring((pos = (PosTam)balanza.ConfiguracionDimensiones["ANCHO"]).Pos, pos.Tamanio), out ancho);
            int.TryParse(formato.Substring((pos = (PosTam)balanza.ConfiguracionDimensiones["ALTO"]).Pos, pos.Tamanio), out alto);
            int.TryParse(formato.Substring((pos = (PosTam)balanza.ConfiguracionDimensiones["FORMATO"]).Pos, pos.Tamanio), out idFormato);

            //Campos
            String CLAVECAMPO = ((PosTam)balanza.ConfiguracionCampos["CLAVE"]).Valor;
            String CLAVECAMPOVARIABLE = ((PosTam)balanza.ConfiguracionCamposTamVariable["CLAVE"]).Valor;
            String CLAVERECTANGULO;
            // SERIE_500 stores its rectangles with the inverse-rectangle layout and key; every
            // other series uses the plain rectangle table.
            if (balanza.Modelo == Balanza.MODELO.SERIE_500)
            {
                CLAVERECTANGULO = ((PosTam)balanza.ConfiguracionRectangulosConInverso["CLAVE"]).Valor;
            }
            else
            {
                CLAVERECTANGULO = ((PosTam)balanza.ConfiguracionRectangulos["CLAVE"]).Valor;
            }

            int temp;
            bool END = false;
            for (temp = 1; temp < disenio.Length && !END; temp++)
            {
                // Each line's key sits at characters 3 and 4, as on the first line, and picks
                // which record layout the rest of the line follows.
                clave = disenio[temp].Substring(2, 2);
                if (clave == "*I") END = true;
                if (clave.Equals(CLAVECAMPO))
                {
                    // This local idFormato hides the field of the same name. It is the column just
                    // past the FORMATO slot, where the first element record on the line begins.
                    int idFormato = ((PosTam)balanza.ConfiguracionCampos["FORMATO"]).Pos + ((PosTam)balanza.ConfiguracionCampos["FORMATO"]).Tamanio;
                    // LIBRES is the width of the unused tail of each line. A record is read only
                    // while its start plus this tail still fits inside the line.
                    int libres = ((PosTam)balanza.ConfiguracionCampos["LIBRES"]).Tamanio;
                    int linea = 0;
                    // A line holds several element records. linea is the offset of the current
                    // record from the first one and is added to every configured position.
                    while (linea + idFormato + libres < disenio[temp].Length)
                    {
                        PosTam posAux = (PosTam)balanza.ConfiguracionCampos["TIPO"];
                        String cadena = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);
                        int id = 0;

                        //Si id = 0, nos habremos salido del campo
                        if (!int.TryParse(cadena, out id) || id == 0) break;

                        posAux = (PosTam)balanza.ConfiguracionCampos["X"];
                        cadena = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                        posAux = (PosTam)balanza.ConfiguracionCampos["Y"];
                        String cadena2 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                        // Int32.Parse throws on an X or Y that is not numeric, so one corrupt
                        // record stops the whole open.
                        Point point = new Point(Int32.Parse(cadena), Int32.Parse(cadena2));

                        posAux = (PosTam)balanza.ConfiguracionCampos["ROTACION"];
                        String cadena3 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);
                        Elemento.ROTACION rotacion = ROTACION.R_0;
                        // Rotation code 1, 2 or 3 gives 90, 180 or 270 degrees. 0 and any other
                        // value leave R_0.
                        int rota = Int32.Parse(cadena3);
                        if (rota == 1)
                        {
                            rotacion = ROTACION.R_90;
                        }
                        else if (rota == 2)
                        {
                            rotacion = ROTACION.R_180;
                        }
                        else if (rota == 3)
                        {
                            rotacion = ROTACION.R_270;
                        }

                        posAux = (PosTam)balanza.ConfiguracionCampos["FONT"];
                        // The FONT column means different things depending on the element: barcode
                        // height, DataBar variant, line thickness, logo number, or, for text
                        // fields, font type times 20 plus magnification.
                        int font = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio));

                        posAux = (PosTam)balanza.ConfiguracionCampos["ANCHO"];
                        // This local hides the ancho field inside the loop. The ANCHO column is
                        // also overloaded: width for variable-size fields, header number,
                        // nutritional question number, symbol position or EAN128 origin, depending
                        // on the element matched below.
                        int ancho = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio));
                        // Two barcode ids share the CodigoBarras class. FONT becomes its Height,
                        // and EscribirTxCampos writes Height back into the same column.
                        if (id == balanza.IdCodigoBarrasEAN13 || id == balanza.IdCodigoBarras2D5)
                        {
                            CodigoBarras codigo = new CodigoBarras(id, balanza.Modelo);
                            codigo.Location = point;
                            codigo.Rotacion = rotacion;
                            codigo.Height = font;
                            if (mostrarEan5EnEan13)
                            {
                                //Representacion de Ean5
                                codigo.ReajustarSeleccionEan5 = true;
                            }

                            elementos.Add(codigo);
                        }
                        else if (id == balanza.IdCodigoBarrasDataBar)
                        {
                            CodigoBarrasDataBar codigo = new CodigoBarrasDataBar(id, balanza.Modelo);
                            codigo.Location = point;
                            codigo.Rotacion = rotacion;
                            // FONT is cast directly to the DataBar variant enum; EscribirTxCampos
                            // writes the enum back as its number.
                            codigo.NombreFuente = (CodigoBarrasDataBar.TIPODATABAR14)font;
                            elementos.Add(codigo);
                        }
                        else if (id == balanza.IdCodigoBarrasDataBarExp)
                        {
                            CodigoBarrasDataBarExp codigo = new CodigoBarrasDataBarExp(id, balanza.Modelo);
                            codigo.Location = point;
                            codigo.Rotacion = rotacion;
                            codigo.NombreFuente = (CodigoBarrasDataBarExp.TIPODATABAREXPANDIDO)font;
                            elementos.Add(codigo);
                        }
                        else if (id == balanza.IdLinea)
                        {
                            Linea lineaEti = new Linea(id);
                            lineaEti.Location = point;
                            lineaEti.Rotacion = rotacion;
                            // A line stores its thickness in FONT.
                            lineaEti.Grosor = font;
                            elementos.Add(lineaEti);
                        }
                        else if (id == balanza.IdLogo)
                        {
                            Logo logo = null;
                            int valor;
                            foreach (Logo logoFijo in balanza.LogosFijos)
                            {
                                valor = logoFijo.NumeroLogo;
                                if (valor.Equals(font))
                                {
                                    logo = logoFijo.Clone() as Logo;
                                    break;
                                }
                            }

                            // The programmable list is searched even after a fixed match, and its
                            // match replaces the fixed one. So when both lists share a number, the
                            // programmable logo is used. An unknown number drops the record
                            // without adding anything.
                            foreach (Logo logoProgramable in balanza.LogosProgramables)
                            {
                                valor = logoProgramable.NumeroLogo;
                                if (valor.Equals(font))
                                {
                                    logo = logoProgramable.Clone() as Logo;
                                    break;
                                }
                            }

                            if (logo != null)
                            {
                                logo.Location = point;
                                logo.Rotacion = rotacion;
                                elementos.Add(logo);
                            }
                        }
                        else
                        {
                            // Any other id is matched against the series' template elements, and a
                            // clone of the template becomes the new element with this record's
                            // position and rotation.
                            foreach (Elemento item in balanza.Elementos)
                            {
                                // All headers share the CampoCabecera id, so a header template
                                // matches only when its NumeroCabecera equals the ANCHO column;
                                // for other ids the id alone decides.
                                if (item.IdElemento == id && item.IdElemento != Cabecera.CampoCabecera
                                    || item.IdElemento == id && item.IdElemento == Cabecera.CampoCabecera && ((Campo)item).NumeroCabecera == ancho)
                                {
                                    Elemento elemento = null;
                                    if (item is Campo)
                                    {
                                        elemento = item.Clone() as Campo;
                                    }
                                    else if (item is Logo)
                                    {
                                        elemento = item.Clone() as Logo;
                                    }
                                    else if (item is CodigoQR)
                                    {
                                        elemento = item.Clone() as CodigoQR;
                                    }

                                    elemento.Location = point;
                                    elemento.Rotacion = rotacion;

                                    int numero = 0;
                                    // Font decode example: FONT 47 gives numero 2, which
                                    // ObtenerNombreTipoFuente turns into a font type, and
                                    // magnification 47 - 40 = 7. EscribirTxCampos encodes the same
                                    // way, as magnification plus font id times 20.
                                    numero = font / 20;
                                    Fuente.MAGNIFICACION magnificacion = (Fuente.MAGNIFICACION)(font - numero * 20);

                                    if (elemento is Campo)
                                    {
                                        ((Campo)elemento).Fuente = new Fuente(Fuente.ObtenerNombreTipoFuente(numero), magnificacion);
                                    }

                                    if (item is CampoTamVariable)
                                    {
                                        // Variable-size fields take their width from ANCHO and
                                        // keep the template's height.
                                        elemento.Size = new Size(ancho, elemento.Size.Height);
                                    }

                                    if (item.IdElemento == Nutricionales.CampoPreguntaNutricional
                                        || item.IdElemento == Nutricionales.CampoRespuestaNutricional)
                                    {
                                        //Añadimos así el número porque en el .tx el percentil viene después de el número dentro de la línea
                                        ((Nutricionales)elemento).NumeroPreguntaRespuesta = ancho;
                                    }

                                    // For these five symbol fields, ANCHO holds the symbol
                                    // position, not a width.
                                    if (item.IdElemento == CampoConSimbolo.CampoPrecioOfertaConSimbolo
                                        || item.IdElemento == CampoConSimbolo.CampoImporteDespuesOfertaConSimbolo 
                                        || item.IdElemento == CampoConSimbolo.CampoPesoConSimbolo 
                                        || item.IdElemento == CampoConSimbolo.CampoPrecioConIvaConSimbolo
                                        || item.IdElemento == CampoConSimbolo.CampoImporteConSimbolo)
                                    {
                                        ((CampoConSimbolo)elemento).PosicionDelSimbolo = ancho;
                                    }

                                    if (item.IdElemento == CodigoBarrasDataBar128.CodigoBarrasEAN128)
                                    {
                                        ((CodigoBarrasDataBar128)elemento).OrigenEAN128 = ancho;
                                    }

                                    elementos.Add(elemento);
                                    // Stops at the first matching template. An id with no template
                                    // adds nothing and the scan continues with the next record.
                                    break;
                                }
                            }
                        }

                        // Moves on by one record: the distance from the end of FORMATO to the end
                        // of ANCHO, the last column read. For example, if FORMATO ends at column
                        // 10 and ANCHO ends at 30, records are 20 characters long and the next
                        // TIPO is read 20 characters further on.
                        linea += posAux.Pos + posAux.Tamanio - idFormato;
                    }
                }
                else if (clave.Equals(CLAVECAMPOVARIABLE))
                {
                    // Variable-width records only carry a width for an element already created
                    // from a field record, so these lines have to come after the field lines in
                    // the file.
                    int idFormato = ((PosTam)balanza.ConfiguracionCamposTamVariable["FORMATO"]).Pos + ((PosTam)balanza.ConfiguracionCamposTamVariable["FORMATO"]).Tamanio;
                    int libres = ((PosTam)balanza.ConfiguracionCamposTamVariable["LIBRES"]).Tamanio;
                    int linea = 0;
                    while (linea + idFormato + libres < disenio[temp].Length)
                    {
                        PosTam posAux = (PosTam)balanza.ConfiguracionCamposTamVariable["TIPO"];
                        String cadena = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);
                        int id = 0;
                        // Stops at the first empty or non-numeric type, just like field records.
                        if (!int.TryParse(cadena, out id) || id == 0) break;
                        posAux = (PosTam)balanza.ConfiguracionCamposTamVariable["X"];
                        cadena = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                        posAux = (PosTam)balanza.ConfiguracionCamposTamVariable["Y"];
                        String cadena2 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                        Point point = new Point(Int32.Parse(cadena), Int32.Parse(cadena2));

                        posAux = (PosTam)balanza.ConfiguracionCamposTamVariable["CAMPO3"];

                        int camp3 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio));

                        // The target is found by matching both id and location. If no element
                        // matches, the record is ignored. CAMPO3 becomes the width and the height
                        // is kept.
                        foreach (Elemento item in elementos)
                        {
                            if (id == item.IdElemento && point.Equals(item.Location))
                            {
                                item.Size = new Size(camp3, item.Size.Height);
                                break;
                            }
                        }

                        posAux = (PosTam)balanza.ConfiguracionCamposTamVariable["CAMPO4"];

                        // Records end after CAMPO4. It is never read here but sets the record
                        // width used to step forward.
                        linea += posAux.Pos + posAux.Tamanio - idFormato;
                    }
                }
                else if (clave.Equals(CLAVERECTANGULO))
                {
                    if (balanza.Modelo == Balanza.MODELO.SERIE_500)
                    {
                        int idFormato = ((PosTam)balanza.ConfiguracionRectangulosConInverso["FORMATO"]).Pos + ((PosTam)balanza.ConfiguracionRectangulosConInverso["FORMATO"]).Tamanio;
                        // Rectangle lines use the field table's LIBRES width for the unused tail.
                        int libres = ((PosTam)balanza.ConfiguracionCampos["LIBRES"]).Tamanio;
                        int linea = 0;
                        while (linea + idFormato + libres < disenio[temp].Length)
                        {
                            PosTam posAux = (PosTam)balanza.ConfiguracionRectangulosConInverso["TIPO"];
                            String cadena = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);
                            // A TIPO of "00" or two spaces marks the end of the filled records.
                            // The writer pads unused space with spaces.
                            if ("00".Equals(cadena) || "  ".Equals(cadena)) break;

                            posAux = (PosTam)balanza.ConfiguracionRectangulosConInverso["X"];
                            String cadena2 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                            posAux = (PosTam)balanza.ConfiguracionRectangulosConInverso["Y"];

                            String cadena3 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                            posAux = (PosTam)balanza.ConfiguracionRectangulosConInverso["ALTO"];
                            String cadena4 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                            posAux = (PosTam)balanza.ConfiguracionRectangulosConInverso["ANCHO"];
                            String cadena5 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                            posAux = (PosTam)balanza.ConfiguracionRectangulosConInverso["GROSOR"];
                            String cadena6 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                            // Rectangles get the series' IdRectangulo whatever TIPO was read. ALTO
                            // becomes the height and ANCHO the width, and both are scaled as
                            // stored.
                            Rectangulo rectangulo = new RectanguloConInverso(balanza.IdRectangulo, Int32.Parse(cadena2), Int32.Parse(cadena3));
                            rectangulo.Grosor = Int32.Parse(cadena6);
                            rectangulo.Size = new System.Drawing.Size(Int32.Parse(cadena5), Int32.Parse(cadena4));
                            elementos.Add(rectangulo);

                            // The stride ends at GROSOR, the last column of a rectangle record.
                            linea += posAux.Pos + posAux.Tamanio - idFormato;
                        }
                    }
                    else
                    {
                        int idFormato = ((PosTam)balanza.ConfiguracionRectangulos["FORMATO"]).Pos + ((PosTam)balanza.ConfiguracionRectangulos["FORMATO"]).Tamanio;
                        int libres = ((PosTam)balanza.ConfiguracionCampos["LIBRES"]).Tamanio;
                        int linea = 0;
                        while (linea + idFormato + libres < disenio[temp].Length)
                        {
                            PosTam posAux = (PosTam)balanza.ConfiguracionRectangulos["TIPO"];
                            String cadena = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);
                            if ("00".Equals(cadena) || "  ".Equals(cadena)) break;

                            posAux = (PosTam)balanza.ConfiguracionRectangulos["X"];
                            String cadena2 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                            posAux = (PosTam)balanza.ConfiguracionRectangulos["Y"];

                            String cadena3 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                            posAux = (PosTam)balanza.ConfiguracionRectangulos["ALTO"];
                            String cadena4 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                            posAux = (PosTam)balanza.ConfiguracionRectangulos["ANCHO"];
                            String cadena5 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                            posAux = (PosTam)balanza.ConfiguracionRectangulos["GROSOR"];
                            String cadena6 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                            // Same layout as the branch above, read with ConfiguracionRectangulos
                            // and producing plain Rectangulo objects.
                            Rectangulo rectangulo = new Rectangulo(balanza.IdRectangulo, Int32.Parse(cadena2), Int32.Parse(cadena3));
                            rectangulo.Grosor = Int32.Parse(cadena6);
                            rectangulo.Size = new System.Drawing.Size(Int32.Parse(cadena5), Int32.Parse(cadena4));
                            elementos.Add(rectangulo);

                            linea += posAux.Pos + posAux.Tamanio - idFormato;
                        }
                    }
                }
            }

            // The background is cleared before looking for an image block, so a label without one
            // shows no image left over from an earlier label.
            imagenFondo = null;

            temp = 0;
            END = false;
            // Scans every line from the start for the marker. After a match the loop's increment
            // leaves temp on the first byte line, one past the marker.
            for (; temp < disenio.Length && !END; temp++)
            {
                if (disenio[temp].Contains("***Imagen***"))
                {
                    // The marker is 12 characters long, so the rest of the line is the byte count
                    // Save wrote after it.
                    dimensiones = Int32.Parse(disenio[temp].Substring(12));
                    END = true;
                }
            }
            if (END)
            {
                byte[] ImagenBytes = new byte[dimensiones];
                int indice = 0;
                for (; temp < disenio.Length; temp++)
                {
                    try
                    {
                        // Every later line is one byte written as a decimal number from 0 to 255;
                        // Convert.ToByte throws on anything else. More lines than the declared
                        // count throw IndexOutOfRangeException.
                        ImagenBytes[indice] = Convert.ToByte(disenio[temp]);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    indice++;
                }
                // The bytes are the PNG that Save wrote, decoded through a MemoryStream.
                imagenFondo = Image.FromStream(new MemoryStream(ImagenBytes));
            }
        }

        /// <summary>
        /// Reads an LP label. Every field line holds exactly six slots of 19 characters.
        /// Coordinates are mirrored when the label prints rotated 180 degrees. Each element added
        /// gets a running NumeroCampo that the later message records refer to.
        /// </summary>
        private void AbrirEtiquetaLP(String formato, String[] disenio, String clave)
        {
            PosTam pos;
            int.TryParse(formato.Substring((pos = (PosTam)((SerieLP)balanza).ConfiguracionDimensiones["ANCHO"]).Pos, pos.Tamanio), out ancho);
            // Kept in a static so other code can read the width of the LP label last opened.
            ANCHO_LP = ancho;
            int.TryParse(formato.Substring((pos = (PosTam)((SerieLP)balanza).ConfiguracionDimensiones["ALTO"]).Pos, pos.Tamanio), out alto);
            String cadenaAux = formato.Substring((pos = (PosTam)((SerieLP)balanza).ConfiguracionDimensiones["FORMATO"]).Pos, pos.Tamanio);
            PosTam cent = (PosTam)((SerieLP)balanza).ConfiguracionDimensiones["CONTROLCENTENAFTO"];
            if (formato.Substring(cent.Pos, cent.Tamanio) == "1")
            {
                // When CONTROLCENTENAFTO is "1", the hundreds digit is stored separately and put
                // in front. For example, CENTENAFTO "1" with FORMATO "23" gives format 123.
                // Otherwise FORMATO alone is the number.
                int.TryParse(formato.Substring((pos = (PosTam)((SerieLP)balanza).ConfiguracionDimensiones["CENTENAFTO"]).Pos, pos.Tamanio) + cadenaAux, out idFormato);
            }
            else
            {
                int.TryParse(cadenaAux, out idFormato);
            }

            pos = (PosTam)((SerieLP)balanza).ConfiguracionDimensiones["LIBRES"];
            String par1 = String.Empty;
            String par2 = String.Empty;
            // The first two LIBRES characters are flags. A first character of "1" means print
            // rotated 180 degrees. A second character of "0" means millimetres; anything else
            // means dots.
            par1 = formato.Substring(pos.Pos, 1);
            par2 = formato.Substring(pos.Pos + 1, 1);

            if (par1 == "1")
            {
                // The flag is stored in a static on SerieLP, which the rest of this parse reads,
                // and it stays in force after opening.
                SerieLP.IMPRIMIR_ROTADO_180 = true;
                imprimir_rotado = true;
            }
            else
            {
                SerieLP.IMPRIMIR_ROTADO_180 = false;
                imprimir_rotado = false;
            }
            if (par2 == "0")
            {
                SerieLP.UNIDAD = Design.UNIDAD_MEDIDA.MM;
            }
            else
            {
                SerieLP.UNIDAD = Design.UNIDAD_MEDIDA.DOTS;
            }

            //Campos
            String CLAVECAMPO = ((PosTam)((SerieLP)balanza).ConfiguracionCampos["CLAVE"]).Valor;
            String CLAVECAMPOVARIABLE = ((PosTam)((SerieLP)balanza).ConfiguracionCamposTamVariable["CLAVE"]).Valor;


            int idFormatoCampo = ((PosTam)((SerieLP)balanza).ConfiguracionCampos["FORMATO"]).Pos + ((PosTam)((SerieLP)balanza).ConfiguracionCampos["FORMATO"]).Tamanio;
            // Running element number starting at 1, shared across all field lines and incremented
            // only when an element is actually added, so the numbers have no gaps.
            int posCampo = 1;

            int temp;
            Boolean END = false;

            for (temp = 1; temp < disenio.Length && !END; temp++)
            {
                // The key is at characters 3 and 4 of each line, as in AbrirEtiqueta.
                clave = disenio[temp].Substring(2, 2);
                if (clave == "*I") END = true;
                if (clave.Equals(CLAVECAMPO))
                {
                    int linea = 0;
                    String cadena3 = string.Empty;
                    String cadena4 = string.Empty;
                    String cadena5 = string.Empty;
                    int linea2 = 0;
                    int n = 0;
                    // Each field line is read as six fixed slots; linea2 moves 19 characters per
                    // slot.
                    for (n = 0; n < 6; n++)
                    {
                        PosTam posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["X"];
                        String cadena = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);
                        // Mirrored coordinates: x and y are measured from the far edges, so X 100
                        // on a label 400 wide gives 300. They are used only when the label prints
                        // rotated.
                        int x = ancho - int.Parse(cadena);

                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["Y"];
                        String cadena2 = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);
                        int y = alto - int.Parse(cadena2);

                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["TIPO"];
                        cadena3 = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);

                        Point point;
                        Elemento.ROTACION rotacion = ROTACION.R_0;
                        int rota = 0;
                        // The type "000" marks an empty slot, which is skipped.
                        if (cadena3 != "000")
                        {
                            foreach (Elemento campo in balanza.Elementos)
                            {
                                // Convert.ToInt16 throws when the type slot is not numeric.
                                if (campo.IdElemento == Convert.ToInt16(cadena3))
                                {
                                    Elemento elemento = null;
                                    if (campo is Elementos.SerieLP.CampoCase3)
                                    {
                                        elemento = campo.Clone() as Elementos.SerieLP.CampoCase3;

                                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO1"];
                                        int camp1 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        // On a rotated label the mirrored x and y replace the raw
                                        // text, zero-padded to the column width so the Int32.Parse
                                        // below reads them the same way.
                                        if (SerieLP.IMPRIMIR_ROTADO_180)
                                        {
                                            cadena = x.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["X"]).Tamanio));
                                            cadena2 = y.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["Y"]).Tamanio));
                                            // When the label prints rotated, the rotation code is
                                            // shifted by 180 degrees: 0 gives R_180, 1 R_270, 2
                                            // R_0 and 3 R_90. Unrotated, the plain mapping of 0,
                                            // 1, 2, 3 to 0, 90, 180 and 270 degrees applies.
                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                        }
                                        else
                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }

                                        // Representacion is the translated field name, looked up
                                        // through traductor by the template's NombreCampo.
                                        point = new System.Drawing.Point(Int32.Parse(cadena), Int32.Parse(cadena2));
                                        ((CampoCase3)elemento).Representacion = traductor.GetString(campo.NombreCampo);

                                        ((CampoCase3)elemento).Rotacion = rotacion;
                                        ((CampoCase3)elemento).Location = point;

                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO2"];
                                        String camp2 = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);
                                        // CAMPO2 holds the font code. Together with CAMPO4 it
                                        // decides between a built-in font and a Windows font.
                                        int fonApaisada = Int32.Parse(camp2);

                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO3"];
                                        String camp3 = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);
                                        int ancho = 0;
                                        // Among the text classes, only CampoCase3 reads CAMPO3, as
                                        // its width. The others keep their template width.
                                        ancho = Int32.Parse(camp3);

                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO4"];
                                        int camp4 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        // suma is only tested when CAMPO4 is 0, so in that case it
                                        // always equals CAMPO2.
                                        int suma = fonApaisada + camp4;
                                        // A CAMPO4 of 0 means a built-in font. Codes fall into
                                        // blocks of 20, each block one font family, and what
                                        // remains after the block start is the magnification.
                                        if (camp4 == 0)
                                        {
                                            ((CampoCase3)elemento).TipoFont = CampoCase3.TIPOFONT.Propio;
                                            // Codes 0 to 19 select F_12x17 directly.
                                            // Magnifications of 15 or more are shifted up by 3, so
                                            // code 16 becomes magnification 19.
                                            if (suma < 20)
                                            {
                                                if (fonApaisada >= 15)
                                                {
                                                    fonApaisada = fonApaisada + 3;
                                                }
                                                ((CampoCase3)elemento).Fuente = new LN.Fonts.Fuente("F_12x17", (Fuente.MAGNIFICACION)fonApaisada);
                                            }
                                            else if (suma >= 20 && suma < 40)
                                            {
                                                // For example, code 37 falls in the 20 to 39 block,
                                                // so F_16x28 with a remainder of 17, shifted to 20.
                                                rota = fonApaisada - 20;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                };
                                                ((CampoCase3)elemento).Fuente = new LN.Fonts.Fuente("F_16x28", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 40 && suma < 60)
                                            {
                                                rota = fonApaisada - 40;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoCase3)elemento).Fuente = new LN.Fonts.Fuente("F_9x14", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 60 && suma < 80)
                                            {
                                                rota = fonApaisada - 60;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoCase3)elemento).Fuente = new LN.Fonts.Fuente("F_16x32", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 80 && suma < 100)
                                            {
                                                // Codes of 100 or more fall through every block and
                                                // keep the cloned template's font.
                                                rota = fonApaisada - 80;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoCase3)elemento).Fuente = new LN.Fonts.Fuente("F_6x9", (Fuente.MAGNIFICACION)rota);
                                            }
                                        }
                                        else
                                        {
                                            ((CampoCase3)elemento).TipoFont = CampoCase3.TIPOFONT.Windows;
                                            posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO4"];
                                            // Windows font: the font number is characters 2 and 3
                                            // of CAMPO4's text followed by CAMPO2, minus 10, and
                                            // the magnification is CAMPO2's second character. For
                                            // example, a one-character CAMPO4 of "1" with CAMPO2
                                            // "23" gives "123", so 23 - 10 = 13 and magnification
                                            // 3.
                                            int camp5 = Int32.Parse((disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio) + camp2).Substring(1, 2)) - 10;
                                            int camp6 = Int32.Parse((camp2).Substring(1, 1));

                                            ((CampoCase3)elemento).FontVariable = (LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE)camp5;
                                            ((CampoCase3)elemento).MagnificacionW = (CampoCase3.MAGNIFICACION_WINDOWS)camp6;
                                        }
                                        ((CampoCase3)elemento).Size = new System.Drawing.Size(ancho, ((CampoCase3)elemento).Size.Height);

                                        ((CampoCase3)elemento).NumeroCampo = posCampo;
                                        // posCampo moves on only when an element is added, which
                                        // keeps the numbers dense for the message records.
                                        elementos.Add(elemento);
                                        posCampo++;
                                        // Stops at the first template with this id.
                                        break;
                                    }
                                    else if (campo is Elementos.SerieLP.CampoCase6)
                                    {
                                        // CampoCase6 is read like CampoCase3 except that CAMPO3 is
                                        // not read, so its width stays the template's.
                                        elemento = campo.Clone() as Elementos.SerieLP.CampoCase6;

                                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO1"];
                                        int camp1 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));


                                        // For a rotated label with alto 300 and Y 50, y is 250 and
                                        // is written back zero-padded as the new Y text before the
                                        // point is built.
                                        if (SerieLP.IMPRIMIR_ROTADO_180)
                                        {
                                            cadena = x.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["X"]).Tamanio));
                                            cadena2 = y.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["Y"]).Tamanio));
                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                        }
                                        else
                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }

                                        ((CampoCase6)elemento).Representacion = traductor.GetString(campo.NombreCampo);

                                        ((CampoCase6)elemento).Rotacion = rotacion;
                                        point = new System.Drawing.Point(Int32.Parse(cadena), Int32.Parse(cadena2));
                                        ((CampoCase6)elemento).Location = point;

                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO2"];
                                        String camp2 = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);
                                        int fonApaisada = Int32.Parse(camp2);

                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO4"];
                                        int camp4 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        int suma = fonApaisada + camp4;
                                        // Built-in path example: CAMPO2 65 with CAMPO4 0 falls in
                                        // the 60 to 79 block, giving F_16x32 with magnification 5.
                                        if (camp4 == 0)
                                        {
                                            ((CampoCase6)elemento).TipoFont = CampoCase6.TIPOFONT.Propio;
                                            if (suma < 20)
                                            {
                                                if (fonApaisada >= 15)
                                                {
                                                    fonApaisada = fonApaisada + 3;
                                                }
                                                ((CampoCase6)elemento).Fuente = new LN.Fonts.Fuente("F_12x17", (Fuente.MAGNIFICACION)fonApaisada);
                                            }
                                            else if (suma >= 20 && suma < 40)
                                            {
                                                rota = fonApaisada - 20;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                };
                                                ((CampoCase6)elemento).Fuente = new LN.Fonts.Fuente("F_16x28", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 40 && suma < 60)
                                            {
                                                rota = fonApaisada - 40;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoCase6)elemento).Fuente = new LN.Fonts.Fuente("F_9x14", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 60 && suma < 80)
                                            {
                                                rota = fonApaisada - 60;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoCase6)elemento).Fuente = new LN.Fonts.Fuente("F_16x32", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 80 && suma < 100)
                                            {
                                                rota = fonApaisada - 80;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoCase6)elemento).Fuente = new LN.Fonts.Fuente("F_6x9", (Fuente.MAGNIFICACION)rota);
                                            }
                                        }
                                        else
                                        {
                                            ((CampoCase6)elemento).TipoFont = CampoCase6.TIPOFONT.Windows;
                                            posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO4"];
                                            // Windows path example: a one-character CAMPO4 of "2"
                                            // with CAMPO2 "41" gives "241", so 41 - 10 = 31 and
                                            // magnification 1.
                                            int camp5 = Int32.Parse((disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio) + camp2).Substring(1, 2)) - 10;
                                            int camp6 = Int32.Parse((camp2).Substring(1, 1));

                                            ((CampoCase6)elemento).FontVariable = (LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE)camp5;
                                            ((CampoCase6)elemento).MagnificacionW = (CampoCase6.MAGNIFICACION_WINDOWS)camp6;
                                        }

                                        ((CampoCase6)elemento).NumeroCampo = posCampo;
                                        elementos.Add(elemento);
                                        posCampo++;
                                        break;
                                    }
                                    else if (campo is Elementos.SerieLP.CampoLP)
                                    {
                                        // CampoLP uses the same slot layout and leaves its width
                                        // unchanged.
                                        elemento = campo.Clone() as Elementos.SerieLP.CampoLP;

                                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO1"];
                                        int camp1 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        if (SerieLP.IMPRIMIR_ROTADO_180)
                                        {
                                            cadena = x.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["X"]).Tamanio));
                                            cadena2 = y.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["Y"]).Tamanio));

                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                        }
                                        else
                                        {
                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                        }
                                        point = new System.Drawing.Point(Int32.Parse(cadena), Int32.Parse(cadena2));
                                        ((CampoLP)elemento).Representacion = traductor.GetString(campo.NombreCampo);

                                        ((CampoLP)elemento).Rotacion = rotacion;
                                        ((CampoLP)elemento).Location = point;

                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO2"];
                                        String camp2 = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);
                                        int fonApaisada = Int32.Parse(camp2);

                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO4"];
                                        int camp4 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        int suma = fonApaisada + camp4;
                                        // Example: CAMPO2 45 with CAMPO4 0 falls in the 40 to 59
                                        // block, giving F_9x14 with magnification 5.
                                        if (camp4 == 0)
                                        {
                                            ((CampoLP)elemento).TipoFont = CampoLP.TIPOFONT.Propio;
                                            if (suma < 20)
                                            {
                                                if (fonApaisada >= 15)
                                                {
                                                    fonApaisada = fonApaisada + 3;
                                                }
                                                ((CampoLP)elemento).Fuente = new LN.Fonts.Fuente("F_12x17", (Fuente.MAGNIFICACION)fonApaisada);
                                            }
                                            else if (suma >= 20 && suma < 40)
                                            {
                                                rota = fonApaisada - 20;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                };
                                                ((CampoLP)elemento).Fuente = new LN.Fonts.Fuente("F_16x28", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 40 && suma < 60)
                                            {
                                                rota = fonApaisada - 40;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoLP)elemento).Fuente = new LN.Fonts.Fuente("F_9x14", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 60 && suma < 80)
                                            {
                                                rota = fonApaisada - 60;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoLP)elemento).Fuente = new LN.Fonts.Fuente("F_16x32", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 80 && suma < 100)
                                            {
                                                rota = fonApaisada - 80;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoLP)elemento).Fuente = new LN.Fonts.Fuente("F_6x9", (Fuente.MAGNIFICACION)rota);
                                            }
                                        }
                                        else
                                        {
                                            ((CampoLP)elemento).TipoFont = CampoLP.TIPOFONT.Windows;
                                            posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO4"];
                                            int camp5 = Int32.Parse((disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio) + camp2).Substring(1, 2)) - 10;
                                            int camp6 = Int32.Parse((camp2).Substring(1, 1));

                                            ((CampoLP)elemento).FontVariable = (LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE)camp5;
                                            ((CampoLP)elemento).MagnificacionW = (CampoLP.MAGNIFICACION_WINDOWS)camp6;
                                        }

                                        ((CampoLP)elemento).NumeroCampo = posCampo;
                                        elementos.Add(elemento);
                                        posCampo++;
                                        break;
                                    }
                                    else if (campo is Elementos.SerieLP.CampoCase5)
                                    {
                                        // CampoCase5 uses the same position, rotation and font
                                        // decoding. Its centring flag is set later from the
                                        // message records, matched by NumeroCampo.
                                        elemento = campo.Clone() as Elementos.SerieLP.CampoCase5;

                                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO1"];
                                        int camp1 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        if (SerieLP.IMPRIMIR_ROTADO_180)
                                        {
                                            cadena = x.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["X"]).Tamanio));
                                            cadena2 = y.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["Y"]).Tamanio));

                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                        }
                                        else
                                        {
                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                        }
                                        point = new System.Drawing.Point(Int32.Parse(cadena), Int32.Parse(cadena2));
                                        ((CampoCase5)elemento).Representacion = traductor.GetString(campo.NombreCampo);

                                        ((CampoCase5)elemento).Rotacion = rotacion;
                                        ((CampoCase5)elemento).Location = point;

                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO2"];
                                        String camp2 = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);
                                        int fonApaisada = Int32.Parse(camp2);

                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO4"];
                                        int camp4 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        int suma = fonApaisada + camp4;
                                        // Example: CAMPO2 83 with CAMPO4 0 falls in the 80 to 99
                                        // block, giving F_6x9 with magnification 3.
                                        if (camp4 == 0)
                                        {
                                            ((CampoCase5)elemento).TipoFont = CampoCase5.TIPOFONT.Propio;
                                            if (suma < 20)
                                            {
                                                if (fonApaisada >= 15)
                                                {
                                                    fonApaisada = fonApaisada + 3;
                                                }
                                                ((CampoCase5)elemento).Fuente = new LN.Fonts.Fuente("F_12x17", (Fuente.MAGNIFICACION)fonApaisada);
                                            }
                                            else if (suma >= 20 && suma < 40)
                                            {
                                                rota = fonApaisada - 20;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                };
                                                ((CampoCase5)elemento).Fuente = new LN.Fonts.Fuente("F_16x28", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 40 && suma < 60)
                                            {
                                                rota = fonApaisada - 40;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoCase5)elemento).Fuente = new LN.Fonts.Fuente("F_9x14", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 60 && suma < 80)
                                            {
                                                rota = fonApaisada - 60;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoCase5)elemento).Fuente = new LN.Fonts.Fuente("F_16x32", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 80 && suma < 100)
                                            {
                                                rota = fonApaisada - 80;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoCase5)elemento).Fuente = new LN.Fonts.Fuente("F_6x9", (Fuente.MAGNIFICACION)rota);
                                            }
                                        }
                                        else
                                        {
                                            ((CampoCase5)elemento).TipoFont = CampoCase5.TIPOFONT.Windows;
                                            posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO4"];
                                            int camp5 = Int32.Parse((disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio) + camp2).Substring(1, 2)) - 10;
                                            int camp6 = Int32.Parse((camp2).Substring(1, 1));

                                            ((CampoCase5)elemento).FontVariable = (LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE)camp5;
                                            ((CampoCase5)elemento).MagnificacionW = (CampoCase5.MAGNIFICACION_WINDOWS)camp6;
                                        }

                                        ((CampoCase5)elemento).NumeroCampo = posCampo;
                                        elementos.Add(elemento);
                                        posCampo++;
                                        break;
                                    }
                                    else if (campo is Elementos.SerieLP.CampoCase8)
                                    {
                                        // CampoCase8 is read the same way. Its symbol setting is
                                        // filled in from the message records.
                                        elemento = campo.Clone() as Elementos.SerieLP.CampoCase8;

                                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO1"];
                                        int camp1 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        if (SerieLP.IMPRIMIR_ROTADO_180)
                                        {
                                            cadena = x.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["X"]).Tamanio));
                                            cadena2 = y.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["Y"]).Tamanio));

                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                        }
                                        else
                                        {
                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                        }
                                        point = new System.Drawing.Point(Int32.Parse(cadena), Int32.Parse(cadena2));
                                        ((CampoCase8)elemento).Representacion = traductor.GetString(campo.NombreCampo);

                                        ((CampoCase8)elemento).Rotacion = rotacion;
                                        ((CampoCase8)elemento).Location = point;

                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO2"];
                                        String camp2 = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);
                                        int fonApaisada = Int32.Parse(camp2);

                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO4"];
                                        int camp4 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        int suma = fonApaisada + camp4;
                                        // Example: CAMPO2 18 with CAMPO4 0 stays in the first
                                        // block, F_12x17, and because 18 is 15 or more it becomes
                                        // magnification 21.
                                        if (camp4 == 0)
                                        {
                                            ((CampoCase8)elemento).TipoFont = CampoCase8.TIPOFONT.Propio;
                                            if (suma < 20)
                                            {
                                                if (fonApaisada >= 15)
                                                {
                                                    fonApaisada = fonApaisada + 3;
                                                }
                                                ((CampoCase8)elemento).Fuente = new LN.Fonts.Fuente("F_12x17", (Fuente.MAGNIFICACION)fonApaisada);
                                            }
                                            else if (suma >= 20 && suma < 40)
                                            {
                                                rota = fonApaisada - 20;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                };
                                                ((CampoCase8)elemento).Fuente = new LN.Fonts.Fuente("F_16x28", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 40 && suma < 60)
                                            {
                                                rota = fonApaisada - 40;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoCase8)elemento).Fuente = new LN.Fonts.Fuente("F_9x14", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 60 && suma < 80)
                                            {
                                                rota = fonApaisada - 60;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoCase8)elemento).Fuente = new LN.Fonts.Fuente("F_16x32", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 80 && suma < 100)
                                            {
                                                rota = fonApaisada - 80;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoCase8)elemento).Fuente = new LN.Fonts.Fuente("F_6x9", (Fuente.MAGNIFICACION)rota);
                                            }
                                        }
                                        else
                                        {
                                            ((CampoCase8)elemento).TipoFont = CampoCase8.TIPOFONT.Windows;
                                            posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO4"];
                                            int camp5 = Int32.Parse((disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio) + camp2).Substring(1, 2)) - 10;
                                            int camp6 = Int32.Parse((camp2).Substring(1, 1));

                                            ((CampoCase8)elemento).FontVariable = (LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE)camp5;
                                            ((CampoCase8)elemento).MagnificacionW = (CampoCase8.MAGNIFICACION_WINDOWS)camp6;
                                        }

                                        ((CampoCase8)elemento).NumeroCampo = posCampo;
                                        elementos.Add(elemento);
                                        posCampo++;
                                        break;
                                    }
                                    else if (campo is Elementos.SerieLP.CampoTamVariableLP)
                                    {
                                        // Variable-size LP fields are read like the other text
                                        // fields, and unlike CampoCase3 they take no width from
                                        // CAMPO3 here.
                                        elemento = campo.Clone() as Elementos.SerieLP.CampoTamVariableLP;

                                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO1"];
                                        int camp1 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        if (SerieLP.IMPRIMIR_ROTADO_180)
                                        {
                                            cadena = x.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["X"]).Tamanio));
                                            cadena2 = y.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["Y"]).Tamanio));

                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                        }
                                        else
                                        {
                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                        }
                                        point = new System.Drawing.Point(Int32.Parse(cadena), Int32.Parse(cadena2));
                                        ((CampoTamVariableLP)elemento).Representacion = traductor.GetString(campo.NombreCampo);

                                        ((CampoTamVariableLP)elemento).Rotacion = rotacion;
                                        ((CampoTamVariableLP)elemento).Location = point;

                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO2"];
                                        String camp2 = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);
                                        int fonApaisada = Int32.Parse(camp2);

                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO4"];
                                        int camp4 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        int suma = fonApaisada + camp4;
                                        if (camp4 == 0)
                                        {
                                            ((CampoTamVariableLP)elemento).TipoFont = CampoTamVariableLP.TIPOFONT.Propio;
                                            if (suma < 20)
                                            {
                                                if (fonApaisada >= 15)
                                                {
                                                    fonApaisada = fonApaisada + 3;
                                                }
                                                ((CampoTamVariableLP)elemento).Fuente = new LN.Fonts.Fuente("F_12x17", (Fuente.MAGNIFICACION)fonApaisada);
                                            }
                                            else if (suma >= 20 && suma < 40)
                                            {
                                                rota = fonApaisada - 20;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                };
                                                ((CampoTamVariableLP)elemento).Fuente = new LN.Fonts.Fuente("F_16x28", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 40 && suma < 60)
                                            {
                                                rota = fonApaisada - 40;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoTamVariableLP)elemento).Fuente = new LN.Fonts.Fuente("F_9x14", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 60 && suma < 80)
                                            {
                                                rota = fonApaisada - 60;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoTamVariableLP)elemento).Fuente = new LN.Fonts.Fuente("F_16x32", (Fuente.MAGNIFICACION)rota);
                                            }
                                            else if (suma >= 80 && suma < 100)
                                            {
                                                rota = fonApaisada - 80;
                                                if (rota >= 15)
                                                {
                                                    rota = rota + 3;
                                                }
                                                ((CampoTamVariableLP)elemento).Fuente = new LN.Fonts.Fuente("F_6x9", (Fuente.MAGNIFICACION)rota);
                                            }
                                        }
                                        else
                                        {
                                            ((CampoTamVariableLP)elemento).TipoFont = CampoTamVariableLP.TIPOFONT.Windows;
                                            posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO4"];
                                            int camp5 = Int32.Parse((disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio) + camp2).Substring(1, 2)) - 10;
                                            int camp6 = Int32.Parse((camp2).Substring(1, 1));

                                            ((CampoTamVariableLP)elemento).FontVariable = (LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE)camp5;
                                            ((CampoTamVariableLP)elemento).MagnificacionW = (CampoTamVariableLP.MAGNIFICACION_WINDOWS)camp6;
                                        }



                                        ((CampoTamVariableLP)elemento).NumeroCampo = posCampo;
                                        elementos.Add(elemento);
                                        posCampo++;
                                        break;
                                    }
                                    else if (campo is Logo)
                                    {
                                        // A logo takes its number from CAMPO2. Fixed logos are
                                        // searched and then programmable ones, and the later match
                                        // wins. An unknown number adds nothing and uses up no
                                        // NumeroCampo.
                                        Logo logo = null;

                                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO1"];
                                        int camp1 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        if (SerieLP.IMPRIMIR_ROTADO_180)
                                        {
                                            cadena = x.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["X"]).Tamanio));
                                            cadena2 = y.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["Y"]).Tamanio));

                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                        }
                                        else
                                        {
                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                        }
                                        point = new System.Drawing.Point(Int32.Parse(cadena), Int32.Parse(cadena2));
                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO2"];
                                        int aux = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        int valor;
                                        foreach (Logo logoFijo in balanza.LogosFijos)
                                        {
                                            valor = logoFijo.NumeroLogo;
                                            if (valor.Equals(aux))
                                            {
                                                logo = logoFijo.Clone() as Logo;
                                                break;
                                            }
                                        }

                                        foreach (Logo logoProgramable in balanza.LogosProgramables)
                                        {
                                            valor = logoProgramable.NumeroLogo;
                                            if (valor.Equals(aux))
                                            {
                                                logo = logoProgramable.Clone() as Logo;
                                                break;
                                            }
                                        }

                                        if (logo != null)
                                        {
                                            logo.Location = point;
                                            logo.Rotacion = rotacion;
                                            logo.NumeroCampo = posCampo;
                                            elementos.Add((Elemento)logo);
                                            posCampo++;
                                        }
                                        // Stops even when no logo was found, so no later template
                                        // is tried for this slot.
                                        break;
                                    }
                                    else if (campo is Rectangulo)
                                    {
                                        // Rectangle slots split the width across CAMPO1 and
                                        // CAMPO2, joined as digits: "1" and "20" give 120. CAMPO3
                                        // holds the height and CAMPO4 the thickness.
                                        elemento = campo.Clone() as Rectangulo;
                                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO1"];
                                        String camp0 = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);
                                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO2"];
                                        String campAncho = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);
                                        int anchoRectangulo = Int32.Parse(camp0 + campAncho);
                                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO3"];
                                        String campAlto = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);
                                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO4"];
                                        String campGrosor = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);
                                        // The slot's type id and the raw X and Y text go to the
                                        // constructor. The location is set again below once any
                                        // mirroring has been applied.
                                        Rectangulo rectangulo = new Rectangulo(Int32.Parse(cadena3), Int32.Parse(cadena), Int32.Parse(cadena2));
                                        rectangulo.Grosor = Int32.Parse(campGrosor);
                                        if (SerieLP.IMPRIMIR_ROTADO_180)
                                        {
                                            // On a rotated label the mirrored point is the
                                            // opposite corner, so width and height are subtracted
                                            // to get the top-left. For example, x 300 with width
                                            // 120 gives 180.
                                            rota = x - anchoRectangulo;
                                            cadena = rota.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["X"]).Tamanio));
                                            rota = y - Int32.Parse(campAlto);
                                            cadena2 = rota.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["Y"]).Tamanio));
                                        }
                                        rectangulo.Location = new System.Drawing.Point(Int32.Parse(cadena), Int32.Parse(cadena2));
                                        // The size is multiplied by Elemento.Factor; the location
                                        // is not.
                                        rectangulo.Size = new System.Drawing.Size(anchoRectangulo * Elemento.Factor, Int32.Parse(campAlto) * Elemento.Factor);
                                        rectangulo.NumeroCampo = posCampo;
                                        elementos.Add(rectangulo);
                                        posCampo++;
                                        break;
                                    }
                                    else if (campo is Elementos.SerieLP.Transporte)
                                    {
                                        // A Transporte slot is a vertical band. Its start is
                                        // CAMPO1 followed by the X text, its end is the Y text,
                                        // and its length is end minus start. For example, CAMPO1
                                        // "0", X "050" and Y "300" give start 50 and length 250,
                                        // at x 0.
                                        elemento = campo.Clone() as Elementos.SerieLP.Transporte;
                                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO1"];
                                        String campAlto = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio) + cadena;

                                        cadena = campAlto;
                                        string y1 = cadena2;
                                        int largoCodigo = Int32.Parse(cadena2) - Int32.Parse(campAlto);
                                        // On a rotated label the band is flipped within the label
                                        // height. With alto 400, start 50 and length 250, the new
                                        // start is 400 - 50 - 250 = 100.
                                        if (SerieLP.IMPRIMIR_ROTADO_180)
                                        {
                                            rota = alto - Int32.Parse(campAlto) - largoCodigo;
                                            cadena = rota.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["Y"]).Tamanio));
                                            rota = alto - Int32.Parse(y1);
                                            cadena2 = rota.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["Y"]).Tamanio));

                                        }
                                        point = new System.Drawing.Point(0, Int32.Parse(cadena));
                                        ((Transporte)elemento).Height = largoCodigo;
                                        ((Transporte)elemento).Location = point;
                                        ((Transporte)elemento).NumeroCampo = posCampo;
                                        elementos.Add(elemento);
                                        posCampo++;
                                        break;
                                    }
                                    else if (campo is Elementos.SerieLP.CodigoBarrasLP)
                                    {
                                        // Barcode slots: CAMPO2 plus CAMPO4 gives the ALTURA value
                                        // and CAMPO3 the SIMBOLO value, both cast directly to
                                        // their enums.
                                        elemento = campo.Clone() as Elementos.SerieLP.CodigoBarrasLP;

                                        posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO1"];
                                        int camp1 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        if (SerieLP.IMPRIMIR_ROTADO_180)
                                        {
                                            cadena = x.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["X"]).Tamanio));
                                            cadena2 = y.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["Y"]).Tamanio));

                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                        }
                                        else
                                        {
                                            if (camp1 == 1)
                                            {
                                                rotacion = ROTACION.R_90;
                                            }
                                            else if (camp1 == 2)
                                            {
                                                rotacion = ROTACION.R_180;
                                            }
                                            else if (camp1 == 3)
                                            {
                                                rotacion = ROTACION.R_270;
                                            }
                                            else if (camp1 == 0)
                                            {
                                                rotacion = ROTACION.R_0;
                                            }
                                        }
                                        point = new System.Drawing.Point(Int32.Parse(cadena), Int32.Parse(cadena2));
                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO2"];
                                        int aux = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO3"];
                                        int camp3 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));
                                        posAux = (PosTam)balanza.ConfiguracionCampos["CAMPO4"];
                                        int camp4 = Int32.Parse(disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio));

                                        int suma = aux + camp4;

                                        ((CodigoBarrasLP)elemento).Rotacion = rotacion;
                                        ((CodigoBarrasLP)elemento).Location = point;

                                        ((CodigoBarrasLP)elemento).Altura = (CodigoBarrasLP.ALTURA)suma;
                                        ((CodigoBarrasLP)elemento).Simbolo = (CodigoBarrasLP.SIMBOLO)camp3;
                                        ((CodigoBarrasLP)elemento).NumeroCampo = posCampo;
                                        elementos.Add(elemento);
                                        posCampo++;
                                        break;
                                    }
                                    else
                                    {
                                        // A template of any other class ends the search without
                                        // adding anything.
                                        break;
                                    }
                                }
                            }
                        }

                        // Types 157, 159 and 160 are lines built directly and not from a template.
                        // 159 is set inverse, 160 grey, and 157 gets neither flag here.
                        if (cadena3 != "000" && (cadena3 == "157" || cadena3 == "159" || cadena3 == "160"))
                        {
                            Elemento elemento = null;
                            elemento = new Elementos.SerieLP.LineaLP(Int32.Parse(cadena3));

                            posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO1"];
                            String campAncho = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);

                            posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO2"];
                            String anch = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);

                            // The length is CAMPO1 and CAMPO2 joined as digits, and the thickness
                            // is CAMPO3. On a rotated label both are subtracted from the mirrored
                            // point to find the top-left.
                            int ancho = Int32.Parse(campAncho + anch);

                            posAux = (PosTam)((SerieLP)balanza).ConfiguracionCampos["CAMPO3"];
                            String campAlto = disenio[temp].Substring(posAux.Pos + linea2, posAux.Tamanio);

                            if (SerieLP.IMPRIMIR_ROTADO_180)
                            {
                                rota = y - Int32.Parse(campAlto);
                                cadena2 = rota.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["Y"]).Tamanio));
                                rota = x - ancho;
                                cadena = rota.ToString(new string('0', ((PosTam)((SerieLP)balanza).ConfiguracionCampos["X"]).Tamanio));
                            }
                            // The width then becomes the stored length divided by
                            // Elemento.EscalaUnidades and then by Elemento.Factor, with integer
                            // division dropping any remainder.
                            point = new System.Drawing.Point(Int32.Parse(cadena), Int32.Parse(cadena2));
                            ((LineaLP)elemento).Location = point;
                            ((LineaLP)elemento).Grosor = Int32.Parse(campAlto);
                            ((LineaLP)elemento).Width = ancho / Elemento.EscalaUnidades / Elemento.Factor;
                            if (cadena3 == "159")
                            {
                                ((LineaLP)elemento).Inversa = true;
                                ((LineaLP)elemento).Gris = false;
                            }
                            if (cadena3 == "160")
                            {
                                ((LineaLP)elemento).Inversa = false;
                                ((LineaLP)elemento).Gris = true;
                            }
                            ((LineaLP)elemento).NumeroCampo = posCampo;
                            elementos.Add(elemento);
                            posCampo++;
                        }

                        // Next slot: slots are 19 characters apart.
                        linea2 = linea2 + 19;
                    }
                }

            }

            // Clears the static printer settings, so a file without a configuration 95 record
            // leaves them null and does not keep the previous LP label's values.
            SerieLP.CONTRASTE = null;
            SerieLP.FRONTERA = null;
            SerieLP.DISTANCIA_SALIDA = null;
            SerieLP.ENCABEZAMIENTO = null;
            SerieLP.CENTRADO_ETIQUETA = null;
            SerieLP.MODO_OPTO = null;
            SerieLP.MODO = null;
            SerieLP.RECOGEDOR_RIBBON = null;
            SerieLP.RECOGEDOR_PAPEL = null;
            SerieLP.VELOCIDAD = null;
            SerieLP.CENTRAR_ETIQUETA = null;
            SerieLP.OFFSET_ABAJO = null;
            SerieLP.OFFSET_ARRIBA = null;
            SerieLP.OFFSET_IZQUIERDA = null;
            SerieLP.OFFSET_DERECHA = null;
            SerieLP.CTRL_OFFSET = null;

            //ConfiguraciOn95
            String CLAVEC95 = ((PosTam)((SerieLP)balanza).configuracion95["CLAVE"]).Valor;
            clave = "";
            END = false;
            // Only the first configuration 95 record found is used. Each of its fixed slices is
            // copied as raw text into the matching SerieLP static.
            for (temp = 1; temp < disenio.Length && !END; temp++)
            {
                clave = disenio[temp].Substring(2, 2);
                if (clave.Equals("*I")) END = true;
                if (clave.Equals(CLAVEC95))
                {
                    String ncub = disenio[temp].ToString();
                    PosTam posAux = (PosTam)((SerieLP)balanza).configuracion95["MODO"];
                    SerieLP.MODO = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["CONTRASTE"];
                    SerieLP.CONTRASTE = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["FRONTERA"];
                    SerieLP.FRONTERA = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["MODOPUNTO"];
                    SerieLP.MODO_OPTO = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["DISTANCIA"];
                    SerieLP.DISTANCIA_SALIDA = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["ENCABEZAMIENTO"];
                    SerieLP.ENCABEZAMIENTO = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["CENTRADO"];
                    SerieLP.CENTRADO_ETIQUETA = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["RECOGEDOR"];
                    SerieLP.RECOGEDOR_PAPEL = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["RIBBON"];
                    SerieLP.RECOGEDOR_RIBBON = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["VELOCIDAD"];
                    SerieLP.VELOCIDAD = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["CENTRAR"];
                    SerieLP.CENTRAR_ETIQUETA = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["CTRLOFFSET"];
                    SerieLP.CTRL_OFFSET = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["OFFSETIZQUIERDA"];
                    SerieLP.OFFSET_IZQUIERDA = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["OFFSETDERECHA"];
                    SerieLP.OFFSET_DERECHA = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["OFFSETARRIBA"];
                    SerieLP.OFFSET_ARRIBA = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    posAux = (PosTam)((SerieLP)balanza).configuracion95["OFFSETABAJO"];
                    SerieLP.OFFSET_ABAJO = ncub.Substring(posAux.Pos, posAux.Tamanio);

                    break;
                }
            }

            //ConfiguracionMensaje
            String CLAVEC96 = ((PosTam)((SerieLP)balanza).configuracion96["CLAVE"]).Valor;
            temp = 0;
            END = false;

            for (temp = 0; temp < disenio.Length && !END; temp++)
            {
                clave = disenio[temp].Substring(2, 2);

                if (clave == "*I") END = true;
                if (clave.Equals(CLAVEC96))
                {
                    int suma = 21;
                    int linea = 0;
                    int cont = 0;

                    // Each message record holds up to five entries, each an element number
                    // (NUMERO1) and a data block (DATOS1), found at offset linea from the first
                    // entry's positions.
                    for (cont = 0; cont < 5; cont++)
                    {
                        PosTam posAux = (PosTam)((SerieLP)balanza).configuracion96["NUMERO1"];
                        String cadena = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);
                        posAux = (PosTam)((SerieLP)balanza).configuracion96["DATOS1"];
                        String cadena2 = disenio[temp].Substring(posAux.Pos + linea, posAux.Tamanio);

                        // An entry is applied to the first element of a message-capable class
                        // whose NumeroCampo matches. Elements of other classes, or with other
                        // numbers, are skipped.
                        foreach (Elemento item in elementos)
                        {
                            if (item is Elementos.SerieLP.CampoCase3)
                            {
                                if (((CampoCase3)item).NumeroCampo != Int32.Parse(cadena))
                                {
                                    continue;
                                }
                                // CampoCase3 data: character 1 is the mode (0 general), 2 the
                                // centring, 3 the separation (0 normal, 1 syllables, 2 words), 4
                                // the justification, and 5 to 7 the allergen font text.
                                String cadena3 = cadena2.Substring(0, 1);
                                String cadena4 = cadena2.Substring(2, 1);
                                String cadena5 = cadena2.Substring(1, 1);
                                String cadena6 = cadena2.Substring(3, 1);
                                String cadena7 = cadena2.Substring(4, 3);

                                if (cadena3 == "0")
                                {
                                    ((CampoCase3)item).Modo = CampoCase3.MODO.General;
                                }
                                else
                                {
                                    ((CampoCase3)item).Modo = CampoCase3.MODO.Particular;
                                }
                                if (cadena4 == "0")
                                {
                                    ((CampoCase3)item).Separacion = CampoCase3.SEPARACION.Normal;
                                }
                                else if (cadena4 == "1")
                                {
                                    ((CampoCase3)item).Separacion = CampoCase3.SEPARACION.Silabas;
                                }
                                else if (cadena4 == "2")
                                {
                                    ((CampoCase3)item).Separacion = CampoCase3.SEPARACION.Palabras;
                                }
                                if (cadena5 == "0")
                                {
                                    ((CampoCase3)item).Centrado = false;
                                }
                                else
                                {
                                    ((CampoCase3)item).Centrado = true;
                                }
                                if (cadena6 == "0")
                                {
                                    ((CampoCase3)item).Justificacion = false;
                                }
                                else
                                {
                                    ((CampoCase3)item).Justificacion = true;
                                }
                                ((CampoCase3)item).FontAlergenos = (cadena7);
                                // suma is the entry width of 21, and linea moves on by suma after
                                // each entry, whether or not the entry matched an element.
                                suma = 21;
                                break;
                            }
                            else if (item is Elementos.SerieLP.CampoCase6)
                            {
                                if (((CampoCase6)item).NumeroCampo != Int32.Parse(cadena))
                                {
                                    continue;
                                }
                                String cadena3 = cadena2.Substring(0, 1);
                                // CampoCase6 data: the mode character, then two characters of
                                // format text.
                                String cadena4 = cadena2.Substring(1, 2);
                                if (cadena3 == "0")
                                {
                                    ((CampoCase6)item).Modo = CampoCase6.MODO.General;
                                }
                                else
                                {
                                    ((CampoCase6)item).Modo = CampoCase6.MODO.Particular;
                                }

                                ((CampoCase6)item).Formato = (cadena4);
                                suma = 21;
                                break;
                            }
                            else if (item is Elementos.SerieLP.CampoCase7)
                            {
                                if (((CampoCase7)item).NumeroCampo != Int32.Parse(cadena))
                                {
                                    continue;
                                }
                                // CampoCase7 data: the mode character and one density character.
                                String cadena3 = cadena2.Substring(0, 1);
                                String cadena4 = cadena2.Substring(1, 1);
                                if (cadena3 == "0")
                                {
                                    ((CampoCase7)item).Modo = CampoCase7.MODO.General;
                                }
                                else
                                {
                                    ((CampoCase7)item).Modo = CampoCase7.MODO.Particular;
                                }

                                ((CampoCase7)item).Densidad = (cadena4);
                                suma = 21;
                                break;
                            }
                            else if (item is Elementos.SerieLP.CodigoBarrasLP)
                            {
                                if (((CodigoBarrasLP)item).NumeroCampo != Int32.Parse(cadena))
                                {
                                    continue;
                                }
                                // Barcode data: the mode character and one density character.
                                String cadena3 = cadena2.Substring(0, 1);
                                String cadena4 = cadena2.Substring(1, 1);
                                if (cadena3 == "0")
                                {
                                    ((CodigoBarrasLP)item).Modo = CodigoBarrasLP.MODO.General;
                                }
                                else
                                {
                                    ((CodigoBarrasLP)item).Modo = CodigoBarrasLP.MODO.Particular;
                                }

                                ((CodigoBarrasLP)item).Densidad = (cadena4);
                                suma = 21;
                                break;
                            }
                            else if (item is Elementos.SerieLP.CampoCase5)
                            {
                                if (((CampoCase5)item).NumeroCampo != Int32.Parse(cadena))
                                {
                                    continue;
                                }
                                // CampoCase5 data: the mode character and the centring flag.
                                String cadena3 = cadena2.Substring(0, 1);
                                String cadena4 = cadena2.Substring(1, 1);
                                if (cadena3 == "0")
                                {
                                    ((CampoCase5)item).Modo = CampoCase5.MODO.General;
                                }
                                else
                                {
                                    ((CampoCase5)item).Modo = CampoCase5.MODO.Particular;
                                }

                                if (cadena4 == "0")
                                {
                                    ((CampoCase5)item).Centrado = false;
                                }
                                else
                                {
                                    ((CampoCase5)item).Centrado = true;
                                }

                                suma = 21;
                                break;
                            }
                            else if (item is Elementos.SerieLP.CampoCase8)
                            {
                                if (((CampoCase8)item).NumeroCampo != Int32.Parse(cadena))
                                {
                                    continue;
                                }
                                // CampoCase8 data: the mode, then the symbol setting, where 0 is
                                // no, 1 yes and 2 in front.
                                String cadena3 = cadena2.Substring(0, 1);
                                String cadena4 = cadena2.Substring(1, 1);
                                if (cadena3 == "0")
                                {
                                    ((CampoCase8)item).Modo = CampoCase8.MODO.General;
                                }
                                else
                                {
                                    ((CampoCase8)item).Modo = CampoCase8.MODO.Particular;
                                }

                                if (cadena4 == "0")
                                {
                                    ((CampoCase8)item).Simbolo = CampoCase8.SIMBOLO.No;
                                }
                                else if (cadena4 == "1")
                                {
                                    ((CampoCase8)item).Simbolo = CampoCase8.SIMBOLO.Si;
                                }
                                else if (cadena4 == "2")
                                {
                                    ((CampoCase8)item).Simbolo = CampoCase8.SIMBOLO.Delante;
                                }

                                suma = 21;
                                break;
                            }
                        }
                        linea = linea + suma;
                    }
                }
            }

            // Same image block handling as AbrirEtiqueta: the image is cleared first and rebuilt
            // only when a marker line is found.
            imagenFondo = null;

            temp = 0;
            END = false;
            for (; temp < disenio.Length && !END; temp++)
            {
                if (disenio[temp].Contains("***Imagen***"))
                {
                    dimensiones = Int32.Parse(disenio[temp].Substring(12));
                    END = true;
                }
            }
            if (END)
            {
                byte[] ImagenBytes = new byte[dimensiones];
                int indice = 0;
                for (; temp < disenio.Length; temp++)
                {
                    try
                    {
                        ImagenBytes[indice] = Convert.ToByte(disenio[temp]);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    indice++;
                }
                imagenFondo = Image.FromStream(new MemoryStream(ImagenBytes));
            }
        }

        private void traducirImagen()
        {
            int lineas = 0;
            int numero = 0;
            arrayImgFondo = new byte[dimensiones];
            Boolean end = true;
            for (; lineas < dimensiones && !end; lineas++)
            {
                numero = Int32.Parse(cadenaImgFondo.Substring(0, 1));
                if (cadenaImgFondo.Length >= numero)
                {
                    byte valor = Convert.ToByte(cadenaImgFondo.Substring(1, numero));
                    arrayImgFondo[lineas] = valor;
                    cadenaImgFondo = cadenaImgFondo.Substring(numero + 1);
                }
                else
                {
                    end = true;
                }
            }

            // Decodes arrayImgFondo, sized by dimensiones, into the shared background image.
            imagenFondo = Image.FromStream(new MemoryStream(arrayImgFondo));
        }
        #endregion

        #region Guardar
        /// <summary>
        /// Writes the layout in the current series' format and makes path_ the design's path. For
        /// labels, imgFondo is embedded as an image block; for tickets it is not used.
        /// </summary>
        public void Save(String path_, Image imgFondo)
        {
            path = path_;
            // PC scales get the XML writer, and nothing below runs for them.
            if (balanza.Modelo == Balanza.MODELO.BALANZA_PC)
            {
                SaveLabelCS1100(path);
                return;
            }

            // Text is encoded with the ANSI code page of the current culture, so the same
            // characters can produce different bytes on machines with different regional settings.
            using (StreamWriter sw = new StreamWriter(path, false, System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage)))
            {
                sw.NewLine = "\r\n";
                if (tipo == TIPO.ETIQUETA)
                {
                    // The Balanza writes the dimension line. Each section after it starts with a
                    // line break, and the last section is not followed by one.
                    balanza.EscribirTxDimensiones(sw, this);

                    if (balanza is SerieLP)
                    {
                        // LP writes every element kind in one call, so the four checks together
                        // mean any element at all.
                        if (HayCampos || HayCamposDeTamVariable || HayRectangulos || HayRectangulosConInverso)
                        {
                            sw.Write(sw.NewLine);
                            EscribirTxCampos(sw);
                        }
                    }
                    else
                    {

                        if (HayCampos)
                        {
                            sw.Write(sw.NewLine);
                            EscribirTxCampos(sw);

                            // Variable-width records are written only for SERIE_L, and only when
                            // ordinary fields exist as well.
                            if (HayCamposDeTamVariable && balanza.Modelo == Balanza.MODELO.SERIE_L)
                            {
                                sw.Write(sw.NewLine);
                                EscribirTxCamposTamVariable(sw);
                            }
                        }

                        if (HayRectangulos)
                        {
                            sw.Write(sw.NewLine);
                            EscribirTxRectangulos(sw);
                        }

                        if (HayRectangulosConInverso)
                        {
                            sw.Write(sw.NewLine);
                            EscribirTxRectangulosConInverso(sw);
                        }
                    }

                    // The image block is left out when writing send.txt in the application folder.
                    if (path != Application.StartupPath + "\\send.txt")
                    {
                        if (imgFondo != null)
                        {
                            System.IO.MemoryStream ms = new System.IO.MemoryStream();
                            imgFondo.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                            Byte[] image = ms.ToArray();
                            sw.Write(sw.NewLine);
                            int temp = 0;
                            // Image block: a marker line ending with the byte count, then one
                            // decimal byte per line, which is the layout the readers expect.
                            sw.Write("***Imagen***" + image.Length);
                            for (; temp <= image.Length - 1; temp++)
                            {
                                sw.Write(sw.NewLine);
                                String aux = image[temp].ToString();
                                sw.Write(aux);
                            }
                        }
                    }

                }
                else
                {
                    // Tickets are written by the Balanza, with the header group line appended last
                    // so ConfigurarCamposTicket finds it as the final line.
                    balanza.GuardarTicket(this, sw);
                    GuardarGrupo(sw);
                }
                sw.Close();
            }
        }

        private void GuardarGrupo(StreamWriter sw)
        {
            // For example, group 3 writes "****Id Group of ticket headers:3".
            String cadena = COMIENZO_GRUPO + "Id Group of ticket headers:" + idGrupoCabeceras;
            sw.WriteLine(cadena);
        }
        #endregion

        public void QuitarFiltroMensajes()
        {
            // Takes every element off the application's message filter list. It is called before
            // the list is discarded on open, undo and redo.
            foreach (Elemento elem in elementos)
            {
                Application.RemoveMessageFilter(elem);
            }
        }

        /// <summary>
        /// For tickets after undo or redo: refills each container with the headers and logos lying
        /// entirely inside its bounds, then sets the height from the lowest element.
        /// </summary>
        private void RecolocarControles()
        {
            //Cogemos su top, abajo, derecha y izquierda

            Rectangle recDelMax = new Rectangle(0, 0, 0, 0);

            int top;

            foreach (Elemento elem in elementos)
            {
                if (elem is TicketContenedor)
                {
                    ((TicketContenedor)elem).BorrarElementos();
                    foreach (Elemento conte in elementos)
                    {
                        if (conte is TicketLogo || conte is TicketCabecera)
                        {
                            // Containment uses the full bounds, so a header that crosses a
                            // container's edge belongs to no container.
                            if (elem.Bounds.Contains(conte.Bounds))
                            {
                                // A container of type CABECERAS collects headers; any other
                                // container collects logos.
                                if (((TicketContenedor)elem).Tipo == TicketContenedor.TIPO.CABECERAS)
                                {
                                    ((TicketContenedor)elem).AddCabecera(conte as TicketCabecera);
                                }
                                else
                                {
                                    ((TicketContenedor)elem).AddLogo(conte as TicketLogo);
                                }
                            }
                        }
                    }
                }

                // Keeps the bounds of the element whose bottom edge is lowest.
                if (elem.Bounds.Bottom > recDelMax.Bottom)
                {
                    recDelMax = elem.Bounds;
                }
            }

            // The height is that bottom plus half the element's height rounded up. For example,
            // bottom 500 and height 25 give 500 + 13 = 513.
            top = recDelMax.Bottom + Convert.ToInt16(Math.Ceiling((double)recDelMax.Size.Height / 2));

            // Assigning through Alto raises SizeChanged when the value changes.
            Alto = top;

        }
        #region Guardar Campos

        /// <summary>
        /// Writes the fixed record prefix and returns its length, so callers know how much of the
        /// record is left. For example, with a two-digit MAESTRA, a two-character key, a two-digit
        /// GRUPO and a three-digit FORMATO, format 25 writes "00", the key, "50", "A" and "025",
        /// and returns 10.
        /// </summary>
        private int EscribirCabeceraTx(StreamWriter sw, System.Collections.Hashtable configuracion)
        {
            int linea = 0;
            String master = linea.ToString(new string('0', ((PosTam)configuracion["MAESTRA"]).Tamanio));
            sw.Write(master);
            String clave = ((PosTam)configuracion["CLAVE"]).Valor;
            sw.Write(clave);

            // The group is always 50 and the operation always "A". Only the format number changes
            // between designs.
            int gruplin = 50;
            String grupo = gruplin.ToString(new string('0', ((PosTam)configuracion["GRUPO"]).Tamanio));
            sw.Write(grupo);

            String operac = "A";
            sw.Write(operac);

            int formato = this.idFormato;
            String formatoLinea = formato.ToString(new string('0', ((PosTam)configuracion["FORMATO"]).Tamanio));
            sw.Write(formatoLinea);

            int lineaLength = master.Length + clave.Length + grupo.Length + operac.Length + formatoLinea.Length;

            return lineaLength;
        }

        /// <summary>
        /// Non-LP series: every non-rectangle element becomes one record after a shared header.
        /// When the next record would exceed TamanioRegistro, the line is padded and a new
        /// header-led line begins.
        /// </summary>
        private void EscribirTxCampos(StreamWriter sw)
        {
            if (!(balanza.Modelo == Balanza.MODELO.SERIE_LP))
            {
                int lineaLength = EscribirCabeceraTx(sw, balanza.ConfiguracionCampos);

                int final = balanza.TamanioRegistro - lineaLength;
                int suma = 0;
                foreach (Elemento elem in elementos)
                {
                    // Rectangles are excluded by a type-name substring test, so both rectangle
                    // classes are left out.
                    if (!elem.GetType().Name.Contains("Rectangulo"))
                    {
                        // The overflow test uses the previous element's record length as the
                        // estimate for this one; for the first element suma is 0. The rest of the
                        // line is padded with spaces before a new header starts.
                        if (final - suma < 0)
                        {
                            if (final > 0)
                            {
                                sw.Write(new String(' ', final));
                            }

                            sw.Write(sw.NewLine);
                            EscribirCabeceraTx(sw, balanza.ConfiguracionCampos);
                            // The budget restarts from the first header's length, which is the
                            // same for every header.
                            final = balanza.TamanioRegistro - lineaLength;
                        }
                        //TIPO SERIE 500 = cabecera campo = 145;
                        String a = elem.IdElemento.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["TIPO"])).Tamanio));
                        // SERIE_500 headers are written with type 145 and their NumeroCabecera in
                        // ANCHO, matching how AbrirEtiqueta recognises them.
                        if (elem.NombreCampo != null && elem.NombreCampo.StartsWith("Cabecera") && balanza.Modelo == Balanza.MODELO.SERIE_500)
                        {
                            a = 145.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["TIPO"])).Tamanio));
                        }
                        sw.Write(a);
                        string b = elem.Location.X.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["X"])).Tamanio));
                        sw.Write(b);
                        String c = elem.Location.Y.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["Y"])).Tamanio));
                        sw.Write(c);
                        String d = string.Empty;
                        d = elem.IdRotacion.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["ROTACION"])).Tamanio));
                        sw.Write(d);
                        String e = string.Empty;
                        if (elem is CodigoBarrasDataBarExp)
                        {
                            e = Convert.ToInt32(((CodigoBarrasDataBarExp)elem).NombreFuente).ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["FONT"])).Tamanio));
                        }
                        else if (elem is CodigoBarrasDataBar)
                        {
                            e = Convert.ToInt32(((CodigoBarrasDataBar)elem).NombreFuente).ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["FONT"])).Tamanio));
                        }
                        else if (elem is CodigoBarras)
                        {
                            e = elem.Height.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["FONT"])).Tamanio));
                        }
                        else if (elem is Logo)
                        {
                            e = ((Logo)elem).NumeroLogo.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["FONT"])).Tamanio));
                        }
                        else if (elem is Linea)
                        {
                            e = ((Linea)elem).Grosor.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["FONT"])).Tamanio));
                        }
                        else if (elem is Campo)
                        {
                            String fuen = ((Campo)elem).Fuente.TipoFuente;
                            // For the L6 key, F_8x17 is written under the F_6x9 id.
                            if (((PosTam)(balanza.ConfiguracionCampos["CLAVE"])).Valor == "L6" && fuen == "F_8x17")
                            {
                                fuen = "F_6x9";
                            }
                            // Font code is magnification plus font id times 20. For example, id 2
                            // and magnification 7 give 47, which AbrirEtiqueta splits back into 2
                            // and 7.
                            e = (Convert.ToInt16(((Campo)elem).Fuente.Magnificacion) + (Convert.ToInt16(Fonts.Fuente.ObtenerIdTipoFuente(fuen)) * 20)).ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["FONT"])).Tamanio));
                        }

                        sw.Write(e);
                        String f = string.Empty;
                        if (elem is CampoTamVariable)
                        {
                            // Variable-size fields write width 0 on SERIE_L, whose widths go in a
                            // separate record, or when the width is 0. Otherwise the width fills
                            // ANCHO.
                            if (elem.Width == 0 || balanza.Modelo == Balanza.MODELO.SERIE_L)
                            {
                                f = 0.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["ANCHO"])).Tamanio));
                            }
                            else
                            {
                                f = elem.Size.Width.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["ANCHO"])).Tamanio));
                            }
                        }
                        else if (elem.NombreCampo != null && elem.NombreCampo.StartsWith("Cabecera") && balanza.Modelo == Balanza.MODELO.SERIE_500)
                        {
                            f = ((Campo)elem).NumeroCabecera.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["ANCHO"])).Tamanio));
                        }
                        else if (elem.NombreCampo != null && (elem.NombreCampo.ToLower().Equals("preguntanutricional") || elem.NombreCampo.ToLower().Equals("respuestanutricional")) && balanza.Modelo == Balanza.MODELO.SERIE_500)
                        {
                            f = ((Nutricionales)elem).NumeroPreguntaRespuesta.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["ANCHO"])).Tamanio));
                        }
                        else if (elem.NombreCampo != null && ((elem.NombreCampo.ToLower().Equals("precioofertaconsimbolo") || elem.NombreCampo.ToLower().Equals("importedespuesofertaconsimbolo")
                            || elem.NombreCampo.ToLower().Equals("pesoconsimbolo") || elem.NombreCampo.ToLower().Equals("precioconsimbolo")
                            || elem.NombreCampo.ToLower().Equals("importeconsimbolo")) && balanza.Modelo == Balanza.MODELO.SERIE_500))
                        {
                            f = ((CampoConSimbolo)elem).PosicionDelSimbolo.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["ANCHO"])).Tamanio));
                        }
                        else if (elem.NombreCampo != null && (elem.NombreCampo.ToLower().Equals("codigobarrasean128")))
                        {
                            f = ((CodigoBarrasDataBar128)elem).OrigenEAN128.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["ANCHO"])).Tamanio));
                        }
                        else
                        {
                            f = 0.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCampos["ANCHO"])).Tamanio));
                        }
                        sw.Write(f);
                        // The length of this record, used both to reduce the budget and as the
                        // estimate for the next overflow check.
                        suma = a.Length + b.Length + c.Length + d.Length + e.Length + f.Length;
                        final = final - suma;
                    }
                }
                // Pads the last record line with spaces to the full length.
                if (final > 0) sw.Write(new string(' ', final));
            }
            else if (balanza.Modelo == Balanza.MODELO.SERIE_LP)
            {
                ((SerieLP)balanza).EscribirCampos(sw, this);
                // After EscribirCampos, elements of the seven message-capable classes are grouped
                // five to a message record. posCampo is the slot within the record, suma the
                // number of finished records, and linea the element's 1-based position in the
                // whole list.
                int posCampo = 1;
                int linea = 1;
                int suma = 0;
                String cadenaMensaje = "";
                Boolean mostrar = false;
                int cont = 0;
                foreach (Elemento elem in elementos)
                {
                    if (elem.GetType().Name == "CampoCase3" || elem.GetType().Name == "CampoCase5" || elem.GetType().Name == "CampoCase6" || elem.GetType().Name == "CampoCase7"
                        || elem.GetType().Name == "CampoTamVariableLP" || elem.GetType().Name == "CodigoBarrasLP" || elem.GetType().Name == "CampoCase8")
                    {
                        cont++;
                        if (cont == 1)
                        {
                            // The first element opens a record (true argument). The returned text
                            // is only used here for its length and emptiness; the zero padding
                            // below is the only thing written here directly.
                            cadenaMensaje = cadenaMensaje + ((SerieLP)balanza).EscribirMensaje96(sw, elem, posCampo, suma, IdFormato, true, mostrar, linea);
                            posCampo++;
                        }
                        else if (posCampo < 6)
                        {
                            cadenaMensaje = cadenaMensaje + ((SerieLP)balanza).EscribirMensaje96(sw, elem, posCampo, suma, IdFormato, false, mostrar, linea);
                            posCampo++;
                        }
                        else
                        {
                            // A sixth element closes the record: it is padded with zeros to 130
                            // characters, and a new record opens with this element in slot 1 and
                            // mostrar set for all later calls.
                            mostrar = true;
                            posCampo = 1;
                            cont = 1;
                            if (cadenaMensaje != "" && cadenaMensaje.Length < 130)
                            {
                                // For example, 105 characters written need 25 zeros.
                                int restante = 130 - cadenaMensaje.Length;
                                cadenaMensaje = new string('0', restante);
                                sw.Write(cadenaMensaje);
                            }
                            suma = suma + 1;
                            cadenaMensaje = "";
                            cadenaMensaje = cadenaMensaje + ((SerieLP)balanza).EscribirMensaje96(sw, elem, posCampo, suma, IdFormato, true, mostrar, linea);
                            posCampo++;
                        }
                    }
                    linea++;
                }
                // The last open record is padded the same way.
                if (cadenaMensaje != "" && cadenaMensaje.Length < 130)
                {
                    int restante = 130 - cadenaMensaje.Length;
                    cadenaMensaje = new string('0', restante);
                    sw.Write(cadenaMensaje);
                }
            }
        }

        /// <summary>
        /// Writes only elements whose exact type is CampoTamVariable. Each record carries the width
        /// in CAMPO3, so AbrirEtiqueta can find the field by id and location and restore its width.
        /// </summary>
        private void EscribirTxCamposTamVariable(StreamWriter sw)
        {
            int lineaLength = EscribirCabeceraTx(sw, balanza.ConfiguracionCamposTamVariable);

            int final = balanza.TamanioRegistro - lineaLength;
            int suma = 0;
            foreach (Elemento elem in elementos)
            {
                if (elem.GetType().Name.Equals("CampoTamVariable"))
                {
                    if (final - suma < 0)
                    {
                        if (final > 0)
                        {
                            sw.Write(new String(' ', final));
                        }

                        sw.Write(sw.NewLine);
                        EscribirCabeceraTx(sw, balanza.ConfiguracionCamposTamVariable);
                        final = balanza.TamanioRegistro - lineaLength;
                    }
                    String a = elem.IdElemento.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCamposTamVariable["TIPO"])).Tamanio));
                    sw.Write(a);
                    string b = elem.Location.X.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCamposTamVariable["X"])).Tamanio));
                    sw.Write(b);
                    String c = elem.Location.Y.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCamposTamVariable["Y"])).Tamanio));
                    sw.Write(c);
                    String d = elem.IdRotacion.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCamposTamVariable["CAMPO1"])).Tamanio));
                    sw.Write(d);
                    String idFuente = ((Campo)elem).Fuente.TipoFuente;
                    int id = ((Campo)elem).Fuente.IdFuenteTicket;
                    // F_8x17 is written with font id 4; every other font uses its IdFuenteTicket.
                    if (idFuente == "F_8x17")
                    {
                        id = 4;
                    }

                    String e = (Convert.ToInt16(((Campo)elem).Fuente.Magnificacion) + (Convert.ToInt16(id) * 20)).ToString(new string('0', ((PosTam)(balanza.ConfiguracionCamposTamVariable["CAMPO2"])).Tamanio));
                    sw.Write(e);
                    String f = 0.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCamposTamVariable["CAMPO3"])).Tamanio));
                    if (elem.Width != 0)
                    {
                        f = elem.Size.Width.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCamposTamVariable["CAMPO3"])).Tamanio));
                    }
                    sw.Write(f);
                    // CAMPO4 is always zero.
                    String g = 0.ToString(new string('0', ((PosTam)(balanza.ConfiguracionCamposTamVariable["CAMPO4"])).Tamanio));
                    sw.Write(g);
                    suma = a.Length + b.Length + c.Length + d.Length + e.Length + f.Length + g.Length;
                    final = final - suma;
                }
            }
            if (final > 0) sw.Write(new string(' ', final));
        }

        /// <summary>
        /// Same wrapping scheme for plain rectangles, matched by exact type name. Columns are
        /// written in the order type, X, Y, ANCHO, ALTO, GROSOR, which must agree with the
        /// positions in ConfiguracionRectangulos that AbrirEtiqueta reads.
        /// </summary>
        private void EscribirTxRectangulos(StreamWriter sw)
        {
            int lineaLength = EscribirCabeceraTx(sw, balanza.ConfiguracionRectangulos);

            int final = balanza.TamanioRegistro - lineaLength;
            int suma = 0;
            foreach (Elemento elem in elementos)
            {
                if (elem.GetType().Name.Equals("Rectangulo"))
                {
                    if (final - suma < 0)
                    {
                        if (final > 0)
                        {
                            sw.Write(new String(' ', final));
                        }

                        sw.Write(sw.NewLine);
                        EscribirCabeceraTx(sw, balanza.ConfiguracionRectangulos);
                        final = balanza.TamanioRegistro - lineaLength;
                    }
                    String a = elem.IdElemento.ToString(new string('0', ((PosTam)(balanza.ConfiguracionRectangulos["TIPO"])).Tamanio));
                    sw.Write(a);
                    string b = elem.Location.X.ToString(new string('0', ((PosTam)(balanza.ConfiguracionRectangulos["X"])).Tamanio));
                    sw.Write(b);
                    String c = elem.Location.Y.ToString(new string('0', ((PosTam)(balanza.ConfiguracionRectangulos["Y"])).Tamanio));
                    sw.Write(c);
                    String d = elem.Size.Width.ToString(new string('0', ((PosTam)(balanza.ConfiguracionRectangulos["ANCHO"])).Tamanio));
                    sw.Write(d);
                    String e = elem.Size.Height.ToString(new string('0', ((PosTam)(balanza.ConfiguracionRectangulos["ALTO"])).Tamanio));
                    sw.Write(e);

                    String f = ((Rectangulo)elem).Grosor.ToString(new string('0', ((PosTam)(balanza.ConfiguracionRectangulos["GROSOR"])).Tamanio));
                    sw.Write(f);
                    suma = a.Length + b.Length + c.Length + e.Length + d.Length + f.Length;
                    final = final - suma;
                }
            }
            if (final > 0) sw.Write(new string(' ', final));
        }

        /// <summary>
        /// Inverse rectangles use their own table. SERIE_500 reads these back as its only rectangle
        /// records.
        /// </summary>
        private void EscribirTxRectangulosConInverso(StreamWriter sw)
        {
            int lineaLength = EscribirCabeceraTx(sw, balanza.ConfiguracionRectangulosConInverso);

            int final = balanza.TamanioRegistro - lineaLength;
            int suma = 0;
            foreach (Elemento elem in elementos)
            {
                if (elem.GetType().Name.Equals("RectanguloConInverso"))
                {
                    if (final - suma < 0)
                    {
                        if (final > 0)
                        {
                            sw.Write(new String(' ', final));
                        }

                        sw.Write(sw.NewLine);
                        EscribirCabeceraTx(sw, balanza.ConfiguracionRectangulosConInverso);
                        final = balanza.TamanioRegistro - lineaLength;
                    }
                    String a = elem.IdElemento.ToString(new string('0', ((PosTam)(balanza.ConfiguracionRectangulosConInverso["TIPO"])).Tamanio));
                    sw.Write(a);
                    string b = elem.Location.X.ToString(new string('0', ((PosTam)(balanza.ConfiguracionRectangulosConInverso["X"])).Tamanio));
                    sw.Write(b);
                    String c = elem.Location.Y.ToString(new string('0', ((PosTam)(balanza.ConfiguracionRectangulosConInverso["Y"])).Tamanio));
                    sw.Write(c);
                    String d = elem.Size.Width.ToString(new string('0', ((PosTam)(balanza.ConfiguracionRectangulosConInverso["ANCHO"])).Tamanio));
                    sw.Write(d);
                    String e = elem.Size.Height.ToString(new string('0', ((PosTam)(balanza.ConfiguracionRectangulosConInverso["ALTO"])).Tamanio));
                    sw.Write(e);

                    String f = ((Rectangulo)elem).Grosor.ToString(new string('0', ((PosTam)(balanza.ConfiguracionRectangulosConInverso["GROSOR"])).Tamanio));
                    sw.Write(f);

                    suma = a.Length + b.Length + c.Length + e.Length + d.Length + f.Length;
                    final = final - suma;
                }
            }
            if (final > 0) sw.Write(new String(' ', final));
        }

        #endregion

        #region Cargar Campos

        /// <summary>
        /// Builds the fixed ticket template from top to bottom: logo and header containers, sample
        /// sale lines with translated labels, barcode and recipe. Each item sits below the previous
        /// one with a gap of half that item's height rounded up, so bottom 40 and height 25 put the
        /// next top at 53.
        /// </summary>
        public void CargarCamposTicket()
        {
            TicketContenedor contenedor14 = new TicketContenedor("Logo1", TicketContenedor.TIPO.LOGOS, 0, 0, 0, this.Ancho);
            AddElemento(contenedor14);

            int top = contenedor14.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor14.Size.Height / 2));

            TicketContenedor contenedor = new TicketContenedor("PosicionCabecera1", 0, 0, 0, top, this.Ancho);
            AddElemento(contenedor);

            top = contenedor.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor.Size.Height / 2));

            TicketContenedor contenedor16 = new TicketContenedor("Logo2", TicketContenedor.TIPO.LOGOS, 1, 0, top, this.Ancho);
            AddElemento(contenedor16);

            top = contenedor16.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor16.Size.Height / 2));

            // Sample date: the culture's short pattern with the month shown as an abbreviated name
            // and a two-digit year, in upper case. In the time pattern "H" becomes "HH".
            String fecha = System.DateTime.Now.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern.Replace("MM", "MMM").Replace("yyyy", "yy")).ToUpper();
            String hora = System.DateTime.Now.ToString(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern.Replace("H", "HH"));

            List<String> lstCadenas = new List<string>(new String[] { fecha, hora, traductor.GetString("Operacion") });
            TicketLineaCampos linea3 = new TicketLineaCampos("LineaFechaHoraTicket", lstCadenas, this.Ancho, true);
            linea3.Location = new Point(0, top);
            AddElemento(linea3);

            top = linea3.Bottom + Convert.ToInt16(Math.Ceiling((double)linea3.Size.Height / 2));

            String cadena = traductor.GetString("Vendedor");
            lstCadenas = new List<string>(new String[] { cadena });
            TicketLineaCamposOpcional linea4 = new TicketLineaCamposOpcional("NombreVendedor", lstCadenas, this.Ancho, true);
            linea4.Location = new Point(0, top);
            AddElemento(linea4);

            top = linea4.Bottom + Convert.ToInt16(Math.Ceiling((double)linea4.Size.Height / 2));

            TicketContenedor contenedor5 = new TicketContenedor("PosicionCabecera2", 1, 0, 0, top, this.Ancho);
            AddElemento(contenedor5);

            top = contenedor5.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor5.Size.Height / 2));

            lstCadenas = new List<string>(new String[] { traductor.GetString("Art"), traductor.GetString("txt_kg"), traductor.GetString("txt_Ekg"), traductor.GetString("txt_E") });
            TicketLineaCampos linea6 = new TicketLineaCampos("LineaCabeceraVenta", lstCadenas, this.Ancho, true);
            linea6.Location = new Point(0, top);
            AddElemento(linea6);

            top = linea6.Bottom + Convert.ToInt16(Math.Ceiling((double)linea6.Size.Height / 2));

            TicketContenedor contenedor7 = new TicketContenedor("PosicionCabecera3", 2, 0, 0, top, this.Ancho);
            AddElemento(contenedor7);

            top = contenedor7.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor7.Size.Height / 2));

            lstCadenas = new List<String>(new String[] { traductor.GetString("DatosLineaVenta") });
            TicketLineaCampos linea8 = new TicketLineaCampos("LineaVenta", lstCadenas, this.Ancho, true);
            linea8.Location = new Point(0, top);
            AddElemento(linea8);

            top = linea8.Bottom + Convert.ToInt16(Math.Ceiling((double)linea8.Size.Height / 2));

            // Literal sample values shown in the template.
            lstCadenas = new List<String>(new String[] { "       0.350", "5.25", "1.84" });
            TicketLineaCampos linea9 = new TicketLineaCampos("LineaPesosVenta", lstCadenas, this.Ancho, false);
            linea9.Location = new Point(0, top);
            AddElemento(linea9);

            top = linea9.Bottom + Convert.ToInt16(Math.Ceiling((double)linea9.Size.Height / 2));

            Linea linea10 = new Linea(DashStyle.Custom, Color.DarkGray);
            linea10.Location = new Point(350, top);
            AddElemento(linea10);

            // The gap after the line is taken from linea9's height.
            top = linea10.Bottom + Convert.ToInt16(Math.Ceiling((double)linea9.Size.Height / 2));

            TicketContenedor contenedor11 = new TicketContenedor("PosicionCabecera4", 3, 0, 0, top, this.Ancho);
            AddElemento(contenedor11);

            top = contenedor11.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor11.Size.Height / 2));

            lstCadenas = new List<String>(new String[] { traductor.GetString("DatosTotal"), "1.84" });
            TicketLineaCampos linea12 = new TicketLineaCampos("NumLineasImporteTotal", lstCadenas, this.Ancho, true);
            linea12.Location = new Point(0, top);
            AddElemento(linea12);

            top = linea12.Bottom + Convert.ToInt16(Math.Ceiling((double)linea12.Size.Height / 2));

            lstCadenas = new List<String>(new String[] { traductor.GetString("DatosDescuento"), "0.18" });
            TicketLineaCampos linea13 = new TicketLineaCampos("LineaDescuento", lstCadenas, this.Ancho, true);
            linea13.Location = new Point(0, top);
            AddElemento(linea13);

            top = linea13.Bottom + Convert.ToInt16(Math.Ceiling((double)linea13.Size.Height / 2));

            lstCadenas = new List<String>(new String[] { traductor.GetString("DatosTotal"), "1.66" });

            TicketLineaCampos linea20 = new TicketLineaCampos("NumLineasImporteTotalConDto", lstCadenas, this.Ancho, false);
            linea20.Location = new Point(0, top);
            AddElemento(linea20);

            top = linea20.Bottom + Convert.ToInt16(Math.Ceiling((double)linea20.Size.Height / 2));

            // Adds linea20 to linea12's ListaCamposCambiar. The same pairing is made for linea15,
            // linea21, linea22 and linea25.
            linea12.ListaCamposCambiar.Add(linea20);

            lstCadenas = new List<String>(new String[] { traductor.GetString("DatosTotalPta"), "306" });
            TicketLineaCampos linea14 = new TicketLineaCampos("NumLineasImporteTotalMonedaSec", lstCadenas, this.Ancho, true);
            linea14.Location = new Point(0, top);
            AddElemento(linea14);

            top = linea14.Bottom + Convert.ToInt16(Math.Ceiling((double)linea14.Size.Height / 2));

            lstCadenas = new List<String>(new String[] { traductor.GetString("DatosDescuento"), "0.18" });
            TicketLineaCampos linea15 = new TicketLineaCampos("LineaDescuentoMonedaSec", lstCadenas, this.Ancho, false);
            linea15.Location = new Point(0, top);
            AddElemento(linea15);

            top = linea15.Bottom + Convert.ToInt16(Math.Ceiling((double)linea15.Size.Height / 2));

            linea13.ListaCamposCambiar.Add(linea15);

            lstCadenas = new List<String>(new String[] { traductor.GetString("DatosTotalPta"), "275" });
            TicketLineaCampos linea21 = new TicketLineaCampos("NumLineasImporteTotalMonedaSecConDtoTotal", lstCadenas, this.Ancho, false);
            linea21.Location = new Point(0, top);
            AddElemento(linea21);

            top = linea21.Bottom + Convert.ToInt16(Math.Ceiling((double)linea21.Size.Height / 2));

            linea14.ListaCamposCambiar.Add(linea21);

            lstCadenas = new List<String>(new String[] { traductor.GetString("IVA"), "0.10" });
            TicketLineaCampos linea16 = new TicketLineaCampos("LineaIVA", lstCadenas, this.Ancho, true);
            linea16.Location = new Point(0, top);
            AddElemento(linea16);

            top = linea16.Bottom + Convert.ToInt16(Math.Ceiling((double)linea16.Size.Height / 2));

            lstCadenas = new List<String>(new String[] { traductor.GetString("Contado"), "1.66" });
            TicketLineaCampos linea17 = new TicketLineaCampos("ModoPagoMonedaPrincipal", lstCadenas, this.Ancho, false);
            linea17.Location = new Point(0, top);
            AddElemento(linea17);

            top = linea17.Bottom + Convert.ToInt16(Math.Ceiling((double)linea17.Size.Height / 2));

            lstCadenas = new List<String>(new String[] { traductor.GetString("Pta"), "275" });
            TicketLineaCampos linea18 = new TicketLineaCampos("ModoPagoMonedaSecundaria", lstCadenas, this.Ancho, false);
            linea18.Location = new Point(0, top);
            AddElemento(linea18);

            top = linea18.Bottom + Convert.ToInt16(Math.Ceiling((double)linea18.Size.Height / 2));

            lstCadenas = new List<String>(new String[] { traductor.GetString("DatosEntregado"), "5.00" });
            TicketLineaCampos linea19 = new TicketLineaCampos("Entregado", lstCadenas, this.Ancho, true);
            linea19.Location = new Point(0, top);
            AddElemento(linea19);

            top = linea19.Bottom + Convert.ToInt16(Math.Ceiling((double)linea19.Size.Height / 2));


            lstCadenas = new List<String>(new String[] { traductor.GetString("DatosCambio1"), "3.34" });
            TicketLineaCampos linea22 = new TicketLineaCampos("CambioMonedaPrincipal", lstCadenas, this.Ancho, false);
            linea22.Location = new Point(0, top);
            AddElemento(linea22);

            top = linea22.Bottom + Convert.ToInt16(Math.Ceiling((double)linea22.Size.Height / 2));

            linea19.ListaCamposCambiar.Add(linea22);

            lstCadenas = new List<String>(new String[] { traductor.GetString("DatosCambio2"), "557" });
            TicketLineaCampos linea23 = new TicketLineaCampos("CambioMonedaSecundaria", lstCadenas, this.Ancho, true);
            linea23.Location = new Point(0, top);
            AddElemento(linea23);

            top = linea23.Bottom + Convert.ToInt16(Math.Ceiling((double)linea23.Size.Height / 2));

            lstCadenas = new List<String>(new String[] { traductor.GetString("DatosTotalDivisa1"), "0.55 Sw. F" });
            TicketLineaCamposOpcional linea24 = new TicketLineaCamposOpcional("TotalDivisa1", lstCadenas, this.Ancho, true);
            linea24.Location = new Point(0, top);
            AddElemento(linea24);

            top = linea24.Bottom + Convert.ToInt16(Math.Ceiling((double)linea24.Size.Height / 2));

            lstCadenas = new List<String>(new String[] { traductor.GetString("DatosTotalDivisa2"), "0.66 Dkr. " });
            TicketLineaCamposOpcional linea25 = new TicketLineaCamposOpcional("TotalDivisa2", lstCadenas, this.Ancho, false);
            linea25.Location = new Point(0, top);
            AddElemento(linea25);

            top = linea25.Bottom + Convert.ToInt16(Math.Ceiling((double)linea25.Size.Height / 2));

            linea24.ListaCamposCambiar.Add(linea25);

            lstCadenas = new List<String>(new String[] { traductor.GetString("CambioMoneda") });
            TicketLineaCampos linea26 = new TicketLineaCampos("CambioEuroTicket", lstCadenas, this.Ancho, false);
            // Centred horizontally using the width of its first field.
            linea26.Location = new Point((this.Ancho - linea26.LstCampos[0].Size.Width) / 2, top);
            AddElemento(linea26);

            top = linea26.Bottom + Convert.ToInt16(Math.Ceiling((double)linea26.Size.Height / 2));

            TicketContenedor contenedor27 = new TicketContenedor("PosicionCabecera5", 4, 0, 0, top, this.Ancho);
            AddElemento(contenedor27);

            top = contenedor27.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor27.Size.Height / 2));

            TicketCodigoBarras codigo28 = new TicketCodigoBarras("CodigoBarras");
            codigo28.Location = new Point((this.Ancho - codigo28.Size.Width) / 2, top);
            AddElemento(codigo28);

            // The gap after the barcode is taken from contenedor27's height.
            top = codigo28.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor27.Size.Height / 2));

            TicketContenedor contenedor29 = new TicketContenedor("PosicionCabecera6", 5, 0, 0, top, this.Ancho);
            AddElemento(contenedor29);

            top = contenedor29.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor29.Size.Height / 2));

            TicketContenedor contenedor30 = new TicketContenedor("Logo3", TicketContenedor.TIPO.LOGOS, 0, 0, top, this.Ancho);
            AddElemento(contenedor30);

            top = contenedor30.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor30.Size.Height / 2));

            TicketContenedor contenedor31 = new TicketContenedor("PosicionCabecera7", 6, 0, 0, top, this.Ancho);
            AddElemento(contenedor31);

            top = contenedor31.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor31.Size.Height / 2));

            TicketContenedor contenedor32 = new TicketContenedor("Logo4", TicketContenedor.TIPO.LOGOS, 0, 0, top, this.Ancho);
            AddElemento(contenedor32);

            top = contenedor32.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor32.Size.Height / 2));

            TicketContenedor contenedor33 = new TicketContenedor("PosicionCabecera8", 7, 0, 0, top, this.Ancho);
            AddElemento(contenedor33);

            top = contenedor33.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor33.Size.Height / 2));

            TicketContenedor contenedor34 = new TicketContenedor("PosicionCabecera9", 8, 0, 0, top, this.Ancho);
            AddElemento(contenedor34);

            top = contenedor34.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor34.Size.Height / 2));

            lstCadenas = new List<String>(new String[] { traductor.GetString("DatosPuntosFidelidad"), "10" });
            TicketLineaCamposOpcional linea35 = new TicketLineaCamposOpcional("PtosFidelidad", lstCadenas, this.Ancho, true);
            linea35.Location = new Point(0, top);
            AddElemento(linea35);

            top = linea35.Bottom + Convert.ToInt16(Math.Ceiling((double)linea35.Size.Height / 2));

            lstCadenas = new List<String>(new String[] { traductor.GetString("LeAtendio"), traductor.GetString("Vendedor") });
            TicketLineaCamposOpcional linea36 = new TicketLineaCamposOpcional("Atendido", lstCadenas, this.Ancho, true);
            linea36.Location = new Point(0, top);
            AddElemento(linea36);

            top = linea36.Bottom + Convert.ToInt16(Math.Ceiling((double)linea36.Size.Height / 2));

            TicketContenedor contenedor37 = new TicketContenedor("PosicionCabecera10", 9, 0, 0, top, this.Ancho);
            AddElemento(contenedor37);

            top = contenedor37.Bottom + Convert.ToInt16(Math.Ceiling((double)contenedor37.Size.Height / 2));

            TicketReceta receta = new TicketReceta("Recetas", traductor.GetString("Recetas"), TicketCampo.ALINEACION.IZQUIERDA);
            receta.Location = new Point(0, top);
            AddElemento(receta);

            // The recipe gets a full height of space below it, not half.
            top = receta.Bottom + receta.Size.Height;

            // The final height is set through Alto, so SizeChanged fires.
            Alto = top;
        }

        /// <summary>
        /// Applies the ticket file at path to the template built by CargarCamposTicket: format
        /// number, line modes and fonts, logos and header texts. Elements are found by template
        /// name, so the template must exist first. A missing file leaves everything unchanged.
        /// </summary>
        public void ConfigurarCamposTicket()
        {
            String[] disenio = null;
            if (File.Exists(path))
            {
                // Read with the culture's ANSI code page, as Save writes it, and split on CRLF,
                // with empty lines dropped.
                using (StreamReader stream = new StreamReader(path, System.Text.Encoding.GetEncoding(System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage)))
                {
                    String lectura = stream.ReadToEnd();
                    stream.Close();
                    disenio = lectura.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }

                // Group line: only the single character after the colon is parsed. A last line
                // without the **** prefix resets the group to 0.
                String cadenaCabeceras = disenio[disenio.Length - 1];

                if (cadenaCabeceras.StartsWith(COMIENZO_GRUPO))
                {
                    cadenaCabeceras = cadenaCabeceras.Substring(cadenaCabeceras.IndexOf(':') + 1, 1);
                    int.TryParse(cadenaCabeceras, out idGrupoCabeceras);
                }
                else
                {
                    idGrupoCabeceras = 0;
                }
            }
            if (disenio == null) return;

            PosTam pos = this.Balanza.ConfiguracionTicket3["FORMATO"] as PosTam;
            String cadena = disenio[0].Substring(pos.Pos, pos.Tamanio);
            int aux = 0;
            if (!int.TryParse(cadena, out aux))
            {
                aux = 2;
            }
            this.IdFormato = aux;

            // Each line is checked against the three ticket record keys in turn.
            foreach (String linea in disenio)
            {
                pos = this.Balanza.ConfiguracionTicket2["CLAVE"] as PosTam;
                if (linea.Substring(pos.Pos, pos.Tamanio) == pos.Valor)
                {
                    Elemento elem = this.ObtenerElemento("CodigoBarras");
                    PosTam posAux = this.Balanza.ConfiguracionTicket2["FORMATO_EAN"] as PosTam;
                    String valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    ((TicketCodigoBarras)elem).Formato = (TicketCodigoBarras.FORMATO)(Convert.ToInt32(valor));
                    if (balanza.Modelo == Balanza.MODELO.SERIE_500)
                    {
                        posAux = this.Balanza.ConfiguracionTicket2["VISIBLE_EAN"] as PosTam;
                        // On SERIE_500 the VISIBLE_EAN value is inverted: 0 shows the barcode and
                        // any other number hides it.
                        if ((Convert.ToBoolean(Convert.ToInt16(linea.Substring(posAux.Pos, posAux.Tamanio)))) == false)
                        {
                            ((TicketCodigoBarras)elem).Visible = true;
                        }
                        else
                        {
                            ((TicketCodigoBarras)elem).Visible = false;
                        }
                    }

                    elem = this.ObtenerElemento("PtosFidelidad");
                    posAux = this.Balanza.ConfiguracionTicket2["MODO_PTOS_FIDELIDAD"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    // Mode, font, magnification and separation are read as numbers and cast
                    // directly to their enums. ObtenerFuenteTicket turns the font number into a
                    // font name.
                    int num = Int32.Parse(valor);
                    ((TicketLineaCamposOpcional)elem).ModoOpcional = (TicketCampo.MODO_OPCIONAL)num;


                    posAux = this.Balanza.ConfiguracionTicket2["FONT_PTOS_FIDELIDAD"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    String fuen = Fonts.Fuente.ObtenerFuenteTicket(num);
                    ((TicketLineaCampos)elem).NombreFuente = (fuen);

                    posAux = this.Balanza.ConfiguracionTicket2["MAGNIFICACION_PTOS_FIDELIDAD"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    ((TicketLineaCampos)elem).Magnificacion = (Fonts.Fuente.MAGNIFICACION)num;

                    posAux = this.Balanza.ConfiguracionTicket2["SEPARACION_PTOS_FIDELIDAD"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    ((TicketLineaCampos)elem).Separacion = num;

                    elem = this.ObtenerElemento("Atendido");
                    posAux = this.Balanza.ConfiguracionTicket2["MODO_TEXTO_ATENDIDO"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    ((TicketLineaCamposOpcional)elem).ModoOpcional = (TicketCampo.MODO_OPCIONAL)num;

                    posAux = this.Balanza.ConfiguracionTicket2["FONT_TEXTO_ATENDIDO"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    fuen = Fonts.Fuente.ObtenerFuenteTicket(num);
                    ((TicketLineaCampos)elem).NombreFuente = (fuen);

                    posAux = this.Balanza.ConfiguracionTicket2["MAGNIFICACION_TEXTO_ATENDIDO"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    ((TicketLineaCampos)elem).Magnificacion = (Fonts.Fuente.MAGNIFICACION)num;

                    posAux = this.Balanza.ConfiguracionTicket2["SEPARACION_ATENDIDO"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    ((TicketLineaCampos)elem).Separacion = num;

                    elem = this.ObtenerElemento("Recetas");
                    posAux = this.Balanza.ConfiguracionTicket2["MODO_RECETA"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    ((TicketReceta)elem).Visible = (Convert.ToBoolean(num));

                    posAux = this.Balanza.ConfiguracionTicket2["NUMERO_RECETA"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    ((TicketReceta)elem).NumeroReceta = (num);

                    posAux = this.Balanza.ConfiguracionTicket2["SEPARACION_RECETA"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    ((TicketReceta)elem).Separacion = num;

                    ////////////////////LOGOS//////////////
                    elem = this.ObtenerElemento("Logo1");
                    posAux = this.Balanza.ConfiguracionTicket2["NUMERO_LOGO1"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    // Logo number 0 means no logo at this position.
                    if (num > 0)
                    {
                        CargarLogo(elem as TicketContenedor, num, linea, "LOGO1");
                    }

                    elem = this.ObtenerElemento("Logo2");
                    posAux = this.Balanza.ConfiguracionTicket2["NUMERO_LOGO2"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    if (num > 0)
                    {
                        CargarLogo(elem as TicketContenedor, num, linea, "LOGO2");
                    }

                    elem = this.ObtenerElemento("Logo3");
                    posAux = this.Balanza.ConfiguracionTicket2["NUMERO_LOGO3"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    if (num > 0)
                    {
                        CargarLogo(elem as TicketContenedor, num, linea, "LOGO3");
                    }


                    elem = this.ObtenerElemento("Logo4");
                    posAux = this.Balanza.ConfiguracionTicket2["NUMERO_LOGO4"] as PosTam;
                    valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    num = Int32.Parse(valor);
                    if (num > 0)
                    {
                        CargarLogo(elem as TicketContenedor, num, linea, "LOGO4");
                    }
                }

                //Cabecera
                pos = this.Balanza.ConfiguracionTicket3["CLAVE"] as PosTam;
                String clave = linea.Substring(pos.Pos, pos.Tamanio);
                if (pos.Valor == clave)
                {
                    PosTam posAux = this.Balanza.ConfiguracionTicket3["OPERACION"] as PosTam;
                    String valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                    // Only "A" header records are applied, and header number 0 is skipped.
                    if ("A".Equals(valor))
                    {
                        posAux = this.Balanza.ConfiguracionTicket3["NUMERO_CABECERA"] as PosTam;
                        valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                        int numCabecera = Int32.Parse(valor);

                        if (numCabecera > 0)
                        {
                            posAux = this.Balanza.ConfiguracionTicket3["UBICACION"] as PosTam;
                            valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                            //Se suma 1 porque el numero de cabecera en el .tx debe ir de [0 a numero de lineas] y el de la baza de [1 al numero de lineas]
                            TicketContenedor contenedor = ObtenerElemento("PosicionCabecera" + (Int32.Parse(valor) + 1)) as TicketContenedor;

                            posAux = this.Balanza.ConfiguracionTicket3["MODO"] as PosTam;
                            valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                            int modo = Int32.Parse(valor);

                            posAux = this.Balanza.ConfiguracionTicket3["FONT"] as PosTam;
                            valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                            String fuente = Fonts.Fuente.ObtenerFuenteTicket(Int32.Parse(valor));

                            posAux = this.Balanza.ConfiguracionTicket3["MAGNIFICACION"] as PosTam;
                            valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                            int mag = Int32.Parse(valor);

                            posAux = this.Balanza.ConfiguracionTicket3["LINEA"] as PosTam;
                            valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                            int tipoLinea = Int32.Parse(valor);

                            posAux = this.Balanza.ConfiguracionTicket3["EFECTO"] as PosTam;
                            valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                            int tipoEfecto = Int32.Parse(valor);

                            posAux = this.Balanza.ConfiguracionTicket3["ALINEACION"] as PosTam;
                            valor = linea.Substring(posAux.Pos, posAux.Tamanio);
                            int alineacion = Int32.Parse(valor);

                            posAux = this.Balanza.ConfiguracionTicket3["TEXTO"] as PosTam;
                            // The text slot is measured in bytes. Characters are added one at a
                            // time until ContarBytes reaches the slot size, so double-byte
                            // characters fill it with fewer characters. Trailing spaces are then
                            // trimmed.
                            int cuento=0;
                            int i=0;
                            valor= String.Empty;
                            do
                            {                                
                                valor += linea.Substring(posAux.Pos + cuento, 1);
                                i = balanza.ContarBytes(valor);
                                cuento++;
                            }                                                            
                            while (i < posAux.Tamanio);
                            String texto = valor.TrimEnd(new char[]{' '});

                            TicketCabecera cabecera = new TicketCabecera(numCabecera, "Cabecera" + numCabecera, texto,
                                (TicketCampo.ALINEACION)alineacion, string.Empty, idGrupoCabeceras);
                            cabecera.ModoOpcional = (TicketCampo.MODO_OPCIONAL)modo;
                            cabecera.NombreFuente = fuente;
                            cabecera.Magnificacion = (Fonts.Fuente.MAGNIFICACION)mag;
                            cabecera.TipoLinea = (TicketCampo.TIPO_LINEA)tipoLinea;
                            cabecera.Efecto = (TicketCampo.EFECTO_LINEA)tipoEfecto;
                            // The header goes both into its container and into the design's list.
                            contenedor.AddElemento(cabecera);
                            AddElemento(cabecera);
                        }
                    }
                }

                pos = this.Balanza.ConfiguracionTicket1["CLAVE"] as PosTam;
                if (linea.Substring(pos.Pos, pos.Tamanio) == pos.Valor)
                {
                    // Ticket1 carries the display settings of the fixed lines, which are found by
                    // template name.
                    Elemento elem = this.ObtenerElemento("LineaFechaHoraTicket");
                    PosTam posAux = this.Balanza.ConfiguracionTicket1["MODO_FECHA"] as PosTam;
                    int num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Modo = (TicketCampo.MODO_OBLIGATORIO)num;
                    posAux = this.Balanza.ConfiguracionTicket1["FONT_FECHA"] as PosTam;
                    String fuen = Fonts.Fuente.ObtenerFuenteTicket(Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio)));
                    ((TicketLineaCampos)elem).NombreFuente = (fuen);
                    posAux = this.Balanza.ConfiguracionTicket1["MAGNIFICACION_FECHA"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Magnificacion = (Fonts.Fuente.MAGNIFICACION)num;
                    posAux = this.Balanza.ConfiguracionTicket1["SEPARACION_FECHA"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Separacion = num;

                    elem = this.ObtenerElemento("NombreVendedor");
                    posAux = this.Balanza.ConfiguracionTicket1["MODO_DPTO"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCamposOpcional)elem).ModoOpcional = (TicketCampo.MODO_OPCIONAL)num;
                    posAux = this.Balanza.ConfiguracionTicket1["FONT_DPTO"] as PosTam;
                    fuen = Fonts.Fuente.ObtenerFuenteTicket(Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio)));
                    ((TicketCampo)elem).NombreFuente = (fuen);
                    posAux = this.Balanza.ConfiguracionTicket1["MAGNIFICACION_DPTO"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketCampo)elem).Magnificacion = (Fonts.Fuente.MAGNIFICACION)num;
                    posAux = this.Balanza.ConfiguracionTicket1["SEPARACION_DPTO"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketCampo)elem).Separacion = num;

                    elem = this.ObtenerElemento("LineaCabeceraVenta");
                    posAux = this.Balanza.ConfiguracionTicket1["MODO_ART_KG"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Modo = (TicketCampo.MODO_OBLIGATORIO)num;
                    posAux = this.Balanza.ConfiguracionTicket1["FONT_ART_KG"] as PosTam;
                    fuen = Fonts.Fuente.ObtenerFuenteTicket(Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio)));
                    ((TicketLineaCampos)elem).NombreFuente = (fuen);
                    posAux = this.Balanza.ConfiguracionTicket1["MAGNIFICACION_ART_KG"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Magnificacion = (Fonts.Fuente.MAGNIFICACION)num;
                    posAux = this.Balanza.ConfiguracionTicket1["SEPARACION_ART_KG"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Separacion = num;

                    elem = this.ObtenerElemento("LineaVenta");
                    posAux = this.Balanza.ConfiguracionTicket1["MODO_DESCRIPCION_LINEA_VENTA"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Modo = (TicketCampo.MODO_OBLIGATORIO)num;
                    posAux = this.Balanza.ConfiguracionTicket1["FONT_DESCRIPCION_LINEA_VENTA"] as PosTam;
                    fuen = Fonts.Fuente.ObtenerFuenteTicket(Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio)));
                    ((TicketLineaCampos)elem).NombreFuente = (fuen);
                    posAux = this.Balanza.ConfiguracionTicket1["MAGNIFICACION_DESCRIPCION_LINEA_VENTA"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Magnificacion = (Fonts.Fuente.MAGNIFICACION)num;
                    posAux = this.Balanza.ConfiguracionTicket1["SEPARACION_LINEA_VENTA"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Separacion = num;

                    elem = this.ObtenerElemento("NumLineasImporteTotal");
                    posAux = this.Balanza.ConfiguracionTicket1["MODO_TEXTO_TOTAL_PRICIPAL"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Modo = (TicketCampo.MODO_OBLIGATORIO)num;
                    posAux = this.Balanza.ConfiguracionTicket1["FONT_TEXTO_TOTAL_PRICIPAL"] as PosTam;
                    fuen = Fonts.Fuente.ObtenerFuenteTicket(Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio)));
                    ((TicketLineaCampos)elem).NombreFuente = (fuen);
                    posAux = this.Balanza.ConfiguracionTicket1["MAGNIFICACION_TEXTO_TOTAL_PRICIPAL"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Magnificacion = (Fonts.Fuente.MAGNIFICACION)num;
                    posAux = this.Balanza.ConfiguracionTicket1["SEPARACION_TOTAL_PRICIPAL"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Separacion = num;

                    elem = this.ObtenerElemento("NumLineasImporteTotalMonedaSec");
                    posAux = this.Balanza.ConfiguracionTicket1["MODO_TEXTO_TOTAL_SECUNDARIO"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Modo = (TicketCampo.MODO_OBLIGATORIO)num;
                    posAux = this.Balanza.ConfiguracionTicket1["FONT_TEXTO_TOTAL_SECUNDARIO"] as PosTam;
                    fuen = Fonts.Fuente.ObtenerFuenteTicket(Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio)));
                    ((TicketLineaCampos)elem).NombreFuente = (fuen);
                    posAux = this.Balanza.ConfiguracionTicket1["MAGNIFICACION_TEXTO_TOTAL_SECUNDARIO"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Magnificacion = (Fonts.Fuente.MAGNIFICACION)num;
                    posAux = this.Balanza.ConfiguracionTicket1["SEPARACION_TOTAL_SECUNDARIO"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Separacion = num;

                    elem = this.ObtenerElemento("LineaDescuento");
                    posAux = this.Balanza.ConfiguracionTicket1["MODO_DESCUENTO"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Modo = (TicketCampo.MODO_OBLIGATORIO)num;
                    posAux = this.Balanza.ConfiguracionTicket1["FONT_DESCUENTO"] as PosTam;
                    fuen = Fonts.Fuente.ObtenerFuenteTicket(Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio)));
                    ((TicketLineaCampos)elem).NombreFuente = (fuen);
                    posAux = this.Balanza.ConfiguracionTicket1["MAGNIFICACION_DESCUENTO"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Magnificacion = (Fonts.Fuente.MAGNIFICACION)num;
                    posAux = this.Balanza.ConfiguracionTicket1["SEPARACION_DESCUENTO"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Separacion = num;

                    elem = this.ObtenerElemento("LineaIVA");
                    posAux = this.Balanza.ConfiguracionTicket1["MODO_IVA"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Modo = (TicketCampo.MODO_OBLIGATORIO)num;
                    posAux = this.Balanza.ConfiguracionTicket1["FONT_IVA"] as PosTam;
                    fuen = Fonts.Fuente.ObtenerFuenteTicket(Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio)));
                    ((TicketLineaCampos)elem).NombreFuente = (fuen);
                    posAux = this.Balanza.ConfiguracionTicket1["MAGNIFICACION_IVA"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Magnificacion = (Fonts.Fuente.MAGNIFICACION)num;
                    posAux = this.Balanza.ConfiguracionTicket1["SEPARACION_IVA"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Separacion = num;

                    elem = this.ObtenerElemento("TotalDivisa1");
                    posAux = this.Balanza.ConfiguracionTicket1["MODO_DIVISA"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCamposOpcional)elem).ModoOpcional = (TicketCampo.MODO_OPCIONAL)num;
                    posAux = this.Balanza.ConfiguracionTicket1["FONT_DIVISA"] as PosTam;
                    fuen = Fonts.Fuente.ObtenerFuenteTicket(Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio)));
                    ((TicketLineaCampos)elem).NombreFuente = (fuen);
                    posAux = this.Balanza.ConfiguracionTicket1["MAGNIFICACION_DIVISA"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Magnificacion = (Fonts.Fuente.MAGNIFICACION)num;
                    posAux = this.Balanza.ConfiguracionTicket1["SEPARACION_DIVISA"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Separacion = num;

                    elem = this.ObtenerElemento("Entregado");
                    posAux = this.Balanza.ConfiguracionTicket1["MODO_CAMBIO_PRINCIPAL"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Modo = (TicketCampo.MODO_OBLIGATORIO)num;
                    posAux = this.Balanza.ConfiguracionTicket1["FONT_CAMBIO_PRINCIPAL"] as PosTam;
                    fuen = Fonts.Fuente.ObtenerFuenteTicket(Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio)));
                    ((TicketLineaCampos)elem).NombreFuente = (fuen);
                    posAux = this.Balanza.ConfiguracionTicket1["MAGNIFICACION_CAMBIO_PRINCIPAL"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Magnificacion = (Fonts.Fuente.MAGNIFICACION)num;
                    posAux = this.Balanza.ConfiguracionTicket1["SEPARACION_CAMBIO_PRINCIPAL"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Separacion = num;

                    elem = this.ObtenerElemento("CambioMonedaSecundaria");
                    posAux = this.Balanza.ConfiguracionTicket1["MODO_CAMBIO_SECUNDARIO"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Modo = (TicketCampo.MODO_OBLIGATORIO)num;
                    posAux = this.Balanza.ConfiguracionTicket1["FONT_CAMBIO_SECUNDARIO"] as PosTam;
                    fuen = Fonts.Fuente.ObtenerFuenteTicket(Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio)));
                    ((TicketLineaCampos)elem).NombreFuente = (fuen);
                    posAux = this.Balanza.ConfiguracionTicket1["MAGNIFICACION_CAMBIO_SECUNDARIO"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Magnificacion = (Fonts.Fuente.MAGNIFICACION)num;
                    posAux = this.Balanza.ConfiguracionTicket1["SEPARACION_CAMBIO_SECUNDARIO"] as PosTam;
                    num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                    ((TicketLineaCampos)elem).Separacion = num;
                }
            }
        }

        /// <summary>
        /// Builds a TicketLogo for SERIE_500 and a TicketLogoSerieL otherwise. Mode, rotation and
        /// alignment come from keys suffixed with the position name, such as "ROTACION_LOGO2". An
        /// unknown logo number adds nothing.
        /// </summary>
        private void CargarLogo(TicketContenedor contenedor, int numeroLogo, String linea, String ubicacion)
        {
            TicketLogo logoT = null;
            Logo logoBalanza = BuscarLogo(numeroLogo);
            if (logoBalanza != null)
            {
                if (this.Balanza.Modelo == Balanza.MODELO.SERIE_500)
                {
                    logoT = new TicketLogo(145, logoBalanza.IdLogo, logoBalanza.NumeroLogo, String.Empty, logoBalanza.Imagen);
                }
                else
                {
                    logoT = new TicketLogoSerieL(145, logoBalanza.IdLogo, logoBalanza.NumeroLogo, String.Empty, logoBalanza.Imagen);
                }

                PosTam posAux = this.Balanza.ConfiguracionTicket2["MODO_" + ubicacion] as PosTam;
                int num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                logoT.Modo = (TicketCampo.MODO_OBLIGATORIO)num;
                posAux = this.Balanza.ConfiguracionTicket2["ROTACION_" + ubicacion] as PosTam;
                num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                // Rotation 1, 2 or 3 gives 90, 180 or 270 degrees; other values leave the logo's
                // default.
                if (num == 1)
                {
                    logoT.Rotacion = ROTACION.R_90;
                }
                else if (num == 2)
                {
                    logoT.Rotacion = ROTACION.R_180;
                }
                else if (num == 3)
                {
                    logoT.Rotacion = ROTACION.R_270;
                }

                posAux = this.Balanza.ConfiguracionTicket2["POSICION_" + ubicacion] as PosTam;
                num = Int32.Parse(linea.Substring(posAux.Pos, posAux.Tamanio));
                logoT.Alineacion = (TicketCampo.ALINEACION)num;

                AddElemento(logoT);
                contenedor.AddElemento(logoT);
            }
        }

        /// <summary>
        /// Fixed logos take precedence: programmable logos are searched only when no fixed one has
        /// the number. Returns the series' own instance, not a copy.
        /// </summary>
        private Logo BuscarLogo(int numeroLogo)
        {
            Logo logoBalanza = null;
            foreach (Logo logo in this.Balanza.LogosFijos)
            {
                if (logo.NumeroLogo == numeroLogo)
                {
                    logoBalanza = logo;
                    break;
                }
            }
            if (logoBalanza == null)
            {
                foreach (Logo logo in this.Balanza.LogosProgramables)
                {
                    if (logo.NumeroLogo == numeroLogo)
                    {
                        logoBalanza = logo;
                        break;
                    }
                }
            }
            return logoBalanza;
        }
        #endregion

        /// <summary>
        /// Locks every element whose bounds entirely contain another element's bounds. Every pair
        /// is compared, and two elements with equal bounds lock each other.
        /// </summary>
        private void BloquearElementosGrandes()
        {
            foreach (Elemento elem1 in elementos)
            {
                foreach (Elemento elem2 in elementos)
                {
                    if (!elem1.Equals(elem2))
                    {
                        if (elem1.Bounds.Contains(elem2.Bounds))
                        {
                            elem1.Bloqueado = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the PC-scale XML: General (MechanicInformation, GeneralConfig), a Header holding
        /// one Field per element, and empty Detail and Footer. The order of the prop entries is
        /// part of the format, because CargarCabecera reads them by index.
        /// </summary>
        public void SaveLabelCS1100(String path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            XmlWriter xmlWriter = XmlWriter.Create(path, settings);

            xmlWriter.WriteStartDocument();

            // Opens DefineFormat name="LabelReceiptFormat", the node CargarCabecera's XPath looks
            // for.
            WriteStartElement(xmlWriter, "DefineFormat", "LabelReceiptFormat");

            xmlWriter.WriteStartElement("General");

                #region MechanicInformation
                WriteStartElement(xmlWriter, "MechanicInformation", "MechanicInformation");
                this.WriteElement(xmlWriter, "MaxMechanicWidth", " 480");
                // Item 1 of MechanicInformation, read back as the width.
                this.WriteElement(xmlWriter, "MaxImprimibleArea", System.Convert.ToString(ancho));
                this.WriteElement(xmlWriter, "Resolution", "8");
                xmlWriter.WriteEndElement();
                #endregion

                #region GeneralConfig
                this.WriteStartElement(xmlWriter, "GeneralConfig", "GeneralConfig");  // Inicio del GeneralConfig

                string numero = "0";
                if (this.tipo == TIPO.ETIQUETA)
                {
                    numero = "1";
                }
                this.WriteElement(xmlWriter, "Label", numero );
                this.WriteElement(xmlWriter, "TopMargin", "0");
                this.WriteElement(xmlWriter, "LeftMargin", "0");
                this.WriteElement(xmlWriter, "BottomMargin", "0");
                this.WriteElement(xmlWriter, "TotalWidth", System.Convert.ToString(this.ancho));
                // Item 5 of GeneralConfig, read back as the height.
                this.WriteElement(xmlWriter, "TotalHeight",System.Convert.ToString(this.alto));
                this.WriteElement(xmlWriter, "PathImageLabel", String.Empty);
                this.WriteElement(xmlWriter, "StrechImage","0");
                this.WriteElement(xmlWriter, "EndDistance","0");
                this.WriteElement(xmlWriter, "Measure","0");

                xmlWriter.WriteEndElement();  // Fin del  "GeneralConfig";
                #endregion     

            xmlWriter.WriteEndElement(); // Fin del "General";

            #region Cabecera
            xmlWriter.WriteStartElement("Header");//Inicio de "Header"

            this.WriteStartElement(xmlWriter, "Config", "HeaderConfig");
            this.WriteElement(xmlWriter,"Visible", "1");
            // Item 1 of HeaderConfig, also read back into alto after GeneralConfig.
            this.WriteElement(xmlWriter,"Height", System.Convert.ToString(this.alto));
            this.WriteElement(xmlWriter,"Autoextensible", "0");
            xmlWriter.WriteEndElement();

            // Every element must implement ICSElemento, or the cast in this loop throws
            // InvalidCastException.
            foreach (ICSElemento csElemento in this.elementos)
            {
                this.WriteStartElement(xmlWriter, "Field", "CompanyName");
                
                this.WriteElement(xmlWriter,"Visible", "1");
                // Type is item 1 of each Field, and ObtenerElementoXml switches on it.
                this.WriteElement(xmlWriter,"Type", Convert.ToString(Convert.ToInt16(csElemento.Tipo)));
                this.WriteElement(xmlWriter, "Text", csElemento.Texto);
                this.WriteElement(xmlWriter, "FontName", csElemento.FontName);
                this.WriteElement(xmlWriter, "FontSize", Convert.ToString(csElemento.FontSize));
                this.WriteElement(xmlWriter, "FontStyle", Convert.ToString(csElemento.FontStyle));
                this.WriteElement(xmlWriter, "FontColor", csElemento.FontColor);
                this.WriteElement(xmlWriter, "Alignment", Convert.ToString(csElemento.Alignment));
                this.WriteElement(xmlWriter, "FormatFlags", Convert.ToString(csElemento.FormatFlags));
                this.WriteElement(xmlWriter, "Trimming", Convert.ToString(csElemento.Trimming));
                this.WriteElement(xmlWriter, "RotateFlip", Convert.ToString(csElemento.RotateFlip));
                this.WriteElement(xmlWriter, "Format", csElemento.Format);
                this.WriteElement(xmlWriter, "X", Convert.ToString(((Elemento)csElemento).Location.X));
                this.WriteElement(xmlWriter, "Y", Convert.ToString(((Elemento)csElemento).Location.Y));
                this.WriteElement(xmlWriter, "Width", Convert.ToString(csElemento.Ancho));
                this.WriteElement(xmlWriter, "Height", Convert.ToString(csElemento.Alto));
                this.WriteElement(xmlWriter, "Autoextensible", Convert.ToString(Convert.ToInt16(csElemento.Autoextensible)));
                this.WriteElement(xmlWriter, "PenWidth", Convert.ToString(csElemento.PenWidth));
                this.WriteElement(xmlWriter, "PenColor", csElemento.PenColor);
                this.WriteElement(xmlWriter, "Fill", Convert.ToString(Convert.ToInt16(csElemento.Fill)));
                this.WriteElement(xmlWriter, "FillColor", csElemento.FillColor);
                this.WriteElement(xmlWriter, "FieldName", csElemento.FieldName);
                this.WriteElement(xmlWriter, "FontName2", csElemento.FontName2);
                this.WriteElement(xmlWriter, "FontSize2", Convert.ToString(csElemento.FontSize2));
                this.WriteElement(xmlWriter, "FontStyle2", Convert.ToString(csElemento.FontStyle2));
                this.WriteElement(xmlWriter, "FontColor2", csElemento.FontColor2);
                this.WriteElement(xmlWriter, "Quadrant", "0");
                this.WriteElement(xmlWriter, "Logo", "0");
                this.WriteElement(xmlWriter, "Prefix", csElemento.Prefix);
                this.WriteElement(xmlWriter, "Suffix", csElemento.Sufix);
                this.WriteElement(xmlWriter, "CodBarType", Convert.ToString(csElemento.CodeBarType));
                this.WriteElement(xmlWriter, "MagnificationCodBar", Convert.ToString(csElemento.MagnificacionCodBar));
                this.WriteElement(xmlWriter, "ErrorCorrectionLevel", Convert.ToString(csElemento.NivelCorrecionErrores));

                xmlWriter.WriteEndElement();
            }

            xmlWriter.WriteEndElement();//Fin de "Header"
            #endregion

            #region Detail
            xmlWriter.WriteStartElement("Detail");//Inicio de "Detail"

            this.WriteStartElement(xmlWriter, "Config", "DetailConfig");
            this.WriteElement(xmlWriter, "Visible", "0");
            this.WriteElement(xmlWriter, "Height", "0");
            this.WriteElement(xmlWriter, "Autoextensible", "0");
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();//Fin de "Detail"
            #endregion

            #region Footer
            xmlWriter.WriteStartElement("Footer");//Inicio de "Footer"

            this.WriteStartElement(xmlWriter, "Config", "FooterConfig");
            this.WriteElement(xmlWriter, "Visible", "0");
            this.WriteElement(xmlWriter, "Height", "0");
            this.WriteElement(xmlWriter, "Autoextensible", "0");
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();//Fin de "Footer"
            #endregion

            xmlWriter.WriteEndElement(); // Fin de"DefineFormat"

            xmlWriter.Flush();
            xmlWriter.Close();
        }

        /// <summary>
        /// Leaves the name attribute open; XmlWriter closes it when the next element or end element
        /// is written.
        /// </summary>
        private void WriteStartElement(XmlWriter xmlWriter, String name, String value)
        {
            xmlWriter.WriteStartElement(name);
            xmlWriter.WriteStartAttribute("name");
            xmlWriter.WriteValue(value);
        }

        /// <summary>
        /// Writes a prop element with name and value attributes.
        /// </summary>
        private void WriteElement(XmlWriter xmlWriter, String name, String value)
        {
            xmlWriter.WriteStartElement("prop");
            xmlWriter.WriteStartAttribute("name");
            xmlWriter.WriteValue(name);
            xmlWriter.WriteStartAttribute("value");
            xmlWriter.WriteValue(value);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Returns false when the file is missing or loading fails, after showing the error in a
        /// message box; Open ignores the result. Setting XmlResolver to null stops the document
        /// from resolving external resources.
        /// </summary>
        private Boolean AbrirEtiquetaBalanzaPC(string path)
        {
            Boolean correcto = false;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            if (File.Exists(path))
            {
                try
                {
                    doc.Load(path);
                    CargarCabecera(doc);

                    correcto = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            return correcto;
        }

        private void CargarCabecera(XmlDocument documento)
        {
            String consulta1 = "DefineFormat[@name=\"LabelReceiptFormat\"]/General";
            // Takes the first General node under the root. If that node is missing, Item(0)
            // returns null and the loop throws.
            foreach (XmlNode primerNodo in documento.SelectNodes(consulta1).Item(0).ChildNodes)
            {
                this.QuitarComentarios(primerNodo);

                //BalanzaPC
                if (primerNodo.OuterXml.Contains("MechanicInformation"))
                {
                    // Comments have already been removed, so Item(1) is the MaxImprimibleArea
                    // prop.
                    int.TryParse(Convert.ToString(primerNodo.ChildNodes.Item(1).Attributes["value"].Value), out this.ancho);
                }
                
                //BalanzaPC
                if (primerNodo.OuterXml.Contains("GeneralConfig"))
                {
                        int.TryParse(Convert.ToString(primerNodo.ChildNodes.Item(5).Attributes["value"].Value), out this.alto);
                }

            }

            String consulta2 = "DefineFormat[@name=\"LabelReceiptFormat\"]/Header";
            foreach (XmlNode segundoNodo in documento.SelectNodes(consulta2).Item(0).ChildNodes)
            {
                this.QuitarComentarios(segundoNodo);

                if (segundoNodo.OuterXml.Contains("HeaderConfig"))
                {
                    // The header height overwrites the GeneralConfig height read earlier.
                    int.TryParse(Convert.ToString(segundoNodo.ChildNodes.Item(1).Attributes["value"].Value), out this.alto);
                }

                //Comprobamos que el nodo no sea la cabecera de configuracion
                if (!segundoNodo.OuterXml.Contains("HeaderConfig"))
                {
                    Elemento el=ObtenerElementoXml(segundoNodo);
                    this.elementos.Add(el);
                }
            }
        }

        private void QuitarComentarios(XmlNode nodo)
        {
            // Removing a child moves later children down, so i steps back to check the same index
            // again.
            for (int i = 0; i < nodo.ChildNodes.Count; i++)
            {
                XmlNode nodoHijo = nodo.ChildNodes.Item(i);
                if (nodoHijo.NodeType == XmlNodeType.Comment)
                {
                    nodo.RemoveChild(nodoHijo);
                    i--;
                }
            }
        }

        private Elemento ObtenerElementoXml(XmlNode nodo)
        {
            Elemento el = null;

            // The type comes from item 1 of the Field, matching the save order. Any type not
            // listed below returns null.
            Elemento.TIPO_ELEMENTO tipo = (Elemento.TIPO_ELEMENTO)Convert.ToInt16(nodo.ChildNodes.Item(1).Attributes["value"].Value);
            if (tipo == Elemento.TIPO_ELEMENTO.CAMPO)
            {
                el = CSCampoTamVariable.Cargar(nodo);
            }
            else if (tipo == Elemento.TIPO_ELEMENTO.CIRCULO)
            {
                el = CSElipse.Cargar(nodo);
            }
            else if (tipo == Elemento.TIPO_ELEMENTO.CODIGO_BARRAS)
            {
                el = CSCodigoBarras.Cargar(nodo);
            }
            else if (tipo == Elemento.TIPO_ELEMENTO.IMAGEN)
            {
                el = CSImagen.Cargar(nodo);
            }
            else if (tipo == Elemento.TIPO_ELEMENTO.LINEA)
            {
                el = CSLinea.Cargar(nodo);
            }
            else if (tipo == Elemento.TIPO_ELEMENTO.RECTANGULO)
            {
                el = CSRectangulo.Cargar(nodo);
            }
            else if (tipo == Elemento.TIPO_ELEMENTO.TEXTO)
            {
                el = CSTextoLibre.Cargar(nodo);
            }
            else if (tipo == Elemento.TIPO_ELEMENTO.TRAZABILIDAD)
            {
                el = CSTrazabilidad.Cargar(nodo);
            }

            // Copies ValorEnBaseDatos from the series' template field with the same NombreCampo.
            // The writer above does not emit that value.
            foreach (Elemento elemento in this.balanza.Elementos)
            { 
                if (elemento is CSCampoTamVariable && el is CSCampoTamVariable 
                    && ((CSCampoTamVariable)elemento).NombreCampo==((CSCampoTamVariable)el).NombreCampo)
                {
                    ((CSCampoTamVariable)el).ValorEnBaseDatos = ((CSCampoTamVariable)elemento).ValorEnBaseDatos;
                    break;
                }
            }


            return el;
        }


    }
}
