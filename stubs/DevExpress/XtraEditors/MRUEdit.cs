// Stand-in for DevExpress.XtraEditors.MRUEdit (DevExpress is not served): a combo box editor whose list holds the values used most recently.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MRUEdit : ComboBoxEdit
    {
        public new RepositoryItemMRUEdit Properties => (RepositoryItemMRUEdit)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemMRUEdit();
    }
}
