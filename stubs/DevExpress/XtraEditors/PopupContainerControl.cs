// Stand-in for DevExpress.XtraEditors.PopupContainerControl (DevExpress is not served): the panel a popup container editor or bar item shows.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class PopupContainerControl : PanelControl
    {
        // Hidden on the form until its editor pops it up.
        public PopupContainerControl() { Visible = false; }
    }
}
