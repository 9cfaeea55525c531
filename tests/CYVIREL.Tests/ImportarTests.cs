using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYVIREL;
using DevExpress.XtraGrid.Views.Grid;
using GarbeLor;
using Xunit;

/// <summary>
/// A schema of the suite (the version-101 script upgraded at a program's start) with two sections,
/// a configuration of the model 80, two seller groups and a second scale in shop 1.
/// </summary>
public class BaseImportacion : IDisposable
{
    public readonly string Bd = Servidor.NombreNuevo("cyv");

    public BaseImportacion()
    {
        Usuario.IniciarPrograma();
        Servidor.Cargar(Bd);
        Usuario.EnPantalla(() =>
        {
            bool marca = false;
            Assert.Equal(UpgradeDB.Upgrade.RESULT.CORRECT, UpgradeDB.Upgrade.UpgradeDatabase(Servidor.Cadena(Bd), null, ref marca));
        });
        Servidor.Escalar(Bd, "INSERT INTO dat_seccion (IdEmpresa, IdSeccion, NombreSeccion, Modificado, Operacion) VALUES (1, 5, 'Frutas', 0, 'A'), (1, 7, 'Carnes', 0, 'A');" +
                             "INSERT INTO dat_configuracion (IdEmpresa, IdConfiguracion, NombreConfiguracion, IdModeloBalanza, Suma, FinDia, Modificado, Operacion) VALUES (1, 3, 'Mostrador', 80, 0, 0, 0, 'A');" +
                             "INSERT INTO dat_grupo_vendedores (IdEmpresa, IdGrupo, NombreGrupo, Modificado, Operacion) VALUES (1, 1, 'Mañana', 0, 'A'), (1, 2, 'Tarde', 0, 'A');" +
                             "INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, Modificado, Operacion) VALUES (1, 1, 2, 'Balanza 2', 0, 'A')");
    }

    public void Dispose()
    {
        Servidor.Borrar(Bd);
        string copias = Path.Combine(Application.StartupPath, "BackupBD");
        if (Directory.Exists(copias))
            foreach (var f in Directory.GetFiles(copias, Bd + "_*.sql")) File.Delete(f);
    }
}

public class ImportarTests : IClassFixture<BaseImportacion>
{
    private readonly BaseImportacion b;
    public ImportarTests(BaseImportacion b_) { b = b_; }

    /// <summary>The screen as 004's menu opens it, connected to the given database.</summary>
    private FrmImportar Conectar(string bd)
    {
        var frm = new FrmImportar(new CultureInfo("es-ES"), "127.0.0.1", "3306", bd);
        frm.Show();
        Usuario.Campo<ComboBox>(frm, "cboBasesDeDatos").Text = bd;
        Usuario.Pulsar(frm, "btnConectar_Click");
        return frm;
    }

    private static void ElegirDestino(GridView vista, int fila, string destino)
    {
        vista.FocusedRowHandle = fila;
        vista.SetRowCellValue(fila, "Destino", destino);
    }

    [Fact]
    public void Conectar_lista_las_bases_del_servidor_y_carga_los_destinos_de_la_elegida()
    {
        Usuario.EnPantalla(() =>
        {
            var frm = new FrmImportar(new CultureInfo("es-ES"), "127.0.0.1", "3306", b.Bd);
            frm.Show();
            var bases = Usuario.Campo<ComboBox>(frm, "cboBasesDeDatos");
            Assert.Contains(b.Bd, bases.Items.Cast<object>().Select(Convert.ToString));
            Assert.Equal(b.Bd, bases.Text);

            Usuario.Pulsar(frm, "btnConectar_Click");

            Assert.True(Usuario.Campo<TabControl>(frm, "tcImportar").Enabled);
            Assert.Equal("Tienda 1", Usuario.Campo<ComboBox>(frm, "cboTienda").Text);
            Assert.Equal("Mostrador", Usuario.Campo<DataTable>(frm, "dtGridDatos").Rows[0]["Destino"]);
            Assert.Equal("Frutas", Usuario.Campo<DataTable>(frm, "dtGridDatos").Rows[2]["Destino"]);
            frm.Close();
        });
        Assert.Empty(Usuario.Mensajes);
    }

