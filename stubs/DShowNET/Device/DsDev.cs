// Stand-in for DShowNET.Device.DsDev (DirectShow.NET, Windows only, not served): lists the capture devices of a category.
// The video input devices are the pictures (.bmp, .png, .jpg) in the folder named by the environment variable
// DFS_CAMARAS (default: the Camaras folder beside the program); an empty or missing folder means no camera.
using System;
using System.Collections;
using System.IO;
using System.Linq;

namespace DShowNET.Device
{
    public static class DsDev
    {
        public static string CarpetaCamaras =>
            Environment.GetEnvironmentVariable("DFS_CAMARAS") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Camaras");

        /// <summary>Fills devs with the devices of the category; false when there is none.</summary>
        public static bool GetDevicesOfCat(Guid cat, out ArrayList devs)
        {
            devs = new ArrayList();
            if (cat != FilterCategory.VideoInputDevice || !Directory.Exists(CarpetaCamaras)) return false;
            foreach (string f in Directory.GetFiles(CarpetaCamaras).Where(f => new[] { ".bmp", ".png", ".jpg", ".jpeg" }.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f))
                devs.Add(new DsDevice(f));
            return devs.Count > 0;
        }
    }

    public static class FilterCategory
    {
        /// <summary>CLSID_VideoInputDeviceCategory.</summary>
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }
}
