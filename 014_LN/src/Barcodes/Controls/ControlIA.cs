/*
 * Reads each table row's Codigo into an anchored matching pattern and pairs it with the row's
 * length, fixed-size and numeric flags in a FormatoIA. Each load replaces the whole shared list,
 * and LstIAs stays null until CargarTablaIas runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

//Data
using System.Data;
using System.Data.SqlClient;

namespace Barcodes.Controls {
	public static class ControlIA {
		#region Atributos

		private static List<BarcodeWriter.Controls.FormatoIA> lstIAs;
		#endregion

		#region Propiedades
		public static List<BarcodeWriter.Controls.FormatoIA> LstIAs {
			get { return ControlIA.lstIAs; }
		}
		#endregion

		#region Metodos
		public static void CargarTablaIas(DataTable dtIas) {
			lstIAs = new List<BarcodeWriter.Controls.FormatoIA>();

			foreach(DataRow row in dtIas.Rows) {
				string fmtComp = ObtenerFormatoComparacion(Convert.ToString(row["Codigo"]));
				int longIa = Convert.ToInt16(row["Longitud"]);
				// TamFijo and Numerico are read as integers, so any nonzero value becomes true.
				bool tamFij = Convert.ToBoolean(Convert.ToInt16(row["TamFijo"]));
				bool tipoVal = Convert.ToBoolean(Convert.ToInt16(row["Numerico"]));
				BarcodeWriter.Controls.FormatoIA ia = new BarcodeWriter.Controls.FormatoIA(fmtComp, longIa, tamFij, tipoVal);

				lstIAs.Add(ia);
			}
		}

		/// <summary>
		/// For "310n" the trailing non-digit becomes a digit class, giving "^310[0-9]$"; for
		/// "8007(x)" only the text before "(" is kept, giving "^8007$".
		/// </summary>
		private static string ObtenerFormatoComparacion(string codigo) {
			if(!string.IsNullOrEmpty(codigo)) {//Si es vacio estamos mal
				if(!Char.IsNumber(codigo[codigo.Length - 1])) {//La ultima letra del codigo no es un numero
					if(')'.Equals(codigo[codigo.Length - 1])) //Si es un ")" siginifica que tiene parametros extras(que no aplican)
						codigo = codigo.Split(new char[] { '(' }, StringSplitOptions.RemoveEmptyEntries)[0];
					else {
						codigo = codigo.Substring(0, codigo.Length - 1);
						if(codigo == "703") {
							codigo += "[1-9]";
						}
						else {
							codigo += "[0-9]";
						}
					}
				}
				// Null or empty codes skip this step and come back unchanged, without anchors.
				codigo = "^" + codigo + "$";
			}
			return codigo;
		}
		#endregion
	}
}
