// Stand-in for DevExpress.XtraTreeList.Columns.TreeListColumnCollection (DevExpress is not served): the columns of a tree list.
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnCollection : List<TreeListColumn>
    {
        public TreeListColumn Add()
        {
            var c = new TreeListColumn();
            Add(c);
            return c;
        }
    }
}
