/*
 * Shows the export rows from DataDesignManager.CargarExportacionesActivo in a grid where the
 * Activo check column (1 checked, 0 unchecked) and IdFtp can be edited. Load translates the
 * captions, opens a connection and binds the table, and every cell edit sets the modificado flag.
 * Accept saves the table when it was modified, regenerates the exports XML, confirms, and calls
 * AvisarSiRGIRunning. Close asks before discarding changes. Whichever path reaches the
 * DataDesignManager first creates it from the same connection field.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GeneralIntegration;
using CommonClasses;
namespace DORROREL
{
	public partial class FrmGeneracionExportData : FrmBasicoSimple
	{

		#region "Campos"
		/// <summary>
		/// Set by any cell edit and cleared only after a successful accept; it decides both whether
		/// to save and whether Close prompts.
		/// </summary>
		bool modificado;
		/// <summary>
		/// Built lazily from conexion, so conexion must be set in Load before any handler needs it.
		/// </summary>
		private DataDesignManager dsm;
		private System.Data.IDbConnection conexion;
		/// <summary>
		/// The grid's data source; grid edits land in these rows, so this table is what gets saved.
		/// </summary>
		System.Data.DataTable dtExportacionActiva;
		#endregion

		#region "Constructores"
		public FrmGeneracionExportData()
		{
			InitializeComponent();
		}
		#endregion

		#region "Métodos"
		private void TraducirPantalla()
		{
			this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("ActivarExportaciones");
			this.gcActivo.Caption = AccesoMensajes.ObtenerTraduccion("Activo");
			this.gcCodigo.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_IdExportacion");
			this.gcNombre.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_NombreExportacion");
			this.gcFichero.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_FicheroExportacion");
			this.gcIdFtp.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_IdFtp");
			this.gcDirectorioFtp.Caption = AccesoMensajes.ObtenerTraduccion("dat_exportacion_DirectorioFtp");
		}//FIN TraducirPantalla()

		private void CargarPantalla()
		{
			try
			{
				// Reuses an existing manager instead of building a second one on reload.
				if (dsm == null)
				{
					dsm = new DataDesignManager(this.conexion);
				}
				this.dtExportacionActiva = dsm.CargarExportacionesActivo();
				this.grdDatos.DataSource = dtExportacionActiva;
			}
			catch (Exception ex)
			{
				// Rethrown to the Load handler, which shows the message.
				throw ex;
			}
		}//FIN CargarPantalla()

		#endregion

		#region "Eventos"
		protected override void btnClose_Click(System.Object sender, System.EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			if (dsm == null)
			{
				dsm = new DataDesignManager(this.conexion);
			}
			// Revisar solo si se ha modificado
			if (modificado)
			{
				// Verificar si desea salir sin guardar
				if (CustomMessageBox.Show(CommonClasses.AccesoMensajes.ObtenerTraduccion("SePerderanLosCambios"), CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					// Answering Yes closes without saving; answering No saves and regenerates the
					// XML but leaves the form open.
					Close();
				}
				// Si desea actualizar los datos
				else
				{
					// Actualizar datos y generar XML
					try
					{
						dsm.GuardaExportacionesActivo(dtExportacionActiva);
						dsm.GenerarXMLExportaciones(-1);
						modificado = false;
					}
					catch (Exception ex)
					{
						CustomMessageBox.Show(ex.Message, CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
			else
			{
				// Generar el XML
				dsm.GenerarXMLExportaciones(-1);
				// The XML is regenerated even when nothing changed.
				Close();
			}
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}

		private void FrmGeneracionExportData_Load(object sender, System.EventArgs e)
		{
			try
			{
				TraducirPantalla();
				// The connection must exist before CargarPantalla, which builds the manager from
				// it.
				conexion = AccesoDatosGenerico.CreateConnection(AccesoDatosGenerico.Connection);
				CargarPantalla();
			}
			catch (Exception ex)
			{
				// A failure in translation, connection or loading is shown here and the form stays
				// open.
				CustomMessageBox.Show(ex.Message, CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void btnAceptar_Click(System.Object sender, System.EventArgs e)
		{
			try 
			{
				// With no rows, nothing is saved or regenerated and the form just closes.
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				// Verificar si hay registros
				if (this.grvDatos.RowCount > 0)
				{
					if (dsm == null)
					{
						dsm = new DataDesignManager(this.conexion);
					}
					// Guardar datos si se han modificado
					if (modificado)
					{
						dsm.GuardaExportacionesActivo(dtExportacionActiva);
					}
					// Actualizar XML con datos modificados, mostrar mensaje y avisar si es midleware
					if (!dsm.GenerarXMLExportaciones(-1)) throw new Exception(AccesoMensajes.ObtenerTraduccion("ErrorExportacion"));
					CustomMessageBox.Show(CommonClasses.AccesoMensajes.ObtenerTraduccion("DatosInsertadosCorrectamente"), CommonClasses.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					dsm.AvisarSiRGIRunning();
					// Cleared so that changes already saved are not reported as pending.
					modificado = false;
				}
				// Also reached on the empty-grid path; after an exception the message is shown and
				// the form stays open.
				Close();
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception ex) 
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
				CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void grvDatos_CellValueChanged(System.Object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{

			// Any column edit, IdFtp included, marks the form as modified.
			modificado = true;

			// Cambiar activo o no para el XML de forma global
			if ("Activo".Equals(e.Column.FieldName) && this.grvDatos.IsValidRowHandle(e.RowHandle) && !string.IsNullOrEmpty(Convert.ToString(e.Value)))
			{
				int intActivo;

				// Turns the check value into an int, so "1" gives 1; a non-numeric value leaves
				// intActivo at 0.
				int.TryParse(Convert.ToString(e.Value), out intActivo);
				// GetDataRow returns null when the focused row has no underlying DataRow, for
				// example a group row.
				DataRow dr = this.grvDatos.GetDataRow(this.grvDatos.FocusedRowHandle);
				if (dr != null)
				{
					dr["Activo"] = intActivo;
				}

			}
		}

		#endregion

	}
}
