// Stand-in for DevExpress.XtraGrid.ViewRepositoryCollection (DevExpress is not served): the views a grid holds.
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] vistas) { foreach (var v in vistas) if (!Contains(v)) Add(v); }
    }
}
