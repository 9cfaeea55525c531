/*
 * Shows a pop-up list of design elements and handles dragging them onto the design canvas. A group
 * button fills grdCampos with the DataTable in its Tag and opens it beside the button column.
 * Pressing a row records downHitInfo, and moving past the system drag size builds a preview cursor
 * and starts DoDragDrop. On panelDesign1, DragOver checks each drop target: in scale
 * configurations the element must stay inside the canvas, and in tickets the shared contenedor
 * field gets a valid container, which is also shaded while the panel auto-scrolls. DragDrop reads
 * that same contenedor, so it depends on the last DragOver run. Header cells can be edited or
 * centred through riBotones, and a mouse-up anywhere else hides the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using ComunicacionesBalPC;
using LN;
using LN.Designs;
using JALNENOR.Traducciones;
using JALNENOR.Properties;
using System.Linq;
using BD;
using UpgradeDB;



namespace JALNENOR
{
    public partial class FrmPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Eventos

        //   Evento producido al hacer click sobre los botones para mostrar la lista de campos
        private void botonGrupo_Click(object sender, EventArgs e)
        {
            // Put the default cursor back, because an earlier drag leaves its preview cursor on
            // grdCampos.
            grdCampos.Cursor = Cursors.Default;
            // Clicking the button of the group that is already shown works as a toggle and hides
            // the list.
            if (grdCampos.Visible && grdCampos.DataSource.Equals(((SimpleButton)sender).Tag))
            {
                grdCampos.Visible = false;
                return;
            }
            grdCampos.DataSource = ((SimpleButton)sender).Tag;
            // Take the right edge of Panel1 at the button's Top, convert it to screen coordinates
            // and subtract the form's Left and Top, so the list opens just right of the clicked
            // button.
            Point Pos = splitControlesDisenio.Panel1.PointToScreen(new Point(splitControlesDisenio.Panel1.Width, ((SimpleButton)sender).Top));
            Pos.X -= this.Left;
            Pos.Y -= this.Top;
            grdCampos.Location = Pos;

            // The logos group allows multi-selection, is read-only and uses riLogo with
            // auto-height rows, so each row is as tall as its image.
            if ("logos".Equals(((SimpleButton)sender).Name))
            {
                grvCampos.OptionsView.ShowIndicator = true;
                grvCampos.OptionsSelection.MultiSelect = true;
                grvCampos.OptionsBehavior.Editable = false;
                grvCampos.OptionsView.RowAutoHeight = true;
                riLogo.AutoHeight = true;
                gcCampo.ColumnEdit = riLogo;
                DataTable tlogos = ((SimpleButton)sender).Tag as DataTable;
                // Height is each logo's height plus 3, plus the caption height plus 4. For
                // example, logos 40 and 60 px high with a 20 px caption give 43 + 63 + 24 = 130
                // px.
                int altura = 0;
                foreach (DataRow drow in tlogos.Rows)
                {
                    // Every row's Nombre value must be a Bitmap here, since its Height is read
                    // directly.
                    Bitmap logo = drow["Nombre"] as Bitmap;
                    altura += logo.Height + 3;
                }
                // The list is clamped to the space from Pos.Y to the bottom of the form's display
                // rectangle.
                int height = this.DisplayRectangle.Height - Pos.Y;
                altura += grvCampos.ViewCaptionHeight + 4;
                if (altura > height) {
                    altura = height;
                }
                grdCampos.Height = altura;
            }
            else
            {
                grvCampos.OptionsView.ShowIndicator = false;
                grvCampos.OptionsSelection.MultiSelect = false;
                // Header groups (name containing "cabeceras" in any case) get the riBotones editor
                // with its buttons always shown and an editable cell, so riBotones_ButtonClick can
                // act on the focused text.
                if (((SimpleButton)sender).Name.ToLower().Contains("cabeceras"))
                {
                    gcCampo.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
                    gcCampo.ColumnEdit = riBotones;
                    grvCampos.OptionsBehavior.Editable = true;
                }
                else
                {
                    gcCampo.ColumnEdit = null;
                    grvCampos.OptionsBehavior.Editable = false;
                }

                grvCampos.OptionsView.RowAutoHeight = false;
                int height = this.DisplayRectangle.Height - Pos.Y;
                // Rows are fixed at 20 px and the caption is as tall as the button. For example, 5
                // rows and a 30 px button give 23 * 5 + 34 = 149 px, before clamping to the
                // available height.
                grvCampos.RowHeight = 20;
                grvCampos.ViewCaptionHeight = ((SimpleButton)sender).Height;
                int alturaFila = grvCampos.RowHeight + 3;
                int alturaVC = grvCampos.ViewCaptionHeight + 4;
                int altura = alturaFila * grvCampos.RowCount + alturaVC;
                if (altura > height)
                {
                    altura = height;
                }
                grdCampos.Height = altura;
            }

            // Bring the list in front of the design panels, then select and focus it so it takes
            // the next mouse and key input.
            grdCampos.BringToFront();
            grvCampos.ViewCaption = ((SimpleButton)sender).Text;
            grdCampos.Visible = true;
            grdCampos.Select();
            grdCampos.Focus();
        }

        //   Evento producido al mover el ratón sobre el diseño
        private void panelDesign1_MouseMove(object sender, MouseEventArgs e)
        {
            //   Si estamos pulsando el botón izquierdo...
            if (e.Button == MouseButtons.Left)
            {
                //   Maximo un elemento de forma seleccionaDo	
                if (panelDesign1.Design.Tipo == Design.TIPO.TICKET && Design.ElementosSeleccionados.Count == 1)
                {
                    // A drag starts only when the press is inside the single selected element's
                    // bounds.
                    if (Design.ElementosSeleccionados[0].Bounds.Contains(e.Location))
                    {
                        // Only ticket logos and headers can be dragged out again. The element is
                        // first removed from the TicketContenedor that holds it, then
                        // panelDesign1.Eliminar(true) runs, and a new element from
                        // ObtenerElementoInsertar is what gets dragged.
                        if (Design.ElementosSeleccionados[0] is LN.Elementos.TicketLogo || Design.ElementosSeleccionados[0] is LN.Elementos.TicketCabecera)
                        {
                            LN.Elementos.TicketContenedor contenedorOrigen = null;
                            foreach (LN.Elementos.Elemento elemen in panelDesign1.Design.Elementos)
                            {
                                if (elemen is LN.Elementos.TicketContenedor && ((LN.Elementos.TicketContenedor)elemen).Elementos.Contains(Design.ElementosSeleccionados[0]))
                                {
                                    contenedorOrigen = (LN.Elementos.TicketContenedor)elemen;
                                    ((LN.Elementos.TicketContenedor)elemen).BorrarElemento(Design.ElementosSeleccionados[0]);
                                    break;
                                }
                            }

                            LN.Elementos.Elemento elementoIns = ObtenerElementoInsertar(Design.ElementosSeleccionados[0]);
                            // Unsubscribing panelDesign1's hover handlers from the dragged element
                            // removes them if they are attached and does nothing otherwise.
                            elementoIns.MouserHover -= new LN.Elementos.Elemento.MouserHoverEventHandler(panelDesign1.elemen_MouserHover);
                            elementoIns.MouserLeave -= new LN.Elementos.Elemento.MouserLeaveEventHandler(panelDesign1.elemen_MouserLeave);
                            panelDesign1.Eliminar(true);
                            // The preview is the element's size: either the logo image or the
                            // header text drawn with its Fuente, with the closed-hand icon centred
                            // on top. For example, a 100x40 element with a 32x32 icon puts the
                            // icon at (34, 4).
                            Bitmap imagenArrastrar = new Bitmap(elementoIns.Size.Width, elementoIns.Size.Height);
                            Graphics canvasArrastrar = Graphics.FromImage(imagenArrastrar);

                            if (elementoIns is LN.Elementos.TicketLogo)
                            {
                                canvasArrastrar.DrawImageUnscaled(((LN.Elementos.TicketLogo)elementoIns).Imagen, 0, 0);
                            }
                            else if (elementoIns is LN.Elementos.TicketCabecera)
                            {
                                ((LN.Elementos.TicketCabecera)elementoIns).Fuente.DrawString(((LN.Elementos.TicketCabecera)elementoIns).Representacion, canvasArrastrar, new Rectangle(0, 0, elementoIns.Size.Width, elementoIns.Size.Height));
                            }

                            Bitmap ManoCerrada = new Bitmap(Resources.ManoCerrada);
                            canvasArrastrar.DrawImage(ManoCerrada, new Rectangle((imagenArrastrar.Width - ManoCerrada.Width) / 2, (imagenArrastrar.Height - ManoCerrada.Height) / 2, ManoCerrada.Width, ManoCerrada.Height));
                            Cursor cursorArrastrar = new Cursor(imagenArrastrar.GetHicon());

                            grdCampos.Cursor = cursorArrastrar;
                            // DoDragDrop runs a modal drag loop and returns after the drop or a
                            // cancel; the element is the payload that DragOver and DragDrop read
                            // back.
                            grdCampos.DoDragDrop(elementoIns, DragDropEffects.Copy);
                            // A drag cancelled or dropped where it is refused adds nothing, so the
                            // element is dropped back into the container it came from.
                            if (contenedorOrigen != null && !panelDesign1.Design.Elementos.Contains(elementoIns))
                            {
                                contenedor = contenedorOrigen;
                                panelDesign1_DragDrop(panelDesign1, new DragEventArgs(new DataObject(elementoIns), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                            }
                        }
                    }
                }
            }
        }

        //   Evento producido con el raton abajo sobre el grid de campos
        private void gvCampos_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            // Clear the old start point, so a press outside a row or with modifier keys never
            // starts a drag.
            downHitInfo = null;

            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            // When Shift, Ctrl or Alt is held, no drag start is recorded and the press is left to
            // the grid alone.
            if (Control.ModifierKeys != Keys.None) {
				return;
			}
            // Only a left press on a row body, not on the row indicator, records the start point
            // that gvCampos_MouseMove checks.
            if (e.Button == MouseButtons.Left && hitInfo.InRow && hitInfo.HitTest != GridHitTest.RowIndicator)
            {
                downHitInfo = hitInfo;
            }
        }

        //   Evento producido con el raton arriba sobre el grid de campos
        private void gvCampos_MouseUp(object sender, MouseEventArgs e)
        {
            // In scale configuration designs, a plain click on a row adds the element at once
            // through NuevoCampo, without dragging.
            if (panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
            {
                GridHitInfo hitInfo = grvCampos.CalcHitInfo(e.X, e.Y);
                if (hitInfo.InRowCell && grvCampos.IsValidRowHandle(hitInfo.RowHandle))
                {
                    DataRow dRow = grvCampos.GetDataRow(hitInfo.RowHandle);
                    // Each row's Object column holds the template element that the row stands for.
                    LN.Elementos.Elemento elementNou = dRow["Object"] as LN.Elementos.Elemento;
                    NuevoCampo(elementNou);
                    grdCampos.Cursor = Cursors.Default;
                }
            }
        }

        //   Evento producido al mover el ratón sobre el grid de campos
        private void gvCampos_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;

            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // Drag threshold: a DragSize rectangle centred on the press point. For example, a
                // 4x4 size and a press at (50,20) give the rectangle (48,18,4,4), and the drag
                // starts only once the pointer leaves it.
                Rectangle dragRect = new Rectangle(new Point(downHitInfo.HitPoint.X - dragSize.Width / 2, downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    if (downHitInfo.InRowCell && grvCampos.IsValidRowHandle(downHitInfo.RowHandle))
                    {
                        DataRow dRow = grvCampos.GetDataRow(downHitInfo.RowHandle);

                        LN.Elementos.Elemento elementNou = dRow["Object"] as LN.Elementos.Elemento;
                        // The dragged payload is the element returned by ObtenerElementoInsertar
                        // for the row's template, not the template itself.
                        LN.Elementos.Elemento elementInsert = ObtenerElementoInsertar(elementNou);
                        Bitmap imagenArrastrar = null;
                        Graphics canvasArrastrar = null;

                        // Lines get a fixed 36x12 icon: a 10 px dot at the left and a 1 px arrow
                        // along y = 6 to the right edge.
                        if (elementInsert is LN.Elementos.Linea || elementInsert is LN.Elementos.SerieLP.LineaLP)
                        {
                            imagenArrastrar = new Bitmap(36, 12);
                            canvasArrastrar = Graphics.FromImage(imagenArrastrar);
                            canvasArrastrar.FillEllipse(Brushes.Black, 1, 1, imagenArrastrar.Height - 2, imagenArrastrar.Height - 2);
                            Pen penArrastrar = new Pen(Brushes.Black, 1);
                            penArrastrar.EndCap = LineCap.ArrowAnchor;
                            canvasArrastrar.DrawLine(penArrastrar, new Point(6, 6), new Point(36, 6));
                        }
                        else if (elementInsert is LN.Elementos.Rectangulo || elementInsert is LN.Elementos.RectanguloConInverso || elementInsert is LN.Elementos.BalanzaPC.CSLinea)
                        {
							// These previews are one pixel wider and taller than the element they
							// paint.
							imagenArrastrar = new Bitmap(elementInsert.Size.Width + 1, elementInsert.Size.Height + 1);
                            canvasArrastrar = Graphics.FromImage(imagenArrastrar);
                            elementInsert.Pintar(canvasArrastrar);
                            Bitmap ManoCerrada = new Bitmap(Resources.ManoCerrada);
                            canvasArrastrar.DrawImage(ManoCerrada, new Rectangle((imagenArrastrar.Width - ManoCerrada.Width) / 2, (imagenArrastrar.Height - ManoCerrada.Height) / 2, ManoCerrada.Width, ManoCerrada.Height));
                        }
                        else if (elementInsert is LN.Elementos.SerieLP.CodigoBarrasLP) 
                        {
							imagenArrastrar = new Bitmap(elementInsert.Size.Width + 1, elementInsert.Size.Height + 1);
                            canvasArrastrar = Graphics.FromImage(imagenArrastrar);
                            // The barcode is set to the "EAN13" type before it is painted into the
                            // preview.
                            String codigo = "EAN13";
                            ((LN.Elementos.SerieLP.CodigoBarrasLP)elementInsert).recogerTipoCodigoBarras(codigo);
                            elementInsert.Pintar(canvasArrastrar);
                            Bitmap ManoCerrada = new Bitmap(Resources.ManoCerrada);
                            canvasArrastrar.DrawImage(ManoCerrada, new Rectangle((imagenArrastrar.Width - ManoCerrada.Width) / 2, (imagenArrastrar.Height - ManoCerrada.Height) / 2, ManoCerrada.Width, ManoCerrada.Height));
                        }
                        else
                        {
                            imagenArrastrar = new Bitmap(elementInsert.Size.Width, elementInsert.Size.Height);
                            canvasArrastrar = Graphics.FromImage(imagenArrastrar);
                            elementInsert.Pintar(canvasArrastrar);
                            Bitmap ManoCerrada = new Bitmap(Resources.ManoCerrada);
                            canvasArrastrar.DrawImage(ManoCerrada, new Rectangle((imagenArrastrar.Width - ManoCerrada.Width) / 2, (imagenArrastrar.Height - ManoCerrada.Height) / 2, ManoCerrada.Width, ManoCerrada.Height));
                        }

                        // GetHicon turns the composed preview into the cursor stored on grdCampos,
                        // which gcCampos_GiveFeedback copies to the form during the drag.
                        Cursor cursorArrastrar = new Cursor(imagenArrastrar.GetHicon());
                        grdCampos.Cursor = cursorArrastrar;

                        view.GridControl.DoDragDrop(elementInsert, DragDropEffects.Copy);
                    }
                    // Reset the drag start point
                    downHitInfo = null;
                    // After a drag, or after a move past the threshold that is not over a valid
                    // cell, the start point is cleared, so one press starts at most one drag.
                    return;
                }
            }
            else
            {
                // When no drag is pending and the list holds headers, the cursor depends on a
                // strip at the right edge, 76 px plus the scrollbar width. For example, a 300 px
                // grid with a 17 px scrollbar puts the boundary at x = 207.
                if (((DataTable)grdCampos.DataSource).TableName.ToLower().Contains("cabeceras"))
                {
                    if (e.X < grdCampos.Width - 76 - SystemInformation.VerticalScrollBarWidth)
                    {
                        // Left of the strip, the editor is closed and the row becomes read-only,
                        // so pressing there drags the header instead of editing it.
                        grdCampos.Cursor = cManoAbierta;
                        grvCampos.CloseEditor();
                        grvCampos.OptionsBehavior.Editable = false;
                        return;
                    }
                    else
                    {
                        // Inside the strip, the cell is editable again so the riBotones buttons
                        // respond to clicks.
                        grdCampos.Cursor = Cursors.Hand;
                        grvCampos.OptionsBehavior.Editable = true;
                        return;
                    }
                }
                else
                {
                    // Other groups show the open hand; it is set only when different, so the
                    // cursor is not reassigned on every move.
                    if (grdCampos.Cursor != cManoAbierta)
                    {
                        grdCampos.Cursor = cManoAbierta;
                    }
                }
            }
        }

        //   Evento producido al arrastrar los campos de la grid
        private void gcCampos_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // While a drop is allowed, the form shows the preview cursor from grdCampos; once
            // DragOver sets None, the default cursors come back.
            if (e.Effect != DragDropEffects.None)
            {
                e.UseDefaultCursors = false;
                this.Cursor = grdCampos.Cursor;
            }
            else
            {
                this.Cursor = Cursors.Default;
                e.UseDefaultCursors = true;
            }
        }

        //   Evento producido al entrar en el rea del disenyo con un elemento de arrastre
        private void panelDesign1_DragEnter(object sender, DragEventArgs e)
        {
            // Hide the list once a drag reaches the canvas, so it does not cover the drop area.
            grdCampos.Visible = false;
        }

        //   Evento producido al estar sobre el rea del disenyo con un elemento de arrastre
        private void panelDesign1_DragOver(object sender, DragEventArgs e)
        {
            // The payload is read from its first listed format; for drags started here, it is the
            // Elemento passed to DoDragDrop.
            String[] formatos = e.Data.GetFormats(false);
            object objeto = e.Data.GetData(formatos[0]);

            Point posicion = panelDesign1.PointToClient(new Point(e.X, e.Y));

            if (panelDesign1.Design != null && panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
            {
                // The element is centred on the pointer and refused if its top-left corner would
                // be left of or above the canvas. For example, an 80x30 element at pointer (30,50)
                // gives (-10,35), so the effect is None.
                posicion.X = posicion.X - ((LN.Elementos.Elemento)objeto).Size.Width / 2;
                posicion.Y = posicion.Y - ((LN.Elementos.Elemento)objeto).Size.Height / 2;
                if (posicion.X < 0 || posicion.Y < 0)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                else
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            else if (panelDesign1.Design != null && panelDesign1.Design.Tipo == Design.TIPO.TICKET)
            {
                // contenedor is worked out again on every DragOver, and DragDrop uses the result;
                // if several containers hold the pointer, the last one in Elementos wins.
                contenedor = null;
                Rectangle punto = new Rectangle();
                punto.Location = posicion;
                foreach (LN.Elementos.Elemento elemen in panelDesign1.Design.Elementos)
                {
                    // Shading is cleared on every element first, so only the chosen container ends
                    // up shaded.
                    elemen.Sombrear = false;
                    if (elemen is LN.Elementos.TicketContenedor)
                    {
                        elemen.Sombrear = false;

                        // A Logo can go only into an empty VERTICAL_IZQUIERDA container; a Campo
                        // can go only into a HORIZONTAL container.
                        if ((objeto is LN.Elementos.Logo && ((LN.Elementos.TicketContenedor)elemen).Tipo == LN.Elementos.TicketContenedor.TIPO.LOGOS &&
                            ((LN.Elementos.TicketContenedor)elemen).Elementos.Count == 0)
                            ||
                            (objeto is LN.Elementos.Campo && ((LN.Elementos.TicketContenedor)elemen).Tipo == LN.Elementos.TicketContenedor.TIPO.CABECERAS))
                            {
                            
                            // For headers, count the headers already in the design and flag
                            // whether one with the same NumeroCabecera exists.
                            Boolean bExisteNumeroCabecera = false;
                            int numElemCabeceras = 0;
                            if (objeto is LN.Elementos.TicketCabecera) {
                                foreach (LN.Elementos.Elemento elementoAuxiliar in panelDesign1.Design.Elementos) {
                                    if (elementoAuxiliar is LN.Elementos.TicketCabecera) {
                                        numElemCabeceras++;
                                        if (((LN.Elementos.TicketCabecera)elementoAuxiliar).NumeroCabecera == ((LN.Elementos.TicketCabecera)objeto).NumeroCabecera)
                                        {
                                            bExisteNumeroCabecera = true;
                                        }
                                    }
                                }
                            }

                            if (objeto is LN.Elementos.TicketCabecera) {
                                // A header from a group other than IdGrupoCabeceras is also
                                // refused once any header is present, so all headers come from one
                                // group.
                                if (((LN.Elementos.TicketCabecera)objeto).IdGrupo != panelDesign1.Design.IdGrupoCabeceras && numElemCabeceras > 0)
                                {
                                    bExisteNumeroCabecera = true;
                                }
                            }

							// A TicketLogo always passes. Anything else passes only with fewer
							// than 15 headers and no clash; for non-header payloads the count is 0
							// and the flag is false. The container must contain the pointer
							// itself, not the centred position.
							if (objeto is LN.Elementos.TicketLogo || (numElemCabeceras < 15 && !bExisteNumeroCabecera)) {
								if (elemen.Bounds.Contains(posicion)) {
									contenedor = elemen as LN.Elementos.TicketContenedor;
								}
							}
                        }
                    }
                }
                if (contenedor != null)
                {
                    contenedor.Sombrear = true;
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
                panelDesign1.Cursor = Cursors.Default;

				//EFECTO SCROLL CON ELEMENTOS ARRASTRADOS
                int IncrementoScroll = 20;
                // Auto-scroll: when the pointer is within 50 px of Panel2's top or bottom, across
                // pnlMargenes' width, the scroll value moves by 20, clamped to Minimum or Maximum.
                // For example, a value of 10 near the top becomes Minimum.
                Point PuntoODragPanelDesign = this.splitControlesDisenio.Panel2.PointToClient(Control.MousePosition);
                int alturaScroll = 50;
                Rectangle zonaArribaPanelDesign = new Rectangle(pnlMargenes.Left, 0, pnlMargenes.Width, alturaScroll);
                Rectangle zonaAbajoPanelDesign = new Rectangle(pnlMargenes.Left, this.splitControlesDisenio.Panel2.Height - alturaScroll, pnlMargenes.Width, alturaScroll);
                if (zonaArribaPanelDesign.Contains(PuntoODragPanelDesign))
                {
                    if (this.splitControlesDisenio.Panel2.VerticalScroll.Value - IncrementoScroll >= this.splitControlesDisenio.Panel2.VerticalScroll.Minimum)
                    {
                        this.splitControlesDisenio.Panel2.VerticalScroll.Value -= IncrementoScroll;
                    }
                    else
                    {
                        this.splitControlesDisenio.Panel2.VerticalScroll.Value = this.splitControlesDisenio.Panel2.VerticalScroll.Minimum;
                    }
                }
                else if (zonaAbajoPanelDesign.Contains(PuntoODragPanelDesign))
                {
                    if (this.splitControlesDisenio.Panel2.VerticalScroll.Value + IncrementoScroll <= this.splitControlesDisenio.Panel2.VerticalScroll.Maximum)
                    {
                        this.splitControlesDisenio.Panel2.VerticalScroll.Value += IncrementoScroll;
                    }
                    else
                    {
                        this.splitControlesDisenio.Panel2.VerticalScroll.Value = this.splitControlesDisenio.Panel2.VerticalScroll.Maximum;
                    }
                }
                // EstablecerOffsetCuadroAyudaSeleccion is called after any scroll change.
                EstablecerOffsetCuadroAyudaSeleccion();

                //Refrescamos el panel (Esto hara que se produzcan los eventos de DragOver y DragLeave correctamente mientras arrastramos algún elemento.)
                System.Windows.Forms.Application.DoEvents();
                // Repaint the canvas so the new shading shows.
                panelDesign1.Invalidate();
            }
        }

        //   Evento producido al salir del rea del disenyo con un elemento de arrastre
        private void panelDesign1_DragLeave(object sender, EventArgs e)
        {
            // When the drag leaves a ticket canvas, every container's shading is cleared so no
            // highlight stays behind.
            if (panelDesign1.Design != null && panelDesign1.Design.Tipo == Design.TIPO.TICKET)
            {
                foreach (LN.Elementos.Elemento elemen in panelDesign1.Design.Elementos)
                {
                    if (elemen is LN.Elementos.TicketContenedor)
                    {
                        elemen.Sombrear = false;
                    }
                }
                panelDesign1.Invalidate();
            }
        }

        //   Evento producido al soltar un elemento de arrastre en el rea de disenyo
        private void panelDesign1_DragDrop(object sender, DragEventArgs e)
        {
            // Restore the form cursor that gcCampos_GiveFeedback replaced during the drag.
            this.Cursor = Cursors.Default;
            String[] formatos = e.Data.GetFormats(false);
            object objeto = e.Data.GetData(formatos[0]);
            
            Point posicion = panelDesign1.PointToClient(new Point(e.X, e.Y));
            // Same centring as in DragOver, so the element's centre lands on the drop point.
            posicion.X = posicion.X - ((LN.Elementos.Elemento)objeto).Size.Width / 2;
            posicion.Y = posicion.Y - ((LN.Elementos.Elemento)objeto).Size.Height / 2;
            if (panelDesign1.Design != null && panelDesign1.Design.Tipo == Design.TIPO.ETIQUETA)
            {
                // Balanza.NumeroElementos caps the number of elements. For example, with a limit
                // of 10 and 10 elements already placed, the drop only shows the message.
                if (panelDesign1.Design.Elementos.Count < panelDesign1.Design.Balanza.NumeroElementos)
                {
                    ((LN.Elementos.Elemento)objeto).Location = posicion;
                    ((LN.Elementos.Elemento)objeto).Seleccionado = true;
                    panelDesign1.AddElemento((LN.Elementos.Elemento)objeto);
                    // Se almacena en el fichero temporal
                    panelDesign1.Design.CopyDesign();
                    panelDesign1.Invalidate();
                }
                else
                {
                    // Every "*" in the message text is replaced by the element limit.
                    String mensaje = MensajesNORVOVIK.ErrorMaxElementos.Replace("*", panelDesign1.Design.Balanza.NumeroElementos.ToString());
                    XtraMessageBox.Show(mensaje, APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (panelDesign1.Design != null && panelDesign1.Design.Tipo == Design.TIPO.TICKET)
            {
                // Uses the contenedor set by the last DragOver; null means the drop was refused
                // there and nothing is added.
                if (contenedor != null)
                {
                    if (contenedor.Elementos.Count > 0) 
					{
						if (contenedor.Tipo == LN.Elementos.TicketContenedor.TIPO.CABECERAS)
						{
							// In a non-empty horizontal container, the element is inserted at
							// index NumeroCabecera - 1, so header 3 goes to index 2. The payload
							// must be a TicketCabecera here.
							contenedor.AddElemento((LN.Elementos.Elemento)objeto, ((LN.Elementos.TicketCabecera)objeto).NumeroCabecera - 1); 
						}
						else
						{
							contenedor.AddElemento((LN.Elementos.Elemento)objeto);
						}
                    }
                    else
                    {
                        contenedor.AddElemento((LN.Elementos.Elemento)objeto);
                        if (contenedor.Tipo == LN.Elementos.TicketContenedor.TIPO.CABECERAS)
                        {
                            // The first header placed in an empty horizontal container sets the
                            // design's header group, which DragOver then uses to refuse other
                            // groups.
                            panelDesign1.Design.IdGrupoCabeceras = ((LN.Elementos.TicketCabecera)objeto).IdGrupo;
                        }
                    }

                    // The element is added to the container's list and also to the design's own
                    // element list.
                    panelDesign1.AddElemento((LN.Elementos.Elemento)objeto);
                    // Se almacena en el fichero temporal
                    panelDesign1.Design.CopyDesign();
                    contenedor.Sombrear = false;
                    panelDesign1.Invalidate();
					// Clear the target so a later drop without a fresh DragOver cannot reuse it.
					contenedor = null;
					EstablecerOffsetCuadroAyudaSeleccion();
                }
            }
        }

        //   Evento producido al hacer click sobre un venot de las cabeceras
        private void riBotones_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The clicked button's Tag picks the action: edit, commit or center.
            if ("edit".Equals(e.Button.Tag))
            {
                // The dialog gets the current text and the scale model; its Texto replaces the
                // cell value after ShowDialog returns, whatever way it was closed.
                FrmEditCabecera cabecera = new FrmEditCabecera(grvCampos.FocusedValue.ToString(), panelDesign1.Design.Balanza.Modelo);
                cabecera.ShowDialog();
                String texto = cabecera.Texto;
                grvCampos.SetFocusedRowCellValue(grvCampos.FocusedColumn, texto);
            }
            //   Al hacer enter se confirma la modificacin al celda
            else if ("commit".Equals(e.Button.Tag))
            {
                // Commit closes the editor and makes the grid read-only; gvCampos_MouseMove turns
                // editing back on when the pointer enters the button strip.
                grvCampos.CloseEditor();
                grvCampos.OptionsBehavior.Editable = false;
            }
            else if ("center".Equals(e.Button.Tag))
            {
                String texto = Convert.ToString(grvCampos.FocusedValue);
                // Center toggles a leading CARACTER_NO_CENTRAR marker: if present, every
                // occurrence is removed; if absent, it is put at the front.
                if (texto.StartsWith(LN.Elementos.Cabecera.CARACTER_NO_CENTRAR)) {
                    texto = texto.Replace(LN.Elementos.Cabecera.CARACTER_NO_CENTRAR, String.Empty);
                }
                else {
					texto = LN.Elementos.Cabecera.CARACTER_NO_CENTRAR + texto;
					// A negative result from CalcularEspacio is taken as the number of characters
					// over; that many are cut from the end. For example, a length of 25 and a
					// result of -3 give Remove(22, 3), leaving 22 characters.
					int lengthSigno = CalcularEspacio(texto);
					if (lengthSigno < 0)
					{
						texto = texto.Remove(texto.Length + lengthSigno, -lengthSigno); 
					}
				}
                // Write the new text, close the editor and refresh propertyGridControl1 so it
                // shows the change.
                grvCampos.SetFocusedRowCellValue(grvCampos.FocusedColumn, texto);
                grvCampos.CloseEditor();
                propertyGridControl1.Refresh();
            }
        }
        #endregion

        /// <summary>
        /// Walks the whole control tree and attaches c_MouseUp to every control; each call adds
        /// another handler, so it should run once per control.
        /// </summary>
        private void EsconderMenuControles(Control.ControlCollection lista)
        {
			foreach (Control c in lista) {
				if (c.Controls.Count > 0) {
					EsconderMenuControles(c.Controls);
				}
				c.MouseUp += new MouseEventHandler(c_MouseUp);
			}
		}

		private void c_MouseUp(object sender, MouseEventArgs e)
		{
			// Mouse-ups on the grid control or its VCrkScrollBar keep the list open, and so do
			// SimpleButtons whose name contains "Logo" (case-sensitive); any other control hides
			// grdCampos.
			if (sender.GetType() != typeof(DevExpress.XtraGrid.Scrolling.VCrkScrollBar) && sender.GetType() != typeof(DevExpress.XtraGrid.GridControl))
			{
				if (sender is SimpleButton && ((SimpleButton)sender).Name.Contains("Logo")) {
				}
				else {
					if (grdCampos.Visible) {
						grdCampos.Visible = false;
					}						
				}
			}
		}
	}
}
