// Part of the DevExpress stand-in (DevExpress is not served): what TextEdit.MaskBox gives: the inner text box and the editor's mask.
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors
{
    public class MaskBoxInfo
    {
        internal MaskBoxInfo(TextBox caja, MaskProperties mask) { TextBox = caja; Mask = mask; }
        public TextBox TextBox { get; }
        public MaskProperties Mask { get; }
        public string Text { get => TextBox.Text; set => TextBox.Text = value; }
    }
}
