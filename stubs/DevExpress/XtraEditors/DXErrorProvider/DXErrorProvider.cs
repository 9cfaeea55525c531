// Stand-in for DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider (DevExpress is not served): a WinForms ErrorProvider that also takes an error type.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : base(container) { }
        public void SetError(Control control, string text, ErrorType tipo) { SetError(control, text); if (!string.IsNullOrEmpty(text)) conError.Add(control); else conError.Remove(control); }
        private readonly System.Collections.Generic.HashSet<Control> conError = new System.Collections.Generic.HashSet<Control>();
        /// <summary>Removes every error shown.</summary>
        public void ClearErrors() { foreach (Control c in conError) SetError(c, ""); conError.Clear(); }
    }
}
