// Stand-in for DevExpress.XtraEditors.XtraScrollableControl (DevExpress is not served): a scrollable panel; scrolling raises Scroll with the new
// position as an XtraScrollEventArgs.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraScrollableControl : Panel
    {
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
        public new event XtraScrollEventHandler Scroll;

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Scroll?.Invoke(this, new XtraScrollEventArgs(se.Type, se.NewValue));
        }

        protected override Point ScrollToControl(Control activeControl) => AlwaysScrollActiveControlIntoView ? base.ScrollToControl(activeControl) : DisplayRectangle.Location;
    }
}
