/*
 * Provides the editing logic behind the keyboard picture: clicks on the zoomed picture box are
 * mapped back to image pixels to flood fill or pick a colour, or they create CustomLabel children
 * that a MoveGraphLibrary Mover frames and drags. Each finished change (fill, new label, move,
 * delete) calls GuardarCopiaControles, which stores a cloned bitmap plus copies of all labels in
 * arrDeshacer; undo and redo only shift index and rebuild everything through RestaurarControles.
 * The font, colour and text editors write into whichever labels are selected, and
 * lbl_SelectionChange copies a clicked label's style back into them. On accept, the labels are
 * scaled into image coordinates and drawn onto the bitmap exposed through BmpResul.
 */
using System.Collections;
using System.Windows.Forms;
using FloodFill;
using MoveGraphLibrary;
using System.Drawing;
using System;
using System.Collections.Generic;
using GarbeLor;
using Mantenimientos.Properties;

namespace Mantenimientos.TeclasDirectas
{
    public partial class FrmEditorTeclado : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by MouseMove when the Mover actually dragged something, so that MouseUp records an
        /// undo step only after a real move.
        /// </summary>
        private bool moviendo = false;

        private int dy;

        private int dx;
        /// <summary>
        /// Only assigned in btnAceptar_Click, so it stays null when the form is cancelled.
        /// </summary>
        public Bitmap BmpResul { get { return this.bmpResul; } }

        private FloodFiller floodfiller = new FloodFiller();
        private AbstractFloodFiller chosenfloodfiller;
        /// <summary>
        /// Position in arrDeshacer of the snapshot that matches what is shown; -1 until the
        /// constructor stores the first snapshot at 0.
        /// </summary>
        private int index = -1;
        /// <summary>
        /// Holds KeyValuePair&lt;Bitmap, CustomLabel[]&gt; entries in chronological order; entries
        /// after index are the redo branch.
        /// </summary>
        private ArrayList arrDeshacer = new ArrayList();
        /// <summary>
        /// Upper bound on stored snapshots, the current state included; GuardarCopiaControles drops
        /// the oldest when it is exceeded.
        /// </summary>
        private int maxOperacionesDeshacer = 40;
        private Mover mover;
        private Bitmap bmpResul;
        /// <summary>
        /// Chosen by the three tool radio buttons; decides what a click on the picture does and
        /// which cursor is restored. NINGUNA makes clicks only try to catch a label frame.
        /// </summary>
        private OPERACION operacion = OPERACION.NINGUNA;

        private enum OPERACION
        {
            COLOR = 0,
            CUBO,
            TEXTO,
            NINGUNA
        }

        /// <summary>
        /// Custom cursors built once from the resource images and reused each time a tool is
        /// selected.
        /// </summary>
        private Cursor cursorCubo = new Cursor(Resources.cubo.GetHicon());
        private Cursor cursorSelectorColor = new Cursor(Resources.selector_color_icono.GetHicon());

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public FrmEditorTeclado(Bitmap teclado, Font fuente)
        {
            // Disables the WinForms cross-thread check for every control in the process, not just
            // this form, because the property is static.
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
            // The Mover needs the form handle, so it is created after InitializeComponent.
            this.mover = new Mover(this);
            this.mover.Color = Color.Blue;
            TraducirPantalla();
            CargarEditores(fuente);


            // The image must be set before the first snapshot, because GuardarCopiaControles
            // clones picTeclado.Image.
            this.picTeclado.Image = teclado.Clone() as Bitmap;
            GuardarCopiaControles();
        }

