/*
 * Drives the maintenance screens end to end against a simulated scale at 127.0.121.2. It empties
 * the three advertising tables and rewrites the communications config with
 * ComunicacionesTests.Preparar, then writes the returned text back in finally. The blue
 * advertising is created from its list form, using an editor answered with filled fields, and sent
 * to the checked scale, which must receive a record starting 01380011 that carries the text. The
 * alphanumeric one is only saved from its list. It reaches the scale through the main window's
 * send-changes button, and only records received after that click are checked.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mantenimientos;
using Mantenimientos.Controls;
using Xunit;

/// <summary>
/// Advertising sent to the stand-in scale: the simple (blue) one from its list through the
/// Publicity\TX-PUBLICIDAD-*.TXT template of its type, the alphanumeric one by send changes.
/// </summary>
public partial class EditoresTests
{
    [Fact]
    public void Publicidad_azul_se_envia_con_su_plantilla_y_la_alfanumerica_con_el_envio_de_cambios()
    {
        // Emptying the tables leaves the advertising created below as the only row, so
        // SelectRow(0) picks it.
        bd.Escalar("DELETE FROM dat_publicidad_grafica_simple; DELETE FROM dat_publicidad_alfanumerica; DELETE FROM dat_publicidad_alfanumerica_t_b");
        string rutaConfig = Path.Combine(Application.StartupPath, "ComunicacionesBalPCInterface.exe.config");
        string config = ComunicacionesTests.Preparar(bd);
        try
        {
            using (BalanzaSimulada balanza = new BalanzaSimulada("127.0.121.2"))
            using (Dialogos dialogos = new Dialogos { Respuesta = DialogResult.Yes })
            {
                using (frmDetalleManten lista = Lista("Select * from dat_publicidad_grafica_simple where IdEmpresa = 1", "dat_publicidad_grafica_simple", "FrmPublicidadAzul", true))
                {
                    // The answer is registered before the click that opens the editor, so the form
                    // filled with name, type 2 and scene text is ready when it is shown.
                    dialogos.Responder(Rellenar<FrmPublicidadAzulSimple>("NombrePublicidad", "Fruta", "IdTipo", "2", "Escena1Texto1", "PERAS"));
                    Privado.Llamar(lista, "btnNuevo_Click", lista, EventArgs.Empty);
                    ((DevExpress.XtraGrid.Views.Base.ColumnView)Privado.Campo(lista, "grvDatos")).SelectRow(0);
                    ((TreeView)Privado.Campo(lista, "scalesTreeList")).Nodes[0].Nodes[0].Checked = true;
                    // The scale must then hold a record of type 01380011 that contains the scene
                    // text.
                    Privado.Llamar(lista, "btnEnviar_Click", lista, EventArgs.Empty);
                    Assert.Contains(balanza.Recibidos(), r => r.StartsWith("01380011") && r.Contains("PERAS"));
                }

                using (frmDetalleManten lista = Lista("Select * from dat_publicidad_alfanumerica WHERE IdEmpresa = 1", "dat_publicidad_alfanumerica", "FrmPublicidadAlfanumerica", true))
                {
                    // Only saved here; no send happens from this list.
                    dialogos.Responder(Rellenar<Mantenimientos.Publicidad.FrmPublicidadAlfanumerica>("NombrePublicidad", "Ofertas", "Texto1", "MELONES", "Ritmo1", "2"));
                    Privado.Llamar(lista, "btnNuevo_Click", lista, EventArgs.Empty);
                }
                using (frmPrincipalManten principal = EstructuraTests.AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi))
                {
                    TreeView arbol = (TreeView)Privado.Campo(multi, "treeTiendasBalanzas");
                    // Checks the scale whose node text ends in "Balanza 1" under the first store,
                    // so the send of changes goes to it.
                    arbol.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.EndsWith("Balanza 1")).Checked = true;
                    // The count taken before the click lets the asserts skip the records from the
                    // blue send.
                    int antes = balanza.Recibidos().Length;
                    Privado.Llamar(menu, "btnEnvioModificaciones_Click", menu, EventArgs.Empty);
                    Assert.Contains(balanza.Recibidos().Skip(antes), r => r.StartsWith("01380012") && r.Contains("MELONES"));
                    // Besides the 01380012 record with the text, the send of changes has to be
                    // closed by a 01P000FIN record.
                    Assert.Contains(balanza.Recibidos().Skip(antes), r => r.StartsWith("01P000FIN"));
                }
            }
        }
        finally { File.WriteAllText(rutaConfig, config); }
    }
}
