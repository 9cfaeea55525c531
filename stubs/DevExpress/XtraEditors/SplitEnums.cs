// Stand-ins for DevExpress.XtraEditors.SplitPanelVisibility and SplitCollapsePanel (DevExpress is not served).
namespace DevExpress.XtraEditors
{
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum SplitCollapsePanel { None, Panel1, Panel2 }
}
