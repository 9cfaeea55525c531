/*
 * Runs two end-to-end checks of the company-specific maintenance screens. Each test picks those
 * screens by writing a DataCompany.xml that names the chain and loading it into Globales.company
 * while logged in as the chain's user. Each test seeds its rows with raw SQL through the shared
 * database fixture, then opens the main window and loads a list form. It registers a handler for
 * the modal editor before pressing the list's modify button, and afterwards checks the tables.
 * Both tests put the global company and user name back in finally blocks, so later tests in the
 * "BD" collection see the default settings.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using Mantenimientos.Customers;
using Xunit;

[Collection("BD")]
public class BraritoTests
{
    private readonly BaseMantenimientos bd;

    public BraritoTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        Programa.Entrar();
    }

    [Fact]
    public void Con_DataCompany_de_Brarito_y_su_usuario_la_ventana_es_la_suya_y_la_plantilla_guarda_la_visibilidad_de_sus_teclas()
    {
        // The file is written into the program's folder before loading, so
        // ConfigCompany.Company.Cargar reads the company name from it; that name then decides
        // which main window Programa.Principal builds.
        string xml = Path.Combine(Programa.Carpeta(), "DataCompany.xml");
        File.WriteAllText(xml, "<DataCompany><CompanyName>Brarito</CompanyName></DataCompany>");
        // Kept so the finally block can put the previous company back even when an assertion
        // fails.
        ConfigCompany.Company original = Globales.company;
        // The template tables are emptied first, so only two rows exist: article 0 as the category
        // Fruta, and article 1 as the visible key 5 in the category Manzanas, both at level 1.
        bd.Escalar("DELETE FROM dat_plantilla; DELETE FROM dat_plantilla_plu; DELETE FROM dat_articulo WHERE IdEmpresa = 1;" +
            "INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, PrecioConIVA) VALUES (1, 1, 'Manzana', 2.5);" +
            "INSERT INTO dat_plantilla (IdEmpresa, IdPlantilla, Nombre) VALUES (1, 1, 'Fruteria');" +
            "INSERT INTO dat_plantilla_plu (IdEmpresa, IdPlantilla, IdArticulo, Categoria, Nivel1, Nivel2, Visible, TeclaDirecta, Modificado) VALUES (1, 1, 0, 'Fruta', 1, 0, 1, 0, 0), (1, 1, 1, 'Manzanas', 1, 0, 1, 5, 0)");
        DataTable teclas = null;
        try
        {
            // the chain's user (its password is an installer placeholder, so the login is not typed here)
            Globales.company = ConfigCompany.Company.Cargar(xml);
            Globales.UsuarioActual.NombreUsuario = "dibalc";
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = Programa.Principal())
            {
                // The company name alone switches the main window to its company-specific
                // subclass.
                Assert.IsType<FrmPrincipalMantenBrarito>(principal);
                principal.CargarFormulario("FrmEditarPlantillas", "FrmEditarPlantillas");
                var lista = Assert.IsType<FrmDetalleMantenBrarito>(Privado.Campo(principal, "formulario"));
                lista.Show();
                Application.DoEvents();
                // Registered before the modify button is pressed, because the editor opens modally
                // and the test can only act on it from this handler.
                dialogos.Con<FrmEditarPlantilla>((plantilla, interno) =>
                {
                    var grid = (DevExpress.XtraGrid.GridControl)Privado.Campo(plantilla, "grdDatos");
                    var vista = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(plantilla, "grvDatos");
                    teclas = (DataTable)grid.DataSource;
                    // the key is hidden in the grid: its change is kept and written on Accept
                    Privado.Llamar(plantilla, "grvDatos_CellValueChanged", vista, new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(0, vista.Columns["Visible"], 0));
                    // a code typed in the filter is matched against the numeric code column as text; the visible-only filter compares a number
                    ((DevExpress.XtraEditors.TextEdit)Privado.Campo(plantilla, "txtFiltro")).Text = "1";
                    Assert.Equal(1, vista.RowCount);
                    Programa.Pulsar(plantilla, "filtroActivos");
                    Programa.Pulsar(plantilla, "btnAceptar");
                });
                // Opens the editor for the focused row; the handler above runs while it is shown,
                // and afterwards no message box may have appeared.
                Programa.Pulsar(lista, "btnModificar");
                lista.Close();
                Assert.Empty(dialogos.Mensajes);
            }
        }
        finally
        {
            Globales.company = original;
            Globales.UsuarioActual.NombreUsuario = "admindfs";
        }
        // The grid's table must hold one row, for article 1: its category, the full category Fruta
        // taken from the article-0 row, and its price. TrimEnd drops trailing zeros, so a price
        // 2.50 prints as "2.50" and compares as "2.5".
        Assert.Equal("Manzanas:Fruta:2.5", string.Join("|", teclas.Rows.Cast<DataRow>().Select(f => f["Categoria"] + ":" + f["CategoriaCompleta"] + ":" + Convert.ToDecimal(f["PrecioConIVA"]).ToString(System.Globalization.CultureInfo.InvariantCulture).TrimEnd('0'))));
        // Accept must have written the hidden key back with Visible 0 and Modificado 1.
        Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_plantilla_plu WHERE IdArticulo = 1 AND Visible = 0 AND Modificado = 1")));
    }

    [Fact]
    public void El_articulo_de_Brarito_guarda_el_nombre_y_el_precio_abiertos_con_la_clave_y_lo_encola_para_las_balanzas_de_su_seccion()
    {
        string xml = Path.Combine(Programa.Carpeta(), "DataCompany.xml");
        File.WriteAllText(xml, "<DataCompany><CompanyName>Brarito</CompanyName></DataCompany>");
        ConfigCompany.Company original = Globales.company;
        // Links every scale of company 1 to section 1, the article's section, and empties
        // dat_articulo_t_b so the final count sees only rows this save adds. The temporary table
        // copies the administrator's row with all its columns, renames it and gives it IdUsuario
        // 93, so the new user has the same rights.
        bd.Escalar("DELETE FROM dat_articulo WHERE IdEmpresa = 1; DELETE FROM dat_articulo_t_b; DELETE FROM dat_seccion WHERE IdEmpresa = 1; DELETE FROM dat_balanzas_secciones;" +
            "INSERT INTO dat_seccion (IdEmpresa, IdSeccion, NombreSeccion) VALUES (1, 1, 'Fruta');" +
            "INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, PrecioConIVA, IdSeccion, TeclaDirecta, Operacion) VALUES (1, 1, 'Manzana', 2.5, 1, 3, 'A');" +
            "INSERT INTO dat_balanzas_secciones (IdEmpresa, IdTienda, IdBalanza, IdSeccion) SELECT IdEmpresa, IdTienda, IdBalanza, 1 FROM dat_balanza WHERE IdEmpresa = 1;" +
            // the price lock's user, here a copy of the administrator
            "CREATE TEMPORARY TABLE u SELECT * FROM sys_seg_usuario WHERE NombreUsuario = 'admindfs'; UPDATE u SET IdUsuario = 93, NombreUsuario = 'controller'; INSERT INTO sys_seg_usuario SELECT * FROM u; DROP TEMPORARY TABLE u");
        try
        {
            Globales.company = ConfigCompany.Company.Cargar(xml);
            Globales.UsuarioActual.NombreUsuario = "dibalc";
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = Programa.Principal())
            {
                principal.CargarFormulario("frmArticulo", "frmArticulo");
                var lista = Assert.IsType<FrmDetalleMantenBrarito>(Privado.Campo(principal, "formulario"));
                lista.Show();
                Application.DoEvents();
                // The nested handler answers the password dialog that the price-lock button opens
                // inside the article editor.
                dialogos.Con<FrmArticuloBrarito>((articulo, interno) =>
                {
                    interno.Con<FrmPassword>((clave, x) => { clave.txtPassword.Text = "admin"; clave.btnAceptar.PerformClick(); });
                    Programa.Pulsar(articulo, "btnBloquearPrecio");
                    Programa.Buscar(articulo, "txtDescripcion").Text = "Manzana golden";
                    // Formatted with the current culture, so the text box parses it back to 3.2
                    // whatever the decimal separator is.
                    Programa.Buscar(articulo, "txtPConIVA").Text = 3.2m.ToString();
                    Programa.Buscar(articulo, "txtTeclaDirecta").Text = "7";
                    Programa.Pulsar(articulo, "btnAceptar");
                });
                Programa.Pulsar(lista, "btnModificar");
                lista.Close();
                Assert.Empty(dialogos.Mensajes);
            }
        }
        finally
        {
            Globales.company = original;
            Globales.UsuarioActual.NombreUsuario = "admindfs";
            bd.Escalar("DELETE FROM sys_seg_usuario WHERE NombreUsuario = 'controller'");
        }
        // TRIM drops the trailing zeros of the stored decimal, so 3.20 reads 3.2.
        Assert.Equal("Manzana golden:3.2:7", bd.Escalar("SELECT CONCAT(Descripcion, ':', TRIM(TRAILING '0' FROM PrecioConIVA), ':', TeclaDirecta) FROM dat_articulo WHERE IdEmpresa = 1 AND IdArticulo = 1"));
        // Exactly one queued row for article 1, marked modified with operation M, must have been
        // written.
        Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_articulo_t_b WHERE IdArticulo = 1 AND Modificado = 1 AND Operacion = 'M'")));
    }
}
