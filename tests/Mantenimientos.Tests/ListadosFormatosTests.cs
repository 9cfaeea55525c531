/*
 * Checks how listings format and export their data, how the delete-sales form checks and shows
 * dates, and the file name a scheduled listing gets. Tests reach forms through Programa.Menu or
 * CargarFormulario. They act inside Dialogos handlers registered before the form appears and copy
 * values out for assertions. The constructor calls PrimeraInstalacion and Programa.Entrar for each
 * test. Files go under the folder that Programa.Carpeta returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Mantenimientos;
using Mantenimientos.Listados;
using Mantenimientos.Programacion;
using Xunit;

/// <summary>The listings' numbers and PDF, the delete-sales dates and a listing schedule's file name.</summary>
[Collection("BD")]
public class ListadosFormatosTests
{
    private readonly BaseMantenimientos bd;
    /// <summary>
    /// Folder for files written by the listings, read once per test instance.
    /// </summary>
    private readonly string carpeta = Programa.Carpeta();

    public ListadosFormatosTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        // Runs before Entrar for every test, since xUnit builds a new instance each time.
        ManagementLicenses.ModuleAccess.PrimeraInstalacion("0");
        Programa.Entrar();
    }

    [Fact]
    public void Stock_muestra_su_cantidad_con_tres_decimales()
    {
        // One article holds 4.5 in stock in store 1.
        bd.Escalar("DELETE FROM dat_almacen_articulos; DELETE FROM dat_movimientos_almacen; DELETE FROM dat_articulo WHERE IdEmpresa = 1;" +
            "INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, Operacion) VALUES (1, 1, 'Manzana', 'A');" +
            "INSERT INTO dat_almacen_articulos (IdEmpresa, IdTienda, IdArticulo, StockActual, FechaUltimaCompra) VALUES (1, 1, 1, 4.5, NOW());" +
            "INSERT INTO dat_movimientos_almacen (CodEmpresa, CodTienda, IdArticulo, Descripcion) VALUES (1, 1, 1, 'Manzana')");
        string texto = null;
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            dialogos.Con<FrmListadoStock>((listado, interno) =>
            {
                ((Button)Programa.Buscar(listado, "btnCargar")).PerformClick();
                // The text the grid actually shows, after formatting.
                texto = ((GridView)Privado.Campo(listado, "grvDatos")).GetRowCellDisplayText(0, "StockActual");
            });
            // Opening the form runs the handler registered above.
            principal.CargarFormulario("FrmListadoStock", "");
        }
        // Formatted with n3 in the current culture, so the separators match the grid's: "4.500"
        // under the invariant culture.
        Assert.Equal(4.5m.ToString("n3"), texto);
    }

    [Fact]
    public void El_pdf_de_un_listado_lleva_su_grafica()
    {
        // One sale line for one article, so the listing has data to chart.
        bd.Escalar("DELETE FROM dat_ticket_linea; DELETE FROM dat_articulo WHERE IdEmpresa = 1; DELETE FROM dat_seccion WHERE IdEmpresa = 1;" +
            "INSERT INTO dat_seccion (IdEmpresa, IdSeccion, NombreSeccion) VALUES (1, 1, 'Fruta');" +
            "INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, IdSeccion, Operacion) VALUES (1, 1, 'Manzana', 1, 'A');" +
            "INSERT INTO dat_ticket_linea (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, IdLineaTicket, TipoVenta, EstadoLinea, IdArticulo, Descripcion, IdSeccion, NombreSeccion, Peso, Importe, ImporteConDtoTotal) VALUES " +
            "(1, 1, 9, 9, 1, 1, 0, 0, 1, 'Manzana', 1, 'Fruta', 1.5, 3, 3)");
        string pdf = Path.Combine(carpeta, "ventas.pdf");
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            dialogos.Con<FrmVentasPorArticulo>((listado, interno) =>
            {
                ((Button)Programa.Buscar(listado, "btnCargar")).PerformClick();
                // The path the file dialog will return when btnPdf asks where to save.
                interno.ElegirFichero(pdf);
                Programa.Pulsar(listado, "btnPdf");
            });
            Programa.Menu(principal, "FrmVentasPorArticulo");
        }
        // "/Subtype/Image" marks an image object in a PDF. The marker is plain ASCII, so decoding
        // the bytes as ASCII is enough to find it.
        Assert.Contains("/Subtype/Image", Encoding.ASCII.GetString(File.ReadAllBytes(pdf)));
    }

    /// <summary>
    /// A start date later than the end date must be refused with an error, and no question asked.
    /// </summary>
    [Fact]
    public void El_borrado_de_ventas_rechaza_un_inicio_posterior_al_fin()
    {
        string error = null;
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            dialogos.Con<FrmBorradoVentas>((borrado, interno) =>
            {
                // Any question is answered Cancel, so nothing is deleted.
                interno.Respuesta = DialogResult.Cancel;
                ((RadioButton)Programa.Buscar(borrado, "rbtEntre")).Checked = true;
                var inicio = (Mantenimientos.Controls.CustomDate)Programa.Buscar(borrado, "cdFechaInicio");
                var fin = (Mantenimientos.Controls.CustomDate)Programa.Buscar(borrado, "cdFechaFin");
                // The quoted slashes stop the culture's date separator from replacing them.
                fin.ButtonEdit.Text = DateTime.Today.ToString("yyyy'/'MM'/'dd");
                // The start is five days after the end.
                inicio.ButtonEdit.Text = DateTime.Today.AddDays(5).ToString("yyyy'/'MM'/'dd");
                ((Button)Programa.Buscar(borrado, "btnBorrar")).PerformClick();
                // The error is looked for on the end date control.
                error = ((ErrorProvider)Privado.Campo(borrado, "error")).GetError(fin);
            });
            Programa.Menu(principal, "FrmBorradoVentas");
            // no question before deleting: the dates are refused
            Assert.Empty(dialogos.Mensajes);
        }
        Assert.NotEmpty(error);
    }

    /// <summary>
    /// In Persian the question must show day 31 of month 2, which the Persian calendar has.
    /// </summary>
    [Fact]
    public void El_borrado_de_ventas_en_persa_pregunta_por_el_dia_31_del_mes_2()
    {
        System.Globalization.CultureInfo cultura = System.Threading.Thread.CurrentThread.CurrentUICulture;
        // The UI culture is changed for this thread only and restored in the finally block.
        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fa");
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = Programa.Principal())
            {
                dialogos.Con<FrmBorradoVentas>((borrado, interno) =>
                {
                    interno.Respuesta = DialogResult.Cancel;
                    ((RadioButton)Programa.Buscar(borrado, "rbtEntre")).Checked = true;
                    // 2024-05-20 is 1403/02/31 in the Persian calendar
                    ((Mantenimientos.Controls.CustomDate)Programa.Buscar(borrado, "cdFechaInicio")).Value = new DateTime(2024, 5, 20);
                    ((Mantenimientos.Controls.CustomDate)Programa.Buscar(borrado, "cdFechaFin")).Value = new DateTime(2024, 5, 20);
                    ((Button)Programa.Buscar(borrado, "btnBorrar")).PerformClick();
                });
                Programa.Menu(principal, "FrmBorradoVentas");
                // The question shows the Persian date in quotes, separated by hyphens.
                Assert.Contains(dialogos.Mensajes, m => m.Contains("\"1403-02-31\""));
            }
        }
        finally { System.Threading.Thread.CurrentThread.CurrentUICulture = cultura; }
    }

    /// <summary>
    /// The scheduled listing's path must put a date pattern before the chosen file's name.
    /// </summary>
    [Fact]
    public void El_fichero_de_un_listado_programado_lleva_la_fecha_delante_de_su_nombre()
    {
        string texto = null;
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            principal.CargarFormulario("FrmDetalleProgramacion", "FrmDetalleProgramacion");
            var lista = Assert.IsType<FrmDetalleProgramacion>(Privado.Campo(principal, "formulario"));
            lista.Show();
            dialogos.Con<frmProgramacion>((programacion, interno) =>
            {
                interno.Con<FrmProgramacionListados>((listados, interno2) =>
                {
                    // The file the dialog returns when btnAbrirRuta asks for one.
                    interno2.ElegirFichero(Path.Combine(carpeta, "ventas.pdf"));
                    Programa.Pulsar(listados, "btnAbrirRuta");
                    texto = Programa.Buscar(listados, "txtPath").Text;
                });
                Programa.Pulsar(programacion, "btnListados");
            });
            Programa.Pulsar(lista, "btnNuevo");
            lista.Close();
        }
        // The expected prefix is the literal pattern text, not a real date. Backslashes in the
        // form's text become slashes before the comparison.
        Assert.Equal(Path.Combine(carpeta, "yyyyMMddHHmmss_ventas.pdf"), texto.Replace('\\', '/'));
    }
}
