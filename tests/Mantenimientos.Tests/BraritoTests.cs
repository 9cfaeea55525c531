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
        string xml = Path.Combine(Programa.Carpeta(), "DataCompany.xml");
        File.WriteAllText(xml, "<DataCompany><CompanyName>Brarito</CompanyName></DataCompany>");
        ConfigCompany.Company original = Globales.company;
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
                Assert.IsType<FrmPrincipalMantenBrarito>(principal);
                principal.CargarFormulario("FrmEditarPlantillas", "FrmEditarPlantillas");
                var lista = Assert.IsType<FrmDetalleMantenBrarito>(Privado.Campo(principal, "formulario"));
                lista.Show();
                Application.DoEvents();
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
        Assert.Equal("Manzanas:Fruta:2.5", string.Join("|", teclas.Rows.Cast<DataRow>().Select(f => f["Categoria"] + ":" + f["CategoriaCompleta"] + ":" + Convert.ToDecimal(f["PrecioConIVA"]).ToString(System.Globalization.CultureInfo.InvariantCulture).TrimEnd('0'))));
        Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_plantilla_plu WHERE IdArticulo = 1 AND Visible = 0 AND Modificado = 1")));
    }
}
