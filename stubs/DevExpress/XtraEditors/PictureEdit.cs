// Stand-in for DevExpress.XtraEditors.PictureEdit (DevExpress is not served): shows the image held in EditValue (Image), scaled per Properties.SizeMode.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Shows only an Image EditValue, not image bytes as DevExpress does, and draws every size mode
    /// but Stretch and Clip as Zoom.
    /// </summary>
    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox caja = new PictureBox { Dock = DockStyle.Fill };

        public PictureEdit()
        {
            Controls.Add(caja);
            caja.Click += (s, e) => OnClick(e);
            caja.DoubleClick += (s, e) => OnDoubleClick(e);
            caja.MouseDown += (s, e) => OnMouseDown(e);
        }

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemPictureEdit();

        public Image Image { get => EditValue as Image; set => EditValue = value; }

        protected override void MostrarValor()
        {
            caja.Image = EditValue as Image;
            caja.SizeMode = Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage
                : Properties.SizeMode == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.Zoom;
        }
    }
}
