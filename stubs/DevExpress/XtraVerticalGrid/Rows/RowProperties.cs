// Stand-in for DevExpress.XtraVerticalGrid.Rows.RowProperties (DevExpress is not served): the property a row shows and its caption.
namespace DevExpress.XtraVerticalGrid.Rows
{
    public class RowProperties
    {
        public RowProperties(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }
}
