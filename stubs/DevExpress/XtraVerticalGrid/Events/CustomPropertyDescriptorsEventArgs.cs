// Stand-in for DevExpress.XtraVerticalGrid.Events.CustomPropertyDescriptorsEventArgs (DevExpress is not served): the properties the grid
// will show for an object; a handler may replace them (filter or reorder).
using System;
using System.ComponentModel;

namespace DevExpress.XtraVerticalGrid.Events
{
    public class CustomPropertyDescriptorsEventArgs : EventArgs
    {
        public CustomPropertyDescriptorsEventArgs(ITypeDescriptorContext context, PropertyDescriptorCollection properties)
        { Context = context; Properties = properties; }
        public ITypeDescriptorContext Context { get; }
        public PropertyDescriptorCollection Properties { get; set; }
    }
}
