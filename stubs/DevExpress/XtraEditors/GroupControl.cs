// Stand-in for DevExpress.XtraEditors.GroupControl (DevExpress is not served): a captioned group of controls, a WinForms GroupBox.
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class GroupControl : System.Windows.Forms.GroupBox, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public bool ShowCaption { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
            public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
}
}
