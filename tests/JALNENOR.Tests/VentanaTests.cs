// The designer's main window (FrmPrincipal) built by its constructor, its caption reading DLD.exe's
// file version as the running program's (ComoPrograma), its ribbon's tabs, buttons and drop-down entries clicked as a user does:
// the logos and several designs sent to the stand-in scale, a preview with an article of dat_articulo,
// a new label from the shipped template and from the new-label dialog, a ticket header edited in the header editor.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LN.Designs;
using LN.Elementos;
using Xunit;

namespace JALNENOR.Tests
{
    [Collection("BD")]
    public class VentanaTests
    {
        private readonly Entorno entorno;
        public VentanaTests(Entorno entorno)
        {
            this.entorno = entorno;
            Elemento.EscalaUnidades = 1;
            Elemento.Factor = 1;
            Design.ElementosSeleccionados.Clear();
        }

        const BindingFlags Todo = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        static T Campo<T>(object o, string nombre) { return (T)o.GetType().GetField(nombre, Todo).GetValue(o); }

        static void Llamar(object o, string metodo, params object[] args) { o.GetType().GetMethod(metodo, Todo).Invoke(o, args); }

        /// <summary>The main window as Program.Main builds it, with DLD.exe as the running program; disposed at Entorno's end.</summary>
        FrmPrincipal Abrir()
        {
            using (new ComoPrograma("DLD.exe"))
            {
                FrmPrincipal f = new FrmPrincipal(null);
                entorno.Ventanas.Add(f);
                return f;
            }
        }

        /// <summary>Clicks the ribbon's tab of the page, then the item's button, if given (or, given the drop-down button, the item's entry in its menu).</summary>
        static void Pulsar(FrmPrincipal f, string pagina, string item, string desplegable = null)
        {
            DevExpress.XtraBars.Ribbon.RibbonControl ribbon = Campo<DevExpress.XtraBars.Ribbon.RibbonControl>(f, "ribbon");
            Func<IEnumerable<ToolStripItem>, string, ToolStripItem> boton = (items, nombre) => System.Linq.Enumerable.First(items, b => b.Text == Campo<DevExpress.XtraBars.BarItem>(f, nombre).Caption);
            IEnumerable<ToolStripItem> todos = System.Linq.Enumerable.SelectMany(System.Linq.Enumerable.OfType<ToolStrip>(ribbon.Controls), t => System.Linq.Enumerable.Cast<ToolStripItem>(t.Items));
            System.Linq.Enumerable.First(todos, b => b.Text == Campo<DevExpress.XtraBars.Ribbon.RibbonPage>(f, pagina).Text).PerformClick();
            if (item == null) return;
            if (desplegable == null) boton(todos, item).PerformClick();
            else boton(System.Linq.Enumerable.Cast<ToolStripItem>(((ToolStripSplitButton)boton(todos, desplegable)).DropDownItems), item).PerformClick();
        }

        /// <summary>Selects the stand-in scale's row (only that one) in the scale list's view, as the user does.</summary>
        static void SeleccionarBalanza(FrmPrincipal f, string ip)
        {
            DevExpress.XtraGrid.Views.Base.ColumnView vista = (DevExpress.XtraGrid.Views.Base.ColumnView)Campo<DevExpress.XtraGrid.GridControl>(f, "grdBalanzas").MainView;
            vista.ClearSelection();
            for (int i = 0; i < vista.RowCount; i++)
                if (Convert.ToString(vista.GetDataRow(i)["Dir_IP_Publica"]) == ip)
                    vista.SelectRow(i);
        }

