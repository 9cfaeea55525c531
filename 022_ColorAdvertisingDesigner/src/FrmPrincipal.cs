/*
 * Runs the main window. On load it reads the user's language and display type from the database,
 * builds a tree of stores and their scales for that display, and fills a grid of 200 image slots
 * from the advertising-logo table. Double-clicking a slot appends that image to the sequence
 * panel, and the sequence is saved to and read from a fixed-width text file of six-character
 * entries, twenty per line. Shared static state decides which Orden/Bmp/Ancho/Alto columns every
 * lookup, resize and database update uses: the display type, its column suffix textoTipo and the
 * cached logo table. That state must therefore be set before images load. The send buttons collect
 * checked images or the saved sequence, plus the checked scales, and pass them to a sending
 * dialog.
 */
using FrmIntro = JALNENOR.FrmIntro;
using System;
using SyvaDex;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Globalization;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using RibbonDemos;
using BD;
using ComunicacionesBalPC;
using Indexando;
using MySql.Data.MySqlClient;

using ColorAdvertisingDesigner.Designs;
using ColorAdvertisingDesigner.Traducciones;
using DevExpress.XtraEditors.Controls;

using Balanza = ComunicacionesBalPC.ComunicacionesL.Balanza;

namespace ColorAdvertisingDesigner
{
	public partial class FrmPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		/// <summary>
		/// Created once in Form1_Load to fill the ribbon skin gallery; null until then.
		/// </summary>
		private SkinGalleryHelper skinGalleryHelper = null;

		/// <summary>
		/// Path of the open design; empty means never saved. Save, change detection and the
		/// LastDesign setting all test it with File.Exists, so a missing file is treated like an
		/// unsaved design.
		/// </summary>
		private string fileName = string.Empty;			// Archivo de disenio
		/// <summary>
		/// Opened by CargarDatosDisplay only while the sequence panel is still empty, so it applies
		/// to the first load only.
		/// </summary>
		private string initialDesign = string.Empty;	// Archivo de disenio inicial pasado por parametro

		/// <summary>
		/// Skin settings restored once in Form1_Load and written back by GuardarDatosDisplay.
		/// </summary>
		private static readonly string PATH_MASCARA = Application.StartupPath + "\\LookAndFeelSettings.dat";
		/// <summary>
		/// Dock panel layout, restored in Form1_Load when the file exists and saved by
		/// GuardarDatosDisplay.
		/// </summary>
		private static readonly string PATH_DESIGN_PANELS = Application.StartupPath + "\\FormDesignPanels.xml";

		/// <summary>
		/// Logo rows from dat_logos_publicidad. A row is found by the Orden+textoTipo column equal
		/// to a slot number from 1 to 200. Resized bitmaps and sizes are copied back into it only
		/// after the database update succeeds.
		/// </summary>
		private static DataTable dtLogos = null;           // Datatable con LOGOS_PUBLICIDAD de la tienda.
		/// <summary>
		/// User row in sys_seg_usuario whose IdiomaVendedor and TipoDisplay columns are read at
		/// startup and updated when the user changes language or display.
		/// </summary>
		private static int idUsuarioBD = 61;
		public static int tipoLogoPublicidad = 4;		// 0-Impresion ticket, 1-Incrustado en keylogger, 2-Impresion cabecera ticket (Primer articulo), 3-Impresion pie ticket, 4-Todas las pantallas TFT de balanzas de 15, 7 y 12'

		/// <summary>
		/// Default only; CargarTipoDisplay overwrites it from the database before anything loads,
		/// and CambiarDisplay changes it afterwards.
		/// </summary>
		public static Balanza.TIPO_DISPLAY tipoDisplay = Balanza.TIPO_DISPLAY.TFT15;
		/// <summary>
		/// Column suffix kept in step with tipoDisplay: Star for TFT7, D900_12 for TFT12, D900_15
		/// for TFT15. It is concatenated into Select filters and column names. For example, slot 5
		/// on TFT12 gives the filter OrdenD900_12 = 5 and the bitmap column BmpD900_12.
		/// </summary>
		public static string textoTipo = "D900_15";

		// Variables de resoluciones (Maximo permitido para insercion de imagenes TFT)
		public static int anchoMaxStar = 800;
		/// <summary>
		/// These width and height pairs are the per-display maximums. The static
		/// AjustarTamanioImagen palettizes to them, and ActualizarImagenEnBd passes them to
		/// AjustarTamanioStar.
		/// </summary>
		public static int altoMaxStar = 480;
		public static int anchoMaxD900_12 = 800;
		public static int altoMaxD900_12 = 600;
		public static int anchoMaxD900_15 = 1024;
		public static int altoMaxD900_15 = 768;

		/// <summary>
		/// Static so ObtenerLogo can find images without a form instance; null until CargarImagenes
		/// first runs.
		/// </summary>
		public static DataTable DtLogos { get { return dtLogos; } }

		/// <summary>
		/// Set when the form is shown; nothing reads it since the splash runs on the UI thread.
		/// </summary>
		private bool formularioVisalizado = false;
		/// <summary>
		/// Read from dat_empresa, falling back to 3 when the column does not parse, and passed to
		/// every FrmEnvio.
		/// </summary>
		private int numeroReintentos = 0;
		/// <summary>
		/// Public IP from dat_empresa, or this host's first DNS address when that column is empty;
		/// handed to FrmEnvio.
		/// </summary>
		private static string ipEmpresa;
		public static string IpEmpresa { get { return ipEmpresa; } }
		/// <summary>
		/// While true the chk*_ItemPress handlers do nothing, so check states set during a display
		/// change or at load start no second change.
		/// </summary>
		private bool modificandoDisplay = false;

		/// <summary>
		/// Write-only; sets the same flag as FrmPrincipal_Shown.
		/// </summary>
		public bool FormularioVisualizado
		{
			set { formularioVisalizado = value; }
		}
		public string InitialDesign
		{
			get { return initialDesign; }
			set { initialDesign = value; }
		}
		#region Constructor
		/// <summary>
		/// The shared translator is assigned here, before any grid draws, because
		/// pgImagen_CustomDrawRowHeaderCell uses it to translate every row caption.
		/// </summary>
		public FrmPrincipal()
		{
			InitializeComponent();

			ImageProperties.traductor = new ResourceManager("ColorAdvertisingDesigner.Traducciones.MensajesCDA", typeof(MensajesCDA).Assembly);
		}
		#endregion

		#region Eventos del formulario

		/// <summary>
		/// The designer creates the form at opacity 0, so it becomes visible only here, and the
		/// splash is closed.
		/// </summary>
		private void FrmPrincipal_Shown(object sender, EventArgs e)
		{
			this.Opacity = 1;
			this.Invalidate();
			Thread.Sleep(1);
			formularioVisalizado = true;
			introForm?.Dispose();
			Application.DoEvents();
			this.Activate();
		}

		/// <summary>
		/// Grows every sequence panel in one layout pass. It disables the button once CustomPanel's
		/// scale reaches its maximum; any other scale re-enables both zoom buttons.
		/// </summary>
		private void btnAumentar_ItemClick(object sender, ItemClickEventArgs e)
		{
			flpSecuencia.SuspendLayout();

			foreach (PanelSecuencia ps in flpSecuencia.Controls)
			{
				ps.AumentarTamanio();
			}

			flpSecuencia.ResumeLayout();
			flpSecuencia.Refresh();

			if (CustomPanel.escalaActual == CustomPanel.tamMaximo)
				btnAumentar.Enabled = false;
			else
			{
				btnAumentar.Enabled = true;
				btnDisminuir.Enabled = true;
			}
		}

		/// <summary>
		/// Mirror of btnAumentar: shrinks all sequence panels and disables the button at
		/// CustomPanel's minimum scale.
		/// </summary>
		private void btnDisminuir_ItemClick(object sender, ItemClickEventArgs e)
		{
			flpSecuencia.SuspendLayout();

			foreach (PanelSecuencia ps in flpSecuencia.Controls)
			{
				ps.DisminuirTamanio();
			}

			flpSecuencia.ResumeLayout();
			flpSecuencia.Refresh();

			if (CustomPanel.escalaActual == CustomPanel.tamMinimo)
				btnDisminuir.Enabled = false;
			else
			{
				btnDisminuir.Enabled = true;
				btnAumentar.Enabled = true;
			}
		}

