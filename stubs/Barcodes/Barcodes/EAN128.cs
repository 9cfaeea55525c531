// Stand-in for Barcodes.EAN128 of the "Barcodes" library (not served): a GS1-128 code. The text
// holds application identifiers in brackets, "(01)12345678901234(10)LOTE"; the bars carry FNC1
// first and after each variable-length field that another one follows, without the brackets,
// which stay in the printed text. Encoding through ZXing.Net as in Code128.
using System.Collections.Generic;
using System.Text;

namespace Barcodes
{
    public class EAN128 : Code128
    {
        /// <summary>
        /// Longitud fija de los datos por los dos primeros dígitos del identificador (tabla GS1 de
        /// longitudes predefinidas); los demás son de longitud variable y acaban en FNC1.
        /// </summary>
        static readonly Dictionary<string, int> LongitudFija = new Dictionary<string, int>
        {
            { "00", 18 }, { "01", 14 }, { "02", 14 }, { "03", 14 }, { "04", 16 },
            { "11", 6 }, { "12", 6 }, { "13", 6 }, { "14", 6 }, { "15", 6 }, { "16", 6 }, { "17", 6 },
            { "18", 6 }, { "19", 6 }, { "20", 2 }, { "31", 6 }, { "32", 6 }, { "33", 6 }, { "34", 6 },
            { "35", 6 }, { "36", 6 }, { "41", 13 }
        };

        internal override string ContenidoCodificado(string text)
        {
            List<KeyValuePair<string, string>> campos = Campos(TextoLegible(text));
            StringBuilder sb = new StringBuilder("\u00f1");
            for (int i = 0; i < campos.Count; i++)
            {
                sb.Append(campos[i].Key).Append(campos[i].Value);
                string ai = campos[i].Key;
                bool fija = ai.Length >= 2 && LongitudFija.ContainsKey(ai.Substring(0, 2));
                if (!fija && i < campos.Count - 1) sb.Append('\u00f1');
            }
            return sb.ToString();
        }

        /// <summary>Parte "(AI)dato(AI)dato..." en pares; un texto sin paréntesis es un solo dato.</summary>
        internal static List<KeyValuePair<string, string>> Campos(string texto)
        {
            List<KeyValuePair<string, string>> campos = new List<KeyValuePair<string, string>>();
            int i = 0;
            if (texto.IndexOf('(') != 0)
            {
                int fin = texto.IndexOf('(');
                campos.Add(new KeyValuePair<string, string>(string.Empty, fin < 0 ? texto : texto.Substring(0, fin)));
                i = fin < 0 ? texto.Length : fin;
            }
            while (i < texto.Length)
            {
                int cierre = texto.IndexOf(')', i);
                if (cierre < 0) { campos.Add(new KeyValuePair<string, string>(string.Empty, texto.Substring(i))); break; }
                string ai = texto.Substring(i + 1, cierre - i - 1);
                int siguiente = texto.IndexOf('(', cierre);
                if (siguiente < 0) siguiente = texto.Length;
                campos.Add(new KeyValuePair<string, string>(ai, texto.Substring(cierre + 1, siguiente - cierre - 1)));
                i = siguiente;
            }
            return campos;
        }
    }
}
