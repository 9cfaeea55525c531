// Stand-in for DevExpress.XtraBars.BarShortcut (DevExpress is not served): the key combination of a bar item.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public bool IsExist => Key != Keys.None;
    }
}
