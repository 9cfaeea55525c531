// Stand-in for the option groups of DevExpress.XtraGrid.Views.Layout.LayoutView (DevExpress is not served): behaviour, customization, filter,
// header panel, carousel and view switches, kept as settings.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutViewOptions
    {
        public bool Editable { get; set; } = true;
        public bool AllowExpandCollapse { get; set; } = true;
        public bool AllowRuntimeCustomization { get; set; } = true;
        public ScrollVisibility ScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ShowGroupCardCaptions { get; set; } = true;
        public bool ShowGroupCardIndents { get; set; } = true;
        public bool ShowGroupCards { get; set; } = true;
        public bool ShowGroupFields { get; set; } = true;
        public bool ShowGroupHiddenItems { get; set; } = true;
        public bool ShowGroupLayout { get; set; } = true;
        public bool ShowGroupLayoutTreeView { get; set; } = true;
        public bool ShowGroupView { get; set; } = true;
        public bool ShowResetShrinkButtons { get; set; } = true;
        public bool ShowSaveLoadLayoutButtons { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool EnableCustomizeButton { get; set; } = true;
        public bool EnableMultiColumnModeButton { get; set; } = true;
        public bool ShowCustomizeButton { get; set; } = true;
        public float BottomCardScale { get; set; } = 0.5f;
        public float PitchAngle { get; set; } = 1.5f;
        public FocusRectStyle FocusRectStyle { get; set; }
        public bool ShowCardExpandButton { get; set; } = true;
        public bool ShowHeaderPanel { get; set; } = true;
        public LayoutViewMode ViewMode { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowDeleteRows { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public bool ReadOnly { get; set; }
        public float BottomCardAlphaLevel { get; set; } = 0.1f;
        public int CardCount { get; set; } = 10;
        public System.Drawing.Point CenterOffset { get; set; }
        public int Radius { get; set; }
        public bool EnableColumnModeButton { get; set; } = true;
        public DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }
}
