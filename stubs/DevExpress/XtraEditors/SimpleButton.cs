// Stand-in for DevExpress.XtraEditors.SimpleButton (DevExpress is not served): a push button, a WinForms Button with DevExpress appearance and image settings.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageLocation ImageLocation
        {
            get => ubicacion;
            set
            {
                ubicacion = value;
                ImageAlign = value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : value == ImageLocation.TopCenter ? ContentAlignment.TopCenter
                    : value == ImageLocation.MiddleRight ? ContentAlignment.MiddleRight : value == ImageLocation.BottomCenter ? ContentAlignment.BottomCenter : ContentAlignment.MiddleCenter;
                // MiddleRight and BottomCenter map to Overlay in this stub, so the image is drawn
                // over the text. DevExpress puts it to the right of or below the text.
                TextImageRelation = value == ImageLocation.MiddleLeft ? TextImageRelation.ImageBeforeText : value == ImageLocation.TopCenter ? TextImageRelation.ImageAboveText : TextImageRelation.Overlay;
            }
        }
        private ImageLocation ubicacion = ImageLocation.Default;
        public BorderStyles ButtonStyle { get; set; }
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public ImageList ImageList { get => base.ImageList; set => base.ImageList = value; }
            public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        /// <summary>Hint shown over the button (through ToolTipController when one is set).</summary>
        public string ToolTip { get => textoAyuda; set { textoAyuda = value; ayuda.SetToolTip(this, string.IsNullOrEmpty(ToolTipTitle) ? value : ToolTipTitle + "\n" + value); } }
        public string ToolTipTitle { get; set; } = "";
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
        private string textoAyuda = "";
        private readonly System.Windows.Forms.ToolTip ayuda = new System.Windows.Forms.ToolTip();
}
}
