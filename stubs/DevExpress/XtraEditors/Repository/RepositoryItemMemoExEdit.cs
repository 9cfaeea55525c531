// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit (DevExpress is not served): settings of a multi-line text editor
// edited in a drop-down.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
        public bool ShowIcon { get; set; } = true;
    }
}
