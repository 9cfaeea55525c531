/*
 * Loads the scale's font codes and product list into the form's pickers, then copies the chosen
 * product's data and logo bitmaps into the current design so it can be previewed. The balance
 * model of panelDesign1.Design steers both steps: BAL_LP_RS485 reads products from Access and
 * every other model reads them from dat_articulo, and the model also picks which bitmap column is
 * read for logos. The product picker is the state the methods share: CargarArticulos fills
 * riCboArticulos with DataRows and clears the selection, and CargarDatosReales later hands each
 * design element to a loader, with CargarLogoReal reading the selected row to find logo and
 * section ids. Logo images therefore change only after products are loaded and one is selected.
 */
using System;

namespace JALNENOR{
	public partial class FrmPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm{
		/// <summary>
		/// Fills the riFontVariables picker with one FuenteWindows.NUMEROFONTVARIABLE value per
		/// usable row of DAT_FontsVariablesBalanza, read from Access. Any exception, such as a
		/// non-numeric Cod_Font, is swallowed by the empty catch: the loop stops and the picker
		/// keeps whatever entries were added before the failing row.
		/// </summary>
		private void CargarFontVariables()
				{
					string query = "select * from DAT_FontsVariablesBalanza";
					try
					{
						// The guard makes the load run once: after a fill that added any entry,
						// later calls do nothing, but if no row qualified the list stays empty and
						// the next call queries again.
						if (this.riFontVariables.Items.Count == 0) {
							System.Data.OleDb.OleDbConnection dbconn = BD.AccesoDatosGenerico.CreateAccessConnection();
							// dtFontVariables keeps the whole table, including the rows the filter
							// below skips.
							this.dtFontVariables = BD.AccesoDatosGenerico.EjecutaQueryAccess(query).Tables[0];
							foreach (System.Data.DataRow dr in this.dtFontVariables.Rows) {
								// A row is kept only when Cod_Font parses to a number below 90 and
								// Descripcion is not empty. For example, code 12 with a non-empty
								// description adds FONT12, while code 95 or an empty description
								// is skipped. Int32.Parse throws on a non-numeric code, which ends
								// the whole load through the catch.
								if ((System.Int32.Parse(dr["Cod_Font"].ToString()) < 90) && (dr["Descripcion"].ToString() != "")) {
									// The switch matches the code's text, not the parsed number,
									// so only the exact strings "0" to "89" add an entry. A code
									// that parses below 90 but is written differently, such as
									// "07" or "-1", falls to default and adds nothing. Entries
									// appear in table row order, not code order.
									switch (dr["Cod_Font"].ToString()) {
										case "0":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_0);
											break;
										case "1":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_1);
											break;
										case "2":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_2);
											break;
										case "3":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_3);
											break;
										case "4":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_4);
											break;
										case "5":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_5);
											break;
										case "6":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_6);
											break;
										case "7":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_7);
											break;
										case "8":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_8);
											break;
										case "9":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_9);
											break;
										case "10":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_10);
											break;
										case "11":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_11);
											break;
										case "12":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_12);
											break;
										case "13":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_13);
											break;
										case "14":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_14);
											break;
										case "15":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_15);
											break;
										case "16":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_16);
											break;
										case "17":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_17);
											break;
										case "18":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_18);
											break;
										case "19":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_19);
											break;
										case "20":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_20);
											break;
										case "21":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_21);
											break;
										case "22":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_22);
											break;
										case "23":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_23);
											break;
										case "24":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_24);
											break;
										case "25":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_25);
											break;
										case "26":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_26);
											break;
										case "27":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_27);
											break;
										case "28":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_28);
											break;
										case "29":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_29);
											break;
										case "30":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_30);
											break;
										case "31":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_31);
											break;
										case "32":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_32);
											break;
										case "33":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_33);
											break;
										case "34":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_34);
											break;
										case "35":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_35);
											break;
										case "36":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_36);
											break;
										case "37":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_37);
											break;
										case "38":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_38);
											break;
										case "39":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_39);
											break;
										case "40":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_40);
											break;
										case "41":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_41);
											break;
										case "42":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_42);
											break;
										case "43":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_43);
											break;
										case "44":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_44);
											break;
										case "45":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_45);
											break;
										case "46":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_46);
											break;
										case "47":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_47);
											break;
										case "48":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_48);
											break;
										case "49":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_49);
											break;
										case "50":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_50);
											break;
										case "51":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_51);
											break;
										case "52":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_52);
											break;
										case "53":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_53);
											break;
										case "54":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_54);
											break;
										case "55":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_55);
											break;
										case "56":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_56);
											break;
										case "57":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_57);
											break;
										case "58":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_58);
											break;
										case "59":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_59);
											break;
										case "60":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_60);
											break;
										case "61":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_61);
											break;
										case "62":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_62);
											break;
										case "63":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_63);
											break;
										case "64":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_64);
											break;
										case "65":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_65);
											break;
										case "66":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_66);
											break;
										case "67":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_67);
											break;
										case "68":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_68);
											break;
										case "69":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_69);
											break;
										case "70":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_70);
											break;
										case "71":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_71);
											break;
										case "72":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_72);
											break;
										case "73":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_73);
											break;
										case "74":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_74);
											break;
										case "75":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_75);
											break;
										case "76":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_76);
											break;
										case "77":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_77);
											break;
										case "78":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_78);
											break;
										case "79":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_79);
											break;
										case "80":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_80);
											break;
										case "81":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_81);
											break;
										case "82":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_82);
											break;
										case "83":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_83);
											break;
										case "84":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_84);
											break;
										case "85":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_85);
											break;
										case "86":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_86);
											break;
										case "87":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_87);
											break;
										case "88":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_88);
											break;
										case "89":
											this.riFontVariables.Items.Add(LN.Fonts.FuenteWindows.NUMEROFONTVARIABLE.Font_89);
											break;
										default:
											break;
									}
								}
							}

							dbconn.Close();
						}   
					}catch
					{

					}
				}
		/// <summary>
		/// Rebuilds the product picker from one of two sources chosen by the design's balance model
		/// and keeps the table in dtArticulos. Each DataRow itself is added as an item, so the
		/// selected EditValue is a DataRow that CargarLogoReal can index by column name.
		/// </summary>
		private void CargarArticulos()
		{
			
			// With no design loaded this test fails and the dat_articulo branch runs. Only the
			// BAL_LP_RS485 model reads the Articulo table from Access.
			if( this.panelDesign1.Design != null && this.panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_LP)
			{
				//si es el modelo LP la tabla de datos se lee en Access
				string query = "select * from Articulo";
				// Failures in the Access branch are swallowed by the empty catch, leaving the
				// picker filled only as far as the loop got. The other branch has no catch, so its
				// exceptions reach the caller.
				try {
					
					System.Data.OleDb.OleDbConnection dbconn = BD.AccesoDatosGenerico.CreateAccessConnection();
					this.dtArticulos = BD.AccesoDatosGenerico.EjecutaQueryAccess(query).Tables[0];
					// Clearing first keeps repeated calls from listing products twice.
					this.riCboArticulos.Items.Clear();
					foreach (System.Data.DataRow dr in this.dtArticulos.Rows) {
						this.riCboArticulos.Items.Add(dr);
					}
					// Resetting the selection means no product is chosen after a reload, so
					// CargarLogoReal leaves images untouched until the user picks one.
					this.cboArticulos.EditValue = null;

					dbconn.Close();
				}catch
				{

				}
			}
			else
			{
				// Only company 1 products are listed, and a row is excluded when it is marked
				// modified with Operacion 'B'. For example, Modificado = 1 with Operacion 'A' is
				// listed, Modificado = 1 with 'B' is not, and a Modificado value other than 0 or 1
				// is not listed either.
				string query = "select * from dat_articulo where IdEmpresa = 1 and (Modificado = 0 or (Modificado = 1 and Operacion <> 'B'))";
				this.dtArticulos = BD.AccesoDatosGenerico.EjecutaQuery(query).Tables[0];
				this.riCboArticulos.Items.Clear();
				foreach (System.Data.DataRow dr in this.dtArticulos.Rows)
				{
					this.riCboArticulos.Items.Add(dr);
				}
				this.cboArticulos.EditValue = null;
			}
		}
		/// <summary>
		/// Pushes the selected product's data into every element of the current design, choosing
		/// the loader by element type. The tests run in order and the first match wins; elements
		/// matching none are left as designed. panelDesign1.Design must be set, since its Elementos
		/// are read without a null check.
		/// </summary>
		private void CargarDatosReales()
		{
			foreach (LN.Elementos.Elemento elem in this.panelDesign1.Design.Elementos)
			{
				// CSTextoLibre elements skip this branch even when they pass the Campo test, and
				// are tested against the later branches instead.
				if ((elem is LN.Elementos.Campo || elem is LN.Elementos.CampoTamVariable) && !(elem is LN.Elementos.BalanzaPC.CSTextoLibre))
				{
					LN.Elementos.Campo c = (elem as LN.Elementos.Campo);
					CargarDatosRealesCampo(c);
				}
				else if (elem is LN.Elementos.SerieLP.CampoLP || elem is LN.Elementos.SerieLP.CampoCase3 || elem is LN.Elementos.SerieLP.CampoCase5 || elem is LN.Elementos.SerieLP.CampoCase6 || elem is LN.Elementos.SerieLP.CampoCase7 || elem is LN.Elementos.SerieLP.CodigoBarrasLP || elem is LN.Elementos.SerieLP.CampoCase8 )
				{
					// LP series field and barcode elements are passed untyped to
					// CargarDatosRealesAccess.
					CargarDatosRealesAccess(elem);
				}
				else if (elem is LN.Elementos.Logo)
				{
					LN.Elementos.Logo logo = (elem as LN.Elementos.Logo);
					CargarLogoReal(logo);
				}
			}
		}
		/// <summary>
		/// Sets the logo's display name from its NombreCampo through the design's translator. When
		/// a product is selected, it then replaces the image with the bitmap stored for the
		/// product's logo, for its section's logo or for the LogoSanitarioCEE logo, depending on
		/// NombreCampo. Logos with any other NombreCampo get only the name.
		/// </summary>
		private void CargarLogoReal(LN.Elementos.Logo logo)
		{
			// A logo with no NombreCampo is left completely unchanged, name included.
			if (logo.NombreCampo != null)
			{
				logo.Nombre = LN.Designs.Design.traductor.GetString(logo.NombreCampo);
				if (this.cboArticulos.EditValue != null)
				{
					// The picker items are the DataRows added by CargarArticulos, so this cast
					// yields the row whose IdLogo and IdSeccion columns are read below.
					System.Data.DataRow dr = this.cboArticulos.EditValue as System.Data.DataRow;

					// Two column names are needed because, for models other than the two tested
					// below, sys_logos and dat_logos_impresion are read through different columns
					// (Bmp500 and BmpStar). For TEC_L_RS232 both become BmpL, and for BAL_LP_RS485
					// both become BmpLP.
					string campoBmpDesign = "Bmp500";
					string campoBmpSistemas = "BmpStar";
					if (this.panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_L)
					{
						campoBmpDesign = "BmpL";
						campoBmpSistemas = "BmpL";
					}
					else if (this.panelDesign1.Design.Balanza.Modelo == LN.Designs.Balanza.MODELO.SERIE_LP)
					{ //Lp-mt
						campoBmpDesign = "BmpLP";
						campoBmpSistemas = "BmpLP";
					}

					if (logo.NombreCampo.Equals("LogoArticulo"))
					{
						int idLogo = 0;

						// Convert.ToString turns a DBNull id into an empty string, so a product
						// without IdLogo fails TryParse and its logo image is cleared. Example:
						// IdLogo 12 on TEC_L_RS232 builds "select BmpL from sys_logos where IdLogo
						// = 12 ... union select BmpL from dat_logos_impresion where IdLogo = 12
						// ...", so the bitmap may come from either table. Only the parsed integer
						// is concatenated into the SQL.
						if (Int32.TryParse(System.Convert.ToString(dr["IdLogo"]), out idLogo))
						{
							Object operation = BD.AccesoDatosGenerico.EjecutaScalar("select " + campoBmpDesign + " from sys_logos where IdLogo = " + idLogo + " and IdEmpresa = 1 and Operacion <> 'B' union select " + campoBmpSistemas + " from dat_logos_impresion where IdLogo = " + idLogo + " and IdEmpresa = 1 and Operacion <> 'B';");
							// When the query returns null the previous image is kept rather than
							// cleared, unlike the section and LogoSanitarioCEE branches.
							if (operation != null && operation != DBNull.Value)
							{
								// The MemoryStream is not disposed; GDI+ requires a Bitmap's
								// source stream to stay open while the Bitmap is in use.
								System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])operation);
								logo.Imagen = new System.Drawing.Bitmap(ms);

							}
						}
						else
						{
							logo.Imagen = null;
						}
					}
					else if (logo.NombreCampo.Equals("LogoSeccion"))
					{
						int idSeccion = 0;

						// Here the cases run the other way round: a product without a parsable
						// IdSeccion keeps its previous image, while a section with no stored
						// bitmap clears it.
						if (Int32.TryParse(System.Convert.ToString(dr["IdSeccion"]), out idSeccion))
						{
							// The section's logo is found indirectly: dat_seccion maps IdSeccion
							// to an IdLogo, whose bitmap is then read from sys_logos or
							// dat_logos_impresion, as for the product's logo.
							Object operation = BD.AccesoDatosGenerico.EjecutaScalar("select " + campoBmpDesign + " from sys_logos where IdLogo in (select IdLogo from dat_seccion where IdSeccion = " + idSeccion + ") and IdEmpresa = 1 and Operacion <> 'B' union select " + campoBmpSistemas + " from dat_logos_impresion where IdLogo in (select IdLogo from dat_seccion where IdSeccion = " + idSeccion + ") and IdEmpresa = 1 and Operacion <> 'B';");
							if (operation != null && operation != DBNull.Value)
							{
								System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])operation);
								logo.Imagen = new System.Drawing.Bitmap(ms);
							}
							else
							{
								logo.Imagen = null;
							}
						}
					}   
					else if (logo.NombreCampo.Equals("LogoSanitarioCEE"))
					{
						// The logo id is fixed at 54 and only sys_logos is read, so
						// campoBmpSistemas plays no part here. Unlike the other branches, this one
						// reads nothing from the product row; it only needs a product to be
						// selected at all.
						Object operation = BD.AccesoDatosGenerico.EjecutaScalar("select " + campoBmpDesign + " from sys_logos where IdLogo = 54 and IdEmpresa = 1 and Operacion <> 'B';");
						if (operation != null && operation != DBNull.Value)
						{
							System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])operation);
							logo.Imagen = new System.Drawing.Bitmap(ms);
						}
						else
						{
							logo.Imagen = null;
						}
					}
				}
			}
		}
	}
}
