// Stand-in for DevExpress.XtraBars.Docking.DockPanel (DevExpress is not served): a panel docked to a side of the form with a caption;
// a panel that holds other dock panels splits its height among them.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public class DockPanel : Panel
    {
        private readonly Label titulo = new Label { Dock = DockStyle.Top, Height = 18, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
        private DockingStyle estilo = DockingStyle.Float;

        public DockPanel() { Controls.Add(titulo); }

        public Guid ID { get; set; }
        public Size FloatSize { get; set; }
        public Point FloatLocation { get; set; }
        public Size OriginalSize { get; set; }
        public bool FloatVertical { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public override string Text { get => base.Text; set { base.Text = value; titulo.Text = value; } }

        /// <summary>The side the panel sticks to; Fill inside another dock panel shares that panel's height.</summary>
        public new DockingStyle Dock
        {
            get => estilo;
            set
            {
                estilo = value;
                base.Dock = value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right
                    : value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom
                    : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is DockPanel) { titulo.Visible = false; Repartir(); }
            // the caption is docked first (the last control is), so the content fills the space under it instead of lying beneath it
            else if (e.Control != titulo) titulo.SendToBack();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            Repartir();
            base.OnLayout(levent);
        }

        /// <summary>Stacks the child dock panels top to bottom, each with an equal share of the height.</summary>
        private void Repartir()
        {
            var hijos = Controls.OfType<DockPanel>().ToList();
            if (hijos.Count == 0) return;
            int alto = ClientSize.Height / hijos.Count;
            for (int i = 0; i < hijos.Count; i++)
            {
                hijos[i].SetBounds(0, i * alto, ClientSize.Width, alto);
                hijos[i].Anchor = AnchorStyles.None;
                if (hijos[i].estilo == DockingStyle.Fill) ((Control)hijos[i]).Dock = DockStyle.None;
            }
        }
    }
}
