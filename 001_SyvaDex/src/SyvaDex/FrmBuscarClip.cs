/*
 * Loads every clip from ClipManager into a scrolling flow panel, wrapping each one in a
 * PanelBorder, and tracks the selection through each panel's Seleccionado flag. Clicking a clip or
 * its border marks that panel, recolours its frames and unmarks the rest. Aceptar copies the first
 * marked panel's clip into ClipSeleccionado and closes with OK, or with Cancel when no panel is
 * marked. The play toggle walks the whole control tree to set every clip ACTIVO or INACTIVO, and
 * closing the form sets them all INACTIVO. The wizard button opens FrmImportarGif and rebuilds the
 * list when a GIF was produced.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyvaDex.Objetos;
using SyvaDex.Clips;
using SyvaDex.Properties;
using DevExpress.XtraEditors;
using SyvaDex.Traducciones;

namespace SyvaDex
{
    public partial class FrmBuscarClip : DevExpress.XtraEditors.XtraForm
    {
        #region Atributos

        List<Clip> lstClips = new List<Clip>();
        /// <summary>
        /// Stays null until Aceptar finds a marked panel, so callers get null after a cancel or an
        /// empty selection.
        /// </summary>
        private Clip clipSeleccionado = null;

        #endregion

        #region Propiedades

        internal Clip ClipSeleccionado
        {
            get { return this.clipSeleccionado; }
        }

        #endregion

        #region Constructores

        public FrmBuscarClip()
        {
            this.InitializeComponent();
            this.Text = MensajesPRISAVIA.BuscarClip;

            // Runs after InitializeComponent because it fills flowLayoutPanel1, which exists only
            // from then on.
            CargarClips();
        }

        #endregion

        #region Eventos

        private void clip_Click(object sender, EventArgs e)
        {
            ((PanelBorder)((Clip)sender).Parent).Seleccionado = true;
            // The clip's Parent is the PanelBorder that CargarClips built, so the casts hold. The
            // panel is passed as the exception so it keeps its new mark while the others are
            // cleared.
            CambiarColor((Clip)sender, ((PanelBorder)((Clip)sender).Parent).Seleccionado);
            DeseleccionarTodos(((Clip)sender).Parent);
        }

        private void pb_Click(object sender, EventArgs e)
        {
            ((PanelBorder)sender).Seleccionado = true;
            // Controls[0] is the clip, the only child each panel receives in CargarClips.
            CambiarColor((Clip)((PanelBorder)sender).Controls[0], ((PanelBorder)sender).Seleccionado);
            DeseleccionarTodos((Control)sender);
        }

        private void btnPrimero_Click(object sender, EventArgs e)
        {
            flowLayoutPanel1.VerticalScroll.Value = flowLayoutPanel1.VerticalScroll.Minimum;
            flowLayoutPanel1.VerticalScroll.Value = flowLayoutPanel1.VerticalScroll.Minimum;
        }

        private void btnArriba_Click(object sender, EventArgs e)
        {
            // Steps up one LargeChange only if that stays at or above Minimum, and otherwise snaps
            // to the top. Example: Value 50, LargeChange 100, Minimum 0 gives -50, so
            // btnPrimero_Click runs.
            if (flowLayoutPanel1.VerticalScroll.Value - flowLayoutPanel1.VerticalScroll.LargeChange >= flowLayoutPanel1.VerticalScroll.Minimum)
            {
                int nuevoValor = flowLayoutPanel1.VerticalScroll.Value - flowLayoutPanel1.VerticalScroll.LargeChange;
                flowLayoutPanel1.VerticalScroll.Value = nuevoValor;
                flowLayoutPanel1.VerticalScroll.Value = nuevoValor;
            }
            else
                this.btnPrimero_Click(null, null);
        }

        private void btnAbajo_Click(object sender, EventArgs e)
        {
            // Example: Value 900, LargeChange 200, Maximum 1000 gives 1100, which is past Maximum,
            // so it jumps to the end instead.
            if (flowLayoutPanel1.VerticalScroll.Value + flowLayoutPanel1.VerticalScroll.LargeChange <= flowLayoutPanel1.VerticalScroll.Maximum)
            {
                int nuevoValor = flowLayoutPanel1.VerticalScroll.Value + flowLayoutPanel1.VerticalScroll.LargeChange;
                flowLayoutPanel1.VerticalScroll.Value = nuevoValor;
                flowLayoutPanel1.VerticalScroll.Value = nuevoValor;
            }
            else
                this.btnUltimo_Click(null, null);
        }

        private void btnUltimo_Click(object sender, EventArgs e)
        {
            flowLayoutPanel1.VerticalScroll.Value = flowLayoutPanel1.VerticalScroll.Maximum;
            flowLayoutPanel1.VerticalScroll.Value = flowLayoutPanel1.VerticalScroll.Maximum;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.clipSeleccionado = null;
            // Every child is a PanelBorder added by CargarClips. The first marked one wins.
            foreach (PanelBorder pb in flowLayoutPanel1.Controls)
            {
                if (pb.Seleccionado)
                {
                    this.clipSeleccionado = (Clip)pb.Controls[0];
                    break;
                }
            }

            if (this.clipSeleccionado != null)
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.Cancel;
        }

        private void chkPlay_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPlay.Checked)
            {
                // Starts from the form itself so the recursion reaches clips nested inside the
                // panels inside flowLayoutPanel1.
                CambiarEstadoClips(this, Objeto.ESTADO.ACTIVO);
                ((SimpleButton)chkPlay).Image = Resources.media_stop_red;
            }
            else
            {
                CambiarEstadoClips(this, Objeto.ESTADO.INACTIVO);
                ((SimpleButton)chkPlay).Image = Resources.media_play_green;
            }
        }

        private void FrmBuscarClip_FormClosing(object sender, FormClosingEventArgs e)
        {
            CambiarEstadoClips(this, Objeto.ESTADO.INACTIVO);
        }

        /// <summary>
        /// - Mostramos el formulario para generar los clips
        /// </summary>
        private void btnAsistente_CheckedChanged(object sender, EventArgs e)
        {
            FrmImportarGif f = new FrmImportarGif();
            // Modal, so the reload waits until the wizard closes. Rebuilding the panels also drops
            // any current selection.
            f.ShowDialog(this);
            if (f.GifGenerado)
            {
                this.CargarClips();
            }
        }
        #endregion

        #region Funciones

        private void DeseleccionarTodos(Control excepcion)
        {
            foreach (PanelBorder pb in flowLayoutPanel1.Controls)
            {
                // Compared with Equals against panels, so callers must pass the panel and not the
                // clip, or every mark would be cleared.
                if (!pb.Equals(excepcion) && pb.Seleccionado)
                {
                    pb.Seleccionado = false;
                    CambiarColor((Clip)pb.Controls[0], false);
                }
            }
        }

        /// <summary>
        /// Sets the state on the control itself if it is a Clip. It then recurses into children
        /// that have children of their own and sets childless Clips directly.
        /// </summary>
        private void CambiarEstadoClips(Control control, Objeto.ESTADO estado)
        {
            if (control is Clip)
                ((Clip)control).Estado = estado;

            if (control.Controls.Count > 0)
            {
                foreach (Control c in control.Controls)
                {
                    if (c.Controls.Count > 0)
                        CambiarEstadoClips(c, estado);
                    else if (c is Clip)
                        ((Clip)c).Estado = estado;
                }
            }
        }

        private void CambiarColor(Clip clip, bool seleccionado)
        {
            Color color;
            if (!seleccionado)
                color = Publicidad.ColorDisplayAzul;
            else
                color = Color.DarkRed;

            foreach (Bitmap b in clip.LstImagenes)
            {
                System.Drawing.Imaging.ColorPalette paleta = b.Palette;
                // In each frame, the palette entry holding ColorPixelDisplayAzul is kept and the
                // other of entries 0 and 1 takes the border colour.
                if (paleta.Entries[0].ToArgb().Equals(Publicidad.ColorPixelDisplayAzul.ToArgb()))
                    paleta.Entries[1] = color;
                else
                    paleta.Entries[0] = color;
                // The Bitmap.Palette getter returns a copy, so the edit only takes effect once it
                // is assigned back.
                b.Palette = paleta;
            }
        }

        private void CargarClips()
        {
            lstClips.Clear();
            CambiarEstadoClips(flowLayoutPanel1, Objeto.ESTADO.INACTIVO);
            List<Control> anteriores = new List<Control>();
            foreach (Control ctl in flowLayoutPanel1.Controls)
                anteriores.Add(ctl);
            // Removes the old panels before the list is replaced, so a reload after the wizard
            // does not duplicate entries.
            flowLayoutPanel1.Controls.Clear();
            foreach (Control ctl in anteriores)
                ctl.Dispose();
            lstClips = ClipManager.ObtenerTodosLosClips();
            foreach (Clip c in lstClips)
            {
                PanelBorder pb = new PanelBorder();
                pb.BackColor = Color.Transparent;
                pb.Controls.Add(c);
                pb.Cursor = Cursors.Hand;
                pb.Click += new EventHandler(this.pb_Click);
                pb.Size = new Size(260, 80);

                c.Click += new EventHandler(this.clip_Click);
                // Centres the clip in the 260x80 panel. For example, a 200x60 clip lands at
                // (30,10).
                c.Location = new Point((pb.Width - c.Width) / 2, (pb.Height - c.Height) / 2);

                flowLayoutPanel1.Controls.Add(pb);
            }
        }

        #endregion
    }
}
