/*
 * Controles de la ventana de estado de RGI (icono de bandeja con su menú, los tres temporizadores,
 * los paneles de importación y de recogida de ventas) y la conexión de sus manejadores. Los textos
 * los pone TraducirPantalla y los iconos cambiarIconoControl.
 */
namespace RGI
{
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmMain : Form
    {
        /// <summary>
        /// Every control is created first and configured afterwards; SuspendLayout here and
        /// ResumeLayout(false) at the end batch the layout work, so setting positions in between
        /// triggers no intermediate relayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.showStatus = new ToolStripMenuItem();
            this.showReport = new ToolStripMenuItem();
            this.beginOfDayToolStripMenuItem = new ToolStripMenuItem();
            this.endOfDay = new ToolStripMenuItem();
            this.stop = new ToolStripMenuItem();
            this.close = new ToolStripMenuItem();
            this.timerImportacionFicheros = new Timer(this.components);
            this.timerExportacionVentas = new Timer(this.components);
            this.timerFinAplicacion = new Timer(this.components);
            this.imgEstado = new ImageList(this.components);
            this.pnlFondo = new Panel();
            this.lblTitleForm = new Label();
            this.picCerrar = new PictureBox();
            this.picImg = new PictureBox();
            this.groupBox1 = new GroupBox();
            this.lblReadFile = new Label();
            this.lblFichero = new Label();
            this.groupBox2 = new GroupBox();
            this.lblGenerateRecords = new Label();
            this.lblRegistro = new Label();
            this.groupBox3 = new GroupBox();
            this.lblComunication = new Label();
            this.lblEnviados = new Label();
            this.lblEstado = new Label();
            this.lblDescripcionEstado = new Label();
            this.panelVentas = new Panel();
            this.groupBox4 = new GroupBox();
            this.lblComunicacionExportacion = new Label();
            this.lblRecibidos = new Label();
            this.groupBox5 = new GroupBox();
            this.lblGenerateFile = new Label();
            this.lblFicheroExportacion = new Label();
            this.lblGuionTit = new Label();
            this.lblGenerateFileFtp = new Label();
            this.lblGuion = new Label();
            this.lblFicheroExportacionFtp = new Label();
            this.groupBox6 = new GroupBox();
            this.lblGenerateRecordsExport = new Label();
            this.lblRegistroExport = new Label();
            this.lblEstadoExport = new Label();
            this.lblDescripcionEstadoExport = new Label();
            this.btnShowReport = new Button();
            this.SuspendLayout();

            // Menú del icono de la bandeja
            this.showStatus.Name = "showStatus";
            this.showStatus.Image = RGI.Properties.Resources.server_information;
            this.showStatus.Click += new System.EventHandler(this.showStatus_Click);
            this.showReport.Name = "showReport";
            this.showReport.Image = RGI.Properties.Resources.document_info;
            this.showReport.Click += new System.EventHandler(this.showReport_Click);
            this.beginOfDayToolStripMenuItem.Name = "beginOfDayToolStripMenuItem";
            this.beginOfDayToolStripMenuItem.Image = RGI.Properties.Resources.enviar;
            this.beginOfDayToolStripMenuItem.Click += new System.EventHandler(this.beginOfDayToolStripMenuItem_Click);
            this.endOfDay.Name = "endOfDay";
            this.endOfDay.Image = RGI.Properties.Resources.recibir;
            this.endOfDay.Click += new System.EventHandler(this.endOfDay_Click);
            this.stop.Name = "stop";
            this.stop.Image = RGI.Properties.Resources.cancelar;
            this.stop.Visible = false;
            this.close.Name = "close";
            this.close.Image = RGI.Properties.Resources.exit;
            this.close.Click += new System.EventHandler(this.cerrarToolStripMenuItem_Click);
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] { this.showStatus, this.showReport, this.beginOfDayToolStripMenuItem, this.endOfDay, this.stop, this.close });
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            this.notifyIcon1.MouseClick += new MouseEventHandler(this.notifyIcon1_MouseClick);

            // Temporizadores (Form1_Shown los arranca)
            this.timerImportacionFicheros.Interval = 1000;
            this.timerImportacionFicheros.Tick += new System.EventHandler(this.timerImportacionFicheros_Tick);
            this.timerExportacionVentas.Interval = 1000;
            this.timerExportacionVentas.Tick += new System.EventHandler(this.timerExportacionVentas_Tick);
            this.timerFinAplicacion.Interval = 1000;
            this.timerFinAplicacion.Tick += new System.EventHandler(this.timerFinAplicacion_Tick);

            this.imgEstado.ColorDepth = ColorDepth.Depth32Bit;
            this.imgEstado.ImageSize = new Size(16, 16);
            this.imgEstado.Images.Add(RGI.Properties.Resources.about);

            // Barra de título: arrastra la ventana y la cierra (la oculta)
            this.lblTitleForm.Location = new Point(0, 0);
            this.lblTitleForm.Size = new Size(400, 24);
            this.lblTitleForm.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTitleForm.Font = new Font(this.Font, FontStyle.Bold);
            this.lblTitleForm.MouseMove += new MouseEventHandler(this.Form1_MouseMove);
            this.picCerrar.Location = new Point(376, 4);
            this.picCerrar.Size = new Size(16, 16);
            this.picCerrar.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picCerrar.Image = RGI.Properties.Resources.close;
            this.picCerrar.Click += new System.EventHandler(this.picCerrar_Click);
            this.picImg.Location = new Point(8, 30);
            this.picImg.Size = new Size(48, 48);
            this.picImg.SizeMode = PictureBoxSizeMode.Zoom;

            // Importación
            Colocar(this.groupBox1, this.lblReadFile, this.lblFichero, 64, 28);
            Colocar(this.groupBox2, this.lblGenerateRecords, this.lblRegistro, 64, 72);
            Colocar(this.groupBox3, this.lblComunication, this.lblEnviados, 64, 116);
            this.lblEstado.Location = new Point(64, 160);
            this.lblEstado.Size = new Size(120, 18);
            this.lblDescripcionEstado.Location = new Point(184, 160);
            this.lblDescripcionEstado.Size = new Size(208, 18);

            // Recogida y exportación de ventas
            this.panelVentas.Location = new Point(0, 184);
            this.panelVentas.Size = new Size(400, 168);
            Colocar(this.groupBox4, this.lblComunicacionExportacion, this.lblRecibidos, 64, 0);
            Colocar(this.groupBox5, this.lblGenerateFile, this.lblFicheroExportacion, 64, 44);
            this.lblFicheroExportacion.Size = new Size(120, 18);
            this.lblFicheroExportacion.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblGuionTit.Location = new Point(130, 0);
            this.lblGuionTit.Size = new Size(10, 16);
            this.lblGuionTit.Text = "-";
            this.lblGenerateFileFtp.Location = new Point(140, 0);
            this.lblGenerateFileFtp.Size = new Size(120, 16);
            this.lblGuion.Location = new Point(130, 18);
            this.lblGuion.Size = new Size(10, 18);
            this.lblGuion.Text = "-";
            this.lblFicheroExportacionFtp.Location = new Point(140, 18);
            this.lblFicheroExportacionFtp.Size = new Size(120, 18);
            this.groupBox5.Controls.AddRange(new Control[] { this.lblGuionTit, this.lblGenerateFileFtp, this.lblGuion, this.lblFicheroExportacionFtp });
            Colocar(this.groupBox6, this.lblGenerateRecordsExport, this.lblRegistroExport, 64, 88);
            this.lblEstadoExport.Location = new Point(64, 132);
            this.lblEstadoExport.Size = new Size(120, 18);
            this.lblDescripcionEstadoExport.Location = new Point(184, 132);
            this.lblDescripcionEstadoExport.Size = new Size(208, 18);
            this.panelVentas.Controls.AddRange(new Control[] { this.groupBox4, this.groupBox5, this.groupBox6, this.lblEstadoExport, this.lblDescripcionEstadoExport });

            this.btnShowReport.Location = new Point(292, 356);
            this.btnShowReport.Size = new Size(100, 24);
            this.btnShowReport.Click += new System.EventHandler(this.btnShowReport_Click);

            this.pnlFondo.Dock = DockStyle.Fill;
            this.pnlFondo.BorderStyle = BorderStyle.FixedSingle;
            this.pnlFondo.MouseMove += new MouseEventHandler(this.Form1_MouseMove);
            this.pnlFondo.Controls.AddRange(new Control[] { this.lblTitleForm, this.picCerrar, this.picImg, this.groupBox1, this.groupBox2, this.groupBox3,
                this.lblEstado, this.lblDescripcionEstado, this.panelVentas, this.btnShowReport });
            this.picCerrar.BringToFront();

            // FrmMain
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(400, 388);
            this.Controls.Add(this.pnlFondo);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.MouseMove += new MouseEventHandler(this.Form1_MouseMove);
            this.ResumeLayout(false);
        }

        /// <summary>Un recuadro con su título arriba y su valor debajo.</summary>
        private static void Colocar(GroupBox grupo, Label titulo, Label valor, int x, int y)
        {
            // Group rows sit 44 pixels apart and each is 42 high, so rows at 28, 72 and 116 leave
            // 2-pixel gaps; starting at x 64, a 328-wide group ends at 392, inside the 400-wide
            // form.
            grupo.Location = new Point(x, y);
            grupo.Size = new Size(328, 42);
            titulo.Location = new Point(6, 0);
            titulo.Size = new Size(120, 16);
            valor.Location = new Point(6, 18);
            valor.Size = new Size(316, 18);
            grupo.Controls.AddRange(new Control[] { titulo, valor });
        }
    }
}
