/*
 * Drives the program's windows in tests against the shared "BD" database: reflection helpers reach
 * private fields and handlers, and a Dialogos timer answers the modal windows that open. The ping
 * test starts the multi-store panel's ping through its button handler and opens another screen
 * while pumping messages. It then calls the handler again and expects the ping thread to have
 * ended. The lot tests seed classes and lots with SQL and type scanned text into the EAN128
 * reading window. They then check the saved rows, and each finally block deletes what was seeded.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mantenimientos;
using Mantenimientos.Controls;
using Xunit;

/// <summary>
/// The start panel's ping (its state pictures, and the ping stops after another screen opened) and the
/// lots list's EAN128 reading.
/// </summary>
[Collection("BD")]
public class BalanzasPanelTests
{
    private readonly BaseMantenimientos bd;
    public BalanzasPanelTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        // xUnit builds a new instance for each test, so the administrator logs in through the
        // login window before every test.
        bd.Entrar();
    }

    [Fact]
    public void Ping_muestra_estados_distintos_y_sigue_mientras_otra_pantalla_se_abre()
    {
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = EstructuraTests.AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi))
        {
            ImageList imagenes = (ImageList)Privado.Campo(multi, "imageList");
            Bitmap contesta = (Bitmap)imagenes.Images[2], noContesta = (Bitmap)imagenes.Images[3];
            Point centro = new Point(contesta.Width / 2, contesta.Height / 2);
            // The centre pixels of images 2 and 3 must differ, so the two ping states are told
            // apart on screen.
            Assert.NotEqual(contesta.GetPixel(centro.X, centro.Y), noContesta.GetPixel(centro.X, centro.Y));
            Privado.Llamar(multi, "btnPing_Click", multi, EventArgs.Empty);
            // Read after the first click, so this is the thread that click started; the second
            // click in finally comes after it.
            System.Threading.Thread hilo = (System.Threading.Thread)Privado.Campo(multi, "oThreadPing");
            try
            {
                Programa.Menu(principal, "frmElemAsociado");
                // Pumps messages for 3 seconds in 50 ms steps, so the new screen and the running
                // ping both get processed.
                for (DateTime fin = DateTime.Now.AddSeconds(3); DateTime.Now < fin; System.Threading.Thread.Sleep(50))
                    Application.DoEvents();
            }
            finally { Privado.Llamar(multi, "btnPing_Click", multi, EventArgs.Empty); }
            // Checked after the second handler call, so the thread must have ended by then.
            Assert.False(hilo.IsAlive);
        }
    }

    [Fact]
    public void Lista_de_lotes_abre_la_lectura_ean128()
    {
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            principal.Show();
            Programa.Menu(principal, "frmElemAsociado");
            Application.DoEvents();
            // Single throws if the menu opened no detail child or more than one.
            SolmeZo.frmDetalle lista = principal.MdiChildren.OfType<SolmeZo.frmDetalle>().Single();
            bool abierta = false;
            // When the timer finds the reading window, the handler sets the flag and closes it;
            // the flag proves the button opened it.
            dialogos.Responder<Mantenimientos.Trazabilidad.frmLecturaEAN128>(f => { abierta = true; f.Close(); });
            ((Button)Privado.Campo(lista, "btnAltaTrazabilidad")).PerformClick();
            Assert.True(abierta);
            // No message box may appear along the way.
            Assert.Empty(dialogos.Mensajes);
        }
    }

    [Fact]
    public void Lectura_ean128_graba_el_lote_nuevo_tras_el_mayor_aun_marcado_para_borrar()
    {
        // the company's highest lot (9000) is marked for deletion and not yet removed
        bd.Escalar("DELETE FROM dat_clase WHERE IdClase = 93; DELETE FROM dat_elem_asociado WHERE IdElemAsociado >= 9000; DELETE FROM dat_detalle_elem_asociado WHERE IdElemAsociado >= 9000;" +
            "INSERT INTO dat_clase (IdEmpresa, IdClase, NombreClase, CodigoIALote, Modificado, Operacion) VALUES (1, 93, 'Cordero', '10', 0, 'A');" +
            "INSERT INTO dat_elem_asociado (IdEmpresa, IdElemAsociado, NombreElemAsociado, IdClase, Modificado, Operacion) VALUES (1, 9000, 'C-0', 93, 1, 'B')");
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (var lectura = new Mantenimientos.Trazabilidad.frmLecturaEAN128())
            {
                lectura.Show();
                Application.DoEvents();
                ((ComboBox)Privado.Campo(lectura, "cboClase")).SelectedValue = 93;
                ((TextBox)Privado.Campo(lectura, "txtLectura")).Text = "]C110C-1\r\n";
                Assert.Empty(dialogos.Mensajes);
            }
            // Lot 9000 stays with operation B, and the new lot takes 9001, one past the highest id
            // even though that lot is marked for deletion. The text is "]C1" plus the class's lot
            // AI "10" plus "C-1", ended by CR LF.
            Assert.Equal("9000 C-0 B, 9001 C-1 A", Convert.ToString(bd.Escalar("SELECT GROUP_CONCAT(CONCAT_WS(' ', IdElemAsociado, NombreElemAsociado, Operacion) ORDER BY IdElemAsociado SEPARATOR ', ') FROM dat_elem_asociado WHERE IdElemAsociado >= 9000")));
        }
        finally
        {
            // Runs even when an assert fails, so later runs find no leftover class 93 or lots from
            // 9000 up.
            bd.Escalar("DELETE FROM dat_clase WHERE IdClase = 93; DELETE FROM dat_elem_asociado WHERE IdElemAsociado >= 9000; DELETE FROM dat_detalle_elem_asociado WHERE IdElemAsociado >= 9000");
        }
    }

    [Fact]
    public void Lectura_ean128_graba_el_grupo_con_la_clase_elegida_aunque_se_use_el_boton_de_clases()
    {
        // class 95 reads lot and weight, class 94 (listed before it) only the lot
        bd.Escalar("DELETE FROM dat_clase WHERE IdClase IN (94, 95); DELETE FROM dat_elem_asociado WHERE NombreElemAsociado = 'L95';" +
            "INSERT INTO dat_clase (IdEmpresa, IdClase, NombreClase, CodigoIALote, CodigoIAPeso, Modificado, Operacion) VALUES (1, 94, 'Pollo', '10', NULL, 0, 'A'), (1, 95, 'Cordero', '10', '310n', 0, 'A')");
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (Dialogos clases = new Dialogos())
            using (frmPrincipalManten principal = Programa.Principal())
            {
                principal.Show();
                Programa.Menu(principal, "frmElemAsociado");
                Application.DoEvents();
                SolmeZo.frmDetalle lista = principal.MdiChildren.OfType<SolmeZo.frmDetalle>().Single();
                // Counts the openings of the classes dialog.
                int veces = 0;
                // the classes dialog: cancelled the first time, class 94 accepted the second
                clases.Responder<FrmBuscarManten>(f =>
                {
                    // The first opening is closed without choosing, so the class in the combo
                    // stays 95.
                    if (veces++ == 0) { f.Close(); return; }
                    var vista = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(f, "grvDatos");
                    // First throws if no row holds class 94.
                    vista.FocusedRowHandle = Enumerable.Range(0, vista.RowCount).First(i => Convert.ToInt32(vista.GetRowCellValue(i, "IdClase")) == 94);
                    ((Button)Privado.Campo(f, "btnAceptar")).PerformClick();
                });
                // The classes dialog opens while this handler is still running, so the second
                // Dialogos, with its own timer, answers it.
                dialogos.Responder<Mantenimientos.Trazabilidad.frmLecturaEAN128>(f =>
                {
                    Button botonClases = (Button)Privado.Campo(f, "btnClases");
                    TextBox caja = (TextBox)Privado.Campo(f, "txtLectura");
                    ((ComboBox)Privado.Campo(f, "cboClase")).SelectedValue = 95;
                    botonClases.PerformClick();
                    // Class 95 reads both lot and weight, so after lot L95 the group waits for its
                    // weight.
                    caja.Text = "]C110L95\r\n";
                    // the class button while the group waits for its weight
                    botonClases.PerformClick();
                    // AI 3102 carries two decimals, so 001250 is 12.50, which the expected value
                    // shows as 12.500.
                    caja.Text = "]C13102001250\r\n";
                    f.Close();
                });
                ((Button)Privado.Campo(lista, "btnAltaTrazabilidad")).PerformClick();
                Assert.Empty(dialogos.Mensajes.Concat(clases.Mensajes));
            }
            // Class 95 is saved even though class 94 was accepted while the group waited.
            Assert.Equal("95 12.500", Convert.ToString(bd.Escalar("SELECT CONCAT_WS(' ', IdClase, Peso) FROM dat_elem_asociado WHERE NombreElemAsociado = 'L95'")));
        }
        finally
        {
            bd.Escalar("DELETE FROM dat_clase WHERE IdClase IN (94, 95); DELETE FROM dat_elem_asociado WHERE NombreElemAsociado = 'L95'");
        }
    }
}