        /// <summary>
        /// Fills the style editors from the given font, falling back to Tahoma 10 regular when
        /// null. Only true flags are set because the check buttons start unchecked; the editor
        /// change handlers fire here but do nothing, as no labels exist yet.
        /// </summary>
        private void CargarEditores(Font fuente)
        {
            if (fuente == null)
            {
                fuente = new Font("Tahoma", 10.0f, FontStyle.Regular);
            }

            this.fontEdit.SelectedItem = fuente.Name;
            // Convert.ToInt16 rounds the point size, so for example 10.5 becomes 10 (round half to
            // even).
            this.spiFontSize.Value = Convert.ToInt16(fuente.SizeInPoints);

            if (fuente.Bold)
            {
                this.chkBold.Checked = true;
            }

            if (fuente.Italic)
            {
                this.chkItalic.Checked = true;
            }

            if (fuente.Underline)
            {
                this.chkUnderline.Checked = true;
            }

            // These colours replace the defaults set in the designer.
            this.colorEditCubo.Color = Color.DarkBlue;
            this.colorEditFuente.Color = Color.Black;
        }

        /// <summary>
        /// Desplazamiento mínimo en el eje Y de la imagen del teclado.
        /// </summary>
        /// <returns></returns>
        private int ObtenerOffsetY()
        {
            int offsetminy = 0;
            float proporcion = this.ObtenerProporcion();
            int alto = Convert.ToInt16(picTeclado.Image.Height * proporcion / 100);

            if (picTeclado.Height > alto)
            {
                offsetminy = ((picTeclado.Height - alto) / 2);
            }

            return offsetminy;
        }

        /// <summary>
        /// Desplazamiento mínimo en el eje X de la imagen del teclado.
        /// </summary>
        /// <returns></returns>
        private int ObtenerOffsetX()
        {
            int offsetminx = 0;
            float proporcion = this.ObtenerProporcion();
            int ancho = Convert.ToInt16(picTeclado.Image.Width * proporcion / 100);

            if (picTeclado.Width > ancho)
            {
                offsetminx = ((picTeclado.Width - ancho) / 2);
            }

            return offsetminx;
        }

        /// <summary>
        /// Medición en tanto por ciento de la transformación aplicada a la imagen del
        /// teclado debido al cambio en su tamaño.
        /// </summary>
        /// <returns></returns>
        private float ObtenerProporcion()
        {
            float proporcionAncho = (float)(picTeclado.Width * 100) / (float)picTeclado.Image.Width;
            float proporcionAlto = (float)(picTeclado.Height * 100) / (float)picTeclado.Image.Height;

            if (proporcionAncho < proporcionAlto)
            {
                return proporcionAncho;
            }

            return proporcionAlto;
        }

        /// <summary>
        /// Stores the current state as a new snapshot after index. Anything past index is removed
        /// first, so a new edit after undo discards the redo steps.
        /// </summary>
        private void GuardarCopiaControles()
        {
            index++;

            if (index < arrDeshacer.Count)
            {
                arrDeshacer.RemoveRange(index, (arrDeshacer.Count - index));
            }

            // Copiar controles.
            CustomLabel[] lbls = new CustomLabel[picTeclado.Controls.Count];

            // Each label is copied into the slot of its own control index so that z-order is kept
            // when the snapshot is restored. Every child of picTeclado is cast to CustomLabel
            // here.
            foreach (CustomLabel lbl in picTeclado.Controls)
            {
                lbls[picTeclado.Controls.IndexOf(lbl)] = lbl.Copy();
            }

            // Copiar bitmap.
            Bitmap bmp = picTeclado.Image.Clone() as Bitmap;

            KeyValuePair<Bitmap, CustomLabel[]> kvp = new KeyValuePair
                <Bitmap, CustomLabel[]>(bmp, lbls);
            arrDeshacer.Add(kvp);

            // Past 40 entries every snapshot moves one slot down, overwriting the oldest, then the
            // duplicated last slot is removed and index is moved back to keep pointing at the same
            // state.
            if (arrDeshacer.Count > maxOperacionesDeshacer)
            {
                for (int i = 0; i < arrDeshacer.Count - 1;
                    i++)
                {
                    arrDeshacer[i] = arrDeshacer[i + 1];
                }

                arrDeshacer.RemoveAt(arrDeshacer.Count - 1);
                index--;

                // Forces collection so the bitmap of the dropped snapshot is reclaimed now.
                GC.Collect();
            }
        }