        /// <summary>Clicks the button, waits (pumping messages) for the wait form's result, closes it
        /// with its OK button as the user does and returns the result lines.</summary>
        static List<string> PulsarYEsperar(FrmPrincipal f, string boton)
        {
            Pulsar(f, "rPageEnvio", boton);
            FieldInfo campoEspera = typeof(FrmPrincipal).GetField("frmEspera", BindingFlags.NonPublic | BindingFlags.Static);
            FrmEspera espera = (FrmEspera)campoEspera.GetValue(null);
            Button aceptar = Campo<Button>(espera, "btnAceptar");
            for (int i = 0; i < 600 && !aceptar.Enabled; i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            List<string> resultado = new List<string>();
            foreach (object linea in Campo<ListBox>(espera, "lstResultado").Items)
                resultado.Add(linea.ToString());
            aceptar.PerformClick();
            Application.DoEvents();
            Assert.Null(campoEspera.GetValue(null));
            return resultado;
        }

        /// <summary>Answers the next dialog of type T that shows (modal, as the ribbon opens it) with the given steps.</summary>
        static void Contestar<T>(Action<T> pasos) where T : Form
        {
            System.Windows.Forms.Timer dialogo = new System.Windows.Forms.Timer { Interval = 200 };
            dialogo.Tick += (s, e) =>
            {
                foreach (Form abierto in Application.OpenForms)
                    if (abierto is T && abierto.Visible)
                    {
                        dialogo.Stop();
                        pasos((T)abierto);
                        return;
                    }
            };
            dialogo.Start();
        }

        /// <summary>The ribbon's new-label dialog: 500 series, millimetres, 50 x 40, then accept.</summary>
        static void NuevaEtiqueta(FrmPrincipal f)
        {
            Contestar<FrmNuevo>(d =>
            {
                Campo<DevExpress.XtraEditors.ComboBoxEdit>(d, "cboBalanza").SelectedIndex = 1;
                Campo<DevExpress.XtraEditors.ComboBoxEdit>(d, "cboUnidad").SelectedIndex = 0;
                Campo<DevExpress.XtraEditors.TextEdit>(d, "txtAncho").Text = "50";
                Campo<DevExpress.XtraEditors.TextEdit>(d, "txtAlto").Text = "40";
                Llamar(d, "btnAceptar_Click", null, EventArgs.Empty);
            });
            Pulsar(f, "rPageDiseniador", "btnNuevo", "btnGrupoNuevo");
        }

        [Fact]
        public void Titulo_LlevaLaVersionDelPrograma()
        {
            // DLD.exe's file version 1.0.0.1 reads "V. 100-A" (patch 1 = A), as LBS's 1.0.7.1 reads "V. 107-A".
            FrmPrincipal f = Abrir();
            Assert.Equal("LABEL DESIGNER V. 100-A", Campo<DevExpress.XtraBars.Ribbon.RibbonControl>(f, "ribbon").ApplicationCaption);
            Assert.EndsWith(" V. 100-A", Campo<Control>(f, "lblTitulo").Text);
        }

        [Fact]
        public void NuevaEtiqueta_ElDialogoDaModeloUnidadYTamanio()
        {
            FrmPrincipal f = Abrir();
            NuevaEtiqueta(f);
            PanelDesign panel = Campo<PanelDesign>(f, "panelDesign1");
            Assert.Equal(Balanza.MODELO.SERIE_500, panel.Design.Balanza.Modelo);
            Assert.Equal(Design.UNIDAD_MEDIDA.MM, Design.Unidad);
            Assert.True(Elemento.EscalaUnidades > 1);
            Assert.Equal(50 * Elemento.EscalaUnidades, panel.Design.Ancho);
            Assert.Equal(40 * Elemento.EscalaUnidades, panel.Design.Alto);
        }

        /// <summary>A new ticket (500 series) from the ribbon's dialog, with header group 8 picked in the list; returns the headers' button.</summary>
        static Control TicketConGrupo8(FrmPrincipal f)
        {
            Contestar<FrmNuevoTicket>(d => { d.Balanza = Balanza.MODELO.SERIE_500; d.DialogResult = DialogResult.OK; });
            Pulsar(f, "rPageDiseniador", "btnNuevoTicket", "btnGrupoNuevo");
            Campo<DevExpress.XtraEditors.RadioGroup>(f, "radioGroup").EditValue = 8;
            return Campo<DevExpress.XtraEditors.SplitContainerControl>(f, "splitControlesDisenio").Panel1.Controls["CabecerasTicket"];
        }

        [Fact]
        public void CabeceraTicket_EditadaSeGuardaYSeLeeDeNuevo()
        {
            Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_grupo_cabeceras WHERE IdGrupo = 8; DELETE FROM dat_cabecera_ticket WHERE IdGrupo = 8;" +
                "INSERT INTO dat_grupo_cabeceras (IdEmpresa, IdGrupo, Descripcion) VALUES (1, 8, 'Ocho');");
            FrmPrincipal f = Abrir();
            // The headers' list opened, its first row's edit button: the header editor, a text typed, accept.
            Llamar(f, "botonGrupo_Click", TicketConGrupo8(f), EventArgs.Empty);
            DevExpress.XtraGrid.Views.Grid.GridView vista = Campo<DevExpress.XtraGrid.Views.Grid.GridView>(f, "grvCampos");
            vista.FocusedRowHandle = 0;
            vista.FocusedColumn = Campo<DevExpress.XtraGrid.Columns.GridColumn>(f, "gcCampo");
            Contestar<FrmEditCabecera>(d =>
            {
                Campo<DevExpress.XtraEditors.TextEdit>(d, "txtNombre").Text = "FRUTAS PACO";
                Llamar(d, "btnAceptar_Click", null, EventArgs.Empty);
            });
            Llamar(f, "riBotones_ButtonClick", null, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(new DevExpress.XtraEditors.Controls.EditorButton { Tag = "edit" }));
            Assert.Equal("FRUTAS PACO", entorno.Valor("select Descripcion from dat_cabecera_ticket where IdEmpresa = 1 and IdGrupo = 8 and IdCabecera = 1"));

            // A later start lists the stored text as the group's first header.
            f = Abrir();
            System.Data.DataTable cabeceras = (System.Data.DataTable)TicketConGrupo8(f).Tag;
            Assert.Equal("FRUTAS PACO", cabeceras.Rows[0]["Nombre"]);
        }

