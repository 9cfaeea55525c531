// Stand-in for DevExpress.Utils.ToolTipController (DevExpress is not served): shows hints through a WinForms ToolTip and asks its handlers what to show over a control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipController : Component
    {
        private readonly ToolTip tip = new ToolTip();
        private Control ultimo;

        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public DefaultBoolean CloseOnClick { get; set; } = DefaultBoolean.Default;
        public bool Rounded { get; set; }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Shows the text as a hint at the screen point.</summary>
        public void ShowHint(string texto, Point posicionPantalla)
        {
            Form f = Form.ActiveForm;
            if (f == null) return;
            ultimo = f;
            tip.Show(texto, f, f.PointToClient(posicionPantalla));
        }

        public void HideHint()
        {
            if (ultimo != null) tip.Hide(ultimo);
        }

        /// <summary>Asks the handlers for the hint at a point of the control and shows it (called by the controls that use this controller).</summary>
        internal void MostrarPara(Control control, Point punto)
        {
            if (GetActiveObjectInfo == null) return;
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, punto);
            GetActiveObjectInfo(this, e);
            if (e.Info == null || string.IsNullOrEmpty(e.Info.Text)) { tip.Hide(control); ultimo = null; return; }
            if (ultimo == control && Equals(tip.GetToolTip(control), e.Info.Text)) return;
            ultimo = control;
            tip.Show(e.Info.Text, control, punto.X + 12, punto.Y + 12);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
            public int RoundRadius { get; set; } = 7;
        /// <summary>Hint texts and titles set per control.</summary>
        public void SetToolTip(System.Windows.Forms.Control control, string texto) { titulos.TryGetValue(control, out string t); tip.SetToolTip(control, string.IsNullOrEmpty(t) ? texto : t + "\n" + texto); }
        public void SetTitle(System.Windows.Forms.Control control, string titulo) { titulos[control] = titulo; }
        private readonly System.Collections.Generic.Dictionary<System.Windows.Forms.Control, string> titulos = new System.Collections.Generic.Dictionary<System.Windows.Forms.Control, string>();
}
}
