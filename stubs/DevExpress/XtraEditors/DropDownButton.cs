// Stand-in for DevExpress.XtraEditors.DropDownButton (DevExpress is not served): a button that opens its DropDownControl (a popup menu or a popup control container, which a second click hides) under itself.
using System;
using System.Drawing;

namespace DevExpress.XtraEditors
{
    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        public event EventHandler ArrowButtonClick;

        /// <summary>A click on the right edge (the arrow) raises ArrowButtonClick and opens the menu; elsewhere it is a plain click.</summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            if (!ActAsDropDown && e.X >= Width - 16) { ArrowButtonClick?.Invoke(this, EventArgs.Empty); AbrirMenu(); return; }
            base.OnMouseUp(e);
        }

        private void AbrirMenu() { if (DropDownControl is DevExpress.XtraBars.PopupMenu menu) menu.ShowPopup(PointToScreen(new Point(0, Height)));
            else if (DropDownControl is DevExpress.XtraBars.PopupControlContainer panel) { if (panel.Visible) panel.HidePopup(); else panel.ShowPopup(PointToScreen(new Point(0, Height))); } }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ActAsDropDown) AbrirMenu();
        }
    }
}
