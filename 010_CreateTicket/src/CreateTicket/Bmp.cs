/*
 * Lays out a sale receipt template of header, per-line detail and footer elements and renders it
 * into one bitmap. LoadBmp first calls PrepararTicket, which fills each field through ObtenerTexto
 * and builds barcode, allergen and breakdown bitmaps. PrepararTicket also grows or shrinks
 * elements to fit their content, lets Ajustar push the elements below, and stacks one copy of the
 * detail elements per sale line to get the total height. LoadBmp then creates a bitmap of that
 * height, paints every element through PintarElemento and adds optional copy and reopening marks.
 * Without a DataSet, fields show their names in brackets and barcodes show sample data. While
 * painting, each line-number field's area is stored in per-instance and static tables, and the
 * static tables are shared by every instance.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Barcodes;
using QRBarcodes;

namespace CreateTicket {
	/// <summary>
	/// Descripion: Clase Bmp que guarda los rectangulos en funcion del modo de anular lineas
	/// </summary>
	public class Bmp {
        /// <summary>
        /// Static list of the areas of drawn line-number fields, shared by every Bmp instance.
        /// PrepararTicket creates it only when the ticket generates buttons, and PintarElemento
        /// appends to it only while it is non-null, so a null list switches area recording off.
        /// </summary>
        public static List<Rectangle> listaRectangulosAnularLineas
        {
            get
            {
                return _listaRectangulosAnularLineas;
            }
            set
            {
                // Setting the list to null empties the current list and the keyed table and drops
                // the table. The table is cleared in place, so callers that still hold the old
                // reference see it emptied.
                if (value == null)
                {
                    if (_listaRectangulosAnularLineas != null)
                    {
                        _listaRectangulosAnularLineas.Clear();
                        if (rectangulosAnularLineas != null)
                        {
                            rectangulosAnularLineas.Clear();
                        }
                        rectangulosAnularLineas = null;
                    }
                }
                _listaRectangulosAnularLineas = value;
            }
        }
        /// <summary>
        /// Static table of the same areas keyed by "lineNumber;lineState". It is created together
        /// with the list in PrepararTicket, so a non-null list means this table exists too.
        /// </summary>
        public static Hashtable RectangulosAnularLineas
        {
            get
            {
                return rectangulosAnularLineas;
            }
            set
            {
                // Nulling the property clears the old table in place before dropping it, so any
                // reference handed out earlier also becomes empty.
                if (value == null && rectangulosAnularLineas!=null)
                {
                    rectangulosAnularLineas.Clear();
                }
                rectangulosAnularLineas = value;
            }
        }
        /// <summary>
        /// Breakdown helpers are created lazily on first use and then reused for every element and
        /// line this instance prepares.
        /// </summary>
        private DesgloseFormaPago desgloseFormaPago;
		private DesgloseIva desgloseIva;
		private Trazabilidad trazabilidad;

		/// <summary>
		/// Static, so the setting applies to every instance. When it is set, the recorded line
		/// areas are placed 48 pixels above the line-number field instead of on it.
		/// </summary>
		public static bool IsPlainStyle {
			get { return _isPlainStyle; }
			set { _isPlainStyle = value; }
		}

		/// <summary>
		/// Appended by ObtenerTexto after the four characters it takes from a codigohash value
		/// longer than 31 characters.
		/// </summary>
		public const string TEXTO_LEGISLACION_PORTUGAL = "-Processado por programa certificado n. 9999/AT";
		/// <summary>
		/// DataSet table names. ObtenerTexto reads Detail by line index, always reads row 0 of
		/// Head, and searches Multilote for the classes of multi-lot lines.
		/// </summary>
		public const string TABLADETALLE = "Detail";
		public const string TABLACABECERA = "Head";
		public const string TABLAELEMASOCIADO = "ElemAsoc";
		public const string TABLAMULTILOTE = "Multilote";
		public const string TABLAIVA = "Iva";
		public const string TABLAFORMAPAGO = "FormaPago";

		/// <summary>
		/// Mode strings for ObtenerDiferenciaTamanio. Any value other than AUTOEXTENSIBLE is
		/// treated as the compressible mode.
		/// </summary>
		private const string AUTOCOMPRIMIBLE = "AutoComprimible";
		private const string AUTOEXTENSIBLE = "AutoExtensible";
		/// <summary>
		/// Vertical gap in pixels above the copy mark, and again between the copy and reopening
		/// marks. It is also added once more at the bottom when both marks exist.
		/// </summary>
		private const int MARGENCOPIA = 40;
		private const int MODULE_SIZE_IN_PIXELS = 1;

		#region Variables de ámbito de clase

			/// <summary>
			/// Assigned only by LoadBmp, and only when the computed height is positive. Otherwise
			/// it keeps its previous value, which is null for a new instance.
			/// </summary>
			private Bitmap _imagen;
			/// <summary> Campo que representa la propiedad imagen</summary>

			private Ticket _ticket;
			/// <summary>Campo que representa la propiedad ticket</summary>

			private DataSet _dsDatos;
			/// <summary> Campo que representa la propiedad dsDatos</summary>

            public Hashtable RecAnularLineas
            {
                get { return recAnularLineas; }
            }

			/// <summary>
			/// Extra centred text marks built by PrepararTicket below the footer and painted last
			/// by LoadBmp. They stay null unless a final element was requested for a sale ticket.
			/// </summary>
			private Elemento elCopia;
			private Elemento elReapertura;
            /// <summary>
            /// Allergen renderer. Its layout settings are static members of Alergenos, which
            /// PrepararAlergenos refills before each element.
            /// </summary>
            private Alergenos alergeno = new Alergenos();
            /// <summary>
            /// Per-instance table from line number to its drawn area, filled by PintarElemento. It
            /// is never cleared here, so a line number can be added to one instance only once.
            /// </summary>
            private Hashtable recAnularLineas = new Hashtable();
            private static List<Rectangle> _listaRectangulosAnularLineas;

        /// <summary>
        /// Backing field of RectangulosAnularLineas. Its keys join the line number and the line's
        /// EstadoLinea value with a semicolon.
        /// </summary>
        private static Hashtable rectangulosAnularLineas;

        private static bool _isPlainStyle;

            #endregion


            #region Propiedades de acceso

            public Ticket ticket {
			get {
				return _ticket;
			}
			set {
				_ticket = value;
			}
		}
		public Bitmap imagen {
			get {
				return _imagen;
			}
			set {
				_imagen = value;
			}
		}
		public DataSet dsDatos {
			get {
				return _dsDatos;
			}
			set {
				_dsDatos = value;
			}
		}

		#endregion


		#region Métodos de la clase
		/// <summary>
		/// Descripcion: Constructor de la clase Bmp
		/// Date: 16/09/2010
		/// </summary>
		/// <param name="dsDatos_">DSDatos_ recibe el conjunto de datos</param>
		/// <param name="ticket_">Ticket_ recibe el ticket con propiedades</param>
		public Bmp(Ticket ticket_, DataSet dsDatos_) {
			ticket = ticket_;
			dsDatos = dsDatos_;
			// The allergen settings are static, so the last Bmp constructed decides the font and
			// markers used by every instance until they are set again.
			Alergenos.FuenteAlergeno = ticket.FontAlergenos;
			Alergenos.IniAlergeno = ticket.IniAlergenos;
			Alergenos.FinAlergeno = ticket.FinAlergenos;
			Alergenos.ListaAlergenos = ticket.ListAlergenos;
		}

		/// <summary>
		/// Descripcion: Genera la imagen del Ticket
		/// Date: 16/09/2010
		/// </summary>
		/// <param name="elementoFinal">ElementoFinal recibe los valores para generar la imagen.</param>
		/// <param name="textoElementoFinal">TextoElementoFinal recibe el texto que se debe pintar en la imagen.</param>
		/// <param name="elementoFinal2">ElementoFinal2 recive los valores para generar la imagen.</param>
		/// <param name="textoElementoFinal2">TextoElementoFinal2 recibe el texto que se debe pintar en la imagen.</param>
		public void LoadBmp(bool elementoFinal, String textoElementoFinal, bool elementoFinal2, String textoElementoFinal2) {
			// Works in two passes. PrepararTicket fixes every element's final position, size, text
			// and prepared bitmap and returns the total height. Only then is a bitmap of
			// ticket.ANCHO by that height allocated and painted in section order, so later
			// sections and the copy marks draw over earlier ones where they overlap.
			int alto = 0;
			bool soloTextoG = false;
			if (ticket.cabecera != null || ticket.detalle != null || ticket.pie != null) {
				alto = PrepararTicket(elementoFinal, textoElementoFinal, elementoFinal2, textoElementoFinal2);
				// A non-positive height creates no image, so imagen keeps whatever it held before.
				if (alto > 0) {
					imagen = new Bitmap(ticket.ANCHO, alto, PixelFormat.Format32bppArgb);
					Graphics dibujante = Graphics.FromImage(imagen);
					try {
					// The bitmap is 32-bit ARGB and starts fully transparent, so it is filled
					// white first. Otherwise unpainted areas would come out transparent.
					dibujante.FillRectangle(Brushes.White, 0, 0, imagen.Width, imagen.Height);

					// Speed-oriented rendering settings: nearest-neighbour interpolation keeps
					// scaled logos and barcodes pixel-sharp without smoothing.
					dibujante.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
					dibujante.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
					dibujante.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

					if (ticket.cabecera != null && ticket.cabecera.visible) {
						foreach (Elemento el in ticket.cabecera.elementos) {
							if (el.visible && !el.fuera)
							{
								// Only header elements check EntraTextoG. An element that
								// EntraTextoLibre found too small for its text is left out of the
								// header, while detail and footer elements are drawn regardless.
								if (el.EntraTextoG)
								{
									// Strips one pair of enclosing '#' delimiters before drawing.
									// For example, "#Hello#" becomes "Hello"; a lone "#" is left
									// alone.
									if (el.texto.Length >= 2 && el.texto.StartsWith("#") && el.texto.EndsWith("#"))
									{
										el.texto = el.texto.Substring(1, el.texto.Length - 2);
									}
									PintarElemento(el, dibujante);
								}
							}
						}
					    // SoloTextoG ends up true when an odd number of sections consist of
					    // exactly one TextoLibre element. For example, header and footer both
					    // holding only TextoLibre give true then false. The detail list holds
					    // every line's copies by now, so its count is one only for a
					    // single-element, single-line ticket.
					    if (ticket.cabecera.elementos.Count==1)
					    {
                            Elemento elemento = (Elemento)ticket.cabecera.elementos[0];
					        if ("TextoLibre".Equals(elemento.nombreCampo))
					        {
					            soloTextoG = true;
					        }
					    }
					}
					if (ticket.detalle != null && ticket.detalle.visible) {
						foreach (Elemento el in ticket.detalle.elementos) {
							if (el.visible && !el.fuera)
							{
								PintarElemento(el, dibujante);
							}
						}
                        if (ticket.detalle.elementos.Count == 1)
                        {
                            Elemento elemento = (Elemento)ticket.detalle.elementos[0];
                            if ("TextoLibre".Equals(elemento.nombreCampo))
                            {
                                if (soloTextoG)
                                {
                                    soloTextoG = false;
                                }
                                else
                                {
                                    soloTextoG = true;
                                }
                                
                            }
                        }  
					}
					if (ticket.pie != null && ticket.pie.visible) {
						foreach (Elemento el in ticket.pie.elementos) {
							if (el.visible && !el.fuera)
							{
								PintarElemento(el, dibujante);
							}
						}
                        if (ticket.pie.elementos.Count == 1)
                        {
                            Elemento elemento = (Elemento)ticket.pie.elementos[0];
                            if ("TextoLibre".Equals(elemento.nombreCampo))
                            {
                                if (soloTextoG)
                                {
                                    soloTextoG = false;
                                }
                                else
                                {
                                    soloTextoG = true;
                                }

                            }
                        }
					}
                    // Published on the ticket for its caller after all three sections have been
                    // drawn.
                    ticket.SoloTextoG = soloTextoG;
					// The marks are drawn after all sections so they are not covered by section
					// fills.
					if (elCopia != null) {
						PintarElemento(elCopia, dibujante);
					}
					if (elReapertura != null) {
						PintarElemento(elReapertura, dibujante);
					}
					} finally {
						dibujante.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Metodo que pinta en la imagen un elemento, segun sus propiedades
		/// </summary>
		/// <param name="elemento"></param>
		/// <param name="dibujante"></param>
		public void PintarElemento(Elemento elemento, Graphics dibujante) {
			// Paints one element according to its tipo. Most kinds save the current transform,
			// optionally rotate about the element's left-middle point, fill and outline the box,
			// draw content and restore the transform. The rotation matrix replaces the Graphics
			// transform instead of being combined with it. Images keep a placeholder font because
			// their fontSize holds a RotateFlipType value instead of a point size.
			Matrix transform = new Matrix();
			Matrix transRotado = new Matrix();
			Font fuente;
 
			if (elemento.tipo != Elemento.TIPO.IMAGEN) {
				fuente = new Font(elemento.fontName, elemento.fontSize, (FontStyle)elemento.fontStyle);
			} else {
				fuente = new Font(elemento.fontName, 1, (FontStyle)elemento.fontStyle);
			}
			// Alignment, wrapping flags and trimming come from the element, so text layout inside
			// the box matches what PrepararTicket measured with the same width.
			StringFormat formato = new StringFormat();
			formato.Alignment = elemento.alignment;
			formato.FormatFlags = elemento.formatFlags;
			formato.Trimming = elemento.trimming;
			Pen pen = new Pen(elemento.penColor);
			pen.Width = elemento.penWidht;
			Point p = new Point(elemento.x, elemento.y);
			Size s = new Size(elemento.width, elemento.height);
			Rectangle rec = new Rectangle(p, s);
            RectangleF rec3;
			switch (elemento.tipo) {
				case Elemento.TIPO.TEXTO:
					transform = dibujante.Transform;
					// Rotation is about the box's left edge at half its height, the same pivot
					// ObtenerTamBmpRotado uses when PrepararTicket measures rotated elements.
					if (elemento.rotateFlip != 0) {
						Point pRotacion = new Point(p.X, p.Y + s.Height / 2);
						transRotado.RotateAt(elemento.rotateFlip, pRotacion);
						dibujante.Transform = transRotado;
					}
					if (elemento.fill) {
						rec3 = rec;
						dibujante.FillRectangle(elemento.fillColor, rec3);
					}
					if (elemento.penWidht > 0) {
						dibujante.DrawRectangle(pen, rec);
					}
					if (fuente != null) {
						dibujante.DrawString(elemento.texto, fuente, elemento.fontColor, rec, formato);
					}
					// The strike-through is drawn over the text just painted, still under the same
					// rotation, so it follows rotated text.
					if (elemento.tachar && !string.IsNullOrEmpty(elemento.texto)) {
						TacharTexto(elemento, dibujante, fuente);
					}
					// Restores the saved transform so the next element starts unrotated.
					dibujante.Transform = transform;
					break;
				case Elemento.TIPO.IMAGEN:
					transform = dibujante.Transform;
					if (elemento.rotateFlip != 0) {
						Point pRotacion = new Point(p.X, p.Y + s.Height / 2);
						transRotado.RotateAt(elemento.rotateFlip, pRotacion);
						dibujante.Transform = transRotado;
					}
					if (elemento.fill) {
						rec3 = rec;
						dibujante.FillRectangle(elemento.fillColor, rec3);
					}
					if (elemento.penWidht > 0) {
						dibujante.DrawRectangle(pen, rec);
					}

					// The image path may come from texto or nombreCampo, and texto wins when both
					// exist. Missing files draw only the fill and border.
					if (File.Exists(elemento.texto) || File.Exists(elemento.nombreCampo)) {
						Image img;
						if (File.Exists(elemento.texto)) {
							img = Image.FromFile(elemento.texto);
						} else {
							img = Image.FromFile(elemento.nombreCampo);
						}
						// For images, fontSize carries the RotateFlipType value that is applied to
						// the loaded image before drawing.
						if (elemento.fontSize != 0) {
							img.RotateFlip((RotateFlipType)Convert.ToInt16(elemento.fontSize));
						}

						// Insets the image one pixel right and down and shrinks the box by one, so
						// the border drawn on the original box stays visible.
						rec.Location = new Point(rec.Location.X + 1, rec.Location.Y + 1);
						rec.Size = new Size(rec.Width - 1, rec.Height - 1);

						// Autoextensible images are stretched to the box. Otherwise the image
						// keeps its own size, scaled by ticket.factor; for example, a 200×100
						// image at factor 0.5 is drawn 100×50 at the inset position.
						if (elemento.autoExtensible) {
							dibujante.DrawImage(img, rec);
						} else {
							if (ticket.factor == 1f) {
								dibujante.DrawImageUnscaled(img, rec);
							} else {
								rec = new Rectangle(rec.X, rec.Y, Convert.ToInt16(img.Width * ticket.factor), Convert.ToInt16(img.Height * ticket.factor));
								dibujante.DrawImage(img, rec);
							}
						}
						img.Dispose();
					}

					dibujante.Transform = transform;
					break;
				case Elemento.TIPO.LINEA:
					// For lines, fontStyle selects the dash style, and width and height are read
					// as the end point's x and y rather than as a size. This is why PrepararTicket
					// and Ajustar add vertical offsets to a line's height.
					pen.DashStyle = (DashStyle)elemento.fontStyle;
					Point py = p;
					Point px = new Point(elemento.width, elemento.height);
					dibujante.DrawLine(pen, py, px);
					break;
				case Elemento.TIPO.RECTANGULO:
					transform = dibujante.Transform;
					int radio = 0;
					// For rectangles, texto holds the corner size. An empty text means square
					// corners, and a non-numeric text makes Convert.ToInt16 throw.
					if (!string.IsNullOrEmpty(elemento.texto)) {
						radio = Convert.ToInt16(elemento.texto);
					}
					Rectangle recP = new Rectangle(p, s);

					// Each corner arc uses a radio × radio box, so radio is the arc's diameter.
					// For example, radio 30 draws quarter arcs in 30×30 corner boxes, and straight
					// edges, only when the pen width is positive, are inset by 30/3 = 10 pixels.
					if (radio != 0) {//es rectangulo redondeado
						Rectangle rRedondeada = new Rectangle(recP.X, recP.Y, radio, radio);
						dibujante.DrawArc(pen, rRedondeada, 180, 90);

						rRedondeada = new Rectangle(recP.X + recP.Width - radio, recP.Y, radio, radio);
						dibujante.DrawArc(pen, rRedondeada, 270, 90);

						rRedondeada = new Rectangle(recP.X, recP.Y + recP.Height - radio, radio, radio);
						dibujante.DrawArc(pen, rRedondeada, 90, 90);

						rRedondeada = new Rectangle(recP.X + recP.Width - radio, recP.Y + recP.Height - radio, radio, radio);
						dibujante.DrawArc(pen, rRedondeada, 0, 90);
						if (elemento.penWidht > 0) {
							radio = radio / 3;
							dibujante.DrawLine(pen, (recP.Left + radio), recP.Top, (recP.Right - radio), recP.Top);
							dibujante.DrawLine(pen, recP.Left, (recP.Bottom - radio), recP.Left, (recP.Top + radio));

							dibujante.DrawLine(pen, recP.Right, (recP.Top + radio), recP.Right, (recP.Bottom - radio));
							dibujante.DrawLine(pen, (recP.Right - radio), recP.Bottom, (recP.Left + radio), recP.Bottom);
						}
					} else {
						// Rotation is applied only to square-cornered rectangles; rounded ones are
						// always drawn unrotated.
						if (elemento.rotateFlip != 0) {
							Point pRotacion = new Point(p.X, p.Y + s.Height / 2);
							transRotado.RotateAt(elemento.rotateFlip, pRotacion);
							dibujante.Transform = transRotado;
						}
					}

					if (elemento.fill) {
						rec3 = recP;
						dibujante.FillRectangle(elemento.fillColor, rec3);
					}
					// Square-cornered rectangles get a single outline here; rounded ones already
					// drew theirs from arcs and edges.
					if (radio == 0 && elemento.penWidht > 0) {
						dibujante.DrawRectangle(pen, recP);
					}
					dibujante.Transform = transform;
					break;
				case Elemento.TIPO.CIRCULO:
					transform = dibujante.Transform;
					if (elemento.rotateFlip != 0) {
						Point pRotacion = new Point(p.X, p.Y + s.Height / 2);
						transRotado.RotateAt(elemento.rotateFlip, pRotacion);
						dibujante.Transform = transRotado;
					}
					Rectangle recElipse = new Rectangle(p, s);
					if (elemento.fill) {
						dibujante.FillEllipse(elemento.fillColor, recElipse);
					}
					// Circles reuse fontStyle as the dash style and are always outlined, whatever
					// the pen width.
					pen.DashStyle = (DashStyle)elemento.fontStyle;
					dibujante.DrawEllipse(pen, recElipse);
					dibujante.Transform = transform;
					break;
				case Elemento.TIPO.CAMPO:
					string texto = elemento.texto;
					// Without data, a field name gets brackets for the design preview.
					// ObtenerTexto already bracketed it during preparation, so the '[' check stops
					// a second pair.
					if (dsDatos == null && !texto.Contains("[")) {
						texto = "[" + texto + "]";
					}
					transform = dibujante.Transform;
					if (elemento.rotateFlip != 0) {
						Point pRotacion = new Point(p.X, p.Y + s.Height / 2);
						transRotado.RotateAt(elemento.rotateFlip, pRotacion);
						dibujante.Transform = transRotado;
					}
					if (elemento.fill) {
						rec3 = rec;
						dibujante.FillRectangle(elemento.fillColor, rec3);
					}
					if (elemento.penWidht > 0) {
						dibujante.DrawRectangle(pen, rec);
					}
					// Logo fields draw an image instead of text: a file named by the text first,
					// otherwise the prepared ImagenElementoEspecial. PrepararAlergenos sets logo
					// on allergen fields so their rendered bitmap is drawn this way.
					if (!elemento.logo) {
						dibujante.DrawString(texto, fuente, elemento.fontColor, rec, formato);
					} else {
						// Without data there is no real logo or bitmap, so the placeholder text is
						// drawn.
						if (dsDatos != null) {
							if (File.Exists(texto)) {
								Image im = Image.FromFile(texto);
								// The image keeps its own width but is stretched to the box height
								// minus one pixel.
								dibujante.DrawImage(im, rec.X + 1, rec.Y + 1, im.Width, rec.Height - 1);
								im.Dispose();
							} else if (elemento.ImagenElementoEspecial != null) {
								dibujante.DrawImage(elemento.ImagenElementoEspecial, rec.X + 1, rec.Y + 1, elemento.ImagenElementoEspecial.Width, rec.Height - 1);
							} else {
								dibujante.DrawString(texto, fuente, elemento.fontColor, rec, formato);
							}
						} else {
							dibujante.DrawString(texto, fuente, elemento.fontColor, rec, formato);
						}
					}
					if (elemento.tachar && !string.IsNullOrEmpty(elemento.texto)) {
						TacharTexto(elemento, dibujante, fuente);
					}
					// Line-number fields are recorded only when painting real data with area
					// recording switched on. Each area goes into the shared list, the shared keyed
					// table and this instance's table.
					if (dsDatos != null &&
                        listaRectangulosAnularLineas != null &&
					    elemento.nombreCampo.Equals("IdLineaTicket"))
					{
                        Rectangle trec;
					    // Plain style records the area 48 pixels higher than the field itself,
					    // while the field is still drawn at its own position.
					    if (_isPlainStyle)
					    {
					        trec = new Rectangle(elemento.x,
					                                            elemento.y - 48,
					                                            elemento.width,
					                                            elemento.height);
					    }
					    else
					    {
					        trec = new Rectangle(elemento.x,
                                                elemento.y,
                                                elemento.width,
                                                elemento.height);
					    }
					    listaRectangulosAnularLineas.Add(trec);

                        // The drawn text must parse as a whole number. Any prefix or suffix that
                        // ObtenerTexto added to IdLineaTicket would make Int32.Parse throw here.
                        int numLinea = Int32.Parse(texto);
                        string estadoLinea = "0";
                        // Line numbers are 1-based: number 3 reads EstadoLinea of detail row index
                        // 2, or of the third non-voided row when voided lines are hidden. Numbers
                        // past the row count are keyed with state "0".
                        if (numLinea <= dsDatos.Tables[TABLADETALLE].Rows.Count)
                        {
                            int fila = ticket.MostrarLineasAnuladas ? numLinea - 1 : ObtenerFilaLineaSinAnuladas(numLinea);
                            estadoLinea = Convert.ToString(dsDatos.Tables[TABLADETALLE].Rows[fila]["EstadoLinea"]);
                        }
                        // Hashtable.Add throws on a repeated key, so each line number and state
                        // pair may be drawn only once while the static table lives.
                        RectangulosAnularLineas.Add(numLinea.ToString() + ";" + estadoLinea, trec);

						recAnularLineas.Add(int.Parse(texto), trec);
						// Optionally draws the void-line picture over the recorded area and then
						// redraws the number, so the number stays on top of it.
						if (ticket.PintarImagenAnularLinea) {
							dibujante.DrawImage(Resource.anular_linea, trec);
							dibujante.DrawString(texto, fuente, elemento.fontColor, rec, formato);
						}
					}
					dibujante.Transform = transform;
					break;
				case Elemento.TIPO.CODIGOBARRAS:
					transform = dibujante.Transform;
					if (elemento.rotateFlip != 0) {
						Point pRotacion = new Point(p.X, p.Y + s.Height / 2);
						transRotado.RotateAt(elemento.rotateFlip, pRotacion);
						dibujante.Transform = transRotado;
					}
					if (elemento.fill) {
						rec3 = rec;
						dibujante.FillRectangle(elemento.fillColor, rec3);
					}
					if (elemento.penWidht > 0) {
						dibujante.DrawRectangle(pen, rec);
					}
					if (!string.IsNullOrEmpty(elemento.texto)) {
						if (elemento.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.EAN_13) {
							string texto_ = elemento.texto;
							// EAN-13 previews use a fixed sample number. A value of "0" draws
							// nothing, and any drawing failure is swallowed so the rest of the
							// ticket still renders.
							if (dsDatos == null) {
								texto_ = "1234567890123";
							}
							if (texto_ != "0") {
								Ean13 EBar = new Ean13();
								EBar.CountryCode = texto_;
								EBar.FontSize = elemento.fontSize;
								try {
									EBar.DrawEan13Barcode(dibujante, p, s, elemento.fontColor);
								} catch {

								}
							}
						} else if (elemento.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.EAN_128) {
							// In preview the sample code is generated here and the element is
							// resized to it. With data the bitmap PrepararEAN128 produced is
							// drawn, one pixel in from the corner, and a null bitmap draws
							// nothing.
							string texto_ = elemento.texto;
							if (dsDatos == null) {
								texto_ = string.Empty;
								texto_ += "\x009B";
								texto_ += "\x0098";
								texto_ += "(01)12345678901234";
								Barcodes.EAN128 ECbar = new Barcodes.EAN128();
								BarcodeSettings bs = ObtenerBarcodSettings(elemento.MagnificacionCodBar);
								Bitmap bmpBarcode = ECbar.Generate(texto_, bs);
								// Resizing during painting does not move other elements, because
								// the layout was fixed before drawing started.
								elemento.width = bmpBarcode.Width;
								elemento.height = bmpBarcode.Height;
								dibujante.DrawImage(bmpBarcode, new Point(elemento.x, elemento.y));
							} else {
								if (elemento.ImagenElementoEspecial != null) {
									dibujante.DrawImage(elemento.ImagenElementoEspecial, new Point(elemento.x + 1, elemento.y + 1));
								}
							}

						} else if (elemento.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.CODE_128) {
							string texto_ = elemento.texto;
							if (dsDatos == null) {
								texto_ = string.Empty;
								texto_ += "\x009B";
								texto_ += "1234567890";
								Barcodes.Code128 ECbar = new Barcodes.Code128();
								BarcodeSettings bs = ObtenerBarcodSettings(elemento.MagnificacionCodBar);
								Bitmap bmpBarcode = ECbar.Generate(texto_, bs);
								elemento.width = bmpBarcode.Width;
								elemento.height = bmpBarcode.Height;
								dibujante.DrawImage(bmpBarcode, new Point(elemento.x, elemento.y));
							} else {
								if (elemento.ImagenElementoEspecial != null) {
									dibujante.DrawImage(elemento.ImagenElementoEspecial, new Point(elemento.x + 1, elemento.y + 1));
								}
							}
						} else if (elemento.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.QR_CODE) {
							string texto_ = elemento.texto;
							if (dsDatos == null) {
								texto_ = "1234567890 ABCDEFG";
							}
							// QR codes are encoded at paint time from the text, with the
							// error-correction level mapped from NivelCorreccionErrores. The
							// renderer uses a fixed module size and a two-module quiet zone, the
							// same settings PrepararQRCODE sizes with.
							QRBarcodes.QrEncoder qrCoder = new QRBarcodes.QrEncoder(ErrorCorrectionLevelQRCode(elemento.NivelCorreccionErrores));
							QRBarcodes.QrCode testqr = qrCoder.Encode(texto_);
							// Convert.ToInt32 rounds the magnification to the nearest integer,
							// with ties going to even, so 2.5 gives module size 2 and 3.5 gives 4.
							QRBarcodes.GraphicsRenderer testqrgr = new QRBarcodes.GraphicsRenderer(new FixedModuleSize(Convert.ToInt32((1 * elemento.MagnificacionCodBar)), QuietZoneModules.Two), Brushes.Black, Brushes.White);
							DrawingSize tamCod = testqrgr.SizeCalculator.GetSize(testqr.Matrix.Width);
							// Kept square: both sides become the rendered code width plus one,
							// matching the one-pixel offset it is drawn at.
							elemento.width = tamCod.CodeWidth + 1;
							elemento.height = tamCod.CodeWidth + 1;
							Point punto = new Point(elemento.x + 1, elemento.y + 1);
							testqrgr.Draw(dibujante, testqr.Matrix, punto);
						} else if (elemento.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.ITF_14 || elemento.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.ITF_14b) {
							string texto_ = elemento.texto;
							if (dsDatos == null) {
								texto_ = "1000010012500";
							}
							if (texto_ != "0") {
								BarcodeLib.Barcode Ean14Bar = new BarcodeLib.Barcode();
								Ean14Bar.IncludeLabel = true;
								Ean14Bar.ForeColor = Color.Black;
                                // The element and the local size are raised to fixed minimums when
                                // they are at or below the thresholds, so the stored element size
                                // matches the ITF-14 image encoded at that size.
                                if (s.Width <= 0x011D)
                                {
									elemento.width = 0x011E;
									s.Width = 0x011E;
								}
                                if (s.Height <= 0x0081)
                                {
									elemento.height = 0x0082;
									s.Height = 0x0082;
								}
								// The ITF14b variant sets the library's ITF14b flag, while both
								// variants encode as TYPE.ITF14.
								if (elemento.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.ITF_14b) {
									Ean14Bar.ITF14b = true;
								}
								Image paintOut = Ean14Bar.Encode(BarcodeLib.TYPE.ITF14, texto_, s.Width, s.Height);
								dibujante.DrawImage(paintOut, new System.Drawing.Point(elemento.x, elemento.y));
								paintOut.Dispose();
							}
						}
					}//Fin if texto del Codigo de barras != null
					dibujante.Transform = transform;
					break;
				case Elemento.TIPO.TRAZABILIDAD:
					string sTrazablidad = string.Empty;
					transform = dibujante.Transform;
					if (elemento.rotateFlip != 0) {
						Point pRotacion = new Point(p.X, p.Y + s.Height / 2);
						transRotado.RotateAt(elemento.rotateFlip, pRotacion);
						dibujante.Transform = transRotado;
					}
					if (elemento.fill) {
						rec3 = rec;
						dibujante.FillRectangle(elemento.fillColor, rec3);
					}
					if (elemento.penWidht > 0) {
						dibujante.DrawRectangle(pen, rec);
					}
					// With data, the breakdown bitmap built by PrepararTrazabilidad is drawn. It
					// keeps its own width and is stretched to the box height minus one.
					if (dsDatos != null) {
						if (elemento.ImagenElementoEspecial != null) {
							dibujante.DrawImage(elemento.ImagenElementoEspecial, rec.X + 1, rec.Y + 1, elemento.ImagenElementoEspecial.Width, rec.Height - 1);
						}
					} else {
						// PrepararTrazabilidad already bracketed the text in preview, so the check
						// avoids wrapping it twice.
						if (!elemento.texto.Contains("[")) {
							sTrazablidad = "[" + elemento.texto + "]";
						} else {
							sTrazablidad = elemento.texto;
						}
						dibujante.DrawString(sTrazablidad, fuente, elemento.fontColor, rec, formato);
					}
					dibujante.Transform = transform;
					break;
				case Elemento.TIPO.DESGLOSEIVA:
					string sDesgloseIva = string.Empty;
					transform = dibujante.Transform;
					if (elemento.rotateFlip != 0) {
						Point pRotacion = new Point(p.X, p.Y + s.Height / 2);
						transRotado.RotateAt(elemento.rotateFlip, pRotacion);
						dibujante.Transform = transRotado;
					}
					if (elemento.fill) {
						rec3 = rec;
						dibujante.FillRectangle(elemento.fillColor, rec3);
					}
					if (elemento.penWidht > 0) {
						dibujante.DrawRectangle(pen, rec);
					}
					// Tax and payment breakdown bitmaps are drawn unscaled at one pixel inside the
					// box, so their own size decides how much is shown.
					if (dsDatos != null) {
						if (elemento.ImagenElementoEspecial != null) {
							dibujante.DrawImageUnscaled(elemento.ImagenElementoEspecial, new System.Drawing.Point(elemento.x + 1, elemento.y + 1));
						}
					} else {
						if (!elemento.texto.Contains("[")) {
							sDesgloseIva = "[" + elemento.texto + "]";
						} else {
							sDesgloseIva = elemento.texto;
						}
						dibujante.DrawString(sDesgloseIva, fuente, elemento.fontColor, rec, formato);
					}
					dibujante.Transform = transform;
					break;
				case Elemento.TIPO.FORMASPAGO:
					string sDesgloseFormaPago = string.Empty;
					transform = dibujante.Transform;
					if (elemento.rotateFlip != 0) {
						Point pRotacion = new Point(p.X, p.Y + s.Height / 2);
						transRotado.RotateAt(elemento.rotateFlip, pRotacion);
						dibujante.Transform = transRotado;
					}
					if (elemento.fill) {
						rec3 = rec;
						dibujante.FillRectangle(elemento.fillColor, rec3);
					}
					if (elemento.penWidht > 0) {
						dibujante.DrawRectangle(pen, rec);
					}
					// Same rule as the tax breakdown: unscaled bitmap with data, bracketed name in
					// preview.
					if (dsDatos != null) {
						if (elemento.ImagenElementoEspecial != null) {
							dibujante.DrawImageUnscaled(elemento.ImagenElementoEspecial, new System.Drawing.Point(elemento.x + 1, elemento.y + 1));
						}
					} else {
						if (!elemento.texto.Contains("[")) {
							sDesgloseFormaPago = "[" + elemento.texto + "]";
						} else {
							sDesgloseFormaPago = elemento.texto;
						}
						dibujante.DrawString(sDesgloseFormaPago, fuente, elemento.fontColor, rec, formato);
					}
					dibujante.Transform = transform;
					break;
			}
			// Disposes the drawing objects created for this element, including the saved copy of
			// the transform.
			pen.Dispose();
			formato.Dispose();
			transRotado.Dispose();
			transform.Dispose();
			fuente.Dispose();
		}

		private int ObtenerFilaLineaSinAnuladas(int numLinea) {
			int cuenta = 0;
			DataRowCollection filas = dsDatos.Tables[TABLADETALLE].Rows;
			for (int i = 0; i < filas.Count; i++) {
				if (Convert.ToInt16(filas[i]["EstadoLinea"]) != (int)Ticket.ESTADO_LINEA.ANULADA) {
					cuenta++;
					if (cuenta == numLinea) {
						return i;
					}
				}
			}
			return numLinea - 1;
		}

		/// <summary>
		/// Metodo que se encarga de tachar un texto de color rojo con el rectangulo q le indiquemos.
		/// </summary>
		/// <param name="elemento"></param>
		/// <param name="dibujante"></param>
		/// <param name="fuente"></param>
		private void TacharTexto(Elemento elemento, Graphics dibujante, Font fuente) {
			// Strikes through an element's text within its width. The red-cross mode draws both
			// diagonals of the first line's box. The other mode draws a black horizontal line
			// through the middle of the first line. Each further wrapped line then repeats the
			// first stroke lower down.
			Point pini;
			Point pini1;
			Point pfin1;
			Point pfin;
			// Measured with the element width as the wrap limit, the same way it was laid out, so
			// the number of wrapped lines is known.
			SizeF tamTexto = dibujante.MeasureString(elemento.texto, fuente, elemento.width);
			int lineas = 0;
			float alturaLineaFuente = fuente.Height;
			// lineas stays 0 for single-line text. Otherwise it is the height ratio rounded to the
			// nearest integer; for example, a 45-pixel measure with a 15-pixel font gives 3.
			if (tamTexto.Height > alturaLineaFuente) {
				lineas = Convert.ToInt16(tamTexto.Height / alturaLineaFuente);
			}
			// The stroke never runs past the element's width, even when the measured text is
			// wider.
			int ancho = (int)Math.Ceiling(tamTexto.Width);
			if (ancho > elemento.width) {
				ancho = elemento.width;
			}
			Pen lpen = new Pen(Brushes.Black, 2);
			if (elemento.modoTachar == Elemento.MODO_TACHAR.ASPA_ROJA) {
				// The stroke starts where aligned text starts: at x for Near, centred in the width
				// for Center, and flush right for Far. For example, a 100-pixel box with 60-pixel
				// text centred starts at x + 20.
				if (elemento.alignment == StringAlignment.Near) {
					pini = new Point(elemento.x, elemento.y);
				} else if (elemento.alignment == StringAlignment.Center) {
					pini = new Point(elemento.x + (elemento.width - (int)tamTexto.Width) / 2, elemento.y);
				} else {
					pini = new Point(elemento.x + (elemento.width - (int)tamTexto.Width), elemento.y);
				}
				// The cross spans one font line height from the top, and the two diagonals go
				// corner to corner of that box.
				pfin = new Point(pini.X + ancho, pini.Y + Convert.ToInt16(Math.Ceiling(alturaLineaFuente)));
				pini1 = new Point(pini.X, pini.Y + Convert.ToInt16(Math.Ceiling(alturaLineaFuente)));
				pfin1 = new Point(pini.X + ancho, pini.Y);
				lpen.Dispose();
				lpen = new Pen(Brushes.Red, 2);
				dibujante.DrawLine(lpen, pini, pfin);
				dibujante.DrawLine(lpen, pini1, pfin1);
			} else {
				if (elemento.alignment == StringAlignment.Near) {
					// The single stroke sits half a font line height below the top, rounded up.
					pini = new Point(elemento.x, elemento.y + Convert.ToInt16(Math.Ceiling(alturaLineaFuente / 2)));
				} else if (elemento.alignment == StringAlignment.Center) {
					pini = new Point(elemento.x + (elemento.width - (int)tamTexto.Width) / 2, elemento.y + Convert.ToInt16(Math.Ceiling(alturaLineaFuente / 2)));
				} else {
					pini = new Point(elemento.x + (elemento.width - (int)tamTexto.Width), elemento.y + Convert.ToInt16(Math.Ceiling(alturaLineaFuente / 2)));
				}
				pfin = new Point(pini.X + ancho, pini.Y);
				dibujante.DrawLine(lpen, pini, pfin);
			}
			// Adds one stroke per extra wrapped line, each one font height lower. With lineas 3
			// and font height 15, two more strokes are drawn at +15 and +30. For the cross, only
			// the first diagonal is repeated.
			if (lineas > 1) {
				for (int i = 1; i < lineas; i++) {
					pini = new Point(pini.X, pini.Y + (int)alturaLineaFuente);
					pfin = new Point(pfin.X, pfin.Y + (int)alturaLineaFuente);
					dibujante.DrawLine(lpen, pini, pfin);
				}
			}
			lpen.Dispose();
		}

		/// <summary>
		/// Descripcion: Metodo que efectua cambios en el concepto autoextensible-autocomprimible segun el tamaño del texto
		/// Date: 16/09/2010
		/// </summary>
		/// <param name="gr">Gr recibe el valor Grafico</param>
		/// <param name="el">El recibe el valor elemento</param>
		/// <param name="texto">Texto recibe el texto que va en el Ticket</param>
		/// <param name="fuente">Fuente recibe el texto de la fuente</param>
		/// <param name="modo">Modo recibe el concepto, auto extensible o auto comprimible</param>
		/// <returns>Devuelve la diferencia de tamaño del texto</returns>
		private int ObtenerDiferenciaTamanio(Graphics gr, Elemento el, string texto, Font fuente, string modo) {
			// ¿Cuanto he de extenderlo/comprimirlo?
			float diferencia = 0;
			// Returns how many pixels the element must grow or shrink to fit its wrapped text,
			// never negative. For a 20-pixel-high element and a 33.4-pixel measure, extensible
			// gives ceil(13.4) = 14 and compressible gives 0. For a 12.2-pixel measure, extensible
			// gives 0 and compressible gives ceil(7.8) = 8.
			SizeF tamTexto = gr.MeasureString(texto, fuente, el.width);

			if (modo == AUTOEXTENSIBLE) {
				diferencia = tamTexto.Height - el.height;
			} else {
				diferencia = el.height - tamTexto.Height;
			}

			// Rounding up means a growth always covers the text fully, while a shrink by the
			// rounded-up amount can cut up to one pixel more than needed.
			decimal dec = Math.Ceiling(Convert.ToDecimal(diferencia));
			if (dec < 0) {
				dec = 0;
			}
			return Convert.ToInt16(dec);
		}

		/// <summary>
		/// Descripcion: Metodo que muestra la imagen del ticket
		/// Date: 16/09/2010
		/// </summary>
		/// <param name="elementoFinal">ElementoFinal recibe el valor para determinar que elemento está al final</param>
		/// <param name="textoElementoFinal">TextoElementoFinal recibe el texto que se muestra</param>
		/// <param name="elementoFinal2">ElementoFinal2 recibe el valor para determinar que elemento está al final</param>
		/// <param name="textoElementoFinal2">TextoElementoFinal2 recibe el texto que se muestra</param>
		/// <returns>Devuelve el tamaño de la imagen en Filas.</returns>
		private int PrepararTicket(bool elementoFinal, String textoElementoFinal, bool elementoFinal2, String textoElementoFinal2) {
			// Computes the total bitmap height and, as side effects, fixes every element's
			// position, size, text and prepared bitmap. Sections are stacked top to bottom: the
			// header starts at 0, the detail one pixel below the header's end, and the footer one
			// pixel below the detail's end. Detail and footer are only processed for sale tickets.
			// Header, detail and footer must all be non-null, because their visible flags are read
			// without checks.
			ArrayList arrElementosDetalle = new ArrayList(); //Guardaremos los elementos q forman la linea del detalle
			SizeF tamTexto;
			Bitmap bmDesglose;

			//tamaños de las partes del ticket
			int altoDetalle = 0;
			int altoPie;
			int altoCabecera = 0;
			// Without data, the detail loop runs once, producing one preview copy of the line
			// template.
			int altoDetalleMax = 1;
			int alto = 0;
			int alturaTotal = 0;
			int altoDisponible = 0;
			int altoInicioPie = 0;
			int altoFinal = 0;
			int altoInicio = 0;
			int altoSobrante = 0;

			//utilizado para hacer los calculos de tamaño de los textos
			Graphics g = Graphics.FromHwnd(IntPtr.Zero);

			//calculando el tamaño de la cabecera
            ArrayList arrInicial = new ArrayList();
		    // For every visible header element: reset the resize record, build or measure the
		    // content, and record any growth or shrink in redimensionado and
		    // cuantoHeRedimensionado. Ajustar then uses those records to move the other elements.
		    if (ticket.cabecera.visible)
		    {
                //cabecera-pie
                foreach (Elemento el in ticket.cabecera.elementos)
                {
                    // Resize records are cleared first, so Ajustar only reacts to changes made in
                    // this pass.
                    el.redimensionado = false;
                    el.cuantoHeRedimensionado = 0;
                    // Breakdown elements return a signed height change along with a bitmap. A
                    // positive value grows the element, and a negative one shrinks it by its
                    // absolute value.
                    if (el.tipo == Elemento.TIPO.TRAZABILIDAD ||
                        el.tipo == Elemento.TIPO.DESGLOSEIVA ||
                        el.tipo == Elemento.TIPO.FORMASPAGO)
                    {
                        if (el.visible)
                        {
                            if (el.tipo == Elemento.TIPO.TRAZABILIDAD)
                            {
                                alto = PrepararTrazabilidad(el, 0, g, out bmDesglose);
                            }
                            else if (el.tipo == Elemento.TIPO.DESGLOSEIVA)
                            {
                                alto = PrepararDesgloseIva(el, g, out bmDesglose);
                            }
                            else
                            {
                                alto = PrepararDesgloseFormasDePago(el, g, out bmDesglose);
                            }
                            // The bitmap is stored even when null, the preview case, so
                            // PintarElemento falls back to the bracketed name.
                            el.ImagenElementoEspecial = bmDesglose;
                            if (alto > 0)
                            {
                                el.height += alto;
                                el.redimensionado = true;
                                el.cuantoHeRedimensionado = alto;
                            }
                            else
                            {
                                alturaTotal = -alto;
                                if (alturaTotal > 0)
                                {
                                    el.height -= alturaTotal;
                                    el.redimensionado = true;
                                    el.cuantoHeRedimensionado = -alturaTotal;
                                }
                            }
                        }
                    }
                    // Fields and barcodes get their text from row 0. Only one special preparation
                    // applies per element, in this order: EAN-128, CODE-128, QR, allergens,
                    // autoextensible text, free-text fit check.
                    if (el.tipo == Elemento.TIPO.CAMPO ||
                        el.tipo == Elemento.TIPO.CODIGOBARRAS)
                    {
                        if (el.visible)
                        {
                            el.texto = ObtenerTexto(el, 0, 0);
                            // Strips enclosing '#' delimiters here, so measurement and later
                            // barcode or allergen handling see the bare text.
                            if (el.texto.Length >= 2 && el.texto.StartsWith("#") && el.texto.EndsWith("#"))
                            {
                                el.texto = el.texto.Substring(1, el.texto.Length - 2);
                            }
                            if (el.tipo == Elemento.TIPO.CODIGOBARRAS &&
                                el.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.EAN_128)
                            {
                                PrepararEAN128(el);
                            }
                            else if (el.tipo == Elemento.TIPO.CODIGOBARRAS &&
                                     el.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.CODE_128)
                            {
                                PrepararCODE128(el);
                            }
                            else if (el.tipo == Elemento.TIPO.CODIGOBARRAS &&
                                     el.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.QR_CODE)
                            {
                                PrepararQRCODE(el);
                            }
                            else if (ContieneAlergenos(el))
                            {
                                PrepararAlergenos(el);
                            }
                            else if (el.autoExtensible)
                            {
                                // Text autoextension is skipped for logos whose text names an
                                // existing file; those are sized to the image below. The element
                                // first tries to grow, and it shrinks only when no growth was
                                // needed.
                                if (!el.logo || (el.logo && !File.Exists(el.texto)))
                                {
                                    Font fuente = new Font(el.fontName, el.fontSize, (FontStyle)el.fontStyle);
                                    //Extensible
                                    alto = ObtenerDiferenciaTamanio(g, el, el.texto, fuente, AUTOEXTENSIBLE);
                                    int indice = ticket.detalle.elementos.IndexOf(el);

                                    //Extensible
                                    if (alto > 0)
                                    {
                                        el.height += alto;
                                        el.redimensionado = true;
                                        el.cuantoHeRedimensionado = alto;
                                    }
                                    else
                                    {
                                        //Comprimiblemente
                                        alturaTotal = ObtenerDiferenciaTamanio(g, el, el.texto, fuente, AUTOCOMPRIMIBLE);
                                        if (alturaTotal > 0)
                                        {
                                            el.height -= alturaTotal;
                                            el.redimensionado = true;
                                            el.cuantoHeRedimensionado = -alturaTotal;
                                        }
                                    }
                                    fuente.Dispose();
                                }
                            }
                            else if (el.nombreCampo.Equals("TextoLibre"))
                            {
                                EntraTextoLibre(el);
                            }

                            // Autoextensible logos take the image's pixel height. For example, a
                            // 40-pixel element with a 64-pixel image grows by 24, and with a
                            // 30-pixel image shrinks by 10.
                            if (el.autoExtensible && el.logo && File.Exists(el.texto))
                            {
                                System.Drawing.Image img = Image.FromFile(el.texto);
                                tamTexto = new SizeF(el.width, el.height);
                                alto = (int)(img.Height - tamTexto.Height);

                                if (alto > 0)
                                {
                                    el.height += alto;
                                    el.redimensionado = true;
                                    el.cuantoHeRedimensionado = alto;
                                }
                                else
                                {
                                    alturaTotal = -alto;
                                    if (alturaTotal > 0)
                                    {
                                        el.height -= alturaTotal;
                                        el.redimensionado = true;
                                        el.cuantoHeRedimensionado = -alturaTotal;
                                    }
                                }
                                img.Dispose();
                            }
                        }
                    }
                }
                // Moves the header elements below each resized one, so content after a grown field
                // is pushed down.
                Ajustar(ticket.cabecera.elementos);
                //si en el proceso de ajustar los campos autoextensibles nos hemos salido de los limites de la cabecera ....
                if (ticket.cabecera.autoExtensible)
                {
                    altoCabecera = 0;
                    foreach (Elemento el in ticket.cabecera.elementos)
                    {
                        // Autoextensible header: its height becomes the lowest visible bottom. A
                        // rotated element is measured from its middle plus its rotated height,
                        // because it turns about its left-middle point.
                        int cotaInferior = el.bottom;
                        if (el.rotateFlip != 0 && el.height > 0)
                        {
                            cotaInferior = el.y + el.height / 2 + ObtenerTamElementoRotado(el).Height;
                        }
                        if (cotaInferior > altoCabecera && el.visible)
                        {
                            altoCabecera = cotaInferior;
                        }
                    }
                }
                else
                {
                    // Fixed header: its height is the template height, and visible elements that
                    // end below it are flagged fuera so LoadBmp skips them.
                    altoCabecera = ticket.cabecera.height;
                    foreach (Elemento el in ticket.cabecera.elementos)
                    {
                        if (el.bottom > altoCabecera && el.visible)
                        {
                            el.fuera = true;
                        }
                    }
                }
                // The detail starts one pixel below the header. With a hidden header it starts at
                // 0.
                altoInicio = altoCabecera + 1;
		    }
		    else
		    {
                altoInicio = 0;
		    }
			//detalle
			altoFinal = altoInicio;
			// For sale tickets, the detail template is laid out once per DataSet row, and each
			// copy is shifted below everything placed so far.
			if (ticket.detalle.visible && ticket.tipo == Ticket.Tipo.Ticket) {
				if (dsDatos != null) {
					altoDetalleMax = dsDatos.Tables[TABLADETALLE].Rows.Count;
				}
				// Fresh area tables sized to the row count are created only when buttons are
				// wanted. Otherwise area recording is switched off, which also clears and drops
				// the keyed table.
				if(ticket.generarBotones)
				{
					rectangulosAnularLineas =
						new Hashtable(altoDetalleMax);
				    listaRectangulosAnularLineas =
				        new List<Rectangle>(altoDetalleMax);
				}
				else
				{
				    listaRectangulosAnularLineas = null;
				}

                // The fixed-height branch adds the detail height per line. The MaxValue set for
                // autoextensible detail is not read in the loop and is overwritten after it.
                if (ticket.detalle.autoExtensible)
                {
				    altoSobrante = int.MaxValue;
				}
				else
				{
                    altoSobrante = ticket.detalle.height;
				}

				// Keeps untouched copies of the template, so every line starts from the original
				// positions, sizes and flags.
				foreach (Elemento el in ticket.detalle.elementos) {
					Elemento copia = el.copy();
					arrInicial.Add(copia);
				}

				// Running count of non-voided lines, used as the shown line number when voided
				// lines are hidden. Without data it stays 0.
				int j = 0;
				for (int posDataSet = 0; posDataSet < altoDetalleMax; posDataSet++) {
					//voy a pintar las lineas
					//una linea es una vertical del detalle, veremos cuantas lineas hay que pintar.
					//la podriamos sacar a ojo en el diseño de la etiqueta, pero comprobaremos si esta anulada y modificaremos su contenido
					//si se puede extender hacia abajo, se extendera
					if (dsDatos != null) {
						// A voided line either strikes through or hides every template element.
						// The template is restored from the copies after each line, so these flags
						// affect only this line.
						if (Convert.ToInt16(dsDatos.Tables[TABLADETALLE].Rows[posDataSet]["EstadoLinea"]) == (int)Ticket.ESTADO_LINEA.ANULADA) {
							//estamos ante un producto anulado
							//tendremos que ver que camino tenemos que tomar
							foreach (Elemento elLinea in ticket.detalle.elementos) {
								if(ticket.MostrarLineasAnuladas)
								{
									//lo tendremos que tachar
									elLinea.tachar = true;
								} else {
									//hacer que no se vea.
									elLinea.visible = false;
								}
							}
						} else {
                            // Counts non-voided lines including this one, so the third non-voided
                            // line gets 3 even if a voided line came before it.
                            j = j + 1;
						}
					}
					//ahora vamos a pintar cada elemento
					foreach (Elemento el in ticket.detalle.elementos) {
						// Same preparation as the header, except that breakdowns and fields read
						// the current row posDataSet.
						el.redimensionado = false;
						el.cuantoHeRedimensionado = 0;
						//DesgloseIva
						if (el.tipo == Elemento.TIPO.TRAZABILIDAD ||
						    el.tipo == Elemento.TIPO.DESGLOSEIVA ||
						    el.tipo == Elemento.TIPO.FORMASPAGO)
						{
                            if (el.visible)
                            {
                                if (el.tipo == Elemento.TIPO.TRAZABILIDAD)
                                {
                                    alto = PrepararTrazabilidad(el, posDataSet, g, out bmDesglose);
                                }
                                else if (el.tipo == Elemento.TIPO.DESGLOSEIVA)
                                {
                                    alto = PrepararDesgloseIva(el, g, out bmDesglose);
                                }
                                else
                                {
                                    alto = PrepararDesgloseFormasDePago(el, g, out bmDesglose);
                                }
                                el.ImagenElementoEspecial = bmDesglose;
                                if (alto > 0)
                                {
                                    el.height += alto;
                                    el.redimensionado = true;
                                    el.cuantoHeRedimensionado = alto;
                                }
                                else
                                {
                                    alturaTotal = -alto;
                                    if (alturaTotal > 0)
                                    {
                                        el.height -= alturaTotal;
                                        el.redimensionado = true;
                                        el.cuantoHeRedimensionado = -alturaTotal;
                                    }
                                }
                            }
						}

						if (el.tipo == Elemento.TIPO.CAMPO || el.tipo == Elemento.TIPO.CODIGOBARRAS) {
							if (el.visible) {
								//Rescatamos el texto
								el.texto = ObtenerTexto(el, posDataSet, j);
								// Fields read the current row, and line-number fields also receive
								// the non-voided count j. The barcode, allergen and autoextensible
								// handling then matches the header.
								if (el.tipo == Elemento.TIPO.CODIGOBARRAS && el.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.EAN_128)
								{
									PrepararEAN128(el);
								}
								else if (el.tipo == Elemento.TIPO.CODIGOBARRAS && el.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.CODE_128)
								{
									PrepararCODE128(el);
								}
								else if (el.tipo == Elemento.TIPO.CODIGOBARRAS && el.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.QR_CODE)
								{
									PrepararQRCODE(el);
								}
								else if (ContieneAlergenos(el))
								{
									PrepararAlergenos(el);
								}
								else if (el.autoExtensible) {
									if (!el.logo || (el.logo && !File.Exists(el.texto))) {
										Font fuente = new Font(el.fontName, el.fontSize, (FontStyle)el.fontStyle);
										//Extensible
										alto = ObtenerDiferenciaTamanio(g, el, el.texto, fuente, AUTOEXTENSIBLE);
										int indice = ticket.detalle.elementos.IndexOf(el);

										//Extensible
										if (alto > 0) {
											el.height += alto;
											el.redimensionado = true;
											el.cuantoHeRedimensionado = alto;
										} else {
											//Comprimiblemente
											alturaTotal = ObtenerDiferenciaTamanio(g, el, el.texto, fuente, AUTOCOMPRIMIBLE);
											if (alturaTotal > 0) {
												el.height -= alturaTotal;
												el.redimensionado = true;
												el.cuantoHeRedimensionado = -alturaTotal;
											}
										}
										fuente.Dispose();
									}
								}
                                if (el.autoExtensible && el.logo && File.Exists(el.texto))
                                {
                                    System.Drawing.Image img = Image.FromFile(el.texto);
                                    tamTexto = new SizeF(el.width, el.height);
                                    alto = (int)(img.Height - tamTexto.Height);

                                    if (alto > 0)
                                    {
                                        el.height += alto;
                                        el.redimensionado = true;
                                        el.cuantoHeRedimensionado = alto;
                                    }
                                    else
                                    {
                                        alturaTotal = -alto;
                                        if (alturaTotal > 0)
                                        {
                                            el.height -= alturaTotal;
                                            el.redimensionado = true;
                                            el.cuantoHeRedimensionado = -alturaTotal;
                                        }
                                    }
                                    img.Dispose();
                                }
							}
						}
						//añadimos la cabecera
						el.y += altoFinal;
						// Above, each element was shifted down by altoFinal, the bottom of
						// everything placed so far. A line also gets its height raised, because
						// that holds its end point's y.
						if (el.tipo == Elemento.TIPO.LINEA) {
							el.height += altoFinal;
						}
					}

					// Ajustar runs on this line's elements only, so a growth in one line never
					// moves elements already placed for earlier lines.
					Ajustar(ticket.detalle.elementos);
					//Si en el proceso de ajustar los campos autoextensibles nos hemos salido de los limites del detalle
					if (ticket.detalle.autoExtensible)
					{
						altoDetalle = 0;
						foreach (Elemento el in ticket.detalle.elementos)
						{
							int cotaInferior = el.bottom;
							if (el.rotateFlip != 0)
							{
								cotaInferior = el.y + el.height / 2 + ObtenerTamElementoRotado(el).Height;
							}
							if (cotaInferior > altoDetalle && el.visible)
							{
								altoDetalle = cotaInferior;
							}
						}
						if (altoDetalle > altoFinal)
						{
							altoFinal = altoDetalle;
						}
						// A line with no visible elements can leave altoDetalle at 0. Then
						// altoFinal is reset to the detail start rather than collapsing to the
						// top.
						if (altoFinal == 0)
						{
							altoFinal = altoInicio;
						}
					}
					else
					{
						// Fixed detail: each line takes exactly the template's height, and visible
						// elements ending below that are flagged fuera.
						altoFinal += altoSobrante;
						foreach (Elemento el in ticket.detalle.elementos)
						{
							if (el.bottom > altoFinal && el.visible)
							{
								el.fuera = true;
							}
						}
					}
					//solucionado el tema del espacio entre lineas para el pos, pero no del todo...lo dejo de momento asi hasta q lo arreglen por el otro lado
					//para solucionar que entre linea y linea del Detalle, se deje un margen blanco igual al de la cabecera y el pie.
					foreach (object o in ticket.detalle.elementos) {
						// This line's positioned elements are copied out, and the template is
						// restored from the pristine copies for the next row.
						Elemento copiaElemento = ((Elemento)o).copy();
						arrElementosDetalle.Add(copiaElemento);

					}
					ticket.detalle.elementos.Clear();
					foreach (object oc in arrInicial) {
						Elemento copia = ((Elemento)oc).copy();
						ticket.detalle.elementos.Add(copia);
					}
				}
				//copiamos el detalle final a la estructura general
				ticket.detalle.elementos.Clear();
				// The detail now holds the copies for all lines, which LoadBmp paints directly.
				// The original template list is replaced by this expanded list.
				foreach (Elemento el2 in arrElementosDetalle) {
					ticket.detalle.elementos.Add(el2);
				}
				//nos arriesgamos y cambiamos la altura del detalle de forma unilateral para que el ticket quede con un tamaño correcto
				if (altoFinal >= altoInicio) {
					altoSobrante = altoFinal - altoInicio;
				} else {
					altoSobrante = 0;
				}
			}

			//ahora el pie
            //PIE
            if (ticket.pie.visible && ticket.tipo == Ticket.Tipo.Ticket) {
                // The footer starts one pixel below the detail. Its elements and line end points
                // are shifted before preparation, so resize comparisons in Ajustar use final
                // positions.
                altoInicioPie = altoFinal + 1;
                arrInicial.Clear();
                foreach (Elemento el in ticket.pie.elementos) {
                    el.y += altoInicioPie;
                    if (el.tipo == Elemento.TIPO.LINEA) {
                        el.height += altoInicioPie;
                    }
                }
                // Footer fields and breakdowns always read row 0, the same as the header.
                foreach (Elemento el in ticket.pie.elementos) {
                    el.redimensionado = false;
                    el.cuantoHeRedimensionado = 0;
                    //DesgloseIva
                    if (el.tipo == Elemento.TIPO.TRAZABILIDAD ||
                        el.tipo == Elemento.TIPO.DESGLOSEIVA ||
                        el.tipo == Elemento.TIPO.FORMASPAGO)
                    {
                        if (el.visible)
                        {
                            if (el.tipo == Elemento.TIPO.TRAZABILIDAD)
                            {
                                alto = PrepararTrazabilidad(el, 0, g, out bmDesglose);
                            }
                            else if (el.tipo == Elemento.TIPO.DESGLOSEIVA)
                            {
                                alto = PrepararDesgloseIva(el, g, out bmDesglose);
                            }
                            else
                            {
                                alto = PrepararDesgloseFormasDePago(el, g, out bmDesglose);
                            }
                            el.ImagenElementoEspecial = bmDesglose;
                            if (alto > 0)
                            {
                                el.height += alto;
                                el.redimensionado = true;
                                el.cuantoHeRedimensionado = alto;
                            }
                            else
                            {
                                alturaTotal = -alto;
                                if (alturaTotal > 0)
                                {
                                    el.height -= alturaTotal;
                                    el.redimensionado = true;
                                    el.cuantoHeRedimensionado = -alturaTotal;
                                }
                            }
                        }
                    }

                    if (el.tipo == Elemento.TIPO.CAMPO || el.tipo == Elemento.TIPO.CODIGOBARRAS) {
                        if (el.visible) {
                            el.texto = ObtenerTexto(el, 0, 0);
                            if (el.tipo == Elemento.TIPO.CODIGOBARRAS && el.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.EAN_128)
                            {
                                PrepararEAN128(el);
                            }
                            else if (el.tipo == Elemento.TIPO.CODIGOBARRAS && el.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.CODE_128)
                            {
                                PrepararCODE128(el);
                            }
                            else if (el.tipo == Elemento.TIPO.CODIGOBARRAS && el.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.QR_CODE)
                            {
                                PrepararQRCODE(el);
                            }
                            else if (ContieneAlergenos(el))
                            {
                                PrepararAlergenos(el);
                            }
                            else if (el.autoExtensible) {
                                if (!el.logo || (el.logo && !File.Exists(el.texto))) {
                                    Font fuente = new Font(el.fontName, el.fontSize, (FontStyle)el.fontStyle);
                                    //Extensible
                                    alto = ObtenerDiferenciaTamanio(g, el, el.texto, fuente, AUTOEXTENSIBLE);
                                    int indice = ticket.detalle.elementos.IndexOf(el);

                                    //Extensible
                                    if (alto > 0) {
                                        el.height += alto;
                                        el.redimensionado = true;
                                        el.cuantoHeRedimensionado = alto;
                                    } else {
                                        //Comprimiblemente
                                        alturaTotal = ObtenerDiferenciaTamanio(g, el, el.texto, fuente, AUTOCOMPRIMIBLE);
                                        if (alturaTotal > 0) {
                                            el.height -= alturaTotal;
                                            el.redimensionado = true;
                                            el.cuantoHeRedimensionado = -alturaTotal;
                                        }
                                    }
                                    fuente.Dispose();
                                }
                            }
                            if (el.autoExtensible && el.logo && File.Exists(el.texto))
                            {
                                System.Drawing.Image img = Image.FromFile(el.texto);
                                tamTexto = new SizeF(el.width, el.height);
                                alto = (int)(img.Height - tamTexto.Height);

                                if (alto > 0)
                                {
                                    el.height += alto;
                                    el.redimensionado = true;
                                    el.cuantoHeRedimensionado = alto;
                                }
                                else
                                {
                                    alturaTotal = -alto;
                                    if (alturaTotal > 0)
                                    {
                                        el.height -= alturaTotal;
                                        el.redimensionado = true;
                                        el.cuantoHeRedimensionado = -alturaTotal;
                                    }
                                }
                                img.Dispose();
                            }
                        }
                    }
                }
                // Autoextensible footer: altoInicioPie becomes its lowest visible bottom. Fixed
                // footer: it becomes the start plus the template height, and visible elements
                // below that are flagged fuera.
                Ajustar(ticket.pie.elementos);
                //si en el proceso de ajustar los campos autoextensibles nos hemos salido de los limites del pie ....
                if (ticket.pie.autoExtensible) {
                    altoPie = 0;
                    foreach (Elemento el in ticket.pie.elementos) {
                        int cotaInferior = el.bottom;
                        if (el.rotateFlip != 0) {
                            cotaInferior = el.y + el.height / 2 + ObtenerTamElementoRotado(el).Height;
                        }
                        if (cotaInferior > altoPie && el.visible) {
                            altoPie = cotaInferior;
                        }
                    }
                    altoInicioPie = altoPie;
                } else {
                    altoPie = ticket.pie.height;
                    altoInicioPie += altoPie;
                    foreach (Elemento el in ticket.pie.elementos) {
                        if (el.bottom > altoInicioPie && el.visible) {
                            el.fuera = true;
                        }
                    }
                }
                // altoDisponible is the footer's height plus its one-pixel gap. For example, with
                // the detail starting at 101 and 40 high, the footer starts at 142. With a fixed
                // height of 60 it ends at 202, so altoDisponible is 202 − 101 − 40 = 61 and the
                // body ends at 202.
                if (altoInicioPie >= altoInicio + altoSobrante) {
                    altoDisponible = altoInicioPie - altoInicio - altoSobrante;
                } else {
                    altoDisponible = 0;
                }
            }

			//acabamos determinando el tamaño de la imagen
			if (elementoFinal
				&&ticket.tipo == Ticket.Tipo.Ticket) {
				// The copy mark is centred across the full width in a 14-point bold default font,
				// 40 pixels below the body's end. Its height is the measured text height rounded
				// to the nearest pixel plus one; a 22.4 measure gives 23.
				elCopia = new Elemento();
				elCopia.tipo = Elemento.TIPO.TEXTO;
				elCopia.texto = textoElementoFinal;
				elCopia.alignment = StringAlignment.Center;
				elCopia.y = altoInicio + altoSobrante + altoDisponible + MARGENCOPIA;
				elCopia.x = 0;
				elCopia.width = ticket.ANCHO;
				elCopia.fontColor = Brushes.Black;
				elCopia.fontName = SystemFonts.DefaultFont.Name;
				elCopia.fontSize = 14;
				elCopia.fontStyle = Convert.ToInt16(FontStyle.Bold);
				Font f = new Font(elCopia.fontName, elCopia.fontSize, (FontStyle)elCopia.fontStyle);
				tamTexto = g.MeasureString(elCopia.texto, f, elCopia.width);
				elCopia.height = Convert.ToInt16(tamTexto.Height)+1;
				elCopia.penColor = Brushes.White;
				f.Dispose();

				// The reopening mark sits 40 pixels below the copy mark's top, whatever the copy
				// mark's height.
				if (elementoFinal2) {
					elReapertura = new Elemento();
					elReapertura.tipo = Elemento.TIPO.TEXTO;
					elReapertura.texto = textoElementoFinal2;
					elReapertura.alignment = StringAlignment.Center;
					elReapertura.y = elCopia.y + MARGENCOPIA;
					elReapertura.x = 0;
					elReapertura.width = ticket.ANCHO;
					elReapertura.fontColor = Brushes.Black;
					elReapertura.fontName = SystemFonts.DefaultFont.Name;
					elReapertura.fontSize = 14;
					elReapertura.fontStyle = Convert.ToInt16(FontStyle.Bold);
					Font f2 = new Font(elReapertura.fontName, elReapertura.fontSize, (FontStyle)elReapertura.fontStyle);
					SizeF tamTexto2 = g.MeasureString(elReapertura.texto, f2, elReapertura.width);
					elReapertura.height = Convert.ToInt16(tamTexto2.Height) + 1;
					elReapertura.penColor = Brushes.White;
					f2.Dispose();
					// The total adds both marks, their margins and the final distance. Without
					// reopening, a body ending at 202, a 23-pixel copy mark and a final distance
					// of 10 give 202 + 40 + 23 + 10 = 275.
					alto = altoInicio + altoSobrante + altoDisponible + MARGENCOPIA + elCopia.height + (int)ticket.distanciaFinal + elReapertura.height + MARGENCOPIA;
				} else {
				    alto = altoInicio + altoSobrante + altoDisponible + MARGENCOPIA + elCopia.height + (int)ticket.distanciaFinal;
				}
			} else {
				// Without marks, the height is the body's end plus the final distance, for example
				// 202 + 10 = 212.
				alto = altoInicio + altoSobrante + altoDisponible + (int)ticket.distanciaFinal;
			}

			// The measuring Graphics was created from the screen with IntPtr.Zero, so text is
			// measured at screen resolution.
			g.Dispose();
			return alto;
		}
		/// <summary>
		/// Metodo que encuentra un elemento tipo Entra Texto
		/// </summary>
		/// <param name="el"></param>
		private void EntraTextoLibre(Elemento el)
		{
			// Flags the element and the whole ticket when the element's height is smaller than its
			// wrapped text needs. It only ever clears EntraTextoG and never sets it back to true.
			Font fuente = new Font(el.fontName, el.fontSize, (FontStyle)el.fontStyle);
			Graphics grMedida = Graphics.FromHwnd(IntPtr.Zero);
			SizeF sfSize =
				grMedida.
				MeasureString(el.texto, fuente, el.width);
			grMedida.Dispose();
			fuente.Dispose();
		    // ToSize truncates the measured height, so a 20.9-pixel need fits in a 20-pixel
		    // element.
		    if (el.height < sfSize.ToSize().Height)
		    {
		        ticket.EntraTextoG = false;
		        el.EntraTextoG = false;
		    }
		}
		/// <summary>
		/// Metodo que efectua cambios, comprobando si ha habido un cambio en el tamaño de los elementos del Ticket
		/// </summary>
		/// <param name="arrElementosDetalle">arrElementosDetalle recibe el valor de los elementos del Ticket.</param>
		private void Ajustar(ArrayList arrElementosDetalle) {
			//primero comprobamos si lo elementos han tocado con los demás
			foreach (Elemento el in arrElementosDetalle) {
				// First pass: among resized elements standing side by side, whose top falls within
				// another's span before its resize and whose widths do not overlap, only one keeps
				// its resize record. This stops a row from moving by the sum of its neighbours'
				// changes.
				if (el.redimensionado) {
					foreach (Elemento elComparado in arrElementosDetalle) {
						if (elComparado.redimensionado && !el.Equals(elComparado)) {
							// The compared span runs from the other element's top to its bottom
							// less its resize amount, which is its extent before resizing.
							if (el.y >= elComparado.y && el.y <= (elComparado.bottom - elComparado.cuantoHeRedimensionado)) {
								if (el.x >= (elComparado.x + elComparado.width) || (el.x + el.width) <= elComparado.x) {
									// Growth beats shrink, and the larger growth wins. For
									// example, side-by-side fields that grew 10 and 25 leave only
									// the 25, so elements below move 25, not 35.
									if (el.cuantoHeRedimensionado > 0) {
										if (el.cuantoHeRedimensionado > elComparado.cuantoHeRedimensionado) {
											elComparado.redimensionado = false;
											elComparado.cuantoHeRedimensionado = 0;
										} else {
											el.redimensionado = false;
											el.cuantoHeRedimensionado = 0;
										}
									} else if (elComparado.cuantoHeRedimensionado < 0) {
										// When both shrank, the smaller shrink is kept: −5 beats
										// −12, so elements below move up only 5.
										if (el.cuantoHeRedimensionado > elComparado.cuantoHeRedimensionado) {
											elComparado.redimensionado = false;
											elComparado.cuantoHeRedimensionado = 0;
										} else {
											el.redimensionado = false;
											el.cuantoHeRedimensionado = 0;
										}
									} else {
										// An element that shrank loses its record when the other
										// grew.
										el.redimensionado = false;
										el.cuantoHeRedimensionado = 0;
									}
								}
							}
						}
					}
				}
			}
			//ahora colocamos los demás elementos en relación a los redimensionados (tan solo podran estar por debajo)
			foreach (Elemento elR in arrElementosDetalle) {
				// Second pass: every remaining resized element moves the elements whose top lies
				// below its own top by its resize amount. Lines also get their end point moved.
				// With several resized elements the moves add up.
				if (elR.redimensionado) {
					foreach (Elemento elMovido in arrElementosDetalle) {
						if (!elR.Equals(elMovido)) {
							if (elR.cuantoHeRedimensionado >= 0) {
								if (elMovido.top > elR.top) {
									elMovido.y += elR.cuantoHeRedimensionado;
									if (elMovido.tipo == Elemento.TIPO.LINEA) {
										elMovido.height += elR.cuantoHeRedimensionado;
									}
								}
							} else {
								// A shrink moves an element up only if it would still be below the
								// shrinking one. With the shrinking element's top at 50 and −8, an
								// element at 70 moves to 62, while one at 55 would reach 47 and
								// stays.
								if ((elMovido.top + elR.cuantoHeRedimensionado) > elR.top) {
									//si lo han hecho auto-comprimible de moments debemos comprobar si el elemento q lo ha hecho auto-comprimible esta
									//por encima del que se mueve o se quedara debajo del q teoricamente movera
									elMovido.y += elR.cuantoHeRedimensionado;
									//lo dejo supeditado a la linea q no me parece tan importante como las otras, polemico pero creo q es necesario
									if (elMovido.tipo == Elemento.TIPO.LINEA) {
										elMovido.height += elR.cuantoHeRedimensionado;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Descripcion: Metodo que recoge los datos de origen del DataSet y los prepara para ser imprimidos
		/// Date: 16/09/2010
		/// </summary>
		/// <param name="elemento">Elemento recibe los elementos a tratar</param>
		/// <param name="posDataSet">El numero de registro</param>
		/// <param name="numeroLineasSinAnuladas">NumeroLineasSinAnuladas recibe el numero de lineas sin anuladas</param>
		/// <returns>Devuelve el texto formateado</returns>
		private String ObtenerTexto(Elemento elemento, int posDataSet, int numeroLineasSinAnuladas) {
			// Returns the display text of a field for one detail row. Special field names are
			// computed from ticket settings or from all rows, and the rest are read from the first
			// or second DataSet table and formatted by name and value type. The prefix and suffix
			// are added last, unless the result is empty. Without data it returns the bracketed
			// field name for fields and the raw text for barcodes.
			string texto = string.Empty;
			if (dsDatos != null) {
				if (elemento.nombreCampo == "UnidadMedidaTP") {
					texto = string.Empty;
				} else if (elemento.nombreCampo == "PalabraNeto") {
					// Net and tare words depend on this row's Tara. Zero leaves them empty, and
					// TaraPreprogramada "1" picks the preset-tare word.
					if (Convert.ToDecimal(dsDatos.Tables[TABLADETALLE].Rows[posDataSet]["Tara"].ToString()) != 0) {
						texto = ticket.palabraNeto;
					} else {
						texto = string.Empty;
					}
				} else if (elemento.nombreCampo == "PalabraTara") {
					if (Convert.ToDecimal(dsDatos.Tables[TABLADETALLE].Rows[posDataSet]["Tara"].ToString()) != 0) {
						//TARA PREPROGRAMADA
						if (dsDatos.Tables[TABLADETALLE].Rows[posDataSet]["TaraPreprogramada"].ToString() == "1") {
							texto = ticket.palabraTaraPreprogramada;
						} else {
							texto = ticket.palabraTara;
						}
					} else {
						texto = string.Empty;
					}
				} else if (elemento.nombreCampo == "SimboloMoneda") {
					texto = ticket.simboloMoneda;
				} else if (elemento.nombreCampo == "TotalLineasSinAnuladas" || (elemento.nombreCampo == "NumLineas" && !ticket.MostrarLineasAnuladas)) {
				    // Counts rows whose EstadoLinea is 0. A value that does not parse also counts
				    // as 0, so such rows are treated as not voided.
				    int numLinesasSinAnuladas = 0;
					foreach(DataRow linea in dsDatos.Tables[TABLADETALLE].Rows)
					{
						int estado = 0;
						int.TryParse(Convert.ToString(linea["EstadoLinea"]), out estado);
						if (estado == 0)
						{
                            numLinesasSinAnuladas++;
						}
					}
					texto = numLinesasSinAnuladas.ToString();
				} else if (elemento.nombreCampo == "CantidadTotal") {
					// Sums Peso over non-voided rows. Any row, voided or not, with Comportamiento
					// 1 switches the result to weight format. For example, 2 and 3 units give "5"
					// plus the unit word, and ToString("0") rounds, so 2.6 shows as "3".
					double cantidadTotal = 0;
					bool esUnidades = true;
					foreach (DataRow linea in dsDatos.Tables[TABLADETALLE].Rows) {
						int estado = 0;
						int.TryParse(Convert.ToString(linea["EstadoLinea"]), out estado);
						if (estado == 0) 
						{
							double cant = 0;
							if (double.TryParse(Convert.ToString(linea["Peso"]), out cant)) 
							{
								cantidadTotal += cant;
							}
						}
						int numeroComport = 0;
						if (esUnidades 
							&& int.TryParse(Convert.ToString(linea["Comportamiento"]), out numeroComport) 
							&& numeroComport == 1) 
						{
							esUnidades = false;
						}
					}
					if (esUnidades) {
						texto = cantidadTotal.ToString("0") + " " + ticket.palabraUnidades;
					} else {
						texto = cantidadTotal.ToString(ticket.formatoPeso) + " " + ticket.simboloPeso;
					}
				} else if (elemento.nombreCampo == "IdLineaTicket" && !ticket.MostrarLineasAnuladas) {
					// With voided lines hidden, the line number shown is the running non-voided
					// count passed in. Header and footer calls pass 0.
					texto = numeroLineasSinAnuladas.ToString();
				} else if (elemento.nombreCampo == "NumTicket") {
					// The ticket number always comes from the first Head row. It gets a trailing
					// '*' when TipoVenta equals VENTA_TICKET.
					int tipoVenta = 0;
					string numTicket = string.Empty;
					int.TryParse(dsDatos.Tables[TABLACABECERA].Rows[0]["TipoVenta"].ToString(), out tipoVenta);
					numTicket = dsDatos.Tables[TABLACABECERA].Rows[0]["NumTicket"].ToString();
					if (tipoVenta == (int)Ticket.TIPO_VENTA.VENTA_TICKET) {
						texto += numTicket + '*';
					} else {
						texto += numTicket;
					}
				} else if (elemento.nombreCampo == "DiaDelAnio") {
					// Uses the current system date when rendering, not a date from the sale data.
					DateTime fecha = DateTime.Now;
					int dia = fecha.DayOfYear;
					texto = dia.ToString();
				} else if (elemento.nombreCampo == "EstadoTicket") {
					texto = ticket.TextoElementoFinal;
				} else if (elemento.nombreCampo == "PalabraOfertaTarifa" || elemento.nombreCampo == "RangoOfertaTarifa") 
				{
					if (EsOfertaTarifa(posDataSet)) {
						if (elemento.nombreCampo == "PalabraOfertaTarifa") {
							texto = ticket.palabraOferta;
						} else if (elemento.nombreCampo == "RangoOfertaTarifa") {
                            DateTime fechaIni = DateTime.MinValue;
                            DateTime fechaFin = DateTime.MinValue;
							if (dsDatos.Tables[0].Columns.Contains("FechaInicioTarifa")) {
								DateTime.TryParse(Convert.ToString(dsDatos.Tables[0].Rows[0]["FechaInicioTarifa"]), out fechaIni);
							}
							if (dsDatos.Tables[0].Columns.Contains("FechaFinTarifa")) {
								DateTime.TryParse(Convert.ToString(dsDatos.Tables[0].Rows[0]["FechaFinTarifa"]), out fechaFin);
							}
							// "**" is replaced with the start date before "*" is replaced with the
							// end date, since the reverse order would turn "**" into two end
							// dates. Missing date columns leave DateTime.MinValue formatted as
							// dd/MM/yy.
							texto = ticket.textoFechaOferta.Replace("**", fechaIni.ToString("dd/MM/yy")).Replace("*", fechaFin.ToString("dd/MM/yy"));
						}
					} else {
						texto = string.Empty;
					}
				} else if (elemento.nombreCampo == "NombreClase" || elemento.nombreCampo == "IdClase") {
                    int valueInt = Int32.MinValue;
					// TryParse sets 0 on failure, so only a stored negative IdClase takes the
					// multi-lot path. Blank or invalid values read the row directly.
					int.TryParse(dsDatos.Tables[TABLADETALLE].Rows[posDataSet]["IdClase"].ToString(), out valueInt);
					if (valueInt >= 0) {
						texto = Convert.ToString(dsDatos.Tables[TABLADETALLE].Rows[posDataSet][elemento.nombreCampo]);
					} else {
						texto = string.Empty;
						// A failed parse sets idOtp to 0, overwriting the initial value, so the
						// Multilote filter then uses 0.
						long idOtp = int.MinValue;
						long.TryParse(dsDatos.Tables[TABLADETALLE].Rows[posDataSet]["IdElemAsociado"].ToString(), out idOtp);
						foreach (DataRow clase in dsDatos.Tables[TABLAMULTILOTE].Select("IdMultilote = " + idOtp)) {
							string valor = string.Empty;
							if (elemento.nombreCampo == "NombreClase") {
								valor = clase["NombreClase"].ToString();
							} else {
								valor = clase["IdClase"].ToString();
							}
							// Joins one class value per line. A value already on one of the
							// lines is skipped.
							if (Array.IndexOf(texto.Split(new string[] { "\r\n" }, StringSplitOptions.None), valor) < 0) {
								texto += valor + "\r\n";
							}
						}
						// Removes the final CRLF pair. An empty result stays empty.
						if (texto.Length >= 2) {
							texto = texto.Substring(0, texto.Length - 2);
						}
					}
				} else {
					// Other fields are looked up by column name in the first table, then the
					// second. When the column is in Head, row 0 is read whatever the line index.
					string tablaDataSet = string.Empty;
					if (dsDatos.Tables[0].Columns.Contains(elemento.nombreCampo)) {
						tablaDataSet = dsDatos.Tables[0].TableName;
					} else if (dsDatos.Tables[1].Columns.Contains(elemento.nombreCampo)) {
						tablaDataSet = dsDatos.Tables[1].TableName;
					}
					if (!string.IsNullOrEmpty(tablaDataSet)) {
						if (tablaDataSet == TABLACABECERA) {
							posDataSet = 0;
						}
						texto = Convert.ToString(dsDatos.Tables[tablaDataSet].Rows[posDataSet][elemento.nombreCampo]);
						if (!string.IsNullOrEmpty(texto)) {
							// Formatting is chosen by field name in this order, so "Tara" and
							// "TaraFija" are caught before the general "peso", "precio" and
							// "importe" substring checks.
							if (elemento.nombreCampo == "Comportamiento") {
								if (dsDatos.Tables[TABLADETALLE].Rows[posDataSet]["Comportamiento"].ToString() == "0") {
									texto = ticket.palabraUnidades;
								} else {
									texto = ticket.simboloPeso;
								}
							} else if (elemento.nombreCampo == "Tara") {
								decimal conversion = decimal.Parse(texto);
								if (conversion != 0) {
                                    texto = conversion.ToString(ticket.formatoPeso);
									if (ticket.tipo == Ticket.Tipo.Ticket) {
										texto = texto + " " + ticket.simboloPeso;
									}
								} else {
									texto = string.Empty;
								}
							} else if (elemento.nombreCampo == "TaraFija") {
								decimal conversion = decimal.Parse(texto);
								if (conversion != 0) {
									// TaraFija is stored as an integer scaled by 10^decimalesPeso.
									// With 3 weight decimals, 1250 becomes 1.25 before formatting.
									decimal exp = (decimal)Math.Pow(10, ticket.decimalesPeso);
									conversion = conversion / (decimal)exp;
									texto = conversion.ToString(ticket.formatoPeso);
									if (ticket.tipo == Ticket.Tipo.Ticket) {
										texto = texto + " " + ticket.simboloPeso;
									}
								} else {
									texto = string.Empty;
								}
							} else if (elemento.nombreCampo == "TaraPorcentual") {
								decimal conversion = decimal.Parse(texto);
								if (conversion != 0) {
									texto = conversion.ToString(elemento.format);
								} else {
									texto = string.Empty;
								}
							} else if (elemento.nombreCampo.ToLower().Contains("peso")) {
								// Weighed lines (Comportamiento "1") show the absolute weight in
								// weight format and symbol. Unit lines show the raw number, made
								// absolute only when the Head row's Tipo is "N", followed by the
								// unit word on sale tickets.
								if (dsDatos.Tables[TABLADETALLE].Rows[posDataSet]["Comportamiento"].ToString() == "1") {
							        decimal valueOriginal = System.Math.Abs(decimal.Parse(texto));
                                    texto = valueOriginal.ToString(ticket.formatoPeso);
									if (ticket.tipo == Ticket.Tipo.Ticket) {
										texto = texto + " " + ticket.simboloPeso;
									}
								} else {
								    string tipo = Convert.ToString(dsDatos.Tables[TABLACABECERA].Rows[0]["Tipo"]);
									decimal valorOriginal = decimal.Parse(texto);
									if ("N".Equals(tipo)) {
									    valorOriginal = Math.Abs(decimal.Parse(texto));
									}
                                    texto = Convert.ToString(valorOriginal);
									if (ticket.tipo == Ticket.Tipo.Ticket) {
										texto = texto + " " + ticket.palabraUnidades;
									}
								}
							} else if (elemento.nombreCampo.ToLower().Contains("precio")) {
								// On an offer tariff, PrecioSinOferta is flagged for a red cross.
								// Outside offers, Precio is blanked when the header also has a
								// PrecioSinOferta field, which then shows the price instead.
								bool imprimirPrecio = true;
								if (EsOfertaTarifa(posDataSet)) {
									if (elemento.nombreCampo == "PrecioSinOferta") {
										elemento.tachar = true;
										elemento.modoTachar = Elemento.MODO_TACHAR.ASPA_ROJA;
									}
								} else {
									if (elemento.nombreCampo == "Precio") {
										if (EstaCampoEtiqueta("PrecioSinOferta")) {
											imprimirPrecio = false;
										}
									}
								}
								if (imprimirPrecio) {
									texto = FormatearTextoPrecio(texto, posDataSet);
								} else {
									texto = string.Empty;
								}
							} else if (elemento.nombreCampo.ToLower().Contains("importe")) {
								bool imprimirImporte = true;
								if (EsOfertaTarifa(posDataSet)) {
									if (elemento.nombreCampo == "ImporteSinOferta") {
										elemento.tachar = true;
										elemento.modoTachar = Elemento.MODO_TACHAR.ASPA_ROJA;
									}
								} else {
									if (elemento.nombreCampo == "Importe") {
										if (EstaCampoEtiqueta("ImporteSinOferta")) {
											imprimirImporte = false;
										}
									}
								}
								if (imprimirImporte) {
									texto = FormatearTextoImporte(texto, elemento);
								} else {
									texto = string.Empty;
								}
							} else if (elemento.nombreCampo.ToLower().Equals("codigohash")) {
								// Long hash values keep only their 1st, 11th, 21st and 31st
								// characters, followed by the legislation constant. Values of 31
								// characters or fewer are shown unchanged.
								if (texto.Length > 31) {
									texto = texto.Substring(0, 1) + texto.Substring(10, 1) + texto.Substring(20, 1) + texto.Substring(30, 1) + TEXTO_LEGISLACION_PORTUGAL;
								}
							} else if (elemento.nombreCampo.ToLower().Equals("paiscliente")) {
								if (!string.IsNullOrEmpty(texto)) {
									// Country codes become the region's native name. Codes that
									// RegionInfo rejects are shown as received.
									try {
										texto = new RegionInfo(texto).NativeName;
									} catch { }
								}
							} else if (elemento.tipo == Elemento.TIPO.CODIGOBARRAS && elemento.TipoCodigoBarras == Elemento.TIPO_CODIGO_BARRAS.EAN_128) {
								//Caracteres de control recibidos (16-24) y su equivalente para el generador EAN-128
								char carControl16 = Convert.ToChar(16);
								char carControl17 = Convert.ToChar(17);
								char carControl18 = Convert.ToChar(18);
								char carControl19 = Convert.ToChar(19);
								char carControl20 = Convert.ToChar(20);
								char carControl21 = Convert.ToChar(21);
								char carControl22 = Convert.ToChar(22);
								char carControl23 = Convert.ToChar(23);
								char carFinTrama = Convert.ToChar(24);
								// Control characters 16 to 23 are mapped to the generator's
								// equivalents, and character 24 is removed.
								texto = texto.Replace(carControl16, '\u0099');
								texto = texto.Replace(carControl17, '\u009A');
								texto = texto.Replace(carControl18, '\u009B');
								texto = texto.Replace(carControl19, '\u0097');
								texto = texto.Replace(carControl20, '\u0096');
								texto = texto.Replace(carControl21, '\u0095');
								texto = texto.Replace(carControl22, '\u0094');
								texto = texto.Replace(carControl23, '\u0098');
								texto = texto.Replace(Convert.ToString(carFinTrama), "");
							} else {
								string tipoVariable = string.Empty;
								// Uses the format by the cell's runtime type: DateTime, Double,
								// Decimal and Int32 values are reparsed and formatted with the
								// element's format, and other types keep their default text.
								tipoVariable = dsDatos.Tables[tablaDataSet].Rows[posDataSet][elemento.nombreCampo].GetType().Name;
								if (!string.IsNullOrEmpty(texto)) {
									if (tipoVariable == "DateTime") {
										texto = DateTime.Parse(texto).ToString(elemento.format);
									}
									if (tipoVariable == "Double") {
										texto = Double.Parse(texto).ToString(elemento.format);
									}
									if (tipoVariable == "Decimal") {
										texto = Decimal.Parse(texto).ToString(elemento.format);
									}
									if (tipoVariable == "Int32") {
										texto = Int32.Parse(texto).ToString(elemento.format);
									}
								}
								// Descriptions get a manual-entry line when EntradaManual is
								// non-zero on a sale ticket. They get a return line when Peso is
								// negative, unless the Head Tipo is "N".
								if (elemento.nombreCampo.Equals("Descripcion")) {
									if (!string.IsNullOrEmpty(dsDatos.Tables[TABLADETALLE].Rows[posDataSet]["EntradaManual"].ToString())) {
										if (Convert.ToBoolean(Convert.ToInt16(dsDatos.Tables[TABLADETALLE].Rows[posDataSet]["EntradaManual"])) &&
											ticket.tipo == Ticket.Tipo.Ticket) {
											texto = texto + "\n" + ticket.palabraEntradaManual;
										}
									}
									decimal valor = 0;
									decimal.TryParse(Convert.ToString(dsDatos.Tables[TABLADETALLE].Rows[posDataSet]["Peso"]), out valor);
								    string tipo = Convert.ToString(dsDatos.Tables[TABLACABECERA].Rows[0]["Tipo"]); 
									if (valor < 0 && !"N".Equals(tipo))
									{
										texto = (texto + "\n") + ticket.palabraDevolucion;
									}
								}
							}
						} else if (elemento.nombreCampo == "PrecioSinOferta") {
							// An empty PrecioSinOferta shows the formatted Precio outside offers
							// when the header has a Precio field. ImporteSinOferta below follows
							// the same rule with Importe.
							if (!EsOfertaTarifa(posDataSet) && EstaCampoEtiqueta("Precio")) {
								texto = Convert.ToString(dsDatos.Tables[tablaDataSet].Rows[posDataSet]["Precio"]);
								if (!string.IsNullOrEmpty(texto)) {
									texto = FormatearTextoPrecio(texto, posDataSet);
								}
							}
						} else if (elemento.nombreCampo == "ImporteSinOferta" && !EsOfertaTarifa(posDataSet) && EstaCampoEtiqueta("Importe")) {
							texto = Convert.ToString(dsDatos.Tables[tablaDataSet].Rows[posDataSet]["Importe"]);
							if (!string.IsNullOrEmpty(texto)) {
								texto = FormatearTextoImporte(texto, elemento);
							}
						}
					}
				}
				if (!string.IsNullOrEmpty(texto)) {
					// Avoids a doubled minus sign: a prefix ending in "-" and a negative value
					// each lose their dash. For example, prefix "Dto -" with "-3,50" gives "Dto
					// 3,50". The shortened prefix is written back to the element.
					if (elemento.prefijo.EndsWith("-") && texto.StartsWith("-")) {
                        elemento.prefijo = elemento.prefijo.Remove(elemento.prefijo.Length - 1, 1);
                        texto = texto.Remove(0, 1);
					}
					texto = elemento.prefijo + texto + elemento.sufijo;
				}
			} else {
				if (elemento.tipo == Elemento.TIPO.CAMPO) {
					texto = "[" + elemento.texto + "]";
				} else {
					texto = elemento.texto;
				}
			}
			return texto;
		}

		/// <summary>
		/// Metodo que formatea el texto que se pasa en funcion del precio
		/// </summary>
		/// <param name="texto">Texto sin formato</param>
		/// <param name="posDataSet">Posicion de la linea en el DataSet</param>
		/// <returns>Cadena que representa el precio formateado con los decimales requeridos</returns>
		private string FormatearTextoPrecio(string texto, int posDataSet) {
			// Formats the price with formatoMoneda, or as the plain decimal when etiquetaTotales
			// is set. Sale tickets then add a per-weight, per-100g or per-unit suffix from the
			// row's Comportamiento.
			decimal conversion = decimal.Parse(texto);
			texto = conversion.ToString(ticket.formatoMoneda);
			if (ticket.etiquetaTotales) {
				texto = Convert.ToString(conversion);
			}
			if (ticket.tipo == Ticket.Tipo.Ticket) {
				if (dsDatos.Tables[TABLADETALLE].Rows[posDataSet]["Comportamiento"].ToString() == "1") {
					if (!Convert.ToBoolean(dsDatos.Tables[TABLADETALLE].Rows[posDataSet]["PrecioPorCienGramos"])) {
						texto = texto + " " + ticket.simboloMoneda + "/" + ticket.simboloPeso;
					} else {
						// The per-100g price is the stored price divided by 10, always in money
						// format. For example, 12.90 shows as 1.29 with "/100g".
						conversion = conversion / 10;
						texto = conversion.ToString(ticket.formatoMoneda) + " " + ticket.simboloMoneda + "/100g";
					}
				} else {
					texto = texto + " " + ticket.simboloMoneda + "/" + ticket.palabraUnidades;
				}
			}
			return texto;
		}

		/// <summary>
		/// Metodo que formatea el texto que se pasa en funcion del importe
		/// </summary>
		/// <param name="texto">Texto sin formato</param>
		/// <param name="elemento">Elemento a formatear</param>
		/// <returns>Cadena que representa el importe formateado con los decimales requeridos</returns>
		private string FormatearTextoImporte(string texto, Elemento elemento) {
			// Change given (ImporteDevuelto) is shown as an absolute amount, so −5.00 prints as
			// 5.00. Other amounts keep their sign.
			decimal conversion = decimal.Parse(texto);
		    if (elemento.nombreCampo.ToLower().Equals("importedevuelto"))
		    {
		        conversion = Math.Abs(conversion);
		    }
			texto = conversion.ToString(ticket.formatoMoneda);
			return texto;
		}
		/// <summary>
		/// Metodo que informa si el Elemento está detallado con el campo de identificacion
		/// </summary>
		/// <param name="nombreCampo">NombreCampo: Informa si el campo está identificado</param>
		/// <returns>Devuelve true si el elemento está detallado y false si no lo está.</returns>
		private bool EstaCampoEtiqueta(string nombreCampo) {
			// Searches only the header elements for the field name, whichever section the calling
			// element belongs to.
			bool esta = false;
			foreach (object o in ticket.cabecera.elementos) {
				if (((Elemento)o).nombreCampo == nombreCampo) {
					esta = true;
					break;
				}
			}
			return esta;
		}
		/// <summary>
		/// Metodo que informa si el precio es de Oferta o no.
		/// Date: 16/09/2010
		/// </summary>
		/// <param name="posDataSet">PosDataSet informa si el precio es de Oferta o no</param>
		/// <returns>Devuelve true si es una oferta y false si no lo és.</returns>
		private bool EsOfertaTarifa(int posDataSet) {
			// Reads TipoTarifa from the first row of the first table, so every line gets the same
			// answer. The posDataSet argument does not change it.
			bool oferta = false;
			string tipo = string.Empty;
			if (dsDatos.Tables[0].Columns.Contains("TipoTarifa")) {
				tipo = Convert.ToString(dsDatos.Tables[0].Rows[0]["TipoTarifa"]);
			}
			if (tipo == "O") {
				oferta = true;
			}
			return oferta;
		}
		/// <summary>
		/// Metodo que realiza un cambio de caracter
		/// </summary>
		/// <param name="cadena">Cadena que tiene el caracter a cambiar</param>
		/// <param name="carBusqueda">carBusqueda es el caracter de busqueda</param>
		/// <param name="carReemplazo">carReemplazo es el caracter a cambiar</param>
		/// <returns></returns>
		private string ReemplazarCaracter(string cadena, char carBusqueda, char carReemplazo) {
			// Builds the result one character at a time, replacing every occurrence of
			// carBusqueda.
			string outCadena = string.Empty;
			for (int i = 0; i < cadena.Length; i++) {
				if (cadena[i] == carBusqueda) {
					outCadena += carReemplazo;
				} else {
					outCadena += cadena[i];
				}
			}
			return outCadena;
		}

		/// <summary>
		/// Descripcion: Metodo para mostrar el campo Trazabilidad en el Ticket
		/// Date: 16/09/2010
		/// </summary>
		/// <param name="elemento">Elemento a mostrar</param>
		/// <param name="posDataSet">Numero de elemento</param>
		/// <param name="gr">Objeto grafico</param>
		/// <param name="bmTrazabilidad">Bmp se transforma en imagen el valor</param>
		/// <returns>Devuelve el tamaño del texto</returns>
		private int PrepararTrazabilidad(Elemento elemento, int posDataSet, Graphics gr, out Bitmap bmTrazabilidad) {
			// Returns the signed height change for a traceability element and its bitmap. With
			// data, the Trazabilidad helper builds both for this row. Without data, the text is
			// bracketed, and autoextensible elements return the measured height minus the element
			// height, which can be negative and then triggers a shrink.
			if (trazabilidad == null) {
				trazabilidad = new Trazabilidad();
			}
			int alto;
			if (dsDatos != null) {
				alto = (int)trazabilidad.CargarValores(dsDatos, elemento, posDataSet, out bmTrazabilidad);
			} else {
				elemento.texto = "[" + elemento.texto + "]";
				if (elemento.autoExtensible) {
					Font fuente = new Font(elemento.fontName, elemento.fontSize, (FontStyle)elemento.fontStyle);
					// For example, a 20-pixel element whose bracketed name measures 45.3 returns
					// ceil(25.3) = 26.
					alto = Convert.ToInt16(Math.Ceiling(Convert.ToDecimal(gr.MeasureString(elemento.texto, fuente, elemento.width).Height - elemento.height)));
				} else {
					alto = 0;
				}
				bmTrazabilidad = null;
			}
			return alto;
		}

		/// <summary>
		/// Descripcion: Metodo para mostrar el campo desglose Iva en el Ticket
		/// Date: 16/09/2010
		/// </summary>
		/// <param name="elemento">Elemento a mostrar</param>
		/// <param name="gr">Objeto Grafico</param>
		/// <param name="bmDesglose">Bmp se transforma en imagen el valor</param>
		/// <returns>Devuelve el tamaño del texto</returns>
		private int PrepararDesgloseIva(Elemento elemento, Graphics gr, out Bitmap bmDesglose) {
			// Same contract as PrepararTrazabilidad for the tax breakdown. The helper is created
			// once with the ticket's tax texts and money format, and later ticket changes do not
			// reach it.
			if (desgloseIva == null) {
				desgloseIva = new DesgloseIva(ticket.textoPorcentajeIva, ticket.textoPorcentajeRE, ticket.formatoMoneda);
			}
			int alto;
			if (dsDatos != null) {
				alto = (int)desgloseIva.CargarValores(dsDatos, elemento, out bmDesglose);
			} else {
				// The preview brackets the text in place, so PintarElemento's '[' check keeps it
				// from being bracketed again.
				elemento.texto = "[" + elemento.texto + "]";
				if (elemento.autoExtensible) {
					Font fuente = new Font(elemento.fontName, elemento.fontSize, (FontStyle)elemento.fontStyle);
					alto = Convert.ToInt16(Math.Ceiling(Convert.ToDecimal(gr.MeasureString(elemento.texto, fuente, elemento.width).Height - elemento.height)));
				} else {
					alto = 0;
				}
				bmDesglose = null;
			}
			return alto;
		}

		/// <summary>
		/// Descripcion: Metodo para mostrar el campo desglose Formas de Pago en el Ticket
		/// Date: 16/09/2010
		/// </summary>
		/// <param name="elemento">Elemento a mostrar</param>
		/// <param name="gr">Objeto Grafico</param>
		/// <param name="bmFormaPago">Bmp se transforma en imagen el valor</param>
		/// <returns>Devuelve el tamaño del texto</returns>
		private int PrepararDesgloseFormasDePago(Elemento elemento, Graphics gr, out Bitmap bmFormaPago) {
			// Same contract for the payment breakdown. The helper keeps the money format read on
			// first use.
			if (desgloseFormaPago == null) {
				desgloseFormaPago = new DesgloseFormaPago(ticket.formatoMoneda);
			}
			int alto;
			if (dsDatos != null) {
				alto = (int)desgloseFormaPago.CargarValores(dsDatos, elemento, out bmFormaPago);
			} else {
				elemento.texto = "[" + elemento.texto + "]";
				if (elemento.autoExtensible) {
					Font fuente = new Font(elemento.fontName, elemento.fontSize, (FontStyle)elemento.fontStyle);
					alto = Convert.ToInt16(Math.Ceiling(Convert.ToDecimal(gr.MeasureString(elemento.texto, fuente, elemento.width).Height - elemento.height)));
				} else {
					alto = 0;
				}
				bmFormaPago = null;
			}
			return alto;
		}
        /// <summary>
        /// Metodo que obtiene la configuración del codigo de barras
        /// </summary>
        /// <param name="magnificacion">magnificación</param>
        /// <returns>configuración del codigo de barras</returns>
        public static BarcodeSettings ObtenerBarcodSettings(float magnificacion)
        {
            // Shared by preview drawing and by PrepararEAN128 and PrepararCODE128, so preview and
            // real codes use the same margins and scale. Scale is the element's magnification.
            return new BarcodeSettings
            {
                IsTextPadded = false,
                IsTextShown = true,
                TopMargin = 5,
                BottomMargin = 0,
                LeftMargin = -15,
                RightMargin = -15,
                ModulePadding = 0,
                WideWidth = 0,
                Scale = magnificacion
            };
        }

        /// <summary>
        /// Método que prepara el elemento code128
        /// </summary>
        /// <param name="el">elemento para preparar los datos del codigo de barras</param>
		private void PrepararCODE128(Elemento el) {
		    //Si el dataset es nulo se borra el texto poniendo uno de ejemplo
			if (dsDatos == null) {
				// In preview, only the sample text is set, and PintarElemento generates and sizes
				// the sample code while painting.
				el.texto = string.Empty;
				el.texto += "\x009B";
				el.texto += "1234567890";
				return;
			}
		    
            //Si el texto no viene vacío
            if (!string.IsNullOrEmpty(el.texto))
            {
                //Encerramos en un try por si no se pudiera generar el código de barras
                try
                {
                    //es autoextensible ya que se redimensionará el bitmap a su parte representativa
                    el.autoExtensible = true;
                    // Generates the CODE-128 bitmap and stores it for painting. If its rotated
                    // size exceeds the element's box, the element takes the bitmap's size, and the
                    // height change measured between the rotated sizes is recorded for Ajustar. A
                    // generation failure leaves the element's size and image untouched.
                    Barcodes.Code128 Ean128Bar = new Barcodes.Code128();
                    BarcodeSettings bs = ObtenerBarcodSettings(el.MagnificacionCodBar);
                    Bitmap bmpBarcode = Ean128Bar.Generate(el.texto, bs);
                    Size tamBmp = ObtenerTamBmpRotado(bmpBarcode, el.rotateFlip);
                    el.ImagenElementoEspecial = bmpBarcode;
                    tamBmp = ObtenerTamBmpRotado(bmpBarcode, el.rotateFlip);
                    Size tamEl = ObtenerTamElementoRotado(el);
                    if (tamBmp.Width > el.width || tamBmp.Height > el.height)
                    {
                        el.redimensionado = true;
                        el.width = bmpBarcode.Width;
                        // The change is taken from rotated sizes, so a code rotated by 90 degrees
                        // pushes the elements below by its rotated height.
                        el.cuantoHeRedimensionado = tamBmp.Height - tamEl.Height;
                        el.height = bmpBarcode.Height;
                    }
                }
                catch
                {
                }
            }
		}

        /// <summary>
        /// Método que prepara el elemento qrcode
        /// </summary>
        /// <param name="el">elemento para preparar los datos del codigo de barras</param>
        private void PrepararQRCODE(Elemento el)
        {
            //Si el tamaño del dataset es nulo se pone un numero de código de ejemplo
            if (dsDatos == null)
            {
                // In preview, only the sample text is set, and PintarElemento encodes and sizes it
                // while painting.
                el.texto = "1234567890 ABCDEFG";
                return;
            }

            //Si el texto del código del código de texto no es vacío...
            if (!string.IsNullOrEmpty(el.texto))
            {
                //Envolvemos en un try por si falla la creación de la imagen del código de barras, para integrar un tamaño igual o superior que el texto 
                // y que no acabe el programa con errores, aunque con el código de barras en blanco
                try
                {
                    //Poner a autoextensible para que se extienda de forma visual el campo para introducir la imagen del código de barras
                    el.autoExtensible = true;
                    // Encodes the text only to learn its rendered size. PintarElemento encodes it
                    // again when drawing.
                    QRBarcodes.QrEncoder qrCoder = new QrEncoder(ErrorCorrectionLevelQRCode(el.NivelCorreccionErrores));
                    QRBarcodes.QrCode testQr = qrCoder.Encode(el.texto);
                    //Magnificación
                    QRBarcodes.GraphicsRenderer grafr = new GraphicsRenderer(new FixedModuleSize(Convert.ToInt32(1 * el.MagnificacionCodBar), QuietZoneModules.Two), Brushes.Black, Brushes.White);
                    //Magnificación
                    DrawingSize dSize = grafr.SizeCalculator.GetSize(testQr.Matrix.Width);
                    // The element becomes a square of the code width plus one when the code does
                    // not fit. The recorded change is measured against the old height.
                    if (dSize.CodeWidth + 1 > el.width || dSize.CodeWidth + 1 > el.height)
                    {
                        el.redimensionado = true;
                        el.cuantoHeRedimensionado = dSize.CodeWidth + 1 - el.height;
                        el.width = dSize.CodeWidth + 1;
                        el.height = dSize.CodeWidth + 1;
                    }
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Método que obtiene el identificador de código de barras segun el parámetro recibido
        /// </summary>
        /// <param name="valor">Valor numérico de la librería</param>
        /// <returns>Enumerado del tipo código de barras</returns>
        private QRBarcodes.ErrorCorrectionLevel ErrorCorrectionLevelQRCode(int valor)
        {
            // Maps 1 to H, 2 to Q, 3 to M and 4 to L. Any other value, including 0, gives M.
            QRBarcodes.ErrorCorrectionLevel nivel = QRBarcodes.ErrorCorrectionLevel.M;
            if (valor == 1)
            {
                nivel = QRBarcodes.ErrorCorrectionLevel.H;
            }
            else if (valor == 2)
            {
                nivel = QRBarcodes.ErrorCorrectionLevel.Q;
            }
            else if (valor == 3)
            {
                nivel = QRBarcodes.ErrorCorrectionLevel.M;
            }
            else if (valor == 4)
            {
                nivel = QRBarcodes.ErrorCorrectionLevel.L;
            }
            return nivel;
        }

        /// <summary>
        /// Método que prepara el elemento ean128
        /// </summary>
        /// <param name="el">elemento para preparar los datos del codigo de barras</param>
		private void PrepararEAN128(Elemento el) {
		    //Si el dataset es nulo se borra el texto poniendo uno de ejemplo
			if (dsDatos == null) {
				// In preview, only the sample text is set, and PintarElemento generates the sample
				// code while painting.
				el.texto = string.Empty;
				el.texto += "\x009B";
				el.texto += "\x0098";
				el.texto += "(01)12345678901234";
				return;
			}
		    
            //Si el texto no viene vacío
            if (!string.IsNullOrEmpty(el.texto))
            {
                //Encerramos en un try por si no se pudiera generar el código de barras
                try
                {
                    //es autoextensible ya que se redimensionará el bitmap a su parte representativa
                    el.autoExtensible = true;
                    Barcodes.EAN128 Ean128BarEan = new Barcodes.EAN128();
                    BarcodeSettings bs = ObtenerBarcodSettings(el.MagnificacionCodBar);
                    Bitmap bmpBarcode = Ean128BarEan.Generate(el.texto, bs);
                    Size tamBmp = ObtenerTamBmpRotado(bmpBarcode, el.rotateFlip);
                    // A code wider than the space from the element's left edge to the ticket width
                    // is split into its separate GS1 codes, which are fitted to the space left and
                    // drawn stacked vertically into one bitmap.
                    if (tamBmp.Width + el.left > ticket.ANCHO)
                    {
                        ArrayList listaCodigos = Barcodes.GS1.GS1Builder.ObtenerCodigosSeparados(el.texto);
                        Barcodes.GS1.GS1Builder.SepararBitmapCodigos(ticket.ANCHO - el.left, listaCodigos, el.rotateFlip, el.MagnificacionCodBar);
                        bmpBarcode = Barcodes.GS1.GS1Builder.PintarCodigosEnVertical(listaCodigos, ticket.ANCHO, el.rotateFlip, el.MagnificacionCodBar);
                    }
                    // Stores the final bitmap. The element grows to it when it exceeds the box,
                    // and the rotated height change is recorded as with CODE-128.
                    el.ImagenElementoEspecial = bmpBarcode;
                    tamBmp = ObtenerTamBmpRotado(bmpBarcode, el.rotateFlip);
                    Size tamEl = ObtenerTamElementoRotado(el);
                    if (tamBmp.Width > el.width || tamBmp.Height > el.height)
                    {
                        el.redimensionado = true;
                        el.width = bmpBarcode.Width;
                        el.cuantoHeRedimensionado = tamBmp.Height - tamEl.Height;
                        el.height = bmpBarcode.Height;
                    }
                }
                catch
                {
                }
            }
		}

        /// <summary>
        /// Método que obtiene el tamaño del elemento
        /// </summary>
        /// <param name="el">Objeto elemento</param>
        /// <returns>Tamaño del elemento</returns>
        public static Size ObtenerTamElementoRotado(Elemento el)
        {
            // Measures the element's box as it will appear after rotation, using a bitmap of its
            // width and height. Both must be positive for the Bitmap constructor.
            using (Bitmap bmp = new Bitmap(el.width, el.height))
            {
                return ObtenerTamBmpRotado(bmp, el.rotateFlip);
            }
        }

        /// <summary>
        /// Método que obtiene el tamaño del bitmap a partir de la rotación
        /// </summary>
        /// <param name="bmp">bitmap con la información de código de barras a transformar</param>
        /// <param name="angulo">angulo en grados a transformar la imágen</param>
        /// <returns>Tamaño del bitmap</returns>
        public static Size ObtenerTamBmpRotado(Bitmap bmp, float angulo)
        {
            // Returns the size of a bitmap's area when seen through the same left-middle rotation
            // PintarElemento applies. At 0 degrees the size is unchanged, and at 90 degrees a
            // 200×50 bitmap measures 50×200.
            Size sn = new Size(0, 0);
            Graphics grMed = Graphics.FromImage(bmp);
            Point pRotacion = new Point(0, bmp.Height / 2);
            Matrix tr = new Matrix();
            tr.RotateAt(angulo, pRotacion);
            grMed.Transform = tr;
            // VisibleClipBounds is expressed in the rotated coordinate space, so its size is the
            // rotated extent of the bitmap.
            sn = grMed.VisibleClipBounds.Size.ToSize();
            grMed.Dispose();
            return sn;
        }

        #region Alergenos

        /// <summary>
        /// Método que comprueba si un texto contiene uno o más alérgenos
        /// </summary>
        /// <param name="el">Objeto elemento</param>
        /// <returns>Booleano que indica si 1) El texto realmente contiene alérgenos o 2) se está esperando datos de más texto introducido en la impresión</returns>
        private bool ContieneAlergenos(Elemento el)
        {
            // Decides whether a text field should be rendered as allergen text. Only fields whose
            // name starts with "Texto" qualify, and only when allergen handling is enabled. The
            // text is transformed first and stays transformed even if the answer is false.
            bool contieneAlergenos = false;

            if (ticket.TratarAlergenos && el.nombreCampo.StartsWith("Texto")){
                el.texto = alergeno.TransformaTextoEnAlergenos(el.texto);
                int iniAlergeno = el.texto.IndexOf(ticket.IniAlergenos.ToString());
                int finAlergeno = el.texto.LastIndexOf(ticket.FinAlergenos.ToString());
                // Contendrá alérgenos simple
                if (iniAlergeno >= 0 && finAlergeno > 0 && finAlergeno > iniAlergeno)
                {
                    // A start marker followed later by an end marker counts. An end marker at
                    // position 0 does not, because it must be greater than 0.
                    contieneAlergenos = true;
                }
                // 1) Contendrá todos los alérgenos de > en adel. o 2) Está por llegar + datos con los que completar los alérgenos
                else if (iniAlergeno >= 0 && finAlergeno == -1)
                {
                    // A start marker with no end marker also counts. Only end markers without a
                    // start marker return false.
                    contieneAlergenos = true;
                }
            }
            
            return contieneAlergenos;
        }

        /// <summary>
        /// Método que prepara el bmp de los alérgenos en un elemento
        /// </summary>
        /// <param name="el">Objeto elemento</param>
        private void PrepararAlergenos(Elemento el)
        {
            // Renders allergen text into a bitmap and turns the element into a logo, so
            // PintarElemento draws that bitmap instead of text. The static Alergenos settings are
            // refilled from this element first, because other elements may have changed them. Any
            // failure leaves the element as it was up to that point.
            try
            {    //Pasar propiedades necesarias
                // The static settings hold this element's width, font, alignment, colour,
                // extensibility and height. They also repeat the ticket's allergen font and
                // markers set in the constructor.
                Alergenos.AnchoTotal = el.width;
                Alergenos.FuenteAlergeno = ticket.FontAlergenos;
                Alergenos.IniAlergeno = ticket.IniAlergenos;
                Alergenos.FinAlergeno = ticket.FinAlergenos;
                Alergenos.FuenteNormal = new Font(el.fontName, el.fontSize, (FontStyle)el.fontStyle);
                Alergenos.Alineacion = el.alignment;
                Alergenos.ColorLetra = el.fontColor;
                Alergenos.AutoExtensible = el.autoExtensible;
                Alergenos.AltoElemento = el.height;

                // Crear la imagen de los alérgenos
                alergeno.TextoAlergenos(el.texto);
                // Checks the fit of the text before painting, so a header element that is too
                // small is flagged and skipped by LoadBmp.
                EntraTextoLibre(el);
                Bitmap bmp = alergeno.Pintar();

                el.logo = true; 
                el.ImagenElementoEspecial = bmp;

                //Si el ancho y alto no coinciden,modificar el elemento
                Size tamBmp = ObtenerTamBmpRotado(bmp, el.rotateFlip);
                Size tamEl = ObtenerTamElementoRotado(el);
                // The width follows the bitmap whenever the rotated width differs. The height does
                // the same but also records the change, so Ajustar moves the elements below.
                if(tamBmp.Width != el.width)
                {
                    el.width = bmp.Width;
                }
                if (tamBmp.Height != el.height)
                {
                    el.redimensionado = true;
                    el.cuantoHeRedimensionado = tamBmp.Height - tamEl.Height;
                    el.height = bmp.Height;
                }
            }
            catch (Exception)
            {

                
            }
        }
        #endregion
        #region Previous Methods
        /// <summary>
        /// Separa el texto en trozos segun los caracteres de inicio y fin de alergenos
        /// </summary>
        /// <param name="texto">Texto libre</param>
        /// <returns>Trozos del texto</returns>
        private string[] SeparaPalabras(string texto)
        {
            // Splits free text into pieces at the allergen markers by inserting '¬' before each
            // start marker and after each end marker, then splitting on '¬'. For example,
            // "abScEd", with S the start and E the end marker, becomes "ab", "ScE" and "d". texto
            // must contain at least one start marker.
            int offsetAlergeno = 0;
            int cuentaPares = 0;
            ArrayList arrPares = new ArrayList();
            // Surplus end markers are removed first, so the end-marker positions computed below
            // line up with real groups.
            if (CuentaAlergeno(texto, ticket.IniAlergenos) < CuentaAlergeno(texto, ticket.FinAlergenos))
	        {
                texto = QuitaCaracterAlergenoSobrante(texto);
	        }
            // Both arrays are sized by CuentaAlergeno, which counts every marker character, so a
            // doubled marker takes two slots.
            int[] iniAlergeno = new int[CuentaAlergeno(texto, ticket.IniAlergenos)];
            int[] finAlergeno = new int[CuentaAlergeno(texto, ticket.FinAlergenos)];

            iniAlergeno[0] = texto.IndexOf(ticket.IniAlergenos);

            // Without any end marker, the last character is treated as the end, so the final group
            // runs to the end of the text.
            if (finAlergeno.Length!=0)
	        {
                finAlergeno[0] = texto.IndexOf(ticket.FinAlergenos);
	        }
            else
	        {
                finAlergeno = new int[1];
                finAlergeno[0] = texto.Length-1;
	        }
            for (int i = 1; i < iniAlergeno.Length; i++)
            {
                iniAlergeno[i] = texto.IndexOf(ticket.IniAlergenos, iniAlergeno[i - 1] + 1);
            }
            for (int i = 1; i < finAlergeno.Length; i++)
            {
                finAlergeno[i] = texto.IndexOf(ticket.FinAlergenos, finAlergeno[i - 1] + 1);
            }
            // offsetAlergeno counts the separators already inserted, because every insertion
            // shifts the later positions from the original text by one.
            texto = texto.Insert(iniAlergeno[0], "¬");
            offsetAlergeno++;
            for (int i = 1; i < iniAlergeno.Length; i++)
            {
                // In a run of adjacent start markers, only every second one gets a separator. The
                // others are remembered in arrPares and suppress matching separators on the end
                // side.
                if (iniAlergeno[i] == iniAlergeno[i-1]+1)
                {
                    cuentaPares++;
                    if (cuentaPares%2==0)
                    {
                        texto = texto.Insert(iniAlergeno[i] + offsetAlergeno, "¬");
                        offsetAlergeno++;
                    }
                    else
                    {
                        arrPares.Add(iniAlergeno[i]);
                    }
                }
                else
                {
                    cuentaPares = 0;
                    texto = texto.Insert(iniAlergeno[i] + offsetAlergeno, "¬");
                    offsetAlergeno++;
                }
            }
            // The separator goes after the last end marker, hence the extra +1. Walking the end
            // markers backwards then drops the offset by one per step, which assumes each end
            // marker follows one start separator.
            cuentaPares = 0;
            offsetAlergeno++;
            // In the example, the end marker at 4 plus offset 2 puts the separator at index 6,
            // giving "ab¬ScE¬d".
            texto = texto.Insert(finAlergeno[finAlergeno.Length-1] + offsetAlergeno, "¬");
            offsetAlergeno--;
            for (int i = finAlergeno.Length - 2 ; i >= 0; i--)
            {
                if (finAlergeno[i] == finAlergeno[i + 1] - 1)
                {
                    cuentaPares++;
                    if (cuentaPares%2==1)
                    {
                        if (arrPares.Count == 0)
                        {
                            texto = texto.Insert(finAlergeno[i] + offsetAlergeno, "¬");
                        }
                    }
                    else
                    {
                        texto = texto.Insert(finAlergeno[i] + offsetAlergeno, "¬");    
                    }
                }
                else
                {
                    cuentaPares = 0;
                    texto = texto.Insert(finAlergeno[i] + offsetAlergeno, "¬");
                }
                offsetAlergeno--;
            }
            
            // Empty pieces, such as those made by a separator at either end, are removed.
            return texto.Split(new char[] { '¬' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Cuenta la cantidad de grupos de alergenos que hay en el texto pasado por parametro
        /// </summary>
        /// <param name="texto">Texto libre</param>
        /// <param name="caracter">Caracter sobre el que buscar</param>
        /// <returns>Numero de grupos de inicio o fin que hay en el texto</returns>
        private int CuentaAlergeno(string texto, char caracter)
        {
            // Counts every occurrence of the character, so a doubled marker counts twice.
            int retorno = 0;
            string texto1 = texto;
            for (int i = 0; i < texto1.Length; i++)
            {
                Char caracter1 = texto1[i];
                if (caracter.Equals(caracter1)) { retorno++; }
            }
            return retorno;
        }
        /// <summary>
        /// Quita los caracteres de cierre de alergenos sobrantes que puede llegar a introducir el usuario
        /// </summary>
        /// <param name="texto">Texto introducido</param>
        /// <returns>Texto sin caracteres sobrantes</returns>
        private string QuitaCaracterAlergenoSobrante(string texto)
        {
            // Drops end markers that have no open start marker, keeping everything else in order.
            // For example, "SaE bE c", with S the start and E the end marker, keeps "SaE", removes
            // the lone E and returns "SaE b c".
            string retorno = "";
            string texto1 = texto;
            do
            {
                int ini = texto1.IndexOf(ticket.IniAlergenos);
                int fin = texto1.IndexOf(ticket.FinAlergenos);

                // With no start marker left, the first end marker is deleted, and the text up to
                // it is kept. Text with neither marker is appended whole, which ends the loop.
                if (ini < 0)
                {
                    if (fin<0)
                    {
                        retorno += texto1;
                        texto1 = "";
                    }
                    else
                    {
                        // After the removal, fin indexes the character that followed the marker,
                        // so the loop continues from there.
                        texto1 = texto1.Remove(fin, 1);
                        retorno += texto1.Substring(0, fin);
                        texto1 = texto1.Substring(fin);
                    }
                }
                else
                {
                    // With a start marker present, everything up to and including the first end
                    // marker is kept as a complete group.
                    retorno += texto1.Substring(0, fin + 1);
                    texto1 = texto1.Substring(fin + 1);
                }
            } while (texto1.Length > 0);
            return retorno;
        }
        #endregion

    }
}
#endregion
