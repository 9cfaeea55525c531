/*
 * Pushes section-level ingredient and tare data from an import into MySQL, and copies it onto the
 * dat_articulo rows that point at each section entry. ActualizarIngredienteTormelia and
 * ActualizarTarasTormelia take the parsed rows to upsert and to delete. They queue the SQL in
 * StringBuilders and send it at the end as multi-statement commands inside the caller's
 * transaction. AddIngredienteSeccion and AddTaraSeccion read the stored section data for one
 * article into a caller-owned DataTable, and GuardarIngredientesSeccion and GuardarTarasSeccion
 * later turn that table's rows into article UPDATEs. Shared state in DataManager is touched
 * throughout: ImportacionArticulosCorrecta, the warning and error lists, and
 * ListaBalanzasEnviarModificaciones, which the two Actualizar methods empty when they fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Text;
using System.Threading;
using MySql.Data.MySqlClient;

using GeneralIntegration;
using CommonClasses;

namespace RGI 
{
	/// <summary>
	/// Stateless static helpers; every method works only through its parameters and the shared
	/// static members of DataManager, Globales and FrmMain.
	/// </summary>
	public static class DataManagerTormelia
	{
		#region Informacion Ingrediente
		/// <summary>
		/// Applies deletions first and then upserts. Nearly all SQL is only queued during the loops
		/// and executed after them, in this order: section deletes plus inserts, article updates,
		/// question resets, extended texts. Ingredient fields are appended verbatim into VALUES and
		/// SET clauses, so each must already be a complete SQL literal such as a quoted string or
		/// NULL.
		/// </summary>
		public static void ActualizarIngredienteTormelia(IDbConnection conexion, IDbTransaction transaccion, List<GeneralIntegration.FileConfig.Ingrediente> lstFilas, List<GeneralIntegration.FileConfig.Ingrediente> lstFilasDelete, FrmMain form, GeneralIntegration.GeneralConfig fichero)
		{
			// Counts processed items so that Thread.Sleep(1) runs whenever the counter is a
			// multiple of FrmMain.FrecuenciaSleep. Because the counter starts at 0, the first item
			// always sleeps.
			int intNumeroItem = 0;

			try
			{
				// Holds the section DELETEs, followed by the batched INSERT ... ON DUPLICATE KEY
				// UPDATE statements.
				StringBuilder sbSql = new StringBuilder();
				// Holds the per-article UPDATEs that copy or clear the section texts on
				// dat_articulo.
				StringBuilder sbSqlArticuloU = new StringBuilder();
				// Holds the resets of dat_nutricionales_preguntas that are queued by deletions.
				StringBuilder sbSqlPreguntasN = new StringBuilder();
				// Filled lazily: the REPLACE header is written only when the first text longer
				// than 2000 characters appears, so an empty builder means there is nothing to
				// write.
				StringBuilder sbSqlTxtExtendido = new StringBuilder();

				if (lstFilasDelete.Count > 0)
				{
					for (int cont = 0; cont < lstFilasDelete.Count; cont++)
					{
						// Entries whose section or ingredient id is not positive queue no SQL, but
						// they are still shown as progress and counted for throttling.
						if (lstFilasDelete[cont].IdIngrediente > 0 && lstFilasDelete[cont].IdSeccion > 0)
						{
							//Eliminamos los textos extendidos no compartidos
							string sqlQuery = "Select IdArticulo, TextoLibre, IdTextoExtendido from dat_articulo where IdSeccion=" + lstFilasDelete[cont].IdSeccion + " and IdIngredienteSeccion=" + lstFilasDelete[cont].IdIngrediente;
							// This lookup and the extended-text deletions below run immediately on
							// the connection, while the section DELETE and the article clearing
							// are only queued for later.
							DataTable dt2 = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(conexion, sqlQuery).Tables[0];
							if (dt2 != null && dt2.Rows.Count > 0)
							{
								foreach (DataRow dr in dt2.Rows)
								{
									int intIdTextoExtendido = int.MinValue;
									// A NULL IdTextoExtendido converts to an empty string, fails
									// TryParse and is skipped, so only positive linked ids are
									// deleted.
									if (int.TryParse(Convert.ToString(dr["IdTextoExtendido"]), out intIdTextoExtendido) && intIdTextoExtendido > 0)
									{
										DataManager.EliminarTextoExtendido(conexion, transaccion, intIdTextoExtendido);
									}
								}
							}

							sbSql.Append("Delete FROM dat_ingredientes_seccion WHERE IdSeccion = " + lstFilasDelete[cont].IdSeccion + " and IdIngredienteSeccion = " + lstFilasDelete[cont].IdIngrediente + ";");
							// Clears the free text, the extended-text link and all 22 nutritional
							// columns (pairs 1_1 and 1_2 up to 11_1 and 11_2) on every article
							// linked to this section ingredient, and marks them modified.
							sbSqlArticuloU.Append("UPDATE dat_articulo SET TextoLibre=null, IdTextoExtendido=null, ");
							for (int i = 1; i <= 11; i++)
							{
								sbSqlArticuloU.Append("TextoNutricional" + i.ToString() + "_1=null, TextoNutricional" + i.ToString() + "_2=null, ");
							}
							sbSqlArticuloU.Append("Modificado=1, ModificadoTextoG=1, ModificadoNutricionales=1 WHERE IdSeccion = " + lstFilasDelete[cont].IdSeccion + " and IdIngredienteSeccion = " + lstFilasDelete[cont].IdIngrediente + ";");
							fichero.SetModificadoTextoG(true);
							fichero.SetModificadoNutricionales(true);
							

							// This statement has no WHERE clause, so it clears Pregunta on every
							// row of the table. It is appended once per valid deletion, so three
							// deletions queue three identical statements.
							sbSqlPreguntasN.Append("UPDATE dat_nutricionales_preguntas SET Pregunta = null, Modificado = 1;");
						}  //Cierre IF (lstFilasDelete[cont].IdIngrediente > 0 && lstFilasDelete[cont].IdSeccion > 0)

						// Shows progress as for example "3 -12" for section 3 and ingredient 12.
						// DoEvents lets the form repaint during the loop.
						form.RegArticulo = Convert.ToString(lstFilasDelete[cont].IdSeccion + " -" + lstFilasDelete[cont].IdIngrediente);
						Application.DoEvents();

						if (intNumeroItem % FrmMain.FrecuenciaSleep == 0)
						{
							Thread.Sleep(1);
						}

						intNumeroItem++;
					} //Cierre FOR (int cont = 0; cont < lstFilasDelete.Count; cont++)
				} //Cierre IF (lstFilasDelete.Count > 0)


				if (lstFilas.Count > 0)
				{
					// The flag stays false unless the insert command below reports at least as
					// many affected rows as valid rows.
					DataManager.ImportacionArticulosCorrecta = false;
					string sNombTabla = "dat_ingredientes_seccion";

					// Snapshot of the queued DELETEs taken before the INSERT header is added. If
					// no valid row follows, sbSql is restored from it so that a header with no
					// values is never executed.
					StringBuilder sbLineaInicio = new StringBuilder(Convert.ToString(sbSql));
					// The column order here, 4 fixed columns and then TextoNutricional1_1, 1_2 ...
					// 11_1, 11_2, must match the order in which each values tuple is appended
					// below.
					sbSql.Append("insert into " + sNombTabla + " (IdSeccion, IdIngredienteSeccion, Descripcion, TextoIngrediente, ");
					for (int i = 1; i <= 10; i++)
					{
						sbSql.Append("TextoNutricional" + i.ToString() + "_1, TextoNutricional" + i.ToString() + "_2, ");
					}
					sbSql.Append("TextoNutricional11_1, TextoNutricional11_2) values ");

					intNumeroItem = 0;
					int contSQL = 0;
					int contModificado = 0;
					for (int cont = 0; cont < lstFilas.Count; cont++)
					{
						if (lstFilas[cont].IdIngrediente > 0 && lstFilas[cont].IdSeccion > 0)
						{
							sbSql.Append("(");
							//Seccion
							sbSql.Append(lstFilas[cont].IdSeccion.ToString() + ",");
							//IdIngrediente
							sbSql.Append(lstFilas[cont].IdIngrediente.ToString() + ",");
							//Descripcion
							sbSql.Append(lstFilas[cont].Descripcion + ",");
							//TextoIngrediente
							sbSql.Append(lstFilas[cont].TextoIngrediente + ",");
							//TextoNutricional1_1
							sbSql.Append(lstFilas[cont].TextoNutricional1_1 + "," + lstFilas[cont].TextoNutricional1_2 + ",");
							//TextoNutricional2_1
							sbSql.Append(lstFilas[cont].TextoNutricional2_1 + "," + lstFilas[cont].TextoNutricional2_2 + ",");
							//TextoNutricional3_1
							sbSql.Append(lstFilas[cont].TextoNutricional3_1 + "," + lstFilas[cont].TextoNutricional3_2 + ",");
							//TextoNutricional4_1
							sbSql.Append(lstFilas[cont].TextoNutricional4_1 + "," + lstFilas[cont].TextoNutricional4_2 + ",");
							//TextoNutricional5_1
							sbSql.Append(lstFilas[cont].TextoNutricional5_1 + "," + lstFilas[cont].TextoNutricional5_2 + ",");
							//TextoNutricional6_1
							sbSql.Append(lstFilas[cont].TextoNutricional6_1 + "," + lstFilas[cont].TextoNutricional6_2 + ",");
							//TextoNutricional7_1
							sbSql.Append(lstFilas[cont].TextoNutricional7_1 + "," + lstFilas[cont].TextoNutricional7_2 + ",");
							//TextoNutricional8_1
							sbSql.Append(lstFilas[cont].TextoNutricional8_1 + "," + lstFilas[cont].TextoNutricional8_2 + ",");
							//TextoNutricional9_1
							sbSql.Append(lstFilas[cont].TextoNutricional9_1 + "," + lstFilas[cont].TextoNutricional9_2 + ",");
							//TextoNutricional10_1
							sbSql.Append(lstFilas[cont].TextoNutricional10_1 + "," + lstFilas[cont].TextoNutricional10_2 + ",");
							//TextoNutricional11_1
							sbSql.Append(lstFilas[cont].TextoNutricional11_1 + "," + lstFilas[cont].TextoNutricional11_2);

							// Every tuple ends with "), ". The last two characters are cut off
							// when the statement is closed.
							sbSql.Append("), ");

							// The 2000-character test is made on the value exactly as received,
							// including any quotes it already carries.
							bool blnGuardarTextoExtendido = false;
							if(lstFilas[cont].TextoIngrediente.Length > 2000){
								blnGuardarTextoExtendido = true;
							}

							// Runs once per valid row, immediately, to find every article linked
							// to this section ingredient.
							string sqlQuery = "Select IdArticulo, TextoLibre, IdTextoExtendido from dat_articulo where IdSeccion=" + lstFilas[cont].IdSeccion + " and IdIngredienteSeccion=" + lstFilas[cont].IdIngrediente;
							DataTable dt = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(conexion, sqlQuery).Tables[0];
							if (dt != null && dt.Rows.Count > 0)
							{
								foreach (DataRow dr in dt.Rows)
								{
									if (blnGuardarTextoExtendido)
									{
										// The article's own IdArticulo is used as its
										// IdTextoExtendido, which matches the id given to its row
										// in dat_txtextendido below.
										sbSqlArticuloU.Append("update dat_articulo set TextoLibre=null, IdTextoExtendido=" + Convert.ToString(dr["IdArticulo"]) + ", Modificado=1, ModificadoTextoG=1 where IdArticulo=" + Convert.ToString(dr["IdArticulo"]) + ";");
										if (string.IsNullOrEmpty(sbSqlTxtExtendido.ToString()))
										{
											sbSqlTxtExtendido.Append("replace into dat_txtextendido (IdTextoExtendido, NombreTexto, TextoExtendido, IdEmpresa, Modificado, Operacion, Usuario) VALUES ");
										}
										// The trailing ", " of the last tuple is removed before
										// this statement is executed.
										sbSqlTxtExtendido.Append("(" + Convert.ToString(dr["IdArticulo"]) + ", " + lstFilas[cont].Descripcion + ", " + lstFilas[cont].TextoIngrediente + ", " + Globales.IdEmpresa + ", 1, 'A', 'rgi'), ");
									}
									else
									{
										int intIdTextoExtendido = int.MinValue;
										// In the short-text case the article id is passed as the
										// extended-text id, following the same keying. If parsing
										// fails, TryParse sets the value to 0, not int.MinValue.
										int.TryParse(Convert.ToString(dr["IdArticulo"]), out intIdTextoExtendido);
										//Eliminamos los textos extendidos no compartidos
										DataManager.EliminarTextoExtendido(conexion, transaccion, intIdTextoExtendido);
										sbSqlArticuloU.Append("update dat_articulo set TextoLibre=" + lstFilas[cont].TextoIngrediente + ", IdTextoExtendido=null, Modificado=1, ModificadoTextoG=1 where IdArticulo=" + Convert.ToString(dr["IdArticulo"]) + ";");
									}
								}
							}

							// Copies the 22 nutritional texts onto every article of this section
							// ingredient in one UPDATE, whatever the text length was.
							sbSqlArticuloU.Append("UPDATE dat_articulo SET ");
							//TextoNutricional1_1
							sbSqlArticuloU.Append("TextoNutricional1_1=" + lstFilas[cont].TextoNutricional1_1 + ", TextoNutricional1_2=" + lstFilas[cont].TextoNutricional1_2 + ", ");
							//TextoNutricional2_1
							sbSqlArticuloU.Append("TextoNutricional2_1=" + lstFilas[cont].TextoNutricional2_1 + ", TextoNutricional2_2=" + lstFilas[cont].TextoNutricional2_2 + ", ");
							//TextoNutricional3_1
							sbSqlArticuloU.Append("TextoNutricional3_1=" + lstFilas[cont].TextoNutricional3_1 + ", TextoNutricional3_2=" + lstFilas[cont].TextoNutricional3_2 + ", ");
							//TextoNutricional4_1
							sbSqlArticuloU.Append("TextoNutricional4_1=" + lstFilas[cont].TextoNutricional4_1 + ", TextoNutricional4_2=" + lstFilas[cont].TextoNutricional4_2 + ", ");
							//TextoNutricional5_1
							sbSqlArticuloU.Append("TextoNutricional5_1=" + lstFilas[cont].TextoNutricional5_1 + ", TextoNutricional5_2=" + lstFilas[cont].TextoNutricional5_2 + ", ");
							//TextoNutricional6_1
							sbSqlArticuloU.Append("TextoNutricional6_1=" + lstFilas[cont].TextoNutricional6_1 + ", TextoNutricional6_2=" + lstFilas[cont].TextoNutricional6_2 + ", ");
							//TextoNutricional7_1
							sbSqlArticuloU.Append("TextoNutricional7_1=" + lstFilas[cont].TextoNutricional7_1 + ", TextoNutricional7_2=" + lstFilas[cont].TextoNutricional7_2 + ", ");
							//TextoNutricional8_1
							sbSqlArticuloU.Append("TextoNutricional8_1=" + lstFilas[cont].TextoNutricional8_1 + ", TextoNutricional8_2=" + lstFilas[cont].TextoNutricional8_2 + ", ");
							//TextoNutricional9_1
							sbSqlArticuloU.Append("TextoNutricional9_1=" + lstFilas[cont].TextoNutricional9_1 + ", TextoNutricional9_2=" + lstFilas[cont].TextoNutricional9_2 + ", ");
							//TextoNutricional10_1
							sbSqlArticuloU.Append("TextoNutricional10_1=" + lstFilas[cont].TextoNutricional10_1 + ", TextoNutricional10_2=" + lstFilas[cont].TextoNutricional10_2 + ", ");
							//TextoNutricional11_1
							sbSqlArticuloU.Append("TextoNutricional11_1=" + lstFilas[cont].TextoNutricional11_1 + ", TextoNutricional11_2=" + lstFilas[cont].TextoNutricional11_2 + ", ");

							sbSqlArticuloU.Append("Modificado=1, ModificadoTextoG=1, ModificadoNutricionales=1 WHERE IdSeccion = " + lstFilas[cont].IdSeccion + " and IdIngredienteSeccion = " + lstFilas[cont].IdIngrediente + ";");
							fichero.SetModificadoTextoG(true);
							fichero.SetModificadoNutricionales(true);

							// Progress text such as "3- 12 - Bread", with the description shown as
							// received.
							form.RegArticulo = Convert.ToString(lstFilas[cont].IdSeccion + "- " + lstFilas[cont].IdIngrediente) + " - " + lstFilas[cont].Descripcion;

							// contSQL counts the tuples in the current INSERT batch and is reset
							// at 500; contModificado counts all valid rows and is used for the
							// success check.
							contSQL += 1;
							contModificado += 1;
						} //Cierre IF (lstFilas[cont].IdIngrediente > 0 && lstFilas[cont].IdSeccion > 0)

						// Splits the insert into statements of at most 500 tuples. For example,
						// 1200 valid rows give statements of 500, 500 and 200, and the last one is
						// closed after the loop.
						if (contSQL == 500)
						{
							// Drops the trailing ", " of the last tuple before the ON DUPLICATE
							// KEY clause is added.
							sbSql.Remove(sbSql.Length - 2, 2);
							sbSql.Append(" ON DUPLICATE KEY UPDATE IdSeccion = VALUES(IdSeccion), IdIngredienteSeccion = VALUES(IdIngredienteSeccion), Descripcion = VALUES(Descripcion), TextoIngrediente = VALUES(TextoIngrediente), ");
							for (int i = 1; i <= 10; i++)
							{
								sbSql.Append("TextoNutricional" + i.ToString() + "_1 = VALUES(TextoNutricional" + i.ToString() + "_1), TextoNutricional" + i.ToString() + "_2 = VALUES(TextoNutricional" + i.ToString() + "_2), ");
							}
							sbSql.Append("TextoNutricional11_1 = VALUES(TextoNutricional11_1), TextoNutricional11_2 = VALUES(TextoNutricional11_2);");


							// A new INSERT header is opened only if a later row is valid. With
							// exactly 500 valid rows, no header is opened, contSQL ends at 0 and
							// the closing block after the loop is skipped.
							if (lstFilas.Skip(cont + 1).Any(f => f.IdIngrediente > 0 && f.IdSeccion > 0))
							{
								sbSql.Append("insert into " + sNombTabla + " (IdSeccion, IdIngredienteSeccion, Descripcion, TextoIngrediente, ");
								for (int i = 1; i <= 10; i++)
								{
									sbSql.Append("TextoNutricional" + i.ToString() + "_1, TextoNutricional" + i.ToString() + "_2, ");
								}
								sbSql.Append("TextoNutricional11_1, TextoNutricional11_2) values ");
							}

							contSQL = 0;
						}

						Application.DoEvents();
						if (intNumeroItem % FrmMain.FrecuenciaSleep == 0)
						{
							Thread.Sleep(1);
						}

						// A user close aborts through the catch below. The queued statements are
						// never sent, but the lookups and EliminarTextoExtendido calls already
						// made have run.
						if (FrmMain.CerrarAplicacion)
						{
							throw new Exception(LogApl.userClosed);
						}
						intNumeroItem++;

					} //Cierre FOR



					// Closes the last, partial batch the same way as the full ones.
					if (contSQL > 0)
					{
						sbSql.Remove(sbSql.Length - 2, 2);
						sbSql.Append(" ON DUPLICATE KEY UPDATE IdSeccion = VALUES(IdSeccion), IdIngredienteSeccion = VALUES(IdIngredienteSeccion), Descripcion = VALUES(Descripcion), TextoIngrediente = VALUES(TextoIngrediente), ");
						for (int i = 1; i <= 10; i++)
						{
							sbSql.Append("TextoNutricional" + i.ToString() + "_1 = VALUES(TextoNutricional" + i.ToString() + "_1), TextoNutricional" + i.ToString() + "_2 = VALUES(TextoNutricional" + i.ToString() + "_2), ");
						}
						sbSql.Append("TextoNutricional11_1 = VALUES(TextoNutricional11_1), TextoNutricional11_2 = VALUES(TextoNutricional11_2);");
					}

					// No valid row was added, so the bare INSERT header is dropped and only the
					// queued DELETEs remain.
					if (contModificado == 0)
					{
						sbSql = new StringBuilder(Convert.ToString(sbLineaInicio));
					}

					// All DELETEs and INSERT batches go to the server as one multi-statement
					// command inside the caller's transaction.
					if (!string.IsNullOrEmpty(Convert.ToString(sbSql)))
					{
						IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbSql.ToString());
						comando.Transaction = transaccion;
						int intRegistrosAfectados = comando.ExecuteNonQuery();
						// MySQL reports 1 affected row for each inserted row, 2 for each updated
						// row and 0 for an unchanged one, and the deleted rows add to the total.
						// For example, three rows that are new, changed and unchanged give 1+2+0 =
						// 3 >= 3. The report uses lstFilas.Count, which includes rows that were
						// skipped as invalid.
						if (intRegistrosAfectados >= contModificado)
						{
							Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsInserted").Replace("*", lstFilas.Count.ToString()));
							DataManager.ImportacionArticulosCorrecta = true;
						}
						else
						{
							Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorItemsInserted"));
						}
					}

					// Article updates run after the section table has been written, in the same
					// transaction.
					if (!string.IsNullOrEmpty(Convert.ToString(sbSqlArticuloU)))
					{
						IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbSqlArticuloU.ToString());
						comando.Transaction = transaccion;
						comando.ExecuteNonQuery();
					}

					if (!string.IsNullOrEmpty(Convert.ToString(sbSqlPreguntasN)))
					{
						IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbSqlPreguntasN.ToString());
						comando.Transaction = transaccion;
						comando.ExecuteNonQuery();
					}

					if (!string.IsNullOrEmpty(sbSqlTxtExtendido.ToString()))
					{
						string sqlInsertTxtEX = sbSqlTxtExtendido.ToString();
						// Replaces the trailing ", " of the last tuple with ";".
						sqlInsertTxtEX = sqlInsertTxtEX.Substring(0, sqlInsertTxtEX.Length - 2) + ";";
						IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sqlInsertTxtEX);
						comando.Transaction = transaccion;
						comando.ExecuteNonQuery();
					}


				} //Cierre IF (lstFilas.Count > 0)
				else
				{
					// Only deletions were given. The extended-text builder is never filled on this
					// path, so only three builders are checked.
					if (!string.IsNullOrEmpty(Convert.ToString(sbSql)))
					{
						IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbSql.ToString());
						comando.Transaction = transaccion;
						comando.ExecuteNonQuery();
					}
					if (!string.IsNullOrEmpty(Convert.ToString(sbSqlArticuloU)))
					{
						IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbSqlArticuloU.ToString());
						comando.Transaction = transaccion;
						comando.ExecuteNonQuery();
					}

					if (!string.IsNullOrEmpty(Convert.ToString(sbSqlPreguntasN)))
					{
						IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbSqlPreguntasN.ToString());
						comando.Transaction = transaccion;
						comando.ExecuteNonQuery();
					}
				}
			}
			catch (Exception ex)
			{
				// On any failure the shared list of scales to send changes to is emptied under its
				// lock before the exception is passed on to the caller.
				lock (DataManager.ListaBalanzasEnviarModificaciones)
				{ //se cierra la lista con el exceptetion
					DataManager.ListaBalanzasEnviarModificaciones.Clear();
				}

				throw ex;
			}


		} // Cierre ActualizarIngredienteTormelia()
		
		 
		//Método AddIngredienteSeccion para leer y adaptar la información de los Ingredientes de la Sección
		/// <summary>
		/// Método AddIngredienteSeccion para leer y adaptar la información de los Ingredientes de la Sección
		/// </summary>
		/// <param name="conexion"></param>
		/// <param name="dtIngredientesSeccion"></param>
		/// <param name="idArticulo"></param>
		/// <param name="idSeccion"></param>
		/// <param name="idIngredienteSeccion"></param>
		/// <returns></returns>
		public static DataTable AddIngredienteSeccion(IDbConnection conexion, DataTable dtIngredientesSeccion, object idArticulo, object idSeccion, object idIngredienteSeccion)
		{
			// Handles three cases. If all three ids are positive, it reads the stored section
			// ingredient, validates its texts and appends one row when they are valid. If only the
			// section and article ids are positive, it appends a clearing row when the article is
			// currently linked to an ingredient. Otherwise nothing is appended. The same table
			// that was passed in is returned.
			string descripcion = string.Empty;
			string textoIngrediente = string.Empty;

			// Scratch row that is never added to the table. It only holds the 22 nutritional texts
			// between reading and validation.
			DataRow rowIngrediente = dtIngredientesSeccion.NewRow();

			string textoAux = string.Empty;
			object objAux = string.Empty;

			int iIdIngredienteSeccion;
			// A null or non-numeric id parses to 0, which fails the positive checks below.
			int.TryParse(Convert.ToString(idIngredienteSeccion), out iIdIngredienteSeccion);

			int iSeccion;
			int.TryParse(Convert.ToString(idSeccion), out iSeccion);

			int iIdArticulo;
			int.TryParse(Convert.ToString(idArticulo), out iIdArticulo);

			if (iIdIngredienteSeccion > 0 && iSeccion > 0 && iIdArticulo > 0)
			{
				string sqlQuery = "SELECT * from dat_ingredientes_seccion WHERE IdSeccion = " + iSeccion + " and IdIngredienteSeccion = " + iIdIngredienteSeccion;
				DataTable dtIngrediente = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(conexion, sqlQuery).Tables[0];
				// If the section has no such ingredient row, the description and text stay empty
				// and the scratch cells keep their default values; they are still validated.
				if (dtIngrediente.Rows.Count > 0)
				{
					descripcion = Convert.ToString(dtIngrediente.Rows[0]["Descripcion"]);
					textoIngrediente = Convert.ToString(dtIngrediente.Rows[0]["TextoIngrediente"]);
					for (int i = 1; i <= 11; i++)
					{
						for (int j = 1; j <= 2; j++)
						{
							rowIngrediente["TextoNutricional" + i.ToString() + "_" + j.ToString()] = Convert.ToString(dtIngrediente.Rows[0]["TextoNutricional" + i.ToString() + "_" + j.ToString()]);
						}
					}
				}

				textoIngrediente = textoIngrediente.TrimEnd();

				FileConfig fConfig = new FileConfig();
				Article article = new Article();
				bool isControlLogError = false;


				// Returns true on a validation error. On success objAux carries the processed
				// ingredient text.
				isControlLogError = DataManager.ChequeaIngredienteArticulo(article, textoIngrediente, out objAux);
				if (!isControlLogError)
				{
					textoIngrediente = Convert.ToString(objAux);
				}

				if (!isControlLogError)
				{
					// Checks the texts in the order 1_1, 1_2, 2_1 ... 11_2. The first failure
					// leaves both loops, so the article gets no row at all.
					for (int i = 1; i <= 11; i++)
					{
						for (int j = 1; j <= 2; j++)
						{
							textoAux = Convert.ToString(rowIngrediente["TextoNutricional" + i.ToString() + "_" + j.ToString()]);
							// The returned text has its backslashes and single quotes escaped but
							// is not quoted; GuardarIngredientesSeccion adds the quotes.
							isControlLogError = ChequeaNutricionalArticulo(article, textoAux, i, j, out objAux);
							if (isControlLogError)
							{
								break;
							}
							else
							{
								textoAux = Convert.ToString(objAux);
								rowIngrediente["TextoNutricional" + i.ToString() + "_" + j.ToString()] = textoAux;
							}
						}
						if (isControlLogError)
						{
							break;
						}
					}
				}


				if (!isControlLogError)
				{
					// Description and ingredient text are stored here as they are;
					// GuardarIngredientesSeccion escapes them.
					DataRow fila = dtIngredientesSeccion.NewRow();
					fila["IdArticulo"] = idArticulo;
					fila["IdSeccion"] = idSeccion;
					fila["IdIngredienteSeccion"] = idIngredienteSeccion;
					fila["NombreIngrediente"] = descripcion;
					fila["TextoIngrediente"] = textoIngrediente;
					for (int i = 1; i <= 11; i++)
					{
						for (int j = 1; j <= 2; j++)
						{
							fila["TextoNutricional" + i.ToString() + "_" + j.ToString()] = rowIngrediente["TextoNutricional" + i.ToString() + "_" + j.ToString()];
						}
					}
					dtIngredientesSeccion.Rows.Add(fila);
				}
			}
			else if (iSeccion > 0 && iIdArticulo > 0)
			{
				int intIdIngredienteSeccion = int.MinValue;
				// Asks whether the article of company 1 currently points at a section ingredient.
				// Only then is a row with IdIngredienteSeccion 0 added, which
				// GuardarIngredientesSeccion turns into clearing all texts.
				int.TryParse(Convert.ToString(GeneralIntegration.AccesoDatosGenerico.EjecutaScalar(conexion, "Select IdIngredienteSeccion from dat_articulo where IdArticulo =" + idArticulo + " and idSeccion=" + idSeccion + " and IdEmpresa=1")), out intIdIngredienteSeccion);

				if (intIdIngredienteSeccion > 0)
				{
					DataRow fila = dtIngredientesSeccion.NewRow();
					fila["IdArticulo"] = idArticulo;
					fila["IdSeccion"] = idSeccion;
					fila["IdIngredienteSeccion"] = 0;
					fila["TextoIngrediente"] = string.Empty;
					for (int i = 1; i <= 11; i++)
					{
						for (int j = 1; j <= 2; j++)
						{
							fila["TextoNutricional" + i.ToString() + "_" + j.ToString()] = string.Empty;
						}
					}
					dtIngredientesSeccion.Rows.Add(fila);
				}
			}

			return dtIngredientesSeccion;
		}


		/// <summary>
		/// Valida el texto nutricional indicado y devuelve true si se ha producido un error
		/// </summary>
		/// <param name="article"></param>
		/// <param name="textoAux"></param>
		/// <param name="idTexto"></param>
		/// <param name="nRespuesta"></param>
		/// <param name="valorCampoSalida"></param>
		/// <returns></returns>
		public static bool ChequeaNutricionalArticulo(Article article, string textoAux, int idTexto, int nRespuesta, out object valorCampoSalida)
		{
			// Preset so that the out value is defined even when validation throws, although
			// callers ignore it on error.
			bool isControlLogError = false;
			valorCampoSalida = "NULL";
			string textoOriginal = textoAux;

			try
			{
				string textoAviso = string.Empty;
				// May rewrite the text through ref and returns a warning message. An invalid text
				// throws, which is caught below and recorded as an error.
				textoAviso = Article.ValidateTextNutritional(ref textoAux, idTexto, nRespuesta);
				// Doubles backslashes and single quotes for a MySQL string literal, so it's
				// becomes it''s.
				textoAux = Convert.ToString(textoAux).Replace("\\", "\\\\").Replace("'", "''");
				valorCampoSalida = textoAux;
				// The warning is recorded with the text as it was before validation rewrote it.
				AvisarNutricional_CodigoIngredienteArticulo(textoAviso, textoOriginal, idTexto, nRespuesta);
			}
			catch (Exception ex)
			{
				ErrorNutricional_CodigoIngredienteArticulo(ex.Message, textoOriginal, idTexto, nRespuesta);
				isControlLogError = true;
			}

			return isControlLogError;
		}

		private static void AvisarNutricional_CodigoIngredienteArticulo(string textoAviso, string textoOriginal, int idTexto, int nRespuesta)
		{
			// Only a non-empty warning message produces an entry in DataManager.lstWarning, with
			// line set to 0.
			if (!string.IsNullOrEmpty(textoAviso))
			{
				FileWarning aviso = new FileWarning();
				aviso.line = 0;
				aviso.name = "TextoNutricional" + idTexto.ToString() + "_" + nRespuesta.ToString();
				aviso.value = textoOriginal;
				aviso.descriptionWarning = textoAviso;
				DataManager.lstWarning.Add(aviso);
			}
		}

		private static void ErrorNutricional_CodigoIngredienteArticulo(string textoError, string textoOriginal, int idTexto, int nRespuesta)
		{
			// Every call adds one entry to DataManager.lstError, named after the column pair, for
			// example TextoNutricional3_2.
			FileError error = new FileError();
			error.line = 0;
			error.name = "TextoNutricional" + idTexto.ToString() + "_" + nRespuesta.ToString();
			error.value = textoOriginal;
			error.descriptionError = textoError;
			DataManager.lstError.Add(error);
		}
		

		
		/// <summary>
		/// Método GuardarIngredientesSeccion para guardar los datos leidos desde los ficheros de configuración a la base de datos sobre los Ingredientes de la Sección
		/// </summary>
		/// <param name="comando"></param>
		/// <param name="conexion"></param>
		/// <param name="transaccion"></param>
		/// <param name="dtIngredientesSeccion"></param>
		public static void GuardarIngredientesSeccion(IDbCommand comando, IDbConnection conexion, IDbTransaction transaccion, DataTable dtIngredientesSeccion)
		{
			// Builds one UPDATE per table row, keyed by IdArticulo and IdEmpresa 1, and sends them
			// all in one command. The comando parameter is replaced by a new command before
			// anything runs.
			StringBuilder sqlUpdate = new StringBuilder();
			StringBuilder sqlInsertTxtEx = new StringBuilder();
			foreach (DataRow row in dtIngredientesSeccion.Rows)
			{
				int iIdArticulo = 0;
				string descripcion = string.Empty;
				string textoIngrediente = string.Empty;
				int.TryParse(Convert.ToString(row["IdArticulo"]), out iIdArticulo);
				descripcion = Convert.ToString(row["NombreIngrediente"]);
				textoIngrediente = Convert.ToString(row["TextoIngrediente"]);

				int iIdIngredienteSeccion = int.MinValue;
				int.TryParse(Convert.ToString(row["IdIngredienteSeccion"]), out iIdIngredienteSeccion);
				// A positive id writes the section texts. Rows with id 0 from
				// AddIngredienteSeccion clear every text and link.
				if (iIdIngredienteSeccion > 0)
				{
					// Escaping happens here because AddIngredienteSeccion stores the description
					// and ingredient text unescaped.
					descripcion = descripcion.Replace("\\", "\\\\").Replace("'", "''");
					textoIngrediente = textoIngrediente.Replace("\\", "\\\\").Replace("'", "''");
					// Length is measured after escaping. For example, 1990 characters with 20
					// single quotes become 2010 and go to the extended table.
					if (textoIngrediente.Length > 2000)
					{
						if (string.IsNullOrEmpty(sqlInsertTxtEx.ToString()))
						{
							sqlInsertTxtEx.Append("replace into dat_txtextendido (IdTextoExtendido, NombreTexto, TextoExtendido, IdEmpresa, Modificado, Operacion, Usuario) VALUES ");
						}
						// Keyed by the article id, which is also written into IdTextoExtendido
						// just below.
						sqlInsertTxtEx.Append("(" + iIdArticulo + ", '" + descripcion + "', '" + textoIngrediente + "', " + Globales.IdEmpresa + ", 1, 'A', 'rgi'), ");
						sqlUpdate.Append("UPDATE dat_articulo SET TextoLibre=null, IdTextoExtendido=" + iIdArticulo + ", ");
					}
					else
					{
						//Eliminamos los textos extendidos no compartidos
						DataManager.EliminarTextoExtendido(conexion, transaccion, iIdArticulo);
						sqlUpdate.Append("UPDATE dat_articulo SET TextoLibre= '" + textoIngrediente + "', IdTextoExtendido=null,  ");
					}
					for (int i = 1; i <= 11; i++)
					{
						for (int j = 1; j <= 2; j++)
						{
							// Nutritional values were already escaped by
							// ChequeaNutricionalArticulo and are wrapped in quotes here, so an
							// empty value is stored as '' and not NULL.
							sqlUpdate.Append("TextoNutricional" + i.ToString() + "_" + j.ToString() + "= '" + Convert.ToString(row["TextoNutricional" + i.ToString() + "_" + j.ToString()]) + "', ");
						}
					}
					sqlUpdate.Append("Modificado = 1, ModificadoTextoG = 1, ModificadoNutricionales=1 WHERE IdArticulo = " + iIdArticulo + " AND IdEmpresa = 1;");
				}
				else
				{
					//Eliminamos los textos extendidos no compartidos
					DataManager.EliminarTextoExtendido(conexion, transaccion, iIdArticulo);
					sqlUpdate.Append("UPDATE dat_articulo SET TextoLibre=null, IdTextoExtendido=null, ");
					for (int i = 1; i <= 11; i++)
					{
						for (int j = 1; j <= 2; j++)
						{
							sqlUpdate.Append("TextoNutricional" + i.ToString() + "_" + j.ToString() + "=null, ");
						}
					}
					sqlUpdate.Append("Modificado = 1, ModificadoTextoG = 1, ModificadoNutricionales=1 WHERE IdArticulo = " + iIdArticulo + " AND IdEmpresa = 1;");
				}
			}

			// The affected count is summed over all UPDATEs. Zero is reported as an error.
			if (!string.IsNullOrEmpty(sqlUpdate.ToString()))
			{
				comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sqlUpdate.ToString());
				comando.Transaction = transaccion;
				int registrosAfectados = comando.ExecuteNonQuery();
				if (registrosAfectados > 0)
				{
					Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("IngredientesArticulosInsertados") + ": " + registrosAfectados.ToString());
				}
				else
				{
					Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorIngredientesArticulo"));
				}
			}

			// Extended texts are written after the article updates, in the same transaction.
			if (!string.IsNullOrEmpty(sqlInsertTxtEx.ToString()))
			{
				string sqlInsertTxtEX = sqlInsertTxtEx.ToString();
				sqlInsertTxtEX = sqlInsertTxtEX.Substring(0, sqlInsertTxtEX.Length - 2) + ";";
				comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sqlInsertTxtEX);
				comando.Transaction = transaccion;
				comando.ExecuteNonQuery();
			}
		}
		#endregion

		#region "Asociación preguntas nutricionales"
		// Carga los registros de la tabla dat_nutricionales_preguntas en la tabla temporal dat_nutricionales_preguntas_t_b
		public static void CargarAsociacionesPreguntasNutricionales(IDbConnection conexion, IDbTransaction transaccion, string sqlListaBalanzas, GeneralIntegration.GeneralConfig fichero)
		{
			// Copies every flagged question (Modificado = 1) to every scale of the same company
			// whose Operacion is not 'B', writing it into the per-scale table. Without the DFS_MTT
			// licence the copy is limited to the store Globales.idTiendaMono.
			string sqlQuery = "INSERT INTO dat_nutricionales_preguntas_t_b "; 
			sqlQuery += "SELECT A.IdEmpresa, A.IdTienda, A.IdBalanza, D.IdPregunta, 1, D.Operacion, 'usuario', CURRENT_TIMESTAMP() FROM dat_nutricionales_preguntas D ";
			sqlQuery += " inner join dat_balanza A ON D.IdEmpresa = A.IdEmpresa WHERE D.Modificado = 1 and A.Operacion<>'B' ";
			if (!GeneralIntegration.FuncionesComunes.EstadoLicencia("DFS_MTT", false))
			{
				sqlQuery += " and A.IdTienda= " + Globales.idTiendaMono;
			}
			if (!string.IsNullOrEmpty(sqlListaBalanzas))
			{
				// Appended verbatim after the WHERE conditions, so the fragment must begin with
				// its own AND or OR.
				sqlQuery += sqlListaBalanzas;
			}
			// Scale and question pairs that already exist get their flags, operation and timestamp
			// refreshed instead of a duplicate-key error.
			sqlQuery += " ON DUPLICATE KEY UPDATE Modificado=VALUES(Modificado), Operacion=VALUES(Operacion), TimeStamp=VALUES(TimeStamp);";
			// Only flagged rows whose Operacion is 'B' are reset here, to 0 and 'M'. Other flagged
			// rows keep Modificado = 1.
			sqlQuery +=	"UPDATE dat_nutricionales_preguntas set Modificado = 0, Operacion = 'M' WHERE Modificado = 1 AND Operacion = 'B';";

			IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sqlQuery.ToString());
			comando.Transaction = transaccion;
			comando.ExecuteNonQuery();
		}
		#endregion

		#region "Taras"
		/// <summary>
		/// Works like ActualizarIngredienteTormelia for tares, with one builder for
		/// dat_taras_seccion and one for the matching TaraFija on dat_articulo. There are no
		/// extended texts or question resets.
		/// </summary>
		public static void ActualizarTarasTormelia(IDbConnection conexion, IDbTransaction transaccion, List<GeneralIntegration.FileConfig.Tara> lstFilas, List<GeneralIntegration.FileConfig.Tara> lstFilasDelete, FrmMain form, GeneralIntegration.GeneralConfig fichero)
		{
			int intNumeroItem = 0;

			try
			{
				StringBuilder sbSql = new StringBuilder();
				StringBuilder sbSqlArticuloU = new StringBuilder();

				if (lstFilasDelete.Count > 0)
				{
					for (int cont = 0; cont < lstFilasDelete.Count; cont++)
					{
						if (lstFilasDelete[cont].IdTara > 0 && lstFilasDelete[cont].IdSeccion > 0)
						{
							sbSql.Append("Delete FROM dat_taras_seccion WHERE IdSeccion = " + lstFilasDelete[cont].IdSeccion + " and IdTaraSeccion = " + lstFilasDelete[cont].IdTara + ";");
							// Clears the fixed tare on every article linked to this section tare.
							sbSqlArticuloU.Append("UPDATE dat_articulo SET TaraFija=null, Modificado=1 WHERE IdSeccion = " + lstFilasDelete[cont].IdSeccion + " and IdTaraSeccion = " + lstFilasDelete[cont].IdTara + ";");
						} //Cierre IF (lstFilasDelete[cont].IdTara > 0 && lstFilasDelete[cont].IdSeccion > 0)

						form.RegArticulo = Convert.ToString(lstFilasDelete[cont].IdSeccion) + " - " + Convert.ToString(lstFilasDelete[cont].IdTara);
						Application.DoEvents();

						if (intNumeroItem % FrmMain.FrecuenciaSleep == 0)
						{
							Thread.Sleep(1);
						}

						intNumeroItem++;
					} //Cierre FOR (int cont = 0; cont < lstFilasDelete.Count; cont++)
				} //Cierre IF (lstFilasDelete.Count > 0)


				if (lstFilas.Count > 0)
				{
					DataManager.ImportacionArticulosCorrecta = false;
					string sNombTabla = "dat_taras_seccion";

					// Snapshot of the queued DELETEs, restored below if no valid row is added.
					StringBuilder sbLineaInicio = new StringBuilder(Convert.ToString(sbSql));
					sbSql.Append("insert into " + sNombTabla + " (IdSeccion, IdTaraSeccion, TaraFija) values ");

					intNumeroItem = 0;
					int contSQL = 0;
					int contModificado = 0;
					for (int cont = 0; cont < lstFilas.Count; cont++)
					{
						if (lstFilas[cont].IdTara > 0 && lstFilas[cont].IdSeccion > 0)
						{
							sbSql.Append("(");
							sbSql.Append(lstFilas[cont].IdSeccion.ToString() + ",");
							sbSql.Append(lstFilas[cont].IdTara.ToString() + ",");
							// ValorTara is divided by 1000 and given three decimals. For example,
							// 1250 becomes 1.25 and then "1.250"; under a culture that uses a
							// decimal comma it is "1,250", and the Replace turns it into "1.250".
							double aux = lstFilas[cont].ValorTara / 1000d;
							string sQuery = aux.ToString("0.000"); //Redondeamos con decimales
							sQuery = sQuery.Replace(",", ".");
							sbSql.Append(sQuery);

							sbSql.Append("), ");
							// The same formatted literal is written to every article linked to
							// this section tare.
							sbSqlArticuloU.Append("UPDATE dat_articulo SET TaraFija=" + sQuery + ", Modificado=1 WHERE IdSeccion = " + lstFilas[cont].IdSeccion + " and IdTaraSeccion = " + lstFilas[cont].IdTara + ";");
							form.RegArticulo = Convert.ToString(lstFilas[cont].IdSeccion) + " - " + Convert.ToString(lstFilas[cont].IdTara + " - " + sQuery);
							contSQL += 1;
							contModificado += 1;
						} //Cierre IF (lstFilas[cont].IdTara > 0 && lstFilas[cont].IdSeccion > 0)

						// Batches of 500 tuples, closed and reopened exactly as in the ingredient
						// import.
						if (contSQL == 500)
						{
							sbSql.Remove(sbSql.Length - 2, 2);
							sbSql.Append(" ON DUPLICATE KEY UPDATE IdSeccion = VALUES(IdSeccion), IdTaraSeccion = VALUES(IdTaraSeccion), TaraFija = VALUES(TaraFija);");

							if (lstFilas.Skip(cont + 1).Any(f => f.IdTara > 0 && f.IdSeccion > 0))
							{
								sbSql.Append("insert into " + sNombTabla + " (IdSeccion, IdTaraSeccion, TaraFija) values ");
							}

							contSQL = 0;
						}

						Application.DoEvents();
						if (intNumeroItem % FrmMain.FrecuenciaSleep == 0)
						{
							Thread.Sleep(1);
						}

						// A user close aborts through the catch below before any queued statement
						// is sent.
						if (FrmMain.CerrarAplicacion)
						{
							throw new Exception(CommonClasses.LogApl.userClosed);
						}
						intNumeroItem++;

					} //Cierre FOR

					if (contSQL > 0)
					{
						sbSql.Remove(sbSql.Length - 2, 2);
						sbSql.Append(" ON DUPLICATE KEY UPDATE IdSeccion = VALUES(IdSeccion), IdTaraSeccion = VALUES(IdTaraSeccion), TaraFija = VALUES(TaraFija);");
					}

					// No valid tare row was added, so the bare INSERT header is dropped and only
					// the DELETEs remain.
					if (contModificado == 0)
					{
						sbSql = new StringBuilder(Convert.ToString(sbLineaInicio));
					}

					if (!string.IsNullOrEmpty(Convert.ToString(sbSql)))
					{
						IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbSql.ToString());
						comando.Transaction = transaccion;
						int intRegistrosAfectados = comando.ExecuteNonQuery();
						// The same affected-row comparison as for ingredients, where an updated
						// duplicate counts 2 and an unchanged one counts 0.
						if (intRegistrosAfectados >= contModificado)
						{
							CommonClasses.Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ItemsInserted").Replace("*", lstFilas.Count.ToString()));
							DataManager.ImportacionArticulosCorrecta = true;
						}
						else
						{
							CommonClasses.Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorItemsInserted"));
						}
					}

					if (!string.IsNullOrEmpty(Convert.ToString(sbSqlArticuloU)))
					{
						IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbSqlArticuloU.ToString());
						comando.Transaction = transaccion;
						comando.ExecuteNonQuery();
					}

				} //Cierre IF (lstFilas.Count > 0)
				else
				{
					if (!string.IsNullOrEmpty(Convert.ToString(sbSql)))
					{
						IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbSql.ToString());
						comando.Transaction = transaccion;
						comando.ExecuteNonQuery();
					}

					if (!string.IsNullOrEmpty(Convert.ToString(sbSqlArticuloU)))
					{
						IDbCommand comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbSqlArticuloU.ToString());
						comando.Transaction = transaccion;
						comando.ExecuteNonQuery();
					}
				}
			}
			catch (Exception ex)
			{
				// Empties the shared list of scales to send changes to under its lock before the
				// exception reaches the caller.
				lock (DataManager.ListaBalanzasEnviarModificaciones)
				{ //se cierra la lista con el exceptetion
					DataManager.ListaBalanzasEnviarModificaciones.Clear();
				}

				throw ex;
			}


		} // Cierre ActualizarTarasTormelia()
		

		//Método AddTaraSeccion para leer y adaptar la información de las Taras de la Sección
		/// <summary>
		/// Método AddTaraSeccion para leer y adaptar la información de las Taras de la Sección
		/// </summary>
		/// <param name="conexion"></param>
		/// <param name="dtTarasSeccion"></param>
		/// <param name="idArticulo"></param>
		/// <param name="idSeccion"></param>
		/// <param name="idTaraSeccion"></param>
		/// <param name="taraFija"></param>
		/// <param name="tipoArticulo"></param>
		/// <returns></returns>
		public static DataTable AddTaraSeccion(IDbConnection conexion, DataTable dtTarasSeccion, object idArticulo, object idSeccion, object idTaraSeccion, object taraFija, object tipoArticulo)
		{
			// Holds the section's stored tare text. It stays empty when the section has no row for
			// this tare.
			string txa = string.Empty;

			int iIdTaraSeccion;
			int.TryParse(Convert.ToString(idTaraSeccion), out iIdTaraSeccion);

			int iSeccion;
			int.TryParse(Convert.ToString(idSeccion), out iSeccion);

			int iIdArticulo;
			int.TryParse(Convert.ToString(idArticulo), out iIdArticulo);

			int iTipoArticulo = int.MinValue;
			// A null or non-numeric article type parses to 0.
			int.TryParse(Convert.ToString(tipoArticulo), out iTipoArticulo);

			// With a section link, a row is always appended, even when the section has no stored
			// tare.
			if (iIdTaraSeccion > 0 && iSeccion > 0 && iIdArticulo > 0)
			{
				string sqlQuery = "SELECT * from dat_taras_seccion WHERE IdSeccion = " + iSeccion + " and IdTaraSeccion = " + iIdTaraSeccion;
				DataTable dtTaras = GeneralIntegration.AccesoDatosGenerico.EjecutaQuery(conexion, sqlQuery).Tables[0];
				if (dtTaras.Rows.Count > 0)
				{
					txa = Convert.ToString(dtTaras.Rows[0]["TaraFija"]);
				}

				txa = txa.TrimEnd();

				DataRow fila = dtTarasSeccion.NewRow();
				fila["IdArticulo"] = idArticulo;
				fila["IdSeccion"] = idSeccion;
				fila["IdTaraSeccion"] = idTaraSeccion;
				// Articles of the two average-weight types keep their own taraFija; every other
				// type takes the section's tare.
				if (iTipoArticulo == (int)FileConfig.TipoArticulo.PesoMedioFijo || iTipoArticulo == (int)FileConfig.TipoArticulo.PesoMedioVariable)
				{
					fila["TaraFija"] = taraFija;
				}
				else
				{
					fila["TaraFija"] = txa;
				}
				dtTarasSeccion.Rows.Add(fila);
			}
			else if (iSeccion > 0 && iIdArticulo > 0)
			{
				// Convert.ToString turns a null taraFija into an empty string, so Trim is never
				// called on null. A non-blank tare of the article's own is kept with IdTaraSeccion
				// 0.
				if (!string.IsNullOrEmpty(Convert.ToString(taraFija).Trim()))
				{
					DataRow fila = dtTarasSeccion.NewRow();
					fila["IdArticulo"] = idArticulo;
					fila["IdSeccion"] = idSeccion;
					fila["IdTaraSeccion"] = 0;
					fila["TaraFija"] = taraFija;
					dtTarasSeccion.Rows.Add(fila);
				}
				else
				{
					int intIdTaraSeccion = int.MinValue;
					// With no tare of its own, a clearing row is added only if the article of
					// company 1 is currently linked to a section tare.
					int.TryParse(Convert.ToString(GeneralIntegration.AccesoDatosGenerico.EjecutaScalar(conexion, "Select IdTaraSeccion from dat_articulo where IdArticulo =" + idArticulo + " and idSeccion=" + idSeccion + " and IdEmpresa=1")), out intIdTaraSeccion);

					if (intIdTaraSeccion > 0)
					{
						DataRow fila = dtTarasSeccion.NewRow();
						fila["IdArticulo"] = idArticulo;
						fila["IdSeccion"] = idSeccion;
						fila["IdTaraSeccion"] = 0;
						fila["TaraFija"] = string.Empty;
						dtTarasSeccion.Rows.Add(fila);
					}
				}
			}

			return dtTarasSeccion;
		}
		

		
		/// <summary>
		/// Método GuardarTarasSeccion para guardar los datos leidos desde el fichero de configuración a la base de datos sobre las taras del artículo
		/// </summary>
		/// <param name="comando"></param>
		/// <param name="conexion"></param>
		/// <param name="transaccion"></param>
		/// <param name="dtTarasSeccion"></param>
		public static void GuardarTarasSeccion(IDbCommand comando, IDbConnection conexion, IDbTransaction transaccion, DataTable dtTarasSeccion)
		{
			// Any row with a non-empty TaraFija sets that value, whatever its IdTaraSeccion; an
			// empty one sets TaraFija to null. All UPDATEs run together in one command.
			StringBuilder sbSql = new StringBuilder();
			foreach (DataRow row in dtTarasSeccion.Rows)
			{
				int iIdArticulo = 0;
				string taraFija = string.Empty;
				int.TryParse(Convert.ToString(row["IdArticulo"]), out iIdArticulo);
				taraFija = Convert.ToString(row["TaraFija"]);
				// Turns a decimal comma into a point before the invariant parse, so "1,25" becomes
				// "1.25".
				taraFija = taraFija.Replace(",", ".");


				int iIdTaraSeccion = int.MinValue;
				int.TryParse(Convert.ToString(row["IdTaraSeccion"]), out iIdTaraSeccion);
				if (iIdTaraSeccion > 0 && !string.IsNullOrEmpty(taraFija))
				{
					// FormatearTaraFija throws on text that is not a number. Since the SQL is sent
					// only after the loop, one bad row stops the whole method before any update is
					// made.
					sbSql.Append("UPDATE dat_articulo SET TaraFija=" + FormatearTaraFija(taraFija) + ", Modificado = 1 WHERE IdArticulo = " + iIdArticulo + " AND IdEmpresa = 1;");
				}
				else if (!string.IsNullOrEmpty(taraFija))
				{
					sbSql.Append("UPDATE dat_articulo SET TaraFija=" + FormatearTaraFija(taraFija) + ", Modificado = 1 WHERE IdArticulo = " + iIdArticulo + " AND IdEmpresa = 1;");
				}
				else
				{
					sbSql.Append("UPDATE dat_articulo SET TaraFija=null, Modificado = 1 WHERE IdArticulo = " + iIdArticulo + " AND IdEmpresa = 1;");
				}
			}

			if (!string.IsNullOrEmpty(sbSql.ToString()))
			{
				comando = GeneralIntegration.AccesoDatosGenerico.CreateCommand(conexion, sbSql.ToString());
				comando.Transaction = transaccion;
				int registrosAfectados = comando.ExecuteNonQuery();
				if (registrosAfectados > 0)
				{
					Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("IngredientesArticulosInsertados") + ": " + registrosAfectados.ToString());
				}
				else
				{
					Report.AddLineaReport(AccesoMensajes.ObtenerTraduccion("ErrorTarasArticulo"));
				}
			}
		}

		/// <summary>
		/// Parses with NumberStyles.Float under the invariant culture and writes the value back
		/// with a decimal point, so only numeric text reaches the SQL. For example, "1.250" stays
		/// "1.250" because decimal keeps its scale, and "1e3" becomes "1000".
		/// </summary>
		private static string FormatearTaraFija(string taraFija)
		{
			decimal valor;
			if (!decimal.TryParse(taraFija, NumberStyles.Float, CultureInfo.InvariantCulture, out valor))
			{
				throw new FormatException("TaraFija: " + taraFija);
			}
			return valor.ToString(CultureInfo.InvariantCulture);
		}
		#endregion
		 
	}

}
