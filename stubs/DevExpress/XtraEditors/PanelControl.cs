// Stand-in for DevExpress.XtraEditors.PanelControl (DevExpress is not served): a panel, a WinForms Panel with DevExpress border and appearance settings.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public new BorderStyles BorderStyle
        {
            get => borde;
            set { borde = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        private BorderStyles borde = BorderStyles.Default;
        public void BeginInit() { }
        public void EndInit() { }
    }
}
