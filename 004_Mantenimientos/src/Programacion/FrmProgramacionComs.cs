/*
 * Edits one scale communication schedule through the overrides of the frmHijoDetalle detail form.
 * The main row of dat_programacion is written by the insert, update and delete commands handed to
 * the data adapter. The ordered actions and chosen scales go to dat_programacion_balanzas as one
 * row per scale and action slot. Those rows are deleted and rewritten on every update.
 * CargarOtrosDatos must run before CargarOtrosDatosEspeciales, because the latter sets
 * SelectedValue on the combos and checks tree nodes that the former fills. After a save,
 * btnAceptar_Click drops an empty file per schedule id whose folder tells an update from a delete.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Threading;
using System.Windows.Forms;
using GarbeLor;
using SolmeZo;
using System.IO;
using System.Collections;

namespace Mantenimientos.Programacion
{
	/// <summary>
	/// Description of FrmProgramacionComs.
	/// </summary>
	public partial class FrmProgramacionComs : SolmeZo.frmHijoDetalle
	{
		/// <summary>
		/// Set to true by every change handler at the bottom of the class and reset to false once
		/// CargarOtrosDatosEspeciales has restored a stored schedule; bCancelar_Click reads it to
		/// decide whether to ask before discarding.
		/// </summary>
		private bool modificado;
		/// <summary>
		/// Holds a copy of the base AceptarCorrecto taken right after the base accept handler runs,
		/// so callers can still read the outcome through AceptarCorrectoComs.
		/// </summary>
		private bool aceptarCorrectoComs;

		/// <summary>
		/// Returns the raw code text, unparsed, so it can be empty or non-numeric before
		/// validation.
		/// </summary>
		public String IdProgramacion
        {
            get
            {
                return this.txtCodigo.Text;
            }
        }

		/// <summary>
		/// Indica si se ha aceptado correctamente la intrducción de la información de una nueva programación.
		/// </summary>
		public bool AceptarCorrectoComs
		{
			get
			{
				return aceptarCorrectoComs;
			}
			set
			{
				aceptarCorrectoComs = value;
			}
		}

		public FrmProgramacionComs() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The operation string passed here is what later code compares against "Alta", "Copiar",
		/// "Modificacion" and "Baja" through OperacionPantalla.
		/// </summary>
		public FrmProgramacionComs(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView grvDatos) : base(Operacion, ds, da, tabla, grvDatos)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Aplica las traducciones dependiendo del idioma del operario que ha hecho login.
		/// </summary>
		public override void TraducirPantalla()
		{
			//Idioma del formulario
			base.TraducirPantalla();
			lblTitulo.Text = AccesoMensajes.ObtenerTraduccion("dat_programacion_Titulo");
			/// Traducción de las etiquetas del formulario.
			lblCodigo.Text = AccesoMensajes.ObtenerTraduccion("dat_programacion_IdProgramacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblNombre.Text = AccesoMensajes.ObtenerTraduccion("nombre") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
            lblFecha.Text = AccesoMensajes.ObtenerTraduccion("dat_tarifa_FechaInicio") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblRepeticion.Text = AccesoMensajes.ObtenerTraduccion("dat_programacion_Repeticion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblAcciones.Text = AccesoMensajes.ObtenerTraduccion("Acciones");
			lblPrimero.Text = AccesoMensajes.ObtenerTraduccion("Primero") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblSegundo.Text = AccesoMensajes.ObtenerTraduccion("Segundo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblTercero.Text = AccesoMensajes.ObtenerTraduccion("Tercero") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblCuarto.Text = AccesoMensajes.ObtenerTraduccion("Cuarto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblBalanzas.Text = AccesoMensajes.ObtenerTraduccion("dat_balanza_Titulo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
		}

		/// <summary>
		/// Método donde vincular el datasource con sus datos correspondientes.
		/// </summary>
		public override void VincularDatos()
		{
			#region Vincular final
			// Aquí se ponen los bindings que no se han puesto en el diseñador.
			bmb = new System.Windows.Forms.BindingSource();
			// Only code, name and repetition are data-bound. The date, start time, repeat
			// interval, action slots and scales are read from the row by hand in
			// CargarOtrosDatosEspeciales and written back through the command parameters.
			bmb.DataSource = this.dsPantalla;
			bmb.DataMember = this.tablaPantalla;
			this.txtCodigo.DataBindings.Add("Text", bmb, "IdProgramacion");
            this.txtNombre.DataBindings.Add("Text", bmb, "NombreProgramacion");
			// The combo's SelectedValue is tied to the Repeticion column, so the values in its
			// list must use the same numbers as the stored column, here the IdRepeticion values
			// built in CargarOtrosDatos.
			this.cboRepeticion.DataBindings.Add("SelectedValue",bmb, "Repeticion");
			#endregion
		}

		/// <summary>
		/// Aqui se carga el resto de datos en la pantalla.
		/// </summary>
		public override void CargarOtrosDatos()
		{
			//Fecha
			this.dtpFecha.CustomFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
			//Balanzas
            this.scalesTreeList.CargarArbolBalanzas(true, true, string.Empty);       
            
			//Repeticiones
			DataTable dtRepeticiones = new DataTable();
            // The rows are added in a fixed order that the rest of the form depends on. The second
            // row (index 1) is the TIEMPO option, and ValidarDatos and
            // cboRepeticion_SelectedIndexChanged test SelectedIndex == 1 to mean a custom repeat
            // interval, so inserting a row before it would break both.
            dtRepeticiones.Columns.Add(new DataColumn("IdRepeticion", typeof(Int32)));
            dtRepeticiones.Columns.Add(new DataColumn("Descripcion", typeof(string)));
            DataRow drRepeticion = dtRepeticiones.NewRow();
            // The enum values are converted to numbers and stored in an Int32 column, so
            // SelectedValue comes back as an Int32 and not as the enum.
            drRepeticion["IdRepeticion"] = Convert.ToInt16(SchedulerComs.Programacion.REPETICION.UNICA);
            drRepeticion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("NoRepetir");
            dtRepeticiones.Rows.Add(drRepeticion);
            drRepeticion = dtRepeticiones.NewRow();
            drRepeticion["IdRepeticion"] = Convert.ToInt16(SchedulerComs.Programacion.REPETICION.ESPECIFICA);
            drRepeticion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("Especifica");
			dtRepeticiones.Rows.Add(drRepeticion);
            drRepeticion = dtRepeticiones.NewRow();
            drRepeticion["IdRepeticion"] = Convert.ToInt16(SchedulerComs.Programacion.REPETICION.DIARIA);
            drRepeticion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("Diaria");
            dtRepeticiones.Rows.Add(drRepeticion);
            drRepeticion = dtRepeticiones.NewRow();
            drRepeticion["IdRepeticion"] = Convert.ToInt16(SchedulerComs.Programacion.REPETICION.LUNES_VIERNES);
            drRepeticion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("LunesViernes");
            dtRepeticiones.Rows.Add(drRepeticion);
            drRepeticion = dtRepeticiones.NewRow();
            drRepeticion["IdRepeticion"] = Convert.ToInt16(SchedulerComs.Programacion.REPETICION.LUNES_SABADO);
            drRepeticion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("LunesSabado");
            dtRepeticiones.Rows.Add(drRepeticion);
            drRepeticion = dtRepeticiones.NewRow();
            drRepeticion["IdRepeticion"] = Convert.ToInt16(SchedulerComs.Programacion.REPETICION.SEMANAL);
            drRepeticion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("Semanal");
            dtRepeticiones.Rows.Add(drRepeticion);
            drRepeticion = dtRepeticiones.NewRow();
            drRepeticion["IdRepeticion"] = Convert.ToInt16(SchedulerComs.Programacion.REPETICION.MENSUAL);
            drRepeticion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("Mensual");
            dtRepeticiones.Rows.Add(drRepeticion);
            this.cboRepeticion.DataSource = dtRepeticiones;
            this.cboRepeticion.ValueMember = "IdRepeticion";
            this.cboRepeticion.DisplayMember = "Descripcion";

			//Acciones
			DataTable dtAcciones = GenerarTablaAcciones();
			// The first combo gets the original table and the others get copies. Bound to the same
			// DataTable, the combos would share one CurrencyManager through the form's
			// BindingContext, and choosing an action in one slot would move all four.
			this.cboPrimero.DataSource = dtAcciones;
			this.cboPrimero.ValueMember = "IdAccion";
			this.cboPrimero.DisplayMember = "Descripcion";
			this.cboSegundo.DataSource = dtAcciones.Copy();
			this.cboSegundo.ValueMember = "IdAccion";
			this.cboSegundo.DisplayMember = "Descripcion";
            this.cboTercero.DataSource = dtAcciones.Copy();
            this.cboTercero.ValueMember = "IdAccion";
            this.cboTercero.DisplayMember = "Descripcion";
            this.cboCuarto.DataSource = dtAcciones.Copy();
            this.cboCuarto.ValueMember = "IdAccion";
            this.cboCuarto.DisplayMember = "Descripcion";
		}

        public override void CargarOtrosDatosEspeciales()
        {
            // A new record has nothing to restore. For any other operation the date, times,
            // actions and scales are read from the rows of the current schedule.
            if (this.OperacionPantalla != "Alta")
            {
                if (this.filaActualPantalla >= 0)
                {
                    DateTime tempD = DateTime.MinValue;
                    // Fecha is parsed from its string form. If parsing fails, the date and time
                    // controls keep whatever they already showed.
                    if(DateTime.TryParse(Convert.ToString(this.dsPantalla.Tables[tablaPantalla].Rows[this.filaActualPantalla]["Fecha"]), out tempD))
                    {
                        // The same stored value feeds both controls: dtpFecha takes the date part
                        // and timeEdit the time part.
                        this.dtpFecha.Value = tempD;
                        this.timeEdit.Time = tempD;
                    }
                    DateTime tempR = DateTime.MinValue;
                    // TiempoRepeticion is stored as an "HH:mm:00" string, so parsing gives a
                    // DateTime whose time of day is the interval, for example "01:30:00" becomes a
                    // time of 01:30.
                    if(DateTime.TryParse(Convert.ToString(this.dsPantalla.Tables[tablaPantalla].Rows[this.filaActualPantalla]["TiempoRepeticion"]), out tempR))
                    {
                        this.teRepeticion.Time = tempR;
                    }
                    ///Cargamos las acciones y balanzas de esa programacion
                    this.scalesTreeList.DeschequearTodas();
                    // The table holds several rows per schedule, one per scale and action slot, so
                    // every row with this company and schedule id is gathered. Each row fills the
                    // combo for its Orden and checks its scale in the tree.
                    DataRow[] drAcciones = this.dsPantalla.Tables[tablaPantalla].Select("IdEmpresa = " + Globales.IdEmpresa + " and IdProgramacion = " + this.dsPantalla.Tables[tablaPantalla].Rows[this.filaActualPantalla]["IdProgramacion"]);
                    foreach (DataRow drAccion in drAcciones)
                    {
						Int32 idTemp =0;
                        Int32 orden =0;
                        // An Orden or IdAccion that cannot be parsed stays 0, so an Orden outside
                        // 1 to 4 matches no combo and is ignored.
                        Int32.TryParse( Convert.ToString(drAccion["Orden"]), out orden);
                        Int32.TryParse(Convert.ToString(drAccion["IdAccion"]), out idTemp);
                        // A combo whose SelectedValue is null has no selected item, and such a
                        // combo is left untouched.
                        if (orden == 1)
							if(this.cboPrimero.SelectedValue != null)
	                            this.cboPrimero.SelectedValue = idTemp;
						if (orden == 2)
                            if (this.cboSegundo.SelectedValue != null)
	                            this.cboSegundo.SelectedValue = idTemp;
	                    if (orden == 3)
                            if (this.cboTercero.SelectedValue != null)
	                            this.cboTercero.SelectedValue = idTemp;
	                    if (orden == 4)
                            if (this.cboCuarto.SelectedValue != null)
	                            this.cboCuarto.SelectedValue = idTemp;
                        ///Balanzas
                        foreach (TreeNode node in this.scalesTreeList.Nodes)
						 {
							 // The tree has two levels. The child nodes carry the scale's DataRow
							 // in Tag, and a scale is matched on company, shop and scale id
							 // together. The same scale met on several rows is just checked again.
							 foreach (TreeNode subnode in node.Nodes)
							 {
								 DataRow drBalanza = (DataRow)subnode.Tag;
								 if (drAccion["IdEmpresa"].Equals(drBalanza["IdEmpresa"]) && drAccion["IdTienda"].Equals(drBalanza["IdTienda"])  && drAccion["IdBalanza"].Equals(drBalanza["IdBalanza"]))
								 {
									subnode.Checked = true;
								 }
							 }
						 }
                    }
                    // Setting the combos and checking nodes above fires the change handlers, so
                    // the flag is cleared here to treat the freshly loaded values as unmodified.
                    this.modificado = false;
                }
            }
        }
		
		/// <summary>
		/// Genera a tabla de accones con sus descripciones.
		/// </summary>
		/// <returns></returns>
		public static DataTable GenerarTablaAcciones()
		{
			// Public and static so other screens can build the same list; every call returns a new
			// table.
			DataTable dtAcciones = new DataTable(){Columns = {new DataColumn("IdAccion", typeof(Int32)),new DataColumn("Descripcion", typeof(string))}};
			DataRow drAccion;
            drAccion = dtAcciones.NewRow();
            // The first row is the empty choice, with a DBNull id. ValidarDatos compares
            // SelectedValue to DBNull.Value to find unused slots, OtrasInserciones skips them, and
            // AccionesRepetidas reads them as 0.
            drAccion["IdAccion"] = DBNull.Value;
            drAccion["Descripcion"] = "----------";
            dtAcciones.Rows.Add(drAccion);
            drAccion = dtAcciones.NewRow();
            drAccion["IdAccion"] = Convert.ToInt16(SchedulerComs.Accion.ACCIONES.ENVIO_MODIFICACIONES);
            drAccion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("btnEnvioModificaciones");
            dtAcciones.Rows.Add(drAccion);
            drAccion = dtAcciones.NewRow();
            drAccion["IdAccion"] = Convert.ToInt16(SchedulerComs.Accion.ACCIONES.FIN_DE_DIA);
            drAccion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("comunicaciones_finDia");
            dtAcciones.Rows.Add(drAccion);
            drAccion = dtAcciones.NewRow();
            drAccion["IdAccion"] = Convert.ToInt16(SchedulerComs.Accion.ACCIONES.INICIALIZACION);
            drAccion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("btnInicializacion");
            dtAcciones.Rows.Add(drAccion);
            drAccion = dtAcciones.NewRow();
            drAccion["IdAccion"] = Convert.ToInt16(SchedulerComs.Accion.ACCIONES.RECOGIDA_VENTAS);
            drAccion["Descripcion"] = AccesoMensajes.ObtenerTraduccion("btnRecogidaVentas");
            dtAcciones.Rows.Add(drAccion);

            return dtAcciones;
			
		}

		/// <summary>
		/// método donde se calcular los datos que sean necesarios para la generación de la pantalla. Ej: signo negativo en el campo importe.
		/// </summary>
		public override void CalcularDatos()
		{
			try
			{
				// Only new and copied records get a proposed id and the current date; other
				// operations keep the values loaded from the row.
				switch(OperacionPantalla)
				{
					case "Alta":
					case "Copiar":
                        // Programaciones
                        string consulta = "select max(IdProgramacion) from dat_programacion where IdEmpresa = " + Globales.IdEmpresa;
                        object oIdMaximo = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, consulta);
                        int nuevoId = 0;
                        // With no schedules yet the scalar has no number, so Convert.ToString
                        // yields an empty string, TryParse fails and the id starts at 1.
                        if (!int.TryParse(Convert.ToString(oIdMaximo), out nuevoId))
                        {
                            nuevoId = 1;
                        }
                        else
                        {
                            nuevoId = nuevoId+1;
                        }
                        this.txtCodigo.Text = Convert.ToString(nuevoId);
						this.dtpFecha.Value = DateTime.Now;
						break;

				}
			}
			catch(GarbeLor.AbrirConexionException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Se bloquean aquellos campos que no deben  ser modificados nunca (porque son clave, por ejemplo). 
		/// </summary>
		public override void BloquearClaves()
		{
			// In Modificacion the code is the key and cannot change. In Baja the date, time and
			// scale tree are locked so the record is only shown before deletion.
			switch (this.OperacionPantalla)
			{
                case "Modificacion":
                    this.txtCodigo.Enabled = false;
					break;
				case "Baja":
                    this.dtpFecha.Enabled = false;
					this.timeEdit.Enabled = false;
					this.scalesTreeList.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// Método para la carga del insert, update y delete. Primero cargaremos un comando (CommandText) con la consulta SQL adecuada para realizar la operación que se le ha pasado como parámetro. Despues cargaremos los parámetros con los datos de los campos que tengamos en la pantalla y en el caso de que sea necesario. Por último le decimos al dataadapter que commandText debe utilizar para las operaciones
		/// </summary>
		/// <param name="daPantallaa">Dataadapter que contiene el commandtext que se utiliza en la operación.</param>
		public override void CargaInsertCommand(DbDataAdapter daPantallaa)
		{
			// The ?-prefixed placeholders go through AdaptarSentenciaProveedor for the active
			// provider. Activa is always inserted as 1. The trailing SELECT returns the stored row
			// by the same key so the adapter can refresh the grid row.
			string cadenaSql= "INSERT INTO dat_programacion(IdEmpresa, IdProgramacion, NombreProgramacion, Fecha, Repeticion, TiempoRepeticion, Activa, Operacion, Modificado, Usuario, TimeStamp) VALUES (?IdEmpresa, ?IdProgramacion, ?NombreProgramacion, ?Fecha, ?Repeticion, ?TiempoRepeticion, 1, ?Operacion, ?Modificado, ?Usuario, ?TimeStamp); SELECT * FROM dat_programacion WHERE IdEmpresa = ?IdEmpresa AND IdProgramacion = ?IdProgramacion";
			cadenaSql = AccesoDatosGenerico.AdaptarSentenciaProveedor(cadenaSql);
			IDbCommand insertcommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, cadenaSql);
			AccesoDatosGenerico.LimpiarParametros(insertcommand);
			AccesoDatosGenerico.AddParametro(insertcommand, "IdEmpresa", global::GarbeLor.Globales.IdEmpresa);
			AccesoDatosGenerico.AddParametro(insertcommand, "IdProgramacion", txtCodigo.Text);
            AccesoDatosGenerico.AddParametro(insertcommand, "NombreProgramacion", txtNombre.Text);
			// The date comes from dtpFecha and the time from timeEdit, with milliseconds dropped.
			// A time of 09:30:15 on the chosen day is sent as that day followed by "09:30:15".
			DateTime d = new DateTime( dtpFecha.Value.Year, dtpFecha.Value.Month, dtpFecha.Value.Day, 
						timeEdit.Time.Hour, timeEdit.Time.Minute, timeEdit.Time.Second, 0);
			// Fecha and TimeStamp are sent as "yyyy/MM/dd HH:mm:ss" text with DbType.String
			// instead of as DateTime values.
			AccesoDatosGenerico.AddParametro(insertcommand, "Fecha", d.ToString("yyyy/MM/dd HH:mm:ss"), DbType.String);
			AccesoDatosGenerico.AddParametro(insertcommand, "Repeticion", this.cboRepeticion.SelectedValue);
			// The repeat interval keeps only hours and minutes with the seconds forced to 00, so
			// 01:30:45 is stored as "01:30:00". CargarOtrosDatosEspeciales parses that text back.
			AccesoDatosGenerico.AddParametro(insertcommand, "TiempoRepeticion", teRepeticion.Time.ToString("HH:mm:00"));
			// Operacion "A" marks an insert and Modificado 1 flags the row as changed; the update
			// command uses "M" instead.
			AccesoDatosGenerico.AddParametro(insertcommand, "Operacion", "A");
			AccesoDatosGenerico.AddParametro(insertcommand, "Modificado", 1);
			AccesoDatosGenerico.AddParametro(insertcommand, "Usuario", Globales.UsuarioActual.NombreUsuario);
			AccesoDatosGenerico.AddParametro(insertcommand, "TimeStamp", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), DbType.String);
			AccesoDatosGenerico.AsignarInsertCommand(daPantalla, insertcommand);
			
		}

		public override void CargaUpdateCommand(DbDataAdapter daPantallaa)
		{
			// The key columns only appear in the WHERE clause, so an update never changes
			// IdEmpresa or IdProgramacion. The trailing SELECT returns the saved row, as in the
			// insert.
			string cadenaSql= "UPDATE dat_programacion SET NombreProgramacion = ?NombreProgramacion, Fecha = ?Fecha, Repeticion = ?Repeticion, TiempoRepeticion = ?TiempoRepeticion, Operacion = ?Operacion, Modificado = ?Modificado, Usuario = ?Usuario, TimeStamp = ?TimeStamp WHERE IdEmpresa = ?IdEmpresa and IdProgramacion = ?IdProgramacion;SELECT * FROM dat_programacion WHERE IdEmpresa = ?IdEmpresa AND IdProgramacion = ?IdProgramacion";
			cadenaSql = AccesoDatosGenerico.AdaptarSentenciaProveedor(cadenaSql);
			IDbCommand updatecommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, cadenaSql);
			AccesoDatosGenerico.LimpiarParametros(updatecommand);
			AccesoDatosGenerico.AddParametro(updatecommand, "IdEmpresa", global::GarbeLor.Globales.IdEmpresa);
			AccesoDatosGenerico.AddParametro(updatecommand, "IdProgramacion", txtCodigo.Text);
            AccesoDatosGenerico.AddParametro(updatecommand, "NombreProgramacion", txtNombre.Text);
            DateTime d = new DateTime(dtpFecha.Value.Year, dtpFecha.Value.Month, dtpFecha.Value.Day,
						timeEdit.Time.Hour, timeEdit.Time.Minute, timeEdit.Time.Second, 0);
			AccesoDatosGenerico.AddParametro(updatecommand, "Fecha", d.ToString("yyyy/MM/dd HH:mm:ss"), DbType.String);
			AccesoDatosGenerico.AddParametro(updatecommand, "Repeticion", this.cboRepeticion.SelectedValue);
			AccesoDatosGenerico.AddParametro(updatecommand, "TiempoRepeticion", teRepeticion.Time.ToString("HH:mm:00"));
			AccesoDatosGenerico.AddParametro(updatecommand, "Operacion", "M");
			AccesoDatosGenerico.AddParametro(updatecommand, "Modificado", 1);
			AccesoDatosGenerico.AddParametro(updatecommand, "Usuario", Globales.UsuarioActual.NombreUsuario);
			AccesoDatosGenerico.AddParametro(updatecommand, "TimeStamp", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), DbType.String);
			AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, updatecommand);
		}

		public override void CargaDeleteCommand(DbDataAdapter daPantallaa)
		{
			// Only the main schedule row is deleted here; the scale and action rows are removed by
			// OtrosBorrados.
			string cadenaSql= "DELETE FROM dat_programacion WHERE IdEmpresa = ?IdEmpresa and IdProgramacion = ?IdProgramacion";
			cadenaSql = AccesoDatosGenerico.AdaptarSentenciaProveedor(cadenaSql);
			IDbCommand deletecommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, cadenaSql);
			AccesoDatosGenerico.LimpiarParametros(deletecommand);
			AccesoDatosGenerico.AddParametro(deletecommand, "IdEmpresa", global::GarbeLor.Globales.IdEmpresa);
			AccesoDatosGenerico.AddParametro(deletecommand, "IdProgramacion", txtCodigo.Text);
			AccesoDatosGenerico.AsignarDeleteCommand(daPantalla, deletecommand);

		}

		/// <summary>
		/// Writes the detail rows for the current code, and does nothing if the code is not
		/// numeric. OtrasActualizaciones relies on it after clearing the old rows.
		/// </summary>
		public override void OtrasInserciones()
		{
			Int32 idProgramacion;
			if (!Int32.TryParse(txtCodigo.Text, out idProgramacion))
			{
				return;
			}
			///Guardamos las acciones y balanzas
			foreach (TreeNode node in this.scalesTreeList.Nodes)
			 {
				 foreach (TreeNode subnode in node.Nodes)
				 {
					 // Only checked child nodes, which are scales, produce rows; the parent nodes
					 // themselves are never inserted.
					 if (subnode.Checked)
					 {
						DataRow drBalanza = (DataRow)subnode.Tag;
						// The four slots map to Orden 1 to 4. Because Orden is written in every
						// row, the order in which the Hashtable returns its keys does not matter.
						Hashtable hashAcciones = new Hashtable();
						hashAcciones.Add(1, this.cboPrimero.SelectedValue);
						hashAcciones.Add(2, this.cboSegundo.SelectedValue);
						hashAcciones.Add(3, this.cboTercero.SelectedValue);
						hashAcciones.Add(4, this.cboCuarto.SelectedValue);
						foreach (Int32 iOrden in hashAcciones.Keys)
						{
							object oIdAccion = hashAcciones[iOrden]; 
							// Empty slots hold the DBNull row of GenerarTablaAcciones and are
							// skipped. With two scales checked and slots 1 and 3 filled, four rows
							// are inserted: Orden 1 and 3 for each scale.
							if (oIdAccion != DBNull.Value)
							{
								string consulta = "insert into dat_programacion_balanzas (IdEmpresa, IdTienda, IdBalanza, IdProgramacion, IdAccion, Orden) values ( " + 
									drBalanza["IdEmpresa"] + ", " +
									drBalanza["IdTienda"] + ", " + 
									drBalanza["IdBalanza"] + ", " + 
									idProgramacion + ", " + 
									oIdAccion + ", " + 
									iOrden + ")";
								AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
							}
						}
					 }
				 }
			}
		}

		public override void OtrasActualizaciones()
		{
			// The delete must come first. Inserting first would create the new rows and then
			// remove them along with the old ones.
			OtrosBorrados();
			OtrasInserciones();
		}

		public override void OtrosBorrados()
		{
			///Borramos las acciones y balanzas de la programacion
			Int32 idProgramacion;
			if (Int32.TryParse(txtCodigo.Text, out idProgramacion))
			{
				// Removes every scale and action row of this schedule for the logged-in company. A
				// non-numeric code deletes nothing.
				string consulta = "delete from dat_programacion_balanzas where idEmpresa = " + Globales.IdEmpresa + " and IdProgramacion = " + idProgramacion;
				AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, consulta);
			}
		}

		/// <summary>
		/// Se inicializan los errores de los campos de la pantalla. 
		/// </summary>
		public override void vaciarErrores()
		{
			// lblAcciones and lblBalanzas carry the group errors for the action combos and the
			// scale tree, so they are cleared along with the fields.
			error.SetError(txtCodigo,"");
            error.SetError(txtNombre, "");
			error.SetError(dtpFecha,"");
			error.SetError(cboRepeticion,"");
			error.SetError(teRepeticion, "");
			error.SetError(lblAcciones,"");
			error.SetError(lblBalanzas, "");
		}

		/// <summary>
		/// Validamos el valor de los campos que existan en la pantalla. 
		/// </summary>
		/// <param name="Operacion">Operación en la que se encuentra la ficha.</param>
		/// <returns>true si todos los campos son correctos, false si alguno de los campos no cumple los requisitos.</returns>
		public override bool ValidarDatos(string Operacion)
		{
			// Checks run in a fixed order and stop at the first failure. Each failing branch sets
			// the error icon, focuses the control and uses break to leave the switch. Only that
			// one message is shown in the box afterwards.
			bool bCorrecto = true;
			try
			{
				string sMensaje = "";
				this.vaciarErrores();
				switch (Operacion)
				{
					case "Alta":
					case "Copiar":
						// Only new and copied records check the code. The duplicate test looks in
						// the rows already loaded in dsPantalla, not in the database.
						if (string.IsNullOrEmpty(txtCodigo.Text))
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",AccesoMensajes.ObtenerTraduccion("dat_programacion_IdProgramacion"));
							this.error.SetError(txtCodigo, sMensaje); txtCodigo.Focus(); bCorrecto = false; break;
						}
						else if (dsPantalla.Tables[tablaPantalla].Select("IdEmpresa = " + Globales.IdEmpresa + " and IdProgramacion = " + txtCodigo.Text).Length > 0)
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
							this.error.SetError(txtCodigo, sMensaje); txtCodigo.Focus(); bCorrecto = false; break;
						}
                        else if (string.IsNullOrEmpty(txtNombre.Text))
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",AccesoMensajes.ObtenerTraduccion("nombre"));
							this.error.SetError(txtNombre, sMensaje); txtNombre.Focus(); bCorrecto = false; break;
						}
						// Compares to the minute with the seconds zeroed. At 10:15:30, a chosen
						// time of 10:15 becomes 10:15:00, which is earlier than now, so it is
						// rejected.
						if(new DateTime(dtpFecha.Value.Year, dtpFecha.Value.Month, dtpFecha.Value.Day, timeEdit.Time.Hour, timeEdit.Time.Minute, 0, 0) < DateTime.Now)
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("ErrorFecha");
							this.error.SetError(dtpFecha, sMensaje); dtpFecha.Focus(); bCorrecto = false; break;
						}
						///Repeticiones
						if (this.cboRepeticion.SelectedValue == null)
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
							sMensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",AccesoMensajes.ObtenerTraduccion("dat_programacion_Repeticion"));
							this.error.SetError(cboRepeticion, sMensaje); cboRepeticion.Focus(); bCorrecto = false; break;
						}
                        // Index 1 is the TIEMPO row added in CargarOtrosDatos. Only that option
                        // requires a repeat interval.
                        if (this.cboRepeticion.SelectedIndex == 1)
                        {
                            // The editor mask is HH:mm, so a value of 00:00 gives 0 minutes and
                            // counts as no interval entered.
                            if (this.teRepeticion.Time.TimeOfDay.TotalMinutes <= 0)
                            {
                                sMensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                sMensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_programacion_Repeticion"));
                                this.error.SetError(teRepeticion, sMensaje); teRepeticion.Focus(); bCorrecto = false; break;
                            }
                        }
						///Acciones
						if (cboPrimero.SelectedValue == DBNull.Value && cboSegundo.SelectedValue == DBNull.Value 
							&& cboTercero.SelectedValue == DBNull.Value && cboCuarto.SelectedValue == DBNull.Value)
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("ErrorAcciones");
							this.error.SetError(lblAcciones, sMensaje); cboPrimero.Focus(); bCorrecto = false; break;
						}
						if (AccionesRepetidas(this.cboPrimero, this.cboSegundo,	this.cboTercero, this.cboCuarto))
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("ErrorAccionesDuplicadas");
							this.error.SetError(lblAcciones, sMensaje); cboPrimero.Focus(); bCorrecto = false; break;
						}
						///Balanzas
						if (!this.scalesTreeList.CheckeadasBalanzas)
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("SeleccioneBalanza");
							this.error.SetError(lblBalanzas, sMensaje); scalesTreeList.Focus(); bCorrecto = false; break;
						}
						break;
					// Modificacion runs the same checks except those on the code, which is locked
					// in this mode.
					case "Modificacion":
                        if (string.IsNullOrEmpty(txtNombre.Text))
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",AccesoMensajes.ObtenerTraduccion("nombre"));
							this.error.SetError(txtNombre, sMensaje); txtNombre.Focus(); bCorrecto = false; break;
						}
						if(new DateTime(dtpFecha.Value.Year, dtpFecha.Value.Month, dtpFecha.Value.Day, timeEdit.Time.Hour, timeEdit.Time.Minute, 0, 0) < DateTime.Now)
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("ErrorFecha");
							this.error.SetError(dtpFecha, sMensaje); dtpFecha.Focus(); bCorrecto = false; break;
						}
						///Repeticiones
						if (this.cboRepeticion.SelectedValue == null)
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
							sMensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",AccesoMensajes.ObtenerTraduccion("dat_programacion_Repeticion"));
							this.error.SetError(cboRepeticion, sMensaje); cboRepeticion.Focus(); bCorrecto = false; break;
						}
                        if (this.cboRepeticion.SelectedIndex == 1)
                        {
                            if (this.teRepeticion.Time.TimeOfDay.TotalMinutes <= 0)
                            {
                                sMensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                sMensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_programacion_Repeticion"));
                                this.error.SetError(teRepeticion, sMensaje); teRepeticion.Focus(); bCorrecto = false; break;
                            }
                        }
						///Acciones
						if (cboPrimero.SelectedValue == DBNull.Value && cboSegundo.SelectedValue == DBNull.Value 
							&& cboTercero.SelectedValue == DBNull.Value && cboCuarto.SelectedValue == DBNull.Value)
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("ErrorAcciones");
							this.error.SetError(lblAcciones, sMensaje); cboPrimero.Focus(); bCorrecto = false; break;
						}
						if (AccionesRepetidas(this.cboPrimero, this.cboSegundo,	this.cboTercero, this.cboCuarto))
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("ErrorAccionesDuplicadas");
							this.error.SetError(lblAcciones, sMensaje); cboPrimero.Focus(); bCorrecto = false; break;
						}
						///Balanzas
						if (!this.scalesTreeList.CheckeadasBalanzas)
						{
							sMensaje = AccesoMensajes.ObtenerTraduccion("SeleccioneBalanza");
							this.error.SetError(lblBalanzas, sMensaje); scalesTreeList.Focus(); bCorrecto = false; break;
						}
						break;
				}
				// sMensaje is only filled by a failing check, so a valid form shows no box and
				// returns true.
				if (!string.IsNullOrEmpty(sMensaje))
				{
	                CustomMessageBox.Show(sMensaje, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch(GarbeLor.AbrirConexionException ex)
			{
				throw ex;
			}
			return bCorrecto;
		}

		/// <summary>
		/// Obtener la fila previa del dataset para visualizar en pantalla
		/// </summary>
		/// <returns>Índice de la fila en el origen de datos.</returns>
		protected override int ObtenerFilaPrevia()
		{
			// The grid shows one row per scale and action of a schedule, so moving back means
			// skipping the rows that share the current code. A non-numeric code is treated as 0.
			int filaActual ;
			if (!int.TryParse(txtCodigo.Text, out filaActual))
			{
				filaActual = 0;
			}
			// First call: from the focused row, find a row that belongs to another schedule. Its
			// IdProgramacion is then read so the second call can walk across that schedule's rows.
			int nuevaFila = ObtenerFilaPrevia(this.grvDatos.FocusedRowHandle, filaActual);
			///comprobar que el id programacion es el mismo
			if (!int.TryParse(Convert.ToString(this.grvDatos.GetRowCellValue(nuevaFila, "IdProgramacion")), out filaActual))
			{
				filaActual = 0;
			}
			// The second call walks to the row just past that group, and the +1 moves back onto
			// the group's own row. That row is focused and selected.
			nuevaFila = ObtenerFilaPrevia(nuevaFila, filaActual) + 1;
			grvDatos.ClearSelection();
			grvDatos.FocusedRowHandle = nuevaFila;
			grvDatos.SelectRow(nuevaFila);
			// The grid row handle is converted to the index in the data source, which is what
			// CargarOtrosDatosEspeciales uses in Rows[filaActualPantalla].
			filaActualPantalla = grvDatos.GetDataSourceRowIndex(nuevaFila);
			return filaActualPantalla;
		}

		/// <summary>
		/// Obtener la fila siguiente del dataset para visualizar en pantalla
		/// </summary>
		/// <returns>Índice de la fila en el origen de datos.</returns>
		protected override int ObtenerFilaSiguiente()
		{
			int filaActual ;
			if (!int.TryParse(txtCodigo.Text, out filaActual))
			{
				filaActual = 0;
			}
			// Mirrors ObtenerFilaPrevia in the forward direction. The second call walks past the
			// next schedule's rows, and the -1 steps back onto that schedule.
			int nuevaFila = ObtenerFilaSiguiente(this.grvDatos.FocusedRowHandle, filaActual);
			///comprobar que el id programacion es el mismo
			if (!int.TryParse(Convert.ToString(this.grvDatos.GetRowCellValue(nuevaFila, "IdProgramacion")), out filaActual))
			{
				filaActual = 0;
			}
			nuevaFila = ObtenerFilaSiguiente(nuevaFila, filaActual) - 1;
			grvDatos.ClearSelection();
			grvDatos.FocusedRowHandle = nuevaFila;
			grvDatos.SelectRow(nuevaFila);
			filaActualPantalla = grvDatos.GetDataSourceRowIndex(nuevaFila);
			return filaActualPantalla;
		}
		
		/// <summary>
		/// Navegación por nuevo registro (FILA REGISTRO = ACTUAL) .
		/// </summary>
		/// <param name="idFila"></param>
		/// <returns></returns>
		private int ObtenerFilaSiguiente(int idFila, int idProgramacion)
		{
			// Starts from the visible row after idFila and reads its schedule id and action id.
			// Unreadable values count as 0.
			int IdFilaNueva = this.grvDatos.GetNextVisibleRow(idFila);
			///Comprobar que la fila es de la programacion actual
			object idTemp = this.grvDatos.GetRowCellValue(IdFilaNueva, "IdProgramacion");
			int idProg = 0;
			if (!int.TryParse(Convert.ToString(idTemp), out idProg))
			{
				idProg = 0;
			}
			///Comprobar que no es null
			object idTemp2 = this.grvDatos.GetRowCellValue(IdFilaNueva, "IdAccion");
            int idAccion = 0;
			if (!int.TryParse(Convert.ToString(idTemp2), out idAccion))
			{
				idAccion = 0;
			}
			// Keeps advancing while the row still belongs to idProgramacion or its IdAccion is
			// above 10.
			while (idProgramacion == idProg || idAccion > 10)
			{
				idFila = idFila + 1;
				IdFilaNueva = this.grvDatos.GetNextVisibleRow(idFila);
				//Comprobar que la fila es de la programacion actual
				if (!int.TryParse(Convert.ToString(this.grvDatos.GetRowCellValue(IdFilaNueva, "IdProgramacion")), out idProg))
				{
                                IdFilaNueva = idFila+1;
                                break;
				}
				//Comprobar que no es null
				object idTemp3 = this.grvDatos.GetRowCellValue(IdFilaNueva, "IdAccion");
				idAccion = 0;
				if (!int.TryParse(Convert.ToString(idTemp3), out idAccion))
				{
					idAccion = 0;
				}
			}
			return IdFilaNueva;
		}

		/// <summary>
		/// Navegación por registro anterior (FILA REGISTRO = ACTUAL) .
		/// </summary>
		/// <param name="idFila"></param>
		/// <returns></returns>
		private int ObtenerFilaPrevia(int idFila, int idProgramacion)
		{
			// Same walk as ObtenerFilaSiguiente, starting from the visible row before idFila and
			// decreasing idFila on each pass.
			int IdFilaNueva = this.grvDatos.GetPrevVisibleRow(idFila);
			//Comprobar que la fila es de la programacion actual
			object idTemp = this.grvDatos.GetRowCellValue(IdFilaNueva, "IdProgramacion");
			int idProg = 0;
			if (!int.TryParse(Convert.ToString(idTemp), out idProg))
			{
				idProg = 0;
			}
			///Comprobar que no es null
			object idTemp2 = this.grvDatos.GetRowCellValue(IdFilaNueva, "IdAccion");
            int idAccion = 0;
			if (!int.TryParse(Convert.ToString(idTemp2), out idAccion))
			{
				idAccion = 0;
			}
			// Keeps stepping back while the row still belongs to idProgramacion or its IdAccion is
			// above 10.
			while (idProgramacion == idProg || idAccion > 10)
			{
				idFila = idFila - 1;
				IdFilaNueva = this.grvDatos.GetNextVisibleRow(idFila);
				//Comprobar que la fila es de la programacion actual
				if (!int.TryParse(Convert.ToString(this.grvDatos.GetRowCellValue(IdFilaNueva, "IdProgramacion")), out idProg))
				{
					IdFilaNueva = idFila+1;
                    break;
				}
				//Comprobar que no es null
				object idTemp3 = this.grvDatos.GetRowCellValue(IdFilaNueva, "IdAccion");
				idAccion = 0;
				if (!int.TryParse(Convert.ToString(idTemp3), out idAccion))
				{
					idAccion = 0;
				}
			}
			return IdFilaNueva;
		}

        /// <summary>
        /// Comprueba que no se están repitiendo las acciones de la programación
        /// </summary>
        /// <param name="cboPrimero"></param>
        /// <param name="cboSegundo"></param>
        /// <param name="cboTercero"></param>
        /// <param name="cboCuarto"></param>
        /// <returns></returns>
		public static bool AccionesRepetidas(ComboBox cboPrimero, ComboBox cboSegundo, ComboBox cboTercero, ComboBox cboCuarto)
		{
			// Empty slots hold DBNull, which converts to an empty string that does not parse, so
			// they count as 0. Only positive ids are compared with the slots after them, which
			// lets several slots stay empty. For example, 2,0,2,0 returns true and 2,0,3,0 returns
			// false.
			bool bRepetida = false;	
			int primero = 0, segundo = 0, tercero = 0, cuarto = 0;
			int.TryParse(Convert.ToString(cboPrimero.SelectedValue), out primero);
			int.TryParse(Convert.ToString(cboSegundo.SelectedValue), out segundo);
			int.TryParse(Convert.ToString(cboTercero.SelectedValue), out tercero);
			int.TryParse( Convert.ToString(cboCuarto.SelectedValue), out cuarto);
			if (primero > 0)
			{
				if (primero == segundo || primero == tercero || primero == cuarto)
				{
					bRepetida = true;
				}
			}
			// The later comparisons run only while no repeat has been found yet, so the first
			// match decides the result.
			if (segundo > 0 && false == bRepetida)
			{
				if (segundo == tercero || segundo == cuarto)
				{
					bRepetida = true;
				}
			}
			if (tercero > 0 && false == bRepetida) 
			{
				if (tercero == cuarto)
				{
                    bRepetida = true;
				}
			}

			return bRepetida;
		}

		public static void GrabarActualizacionScheduler(bool activa, Int32 idProg)
		{
            // Picks the updates path for an active schedule and the deletes path otherwise. Every
            // "_" in that path gets the id appended after it, so with id 7 each "_" becomes "_7".
            string ficheroCrear = SchedulerComs.ServicioProgramaciones.RUTA_UPDATES;
			if (!activa)
			{
				ficheroCrear = SchedulerComs.ServicioProgramaciones.RUTA_DELETES;	
			}
			ficheroCrear = ficheroCrear.Replace("_", "_" + idProg);
			// With append set to false this creates the file or empties an existing one, so the
			// file always ends up empty. Any failure to create it, such as a missing folder, is
			// thrown to the caller.
			StreamWriter stream = new StreamWriter(ficheroCrear, false);
			stream.Close();
			stream.Dispose();
		}

        /*Sobrecarga de bCancelar_Click
         */
        protected override void bCancelar_Click(object sender, EventArgs e)
        {
            // Only an edited existing record can prompt. A new record, or one with no changes, is
            // cancelled through the base straight away.
            if (modificado && OperacionPantalla != "Alta")
            {
                // EndEdit pushes the bound field edits into the row so that its RowState shows
                // whether the bound columns changed.
                this.bmb.EndEdit();
                // If the bound columns changed, the base cancel runs without this form's prompt.
                // Otherwise the user confirms losing the changes, and answering No keeps the form
                // open.
                if (((DataRowView)this.bmb.Current).Row.RowState == DataRowState.Modified)
                {
                    base.bCancelar_Click(sender, e);
                    return;
                }
                if (CustomMessageBox.Show(GarbeLor.AccesoMensajes.ObtenerTraduccion("sePerderanLosCambios"), GarbeLor.AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    base.bCancelar_Click(sender, e);
                    return;
                }
            }
            else
            {
                base.bCancelar_Click(sender, e);
            }
        }
        
        protected override void btnAceptar_Click(object sender, EventArgs e)
        {
            // The trigger file is written once the base accept has saved, and only for a numeric
            // code. Copiar and any other operation write no file.
            Int32 idProg = 0;
            bool codigoValido = Int32.TryParse(this.txtCodigo.Text, out idProg);
            bool activa = codigoValido && OperacionPantalla == "Modificacion" && this.grvDatos.GetFocusedDataRow()["Activa"].Equals("1");
            base.btnAceptar_Click(sender, e);
            // Copies the result that the base accept handler left in AceptarCorrecto.
            this.AceptarCorrectoComs = this.AceptarCorrecto;
            if (codigoValido && this.AceptarCorrecto)
            {
                if (OperacionPantalla == "Alta")
                {
                    FrmProgramacionComs.GrabarActualizacionScheduler(true, idProg);    
                }
                else if (OperacionPantalla == "Modificacion")
                {
                    // An edited schedule writes an update file only when the Activa value of the
                    // focused grid row, read before the save, equals the string "1".
                    if (activa)
                    {
                        FrmProgramacionComs.GrabarActualizacionScheduler(true, idProg);    
                    }
                }
                else if (OperacionPantalla == "Baja")
                {
                    // A deletion writes to the deletes path by passing false.
                    FrmProgramacionComs.GrabarActualizacionScheduler(false, idProg);
                }
            }
        }

        /// <summary>
        /// All four action combos are wired to this handler, so a change in any slot marks the form
        /// as modified.
        /// </summary>
        private void cboPrimero_SelectedValueChanged(object sender, EventArgs e)
        {
            this.modificado = true;
        }

        /// <summary>
        /// This and the handlers below only set modificado, which bCancelar_Click reads.
        /// </summary>
        private void dtpFecha_ValueChanged(object sender, EventArgs e)
        {
            this.modificado = true;
        }

        private void timeEdit_EditValueChanged(object sender, EventArgs e)
        {
            this.modificado = true;
        }

        private void scalesTreeList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            this.modificado = true;
        }

        private void txtNombre_TextChanged(object sender, EventArgs e)
        {
            this.modificado = true;
        }

        /// <summary>
        /// Controla que sólo puedan introducirse valores numéricos en el campo y escape del teclado
        /// y el backspace
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Wired to the KeyPress of txtCodigo; the filtering itself is done by
            // Saco.ctrlNumerico_KeyPress.
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        private void cboRepeticion_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Si es cada X tiempo, habilita el campo de tiempo de repeticion
            if (this.cboRepeticion.SelectedIndex == 1)
            {
                this.teRepeticion.Enabled = true;
            }
            else
            {
                this.teRepeticion.Enabled = false;
            }
        }

    }
}
