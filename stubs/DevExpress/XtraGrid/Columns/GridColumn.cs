// Stand-in for DevExpress.XtraGrid.Columns.GridColumn (DevExpress is not served): a grid column with its name, caption and bound field.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
    }
}
