// Stand-in for DevExpress.XtraEditors.XtraForm (DevExpress is not served): a skinnable form, a WinForms Form.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}
