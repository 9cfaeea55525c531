// Stand-in for DevExpress.XtraVerticalGrid.Rows.BaseRow (DevExpress is not served): a row of the property grid (one property), its name and caption.
using DevExpress.Utils;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class BaseRow
    {
        public BaseRow(string name, string fieldName, string caption, int index)
        {
            Name = name;
            Index = index;
            Properties = new RowProperties(fieldName) { Caption = caption };
        }
        public string Name { get; }
        public int Index { get; }
        public RowProperties Properties { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public RowProperties GetRowProperties(int index) => Properties;
    }
}