        [Fact]
        public void CabeceraTicket_ArrastradaYCanceladaVuelveASuSitio()
        {
            Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_grupo_cabeceras WHERE IdGrupo = 8; INSERT INTO dat_grupo_cabeceras (IdEmpresa, IdGrupo, Descripcion) VALUES (1, 8, 'Ocho');");
            FrmPrincipal f = Abrir();
            f.Show();
            try
            {
                // A header dropped into the ticket's first header area, then selected.
                TicketConGrupo8(f);
                PanelDesign panel = Campo<PanelDesign>(f, "panelDesign1");
                TicketContenedor area = (TicketContenedor)panel.Design.Elementos.Find(e => e is TicketContenedor && ((TicketContenedor)e).Tipo == TicketContenedor.TIPO.CABECERAS);
                TicketCabecera cabecera = new TicketCabecera(1, "Cabecera1", "FRUTAS", TicketCampo.ALINEACION.IZQUIERDA, "", 8);
                typeof(FrmPrincipal).GetField("contenedor", Todo).SetValue(f, area);
                Llamar(f, "panelDesign1_DragDrop", panel, new DragEventArgs(new DataObject(cabecera), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                cabecera.Seleccionado = true;
                Application.DoEvents();

                // Dragged out with the left button; the button is not really down, so the drag ends at once
                // without a drop, as a cancelled one does.
                Llamar(f, "panelDesign1_MouseMove", panel, new MouseEventArgs(MouseButtons.Left, 0, cabecera.Bounds.X + 2, cabecera.Bounds.Y + 2, 0));
                Assert.Single(area.Elementos);
                Assert.Equal("FRUTAS", ((TicketCabecera)area.Elementos[0]).Representacion);
                Assert.Contains(area.Elementos[0], panel.Design.Elementos);
            }
            finally { f.Hide(); }
        }

        [Fact]
        public void EnviarLogos_LleganALaBalanza()
        {
            string carpetaBalanza = entorno.ArrancarBalanza("127.0.171.2", 3172);
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO dat_balanzas_DLD (IdEmpresa, IdBalanza, BalanzaTradicional, Dir_IP_Publica, DireccionLogica, Grupo, IdTienda, Nombre, PuertoEnvio_Tx, PuertoRecepcion_RX, Modificado, Operacion) " +
                "VALUES (1, 12, 20, '127.0.171.2', '12', '0', 1, 'Logos', 3172, 3000, 1, 'A');");
            // A print logo of the 500 series, 16 x 8 dots, black, as the logo screen stores it.
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(16, 8))
            using (MemoryStream ms = new MemoryStream())
            using (MySql.Data.MySqlClient.MySqlConnection con = new MySql.Data.MySqlClient.MySqlConnection(entorno.Cadena))
            using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO dat_logos_impresion (IdEmpresa, IdLogo, Activo, Operacion, TipoLogo, Orden500, Ancho500, Alto500, Bmp500) VALUES (1, 7, 1, 'A', 2, 3, 16, 8, @bmp)", con))
            {
                System.Drawing.Graphics.FromImage(bmp).Clear(System.Drawing.Color.Black);
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                cmd.Parameters.AddWithValue("@bmp", ms.ToArray());
                con.Open();
                cmd.ExecuteNonQuery();
            }
            FrmPrincipal f = Abrir();
            SeleccionarBalanza(f, "127.0.171.2");
            List<string> resultado = PulsarYEsperar(f, "btnEnviarLogos");
            Assert.Single(resultado);
            Assert.EndsWith("OK", resultado[0]);
            Thread.Sleep(500);
            // The list of logos (order 3, print logo, 16 x 8 dots), then the logo's dots (16 bytes, all set),
            // reach the scale under its address.
            string recibido = File.ReadAllText(Path.Combine(carpetaBalanza, "recibidos.txt"));
            Assert.Contains("12GL00" + "000001" + "1" + "003" + "2" + "0016" + "0008", recibido);
            Assert.Contains("12GL00" + "000002" + "2" + "16" + new string('F', 32), recibido);
        }