        /// <summary>
        /// Rebuilds the picture from arrDeshacer[index], so callers move index first. Labels are
        /// copied again, which keeps the stored snapshot untouched when the restored labels are
        /// edited afterwards.
        /// </summary>
        private void RestaurarControles()
        {
            KeyValuePair<Bitmap, CustomLabel[]> kvp = (KeyValuePair
                <Bitmap, CustomLabel[]>)this.arrDeshacer[index];
            Control[] anteriores = new Control[this.picTeclado.Controls.Count];
            this.picTeclado.Controls.CopyTo(anteriores, 0);
            this.picTeclado.Controls.Clear();

            this.mover.Clear();

            foreach (Control anterior in anteriores)
            {
                anterior.Dispose();
            }

            foreach (CustomLabel lbl in kvp.Value)
            {
                CustomLabel clbl = lbl.Copy();

                // Copies do not keep frames or handlers, so each gets a new FramedControl in the
                // Mover, linked through Tag as in the text-insert path.
                FramedControl fc = new FramedControl(clbl, true, 5, 6);

                clbl.Tag = fc;
                this.mover.Add(fc, false);
                this.picTeclado.Controls.Add(clbl);
            }

            foreach (Control c in this.picTeclado.Controls)
            {
                c.MouseDown += new MouseEventHandler(this.lbl_MouseDown);
                c.MouseLeave += new EventHandler(this.lbl_MouseLeave);
                ((CustomLabel)c).SelectionChange += new CustomLabel.SelectionChangeEventHandler(this.lbl_SelectionChange);
            }

            // Cloned again so that filling the restored image cannot alter the snapshot.
            Image imagenAnterior = picTeclado.Image;
            picTeclado.Image = kvp.Key.Clone() as Bitmap;

            if (imagenAnterior != null)
            {
                imagenAnterior.Dispose();
            }

            this.picTeclado.Refresh();
        }

        /// <summary>
        /// Removes every selected label and its frame from the Mover; returns whether anything was
        /// removed so the caller only records an undo step for a real change.
        /// </summary>
        private bool EliminarSeleccionados()
        {
            bool hayEliminados = false;

            for (int i = 0; i < picTeclado.Controls.Count; i++)
            {
                CustomLabel lbl = picTeclado.Controls[i] as CustomLabel;

                if (lbl.Seleccionado)
                {
                    hayEliminados = true;
                    // Eliminar control.
                    picTeclado.Controls.RemoveAt(i);

                    // Eliminar borde asociado al control.
                    for (int j = 0; j < mover.Count; j++)
                    {
                        // The Mover entry is matched through the FramedControl stored in the
                        // label's Tag.
                        if (mover[j].Source.Equals(lbl.Tag))
                        {
                            mover.RemoveAt(j);
                            break;
                        }
                    }

                    lbl.Dispose();

                    // After RemoveAt the next control shifts into position i, so i is stepped back
                    // to check it too.
                    i--;
                }
            }

            return hayEliminados;
        }

        /// <summary>
        /// Builds a font from the editors, combining the style flags with bitwise OR; for example
        /// bold and underline checked gives Bold | Underline.
        /// </summary>
        private Font ObtenerFuente()
        {
            FontStyle style = FontStyle.Regular;

            if (this.chkBold.Checked)
            {
                style |= FontStyle.Bold;
            }

            if (this.chkItalic.Checked)
            {
                style |= FontStyle.Italic;
            }

            if (this.chkUnderline.Checked)
            {
                style |= FontStyle.Underline;
            }

            return new Font(this.fontEdit.SelectedItem.ToString(),
                ((float)this.spiFontSize.Value), style);
        }


