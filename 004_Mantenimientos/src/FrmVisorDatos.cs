/*
 * Shows the first table of the given DataSet in a multi-select grid, with the title and column
 * headers translated using the table name as a key. On load, focus goes to the filter row so the
 * user can type a filter straight away. The selected row handles go through ObtenerFilas, which
 * steps into groups, and come back as a DataRowView array in one of two ways. The Accept button
 * stores it in FilasSeleccionadas and raises DatosSeleccionados. Dragging past the system drag box
 * hands the same array to DoDragDrop. arrDatosSeleccionados is shared scratch storage that
 * GetDragData clears before each collection.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using GarbeLor;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;

namespace Mantenimientos
{
    public partial class FrmVisorDatos : Form
    {
        private DataSet dsDatos;
        private string nombretabla;
        /// <summary>
        /// Stays null until the Accept button is pressed; after that it holds the rows collected at
        /// that moment.
        /// </summary>
        private DataRowView[] filasSeleccionadas;

        public DataRowView[] FilasSeleccionadas
        {
            get { return filasSeleccionadas; }
            set { filasSeleccionadas = value; }
        }
        // Create a new delegate.
        public delegate void DatosSeleccionadosEventHandler(object sender, EventArgs e);

        // Define the Callback event...
        public event DatosSeleccionadosEventHandler DatosSeleccionados;

        /// <summary>
        /// Set only by a plain left-button press on a row cell, and cleared again once a drag
        /// starts, so one press starts at most one drag.
        /// </summary>
        private GridHitInfo downHitInfo;
        private ArrayList arrDatosSeleccionados = new ArrayList();

        /// <summary>
        /// InitializeComponent must run first because both helpers use the controls it creates, and
        /// CargarDatos has to bind the data before the columns can be translated.
        /// </summary>
        public FrmVisorDatos(string nombretabla_, DataSet dsDatos_)
        {
            InitializeComponent();

            nombretabla = nombretabla_;
            dsDatos = dsDatos_;

            TraducirPantalla();
            CargarDatos();
        }

        private void TraducirPantalla()
        {
            try
            {
                // The translation key is the table name plus a suffix, so a table named "Clientes"
                // looks up "Clientes_Titulo".
                lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(nombretabla + "_Titulo");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void CargarDatos()
        {
            try
            {
                // Only the first table is shown, so the DataSet must contain at least one table.
                grdDatos.DataSource = dsDatos.Tables[0];
                AccesoMensajes.TraducirColumnasGridDevExpress(grvDatos, nombretabla);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Negative handles are group rows; the method walks every child of such a row and calls
        /// itself on each one, so nested groups flatten to their data rows in display order.
        /// </summary>
        private void ObtenerFilas(int[] filas)
        {
            foreach (int h in filas)
            {
                if (h < 0)
                {
                    int numchilds = grvDatos.GetChildRowCount(h);

                    for (int i = 0; i < numchilds; i++)
                    {
                        int childHandle = grvDatos.GetChildRowHandle(h, i);
                        ObtenerFilas(new int[] { childHandle });
                    }
                }
                else
                {
                    DataRowView row = (DataRowView)grvDatos.GetRow(h);
                    this.arrDatosSeleccionados.Add(row);
                }
            }
        }

        /// <summary>
        /// Returns a DataRowView[] typed as object[]; an empty selection gives an empty array.
        /// </summary>
        private object[] GetDragData(GridView view)
        {
            this.arrDatosSeleccionados.Clear();

            int[] filas = view.GetSelectedRows();

            ObtenerFilas(filas);

            DataRowView[] datossel = (DataRowView[])this.arrDatosSeleccionados.ToArray(typeof(DataRowView)); 

            return datossel;
        }

        /// <summary>
        /// After the delete, the focused row is selected again so the grid is not left with an
        /// empty selection.
        /// </summary>
        public void QuitarFilas()
        {
            grvDatos.DeleteSelectedRows();
            grvDatos.SelectRow(grvDatos.FocusedRowHandle);
            grvDatos.RefreshEditor(true);
        }

        #region Events

        private void FrmVisorDatos_Load(object sender, EventArgs e)
        {
            // Without ForceInitialize the columns are not yet built, so the loop below would find
            // nothing to focus.
            grdDatos.ForceInitialize();
            grvDatos.FocusedRowHandle = GridControl.AutoFilterRowHandle;
            // The loop breaks at once, so only the first column gets focus; with no columns, focus
            // stays where it was.
            foreach (GridColumn col in grvDatos.Columns)
            {
                grvDatos.FocusedColumn = col;
                break;
            }
            
            grvDatos.ShowEditor();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            filasSeleccionadas = GetDragData(grvDatos) as DataRowView[];

            if (DatosSeleccionados != null)
            {
                // The sender passed is the row array, not the form, so handlers must cast sender
                // to DataRowView[].
                DatosSeleccionados(filasSeleccionadas, new EventArgs());
            }

            this.Close();
        }

        private void btnCerrrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void grvDatos_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (e.RowHandle == GridControl.AutoFilterRowHandle)
            {
                // sets a back color
                e.Appearance.BackColor2 = Color.Yellow;
                // set a color mode of the brush
                e.Appearance.GradientMode = LinearGradientMode.Vertical;  
            }
        }

        private void grvDatos_MouseDown(object sender, MouseEventArgs e)
        {
            GridView theGrid = sender as GridView;
            downHitInfo = null;
            GridHitInfo hitInfo = theGrid.CalcHitInfo(new Point(e.X, e.Y));
            // With Ctrl or Shift held, no drag is armed, so those clicks only change the
            // multi-selection.
            if (Control.ModifierKeys != Keys.None) return;
            if (e.Button == MouseButtons.Left && hitInfo.InRow &&
              hitInfo.HitTest != GridHitTest.RowIndicator)
                downHitInfo = hitInfo;
        }

        private void grvDatos_MouseMove(object sender, MouseEventArgs e)
        {
            GridView theGrid = sender as GridView;

            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                Size theDragingSize = SystemInformation.DragSize;
                // The box is centred on the press point; with a 4x4 DragSize it runs from 2 pixels
                // before to 2 pixels after the press on each axis, and leaving it starts the drag.
                Rectangle theDragingBox = new Rectangle(
                  new Point(downHitInfo.HitPoint.X - theDragingSize.Width / 2,
                  downHitInfo.HitPoint.Y - theDragingSize.Height / 2), theDragingSize);

                if (!theDragingBox.Contains(new Point(e.X, e.Y)))
                {
                    theGrid.GridControl.DoDragDrop(GetDragData(theGrid), DragDropEffects.All);
                    downHitInfo = null;
                }
            }
        }

        private void FrmVisorDatos_FormClosed(object sender, FormClosedEventArgs e)
        {
            grvDatos.ClearColumnsFilter();
        }

        #endregion Events

        private void lblTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            SolmeZo.FuncionesComunes.MoverFormulario(Handle);
        }
    }
}
