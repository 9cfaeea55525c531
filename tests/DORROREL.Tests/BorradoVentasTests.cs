using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The menu's "delete sales" (004's FrmBorradoVentas, which DORROREL's settings menu opens): the
/// sales older than the days given are deleted at once (header, lines and payments), the newer
/// ones stay, and the automatic purge settings are saved.
/// </summary>
[Collection("Dorrorel")]
public class BorradoVentasTests
{
    private readonly BaseDorrorel b;
    public BorradoVentasTests(BaseDorrorel b) { this.b = b; }

    [Fact]
    public void VentasAnterioresALosDiasSeBorranYElBorradoAutomaticoSeGuarda()
    {
        // the program reads the connection of 023's data access (the 004 window's) from the same cnnString as its own
        GarbeLor.Globales.Config.CadenaConexion = new GarbeLor.MySqlConnectionStringBuilder(Servidor.Cadena(b.Bd));
        string antigua = DateTime.Now.AddDays(-60).ToString("yyyy-MM-dd HH:mm:ss"), reciente = DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss");
        b.Escalar("INSERT INTO dat_ticket_cabecera (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, NumTicket, Fecha) VALUES (1, 1, 1, 1, 501, 501, '" + antigua + "'), (1, 1, 1, 1, 502, 502, '" + reciente + "');" +
                  "INSERT INTO dat_ticket_linea (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, IdLineaTicket, IdArticulo) VALUES (1, 1, 1, 1, 501, 1, 10), (1, 1, 1, 1, 502, 1, 11);" +
                  "INSERT INTO dat_ticket_forma_pago (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, IdFormaPago) VALUES (1, 1, 1, 1, 501, 1), (1, 1, 1, 1, 502, 1)");
        // the menu of user GENERAL (another test may have logged in as the customer's user)
        var u = new DORROREL.Usuario();
        DORROREL.Usuario.CargarDatosUsuario(u, "GENERAL");
        DORROREL.Globales.UsuarioActual = u;
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            var principal = new DORROREL.FrmPrincipal();
            principal.Show();
            Pantalla.Llamar(principal, "CargarMenu");   // (CargarFormulario also reads the version of the running exe, here the test runner)
            // the dialog is modal: filled by a timer once the menu has opened it
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<Mantenimientos.FrmBorradoVentas>().FirstOrDefault();
                if (f == null) return;
                t.Stop();
                Pantalla.Campo<RadioButton>(f, "rbtAnterioresA").PerformClick();
                Pantalla.Campo<TextBox>(f, "txtAnterioresA").Text = "30";
                Pantalla.Campo<Button>(f, "btnBorrar").PerformClick();
                Pantalla.Campo<CheckBox>(f, "chbAnterioresAAuto").Checked = true;
                Pantalla.Campo<TextBox>(f, "txtAnterioresAAuto").Text = "90";
                Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            };
            t.Start();
            var menu = Pantalla.Campo<MenuStrip>(principal, "ctlmenu");
            var opcion = ((ToolStripMenuItem)menu.Items["ConfiguracionDORROREL"]).DropDownItems["FrmBorradoVenta"];
            Pantalla.Llamar(principal, "menu_Click", opcion, EventArgs.Empty);   // the item's click (its dropdown is not open here)
            t.Dispose();
        });
        string m = string.Join("\n", Pantalla.Mensajes);
        Assert.True(0L == Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_ticket_cabecera WHERE IdTicket = 501")), m);
        Assert.Equal(0L, Convert.ToInt64(b.Escalar("SELECT (SELECT COUNT(*) FROM dat_ticket_linea WHERE IdTicket = 501) + (SELECT COUNT(*) FROM dat_ticket_forma_pago WHERE IdTicket = 501)")));
        Assert.Equal(3L, Convert.ToInt64(b.Escalar("SELECT (SELECT COUNT(*) FROM dat_ticket_cabecera WHERE IdTicket = 502) + (SELECT COUNT(*) FROM dat_ticket_linea WHERE IdTicket = 502) + (SELECT COUNT(*) FROM dat_ticket_forma_pago WHERE IdTicket = 502)")));
        var fila = b.Tabla("SELECT * FROM dat_borrado_ventas").Rows[0];
        Assert.Equal(90, Convert.ToInt32(fila["DiasBorradoVentasAuto"]));
        Assert.Equal(1, Convert.ToInt32(fila["CheckBorradoManual"]));
        Assert.True(Convert.ToBoolean(fila["CheckBorradoAuto"]), m);
    }
}
