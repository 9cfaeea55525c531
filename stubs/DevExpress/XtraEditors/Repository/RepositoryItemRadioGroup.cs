// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup (DevExpress is not served): the items of a radio group.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public bool AllowFocused { get; set; } = true;
        protected override string TextoDe(object valor) => Items.GetItemByValue(valor)?.Description;
    }
}
