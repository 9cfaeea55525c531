using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GarbeLor;
using LBS.Controls;
using Xunit;

namespace LBS.Tests
{
    /// <summary>
    /// The jobs of LBS's own screens, as FrmAcceso opens them after the login: FrmPrincipal with its
    /// menu, the design panel FrmMenuDesign and the background screen FrmBackgroundLBS, with the
    /// scale of ComData.xml (in the program's folder) at the stand-in scale.
    /// </summary>
    public partial class LBSTests
    {
        static readonly string rutaComData = Application.StartupPath + Globales.fileDatosComunicar;

        void GuardarComData(string ipBalanza)
        {
            FileCommunicate datos = new FileCommunicate();
            datos.dataCom.ipPcAddress = IP_PC;
            datos.dataCom.scaleDat = new CommunicateData.ScaleData { masterAddress = "01", ipAddress = ipBalanza, rxPort = "3400", txPort = "3401", group = "50", modelScale = "20" };
            datos.Guardar(rutaComData);
        }

        /// <summary>
        /// The main window as FrmAcceso.AbrirPantalla opens it for the user General, its
        /// CargarFormulario reading LBS.exe's file version as the running program's.
        /// </summary>
        static VentanaPrincipal AbrirLBS()
        {
            Globales.UsuarioActual = new Usuario();
            Usuario.CargarDatosUsuario(Globales.UsuarioActual, "general");
            VentanaPrincipal menu = new VentanaPrincipal();
            using (new ComoPrograma("LBS.exe"))
                typeof(FrmPrincipal).GetMethod("CargarFormulario", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, null);
            menu.Show();
            menu.CargarMenuDesign();
            return menu;
        }

        static void Cerrar(Form menu)
        {
            menu.Close();
            menu.Dispose();
            File.Delete(rutaComData);
        }

