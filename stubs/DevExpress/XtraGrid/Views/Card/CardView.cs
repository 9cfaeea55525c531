// Stand-in for DevExpress.XtraGrid.Views.Card.CardView (DevExpress is not served): a view that shows each row as a card; here the grid shows the
// cards as rows of its table, with the card caption (CardCaptionFormat) and the CustomCardCaptionImage image index asked per row.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardView : ColumnView
    {
        public CardView() { OptionsBehavior.Cambiado = EditableCambiado; }
        public CardViewAppearances Appearance { get; } = new CardViewAppearances();
        public CardOptionsBehavior OptionsBehavior { get; } = new CardOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public CardOptionsView OptionsView { get; } = new CardOptionsView();
        public BorderStyles BorderStyle { get; set; }
        public string CardCaptionFormat { get; set; } = "";
        public int FocusedCardTopFieldIndex { get; set; }
        public object Images { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        internal override bool OpcionEditable => OptionsBehavior.Editable;
        internal override bool OpcionMultiSelect => OptionsSelection.MultiSelect;

        public event CardCaptionImageEventHandler CustomCardCaptionImage;

        /// <summary>The image index of a card's caption, as the CustomCardCaptionImage handlers set it (-1: none).</summary>
        public int IndiceImagenTitulo(int rowHandle)
        {
            var e = new CardCaptionImageEventArgs(rowHandle);
            CustomCardCaptionImage?.Invoke(this, e);
            return e.ImageIndex;
        }

        /// <summary>What is under a point of the grid: a card (a row of the table) or nothing.</summary>
        public CardHitInfo CalcHitInfo(int x, int y)
        {
            var hit = new CardHitInfo();
            if (GridControl == null) return hit;
            DataGridView.HitTestInfo h = GridControl.Tabla.HitTest(x, y);
            if (h.RowIndex >= 0) { hit.RowHandle = h.RowIndex; hit.InCard = true; }
            return hit;
        }
    }
}
