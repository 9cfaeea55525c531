/*
 * Fills in the display text (Representacion) of one label element, mostly from the article row
 * currently selected in the combo box, then refreshes the property grid so the new text appears.
 * The element goes through a single if/else-if chain. It is matched first by field name (weights,
 * amounts, lot number, a few element ids, current date and time, fixed texts) and then by its
 * runtime type. Most type branches treat ValorEnBaseDatos as "prefix.column", split it at the
 * first dot and read the part after the dot as a column of the selected row. When that text is
 * empty or the lookup throws, the branch falls back to the field name run through the shared
 * translator.
 */
using System;
using System.Data;

namespace JALNENOR
{
    partial class FrmPrincipal
    {
        /// <summary>
        /// Only Representacion of el is written. The branch is chosen from NombreCampo, IdElemento
        /// and the runtime type, and the first match wins, so a name test above overrides any type
        /// test below it.
        /// </summary>
        void CargarDatosRealesAccess(LN.Elementos.Elemento el)
        {
            // Holds the split of ValorEnBaseDatos: index 0 is the text before the first dot, index
            // 1 is everything after it.
            string[] datos = null;
            // Null when the combo's EditValue is not a DataRow. Any later fila[...] lookup then
            // throws, and the surrounding catch supplies the translated field name.
            DataRow fila = cboArticulos.EditValue as DataRow;
            // Fields in this group take ValorEnBaseDatos literally as their text, with no row
            // lookup.
            if (el.NombreCampo.StartsWith("Peso") ||
                                el.NombreCampo.StartsWith("Importe")
                                || el.NombreCampo == "NumLote"
                                || el.IdElemento == 121
                                || el.IdElemento == 122
                                || el.IdElemento == 81
                                || el.IdElemento == 82
                                || el.IdElemento == 65)
            {
                // Only CampoCase5, CampoLP and CampoCase8 are handled here; an element of any
                // other type in this group keeps its previous Representacion.
                if (el is LN.Elementos.SerieLP.CampoCase5)
                {
                    // Both the literal text "Null" and the empty string count as no stored value,
                    // so the translated field name is shown instead.
                    if ((((LN.Elementos.SerieLP.CampoCase5)el).ValorEnBaseDatos != "Null") &&
                        (((LN.Elementos.SerieLP.CampoCase5)el).ValorEnBaseDatos != ""))
                    {
                        ((LN.Elementos.SerieLP.CampoCase5)el).Representacion = ((LN.Elementos.SerieLP.CampoCase5)el).ValorEnBaseDatos;
                    }
                    else
                    {
                        ((LN.Elementos.SerieLP.CampoCase5)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                    }
                }
                else if (el is LN.Elementos.SerieLP.CampoLP)
                    ((LN.Elementos.SerieLP.CampoLP)el).Representacion = ((LN.Elementos.SerieLP.CampoLP)el).ValorEnBaseDatos;
                else if (el is LN.Elementos.SerieLP.CampoCase8)
                    ((LN.Elementos.SerieLP.CampoCase8)el).Representacion = ((LN.Elementos.SerieLP.CampoCase8)el).ValorEnBaseDatos;
            }
            else if (el.NombreCampo == "FechaActual")
            {
                ((LN.Elementos.SerieLP.CampoCase6)el).Representacion = DateTime.Now.ToString("dd.MM.yy");
            }
            else if (el.NombreCampo == "Hora")
            {
                ((LN.Elementos.SerieLP.CampoLP)el).Representacion = DateTime.Now.ToString("HH:mm");
            }
            else if (el.NombreCampo == "TiempoCoccion")
            {
                ((LN.Elementos.SerieLP.CampoLP)el).Representacion = "01hr 59min";
            }
            else if (el.NombreCampo == "NumeroPiezas" || el.NombreCampo == "NumPiezasSinRed" || el.NombreCampo == "TaraLibras")
                ((LN.Elementos.SerieLP.CampoLP)el).Representacion = ((LN.Elementos.SerieLP.CampoLP)el).ValorEnBaseDatos;
            else if (el.NombreCampo == "CtrlPesoAnimal" || el.NombreCampo == "UnidadesIA37")
                ((LN.Elementos.SerieLP.CampoLP)el).Representacion = ((LN.Elementos.SerieLP.CampoLP)el).ValorEnBaseDatos;
            else if (el is LN.Elementos.SerieLP.CampoCase5)
            {
                // Reached only by CampoCase5 elements whose names did not match any of the name
                // tests above.
                LN.Elementos.SerieLP.CampoCase5 campo = el as LN.Elementos.SerieLP.CampoCase5;
                datos = campo.ValorEnBaseDatos.Split(new char[] { '.' }, 2);
                // Header fields hold their text directly in ValorEnBaseDatos rather than a column
                // reference.
                if (el.NombreCampo.Contains("Cabecera"))
                {
                    if ((((LN.Elementos.SerieLP.CampoCase5)el).ValorEnBaseDatos != "") &&
                        (((LN.Elementos.SerieLP.CampoCase5)el).ValorEnBaseDatos != "Null"))
                    {
                        ((LN.Elementos.SerieLP.CampoCase5)el).Representacion = ((LN.Elementos.SerieLP.CampoCase5)el).ValorEnBaseDatos.ToString();
                    }
                    else
                    {
                        ((LN.Elementos.SerieLP.CampoCase5)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                    }
                }
                else
                {
                    try
                    {
                        datos = campo.ValorEnBaseDatos.Split(new char[] { '.' }, 2);
                        // For a value such as "A.Nombre" the column read is "Nombre". A value with
                        // no dot leaves datos with one element, so datos[1] throws. An unknown
                        // column name makes the DataRow indexer throw. Both cases land in the
                        // catch.
                        campo.Representacion = Convert.ToString(fila[datos[1]]);
                        // A null or DBNull cell converts to an empty string, which is then
                        // replaced by the translated field name.
                        if (campo.Representacion == "")
                        {
                            ((LN.Elementos.SerieLP.CampoCase5)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                        }
                    }
                    catch
                    {
                        ((LN.Elementos.SerieLP.CampoCase5)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                    }
                }
            }
            else if (el is LN.Elementos.SerieLP.CampoCase3)
            {
                try
                {
                    LN.Elementos.SerieLP.CampoCase3 campo = el as LN.Elementos.SerieLP.CampoCase3;
                    // Split with a limit of 2, so "A.B.C" gives column "B.C" rather than "B".
                    datos = campo.ValorEnBaseDatos.Split(new char[] { '.' }, 2);
                    // A reference to column "Texto11" is read from column "TextoG" instead; every
                    // other column name is used as written.
                    if (datos[1] == "Texto11") datos[1] = "TextoG";
                    campo.Representacion = Convert.ToString(fila[datos[1]]);

                    // Reads the cell a second time; an empty result replaces the value just set
                    // with the translated field name.
                    if (Convert.ToString(fila[datos[1]]) == "")
                    {
                        ((LN.Elementos.SerieLP.CampoCase3)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                    }
                }
                catch
                {
                    ((LN.Elementos.SerieLP.CampoCase3)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                }
            }
            else if (el is LN.Elementos.SerieLP.CampoCase6)
            {
                try
                {
                    LN.Elementos.SerieLP.CampoCase6 campo = el as LN.Elementos.SerieLP.CampoCase6;
                    datos = campo.ValorEnBaseDatos.Split(new char[] { '.' }, 2);

                    // The "Consumo" and other branches differ only in the non-six-character case:
                    // "Consumo" shows the day number alone, the others show a full date.
                    if (el.NombreCampo.Contains("Consumo"))
                    {
                        // A six-character cell is taken as ddMMyy and only gets dots inserted, for
                        // example "010203" becomes "01.02.03".
                        if (Convert.ToString(fila[datos[1]]).Length == 6)
                        {
                            string valJALNENORDays = Convert.ToString(fila[datos[1]]);
                            campo.Representacion = valJALNENORDays.Substring(0, 2) + "." + valJALNENORDays.Substring(2, 2) + "." + valJALNENORDays.Substring(4, 2);
                            if (valJALNENORDays == "")
                                campo.Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                        }
                        else
                        {
                            DateTime newDTDay = DateTime.Now.AddDays(Convert.ToDouble(fila[datos[1]]));
                            string valJALNENORDays = Convert.ToString(DateTime.Now.AddDays(Convert.ToDouble(fila[datos[1]])));
                            // The format "00" pads the day to two digits, so an offset landing on
                            // the 5th gives "05".
                            campo.Representacion = newDTDay.Day.ToString(new string('0', 2));
                            if (valJALNENORDays == "")
                                campo.Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                        }
                    }
                    else
                    {
                        if (Convert.ToString(fila[datos[1]]).Length == 6)
                        {
                            string valJALNENORDays = Convert.ToString(fila[datos[1]]);
                            campo.Representacion = valJALNENORDays.Substring(0, 2) + "." + valJALNENORDays.Substring(2, 2) + "." + valJALNENORDays.Substring(4, 2);
                            if (valJALNENORDays == "")
                                campo.Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                        }
                        else
                        {
                            // Same day-offset reading as in the "Consumo" branch: a value of 3
                            // means three days from now.
                            DateTime newDTDay = DateTime.Now.AddDays(Convert.ToDouble(fila[datos[1]]));
                            string valJALNENORDays = Convert.ToString(DateTime.Now.AddDays(Convert.ToDouble(fila[datos[1]])));
                            // Builds dd.MM.yy by hand. Year % 100 keeps only the last two digits,
                            // and "00" pads them, so a year ending in 07 shows "07".
                            campo.Representacion = newDTDay.Day.ToString(new string('0', 2)) + "." + newDTDay.Month.ToString(new string('0', 2)) + "." + (newDTDay.Year % 100).ToString(new string('0', 2));
                            if (valJALNENORDays == "")
                                campo.Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                        }
                    }
                }
                catch
                {
                    ((LN.Elementos.SerieLP.CampoCase6)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                }
            }
            else if (el is LN.Elementos.SerieLP.CampoCase7)
            {
                try
                {
                    LN.Elementos.SerieLP.CampoCase7 campo = el as LN.Elementos.SerieLP.CampoCase7;
                    datos = campo.ValorEnBaseDatos.Split(new char[] { '.' }, 2);

                    // Plain column copy. An empty cell, a missing row, a bad column or a value
                    // without a dot all end in the translated field name.
                    campo.Representacion = Convert.ToString(fila[datos[1]]);
                    if (campo.Representacion == "")
                    {
                        ((LN.Elementos.SerieLP.CampoCase7)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                    }
                }
                catch
                {
                    ((LN.Elementos.SerieLP.CampoCase7)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                }
            }
            else if (el is LN.Elementos.SerieLP.CampoLP)
            {
                try
                {
                    LN.Elementos.SerieLP.CampoLP campo = el as LN.Elementos.SerieLP.CampoLP;
                    datos = campo.ValorEnBaseDatos.Split(new char[] { '.' }, 2);

                    // Only the exact name "Precio" gets zero-padding here. The CampoCase8 branch
                    // below pads every name starting with "Precio".
                    if (el.NombreCampo.Equals("Precio"))
                    {
                        campo.Representacion = Convert.ToString(fila[datos[1]]);
                        // Left-pads the text with zeros to six characters, for example "1,5"
                        // becomes "0001,5". Text that is already six or more characters is left as
                        // it is.
                        if (campo.Representacion.Length < 6)
                        {
                            string cero = "";
                            for (int i = 0; i < 6 - campo.Representacion.Length; i++)
                            {
                                cero += "0";
                            }
                            campo.Representacion = cero + campo.Representacion;
                        }
                    }
                    else
                        campo.Representacion = Convert.ToString(fila[datos[1]]);
                    // Non-price fields whose cell reads empty show the translated field name.
                    if (campo.Representacion == "")
                    {
                        if (el.NombreCampo.Equals("Precio"))
                            campo.Representacion = "001,23";
                        else
                            ((LN.Elementos.SerieLP.CampoLP)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                    }
                }
                catch
                {
                    ((LN.Elementos.SerieLP.CampoLP)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                }
            }
            else if (el is LN.Elementos.SerieLP.CampoCase8)
            {
                try
                {
                    LN.Elementos.SerieLP.CampoCase8 campo = el as LN.Elementos.SerieLP.CampoCase8;
                    datos = campo.ValorEnBaseDatos.Split(new char[] { '.' }, 2);

                    // Unlike the CampoLP branch, any name starting with "Precio" (such as
                    // "Precio2") is padded.
                    if (el.NombreCampo.StartsWith("Precio"))
                    {
                        campo.Representacion = Convert.ToString(fila[datos[1]]);
                        // Same six-character zero padding as for CampoLP: "12,3" becomes "0012,3".
                        if (campo.Representacion.Length < 6)
                        {
                            string cero = "";
                            for (int i = 0; i < 6 - campo.Representacion.Length; i++)
                            {
                                cero += "0";
                            }
                            campo.Representacion = cero + campo.Representacion;
                        }
                    }
                    else
                        campo.Representacion = Convert.ToString(fila[datos[1]]);
                    if (campo.Representacion == "")
                    {
                        if (el.NombreCampo.StartsWith("Precio"))
                            campo.Representacion = "001,23";
                        else
                            ((LN.Elementos.SerieLP.CampoCase8)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                    }
                }
                catch
                {
                    // If the lookup throws (no row, no such column, or no dot in
                    // ValorEnBaseDatos), a field named exactly "Precio2" gets the fixed text
                    // "012,34". All other names get the translated field name.
                    if (el.NombreCampo.Equals("Precio2"))
                        ((LN.Elementos.SerieLP.CampoCase8)el).Representacion = "012,34";
                    else
                        ((LN.Elementos.SerieLP.CampoCase8)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                }
            }
            else if (el is LN.Elementos.SerieLP.CampoTamVariableLP)
            {
                try
                {
                    LN.Elementos.SerieLP.CampoTamVariableLP campo = el as LN.Elementos.SerieLP.CampoTamVariableLP;
                    // ValorEnBaseDatos and Representacion are reached through a cast to CampoLP.
                    // The cast succeeds at run time only if the element actually is a CampoLP;
                    // otherwise it throws into the catch.
                    datos = ((LN.Elementos.SerieLP.CampoLP)campo).ValorEnBaseDatos.Split(new char[] { '.' }, 2);

                    ((LN.Elementos.SerieLP.CampoLP)campo).Representacion = Convert.ToString(fila[datos[1]]);
                    if (((LN.Elementos.SerieLP.CampoLP)campo).Representacion == "")
                    {
                        ((LN.Elementos.SerieLP.CampoLP)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                    }
                }
                catch
                {
                    ((LN.Elementos.SerieLP.CampoLP)el).Representacion = LN.Designs.Design.traductor.GetString(el.NombreCampo);
                }
            }
            // Runs after every branch that returns normally, so the property grid redraws with the
            // new Representacion. An exception outside the try blocks, such as a failed cast in
            // the date or time branches, skips this refresh.
            propertyGridControl1.Refresh();
        }
    }
}
