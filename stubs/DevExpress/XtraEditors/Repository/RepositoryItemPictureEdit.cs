// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit (DevExpress is not served): settings of an image editor (a cell holding image bytes shows no text, and a grid shows its picture).
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; } = PictureSizeMode.Clip;
        public bool ShowMenu { get; set; } = true;
        public int CustomHeight { get; set; }

        protected override string TextoDe(object valor) => valor is byte[] || valor is System.Drawing.Image ? "" : null;

        private static readonly ConditionalWeakTable<byte[], Image> imagenes = new ConditionalWeakTable<byte[], Image>();

        /// <summary>The picture a cell's value holds (an Image, or image bytes); null when it holds none.</summary>
        internal static Image Imagen(object valor) => valor as Image ?? (valor is byte[] b && b.Length > 0 ? imagenes.GetValue(b, Leer) : null);

        private static Image Leer(byte[] b)
        {
            try { return Image.FromStream(new MemoryStream(b)); }
            catch (ArgumentException) { return null; }
        }
            public DevExpress.XtraEditors.Controls.PictureStoreMode PictureStoreMode { get; set; } = DevExpress.XtraEditors.Controls.PictureStoreMode.Default;
        public DevExpress.XtraEditors.Controls.EditValueChangedFiringMode EditValueChangedFiringMode { get; set; } = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
}
}
