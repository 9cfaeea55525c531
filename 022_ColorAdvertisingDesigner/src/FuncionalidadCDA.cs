/*
 * Provides the two panel controls of the image designer, plus a culture type whose display name
 * also shows the culture code. PanelImagen tiles stand for stored library images: a tile with an
 * image can be dragged, carrying its logo number as an int, and an empty tile opens the image
 * editor when clicked. PanelSecuencia slots accept those drops and record each placed number in a
 * static list shared by all slots. Tiles read that list to draw a check mark on images already in
 * the sequence. Both controls look up rows in FrmPrincipal.DtLogos, using the column suffix
 * FrmPrincipal.textoTipo, so deleting a tile's rows makes every slot that pointed at it repaint as
 * empty.
 */
using Indexando;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

using DevExpress.XtraTreeList.Nodes;

namespace ColorAdvertisingDesigner
{
    /// <summary>
    /// A CultureInfo whose extra property gives a display label that combines the native name with
    /// the culture code.
    /// </summary>
    public class CultureInfoAdvanced : System.Globalization.CultureInfo
    {
        public CultureInfoAdvanced(string name_):
            base(name_)
        { }

        public string NativeNameAdvanced
        {
            get
            {
                // Appends the culture code in parentheses to the native name, so two cultures with
                // similar native names stay distinct in a list.
                return NativeName + " (" + Name + ")";
            }
        }
    }

    /// <summary>
    /// A library tile. It is only a drag source (AllowDrop is false), and its delete button and
    /// check box appear only while it holds an image.
    /// </summary>
    [System.ComponentModel.DesignerCategory("DalbebexImage")]
    [System.ComponentModel.ToolboxItem(false)]
    internal class PanelImagen : CustomPanel
    {
        #region Delegados y eventos

        public delegate void ImageDeleteEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised after a confirmed delete. The sender is the deleted logo number, boxed as an int,
        /// not the panel.
        /// </summary>
        public event ImageDeleteEventHandler ImageDelete;


        #endregion

        #region Contoles ocultos
        
        /// <summary>
        /// Shown and hidden together with btnBorrar by CargarBotonesEdicion. Checked reads and
        /// writes it directly.
        /// </summary>
        private CheckEdit chkSeleccionado;
        private ButtonEdit btnBorrar;

        #endregion

        #region Propiedades