        static T Campo<T>(object o, string nombre)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nombre, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, nombre);
        }

        /// <summary>The button's click handler, as a click on it runs it.</summary>
        static Action Clic(object form, string manejador) => () =>
            form.GetType().GetMethod(manejador, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });

        /// <summary>The control's own click, as the mouse gives it (the panel's buttons take no focus, so PerformClick does nothing).</summary>
        static Action Raton(Control control) => () =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        static FrmMenuDesign Panel(Form menu) => Campo<FrmMenuDesign>(menu, "formMenuDesigno");

        /// <summary>The PC address typed into the panel's combo and the combo left, as the user does.</summary>
        static void DireccionPC(FrmMenuDesign panel, string ip)
        {
            Campo<ComboBox>(panel, "cboDirIpPc").Text = ip;
            typeof(FrmMenuDesign).GetMethod("cboDirIpPc_Leave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
        }

        /// <summary>
        /// Runs the click while a timer hands every open window to contestar; once listo holds it
        /// closes the windows the click opened (not the main window and its children).
        /// </summary>
        static void Pulsar(Form principal, Action clic, Func<bool> listo, Action<Form> contestar = null)
        {
            var reloj = new System.Windows.Forms.Timer { Interval = 200 };
            DateTime limite = DateTime.Now.AddSeconds(40);
            reloj.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    contestar?.Invoke(f);
                if (!listo() && DateTime.Now < limite) return;
                reloj.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().Where(f => f != principal && f.MdiParent != principal).ToList()) f.Close();
            };
            reloj.Start();
            try { clic(); }
            finally { reloj.Stop(); reloj.Dispose(); }
        }


        [Fact]
        public void La_balanza_y_la_direccion_del_PC_se_editan_y_se_guardan_en_ComData()
        {
            // Without ComData.xml the panel lists the default scale.
            File.Delete(rutaComData);
            VentanaPrincipal menu = AbrirLBS();
            try
            {
                FrmMenuDesign panel = Panel(menu);
                DataRowLista(panel, out GridView grv, out System.Data.DataRow fila);
                Assert.Equal("192.168.2.1", fila["Dir_IP_Publica"]);

                // Cells edited in the scale grid; the address and group are formatted to two digits.
                grv.SetRowCellValue(0, "Dir_IP_Publica", IP);
                grv.SetRowCellValue(0, "DireccionLogica", "7");
                grv.SetRowCellValue(0, "PuertoRecepcion_Rx", "3400");
                grv.SetRowCellValue(0, "Grupo", "5");
                Assert.Equal("07", fila["DireccionLogica"]);
                Assert.Equal("05", fila["Grupo"]);
                DireccionPC(panel, IP_PC);
                Assert.Equal(IP_PC, panel.DirIpPC);

                // Saved as the close button does.
                panel.GuardarDatosComunicar();
                CommunicateData guardado = FileCommunicate.Cargar(rutaComData).dataCom;
                Assert.Equal(IP_PC, guardado.ipPcAddress);
                Assert.Equal(IP, guardado.scaleDat.ipAddress);
                Assert.Equal("07", guardado.scaleDat.masterAddress);
                Assert.Equal("3400", guardado.scaleDat.rxPort);
                Assert.Equal("05", guardado.scaleDat.group);
            }
            finally { menu.Close(); menu.Dispose(); }

            // The next start lists the saved scale and address.
            menu = AbrirLBS();
            try
            {
                DataRowLista(Panel(menu), out GridView grv, out System.Data.DataRow fila);
                Assert.Equal(IP, fila["Dir_IP_Publica"]);
                Assert.Equal(IP_PC, Campo<ComboBox>(Panel(menu), "cboDirIpPc").Text);
            }
            finally { Cerrar(menu); }
        }

        /// <summary>
        /// An address that is not one, typed into the scale's IP cell and left with Enter, gives way
        /// to the address the cell held before the edit.
        /// </summary>
        [Fact]
        public void Una_IP_mal_tecleada_en_la_rejilla_de_la_balanza_deja_la_que_habia()
        {
            GuardarComData(IP);
            VentanaPrincipal menu = AbrirLBS();
            try
            {
                FrmMenuDesign panel = Panel(menu);
                DataRowLista(panel, out GridView grv, out System.Data.DataRow fila);
                DataGridView tabla = Campo<DataGridView>(Campo<DevExpress.XtraGrid.GridControl>(panel.FondoPantalla, "grdBalanzas"), "Tabla");
                int columna = tabla.Columns.Cast<DataGridViewColumn>().Single(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == "Dir_IP_Publica").Index;
                tabla.CurrentCell = tabla[columna, 0];
                tabla.BeginEdit(true);
                tabla.EditingControl.Text = "127.0.161";
                string mensaje = null;
                Pulsar(menu, () => tabla.EndEdit(), () => false, f =>
                {
                    if (!(f is CustomMessageBox) || !f.Visible) return;
                    mensaje = Campo<Label>(f, "lblMensaje").Text;
                    Campo<Button>(f, "btnAceptar").PerformClick();
                });
                Assert.Equal(AccesoMensajes.ObtenerTraduccion("DireccionNoValida"), mensaje);
                Assert.Equal(IP, fila["Dir_IP_Publica"]);
            }
            finally { Cerrar(menu); }
        }

        static void DataRowLista(FrmMenuDesign panel, out GridView grv, out System.Data.DataRow fila)
        {
            grv = Campo<GridView>(panel.FondoPantalla, "grvBalanzas");
            Assert.Equal(1, grv.RowCount);
            fila = grv.GetDataRow(0);
        }

        [Fact]
        public void Los_ficheros_de_backup_se_listan_se_ven_y_se_borran()
        {
            string viejo = Path.Combine(Globales.RutaBCKFILES, "20260101_01_127.0.161.3_1.bck");
            string nuevo = Path.Combine(Globales.RutaBCKFILES, "20260102_01_127.0.161.3_1.bck");
            File.WriteAllLines(viejo, new[] { "L200A000042ARTICULO 42" });
            File.WriteAllLines(nuevo, new[] { "L200A000043ARTICULO 43", "L200A000044ARTICULO 44" });
            File.WriteAllText(Path.Combine(Globales.RutaBCKFILES, "notas.txt"), "no es un backup");
            GuardarComData(IP);
            VentanaPrincipal menu = AbrirLBS();
            try
            {
                FrmBackgroundLBS fondo = Panel(menu).FondoPantalla;
                GridView grv = Campo<GridView>(fondo, "grvDatos");
                // Only .bck files, newest name first and focused.
                Assert.Equal(2, grv.RowCount);
                Assert.Equal(Path.GetFileName(nuevo), grv.GetDataRow(grv.FocusedRowHandle)["FileName"]);

                // View: the focused file in FrmEditorFile, as btnModificar_Click opens it.
                string[] visto;
                using (FrmEditorFile editor = new FrmEditorFile(fondo.ObtenerPathFicheroBackup()))
                    visto = Campo<TextBox>(Campo<EditorFichero>(editor, "editorFichero"), "txtFichero").Lines;
                Assert.Equal(File.ReadAllLines(nuevo), visto);

                // Delete the other file: answered No it stays, answered Yes it goes from folder and list.
                grv.FocusedRowHandle = 1;
                Action<bool> borrar = si => Pulsar(menu, Clic(fondo, "btnBorrar_Click"), () => false, f =>
                {
                    if (f is CustomMessageBox && f.Visible)
                        Campo<Button>(f, si ? "btnAceptar" : "btnCancelar").PerformClick();
                });
                borrar(false);
                Assert.True(File.Exists(viejo));
                Assert.Equal(2, grv.RowCount);
                borrar(true);
                Assert.False(File.Exists(viejo));
                Assert.True(File.Exists(nuevo));
                Assert.Equal(1, grv.RowCount);
            }
            finally { Cerrar(menu); }
        }

        [Fact]
        public void El_idioma_elegido_en_el_menu_se_guarda_y_se_aplica()
        {
            string config = Path.Combine(Application.StartupPath, "Config", "design_config.xml");
            new DesignConfig { language = "es" }.Guardar();
            CultureInfo cultura = Thread.CurrentThread.CurrentUICulture;
            GuardarComData(IP);
            VentanaPrincipal menu = AbrirLBS();
            try
            {
                FrmMenuDesign panelAntes = Panel(menu);
                ToolStripItem idiomas = ((ToolStripMenuItem)menu.Menu["ConfiguracionLBS"]).DropDownItems["FrmIdioma"];
                Pulsar(menu, idiomas.PerformClick, () => false, f =>
                {
                    if (!(f is FrmIdioma) || !f.Visible) return;
                    Campo<ComboBox>(f, "cboLbs").SelectedValue = "en";
                    Campo<Button>(f, "btnAceptar").PerformClick();
                });
                Assert.Equal("en", DesignConfig.Cargar().language);
                Assert.Equal("en", Thread.CurrentThread.CurrentUICulture.Name);
                // The menu and the panel are built again in the new language.
                Assert.Single(menu.Menu.Cast<ToolStripItem>(), i => i.Name == "ConfiguracionLBS");
                Assert.NotSame(panelAntes, Panel(menu));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = cultura;
                File.Delete(config);
                Cerrar(menu);
            }
        }

        /// <summary>
        /// The articles button from the panel: unchecked it asks the scale for all its articles,
        /// checked it asks FrmBckArticulo for one code. Only article records reach the .bck, not
        /// the scale's other records nor the PB that closes the answer. Both run one after the
        /// other on the same PC address and port.
        /// </summary>
        [Fact]
        public void Los_articulos_de_la_balanza_todos_o_uno_llegan_a_un_fichero_bck()
        {
            GuardarComData(IP);
            VentanaPrincipal menu = AbrirLBS();
            try
            {
                FrmMenuDesign panel = Panel(menu);
                DireccionPC(panel, IP_PC);
                FrmBackgroundLBS fondo = panel.FondoPantalla;
                string mensaje = null;
                Func<int, string[]> recibir = id =>
                {
                    Campo<DevExpress.XtraEditors.CheckEdit>(panel, "chkRecibirArticulos").Checked = id > 0;
                    string[] antes = Directory.GetFiles(Globales.RutaBCKFILES, "*.bck");
                    Pulsar(menu, Clic(panel, "btnRecibirArticulos_Click"), () => fondo.dtFicherosBackup.Rows.Count > antes.Length, f =>
                    {
                        if (f is FrmBckArticulo && f.Visible)
                        {
                            Campo<TextBox>(f, "txtIdArticulo").Text = id.ToString();
                            Campo<Button>(f, "btnAceptar").PerformClick();
                        }
                        else if (f is CustomMessageBox && f.Visible)
                        {
                            mensaje = Campo<Label>(f, "lblMensaje").Text;
                            Campo<Button>(f, "btnAceptar").PerformClick();
                        }
                    });
                    Assert.Null(mensaje);
                    string bck = Directory.GetFiles(Globales.RutaBCKFILES, "*.bck").Single(f => !antes.Contains(f));
                    // The stand-in scale pads its records with zeros to 128 characters.
                    return File.ReadAllLines(bck).Select(l => l.Substring(0, 22)).ToArray();
                };

                Assert.Equal(new[] { "L200A000042ARTICULO 42", "L200A000043ARTICULO 43" }, recibir(-1));
                Assert.Equal(new[] { "L200A000043ARTICULO 43" }, recibir(43));
            }
            finally { Cerrar(menu); }
        }

        [Fact]
        public void Acerca_de_muestra_el_nombre_y_la_version_del_programa()
        {
            VentanaPrincipal menu = AbrirLBS();
            try
            {
                string version = null, programa = null;
                using (new ComoPrograma("LBS.exe"))
                    Pulsar(menu, Campo<Button>(menu, "btnAcercaDe").PerformClick, () => version != null, f =>
                    {
                        if (!(f is FrmAcercaDe) || !f.Visible) return;
                        version = Campo<Label>(f, "lblVersion").Text;
                        programa = Campo<Label>(f, "lblVPrograma").Text;
                    });
                // The version that the designer's own text names.
                Assert.Equal("V. 107-A", version);
                Assert.Equal(Campo<Label>(menu, "lblInstalVersion").Text, version);
                Assert.Equal("LBS", menu.Text);
                Assert.Equal(AccesoMensajes.ObtenerTraduccion("VersionPrograma"), programa);
            }
            finally { Cerrar(menu); }
        }

        [Fact]
        public void Una_balanza_que_no_responde_se_avisa_y_no_deja_backup()
        {
            GuardarComData("127.0.161.9");
            VentanaPrincipal menu = AbrirLBS();
            try
            {
                FrmMenuDesign panel = Panel(menu);
                DireccionPC(panel, IP_PC);
                string mensaje = null;
                Pulsar(menu, Raton(Campo<Button>(panel, "btnRecibirBackup")), () => false, f =>
                {
                    if (!(f is CustomMessageBox) || !f.Visible) return;
                    mensaje = Campo<Label>(f, "lblMensaje").Text;
                    Campo<Button>(f, "btnAceptar").PerformClick();
                });
                Assert.Equal("No se puede abrir la conexión con la báscula.\nCompruebe que la báscula 127.0.161.9 está encendida.", mensaje);
                Assert.Empty(Directory.GetFiles(Globales.RutaBCKFILES, "*.bck"));
            }
            finally { Cerrar(menu); }
        }

        /// <summary>
        /// A backup made from the panel's button while LBS runs is listed by its own name (the
        /// list's unbound name column shows the table's FileName) and the list's delete button removes it.
        /// </summary>
        [Fact]
        public void Un_backup_hecho_en_marcha_se_lista_por_su_nombre_y_se_borra()
        {
            GuardarComData(IP);
            VentanaPrincipal menu = AbrirLBS();
            try
            {
                FrmMenuDesign panel = Panel(menu);
                DireccionPC(panel, IP_PC);
                FrmBackgroundLBS fondo = panel.FondoPantalla;
                Pulsar(menu, Raton(Campo<Button>(panel, "btnRecibirBackup")), () => fondo.dtFicherosBackup.Rows.Count == 1);
                // The progress window may end the dialog before the reading thread lists the file.
                for (DateTime limite = DateTime.Now.AddSeconds(20); fondo.dtFicherosBackup.Rows.Count == 0 && DateTime.Now < limite; Thread.Sleep(50)) Application.DoEvents();
                string bck = Directory.GetFiles(Globales.RutaBCKFILES, "*.bck").Single();
                GridView grv = Campo<GridView>(fondo, "grvDatos");
                Assert.Equal(Path.GetFileName(bck), grv.GetRowCellValue(grv.FocusedRowHandle, Campo<DevExpress.XtraGrid.Columns.GridColumn>(fondo, "gcFichero")));

                Pulsar(menu, Campo<Button>(fondo, "btnBorrar").PerformClick, () => false, f =>
                {
                    if (f is CustomMessageBox && f.Visible) Campo<Button>(f, "btnAceptar").PerformClick();
                });
                Assert.False(File.Exists(bck));
                Assert.Equal(0, grv.RowCount);
            }
            finally { Cerrar(menu); }
        }

        [Fact]
        public void Restaurar_un_fichero_listado_que_ya_no_esta_avisa_con_su_nombre()
        {
            string fichero = Path.Combine(Globales.RutaBCKFILES, "20260104_01_127.0.161.3_1.bck");
            File.WriteAllText(fichero, "");
            GuardarComData(IP);
            VentanaPrincipal menu = AbrirLBS();
            try
            {
                FrmMenuDesign panel = Panel(menu);
                DireccionPC(panel, IP_PC);
                File.Delete(fichero);
                string mensaje = null;
                Pulsar(menu, Raton(Campo<Button>(panel, "btnEnviarRestore")), () => false, f =>
                {
                    if (!(f is CustomMessageBox) || !f.Visible) return;
                    if (Campo<Label>(f, "lblMensaje").Text.StartsWith("Error")) mensaje = mensaje ?? Campo<Label>(f, "lblMensaje").Text;
                    Campo<Button>(f, "btnAceptar").PerformClick();
                });
                Assert.Equal("Error al leer el fichero " + panel.FondoPantalla.ObtenerPathFicheroBackup() + ". Línea 0", mensaje);
            }
            finally { Cerrar(menu); }
        }

        [Fact]
        public void Los_botones_de_solo_imagen_muestran_un_signo()
        {
            VentanaPrincipal menu = AbrirLBS();
            try
            {
                FrmBackgroundLBS fondo = Panel(menu).FondoPantalla;
                foreach (Button boton in new[] { Campo<Button>(menu, "btnCerrar"), Campo<Button>(menu, "btnMinimizar"), Campo<Button>(fondo, "btnModificar"), Campo<Button>(fondo, "btnBorrar") })
                {
                    var signo = (System.Drawing.Bitmap)boton.Image;
                    Assert.Contains(Enumerable.Range(0, signo.Width * signo.Height), i => signo.GetPixel(i % signo.Width, i / signo.Width).A > 0);
                }
            }
            finally { Cerrar(menu); }
        }
    }
}
