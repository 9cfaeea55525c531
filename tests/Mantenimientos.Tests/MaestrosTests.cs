/*
 * Drives the master-data editors through their list screens the way a user would, then checks the
 * rows they leave in the database. EnLista opens a menu action's list through the main window.
 * Editar registers a Dialogos handler that types into the next editor of a given form type and
 * accepts it, and then presses the list button that opens that editor. Enfocar moves the grid
 * focus to the row that matches a DataTable filter. Each test first deletes or inserts the rows it
 * relies on with bd.Escalar and afterwards counts rows with Filas. The upgrade test instead points
 * the global connection at a freshly loaded database and restores it in finally.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using UpgradeDB;
using Xunit;

/// <summary>The start's upgrade question and the master-data editors as a user fills them from their list.</summary>
[Collection("BD")]
public class MaestrosTests
{
    /// <summary>
    /// Database fixture that xUnit passes in for the BD collection; collection membership also
    /// keeps these tests from running in parallel with the rest of that collection.
    /// </summary>
    private readonly BaseMantenimientos bd;
    /// <summary>
    /// Programa.Entrar runs before every test, because xUnit builds a new instance of the class for
    /// each test.
    /// </summary>
    public MaestrosTests(BaseMantenimientos bd_) { bd = bd_; Programa.Entrar(); }

    /// <summary>
    /// Used only with single-value COUNT queries; Convert.ToInt32 accepts whatever numeric type the
    /// provider returns for the count.
    /// </summary>
    private int Filas(string sql) => Convert.ToInt32(bd.Escalar(sql));

    /// <summary>The list of the menu action; each answer fills the editor that a button opens.</summary>
    private static void EnLista(string accion, Action<SolmeZo.frmDetalle, Dialogos> pasos)
    {
        // Both objects are disposed when the steps finish, including when an assertion inside
        // pasos throws.
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            principal.CargarFormulario(accion, accion);
            // The list that was loaded is read from the main window's private formulario field; if
            // it is not a frmDetalle, the cast throws InvalidCastException.
            SolmeZo.frmDetalle lista = (SolmeZo.frmDetalle)Privado.Campo(principal, "formulario");
            lista.Show();
            // Lets pending window messages, such as those queued by Show, be processed before the
            // steps touch the list's grid.
            Application.DoEvents();
            pasos(lista, dialogos);
            lista.Close();
        }
    }

    /// <summary>
    /// cajaValor holds pairs of control name and value, so "txtDescripcion", "Higo",
    /// "txtPrecioConIVA", "2.5" fills two boxes; an odd count makes cajaValor[i + 1] throw.
    /// </summary>
    private static void Editar<T>(Dialogos dialogos, SolmeZo.frmDetalle lista, string boton, params string[] cajaValor) where T : Form
    {
        // Earlier T editors are removed from dialogos.Vistos first. This lets a second call in the
        // same list, as in the article test, work on a new editor of that type.
        dialogos.Vistos.RemoveAll(f => f is T);
        // The handler receives the opened editor and an inner Dialogos, interno, for the dialogs
        // that the editor itself opens.
        dialogos.Con<T>((editor, interno) =>
        {
            for (int i = 0; i < cajaValor.Length; i += 2)
            {
                Control c = Programa.Buscar(editor, cajaValor[i]);
                // For a combo, the value is an item index, so "0" selects the first item and "1"
                // the second; a non-numeric value makes int.Parse throw.
                if (c is ComboBox combo) combo.SelectedIndex = int.Parse(cajaValor[i + 1]);
                else
                {
                    // typed key by key, as the box's key filter lets them through
                    c.Text = string.Empty;
                    // Each character goes through the control's protected OnKeyPress by
                    // reflection. A filter rejects a key by setting KeyChar to '\0', and that
                    // character is then not appended.
                    foreach (char tecla in cajaValor[i + 1])
                    {
                        var pulsada = new KeyPressEventArgs(tecla);
                        Privado.Llamar(c, "OnKeyPress", pulsada);
                        if (pulsada.KeyChar != '\0') c.Text += pulsada.KeyChar;
                    }
                }
            }
            // An editor that is still visible after Aceptar did not close, so "abierto" is added
            // to the inner messages and a test can count a refused save.
            Programa.Pulsar(editor, "btnAceptar");
            if (editor.Visible) interno.Mensajes.Add("abierto");
        });
        // The handler is registered before this click because the editor is opened by the click.
        Programa.Pulsar(lista, boton);
    }

    /// <summary>
    /// Takes the first DataRow that matches filter in the first table of the grid's DataSet and
    /// turns its table index into a row handle. If no row matches, [0] throws.
    /// </summary>
    private static void Enfocar(SolmeZo.frmDetalle lista, string filtro)
    {
        var grv = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(lista, "grvDatos");
        DataTable t = ((DataSet)((DevExpress.XtraGrid.GridControl)Privado.Campo(lista, "grdDatos")).DataSource).Tables[0];
        grv.FocusedRowHandle = grv.GetRowHandle(t.Rows.IndexOf(t.Select(filtro)[0]));
    }

    [Fact]
    public void La_primera_pregunta_de_la_actualizacion_dice_las_versiones_y_no_su_clave()
    {
        // A new database name is used so that the upgrade check runs against a schema that is
        // loaded only from the SQL script.
        string bdNueva = Servidor.NombreNuevo("mant_preg");
        var anterior = Globales.Config.CadenaConexion;
        try
        {
            Servidor.Cargar(bdNueva, "SYS_DATOS_DFS.SQL");
            // The global connection string is switched to the new database with the MySQL
            // provider; AccesoDatosGenerico.Connection is cleared together with it, and both are
            // restored in finally.
            Globales.Config.CadenaConexion = new GarbeLor.MySqlConnectionStringBuilder(Servidor.Cadena(bdNueva)) { Provider = AccesoDatosGenerico.PROVIDER_MYSQL };
            AccesoDatosGenerico.Connection = null;
            // Respuesta = No answers the upgrade question with No, so ComprobarBaseDatos is
            // expected to return false.
            using (Dialogos dialogos = new Dialogos { Respuesta = DialogResult.No })
            {
                Assert.False(Program.ComprobarBaseDatos());
                // Exactly one message must appear; Assert.Single returns it so that its text can
                // be checked for both numbers.
                Assert.Contains("101", Assert.Single(dialogos.Mensajes));
                Assert.Contains("174", dialogos.Mensajes[0]);
                // The single message must not contain the literal SeguroActualizarDB1.
                Assert.DoesNotContain("SeguroActualizarDB1", dialogos.Mensajes[0]);
            }
        }
        finally
        {
            Globales.Config.CadenaConexion = anterior;
            AccesoDatosGenerico.Connection = null;
            Servidor.Borrar(bdNueva);
        }
    }

    [Fact]
    public void Articulo_sin_los_campos_numericos_opcionales_se_guarda_una_vez_y_se_cierra_y_sin_descripcion_se_rechaza()
    {
        // Removes earlier test rows, so the counts below only see what this run saved.
        bd.Escalar("DELETE FROM dat_articulo WHERE Descripcion = 'Higo' OR Descripcion IS NULL");
        EnLista("frmArticulo", (lista, dialogos) =>
        {
            // Only the description and the price are given; the optional numeric fields stay
            // empty, and no message means the editor saved and closed.
            Editar<frmArticulo>(dialogos, lista, "btnNuevo", "txtDescripcion", "Higo", "txtPrecioConIVA", "2.5");
            Assert.Empty(dialogos.Mensajes);
            // The second new article has a price but no description, so it is expected to leave
            // two messages instead of saving.
            Editar<frmArticulo>(dialogos, lista, "btnNuevo", "txtPrecioConIVA", "3");
            Assert.Equal(2, dialogos.Mensajes.Count);
        });
        // Exactly one matching row shows that the first Aceptar saved once and was not repeated.
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_articulo WHERE Descripcion = 'Higo' AND PrecioConIVA = 2.5"));
        Assert.Equal(0, Filas("SELECT COUNT(*) FROM dat_articulo WHERE Descripcion IS NULL OR Descripcion = ''"));
    }

    [Fact]
    public void Tara_recien_creada_se_cambia_y_cambio_de_divisa_tecleado_se_guarda_tal_cual()
    {
        // Emptying dat_taras lets the new tare get IdTara 1, which Enfocar and the count below
        // depend on; Enfocar would throw if no such row existed.
        bd.Escalar("DELETE FROM dat_taras; DELETE FROM dat_divisas WHERE Nombre = 'Libra'");
        EnLista("FrmTaras", (lista, dialogos) =>
        {
            Editar<FrmTaras>(dialogos, lista, "btnNuevo", "txeTara", "0.3");
            Enfocar(lista, "IdTara = 1");
            // The same row is modified from 0.3 to 0.4; the count below requires a single row with
            // the new value, not a second row.
            Editar<FrmTaras>(dialogos, lista, "btnModificar", "txeTara", "0.4");
            Assert.Empty(dialogos.Mensajes);
        });
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_taras WHERE IdTara = 1 AND Tara = 0.4"));
        // The exchange rate is typed key by key through the box's filter, and the combo is set to
        // its first item.
        EnLista("frmDivisas", (lista, dialogos) => Editar<frmDivisas>(dialogos, lista, "btnNuevo", "txtNombre", "Libra", "txtSimbolo", "L", "txeCambio", "1.08", "cboDivisaActiva", "0"));
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_divisas WHERE Nombre = 'Libra' AND Cambio = 1.08"));
    }

    [Fact]
    public void Tara_creada_por_un_usuario_con_apostrofo_en_su_nombre_va_a_la_cola_de_las_balanzas()
    {
        // Both the tare table and its queue table are emptied, so the queue count below only sees
        // rows for this tare.
        bd.Escalar("DELETE FROM dat_taras; DELETE FROM dat_taras_t_b");
        string nombre = Globales.UsuarioActual.NombreUsuario;
        // The current user's name is replaced with one that contains an apostrophe and is put back
        // in finally, even if the editor fails.
        Globales.UsuarioActual.NombreUsuario = "O'Neill";
        try
        {
            EnLista("FrmTaras", (lista, dialogos) =>
            {
                Editar<FrmTaras>(dialogos, lista, "btnNuevo", "txeTara", "0.3");
                Assert.Empty(dialogos.Mensajes);
            });
        }
        finally { Globales.UsuarioActual.NombreUsuario = nombre; }
        // Every scale that is not marked as deleted (Modificado = 0, or Modificado = 1 with an
        // Operacion other than 'B') must get one queue row for tare 1 under that name; 'O''Neill'
        // is the SQL escape of the apostrophe.
        Assert.Equal(Filas("SELECT COUNT(*) FROM dat_balanza WHERE Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')"), Filas("SELECT COUNT(*) FROM dat_taras_t_b WHERE IdTara = 1 AND Usuario = 'O''Neill'"));
    }

    [Fact]
    public void Clase_cambiada_en_su_segundo_parametro_se_guarda_y_al_borrarla_no_toca_elementos_de_otra_empresa()
    {
        // Class 47 gets two parameters. Element 45 exists for company 1 under class 48 with one
        // detail row, and for company 2 under class 47.
        bd.Escalar("DELETE FROM dat_clase WHERE IdClase = 47; DELETE FROM dat_param_clase WHERE IdClase = 47; DELETE FROM dat_elem_asociado WHERE IdElemAsociado = 45 OR IdClase = 47; DELETE FROM dat_detalle_elem_asociado WHERE IdElemAsociado = 45;" +
            "INSERT INTO dat_clase (IdEmpresa, IdClase, NombreClase, Modificado, Operacion) VALUES (1, 47, 'Vacuno', 0, 'A');" +
            "INSERT INTO dat_param_clase (IdEmpresa, IdClase, IdParametro, Parametro, Orden, Modificado, Operacion) VALUES (1, 47, 1, 'Raza', 1, 0, 'A'), (1, 47, 2, 'Origen', 2, 0, 'A');" +
            // element 45 of this company is of another class; element 45 of company 2 is of class 47
            "INSERT INTO dat_elem_asociado (IdEmpresa, IdElemAsociado, IdClase, Modificado, Operacion) VALUES (1, 45, 48, 0, 'A'), (2, 45, 47, 0, 'A');" +
            "INSERT INTO dat_detalle_elem_asociado (IdEmpresa, IdElemAsociado, IdClase, IdParametro, Parametro, Valor, Modificado, Operacion) VALUES (1, 45, 48, 1, 'Lote', 'L1', 0, 'A')");
        try
        {
            EnLista("frmClase", (lista, dialogos) =>
            {
                Enfocar(lista, "IdClase = 47");
                // The handler renames parameter 2 directly in the editor's private dataset and
                // accepts, so only the second parameter changes.
                dialogos.Con<frmClase>((editor, interno) =>
                {
                    ((System.Data.DataSet)Privado.Campo(editor, "dsParametrosClase")).Tables[0].Select("IdParametro = 2")[0]["Parametro"] = "Procedencia";
                    Programa.Pulsar(editor, "btnAceptar");
                });
                Programa.Pulsar(lista, "btnModificar");
                Assert.Empty(dialogos.Mensajes);
                Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_param_clase WHERE IdEmpresa = 1 AND IdClase = 47 AND IdParametro = 2 AND Parametro = 'Procedencia'"));
                // Vistos is cleared so that the next frmClase handler acts on the editor opened
                // for deletion.
                dialogos.Vistos.Clear();
                Enfocar(lista, "IdClase = 47");
                dialogos.Con<frmClase>((editor, interno) => Programa.Pulsar(editor, "btnAceptar"));
                // The delete button also opens a frmClase editor, which the handler above accepts
                // unchanged.
                Programa.Pulsar(lista, "btnBorrar");
                Assert.Empty(dialogos.Mensajes);
            });
            Assert.Equal(0, Filas("SELECT COUNT(*) FROM dat_clase WHERE IdEmpresa = 1 AND IdClase = 47"));
            // Company 1's detail row for element 45 belongs to class 48. It must survive, so the
            // delete may not remove detail rows by element id or by another company's class.
            Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_detalle_elem_asociado WHERE IdEmpresa = 1 AND IdElemAsociado = 45 AND Valor = 'L1'"));
        }
        finally { bd.Escalar("DELETE FROM dat_clase WHERE IdClase = 47; DELETE FROM dat_param_clase WHERE IdClase = 47; DELETE FROM dat_elem_asociado WHERE IdElemAsociado = 45; DELETE FROM dat_detalle_elem_asociado WHERE IdElemAsociado = 45"); }
    }

    [Fact]
    public void Forma_de_pago_muestra_su_modo_y_cabecera_de_ticket_guarda_el_texto_de_sus_lineas()
    {
        bd.Escalar("DELETE FROM dat_forma_pago WHERE Descripcion = 'Vale'; DELETE FROM dat_grupo_cabeceras; DELETE FROM dat_cabecera_ticket");
        EnLista("frmFormaPago", (lista, dialogos) =>
        {
            // This first handler only checks that the payment-mode combo is visible on a new
            // editor; it does not accept.
            dialogos.Con<frmFormaPago>((editor, interno) => Assert.True(Programa.Buscar(editor, "cboModoPago").Visible));
            Programa.Pulsar(lista, "btnNuevo");
            // Mode index 1 is chosen; the row check below expects the value '2' in Contado for it.
            Editar<frmFormaPago>(dialogos, lista, "btnNuevo", "txtDescripcion", "Vale", "cboModoPago", "1");
            Assert.Empty(dialogos.Mensajes);
        });
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_forma_pago WHERE Descripcion = 'Vale' AND Contado = '2'"));
        EnLista("FrmGrupoCabeceras", (lista, dialogos) => Editar<FrmGrupoCabeceras>(dialogos, lista, "btnNuevo", "txtDescripcion", "Tienda", "txtCabecera1", "Carniceria Pepe", "cboUbicacion1", "1"));
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM dat_cabecera_ticket WHERE IdCabecera = 1 AND Descripcion = 'Carniceria Pepe'"));
    }

    [Fact]
    public void Forma_de_pago_nueva_muestra_el_logo_de_articulo_elegido_de_id_2()
    {
        byte[] bmp;
        // Builds a 20 by 10 bitmap in memory so that the preview's width can be told apart from
        // other images.
        using (var imagen = new System.Drawing.Bitmap(20, 10))
        using (var flujo = new System.IO.MemoryStream()) { imagen.Save(flujo, System.Drawing.Imaging.ImageFormat.Bmp); bmp = flujo.ToArray(); }
        // BitConverter.ToString writes the bytes as "AA-BB-…", so the dashes are removed to form a
        // MySQL 0x hex literal.
        bd.Escalar("DELETE FROM dat_logos_articulo WHERE IdLogo = 2; INSERT INTO dat_logos_articulo (IdEmpresa, IdLogo, NombreLogo, BmpD900_12, Modificado, Operacion) VALUES (1, 2, 'Sol', 0x" + BitConverter.ToString(bmp).Replace("-", "") + ", 0, 'A')");
        System.Drawing.Image vista = null;
        EnLista("frmFormaPago", (lista, dialogos) =>
        {
            dialogos.Con<frmFormaPago>((editor, interno) =>
            {
                ((DevExpress.XtraEditors.GridLookUpEdit)Programa.Buscar(editor, "cboLogos")).EditValue = 2;
                vista = ((PictureBox)Programa.Buscar(editor, "logoModoPago")).Image;
            });
            Programa.Pulsar(lista, "btnNuevo");
            Assert.Empty(dialogos.Mensajes);
        });
        // The logo row is removed before the assertion, so a failing assertion does not leave it
        // behind.
        bd.Escalar("DELETE FROM dat_logos_articulo WHERE IdLogo = 2");
        // A width of 20 shows that the preview holds the bitmap of logo 2; a null preview makes
        // this line throw.
        Assert.Equal(20, vista.Width);
    }

    [Fact]
    public void Perfil_copiado_con_otro_codigo_se_guarda_con_su_menu_y_la_entrada_de_menu_oculta_no_sale_al_volver_a_entrar()
    {
        // Removes any earlier copy together with its menu rows, so both counts start from zero.
        bd.Escalar("DELETE FROM sys_seg_perfil WHERE IdPerfilSeguridad = 'Copia'; DELETE FROM sys_seg_menu WHERE IdPerfilSeguridad = 'Copia'");
        EnLista("frmPerfil", (lista, dialogos) =>
        {
            Assert.True(((DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(lista, "grvDatos")).Columns["DescripcionPerfil"].Visible);
            Enfocar(lista, "IdPerfilSeguridad = 'AdminDFS'");
            // The copy button opens the profile editor with a new code typed in.
            Editar<frmPerfil>(dialogos, lista, "btnCopiar", "txtPerfil", "Copia");
            Assert.Empty(dialogos.Mensajes);
        });
        Assert.Equal(1, Filas("SELECT COUNT(*) FROM sys_seg_perfil WHERE IdPerfilSeguridad = 'Copia'"));
        // the copy key duplicates the profile with its menu, so its users see the same menu
        Assert.NotEqual(0, Filas("SELECT COUNT(*) FROM sys_seg_menu WHERE IdPerfilSeguridad = 'Copia'"));
        // The copy must have exactly as many menu rows as the source has rows that are not
        // deleted, that is, Modificado = 0 or an Operacion other than 'B'.
        Assert.Equal(Filas("SELECT COUNT(*) FROM sys_seg_menu WHERE IdPerfilSeguridad = 'AdminDFS' AND (Modificado = 0 OR Operacion <> 'B')"), Filas("SELECT COUNT(*) FROM sys_seg_menu WHERE IdPerfilSeguridad = 'Copia'"));
        try
        {
            EnLista("frmMenu", (lista, dialogos) =>
            {
                var grv = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(lista, "grvDatos");
                // The FrmTaras entry of the source profile is focused and its Visible cell is set
                // to false; the column must be shown and editable for this to work.
                Enfocar(lista, "IdPerfilSeguridad = 'AdminDFS' AND Accion = 'FrmTaras'");
                Assert.True(grv.Columns["Visible"].Visible && grv.Columns["Visible"].OptionsColumn.AllowEdit);
                grv.SetFocusedRowCellValue("Visible", false);
            });
            // After entering again, a fresh main window must make Programa.Menu throw
            // InvalidOperationException for FrmTaras; finally makes every FrmTaras entry visible
            // again.
            Programa.Entrar();
            using (frmPrincipalManten principal = Programa.Principal())
                Assert.Throws<InvalidOperationException>(() => Programa.Menu(principal, "FrmTaras"));
        }
        finally { bd.Escalar("UPDATE sys_seg_menu SET Visible = 1 WHERE Accion = 'FrmTaras'"); }
    }
}
