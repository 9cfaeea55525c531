/*
 * Shows up to four lines of an import file in a rich text box under a per-character ruler, and
 * overlays draggable guides that edit a DataTable of field rows. Every position is a character
 * count turned into pixels by multiplying by anchoLetra. Every overlay adds the panel's
 * AutoScrollPosition.X so it stays aligned after scrolling. Top-level fields are laid side by
 * side, each one character wider than its Longitud; child fields sit in a second row, placed
 * relative to their parent's start. Selecting a child fills the shared range fields through
 * ActualizaIntervaloLinea, which the slider, the two markers and the resize methods then read and
 * write back into the row.
 */
namespace DORROREL
{
	using CommonClasses;
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Text;
	using System.IO;
	using static GeneralIntegration.FileConfig;
	using System.Globalization;

	public partial class UcFileSeparator : UserControl
	{
		/// <summary>
		/// Pixels per character of the preview text; every character position in this class is
		/// multiplied by it to get an x offset.
		/// </summary>
		private double anchoLetra = 8.01;
		/// <summary>
		/// Longest line length in characters, which sets the ruler tick count and the widths
		/// computed in CargarFicheroVariable and CalcularAnchoFicheroVariable.
		/// </summary>
		private int numLetrasLinea;
		private int anchoContainerMax;
		/// <summary>
		/// Upper bound on how many file lines are loaded into the preview.
		/// </summary>
		private int numLineasMostrar = 4;
		private int margenRichRight = 25;
		private int ajusteMargenIzdo;
		private int ajusteRichRight = 2;
		/// <summary>
		/// Longitud of the parent field of the child being edited; it bounds the slider and the
		/// marker drag.
		/// </summary>
		private int numLetrasCampoPadre;
		/// <summary>
		/// Parent field's character offset within the line, built by ActualizaIntervaloLinea from
		/// the widths of the top-level fields before it.
		/// </summary>
		private int rangePosicionInicioPadre;
		private int rangePosicionFinPadre;
		private int pxPosicionInicioPadre;
		private int pxPosicionFinPadre;
		/// <summary>
		/// Start and end character of the child being edited, relative to its parent's start; the
		/// px fields hold the same positions in pixels.
		/// </summary>
		private int rangePosicionInicio;
		private int rangePosicionFin;
		private int pxPosicionInicio;
		private int pxPosicionFin;
		/// <summary>
		/// Horizontal mouse position, in marker coordinates, recorded while a marker is dragged and
		/// turned into characters on release.
		/// </summary>
		private int posRaton;
		/// <summary>
		/// Set to true by every method that changes a field's position or length, or adds or
		/// removes a field; nothing in this class sets it back.
		/// </summary>
		private bool modificadoPosicionCamposImportacion; 

		internal delegate void TxtFieldClickEventHandler(object sender, System.EventArgs e);

		/// <summary>
		/// Raised both when a guide box is clicked and when it gets focus, so selecting a box from
		/// code also notifies the subscriber.
		/// </summary>
		internal event TxtFieldClickEventHandler TxtFieldClick;

		internal RichTextBox RtbFile { get => rtbFileSeparator; set => rtbFileSeparator = value; }
		
		/// <summary>
		/// Setting the parent start also recomputes its pixel offset, adding ajusteMargenIzdo;
		/// int.MinValue skips that and leaves the previous pixel value in place.
		/// </summary>
		private int RangePosicionInicioPadre 
		{ 
			get { return rangePosicionInicioPadre; } 
			set {
				rangePosicionInicioPadre = value;
				if (rangePosicionInicioPadre != int.MinValue)
				{
					double cal = (rangePosicionInicioPadre * anchoLetra) + ajusteMargenIzdo;
					pxPosicionInicioPadre = Convert.ToInt32(cal);
				}
			}
		}

		/// <summary>
		/// Works like the start property, with int.MaxValue as the value that leaves the pixel end
		/// unchanged.
		/// </summary>
		private int RangePosicionFinPadre 
		{ 
			get { return rangePosicionFinPadre; } 
			set {
				rangePosicionFinPadre = value;
				if (rangePosicionFinPadre != int.MaxValue)
				{
					double cal = (rangePosicionFinPadre * anchoLetra) + ajusteMargenIzdo;
					pxPosicionFinPadre = Convert.ToInt32(cal);
				}
			}
		}
		
		/// <summary>
		/// Child start in characters. Its pixel value has no margin term because it is added on top
		/// of the parent's pixel start wherever it is drawn. Example: 3 characters become
		/// Convert.ToInt32(24.03) = 24 pixels.
		/// </summary>
		public int RangePosicionInicio 
		{ 
			get { return rangePosicionInicio; } 
			set {
				rangePosicionInicio = value;
				if (rangePosicionInicio != int.MinValue)
				{
					double cal = rangePosicionInicio * anchoLetra;
					pxPosicionInicio = Convert.ToInt32(cal);
				}
			}
		}

		/// <summary>
		/// Child end; the box width is the difference between this pixel value and the pixel start.
		/// </summary>
		public int RangePosicionFin 
		{ 
			get { return rangePosicionFin; } 
			set
			{
				rangePosicionFin = value;
				if (rangePosicionFin != int.MaxValue)
				{
					double cal = rangePosicionFin * anchoLetra;
					pxPosicionFin = Convert.ToInt32(cal);
				}
			}
		}

