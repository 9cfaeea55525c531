// Stand-in for DevExpress.XtraGrid.Views.Card.CardViewAppearances (DevExpress is not served): the looks of a card view's parts.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardViewAppearances
    {
        public AppearanceObject CardCaption { get; } = new AppearanceObject();
        public AppearanceObject FocusedCardCaption { get; } = new AppearanceObject();
        public AppearanceObject SelectedCardCaption { get; } = new AppearanceObject();
    }
}
