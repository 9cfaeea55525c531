// Stand-in for DevExpress.XtraGrid.Views.Layout.LayoutViewAppearances (DevExpress is not served): the looks of a layout view's parts.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutViewAppearances
    {
        public AppearanceObject CardCaption { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
        public AppearanceObject FieldEditingValue { get; } = new AppearanceObject();
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
        public AppearanceObject Card { get; } = new AppearanceObject();
    }
}
