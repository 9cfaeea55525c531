// Stand-in for DevExpress.XtraEditors.Controls.RadioGroupItem (DevExpress is not served): a value with its caption in a radio group.
namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; } = "";
            public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public bool Enabled { get; set; } = true;
}
}
