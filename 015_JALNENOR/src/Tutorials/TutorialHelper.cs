/*
 * Fills a list with the names of the installed font families, in the order the system gives them.
 */
using System.Drawing;
using System.Drawing.Text;
using DevExpress.XtraEditors;

namespace DevExpress.Tutorials
{
    public static class TutorialHelper
    {
        public static void InitFont(ImageListBoxControl lista)
        {
            lista.Items.Clear();
            using (InstalledFontCollection fuentes = new InstalledFontCollection())
                foreach (FontFamily familia in fuentes.Families) lista.Items.Add(familia.Name);
        }
    }
}
