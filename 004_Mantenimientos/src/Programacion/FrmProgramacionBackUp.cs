/*
 * Edits one backup schedule row and its two dependent rows: the export file in
 * dat_programacion_balanzas and the server, port and database in dat_programacion_backup. The
 * overrides fill controls from the current dsPantalla row, build the insert, update and delete
 * commands from those controls, and replace both dependent rows by deleting and then inserting
 * them. cboRepeticion_SelectedIndexChanged decides which day panel is visible, and that visibility
 * decides which day flags get saved. The modificado flag is set by every change handler and read
 * when cancelling. btnAceptar_Click notifies the scheduler through FrmProgramacionComs once the
 * base class has saved successfully.
 */
using SolmeZo;
using GarbeLor;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;




namespace Mantenimientos.Programacion
{
	/// <summary>
	/// Detail form for a backup schedule. The base frmHijoDetalle supplies dsPantalla,
	/// tablaPantalla, filaActualPantalla, OperacionPantalla, bmb, grvDatos and the error provider
	/// that these overrides use.
	/// </summary>
	public class FrmProgramacionBackUp : frmHijoDetalle
	{
		
		/// <summary>
		/// Builds the controls only. Unlike the operation constructor, it leaves both day panels at
		/// their initial visibility.
		/// </summary>
		public FrmProgramacionBackUp()
		{
			InitializeComponent();
		}
		
		
		/// <summary>
		/// Set to true by every change handler and reset to false once a record has been loaded.
		/// bCancelar_Click reads it to decide whether to warn about losing changes.
		/// </summary>
		private bool modificado = false;
		/// <summary>
		/// Copied from the base AceptarCorrecto at the end of btnAceptar_Click, so the caller can
		/// tell whether the accept succeeded.
		/// </summary>
		private bool aceptarCorrectoListados;
		/// <summary>
		/// Reads straight from the code box. In an Alta it returns the code proposed by
		/// CalcularDatos before anything has been saved.
		/// </summary>
		public string IdProgramacion
		{
			get
			{
				return this.txtCodigo.Text;
			}
		}
		public bool AceptarCorrectoListados
		{
			get
			{
				return this.aceptarCorrectoListados;
			}
			set
			{
				this.aceptarCorrectoListados = value;
			}
		}
		/// <summary>
		/// The file path as chosen or as loaded. RutaFichero always builds txtPath from this value,
		/// so switching the prefix on and off never compounds prefixes.
		/// </summary>
		private string rutaFicheroOriginal = string.Empty;
		
    	
		/// <summary>
		/// Both day panels start hidden. No day controls show until a repetition is selected, and
		/// until then the insert and update commands write all seven day flags as false.
		/// </summary>
		public FrmProgramacionBackUp(string Operacion, DataSet ds, DbDataAdapter da, string tabla, GridView grvDatos ): base(Operacion, ds, da, tabla, grvDatos)
		{
			InitializeComponent();
			
			pnlCheckSemana.Visible = false;
          	pnlComboSemana.Visible = false;
		}
		
		
		public override void TraducirPantalla()
		{
			base.TraducirPantalla();
			
			// The title joins two translations: the schedule title and the backup label.
			lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("dat_programacion_Titulo") + " - " + AccesoMensajes.ObtenerTraduccion("Backup");
			
			// Etiquetas.
			
				lblCodigo.Text = AccesoMensajes.ObtenerTraduccion("dat_programacion_IdProgramacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
				lblNombre.Text = AccesoMensajes.ObtenerTraduccion("nombre") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
				
				lblPath.Text =  AccesoMensajes.ObtenerTraduccion("rutaExportacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
				chkDefectoProcesado.Text = AccesoMensajes.ObtenerTraduccion("defecto");
				
				lblHora.Text = AccesoMensajes.ObtenerTraduccion("horaExportacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
				lblFecha.Text = AccesoMensajes.ObtenerTraduccion("fechaExportacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
				lblRepeticion.Text = AccesoMensajes.ObtenerTraduccion("dat_programacion_Repeticion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
				
				// Each weekday has two controls. The checkbox belongs to the daily multi-day panel
				// and the radio button to the single-day panel, and both get the same translated
				// label.
				cbL.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Lunes");
				rbL.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Lunes");
				cbM.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Martes");
				rbM.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Martes");
				cbX.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Miercoles");
				rbX.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Miercoles");
				cbJ.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Jueves");
				rbJ.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Jueves");
				cbV.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Viernes");
				rbV.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Viernes");
				cbS.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Sabado");
				rbS.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Sabado");
				cbD.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Domingo");
				rbD.Text = AccesoMensajes.ObtenerTraduccion("dat_articulo_Domingo");
				
				
				// BACKUP.
				lblServidor.Text = AccesoMensajes.ObtenerTraduccion("AppConfig_Servidor");
				// The server, port and database labels get no colon suffix, unlike the labels
				// above.
				lblPuerto.Text = AccesoMensajes.ObtenerTraduccion("AppConfig_Puerto");
				lblBD.Text = AccesoMensajes.ObtenerTraduccion("AppConfig_BaseDatos");
				btnValoresDefecto.Text = AccesoMensajes.ObtenerTraduccion("ValoresDefecto"); 
		}
		
		/// <summary>
		/// Only the code, name and repetition are bound. Path, time, days, date and connection
		/// fields are filled by hand in CargarOtrosDatosEspeciales and read back by the command
		/// builders.
		/// </summary>
		public override void VincularDatos()
		{
			bmb = new BindingSource();
			bmb.DataSource = dsPantalla;
			bmb.DataMember = tablaPantalla;
			
			// Because these three fields are bound, bmb.EndEdit in bCancelar_Click can mark the
			// row Modified only through them.
			txtCodigo.DataBindings.Add("Text", bmb, "IdProgramacion");
			txtNombre.DataBindings.Add("Text", bmb, "NombreProgramacion");
			cboRepeticion.DataBindings.Add("SelectedValue", bmb, "Repeticion");
		}
		
		public override void CargarOtrosDatos()
		{
			// The date picker shows dates in the current thread culture's short date pattern.
			dtpFecha.CustomFormat = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
			
			// Builds the repetition choices in memory. Each IdRepeticion is a REPETICIONBACKUP
			// value stored as Int32, and it is what cboRepeticion.SelectedValue returns and what
			// the Repeticion column stores. Only four choices are offered, although the selection
			// handler and CalculaFecha also have cases for PULSARBOTON and FIN.
			DataTable tablaRepeticion = new DataTable();
			tablaRepeticion.Columns.Add(new DataColumn("IdRepeticion", typeof(Int32)));
			tablaRepeticion.Columns.Add(new DataColumn("Descripcion", typeof(string)));
			
			DataRow rowRepeticion = tablaRepeticion.NewRow();
			rowRepeticion["IdRepeticion"] = Convert.ToInt16(SchedulerComs.Programacion.REPETICIONBACKUP.DIARIA);
			rowRepeticion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("Diaria");
			tablaRepeticion.Rows.Add(rowRepeticion);
			
			rowRepeticion = tablaRepeticion.NewRow();
			rowRepeticion["IdRepeticion"] = Convert.ToInt16(SchedulerComs.Programacion.REPETICIONBACKUP.SEMANAL);
			rowRepeticion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("Semanal");
			tablaRepeticion.Rows.Add(rowRepeticion);
			
			rowRepeticion = tablaRepeticion.NewRow();
			rowRepeticion["IdRepeticion"] = Convert.ToInt16(SchedulerComs.Programacion.REPETICIONBACKUP.MENSUAL);
			rowRepeticion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("Mensual");
			tablaRepeticion.Rows.Add(rowRepeticion);
			
			rowRepeticion = tablaRepeticion.NewRow();
			rowRepeticion["IdRepeticion"] = Convert.ToInt16(SchedulerComs.Programacion.REPETICIONBACKUP.ESPECIFICA);
			rowRepeticion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("Especifica");
			tablaRepeticion.Rows.Add(rowRepeticion);
			
			cboRepeticion.DataSource = tablaRepeticion;
			cboRepeticion.ValueMember = "IdRepeticion";
			cboRepeticion.DisplayMember = "Descripcion";

			
			
			// Fills the connection fields with the application's own connection as defaults. For
			// an existing record, CargarOtrosDatosEspeciales writes the stored values into the
			// same fields.
			CargarPantalla();
		}

        
        // BACKUP.
        private void CargarPantalla()
        { 
        	try
        	{
				// An empty configured server leaves the text box at its initial text.
				if (!string.IsNullOrEmpty(Globales.Config.CadenaConexion.Server))
				{
					txtServidor.Text = Globales.Config.CadenaConexion.Server;
				}
				
				// The port is skipped only when it converts to an empty string. Any numeric port
				// passes the check.
				if (!string.IsNullOrEmpty(Convert.ToString(Globales.Config.CadenaConexion.Port)))
				{
					// NumericUpDown throws if the value is outside its range, which is 0 to 65535
					// here.
					upDownPuerto.Value = Globales.Config.CadenaConexion.Port;
				}

				// Fills the database list using the server and port now shown in the fields, and
				// passes along the database name from the configured connection.
				FuncionesGenerales.CargarBasesDeDatosServidor(this.cboBasesDeDatos, txtServidor.Text, Convert.ToString(upDownPuerto.Value), Globales.Config.CadenaConexion.Database, true);
			}
        	catch(Exception ex)
        	{
				// The error goes up to the caller. btnValoresDefecto_Click turns it into a message
				// box.
				throw ex;
			}
		}
        
        /// <summary>
        /// Restores the connection fields to the application's own connection by running
        /// CargarPantalla again, and shows any failure in a message box instead of propagating it.
        /// </summary>
        void btnValoresDefecto_Click(object sender, EventArgs e)
        {
        	try
        	{
				CargarPantalla();
			}
        	catch(Exception ex)
        	{
				CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	

		/// <summary>
		/// Loads the unbound fields from the current row for every operation except Alta, and only
		/// when a row index is set. An Alta keeps the defaults.
		/// </summary>
		public override void CargarOtrosDatosEspeciales()
		{
			if (OperacionPantalla != "Alta" && filaActualPantalla >= 0)
			{
				txtPath.Text = dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["FicheroExportacion"].ToString();
				// Keeping the loaded path as the original lets the default checkbox add or strip
				// the prefix starting from the stored value.
				rutaFicheroOriginal = txtPath.Text;
				
				// When the path contains no backslash, LastIndexOf returns -1 and Substring(0)
				// tests the whole string. For example, C:\bk\yyyyMMddHHmmss_db.sql gives the name
				// yyyyMMddHHmmss_db.sql, so the checkbox is checked.
				int posIniNameFile = rutaFicheroOriginal.LastIndexOf('\\');
				// Changing Checked fires chkDefectoProcesado_CheckedChanged, which rebuilds
				// txtPath from rutaFicheroOriginal. The prefix state already matches the checkbox,
				// so the path comes out the same.
				chkDefectoProcesado.Checked = rutaFicheroOriginal.Substring(posIniNameFile+1).StartsWith("yyyyMMddHHmmss_");
				DateTime hora = DateTime.MinValue;
				// The stored Fecha supplies the time of day for every repetition type. If parsing
				// fails, the time edit keeps its value and hora stays DateTime.MinValue.
				if (DateTime.TryParse(Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Fecha"]), out hora))
				{
					timeEdit.Time = hora;
				}
				
				int repeticion = 0;
				// A missing or unparsable Repeticion leaves 0, which reaches the final else and
				// loads the radio buttons.
				int.TryParse(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Repeticion"].ToString(), out repeticion);
    			// Daily schedules keep one flag per checked day, a specific date keeps only the
    			// date, and weekly, monthly and any other value use the single-choice radio
    			// buttons.
    			if (repeticion == Convert.ToInt16(SchedulerComs.Programacion.REPETICIONBACKUP.DIARIA))
    			{
    				cbL.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Lunes"]);
					cbM.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Martes"]);
					cbX.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Miercoles"]);
					cbJ.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Jueves"]);
					cbV.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Viernes"]);
					cbS.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Sabado"]);
					cbD.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Domingo"]);
    			}
    			else if (repeticion == Convert.ToInt16(SchedulerComs.Programacion.REPETICIONBACKUP.ESPECIFICA))
    			{
    				dtpFecha.Value = hora;
    			}
    			else
    			{
    				// The radio buttons share one panel, so checking one unchecks the others. If
    				// several flags are true, the last true one in Lunes to Domingo order stays
    				// checked.
    				rbL.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Lunes"]);
					rbM.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Martes"]);
					rbX.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Miercoles"]);
					rbJ.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Jueves"]);
					rbV.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Viernes"]);
					rbS.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Sabado"]);
					rbD.Checked = Convert.ToBoolean(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["Domingo"]);
    			}

				// Parámetros para la exportación.
				int id = 0;
				int.TryParse(Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdAccion"]), out id);


				// Reads the connection settings saved for this schedule. The key values are
				// converted to Int32 and back to text, so only digits reach the query.
				string query = "select * from dat_programacion_backup where IdProgramacion =" + Convert.ToInt32(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdProgramacion"]).ToString() + " and IdEmpresa =" + Convert.ToInt32(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdEmpresa"]).ToString() +";";
				DataSet DatosBackup = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, query);
				
				
				// Expects at least one matching row. An empty result throws at Rows[0].
				txtServidor.Text = DatosBackup.Tables[0].Rows[0]["Servidor"].ToString();
				upDownPuerto.Text = DatosBackup.Tables[0].Rows[0]["Puerto"].ToString();
				// The list is a DropDownList, so the text selects the entry with that name among
				// those loaded by CargarPantalla.
				cboBasesDeDatos.Text = DatosBackup.Tables[0].Rows[0]["NombreBD"].ToString();
				
				// The assignments above fired the change handlers. Resetting the flag here means
				// only the user's own edits count as modifications.
				modificado = false;
			}
			
			
		}

		/// <summary>
		/// Proposes the next free code for an Alta and does nothing for other operations.
		/// </summary>
		public override void CalcularDatos()
		{
			try
			{
				string Operacion = OperacionPantalla;
				
				if (Operacion == "Alta")
				{
					string strQuery = "select max(IdProgramacion) from dat_programacion" +
						" where IdEmpresa = " + Globales.IdEmpresa + "";
					// MAX over no rows returns DBNull. Convert.ToString turns that into an empty
					// string, TryParse fails, and numbering starts at 1. A maximum of 7 gives 8.
					object valor = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, strQuery);
					
					int idAlbaran = 0;
					if (!int.TryParse(Convert.ToString(valor), out idAlbaran))
					{
						idAlbaran = 1;
					}
					else
					{
						idAlbaran++;
					}
						
					txtCodigo.Text = Convert.ToString(idAlbaran);
					                      
				}
				
			}
			catch(GarbeLor.AbrirConexionException exConexion)
			{
				throw exConexion;
			}
			
		}
		
		
		/// <summary>
		/// Modificacion locks the key so the update's WHERE clause still finds the row. Baja only
		/// disables the time edit.
		/// </summary>
		public override void BloquearClaves()
		{
			switch(OperacionPantalla)
			{
				case "Modificacion":
					txtCodigo.Enabled = false;
					break;
				case "Baja":
					timeEdit.Enabled = false;
					break;	
			}
		}
		

		
		/// <summary>
		/// Clears the error marks on the main fields before validating again.
		/// </summary>
		public override void vaciarErrores()
		{
			error.SetError(txtCodigo, string.Empty);
			error.SetError(txtNombre, string.Empty);
			error.SetError(txtPath, string.Empty);
			error.SetError(cboRepeticion, string.Empty);
			error.SetError(dtpFecha, string.Empty);
		}
		




		/// <summary>
		/// Returns false when any rule fails, marks the offending control and moves focus to it.
		/// The field rules are an else-if chain, so each call reports only the first field that
		/// fails.
		/// </summary>
		public override bool ValidarDatos(string Operacion)
		{
			bool correcto = true;
			
			try
			{
				string mensaje = string.Empty;
				
				vaciarErrores();

				int codigoNumerico = 0;
				if (!int.TryParse(txtCodigo.Text, out codigoNumerico))
				{
					mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_programacion_IdProgramacion"));
					error.SetError(txtCodigo, mensaje);
					txtCodigo.Focus();
					return false;
				}

				if (Operacion == "Alta")
				{
					// In an Alta, the code must not already exist for this company among the rows
					// loaded in dsPantalla. This check does not stop the field checks below.
					if (dsPantalla.Tables[tablaPantalla].Select("IdEmpresa = " + Globales.IdEmpresa + " and IdProgramacion = " + Convert.ToInt32(txtCodigo.Text).ToString()).Length != 0)
					{
						mensaje = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
						error.SetError(txtCodigo, mensaje);
						txtCodigo.Focus();
						correcto = false;
					}
				}
				



				// Any other operation, such as Baja, skips every field check.
				if ((Operacion == "Alta") || (Operacion == "Modificacion") || (Operacion == "Copiar") || (Operacion == "Duplicar"))
				{
					if (string.IsNullOrEmpty(txtNombre.Text))
					{
						mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("nombre"));
						error.SetError(txtNombre, mensaje);
						txtNombre.Focus();
						correcto = false;
					}
					else if (string.IsNullOrEmpty(txtPath.Text))
					{
						mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
						
						mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("rutaFichero"));
						error.SetError(txtPath, mensaje);
						txtPath.Focus();
						correcto = false;
					}
					else if (!txtPath.Text.EndsWith(".sql"))
					{
						mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
						
						mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("tipo_fichero"));
						error.SetError(txtPath, mensaje);
						txtPath.Focus();
						correcto = false;
					}
					else if (cboRepeticion.SelectedValue == null)
					{
						mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
						
						mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_programacion_Repeticion"));
						error.SetError(cboRepeticion, mensaje);
						cboRepeticion.Focus();
						correcto = false;
					}
					else if (Convert.ToInt32(((System.Data.DataRowView)cboRepeticion.SelectedItem).Row.ItemArray[0]) == Convert.ToInt16(SchedulerComs.Programacion.REPETICIONBACKUP.DIARIA))
					{
						// A daily schedule needs at least one weekday checkbox ticked.
						bool ValorChecked = false;
			        	
			        	if (cbL.Checked)
			        	{
			        		ValorChecked = true;
			        	}
			        	
				        if (cbM.Checked)
				        {
				        	ValorChecked = true;
				        }
				        
				        if (cbX.Checked)
				        {
				        	ValorChecked = true;
				        }
				        
				        if (cbJ.Checked)
				        {
				        	ValorChecked = true;
				        }
				        
				        if (cbV.Checked)
				        {
				        	ValorChecked = true;
				        }
				        
				        if (cbS.Checked)
				        {
				        	ValorChecked = true;
				        }
				        
				        if (cbD.Checked)
				        {
				        	ValorChecked = true;
				        }
				        
				        if (!ValorChecked)
				        {
							mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
							
							mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_programacion_Repeticion"));
							error.SetError(pnlCheckSemana, mensaje);
							cboRepeticion.Focus();
							correcto = false;
				        }
					}
					else if (Convert.ToInt32(((System.Data.DataRowView)cboRepeticion.SelectedItem).Row.ItemArray[0]) == Convert.ToInt16(SchedulerComs.Programacion.REPETICIONBACKUP.SEMANAL) || (Convert.ToInt32(((System.Data.DataRowView)cboRepeticion.SelectedItem).Row.ItemArray[0]) == Convert.ToInt16(SchedulerComs.Programacion.REPETICIONBACKUP.MENSUAL)))
					{
						// Weekly and monthly schedules need one weekday radio button selected.
						bool ValorChecked = false;
			        	
			        	if (rbL.Checked)
			        	{
			        		ValorChecked = true;
			        	}
			        	
				        if (rbM.Checked)
				        {
				        	ValorChecked = true;
				        }
				        
				        if (rbX.Checked)
				        {
				        	ValorChecked = true;
				        }
				        
				        if (rbJ.Checked)
				        {
				        	ValorChecked = true;
				        }
				        
				        if (rbV.Checked)
				        {
				        	ValorChecked = true;
				        }
				        
				        if (rbS.Checked)
				        {
				        	ValorChecked = true;
				        }
				        
				        if (rbD.Checked)
				        {
				        	ValorChecked = true;
				        }
				        
				        if (!ValorChecked)
				        {
							mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
							
							mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_programacion_Repeticion"));
							error.SetError(pnlComboSemana, mensaje);
							cboRepeticion.Focus();
							correcto = false;
				        }
					}
					else if(Convert.ToInt32(((System.Data.DataRowView)cboRepeticion.SelectedItem).Row.ItemArray[0]) == Convert.ToInt16(SchedulerComs.Programacion.REPETICIONBACKUP.ESPECIFICA))
                    {
                        // The run moment is the picker's date plus the time edit's hour and
                        // minute, with seconds set to zero. If it is earlier than now, it is
                        // rejected: today at 10:00 with the clock at 10:05 fails.
                        DateTime dt = new DateTime(dtpFecha.Value.Year, dtpFecha.Value.Month, dtpFecha.Value.Day, timeEdit.Time.Hour, timeEdit.Time.Minute, 0, 0);
                        if(dt < DateTime.Now)
                        {
                            mensaje = AccesoMensajes.ObtenerTraduccion("ErrorFecha");
							error.SetError(dtpFecha, mensaje);
							cboRepeticion.Focus();
							correcto = false;
                        }
                    }



				}

	
			}
			catch(GarbeLor.AbrirConexionException exConexion)
			{
				throw exConexion;
			}
			catch(Exception e)
			{
				throw e;
			}
			
			return correcto;
		}
		
		/// <summary>
		/// Builds the INSERT, followed by a SELECT that reads the inserted row back by its key.
		/// Activa is fixed to 1. The ?-prefixed statement passes through AdaptarSentenciaProveedor
		/// before the command is created and given to the base adapter daPantalla.
		/// </summary>
		public override void CargaInsertCommand(DbDataAdapter daPantallaa)
		{
			string strQuery = string.Empty;

			strQuery = "INSERT INTO dat_programacion(IdEmpresa, IdProgramacion, NombreProgramacion,Fecha,Repeticion,TiempoRepeticion,Lunes,Martes,Miercoles,Jueves,Viernes,Sabado,Domingo,Activa,Operacion," +
                       "Modificado,Usuario,TimeStamp) VALUES " +
				"(?IdEmpresa, ?IdProgramacion, ?NombreProgramacion,?Fecha,?Repeticion,?TiempoRepeticion,?Lunes,?Martes,?Miercoles,?Jueves,?Viernes,?Sabado,?Domingo,1,?Operacion," +
				"?Modificado,?Usuario,?TimeStamp);" +
				"SELECT * FROM dat_programacion WHERE IdEmpresa = ?IdEmpresa AND IdProgramacion = ?IdProgramacion" +
				"";
			
			
			
			strQuery = AccesoDatosGenerico.AdaptarSentenciaProveedor(strQuery);
			
			System.Data.IDbCommand Command = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strQuery);
			
			AccesoDatosGenerico.LimpiarParametros(Command);
			
			// Claves.
			AccesoDatosGenerico.AddParametro(Command, "IdEmpresa", Globales.IdEmpresa);
			AccesoDatosGenerico.AddParametro(Command, "IdProgramacion", this.txtCodigo.Text);
			
			AccesoDatosGenerico.AddParametro(Command, "NombreProgramacion", this.txtNombre.Text);
			
			// The stored Fecha depends on the repetition type and is derived by CalculaFecha.
			DateTime fecha = CalculaFecha();
			AccesoDatosGenerico.AddParametro(Command, "Fecha", fecha.ToString("yyyy/MM/dd HH:mm:ss"), DbType.String);
		
			
			AccesoDatosGenerico.AddParametro(Command, "Repeticion", cboRepeticion.SelectedValue);
			// TiempoRepeticion is always stored as 00:00:00.
			AccesoDatosGenerico.AddParametro(Command, "TiempoRepeticion", "00:00:00");

			//CheckBox
			if(pnlCheckSemana.Visible)
			{
				AccesoDatosGenerico.AddParametro(Command, "Lunes", this.cbL.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Martes", this.cbM.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Miercoles", this.cbX.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Jueves", this.cbJ.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Viernes", this.cbV.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Sabado", this.cbS.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Domingo", this.cbD.Checked);
			}
			else if (pnlComboSemana.Visible)
			{
				//Radio button
				AccesoDatosGenerico.AddParametro(Command, "Lunes", this.rbL.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Martes", this.rbM.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Miercoles", this.rbX.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Jueves", this.rbJ.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Viernes", this.rbV.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Sabado", this.rbS.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Domingo", this.rbD.Checked);
			}
			else
			{
				AccesoDatosGenerico.AddParametro(Command, "Lunes", false);
				AccesoDatosGenerico.AddParametro(Command, "Martes", false);
				AccesoDatosGenerico.AddParametro(Command, "Miercoles", false);
				AccesoDatosGenerico.AddParametro(Command, "Jueves", false);
				AccesoDatosGenerico.AddParametro(Command, "Viernes", false);
				AccesoDatosGenerico.AddParametro(Command, "Sabado", false);
				AccesoDatosGenerico.AddParametro(Command, "Domingo", false);
			}
			
			// Operacion A, Modificado 1, the current user and a timestamp record this insert in
			// the row itself.
			AccesoDatosGenerico.AddParametro(Command, "Operacion", "A");
			AccesoDatosGenerico.AddParametro(Command, "Modificado", 1);
			AccesoDatosGenerico.AddParametro(Command, "Usuario", Globales.UsuarioActual.NombreUsuario);
			AccesoDatosGenerico.AddParametro(Command, "TimeStamp", System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), DbType.String);
			
			AccesoDatosGenerico.AsignarInsertCommand(daPantalla, Command);
		}
		
		/// <summary>
		/// Mirrors the insert, with the same Fecha and day-flag rules. It updates by company and
		/// code, and Operacion M marks the change.
		/// </summary>
		public override void CargaUpdateCommand(DbDataAdapter daPantallaa)
		{
			string strQuery = string.Empty;

			strQuery = "UPDATE dat_programacion SET NombreProgramacion = ?NombreProgramacion,Fecha = ?Fecha,Repeticion = ?Repeticion,TiempoRepeticion = ?TiempoRepeticion,Lunes=?Lunes,Martes=?Martes,Miercoles=?Miercoles,Jueves=?Jueves,Viernes=?Viernes,Sabado=?Sabado,Domingo=?Domingo,Operacion = ?Operacion,Modificado = ?Modificado,"+
				"Usuario = ?Usuario,TimeStamp = ?TimeStamp WHERE IdEmpresa = ?IdEmpresa and IdProgramacion = ?IdProgramacion" + 
				";SELECT * FROM dat_programacion WHERE IdEmpresa = ?IdEmpresa AND IdProgramacion = ?IdProgramacion";
			
			strQuery = AccesoDatosGenerico.AdaptarSentenciaProveedor(strQuery);
			
			System.Data.IDbCommand Command = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strQuery);
			
			AccesoDatosGenerico.LimpiarParametros(Command);
			
			AccesoDatosGenerico.AddParametro(Command, "IdEmpresa", Globales.IdEmpresa);
			AccesoDatosGenerico.AddParametro(Command, "IdProgramacion", this.txtCodigo.Text);
			
			AccesoDatosGenerico.AddParametro(Command, "NombreProgramacion", this.txtNombre.Text);
			
			DateTime fecha = CalculaFecha();
			AccesoDatosGenerico.AddParametro(Command, "Fecha", fecha.ToString("yyyy/MM/dd HH:mm:ss"), DbType.String);
			
			AccesoDatosGenerico.AddParametro(Command, "Repeticion", cboRepeticion.SelectedValue);
			AccesoDatosGenerico.AddParametro(Command, "TiempoRepeticion", "00:00:00");
			
			
			
			//CheckBox
			if(pnlCheckSemana.Visible)
			{
				AccesoDatosGenerico.AddParametro(Command, "Lunes", this.cbL.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Martes", this.cbM.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Miercoles", this.cbX.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Jueves", this.cbJ.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Viernes", this.cbV.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Sabado", this.cbS.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Domingo", this.cbD.Checked);
			}
			else if (pnlComboSemana.Visible)
			{
				//Radio button
				AccesoDatosGenerico.AddParametro(Command, "Lunes", this.rbL.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Martes", this.rbM.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Miercoles", this.rbX.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Jueves", this.rbJ.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Viernes", this.rbV.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Sabado", this.rbS.Checked);
				AccesoDatosGenerico.AddParametro(Command, "Domingo", this.rbD.Checked);
			}
			else
			{
				AccesoDatosGenerico.AddParametro(Command, "Lunes", false);
				AccesoDatosGenerico.AddParametro(Command, "Martes", false);
				AccesoDatosGenerico.AddParametro(Command, "Miercoles", false);
				AccesoDatosGenerico.AddParametro(Command, "Jueves", false);
				AccesoDatosGenerico.AddParametro(Command, "Viernes", false);
				AccesoDatosGenerico.AddParametro(Command, "Sabado", false);
				AccesoDatosGenerico.AddParametro(Command, "Domingo", false);
			}
			
			
			AccesoDatosGenerico.AddParametro(Command, "Operacion", "M");
			AccesoDatosGenerico.AddParametro(Command, "Modificado", 1);
			AccesoDatosGenerico.AddParametro(Command, "Usuario", Globales.UsuarioActual.NombreUsuario);
			AccesoDatosGenerico.AddParametro(Command, "TimeStamp", System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), DbType.String);
			
			AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, Command);
		}
		
		/// <summary>
		/// Deletes by company and code. The dependent rows are removed in OtrosBorrados.
		/// </summary>
		public override void CargaDeleteCommand(DbDataAdapter daPantallaa)
		{
			string strQuery = string.Empty;

			strQuery = "DELETE FROM dat_programacion WHERE IdEmpresa = ?IdEmpresa and IdProgramacion = ?IdProgramacion";
			
			strQuery = AccesoDatosGenerico.AdaptarSentenciaProveedor(strQuery);
			
			System.Data.IDbCommand Command = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strQuery);
			
			AccesoDatosGenerico.LimpiarParametros(Command);
			
			AccesoDatosGenerico.AddParametro(Command, "IdEmpresa", Globales.IdEmpresa);
			AccesoDatosGenerico.AddParametro(Command, "IdProgramacion", this.txtCodigo.Text);
			
			AccesoDatosGenerico.AsignarDeleteCommand(daPantalla, Command);
		}
		

