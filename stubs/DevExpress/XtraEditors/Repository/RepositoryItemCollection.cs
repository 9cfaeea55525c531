// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCollection (DevExpress is not served): the repository items a control keeps.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
        /// <summary>Adds the settings of the editor named (e.g. "ImageComboBoxEdit" gives a RepositoryItemImageComboBox).</summary>
        public RepositoryItem Add(string editorName)
        {
            System.Type t = typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorName)
                ?? typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorName.Replace("Edit", ""))
                ?? typeof(RepositoryItem);
            RepositoryItem item = (RepositoryItem)System.Activator.CreateInstance(t);
            Add(item);
            return item;
        }
    }
}
