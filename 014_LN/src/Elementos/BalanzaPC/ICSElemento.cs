/*
 * What an element of the PC scale must tell Design.SaveLabelCS1100 to be written as a Field of the
 * scale's XML label (CSLinea, CSRectangulo and CSCampoTamVariable implement it).
 */
using System;

namespace LN.Elementos.BalanzaPC
{
	public interface ICSElemento
	{
		int Tipo { get; }
		string Texto { get; }
		string FontName { get; }
		float FontSize { get; }
		int FontStyle { get; }
		string FontColor { get; }
		int Alignment { get; }
		int FormatFlags { get; }
		int Trimming { get; }
		int RotateFlip { get; }
		string Format { get; }
		int Ancho { get; }
		int Alto { get; }
		bool Autoextensible { get; }
		int PenWidth { get; }
		string PenColor { get; }
		bool Fill { get; }
		string FillColor { get; }
		string FieldName { get; }
		string FontName2 { get; }
		float FontSize2 { get; }
		int FontStyle2 { get; }
		string FontColor2 { get; }
		string Prefix { get; }
		string Sufix { get; }
		int CodeBarType { get; }
		float MagnificacionCodBar { get; }
		int NivelCorrecionErrores { get; }
	}
}
