// Jobs of the label designer carried out by LN: a design made of the scale's catalogue fields,
// saved in the scale's own format and opened again.
using System;
using System.Drawing;
using System.IO;
using LN.Designs;
using LN.Elementos;
using Xunit;

namespace LN.Tests
{
	[CollectionDefinition("BD")]
	public class ColeccionBD : ICollectionFixture<BaseDatosPrueba> { }

	[Collection("BD")]
	public class DesignTests
	{
		private readonly BaseDatosPrueba bd;

		public DesignTests(BaseDatosPrueba bd)
		{
			this.bd = bd;
			Elemento.EscalaUnidades = 1;
			Elemento.Factor = 1;
			Design.ElementosSeleccionados.Clear();
		}

		/// <summary>A new label with every catalogue field of the series placed on it, as the designer does.</summary>
		private Design NuevaEtiqueta(Balanza balanza, int formato, int ancho, int alto)
		{
			Design design = new Design(ancho, alto);
			design.Balanza = balanza;
			design.IdFormato = formato;
			Elemento.RecLimites = new Rectangle(0, 0, ancho, alto);
			int y = 10;
			foreach (Elemento plantilla in balanza.Elementos)
			{
				Elemento el = (Elemento)plantilla.Clone();
				el.Location = new Point(10, y);
				design.AddElemento(el);
				y += 40;
			}
			design.CopyDesign();
			return design;
		}

