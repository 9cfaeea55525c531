// Stand-in for DevExpress.XtraEditors.BaseListBoxControl (DevExpress is not served): the common part of the list box controls, a WinForms
// ListBox whose DrawItem is raised with the DevExpress arguments.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class BaseListBoxControl : ListBox
    {
        public BaseListBoxControl() { }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// HotTrackItems, HighlightedItemStyle and IncrementalSearch are only stored in this stub,
        /// while DevExpress list boxes act on them.
        /// </summary>
        public bool HotTrackItems { get; set; }
        public HighlightStyle HighlightedItemStyle { get; set; }
        public bool IncrementalSearch { get; set; }
        public new BorderStyles BorderStyle { get; set; } = BorderStyles.Default;

        /// <summary>The item at the index (null out of range).</summary>
        public object GetItem(int index) => index >= 0 && index < base.Items.Count ? base.Items[index] : null;

        public object GetItemValue(int index)
        {
            object item = GetItem(index);
            if (item == null || string.IsNullOrEmpty(ValueMember)) return item;
            return FilterItemOnProperty(item, ValueMember);
        }

        public string GetItemText(int index) => GetItemText(GetItem(index));

        public new event ListBoxDrawItemEventHandler DrawItem;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (DrawItem == null) { base.OnDrawItem(e); return; }
            var args = new ListBoxDrawItemEventArgs(e.Graphics, new AppearanceObject { Font = Font, ForeColor = ForeColor, BackColor = BackColor }, e.Bounds, GetItem(e.Index), e.Index);
            DrawItem(this, args);
            if (!args.Handled) { e.DrawBackground(); TextRenderer.DrawText(e.Graphics, GetItemText(e.Index), Font, e.Bounds, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter); }
        }
            public int ItemCount => base.Items.Count;
}

    public enum HighlightStyle { Default, Standard, Skinned, ThinRect }
}
