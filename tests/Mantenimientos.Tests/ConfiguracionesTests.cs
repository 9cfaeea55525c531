/*
 * Drives the scale-profile screens end to end against the shared test database. Each test empties
 * dat_configuracion, opens the configuration list from the main menu through Pulsar, and counts
 * the rows that the accepted screens leave behind. Pulsar registers answers for the name dialog
 * and for the three parameter screens before it presses the list's button. It then joins the
 * messages gathered by all its collectors, so a failing assertion can show them. The constructor
 * logs in and inserts models 1, 20 and 40, and the tests expect new profiles to be numbered from
 * 101 once the table is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using Mantenimientos.ParametrosConfiguracion;
using Xunit;

/// <summary>
/// Scale configuration profiles from the menu's configuration list: New (FrmAltaConfiguracion)
/// and Copy (FrmCopiaConfiguracion) open the parameter screen of the chosen model (L, H, D900),
/// which stores the profile.
/// </summary>
[Collection("BD")]
public class ConfiguracionesTests
{
    private readonly BaseMantenimientos bd;
    /// <summary>
    /// xUnit builds a new instance for every test, so the login and the model rows are set up again
    /// before each one; Pulsar later builds the main window from Globales.UsuarioActual.
    /// </summary>
    public ConfiguracionesTests(BaseMantenimientos bd_)
    {
        bd = bd_;
        using (FrmAcceso acceso = new FrmAcceso())
        {
            acceso.txtUsuario.Text = "admindfs";
            acceso.txtClave.Text = "admin";
            Assert.True(acceso.ValidarUsuario());
        }
        // the scale models the user works with (sys_usuarios_balanzas of the script: 1, 20, 40)
        bd.Escalar("INSERT IGNORE INTO sys_balanzas (IdModeloBalanza, Modelo, Descripcion) VALUES (1, 'SerieL', 'Serie L'), (20, '500Range', 'Serie 500'), (40, 'D900', 'D900')");
    }

    /// <summary>
    /// Flattens the menu tree depth-first: each item comes before the items of its drop-down, and
    /// items that are not ToolStripMenuItem are returned but not descended into, so an entry is
    /// found at any nesting depth.
    /// </summary>
    private static IEnumerable<ToolStripItem> Entradas(ToolStripItemCollection items) =>
        items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem m ? Entradas(m.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

    /// <summary>
    /// Reads the query's scalar result as an int; a null result reads as 0, so it suits COUNT
    /// queries.
    /// </summary>
    private int Filas(string sql) => Convert.ToInt32(bd.Escalar(sql));

    /// <summary>
    /// Presses a button of the configuration list (btnNuevo_Click, btnCopiar_Click) with the
    /// first row focused; the first dialog gets the name and model and is accepted, the parameter
    /// screen it opens is accepted as it comes (after enPantalla, given); without a name the button
    /// opens the parameter screen itself. Returns the messages shown.
    /// </summary>
    private static List<string> Pulsar<T>(string boton, string nombre, int modelo, Action<Form> enPantalla = null) where T : Form
    {
        // The three collectors are kept apart: nothing answers through mensajes, so it only
        // gathers what is shown; pantallas answers the parameter screens and dialogos answers the
        // name dialog.
        using (Dialogos mensajes = new Dialogos())
        using (Dialogos pantallas = new Dialogos())
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = new frmPrincipalManten(Globales.UsuarioActual.IdMenuArranque, false))
        {
            // The menu has to be loaded before Entradas can search it; First throws if no entry
            // carries the FrmConfiguracionParametros action.
            principal.CargarFormulario();
            SolmeZo.ToolStripMenuItemCustom entrada = Entradas(principal.MainMenuStrip.Items).OfType<SolmeZo.ToolStripMenuItemCustom>().First(i => i.Action == "FrmConfiguracionParametros");
            principal.Show();
            entrada.PerformClick();
            // DoEvents lets the click open the list as an MDI child before it is looked up; Single
            // then requires exactly one child whose Tag equals the entry's text.
            Application.DoEvents();
            using (SolmeZo.frmDetalle lista = principal.MdiChildren.OfType<SolmeZo.frmDetalle>().Single(f => Equals(f.Tag, entrada.Text)))
            {
                // Shared by the three parameter screens: the optional enPantalla changes run
                // first, then Accept is pressed. A screen still visible afterwards is closed by
                // setting DialogResult, so the call can return.
                Action<SolmeZo.frmHijoDetalle> aceptar = parametros =>
                {
                    enPantalla?.Invoke(parametros);
                    Privado.Llamar(parametros, "btnAceptar_Click", parametros, EventArgs.Empty);
                    if (parametros.Visible)
                        parametros.DialogResult = DialogResult.Cancel;
                };
                // The same answer is registered for each parameter screen type, so whichever of
                // the three opens is treated alike.
                pantallas.Responder<FrmConfiguracionL>(f => aceptar(f));
                pantallas.Responder<FrmConfiguracionParametrosH>(f => aceptar(f));
                pantallas.Responder<FrmConfiguracionParametrosD900>(f => aceptar(f));
                // With a null name, nothing answers a T dialog, so only buttons that do not open
                // one can be pressed this way, as the tests do with btnModificar_Click.
                if (nombre != null) dialogos.Responder<T>(f =>
                {
                    // Controls.Find searches nested containers too; First throws if the text box
                    // or the model combo is missing.
                    f.Controls.Find("txtNombreConfiguracion", true).First().Text = nombre;
                    ((ComboBox)f.Controls.Find("cboModeloBalanza", true).First()).SelectedValue = modelo;
                    // Same accept-then-cancel rule as the parameter screens: a dialog left open
                    // after Accept is cancelled.
                    Privado.Llamar(f, "btnAceptar_Click", f, EventArgs.Empty);
                    if (f.Visible)
                        f.DialogResult = DialogResult.Cancel;
                });
                // Pressed only after every answer is in place; the list is disposed as soon as the
                // call returns.
                Privado.Llamar(lista, boton, lista, EventArgs.Empty);
            }
            // The messages come back grouped by collector, not in the order they were shown.
            return mensajes.Mensajes.Concat(pantallas.Mensajes).Concat(dialogos.Mensajes).ToList();
        }
    }

    [Fact]
    public void Perfil_nuevo_de_serie_L_se_guarda_desde_su_pantalla_de_parametros_y_se_copia()
    {
        // After the table is emptied, the first new profile is expected to get IdConfiguracion
        // 101, and each later one the following id.
        bd.Escalar("DELETE FROM dat_configuracion");
        var fallos = new List<string>();
        int id = 101;
        // Only model 1 runs here; failures are gathered per model, so a single assertion reports
        // each one with its messages.
        foreach (int modelo in new[] { 1 })
        {
            List<string> mensajes = Pulsar<FrmAltaConfiguracion>("btnNuevo_Click", "Perfil " + modelo, modelo);
            if (Filas("SELECT COUNT(*) FROM dat_configuracion WHERE IdEmpresa = 1 AND IdConfiguracion = " + id + " AND IdModeloBalanza = " + modelo + " AND NombreConfiguracion = 'Perfil " + modelo + "'") != 1)
                fallos.Add(modelo + ": " + string.Join(" / ", mensajes));
            id++;
        }
        Assert.True(fallos.Count == 0, string.Join("\n", fallos));

        // the copy takes the focused (first) profile's model into a new id
        List<string> copia = Pulsar<FrmCopiaConfiguracion>("btnCopiar_Click", "Copia", 1);
        // Profile 101 is then the only row, so the copy is expected at id 102 under the name typed
        // in the copy dialog.
        Assert.True(Filas("SELECT COUNT(*) FROM dat_configuracion WHERE IdConfiguracion = 102 AND IdModeloBalanza = 1 AND NombreConfiguracion = 'Copia'") == 1, string.Join(" / ", copia));
    }

    [Theory]
    [InlineData(20)]
    [InlineData(40)]
    public void Perfil_nuevo_de_serie_H_y_D900_se_guarda_desde_su_pantalla_de_parametros(int modelo)
    {
        // Models 20 and 40 come from the constructor's insert; each run empties the table, so the
        // new profile is again expected at id 101.
        bd.Escalar("DELETE FROM dat_configuracion");
        List<string> mensajes = Pulsar<FrmAltaConfiguracion>("btnNuevo_Click", "Perfil", modelo);
        Assert.True(Filas("SELECT COUNT(*) FROM dat_configuracion WHERE IdConfiguracion = 101 AND IdModeloBalanza = " + modelo + " AND NombreConfiguracion = 'Perfil'") == 1, string.Join(" / ", mensajes));
    }

    [Fact]
    public void Perfil_nuevo_D900_guarda_la_opcion_de_imprimir_EAN5_elegida()
    {
        bd.Escalar("DELETE FROM dat_configuracion");
        // Both combos are set before Accept is pressed, but only ImprimirEAN5 is checked
        // afterwards.
        List<string> mensajes = Pulsar<FrmAltaConfiguracion>("btnNuevo_Click", "Perfil", 40, f =>
        {
            ((ComboBox)f.Controls.Find("cboImprimirEAN5", true).First()).SelectedValue = 1;
            ((ComboBox)f.Controls.Find("cboEstiloTablaNutricional", true).First()).SelectedValue = 0;
        });
        Assert.True(Filas("SELECT COUNT(*) FROM dat_configuracion WHERE IdConfiguracion = 101 AND ImprimirEAN5 = 1") == 1, string.Join(" / ", mensajes));
    }

    [Fact]
    public void Perfil_H_abierto_de_nuevo_y_aceptado_sin_cambios_se_guarda_sin_mensajes()
    {
        bd.Escalar("DELETE FROM dat_configuracion");
        // The first call creates profile 101, which is then the list's first and focused row, so
        // the second call edits it.
        Pulsar<FrmAltaConfiguracion>("btnNuevo_Click", "Perfil H", 20);
        // the stored interval (decimal(11,1)) comes back as 5.0; the screen's TextChanged handler shows it as 5
        List<string> mensajes = Pulsar<FrmAltaConfiguracion>("btnModificar_Click", null, 20);
        // Accepting the unchanged screen must raise no message in any of the three collectors.
        Assert.True(mensajes.Count == 0, string.Join(" / ", mensajes));
    }

    [Fact]
    public void Perfil_D900_guarda_lo_elegido_en_sus_listas_y_lo_muestra_al_volver_a_abrirlo()
    {
        bd.Escalar("DELETE FROM dat_configuracion");
        string[] listas = { "cboMovDia", "cboFinDia", "cboInformeComPC" };
        // the second choice of each list: 1-Si, 1-..., 1-Si
        List<string> mensajes = Pulsar<FrmAltaConfiguracion>("btnNuevo_Click", "Ajustes", 40, pantalla =>
        {
            // SelectedIndex 1 picks the second item whatever its value; the three saved columns
            // are then expected to hold 1.
            foreach (string lista in listas) ((ComboBox)pantalla.Controls.Find(lista, true).First()).SelectedIndex = 1;
        });
        Assert.True(Filas("SELECT COUNT(*) FROM dat_configuracion WHERE IdConfiguracion = 101 AND MovimientoDia = 1 AND FinDia = 1 AND InformeComunicaciones = 1") == 1, string.Join(" / ", mensajes));
        var vistos = new List<object>();
        // The reopened screen only has its three combos' SelectedValue read before Accept; the
        // count check of 3 keeps an empty read from passing.
        mensajes = Pulsar<FrmAltaConfiguracion>("btnModificar_Click", null, 40, pantalla => vistos.AddRange(listas.Select(l => ((ComboBox)pantalla.Controls.Find(l, true).First()).SelectedValue)));
        Assert.True(vistos.Count == 3 && vistos.All(v => Equals(v, 1)), string.Join(", ", vistos) + " / " + string.Join(" / ", mensajes));
    }

    [Fact]
    public void Perfil_D900_guarda_lo_elegido_con_el_teclado_en_una_lista()
    {
        bd.Escalar("DELETE FROM dat_configuracion");
        // Ajustes, PC: the list has the focus; Down (1-Si) and Enter (key down, its character, key up) reach it as the message loop hands them on
        List<string> mensajes = Pulsar<FrmAltaConfiguracion>("btnNuevo_Click", "Teclado", 40, pantalla =>
        {
            ((TabControl)pantalla.Controls.Find("tabConfiguracion", true).First()).SelectedIndex = 3;
            // The tab at index 3 is selected first, so that the list sits on the visible page when
            // it takes the focus.
            Control lista = pantalla.Controls.Find("cboInformeComPC", true).First();
            lista.Focus();
            // Each pair is a Windows message code with the key sent as its wParam: Down is sent as
            // down and up, and Enter also gets its character message between them.
            foreach (var (msg, tecla) in new[] { (0x100, Keys.Down), (0x101, Keys.Down), (0x100, Keys.Enter), (0x102, Keys.Enter), (0x101, Keys.Enter) })
            {
                Message m = Message.Create(lista.Handle, msg, (IntPtr)tecla, IntPtr.Zero);
                // PreProcessMessage returns true when the control consumed the key there;
                // otherwise the message goes on to WndProc, as the message loop would dispatch it.
                if (!lista.PreProcessMessage(ref m)) Privado.Llamar(lista, "WndProc", m);
            }
        });
        Assert.True(Filas("SELECT COUNT(*) FROM dat_configuracion WHERE IdConfiguracion = 101 AND InformeComunicaciones = 1") == 1, string.Join(" / ", mensajes));
    }

    [Fact]
    public void Perfil_D900_con_letras_en_el_intervalo_no_se_guarda_y_marca_el_campo()
    {
        bd.Escalar("DELETE FROM dat_configuracion");
        // Both are set inside the screen's handler and checked once Pulsar has returned; an
        // exception is stored instead of escaping the handler.
        string marca = null;
        Exception fallo = null;
        List<string> mensajes = Pulsar<FrmAltaConfiguracion>("btnNuevo_Click", "Letras", 40, pantalla =>
        {
            try
            {
                Control intervalo = pantalla.Controls.Find("txtIntervaloTiempo", true).First();
                intervalo.Text = "a";
                // Accept is pressed here once while the screen is still open so the error provider
                // can be read; aceptar then presses it again and cancels the screen that stays
                // open.
                Privado.Llamar(pantalla, "btnAceptar_Click", pantalla, EventArgs.Empty);
                // The private ErrorProvider field error must hold a non-empty text for the
                // interval box.
                marca = ((ErrorProvider)Privado.Campo(pantalla, "error")).GetError(intervalo);
            }
            catch (Exception ex) { fallo = ex; }
        });
        Assert.Null(fallo);
        // The table was emptied, so any row here would mean that the rejected accept saved
        // something.
        Assert.Equal(0, Filas("SELECT COUNT(*) FROM dat_configuracion"));
        Assert.False(string.IsNullOrEmpty(marca), string.Join(" / ", mensajes));
    }
}
