/*
 * Position and width of one column of a fixed-width scale record (TX line), with the literal value
 * the column holds when it is a constant (the series key, the record type). The Balanza tables map
 * each field name (MAESTRA, CLAVE, FORMATO...) to one of these.
 */
using System;

namespace LN
{
	public class PosTam
	{
		private int pos;
		private int tamanio;
		private string valor;

		public PosTam(int pos, int tamanio)
		{
			this.pos = pos;
			this.tamanio = tamanio;
		}

		public PosTam(int pos, int tamanio, string valor) : this(pos, tamanio)
		{
			this.valor = valor;
		}

		/// <summary>Offset of the column from the start of the record.</summary>
		public int Pos
		{
			get { return pos; }
		}

		/// <summary>Width of the column in characters.</summary>
		public int Tamanio
		{
			get { return tamanio; }
		}

		/// <summary>Constant text of the column, or null when the column holds data.</summary>
		public string Valor
		{
			get { return valor; }
		}
	}
}
