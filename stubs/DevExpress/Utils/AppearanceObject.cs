// Stand-in for DevExpress.Utils.AppearanceObject (DevExpress is not served): colours, font and text options of one visual element.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Empty;
        private Font font;
        /// <summary>The font to draw with (the default font until one is set).</summary>
        public Font Font { get => font ?? DefaultFont; set => font = value; }
        public static Font DefaultFont { get; } = new Font("Tahoma", 8.25f);
        public Image Image { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        /// <summary>The string format for drawing text with these options (vertically centred, no wrapping unless set).</summary>
        public StringFormat GetStringFormat() => new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
    }
}
