// Stand-in for DevExpress.XtraBars.BarEditItemLink (DevExpress is not served): the link of an editor item in a bar or ribbon.
namespace DevExpress.XtraBars
{
    public class BarEditItemLink : BarItemLink
    {
        public BarEditItemLink(BarEditItem item) : base(item) { }
        /// <summary>Ends editing; the stand-in's editors already hold their value.</summary>
        public void CloseEditor() { }
    }
}
