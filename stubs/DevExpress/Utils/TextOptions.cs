// Stand-in for DevExpress.Utils.TextOptions (DevExpress is not served): alignment, wrapping and trimming of an appearance's text.
namespace DevExpress.Utils
{
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; } = HorzAlignment.Default;
        public VertAlignment VAlignment { get; set; } = VertAlignment.Default;
        public WordWrap WordWrap { get; set; } = WordWrap.Default;
        public Trimming Trimming { get; set; } = Trimming.Default;
        public HKeyPrefix HotkeyPrefix { get; set; } = HKeyPrefix.Default;
    }
}
