// Stand-in for DevExpress.XtraBars.PopupControlContainer (DevExpress is not served): a panel shown as a drop-down of a bar item.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public class PopupControlContainer : Panel, System.ComponentModel.ISupportInitialize
    {
        public PopupControlContainer() { Visible = false; }
        public PopupControlContainer(IContainer container) : this() { }
        public RibbonControl Ribbon { get; set; }
        public new BorderStyles BorderStyle { get; set; }
        public bool ShowCloseButton { get; set; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public bool ShowSizeGrip { get; set; }
        /// <summary>Shows the panel over its window at the screen point.</summary>
        public void ShowPopup(Point p)
        {
            if (TopLevelControl is Control ventana) { Parent = ventana; p = ventana.PointToClient(p); }
            Location = p; Visible = true; BringToFront();
        }
        public void HidePopup() => Visible = false;
            public void BeginInit() { }
        public void EndInit() { }
}
}
