/*
 * Shows every stored logo from four tables in one banded grid, grouped and sorted by logo type,
 * with a band per scale model holding preview, order and size. It then sends the chosen logos to
 * the scales checked in the tree beside the grid. On load the layout file path is stored,
 * CargarDatos binds the union query, fills the tree and the two-item selection combo and restores
 * the saved layout, and TraducirPantalla writes the translated captions. Grid selection and the
 * combo mirror each other through handlers that detach one another while they write, so neither
 * change re-triggers the other. btnEnviar_Click expands selected group rows into data rows and
 * passes them, with the checked scales, to the communications dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolmeZo;
using GarbeLor;
using GarbeLor.OtherControls;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Resizer;
using Mantenimientos.Properties;

using ComunicacionesBalPC;

namespace Mantenimientos.Logos
{
	public partial class FrmDetalleLogo : GarbeLor.OtherControls.Form
	{
		protected Button bCancelar;

		protected FlowLayoutPanel fLPBotoneraPrincipal;

		protected Button btnAltaSeccion;
		protected Button btnAltaImpresion;
		protected Button btnAltaPublicidad;
		protected Button btnEditar;
		protected Button btnBorrar;
		protected Button btnExpandir;
		protected Button btnContraer;
		protected Button btnRefrescar;

		protected GridControl grdDatos;
		protected AdvBandedGridView grvDatos;
		protected GroupControl gbxRedBalanza;
		protected ScalesTreeList scalesTreeList;
		protected BandedGridColumn Nombre;
		protected BandedGridColumn Bmp500;
		protected BandedGridColumn Ancho500;
		protected BandedGridColumn Alto500;
		protected BandedGridColumn TipoLogo;
		protected BandedGridColumn BmpL;
		protected BandedGridColumn AnchoL;
		protected BandedGridColumn AltoL;
		protected BandedGridColumn BmpStar;
		protected BandedGridColumn AnchoStar;
		protected BandedGridColumn AltoStar;
		protected BandedGridColumn Orden500;
		protected BandedGridColumn OrdenL;
		protected BandedGridColumn OrdenStar;
		protected RepositoryItemCheckEdit riChk;
		protected DefaultLookAndFeel defaultLookAndFeel1;
		protected RepositoryItemPictureEdit riPicture;
		protected ImageList imageList1;
		private DevExpress.Utils.ToolTipController toolTipController;

		protected CheckedComboBoxEdit cboSeleccionar;
		/// <summary>
		/// Data rows gathered by ObtenerFilas for one send; btnEnviar_Click empties it before each
		/// run, and the Contains check in ObtenerFilas keeps each row only once.
		/// </summary>
		private ArrayList arrDatosSeleccionados = new ArrayList();

		/// <summary>
		/// One tooltip shared by the whole grid, whose text is switched between the translated Alta
		/// and Baja labels when the mouse is over the Activo column or its band header is clicked.
		/// </summary>
		private ToolTip toolTip = new ToolTip();

		protected Button btnAltaInicio;


		//	Ventana Visor Bmp
		private FrmVisor frmVisor;

		/// <summary>
		/// Path of the XML layout file; the Load handler sets it before CargarDatos first saves or
		/// restores the layout with it.
		/// </summary>
		protected string fileConfigGrid;
		/// <summary>
		/// The table bound to the grid; each reload replaces it, and the FormClosed handler clears
		/// and disposes it.
		/// </summary>
		private DataTable dtDatos;
		protected BandedGridColumn OrdenD900_12;
		protected BandedGridColumn BmpD900_12;
		protected BandedGridColumn AnchoD900_12;
		protected BandedGridColumn AltoD900_12;
		private BandedGridColumn Activo;

		private BandedGridColumn OrdenD900_15;
		private BandedGridColumn BmpD900_15;
		private BandedGridColumn AnchoD900_15;
		private BandedGridColumn AltoD900_15;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbNombre;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbL;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gb500;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbActivo;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbStar;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbD900_12;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbD900_15;
        public ImageButton btnEnviar;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmDetalleLogo()
		{
			InitializeComponent();
		}


		#region Métodos

		/// <summary>
		/// Writes translated texts into the band headers, view caption, send button and the display
		/// formats of the Order columns. The Load handler calls it after CargarDatos, so these
		/// captions are written after the saved layout has been restored.
		/// </summary>
		private void TraducirPantalla()
		{
			//	Establecer los textos de las cabeceras.
			this.gbxRedBalanza.Text = AccesoMensajes.ObtenerTraduccion("RedDeBalanzas");

			this.grvDatos.ViewCaption = AccesoMensajes.ObtenerTraduccion("dat_logos_Titulo");

			this.gbNombre.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_NombreBmp");
            string cabeceraGama500 = AccesoMensajes.ObtenerTraduccion("Gama500");
            // When Globales.EsValrorex is set, the header of the 500 band takes the fixed model
            // name from Globales instead of the translation.
            if (Globales.EsValrorex)
            {
                cabeceraGama500= Globales.modelo500_Valrorex;
            }
            this.gb500.Caption = cabeceraGama500;
			this.gbL.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_BmpL");
			this.gbActivo.Caption = "    " + AccesoMensajes.ObtenerTraduccion("AltaBajaColor");
			this.gbStar.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_BmpTFT7");
			this.gbD900_12.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_BmpTFT12");
			this.gbD900_15.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_BmpTFT15");

            //	Establecer los textos de los botones.
            this.btnEnviar.Text = AccesoMensajes.ObtenerTraduccion("enviarSeleccion");

            // Custom format built from the translated label, the translated separator, a space and
            // the cell value in place of {0}; every Order column gets the same pattern. For start
            // logos, grvDatos_CustomColumnDisplayText replaces the OrdenL text.
            this.Orden500.DisplayFormat.FormatString = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " {0}";
            this.Orden500.DisplayFormat.FormatType = FormatType.Custom;

            this.OrdenL.DisplayFormat.FormatString = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " {0}";
            this.OrdenL.DisplayFormat.FormatType = FormatType.Custom;

            this.OrdenStar.DisplayFormat.FormatString = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " {0}";
            this.OrdenStar.DisplayFormat.FormatType = FormatType.Custom;

            this.OrdenD900_12.DisplayFormat.FormatString = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " {0}";
            this.OrdenD900_12.DisplayFormat.FormatType = FormatType.Custom;

            this.OrdenD900_15.DisplayFormat.FormatString = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " {0}";
            this.OrdenD900_15.DisplayFormat.FormatType = FormatType.Custom;

            this.TipoLogo.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_TipoLogo");

        }

		/// <summary>
		/// Reloads the grid from the database and resets the scale tree and the selection combo.
		/// The current layout is saved only when a source is already bound, so the first load
		/// writes nothing. The saved layout is restored after the new binding. The method is
		/// virtual and may be overridden.
		/// </summary>
		protected virtual void CargarDatos()
		{
			//	Guardar la configuración del grid.
			if (this.grdDatos.DataSource != null)
				this.grvDatos.SaveLayoutToXml(this.fileConfigGrid);

			//	Obtener el resultado.
			string strCampos = "IdEmpresa, IdLogo, TipoLogo, NombreLogo, Bmp, Orden500, Bmp500, AjusteBmp500, Ancho500, Alto500, " +
				"OrdenL, BmpL, AjusteBmpL, AnchoL, AltoL, Activo, OrdenStar, BmpStar, AnchoStar, AltoStar, " +
			    "OrdenD900_12, BmpD900_12, AnchoD900_12, AltoD900_12, " +
			    "OrdenD900_15, BmpD900_15, AnchoD900_15, AltoD900_15, " +
				"Modificado, Operacion, Usuario, TimeStamp";
			// All four logo tables are read with the same column list so that UNION can merge them
			// into one result; UNION also drops rows that are identical in every column.
			string strSql = "select " + strCampos + " from dat_logos_articulo " +
							"union " +
							"select " + strCampos + " from dat_logos_impresion " +
							"union " +
							"select " + strCampos + " from dat_logos_inicio " +
			                "union " +
							"select " + strCampos + " from dat_logos_publicidad";
			// Only the first table of the returned DataSet is used; the field keeps it so the
			// FormClosed handler can dispose it.
			dtDatos = (AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strSql)).Tables[0];
			
			//	Establecer la fuente de datos
			this.grdDatos.DataSource = dtDatos;

			//	Cargar el arbol de balanzas.
			this.scalesTreeList.CargarArbolBalanzas(true, true, string.Empty);


			//	CheckComboBox.
			this.cboSeleccionar.Properties.Items.Clear();
			// Item values 1 and 2 are what cboSeleccionar_EditValueChanged looks for in the edit
			// value text. Value 1 selects the section, print and start groups, and value 2 selects
			// the advertising group. Both items start unchecked.
			this.cboSeleccionar.Properties.Items.Add(1, AccesoMensajes.ObtenerTraduccion("logos_resto"), CheckState.Unchecked, true);
			this.cboSeleccionar.Properties.Items.Add(2, AccesoMensajes.ObtenerTraduccion("IdPublicidad"), CheckState.Unchecked, true);
			// A non-null Tag is the flag cboSeleccionar_EditValueChanged checks before acting, so
			// value changes on the combo are ignored until this first load has set it.
			this.cboSeleccionar.Tag = string.Empty;

			//	El mensaje a mostrar cuando no hay valores seleccionados.
            this.cboSeleccionar.Properties.NullValuePrompt = AccesoMensajes.ObtenerTraduccion("Vacio");
            // Makes the translated empty prompt appear for an empty edit value as well as for a
            // null one.
            this.cboSeleccionar.Properties.NullValuePromptShowForEmptyValue = true;

			//	Cargar la configuración del grid.
			if (File.Exists(this.fileConfigGrid))
				this.grvDatos.RestoreLayoutFromXml(this.fileConfigGrid);

			// Runs after the layout restore, so band visibility saved in the XML cannot bring back
			// the bands hidden for these configurations.
			AplicarPersonalizacionCliente();
		}


		/// <summary>
		/// For the Evlanix or Valrorex configurations, hides the Activo band and every scale-model
		/// band except the 500 one, which leaves only the name and 500 bands visible.
		/// </summary>
		protected void AplicarPersonalizacionCliente()
		{
			if (Globales.EsEvlanix || Globales.EsValrorex)
			{
				gbActivo.Visible = false;

				gbL.Visible = false;
				gbD900_12.Visible = false;
				gbD900_15.Visible = false;
				gbStar.Visible = false;
			}
		}

		/// <summary>
		/// Shows or hides the Activo band for a caller; the next AplicarPersonalizacionCliente call
		/// can hide it again.
		/// </summary>
		protected void MostrarAltaBaja(bool mostrar)
		{
			gbActivo.Visible = mostrar;
		}


		/// <summary>
		/// Finds the first data-source row whose TipoLogo equals the given type and turns its index
		/// into a row handle. It then selects or unselects that row's parent, which is its group
		/// row, because the view groups on one column, the TipoLogo sort. One row is enough, so the
		/// loop returns after the first match, and ObtenerFilas later expands the selected group
		/// into all its rows. If no row has the type, nothing changes.
		/// </summary>
		private void CambiarSeleccionLogos(bool estado, Saco.TipoLogo tipoLogo)
		{
			//	Poner el FOCO en el grid, si no, la tecla Ctrl no funciona bien.
			this.grdDatos.Select();

			//	Localizar el dato en la fuente de datos.
			DataTable dtDatos = (DataTable)this.grdDatos.DataSource;
			for (int filaDatos = 0; filaDatos < dtDatos.Rows.Count; filaDatos++)
			{
				if (Convert.ToInt16(dtDatos.Rows[filaDatos]["TipoLogo"]) == (int)tipoLogo)
				{
					//	Seleccionar el nodo del grid.
					if (estado)
					{
						int parentRowHandle = ((GridView)this.grvDatos).GetParentRowHandle(this.grvDatos.GetRowHandle(filaDatos));
						this.grvDatos.SelectRow(parentRowHandle);
					}
					else
					{
						int parentRowHandle = ((GridView)this.grvDatos).GetParentRowHandle(this.grvDatos.GetRowHandle(filaDatos));
						this.grvDatos.UnselectRow(parentRowHandle);
					}

					return;
				}
			}
		}
		#endregion

		#region Eventos

		/// <summary>
		/// Hooks c_MouseMove onto this control and, recursively, onto all its descendants except
		/// the grid, so that moving the mouse anywhere off the grid hides the preview window.
		/// Containers get the handler through the recursive call and leaf controls directly. The
		/// grid is skipped because grvDatos_MouseMove drives the preview there.
		/// </summary>
		private void AddEventoMouseMoveCerrarVisor(Control cPadre) 
		{
			cPadre.MouseMove += new MouseEventHandler(c_MouseMove);
			foreach (Control c in cPadre.Controls) 
			{
				if (c != this.grdDatos) 
				{
					if (c.Controls.Count > 0) 
					{
						AddEventoMouseMoveCerrarVisor(c);
					}
					else 
					{
						c.MouseMove += new MouseEventHandler(c_MouseMove);
					}
				} 
			}
		}

		/// <summary>
		/// Turns row handles into data rows in arrDatosSeleccionados. Negative handles are group
		/// rows, whose child handles are visited recursively, which also covers nested groups.
		/// Non-negative handles are data rows and are added once each. Example: selecting group -1
		/// with three children adds those three rows, and also selecting one of them directly adds
		/// nothing more.
		/// </summary>
		private void ObtenerFilas(int[] filas)
		{
			foreach (int fila in filas)
			{
				if (fila < 0)
				{
                    int numFilasHijas = grvDatos.GetChildRowCount(fila);
                    for (int j = 0; j < numFilasHijas; j++)
                    {
                        int filaHija = grvDatos.GetChildRowHandle(fila, j);
                        ObtenerFilas(new int[] { filaHija });
                    }
                }
				else
				{
					DataRow datosDrv = this.grvDatos.GetDataRow(fila);
					if (!arrDatosSeleccionados.Contains(datosDrv))
					{
						arrDatosSeleccionados.Add(datosDrv);
					}
				}
			}
		}

		/// <summary>
		/// Counts rows whose value in fieldName reads "1" as text; with riChk's ValueChecked of 1,
		/// that means checked in the Activo column. Rows for which GetDataRow gives null are
		/// skipped. Both header handlers compare this count with DataRowCount to tell whether every
		/// row is checked.
		/// </summary>
		/// <summary>
		/// Casilla centrada en el rectángulo de la cabecera, marcada cuando checkState es 1.
		/// </summary>
		private void DrawCheckBox(Graphics g, Rectangle r, DevExpress.XtraEditors.Repository.RepositoryItem edit, int checkState)
		{
			Rectangle casilla = new Rectangle(r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13);
			ControlPaint.DrawCheckBox(g, casilla, checkState == 1 ? ButtonState.Checked : ButtonState.Normal);
		}

		int GetNumeroRowsSeleccionado(GridView view, string fieldName) 
		{
			int cnt = 0;
			for (int i = 0; i < view.RowCount; i++) 
			{
				DataRow row = view.GetDataRow(i);
				if (row != null && Convert.ToString(row[fieldName]) == "1")
					cnt++;
			}
			return cnt;
		}

		/// <summary>
		/// Does nothing in the designer. The config path has to be set before CargarDatos, which
		/// uses it; translation follows the load, then the groups are expanded, and last the
		/// mouse-move hooks are attached across the form.
		/// </summary>
		private void FrmDetalleLogo_Load(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				this.fileConfigGrid = Globales.RUTA_DIRECTORIO_CONFIG + "\\FrmDetalleLogo.xml";

				//	Cargar los datos.
				CargarDatos();

				//	Traducir los textos de la pantalla.
				TraducirPantalla();

				//	Expandir los grupos.
				grvDatos.ExpandAllGroups();

				AddEventoMouseMoveCerrarVisor(this);
			}
		}

		/// <summary>
		/// Hides the preview window whenever the mouse moves over a control other than the grid;
		/// the window is kept for reuse, not closed.
		/// </summary>
		private void c_MouseMove(object sender, MouseEventArgs e) 
		{
			if (this.frmVisor != null)
				this.frmVisor.Hide();
		}

		/// <summary>
		/// Opens FrmLogo modally in Alta mode for the section type and hands it the grid's own
		/// DataTable; the other three Alta handlers differ only in the type passed.
		/// </summary>
		private void btnAltaSeccion_Click(object sender, System.EventArgs e)
		{
			//	Abrir la pantalla.
			FrmLogo frmLogo = new FrmLogo(Saco.TipoLogo.Seccion, "Alta", (DataTable)this.grdDatos.DataSource);
			frmLogo.ShowDialog(this);
			frmLogo.Dispose();
		}

		private void btnAltaImpresion_Click(object sender, System.EventArgs e)
		{
			//	Abrir la pantalla.
			FrmLogo frmLogo = new FrmLogo(Saco.TipoLogo.Impresion, "Alta", (DataTable)this.grdDatos.DataSource);
			frmLogo.ShowDialog(this);
			frmLogo.Dispose();
		}

		private void btnAltaInicio_Click(object sender, EventArgs e)
		{
			//	Abrir la pantalla.
			FrmLogo frmLogo = new FrmLogo(Saco.TipoLogo.Inicio, "Alta", (DataTable) this.grdDatos.DataSource);
			frmLogo.ShowDialog(this);
			frmLogo.Dispose();
		}

        private void btnAltaPublicidad_Click(object sender, System.EventArgs e)
		{
			//	Abrir la pantalla.
			Mantenimientos.Logos.FrmLogo frmLogo = new FrmLogo(Saco.TipoLogo.Publicidad, "Alta", (DataTable)this.grdDatos.DataSource);
			frmLogo.ShowDialog(this);
			frmLogo.Dispose();
		}

		/// <summary>
		/// Requires a valid focused row. FrmLogo receives the data-source index of that row rather
		/// than its visible row handle, so the grid's sorting and grouping do not change which
		/// table row is meant.
		/// </summary>
		private void btnEditar_Click(object sender, System.EventArgs e)
		{
			if (this.grvDatos.IsValidRowHandle(this.grvDatos.FocusedRowHandle) &&
				this.grvDatos.FocusedRowHandle != GridControl.InvalidRowHandle)
			{
				//	Abrir la pantalla.
				FrmLogo frmLogo = new FrmLogo(this.grvDatos.GetDataSourceRowIndex(this.grvDatos.FocusedRowHandle), 
					"Modificacion", (DataTable)this.grdDatos.DataSource);
				frmLogo.ShowDialog(this);
				frmLogo.Dispose();
			}
		}

		/// <summary>
		/// A double click opens the editor only when it lands on a row cell; clicks on headers or
		/// empty space do nothing.
		/// </summary>
		private void grvDatos_DoubleClick(object sender, EventArgs e)
		{
			Point pt = grdDatos.PointToClient(Control.MousePosition);
			GridHitInfo info = grvDatos.CalcHitInfo(pt);
			if (info.InRowCell && info.RowHandle != GridControl.InvalidRowHandle)
			{
				btnEditar_Click(this.btnEditar, new EventArgs());
			}
		}

		/// <summary>
		/// Uses the same focused-row checks as editing, but opens FrmLogo in Baja mode on the
		/// focused row's data-source index.
		/// </summary>
		private void btnBorrar_Click(object sender, System.EventArgs e)
		{
			if (this.grvDatos.IsValidRowHandle(this.grvDatos.FocusedRowHandle) &&
				this.grvDatos.FocusedRowHandle != GridControl.InvalidRowHandle)
			{
				//	Abrir la pantalla.
				FrmLogo frmLogo = new FrmLogo(this.grvDatos.GetDataSourceRowIndex(this.grvDatos.FocusedRowHandle), 
											"Baja", 
											(DataTable)this.grdDatos.DataSource);
				frmLogo.ShowDialog(this);
				frmLogo.Dispose();
			}
		}

		/// <summary>
		/// A reload leaves the groups collapsed, so they are all expanded again afterwards.
		/// </summary>
		private void btnRefrescar_Click(object sender, System.EventArgs e)
		{
			//	Cargar los datos.
			this.CargarDatos();

			//	Expandir los grupos.
			grvDatos.ExpandAllGroups();
		}

		/// <summary>
		/// When the form is hosted in an MDI parent, the navigation combo entry named by this
		/// form's Tag is removed before closing.
		/// </summary>
		private void bCancelar_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Form parent = this.MdiParent;
			if (parent != null)
			{
				((frmPrincipal)parent).BorrarElementoComboNavegador(this.Tag.ToString());
			}

			this.Close();
		}

		/// <summary>
		/// Runs before the FormClosed handler disposes the grid, so the layout is written while the
		/// view still exists.
		/// </summary>
		private void FrmDetalleLogo_FormClosing(object sender, FormClosingEventArgs e)
		{
			//	Guardar la configuración del grid.
			this.grvDatos.SaveLayoutToXml(this.fileConfigGrid);
		}

		/// <summary>
		/// Drives the hover preview and tooltip. Over a Bmp column cell that holds data, the bytes
		/// are decoded into a Bitmap and shown in the shared FrmVisor, which is created on first
		/// use. Over the Activo column the viewer is hidden and the tooltip shows Alta for any
		/// value other than "0", Baja otherwise. An empty cell or a missing data row hides the
		/// viewer.
		/// </summary>
		private void grvDatos_MouseMove(object sender, MouseEventArgs e)
		{
			GridHitInfo hitInfo = this.grvDatos.CalcHitInfo(e.X, e.Y);
			if (hitInfo.InRowCell)
			{
				//	Ver si es una columna del logo.
				if (hitInfo.Column.FieldName.StartsWith("Bmp") || hitInfo.Column.FieldName.Equals("Activo"))
				{
					if (hitInfo.RowHandle != GridControl.InvalidRowHandle && 
						this.grvDatos.IsValidRowHandle(hitInfo.RowHandle))
					{
						DataRow datosDrv = this.grvDatos.GetDataRow(hitInfo.RowHandle);
						if (datosDrv != null)
						{
							//	Comprobar que contiene datos.
							if (datosDrv[hitInfo.Column.FieldName] != null && datosDrv[hitInfo.Column.FieldName] != DBNull.Value)
							{
								if (hitInfo.Column.FieldName.Equals("Activo"))
								{
									//	Cerrar el visor de imagen.
									if (this.frmVisor != null)
									{
										this.frmVisor.Hide();
									}

									if (Convert.ToString(datosDrv[hitInfo.Column.FieldName]) != "0")
									{
										toolTip.SetToolTip(this.grdDatos, AccesoMensajes.ObtenerTraduccion("Alta"));
									}
									else
									{
										toolTip.SetToolTip(this.grdDatos, AccesoMensajes.ObtenerTraduccion("Baja"));
									}
								}
								else
								{
                                    // Any exception while decoding the bytes or placing and
                                    // showing the window is discarded, and the viewer stays as it
                                    // was.
                                    try
                                    {
                                        Bitmap bmpImagen = new Bitmap(new MemoryStream((byte[])datosDrv[hitInfo.Column.FieldName]));

									    //	Mostrar la venta con la imagen.
									    if (this.frmVisor == null)
                                            this.frmVisor = new FrmVisor();

									    this.frmVisor.Bmp = bmpImagen;

									    // Example: with the cursor at x=900 and a viewer 200
									    // pixels wide, Left becomes 900-200-5=695, so the window
									    // sits just left of the pointer.
									    this.frmVisor.Left = Control.MousePosition.X - this.frmVisor.Width - 5;
									
									    // The viewer goes 5 pixels below the pointer, unless it
									    // would then reach the bottom edge of the primary
									    // screen; then it is placed above the pointer by its own
									    // height plus 5.
									    if (Control.MousePosition.Y + 5 + this.frmVisor.Height >= System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
										    this.frmVisor.Top = Control.MousePosition.Y - this.frmVisor.Height - 5;
									    else
										    this.frmVisor.Top = Control.MousePosition.Y + 5;
									
									    // An already visible viewer is repainted with the new
									    // image; otherwise Show opens it.
									    if (this.frmVisor.Visible)
										    this.frmVisor.Refresh();
									    else
										    this.frmVisor.Show();
                                    }
                                    catch (Exception)
                                    {
                                    }
								}
							}
							else
							{
								// A cell without an image hides the viewer and ends the handler.
								if (this.frmVisor != null)
								{
									this.frmVisor.Hide();
									return;
								}
							}
						}
						else
						{
							if (this.frmVisor != null)
							{
								this.frmVisor.Hide();
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Expands all groups, then every master row through relation 0, or through relation 1 when
		/// relation 0 cannot be expanded. Here i is used as a row handle, so only handles 0 to
		/// RowCount-1 are tried.
		/// </summary>
		private void btnExpandir_Click(object sender, System.EventArgs e)
		{
			this.grvDatos.ExpandAllGroups();

			for (int i = 0; i < this.grvDatos.RowCount; i++)
			{
				if (grvDatos.CanExpandMasterRow(i))
					grvDatos.ExpandMasterRow(i);
				else
				{
					if (grvDatos.CanExpandMasterRowEx(i, 1))
						grvDatos.ExpandMasterRow(i, 1);
				}
			}
		}

		/// <summary>
		/// Collapses all groups, then calls CollapseMasterRow for row handles 0 to RowCount-1, in
		/// the same order that expanding uses.
		/// </summary>
		private void btnContraer_Click(object sender, System.EventArgs e)
		{
			this.grvDatos.CollapseAllGroups();

			for (int i = 0; i < this.grvDatos.RowCount; i++)
			{
				grvDatos.CollapseMasterRow(i);
			}
		}

		/// <summary>
		/// Replaces the numeric TipoLogo with a translated label for each of the four types; other
		/// values keep their default text. For start logos the OrdenL cell shows two positions, the
		/// stored one and that value plus 80: a stored 3 is shown as label, separator, then "3 /
		/// 83". Other logo types keep the format set in TraducirPantalla.
		/// </summary>
		private void grvDatos_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
		{
			if (this.grvDatos.IsValidRowHandle(e.ListSourceRowIndex))
			{
				// Tipo de logos
				if ("TipoLogo".Equals(e.Column.FieldName))
				{
					if (Convert.ToInt16(e.Value) == Convert.ToInt16(Saco.TipoLogo.Seccion))
					{
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("LogotipoArticulo");
						return;
					}
					if (Convert.ToInt16(e.Value) == Convert.ToInt16(Saco.TipoLogo.Impresion))
					{
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("logotipoImpresion");
						return;
					}
					if (Convert.ToInt16(e.Value) == Convert.ToInt16(Saco.TipoLogo.Inicio))
					{
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("logotipoInicio");
						return;
					}
					if (Convert.ToInt16(e.Value) == Convert.ToInt16(Saco.TipoLogo.Publicidad))
					{
						e.DisplayText = AccesoMensajes.ObtenerTraduccion("logotipoPublicidad");
						return;
					}
				}

                // Para los logotipos de inicio, se muestra tambien el orden del logo en el visor
                if ("OrdenL".Equals(e.Column.FieldName))
                {
                    // Obtener el resultado.
                    DataRow datosDrv = this.grvDatos.GetDataRow(this.grvDatos.GetRowHandle(e.ListSourceRowIndex));

                    int tipoLogo = 0;
                    if (int.TryParse(Convert.ToString(datosDrv["TipoLogo"]), out tipoLogo))
                    {
                        // Comprobar que el tipo de logo sea inicio
                        if (tipoLogo == Convert.ToInt16(Saco.TipoLogo.Inicio))
                        {
                            int posOrden = 0;
                            if (int.TryParse(Convert.ToString(e.Value), out posOrden))
                            {
                                e.DisplayText = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + posOrden + " / " + (posOrden + 80);
                            }  
                        }
                    }

                }
			}
		}

		/// <summary>
		/// Send flow. The button is disabled at the start and enabled again after whichever message
		/// or dialog ends the run. The selected rows become the payload, with selected group rows
		/// expanded into their data rows. With nothing selected, only the seleccioneDatos message
		/// is shown.
		/// </summary>
		private void btnEnviar_Click(object sender, EventArgs e)
		{
			bool enviarMessage = false;
			bool actualizar = true;

			//	Deshabilitar el botón Enviar.
			((Button)sender).Enabled = false;

			//	Obtener los logos seleccionados.
			arrDatosSeleccionados.Clear();
			this.ObtenerFilas(this.grvDatos.GetSelectedRows());
			DataRow[] datos = (DataRow[]) this.arrDatosSeleccionados.ToArray(typeof(DataRow));

			if (datos.Length != 0)
			{
				//	Mensaje si existe el logo de publicidad.
				foreach (DataRow datosDrv in datos)
				{
					int tipoLogo = 0;
					int.TryParse(datosDrv["TipoLogo"].ToString(), out tipoLogo);
					// Any selected row of type 2 or 3 triggers one confirmation before sending.
					// Cancel sets actualizar to false, and then nothing is sent and no further
					// message appears.
					if(tipoLogo == (int)Saco.TipoLogo.Impresion || tipoLogo == (int)Saco.TipoLogo.Inicio)
					{
						enviarMessage = true;
					}
				}
				if(enviarMessage)
				{
					if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("avisoEnvioImagenes"), 
												MessageBoxButtons.OKCancel, 
												MessageBoxIcon.Question) == DialogResult.Cancel)
					{
						actualizar = false;
					}
				}

				if (actualizar)
				{
					//	Obtener las balanzas.
					List<ComunicacionesBalPC.ComunicacionesL.Balanza> arrBalanzas = new List<ComunicacionesBalPC.ComunicacionesL.Balanza>();
					// Only two tree levels are read: each top node's checked child nodes are taken
					// as scales. Each child's Tag must hold the DataRow whose store, scale,
					// address and type fields are copied below. int.Parse throws when IdTienda or
					// IdBalanza is not numeric.
					foreach (object tienda in scalesTreeList.Nodes)
					{
						foreach (TreeNode balanza in ((TreeNode)tienda).Nodes)
						{
							if (balanza.Checked)
							{
								ComunicacionesBalPC.ComunicacionesL.Balanza datosBalanza = new ComunicacionesBalPC.ComunicacionesL.Balanza();

								datosBalanza.IdEmpresa = Globales.IdEmpresa;
								datosBalanza.NombreEmpresa = Globales.NombreEmpresa;

								DataRow datosDrvBalanza = (DataRow) balanza.Tag;

								datosBalanza.IdTienda = int.Parse(Convert.ToString(datosDrvBalanza["IdTienda"]));
								datosBalanza.IdBalanzaMaestra = int.Parse(Convert.ToString(datosDrvBalanza["IdBalanza"]));
								datosBalanza.NombreBalanzaMaestra = Convert.ToString(datosDrvBalanza["Nombre"]);
								datosBalanza.DireccionLogica = Convert.ToString(datosDrvBalanza["DireccionLogica"]);
								datosBalanza.DirIPBalanza = Convert.ToString(datosDrvBalanza["Dir_Ip"]);
                                
                                //	El tipo de balanza.
                                int tipoBalanza = 0;
                                int.TryParse(Convert.ToString(datosDrvBalanza["BalanzaTradicional"]), out tipoBalanza);
                                // The thresholds are tested from the highest down, so a value maps
                                // to the largest TIPO_BALANZA it reaches. A value below all three
                                // leaves TipoBalanza as the Balanza constructor set it.
                                if (tipoBalanza >= (int)ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.D900)
                                    datosBalanza.TipoBalanza = ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.D900;
                                else if (tipoBalanza >= (int)ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H)
                                    datosBalanza.TipoBalanza = ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_H;
                                else if (tipoBalanza >= (int)ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L)
                                    datosBalanza.TipoBalanza = ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_BALANZA.SERIE_L;

								//	El tipo de display.
								int tipoDisplay = 0;
                                int.TryParse(Convert.ToString(datosDrvBalanza["TipoDisplay"]), out tipoDisplay);
								// The parsed number is cast directly to TIPO_DISPLAY; a value that
								// does not parse gives 0.
								datosBalanza.TipoDisplay = (ComunicacionesBalPC.ComunicacionesL.Balanza.TIPO_DISPLAY) tipoDisplay;

								//	Añadir la balanza.
								arrBalanzas.Add(datosBalanza);
							}
						}
					}

					// The limit depends on the sender's Name. A sender named btnEnviar allows any
					// number of scales, and a sender with any other name allows at most one. No
					// checked scale, or more than the limit, shows the matching message instead of
					// sending.
					int numeroBalanzaMaximo = int.MaxValue;
					if (!((Button)sender).Name.Equals("btnEnviar"))
					{
						numeroBalanzaMaximo = 1;
					}

					if (arrBalanzas.Count > 0 && arrBalanzas.Count <= numeroBalanzaMaximo)
					{
						Cursor = Cursors.WaitCursor;

						//	Realizar la comunicación.
						FrmComunicaciones frmCom = new FrmComunicaciones(arrBalanzas,
							ComunicacionesBalPC.Comunicador.Tablas.Logos, datos, Globales.bGenerarFicheroTxOffline);
						// The dialog runs modally with the scales, the LogosToScale table id, the
						// selected rows and the offline-file flag from Globales, and it is
						// disposed once it closes. The wait cursor covers only this step.
						frmCom.ShowDialog();
						frmCom.Dispose();

						Cursor = Cursors.Default;
					}
					else
					{
						if (numeroBalanzaMaximo == int.MaxValue)
						{
							CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("SeleccioneBalanza"),
												AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
												MessageBoxButtons.OK,
												MessageBoxIcon.Information);
						}
						else
						{
							CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("SeleccioneUnaBalanza"),
												AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
												MessageBoxButtons.OK,
												MessageBoxIcon.Information);
						}
					}
				}
			}
			else
			{
				CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("seleccioneDatos"),
									AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);
			}

			//	Habilitar el botón Enviar.
			((Button)sender).Enabled = true;
		}

		/// <summary>
		/// Hides the hint that btn_MouseMove shows for the same button.
		/// </summary>
		private void btn_MouseLeave(object sender, EventArgs e)
		{
			this.toolTipController.HideHint();
		}

		/// <summary>
		/// The control's Tag is used as the translation key, for example "editar" for btnEditar;
		/// the hint is shown again at the cursor on every mouse move.
		/// </summary>
		private void btn_MouseMove(object sender, MouseEventArgs e)
		{
			string tag = Convert.ToString(((Control)sender).Tag);

			string strMensaje = AccesoMensajes.ObtenerTraduccion(tag);
			this.toolTipController.ShowHint(strMensaje, Control.MousePosition);
		}
		
		/// <summary>
		/// Mirrors the combo checks onto the grid selection. SelectionChanged is detached while
		/// selecting so that grvDatos_SelectionChanged does not write the combo back halfway
		/// through, and it is attached again at the end. The selection is cleared first, so
		/// unchecking an item deselects its groups. "1" and "2" are found by a substring test on
		/// the edit value text.
		/// </summary>
		private void cboSeleccionar_EditValueChanged(object sender, EventArgs e)
		{
			//	Comprobar que se ha establecido el FOCO en el control.
			if (cboSeleccionar.Tag != null)
			{
				//	Desactivar el evento.
				grvDatos.SelectionChanged -= new DevExpress.Data.SelectionChangedEventHandler(grvDatos_SelectionChanged);

				//	Deseleccionar los registros.
				this.grvDatos.ClearSelection();

				string strValor = Convert.ToString(cboSeleccionar.EditValue);
				if (strValor.Contains("1"))
				{
					//	Se seleccionan todos los logos.
					CambiarSeleccionLogos(true, Saco.TipoLogo.Seccion);
					CambiarSeleccionLogos(true, Saco.TipoLogo.Impresion);
					CambiarSeleccionLogos(true, Saco.TipoLogo.Inicio);
				}

				if (strValor.Contains("2"))
				{
					//	Se selecciona el logo de publicidad.
					CambiarSeleccionLogos(true, Saco.TipoLogo.Publicidad);
				}

				//	Activar el evento.
				grvDatos.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(grvDatos_SelectionChanged);
			}
		}
		
		/// <summary>
		/// Mirrors the grid back onto the combo. Item 0 is checked only when the group rows -1, -2
		/// and -3 are all selected, and item 1 only when group -4 is. These are the first four
		/// group rows in display order, taken as section, print, start and advertising under the
		/// ascending TipoLogo sort. The combo handler is detached while the states are set. Nothing
		/// happens until CargarDatos has added both items.
		/// </summary>
		private void grvDatos_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			//	Referencia.
			bool parentRowOne = false;
			bool parentRowTwo = false;
			bool parentRowThree = false;
			bool parentRowPublicidad = false;

			//	Comprobar que exista el control.
			if (cboSeleccionar.Properties.Items.Count > 1)
			{
				//	Comprobar que los logos de sección, impresión e inicio estén seleccionados.
				if (grvDatos.IsValidRowHandle(-1) && grvDatos.IsGroupRow(-1) && grvDatos.IsRowSelected(-1))
					parentRowOne = true;
				if (grvDatos.IsValidRowHandle(-2) && grvDatos.IsGroupRow(-2) && grvDatos.IsRowSelected(-2))
					parentRowTwo = true;
				if (grvDatos.IsValidRowHandle(-3) && grvDatos.IsGroupRow(-3) && grvDatos.IsRowSelected(-3))
					parentRowThree = true;
				
				//	Comprobar que el logo de publicidad esté seleccionado.
				if (grvDatos.IsValidRowHandle(-4) && grvDatos.IsGroupRow(-4) && grvDatos.IsRowSelected(-4))
					parentRowPublicidad = true;

				//	Desactivar el evento.
				cboSeleccionar.EditValueChanged -= new EventHandler(cboSeleccionar_EditValueChanged);

				//	Cambiar el estado del control.
				if(parentRowOne & parentRowTwo & parentRowThree)
				{
					cboSeleccionar.Properties.Items[0].CheckState = CheckState.Checked;
				}
				else
				{
					cboSeleccionar.Properties.Items[0].CheckState = CheckState.Unchecked;
				}
				if(parentRowPublicidad)
				{
					cboSeleccionar.Properties.Items[1].CheckState = CheckState.Checked;
				}
				else
				{
					cboSeleccionar.Properties.Items[1].CheckState = CheckState.Unchecked;
				}
				

				//	Activar el evento.
				cboSeleccionar.EditValueChanged += new EventHandler(cboSeleccionar_EditValueChanged);;
			}
		}


		/// <summary>
		/// Blocks editing the Activo check box on print and start rows by cancelling the change;
		/// rows whose TipoLogo does not parse stay editable.
		/// </summary>
		private void riChk_EditValueChanging(object sender, ChangingEventArgs e)
		{
            // Obtener el resultado.
            DataRow datosDrv = this.grvDatos.GetDataRow(this.grvDatos.FocusedRowHandle);
            if (datosDrv != null)
            {
                int tipoLogo = 0;
                if(int.TryParse(Convert.ToString(datosDrv["TipoLogo"]), out tipoLogo))
                {
                    //	Comprobar que no sea el tipo de logo impresion o inicio,
                    //	para no permitir modificar la celda seleccionada.
                    if (tipoLogo == Convert.ToInt32(Saco.TipoLogo.Impresion) ||
                        tipoLogo == Convert.ToInt32(Saco.TipoLogo.Inicio))
                    {
                        // Cancelar la edición
                        e.Cancel = true;
                    }
                }
            }
		}

		/// <summary>
		/// For the band whose first column is Activo, paints the header without its inner elements
		/// and then adds a check box. The box is checked (1) only when the count of rows holding
		/// "1" equals DataRowCount. e.Handled stops the default painting.
		/// </summary>
		private void grvDatos_CustomDrawBandHeader(object sender, DevExpress.XtraGrid.Views.BandedGrid.BandHeaderCustomDrawEventArgs e)
		{
			if (e.Band != null && e.Band.Columns[0].FieldName.Contains("Activo"))
			{
				e.Info.InnerElements.Clear();
				e.Painter.DrawObject(e.Info);

                int selected = 0;
				if (this.GetNumeroRowsSeleccionado((AdvBandedGridView)sender, e.Band.Columns[0].FieldName)
					== ((AdvBandedGridView)sender).DataRowCount)
				{
					selected = 1;
				}

				DrawCheckBox(e.Graphics, e.Bounds, e.Band.Columns[0].ColumnEdit, selected);
				e.Handled = true;
			}
		}

		/// <summary>
		/// A single left click on the Activo band header toggles the whole column. If every row is
		/// already checked, rows other than print and start are set to 0; otherwise every row that
		/// is not already "1" is set to 1, print and start rows included. CloseEditor first commits
		/// any open cell edit so the count sees it. Any exception is shown in a message box.
		/// </summary>
		private void grvDatos_MouseDown(object sender, MouseEventArgs e)
		{
			if ( (e.Clicks == 1) && (e.Button == System.Windows.Forms.MouseButtons.Left) )
			{
                try
                {
                    AdvBandedGridView view = (AdvBandedGridView)sender;
                    System.Drawing.Point p = view.GridControl.PointToClient(Control.MousePosition);
                    BandedGridHitInfo bandHi = view.CalcHitInfo(p);
                    if (bandHi.Band != null && bandHi.InBandPanel && bandHi.Band.Columns[0].FieldName.Contains("Activo"))
                    {
                        view.CloseEditor();
                        if (this.GetNumeroRowsSeleccionado(view, bandHi.Band.Columns[0].FieldName) == view.DataRowCount)
                        {
                            for (int rIndex = 0; rIndex < view.RowCount; rIndex++)
                            {
                                int tipoLogo = 0;
                                if (int.TryParse(Convert.ToString(view.GetRowCellValue(rIndex, "TipoLogo")), out tipoLogo) &&
                                    tipoLogo != Convert.ToInt32(Saco.TipoLogo.Impresion) && tipoLogo != Convert.ToInt32(Saco.TipoLogo.Inicio))
                                {
                                    if (Convert.ToString(view.GetRowCellValue(rIndex, bandHi.Band.Columns[0].FieldName)) != "0")
                                    {
                                        view.SetRowCellValue(rIndex, bandHi.Band.Columns[0], 0);
                                    }
                                }
                            }
                            toolTip.SetToolTip(this.grdDatos, AccesoMensajes.ObtenerTraduccion("Baja"));
                        }
                        else
                        {
                            for (int rIndex = 0; rIndex < view.RowCount; rIndex++)
                            {
                                if (Convert.ToString(view.GetRowCellValue(rIndex, bandHi.Band.Columns[0])) != "1" )
                                {
                                    view.SetRowCellValue(rIndex, bandHi.Band.Columns[0], 1);
                                }
                            }
                            toolTip.SetToolTip(this.grdDatos, AccesoMensajes.ObtenerTraduccion("Alta"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ex.StackTrace);
                }
			}
		}

		/// <summary>
		/// After the form has closed, unbinds and disposes the grid, then disposes the view and the
		/// cleared table, and nulls each field so a second pass skips them.
		/// </summary>
		private void FrmDetalleLogo_FormClosed(object sender, FormClosedEventArgs e)
		{
			//	Liberar los controles.
			if (this.grdDatos != null) 
			{
				this.grdDatos.DataSource = null;
				this.grdDatos.Dispose();
				this.grdDatos = null;
			}
			if (this.grvDatos != null) 
			{
				this.grvDatos.Dispose();
				this.grvDatos = null;
			}
			if (dtDatos != null)
			{
				this.dtDatos.Clear();
				this.dtDatos.Dispose();
				this.dtDatos = null;
			}
			
			//	Forzar a limpiar la memoria
			GC.Collect();
		}
		#endregion

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDetalleLogo));
			this.gbxRedBalanza = new DevExpress.XtraEditors.GroupControl();
			this.scalesTreeList = new GarbeLor.OtherControls.ScalesTreeList();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.bCancelar = new System.Windows.Forms.Button();
			this.grdDatos = new DevExpress.XtraGrid.GridControl();
			this.grvDatos = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
			this.gbNombre = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.Nombre = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gbL = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.OrdenL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.BmpL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.riPicture = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.AnchoL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.AltoL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gb500 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.Orden500 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.Bmp500 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.Ancho500 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.Alto500 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gbActivo = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.Activo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.riChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.TipoLogo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gbStar = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.OrdenStar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.BmpStar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.AnchoStar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.AltoStar = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gbD900_12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.OrdenD900_12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.BmpD900_12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gbD900_15 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.OrdenD900_15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.BmpD900_15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.AnchoD900_12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.AltoD900_12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.AnchoD900_15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.AltoD900_15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.fLPBotoneraPrincipal = new System.Windows.Forms.FlowLayoutPanel();
			this.btnAltaSeccion = new System.Windows.Forms.Button();
			this.btnAltaImpresion = new System.Windows.Forms.Button();
			this.btnAltaInicio = new System.Windows.Forms.Button();
			this.btnAltaPublicidad = new System.Windows.Forms.Button();
			this.btnEditar = new System.Windows.Forms.Button();
			this.btnBorrar = new System.Windows.Forms.Button();
			this.btnRefrescar = new System.Windows.Forms.Button();
			this.btnExpandir = new System.Windows.Forms.Button();
			this.btnContraer = new System.Windows.Forms.Button();
			this.cboSeleccionar = new DevExpress.XtraEditors.CheckedComboBoxEdit();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.btnEnviar = new GarbeLor.OtherControls.ImageButton();
			((System.ComponentModel.ISupportInitialize)(this.gbxRedBalanza)).BeginInit();
			this.gbxRedBalanza.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riChk)).BeginInit();
			this.fLPBotoneraPrincipal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboSeleccionar.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// gbxRedBalanza
			// 
			this.gbxRedBalanza.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxRedBalanza.Controls.Add(this.scalesTreeList);
			this.gbxRedBalanza.Location = new System.Drawing.Point(583, 63);
			this.gbxRedBalanza.Name = "gbxRedBalanza";
			this.gbxRedBalanza.Size = new System.Drawing.Size(224, 436);
			this.gbxRedBalanza.TabIndex = 33;
			this.gbxRedBalanza.Text = "Red de balanzas";
			// 
			// scalesTreeList
			// 
			this.scalesTreeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.scalesTreeList.CheckBoxes = true;
			this.scalesTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scalesTreeList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.scalesTreeList.HideSelection = false;
			this.scalesTreeList.ImageIndex = 0;
			this.scalesTreeList.ImageList = this.imageList1;
			this.scalesTreeList.Indent = 27;
			this.scalesTreeList.ItemHeight = 24;
			this.scalesTreeList.Location = new System.Drawing.Point(2, 22);
			this.scalesTreeList.Name = "scalesTreeList";
			this.scalesTreeList.SelectedImageIndex = 0;
			this.scalesTreeList.Size = new System.Drawing.Size(220, 412);
			this.scalesTreeList.TabIndex = 1;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "TIENDA2_24x24-32.png");
			this.imageList1.Images.SetKeyName(1, "BALANZA GIRADA_24x24-32.png");
			this.imageList1.Images.SetKeyName(2, "BALANZA GIRADA_16x16-32_verde.png");
			this.imageList1.Images.SetKeyName(3, "BALANZA GIRADA_16x16-32_rojo.png");
			// 
			// bCancelar
			// 
			this.bCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bCancelar.BackgroundImage = global::Mantenimientos.Properties.Resources.RojoTecla40x40;
			this.bCancelar.BackgroundImageLayout = ImageLayout.None;
			this.bCancelar.FlatStyle = FlatStyle.Flat;
			this.bCancelar.Font = new System.Drawing.Font("Arial", 20.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
			this.bCancelar.Image = global::Mantenimientos.Properties.Resources.ACruzBlanca27x27;
			this.bCancelar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.bCancelar.Location = new System.Drawing.Point(767, 12);
			this.bCancelar.Name = "bCancelar";
			this.bCancelar.Size = new System.Drawing.Size(40, 40);
			this.bCancelar.TabIndex = 31;
			this.bCancelar.UseVisualStyleBackColor = true;
			this.bCancelar.Click += new System.EventHandler(this.bCancelar_Click);
			// 
			// grdDatos
			// 
			this.grdDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grdDatos.Location = new System.Drawing.Point(12, 63);
			this.grdDatos.MainView = this.grvDatos;
			this.grdDatos.Name = "grdDatos";
			this.grdDatos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riChk,
            this.riPicture});
			this.grdDatos.Size = new System.Drawing.Size(565, 484);
			this.grdDatos.TabIndex = 34;
			this.grdDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDatos});
			// 
			// grvDatos
			// 
			this.grvDatos.Appearance.Empty.BackColor = System.Drawing.SystemColors.Window;
			this.grvDatos.Appearance.Empty.Options.UseBackColor = true;
			this.grvDatos.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grvDatos.Appearance.FooterPanel.Options.UseFont = true;
			this.grvDatos.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.grvDatos.Appearance.RowSeparator.Options.UseBackColor = true;
			this.grvDatos.BandPanelRowHeight = 40;
			this.grvDatos.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gbNombre,
            this.gbL,
            this.gb500,
            this.gbActivo,
            this.gbStar,
            this.gbD900_12,
            this.gbD900_15});
			this.grvDatos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.grvDatos.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.Nombre,
            this.Orden500,
            this.Bmp500,
            this.Ancho500,
            this.Alto500,
            this.OrdenL,
            this.BmpL,
            this.AnchoL,
            this.AltoL,
            this.Activo,
            this.OrdenStar,
            this.BmpStar,
            this.AnchoStar,
            this.AltoStar,
            this.OrdenD900_12,
            this.BmpD900_12,
            this.AnchoD900_12,
            this.AltoD900_12,
            this.OrdenD900_15,
            this.BmpD900_15,
            this.AnchoD900_15,
            this.AltoD900_15,
            this.TipoLogo});
			this.grvDatos.GridControl = this.grdDatos;
			this.grvDatos.GroupCount = 1;
			this.grvDatos.GroupRowHeight = 30;
			this.grvDatos.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "NombreLogo", null, "")});
			this.grvDatos.Name = "grvDatos";
			this.grvDatos.OptionsCustomization.AllowQuickHideColumns = false;
			this.grvDatos.OptionsMenu.EnableColumnMenu = false;
			this.grvDatos.OptionsMenu.EnableFooterMenu = false;
			this.grvDatos.OptionsMenu.EnableGroupPanelMenu = false;
			this.grvDatos.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
			this.grvDatos.OptionsMenu.ShowGroupSortSummaryItems = false;
			this.grvDatos.OptionsSelection.MultiSelect = true;
			this.grvDatos.OptionsView.ColumnAutoWidth = true;
			this.grvDatos.OptionsView.ShowColumnHeaders = false;
			this.grvDatos.OptionsView.ShowGroupPanel = false;
			this.grvDatos.OptionsView.ShowViewCaption = true;
			this.grvDatos.RowSeparatorHeight = 5;
			this.grvDatos.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.TipoLogo, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.grvDatos.ViewCaption = "Logos";
			this.grvDatos.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grvDatos_SelectionChanged);
			this.grvDatos.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grvDatos_CustomColumnDisplayText);
			this.grvDatos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grvDatos_MouseMove);
			this.grvDatos.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grvDatos_MouseDown);
			this.grvDatos.DoubleClick += new System.EventHandler(this.grvDatos_DoubleClick);
			this.grvDatos.CustomDrawBandHeader += new DevExpress.XtraGrid.Views.BandedGrid.BandHeaderCustomDrawEventHandler(this.grvDatos_CustomDrawBandHeader);
			// 
			// gbNombre
			// 
			this.gbNombre.Caption = "Nombre logo";
			this.gbNombre.Columns.Add(this.Nombre);
			this.gbNombre.Name = "gbNombre";
			this.gbNombre.Width = 62;
			// 
			// Nombre
			// 
			this.Nombre.Caption = "Nombre";
			this.Nombre.FieldName = "NombreLogo";
			this.Nombre.Name = "Nombre";
			this.Nombre.OptionsColumn.AllowEdit = false;
			this.Nombre.RowCount = 2;
			this.Nombre.Visible = true;
			this.Nombre.Width = 62;
			// 
			// gbL
			// 
			this.gbL.Caption = "Serie L";
			this.gbL.Columns.Add(this.OrdenL);
			this.gbL.Columns.Add(this.BmpL);
			this.gbL.Columns.Add(this.AnchoL);
			this.gbL.Columns.Add(this.AltoL);
			this.gbL.Name = "gbL";
			this.gbL.Width = 79;
			// 
			// OrdenL
			// 
			this.OrdenL.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OrdenL.AppearanceCell.Options.UseFont = true;
			this.OrdenL.AppearanceCell.Options.UseTextOptions = true;
			this.OrdenL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.OrdenL.Caption = "OrdenL";
			this.OrdenL.FieldName = "OrdenL";
			this.OrdenL.Name = "OrdenL";
			this.OrdenL.OptionsColumn.AllowEdit = false;
			this.OrdenL.Visible = true;
			this.OrdenL.Width = 79;
			// 
			// BmpL
			// 
			this.BmpL.Caption = "BmpL";
			this.BmpL.ColumnEdit = this.riPicture;
			this.BmpL.FieldName = "BmpL";
			this.BmpL.Name = "BmpL";
			this.BmpL.OptionsColumn.AllowEdit = false;
			this.BmpL.RowIndex = 1;
			this.BmpL.Visible = true;
			this.BmpL.Width = 79;
			// 
			// riPicture
			// 
			this.riPicture.Name = "riPicture";
			this.riPicture.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
			// 
			// AnchoL
			// 
			this.AnchoL.AppearanceCell.Options.UseTextOptions = true;
			this.AnchoL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.AnchoL.Caption = "AnchoL";
			this.AnchoL.FieldName = "AnchoL";
			this.AnchoL.Name = "AnchoL";
			this.AnchoL.OptionsColumn.AllowEdit = false;
			this.AnchoL.RowIndex = 2;
			this.AnchoL.Width = 77;
			// 
			// AltoL
			// 
			this.AltoL.AppearanceCell.Options.UseTextOptions = true;
			this.AltoL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.AltoL.Caption = "AltoL";
			this.AltoL.FieldName = "AltoL";
			this.AltoL.Name = "AltoL";
			this.AltoL.OptionsColumn.AllowEdit = false;
			this.AltoL.RowIndex = 2;
			this.AltoL.Width = 91;
			// 
			// gb500
			// 
			this.gb500.Caption = "Serie 500";
			this.gb500.Columns.Add(this.Orden500);
			this.gb500.Columns.Add(this.Bmp500);
			this.gb500.Columns.Add(this.Ancho500);
			this.gb500.Columns.Add(this.Alto500);
			this.gb500.Name = "gb500";
			this.gb500.Width = 90;
			// 
			// Orden500
			// 
			this.Orden500.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Orden500.AppearanceCell.Options.UseFont = true;
			this.Orden500.AppearanceCell.Options.UseTextOptions = true;
			this.Orden500.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.Orden500.Caption = "Orden500";
			this.Orden500.FieldName = "Orden500";
			this.Orden500.Name = "Orden500";
			this.Orden500.OptionsColumn.AllowEdit = false;
			this.Orden500.Visible = true;
			this.Orden500.Width = 90;
			// 
			// Bmp500
			// 
			this.Bmp500.Caption = "Bmp500";
			this.Bmp500.ColumnEdit = this.riPicture;
			this.Bmp500.FieldName = "Bmp500";
			this.Bmp500.Name = "Bmp500";
			this.Bmp500.OptionsColumn.AllowEdit = false;
			this.Bmp500.RowIndex = 1;
			this.Bmp500.Visible = true;
			this.Bmp500.Width = 90;
			// 
			// Ancho500
			// 
			this.Ancho500.AppearanceCell.Options.UseTextOptions = true;
			this.Ancho500.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.Ancho500.Caption = "Ancho500";
			this.Ancho500.FieldName = "Ancho500";
			this.Ancho500.Name = "Ancho500";
			this.Ancho500.OptionsColumn.AllowEdit = false;
			this.Ancho500.RowIndex = 2;
			this.Ancho500.Width = 110;
			// 
			// Alto500
			// 
			this.Alto500.AppearanceCell.Options.UseTextOptions = true;
			this.Alto500.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.Alto500.Caption = "Alto500";
			this.Alto500.FieldName = "Alto500";
			this.Alto500.Name = "Alto500";
			this.Alto500.OptionsColumn.AllowEdit = false;
			this.Alto500.RowIndex = 2;
			this.Alto500.Width = 113;
			// 
			// gbActivo
			// 
			this.gbActivo.AppearanceHeader.Options.UseTextOptions = true;
			this.gbActivo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.gbActivo.Caption = " Alta/Baja (Star y D900)";
			this.gbActivo.Columns.Add(this.Activo);
			this.gbActivo.Columns.Add(this.TipoLogo);
			this.gbActivo.Name = "gbActivo";
			this.gbActivo.Width = 50;
			// 
			// Activo
			// 
			this.Activo.Caption = "Activo";
			this.Activo.ColumnEdit = this.riChk;
			this.Activo.FieldName = "Activo";
			this.Activo.Name = "Activo";
			this.Activo.Visible = true;
			this.Activo.Width = 50;
			// 
			// riChk
			// 
			this.riChk.AutoHeight = false;
			this.riChk.Caption = "";
			this.riChk.Name = "riChk";
			this.riChk.ValueChecked = 1;
			this.riChk.ValueGrayed = "";
			this.riChk.ValueUnchecked = 0;
			this.riChk.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riChk_EditValueChanging);
			// 
			// TipoLogo
			// 
			this.TipoLogo.Caption = "TipoLogo";
			this.TipoLogo.FieldName = "TipoLogo";
			this.TipoLogo.Name = "TipoLogo";
			this.TipoLogo.OptionsColumn.AllowEdit = false;
			this.TipoLogo.RowIndex = 1;
			// 
			// gbStar
			// 
			this.gbStar.Caption = "Star";
			this.gbStar.Columns.Add(this.OrdenStar);
			this.gbStar.Columns.Add(this.BmpStar);
			this.gbStar.Columns.Add(this.AnchoStar);
			this.gbStar.Columns.Add(this.AltoStar);
			this.gbStar.Name = "gbStar";
			this.gbStar.Width = 119;
			// 
			// OrdenStar
			// 
			this.OrdenStar.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OrdenStar.AppearanceCell.Options.UseFont = true;
			this.OrdenStar.AppearanceCell.Options.UseTextOptions = true;
			this.OrdenStar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            OrdenStar.AutoFillDown = true;
			this.OrdenStar.Caption = "OrdenStar";
			this.OrdenStar.FieldName = "OrdenStar";
			this.OrdenStar.Name = "OrdenStar";
			this.OrdenStar.OptionsColumn.AllowEdit = false;
			this.OrdenStar.Visible = true;
			this.OrdenStar.Width = 119;
			// 
			// BmpStar
			// 
            BmpStar.AutoFillDown = true;
            this.BmpStar.Caption = "BmpStar";
			this.BmpStar.ColumnEdit = this.riPicture;
			this.BmpStar.FieldName = "BmpStar";
			this.BmpStar.Name = "BmpStar";
			this.BmpStar.OptionsColumn.AllowEdit = false;
			this.BmpStar.RowIndex = 1;
			this.BmpStar.Visible = true;
			this.BmpStar.Width = 119;
			// 
			// AnchoStar
			// 
			this.AnchoStar.AppearanceCell.Options.UseTextOptions = true;
			this.AnchoStar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.AnchoStar.Caption = "AnchoStar";
			this.AnchoStar.FieldName = "AnchoStar";
			this.AnchoStar.Name = "AnchoStar";
			this.AnchoStar.OptionsColumn.AllowEdit = false;
			this.AnchoStar.RowIndex = 2;
			this.AnchoStar.Width = 85;
			// 
			// AltoStar
			// 
			this.AltoStar.AppearanceCell.Options.UseTextOptions = true;
			this.AltoStar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.AltoStar.Caption = "AltoStar";
			this.AltoStar.FieldName = "AltoStar";
			this.AltoStar.Name = "AltoStar";
			this.AltoStar.OptionsColumn.AllowEdit = false;
			this.AltoStar.RowIndex = 2;
			this.AltoStar.Width = 96;
			// 
			// gbD900_12
			// 
			this.gbD900_12.Caption = "TFT 12\'\'";
			this.gbD900_12.Columns.Add(this.OrdenD900_12);
			this.gbD900_12.Columns.Add(this.BmpD900_12);
			this.gbD900_12.Name = "gbD900_12";
			this.gbD900_12.Width = 110;
			// 
			// OrdenD900_12
			// 
			this.OrdenD900_12.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.OrdenD900_12.AppearanceCell.Options.UseFont = true;
			this.OrdenD900_12.AppearanceCell.Options.UseTextOptions = true;
			this.OrdenD900_12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.OrdenD900_12.AutoFillDown = true;
			this.OrdenD900_12.Caption = "OrdenD900_12";
			this.OrdenD900_12.FieldName = "OrdenD900_12";
			this.OrdenD900_12.Name = "OrdenD900_12";
			this.OrdenD900_12.OptionsColumn.AllowEdit = false;
			this.OrdenD900_12.Visible = true;
			this.OrdenD900_12.Width = 110;
			// 
			// BmpD900_12
			// 
			this.BmpD900_12.AutoFillDown = true;
			this.BmpD900_12.Caption = "BmpD900_12";
			this.BmpD900_12.ColumnEdit = this.riPicture;
			this.BmpD900_12.FieldName = "BmpD900_12";
			this.BmpD900_12.Name = "BmpD900_12";
			this.BmpD900_12.OptionsColumn.AllowEdit = false;
			this.BmpD900_12.RowIndex = 1;
			this.BmpD900_12.Visible = true;
			this.BmpD900_12.Width = 110;
			// 
			// gbD900_15
			// 
			this.gbD900_15.Caption = "TFT 15\'\'";
			this.gbD900_15.Columns.Add(this.OrdenD900_15);
			this.gbD900_15.Columns.Add(this.BmpD900_15);
			this.gbD900_15.Name = "gbD900_15";
			this.gbD900_15.Width = 99;
			// 
			// OrdenD900_15
			// 
			this.OrdenD900_15.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.OrdenD900_15.AppearanceCell.Options.UseFont = true;
			this.OrdenD900_15.AppearanceCell.Options.UseTextOptions = true;
			this.OrdenD900_15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.OrdenD900_15.AutoFillDown = true;
			this.OrdenD900_15.Caption = "OrdenD900_15";
			this.OrdenD900_15.FieldName = "OrdenD900_15";
			this.OrdenD900_15.Name = "OrdenD900_15";
			this.OrdenD900_15.OptionsColumn.AllowEdit = false;
			this.OrdenD900_15.Visible = true;
			this.OrdenD900_15.Width = 99;
			// 
			// BmpD900_15
			// 
			this.BmpD900_15.AutoFillDown = true;
			this.BmpD900_15.Caption = "BmpD900_15";
			this.BmpD900_15.ColumnEdit = this.riPicture;
			this.BmpD900_15.FieldName = "BmpD900_15";
			this.BmpD900_15.Name = "BmpD900_15";
			this.BmpD900_15.OptionsColumn.AllowEdit = false;
			this.BmpD900_15.RowIndex = 1;
			this.BmpD900_15.Visible = true;
			this.BmpD900_15.Width = 99;
			// 
			// AnchoD900_12
			// 
			this.AnchoD900_12.AppearanceCell.Options.UseTextOptions = true;
			this.AnchoD900_12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.AnchoD900_12.AutoFillDown = true;
			this.AnchoD900_12.Caption = "AnchoD900_12";
			this.AnchoD900_12.FieldName = "AnchoD900_12";
			this.AnchoD900_12.Name = "AnchoD900_12";
			this.AnchoD900_12.OptionsColumn.AllowEdit = false;
			this.AnchoD900_12.Visible = true;
			// 
			// AltoD900_12
			// 
			this.AltoD900_12.AppearanceCell.Options.UseTextOptions = true;
			this.AltoD900_12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.AltoD900_12.AutoFillDown = true;
			this.AltoD900_12.Caption = "AltoD900_12";
			this.AltoD900_12.FieldName = "AltoD900_12";
			this.AltoD900_12.Name = "AltoD900_12";
			this.AltoD900_12.OptionsColumn.AllowEdit = false;
			this.AltoD900_12.Visible = true;
			// 
			// AnchoD900_15
			// 
			this.AnchoD900_15.AppearanceCell.Options.UseTextOptions = true;
			this.AnchoD900_15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.AnchoD900_15.AutoFillDown = true;
			this.AnchoD900_15.Caption = "AnchoD900_15";
			this.AnchoD900_15.FieldName = "AnchoD900_15";
			this.AnchoD900_15.Name = "AnchoD900_15";
			this.AnchoD900_15.OptionsColumn.AllowEdit = false;
			this.AnchoD900_15.Visible = true;
			// 
			// AltoD900_15
			// 
			this.AltoD900_15.AppearanceCell.Options.UseTextOptions = true;
			this.AltoD900_15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.AltoD900_15.AutoFillDown = true;
			this.AltoD900_15.Caption = "AltoD900_15";
			this.AltoD900_15.FieldName = "AltoD900_15";
			this.AltoD900_15.Name = "AltoD900_15";
			this.AltoD900_15.OptionsColumn.AllowEdit = false;
			this.AltoD900_15.Visible = true;
			// 
			// fLPBotoneraPrincipal
			// 
			this.fLPBotoneraPrincipal.BackColor = System.Drawing.Color.Transparent;
			this.fLPBotoneraPrincipal.Controls.Add(this.btnAltaSeccion);
			this.fLPBotoneraPrincipal.Controls.Add(this.btnAltaImpresion);
			this.fLPBotoneraPrincipal.Controls.Add(this.btnAltaInicio);
			this.fLPBotoneraPrincipal.Controls.Add(this.btnAltaPublicidad);
			this.fLPBotoneraPrincipal.Controls.Add(this.btnEditar);
			this.fLPBotoneraPrincipal.Controls.Add(this.btnBorrar);
			this.fLPBotoneraPrincipal.Controls.Add(this.btnRefrescar);
			this.fLPBotoneraPrincipal.Controls.Add(this.btnExpandir);
			this.fLPBotoneraPrincipal.Controls.Add(this.btnContraer);
			this.fLPBotoneraPrincipal.Controls.Add(this.cboSeleccionar);
			this.fLPBotoneraPrincipal.Location = new System.Drawing.Point(12, 12);
			this.fLPBotoneraPrincipal.Name = "fLPBotoneraPrincipal";
			this.fLPBotoneraPrincipal.Size = new System.Drawing.Size(750, 45);
			this.fLPBotoneraPrincipal.TabIndex = 35;
			// 
			// btnAltaSeccion
			// 
			this.btnAltaSeccion.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnAltaSeccion.Image = global::Mantenimientos.Properties.Resources.alta_logo_art;
			this.btnAltaSeccion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAltaSeccion.Location = new System.Drawing.Point(5, 0);
			this.btnAltaSeccion.Margin = new Padding(5, 0, 0, 0);
			this.btnAltaSeccion.Name = "btnAltaSeccion";
			this.btnAltaSeccion.Size = new System.Drawing.Size(60, 41);
			this.btnAltaSeccion.TabIndex = 2;
			this.btnAltaSeccion.Tag = "AltaSeccion";
			this.btnAltaSeccion.UseVisualStyleBackColor = true;
			this.btnAltaSeccion.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnAltaSeccion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnAltaSeccion.Click += new System.EventHandler(this.btnAltaSeccion_Click);
			// 
			// btnAltaImpresion
			// 
			this.btnAltaImpresion.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnAltaImpresion.Image = global::Mantenimientos.Properties.Resources.alta_logo_print;
			this.btnAltaImpresion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAltaImpresion.Location = new System.Drawing.Point(70, 0);
			this.btnAltaImpresion.Margin = new Padding(5, 0, 0, 0);
			this.btnAltaImpresion.Name = "btnAltaImpresion";
			this.btnAltaImpresion.Size = new System.Drawing.Size(60, 41);
			this.btnAltaImpresion.TabIndex = 3;
			this.btnAltaImpresion.Tag = "AltaImpresion";
			this.btnAltaImpresion.UseVisualStyleBackColor = true;
			this.btnAltaImpresion.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnAltaImpresion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnAltaImpresion.Click += new System.EventHandler(this.btnAltaImpresion_Click);
			// 
			// btnAltaInicio
			// 
			this.btnAltaInicio.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnAltaInicio.Image = global::Mantenimientos.Properties.Resources.inicio;
			this.btnAltaInicio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAltaInicio.Location = new System.Drawing.Point(135, 0);
			this.btnAltaInicio.Margin = new Padding(5, 0, 0, 0);
			this.btnAltaInicio.Name = "btnAltaInicio";
			this.btnAltaInicio.Size = new System.Drawing.Size(60, 41);
			this.btnAltaInicio.TabIndex = 11;
			this.btnAltaInicio.Tag = "AltaInicio";
			this.btnAltaInicio.UseVisualStyleBackColor = true;
			this.btnAltaInicio.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnAltaInicio.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnAltaInicio.Click += new System.EventHandler(this.btnAltaInicio_Click);
			// 
			// btnAltaPublicidad
			// 
			this.btnAltaPublicidad.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnAltaPublicidad.Image = global::Mantenimientos.Properties.Resources.alta_logo_publi;
			this.btnAltaPublicidad.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAltaPublicidad.Location = new System.Drawing.Point(200, 0);
			this.btnAltaPublicidad.Margin = new Padding(5, 0, 0, 0);
			this.btnAltaPublicidad.Name = "btnAltaPublicidad";
			this.btnAltaPublicidad.Size = new System.Drawing.Size(60, 41);
			this.btnAltaPublicidad.TabIndex = 4;
			this.btnAltaPublicidad.Tag = "AltaPublicidad";
			this.btnAltaPublicidad.UseVisualStyleBackColor = true;
			this.btnAltaPublicidad.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnAltaPublicidad.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnAltaPublicidad.Click += new System.EventHandler(this.btnAltaPublicidad_Click);
			// 
			// btnEditar
			// 
			this.btnEditar.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnEditar.Image = global::Mantenimientos.Properties.Resources.edicion_logo;
			this.btnEditar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnEditar.Location = new System.Drawing.Point(265, 0);
			this.btnEditar.Margin = new Padding(5, 0, 0, 0);
			this.btnEditar.Name = "btnEditar";
			this.btnEditar.Size = new System.Drawing.Size(60, 41);
			this.btnEditar.TabIndex = 6;
			this.btnEditar.Tag = "editar";
			this.btnEditar.UseVisualStyleBackColor = true;
			this.btnEditar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnEditar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
			// 
			// btnBorrar
			// 
			this.btnBorrar.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnBorrar.Image = global::Mantenimientos.Properties.Resources.baja_logo;
			this.btnBorrar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnBorrar.Location = new System.Drawing.Point(330, 0);
			this.btnBorrar.Margin = new Padding(5, 0, 0, 0);
			this.btnBorrar.Name = "btnBorrar";
			this.btnBorrar.Size = new System.Drawing.Size(60, 41);
			this.btnBorrar.TabIndex = 7;
			this.btnBorrar.Tag = "Baja";
			this.btnBorrar.UseVisualStyleBackColor = true;
			this.btnBorrar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnBorrar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
			// 
			// btnRefrescar
			// 
			this.btnRefrescar.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnRefrescar.Image = global::Mantenimientos.Properties.Resources.refresh;
			this.btnRefrescar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnRefrescar.Location = new System.Drawing.Point(395, 0);
			this.btnRefrescar.Margin = new Padding(5, 0, 0, 0);
			this.btnRefrescar.Name = "btnRefrescar";
			this.btnRefrescar.Size = new System.Drawing.Size(60, 41);
			this.btnRefrescar.TabIndex = 9;
			this.btnRefrescar.Tag = "refrescar";
			this.btnRefrescar.UseVisualStyleBackColor = true;
			this.btnRefrescar.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnRefrescar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
			// 
			// btnExpandir
			// 
			this.btnExpandir.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnExpandir.Image = global::Mantenimientos.Properties.Resources.text_tree;
			this.btnExpandir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnExpandir.Location = new System.Drawing.Point(460, 0);
			this.btnExpandir.Margin = new Padding(5, 0, 0, 0);
			this.btnExpandir.Name = "btnExpandir";
			this.btnExpandir.Size = new System.Drawing.Size(60, 41);
			this.btnExpandir.TabIndex = 8;
			this.btnExpandir.Tag = "Expandir";
			this.btnExpandir.UseVisualStyleBackColor = true;
			this.btnExpandir.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnExpandir.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnExpandir.Click += new System.EventHandler(this.btnExpandir_Click);
			// 
			// btnContraer
			// 
			this.btnContraer.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnContraer.Image = global::Mantenimientos.Properties.Resources.text_align_justified;
			this.btnContraer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnContraer.Location = new System.Drawing.Point(525, 0);
			this.btnContraer.Margin = new Padding(5, 0, 0, 0);
			this.btnContraer.Name = "btnContraer";
			this.btnContraer.Size = new System.Drawing.Size(60, 41);
			this.btnContraer.TabIndex = 5;
			this.btnContraer.Tag = "Contraer";
			this.btnContraer.UseVisualStyleBackColor = true;
			this.btnContraer.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
			this.btnContraer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_MouseMove);
			this.btnContraer.Click += new System.EventHandler(this.btnContraer_Click);
			// 
			// cboSeleccionar
			// 
			this.cboSeleccionar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboSeleccionar.Location = new System.Drawing.Point(588, 2);
			this.cboSeleccionar.Margin = new Padding(3, 2, 3, 3);
			this.cboSeleccionar.Name = "cboSeleccionar";
			this.cboSeleccionar.Properties.AutoHeight = false;
			this.cboSeleccionar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.cboSeleccionar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboSeleccionar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.cboSeleccionar.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.cboSeleccionar.Size = new System.Drawing.Size(135, 38);
			this.cboSeleccionar.TabIndex = 10;
			this.cboSeleccionar.EditValueChanged += new System.EventHandler(this.cboSeleccionar_EditValueChanged);
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.SkinName = "Black";
			// 
			// toolTipController
			// 
			this.toolTipController.AutoPopDelay = 500;
			this.toolTipController.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
			this.toolTipController.Rounded = true;
			// 
			// btnEnviar
			// 
			this.btnEnviar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEnviar.BackColor = System.Drawing.Color.Transparent;
			this.btnEnviar.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Amarillo;
			this.btnEnviar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEnviar.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.Presente;
			this.btnEnviar.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
			this.btnEnviar.FlatAppearance.BorderSize = 0;
			this.btnEnviar.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.btnEnviar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnEnviar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnEnviar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEnviar.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
			this.btnEnviar.Image = global::Mantenimientos.Properties.Resources.FLECHA_ARRIBA_NEGRA;
			this.btnEnviar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEnviar.Led = false;
			this.btnEnviar.Location = new System.Drawing.Point(583, 505);
			this.btnEnviar.Name = "btnEnviar";
			this.btnEnviar.Selectable = false;
			this.btnEnviar.Size = new System.Drawing.Size(224, 42);
			this.btnEnviar.TabIndex = 36;
			this.btnEnviar.Text = "Enviar";
			this.btnEnviar.UseVisualStyleBackColor = true;
			this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
			// 
			// FrmDetalleLogo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DarkGray;
			this.ClientSize = new System.Drawing.Size(819, 559);
			this.Controls.Add(this.btnEnviar);
			this.Controls.Add(this.grdDatos);
			this.Controls.Add(this.gbxRedBalanza);
			this.Controls.Add(this.bCancelar);
			this.Controls.Add(this.fLPBotoneraPrincipal);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmDetalleLogo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "FrmDetalleLogo";
			this.Load += new System.EventHandler(this.FrmDetalleLogo_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmDetalleLogo_FormClosed);
			this.FormClosing += new FormClosingEventHandler(this.FrmDetalleLogo_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.gbxRedBalanza)).EndInit();
			this.gbxRedBalanza.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riChk)).EndInit();
			this.fLPBotoneraPrincipal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cboSeleccionar.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
