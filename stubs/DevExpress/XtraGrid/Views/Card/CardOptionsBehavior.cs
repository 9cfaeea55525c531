// Stand-in for DevExpress.XtraGrid.Views.Card.CardOptionsBehavior (DevExpress is not served): editing switches of a card view.
namespace DevExpress.XtraGrid.Views.Card
{
    public class CardOptionsBehavior
    {
        private bool editable = true;
        internal System.Action Cambiado;
        public bool Editable { get => editable; set { editable = value; Cambiado?.Invoke(); } }
        public bool FieldAutoHeight { get; set; }
    }
}
