// Stand-in for DevExpress.XtraBars.Ribbon.ApplicationMenu (DevExpress is not served): the menu of the ribbon's application button, a popup menu with side panes.
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon
{
    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu(IContainer container) : base(container) { }
        public PopupControlContainer BottomPaneControlContainer { get; set; }
        public PopupControlContainer RightPaneControlContainer { get; set; }
            public bool ShowRightPane { get; set; }
        public int RightPaneWidth { get; set; }
}
}
