// Stand-in for DevExpress.Utils.ImageCollection (DevExpress is not served): a list of images.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public System.Collections.Generic.List<Image> Images { get; } = new System.Collections.Generic.List<Image>();
        public Size ImageSize { get; set; } = new Size(16, 16);
        /// <summary>
        /// Only stored here; DevExpress loads Images from this stream.
        /// </summary>
        public object ImageStream { get; set; }
        public void AddImage(Image image) => Images.Add(image);
        public void BeginInit() { }
        public void EndInit() { }
    }
}