		public bool ModificadoPosicionCamposImportacion { get => modificadoPosicionCamposImportacion; set => modificadoPosicionCamposImportacion = value; }

		public UcFileSeparator()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fills the preview from one of three sources and sizes the panel to the longest line.
		/// Copied text is shown as is, a name whose extension contains "xls" goes through
		/// ExcelApplication, and anything else is read as text.
		/// </summary>
		internal RichTextBox CargarFicheroVariable(string nombreFichero, int container_AnchoMax, bool copiaTexto, string textoFichero, CultureInfo culturaBalanza)
		{
			pnlContainer.Width = container_AnchoMax;
			anchoContainerMax = container_AnchoMax;
			rtbFileSeparator.Multiline = true;
			numLetrasLinea = 0;
			int n = 0;
			if (copiaTexto)
			{
				rtbFileSeparator.Text = string.Empty;
				rtbFileSeparator.Text = textoFichero;
				// Splitting on '\n' alone leaves any '\r' on each line, so it counts toward the
				// longest length.
				foreach (string str in textoFichero.Split('\n'))
				{
					if (str.Length > numLetrasLinea)
					{
						numLetrasLinea = str.Length;
					}
				}
			}
			else if (Path.GetExtension(nombreFichero).ToLower().Contains("xls"))
			{
				StringBuilder texto = ExcelApplication.GetExcelFile(nombreFichero, ref numLetrasLinea, numLineasMostrar);
				rtbFileSeparator.Text = texto.ToString();
			}
			else
			{
				// Right-to-left cultures are swapped for "en", so the reader takes that culture's
				// ANSI code page instead.
				if (culturaBalanza.TextInfo.IsRightToLeft)
				{
					culturaBalanza = new CultureInfo("en");
				}

				StreamReader sr = new StreamReader(nombreFichero, Encoding.GetEncoding(culturaBalanza.TextInfo.ANSICodePage));
				rtbFileSeparator.Text = string.Empty;
				string text;
				// ReadLine runs before the line-count test, so one extra line is read once the
				// limit is hit, but it is never shown.
				while ((text = sr.ReadLine()) != null && n < numLineasMostrar)
				{
					// Tabs become '|' so tab-separated columns stay visible and take one character
					// each, matching the ruler.
					string stringPro = text.Replace("\t", "|");
					if (stringPro.Length > numLetrasLinea)
					{
						numLetrasLinea = stringPro.Length;
					}
					rtbFileSeparator.Text = rtbFileSeparator.Text + stringPro;
					// The newline goes only between shown lines, so a full four-line preview has
					// no trailing newline while a shorter file ends with one.
					if (n < numLineasMostrar - 1)
					{
						rtbFileSeparator.Text = rtbFileSeparator.Text + "\n";
					}
					n++;
				}
				sr.Close();
			}

			// The ruler width is the rounded text width plus the right margin. The container adds
			// the margin adjustments but never exceeds the maximum passed in. Example: 40
			// characters give Convert.ToInt32(320.4) = 320, plus 25 = 345 pixels for the text box.
			double anchoRegla = (Convert.ToInt32(anchoLetra * numLetrasLinea)) + margenRichRight;
			double anchoContenedor = anchoRegla + ajusteMargenIzdo + ajusteRichRight;
			if (anchoContenedor > anchoContainerMax)
			{
				anchoContenedor = anchoContainerMax;
			}
			pnlContainer.Width = Convert.ToInt32(anchoContenedor);
			rtbFileSeparator.Width = Convert.ToInt32(anchoRegla);
			DibujaRegla();
			return rtbFileSeparator;
		}
		
		/// <summary>
		/// Recomputes the same widths and ruler from the text already in the box, using the new
		/// maximum width instead of rereading a source.
		/// </summary>
		internal void CalcularAnchoFicheroVariable(int container_AnchoMax)
		{
			anchoContainerMax = container_AnchoMax;
			rtbFileSeparator.Multiline = true;
			numLetrasLinea = 0;
			int n = 0;
			string[] lista = rtbFileSeparator.Text.Split(new char[] { Convert.ToChar("\n") });
			for(int i=0; i < lista.Length; i++)
			{
				if (lista[i].Length > numLetrasLinea)
				{
					numLetrasLinea = lista[i].Length;
				}
				n++;
			}
		   
			double anchoRegla = (Convert.ToInt32(anchoLetra * numLetrasLinea)) + margenRichRight;
			double anchoContenedor = anchoRegla + ajusteMargenIzdo + ajusteRichRight;
			if (anchoContenedor > anchoContainerMax)
			{
				anchoContenedor = anchoContainerMax;
			}
			pnlContainer.Width = Convert.ToInt32(anchoContenedor);
			rtbFileSeparator.Width = Convert.ToInt32(anchoRegla);
			DibujaRegla();
		}

