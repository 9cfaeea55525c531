/*
 * Drives the start panel opened with the main window. AbrirPrincipal builds the window through
 * Program.CrearVentanaPrincipal, shows it, and pulls the panel and its shop view from private
 * fields. Tests click shops and scales through ResultadoClickSobreControl, read menu.Propiedades,
 * and edit grid rows with EditarPropiedad, which sets the value and raises the panel's change
 * handler as the grid would. Each test seeds rows with bd.Escalar and removes them again, in
 * finally or at its end, because the tests of the "BD" collection share the database and count on
 * its one shop and scale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GarbeLor;
using Mantenimientos;
using Mantenimientos.Controls;
using Xunit;

/// <summary>
/// The start panel (frmMenuDesign) as the program opens it beside its main window: the shops and
/// their scales, their properties in the grid, the ping state, and a shop and a scale added.
/// </summary>
[Collection("BD")]
public class EstructuraTests
{
    /// <summary>
    /// Shared by every test of the collection.
    /// </summary>
    private readonly BaseMantenimientos bd;
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts logged in.
    /// </summary>
    public EstructuraTests(BaseMantenimientos bd_) { bd = bd_; bd.Entrar(); }

    /// <summary>
    /// Polls a condition that turns true later, such as a ping result.
    /// </summary>
    private static void Esperar(Func<bool> condicion, int segundos = 10)
    {
        // Pumps messages every 50 ms until the condition holds or the time runs out. It returns
        // silently on timeout, so callers assert afterwards.
        for (DateTime fin = DateTime.Now.AddSeconds(segundos); !condicion() && DateTime.Now < fin; Thread.Sleep(50))
            Application.DoEvents();
    }

    /// <summary>Edits one row of the property grid as a user does: its value, then the grid's event.</summary>
    public static void EditarPropiedad(frmMenuDesign menu, string etiqueta, object valor)
    {
        // The panel's PropertyGrid, read from its private field.
        PropertyGrid grid = (PropertyGrid)Privado.Campo(menu, "grdDatos");
        // Climbs from the selected item to the root, so the search covers every category and not
        // just the selected one.
        GridItem raiz = grid.SelectedGridItem;
        while (raiz.Parent != null) raiz = raiz.Parent;
        // Declared null first so the lambda can call itself.
        Func<GridItem, IEnumerable<GridItem>> todos = null;
        // Flattens the tree depth-first, the root included.
        todos = g => new[] { g }.Concat(g.GridItems.Cast<GridItem>().SelectMany(h => todos(h)));
        // Rows are matched by the translated text of a message key, so callers pass keys such as
        // "dirIP". First throws if no row has that label.
        GridItem fila = todos(raiz).First(g => g.Label == AccesoMensajes.ObtenerTraduccion(etiqueta));
        // The old value is kept for the event arguments.
        object anterior = fila.Value;
        // Sets the value on the selected object through the row's descriptor, without the grid's
        // editor.
        fila.PropertyDescriptor.SetValue(grid.SelectedObject, valor);
        // The panel's own handler is then invoked; this call is the step that reacts to the change
        // and saves it.
        Privado.Llamar(menu, "grdDatos_PropertyValueChanged", grid, new PropertyValueChangedEventArgs(fila, anterior));
    }

    /// <summary>The main window as the program's start builds it, shown, with its start panel.</summary>
    public static frmPrincipalManten AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi)
    {
        frmPrincipalManten principal = Program.CrearVentanaPrincipal();
        // Cleared before the window is shown.
        Privado.Poner(principal, "cerrarAlSalir", false);
        principal.Show();
        Application.DoEvents();
        // The start panel and its shop view are private fields, read through Privado.
        menu = (frmMenuDesign)Privado.Campo(principal, "formMenuControles");
        multi = (FrmMultitienda)Privado.Campo(menu, "frmMultitienda");
        return principal;
    }

    [Fact]
    public void Panel_muestra_tiendas_y_balanzas_con_sus_propiedades_y_ping_y_da_de_alta_tienda_y_balanza()
    {
        // Points shop 1's scale at a loopback address, so its ping is answered on this machine.
        bd.Escalar("UPDATE dat_balanza SET Dir_IP = '127.0.121.9', Dir_IP_Publica = '127.0.121.9' WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1");
        // Shops marked 'B' are not counted; the panel's shop count must match.
        int tiendas = Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_tienda WHERE IdEmpresa = 1 AND Operacion <> 'B'"));
        using (Dialogos dialogos = new Dialogos())
        using (frmPrincipalManten principal = AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi))
        {
            // No message may appear while the panel loads.
            Assert.Equal(tiendas, multi.Tiendas.Count);
            Assert.Empty(dialogos.Mensajes);

            // a shop and a scale clicked show their own rows in the grid
            MyFormShop tienda = multi.TiendaSeleccionada;
            // Clicking the shop puts its properties in the grid, with its name as stored.
            menu.ResultadoClickSobreControl(tienda);
            Assert.Equal(bd.Escalar("SELECT Nombre FROM dat_tienda WHERE IdEmpresa = 1 AND IdTienda = " + tienda.IdTienda), ((Mantenimientos.PropertiesFiles.PropertiesShop)menu.Propiedades).NombreTienda);
            MyButtonScale balanza = tienda.Controls.OfType<MyButtonScale>().First();
            menu.ResultadoClickSobreControl(balanza);
            // Clicking the scale replaces them with the scale's properties.
            Assert.Equal("127.0.121.9", ((Mantenimientos.PropertiesFiles.PropertiesScale)menu.Propiedades).DireccionIp);

            // ping state: the scale's address answers, its node turns green and its state is kept
            TreeView arbol = (TreeView)Privado.Campo(multi, "treeTiendasBalanzas");
            // Scale nodes are children of the shop nodes; the scale's node is the one whose text
            // ends with its name.
            TreeNode nodo = arbol.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text.EndsWith(balanza.Nombre));
            Privado.Llamar(multi, "btnPing_Click", multi, EventArgs.Empty);
            // The ping state key is "1-", then shop, then scale: "1-1-1" for shop 1's scale 1.
            string estado = "1-" + balanza.IdTienda + "-" + balanza.IdBalanza;
            // The first click starts the ping. The wait lasts until the node shows image 2 and the
            // state is recorded.
            Esperar(() => nodo.ImageIndex == 2 && Globales.EstadosPing[estado] != null);
            Assert.Equal(2, nodo.ImageIndex);
            Assert.Equal(1, Globales.EstadosPing[estado]);
            // A second click returns the node to image 1 at once, with no wait.
            Privado.Llamar(multi, "btnPing_Click", multi, EventArgs.Empty);
            Assert.Equal(1, nodo.ImageIndex);

            // a new shop (its licence state is shown), a new scale in it, its address typed in the grid
            dialogos.Responder<LicenseChecker.FrmEvaluacion>(f => f.DialogResult = DialogResult.OK);
            Privado.Llamar(menu, "btnTienda_Click", menu, EventArgs.Empty);
            // The new shop is added to the view, selected, and saved in dat_tienda.
            Assert.Equal(tiendas + 1, multi.Tiendas.Count);
            MyFormShop nueva = multi.TiendaSeleccionada;
            Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_tienda WHERE IdEmpresa = 1 AND IdTienda = " + nueva.IdTienda)));
            // Adds a scale to the selected shop, which is the new one.
            Privado.Llamar(menu, "btnBalanza_Click", menu, EventArgs.Empty);
            Assert.Empty(dialogos.Mensajes);
            // Single: the new shop holds exactly the one scale just added.
            MyButtonScale nuevaBalanza = nueva.Controls.OfType<MyButtonScale>().Single();
            Assert.IsType<Mantenimientos.PropertiesFiles.PropertiesScale>(menu.Propiedades);
            // Each edit goes through the panel's change handler, which saves it to dat_balanza.
            EditarPropiedad(menu, "dirIP", "127.0.121.20");
            EditarPropiedad(menu, "nombre", "Charcuteria");
            Assert.Equal(1, Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_balanza WHERE IdEmpresa = 1 AND IdTienda = " + nueva.IdTienda + " AND IdBalanza = " + nuevaBalanza.IdBalanza
                + " AND Dir_IP = '127.0.121.20' AND Nombre = 'Charcuteria' AND Operacion <> 'B'")));
            // the other tests of the collection count on the script's one shop and scale
            bd.Escalar("DELETE FROM dat_balanza WHERE IdEmpresa = 1 AND IdTienda = " + nueva.IdTienda + "; DELETE FROM dat_tienda WHERE IdEmpresa = 1 AND IdTienda = " + nueva.IdTienda);
        }
    }

    [Fact]
    public void Panel_con_otra_empresa_en_la_base_muestra_sus_tiendas_una_vez_y_la_direccion_de_su_empresa()
    {
        // Company 1 gets its own address and a second company is added with another. The panel
        // must show company 1's shops once and company 1's address.
        bd.Escalar("UPDATE dat_empresa SET Dir_IP = '127.0.121.1' WHERE IdEmpresa = 1; DELETE FROM dat_empresa WHERE IdEmpresa = 2; INSERT INTO dat_empresa (IdEmpresa, NombreEmpresa, Dir_IP, Operacion) VALUES (2, 'Otra', '127.0.121.99', 'A')");
        try
        {
            int tiendas = Convert.ToInt32(bd.Escalar("SELECT COUNT(*) FROM dat_tienda WHERE IdEmpresa = 1 AND Operacion <> 'B'"));
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi))
            {
                Assert.Equal(tiendas, multi.Tiendas.Count);
                Assert.Equal("127.0.121.1", menu.DirIpEmpresa);
            }
        }
        finally { bd.Escalar("DELETE FROM dat_empresa WHERE IdEmpresa = 2"); }
    }

    [Fact]
    public void Balanza_de_otra_tienda_con_el_mismo_numero_no_admite_la_ip_y_el_puerto_de_la_primera()
    {
        // Shop 1's scale's address and send port, reused for the clash below.
        string ip = Convert.ToString(bd.Escalar("SELECT Dir_IP FROM dat_balanza WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1"));
        string tx = Convert.ToString(bd.Escalar("SELECT PuertoEnvio_Tx FROM dat_balanza WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1"));
        // shop 8 and its scale 1, with shop 1's scale's port on another address
        bd.Escalar("INSERT INTO dat_tienda (IdEmpresa, IdTienda, Nombre, Modificado, Operacion) VALUES (1, 8, 'Tienda 8', 0, 'A')");
        // Shop 8's scale 1 takes the same send port on a different address, so typing shop 1's
        // scale's address makes both scales share address and port.
        bd.Escalar("INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, DireccionLogica, Dir_IP, Dir_IP_Publica, PuertoEnvio_Tx, PuertoRecepcion_Rx, Port, BalanzaTradicional, TipoDisplay, XPosition, YPosition, Ancho, Alto, Modificado, Operacion) "
            + "VALUES (1, 8, 1, 'Balanza 1', '08', '127.0.121.30', '127.0.121.30', " + tx + ", 3000, 3000, 1, 1, 10, 10, 250, 40, 0, 'A')");
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi))
            {
                // shop 8's tab chosen and its scale clicked, then shop 1's scale's address typed in the grid
                MyFormShop tienda = (MyFormShop)multi.Tiendas[8];
                ((TabControl)Privado.Campo(multi, "tabTiendas")).SelectedTab = (TabPage)tienda.Parent;
                // Shop 8's tab is selected first so the click acts on its scale.
                menu.ResultadoClickSobreControl(tienda.Controls.OfType<MyButtonScale>().Single());
                Assert.IsType<Mantenimientos.PropertiesFiles.PropertiesScale>(menu.Propiedades);
                Assert.Empty(dialogos.Mensajes);
                EditarPropiedad(menu, "dirIP", ip);
                // The clash is refused with one message, and the stored address stays the one
                // seeded.
                Assert.Single(dialogos.Mensajes);
                Assert.Equal("127.0.121.30", bd.Escalar("SELECT Dir_IP FROM dat_balanza WHERE IdEmpresa = 1 AND IdTienda = 8 AND IdBalanza = 1"));
            }
        }
        finally
        {
            // Removes shop 8 and its scale so the rest of the collection sees one shop again.
            bd.Escalar("DELETE FROM dat_balanza WHERE IdEmpresa = 1 AND IdTienda = 8; DELETE FROM dat_tienda WHERE IdEmpresa = 1 AND IdTienda = 8");
        }
    }

    [Fact]
    public void Balanza_pulsada_por_un_usuario_sin_modelos_de_balanza_muestra_sus_propiedades()
    {
        // The current login user's id.
        int usuario = Convert.ToInt32(Globales.UsuarioActual.IdUsuario);
        bd.Escalar("UPDATE dat_balanza SET Dir_IP = '127.0.121.9', Dir_IP_Publica = '127.0.121.9' WHERE IdEmpresa = 1 AND IdTienda = 1 AND IdBalanza = 1");
        // Moves this user's rows in sys_usuarios_balanzas to id + 1000, so the user has none while
        // the panel opens. The finally moves them back.
        bd.Escalar("UPDATE sys_usuarios_balanzas SET IdUsuario = IdUsuario + 1000 WHERE IdUsuario = " + usuario);
        try
        {
            using (Dialogos dialogos = new Dialogos())
            using (frmPrincipalManten principal = AbrirPrincipal(out frmMenuDesign menu, out FrmMultitienda multi))
            {
                // A scale clicked under that user must still show its properties without any
                // message.
                menu.ResultadoClickSobreControl(multi.TiendaSeleccionada.Controls.OfType<MyButtonScale>().First());
                Assert.IsType<Mantenimientos.PropertiesFiles.PropertiesScale>(menu.Propiedades);
                Assert.Empty(dialogos.Mensajes);
            }
        }
        finally
        {
            // Undoes the shift with the same offset.
            bd.Escalar("UPDATE sys_usuarios_balanzas SET IdUsuario = IdUsuario - 1000 WHERE IdUsuario = " + (usuario + 1000));
        }
    }
}
