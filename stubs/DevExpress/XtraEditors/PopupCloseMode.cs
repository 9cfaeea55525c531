// Stand-in for DevExpress.XtraEditors.PopupCloseMode (DevExpress is not served).
namespace DevExpress.XtraEditors
{
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }
}
