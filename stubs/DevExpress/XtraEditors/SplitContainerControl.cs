// Stand-in for DevExpress.XtraEditors.SplitContainerControl (DevExpress is not served): two panels with a splitter, a WinForms SplitContainer.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : SplitContainer
    {
        /// <summary>True (default) puts the panels side by side.</summary>
        public bool Horizontal { get => Orientation == Orientation.Vertical; set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        public int SplitterPosition { get => SplitterDistance; set { if (value > 0) SplitterDistance = value; } }
        public new SplitFixedPanel FixedPanel
        {
            get => fijo;
            set { fijo = value; base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; }
        }
        private SplitFixedPanel fijo = SplitFixedPanel.Panel1;
        public bool Collapsed { get => Panel1Collapsed || Panel2Collapsed; set { if (fijo == SplitFixedPanel.Panel2) Panel2Collapsed = value; else Panel1Collapsed = value; } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Text { get => base.Text; set => base.Text = value; }

        public SplitContainerControl() { SplitterWidth = CreateContainerInfo().TamanioSeparador; }

        /// <summary>The layout information of the control; a derived class may give another splitter size.</summary>
        protected virtual DevExpress.XtraEditors.ViewInfo.SplitContainerViewInfo CreateContainerInfo() => new DevExpress.XtraEditors.ViewInfo.SplitContainerViewInfo(this);
    }

    public enum SplitFixedPanel { None, Panel1, Panel2 }
}
