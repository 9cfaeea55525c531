// Stand-in for DevExpress.Utils.ToolTipControlInfo (DevExpress is not served): the object a hint belongs to and its text.
namespace DevExpress.Utils
{
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object objeto, string texto) { Object = objeto; Text = texto; }
        public object Object { get; set; }
        public string Text { get; set; }
        public ToolTipControlInfo(object objeto, string texto, string titulo) : this(objeto, texto) { Title = titulo; }
        public string Title { get; set; } = "";
    }
}
