// The designer's lists on the grid stand-in as a user clicks and types in them: a ticket header's edit button, a scale typed right after "Nueva".
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Xunit;

namespace JALNENOR.Tests
{
    [Collection("BD")]
    public class GridStandInTests
    {
        private readonly Entorno entorno;
        public GridStandInTests(Entorno entorno) { this.entorno = entorno; }

        const BindingFlags Todo = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        static T Campo<T>(object o, string nombre) => (T)o.GetType().GetField(nombre, Todo).GetValue(o);
        static void Llamar(object o, string metodo, params object[] args) => o.GetType().GetMethod(metodo, Todo).Invoke(o, args);

        FrmPrincipal Abrir()
        {
            using (new ComoPrograma("DLD.exe"))
            {
                FrmPrincipal f = new FrmPrincipal(null);
                entorno.Ventanas.Add(f);
                return f;
            }
        }

        /// <summary>A left click at a point of the control, as the window system hands it (button down, then up).</summary>
        static void Clic(Control c, Point p)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", Todo);
            foreach (int mensaje in new[] { 0x0201, 0x0202 })
                wndProc.Invoke(c, new object[] { Message.Create(c.Handle, mensaje, (IntPtr)(mensaje == 0x0201 ? 1 : 0), (IntPtr)((p.Y << 16) | p.X)) });
            Application.DoEvents();
        }

        static DataGridView Tabla(GridControl grid) => grid.Controls.OfType<DataGridView>().Single();

        [Fact]
        public void CabeceraTicket_ElBotonEditarDeLaCeldaPulsadaAbreSuEditor()
        {
            Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_grupo_cabeceras WHERE IdGrupo = 8; DELETE FROM dat_cabecera_ticket WHERE IdGrupo = 8;" +
                "INSERT INTO dat_grupo_cabeceras (IdEmpresa, IdGrupo, Descripcion) VALUES (1, 8, 'Ocho');");
            FrmPrincipal f = Abrir();
            f.Show();
            try
            {
                // a new 500 ticket with header group 8; its headers' list opened
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
                t.Tick += (s, e) => { foreach (Form d in Application.OpenForms) if (d is FrmNuevoTicket n && n.Visible) { t.Stop(); n.Balanza = LN.Designs.Balanza.MODELO.SERIE_500; n.DialogResult = DialogResult.OK; return; } };
                t.Start();
                Llamar(f, "btnNuevoTicket_ItemClick", null, null);
                Campo<DevExpress.XtraEditors.RadioGroup>(f, "radioGroup").EditValue = 8;
                Llamar(f, "botonGrupo_Click", Campo<DevExpress.XtraEditors.SplitContainerControl>(f, "splitControlesDisenio").Panel1.Controls["CabecerasTicket"], EventArgs.Empty);
                Application.DoEvents();

                // the first header's edit button (the right one of the cell) clicked: its editor opens on the header's text
                DataGridView tabla = Tabla(Campo<GridControl>(f, "grdCampos"));
                int columna = tabla.Columns.Cast<DataGridViewColumn>().First(c => c.Tag == Campo<GridColumn>(f, "gcCampo")).Index;
                Rectangle celda = tabla.GetCellDisplayRectangle(columna, 0, false);
                string abierto = null;
                System.Windows.Forms.Timer editor = new System.Windows.Forms.Timer { Interval = 200 };
                editor.Tick += (s, e) => { foreach (Form d in Application.OpenForms) if (d is FrmEditCabecera c && c.Visible) { editor.Stop(); abierto = Campo<DevExpress.XtraEditors.TextEdit>(c, "txtNombre").Text; c.Close(); return; } };
                editor.Start();
                Clic(tabla, new Point(celda.Right - 22, celda.Top + celda.Height / 2));
                Assert.NotNull(abierto);
            }
            // left open (hidden) until Entorno's end, as the other tests leave theirs: the designs raise their events on it
            finally { f.Hide(); }
        }
            [Fact]
        public void ListaDeBalanzas_LoTecleadoNadaMasPulsarNuevaSeGuarda()
        {
            FrmPrincipal f = Abrir();
            f.Show();
            int id = Convert.ToInt32(entorno.Valor("select Max(IdBalanza) from dat_balanzas_DLD where IdEmpresa = 1 and IdTienda = 1")) + 1;
            string clave = " where IdEmpresa = 1 and IdTienda = 1 and IdBalanza = " + id;
            try
            {
                // the screen translated again (as a change of language does) while the shipped DFS scale, which can't be edited here, has the focus
                Llamar(f, "TraducirPantalla");
                Llamar(f, "btnNuevaBalanza_ItemClick", null, null);
                Application.DoEvents();
                // the new card's name clicked and typed in at once
                GridControl grid = Campo<GridControl>(f, "grdBalanzas");
                var vista = (DevExpress.XtraGrid.Views.Base.ColumnView)grid.MainView;
                int fila = Enumerable.Range(0, vista.RowCount).Single(i => Convert.ToInt32(vista.GetDataRow(i)["IdBalanza"]) == id && Convert.ToString(vista.GetDataRow(i)["App"]) == "DLD");
                DataGridView tabla = Tabla(grid);
                int columna = tabla.Columns.Cast<DataGridViewColumn>().First(c => ((GridColumn)c.Tag).FieldName == "Nombre").Index;
                tabla.FirstDisplayedScrollingRowIndex = fila;
                Rectangle celda = tabla.GetCellDisplayRectangle(columna, fila, false);
                Clic(tabla, new Point(celda.Left + 5, celda.Top + celda.Height / 2));
                Assert.True(tabla.BeginEdit(true));
                tabla.EditingControl.Text = "Bascula V5";
                tabla.EndEdit();
                Application.DoEvents();
                Assert.Equal("Bascula V5", entorno.Valor("select Nombre from dat_balanzas_DLD" + clave));
            }
            finally
            {
                f.Hide();
                Entorno.Ejecutar(entorno.Cadena, "DELETE FROM dat_balanzas_DLD" + clave);
            }
        }
            [Fact]
        public void CintaEnvio_LaIpDelPcSeTecleaEnSuCombo()
        {
            FrmPrincipal f = Abrir();
            // the ribbon's send page, its PC address combo: an address not in its list typed in
            DevExpress.XtraBars.Ribbon.RibbonControl ribbon = Campo<DevExpress.XtraBars.Ribbon.RibbonControl>(f, "ribbon");
            var items = ribbon.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).ToList();
            items.First(b => b.Text == Campo<DevExpress.XtraBars.Ribbon.RibbonPage>(f, "rPageEnvio").Text).PerformClick();
            ToolStripComboBox ip = ribbon.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripComboBox>())
                .First(c => c.ToolTipText == Campo<DevExpress.XtraBars.BarEditItem>(f, "txtIp").Caption);
            ip.Text = "127.0.0.9";
            Assert.Equal("127.0.0.9", Convert.ToString(Campo<DevExpress.XtraBars.BarEditItem>(f, "txtIp").EditValue));
        }
    }
}
