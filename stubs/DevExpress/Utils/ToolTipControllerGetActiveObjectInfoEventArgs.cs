// Stand-in for DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs (DevExpress is not served): the control and point a hint is asked for, and the handler's answer.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point punto) { SelectedControl = control; ControlMousePosition = punto; }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }
}
