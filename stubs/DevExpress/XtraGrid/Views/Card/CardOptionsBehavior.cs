// Stand-in for DevExpress.XtraGrid.Views.Card.CardOptionsBehavior (DevExpress is not served): editing switches of a card view.
namespace DevExpress.XtraGrid.Views.Card
{
    public class CardOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool FieldAutoHeight { get; set; }
    }
}
