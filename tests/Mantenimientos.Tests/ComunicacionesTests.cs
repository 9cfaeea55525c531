/*
 * Drives the start panel's scale jobs end to end against a scale simulator process run under mono.
 * The simulator listens on a loopback address and logs each record it receives to a file.
 * BalanzaSimulada starts that process, waits for its ready line and reads the received records
 * back. ComunicacionesTests first rewrites the communications settings file and the scale rows
 * through Preparar. Each test then opens the main window, ticks scales in the shop tree and
 * invokes the panel's private click handlers. Results are checked in the simulator's log and in
 * tables filled by the communicator's own threads, which Esperar polls. Dispose puts the settings
 * file back after each test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FuncionesCom;
using Mantenimientos;
using Mantenimientos.Controls;
using Xunit;

/// <summary>
/// The stand-in scale (stubs/scale) at ip:3000, answering this PC at 127.0.121.1:3001, in a
/// folder of its own, with the sales it holds.
/// </summary>
public sealed class BalanzaSimulada : IDisposable
{
    /// <summary>
    /// A fresh folder per instance, named from a new GUID, so simulators in one test never share
    /// their sales or received-record files.
    /// </summary>
    public readonly string Carpeta = Path.Combine(Path.GetTempPath(), "mant_balanza_" + Guid.NewGuid().ToString("N"));
    private readonly Process proceso;

    /// <summary>
    /// ip is where the simulator listens, on port 3000, and pc is where it sends, on port 3001;
    /// ventas becomes its sales file, which is empty by default.
    /// </summary>
    public BalanzaSimulada(string ip, string ventas = "", string pc = "127.0.121.1")
    {
        Directory.CreateDirectory(Carpeta);
        string fichero = Path.Combine(Carpeta, "ventas.txt");
        File.WriteAllText(fichero, ventas);
        // Output is redirected to learn when the simulator is ready, and input is redirected to
        // stop it.
        proceso = Process.Start(new ProcessStartInfo("mono", "EscalaSimulada.exe --ip " + ip + " --rx 3000 --pc " + pc + " --tx 3001 --ventas \"" + fichero + "\" --carpeta \"" + Carpeta + "\"")
        { WorkingDirectory = Application.StartupPath, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
        string linea;
        // Blocks until a line starting with Escuchando appears, so tests only send once the
        // simulator listens; if the process exits first, ReadLine returns null and the loop ends
        // anyway.
        while ((linea = proceso.StandardOutput.ReadLine()) != null && !linea.StartsWith("Escuchando")) { }
        // A background thread keeps draining output so a full pipe cannot stall the simulator, and
        // it does not keep the test host alive.
        new Thread(() => { while (proceso.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
    }

    /// <summary>Records the scale has received.</summary>
    public string[] Recibidos()
    {
        // Searches subfolders too and returns an empty array when nothing has been received, so
        // callers can use Length and Skip without null checks.
        string f = Directory.GetFiles(Carpeta, "recibidos.txt", SearchOption.AllDirectories).FirstOrDefault();
        return f == null ? new string[0] : File.ReadAllLines(f);
    }

    public void Dispose()
    {
        // Asks the simulator to quit and kills it after three seconds; errors are swallowed so
        // disposing never hides the test's own failure.
        try { proceso.StandardInput.WriteLine("salir"); if (!proceso.WaitForExit(3000)) proceso.Kill(); } catch { }
        try { Directory.Delete(Carpeta, true); } catch { }
    }
}

/// <summary>
/// The scale jobs of the start panel's buttons (FrmComunicaciones) against a stand-in scale: the
/// fixture's scale at 127.0.121.2, this PC at 127.0.121.1, and the communications' own settings
/// file pointed at the test schema.
/// </summary>
[Collection("BD")]
public class ComunicacionesTests : IDisposable
{
    private readonly BaseMantenimientos bd;
    private readonly string rutaConfig = Path.Combine(Application.StartupPath, "ComunicacionesBalPCInterface.exe.config");
    private readonly string configOriginal;

    public ComunicacionesTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        // Logs in and prepares the schema before each test; the settings file text as it was is
        // kept for Dispose.
        bd.Entrar();
        configOriginal = Preparar(bd);
    }

    /// <summary>
    /// Points the communications' settings file at the test schema (returns the file as it was),
    /// gives the communications lock a name of this test's own, and sets this PC, the script's
    /// scale (127.0.121.2, model 500) and its configuration profile as the program stores them.
    /// </summary>
    internal static string Preparar(BaseMantenimientos bd)
    {
        string rutaConfig = Path.Combine(Application.StartupPath, "ComunicacionesBalPCInterface.exe.config");
        string configOriginal = File.ReadAllText(rutaConfig);
        // Replaces the value of each key matching [TU](Picker|Sender)DB, which covers four
        // possible names, and keeps the key part through ${1}. For example, key="TPickerDB"
        // value="old" becomes key="TPickerDB" with the test schema as its value.
        File.WriteAllText(rutaConfig, System.Text.RegularExpressions.Regex.Replace(configOriginal, "(key=\"[TU](Picker|Sender)DB\" value=\")[^\"]*", "${1}" + bd.Bd));
        // The four static picker and sender objects, for data and for tickets, are built anew once
        // the file names the test schema.
        ConfiguracionApp.UPDATES_PICKER_DB = new Picker(ConfiguracionApp.TIPO_TRAN.Datos);
        ConfiguracionApp.UPDATES_SENDER_DB = new Sender(ConfiguracionApp.TIPO_TRAN.Datos);
        ConfiguracionApp.TICKETS_PICKER_DB = new Picker(ConfiguracionApp.TIPO_TRAN.Tickets);
        ConfiguracionApp.TICKETS_SENDER_DB = new Sender(ConfiguracionApp.TIPO_TRAN.Tickets);
        // the database lock of the communications is server-wide: one of this test's own
        SchedulerComs.ServicioProgramaciones.NOMBRE_SEMAFORO = "semaforo_" + bd.Bd;
        // this PC, the scale as the panel stores it, and its configuration profile
        bd.Escalar("UPDATE dat_empresa SET Dir_IP = '127.0.121.1' WHERE IdEmpresa = 1");
        // Scale 1 of shop 1 gets the simulator's address, ports 3000 and 3001 as BalanzaSimulada
        // uses them, and configuration profile 1.
        bd.Escalar("UPDATE dat_balanza SET BalanzaTradicional = 20, "
            + "Dir_IP = '127.0.121.2', Dir_IP_Publica = '127.0.121.2', PuertoRecepcion_Rx = 3000, PuertoEnvio_Tx = 3001, IdConfiguracion = 1 WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1");
        // INSERT IGNORE leaves an existing profile 1 as it is, so the update that follows always
        // finds a row.
        bd.Escalar("INSERT IGNORE INTO dat_configuracion (IdEmpresa, IdConfiguracion) VALUES (1, 1)");
        // The inner query runs first and builds one assignment per numeric or text column other
        // than Grupo; a column Precio would yield `Precio` = COALESCE(`Precio`, '0'). Every NULL
        // in those columns thus becomes 0 while set values stay. group_concat_max_len is raised
        // because MySQL's default of 1024 characters would cut the list short.
        bd.Escalar("UPDATE dat_configuracion SET Grupo = '00', " + bd.Escalar("SET SESSION group_concat_max_len = 65536; SELECT GROUP_CONCAT(CONCAT('`', column_name, '` = COALESCE(`', column_name, '`, ''0'')')) " +
            "FROM information_schema.columns WHERE table_schema = DATABASE() AND table_name = 'dat_configuracion' AND column_name <> 'Grupo' " +
            "AND data_type IN ('int', 'tinyint', 'smallint', 'bigint', 'decimal', 'double', 'float', 'varchar', 'char', 'text')"));
        return configOriginal;
    }

    /// <summary>
    /// Writes back the settings file text read in the constructor.
    /// </summary>
    public void Dispose() => File.WriteAllText(rutaConfig, configOriginal);

    /// <summary>The value of the query once it has one (the scale's records are stored by the communicator's own threads).</summary>
    private object Esperar(string sql)
    {
        object v = null;
        // Polls every 200 ms for up to 15 seconds, pumping messages in between so UI-thread work
        // can finish. It returns null if nothing appears, which Convert.ToDecimal turns into 0, so
        // the assertion fails with that value.
        for (DateTime fin = DateTime.Now.AddSeconds(15); (v = bd.Escalar(sql)) == null && DateTime.Now < fin; Thread.Sleep(200))
            Application.DoEvents();
        return v;
    }

    /// <summary>Answers the next file dialog with this file, as a user picks it.</summary>
    internal static void ElegirFichero(string ruta)
    {
        // The file dialog's form is a private nested type of CommonDialog, found by reflection so
        // it can be recognised among the open forms.
        Type tipo = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
        // A Windows Forms timer ticks on the UI thread, so it fires inside the dialog's modal
        // loop; callers start it before the click that opens the dialog.
        System.Windows.Forms.Timer reloj = new System.Windows.Forms.Timer { Interval = 150 };
        reloj.Tick += delegate
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType() == tipo && x.Visible);
            if (f == null) return;
            // Stopped first so the dialog is answered only once.
            reloj.Stop();
            // Fills the dialog's private file-name box and calls its private open handler, as a
            // click on the open button would.
            FileDialog dialogo = (FileDialog)Privado.Campo(f, "owner");
            ((ComboBox)Privado.Campo(dialogo, "fileNameComboBox")).Text = ruta;
            Privado.Llamar(dialogo, "OnClickOpenSaveButton", dialogo, EventArgs.Empty);
        };
        reloj.Start();
    }

    // one HV ticket of the scale: article 4711 weighed, 2.000 kg at 2.35, total 4.70
    private static string Ticket(int numero) => "HV" + numero.ToString("000000") + "T" + "00" + "F" + "0" + "0" + "000000470" + "0" + "00" + "00" + "000001" + "00000"
        + "004711" + "0" + "0" + "000000470" + "00" + "1000" + "002000" + "0000235" + "000" + new string('0', 39) + "0" + DateTime.Now.ToString("yyMMddHHmm");

    [Fact]
    public void Botones_del_panel_inicializan_envian_cierran_el_dia_y_mandan_un_fichero_tx_a_la_balanza()
    {
        // Empties the ticket and end-of-day tables, so the totals and counts below come only from
        // the two tickets the simulator holds, at 4.70 each.
        bd.Escalar("DELETE FROM dat_ticket_cabecera; DELETE FROM dat_fin_de_dia");
        // Respuesta Yes answers each confirmation the panel asks.
        using (BalanzaSimulada balanza = new BalanzaSimulada("127.0.121.2", Ticket(101) + "\r\n" + Ticket(102) + "\r\n"))
        using (Dialogos dialogos = new Dialogos { Respuesta = DialogResult.Yes })
        using (frmPrincipalManten principal = EstructuraTests.AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi))
        {
            // the scale is ticked in the panel's tree
            TreeView arbol = (TreeView)Privado.Campo(multi, "treeTiendasBalanzas");
            // Only the node whose text ends with Balanza 1, under the first shop, is ticked, so
            // every job targets that one scale.
            arbol.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.EndsWith("Balanza 1")).Checked = true;

            // initialisation (asked first): the scale gets the initialisation order
            Privado.Llamar(menu, "btnInicializacion_Click", menu, EventArgs.Empty);
            Assert.Single(dialogos.Mensajes);
            Assert.Contains(balanza.Recibidos(), r => r.StartsWith("01KH000800E5"));

            // send changes: a start of day closed by its P0 FIN
            int antes = balanza.Recibidos().Length;
            Privado.Llamar(menu, "btnEnvioModificaciones_Click", menu, EventArgs.Empty);
            Assert.Single(dialogos.Mensajes);
            Assert.Contains(balanza.Recibidos().Skip(antes), r => r.StartsWith("01P000FIN"));

            // end of day: its close is stored, and the scale's tickets once (the initialisation collected them already)
            Privado.Llamar(menu, "btnCierreTienda_Click", menu, EventArgs.Empty);
            Assert.Single(dialogos.Mensajes);
            // The end-of-day total sums both tickets: 4.70 + 4.70 = 9.40.
            Assert.Equal(9.40m, Convert.ToDecimal(Esperar("SELECT ImporteTotal FROM dat_fin_de_dia WHERE IdBalanzaMaestra = 1")));
            Assert.Equal(4.70m, Convert.ToDecimal(Esperar("SELECT ImporteTotal FROM dat_ticket_cabecera WHERE IdBalanzaMaestra = 1 AND NumTicket = 102")));
            // Gives the communicator's threads time to store any late duplicate before each ticket
            // is counted.
            Thread.Sleep(2000);
            // Each ticket number must appear exactly once, giving "101:1 102:1"; a count of 2
            // would mean the sales were stored twice.
            Assert.Equal("101:1 102:1", bd.Escalar("SELECT GROUP_CONCAT(NumTicket, ':', n ORDER BY NumTicket SEPARATOR ' ') FROM (SELECT NumTicket, COUNT(*) n FROM dat_ticket_cabecera WHERE IdBalanzaMaestra = 1 GROUP BY NumTicket) t"));

            // a .tx file picked in the file dialog reaches the scale as it is
            string registro = "00NP00001023Texto de prueba".PadRight(130);
            string tx = Path.Combine(balanza.Carpeta, "envio.txt");
            File.WriteAllText(tx, registro + "\r\n");
            // Armed before the click handler opens the file dialog, which the timer then answers
            // with this path.
            ElegirFichero(tx);
            Privado.Llamar(menu, "btnEnvioFicheroTx_Click", menu, EventArgs.Empty);
            Assert.Single(dialogos.Mensajes);
            Assert.Contains(balanza.Recibidos(), r => r.Contains("NP00001023Texto de prueba"));
        }
    }

    [Fact]
    public void Articulo_creado_y_cambiado_en_su_editor_llega_con_el_envio_de_modificaciones_a_una_balanza_serie_500_y_a_una_serie_L()
    {
        // Clears the scale queue and any earlier article 81, so the article is created from
        // nothing.
        bd.Escalar("DELETE FROM dat_articulo_t_b; DELETE FROM dat_articulo WHERE IdArticulo = 81");
        // a second scale of the shop as the panel adds one: Serie L at 127.0.121.3, address 02
        bd.Escalar("CREATE TEMPORARY TABLE b2 SELECT * FROM dat_balanza WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1; "
            + "UPDATE b2 SET IdBalanza = 2, Nombre = 'Balanza 2', Dir_IP = '127.0.121.3', Dir_IP_Publica = '127.0.121.3', DireccionLogica = '02', BalanzaTradicional = 1; "
            + "INSERT INTO dat_balanza SELECT * FROM b2; DROP TEMPORARY TABLE b2");
        try
        {
            using (BalanzaSimulada serie500 = new BalanzaSimulada("127.0.121.2"))
            using (BalanzaSimulada serieL = new BalanzaSimulada("127.0.121.3"))
            using (Dialogos dialogos = new Dialogos { Respuesta = DialogResult.Yes })
            {
                // the article made in its editor, then changed there
                using (frmDetalleManten lista = new frmDetalleManten("Select * from dat_articulo WHERE IdEmpresa = 1", "dat_articulo", "frmArticulo"))
                {
                    lista.Show();
                    Application.DoEvents();
                    // Queued before btnNuevo_Click opens the modal editor: it fills code 81, the
                    // name and price 4.20 and accepts.
                    dialogos.Responder(EditoresTests.Rellenar<frmArticulo>("IdArticulo", "81", "Descripcion", "Ternera filete", "PrecioConIVA", "4.20"));
                    Privado.Llamar(lista, "btnNuevo_Click", lista, EventArgs.Empty);
                    dialogos.Vistos.Clear();
                    var grv = (DevExpress.XtraGrid.Views.Grid.GridView)Privado.Campo(lista, "grvDatos");
                    System.Data.DataTable t = ((System.Data.DataSet)((DevExpress.XtraGrid.GridControl)Privado.Campo(lista, "grdDatos")).DataSource).Tables[0];
                    // btnModificar_Click edits the focused row, so the grid is focused on article
                    // 81 by turning its data-table index into a row handle.
                    grv.FocusedRowHandle = grv.GetRowHandle(t.Rows.IndexOf(t.Select("IdArticulo = 81")[0]));
                    dialogos.Responder(EditoresTests.Rellenar<frmArticulo>("Descripcion", "Ternera filete extra", "PrecioConIVA", "4.50"));
                    Privado.Llamar(lista, "btnModificar_Click", lista, EventArgs.Empty);
                }
                // Only the second save's values must be stored.
                Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_articulo WHERE IdArticulo = 81 AND Descripcion = 'Ternera filete extra' AND PrecioConIVA = 4.50")));
                Assert.Empty(dialogos.Mensajes);
                // the shop ticked in the panel, and send changes
                using (frmPrincipalManten principal = EstructuraTests.AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi))
                {
                    ((TreeView)Privado.Campo(multi, "treeTiendasBalanzas")).Nodes[0].Checked = true;
                    // The first root node is ticked this time, selecting the whole shop, so the
                    // send job reaches both scales.
                    Privado.Llamar(menu, "btnEnvioModificaciones_Click", menu, EventArgs.Empty);
                }
                // Each simulator must receive a record whose characters 2–3 are one of the four
                // listed types and whose characters 7–12 are 000081; the length guard keeps
                // Substring in range.
                foreach (BalanzaSimulada balanza in new[] { serie500, serieL })
                    Assert.Contains(balanza.Recibidos(), r => r.Length > 13 && "L2 L3 H2 H3".Contains(r.Substring(2, 2)) && r.Substring(7, 6) == "000081");
                // Upper-cased before matching, so the name is found in whatever case the record
                // carries it.
                Assert.Contains(serie500.Recibidos(), r => r.ToUpper().Contains("TERNERA FILETE EXTRA"));
                Assert.Contains(serieL.Recibidos(), r => r.ToUpper().Contains("TERNERA FILETE EXTRA"));
            }
        }
        finally
        {
            // Runs even when the test fails, so later tests again see a single scale.
            bd.Escalar("DELETE FROM dat_balanza WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 2; DELETE FROM dat_articulo_t_b WHERE IdBalanza = 2");
        }
    }

    [Fact]
    public void Publicidad_grafica_en_un_grupo_arrastrado_a_la_balanza_serie_L_llega_con_el_envio_de_modificaciones()
    {
        // Empties every graphic-advertising table, so the group and design tables hold only what
        // this test makes.
        bd.Escalar("DELETE FROM dat_publicidad_grafica_t_b; DELETE FROM dat_grupo_pantallas; DELETE FROM dat_grupo_publicidad_grafica; DELETE FROM dat_publicidad_grafica");
        // the scale as a Serie L with a graphic display (as the panel sets it)
        bd.Escalar("UPDATE dat_balanza SET BalanzaTradicional = 1, TipoDisplay = 2, IdPublicidad = NULL WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1");
        // Collects the errors GruposTests.Abrir reports from the opened lists; the list must stay
        // empty.
        var errores = new System.Collections.Generic.List<string>();
        using (BalanzaSimulada balanza = new BalanzaSimulada("127.0.121.2"))
        using (Dialogos dialogos = new Dialogos { Respuesta = DialogResult.Yes })
        using (frmPrincipalManten principal = EstructuraTests.AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi))
        {
            // the design made in its list, then a group whose first screen shows it
            using (SolmeZo.frmDetalle disenos = GruposTests.Abrir(principal, "FrmPublicidadGrafica", errores))
            {
                // The responder fills screen 1, the name and logo 57 when btnNuevo_Click opens the
                // design editor.
                dialogos.Responder(EditoresTests.Rellenar<Mantenimientos.Publicidad.FrmPublicidadGrafica>("IdNumeroPantalla", "1", "NombrePublicidad", "Grafica pesca", "IdLogo", "57"));
                Privado.Llamar(disenos, "btnNuevo_Click", disenos, EventArgs.Empty);
            }
            dialogos.Vistos.Clear();
            using (SolmeZo.frmDetalle grupos = GruposTests.Abrir(principal, "FrmGruposPublicidadGrafica", errores))
            {
                // The accept is posted with BeginInvoke, so it runs from the editor's message loop
                // after the responder returns and the editor is showing.
                dialogos.Responder<Mantenimientos.Publicidad.FrmGruposPublicidadGrafica>(editor =>
                {
                    ((TextBox)Privado.Campo(editor, "txtNombreGrupo")).Text = "Pesca";
                    ((ComboBox)Privado.Campo(editor, "cboPublicidad1")).SelectedValue = 1;
                    editor.BeginInvoke((Action)delegate { Privado.Llamar(editor, "btnAceptar_Click", editor, EventArgs.Empty); });
                });
                Privado.Llamar(grupos, "btnNuevo_Click", grupos, EventArgs.Empty);
                // The new group's first screen must point at the design just made.
                Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_grupo_pantallas WHERE IdGrupo = 1 AND IdPantalla = 1 AND IdPublicidad = 1")));
                // the scale dragged onto the group
                var grdDatos = (DevExpress.XtraGrid.GridControl)Privado.Campo(grupos, "grdDatos");
                var grdBalanzas = (DevExpress.XtraGrid.GridControl)Privado.Campo(grupos, "grdBalanzas");
                System.Data.DataTable balanzas = grdBalanzas.DataSource is System.Data.DataSet ds ? ds.Tables[0] : (System.Data.DataTable)grdBalanzas.DataSource;
                // A drag carrying scale 1's row is built for the group grid; DragOver and DragDrop
                // are then called in the order a real drag calls them.
                DragEventArgs soltar = GruposTests.Arrastre(grdDatos, "grvBalanzas", balanzas.Select("IdBalanza = 1"));
                Privado.Llamar(grupos, "grdDatos_DragOver", grdDatos, soltar);
                Privado.Llamar(grupos, "grdDatos_DragDrop", grdDatos, soltar);
            }
            Assert.Empty(errores);
            Assert.Empty(dialogos.Mensajes);
            // send changes to the ticked scale: its screen 1 with the design's logo
            TreeView arbol = (TreeView)Privado.Campo(multi, "treeTiendasBalanzas");
            arbol.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.EndsWith("Balanza 1")).Checked = true;
            Privado.Llamar(menu, "btnEnvioModificaciones_Click", menu, EventArgs.Empty);
            Assert.Contains(balanza.Recibidos(), r => r.StartsWith("01LH00A01"));
        }
        // Puts the display type back for the other tests in the collection.
        bd.Escalar("UPDATE dat_balanza SET TipoDisplay = 1, IdPublicidad = NULL WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1");
    }

    [Fact]
    public void Envio_de_modificaciones_con_fichero_tx_offline_escribe_los_registros_en_el_fichero_y_no_en_la_balanza()
    {
        // this PC and the scale on addresses of this test's own
        bd.Escalar("UPDATE dat_empresa SET Dir_IP = '127.0.131.1' WHERE IdEmpresa = 1");
        bd.Escalar("UPDATE dat_balanza SET Dir_IP = '127.0.131.2', Dir_IP_Publica = '127.0.131.2' WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1");
        string fichero = Path.Combine(Application.StartupPath, "Tx_Offline", "TX_SendUpdates.txt");
        // Deleted first, so the polling below reads only records written by this send.
        File.Delete(fichero);
        // the program settings' "generate .tx file offline" ticked and saved: the main window reads it at its start
        int log = ConfiguracionApp.LOG_ACTIVADO;
        using (Dialogos ajustes = new Dialogos())
        using (FrmConfiguracionDFS configuracion = new FrmConfiguracionDFS())
        {
            // The handler ticks the offline option and accepts; ShowDialog returns once the option
            // has been saved.
            ajustes.Con<FrmConfiguracionDFS>((f, interno) => { ((CheckBox)Programa.Buscar(f, "chkGenerarTxOffline")).Checked = true; Programa.Pulsar(f, "btnAceptar"); });
            configuracion.ShowDialog();
        }
        // The global flag is cleared, so the offline mode is turned on by the main window reading
        // the saved setting at its start.
        GarbeLor.Globales.bGenerarFicheroTxOffline = false;
        try
        {
            using (BalanzaSimulada balanza = new BalanzaSimulada("127.0.131.2", "", "127.0.131.1"))
            using (Dialogos dialogos = new Dialogos { Respuesta = DialogResult.No })
            using (frmPrincipalManten principal = EstructuraTests.AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi))
            {
                TreeView arbol = (TreeView)Privado.Campo(multi, "treeTiendasBalanzas");
                arbol.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.EndsWith("Balanza 1")).Checked = true;
                Privado.Llamar(menu, "btnEnvioModificaciones_Click", menu, EventArgs.Empty);
                // the file is reported (the folder is not opened) and holds the start of day closed by its P0 FIN
                Assert.Single(dialogos.Mensajes);
                Assert.Contains("TX_SendUpdates.txt", dialogos.Mensajes[0]);
                // the job's thread closes the file once the form has closed
                string registros = "";
                for (DateTime fin = DateTime.Now.AddSeconds(15); !registros.Contains("P000FIN") && DateTime.Now < fin; Thread.Sleep(200))
                {
                    Application.DoEvents();
                    // Opened with FileShare.ReadWrite because the job's thread may still hold the
                    // file open for writing; the loop stops at the P000FIN record or after 15
                    // seconds.
                    using (StreamReader lector = new StreamReader(new FileStream(fichero, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                        registros = lector.ReadToEnd();
                }
                Assert.Contains(registros.Split('\n'), r => r.StartsWith("01P000FIN"));
                // An empty log shows that no record went to the scale over the network.
                Assert.Empty(balanza.Recibidos());
            }
        }
        finally
        {
            // Turns the saved offline setting off again for the other tests.
            bd.Escalar("UPDATE dat_configuracion_dfs SET GenerarFicheroTxOffline = 0");
            GarbeLor.Globales.bGenerarFicheroTxOffline = false;
            ConfiguracionApp.LOG_ACTIVADO = log;
        }
    }

    /// <summary>
    /// The fixture's scale as a PC-type scale (no traditional model): its sales tables are a
    /// database of its own, named in its row (dropped at the end); the shop's tickets emptied.
    /// </summary>
    private void ConBalanzaPC(Action<string> prueba)
    {
        // The schema name is derived from the test schema; a test schema mant_x would give
        // mant_x_pc.
        string esquema = bd.Bd + "_pc";
        // Parses the server connection string so the scale's row can reuse its host, port, user
        // and password.
        var servidor = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(Servidor.Cadena(""));
        bd.Escalar("CREATE DATABASE " + esquema);
        try
        {
            // CREATE TABLE ... LIKE copies each shop table's structure, without rows, into the
            // scale's schema.
            foreach (string t in new[] { "dat_ticket_cabecera", "dat_ticket_linea", "dat_ticket_forma_pago", "dat_operacion_contra_cajon",
                "dat_albaran_cabecera", "dat_albaran_linea", "dat_factura_cabecera", "dat_factura_linea", "dat_elem_asociado" })
                bd.Escalar("CREATE TABLE " + esquema + "." + t + " LIKE " + t);
            // Shop tickets are emptied, so any ticket found later must have come from the scale.
            bd.Escalar("DELETE FROM dat_ticket_cabecera; DELETE FROM dat_ticket_linea; DELETE FROM dat_ticket_forma_pago");
            // Scale 1 becomes a PC-type scale (BalanzaTradicional 0) whose sales database is the
            // new schema on the same server.
            bd.Escalar("UPDATE dat_balanza SET BalanzaTradicional = 0, Dir_IP = '" + servidor.Server + "', Dir_IP_Publica = '" + servidor.Server + "', Port = " + servidor.Port
                + ", BaseDatos = '" + esquema + "', UserDB = '" + servidor.UserID + "', PasswDB = '" + servidor.Password + "', TipoBase = '" + GarbeLor.AccesoDatosGenerico.PROVIDER_MYSQL
                + "' WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1");
            // The test body gets the schema name; the finally block drops the schema even if the
            // body throws.
            prueba(esquema);
        }
        finally
        {
            bd.Escalar("DROP DATABASE IF EXISTS " + esquema);
        }
    }

    /// <summary>A ticket made on the PC-type scale and not yet collected: 4711 for 9.40.</summary>
    private void TicketPC(string esquema, int id, int num)
    {
        // {0} is the scale's schema, {1} the ticket id and {2} its number; Modificado 1 and
        // operation A mark the header, line and payment as not yet collected.
        bd.Escalar(string.Format("INSERT INTO {0}.dat_ticket_cabecera (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, NumTicket, TipoVenta, EstadoTicket, ImporteTotal, Fecha, Modificado, Operacion) "
            + "VALUES (1, 1, 1, 0, {1}, {2}, 0, 0, 9.40, NOW(), 1, 'A'); "
            + "INSERT INTO {0}.dat_ticket_linea (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, IdLineaTicket, TipoVenta, IdArticulo, Importe, Modificado, Operacion) VALUES (1, 1, 1, 0, {1}, 1, 0, 4711, 9.40, 1, 'A'); "
            + "INSERT INTO {0}.dat_ticket_forma_pago (IdEmpresa, IdTienda, IdBalanzaMaestra, IdBalanzaEsclava, IdTicket, IdFormaPago, NumTicket, TipoVenta, ImporteFormaPago, Modificado, Operacion) VALUES (1, 1, 1, 0, {1}, 1, {2}, 0, 9.40, 1, 'A')", esquema, id, num));
    }

    /// <summary>
    /// A format string: {0} is the table joined to the shop's ticket header on company, shop, scale
    /// and ticket id, and callers append the ticket number. With dat_ticket_linea and 201, for
    /// example, it selects the lines of the shop's ticket 201. With dat_ticket_cabecera, the header
    /// is joined to itself.
    /// </summary>
    private const string TicketTienda = " FROM dat_ticket_cabecera c JOIN {0} x ON c.IdEmpresa = x.IdEmpresa AND c.IdTienda = x.IdTienda AND c.IdBalanzaMaestra = x.IdBalanzaMaestra AND c.IdTicket = x.IdTicket WHERE c.IdBalanzaMaestra = 1 AND c.NumTicket = ";

    [Fact]
    public void Recogida_de_ventas_de_una_balanza_tipo_pc_lleva_sus_tickets_a_la_tienda()
    {
        ConBalanzaPC(esquema =>
        {
            TicketPC(esquema, 1, 201);
            using (Dialogos dialogos = new Dialogos { Respuesta = DialogResult.Yes })
            using (frmPrincipalManten principal = EstructuraTests.AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi))
            {
                TreeView arbol = (TreeView)Privado.Campo(multi, "treeTiendasBalanzas");
                arbol.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.EndsWith("Balanza 1")).Checked = true;
                // The collection job reads the scale's schema and copies its pending tickets into
                // the shop's tables.
                Privado.Llamar(menu, "btnRecogidaVentas_Click", menu, EventArgs.Empty);
                Assert.Empty(dialogos.Mensajes);
                Assert.Equal(9.40m, Convert.ToDecimal(Esperar(string.Format("SELECT c.ImporteTotal" + TicketTienda + 201, "dat_ticket_cabecera"))));
                Assert.Equal(4711, Convert.ToInt32(Esperar(string.Format("SELECT x.IdArticulo" + TicketTienda + 201, "dat_ticket_linea"))));
                Assert.Equal(9.40m, Convert.ToDecimal(Esperar(string.Format("SELECT x.ImporteFormaPago" + TicketTienda + 201, "dat_ticket_forma_pago"))));
                // marked as collected on the scale
                Assert.Equal(0, Convert.ToInt32(bd.Escalar("SELECT Modificado FROM " + esquema + ".dat_ticket_cabecera WHERE NumTicket = 201")));
            }
        });
    }

    [Fact]
    public void Recogida_de_ventas_continua_sigue_trayendo_los_tickets_de_la_balanza_tipo_pc_hasta_cancelar()
    {
        ConBalanzaPC(esquema =>
        {
            TicketPC(esquema, 1, 201);
            using (Dialogos dialogos = new Dialogos { Respuesta = DialogResult.Yes })
            using (frmPrincipalManten principal = EstructuraTests.AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi))
            {
                TreeView arbol = (TreeView)Privado.Campo(multi, "treeTiendasBalanzas");
                arbol.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.EndsWith("Balanza 1")).Checked = true;
                ((DevExpress.XtraEditors.CheckEdit)Privado.Campo(menu, "chkRecogidaVentas")).Checked = true;
                // while the screen runs: a ticket made after the first one reaches the shop too, then the user cancels
                bool cancelado = false;
                // The 60-second limit makes the timer cancel even if ticket 202 never arrives, so
                // the blocking click below always returns.
                DateTime limite = DateTime.Now.AddSeconds(60);
                // Ticks on the UI thread while the communications form runs modally inside
                // btnRecogidaVentas_Click.
                System.Windows.Forms.Timer reloj = new System.Windows.Forms.Timer { Interval = 300 };
                reloj.Tick += delegate
                {
                    Form com = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FrmComunicaciones);
                    if (com == null) return;
                    // Once ticket 202 reaches the shop, or the limit passes, the timer stops and
                    // presses cancel. Before that, ticket 202 is created on the scale only once,
                    // and only after 201 has been collected, so it must come from a later round.
                    if (bd.Escalar("SELECT 1 FROM dat_ticket_cabecera WHERE IdBalanzaMaestra = 1 AND NumTicket = 202") != null || DateTime.Now > limite)
                    {
                        reloj.Stop();
                        cancelado = true;
                        Privado.Llamar(com, "btnCancelar_Click", com, EventArgs.Empty);
                    }
                    else if (bd.Escalar("SELECT 1 FROM dat_ticket_cabecera WHERE IdBalanzaMaestra = 1 AND NumTicket = 201") != null
                        && bd.Escalar("SELECT 1 FROM " + esquema + ".dat_ticket_cabecera WHERE NumTicket = 202") == null)
                        TicketPC(esquema, 2, 202);
                };
                reloj.Start();
                // Returns only after the cancel closes the communications form.
                Privado.Llamar(menu, "btnRecogidaVentas_Click", menu, EventArgs.Empty);
                reloj.Dispose();
                // Confirms that the return came from the timer's cancel.
                Assert.True(cancelado);
                Assert.Empty(dialogos.Mensajes);
                Assert.Equal(9.40m, Convert.ToDecimal(bd.Escalar(string.Format("SELECT c.ImporteTotal" + TicketTienda + 201, "dat_ticket_cabecera"))));
                // Ticket 202's payment reaching the shop shows that collection kept running after
                // the first ticket.
                Assert.Equal(9.40m, Convert.ToDecimal(bd.Escalar(string.Format("SELECT x.ImporteFormaPago" + TicketTienda + 202, "dat_ticket_forma_pago"))));
                ((DevExpress.XtraEditors.CheckEdit)Privado.Campo(menu, "chkRecogidaVentas")).Checked = false;
            }
        });
    }

    [Fact]
    public void Mensaje_escrito_se_guarda_y_llega_a_la_balanza_marcada_y_queda_enviado()
    {
        // Empties the messages table, so the new text is stored as message 1.
        bd.Escalar("DELETE FROM dat_mensajes");
        using (BalanzaSimulada balanza = new BalanzaSimulada("127.0.121.2"))
        using (Dialogos dialogos = new Dialogos())
        using (FrmEnvioSMS mensajes = new FrmEnvioSMS())
        {
            mensajes.Show();
            Application.DoEvents();
            ((TextBox)Privado.Campo(mensajes, "txtMensaje")).Text = "Oferta de fresas";
            ((TreeView)Privado.Campo(mensajes, "scalesTreeList1")).Nodes[0].Nodes[0].Checked = true;
            // Sends to the first scale of the first shop, ticked in the form's tree.
            Privado.Llamar(mensajes, "btnEnviar_Click", mensajes, EventArgs.Empty);
            // "Oferta de fresas" is 6 + 1 + 2 + 1 + 6 = 16 characters, the length the record below
            // is checked for.
            Assert.Empty(dialogos.Mensajes);
            // message 1 of the scale, 16 characters, and its text (the record's zero bytes shown as spaces)
            Assert.Contains(balanza.Recibidos(), r => r.StartsWith("01SM0000101016" + new string(' ', 16) + "Oferta de fresas"));
            // The stored row must carry the text and Enviado 1 once the scale has taken the
            // message.
            Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_mensajes WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1 AND IdMensaje = 1 AND Texto = 'Oferta de fresas' AND Enviado = 1")));
        }
    }
}
