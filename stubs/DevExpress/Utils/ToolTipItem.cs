// Stand-in for DevExpress.Utils.ToolTipItem (DevExpress is not served): one line of a super tooltip.
namespace DevExpress.Utils
{
    public class ToolTipItem
    {
        public string Text { get; set; } = "";
        public bool EsTitulo { get; set; }
    }
}
