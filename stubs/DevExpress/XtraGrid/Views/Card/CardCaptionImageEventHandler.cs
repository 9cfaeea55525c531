// Stand-in for DevExpress.XtraGrid.Views.Card.CardCaptionImageEventHandler (DevExpress is not served).
namespace DevExpress.XtraGrid.Views.Card
{
    public delegate void CardCaptionImageEventHandler(object sender, CardCaptionImageEventArgs e);
}
