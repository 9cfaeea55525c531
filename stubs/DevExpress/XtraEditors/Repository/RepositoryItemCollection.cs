// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCollection (DevExpress is not served): the repository items a control keeps.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }
}
