/*
 * Edits one row of dat_importacion_tipo_campo: a code, a group, a name and a barcode template. The
 * template is typed into an unbound box, and a hidden bound box keeps the same text with an "EAN_"
 * prefix, which is stored as IdTipo. CargarOtrosDatos, VincularDatos and CalcularDatos fill the
 * combo, bind the fields, propose a new code and load the substitution-letter grid. The key and
 * text events limit typing to those letters and keep both template boxes and the length limit in
 * step. Saving builds parameterized insert or update commands from the controls; an update also
 * pushes the new template to import fields that use the code, and deletion is refused while fields
 * still reference it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using GeneralIntegration;
using CommonClasses;

namespace DORROREL
{
	/// <summary>
	/// Plugs into the FrmBasico hooks by overriding them, and keeps its own state in the controls,
	/// the cargando flag and the dsm helper.
	/// </summary>
	public class FrmTipoDato : DORROREL.FrmBase
	{
		//No tendra SubGrid	
		private DataDesignManager dsm;
		System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gDatos;
		private System.Windows.Forms.Label lblPlantilla;
		private System.Windows.Forms.TextBox txtNombre;
		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.ComboBox cboGrupoTipo;
		private System.Windows.Forms.Label lblGrupoTipo;
		private System.Windows.Forms.TextBox txtPlantillaReal;
		private System.Windows.Forms.TextBox txtCodigo;
		private System.Windows.Forms.Label lblCodigo;
		private System.Windows.Forms.TextBox txtPlantilla;
		private System.Windows.Forms.Label lblBasico;
		private Resizer.FormResizer formResizer;
		private System.Windows.Forms.GroupBox gLetrasSustitutivas;
		private System.Windows.Forms.DataGridView grdDatos;
		private System.Windows.Forms.DataGridViewTextBoxColumn IdLetra;
		private System.Windows.Forms.DataGridViewTextBoxColumn Representacion;
		/// <summary>
		/// Starts true and is set again in CalcularDatos just before the template box is cleared.
		/// The next TextChanged clears the flag, and only when the text is non-empty does it touch
		/// the length limit and the hidden IdTipo box, so an empty template during loading leaves
		/// the bound value alone.
		/// </summary>
		private bool cargando = true;

		public FrmTipoDato()
		{
			InitializeComponent();
		}

		public FrmTipoDato(string Operacion, DataSet ds, DbDataAdapter da, string tabla, int filaActual) : base(Operacion, ds, da, tabla, filaActual)
		{
			InitializeComponent();
		}

        /// <summary>
        /// Label texts come from translation keys made of the table name plus a suffix; field
        /// labels also get the translated "DosPuntos" text appended.
        /// </summary>
        public override void TraducirPantalla()
        {
            base.TraducirPantalla();
            this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_Titulo");
            this.lblCodigo.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_IdCodigo") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.lblGrupoTipo.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_GrupoTipoTraducido") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.lblNombre.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_Nombre") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.lblPlantilla.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_Plantilla") + AccesoMensajes.ObtenerTraduccion("DosPuntos");
            this.gLetrasSustitutivas.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_Parametrizaciones");
        }

		/// <summary>
		/// Fills the group combo from an in-memory table with one row: the raw code "ean_format" as
		/// the value and its translated text for display.
		/// </summary>
		public override void CargarOtrosDatos()
		{
			try
			{
				//Tipo de Estructura
                DataTable dt = new DataTable();
                dt.Columns.Add("GrupoTipo");
                dt.Columns.Add("GrupoTipoTraducido");

                //Solo hay un tipo que es el EAN_FORMAT
                dt.Rows.Add(new object[] { "ean_format", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_GrupoTipo_ean_format") });

                // The value and display members are set before DataSource so the list is bound
                // with these columns from the start.
                cboGrupoTipo.ValueMember = dt.Columns["GrupoTipo"].ToString();
                cboGrupoTipo.DisplayMember = dt.Columns["GrupoTipoTraducido"].ToString();
                cboGrupoTipo.DataSource = dt;
			}
			catch(AbrirConexionException valor)
			{
				throw valor;
			}
		}

		/// <summary>
		/// All controls bind to one BindingSource over the screen's table, so they always show the
		/// same current row.
		/// </summary>
		public override void VincularDatos()
		{
			bmb = new BindingSource();
			//Vinculamos los datos al bindingsource en lugar del grid.
			bmb.DataSource = dsPantalla;
			bmb.DataMember = tablaPantalla;

			//Dataset: Campos de la tabla
            txtCodigo.DataBindings.Add("Text", bmb, "IdCodigo");
            // New rows default to "ean_format", the only entry the combo offers, so the bound
            // SelectedValue matches an item.
            dsPantalla.Tables[tablaPantalla].Columns["GrupoTipo"].DefaultValue = "ean_format";
            cboGrupoTipo.DataBindings.Add("SelectedValue", bmb, "GrupoTipo");
			txtNombre.DataBindings.Add("Text", bmb, "Nombre");
			// The read-only box holds the stored template with its "EAN_" prefix; txtPlantilla is
			// an unbound working copy that InicializarVariables fills from it.
			txtPlantillaReal.DataBindings.Add("Text", bmb, "IdTipo");

            // New rows get Basico 0, which lblBasico displays.
            dsPantalla.Tables[tablaPantalla].Columns["Basico"].DefaultValue = 0;
            lblBasico.DataBindings.Add("Text", bmb,"Basico");
		}

		/// <summary>
		/// In a modification the key is locked, because the update command finds its row by the
		/// IdCodigo read from txtCodigo.
		/// </summary>
		public override void BloquearClaves()
		{
			switch (OperacionPantalla)
			{
				case "Modificacion":
					txtCodigo.Enabled = false; //No se puede modificar la clave.
					break;
				case "Baja":
					grdDatos.Enabled = false;//Rejilla no es solo lectura! no dejamos que nos escriba en la rejilla
					break;
			}
		}

		/// <summary>
		/// For a new record, proposes MAX(IdCodigo) + 1 for the company. For example, existing
		/// codes 3 and 7 give 8. With no rows MAX returns NULL, whose DBNull text is empty, so the
		/// code starts at 1.
		/// </summary>
		public override void CalcularDatos()
		{
			try
			{
				if (OperacionPantalla == "Alta")
				{
					//Lanzo consulta para calcular el próximo código.
                    string strLast = "SELECT MAX(IdCodigo) FROM dat_importacion_tipo_campo WHERE IdEmpresa = " + Globales.IdEmpresa;
                    int Id;
                    if (AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, strLast).ToString() == string.Empty)
					{
                        Id = 1;
					}
					else
					{
                        Id = Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, strLast).ToString());
                        Id++;
					}
                    this.txtCodigo.Text = Id.ToString();
				}

                // Marks the next template change as a load, then clears the box so it is empty
                // until InicializarVariables fills it.
                this.cargando = true;
                this.txtPlantilla.Text = string.Empty;

				//Cargo la rejilla de datos
				if (this.dsm == null)
				{
					dsm = new DataDesignManager();
				}
				// Loads the substitution letters into the grid; its IdLetra column is what
				// KeyPress accepts and what a double-click appends.
				this.dsm.CargarGridLetrasSustitutivasEAN(this.grdDatos);

			}
			catch (AbrirConexionException valor)
			{
				throw valor;
			}
		}

        /// <summary>
        /// Removes every "EAN_" occurrence from the stored template for editing, so "EAN_" followed
        /// by the template shows just the template.
        /// </summary>
        public override void InicializarVariables()
        {
            try
            {
                this.txtPlantilla.Text = this.txtPlantillaReal.Text.Replace("EAN_","");
            }
            catch (Exception Error)
            {
                throw Error;
            }
        }

		/// <summary>
		/// Returns false at the first failed check. The checks run in a fixed order, so only the
		/// first missing field gets an error mark and focus.
		/// </summary>
		public override bool ValidarDatos(string Operacion)
		{
			//Si la validacion es correcta devuelve true
			//Si la validacion es incorrecta devuelve false
			bool estado = true;
			try
			{
				// Each failure first uses the short CampoObligatorio text for the control's error
				// mark, then replaces it with the full message that is shown in the box at the
				// end.
				string strMensaje = string.Empty;

				//Con esto limpiamos todos los datos de la pantalla
				error.SetError(txtCodigo, "");
                error.SetError(cboGrupoTipo,"");
				error.SetError(txtNombre, "");
				error.SetError(txtPlantilla,"");

				switch (Operacion)
				{
					case "Alta":
						if (string.IsNullOrEmpty(txtCodigo.Text))
						{
							strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
							error.SetError(txtCodigo, strMensaje);
                            //Fallo la confirmacion del ID de usuario, mostramos mensaje.
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]",AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_IdCodigo"));
							txtCodigo.Focus();
							estado = false;
						}
						else if (cboGrupoTipo.SelectedValue == null)
						{
							strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
							error.SetError(cboGrupoTipo, strMensaje);
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_GrupoTipoTraducido"));
							cboGrupoTipo.Focus();
							estado = false;
						}
						else if (string.IsNullOrEmpty(cboGrupoTipo.SelectedValue.ToString()))
						{
							strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
							error.SetError(cboGrupoTipo, strMensaje);
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_GrupoTipoTraducido"));
							cboGrupoTipo.Focus();
							estado = false;
						}
						else if (string.IsNullOrEmpty(txtNombre.Text))
						{
							strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
							error.SetError(txtNombre, strMensaje);
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_Nombre"));
							txtNombre.Focus();
							estado = false;
						}
						else if (string.IsNullOrEmpty(txtPlantilla.Text))
						{
							strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
							error.SetError(txtPlantilla, strMensaje);
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_Plantilla"));
							txtPlantilla.Focus();
							estado = false;
						}
						else
						{
                            // Reached only when every field is filled. A count above zero for this
                            // company and code means the code is taken; the YaExisteElRegistro
                            // text marks the template box and is also shown in the message box.
                            string strConsulta = AccesoDatosGenerico.AdaptarSentenciaProveedor("SELECT count(1) FROM dat_importacion_tipo_campo WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdCodigo = ?IdCodigo");
                            System.Data.IDbCommand countCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strConsulta);
                            AccesoDatosGenerico.LimpiarParametros(countCommand);
                            AccesoDatosGenerico.AddParametro(countCommand, "IdCodigo", txtCodigo.Text);
                            if (Convert.ToInt32(countCommand.ExecuteScalar().ToString()) > 0)
							{
                                strMensaje = AccesoMensajes.ObtenerTraduccion("YaExisteElRegistro");
								error.SetError(txtPlantilla, strMensaje);
								txtPlantilla.Focus();
								estado = false;
							}
						}
						break;
					// Same required-field checks as for a new record but with no duplicate test,
					// since the key cannot change here.
					case "Modificacion":
						if (string.IsNullOrEmpty(txtCodigo.Text))
						{
							strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
							error.SetError(txtCodigo, strMensaje);
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_IdCodigo"));
							txtCodigo.Focus();
							estado = false;
						}
						else if (cboGrupoTipo.SelectedValue == null)
						{
							strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
							error.SetError(cboGrupoTipo, strMensaje);
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_GrupoTipoTraducido"));
							cboGrupoTipo.Focus();
							estado = false;
						}
						else if (string.IsNullOrEmpty(cboGrupoTipo.SelectedValue.ToString()))
						{
							strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
							error.SetError(cboGrupoTipo, strMensaje);
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_GrupoTipoTraducido"));
							cboGrupoTipo.Focus();
							estado = false;
						}
						else if (string.IsNullOrEmpty(txtNombre.Text))
						{
							strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
							error.SetError(txtNombre, strMensaje);
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_Nombre"));
							txtNombre.Focus();
							estado = false;
						}
						else if (string.IsNullOrEmpty(txtPlantilla.Text))
						{
							strMensaje = AccesoMensajes.ObtenerTraduccion("CampoObligatorio");
							error.SetError(txtPlantilla, strMensaje);
                            strMensaje = AccesoMensajes.ObtenerTraduccion("ElCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_importacion_tipo_campo_Plantilla"));
							txtPlantilla.Focus();
							estado = false;
						}
						break;
					// Counts import fields whose IdTipo equals the current prefixed template. Any
					// match refuses the deletion and shows a warning; strMensaje stays empty, so
					// no second box appears.
					case "Baja":
                        string SelectEAN = string.Empty;
                        SelectEAN = AccesoDatosGenerico.AdaptarSentenciaProveedor("SELECT count(1) FROM dat_importacion_campos WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdTipo = ?IdTipo");
                        System.Data.IDbCommand selectCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, SelectEAN);
                        AccesoDatosGenerico.LimpiarParametros(selectCommand);
                        AccesoDatosGenerico.AddParametro(selectCommand, "IdTipo", this.txtPlantillaReal.Text);
                        if (Convert.ToInt32(selectCommand.ExecuteScalar().ToString()) > 0)
                        {
                            estado = false;
                        }

						if (!estado)
						{
							CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("ExistenDatosDependientes") + AccesoMensajes.ObtenerTraduccion("HijosAsociadosAPadres"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						break;
				}//fin switch operacion
				// Only the field checks set strMensaje, so this error box never shows for a
				// refused deletion.
				if (!string.IsNullOrEmpty(strMensaje))
				{
					CustomMessageBox.Show(strMensaje, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (AbrirConexionException valor)
			{
				throw valor;
			}
			return estado;
		}

		/// <summary>
		/// Builds the update from the current control values. The ?name placeholders go through
		/// AdaptarSentenciaProveedor before the command is created. IdEmpresa and IdCodigo are used
		/// both in SET and in the WHERE clause.
		/// </summary>
		public override void CargaUpdateCommand(DbDataAdapter daPantalla)
		{
			string strSQL = "UPDATE dat_importacion_tipo_campo "
				+ "SET IdEmpresa = ?IdEmpresa, "
				+ "IdCodigo=?IdCodigo, "
                + "GrupoTipo = ?GrupoTipo, "
				+ "IdTipo = ?IdTipo, "
				+ " Nombre = ?Nombre "
                + "WHERE IdEmpresa= ?IdEmpresa AND IdCodigo = ?IdCodigo";
			//Lanzamos el comando Update

            strSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            System.Data.IDbCommand updateCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);
            AccesoDatosGenerico.LimpiarParametros(updateCommand);

            AccesoDatosGenerico.AddParametro(updateCommand, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(updateCommand, "IdCodigo", this.txtCodigo.Text);
            AccesoDatosGenerico.AddParametro(updateCommand, "GrupoTipo", this.cboGrupoTipo.SelectedValue);
            AccesoDatosGenerico.AddParametro(updateCommand, "IdTipo", this.txtPlantillaReal.Text);
            AccesoDatosGenerico.AddParametro(updateCommand, "Nombre", this.txtNombre.Text);

            // After the adapter gets its command, the template is pushed at once to the import
            // fields that use this code; this happens while the command is being built, not when
            // the adapter runs it.
            AccesoDatosGenerico.AsignarUpdateCommand(daPantalla, updateCommand);
            //controlamos el mantenimiento de los campos asociados de la importacion
            this.ChequeaCodigoAsignadoImportacion(this.txtCodigo.Text,false);
		}

        /// <summary>
        /// Returns true when any import field has this code as IdCodigoTipoCampo. A non-numeric
        /// code parses to 0. With borrado true it only checks. Otherwise it also rewrites IdTipo on
        /// those fields and adds up the Activo values of their imports.
        /// </summary>
        private bool ChequeaCodigoAsignadoImportacion(string IdCodigo, bool borrado)
        {
            bool asociado = false;
            int count = 0;
            int ic;
            int.TryParse(IdCodigo,out ic);
            // The left join keeps fields with no matching import; their Activo is null and counts
            // as 0.
            string strsql = "SELECT dat_importacion_campos.*, dat_importacion.Activo FROM dat_importacion_campos left join dat_importacion on (dat_importacion_campos.IdImportacion = dat_importacion.IdImportacion AND dat_importacion_campos.IdEmpresa = dat_importacion.IdEmpresa) WHERE dat_importacion_campos.IdEmpresa = " + Globales.IdEmpresa + " AND IdCodigoTipoCampo = " + ic + "";
            DataTable dtestructuras = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, strsql).Tables[0];
            if (borrado)
            {
                if (dtestructuras.Rows.Count > 0)
                {
                    asociado = true;
                }

            }
            else
            {
                if (dtestructuras.Rows.Count > 0)
                {
                    asociado = true;
                    // Each pass runs the same update for every field with this code, then adds
                    // that row's Activo. For example, Activo values 1, 0 and 1 give a count of 2.
                    foreach (DataRow dritemest in dtestructuras.Rows)
                    {
                        string UpdateCommand = "UPDATE dat_importacion_campos SET IdTipo = ?IdTipo WHERE IdCodigoTipoCampo = ?IdCodigoTipoCampo and IdEmpresa = " + Globales.IdEmpresa;
                        System.Data.IDbCommand spCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, UpdateCommand);
                        AccesoDatosGenerico.LimpiarParametros(spCommand);

                        AccesoDatosGenerico.AddParametro(spCommand, "IdTipo", this.txtPlantillaReal.Text);
                        AccesoDatosGenerico.AddParametro(spCommand, "IdCodigoTipoCampo", dritemest["IdCodigoTipoCampo"]);

                        spCommand.ExecuteNonQuery();
                        int ia;
                        int.TryParse(Convert.ToString(dritemest["Activo"]), out ia);
                        count += ia;
                    }
                    // The import files are regenerated and the running check is made only when at
                    // least one linked import is active.
                    if (count > 0)
                    {
                        this.dsm.GenerarXMLImportaciones(-1);
                        this.dsm.AvisarSiRGIRunning();
                    }
                }
            }
            return asociado;
        }

		/// <summary>
		/// Mirrors the update command's parameters. A new code has no import fields yet, so nothing
		/// is propagated.
		/// </summary>
		public override void CargaInsertCommand(DbDataAdapter daPantalla)
		{
			//strSQL es la sentencia que usaremos
			string strSQL = "INSERT INTO dat_importacion_tipo_campo"
				+ "(IdEmpresa, "
				+ "IdCodigo, "
                + "GrupoTipo, "
				+ "IdTipo, "
				+ "Nombre) "
				+ " VALUES "
				+ "(?IdEmpresa, "
				+ "?IdCodigo, "
                + "?GrupoTipo, "
                + "?IdTipo, "
				+ "?Nombre)";

            //Lanzamos el comando Insert
            strSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor(strSQL);
            System.Data.IDbCommand insertCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);
            AccesoDatosGenerico.LimpiarParametros(insertCommand);

            AccesoDatosGenerico.AddParametro(insertCommand, "IdEmpresa", lblIdEmpresa.Text);
            AccesoDatosGenerico.AddParametro(insertCommand, "IdCodigo", this.txtCodigo.Text);
            AccesoDatosGenerico.AddParametro(insertCommand, "GrupoTipo", this.cboGrupoTipo.SelectedValue);
            AccesoDatosGenerico.AddParametro(insertCommand, "IdTipo", this.txtPlantillaReal.Text);
            AccesoDatosGenerico.AddParametro(insertCommand, "Nombre", this.txtNombre.Text);

            AccesoDatosGenerico.AsignarInsertCommand(daPantalla, insertCommand);
		}

		/// <summary>
		/// Runs its own delete, but only when no import field references the code; otherwise it
		/// shows a warning. This check matches on IdCodigoTipoCampo, while ValidarDatos matched on
		/// IdTipo.
		/// </summary>
		public override void OtrosBorrados()
		{
			try
			{
                if (!this.ChequeaCodigoAsignadoImportacion(this.txtCodigo.Text,true))
                {
                    string strSQL = string.Empty;

                    strSQL = AccesoDatosGenerico.AdaptarSentenciaProveedor("DELETE FROM dat_importacion_tipo_campo WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdCodigo = ?IdCodigo");
                    System.Data.IDbCommand deleteCommand = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, strSQL);
                    AccesoDatosGenerico.LimpiarParametros(deleteCommand);
                    AccesoDatosGenerico.AddParametro(deleteCommand, "IdCodigo", this.txtCodigo.Text);
                    deleteCommand.ExecuteNonQuery();
                }
                else
                {
                    CustomMessageBox.Show("The type is assigned to an import. You can't delete it", AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
			}
			catch (AbrirConexionException valor)
			{
				throw valor;
			}
		}

		#region "Eventos"
		/// <summary>
		/// Agrego la letra sustitutiva al campo de texto
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void grdDatos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			//Agregamos la celda
			if (e.RowIndex >= 0 && (txtPlantilla.MaxLength != txtPlantilla.Text.Length))
			{
				// Appends the letter in column 0 of the clicked row. Header clicks (RowIndex -1)
				// and a full box are ignored. The change raises TextChanged, which updates IdTipo
				// and the limit.
				this.txtPlantilla.Text = this.txtPlantilla.Text + this.grdDatos[0, e.RowIndex].Value.ToString();
			}
		}
		/// <summary>
		/// Se controla la entrada de datos en el textbox de la plantilla
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtPlantilla_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The allowed set always includes backspace so the user can still erase; any other key
			// not in the set becomes '\0' and is dropped.
			string CarsNoPerm = "" + (char)8;//El backspace= (char)8 tambien!
			//Recorremos la rejilla a ver si esta el caracter, para añadir los caracteres sin tener que actualizar la aplicacion
			for (int i = 0; i < this.grdDatos.Rows.Count; i++)
			{
				// Rebuilt from the grid on every key press, so letters added to the table are
				// accepted without changing this code.
				CarsNoPerm += this.grdDatos["IdLetra", i].Value.ToString();
			}
            if (!CarsNoPerm.Contains(Convert.ToString(e.KeyChar)))
            {
                e.KeyChar = '\0';
            }

            // A dash gets here only if the grid lists it. The limit grows by one before the
            // character is inserted, so the dash does not take the last free place; TextChanged
            // then sets the final limit.
            if (e.KeyChar == '-')
			{
                this.txtPlantilla.MaxLength += 1;
			}
        }

        //Controlamos el cambio de texto para recalcular la longitud maxima
        private void txtPlantilla_TextChanged(object sender, EventArgs e)
        {
            // Either branch rebuilds IdTipo as "EAN_" plus the visible text; only the first change
            // after a load skips this when the text is empty.
            if(this.cargando)
            {
                this.cargando = false;
                if (this.txtPlantilla.Text.Length > 0)
                {
                    // Hands the limit from RecalcularMaxLenght to Globales.AsignarMaxLegth for the
                    // sending box.
                    Globales.AsignarMaxLegth(sender, e, this.RecalcularMaxLenght());
                    this.txtPlantillaReal.Text = "EAN_" + this.txtPlantilla.Text;
                }
            }
            else
            {
                Globales.AsignarMaxLegth(sender, e, this.RecalcularMaxLenght());
                this.txtPlantillaReal.Text = "EAN_" + this.txtPlantilla.Text;
            }
        }

        /// <summary>
        /// Allows 12 characters plus one per dash, so a template with two dashes gets 14. The
        /// result replaces the designer limit of 20 on the first non-load change.
        /// </summary>
        private int RecalcularMaxLenght()
        {
            int retorno = 12;
            if ((this.txtPlantilla.Text.Length > 0) && (this.txtPlantilla.Text.Contains("-")) )
            {
                for (int i = 0; i < this.txtPlantilla.Text.Length; i++)
                {
                    if (this.txtPlantilla.Text.Substring(i,1) == "-")
                    {
                        retorno += 1;
                    }
                }
            }
            return retorno;
        }

		#endregion

        #region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// Disposes the designer container when disposing is true, then lets the base form release
		/// its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		//NOTA: el Diseñador de Windows Forms requiere el siguiente procedimiento
		//Puede modificarse utilizando el Diseñador de Windows Forms. 
		//No lo modifique con el editor de código.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTipoDato));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.formResizer = new Resizer.FormResizer(this.components);
            this.gDatos = new System.Windows.Forms.GroupBox();
            this.txtPlantilla = new System.Windows.Forms.TextBox();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtPlantillaReal = new System.Windows.Forms.TextBox();
            this.lblPlantilla = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.cboGrupoTipo = new System.Windows.Forms.ComboBox();
            this.lblGrupoTipo = new System.Windows.Forms.Label();
            this.lblBasico = new System.Windows.Forms.Label();
            this.gLetrasSustitutivas = new System.Windows.Forms.GroupBox();
            this.grdDatos = new System.Windows.Forms.DataGridView();
            this.IdLetra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Representacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
            this.panelOperacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).BeginInit();
            this.gDatos.SuspendLayout();
            this.gLetrasSustitutivas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.Size = new System.Drawing.Size(875, 46);
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.gLetrasSustitutivas);
            this.panelForm.Controls.Add(this.gDatos);
            this.panelForm.Size = new System.Drawing.Size(875, 484);
            this.panelForm.Controls.SetChildIndex(this.panelOperacion, 0);
            this.panelForm.Controls.SetChildIndex(this.panelOcultar, 0);
            this.panelForm.Controls.SetChildIndex(this.gDatos, 0);
            this.panelForm.Controls.SetChildIndex(this.btnDown, 0);
            this.panelForm.Controls.SetChildIndex(this.btnClose, 0);
            this.panelForm.Controls.SetChildIndex(this.btnUp, 0);
            this.panelForm.Controls.SetChildIndex(this.btnAceptar, 0);
            this.panelForm.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
            this.panelForm.Controls.SetChildIndex(this.gLetrasSustitutivas, 0);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(777, 434);
            // 
            // lblOperacionRegistro
            // 
            this.lblOperacionRegistro.Location = new System.Drawing.Point(497, 9);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(823, 434);
            // 
            // btnDown
            // 
            this.btnDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDown.BackgroundImage")));
            this.btnDown.Location = new System.Drawing.Point(713, 434);
            // 
            // btnUp
            // 
            this.btnUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUp.BackgroundImage")));
            this.btnUp.Location = new System.Drawing.Point(666, 434);
            // 
            // panelOperacion
            // 
            this.panelOperacion.Location = new System.Drawing.Point(175, 461);
            // 
            // panelOcultar
            // 
            this.panelOcultar.Location = new System.Drawing.Point(126, 467);
            // 
            // formResizer
            // 
            this.formResizer.ControlExcluido = null;
            this.formResizer.FormRedimensionar = this;
            this.formResizer.RedondeoAltoFuente = false;
            this.formResizer.TamanioMinimoFuente = 7;
            this.formResizer.TamanioReal = new System.Drawing.Size(1024, 768);
            // 
            // gDatos
            // 
            this.gDatos.Controls.Add(this.txtPlantilla);
            this.gDatos.Controls.Add(this.txtCodigo);
            this.gDatos.Controls.Add(this.lblCodigo);
            this.gDatos.Controls.Add(this.txtPlantillaReal);
            this.gDatos.Controls.Add(this.lblPlantilla);
            this.gDatos.Controls.Add(this.txtNombre);
            this.gDatos.Controls.Add(this.lblNombre);
            this.gDatos.Controls.Add(this.cboGrupoTipo);
            this.gDatos.Controls.Add(this.lblGrupoTipo);
            this.gDatos.Controls.Add(this.lblBasico);
            this.gDatos.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.gDatos.Location = new System.Drawing.Point(8, 37);
            this.gDatos.Name = "gDatos";
            this.gDatos.Size = new System.Drawing.Size(496, 241);
            this.gDatos.TabIndex = 115;
            this.gDatos.TabStop = false;
            // 
            // txtPlantilla
            // 
            this.txtPlantilla.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtPlantilla.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPlantilla.Location = new System.Drawing.Point(154, 194);
            this.txtPlantilla.MaxLength = 20;
            this.txtPlantilla.Name = "txtPlantilla";
            this.txtPlantilla.Size = new System.Drawing.Size(332, 32);
            this.txtPlantilla.TabIndex = 79;
            this.txtPlantilla.TextChanged += new System.EventHandler(this.txtPlantilla_TextChanged);
            this.txtPlantilla.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPlantilla_KeyPress);
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtCodigo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new System.Drawing.Point(154, 26);
            this.txtCodigo.MaxLength = 20;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(332, 32);
            this.txtCodigo.TabIndex = 76;
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoEllipsis = true;
            this.lblCodigo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigo.Location = new System.Drawing.Point(13, 29);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(245, 24);
            this.lblCodigo.TabIndex = 255;
            this.lblCodigo.Text = "Código:";
            // 
            // txtPlantillaReal
            // 
            this.txtPlantillaReal.BackColor = System.Drawing.Color.Gainsboro;
            this.txtPlantillaReal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPlantillaReal.Location = new System.Drawing.Point(156, 203);
            this.txtPlantillaReal.MaxLength = 128;
            this.txtPlantillaReal.Name = "txtPlantillaReal";
            this.txtPlantillaReal.ReadOnly = true;
            this.txtPlantillaReal.Size = new System.Drawing.Size(330, 20);
            this.txtPlantillaReal.TabIndex = 254;
            // 
            // lblPlantilla
            // 
            this.lblPlantilla.AutoEllipsis = true;
            this.lblPlantilla.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlantilla.Location = new System.Drawing.Point(13, 198);
            this.lblPlantilla.Name = "lblPlantilla";
            this.lblPlantilla.Size = new System.Drawing.Size(245, 24);
            this.lblPlantilla.TabIndex = 79;
            this.lblPlantilla.Text = "Plantilla:";
            // 
            // txtNombre
            // 
            this.txtNombre.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.txtNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNombre.Location = new System.Drawing.Point(154, 138);
            this.txtNombre.MaxLength = 20;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(332, 32);
            this.txtNombre.TabIndex = 78;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoEllipsis = true;
            this.lblNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombre.Location = new System.Drawing.Point(13, 141);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(245, 24);
            this.lblNombre.TabIndex = 77;
            this.lblNombre.Text = "Nombre:";
            // 
            // cboGrupoTipo
            // 
            this.cboGrupoTipo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGrupoTipo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cboGrupoTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGrupoTipo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGrupoTipo.FormattingEnabled = true;
            this.cboGrupoTipo.Location = new System.Drawing.Point(154, 81);
            this.cboGrupoTipo.Name = "cboGrupoTipo";
            this.cboGrupoTipo.Size = new System.Drawing.Size(332, 32);
            this.cboGrupoTipo.TabIndex = 77;
            // 
            // lblGrupoTipo
            // 
            this.lblGrupoTipo.AutoEllipsis = true;
            this.lblGrupoTipo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrupoTipo.Location = new System.Drawing.Point(13, 84);
            this.lblGrupoTipo.Name = "lblGrupoTipo";
            this.lblGrupoTipo.Size = new System.Drawing.Size(245, 24);
            this.lblGrupoTipo.TabIndex = 55;
            this.lblGrupoTipo.Text = "Tipo:";
            // 
            // lblBasico
            // 
            this.lblBasico.AutoSize = true;
            this.lblBasico.Location = new System.Drawing.Point(469, 198);
            this.lblBasico.Name = "lblBasico";
            this.lblBasico.Size = new System.Drawing.Size(22, 24);
            this.lblBasico.TabIndex = 258;
            this.lblBasico.Text = "0";
            // 
            // gLetrasSustitutivas
            // 
            this.gLetrasSustitutivas.Controls.Add(this.grdDatos);
            this.gLetrasSustitutivas.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gLetrasSustitutivas.Location = new System.Drawing.Point(510, 41);
            this.gLetrasSustitutivas.Name = "gLetrasSustitutivas";
            this.gLetrasSustitutivas.Size = new System.Drawing.Size(348, 364);
            this.gLetrasSustitutivas.TabIndex = 331;
            this.gLetrasSustitutivas.TabStop = false;
            this.gLetrasSustitutivas.Tag = "F";
            this.gLetrasSustitutivas.Text = "Letras Sustitutivas";
            // 
            // grdDatos
            // 
            this.grdDatos.AllowUserToAddRows = false;
            this.grdDatos.AllowUserToDeleteRows = false;
            this.grdDatos.AllowUserToResizeColumns = false;
            this.grdDatos.AllowUserToResizeRows = false;
            this.grdDatos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdDatos.BackgroundColor = System.Drawing.Color.LightGray;
            this.grdDatos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdDatos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDatos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IdLetra,
            this.Representacion});
            this.grdDatos.EnableHeadersVisualStyles = false;
            this.grdDatos.Location = new System.Drawing.Point(6, 22);
            this.grdDatos.MultiSelect = false;
            this.grdDatos.Name = "grdDatos";
            this.grdDatos.ReadOnly = true;
            this.grdDatos.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.grdDatos.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdDatos.RowTemplate.Height = 20;
            this.grdDatos.RowTemplate.ReadOnly = true;
            this.grdDatos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdDatos.Size = new System.Drawing.Size(337, 336);
            this.grdDatos.TabIndex = 13;
            this.grdDatos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDatos_CellDoubleClick);
            // 
            // IdLetra
            // 
            this.IdLetra.DataPropertyName = "IdLetra";
            this.IdLetra.FillWeight = 50.76142F;
            this.IdLetra.HeaderText = "Letra";
            this.IdLetra.Name = "IdLetra";
            this.IdLetra.ReadOnly = true;
            // 
            // Representacion
            // 
            this.Representacion.DataPropertyName = "Representacion";
            this.Representacion.FillWeight = 149.2386F;
            this.Representacion.HeaderText = "Representacion";
            this.Representacion.Name = "Representacion";
            this.Representacion.ReadOnly = true;
            // 
            // FrmTipoDato
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(875, 531);
            this.Name = "FrmTipoDato";
            this.panelForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
            this.panelOperacion.ResumeLayout(false);
            this.panelOperacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formResizer)).EndInit();
            this.gDatos.ResumeLayout(false);
            this.gDatos.PerformLayout();
            this.gLetrasSustitutivas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
