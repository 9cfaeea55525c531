/*
 * Converts an animated GIF into a numbered set of one-bit bitmaps for a display clip, working
 * through a fixed sequence of steps. btnAbrir_Click loads the GIF into pictureBox1 and proposes a
 * frame count. btnGenerar_Click re-decodes that image, picks frames, converts each one, shows a
 * copy in pnlResultados and feeds the converted bitmap to clip1 for preview. btnSave_Click writes
 * the images held by pnlResultados, not those in clip1, into a new folder under
 * ClipManager.RUTA_CLIPS. It then sets GifGenerado, which the caller can read after the dialog
 * closes.
 */
using Gif.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Imaging.Filters;
using LN;
using SyvaDex.Clips;

namespace SyvaDex
{
    public class FrmImportarGif : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Becomes true only after btnSave_Click has created the folder and written the files.
        /// </summary>
        private bool gifGenerado = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel pnlResultados;
        private DevExpress.XtraEditors.SimpleButton btnAbrir;
        private DevExpress.XtraEditors.SimpleButton btnGenerar;
        private DevExpress.XtraEditors.CheckEdit chkInvertir;
        private SyvaDex.Objetos.Clip clip1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl1;
        private DevExpress.XtraEditors.GroupControl gbxSeleccionarGif;
        private DevExpress.XtraEditors.GroupControl gbxAjustes;
        private DevExpress.XtraEditors.LabelControl lblDifterizado;
        private DevExpress.XtraEditors.LabelControl lblNombre;
        private DevExpress.XtraEditors.TextEdit txtNombre;
        private DevExpress.XtraEditors.GroupControl gbxImagenesGeneradas;
        private DevExpress.XtraEditors.SimpleButton btnGuardar;
        private DevExpress.XtraEditors.GroupControl gbxGenerar;
        private DevExpress.XtraEditors.GroupControl gbxGuardar;
        private DevExpress.XtraEditors.LabelControl lblFotogramas;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.CheckEdit chkRecortarDelFinal;

        public bool GifGenerado
        {
            get { return gifGenerado; }
        }

        public FrmImportarGif()
        {
            InitializeComponent();
            TraducirPantalla();

            // clip1.LstImagenes is filled from resources in InitializeComponent, so it is emptied
            // here to start the preview blank.
            clip1.LstImagenes.Clear();
        }

        private void TraducirPantalla()
        {
            this.Text = Traducciones.MensajesPRISAVIA.ImportarGif;
            gbxSeleccionarGif.Text = Traducciones.MensajesPRISAVIA.SeleccionarGif;
            btnAbrir.Text = Traducciones.MensajesPRISAVIA.AbrirGif;
            gbxAjustes.Text = Traducciones.MensajesPRISAVIA.AjustesGif;
            lblDifterizado.Text = Traducciones.MensajesPRISAVIA.Difterizado;
            chkInvertir.Text = Traducciones.MensajesPRISAVIA.InvertirColor;
            lblFotogramas.Text = Traducciones.MensajesPRISAVIA.Fotogramas;
            chkRecortarDelFinal.Text = Traducciones.MensajesPRISAVIA.Recortar;
            gbxGenerar.Text = Traducciones.MensajesPRISAVIA.Generacion;
            btnGenerar.Text = Traducciones.MensajesPRISAVIA.Generar;
            gbxImagenesGeneradas.Text = Traducciones.MensajesPRISAVIA.ImagenesGeneradas;
            gbxGuardar.Text = Traducciones.MensajesPRISAVIA.Guardar;
            lblNombre.Text = Traducciones.MensajesPRISAVIA.Nombre;
            btnGuardar.Text = Traducciones.MensajesPRISAVIA.Guardar;
        }

