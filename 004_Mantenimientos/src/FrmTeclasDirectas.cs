/*
 * Edits one keyboard record and a grid that assigns direct-key numbers to articles, plugging into
 * the record workflow of the base detail form through its override hooks. VincularDatos binds the
 * header fields, CalcularDatos proposes the next keyboard id on insert, and HabilitarControles
 * loads the grid rows for the current keyboard id. ValidarDatos checks the header and the grid.
 * OtrasInserciones and OtrasActualizaciones then turn the grid's DataRow states into SQL against
 * dat_articulos_teclas_directas, dat_articulo and dat_articulo_t_b. Articles reach the grid by
 * typing an id, by dropping rows from the article viewer window or by selecting rows in it. Edits
 * are tracked in dsTeclasDirectas row states, lstTeclasDirectasABorrar and modificadogrid, and the
 * grid layout is saved to XML when the user navigates or accepts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SolmeZo;
using GarbeLor;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Mantenimientos.TeclasDirectas;
using MySql.Data.MySqlClient;

namespace Mantenimientos
{
	/// <summary>
	/// Fills the hook methods of frmHijoDetalle for one keyboard record, and overrides its
	/// navigate, cancel and accept buttons to add the grid-specific steps around them.
	/// </summary>
	public class FrmTeclasDirectas : frmHijoDetalle
	{
		/// <summary>
		/// Grid source: one row per direct key of the current keyboard, with article description,
		/// section and logo path. It stays null until CargarTeclasDirectas runs, and its DataRow
		/// states decide what ActualizarTeclasDirectas writes.
		/// </summary>
		private System.Data.DataSet dsTeclasDirectas ;

		/// <summary>
		/// The open article viewer, if any. It lets btnVisorArticulos_Click keep a single viewer
		/// open, and frmVisor_FormClosed sets it back to null.
		/// </summary>
		private FrmVisorDatos frmVisor;

		/// <summary>
		/// Amount format string, built only on the first grid load from the configured number of
		/// decimals.
		/// </summary>
		private string formatoImportes;

		/// <summary>
		/// Grid layout file. CargarTeclasDirectas restores it after binding when it exists, and
		/// GuardarDisenio writes it.
		/// </summary>
		private string RUTA_XML_DISENIO = Globales.RUTA_DIRECTORIO_CONFIG + "\\TeclasDirectasGridConfig.xml";

		/// <summary>
		/// Combo source for traditional keyboards. It is reloaded by CargarTeclados and leaves out
		/// rows flagged with Modificado 1 and Operacion 'B'.
		/// </summary>
		private System.Data.DataSet dsTeclados ;

		/// <summary>
		/// Bound to IdArticulo of the form's record and held at "-2". The keyboard's own record is
		/// therefore stored with -2, which every grid query and delete here skips through the
		/// IdArticulo&gt;-2 filter.
		/// </summary>
		private TextBox txtidarticulo = new TextBox();

		/// <summary>
		/// Bound to TeclaDirecta of the form's record and held at "-2", matching the
		/// TeclaDirecta&gt;-2 filters that keep that record out of the grid.
		/// </summary>
		private TextBox txttecladirecta = new TextBox();

		/// <summary>
		/// Old key numbers that the editor replaced with another value. At save, each one no longer
		/// present in any grid row is deleted from dat_articulos_teclas_directas.
		/// </summary>
		private List<int> lstTeclasDirectasABorrar = new List<int> ();

		/// <summary>
		/// Set when any grid row is committed, and cleared after loading and after saving. It gates
		/// ActualizarAsociaciones and the lost-changes prompt on navigate and cancel.
		/// </summary>
		private bool modificadogrid = false;

		/// <summary>
		/// Shared by both buttons' MouseMove handlers to show translated hover text.
		/// </summary>
		private ToolTip tooltip = new ToolTip();

		private IContainer components = null;

		private TextBox txtNombre;

		private Label lblNombre;

		private TextBox txtIdTeclado;

		private Label lblIdTeclado;

		/// <summary>
		/// Accepts drops whose payload is a DataRowView array, which grdDatos_DragOver and
		/// grdDatos_DragDrop check for.
		/// </summary>
		private GridControl grdDatos;

		private GridView grvDatos;

		/// <summary>
		/// Delete column. Its riBorrar button is wired to riButton_Click, which deletes the
		/// selected grid rows.
		/// </summary>
		private GridColumn gBorrar;

		private RepositoryItemButtonEdit riBorrar;

		private GridColumn gIdArticulo;

		private GridColumn gDescripcion;

		private GridColumn gNombreSeccion;

		private GridColumn gTeclaDirecta;

		private RepositoryItemDateEdit riDateTime;

		private RepositoryItemButtonEdit riButton;

		private RepositoryItemCheckEdit riCheck;

		private Button btnVisorArticulos;

		private Button btnImprimirTeclado;

		/// <summary>
		/// Editor for the article id. Its mask accepts up to eleven digits, and each text change
		/// triggers a lookup that fills description and section.
		/// </summary>
		private RepositoryItemTextEdit repositoryItemIdArticulo;

		/// <summary>
		/// Editor for the key number. Its mask accepts 0 to 999 without leading zeros, e.g. "7" or
		/// "120" but not "07".
		/// </summary>
		private RepositoryItemTextEdit repositoryItemTeclaDirecta;

		private Label lblTeclado;

		/// <summary>
		/// Bound to IdTecladoTradicional of the form's record, and listing dsTeclados by
		/// NombreTeclado.
		/// </summary>
		private ComboBox cboTeclado;

		private Button btnTecladoTradicional;

		/// <summary>
		/// Unbound column whose image is read, in grvDatos_CustomUnboundColumnData, from the file
		/// path in the row's LogoPantalla.
		/// </summary>
		private GridColumn gImagen;

		private RepositoryItemImageEdit riImageEdit;

		/// <summary>
		/// Section id column. It is not made visible in the designer but is refreshed after an
		/// article lookup.
		/// </summary>
		private GridColumn gIdSeccion;

		/// <summary>
		/// CargarControlesSecundarios must run after InitializeComponent because it adds a button
		/// to riImageEdit, which is created there.
		/// </summary>
		public FrmTeclasDirectas()
		{
			this.InitializeComponent();
			this.CargarControlesSecundarios();
		}

		/// <summary>
		/// Passes the operation, data set, adapter, table and row position to the base. The setup
		/// order is the same as in the other constructors.
		/// </summary>
		public FrmTeclasDirectas(string Operacion, DataSet ds, DbDataAdapter da, string tabla, int filaActual) : base(Operacion, ds, da, tabla, filaActual)
		{
			this.InitializeComponent();
			this.CargarControlesSecundarios();
		}

		/// <summary>
		/// Same as the other constructors, except that the base receives the calling grid view
		/// instead of a row index.
		/// </summary>
		public FrmTeclasDirectas(string Operacion, DataSet ds, DbDataAdapter da, string tabla, GridView grvDatos) : base(Operacion, ds, da, tabla, grvDatos)
		{
			this.InitializeComponent();
			this.CargarControlesSecundarios();
		}

		/// <summary>
		/// Label texts come from translation keys prefixed with the base table name, and each label
		/// gets the translated colon appended.
		/// </summary>
		public override void TraducirPantalla()
		{
			base.TraducirPantalla();
			this.lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(base.tablaPantalla + "_Titulo");
			this.lblIdTeclado.Text = AccesoMensajes.ObtenerTraduccion(base.tablaPantalla + "_IdTeclado") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblNombre.Text = AccesoMensajes.ObtenerTraduccion("nombre") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			this.lblTeclado.Text = AccesoMensajes.ObtenerTraduccion("dat_teclado_tradicional_Titulo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
		}

		/// <summary>
		/// A single BindingSource over the base table drives all five bindings. The same bmb is
		/// used again when the combo is rebound and when pending changes are checked on navigate
		/// and cancel.
		/// </summary>
		public override void VincularDatos()
		{
			this.bmb = new System.Windows.Forms.BindingSource();
			this.bmb.DataSource = base.dsPantalla;
			this.bmb.DataMember = base.tablaPantalla;
			this.txtIdTeclado.DataBindings.Add("Text", this.bmb, "IdTeclado");
			this.txtNombre.DataBindings.Add("Text", this.bmb, "NombreTeclado");
			this.txtidarticulo.DataBindings.Add("Text", this.bmb, "IdArticulo");
			this.txttecladirecta.DataBindings.Add("Text", this.bmb, "TeclaDirecta");
			this.cboTeclado.DataBindings.Add("SelectedValue", this.bmb, "IdTecladoTradicional");
		}

		/// <summary>
		/// Joins a condition for each non-empty search field with AND. For example, id "5" and name
		/// "Caja" give ConstruirLike(IdTeclado) + " AND " + ConstruirLike(NombreTeclado), while two
		/// empty fields give an empty string.
		/// </summary>
		public override string ObtenerSelect()
		{
			string select = string.Empty;
			if (!string.IsNullOrEmpty(this.txtIdTeclado.Text))
			{
				if (string.IsNullOrEmpty(select))
				{
					select = base.ConstruirLike("IdTeclado", this.txtIdTeclado.Text, "Numero");
				}
				else if (base.ConstruirLike("IdTeclado", this.txtIdTeclado.Text, "Numero") != "")
				{
					select += " AND " + base.ConstruirLike("IdTeclado", this.txtIdTeclado.Text, "Numero");
				}
			}
			if (!string.IsNullOrEmpty(this.txtNombre.Text))
			{
				if (string.IsNullOrEmpty(select))
				{
					select = base.ConstruirLike("NombreTeclado", this.txtNombre.Text, "Texto");
				}
				else
				{
					select += " AND " + base.ConstruirLike("NombreTeclado", this.txtNombre.Text, "Texto");
				}
			}
			return select;
		}

		/// <summary>
		/// Stops at the first problem found. Header problems put text in mensaje, which is shown in
		/// one message box at the end, while grid problems only mark the grid column and focus the
		/// row.
		/// </summary>
		public override bool ValidarDatos(string Operacion)
		{
			bool valido = true;
			string mensaje = string.Empty;
			this.vaciarErrores();
			switch (Operacion)
			{
			// Insert and copy share the same rules: the id is required, must be unused for this
			// company, and the name is required.
			case "Alta":
			case "Copiar":
				if (string.IsNullOrEmpty(this.txtIdTeclado.Text))
				{
					mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
					this.error.SetError(this.txtIdTeclado, mensaje);
					mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(base.tablaPantalla + "_IdTeclado"));
					this.txtIdTeclado.Focus();
					valido = false;
				}
				else
				{
					// Any row carrying this keyboard id counts, including the keyboard's own -2
					// record, so an id already in use is rejected.
					string select = "SELECT count(1) FROM dat_articulos_teclas_directas WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdTeclado=" + this.IdTecladoNumerico();
					object resultado = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, select);
					if (Convert.ToInt32(resultado.ToString()) > 0)
					{
						mensaje = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
						this.error.SetError(this.txtIdTeclado, mensaje);
						this.txtIdTeclado.Focus();
						valido = false;
					}
					else if (string.IsNullOrEmpty(this.txtNombre.Text))
					{
						mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
						this.error.SetError(this.txtNombre, mensaje);
						mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion(base.tablaPantalla + "_NombreTeclado"));
						this.txtNombre.Focus();
						valido = false;
					}
				}
				break;
			// Modification checks the header fields first. The grid is scanned only when both
			// header fields are present.
			case "Modificacion":
				if (string.IsNullOrEmpty(this.txtIdTeclado.Text))
				{
					mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
					this.error.SetError(this.txtIdTeclado, mensaje);
					mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio001").Replace("[]", AccesoMensajes.ObtenerTraduccion(base.tablaPantalla + "_IdTeclado"));
					this.txtIdTeclado.Focus();
					valido = false;
				}
				else if (string.IsNullOrEmpty(this.txtNombre.Text))
				{
					mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
					this.error.SetError(this.txtNombre, mensaje);
					mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio001").Replace("[]", AccesoMensajes.ObtenerTraduccion(base.tablaPantalla + "_NombreTeclado"));
					this.txtNombre.Focus();
					valido = false;
				}
				if (!valido)
				{
					break;
				}
				// Pairwise scan over the visible rows. Each row needs a key, then its positive key
				// must not reappear in a later row, then it needs an article, and that article
				// must not reappear in a later row. Duplicates focus the later row.
				for (int i = 0; i < this.grvDatos.RowCount; i++)
				{
					DataRowView row = this.grvDatos.GetRow(i) as DataRowView;
					if (row == null)
					{
						continue;
					}
					if (string.IsNullOrEmpty(Convert.ToString(row["TeclaDirecta"])))
					{
						this.grvDatos.FocusedRowHandle = i;
						this.grvDatos.SetColumnError(this.gTeclaDirecta, AccesoMensajes.ObtenerTraduccion("campoObligatorio"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
						valido = false;
						break;
					}
					for (int j = i + 1; j < this.grvDatos.RowCount; j++)
					{
						DataRowView row2 = this.grvDatos.GetRow(j) as DataRowView;
						// Key 0 is exempt because of the > 0 test. Two rows with key 0 pass, while
						// two rows with key 7 fail and focus the second one.
						if (row2 != null && Convert.ToString(row["TeclaDirecta"]) == Convert.ToString(row2["TeclaDirecta"]) && Convert.ToInt32(row["TeclaDirecta"]) > 0)
						{
							this.grvDatos.FocusedRowHandle = j;
							this.grvDatos.SetColumnError(this.gTeclaDirecta, AccesoMensajes.ObtenerTraduccion("valorDuplicado"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
							valido = false;
							break;
						}
					}
					if (!valido)
					{
						break;
					}
					if (valido && string.IsNullOrEmpty(Convert.ToString(row["IdArticulo"])))
					{
						this.grvDatos.FocusedRowHandle = i;
						this.grvDatos.SetColumnError(this.gIdArticulo, AccesoMensajes.ObtenerTraduccion("campoObligatorio"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
						valido = false;
						break;
					}
					if (!valido)
					{
						continue;
					}
					for (int k = i + 1; k < this.grvDatos.RowCount; k++)
					{
						DataRowView row3 = this.grvDatos.GetRow(k) as DataRowView;
						if (row3 != null && Convert.ToString(row["IdArticulo"]) == Convert.ToString(row3["IdArticulo"]))
						{
							this.grvDatos.FocusedRowHandle = k;
							this.grvDatos.SetColumnError(this.gIdArticulo, AccesoMensajes.ObtenerTraduccion("valorDuplicado"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
							valido = false;
							break;
						}
					}
					if (!valido)
					{
						break;
					}
				}
				break;
			// Deletion needs confirmation only when a scale (dat_balanza) not marked deleted still
			// uses this keyboard. FrmConfirmacionBorrado then decides the result; otherwise valido
			// stays true.
			case "Baja":
				this.TablasDependientes = string.Empty;
				string select2 = "SELECT count(1) FROM dat_balanza WHERE IdEmpresa = " + Globales.IdEmpresa + " AND IdTeclado =" + this.IdTecladoNumerico() + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B'))";
				object resultado2 = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, select2);
				if (Convert.ToInt32(resultado2.ToString()) > 0)
				{
					valido = false;
					valido = FrmConfirmacionBorrado.Borrar(base.tablaPantalla, base.dsPantalla.Tables[base.tablaPantalla].Rows[base.filaActualPantalla]);
				}
				break;
			}
			// Only header checks and the duplicate-id check fill mensaje, so grid errors never
			// open this box.
			if (!string.IsNullOrEmpty(mensaje))
			{
				CustomMessageBox.Show(mensaje, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return valido;
		}

		/// <summary>
		/// Clears only the two header error marks. Grid column errors are cleared in
		/// grvDatos_ValidatingEditor instead.
		/// </summary>
		public override void vaciarErrores()
		{
			this.error.SetError(this.txtIdTeclado, string.Empty);
			this.error.SetError(this.txtNombre, string.Empty);
		}

		public override void CargarOtrosDatos()
		{
			this.CargarTeclados();
		}

		/// <summary>
		/// For insert and copy, sets the -2 values again and proposes one more than the company's
		/// highest keyboard id. For example, a maximum of 7 gives 8, and an empty result, as for a
		/// NULL maximum, gives 1.
		/// </summary>
		public override void CalcularDatos()
		{
			try
			{
				string operacion = base.OperacionPantalla;
				if (operacion == "Alta" || operacion == "Copiar")
				{
					this.txtidarticulo.Text = "-2";
					this.txttecladirecta.Text = "-2";
					int teclados;
					string select = "SELECT MAX(IdTeclado) FROM dat_articulos_teclas_directas WHERE IdEmpresa = " + Globales.IdEmpresa;
					object resultado = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, select);
					if (resultado.ToString() == string.Empty)
					{
						teclados = 1;
					}
					else
					{
						teclados = Convert.ToInt32(resultado.ToString());
						teclados++;
					}
					this.txtIdTeclado.Text = teclados.ToString();
				}
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}

		/// <summary>
		/// Every mode except Filtro loads the grid for the typed id. Filtro, Baja and Visualizar
		/// then lock it, and chkEnvioAutom is hidden in every mode.
		/// </summary>
		public override void HabilitarControles()
		{
			if (base.OperacionPantalla != "Filtro")
			{
				this.CargarTeclasDirectas();
			}
			if (base.OperacionPantalla == "Filtro" || base.OperacionPantalla == "Baja" || base.OperacionPantalla == "Visualizar")
			{
				this.grdDatos.Enabled = false;
			}
			this.chkEnvioAutom.Visible = false;
		}

		/// <summary>
		/// Key rows are written first so that ActualizarAsociaciones, whose join reads
		/// dat_articulos_teclas_directas for this keyboard, sees them. The flag is cleared only
		/// after both steps succeed.
		/// </summary>
		public override void OtrasInserciones()
		{
			try
			{
				this.ActualizarTeclasDirectas();
				this.ActualizarAsociaciones();
				modificadogrid = false;
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}

		/// <summary>
		/// Same sequence as OtrasInserciones, for a modified keyboard.
		/// </summary>
		public override void OtrasActualizaciones()
		{
			try
			{
				this.ActualizarTeclasDirectas();
				this.ActualizarAsociaciones();
				modificadogrid = false;
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}

		/// <summary>
		/// Removes only the direct-key rows, because the IdArticulo&gt;-2 and TeclaDirecta&gt;-2
		/// filters keep the -2 record. It then sets IdTablaTeclas to -1 on traditional keyboards
		/// that pointed at this id.
		/// </summary>
		public override void OtrosBorrados()
		{
			try
			{
				string idTeclado = this.IdTecladoNumerico();
				string updateAsociaciones = "DELETE FROM dat_articulos_teclas_directas WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdTeclado = " + idTeclado + " AND IdArticulo>-2 AND TeclaDirecta>-2";
				AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, updateAsociaciones);
				updateAsociaciones = "UPDATE dat_teclado_tradicional SET IdTablaTeclas = -1 WHERE IdEmpresa =" + Globales.IdEmpresa + " AND IdTablaTeclas = " + idTeclado;
				AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, updateAsociaciones);
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}

		/// <summary>
		/// The keyboard id is locked while modifying, because the grid rows and other tables
		/// reference it.
		/// </summary>
		public override void BloquearClaves()
		{
			string operacion = base.OperacionPantalla;
			if (operacion == "Modificacion")
			{
				this.txtIdTeclado.Enabled = false;
			}
		}

		/// <summary>
		/// Round-trips the typed id through long so that SQL gets a plain invariant integer, e.g. "
		/// 007 " becomes "7". Non-numeric text throws FormatException, and values beyond the long
		/// range throw OverflowException.
		/// </summary>
		private string IdTecladoNumerico()
		{
			return long.Parse(this.txtIdTeclado.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Leaves the combo with no selection; the SelectedValue binding then shows the record's
		/// own value.
		/// </summary>
		private void CargarTeclados()
		{
			this.dsTeclados = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "Select IdTeclado, IdEmpresa, NombreTeclado, TipoTeclado, ImagenTeclado, MargenSuperior, MargenInferior, MargenDerecho, MargenIzquierdo, FuenteTecla, ColorFuente, TextoPLU, PintarVendedores, Modificado, Operacion, Usuario, TimeStamp from dat_teclado_tradicional WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdTeclado");
			this.cboTeclado.ValueMember = this.dsTeclados.Tables[0].Columns["IdTeclado"].ColumnName;
			this.cboTeclado.DisplayMember = this.dsTeclados.Tables[0].Columns["NombreTeclado"].ColumnName;
			this.cboTeclado.DataSource = this.dsTeclados.Tables[0];
			this.cboTeclado.SelectedIndex = -1;
		}

		/// <summary>
		/// The extra textboxes are added to the form so their bindings get the form's binding
		/// context. The Glyph button added here is the one riImageEdit_ButtonClick reacts to.
		/// </summary>
		private void CargarControlesSecundarios()
		{
			base.Controls.Add(this.txtidarticulo);
			base.Controls.Add(this.txttecladirecta);
			this.txtidarticulo.Text = "-2";
			this.txttecladirecta.Text = "-2";
			DevExpress.XtraEditors.Controls.EditorButton btnImg = new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Glyph, string.Empty, 30, true, true, false, DevExpress.Utils.HorzAlignment.Center, Mantenimientos.Properties.Resources.folder);
			this.riImageEdit.Buttons.Add(btnImg);
		}

		/// <summary>
		/// Does nothing while the id field is empty. The inner join drops key rows whose article is
		/// missing or marked 'B', and the left join keeps rows with no live section.
		/// </summary>
		private void CargarTeclasDirectas()
		{
			if (!string.IsNullOrEmpty(this.txtIdTeclado.Text))
			{
				if (string.IsNullOrEmpty(this.formatoImportes))
				{
					int decimales = Formato.Estilos.ObtenerDecimalesImporte();
					FuncionesComunes.DefineFormato(out this.formatoImportes, decimales);
				}
				string select = "SELECT t.TeclaDirecta, t.IdArticulo, a.Descripcion, s.IdSeccion, s.NombreSeccion, a.LogoPantalla FROM dat_articulos_teclas_directas t INNER JOIN dat_articulo a ON t.IdEmpresa=a.IdEmpresa AND t.IdArticulo=a.IdArticulo AND a.Operacion!='B' LEFT JOIN dat_seccion s ON a.IdEmpresa=s.IdEmpresa AND a.IdSeccion=s.IdSeccion AND s.Operacion!='B' WHERE t.IdEmpresa=" + Globales.IdEmpresa + " AND t.IdTeclado=" + this.IdTecladoNumerico() + " AND t.IdArticulo>-2 AND t.TeclaDirecta>-2 AND t.Operacion!='B'";
				this.dsTeclasDirectas = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, select);
				// Replaces the grid source, which discards any unsaved grid edits.
				this.grdDatos.DataSource = this.dsTeclasDirectas.Tables[0];
				if (System.IO.File.Exists(this.RUTA_XML_DISENIO))
				{
					// The layout is restored after binding, and the translation after it sets the
					// column captions.
					this.grvDatos.RestoreLayoutFromXml(this.RUTA_XML_DISENIO, OptionsLayoutBase.FullLayout);
				}
				AccesoMensajes.TraducirColumnasGridDevExpress(this.grvDatos, "dat_articulo");
				// Loading is not an edit, so the flag is reset.
				modificadogrid = false;
			}
		}

		/// <summary>
		/// Saves the layout only once the grid has been loaded, and creates the config folder first
		/// if needed.
		/// </summary>
		private void GuardarDisenio()
		{
			if (this.dsTeclasDirectas != null && this.dsTeclasDirectas.Tables.Count > 0)
			{
				if (!System.IO.Directory.Exists(Globales.RUTA_DIRECTORIO_CONFIG))
				{
					System.IO.Directory.CreateDirectory(Globales.RUTA_DIRECTORIO_CONFIG);
				}
				this.grvDatos.SaveLayoutToXml(this.RUTA_XML_DISENIO, OptionsLayoutBase.FullLayout);
			}
		}

		/// <summary>
		/// Turns grid row states into SQL. Deleted rows are restored so their values can be read,
		/// then handled under Unchanged. Added and Modified rows become one multi-row upsert, and
		/// logo paths go to dat_articulo. The queued deletes run first, then the upsert, then the
		/// logo updates, and AcceptChanges resets the states.
		/// </summary>
		private void ActualizarTeclasDirectas()
		{
			StringBuilder updateDatos = new StringBuilder();

			StringBuilder updateAsociaciones = new StringBuilder();

			StringBuilder logos = new StringBuilder();

			string nombreTeclado = MySqlHelper.EscapeString(this.txtNombre.Text);

			string idTeclado = this.IdTecladoNumerico();

			for (int i = 0; i < this.dsTeclasDirectas.Tables[0].Rows.Count; i++)
			{
				DataRow row = this.dsTeclasDirectas.Tables[0].Rows[i];
				bool esBorrado = false;
				if (row.RowState == DataRowState.Deleted)
				{
					esBorrado = true;
					// A deleted row's current values cannot be read. RejectChanges brings back its
					// original values and an Unchanged state, so a row that was modified and then
					// deleted is matched by its original key.
					row.RejectChanges();
				}
				// Rows lacking an article or key write nothing. A deleted one is deleted again so
				// that AcceptChanges removes it.
				if (!string.IsNullOrEmpty(Convert.ToString(row["IdArticulo"])) && !string.IsNullOrEmpty(Convert.ToString(row["TeclaDirecta"])))
				{
					switch (row.RowState)
					{
					case DataRowState.Added:
						logos.Append("UPDATE dat_articulo set LogoPantalla = '" + MySqlHelper.EscapeString(Convert.ToString(row["LogoPantalla"])) + "' where IdArticulo = " + row["IdArticulo"] + " and IdEmpresa = " + Globales.IdEmpresa + ";");
						// The first row opens the INSERT ... VALUES list and later rows append ",
						// (...)". Two added rows thus give VALUES (...), (...) in one statement.
						if (string.IsNullOrEmpty(updateAsociaciones.ToString()))
						{
							updateAsociaciones.Append("INSERT INTO dat_articulos_teclas_directas (IdEmpresa, IdTeclado, NombreTeclado, IdArticulo, TeclaDirecta, Modificado, Operacion, Usuario) VALUES ");
							updateAsociaciones.Append("(" + Globales.IdEmpresa + ", " + idTeclado + ", '" + nombreTeclado + "', " + row["IdArticulo"] + ", " + row["TeclaDirecta"] + ", 1, 'A', '" + MySqlHelper.EscapeString(Globales.UsuarioActual.NombreUsuario) + "')");
						}
						else
						{
							updateAsociaciones.Append(", (" + Globales.IdEmpresa + ", " + idTeclado + ", '" + nombreTeclado + "', " + row["IdArticulo"] + ", " + row["TeclaDirecta"] + ", 1, 'A', '" + MySqlHelper.EscapeString(Globales.UsuarioActual.NombreUsuario) + "')");
						}
						break;
					case DataRowState.Unchanged:
						// Unchanged here can only mean "was deleted". The article is queued into
						// dat_articulo_t_b for each scale using this keyboard, its key row is
						// deleted by key number, and the row is deleted again for AcceptChanges.
						if (esBorrado)
						{
							updateDatos.Append("INSERT INTO dat_articulo_t_b SELECT " + row["IdArticulo"] + ", IdEmpresa, IdTienda, IdBalanza, 1, 0, 0, 0, 0, 'A', '" + MySqlHelper.EscapeString(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP() FROM dat_balanza WHERE IdTeclado=" + idTeclado + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);");
							updateDatos.Append("DELETE FROM dat_articulos_teclas_directas WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTeclado=" + idTeclado + " AND TeclaDirecta=" + row["TeclaDirecta"] + ";");
							row.Delete();
						}
						break;
					case DataRowState.Modified:
						// When the article of an existing key changes, the old article is queued
						// for the scales and its key row is deleted at once through a
						// parameterized command. This runs before the batched SQL below.
						if (Convert.ToString(row["IdArticulo", DataRowVersion.Original]) != Convert.ToString(row["IdArticulo"]))
						{
							IDbCommand comandoAnterior = AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, AccesoDatosGenerico.AdaptarSentenciaProveedor("INSERT INTO dat_articulo_t_b SELECT ?IdArticulo, IdEmpresa, IdTienda, IdBalanza, 1, 0, 0, 0, 0, 'A', ?Usuario, CURRENT_TIMESTAMP() FROM dat_balanza WHERE IdTeclado=?IdTeclado ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);DELETE FROM dat_articulos_teclas_directas WHERE IdEmpresa=?IdEmpresa AND IdTeclado=?IdTeclado AND IdArticulo=?IdArticulo;"));
							AccesoDatosGenerico.AddParametro(comandoAnterior, "IdArticulo", row["IdArticulo", DataRowVersion.Original]);
							AccesoDatosGenerico.AddParametro(comandoAnterior, "IdTeclado", idTeclado);
							AccesoDatosGenerico.AddParametro(comandoAnterior, "IdEmpresa", Globales.IdEmpresa);
							AccesoDatosGenerico.AddParametro(comandoAnterior, "Usuario", Globales.UsuarioActual.NombreUsuario);
							comandoAnterior.ExecuteNonQuery();
						}
						logos.Append("UPDATE dat_articulo set LogoPantalla = '" + MySqlHelper.EscapeString(Convert.ToString(row["LogoPantalla"])) + "' where IdArticulo = " + row["IdArticulo"] + " and IdEmpresa = " + Globales.IdEmpresa + ";");
						if (string.IsNullOrEmpty(updateAsociaciones.ToString()))
						{
							updateAsociaciones.Append("INSERT INTO dat_articulos_teclas_directas (IdEmpresa, IdTeclado, NombreTeclado, IdArticulo, TeclaDirecta, Modificado, Operacion, Usuario) VALUES ");
							// Modified rows use Operacion 'M' where added rows use 'A'. On a
							// duplicate key, the ON DUPLICATE KEY clause appended later updates
							// the key number, flags and user.
							updateAsociaciones.Append("(" + Globales.IdEmpresa + ", " + idTeclado + ", '" + nombreTeclado + "', " + row["IdArticulo"] + ", " + row["TeclaDirecta"] + ", 1, 'M', '" + MySqlHelper.EscapeString(Globales.UsuarioActual.NombreUsuario) + "')");
						}
						else
						{
							updateAsociaciones.Append(", (" + Globales.IdEmpresa + ", " + idTeclado + ", '" + nombreTeclado + "', " + row["IdArticulo"] + ", " + row["TeclaDirecta"] + ", 1, 'M', '" + MySqlHelper.EscapeString(Globales.UsuarioActual.NombreUsuario) + "')");
						}
						break;
					}
				}
				else if (esBorrado)
				{
					row.Delete();
				}
			}
			// A replaced key number is deleted only if no current row still uses it. For example,
			// after 5 becomes 8, key 5 is deleted unless another row was later given 5.
			for (int j = 0; j < this.lstTeclasDirectasABorrar.Count; j++)
			{
				DataRow[] rows = this.dsTeclasDirectas.Tables[0].Select("TeclaDirecta=" + this.lstTeclasDirectasABorrar[j]);
				if (rows.Length == 0)
				{
					updateDatos.Append("DELETE FROM dat_articulos_teclas_directas WHERE IdEmpresa=" + Globales.IdEmpresa + " AND IdTeclado=" + idTeclado + " AND TeclaDirecta=" + this.lstTeclasDirectasABorrar[j] + ";");
				}
			}
			if (!string.IsNullOrEmpty(updateDatos.ToString()))
			{
				AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, updateDatos.ToString());
			}
			if (!string.IsNullOrEmpty(updateAsociaciones.ToString()))
			{
				updateAsociaciones.Append(" ON DUPLICATE KEY UPDATE TeclaDirecta=VALUES(TeclaDirecta), Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), Usuario=VALUES(Usuario), TimeStamp=VALUES(TimeStamp);");
				AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, updateAsociaciones.ToString());
			}
			if (!string.IsNullOrEmpty(logos.ToString()))
			{
				AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, logos.ToString());
			}
			// Without this, a second save would resend the same inserts and deletes.
			this.dsTeclasDirectas.AcceptChanges();
		}

		/// <summary>
		/// Runs only after grid edits. For every live article on this keyboard, it upserts a
		/// dat_articulo_t_b row for each live scale that uses the keyboard and is assigned that
		/// article's section.
		/// </summary>
		private void ActualizarAsociaciones()
		{
			try
			{
				if (modificadogrid)
				{
					string updateAsociaciones = "insert into dat_articulo_t_b select a.IdArticulo, c.IdEmpresa, c.IdTienda, c.IdBalanza, 1, 0, 0, 0, 0, 'A', '" + MySqlHelper.EscapeString(Globales.UsuarioActual.NombreUsuario) + "', CURRENT_TIMESTAMP()  from dat_articulo a" + " inner join dat_articulos_teclas_directas b on (a.IdArticulo = b.IdArticulo and b.Operacion <> 'B')" + " inner join dat_balanza c on (b.IdTeclado = c.IdTeclado and c.Operacion <> 'B')" + " inner join dat_balanzas_secciones d on (c.IdEmpresa = d.IdEmpresa and c.IdTienda = d.IdTienda and c.IdBalanza = d.IdBalanza and a.IdSeccion = d.IdSeccion)" + " where b.IdTeclado = " + this.IdTecladoNumerico() + " and a.Operacion <> 'B' " + " ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);";
					AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, updateAsociaciones);
				}
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}

		/// <summary>
		/// Adds one empty-key row per article not already in the grid, and shows a message for each
		/// article that is. The key must then be typed, since validation requires it.
		/// </summary>
		private void AniadirFilas(DataRowView[] rows)
		{
			foreach (DataRowView row in rows)
			{
				if (this.dsTeclasDirectas.Tables[0].Select("IdArticulo=" + Convert.ToString(row["IdArticulo"])).Length == 0)
				{
					DataRow dr = this.dsTeclasDirectas.Tables[0].NewRow();
					dr["IdArticulo"] = row["IdArticulo"];
					dr["Descripcion"] = row["Descripcion"];
					dr["IdSeccion"] = row["IdSeccion"];
					dr["NombreSeccion"] = row["NombreSeccion"];
					dr["LogoPantalla"] = row["LogoPantalla"];
					this.dsTeclasDirectas.Tables[0].Rows.Add(dr);
				}
				else
				{
					CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("yaExisteElArticulo"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Builds an exclusion clause from the current article ids, e.g. " AND A.IdArticulo NOT IN
		/// (3, 9) ". It returns an empty string when the grid has no such rows, so the viewer does
		/// not offer articles already assigned.
		/// </summary>
		private string CargarWhere()
		{
			string where = string.Empty;
			if (this.dsTeclasDirectas != null && this.dsTeclasDirectas.Tables.Count > 0)
			{
				foreach (DataRow dr in this.dsTeclasDirectas.Tables[0].Rows)
				{
					if (dr.RowState != DataRowState.Deleted && !string.IsNullOrEmpty(Convert.ToString(dr["IdArticulo"])))
					{
						if (string.IsNullOrEmpty(where))
						{
							where = " AND A.IdArticulo NOT IN (" + Convert.ToString(dr["IdArticulo"]);
						}
						else
						{
							where = where + ", " + Convert.ToString(dr["IdArticulo"]);
						}
					}
				}
				if (!string.IsNullOrEmpty(where))
				{
					where += ") ";
				}
			}
			return where;
		}

		/// <summary>
		/// Handles the same payload type that DragOver accepts. After adding the rows, the viewer
		/// is asked to drop them from its own list.
		/// </summary>
		private void grdDatos_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				DataRowView[] articuloData = e.Data.GetData(typeof(DataRowView[])) as DataRowView[];
				if (articuloData != null)
				{
					this.AniadirFilas(articuloData);
					if (this.frmVisor != null)
					{
						this.frmVisor.QuitarFilas();
					}
				}
			}
			catch (Exception exc)
			{
				CustomMessageBox.Show(exc.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The drop is allowed only over grvDatos. Event coordinates are in screen space, hence
		/// PointToClient, and any other spot leaves the effect unchanged.
		/// </summary>
		private void grdDatos_DragOver(object sender, DragEventArgs e)
		{
			try
			{
				System.Drawing.Point pt = (sender as GridControl).PointToClient(new System.Drawing.Point(e.X, e.Y));
				GridView view = this.grdDatos.GetViewAt(pt) as GridView;
				if (view != null && view.Name.Equals("grvDatos"))
				{
					e.Effect = DragDropEffects.Copy;
				}
			}
			catch (Exception exc)
			{
				CustomMessageBox.Show(exc.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Opens a viewer only when none is open. It lists live articles minus those in the grid,
		/// and is shown without blocking, owned by this form, with close and selection events
		/// hooked.
		/// </summary>
		private void btnVisorArticulos_Click(object sender, EventArgs e)
		{
			try
			{
				if (Globales.Config.PitidosAplicacion)
				{
					Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
				}
				if (this.frmVisor == null)
				{
					string where = this.CargarWhere();
					string select = "select a.IdArticulo, a.TeclaDirecta, a.Descripcion, b.IdSeccion, b.NombreSeccion, a.LogoPantalla from dat_articulo a left join dat_seccion b on (a.IdEmpresa = b.IdEmpresa and a.IdSeccion = b.IdSeccion) where a.Operacion <> 'B' " + where + " order by a.IdArticulo";
					DataSet dsAux = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, select);
					this.frmVisor = new FrmVisorDatos("dat_articulo",dsAux);
					this.frmVisor.FormClosed += new FormClosedEventHandler(this.frmVisor_FormClosed);
					this.frmVisor.DatosSeleccionados += new FrmVisorDatos.DatosSeleccionadosEventHandler(this.frmVisor_DatosSeleccionados);
					this.frmVisor.Show(this);
				}
			}
			catch (Exception exc)
			{
				CustomMessageBox.Show(exc.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Needs a traditional keyboard selected in the combo. The preview gets its id and the
		/// current grid table, and is disposed after closing.
		/// </summary>
		private void btnImprimirTeclado_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.cboTeclado.SelectedIndex != -1 && this.cboTeclado.SelectedValue != null)
				{
					FrmPrevTeclado frmTeclado = new FrmPrevTeclado(Convert.ToInt32(this.cboTeclado.SelectedValue), this.dsTeclasDirectas.Tables[0]);
					frmTeclado.ShowDialog();
					frmTeclado.Dispose();
				}
				return;
			}
			catch (Exception exc)
			{
				CustomMessageBox.Show(exc.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Same path as a drop, using the viewer's selected rows.
		/// </summary>
		private void frmVisor_DatosSeleccionados(object sender, EventArgs e)
		{
			if (this.frmVisor.FilasSeleccionadas != null)
			{
				this.AniadirFilas(this.frmVisor.FilasSeleccionadas);
				if (this.frmVisor != null)
				{
					this.frmVisor.QuitarFilas();
				}
			}
		}

		/// <summary>
		/// Lets the next button click open a fresh viewer.
		/// </summary>
		private void frmVisor_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.frmVisor = null;
		}

		/// <summary>
		/// Runs on every text change. Typing "12" looks up "1" and then "12", filling description
		/// and section into the first selected row when found and clearing them when not.
		/// </summary>
		private void repositoryItemIdArticulo_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				string idArticulo = (sender as DevExpress.XtraEditors.TextEdit).Text;
				if (!string.IsNullOrEmpty(idArticulo))
				{
					string select = "SELECT a.Descripcion, s.IdSeccion, s.NombreSeccion FROM dat_articulo a LEFT JOIN dat_seccion s ON a.IdEmpresa=s.IdEmpresa AND a.IdSeccion=s.IdSeccion AND s.Operacion!='B' WHERE a.IdEmpresa=" + Globales.IdEmpresa + " AND a.IdArticulo='" + idArticulo + "' AND a.Operacion!='B'  ";
					DataTable dtAuxiliar = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, select).Tables[0];
					if (dtAuxiliar.Rows.Count > 0)
					{
						int[] filasSeleccionadas = this.grvDatos.GetSelectedRows();
						if (filasSeleccionadas.Length != 0)
						{
							DataRowView row = this.grvDatos.GetRow(filasSeleccionadas[0]) as DataRowView;
							if (row != null)
							{
								row["IdArticulo"] = idArticulo;
								row["Descripcion"] = dtAuxiliar.Rows[0]["Descripcion"];
								row["IdSeccion"] = dtAuxiliar.Rows[0]["IdSeccion"];
								row["NombreSeccion"] = dtAuxiliar.Rows[0]["NombreSeccion"];
								this.grvDatos.RefreshRowCell(filasSeleccionadas[0], this.gDescripcion);
								this.grvDatos.RefreshRowCell(filasSeleccionadas[0], this.gNombreSeccion);
								this.grvDatos.RefreshRowCell(filasSeleccionadas[0], this.gIdSeccion);
							}
						}
					}
					else
					{
						int[] filas = this.grvDatos.GetSelectedRows();
						if (filas.Length != 0)
						{
							DataRowView row2 = this.grvDatos.GetRow(filas[0]) as DataRowView;
							if (row2 != null)
							{
								row2["IdArticulo"] = idArticulo;
								row2["Descripcion"] = DBNull.Value;
								row2["IdSeccion"] = DBNull.Value;
								row2["NombreSeccion"] = DBNull.Value;
								this.grvDatos.RefreshRowCell(filas[0], this.gDescripcion);
								this.grvDatos.RefreshRowCell(filas[0], this.gNombreSeccion);
								this.grvDatos.RefreshRowCell(filas[0], this.gIdSeccion);
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				CustomMessageBox.Show(exc.Message, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Checks editor values before they are committed. The article id must be present, exist
		/// for the company and be unique in the grid. The key must be present and, unless 0,
		/// unique; a replaced key number is also recorded for deletion. The row handle -2147483646
		/// is skipped.
		/// </summary>
		private void grvDatos_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			if ((sender as GridView).FocusedRowHandle != -2147483646)
			{
				if (this.gIdArticulo.Equals((sender as GridView).FocusedColumn))
				{
					(sender as GridView).ClearColumnErrors();
					int idArticulo = 0;
					// Because of the >= 0 test, an empty value passes on negative row handles.
					if (string.IsNullOrEmpty(Convert.ToString(e.Value)) && (sender as GridView).FocusedRowHandle >= 0)
					{
						e.ErrorText = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
						e.Valid = false;
					}
					else if (int.TryParse(Convert.ToString(e.Value), out idArticulo) && (sender as GridView).IsValidRowHandle((sender as GridView).FocusedRowHandle))
					{
						string select = "select count(1) from dat_articulo where IdEmpresa = " + Globales.IdEmpresa + " and IdArticulo = " + idArticulo;
						if (Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, select).ToString()) == 0)
						{
							e.ErrorText = AccesoMensajes.ObtenerTraduccion("NoExisteArticulo");
							e.Valid = false;
						}
						else
						{
							for (int i = 0; i < this.grvDatos.RowCount; i++)
							{
								if (i != (sender as GridView).FocusedRowHandle)
								{
									DataRowView row = this.grvDatos.GetRow(i) as DataRowView;
									if (row != null && Convert.ToString(row["IdArticulo"]) == Convert.ToString(idArticulo))
									{
										e.ErrorText = AccesoMensajes.ObtenerTraduccion("valorDuplicado");
										e.Valid = false;
										break;
									}
								}
							}
						}
					}
				}
				else if (this.gTeclaDirecta.Equals((sender as GridView).FocusedColumn))
				{
					(sender as GridView).ClearColumnErrors();
					int tecladirecta = 0;
					if (string.IsNullOrEmpty(Convert.ToString(e.Value)) && (sender as GridView).FocusedRowHandle >= 0)
					{
						e.ErrorText = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
						e.Valid = false;
					}
					else if (int.TryParse(Convert.ToString(e.Value), out tecladirecta) && (sender as GridView).IsValidRowHandle((sender as GridView).FocusedRowHandle))
					{
						// Key 0 may repeat, as in ValidarDatos.
						if (tecladirecta != 0)
						{
							for (int j = 0; j < this.grvDatos.RowCount; j++)
							{
								if (j != (sender as GridView).FocusedRowHandle)
								{
									DataRowView row2 = this.grvDatos.GetRow(j) as DataRowView;
									if (row2 != null && Convert.ToString(row2["TeclaDirecta"]) == Convert.ToString(tecladirecta))
									{
										e.ErrorText = AccesoMensajes.ObtenerTraduccion("valorDuplicado");
										e.Valid = false;
										break;
									}
								}
							}
						}
						if (e.Valid)
						{
							DataRowView rowActual = this.grvDatos.GetRow((sender as GridView).FocusedRowHandle) as DataRowView;
							if (rowActual != null)
							{
								int numEliminado = 0;
								// Only a real change of an existing numeric key is recorded, and
								// only once. For example, editing 5 to 8 adds 5.
								if (Convert.ToString(rowActual["TeclaDirecta"]) != Convert.ToString(tecladirecta) && int.TryParse(Convert.ToString(rowActual["TeclaDirecta"]), out numEliminado) && !this.lstTeclasDirectasABorrar.Contains(numEliminado))
								{
									this.lstTeclasDirectasABorrar.Add(numEliminado);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Wired to riBorrar. Existing rows become Deleted for ActualizarTeclasDirectas, and
		/// RefreshDataSource redraws the grid.
		/// </summary>
		private void riButton_Click(object sender, EventArgs e)
		{
			this.grvDatos.DeleteSelectedRows();
			this.grdDatos.RefreshDataSource();
		}

		private void btnVisorArticulos_MouseMove(object sender, MouseEventArgs e)
		{
			this.tooltip.SetToolTip(sender as Button, AccesoMensajes.ObtenerTraduccion("verArticulos"));
		}

		private void btnImprimirTeclado_MouseMove(object sender, MouseEventArgs e)
		{
			this.tooltip.SetToolTip(sender as Button, AccesoMensajes.ObtenerTraduccion("PrevisualizarTeclado"));
		}

		/// <summary>
		/// Opens the traditional keyboard list. The combo binding is removed while the list reloads
		/// and the selection is cleared, then added back, which sets the combo from the record
		/// again. A non-empty choice confirmed with OK is then selected.
		/// </summary>
		private void btnTecladoTradicional_Click(object sender, EventArgs e)
		{
			if (Globales.Config.PitidosAplicacion)
			{
				Console.Beep(Convert.ToInt32(Globales.Config.FrecuenciaPitidos), 80);
			}
			FrmBuscarManten lista = new FrmBuscarManten("Select IdTeclado, IdEmpresa, NombreTeclado, TipoTeclado, ImagenTeclado, MargenSuperior, MargenInferior, MargenDerecho, MargenIzquierdo, FuenteTecla, ColorFuente, TextoPLU, PintarVendedores, IdTablaTeclas, Modificado, Operacion, Usuario, TimeStamp from dat_teclado_tradicional WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ORDER BY IdTeclado", "dat_teclado_tradicional", "FrmTecladosTradicionales");
			lista.CommandBuilder = true;
			lista.Titulo = AccesoMensajes.ObtenerTraduccion("dat_teclado_tradicional_Titulo");
			lista.Seleccionado = this.cboTeclado.SelectedValue;
			DialogResult respuesta = lista.ShowDialog();
			if (this.cboTeclado.DataBindings["SelectedValue"] != null)
			{
				this.cboTeclado.DataBindings.Remove(this.cboTeclado.DataBindings["SelectedValue"]);
			}
			this.CargarTeclados();
			if (this.cboTeclado.DataBindings["SelectedValue"] == null)
			{
				this.cboTeclado.DataBindings.Add("SelectedValue", this.bmb, "IdTecladoTradicional");
			}
			if (respuesta == DialogResult.OK && !string.IsNullOrEmpty(Convert.ToString(lista.Seleccionado)))
			{
				this.cboTeclado.SelectedValue = lista.Seleccionado;
			}
		}

		/// <summary>
		/// Delegates to the base filter used for numeric fields.
		/// </summary>
		private void txtIdTeclado_KeyPress(object sender, KeyPressEventArgs e)
		{
			base.ctrlNumerico_KeyPress(sender, e);
		}

		/// <summary>
		/// Any committed row edit marks the grid as changed for saving and for the lost-changes
		/// prompt.
		/// </summary>
		private void grvDatos_RowUpdated(object sender, RowObjectEventArgs e)
		{
			modificadogrid = true;
		}

		/// <summary>
		/// Blocks leaving a row that lacks a key or an article, or whose article or positive key
		/// repeats another row. ItemArray[0] and [1] rely on the column order TeclaDirecta,
		/// IdArticulo in CargarTeclasDirectas's SELECT.
		/// </summary>
		private void grvDatos_BeforeLeaveRow(object sender, RowAllowEventArgs e)
		{
			if ((sender as GridView).IsValidRowHandle(e.RowHandle))
			{
				DataRowView rowActual = (sender as GridView).GetRow(e.RowHandle) as DataRowView;
				if (rowActual != null)
				{
					string tecDir = Convert.ToString(rowActual.Row.ItemArray[0]);
					string idArt = Convert.ToString(rowActual.Row.ItemArray[1]);
					if (string.IsNullOrEmpty(tecDir) || string.IsNullOrEmpty(idArt))
						e.Allow = false;
					else
					{
						Func<GridView, int, bool> del = delegate(GridView view, int fila)
						{
							DataRowView otroRow = view.GetRow(fila) as DataRowView;
							if (otroRow != null)
							{
								if (Convert.ToString(otroRow["IdArticulo"]) == idArt)
								{
									this.grvDatos.SetColumnError(this.gIdArticulo, AccesoMensajes.ObtenerTraduccion("valorDuplicado"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
									return false;
								}
								if (Convert.ToString(otroRow["TeclaDirecta"]) == tecDir && int.Parse(tecDir) > 0)
								{
									this.grvDatos.SetColumnError(this.gTeclaDirecta, AccesoMensajes.ObtenerTraduccion("valorDuplicado"), DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
									return false;
								}
							}
							return true;
						};
						for (int i = 0; i < this.grvDatos.RowCount; i++)
						{
							if (i != e.RowHandle && !del(this.grvDatos, i))
							{
								e.Allow = false;
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Only the Glyph (folder) button opens the file picker. The chosen path goes into
		/// LogoPantalla of the focused row, which marks it Modified so the save writes it to
		/// dat_articulo.
		/// </summary>
		private void riImageEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Kind == ButtonPredefines.Glyph)
			{
				OpenFileDialog oArchivo = new OpenFileDialog();
				oArchivo.Filter = "*.bmp, *.png, *.jpg, *.jpeg, *.gif|*.bmp;*.png;*.jpg;*.jpeg;*.gif";
				if (oArchivo.ShowDialog() == DialogResult.OK)
				{
					DataRow filaLogo = this.grvDatos.GetDataRow(this.grvDatos.FocusedRowHandle);
					if (filaLogo != null)
					{
						filaLogo["LogoPantalla"] = oArchivo.FileName;
					}
					this.grvDatos.RefreshEditor(true);
				}
			}
		}

		/// <summary>
		/// Reads the image for each row from its LogoPantalla path. Rows past the table's end,
		/// deleted rows, empty paths and missing files get no image.
		/// </summary>
		private void grvDatos_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			if (e.Column == this.gImagen)
			{
				if (e.IsGetData && this.dsTeclasDirectas.Tables[0].Rows.Count > e.ListSourceRowIndex && this.dsTeclasDirectas.Tables[0].Rows[e.ListSourceRowIndex].RowState != DataRowState.Deleted)
				{
					string rutaLogo = this.dsTeclasDirectas.Tables[0].Rows[e.ListSourceRowIndex]["LogoPantalla"].ToString();
					if (!string.IsNullOrEmpty(rutaLogo) && File.Exists(rutaLogo))
					{
						e.Value = FuncionesComunes.ObtenerDuplicadoImagen(rutaLogo);
					}
				}
			}
		}

		/// <summary>
		/// Cells on the row handle -2147483646 get a vertical yellow gradient while that row is not
		/// selected.
		/// </summary>
		private void grvDatos_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.RowHandle == -2147483646 && !this.grvDatos.IsRowSelected(e.RowHandle))
			{
				e.Appearance.BackColor2 = System.Drawing.Color.Yellow;
				e.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			}
		}

		/// <summary>
		/// Saves the layout first. With grid edits pending and no change on the bound record
		/// itself, the user must confirm the loss before the base navigates.
		/// </summary>
		protected override void btnNavegador_Click(object sender, EventArgs e)
		{
			this.GuardarDisenio();
			if (modificadogrid)
			{
				this.bmb.EndEdit();
				if ((this.bmb.Current as DataRowView).Row.RowState == DataRowState.Modified)
				{
					base.btnNavegador_Click(sender, e);
				}
				else if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("sePerderanLosCambios"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					base.btnNavegador_Click(sender, e);
				}
			}
			else
			{
				base.btnNavegador_Click(sender, e);
			}
		}

		/// <summary>
		/// Same pending-changes check as navigation, without saving the layout.
		/// </summary>
		protected override void bCancelar_Click(object sender, EventArgs e)
		{
			if (modificadogrid)
			{
				this.bmb.EndEdit();
				if ((this.bmb.Current as DataRowView).Row.RowState == DataRowState.Modified)
				{
					base.bCancelar_Click(sender, e);
				}
				else if (CustomMessageBox.Show(AccesoMensajes.ObtenerTraduccion("sePerderanLosCambios"), AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					base.bCancelar_Click(sender, e);
				}
			}
			else
			{
				base.bCancelar_Click(sender, e);
			}
		}

		/// <summary>
		/// Saves the grid layout, then lets the base accept the record.
		/// </summary>
		protected override void btnAceptar_Click(object sender, EventArgs e)
		{
			GuardarDisenio();
			base.btnAceptar_Click(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The grid adds new rows at the bottom, shows an auto-filter row and
		/// hides the group panel, and its columns appear in VisibleIndex order: delete, key,
		/// article, description, section name and image.
		/// </summary>
		private void InitializeComponent()
		{
			GridLevelNode gridLevelNode = new GridLevelNode();
			StyleFormatCondition styleFormatCondition = new StyleFormatCondition();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTeclasDirectas));
			SerializableAppearanceObject serializableAppearanceObject = new SerializableAppearanceObject();
			this.txtNombre = new System.Windows.Forms.TextBox();
			this.lblNombre = new System.Windows.Forms.Label();
			this.txtIdTeclado = new System.Windows.Forms.TextBox();
			this.lblIdTeclado = new System.Windows.Forms.Label();
			this.grdDatos = new DevExpress.XtraGrid.GridControl();
			this.grvDatos = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gBorrar = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riBorrar = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.gIdArticulo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemIdArticulo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gTeclaDirecta = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTeclaDirecta = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gIdSeccion = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gNombreSeccion = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gImagen = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riImageEdit = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
			this.riDateTime = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.riButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.riCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.btnVisorArticulos = new System.Windows.Forms.Button();
			this.btnImprimirTeclado = new System.Windows.Forms.Button();
			this.lblTeclado = new System.Windows.Forms.Label();
			this.cboTeclado = new System.Windows.Forms.ComboBox();
			this.btnTecladoTradicional = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			this.panelOperacion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riBorrar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemIdArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTeclaDirecta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riImageEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riDateTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riDateTime.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riCheck)).BeginInit();
			base.SuspendLayout();
			this.lblTitulo.Size = new System.Drawing.Size(715, 46);
			this.lblTitulo.Text = "Teclados";
			this.panelOperacion.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom));
			this.panelOperacion.Location = new System.Drawing.Point(0, 663);
			this.panelOperacion.Size = new System.Drawing.Size(712, 41);
			this.lblOperacionRegistro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblOperacionRegistro.Location = new System.Drawing.Point(455, 49);
			this.lblOperacionRegistro.Size = new System.Drawing.Size(257, 36);
			this.chkEnvioAutom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkEnvioAutom.Location = new System.Drawing.Point(611, 49);
			this.txtNombre.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtNombre.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtNombre.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtNombre.Location = new System.Drawing.Point(197, 145);
			this.txtNombre.MaxLength = 100;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(491, 32);
			this.txtNombre.TabIndex = 70;
			this.lblNombre.AutoEllipsis = true;
			this.lblNombre.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombre.Location = new System.Drawing.Point(26, 148);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(165, 24);
			this.lblNombre.TabIndex = 72;
			this.lblNombre.Text = "Nombre:";
			this.txtIdTeclado.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtIdTeclado.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtIdTeclado.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtIdTeclado.Location = new System.Drawing.Point(197, 103);
			this.txtIdTeclado.MaxLength = 10;
			this.txtIdTeclado.Name = "txtIdTeclado";
			this.txtIdTeclado.Size = new System.Drawing.Size(145, 32);
			this.txtIdTeclado.TabIndex = 69;
			this.txtIdTeclado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIdTeclado_KeyPress);
			this.lblIdTeclado.AutoEllipsis = true;
			this.lblIdTeclado.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIdTeclado.Location = new System.Drawing.Point(26, 106);
			this.lblIdTeclado.Name = "lblIdTeclado";
			this.lblIdTeclado.Size = new System.Drawing.Size(165, 24);
			this.lblIdTeclado.TabIndex = 71;
			this.lblIdTeclado.Text = "Código:";
			this.grdDatos.AllowDrop = true;
			this.grdDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
			gridLevelNode.RelationName = "Level1";
			this.grdDatos.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode });
			this.grdDatos.Location = new System.Drawing.Point(28, 280);
			this.grdDatos.LookAndFeel.SkinName = "Black";
			this.grdDatos.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdDatos.MainView = this.grvDatos;
			this.grdDatos.Name = "grdDatos";
			this.grdDatos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.riDateTime, this.riButton, this.riBorrar, this.riCheck, this.repositoryItemIdArticulo, this.repositoryItemTeclaDirecta, this.riImageEdit });
			this.grdDatos.Size = new System.Drawing.Size(658, 355);
			this.grdDatos.TabIndex = 170;
			this.grdDatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvDatos });
			this.grdDatos.DragOver += new System.Windows.Forms.DragEventHandler(this.grdDatos_DragOver);
			this.grdDatos.DragDrop += new System.Windows.Forms.DragEventHandler(this.grdDatos_DragDrop);
			this.grvDatos.AppearancePrint.EvenRow.BackColor = System.Drawing.Color.AliceBlue;
			this.grvDatos.AppearancePrint.EvenRow.Options.UseBackColor = true;
			this.grvDatos.AppearancePrint.OddRow.BackColor = System.Drawing.Color.LightBlue;
			this.grvDatos.AppearancePrint.OddRow.Options.UseBackColor = true;
			this.grvDatos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gBorrar,
            this.gIdArticulo,
            this.gDescripcion,
            this.gTeclaDirecta,
            this.gIdSeccion,
            this.gNombreSeccion,
            this.gImagen});
			this.grvDatos.DetailHeight = 1000;
			styleFormatCondition.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Strikeout);
			styleFormatCondition.Appearance.ForeColor = System.Drawing.Color.DarkGray;
			styleFormatCondition.Appearance.Options.UseFont = true;
			styleFormatCondition.Appearance.Options.UseForeColor = true;
			styleFormatCondition.ApplyToRow = true;
			styleFormatCondition.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
			styleFormatCondition.Value1 = "B";
			this.grvDatos.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] { styleFormatCondition });
			this.grvDatos.GridControl = this.grdDatos;
			this.grvDatos.Name = "grvDatos";
			this.grvDatos.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			this.grvDatos.OptionsCustomization.AllowQuickHideColumns = false;
			this.grvDatos.OptionsMenu.EnableColumnMenu = false;
			this.grvDatos.OptionsPrint.EnableAppearanceEvenRow = true;
			this.grvDatos.OptionsPrint.EnableAppearanceOddRow = true;
			this.grvDatos.OptionsPrint.PrintDetails = true;
			this.grvDatos.OptionsPrint.PrintFilterInfo = true;
			this.grvDatos.OptionsPrint.UsePrintStyles = true;
			this.grvDatos.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.grvDatos.OptionsView.ShowAutoFilterRow = true;
			this.grvDatos.OptionsView.ShowGroupPanel = false;
			this.grvDatos.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.grvDatos_CustomUnboundColumnData);
			this.grvDatos.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.grvDatos_ValidatingEditor);
			this.grvDatos.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grvDatos_CustomDrawCell);
			this.grvDatos.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.grvDatos_RowUpdated);
			this.grvDatos.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.grvDatos_BeforeLeaveRow);
			this.gBorrar.Caption = "Borrar";
			this.gBorrar.ColumnEdit = this.riBorrar;
			this.gBorrar.FieldName = "columnLBorrar";
			this.gBorrar.MinWidth = 64;
			this.gBorrar.Name = "gBorrar";
			this.gBorrar.Visible = true;
			this.gBorrar.VisibleIndex = 0;
			this.gBorrar.Width = 64;
			this.riBorrar.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", 45, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("riBorrar.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject, "", null, null, true) });
			this.riBorrar.LookAndFeel.SkinName = "The Asphalt World";
			this.riBorrar.LookAndFeel.UseDefaultLookAndFeel = false;
			this.riBorrar.Name = "riBorrar";
			this.riBorrar.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.riBorrar.Click += new System.EventHandler(this.riButton_Click);
			this.gIdArticulo.AppearanceCell.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.gIdArticulo.AppearanceCell.Options.UseBackColor = true;
			this.gIdArticulo.Caption = "Id. Artículo";
			this.gIdArticulo.ColumnEdit = this.repositoryItemIdArticulo;
			this.gIdArticulo.FieldName = "IdArticulo";
			this.gIdArticulo.Name = "gIdArticulo";
			this.gIdArticulo.Visible = true;
			this.gIdArticulo.VisibleIndex = 2;
			this.gIdArticulo.Width = 81;
			this.repositoryItemIdArticulo.AutoHeight = false;
			this.repositoryItemIdArticulo.Mask.EditMask = "\\d{0,11}";
			this.repositoryItemIdArticulo.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.repositoryItemIdArticulo.MaxLength = 10;
			this.repositoryItemIdArticulo.Name = "repositoryItemIdArticulo";
			this.repositoryItemIdArticulo.EditValueChanged += new System.EventHandler(this.repositoryItemIdArticulo_EditValueChanged);
			this.gDescripcion.Caption = "Descripción";
			this.gDescripcion.FieldName = "Descripcion";
			this.gDescripcion.Name = "gDescripcion";
			this.gDescripcion.OptionsColumn.AllowEdit = false;
			this.gDescripcion.Visible = true;
			this.gDescripcion.VisibleIndex = 3;
			this.gDescripcion.Width = 197;
			this.gTeclaDirecta.AppearanceCell.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.gTeclaDirecta.AppearanceCell.Options.UseBackColor = true;
			this.gTeclaDirecta.Caption = "Tecla directa";
			this.gTeclaDirecta.ColumnEdit = this.repositoryItemTeclaDirecta;
			this.gTeclaDirecta.FieldName = "TeclaDirecta";
			this.gTeclaDirecta.Name = "gTeclaDirecta";
			this.gTeclaDirecta.Visible = true;
			this.gTeclaDirecta.VisibleIndex = 1;
			this.repositoryItemTeclaDirecta.AutoHeight = false;
			this.repositoryItemTeclaDirecta.Mask.EditMask = "([0-9]|[1-9][0-9]|[1-9][0-9][0-9])";
			this.repositoryItemTeclaDirecta.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.repositoryItemTeclaDirecta.MaxLength = 10;
			this.repositoryItemTeclaDirecta.Name = "repositoryItemTeclaDirecta";
			this.gIdSeccion.Caption = "IdSeccion";
			this.gIdSeccion.FieldName = "IdSeccion";
			this.gIdSeccion.Name = "gIdSeccion";
			this.gNombreSeccion.Caption = "NombreSeccion";
			this.gNombreSeccion.FieldName = "NombreSeccion";
			this.gNombreSeccion.Name = "gNombreSeccion";
			this.gNombreSeccion.OptionsColumn.AllowEdit = false;
			this.gNombreSeccion.Visible = true;
			this.gNombreSeccion.VisibleIndex = 4;
			this.gNombreSeccion.Width = 97;
			this.gImagen.Caption = "Imagen";
			this.gImagen.ColumnEdit = this.riImageEdit;
			this.gImagen.FieldName = "Logo";
			this.gImagen.Name = "gImagen";
			this.gImagen.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.gImagen.UnboundType = DevExpress.Data.UnboundColumnType.Object;
			this.gImagen.Visible = true;
			this.gImagen.VisibleIndex = 5;
			this.riImageEdit.AutoHeight = false;
			this.riImageEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.riImageEdit.LookAndFeel.UseDefaultLookAndFeel = false;
			this.riImageEdit.LookAndFeel.UseWindowsXPTheme = true;
			this.riImageEdit.Name = "riImageEdit";
			this.riImageEdit.ShowMenu = false;
			this.riImageEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
			this.riImageEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riImageEdit_ButtonClick);
			this.riDateTime.AutoHeight = false;
			this.riDateTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.riDateTime.Name = "riDateTime";
			this.riDateTime.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton()});
			this.riButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton()});
			this.riButton.LookAndFeel.SkinName = "The Asphalt World";
			this.riButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this.riButton.Name = "riButton";
			this.riButton.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.riCheck.AutoWidth = true;
			this.riCheck.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this.riCheck.Name = "riCheck";
			this.riCheck.PictureChecked = global::Mantenimientos.Properties.Resources.check16x16;
			this.riCheck.PictureUnchecked = global::Mantenimientos.Properties.Resources.delete16x16;
			this.riCheck.ReadOnly = true;
			this.riCheck.ValueChecked = "1";
			this.riCheck.ValueUnchecked = "0";
			this.btnVisorArticulos.Image = global::Mantenimientos.Properties.Resources.find;
			this.btnVisorArticulos.Location = new System.Drawing.Point(30, 234);
			this.btnVisorArticulos.Name = "btnVisorArticulos";
			this.btnVisorArticulos.Size = new System.Drawing.Size(137, 40);
			this.btnVisorArticulos.TabIndex = 169;
			this.btnVisorArticulos.UseVisualStyleBackColor = true;
			this.btnVisorArticulos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnVisorArticulos_MouseMove);
			this.btnVisorArticulos.Click += new System.EventHandler(this.btnVisorArticulos_Click);
			this.btnImprimirTeclado.Image = global::Mantenimientos.Properties.Resources.printer_view;
			this.btnImprimirTeclado.Location = new System.Drawing.Point(641, 184);
			this.btnImprimirTeclado.Name = "btnImprimirTeclado";
			this.btnImprimirTeclado.Size = new System.Drawing.Size(47, 40);
			this.btnImprimirTeclado.TabIndex = 175;
			this.btnImprimirTeclado.UseVisualStyleBackColor = true;
			this.btnImprimirTeclado.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnImprimirTeclado_MouseMove);
			this.btnImprimirTeclado.Click += new System.EventHandler(this.btnImprimirTeclado_Click);
			this.lblTeclado.AutoEllipsis = true;
			this.lblTeclado.Font = new System.Drawing.Font("Arial", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTeclado.Location = new System.Drawing.Point(26, 190);
			this.lblTeclado.Name = "lblTeclado";
			this.lblTeclado.Size = new System.Drawing.Size(165, 24);
			this.lblTeclado.TabIndex = 176;
			this.lblTeclado.Text = "Teclado:";
			this.cboTeclado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTeclado.Font = new System.Drawing.Font("Arial", 15.75f);
			this.cboTeclado.FormattingEnabled = true;
			this.cboTeclado.Location = new System.Drawing.Point(197, 187);
			this.cboTeclado.Name = "cboTeclado";
			this.cboTeclado.Size = new System.Drawing.Size(399, 32);
			this.cboTeclado.TabIndex = 177;
			this.btnTecladoTradicional.Image = global::Mantenimientos.Properties.Resources.replace2;
			this.btnTecladoTradicional.Location = new System.Drawing.Point(601, 189);
			this.btnTecladoTradicional.Name = "btnTecladoTradicional";
			this.btnTecladoTradicional.Size = new System.Drawing.Size(34, 31);
			this.btnTecladoTradicional.TabIndex = 178;
			this.btnTecladoTradicional.Tag = "";
			this.btnTecladoTradicional.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnTecladoTradicional.UseVisualStyleBackColor = true;
			this.btnTecladoTradicional.Click += new System.EventHandler(this.btnTecladoTradicional_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightGray;
			base.ClientSize = new System.Drawing.Size(715, 705);
			base.Controls.Add(this.btnTecladoTradicional);
			base.Controls.Add(this.cboTeclado);
			base.Controls.Add(this.lblTeclado);
			base.Controls.Add(this.btnImprimirTeclado);
			base.Controls.Add(this.grdDatos);
			base.Controls.Add(this.btnVisorArticulos);
			base.Controls.Add(this.txtNombre);
			base.Controls.Add(this.lblNombre);
			base.Controls.Add(this.txtIdTeclado);
			base.Controls.Add(this.lblIdTeclado);
			base.Name = "FrmTeclasDirectas";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			base.Controls.SetChildIndex(this.panelOperacion, 0);
			base.Controls.SetChildIndex(this.chkEnvioAutom, 0);
			base.Controls.SetChildIndex(this.lblTitulo, 0);
			base.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
			base.Controls.SetChildIndex(this.lblIdTeclado, 0);
			base.Controls.SetChildIndex(this.txtIdTeclado, 0);
			base.Controls.SetChildIndex(this.lblNombre, 0);
			base.Controls.SetChildIndex(this.txtNombre, 0);
			base.Controls.SetChildIndex(this.btnVisorArticulos, 0);
			base.Controls.SetChildIndex(this.grdDatos, 0);
			base.Controls.SetChildIndex(this.btnImprimirTeclado, 0);
			base.Controls.SetChildIndex(this.lblTeclado, 0);
			base.Controls.SetChildIndex(this.cboTeclado, 0);
			base.Controls.SetChildIndex(this.btnTecladoTradicional, 0);
			((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			this.panelOperacion.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riBorrar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemIdArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTeclaDirecta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riImageEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riDateTime.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riDateTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riCheck)).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
