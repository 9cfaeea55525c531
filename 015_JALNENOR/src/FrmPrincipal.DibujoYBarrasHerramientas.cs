/*
 * Handles the designer window's custom drawing, display text and ribbon buttons. Grid cells and
 * combo lists draw and show their own text: values are either translated through Design.traductor
 * or read from a "Nombre" or "Descripcion" column chosen by scale model. pnlFondo paints the
 * background image and shades the strips beside panelDesign1, which holds the image settings. Most
 * editing buttons follow one sequence: check a design is loaded, call an operation on
 * panelDesign1, call panelDesign1.Design.CopyDesign after the change, then refresh the property
 * grid with MostrarPropiedades.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing.Text;
using Lyquidity.UtilityLibrary.Controls;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using BD;
using ConfigCompany;
using ComunicacionesBalPC;
using JALNENOR.Traducciones;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.Tutorials;
using LN;
using LN.Designs;
using LN.Elementos;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors;
using static LN.HelpDesign;

#endregion

namespace JALNENOR
{
    public partial class FrmPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Eventos de Grid

        /// <summary>
        /// Recolours logos in the fields grid each time a cell is drawn. In the "Logos" table,
        /// column 1 holds the Logo object and column 0 the bitmap shown. CambiarColor produces
        /// black for unselected cells and the system highlight colour for selected ones, and the
        /// result is written back into column 0. The redraw therefore tracks selection without any
        /// separate handler.
        /// </summary>
        private void grvCampos_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (grdCampos.Visible == true)
            {
                if (grvCampos.IsValidRowHandle(e.RowHandle))
                {
                    // The cast requires the grid's data source to be a DataTable; any other source
                    // type throws here.
                    if (((DataTable)grdCampos.DataSource).TableName == "Logos")
                    {
                        Color cColorDefectoLogo = Color.Black;

                        if (grvCampos.IsCellSelected(e.RowHandle, e.Column))
                            cColorDefectoLogo = SystemColors.Highlight;

                        System.Data.DataRow row = grvCampos.GetDataRow(e.RowHandle);

                        Bitmap bmpLogoColoreado = ((LN.Elementos.Logo)row[1]).CambiarColor(cColorDefectoLogo);

                        // Writing into the row changes the bound table, so column 0 must stay an
                        // image column for the grid to show the recoloured bitmap.
                        row[0] = bmpLogoColoreado;
                    }
                }
            }
        }
                
        /// <summary>
        /// Article items are DataRows, and the edit box shows one column of them. For the SDL800A
        /// model this is "Nombre"; for every other model it is "Descripcion". A null value keeps
        /// the default text.
        /// </summary>
        private void riCboArticulos_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value != null)
            {                    
                if (panelDesign1.Design != null && panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                {
                    try
                    {
                        // If the value is not a DataRow or lacks the column, the catch blanks the
                        // text and empties the whole item list, not just this entry.
                        e.DisplayText = Convert.ToString(((DataRow)e.Value)["Nombre"]);
                    }
                    catch
                    {
                        e.DisplayText = "";
                        riCboArticulos.Items.Clear();
                    }
                }
                else
                {
                    try
                    {
                        e.DisplayText = Convert.ToString(((System.Data.DataRow)e.Value)["Descripcion"]);
                    }
                    catch
                    {
                        e.DisplayText = "";
                        riCboArticulos.Items.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Owner-draws each article in the drop-down, using the same column choice as the edit box
        /// text. A selected item gets a MenuHighlight fill with white text; others get black text
        /// on the default background. Setting Handled suppresses the default drawing.
        /// </summary>
        private void riCboArticulos_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            if (e.Item != null)
            {
                // The equality test holds only when Selected is the only flag set. A state that
                // combines Selected with another flag, such as focus, falls to the black-text
                // branch.
                if (e.State == System.Windows.Forms.DrawItemState.Selected)
                {
                    // Start and end colours are the same, so this gradient brush paints a solid
                    // fill at the angle given.
                    LinearGradientBrush brushGradient = new LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, (float)0.0);
                    e.Cache.Graphics.FillRectangle(brushGradient, e.Bounds);

                    if (panelDesign1.Design != null && panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                    {
                        try
                        {
                            e.Cache.DrawString(Convert.ToString(((System.Data.DataRow)e.Item)["Nombre"]), e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
                        }
                        catch
                        {
                        }
                    } else
                        e.Cache.DrawString(Convert.ToString(((System.Data.DataRow)e.Item)["Descripcion"]), e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
                }
                else
                {
                    if (panelDesign1.Design != null && panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                    {
                        try
                        {
                            e.Cache.DrawString(Convert.ToString(((System.Data.DataRow)e.Item)["Nombre"]), e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
                        }
                        catch
                        {
                        }
                    } else
                        e.Cache.DrawString(Convert.ToString(((System.Data.DataRow)e.Item)["Descripcion"]), e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
                }
                                 
                e.Handled = true;
            }
        }

        /// <summary>
        /// Owner-draws the language list. Every item must be a CultureInfoAdvanced, because the
        /// cast throws otherwise, and NativeNameAdvanced is its label. Colours follow the same
        /// selected and unselected rule as the article list.
        /// </summary>
        private void riCboIdiomas_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            if (e.Item != null)
            {
                if (e.State == System.Windows.Forms.DrawItemState.Selected)
                {
                    LinearGradientBrush brushGradient = new LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, (float)0.0);
                    e.Cache.Graphics.FillRectangle(brushGradient, e.Bounds);

                    e.Cache.DrawString(((CultureInfoAdvanced)e.Item).NativeNameAdvanced, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
                }
                else
                {
                    e.Cache.DrawString(((CultureInfoAdvanced)e.Item).NativeNameAdvanced, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
                }

                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Keeps the closed combo's text the same as the list's, showing the culture's
        /// NativeNameAdvanced. A null value keeps the default text.
        /// </summary>
        private void riCboIdiomas_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value != null)
            {
                e.DisplayText = ((CultureInfoAdvanced)e.Value).NativeNameAdvanced;         
            }
        }

        /// <summary>
        /// Shows the value's own ToString text. A null value keeps the default text.
        /// </summary>
        private void riFontVariables_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value != null)
            {
                e.DisplayText = e.Value.ToString();
            }
        }

        /// <summary>
        /// Lower-cases the value's text and uses it as a key into Design.traductor. For example, a
        /// value that prints as ABAJO is looked up as "abajo". There is no null guard:
        /// Convert.ToString turns a null value into an empty key.
        /// </summary>
        private void riCombo_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            string str = Design.traductor.GetString(Convert.ToString(e.Value).ToLower());

            e.DisplayText = str;
        }

        /// <summary>
        /// Translates the magnification value with the same lower-case key lookup as
        /// riCombo_CustomDisplayText.
        /// </summary>
        private void riMagnificacionLP_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            string str = Design.traductor.GetString(Convert.ToString(e.Value).ToLower());

            e.DisplayText = str;
        }

        /// <summary>
        /// Does the same translated lookup as riCombo_CustomDisplayText, but skips a null value and
        /// leaves its default text.
        /// </summary>
        private void riTipoFontCase3_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value != null)
            {
                string str = Design.traductor.GetString(Convert.ToString(e.Value).ToLower());
                e.DisplayText = str;               
            }
        }
        
        /// <summary>
        /// Draws each magnification item with the translated text that
        /// riMagnificacionLP_CustomDisplayText shows, so list and edit box match. A selected item
        /// is white on MenuHighlight; others are black.
        /// </summary>
        private void riMagnificacionLP_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {                   
            string str = Design.traductor.GetString(Convert.ToString(e.Item).ToLower());
         
            if (e.State == System.Windows.Forms.DrawItemState.Selected)
            {
                LinearGradientBrush brushGradient = new LinearGradientBrush(e.Bounds,
                                                                                                SystemColors.MenuHighlight,
                                                                                                SystemColors.MenuHighlight,
                                                                                                (float)0.0);
                e.Cache.Graphics.FillRectangle(brushGradient, e.Bounds);
                e.Cache.DrawString(str, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
            
            }
            else
            {
                e.Cache.DrawString(str, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
            
            }
            
            e.Handled = true;    
        }

        /// <summary>
        /// Does the same translated drawing as riMagnificacionLP_DrawItem for the general combo
        /// editor. Its text stays consistent with riCombo_CustomDisplayText because both build the
        /// key the same way.
        /// </summary>
        private void riCombo_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {            
            string str = Design.traductor.GetString(Convert.ToString(e.Item).ToLower());
                    
            if (e.State == System.Windows.Forms.DrawItemState.Selected)
            {
                LinearGradientBrush brushGradient = new LinearGradientBrush(e.Bounds,
                                                                                                SystemColors.MenuHighlight,
                                                                                                SystemColors.MenuHighlight,
                                                                                                (float)0.0);
                e.Cache.Graphics.FillRectangle(brushGradient, e.Bounds);         

                e.Cache.DrawString(str, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());

            }
            else
            {                
                e.Cache.DrawString(str, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
            }
            
            e.Handled = true;
        }

        /// <summary>
        /// Draws the item's ToString text without translation, matching
        /// riFontVariables_CustomDisplayText. e.Item is dereferenced directly, so items must not be
        /// null.
        /// </summary>
        private void riFontVariables_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            string str = e.Item.ToString();

            if (e.State == System.Windows.Forms.DrawItemState.Selected)
            {
                LinearGradientBrush brushGradient = new LinearGradientBrush(e.Bounds,
                                                                                                SystemColors.MenuHighlight,
                                                                                                SystemColors.MenuHighlight,
                                                                                                (float)0.0);
                e.Cache.Graphics.FillRectangle(brushGradient, e.Bounds);

                e.Cache.DrawString(str, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());

            }
            else
            {
                e.Cache.DrawString(str, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
            }

            e.Handled = true;
        }
        
        /// <summary>
        /// Paints the area around the design surface, and only while pnlFondo has padding. The
        /// background image is drawn first, then a translucent black shade covers the strips left
        /// and right of panelDesign1. Shading last darkens the image outside the label and leaves
        /// the label area unshaded.
        /// </summary>
        private void pnlFondo_Paint(object sender, PaintEventArgs e)
        {
            if (pnlFondo.Padding.All != 0)
            {
                if (panelDesign1.ImgFondo != null && panelDesign1.ImagenVisible == true)
                {
                    // AjustarImagen stretches the image to pnlFondo's full size. Otherwise a
                    // Factor above 1 enlarges it by that factor: a 200x100 image at Factor 2
                    // becomes 400x200. At Factor 1 or below it is drawn at native size. Every case
                    // is anchored at (0,0).
                    if (panelDesign1.AjustarImagen == true)
                    {
                        Bitmap imgDesing = new Bitmap(panelDesign1.ImgFondo, pnlFondo.Width, pnlFondo.Height);
                        e.Graphics.DrawImageUnscaled(imgDesing, new Point(0, 0));
                        imgDesing.Dispose();
                    }
                    else if (Elemento.Factor > 1)
                    {
                        Bitmap imgDesing = new Bitmap(panelDesign1.ImgFondo, panelDesign1.ImgFondo.Width * Elemento.Factor,
                                                                                              panelDesign1.ImgFondo.Height * Elemento.Factor);
                        e.Graphics.DrawImageUnscaled(imgDesing, new Point(0, 0));
                        imgDesing.Dispose();
                    }
                    else
                    {
                        e.Graphics.DrawImageUnscaled(panelDesign1.ImgFondo, new Point(0, 0));
                    }
                }

                // Alpha 64 of 255 gives a light shade over the image.
                Color shadowClr = Color.FromArgb(64, Color.Black);
                // The left strip runs from x 0 to panelDesign1.Left and starts at y 0. Its height
                // is panelDesign1.Height.
                Rectangle automaticArea = new Rectangle(0, 0, panelDesign1.Left, panelDesign1.Height);
                // LinearGradientBrush rejects a rectangle with zero width or height, so a strip is
                // only painted when both are positive.
                if (automaticArea.Width > 0 && automaticArea.Height > 0)
                {
                    System.Drawing.Drawing2D.LinearGradientBrush gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(automaticArea, shadowClr, shadowClr, 45f);
                    e.Graphics.FillRectangle(gradientBrush, automaticArea);
                    gradientBrush.Dispose();
                }


                // The right strip runs from panelDesign1.Right to pnlFondo's width. For example,
                // with a width of 500 and Right at 450, it is 50 wide. If the design reaches the
                // edge, the width is 0 or negative and the check below skips it.
                automaticArea = new Rectangle(panelDesign1.Right, panelDesign1.Top, pnlFondo.Width - panelDesign1.Right, panelDesign1.Height);
                if (automaticArea.Width > 0 && automaticArea.Height > 0)
                {
                    System.Drawing.Drawing2D.LinearGradientBrush gradientBrush2 = new System.Drawing.Drawing2D.LinearGradientBrush(automaticArea, shadowClr, shadowClr, 45f);
                    e.Graphics.FillRectangle(gradientBrush2, automaticArea);
                    gradientBrush2.Dispose();
                }
            }
        }

        /// <summary>
        /// When the font popup closes, the property grid's active editor is closed, ending the edit
        /// on the font row.
        /// </summary>
        private void riPopFuente_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            propertyGridControl1.CloseEditor();
        }

        /// <summary>
        /// Shows the font as FontConverter's invariant string, such as "Arial, 10pt, style=Bold".
        /// The same format is parsed back in riPopFuente_QueryPopUp. If the conversion fails, the
        /// default text is left unchanged.
        /// </summary>
        private void riPopFuente_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            try
            {
                FontConverter fontCoverter = new FontConverter();
                string cadenaFuente = fontCoverter.ConvertToInvariantString(e.EditValue);
                e.DisplayText = cadenaFuente;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Formats the font the same way for the cell when it is not being edited, so both displays
        /// can be parsed by riPopFuente_QueryPopUp.
        /// </summary>
        private void riPopFuente_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            try
            {
                FontConverter fontCoverter = new FontConverter();
                string cadenaFuente = fontCoverter.ConvertToInvariantString(e.Value);
                e.DisplayText = cadenaFuente;
            }
            catch
            {
            }
        }
     
        /// <summary>
        /// Builds the result font from the popup controls: the family from ilbFont, the size from
        /// seSize converted to float, and the style from clbStyle's checks. ilbFont must have a
        /// selection, because ToString is called on SelectedValue.
        /// </summary>
        private void riPopFuente_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            Font fuente = new Font(ilbFont.SelectedValue.ToString(), Convert.ToSingle(seSize.Value), GetFontStyleByValues(clbStyle));
            e.Value = fuente;
        }

        /// <summary>
        /// Before the popup opens, the focused row's display text is parsed back into a Font, and
        /// the controls are set from it. The text must be in the invariant format produced above,
        /// or ConvertFromInvariantString fails. An empty text leaves the controls as they were.
        /// </summary>
        private void riPopFuente_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string sFuente = propertyGridControl1.GetCellDisplayText(propertyGridControl1.FocusedRow, 0);

            if (string.IsNullOrEmpty(sFuente) == false)
            {
                FontConverter fontConverter = new FontConverter();
                Font fuente = (Font)fontConverter.ConvertFromInvariantString(sFuente);
                ilbFont.SelectedValue = fuente.Name;
                seSize.Value = Convert.ToDecimal(fuente.Size);
                // Font.Style prints as a comma list, for example "Bold, Underline". Each style
                // item whose value text appears in that list is checked, and every other item is
                // unchecked.
                string negritaCursInsubraya = Convert.ToString(fuente.Style);
                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in clbStyle.Items)
                {
                    item.CheckState = (negritaCursInsubraya.IndexOf(item.Value.ToString()) > -1) ? CheckState.Checked : CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Maps checkbox positions to styles: index 0 Bold, 1 Italic, 2 Strikeout, 3 Underline. The
        /// list must have at least four items in that order. Regular is zero, so OR-ing adds each
        /// checked style: items 0 and 3 checked give Bold|Underline.
        /// </summary>
        private FontStyle GetFontStyleByValues(DevExpress.XtraEditors.CheckedListBoxControl clb)
        {
            FontStyle result = FontStyle.Regular;

            if (clb.GetItemChecked(0))
                result |= FontStyle.Bold;
            if (clb.GetItemChecked(1))
                result |= FontStyle.Italic;
            if (clb.GetItemChecked(2))
                result |= FontStyle.Strikeout;
            if (clb.GetItemChecked(3))
                result |= FontStyle.Underline;

            return result;
        }
        #endregion         

        #region Barra Ver - Estilo Aspecto


        /// <summary>
        /// Applies or removes magnification, then recomputes the selection help box offset. The
        /// offset is recomputed second so it uses the positions after the zoom change.
        /// </summary>
        private void chkAumento_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                Aumentar(chkAumento.Checked);
                EstablecerOffsetCuadroAyudaSeleccion();
            }
        }

        #endregion

        #region Barra Diseño - Imagen de Fondo
        
        /// <summary>
        /// Loads a background image chosen by the user and turns on its visibility. If
        /// Image.FromFile throws, ImgFondo keeps its previous value and the error is shown in a
        /// message box.
        /// </summary>
        private void btnPonerImagenFondo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {                       
            if (panelDesign1.Design != null)
            {
                OpenFileDialog openFileDial = new OpenFileDialog();
                // A single filter entry with five extensions separated by semicolons.
                openFileDial.Filter = "*.jpeg, *.jpg, *.png, *.gif, *.bmp|*.jpeg;*.jpg;*.png;*.gif;*.bmp;";
                openFileDial.Multiselect = false;
                openFileDial.RestoreDirectory = true;

                if (openFileDial.ShowDialog(this) == DialogResult.OK)
                {                    
                    try
                    {
                        panelDesign1.ImgFondo = Image.FromFile(openFileDial.FileName);
                        chkVisible.Checked = true;
                        // The image is painted in pnlFondo_Paint as well as on the design surface,
                        // so both panels are invalidated.
                        panelDesign1.Invalidate();
                        pnlFondo.Invalidate();
                    }
                    catch(Exception err)
                    {
                        MessageBox.Show(err.Message, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the background image and unchecks visibility, then repaints both panels so the
        /// image disappears from each.
        /// </summary>
        private void btnQuitarImagenFondo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.ImgFondo = null;
                chkVisible.Checked = false;
                panelDesign1.Invalidate();
                pnlFondo.Invalidate();
            }
        }

        /// <summary>
        /// Switches between a stretched image and one scaled by Factor, as chosen in
        /// pnlFondo_Paint, and repaints both panels.
        /// </summary>
        private void chkAjustarImagen_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.AjustarImagen = chkAjustarImagen.Checked;
                panelDesign1.Invalidate();
                pnlFondo.Invalidate();
            }
        }

        /// <summary>
        /// Shows or hides the image without discarding it. ImgFondo is kept, so it can be shown
        /// again later.
        /// </summary>
        private void chkVisible_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.ImagenVisible = chkVisible.Checked;
                panelDesign1.Invalidate();
                pnlFondo.Invalidate();
            }
        }
        
        #endregion

        #region Barra Diseño Inicio - Mostrar Cuadrícula y Unidad de Medida

        /// <summary>
        /// Runs even with no design loaded, because it only sets panelDesign1.Grid.
        /// </summary>
        private void chkCuadricula_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            panelDesign1.Grid = chkCuadricula.Checked;
        }

        /// <summary>
        /// Index 0 selects millimetres, 1 centimetres and any other index pixels. For the SDL800A
        /// model, SerieLP.UNIDAD is also set for millimetres and centimetres; choosing pixels
        /// leaves it at its previous value. Indexes 0 and 1 read panelDesign1.Design.Balanza, so a
        /// design must be loaded.
        /// </summary>
        private void cboUnidad_ListItemClick(object sender, DevExpress.XtraBars.ListItemClickEventArgs e)
        {
            if (e.Index == 0)
            {
                if (panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                {
                    SerieLP.UNIDAD = Design.UNIDAD_MEDIDA.MM;
                }
                
                CambiarUnidadMedida(Design.UNIDAD_MEDIDA.MM);
            }
            else if (e.Index == 1)
            {                
                if (panelDesign1.Design.Balanza.Modelo == Balanza.MODELO.SERIE_LP)
                {
                    SerieLP.UNIDAD = Design.UNIDAD_MEDIDA.MM;
                }

                CambiarUnidadMedida(Design.UNIDAD_MEDIDA.MM);
            }
            else
            {
                CambiarUnidadMedida(Design.UNIDAD_MEDIDA.DOTS);
            }              
        }
        
        #endregion

        #region Barra Diseño Inicio - Datos Reales

        /// <summary>
        /// Reloads the article list, then repaints so any shown data is redrawn.
        /// </summary>
        private void btnRefrescar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CargarArticulos();
            panelDesign1.Invalidate();
        }
        
        #endregion

        #region Barra Diseño Inicio - Formato

        /// <summary>
        /// Opens the label format dialog modally; the handler continues only after it closes.
        /// </summary>
        private void btnFormato_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmConfiguracionEtiqueta frmConfiguracion = new FrmConfiguracionEtiqueta();
            frmConfiguracion.ShowDialog(this);                     
        }
        
        #endregion

        #region Barra Diseño Inicio - Artículos

        /// <summary>
        /// A real-data preview needs both the real-data check and a chosen article. Real data is
        /// loaded only for models other than SDL800A; for SDL800A the surface is just repainted.
        /// Clearing the article returns to placeholder data. With the check off and an article
        /// chosen, nothing happens.
        /// </summary>
        private void cboArticulos_EditValueChanged(object sender, EventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                if (chkDatosReales.Checked == true && cboArticulos.EditValue != null)
                {                  
                    if (panelDesign1.Design.Balanza.Modelo != Balanza.MODELO.SERIE_LP)
                    {                      
                        CargarDatosReales();
                    }
                    panelDesign1.Invalidate();
                }
                else
                {
                    if (cboArticulos.EditValue == null)
                        MostrarSinDatosReales();                  
                }                
            }
        }

        /// <summary>
        /// Switches the preview between real article data and placeholder data, then repaints.
        /// </summary>
        private void chkDatosReales_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                if (chkDatosReales.Checked == true)
                {
                    CargarDatosReales();
                } else
                {
                    MostrarSinDatosReales();
                }
                panelDesign1.Invalidate();
            }
        }
                
        #endregion

        #region Barra Herramientas - Mostrar Ean5 debajo Ean13

        /// <summary>
        /// Sets Design.MostrarEan5EnEan13, then sets ReajustarSeleccionEan5 on every barcode
        /// element in the design before the repaint.
        /// </summary>
        private void chkMostrarEAN5_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                if (chkMostrarEAN5.Checked == true)
                {
                    Design.MostrarEan5EnEan13 = true;
                }
                else
                {
                    Design.MostrarEan5EnEan13 = false;
                }

                foreach (Elemento item in panelDesign1.Design.Elementos)
                {
                    if (item is CodigoBarras)
                    {
                        ((CodigoBarras)item).ReajustarSeleccionEan5 = true;
                    }
                }

                panelDesign1.Invalidate();
            }
        }

        #endregion

        #region Barra Herramientas - Tamaño

        /// <summary>
        /// Opens the size dialog with the current width and height divided by
        /// Elemento.EscalaUnidades. The width passed in is Design.Ancho and the height is
        /// Design.Alto. On OK, only the dimensions that changed are written back.
        /// </summary>
        private void btnTamanio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                using (FrmTamanio frmTamanio = new FrmTamanio(panelDesign1.Design.Ancho / Elemento.EscalaUnidades, panelDesign1.Design.Alto / Elemento.EscalaUnidades, Design.Unidad, panelDesign1.Design.Balanza.Modelo))
                {
                    if (frmTamanio.ShowDialog(this) == DialogResult.OK)
                    {
                        // The unit switch runs before the multiplications below, so the width and
                        // height are converted with the EscalaUnidades in effect after the switch.
                        if (Design.Unidad != frmTamanio.Unidad) CambiarUnidadMedida(frmTamanio.Unidad);
                        if (panelDesign1.Design.Ancho != frmTamanio.Ancho * Elemento.EscalaUnidades)
                        {
                            panelDesign1.Design.Ancho = frmTamanio.Ancho * Elemento.EscalaUnidades;                            
                            // A width change relies on CargarBarraMargenes for layout, while a
                            // height change adjusts the controls directly below.
                            CargarBarraMargenes();
                        }
                        if (panelDesign1.Design.Alto != frmTamanio.Alto * Elemento.EscalaUnidades)
                        {
                            panelDesign1.Design.Alto = frmTamanio.Alto * Elemento.EscalaUnidades;                          
                            // For example, with Alto 320 and Factor 2, the margin panel is 640
                            // high. The vertical ruler is 645 high, and the scrollbar sits 5
                            // pixels below the margins and 10 to their left.
                            pnlMargenes.Height = panelDesign1.Design.Alto * Elemento.Factor;                            
                            reglaVertical.Height = pnlMargenes.Height + 5;
                            hScrollBar.Location = new Point(pnlMargenes.Left - 10, pnlMargenes.Bottom + 5);                         
                        }
                        pnlFondo.Invalidate();
                        panelDesign1.Invalidate();
                    }
                }
            }
        }

        #endregion

        #region Barra Herramientas - Mover

        /// <summary>
        /// Moves the selection one EscalaUnidades step; negative y is upward. CopyDesign runs only
        /// when DesplazarElementos reports a move. MostrarPropiedades runs either way so the grid
        /// shows current positions.
        /// </summary>
        private void btnUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {             
                if (panelDesign1.DesplazarElementos(0, -Elemento.EscalaUnidades))
                    panelDesign1.Design.CopyDesign();
                
                MostrarPropiedades();
            }
        }

        /// <summary>
        /// Moves one step right with positive x, following the same CopyDesign rule as the up
        /// button.
        /// </summary>
        private void btnDer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {                
                if(panelDesign1.DesplazarElementos(Elemento.EscalaUnidades, 0))
                    panelDesign1.Design.CopyDesign();
                
                MostrarPropiedades();
            }
        }

        /// <summary>
        /// Moves one step down with positive y.
        /// </summary>
        private void btnDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {                
                if(panelDesign1.DesplazarElementos(0, Elemento.EscalaUnidades))
                    panelDesign1.Design.CopyDesign();
                
                MostrarPropiedades();
            }
        }

        /// <summary>
        /// Moves one step left with negative x.
        /// </summary>
        private void btnLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {                
                if(panelDesign1.DesplazarElementos(-Elemento.EscalaUnidades, 0))
                    panelDesign1.Design.CopyDesign();
                
                MostrarPropiedades();
            }
        }
        
        /// <summary>
        /// Selects every element through panelDesign1.SeleccionarTodo.
        /// </summary>
        private void btnSeleccionarTodo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.SeleccionarTodo();
            }
        }

        /// <summary>
        /// Proceeds only when Design.ElementosSeleccionados has entries, and then asks for
        /// confirmation. AllowCustomLookAndFeel lets the message box use the application's skin. On
        /// Yes, the order is delete, CopyDesign, repaint.
        /// </summary>
        private void btnBorrar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (Design.ElementosSeleccionados.Count > 0)
            {
                XtraMessageBox.AllowCustomLookAndFeel = true;
                if (XtraMessageBox.Show(JALNENOR.Traducciones.MensajesNORVOVIK.SeguroBorrar, APP_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    panelDesign1.Eliminar(true);
                    panelDesign1.Design.CopyDesign();
                    panelDesign1.Invalidate();

                    // Only label designs of type ETIQUETA recompute the selection help box offset
                    // after a delete.
                    if (panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
                    {                       
                        EstablecerOffsetCuadroAyudaSeleccion();                       
                    }                    
                }
            }
        }

        /// <summary>
        /// Copying leaves the design unchanged, so this handler calls no CopyDesign or repaint.
        /// </summary>
        private void btnCopiar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.Copy();
            }
        }

        /// <summary>
        /// Pasting adds elements, so it is followed by CopyDesign, a repaint and a property
        /// refresh.
        /// </summary>
        private void btnPegar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.Paste();
                panelDesign1.Design.CopyDesign();
                panelDesign1.Invalidate();
                MostrarPropiedades();
            }        
        }
        
        #endregion        

        #region Barra Herramientas - Deshacer y Rehacer

        /// <summary>
        /// After Deshacer, the headers are refreshed first, then the surface is repainted and the
        /// property grid shown. No CopyDesign follows.
        /// </summary>
        private void btnDeshacer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.Deshacer();
                RefrescarCabeceras();
                panelDesign1.Invalidate();
                MostrarPropiedades();
            }
        }

        /// <summary>
        /// Does the same as undo, in the same order, using Rehacer.
        /// </summary>
        private void btnRehacer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.Rehacer();
                RefrescarCabeceras();
                panelDesign1.Invalidate();
                MostrarPropiedades();
            }
        }

        #endregion

        #region Barra Herramienta - Alinear

        /// <summary>
        /// Aligns the selection to its bottom edge through Alinear. Unlike the move buttons,
        /// CopyDesign is called unconditionally afterwards.
        /// </summary>
        private void btnAlinearAbajo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.Alinear(ALINEACION.ABAJO);
                panelDesign1.Design.CopyDesign();
                MostrarPropiedades();
            }
        }

        /// <summary>
        /// Aligns the selection to its top edge.
        /// </summary>
        private void btnAlinearArriba_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.Alinear(ALINEACION.ARRIBA);
                panelDesign1.Design.CopyDesign();
                MostrarPropiedades();
            }
        }

        /// <summary>
        /// Aligns the selection to its right edge.
        /// </summary>
        private void btnAlinearDerecha_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.Alinear(ALINEACION.DERECHA);
                panelDesign1.Design.CopyDesign();
                MostrarPropiedades();
            }
        }

        /// <summary>
        /// Aligns the selection to its left edge.
        /// </summary>
        private void btnAlinearIzquierda_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.Alinear(ALINEACION.IZQUIERDA);
                panelDesign1.Design.CopyDesign();
                MostrarPropiedades();
            }
        }

        /// <summary>
        /// Removes horizontal gaps through QuitarEspacios, then calls CopyDesign and refreshes
        /// properties.
        /// </summary>
        private void btnQuitarEspaciosHorizontales_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.QuitarEspacios(QUITAR_ESPACIOS.HORIZONTAL);                
                panelDesign1.Design.CopyDesign();
                MostrarPropiedades();
            }
        }

        /// <summary>
        /// Removes vertical gaps, following the same sequence.
        /// </summary>
        private void btnQuitarEspaciosVerticales_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.QuitarEspacios(QUITAR_ESPACIOS.VERTICAL);
                panelDesign1.Design.CopyDesign();
                MostrarPropiedades();
            }
        }
        
        #endregion

        #region Barra Herramientas - Igualar

        /// <summary>
        /// Gives the selection a common width through IgualarAncho, then calls CopyDesign and
        /// refreshes the property grid.
        /// </summary>
        private void btnIgualarAncho_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.IgualarAncho();
                panelDesign1.Design.CopyDesign();
                MostrarPropiedades();
            }
        }

        /// <summary>
        /// Equalises both width and height through IgualarTodo.
        /// </summary>
        private void btnIgualarTodo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.IgualarTodo();
                panelDesign1.Design.CopyDesign();
                MostrarPropiedades();
            }
        }

        /// <summary>
        /// Gives the selection a common height through IgualarAlto.
        /// </summary>
        private void btnIgualarAlto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.IgualarAlto();
                panelDesign1.Design.CopyDesign();
                MostrarPropiedades();
            }
        }

        #endregion

        #region Barra Herramientas - Plano

        /// <summary>
        /// Sends the selection back with PLANO.ENVIAR_ATRAS. This handler only checks that a design
        /// is loaded and delegates to CambiarPlano.
        /// </summary>
        private void btnEnviarAlFondo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.CambiarPlano(PLANO.ENVIAR_ATRAS);
            }
        }

        /// <summary>
        /// Brings the selection forward with PLANO.TRAER_DELANTE through CambiarPlano.
        /// </summary>
        private void btnTraerAlFrente_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (panelDesign1.Design != null)
            {
                panelDesign1.CambiarPlano(PLANO.TRAER_DELANTE);
            }
        }
        #endregion
    }
}
