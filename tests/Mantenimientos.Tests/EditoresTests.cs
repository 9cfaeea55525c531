/*
 * Drives each record editor from its maintenance list against the database. Each test clears or
 * seeds fixed ids with bd.Escalar and builds the list through Lista. It focuses a row with
 * Enfocar, queues the answer for the editor dialog with dialogos.Responder, calls the list's
 * private button handler through Privado.Llamar, and checks the table by counting rows with Filas.
 * Ciclo chains create, change and delete for one record and, when given a queue table, checks that
 * the queue holds as many rows for the operation as company 1 has scales. The dialog messages
 * collected by Dialogos are joined into each failure text, so a failed count shows what the
 * application reported.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using Xunit;

/// <summary>
/// The record editors that the lists of the menu open (frmDetalleManten.LlamarFormularioHijo):
/// each record created, changed and deleted through its editor, the change queued for the scales,
/// and the dialogs of the menu (language, logo picker, keyboard preview).
/// </summary>
public partial class EditoresTests
{
    /// <summary>
    /// Count of company 1's scales. Every queue check expects exactly this many rows for the record
    /// and its operation, so the expected queue size follows whatever scales the database holds.
    /// </summary>
    private int Balanzas => Filas("SELECT COUNT(*) FROM dat_balanza WHERE IdEmpresa = 1");

    /// <summary>The list of a menu entry, as frmPrincipalManten.CargarFormulario builds it.</summary>
    private static frmDetalleManten Lista(string sql, string tabla, string accion, bool commandBuilder, bool mostrar = true)
    {
        // The action string is what each test pairs with the editor type it answers.
        frmDetalleManten lista = new frmDetalleManten(sql, tabla, accion);
        // Set before the rows load, whichever of the two loading paths below runs.
        lista.CommandBuilder = commandBuilder;
        // a list whose column layout can't load (see the skipped test below) only loads its rows
        if (mostrar)
            lista.Show();
        else
            lista.CargarDatos();
        // Pumps pending window messages so the shown list has finished loading before the caller
        // reads its grid.
        Application.DoEvents();
        return lista;
    }

    /// <summary>Focuses the list's row that the filter picks.</summary>
    private static void Enfocar(frmDetalleManten lista, string filtro)
    {
        // The grid view and the grid control are private fields of the list, so they are read
        // through Privado.
        var grv = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(lista, "grvDatos");
        // The grid's data source is a DataSet whose first table holds the loaded rows.
        DataTable t = ((DataSet)((DevExpress.XtraGrid.GridControl)Privado.Campo(lista, "grdDatos")).DataSource).Tables[0];
        // The filter is a DataTable.Select expression such as "IdCliente = 79". The first matching
        // row's index in the table is turned into a view row handle by GetRowHandle, which follows
        // the view's own order. With no match, Select returns an empty array, [0] throws and the
        // test fails there.
        grv.FocusedRowHandle = grv.GetRowHandle(t.Rows.IndexOf(t.Select(filtro)[0]));
    }

    /// <summary>
    /// Turns alternating column/value pairs into a WHERE suffix: {"Nombre","Bar Sol","NIF","B123"}
    /// gives " AND Nombre = 'Bar Sol' AND NIF = 'B123'". Every value is quoted, numbers too (IdLogo
    /// = '2'). An empty array gives an empty string, and a trailing odd item is dropped by the
    /// integer division.
    /// </summary>
    private static string Condicion(string[] columnaValor) =>
        string.Concat(Enumerable.Range(0, columnaValor.Length / 2).Select(i => " AND " + columnaValor[2 * i] + " = '" + columnaValor[2 * i + 1] + "'"));

    /// <summary>
    /// Creates (Nuevo), changes (Modificar) and deletes (Borrar) one record from its list through
    /// the editor of the list's action, checking the table and, where the table goes to the scales,
    /// its queue (A on create and change, B on delete).
    /// </summary>
    private void Ciclo<T>(string accion, string sql, string tabla, bool commandBuilder, string clave, string[] alta, string[] cambio, string cola, Func<string, string> caja = null, bool mostrar = true, Action<T> antesAlta = null, string condicionAlta = "") where T : SolmeZo.frmHijoDetalle
    {
        // the boxes are txt<Columna> unless the editor names them otherwise
        Func<string[], string[]> cajas = pares => pares.Select((v, i) => i % 2 == 0 && caja != null ? caja(v) : v).ToArray();
        // Both usings dispose the dialogs hook and the list even when an assertion throws midway.
        using (Dialogos dialogos = new Dialogos())
        using (frmDetalleManten lista = Lista(sql, tabla, accion, commandBuilder, mostrar))
        {
            // The first answer applies antesAlta before the boxes are filled, so whatever it sets,
            // such as a date, is already in the editor when Rellenar fills and accepts it.
            dialogos.Responder<T>(editor => { antesAlta?.Invoke(editor); Rellenar<T>(cajas(alta))(editor); });
            // The private click handler is invoked directly, with the list as sender.
            Privado.Llamar(lista, "btnNuevo_Click", lista, EventArgs.Empty);
            // The key plus every alta pair plus condicionAlta must match exactly one row. The
            // check uses the column names of alta, while the editor received the box names mapped
            // by cajas.
            Assert.True(1 == Filas("SELECT COUNT(*) FROM " + tabla + " WHERE IdEmpresa = 1 AND " + clave + Condicion(alta) + condicionAlta), string.Join(" | ", dialogos.Mensajes));
            // Queue tables are checked only for records sent to the scales. The key condition is
            // reused unqualified, since the queue has the same key column.
            if (cola != null)
                Assert.Equal(Balanzas, Filas("SELECT COUNT(*) FROM " + cola + " WHERE " + clave + " AND Operacion = 'A'"));

            // Emptied before each later step, so the next answer is registered afresh.
            dialogos.Vistos.Clear();
            // The record's row is focused again, since Modificar and Borrar act on the focused
            // row.
            Enfocar(lista, clave);
            dialogos.Responder(Rellenar<T>(cajas(cambio)));
            Privado.Llamar(lista, "btnModificar_Click", lista, EventArgs.Empty);
            // Only the changed columns are checked. The alta values other than the key are not
            // rechecked after the change.
            Assert.True(1 == Filas("SELECT COUNT(*) FROM " + tabla + " WHERE IdEmpresa = 1 AND " + clave + Condicion(cambio)), string.Join(" | ", dialogos.Mensajes));

            dialogos.Vistos.Clear();
            Enfocar(lista, clave);
            // No pairs: the editor opened for the delete is accepted without typing anything.
            dialogos.Responder(Rellenar<T>());
            Privado.Llamar(lista, "btnBorrar_Click", lista, EventArgs.Empty);
            // Zero rows for the key means the delete reached the table.
            Assert.True(0 == Filas("SELECT COUNT(*) FROM " + tabla + " WHERE IdEmpresa = 1 AND " + clave), string.Join(" | ", dialogos.Mensajes));
            if (cola != null)
                Assert.Equal(Balanzas, Filas("SELECT COUNT(*) FROM " + cola + " WHERE " + clave + " AND Operacion = 'B'"));
            if (mostrar) // (a list that can't show still fails its column layout when it reloads after a delete)
                Assert.Empty(dialogos.Mensajes);
        }
    }

    [Fact]
    public void Cliente_y_publicidad_azul_simple_se_crean_cambian_y_borran_desde_su_lista()
    {
        // Removes leftovers of an earlier run, so each create finds its id free.
        bd.Escalar("DELETE FROM dat_cliente WHERE IdCliente = 72; DELETE FROM dat_publicidad_grafica_simple WHERE IdPublicidad = 76");
        // No queue table for clients, so only dat_cliente is checked.
        Ciclo<FrmCliente>("FrmCliente", "Select IdCliente, Nombre, NombreLargo, Direccion, CodPostal, Localidad, NIF, FormatoEtiqueta, EAN, CAST(Activo as char) as Activo, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp from dat_cliente WHERE IdEmpresa = 1", "dat_cliente", true, "IdCliente = 72",
            new[] { "IdCliente", "72", "Nombre", "Bar Sol", "NIF", "B123" }, new[] { "Localidad", "Huesca" }, null);
        // The action string here differs from the editor's type name; the answer is matched by
        // FrmPublicidadAzulSimple.
        Ciclo<FrmPublicidadAzulSimple>("FrmPublicidadAzul", "Select * from dat_publicidad_grafica_simple where IdEmpresa = 1", "dat_publicidad_grafica_simple", true, "IdPublicidad = 76",
            new[] { "IdPublicidad", "76", "NombrePublicidad", "Verano", "Escena1Texto1", "Sandia" }, new[] { "Escena2Texto3", "Melon" }, "dat_publicidad_grafica_simple_t_b");
    }

    [Fact]
    public void Oferta_anadida_al_cliente_en_su_editor_se_guarda_y_se_lee_al_volver_a_abrirlo()
    {
        // Seeds client 79 and tariff 79 of type 'O', and clears any old link between them. The
        // editor is then expected to list this tariff as offer 79.
        bd.Escalar("DELETE FROM dat_cliente WHERE IdCliente = 79; DELETE FROM dat_tarifa WHERE IdTarifa = 79; DELETE FROM dat_tarifa_cliente WHERE IdCliente = 79; " +
            "INSERT INTO dat_cliente (IdEmpresa, IdCliente, Nombre, Modificado, Operacion) VALUES (1, 79, 'Bar Luna', 0, 'A'); " +
            "INSERT INTO dat_tarifa (IdEmpresa, IdTarifa, IdArticulo, NombreTarifa, TipoTarifa, Modificado, Operacion) VALUES (1, 79, 0, 'Dos por uno', 'O', 0, 'A')");
        using (Dialogos dialogos = new Dialogos())
        using (frmDetalleManten lista = Lista("Select IdCliente, Nombre, NombreLargo, Direccion, CodPostal, Localidad, NIF, FormatoEtiqueta, EAN, CAST(Activo as char) as Activo, IdEmpresa, Modificado, Operacion, Usuario, TimeStamp from dat_cliente WHERE IdEmpresa = 1", "dat_cliente", "FrmCliente", true))
        {
            // Focused before Modificar, which opens the editor on this row.
            Enfocar(lista, "IdCliente = 79");
            dialogos.Responder<FrmCliente>(editor =>
            {
                // The list of offers the client can take. First throws if offer 79 is not among
                // them.
                var disponibles = (ListBox)Buscar(editor, "lbcOfertas");
                disponibles.SelectedIndex = Enumerable.Range(0, disponibles.Items.Count).First(i => ((Ofertas.Oferta)disponibles.Items[i]).IdOferta == 79);
                // The add button of the control named "ofertas" is invoked with a null sender. It
                // moves the selected offer to the client, where the second opening reads it back
                // from lbcDestino.
                Privado.Llamar(Buscar(editor, "ofertas"), "btnAdd_Click", null, EventArgs.Empty);
                // Accepts the editor so the change is saved.
                Rellenar<FrmCliente>()(editor);
            });
            Privado.Llamar(lista, "btnModificar_Click", lista, EventArgs.Empty);
            // The link row is expected with Operacion 'A'.
            Assert.True(1 == Filas("SELECT COUNT(*) FROM dat_tarifa_cliente WHERE IdEmpresa = 1 AND IdCliente = 79 AND IdTarifa = 79 AND Operacion = 'A'"), string.Join(" | ", dialogos.Mensajes));

            // Filled inside the editor callback and read after the editor closes.
            string[] leidas = null;
            dialogos.Vistos.Clear();
            Enfocar(lista, "IdCliente = 79");
            dialogos.Responder<FrmCliente>(editor =>
            {
                leidas = ((ListBox)Buscar(editor, "lbcDestino")).Items.Cast<Ofertas.Oferta>().Select(o => o.Nombre).ToArray();
                // Cancelled, so the second opening only reads and saves nothing.
                editor.DialogResult = DialogResult.Cancel;
            });
            Privado.Llamar(lista, "btnModificar_Click", lista, EventArgs.Empty);
            // Exactly one offer name means the saved link is read back once, with no duplicates.
            Assert.Equal(new[] { "Dos por uno" }, leidas);
        }
        // The same deletes open the test, so a run that failed before reaching this line is
        // cleared by the next one.
        bd.Escalar("DELETE FROM dat_cliente WHERE IdCliente = 79; DELETE FROM dat_tarifa WHERE IdTarifa = 79; DELETE FROM dat_tarifa_cliente WHERE IdCliente = 79");
    }

    [Fact]
    public void Macro_y_publicidad_alfanumerica_y_grafica_se_crean_cambian_y_borran_desde_su_lista()
    {
        // Clears the three fixed ids before their cycles.
        bd.Escalar("DELETE FROM dat_macro WHERE IdMacro = 73; DELETE FROM dat_publicidad_alfanumerica WHERE IdPublicidad = 74; DELETE FROM dat_publicidad_grafica WHERE IdNumeroPantalla = 75");
        // Macros go to the scales, so their queue table is checked for 'A' and 'B'.
        Ciclo<FrmMacro>("FrmMacro", "select * from dat_macro where IdEmpresa = 1", "dat_macro", true, "IdMacro = 73",
            new[] { "IdMacro", "73", "NombreMacro", "Cierre", "Tecla", "F3" }, new[] { "Combinacion", "F3+F4" }, "dat_macro_t_b");
        Ciclo<Mantenimientos.Publicidad.FrmPublicidadAlfanumerica>("FrmPublicidadAlfanumerica", "Select * from dat_publicidad_alfanumerica WHERE IdEmpresa = 1", "dat_publicidad_alfanumerica", true, "IdPublicidad = 74",
            new[] { "IdPublicidad", "74", "NombrePublicidad", "Ofertas del lunes" }, new[] { "NombrePublicidad", "Ofertas del martes" }, "dat_publicidad_alfanumerica_t_b");
        // The graphic advert is keyed by IdNumeroPantalla and has no queue check.
        Ciclo<Mantenimientos.Publicidad.FrmPublicidadGrafica>("FrmPublicidadGrafica", "Select * from dat_publicidad_grafica WHERE IdEmpresa = 1", "dat_publicidad_grafica", true, "IdNumeroPantalla = 75",
            new[] { "IdNumeroPantalla", "75", "NombrePublicidad", "Portada", "IdLogo", "2" }, new[] { "IdLogo", "3" }, null);
    }

    /// <summary>
    /// The seller and traceability lists can't show (frmDetalle.FormatearColumnas asks dat_vendedor.Foto,
    /// which the schema lacks, and adds SolmeZo's error and warning images, which come back null):
    /// their rows are loaded as the list loads them and their editors run from its buttons.
    /// </summary>
    [Fact]
    public void Vendedor_y_producto_de_trazabilidad_con_su_fecha_se_crean_cambian_y_borran_desde_los_datos_de_su_lista()
    {
        // INSERT IGNORE makes sure class 1 exists without failing when it already does. The list's
        // query joins dat_clase on IdClase, so a record whose class is missing would not be in the
        // list rows.
        bd.Escalar("DELETE FROM dat_vendedor WHERE IdVendedor = 71; DELETE FROM dat_elem_asociado WHERE IdElemAsociado = 77; INSERT IGNORE INTO dat_clase (IdEmpresa, IdClase, NombreClase) VALUES (1, 1, 'Vacuno')");
        // mostrar: false, so the rows are loaded without showing the list, as the summary
        // explains.
        Ciclo<frmVendedor>("frmVendedor", "Select * from dat_vendedor WHERE IdEmpresa = 1", "dat_vendedor", true, "IdVendedor = 71",
            new[] { "IdVendedor", "71", "Nombre", "Ana", "MemoriaSerieL", "5" }, new[] { "Nombre", "Ana Ruiz" }, "dat_vendedor_t_b", mostrar: false);
        // This list reads a join of two tables and is built with commandBuilder false.
        Ciclo<frmElemAsociado>("frmElemAsociado", "SELECT CAST(B.Activo as char) as Activo, B.*, A.NombreClase FROM dat_clase A, dat_elem_asociado B WHERE  (A.IdClase = B.IdClase) AND B.IdEmpresa =1", "dat_elem_asociado", false, "IdElemAsociado = 77",
            new[] { "IdElemAsociado", "77", "NombreElemAsociado", "Ternera 0042", "IdClase", "1" }, new[] { "DireccionLogica", "7" }, "dat_elem_asociado_t_b", mostrar: false,
            antesAlta: editor =>
            {
                // the expiry date through its HijriDate (the picker under a non-Arabic culture)
                DateTimePicker fecha = (DateTimePicker)Buscar(Buscar(editor, "hdFechaCaducidad"), "dtpFechaGreg");
                // The date is set on the Gregorian picker inside the control.
                fecha.Value = new DateTime(2027, 1, 15);
                // WriteValue pushes the picker's value to its bound source at once, before the
                // editor is accepted. condicionAlta then checks the same day in the table.
                fecha.DataBindings["Value"].WriteValue();
            },
            condicionAlta: " AND FechaCaducidad = '2027-01-15'");
    }

    [Fact]
    public void Seccion_cambiada_en_su_editor_guarda_sus_marcas_de_cambio_y_no_sus_codigos()
    {
        // Seeds section 78 with ModificadoCodBarras 0 and ModificadoEAN128 1. Only the name is
        // changed afterwards, so both flags must come back as seeded.
        bd.Escalar("DELETE FROM dat_seccion WHERE IdSeccion = 78; INSERT INTO dat_seccion (IdEmpresa, IdSeccion, NombreSeccion, IdCodBarras, IdEAN128, ModificadoCodBarras, ModificadoEAN128, Modificado, Operacion) VALUES (1, 78, 'Charcuteria', 3, 0, 0, 1, 0, 'A')");
        using (Dialogos dialogos = new Dialogos())
        using (frmDetalleManten lista = Lista("Select * from dat_seccion WHERE IdEmpresa = 1", "dat_seccion", "frmSeccion", false))
        {
            Enfocar(lista, "IdSeccion = 78");
            // Changes only NombreSeccion and accepts.
            dialogos.Responder(Rellenar<frmSeccion>("NombreSeccion", "Embutidos"));
            Privado.Llamar(lista, "btnModificar_Click", lista, EventArgs.Empty);
            // The new name with both flags unchanged.
            Assert.True(1 == Filas("SELECT COUNT(*) FROM dat_seccion WHERE IdSeccion = 78 AND NombreSeccion = 'Embutidos' AND ModificadoCodBarras = 0 AND ModificadoEAN128 = 1"), string.Join(" | ", dialogos.Mensajes));
        }
        bd.Escalar("DELETE FROM dat_seccion WHERE IdSeccion = 78");
    }

    [Fact]
    public void Elemento_asociado_nuevo_y_guardado_se_abren_sin_mensajes_y_con_el_idioma_arabe_su_fecha_se_muestra_hijri()
    {
        // Seeds record 7 with its three dates and sets the login user's language to ar-EG before
        // entering.
        bd.Escalar("DELETE FROM dat_elem_asociado WHERE IdElemAsociado = 7; INSERT IGNORE INTO dat_clase (IdEmpresa, IdClase, NombreClase) VALUES (1, 1, 'Vacuno'); " +
            "INSERT INTO dat_elem_asociado (IdEmpresa, IdElemAsociado, NombreElemAsociado, IdClase, FechaCreacion, FechaCaducidad, FechaMaduracion, Modificado, Operacion) VALUES (1, 7, 'Lote 7', 1, '2026-12-01', '2026-12-20', '2026-12-10', 0, 'A'); " +
            "UPDATE sys_seg_usuario SET IdiomaVendedor = 'ar-EG' WHERE NombreUsuario = 'admindfs'");
        // Both thread cultures are saved and put back in finally, whatever the login under the
        // Arabic language does to them.
        CultureInfo cultura = Thread.CurrentThread.CurrentCulture, culturaUI = Thread.CurrentThread.CurrentUICulture;
        string hijri = null;
        try
        {
            // Entering again after the update makes the session read the Arabic language.
            bd.Entrar();
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = Programa.Principal())
            {
                principal.Show();
                // Opens the list from the menu entry. DoEvents lets it appear, and Single requires
                // exactly one list among the MDI children.
                Programa.Menu(principal, "frmElemAsociado");
                Application.DoEvents();
                var lista = principal.MdiChildren.OfType<frmDetalleManten>().Single();
                // The same answer serves both openings and cancels each. hijri is overwritten by
                // the second one, the saved record 7, so the final text is that record's expiry
                // date.
                dialogos.Responder<frmElemAsociado>(editor => { hijri = Buscar(Buscar(editor, "hdFechaCaducidad"), "txtHijriDate").Text; editor.DialogResult = DialogResult.Cancel; });
                ((Button)Privado.Campo(lista, "btnNuevo")).PerformClick();
                Enfocar(lista, "IdElemAsociado = 7");
                ((Button)Privado.Campo(lista, "btnModificar")).PerformClick();
                // Neither the new editor nor the saved one may show a message.
                Assert.Empty(dialogos.Mensajes);
            }
        }
        finally
        {
            // The language is reset here, so the next test logs in without it.
            bd.Escalar("UPDATE sys_seg_usuario SET IdiomaVendedor = NULL WHERE NombreUsuario = 'admindfs'");
            Thread.CurrentThread.CurrentCulture = cultura;
            Thread.CurrentThread.CurrentUICulture = culturaUI;
        }
        // Compared after finally, so the language and cultures are restored even when this fails.
        Assert.Equal("11/07/1448", hijri);
    }

    [Fact]
    public void Perfil_se_crea_cambia_y_borra_desde_su_lista_sin_codigo_se_rechaza_y_con_usuarios_no_se_borra()
    {
        // Only the profile's own row is cleared; profiles have no queue.
        bd.Escalar("DELETE FROM sys_seg_perfil WHERE IdPerfilSeguridad = 'Caja'");
        // The box names differ from the columns: IdPerfilSeguridad maps to the Perfil box and
        // every other column to DescripPerfil. For example, DescripcionPerfil → DescripPerfil.
        Ciclo<frmPerfil>("frmPerfil", "Select * from sys_seg_perfil WHERE IdEmpresa = 1", "sys_seg_perfil", true, "IdPerfilSeguridad = 'Caja'",
            new[] { "IdPerfilSeguridad", "Caja", "DescripcionPerfil", "Cajeros" }, new[] { "DescripcionPerfil", "Cajeras" }, null,
            c => c == "IdPerfilSeguridad" ? "Perfil" : "DescripPerfil");
        using (Dialogos dialogos = new Dialogos())
        using (frmDetalleManten lista = Lista("Select * from sys_seg_perfil WHERE IdEmpresa = 1", "sys_seg_perfil", "frmPerfil", true))
        {
            // Counts profiles of every company, so a row inserted under any company would show.
            int perfiles = Filas("SELECT COUNT(*) FROM sys_seg_perfil");
            // An empty code with a description.
            dialogos.Responder(Rellenar<frmPerfil>("Perfil", "", "DescripPerfil", "Sin codigo"));
            Privado.Llamar(lista, "btnNuevo_Click", lista, EventArgs.Empty);
            // Exactly one message, and the profile count is unchanged.
            Assert.Single(dialogos.Mensajes);
            Assert.Equal(perfiles, Filas("SELECT COUNT(*) FROM sys_seg_perfil"));

            // the profile of the user admindfs has users and menus: refused
            dialogos.Vistos.Clear();
            // This profile has users and menus, so its delete must be refused.
            Enfocar(lista, "IdPerfilSeguridad = 'AdminDFS'");
            dialogos.Responder(Rellenar<frmPerfil>());
            Privado.Llamar(lista, "btnBorrar_Click", lista, EventArgs.Empty);
            // Two messages for the refused delete, and the profile row is still there.
            Assert.Equal(2, dialogos.Mensajes.Count);
            Assert.Equal(1, Filas("SELECT COUNT(*) FROM sys_seg_perfil WHERE IdPerfilSeguridad = 'AdminDFS'"));
        }
    }

    [Fact]
    public void Articulo_cambia_precio_codigo_y_dias_de_caducidad_y_se_borra_con_su_cola()
    {
        // Seeds article 78 with expiry days 3 and clears its queue rows first, so the queue counts
        // below only see rows written by this test.
        bd.Escalar("DELETE FROM dat_articulo WHERE IdArticulo = 78; DELETE FROM dat_articulo_t_b WHERE IdArticulo = 78; " +
            "INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, PrecioConIVA, FechaCaducidadActivada, DiasCaducidad, Modificado, Operacion) VALUES (1, 78, 'Pera', 1.2, 1, 3, 0, 'A')");
        // The article list's query, with the extended text's name and body added by subqueries.
        string consulta = "SELECT dat_articulo.*, (SELECT CONCAT(CAST(dat_txtextendido.IdTextoExtendido AS CHAR CHARACTER SET utf8), '-', dat_txtextendido.NombreTexto) FROM dat_txtextendido WHERE dat_txtextendido.IdTextoExtendido=dat_articulo.IdTextoExtendido AND dat_txtextendido.IdEmpresa = 1) as NombreTexto, (SELECT dat_txtextendido.TextoExtendido FROM dat_txtextendido WHERE dat_txtextendido.IdTextoExtendido=dat_articulo.IdTextoExtendido AND dat_txtextendido.IdEmpresa = 1) as TextoExtendido FROM dat_articulo WHERE dat_articulo.IdEmpresa = 1 order by dat_articulo.IdArticulo";
        using (Dialogos dialogos = new Dialogos())
        using (frmDetalleManten lista = Lista(consulta, "dat_articulo", "frmArticulo", false))
        {
            string diasLeidos = null;
            Enfocar(lista, "IdArticulo = 78");
            dialogos.Responder<frmArticulo>(editor =>
            {
                // the expiry days read from the row through the article's FechaODia, changed to 5
                FechaODia caducidad = (FechaODia)Buscar(editor, "fechaCaducidad");
                // Read before the change; it must show the seeded 3.
                diasLeidos = caducidad.Dias;
                Control dias = Buscar(caducidad, "txtDias");
                dias.Text = "5";
                // WriteValue pushes the typed days into the bound row before the editor is
                // accepted.
                dias.DataBindings["Text"].WriteValue();
                // Also types the price and the scanner EAN, then accepts.
                Rellenar<frmArticulo>("PrecioConIVA", "3.75", "EANScanner", "8410000000019")(editor);
            });
            Privado.Llamar(lista, "btnModificar_Click", lista, EventArgs.Empty);
            Assert.Equal("3", diasLeidos);
            // All three changes are saved, and the expiry flag stays 1.
            Assert.True(1 == Filas("SELECT COUNT(*) FROM dat_articulo WHERE IdArticulo = 78 AND PrecioConIVA = 3.75 AND EANScanner = '8410000000019' AND FechaCaducidadActivada = 1 AND DiasCaducidad = 5"), string.Join(" | ", dialogos.Mensajes));
            // A change queues 'A' rows for the scales, one count per scale as Balanzas gives.
            Assert.Equal(Balanzas, Filas("SELECT COUNT(*) FROM dat_articulo_t_b WHERE IdArticulo = 78 AND Operacion = 'A'"));

            dialogos.Vistos.Clear();
            Enfocar(lista, "IdArticulo = 78");
            dialogos.Responder(Rellenar<frmArticulo>());
            Privado.Llamar(lista, "btnBorrar_Click", lista, EventArgs.Empty);
            // The delete removes the row and queues 'B' rows for each scale.
            Assert.Equal(0, Filas("SELECT COUNT(*) FROM dat_articulo WHERE IdArticulo = 78"));
            Assert.Equal(Balanzas, Filas("SELECT COUNT(*) FROM dat_articulo_t_b WHERE IdArticulo = 78 AND Operacion = 'B'"));
            Assert.Empty(dialogos.Mensajes);
        }
    }

    [Fact]
    public void Idioma_distinto_se_guarda_para_el_usuario_y_marca_IdiomaDFSCambiado_y_el_mismo_no()
    {
        // Saved because accepting a language can change the UI culture; it is restored in finally.
        CultureInfo cultura = Thread.CurrentThread.CurrentUICulture;
        // French stored for the user, unlike the only language offered.
        bd.Escalar("UPDATE sys_seg_usuario SET IdiomaVendedor = 'fr' WHERE NombreUsuario = 'admindfs'");
        try
        {
            // no culture folder beside the program: English only, chosen instead of the user's French
            using (FrmIdioma idioma = new FrmIdioma())
            {
                // A single entry, so index 0 is the only possible choice.
                Assert.Equal(1, idioma.cboIdioma.Items.Count);
                idioma.cboIdioma.SelectedIndex = 0;
                // English differs from the stored French, so the accept must report a change.
                Privado.Llamar(idioma, "btnAceptar_Click", idioma, EventArgs.Empty);
                Assert.True(idioma.IdiomaDFSCambiado);
            }
            // The accept writes the chosen language to the user's row.
            Assert.Equal("en", bd.Escalar("SELECT IdiomaVendedor FROM sys_seg_usuario WHERE NombreUsuario = 'admindfs'"));
            using (FrmIdioma idioma = new FrmIdioma())
            {
                // Accepted without choosing: the stored language is now the only one offered, so
                // the flag stays false.
                Privado.Llamar(idioma, "btnAceptar_Click", idioma, EventArgs.Empty);
                Assert.False(idioma.IdiomaDFSCambiado);
            }
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = cultura;
            bd.Escalar("UPDATE sys_seg_usuario SET IdiomaVendedor = NULL WHERE NombreUsuario = 'admindfs'");
        }
    }

    [Fact]
    public void Buscador_de_logos_lista_solo_los_del_tipo_pedido_y_devuelve_el_elegido_y_la_vista_del_teclado_muestra_sus_teclas()
    {
        // Three article logos, one of them with Operacion 'B', and one print logo. The picker
        // below must list only the two live article logos, in this order.
        bd.Escalar("DELETE FROM dat_logos_articulo; DELETE FROM dat_logos_impresion; " +
            "INSERT INTO dat_logos_articulo (IdEmpresa, IdLogo, NombreLogo, Modificado, Operacion) VALUES (1, 4, 'Carne', 0, 'A'), (1, 6, 'Pescado', 0, 'A'), (1, 8, 'Borrado', 1, 'B'); " +
            "INSERT INTO dat_logos_impresion (IdEmpresa, IdLogo, NombreLogo, Modificado, Operacion) VALUES (1, 5, 'Ticket', 0, 'A')");
        // Opened with these three flags, the picker lists the article logos only, as the next
        // assert checks.
        using (Mantenimientos.Logos.FrmBuscarLogo buscar = new Mantenimientos.Logos.FrmBuscarLogo(true, false, false))
        {
            buscar.Show();
            // Logo names from the list's DataTable.
            Assert.Equal(new[] { "Carne", "Pescado" }, ((DataTable)buscar.lstLogos.DataSource).Rows.Cast<DataRow>().Select(f => f["NombreLogo"]).ToArray());
            // Index 1 is the second listed logo, id 6.
            buscar.lstLogos.SelectedIndex = 1;
            buscar.btnAceptar.PerformClick();
            Assert.Equal(DialogResult.OK, buscar.DialogResult);
            // IdLogo is converted because its type is not assumed here.
            Assert.Equal(6, Convert.ToInt32(buscar.IdLogo));
        }

        // A table with the three columns the keyboard preview shows.
        DataTable teclas = new DataTable();
        teclas.Columns.Add("TeclaDirecta"); teclas.Columns.Add("IdArticulo"); teclas.Columns.Add("Descripcion");
        teclas.Rows.Add("A1", "12", "Manzana");
        // The first list item's text and subitems, joined, must equal the row's three values.
        using (Mantenimientos.TeclasDirectas.FrmPrevTeclado vista = new Mantenimientos.TeclasDirectas.FrmPrevTeclado(3, teclas))
            Assert.Equal("A1 12 Manzana", string.Join(" ", vista.lvTeclas.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text)));
    }
}
