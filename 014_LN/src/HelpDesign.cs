/*
 * Layout operations of the designer on the elements selected in Design (its static selection
 * list; the first selected element is the main one the others follow): align edges, remove the
 * gaps between them, equal width and height, bring to front or send to back, and move them by a
 * step while keeping them inside the label (Elemento.RecLimites).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LN.Designs;
using LN.Elementos;

namespace LN
{
	public static class HelpDesign
	{
		public enum ALINEACION { IZQUIERDA, DERECHA, ARRIBA, ABAJO }
		public enum QUITAR_ESPACIOS { HORIZONTAL, VERTICAL }
		public enum PLANO { ENVIAR_ATRAS, TRAER_DELANTE }

		/// <summary>
		/// Lleva el borde indicado de los elementos seleccionados al del elemento principal.
		/// </summary>
		public static void Alinear(ALINEACION alineacion)
		{
			if (Design.ElementosSeleccionados.Count < 2)
				return;
			Rectangle principal = Design.ElementosSeleccionados[0].Bounds;
			foreach (Elemento el in Design.ElementosSeleccionados)
			{
				if (el.Bloqueado)
					continue;
				Rectangle b = el.Bounds;
				int dx = 0, dy = 0;
				switch (alineacion)
				{
					case ALINEACION.IZQUIERDA: dx = principal.Left - b.Left; break;
					case ALINEACION.DERECHA: dx = principal.Right - b.Right; break;
					case ALINEACION.ARRIBA: dy = principal.Top - b.Top; break;
					case ALINEACION.ABAJO: dy = principal.Bottom - b.Bottom; break;
				}
				el.Location = new Point(el.Location.X + dx, el.Location.Y + dy);
			}
		}

		/// <summary>
		/// Junta los elementos seleccionados uno tras otro, en el orden en que están en la etiqueta,
		/// a partir del primero de ellos.
		/// </summary>
		public static void QuitarEspacios(QUITAR_ESPACIOS opcion)
		{
			List<Elemento> lista = new List<Elemento>(Design.ElementosSeleccionados);
			if (lista.Count < 2)
				return;
			if (opcion == QUITAR_ESPACIOS.HORIZONTAL)
				lista.Sort(delegate(Elemento a, Elemento b) { return a.Bounds.Left.CompareTo(b.Bounds.Left); });
			else
				lista.Sort(delegate(Elemento a, Elemento b) { return a.Bounds.Top.CompareTo(b.Bounds.Top); });

			int siguiente = opcion == QUITAR_ESPACIOS.HORIZONTAL ? lista[0].Bounds.Right : lista[0].Bounds.Bottom;
			for (int i = 1; i < lista.Count; i++)
			{
				Elemento el = lista[i];
				Rectangle b = el.Bounds;
				if (!el.Bloqueado)
				{
					if (opcion == QUITAR_ESPACIOS.HORIZONTAL)
						el.Location = new Point(el.Location.X + siguiente - b.Left, el.Location.Y);
					else
						el.Location = new Point(el.Location.X, el.Location.Y + siguiente - b.Top);
					b = el.Bounds;
				}
				siguiente = opcion == QUITAR_ESPACIOS.HORIZONTAL ? b.Right : b.Bottom;
			}
		}

		/// <summary>
		/// Pasa los elementos seleccionados al principio de la lista (se pintan debajo) o al final
		/// (se pintan encima), conservando su orden entre ellos.
		/// </summary>
		public static void CambiarPlano(List<Elemento> elementos, PLANO plano)
		{
			List<Elemento> seleccionados = elementos.FindAll(delegate(Elemento el) { return el.Seleccionado; });
			elementos.RemoveAll(delegate(Elemento el) { return el.Seleccionado; });
			if (plano == PLANO.ENVIAR_ATRAS)
				elementos.InsertRange(0, seleccionados);
			else
				elementos.AddRange(seleccionados);
		}

		/// <summary>
		/// Da a los elementos seleccionados el ancho del elemento principal.
		/// </summary>
		public static void IgualarAncho(List<Elemento> elementos)
		{
			if (Design.ElementosSeleccionados.Count < 2)
				return;
			int ancho = Design.ElementosSeleccionados[0].Width;
			foreach (Elemento el in elementos)
			{
				if (el.Seleccionado && !el.Bloqueado)
					el.Width = ancho;
			}
		}

		/// <summary>
		/// Da a los elementos seleccionados el alto del elemento principal.
		/// </summary>
		public static void IgualarAlto(List<Elemento> elementos)
		{
			if (Design.ElementosSeleccionados.Count < 2)
				return;
			int alto = Design.ElementosSeleccionados[0].Height;
			foreach (Elemento el in elementos)
			{
				if (el.Seleccionado && !el.Bloqueado)
					el.Height = alto;
			}
		}

		/// <summary>
		/// Desplaza los elementos seleccionados x, y puntos. En cada dirección se mueven todos o
		/// ninguno: si alguno saldría de los límites de la etiqueta no se mueve ninguno.
		/// </summary>
		/// <returns>true si se ha movido algún elemento.</returns>
		public static bool DesplazarElementos(int x, int y)
		{
			List<Elemento> lista = Design.ElementosSeleccionados.FindAll(delegate(Elemento el) { return !el.Bloqueado; });
			if (lista.Count == 0)
				return false;
			if (x != 0 && !lista.TrueForAll(delegate(Elemento el) { return Cabe(el, x, 0); }))
				x = 0;
			if (y != 0 && !lista.TrueForAll(delegate(Elemento el) { return Cabe(el, 0, y); }))
				y = 0;
			if (x == 0 && y == 0)
				return false;
			foreach (Elemento el in lista)
				el.Location = new Point(el.Location.X + x, el.Location.Y + y);
			return true;
		}

		/// <summary>
		/// Same rule as Elemento.Left/Top: inside the limits, or not further out than now.
		/// </summary>
		private static bool Cabe(Elemento el, int x, int y)
		{
			Rectangle actual = el.Bounds;
			Rectangle nuevo = actual;
			nuevo.Offset(x, y);
			if (Elemento.RecLimites.Contains(nuevo))
				return true;
			Size antes = Rectangle.Union(Elemento.RecLimites, actual).Size;
			Size despues = Rectangle.Union(Elemento.RecLimites, nuevo).Size;
			return despues.Width <= antes.Width && despues.Height <= antes.Height;
		}
	}
}