        public int NumeroLogo
        {
            get
            {
                return numeroLogo;
            }
            set
            {
                numeroLogo = value;
                // Setting the number reloads the image through FrmPrincipal.ObtenerLogo. The
                // BackgroundImage setter then shows or hides the edit buttons.
                Bitmap img = FrmPrincipal.ObtenerLogo(numeroLogo);
                BackgroundImage = img;
            }
        }

        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
                // Every image change, including clearing it to null, goes through here, so the
                // button visibility always matches whether an image is present.
                CargarBotonesEdicion();
            }
        }

        public bool Checked
        {
            get
            {
                return chkSeleccionado.Checked;
            }
            set
            {
                chkSeleccionado.Checked = value;
            }
        }

        /// <summary>
        /// One editor form shared by all tiles. It is created on the first click with the display
        /// type at that moment; later clicks only change its NumeroLogo.
        /// </summary>
        public static FrmImagen frmImagen;
        #endregion

        #region Constructores

        public PanelImagen()
        {
            InitializeComponent();
        }

        public PanelImagen(int numeroLogo_)
        {
            InitializeComponent();
            NumeroLogo = numeroLogo_;
        }

        #endregion

        #region Metodos

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BackgroundImage == null)
            {
                // An empty tile draws a translucent gray fill and a plus sign made of a vertical
                // bar and a horizontal bar. On a 100x80 tile the vertical bar is 10x40 at (45,20)
                // and the horizontal bar is 40x10 at (30,35).
                Color transparent = Color.FromArgb(64, Color.DarkGray);
                SolidBrush transparentBrush = new SolidBrush(transparent);
                e.Graphics.FillRectangle(transparentBrush, new Rectangle(0, 0, Width, Height));
                int anchoComoMarcador = Width / 10;
                int altoComoMarcador = Height / 2;
                Rectangle rectScroll = new Rectangle((Width - anchoComoMarcador) / 2, (Height - altoComoMarcador) / 2, anchoComoMarcador, altoComoMarcador);
                Rectangle rectScroll2 = new Rectangle((Width - altoComoMarcador) / 2, (Height - anchoComoMarcador) / 2, altoComoMarcador, anchoComoMarcador);
                e.Graphics.FillRectangle(Brushes.DarkGray, rectScroll);
                e.Graphics.FillRectangle(Brushes.DarkGray, rectScroll2);
            }
            else
                if (PanelSecuencia.LstNumeroLogos.Contains(numeroLogo))
                {
                    // The check mark is drawn only when this logo number is in the sequence list.
                    // It sits in the bottom-right corner with a 1 px margin.
                    Image imgSelect = Properties.Resources.check;
                    Point startPoint = new Point(this.Width - imgSelect.Width - 1, this.Height - imgSelect.Height - 1); 
                    e.Graphics.DrawImageUnscaled(imgSelect, startPoint);
                }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The hand cursor marks empty tiles, where a click opens the editor.
            if (BackgroundImage == null)
            {
                Cursor = Cursors.Hand;
            }
            else
                Cursor = Cursors.Default;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            Cursor = Cursors.Default;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left && BackgroundImage != null)
            {
                // The data is the boxed int logo number. PanelSecuencia.OnDragDrop reads it with
                // GetData(typeof(int)).
                DoDragDrop(numeroLogo, DragDropEffects.All);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (BackgroundImage == null)
            {
                // The slot number comes from the tile's position among its siblings, plus one, not
                // from numeroLogo. The third tile opens the editor for number 3.
                int indice = Parent.Controls.IndexOf(this) + 1;
                
                if (frmImagen == null)
                {
                    frmImagen = new FrmImagen(indice, FrmPrincipal.tipoDisplay);
                }
                else
                {
                    frmImagen.NumeroLogo = indice;
                }
                
                // The editor is modal, so ImagenGrabada and BmpResul are read only after the user
                // closes it.
                frmImagen.ShowDialog(FindForm());
                if (frmImagen.ImagenGrabada)
                {
                        // Only the displayed image is replaced here. numeroLogo is not assigned on
                        // this path.
                        BackgroundImage = frmImagen.BmpResul;
                        //Mostrar en el panel la informacion de la imagen
                        (FindForm() as FrmPrincipal).MostrarPropiedadesImagen(indice);
                }
            }
            else
            {
                // A filled tile click only shows its properties for the position-based index.
                int indice = Parent.Controls.IndexOf(this) + 1;
                (FindForm() as FrmPrincipal).MostrarPropiedadesImagen(indice);
            }
        }

        /// <summary>
        /// After a Yes confirmation, removes every trace of this logo number. It deletes the
        /// database rows, the in-memory table rows and the sequence list entries, then clears the
        /// tile and notifies listeners.
        /// </summary>
        private void btnBorrar_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show(Traducciones.MensajesCDA.SeguroBorrar, Traducciones.MensajesCDA.TituloMensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                (FindForm() as FrmPrincipal).VaciarMostrarPropiedades();

                // Deletes the stored rows whose order column for the current display type equals
                // this tile's number.
                BD.AccesoDatosGenerico.EjecutaNonQuery("delete from dat_logos_publicidad where Orden" + FrmPrincipal.textoTipo + " = " + numeroLogo);

                // Matching table rows are removed as well. Sequence slots look up DtLogos when
                // they paint, so they then show the placeholder instead of the image.
                DataRow[] dr = FrmPrincipal.DtLogos.Select("Orden" + FrmPrincipal.textoTipo + "=" + numeroLogo);
                for (int i = 0; i < dr.Length; i++)
                    FrmPrincipal.DtLogos.Rows.Remove(dr[i]);

                // Uses RemoveAll, not Remove, because the same number can appear in the list
                // several times when the logo was placed in several slots.
                PanelSecuencia.LstNumeroLogos.RemoveAll(Match);

                // Commits the remaining rows so the table holds no pending changes.
                FrmPrincipal.DtLogos.AcceptChanges();

                // Clearing the image also hides the delete button and the check box through the
                // BackgroundImage setter.
                BackgroundImage = null;

                if (ImageDelete != null)
                {
                    ImageDelete(numeroLogo, new EventArgs());
                }
                // Invalidates the whole form with its children, so every slot and every tile check
                // mark redraws from the updated table and list.
                FindForm().Invalidate(true);
            }
        }

        /// <summary>
        /// Both child controls start hidden. TabIndex int.MaxValue puts the delete button last in
        /// tab order.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBorrar = new DevExpress.XtraEditors.ButtonEdit();
            this.chkSeleccionado = new DevExpress.XtraEditors.CheckEdit();
            this.SuspendLayout();
            // 
            // btnBorrar
            // 
            this.btnBorrar.Properties.AllowFocused = false;
            this.btnBorrar.Location = new System.Drawing.Point(0, 0);
            this.btnBorrar.Name = "btnEditar";
            this.btnBorrar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnBorrar.Properties.Appearance.Options.UseBackColor = true;
            this.btnBorrar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnBorrar.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Delete;
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            this.btnBorrar.Size = new System.Drawing.Size(19, 19);
            this.btnBorrar.Text = "";
            this.btnBorrar.TabIndex = int.MaxValue;
            this.btnBorrar.Visible = false;
            // 
            // chkSeleccionado
            // 
            this.chkSeleccionado.Properties.AllowFocused = false;
            this.chkSeleccionado.Location = new System.Drawing.Point(1, 1);
            this.chkSeleccionado.Name = "chkSeleccionado";
            this.chkSeleccionado.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.chkSeleccionado.Properties.Appearance.Options.UseBackColor = true;
            this.chkSeleccionado.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.chkSeleccionado.Size = new System.Drawing.Size(20, 19);
            this.chkSeleccionado.Text = "";
            this.chkSeleccionado.TabIndex = 0;
            this.chkSeleccionado.Visible = false;
            // 
            // PanelImagen
            // 
            this.Controls.Add(this.btnBorrar);
            this.Controls.Add(this.chkSeleccionado);
            this.AllowDrop = false;
            this.ResumeLayout(false);

        }

        private void CargarBotonesEdicion()
        {
            if (BackgroundImage != null)
            {
                // Places the delete button at the top-right with a 1 px margin. The position uses
                // the width at the moment the image is set and is not updated on resize.
                btnBorrar.Left = this.Width - btnBorrar.Width - 1;
                btnBorrar.Top = 1;
                btnBorrar.Visible = true;
                chkSeleccionado.Visible = true;
            }
            else
            {
                btnBorrar.Visible = false;
                chkSeleccionado.Visible = false;
            }

        }

        /// <summary>
        /// Predicate for RemoveAll that matches entries equal to this tile's logo number.
        /// </summary>
        private bool Match(int numero)
        {
            if (numeroLogo == numero)
                return true;
            return false;
        }
        #endregion
    }

    /// <summary>
    /// One numbered slot in the playback sequence. Its displayed index is its position in the
    /// parent's control collection plus one, so reordering or removing slots renumbers the ones
    /// that follow. The parent holds only slots, at most 200.
    /// </summary>
    [System.ComponentModel.DesignerCategory("DalbebexImage")]
    [System.ComponentModel.ToolboxItem(false)]
    internal class PanelSecuencia : CustomPanel
    {
        #region Propiedades

        /// <summary>
        /// Every logo number assigned to any slot, shared by all instances. It can hold duplicates,
        /// and the library tiles read it to draw their check marks.
        /// </summary>
        public static List<int> LstNumeroLogos
        {
            get
            {
                return PanelSecuencia.lstNumeroLogos;
            }
        }

        public int NumeroLogo
        {
            get
            {
                return numeroLogo;
            }
            set
            {
                // int.MinValue marks a slot with no logo and is never recorded. Any other value is
                // appended even if already present, and a replaced value is not removed here.
                if (!(value == int.MinValue))
                    PanelSecuencia.lstNumeroLogos.Add(value);
                numeroLogo = value;
                this.Invalidate();
            }
        }
        #endregion

        private static List<int> lstNumeroLogos = new List<int>();

        /// <summary>
        /// Only the font's name and style are kept; each paint replaces it with a size derived from
        /// the slot width.
        /// </summary>
        private Font fuenteIndice = new Font("Tahoma", 10, FontStyle.Bold);
        private SolidBrush colorFondo = new SolidBrush(Color.FromArgb(64, Color.DarkGray));

        /// <summary>
        /// True between drag enter and drag leave or drop. OnPaint uses it to tint the slot.
        /// </summary>
        bool onDrag;

        #region Contoles ocultos
        DevExpress.XtraEditors.ButtonEdit btnBorrar;
        #endregion

        #region Constructores
        public PanelSecuencia()
        {
            this.AllowDrop = true;
            btnBorrar = new DevExpress.XtraEditors.ButtonEdit();
            btnBorrar.Properties.AllowFocused = false;
            // The initial position comes from the default width. The top-right anchor then keeps
            // the button at the right edge as the slot is resized.
            btnBorrar.Location = new System.Drawing.Point(this.Width - 20, 2);
            btnBorrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBorrar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            btnBorrar.Properties.Appearance.Options.UseBackColor = true;
            btnBorrar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            btnBorrar.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Delete;
            btnBorrar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            btnBorrar.Click += new EventHandler(btnBorrar_Click);
            btnBorrar.Size = new System.Drawing.Size(19, 19);
            btnBorrar.Text = "";
            btnBorrar.TabIndex = 0;
            btnBorrar.Visible = false;
            this.Controls.Add(btnBorrar);
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Invalidates the whole form, not only this slot, because an insert or move shifts the
        /// index numbers of other slots.
        /// </summary>
        private void RefrescarPantalla()
        {
            Form f = FindForm();
            if (f != null)
                f.Invalidate(true);
        }

        /// <summary>
        /// True only when DtLogos still has a row for this slot's number. A slot whose image was
        /// deleted from the library therefore counts as empty.
        /// </summary>
        private bool ContieneLogo()
        {
            DataRow[] dr = FrmPrincipal.DtLogos.Select("Orden"+ FrmPrincipal.textoTipo + " = " + NumeroLogo);
            if (dr.Length > 0)
                return true;
            else
                return false;
        }

        #region Eventos
        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            onDrag = false;
            this.Invalidate();
        }

        /// <summary>
        /// The effect only changes the cursor feedback. Move for a slot that holds a stored logo,
        /// Copy otherwise.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            if (ContieneLogo())
                drgevent.Effect = DragDropEffects.Move;
            else
                drgevent.Effect = DragDropEffects.Copy;
            onDrag = true;
            this.Invalidate();
        }
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            // A dragged slot's data format is its type name, which contains "PanelSecuencia". A
            // library tile's data is a plain int.
            string[] formats = drgevent.Data.GetFormats();

            // Si es de este mismo panel
            if (formats.Length > 0 && formats[0].Contains("PanelSecuencia"))
            {
                // On an empty target, a new slot with the dragged number is inserted at the
                // target's position and the dragged slot stays where it is. On a filled target,
                // the dragged slot itself moves to that position and the slots between shift by
                // one.
                PanelSecuencia panel = (PanelSecuencia)drgevent.Data.GetData(typeof(PanelSecuencia));
                //Es un panel arrastrado, swaping it position
                // Si el panel es el arrastrable no el contenedor
                // At 200 slots an empty target takes the number in place, as a dropped tile does.
                if (NumeroLogo == int.MinValue && Parent.Controls.Count == 200)
                {
                    NumeroLogo = panel.NumeroLogo;
                }
                else if (NumeroLogo == int.MinValue)
                {
                    PanelSecuencia nuevopanel = new PanelSecuencia();
                    nuevopanel.NumeroLogo = panel.NumeroLogo;
                    Parent.Controls.Add(nuevopanel);
                    Parent.Controls.SetChildIndex(nuevopanel, Parent.Controls.IndexOf(this));
                }
                else
                {
                    Parent.Controls.SetChildIndex(panel, Parent.Controls.IndexOf(this));
                }

            }
            else
            {
                // Data that is not an int fails the parse, and nothing is added.
                int numero = 0;
                //Es un numero, haciendo operaciones para simular el swap
                if (int.TryParse(Convert.ToString(drgevent.Data.GetData(typeof(int))), out numero))
                {
                    // With the parent already at 200 slots, the drop overwrites this slot's number
                    // instead of inserting, so the count never exceeds 200.
                    if (this.Parent.Controls.Count == 200)
                    {
                        NumeroLogo = numero;
                    }
                    else
                    {
                        // Below the cap, the new slot takes this slot's position, and this slot
                        // and those after it move down by one.
                        PanelSecuencia pnl = new PanelSecuencia();
                        pnl.NumeroLogo = numero;
                        this.Parent.Controls.Add(pnl);
                        this.Parent.Controls.SetChildIndex(pnl, this.Parent.Controls.IndexOf(this));
                    }
                }
            }

            onDrag = false;
            RefrescarPantalla();
        }
        //Pintar la informacion sobre el logo
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DataRow[] dr = FrmPrincipal.DtLogos.Select("Orden" + FrmPrincipal.textoTipo + "=" + NumeroLogo);
            Bitmap img = null;
            if (dr.Length > 0)
            {
                // The image bytes are read from the Bmp column for the current display type. The
                // delete button is shown only while such a row exists.
                img = new Bitmap(new MemoryStream((byte[])dr[0]["Bmp" + FrmPrincipal.textoTipo]));
                btnBorrar.Visible = true;
            }
            else
            {
                btnBorrar.Visible = false;
            }

            //Si la imagen existe la dibuja
            if (img == null)
            {
                Rectangle fondo = new Rectangle(0, 0, this.Width, this.Height);
                e.Graphics.FillRectangle(colorFondo, fondo);
                StringFormat format = new StringFormat();
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Center;
                // Placeholder text size is a tenth of the width minus 2. A 120 px slot gets 10 pt.
                fuenteIndice = new Font(fuenteIndice.Name, (this.Width / 10) - 2, fuenteIndice.Style);
                e.Graphics.DrawString(Traducciones.MensajesCDA.ArrastreImagen, fuenteIndice, Brushes.DarkGray, fondo, format);

            }
            else
            {
                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;

                //Redimensionar la imagen y asi poder dibujarla completa
                // The decoded image and then the scaled copy are disposed once used, as each
                // repaint makes new ones.
                Bitmap decodificada = img;
                img = ImagePalettized.EscalarImagen(img, this.Width, this.Height);
                decodificada.Dispose();
                // The image is scaled to fit and then centered. A 120x90 slot with a 120x60 scaled
                // image draws it at (0,15).
                int posX = (this.Width - img.Width) / 2;
                int posY = (this.Height - img.Height) / 2;

                e.Graphics.DrawImageUnscaled(img, posX, posY);
                img.Dispose();
            }
            // Dibujando el indice
            if (this.Parent != null)
            {
                // The index font is a tenth of the width, so a 120 px slot gets 12 pt.
                fuenteIndice = new Font(fuenteIndice.Name, this.Width / 10, fuenteIndice.Style);
                int indice = Parent.Controls.IndexOf(this) + 1;
                Rectangle fondoTexto = new Rectangle();
                fondoTexto.Location = new Point(1, 1);
                // The index backing rectangle is sized to the measured text plus 1 px each way, at
                // (1,1).
                fondoTexto.Size = e.Graphics.MeasureString(indice.ToString(), fuenteIndice).ToSize();
                fondoTexto.Width++;
                fondoTexto.Height++;
                e.Graphics.FillRectangle(Brushes.WhiteSmoke, fondoTexto);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString(indice.ToString(), fuenteIndice, Brushes.Gray, fondoTexto, format);
            }

            //Sombreado al hacer drag sobre el panel
            if (onDrag == true)
            {
                // A half-transparent dark red overlay marks the slot under the cursor during a
                // drag.
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(128, Color.DarkRed)), this.ClientRectangle);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // A slot starts a drag of itself only when it holds a stored logo. OnDragDrop
            // recognises this by its type-name format.
            if (e.Button == MouseButtons.Left && ContieneLogo())
            {
                //Se el panel tiene algo aprieto hacer un dragndrop
                DoDragDrop(this, DragDropEffects.All);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Clears the properties pane of the hosting FrmPrincipal.
            base.OnClick(e);
            (FindForm() as FrmPrincipal).VaciarMostrarPropiedades();
        }
        #endregion

        /// <summary>
        /// Removes this slot from the sequence and its number from the shared list. List.Remove
        /// drops only the first occurrence, so other slots holding the same number keep their
        /// entries.
        /// </summary>
        private void btnBorrar_Click(object sender, EventArgs e)
        {
            // The parent is kept before removal because Parent no longer points to it once the
            // slot is removed.
            Control containerControl = this.Parent;
            if (PanelSecuencia.lstNumeroLogos.Contains(NumeroLogo))
                PanelSecuencia.lstNumeroLogos.Remove(NumeroLogo);
            this.Parent.Controls.Remove(this);
            // When a full sequence of 200 drops to 199 and the last remaining slot is filled, an
            // empty slot is appended at the end. This restores 200 slots with a free drop target
            // at the end.
            if (containerControl.Controls.Count == 199 && ((PanelSecuencia)containerControl.Controls[198]).NumeroLogo != int.MinValue)
            {
                PanelSecuencia panel = new PanelSecuencia();
                containerControl.Controls.Add(panel);
                containerControl.Controls.SetChildIndex(panel, 199);
            }

            // The form is reached through the kept container, since this slot is no longer in the
            // form.
            Form f = containerControl.FindForm();
            if (f != null)
                f.Invalidate(true);
        }
        #endregion
    }
}