    [Fact]
    public void Los_datos_maestros_de_un_fichero_entran_en_la_configuracion_seccion_y_grupo_elegidos_y_un_registro_malo_se_informa()
    {
        string fichero = Path.Combine(Path.GetTempPath(), Servidor.NombreNuevo("maestros") + ".txt");
        Registros.Escribir(fichero,
            Registros.Con_direccion("ZS00" + "08" + "Pescados".PadRight(20) + "000"),
            Registros.Con_direccion("L200" + "A" + "000123" + "005" + "Chuleta".PadRight(24) + "Cordero".PadRight(24) + "000000000" + "0" + "000000" + "0003" + "0000" + "00001250" + "00001100" + "00000000"),
            Registros.Con_direccion("H200" + "A" + "000124" + "006" + "Solomillo".PadRight(30) + "Ternera".PadRight(30) + "00000999" + "00000000" + "00000000"),
            Registros.Con_direccion("L400" + "000123" + "0" + "Texto uno".PadRight(48) + "000000" + "0" + new string(' ', 48)),
            Registros.Con_direccion("X500" + "00011" + "Ana".PadRight(26) + "01" + "00012" + "Luis".PadRight(26) + "02"),
            Registros.Con_direccion("NR00" + "000123" + "001" + "008" + "100" + (char)15 + "kcal"),
            Registros.Con_direccion("Z000" + new string('0', 28) + "1" + "0" + "1" + new string('0', 93)),
            Registros.Con_direccion("L200" + "A" + "00X125" + "007" + "Malo".PadRight(24)));
        try
        {
            Usuario.EnPantalla(() =>
            {
                var frm = Conectar(b.Bd);
                var vista = Usuario.Campo<GridView>(frm, "grvDatos");
                ElegirDestino(vista, 0, "Mostrador");
                ElegirDestino(vista, 2, "Carnes");
                ElegirDestino(vista, 4, "Tarde");
                Usuario.Campo<TextBox>(frm, "txtFichero").Text = fichero;
                Usuario.Pulsar(frm, "btnImportarDatos_Click");
                frm.Close();
            });

            Assert.Contains(Usuario.Mensajes, m => m.Contains("8 L2"));
            Assert.Equal("Pescados", Servidor.Escalar(b.Bd, "SELECT NombreSeccion FROM dat_seccion WHERE IdSeccion=8"));
            Assert.Equal("Chuleta|Cordero|7|12.50|11.00|Texto uno|100|kcal", Servidor.Escalar(b.Bd,
                "SELECT CONCAT_WS('|', Descripcion, Descripcion1, IdSeccion, ROUND(PrecioConIVA, 2), ROUND(PrecioOferta, 2), Texto1, TextoNutricional1_1, TextoNutricional1_2) FROM dat_articulo WHERE IdArticulo=123"));
            Assert.Equal("Solomillo|7|9.99", Servidor.Escalar(b.Bd, "SELECT CONCAT_WS('|', Descripcion, IdSeccion, ROUND(PrecioConIVA, 2)) FROM dat_articulo WHERE IdArticulo=124"));
            Assert.Equal(0L, Convert.ToInt64(Servidor.Escalar(b.Bd, "SELECT COUNT(*) FROM dat_articulo WHERE Descripcion='Malo'")));
            Assert.Equal("Ana|2,Luis|2", Servidor.Escalar(b.Bd, "SELECT GROUP_CONCAT(CONCAT_WS('|', Nombre, IdGrupo) ORDER BY IdVendedor) FROM dat_vendedor"));
            Assert.Equal("80|1|1|0", Servidor.Escalar(b.Bd, "SELECT CONCAT_WS('|', IdModeloBalanza, Suma, FinDia, Resta) FROM dat_configuracion WHERE IdConfiguracion=3"));
        }
        finally { File.Delete(fichero); }
    }

