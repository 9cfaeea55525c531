// Stand-in for DevExpress.XtraGrid.Views.Card.CardCaptionImageEventArgs (DevExpress is not served): the card whose caption image is asked for.
using System;

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardCaptionImageEventArgs : EventArgs
    {
        public CardCaptionImageEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public int ImageIndex { get; set; } = -1;
    }
}
