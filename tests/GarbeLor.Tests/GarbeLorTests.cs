/*
 * xUnit tests that drive GarbeLor's data access, translations, user permissions, listings, scale
 * tree, database creation, error log and message box against a live MySQL test database. Classes
 * in the BD collection share that database. Before calling the code under test, each of their
 * tests wipes and refills the tables it needs through BaseDatosPrueba.Ejecutar. Modal
 * CustomMessageBox dialogs are answered by a Windows Forms timer. The timer finds the box among
 * Application.OpenForms and clicks its btnAceptar, because the modal loop keeps running timer
 * ticks. Static switches such as Globales.PingActivado are set back in a finally block so later
 * tests see the default.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GarbeLor;
using GarbeLor.OtherControls;
using Xunit;

[Collection("BD")]
public class AccesoDatosTests
{
    [Fact]
    public void Consulta_escalar_y_sentencia_sobre_la_conexion_compartida()
    {
        // Clearing the table first makes the counts below exact whatever earlier tests left
        // behind.
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_forma_pago");
        // The VALUES tuples are positional, so they must follow the table's column order.
        int filas = AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, "INSERT INTO dat_forma_pago VALUES (1, 1, 'Contado'), (1, 2, 'Tarjeta/Cheque')");
        // EjecutaNonQuery reports the affected rows: one INSERT carrying two tuples gives 2.
        Assert.Equal(2, filas);
        Assert.Equal(2L, Convert.ToInt64(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "SELECT COUNT(*) FROM dat_forma_pago")));
        // Ordering by IdFormaPago puts id 2 at index 1, so Rows[1][0] is the second description.
        DataSet ds = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT Descripcion FROM dat_forma_pago ORDER BY IdFormaPago");
        Assert.Equal("Tarjeta/Cheque", ds.Tables[0].Rows[1][0]);
    }

    [Fact]
    public void Consulta_escalar_que_falla_avisa_y_lanza_el_error_en_vez_de_devolver_0()
    {
        // A Windows Forms timer ticks on this thread's message loop, which keeps running while the
        // failing query's modal CustomMessageBox is open. Clicking btnAceptar closes that dialog
        // so EjecutaScalar can go on to throw instead of the test blocking.
        using (Timer aceptar = new Timer())
        {
            aceptar.Interval = 300;
            aceptar.Tick += delegate
            {
                foreach (System.Windows.Forms.Form f in Application.OpenForms)
                    if (f is CustomMessageBox)
                    {
                        // Stopping before the click keeps a later tick from pressing a box shown
                        // afterwards.
                        aceptar.Stop();
                        ((Button)f.Controls.Find("btnAceptar", true)[0]).PerformClick();
                        return;
                    }
            };
            aceptar.Start();
            // The unknown column makes MySQL reject the query, and the test expects that
            // MySqlException to reach the caller rather than a default result.
            Assert.Throws<MySql.Data.MySqlClient.MySqlException>(() => AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, "SELECT NoExiste FROM dat_forma_pago"));
        }
    }

    [Fact]
    public void Servidor_caido_reintenta_y_lanza_AbrirConexionException()
    {
        Stopwatch reloj = Stopwatch.StartNew();
        // Nothing listens on port 1 of the loopback address, so every connection attempt fails and
        // CreateConnection ends in AbrirConexionException.
        Assert.Throws<AbrirConexionException>(() => AccesoDatosGenerico.CreateConnection(null, "server=127.0.0.1;port=1;user id=root;password=root;database=x;provider=Provider MySQL"));
        // Per the assertion message, five attempts with 2 s between them mean four pauses, at
        // least 8 s; the 7 s bound leaves a second of slack.
        Assert.True(reloj.Elapsed.TotalSeconds >= 7, "cinco intentos con 2 s entre ellos");
    }
}

public class TraduccionesTests
{
    [Fact]
    public void Traduccion_por_clave_y_por_numero_y_clave_que_falta()
    {
        // A table_column key returns its stored text, here with the accent the raw column name
        // lacks.
        Assert.Equal("Dirección", AccesoMensajes.ObtenerTraduccion("dat_cliente_Direccion"));
        // The numeric overload is expected to give the number back as text, 1024 becoming "1024".
        Assert.Equal("1024", AccesoMensajes.ObtenerTraduccion(1024L));
        // A key with no entry comes back unchanged rather than as null or an empty string.
        Assert.Equal("claveQueNoExiste", AccesoMensajes.ObtenerTraduccion("claveQueNoExiste"));
    }

    [Fact]
    public void Cabeceras_de_rejilla_traducidas_por_tabla_y_columna()
    {
        using (DataGridView dgv = new DataGridView())
        {
            dgv.Columns.Add("Direccion", "Direccion");
            dgv.Columns.Add("Usuario", "Usuario");
            // Headers are looked up as the table name joined to the column name, so Direccion
            // under dat_cliente meets the same key checked in the test above.
            AccesoMensajes.TraducirColumnasGrid(dgv, "dat_cliente");
            Assert.Equal("Dirección", dgv.Columns["Direccion"].HeaderText);
        }

        GridView vista = new GridView();
        GridColumn col = vista.Columns.AddField("DNI");
        col.Name = "colDNI";
        // The expected caption is read through ObtenerTraduccion with the dat_cliente_DNI key, so
        // the test holds whatever text that key maps to.
        AccesoMensajes.TraducirColumnasGridDevExpress(vista, "dat_cliente");
        Assert.Equal(AccesoMensajes.ObtenerTraduccion("dat_cliente_DNI"), col.Caption);
    }
}

[Collection("BD")]
public class UsuarioTests
{
    /// <summary>
    /// Rebuilds sys_seg_usuario with a single user under the given profile, stores the hash
    /// EncriptarPassword makes of secreto, and loads that user from the row SELECT * returns.
    /// </summary>
    private static Usuario CargarUsuario(string perfil)
    {
        BaseDatosPrueba.Ejecutar("DELETE FROM sys_seg_usuario");
        // The VALUES list is positional, so its fields must keep the table's column order.
        BaseDatosPrueba.Ejecutar("INSERT INTO sys_seg_usuario VALUES (7, 'ana', '" + AccesoDatosGenerico.EncriptarPassword("secreto") + "', '" + perfil + "', 'M1', 'es', 1, 0, 0, 1, 1, 0, 0, 1, 0)");
        Usuario usuario = new Usuario();
        usuario.CargarDatosUsuario(AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT * FROM sys_seg_usuario WHERE NombreUsuario = 'ana'"));
        return usuario;
    }

    [Fact]
    public void Usuario_validado_por_el_hash_de_su_contrasenia()
    {
        Usuario usuario = CargarUsuario("VENDEDOR");
        Assert.True(usuario.ValidarUsuario("secreto"));
        // Only the exact password passes, because the capitalised variant hashes to a different
        // value.
        Assert.False(usuario.ValidarUsuario("Secreto"));
        Assert.True(usuario.ModificarPrecios);
        Assert.False(usuario.ModificarTiendaBalanza);
    }

    [Fact]
    public void Permisos_de_sys_seg_controles_deshabilitan_y_renombran_controles()
    {
        BaseDatosPrueba.Ejecutar("DELETE FROM sys_seg_controles");
        // The row keeps btnBorrar on frmArticulos visible (1) but not modifiable (0) for VENDEDOR
        // and gives it the text Eliminar; btnNuevo has no row.
        BaseDatosPrueba.Ejecutar("INSERT INTO sys_seg_controles (IdEmpresa, IdPerfilSeguridad, IdVentana, IdControl, Visible, Modificable, Texto) VALUES (1, 'VENDEDOR', 'frmArticulos', 'btnBorrar', 1, 0, 'Eliminar')");
        Usuario usuario = CargarUsuario("VENDEDOR");
        using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
        {
            form.Name = "frmArticulos";
            // The buttons sit inside a panel, so the permissions pass has to walk nested controls
            // to reach them.
            Panel panel = new Panel();
            Button borrar = new Button();
            borrar.Name = "btnBorrar";
            Button nuevo = new Button();
            nuevo.Name = "btnNuevo";
            panel.Controls.Add(borrar);
            panel.Controls.Add(nuevo);
            form.Controls.Add(panel);

            usuario.Aplicar_Permisos_Control(form);

            // Modificable 0 turns into Enabled false and Texto replaces the caption, while
            // btnNuevo, with no row, keeps its defaults.
            Assert.False(borrar.Enabled);
            Assert.Equal("Eliminar", borrar.Text);
            Assert.True(nuevo.Enabled);
        }
        // ComprobarPermiso answers from the rows loaded for the user: false where a row forbids
        // changes, true where no row exists.
        Assert.False(usuario.ComprobarPermiso("frmArticulos", "btnBorrar"));
        Assert.True(usuario.ComprobarPermiso("frmArticulos", "btnNuevo"));
    }

    [Fact]
    public void El_administrador_no_recibe_restricciones()
    {
        BaseDatosPrueba.Ejecutar("DELETE FROM sys_seg_controles");
        // This row would hide and lock the button, yet the administrator's form is expected to
        // stay untouched.
        BaseDatosPrueba.Ejecutar("INSERT INTO sys_seg_controles (IdEmpresa, IdPerfilSeguridad, IdVentana, IdControl, Visible, Modificable, Texto) VALUES (1, 'AdminDFS', 'frmArticulos', 'btnBorrar', 0, 0, '')");
        Usuario usuario = CargarUsuario(Usuario.ADMINISTRADOR);
        using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
        {
            form.Name = "frmArticulos";
            Button borrar = new Button();
            borrar.Name = "btnBorrar";
            form.Controls.Add(borrar);
            usuario.Aplicar_Permisos_Control(form);
            Assert.True(borrar.Enabled);
        }
    }
}

[Collection("BD")]
public class ListadosTests
{
    [Fact]
    public void Listado_de_formas_de_pago_traduce_la_forma_y_nombra_la_balanza()
    {
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_tienda; DELETE FROM dat_balanza; DELETE FROM dat_forma_pago; DELETE FROM dat_ticket_cabecera; DELETE FROM dat_ticket_forma_pago");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_tienda (IdEmpresa, IdTienda, Nombre, DecimalesPrecio, Moneda) VALUES (1, 1, 'Centro', 3, 'EUR')");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, DireccionLogica, BalanzaTradicional) VALUES (1, 1, 1, 'Charcuteria', 5, 2)");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_forma_pago VALUES (1, 1, 'Contado')");
        // The two tickets on the same scale are a month apart, and only ticket 100 falls inside
        // the range passed below, so a single row is expected.
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_ticket_cabecera VALUES (1, 1, 1, 100, 'Maestra', '2026-01-10 10:00:00'), (1, 1, 1, 101, 'Maestra', '2026-02-10 10:00:00')");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_ticket_forma_pago VALUES (1, 1, 1, 100, 7, 1, 12.5), (1, 1, 1, 101, 8, 1, 3)");

        DataTable dt = BusquedaBaseDatos.ListadoFormaPago("2026-01-01 00:00:00", "2026-01-31 23:59:59", null, null);

        Assert.Equal(1, dt.Rows.Count);
        Assert.Equal(AccesoMensajes.ObtenerTraduccion("contado"), dt.Rows[0]["Traduccion"]);
        // NombreBalanza pairs the scale's DireccionLogica, 5, with the ticket's text field, and
        // NombreTienda pairs IdTienda with the store name.
        Assert.Equal("5-Maestra", dt.Rows[0]["NombreBalanza"]);
        Assert.Equal("1-Centro", dt.Rows[0]["NombreTienda"]);
        // Chart joins the translated payment form, the store's DecimalesPrecio of 3 and its Moneda
        // with hyphens.
        Assert.Equal(AccesoMensajes.ObtenerTraduccion("contado") + "-3-EUR", dt.Rows[0]["Chart"]);
    }

    [Fact]
    public void Listado_de_stock_por_articulo_y_tienda_entre_fechas()
    {
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_tienda; DELETE FROM dat_almacen_articulos; DELETE FROM dat_movimientos_almacen");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_tienda (IdEmpresa, IdTienda, Nombre, DecimalesPrecio, Moneda) VALUES (1, 1, 'Centro', 3, 'EUR')");
        // Article 10's row falls inside the range searched below and article 11's a year earlier,
        // so only article 10 is listed.
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_almacen_articulos VALUES (1, 1, 10, 4.5, '2026-03-01'), (1, 1, 11, 2, '2025-03-01')");
        // Two movement rows for article 10 still yield one listing row, so the listing gives one
        // row per article and store.
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_movimientos_almacen VALUES (1, 1, 10, 'Jamon'), (1, 1, 10, 'Jamon'), (1, 1, 11, 'Queso')");

        DataTable dt = BusquedaBaseDatos.ListadoStock("2026-01-01", "2026-12-31", null);

        Assert.Equal(1, dt.Rows.Count);
        Assert.Equal("Jamon", dt.Rows[0]["Descripcion"]);
        Assert.Equal("Centro", dt.Rows[0]["NombreTienda"]);
    }
}

[Collection("BD")]
public class ArbolBalanzasTests
{
    [Fact]
    public void Arbol_de_tiendas_y_balanzas_con_una_tienda_sin_licencia_DFS_MTT()
    {
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_tienda; DELETE FROM dat_balanza");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_tienda (IdEmpresa, IdTienda, Nombre, DecimalesPrecio, Moneda) VALUES (1, 1, 'Centro', 3, 'EUR'), (1, 2, 'Norte', 3, 'EUR')");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, DireccionLogica, BalanzaTradicional) VALUES (1, 1, 1, 'Charcuteria', 5, 2), (1, 1, 2, 'Fruta', 6, 2), (1, 2, 3, 'Pescado', 7, 2)");
        // The second store appears in the tree only when this licence state is true, so the
        // expected store count is read the same way rather than fixed.
        bool licencia = FuncionesGenerales.EstadoLicencia("DFS_MTT", false);

        using (ScalesTreeList arbol = new ScalesTreeList())
        {
            arbol.CargarArbolBalanzas(true, false, null);

            Assert.Equal(licencia ? 2 : 1, arbol.Nodes.Count);
            Assert.Equal("Centro", arbol.Nodes[0].Text);
            Assert.Equal(2, arbol.Nodes[0].Nodes.Count);
            // Scale nodes read as DireccionLogica, a spaced hyphen and Nombre, giving 5 -
            // Charcuteria for the first.
            Assert.Equal("5 - Charcuteria", arbol.Nodes[0].Nodes[0].Text);

            // Checking a store node checks all its scales. Unchecking one scale then clears the
            // store's check, while CheckeadasBalanzas stays true with one scale still checked.
            arbol.Nodes[0].Checked = true;
            Assert.True(arbol.Nodes[0].Nodes[1].Checked);
            arbol.Nodes[0].Nodes[1].Checked = false;
            Assert.False(arbol.Nodes[0].Checked);
            Assert.True(arbol.CheckeadasBalanzas);
        }
    }

    [Fact]
    public void El_hilo_de_ping_del_arbol_termina_al_liberarse_el_arbol()
    {
        BaseDatosPrueba.Ejecutar("DELETE FROM dat_tienda; DELETE FROM dat_balanza");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_tienda (IdEmpresa, IdTienda, Nombre, DecimalesPrecio, Moneda) VALUES (1, 1, 'Centro', 3, 'EUR')");
        BaseDatosPrueba.Ejecutar("INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, DireccionLogica, BalanzaTradicional) VALUES (1, 1, 1, 'Charcuteria', 5, 2)");
        // With ping enabled the tree starts a background thread, kept in the private field
        // hiloEstadoConexiones and read here by reflection. The finally block resets the static
        // flag so later trees start without it.
        Globales.PingActivado = true;
        try
        {
            ScalesTreeList arbol = new ScalesTreeList();
            arbol.CargarArbolBalanzas(true, false, null);
            System.Threading.Thread hilo = (System.Threading.Thread)typeof(ScalesTreeList).GetField("hiloEstadoConexiones", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(arbol);
            arbol.Dispose();
            // Polls every 50 ms for at most 3 s, pumping the message queue meanwhile, until the
            // thread has ended after Dispose.
            for (DateTime fin = DateTime.Now.AddSeconds(3); hilo.IsAlive && DateTime.Now < fin; System.Threading.Thread.Sleep(50))
                Application.DoEvents();
            Assert.False(hilo.IsAlive);
        }
        finally { Globales.PingActivado = false; }
    }
}

[Collection("BD")]
public class BasesDeDatosTests
{
    [Fact]
    public void Lista_las_bases_del_servidor_y_crea_la_que_falta()
    {
        using (ComboBox combo = new ComboBox())
        {
            // The combo is filled with the server's databases with the test database selected, and
            // the information_schema system schema must not be listed.
            FuncionesGenerales.CargarBasesDeDatosServidor(combo, Globales.Config.CadenaConexion.Server, Globales.Config.CadenaConexion.Port.ToString(), BaseDatosPrueba.BD, true);
            Assert.Equal(BaseDatosPrueba.BD, combo.SelectedItem);
            Assert.DoesNotContain("information_schema", combo.Items.Cast<object>());
        }

        string nueva = BaseDatosPrueba.BD + "_nueva";
        // The connection string names a database that doesn't exist yet, so the call has to create
        // it before it can return an open connection to it.
        string cadena = "server=" + Globales.Config.CadenaConexion.Server + ";port=" + Globales.Config.CadenaConexion.Port + ";user id=" + Globales.Config.CadenaConexion.UserID + ";password=" + Globales.Config.CadenaConexion.Password + ";database=" + nueva;
        try
        {
            IDbConnection con = FuncionesGenerales.ConectarCrearBaseDatosDFS(cadena, Globales.Config.CadenaConexion.Server, Globales.Config.CadenaConexion.Port.ToString(), nueva);
            Assert.Equal(ConnectionState.Open, con.State);
            Assert.Equal(nueva, con.Database);
            con.Close();
        }
        finally
        {
            // Dropping the new database in finally removes it even when an assertion above fails.
            BaseDatosPrueba.Servidor("DROP DATABASE IF EXISTS " + nueva);
        }
    }
}

public class LogTests
{
    [Fact]
    public void El_log_de_errores_se_escribe_y_rota_por_tamanio()
    {
        string carpeta = Globales.Config.RutaLog;
        // Deleting the log folder first gives the size check a file that starts empty.
        if (Directory.Exists(carpeta))
            Directory.Delete(carpeta, true);
        string relleno = new string('x', 1500);

        // Two writes of 1500 characters push the log past its size limit, so it is rotated to
        // logAplicacion.log.1 and the current file holds the filler again.
        Log.EscribirError("pila", relleno);
        Log.EscribirError("pila", relleno);

        Assert.True(File.Exists(carpeta + "/logAplicacion.log.1"));
        Assert.Contains(relleno, File.ReadAllText(carpeta + "/logAplicacion.log"));
    }
}

public class MensajesTests
{
    [Fact]
    public void El_mensaje_personalizado_devuelve_Si_al_aceptar_una_pregunta()
    {
        // The timer clicks btnAceptar once the dialog is open, and for a YesNo question that
        // button is expected to return Yes.
        Timer pulsar = new Timer();
        pulsar.Interval = 300;
        pulsar.Tick += delegate
        {
            foreach (System.Windows.Forms.Form f in Application.OpenForms)
            {
                if (f is CustomMessageBox)
                {
                    pulsar.Stop();
                    ((Button)f.Controls.Find("btnAceptar", true)[0]).PerformClick();
                    return;
                }
            }
        };
        pulsar.Start();

        DialogResult resultado = CustomMessageBox.Show("¿Continuar?", "Titulo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        Assert.Equal(DialogResult.Yes, resultado);
    }

    [Fact]
    public void El_mensaje_personalizado_se_libera_al_cerrarse()
    {
        System.Windows.Forms.Form caja = null;
        Timer pulsar = new Timer();
        pulsar.Interval = 300;
        pulsar.Tick += delegate
        {
            foreach (System.Windows.Forms.Form f in Application.OpenForms)
            {
                if (f is CustomMessageBox)
                {
                    pulsar.Stop();
                    // The open box is kept so its state can be checked after Show returns.
                    caja = f;
                    ((Button)f.Controls.Find("btnAceptar", true)[0]).PerformClick();
                    return;
                }
            }
        };
        pulsar.Start();

        CustomMessageBox.Show("Guardado");

        // Show is expected to dispose the form once it closes, so the captured reference reports
        // IsDisposed.
        Assert.True(caja.IsDisposed);
    }
}