        /// <summary>
        /// Replaces the designer texts and sets the tooltip titles and bodies from the translated
        /// messages.
        /// </summary>
        private void TraducirPantalla()
        {
            this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("EditorTeclado"); 
            this.pnlCubo.Text = AccesoMensajes.ObtenerTraduccion("CuboPintura");
            this.pnlTexto.Text = AccesoMensajes.ObtenerTraduccion("Texto");
            this.toolTipController.SetTitle(this.rbtCubo, AccesoMensajes.ObtenerTraduccion("CuboPintura"));
            this.toolTipController.SetToolTip(this.rbtCubo, AccesoMensajes.ObtenerTraduccion("InfoCuboPintura")); 
            this.toolTipController.SetTitle(this.rbtSelectorColor, AccesoMensajes.ObtenerTraduccion("SelectorColor"));
            this.toolTipController.SetToolTip(this.rbtSelectorColor, AccesoMensajes.ObtenerTraduccion("InfoSelectorColor")); 
            this.toolTipController.SetTitle(this.rbtTexto, AccesoMensajes.ObtenerTraduccion("InsertarTexto"));
            this.toolTipController.SetToolTip(this.rbtTexto, AccesoMensajes.ObtenerTraduccion("InfoInsertarTexto"));
            this.btnEliminar.ToolTipController = this.toolTipController;
            this.btnEliminar.ToolTipTitle = AccesoMensajes.ObtenerTraduccion("EliminarTexto");
            this.btnEliminar.ToolTip = AccesoMensajes.ObtenerTraduccion("InfoEliminarTexto");
            this.btnDeshacer.ToolTipController = this.toolTipController;
            this.btnDeshacer.ToolTipTitle = AccesoMensajes.ObtenerTraduccion("Deshacer");
            this.btnDeshacer.ToolTip = AccesoMensajes.ObtenerTraduccion("InfoDeshacer");
            this.btnRehacer.ToolTipController = this.toolTipController;
            this.btnRehacer.ToolTipTitle = AccesoMensajes.ObtenerTraduccion("Rehacer");
            this.btnRehacer.ToolTip = AccesoMensajes.ObtenerTraduccion("InfoRehacer");
            
        }        
        #region "Eventos"
        /// <summary>
        /// Left clicks only. The click is converted from picture-box coordinates into image pixels:
        /// subtract the centring offsets, then divide by the zoom percentage. Example with 65% and
        /// a 64-pixel top offset: (100, 164) becomes (100, 100) and then (154, 154).
        /// </summary>
        private void picTeclado_MouseDown(object sender, MouseEventArgs ev)
        {
            if (ev.Button == MouseButtons.Left)
            {
                Bitmap image = picTeclado.Image as Bitmap;

                float proporcion = this.ObtenerProporcion();
                Point punto = ev.Location;
                int offsetminy = this.ObtenerOffsetY();
                int offsetminx = this.ObtenerOffsetX();
                punto.Y = punto.Y - offsetminy;
                punto.X = punto.X - offsetminx;
                punto.X = Convert.ToInt16((punto.X * 100) / proporcion);
                punto.Y = Convert.ToInt16((punto.Y * 100) / proporcion);

                // A click on a label frame is handled by the Mover, which starts a drag, and no
                // tool runs.
                if (mover.Catch(ev.Location))
                {
                    return;
                }


                // The bounds checks apply only to colour picking and keep GetPixel inside the
                // image; a click on the border row or column is ignored as well.
                if (this.operacion == OPERACION.COLOR)
                {
                    if ((punto.X <= 0) || (punto.X >= picTeclado.Image.Width))
                    {
                        return;
                    }
                }

                if (this.operacion == OPERACION.COLOR)
                {
                    if ((punto.Y <= 0) || (punto.Y >= picTeclado.Image.Height))
                    {
                        return;
                    }
                }

                if (operacion == OPERACION.CUBO)
                {
                    // Pintar.
                    chosenfloodfiller = floodfiller;
                    chosenfloodfiller.Pt = punto;
                    // Only the R, G and B channels of the chosen colour are passed on, so its
                    // alpha is not used.
                    chosenfloodfiller.FillColor = ColorTranslator.FromWin32(AbstractFloodFiller.RGB(this.colorEditCubo.Color.R,
                        this.colorEditCubo.Color.G, this.colorEditCubo.Color.B));
                    chosenfloodfiller.Bmp = image;
                    chosenfloodfiller.FloodFill();
                    // The snapshot is taken after the fill so it holds the filled image; Refresh
                    // then redraws the picture.
                    GuardarCopiaControles();
                    picTeclado.Refresh();
                }
                else if (operacion == OPERACION.TEXTO)
                {
                    // Insertar texto.
                    CustomLabel customlabel = new CustomLabel();
                    customlabel.Text = AccesoMensajes.ObtenerTraduccion("Texto");
                    customlabel.BackColor = Color.Transparent;
                    customlabel.AutoSize = false;
                    customlabel.ForeColor = this.colorEditFuente.Color;
                    // The label is a child of the picture box, so it is placed at the raw click
                    // position, not the image coordinates computed above.
                    customlabel.Location = ev.Location;
                    customlabel.MinimumSize = new Size(20, 20);
                    customlabel.MaximumSize = new Size(250, 250);
                    customlabel.Size = new Size(54, 54);
                    customlabel.Font = ObtenerFuente();
                    customlabel.Cursor = Cursors.Hand;
                    customlabel.MouseDown += new MouseEventHandler(this.lbl_MouseDown);
                    customlabel.MouseLeave += new EventHandler(this.lbl_MouseLeave);
                    customlabel.SelectionChange += new CustomLabel.SelectionChangeEventHandler(this.lbl_SelectionChange);
                    this.picTeclado.Controls.Add(customlabel);

                    FramedControl fc = new FramedControl(customlabel, true, 5, 6);

                    this.mover.Add(fc, false);
                    // The FramedControl is stored in Tag so deletion and selection can find the
                    // label's Mover entry.
                    customlabel.Tag = fc;

                    // Pasar el label al frente.
                    customlabel.BringToFront();

                    GuardarCopiaControles();
                    picTeclado.Refresh();
                }
                else if (operacion == OPERACION.COLOR)
                {
                    // Capturar color.
                    Color newColor = image.GetPixel(punto.X, punto.Y);
                    colorEditCubo.Color = newColor;
                }
            }
        }

