/*
 * Event handlers for the export field grids, one pattern per file section (name, extension,
 * header, line, payment, end of day, item totals and their sales variant, traceability). Each
 * handler finds its section by the Name of the sending button or view, then works on that
 * section's shared state: the dtCampos* field table, the dtTiposCampo* format table, the
 * dtMaestroCampos* master table, the riFormato* repository and the modificadoCampos* change flag.
 * Cell edits mark the section changed, reload formats and transformations and redraw the sample.
 * Drag and drop runs MouseDown (records downHitInfo), then DragOver (allows only same-view moves),
 * then DragDrop (moves rows and renumbers positions).
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeneralIntegration;

namespace DORROREL
{
    /// <remarks>
    /// Partial del Formulario 'FrmExportacion' que implementa los métodos asociados al comportamiento de la interfaz de usuario
    /// </remarks>
    public partial class FrmExportacion : FrmBase
    {
        #region Eventos

        #region Eventos cabecera controles

        /// <summary>
        /// Evento asociado a la baja de campos de las diferentes grids de campos
        /// </summary>
        /// <param name="sender">Control</param>
        /// <param name="e">Argumentos del evento</param>
        private void btnBajaCampo_Click(object sender, System.EventArgs e)
        {
            // Dispatches on the Name of the clicked button. A name matched by no case, including
            // any button not listed here, falls through and does nothing.
            switch (((Control)sender).Name)
            {
                #region Nombre
                case "btnBajaCampoNombre":
                    // BajaCamposGrid gets the section's control, view and field table and returns
                    // whether it removed anything. Only a true result redraws the sample, flags
                    // the section and checks the row count. False leaves the grid, flag and button
                    // untouched.
                    if (BajaCamposGrid(this.grdNombre, this.grvNombre, this.dtCamposNombre))
                    {
                        // Redraw runs after the removal so the sample shows only the fields still
                        // in the name grid.
                        DibujaEjemploGrid(this.grvNombre);
                        // Set only after a successful removal, so pressing the button with nothing
                        // removed does not mark the name section as changed.
                        this.modificadoCamposNombre = true;
                        // RowCount is the count of rows in the view. At 0 the button is disabled,
                        // and nothing in this handler ever enables it again.
                        if (this.grvNombre.RowCount == 0)
                        {
                            //Si no quedan campos habilitados, inhabilitar el botón
                            this.btnBajaCampoNombre.Enabled = false;
                        }
                    }
                    break;
                #endregion
                #region Extensión
                // Same pattern as the name case. grdExtension, grvExtension and dtCamposExtension
                // must all belong to the extension section, or the removal, the redraw and the
                // disabled button act on different sections.
                case "btnBajaCampoExtension":
                    if (BajaCamposGrid(this.grdExtension, this.grvExtension, this.dtCamposExtension))
                    {
                        DibujaEjemploGrid(this.grvExtension);
                        this.modificadoCamposExtension = true;
                        if (this.grvExtension.RowCount == 0)
                        {
                            //Si no quedan campos habilitados, inhabilitar el botón
                            this.btnBajaCampoExtension.Enabled = false;
                        }
                    }
                    break;
                #endregion
                #region Cabecera
                // Header section. The control, view, table, flag and button named in this case
                // must all belong to the header.
                case "btnBajaCampoCabecera":
                    if (BajaCamposGrid(this.grdCabecera, this.grvCabecera, this.dtCamposCabecera))
                    {
                        DibujaEjemploGrid(this.grvCabecera);
                        this.modificadoCamposCabecera = true;
                        if (this.grvCabecera.RowCount == 0)
                        {
                            //Si no quedan campos habilitados, inhabilitar el botón
                            this.btnBajaCampoCabecera.Enabled = false;
                        }
                    }
                    break;
                #endregion
                #region Línea
                // Line section, same steps: remove, redraw, flag, then disable the button once the
                // view is empty.
                case "btnBajaCampoLinea":
                    if (BajaCamposGrid(this.grdLinea, this.grvLinea, this.dtCamposLinea))
                    {
                        DibujaEjemploGrid(this.grvLinea);
                        this.modificadoCamposLinea = true;
                        if (this.grvLinea.RowCount == 0)
                        {
                            //Si no quedan campos habilitados, inhabilitar el botón
                            this.btnBajaCampoLinea.Enabled = false;
                        }
                    }
                    break;
                #endregion
                #region Forma Pago
                // Payment section. Its button is disabled only when grvFormaPago has no rows left
                // after a successful removal.
                case "btnBajaCampoFormaPago":
                    if (BajaCamposGrid(this.grdFormaPago, this.grvFormaPago, this.dtCamposFormaPago))
                    {
                        DibujaEjemploGrid(this.grvFormaPago);
                        this.modificadoCamposFormaPago = true;
                        if (this.grvFormaPago.RowCount == 0)
                        {
                            //Si no quedan campos habilitados, inhabilitar el botón
                            this.btnBajaCampoFormaPago.Enabled = false;
                        }
                    }
                    break;
                #endregion
                #region Fin Día
                // End-of-day section, following the same order of remove, redraw, flag and button
                // check.
                case "btnBajaCampoFinDia":
                    if (BajaCamposGrid(this.grdFinDia, this.grvFinDia, this.dtCamposFinDia))
                    {
                        DibujaEjemploGrid(this.grvFinDia);
                        this.modificadoCamposFinDia = true;
                        if (this.grvFinDia.RowCount == 0)
                        {
                            //Si no quedan campos habilitados, inhabilitar el botón
                            this.btnBajaCampoFinDia.Enabled = false;
                        }
                    }
                    break;
                #endregion
                #region Fin Día Artículo
                // Item totals section. grvFinDiaArticuloVenta has no case in this switch, so its
                // removals are not handled here.
                case "btnBajaCampoFinDiaArticulo":
                    if (BajaCamposGrid(this.grdFinDiaArticulo, this.grvFinDiaArticulo, this.dtCamposFinDiaArticulo))
                    {
                        DibujaEjemploGrid(this.grvFinDiaArticulo);
                        this.modificadoCamposFinDiaArticulo = true;
                        if (this.grvFinDiaArticulo.RowCount == 0)
                        {
                            //Si no quedan campos habilitados, inhabilitar el botón
                            this.btnBajaCampoFinDiaArticulo.Enabled = false;
                        }
                    }
                    break;
                #endregion
                #region Trazabilidad
                // Traceability section, the last case. A removal that leaves grvTrazabilidad empty
                // disables btnBajaCampoTrazabilidad.
                case "btnBajaCampoTrazabilidad":
                    if (BajaCamposGrid(this.grdTrazabilidad, this.grvTrazabilidad, this.dtCamposTrazabilidad))
                    {
                        DibujaEjemploGrid(this.grvTrazabilidad);
                        this.modificadoCamposTrazabilidad = true;
                        if (this.grvTrazabilidad.RowCount == 0)
                        {
                            //Si no quedan campos habilitados, inhabilitar el botón
                            this.btnBajaCampoTrazabilidad.Enabled = false;
                        }
                    }
                    break;
                #endregion
            }
        }

        #endregion

        #region Eventos grid campos

        /// <summary>
        /// Evento de usuario asociado a la modificación de los valores de uaa celda de una grid
        /// </summary>
        /// <param name="sender">Grid de campos</param>
        /// <param name="e">Argumentos del evento</param>
        private void grvCampo_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // The sender must be a GridView. The cast throws for any other control wired to this
            // handler.
            GridView grid = (GridView)sender;

            // This switch runs before any column check, so an edit in any column of any field grid
            // marks its section as changed, even when the later branches do nothing.
            switch (grid.Name)
            {
                #region Nombre
                case "grvNombre":                    
                    // Goes through the ModificadoCampos* property rather than the lowercase field
                    // that the button and drop handlers set.
                    this.ModificadoCamposNombre = true;                    
                    break;
                #endregion
                #region Extensión
                case "grvExtension":                    
                    this.ModificadoCamposExtension = true;
                    break;
                #endregion
                #region Cabecera
                case "grvCabecera":                    
                    this.ModificadoCamposCabecera = true;
                    break;
                #endregion
                #region Línea
                case "grvLinea":
                    this.ModificadoCamposLinea = true;
                    break;
                #endregion
                #region Forma Pago
                case "grvFormaPago":
                    this.ModificadoCamposFormaPago = true;
                    break;
                #endregion
                #region Fin Día
                case "grvFinDia":
                    this.ModificadoCamposFinDia = true;
                    break;
                #endregion
                #region Fin Día Artículo
                case "grvFinDiaArticulo":
                    this.ModificadoCamposFinDiaArticulo = true;
                    break;
                // The sales variant of the item totals grid has its own flag, separate from
                // grvFinDiaArticulo.
                case "grvFinDiaArticuloVenta":
                    this.ModificadoCamposFinDiaArticuloVenta = true;
                    break;
                #endregion
                #region Trazabilidad
                case "grvTrazabilidad":
                    this.ModificadoCamposTrazabilidad = true;
                    break;
                #endregion
            }

            //Si se modifica el campo, actualizar las operaciones y formatos del campo
            if ("CampoTraducido".Equals(e.Column.FieldName))
            {
                // Skips handles that do not point to a row, so no master lookup runs for them.
                if (grid.IsValidRowHandle(e.RowHandle))
                {
                    // Takes the field from e.Value, the value being entered, not from the row,
                    // because this branch runs while the cell is changing.
                    string campo = Convert.ToString(e.Value);
                    switch (((GridView)sender).Name)
                    {
                        #region Nombre
                        // SeleccionaCampoMaestroGrid receives the view, the chosen field, the
                        // master table, the current format table and the format repository. Its
                        // result replaces dtTiposCampoNombre, so a later format pick in this grid
                        // is looked up among the formats of the field just chosen.
                        case "grvNombre":
                            //Seleccionar el campo correspondiente
                            this.dtTiposCampoNombre = this.SeleccionaCampoMaestroGrid(grid, campo, this.dtMaestroCamposNombre, 
                                this.dtTiposCampoNombre, this.riFormatoNombre);

                            //Filtrar transformaciones asociadas al campo
                            this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposNombre, this.lblCampoTransformNombre, 
                                this.grvDatosTransformNombre, this.btnAltaCampoTransformNombre, this.btnBajaCampoTransformNombre);
                            break;
                        #endregion
                        #region Extensión
                        // Passes the extension master table, but the same transformation label,
                        // grid and buttons as the name case, so both sections use one
                        // transformation panel.
                        case "grvExtension":
                            //Seleccionar el campo correspondiente
                            this.dtTiposCampoExtension = this.SeleccionaCampoMaestroGrid(grid, campo, this.dtMaestroCamposExtension,
                                this.dtTiposCampoExtension, this.riFormatoExtension);

                            //Filtrar transformaciones asociadas al campo
                            this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposExtension, this.lblCampoTransformNombre,
                               this.grvDatosTransformNombre, this.btnAltaCampoTransformNombre, this.btnBajaCampoTransformNombre);
                            break;
                        #endregion
                        #region Cabecera
                        // The header section uses the repository riFormato, which has no section
                        // suffix, for its formats.
                        case "grvCabecera":
                            //Seleccionar el campo correspondiente
                            this.dtTiposCampoCabecera = this.SeleccionaCampoMaestroGrid(grid, campo, this.dtMaestroCamposCabecera,
                                this.dtTiposCampoCabecera, this.riFormato);

                            //Filtrar transformaciones asociadas al campo
                            this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposCabecera, this.lblCampoTransformCabecera, 
                                this.grvDatosTransformCabecera, this.btnAltaCampoTransformCabecera, this.btnBajaCampoTransformCabecera);
                            break;
                        #endregion
                        #region Línea
                        // The returned table replaces dtTiposCampoLinea. The NombreFormato branch
                        // below reads that table for line rows.
                        case "grvLinea":
                            //Seleccionar el campo correspondiente
                            this.dtTiposCampoLinea = this.SeleccionaCampoMaestroGrid(grid, campo, this.dtMaestroCamposLinea,
                                this.dtTiposCampoLinea, this.riFormatoLinea);

                            //Filtrar transformaciones asociadas al campo
                            this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposLinea, this.lblCampoTransformLinea, 
                                this.grvDatosTransformLinea, this.btnAltaCampoTransformLinea, this.btnBajaCampoTransformLinea);
                            break;
                        #endregion
                        #region Forma Pago
                        // Payment rows refresh dtTiposCampoFormaPago and riFormatoFormaPago
                        // together, keeping the format list and its lookup table in step.
                        case "grvFormaPago":
                            //Seleccionar el campo correspondiente
                            this.dtTiposCampoFormaPago = this.SeleccionaCampoMaestroGrid(grid, campo, this.dtMaestroCamposFormaPago,
                                this.dtTiposCampoFormaPago, this.riFormatoFormaPago);

                            //Filtrar transformaciones asociadas al campo
                            this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposFormaPago, this.lblCampoTransformFormaPago, 
                                this.grvDatosTransformFormaPago, this.btnAltaCampoTransformFormaPago, this.btnBajaCampoTransformFormaPago);
                            break;
                        #endregion
                        #region Fin Día
                        // End-of-day field change, same two steps: reload formats for the field,
                        // then filter its transformations.
                        case "grvFinDia":
                            //Seleccionar el campo correspondiente
                            this.dtTiposCampoFinDia = this.SeleccionaCampoMaestroGrid(grid, campo, this.dtMaestroCamposFinDia,
                                this.dtTiposCampoFinDia, this.riFormatoFinDia);

                            //Filtrar transformaciones asociadas al campo
                            this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposFinDia, this.lblCampoTransformFinDia,
                                this.grvDatosTransformFinDia, this.btnAltaCampoTransformFinDia, this.btnBajaCampoTransformFinDia);
                            break;
                        #endregion
                        #region Fin Día Artículo
                        // Item totals field change. The result is stored back so format picks use
                        // the new field's types.
                        case "grvFinDiaArticulo":
                            //Seleccionar el campo correspondiente
                            this.dtTiposCampoFinDiaArticulo = this.SeleccionaCampoMaestroGrid(grid, campo, this.dtMaestroCamposFinDiaArticulo,
                                this.dtTiposCampoFinDiaArticulo, this.riFormatoFinDiaArticulo);

                            //Filtrar transformaciones asociadas al campo
                            this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposFinDiaArticulo, this.lblCampoTransformFinDiaArticulo,
                                this.grvDatosTransformFinDiaArticulo, this.btnAltaCampoTransformFinDiaArticulo, this.btnBajaCampoTransformFinDiaArticulo);
                            break;
                        // The sales variant keeps its own types table, master table, repository
                        // and transformation controls.
                        case "grvFinDiaArticuloVenta":
                            //Seleccionar el campo correspondiente
                            this.dtTiposCampoFinDiaArticuloVenta = this.SeleccionaCampoMaestroGrid(grid, campo, this.dtMaestroCamposFinDiaArticuloVenta,
                                this.dtTiposCampoFinDiaArticuloVenta, this.riFormatoFinDiaArticuloVenta);

                            //Filtrar transformaciones asociadas al campo
                            this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposFinDiaArticuloVenta, this.lblCampoTransformFinDiaArticuloVenta,
                                this.grvDatosTransformFinDiaArticuloVentas, this.btnAltaCampoTransformFinDiaArticuloVenta, this.btnBajaCampoTransformFinDiaArticuloVenta);
                            break;
                        #endregion
                        #region Trazabilidad
                        // Traceability field change, same two-step refresh as the other sections.
                        case "grvTrazabilidad":
                            //Seleccionar el campo correspondiente
                            this.dtTiposCampoTrazabilidad = this.SeleccionaCampoMaestroGrid(grid, campo, this.dtMaestroCamposTrazabilidad,
                                this.dtTiposCampoTrazabilidad, this.riFormatoTrazabilidad);

                            //Filtrar transformaciones asociadas al campo
                            this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposTrazabilidad, this.lblCampoTransformTrazabilidad,
                                this.grvDatosTransformTrazabilidad, this.btnAltaCampoTransformTrazabilidad, this.btnBajaCampoTransformTrazabilidad);
                            break;
                            #endregion
                    }

                }
            }

            //Si se ha seleccionado un formato obtener el Id Tipo correspondiente y asignarlo como valor de campo
            if ("NombreFormato".Equals(e.Column.FieldName))
            {
                // An empty format (for example, a cleared cell) is ignored, so IdTipo and Longitud
                // keep their previous values.
                if (grid.IsValidRowHandle(e.RowHandle) && !string.IsNullOrEmpty(Convert.ToString(e.Value)))
                {
                    string formato = Convert.ToString(e.Value);
                    // Stays null when the view name matches no case below, and that null is what
                    // gets passed to ObtenerIdTipoGeneral.
                    DataTable dtTiposCampo = null;
                    switch (((GridView)sender).Name)
                    {
                        #region Nombre
                        case "grvNombre":
                            // Each case only picks the section's current types table, which the
                            // CampoTraducido branch or the focus handler last loaded.
                            dtTiposCampo = this.dtTiposCampoNombre;
                            break;
                        #endregion
                        #region Extensión
                        case "grvExtension":
                            dtTiposCampo = this.dtTiposCampoExtension;
                            break;
                        #endregion
                        #region Cabecera
                        case "grvCabecera":
                            dtTiposCampo = this.dtTiposCampoCabecera;
                            break;
                        #endregion
                        #region Línea
                        case "grvLinea":
                            dtTiposCampo = this.dtTiposCampoLinea;
                            break;
                        #endregion
                        #region Forma Pago
                        case "grvFormaPago":
                            dtTiposCampo = this.dtTiposCampoFormaPago;
                            break;
                        #endregion
                        #region Fin Día
                        case "grvFinDia":
                            dtTiposCampo = this.dtTiposCampoFinDia;
                            break;
                        #endregion
                        #region Fin Día Artículo
                        case "grvFinDiaArticulo":
                            dtTiposCampo = this.dtTiposCampoFinDiaArticulo;
                            break;
                        // The sales variant reads its own types table, not the item totals one.
                        case "grvFinDiaArticuloVenta":
                            dtTiposCampo = this.dtTiposCampoFinDiaArticuloVenta;
                            break;
                        #endregion
                        #region Trazabilidad
                        case "grvTrazabilidad":
                            dtTiposCampo = this.dtTiposCampoTrazabilidad;
                            break;
                            #endregion
                    }

                    //Obtener la fila en edición script actual
                    string idTipo = this.ObtenerIdTipoGeneral(formato, dtTiposCampo);
                    // Uses the focused row, not e.RowHandle. This assumes the edited cell belongs
                    // to the focused row, as it does with in-grid editing.
                    DataRow drEdicion = grid.GetDataRow(grid.FocusedRowHandle);
                    if (drEdicion != null)
                    {
                        // Stores the type id that ObtenerIdTipoGeneral finds for the chosen format
                        // name in the section's types table. This is the id kept with the field,
                        // not the shown name.
                        drEdicion["IdTipo"] = idTipo;

                        // Only rows whose GrupoTipo is exactly "date_format" get Longitud taken
                        // from the format, replacing whatever the user typed. Rows of any other
                        // group keep their Longitud when the format changes.
                        if (Convert.ToString(drEdicion["GrupoTipo"]) == "date_format")
                        {
                            // ObtenerLongitudCampo looks up the length for the format in the same
                            // types table that supplied IdTipo, so the two values come from one
                            // lookup source.
                            drEdicion["Longitud"] = this.ObtenerLongitudCampo(formato, dtTiposCampo);
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Evento asociado al cambio del valor de las celdas de la columna Valores equivalentes
        /// </summary>
        /// <param name="sender">Grid</param>
        /// <param name="e">Argumentos del evento</param>
        private void grvCampo_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            //Dibujar el campo de ejemplo
            GridView grid = (GridView)sender;
            // Fires after the value is stored in the row, so the sample is redrawn from the
            // committed data. This happens for every column of every field grid wired here.
            this.DibujaEjemploGrid(grid);
        }

        /// <summary>
        /// Evento de usuario asociado al cambio de la fila seleccionada de un grid
        /// </summary>
        /// <param name="sender">Grid sender</param>
        /// <param name="e">Argumentos del evento</param>
        private void grvCampo_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            //Recuperar el nombre del campo seleccionado
            DataRow drEditada = ((GridView)sender).GetDataRow(((GridView)sender).FocusedRowHandle);

            // GetDataRow gives null when focus lands on no data row. Then nothing is reloaded and
            // the transformation panel keeps showing the previous field.
            if (drEditada != null)
            {
                // ToString on a DBNull value gives an empty string, so a row with no field name
                // still reaches the filter, with an empty field.
                string campo = drEditada["CampoTraducido"].ToString();

                // Moving the focus reloads the focused field's formats and transformations, so
                // format lookups in the changing handler always match the row being edited.
                switch (((GridView)sender).Name)
                {
                    #region Nombre
                    case "grvNombre":
                        // CargaFormatosCampoGrid works from the view's focused row. Its returned
                        // table replaces dtTiposCampoNombre.
                        this.dtTiposCampoNombre =  this.CargaFormatosCampoGrid(this.grvNombre, this.riFormatoNombre);

                        //Filtrar transformaciones asociadas al campo
                        this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposNombre, this.lblCampoTransformNombre,
                            this.grvDatosTransformNombre, this.btnAltaCampoTransformNombre, this.btnBajaCampoTransformNombre);
                        break;
                    #endregion
                    #region Extensión
                    case "grvExtension":
                        // The extension case reuses the name section's transformation label, grid
                        // and buttons, as in the changing handler.
                        this.dtTiposCampoExtension = this.CargaFormatosCampoGrid(this.grvExtension, this.riFormatoExtension);

                        //Filtrar transformaciones asociadas al campo
                        this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposExtension, this.lblCampoTransformNombre,
                            this.grvDatosTransformNombre, this.btnAltaCampoTransformNombre, this.btnBajaCampoTransformNombre);
                        break;
                    #endregion
                    #region Cabecera
                    case "grvCabecera":
                        // The header again uses riFormato. This must stay the same repository the
                        // changing handler uses for grvCabecera.
                        this.dtTiposCampoCabecera = this.CargaFormatosCampoGrid(this.grvCabecera, this.riFormato);

                        //Filtrar transformaciones asociadas al campo
                        this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposCabecera, this.lblCampoTransformCabecera,
                            this.grvDatosTransformCabecera, this.btnAltaCampoTransformCabecera, this.btnBajaCampoTransformCabecera);
                        break;
                    #endregion
                    #region Línea
                    case "grvLinea":
                        // Line rows reload formats into dtTiposCampoLinea before the
                        // transformation filter runs.
                        this.dtTiposCampoLinea = this.CargaFormatosCampoGrid(this.grvLinea, this.riFormatoLinea);

                        //Filtrar transformaciones asociadas al campo
                        this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposLinea, this.lblCampoTransformLinea, 
                           this.grvDatosTransformLinea, this.btnAltaCampoTransformLinea, this.btnBajaCampoTransformLinea);
                        break;
                    #endregion
                    #region Forma Pago
                    case "grvFormaPago":
                        // Payment rows reload formats into dtTiposCampoFormaPago before the
                        // transformation filter runs.
                        this.dtTiposCampoFormaPago = this.CargaFormatosCampoGrid(this.grvFormaPago, this.riFormatoFormaPago);

                        //Filtrar transformaciones asociadas al campo
                        this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposFormaPago, this.lblCampoTransformFormaPago,
                            this.grvDatosTransformFormaPago, this.btnAltaCampoTransformFormaPago, this.btnBajaCampoTransformFormaPago);
                        break;
                    #endregion
                    #region Fin Día
                    case "grvFinDia":
                        // End-of-day rows reload formats into dtTiposCampoFinDia before the
                        // transformation filter runs.
                        this.dtTiposCampoFinDia = this.CargaFormatosCampoGrid(this.grvFinDia, this.riFormatoFinDia);

                        //Filtrar transformaciones asociadas al campo
                        this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposFinDia, this.lblCampoTransformFinDia,
                            this.grvDatosTransformFinDia, this.btnAltaCampoTransformFinDia, this.btnBajaCampoTransformFinDia);
                        break;
                    #endregion
                    #region Fin Día Artículo
                    case "grvFinDiaArticulo":
                        // Item totals rows reload formats into dtTiposCampoFinDiaArticulo before
                        // the transformation filter runs.
                        this.dtTiposCampoFinDiaArticulo = this.CargaFormatosCampoGrid(grvFinDiaArticulo, riFormatoFinDiaArticulo);

                        //Filtrar transformaciones asociadas al campo
                        this.FiltrarTransformacionesCampo(campo, dtMaestroCamposFinDiaArticulo, lblCampoTransformFinDiaArticulo,
                            grvDatosTransformFinDiaArticulo, this.btnAltaCampoTransformFinDiaArticulo, this.btnBajaCampoTransformFinDiaArticulo);
                        break;
                    case "grvFinDiaArticuloVenta":
                        // The sales variant loads and filters with its own types table,
                        // repository, master table and transformation controls.
                        this.dtTiposCampoFinDiaArticuloVenta = this.CargaFormatosCampoGrid(grvFinDiaArticuloVenta, riFormatoFinDiaArticuloVenta);

                        //Filtrar transformaciones asociadas al campo
                        this.FiltrarTransformacionesCampo(campo, dtMaestroCamposFinDiaArticuloVenta, lblCampoTransformFinDiaArticuloVenta,
                            grvDatosTransformFinDiaArticuloVentas, this.btnAltaCampoTransformFinDiaArticuloVenta, this.btnBajaCampoTransformFinDiaArticuloVenta);
                        break;
                    #endregion
                    #region Trazabilidad
                    case "grvTrazabilidad":
                        // Traceability rows reload formats into dtTiposCampoTrazabilidad before
                        // the transformation filter runs.
                        this.dtTiposCampoTrazabilidad = this.CargaFormatosCampoGrid(this.grvTrazabilidad, this.riFormatoTrazabilidad);

                        //Filtrar transformaciones asociadas al campo
                        this.FiltrarTransformacionesCampo(campo, this.dtMaestroCamposTrazabilidad, this.lblCampoTransformTrazabilidad,
                            this.grvDatosTransformTrazabilidad, this.btnAltaCampoTransformTrazabilidad, this.btnBajaCampoTransformTrazabilidad);
                        break;
                        #endregion 
                }
            }                
        }

        /// <summary>
        /// Evento de dibujado de las filas de los grid de campo
        /// </summary>
        /// <param name="sender">Grid</param>
        /// <param name="e">Argumentos del evento</param>
        private void grvCampo_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView grid = (GridView)sender;
            // Leaves out invalid handles and the auto-filter row, which has no DataRow behind it.
            if (grid.IsValidRowHandle(e.RowHandle) && e.RowHandle != GridControl.AutoFilterRowHandle)
            {
                // Only cells of the Valor column are recoloured. All other columns keep their
                // normal look.
                if ("Valor".Equals(e.Column.FieldName))
                {
                    DataRow drEdicion = grid.GetDataRow(e.RowHandle);
                    // Any IdCampo other than "NoReemplazable", an empty one included, paints the
                    // Valor cell light gray. Only that exact id gets a transparent background.
                    if (!"NoReemplazable".Equals(Convert.ToString(drEdicion["IdCampo"])))
                    {
                        e.Appearance.BackColor = Color.LightGray;
                    }
                    else
                    {
                        // Set explicitly so the cell does not keep a colour from a previous paint
                        // of another row in the same appearance.
                        e.Appearance.BackColor = Color.Transparent;
                    }
                }
            }
        }

        #endregion

        #region Repository Controls

        /// <summary>
        /// Evento asociado al cambio del valor de los repositories de la columna "Valor"
        /// </summary>
        /// <param name="sender">Control repository</param>
        /// <param name="e">Argumentos del evento</param>
        private void riValor_EditValueChanging(object sender, ChangingEventArgs e)
        {
            //Obtener la fila del grid y el repository sender
            bool esCaracter = false;
            // The sender is the in-place TextEdit hosted inside the GridControl. The control's
            // MainView is taken as the view, so this check applies only to each field grid's main
            // view.
            GridView grid = (GridView)((GridControl)((TextEdit)sender).Parent).MainView;
            // ObtenerColumnaValor maps the view name to its Valor column and reports, through
            // esCaracter, how the section treats values. That flag is forwarded unchanged to the
            // value check.
            GridColumn columna = ObtenerColumnaValor(grid.Name, out esCaracter);
            // Errors are cleared before checking, so an error left by a previous keystroke goes
            // away once the new text passes.
            grid.ClearColumnErrors();
            string value = Convert.ToString(e.NewValue);
            // Null when no data row is focused. The check is then skipped and the edit goes
            // through unchecked.
            DataRow drEdicion = grid.GetDataRow(grid.FocusedRowHandle);

            if (drEdicion != null)
            {
                int longitud = 0;
                // An empty or non-numeric Longitud leaves longitud at 0, which is the length then
                // handed to the check.
                int.TryParse(Convert.ToString(drEdicion["Longitud"]), out longitud);

                string errores = string.Empty;
                
                //Chequear que el valor correspondiente al campo es correcto
                errores = GeneralIntegration.Venta.ChequeaValorCampo(drEdicion["IdCampo"].ToString(), longitud, value, esCaracter);
                // Any non-empty text from ChequeaValorCampo counts as a rejection. The edit is
                // cancelled, the editor is put back to the old value and the message is attached
                // to the Valor column.
                if (!string.IsNullOrEmpty(errores))
                {
                    e.Cancel = true;
                    e.NewValue = e.OldValue;
                    grid.SetColumnError(columna, errores);
                }
                // Runs whether the value was accepted or rejected, so the grid redraws with the
                // current row data and any column error.
                grid.RefreshData();
            }
        }

        /// <summary>
        /// Evento asociado al cambio del valor de los repositories de la columna "Longitud"
        /// </summary>
        /// <param name="sender">Control repository</param>
        /// <param name="e">Argumentos del evento</param>
        private void riLongitud_EditValueChanging(object sender, ChangingEventArgs e)
        {
            //Obtener la fila del grid y el repository sender
            GridView grid = (GridView)((GridControl)((TextEdit)sender).Parent).MainView;
            // ObtenerColumnaLongitud maps the view name to the column that receives any length
            // error.
            GridColumn columna = ObtenerColumnaLongitud(grid.Name);
            grid.ClearColumnErrors();
            int longitud = 0;
            // A blank or non-numeric entry parses to 0, so whether 0 is allowed is decided by
            // ChequeaMaximaLongitudCampo.
            int.TryParse(Convert.ToString(e.NewValue), out longitud);
            DataRow drEdicion = grid.GetDataRow(grid.FocusedRowHandle);

            // With no focused data row the new length is accepted without any check.
            if (drEdicion != null)
            {
                string errores = string.Empty;

                //Chequear que la longitud es correcta en función del tipo de campo
                errores = GeneralIntegration.Venta.ChequeaMaximaLongitudCampo(drEdicion["IdCampo"].ToString(), longitud);
                // A non-empty message rejects the length: the change is cancelled, the old value
                // restored and the error shown on the Longitud column.
                if (!string.IsNullOrEmpty(errores))
                {
                    e.Cancel = true;
                    e.NewValue = e.OldValue;
                    grid.SetColumnError(columna, errores);
                }
                // Refreshes in both outcomes so the error mark or the new length shows at once.
                grid.RefreshData();
            }
        }

        #endregion

        #region Drag & Drop grid campos

        /// <summary>
        /// Evento asociado al dragdrop de un campo de una grid hacia otra grid
        /// </summary>
        /// <param name="sender">Grid de los campos</param>
        /// <param name="e">Argumentos del evento</param>
        private void grdCampo_DragDrop(object sender, DragEventArgs e)
        {
            // The whole drop runs inside a try whose catch is empty. Any exception ends the drop
            // silently, and rows already moved in earlier loop passes stay moved.
            try
            {
                // The payload must be a Datos carrying the dragged rows in Filas. The as cast
                // gives null for any other data.
                Datos filaDrop = e.Data.GetData(typeof(Datos)) as Datos;
                if (filaDrop.Filas != null)
                {
                    GridControl grid = (GridControl)sender;
                    GridView gridView = (GridView)grid.MainView;
                    // The drop point arrives in screen coordinates and must be converted to grid
                    // client coordinates before the hit test.
                    Point point = grid.PointToClient(new Point(e.X, e.Y));
                    GridHitInfo info = gridView.CalcHitInfo(point.X, point.Y);
                    // The row under the drop point. A drop on empty space, a header or outside the
                    // rows gives null, and nothing is moved.
                    DataRow gridCampoDestino = gridView.GetDataRow(info.RowHandle);

                    if (gridCampoDestino != null)
                    {
                        int posicionDestino = 0;
                        int.TryParse(Convert.ToString(gridCampoDestino["PosicionInicial"]), out posicionDestino);
                        // PosicionInicial starts at 1, so subtracting one gives the row's index in
                        // the table. This works only while PosicionInicial matches row order,
                        // which RenombrarPosicionInicialLista restores after every move. The
                        // destination index is worked out once and reused for every dragged row.
                        int posicionDestinoRecalculada = posicionDestino - 1;

                        //Insertar copias de los registros en el datatable en la posición correspondiente y borrar filas
                        //Se deben insertar en orden inverso para que queden en el orden original y en la posición indicada
                        for (int i = filaDrop.Filas.Length - 1; i >= 0; i--)
                        {
                            // The dragged rows are processed from last to first, each inserted at
                            // the same fixed destination index.
                            int posicion = 0;
                            DataRow filaEditada = filaDrop.Filas[i];
                            //Obtener la posición de la fila en el datatable (recordar que éstas comienzan en '1')
                            int.TryParse(Convert.ToString(filaEditada["PosicionInicial"]), out posicion);
                            // The dragged row's own position, turned into a table index in the
                            // same way as the destination.
                            int posicionOrigenRecalculada = posicion - 1;

                            // Dispatches by view name to the section's table, view and flag. A
                            // view matching no case moves nothing, but the refresh below still
                            // runs.
                            switch (gridView.Name)
                            {
                                #region Nombre
                                case "grvNombre":
                                    //Copia del registro
                                    DataRow drNuevoNombre = this.dtCamposNombre.NewRow();
                                    // The copy is taken before inserting, while the origin index
                                    // still points at the original row.
                                    drNuevoNombre.ItemArray = this.ObtenerArrayCopiaColumnasFila(this.dtCamposNombre, posicionOrigenRecalculada);

                                    // Inserting above the origin pushes the original one place
                                    // down. Example: rows A,B,C,D,E at positions 1 to 5, D dropped
                                    // on B gives origin 3 and destination 1. The copy goes to
                                    // index 1 (A,D,B,C,D,E), the origin becomes 4 and removing it
                                    // leaves A,D,B,C,E. Dropping B on D instead gives origin 1,
                                    // not greater than 3, so A,B,C,B,D,E loses index 1: A,C,B,D,E.
                                    if (posicionOrigenRecalculada > posicionDestinoRecalculada)
                                    {
                                        posicionOrigenRecalculada += 1;
                                    }
                                    //Insertar la copia
                                    this.dtCamposNombre.Rows.InsertAt(drNuevoNombre, posicionDestinoRecalculada);

                                    //Borrar fila seleccionada
                                    this.dtCamposNombre.Rows.RemoveAt(posicionOrigenRecalculada);
                                    // Commits the table so the inserted copy no longer has the
                                    // Added row state and the move is not seen as a new row.
                                    this.dtCamposNombre.AcceptChanges();

                                    //Actualizar campos PosicionInicial y PosicionFinal
                                    RenombrarPosicionInicialLista(this.dtCamposNombre);

                                    // Redraws the sample only after renumbering, so it uses the
                                    // new field order.
                                    this.DibujaEjemploGrid(this.grvNombre);
                                    // Marks the name section as changed after every row moved.
                                    this.modificadoCamposNombre = true;
                                    break;
                                #endregion
                                #region Extensión
                                case "grvExtension":
                                    //Copia del registro
                                    DataRow drNuevoExtension = this.dtCamposExtension.NewRow();
                                    // Extension section: the copy is taken before the insert,
                                    // exactly as in the name case.
                                    drNuevoExtension.ItemArray = this.ObtenerArrayCopiaColumnasFila(this.dtCamposExtension, posicionOrigenRecalculada);

                                    // Extension section: the origin shifts by one when the copy
                                    // lands above it.
                                    if (posicionOrigenRecalculada > posicionDestinoRecalculada)
                                    {
                                        posicionOrigenRecalculada += 1;
                                    }
                                    //Insertar la copia
                                    this.dtCamposExtension.Rows.InsertAt(drNuevoExtension, posicionDestinoRecalculada);

                                    //Borrar fila seleccionada
                                    this.dtCamposExtension.Rows.RemoveAt(posicionOrigenRecalculada);
                                    this.dtCamposExtension.AcceptChanges();

                                    //Actualizar campos PosicionInicial y PosicionFinal
                                    RenombrarPosicionInicialLista(this.dtCamposExtension);

                                    this.DibujaEjemploGrid(this.grvExtension);
                                    this.modificadoCamposExtension = true;
                                    break;
                                #endregion
                                #region Cabecera
                                case "grvCabecera":
                                    //Copia del registro
                                    DataRow drNuevoCabecera = this.dtCamposCabecera.NewRow();
                                    // Header section: the copy is taken before inserting, for the
                                    // same index reason.
                                    drNuevoCabecera.ItemArray = this.ObtenerArrayCopiaColumnasFila(this.dtCamposCabecera, posicionOrigenRecalculada);

                                    // Header section: the origin is adjusted for a copy inserted
                                    // above it.
                                    if (posicionOrigenRecalculada > posicionDestinoRecalculada)
                                    {
                                        posicionOrigenRecalculada += 1;
                                    }
                                    //Insertar la copia
                                    this.dtCamposCabecera.Rows.InsertAt(drNuevoCabecera, posicionDestinoRecalculada);

                                    //Borrar fila seleccionada
                                    this.dtCamposCabecera.Rows.RemoveAt(posicionOrigenRecalculada);
                                    this.dtCamposCabecera.AcceptChanges();

                                    //Actualizar campos PosicionInicial y PosicionFinal
                                    RenombrarPosicionInicialLista(this.dtCamposCabecera);

                                    this.DibujaEjemploGrid(this.grvCabecera);
                                    this.modificadoCamposCabecera = true;
                                    break;
                                #endregion
                                #region Línea
                                case "grvLinea":
                                    //Copia del registro
                                    DataRow drNuevoLinea = this.dtCamposLinea.NewRow();
                                    // Line section: the copy is taken at the original index before
                                    // inserting.
                                    drNuevoLinea.ItemArray = this.ObtenerArrayCopiaColumnasFila(this.dtCamposLinea, posicionOrigenRecalculada);

                                    // Line section: the origin is adjusted the same way when
                                    // moving up.
                                    if (posicionOrigenRecalculada > posicionDestinoRecalculada)
                                    {
                                        posicionOrigenRecalculada += 1;
                                    }
                                    //Insertar la copia
                                    this.dtCamposLinea.Rows.InsertAt(drNuevoLinea, posicionDestinoRecalculada);

                                    //Borrar fila seleccionada
                                    this.dtCamposLinea.Rows.RemoveAt(posicionOrigenRecalculada);
                                    this.dtCamposLinea.AcceptChanges();

                                    //Actualizar campos PosicionInicial y PosicionFinal
                                    RenombrarPosicionInicialLista(this.dtCamposLinea);

                                    this.DibujaEjemploGrid(this.grvLinea);
                                    this.modificadoCamposLinea = true;
                                    break;
                                #endregion
                                #region Forma Pago
                                case "grvFormaPago":
                                    //Copia del registro
                                    DataRow drNuevoFormaPago = this.dtCamposFormaPago.NewRow();
                                    // Payment section: the copy is taken at the original index
                                    // before inserting.
                                    drNuevoFormaPago.ItemArray = this.ObtenerArrayCopiaColumnasFila(this.dtCamposFormaPago, posicionOrigenRecalculada);

                                    // Payment section: the origin shifts by one when the copy
                                    // lands above it.
                                    if (posicionOrigenRecalculada > posicionDestinoRecalculada)
                                    {
                                        posicionOrigenRecalculada += 1;
                                    }
                                    //Insertar la copia
                                    this.dtCamposFormaPago.Rows.InsertAt(drNuevoFormaPago, posicionDestinoRecalculada);

                                    //Borrar fila seleccionada
                                    this.dtCamposFormaPago.Rows.RemoveAt(posicionOrigenRecalculada);
                                    this.dtCamposFormaPago.AcceptChanges();

                                    //Actualizar campos PosicionInicial y PosicionFinal
                                    RenombrarPosicionInicialLista(this.dtCamposFormaPago);

                                    this.DibujaEjemploGrid(this.grvFormaPago);
                                    // The payment case sets the ModificadoCamposFormaPago
                                    // property, while the other cases here set the lowercase
                                    // field.
                                    this.ModificadoCamposFormaPago = true;
                                    break;
                                #endregion
                                #region Fin Día
                                case "grvFinDia":
                                    //Copia del registro
                                    DataRow drNuevoFinDia = this.dtCamposFinDia.NewRow();
                                    // End-of-day section: the copy is taken at the original index
                                    // before inserting.
                                    drNuevoFinDia.ItemArray = this.ObtenerArrayCopiaColumnasFila(this.dtCamposFinDia, posicionOrigenRecalculada);

                                    // End-of-day section: the origin is adjusted for an insert
                                    // above it.
                                    if (posicionOrigenRecalculada > posicionDestinoRecalculada)
                                    {
                                        posicionOrigenRecalculada += 1;
                                    }
                                    //Insertar la copia
                                    this.dtCamposFinDia.Rows.InsertAt(drNuevoFinDia, posicionDestinoRecalculada);

                                    //Borrar fila seleccionada
                                    this.dtCamposFinDia.Rows.RemoveAt(posicionOrigenRecalculada);
                                    this.dtCamposFinDia.AcceptChanges();

                                    //Actualizar campos PosicionInicial y PosicionFinal
                                    RenombrarPosicionInicialLista(this.dtCamposFinDia);

                                    this.DibujaEjemploGrid(this.grvFinDia);
                                    this.modificadoCamposFinDia = true;
                                    break;
                                #endregion
                                #region Fin Día Artículo
                                case "grvFinDiaArticulo":
                                    //Copia del registro
                                    DataRow drNuevoFinDiaArticulo = this.dtCamposFinDiaArticulo.NewRow();
                                    // Item totals section: the copy is taken at the original index
                                    // before inserting.
                                    drNuevoFinDiaArticulo.ItemArray = this.ObtenerArrayCopiaColumnasFila(this.dtCamposFinDiaArticulo, posicionOrigenRecalculada);

                                    // Item totals section: the origin is adjusted for an insert
                                    // above it.
                                    if (posicionOrigenRecalculada > posicionDestinoRecalculada)
                                    {
                                        posicionOrigenRecalculada += 1;
                                    }
                                    //Insertar la copia
                                    this.dtCamposFinDiaArticulo.Rows.InsertAt(drNuevoFinDiaArticulo, posicionDestinoRecalculada);

                                    //Borrar fila seleccionada
                                    this.dtCamposFinDiaArticulo.Rows.RemoveAt(posicionOrigenRecalculada);
                                    this.dtCamposFinDiaArticulo.AcceptChanges();

                                    //Actualizar campos PosicionInicial y PosicionFinal
                                    RenombrarPosicionInicialLista(this.dtCamposFinDiaArticulo);

                                    this.DibujaEjemploGrid(this.grvFinDiaArticulo);
                                    this.modificadoCamposFinDiaArticulo = true;
                                    break;
                                // The sales variant moves rows within its own table and flag.
                                // grvTrazabilidad has no case in this switch.
                                case "grvFinDiaArticuloVenta":
                                    //Copia del registro
                                    DataRow drNuevoFinDiaArticuloVenta = this.dtCamposFinDiaArticuloVenta.NewRow();
                                    // Sales variant: the copy is taken at the original index
                                    // before inserting.
                                    drNuevoFinDiaArticuloVenta.ItemArray = this.ObtenerArrayCopiaColumnasFila(this.dtCamposFinDiaArticuloVenta, posicionOrigenRecalculada);

                                    // Sales variant: the origin shifts by one when the copy lands
                                    // above it.
                                    if (posicionOrigenRecalculada > posicionDestinoRecalculada)
                                    {
                                        posicionOrigenRecalculada += 1;
                                    }
                                    //Insertar la copia
                                    this.dtCamposFinDiaArticuloVenta.Rows.InsertAt(drNuevoFinDiaArticuloVenta, posicionDestinoRecalculada);

                                    //Borrar fila seleccionada
                                    this.dtCamposFinDiaArticuloVenta.Rows.RemoveAt(posicionOrigenRecalculada);
                                    this.dtCamposFinDiaArticuloVenta.AcceptChanges();

                                    //Actualizar campos PosicionInicial y PosicionFinal
                                    RenombrarPosicionInicialLista(this.dtCamposFinDiaArticuloVenta);

                                    this.DibujaEjemploGrid(this.grvFinDiaArticuloVenta);
                                    this.modificadoCamposFinDiaArticuloVenta = true;
                                    break;
                                    #endregion
                            }
                            
                            // Runs after each dragged row, so the view and any open editor show
                            // the table's new order before the next row is handled.
                            gridView.RefreshData();
                            gridView.RefreshEditor(true);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Evento asociado con el paso del drag por encima de la grid de destino
        /// </summary>
        /// <param name="sender">Grid</param>
        /// <param name="e">Argumentos del evento</param>
        private void grdCampo_DragOver(object sender, DragEventArgs e)
        {
            // Uses the control's DefaultView name to decide whether this grid accepts the drag.
            GridView gridTransformaciones = (GridView)((GridControl)sender).DefaultView;
            // The as cast gives null for anything that is not a Datos.
            Datos filaDrop = e.Data.GetData(typeof(Datos)) as Datos;

            //Solo se puede hacer el Drop si se da en el mismo GridView.
            if (filaDrop != null && !string.IsNullOrEmpty(filaDrop.ViewName) && filaDrop.ViewName.Equals(gridTransformaciones.Name))
            {
                // Move is allowed only when the drag started in a view with the same name. For any
                // other drag, Effect is left as received.
                e.Effect = DragDropEffects.Move;
            }
        }

        #endregion

        #region Grid Campo

        /// <summary>
        /// Evento asociado a la pulsación del botón izq del ratón sobre la grid de campos
        /// </summary>
        /// <param name="sender">GridView</param>
        /// <param name="e">Argumentos del evento</param>
        private void grvCampo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The sender is cast with as, so this handler expects to be wired only to GridView
            // mouse events.
            GridView view = sender as GridView;

            // Reset on every press so hit information from an earlier press can never be reused.
            downHitInfo = null;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            // With Ctrl, Shift, Alt or any other modifier held, the press returns with downHitInfo
            // still null, so a modified click is never recorded as a drag start.
            if (Control.ModifierKeys != Keys.None)
            {
                return;
            }

            // Only a plain left press inside a row, and not on the row indicator, is kept in
            // downHitInfo.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && hitInfo.InRow && hitInfo.HitTest != GridHitTest.RowIndicator)
            {
                downHitInfo = hitInfo;
            }
        }

        #endregion

        #endregion

    }
}
