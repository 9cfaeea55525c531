/*
 * Maintains loyalty-points records through overrides of the base detail form frmHijoDetalle, which
 * supplies the shared dataset, the binding source bmb, the error provider and the current
 * operation. VincularDatos binds the three text boxes to the current row of the table.
 * ObtenerSelect turns whatever the user typed into a search filter. ValidarDatos checks required
 * and duplicate codes, and CalcularDatos proposes the next free code from the database.
 * OtrasInserciones, OtrasActualizaciones and OtrosBorrados each write one row per networked scale
 * into dat_puntos_fidelidad_t_b, keyed by the code still shown in txtIdPuntosFidelidad, so that
 * change is queued for the scales.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GarbeLor;
namespace Mantenimientos
{
	/// <summary>
	/// Formulario de mantenimiento de la tabla dat_puntos_fidelidad
	/// </summary>
	public class FrmPuntosFidelidad : SolmeZo.frmHijoDetalle
	{
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblIdPuntosFidelidad;
		/// <summary>
		/// Holds the record code, which is the key. It is filled by CalcularDatos, checked for
		/// duplicates in ValidarDatos, locked by BloquearClaves and embedded as text in every queue
		/// statement.
		/// </summary>
		private System.Windows.Forms.TextBox txtIdPuntosFidelidad;
		private System.Windows.Forms.TextBox txtTextoPuntosFidelidad;
		private System.Windows.Forms.Label lblTextoPuntosFidelidad;
        private System.Windows.Forms.TextBox txtPuntosFidelidad;
        private System.Windows.Forms.Label lblPuntosFidelidad;

		#region "Constructores"
		public FrmPuntosFidelidad()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Hands the operation, dataset, adapter, table name and starting row position to the base
		/// form before the controls are built.
		/// </summary>
		public FrmPuntosFidelidad(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, int filaActual):base(Operacion, ds, da, tabla,filaActual)
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Same as the previous constructor, but the base form gets the grid view instead of a row
		/// index.
		/// </summary>
		public FrmPuntosFidelidad(string Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, GridView vista):base(Operacion, ds, da, tabla, vista )
		{
			InitializeComponent();
		}
		#endregion

		#region "trae error"
		public override void TraducirPantalla()
		{
			base.TraducirPantalla();
			// Translation keys are the table name plus a suffix, so the same form text follows
			// whatever table name the base form was given; each label also gets the translated
			// "dosPuntos" suffix.
			lblTitulo.Text=AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");
			lblIdPuntosFidelidad.Text=AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdPuntosFidelidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblPuntosFidelidad.Text=AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_PuntosFidelidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblTextoPuntosFidelidad.Text=AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_TextoPuntosFidelidad") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
		}
		#endregion

		#region "Methods"

		/// <summary>
		/// Metodo que enlazara los datos del dataset con los controles del formulario.
		/// </summary>
		public override void VincularDatos()
		{
			bmb=new BindingSource();
			bmb.DataSource=dsPantalla;
			bmb.DataMember=tablaPantalla;
			txtIdPuntosFidelidad.DataBindings.Add("Text",bmb,"IdPuntosFidelidad");
            // Only the points field hooks ParseEnteros, so its typed text goes through that
            // converter before it is stored in the bound row; the code and text fields are written
            // back as plain text.
            txtPuntosFidelidad.DataBindings.Add("Text", bmb, "PuntosFidelidad").Parse += new ConvertEventHandler(this.ParseEnteros);
			txtTextoPuntosFidelidad.DataBindings.Add("Text",bmb,"TextoPuntosFidelidad");
		}

		/// <summary>
		/// Each non-empty box adds one ConstruirLike condition, and conditions are joined with AND.
		/// The code and points use "Numero" mode and the text uses "Texto" mode. For example, code
		/// 5 and text "abc" give the code condition + " AND " + the text condition. All boxes empty
		/// returns an empty string.
		/// </summary>
		public override string ObtenerSelect()
		{
			string select=string.Empty;
			if (!string.IsNullOrEmpty(txtIdPuntosFidelidad.Text)) {
				if (string.IsNullOrEmpty(select)) {
					select=ConstruirLike("IdPuntosFidelidad",txtIdPuntosFidelidad.Text,"Numero");
				} else {
					if (ConstruirLike("IdPuntosFidelidad",txtIdPuntosFidelidad.Text,"Numero")!=string.Empty)
						select+=" AND " + ConstruirLike("IdPuntosFidelidad",txtIdPuntosFidelidad.Text,"Numero");
				}
			}

			if (!string.IsNullOrEmpty(txtPuntosFidelidad.Text)) {
				if (string.IsNullOrEmpty(select)) {
					select=ConstruirLike("PuntosFidelidad",txtPuntosFidelidad.Text,"Numero");
				} else {
					// A numeric condition is appended only when ConstruirLike actually returns
					// something.
					if (ConstruirLike("PuntosFidelidad",txtPuntosFidelidad.Text,"Numero")!=string.Empty)
						select+=" AND " + ConstruirLike("PuntosFidelidad",txtPuntosFidelidad.Text,"Numero");
				}
			}

			if (!string.IsNullOrEmpty(txtTextoPuntosFidelidad.Text)) {
				if (string.IsNullOrEmpty(select)) {
					select=ConstruirLike("TextoPuntosFidelidad",txtTextoPuntosFidelidad.Text,"Texto");
				} else {
					select+=" AND " + ConstruirLike("TextoPuntosFidelidad",txtTextoPuntosFidelidad.Text,"Texto");
				}
			}

			return select;
			
		}


		/// <summary>
		/// Metodo que controla si los datos introducidos en los campos son correctos o no, y muestra mensajes de error 
		/// si es necesario
		/// </summary>
		/// <param name="Operacion">String - Contiene la operacion que se esta realizando, (Navegador,Alta,Eliminacion, Modificacion,Duplicar)</param>
		/// <returns>Bool - Retorna true o false dependiendo de si los datos son correctos</returns>
		public override bool ValidarDatos(string Operacion)
		{
			// True means the data is valid. Any failed check sets it to false, and that value is
			// returned.
			bool hayError = true;
			try{
				// Declaracion de las variables donde se guardara los mensajes de error.
				string sError=string.Empty;
				sError=string.Empty;

				//Vaciar mensajes de errores.
				error.SetError(txtIdPuntosFidelidad,string.Empty);
                // Clears old error icons first, so a field that is now correct doesn't keep a
                // stale mark from an earlier attempt.
                error.SetError(txtPuntosFidelidad, string.Empty);

				//Control de la clave de la tabla, para que no exista.
				switch (Operacion) {
					// Checks run in order: code present, code not already loaded, points present.
					// Only the first failure is flagged and focused. For example, an empty code
					// with empty points marks only the code.
					case "Alta":
						if (string.IsNullOrEmpty(txtIdPuntosFidelidad.Text)){
							// se pone el mensaje de requerido en el error provider
							sError=AccesoMensajes.ObtenerTraduccion("campoObligatorio") ;
							error.SetError(txtIdPuntosFidelidad,sError);
							// The short text goes to the error provider icon. sError is then
							// replaced by the longer message, with the field name put in place of
							// "[]", for the message box.
							sError=AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]",AccesoMensajes.ObtenerTraduccion("dat_puntos_fidelidad_IdPuntosFidelidad"));
							txtIdPuntosFidelidad.Focus();
							hayError= false;
						} else {
							// The duplicate search looks only at rows already held in the dataset
							// table, not at the database.
							string strCriterio="IdPuntosFidelidad =" + txtIdPuntosFidelidad.Text;
							if (dsPantalla.Tables[tablaPantalla].Select(strCriterio).Length!=0) {
								// ya existe en formulario, la busqueda da resultado
								sError=AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
								error.SetError(txtIdPuntosFidelidad, sError);
								txtIdPuntosFidelidad.Focus();
								hayError=false;
							}
                            else if (string.IsNullOrEmpty(txtPuntosFidelidad.Text))
                            {
                                // se pone el mensaje de requerido en el error provider
                                sError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                error.SetError(txtPuntosFidelidad, sError);
                                sError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_puntos_fidelidad_PuntosFidelidad"));
                                txtPuntosFidelidad.Focus();
                                hayError = false;
                            }
						}
						break;
					// There is no duplicate check here, because in Modificacion the code box is
					// disabled by BloquearClaves.
					case "Modificacion":
                        if (string.IsNullOrEmpty(txtIdPuntosFidelidad.Text))
                        {
                            // se pone el mensaje de requerido en el error provider
                            sError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                            error.SetError(txtIdPuntosFidelidad, sError);
                            sError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_puntos_fidelidad_IdPuntosFidelidad"));
                            txtIdPuntosFidelidad.Focus();
                            hayError = false;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(txtPuntosFidelidad.Text))
                            {
                                // se pone el mensaje de requerido en el error provider
                                sError = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
                                error.SetError(txtPuntosFidelidad, sError);
                                sError = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_puntos_fidelidad_PuntosFidelidad"));
                                txtPuntosFidelidad.Focus();
                                hayError = false;
                            }
                        }
						break;
				}

				// muestra mensaje
				if (!string.IsNullOrEmpty(sError)) {
					CustomMessageBox.Show(sError, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}catch (AbrirConexionException aBDe) {
				throw aBDe;
			}
			return hayError;
		}
		#endregion
		
		#region WebDesigner generated code
		/// <summary>
		/// Vacía los mensajes de error en todos los controles del formulario.
		/// Es utilizado cuando el usuario está cambiando de fila en el grid
		/// </summary>
		public override void vaciarErrores()
		{
			// Clears the same two providers that ValidarDatos sets; the text field never gets an
			// error mark.
			error.SetError(txtIdPuntosFidelidad,string.Empty);
            error.SetError(txtPuntosFidelidad, string.Empty);
		}
		
		public override void CalcularDatos()
		{
			try {
				string operacion=OperacionPantalla;
				switch (operacion) {
					case "Alta":
						// Next code is the company's highest code plus one. For example, a maximum
						// of 41 proposes 42. An empty result, as when the company has no rows yet,
						// proposes 1.
						string sSQL="SELECT MAX(IdPuntosFidelidad) FROM dat_puntos_fidelidad WHERE IdEmpresa = " + Globales.IdEmpresa;
						int maximo;
						if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection,sSQL).ToString()==string.Empty) {
							maximo=1;
						} else {
							// Runs the same query a second time to read the value that the empty
							// check above tested.
							maximo=Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection,sSQL).ToString());
							maximo+=1;
						}
						txtIdPuntosFidelidad.Text=Convert.ToString(maximo);
						break;
						
					// A copy gets a fresh code the same way as a new record, so it never reuses
					// the code of the row it was copied from.
					case "Copiar":
						sSQL="SELECT MAX(IdPuntosFidelidad) FROM dat_puntos_fidelidad WHERE IdEmpresa = " + Globales.IdEmpresa;
						
						if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection,sSQL).ToString()==string.Empty) {
							maximo=1;
						} else {
							maximo=Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection,sSQL).ToString());
							maximo+=1;
						}
						txtIdPuntosFidelidad.Text=Convert.ToString(maximo);
						break;
				}
			}catch (AbrirConexionException aBDe) {
				throw aBDe;
			}
		}
		
		/// <summary>
		/// Para bloquear los controles de la clave en la Modificacion
		/// </summary>
		/// <returns>Nada ya que tiene que ser sobreescrito</returns>
		public override void BloquearClaves()
		{
				// Solo cuando estas modificando
				switch (OperacionPantalla) {
					case "Modificacion":
						// The key is locked only while modifying, so an edit cannot move the
						// record to another code and leave queue rows tied to the old one.
						txtIdPuntosFidelidad.Enabled=false;
						break;
				}
				
		}

        private static string EscaparSql(string valor)
        {
            // Null becomes an empty string, and anything else is escaped by
            // MySqlHelper.EscapeString so it can sit inside the single-quoted literals of the
            // queue statements.
            return valor == null ? string.Empty : MySql.Data.MySqlClient.MySqlHelper.EscapeString(valor);
        }

        public override void OtrasInserciones()
        {
            try
            {
                string sSQL = string.Empty;
                //insertar un registro en dat_puntos_fidelidad_t_b con todos los ids de balanzas de la red
                sSQL = "INSERT INTO dat_puntos_fidelidad_t_b SELECT '" + EscaparSql(txtIdPuntosFidelidad.Text) + "', '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, '1', 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE BalanzaTradicional>=20 AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sSQL);
            }
            catch (AbrirConexionException aBDe)
            {
                throw aBDe;
            }
        }

        public override void OtrasActualizaciones()
        {
            string sSQL = string.Empty;
            //insertar un registro en dat_puntos_fidelidad_t_b con todos los ids de balanzas de la red
            sSQL = "INSERT INTO dat_puntos_fidelidad_t_b SELECT '" + EscaparSql(txtIdPuntosFidelidad.Text) + "', '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, '1', 'A', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE BalanzaTradicional>=20 AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
            AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sSQL);
        }

        public override void OtrosBorrados()
        {
            try
            {
                string sSQL = string.Empty;
                //insertar un registro en dat_puntos_fidelidad_t_b con todos los ids de balanzas de la red
                sSQL = "INSERT INTO dat_puntos_fidelidad_t_b SELECT '" + EscaparSql(txtIdPuntosFidelidad.Text) + "', '" + Globales.IdEmpresa + "', IdTienda, IdBalanza, '1', 'B', '" + EscaparSql(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE BalanzaTradicional>=20 AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
                // The second statement clears any dat_configuracion row that still points at the
                // deleted code. Both statements are sent in a single call.
                sSQL = sSQL + "UPDATE dat_configuracion SET IdPuntosFidelidad=NULL WHERE IdPuntosFidelidad='" + EscaparSql(txtIdPuntosFidelidad.Text) + "';";
                AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sSQL);
            }
            catch (AbrirConexionException aBDe)
            {
                throw aBDe;
            }
        }

		#endregion

		#region "codigo autogenerado"
		/// <summary>
		/// Método para limpiar los recursos que se estén usando.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components holds designer-created components and may be null when none were
				// added.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblIdPuntosFidelidad = new System.Windows.Forms.Label();
            this.txtIdPuntosFidelidad = new System.Windows.Forms.TextBox();
            this.txtTextoPuntosFidelidad = new System.Windows.Forms.TextBox();
            this.lblTextoPuntosFidelidad = new System.Windows.Forms.Label();
            this.txtPuntosFidelidad = new System.Windows.Forms.TextBox();
            this.lblPuntosFidelidad = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(693, 46);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); ;
            this.panelOperacion.Location = new System.Drawing.Point(0, 299);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(319, 59);
            // 
            // lblIdPuntosFidelidad
            // 
            this.lblIdPuntosFidelidad.AutoEllipsis = true;
            this.lblIdPuntosFidelidad.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdPuntosFidelidad.Location = new System.Drawing.Point(22, 110);
            this.lblIdPuntosFidelidad.Name = "lblIdPuntosFidelidad";
            this.lblIdPuntosFidelidad.Size = new System.Drawing.Size(291, 24);
            this.lblIdPuntosFidelidad.TabIndex = 61;
            this.lblIdPuntosFidelidad.Text = "Id. Puntos fidelidad:";
            // 
            // txtIdPuntosFidelidad
            // 
            this.txtIdPuntosFidelidad.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtIdPuntosFidelidad.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdPuntosFidelidad.Location = new System.Drawing.Point(227, 107);
            this.txtIdPuntosFidelidad.MaxLength = 6;
            this.txtIdPuntosFidelidad.Name = "txtIdPuntosFidelidad";
            this.txtIdPuntosFidelidad.Size = new System.Drawing.Size(440, 32);
            this.txtIdPuntosFidelidad.TabIndex = 0;
            this.txtIdPuntosFidelidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // txtTextoPuntosFidelidad
            // 
            this.txtTextoPuntosFidelidad.BackColor = System.Drawing.Color.White;
            this.txtTextoPuntosFidelidad.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTextoPuntosFidelidad.Location = new System.Drawing.Point(227, 218);
            this.txtTextoPuntosFidelidad.MaxLength = 20;
            this.txtTextoPuntosFidelidad.Name = "txtTextoPuntosFidelidad";
            this.txtTextoPuntosFidelidad.Size = new System.Drawing.Size(440, 32);
            this.txtTextoPuntosFidelidad.TabIndex = 2;
            this.txtTextoPuntosFidelidad.TextChanged += new System.EventHandler(this.txtTextoPuntosFidelidad_TextChanged);
            // 
            // lblTextoPuntosFidelidad
            // 
            this.lblTextoPuntosFidelidad.AutoEllipsis = true;
            this.lblTextoPuntosFidelidad.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextoPuntosFidelidad.Location = new System.Drawing.Point(22, 221);
            this.lblTextoPuntosFidelidad.Name = "lblTextoPuntosFidelidad";
            this.lblTextoPuntosFidelidad.Size = new System.Drawing.Size(246, 24);
            this.lblTextoPuntosFidelidad.TabIndex = 65;
            this.lblTextoPuntosFidelidad.Text = "Texto:";
            // 
            // txtPuntosFidelidad
            // 
            this.txtPuntosFidelidad.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtPuntosFidelidad.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPuntosFidelidad.Location = new System.Drawing.Point(227, 162);
            this.txtPuntosFidelidad.MaxLength = 2;
            this.txtPuntosFidelidad.Name = "txtPuntosFidelidad";
            this.txtPuntosFidelidad.Size = new System.Drawing.Size(440, 32);
            this.txtPuntosFidelidad.TabIndex = 1;
            this.txtPuntosFidelidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
            // 
            // lblPuntosFidelidad
            // 
            this.lblPuntosFidelidad.AutoEllipsis = true;
            this.lblPuntosFidelidad.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPuntosFidelidad.Location = new System.Drawing.Point(22, 165);
            this.lblPuntosFidelidad.Name = "lblPuntosFidelidad";
            this.lblPuntosFidelidad.Size = new System.Drawing.Size(246, 24);
            this.lblPuntosFidelidad.TabIndex = 67;
            this.lblPuntosFidelidad.Text = "Puntos:";
            // 
            // FrmPuntosFidelidad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 340);
            this.Controls.Add(this.txtPuntosFidelidad);
            this.Controls.Add(this.lblPuntosFidelidad);
            this.Controls.Add(this.txtTextoPuntosFidelidad);
            this.Controls.Add(this.lblTextoPuntosFidelidad);
            this.Controls.Add(this.txtIdPuntosFidelidad);
            this.Controls.Add(this.lblIdPuntosFidelidad);
            this.Name = "FrmPuntosFidelidad";
            this.Controls.SetChildIndex(this.panelOperacion, 0);
            this.Controls.SetChildIndex(this.lblTitulo, 0);
            this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
            this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.Controls.SetChildIndex(this.lblIdPuntosFidelidad, 0);
            this.Controls.SetChildIndex(this.txtIdPuntosFidelidad, 0);
            this.Controls.SetChildIndex(this.lblTextoPuntosFidelidad, 0);
            this.Controls.SetChildIndex(this.txtTextoPuntosFidelidad, 0);
            this.Controls.SetChildIndex(this.lblPuntosFidelidad, 0);
            this.Controls.SetChildIndex(this.txtPuntosFidelidad, 0);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}


		private void txtTextoPuntosFidelidad_TextChanged(object sender, EventArgs e)
		{
			// Caps the text at 20 characters through Saco.AsignarMaxLegth, the same limit as the
			// box's MaxLength.
			Saco.AsignarMaxLegth(sender,e,20);
		}

		private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Shared by the code and points boxes; the key filtering is left entirely to
			// Saco.ctrlNumerico_KeyPress.
			Saco.ctrlNumerico_KeyPress(sender,e);
		}
		#endregion
		
	}
}
