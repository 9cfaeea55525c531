// Stand-in for DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider (DevExpress is not served): a WinForms ErrorProvider that also takes an error type.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : base(container) { }
        public void SetError(Control control, string text, ErrorType tipo) => SetError(control, text);
    }

    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }
}
