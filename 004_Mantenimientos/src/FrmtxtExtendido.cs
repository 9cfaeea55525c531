/*
 * Edits one row of the extended-text table and keeps the scales' change queues in step with it.
 * The base form is expected to call VincularDatos to bind the row, CalcularDatos to pick a free
 * code on insert or copy, and ValidarDatos before saving. After the row is saved, it calls the
 * matching Otras/Otros hook. Each hook queues the change for every matching scale through
 * EjecutarComando. That helper always binds the code shown in txtIdTxtExtendido, the global
 * company and the current user, so each query must run while the form still shows that code. The
 * F-buttons insert printer markers into the text at fixed or caret positions.
 */
namespace Mantenimientos
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using System.Data.OleDb;

	using GarbeLor;
	using SolmeZo;

	public class FrmtxtExtendido : SolmeZo.frmHijoDetalle
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblIdTxtExtend;
		/// <summary>
		/// Holds the code that every parameterised command here uses as IdTextoExtendido; the
		/// designer disables it, so only CalcularDatos or the binding fills it.
		/// </summary>
		private System.Windows.Forms.TextBox txtIdTxtExtendido;
		private System.Windows.Forms.Label lblTxtExtendido;
		/// <summary>
		/// Multiline text whose designer MaxLength of 5000 is the limit the marker buttons check
		/// before inserting.
		/// </summary>
		private System.Windows.Forms.TextBox txtTextoExtendido;
		private System.Windows.Forms.TextBox txtNombre;
		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.GroupBox gCaracteresEspeciales2;
		private System.Windows.Forms.Label lblFinFontAler3;
		private System.Windows.Forms.Label lblInicioFontAler3;
		private System.Windows.Forms.Label lblConcatenar3;
		private System.Windows.Forms.Label lblNoCentrar3;
		private System.Windows.Forms.Button btnF5_3;
		private System.Windows.Forms.Button btnF4_3;
		private System.Windows.Forms.Button btnF3_3;
		private System.Windows.Forms.Button btnF2_3;
		private System.Windows.Forms.Label lblNuevaLinea3;
		private System.Windows.Forms.Button btnF1_3;

		/// <summary>
		/// Parameterless constructor builds only the controls and hands nothing to the base form.
		/// </summary>
		public FrmtxtExtendido()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Passes the operation, dataset, adapter, table name and grid view to the base form, which
		/// keeps them for the save cycle.
		/// </summary>
		public FrmtxtExtendido(String Operacion, DataSet ds, System.Data.Common.DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista)
			: base(Operacion, ds, da, tabla, vista)
		{
			this.InitializeComponent();
		}

		public override void TraducirPantalla()
		{
			base.TraducirPantalla();
			// Translation keys are built from the table name, so the same keys must exist for each
			// table this form edits.
			lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_Titulo");
			this.lblIdTxtExtend.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_IdTxtExtendido") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblNombre.Text = AccesoMensajes.ObtenerTraduccion("nombre") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblTxtExtendido.Text = AccesoMensajes.ObtenerTraduccion(this.tablaPantalla + "_TxtExtendido") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblNuevaLinea3.Text = AccesoMensajes.ObtenerTraduccion("NuevaLinea");
			// The marker character itself is shown before the translated caption, so the user sees
			// what the button will insert.
			this.lblNoCentrar3.Text = Saco.CHAR_NO_CENTRAR + " " + AccesoMensajes.ObtenerTraduccion("NoCentrar");
			this.lblConcatenar3.Text = Saco.CHAR_CONCATENAR + " " + AccesoMensajes.ObtenerTraduccion("Concatenar");
			this.lblInicioFontAler3.Text = AccesoMensajes.ObtenerTraduccion("InicioFontAlergenos");
			this.lblFinFontAler3.Text = AccesoMensajes.ObtenerTraduccion("FinFontAlergenos");
		}

		public override void VincularDatos()
		{
			// A new BindingSource over the screen table binds the three text boxes to the current
			// row's columns.
			this.bmb = new BindingSource();
			this.bmb.DataSource = this.dsPantalla;
			this.bmb.DataMember = this.tablaPantalla;
			this.txtIdTxtExtendido.DataBindings.Add("Text", this.bmb, "IdTextoExtendido");
			this.txtNombre.DataBindings.Add("Text", this.bmb, "NombreTexto");
			this.txtTextoExtendido.DataBindings.Add("Text", this.bmb, "TextoExtendido");
		}

		public override bool ValidarDatos(String Operacion)
		{
			bool valido = true;
			try
			{
				// Insert and modify need no checks, so valid stays true for them and for any other
				// operation name.
				if (Operacion == "Alta")
				{
				}
				else if (Operacion == "Modificacion")
				{
					//No hay comprobaciones que hacer antes de guardarlo
				}
				else if (Operacion == "Baja")
				{
					//Comprobar que no está asociado en otras tablas. Concretamente, que no hay ningún artículo asociado con este texto extendido
					String selectCount = String.Empty;
					// Cleared here, since this screen reports linked products through the
					// confirmation dialog and not through TablasDependientes.
					this.TablasDependientes = String.Empty;
					selectCount = "SELECT count(1) FROM dat_articulo WHERE IdEmpresa = ?IdEmpresa and IdTextoExtendido=?IdTextoExtendido";
					// The scalar count comes back as an object and is read through ToString; any
					// linked article for this company and code triggers the OK/Cancel prompt, and
					// only OK lets the delete go on.
					if (Convert.ToInt32(this.EjecutarComando(selectCount, true).ToString()) > 0)
					{
						valido = false;
						if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("TextoExtendidoAsociado"), MessageBoxButtons.OKCancel) == DialogResult.OK)
							valido = true;
					}
				}
			}
			catch (AbrirConexionException e)
			{
				throw e;
			}

			return valido;
		}

		public override void CalcularDatos()
		{
			try
			{
				String operacion = this.OperacionPantalla;
				// Runs only for a new or copied row, so an edited row keeps its code.
				if (operacion == "Alta" || operacion == "Copiar")
				{
					// AutoIncremento de IdTextoExtendido.
					DataTable dt = GarbeLor.AccesoDatosGenerico.EjecutaQuery(GarbeLor.AccesoDatosGenerico.Connection, "SELECT DISTINCT(IdTextoExtendido) FROM dat_txtextendido").Tables[0];
					int codigoLibre = -1;
					// Picks the lowest unused code in 1 to 3000; with codes 1, 2 and 4 present it
					// stops at i = 3.
					for (int i = 1; i <= 3000; i++)
						if (dt.Select("IdTextoExtendido=" + i).Length == 0)
						{
							codigoLibre = i;
							break;
						}
					// If all 3000 codes are taken, the box shows -1 before the exception stops the
					// save.
					txtIdTxtExtendido.Text = Convert.ToString(codigoLibre);
					if (codigoLibre < 0)
						throw new SinCodigosLibresException();
				}
			}
			catch (AbrirConexionException e)
			{
				throw e;
			}
		}

		public override void OtrasInserciones()
		{
			// Queues an 'A' row for each scale whose BalanzaTradicional is 20 or 40 and that is
			// not marked 'B'. When the queue key already exists, ON DUPLICATE KEY overwrites the
			// operation, flag and time instead of adding a second row.
			String query = "INSERT INTO dat_txtextendido_t_b ";
			query += "SELECT ";
			query += "?IdTextoExtendido, ";
			query += "?IdEmpresa, IdTienda, IdBalanza, 1,  'A', ?NombreUsuario, CURRENT_TIMESTAMP() ";
			query += " FROM dat_balanza WHERE (BalanzaTradicional =20 OR BalanzaTradicional=40) AND Operacion <> 'B' ";
			query += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

			this.EjecutarComando(query, false);
		}

		private object EjecutarComando(String query, bool escalar)
		{
			// Adapts the statement to the current provider, then always binds the same three
			// parameters, so any query passed in may use any of them.
			query = GarbeLor.AccesoDatosGenerico.AdaptarSentenciaProveedor(query);
			System.Data.IDbCommand cm = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, query);
			GarbeLor.AccesoDatosGenerico.AddParametro(cm, "IdTextoExtendido", this.txtIdTxtExtendido.Text);
			GarbeLor.AccesoDatosGenerico.AddParametro(cm, "IdEmpresa", Convert.ToString(GarbeLor.Globales.IdEmpresa));
			GarbeLor.AccesoDatosGenerico.AddParametro(cm, "NombreUsuario", GarbeLor.Globales.UsuarioActual.NombreUsuario);
			// Opens the connection only if it was closed and, in finally, closes it only in that
			// case, leaving a connection already opened by the caller as it was.
			bool abrir = cm.Connection.State != ConnectionState.Open;
			if (abrir)
				cm.Connection.Open();
			try
			{
				// A scalar call returns the first column of the first row; otherwise the result is
				// the affected-row count.
				return escalar ? cm.ExecuteScalar() : cm.ExecuteNonQuery();
			}
			finally
			{
				if (abrir)
					cm.Connection.Close();
			}
		}

		public override void OtrasActualizaciones()
		{
			// Queues the edit as 'M' for the matching scales.
			this.GuardarOtros("M"); // Se pasa la M
		}

		public override void OtrosBorrados()
		{
			// Queues the delete as 'B' and also detaches the linked articles, as GuardarOtros
			// explains.
			this.GuardarOtros("B"); // Se pasa la B
		}
		public override void CargaDeleteCommand(System.Data.Common.DbDataAdapter daPantalla)
		{
			// Reads the company from lblIdEmpresa rather than from the global used by
			// EjecutarComando.
			String deleteQuery = "DELETE FROM dat_txtextendido WHERE IdTextoExtendido = ?IdTextoExtendido AND IdEmpresa = ?IdEmpresa;";
			deleteQuery = GarbeLor.AccesoDatosGenerico.AdaptarSentenciaProveedor(deleteQuery);
			System.Data.IDbCommand cm = GarbeLor.AccesoDatosGenerico.CreateCommand(GarbeLor.AccesoDatosGenerico.Connection, deleteQuery);
			GarbeLor.AccesoDatosGenerico.AddParametro(cm, "IdTextoExtendido", this.txtIdTxtExtendido.Text);
			GarbeLor.AccesoDatosGenerico.AddParametro(cm, "IdEmpresa", lblIdEmpresa.Text);

            GarbeLor.AccesoDatosGenerico.AsignarDeleteCommand(daPantalla, cm);
		}

		/// <summary>
		/// Every marker button shares this handler; its Tag is parsed as a Keys value to pick the
		/// case, and a Tag that fails to parse gives 0, which matches no case.
		/// </summary>
		private void btnF_Click(object sender, EventArgs e)
		{
			//Tenemos que comprobar la tecla pulsada.
			int Valor;
			int pos = 0;
			string nuevoTexto = string.Empty;

			int.TryParse(Convert.ToString(((Button)sender).Tag), out Valor); //Lo devuelve en el Tag. (Nro tecla en botón.)
			KeyEventArgs t = new KeyEventArgs((Keys)Valor);
			switch (t.KeyCode)
			{
				case Keys.Enter:
					// NUEVA LÍNEA
					{
						// Each case returns without change once the text has reached MaxLength.
						if (this.txtTextoExtendido.Text.Length >= this.txtTextoExtendido.MaxLength)
							return;
						pos = this.txtTextoExtendido.SelectionStart;

						this.txtTextoExtendido.SelectionStart = pos;
						this.txtTextoExtendido.Focus();
					}
					break;

				case Keys.F1:
					// NUEVA LÍNEA
					{
						if (this.txtTextoExtendido.Text.Length >= this.txtTextoExtendido.MaxLength)
							return;
						pos = this.txtTextoExtendido.SelectionStart;
						// Inserts the line break at the caret; the caret then moves two places on.
						nuevoTexto = this.txtTextoExtendido.Text.Insert(this.txtTextoExtendido.SelectionStart, Saco.CAMBIO_LINEA_CRLF);
						this.txtTextoExtendido.Text = nuevoTexto;
						this.txtTextoExtendido.SelectionStart = pos + 2;
						this.txtTextoExtendido.Focus();
					}
					break;

				case Keys.F2:
					// NO CENTRAR
					{
						if (this.txtTextoExtendido.Text.Length >= this.txtTextoExtendido.MaxLength)
							return;
						pos = this.txtTextoExtendido.SelectionStart;
						// The no-centre marker always goes at the very start, and pos + 1 keeps
						// the caret beside the same character it was next to, since everything
						// shifted right by one.
						nuevoTexto = this.txtTextoExtendido.Text.Insert(0, Convert.ToString(Saco.CHAR_NO_CENTRAR));//Insertamos en posicion 0.
						this.txtTextoExtendido.Text = nuevoTexto;
						this.txtTextoExtendido.SelectionStart = pos + 1;
						this.txtTextoExtendido.Focus();
					}
					break;

				case Keys.F3:
					// CONCATENAR
					{
						if (this.txtTextoExtendido.Text.Length >= this.txtTextoExtendido.MaxLength)
							return;
						pos = this.txtTextoExtendido.SelectionStart;
						// The concatenate marker always goes at the end of the text, whatever the
						// caret position.
						nuevoTexto = this.txtTextoExtendido.Text.Insert(this.txtTextoExtendido.Text.Length, Convert.ToString(Saco.CHAR_CONCATENAR));//Insertamos al final.
						this.txtTextoExtendido.Text = nuevoTexto;
						this.txtTextoExtendido.SelectionStart = pos + 1;
						this.txtTextoExtendido.Focus();
					}
					break;

				case Keys.OemSemicolon: // F4
					// INICIO FONT ALERGENOS
					{
						if (this.txtTextoExtendido.Text.Length >= this.txtTextoExtendido.MaxLength)
							return;
						pos = this.txtTextoExtendido.SelectionStart;
						// Highlight start and end markers go at the caret, which then moves just
						// past the marker.
						nuevoTexto = this.txtTextoExtendido.Text.Insert(this.txtTextoExtendido.SelectionStart, Convert.ToString(Saco.CHAR_INICIO_FONT_ALERGENOS));//Insertamos en posicion actual.
						this.txtTextoExtendido.Text = nuevoTexto;
						this.txtTextoExtendido.SelectionStart = pos + 1;
						this.txtTextoExtendido.Focus();
					}
					break;

				case Keys.Oemplus: // F5
					// FIN FONT ALERGENOS
					{
						if (this.txtTextoExtendido.Text.Length >= this.txtTextoExtendido.MaxLength)
							return;
						pos = this.txtTextoExtendido.SelectionStart;
						nuevoTexto = this.txtTextoExtendido.Text.Insert(this.txtTextoExtendido.SelectionStart, Convert.ToString(Saco.CHAR_FIN_FONT_ALERGENOS));//Insertamos en posicion actual.
						this.txtTextoExtendido.Text = nuevoTexto;
						this.txtTextoExtendido.SelectionStart = pos + 1;
						this.txtTextoExtendido.Focus();
					}
					break;
			}
		}

		private void GuardarOtros(string operacion)
		{
			// Se añaden todas las balanzas que tengan la asociación, ya que necesitan el cambio.
			// En el caso de borrado, se insertan para que se borre el asociación en la balanza
			String query = "INSERT INTO dat_txtextendido_t_b ";
			query += "SELECT ";
			query += "?IdTextoExtendido, ";
			// The operation letter is concatenated into the SQL; only the constants "M" and "B"
			// are passed in this form.
			query += "?IdEmpresa, IdTienda, IdBalanza, 1,  '" + operacion + "', ?NombreUsuario, CURRENT_TIMESTAMP() ";
			query += " FROM dat_balanza WHERE (BalanzaTradicional =20 OR BalanzaTradicional=40) AND Operacion <> 'B' ";
			query += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";

			// Si el texto extendido se borra, se ponen a null todos los registros para que no haya violacion de primary key.
			// Con esto deben de quedar sin texto extendido. el texto también se borrará en la otra tabla la dat_artículo de las balanzas
			if ("B".Equals(operacion))
			{
				// Se añaden todos los artículos a la dat_articulo_t_b para que registren el cambio y no borre el artículo en la balanza
				// Aunque borre el texto extendido hay que poner los artículos a Modificado para que no se borre el artículo en la balanza. Lo cambia
				// Cuando se da de alta otro o lo asocia en el propio artículo con cualquier modificación.
				query += "INSERT INTO dat_articulo_t_b (IdArticulo, IdEmpresa, IdTienda, IdBalanza, Modificado, ModificadoEAN, ModificadoTextos, ModificadoTextoG, ModificadoNutricionales, Operacion, Usuario, TimeStamp)";
				// Queues an 'M' row for every article linked to this code, one per scale row just
				// queued for the text. These articles count as modified, not deleted, so the
				// scales keep them.
				query += " SELECT a.IdArticulo, bs.IdEmpresa, bs.IdTienda, bs.IdBalanza, 1, 0, 0, 0, 0, 'M', ?NombreUsuario, CURRENT_TIMESTAMP() FROM dat_articulo a";
				query += " INNER JOIN dat_txtextendido_t_b bs ON a.IdTextoExtendido=bs.IdTextoExtendido";
				query += " WHERE a.IdTextoExtendido=?IdTextoExtendido";
				query += " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
				// Ojo con esta sentencia porque está justo con el valor anterios el mismo this.txtIdTxtExtendido.Text ahora ya sí que borramos en los artículos.
				query += "UPDATE dat_articulo SET IdTextoExtendido=NULL, Modificado=1 WHERE IdTextoExtendido=?IdTextoExtendido;";
			}

			// The queue insert, and for 'B' the article insert and update, all go in one command
			// in this order.
			this.EjecutarComando(query, false);
		}

		/// <summary>
		/// Disposes the designer's component container, then lets the base form release its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the marker buttons carry their key codes in Tag and all route to
		/// btnF_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblIdTxtExtend = new System.Windows.Forms.Label();
			this.txtIdTxtExtendido = new System.Windows.Forms.TextBox();
			this.lblTxtExtendido = new System.Windows.Forms.Label();
			this.txtTextoExtendido = new System.Windows.Forms.TextBox();
			this.txtNombre = new System.Windows.Forms.TextBox();
			this.lblNombre = new System.Windows.Forms.Label();
			this.gCaracteresEspeciales2 = new System.Windows.Forms.GroupBox();
			this.lblFinFontAler3 = new System.Windows.Forms.Label();
			this.lblInicioFontAler3 = new System.Windows.Forms.Label();
			this.lblConcatenar3 = new System.Windows.Forms.Label();
			this.lblNoCentrar3 = new System.Windows.Forms.Label();
			this.btnF5_3 = new System.Windows.Forms.Button();
			this.btnF4_3 = new System.Windows.Forms.Button();
			this.btnF3_3 = new System.Windows.Forms.Button();
			this.btnF2_3 = new System.Windows.Forms.Button();
			this.lblNuevaLinea3 = new System.Windows.Forms.Label();
			this.btnF1_3 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			this.panelOperacion.SuspendLayout();
			this.gCaracteresEspeciales2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitulo
			// 
			this.lblTitulo.Size = new System.Drawing.Size(979, 46);
			// 
			// panelOperacion
			// 
			this.panelOperacion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.panelOperacion.Location = new System.Drawing.Point(0, 700);
			// 
			// lblOperacionRegistro
			// 
			this.lblOperacionRegistro.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lblOperacionRegistro.Location = new System.Drawing.Point(599, 59);
			// 
			// chkEnvioAutom
			// 
			this.chkEnvioAutom.Location = new System.Drawing.Point(535, 56);
			// 
			// lblIdTxtExtend
			// 
			this.lblIdTxtExtend.AutoEllipsis = true;
			this.lblIdTxtExtend.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIdTxtExtend.Location = new System.Drawing.Point(22, 110);
			this.lblIdTxtExtend.Name = "lblIdTxtExtend";
			this.lblIdTxtExtend.Size = new System.Drawing.Size(246, 24);
			this.lblIdTxtExtend.TabIndex = 62;
			this.lblIdTxtExtend.Text = "Id Texto extendido:";
			// 
			// txtIdTxtExtendido
			// 
			this.txtIdTxtExtendido.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtIdTxtExtendido.Enabled = false;
			this.txtIdTxtExtendido.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtIdTxtExtendido.Location = new System.Drawing.Point(291, 107);
			this.txtIdTxtExtendido.MaxLength = 6;
			this.txtIdTxtExtendido.Name = "txtIdTxtExtendido";
			this.txtIdTxtExtendido.Size = new System.Drawing.Size(409, 32);
			this.txtIdTxtExtendido.TabIndex = 0;
			// 
			// lblTxtExtendido
			// 
			this.lblTxtExtendido.AutoEllipsis = true;
			this.lblTxtExtendido.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTxtExtendido.Location = new System.Drawing.Point(22, 219);
			this.lblTxtExtendido.Name = "lblTxtExtendido";
			this.lblTxtExtendido.Size = new System.Drawing.Size(128, 77);
			this.lblTxtExtendido.TabIndex = 66;
			this.lblTxtExtendido.Text = "Texto extendido:";
			// 
			// txtTextoExtendido
			// 
			this.txtTextoExtendido.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTextoExtendido.Location = new System.Drawing.Point(22, 310);
			this.txtTextoExtendido.MaxLength = 5000;
			this.txtTextoExtendido.Multiline = true;
			this.txtTextoExtendido.Name = "txtTextoExtendido";
			this.txtTextoExtendido.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTextoExtendido.Size = new System.Drawing.Size(938, 428);
			this.txtTextoExtendido.TabIndex = 2;
			// 
			// txtNombre
			// 
			this.txtNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNombre.Location = new System.Drawing.Point(291, 167);
			this.txtNombre.MaxLength = 50;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(409, 32);
			this.txtNombre.TabIndex = 1;
			// 
			// lblNombre
			// 
			this.lblNombre.AutoEllipsis = true;
			this.lblNombre.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.Location = new System.Drawing.Point(22, 170);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(246, 27);
			this.lblNombre.TabIndex = 185;
			this.lblNombre.Text = "Nombre:";
			// 
			// gCaracteresEspeciales2
			// 
			this.gCaracteresEspeciales2.Controls.Add(this.lblFinFontAler3);
			this.gCaracteresEspeciales2.Controls.Add(this.lblInicioFontAler3);
			this.gCaracteresEspeciales2.Controls.Add(this.lblConcatenar3);
			this.gCaracteresEspeciales2.Controls.Add(this.lblNoCentrar3);
			this.gCaracteresEspeciales2.Controls.Add(this.btnF5_3);
			this.gCaracteresEspeciales2.Controls.Add(this.btnF4_3);
			this.gCaracteresEspeciales2.Controls.Add(this.btnF3_3);
			this.gCaracteresEspeciales2.Controls.Add(this.btnF2_3);
			this.gCaracteresEspeciales2.Controls.Add(this.lblNuevaLinea3);
			this.gCaracteresEspeciales2.Controls.Add(this.btnF1_3);
			this.gCaracteresEspeciales2.Location = new System.Drawing.Point(156, 219);
			this.gCaracteresEspeciales2.Name = "gCaracteresEspeciales2";
			this.gCaracteresEspeciales2.Size = new System.Drawing.Size(804, 85);
			this.gCaracteresEspeciales2.TabIndex = 3;
			this.gCaracteresEspeciales2.TabStop = false;
			// 
			// lblFinFontAler3
			// 
			this.lblFinFontAler3.AutoEllipsis = true;
			this.lblFinFontAler3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFinFontAler3.ForeColor = System.Drawing.Color.ForestGreen;
			this.lblFinFontAler3.Location = new System.Drawing.Point(614, 54);
			this.lblFinFontAler3.Name = "lblFinFontAler3";
			this.lblFinFontAler3.Size = new System.Drawing.Size(179, 28);
			this.lblFinFontAler3.TabIndex = 108;
			this.lblFinFontAler3.Text = "Fin destacar";
			// 
			// lblInicioFontAler3
			// 
			this.lblInicioFontAler3.AutoEllipsis = true;
			this.lblInicioFontAler3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInicioFontAler3.ForeColor = System.Drawing.Color.ForestGreen;
			this.lblInicioFontAler3.Location = new System.Drawing.Point(455, 54);
			this.lblInicioFontAler3.Name = "lblInicioFontAler3";
			this.lblInicioFontAler3.Size = new System.Drawing.Size(168, 28);
			this.lblInicioFontAler3.TabIndex = 106;
			this.lblInicioFontAler3.Text = "Inicio destacar";
			// 
			// lblConcatenar3
			// 
			this.lblConcatenar3.AutoEllipsis = true;
			this.lblConcatenar3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConcatenar3.ForeColor = System.Drawing.Color.ForestGreen;
			this.lblConcatenar3.Location = new System.Drawing.Point(317, 54);
			this.lblConcatenar3.Name = "lblConcatenar3";
			this.lblConcatenar3.Size = new System.Drawing.Size(218, 28);
			this.lblConcatenar3.TabIndex = 100;
			this.lblConcatenar3.Text = "Concatenar";
			// 
			// lblNoCentrar3
			// 
			this.lblNoCentrar3.AutoEllipsis = true;
			this.lblNoCentrar3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNoCentrar3.ForeColor = System.Drawing.Color.ForestGreen;
			this.lblNoCentrar3.Location = new System.Drawing.Point(161, 54);
			this.lblNoCentrar3.Name = "lblNoCentrar3";
			this.lblNoCentrar3.Size = new System.Drawing.Size(195, 28);
			this.lblNoCentrar3.TabIndex = 104;
			this.lblNoCentrar3.Text = "No Centrar";
			// 
			// btnF5_3
			// 
			this.btnF5_3.BackColor = System.Drawing.Color.Gainsboro;
			this.btnF5_3.BackgroundImage = global::Mantenimientos.Properties.Resources.FFA_40;
			this.btnF5_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnF5_3.FlatAppearance.BorderSize = 0;
			this.btnF5_3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnF5_3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
			this.btnF5_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnF5_3.Location = new System.Drawing.Point(645, 14);
			this.btnF5_3.Name = "btnF5_3";
			this.btnF5_3.Size = new System.Drawing.Size(46, 42);
			this.btnF5_3.TabIndex = 4;
			this.btnF5_3.Tag = "187";
			this.btnF5_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnF5_3.UseVisualStyleBackColor = false;
			this.btnF5_3.Click += new System.EventHandler(this.btnF_Click);
			// 
			// btnF4_3
			// 
			this.btnF4_3.BackColor = System.Drawing.Color.Gainsboro;
			this.btnF4_3.BackgroundImage = global::Mantenimientos.Properties.Resources.IFA_40;
			this.btnF4_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnF4_3.FlatAppearance.BorderSize = 0;
			this.btnF4_3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnF4_3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
			this.btnF4_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnF4_3.Location = new System.Drawing.Point(495, 14);
			this.btnF4_3.Name = "btnF4_3";
			this.btnF4_3.Size = new System.Drawing.Size(46, 42);
			this.btnF4_3.TabIndex = 3;
			this.btnF4_3.Tag = "186";
			this.btnF4_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnF4_3.UseVisualStyleBackColor = false;
			this.btnF4_3.Click += new System.EventHandler(this.btnF_Click);
			// 
			// btnF3_3
			// 
			this.btnF3_3.BackColor = System.Drawing.Color.Transparent;
			this.btnF3_3.BackgroundImage = global::Mantenimientos.Properties.Resources.F3_40;
			this.btnF3_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnF3_3.FlatAppearance.BorderSize = 0;
			this.btnF3_3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnF3_3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
			this.btnF3_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnF3_3.Location = new System.Drawing.Point(345, 14);
			this.btnF3_3.Name = "btnF3_3";
			this.btnF3_3.Size = new System.Drawing.Size(46, 42);
			this.btnF3_3.TabIndex = 2;
			this.btnF3_3.Tag = "114";
			this.btnF3_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnF3_3.UseVisualStyleBackColor = false;
			this.btnF3_3.Click += new System.EventHandler(this.btnF_Click);
			// 
			// btnF2_3
			// 
			this.btnF2_3.BackgroundImage = global::Mantenimientos.Properties.Resources.F2_40;
			this.btnF2_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnF2_3.FlatAppearance.BorderSize = 0;
			this.btnF2_3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
			this.btnF2_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnF2_3.Location = new System.Drawing.Point(195, 14);
			this.btnF2_3.Name = "btnF2_3";
			this.btnF2_3.Size = new System.Drawing.Size(46, 42);
			this.btnF2_3.TabIndex = 1;
			this.btnF2_3.Tag = "113";
			this.btnF2_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnF2_3.UseVisualStyleBackColor = true;
			this.btnF2_3.Click += new System.EventHandler(this.btnF_Click);
			// 
			// lblNuevaLinea3
			// 
			this.lblNuevaLinea3.AutoEllipsis = true;
			this.lblNuevaLinea3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNuevaLinea3.ForeColor = System.Drawing.Color.ForestGreen;
			this.lblNuevaLinea3.Location = new System.Drawing.Point(11, 54);
			this.lblNuevaLinea3.Name = "lblNuevaLinea3";
			this.lblNuevaLinea3.Size = new System.Drawing.Size(155, 28);
			this.lblNuevaLinea3.TabIndex = 98;
			this.lblNuevaLinea3.Text = "Nueva Línea";
			// 
			// btnF1_3
			// 
			this.btnF1_3.BackColor = System.Drawing.Color.Gainsboro;
			this.btnF1_3.BackgroundImage = global::Mantenimientos.Properties.Resources.F1_40;
			this.btnF1_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnF1_3.FlatAppearance.BorderSize = 0;
			this.btnF1_3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnF1_3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.ForestGreen;
			this.btnF1_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnF1_3.Location = new System.Drawing.Point(44, 14);
			this.btnF1_3.Name = "btnF1_3";
			this.btnF1_3.Size = new System.Drawing.Size(46, 42);
			this.btnF1_3.TabIndex = 0;
			this.btnF1_3.Tag = "112";
			this.btnF1_3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnF1_3.UseVisualStyleBackColor = false;
			this.btnF1_3.Click += new System.EventHandler(this.btnF_Click);
			// 
			// FrmtxtExtendido
			// 
			this.ClientSize = new System.Drawing.Size(979, 790);
			this.Controls.Add(this.gCaracteresEspeciales2);
			this.Controls.Add(this.txtNombre);
			this.Controls.Add(this.lblNombre);
			this.Controls.Add(this.txtTextoExtendido);
			this.Controls.Add(this.lblTxtExtendido);
			this.Controls.Add(this.txtIdTxtExtendido);
			this.Controls.Add(this.lblIdTxtExtend);
			this.Name = "FrmtxtExtendido";
			this.Controls.SetChildIndex(this.panelOperacion, 0);
			this.Controls.SetChildIndex(this.lblIdTxtExtend, 0);
			this.Controls.SetChildIndex(this.txtIdTxtExtendido, 0);
			this.Controls.SetChildIndex(this.lblTxtExtendido, 0);
			this.Controls.SetChildIndex(this.lblTitulo, 0);
			this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
			this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
			this.Controls.SetChildIndex(this.txtTextoExtendido, 0);
			this.Controls.SetChildIndex(this.lblNombre, 0);
			this.Controls.SetChildIndex(this.txtNombre, 0);
			this.Controls.SetChildIndex(this.gCaracteresEspeciales2, 0);
			((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			this.panelOperacion.ResumeLayout(false);
			this.gCaracteresEspeciales2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
