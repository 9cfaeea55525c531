/*
 * Runs the tray scheduler against a real MySQL database and a scale connection held by the shared
 * Entorno fixture, and checks each kind of job from start to finish. Each test writes schedules
 * through Programar and starts the scheduler with Arrancar. It then watches a loaded
 * Programacion's Estado until that reaches a final state. Last, it checks what the job produced:
 * frames received by the scale, export files in Carpeta, or the dialog texts collected in
 * Dialogos. The constructor clears the schedule tables and Dispose stops the scheduler, so every
 * test starts with no schedules and no running instance. Tests that add other rows remove them in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ComunicacionesBalPC.ComunicacionesL;
using SchedulerComs;
using Xunit;

/// <summary>The scheduler's jobs, each run by its tray program at its time.</summary>
[Collection("Planificador")]
public class PlanificadorTests : IDisposable
{
    /// <summary>
    /// Shared collection fixture that outlives each test instance, so whatever it accumulates has
    /// to be reset per test.
    /// </summary>
    private readonly Entorno e;
    public PlanificadorTests(Entorno e_)
    {
        // Emptying all three schedule tables is what lets the Single() calls below assume the only
        // loaded schedule is the one the test wrote.
        e = e_;
        foreach (string tabla in new[] { "dat_programacion", "dat_programacion_balanzas", "dat_programacion_backup" })
            e.Escalar("DELETE FROM " + tabla);
        // The dialog list is filled by the scheduler's own threads, hence the lock. Clearing it
        // keeps failure messages and the Contains checks limited to this test.
        lock (e.Dialogos) e.Dialogos.Clear();
    }

    /// <summary>
    /// Joined under the same lock so a dialog added meanwhile cannot break the enumeration. Used as
    /// the failure message of most asserts.
    /// </summary>
    private string Dialogos() { lock (e.Dialogos) return string.Join(" | ", e.Dialogos); }

    // the scheduler is closed after each test, as its tray menu's Cerrar does
    public void Dispose() => e.Parar();

    [Fact]
    public void Comunicaciones_se_lanzan_en_su_minuto_y_hacen_sus_acciones_una_tras_otra_con_el_semaforo_tomado()
    {
        string balanza = e.ArrancarBalanza();
        // Frames already held by the scale are counted so the later checks look only at frames
        // sent by this run.
        int antes = e.Recibidos(balanza).Length;
        // start of day, then end of day, on scale 1, every day at the coming minute
        e.Programar(1, (int)Programacion.REPETICION.DIARIA, Entorno.MinutoDeDisparo(),
            ((int)Accion.ACCIONES.ENVIO_MODIFICACIONES).ToString(), ((int)Accion.ACCIONES.FIN_DE_DIA).ToString());
        e.Arrancar();
        // Single holds because the constructor emptied the tables and only schedule 1 was written.
        Programacion p = e.Programaciones().Single();

        // the named lock is held by the scheduler's connection to its database while the run lasts
        string bloqueo = "SELECT DB FROM information_schema.PROCESSLIST WHERE ID = IS_USED_LOCK('" + ServicioProgramaciones.NOMBRE_SEMAFORO + "')";
        // Both conditions must hold at the same moment: the run is EJECUTANDO and IS_USED_LOCK's
        // holder connection is on e.Bd. This proves the lock is taken while the actions run, not
        // only before them.
        Assert.True(e.Esperar(() => p.Estado == Programacion.ESTADO.EJECUTANDO && Equals(e.Escalar(bloqueo), e.Bd), 180), Dialogos());
        Assert.True(e.Esperar(() => p.Estado == Programacion.ESTADO.TERMINADO, 120), p.Estado + " " + Dialogos());
        // Once TERMINADO is reached the lock must be free. IS_USED_LOCK gives NULL for a free
        // lock, which the check expects as null.
        Assert.True(e.Esperar(() => e.Escalar(bloqueo) == null, 10));

        // each action reached the scale, the second after the first had ended
        Assert.All(p.Acciones, a => Assert.True(a.Finalizada && a.LstCorrectas.Count == 1 && !a.HayErrores, a + ": " + a.LstErroneas.Count + " " + a.LstSinConexion.Count));
        string[] recibidos = e.Recibidos(balanza).Skip(antes).ToArray();
        // Frames are matched by fixed positions: Substring(2, 2) is characters 2–3 and
        // Substring(6, 7) is characters 6–12, so a frame shorter than 13 characters would throw
        // here.
        int finComienzo = Array.FindIndex(recibidos, r => r.Substring(2, 2) == "P0" && r.Substring(6, 7) == "FIN5000");
        int cierre = Array.FindIndex(recibidos, r => r.Substring(2, 2) == "P0" && r.Substring(6, 7) == "INI2000");
        // FindIndex returns -1 when nothing matches, so this range rejects a missing first frame.
        Assert.InRange(finComienzo, 0, int.MaxValue);
        // The lower bound finComienzo + 1 requires the second frame strictly after the first,
        // which is the ordering claim. A -1 also fails here.
        Assert.InRange(cierre, finComienzo + 1, int.MaxValue);
    }

    [Fact]
    public void Una_programacion_cada_cierto_tiempo_se_lanza_en_los_minutos_de_su_inicio_y_no_desde_su_carga()
    {
        e.ArrancarBalanza();
        // every 5 minutes from 10 minutes before the coming minute: due at that minute, not 5 minutes after loading
        DateTime minuto = Entorno.MinutoDeDisparo();
        // The start is 10 minutes before the trigger minute, an exact multiple of the 5-minute
        // period. Counting from the start gives runs at minuto-10, minuto-5 and minuto. Counting
        // from loading would put the first run about 5 minutes after Arrancar, past the wait
        // below.
        e.Programar(10, (int)Programacion.REPETICION.ESPECIFICA, minuto.AddMinutes(-10), ((int)Accion.ACCIONES.ENVIO_MODIFICACIONES).ToString());
        // The period is written into the row before Arrancar, so the scheduler reads it when it
        // loads.
        e.Escalar("UPDATE dat_programacion SET TiempoRepeticion = '00:05:00' WHERE IdProgramacion = 10");
        e.Arrancar();
        Programacion p = e.Programaciones().Single();

        Assert.True(e.Esperar(() => p.Estado == Programacion.ESTADO.TERMINADO, 200), p.Estado + " " + Dialogos());
        // Truncates FechaEjecucion to its minute, because Ticks % TicksPerMinute is the sub-minute
        // remainder. For example, 12:34:27.5 loses 27.5 s and becomes 12:34:00, which must equal
        // the trigger minute.
        Assert.Equal(minuto, p.FechaEjecucion.AddTicks(-(p.FechaEjecucion.Ticks % TimeSpan.TicksPerMinute)));
    }

    [Fact]
    public void Un_listado_programado_escribe_su_fichero_de_exportacion()
    {
        // a payment of yesterday's ticket on scale 1: the daily listing covers the day before
        e.Escalar("INSERT INTO dat_ticket_cabecera (IdEmpresa, IdTienda, IdBalanzaMaestra, IdTicket, NumTicket, Fecha) VALUES (1, 1, 1, 77, 77, NOW() - INTERVAL 1 DAY)");
        // One payment of 12.34 with IdFormaPago 2 on ticket 77, the row the export is later
        // searched for.
        e.Escalar("INSERT INTO dat_ticket_forma_pago (IdEmpresa, IdTienda, IdBalanzaMaestra, IdTicket, IdFormaPago, ImporteFormaPago, NumTicket) VALUES (1, 1, 1, 77, 2, 12.34, 77)");
        // The name keeps the literal yyyyMMddHHmmss. The regex check below expects 14 digits in
        // its place in the written file.
        string fichero = Path.Combine(e.Carpeta, "yyyyMMddHHmmss_formaspago.txt");
        // the filter 004 writes for one ticked scale
        e.Programar(2, (int)Programacion.REPETICIONLISTADOS.DIARIA, Entorno.MinutoDeDisparo(),
            (int)Accion.ACCIONESLISTADOS.FRMLISTADOFORMASPAGO + "| AND ((dat_ticket_forma_pago.IdTienda = 1 and dat_ticket_forma_pago.IdBalanzaMaestra = 1) ) |" + fichero);
        e.Arrancar();
        Programacion p = e.Programaciones().Single();
        // Taken before the run so the date after it can be compared one day later.
        DateTime siguiente = p.FechaProxEjecucion;

        Assert.True(e.Esperar(() => p.Estado == Programacion.ESTADO.TERMINADO, 200), p.Estado + " " + Dialogos());
        string[] escritos = Directory.GetFiles(e.Carpeta, "*_formaspago.txt");
        // Exactly one match is required. A file left with the literal pattern would also match the
        // glob, which is why the name is then checked by regex.
        Assert.Single(escritos);
        Assert.Matches(@"^\d{14}_formaspago\.txt$", Path.GetFileName(escritos[0]));
        string texto = File.ReadAllText(escritos[0]);
        // the payment's row: its method, ticket and amount
        Assert.Contains("Tarjeta  77", texto);
        Assert.Contains("12.34", texto);
        // the next run is the next day at the same time
        Assert.Equal(siguiente.AddDays(1), p.FechaProxEjecucion);
    }

    [Fact]
    public void El_detalle_de_tickets_muestra_cada_importe_con_la_moneda_de_su_tienda()
    {
        // yesterday's tickets of shops 2 (euros, two decimals) and 3 (dollars, no decimals)
        e.Escalar("INSERT INTO dat_tienda (IdEmpresa, IdTienda, Nombre, DecimalesPrecio, Moneda) VALUES (1, 2, 'Tienda 2', 3, 'EUR'), (1, 3, 'Tienda 3', 1, 'USD')");
        e.Escalar("INSERT INTO dat_ticket_cabecera (IdEmpresa, IdTienda, IdBalanzaMaestra, IdTicket, NumTicket, Fecha, ImporteTotal) VALUES (1, 2, 1, 101, 101, NOW() - INTERVAL 1 DAY, 12.34), (1, 3, 1, 102, 102, NOW() - INTERVAL 1 DAY, 15)");
        try
        {
            e.Programar(9, (int)Programacion.REPETICIONLISTADOS.DIARIA, Entorno.MinutoDeDisparo(), (int)Accion.ACCIONESLISTADOS.FRMLISTADODETALLETICKETS +
                "| AND ((dat_ticket_cabecera.IdTienda = 2 and dat_ticket_cabecera.IdBalanzaMaestra = 1) or (dat_ticket_cabecera.IdTienda = 3 and dat_ticket_cabecera.IdBalanzaMaestra = 1) ) |" + Path.Combine(e.Carpeta, "yyyyMMddHHmmss_detalle.txt"));
            e.Arrancar();
            Programacion p = e.Programaciones().Single();
            Assert.True(e.Esperar(() => p.Estado == Programacion.ESTADO.TERMINADO, 200), p.Estado + " " + Dialogos());
            string texto = File.ReadAllText(Directory.GetFiles(e.Carpeta, "*_detalle.txt").Single());
            // 12.34 keeps its two decimals and 15 none, matching each ticket's shop.
            Assert.Contains("12.34 EUR", texto);
            Assert.Contains("15 USD", texto);
        }
        finally
        {
            // Only the shops and tickets added here are removed, since the constructor clears
            // schedule tables only.
            e.Escalar("DELETE FROM dat_ticket_cabecera WHERE IdTienda IN (2, 3)");
            e.Escalar("DELETE FROM dat_tienda WHERE IdTienda IN (2, 3)");
        }
    }

    [Fact]
    public void Las_ventas_por_articulo_son_las_de_la_empresa_en_uso_aunque_no_sea_la_1()
    {
        // company 1 deleted and company 2 in use, with yesterday's sale of cheese on its scale 1 of shop 1
        e.Escalar("INSERT INTO dat_empresa (IdEmpresa, NombreEmpresa, Operacion) VALUES (2, 'Empresa 2', 'A')");
        e.Escalar("UPDATE dat_empresa SET Operacion = 'B' WHERE IdEmpresa = 1");
        e.Escalar("INSERT INTO dat_tienda (IdEmpresa, IdTienda, Nombre, DecimalesPrecio) VALUES (2, 1, 'Tienda 1', 0)");
        // Company 2's ticket uses shop 1 and scale 1, the same ids the filter names, so only
        // IdEmpresa decides whose sales are listed.
        e.Escalar("INSERT INTO dat_ticket_cabecera (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, TipoVenta, IdTicket, NumTicket, Fecha) VALUES (2, 1, 1, 1, 0, 78, 78, NOW() - INTERVAL 1 DAY)");
        e.Escalar("INSERT INTO dat_ticket_linea (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, TipoVenta, IdTicket, IdLineaTicket, IdArticulo, Descripcion, Peso, ImporteConDtoTotal, EstadoLinea) VALUES (2, 1, 1, 1, 0, 78, 1, 9, 'Queso', 1, 7.5, 0)");
        try
        {
            e.Programar(7, (int)Programacion.REPETICIONLISTADOS.DIARIA, Entorno.MinutoDeDisparo(), (int)Accion.ACCIONESLISTADOS.FRMVENTASPORARTICULO +
                "| AND ((dat_ticket_cabecera.IdTienda = 1 and dat_ticket_cabecera.IdBalanzaMaestra = 1) ) |" + Path.Combine(e.Carpeta, "yyyyMMddHHmmss_ventas.txt"));
            e.Arrancar();
            Programacion p = e.Programaciones().Single();
            Assert.True(e.Esperar(() => p.Estado == Programacion.ESTADO.TERMINADO, 200), p.Estado + " " + Dialogos());
            // '9-Queso' is the article id joined to its description as the listing prints it.
            Assert.Contains("9-Queso", File.ReadAllText(Directory.GetFiles(e.Carpeta, "*_ventas.txt").Single()));
        }
        finally
        {
            e.Escalar("DELETE FROM dat_ticket_linea WHERE IdEmpresa = 2");
            e.Escalar("DELETE FROM dat_ticket_cabecera WHERE IdEmpresa = 2");
            e.Escalar("DELETE FROM dat_tienda WHERE IdEmpresa = 2");
            e.Escalar("DELETE FROM dat_empresa WHERE IdEmpresa = 2");
            // Company 1 is set back to 'A' last, after company 2's rows are gone.
            e.Escalar("UPDATE dat_empresa SET Operacion = 'A' WHERE IdEmpresa = 1");
        }
    }

    [Fact]
    public void Un_listado_que_falla_en_la_base_de_datos_acaba_cancelado_y_queda_para_el_dia_siguiente()
    {
        e.Programar(8, (int)Programacion.REPETICIONLISTADOS.DIARIA, Entorno.MinutoDeDisparo(), (int)Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZA +
            "| AND ((dat_tienda.IdTienda = 1 and dat_balanza.IdBalanza = 1) )  LEFT JOIN|" + Path.Combine(e.Carpeta, "yyyyMMddHHmmss_articulos.txt"));
        e.Arrancar();
        Programacion p = e.Programaciones().Single();
        // Read after loading and before the failure, so it is the date computed at load.
        DateTime siguiente = p.FechaProxEjecucion;
        // the listing's query fails: a table it reads is missing
        e.Escalar("RENAME TABLE dat_grupo_articulos TO dat_grupo_articulos_fuera");
        try
        {
            // A listing whose query fails ends as CANCELADO rather than TERMINADO.
            Assert.True(e.Esperar(() => p.Estado == Programacion.ESTADO.CANCELADO, 200), p.Estado + " " + Dialogos());
            // The error shown to the user must name the missing table.
            Assert.True(e.Esperar(() => Dialogos().Contains("dat_grupo_articulos"), 10), Dialogos());
            // Even after the failure the next run moves one day forward, so the job is not retried
            // the same day.
            Assert.Equal(siguiente.AddDays(1), p.FechaProxEjecucion);
        }
        finally { e.Escalar("RENAME TABLE dat_grupo_articulos_fuera TO dat_grupo_articulos"); }
    }

    [Fact]
    public void Una_copia_programada_vuelca_la_base_de_datos_con_las_credenciales_de_cnnString()
    {
        // The backup row for schedule 3 points at this test's own schema through DATABASE() and
        // stores no user or password. The dump therefore has to authenticate with the connection
        // string's credentials.
        e.Escalar("INSERT INTO dat_programacion_backup (IdEmpresa, IdProgramacion, Servidor, Puerto, NombreBD) VALUES (1, 3, '127.0.0.1', 3306, DATABASE())");
        e.Programar(3, (int)Programacion.REPETICIONBACKUP.DIARIA, Entorno.MinutoDeDisparo(),
            (int)Accion.ACCIONESBACKUP.BACKUP + "||" + Path.Combine(e.Carpeta, "yyyyMMddHHmmss_copia.sql"));
        e.Arrancar();
        Programacion p = e.Programaciones().Single();

        // Waiting for either final state means a failed dump shows up here as CANCELADO instead of
        // a timeout. The next assert then says which state it was.
        Assert.True(e.Esperar(() => p.Estado == Programacion.ESTADO.TERMINADO || p.Estado == Programacion.ESTADO.CANCELADO, 200), p.Estado + " " + Dialogos());
        Assert.Equal(Programacion.ESTADO.TERMINADO, p.Estado);
        string[] copias = Directory.GetFiles(e.Carpeta, "*_copia.sql");
        Assert.Single(copias);
        string volcado = File.ReadAllText(copias[0]);
        Assert.Contains("CREATE TABLE `dat_programacion_backup`", volcado);
        // The schedule's own row must be in the dump as the quoted value 'Programacion 3'.
        Assert.Contains("'Programacion 3'", volcado);
    }

    [Fact]
    public void Una_ejecucion_manual_y_los_ficheros_de_actualizacion_y_borrado_de_004_se_recogen()
    {
        string balanza = e.ArrancarBalanza();
        // a schedule far from now keeps the scheduler running
        e.Programar(4, (int)Programacion.REPETICION.DIARIA, DateTime.Now.AddHours(-3), ((int)Accion.ACCIONES.RECOGIDA_VENTAS).ToString());
        e.Arrancar();
        // Only schedule 4 is loaded before the manual file is written.
        Assert.Equal(new[] { 4 }, e.Programaciones().Select(x => x.IdProgramacion));

        // the manual run as 004's "execute now" saves it: end of day on scale 1
        var acciones = new ListActions { new Accion(1, Accion.ACCIONES.FIN_DE_DIA) };
        new Programacion(new List<Balanza> { new Balanza(1, 1, 1) { TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H, DirIPBalanza = Entorno.IpBalanza, DireccionLogica = "01" } }, acciones, DateTime.Now)
            .Guardar(ServicioProgramaciones.RUTA_PROGS);
        // IsManual separates the file's run from schedule 4, which stays loaded alongside it.
        Assert.True(e.Esperar(() => e.Programaciones().Any(x => x.IsManual && x.Estado == Programacion.ESTADO.TERMINADO), 120), Dialogos());
        Programacion manual = e.Programaciones().Single(x => x.IsManual);
        Assert.Single(manual.Acciones.Single().LstCorrectas);
        // No baseline count here: any frame with the marker in the scale's history passes.
        Assert.Contains(e.Recibidos(balanza), r => r.Substring(2, 2) == "P0" && r.Substring(6, 7) == "INI2000");
        // a finished manual run removes its file, so 004 may start another
        Assert.False(File.Exists(ServicioProgramaciones.RUTA_PROGS));

        // 004 saves a changed schedule and leaves update_4.txt: the schedule is loaded again
        e.Escalar("UPDATE dat_programacion SET NombreProgramacion = 'Renombrada' WHERE IdProgramacion = 4");
        // true leaves update_4.txt and false leaves delete_4.txt, as the checks that follow show.
        Mantenimientos.Programacion.FrmProgramacionComs.GrabarActualizacionScheduler(true, 4);
        Assert.True(File.Exists(Path.Combine(e.Carpeta, "update_4.txt")));
        // the scheduler deletes the marker after it reloads the schedule
        Assert.True(e.Esperar(() => e.Programaciones().Any(x => x.IdProgramacion == 4 && x.NombreProgramacion == "Renombrada") && !File.Exists(Path.Combine(e.Carpeta, "update_4.txt")), 20), Dialogos());

        // and deactivating it leaves delete_4.txt: the schedule is dropped
        Mantenimientos.Programacion.FrmProgramacionComs.GrabarActualizacionScheduler(false, 4);
        // Both the schedule's removal and the marker's deletion are required, so a dropped
        // schedule with a leftover marker fails.
        Assert.True(e.Esperar(() => !e.Programaciones().Any(x => x.IdProgramacion == 4) && !File.Exists(Path.Combine(e.Carpeta, "delete_4.txt")), 20), Dialogos());
    }

    [Fact]
    public void Una_programacion_que_espera_al_semaforo_y_se_desactiva_ya_no_se_ejecuta()
    {
        string balanza = e.ArrancarBalanza();
        int antes = e.Recibidos(balanza).Length;
        // 004's communications window holds the named lock, so the schedule waits in the queue at its minute
        using (var otra = new MySql.Data.MySqlClient.MySqlConnection(Servidor.Cadena(e.Bd)))
        {
            otra.Open();
            // GET_LOCK with timeout 0 takes the named lock at once from a separate connection. It
            // stays held until RELEASE_LOCK or until the using block closes that connection.
            new MySql.Data.MySqlClient.MySqlCommand("SELECT GET_LOCK('" + ServicioProgramaciones.NOMBRE_SEMAFORO + "', 0)", otra).ExecuteScalar();
            DateTime minuto = Entorno.MinutoDeDisparo();
            e.Programar(6, (int)Programacion.REPETICION.DIARIA, minuto, ((int)Accion.ACCIONES.ENVIO_MODIFICACIONES).ToString());
            e.Arrancar();
            Programacion p = e.Programaciones().Single();
            // Waits until 10 seconds past the trigger minute, so the schedule has reached its
            // minute and is queued behind the held lock.
            Assert.True(e.Esperar(() => DateTime.Now > minuto.AddSeconds(10), 200));

            // deactivated in 004 while it waits, then the lock is freed: it does not run
            Mantenimientos.Programacion.FrmProgramacionComs.GrabarActualizacionScheduler(false, 6);
            // The list must be empty: the deactivated schedule left it while still waiting.
            Assert.True(e.Esperar(() => !e.Programaciones().Any() && !File.Exists(Path.Combine(e.Carpeta, "delete_6.txt")), 20), Dialogos());
            // Freeing the lock is the event that would let a still-queued run go ahead.
            new MySql.Data.MySqlClient.MySqlCommand("SELECT RELEASE_LOCK('" + ServicioProgramaciones.NOMBRE_SEMAFORO + "')", otra).ExecuteScalar();
            // Assert.False means Estado must stay ESPERANDO for the full 15-second wait on the
            // reference taken earlier. Any change would mean the dropped schedule moved on.
            Assert.False(e.Esperar(() => p.Estado != Programacion.ESTADO.ESPERANDO, 15), p.Estado + " " + Dialogos());
            // The scale received no new frames compared with the count taken before the schedule
            // existed.
            Assert.Equal(antes, e.Recibidos(balanza).Length);
        }
    }

    [Fact]
    public void Una_ejecucion_manual_se_cancela_desde_su_alerta_y_al_cerrarla_se_cierra_el_programa()
    {
        e.ArrancarBalanza();
        // 004 leaves the manual run (end of day on scale 1) and starts the scheduler, which has no
        // schedule of its own and stays for the file
        new Programacion(new List<Balanza> { new Balanza(1, 1, 1) { TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H } },
            new ListActions { new Accion(1, Accion.ACCIONES.FIN_DE_DIA) }, DateTime.Now).Guardar(ServicioProgramaciones.RUTA_PROGS);
        // No schedule row was written, so the manual file is the scheduler's only work.
        e.Arrancar();
        // Waits only for EJECUTANDO so the cancel click arrives while the action is still in
        // progress.
        Assert.True(e.Esperar(() => e.Programaciones().Any(x => x.Estado == Programacion.ESTADO.EJECUTANDO), 60), Dialogos());
        Programacion manual = e.Programaciones().Single();

        // Invoke runs the click on the alert form's own UI thread and waits for it to return,
        // since controls may only be touched from their thread.
        manual.FrmAlerta.Invoke(new Action(manual.FrmAlerta.BtnCancelar.PerformClick));
        Assert.True(e.Esperar(() => manual.Estado == Programacion.ESTADO.CANCELADO, 60), manual.Estado + " " + Dialogos());
        Assert.True(manual.Acciones.Single().Cancelada);
        // A cancelled manual run also removes its file.
        Assert.False(File.Exists(ServicioProgramaciones.RUTA_PROGS));

        // closing the alert of the only, finished manual run closes the scheduler
        manual.FrmAlerta.BeginInvoke(new Action(manual.FrmAlerta.BtnCerrar.PerformClick));
        // The close click goes through BeginInvoke, which does not wait, because closing shuts the
        // scheduler down. Principal() returning null shows its main form is gone.
        Assert.True(e.Esperar(() => e.Principal() == null, 30), Dialogos());
    }

    [Fact]
    public void Con_RGI_en_marcha_y_una_programacion_de_comunicaciones_activa_avisa_y_no_arranca()
    {
        // An active communications schedule is needed for the RGI check to refuse to start.
        e.Programar(5, (int)Programacion.REPETICION.DIARIA, DateTime.Now.AddHours(-3), ((int)Accion.ACCIONES.FIN_DE_DIA).ToString());
        // a process named RGI (the check looks at the name only)
        string rgi = Path.Combine(e.Carpeta, "RGI");
        // A copy of /bin/sleep named RGI gives a running process with that name; the process name
        // comes from the file name.
        File.Copy("/bin/sleep", rgi, true);
        // chmod +x makes the copy executable before it is started.
        Process.Start("chmod", "+x \"" + rgi + "\"").WaitForExit();
        // An argument of 120 keeps the process alive through the checks. Kill in finally ends it
        // even when an assert fails.
        using (Process proceso = Process.Start(rgi, "120"))
        {
            try
            {
                // The entry point has to return within the limit instead of staying open.
                Assert.True(e.EjecutarMain(30), "Main did not return: " + Dialogos());
                // The warning text must contain RGIRunning, and no main form may remain
                // afterwards.
                Assert.Contains("RGIRunning", Dialogos());
                Assert.Null(e.Principal());
            }
            finally { proceso.Kill(); }
        }
    }
}
