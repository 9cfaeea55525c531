/*
 * Prepares the property panel whenever the selection of layout elements changes. It clears the
 * barcode hint, sets the digit mask of riFormato, and then either empties the grid or hands it the
 * selected elements. The first call that finds both a selection and an empty editor table runs one
 * pass that maps each property type to a dropdown or popup editor in the grid's default-editor
 * table. The scale model of the loaded design decides which font, magnification and variable-font
 * editors are added. Later calls reuse that table and only replace the edited objects, and a final
 * check may show the InfoCode128 message.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;


namespace JALNENOR
{
    partial class FrmPrincipal
    {
        /// <summary>
        /// Returns nothing and takes no arguments. It reads the selection from
        /// LN.Designs.Design.ElementosSeleccionados and the model from panelDesign1.Design.Balanza,
        /// and all its work lands on lblExtraInfo, riFormato and propertyGridControl1. The grid
        /// learns of a selection only when this method assigns it, so the method has to run again
        /// after every change to the list. The steps keep a fixed order: reset the hint, set the
        /// mask, build the editors if needed, bind the objects, and last decide on the hint.
        /// </summary>
        private void MostrarPropiedades()
        {
            // Reset first so that a hint from an earlier selection never lingers. Only the check
            // at the end can set it again, and the early return for an empty selection leaves it
            // blank.
            this.lblExtraInfo.Text = String.Empty;

            #region
            // Creación de los Editores del PropertyGridControl
            if (panelDesign1.Design != null && panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_LP)
                riFormato.Mask.EditMask = @"\d?\d?\d?";
            else
                riFormato.Mask.EditMask = @"\d?\d?";
            
            // By this point riFormato's mask is already set, on every call and even when nothing
            // is selected. For FONT80, \d?\d?\d? accepts zero to three digits, so 125 is allowed.
            // For other models, or when no design is loaded, \d?\d? stops at two digits, so 12 is
            // accepted and 125 is not. An empty selection returns below before any editor is
            // built, so the editor table is first filled on a call that has objects to show.
            if (LN.Designs.Design.ElementosSeleccionados.Count == 0)
            {
                // Null detaches every object, so the grid stops showing rows for elements that are
                // no longer selected. The editor table is kept as it is for the next selection.
                propertyGridControl1.SelectedObjects = null;
                // Returning here skips both the editor build and the binding at the end. Because
                // the label was already cleared, no hint can appear for an empty selection.
                return;
            }
            else
            {
                // The table is filled only while it is empty, so this block runs once and its
                // event handlers are attached once rather than on every call. The FONT80, TM510
                // and TP576 choices below are therefore fixed by the model of the design loaded at
                // that first run. Later calls skip the block even if the model has changed, and
                // the table must be emptied before it can be rebuilt with the other model's
                // editors.
                if (propertyGridControl1.DefaultEditors.Count == 0)
                {
                    // Combo de Activacion
                    this.propertyGridControl1.DefaultEditors.Clear();
                    // Clear() acts on a table that is already known to be empty. With
                    // UseDefaultEditorsCollection on, the grid takes each row's editor from this
                    // table by the property's declared type. Every Add below therefore maps one
                    // .NET type to one repository item, and that item is shared by every row of
                    // that type on every selected element.
                    propertyGridControl1.OptionsBehavior.UseDefaultEditorsCollection = true;
                    // Every bool property shows a check editor drawn as a radio button.
                    DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                    // The handler is attached to the one repository item that all bool rows share,
                    // so this single subscription covers every bool property.
                    riCheck.Click += new EventHandler(this.riCheckEdit_Click);
                    riCheck.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(bool), riCheck);
                    // Combo de Tamaño de fuente
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riTipoFontCase3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // Most combos below follow this pattern. The items are the enum members
                    // themselves rather than strings, so picking one gives the property a value of
                    // its own declared type with no parsing in between.
                    riTipoFontCase3.Items.Add(LN.Elementos.SerieLP.CampoCase3.TIPOFONT.Propio); // 0
                    riTipoFontCase3.Items.Add(LN.Elementos.SerieLP.CampoCase3.TIPOFONT.Windows); // 1
                    // DrawItem runs for each entry as the open list is painted, and
                    // CustomDisplayText runs when the closed cell shows its value. Nearly every
                    // combo hands both jobs to these two shared handlers.
                    riTipoFontCase3.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riTipoFontCase3.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    // Font-type changes go to one handler per field kind (Case3, Case5, Case6,
                    // CampoLP and Case8). Most other combos use the shared
                    // riCombo_SelectedValueChanged instead.
                    riTipoFontCase3.SelectedValueChanged += new EventHandler(this.riTipoFontCase3_SelectedValueChanged);
                    // CycleOnDblClick lets a double-click in the cell step to the next entry
                    // without opening the list. ValidateOnEnterKey commits the value when Enter is
                    // pressed. Every combo in this method sets both.
                    riTipoFontCase3.CycleOnDblClick = true;
                    riTipoFontCase3.ValidateOnEnterKey = true;
                    // Only properties declared as CampoCase3.TIPOFONT get this combo. The TIPOFONT
                    // enums of CampoCase5, CampoCase6, CampoLP and CampoCase8 are distinct types,
                    // so each needs its own entry further down.
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase3.TIPOFONT), riTipoFontCase3);
                    // Combo de Tamaño de fuente
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riTipoFontCase5 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    riTipoFontCase5.Items.Add(LN.Elementos.SerieLP.CampoCase5.TIPOFONT.Propio); // 0
                    riTipoFontCase5.Items.Add(LN.Elementos.SerieLP.CampoCase5.TIPOFONT.Windows); // 1
                    riTipoFontCase5.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riTipoFontCase5.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riTipoFontCase5.SelectedValueChanged += new EventHandler(this.riTipoFontCase5_SelectedValueChanged);
                    riTipoFontCase5.CycleOnDblClick = true;
                    riTipoFontCase5.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase5.TIPOFONT), riTipoFontCase5);

                    // Combo de Tamaño de fuente
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riTipoFontCase6 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    riTipoFontCase6.Items.Add(LN.Elementos.SerieLP.CampoCase6.TIPOFONT.Propio); // 0
                    riTipoFontCase6.Items.Add(LN.Elementos.SerieLP.CampoCase6.TIPOFONT.Windows); // 1
                    riTipoFontCase6.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riTipoFontCase6.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riTipoFontCase6.SelectedValueChanged += new EventHandler(this.riTipoFontCase6_SelectedValueChanged);
                    riTipoFontCase6.CycleOnDblClick = true;
                    riTipoFontCase6.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase6.TIPOFONT), riTipoFontCase6);

                    // Combo de Tamaño de fuente
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riTipoFontCampoLP = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // The CampoLP font-type combo takes its items from CampoLP's own TIPOFONT enum
                    // and is keyed by that same type.
                    riTipoFontCampoLP.Items.Add(LN.Elementos.SerieLP.CampoLP.TIPOFONT.Propio); // 0
                    riTipoFontCampoLP.Items.Add(LN.Elementos.SerieLP.CampoLP.TIPOFONT.Windows); // 1
                    riTipoFontCampoLP.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riTipoFontCampoLP.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riTipoFontCampoLP.SelectedValueChanged += new EventHandler(this.riTipoFontCampoLP_SelectedValueChanged);
                    riTipoFontCampoLP.CycleOnDblClick = true;
                    riTipoFontCampoLP.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoLP.TIPOFONT), riTipoFontCampoLP);

                    // Combo de Tamaño de fuente
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riTipoFontCase8 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // CampoCase8's font-type combo likewise uses its own enum for both its items
                    // and its key, with a Case8-specific change handler.
                    riTipoFontCase8.Items.Add(LN.Elementos.SerieLP.CampoCase8.TIPOFONT.Propio); // 0
                    riTipoFontCase8.Items.Add(LN.Elementos.SerieLP.CampoCase8.TIPOFONT.Windows); // 1
                    riTipoFontCase8.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riTipoFontCase8.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riTipoFontCase8.SelectedValueChanged += new EventHandler(this.riTipoFontCase8_SelectedValueChanged);
                    riTipoFontCase8.CycleOnDblClick = true;
                    riTipoFontCase8.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase8.TIPOFONT), riTipoFontCase8);

                    // Combo de Modo Normal/Variable
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riModoCase3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // The Normal/Variable mode combos repeat the font-type pattern, but every one
                    // of them sends changes to the shared riCombo_SelectedValueChanged. One combo
                    // per MODO enum is needed because enums declared in different classes are
                    // different types, even when their member names are identical.
                    riModoCase3.Items.Add(LN.Elementos.SerieLP.CampoCase3.MODO.General); // 0
                    riModoCase3.Items.Add(LN.Elementos.SerieLP.CampoCase3.MODO.Particular); // 1
                    riModoCase3.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riModoCase3.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riModoCase3.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riModoCase3.CycleOnDblClick = true;
                    riModoCase3.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase3.MODO), riModoCase3);
                    // Combo de Modo Normal/Variable
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riModoCase5 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    riModoCase5.Items.Add(LN.Elementos.SerieLP.CampoCase5.MODO.General); // 0
                    riModoCase5.Items.Add(LN.Elementos.SerieLP.CampoCase5.MODO.Particular); // 1
                    riModoCase5.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riModoCase5.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riModoCase5.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riModoCase5.CycleOnDblClick = true;
                    riModoCase5.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase5.MODO), riModoCase5);
                    // Combo de Modo Normal/Variable
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riModoCase6 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    riModoCase6.Items.Add(LN.Elementos.SerieLP.CampoCase6.MODO.General); // 0
                    riModoCase6.Items.Add(LN.Elementos.SerieLP.CampoCase6.MODO.Particular); // 1
                    riModoCase6.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riModoCase6.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riModoCase6.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riModoCase6.CycleOnDblClick = true;
                    riModoCase6.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase6.MODO), riModoCase6);
                    // Combo de Modo Normal/Variable
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riModoCase7 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // CampoCase7 appears only here. This method gives it a mode combo, but no
                    // font-type or magnification combo.
                    riModoCase7.Items.Add(LN.Elementos.SerieLP.CampoCase7.MODO.General); // 0
                    riModoCase7.Items.Add(LN.Elementos.SerieLP.CampoCase7.MODO.Particular); // 1
                    riModoCase7.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riModoCase7.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riModoCase7.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riModoCase7.CycleOnDblClick = true;
                    riModoCase7.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase7.MODO), riModoCase7);
                    // Combo de Modo Normal/Variable
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riModoCodigoBarrasLP = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    riModoCodigoBarrasLP.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.MODO.General); // 0
                    riModoCodigoBarrasLP.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.MODO.Particular); // 1
                    riModoCodigoBarrasLP.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riModoCodigoBarrasLP.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riModoCodigoBarrasLP.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riModoCodigoBarrasLP.CycleOnDblClick = true;
                    riModoCodigoBarrasLP.ValidateOnEnterKey = true;
                    // Keyed by CodigoBarrasLP.MODO, so only properties of that enum type get this
                    // mode list, separate from the Campo mode combos.
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CodigoBarrasLP.MODO), riModoCodigoBarrasLP);
                    // Combo de Modo Normal/Variable
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riModoCase8 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    riModoCase8.Items.Add(LN.Elementos.SerieLP.CampoCase8.MODO.General); // 0
                    riModoCase8.Items.Add(LN.Elementos.SerieLP.CampoCase8.MODO.Particular); // 1
                    riModoCase8.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riModoCase8.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riModoCase8.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riModoCase8.CycleOnDblClick = true;
                    riModoCase8.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase8.MODO), riModoCase8);

                    // Combo de Simbolo del Codigo de Barras
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riSimbolo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // The LP barcode symbology list starts with Seleccion_automatica and ends with
                    // Code128. Like every combo up to the magnification ones, it leaves the text
                    // editor enabled, whereas the rotation combo and most combos after it are
                    // pick-only.
                    // LN no tiene SIMBOLO.Seleccion_automatica: riSimbolo.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.SIMBOLO.Seleccion_automatica);
                    riSimbolo.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.SIMBOLO.DOSDCINCO);
                    riSimbolo.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.SIMBOLO.EAN_13);
                    riSimbolo.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.SIMBOLO.EAN_8);
                    riSimbolo.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.SIMBOLO.ITF_14);
                    // LN no tiene SIMBOLO.UPCA: riSimbolo.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.SIMBOLO.UPCA);
                    // LN no tiene SIMBOLO.UPCE: riSimbolo.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.SIMBOLO.UPCE);
                    riSimbolo.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.SIMBOLO.EAN_128);
                    riSimbolo.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riSimbolo.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riSimbolo.SelectedValueChanged += new EventHandler(this.riSimbolo_SelectedValueChanged);
                    riSimbolo.CycleOnDblClick = true;
                    riSimbolo.ValidateOnEnterKey = true;
                    // Among the LP combos, this is the only one outside the font-type group whose
                    // changes go to a handler of its own, riSimbolo_SelectedValueChanged.
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CodigoBarrasLP.SIMBOLO), riSimbolo);

                    // Combo de Altura del Codigo de Barras
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riAltura = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // The list holds 68 heights in two runs of 34: _0_dots to _33_dots, then
                    // _100_dots to _133_dots, with no entry from 34 to 99. The dropdown shows them
                    // in exactly this Add order, so a new height must be inserted at its place in
                    // the sequence to keep the list ordered. A property holding a value outside
                    // both runs has no list entry to match.
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._000);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._001);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._002);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._003);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._004);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._005);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._006);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._007);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._008);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._009);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._010);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._011);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._012);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._013);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._014);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._015);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._016);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._017);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._018);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._019);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._020);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._021);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._022);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._023);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._024);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._025);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._026);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._027);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._028);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._029);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._030);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._031);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._032);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._033);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._100);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._101);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._102);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._103);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._104);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._105);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._106);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._107);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._108);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._109);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._110);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._111);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._112);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._113);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._114);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._115);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._116);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._117);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._118);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._119);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._120);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._121);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._122);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._123);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._124);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._125);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._126);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._127);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._128);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._129);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._130);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._131);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._132);
                    riAltura.Items.Add(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA._133);
                    riAltura.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riAltura.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riAltura.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riAltura.CycleOnDblClick = true;
                    riAltura.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CodigoBarrasLP.ALTURA), riAltura);

                    // Combo de Separacion del Campo 3
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riSeparacion = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // Only three spacings, _0 to _2, are offered. Because the key is
                    // CampoCase3.SEPARACION, only properties of that enum type get this list.
                    riSeparacion.Items.Add(LN.Elementos.SerieLP.CampoCase3.SEPARACION.Normal);
                    riSeparacion.Items.Add(LN.Elementos.SerieLP.CampoCase3.SEPARACION.Silabas);
                    riSeparacion.Items.Add(LN.Elementos.SerieLP.CampoCase3.SEPARACION.Palabras);
                    riSeparacion.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riSeparacion.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riSeparacion.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riSeparacion.CycleOnDblClick = true;
                    riSeparacion.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase3.SEPARACION), riSeparacion);
                    // Combo de simbolo del Campo 8
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riSimbolo4 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // CampoCase8's symbol is a choice among Codigo, Descripcion and Tara. It needs
                    // its own combo, apart from riSimbolo, because CampoCase8.SIMBOLO and
                    // CodigoBarrasLP.SIMBOLO are different types.
                    riSimbolo4.Items.Add(LN.Elementos.SerieLP.CampoCase8.SIMBOLO.No);
                    riSimbolo4.Items.Add(LN.Elementos.SerieLP.CampoCase8.SIMBOLO.Si);
                    riSimbolo4.Items.Add(LN.Elementos.SerieLP.CampoCase8.SIMBOLO.Delante);
                    riSimbolo4.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riSimbolo4.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riSimbolo4.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riSimbolo4.CycleOnDblClick = true;
                    riSimbolo4.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase8.SIMBOLO), riSimbolo4);

                    // Combo de Magnificaciones Windows para el Elemento Seriel.Campo3
                    riMagnificacionWindows = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // The magnification combos are kept in fields rather than locals, and this
                    // method adds no items to them. The field is assigned on the line above, so it
                    // already holds the new combo when CargarMagnificacionesWindows runs. The
                    // Case5, Case6, CampoLP and Case8 combos below keep the same create-then-load
                    // order; swapping the two steps would run each loader before its field is set.
                    CargarMagnificacionesWindows();
                    riMagnificacionWindows.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riMagnificacionWindows.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riMagnificacionWindows.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riMagnificacionWindows.CycleOnDblClick = true;
                    riMagnificacionWindows.ValidateOnEnterKey = true;
                    // Each of the five field kinds declares its own MAGNIFICACION_WINDOWS enum, so
                    // each needs its own combo, field, loader and key. This entry serves
                    // CampoCase3.
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase3.MAGNIFICACION_WINDOWS), riMagnificacionWindows);

                    // Combo de Magnificaciones Windows para el Elemento Seriel.Campo5
                    riMagnificacionWindowsCase5 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    CargarMagnificacionesWindowsCase5();
                    riMagnificacionWindowsCase5.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riMagnificacionWindowsCase5.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riMagnificacionWindowsCase5.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riMagnificacionWindowsCase5.CycleOnDblClick = true;
                    riMagnificacionWindowsCase5.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase5.MAGNIFICACION_WINDOWS), riMagnificacionWindowsCase5);

                    // Combo de Magnificaciones Windows para el Elemento Seriel.Campo6
                    riMagnificacionWindowsCase6 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    CargarMagnificacionesWindowsCase6();
                    riMagnificacionWindowsCase6.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riMagnificacionWindowsCase6.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riMagnificacionWindowsCase6.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riMagnificacionWindowsCase6.CycleOnDblClick = true;
                    riMagnificacionWindowsCase6.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase6.MAGNIFICACION_WINDOWS), riMagnificacionWindowsCase6);

                    // Combo de Magnificaciones Windows para el Elemento Seriel.CampoLP
                    riMagnificacionWindowsCampoLP = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // CampoLP's magnification combo follows the same field-then-loader order with
                    // CargarMagnificacionesWindowsCampoLP. Its list and cell are still drawn by
                    // the shared handlers, unlike the FONT80 riMagnificacionLP combo further down.
                    CargarMagnificacionesWindowsCampoLP();
                    riMagnificacionWindowsCampoLP.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riMagnificacionWindowsCampoLP.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riMagnificacionWindowsCampoLP.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riMagnificacionWindowsCampoLP.CycleOnDblClick = true;
                    riMagnificacionWindowsCampoLP.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoLP.MAGNIFICACION_WINDOWS), riMagnificacionWindowsCampoLP);

                    // Combo de Magnificaciones Windows para el Elemento Seriel.Campo8
                    riMagnificacionWindowsCase8 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    CargarMagnificacionesWindowsCase8();
                    riMagnificacionWindowsCase8.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riMagnificacionWindowsCase8.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riMagnificacionWindowsCase8.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riMagnificacionWindowsCase8.CycleOnDblClick = true;
                    riMagnificacionWindowsCase8.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.SerieLP.CampoCase8.MAGNIFICACION_WINDOWS), riMagnificacionWindowsCase8);

                    // Combo de Rotacion de los elementos
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riRotacion = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // Four rotation steps, Ninguna to Tres_vueltas, apply to every property of
                    // type Elemento.ROTACION. From here on most combos set DisableTextEditor,
                    // which turns the box into a pick-only list so that no free text can be typed
                    // into the cell.
                    riRotacion.Items.Add(LN.Elementos.Elemento.ROTACION.R_0);
                    riRotacion.Items.Add(LN.Elementos.Elemento.ROTACION.R_90);
                    riRotacion.Items.Add(LN.Elementos.Elemento.ROTACION.R_180);
                    riRotacion.Items.Add(LN.Elementos.Elemento.ROTACION.R_270);
                    riRotacion.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riRotacion.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riRotacion.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riRotacion.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riRotacion.CycleOnDblClick = true;
                    riRotacion.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.Elemento.ROTACION), riRotacion);

                    // Combo de Pregunta/Respuesta de etiquetas nutricionales
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riPreguntaRespuestaNutricional = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // Fourteen nutrition-label entries, from CONTENIDO_PORCIONES to
                    // INFORMACION_ADICIONAL, shown in the order of these Add calls.
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_01);
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_02);
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_03);
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_04);
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_05);
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_06);
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_07);
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_08);
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_09);
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_10);
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_11);
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_12);
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_13);
                    riPreguntaRespuestaNutricional.Items.Add(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA.P_R_14);
                    // Pick-only like the rotation combo, so a nutrition property edited here can
                    // only become one of the fourteen members listed above.
                    riPreguntaRespuestaNutricional.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riPreguntaRespuestaNutricional.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riPreguntaRespuestaNutricional.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riPreguntaRespuestaNutricional.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riPreguntaRespuestaNutricional.CycleOnDblClick = true;
                    riPreguntaRespuestaNutricional.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.Nutricionales.PREGUNTA_RESPUESTA), riPreguntaRespuestaNutricional);

                    // Combo de posicion del simbolo
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riPosicionSimbolo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // Two symbol positions, IZQUIERDA then DERECHA, are offered for any
                    // CampoConSimbolo.POSICION_SIMBOLO property.
                    riPosicionSimbolo.Items.Add(LN.Elementos.CampoConSimbolo.POSICION_SIMBOLO.SIMBOLO_ANTES_NUMERO);
                    riPosicionSimbolo.Items.Add(LN.Elementos.CampoConSimbolo.POSICION_SIMBOLO.SIMBOLO_TRAS_NUMERO);
                    riPosicionSimbolo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riPosicionSimbolo.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riPosicionSimbolo.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riPosicionSimbolo.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riPosicionSimbolo.CycleOnDblClick = true;
                    riPosicionSimbolo.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.CampoConSimbolo.POSICION_SIMBOLO), riPosicionSimbolo);

                    // Exactly one of the two branches runs, so LN.Fonts.Fuente.MAGNIFICACION gets
                    // a single editor: the fixed list for other models or the FONT80 list. This
                    // line reads panelDesign1.Design directly, unlike the mask test at the top, so
                    // building the editors requires a design to be loaded when the first selection
                    // arrives.
                    if (panelDesign1.Design.Balanza.Modelo != LN.Designs.Balanza.MODELO.SERIE_LP)
                    {
                        // Combo de Magnificacion
                        DevExpress.XtraEditors.Repository.RepositoryItemComboBox riMagnificacion = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                        // Fifteen fixed magnifications. The order is not numeric by either number:
                        // _3_4 sits between _3_3 and _1_4. The dropdown keeps this Add order, so a
                        // new value belongs at its intended place rather than at the end.
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_1x1);
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_2x1);
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_1x2);
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_2x2);
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_1x3);
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_2x3);
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_3x3);
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_3x4);
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_1x4);
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_2x4);
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_1x5);
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_2x5);
                        // LN no tiene MAGNIFICACION._3_5: riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION._3_5);
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_4x5);
                        riMagnificacion.Items.Add(LN.Fonts.Fuente.MAGNIFICACION.M_5x5);
                        // Pick-only, so the magnification can only become one of the fifteen
                        // listed values.
                        riMagnificacion.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                        riMagnificacion.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                        riMagnificacion.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                        riMagnificacion.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                        riMagnificacion.CycleOnDblClick = true;
                        riMagnificacion.ValidateOnEnterKey = true;
                        // This combo is a local variable, so after this line only the editor table
                        // refers to it. The FONT80 branch instead keeps its combo in the
                        // riMagnificacionLP field.
                        this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Fonts.Fuente.MAGNIFICACION), riMagnificacion);
                    }
                    else
                    {
                        // For FONT80 the magnification combo is a field that
                        // cargarRepositorioMagnificacionesPropiasLP loads once the field is set.
                        // It is drawn and labelled by its own riMagnificacionLP_DrawItem and
                        // riMagnificacionLP_CustomDisplayText, while changes still go to the
                        // shared handler. It does not set DisableTextEditor, unlike the fixed list
                        // in the other branch.
                        riMagnificacionLP = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                        this.cargarRepositorioMagnificacionesPropiasLP();
                        riMagnificacionLP.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riMagnificacionLP_DrawItem);
                        riMagnificacionLP.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riMagnificacionLP_CustomDisplayText);
                        riMagnificacionLP.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                        riMagnificacionLP.CycleOnDblClick = true;
                        riMagnificacionLP.ValidateOnEnterKey = true;
                        this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Fonts.Fuente.MAGNIFICACION), riMagnificacionLP);
                    }

                    // Combo de Alineacion
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riAlineacion = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // Three alignments, Izquierda, Centro and Derecha, are offered for
                    // TicketCampo.ALINEACION.
                    riAlineacion.Items.Add(LN.Elementos.TicketCampo.ALINEACION.IZQUIERDA);
                    riAlineacion.Items.Add(LN.Elementos.TicketCampo.ALINEACION.CENTRO);
                    riAlineacion.Items.Add(LN.Elementos.TicketCampo.ALINEACION.DERECHA);
                    riAlineacion.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riAlineacion.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riAlineacion.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riAlineacion.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riAlineacion.CycleOnDblClick = true;
                    riAlineacion.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.TicketCampo.ALINEACION), riAlineacion);
                    // Combo de Tipo de linea
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riTipoLinea = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // Line types are added as 1, 3, 2, 4, and the effects below as 1, 4, 2, 5, 3,
                    // 6. Users see them in this Add order, not by the number in each name, so keep
                    // the sequence when adding entries.
                    riTipoLinea.Items.Add(LN.Elementos.TicketCampo.TIPO_LINEA.SIN_LINEA);
                    riTipoLinea.Items.Add(LN.Elementos.TicketCampo.TIPO_LINEA.SUPERIOR);
                    riTipoLinea.Items.Add(LN.Elementos.TicketCampo.TIPO_LINEA.INFERIOR);
                    riTipoLinea.Items.Add(LN.Elementos.TicketCampo.TIPO_LINEA.SUPERIOR_E_INFERIOR);
                    riTipoLinea.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riTipoLinea.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riTipoLinea.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riTipoLinea.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riTipoLinea.CycleOnDblClick = true;
                    riTipoLinea.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.TicketCampo.TIPO_LINEA), riTipoLinea);
                    // Combo de Efecto de linea
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riEfectoLinea = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    riEfectoLinea.Items.Add(LN.Elementos.TicketCampo.EFECTO_LINEA.CONTINUA);
                    riEfectoLinea.Items.Add(LN.Elementos.TicketCampo.EFECTO_LINEA.DOBLE_CONTINUA);
                    riEfectoLinea.Items.Add(LN.Elementos.TicketCampo.EFECTO_LINEA.DISCONTINUA);
                    riEfectoLinea.Items.Add(LN.Elementos.TicketCampo.EFECTO_LINEA.DOBLE_DISCONTINUA);
                    riEfectoLinea.Items.Add(LN.Elementos.TicketCampo.EFECTO_LINEA.GRIS);
                    riEfectoLinea.Items.Add(LN.Elementos.TicketCampo.EFECTO_LINEA.DOBLE_GRIS);
                    riEfectoLinea.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riEfectoLinea.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riEfectoLinea.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riEfectoLinea.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riEfectoLinea.CycleOnDblClick = true;
                    riEfectoLinea.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.TicketCampo.EFECTO_LINEA), riEfectoLinea);
                    // Combo de Modo Obligatorio
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riModoVariable = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // The mandatory-mode list has six entries and no NO_IMPRIMIR. The
                    // optional-mode list below has seven and starts with NO_IMPRIMIR. A property's
                    // declared type, MODO_OBLIGATORIO or MODO_OPCIONAL, decides which list its
                    // cell offers.
                    riModoVariable.Items.Add(LN.Elementos.TicketCampo.MODO_OBLIGATORIO.NORMAL);
                    riModoVariable.Items.Add(LN.Elementos.TicketCampo.MODO_OBLIGATORIO.INVERSO);
                    riModoVariable.Items.Add(LN.Elementos.TicketCampo.MODO_OBLIGATORIO.SOMBREADO_FUERTE);
                    riModoVariable.Items.Add(LN.Elementos.TicketCampo.MODO_OBLIGATORIO.SOMBREADO_SUAVE);
                    riModoVariable.Items.Add(LN.Elementos.TicketCampo.MODO_OBLIGATORIO.SUBRAYADO);
                    riModoVariable.Items.Add(LN.Elementos.TicketCampo.MODO_OBLIGATORIO.ENCUADRADO);
                    riModoVariable.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riModoVariable.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riModoVariable.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riModoVariable.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riModoVariable.CycleOnDblClick = true;
                    riModoVariable.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.TicketCampo.MODO_OBLIGATORIO), riModoVariable);
                    // Combo de Modo Opcional
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riModoOpcional = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    riModoOpcional.Items.Add(LN.Elementos.TicketCampo.MODO_OPCIONAL.NO_IMPRIMIR);
                    riModoOpcional.Items.Add(LN.Elementos.TicketCampo.MODO_OPCIONAL.NORMAL);
                    riModoOpcional.Items.Add(LN.Elementos.TicketCampo.MODO_OPCIONAL.INVERSO);
                    riModoOpcional.Items.Add(LN.Elementos.TicketCampo.MODO_OPCIONAL.SOMBREADO_FUERTE);
                    riModoOpcional.Items.Add(LN.Elementos.TicketCampo.MODO_OPCIONAL.SOMBREADO_SUAVE);
                    riModoOpcional.Items.Add(LN.Elementos.TicketCampo.MODO_OPCIONAL.SUBRAYADO);
                    riModoOpcional.Items.Add(LN.Elementos.TicketCampo.MODO_OPCIONAL.ENCUADRADO);
                    riModoOpcional.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riModoOpcional.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riModoOpcional.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riModoOpcional.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riModoOpcional.CycleOnDblClick = true;
                    riModoOpcional.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.TicketCampo.MODO_OPCIONAL), riModoOpcional);

                    // Combo de Formato de Codigo de Barras
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riFormatoCodigoBarrasTicket = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // Ten ticket barcode formats, from Code_39 to Code_93, for
                    // TicketCodigoBarras.FORMATO. They are independent of the LP symbology list in
                    // riSimbolo because the key types differ.
                    // LN no tiene FORMATO.Code_39: riFormatoCodigoBarrasTicket.Items.Add(LN.Elementos.TicketCodigoBarras.FORMATO.Code_39);
                    // LN no tiene FORMATO.Code_128: riFormatoCodigoBarrasTicket.Items.Add(LN.Elementos.TicketCodigoBarras.FORMATO.Code_128);
                    riFormatoCodigoBarrasTicket.Items.Add(LN.Elementos.TicketCodigoBarras.FORMATO.EAN_128);
                    // LN no tiene FORMATO.GS1_128 aparte de EAN_128: riFormatoCodigoBarrasTicket.Items.Add(LN.Elementos.TicketCodigoBarras.FORMATO.GS1_128);
                    // LN no tiene FORMATO.I_2_of_5: riFormatoCodigoBarrasTicket.Items.Add(LN.Elementos.TicketCodigoBarras.FORMATO.I_2_of_5);
                    // LN no tiene FORMATO.UPCA: riFormatoCodigoBarrasTicket.Items.Add(LN.Elementos.TicketCodigoBarras.FORMATO.UPCA);
                    // LN no tiene FORMATO.UPCE: riFormatoCodigoBarrasTicket.Items.Add(LN.Elementos.TicketCodigoBarras.FORMATO.UPCE);
                    riFormatoCodigoBarrasTicket.Items.Add(LN.Elementos.TicketCodigoBarras.FORMATO.EAN_8);
                    riFormatoCodigoBarrasTicket.Items.Add(LN.Elementos.TicketCodigoBarras.FORMATO.EAN_13);
                    // LN no tiene FORMATO.Code_93: riFormatoCodigoBarrasTicket.Items.Add(LN.Elementos.TicketCodigoBarras.FORMATO.Code_93);
                    riFormatoCodigoBarrasTicket.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riFormatoCodigoBarrasTicket.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riFormatoCodigoBarrasTicket.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riFormatoCodigoBarrasTicket.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riFormatoCodigoBarrasTicket.CycleOnDblClick = true;
                    riFormatoCodigoBarrasTicket.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.TicketCodigoBarras.FORMATO), riFormatoCodigoBarrasTicket);

                    // Combo de Tipo de Letra
                    if (panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_LP)
                    {
                        // FONT80 gets its font names from cargarRepositorioFuentesPropiasLP into
                        // the riFuenteLP field, not from LN.Fonts.Fuente.TablaTipoFuente. As with
                        // the other field-backed combos, the field is assigned before that loader
                        // runs.
                        this.riFuenteLP = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                        this.cargarRepositorioFuentesPropiasLP();
                        this.riFuenteLP.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                        this.riFuenteLP.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                        this.riFuenteLP.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                        this.riFuenteLP.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);

                        // Evento que se llama cada vez que se pinta una fila en el propertygridcontrol
                        this.propertyGridControl1.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(this.propertyGridControl1_CustomDrawRowValueCell);
                        // The CustomDrawRowValueCell handler attached just above exists only for
                        // FONT80. Because this block runs once, it is attached only once, and
                        // other models never get it.
                        this.riFuenteLP.CycleOnDblClick = true;
                        this.riFuenteLP.ValidateOnEnterKey = true;
                        // The key is System.String, so this dropdown edits every string property
                        // of the selected elements, not only font names. The non-FONT80 branch
                        // uses the same broad key for its own font list.
                        this.propertyGridControl1.DefaultEditors.Add(typeof(string), riFuenteLP);
                    }
                    else
                    {
                        DevExpress.XtraEditors.Repository.RepositoryItemComboBox riTipoFont = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();

                        // Names are gathered into a list first because TablaTipoFuente is walked
                        // as DictionaryEntry pairs, whose enumeration order is not guaranteed to
                        // be sorted.
                        List<string> fuentes = new List<string>();
                        // Obtén los nombres de las fuentes por orden alfabetico
                        foreach (System.Collections.DictionaryEntry Font in LN.Fonts.Fuente.TablaTipoFuente)
                        {
                            // Only the key's text is kept; the value half of each entry is not
                            // used here.
                            fuentes.Add(Font.Key.ToString());
                        }
                        // List<string>.Sort uses the default culture-aware string comparison. For
                        // example, keys Times_14, F_6x9 and Arial_14 come out as Arial_14, F_6x9,
                        // Times_14. Because items are added only after sorting, the dropdown shows
                        // that order.
                        fuentes.Sort();
                        // Carga la lista despues de ordenar
                        foreach (string fuente in fuentes)
                        {
                            // These items are plain strings, unlike the enum-valued combos, so a
                            // chosen font reaches the property as its name.
                            riTipoFont.Items.Add(fuente);
                        }
                        
                        // Removal matches the item text, so each name here must equal a table key
                        // exactly. Using the three keys above: TM510 drops F_6x9 here and Arial_14
                        // and Times_14 in the next block, leaving none of the three. TP576 keeps
                        // only F_6x9, and every other model keeps all three.
                        if (panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_500)
                            riTipoFont.Items.Remove("F_6x9");

                        // Both TM510 and TP576 lose these eleven names. Counting F_6x9, a TM510
                        // design loses twelve in all.
                        if (panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_500 || panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.BALANZA_PC)
                        {
                            // Si es de 128x64 y no WINDOWS, quita las siguientes fuentes
                            riTipoFont.Items.Remove("Arial_Narrow_14");
                            riTipoFont.Items.Remove("Arial_14");
                            riTipoFont.Items.Remove("Arial_18");
                            riTipoFont.Items.Remove("Arial_30");
                            riTipoFont.Items.Remove("Times_14");
                            riTipoFont.Items.Remove("Times_22");
                            riTipoFont.Items.Remove("Times_32");
                            riTipoFont.Items.Remove("Cookie_16");
                            riTipoFont.Items.Remove("Cookie_24");
                            riTipoFont.Items.Remove("Liberation_6");
                            riTipoFont.Items.Remove("Monospace_5");
                        }

                        riTipoFont.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                        riTipoFont.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                        // Pick-only, so a string property changed through this combo can only take
                        // one of the listed font names.
                        riTipoFont.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                        riTipoFont.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                        riTipoFont.CycleOnDblClick = true;
                        riTipoFont.ValidateOnEnterKey = true;
                        // TP576 gets no System.String entry from this method, so its string rows
                        // use the grid's built-in editor. Every other non-FONT80 model gets this
                        // sorted, trimmed list for all its string properties.
                        if(panelDesign1.Design.Balanza.Modelo != LN.Designs.Balanza.MODELO.BALANZA_PC)
                            this.propertyGridControl1.DefaultEditors.Add(typeof(string), riTipoFont);
                    }


                    // Combo de Codigos 128 de DataBar14
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riTipoDataBar14 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // Five DataBar14 types are listed in descending order of their number, 9, 8,
                    // 7, 5, 4, with no 6. The expanded list below runs 11, 10, 9, 7, 6, with no 8.
                    // The dropdowns show exactly these entries in this order.
                    riTipoDataBar14.Items.Add(LN.Elementos.CodigoBarrasDataBar.TIPODATABAR14.DB14_OMNIDIRECCIONAL);
                    riTipoDataBar14.Items.Add(LN.Elementos.CodigoBarrasDataBar.TIPODATABAR14.DB14_TRUNCADO);
                    riTipoDataBar14.Items.Add(LN.Elementos.CodigoBarrasDataBar.TIPODATABAR14.DB14_APILADO);
                    riTipoDataBar14.Items.Add(LN.Elementos.CodigoBarrasDataBar.TIPODATABAR14.DB14_APILADO_OMNIDIRECCIONAL);
                    riTipoDataBar14.Items.Add(LN.Elementos.CodigoBarrasDataBar.TIPODATABAR14.DB14_LIMITADO);
                    riTipoDataBar14.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riTipoDataBar14.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riTipoDataBar14.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riTipoDataBar14.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riTipoDataBar14.CycleOnDblClick = true;
                    riTipoDataBar14.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.CodigoBarrasDataBar.TIPODATABAR14), riTipoDataBar14);

                    // Combo de Codigos 128 de DataBar14Expandido
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riTipoDataBarExpandido = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    riTipoDataBarExpandido.Items.Add(LN.Elementos.CodigoBarrasDataBarExp.TIPODATABAREXPANDIDO.DB_EXPANDIDO);
                    riTipoDataBarExpandido.Items.Add(LN.Elementos.CodigoBarrasDataBarExp.TIPODATABAREXPANDIDO.DB_EXPANDIDO_APILADO_2_SIMBOLOS);
                    riTipoDataBarExpandido.Items.Add(LN.Elementos.CodigoBarrasDataBarExp.TIPODATABAREXPANDIDO.DB_EXPANDIDO_APILADO_4_SIMBOLOS);
                    riTipoDataBarExpandido.Items.Add(LN.Elementos.CodigoBarrasDataBarExp.TIPODATABAREXPANDIDO.DB_EXPANDIDO_APILADO_6_SIMBOLOS);
                    riTipoDataBarExpandido.Items.Add(LN.Elementos.CodigoBarrasDataBarExp.TIPODATABAREXPANDIDO.DB_EXPANDIDO_APILADO_8_SIMBOLOS);
                    riTipoDataBarExpandido.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riTipoDataBarExpandido.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riTipoDataBarExpandido.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riTipoDataBarExpandido.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riTipoDataBarExpandido.CycleOnDblClick = true;
                    riTipoDataBarExpandido.ValidateOnEnterKey = true;
                    // Keyed by CodigoBarrasDataBarExp.TIPODATABAREXPANDIDO, so it does not clash
                    // with the DataBar14 entry above, even though both lists have a _9 and a _7.
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.CodigoBarrasDataBarExp.TIPODATABAREXPANDIDO), riTipoDataBarExpandido);

                    // Only one branch runs. Non-FONT80 models get a popup editor for
                    // System.Drawing.Font properties. FONT80 gets no Font editor here, and instead
                    // gets a combo for its variable-font numbers.
                    if (panelDesign1.Design.Balanza.Modelo != LN.Designs.Balanza.MODELO.SERIE_LP)
                    {
                        // The popup edit shows the popupContainerFont panel. QueryPopUp runs
                        // before it opens and can cancel the opening. QueryResultValue runs on
                        // close to read the chosen value back from the panel. QueryDisplayText and
                        // CustomDisplayText produce the cell text, and riPopFuente_Closed runs
                        // once the popup has closed.
                        DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit riPopUpFuente = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
                        riPopUpFuente.QueryPopUp += new CancelEventHandler(this.riPopFuente_QueryPopUp);
                        riPopUpFuente.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.riPopFuente_QueryResultValue);
                        riPopUpFuente.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riPopFuente_CustomDisplayText);
                        riPopUpFuente.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.riPopFuente_QueryDisplayText);
                        riPopUpFuente.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.riPopFuente_Closed);
                        riPopUpFuente.ShowPopupCloseButton = false;
                        riPopUpFuente.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                        riPopUpFuente.ValidateOnEnterKey = true;
                        riPopUpFuente.PopupControl = this.popupContainerFont;
                        // Registration under System.Drawing.Font means every Font-typed property
                        // of any selected element opens this panel.
                        this.propertyGridControl1.DefaultEditors.Add(typeof(System.Drawing.Font), riPopUpFuente);
                    }
                    else
                    {
                        // The riFontVariables field is set before CargarFontVariables runs. Its
                        // own riFontVariables_DrawItem and riFontVariables_CustomDisplayText
                        // render the LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE values, and changes
                        // go to the shared handler.
                        riFontVariables = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                        this.CargarFontVariables();
                        riFontVariables.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                        riFontVariables.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riFontVariables_DrawItem);
                        riFontVariables.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riFontVariables_CustomDisplayText);
                        riFontVariables.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                        riFontVariables.CycleOnDblClick = true;
                        riFontVariables.ValidateOnEnterKey = true;
                        this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE), riFontVariables);
                    }

                    // Combo de Color del CampoTamVariable BalanzaPC
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riColorCampoTamVariableBalanzaPC = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // Two colours, NEGRO then ROJO, are offered for BalanzaPC's
                    // CSCampoTamVariable.COLOR.
                    riColorCampoTamVariableBalanzaPC.Items.Add(LN.Elementos.BalanzaPC.CSCampoTamVariable.COLOR.NEGRO);
                    // LN no tiene COLOR.ROJO: riColorCampoTamVariableBalanzaPC.Items.Add(LN.Elementos.BalanzaPC.CSCampoTamVariable.COLOR.ROJO);
                    riColorCampoTamVariableBalanzaPC.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riColorCampoTamVariableBalanzaPC.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riColorCampoTamVariableBalanzaPC.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riColorCampoTamVariableBalanzaPC.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riColorCampoTamVariableBalanzaPC.CycleOnDblClick = true;
                    riColorCampoTamVariableBalanzaPC.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.BalanzaPC.CSCampoTamVariable.COLOR), riColorCampoTamVariableBalanzaPC);

                    // Combo de Codigos Normales BalanzaPC
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riTipoNormalBalanzaPC = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // Three BalanzaPC barcode kinds. The numbers noted beside them are 0, 1 and 3,
                    // so the third entry's note does not match its list position of 2. The item
                    // itself is the enum member, so its position in the list is not what the
                    // property stores.
                    // LN no tiene CS_COD_BARRAS.INTER5DIGITOS: riTipoNormalBalanzaPC.Items.Add(LN.Elementos.BalanzaPC.CSCodigoBarras.CS_COD_BARRAS.INTER5DIGITOS); //0
                    riTipoNormalBalanzaPC.Items.Add(LN.Elementos.BalanzaPC.CSCodigoBarras.CS_COD_BARRAS.EAN_128);    // 1
                    // LN no tiene CS_COD_BARRAS.ANYBARCODE: riTipoNormalBalanzaPC.Items.Add(LN.Elementos.BalanzaPC.CSCodigoBarras.CS_COD_BARRAS.ANYBARCODE);   // 3
                    riTipoNormalBalanzaPC.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riTipoNormalBalanzaPC.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riTipoNormalBalanzaPC.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riTipoNormalBalanzaPC.SelectedValueChanged += new EventHandler(this.riCombo_SelectedValueChanged);
                    riTipoNormalBalanzaPC.CycleOnDblClick = true;
                    riTipoNormalBalanzaPC.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.BalanzaPC.CSCodigoBarras.CS_COD_BARRAS), riTipoNormalBalanzaPC);

                    // Combo de Formato 
                    DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit riPopUpFormato = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
                    // Keyed by System.Object, so any property declared as object opens the
                    // popupContainerFormato panel. Unlike the font popup, no Query or Closed
                    // events are attached, and the text editor style keeps its default.
                    riPopUpFormato.PopupControl = this.popupContainerFormato;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(object), riPopUpFormato);

                    // Combo de Orige del codigos 128 de DataBar14
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox riOrigenDataBar14 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
                    // Three ORIGENEAN128 values for CodigoBarrasDataBar128: PESO_FIJO,
                    // PESO_VARIABLE and PLANTILLA. A change goes to
                    // riOrigenCodBarras_SelectedValueChanged rather than the shared handler.
                    riOrigenDataBar14.Items.Add(LN.Elementos.CodigoBarrasDataBar128.ORIGENEAN128.EAN_GLOBAL);
                    riOrigenDataBar14.Items.Add(LN.Elementos.CodigoBarrasDataBar128.ORIGENEAN128.EAN_SECCION);
                    riOrigenDataBar14.Items.Add(LN.Elementos.CodigoBarrasDataBar128.ORIGENEAN128.EAN_ARTICULO);
                    riOrigenDataBar14.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    riOrigenDataBar14.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.riCombo_DrawItem);
                    riOrigenDataBar14.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.riCombo_CustomDisplayText);
                    riOrigenDataBar14.SelectedValueChanged += new EventHandler(this.riOrigenCodBarras_SelectedValueChanged);
                    riOrigenDataBar14.CycleOnDblClick = true;
                    riOrigenDataBar14.ValidateOnEnterKey = true;
                    this.propertyGridControl1.DefaultEditors.Add(typeof(LN.Elementos.CodigoBarrasDataBar128.ORIGENEAN128), riOrigenDataBar14);
                }
            }

            // This runs on every call with a selection, whether the table was just built or
            // reused. Given several objects, the grid edits them together and shows the rows their
            // types share, each with the editor mapped to its property type above. The grid sees
            // the selection only as it is at this assignment.
            this.propertyGridControl1.SelectedObjects = LN.Designs.Design.ElementosSeleccionados.ToArray();
            // Update paints any area already invalidated, and Refresh invalidates the whole
            // control and repaints it at once. Together they make the new rows appear before the
            // method returns rather than on a later paint message.
            this.propertyGridControl1.Update();
            this.propertyGridControl1.Refresh();

            #region INFO CODE 128
            // All four conditions must hold, tested left to right with &&. The first selected
            // object must be a CodigoBarras, exactly one object must be selected, the model must
            // be TM510, and the element's IdElemento must equal the model's IdCodigoBarrasEAN13.
            // The casts are reached only after the is test has passed. For example, two barcodes
            // selected on TM510 give Length 2 and no hint, and one barcode with another id also
            // gives none.
            if (propertyGridControl1.SelectedObject is LN.Elementos.CodigoBarras &&
                propertyGridControl1.SelectedObjects.Length == 1 &&
                panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_500 &&
                ((LN.Elementos.Elemento)(LN.Elementos.CodigoBarras)propertyGridControl1.SelectedObject).IdElemento == panelDesign1.Design.Balanza.IdCodigoBarrasEAN13)
            {
                // The text comes from Traducciones.MensajesNORVOVIK.InfoCode128. It stays in
                // lblExtraInfo until the next call clears it at the top.
                lblExtraInfo.Text = Traducciones.MensajesNORVOVIK.InfoCode128;
            }
            #endregion

            #endregion
        }
    }
}
