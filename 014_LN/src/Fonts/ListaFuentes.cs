/*
 * Supplies the closed drop-down of font names for a property grid. The constructor scans the Fonts
 * folder beside the executable for .fnt files and turns each file name into a display name.
 * GetStandardValues then hands that array back unchanged.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace LN.Fonts
{
	/// <summary>
	/// Esta clase genera un listado de las fuentes disponibles en la carpeta Fonts.
	/// Utiliza esta lista para rellenar el combobox de fuentes.
	/// </summary>
	internal class ListaFuentes : StringConverter
	{
		public Object[] fuentes;

        string path = System.Windows.Forms.Application.StartupPath;

        public ListaFuentes()
		{   

            ArrayList listaNombresFuentes = new ArrayList();

            // Only the top folder is read, and a missing Fonts folder makes GetFiles throw here.
            // The field holds full paths until the end of the constructor replaces them with
            // display names.
            fuentes = Directory.GetFiles(path + "\\Fonts\\", "*.fnt", SearchOption.TopDirectoryOnly);
			for (int i = 0; i < fuentes.Length; i++) 
			{
                string nombreFuente = Path.GetFileNameWithoutExtension(Convert.ToString(fuentes[i]));
                if (nombreFuente.Contains("F_"))
                {
                    // Keeps only the text after the first "F_", so "X_F_Arial.fnt" is listed as
                    // "Arial". Names without "F_" are kept whole unless they contain "Chino",
                    // which is checked only in that branch.
                    int posDeFound = nombreFuente.IndexOf("F_") + "F_".Length;
                    int tamSubstring = nombreFuente.Length - posDeFound;
                    string strSubstring = nombreFuente.Substring(posDeFound, tamSubstring);
                    listaNombresFuentes.Add(strSubstring);
                }
                else
                {
                    if (nombreFuente.Contains("Chino"))
                        continue;
                    listaNombresFuentes.Add(nombreFuente);
                }
			}
            fuentes = listaNombresFuentes.ToArray();
        }

        public override bool GetStandardValuesSupported( ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(fuentes);
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
