/*
 * Tests the schedule screens, starting from the list of schedules. The communications test nests
 * Dialogos handlers, so that the frmProgramacion handler registers the FrmProgramacionComs one
 * before pressing the button that opens it. RUTA_UPDATES is a static path that is pointed at a
 * temporary folder and restored in finally, so notice files land where the test can look for them.
 * ConLista opens the list the way the main window loads it. The other tests check the time column,
 * opening a schedule that has no scales, and a new backup that is never saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using Mantenimientos.Programacion;
using Xunit;

[Collection("BD")]
public class ProgramacionTests
{
    private readonly BaseMantenimientos bd;

    public ProgramacionTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        Programa.Entrar();
    }

    [Fact]
    public void Programacion_de_comunicaciones_se_guarda_con_sus_balanzas_y_acciones_desde_la_lista_de_programaciones()
    {
        bd.Escalar("DELETE FROM dat_programacion; DELETE FROM dat_programacion_balanzas");
        // the notice files for the scheduler go to a folder of the test (the program's own c:\ path is a Windows drive)
        string carpeta = Path.Combine(Path.GetTempPath(), "programacion" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(carpeta);
        string rutaUpdates = SchedulerComs.ServicioProgramaciones.RUTA_UPDATES;
        // The file name keeps "update_.txt", and the schedule id is added after the underscore,
        // giving update_1.txt for the first schedule.
        SchedulerComs.ServicioProgramaciones.RUTA_UPDATES = Path.Combine(carpeta, "update_.txt");
        // the scheduler's shortcut in the Startup folder (Mono names none: the program makes ~/.config/autostart for it)
        string acceso = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "autostart", "SchedulerComs.url");
        try
        {
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = Programa.Principal())
        {
            principal.CargarFormulario("FrmDetalleProgramacion", "FrmDetalleProgramacion");
            var lista = Assert.IsType<FrmDetalleProgramacion>(Privado.Campo(principal, "formulario"));
            lista.Show();
            Application.DoEvents();
            // Three forms are chained here: btnNuevo on the list opens frmProgramacion, its
            // btnComunicaciones opens FrmProgramacionComs, and each handler is registered before
            // the click that opens its form.
            dialogos.Con<frmProgramacion>((programacion, interno) =>
            {
                interno.Con<FrmProgramacionComs>((coms, interno2) =>
                {
                    Programa.Buscar(coms, "txtNombre").Text = "Noche";
                    ((Mantenimientos.Controls.CustomDate)Privado.Campo(coms, "dtpFecha")).Value = DateTime.Today.AddDays(1);
                    ((ComboBox)Privado.Campo(coms, "cboRepeticion")).SelectedIndex = 2;
                    // The tree lists stores with their scales as child nodes, so only second-level
                    // nodes are checked; this selects every scale.
                    TreeView arbol = (TreeView)Privado.Campo(coms, "scalesTreeList");
                    foreach (TreeNode balanza in arbol.Nodes.Cast<TreeNode>().SelectMany(t => t.Nodes.Cast<TreeNode>()))
                        balanza.Checked = true;
                    ((ComboBox)Privado.Campo(coms, "cboPrimero")).SelectedValue = Convert.ToInt32(SchedulerComs.Accion.ACCIONES.ENVIO_MODIFICACIONES);
                    ((ComboBox)Privado.Campo(coms, "cboSegundo")).SelectedValue = Convert.ToInt32(SchedulerComs.Accion.ACCIONES.FIN_DE_DIA);
                    Programa.Pulsar(coms, "btnAceptar");
                });
                Programa.Pulsar(programacion, "btnComunicaciones");
            });
            // This click starts the whole chain, and the list is closed before the messages are
            // checked.
            Programa.Pulsar(lista, "btnNuevo");
            lista.Close();
            Assert.Empty(dialogos.Mensajes);
        }
        }
        finally
        {
            // The static path is restored even when the chain fails. Scheduler processes are found
            // by reading /proc/<pid>/cmdline, and processes whose file cannot be read are skipped.
            SchedulerComs.ServicioProgramaciones.RUTA_UPDATES = rutaUpdates;
            // the scheduler that the saved schedule started from the test's folder is closed
            foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcesses())
                try { if (File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(Application.StartupPath + "/SchedulerComs.exe")) p.Kill(); } catch (IOException) { }
        }
        // Schedule 1 was saved active, so its notice file must exist in the test folder.
        Assert.True(File.Exists(Path.Combine(carpeta, "update_1.txt")));
        // an active schedule starts the scheduler and leaves its shortcut in the Startup folder
        Assert.Contains("URL=file:///" + Application.StartupPath + "\\SchedulerComs.exe", File.ReadAllText(acceso));
        // The shortcut is deleted so that later runs start without it.
        File.Delete(acceso);
        // A single schedule must exist for company 1, named Noche and active (1).
        Assert.Equal("Noche:1", bd.Escalar("SELECT CONCAT(NombreProgramacion, ':', Activa) FROM dat_programacion WHERE IdEmpresa = 1"));
        int balanzas = Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_balanza WHERE IdEmpresa = 1"));
        // Two actions, one first and one second, were chosen for every scale, so each scale must
        // have rows with Orden 1 and 2.
        Assert.Equal(2 * balanzas, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_programacion_balanzas WHERE IdEmpresa = 1 AND Orden IN (1, 2)")));
    }

    /// <summary>Opens the schedule list (loaded and formatted) and hands it to accion.</summary>
    private static void ConLista(Action<FrmDetalleProgramacion> accion)
    {
        // Opens the list the way the main window loads a menu action, and lets pending messages
        // run before accion works with the list.
        using (frmPrincipalManten principal = Programa.Principal())
        {
            principal.CargarFormulario("FrmDetalleProgramacion", "FrmDetalleProgramacion");
            var lista = Assert.IsType<FrmDetalleProgramacion>(Privado.Campo(principal, "formulario"));
            lista.Show();
            Application.DoEvents();
            accion(lista);
            lista.Close();
        }
    }

    [Fact]
    public void Lista_de_programaciones_muestra_la_hora_en_una_sola_columna_de_horas_y_minutos()
    {
        using (Dialogos dialogos = new Dialogos())
            ConLista(lista =>
            {
                var vista = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(lista, "grvAutomatico");
                // Exactly one column must be bound to Hora, and it must show hours and minutes in
                // a single column.
                Assert.Single(vista.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>(), c => c.FieldName == "Hora");
                Assert.Equal("HH:mm", vista.Columns["Hora"].DisplayFormat.FormatString);
            });
    }

    [Fact]
    public void Programacion_sin_balanzas_se_abre_para_modificarla()
    {
        bd.Escalar("DELETE FROM dat_programacion; DELETE FROM dat_programacion_balanzas");
        // schedule 1 has no scales left; schedule 2 sends to scale 9
        bd.Escalar("INSERT INTO dat_programacion (IdEmpresa, IdProgramacion, NombreProgramacion, Fecha, Repeticion, Activa) VALUES (1, 1, 'Noche', NOW(), 1, 0), (1, 2, 'Tarde', NOW(), 1, 0)");
        bd.Escalar("INSERT INTO dat_programacion_balanzas (IdEmpresa, IdProgramacion, IdTienda, IdBalanza, IdAccion, Orden) VALUES (1, 2, 1, 9, 1, 1)");
        string abierta = null;
        using (Dialogos dialogos = new Dialogos())
        {
            // The handler records which schedule the communications editor opened, using its code
            // box.
            dialogos.Con<FrmProgramacionComs>((coms, interno) => abierta = Programa.Buscar(coms, "txtCodigo").Text);
            ConLista(lista =>
            {
                var vista = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(lista, "grvAutomatico");
                // Focuses the row of schedule 1, the one with no scales; if no row has
                // IdProgramacion 1, First throws.
                vista.FocusedRowHandle = Enumerable.Range(0, vista.RowCount).First(h => Equals(vista.GetDataRow(h)["IdProgramacion"], 1));
                Programa.Pulsar(lista, "btnModificar");
            });
            Assert.Empty(dialogos.Mensajes);
        }
        // A code of "1" shows that schedule 1 opened for editing although it has no scales, with
        // no message shown.
        Assert.Equal("1", abierta);
    }

    [Fact]
    public void Copia_de_seguridad_nueva_que_no_se_guarda_no_avisa_al_programador()
    {
        bd.Escalar("DELETE FROM dat_programacion; DELETE FROM dat_programacion_balanzas");
        // the notice's name gets the id after each "_", so the folder has none
        string carpeta = Path.Combine(Path.GetTempPath(), "copia" + Guid.NewGuid().ToString("N"));
        // A fresh empty folder lets the final check prove that no notice file was written.
        Directory.CreateDirectory(carpeta);
        string rutaUpdates = SchedulerComs.ServicioProgramaciones.RUTA_UPDATES;
        SchedulerComs.ServicioProgramaciones.RUTA_UPDATES = Path.Combine(carpeta, "update_.txt");
        try
        {
            using (Dialogos dialogos = new Dialogos())
            {
                dialogos.Con<frmProgramacion>((programacion, interno) =>
                {
                    // The backup editor is given a name but no file and is accepted, which is
                    // expected to refuse the save.
                    interno.Con<FrmProgramacionBackUp>((copia, interno2) =>
                    {
                        // a name but no file: the save is refused
                        Programa.Buscar(copia, "txtNombre").Text = "Copia";
                        Programa.Pulsar(copia, "btnAceptar");
                    });
                    Programa.Pulsar(programacion, "btnBackUp");
                });
                ConLista(lista => Programa.Pulsar(lista, "btnNuevo"));
            }
        }
        finally
        {
            SchedulerComs.ServicioProgramaciones.RUTA_UPDATES = rutaUpdates;
        }
        // Neither a schedule row nor a notice file may exist after the refused save.
        Assert.Equal(0, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_programacion")));
        Assert.Empty(Directory.GetFiles(carpeta));
    }
}
