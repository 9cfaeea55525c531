/*
 * Static helpers for Windows Forms screens that act only on the controls or data passed in; they
 * share no state beyond the button-name constants. EfectoClick and FinEfectoClick are a pair: the
 * first thickens a button's border while it is pressed and the second restores it. The data
 * helpers copy a grid's current sorted and filtered view into a fresh DataSet, apply a column sort
 * and reselect the current row. The state helpers walk a control tree recursively and match each
 * control by the exact name of its runtime type, so a derived class is not changed itself, though
 * its children are still visited.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Threading;

namespace DORROREL
{
    /// <summary>
    /// Holds no instance state; every member is static and works only on its arguments.
    /// </summary>
    class Estilos
    {
        private const string COLUMNA_OPERACION = "Operacion";
        /// <summary>
        /// Button names that HabilitarBoton accepts; a button whose Name matches none of these is
        /// never toggled by it, even when it equals the requested name.
        /// </summary>
        public const string BOTON_INSERTAR = "btnNuevo";
        public const string BOTON_MODIFICAR = "btnModificar";
        public const string BOTON_BORRAR = "btnBorrar";

        #region Metodos
        /// <summary>
        /// Matches the exact type name, so a class derived from Button is left alone; only the
        /// flat-style border changes, which shows only when the button uses FlatStyle.Flat.
        /// </summary>
        public static void EfectoClick(Control tControl)
        {
            switch (tControl.GetType().Name)
            {
                case "Button":
                    Button bot = (Button)tControl;
                    bot.FlatAppearance.BorderColor = Color.White;
                    bot.FlatAppearance.BorderSize = 2;
                    break;
                default:
                    break;
            }
        }
        public static void EstablecerFuenteDataGrid(DataGridView dgv)
        {
            // Headers are bold and rows regular, both Arial 12; ApplyStyle copies only the
            // properties set here onto the grid's existing default styles, so alignment, padding
            // and other settings already there are kept.
            Font fuente = new Font("Arial", 12, FontStyle.Bold);
            DataGridViewCellStyle estiloCabecera = new DataGridViewCellStyle();
            estiloCabecera.Font = fuente;
            estiloCabecera.ForeColor = Color.Black;
            estiloCabecera.SelectionForeColor = Color.Black;
            //aplicamos el estilo seleccionado
            dgv.ColumnHeadersDefaultCellStyle.ApplyStyle(estiloCabecera);

            //creamos la fuente para el contenido del grid
            fuente = new Font("Arial", 12, FontStyle.Regular);
            //creamos el estilo propio de las filas
            DataGridViewCellStyle estiloFilas = new DataGridViewCellStyle();
            estiloFilas.Font = fuente;
            estiloFilas.ForeColor = Color.Black;
            estiloFilas.BackColor = Color.White;
            // Selected rows show white text on the system highlight colour, which keeps the
            // selection readable against the white background set above.
            estiloFilas.SelectionForeColor = Color.White;
            estiloFilas.SelectionBackColor = SystemColors.Highlight;
            //aplicamos el estilo de las filas
            dgv.RowsDefaultCellStyle.ApplyStyle(estiloFilas);

        }
        /// <summary>
        /// Copies the rows the grid currently shows, in their displayed order and after the view's
        /// filter, into a new table named after ds's first table, inside a DataSet with ds's name.
        /// ds needs at least one table and a null DataSource throws; for a DataSet source only its
        /// first table's default view is read.
        /// </summary>
        public static DataSet OrdenarDataSet(DataGridView grd, DataSet ds)
        {
            DataSet nvo=new DataSet(ds.DataSetName);
            DataTable dt = new DataTable();
            //mediante un switch evaluo segun el tipo de la propiedad
            //datasource del grid
            switch (grd.DataSource.GetType().Name)
            {
                case "DataTable":
                    dt = ((DataTable)grd.DataSource).DefaultView.ToTable(ds.Tables[0].TableName);
                    break;
                case "DataView":
                    dt = ((DataView)grd.DataSource).ToTable(ds.Tables[0].TableName);
                    break;
                case "DataSet":
                    dt = ((DataSet)grd.DataSource).Tables[0].DefaultView.ToTable(ds.Tables[0].TableName);
                    break;
            }
            //Añado la tabla al dataset
            nvo.Tables.Add(dt);
            //Cambio el filtro del data table
            dt.DefaultView.RowFilter = ds.Tables[0].DefaultView.RowFilter;
            //Acepto los cambios
            nvo.AcceptChanges();
            //y devuelvo el dataset
            return nvo;
        }
        /// <summary>
        /// Same copy as the other overload, but the DataSet gets the default name and no row filter
        /// is carried over to the new table's view.
        /// </summary>
        public static DataSet OrdenarDataSet(DataGridView grd, string nombreTabla)
        {
            DataSet nvo = new DataSet();
            DataTable dt = new DataTable();
            //mediante un switch evaluo segun el tipo de la propiedad
            //datasource del grid
            switch (grd.DataSource.GetType().Name)
            {
                case "DataTable":
                    dt = ((DataTable)grd.DataSource).DefaultView.ToTable(nombreTabla);
                    break;
                case "DataView":
                    dt = ((DataView)grd.DataSource).ToTable(nombreTabla);
                    break;
                case "DataSet":
                    dt = ((DataSet)grd.DataSource).Tables[0].DefaultView.ToTable(nombreTabla);
                    break;
            }
            nvo.Tables.Add(dt);
            //aceptamos cambios
            nvo.AcceptChanges();
            //y devolvemos el dataset
            return nvo;
        }
        /// <summary>
        /// Any failure, for example a column name not in the grid or a source that cannot sort, is
        /// reported as false instead of thrown.
        /// </summary>
        public static bool EstablecerOrden(String col, ListSortDirection modo, DataGridView dgv)
        {
            try
            {
                //usamos el metodo SORT del datagrid y pasamos la columna por la que ordenar y el orden
                dgv.Sort(dgv.Columns[col], modo);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Selects the current row, or row 0 when there is none; int.MinValue marks that nothing is
        /// to be selected.
        /// </summary>
        public static void PintarFilasBorradas(DataGridView grdDatos)
        {
            int indice = int.MinValue;

            // With one row or none nothing is selected; Rows.Count includes the new-row
            // placeholder when the grid shows one.
            if (grdDatos.Rows.Count > 1)
            {
                try
                {
                    if (grdDatos.CurrentRow == null)
                    {
                        indice = 0;
                    }
                    else
                    {
                        indice = grdDatos.CurrentRow.Index;
                    }
                }
                catch
                {
                    // Any failure while reading the current row falls back to the first row.
                    indice = 0;
                }
            }

            if (indice != int.MinValue)
            {
                grdDatos.Rows[indice].Selected = true;  //FOCUS
            }
        }
        
        /// <summary>
        /// Reverses EfectoClick with a black border of width 1, again only for an exact Button.
        /// </summary>
        public static void FinEfectoClick(Control tControl)
        {
            switch (tControl.GetType().Name)
            {
                case "Button":
                    Button bot = (Button)tControl;
                    bot.FlatAppearance.BorderColor = Color.Black;
                    bot.FlatAppearance.BorderSize = 1;
                    break;
                default:
                    break;
            }
        }
        public static void HabilitarDibujadoEnTextBoxes(Control padre)
        {
            for (int i = 0; i < padre.Controls.Count; i++)
            {
                Control child = padre.Controls[i];

                if (child.Controls.Count > 0)
                {
                    //al encontrar recursivamente se llama a si mismo
                    HabilitarDibujadoEnTextBoxes(child);
                }
            }
        }
        /// <summary>
        /// Devuelve separador del decimal.
        /// </summary>
        public static char SeparadorDecimalMonedaCultura()
        {
            // char.Parse needs a one-character string, so a culture whose decimal separator is
            // longer throws FormatException; for example es-ES gives ',' and en-US '.'.
            return char.Parse(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }
        /// <summary>
        /// Cambia de estados a todos los controles pasados por parámetro,
        /// autosincronizándose cuando existen contenedores.
        /// </summary>
        /// <param name="tControl">Controles a evaluar</param>
        /// <param name="estado">true: habilitado; false: inhabilitado</param>
        public static void CambiarEstiloControles(Control tControl, bool estado)
        {
            // Each control is changed before its children; types not named here keep their state,
            // but their children are still processed.
            switch (tControl.GetType().Name)
            {
                case "Label":
                    ((Label)tControl).Enabled = estado;
                    // Convert.ToString turns a null Tag into an empty string, so this test is true
                    // whenever Tag is not null: any tagged label stays enabled.
                    if (Convert.ToString(((Label)tControl).Tag) != string.Empty || ((Label)tControl).Tag != null)
                        ((Label)tControl).Enabled = true;
                    break;
                case "TextBox":
                    ((TextBox)tControl).Enabled = estado;
                    break;
                case "CheckBox":
                    // A button-style check box changes only when it has a non-empty Tag, and an
                    // untagged one keeps its state; an ordinary check box always follows estado.
                    if (((CheckBox)tControl).Appearance == System.Windows.Forms.Appearance.Button)
                    {
                        if (((CheckBox)tControl).Tag != null && Convert.ToString(((CheckBox)tControl).Tag) != string.Empty)
                            ((CheckBox)tControl).Enabled = estado;
                    }
                    else
                        ((CheckBox)tControl).Enabled = estado;
                    break;
                case "RadioButton":
                    ((RadioButton)tControl).Enabled = estado;
                    break;
                case "GroupBox":
                    // Here the rule is the opposite: only untagged group boxes change. The loop
                    // below still reaches the children of a tagged group box.
                    if (Convert.ToString(tControl.Tag) == string.Empty || tControl.Tag == null)
                        ((GroupBox)tControl).Enabled = estado;
                    break;
                case "MaskedTextBox":
                    ((MaskedTextBox)tControl).Enabled = estado;
                    break;
                case "ComboBox":
                    ((ComboBox)tControl).Enabled = estado;
                    break;
                case "Button":
                    // Same rule as for group boxes: a button with a non-empty Tag keeps its state.
                    if (Convert.ToString(tControl.Tag) == string.Empty || tControl.Tag == null)
                        ((Button)tControl).Enabled = estado;
                    break;
                case "DataGridView":
                    ((DataGridView)tControl).Enabled = estado;
                    ((DataGridView)tControl).SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    break;
                // These cases match only by type name; the state is set through the base Control
                // property.
                case "FechaODia":
                    tControl.Enabled = estado;
                    break;

                case "TextEdit":
                    tControl.Enabled = estado;
                    break;
                case "SpinEdit":
                    tControl.Enabled = estado;
                    break;
                case "Panel":
                    // Only these two panel names are toggled; other panels keep their state, but
                    // their children are still visited.
                    if (tControl.Name == "panelGrid" || tControl.Name == "panelFile")
                        tControl.Enabled = estado;
                    break;
                case "TabPage":
                    tControl.Enabled = estado;
                    break;
            }

            // The recursion covers the whole tree below tControl, including containers that were
            // skipped above.
            if (tControl.Controls.Count > 0)
            {
                foreach (Control tContenedor in tControl.Controls) //RECURSIVAS
                {
                    CambiarEstiloControles(tContenedor, estado);
                }
            }
        }
        /// <summary>
        /// Funcion que activa/desactiva botones segun se pase por parametros.
        /// </summary>
        public static void HabilitarBoton(Control tControl, string boton, bool activar)
        {
            // Walks the whole tree below tControl and changes every Button whose Name equals boton
            // and is one of the three button constants; the Enabled check skips buttons already in
            // the requested state. boton must not be null once a Button is reached, since ToString
            // is called on it.
            switch (tControl.GetType().Name)
            {
                case "Button":
                    if (((Button)tControl).Name.ToString() == boton.ToString() && ((Button)tControl).Enabled != activar)
                        switch (((Button)tControl).Name)
                        {
                            case BOTON_INSERTAR:
                                ((Button)tControl).Enabled = activar;
                                break;
                            case BOTON_MODIFICAR:
                                ((Button)tControl).Enabled = activar;
                                break;
                            case BOTON_BORRAR:
                                ((Button)tControl).Enabled = activar;
                                break;
                        }
                    break;
                default:
                    break;
            }
            //RECURSIVA
            if (tControl.Controls.Count > 0)
            {
                foreach (Control tContenedor in tControl.Controls) /// - RECURSIVO
                {
                    HabilitarBoton(tContenedor, boton, activar);
                }
            }
        }
        #endregion Metodos
    }
}
