// Jobs of the designer's panel (PanelDesign), as FrmPrincipal's ribbon runs them: a new label or
// ticket, elements added, moved, aligned and deleted, undo and redo, and a design saved and opened
// again in each series' format.
using System.Drawing;
using System.IO;
using LN.Designs;
using LN.Elementos;
using Xunit;

namespace JALNENOR.Tests
{
    /// <summary>
    /// Defines the BD collection with Entorno as its fixture: one Entorno, and so one schema, is
    /// built for every class in the collection and disposed after them, and their tests don't run
    /// in parallel.
    /// </summary>
    [CollectionDefinition("BD")]
    public class ColeccionBD : ICollectionFixture<Entorno> { }

    [Collection("BD")]
    public class DisenioTests
    {
        private readonly Entorno entorno;

        public DisenioTests(Entorno entorno)
        {
            this.entorno = entorno;
            // The unit scale, factor and selected-elements list are static, so each test resets
            // them to a 1:1 scale and an empty selection.
            Elemento.EscalaUnidades = 1;
            Elemento.Factor = 1;
            Design.ElementosSeleccionados.Clear();
        }

        /// <summary>A new label of the series with every catalogue field dropped on it, as the ribbon's field buttons do.</summary>
        private static PanelDesign NuevaEtiqueta(Balanza balanza, int formato)
        {
            PanelDesign panel = new PanelDesign();
            panel.NewLabel(400, 300);
            panel.Design.Balanza = balanza;
            panel.Design.IdFormato = formato;
            // RecLimites matches the label's 400 by 300 size. Catalogue templates are cloned so
            // they stay unchanged, then placed 40 apart starting at y 10.
            Elemento.RecLimites = new Rectangle(0, 0, 400, 300);
            int y = 10;
            foreach (Elemento plantilla in balanza.Elementos)
            {
                Elemento el = (Elemento)plantilla.Clone();
                el.Location = new Point(10, y);
                panel.AddElemento(el);
                y += 40;
            }
            // This snapshot is the state the first undo goes back to.
            panel.Design.CopyDesign();
            return panel;
        }

        [Fact]
        public void NuevaEtiqueta_MoverAlinearBorrarDeshacerYRehacer()
        {
            PanelDesign panel = NuevaEtiqueta(new SerieL(), 21);
            Elemento precio = panel.Design.ObtenerElemento("Precio");
            Elemento nombre = panel.Design.ObtenerElemento("NombreArticulo");
            precio.Seleccionado = true;

            // Each step is kept for undo, as the ribbon's buttons do.
            Assert.True(panel.DesplazarElementos(30, 5));
            panel.Design.CopyDesign();
            // Precio is the first catalogue field, placed at (10, 10), so a move of (30, 5) takes
            // it to (40, 15).
            Assert.Equal(new Point(40, 15), precio.Location);
            nombre.Seleccionado = true;
            panel.Alinear(LN.HelpDesign.ALINEACION.IZQUIERDA);
            panel.Design.CopyDesign();
            Assert.Equal(precio.Bounds.Left, nombre.Bounds.Left);

            int elementos = panel.Design.Elementos.Count;
            // With Precio and NombreArticulo selected, Eliminar removes both, so the count drops
            // by two. Undo restores them and redo deletes them again.
            panel.Eliminar(true);
            panel.Design.CopyDesign();
            Assert.Equal(elementos - 2, panel.Design.Elementos.Count);
            panel.Deshacer();
            Assert.Equal(elementos, panel.Design.Elementos.Count);
            panel.Rehacer();
            Assert.Equal(elementos - 2, panel.Design.Elementos.Count);
        }

        [Fact]
        public void NuevoTicket_ElPanelMuestraLaPlantilla()
        {
            PanelDesign panel = new PanelDesign();
            panel.NewTicket();
            Assert.Equal(Design.TIPO.TICKET, panel.Design.Tipo);
            Assert.NotEmpty(panel.Design.Elementos);
            // Every template element has to fit within the panel's height.
            foreach (Elemento el in panel.Design.Elementos)
                Assert.True(panel.Height >= el.Bottom);
        }

        [Fact]
        public void GuardarYAbrir_CadaSerie_IgualAlVolverAGuardar()
        {
            foreach (Balanza balanza in new Balanza[] { new SerieL(), new Serie500(), new SerieLP(), new SerieBalanzaPC() })
            {
                string primero = Path.Combine(entorno.Carpeta, balanza.Modelo + "_1.dld");
                string segundo = Path.Combine(entorno.Carpeta, balanza.Modelo + "_2.dld");
                PanelDesign panel = NuevaEtiqueta(balanza, balanza is SerieLP ? 125 : balanza is SerieBalanzaPC ? 0 : 30);
                int elementos = panel.Design.Elementos.Count;
                Assert.True(panel.Guardar(primero));

                PanelDesign abierto = new PanelDesign();
                Assert.True(abierto.Abir(primero));
                Assert.Equal(balanza.Modelo, abierto.Design.Balanza.Modelo);
                Assert.Equal(elementos, abierto.Design.Elementos.Count);
                Assert.True(abierto.Guardar(segundo));
                // Byte equality of the two saves shows that opening and saving again loses or
                // changes nothing in each series' format.
                Assert.Equal(File.ReadAllBytes(primero), File.ReadAllBytes(segundo));
            }
        }
    }
}
