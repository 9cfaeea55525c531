// Stand-in for DevExpress.XtraEditors.SplitContainerControl (DevExpress is not served): two group panels with a splitter between them, over a WinForms
// SplitContainer; Horizontal (the default) puts the panels side by side, SplitterPosition is the first panel's size.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : Control, System.ComponentModel.ISupportInitialize
    {
        private readonly SplitContainer division = new SplitContainer { Dock = DockStyle.Fill };
        private SplitFixedPanel fijo = SplitFixedPanel.Panel1;

        public SplitContainerControl()
        {
            Controls.Add(division);
            division.Panel1.Controls.Add(Panel1);
            division.Panel2.Controls.Add(Panel2);
            division.SplitterWidth = CreateContainerInfo().TamanioSeparador;
        }

        /// <summary>The layout information of the control; a derived class may give another splitter size.</summary>
        protected virtual DevExpress.XtraEditors.ViewInfo.SplitContainerViewInfo CreateContainerInfo() => new DevExpress.XtraEditors.ViewInfo.SplitContainerViewInfo(this);

        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();
        public bool Horizontal { get => division.Orientation == Orientation.Vertical; set => division.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        // The inner split takes this control's size first (its docking waits for the layout), so a position set in the designer is not cut to the default size.
        public int SplitterPosition { get => division.SplitterDistance; set { if (value > 0) { if (!Size.IsEmpty) division.Size = Size; division.SplitterDistance = value; } } }
        public SplitFixedPanel FixedPanel
        {
            get => fijo;
            set { fijo = value; division.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; }
        }
        public bool Collapsed
        {
            get => division.Panel1Collapsed || division.Panel2Collapsed;
            set { if (fijo == SplitFixedPanel.Panel2) division.Panel2Collapsed = value; else division.Panel1Collapsed = value; }
        }
        public bool FireScrollEventOnMouseWheel { get; set; }
        public Locations CaptionLocation { get; set; } = Locations.Top;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
            public void BeginInit() { }
        public void EndInit() { }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public SplitCollapsePanel CollapsePanel { get; set; } = SplitCollapsePanel.None;
        /// <summary>Which panels are shown.</summary>
        public SplitPanelVisibility PanelVisibility
        {
            get => division.Panel1Collapsed ? SplitPanelVisibility.Panel2 : division.Panel2Collapsed ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Both;
            set { division.Panel1Collapsed = value == SplitPanelVisibility.Panel2; division.Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        public event System.EventHandler SplitterMoved { add => division.SplitterMoved += (s, e) => value(this, e); remove { } }
}
}
