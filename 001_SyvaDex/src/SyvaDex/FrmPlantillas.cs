/*
 * Shows every stored screen template as a clickable preview and returns the path of the one the
 * user picks. At load, each template file becomes a Publicidad control. That control and its
 * PictureBox preview point at each other through their Tag properties. Clicking a stopped preview
 * places the Publicidad inside it and plays it. When playback ends or the template is clicked,
 * publi_RunFinish removes the control and redraws the still preview. The estado field allows only
 * one template to play at a time, and the tick boxes allow at most one to be selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using SyvaDex.Objetos;
using SyvaDex.Traducciones;

namespace SyvaDex
{
  public partial class FrmPlantillas : XtraForm
  {
    #region Propiedades

    /// <summary>
    /// Built once when the type is first used, from the executable's folder.
    /// </summary>
    private static readonly String rutaPlantillas = Application.StartupPath + "\\Templates\\";
    public String RutaPlantillaSelec { get { return this.rutaPlantillaSelec; } }

    /// <summary>
    /// The field below starts as PARADO because that member is 0.
    /// </summary>
    private enum ESTADO { PARADO = 0, REPRODUCIENDO = 1 };
    private ESTADO estado;

    private String rutaPlantillaSelec = String.Empty;
    #endregion

    #region Constructor

    public FrmPlantillas()
    {
      this.InitializeComponent();
			this.Text = MensajesPRISAVIA.Plantillas;
      this.CargarPlantillas();
    }
    #endregion

    #region Métodos

    /// <summary>
    /// Lee las plantillas de pantallas del directorio correspondiente.
    /// </summary>
    private void CargarPlantillas()
    {
      // Directory.GetFiles throws if the Templates folder does not exist. With no .txt files the
      // panel stays empty.
      String[] files = Directory.GetFiles(rutaPlantillas, "*.txt");

      foreach (String file in files)
      {
        // Each template loads at model M_500 with a scale factor of 1, and the preview is drawn
        // from its current scene.
        Publicidad publi = new Publicidad(Publicidad.MODELO.M_500);
        publi.Cursor = Cursors.Hand;
        publi.Factor = 1;
        publi.Open(file);

        PictureBox pb = new PictureBox();
        pb.Tag = publi;
        pb.Cursor = Cursors.Hand;
        pb.Size = new Size(294, 74);

        DevExpress.XtraEditors.CheckEdit chk = new DevExpress.XtraEditors.CheckEdit();
        chk.Name = "chk";
        chk.Properties.AutoWidth = true;
        // Centres the box vertically in the 74-pixel preview; with a 19-pixel-high box, (74 - 19)
        // / 2 = 27.
        chk.Location = new Point(3, (pb.Height - chk.Height) / 2);
        chk.Text = String.Empty;

        chk.CheckedChanged += new EventHandler(this.chkSeleccionar_CheckedChanged);

        pb.Controls.Add(chk);

        // The preview must already contain the "chk" box, because the image reads its state.
        Bitmap bmp = this.ObtenerImagenBloqueoPlay(pb);
        pb.BackgroundImage = bmp;
        pb.BackgroundImageLayout = ImageLayout.Stretch;
        pb.Click += new EventHandler(this.pb_Click);

        // Enganchar el evento click de la publicidad
        this.EngancharEventoClicPublicidad(publi);
        // The two Tags link the preview and the template both ways. The handlers use this link to
        // find one from the other.
        publi.RunFinish += new Publicidad.RunFinishChangedEventHandler(this.publi_RunFinish);
        publi.Tag = pb;
        flowLayoutPanel1.Controls.Add(pb);
      }
    }

    /// <summary>
    /// Subscribes the template, each of its scenes and each of their objects, so that releasing the
    /// mouse anywhere on a playing template stops it.
    /// </summary>
    private void EngancharEventoClicPublicidad(Publicidad publi)
    {
      publi.MouseUp += new MouseEventHandler(this.publi_MouseUp);
      foreach (Escena lstEscena in publi.LstEscenas)
      {
        lstEscena.MouseUp += new MouseEventHandler(this.publi_MouseUp);
        foreach (Objeto lstObjeto in lstEscena.LstObjetos)
        {
          lstObjeto.MouseUp += new MouseEventHandler(this.publi_MouseUp);
        }
      }
    }

    /// <summary>
    /// Finds the Publicidad that owns the sender: a scene's parent, or an object's grandparent. It
    /// then stops the template and restores the preview at once, without waiting for playback to
    /// end on its own.
    /// </summary>
    private void publi_MouseUp(object sender, MouseEventArgs e)
    {
      Publicidad publi = null;

      if (sender is Publicidad)
      {
        publi = sender as Publicidad;
      }
      else if (sender is Escena)
      {
        publi = ((Escena)sender).Parent as Publicidad;
      }
      else if (sender is Objeto)
      {
        publi = ((Objeto)sender).Parent.Parent as Publicidad;
      }
      if (publi != null)
      {
        publi.Stop = true;
        this.publi_RunFinish(publi, new EventArgs());
      }
    }

    /// <summary>
    /// Obtiene el objeto seleccionado para reproducirlo.
    /// </summary>
    private Publicidad ObtenerPublicidadSeleccionada()
    {
      // Returns the first preview whose box is ticked, or null when none is ticked. The tick
      // handler keeps at most one ticked.
      Publicidad objPublicidad = null;

      foreach (PictureBox picPanPubli in this.flowLayoutPanel1.Controls)
      {
        if (((DevExpress.XtraEditors.CheckEdit)picPanPubli.Controls["chk"]).Checked)
        {
          objPublicidad = picPanPubli.Tag as Publicidad;
          break;
        }
      }
      return objPublicidad;
    }

    private Bitmap ObtenerImagenBloqueoPlay(PictureBox picPubli)
    {
      Publicidad objPublicidad = picPubli.Tag as Publicidad;

      DevExpress.XtraEditors.CheckEdit chk = (DevExpress.XtraEditors.CheckEdit)picPubli.Controls["chk"];

      // An unticked preview is covered by a dark grey layer at alpha 180; a ticked one gets a
      // fully transparent layer, so the selected template stands out.
      int opacityCapaPlay = 180;
      if (chk.Checked)
      {
        opacityCapaPlay = 0;
      }
      Bitmap bmp = objPublicidad.EscenaActual.GetBitmap();
      using (Graphics g = Graphics.FromImage(bmp))
      {
        using (SolidBrush capa = new SolidBrush(Color.FromArgb(opacityCapaPlay, Color.DarkGray)))
          g.FillRectangle(capa, new Rectangle(0, 0, bmp.Width, bmp.Height));

        Point[] points = new Point[3];
        Size sizePlay = new Size(40,40);
        // The play triangle spans 40 pixels each side of the centre. On a 200x100 bitmap its
        // corners are (60,10), (60,90) and (140,50).
        points[0] = new Point(bmp.Width / 2 - sizePlay.Width, bmp.Height / 2 - sizePlay.Height);
        points[1] = new Point(bmp.Width / 2 - sizePlay.Width, bmp.Height / 2 + sizePlay.Height);
        points[2] = new Point(bmp.Width / 2 + sizePlay.Width, bmp.Height / 2);

        // The gradient runs between the two left corners, so the shading changes from top to
        // bottom.
        using (LinearGradientBrush brush = new LinearGradientBrush(points[0], points[1], Color.FromArgb(210, Color.Green), Color.FromArgb(210, Color.DarkGreen)))
          g.FillPolygon(brush, points);
        using (Pen pen = new Pen(Color.FromArgb(240, Color.DarkGreen), 2))
          g.DrawPolygon(pen, points);
        g.Dispose();
      }
      return bmp;
    }

    /// <summary>
    /// Método que busca si hay una publicidad reproduciendose previamente y la para.
    /// </summary>
    private void PararReproducciones()
    {
      // Stops only the first template found outside design mode and returns. The estado field is
      // reset only when that template's RunFinish fires.
      if (this.estado == ESTADO.REPRODUCIENDO)
      {
        foreach (PictureBox picPan in flowLayoutPanel1.Controls)
        {
          Publicidad publi = picPan.Tag as Publicidad;
          if (!publi.ModoDisenio)
          {
            publi.Stop = true;
            return;
          }
        }
      }
    }
    #endregion

    #region Eventos

    /// <summary>
    /// Keeps the selection to a single template.
    /// </summary>
    private void chkSeleccionar_CheckedChanged(object sender, EventArgs e)
    {
      if (((DevExpress.XtraEditors.CheckEdit)sender).Checked)
      {
        foreach (PictureBox picPan in flowLayoutPanel1.Controls)
        {
          DevExpress.XtraEditors.CheckEdit chk = (DevExpress.XtraEditors.CheckEdit)picPan.Controls["chk"];
          
          // The handler is removed before the other boxes are unticked, so the change does not
          // call this method again for each one. It is added back afterwards.
          if (!sender.Equals(chk))
          {
            chk.CheckedChanged -= new EventHandler(this.chkSeleccionar_CheckedChanged);
            chk.Checked = false;
            chk.CheckedChanged += new EventHandler(this.chkSeleccionar_CheckedChanged);
          }
          // Every preview is redrawn, because the grey layer depends on each box's new state.
          Bitmap bmp = this.ObtenerImagenBloqueoPlay(picPan);
          Image anterior = picPan.BackgroundImage;
          picPan.BackgroundImage = bmp;
          if (anterior != null) anterior.Dispose();
        }
      }
      else
      {
        // Unticking changes only the sender's own preview.
        PictureBox picPan = ((Control)sender).Parent as PictureBox;
        Bitmap bmp = this.ObtenerImagenBloqueoPlay(picPan);  
        picPan.BackgroundImage = bmp;
      }
    }
    /// <summary>
    /// Finds the owning Publicidad the same way publi_MouseUp does, then stops it and restores its
    /// preview.
    /// </summary>
    private void publi_Click(object sender, EventArgs e)
    {
      Publicidad publi = null;

      if (sender is Publicidad)
      {
        publi = sender as Publicidad;
      }
      else if (sender is Escena)
      {
        publi = ((Escena)sender).Parent as Publicidad;
      }
      else if (sender is Objeto)
      {
        publi = ((Objeto)sender).Parent.Parent as Publicidad;
      }

      if (publi != null)
      {
        publi.Stop = true;
        this.publi_RunFinish(publi, new EventArgs());
      }
    }
    private void pb_Click(object sender, EventArgs e)
    {
      // A click while another template is playing is ignored.
      if (this.estado == ESTADO.PARADO)
      {
        PictureBox picPubli = sender as PictureBox;
        Publicidad publi = picPubli.Tag as Publicidad;
        // While the template plays, the preview shows a display frame image and the Publicidad
        // control is drawn on top of it.
        picPubli.BackgroundImage = Properties.Resources.interior_display;

        // La publicidad por defecto tiene en su parte superior una franja negra que en este modo
        // de visualización no queremos que exista, esta es la razón de colocarla en las coordenadas mostradas.
        publi.Location = new Point(28, 5);
        picPubli.Controls.Add(publi);
        this.estado = ESTADO.REPRODUCIENDO;
        // Starts the timer whose single tick sends one right click at the cursor.
        timer1.Start();
        publi.Play();
      }
    }

    /// <summary>
    /// Elimina el control usuario de publicidad cuando la escena ha sido reproducida.
    /// </summary>
    private void publi_RunFinish(object sender, EventArgs e)
    {
      this.timer1.Stop();
      this.estado = ESTADO.PARADO;
      Publicidad publi = sender as Publicidad;
      PictureBox picPubli = publi.Tag as PictureBox;
      // Rewinds to the first scene, so the redrawn preview and the next playback start from the
      // beginning.
      publi.EscenaActual = publi.LstEscenas[0];

      Bitmap bmp = this.ObtenerImagenBloqueoPlay(picPubli);
      picPubli.BackgroundImage = bmp;
      // Detaching the control leaves the preview as a plain image again, ready for the next click.
      picPubli.Controls.Remove(publi);
    }

    private void btnCancelar_Click(object sender, EventArgs e)
    {
      this.PararReproducciones();
      // Setting DialogResult closes the modal dialog, and RutaPlantillaSelec is left unchanged.
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }

    private void btnAceptar_Click(object sender, EventArgs e)
    {
      this.PararReproducciones();
      Publicidad objPublicidad = this.ObtenerPublicidadSeleccionada();

      // With nothing ticked, the dialog stays open and shows a message.
      if (objPublicidad != null)
      {
        this.rutaPlantillaSelec = objPublicidad.Path;
        this.DialogResult = DialogResult.OK;
      }
      else
      {
				XtraMessageBox.Show(MensajesPRISAVIA.SeleccionePlantilla, MensajesPRISAVIA.TituloMensaje, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }
    private void btnPrimero_Click(object sender, EventArgs e)
    {
      flowLayoutPanel1.VerticalScroll.Value = flowLayoutPanel1.VerticalScroll.Minimum;
      flowLayoutPanel1.VerticalScroll.Value = flowLayoutPanel1.VerticalScroll.Minimum;
    }
    private void btnArriba_Click(object sender, EventArgs e)
    {
      // Moves up one LargeChange when that stays within Minimum; otherwise it jumps to the top.
      if (flowLayoutPanel1.VerticalScroll.Value - flowLayoutPanel1.VerticalScroll.LargeChange >= flowLayoutPanel1.VerticalScroll.Minimum)
      {
        int nuevoValor = flowLayoutPanel1.VerticalScroll.Value - flowLayoutPanel1.VerticalScroll.LargeChange;
        flowLayoutPanel1.VerticalScroll.Value = nuevoValor;
        flowLayoutPanel1.VerticalScroll.Value = nuevoValor;
      }
      else
      {
        this.btnPrimero_Click(null, null);
      }
    }
    private void btnAbajo_Click(object sender, EventArgs e)
    {
      // Moves down one LargeChange when that stays within Maximum; otherwise it jumps to the
      // bottom.
      if (flowLayoutPanel1.VerticalScroll.Value + flowLayoutPanel1.VerticalScroll.LargeChange <= flowLayoutPanel1.VerticalScroll.Maximum)
      {
        int nuevoValor = flowLayoutPanel1.VerticalScroll.Value + flowLayoutPanel1.VerticalScroll.LargeChange;
        flowLayoutPanel1.VerticalScroll.Value = nuevoValor;
        flowLayoutPanel1.VerticalScroll.Value = nuevoValor;
      }
      else
      {
        this.btnUltimo_Click(null, null);
      }
    }
    private void btnUltimo_Click(object sender, EventArgs e)
    {
      flowLayoutPanel1.VerticalScroll.Value = flowLayoutPanel1.VerticalScroll.Maximum;
      flowLayoutPanel1.VerticalScroll.Value = flowLayoutPanel1.VerticalScroll.Maximum;
    }

    private const int MOUSEEVENTF_RIGHTDOWN = 0x08; //{ Right button down }
    private const int MOUSEEVENTF_RIGHTUP = 0x10; //  { Right button up }
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    static extern void mouse_event(uint dwFlags, uint dx, uint dy, uint dwData, UIntPtr dwExtraInfo);
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    static extern bool SetCursorPos(int X, int Y);


    /// <summary>
    /// Moves the cursor to where it already is and sends one right-button press and release. The
    /// timer then stops, so each playback produces one such click.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
      SetCursorPos(MousePosition.X, MousePosition.Y);
      mouse_event(MOUSEEVENTF_RIGHTDOWN, 0, 0, 0, UIntPtr.Zero);
      mouse_event(MOUSEEVENTF_RIGHTUP, 0, 0, 0, UIntPtr.Zero);
      timer1.Stop();
    }
    #endregion
  }
}
