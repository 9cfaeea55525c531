// Stand-in for DevExpress.XtraGrid.Views.Card.CardOptionsView (DevExpress is not served): display switches of a card view.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardOptionsView
    {
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowQuickCustomizeButton { get; set; } = true;
    }
}