		/// <summary>
		/// Deletes the previous ruler, found by the name prefixes below, then draws one tick per
		/// character position from 0 to numLetrasLinea inclusive. Ticks are 1 pixel wide at y 102,
		/// black every fifth character and YellowGreen otherwise, with a number label at y 94 every
		/// tenth.
		/// </summary>
		private void DibujaRegla()
		{
			for (int i = 0; i < pnlContainer.Controls.Count; i++)
			{
				Control ctrl = pnlContainer.Controls[i];
				if ((ctrl is Label) && ((Label)ctrl).Name.Contains("labelNumeroRegla"))
				{
					pnlContainer.Controls.Remove(ctrl);
					ctrl.Font.Dispose();
					ctrl.Dispose();
					// Removing a control shifts the later ones down one index, so i steps back to
					// avoid skipping the next control.
					i--;
				}
				if ((ctrl is Panel) && ((Panel)ctrl).Name.Contains("lineRegla"))
				{
					pnlContainer.Controls.Remove(ctrl);
					ctrl.Dispose();
					i--;
				}
			}

			int nIndent = 8;
			Color colLin = Color.YellowGreen;
			for (int i = 0; i <= numLetrasLinea; i++)
			{
				int pxLetra = ajusteMargenIzdo + Convert.ToInt32(i * anchoLetra);
				// This value is negative once the panel is scrolled right, so adding it keeps new
				// controls aligned with content already scrolled.
				int posicionContainer = pnlContainer.AutoScrollPosition.X;              // desplazamiento

				if (i % 10 == 0)
				{
					Label lbl = new Label();
					lbl.AutoSize = true;
					lbl.Font = new Font("Arial", 6F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
					// The label is shifted 5 pixels left of its tick so the number sits over it.
					lbl.Location = new Point(nIndent + pxLetra - 5 + posicionContainer, 94);
					lbl.Name = "labelNumeroRegla" + i.ToString();
					lbl.Size = new Size(9, 10);
					lbl.Text = Convert.ToString(i);

                    pnlContainer.Controls.Add(lbl);
				    lbl.BringToFront();
				}

				if (i % 5 == 0)
				{
					colLin = Color.Black;
				}
				else
				{
					colLin = Color.YellowGreen;
				}
				Panel pnl = new Panel();
				pnl.BackColor = colLin;
				pnl.Location = new Point(nIndent + pxLetra + posicionContainer, 102);
				pnl.Name = "lineRegla" + i.ToString();
				pnl.Size = new Size(1, 14);
				pnlContainer.Controls.Add(pnl);
			}
		}

		/// <summary>
		/// Removes every TextBox in the panel, which includes the hidden designer boxes as well as
		/// all field guides.
		/// </summary>
		internal void EliminaCamposGuia(DataTable dt)
		{
			for (int i = 0; i < pnlContainer.Controls.Count; i++)
			{
				Control ctrl = pnlContainer.Controls[i];
				if ((ctrl is TextBox))
				{
					pnlContainer.Controls.Remove(ctrl);
					i--;
				}
			}
		}

		/// <summary>
		/// Rebuilds all guide boxes from the table: top-level rows go in the top row and child rows
		/// below. A top-level row has an empty PosicionInicialPadre, which Convert.ToString also
		/// yields for DBNull. Finally flags duplicates and focuses the first top-level box, which
		/// raises TxtFieldClick through its Enter handler.
		/// </summary>
		internal void DibujaCamposGuia(DataTable dt) 
		{
			for (int i = 0; i < pnlContainer.Controls.Count; i++)
			{
				Control ctrl = pnlContainer.Controls[i];
				if ((ctrl is TextBox))
				{
					pnlContainer.Controls.Remove(ctrl);
					i--;
				}
			}
			int sumLetra = 0;
			int numLetraCampo = 0;
			TextBox txtPrimero = null;
			foreach (DataRow dr in dt.Rows)
			{ 
				if (Convert.ToString(dr["PosicionInicialPadre"]) == string.Empty)
				{
					int.TryParse(Convert.ToString(dr["Longitud"]), out numLetraCampo);
					// One extra character per field covers the separator after it. Example:
					// lengths 5 and 3 give boxes at characters 0 and 6, 6 and 4 characters wide,
					// and the next box starts at 10.
					numLetraCampo++;
					TextBox txt = DibujaCampoGuia(dr, sumLetra, numLetraCampo);
					if (txtPrimero == null)
					{
						txtPrimero = txt;
					}
					sumLetra = sumLetra + numLetraCampo;
				}
				else
				{
					DibujaCampoHijoGuia(dr, dt);
				}
			}
			MuestraCamposRepetidos(dt);
			if (txtPrimero != null)
			{
				txtPrimero.Select();
			}
		}
		
		/// <summary>
		/// Places a top-level box at character nLetrasSuma, nLetrasCampo characters wide, at y 3.
		/// The row goes in Tag, which is how ColoreaCamposGuia, RedimensionaCampoGuia and
		/// EliminaCampoGuia find the box for a row.
		/// </summary>
		private TextBox DibujaCampoGuia(DataRow dr, int nLetrasSuma, int nLetrasCampo)
		{
			int nIndent = 8;
			double anchoRes = Convert.ToInt32(nLetrasCampo * anchoLetra);
			double indRes = Convert.ToInt32(nLetrasSuma * anchoLetra);
			
			TextBox txt = new TextBox();
			txt.BackColor = Color.Gainsboro;
			txt.BorderStyle = BorderStyle.Fixed3D;
			txt.Font = new Font("Lucida Console", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			txt.ForeColor = SystemColors.InfoText;
			int posicionContainer = pnlContainer.AutoScrollPosition.X;               // desplazamiento
			txt.Location = new Point(nIndent + Convert.ToInt32(indRes) + posicionContainer, 3);
			txt.Name = "txtField" + Convert.ToString(dr["PosicionInicial"]);
			txt.Tag = dr;
			txt.Multiline = true;
			txt.Size = new Size(Convert.ToInt32(anchoRes), 40);
			// The leading line break pushes the position number onto the box's second line.
			txt.Text = "\r\n" + Convert.ToString(dr["PosicionInicial"]);
			txt.Cursor = Cursors.Hand;
			txt.ReadOnly = true;
			txt.TextAlign = HorizontalAlignment.Center;
			txt.Click += new System.EventHandler(this.txtField_Click);
			txt.Enter += new System.EventHandler(this.txtField_Enter);
			pnlContainer.Controls.Add(txt);
			txt.BringToFront();
			return txt;
		}

		/// <summary>
		/// Rebuilds the field list from the actual columns of the chosen preview line, keeping the
		/// schema of the original table.
		/// </summary>
		internal DataTable GeneraListaCampos(int idImportacion, int initialLine, string separator, DataTable dtCamposOriginal)
		{
			DataTable dtCampos = dtCamposOriginal.Clone();
			
			string contenido = rtbFileSeparator.Text;
			// A line break must appear after the first character; otherwise nothing is built and
			// the guides are redrawn from the empty clone.
			if (contenido.IndexOf("\n") > 0)
			{
				string[] listaLineas = contenido.Split(new char[] { Convert.ToChar("\n") });
				// The index must leave at least one line after it. Example: four preview lines
				// split into four parts, so initialLine may be 0 to 2.
				if (listaLineas.Length - 2 >= initialLine)
				{
					// Convert.ToChar needs a one-character string, so separator must hold exactly
					// one character.
					string[] campos = listaLineas[initialLine].Split(new char[] { Convert.ToChar(separator) });
					DataRow dr = null;
					for (int i = 0; i < campos.Length; i++)
					{
						// An existing top-level row for column i keeps all its values and only
						// gets the measured length. A missing one is created with the company,
						// import id, column index and length. Original columns beyond the count in
						// this line are dropped.
						DataRow[] dtRow = dtCamposOriginal.Select("PosicionInicial =" + i + " AND PosicionInicialPadre is NULL");
						if (dtRow.Length != 0)
						{
							DataRow drCampo = dtCampos.NewRow();
							drCampo.ItemArray = dtRow[0].ItemArray;
							drCampo["Longitud"] = campos[i].Length;
							dtCampos.Rows.Add(drCampo);
						}
						else
						{
							dr = dtCampos.NewRow();
							dr["IdEmpresa"] = Globales.IdEmpresa;
							dr["IdImportacion"] = idImportacion;
							dr["PosicionInicial"] = i;
							dr["Longitud"] = campos[i].Length;
							dtCampos.Rows.Add(dr);
						}

						// Child rows of column i are copied unchanged, right after their parent.
						DataRow[] dtRowHijos = dtCamposOriginal.Select("PosicionInicialPadre =" + i);
						if (dtRowHijos.Length != 0)
						{
							for (int d = 0; d < dtRowHijos.Length; d++)
							{
								DataRow drCampo = dtCampos.NewRow();
								drCampo.ItemArray = dtRowHijos[d].ItemArray;
								dtCampos.Rows.Add(drCampo);
							}
						}
					}
				}
				else
				{
					CustomMessageBox.Show("La linea inicial no está definida en el fichero", AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			DibujaCamposGuia(dtCampos);
			return dtCampos;
		}

		/// <summary>
		/// Highlights the box whose Tag is the given row and greys all the others. Returns the
		/// highlighted box, or null when no box carries that row.
		/// </summary>
		internal TextBox ColoreaCamposGuia(DataRow dr)
		{
			TextBox ctxtPrimero = null;
			foreach (Control ctrl in pnlContainer.Controls)
			{
				if  (ctrl is TextBox)
				{
					if(dr.Equals(((TextBox)ctrl).Tag))
					{
						((TextBox)ctrl).BackColor = Color.RoyalBlue;
						ctxtPrimero = (TextBox)ctrl;
					}
					else
					{ 
						((TextBox)ctrl).BackColor = Color.Gainsboro;
					}
				}
			}
			return ctxtPrimero;
		}

		/// <summary>
		/// Flags every field box whose IdCampo is also used by another live row with a different
		/// PosicionInicial. Rows without IdCampo are never flagged or compared.
		/// </summary>
		internal void MuestraCamposRepetidos(DataTable dt)
		{
			vaciarErrores();
			foreach (Control ctrl in pnlContainer.Controls)
			{
				bool bRepe = false;
				if ((ctrl is TextBox) && ctrl.Name.Contains("txtField"))
				{
					DataRow dr = (DataRow)ctrl.Tag;
					if (dr != null && !string.IsNullOrEmpty(Convert.ToString(dr["IdCampo"])))
					{
						foreach (DataRow drCampo in dt.Rows)
						{
							if (drCampo.RowState != DataRowState.Deleted && drCampo.RowState != DataRowState.Detached
                                && !string.IsNullOrEmpty(Convert.ToString(drCampo["IdCampo"])) && !Convert.ToString(dr["PosicionInicial"]).Equals(Convert.ToString(drCampo["PosicionInicial"])))
							{
								{
									if (Convert.ToString(dr["IdCampo"]).Equals(Convert.ToString(drCampo["IdCampo"])))
									{
										bRepe = true;
									}
								}
							}
						}
						if (bRepe)
						{
							string strMsg = dr["CampoTraducido"].ToString() + " " + AccesoMensajes.ObtenerTraduccion("Repetido");
							// A negative padding pulls the error icon inside the box's top-right
							// corner.
							error.SetIconPadding(ctrl, -15);
							error.SetIconAlignment(ctrl, ErrorIconAlignment.TopRight);
							error.SetError(ctrl, strMsg);
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears the error text on every field box so flags from an earlier check do not remain
		/// after the duplicate is resolved.
		/// </summary>
		private void vaciarErrores()
		{
			foreach (Control ctrl in pnlContainer.Controls)
			{				
				if ((ctrl is TextBox) && ctrl.Name.Contains("txtField"))
				{
					error.SetError(ctrl, string.Empty);	
				}
			}
		}

		private void CopiaTextoSeleccionadoClipboard()
		{
			if (rtbFileSeparator.SelectionLength > 0)
			{
				rtbFileSeparator.Copy();
			}
		}

		/// <summary>
		/// Adds a child field under the top-level field at posicionInicialPadre. The child starts
		/// at 0 and spans the parent's full Longitud, or 0 characters if no top-level row has that
		/// position.
		/// </summary>
		internal DataTable AddCampoGuia(int initialLine, DataTable dtCampos, int posicionInicialPadre)
		{
			string contenido = rtbFileSeparator.Text;
			if (contenido.IndexOf("\n") > 0)
			{
				string[] listaLineas = contenido.Split(new char[] { Convert.ToChar("\n") });
				if (listaLineas.Length - 2 >= initialLine)
				{
					string linea = listaLineas[initialLine];
					// The chosen line's length replaces numLetrasLinea, which the next ruler
					// redraw uses.
					numLetrasLinea = linea.Length;
					int longitudPadre=0;
					DataRow[] drCamposPosicion = dtCampos.Select("PosicionInicial = " + posicionInicialPadre);
					if (drCamposPosicion.Length != 0)
					{
						for (int i = 0; i < drCamposPosicion.Length; i++)
						{
							if (string.IsNullOrEmpty(Convert.ToString(drCamposPosicion[i]["PosicionInicialPadre"])))
							{
								int.TryParse(Convert.ToString(drCamposPosicion[i]["Longitud"]), out longitudPadre);
								break;
							}
						}
					}
					   
					DataRow dr = null;
					dr = dtCampos.NewRow(); 
					dr["PosicionInicial"] = 0;
					dr["Longitud"] = longitudPadre;
					dr["PosicionInicialPadre"] = posicionInicialPadre;
					// The box is drawn before the row joins the table, so ActualizaIntervaloLinea
					// works only from the rows already there.
					TextBox txt = DibujaCampoHijoGuia(dr, dtCampos);
					dtCampos.Rows.Add(dr);
					ModificadoPosicionCamposImportacion = true;
					if (txt != null)
					{
						// Selecting the new box raises TxtFieldClick through its Enter handler.
						txt.Select();
					}
				}
			}
			return dtCampos;
		}

		/// <summary>
		/// Draws a child box at y 45, just under the 40-pixel top-level row at y 3. It calls
		/// ActualizaIntervaloLinea first because the location and size read the range fields that
		/// call fills. Example: a parent at character 6 (48 pixels plus ajusteMargenIzdo) and a
		/// child from 2 to 5 give x = 8 + 48 + 16 and width 40 - 16 = 24.
		/// </summary>
		private TextBox DibujaCampoHijoGuia(DataRow dr, DataTable dt)
		{
			ActualizaIntervaloLinea(dr, dt);
			int nIndent = 8;
			TextBox txt = new TextBox();
			txt.BackColor = Color.Gainsboro;
			txt.BorderStyle = BorderStyle.Fixed3D;
			txt.Font = new Font("Lucida Console", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			txt.ForeColor = SystemColors.InfoText;
			int posicionContainer = pnlContainer.AutoScrollPosition.X;               // desplazamiento
			txt.Location = new Point(nIndent + pxPosicionInicioPadre + pxPosicionInicio + posicionContainer, 45);
			txt.Name = "txtField" + Convert.ToString(rangePosicionInicio) + "-" + Convert.ToString(rangePosicionFin - rangePosicionInicio);
			txt.Tag = dr;
			txt.Multiline = true;
			txt.Size = new Size(pxPosicionFin - pxPosicionInicio, 40);
			txt.Text = "\r\n" + Convert.ToString(rangePosicionInicio) + "(" + Convert.ToString(rangePosicionFin-rangePosicionInicio)+ ")";
			txt.Cursor = Cursors.Hand;
			txt.ReadOnly = true;
			txt.TextAlign = HorizontalAlignment.Center;
			txt.Click += new System.EventHandler(this.txtField_Click);
			txt.Enter += new System.EventHandler(this.txtField_Enter);
			pnlContainer.Controls.Add(txt);
			txt.BringToFront();
			return txt;
		}

		/// <summary>
		/// Loads the row's start and length into the child range, then finds its parent's offset
		/// and length in characters. Values that fail to parse, including empty ones, become 0, so
		/// a top-level row is measured against field 0.
		/// </summary>
		internal void ActualizaIntervaloLinea(DataRow dr, DataTable dt)
		{
			int posIni;
			int.TryParse(Convert.ToString(dr["PosicionInicial"]), out posIni);
			int letras;
			int.TryParse(Convert.ToString(dr["Longitud"]), out letras);
			int posInicioRangoPadre;
			int.TryParse(Convert.ToString(dr["PosicionInicialPadre"]), out posInicioRangoPadre);

			RangePosicionInicio = posIni;
			RangePosicionFin = posIni + letras;

			int accPos=0;
			// Walks top-level fields 0 up to the parent index, adding Longitud + 1 for each one
			// before the parent, the same layout DibujaCamposGuia uses. Example: lengths 5 and 3
			// before a parent at index 2 of length 10 give a parent range of 10 to 20. An index
			// with no top-level row adds nothing, and if the parent itself has none,
			// numLetrasCampoPadre keeps its earlier value.
			for (int nPosInicio=0; nPosInicio <= posInicioRangoPadre; nPosInicio++)
			{ 
				int nLetra = 0;
				DataRow[] dtRow = dt.Select("PosicionInicial = " + nPosInicio);
				if (dtRow.Length != 0)
				{
					for (int i = 0; i < dtRow.Length; i++)
					{
						if (string.IsNullOrEmpty(Convert.ToString(dtRow[i]["PosicionInicialPadre"])))
						{
							if (nPosInicio == posInicioRangoPadre)
							{
								int.TryParse(Convert.ToString(dtRow[i]["Longitud"]), out nLetra);
								numLetrasCampoPadre = nLetra;
								break;
							}
							else
							{
								int.TryParse(Convert.ToString(dtRow[i]["Longitud"]), out nLetra);
								accPos += nLetra + 1;
								break;
							}
						}
					}
				}
			}

			RangePosicionInicioPadre = accPos;
			RangePosicionFinPadre = accPos + numLetrasCampoPadre;

		}

		/// <summary>
		/// Highlights the row's box. Only when such a box exists does it load the ranges, draw the
		/// slider and markers, and raise the box and markers above other controls.
		/// </summary>
		internal void SeleccionaCampoGuia(DataRow dr, DataTable dt)
		{
			TextBox txtSel = ColoreaCamposGuia(dr);
			if (txtSel != null)
			{
				ActualizaIntervaloLinea(dr, dt);
				DibujaRangeGuia(dr);
				txtSel.BringToFront();
				lineIni.BringToFront();
				lineFin.BringToFront();
			}
		}

		/// <summary>
		/// Replaces the slider with one spanning the parent field, from 0 to its length, with
		/// thumbs on the child's start and end. Example: a parent of 10 characters gives a width of
		/// Convert.ToInt32(80.1) + 16 = 96.
		/// </summary>
		private void DibujaRangeGuia(DataRow dr)
		{
			EliminaRangeGuia();
			int nIndent = 8;
			int separador = 8;
			int anchoRange = Convert.ToInt32(anchoLetra * (numLetrasCampoPadre)) + (2 * nIndent);
			int indTrackR = rangePosicionFin - rangePosicionInicio;
			// The slider is placed one character width to the left of the parent's pixel start.
			int indPadreReal = (pxPosicionInicioPadre) - Convert.ToInt32(anchoLetra);

			DevExpress.XtraEditors.RangeTrackBarControl rangeField = new DevExpress.XtraEditors.RangeTrackBarControl();
			((System.ComponentModel.ISupportInitialize)(rangeField)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(rangeField.Properties)).BeginInit();
			rangeField.EditValue = new DevExpress.XtraEditors.Repository.TrackBarRange(0, (int)numLetrasCampoPadre);
			int posicionContainer = pnlContainer.AutoScrollPosition.X;               // desplazamiento
			rangeField.Location = new Point(separador+ indPadreReal+posicionContainer, 81);
			rangeField.Margin = new Padding(0);
			rangeField.Name = "rangeField" + rangePosicionInicio.ToString() + "-" + indTrackR.ToString() + "-" + rangePosicionInicioPadre.ToString();
			rangeField.Tag = dr;
			rangeField.Properties.Appearance.Options.UseTextOptions = true;
			rangeField.Properties.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
			rangeField.Properties.AutoSize = false;
			rangeField.Properties.Maximum = (int)numLetrasCampoPadre;
			rangeField.Properties.ShowValueToolTip = true;
			rangeField.Size = new Size(anchoRange, 15);
			rangeField.Cursor = Cursors.Hand;
			// Value is set before ValueChanged is attached, so the initial value does not run
			// rangeField_ValueChanged.
			rangeField.Value = new DevExpress.XtraEditors.Repository.TrackBarRange(rangePosicionInicio, rangePosicionFin); 
			rangeField.ValueChanged += new EventHandler(rangeField_ValueChanged);
			((System.ComponentModel.ISupportInitialize)(rangeField.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(rangeField)).EndInit();
			pnlContainer.Controls.Add(rangeField);

			PosicionaLineExtremosGuia(dr);
		}

		/// <summary>
		/// Removes only the first slider found; the loop stops right after the removal, so
		/// enumeration does not continue over the changed collection.
		/// </summary>
		internal void EliminaRangeGuia()
		{
			foreach (Control ctrl in pnlContainer.Controls)
			{
				if (ctrl is DevExpress.XtraEditors.RangeTrackBarControl)
				{
					pnlContainer.Controls.Remove(ctrl);
					break;
				}
			}
		}

		/// <summary>
		/// Moves both red markers to the child's start and end pixels, offset by the parent's
		/// start, at the same y as the child boxes. It tags them with the row so a drag knows which
		/// row to update.
		/// </summary>
		private void PosicionaLineExtremosGuia(DataRow dr)
		{
			int nIndent = 8;            // Ajuste inicio pixel izdo (margen + anchoRegla)

			int posicionContainer = pnlContainer.AutoScrollPosition.X;          // desplazamiento

			int iniLine = nIndent + pxPosicionInicioPadre - 1 + posicionContainer + pxPosicionInicio; // -1 para centrar el puntero
			lineIni.Location = new Point(iniLine, 45);
			lineIni.Tag = dr;
			lineIni.Visible = true;
			lineIni.BringToFront();
			
			int finLine = nIndent + pxPosicionInicioPadre + -1 + posicionContainer + pxPosicionFin; // -1 para centrar el puntero
			lineFin.Location = new Point(finLine, 45);
			lineFin.Tag = dr;
			lineFin.Visible = true;
			lineFin.BringToFront();
		}

		/// <summary>
		/// Writes the current child range back into the row's PosicionInicial and Longitud, then
		/// moves and resizes its box to match; this is where slider and marker edits reach the
		/// DataTable.
		/// </summary>
		private void RedimensionaCampoGuia(DataRow dr) 
		{
			int nIndent = 8;
			foreach (Control ctrl in pnlContainer.Controls)
			{
				if (ctrl is TextBox && dr != null)
				{
					DataRow drTag = (DataRow)((TextBox)ctrl).Tag;
					if (dr.Equals(drTag))
					{
						int anchoCampo = pxPosicionFin - pxPosicionInicio;
						int indRes = rangePosicionFin - rangePosicionInicio;
						dr["PosicionInicial"] = rangePosicionInicio;
						dr["Longitud"] = indRes;
						int posicionContainer = pnlContainer.AutoScrollPosition.X;              // desplazamiento
						(((TextBox)ctrl)).Location = new Point(nIndent + pxPosicionInicioPadre + pxPosicionInicio + posicionContainer, 45);
						(((TextBox)ctrl)).Size = new Size(anchoCampo, 40);
						(((TextBox)ctrl)).Text = "\r\n" + Convert.ToString(rangePosicionInicio) + "(" + Convert.ToString(indRes) + ")";
						(((TextBox)ctrl)).Tag = dr;
						(((TextBox)ctrl)).BringToFront(); 
						break;
					}
				}
			}
		}

		/// <summary>
		/// Removes the box and slider whose Tag is this exact row object and hides the markers. It
		/// then removes the row from the table, so the row no longer appears in later passes over
		/// Rows.
		/// </summary>
		internal DataTable EliminaCampoGuia(DataTable dtCampos, DataRow drFila)
		{
			for (int i = 0; i < pnlContainer.Controls.Count; i++)
			{
				Control ctrl = pnlContainer.Controls[i];
				if (ctrl is TextBox)
				{
					if (ctrl.Tag == drFila)
					{
						pnlContainer.Controls.Remove(ctrl);
						i--;
					}
				}
				else if (ctrl is DevExpress.XtraEditors.RangeTrackBarControl)
				{
					if (ctrl.Tag == drFila)
					{
						pnlContainer.Controls.Remove(ctrl);
						i--;
					}
				}
			}
			EliminaLineasExtremos();
			dtCampos.Rows.Remove(drFila);
			ModificadoPosicionCamposImportacion = true;
			return dtCampos;
		}

		/// <summary>
		/// The markers are hidden, not removed, because the same two designer panels are reused for
		/// every selection.
		/// </summary>
		internal void EliminaLineasExtremos()
		{
			for (int i = 0; i < pnlContainer.Controls.Count; i++)
			{
				Control ctrl = pnlContainer.Controls[i];
				if (ctrl is Panel)
				{
					if (ctrl.Name.ToString() == "lineFin")
					{
						ctrl.Visible = false;
					}
					if (ctrl.Name.ToString() == "lineIni")
					{
						ctrl.Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Highest start that keeps the current length inside the parent. Example: parent length 10
		/// and range 2 to 5 give 10 - 3 = 7.
		/// </summary>
		internal decimal MaximaPosicionInicial()
		{
			return Convert.ToDecimal(numLetrasCampoPadre - (rangePosicionFin - rangePosicionInicio));
		}

		/// <summary>
		/// Moves the child while keeping its length. The length is read before RangePosicionInicio
		/// changes because RangePosicionFin is rebuilt from it.
		/// </summary>
		internal void CambiaPosicionInicial(DataRow dr, int nuevaPosicionInicial)
		{
			ModificadoPosicionCamposImportacion = true;
			int indRes = rangePosicionFin - rangePosicionInicio;
			RangePosicionInicio = nuevaPosicionInicial;
			RangePosicionFin = rangePosicionInicio + indRes;
			RedimensionaCampoGuia(dr);
			DibujaRangeGuia(dr);
		}

		/// <summary>
		/// Longest length that fits from the current start. Example: parent length 10 and start 2
		/// give 8.
		/// </summary>
		internal decimal MaximaPosicionFinal()
		{
			return Convert.ToDecimal(numLetrasCampoPadre - rangePosicionInicio);
		}
		
		internal void CambiaLongitud(DataRow dr, int nuevaLongitud)
		{
			ModificadoPosicionCamposImportacion = true;
			RangePosicionFin = rangePosicionInicio + nuevaLongitud;
			RedimensionaCampoGuia(dr);
			DibujaRangeGuia(dr);
		}

		private void txtField_Click(object sender, EventArgs e)
		{
			if (TxtFieldClick != null)
			{
				TxtFieldClick(sender, new EventArgs());
			}
		}

		private void txtField_Enter(object sender, EventArgs e)
		{
			if (TxtFieldClick != null)
			{
				TxtFieldClick(sender, new EventArgs());
			}
		}

		/// <summary>
		/// Every key press is suppressed, so the preview text cannot be typed over; only Ctrl+C
		/// copies the selection.
		/// </summary>
		private void rtbFile_KeyDown(object sender, KeyEventArgs e)
		{
			e.SuppressKeyPress = true;
			if (e.Control)
			{
				if (e.KeyCode.Equals(Keys.C))
				{
					CopiaTextoSeleccionadoClipboard();
				}
			}
		}
		
		/// <summary>
		/// Thumb values are child positions relative to the parent. Only the box and markers are
		/// updated here, not the slider, since the slider is the control raising the event.
		/// </summary>
		private void rangeField_ValueChanged(object sender, EventArgs e)
		{
			ModificadoPosicionCamposImportacion = true;
			RangePosicionInicio = (((DevExpress.XtraEditors.RangeTrackBarControl)sender).Value).Minimum;
			RangePosicionFin = (((DevExpress.XtraEditors.RangeTrackBarControl)sender).Value).Maximum;
			RedimensionaCampoGuia((DataRow)(((DevExpress.XtraEditors.RangeTrackBarControl)sender).Tag));
			PosicionaLineExtremosGuia((DataRow)(((DevExpress.XtraEditors.RangeTrackBarControl)sender).Tag));
		}

		/// <summary>
		/// Each drag starts at offset 0, so a click with no movement changes nothing.
		/// </summary>
		private void line_MouseDown(object sender, MouseEventArgs e)
		{
			posRaton = 0;
		}

		/// <summary>
		/// On release, turns the drag distance into whole characters and moves the dragged marker's
		/// end by that amount, if the result stays between 0 and the parent length. Example: 20
		/// pixels give Convert.ToInt32(2.497) = 2 characters, and a drag to the left gives a
		/// negative count.
		/// </summary>
		private void line_MouseUp(object sender, MouseEventArgs e)
		{
			int campoDI = rangePosicionInicio;
			int campoDF;
			bool bFin = false;
			// For either marker, the value before and after is the same end, so the first test
			// only rejects a drag of zero characters.
			if (((Panel)sender).Name.Contains("lineFin"))
			{
				campoDI = rangePosicionFin;
				bFin = true;
				campoDF = rangePosicionFin;
			}
			else
			{
				campoDF = rangePosicionInicio;
			}

			int campoDrag = Convert.ToInt32(posRaton/anchoLetra);
			if ((campoDF + campoDrag) != campoDI && (campoDF + campoDrag) >= 0 && (campoDF + campoDrag) <= numLetrasCampoPadre
				&& (bFin ? (campoDF + campoDrag) >= rangePosicionInicio : (campoDF + campoDrag) <= rangePosicionFin))
			{
				ModificadoPosicionCamposImportacion = true;
				if (bFin)
				{
					RangePosicionFin = rangePosicionFin + campoDrag;	
				}
				else
				{
					RangePosicionInicio = rangePosicionInicio + campoDrag;	
				}
				RedimensionaCampoGuia((DataRow)(((Panel)sender).Tag));
				DibujaRangeGuia((DataRow)(((Panel)sender).Tag));
			}

			posRaton = 0;
		}


		private void line_MouseMove(object sender, MouseEventArgs e)
		{ 
			// e.Location is relative to the marker, so X is the distance from the marker's left
			// edge, negative when dragged left.
			posRaton = e.Location.X; 
			int campoD = Convert.ToInt32(posRaton / anchoLetra);
		}

	}
}