    [Fact]
    public void Las_ventas_de_un_fichero_entran_como_tickets_de_la_tienda_y_balanza_elegidas()
    {
        string fichero = Path.Combine(Path.GetTempPath(), Servidor.NombreNuevo("ventas") + ".txt");
        string linea1 = "000123" + "001000" + "0" + "000001250" + "0001250" + "0" + "0000" + "00" + "00";
        string linea2 = "000124" + "000500" + "0" + "000000500" + "0001000" + "0" + "0000" + "00" + "00";
        Registros.Escribir(fichero, "00LY00B000045" + "00000" + "1000" + "0" + "000001750" + "00011" + "00000" + "00" + linea1 + linea2 + "2612180930");
        try
        {
            Usuario.EnPantalla(() =>
            {
                var frm = Conectar(b.Bd);
                ElegirDestino(Usuario.Campo<GridView>(frm, "grvVentas"), 0, "Balanza 2");
                Usuario.Campo<TextBox>(frm, "txtFicheroVentas").Text = fichero;
                Usuario.Pulsar(frm, "btnImportarVentas_Click");
                frm.Close();
            });

            Assert.Equal("45|17.50|2|11|Tienda 1|Balanza 2|2026-12-18 09:30:00", Servidor.Escalar(b.Bd,
                "SELECT CONCAT_WS('|', NumTicket, ROUND(ImporteTotal, 2), NumLineas, IdVendedor, NombreTienda, NombreBalanzaMaestra, Fecha) FROM dat_ticket_cabecera WHERE IdTienda=1 AND IdBalanzaMaestra=2"));
            Assert.Equal("123|1.000|12.50,124|0.500|5.00", Servidor.Escalar(b.Bd,
                "SELECT GROUP_CONCAT(CONCAT_WS('|', IdArticulo, ROUND(Peso, 3), ROUND(Importe, 2)) ORDER BY IdLineaTicket) FROM dat_ticket_linea WHERE IdTienda=1 AND IdBalanzaMaestra=2"));
        }
        finally { File.Delete(fichero); }
    }

    [Fact]
    public void Un_fichero_del_RMS_sin_direcciones_entra_en_las_secciones_que_nombran_sus_registros()
    {
        string fichero = Path.Combine(Path.GetTempPath(), Servidor.NombreNuevo("rms") + ".txt");
        Registros.Escribir(fichero,
            "ZS00" + "05" + "Frutas".PadRight(20) + "000" + new string(' ', 99),
            ("L200" + "A" + "000301" + "000" + "Manzana".PadRight(24) + "".PadRight(24) + "000000000" + "0" + "000000" + "0005" + "0000" + "00000199").PadRight(128, '0'));
        var cadena = Globales.Config.CadenaConexion.Database;
        try
        {
            Globales.Config.CadenaConexion.Database = b.Bd;
            Usuario.EnPantalla(() =>
            {
                var frm = Conectar(b.Bd);
                Usuario.Pulsar(frm, "button1_Click");
                frm.Close();
            }, dialogo =>
            {
                if (!(dialogo is frmImportarRMS)) return false;
                Usuario.Campo<TextBox>(dialogo, "txtFichero").Text = fichero;
                Usuario.Pulsar(dialogo, "btnImportar_Click");
                return true;
            });

            Assert.Contains(Usuario.Mensajes, m => m.Contains(AccesoMensajes.ObtenerTraduccion("FicheroImportado")));
            Assert.Equal("Manzana|5|1.99", Servidor.Escalar(b.Bd, "SELECT CONCAT_WS('|', Descripcion, IdSeccion, ROUND(PrecioConIVA, 2)) FROM dat_articulo WHERE IdArticulo=301"));
        }
        finally
        {
            Globales.Config.CadenaConexion.Database = cadena;
            File.Delete(fichero);
        }
    }
}
