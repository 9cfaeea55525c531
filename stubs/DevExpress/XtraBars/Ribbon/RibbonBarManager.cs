// Stand-in for DevExpress.XtraBars.Ribbon.RibbonBarManager (DevExpress is not served): the ribbon's item manager; its editor items
// commit each value as it changes, so the active editor link only has to close.
namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonBarManager
    {
        /// <summary>The link of the editor being edited (always one; closing it commits nothing more).</summary>
        public BarEditItemLink ActiveEditItemLink { get; } = new BarEditItemLink(null);
    }
}