		/// <summary>
		/// Keeps store (level 0) and scale (level 1) checks consistent. The handler is detached
		/// while it sets other nodes, so those changes do not re-enter it. Example: a store with
		/// scales A and B, both checked. Unchecking B unchecks the store; checking B again finds
		/// all siblings checked and checks the store too.
		/// </summary>
		private void treeBalanzas_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			if (e.Node.Level == 0)
			{// Tienda seleccionada: Check/UnCheck todos sus hijos.
				treeBalanzas.AfterCheckNode -= treeBalanzas_AfterCheckNode;

				foreach (TreeListNode node in e.Node.Nodes)
				{
					node.Checked = e.Node.Checked;
				}

				treeBalanzas.AfterCheckNode += treeBalanzas_AfterCheckNode;
			}
			else if (e.Node.Level == 1)
			{// Hijo seleccionado.
				if (e.Node.Checked == false)
				{// Hijo seleccionado para deseleccionar: Deseleccionar su padre.
					treeBalanzas.AfterCheckNode -= treeBalanzas_AfterCheckNode;

					e.Node.ParentNode.Checked = false;

					treeBalanzas.AfterCheckNode += treeBalanzas_AfterCheckNode;
				}
				else
				{// Hijo seleccionado para seleccionar: Si son todos sus hermanos seleccionados seleccionar a su padre.
					treeBalanzas.AfterCheckNode -= treeBalanzas_AfterCheckNode;

					bool todosChecked = true;
					foreach (TreeListNode nodo in e.Node.ParentNode.Nodes)
					{
						if (nodo.Checked == false)
						{
							todosChecked = false;
							break;
						}
					}

					e.Node.ParentNode.Checked = todosChecked;

					treeBalanzas.AfterCheckNode += treeBalanzas_AfterCheckNode;
				}
			}
		}

		/// <summary>
		/// Order matters. The connection string is set before any query, and language and display
		/// type are read before TraducirPantalla and CargarDatosDisplay, so captions, textoTipo and
		/// slot sizes match the saved display.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			AccesoDatosGenerico.ConnectionString = Configuracion.CadenaConexion;

			CargarIdiomas();
			CargarTipoDisplay();

			if (File.Exists(FrmPrincipal.PATH_DESIGN_PANELS))
			{
				// Restores where the user left the properties and scale panels.
				dockManager1.RestoreLayoutFromXml(FrmPrincipal.PATH_DESIGN_PANELS);
			}

			TraducirPantalla();

			// Restauramos el mascara si existe el archivo (solo al inicio)
			if (File.Exists(PATH_MASCARA))
			{
				SaveRestoreSkinSettings.LookAndFeelSettings.Load(PATH_MASCARA);
			}

			// Skin gallery
			skinGalleryHelper = new SkinGalleryHelper(gallery);

			/// Registramos la extension .cda
			RegistrarExtension();
			/// Obtenemos la IP y numero de reintentos
			ObtenerDatosEmpresa();

			// The designer gives the tree no columns; this single column shows the first value of
			// each node added in CargarArbolBalanzas.
			TreeListColumn col = treeBalanzas.Columns.Add();
			col.FieldName = "Nombre";
			col.Visible = true;

			// First load: reads the logos, creates the 200 image slots and opens an initial or
			// last-used sequence.
			CargarDatosDisplay(true, true, false);
		}

		/// <summary>
		/// Closing is cancelled if the user declines to lose unsaved changes. Otherwise layout,
		/// skin and LastDesign are written.
		/// </summary>
		private void FrmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Guardar cambios si es necesario
			if (!GuardarDatosDisplay(false))
				e.Cancel = true;
		}

		/// <summary>
		/// For each checked image slot that has a row for the current display, sets Activo = 1 on
		/// the in-memory row and collects it. Slots with no row are skipped, so checking only empty
		/// slots produces the select-image message. The rows and the checked scales then go to
		/// FrmEnvio.
		/// </summary>
		private void btnEnviarImagenes_Click(object sender, EventArgs e)
		{
			ArrayList imagenes = new ArrayList();
			// Guardamos en la BD la imagen como Activa
			foreach (PanelImagen p in flpImagenes.Controls)
			{
				if (p.Checked)
				{
					DataRow[] dr = dtLogos.Select("Orden" + textoTipo + " = " + p.NumeroLogo);
					// Guardamos en la BD la imagen como Activa
					if (dr.Length > 0)
					{
						dr[0]["Activo"] = 1;
						imagenes.Add(dr[0]);
					}
				}
			}
			// The typed ToArray converts the ArrayList into the DataRow[] that FrmEnvio takes.
			DataRow[] drImagenes = (DataRow[])imagenes.ToArray(typeof(DataRow));

			List<Balanza> balanzas = ObtenerBalanzasSeleccionadas();
			if (drImagenes.Length > 0 && balanzas.Count > 0)
			{
				FrmEnvio frmEnvio = new FrmEnvio(balanzas, ipEmpresa, numeroReintentos, drImagenes);
				frmEnvio.ShowDialog(this);
			}
			else
			{
				// When both lists are empty, only the image message is shown.
				if (drImagenes.Length == 0)
				{
					XtraMessageBox.Show(MensajesCDA.SeleccioneImagen, MensajesCDA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
				else if (balanzas.Count == 0)
				{
					XtraMessageBox.Show(MensajesCDA.SeleccioneBalanza, MensajesCDA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
			}
		}

		private void btnEnviarSecuencia_Click(object sender, EventArgs e)
		{
			// More than one panel means at least one real entry besides the placeholder that
			// AniadirSecuencia keeps at the end.
			if (flpSecuencia.Controls.Count > 1)
			{
				// Guardamos el archivo .dad y los enviamos para la recepcion completa de la secuencia
				List<Balanza> balanzas = ObtenerBalanzasSeleccionadas();
				if (balanzas.Count > 0)
				{
					// The sequence is rewritten to send.txt beside the executable on every send,
					// and FrmEnvio receives that path instead of rows.
					string path = Application.StartupPath + "\\send.txt";
					Guardar(path);

					FrmEnvio frmEnvio = new FrmEnvio(balanzas, ipEmpresa, numeroReintentos, path);
					frmEnvio.ShowDialog(this);
				}
				else
				{
					XtraMessageBox.Show(MensajesCDA.SeleccioneBalanza, MensajesCDA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				XtraMessageBox.Show(MensajesCDA.DisenieSecuencia, MensajesCDA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same collection as sending images, except that each row handed to FrmEnvio has Activo
		/// set to 0.
		/// </summary>
		private void btnEnviarBorradoImagenes_Click(object sender, EventArgs e)
		{
			ArrayList imagenes = new ArrayList();
			// Guardamos en la BD la imagen como Activa
			foreach (PanelImagen p in flpImagenes.Controls)
			{
				if (p.Checked)
				{
					DataRow[] dr = dtLogos.Select("Orden" + textoTipo + " = " + p.NumeroLogo);
					// Guardamos en la BD la imagen como Activa
					if (dr.Length > 0)
					{
						dr[0]["Activo"] = 0;
						imagenes.Add(dr[0]);
					}
				}
			}
			DataRow[] drImagenes = (DataRow[])imagenes.ToArray(typeof(DataRow));

			List<Balanza> balanzas = ObtenerBalanzasSeleccionadas();
			if (drImagenes.Length > 0 && balanzas.Count > 0)
			{
				FrmEnvio frmEnvio = new FrmEnvio(balanzas, ipEmpresa, numeroReintentos, drImagenes);
				frmEnvio.ShowDialog(this);
			}
			else
			{
				if (drImagenes.Length == 0)
				{
					XtraMessageBox.Show(MensajesCDA.SeleccioneImagen, MensajesCDA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
				else if (balanzas.Count == 0)
				{
					XtraMessageBox.Show(MensajesCDA.SeleccioneBalanza, MensajesCDA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Raised by an image slot, with the sender carrying its logo number; every sequence panel
		/// showing that logo is removed. i-- checks the same index again after RemoveAt shifts the
		/// later panels left, so adjacent duplicates are all removed.
		/// </summary>
		void pi_ImageDelete(object sender, EventArgs e)
		{
			int numLogo = Convert.ToInt16(sender);
			for (int i = 0; i < flpSecuencia.Controls.Count; i++)
			{
				if ((flpSecuencia.Controls[i] as PanelSecuencia).NumeroLogo == numLogo)
				{
					flpSecuencia.Controls.RemoveAt(i);
					i--;
				}
			}
		}

		/// <summary>
		/// Appends the image to the sequence, up to 200 panels. SetChildIndex moves the new panel
		/// to Count - 2, just before the placeholder, so the placeholder stays last. Example: with
		/// two entries plus the placeholder, the new panel lands at index 3 and is moved to index
		/// 2. At exactly 200 panels, the last one is filled in place if its logo number is
		/// Int32.MinValue.
		/// </summary>
		void pi_DoubleClick(object sender, EventArgs e)
		{
			PanelImagen p = sender as PanelImagen;
			if (flpSecuencia.Controls.Count < 200)
			{
				PanelSecuencia ps = new PanelSecuencia();
				ps.NumeroLogo = p.NumeroLogo;
				flpSecuencia.Controls.Add(ps);
				flpSecuencia.Controls.SetChildIndex(ps, Math.Max(0, flpSecuencia.Controls.Count - 2));
			}
			else if (flpSecuencia.Controls.Count == 200 && (flpSecuencia.Controls[199] as PanelSecuencia).NumeroLogo == Int32.MinValue)
			{
				(flpSecuencia.Controls[199] as PanelSecuencia).NumeroLogo = p.NumeroLogo;
			}

			// Repaints the image slots so they can show which logos are now in the sequence.
			flpImagenes.Invalidate(true);
		}

		private void btnSalir_ItemClick(object sender, ItemClickEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Asks before discarding the sequence only when CambiosEnDisenio reports changes.
		/// </summary>
		private void btnNuevo_ItemClick(object sender, ItemClickEventArgs e)
		{
			bool nuevoArchivo = true;
			if (CambiosEnDisenio())
			{
				if (XtraMessageBox.Show(MensajesCDA.SePerderanCambios, MensajesCDA.TituloMensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					nuevoArchivo = false;
			}

			if (nuevoArchivo)
				Nuevo();
		}

		private void btnAbrir_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Same discard question as New; only .cda files are offered, and Abrir replaces the
			// whole sequence.
			bool abrir = true;
			if (CambiosEnDisenio())
			{
				if (XtraMessageBox.Show(MensajesCDA.SePerderanCambios, MensajesCDA.TituloMensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					abrir = false;
			}

			if (abrir)
			{
				OpenFileDialog saveFileDialog1 = new OpenFileDialog();
				saveFileDialog1.Filter = "Color Display Advertising (*.cda)|*.cda";
				saveFileDialog1.FilterIndex = 0;
				saveFileDialog1.DefaultExt = "*.cda";

				if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
				{
					Abrir(saveFileDialog1.FileName);
				}
			}
		}

		private void btnGuardar_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The toolbar button and the menu entry share one save path.
			mnuGuardar_ItemClick(null, null);
		}

		/// <summary>
		/// Saves in place only when fileName exists on disk; a design never saved, or whose file is
		/// gone, falls through to Save As.
		/// </summary>
		private void mnuGuardar_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (flpSecuencia.Controls.Count > 1)
			{
				// Guardamos el diseno seleccionado
				if (File.Exists(fileName))
					Guardar(fileName);
				else// Guardamos el diseno como...
					mnuGuardarComo_ItemClick(null, null);
			}
			else
			{
				XtraMessageBox.Show(MensajesCDA.DisenioVacio, MensajesCDA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// fileName changes only after a confirmed dialog, so later change checks compare against
		/// the newly written file.
		/// </summary>
		private void mnuGuardarComo_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (flpSecuencia.Controls.Count > 1)
			{
				// Guardamos el nuevo diseno
				SaveFileDialog saveFileDialog1 = new SaveFileDialog();
				saveFileDialog1.Filter = "Color Display Advertising (*.cda)|*.cda";
				saveFileDialog1.FilterIndex = 0;
				saveFileDialog1.DefaultExt = "*.cda";

				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					Guardar(saveFileDialog1.FileName);
					fileName = saveFileDialog1.FileName;
				}
			}
			else
			{
				XtraMessageBox.Show(MensajesCDA.DisenioVacio, MensajesCDA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}

		private void btnCheckAll_ItemClick(object sender, ItemClickEventArgs e)
		{
			foreach (Control c in flpImagenes.Controls)
			{
				(c as PanelImagen).Checked = true;
			}
		}

		private void btnDesCheckAll_ItemClick(object sender, ItemClickEventArgs e)
		{
			foreach (Control c in flpImagenes.Controls)
			{
				(c as PanelImagen).Checked = false;
			}
		}

		/// <summary>
		/// Shows the culture's native name in the closed combo instead of its default text.
		/// </summary>
		private void riCboIdioma_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
		{
			if (e.Value != null)
			{
				CultureInfoAdvanced cultura = (CultureInfoAdvanced)e.Value;
				e.DisplayText = cultura.NativeNameAdvanced;
			}
		}

		/// <summary>
		/// Draws each language entry itself: the selected item in white on the menu highlight
		/// colour, the others in black. Handled suppresses the default drawing.
		/// </summary>
		private void riCboIdioma_DrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			if (e.Item != null)
			{
				CultureInfoAdvanced cultura = (CultureInfoAdvanced)e.Item;

				if (e.State == DrawItemState.Selected)
				{
					using (var grBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, 0F))
						e.Cache.Graphics.FillRectangle(grBrush, e.Bounds);
					e.Cache.DrawString(cultura.NativeNameAdvanced, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
				}
				else
				{
					e.Cache.DrawString(cultura.NativeNameAdvanced, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
				}

				e.Handled = true;
			}
		}

		/// <summary>
		/// Changing CurrentUICulture makes the MensajesCDA lookups in TraducirPantalla return the
		/// new language. The culture name is stored in IdiomaVendedor so the next start opens in
		/// it.
		/// </summary>
		private void riCboIdioma_SelectedValueChanged(object sender, EventArgs e)
		{
			CultureInfo cultura = ((DevExpress.XtraEditors.ComboBoxEdit)(sender)).EditValue as CultureInfo;
			// Asignamos la cultura y guardamos el idioma en la BD para cuando se inicie la aplicacion.
			System.Threading.Thread.CurrentThread.CurrentUICulture = cultura;
			TraducirPantalla();
			GrabarIdiomaUsuario(idUsuarioBD, cultura.Name);

			this.Refresh();
		}

		private void btnLicencia_ItemClick(object sender, ItemClickEventArgs e)
		{
			FrmLicencias frmLicencias = new FrmLicencias();
			frmLicencias.ShowDialog(this);
		}

		/// <summary>
		/// Reacts only when TFT7 is not already checked and no change is in progress. After the
		/// switch, the three boxes are set so that exactly one stays checked.
		/// </summary>
		private void chk7_ItemPress(object sender, ItemClickEventArgs e)
		{
			if (!modificandoDisplay && !(bool)chk7.EditValue)
			{
				modificandoDisplay = true;
				if (CambiarDisplay(Balanza.TIPO_DISPLAY.TFT7))
				{
					chk7.EditValue = true;
					chk15.EditValue = false;
					chk12.EditValue = false;
				}
				modificandoDisplay = false;
			}
		}

		/// <summary>
		/// Same pattern as chk7_ItemPress, for the 12-inch display.
		/// </summary>
		private void chk12_ItemPress(object sender, ItemClickEventArgs e)
		{
			if (!modificandoDisplay && !(bool)chk12.EditValue)
			{
				modificandoDisplay = true;
				if (CambiarDisplay(Balanza.TIPO_DISPLAY.TFT12))
				{
					chk12.EditValue = true;
					chk15.EditValue = false;
					chk7.EditValue = false;
				}
				modificandoDisplay = false;
			}
		}

		/// <summary>
		/// Same pattern as chk7_ItemPress, for the 15-inch display.
		/// </summary>
		private void chk15_ItemPress(object sender, ItemClickEventArgs e)
		{
			if (!modificandoDisplay && !(bool)chk15.EditValue)
			{
				modificandoDisplay = true;
				if (CambiarDisplay(Balanza.TIPO_DISPLAY.TFT15))
				{
					chk15.EditValue = true;
					chk12.EditValue = false;
					chk7.EditValue = false;
				}
				modificandoDisplay = false;
			}
		}

		/// <summary>
		/// After any grid edit, the single selected ImageProperties entry supplies the logo number
		/// and new size that ActualizarImagen resizes, stores and redraws.
		/// </summary>
		private void pgImagen_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
		{
			if (ImageProperties.ImagenesSeleccionadas.Count > 0)
			{
				ImageProperties imagenProp = ImageProperties.ImagenesSeleccionadas[0];
				ActualizarImagen(imagenProp.NumeroLogo, imagenProp.Ancho, imagenProp.Alto);
			}
		}

		private void pgImagen_MouseMove(object sender, MouseEventArgs e)
		{
			pgImagen.Rows.Grid.ClearSelection();
		}

		/// <summary>
		/// The caption the grid generates is used as the resource key, so each property row shows
		/// its translated name.
		/// </summary>
		private void pgImagen_CustomDrawRowHeaderCell(object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowHeaderCellEventArgs e)
		{
			e.Caption = ImageProperties.traductor.GetString(e.Caption);
		}
		#endregion

		#region Metodos auxiliares
		/// <summary>
		/// Builds the language list. English always comes first, then each startup subfolder named
		/// after a culture that holds a file starting with CDA larger than 3584 bytes. The saved
		/// IdiomaVendedor, or the parent of the current culture when that is empty, selects the
		/// item and the UI culture. If nothing matches, English is used. Example: a saved value es
		/// plus an es folder with a large enough CDA file selects Spanish.
		/// </summary>
		private void CargarIdiomas()
		{
			var culturaActual = System.Threading.Thread.CurrentThread.CurrentCulture;
			var idioma = AccesoDatosGenerico.EjecutaScalar("select IdiomaVendedor from sys_seg_usuario where IdUsuario = " + idUsuarioBD);
			if (string.IsNullOrEmpty(Convert.ToString(idioma)))
				idioma = culturaActual.Parent.Name;

			var enUsa = new CultureInfoAdvanced("en");
			riCboIdioma.Items.Add(enUsa);

			CultureInfo[] cinfo = CultureInfo.GetCultures(CultureTypes.AllCultures);
			foreach (var dir in Directory.GetDirectories(Application.StartupPath))
			{
				foreach (var item in cinfo)
				{
					if (new DirectoryInfo(dir).Name.Equals(item.Name))
					{
						var cultura = new CultureInfoAdvanced(item.Name);

						var archivo = Directory.GetFiles(dir, "CDA*");
						if (archivo.Length > 0)
						{
							var archivoBytes = System.IO.File.ReadAllBytes(archivo[0]);
							if (archivoBytes.Length > 3584)
							{
								riCboIdioma.Items.Add(cultura);

								if (item.Name.Equals(idioma))
								{
									cboIdioma.EditValue = cultura;
									Thread.CurrentThread.CurrentUICulture = cultura;
								}
							}
						}
						// A folder name matches at most one culture, so the scan stops there
						// whether or not the folder qualified.
						break;
					}
				}
			}

			// Dejamos en ingles por defecto o si el idioma de base de datos no esta instalado bien en la aplicacion.
			if (cboIdioma.EditValue == null)
			{
				cboIdioma.EditValue = enUsa;
				Thread.CurrentThread.CurrentUICulture = enUsa;
			}
		}

		/// <summary>
		/// Reads TipoDisplay for the user, defaulting to TFT15 when it is null or empty. It then
		/// sets tipoDisplay, textoTipo and the three check boxes, with modificandoDisplay raised so
		/// the ItemPress handlers stay inert.
		/// </summary>
		private void CargarTipoDisplay()
		{
			var result = AccesoDatosGenerico.EjecutaScalar("select TipoDisplay from sys_seg_usuario where IdUsuario = " + idUsuarioBD);
			if (string.IsNullOrEmpty(Convert.ToString(result)))
				result = Balanza.TIPO_DISPLAY.TFT15;

			tipoDisplay = (Balanza.TIPO_DISPLAY)result;
			modificandoDisplay = true;
			if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT7)
			{
				textoTipo = "Star";
				chk7.EditValue = true;
				chk12.EditValue = false;
				chk15.EditValue = false;
			}
			else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT12)
			{
				textoTipo = "D900_12";
				chk12.EditValue = true;
				chk15.EditValue = false;
				chk7.EditValue = false;
			}
			else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
			{
				textoTipo = "D900_15";
				chk15.EditValue = true;
				chk12.EditValue = false;
				chk7.EditValue = false;
			}
			modificandoDisplay = false;
		}

		/// <summary>
		/// Shows the splash on the UI thread, which paints it while the main form loads (Mono's
		/// WinForms is not safe with a second UI thread: it broke its own lists and memory). The
		/// Shown event closes it.
		/// </summary>
		public void MostrarIntro()
		{
			introForm = new FrmIntro();
			introForm.Show();
		}

		#region Pantalla de Intro
		private FrmIntro introForm;
		#endregion

		/// <summary>
		/// Builds the tree for one display type. Every store of company 1, except rows with
		/// Modificado = 1 and Operacion 'B', becomes a root tagged with its row. Each of that
		/// store's scales with BalanzaTradicional &gt; 1 and a matching TipoDisplay, under the same
		/// exclusion, becomes a child showing "DireccionLogica - Nombre", tagged with its row.
		/// Stores without such scales appear with no children.
		/// </summary>
		public void CargarArbolBalanzas(Balanza.TIPO_DISPLAY tipoDisplay)
		{
			// Any display other than TFT12 or TFT15 is queried as TFT7.
			int tipoDisp = Convert.ToInt32(Balanza.TIPO_DISPLAY.TFT7);
			if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT12)
				tipoDisp = Convert.ToInt32(Balanza.TIPO_DISPLAY.TFT12);
			else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
				tipoDisp = Convert.ToInt32(Balanza.TIPO_DISPLAY.TFT15);


			// Obtenemos las balanzas con Tradicional y el Tipo Display indicado
			string sql = "select c.Grupo, b.* from dat_balanza b left join dat_configuracion c on c.IdEmpresa = b.IdEmpresa and c.IdConfiguracion = b.IdConfiguracion " +
						 "where b.BalanzaTradicional>1 and b.TipoDisplay = " + tipoDisp + " and b.IdEmpresa = 1 and (b.Modificado = 0 or (b.Modificado = 1 and b.Operacion <> 'B')) order by b.IdBalanza";
			DataTable dtBalanzas = AccesoDatosGenerico.EjecutaQuery(sql).Tables[0];

			// Cargamos el arbol de tiendas y balanzas
			string sqlTiendas = "select * from dat_tienda where IdEmpresa = 1 " +
								"and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B')) order by IdTienda";
			DataTable dtTiendas = AccesoDatosGenerico.EjecutaQuery(sqlTiendas).Tables[0];
			foreach (DataRow dr in dtTiendas.Rows)
			{
				TreeListNode node1 = treeBalanzas.AppendNode(new object[] { dr["Nombre"] }, -1, dr);
				node1.ImageIndex = 0;
				node1.SelectImageIndex = 0;

				DataRow[] bs = dtBalanzas.Select("IdTienda = " + int.Parse(Convert.ToString(dr["IdTienda"])));
				if (bs.Length > 0) node1.HasChildren = true;
				foreach (DataRow db in bs)
				{
					object[] val = new object[] { Convert.ToString(db["DireccionLogica"]) + " - " + Convert.ToString(db["Nombre"]) };
					TreeListNode node2 = treeBalanzas.AppendNode(val, node1, db);
					node2.ImageIndex = 1;
					node2.SelectImageIndex = 1;
				}
			}
			treeBalanzas.ExpandAll();
		}

		/// <summary>
		/// The first call creates 200 PanelImagen slots numbered 1 to 200 and hooks their delete
		/// and double-click events. Later calls reuse those slots, copying size and background from
		/// a throwaway PanelImagen built for the new display. The logo table is reread only on
		/// first load or when refresh is requested.
		/// </summary>
		private void CargarImagenes(bool primeraVez, bool refrescarImagenes, bool cambioDisplay)
		{
			string s = string.Empty;
			if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT7)
			{
				textoTipo = "Star";
				s = MensajesCDA.TFT7;
			}
			else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT12)
			{
				textoTipo = "D900_12";
				s = MensajesCDA.TFT12;
			}
			else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
			{
				textoTipo = "D900_15";
				s = MensajesCDA.TFT15;
			}

			pnlDisenio.Panel1.Text = MensajesCDA.Imagenes + " " + s;

			// The wait form exists only when cambioDisplay is true, and the reuse branch writes to
			// it, so a call with primeraVez false must also pass cambioDisplay true.
			FrmEspera frmEspera = null;
			// The scale is applied before any panel is constructed below.
			CustomPanel.EstablecerEscala(tipoDisplay);
			if (cambioDisplay)
			{
				frmEspera = new FrmEspera(FrmEspera.OPERACION.CARGAR_IMAGENES);
				frmEspera.Show(this);
				frmEspera.Refresh();
				frmEspera.MostrarTexto(MensajesCDA.Cargando);
			}

			if (primeraVez || refrescarImagenes)
			{
				// Obtenemos las imagenes de la BD
				dtLogos = AccesoDatosGenerico.EjecutaQuery("select * from dat_logos_publicidad").Tables[0];
			}

			// Hidden while the 200 slots change, so the panel is not redrawn slot by slot.
			if (!primeraVez)
				flpImagenes.Visible = false;

			// Cargamos los paneles para los logos
			for (int i = 1; i <= 200; i++)
			{
				if (primeraVez)
				{
					// Pumps messages between panel creations so the window stays responsive during
					// the first load.
					Application.DoEvents();
					Thread.Sleep(1);
					PanelImagen pi = new PanelImagen(i);
					pi.ImageDelete += new PanelImagen.ImageDeleteEventHandler(pi_ImageDelete);
					pi.DoubleClick += new EventHandler(pi_DoubleClick);
					flpImagenes.Controls.Add(pi);
				}
				else
				{
					frmEspera.MostrarTexto(Convert.ToString(i));

					PanelImagen pi = new PanelImagen(i);
					if (PanelImagen.frmImagen != null)
						PanelImagen.frmImagen = null;

					// Controls[i - 1] is slot i. ActualizarImagen relies on the same offset of one
					// between index and logo number.
					flpImagenes.Controls[i - 1].Width = pi.Width;
					flpImagenes.Controls[i - 1].Height = pi.Height;
					flpImagenes.Controls[i - 1].BackgroundImage = pi.BackgroundImage;

					pi = null;
				}
			}

			if (cambioDisplay)
			{
				frmEspera.Close();
			}
			if (!primeraVez)
				flpImagenes.Visible = true;

			// En caso de que no sea de inicio de la aplicacion se pone el foco al primer control.
			flpImagenes.Controls[0].Focus();
		}

		/// <summary>
		/// Appends a panel with no logo assigned, which serves as the placeholder at the end of the
		/// sequence; nothing is added once 200 panels exist.
		/// </summary>
		private void AniadirSecuencia()
		{
			if (flpSecuencia.Controls.Count < 200)
			{
				PanelSecuencia ps = new PanelSecuencia();
				flpSecuencia.Controls.Add(ps);
			}
		}

		/// <summary>
		/// Turns every checked scale node into a Balanza built from its tag row. Store checks
		/// themselves are ignored, and ports that do not parse become 0.
		/// </summary>
		private List<Balanza> ObtenerBalanzasSeleccionadas()
		{
			List<Balanza> lstBalanzas = new List<Balanza>();
			foreach (TreeListNode nodoTienda in treeBalanzas.Nodes)
			{
				foreach (TreeListNode nodoBalanza in nodoTienda.Nodes)
				{
					if (nodoBalanza.Checked)
					{
						Balanza balanza = new Balanza();
						balanza.IdEmpresa = 1; // De momento por defecto
						DataRow drBalanza = nodoBalanza.Tag as DataRow;
						balanza.IdTienda = int.Parse(Convert.ToString(drBalanza["IdTienda"]));
						balanza.IdBalanzaMaestra = int.Parse(Convert.ToString(drBalanza["IdBalanza"]));
						balanza.NombreBalanzaMaestra = Convert.ToString(drBalanza["Nombre"]);
						balanza.DireccionLogica = Convert.ToString(drBalanza["DireccionLogica"]);
						// Leading zeros are removed from the address before it is also stored as
						// UTF-8 bytes.
						balanza.DirIPBalanza = CorregirIp(Convert.ToString(drBalanza["Dir_Ip"]));
						balanza.DirIpBalanza = Encoding.UTF8.GetBytes(balanza.DirIPBalanza);
						balanza.Grupo = "00";

						int n2 = 0;
						int.TryParse(Convert.ToString(drBalanza["PuertoEnvio_Tx"]), out n2);
						balanza.PuertoEnvio = n2;

						n2 = 0;
						int.TryParse(Convert.ToString(drBalanza["PuertoRecepcion_Rx"]), out n2);
						balanza.PuertoRecepcion = n2;

						n2 = 0;
						int.TryParse(Convert.ToString(drBalanza["BalanzaTradicional"]), out n2);
						// The type is the highest enum threshold BalanzaTradicional reaches,
						// tested as D900, then SERIE_H, then SERIE_L; below all three, TipoBalanza
						// keeps its default.
						if (n2 >= Convert.ToInt32(Balanza.TIPO_BALANZA.D900))
							balanza.TipoBalanza = Balanza.TIPO_BALANZA.D900;
						else if (n2 >= Convert.ToInt32(Balanza.TIPO_BALANZA.SERIE_H))
							balanza.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_H;
						else if (n2 >= Convert.ToInt32(Balanza.TIPO_BALANZA.SERIE_L))
							balanza.TipoBalanza = Balanza.TIPO_BALANZA.SERIE_L;

						int tipodisp = 0;
						int.TryParse(Convert.ToString(drBalanza["TipoDisplay"]), out tipodisp);
						balanza.TipoDisplay = (Balanza.TIPO_DISPLAY)tipodisp;

						lstBalanzas.Add(balanza);
					}
				}
			}
			return lstBalanzas;
		}

		private static string CorregirIp(string ip)
		{
			string[] octetos = ip.Split(new char[] { '.' },
								 StringSplitOptions.RemoveEmptyEntries);
			string ipCorregida = string.Empty;
			string octetoSinCeros = string.Empty;
			for (int i = 0; i < octetos.Length; i++)
			{
				string octeto = octetos[i];
				foreach (char c in octeto)
				{
					if (c.Equals('0') && string.IsNullOrEmpty(octetoSinCeros) && octetos[i].Length > 1)
						continue;
					octetoSinCeros += c.ToString();
				}
				if (string.IsNullOrEmpty(octetoSinCeros))
					octetoSinCeros = "0";
				ipCorregida += octetoSinCeros + ".";
				octetoSinCeros = string.Empty;
			}
			// Drops the dot appended after the last part.
			ipCorregida = ipCorregida.Remove(ipCorregida.Length - 1, 1);
			return ipCorregida;
		}

		/// <summary>
		/// Decodes the current display's bitmap for a slot from the Bmp+textoTipo byte column, or
		/// returns null when no row has that Orden value. DtLogos must already be loaded.
		/// </summary>
		public static Bitmap ObtenerLogo(int numeroLogo)
		{
			DataRow[] filterValues = DtLogos.Select("Orden" + textoTipo + " = " + numeroLogo);
			if (filterValues.Length > 0)
			{
				return new Bitmap(new MemoryStream((byte[])filterValues[0]["Bmp" + textoTipo]));
			}
			return null;
		}

		/// <summary>
		/// Takes the public IP and retry count from the first dat_empresa row whose Operacion is
		/// not 'B'. Any error is only shown in a message box and leaves the previous values.
		/// </summary>
		private void ObtenerDatosEmpresa()
		{
			try
			{
				DataTable dt = AccesoDatosGenerico.EjecutaQuery("SELECT Dir_IP_Publica, NumReintentosComunicaciones FROM dat_empresa WHERE Operacion!='B' LIMIT 1").Tables[0];
				if (dt.Rows.Count > 0)
				{
					numeroReintentos = 0;
					if (!int.TryParse(Convert.ToString(dt.Rows[0]["NumReintentosComunicaciones"]), out numeroReintentos))
					{
						numeroReintentos = 3;
					}
					ipEmpresa = Convert.ToString(dt.Rows[0]["Dir_IP_Publica"]);
					if (string.IsNullOrEmpty(ipEmpresa))
					{
						IPAddress[] ipAdd = Dns.GetHostAddresses(Dns.GetHostName());
						if (ipAdd.Length > 0)
						{
							ipEmpresa = Convert.ToString(ipAdd[0]);
						}
					}
				}
			}
			catch (Exception x)
			{
				MessageBox.Show(x.Message);
			}
		}

		/// <summary>
		/// Writes the current sequence to temp.dad and compares its text with the saved file to
		/// detect changes. Without a saved file, the design counts as changed unless only the
		/// placeholder remains. Example: an unsaved sequence with one image (two panels) counts as
		/// changed, while a fresh one (one panel) does not.
		/// </summary>
		private bool CambiosEnDisenio()
		{
			bool modificado = true;
			if (File.Exists(fileName))
			{
				string pathDesignTemp = Application.StartupPath + "\\temp.dad";
				Guardar(pathDesignTemp);

				StreamReader sr = new StreamReader(pathDesignTemp);
				string designTemp = sr.ReadToEnd();
				sr.Close();

				StreamReader sr2 = new StreamReader(fileName);
				string designOld = sr2.ReadToEnd();
				sr2.Close();
				if (designTemp == designOld)
				{
					modificado = false;
				}

				File.Delete(pathDesignTemp);
			}
			else if (flpSecuencia.Controls.Count == 1)
			{
				modificado = false;
			}
			return modificado;
		}

		/// <summary>
		/// LstNumeroLogos is cleared together with the panels. One placeholder is then added, and
		/// fileName is emptied so the next save asks for a name.
		/// </summary>
		private void Nuevo()
		{
			PanelSecuencia.LstNumeroLogos.Clear();
			while (flpSecuencia.Controls.Count > 0)
				flpSecuencia.Controls[0].Dispose();
			flpSecuencia.Controls.Clear();

			AniadirSecuencia();

			fileName = string.Empty;

			// Refrescamos para que compruebe los logos usados en la secuencia
			flpImagenes.Invalidate(true);
		}

		/// <summary>
		/// Writes the sequence in the ANSI code page of the current culture. Each line has a
		/// 10-character header (00, SP, 00, line number, 00) followed by twenty 6-character
		/// entries, each the logo number in three digits plus 000. Panels whose NumeroLogo is
		/// Int32.MinValue are skipped. Example: logos 5 and 12 give 00SP000000005000012000 followed
		/// by eighteen 000000 fillers.
		/// </summary>
		private void Guardar(string path)
		{
			StreamWriter swFile = new StreamWriter(path, false, System.Text.Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
			// Lines end in CR LF, as the scales read them, whatever the system's line end.
			swFile.NewLine = "\r\n";
			swFile.Write("00");
			swFile.Write("SP");
			swFile.Write("00");
			swFile.Write("00");
			swFile.Write("00");

			// The first header already carries line number 00, so the next header starts at 01.
			int nLinea = 1;
			int nCont = 0;
			for (int i = 0; i < flpSecuencia.Controls.Count; i++)
			{
				if ((flpSecuencia.Controls[i] as PanelSecuencia).NumeroLogo != Int32.MinValue)
				{
					swFile.Write((flpSecuencia.Controls[i] as PanelSecuencia).NumeroLogo.ToString("000"));
					swFile.Write("000");
					nCont++;

					// After the 20th entry on a line, a new header with the next line number is
					// written, unless that entry came from the last panel.
					if (nCont == 20 && i != (flpSecuencia.Controls.Count - 1))
					{
						nCont = 0;
						swFile.Write(swFile.NewLine);
						swFile.Write("00");
						swFile.Write("SP");
						swFile.Write("00");
						swFile.Write(nLinea.ToString("00"));
						nLinea++;
						swFile.Write("00");
					}
				}
			}

			// Pads the last line to 20 entries with 000000, which Abrir ignores because it keeps
			// only numbers above 0. Example: 23 entries leave 3 on the second line, so 17 fillers
			// follow.
			if (nCont % 20 != 0)
			{
				int nRel = 20 - (nCont % 20);
				for (int i = 0; i < nRel; i++)
				{
					swFile.Write("000000");
				}
			}

			swFile.Close();
			swFile.Dispose();
		}

		/// <summary>
		/// Rebuilds the sequence from a file in Guardar's format. It adds a panel for every entry
		/// number above 0, appends the placeholder, and then records the path as the open design.
		/// </summary>
		public void Abrir(string path)
		{
			while (flpSecuencia.Controls.Count > 0)
				flpSecuencia.Controls[0].Dispose();
			flpSecuencia.Controls.Clear();
			PanelSecuencia.LstNumeroLogos.Clear();

			StreamReader srFile = new StreamReader(path, Encoding.GetEncoding(Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage));
			while (!srFile.EndOfStream)
			{
				string linea = srFile.ReadLine();

				// Starts after the 10-character header and steps one 6-character entry at a time,
				// reading only its first three digits.
				for (int i = 10; i < linea.Length; i += 6)
				{
					string dir = linea.Substring(i, 3);
					int num = 0;
					if (int.TryParse(dir, out num) && num > 0)
					{
						PanelSecuencia ps = new PanelSecuencia();
						ps.NumeroLogo = num;
						flpSecuencia.Controls.Add(ps);
					}
				}
			}
			AniadirSecuencia();

			flpImagenes.Invalidate(true);

			srFile.Close();
			srFile.Dispose();

			fileName = path;
		}

		/// <summary>
		/// Associates .cda files with this executable, using CDA_FILE.ico when present. Any
		/// exception is swallowed, so startup continues either way.
		/// </summary>
		private void RegistrarExtension()
		{
			try
			{
				Associate.AssociateExt ext = new Associate.AssociateExt();
				string path = System.Windows.Forms.Application.StartupPath + "\\CDA_FILE.ico";

				if (System.IO.File.Exists(path))
					ext.Associate("Color Display Advertising", System.Windows.Forms.Application.ExecutablePath.ToString(), ".cda", path);
				else
					ext.Associate("Color Display Advertising", System.Windows.Forms.Application.ExecutablePath.ToString(), ".cda");

				ext.ExtensionContextMenu = ".cda";
				ext.Dispose();
			}
			catch { }
		}

		/// <summary>
		/// Reassigns every caption from MensajesCDA under the current UI culture, so it must run
		/// after CargarIdiomas and again after each language change. It also resets textoTipo from
		/// tipoDisplay and refreshes the version labels.
		/// </summary>
		private void TraducirPantalla()
		{
			this.Text = (MensajesCDA.TituloAplicacion);
			gbxDisplay.Text                     = MensajesCDA.Display;

			chk7.Caption                        = MensajesCDA.TFT7;
			chk12.Caption                       = MensajesCDA.TFT12;
			chk15.Caption                       = MensajesCDA.TFT15;
			gbxArchivo.Text                     = MensajesCDA.Secuencia;
			btnNuevo.Caption                    = MensajesCDA.Nuevo;
			btnAbrir.Caption                    = MensajesCDA.Abrir;
			btnGuardar.Caption                  = MensajesCDA.Guardar;
			mnuGuardar.Caption                  = MensajesCDA.Guardar;
			mnuGuardarComo.Caption              = MensajesCDA.GuardarComo;
			btnSalir.Caption                    = MensajesCDA.Salir;
			gbxOpciones.Text                    = MensajesCDA.Opciones;
			btnAumentar.Caption                 = MensajesCDA.AumentarZoom;
			btnDisminuir.Caption                = MensajesCDA.DisminuirZoom;
			btnCheckAll.Caption                 = MensajesCDA.SeleccionarTodos;
			btnDesCheckAll.Caption              = MensajesCDA.DeseleccionarTodos;
			gbxMascara.Text                     = MensajesCDA.Mascara;
			gbxIdioma.Text                      = MensajesCDA.Idioma;
			gbxLicencias.Text                   = MensajesCDA.Licencias;
			btnLicencia.Caption                 = MensajesCDA.Activar + " " + MensajesCDA.Desactivar;

			dpPropiedades.Text                  = MensajesCDA.Propiedades;
			lblOrden.Text                       = string.Empty;

			dpBalanzas.Text                     = MensajesCDA.RedDeBalanzas;
			btnEnviarLogos.Text                 = MensajesCDA.EnviarImagenes;
			btnEnviarSecuencia.Text             = MensajesCDA.EnviarSecuencia;
			btnEnviarBorradoImagenes.Text		= MensajesCDA.EnviarBorradoImagenes;

			string s = string.Empty;
			if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT7)
			{
				textoTipo = "Star";
				s = MensajesCDA.TFT7;
			}
			else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT12)
			{
				textoTipo = "D900_12";
				s = MensajesCDA.TFT12;
			}
			else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
			{
				textoTipo = "D900_15";
				s = MensajesCDA.TFT15;
			}

			this.pnlDisenio.Panel1.Text         = MensajesCDA.Imagenes + " " + s;
			this.pnlDisenio.Panel2.Text         = MensajesCDA.Secuencia;
			lblNombreAplicacion.Text            = this.Text;
			lblVersion.Text                     = ObtenerVersion(Application.ExecutablePath, false);
			lblComsVersion.Text                 = "Coms " + ObtenerVersion(Application.StartupPath + "\\ComunicacionesBalPC.dll", false);
			lblCoreComsVersion.Text             = "Core coms " + ObtenerVersion(Application.StartupPath + "\\commL.dll", true);
		}

		/// <summary>
		/// Single quotes in the culture name are doubled before it is placed inside the SQL
		/// literal.
		/// </summary>
		private void GrabarIdiomaUsuario(int idUsuario, string idioma)
		{
			AccesoDatosGenerico.EjecutaNonQuery("update sys_seg_usuario set IdiomaVendedor = '" + Convert.ToString(idioma).Replace("'", "''") + "' where IdUsuario = " + idUsuario);
		}

		public static string ObtenerVersion(string sRutaDll, bool isCplusplus)
		{
			System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(sRutaDll);

			string version = fvi.FileVersion;
			string[] vector;
			if (isCplusplus)
			{
				version = version.Replace(", ", ",");
				vector = version.Split(new Char[] { ',' });
			}
			else
				vector = version.Split(new Char[] { '.' });

			if (isCplusplus)
			{
				version = "V. " + vector[0] + "." + vector[1] + "." + vector[2] + "." + vector[3];
			}
			else
			{
				char[] c = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };

				int minimun = c.Length;
				int lastVersion = Convert.ToInt16(vector[3]);
				string versionLetter = vector[3].ToString();
				if (lastVersion <= minimun)
				{
					if (lastVersion == 0)
					{
						versionLetter = "?";   // Indefinido.(Error)
					}
					else
					{
						versionLetter = Convert.ToString(c.GetValue(lastVersion - 1));  // -1 debido a que la letraVersion empieza por una A => V.1.5.03-A
					}
				}
				version = "V. " + vector[0] + vector[1] + vector[2] + "-" + versionLetter;
			}
			return version;
		}

		#region Metodos para el display (Cambiar, cargar y guardar)
		/// <summary>
		/// Cambia el display del diseño
		/// </summary>
		/// <param name="tipoDisplay_">Tipo del display</param>
		/// <returns>(Falso) Se ha parado el cambio de display por no guardar cambios, (True) Se cambia el display</returns>
		private bool CambiarDisplay(Balanza.TIPO_DISPLAY tipoDisplay_)
		{
			// Clears the property grid so no entry read from the old display's columns stays
			// selected.
			VaciarMostrarPropiedades();
			// Antes de nada si hay cambios guardamos
			bool nuevoDisplay = GuardarDatosDisplay(true);
			// With cambioDisplay true, GuardarDatosDisplay asks nothing and returns true, so the
			// switch always goes ahead: the choice is stored for the user, tipoDisplay changes and
			// everything reloads at the new size.
			if (nuevoDisplay)
			{
				// Grabamos el tipo de display del usuario
				GrabarTipoDisplay(idUsuarioBD, tipoDisplay_);
				// Cambiamos el tipo de display
				tipoDisplay = tipoDisplay_;
				// Cargamos el nuevo diseño
				CargarDatosDisplay(false, false, true);
			}
			return nuevoDisplay;
		}

		/// <summary>
		/// Reloads the tree, images and sequence for tipoDisplay. A still-empty sequence is filled
		/// from initialDesign, else from the LastDesign app setting, else with a lone placeholder.
		/// On a display change, an existing sequence is saved to temp.dad and opened again so its
		/// panels are rebuilt for the new display; a sequence holding only the placeholder is reset
		/// with Nuevo.
		/// </summary>
		private void CargarDatosDisplay(bool primeraVez, bool refrescarImagenes, bool cambioDisplay)
		{
			try
			{
				// Borramos el arbol de las balanzas
				if (treeBalanzas.Nodes.Count > 0)
				{
					// Clears the tree before CargarArbolBalanzas appends nodes, so stores are not
					// listed twice.
					treeBalanzas.ClearNodes();
				}
				// Cargamos el arbol de balanzas dependiendo del display abierto
				CargarArbolBalanzas(tipoDisplay);
				// Ahora cargamos los paneles de imagenes dependiendo del tipo de display
				CargarImagenes(primeraVez, refrescarImagenes, cambioDisplay);
				// Si tenemos disenio pasado por parametro para abrir cargamos ese diseño, es para la primera carga.
				if (!string.IsNullOrEmpty(initialDesign) && flpSecuencia.Controls.Count == 0)
				{
					Abrir(initialDesign);
				}
				// Cargamos el diseño guardado anteriormente o la primera secuencia nueva
				if (flpSecuencia.Controls.Count == 0)
				{
					string path = Convert.ToString(ConfigurationManager.AppSettings["LastDesign"]);
					if (File.Exists(path))
					{
						Abrir(path);
					}
					else
					{
						AniadirSecuencia();
					}
				}
				else if (cambioDisplay)
				{
					if (flpSecuencia.Controls.Count == 1)
					{
						Nuevo();
					}
					else
					{
						// En caso de tener diseño aplicamos el cambio de tamaño de las imagenes
						string path = Application.StartupPath + "\\temp.dad";
						Guardar(path);

						if (File.Exists(path))
						{
							Abrir(path);
						}
						else
						{
							AniadirSecuencia();
						}

						// Borramos el tempral
						File.Delete(path);
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Runs on closing (cambioDisplay false) and on a display change (true). Only the closing
		/// path asks before discarding changes, and a No returns false without writing anything.
		/// Otherwise LastDesign is set to fileName when that file exists, and the dock layout and
		/// skin are saved.
		/// </summary>
		private bool GuardarDatosDisplay(bool cambioDisplay)
		{
			// Guardamos el mascara
			bool nuevoDisplay = true;

			// Guardamos cambios para no perder los cambios
			if (!cambioDisplay && CambiosEnDisenio())
				if (XtraMessageBox.Show(MensajesCDA.SePerderanCambios, MensajesCDA.TituloMensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					nuevoDisplay = false;

			if (nuevoDisplay)
			{
				// Guardamos el diseno en caso de que tengamos en el configurationUtil por si nos cierran la aplicacion de golpe que 
				// pueda cargarla otra vez. Solo si el diseno existe si no no lo guardamos
				if (File.Exists(fileName))
				{
					// The LastDesign key must already exist in the executable's appSettings,
					// because its entry is updated in place.
					Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
					config.AppSettings.Settings["LastDesign"].Value = fileName;
					config.Save();
				}

				dockManager1.SaveLayoutToXml(FrmPrincipal.PATH_DESIGN_PANELS);
				SaveRestoreSkinSettings.LookAndFeelSettings.Save(PATH_MASCARA);
			}
			return nuevoDisplay;
		}

		/// <summary>
		/// The display type is stored as its integer enum value and read back by CargarTipoDisplay
		/// at the next start.
		/// </summary>
		private void GrabarTipoDisplay(int idUsuario, Balanza.TIPO_DISPLAY tipoDisplay_)
		{
			AccesoDatosGenerico.EjecutaNonQuery("update sys_seg_usuario set TipoDisplay = " + Convert.ToInt32(tipoDisplay_) + " where IdUsuario = " + idUsuario);
		}
		#endregion

		#region Metodos para las propiedades de las imagenes
		#region Metodos PropertyGridControl
		/// <summary>
		/// Loads the slot's stored width and height for the current display into a new
		/// ImageProperties, makes it the only selected entry and shows it in the grid. A slot
		/// without a row clears the grid instead. CloseEditor ends any open cell edit before the
		/// selection is replaced.
		/// </summary>
		internal void MostrarPropiedadesImagen(int numeroLogo)
		{
			this.pgImagen.CloseEditor();
			this.Cursor = Cursors.WaitCursor;

			DataRow drPropiedad = null;
			DataRow[] datos = FrmPrincipal.DtLogos.Select("Orden" + textoTipo + " = " + numeroLogo);
			if (datos.Length > 0)
			{
				drPropiedad = datos[0];
			}

			if (drPropiedad != null)
			{
				lblOrden.Text = MensajesCDA.Orden + ": " + Convert.ToString(numeroLogo);
				ImageProperties imagenProp = new ImageProperties();

				int ancho = 0;
				// A missing or unparsable size becomes 0.
				int.TryParse(Convert.ToString(drPropiedad["Ancho" + FrmPrincipal.textoTipo]), out ancho);
				int alto = 0;
				int.TryParse(Convert.ToString(drPropiedad["Alto" + FrmPrincipal.textoTipo]), out alto);

				imagenProp.NumeroLogo = numeroLogo;
				imagenProp.Ancho = ancho;  // De la BD
				imagenProp.Alto = alto;   // De la BD

				if (ImageProperties.ImagenesSeleccionadas.Count > 0)
				{
					ImageProperties.ImagenesSeleccionadas.Clear();
				}
				ImageProperties.ImagenesSeleccionadas.Add(imagenProp);

				MostrarPropiedades();
			}
			else
			{
				VaciarMostrarPropiedades();
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Always clears the order label, but refreshes the grid only when something was selected.
		/// </summary>
		internal void VaciarMostrarPropiedades()
		{
			lblOrden.Text = string.Empty;
			if (ImageProperties.ImagenesSeleccionadas.Count > 0)
			{
				ImageProperties.ImagenesSeleccionadas.Clear();
				MostrarPropiedades();
			}
		}

		/// <summary>
		/// An empty selection unbinds the grid; otherwise the list is bound as an array and
		/// repainted.
		/// </summary>
		private void MostrarPropiedades()
		{
			if (ImageProperties.ImagenesSeleccionadas.Count == 0)
			{
				pgImagen.SelectedObjects = null;
				return;
			}

			pgImagen.OptionsBehavior.UseDefaultEditorsCollection = true;
			pgImagen.SelectedObjects = ImageProperties.ImagenesSeleccionadas.ToArray();
			pgImagen.Update();
			pgImagen.Refresh();
		}
		#endregion

		#region Metodo para redimensionar una imagen
		/// <summary>
		/// Resizes a logo from the current display's stored bitmap and writes it to the database.
		/// Only after that succeeds are the image slot, the in-memory row and every sequence panel
		/// showing the logo updated. The source is the row's current bitmap, and the row receives
		/// each result, so repeated resizes start from the previous result.
		/// </summary>
		public void ActualizarImagen(int numeroLogo, int ancho, int alto)
		{
			DataRow drPropiedad = null;
			DataRow[] datos = FrmPrincipal.DtLogos.Select("Orden" + textoTipo + " = " + numeroLogo);
			if (datos.Length > 0)
			{
				drPropiedad = datos[0];
			}

			if (drPropiedad != null)
			{
				// Obtenemos el bitmap original que esta guardado en la BD con su tamaño maximo
				Bitmap bmpOriginal = new Bitmap(new MemoryStream((byte[])drPropiedad["Bmp" + textoTipo]));

				// Realizamos el cambio de tamaño
				Bitmap bmpResultado = RedimensionarImagen(bmpOriginal, ancho, alto);

				// Actualizamos la imagen tanto en el logo publiciada como en la secuencia
				int idLogo = 0;
				int.TryParse(Convert.ToString(drPropiedad["IdLogo"]), out idLogo);
				if (ActualizarImagenEnBd(idLogo, numeroLogo, bmpResultado))
				{
					// Slot n sits at Controls[n - 1]; for example, logo 7 is
					// flpImagenes.Controls[6].
					PanelImagen panel = (PanelImagen)flpImagenes.Controls[numeroLogo - 1];
					if (panel.BackgroundImage != bmpResultado)
						panel.BackgroundImage = bmpResultado;
					MemoryStream ms = new MemoryStream();
					bmpResultado.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);

					// Guardamos la modificacion en la tabla de logos en memoria
					drPropiedad["Bmp" + textoTipo] = ms.ToArray();
					drPropiedad["Ancho" + textoTipo] = ancho;
					drPropiedad["Alto" + textoTipo] = alto;

					// Actualizamos la secuencia
					for (int i = 0; i < flpSecuencia.Controls.Count; i++)
					{
						PanelSecuencia panelS = (PanelSecuencia)flpSecuencia.Controls[i];
						if (panelS.NumeroLogo == numeroLogo)
						{
							if (panelS.BackgroundImage != bmpResultado)
								panelS.BackgroundImage = bmpResultado;
						}
					}
				}
			}
		}

		/// <summary>
		/// Works on a clone of the original, resizing it and then palettizing at the requested
		/// size; a null input gives null.
		/// </summary>
		private Bitmap RedimensionarImagen(Bitmap bmpOriginal, int ancho, int alto)
		{
			Bitmap bmpResultado = null;
			if (bmpOriginal != null)
			{
				Bitmap aux = bmpOriginal.Clone() as Bitmap;
				aux = ImagePalettized.CambiarTamanioBmp(aux, new System.Drawing.Size(ancho, alto), true);
				bmpResultado = AjustarTamanioImagen(aux, ancho, alto);
			}
			return bmpResultado;
		}

		/// <summary>
		/// Palettizes at the exact size the user asked for.
		/// </summary>
		private Bitmap AjustarTamanioImagen(Bitmap bmpOriginal, int ancho, int alto)
		{
			// Ajustamos el tamaño de la imagen a un multiplo de 4 (En el dispositivo Star su logo no falla al multiplo de 4)
			ImagePalettized imagePalletized = new ImagePalettized(bmpOriginal);
			imagePalletized.ConvertToIndexedImage(ancho, alto);
			return imagePalletized.BmpPaletizado;
		}

		/// <summary>
		/// Palettizes at the current display's maximum: 800×480 for TFT7, 800×600 for TFT12 and
		/// 1024×768 for TFT15.
		/// </summary>
		public static Bitmap AjustarTamanioImagen(Bitmap bmpOriginal)
		{
			// Ajustamos el tamaño de la imagen a un multiplo de 4 (En el dispositivo Star su logo no falla al multiplo de 4)
			ImagePalettized imagePalletized = new ImagePalettized(bmpOriginal);
			if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT7)
				imagePalletized.ConvertToIndexedImage(anchoMaxStar, altoMaxStar);
			else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT12)
				imagePalletized.ConvertToIndexedImage(anchoMaxD900_12, altoMaxD900_12);
			else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
				imagePalletized.ConvertToIndexedImage(anchoMaxD900_15, altoMaxD900_15);
			return imagePalletized.BmpPaletizado;
		}
		#endregion

		/// <summary>
		/// Updates the logo row for company 1 and this IdLogo, writing only the current display's
		/// Orden/Bmp/Ancho/Alto columns. The row is marked Modificado 1, Operacion M, Usuario CDA,
		/// with a timestamp. Returns true only when the command ran; any exception yields false,
		/// and the caller then leaves the screen unchanged.
		/// </summary>
		private bool ActualizarImagenEnBd(int idLogo, int numeroLogo, Bitmap bmpResultado)
		{
			bool ret = false;
			try
			{
				string camposDependiente = string.Empty;
				int anchoMax = 0;
				int altoMax = 0;
				if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT7)
				{
					camposDependiente = "OrdenStar = ?Orden, BmpStar = ?Bmp, AnchoStar = ?Ancho, AltoStar = ?Alto, ";
					anchoMax = FrmPrincipal.anchoMaxStar;
					altoMax = FrmPrincipal.altoMaxStar;
				}
				else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT12)
				{
					camposDependiente = "OrdenD900_12 = ?Orden, BmpD900_12 = ?Bmp, AnchoD900_12 = ?Ancho, AltoD900_12 = ?Alto, ";
					anchoMax = FrmPrincipal.anchoMaxD900_12;
					altoMax = FrmPrincipal.altoMaxD900_12;
				}
				else if (tipoDisplay == Balanza.TIPO_DISPLAY.TFT15)
				{
					camposDependiente = "OrdenD900_15 = ?Orden, BmpD900_15 = ?Bmp, AnchoD900_15 = ?Ancho, AltoD900_15 = ?Alto, ";
					anchoMax = FrmPrincipal.anchoMaxD900_15;
					altoMax = FrmPrincipal.altoMaxD900_15;
				}

				if (!string.IsNullOrEmpty(camposDependiente))
				{
					System.Data.IDbCommand comm = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.AdaptarSentenciaProveedor(@"UPDATE dat_logos_publicidad SET " +
																			camposDependiente +
																		   "Modificado = ?Modificado, Operacion = ?Operacion, Usuario = ?Usuario, Timestamp = ?TimeStamp " +
																		   "where IdEmpresa = ?IdEmpresa and IdLogo = ?IdLogo"));

					AccesoDatosGenerico.LimpiarParametros(comm);
					AccesoDatosGenerico.AddParametro(comm, "IdEmpresa", 1);
					AccesoDatosGenerico.AddParametro(comm, "IdLogo", idLogo);
					AccesoDatosGenerico.AddParametro(comm, "Orden", numeroLogo);
					MySqlParameter param = new MySqlParameter("Bmp", MySqlDbType.LongBlob);
					// Ajustamos el tamaño de la imagen a un multiplo de 4 (En el dispositivo Star su logo no falla al multiplo de 4)
					MemoryStream ms = new MemoryStream();
					// The stored bitmap goes through AjustarTamanioStar with the display maximum,
					// and Ancho and Alto are taken from that result rather than from the requested
					// size.
					Bitmap imagenOptimizada = ImagePalettized.AjustarTamanioStar(bmpResultado, anchoMax, altoMax);
					imagenOptimizada.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
					param.Value = ms.ToArray();
					comm.Parameters.Add(param);
					AccesoDatosGenerico.AddParametro(comm, "Ancho", imagenOptimizada.Width);
					AccesoDatosGenerico.AddParametro(comm, "Alto", imagenOptimizada.Height);
					AccesoDatosGenerico.AddParametro(comm, "Modificado", "1");
					AccesoDatosGenerico.AddParametro(comm, "Operacion", "M");
					AccesoDatosGenerico.AddParametro(comm, "Usuario", "CDA");
					// Local time, written with slashes, a 24-hour clock and seconds.
					AccesoDatosGenerico.AddParametro(comm, "TimeStamp", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));

					comm.ExecuteNonQuery();

					ret = true;
				}
			}
			catch (Exception e)
			{
				// Da igual si se produce un error u otro, los cambios se hacen en local y en el fichero temporal y si no funciona lo mostramos por pantalla
				XtraMessageBox.Show(e.Message, MensajesCDA.TituloMensaje, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return ret;
		}
		#endregion
		#endregion

	}
}