        /// <summary>
        /// Loads the picked file for later generation and sets the frame spinner to the GIF's frame
        /// count, capped at the spinner's MaxValue (99 in the designer), so a 150-frame GIF
        /// proposes 99.
        /// </summary>
        private void btnAbrir_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "*.gif |*.gif;";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(ofd.FileName)));
                Image anterior = pictureBox1.Image;
                pictureBox1.Image = img;
                if (anterior != null)
                {
                    anterior.Dispose();
                }
                pictureBox1.Tag = ofd.FileName;
                GifDecoder gif = new GifDecoder();
                gif.Read(ofd.FileName);
                int cantidadFotogramas = gif.GetFrameCount();
                if (cantidadFotogramas > spinEdit1.Properties.MaxValue)
                {
                    spinEdit1.Value = spinEdit1.Properties.MaxValue;
                }
                else
                {
                    spinEdit1.Value = cantidadFotogramas;
                }
            }
        }

        /// <summary>
        /// Rebuilds both the preview panel and clip1 from scratch on each press, so repeated
        /// presses never accumulate frames.
        /// </summary>
        private void btnGenerar_Click(object sender, EventArgs e)
        {
            List<Bitmap> anteriores = new List<Bitmap>(clip1.LstImagenes);
            clip1.LstImagenes.Clear();
            foreach (Bitmap anterior in anteriores)
            {
                anterior.Dispose();
            }
            for (int j = pnlResultados.Controls.Count - 1; j >= 0; j--)
            {
                PictureBox pbAnterior = (PictureBox)pnlResultados.Controls[j];
                if (pbAnterior.Image != null)
                {
                    pbAnterior.Image.Dispose();
                }
                pbAnterior.Dispose();
            }
            pnlResultados.Controls.Clear();

            GifDecoder d = new GifDecoder();

            if (pictureBox1.Image != null)
            {
                // The opened GIF shown in pictureBox1 is copied to temp.gif beside the executable so
                // GifDecoder can read it from a path, and the file is deleted once every frame has
                // been processed.
                string archivoActual = Application.StartupPath + "\\temp.gif";
                File.Copy((string)pictureBox1.Tag, archivoActual, true);
                d.Read(archivoActual);
                // caida is the frame step used for even sampling, for example 30 frames with the
                // spinner at 10 gives caida = 3.
                decimal caida = (decimal)d.GetFrameCount() / spinEdit1.Value;
                decimal x = 0;
                for (int i = 0; i < d.GetFrameCount(); i++)
                {
                    // With trimming on, the first spinner-value frames are kept and the rest are
                    // cut, so a spinner of 10 keeps frames 0 to 9.
                    if (chkRecortarDelFinal.Checked && i >= spinEdit1.Value)
                    {
                        break;
                    }
                    // With trimming off, a frame is kept once i reaches x, and x grows by caida
                    // only after a kept frame. With caida = 3 this keeps frames 0, 3, 6 … 27.
                    if (chkRecortarDelFinal.Checked || (!chkRecortarDelFinal.Checked && i >= x))
                    {
                        Image img = d.GetFrame(i);
                        Image aux = img.Clone() as Image;
                        // The frame is redrawn onto a white-cleared clone so that transparent
                        // pixels become white before conversion.
                        Graphics g = Graphics.FromImage(aux);
                        g.Clear(Color.White);
                        g.DrawImage(img, 0, 0);
                        g.Dispose();
                        // 260 and 64 match the preview clip's designer size.
                        aux = Indexando.ImagePalettized.ConvertirA32ARGB(aux, 260, 64);
                        // Pads the width up to a multiple of 8, for example 250 becomes 256, so
                        // each row of the 1-bpp bitmap fills whole bytes.
                        if (aux.Width % 8 != 0)
                        {
                            Image sinRellenar = aux;
                            using (Bitmap copia = new Bitmap(sinRellenar))
                            {
                                aux = Indexando.ImagePalettized.CambiarTamanioBmp(copia, new Size(sinRellenar.Width + (8 - sinRellenar.Width % 8), sinRellenar.Height), false);
                            }
                            sinRellenar.Dispose();
                        }
                        StuckiDithering sd = new StuckiDithering();
                        // The trackbar ranges from 1 to 100 and defaults to 63.
                        sd.VALOR = trackBarControl1.Value;
                        Bitmap b;
                        using (Bitmap copia = new Bitmap(aux))
                        {
                            b = sd.Apply(copia);
                        }
                        aux.Dispose();
                        b = Canvas.CopyToBpp(b, 1);

                        if (chkInvertir.Checked)
                        {
                            Canvas.InvertirColor(b);
                        }
                        PictureBox pb = new PictureBox();
                        pb.Width = b.Width;
                        pb.Height = b.Height;
                        // The panel receives a clone taken before CambiarColor, so the saved BMPs
                        // do not get the recolouring that the clip1 copy gets.
                        pb.Image = b.Clone() as Bitmap;
                        pnlResultados.Controls.Add(pb);
                        Objetos.Imagen.CambiarColor(b);
                        clip1.LstImagenes.Add(b);
                        x = x + caida;
                    }
                }
                File.Delete(archivoActual);
            }
            // The clip takes the size of the first frame and is only activated when at least one
            // frame was produced.
            if (clip1.LstImagenes.Count > 0)
            {
                clip1.Size = clip1.LstImagenes[0].Size;
                clip1.Estado = Objetos.Objeto.ESTADO.ACTIVO;
            }
        }

        /// <summary>
        /// Deactivates the preview clip whenever the dialog closes, whether or not anything was
        /// saved.
        /// </summary>
        private void FrmImportarGif_FormClosing(object sender, FormClosingEventArgs e)
        {
            clip1.Estado = Objetos.Objeto.ESTADO.INACTIVO;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtNombre.Text))
            {
                XtraMessageBox.Show(Traducciones.MensajesPRISAVIA.ErrorNombreVacio, Traducciones.MensajesPRISAVIA.TituloMensaje, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string[] directorios = Directory.GetDirectories(ClipManager.RUTA_CLIPS);
            bool nuevoClip = false;
            // Plain concatenation, so the comparison below only matches if RUTA_CLIPS ends with a
            // separator. The comparison ignores letter case.
            string rutaClip = ClipManager.RUTA_CLIPS + txtNombre.Text;
            foreach (string directorio in directorios)
            {
                if (string.Equals(rutaClip, directorio, StringComparison.OrdinalIgnoreCase))
                {
                    nuevoClip = true;
                    break;
                }
            }
            if (nuevoClip)
            {
                // The "*" in the message is replaced by the entered name.
                XtraMessageBox.Show(Traducciones.MensajesPRISAVIA.ErrorNombre.Replace("*", txtNombre.Text), Traducciones.MensajesPRISAVIA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            Directory.CreateDirectory(rutaClip);
            int cantidad = 1;
            // Files are named 001.bmp, 002.bmp and so on, in panel order. If nothing was
            // generated, an empty folder is still created and GifGenerado still becomes true.
            foreach (object obj in pnlResultados.Controls)
            {
                ((PictureBox)obj).Image.Save(rutaClip + "\\" + cantidad.ToString("000") + ".bmp", ImageFormat.Bmp);
                cantidad++;
            }
            gifGenerado = true;

            XtraMessageBox.Show(Traducciones.MensajesPRISAVIA.GifGuardado, Traducciones.MensajesPRISAVIA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. chkRecortarDelFinal starts checked and the frame spinner allows 1 to
        /// 99.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportarGif));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlResultados = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAbrir = new DevExpress.XtraEditors.SimpleButton();
            this.btnGenerar = new DevExpress.XtraEditors.SimpleButton();
            this.chkInvertir = new DevExpress.XtraEditors.CheckEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.trackBarControl1 = new DevExpress.XtraEditors.TrackBarControl();
            this.gbxSeleccionarGif = new DevExpress.XtraEditors.GroupControl();
            this.gbxAjustes = new DevExpress.XtraEditors.GroupControl();
            this.chkRecortarDelFinal = new DevExpress.XtraEditors.CheckEdit();
            this.lblFotogramas = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.lblDifterizado = new DevExpress.XtraEditors.LabelControl();
            this.gbxImagenesGeneradas = new DevExpress.XtraEditors.GroupControl();
            this.lblNombre = new DevExpress.XtraEditors.LabelControl();
            this.txtNombre = new DevExpress.XtraEditors.TextEdit();
            this.btnGuardar = new DevExpress.XtraEditors.SimpleButton();
            this.gbxGenerar = new DevExpress.XtraEditors.GroupControl();
            this.gbxGuardar = new DevExpress.XtraEditors.GroupControl();
            this.clip1 = new SyvaDex.Objetos.Clip(1);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvertir.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxSeleccionarGif)).BeginInit();
            this.gbxSeleccionarGif.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxAjustes)).BeginInit();
            this.gbxAjustes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecortarDelFinal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxImagenesGeneradas)).BeginInit();
            this.gbxImagenesGeneradas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxGenerar)).BeginInit();
            this.gbxGenerar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxGuardar)).BeginInit();
            this.gbxGuardar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(186, 34);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pnlResultados
            // 
            this.pnlResultados.AutoScroll = true;
            this.pnlResultados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlResultados.Location = new System.Drawing.Point(2, 22);
            this.pnlResultados.Name = "pnlResultados";
            this.pnlResultados.Size = new System.Drawing.Size(367, 219);
            this.pnlResultados.TabIndex = 1;
            // 
            // btnAbrir
            // 
            this.btnAbrir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAbrir.Image = SyvaDex.Properties.Resources.abrir;
            this.btnAbrir.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnAbrir.Location = new System.Drawing.Point(5, 26);
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.Size = new System.Drawing.Size(105, 64);
            this.btnAbrir.TabIndex = 2;
            this.btnAbrir.Text = "Open gif animation";
            this.btnAbrir.Click += new System.EventHandler(this.btnAbrir_Click);
            // 
            // btnGenerar
            // 
            this.btnGenerar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGenerar.Image = SyvaDex.Properties.Resources.flash;
            this.btnGenerar.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnGenerar.Location = new System.Drawing.Point(5, 25);
            this.btnGenerar.Name = "btnGenerar";
            this.btnGenerar.Size = new System.Drawing.Size(105, 64);
            this.btnGenerar.TabIndex = 3;
            this.btnGenerar.Text = "Generar";
            this.btnGenerar.Click += new System.EventHandler(this.btnGenerar_Click);
            // 
            // chkInvertir
            // 
            this.chkInvertir.Location = new System.Drawing.Point(14, 73);
            this.chkInvertir.Name = "chkInvertir";
            this.chkInvertir.Properties.Caption = "Invertir color:";
            this.chkInvertir.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.chkInvertir.Size = new System.Drawing.Size(111, 18);
            this.chkInvertir.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(116, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 64);
            this.panel1.TabIndex = 20;
            // 
            // trackBarControl1
            // 
            this.trackBarControl1.EditValue = 63;
            this.trackBarControl1.Location = new System.Drawing.Point(103, 28);
            this.trackBarControl1.Name = "trackBarControl1";
            this.trackBarControl1.Properties.LargeChange = 10;
            this.trackBarControl1.Properties.Maximum = 100;
            this.trackBarControl1.Properties.Minimum = 1;
            this.trackBarControl1.Properties.ShowValueToolTip = true;
            this.trackBarControl1.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarControl1.Size = new System.Drawing.Size(223, 45);
            this.trackBarControl1.TabIndex = 21;
            this.trackBarControl1.Value = 63;
            // 
            // gbxSeleccionarGif
            // 
            this.gbxSeleccionarGif.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxSeleccionarGif.AppearanceCaption.Options.UseFont = true;
            this.gbxSeleccionarGif.Controls.Add(this.panel1);
            this.gbxSeleccionarGif.Controls.Add(this.btnAbrir);
            this.gbxSeleccionarGif.Location = new System.Drawing.Point(9, 10);
            this.gbxSeleccionarGif.Name = "gbxSeleccionarGif";
            this.gbxSeleccionarGif.Size = new System.Drawing.Size(383, 105);
            this.gbxSeleccionarGif.TabIndex = 24;
            this.gbxSeleccionarGif.Text = "1. Seleccione gif animado";
            // 
            // gbxAjustes
            // 
            this.gbxAjustes.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxAjustes.AppearanceCaption.Options.UseFont = true;
            this.gbxAjustes.Controls.Add(this.chkRecortarDelFinal);
            this.gbxAjustes.Controls.Add(this.lblFotogramas);
            this.gbxAjustes.Controls.Add(this.spinEdit1);
            this.gbxAjustes.Controls.Add(this.lblDifterizado);
            this.gbxAjustes.Controls.Add(this.chkInvertir);
            this.gbxAjustes.Controls.Add(this.trackBarControl1);
            this.gbxAjustes.Location = new System.Drawing.Point(9, 121);
            this.gbxAjustes.Name = "gbxAjustes";
            this.gbxAjustes.Size = new System.Drawing.Size(383, 136);
            this.gbxAjustes.TabIndex = 25;
            this.gbxAjustes.Text = "2. Ajustes de generación";
            // 
            // chkRecortarDelFinal
            // 
            this.chkRecortarDelFinal.EditValue = true;
            this.chkRecortarDelFinal.Location = new System.Drawing.Point(165, 106);
            this.chkRecortarDelFinal.Name = "chkRecortarDelFinal";
            this.chkRecortarDelFinal.Properties.Caption = "Recortar del final";
            this.chkRecortarDelFinal.Size = new System.Drawing.Size(111, 18);
            this.chkRecortarDelFinal.TabIndex = 25;
            // 
            // lblFotogramas
            // 
            this.lblFotogramas.Location = new System.Drawing.Point(17, 109);
            this.lblFotogramas.Name = "lblFotogramas";
            this.lblFotogramas.Size = new System.Drawing.Size(61, 13);
            this.lblFotogramas.TabIndex = 24;
            this.lblFotogramas.Text = "Fotogramas:";
            // 
            // spinEdit1
            // 
            this.spinEdit1.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit1.Location = new System.Drawing.Point(108, 106);
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.Properties.IsFloatValue = false;
            this.spinEdit1.Properties.Mask.EditMask = "N00";
            this.spinEdit1.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinEdit1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit1.Size = new System.Drawing.Size(51, 20);
            this.spinEdit1.TabIndex = 23;
            // 
            // lblDifterizado
            // 
            this.lblDifterizado.Location = new System.Drawing.Point(17, 43);
            this.lblDifterizado.Name = "lblDifterizado";
            this.lblDifterizado.Size = new System.Drawing.Size(56, 13);
            this.lblDifterizado.TabIndex = 22;
            this.lblDifterizado.Text = "Difterizado:";
            // 
            // gbxImagenesGeneradas
            // 
            this.gbxImagenesGeneradas.Controls.Add(this.pnlResultados);
            this.gbxImagenesGeneradas.Location = new System.Drawing.Point(5, 95);
            this.gbxImagenesGeneradas.Name = "gbxImagenesGeneradas";
            this.gbxImagenesGeneradas.Size = new System.Drawing.Size(371, 243);
            this.gbxImagenesGeneradas.TabIndex = 26;
            this.gbxImagenesGeneradas.Text = "Imagenes generadas";
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNombre.Location = new System.Drawing.Point(7, 25);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(87, 17);
            this.lblNombre.TabIndex = 23;
            this.lblNombre.Text = "Nombre:";
            // 
            // txtNombre
            // 
            this.txtNombre.EditValue = "";
            this.txtNombre.Location = new System.Drawing.Point(7, 45);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtNombre.Size = new System.Drawing.Size(269, 20);
            this.txtNombre.TabIndex = 24;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Image = SyvaDex.Properties.Resources.guardar;
            this.btnGuardar.Location = new System.Drawing.Point(291, 25);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(85, 40);
            this.btnGuardar.TabIndex = 25;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gbxGenerar
            // 
            this.gbxGenerar.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxGenerar.AppearanceCaption.Options.UseFont = true;
            this.gbxGenerar.Controls.Add(this.btnGenerar);
            this.gbxGenerar.Controls.Add(this.clip1);
            this.gbxGenerar.Controls.Add(this.gbxImagenesGeneradas);
            this.gbxGenerar.Location = new System.Drawing.Point(9, 263);
            this.gbxGenerar.Name = "gbxGenerar";
            this.gbxGenerar.Size = new System.Drawing.Size(383, 343);
            this.gbxGenerar.TabIndex = 27;
            this.gbxGenerar.Text = "3. Generación";
            // 
            // clip1
            // 
            this.clip1.BackColor = Publicidad.ColorDisplayAzul;
            this.clip1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clip1.CantidadLogos = 0;
            this.clip1.Ciclico = true;
            this.clip1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.clip1.CursorDentro = false;
            this.clip1.Demo = ((System.Text.StringBuilder)(resources.GetObject("clip1.Demo")));
            this.clip1.Efecto = SyvaDex.Objetos.Objeto.EFECTO.SIN_TRANSICION;
            this.clip1.Estado = SyvaDex.Objetos.Objeto.ESTADO.INACTIVO;
            this.clip1.Factor = 1;
            this.clip1.Location = new System.Drawing.Point(116, 25);
            this.clip1.LstImagenes = ((System.Collections.Generic.List<System.Drawing.Bitmap>)(resources.GetObject("clip1.LstImagenes")));
            this.clip1.Name = "clip1";
            this.clip1.NumeroLogoInicial = 0;
            this.clip1.Seleccionado = false;
            this.clip1.Size = new System.Drawing.Size(260, 64);
            this.clip1.Speed = 10;
            this.clip1.TabIndex = 7;
            // 
            // gbxGuardar
            // 
            this.gbxGuardar.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxGuardar.AppearanceCaption.Options.UseFont = true;
            this.gbxGuardar.Controls.Add(this.txtNombre);
            this.gbxGuardar.Controls.Add(this.lblNombre);
            this.gbxGuardar.Controls.Add(this.btnGuardar);
            this.gbxGuardar.Location = new System.Drawing.Point(9, 612);
            this.gbxGuardar.Name = "gbxGuardar";
            this.gbxGuardar.Size = new System.Drawing.Size(383, 74);
            this.gbxGuardar.TabIndex = 28;
            this.gbxGuardar.Text = "4. Guardado";
            // 
            // FrmImportarGif
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 697);
            this.Controls.Add(this.gbxGuardar);
            this.Controls.Add(this.gbxGenerar);
            this.Controls.Add(this.gbxSeleccionarGif);
            this.Controls.Add(this.gbxAjustes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmImportarGif";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmImportarGif";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmImportarGif_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInvertir.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxSeleccionarGif)).EndInit();
            this.gbxSeleccionarGif.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxAjustes)).EndInit();
            this.gbxAjustes.ResumeLayout(false);
            this.gbxAjustes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecortarDelFinal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxImagenesGeneradas)).EndInit();
            this.gbxImagenesGeneradas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbxGenerar)).EndInit();
            this.gbxGenerar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxGuardar)).EndInit();
            this.gbxGuardar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
