// Stand-in for DevExpress.XtraGrid.ViewFocusEventArgs (DevExpress is not served): the view that lost and the view that got the focus in a grid.
using System;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class ViewFocusEventArgs : EventArgs
    {
        public ViewFocusEventArgs(BaseView previousView, BaseView view) { PreviousView = previousView; View = view; }
        public BaseView PreviousView { get; }
        public BaseView View { get; }
    }

    public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);
}
