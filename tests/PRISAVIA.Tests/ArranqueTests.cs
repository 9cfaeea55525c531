/*
 * Tests share the PRISAVIA collection fixture Entorno, whose startup database upgrade must have
 * returned CORRECT. The first test makes scale 1 a graphic scale and then requires the designer to
 * open with one scene and a single store node listing that scale. The second adds a text with
 * fonts from the program's Fonts folder, draws it and requires more than one pixel colour.
 */
using System.IO;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using SyvaDex;
using UpgradeDB;
using Xunit;

[Collection("PRISAVIA")]
public class ArranqueTests
{
    readonly Entorno entorno;
    public ArranqueTests(Entorno e) { entorno = e; }

    [Fact]
    public void El_arranque_actualiza_la_base_y_abre_el_disenio_con_una_escena_y_las_balanzas_graficas()
    {
        Assert.Equal(Upgrade.RESULT.CORRECT, entorno.ResultadoArranque);
        // Written before Abrir so the scale tree is built from these values; code '01' shows up as
        // the "01 - " prefix of the node.
        entorno.Ejecutar(entorno.Esquema, "UPDATE dat_balanza SET BalanzaTradicional=20, TipoDisplay=2, DireccionLogica='01' WHERE IdBalanza=1");
        using (FrmPubliGrafica f = Programa.Abrir())
        {
            Assert.Single(Programa.Campo<Publicidad>(f, "publicidad1").LstEscenas);
            TreeList arbol = Programa.Campo<TreeList>(f, "treeBalanzas");
            TreeListNode tienda = (TreeListNode)arbol.Nodes.Cast<object>().Single();
            Assert.Equal("Tienda 1", tienda.Text);
            Assert.Equal("01 - Balanza 1", tienda.Nodes[0].Text);
        }
    }

    [Fact]
    public void Un_texto_se_dibuja_con_las_fuentes_que_se_instalan()
    {
        // Font lookup uses this folder path, which ends with a separator.
        BRALATRA.Fonts.Fuente.PATH_FUENTES = Path.Combine(System.Windows.Forms.Application.StartupPath, "Fonts") + Path.DirectorySeparatorChar;
        using (FrmPubliGrafica f = Programa.Abrir())
        {
            Programa.Pulsar(f, "btnAddTexto");
            var texto = (SyvaDex.Objetos.Texto)Programa.Campo<Publicidad>(f, "publicidad1").EscenaActual.LstObjetos.Single();
            texto.Letras = "OFERTA";
            // Sized to the text's right and bottom edges, so the bitmap covers the text at its
            // position.
            var b = new System.Drawing.Bitmap(texto.Right, texto.Bottom);
            texto.DibujarObjeto(b);
            // A bitmap left blank has a single colour; drawn letters add at least one more.
            Assert.True(Enumerable.Range(0, b.Width * b.Height).Select(i => b.GetPixel(i % b.Width, i / b.Width)).Distinct().Count() > 1);
        }
    }
}