		/// <summary>
		/// The dependent rows are replaced, not updated. Deleting first keeps a second save from
		/// leaving duplicate rows in either table.
		/// </summary>
		public override void OtrasActualizaciones()
		{
			OtrosBorrados();
			OtrasInserciones();
		}

		/// <summary>
		/// Writes the two dependent rows from the current control values. The code comes from
		/// txtCodigo, so it must parse as an integer.
		/// </summary>
		public override void OtrasInserciones()
		{
				string strQuery = string.Empty;
				
				// Insertar en la tabla de programación de balanzas a que tienda afecta.
				string path = txtPath.Text.Replace("\\", "\\\\").Replace("'", "''");
				
				int VarOrden = 1;
				int idProgramacion = Convert.ToInt32(this.txtCodigo.Text);
				
				// The tienda, balanza, acción and orden columns are fixed values. Only the
				// company, code and path vary.
				strQuery = "insert into dat_programacion_balanzas (IdEmpresa, IdTienda, IdBalanza, IdProgramacion, IdAccion, Orden, FicheroExportacion) values ( " +
					Globales.IdEmpresa.ToString() + ", 1, 1, " + idProgramacion.ToString() + ", 21, " +
					 VarOrden.ToString() + ",'" + path+ "');";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strQuery);

                
                // Actualizar los parámetros de conexion del backup.
                string servidor = txtServidor.Text.Replace("\\", "\\\\").Replace("'", "''");
                string nombreBD = cboBasesDeDatos.Text.Replace("\\", "\\\\").Replace("'", "''");
                // Stores the server, port and database that CargarOtrosDatosEspeciales reads back.
                // The port is written unquoted, as a number.
                strQuery = "insert into dat_programacion_backup (IdEmpresa, IdProgramacion, Servidor, Puerto, NombreBD) values ( " + 
                           Globales.IdEmpresa.ToString() + "," + idProgramacion.ToString() + ", '" +
                           servidor + "'," + upDownPuerto.Value + " ,'" + nombreBD + "');";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strQuery);
		}
		
		
		/// <summary>
		/// Removes both dependent rows for this company and code. Together with OtrasInserciones,
		/// this keeps exactly one row per table for the schedule.
		/// </summary>
		public override void OtrosBorrados()
		{
			string strQuery = string.Empty;
			int idProgramacion = Convert.ToInt32(txtCodigo.Text);
			
			strQuery = "delete from dat_programacion_balanzas where idEmpresa = " + Globales.IdEmpresa + " and IdProgramacion = " + idProgramacion.ToString();
			AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strQuery);
			
            strQuery = "delete from dat_programacion_backup where idEmpresa = " + Globales.IdEmpresa + " and IdProgramacion = " + idProgramacion.ToString();
			AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, strQuery);
		}
		
        				
		/// <summary>
		/// Moves focus to the row picked by the private overload, selects it alone, and turns its
		/// handle into the data-source index that becomes filaActualPantalla.
		/// </summary>
		protected override int ObtenerFilaPrevia()
		{
			int id = 0;
			int.TryParse(txtCodigo.Text, out id);
			
			int idFila = ObtenerFilaPrevia(grvDatos.FocusedRowHandle);
			
			// Hack para seleccionar la fila anterior.
			
			grvDatos.ClearSelection();
			grvDatos.FocusedRowHandle = idFila;
			grvDatos.SelectRow(idFila);
			
			filaActualPantalla = grvDatos.GetDataSourceRowIndex(idFila);
			
			return filaActualPantalla;
		}
		
		/// <summary>
		/// Same steps as ObtenerFilaPrevia, using the private forward overload.
		/// </summary>
		protected override int ObtenerFilaSiguiente()
		{
			int id = 0;
			int.TryParse(txtCodigo.Text, out id);
			
			int idFila = ObtenerFilaSiguiente(grvDatos.FocusedRowHandle);
			
			// Hack para seleccionar la fila siguiente.
			
			grvDatos.ClearSelection();
			grvDatos.FocusedRowHandle = idFila;
			grvDatos.SelectRow(idFila);
			
			filaActualPantalla = grvDatos.GetDataSourceRowIndex(idFila);
			
			return filaActualPantalla;
		}
		
		/// <summary>
		/// Steps forward through the rows until one has an IdAccion of 10 or more. Starting at
		/// handle 3, if row 4 has IdAccion 5 and row 5 has 12, the result is 5. When an IdAccion
		/// cannot be parsed, as past the last row, the loop stops and returns idFila + 1.
		/// </summary>
		private int ObtenerFilaSiguiente(int idFila)
		{
			int SiguienteFocusedRowHandle =  grvDatos.GetNextVisibleRow(idFila);
			
			object AccionOtraFilaNext = grvDatos.GetRowCellValue(SiguienteFocusedRowHandle, "IdAccion");					 
			
			int filaActualNextInt = 0;
			int.TryParse(Convert.ToString(AccionOtraFilaNext), out filaActualNextInt);
			
			// An unparsable first value leaves 0, which is below 10, so the loop still runs.
			while (filaActualNextInt < 10)
			{
				////////// Próximo registro
				idFila++;
				SiguienteFocusedRowHandle = grvDatos.GetNextVisibleRow(idFila);
				if (!int.TryParse(Convert.ToString(grvDatos.GetRowCellValue(SiguienteFocusedRowHandle, "IdAccion")), out filaActualNextInt))
				{
					SiguienteFocusedRowHandle = idFila + 1;
					break;
				}
			}
			
			return SiguienteFocusedRowHandle;
		}
		
		
		/// <summary>
		/// Steps backward in the same way. Starting at handle 5, if row 4 has IdAccion 3 and row 3
		/// has 15, the result is 3. An unparsable value stops the loop and returns idFila + 1.
		/// </summary>
		private int ObtenerFilaPrevia(int idFila)
		{
			int AnteriorHandleRow =  grvDatos.GetPrevVisibleRow(idFila);
			
			object AccionOtraFilaNext = grvDatos.GetRowCellValue(AnteriorHandleRow, "IdAccion");					 
			
			int filaActualPreviaInt = 0;
			int.TryParse(Convert.ToString(AccionOtraFilaNext), out filaActualPreviaInt);
			
			while (filaActualPreviaInt < 10)
			{
				idFila--;
				AnteriorHandleRow = grvDatos.GetPrevVisibleRow(idFila);
				if (!int.TryParse(Convert.ToString(grvDatos.GetRowCellValue(AnteriorHandleRow, "IdAccion")), out filaActualPreviaInt))
				{
					AnteriorHandleRow = idFila + 1;
					break;
				}
			}
			
			return AnteriorHandleRow;
		}
		
		/// <summary>
		/// Notifies the scheduler after the base class saves successfully: true for an Alta or an
		/// active modified schedule, false for a Baja. If the code is not numeric, no notification
		/// is sent, but the save still runs.
		/// </summary>
		protected override void btnAceptar_Click(object sender, EventArgs e)
		{
			int id = 0;
			bool codigoValido = int.TryParse(txtCodigo.Text, out id);
			string operacion = OperacionPantalla;
			// Compares the focused row's Activa value with the string "1", read before the save.
			// Inactive schedules are saved without a scheduler notification.
			bool activa = codigoValido && operacion == "Modificacion" && grvDatos.GetFocusedDataRow()["Activa"].Equals("1");
			
		
			base.btnAceptar_Click(sender, e);
			
			// Read after the base handler has run, so it reflects the result of the save.
			AceptarCorrectoListados = this.AceptarCorrecto;
			
			if (codigoValido && this.AceptarCorrecto)
			{
				switch (operacion)
				{
					case "Alta":
						FrmProgramacionComs.GrabarActualizacionScheduler(true, id);
						break;
					case "Modificacion":
						if (activa)
						{
							// Grabar los cambios en la tabla de cambios para que se los envíe al motor de scheduler.
							FrmProgramacionComs.GrabarActualizacionScheduler(true, id);
						}
						break;
					case "Baja":
						FrmProgramacionComs.GrabarActualizacionScheduler(false, id);
						break;
				}
			}
		}	
		
		/// <summary>
		/// Asks for confirmation only when a loaded record has unsaved edits. An Alta or an
		/// untouched record cancels directly.
		/// </summary>
		protected override void bCancelar_Click(object sender, EventArgs e)
		{
			if (modificado && OperacionPantalla != "Alta")
			{
				// EndEdit pushes the bound code, name and repetition into the row.
				bmb.EndEdit();
				// The row counts as Modified only through the bound fields. Edits limited to the
				// path, days, time or connection leave it unmodified, and those lead to the
				// confirmation prompt below.
				if (((DataRowView)bmb.Current).Row.RowState == DataRowState.Modified)
				{
					base.bCancelar_Click(sender, e);
					return;
				}
				else
				{
					// If the user answers No, nothing happens and the form stays open.
					if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("sePerderanLosCambios"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						base.bCancelar_Click(sender, e);
						return;
					}
				}
			}
			else
			{
				base.bCancelar_Click(sender, e);
			}
		}
				
		//// Eventos ////
		
		private void scalesTreeList_AfterCheck(object sender, TreeViewEventArgs e)
		{
			modificado = true;
		}
	
		

		/// <summary>
		/// Both day panels sit at the same spot, and at most one is shown at a time. Daily shows
		/// the checkboxes, weekly and monthly show the radio buttons, a specific date shows the
		/// date picker, and anything else hides all three.
		/// </summary>
		void cboRepeticion_SelectedIndexChanged(object sender, EventArgs e)
		{
			modificado = true;
			
			if (cboRepeticion.SelectedIndex >= 0)
            {
                // Reads the first column (IdRepeticion) of the selected in-memory row.
                int repeticion = Convert.ToInt16(((DataRowView)cboRepeticion.SelectedItem).Row.ItemArray[0]);
                switch (repeticion)
                {
                    case (Int16)SchedulerComs.Programacion.REPETICIONBACKUP.DIARIA:
                        pnlCheckSemana.Visible = true;
                        pnlComboSemana.Visible = false;
                        lblFecha.Visible = false;
                        dtpFecha.Visible = false;
                        break;
                    case (Int16)SchedulerComs.Programacion.REPETICIONBACKUP.SEMANAL:
                    case (Int16)SchedulerComs.Programacion.REPETICIONBACKUP.MENSUAL:
                    case (Int16)SchedulerComs.Programacion.REPETICIONBACKUP.MESES3:
                    case (Int16)SchedulerComs.Programacion.REPETICIONBACKUP.MESES6:
                        pnlCheckSemana.Visible = false;
                        pnlComboSemana.Visible = true;
                        lblFecha.Visible = false;
                        dtpFecha.Visible = false;
                        break;
                    //
                    // Especifico de la fecha seleccionada
                    //
                    case (Int16)SchedulerComs.Programacion.REPETICIONBACKUP.ESPECIFICA:
                        pnlCheckSemana.Visible = false;
                        pnlComboSemana.Visible = false;
                        lblFecha.Visible = true;
                        dtpFecha.Visible = true;
                        break;
                    default:
                        pnlCheckSemana.Visible = false;
                        pnlComboSemana.Visible = false;
                        lblFecha.Visible = false;
                        dtpFecha.Visible = false;
                        break;
                }
			}
			else
			{
				// With no selection, all repetition-dependent controls are hidden.
				pnlCheckSemana.Visible = false;
            	pnlComboSemana.Visible = false;
            	lblFecha.Visible = false;
                dtpFecha.Visible = false;
			}
		}
		
		/// <summary>
		/// The path box is read-only, so this dialog is the only way to choose a file. Its result
		/// becomes the new original path, and RutaFichero applies the prefix setting to it.
		/// </summary>
		void btnAbrirRuta_Click(object sender, EventArgs e)
		{
			SaveFileDialog rutaExport = null;
			try
			{
				rutaExport = new SaveFileDialog();
				rutaExport.Filter = "sql files (*.sql)|*.sql";
				rutaExport.FilterIndex = 2;
				rutaExport.RestoreDirectory = true;

				if(rutaExport.ShowDialog() == DialogResult.OK)
				{
    				rutaFicheroOriginal = rutaExport.FileName;
    				RutaFichero();
				}
			}
			catch(UnauthorizedAccessException)
			{
				// On this exception, the chosen name goes into the box as is, without the prefix
				// handling.
				if (!string.IsNullOrEmpty(rutaExport.FileName))
				{
					this.txtPath.Text = rutaExport.FileName;
				}
			}
			catch (Exception ex)
			{
				CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		
		/// <summary>
		/// Reloads the database list for the server and port typed in the fields, but only after
		/// the private ValidarDatos accepts both.
		/// </summary>
		void btnCargarBDs_Click(object sender, EventArgs e)
		{
			
			try
			{
				if (ValidarDatos())
				{
					FuncionesGenerales.CargarBasesDeDatosServidor(this.cboBasesDeDatos, txtServidor.Text, Convert.ToString(upDownPuerto.Value), Globales.Config.CadenaConexion.Database, true);
				}
			}
			catch(Exception ex)
			{
				CustomMessageBox.Show(ex.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		void txtPath_MouseEnter(object sender, EventArgs e)
		{
			// The tooltip shows the full path, which the box may be too narrow to display.
			ttMensajes.SetToolTip(txtPath, txtPath.Text);
		}
		
		void txtNombre_TextChanged(object sender, EventArgs e)
		{
			modificado = true;
		}
		
		void txtPath_TextChanged(object sender, EventArgs e)
		{
			modificado = true;
		}
		
		void timeEdit_EditValueChanged(object sender, EventArgs e)
		{
			modificado = true;
		}
		
		void rb_CheckedChanged(object sender, EventArgs e)
		{
			modificado = true;
		}
		
		void cb_CheckedChanged(object sender, EventArgs e)
		{
			modificado = true;
		}
		
		void dtpFecha_ValueChanged(object sender, EventArgs e)
		{
			modificado = true;
		}
		
		void cbo_EditValueChanged(object sender, EventArgs e)
		{
			modificado = true;
		}
		
		/// <summary>
		/// Key presses in the code box go through Saco.ctrlNumerico_KeyPress.
		/// </summary>
		void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
		{
			Saco.ctrlNumerico_KeyPress(sender, e);
		}
		
		
		
		/// <summary>
		/// Skipped while no path has been chosen, so an empty path stays empty instead of becoming
		/// a bare prefix.
		/// </summary>
		void chkDefectoProcesado_CheckedChanged(object sender, EventArgs e)
		{
			// Si es defecto añadir ese texto al principio del nombre del fichero.
			if (!string.IsNullOrEmpty(this.txtPath.Text))
				RutaFichero();
		}
		
		/// <summary>
		/// Comprueba que todos los campos del formulario han sido cumplimentados.
		/// </summary>
		/// <returns>True si todos los campos están ok, false sino.</returns>
		private bool ValidarDatos()
		{
			try
			{
				bool valido = true;
				
				// The server is required. Its error mark is cleared when a server is present.
				if (string.IsNullOrEmpty(txtServidor.Text))
				{
					this.error.SetError(this.txtServidor, AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
					valido = false;
				}
				else
				{
					this.error.SetError(this.txtServidor, string.Empty);
				}
				
				// The port is checked only when the server passed. A decimal always converts to a
				// non-empty string, so this branch clears the mark.
				if (valido)
				{
					if (string.IsNullOrEmpty(Convert.ToString(upDownPuerto.Value)))
					{
						this.error.SetError(upDownPuerto, AccesoMensajes.ObtenerTraduccion("campoObligatorio"));
						valido = false;
					}
					else
					{
						this.error.SetError(upDownPuerto, string.Empty);
					}
				}
				
				return valido;
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// Builds an action list from the user's security profile: the Listados menu entries in
		/// menu order, led by a placeholder row with a null id and dashes. Entries that IdAccion
		/// maps to 0 are dropped.
		/// </summary>
		private DataTable GenerarTablaListados()
		{
			string strQuery = "SELECT Accion, IdClaveTraduccion FROM sys_seg_menu WHERE IdPadre = 'Listados' AND IdPerfilSeguridad = '" + Globales.UsuarioActual.IdPerfilSeguridad + "' ORDER BY Orden ASC;";
			DataTable DatosAcciones = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strQuery).Tables[0];

			DataTable Acciones = new DataTable();
			Acciones.Columns.Add(new DataColumn("IdAccion", typeof(int)));
			Acciones.Columns.Add(new DataColumn("Descripcion", typeof(string)));
			
			DataRow Fila = Acciones.NewRow();
			Fila["IdAccion"] = DBNull.Value;
			Fila["Descripcion"] = "----------";
			Acciones.Rows.Add(Fila);
			
			foreach (DataRow row in DatosAcciones.Rows)
			{
				Fila = Acciones.NewRow();
				int id = IdAccion(row["Accion"].ToString());
				if (id > 0)
				{
					Fila["IdAccion"] = Convert.ToInt16(id);
					Fila["Descripcion"] = AccesoMensajes.ObtenerTraduccion(row["IdClaveTraduccion"].ToString());
					Acciones.Rows.Add(Fila);
				}
			}
			
			return Acciones;
		}
		
		
		/// <summary>
		/// Maps a form name to its ACCIONESLISTADOS value. Names not listed return 0, which
		/// GenerarTablaListados treats as not offered.
		/// </summary>
		private int IdAccion(string accion)
		{
			int idAccion = 0;
			switch(accion)
			{
				case "FrmListadoDetalleTickets":
					idAccion = Convert.ToInt16(SchedulerComs.Accion.ACCIONESLISTADOS.FRMLISTADODETALLETICKETS);
					break;
				case "FrmListadoFormasPago":
					idAccion = Convert.ToInt16(SchedulerComs.Accion.ACCIONESLISTADOS.FRMLISTADOFORMASPAGO);
					break;
				case "FrmListadoArticulosPorBalanza":
					idAccion =Convert.ToInt16(SchedulerComs.Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZA);
					break;
				case "FrmVentasPorArticulo":
					idAccion = Convert.ToInt16(SchedulerComs.Accion.ACCIONESLISTADOS.FRMVENTASPORARTICULO);
					break;
				case "FrmVentasPorVendedor":
					idAccion = Convert.ToInt16(SchedulerComs.Accion.ACCIONESLISTADOS.FRMVENTASPORVENDEDOR);
					break;
				case "FrmListadoArticulosTalretia":
					idAccion = Convert.ToInt16(SchedulerComs.Accion.ACCIONESLISTADOS.FRMLISTADOARTICULOSPORBALANZABAARIA);
					break;
			}
			return idAccion;
		}
		
		/// <summary>
		/// Returns the company's sellers with a display name in id-name form, such as 12-Name. The
		/// id is cast to character text so that CONCAT gets strings.
		/// </summary>
		private DataTable ObtenerVendedores()
		{
			string strQuery = "select IdVendedor, CONCAT(CAST(IdVendedor  AS CHAR CHARACTER SET utf8), '-', Nombre) as Nombre from dat_vendedor where IdEmpresa = " + Globales.IdEmpresa;
			return AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strQuery).Tables[0];
		}
		
		/// <summary>
		/// Returns a fixed list of nine payment forms, ids 1 to 9. Each description carries its id
		/// as a prefix, such as 2- plus the translated card label.
		/// </summary>
		private DataTable ObtenerFormasPago()
		{
			DataTable Formaspago = new DataTable
			{
				Columns = 	
            	{
                	{ "IdFormaPago", typeof(System.Int16) },
                	{ "Descripcion", typeof(System.String) }
				}
			};
			
			DataRow Fila = Formaspago.NewRow();
			Fila["IdFormaPago"] = 1;
			Fila["Descripcion"] = "1-" + AccesoMensajes.ObtenerTraduccion("contado");
			Formaspago.Rows.Add(Fila);
			
			Fila = Formaspago.NewRow();
			Fila["IdFormaPago"] = 2;
			Fila["Descripcion"] = "2-" + AccesoMensajes.ObtenerTraduccion("Tarjeta");
			Formaspago.Rows.Add(Fila);
			
			Fila = Formaspago.NewRow();
			Fila["IdFormaPago"] = 3;
			Fila["Descripcion"] = "3-" + AccesoMensajes.ObtenerTraduccion("Credito");
			Formaspago.Rows.Add(Fila);
			
			Fila = Formaspago.NewRow();
			Fila["IdFormaPago"] = 4;
			Fila["Descripcion"] = "4-" + AccesoMensajes.ObtenerTraduccion("aCuenta");
			Formaspago.Rows.Add(Fila);
			
			Fila = Formaspago.NewRow();
			Fila["IdFormaPago"] = 5;
			Fila["Descripcion"] = "5-" + AccesoMensajes.ObtenerTraduccion("Otros");
			Formaspago.Rows.Add(Fila);
			
			Fila = Formaspago.NewRow();
			Fila["IdFormaPago"] = 6;
			Fila["Descripcion"] = "6-" + AccesoMensajes.ObtenerTraduccion("Prog1");
			Formaspago.Rows.Add(Fila);
			
			Fila = Formaspago.NewRow();
			Fila["IdFormaPago"] = 7;
			Fila["Descripcion"] = "7-" + AccesoMensajes.ObtenerTraduccion("Prog2");
			Formaspago.Rows.Add(Fila);
			
			Fila = Formaspago.NewRow();
			Fila["IdFormaPago"] = 8;
			Fila["Descripcion"] = "8-" + AccesoMensajes.ObtenerTraduccion("Prog3");
			Formaspago.Rows.Add(Fila);
			
			Fila = Formaspago.NewRow();
			Fila["IdFormaPago"] = 9;
			Fila["Descripcion"] = "9-" + AccesoMensajes.ObtenerTraduccion("Prog4");
			Formaspago.Rows.Add(Fila);
			
			return Formaspago;
		}
		
		/// <summary>
		/// Returns the company's sections in the same id-name display form.
		/// </summary>
		private DataTable ObtenerSecciones()
		{
			string strQuery = "select IdSeccion, CONCAT(CAST(IdSeccion AS CHAR CHARACTER SET utf8),'-',NombreSeccion) as Nombre from dat_seccion where IdEmpresa = " +
			Globales.IdEmpresa;
			
			return AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strQuery).Tables[0];
		}
		
		/// <summary>
		/// Returns the company's articles in the same id-name display form.
		/// </summary>
		private DataTable ObtenerArticulos()
		{
			string strQuery = "select IdArticulo, CONCAT(CAST(IdArticulo AS CHAR CHARACTER SET utf8), '-', Descripcion) as Descripcion from dat_articulo where IdEmpresa = " +
			Globales.IdEmpresa;
			
			return AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strQuery).Tables[0];
		}
		
		 /// <summary>
		 /// Derives the Fecha column from the repetition type. Daily gives today at the chosen
		 /// time. Weekly, monthly and the two other single-day types give the next selected weekday
		 /// at that time, counting today. A specific date gives the picked date at that time.
		 /// </summary>
		 private DateTime CalculaFecha()
        {
            DateTime fecha = DateTime.Now;
             
			// With no repetition, or a value that matches no case, fecha stays DateTime.Now with
			// its seconds.
			if (cboRepeticion.SelectedValue != null)
            {
                int reptition = int.MinValue;
                int.TryParse(cboRepeticion.SelectedValue.ToString(), out reptition);
                
                switch(reptition)
                {
                    case (Int16)SchedulerComs.Programacion.REPETICIONBACKUP.DIARIA:
                        fecha = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, timeEdit.Time.Hour, timeEdit.Time.Minute, 0, 0);
                        break;
                    case (Int16)SchedulerComs.Programacion.REPETICIONBACKUP.SEMANAL:
                    case (Int16)SchedulerComs.Programacion.REPETICIONBACKUP.MENSUAL:
                    case (Int16)SchedulerComs.Programacion.REPETICIONBACKUP.MESES3:
                    case (Int16)SchedulerComs.Programacion.REPETICIONBACKUP.MESES6:
                        // If today is Wednesday and Friday is selected at 08:30, the result is
                        // this Friday at 08:30. Seconds are always zero.
                        DateTime weekday = ObtenerDia(CalculaDiaSemana());
                        fecha = new DateTime(weekday.Year, weekday.Month, weekday.Day, timeEdit.Time.Hour, timeEdit.Time.Minute, 0, 0);
                        break;
                    //
                    // Especifico de la fecha seleccionada
                    //
                    case (Int16)SchedulerComs.Programacion.REPETICIONBACKUP.ESPECIFICA:
                        DateTime dt = dtpFecha.Value;
                        DateTime time = timeEdit.Time;
                        fecha = new DateTime(dt.Year, dt.Month, dt.Day, time.Hour, time.Minute, 0, 0);
                        break;
                }
            }
            
            return fecha;
        }
		 
		/// <summary>
		/// Returns the first selected radio button from Monday to Saturday, and Sunday when none is
		/// selected. For weekly and monthly schedules, ValidarDatos already requires one selection.
		/// </summary>
		private DayOfWeek CalculaDiaSemana()
        {
            if (rbL.Checked)
                return DayOfWeek.Monday;
            else if (rbM.Checked)
                return DayOfWeek.Tuesday;
            else if (rbX.Checked)
                return DayOfWeek.Wednesday;
            else if (rbJ.Checked)
                return DayOfWeek.Thursday;
            else if (rbV.Checked)
                return DayOfWeek.Friday;
            else if (rbS.Checked)
                return DayOfWeek.Saturday;
            else
                return DayOfWeek.Sunday;
        }
		
		/// <summary>
		/// Counts forward from today, which itself counts, by at most six days. From a Wednesday,
		/// Monday is five days ahead and Wednesday is zero.
		/// </summary>
		private DateTime ObtenerDia(DayOfWeek diaSemana)
        {
            DateTime dia = DateTime.Today;

            while (dia.DayOfWeek != diaSemana)
            {
               dia = dia.AddDays(1);
            }
            return dia;
        }
        
		/// <summary>
		/// Dara formato a la ruta del fichero de exportación.
		/// </summary>
		private void RutaFichero()
		{
			// The prefix is the format label minus its last three characters, so
			// yyyyMMddHHmmss_*.* gives yyyyMMddHHmmss_. When the box is checked, the prefix is put
			// in front of the file name unless the name already contains it. C:\bk\db.sql becomes
			// C:\bk\yyyyMMddHHmmss_db.sql.
			if (chkDefectoProcesado.Checked)
			{
				string[] rutaYarchivo = rutaFicheroOriginal.Split('\\', '/');
				if (!rutaYarchivo[rutaYarchivo.Length - 1].Contains(lblformatoNombreFichero.Text.Substring(0, lblformatoNombreFichero.Text.Length - 3)))
				{
					rutaYarchivo[(rutaYarchivo.Length - 1)] = lblformatoNombreFichero.Text.Substring(0, lblformatoNombreFichero.Text.Length -3) + rutaYarchivo[rutaYarchivo.Length - 1];
				}
				string ruta = string.Empty;
					
				// The loop rejoins the parts with a backslash after each one, and the trailing
				// backslash is then cut off.
				for (int i = 0; i < rutaYarchivo.Length; i++)
				{
					ruta = ruta + rutaYarchivo[i] + "\\";
				}
				
				// Only txtPath changes. rutaFicheroOriginal stays the same, so switching the
				// checkbox back rebuilds from the same starting point.
				this.txtPath.Text = ruta.Substring(0, ruta.Length-1);
			}
			else
			{
				string[] rutaYarchivo = rutaFicheroOriginal.Split('\\', '/');
				// When the box is unchecked and the name contains the prefix, the name's first
				// fifteen characters are removed. That equals the prefix when the name starts with
				// it, so C:\bk\yyyyMMddHHmmss_db.sql becomes C:\bk\db.sql.
				if (rutaYarchivo[rutaYarchivo.Length - 1].Contains(lblformatoNombreFichero.Text.Substring(0, lblformatoNombreFichero.Text.Length - 3)))
				{
					rutaYarchivo[(rutaYarchivo.Length - 1)] = rutaYarchivo[rutaYarchivo.Length - 1].Remove(0, lblformatoNombreFichero.Text.Length -3 );
				}
				string ruta = string.Empty;
					
				for (int i = 0; i < rutaYarchivo.Length; i++)
				{
					ruta = ruta + rutaYarchivo[i] + "\\";
				}
				
				this.txtPath.Text = ruta.Substring(0, ruta.Length-1);
			}
		}
		
		
		

	
		/// <summary>
		/// Disposes resources used by this form.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only a real dispose releases the components container, which owns the tooltip. The
			// base class disposes last.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.Label lblRepeticion;
		private System.Windows.Forms.Label lblFecha;
		private System.Windows.Forms.Label lblCodigo;
		private System.Windows.Forms.GroupBox gbxAcciones;
		private System.Windows.Forms.TextBox txtCodigo;
		private System.Windows.Forms.TextBox txtNombre;
		private Mantenimientos.Controls.CustomDate dtpFecha;
		private System.Windows.Forms.ComboBox cboRepeticion;
		private System.Windows.Forms.TextBox txtPath;
		private System.Windows.Forms.Label lblPath;
		private GarbeLor.OtherControls.ImageButton btnAbrirRuta;
		private DevExpress.XtraEditors.TimeEdit timeEdit;
		private System.Windows.Forms.Label lblHora;
		private System.Windows.Forms.Panel pnlCheckSemana;
		private System.Windows.Forms.CheckBox cbS;
		private System.Windows.Forms.CheckBox cbV;
		private System.Windows.Forms.CheckBox cbJ;
		private System.Windows.Forms.CheckBox cbX;
		private System.Windows.Forms.CheckBox cbM;
		private System.Windows.Forms.CheckBox cbL;
		private System.Windows.Forms.CheckBox cbD;
		private System.Windows.Forms.Panel pnlComboSemana;
		private System.Windows.Forms.RadioButton rbD;
		private System.Windows.Forms.RadioButton rbS;
		private System.Windows.Forms.RadioButton rbV;
		private System.Windows.Forms.RadioButton rbJ;
		private System.Windows.Forms.RadioButton rbX;
		private System.Windows.Forms.RadioButton rbM;
		private System.Windows.Forms.RadioButton rbL;
		private ToolTip ttMensajes;
		private Label lblformatoNombreFichero;
		private CheckBox chkDefectoProcesado;
		private GarbeLor.OtherControls.Grouper grouper1;
		private NumericUpDown upDownPuerto;
		private ComboBox cboBasesDeDatos;
		private Button btnCargarBDs;
		private TextBox txtServidor;
		private Label lblPuerto;
		private Label lblServidor;
		private Button btnValoresDefecto;
		private Label lblBD;
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblNombre = new System.Windows.Forms.Label();
			this.lblRepeticion = new System.Windows.Forms.Label();
			this.lblFecha = new System.Windows.Forms.Label();
			this.lblCodigo = new System.Windows.Forms.Label();
			this.gbxAcciones = new System.Windows.Forms.GroupBox();
			this.grouper1 = new GarbeLor.OtherControls.Grouper();
			this.upDownPuerto = new System.Windows.Forms.NumericUpDown();
			this.cboBasesDeDatos = new System.Windows.Forms.ComboBox();
			this.btnCargarBDs = new System.Windows.Forms.Button();
			this.txtServidor = new System.Windows.Forms.TextBox();
			this.lblPuerto = new System.Windows.Forms.Label();
			this.lblServidor = new System.Windows.Forms.Label();
			this.btnValoresDefecto = new System.Windows.Forms.Button();
			this.lblBD = new System.Windows.Forms.Label();
			this.lblPath = new System.Windows.Forms.Label();
			this.chkDefectoProcesado = new System.Windows.Forms.CheckBox();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.lblformatoNombreFichero = new System.Windows.Forms.Label();
			this.btnAbrirRuta = new GarbeLor.OtherControls.ImageButton();
			this.txtCodigo = new System.Windows.Forms.TextBox();
			this.txtNombre = new System.Windows.Forms.TextBox();
			this.cboRepeticion = new System.Windows.Forms.ComboBox();
			this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
			this.lblHora = new System.Windows.Forms.Label();
			this.pnlCheckSemana = new System.Windows.Forms.Panel();
			this.cbD = new System.Windows.Forms.CheckBox();
			this.cbS = new System.Windows.Forms.CheckBox();
			this.cbV = new System.Windows.Forms.CheckBox();
			this.cbJ = new System.Windows.Forms.CheckBox();
			this.cbX = new System.Windows.Forms.CheckBox();
			this.cbM = new System.Windows.Forms.CheckBox();
			this.cbL = new System.Windows.Forms.CheckBox();
			this.pnlComboSemana = new System.Windows.Forms.Panel();
			this.rbD = new System.Windows.Forms.RadioButton();
			this.rbS = new System.Windows.Forms.RadioButton();
			this.rbV = new System.Windows.Forms.RadioButton();
			this.rbJ = new System.Windows.Forms.RadioButton();
			this.rbX = new System.Windows.Forms.RadioButton();
			this.rbM = new System.Windows.Forms.RadioButton();
			this.rbL = new System.Windows.Forms.RadioButton();
			this.ttMensajes = new System.Windows.Forms.ToolTip(this.components);
			this.dtpFecha = new Mantenimientos.Controls.CustomDate();
			((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			this.panelOperacion.SuspendLayout();
			this.gbxAcciones.SuspendLayout();
			this.grouper1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.upDownPuerto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
			this.pnlCheckSemana.SuspendLayout();
			this.pnlComboSemana.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitulo
			// 
			this.lblTitulo.Size = new System.Drawing.Size(842, 46);
			// 
			// panelOperacion
			// 
			this.panelOperacion.Location = new System.Drawing.Point(7, 645);
			// 
			// lblOperacionRegistro
			// 
			this.lblOperacionRegistro.Location = new System.Drawing.Point(599, 59);
			this.lblOperacionRegistro.Size = new System.Drawing.Size(231, 19);
			// 
			// lblNombre
			// 
			this.lblNombre.AutoEllipsis = true;
			this.lblNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.Location = new System.Drawing.Point(12, 119);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(157, 24);
			this.lblNombre.TabIndex = 75;
			this.lblNombre.Text = "Nombre:";
			// 
			// lblRepeticion
			// 
			this.lblRepeticion.AutoEllipsis = true;
			this.lblRepeticion.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRepeticion.Location = new System.Drawing.Point(12, 189);
			this.lblRepeticion.Name = "lblRepeticion";
			this.lblRepeticion.Size = new System.Drawing.Size(198, 24);
			this.lblRepeticion.TabIndex = 74;
			this.lblRepeticion.Text = "Repeticion:";
			// 
			// lblFecha
			// 
			this.lblFecha.AutoEllipsis = true;
			this.lblFecha.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFecha.Location = new System.Drawing.Point(12, 224);
			this.lblFecha.Name = "lblFecha";
			this.lblFecha.Size = new System.Drawing.Size(212, 24);
			this.lblFecha.TabIndex = 73;
			this.lblFecha.Text = "Fecha:";
			// 
			// lblCodigo
			// 
			this.lblCodigo.AutoEllipsis = true;
			this.lblCodigo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCodigo.Location = new System.Drawing.Point(12, 84);
			this.lblCodigo.Name = "lblCodigo";
			this.lblCodigo.Size = new System.Drawing.Size(157, 24);
			this.lblCodigo.TabIndex = 72;
			this.lblCodigo.Text = "Código:";
			// 
			// gbxAcciones
			// 
			this.gbxAcciones.Controls.Add(this.grouper1);
			this.gbxAcciones.Controls.Add(this.lblPath);
			this.gbxAcciones.Controls.Add(this.chkDefectoProcesado);
			this.gbxAcciones.Controls.Add(this.txtPath);
			this.gbxAcciones.Controls.Add(this.lblformatoNombreFichero);
			this.gbxAcciones.Controls.Add(this.btnAbrirRuta);
			this.gbxAcciones.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.gbxAcciones.Location = new System.Drawing.Point(16, 264);
			this.gbxAcciones.Name = "gbxAcciones";
			this.gbxAcciones.Size = new System.Drawing.Size(1018, 375);
			this.gbxAcciones.TabIndex = 8;
			this.gbxAcciones.TabStop = false;
			// 
			// grouper1
			// 
			this.grouper1.BackgroundColor = System.Drawing.Color.Transparent;
			this.grouper1.BackgroundGradientColor = System.Drawing.Color.Transparent;
			this.grouper1.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
			this.grouper1.BorderColor = System.Drawing.Color.White;
			this.grouper1.BorderThickness = 1F;
			this.grouper1.Controls.Add(this.upDownPuerto);
			this.grouper1.Controls.Add(this.cboBasesDeDatos);
			this.grouper1.Controls.Add(this.btnCargarBDs);
			this.grouper1.Controls.Add(this.txtServidor);
			this.grouper1.Controls.Add(this.lblPuerto);
			this.grouper1.Controls.Add(this.lblServidor);
			this.grouper1.Controls.Add(this.btnValoresDefecto);
			this.grouper1.Controls.Add(this.lblBD);
			this.grouper1.CustomGroupBoxColor = System.Drawing.Color.White;
			this.grouper1.GroupImage = null;
			this.grouper1.GroupTitle = "";
			this.grouper1.Location = new System.Drawing.Point(6, 17);
			this.grouper1.Name = "grouper1";
			this.grouper1.Padding = new System.Windows.Forms.Padding(20);
			this.grouper1.PaintGroupBox = false;
			this.grouper1.PaintGroupBoxBorder = false;
			this.grouper1.RoundCorners = 10;
			this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
			this.grouper1.ShadowControl = false;
			this.grouper1.ShadowThickness = 3;
			this.grouper1.Size = new System.Drawing.Size(804, 168);
			this.grouper1.TabIndex = 99;
			// 
			// upDownPuerto
			// 
			this.upDownPuerto.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.upDownPuerto.Location = new System.Drawing.Point(183, 70);
			this.upDownPuerto.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.upDownPuerto.Name = "upDownPuerto";
			this.upDownPuerto.Size = new System.Drawing.Size(515, 32);
			this.upDownPuerto.TabIndex = 73;
			this.upDownPuerto.Value = new decimal(new int[] {
            3306,
            0,
            0,
            0});
			// 
			// cboBasesDeDatos
			// 
			this.cboBasesDeDatos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBasesDeDatos.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.cboBasesDeDatos.FormattingEnabled = true;
			this.cboBasesDeDatos.Location = new System.Drawing.Point(183, 113);
			this.cboBasesDeDatos.Name = "cboBasesDeDatos";
			this.cboBasesDeDatos.Size = new System.Drawing.Size(475, 32);
			this.cboBasesDeDatos.TabIndex = 74;
			// 
			// btnCargarBDs
			// 
			this.btnCargarBDs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCargarBDs.Image = global::Mantenimientos.Properties.Resources.refresh_24x24;
			this.btnCargarBDs.Location = new System.Drawing.Point(664, 113);
			this.btnCargarBDs.Name = "btnCargarBDs";
			this.btnCargarBDs.Size = new System.Drawing.Size(34, 32);
			this.btnCargarBDs.TabIndex = 75;
			this.btnCargarBDs.UseVisualStyleBackColor = true;
			this.btnCargarBDs.Click += new System.EventHandler(this.btnCargarBDs_Click);
			// 
			// txtServidor
			// 
			this.txtServidor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.txtServidor.Location = new System.Drawing.Point(183, 29);
			this.txtServidor.Name = "txtServidor";
			this.txtServidor.Size = new System.Drawing.Size(515, 32);
			this.txtServidor.TabIndex = 72;
			this.txtServidor.Text = "localhost";
			// 
			// lblPuerto
			// 
			this.lblPuerto.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.lblPuerto.ForeColor = System.Drawing.Color.Black;
			this.lblPuerto.Location = new System.Drawing.Point(9, 72);
			this.lblPuerto.Name = "lblPuerto";
			this.lblPuerto.Size = new System.Drawing.Size(153, 29);
			this.lblPuerto.TabIndex = 77;
			this.lblPuerto.Text = "Puerto:";
			this.lblPuerto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblServidor
			// 
			this.lblServidor.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.lblServidor.ForeColor = System.Drawing.Color.Black;
			this.lblServidor.Location = new System.Drawing.Point(9, 31);
			this.lblServidor.Name = "lblServidor";
			this.lblServidor.Size = new System.Drawing.Size(153, 29);
			this.lblServidor.TabIndex = 78;
			this.lblServidor.Text = "Servidor:";
			this.lblServidor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnValoresDefecto
			// 
			this.btnValoresDefecto.FlatAppearance.BorderSize = 0;
			this.btnValoresDefecto.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.btnValoresDefecto.ForeColor = System.Drawing.Color.Black;
			this.btnValoresDefecto.Location = new System.Drawing.Point(704, 29);
			this.btnValoresDefecto.Name = "btnValoresDefecto";
			this.btnValoresDefecto.Size = new System.Drawing.Size(91, 116);
			this.btnValoresDefecto.TabIndex = 76;
			this.btnValoresDefecto.Text = "Valores defecto";
			this.btnValoresDefecto.UseVisualStyleBackColor = true;
			this.btnValoresDefecto.Click += new System.EventHandler(this.btnValoresDefecto_Click);
			// 
			// lblBD
			// 
			this.lblBD.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.lblBD.ForeColor = System.Drawing.Color.Black;
			this.lblBD.Location = new System.Drawing.Point(9, 115);
			this.lblBD.Name = "lblBD";
			this.lblBD.Size = new System.Drawing.Size(168, 29);
			this.lblBD.TabIndex = 79;
			this.lblBD.Text = "Base de datos:";
			this.lblBD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPath
			// 
			this.lblPath.AutoEllipsis = true;
			this.lblPath.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPath.Location = new System.Drawing.Point(-4, 201);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(255, 24);
			this.lblPath.TabIndex = 84;
			this.lblPath.Text = "Fichero exportación:";
			// 
			// chkDefectoProcesado
			// 
			this.chkDefectoProcesado.AutoSize = true;
			this.chkDefectoProcesado.Checked = true;
			this.chkDefectoProcesado.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDefectoProcesado.Font = new System.Drawing.Font("Arial", 12F);
			this.chkDefectoProcesado.Location = new System.Drawing.Point(457, 206);
			this.chkDefectoProcesado.Name = "chkDefectoProcesado";
			this.chkDefectoProcesado.Size = new System.Drawing.Size(79, 22);
			this.chkDefectoProcesado.TabIndex = 93;
			this.chkDefectoProcesado.Text = "defecto";
			this.chkDefectoProcesado.UseVisualStyleBackColor = true;
			this.chkDefectoProcesado.CheckedChanged += new System.EventHandler(this.chkDefectoProcesado_CheckedChanged);
			// 
			// txtPath
			// 
			this.txtPath.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtPath.Font = new System.Drawing.Font("Arial", 15.75F);
			this.txtPath.Location = new System.Drawing.Point(0, 236);
			this.txtPath.MaxLength = 50;
			this.txtPath.Name = "txtPath";
			this.txtPath.ReadOnly = true;
			this.txtPath.Size = new System.Drawing.Size(498, 32);
			this.txtPath.TabIndex = 2;
			this.txtPath.TextChanged += new System.EventHandler(this.txtPath_TextChanged);
			this.txtPath.MouseEnter += new System.EventHandler(this.txtPath_MouseEnter);
			// 
			// lblformatoNombreFichero
			// 
			this.lblformatoNombreFichero.AutoEllipsis = true;
			this.lblformatoNombreFichero.Font = new System.Drawing.Font("Arial", 12F);
			this.lblformatoNombreFichero.Location = new System.Drawing.Point(257, 205);
			this.lblformatoNombreFichero.Name = "lblformatoNombreFichero";
			this.lblformatoNombreFichero.Size = new System.Drawing.Size(181, 24);
			this.lblformatoNombreFichero.TabIndex = 92;
			this.lblformatoNombreFichero.Text = "yyyyMMddHHmmss_*.*";
			// 
			// btnAbrirRuta
			// 
			this.btnAbrirRuta.BackColor = System.Drawing.Color.Transparent;
			this.btnAbrirRuta.ColorButton = GarbeLor.OtherControls.ImageButton.Colores.Gris;
			this.btnAbrirRuta.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAbrirRuta.EstadoLed = GarbeLor.OtherControls.ImageButton.ESTADO_LED.RojoTitilante;
			this.btnAbrirRuta.FlatAppearance.BorderSize = 0;
			this.btnAbrirRuta.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
			this.btnAbrirRuta.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnAbrirRuta.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnAbrirRuta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAbrirRuta.Image = global::Mantenimientos.Properties.Resources.folder_out;
			this.btnAbrirRuta.Led = false;
			this.btnAbrirRuta.Location = new System.Drawing.Point(504, 236);
			this.btnAbrirRuta.Name = "btnAbrirRuta";
			this.btnAbrirRuta.Selectable = false;
			this.btnAbrirRuta.Size = new System.Drawing.Size(32, 32);
			this.btnAbrirRuta.TabIndex = 3;
			this.btnAbrirRuta.UseVisualStyleBackColor = true;
			this.btnAbrirRuta.Click += new System.EventHandler(this.btnAbrirRuta_Click);
			// 
			// txtCodigo
			// 
			this.txtCodigo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtCodigo.Font = new System.Drawing.Font("Arial", 15.75F);
			this.txtCodigo.Location = new System.Drawing.Point(216, 80);
			this.txtCodigo.MaxLength = 6;
			this.txtCodigo.Name = "txtCodigo";
			this.txtCodigo.Size = new System.Drawing.Size(201, 32);
			this.txtCodigo.TabIndex = 0;
			this.txtCodigo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
			// 
			// txtNombre
			// 
			this.txtNombre.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtNombre.Font = new System.Drawing.Font("Arial", 15.75F);
			this.txtNombre.Location = new System.Drawing.Point(216, 115);
			this.txtNombre.MaxLength = 50;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(336, 32);
			this.txtNombre.TabIndex = 1;
			this.txtNombre.TextChanged += new System.EventHandler(this.txtNombre_TextChanged);
			// 
			// cboRepeticion
			// 
			this.cboRepeticion.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.cboRepeticion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRepeticion.Font = new System.Drawing.Font("Arial", 15.75F);
			this.cboRepeticion.FormattingEnabled = true;
			this.cboRepeticion.Location = new System.Drawing.Point(216, 185);
			this.cboRepeticion.Name = "cboRepeticion";
			this.cboRepeticion.Size = new System.Drawing.Size(211, 32);
			this.cboRepeticion.TabIndex = 6;
			this.cboRepeticion.SelectedIndexChanged += new System.EventHandler(this.cboRepeticion_SelectedIndexChanged);
			// 
			// timeEdit
			// 
			this.timeEdit.EditValue = new System.DateTime(2012, 1, 16, 0, 0, 0, 0);
			this.timeEdit.Location = new System.Drawing.Point(216, 151);
			this.timeEdit.Name = "timeEdit";
			this.timeEdit.Properties.Appearance.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.timeEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F);
			this.timeEdit.Properties.Appearance.Options.UseBackColor = true;
			this.timeEdit.Properties.Appearance.Options.UseFont = true;
			this.timeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.timeEdit.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.timeEdit.Properties.Mask.EditMask = "t";
			this.timeEdit.Size = new System.Drawing.Size(112, 30);
			this.timeEdit.TabIndex = 4;
			this.timeEdit.EditValueChanged += new System.EventHandler(this.timeEdit_EditValueChanged);
			// 
			// lblHora
			// 
			this.lblHora.AutoEllipsis = true;
			this.lblHora.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHora.Location = new System.Drawing.Point(12, 154);
			this.lblHora.Name = "lblHora";
			this.lblHora.Size = new System.Drawing.Size(198, 24);
			this.lblHora.TabIndex = 89;
			this.lblHora.Text = "Hora:";
			// 
			// pnlCheckSemana
			// 
			this.pnlCheckSemana.Controls.Add(this.cbD);
			this.pnlCheckSemana.Controls.Add(this.cbS);
			this.pnlCheckSemana.Controls.Add(this.cbV);
			this.pnlCheckSemana.Controls.Add(this.cbJ);
			this.pnlCheckSemana.Controls.Add(this.cbX);
			this.pnlCheckSemana.Controls.Add(this.cbM);
			this.pnlCheckSemana.Controls.Add(this.cbL);
			this.pnlCheckSemana.Location = new System.Drawing.Point(436, 149);
			this.pnlCheckSemana.Name = "pnlCheckSemana";
			this.pnlCheckSemana.Size = new System.Drawing.Size(115, 126);
			this.pnlCheckSemana.TabIndex = 90;
			// 
			// cbD
			// 
			this.cbD.AutoSize = true;
			this.cbD.Location = new System.Drawing.Point(3, 105);
			this.cbD.Name = "cbD";
			this.cbD.Size = new System.Drawing.Size(32, 17);
			this.cbD.TabIndex = 6;
			this.cbD.Text = "7";
			this.cbD.UseVisualStyleBackColor = true;
			this.cbD.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			// 
			// cbS
			// 
			this.cbS.AutoSize = true;
			this.cbS.Location = new System.Drawing.Point(3, 88);
			this.cbS.Name = "cbS";
			this.cbS.Size = new System.Drawing.Size(32, 17);
			this.cbS.TabIndex = 5;
			this.cbS.Text = "6";
			this.cbS.UseVisualStyleBackColor = true;
			this.cbS.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			// 
			// cbV
			// 
			this.cbV.AutoSize = true;
			this.cbV.Location = new System.Drawing.Point(3, 71);
			this.cbV.Name = "cbV";
			this.cbV.Size = new System.Drawing.Size(32, 17);
			this.cbV.TabIndex = 4;
			this.cbV.Text = "5";
			this.cbV.UseVisualStyleBackColor = true;
			this.cbV.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			// 
			// cbJ
			// 
			this.cbJ.AutoSize = true;
			this.cbJ.Location = new System.Drawing.Point(3, 54);
			this.cbJ.Name = "cbJ";
			this.cbJ.Size = new System.Drawing.Size(32, 17);
			this.cbJ.TabIndex = 3;
			this.cbJ.Text = "4";
			this.cbJ.UseVisualStyleBackColor = true;
			this.cbJ.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			// 
			// cbX
			// 
			this.cbX.AutoSize = true;
			this.cbX.Location = new System.Drawing.Point(3, 37);
			this.cbX.Name = "cbX";
			this.cbX.Size = new System.Drawing.Size(32, 17);
			this.cbX.TabIndex = 2;
			this.cbX.Text = "3";
			this.cbX.UseVisualStyleBackColor = true;
			this.cbX.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			// 
			// cbM
			// 
			this.cbM.AutoSize = true;
			this.cbM.Location = new System.Drawing.Point(3, 20);
			this.cbM.Name = "cbM";
			this.cbM.Size = new System.Drawing.Size(32, 17);
			this.cbM.TabIndex = 1;
			this.cbM.Text = "2";
			this.cbM.UseVisualStyleBackColor = true;
			this.cbM.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			// 
			// cbL
			// 
			this.cbL.AutoSize = true;
			this.cbL.Location = new System.Drawing.Point(3, 3);
			this.cbL.Name = "cbL";
			this.cbL.Size = new System.Drawing.Size(32, 17);
			this.cbL.TabIndex = 0;
			this.cbL.Text = "1";
			this.cbL.UseVisualStyleBackColor = true;
			this.cbL.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			// 
			// pnlComboSemana
			// 
			this.pnlComboSemana.Controls.Add(this.rbD);
			this.pnlComboSemana.Controls.Add(this.rbS);
			this.pnlComboSemana.Controls.Add(this.rbV);
			this.pnlComboSemana.Controls.Add(this.rbJ);
			this.pnlComboSemana.Controls.Add(this.rbX);
			this.pnlComboSemana.Controls.Add(this.rbM);
			this.pnlComboSemana.Controls.Add(this.rbL);
			this.pnlComboSemana.Location = new System.Drawing.Point(436, 149);
			this.pnlComboSemana.Name = "pnlComboSemana";
			this.pnlComboSemana.Size = new System.Drawing.Size(115, 126);
			this.pnlComboSemana.TabIndex = 91;
			// 
			// rbD
			// 
			this.rbD.AutoSize = true;
			this.rbD.Location = new System.Drawing.Point(3, 104);
			this.rbD.Name = "rbD";
			this.rbD.Size = new System.Drawing.Size(31, 17);
			this.rbD.TabIndex = 13;
			this.rbD.TabStop = true;
			this.rbD.Text = "7";
			this.rbD.UseVisualStyleBackColor = true;
			this.rbD.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbS
			// 
			this.rbS.AutoSize = true;
			this.rbS.Location = new System.Drawing.Point(3, 87);
			this.rbS.Name = "rbS";
			this.rbS.Size = new System.Drawing.Size(31, 17);
			this.rbS.TabIndex = 12;
			this.rbS.TabStop = true;
			this.rbS.Text = "6";
			this.rbS.UseVisualStyleBackColor = true;
			this.rbS.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbV
			// 
			this.rbV.AutoSize = true;
			this.rbV.Location = new System.Drawing.Point(3, 70);
			this.rbV.Name = "rbV";
			this.rbV.Size = new System.Drawing.Size(31, 17);
			this.rbV.TabIndex = 11;
			this.rbV.TabStop = true;
			this.rbV.Text = "5";
			this.rbV.UseVisualStyleBackColor = true;
			this.rbV.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbJ
			// 
			this.rbJ.AutoSize = true;
			this.rbJ.Location = new System.Drawing.Point(3, 53);
			this.rbJ.Name = "rbJ";
			this.rbJ.Size = new System.Drawing.Size(31, 17);
			this.rbJ.TabIndex = 10;
			this.rbJ.TabStop = true;
			this.rbJ.Text = "4";
			this.rbJ.UseVisualStyleBackColor = true;
			this.rbJ.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbX
			// 
			this.rbX.AutoSize = true;
			this.rbX.Location = new System.Drawing.Point(3, 36);
			this.rbX.Name = "rbX";
			this.rbX.Size = new System.Drawing.Size(31, 17);
			this.rbX.TabIndex = 9;
			this.rbX.TabStop = true;
			this.rbX.Text = "3";
			this.rbX.UseVisualStyleBackColor = true;
			this.rbX.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbM
			// 
			this.rbM.AutoSize = true;
			this.rbM.Location = new System.Drawing.Point(3, 19);
			this.rbM.Name = "rbM";
			this.rbM.Size = new System.Drawing.Size(31, 17);
			this.rbM.TabIndex = 8;
			this.rbM.TabStop = true;
			this.rbM.Text = "2";
			this.rbM.UseVisualStyleBackColor = true;
			this.rbM.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// rbL
			// 
			this.rbL.AutoSize = true;
			this.rbL.Location = new System.Drawing.Point(3, 2);
			this.rbL.Name = "rbL";
			this.rbL.Size = new System.Drawing.Size(31, 17);
			this.rbL.TabIndex = 7;
			this.rbL.TabStop = true;
			this.rbL.Text = "1";
			this.rbL.UseVisualStyleBackColor = true;
			this.rbL.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
			// 
			// dtpFecha
			// 
			this.dtpFecha.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.dtpFecha.Font = new System.Drawing.Font("Arial", 15.75F);
			this.dtpFecha.Location = new System.Drawing.Point(230, 221);
			this.dtpFecha.Name = "dtpFecha";
			this.dtpFecha.PosicionaArriba = false;
			this.dtpFecha.Size = new System.Drawing.Size(197, 31);
			this.dtpFecha.TabIndex = 7;
			this.dtpFecha.Value = new System.DateTime(((long)(0)));
			this.dtpFecha.ValueChanged += new Mantenimientos.Controls.CustomDate.ValueChangedEventArgs(this.dtpFecha_ValueChanged);
			// 
			// FrmProgramacionBackUp
			// 
			this.ClientSize = new System.Drawing.Size(842, 691);
			this.Controls.Add(this.pnlComboSemana);
			this.Controls.Add(this.pnlCheckSemana);
			this.Controls.Add(this.lblHora);
			this.Controls.Add(this.timeEdit);
			this.Controls.Add(this.cboRepeticion);
			this.Controls.Add(this.dtpFecha);
			this.Controls.Add(this.txtNombre);
			this.Controls.Add(this.txtCodigo);
			this.Controls.Add(this.gbxAcciones);
			this.Controls.Add(this.lblNombre);
			this.Controls.Add(this.lblRepeticion);
			this.Controls.Add(this.lblFecha);
			this.Controls.Add(this.lblCodigo);
			this.Name = "FrmProgramacionBackUp";
			this.Controls.SetChildIndex(this.lblCodigo, 0);
			this.Controls.SetChildIndex(this.lblFecha, 0);
			this.Controls.SetChildIndex(this.lblRepeticion, 0);
			this.Controls.SetChildIndex(this.lblNombre, 0);
			this.Controls.SetChildIndex(this.gbxAcciones, 0);
			this.Controls.SetChildIndex(this.txtCodigo, 0);
			this.Controls.SetChildIndex(this.txtNombre, 0);
			this.Controls.SetChildIndex(this.dtpFecha, 0);
			this.Controls.SetChildIndex(this.cboRepeticion, 0);
			this.Controls.SetChildIndex(this.timeEdit, 0);
			this.Controls.SetChildIndex(this.lblHora, 0);
			this.Controls.SetChildIndex(this.pnlCheckSemana, 0);
			this.Controls.SetChildIndex(this.pnlComboSemana, 0);
			this.Controls.SetChildIndex(this.panelOperacion, 0);
			this.Controls.SetChildIndex(this.lblTitulo, 0);
			this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
			this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
			((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			this.panelOperacion.ResumeLayout(false);
			this.gbxAcciones.ResumeLayout(false);
			this.gbxAcciones.PerformLayout();
			this.grouper1.ResumeLayout(false);
			this.grouper1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.upDownPuerto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
			this.pnlCheckSemana.ResumeLayout(false);
			this.pnlCheckSemana.PerformLayout();
			this.pnlComboSemana.ResumeLayout(false);
			this.pnlComboSemana.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		
	
		
	}
}
