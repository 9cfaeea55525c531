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
            if (Ribbon != null && !EditandoTexto() && Ribbon.EjecutarAtajo(keyData)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>True while the focused control takes the keys itself (a text box or a list), so the shortcuts leave them alone.</summary>
        private bool EditandoTexto()
        {
            Control c = ActiveControl;
            while (c is ContainerControl cc && cc.ActiveControl != null) c = cc.ActiveControl;
            return c is TextBoxBase || c is ComboBox || c is ListControl || c is PropertyGrid || (c != null && c.Parent is PropertyGrid);
        }
            public DevExpress.Utils.DefaultBoolean AllowFormGlass { get; set; }
}
}
