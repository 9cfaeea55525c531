// Stand-in for the option groups of DevExpress.XtraTreeList.TreeList (DevExpress is not served): OptionsBehavior, OptionsMenu,
// OptionsSelection, OptionsView; the view's ShowCheckBoxes turns on the check boxes of the underlying TreeView.
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; }
    public class TreeListOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; }
    public class TreeListOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; }

    public class TreeListOptionsView
    {
        private readonly TreeView arbol;
        internal TreeListOptionsView(TreeView arbol) { this.arbol = arbol; }
        public bool ShowCheckBoxes { get => arbol.CheckBoxes; set => arbol.CheckBoxes = value; }
        /// <summary>
        /// This, ShowIndicator and ShowVertLines are only stored here, unlike DevExpress, where
        /// they show column headers, the row indicator and vertical lines; ShowHorzLines instead
        /// toggles the TreeView's lines between nodes.
        /// </summary>
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get => arbol.ShowLines; set => arbol.ShowLines = value; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public DevExpress.Utils.AppearanceObject Empty { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject Row { get; } = new DevExpress.Utils.AppearanceObject();
        public DevExpress.Utils.AppearanceObject SelectedRow { get; } = new DevExpress.Utils.AppearanceObject();
    }
}
