/*
 * Validates and decorates cell edits in the product grid grvArticulos, whose rows come from the
 * ARTICULOS table of ds. ValidatingEditor checks each edited value by column. It rejects bad or
 * already-stored product codes, quietly puts back the stored value for out-of-range types,
 * shortcut keys and prices, checks fixed tares by the row's type, and reports price changes
 * through EscribirCambioPrecio. The draw and style handlers show type and section names from
 * dsTipo and dsSecciones instead of their ids, paint rows with Operacion "B" and flagged shortcut
 * keys, and show type-8 tares as whole numbers. The text-edit handlers cap name length and filter
 * key input.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;

using DevExpress.Utils;

using SolmeZo;

namespace Mantenimientos
{
	public partial class frmArticuloAltaRapida : GarbeLor.OtherControls.Form
	{
		#region Variables Privadas
				
		#endregion
		
		#region Constructores

		#endregion Constructores

		#region Metodos Publicos

		#endregion Metodos Publicos

		
		#region Metodos Privados

		#endregion Metodos Privados

		#region Funciones


		#endregion Funciones

		#region Eventos

		#region Validaciones

		/// <summary>
		/// Runs before an edited value is committed: setting e.Valid to false keeps the editor open
		/// and shows e.ErrorText, while assigning e.Value replaces what the user typed and still
		/// lets the edit through.
		/// </summary>
		private void grvArticulos_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView viewActual = sender as DevExpress.XtraGrid.Views.Grid.GridView;

			// Reset on every validation so an id left over from an earlier edit is never compared.
			IdArticuloAnterior = -1;

			switch (viewActual.FocusedColumn.FieldName)
			{
				case "IdArticulo":

					if (FuncionesComunes.IsNumeric(Convert.ToString(e.Value)))
					{
                        // Id actual
                        int[] Filas;
                        // The first selected row is taken as the row being edited, and its stored
                        // IdArticulo is the code before this edit.
                        Filas = grvArticulos.GetSelectedRows();
						if (Filas.Length != 0)
						{
                            IdArticuloAnterior = Convert.ToInt32(grvArticulos.GetRowCellValue(Filas[0], "IdArticulo"));
						}
						else
						{
							// With no selection, the first column of the last table row is used as
							// the previous code.
							if (ds.Tables[ARTICULOS].Rows.Count > 0)
							{
								IdArticuloAnterior = Convert.ToInt32(ds.Tables[ARTICULOS].Rows[(ds.Tables[ARTICULOS].Rows.Count - 1)].ItemArray[0]);
							}
						}

						// Comprueba fuera de rango
						if (Convert.ToInt32(e.Value) == 0)
						{
							e.ErrorText = GarbeLor.AccesoMensajes.ObtenerTraduccion("ValorNoValido");
							e.Valid = false;
							return;
						}
						// Comprueba si ya existe							
						if (Filas.Length == 0 || (Filas.Length != 0 && IdArticuloAnterior != Convert.ToInt32(e.Value)))
						{
							string pCadena;
							// Counts products with this code for the current company
							// (GarbeLor.Globales.IdEmpresa).
							pCadena = "SELECT count(1) FROM dat_articulo WHERE IdEmpresa = " + GarbeLor.Globales.IdEmpresa + " and IdArticulo=" + Convert.ToInt32(e.Value);
							if (Convert.ToInt32(GarbeLor.AccesoDatosGenerico.EjecutaScalar(GarbeLor.AccesoDatosGenerico.Connection, pCadena).ToString()) > 0)
							{
								e.ErrorText = GarbeLor.AccesoMensajes.ObtenerTraduccion("yaExisteElRegistro");
								e.Valid = false;
								return;
							}
						}
					}
					else
					{
						e.ErrorText = GarbeLor.AccesoMensajes.ObtenerTraduccion("ValorNoValido");
						e.Valid = false;
						return;
					}
					break;

				case "IdTipo":

					// Types outside 1 to 8 are not errors. Typing 0 or 9 puts back the selected
					// row's stored type, or 1 when nothing is selected. Non-numeric text reaches
					// the break unchanged.
					if (FuncionesComunes.IsNumeric(Convert.ToString(e.Value)) && (Convert.ToInt32(e.Value) == 0 || Convert.ToInt32(e.Value) > 8))
					{
                        int[] Filas;
                        Filas = grvArticulos.GetSelectedRows();
						if (Filas.Length != 0)
						{
							e.Value = Convert.ToInt32(grvArticulos.GetRowCellValue(Filas[0], "IdTipo"));
						}
						else
						{
							e.Value = 1;
						}
						return;
					}
					
					break;

				case "TeclaDirecta":

					if (FuncionesComunes.IsNumeric(Convert.ToString(e.Value)))
					{
						// A negative key such as -3 reverts to the stored key, or to 0 without a
						// selection; zero and positive keys pass.
						if (Convert.ToInt32(e.Value) < 0)
						{
                            int[] Filas;
                            Filas = grvArticulos.GetSelectedRows();
							if (Filas.Length != 0)
							{
								e.Value = Convert.ToInt32(grvArticulos.GetRowCellValue(Filas[0], "TeclaDirecta"));
							}
							else
							{
								e.Value = 0;
							}
							return;
						}
					}
					else
					{
						// Any non-numeric entry clears the shortcut key instead of raising an
						// error.
						e.Value = null;
						return;
					}

					break;

				case "PrecioConIVA":

					if (FuncionesComunes.IsNumeric(e.Value))
					{
						// More than eight characters or a negative price reverts to the stored
						// price (0 without a selection); for example "123456789" has nine
						// characters and is replaced.
						if (Convert.ToString(e.Value).Length > 8 || Convert.ToInt32(e.Value) < 0)
						{
                            int[] Filas;
                            Filas = grvArticulos.GetSelectedRows();
							if (Filas.Length != 0)
							{
								e.Value = grvArticulos.GetRowCellValue(Filas[0], "PrecioConIVA");
							}
							else
							{
								e.Value = 0;
							}
						}

						double PrecioAntiguo = 0;
						double PrecioNuevo = 0;
						string Nombre = String.Empty;
						int IdArticulo = Int32.MinValue;

						// The change is reported only for a row whose IdArticulo parses above
						// zero, so rows with a missing or zero code are not logged. It is reported
						// on every numeric validation, with the stored price as the old value and
						// the entered (or reverted) value as the new one.
						int focusedRowHandle = viewActual.FocusedRowHandle;
						if (focusedRowHandle >= 0)
						{
							// comprobación de los datos para mostrar el cambio en caso de cambio de precio
							Int32.TryParse(Convert.ToString(viewActual.GetDataRow(focusedRowHandle)["IdArticulo"]), out IdArticulo);
							if (IdArticulo > 0)
							{
								// comprobamos que sea un número
								Double.TryParse(Convert.ToString(e.Value), out PrecioNuevo);
								Double.TryParse(Convert.ToString(viewActual.GetDataRow(focusedRowHandle)["PrecioConIVA"]), out PrecioAntiguo);
								Nombre = Convert.ToString(viewActual.GetDataRow(focusedRowHandle)["Descripcion"]);

								EscribirCambioPrecio(PrecioAntiguo, PrecioNuevo, IdArticulo, Nombre);
							}
						}
					}
					break;

				case "TaraFija":
					bool FormatoCorrecto = true;
                    int[] filas;

					// The tare rule depends on the selected row's type, which is taken as 1 when
					// nothing is selected.
					int Id_Tipo = 1;
                    filas = grvArticulos.GetSelectedRows();
					if (filas.Length != 0)
					{
						Id_Tipo = Convert.ToInt32(grvArticulos.GetRowCellValue(filas[0], "IdTipo"));
					}

					// Type 8 accepts only whole numbers. Other types need a positive number of at
					// most five characters, so "1.250" passes and "12.345" fails.
					if (Id_Tipo == 8)
					{
						if (!FuncionesComunes.IsNumericInteger(Convert.ToString(e.Value)))
						{
							FormatoCorrecto = false;
						}
					}
					else
					{
						if (FuncionesComunes.IsNumericPositive(Convert.ToString(e.Value)))
						{
							if (Convert.ToString(e.Value).Length > 5)
							{
								FormatoCorrecto = false;
							}
						}
						else
						{
							FormatoCorrecto = false;
						}
					}

					if (!FormatoCorrecto)
					{
						e.ErrorText = GarbeLor.AccesoMensajes.ObtenerTraduccion("ValorNoValido");
						e.Valid = false;
					}

					break;

				default:
					break;
			}
		}

		#endregion Validaciones

		#region Grid

		private void grvArticulos_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
		{
			// Rows whose Operacion is "B" get a white-to-salmon vertical gradient so they stand
			// out.
			if (((GridView)sender).IsValidRowHandle(e.RowHandle))
			{
				System.Data.DataRowView RowView = (System.Data.DataRowView)((GridView)sender).GetRow(e.RowHandle);
				if ("B".Equals(Convert.ToString(RowView.Row["Operacion"])))
				{
					e.Appearance.BackColor = Color.White;
					e.Appearance.BackColor2 = Color.LightSalmon;
					e.Appearance.GradientMode = LinearGradientMode.Vertical;
				}
			}
		}

		/// <summary>
		/// Editable is a setting of the whole view, so it is recalculated on each focus change: a
		/// row marked "B" makes the grid read-only, and any other row makes it editable again.
		/// </summary>
		private void grvArticulos_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView viewActual = sender as DevExpress.XtraGrid.Views.Grid.GridView;

			DataRow fila = viewActual.GetDataRow(e.FocusedRowHandle);

			if (fila != null)
			{
				if (fila["Operacion"].Equals("B"))
				{
					viewActual.OptionsBehavior.Editable = false;
				}
				else
				{
					viewActual.OptionsBehavior.Editable = true;
				}
			}
		}

		#endregion Grid
		
		#region Repository

		/// <summary>
		/// Shows the section name for each id in the section drop-down, looked up by IdSeccion in
		/// dsSecciones.Tables[0].
		/// </summary>
		private void riCboSeccion_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
		{
			if (grvArticulos.IsValidRowHandle(grvArticulos.FocusedRowHandle) && grvArticulos.GetDataRow(grvArticulos.FocusedRowHandle) != null)
			{
				string pValor = Convert.ToString(e.Item);
				string pNombre = string.Empty;

				DataRow[] fila = dsSecciones.Tables[0].Select("IdSeccion = " + pValor);

				if (fila != null && fila.Length > 0)
				{
					pNombre = Convert.ToString(fila[0]["NombreSeccion"]);
				}

				// e.Handled is set only when a name was found, so unknown ids fall back to the
				// default drawing of the raw value.
				if (!string.IsNullOrEmpty(pNombre))
				{
					// The selected item is filled with the menu highlight colour and drawn in
					// white, to look like a normal selection.
					if (e.State == DrawItemState.Selected)
					{
						using (LinearGradientBrush blueBrush = new LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, LinearGradientMode.Horizontal))
						{
							e.Cache.Graphics.FillRectangle(blueBrush, e.Bounds);
						}
						e.Cache.DrawString(pNombre, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
					}
					else
					{
						e.Cache.DrawString(pNombre, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
					}
					e.Handled = true;
				}
			}
		}
		
		/// <summary>
		/// Same drawing as the section list, but the name comes from the third column of
		/// dsTipo.Tables[0], looked up by IdTipo.
		/// </summary>
		private void ritComboBox_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
		{
			if (grvArticulos.IsValidRowHandle(grvArticulos.FocusedRowHandle) && grvArticulos.GetDataRow(grvArticulos.FocusedRowHandle) != null)
			{
				string pValor = Convert.ToString(e.Item);
				string pNombre = string.Empty;

				DataRow[] fila = dsTipo.Tables[0].Select("IdTipo = " + pValor);

				if (fila != null && fila.Length > 0)
				{
					pNombre = Convert.ToString(fila[0][2]);
				}

				if (!string.IsNullOrEmpty(pNombre))
				{
					if (e.State == DrawItemState.Selected)
					{
						using (LinearGradientBrush blueBrush = new LinearGradientBrush(e.Bounds, SystemColors.MenuHighlight, SystemColors.MenuHighlight, LinearGradientMode.Horizontal))
						{
							e.Cache.Graphics.FillRectangle(blueBrush, e.Bounds);
						}
						e.Cache.DrawString(pNombre, e.Appearance.Font, Brushes.White, e.Bounds, e.Appearance.GetStringFormat());
					}
					else
					{
						e.Cache.DrawString(pNombre, e.Appearance.Font, Brushes.Black, e.Bounds, e.Appearance.GetStringFormat());
					}
					e.Handled = true;
				}
			}
		}
				
		#endregion Repository
		
		#region Colores
		
		/// <summary>
		/// Changes only what is shown on screen; the stored ids and tare values are left as they
		/// are.
		/// </summary>
		private void grvArticulos_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			if ("IdTipo".Equals(e.Column.FieldName))
			{
				if (grvArticulos.IsValidRowHandle(e.RowHandle) && !string.IsNullOrEmpty(Convert.ToString(e.CellValue)))
				{
					DataRow[] fila = dsTipo.Tables[0].Select("IdTipo = " + e.CellValue);

					if (fila != null && fila.Length > 0)
					{
						string pValor = Convert.ToString(fila[0][2]);

						e.DisplayText = pValor;
					}
				}
			}

			if ("TeclaDirecta".Equals(e.Column.FieldName))
			{
				if (grvArticulos.IsValidRowHandle(e.RowHandle))
				{
					if (!string.IsNullOrEmpty(e.DisplayText))
					{
						// The key cell is highlighted in gold when
						// frmDetalle.ComprobarTeclaDirecta returns true for this row checked
						// against the whole bound table. Empty keys are skipped.
						if (frmDetalle.ComprobarTeclaDirecta(grvArticulos.GetDataRow(e.RowHandle), (DataTable)grdDatos.DataSource))
						{
							e.Appearance.BackColor = Color.Ivory;
							e.Appearance.BackColor2 = Color.Gold;
						}
					}
				}
			}

			if ("IdSeccion".Equals(e.Column.FieldName))
			{
				if (grvArticulos.IsValidRowHandle(e.RowHandle) && !string.IsNullOrEmpty(Convert.ToString(e.CellValue)))
				{
					DataRow[] fila = dsSecciones.Tables[0].Select("IdSeccion = " + e.CellValue);

					if (fila != null && fila.Length > 0)
					{
						string pValor = Convert.ToString(fila[0]["NombreSeccion"]);

						e.DisplayText = pValor;
					}
				}
			}

			if ("TaraFija".Equals(e.Column.FieldName))
			{
				if (grvArticulos.IsValidRowHandle(e.RowHandle))
				{
					// For type-8 rows the tare is shown as a whole number. Convert.ToInt32 rounds
					// the parsed double to the nearest integer, with ties going to the even
					// number, so 3.7 shows as 4 and 2.5 as 2. Text that does not parse shows as 0.
					if (Convert.ToString(((GridView)sender).GetRowCellValue(e.RowHandle, "IdTipo")).Trim() == "8")
					{
						DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo celda = (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo)e.Cell;
						celda.Editor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.None;
						celda.Editor.DisplayFormat.FormatString = "##0";

						string value = e.CellValue.ToString();

						Double newValue = 0;
						Double.TryParse(value, out newValue);

						Int32 intValueTruncated = Convert.ToInt32(newValue);

						e.DisplayText = intValueTruncated.ToString("##0");
					}
				}
			}

		}

		/// <summary>
		/// Applies the same gold highlight as CustomDrawCell during style calculation, here without
		/// the empty-text check.
		/// </summary>
		private void grvArticulos_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{
			// teclas directas
			if ("TeclaDirecta".Equals(e.Column.FieldName))
			{
				if (grvArticulos.IsValidRowHandle(e.RowHandle))
				{
					if (frmDetalle.ComprobarTeclaDirecta(grvArticulos.GetDataRow(e.RowHandle), (DataTable)grdDatos.DataSource))
					{
						e.Appearance.BackColor = Color.Ivory;
						e.Appearance.BackColor2 = Color.Gold;
					}
				}
			}
		}

		#endregion Colores

		#endregion Eventos

		#region Metodos

		#region ToolTips

		/// <summary>
		/// Each button's tooltip is refreshed on mouse move with the translation of its own message
		/// key.
		/// </summary>
		private void btnExpandir_MouseMove(object sender, MouseEventArgs e)
		{
			toolTip.SetToolTip(sender as Control, GarbeLor.AccesoMensajes.ObtenerTraduccion("Expandir"));
		}

		private void btnMaximizar_MouseMove(object sender, MouseEventArgs e)
		{
			toolTip.SetToolTip(sender as Control, GarbeLor.AccesoMensajes.ObtenerTraduccion("Maximizar"));
		}

		private void btnContraer_MouseMove(object sender, MouseEventArgs e)
		{
			toolTip.SetToolTip(sender as Control, GarbeLor.AccesoMensajes.ObtenerTraduccion("Contraer"));
		}

		private void btnRestaurar_MouseMove(object sender, MouseEventArgs e)
		{
			toolTip.SetToolTip(sender as Control, GarbeLor.AccesoMensajes.ObtenerTraduccion("Restaurar"));
		}

		private void btnPrevisualizarInforme_MouseMove(object sender, MouseEventArgs e)
		{
			toolTip.SetToolTip(sender as Control, GarbeLor.AccesoMensajes.ObtenerTraduccion("PrevInforme"));
		}

		private void btnAltaArticulo_MouseMove(object sender, MouseEventArgs e)
		{
			toolTip.SetToolTip(sender as Control, GarbeLor.AccesoMensajes.ObtenerTraduccion("Alta"));
		}

		private void btnBajaArticulo_MouseMove(object sender, MouseEventArgs e)
		{
			toolTip.SetToolTip(sender as Control, GarbeLor.AccesoMensajes.ObtenerTraduccion("Baja"));
		}

		#endregion ToolTips
		
		#region Eventos de los repository item text edit
		
		/// <summary>
		/// Caps the product name at a size measured by Saco.StringToBytes: 36 when
		/// GarbeLor.FuncionesGenerales.PC_Chino is set, 30 when nombres30Caracteres is set, and 20
		/// otherwise.
		/// </summary>
		private void rit20Digitos_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			Int32 bytes = 0;
			Int32 i = 0;
			Int32 maximo = 0;
			String pAnterior = "";

			if (GarbeLor.FuncionesGenerales.PC_Chino) maximo = 36;
			else if (nombres30Caracteres) maximo = 30;
			else maximo = 20;

			pAnterior = Convert.ToString(e.NewValue);
			bytes = Saco.StringToBytes(pAnterior);

			// Characters are dropped from the end one at a time until the measured size no longer
			// exceeds the cap. With a cap of 20, a name measuring 22 loses characters until it
			// measures 20 or less; a name measuring exactly 20 is kept but still reassigned.
			if (bytes >= maximo)
			{
				i = maximo;
				while (maximo < bytes)
				{
					pAnterior = pAnterior.Substring(0, pAnterior.Length - 1);
					bytes = Saco.StringToBytes(pAnterior);
					i = i + 1;
				}

				e.NewValue = pAnterior;

				// Sends End to move the caret back to the end of the shortened text.
				System.Windows.Forms.SendKeys.Send("{END}");
			}
		}
		
		/// <summary>
		/// Key filtering is handed to Saco.ctrlNumerico_KeyPress.
		/// </summary>
		private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
		{
			Saco.ctrlNumerico_KeyPress(sender, e);
		}

		#endregion Eventos de los repository item text edit
		
		#region Grid custom

		private void grvArticulos_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
		{
			string nombreColumna = e.Column.FieldName;
		}
		
		/// <summary>
		/// For type-8 rows the tare editor's display format becomes "##0", matching the
		/// whole-number text drawn in CustomDrawCell. The ForEditing handler below applies the same
		/// format to the in-place editor.
		/// </summary>
		private void grvArticulos_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
		{
			if ("TaraFija".Equals(e.Column.FieldName))
			{
				if (grvArticulos.IsValidRowHandle(e.RowHandle))
				{
					if (Convert.ToString(((GridView)sender).GetRowCellValue(e.RowHandle, "IdTipo")).Trim() == "8")
					{
						e.RepositoryItem.DisplayFormat.FormatString = "##0";
					}
				}
			}
		}

		private void grvArticulos_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
		{
			if ("TaraFija".Equals(e.Column.FieldName))
			{
				if (grvArticulos.IsValidRowHandle(e.RowHandle))
				{
					if (Convert.ToString(((GridView)sender).GetRowCellValue(e.RowHandle, "IdTipo")).Trim() == "8")
					{
						e.RepositoryItem.DisplayFormat.FormatString = "##0";
					}
				}
			}
		}

		#endregion Grid custom

		/// <summary>
		/// components holds the designer-created components and is disposed only on an explicit
		/// Dispose, not from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Metodos
	}
}