		[Fact]
		public void Fuente_DibujaLosPuntosDeSuFichero()
		{
			// The test font's glyphs are a frame of dots 10 wide: the dots drawn, the inside left as it was.
			LN.Fonts.Fuente fuente = new LN.Fonts.Fuente("F_12x17", LN.Fonts.Fuente.MAGNIFICACION.M_1x1);
			using (Bitmap bmp = new Bitmap(60, 20))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				fuente.DrawString("A", g, new Rectangle(0, 0, 60, 20));
				Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
				Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(9, 1).ToArgb());
				Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(5, 1).ToArgb());
			}
		}

		private Design IdaYVuelta(Balanza balanza, int formato, Action<Design> cambios = null)
		{
			string primero = Path.Combine(bd.Carpeta, balanza.Modelo + "_1.dld");
			string segundo = Path.Combine(bd.Carpeta, balanza.Modelo + "_2.dld");
			Design design = NuevaEtiqueta(balanza, formato, 400, 300);
			Assert.True(design.NumeroFormatoValido);
			if (cambios != null)
				cambios(design);
			int elementos = design.Elementos.Count;
			// Drawn on screen as the designer shows it.
			using (Bitmap pantalla = new Bitmap(400, 300))
			using (Graphics g = Graphics.FromImage(pantalla))
				foreach (Elemento el in design.Elementos)
					el.Pintar(g);
			design.Save(primero, null);

			Design abierto = new Design();
			abierto.Open(primero);
			Assert.Equal(balanza.Modelo, abierto.Balanza.Modelo);
			Assert.Equal(elementos, abierto.Elementos.Count);
			Assert.Equal(formato, abierto.IdFormato);
			abierto.Save(segundo, null);
			Assert.Equal(File.ReadAllBytes(primero), File.ReadAllBytes(segundo));
			return abierto;
		}

		[Fact]
		public void GuardarYAbrirSerieL() { IdaYVuelta(new SerieL(), 21); }

		[Fact]
		public void GuardarYAbrirSerie500() { IdaYVuelta(new Serie500(), 60); }

		[Fact]
		public void GuardarYAbrirSerieLP()
		{
			// A field in one of the scale's variable Windows fonts, kept in its Access database.
			Design abierto = IdaYVuelta(new SerieLP(), 125, delegate(Design design)
			{
				LN.Elementos.SerieLP.CampoLP campo = design.Elementos.Find(e => e is LN.Elementos.SerieLP.CampoLP) as LN.Elementos.SerieLP.CampoLP;
				campo.TipoFont = LN.Elementos.SerieLP.CampoLP.TIPOFONT.Windows;
				campo.FontVariable = LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_1;
				// The label printer's settings (FrmConfiguracionEtiqueta), saved in message 95.
				SerieLP.CONTRASTE = "7";
				SerieLP.VELOCIDAD = "2";
				SerieLP.OFFSET_ABAJO = "12";
			});
			Assert.Equal("07", SerieLP.CONTRASTE);
			Assert.Equal("2", SerieLP.VELOCIDAD);
			LN.Elementos.SerieLP.CampoLP abiertoCampo = abierto.Elementos.Find(e => e is LN.Elementos.SerieLP.CampoLP) as LN.Elementos.SerieLP.CampoLP;
			Assert.Equal("DejaVu Serif, 12", abiertoCampo.NombreFuenteWindows);
		}

		[Fact]
		public void EtiquetaLPConImagenDeFondoConservaLaConfiguracionDeImpresora()
		{
			string fichero = Path.Combine(bd.Carpeta, "lp_fondo.dld");
			Design design = NuevaEtiqueta(new SerieLP(), 125, 400, 300);
			SerieLP.CONTRASTE = "7";
			// The background image block is written after message 95.
			using (Bitmap fondo = new Bitmap(8, 8))
				design.Save(fichero, fondo);
			SerieLP.CONTRASTE = null;

			new Design().Open(fichero);
			Assert.Equal("07", SerieLP.CONTRASTE);
		}

		[Fact]
		public void EtiquetaLPConservaLasOpcionesTrasUnCampoDeTamanioVariable()
		{
			// A variable-size field (an article text) and a text with print options (IdCampo 13).
			string cadena = BD.AccesoDatosGenerico.ConnectionString;
			BaseDatosPrueba.Ejecutar(cadena, "INSERT INTO sys_campos_etiqueta VALUES " +
				"(80, 11, 'NombreArticulo', 'Descripcion', 'Articulos', 1, 2), (80, 13, 'TextoLibre', '', 'Articulos', 1, 3);");
			try
			{
				string fichero = Path.Combine(bd.Carpeta, "lp_opciones.dld");
				Design design = NuevaEtiqueta(new SerieLP(), 125, 400, 300);
				// The variable-size field is the first entry of the options record (message 96),
				// the barcode and the text follow it.
				Elemento codigo = design.Elementos.Find(e => e is LN.Elementos.SerieLP.CodigoBarrasLP);
				Elemento texto = design.Elementos.Find(e => e is LN.Elementos.SerieLP.CampoCase3);
				design.Elementos.Remove(codigo);
				design.Elementos.Remove(texto);
				design.Elementos.Add(codigo);
				design.Elementos.Add(texto);
				((LN.Elementos.SerieLP.CampoCase3)texto).Centrado = true;
				design.Save(fichero, null);

				Design abierto = new Design();
				abierto.Open(fichero);
				Assert.True(((LN.Elementos.SerieLP.CampoCase3)abierto.Elementos.Find(e => e is LN.Elementos.SerieLP.CampoCase3)).Centrado);
			}
			finally
			{
				BaseDatosPrueba.Ejecutar(cadena, "DELETE FROM sys_campos_etiqueta WHERE IdModeloBalanza = 80 AND IdCampo IN (11, 13)");
			}
		}

		[Fact]
		public void GuardarYAbrirBalanzaPC()
		{
			Design abierto = IdaYVuelta(new SerieBalanzaPC(), 0, delegate(Design design)
			{
				((LN.Elementos.BalanzaPC.CSCodigoBarras)design.ObtenerElemento("CodigoBarras")).TipoCodigoBarras = LN.Elementos.BalanzaPC.CSCodigoBarras.CS_COD_BARRAS.QR_CODE;
			});
			Assert.Equal(LN.Elementos.BalanzaPC.CSCodigoBarras.CS_COD_BARRAS.QR_CODE, ((LN.Elementos.BalanzaPC.CSCodigoBarras)abierto.ObtenerElemento("CodigoBarras")).TipoCodigoBarras);
		}

		[Fact]
		public void GuardarYAbrirTicket()
		{
			string primero = Path.Combine(bd.Carpeta, "ticket_1.dld");
			string segundo = Path.Combine(bd.Carpeta, "ticket_2.dld");
			Design ticket = new Design(Design.TIPO.TICKET);
			ticket.Balanza = new SerieL();
			ticket.Save(primero, null);

			Design abierto = new Design();
			abierto.Open(primero);
			abierto.ConfigurarCamposTicket();
			Assert.Equal(Design.TIPO.TICKET, abierto.Tipo);
			Assert.Equal(ticket.Elementos.Count, abierto.Elementos.Count);
			abierto.Save(segundo, null);
			Assert.Equal(File.ReadAllBytes(primero), File.ReadAllBytes(segundo));
		}

		[Fact]
		public void TicketConservaUnaCabeceraConAcentoYSignoMas()
		{
			string fichero = Path.Combine(bd.Carpeta, "ticket_cabecera.dld");
			Design ticket = new Design(Design.TIPO.TICKET);
			ticket.Balanza = new SerieL();
			TicketCabecera cabecera = new TicketCabecera(1, "Cabecera1", "Carnicería+Hijos", TicketCampo.ALINEACION.IZQUIERDA, string.Empty, 0);
			((TicketContenedor)ticket.ObtenerElemento("PosicionCabecera1")).AddElemento(cabecera);
			ticket.AddElemento(cabecera);
			ticket.Save(fichero, null);

			Design abierto = new Design();
			abierto.Open(fichero);
			abierto.ConfigurarCamposTicket();
			Assert.Equal("Carnicería+Hijos", ((Campo)abierto.ObtenerElemento("Cabecera1")).Representacion);
		}

		[Fact]
		public void MoverAlinearDeshacerYRehacer()
		{
			Design design = NuevaEtiqueta(new SerieL(), 21, 400, 300);
			Elemento precio = design.ObtenerElemento("Precio");
			Elemento nombre = design.ObtenerElemento("NombreArticulo");
			precio.Seleccionado = true;

			Assert.True(HelpDesign.DesplazarElementos(30, 5));
			design.CopyDesign();
			Assert.Equal(new Point(40, 15), precio.Location);
			// A step that would take it out of the label is refused.
			Assert.False(HelpDesign.DesplazarElementos(-100, 0));
			Assert.Equal(new Point(40, 15), precio.Location);

			nombre.Seleccionado = true;
			HelpDesign.Alinear(HelpDesign.ALINEACION.IZQUIERDA);
			Assert.Equal(precio.Bounds.Left, nombre.Bounds.Left);
			design.CopyDesign();

			design.Deshacer();
			Assert.Equal(new Point(10, 50), design.ObtenerElemento("NombreArticulo").Location);
			design.Deshacer();
			Assert.Equal(new Point(10, 10), design.ObtenerElemento("Precio").Location);
			design.Rehacer();
			design.Rehacer();
			Assert.Equal(precio.Bounds.Left, design.ObtenerElemento("NombreArticulo").Bounds.Left);
		}

		/// <summary>Each element drawn on a screen-sized bitmap, as the designer's panel does.</summary>
		private static void Pintar(params Elemento[] elementos)
		{
			using (Bitmap pantalla = new Bitmap(400, 300))
			using (Graphics g = Graphics.FromImage(pantalla))
				foreach (Elemento el in elementos)
					el.Pintar(g);
		}

		[Fact]
		public void RectanguloConInversoPintaSuGrosor()
		{
			Elemento.RecLimites = new Rectangle(0, 0, 400, 300);
			RectanguloConInverso rectangulo = new RectanguloConInverso(50, 10, 10);
			rectangulo.Grosor = 4;
			using (Bitmap bmp = new Bitmap(200, 100))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				rectangulo.Pintar(g);
				// The border is 4 dots wide.
				Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(11, 30).ToArgb());
			}
			try
			{
				// Zoomed in, the thickness reads and is set in the same units.
				Elemento.Factor = 2;
				rectangulo.Scale();
				Assert.Equal(4, rectangulo.Grosor);
				rectangulo.Inverso = true;
				rectangulo.Grosor = 3;
				Assert.Equal(3, rectangulo.Grosor);
			}
			finally
			{
				Elemento.Factor = 1;
			}
		}

		[Fact]
		public void DeshacerTrasAumentarConElementosPintados()
		{
			// The undo snapshot shares its pens with the painted elements; zooming in and undoing
			// rescales the snapshot, pens and borders included.
			Design design = NuevaEtiqueta(new SerieBalanzaPC(), 0, 400, 300);
			((LN.Elementos.BalanzaPC.CSCampoTamVariable)design.ObtenerElemento("Precio")).TamLinea = 2;
			design.CopyDesign();
			Point linea = design.ObtenerElemento("Linea").Location;
			Pintar(design.Elementos.ToArray());
			design.ObtenerElemento("Precio").Location = new Point(20, 10);
			design.CopyDesign();
			try
			{
				Elemento.Factor = 2;
				foreach (Elemento el in design.Elementos)
					el.Scale();
				design.Deshacer();
				Assert.Equal(new Point(linea.X * 2, linea.Y * 2), design.ObtenerElemento("Linea").Location);
				Assert.Equal(2, ((LN.Elementos.BalanzaPC.CSCampoTamVariable)design.ObtenerElemento("Precio")).TamLinea);
				Pintar(design.Elementos.ToArray());
			}
			finally
			{
				Elemento.Factor = 1;
			}
		}

		[Fact]
		public void GuardarNoReescribeLaImagenDelDisenio()
		{
			string jpg = Path.Combine(bd.Carpeta, "foto.jpg");
			using (Bitmap bmp = new Bitmap(20, 10))
			{
				using (Graphics g = Graphics.FromImage(bmp))
					g.Clear(Color.Red);
				bmp.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
			}
			byte[] antes = File.ReadAllBytes(jpg);
			Design design = NuevaEtiqueta(new SerieBalanzaPC(), 0, 400, 300);
			LN.Elementos.BalanzaPC.CSImagen imagen = new LN.Elementos.BalanzaPC.CSImagen(40, "Imagen", "Otros");
			imagen.RutaImagen = jpg;
			design.AddElemento(imagen);
			design.Save(Path.Combine(bd.Carpeta, "imagen.dld"), null);
			Assert.Equal(antes, File.ReadAllBytes(jpg));
		}

		[Fact]
		public void CamposLPDeVariasLineasSePintan()
		{
			Elemento.RecLimites = new Rectangle(0, 0, 400, 300);
			// Own font, a fixed width of one character cell plus one dot: less than a cell with
			// its spacing, so no whole character fits a row.
			LN.Elementos.SerieLP.CampoCase3 estrecho = new LN.Elementos.SerieLP.CampoCase3(3, "Texto", "Texto", "Otros");
			estrecho.Representacion = "AB\r\nCD";
			estrecho.TipoFont = LN.Elementos.SerieLP.CampoCase3.TIPOFONT.Propio;
			estrecho.Width = 13;
			// Lines joined by the scale's 0x10 separator, in its own font.
			LN.Elementos.SerieLP.CampoCase5 separador = new LN.Elementos.SerieLP.CampoCase5(5, "Texto", "Texto", "Otros");
			separador.Representacion = "AB\u0010CDEF";
			separador.TipoFont = LN.Elementos.SerieLP.CampoCase5.TIPOFONT.Propio;
			Pintar(estrecho, separador);
			Assert.True(separador.Size.Height >= 2 * 17);
		}

		[Fact]
		public void CampoTamVariableLPPintaSinCambiarSuTexto()
		{
			Elemento.RecLimites = new Rectangle(0, 0, 400, 300);
			LN.Elementos.SerieLP.CampoTamVariableLP campo = new LN.Elementos.SerieLP.CampoTamVariableLP(10, "NombreArticulo", "Descripcion", "Articulos");
			campo.Representacion = "Uno\r\n\r\nDos";
			Pintar(campo);
			Assert.Equal("Uno\r\n\r\nDos", campo.Representacion);
			// Lines joined by the scale's 0x10 separator take the height of their lines.
			campo.Representacion = "Uno";
			int unaLinea = campo.Size.Height;
			campo.Representacion = "Uno\u0010Dos\u0010Tres";
			Pintar(campo);
			Assert.True(campo.Size.Height >= 3 * unaLinea);
		}

		[Fact]
		public void CodigosDataBarLPSePintan()
		{
			Elemento.RecLimites = new Rectangle(0, 0, 400, 300);
			LN.Elementos.SerieLP.CodigoBarrasLP databar = new LN.Elementos.SerieLP.CodigoBarrasLP(30, Balanza.MODELO.SERIE_LP);
			databar.Simbolo = LN.Elementos.SerieLP.CodigoBarrasLP.SIMBOLO.DATABAR;
			LN.Elementos.SerieLP.CodigoBarrasLP expandido = new LN.Elementos.SerieLP.CodigoBarrasLP(30, Balanza.MODELO.SERIE_LP);
			expandido.Simbolo = LN.Elementos.SerieLP.CodigoBarrasLP.SIMBOLO.DATABAR_EXPANDIDO;
			Pintar(databar, expandido);
			Assert.Equal(198, databar.Size.Width);
		}

		[Fact]
		public void LogoAjustadoYCodificado()
		{
			// Left half black, right half white.
			Bitmap imagen = new Bitmap(100, 50);
			using (Graphics g = Graphics.FromImage(imagen))
			{
				g.Clear(Color.White);
				g.FillRectangle(Brushes.Black, 0, 0, 50, 50);
			}
			Bitmap ajustado = SerieL.AjustarLogo(imagen);
			Assert.Equal(System.Drawing.Imaging.PixelFormat.Format1bppIndexed, ajustado.PixelFormat);
			Assert.True(new SerieL().ValidarLogo(ajustado));

			string datos = new Logo(0, 1, 1, "logo", ajustado).ObtenerDatosBmp();
			int bytesFila = ajustado.Width / 8;
			Assert.Equal(bytesFila * ajustado.Height * 2, datos.Length);
			// Each row: the printed (black) dots first, then blank.
			string fila = datos.Substring(0, bytesFila * 2);
			Assert.StartsWith("FF", fila);
			Assert.EndsWith("00", fila);
		}

		[Fact]
		public void LogoGrandeAjustadoEntero()
		{
			// White with a black band along the bottom, larger than the scale's logo area.
			Bitmap imagen = new Bitmap(432, 1200);
			using (Graphics g = Graphics.FromImage(imagen))
			{
				g.Clear(Color.White);
				g.FillRectangle(Brushes.Black, 0, 1100, 432, 100);
			}
			Bitmap ajustado = SerieL.AjustarLogo(imagen);
			Assert.True(new SerieL().ValidarLogo(ajustado));
			// Shrunk as a whole, not cut: the band is still at the bottom.
			Assert.Equal(Color.Black.ToArgb(), ajustado.GetPixel(ajustado.Width / 2, ajustado.Height - 12).ToArgb());
		}

		[Fact]
		public void TablaNutricionalSinEspacioTrasLaBarraSePinta()
		{
			Campo campo = new Campo(1, 0, "Valor|100 g|Racion\nGrasas|3 g|1 g", "TextoNutricional", string.Empty, string.Empty);
			campo.Location = new Point(5, 5);
			campo.Size = new Size(300, 60);
			using (Bitmap bmp = new Bitmap(400, 100))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				campo.Pintar(g);
				// The first cell's frame.
				Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
			}
		}
	}
}
