// Stand-in for DevExpress.XtraBars.Ribbon.RibbonPageChangingEventArgs (DevExpress is not served): the page about to be shown; Cancel keeps the current one.
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageChangingEventArgs : CancelEventArgs
    {
        public RibbonPageChangingEventArgs(RibbonPage page) { Page = page; }
        public RibbonPage Page { get; }
    }
}
