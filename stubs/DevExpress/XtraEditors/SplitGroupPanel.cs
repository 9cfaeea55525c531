// Stand-in for DevExpress.XtraEditors.SplitGroupPanel (DevExpress is not served): one panel of a split container, with an optional caption shown on
// its top or left edge; scrolling it raises Scroll with the new position.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SplitGroupPanel : XtraScrollableControl
    {
        private readonly Label titulo = new Label { Dock = DockStyle.Top, Height = 18, Visible = false, BackColor = System.Drawing.SystemColors.ControlDark };
        private Locations posicion = Locations.Top;

        public SplitGroupPanel()
        {
            Dock = DockStyle.Fill;
            Controls.Add(titulo);
        }

        public override string Text { get => base.Text; set { base.Text = value; titulo.Text = value; } }
        public bool ShowCaption { get => titulo.Visible; set => titulo.Visible = value; }
        public Locations CaptionLocation
        {
            get => posicion;
            set { posicion = value; titulo.Dock = value == Locations.Left ? DockStyle.Left : value == Locations.Right ? DockStyle.Right : value == Locations.Bottom ? DockStyle.Bottom : DockStyle.Top; if (titulo.Dock == DockStyle.Left || titulo.Dock == DockStyle.Right) titulo.Width = 18; }
        }
        public new BorderStyles BorderStyle { get; set; } = BorderStyles.Default;
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
    }
}
