// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox (DevExpress is not served): settings of a combo box whose items have images; a value shows as its item's caption.
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; } = HorzAlignment.Default;

        protected override string TextoDe(object valor) => Items.GetItem(valor)?.Description ?? base.TextoDe(valor);

        internal override object ValorDeTexto(string texto) => Items.Find(i => i.Description == texto)?.Value ?? texto;
    }
}
