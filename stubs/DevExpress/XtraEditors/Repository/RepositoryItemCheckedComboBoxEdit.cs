// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit (DevExpress is not served): settings of a combo box of check items;
// the value lists the checked items' values separated by SeparatorChar and shows as their captions.
using System;
using System.Linq;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public bool SelectAllItemVisible { get; set; } = true;
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";

        protected override string TextoDe(object valor)
        {
            if (valor == null || valor is DBNull) return null;
            var partes = Convert.ToString(valor).Split(SeparatorChar).Select(p => p.Trim()).Where(p => p.Length > 0);
            return string.Join(SeparatorChar + " ", partes.Select(p => Items.Find(i => Convert.ToString(i.Value) == p)?.Description ?? p));
        }

        internal override object ValorDeTexto(string texto)
        {
            var partes = (texto ?? "").Split(SeparatorChar).Select(p => p.Trim()).Where(p => p.Length > 0);
            return string.Join(SeparatorChar + " ", partes.Select(p => Convert.ToString(Items.Find(i => i.Description == p)?.Value ?? p)));
        }
    }
}
