// Stand-in for DevExpress.XtraEditors.DropDownButton (DevExpress is not served): a button that opens its DropDownControl (a popup menu) under itself.
using System;
using System.Drawing;

namespace DevExpress.XtraEditors
{
    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DropDownControl is DevExpress.XtraBars.PopupMenu menu) menu.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }
}
