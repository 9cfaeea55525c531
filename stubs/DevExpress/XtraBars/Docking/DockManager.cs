// Stand-in for DevExpress.XtraBars.Docking.DockManager (DevExpress is not served): the form's dock panels; saves and restores
// their side, size and visibility as XML.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevExpress.XtraBars.Docking
{
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }

        public ContainerControl Form { get; set; }
        public List<DockPanel> RootPanels { get; } = new List<DockPanel>();
        public StringCollection TopZIndexControls { get; } = new StringCollection();

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Every dock panel of the form, the root ones and those inside them.</summary>
        private IEnumerable<DockPanel> Paneles()
        {
            foreach (DockPanel raiz in RootPanels)
            {
                yield return raiz;
                // Only one level of nesting is walked here, unlike DevExpress, whose manager
                // reaches every panel.
                foreach (DockPanel hijo in raiz.Controls.OfType<DockPanel>()) yield return hijo;
            }
        }

        public void SaveLayoutToXml(string path)
        {
            // Only name, side, size and visibility are written; DevExpress saves a fuller layout
            // in its own format.
            new XDocument(new XElement("Layout", Paneles().Select(p => new XElement("Panel",
                new XAttribute("Name", p.Name), new XAttribute("Dock", p.Dock), new XAttribute("Width", p.Width),
                new XAttribute("Height", p.Height), new XAttribute("Visible", p.Visible))))).Save(path);
        }

        public void RestoreLayoutFromXml(string path)
        {
            var guardados = XDocument.Load(path).Root.Elements("Panel").ToDictionary(x => (string)x.Attribute("Name"));
            foreach (DockPanel p in Paneles())
            {
                if (!guardados.TryGetValue(p.Name, out XElement x)) continue;
                p.Dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), (string)x.Attribute("Dock"));
                p.Size = new Size((int)x.Attribute("Width"), (int)x.Attribute("Height"));
                p.Visible = (bool)x.Attribute("Visible");
            }
        }
    }
}