        /// <summary>
        /// Ends any drag. An undo step is stored only when MouseMove reported movement, so a simple
        /// click does not add one.
        /// </summary>
        private void picTeclado_OnMouseUp(object sender, MouseEventArgs e)
        {
            if (moviendo)
            {
                GuardarCopiaControles();
            }

            moviendo = false;
            mover.Release();
        }

        /// <summary>
        /// Mover.Move returns true only while it is dragging a caught frame; the refresh redraws
        /// the frames at their new place.
        /// </summary>
        private void picTeclado_OnMouseMove(object sender, MouseEventArgs e)
        {
            if (mover.Move(e.Location))
            {
                moviendo = true;
                picTeclado.Refresh();
                return;
            }
        }

        /// <summary>
        /// Evento Paint asociado a la imagen del teclado.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picTeclado_OnPaint(object sender, PaintEventArgs e)
        {
            // Draws the frames of all objects registered in the Mover over the picture.
            this.mover.DrawCovers(e.Graphics);
        }

        /// <summary>
        /// Evento SelectionChange asociado a los CustomLabel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_SelectionChange(object sender, EventArgs e)
        {
            colorEditFuente.EditValueChanged -= new EventHandler(font_EditValueChanged);
            fontEdit.EditValueChanged -= new EventHandler(font_EditValueChanged);
            spiFontSize.EditValueChanged -= new EventHandler(font_EditValueChanged);
            chkBold.CheckedChanged -= new EventHandler(chk_CheckedChanged);
            chkItalic.CheckedChanged -= new EventHandler(chk_CheckedChanged);
            chkUnderline.CheckedChanged -= new EventHandler(chk_CheckedChanged);
            txtTexto.TextChanged -= new EventHandler(txtTexto_TextChanged);

            Font font = ((Control)sender).Font;
            this.fontEdit.SelectedItem = font.Name;
            this.spiFontSize.Value = (decimal)font.SizeInPoints;

            if (font.Bold)
            {
                chkBold.Checked = true;
            }
            else
            {
                chkBold.Checked = false;
            }

            if (font.Italic)
            {
                chkItalic.Checked = true;
            }
            else
            {
                chkItalic.Checked = false;
            }

            if (font.Underline)
            {
                chkUnderline.Checked = true;
            }
            else
            {
                chkUnderline.Checked = false;
            }

            this.colorEditFuente.Color = ((Control)sender).ForeColor;
            this.txtTexto.Text = ((Control)sender).Text;
            this.txtTexto.Focus();
            this.txtTexto.TextChanged += new EventHandler(txtTexto_TextChanged);
            colorEditFuente.EditValueChanged += new EventHandler(font_EditValueChanged);
            fontEdit.EditValueChanged += new EventHandler(font_EditValueChanged);
            spiFontSize.EditValueChanged += new EventHandler(font_EditValueChanged);
            chkBold.CheckedChanged += new EventHandler(chk_CheckedChanged);
            chkItalic.CheckedChanged += new EventHandler(chk_CheckedChanged);
            chkUnderline.CheckedChanged += new EventHandler(chk_CheckedChanged);
        }

