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

		private void IdaYVuelta(Balanza balanza, int formato)
		{
			string primero = Path.Combine(bd.Carpeta, balanza.Modelo + "_1.dld");
			string segundo = Path.Combine(bd.Carpeta, balanza.Modelo + "_2.dld");
			Design design = NuevaEtiqueta(balanza, formato, 400, 300);
			Assert.True(design.NumeroFormatoValido);
			int elementos = design.Elementos.Count;
			design.Save(primero, null);

			Design abierto = new Design();
			abierto.Open(primero);
			Assert.Equal(balanza.Modelo, abierto.Balanza.Modelo);
			Assert.Equal(elementos, abierto.Elementos.Count);
			Assert.Equal(formato, abierto.IdFormato);
			abierto.Save(segundo, null);
			Assert.Equal(File.ReadAllBytes(primero), File.ReadAllBytes(segundo));
		}

		[Fact]
		public void GuardarYAbrirSerieL() { IdaYVuelta(new SerieL(), 21); }

		[Fact]
		public void GuardarYAbrirSerie500() { IdaYVuelta(new Serie500(), 60); }

		[Fact]
		public void GuardarYAbrirSerieLP() { IdaYVuelta(new SerieLP(), 125); }

		[Fact]
		public void GuardarYAbrirBalanzaPC() { IdaYVuelta(new SerieBalanzaPC(), 0); }
	}
}
