// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemBaseSpinEdit (DevExpress is not served): base settings of spin editors.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
    }
}
