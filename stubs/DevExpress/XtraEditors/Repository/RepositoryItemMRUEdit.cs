// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemMRUEdit (DevExpress is not served): settings of a combo box that keeps the
// values typed in it; ActionButtonIndex is the button that opens the list.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
        public int ActionButtonIndex { get; set; }
    }
}
