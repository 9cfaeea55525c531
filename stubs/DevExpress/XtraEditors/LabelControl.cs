// Stand-in for DevExpress.XtraEditors.LabelControl (DevExpress is not served): a label, a WinForms Label with DevExpress appearance settings.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSize;
            set { autoSize = value; AutoSize = value != LabelAutoSizeMode.None; }
        }
        private LabelAutoSizeMode autoSize = LabelAutoSizeMode.Default;
        public bool LineVisible { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public Image Image { get => base.Image; set => base.Image = value; }
        public ImageAlignToText ImageAlignToText { get; set; }
    }
}
