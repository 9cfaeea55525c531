// Stand-in helper of the "Barcodes" library (not served): draws a row of bar modules that ZXing.Net
// encoded, with an optional human-readable text, into a rectangle of a Graphics.
using System;
using System.Drawing;

namespace Barcodes
{
    internal static class Barras
    {
        /// <summary>Dibuja los módulos (true = barra) desde x, cada uno de anchoModulo píxeles.</summary>
        internal static void PintarModulos(Graphics g, bool[] modulos, float x, float y, float anchoModulo, float alto, Brush brocha)
        {
            int i = 0;
            while (i < modulos.Length)
            {
                if (!modulos[i]) { i++; continue; }
                int inicio = i;
                while (i < modulos.Length && modulos[i]) i++;
                g.FillRectangle(brocha, x + inicio * anchoModulo, y, (i - inicio) * anchoModulo, alto);
            }
        }

        /// <summary>Dígito de control GS1 (módulo 10, pesos 3 y 1 desde la derecha).</summary>
        internal static int DigitoControl(string digitos)
        {
            int suma = 0;
            for (int i = 0; i < digitos.Length; i++)
            {
                int d = digitos[digitos.Length - 1 - i] - '0';
                suma += (i % 2 == 0) ? d * 3 : d;
            }
            return (10 - suma % 10) % 10;
        }
    }
}
