// Stand-in for DevExpress.XtraPrinting.CreateAreaEventArgs (DevExpress is not served): the report area (header, footer...) a link lets a handler fill.
using System;

namespace DevExpress.XtraPrinting
{
    public class CreateAreaEventArgs : EventArgs
    {
        public CreateAreaEventArgs(BrickGraphics graph) { Graph = graph; }
        public BrickGraphics Graph { get; }
    }

    public delegate void CreateAreaEventHandler(object sender, CreateAreaEventArgs e);
}
