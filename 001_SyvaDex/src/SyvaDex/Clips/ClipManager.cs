/*
 * Loads animated clips from the subfolders of the Clips folder next to the executable. Each
 * subfolder becomes one Clip whose frames are its .bmp files, each passed through
 * Imagen.CambiarColor. The clip is sized to its first frame and tagged with the folder name.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;

using SyvaDex.Objetos;

namespace SyvaDex.Clips
{
    static class ClipManager
    {
        /// <summary>
        /// Ends with a separator so that a folder name can be appended directly.
        /// </summary>
        public static readonly string RUTA_CLIPS = System.Windows.Forms.Application.StartupPath + "\\Clips\\";
        
        // Carpetas de clips encontradas en la última carga.
        static List<string> lstClips;

        public static List<Clip> ObtenerTodosLosClips()
        {
            string[] carpetasClips = Directory.GetDirectories(RUTA_CLIPS);
            lstClips = new List<string>();

            List<Clip> lstC = new List<Clip>();

            foreach (string carpetaClip in carpetasClips)
            {
                lstClips.Add(carpetaClip);

                Clip c = new Clip(1);

                // Cleared so that the clip holds only the frames read from the folder.
                c.LstImagenes.Clear();
                
                foreach (string imgAnimacion in Directory.GetFiles(carpetaClip, "*.bmp"))
                {
                    Bitmap bmp = null;
                    // A file that cannot be loaded or recoloured is skipped.
                    try
                    {
                        bmp = new Bitmap(imgAnimacion);
                        Imagen.CambiarColor(bmp);
                        c.LstImagenes.Add(bmp);
                    }
                    catch { }
                }

                // A folder with no readable bitmap is skipped, since the first frame sets
                // the size.
                if (c.LstImagenes.Count == 0)
                    continue;
                c.Size = c.LstImagenes[0].Size;
                
                // Tag becomes the last segment of the folder path, the same name that ObtenerClip
                // expects.
                c.Tag = carpetaClip.Substring(
                    carpetaClip.LastIndexOf(Path.DirectorySeparatorChar) + 1,
                    carpetaClip.Length - carpetaClip.LastIndexOf(Path.DirectorySeparatorChar) - 1);
                lstC.Add(c);
            }

            return lstC;
        }

        public static Clip ObtenerClip(string nombre)
        {
            string clip_ = RUTA_CLIPS + nombre;

            Clip c = new Clip(1);

            c.LstImagenes.Clear();

            foreach (string imgAnimacion in Directory.GetFiles(clip_, "*.bmp"))
            {
                Bitmap bmp = null;
                try
                {
                    bmp = new Bitmap(imgAnimacion);
                    Imagen.CambiarColor(bmp);
                    c.LstImagenes.Add(bmp);
                }
                catch { }
            }

            if (c.LstImagenes.Count > 0)
                c.Size = c.LstImagenes[0].Size;

            // Tag is the name as given, matching what ObtenerTodosLosClips stores.
            c.Tag = nombre;
            return c;
        }
    }
}
