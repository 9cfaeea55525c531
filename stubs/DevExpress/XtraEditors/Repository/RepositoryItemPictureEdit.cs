// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit (DevExpress is not served): settings of an image editor (a cell holding image bytes shows no text).
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; } = PictureSizeMode.Clip;
        public bool ShowMenu { get; set; } = true;
        public int CustomHeight { get; set; }

        protected override string TextoDe(object valor) => valor is byte[] || valor is System.Drawing.Image ? "" : null;
            public DevExpress.XtraEditors.Controls.PictureStoreMode PictureStoreMode { get; set; } = DevExpress.XtraEditors.Controls.PictureStoreMode.Default;
        public DevExpress.XtraEditors.Controls.EditValueChangedFiringMode EditValueChangedFiringMode { get; set; } = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
}
}
