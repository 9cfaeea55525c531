/*
 * Drives the import editor end to end on a UI thread through Pantalla. Each design test opens the
 * import list, builds a FrmImport in "Alta" mode from the list's data set, adapter and connection,
 * and lets a lambda fill the form's private controls and its field table before accept is pressed.
 * After the thread ends, the test checks the rows in dat_importacion and dat_importacion_campos
 * and reads BaseDorrorel.LineData back with GeneralConfig.Cargar. Other tests open a stored design
 * in "Modificacion" mode, compare the type lists offered for two price fields, discard a new
 * design from the modal editor, and drive the main window's navigator. Pantalla.Mensajes is
 * shared: tests clear it before a run and show it in assertion messages.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DORROREL;
using GeneralIntegration;
using Xunit;

/// <summary>
/// Import designs made in the program's import editor (FrmImport opened from the import list as
/// the list opens it), saved with its accept button, written to ..\RGI\LineData.xml and read back
/// by 019's GeneralConfig/FileConfig as RGI reads them.
/// </summary>
[Collection("Dorrorel")]
public class ImportacionTests
{
    /// <summary>
    /// Injected by xUnit from the "Dorrorel" collection fixture; the tests use it for direct SQL
    /// through Escalar.
    /// </summary>
    private readonly BaseDorrorel b;
    public ImportacionTests(BaseDorrorel b) { this.b = b; }

    /// <summary>Opens the editor as the import list's new button does and lets the test fill it.</summary>
    private void Disenar(Action<FrmImport> rellenar)
    {
        // Clearing first means the texts shown on a failed assertion come only from this run's
        // message boxes.
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            // The list is created and shown first because the editor is built from the list's
            // private DataSet "ds", its adapter and its connection. Procesar lets the list's load
            // events run before those fields are read.
            var lista = new FrmListaDetalle("Select * from dat_importacion WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_importacion", "FrmImport");
            lista.commandBuilder = true;
            lista.Show();
            Pantalla.Procesar();
            // The list's private fields are read by reflection and passed with its public adapter,
            // in the order the constructor takes them.
            var f = new FrmImport("Alta", Pantalla.Campo<DataSet>(lista, "ds"), lista.da, "dat_importacion", 0, Pantalla.Campo<IDbConnection>(lista, "conexion"));
            f.Show();
            Pantalla.Procesar();
            // rellenar runs on the UI thread inside Ejecutar, so an Assert that fails inside it
            // throws there. Ejecutar catches that exception and rethrows it on the test thread
            // with the recorded messages.
            rellenar(f);
            Pantalla.Procesar();
            // PerformClick runs the form's own accept handler, so its checks and its save happen
            // as they do for a user. Pantalla's timer answers any message box the handler raises.
            Pantalla.Campo<Button>(f, "btnAceptar").PerformClick();
            Pantalla.Procesar();
        });
    }

    /// <summary>
    /// The editor's private field table: the tests write names, positions and types into its rows
    /// before accept, and those values are what they later find in LineData.
    /// </summary>
    private static DataTable Campos(FrmImport f) => Pantalla.Campo<DataTable>(f, "dtCampos");

    [Fact]
    public void DisenoAnchoFijoSeGuardaYRgiLoLee()
    {
        string muestra = Path.Combine(Path.GetTempPath(), "articulos_fijo.txt");
        // Each sample line has 21 characters: a 6-digit code, a 10-character name and a 5-digit
        // price. For example, "000123" + "Manzana   " + "00150" gives 6 + 10 + 5. Only the first
        // two columns are mapped below.
        File.WriteAllText(muestra, "000123Manzana   00150\r\n000124Pera      00210\r\n");
        Disenar(f =>
        {
            Pantalla.Campo<TextBox>(f, "txtNombreImportacion").Text = "Articulos ancho fijo";
            Pantalla.Campo<ComboBox>(f, "cboTipoFichero").SelectedValue = "ARTICLES";
            Pantalla.Campo<TextBox>(f, "txtFichero").Text = muestra;
            // Each click adds one row to dtCampos, so two clicks give the 2 rows asserted next.
            Pantalla.Campo<Button>(f, "btnAddCampo").PerformClick();
            Pantalla.Campo<Button>(f, "btnAddCampo").PerformClick();
            var c = Campos(f);
            Assert.Equal(2, c.Rows.Count);
            // The first field starts at offset 0 with length 6, and the second starts at 6, where
            // the code ends, with length 10.
            c.Rows[0]["IdCampo"] = "IdArticulo"; c.Rows[0]["PosicionInicial"] = 0; c.Rows[0]["Longitud"] = 6; c.Rows[0]["IdTipo"] = "INTEGER";
            c.Rows[1]["IdCampo"] = "Descripcion"; c.Rows[1]["PosicionInicial"] = 6; c.Rows[1]["Longitud"] = 10; c.Rows[1]["IdTipo"] = "STRING";
        });
        // The design is found by its name and file type, because the id is assigned by the editor.
        object id = b.Escalar("SELECT IdImportacion FROM dat_importacion WHERE NombreImportacion = 'Articulos ancho fijo' AND TipoFichero = 'ARTICLES'");
        // The failure text lists the message boxes answered during the run.
        Assert.True(id != null, "mensajes: " + string.Join("\n", Pantalla.Mensajes));
        Assert.Equal(2L, Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_importacion_campos WHERE IdImportacion = " + id)));
        Assert.True(File.Exists(BaseDorrorel.LineData), string.Join("\n", Pantalla.Mensajes));
        var g = GeneralConfig.Cargar(BaseDorrorel.LineData);
        var dl = g.lstFileConfig.Single(x => x.importName == "Articulos ancho fijo");
        // The ARTICLES value chosen in the combo must come back as the same enum member in
        // LineData.
        Assert.Equal(FileConfig.TypeDataFile.ARTICLES, dl.typeFile);
        Assert.Equal(new[] { "IdArticulo", "Descripcion" }, dl.listFields.Select(x => x.name).ToArray());
        // The lengths come back as 6 and 10 in the field order the rows had.
        Assert.Equal(new[] { 6, 10 }, dl.listFields.Select(x => x.lenght).ToArray());
    }

    [Fact]
    public void DisenoDelimitadoSeGuardaYRgiLoLee()
    {
        string muestra = Path.Combine(Path.GetTempPath(), "articulos_csv.txt");
        // The three columns are separated by ';', so the generated field list has three rows.
        File.WriteAllText(muestra, "123;Manzana;1.50\r\n124;Pera;2.10\r\n");
        Disenar(f =>
        {
            Pantalla.Campo<TextBox>(f, "txtNombreImportacion").Text = "Articulos delimitado";
            Pantalla.Campo<ComboBox>(f, "cboTipoFichero").SelectedValue = "ARTICLES";
            Pantalla.Campo<TextBox>(f, "txtSeparator").Text = ";";
            Pantalla.Campo<TextBox>(f, "txtFichero").Text = muestra;
            // what the open-file button does once the sample is chosen
            Pantalla.Llamar(f, "InicializaDatosTipoFichero", "ARTICLES");
            // With separator ";", this call splits the sample and creates one dtCampos row per
            // column, which is why the next check expects 3.
            Pantalla.Llamar(f, "CargaFicheroVariableYGeneraListaCampos", ";", true, false, false, true, 0);
            var c = Campos(f);
            Assert.Equal(3, c.Rows.Count);
            // Only names and types are set; the positions are the ones the call above generated.
            c.Rows[0]["IdCampo"] = "IdArticulo"; c.Rows[0]["IdTipo"] = "INTEGER";
            c.Rows[1]["IdCampo"] = "Descripcion"; c.Rows[1]["IdTipo"] = "STRING";
            c.Rows[2]["IdCampo"] = "PrecioConIVA"; c.Rows[2]["IdTipo"] = "DECIMAL";
        });
        var dl = GeneralConfig.Cargar(BaseDorrorel.LineData).lstFileConfig.Single(x => x.importName == "Articulos delimitado");
        Assert.Equal(";", dl.separator);
        Assert.Equal(new[] { "IdArticulo", "Descripcion", "PrecioConIVA" }, dl.listFields.Select(x => x.name).ToArray());
        // In a delimited design, initialLocation holds the column index (0, 1, 2), not a character
        // offset.
        Assert.Equal(new[] { 0, 1, 2 }, dl.listFields.Select(x => x.initialLocation).ToArray());
    }

    [Fact]
    public void DisenoXmlSeGuardaYRgiLoLee()
    {
        string muestra = Path.Combine(Path.GetTempPath(), "articulos.xml");
        // The sample has two Articulo elements, each with a Codigo and a Nombre child.
        File.WriteAllText(muestra, "<Articulos><Articulo><Codigo>123</Codigo><Nombre>Manzana</Nombre></Articulo><Articulo><Codigo>124</Codigo><Nombre>Pera</Nombre></Articulo></Articulos>");
        Disenar(f =>
        {
            Pantalla.Campo<TextBox>(f, "txtNombreImportacion").Text = "Articulos xml";
            Pantalla.Campo<ComboBox>(f, "cboTipoFichero").SelectedValue = "ARTICLES";
            Pantalla.Campo<TextBox>(f, "txtFichero").Text = muestra;
            Pantalla.Llamar(f, "InicializaDatosTipoFichero", "ARTICLES");
            Pantalla.Llamar(f, "CargarFicheroXml", true, 2);
            var c = Campos(f);
            // The check is only that there are at least two rows, because the exact number of rows
            // generated from the XML is not fixed by this test.
            Assert.True(c.Rows.Count >= 2, "campos: " + c.Rows.Count);
            foreach (DataRow r in c.Rows)
            {
                // CampoInicial holds the source element. A row ending in "Codigo" becomes
                // IdArticulo INTEGER, and every other row becomes Descripcion STRING.
                string inicial = Convert.ToString(r["CampoInicial"]);
                r["IdCampo"] = inicial.EndsWith("Codigo") ? "IdArticulo" : "Descripcion";
                r["IdTipo"] = inicial.EndsWith("Codigo") ? "INTEGER" : "STRING";
            }
        });
        var dl = GeneralConfig.Cargar(BaseDorrorel.LineData).lstFileConfig.Single(x => x.importName == "Articulos xml");
        // initialField keeps the source element, so each mapped name can be traced back to its XML
        // child.
        Assert.Contains(dl.listFields, x => x.name == "IdArticulo" && x.initialField.EndsWith("Codigo"));
        Assert.Contains(dl.listFields, x => x.name == "Descripcion" && x.initialField.EndsWith("Nombre"));
    }

    /// <summary>An article design offers the second-tier prices the same (price) formats as the first-tier ones.</summary>
    [Fact]
    public void PreciosDelSegundoTramoTienenFormatosDePrecio()
    {
        // The arrays are filled on the UI thread and asserted only after Ejecutar returns, so the
        // assertions run on the test thread.
        string[] primero = null, segundo = null;
        Pantalla.Ejecutar(() =>
        {
            var lista = new FrmListaDetalle("Select * from dat_importacion WHERE IdEmpresa = " + Globales.IdEmpresa, "dat_importacion", "FrmImport");
            lista.Show();
            Pantalla.Procesar();
            var f = new FrmImport("Alta", Pantalla.Campo<DataSet>(lista, "ds"), lista.da, "dat_importacion", 0, Pantalla.Campo<IDbConnection>(lista, "conexion"));
            f.Show();
            Pantalla.Procesar();
            // The file type is set first so that the type lists below are the ones offered to an
            // article design.
            Pantalla.Campo<ComboBox>(f, "cboTipoFichero").SelectedValue = "ARTICLES";
            var tipos = Pantalla.Campo<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(f, "ricType");
            // Both calls fill the Items of the same ricType editor, so each result is copied to an
            // array before the next call replaces it.
            Pantalla.Llamar(f, "CargarTiposCampo", "Precio1_1", null, tipos, "");
            primero = tipos.Items.Cast<object>().Select(Convert.ToString).ToArray();
            Pantalla.Llamar(f, "CargarTiposCampo", "Precio1_2", null, tipos, "");
            segundo = tipos.Items.Cast<object>().Select(Convert.ToString).ToArray();
        });
        Assert.NotEmpty(primero);
        // Assert.Equal compares the two arrays element by element and in order, so the same
        // formats must also appear in the same sequence.
        Assert.Equal(primero, segundo);
    }

    /// <summary>
    /// A design stored with a file type that the type list does not offer here (templates, offered
    /// only when RGI's customer takes them) opens for editing as the list opens it, with no error.
    /// </summary>
    [Fact]
    public void UnDisenoDeUnTipoNoOfrecidoSeAbreParaModificar()
    {
        string muestra = Path.Combine(Path.GetTempPath(), "plantillas.txt");
        File.WriteAllText(muestra, "1;PLANTILLA 1\r\n");
        // The design is inserted directly with id 901 and type TEMPLATES, bypassing the editor,
        // because the type combo does not offer that type here.
        b.Escalar("INSERT INTO dat_importacion (IdEmpresa, IdImportacion, Activo, FicheroImportacion, NombreImportacion, SeparadorCampos, LineaInicio, TipoFichero, TipoOperacion, FicheroRegular, DirectorioFtp) " +
                  "VALUES (1, 901, 1, '" + muestra + "', 'PLANTILLAS', ';', 0, 'TEMPLATES', 'COMBINE', 'plantillas.txt', '')");
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            // The query is restricted to id 901, so the list's data set holds only the stored
            // design.
            var lista = new FrmListaDetalle("Select * from dat_importacion WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdImportacion = 901", "dat_importacion", "FrmImport");
            lista.Show();
            Pantalla.Procesar();
            // "Modificacion" opens the stored row for editing instead of creating a new one.
            var f = new FrmImport("Modificacion", Pantalla.Campo<DataSet>(lista, "ds"), lista.da, "dat_importacion", 0, Pantalla.Campo<IDbConnection>(lista, "conexion"));
            f.Show();
            Pantalla.Procesar();
        });
        // The row is deleted before the assertion, so it is gone even when Assert.Empty fails.
        b.Escalar("DELETE FROM dat_importacion WHERE IdImportacion = 901");
        // Any message box shown while opening, including an error, fails the test.
        Assert.Empty(Pantalla.Mensajes);
    }

    /// <summary>
    /// A new design with its sample file chosen through the file button, discarded through the
    /// close button of the editor as the menu's import list opens it (modal): it closes and
    /// nothing is saved.
    /// </summary>
    [Fact]
    public void DisenoNuevoConMuestraSeDescartaAlCerrar()
    {
        string muestra = Path.Combine(Path.GetTempPath(), "articulos_descartar.csv");
        File.WriteAllText(muestra, "1001;TOMATE RAMA;235;1\r\n1002;PIMIENTO ROJO;310;1\r\n");
        // abierta starts as true and enLista as -1, so a timer that never finds the editor fails
        // both assertions.
        bool abierta = true;
        int enLista = -1;
        // the menu of user GENERAL (another test may have logged in as the customer's user)
        var u = new DORROREL.Usuario();
        DORROREL.Usuario.CargarDatosUsuario(u, "GENERAL");
        Globales.UsuarioActual = u;
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            // CargarMenu builds ctlmenu, and the click on its FrmImport item opens the import list
            // as an MDI child of the main window.
            var principal = new FrmPrincipal();
            principal.Show();
            Pantalla.Llamar(principal, "CargarMenu");
            var menu = Pantalla.Campo<MenuStrip>(principal, "ctlmenu");
            Pantalla.Llamar(principal, "menu_Click", menu.Items["FrmImport"], EventArgs.Empty);
            // Single requires that exactly one list child is open.
            var lista = principal.MdiChildren.OfType<FrmListaDetalle>().Single();
            // the editor is modal: filled by a timer once the list's new button has opened it
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                // The tick returns until the modal editor is visible, then stops the timer so the
                // editor is filled only once.
                var f = Application.OpenForms.OfType<FrmImport>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                t.Stop();
                Pantalla.Campo<TextBox>(f, "txtNombreImportacion").Text = "ARTICULOS CSV";
                Pantalla.Campo<TextBox>(f, "txtSeparator").Text = ";";
                // ElegirFichero arms its own timer before the file button opens the dialog,
                // because the dialog blocks until that timer answers it.
                ElegirFichero(muestra);
                Pantalla.Campo<Button>(f, "btnCargarFichero").PerformClick();
                Pantalla.Campo<Button>(f, "btnClose").PerformClick();
                Pantalla.Procesar();
                // abierta records whether the close button hid the editor. If it did not, Hide
                // ends the modal loop anyway, so btnNuevo_Click can return and the test can fail
                // on the assertion instead of hanging.
                abierta = f.Visible;
                if (abierta) f.Hide();
            };
            t.Start();
            // This call blocks while the editor is modal, and the timer still ticks inside the
            // modal loop.
            Pantalla.Llamar(lista, "btnNuevo_Click", lista, EventArgs.Empty);
            t.Dispose();
            // Counts the grid rows named "ARTICULOS CSV"; a discarded design must leave none.
            enLista = Pantalla.Campo<DataGridView>(lista, "grdDatos").Rows.Cast<DataGridViewRow>().Count(r => Convert.ToString(r.Cells["NombreImportacion"].Value) == "ARTICULOS CSV");
        });
        string m = string.Join("\n", Pantalla.Mensajes);
        Assert.True(!abierta, m);
        Assert.Equal(0, enLista);
        Assert.Equal(0L, Convert.ToInt64(b.Escalar("SELECT COUNT(*) FROM dat_importacion WHERE NombreImportacion = 'ARTICULOS CSV'")));
        // This passes when LineData does not exist yet or holds no design of that name.
        Assert.True(!File.Exists(BaseDorrorel.LineData) || GeneralConfig.Cargar(BaseDorrorel.LineData).lstFileConfig.All(x => x.importName != "ARTICULOS CSV"), m);
    }

    /// <summary>
    /// Two lists opened from the main menu (imports, then field types); the first one closed with
    /// its close button, then the navigator's back button: the other list stays listed and selected.
    /// </summary>
    [Fact]
    public void CerrarLaPrimeraListaYVolverAtrasEnElNavegador()
    {
        var u = new DORROREL.Usuario();
        DORROREL.Usuario.CargarDatosUsuario(u, "GENERAL");
        Globales.UsuarioActual = u;
        string seleccionado = null, abierta = null;
        Pantalla.Mensajes.Clear();
        Pantalla.Ejecutar(() =>
        {
            var principal = new FrmPrincipal();
            principal.Show();
            Pantalla.Llamar(principal, "CargarMenu");
            var menu = Pantalla.Campo<MenuStrip>(principal, "ctlmenu");
            Pantalla.Llamar(principal, "menu_Click", menu.Items["FrmImport"], EventArgs.Empty);
            Pantalla.Llamar(principal, "menu_Click", menu.Items["FrmTipoDato"], EventArgs.Empty);
            Pantalla.Procesar();
            // The import list is picked by matching its Tag to the Tag of the FrmImport menu item,
            // because two list children are open.
            var importaciones = principal.MdiChildren.OfType<FrmListaDetalle>().First(x => x.Tag.ToString() == menu.Items["FrmImport"].Tag.ToString());
            Pantalla.Llamar(importaciones, "btnCerrar_Click", importaciones, EventArgs.Empty);
            Pantalla.Procesar();
            // The back button runs after the import list has closed, so the navigator must fall
            // back to the remaining list.
            Pantalla.Llamar(principal, "btnAtras_Metodo_Click");
            seleccionado = Convert.ToString(Pantalla.Campo<ComboBox>(principal, "cboNavegador").SelectedItem);
            // Single requires that exactly one child is still open, and its Tag must equal the
            // navigator's selected item.
            abierta = principal.MdiChildren.Single().Tag.ToString();
        });
        Assert.True(abierta == seleccionado, string.Join("\n", Pantalla.Mensajes));
    }

    /// <summary>Answers the next file dialog with this file, as a user picks it.</summary>
    private static void ElegirFichero(string ruta)
    {
        // The dialog is shown as a form of the nonpublic nested type DialogForm of CommonDialog.
        // The timer waits for a visible form of that type.
        Type tipo = typeof(CommonDialog).GetNestedType("DialogForm", System.Reflection.BindingFlags.NonPublic);
        var reloj = new Timer { Interval = 150 };
        reloj.Tick += delegate
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType() == tipo && x.Visible);
            if (f == null) return;
            reloj.Stop();
            // The dialog form's private owner field gives the FileDialog, whose private
            // fileNameComboBox and OnClickOpenSaveButton are used as typing the path and pressing
            // Open.
            var dialogo = Pantalla.Campo<FileDialog>(f, "owner");
            Pantalla.Campo<ComboBox>(dialogo, "fileNameComboBox").Text = ruta;
            Pantalla.Llamar(dialogo, "OnClickOpenSaveButton", dialogo, EventArgs.Empty);
        };
        reloj.Start();
    }
}