        [Fact]
        public void EnviarLogos_Industrial_ElLogoDeOrden94GuardadoSeQueda()
        {
            entorno.ArrancarBalanza("127.0.171.6", 3176);
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO dat_balanzas_DLD (IdEmpresa, IdBalanza, BalanzaTradicional, Dir_IP_Publica, DireccionLogica, Grupo, IdTienda, Nombre, PuertoEnvio_Tx, PuertoRecepcion_RX, Modificado, Operacion) " +
                "VALUES (1, 16, 20, '127.0.171.6', '16', '0', 1, 'Industrial', 3176, 3000, 1, 'A');" +
                // A stored logo of order 94, then the last logo (order 3): the send adds an order-94 row of its own and removes it afterwards.
                "INSERT INTO dat_logos_impresion (IdEmpresa, IdLogo, Activo, Operacion, TipoLogo, OrdenLP) VALUES (1, 30, 1, 'A', 2, 94), (1, 31, 1, 'A', 2, 3);");
            string xml = Path.Combine(entorno.Carpeta, "DataCompany.xml");
            File.WriteAllText(xml, "<DataCompany><CompanyName>industrial</CompanyName></DataCompany>");
            FieldInfo company = typeof(FrmPrincipal).GetField("company", BindingFlags.NonPublic | BindingFlags.Static);
            object antes = company.GetValue(null);
            company.SetValue(null, ConfigCompany.Company.Cargar(xml));
            try
            {
                FrmPrincipal f = Abrir();
                SeleccionarBalanza(f, "127.0.171.6");
                PulsarYEsperar(f, "btnEnviarLogos");
                Assert.Equal(94, Convert.ToInt32(entorno.Valor("select OrdenLP from dat_logos_impresion where IdEmpresa = 1 and IdLogo = 30")));
                Assert.Null(entorno.Valor("select IdLogo from dat_logos_impresion where IdEmpresa = 1 and IdLogo = 32"));
            }
            finally
            {
                company.SetValue(null, antes);
                Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_logos_impresion WHERE IdEmpresa = 1 AND IdLogo IN (30, 31, 32)");
            }
        }

        /// <summary>A saved 500-series label with a price field and the given format number.</summary>
        string DisenioGuardado(string nombre, int formato)
        {
            PanelDesign panel = new PanelDesign();
            panel.NewLabel(400, 300);
            panel.Design.Balanza = new Serie500();
            panel.Design.IdFormato = formato;
            Elemento.RecLimites = new System.Drawing.Rectangle(0, 0, 400, 300);
            Elemento precio = (Elemento)((Elemento)Array.Find(panel.Design.Balanza.Elementos, e => ((Elemento)e).NombreCampo == "Precio")).Clone();
            precio.Location = new System.Drawing.Point(20, 20);
            panel.AddElemento(precio);
            string ruta = Path.Combine(entorno.Carpeta, nombre);
            Assert.True(panel.Guardar(ruta));
            return ruta;
        }

