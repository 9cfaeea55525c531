// Stand-in for Gif.Components.GifDecoder (NGif, not served): reads an animated GIF and gives each frame, composed over the
// previous ones as the GIF shows it, as a full-size bitmap; System.Drawing (GDI+) does the decoding.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Gif.Components
{
    public class GifDecoder
    {
        public const int STATUS_OK = 0;
        public const int STATUS_FORMAT_ERROR = 1;
        public const int STATUS_OPEN_ERROR = 2;

        private readonly List<Bitmap> fotogramas = new List<Bitmap>();
        private readonly List<int> retardos = new List<int>();

        /// <summary>Reads every frame of the file; returns STATUS_OK, or an error status when it cannot be opened or decoded.</summary>
        public int Read(string name)
        {
            fotogramas.Clear();
            retardos.Clear();
            try
            {
                using (Image gif = Abrir(name))
                {
                    if (!gif.RawFormat.Equals(ImageFormat.Gif)) return STATUS_FORMAT_ERROR;
                    FrameDimension dimension = new FrameDimension(gif.FrameDimensionsList[0]);
                    int cantidad = gif.GetFrameCount(dimension);
                    byte[] tiempos = null;
                    foreach (PropertyItem p in gif.PropertyItems) if (p.Id == 0x5100) tiempos = p.Value;
                    for (int i = 0; i < cantidad; i++)
                    {
                        gif.SelectActiveFrame(dimension, i);
                        fotogramas.Add(new Bitmap(gif));
                        retardos.Add(tiempos != null && tiempos.Length >= 4 * (i + 1) ? System.BitConverter.ToInt32(tiempos, 4 * i) * 10 : 0);
                    }
                }
                return STATUS_OK;
            }
            catch (FileNotFoundException)
            {
                return STATUS_OPEN_ERROR;
            }
            catch (System.Exception)
            {
                return STATUS_FORMAT_ERROR;
            }
        }

        /// <summary>
        /// The picture at the path: as GDI+ opens it, else through the framework's file access (which maps Windows paths on
        /// Mono), else the file under the name exactly as written, where GDI+ itself saves a file given a Windows path.
        /// </summary>
        private static Image Abrir(string name)
        {
            try { return Image.FromFile(name); }
            catch (System.Exception) { }
            if (File.Exists(name)) return Image.FromStream(new MemoryStream(File.ReadAllBytes(name)));
            int fd = System.Environment.OSVersion.Platform == System.PlatformID.Unix ? open(name, 0) : -1;
            if (fd < 0) throw new FileNotFoundException(name);
            var ms = new MemoryStream();
            byte[] trozo = new byte[65536];
            int leidos;
            while ((leidos = read(fd, trozo, trozo.Length)) > 0) ms.Write(trozo, 0, leidos);
            close(fd);
            ms.Position = 0;
            return Image.FromStream(ms);
        }

        [System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
        private static extern int open(string pathname, int flags);
        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int read(int fd, byte[] buf, int count);
        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int close(int fd);

        public int GetFrameCount() => fotogramas.Count;

        /// <summary>Frame n (0 = first), or null when there is none.</summary>
        public Image GetFrame(int n) => n >= 0 && n < fotogramas.Count ? fotogramas[n] : null;

        /// <summary>Display time of frame n in milliseconds.</summary>
        public int GetDelay(int n) => n >= 0 && n < retardos.Count ? retardos[n] : 0;
    }
}
