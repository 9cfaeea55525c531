// Stand-in for DevExpress.XtraEditors.Controls.ListBoxItem (DevExpress is not served): an item of a list box control holding a value.
namespace DevExpress.XtraEditors.Controls
{
    public class ListBoxItem
    {
        public ListBoxItem() { }
        public ListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() => System.Convert.ToString(Value);
    }
}