        [Fact]
        public void Enviar_ConElFormatoEscritoEnLaCinta()
        {
            string carpetaBalanza = entorno.ArrancarBalanza("127.0.171.4", 3174);
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO dat_balanzas_DLD (IdEmpresa, IdBalanza, BalanzaTradicional, Dir_IP_Publica, DireccionLogica, Grupo, IdTienda, Nombre, PuertoEnvio_Tx, PuertoRecepcion_RX, Modificado, Operacion) " +
                "VALUES (1, 14, 20, '127.0.171.4', '14', '0', 1, 'Uno', 3174, 3000, 1, 'A');");
            // The saved design opened as `DLD.exe file` opens it; format 35 typed in the send page's box, then its send button.
            FrmPrincipal f = Abrir();
            f.Open(DisenioGuardado("uno.dld", 31));
            SeleccionarBalanza(f, "127.0.171.4");
            Pulsar(f, "rPageEnvio", null);
            ToolStrip cinta = (ToolStrip)Campo<DevExpress.XtraBars.Ribbon.RibbonControl>(f, "ribbon").Controls[0];
            cinta.Items[cinta.Items.IndexOf(System.Linq.Enumerable.First(System.Linq.Enumerable.Cast<ToolStripItem>(cinta.Items), b => b.Text == Campo<DevExpress.XtraBars.BarItem>(f, "txtFormato").Caption)) + 1].Text = "35";
            Assert.Equal(new List<string> { "Uno (127.0.171.4)  OK" }, PulsarYEsperar(f, "btnEnviar"));
            Thread.Sleep(500);
            // Each record of the design, with format 35, reaches the scale under the scale's address and group.
            string recibido = File.ReadAllText(Path.Combine(carpetaBalanza, "recibidos.txt"));
            string[] enviado = File.ReadAllLines(Path.Combine(Application.StartupPath, "send.txt"), System.Text.Encoding.Default);
            Assert.Equal("35", enviado[0].Substring(7, 2));
            foreach (string registro in enviado)
                Assert.Contains("14" + registro.Substring(2, 2) + "00" + registro.Substring(6).TrimEnd(), recibido);
        }

        [Fact]
        public void Enviar_ABalanzaSinIpPublica_TerminaConError()
        {
            // A scale whose public address cell is empty (as the shipped DFS scale has it):
            // the send starts, and the wait form lists that scale in error.
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO dat_balanzas_DLD (IdEmpresa, IdBalanza, BalanzaTradicional, Dir_IP_Publica, DireccionLogica, Grupo, IdTienda, Nombre, PuertoEnvio_Tx, PuertoRecepcion_RX, Modificado, Operacion) " +
                "VALUES (1, 17, 20, '', '17', '0', 1, 'SinIp', 3177, 3000, 1, 'A');");
            FrmPrincipal f = Abrir();
            f.Open(DisenioGuardado("sin_ip.dld", 31));
            DevExpress.XtraGrid.Views.Base.ColumnView vista = (DevExpress.XtraGrid.Views.Base.ColumnView)Campo<DevExpress.XtraGrid.GridControl>(f, "grdBalanzas").MainView;
            vista.ClearSelection();
            for (int i = 0; i < vista.RowCount; i++)
                if ("SinIp".Equals(vista.GetDataRow(i)["Nombre"]))
                    vista.SelectRow(i);
            List<string> resultado = PulsarYEsperar(f, "btnEnviar");
            Assert.Single(resultado);
            Assert.EndsWith("ERROR", resultado[0]);
        }

        [Fact]
        public void EnviarVarios_LosDiseniosLleganALaBalanza()
        {
            string carpetaBalanza = entorno.ArrancarBalanza("127.0.171.3", 3173);
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO dat_balanzas_DLD (IdEmpresa, IdBalanza, BalanzaTradicional, Dir_IP_Publica, DireccionLogica, Grupo, IdTienda, Nombre, PuertoEnvio_Tx, PuertoRecepcion_RX, Modificado, Operacion) " +
                "VALUES (1, 13, 20, '127.0.171.3', '13', '0', 1, 'Varios', 3173, 3000, 1, 'A');");
            string[] disenios = { DisenioGuardado("varios_1.dld", 31), DisenioGuardado("varios_2.dld", 32) };
            FrmPrincipal f = Abrir();
            SeleccionarBalanza(f, "127.0.171.3");

            // The several-designs dialog: the two files as its add button lists them, then its accept button.
            System.Windows.Forms.Timer dialogo = new System.Windows.Forms.Timer { Interval = 200 };
            dialogo.Tick += (s, e) =>
            {
                foreach (Form abierto in Application.OpenForms)
                    if (abierto is FrmEnviarVarios && abierto.Visible)
                    {
                        dialogo.Stop();
                        System.Data.DataTable tabla = Campo<System.Data.DataTable>(abierto, "dtDisenios");
                        foreach (string ruta in disenios)
                        {
                            Design design = new Design();
                            design.Open(ruta);
                            tabla.Rows.Add(design.IdFormato, design.Path, "Etiqueta", design);
                        }
                        Llamar(abierto, "btnAceptar_Click", null, EventArgs.Empty);
                        return;
                    }
            };
            dialogo.Start();
            List<string> resultado = PulsarYEsperar(f, "btnEnviarVarios");
            Assert.Single(resultado);
            Assert.EndsWith("OK", resultado[0]);
            Thread.Sleep(500);
            // Each record of both designs reaches the scale, under the scale's address and group.
            string recibido = File.ReadAllText(Path.Combine(carpetaBalanza, "recibidos.txt"));
            foreach (string disenio in disenios)
                foreach (string registro in File.ReadAllLines(disenio, System.Text.Encoding.Default))
                    Assert.Contains("13" + registro.Substring(2, 2) + "00" + registro.Substring(6).TrimEnd(), recibido);
        }

        [Fact]
        public void ListaDeBalanzas_NuevaEditadaYBorradaEnDatBalanzasDLD()
        {
            FrmPrincipal f = Abrir();
            int id = Convert.ToInt32(entorno.Valor("select Max(IdBalanza) from dat_balanzas_DLD where IdEmpresa = 1 and IdTienda = 1")) + 1;
            string clave = " where IdEmpresa = 1 and IdTienda = 1 and IdBalanza = " + id;
            try
            {
                // New: a row with the next number, stored at once.
                Pulsar(f, "rPageEnvio", "btnNuevaBalanza");
                Assert.Equal("192.168.1.1", entorno.Valor("select Dir_IP_Publica from dat_balanzas_DLD" + clave));

                // Edited in the list, which shows the new row at once: each cell saved as it changes (the list's change handler, as the grid raises it).
                DevExpress.XtraGrid.Views.Base.ColumnView vista = (DevExpress.XtraGrid.Views.Base.ColumnView)Campo<DevExpress.XtraGrid.GridControl>(f, "grdBalanzas").MainView;
                Assert.Equal(vista.RowCount, System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<DataGridView>(Campo<DevExpress.XtraGrid.GridControl>(f, "grdBalanzas").Controls)).RowCount);
                int fila = -1;
                for (int i = 0; i < vista.RowCount; i++)
                    if (Convert.ToInt32(vista.GetDataRow(i)["IdBalanza"]) == id && Convert.ToString(vista.GetDataRow(i)["App"]) == "DLD")
                        fila = i;
                Action<string, object> editar = (campo, valor) => Llamar(f, "view_CellValueChanging", vista,
                    new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(fila, vista.Columns.ColumnByFieldName(campo), valor));
                editar("Dir_IP_Publica", "127.0.171.9");
                editar("PuertoEnvio_Tx", "3179");
                Assert.Equal("127.0.171.9", entorno.Valor("select Dir_IP_Publica from dat_balanzas_DLD" + clave));
                Assert.Equal(3179, Convert.ToInt32(entorno.Valor("select PuertoEnvio_Tx from dat_balanzas_DLD" + clave)));

                // The next start lists the stored scale with its edits; deleted there, the selected row leaves the table.
                f = Abrir();
                vista = (DevExpress.XtraGrid.Views.Base.ColumnView)Campo<DevExpress.XtraGrid.GridControl>(f, "grdBalanzas").MainView;
                SeleccionarBalanza(f, "127.0.171.9");
                Assert.Single(vista.GetSelectedRows());
                Assert.Equal(id, Convert.ToInt32(vista.GetDataRow(vista.GetSelectedRows()[0])["IdBalanza"]));
                Pulsar(f, "rPageEnvio", "btnBorrarBalanza");
                Assert.Null(entorno.Valor("select IdBalanza from dat_balanzas_DLD" + clave));
            }
            finally
            {
                Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_balanzas_DLD" + clave);
            }
        }

        [Fact]
        public void DatosReales_ElCampoMuestraElArticuloElegido()
        {
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, Modificado, Operacion) VALUES (1, 501, 'Manzana golden', 0, 'A')");
            FrmPrincipal f = Abrir();
            // A new 500-series label with the article name field, bound to dat_articulo's description.
            NuevaEtiqueta(f);
            PanelDesign panel = Campo<PanelDesign>(f, "panelDesign1");
            Campo nombre = (Campo)((Elemento)Array.Find(panel.Design.Balanza.Elementos, e => ((Elemento)e).NombreCampo == "NombreArticulo")).Clone();
            nombre.ValorEnBaseDatos = "dat_articulo.Descripcion";
            panel.AddElemento(nombre);

            // Real data ticked, and the article picked in the ribbon's list (filled from dat_articulo).
            Pulsar(f, "rPageDiseniador", "chkDatosReales");
            ToolStripComboBox lista = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<ToolStripComboBox>(((ToolStrip)Campo<DevExpress.XtraBars.Ribbon.RibbonControl>(f, "ribbon").Controls[0]).Items),
                c => c.ToolTipText == Campo<DevExpress.XtraBars.BarEditItem>(f, "cboArticulos").Caption);
            foreach (object item in lista.Items)
                if (Convert.ToInt32(((System.Data.DataRow)item)["IdArticulo"]) == 501)
                    lista.SelectedItem = item;
            Assert.Equal("Manzana golden", nombre.Representacion);
        }

        [Fact]
        public void DatosReales_LogoDelArticuloSinImagenDeLaSerie_SeQuedaComoEstaba()
        {
            // The article's logo is stored, but without a picture for the 500 series.
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO sys_logos (IdEmpresa, IdLogo, TipoLogo, Operacion) VALUES (1, 40, 1, 'A');" +
                "INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, IdLogo, Modificado, Operacion) VALUES (1, 502, 'Pera', 40, 0, 'A')");
            FrmPrincipal f = Abrir();
            NuevaEtiqueta(f);
            System.Drawing.Bitmap imagen = new System.Drawing.Bitmap(16, 8);
            Logo logo = new Logo(0) { NombreCampo = "LogoArticulo", Imagen = imagen };
            Campo<PanelDesign>(f, "panelDesign1").AddElemento(logo);

            Pulsar(f, "rPageDiseniador", "chkDatosReales");
            ToolStripComboBox lista = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<ToolStripComboBox>(((ToolStrip)Campo<DevExpress.XtraBars.Ribbon.RibbonControl>(f, "ribbon").Controls[0]).Items),
                c => c.ToolTipText == Campo<DevExpress.XtraBars.BarEditItem>(f, "cboArticulos").Caption);
            foreach (object item in lista.Items)
                if (Convert.ToInt32(((System.Data.DataRow)item)["IdArticulo"]) == 502)
                    lista.SelectedItem = item;
            Assert.Same(imagen, logo.Imagen);
        }

        [Fact]
        public void DatosReales_LogoDeLaSeccionEnLosLogosDeImpresion()
        {
            // The section's logo is stored only among the print logos, with its 500-series picture.
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(16, 8))
            using (MemoryStream ms = new MemoryStream())
            using (MySql.Data.MySqlClient.MySqlConnection con = new MySql.Data.MySqlClient.MySqlConnection(entorno.Cadena))
            using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("INSERT INTO dat_logos_impresion (IdEmpresa, IdLogo, Activo, Operacion, TipoLogo, BmpStar) VALUES (1, 41, 1, 'A', 2, @bmp);" +
                "INSERT INTO dat_seccion (IdEmpresa, IdSeccion, IdLogo, NombreSeccion) VALUES (1, 9, 41, 'Fruta');" +
                "INSERT INTO dat_articulo (IdEmpresa, IdArticulo, Descripcion, IdSeccion, Modificado, Operacion) VALUES (1, 503, 'Kiwi', 9, 0, 'A')", con))
            {
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                cmd.Parameters.AddWithValue("@bmp", ms.ToArray());
                con.Open();
                cmd.ExecuteNonQuery();
            }
            FrmPrincipal f = Abrir();
            NuevaEtiqueta(f);
            Logo logo = new Logo(0) { NombreCampo = "LogoSeccion" };
            Campo<PanelDesign>(f, "panelDesign1").AddElemento(logo);

            Pulsar(f, "rPageDiseniador", "chkDatosReales");
            ToolStripComboBox lista = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<ToolStripComboBox>(((ToolStrip)Campo<DevExpress.XtraBars.Ribbon.RibbonControl>(f, "ribbon").Controls[0]).Items),
                c => c.ToolTipText == Campo<DevExpress.XtraBars.BarEditItem>(f, "cboArticulos").Caption);
            foreach (object item in lista.Items)
                if (Convert.ToInt32(((System.Data.DataRow)item)["IdArticulo"]) == 503)
                    lista.SelectedItem = item;
            Assert.NotNull(logo.Imagen);
            Assert.Equal(16, logo.Imagen.Width);
        }

        [Fact]
        public void Tamanio_AceptadoSinCambiosConservaElAncho()
        {
            FrmPrincipal f = Abrir();
            NuevaEtiqueta(f);
            PanelDesign panel = Campo<PanelDesign>(f, "panelDesign1");
            int ancho = panel.Design.Ancho;
            // Zoomed in, then the size dialog accepted as it opens (closed if it refuses what it shows).
            Pulsar(f, "rPageDiseniador", "chkAumento");
            string mostrado = null;
            Contestar<FrmTamanio>(d =>
            {
                mostrado = Campo<DevExpress.XtraEditors.TextEdit>(d, "txtAncho").Text;
                Llamar(d, "btnAceptar_Click", null, EventArgs.Empty);
                if (d.Visible) d.DialogResult = DialogResult.Cancel;
            });
            Pulsar(f, "rPageDiseniador", "btnTamanio");
            Pulsar(f, "rPageDiseniador", "chkAumento");
            Assert.Equal("50", mostrado);
            Assert.Equal(ancho, panel.Design.Ancho);
        }

        [Fact]
        public void Propiedades_TipoDeFuenteDeCase5YCase6YModoDeCase8()
        {
            FrmPrincipal f = Abrir();
            NuevaEtiqueta(f);
            // The property grid's editors, as a selected element first makes them; then Windows picked
            // from the font types each field's row offers, and Particular from Case8's modes.
            Design.ElementosSeleccionados.Add(new LN.Elementos.SerieLP.CampoCase5(12, "NombreArticulo", "Descripcion", "Articulos"));
            Llamar(f, "MostrarPropiedades");
            Design.ElementosSeleccionados.Clear();
            foreach (Tuple<Elemento, string, string> fila in new Tuple<Elemento, string, string>[] {
                Tuple.Create<Elemento, string, string>(new LN.Elementos.SerieLP.CampoCase5(12, "NombreArticulo", "Descripcion", "Articulos"), "TipoFont", "Windows"),
                Tuple.Create<Elemento, string, string>(new LN.Elementos.SerieLP.CampoCase6(7, "FechaActual", "FechaActual", "Fechas"), "TipoFont", "Windows"),
                Tuple.Create<Elemento, string, string>(new LN.Elementos.SerieLP.CampoCase8(2, "Importe", "dat_articulo.Importe", "Importe"), "Modo", "Particular") })
            {
                System.ComponentModel.PropertyDescriptor tipo = System.ComponentModel.TypeDescriptor.GetProperties(fila.Item1)[fila.Item2];
                tipo.SetValue(fila.Item1, System.Linq.Enumerable.Single(System.Linq.Enumerable.Cast<object>(tipo.Converter.GetStandardValues()), v => v.ToString() == fila.Item3));
                Assert.Equal(Enum.Parse(tipo.PropertyType, fila.Item3), tipo.GetValue(fila.Item1));
            }
        }

        [Fact]
        public void NuevoCampo_ElCampoLPElegidoLlevaSuNombre()
        {
            FrmPrincipal f = Abrir();
            NuevaEtiqueta(f);
            PanelDesign panel = Campo<PanelDesign>(f, "panelDesign1");
            panel.Design.Balanza = new SerieLP();
            // An LP field's row clicked in the field list: the element to place shows its translated
            // name, so it has a size to draw (and to drag, whose picture is made at that size).
            Llamar(f, "NuevoCampo", new LN.Elementos.SerieLP.CampoCase8(2, "Importe", "dat_articulo.Importe", "Importe"));
            Assert.Equal("Importe", ((LN.Elementos.SerieLP.CampoCase8)panel.ElementoInsertar).Representacion);
            Assert.True(panel.ElementoInsertar.Size.Width > 0);
        }

        [Fact]
        public void Cerrar_GuardaLaIpEnLaConfiguracion()
        {
            // Closing the window keeps the PC address typed on the ribbon in the program's settings file.
            string fichero = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None).FilePath;
            byte[] antes = File.ReadAllBytes(fichero);
            FrmPrincipal f = Abrir();
            try
            {
                Campo<DevExpress.XtraBars.BarEditItem>(f, "txtIp").EditValue = "127.0.0.9";
                Llamar(f, "FrmPrincipal_FormClosed", f, new FormClosedEventArgs(CloseReason.UserClosing));
                Assert.Equal("127.0.0.9", System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None).AppSettings.Settings["IP"].Value);
            }
            finally
            {
                File.WriteAllBytes(fichero, antes);
                File.Delete(Path.Combine(Application.StartupPath, "ToolBar.xml"));
                File.Delete(Path.Combine(Application.StartupPath, "LookAndFeelSettings.dat"));
            }
        }

        [Fact]
        public void Balanzas_TiendaDeCadaFilaOrdenada()
        {
            // A second store with a scale of its own: the list shows rows, ordered by store; DFS rows show the store's name, DLD rows its number.
            Entorno.Ejecutar(entorno.Cadena, "INSERT INTO dat_tienda (IdEmpresa, IdTienda, Nombre) VALUES (1, 2, 'Tienda Norte');" +
                "INSERT INTO dat_balanza (IdEmpresa, IdTienda, IdBalanza, Nombre, Dir_IP, PuertoRecepcion_Rx, PuertoEnvio_Tx, DireccionLogica, BalanzaTradicional, Operacion) VALUES (1, 2, 2, 'Zeta', '127.0.0.3', 3000, 3001, '01', 1, 'A');");
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView vista = (DevExpress.XtraGrid.Views.Grid.GridView)Campo<DevExpress.XtraGrid.GridControl>(Abrir(), "grdBalanzas").MainView;
                for (int i = 0; i < vista.RowCount; i++)
                {
                    System.Data.DataRow fila = vista.GetDataRow(i);
                    string tienda = "DFS".Equals(fila["App"]) ? (Convert.ToInt32(fila["IdTienda"]) == 2 ? "Tienda Norte" : "Tienda 1") : Convert.ToString(fila["IdTienda"]);
                    Assert.Equal(tienda, vista.GetRowCellDisplayText(i, "IdTienda"));
                }
            }
            finally
            {
                Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_balanza WHERE IdTienda = 2; DELETE FROM dat_tienda WHERE IdTienda = 2;");
            }
        }

        [Fact]
        public void Plantilla_NuevaEtiquetaConSusElementos()
        {
            // The 500-series price template shipped in the Templates folder beside the program: its row picked in the list, then accept.
            Entorno.Ejecutar(entorno.Cadena, "INSERT IGNORE INTO sys_campos_etiqueta (IdEmpresa, IdModeloBalanza, IdCampo, NombreCampo, ValorEnBD, Agrupacion, OrdenAgrupacion, OrdenCampos) " +
                "VALUES (1, 20, 95, 'PrecioConSimbolo', 'dat_articulo.PrecioConIvaConSimbolo', 'Precio', 1, 3)");
            FrmPrincipal f = Abrir();
            Contestar<FrmImportar>(d =>
            {
                DevExpress.XtraGrid.Views.Grid.GridView filas = Campo<DevExpress.XtraGrid.Views.Grid.GridView>(d, "grvRows");
                for (int i = 0; i < filas.RowCount; i++)
                    if (Convert.ToString(filas.GetDataRow(i)["Nombre"]) == "Precio")
                        filas.FocusedRowHandle = i;
                Llamar(d, "btnAceptar_Click", null, EventArgs.Empty);
            });
            Pulsar(f, "rPageDiseniador", "btnAsitente", "btnGrupoNuevo");

            // A new, unsaved label with the template's model, format and field.
            PanelDesign panel = Campo<PanelDesign>(f, "panelDesign1");
            Assert.Equal(JALNENOR.Traducciones.MensajesDLD.Nuevo, panel.Design.Path);
            Assert.Equal(Balanza.MODELO.SERIE_500, panel.Design.Balanza.Modelo);
            Assert.Equal(21, panel.Design.IdFormato);
            Assert.NotNull(panel.Design.ObtenerElemento("PrecioConSimbolo"));
        }
    }
}
