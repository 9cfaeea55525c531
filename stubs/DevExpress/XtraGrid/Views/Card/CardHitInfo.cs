// Stand-in for DevExpress.XtraGrid.Views.Card.CardHitInfo (DevExpress is not served): what lies under a point of a card view.
namespace DevExpress.XtraGrid.Views.Card
{
    public class CardHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public bool InCard { get; internal set; }
    }
}
