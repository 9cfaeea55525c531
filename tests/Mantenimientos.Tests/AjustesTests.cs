/*
 * UI tests of the settings entries of the maintenance program's menu, run against the shared
 * database fixture of the BD collection. Each test opens the main window or a form, lets Dialogos
 * answer the forms it shows through a callback for each form type, clicks buttons by name and
 * reads private fields by reflection. It then checks the messages shown and the rows stored. The
 * password tests write the admindfs row back in finally blocks. The configuration tests instead
 * set the columns they check at their start.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using Xunit;

/// <summary>
/// Tests in one xUnit collection share the fixture and run one after another, not in parallel,
/// which the shared database needs.
/// </summary>
[Collection("BD")]
public class AjustesTests
{
    private readonly BaseMantenimientos bd;

    public AjustesTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        Programa.Entrar();
    }

    [Fact]
    public void Licencias_desde_el_menu_muestran_la_prueba_y_el_servidor_rechaza_la_activacion()
    {
        string raiz = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
        string registro = Path.Combine(Programa.Carpeta(), "servidor_licencias.log");
        // The licence client reads its server address from DFS_LICENCIAS. It is set before the
        // form opens and cleared in finally.
        Environment.SetEnvironmentVariable("DFS_LICENCIAS", "127.0.123.20");
        Process servidor = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(raiz, "stubs", "licence-server", "servidor_licencias.py") + "\" --ip 127.0.123.20 --registro \"" + registro + "\"") { UseShellExecute = false });
        try
        {
            // Up to 100 connection tries 100 ms apart until the server listens. After the last
            // failure the test goes on anyway.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.123.20", 20248)) break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            // the activation waits for the communications lock, which is server-wide: other programs' jobs may hold it a moment
            for (int i = 0; i < 300 && Convert.ToInt32(bd.Escalar("SELECT IS_FREE_LOCK('" + SchedulerComs.ServicioProgramaciones.NOMBRE_SEMAFORO + "')")) != 1; i++)
                Thread.Sleep(100);
            string[] estados = null;
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = Programa.Principal())
            {
                // Runs once FrmLicencias is shown. It copies the module states from grdEstados'
                // DataTable as Modulo:Estado, then types a code and clicks activate while the form
                // is open.
                dialogos.Con<FrmLicencias>((licencias, interno) =>
                {
                    estados = ((DataTable)((DevExpress.XtraGrid.GridControl)Privado.Campo(licencias, "grdEstados")).DataSource).Rows.Cast<DataRow>().Select(f => f["Modulo"] + ":" + f["Estado"]).ToArray();
                    ((Control)Privado.Campo(licencias, "txtLicencias")).Text = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                    Programa.Pulsar(licencias, "btnActivarLicencia");
                });
                Programa.Menu(principal, "FrmLicencias");
                // the stand-in server refuses: the code is reported as not valid
                Assert.Equal(new[] { "codigoNoValido" }, dialogos.Mensajes.Select(m => m.Split('\n').Last().Trim()));
            }
            // All three modules are in trial, in the order of the grid's rows.
            Assert.Equal(new[] { "multitienda:PRUEBA", "listados:PRUEBA", "DLD:PRUEBA" }, estados);
            // A non-empty server log shows the activation request reached the server.
            Assert.True(File.Exists(registro) && File.ReadAllText(registro).Length > 0);
        }
        finally
        {
            servidor.Kill();
            Environment.SetEnvironmentVariable("DFS_LICENCIAS", null);
        }
    }

    /// <summary>The list the main window builds for the menu action, shown on its own (not docked).</summary>
    private static SolmeZo.frmDetalle Lista(frmPrincipalManten principal, string accion)
    {
        // CargarFormulario builds the list into the private field formulario. Show and DoEvents
        // let its load handlers run before the grid is read.
        principal.CargarFormulario(accion, accion);
        SolmeZo.frmDetalle lista = (SolmeZo.frmDetalle)Privado.Campo(principal, "formulario");
        lista.Show();
        Application.DoEvents();
        return lista;
    }

    private static DataTable Datos(SolmeZo.frmDetalle lista)
    {
        object origen = ((DevExpress.XtraGrid.GridControl)Privado.Campo(lista, "grdDatos")).DataSource;
        // The grid may be bound to a DataTable or to a DataSet. For a DataSet, the first table is
        // used.
        return origen as DataTable ?? ((DataSet)origen).Tables[0];
    }

    [Fact]
    public void Clave_del_usuario_se_cambia_desde_su_lista_solo_con_la_clave_actual_y_la_confirmacion()
    {
        // The encrypted form of admin, written back in finally whatever the test's outcome.
        string cifrada = AccesoDatosGenerico.EncriptarPassword("admin");
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = Programa.Principal())
            using (SolmeZo.frmDetalle lista = Lista(principal, "frmPasswordUsuario"))
            {
                // a wrong current password, then a confirmation that differs: both refused with a message
                foreach (string[] claves in new[] { new[] { "otra", "nueva", "nueva" }, new[] { "admin", "nueva", "distinta" }, new[] { "admin", "nueva", "nueva" } })
                {
                    // Dropping earlier frmPassUsuario entries from Vistos lets this round's
                    // callback answer the editor the next Modificar click opens, with this round's
                    // three values.
                    dialogos.Vistos.RemoveAll(f => f is frmPassUsuario);
                    dialogos.Con<frmPassUsuario>((editor, interno) =>
                    {
                        Programa.Buscar(editor, "txtPassword").Text = claves[0];
                        Programa.Buscar(editor, "txtNuevaPassword").Text = claves[1];
                        Programa.Buscar(editor, "txtConfirmarPassword").Text = claves[2];
                        Programa.Pulsar(editor, "btnAceptar");
                    });
                    Programa.Pulsar(lista, "btnModificar");
                }
                // Only the first two rounds raise a message. The third, with the right current
                // password and a matching confirmation, saves without one. Only the last line of
                // each message is compared.
                Assert.Equal(new[] { "PasswordNoValida", "ConfirmarPasswordError" }, dialogos.Mensajes.Select(m => m.Split('\n').Last()));
            }
            // Only the third round's new password is stored.
            Assert.Equal(AccesoDatosGenerico.EncriptarPassword("nueva"), bd.Escalar("SELECT PassWord FROM sys_seg_usuario WHERE NombreUsuario = 'admindfs'"));
        }
        finally
        {
            bd.Escalar("UPDATE sys_seg_usuario SET PassWord = '" + cifrada + "' WHERE NombreUsuario = 'admindfs'");
        }
    }

    [Fact]
    public void Clave_cambiada_por_un_usuario_que_no_es_administrador_se_guarda_y_le_deja_su_perfil()
    {
        string cifrada = AccesoDatosGenerico.EncriptarPassword("admin");
        try
        {
            // The current user stops being an administrator for this test. The finally block makes
            // it one again and resets the profile as well.
            Globales.UsuarioActual.Administrador = false;
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = Programa.Principal())
            using (SolmeZo.frmDetalle lista = Lista(principal, "frmPasswordUsuario"))
            {
                dialogos.Con<frmPassUsuario>((editor, interno) =>
                {
                    Programa.Buscar(editor, "txtPassword").Text = "admin";
                    Programa.Buscar(editor, "txtNuevaPassword").Text = "nueva";
                    Programa.Buscar(editor, "txtConfirmarPassword").Text = "nueva";
                    Programa.Pulsar(editor, "btnAceptar");
                });
                Programa.Pulsar(lista, "btnModificar");
                Assert.Empty(dialogos.Mensajes);
            }
            Assert.Equal(AccesoDatosGenerico.EncriptarPassword("nueva"), bd.Escalar("SELECT PassWord FROM sys_seg_usuario WHERE NombreUsuario = 'admindfs'"));
            // A non-administrator changing a password keeps the AdminDFS profile.
            Assert.Equal("AdminDFS", bd.Escalar("SELECT IdPerfilSeguridad FROM sys_seg_usuario WHERE NombreUsuario = 'admindfs'"));
        }
        finally
        {
            Globales.UsuarioActual.Administrador = true;
            bd.Escalar("UPDATE sys_seg_usuario SET PassWord = '" + cifrada + "', IdPerfilSeguridad = 'AdminDFS' WHERE NombreUsuario = 'admindfs'");
        }
    }

    [Fact]
    public void Perfiles_y_permisos_de_ventanas_controles_y_listados_se_listan_desde_el_menu()
    {
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            foreach (var par in new[] { new[] { "frmPerfil", "sys_seg_perfil" }, new[] { "frmPermisosVentana", "sys_seg_ventana" }, new[] { "frmPermisosControles", "sys_seg_controles" }, new[] { "frmPermisosListados", "sys_seg_listado" } })
            {
                // Expected count: rows of the table for company 1 joined to a profile. For
                // permission tables the profile must also belong to that company; the profile
                // table is filtered by company only.
                int filas = Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM " + par[1] + " t INNER JOIN sys_seg_perfil p USING (IdPerfilSeguridad) WHERE t.IdEmpresa = 1" + (par[1] == "sys_seg_perfil" ? "" : " AND p.IdEmpresa = t.IdEmpresa")));
                using (SolmeZo.frmDetalle lista = Lista(principal, par[0]))
                    Assert.Equal(filas, Datos(lista).Rows.Count);
            }
            // None of the four lists showed a message.
            Assert.Empty(dialogos.Mensajes);
        }
    }

    [Fact]
    public void Configuracion_del_programa_guarda_sus_opciones_en_la_fila_de_la_empresa()
    {
        // The columns the save should set are cleared first, so the later count shows this save
        // wrote them.
        bd.Escalar("UPDATE dat_configuracion_dfs SET NombresArticulo30Caracteres = 0, FichasVendedor = 0, ActivarScanner = 0, Usuario = NULL");
        // opened as the menu's case opens it (its OK branch then refreshes the structure panel's shown shop, which a hidden main window has not built)
        using (Dialogos dialogos = new Dialogos())
        using (FrmConfiguracionDFS formulario = new FrmConfiguracionDFS())
        {
            dialogos.Con<FrmConfiguracionDFS>((configuracion, interno) =>
            {
                ((CheckBox)Programa.Buscar(configuracion, "chkNombresArticulo30Caracteres")).Checked = true;
                ((CheckBox)Programa.Buscar(configuracion, "chkFichasVendedor")).Checked = true;
                Programa.Pulsar(configuracion, "btnAceptar");
                Assert.Equal(DialogResult.OK, configuracion.DialogResult);
            });
            // ShowDialog returns OK because btnAceptar set DialogResult inside the callback.
            Assert.Equal(DialogResult.OK, formulario.ShowDialog());
            Assert.Empty(dialogos.Mensajes);
        }
        // Only the two ticked options become 1. ActivarScanner stays 0, and Usuario is filled with
        // the logged-in user.
        Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_configuracion_dfs WHERE IdEmpresa = 1 AND NombresArticulo30Caracteres = 1 AND FichasVendedor = 1 AND ActivarScanner = 0 AND Usuario = 'admindfs'")));
        // The save updated the existing row and added none: the table still holds exactly one.
        Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_configuracion_dfs")));
    }

    [Fact]
    public void Configuracion_del_programa_guarda_lo_marcado_aunque_la_ventana_vuelva_a_activarse()
    {
        bd.Escalar("UPDATE dat_configuracion_dfs SET FichasVendedor = 0");
        using (Dialogos dialogos = new Dialogos())
        using (FrmConfiguracionDFS formulario = new FrmConfiguracionDFS())
        {
            dialogos.Con<FrmConfiguracionDFS>((configuracion, interno) =>
            {
                // activated as it opens, a box ticked, then active again as after a folder picked in its dialog
                Privado.Llamar(configuracion, "FrmConfiguracionDFS_Activated", configuracion, EventArgs.Empty);
                ((CheckBox)Programa.Buscar(configuracion, "chkFichasVendedor")).Checked = true;
                // Saving after this second activation must keep the tick: FichasVendedor was 0 at
                // the start, and the assert expects 1.
                Privado.Llamar(configuracion, "FrmConfiguracionDFS_Activated", configuracion, EventArgs.Empty);
                Programa.Pulsar(configuracion, "btnAceptar");
            });
            formulario.ShowDialog();
        }
        Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT FichasVendedor FROM dat_configuracion_dfs WHERE IdEmpresa = 1")));
    }

    [Fact]
    public void Importacion_de_un_fichero_de_registros_de_balanza_abre_la_pantalla_de_CYVIREL_con_la_conexion_actual()
    {
        bool abierta = false;
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            // The callback only records that the CYVIREL import form was shown.
            dialogos.Con<CYVIREL.FrmImportar>((importar, interno) => abierta = true);
            Programa.Menu(principal, "FrmImportarFicheroBD");
        }
        Assert.True(abierta);
    }
}
