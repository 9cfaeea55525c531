/*
 * Maintenance list form that shows article or label-template rows and opens the matching editor
 * for the chosen row. The base form supplies the query, table name, window name, data adapter and
 * grid, and calls the two overrides here. FormatearColumnas hides every column, then shows and
 * orders only those for the current table. Last, it restores a saved XML layout if one exists.
 * LlamarFormularioHijo picks the editor from the window name and opens it as a modal dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Mantenimientos.Customers
{
    public class FrmDetalleMantenBrarito : frmDetalleManten
    {
        #region Propiedades

        /// <summary>
        /// Always false for this form, whatever the base form would otherwise decide.
        /// </summary>
        public override bool EnvioSelectivo => false;

        #endregion

        #region Constructores

        public FrmDetalleMantenBrarito()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor hides the new, delete and copy buttons; the parameterless one
        /// leaves them as the base form sets them.
        /// </summary>
        public FrmDetalleMantenBrarito(string sql, string nombreTabla, string ventana) : base(sql,  nombreTabla,
            ventana)
        {
            InitializeComponent();

            btnNuevo.Visible = false;
            btnBorrar.Visible = false;
            btnCopiar.Visible = false;
        }

        #endregion
        #region Métodos

        /// <summary>
        /// The editor is chosen by the window name given to the constructor, not by the tabla
        /// argument; any other window name leaves frm null and nothing opens.
        /// </summary>
        public override void LlamarFormularioHijo(string operacion, DataSet dsDatos, string tabla, GridView grvDatos)
        {
            Form frm = null;
            
            switch (ventana)
            {
                case "frmArticulo":
                    // The base form's data adapter is passed on together with the data set, table
                    // and grid view.
                    frm = new FrmArticuloBrarito(operacion, dsDatos, da, tabla, grvDatos);
                    break;
                case "FrmEditarPlantillas":
                    var idPantilla = 0;
                    // The focused row handle is a view position, so it is mapped to the data
                    // source index before reading the DataTable; after sorting, visible row 0
                    // might be source row 5.
                    var rowPlantilla = grvDatos.GetDataSourceRowIndex(grvDatos.FocusedRowHandle);
                    // If idPlantilla is empty or not numeric, TryParse leaves the id at 0 and the
                    // editor still opens.
                    int.TryParse(dsDatos.Tables[0].Rows[rowPlantilla]["idPlantilla"].ToString(), out idPantilla);
                    var nombre = dsDatos.Tables[0].Rows[rowPlantilla]["Nombre"].ToString();
                    frm = new FrmEditarPlantilla(idPantilla, nombre);
                    break;
            }
            if (frm != null)
                using (frm)
                    frm.ShowDialog(this);
        }

        public override void FormatearColumnas()
        {
            // Every column starts hidden and read-only, so any column not named for the current
            // table stays out of view.
            for (var c = 0; c < grvDatos.Columns.Count; c++)
            {
                grvDatos.Columns[c].Visible = false;
                grvDatos.Columns[c].OptionsColumn.AllowEdit = false;
                grvDatos.OptionsCustomization.AllowRowSizing = false;
            }
            grvDatos.OptionsView.ColumnAutoWidth = true;
            grvDatos.OptionsMenu.EnableColumnMenu = false;
            grvDatos.OptionsView.ShowGroupPanel = true;

            switch (tabla)
            {
                case "dat_articulo":


                    grvDatos.Columns["IdArticulo"].Visible = true;
                    grvDatos.Columns["Descripcion"].Visible = true;
                    grvDatos.Columns["TeclaDirecta"].Visible = true;
                    grvDatos.Columns["DiasCaducidad"].Visible = true;
                    grvDatos.Columns["PrecioConIVA"].Visible = true;
                    grvDatos.Columns["PrecioAnterior"].Visible = true;
                    grvDatos.Columns["FechaModificacionPrecio"].Visible = true;
                    grvDatos.Columns["UsuarioModificacionPrecio"].Visible = true;
                    grvDatos.Columns["IdSeccion"].Visible = true;


                    grvDatos.Columns["IdArticulo"].VisibleIndex = 0;
                    grvDatos.Columns["Descripcion"].VisibleIndex = 1;
                    grvDatos.Columns["TeclaDirecta"].VisibleIndex = 2;
                    grvDatos.Columns["DiasCaducidad"].VisibleIndex = 3;
                    grvDatos.Columns["PrecioConIVA"].VisibleIndex = 4;
                    grvDatos.Columns["PrecioAnterior"].VisibleIndex = 5;
                    grvDatos.Columns["FechaModificacionPrecio"].VisibleIndex = 6;
                    grvDatos.Columns["UsuarioModificacionPrecio"].VisibleIndex = 7;
                    grvDatos.Columns["IdSeccion"].VisibleIndex = 8;

                    // These caps keep short values narrow while ColumnAutoWidth stretches the
                    // remaining columns to fill the grid.
                    grvDatos.Columns["TeclaDirecta"].MaxWidth = 100;
                    grvDatos.Columns["PrecioConIVA"].MaxWidth = 100;
                    grvDatos.Columns["PrecioAnterior"].MaxWidth = 100;

                    grvDatos.Columns["PrecioConIVA"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    // The "c" format shows the price as currency in the current culture, e.g. 3.5
                    // appears as "3,50 €" under es-ES.
                    grvDatos.Columns["PrecioConIVA"].DisplayFormat.FormatString = "c";
                    grvDatos.Columns["PrecioAnterior"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    grvDatos.Columns["PrecioAnterior"].DisplayFormat.FormatString = "c";
                    grvDatos.Columns["FechaModificacionPrecio"].DisplayFormat.FormatType = FormatType.DateTime;
                    // The short date and short time patterns are joined with a space, e.g.
                    // "dd/MM/yyyy H:mm" under es-ES, so both date and time show.
                    grvDatos.Columns["FechaModificacionPrecio"].DisplayFormat.FormatString =
                        Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                        Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
                    break;
                case "dat_plantilla":


                    grvDatos.Columns["IdPlantilla"].Visible = true;
                    grvDatos.Columns["Nombre"].Visible = true;


                    grvDatos.Columns["IdPlantilla"].VisibleIndex = 0;
                    grvDatos.Columns["Nombre"].VisibleIndex = 1;

                    // The template list also loses the view, expand and collapse buttons, because
                    // the editor opens only when a row is chosen.
                    btnVisualizar.Visible = false;
                    btnNuevo.Visible = false;
                    btnBorrar.Visible = false;
                    btnCopiar.Visible = false;
                    btnExpandir.Visible = false;
                    btnContraer.Visible = false;
                    break;
            }

            // These columns must exist in whichever table is loaded. Hiding them from the
            // customization form stops the user from showing them again.
            grvDatos.Columns["IdEmpresa"].OptionsColumn.ShowInCustomizationForm = false;
            grvDatos.Columns["Modificado"].OptionsColumn.ShowInCustomizationForm = false;
            grvDatos.Columns["Operacion"].OptionsColumn.ShowInCustomizationForm = false;
            grvDatos.Columns["Usuario"].OptionsColumn.ShowInCustomizationForm = false;

            // TimeStamp gets the same culture-based date and time format as the price-change date.
            grvDatos.Columns["TimeStamp"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            grvDatos.Columns["TimeStamp"].DisplayFormat.FormatString =
                Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;

            // The layout is restored last so that the user's saved column order, widths and
            // visibility replace the defaults set above. Without the file, those defaults stay.
            if (File.Exists(fileConfigGrid))
            {
                grvDatos.RestoreLayoutFromXml(fileConfigGrid);
            }
        }
        #endregion
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here, and only when called from Dispose rather
            // than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmDetalleMantenBrarito";
        }

        #endregion

        #endregion
    }
}
