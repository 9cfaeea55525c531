// Stand-in for DevExpress.XtraGrid.GridLevelNode (DevExpress is not served): a detail level of a grid, the view shown for the rows of a
// relation of the data source; the grid keeps its levels in LevelTree.Nodes.
using System.Collections.Generic;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public string RelationName { get; set; } = "";
        public Views.Base.BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : List<GridLevelNode>
    {
        /// <summary>Adds a level: the view shown for the rows of the relation.</summary>
        public GridLevelNode Add(string relationName, Views.Base.BaseView template)
        {
            GridLevelNode n = new GridLevelNode { RelationName = relationName, LevelTemplate = template };
            Add(n);
            return n;
        }
    }
}