        /// <summary>
        /// Evento MouseDown asociado a los CustomLabel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dx = e.X;
                dy = e.Y;

                // Seleccionar label.
                foreach (Control c in picTeclado.Controls)
                {
                    if ((c is CustomLabel) && (!c.Equals(sender)))
                    {
                        ((CustomLabel)c).Seleccionado = false;
                    }

                    FramedControl tag = c.Tag as FramedControl;
                    // Every child is assumed to carry a FramedControl in Tag, as set on creation
                    // and on restore.
                    this.mover.ObtenerMovable(tag).Activated = false;
                }

                ((CustomLabel)sender).Seleccionado = !((CustomLabel)sender).Seleccionado;

                if (((CustomLabel)sender).Seleccionado)
                {
                    FramedControl tag = ((CustomLabel)sender).Tag as FramedControl;
                    this.mover.ObtenerMovable(tag).Activated = true;
                }
                else
                {
                    FramedControl tag = ((CustomLabel)sender).Tag as FramedControl;
                    this.mover.ObtenerMovable(tag).Activated = false;
                }

                // Invalidate with true repaints the children too, so the changed selection state
                // is redrawn.
                this.picTeclado.Invalidate(true);
            }
        }

        /// <summary>
        /// Eventos MouseLeave asociado a los CustomLabel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            if (operacion == OPERACION.CUBO)
            {
                this.picTeclado.Cursor = this.cursorCubo;
            }
            else if (operacion == OPERACION.TEXTO)
            {
                this.picTeclado.Cursor = Cursors.Cross;
            }
            else if (operacion == OPERACION.COLOR)
            {
                this.picTeclado.Cursor = this.cursorSelectorColor;
            }
            else
            {
                this.picTeclado.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Evento Click asociado al botón Deshacer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeshacer_Click(object sender, EventArgs e)
        {
            // Index 0 is the state stored by the constructor, so undo stops there.
            if (index >= 1)
            {
                index--;
                RestaurarControles();
            }
        }

        /// <summary>
        /// Evento Click asociado al botón Rehacer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRehacer_Click(object sender, EventArgs e)
        {
            // Redo is possible only while later snapshots exist, that is after an undo with no new
            // edit in between.
            if ((index < arrDeshacer.Count - 1) && (index >= -1))
            {
                index++;
                RestaurarControles();
            }
        }

        /// <summary>
        /// Evento Click asociado al botón Cancelar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when shown modally.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Evento Click asociado al botón Aceptar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Bitmap image = picTeclado.Image as Bitmap;

            float proporcion = this.ObtenerProporcion();
            int offsetminy = this.ObtenerOffsetY();
            int offsetminx = this.ObtenerOffsetX();

            Graphics gr = Graphics.FromImage(image);

            StringFormat sf = new StringFormat();
            sf.FormatFlags = StringFormatFlags.NoClip;
            sf.Trimming = StringTrimming.Character;

            // Insertar texto en la imagen.
            foreach (CustomLabel customLabel in picTeclado.Controls)
            {
                Rectangle rectangulo = customLabel.Bounds;
                rectangulo.Y = rectangulo.Y - offsetminy;
                rectangulo.X = rectangulo.X - offsetminx;
                rectangulo.X = Convert.ToInt16((rectangulo.X * 100) / proporcion);
                rectangulo.Y = Convert.ToInt16((rectangulo.Y * 100) / proporcion);
                rectangulo.Width = Convert.ToInt16((rectangulo.Width * 100) / proporcion);
                rectangulo.Height = Convert.ToInt16((rectangulo.Height * 100) / proporcion);
                // The font size is scaled by the same factor so text keeps its on-screen size
                // relative to the image. Example: a 10 pt label at 65% is drawn at 10 * 100 / 65,
                // about 15.4 pt.
                Font fuente = new Font(customLabel.Font.Name,
                    (customLabel.Font.SizeInPoints * 100) / proporcion,
                    customLabel.Font.Style);

                SolidBrush pincel = new SolidBrush(customLabel.ForeColor);
                gr.DrawString(customLabel.Text, fuente,
                    pincel, rectangulo, sf);
                pincel.Dispose();
                fuente.Dispose();
            }

            gr.Dispose();
            sf.Dispose();
            this.bmpResul = (Bitmap)image;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Evento EditValueChanged asociado a los controles que están directamente
        /// relacionados con la fuente.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void font_EditValueChanged(object sender, EventArgs e)
        {
            Font fuente = ObtenerFuente();

            foreach (CustomLabel lbl in picTeclado.Controls)
            {
                if (lbl.Seleccionado)
                {
                    lbl.Font = fuente;
                    lbl.ForeColor = this.colorEditFuente.Color;
                    lbl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Evento CheckedChange asociado a los controles que están directamente
        /// relacionados con la fuente.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            Font fuente = ObtenerFuente();

            foreach (CustomLabel lbl in picTeclado.Controls)
            {
                if (lbl.Seleccionado)
                {
                    lbl.Font = fuente;
                    lbl.ForeColor = this.colorEditFuente.Color;
                    lbl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Runs on every change of the radio button's check state; the tool value set here drives
        /// the click branch in picTeclado_MouseDown.
        /// </summary>
        private void chkCubo_CheckedChanged(object sender, EventArgs e)
        {
            operacion = OPERACION.CUBO;
            this.picTeclado.Cursor = this.cursorCubo;
        }

        private void chkSelectorColor_CheckedChanged(object sender, EventArgs e)
        {
            operacion = OPERACION.COLOR;
            this.picTeclado.Cursor = this.cursorSelectorColor;
        }

        private void chkTexto_CheckedChanged(object sender, EventArgs e)
        {
            operacion = OPERACION.TEXTO;
            this.picTeclado.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// Deletes the selected labels and stores an undo step only when something was removed.
        /// </summary>
        private void btnEliminar_Click(object sender, EventArgs e){
            if(EliminarSeleccionados()){
                GuardarCopiaControles();
                picTeclado.Refresh();
            }
        }

        /// <summary>
        /// Mirrors the text box into every selected label, so several selected labels all get the
        /// same text.
        /// </summary>
        private void txtTexto_TextChanged(object sender, EventArgs e)
        {
            foreach (CustomLabel lbl in picTeclado.Controls)
            {
                if (lbl.Seleccionado)
                {
                    lbl.Text = this.txtTexto.Text;
                }
            }
        }
        #endregion
    }
}
