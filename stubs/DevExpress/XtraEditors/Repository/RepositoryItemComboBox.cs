// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemComboBox (DevExpress is not served): settings of a combo box editor and its list of items.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
    }
}
