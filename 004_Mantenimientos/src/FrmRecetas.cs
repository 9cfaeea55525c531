/*
 * Edits one recipe row of dat_receta and its text lines by filling in the hooks of the
 * frmHijoDetalle base for the operations Alta, Copiar, Modificacion, Baja and Visualizar.
 * CargarOtrosDatos fills the combo lists and VincularDatos binds them to the current row through
 * bmb. InicializarVariables then loads the lines into dtLineasReceta, a table of at least 39 rows
 * shown in grdTextoLineas. Editing a line sets modificadoLineas, and saves rewrite the lines only
 * when that flag is set; every insert, update or delete is then queued per scale in dat_receta_t_b
 * by GuardarOtros. Changing mode, font or magnification recalculates the characters-per-line hint
 * through CalcularCaracteres.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SolmeZo;
using GarbeLor;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Mantenimientos.Logos;
using Mantenimientos.Properties;
using DevExpress.XtraEditors;

namespace Mantenimientos
{
	public class FrmRecetas : SolmeZo.frmHijoDetalle
	{
		public FrmRecetas()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Opens the form for one operation on the row filaActual of tabla in ds; the base keeps
		/// these values as OperacionPantalla, dsPantalla, tablaPantalla and filaActualPantalla.
		/// </summary>
		public FrmRecetas(string Operacion, DataSet ds, DbDataAdapter da, string tabla, int filaActual) : base(Operacion, ds, da, tabla, filaActual)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Same as the row-index constructor, but the base gets the grid view instead of a row
		/// number.
		/// </summary>
		public FrmRecetas(string Operacion, DataSet ds, DbDataAdapter da, string tabla, DevExpress.XtraGrid.Views.Grid.GridView vista) : base(Operacion, ds, da, tabla, vista)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Translation keys are built from tablaPantalla plus a suffix, and field labels get the
		/// "dosPuntos" text appended to them.
		/// </summary>
		public override void TraducirPantalla()
		{
			base.TraducirPantalla();
			lblTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Titulo");
			lblIdReceta.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_IdReceta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			grupoTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_TituloReceta");
			lblModoTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Modo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblFuenteTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Fuente") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblMagnificacionTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Magnificacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblMaximoTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_MaximoTitulo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblTextoTitulo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Texto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

			grupoLineas.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_LineasReceta");
			lblModoLinea.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Modo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblFuenteLinea.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Fuente") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblMagnificacionLinea.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Magnificacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblMaximoLinea.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_MaximoLinea") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblTextoLinea.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Texto") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

			grupoLogo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_LogoReceta");
			lblModoLogo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Modo") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblNumeroLogo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_LogoReceta") + AccesoMensajes.ObtenerTraduccion("dosPuntos");
			lblRotacionLogo.Text = AccesoMensajes.ObtenerTraduccion(tablaPantalla + "_Rotacion") + AccesoMensajes.ObtenerTraduccion("dosPuntos");

			gbNombreBN.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_NombreBmp");
			string texto = AccesoMensajes.ObtenerTraduccion("Gama500");
			// With Globales.EsValrorex the 500 band caption comes from Globales.modelo500_Valrorex
			// instead of the translation.
			if (Globales.EsValrorex)
			{
				texto = Globales.modelo500_Valrorex;
			}
			gb500BN.Caption = texto;
			gbLBN.Caption = AccesoMensajes.ObtenerTraduccion("dat_logos_BmpL");

			// A custom format string makes the order cells show the translated word, the colon
			// text and then the value in place of {0}.
			this.gcOrden500.DisplayFormat.FormatString = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " {0}";
			this.gcOrden500.DisplayFormat.FormatType = FormatType.Custom;
			this.gcOrdenL.DisplayFormat.FormatString = AccesoMensajes.ObtenerTraduccion("dat_logos_Orden") + AccesoMensajes.ObtenerTraduccion("dosPuntos") + " {0}";
			this.gcOrdenL.DisplayFormat.FormatType = FormatType.Custom;

			gcNumeroLinea.Caption = AccesoMensajes.ObtenerTraduccion("Linea");
			gcTextoLinea.Caption = AccesoMensajes.ObtenerTraduccion("dat_receta_TextoLineas");
		}

		/// <summary>
		/// Title and lines get the full mode list (0–7), but the logo gets only 0–4. The line
		/// magnification list goes to gbLinea, which is a ComboBox despite its prefix.
		/// </summary>
		public override void CargarOtrosDatos()
		{
			try
			{
				CargarModoReceta(false, cboModoTitulo);
				CargarFuenteReceta(cboFuenteTitulo);
				CargarMagnificacionReceta(cboMagnificacionTitulo);

				CargarModoReceta(false, cboModoLinea);
				CargarFuenteReceta(cboFuenteLinea);
				CargarMagnificacionReceta(gbLinea);

				CargarModoReceta(true, cboModoLogo);
				CargarLogos();
				CargarRotacionReceta(cboRotacionLogo);
			}
			catch (Exception ex)
			{
				// Rethrowing with "throw ex" resets the stack trace to this line.
				throw ex;
			}
		}

		/// <summary>
		/// The column DefaultValue of 0 is set before each binding, so a newly added row starts
		/// with the first entry of each list selected rather than with DBNull.
		/// </summary>
		public override void VincularDatos()
		{
			bmb = new BindingSource();
			bmb.DataSource = dsPantalla;
			bmb.DataMember = tablaPantalla;
			// ParseEnteros from the base converts the typed text back to an integer before it is
			// written to IdReceta.
			this.txtIdReceta.DataBindings.Add("Text", bmb, "IdReceta").Parse += new ConvertEventHandler(base.ParseEnteros);
			dsPantalla.Tables[tablaPantalla].Columns["ModoTitulo"].DefaultValue = 0;
			cboModoTitulo.DataBindings.Add("SelectedValue", bmb, "ModoTitulo");
			dsPantalla.Tables[tablaPantalla].Columns["FuenteTitulo"].DefaultValue = 0;
			cboFuenteTitulo.DataBindings.Add("SelectedValue", bmb, "FuenteTitulo");
			dsPantalla.Tables[tablaPantalla].Columns["MagnificacionTitulo"].DefaultValue = 0;
			cboMagnificacionTitulo.DataBindings.Add("SelectedValue", bmb, "MagnificacionTitulo");
			txtTextoTitulo.DataBindings.Add("Text", bmb, "TextoTitulo");
			dsPantalla.Tables[tablaPantalla].Columns["ModoLineas"].DefaultValue = 0;
			cboModoLinea.DataBindings.Add("SelectedValue", bmb, "ModoLineas");
			dsPantalla.Tables[tablaPantalla].Columns["FuenteLineas"].DefaultValue = 0;
			cboFuenteLinea.DataBindings.Add("SelectedValue", bmb, "FuenteLineas");
			dsPantalla.Tables[tablaPantalla].Columns["MagnificacionLineas"].DefaultValue = 0;
			gbLinea.DataBindings.Add("SelectedValue", bmb, "MagnificacionLineas");
			dsPantalla.Tables[tablaPantalla].Columns["ModoLogo"].DefaultValue = 0;
			cboModoLogo.DataBindings.Add("SelectedValue", bmb, "ModoLogo");
			// IdLogo binds through EditValue, and the blank first row that CargarLogos adds lets
			// the logo be left empty as DBNull.
			cboLogo.DataBindings.Add("EditValue", bmb, "IdLogo");
			dsPantalla.Tables[tablaPantalla].Columns["RotacionLogo"].DefaultValue = 0;
			cboRotacionLogo.DataBindings.Add("SelectedValue", bmb, "RotacionLogo");
		}

		/// <summary>
		/// Only in Modificacion is the key box locked, so an existing recipe cannot be renamed;
		/// Alta and Copiar leave it editable and Baja changes nothing here.
		/// </summary>
		public override void BloquearClaves()
		{
			string operacionPantalla = OperacionPantalla;
			if (operacionPantalla != null)
			{
				if (!(operacionPantalla == "Baja"))
				{
					if (operacionPantalla == "Modificacion")
					{
						txtIdReceta.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// For Alta and Copiar, proposes the lowest recipe id from 1 to Constantes.LimiteRecetas
		/// not yet used by this company. For example, with ids 1, 2 and 4 taken, 3 is proposed.
		/// </summary>
		public override void CalcularDatos()
		{
			try
			{
				string operacionPantalla = OperacionPantalla;
				if (operacionPantalla != null)
				{
					if (operacionPantalla == "Alta" || operacionPantalla == "Copiar")
					{
						// A single query loads every used id, and DataTable.Select then tests each
						// candidate in memory.
						DataTable dataTable = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, "SELECT DISTINCT(IdReceta) FROM dat_receta WHERE IdEmpresa = " + Globales.IdEmpresa)
							.Tables[0];
						int idLibre = -1;
						for (int i = 1; i <= Constantes.LimiteRecetas; i++)
						{
							if (dataTable.Select("IdReceta=" + i).Length == 0)
							{
								idLibre = i;
								break;
							}
						}
						// When every id is taken, "-1" is written to the box before
						// SinCodigosLibresException is thrown.
						txtIdReceta.Text = System.Convert.ToString(idLibre);
						if (idLibre < 0)
						{
							throw new SinCodigosLibresException();
						}
					}
				}
			}
			catch (AbrirConexionException ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Relies on txtIdReceta already holding the id. An empty or non-numeric box leaves idReceta at
		/// 0, so no lines are loaded and the grid stays unbound.
		/// </summary>
		public override void InicializarVariables()
		{
			int idReceta;
			if (!string.IsNullOrEmpty(txtIdReceta.Text))
			{
				int.TryParse(txtIdReceta.Text, out idReceta);
			}
			else
			{
				idReceta = 0;
			}
			int idRecetaOrigen = 0;
			if (this.OperacionPantalla == "Copiar")
			{
				// For Copiar the lines come from the source row's IdReceta (idRecetaOrigen), not from the
				// new id in the box.
				int.TryParse(System.Convert.ToString(dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]["IdReceta"]), out idRecetaOrigen);
			}
			if (idReceta > 0)
			{
				if (OperacionPantalla == "Copiar")
				{
					dtLineasReceta = CargarLineasReceta(idRecetaOrigen);
				}
				else
				{
					dtLineasReceta = CargarLineasReceta(idReceta);
				}
				grdTextoLineas.DataSource = dtLineasReceta;
				if (OperacionPantalla == "Copiar")
				{
					// A copy must store the source lines under the new id, so the flag is forced
					// on and GuardaDetalleLineasReceta will write them even if the user edits
					// nothing.
					modificadoLineas = true;
					return;
				}
				modificadoLineas = false;
			}
		}

		/// <summary>
		/// Returns false to stop the operation. Error-provider marks go on txtIdReceta, and any
		/// text collected is also shown in one message box at the end.
		/// </summary>
		public override bool ValidarDatos(string Operacion)
		{
			bool result = true;
			try
			{
				string mensaje = string.Empty;
				error.SetError(txtIdReceta, string.Empty);
				string operacion = Operacion;
				if (operacion != null)
				{
					if (operacion == "Alta" || operacion == "Copiar")
					{
						if (string.IsNullOrEmpty(txtIdReceta.Text))
						{
							mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
							error.SetError(txtIdReceta, mensaje);
							txtIdReceta.Focus();
							// The required-field message replaces the shorter one, so the box
							// shows the field name in place of "[]".
							mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_receta_IdReceta"));
							result = false;
						}
						else
						{
							int idReceta = 0;
							int.TryParse(txtIdReceta.Text, out idReceta);
							// The id must not already exist for this company, and it must lie
							// between 1 and Constantes.LimiteRecetas; non-numeric text parses to 0
							// and fails the range check.
							string sql = "SELECT count(1) FROM dat_receta WHERE IdEmpresa = " + Globales.IdEmpresa + " and IdReceta=" + idReceta;
							if (System.Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql).ToString()) > 0)
							{
								mensaje = AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
								error.SetError(txtIdReceta, mensaje);
								txtIdReceta.Focus();
								result = false;
							}
							else
							{
								int idIntroducido = 0;
								int.TryParse(txtIdReceta.Text, out idIntroducido);
								// For example, with a limit of 99, both 0 and 100 are rejected and
								// the limit is shown in the message.
								if (idIntroducido > Constantes.LimiteRecetas || idIntroducido == 0)
								{
									mensaje = AccesoMensajes.ObtenerTraduccion("MaximoValor") + " " + Constantes.LimiteRecetas;
									error.SetError(txtIdReceta, mensaje);
									txtIdReceta.Focus();
									result = false;
								}
							}
						}
					}
					else if (operacion == "Modificacion")
					{
						if (string.IsNullOrEmpty(txtIdReceta.Text))
						{
							mensaje = AccesoMensajes.ObtenerTraduccion("campoObligatorio");
							error.SetError(txtIdReceta, mensaje);
							txtIdReceta.Focus();
							mensaje = AccesoMensajes.ObtenerTraduccion("elCampoEsObligatorio").Replace("[]", AccesoMensajes.ObtenerTraduccion("dat_receta_IdReceta"));
							result = false;
						}
					}
					else if (operacion == "Baja")
					{
						string sql = string.Empty;
						TablasDependientes = string.Empty;
						int idReceta = 0;
						int.TryParse(txtIdReceta.Text, out idReceta);
						// Counts articles of this company that use the recipe and are not pending
						// deletion (Modificado = 0, or Modificado = 1 with an operation other than
						// 'B').
						sql = "SELECT count(1) FROM dat_articulo WHERE IdEmpresa = " + Globales.IdEmpresa + " AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) and IdReceta=" + idReceta;
						if (System.Convert.ToInt32(AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, sql).ToString()) > 0)
						{
							result = false;
							// When articles depend on the recipe, the outcome is whatever
							// FrmConfirmacionBorrado.Borrar returns for the current row; with no
							// dependents the deletion goes ahead.
							result = FrmConfirmacionBorrado.Borrar(tablaPantalla, dsPantalla.Tables[tablaPantalla].Rows[filaActualPantalla]);
						}
					}
				}
				if (!string.IsNullOrEmpty(mensaje))
				{
					CustomMessageBox.Show(mensaje, AccesoMensajes.ObtenerTraduccion("Titulo_Aplicacion"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			catch (AbrirConexionException ex)
			{
				throw ex;
			}
			return result;
		}

		/// <summary>
		/// Lines are saved before the scale queue entry is written, so the queued change covers the
		/// new lines. GuardaDetalleLineasReceta skips the save when nothing in the lines changed.
		/// </summary>
		public override void OtrasInserciones()
		{
			GuardaDetalleLineasReceta();
			GuardarOtros("A");
		}

		public override void OtrasActualizaciones()
		{
			GuardaDetalleLineasReceta();
			GuardarOtros("M");
		}

		/// <summary>
		/// Lines are deleted explicitly by company and recipe, then a 'B' entry is queued for every
		/// scale.
		/// </summary>
		public override void OtrosBorrados()
		{
			int idReceta = 0;
			int.TryParse(txtIdReceta.Text, out idReceta);
			AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, string.Concat(new object[]
			{
				"delete from dat_receta_lineas WHERE IdEmpresa = ",
				Globales.IdEmpresa,
				" AND IdReceta = ",
				idReceta,
				";"
			}));
			GuardarOtros("B");
		}

		public override void vaciarErrores()
		{
			error.SetError(txtIdReceta, string.Empty);
		}

		/// <summary>
		/// Alta, Copiar and Modificacion fail the first test and change nothing here. Baja only
		/// disables the lines grid, Visualizar defers to the base, and any other or null operation
		/// does nothing.
		/// </summary>
		public override void HabilitarControles()
		{
			string operacionPantalla = OperacionPantalla;
			if (operacionPantalla != null)
			{
				if (!(operacionPantalla == "Alta") && !(operacionPantalla == "Copiar") && !(operacionPantalla == "Modificacion"))
				{
					if (!(operacionPantalla == "Baja"))
					{
						if (!(operacionPantalla == "Visualizar"))
						{
							return;
						}
					}
					else
					{
						grdTextoLineas.Enabled = false;
						return;
					}
					base.HabilitarControles();
				}
			}
		}

		/// <summary>
		/// Builds a fixed list of string values "0".."4", plus "5".."7" when the list is not for
		/// the logo. Each display text is the value, a hyphen and its translation.
		/// </summary>
		private void CargarModoReceta(bool esLogo, ComboBox cboModo)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(new DataTable());
			dataSet.Tables[0].Columns.Add(new DataColumn("Modo"));
			dataSet.Tables[0].Columns.Add(new DataColumn("TextoModo"));
			DataRow dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "0";
			dataRow[1] = "0- " + AccesoMensajes.ObtenerTraduccion("Receta_NoImprimir");
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "1";
			dataRow[1] = "1- " + AccesoMensajes.ObtenerTraduccion("Receta_Normal");
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "2";
			dataRow[1] = "2- " + AccesoMensajes.ObtenerTraduccion("Receta_Inverso");
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "3";
			dataRow[1] = "3- " + AccesoMensajes.ObtenerTraduccion("Receta_SombraFuerte");
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "4";
			dataRow[1] = "4- " + AccesoMensajes.ObtenerTraduccion("Receta_SombraSuave");
			dataSet.Tables[0].Rows.Add(dataRow);
			if (!esLogo)
			{
				dataRow = dataSet.Tables[0].NewRow();
				dataRow[0] = "5";
				dataRow[1] = "5- " + AccesoMensajes.ObtenerTraduccion("Receta_Subrayado");
				dataSet.Tables[0].Rows.Add(dataRow);
				dataRow = dataSet.Tables[0].NewRow();
				dataRow[0] = "6";
				dataRow[1] = "6- " + AccesoMensajes.ObtenerTraduccion("Receta_Enmarcado");
				dataSet.Tables[0].Rows.Add(dataRow);
				dataRow = dataSet.Tables[0].NewRow();
				dataRow[0] = "7";
				dataRow[1] = "7- " + AccesoMensajes.ObtenerTraduccion("Receta_Tachado");
				dataSet.Tables[0].Rows.Add(dataRow);
			}
			// ValueMember and DisplayMember are set before DataSource, so the list binds with the
			// right columns from the start.
			cboModo.ValueMember = dataSet.Tables[0].Columns["Modo"].ToString();
			cboModo.DisplayMember = dataSet.Tables[0].Columns["TextoModo"].ToString();
			cboModo.DataSource = dataSet.Tables[0];
		}

		/// <summary>
		/// Font entries come from sys_tipo_fuente for this company, and each display text is "id -
		/// representation".
		/// </summary>
		private void CargarFuenteReceta(ComboBox cboFuente)
		{
			string selectCommandText = "select IdFuente as Fuente, CONCAT(CAST(IdFuente AS CHAR CHARACTER SET utf8), ' - ', Representacion) as TextoFuente  from sys_tipo_fuente WHERE IdEmpresa = " + Globales.IdEmpresa + ";";
			DataSet dataSet = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, selectCommandText);
			foreach (DataRow dataRow in dataSet.Tables[0].Rows)
			{
				// The text is lowercased and split on '-'; the part after the first hyphen is
				// trimmed and used as a translation key. The " - " added by the query guarantees
				// that part exists, and text after a second hyphen is dropped.
				string[] partes = dataRow["TextoFuente"].ToString().ToLower().Split(new char[]
				{
					'-'
				});
				dataRow["TextoFuente"] = partes[0].Trim() + " - " + AccesoMensajes.ObtenerTraduccion(partes[1].Trim());
			}
			// AcceptChanges marks the rewritten rows as unchanged, so the list table carries no
			// pending edits.
			dataSet.AcceptChanges();
			cboFuente.ValueMember = dataSet.Tables[0].Columns["Fuente"].ToString();
			cboFuente.DisplayMember = dataSet.Tables[0].Columns["TextoFuente"].ToString();
			cboFuente.DataSource = dataSet.Tables[0];
		}

		/// <summary>
		/// Magnification values "0".."14" with fixed labels of the form "AxB". CalcularCaracteres
		/// uses the first number of each label as its width factor.
		/// </summary>
		private void CargarMagnificacionReceta(ComboBox cboMagnificacion)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(new DataTable());
			dataSet.Tables[0].Columns.Add(new DataColumn("Magnificacion"));
			dataSet.Tables[0].Columns.Add(new DataColumn("TextoMagnificacion"));
			DataRow dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "0";
			dataRow[1] = "0- 1x1";
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "1";
			dataRow[1] = "1- 2x2";
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "2";
			dataRow[1] = "2- 3x3";
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "3";
			dataRow[1] = "3- 4x4";
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "4";
			dataRow[1] = "4- 5x5";
			dataSet.Tables[0].Rows.Add(dataRow);

			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "5";
			dataRow[1] = "5- 1x2";
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "6";
			dataRow[1] = "6- 2x1";
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "7";
			dataRow[1] = "7- 2x3";
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "8";
			dataRow[1] = "8- 3x2";
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "9";
			dataRow[1] = "9- 4x3";
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "10";
			dataRow[1] = "10- 3x4";
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "11";
			dataRow[1] = "11- 5x4";
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "12";
			dataRow[1] = "12- 4x5";
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "13";
			dataRow[1] = "13- 2x4";
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "14";
			dataRow[1] = "14- 2x5";
			dataSet.Tables[0].Rows.Add(dataRow);
			cboMagnificacion.ValueMember = dataSet.Tables[0].Columns["Magnificacion"].ToString();
			cboMagnificacion.DisplayMember = dataSet.Tables[0].Columns["TextoMagnificacion"].ToString();
			cboMagnificacion.DataSource = dataSet.Tables[0];
		}

		/// <summary>
		/// Rotation values "0".."3", each shown with its translated label.
		/// </summary>
		private void CargarRotacionReceta(ComboBox cboRotacion)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(new DataTable());
			dataSet.Tables[0].Columns.Add(new DataColumn("Rotacion"));
			dataSet.Tables[0].Columns.Add(new DataColumn("TextoRotacion"));
			DataRow dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "0";
			dataRow[1] = "0- " + AccesoMensajes.ObtenerTraduccion("Receta_Rotacion0");
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "1";
			dataRow[1] = "1- " + AccesoMensajes.ObtenerTraduccion("Receta_Rotacion90");
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "2";
			dataRow[1] = "2- " + AccesoMensajes.ObtenerTraduccion("Receta_Rotacion180");
			dataSet.Tables[0].Rows.Add(dataRow);
			dataRow = dataSet.Tables[0].NewRow();
			dataRow[0] = "3";
			dataRow[1] = "3- " + AccesoMensajes.ObtenerTraduccion("Receta_Rotacion270");
			dataSet.Tables[0].Rows.Add(dataRow);
			cboRotacion.ValueMember = dataSet.Tables[0].Columns["Rotacion"].ToString();
			cboRotacion.DisplayMember = dataSet.Tables[0].Columns["TextoRotacion"].ToString();
			cboRotacion.DataSource = dataSet.Tables[0];
		}

		/// <summary>
		/// Combines the print logos of dat_logos_impresion with the sys_logos rows of TipoLogo
		/// Impresion. The union needs both tables to have matching column lists, since both use
		/// "select *".
		/// </summary>
		private void CargarLogos()
		{
			try
			{
				string selectQuery = "select * from dat_logos_impresion";
				selectQuery = selectQuery + " union select * from sys_logos where TipoLogo = " + Convert.ToInt16(Saco.TipoLogo.Impresion) + ";";
				DataTable dataTable = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, selectQuery).Tables[0];
				// A blank row with DBNull IdLogo is inserted at the top as the "no logo" choice.
				DataRow dataRow = dataTable.NewRow();
				dataRow["IdLogo"] = DBNull.Value;
				dataRow["NombreLogo"] = string.Empty;
				dataTable.Rows.InsertAt(dataRow, 0);
				cboLogo.Properties.DataSource = dataTable;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Returns how many characters fit per line: DOTS_LINEA_EM (432) divided by font width
		/// times magnification factor, capped at 50. For example, font 0 (14) with magnification 1
		/// "2x2" (factor 2) gives 432/28 = 15; font 4 (8) at 1x1 gives 54, which is capped to 50.
		/// </summary>
		private int CalcularCaracteres(bool esTitulo, int modo, int fuente, int magnificacion)
		{
			int anchoFuente = 0;
			int factorMagnificacion = 0;
			int caracteres = 0;
			switch (fuente)
			{
			case 0:
				anchoFuente = 14;
				break;
			case 1:
				anchoFuente = 18;
				break;
			case 2:
				anchoFuente = 20;
				break;
			case 3:
				anchoFuente = 9;
				break;
			case 4:
				anchoFuente = 8;
				break;
			}
			// The factor is the first number of the magnification label, for example 10 "3x4"
			// gives 3 and 11 "5x4" gives 5.
			switch (magnificacion)
			{
			case 0:
			case 5:
				factorMagnificacion = 1;
				break;
			case 1:
			case 6:
			case 7:
			case 13:
			case 14:
				factorMagnificacion = 2;
				break;
			case 2:
			case 8:
			case 10:
				factorMagnificacion = 3;
				break;
			case 3:
			case 9:
			case 12:
				factorMagnificacion = 4;
				break;
			case 4:
			case 11:
				factorMagnificacion = 5;
				break;
			}
			int anchoCaracter = anchoFuente * factorMagnificacion;
			// An unknown font or magnification, such as SelectedIndex -1 when nothing is selected,
			// leaves a factor at 0. The division is then skipped and the result is 0.
			if (anchoCaracter > 0)
			{
				caracteres = DOTS_LINEA_EM / anchoCaracter;
			}
			int maximo = 0;
			if (esTitulo)
			{
				maximo = MAX_CARACTERES_TITULO;
			}
			else
			{
				maximo = MAX_CARACTERES_LINEA;
			}
			if (caracteres > maximo)
			{
				caracteres = maximo;
			}
			return caracteres;
		}

		private DataTable CargarLineasReceta(int idReceta)
		{
			int siguienteLinea = 1;
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(new DataColumn("NumeroLinea"));
			dataTable.Columns.Add(new DataColumn("TextoLinea"));
			string selectCommand = string.Concat(new object[]
			{
				"SELECT * FROM dat_receta_lineas WHERE IdEmpresa = ",
				Globales.IdEmpresa,
				" AND IdReceta = ",
				idReceta,
				" ORDER BY NumeroLinea"
			});
			DataSet dataSet = AccesoDatosGenerico.EjecutaQuery(AccesoDatosGenerico.Connection, selectCommand);
			foreach (DataRow dataRow in dataSet.Tables[0].Rows)
			{
				int numeroLinea;
				int.TryParse(System.Convert.ToString(dataRow["NumeroLinea"]), out numeroLinea);
				// Rows from the expected number siguienteLinea up to the stored number are filled with empty
				// text, and siguienteLinea ends equal to numeroLinea.
				if (siguienteLinea < numeroLinea)
				{
					int linea = siguienteLinea;
					while (linea < numeroLinea)
					{
						dataTable = AddLineaDatos(dataTable, siguienteLinea, string.Empty);
						siguienteLinea++;
						linea++;
					}
				}
				// A stored number below siguienteLinea (a duplicate, or 0 from a failed parse) is skipped. A
				// number above 39 is still added after its gap, so the table can grow past 39
				// rows.
				if (siguienteLinea == numeroLinea)
				{
					dataTable = AddLineaDatos(dataTable, siguienteLinea, System.Convert.ToString(dataRow["TextoLinea"]));
					siguienteLinea++;
				}
			}
			if (siguienteLinea <= NUMERO_LINEAS_RECETA)
			{
				int linea = siguienteLinea;
				while (linea <= NUMERO_LINEAS_RECETA)
				{
					dataTable = AddLineaDatos(dataTable, linea, string.Empty);
					linea++;
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Adds one row to the table passed in and returns that same table.
		/// </summary>
		private DataTable AddLineaDatos(DataTable dtLineas, int contadorLineas, string textoLinea)
		{
			DataRow dataRow = dtLineas.NewRow();
			dataRow["NumeroLinea"] = contadorLineas;
			dataRow["TextoLinea"] = textoLinea;
			dtLineas.Rows.Add(dataRow);
			return dtLineas;
		}

		/// <summary>
		/// Replaces all lines of the recipe in one batch: a delete for this company and recipe,
		/// then one insert per line with text. Empty lines are never stored, which is why
		/// CargarLineasReceta recreates them as gaps.
		/// </summary>
		private void GuardarLineasReceta(DataTable dtLineas, int IdReceta)
		{
			StringBuilder stringBuilder = new StringBuilder();
			try
			{
				stringBuilder.Append(string.Concat(new object[]
				{
					"delete from dat_receta_lineas WHERE IdEmpresa = ",
					Globales.IdEmpresa,
					" AND IdReceta = ",
					IdReceta,
					";"
				}));
				foreach (DataRow dataRow in dtLineas.Rows)
				{
					if (!string.IsNullOrEmpty(System.Convert.ToString(dataRow["TextoLinea"])))
					{
						stringBuilder.Append("insert into dat_receta_lineas (");
						stringBuilder.Append("IdEmpresa, IdReceta, NumeroLinea, TextoLinea) VALUES ");
						int numeroLinea;
						int.TryParse(System.Convert.ToString(dataRow["NumeroLinea"]), out numeroLinea);
						stringBuilder.Append(string.Concat(new object[]
						{
							"(",
							Globales.IdEmpresa,
							", ",
							IdReceta,
							",",
							numeroLinea,
							", '",
							MySql.Data.MySqlClient.MySqlHelper.EscapeString(dataRow["TextoLinea"].ToString()),
							"');"
						}));
					}
				}
				AccesoDatosGenerico.CreateCommand(AccesoDatosGenerico.Connection, stringBuilder.ToString());
				AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, stringBuilder.ToString());
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Writes the lines only for a positive id and when modificadoLineas is set, by the grid
		/// editor or by a copy.
		/// </summary>
		private void GuardaDetalleLineasReceta()
		{
			int idReceta;
			int.TryParse(txtIdReceta.Text, out idReceta);
			if (idReceta > 0 && modificadoLineas)
			{
				GuardarLineasReceta(dtLineasReceta, idReceta);
			}
		}

		/// <summary>
		/// Queues the change for every scale: for each dat_balanza row of this company not pending deletion, one
		/// dat_receta_t_b row is built with recipe, company, store, scale, flag 1, the operation
		/// letter ("A", "M" or "B"), the user name and the current time.
		/// </summary>
		private void GuardarOtros(string operacion)
		{
			try
			{
				int idReceta = 0;
				int.TryParse(txtIdReceta.Text, out idReceta);
				string sql = string.Concat(new object[]
				{
					"INSERT INTO dat_receta_t_b SELECT ",
					idReceta,
					", ",
					Globales.IdEmpresa,
					", IdTienda, IdBalanza, 1, '",
					operacion,
					"', '",
					MySql.Data.MySqlClient.MySqlHelper.EscapeString(Globales.UsuarioActual.NombreUsuario ?? string.Empty),
					"', CURRENT_TIMESTAMP() FROM dat_balanza WHERE IdEmpresa = ",
					Globales.IdEmpresa,
					" AND (Modificado = 0 OR (Modificado = 1 AND Operacion <> 'B')) ON DUPLICATE KEY UPDATE Operacion=VALUES(Operacion), Modificado=VALUES(Modificado), TimeStamp=VALUES(TimeStamp);"
				});
				AccesoDatosGenerico.EjecutaNonQuery(AccesoDatosGenerico.Connection, sql);
			}
			catch (AbrirConexionException ex)
			{
				throw ex;
			}
		}
        
		/// <summary>
		/// The current logo stays selected unless the search dialog returns OK. If the dialog
		/// changed the logo table, the list is reloaded and the value is assigned again afterwards
		/// to restore the selection.
		/// </summary>
		private void btnLogo_Click(object sender, EventArgs e)
		{
			FrmBuscarLogo frmBuscarLogo = new FrmBuscarLogo(false, false, true);
			object editValue = cboLogo.EditValue;
			if (frmBuscarLogo.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				editValue = frmBuscarLogo.IdLogo;
			}
			if (frmBuscarLogo.CambiadoDataTable)
			{
				this.CargarLogos();
			}
			cboLogo.EditValue = editValue;
			frmBuscarLogo.Dispose();
		}

		/// <summary>
		/// Passes list positions (SelectedIndex) rather than bound values; for the mode and
		/// magnification lists the position equals the value. The title's mode, font and
		/// magnification combos all share this handler.
		/// </summary>
		private void cboTitulo_SelectedIndexChanged(object sender, EventArgs e)
		{
			int maxTitulo = CalcularCaracteres(true, cboModoTitulo.SelectedIndex, cboFuenteTitulo.SelectedIndex, cboMagnificacionTitulo.SelectedIndex);
            txtMaximoTitulo.Text = maxTitulo.ToString();
		}

        /// <summary>
        /// Same calculation for the line settings, with the magnification taken from gbLinea; the
        /// result goes to txtMaximoLinea.
        /// </summary>
        private void cboLinea_SelectedIndexChanged(object sender, EventArgs e)
		{
            int maxTitulo = CalcularCaracteres(false, cboModoLinea.SelectedIndex, cboFuenteLinea.SelectedIndex, gbLinea.SelectedIndex);
            txtMaximoLinea.Text = maxTitulo.ToString();
		}

		/// <summary>
		/// Each keystroke in the line editor is copied straight into the focused DataRow, and
		/// modificadoLineas is set so the next save rewrites the lines.
		/// </summary>
		private void ritTextoLinea_EditValueChanging(object sender, ChangingEventArgs e)
		{
			string texto = System.Convert.ToString(e.NewValue);
			DataRow focusedDataRow = grvTextoLineas.GetDataRow(grvTextoLineas.FocusedRowHandle);
			if (focusedDataRow != null)
			{
				modificadoLineas = true;
				focusedDataRow["TextoLinea"] = texto;
				grvTextoLineas.RefreshData();
			}
		}

		/// <summary>
		/// Shows a floating preview of the logo bitmap while the pointer is over a Bmp500 or BmpL
		/// cell of a real data row. In every other case an existing preview is hidden.
		/// </summary>
		private void cboLogoView_MouseMove(object sender, MouseEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
			GridHitInfo gridHitInfo = gridView.CalcHitInfo(e.X, e.Y);
			if (gridHitInfo.InRowCell && gridHitInfo.Column.FieldName.StartsWith("Bmp") && gridHitInfo.RowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle && gridView.IsValidRowHandle(gridHitInfo.RowHandle))
			{
				DataRow dataRow = gridView.GetDataRow(gridHitInfo.RowHandle);
				if (dataRow != null)
				{
					if (dataRow[gridHitInfo.Column.FieldName] != null && dataRow[gridHitInfo.Column.FieldName] != DBNull.Value)
					{
						// The cell holds image bytes, which are read into a Bitmap through a
						// MemoryStream.
						Bitmap bmp = new Bitmap(new System.IO.MemoryStream((byte[])dataRow[gridHitInfo.Column.FieldName]));
						// One FrmVisor is created on first use and reused after that.
						if (this.frmVisor == null)
						{
							this.frmVisor = new FrmVisor();
						}
						this.frmVisor.Bmp = bmp;
						// The preview sits 5 pixels left of the pointer. It goes above the pointer
						// only when placing it below would reach the bottom of the primary screen,
						// and below it otherwise.
						this.frmVisor.Left = Control.MousePosition.X - this.frmVisor.Width - 5;
						if (Control.MousePosition.Y + this.frmVisor.Height + 5 >= Screen.PrimaryScreen.Bounds.Height)
						{
							this.frmVisor.Top = Control.MousePosition.Y - this.frmVisor.Height - 5;
						}
						else
						{
							this.frmVisor.Top = Control.MousePosition.Y + 5;
						}
						if (this.frmVisor.Visible)
						{
							this.frmVisor.Refresh();
						}
						else
						{
							this.frmVisor.Show();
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
				else
				{
					if (this.frmVisor != null)
					{
						this.frmVisor.Hide();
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

		/// <summary>
		/// Any click in the logo list closes the preview, so it does not remain over the chosen
		/// row.
		/// </summary>
		private void cboLogoView_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.frmVisor != null)
			{
				this.frmVisor.Hide();
			}
		}

		/// <summary>
		/// Key filtering for the id box is delegated to Saco.ctrlNumerico_KeyPress.
		/// </summary>
		private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
		{
			Saco.ctrlNumerico_KeyPress(sender, e);
		}

		/// <summary>
		/// Only the title font combo has this handler. It splits the shown text on '-' and puts it
		/// back with the part after the hyphen translated.
		/// </summary>
		private void cboFuenteTitulo_TextChanged(object sender, EventArgs e)
		{
			string[] partes = ((ComboBox)sender).Text.Split(new char[]
			{
				'-'
			});
			if (partes.Length < 2)
			{
				return;
			}
			((ComboBox)sender).Text = partes[0] + "-" + AccesoMensajes.ObtenerTraduccion(partes[1]);
		}

		/// <summary>
		/// Disposes the components container when the form is disposed, then lets the base release
		/// its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			if (disposing && this.frmVisor != null)
			{
				this.frmVisor.Dispose();
				this.frmVisor = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and wires the events: the title combos go to
		/// cboTitulo_SelectedIndexChanged, the line combos to cboLinea_SelectedIndexChanged, the
		/// line editor to ritTextoLinea_EditValueChanging, and the logo view mouse events to the
		/// preview handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblIdReceta = new System.Windows.Forms.Label();
			this.txtIdReceta = new System.Windows.Forms.TextBox();
			this.cboMagnificacionTitulo = new System.Windows.Forms.ComboBox();
			this.cboFuenteTitulo = new System.Windows.Forms.ComboBox();
			this.cboModoTitulo = new System.Windows.Forms.ComboBox();
			this.txtTextoTitulo = new System.Windows.Forms.TextBox();
			this.txtMaximoTitulo = new System.Windows.Forms.TextBox();
			this.lblMaximoTitulo = new System.Windows.Forms.Label();
			this.lblTextoTitulo = new System.Windows.Forms.Label();
			this.lblMagnificacionTitulo = new System.Windows.Forms.Label();
			this.lblFuenteTitulo = new System.Windows.Forms.Label();
			this.lblModoTitulo = new System.Windows.Forms.Label();
			this.gbLinea = new System.Windows.Forms.ComboBox();
			this.cboFuenteLinea = new System.Windows.Forms.ComboBox();
			this.cboModoLinea = new System.Windows.Forms.ComboBox();
			this.txtMaximoLinea = new System.Windows.Forms.TextBox();
			this.lblTextoLinea = new System.Windows.Forms.Label();
			this.lblMaximoLinea = new System.Windows.Forms.Label();
			this.lblMagnificacionLinea = new System.Windows.Forms.Label();
			this.lblFuenteLinea = new System.Windows.Forms.Label();
			this.lblModoLinea = new System.Windows.Forms.Label();
			this.cboRotacionLogo = new System.Windows.Forms.ComboBox();
			this.cboModoLogo = new System.Windows.Forms.ComboBox();
			this.btnLogo = new System.Windows.Forms.Button();
			this.lblRotacionLogo = new System.Windows.Forms.Label();
			this.lblNumeroLogo = new System.Windows.Forms.Label();
			this.lblModoLogo = new System.Windows.Forms.Label();
			this.grdTextoLineas = new DevExpress.XtraGrid.GridControl();
			this.grvTextoLineas = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcNumeroLinea = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcTextoLinea = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riTextoLinea = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.grTitulo = new GarbeLor.OtherControls.Grouper();
			this.grupoTitulo = new System.Windows.Forms.Label();
			this.grLineas = new GarbeLor.OtherControls.Grouper();
			this.grupoLineas = new System.Windows.Forms.Label();
			this.grouper1 = new GarbeLor.OtherControls.Grouper();
			this.grupoLogo = new System.Windows.Forms.Label();
			this.cboLogo = new DevExpress.XtraEditors.GridLookUpEdit();
			this.riPicture = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.cboLogoView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
			this.gbNombreBN = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gcNombreLogoBN = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gb500BN = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gcOrden500 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gcBmp500 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gbLBN = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
			this.gcOrdenL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			this.gcBmpL = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
			((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			this.panelOperacion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdTextoLineas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvTextoLineas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riTextoLinea)).BeginInit();
			this.grTitulo.SuspendLayout();
			this.grLineas.SuspendLayout();
			this.grouper1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboLogo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboLogoView)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitulo
			// 
			this.lblTitulo.Size = new System.Drawing.Size(1095, 46);
			// 
			// panelOperacion
			// 
			this.panelOperacion.Location = new System.Drawing.Point(2, 722);
			this.panelOperacion.Size = new System.Drawing.Size(974, 41);
			this.panelOperacion.TabIndex = 1;
			// 
			// lblOperacionRegistro
			// 
			this.lblOperacionRegistro.Location = new System.Drawing.Point(528, 59);
			// 
			// chkEnvioAutom
			// 
			this.chkEnvioAutom.Location = new System.Drawing.Point(715, 748);
			// 
			// lblIdReceta
			// 
			this.lblIdReceta.AutoEllipsis = true;
			this.lblIdReceta.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIdReceta.Location = new System.Drawing.Point(37, 62);
			this.lblIdReceta.Name = "lblIdReceta";
			this.lblIdReceta.Size = new System.Drawing.Size(222, 27);
			this.lblIdReceta.TabIndex = 61;
			this.lblIdReceta.Text = "Código:";
			// 
			// txtIdReceta
			// 
			this.txtIdReceta.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtIdReceta.Font = new System.Drawing.Font("Arial", 15.75F);
			this.txtIdReceta.Location = new System.Drawing.Point(272, 59);
			this.txtIdReceta.MaxLength = 6;
			this.txtIdReceta.Name = "txtIdReceta";
			this.txtIdReceta.Size = new System.Drawing.Size(197, 32);
			this.txtIdReceta.TabIndex = 0;
			this.txtIdReceta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ctrlNumerico_KeyPress);
			// 
			// cboMagnificacionTitulo
			// 
			this.cboMagnificacionTitulo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboMagnificacionTitulo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMagnificacionTitulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboMagnificacionTitulo.FormattingEnabled = true;
			this.cboMagnificacionTitulo.Location = new System.Drawing.Point(752, 76);
			this.cboMagnificacionTitulo.Name = "cboMagnificacionTitulo";
			this.cboMagnificacionTitulo.Size = new System.Drawing.Size(285, 32);
			this.cboMagnificacionTitulo.TabIndex = 3;
			this.cboMagnificacionTitulo.SelectedIndexChanged += new System.EventHandler(this.cboTitulo_SelectedIndexChanged);
			// 
			// cboFuenteTitulo
			// 
			this.cboFuenteTitulo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboFuenteTitulo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFuenteTitulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboFuenteTitulo.FormattingEnabled = true;
			this.cboFuenteTitulo.Location = new System.Drawing.Point(752, 36);
			this.cboFuenteTitulo.Name = "cboFuenteTitulo";
			this.cboFuenteTitulo.Size = new System.Drawing.Size(285, 32);
			this.cboFuenteTitulo.TabIndex = 2;
			this.cboFuenteTitulo.SelectedIndexChanged += new System.EventHandler(this.cboTitulo_SelectedIndexChanged);
			this.cboFuenteTitulo.TextChanged += new System.EventHandler(this.cboFuenteTitulo_TextChanged);
			// 
			// cboModoTitulo
			// 
			this.cboModoTitulo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboModoTitulo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboModoTitulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboModoTitulo.FormattingEnabled = true;
			this.cboModoTitulo.Location = new System.Drawing.Point(249, 36);
			this.cboModoTitulo.Name = "cboModoTitulo";
			this.cboModoTitulo.Size = new System.Drawing.Size(247, 32);
			this.cboModoTitulo.TabIndex = 0;
			this.cboModoTitulo.SelectedIndexChanged += new System.EventHandler(this.cboTitulo_SelectedIndexChanged);
			// 
			// txtTextoTitulo
			// 
			this.txtTextoTitulo.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTextoTitulo.Location = new System.Drawing.Point(249, 118);
			this.txtTextoTitulo.MaxLength = 50;
			this.txtTextoTitulo.Name = "txtTextoTitulo";
			this.txtTextoTitulo.Size = new System.Drawing.Size(759, 29);
			this.txtTextoTitulo.TabIndex = 4;
			// 
			// txtMaximoTitulo
			// 
			this.txtMaximoTitulo.Enabled = false;
			this.txtMaximoTitulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.txtMaximoTitulo.Location = new System.Drawing.Point(249, 76);
			this.txtMaximoTitulo.Name = "txtMaximoTitulo";
			this.txtMaximoTitulo.Size = new System.Drawing.Size(99, 32);
			this.txtMaximoTitulo.TabIndex = 1;
			// 
			// lblMaximoTitulo
			// 
			this.lblMaximoTitulo.AutoEllipsis = true;
			this.lblMaximoTitulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMaximoTitulo.ForeColor = System.Drawing.Color.Black;
			this.lblMaximoTitulo.Location = new System.Drawing.Point(14, 80);
			this.lblMaximoTitulo.Name = "lblMaximoTitulo";
			this.lblMaximoTitulo.Size = new System.Drawing.Size(229, 24);
			this.lblMaximoTitulo.TabIndex = 231;
			this.lblMaximoTitulo.Text = "Caracteres título:";
			// 
			// lblTextoTitulo
			// 
			this.lblTextoTitulo.AutoEllipsis = true;
			this.lblTextoTitulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTextoTitulo.ForeColor = System.Drawing.Color.Black;
			this.lblTextoTitulo.Location = new System.Drawing.Point(14, 121);
			this.lblTextoTitulo.Name = "lblTextoTitulo";
			this.lblTextoTitulo.Size = new System.Drawing.Size(229, 24);
			this.lblTextoTitulo.TabIndex = 229;
			this.lblTextoTitulo.Text = "Texto:";
			// 
			// lblMagnificacionTitulo
			// 
			this.lblMagnificacionTitulo.AutoEllipsis = true;
			this.lblMagnificacionTitulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMagnificacionTitulo.ForeColor = System.Drawing.Color.Black;
			this.lblMagnificacionTitulo.Location = new System.Drawing.Point(511, 79);
			this.lblMagnificacionTitulo.Name = "lblMagnificacionTitulo";
			this.lblMagnificacionTitulo.Size = new System.Drawing.Size(235, 26);
			this.lblMagnificacionTitulo.TabIndex = 226;
			this.lblMagnificacionTitulo.Text = "Magnificación:";
			// 
			// lblFuenteTitulo
			// 
			this.lblFuenteTitulo.AutoEllipsis = true;
			this.lblFuenteTitulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFuenteTitulo.ForeColor = System.Drawing.Color.Black;
			this.lblFuenteTitulo.Location = new System.Drawing.Point(511, 39);
			this.lblFuenteTitulo.Name = "lblFuenteTitulo";
			this.lblFuenteTitulo.Size = new System.Drawing.Size(235, 26);
			this.lblFuenteTitulo.TabIndex = 224;
			this.lblFuenteTitulo.Text = "Fuente:";
			// 
			// lblModoTitulo
			// 
			this.lblModoTitulo.AutoEllipsis = true;
			this.lblModoTitulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblModoTitulo.ForeColor = System.Drawing.Color.Black;
			this.lblModoTitulo.Location = new System.Drawing.Point(14, 39);
			this.lblModoTitulo.Name = "lblModoTitulo";
			this.lblModoTitulo.Size = new System.Drawing.Size(230, 26);
			this.lblModoTitulo.TabIndex = 222;
			this.lblModoTitulo.Text = "Modo:";
			// 
			// gbLinea
			// 
			this.gbLinea.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.gbLinea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.gbLinea.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbLinea.FormattingEnabled = true;
			this.gbLinea.Location = new System.Drawing.Point(751, 73);
			this.gbLinea.Name = "gbLinea";
			this.gbLinea.Size = new System.Drawing.Size(285, 32);
			this.gbLinea.TabIndex = 3;
			this.gbLinea.SelectedIndexChanged += new System.EventHandler(this.cboLinea_SelectedIndexChanged);
			// 
			// cboFuenteLinea
			// 
			this.cboFuenteLinea.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboFuenteLinea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFuenteLinea.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboFuenteLinea.FormattingEnabled = true;
			this.cboFuenteLinea.Location = new System.Drawing.Point(751, 32);
			this.cboFuenteLinea.Name = "cboFuenteLinea";
			this.cboFuenteLinea.Size = new System.Drawing.Size(285, 32);
			this.cboFuenteLinea.TabIndex = 2;
			this.cboFuenteLinea.SelectedIndexChanged += new System.EventHandler(this.cboLinea_SelectedIndexChanged);
			// 
			// cboModoLinea
			// 
			this.cboModoLinea.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboModoLinea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboModoLinea.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboModoLinea.FormattingEnabled = true;
			this.cboModoLinea.Location = new System.Drawing.Point(249, 32);
			this.cboModoLinea.Name = "cboModoLinea";
			this.cboModoLinea.Size = new System.Drawing.Size(247, 32);
			this.cboModoLinea.TabIndex = 0;
			this.cboModoLinea.SelectedIndexChanged += new System.EventHandler(this.cboLinea_SelectedIndexChanged);
			// 
			// txtMaximoLinea
			// 
			this.txtMaximoLinea.Enabled = false;
			this.txtMaximoLinea.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.txtMaximoLinea.Location = new System.Drawing.Point(249, 74);
			this.txtMaximoLinea.Name = "txtMaximoLinea";
			this.txtMaximoLinea.Size = new System.Drawing.Size(89, 32);
			this.txtMaximoLinea.TabIndex = 1;
			// 
			// lblTextoLinea
			// 
			this.lblTextoLinea.AutoEllipsis = true;
			this.lblTextoLinea.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTextoLinea.ForeColor = System.Drawing.Color.Black;
			this.lblTextoLinea.Location = new System.Drawing.Point(14, 118);
			this.lblTextoLinea.Name = "lblTextoLinea";
			this.lblTextoLinea.Size = new System.Drawing.Size(229, 24);
			this.lblTextoLinea.TabIndex = 239;
			this.lblTextoLinea.Text = "Texto:";
			// 
			// lblMaximoLinea
			// 
			this.lblMaximoLinea.AutoEllipsis = true;
			this.lblMaximoLinea.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMaximoLinea.ForeColor = System.Drawing.Color.Black;
			this.lblMaximoLinea.Location = new System.Drawing.Point(14, 77);
			this.lblMaximoLinea.Name = "lblMaximoLinea";
			this.lblMaximoLinea.Size = new System.Drawing.Size(230, 24);
			this.lblMaximoLinea.TabIndex = 237;
			this.lblMaximoLinea.Text = "Caracteres por línea:";
			// 
			// lblMagnificacionLinea
			// 
			this.lblMagnificacionLinea.AutoEllipsis = true;
			this.lblMagnificacionLinea.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMagnificacionLinea.ForeColor = System.Drawing.Color.Black;
			this.lblMagnificacionLinea.Location = new System.Drawing.Point(511, 76);
			this.lblMagnificacionLinea.Name = "lblMagnificacionLinea";
			this.lblMagnificacionLinea.Size = new System.Drawing.Size(240, 26);
			this.lblMagnificacionLinea.TabIndex = 234;
			this.lblMagnificacionLinea.Text = "Magnificación:";
			// 
			// lblFuenteLinea
			// 
			this.lblFuenteLinea.AutoEllipsis = true;
			this.lblFuenteLinea.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFuenteLinea.ForeColor = System.Drawing.Color.Black;
			this.lblFuenteLinea.Location = new System.Drawing.Point(511, 35);
			this.lblFuenteLinea.Name = "lblFuenteLinea";
			this.lblFuenteLinea.Size = new System.Drawing.Size(235, 26);
			this.lblFuenteLinea.TabIndex = 232;
			this.lblFuenteLinea.Text = "Fuente:";
			// 
			// lblModoLinea
			// 
			this.lblModoLinea.AutoEllipsis = true;
			this.lblModoLinea.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblModoLinea.ForeColor = System.Drawing.Color.Black;
			this.lblModoLinea.Location = new System.Drawing.Point(14, 35);
			this.lblModoLinea.Name = "lblModoLinea";
			this.lblModoLinea.Size = new System.Drawing.Size(230, 26);
			this.lblModoLinea.TabIndex = 230;
			this.lblModoLinea.Text = "Modo:";
			// 
			// cboRotacionLogo
			// 
			this.cboRotacionLogo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboRotacionLogo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRotacionLogo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboRotacionLogo.FormattingEnabled = true;
			this.cboRotacionLogo.Location = new System.Drawing.Point(751, 31);
			this.cboRotacionLogo.Name = "cboRotacionLogo";
			this.cboRotacionLogo.Size = new System.Drawing.Size(285, 32);
			this.cboRotacionLogo.TabIndex = 4;
			// 
			// cboModoLogo
			// 
			this.cboModoLogo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboModoLogo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboModoLogo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboModoLogo.FormattingEnabled = true;
			this.cboModoLogo.Location = new System.Drawing.Point(175, 31);
			this.cboModoLogo.Name = "cboModoLogo";
			this.cboModoLogo.Size = new System.Drawing.Size(321, 32);
			this.cboModoLogo.TabIndex = 0;
			// 
			// btnLogo
			// 
			this.btnLogo.Image = Mantenimientos.Properties.Resources.replace2;
			this.btnLogo.Location = new System.Drawing.Point(502, 75);
			this.btnLogo.Name = "btnLogo";
			this.btnLogo.Size = new System.Drawing.Size(34, 31);
			this.btnLogo.TabIndex = 2;
			this.btnLogo.Tag = "";
			this.btnLogo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnLogo.UseVisualStyleBackColor = true;
			this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
			// 
			// lblRotacionLogo
			// 
			this.lblRotacionLogo.AutoEllipsis = true;
			this.lblRotacionLogo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblRotacionLogo.ForeColor = System.Drawing.Color.Black;
			this.lblRotacionLogo.Location = new System.Drawing.Point(511, 34);
			this.lblRotacionLogo.Name = "lblRotacionLogo";
			this.lblRotacionLogo.Size = new System.Drawing.Size(240, 26);
			this.lblRotacionLogo.TabIndex = 234;
			this.lblRotacionLogo.Text = "Rotación:";
			// 
			// lblNumeroLogo
			// 
			this.lblNumeroLogo.AutoEllipsis = true;
			this.lblNumeroLogo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumeroLogo.ForeColor = System.Drawing.Color.Black;
			this.lblNumeroLogo.Location = new System.Drawing.Point(12, 77);
			this.lblNumeroLogo.Name = "lblNumeroLogo";
			this.lblNumeroLogo.Size = new System.Drawing.Size(157, 26);
			this.lblNumeroLogo.TabIndex = 232;
			this.lblNumeroLogo.Text = "Logo:";
			// 
			// lblModoLogo
			// 
			this.lblModoLogo.AutoEllipsis = true;
			this.lblModoLogo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblModoLogo.ForeColor = System.Drawing.Color.Black;
			this.lblModoLogo.Location = new System.Drawing.Point(15, 34);
			this.lblModoLogo.Name = "lblModoLogo";
			this.lblModoLogo.Size = new System.Drawing.Size(154, 26);
			this.lblModoLogo.TabIndex = 230;
			this.lblModoLogo.Text = "Modo:";
			// 
			// grdTextoLineas
			// 
			this.grdTextoLineas.AllowDrop = true;
			this.grdTextoLineas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdTextoLineas.Location = new System.Drawing.Point(249, 118);
			this.grdTextoLineas.LookAndFeel.SkinName = "Black";
			this.grdTextoLineas.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdTextoLineas.MainView = this.grvTextoLineas;
			this.grdTextoLineas.Name = "grdTextoLineas";
			this.grdTextoLineas.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.riTextoLinea});
			this.grdTextoLineas.Size = new System.Drawing.Size(787, 196);
			this.grdTextoLineas.TabIndex = 4;
			this.grdTextoLineas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.grvTextoLineas});
			// 
			// grvTextoLineas
			// 
			this.grvTextoLineas.Appearance.ViewCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.grvTextoLineas.Appearance.ViewCaption.Options.UseFont = true;
			this.grvTextoLineas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gcNumeroLinea,
			this.gcTextoLinea});
			this.grvTextoLineas.GridControl = this.grdTextoLineas;
			this.grvTextoLineas.Name = "grvTextoLineas";
			this.grvTextoLineas.OptionsCustomization.AllowFilter = false;
			this.grvTextoLineas.OptionsCustomization.AllowSort = false;
			this.grvTextoLineas.OptionsFilter.AllowColumnMRUFilterList = false;
			this.grvTextoLineas.OptionsFilter.AllowFilterEditor = false;
			this.grvTextoLineas.OptionsSelection.MultiSelect = true;
			this.grvTextoLineas.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.grvTextoLineas.OptionsView.ShowGroupPanel = false;
			this.grvTextoLineas.ViewCaption = "Texto Lineas";
			// 
			// gcNumeroLinea
			// 
			this.gcNumeroLinea.AppearanceCell.BackColor = System.Drawing.Color.Gray;
			this.gcNumeroLinea.AppearanceCell.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcNumeroLinea.AppearanceCell.ForeColor = System.Drawing.Color.White;
			this.gcNumeroLinea.AppearanceCell.Options.UseBackColor = true;
			this.gcNumeroLinea.AppearanceCell.Options.UseFont = true;
			this.gcNumeroLinea.AppearanceCell.Options.UseForeColor = true;
			this.gcNumeroLinea.AppearanceHeader.Font = new System.Drawing.Font("Arial", 12F);
			this.gcNumeroLinea.AppearanceHeader.Options.UseFont = true;
			this.gcNumeroLinea.AppearanceHeader.Options.UseTextOptions = true;
			this.gcNumeroLinea.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.gcNumeroLinea.Caption = "Línea";
			this.gcNumeroLinea.FieldName = "NumeroLinea";
			this.gcNumeroLinea.Name = "gcNumeroLinea";
			this.gcNumeroLinea.OptionsColumn.AllowEdit = false;
			this.gcNumeroLinea.OptionsFilter.AllowFilter = false;
			this.gcNumeroLinea.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
			this.gcNumeroLinea.Visible = true;
			this.gcNumeroLinea.VisibleIndex = 0;
			this.gcNumeroLinea.Width = 65;
			// 
			// gcTextoLinea
			// 
			this.gcTextoLinea.AppearanceCell.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcTextoLinea.AppearanceCell.Options.UseFont = true;
			this.gcTextoLinea.AppearanceHeader.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcTextoLinea.AppearanceHeader.Options.UseFont = true;
			this.gcTextoLinea.AppearanceHeader.Options.UseTextOptions = true;
			this.gcTextoLinea.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
			this.gcTextoLinea.Caption = "Texto línea";
			this.gcTextoLinea.ColumnEdit = this.riTextoLinea;
			this.gcTextoLinea.FieldName = "TextoLinea";
			this.gcTextoLinea.Name = "gcTextoLinea";
			this.gcTextoLinea.Visible = true;
			this.gcTextoLinea.VisibleIndex = 1;
			this.gcTextoLinea.Width = 533;
			// 
			// riTextoLinea
			// 
			this.riTextoLinea.Appearance.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.riTextoLinea.Appearance.Options.UseFont = true;
			this.riTextoLinea.AutoHeight = false;
			this.riTextoLinea.MaxLength = 50;
			this.riTextoLinea.Name = "riTextoLinea";
			this.riTextoLinea.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ritTextoLinea_EditValueChanging);
			// 
			// grTitulo
			// 
			this.grTitulo.BackgroundColor = System.Drawing.Color.Gainsboro;
			this.grTitulo.BackgroundGradientColor = System.Drawing.Color.White;
			this.grTitulo.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
			this.grTitulo.BorderColor = System.Drawing.Color.DarkGray;
			this.grTitulo.BorderThickness = 1F;
			this.grTitulo.Controls.Add(this.grupoTitulo);
			this.grTitulo.Controls.Add(this.cboMagnificacionTitulo);
			this.grTitulo.Controls.Add(this.lblModoTitulo);
			this.grTitulo.Controls.Add(this.txtMaximoTitulo);
			this.grTitulo.Controls.Add(this.lblMagnificacionTitulo);
			this.grTitulo.Controls.Add(this.lblTextoTitulo);
			this.grTitulo.Controls.Add(this.cboFuenteTitulo);
			this.grTitulo.Controls.Add(this.lblMaximoTitulo);
			this.grTitulo.Controls.Add(this.cboModoTitulo);
			this.grTitulo.Controls.Add(this.lblFuenteTitulo);
			this.grTitulo.Controls.Add(this.txtTextoTitulo);
			this.grTitulo.CustomGroupBoxColor = System.Drawing.Color.White;
			this.grTitulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grTitulo.ForeColor = System.Drawing.Color.Blue;
			this.grTitulo.GroupImage = null;
			this.grTitulo.GroupTitle = "";
			this.grTitulo.Location = new System.Drawing.Point(23, 96);
			this.grTitulo.Name = "grTitulo";
			this.grTitulo.Padding = new System.Windows.Forms.Padding(20);
			this.grTitulo.PaintGroupBox = false;
			this.grTitulo.PaintGroupBoxBorder = false;
			this.grTitulo.RoundCorners = 10;
			this.grTitulo.ShadowColor = System.Drawing.Color.DarkGray;
			this.grTitulo.ShadowControl = false;
			this.grTitulo.ShadowThickness = 3;
			this.grTitulo.Size = new System.Drawing.Size(1060, 166);
			this.grTitulo.TabIndex = 70;
			// 
			// grupoTitulo
			// 
			this.grupoTitulo.AutoEllipsis = true;
			this.grupoTitulo.AutoSize = true;
			this.grupoTitulo.BackColor = System.Drawing.Color.Gainsboro;
			this.grupoTitulo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grupoTitulo.Location = new System.Drawing.Point(13, 0);
			this.grupoTitulo.Name = "grupoTitulo";
			this.grupoTitulo.Size = new System.Drawing.Size(66, 24);
			this.grupoTitulo.TabIndex = 73;
			this.grupoTitulo.Text = "Título";
			// 
			// grLineas
			// 
			this.grLineas.BackgroundColor = System.Drawing.Color.Gainsboro;
			this.grLineas.BackgroundGradientColor = System.Drawing.Color.White;
			this.grLineas.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
			this.grLineas.BorderColor = System.Drawing.Color.DarkGray;
			this.grLineas.BorderThickness = 1F;
			this.grLineas.Controls.Add(this.grupoLineas);
			this.grLineas.Controls.Add(this.grdTextoLineas);
			this.grLineas.Controls.Add(this.lblModoLinea);
			this.grLineas.Controls.Add(this.gbLinea);
			this.grLineas.Controls.Add(this.lblMaximoLinea);
			this.grLineas.Controls.Add(this.lblFuenteLinea);
			this.grLineas.Controls.Add(this.lblTextoLinea);
			this.grLineas.Controls.Add(this.lblMagnificacionLinea);
			this.grLineas.Controls.Add(this.txtMaximoLinea);
			this.grLineas.Controls.Add(this.cboModoLinea);
			this.grLineas.Controls.Add(this.cboFuenteLinea);
			this.grLineas.CustomGroupBoxColor = System.Drawing.Color.White;
			this.grLineas.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grLineas.ForeColor = System.Drawing.Color.Blue;
			this.grLineas.GroupImage = null;
			this.grLineas.GroupTitle = "";
			this.grLineas.Location = new System.Drawing.Point(23, 266);
			this.grLineas.Name = "grLineas";
			this.grLineas.Padding = new System.Windows.Forms.Padding(20);
			this.grLineas.PaintGroupBox = false;
			this.grLineas.PaintGroupBoxBorder = false;
			this.grLineas.RoundCorners = 10;
			this.grLineas.ShadowColor = System.Drawing.Color.DarkGray;
			this.grLineas.ShadowControl = false;
			this.grLineas.ShadowThickness = 3;
			this.grLineas.Size = new System.Drawing.Size(1060, 328);
			this.grLineas.TabIndex = 71;
			// 
			// grupoLineas
			// 
			this.grupoLineas.AutoEllipsis = true;
			this.grupoLineas.AutoSize = true;
			this.grupoLineas.BackColor = System.Drawing.Color.Gainsboro;
			this.grupoLineas.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grupoLineas.Location = new System.Drawing.Point(13, 0);
			this.grupoLineas.Name = "grupoLineas";
			this.grupoLineas.Size = new System.Drawing.Size(77, 24);
			this.grupoLineas.TabIndex = 74;
			this.grupoLineas.Text = "Líneas";
			// 
			// grouper1
			// 
			this.grouper1.BackgroundColor = System.Drawing.Color.Gainsboro;
			this.grouper1.BackgroundGradientColor = System.Drawing.Color.White;
			this.grouper1.BackgroundGradientMode = GarbeLor.OtherControls.Grouper.GroupBoxGradientMode.None;
			this.grouper1.BorderColor = System.Drawing.Color.DarkGray;
			this.grouper1.BorderThickness = 1F;
			this.grouper1.Controls.Add(this.grupoLogo);
			this.grouper1.Controls.Add(this.lblModoLogo);
			this.grouper1.Controls.Add(this.cboRotacionLogo);
			this.grouper1.Controls.Add(this.lblRotacionLogo);
			this.grouper1.Controls.Add(this.btnLogo);
			this.grouper1.Controls.Add(this.cboModoLogo);
			this.grouper1.Controls.Add(this.lblNumeroLogo);
			this.grouper1.Controls.Add(this.cboLogo);
			this.grouper1.CustomGroupBoxColor = System.Drawing.Color.Empty;
			this.grouper1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grouper1.ForeColor = System.Drawing.Color.Blue;
			this.grouper1.GroupImage = null;
			this.grouper1.GroupTitle = "";
			this.grouper1.Location = new System.Drawing.Point(23, 598);
			this.grouper1.Name = "grouper1";
			this.grouper1.Padding = new System.Windows.Forms.Padding(20);
			this.grouper1.PaintGroupBox = false;
			this.grouper1.PaintGroupBoxBorder = false;
			this.grouper1.RoundCorners = 10;
			this.grouper1.ShadowColor = System.Drawing.Color.DarkGray;
			this.grouper1.ShadowControl = false;
			this.grouper1.ShadowThickness = 3;
			this.grouper1.Size = new System.Drawing.Size(1060, 116);
			this.grouper1.TabIndex = 72;
			// 
			// grupoLogo
			// 
			this.grupoLogo.AutoEllipsis = true;
			this.grupoLogo.AutoSize = true;
			this.grupoLogo.BackColor = System.Drawing.Color.Gainsboro;
			this.grupoLogo.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grupoLogo.Location = new System.Drawing.Point(12, 0);
			this.grupoLogo.Name = "grupoLogo";
			this.grupoLogo.Size = new System.Drawing.Size(62, 24);
			this.grupoLogo.TabIndex = 74;
			this.grupoLogo.Text = "Logo";
			// 
			// cboLogo
			// 
			this.cboLogo.EditValue = "";
			this.cboLogo.Location = new System.Drawing.Point(175, 75);
			this.cboLogo.Name = "cboLogo";
			this.cboLogo.Properties.Appearance.Font = new System.Drawing.Font("Arial", 15.75F);
			this.cboLogo.Properties.Appearance.Options.UseFont = true;
			this.cboLogo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboLogo.Properties.DisplayMember = "NombreLogo";
			this.cboLogo.Properties.LookAndFeel.SkinName = "Black";
			this.cboLogo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.cboLogo.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.cboLogo.Properties.NullText = "";
			this.cboLogo.Properties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.riPicture});
			this.cboLogo.Properties.ValueMember = "IdLogo";
			this.cboLogo.Properties.View = this.cboLogoView;
			this.cboLogo.Properties.ViewType = DevExpress.XtraEditors.Repository.GridLookUpViewType.AdvBandedView;
			this.cboLogo.Size = new System.Drawing.Size(321, 31);
			this.cboLogo.TabIndex = 235;
			// 
			// riPicture
			// 
			this.riPicture.Name = "riPicture";
			this.riPicture.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
			// 
			// cboLogoView
			// 
			this.cboLogoView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
			this.gbNombreBN,
			this.gb500BN,
			this.gbLBN});
			this.cboLogoView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
			this.gcNombreLogoBN,
			this.gcOrden500,
			this.gcBmp500,
			this.gcOrdenL,
			this.gcBmpL});
			this.cboLogoView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.cboLogoView.Name = "cboLogoView";
			this.cboLogoView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.cboLogoView.OptionsView.ColumnAutoWidth = true;
			this.cboLogoView.OptionsView.ShowColumnHeaders = false;
			this.cboLogoView.OptionsView.ShowGroupPanel = false;
			this.cboLogoView.PaintStyleName = "Skin";
			this.cboLogoView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboLogoView_MouseDown);
			this.cboLogoView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cboLogoView_MouseMove);
			// 
			// gbNombreBN
			// 
			this.gbNombreBN.Caption = "Nombre";
			this.gbNombreBN.Columns.Add(this.gcNombreLogoBN);
			this.gbNombreBN.Name = "gbNombreBN";
			this.gbNombreBN.Width = 75;
			// 
			// gcNombreLogoBN
			// 
			this.gcNombreLogoBN.Caption = "Nombre";
			this.gcNombreLogoBN.FieldName = "NombreLogo";
			this.gcNombreLogoBN.Name = "gcNombreLogoBN";
			this.gcNombreLogoBN.RowCount = 2;
			this.gcNombreLogoBN.Visible = true;
			// 
			// gb500BN
			// 
			this.gb500BN.Caption = "Gama 500";
			this.gb500BN.Columns.Add(this.gcOrden500);
			this.gb500BN.Columns.Add(this.gcBmp500);
			this.gb500BN.Name = "gb500BN";
			this.gb500BN.Width = 75;
			// 
			// gcOrden500
			// 
			this.gcOrden500.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcOrden500.AppearanceCell.Options.UseFont = true;
			this.gcOrden500.AppearanceCell.Options.UseTextOptions = true;
			this.gcOrden500.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gcOrden500.Caption = "Orden 500";
			this.gcOrden500.FieldName = "Orden500";
			this.gcOrden500.Name = "gcOrden500";
			this.gcOrden500.Visible = true;
			// 
			// gcBmp500
			// 
			this.gcBmp500.Caption = "Bmp 500";
			this.gcBmp500.ColumnEdit = this.riPicture;
			this.gcBmp500.FieldName = "Bmp500";
			this.gcBmp500.Name = "gcBmp500";
			this.gcBmp500.RowIndex = 1;
			this.gcBmp500.Visible = true;
			// 
			// gbLBN
			// 
			this.gbLBN.Caption = "Serie L";
			this.gbLBN.Columns.Add(this.gcOrdenL);
			this.gbLBN.Columns.Add(this.gcBmpL);
			this.gbLBN.Name = "gbLBN";
			this.gbLBN.Width = 75;
			// 
			// gcOrdenL
			// 
			this.gcOrdenL.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gcOrdenL.AppearanceCell.Options.UseFont = true;
			this.gcOrdenL.AppearanceCell.Options.UseTextOptions = true;
			this.gcOrdenL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gcOrdenL.Caption = "OrdenL";
			this.gcOrdenL.FieldName = "OrdenL";
			this.gcOrdenL.Name = "gcOrdenL";
			this.gcOrdenL.Visible = true;
			// 
			// gcBmpL
			// 
			this.gcBmpL.Caption = "Bmp L";
			this.gcBmpL.ColumnEdit = this.riPicture;
			this.gcBmpL.FieldName = "BmpL";
			this.gcBmpL.Name = "gcBmpL";
			this.gcBmpL.RowIndex = 1;
			this.gcBmpL.Visible = true;
			// 
			// FrmRecetas
			// 
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(1095, 766);
			this.Controls.Add(this.grouper1);
			this.Controls.Add(this.grLineas);
			this.Controls.Add(this.grTitulo);
			this.Controls.Add(this.txtIdReceta);
			this.Controls.Add(this.lblIdReceta);
			this.Name = "FrmRecetas";
			this.Controls.SetChildIndex(this.panelOperacion, 0);
			this.Controls.SetChildIndex(this.lblIdReceta, 0);
			this.Controls.SetChildIndex(this.txtIdReceta, 0);
			this.Controls.SetChildIndex(this.chkEnvioAutom, 0);
			this.Controls.SetChildIndex(this.lblTitulo, 0);
			this.Controls.SetChildIndex(this.lblOperacionRegistro, 0);
			this.Controls.SetChildIndex(this.grTitulo, 0);
			this.Controls.SetChildIndex(this.grLineas, 0);
			this.Controls.SetChildIndex(this.grouper1, 0);
			((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			this.panelOperacion.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdTextoLineas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvTextoLineas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riTextoLinea)).EndInit();
			this.grTitulo.ResumeLayout(false);
			this.grTitulo.PerformLayout();
			this.grLineas.ResumeLayout(false);
			this.grLineas.PerformLayout();
			this.grouper1.ResumeLayout(false);
			this.grouper1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboLogo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboLogoView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        
		private IContainer components = null;
        
		private Label lblIdReceta;
        
		private TextBox txtIdReceta;
        
        private TextBox txtMaximoTitulo;

		private Label lblMaximoTitulo;
        
		private TextBox txtTextoTitulo;

		private Label lblTextoTitulo;

		private Label lblMagnificacionTitulo;

		private Label lblFuenteTitulo;

		private Label lblModoTitulo;

		private Label lblTextoLinea;

		private TextBox txtMaximoLinea;

		private Label lblMaximoLinea;

		private Label lblMagnificacionLinea;

		private Label lblFuenteLinea;

		private Label lblModoLinea;

		private Button btnLogo;

		private Label lblRotacionLogo;

		private Label lblNumeroLogo;

		private Label lblModoLogo;

		private ComboBox cboModoTitulo;

		private ComboBox cboMagnificacionTitulo;

		private ComboBox cboFuenteTitulo;

		private ComboBox gbLinea;

		private ComboBox cboFuenteLinea;

		private ComboBox cboModoLinea;

		private ComboBox cboRotacionLogo;

		private ComboBox cboModoLogo;

		private DevExpress.XtraGrid.GridControl grdTextoLineas;

		private DevExpress.XtraGrid.Views.Grid.GridView grvTextoLineas;

		private DevExpress.XtraGrid.Columns.GridColumn gcNumeroLinea;

		private DevExpress.XtraGrid.Columns.GridColumn gcTextoLinea;

		private RepositoryItemTextEdit riTextoLinea;

		private GarbeLor.OtherControls.Grouper grTitulo;

		private GarbeLor.OtherControls.Grouper grLineas;

		private GarbeLor.OtherControls.Grouper grouper1;

		private Label grupoTitulo;

		private Label grupoLineas;

		private Label grupoLogo;

		private GridLookUpEdit cboLogo;

		private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView cboLogoView;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbNombreBN;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcNombreLogoBN;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gb500BN;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcOrden500;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcBmp500;

		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gbLBN;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcOrdenL;

		private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gcBmpL;

		private RepositoryItemPictureEdit riPicture;

		/// <summary>
		/// The hover preview window, created the first time a bitmap cell is hovered and then
		/// reused.
		/// </summary>
		private FrmVisor frmVisor;

		/// <summary>
		/// The dividend in CalcularCaracteres: one line's width divided by font width times
		/// magnification factor.
		/// </summary>
		private const int DOTS_LINEA_EM = 432;

		private const int NUMERO_LINEAS_RECETA = 39;

		private const int MAX_CARACTERES_TITULO = 50;

		private const int MAX_CARACTERES_LINEA = 50;

		/// <summary>
		/// The grid's line table, filled by CargarLineasReceta and written back by
		/// GuardarLineasReceta.
		/// </summary>
		private DataTable dtLineasReceta;

		/// <summary>
		/// Set by line edits and by copies, and cleared when an existing recipe is loaded;
		/// GuardaDetalleLineasReceta writes the lines only while it is true.
		/// </summary>
		private bool modificadoLineas;
	}
}
