// Stand-in for DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection (DevExpress is not served): the items of an image combo box.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class ImageComboBoxItemCollection : List<ImageComboBoxItem>
    {
        public void Add(string description, object value, int imageIndex) => Add(new ImageComboBoxItem(description, value, imageIndex));
        public void AddRange(ImageComboBoxItem[] items) => base.AddRange(items);

        /// <summary>The item whose value equals the value (compared as text), or null.</summary>
        public ImageComboBoxItem GetItem(object value) => Find(i => Equals(i.Value, value) || System.Convert.ToString(i.Value) == System.Convert.ToString(value));
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
}
