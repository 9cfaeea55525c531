/*
 * Saves a Ticket layout to an XML file and rebuilds it from one, or fills it with a blank receipt
 * when no path is given. SaveXml writes a DefineFormat root with General, Header, Detail and
 * Footer children. Every setting is a prop element with name and value attributes, and every
 * section element is a Field group of props. LoadXml loads the file into documento, then
 * CargarCabecera (which also reads General), CargarDetalle and CargarPie read the props back by
 * position, so the write order and the read indexes must stay in step. The ticket field is the
 * shared target of every step.
 */
using System;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace CreateTicket
{
    /// <summary>
    /// Guarda y carga la definición de un ticket en un fichero XML
    /// </summary>
    public class ObtenerParametros
    {
        #region * declaración de variables

        /// <summary>
        /// Define el documento XML
        /// </summary>
        XmlDocument _documento;
        /// <summary>
        /// Define el objeto ticket
        /// </summary>
        Ticket _ticket;

        #endregion

        #region * definición de los setter y getters

        /// <summary>
        /// Definición del documento XML
        /// </summary>
        public XmlDocument documento
        {
            // Replaced by a new XmlDocument on every CargarDocumento call and read by the three
            // section loaders, so it only holds a file after a successful load.
            get { return _documento; }
            set { _documento = value; }
        }

        /// <summary>
        /// Definición del nuevo ticket
        /// </summary>
        public Ticket ticket
        {
            // Every save and load step reads from or writes into this object; the loaders replace
            // its cabecera, detalle and pie with new instances rather than clearing them.
            get { return _ticket; }
            set { _ticket = value; }
        }

        #endregion

        #region * constructor de objeto

        /// <summary>
        /// Construye el objeto ObtenerParametros
        /// </summary>
        public ObtenerParametros()
        {
        }

        /// <summary>
        /// Construye el objeto ObtenerParametros
        /// </summary>
        public ObtenerParametros(Ticket ticket_)
        {
            // The parameterless constructor leaves ticket null, and LoadXml reads ticket.path
            // without a check, so such an object needs ticket assigned before loading; SaveXml
            // assigns it itself.
            ticket = ticket_;
        }

        #endregion

        #region * métodos públicos

        /// <summary>
        /// Guarda el fichero XML con los datos del form
        /// </summary>
        /// <param name="ticket_">Ticket del que se cargan los datos</param>
        public void SaveXml(Ticket ticket_)
        {
            // Storing the argument makes later calls such as LoadXml work on the same ticket and
            // path that were just saved.
            this.ticket = ticket_;

            //create an XmlWriterSettings object with the correct options - this will
            //ensure the output XML has correct linebreaks and indenting
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;

            //create the XmlWriter object and write some content
            XmlWriter xmlWriter = XmlWriter.Create(this.ticket.path, settings);

            //open the document
            xmlWriter.WriteStartDocument();

            #region cabecera XML

            //abrimos el elemento principal del documento
            WriteStartElement(xmlWriter, "DefineFormat", "LabelReceiptFormat");
            // General groups the fixed mechanism data and the page settings; it is closed before
            // Header opens, so Header, Detail and Footer become siblings of General under
            // DefineFormat.
            xmlWriter.WriteStartElement("General");
            
            //medidas del mecanismo
            this.WriteStartElement(xmlWriter, "MechanicInformation", "MechanicInformation");
            // These two values are fixed strings written on every save, and CargarCabecera never
            // reads them back; only MaxImprimibleArea, the second prop, is loaded.
            this.WriteElement(xmlWriter, "MaxMechanicWidth", " 480");
            // Written as the second prop of MechanicInformation because the loader takes
            // ChildNodes index 1 for ANCHO.
            this.WriteElement(xmlWriter, "MaxImprimibleArea", Convert.ToString(this.ticket.ANCHO));
            this.WriteElement(xmlWriter, "Resolution", "8");
            xmlWriter.WriteEndElement();

            //configuración general de la hoja
            this.WriteStartElement(xmlWriter, "GeneralConfig", "GeneralConfig");
            string etiqueta = "1";
            // Label is "0" only for Ticket.Tipo.Ticket and "1" for any other type; on load, any
            // nonzero value becomes Etiqueta, so "1" gives Etiqueta and "0" gives Ticket.
            if (this.ticket.tipo == Ticket.Tipo.Ticket) { etiqueta = "0"; }
            this.WriteElement(xmlWriter, "Label", etiqueta);
            // The ten GeneralConfig props are read back by index 0 to 9 in this exact order, so a
            // new prop must be appended after Measure here and in the loader. Both sides convert
            // numbers with the current culture's number format.
            this.WriteElement(xmlWriter, "TopMargin", Convert.ToString(this.ticket.margenSup));
            this.WriteElement(xmlWriter, "LeftMargin", Convert.ToString(this.ticket.margenIzq));
            this.WriteElement(xmlWriter, "BottomMargin", Convert.ToString(this.ticket.margenInf));
            this.WriteElement(xmlWriter, "TotalWidth", Convert.ToString(this.ticket.totalWidth));
            this.WriteElement(xmlWriter, "TotalHeight", Convert.ToString(this.ticket.totalHeight));
            this.WriteElement(xmlWriter, "PathImageLabel", this.ticket.rutaImagenFondo);
            // Booleans are stored as Int16 text, so true becomes "1" and false "0", and the loader
            // reverses this with Convert.ToInt16 then Convert.ToBoolean.
            this.WriteElement(xmlWriter, "StrechImage", Convert.ToString(Convert.ToInt16(this.ticket.imagenAjustada)));
            this.WriteElement(xmlWriter, "EndDistance", Convert.ToString(this.ticket.distanciaFinal));
            this.WriteElement(xmlWriter, "Measure", Convert.ToString(this.ticket.measure));
            xmlWriter.WriteEndElement();

            //cerramos el elemento principal
            xmlWriter.WriteEndElement();

            #endregion

            #region cabecera del documento

            //abrimos el elemento secundario
            xmlWriter.WriteStartElement("Header");

            //configuración general de la etiqueta
            this.WriteStartElement(xmlWriter, "Config", "HeaderConfig");
            // Visible, Height and Autoextensible are read back as indexes 0, 1 and 2 of the Config
            // node, which the loader recognises by the HeaderConfig name attribute written here.
            this.WriteElement(xmlWriter, "Visible", Convert.ToString(Convert.ToInt16(this.ticket.cabecera.visible)));
            this.WriteElement(xmlWriter, "Height", Convert.ToString(this.ticket.cabecera.height));
            this.WriteElement(xmlWriter, "Autoextensible", Convert.ToString(Convert.ToInt16(this.ticket.cabecera.autoExtensible)));
            xmlWriter.WriteEndElement();
            // Every header element gets the same name attribute CompanyName whatever it holds; the
            // loader ignores Field names and treats every non-config child of Header as an
            // element.
            foreach (Elemento e in this.ticket.cabecera.elementos)
            {
                //definición de los campos de la cabecera
                this.WriteStartElement(xmlWriter, "Field", "CompanyName");
                this.WriteElement(xmlWriter, "Visible", Convert.ToString(Convert.ToInt16(e.visible)));
                this.WriteElement(xmlWriter, "Type", Convert.ToString(Convert.ToInt16(e.tipo)));
                this.WriteElement(xmlWriter, "Text", e.texto);
                this.WriteElement(xmlWriter, "FontName", e.fontName);
                this.WriteElement(xmlWriter, "FontSize", Convert.ToString(e.fontSize));
                this.WriteElement(xmlWriter, "FontStyle", Convert.ToString(e.fontStyle));
                // Colours collapse to two states: only the Black brush is saved as "1" and every
                // other brush as "0", which the loader turns into White. A red font therefore
                // comes back white.
                string color = "0"; if (e.fontColor == Brushes.Black) { color = "1"; }
                this.WriteElement(xmlWriter, "FontColor", color);
                this.WriteElement(xmlWriter, "Alignment", Convert.ToString(Convert.ToInt16(e.alignment)));
                this.WriteElement(xmlWriter, "FormatFlags", Convert.ToString(Convert.ToInt16(e.formatFlags)));
                this.WriteElement(xmlWriter, "Trimming", Convert.ToString(Convert.ToInt16(e.trimming)));
                this.WriteElement(xmlWriter, "RotateFlip", Convert.ToString(e.rotateFlip));
                this.WriteElement(xmlWriter, "Format", e.format);
                this.WriteElement(xmlWriter, "X", Convert.ToString(e.x));
                this.WriteElement(xmlWriter, "Y", Convert.ToString(e.y));
                this.WriteElement(xmlWriter, "Width", Convert.ToString(e.width));
                this.WriteElement(xmlWriter, "Height", Convert.ToString(e.height));
                this.WriteElement(xmlWriter, "Autoextensible", Convert.ToString(Convert.ToInt16(e.autoExtensible)));
                this.WriteElement(xmlWriter, "PenWidth", Convert.ToString(e.penWidht));
                color = "0"; if (e.penColor == Brushes.Black) { color = "1"; }
                this.WriteElement(xmlWriter, "PenColor", color);
                this.WriteElement(xmlWriter, "Fill", Convert.ToString(Convert.ToInt16(e.fill)));
                color = "0"; if (e.fillColor == Brushes.Black) { color = "1"; }
                this.WriteElement(xmlWriter, "FillColor", color);
                this.WriteElement(xmlWriter, "FieldName", e.nombreCampo);
                this.WriteElement(xmlWriter, "FontName2", e.fontName2);
                this.WriteElement(xmlWriter, "FontSize2", Convert.ToString(e.fontSize2));
                this.WriteElement(xmlWriter, "FontStyle2", Convert.ToString(e.fontStyle2));
                color = "0"; if (e.fontColor2 == Brushes.Black) { color = "1"; }
                this.WriteElement(xmlWriter, "FontColor2", color);
                this.WriteElement(xmlWriter, "Quadrant", Convert.ToString(e.cuadrante));
                this.WriteElement(xmlWriter, "Logo", Convert.ToString(Convert.ToInt16(e.logo)));
                this.WriteElement(xmlWriter, "Prefix", e.prefijo);
                this.WriteElement(xmlWriter, "Suffix", e.sufijo);
                // Enum values are saved as their Int16 number and cast back to the enum on load.
                this.WriteElement(xmlWriter, "CodBarType", Convert.ToString(Convert.ToInt16(e.TipoCodigoBarras)));
                this.WriteElement(xmlWriter, "MagnificationCodBar", Convert.ToString(e.MagnificacionCodBar));
                // ErrorCorrectionLevel is the 33rd prop, index 32, and only header fields include
                // it; the loader treats it as optional.
                this.WriteElement(xmlWriter, "ErrorCorrectionLevel", Convert.ToString(e.NivelCorreccionErrores));
                xmlWriter.WriteEndElement();
            }

            //cerramos el elemento secundario
            xmlWriter.WriteEndElement();

            #endregion

            #region detalle del documento

            //abrimos el elemento secundario
            xmlWriter.WriteStartElement("Detail");

            //configuración general de la etiqueta
            this.WriteStartElement(xmlWriter, "Config", "DetailConfig");
            this.WriteElement(xmlWriter, "Visible", Convert.ToString(Convert.ToInt16(this.ticket.detalle.visible)));
            this.WriteElement(xmlWriter, "Height", Convert.ToString(this.ticket.detalle.height));
            this.WriteElement(xmlWriter, "Autoextensible", Convert.ToString(Convert.ToInt16(this.ticket.detalle.autoExtensible)));
            xmlWriter.WriteEndElement();

            // Detail fields use the same prop order as the header but end at MagnificationCodBar,
            // so they hold 32 props and the loader finds no node at index 32.
            foreach (Elemento e in this.ticket.detalle.elementos)
            {
                //definición de los campos del detalle
                this.WriteStartElement(xmlWriter, "Field", "ItemCode");

                this.WriteElement(xmlWriter, "Visible", Convert.ToString(Convert.ToInt16(e.visible)));
                this.WriteElement(xmlWriter, "Type", Convert.ToString(Convert.ToInt16(e.tipo)));
                this.WriteElement(xmlWriter, "Text", e.texto);
                this.WriteElement(xmlWriter, "FontName", e.fontName);
                this.WriteElement(xmlWriter, "FontSize", Convert.ToString(e.fontSize));
                this.WriteElement(xmlWriter, "FontStyle", Convert.ToString(e.fontStyle));
                string color = "0"; if (e.fontColor == Brushes.Black) { color = "1"; }
                this.WriteElement(xmlWriter, "FontColor", color);
                this.WriteElement(xmlWriter, "Alignment", Convert.ToString(Convert.ToInt16(e.alignment)));
                this.WriteElement(xmlWriter, "FormatFlags", Convert.ToString(Convert.ToInt16(e.formatFlags)));
                this.WriteElement(xmlWriter, "Trimming", Convert.ToString(Convert.ToInt16(e.trimming)));
                this.WriteElement(xmlWriter, "RotateFlip", Convert.ToString(e.rotateFlip));
                this.WriteElement(xmlWriter, "Format", e.format);
                this.WriteElement(xmlWriter, "X", Convert.ToString(e.x));
                this.WriteElement(xmlWriter, "Y", Convert.ToString(e.y));
                this.WriteElement(xmlWriter, "Width", Convert.ToString(e.width));
                this.WriteElement(xmlWriter, "Height", Convert.ToString(e.height));
                this.WriteElement(xmlWriter, "Autoextensible", Convert.ToString(Convert.ToInt16(e.autoExtensible)));
                this.WriteElement(xmlWriter, "PenWidth", Convert.ToString(e.penWidht));
                color = "0"; if (e.penColor == Brushes.Black) { color = "1"; }
                this.WriteElement(xmlWriter, "PenColor", color);
                this.WriteElement(xmlWriter, "Fill", Convert.ToString(Convert.ToInt16(e.fill)));
                color = "0"; if (e.fillColor == Brushes.Black) { color = "1"; }
                this.WriteElement(xmlWriter, "FillColor", color);
                this.WriteElement(xmlWriter, "FieldName", e.nombreCampo);
                this.WriteElement(xmlWriter, "FontName2", e.fontName2);
                this.WriteElement(xmlWriter, "FontSize2", Convert.ToString(e.fontSize2));
                this.WriteElement(xmlWriter, "FontStyle2", Convert.ToString(e.fontStyle2));
                color = "0"; if (e.fontColor2 == Brushes.Black) { color = "1"; }
                this.WriteElement(xmlWriter, "FontColor2", color);
                this.WriteElement(xmlWriter, "Quadrant", Convert.ToString(e.cuadrante));
                this.WriteElement(xmlWriter, "Logo", Convert.ToString(Convert.ToInt16(e.logo)));
                this.WriteElement(xmlWriter, "Prefix", e.prefijo);
                this.WriteElement(xmlWriter, "Suffix", e.sufijo);
                this.WriteElement(xmlWriter, "CodBarType", Convert.ToString(Convert.ToInt16(e.TipoCodigoBarras)));
                this.WriteElement(xmlWriter, "MagnificationCodBar", Convert.ToString(e.MagnificacionCodBar));
                xmlWriter.WriteEndElement();
            }

            //cerramos el elemento secundario
            xmlWriter.WriteEndElement();

            #endregion

            #region pie del documento

            //abrimos el elemento secundario
            xmlWriter.WriteStartElement("Footer");

            //configuración general de la etiqueta
            this.WriteStartElement(xmlWriter, "Config", "FooterConfig");
            this.WriteElement(xmlWriter, "Visible", Convert.ToString(Convert.ToInt16(this.ticket.pie.visible)));
            this.WriteElement(xmlWriter, "Height", Convert.ToString(this.ticket.pie.height));
            this.WriteElement(xmlWriter, "Autoextensible", Convert.ToString(Convert.ToInt16(this.ticket.pie.autoExtensible)));
            xmlWriter.WriteEndElement();

            // Footer fields follow the detail layout, including ending at MagnificationCodBar.
            foreach (Elemento e in this.ticket.pie.elementos)
            {
                //definición de los campos del pie
                this.WriteStartElement(xmlWriter, "Field", "FooterItem");
                this.WriteElement(xmlWriter, "Visible", Convert.ToString(Convert.ToInt16(e.visible)));
                this.WriteElement(xmlWriter, "Type", Convert.ToString(Convert.ToInt16(e.tipo)));
                this.WriteElement(xmlWriter, "Text", e.texto);
                this.WriteElement(xmlWriter, "FontName", e.fontName);
                this.WriteElement(xmlWriter, "FontSize", Convert.ToString(e.fontSize));
                this.WriteElement(xmlWriter, "FontStyle", Convert.ToString(e.fontStyle));
                string color = "0"; if (e.fontColor == Brushes.Black) { color = "1"; }
                this.WriteElement(xmlWriter, "FontColor", color);
                this.WriteElement(xmlWriter, "Alignment", Convert.ToString(Convert.ToInt16(e.alignment)));
                this.WriteElement(xmlWriter, "FormatFlags", Convert.ToString(Convert.ToInt16(e.formatFlags)));
                this.WriteElement(xmlWriter, "Trimming", Convert.ToString(Convert.ToInt16(e.trimming)));
                this.WriteElement(xmlWriter, "RotateFlip", Convert.ToString(e.rotateFlip));
                this.WriteElement(xmlWriter, "Format", e.format);
                this.WriteElement(xmlWriter, "X", Convert.ToString(e.x));
                this.WriteElement(xmlWriter, "Y", Convert.ToString(e.y));
                this.WriteElement(xmlWriter, "Width", Convert.ToString(e.width));
                this.WriteElement(xmlWriter, "Height", Convert.ToString(e.height));
                this.WriteElement(xmlWriter, "Autoextensible", Convert.ToString(Convert.ToInt16(e.autoExtensible)));
                this.WriteElement(xmlWriter, "PenWidth", Convert.ToString(e.penWidht));
                color = "0"; if (e.penColor == Brushes.Black) { color = "1"; }
                this.WriteElement(xmlWriter, "PenColor", color);
                this.WriteElement(xmlWriter, "Fill", Convert.ToString(Convert.ToInt16(e.fill)));
                color = "0"; if (e.fillColor == Brushes.Black) { color = "1"; }
                this.WriteElement(xmlWriter, "FillColor", color);
                this.WriteElement(xmlWriter, "FieldName", e.nombreCampo);
                this.WriteElement(xmlWriter, "FontName2", e.fontName2);
                this.WriteElement(xmlWriter, "FontSize2", Convert.ToString(e.fontSize2));
                this.WriteElement(xmlWriter, "FontStyle2", Convert.ToString(e.fontStyle2));
                color = "0"; if (e.fontColor2 == Brushes.Black) { color = "1"; }
                this.WriteElement(xmlWriter, "FontColor2", color);
                this.WriteElement(xmlWriter, "Quadrant", Convert.ToString(e.cuadrante));
                this.WriteElement(xmlWriter, "Logo", Convert.ToString(Convert.ToInt16(e.logo)));
                this.WriteElement(xmlWriter, "Prefix", e.prefijo);
                this.WriteElement(xmlWriter, "Suffix", e.sufijo);
                this.WriteElement(xmlWriter, "CodBarType", Convert.ToString(Convert.ToInt16(e.TipoCodigoBarras)));
                this.WriteElement(xmlWriter, "MagnificationCodBar", Convert.ToString(e.MagnificacionCodBar));
                xmlWriter.WriteEndElement();
            }

            //cerramos el elemento secundario
            xmlWriter.WriteEndElement();

            #endregion

            //cerramos el elemento principal del documento
            xmlWriter.WriteEndElement();

            //cerramos el documento XML
            xmlWriter.Flush();
            // The file at ticket.path is created or overwritten when the writer is made, and its
            // content is complete only once Flush and Close have run.
            xmlWriter.Close();
        }

        /// <summary>
        /// Abre un elemento XML con su atributo name
        /// </summary>
        /// <param name="xmlWriter">objeto escritor XML</param>
        /// <param name="name">nombre del campo XML</param>
        /// <param name="value">valor del atributo name</param>
        void WriteStartElement(XmlWriter xmlWriter, string name, string value)
        {
            // The element is left open with its name attribute started, so the caller writes the
            // child props and must close it with WriteEndElement; the XmlWriter closes the
            // attribute when the next element starts.
            xmlWriter.WriteStartElement(name);
            // The name attribute is what lets the loader tell a Config group from a Field group,
            // for example name="HeaderConfig".
            xmlWriter.WriteStartAttribute("name"); xmlWriter.WriteValue(value);
        }

        /// <summary>
        /// Escribe los datos de un campo con los atributos necesarios
        /// </summary>
        /// <param name="xmlWriter">objeto escritor XML</param>
        /// <param name="name">nombre del campo XML</param>
        /// <param name="value">valor del campo XML</param>
        void WriteElement(XmlWriter xmlWriter, string name, string value)
        {
            // Produces one self-closing element such as <prop name="TopMargin" value="0" />; the
            // loader only ever reads the value attribute and relies on position instead of name.
            xmlWriter.WriteStartElement("prop");
            xmlWriter.WriteStartAttribute("name"); xmlWriter.WriteValue(name);
            xmlWriter.WriteStartAttribute("value"); xmlWriter.WriteValue(value);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Carga los datos del fichero XML sobre el objeto ticket
        /// </summary>
        /// <returns>Resultado de la operación</returns>
        public Boolean LoadXml()
        {
            // Returns true for a file loaded completely or for a blank label, and false when the
            // file can't be opened or parsed; in the false cases the ticket is reset through
            // NewTicket and set to Ticket type.
            Boolean resultado = false;

            // An empty or null path means no file was chosen, which takes the blank-label branch
            // below instead of touching the disk.
            if (!string.IsNullOrEmpty(ticket.path))
            {
                // CargarDocumento returns false both for a missing file and for one the
                // XmlDocument can't parse, after showing the parse error in a message box.
                if (this.CargarDocumento())
                {
                    // Any failure in the section loaders, such as a missing section making Item(0)
                    // null, a missing prop index or a value that does not convert, lands in the
                    // catch.
                    try
                    {
                        // CargarCabecera must run first because it also reads the General page
                        // settings, and ObtenerElementoXml for every section depends on nothing
                        // else being loaded.
                        this.CargarCabecera();
                        this.CargarDetalle();
                        this.CargarPie();

                        resultado = true;
                    }
                    catch
                    {
                        // The loaders may have filled part of the ticket before throwing, so
                        // NewTicket is called here to replace that partial state before the type
                        // is set.
                        this.ticket.NewTicket();
                        this.ticket.tipo = Ticket.Tipo.Ticket;
                    }
                }
                else
                {
                    this.ticket.NewTicket();
                    this.ticket.tipo = Ticket.Tipo.Ticket;
                }
            }
            else
            {
                // The blank layout is built in memory only; nothing is written until SaveXml runs.
                this.CargarEtiquetaVacia();
                resultado = true;
            }

            return resultado;
        }

        /// <summary>
        /// Carga la cabecera del documento XML sobre el objeto Ticket
        /// </summary>
        void CargarCabecera()
        {
            this.ticket.cabecera = new Cabecera();

            #region configuración general de la hoja

            // The path is evaluated from the document node, so it matches the root DefineFormat
            // element only when its name attribute is LabelReceiptFormat; Item(0) is its single
            // General child.
            string xmlPath = "DefineFormat[@name=\"LabelReceiptFormat\"]/General";
            // The children are MechanicInformation and GeneralConfig, each told apart by a
            // substring test on its whole markup, which relies on the name attributes written by
            // SaveXml.
            foreach (XmlNode nodo in this.documento.SelectNodes(xmlPath).Item(0).ChildNodes)
            {
                //quitamos todos los nodos de comentario
                this.QuitarComentarios(nodo);

                //tamaños de mecanismo
                if (nodo.OuterXml.Contains("MechanicInformation"))
                {
                    // Index 1 is MaxImprimibleArea, the second prop written by SaveXml. Index 0
                    // (MaxMechanicWidth) and index 2 (Resolution) are skipped.
                    this.ticket.ANCHO = Convert.ToInt16(nodo.ChildNodes.Item(1).Attributes["value"].Value);
                }

                //configuración básica de la etiqueta
                if (nodo.OuterXml.Contains("GeneralConfig"))
                {
                    // Index 0 is Label: "1" gives Etiqueta and "0" gives Ticket.
                    if (Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(0).Attributes["value"].Value))){ this.ticket.tipo = Ticket.Tipo.Etiqueta; } 
                    else { this.ticket.tipo = Ticket.Tipo.Ticket; }
                    // Indexes 1 to 9 follow the GeneralConfig write order: TopMargin, LeftMargin,
                    // BottomMargin, TotalWidth, TotalHeight, PathImageLabel, StrechImage,
                    // EndDistance, Measure.
                    this.ticket.margenSup = Convert.ToDouble(nodo.ChildNodes.Item(1).Attributes["value"].Value);
                    this.ticket.margenIzq = Convert.ToDouble(nodo.ChildNodes.Item(2).Attributes["value"].Value);
                    this.ticket.margenInf = Convert.ToDouble(nodo.ChildNodes.Item(3).Attributes["value"].Value);
                    this.ticket.totalWidth = Convert.ToInt16(nodo.ChildNodes.Item(4).Attributes["value"].Value);
                    this.ticket.totalHeight = Convert.ToInt16(nodo.ChildNodes.Item(5).Attributes["value"].Value);
                    this.ticket.rutaImagenFondo = nodo.ChildNodes.Item(6).Attributes["value"].Value;
                    this.ticket.imagenAjustada = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(7).Attributes["value"].Value));
                    this.ticket.distanciaFinal = Convert.ToDouble(nodo.ChildNodes.Item(8).Attributes["value"].Value);
                    this.ticket.measure = Convert.ToInt16(nodo.ChildNodes.Item(9).Attributes["value"].Value);
                }
            }

            #endregion

            #region cabecera del documento

            //recorremos los nodos del documento
            xmlPath = "DefineFormat[@name=\"LabelReceiptFormat\"]/Header";
            // Each child of Header is either the Config group or a Field group; comment nodes
            // inside each child are stripped first so positional indexes line up with the written
            // props.
            foreach (XmlNode nodo in this.documento.SelectNodes(xmlPath).Item(0).ChildNodes)
            {
                //quitamos todos los nodos de comentario
                this.QuitarComentarios(nodo);

                // The whole node's markup is searched, so this branch fires for the Config group
                // carrying name="HeaderConfig" and for any node whose text happens to contain that
                // word.
                if (nodo.OuterXml.Contains("HeaderConfig"))
                {
                    // Indexes 0, 1 and 2 are Visible, Height and Autoextensible in the order
                    // SaveXml writes them.
                    this.ticket.cabecera.visible = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(0).Attributes["value"].Value));
                    this.ticket.cabecera.height = Convert.ToInt16(nodo.ChildNodes.Item(1).Attributes["value"].Value);
                    this.ticket.cabecera.autoExtensible = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(2).Attributes["value"].Value));
                }
                else
                {
                    // Elements are appended in file order, which is the same order the save loop
                    // walked the list.
                    Elemento e = ObtenerElementoXml(nodo);
                    //añadimos el elemento a la lista del ticket
                    this.ticket.cabecera.AddItem(e);
                }
            }

            #endregion
        }

        /// <summary>
        /// Carga el detalle del documento XML sobre el objeto Ticket
        /// </summary>
        void CargarDetalle()
        {
            // A new Detalle is made before parsing, so elements from an earlier load never mix
            // with the file's ones.
            this.ticket.detalle = new Detalle();

            #region detalle del documento

            //recorremos los nodos del documento
            string xmlPath = "DefineFormat[@name=\"LabelReceiptFormat\"]/Detail";
            foreach (XmlNode nodo in this.documento.SelectNodes(xmlPath).Item(0).ChildNodes)
            {
                //quitamos todos los nodos de comentario
                this.QuitarComentarios(nodo);

                // Same substring test as the header, keyed on the DetailConfig name attribute.
                if (nodo.OuterXml.Contains("DetailConfig"))
                {
                    this.ticket.detalle.visible = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(0).Attributes["value"].Value));
                    this.ticket.detalle.height = Convert.ToInt16(nodo.ChildNodes.Item(1).Attributes["value"].Value);
                    this.ticket.detalle.autoExtensible = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(2).Attributes["value"].Value));
                }
                else
                {
                    // Detail fields saved without ErrorCorrectionLevel still load, because
                    // ObtenerElementoXml treats index 32 as optional.
                    Elemento e = ObtenerElementoXml(nodo);
                    //añadimos el elemento a la lista del ticket
                    this.ticket.detalle.AddItem(e);
                }
            }

            #endregion
        }

        /// <summary>
        /// Carga el pie del documento XMl sobre el objeto Ticket
        /// </summary>
        void CargarPie()
        {
            // A new Pie is made before parsing, replacing whatever footer the ticket held.
            this.ticket.pie = new Pie();

            #region pie del documento

            //recorremos los nodos del documento
            string xmlPath = "DefineFormat[@name=\"LabelReceiptFormat\"]/Footer";
            foreach (XmlNode nodo in this.documento.SelectNodes(xmlPath).Item(0).ChildNodes)
            {
                //quitamos todos los nodos de comentario
                this.QuitarComentarios(nodo);

                // Same substring test as the header, keyed on the FooterConfig name attribute.
                if (nodo.OuterXml.Contains("FooterConfig"))
                {
                    this.ticket.pie.visible = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(0).Attributes["value"].Value));
                    this.ticket.pie.height = Convert.ToInt16(nodo.ChildNodes.Item(1).Attributes["value"].Value);
                    this.ticket.pie.autoExtensible = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(2).Attributes["value"].Value));
                }
                else
                {
                    Elemento e = ObtenerElementoXml(nodo);
                    //añadimos el elemento a la lista del ticket
                    this.ticket.pie.AddItem(e);
                }
            }

            #endregion
        }

        /// <summary>
        /// Carga el documento XML y devuelve true / false
        /// </summary>
        /// <returns>Resultado de la operación</returns>
        bool CargarDocumento()
        {
            // False is kept both when the file does not exist, with no message, and when Load
            // throws, with the exception message shown.
            bool resultado = false;

            // The previous document is dropped even if this load fails.
            this.documento = new XmlDocument();

            //abrimos el documento si existe
            if (File.Exists(this.ticket.path))
            {
                try
                {
                    // XmlDocument.Load drops insignificant whitespace by default, so ChildNodes
                    // holds only elements and comments, and the loaders can index props by
                    // position once comments are removed.
                    this.documento.Load(this.ticket.path);
                    resultado = true;
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); };
            }

            return resultado;
        }

        /// <summary>
        /// Carga una etiqueta vacía
        /// </summary>
        void CargarEtiquetaVacia()
        {
            //medidas del mecanismo
            this.ticket.ANCHO = Ticket.DOS_PULGADAS;
            //configuración general de la etiqueta
            this.ticket.tipo = Ticket.Tipo.Ticket;
            // Blank layout: zero margins, width equal to ANCHO (432), height 620 and end distance
            // 160. rutaImagenFondo is not assigned here.
            this.ticket.margenSup = 0;
            this.ticket.margenIzq = 0;
            this.ticket.margenInf = 0;
            // totalWidth follows ANCHO, so both are 432 in a new blank label.
            this.ticket.totalWidth = this.ticket.ANCHO;
            // totalHeight must be set before the header elements are built, because the TextoLibre
            // element takes its height from it: 620 - 30 = 590.
            this.ticket.totalHeight = 620;
            this.ticket.imagenAjustada = true;
            this.ticket.distanciaFinal = 160;
            this.ticket.measure = 0;

            #region cabecera del documento

            //configuración general de la cabecera
            this.ticket.cabecera = new Cabecera();
            this.ticket.cabecera.visible = true;
            // The header fills the whole page height, 620, while detail and footer below start
            // hidden.
            this.ticket.cabecera.height = this.ticket.totalHeight;
            this.ticket.cabecera.autoExtensible = true;

            //añadimos los campos a la cabecera
            this.ticket.cabecera.AddItem(this.ObtenerElementoXml("Descripcion"));
            // Descripcion is added before TextoLibre, so the title is first in the header list and
            // sits at y 4 above the body text at y 40.
            this.ticket.cabecera.AddItem(this.ObtenerElementoXml("TextoLibre"));

            #endregion

            #region detalle del documento

            // Detail and footer start hidden, empty, with height 170, so a blank label prints only
            // its header.
            this.ticket.detalle = new Detalle();
            this.ticket.detalle.visible = false;
            this.ticket.detalle.height = 170;
            this.ticket.detalle.autoExtensible = true;

            #endregion

            #region pie del documento

            //configuración general del pie
            this.ticket.pie = new Pie();
            this.ticket.pie.visible = false;
            this.ticket.pie.height = 170;
            this.ticket.pie.autoExtensible = true;

            #endregion
        }

        /// <summary>
        /// Recorre el arbol documental del fichero XML eliminando los nodos que pudieran contener comentarios
        /// </summary>
        /// <param name="nodo">Nodo XML</param>
        void QuitarComentarios(XmlNode nodo)
        {
            // Only direct children of the node are scanned; comments nested deeper stay in place,
            // which is enough because props hold no children.
            for (int i = 0; i < nodo.ChildNodes.Count; i++)
            {
                // After a removal the following sibling shifts into index i. For children
                // [comment, prop, comment, prop], i=0 removes the first comment and re-checks
                // index 0, which is now a prop, leaving [prop, prop].
                XmlNode nodoAux = nodo.ChildNodes.Item(i);
                if (nodoAux.NodeType == XmlNodeType.Comment)
                {
                    // RemoveChild changes the loaded document, so the comments are gone from
                    // documento for the rest of the load.
                    nodo.RemoveChild(nodoAux);
                    //decrementamos el contador para volver a evaluar este caso
                    i--;
                }
            }
        }

        /// <summary>
        /// Devuelve un objeto tipo elemento a partir de un nodo
        /// </summary>
        /// <param name="nodo">nodo</param>
        /// <returns>Elemento</returns>
        Elemento ObtenerElementoXml(XmlNode nodo)
        {
            // Indexes 0 to 27 are read without checks and must all exist, in the exact order
            // SaveXml writes them. Indexes 28 to 32 are optional, so a file holding fewer props
            // still loads and the missing settings keep whatever the new Elemento starts with.
            Elemento e = new Elemento();

            //recuperamos el atributo de cada campo a través del indice
            e.visible = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(0).Attributes["value"].Value));
            // The Type number is cast straight to Elemento.TIPO, so a number outside the enum
            // still loads as an unnamed value.
            e.tipo = (Elemento.TIPO)Convert.ToInt16(nodo.ChildNodes.Item(1).Attributes["value"].Value);
            e.texto = nodo.ChildNodes.Item(2).Attributes["value"].Value;
            e.fontName = nodo.ChildNodes.Item(3).Attributes["value"].Value;
            e.fontSize = Convert.ToInt16(nodo.ChildNodes.Item(4).Attributes["value"].Value);
            e.fontStyle = Convert.ToInt16(nodo.ChildNodes.Item(5).Attributes["value"].Value);
            // Any value other than "0" gives Black, matching the writer, which saves "1" only for
            // Black.
            e.fontColor = Brushes.Black; if (nodo.ChildNodes.Item(6).Attributes["value"].Value == "0") { e.fontColor = Brushes.White; }
            // Alignment, FormatFlags and Trimming are cast from their saved Int16 numbers back to
            // the System.Drawing enums.
            e.alignment = (StringAlignment)Convert.ToInt16(nodo.ChildNodes.Item(7).Attributes["value"].Value);
            e.formatFlags = (StringFormatFlags)Convert.ToInt16(nodo.ChildNodes.Item(8).Attributes["value"].Value);
            e.trimming = (StringTrimming)Convert.ToInt16(nodo.ChildNodes.Item(9).Attributes["value"].Value);
            // RotateFlip is parsed with float.Parse under the current culture, the same culture
            // Convert.ToString used when saving.
            e.rotateFlip = float.Parse(Convert.ToString(nodo.ChildNodes.Item(10).Attributes["value"].Value));
            e.format = nodo.ChildNodes.Item(11).Attributes["value"].Value;
            e.x = Convert.ToInt16(nodo.ChildNodes.Item(12).Attributes["value"].Value);
            e.y = Convert.ToInt16(nodo.ChildNodes.Item(13).Attributes["value"].Value);
            e.width = Convert.ToInt16(nodo.ChildNodes.Item(14).Attributes["value"].Value);
            e.height = Convert.ToInt16(nodo.ChildNodes.Item(15).Attributes["value"].Value);
            e.autoExtensible = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(16).Attributes["value"].Value));
            e.penWidht = Convert.ToInt16(nodo.ChildNodes.Item(17).Attributes["value"].Value);
            // Pen, fill and second font colours use the same two-state rule as the font colour:
            // "0" gives White and everything else Black.
            e.penColor = Brushes.Black; if (nodo.ChildNodes.Item(18).Attributes["value"].Value == "0") { e.penColor = Brushes.White; }
            e.fill = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(19).Attributes["value"].Value));
            e.fillColor = Brushes.Black; if (nodo.ChildNodes.Item(20).Attributes["value"].Value == "0") { e.fillColor = Brushes.White; }
            e.nombreCampo = nodo.ChildNodes.Item(21).Attributes["value"].Value;
            e.fontName2 = nodo.ChildNodes.Item(22).Attributes["value"].Value;
            e.fontSize2 = Convert.ToInt16(nodo.ChildNodes.Item(23).Attributes["value"].Value);
            e.fontStyle2 = Convert.ToInt16(nodo.ChildNodes.Item(24).Attributes["value"].Value);
            e.fontColor2 = Brushes.Black; if (nodo.ChildNodes.Item(25).Attributes["value"].Value == "0") { e.fontColor2 = Brushes.White; }
            e.cuadrante = Convert.ToInt16(nodo.ChildNodes.Item(26).Attributes["value"].Value);
            e.logo = Convert.ToBoolean(Convert.ToInt16(nodo.ChildNodes.Item(27).Attributes["value"].Value));

            //variable para cargar el elemento con un nodo opcional
            XmlNode nodoAux;

            //prefijo del campo
            nodoAux = nodo.ChildNodes.Item(28);
            // ChildNodes.Item returns null past the last child, which is how an absent optional
            // prop is detected.
            if (nodoAux != null)
            {
                if (e.tipo == Elemento.TIPO.CODIGOBARRAS)
                {
                    // An empty prefix stays empty, so a barcode encodes only its data.
                    if (Convert.ToString(nodoAux.Attributes["value"].Value) == string.Empty) { e.prefijo = string.Empty; }
                    else { e.prefijo = Convert.ToString(nodoAux.Attributes["value"].Value); }
                }
                else { e.prefijo = Convert.ToString(nodoAux.Attributes["value"].Value); }
            }

            //sufijo del campo
            nodoAux = nodo.ChildNodes.Item(29);
            if (nodoAux != null)
            {
                e.sufijo = Convert.ToString(nodoAux.Attributes["value"].Value);
            }

            //código de barras
            nodoAux = nodo.ChildNodes.Item(30);
            if (nodoAux != null)
            {
                // The saved number is cast straight to the barcode type enum.
                e.TipoCodigoBarras = (Elemento.TIPO_CODIGO_BARRAS)Convert.ToInt16(nodoAux.Attributes["value"].Value);
            }

            //magnificación del código de barras
            nodoAux = nodo.ChildNodes.Item(31);
            if (nodoAux != null)
            {
                float test = 1;
                // An unparsable magnification falls back to 1, while a missing node leaves the
                // Elemento default; the value 1 set before TryParse is overwritten by the out
                // parameter, so the fallback is re-applied here.
                if (!float.TryParse(Convert.ToString(nodoAux.Attributes["value"].Value), out test)) { test = 1; }
                e.MagnificacionCodBar = test;
            }

            //nivel de corrección de errores del código de barras
            nodoAux = nodo.ChildNodes.Item(32);
            if (nodoAux != null)
            {
                int test = 1;
                // Same fallback to 1 as the magnification, for the error-correction level.
                if (!int.TryParse(Convert.ToString(nodoAux.Attributes["value"].Value), out test)) { test = 1; }
                e.NivelCorreccionErrores = test;
            }

            return e;
        }

        /// <summary>
        /// Crea un elemento tipo TextoLibre o Descripcion
        /// </summary>
        /// <param name="nodo">Tipo de compo a crear, un texto</param>
        /// <returns>Elemento</returns>
        Elemento ObtenerElementoXml(string nodo)
        {
            // Builds one of the two default text fields of the blank label. "Descripcion" gets the
            // title style and any other text the body style, and the text doubles as texto and
            // nombreCampo.
            Elemento e = new Elemento();

            e.visible = true;
            e.tipo = Elemento.TIPO.CAMPO;
            e.texto = nodo;
            // Font name and body size come from ticket.FontAlergenos, so ticket must be set and
            // that font available before this runs.
            e.fontName = this.ticket.FontAlergenos.Name;
            e.fontColor = Brushes.Black;
            e.formatFlags = StringFormatFlags.LineLimit;
            e.trimming = StringTrimming.Character;
            e.rotateFlip = 0;
            e.format = "0.00";
            // Both fields start at x 4 with width 422, so their right edge is at 4 + 422 = 426,
            // inside the 432 width of the blank label.
            e.x = 4;

            e.width = 422;

            // The exact, case-sensitive text "Descripcion" selects the title; "descripcion" or
            // "TextoLibre" take the body branch.
            if ("Descripcion".Equals(nodo))
            {
                e.fontSize = 20;
                e.fontStyle = 1; //negrita
                e.alignment = StringAlignment.Center;
                // The title occupies y 4 to 34 (4 + 30), and the body starts at y 40 just below
                // it.
                e.y = 4;
                e.height = 30;
            }
            else
            {
                e.fontSize = (int)this.ticket.FontAlergenos.Size;
                e.fontStyle = 0;
                e.alignment = StringAlignment.Near;
                e.y = 40;
                // With the blank height of 620 the body is 590 tall, so it reaches y 40 + 590 =
                // 630.
                e.height = ticket.totalHeight - 30;
            }

            e.autoExtensible = true;
            e.penWidht = 0;
            e.penColor = Brushes.Black;
            e.fill = false;
            e.fillColor = Brushes.Black;
            e.nombreCampo = nodo;
            // The second font settings copy the first, so both styles of the field start
            // identical.
            e.fontName2 = e.fontName;
            e.fontSize2 = e.fontSize;
            e.fontStyle2 = e.fontStyle;
            e.fontColor2 = e.fontColor;
            e.cuadrante = 0;
            e.logo = false;
            e.prefijo = string.Empty;
            e.sufijo = string.Empty;
            // The barcode settings are filled in even for a text field, so the element always
            // carries values for every optional prop.
            e.TipoCodigoBarras = Elemento.TIPO_CODIGO_BARRAS.EAN_13;
            e.MagnificacionCodBar = 1;
            e.NivelCorreccionErrores = 1;

            // The caller adds the element to a section list; nothing here attaches it to the
            // ticket.
            return e;
        }
        #endregion
    }
}
