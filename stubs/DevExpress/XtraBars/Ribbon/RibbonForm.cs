// Stand-in for DevExpress.XtraBars.Ribbon.RibbonForm (DevExpress is not served): a form with a ribbon; the ribbon items' shortcuts run from the keyboard.
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Ribbon != null && !(ActiveControl is TextBoxBase) && Ribbon.EjecutarAtajo(keyData)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
            public DevExpress.Utils.DefaultBoolean AllowFormGlass { get; set; }
}
}
