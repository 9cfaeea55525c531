/*
 * Runs maintenance actions from the main window's menu against the shared database, with Dialogos
 * answering the windows they open and collecting message texts. One test deletes sales older than
 * a number of days and saves the automatic-deletion settings, then checks the ticket tables and
 * the settings row. The other opens each companion program entry and checks the path each one
 * looked for.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using Xunit;

[Collection("BD")]
public class BaseDatosTests
{
    private readonly BaseMantenimientos bd;

    public BaseDatosTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        Programa.Entrar();
    }

    /// <summary>
    /// Turns a scalar query result into an int for row counts and sums.
    /// </summary>
    private int Filas(string sql) => Convert.ToInt32(bd.Escalar(sql));

    [Fact]
    public void Borrado_de_ventas_desde_el_menu_borra_los_tickets_anteriores_a_los_dias_dados_y_guarda_el_borrado_automatico()
    {
        // Ticket 1 is 10 days old and ticket 2 is from today, each with one line and one payment
        // row, so a 5-day cutoff removes only ticket 1.
        bd.Escalar("DELETE FROM dat_ticket_cabecera; DELETE FROM dat_ticket_linea; DELETE FROM dat_ticket_forma_pago; DELETE FROM dat_borrado_ventas;" +
            "INSERT INTO dat_ticket_cabecera (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, Fecha, TipoVenta) VALUES (1, 1, 9, 9, 1, NOW() - INTERVAL 10 DAY, 0), (1, 1, 9, 9, 2, NOW(), 0);" +
            "INSERT INTO dat_ticket_linea (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, IdLineaTicket, TipoVenta) VALUES (1, 1, 9, 9, 1, 1, 0), (1, 1, 9, 9, 2, 1, 0);" +
            "INSERT INTO dat_ticket_forma_pago (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, IdFormaPago, TipoVenta) VALUES (1, 1, 9, 9, 1, 1, 0), (1, 1, 9, 9, 2, 1, 0)");
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            dialogos.Con<FrmBorradoVentas>((borrado, interno) =>
            {
                ((RadioButton)Programa.Buscar(borrado, "rbtAnterioresA")).Checked = true;
                Programa.Buscar(borrado, "txtAnterioresA").Text = "5";
                Programa.Pulsar(borrado, "btnBorrar");
                ((CheckBox)Programa.Buscar(borrado, "chbAnterioresAAuto")).Checked = true;
                Programa.Buscar(borrado, "txtAnterioresAAuto").Text = "30";
                Programa.Pulsar(borrado, "btnAceptar");
            });
            Programa.Menu(principal, "FrmBorradoVentas");
            // the question before deleting, the deletion done, the question before saving the automatic deletion
            Assert.Equal(3, dialogos.Mensajes.Count);
        }
        // A sum of 2 in each table means only ticket 2 remains; IFNULL turns an emptied table into
        // 0 rather than NULL.
        Assert.Equal(new[] { 2, 2, 2 }, new[] { "cabecera", "linea", "forma_pago" }.Select(t => Filas("SELECT IFNULL(SUM(IdTicket), 0) FROM dat_ticket_" + t)));
        // Exactly one settings row must hold both the manual 5 days and the automatic 30 days,
        // with both checks set.
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_borrado_ventas WHERE Indice = 1 AND DiasBorradoVentasAuto = 30 AND CheckBorradoAuto = 1 AND DiasBorradoVentasManual = 5 AND CheckBorradoManual = 1"));
    }

    [Fact]
    public void Programas_acompanantes_se_buscan_en_su_carpeta_hermana_de_la_del_programa()
    {
        // The parent of the startup folder, which holds the sibling folders the entries look in.
        string padre = Path.GetDirectoryName(Application.StartupPath);
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            // nothing is laid out beside the test folder: each entry names the path it looked for
            foreach (string accion in new[] { "FrmDLD", "FrmDORROREL", "FrmLBS", "FrmCDA", "FrmPRISAVIA" })
                Programa.Menu(principal, accion);
            // Each expected path is built with backslashes, for example parent\DLD\DLD.exe, and is
            // compared with the trimmed last line of each message in menu order.
            Assert.Equal(new[] { "DLD", "DORROREL", "LBS", "CDA", "PRISAVIA" }.Select(p => padre + "\\" + p + "\\" + p + ".exe"),
                dialogos.Mensajes.Select(m => m.Split('\n').Last().Trim()));
        }
    }
}
