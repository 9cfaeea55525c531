// Stand-in for DShowNET.Device.DsDevice (DirectShow.NET, Windows only, not served): a video capture device. Here a device
// is an image file in the cameras folder (DsDev.CarpetaCamaras); its name is the file name and each frame it captures is
// that picture, read anew on each capture.
using System.Drawing;
using System.IO;

namespace DShowNET.Device
{
    public class DsDevice
    {
        private readonly string fichero;

        internal DsDevice(string fichero)
        {
            this.fichero = fichero;
            Name = Path.GetFileNameWithoutExtension(fichero);
        }

        public string Name { get; }

        /// <summary>Captures one frame from the device.</summary>
        public Bitmap CapturarFotograma()
        {
            using (Image img = Image.FromFile(fichero))
                return new Bitmap(img);
        }

        public override string ToString() => Name;
    }
}
