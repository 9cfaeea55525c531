/*
 * Fills a label field's display text (Representacion) from its data binding, the article selected
 * in cboArticulos and the database, and holds the number helpers it uses. CargarDatosRealesCampo
 * picks a path from ValorEnBaseDatos. An empty binding means a built-in field chosen by
 * NombreCampo, and a number is shown as it is in the current culture. A "table.column" pair is
 * resolved against the article row in memory or by a query through AccesoDatosGenerico. Every path
 * ends in one shared fallback to the translated field name and then the bare name.
 * CargarComunicador separately creates the communication manager and attaches the form's event
 * handlers.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using BD;
using ComunicacionesBalPC;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace JALNENOR
{
    public partial class FrmPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Sets campo.Representacion and reads cboArticulos.EditValue as the DataRow of the chosen
        /// article. When no article is chosen, most article-bound branches set nothing and the
        /// final fallback fills the text. Branches that cast campo to a subtype
        /// (CodigoBarrasDataBar128, CampoConSimbolo, Nutricionales) need the field to be that
        /// subtype, or the cast throws InvalidCastException.
        /// </summary>
        private void CargarDatosRealesCampo(LN.Elementos.Campo campo)
        {
            // Only the parse target for the numeric test below; its value is never read.
            decimal numero;
            // An empty binding means the field is not linked to any column, so its name alone
            // decides what sample or live value is shown.
            if (string.IsNullOrEmpty(campo.ValorEnBaseDatos))
            {
                switch (campo.NombreCampo)
                {
                    case "Hora":
                        campo.Representacion = DateTime.Now.ToString("HH:mm");
                        break;
                    case "FechaActual":
                        // Two-digit day, month and year separated by dots, taken from the local
                        // clock.
                        campo.Representacion = DateTime.Now.ToString("dd.MM.yy");
                        break;
                    case "FechaActualArabe":
                        // The same date text with its digits swapped for Arabic-Indic digits; the
                        // dots are kept.
                        campo.Representacion = ConvertirNumerosAArabe(DateTime.Now.ToString("dd.MM.yy"));
                        break;
                    case "FechaCombinada":
                        {
                            // MMM gives the abbreviated month name of the current culture and
                            // ToUpper capitalises it. The hour uses H, so it has no leading zero.
                            var valorEscribir = DateTime.Now.ToString("dd/MMM/yy H:mm").ToUpper();
                            campo.Representacion = valorEscribir;
                        }
                        break;
                    case "FechaCompleta":
                        {
                            // Full month name of the current culture, upper-cased, followed by a
                            // four-digit year.
                            var valorEscribir = DateTime.Now.ToString("dd MMMM yyyy").ToUpper();
                            campo.Representacion = valorEscribir;
                        }
                        break;
                    case "PalabraTara":
                        campo.Representacion = "T";
                        break;
                    case "PalabraNeto":
                        campo.Representacion = "N";
                        break;
                    case "Comportamiento":
                        {
                            var simbol = "kg";
                            // The unit follows the selected article: IdTipo "2" shows "un", and
                            // any other value or no article shows "kg".
                            if (cboArticulos.EditValue != null)
                            {
                                var rAux = cboArticulos.EditValue as DataRow;
                                if ("2".Equals(Convert.ToString(rAux["IdTipo"])))
                                {
                                    simbol = "un";
                                }
                            }

                            campo.Representacion = simbol;
                        }
                        break;
                    case "SimboloMoneda":
                        // Taken from the current culture's number format.
                        campo.Representacion = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
                        break;
                    case "CodigoBarrasEAN128":
                        // Without a selected article, the placeholder is the translated field
                        // name.
                        if (cboArticulos.EditValue != null)
                        {
                            var rAux = cboArticulos.EditValue as DataRow;
                            var IdArticulo = 0;
                            // A non-numeric IdArticulo leaves 0, and that 0 is still passed to
                            // ObtenerEAN128.
                            int.TryParse(rAux["IdArticulo"].ToString(), out IdArticulo);

                            // OrigenEAN128 comes from the field itself. An empty or null result
                            // falls back to the translated field name.
                            var ean128 = ObtenerEAN128(IdArticulo, ((LN.Elementos.CodigoBarrasDataBar128)campo).OrigenEAN128);
                            if (string.IsNullOrEmpty(ean128))
                            {
                                campo.Representacion = LN.Designs.Design.traductor.GetString(campo.NombreCampo);
                            }
                            else
                            {
                                campo.Representacion = ean128;
                            }
                        }
                        else
                        {
                            campo.Representacion = LN.Designs.Design.traductor.GetString(campo.NombreCampo);
                        }

                        break;
                    default:
                        // Any other unbound field shows its translated name as placeholder text.
                        campo.Representacion = LN.Designs.Design.traductor.GetString(campo.NombreCampo);
                        break;
                }
            }
            else if (decimal.TryParse(campo.ValorEnBaseDatos, out numero))
            {
                // A binding that parses as a decimal is a fixed value, shown with the culture's
                // decimal separator. For example, "1.5" becomes "1,5" where the separator is a
                // comma. decimal.TryParse also uses the current culture, so both the test and the
                // replacement depend on it.
                campo.Representacion = campo.ValorEnBaseDatos.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                // Only the PesoArabe and ImporteArabe fields also switch their digits to
                // Arabic-Indic.
                if ("PesoArabe".Equals(campo.NombreCampo) || "ImporteArabe".Equals(campo.NombreCampo))
                {
                    campo.Representacion = ConvertirNumerosAArabe(campo.Representacion);
                }
            }
            else
            {
                // The split happens at the first dot only. "dat_articulo.PLUNumber" gives a table
                // and a column, while "a.b.c" keeps "b.c" as the column. Text without a dot gives
                // one item and is handled as literal text further down.
                var items = campo.ValorEnBaseDatos.Split(new char[] { '.' }, 2);
                if (items.Length > 1)
                {
                    // The table name picks how the column is resolved: read from the article row
                    // in memory, or looked up with a query.
                    switch (items[0])
                    {
                        case "dat_articulo":
                            // All article columns are read from the selected row. With no article
                            // chosen nothing is set here, and the final fallback applies.
                            if (cboArticulos.EditValue != null)
                            {
                                var rAux = cboArticulos.EditValue as DataRow;
                                // pos and ind both hold the column name; pos is used as the row
                                // index in the date cases.
                                var pos = items[1];
                                var ind = items[1];
                                switch (ind)
                                {
                                    case "FechaCombinada2":
                                        {
                                            DateTime envasado = DateTime.Now;
                                            // When parsing fails, DateTime.TryParse sets its out
                                            // value to DateTime.MinValue, which replaces the
                                            // DateTime.Now preset.
                                            DateTime.TryParse(Convert.ToString(rAux["FechaEnvasado"]), out envasado);

                                            DateTime caducidad = DateTime.Now;
                                            DateTime.TryParse(Convert.ToString(rAux["FechaCaducidad"]), out caducidad);
                                            // One line holding the translated ENV and CAD
                                            // prefixes, each followed by its date as
                                            // day/upper-case month abbreviation/two-digit year.
                                            campo.Representacion = $"{Traducciones.MensajesNORVOVIK.ENV} {envasado.ToString("dd/MMM/yy").ToUpper()} {Traducciones.MensajesNORVOVIK.CAD} {caducidad.ToString("dd/MMM/yy").ToUpper()}";
                                        }
                                        break;
                                    case "IdClase":
                                        {
                                            var valor = 0;
                                            Int32.TryParse(Convert.ToString(rAux["IdClase"]), out valor);
                                            // Padded with zeros to two digits: IdClase 7 shows
                                            // "07", and a missing or non-numeric value shows "00".
                                            campo.Representacion = valor.ToString(new string('0', 2));
                                        }
                                        break;
                                    case "IdSeccion":
                                        {
                                            var valor = 0;
                                            Int32.TryParse(Convert.ToString(rAux["IdSeccion"]), out valor);
                                            // Four digits: 12 shows "0012".
                                            campo.Representacion = valor.ToString(new string('0', 4));
                                        }
                                        break;
                                    case "PLUNumber":
                                        {
                                            var valor = 0;
                                            Int32.TryParse(Convert.ToString(rAux["PLUNumber"]), out valor);
                                            // Six digits: 345 shows "000345". Custom formats never
                                            // cut the integer part, so longer values print in
                                            // full.
                                            campo.Representacion = valor.ToString(new string('0', 6));
                                        }
                                        break;
                                    case "PesoConSimbolo":
                                        {
                                            // A fixed sample weight, not read from the article;
                                            // only its decimal separator follows the culture.
                                            var valor = "01.234".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                            // PosicionDelSimbolo 0 puts the unit after the number;
                                            // any other value puts it before.
                                            if (((LN.Elementos.CampoConSimbolo)campo).PosicionDelSimbolo == 0)
                                            {
                                                campo.Representacion = valor + " kg";
                                            }
                                            else
                                            {
                                                campo.Representacion = "kg " + valor;
                                            }
                                        }
                                        break;

                                    case "PrecioConIva":
                                        {
                                            int decimales = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                                            // The integer part gets enough zeros that integer and
                                            // decimal digits total six. With 2 currency decimals
                                            // the format is "0000.00", so 12.5 prints "0012.50"
                                            // and an unparsable price prints "0000.00".
                                            int parteEntera = 6 - decimales;
                                            decimal valor = 0m;
                                            decimal.TryParse(Convert.ToString(rAux["PrecioConIVA"]), out valor);
                                            campo.Representacion = valor.ToString((new string('0', parteEntera) + "." + new string('0', decimales)));

                                            // Arabic digits are used only when this case serves a
                                            // field named PrecioArabe.
                                            if ("PrecioArabe".Equals(campo.NombreCampo))
                                            {
                                                campo.Representacion = ConvertirNumerosAArabe(campo.Representacion);
                                            }
                                        }
                                        break;
                                    case "PrecioConIvaConSimbolo":
                                        {
                                            int decimales = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                                            int parteEntera = 6 - decimales;
                                            decimal valor = 0m;
                                            decimal.TryParse(Convert.ToString(rAux["PrecioConIVA"]), out valor);
                                            // Same six-digit layout as the plain price; the
                                            // currency symbol is added afterwards.
                                            var valorAux = valor.ToString((new string('0', parteEntera) + "." + new string('0', decimales)));

                                            // Digits are converted before the symbol is attached,
                                            // so the euro sign and its space are never touched by
                                            // the conversion.
                                            if ("PrecioArabe".Equals(campo.NombreCampo))
                                            {
                                                valorAux = ConvertirNumerosAArabe(valorAux);
                                            }
                                            // The position rule is the same as for the weight: 0
                                            // places the euro sign after the number, any other
                                            // value places it before.
                                            if (((LN.Elementos.CampoConSimbolo)campo).PosicionDelSimbolo == 0)
                                            {
                                                campo.Representacion = valorAux + " €";
                                            }
                                            else
                                            {
                                                campo.Representacion = "€ " + valorAux;
                                            }
                                        }
                                        break;
                                    case "PrecioOferta":
                                        {
                                            int decimales = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                                            int parteEntera = 6 - decimales;
                                            decimal valor = 0m;
                                            // Same six-digit layout as the price, read from
                                            // PrecioOferta; a missing offer price shows all zeros.
                                            decimal.TryParse(Convert.ToString(rAux["PrecioOferta"]), out valor);
                                            campo.Representacion = valor.ToString((new string('0', parteEntera) + "." + new string('0', decimales)));
                                        }
                                        break;
                                    case "PrecioOfertaConSimbolo":
                                        {
                                            int decimales = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits;
                                            int parteEntera = 6 - decimales;
                                            decimal valor = 0m;
                                            decimal.TryParse(Convert.ToString(rAux["PrecioOferta"]), out valor);
                                            // Formatted exactly like the offer price above, before
                                            // the symbol is placed by PosicionDelSimbolo.
                                            var valorAux = valor.ToString((new string('0', parteEntera) + "." + new string('0', decimales)));

                                            if (((LN.Elementos.CampoConSimbolo)campo).PosicionDelSimbolo == 0)
                                            {
                                                campo.Representacion = valorAux + " €";
                                            }
                                            else
                                            {
                                                campo.Representacion = "€ " + valorAux;
                                            }
                                        }
                                        break;
                                    case "ImporteConSimbolo":
                                        {
                                            // A fixed sample amount for the preview; the article's
                                            // price is not used.
                                            var valor = "00045.67".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                            if (((LN.Elementos.CampoConSimbolo)campo).PosicionDelSimbolo == 0)
                                            {
                                                campo.Representacion = valor + " €";
                                            }
                                            else
                                            {
                                                campo.Representacion = "€ " + valor;
                                            }
                                        }
                                        break;
                                    case "ImporteDespuesOfertaConSimbolo":
                                        {
                                            // Another fixed sample amount, for the amount left
                                            // after an offer; only its separator follows the
                                            // culture.
                                            var valor = "00012.64".Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                            if (((LN.Elementos.CampoConSimbolo)campo).PosicionDelSimbolo == 0)
                                            {
                                                campo.Representacion = valor + " €";
                                            }
                                            else
                                            {
                                                campo.Representacion = "€ " + valor;
                                            }
                                        }
                                        break;
                                    case "Tara":
                                        {
                                            decimal valor = 0m;
                                            decimal.TryParse(Convert.ToString(rAux["TaraFija"]), out valor);
                                            // Three decimals with the culture's separator: a tare
                                            // of 0.5 shows "0.500".
                                            campo.Representacion = valor.ToString("0.000");
                                        }
                                        break;
                                    case "TaraPorcentual":
                                        {
                                            var valor = 0;
                                            int.TryParse(Convert.ToString(rAux["TaraPorcentual"]), out valor);
                                            // Two digits: 5 shows "05". Text such as "5.5" fails
                                            // int.TryParse and shows "00".
                                            campo.Representacion = valor.ToString(new string('0', 2));
                                        }
                                        break;
                                    case "FechaExtra":
                                    case "FechaCongelacion":
                                        {
                                            var valor = DateTime.Now;
                                            // pos equals the case label, so each of these date
                                            // cases reads the article column of the same name.
                                            DateTime.TryParse(Convert.ToString(rAux[pos]), out valor);
                                            campo.Representacion = valor.ToString("dd.MM.yy");
                                        }
                                        break;
                                    case "FechaCaducidad":
                                        {
                                            var valor = DateTime.Now;
                                            DateTime.TryParse(Convert.ToString(rAux[pos]), out valor);
                                            campo.Representacion = valor.ToString("dd.MM.yy");
                                            // Only the FechaCaducidadArabe field converts the
                                            // finished date to Arabic-Indic digits.
                                            if ("FechaCaducidadArabe".Equals(campo.NombreCampo))
                                            {
                                                campo.Representacion = ConvertirNumerosAArabe(campo.Representacion);
                                            }
                                        }
                                        break;
                                    case "TextoNutricional":
                                        {
                                            // The field's question number n picks the pair of
                                            // article columns TextoNutricional{n}_1 and
                                            // TextoNutricional{n}_2, which are joined by a space.
                                            // A number of 0 or less sets nothing.
                                            var numQuestion = ((LN.Elementos.Nutricionales)campo).NumeroPreguntaRespuesta;

                                            if (numQuestion > 0)
                                            {
                                                campo.Representacion = Convert.ToString(rAux["TextoNutricional" + numQuestion.ToString() + "_1"]) + " " + rAux["TextoNutricional" + numQuestion.ToString() + "_2"];
                                            }
                                        }
                                        break;
                                    case "TextoExtendido":
                                        {
                                            var idTextoExtendido = 0;
                                            // A zero or non-numeric IdTextoExtendido means there
                                            // is no extended text. Only a positive id is looked
                                            // up, and only the first returned row is used.
                                            Int32.TryParse(Convert.ToString(rAux["IdTextoExtendido"]), out idTextoExtendido);

                                            if (idTextoExtendido > 0)
                                            {
                                                var dtTextoExtendido = BD.AccesoDatosGenerico.EjecutaQuery("select * from dat_txtExtendido where IdEmpresa = 1 AND IdTextoExtendido = " + idTextoExtendido).Tables[0];
                                                if (dtTextoExtendido.Rows.Count > 0)
                                                {
                                                    campo.Representacion = Convert.ToString(dtTextoExtendido.Rows[0]["TextoExtendido"]);
                                                }
                                            }
                                        }
                                        break;
                                    case "PesoPieza":
                                        {
                                            var valor = 0;
                                            int.TryParse(Convert.ToString(rAux["PesoPieza"]), out valor);
                                            // Whole grams: 250 shows "250 g". A decimal value
                                            // fails int.TryParse and shows "0 g".
                                            campo.Representacion = valor.ToString() + " g";
                                        }
                                        break;
                                    default:
                                        {
                                            // Any other column of the article row is shown as its
                                            // raw text. An unknown column name sets nothing, so
                                            // the fallback applies.
                                            if (rAux.Table.Columns.Contains(Convert.ToString(items[1])))
                                            {
                                                campo.Representacion = Convert.ToString(rAux[items[1]]);
                                            }
                                        }
                                        break;
                                }
                            }
                            break;
                        case "dat_vendedor":
                            // The column name is pasted into the SELECT text, so only names that
                            // EsNombreColumnaValido accepts are queried. Any other name sets
                            // nothing.
                            if (EsNombreColumnaValido(items[1]))
                            {
                                // limit 1 takes whichever row the server returns first, since the
                                // query has no ORDER BY.
                                var query = "select " + items[1] + " from dat_vendedor limit 1";
                                // Convert.ToString turns a null or DBNull result into an empty
                                // string, which the final fallback then replaces.
                                campo.Representacion = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(query));
                            }
                            break;
                        case "dat_divisas":
                            {
                                var query = string.Empty;
                                // Only the field names SimboloDivisa1 and SimboloDivisa2 are
                                // served, mapped to DivisaActiva 1 and 2. Any other name leaves
                                // query empty, and no query is run.
                                if ("SimboloDivisa1".Equals(campo.NombreCampo))
                                {
                                    query = "select Simbolo from dat_divisas where DivisaActiva = 1 and Operacion <> 'B' limit 1";
                                }
                                else if ("SimboloDivisa2".Equals(campo.NombreCampo))
                                {
                                    query = "select Simbolo from dat_divisas where DivisaActiva = 2 and Operacion <> 'B' limit 1";
                                }

                                if (!string.IsNullOrEmpty(query))
                                {
                                    campo.Representacion = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(query));
                                }
                            }
                            break;
                        case "dat_param_clase":
                            {
                                if (cboArticulos.EditValue != null)
                                {
                                    var rAux = cboArticulos.EditValue as DataRow;
                                    // Only fields whose name starts with Pregunta are handled in
                                    // this branch.
                                    if (campo.NombreCampo.StartsWith("Pregunta"))
                                    {
                                        var numQuestion = 0;
                                        // The text after the 8 characters of "Pregunta" must be an
                                        // integer: "Pregunta3" gives Orden 3. A non-numeric suffix
                                        // makes int.Parse throw FormatException.
                                        var orden = int.Parse(campo.NombreCampo.Substring(8, campo.NombreCampo.Length - 8));

                                        // numQuestion here holds the article's IdClase. Together
                                        // with Orden, it selects one parameter row of that class.
                                        if (Int32.TryParse(Convert.ToString(rAux["IdClase"]), out numQuestion))
                                        {
                                            var query = "select Parametro from dat_param_clase where IdEmpresa = 1 and Operacion <> 'B' and IdClase = " + numQuestion + " and Orden = " + orden;
                                            campo.Representacion = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(query));
                                        }
                                    }
                                }
                            }
                            break;
                        case "dat_datadicional":
                            {
                                if (cboArticulos.EditValue != null)
                                {
                                    var rAux = cboArticulos.EditValue as DataRow;
                                    if (campo.NombreCampo.StartsWith("Respuesta"))
                                    {
                                        var numQuestion = 0;
                                        // Skips the 9 characters of "Respuesta": "Respuesta12"
                                        // gives Orden 12. The suffix must be an integer, or
                                        // int.Parse throws.
                                        var orden = int.Parse(campo.NombreCampo.Substring(9, campo.NombreCampo.Length - 9));

                                        // Preset to the field's name so that it stays visible when
                                        // the article lacks IdClase or IdElemAsociado, or when no
                                        // parameter row matches.
                                        campo.Representacion = campo.NombreCampo;
                                        var idClase = 0;
                                        var idReferencia = 0;
                                        if (Int32.TryParse(Convert.ToString(rAux["IdClase"]), out idClase) && Int32.TryParse(Convert.ToString(rAux["IdElemAsociado"]), out idReferencia))
                                        {
                                            // First finds which additional data the class
                                            // parameter at this Orden refers to.
                                            var query = "select IdDatAdicional, IdParametro from dat_param_clase where IdEmpresa = 1 and Operacion <> 'B' and IdClase = " + idClase + " and Orden = " + orden;
                                            var dt = BD.AccesoDatosGenerico.EjecutaQuery(query).Tables[0];
                                            // Goes on only with a row that has a non-empty
                                            // IdDatAdicional and a numeric IdParametro.
                                            if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(Convert.ToString(dt.Rows[0]["IdDatAdicional"])) && Int32.TryParse(Convert.ToString(dt.Rows[0]["IdParametro"]), out numQuestion))
                                            {
                                                // Backslashes and single quotes are doubled because
                                                // the id is placed inside a quoted SQL string
                                                // literal below.
                                                var idDatAdicional = Convert.ToString(dt.Rows[0]["IdDatAdicional"]).Replace("\\", "\\\\").Replace("'", "''");
                                                // The right join keeps every detail row of this
                                                // element. IFNULL shows the matching
                                                // ValorDatAdicional when Valor equals a known
                                                // ClaveDatAdicional, and the raw Valor otherwise.
                                                query = "SELECT IFNULL(dat_datadicional.ValorDatAdicional, dat_detalle_elem_asociado.Valor) as ValorDatAdicional " +
                                                        " FROM dat_datadicional right join dat_detalle_elem_asociado " +
                                                        "ON dat_datadicional.IdEmpresa=dat_detalle_elem_asociado.IdEmpresa AND dat_datadicional.IdDatAdicional=dat_detalle_elem_asociado.IdDatAdicional AND dat_datadicional.ClaveDatAdicional=dat_detalle_elem_asociado.Valor " +
                                                        "WHERE dat_detalle_elem_asociado.IdElemAsociado=" + idReferencia + " and dat_detalle_elem_asociado.IdClase = " + idClase + " and dat_detalle_elem_asociado.IdDatAdicional = '" + idDatAdicional + "' AND dat_detalle_elem_asociado.Operacion!='B' " +
                                                        "ORDER BY dat_detalle_elem_asociado.IdParametro";
                                                // The scalar is the first row in IdParametro order.
                                                // An empty or null result blanks the field, which
                                                // the final fallback then fills.
                                                campo.Representacion = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(query));
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case "dat_receta":
                            {
                                if (cboArticulos.EditValue != null)
                                {
                                    var rAux = cboArticulos.EditValue as DataRow;
                                    var idReceta = 0;

                                    // A missing or non-numeric IdReceta skips both the recipe
                                    // title and the recipe text.
                                    if (Int32.TryParse(Convert.ToString(rAux["IdReceta"]), out idReceta))
                                    {
                                        if (campo.NombreCampo.StartsWith("TituloReceta"))
                                        {
                                            // The title comes from the recipe header and skips
                                            // rows whose Operacion is 'B'.
                                            var titlePurcharse = Convert.ToString(AccesoDatosGenerico.EjecutaScalar("select TextoTitulo from dat_receta where IdEmpresa = 1 and IdReceta = " + idReceta + " and Operacion <> 'B'"));
                                            campo.Representacion = titlePurcharse;
                                        }
                                        else if (campo.NombreCampo.StartsWith("TextoReceta"))
                                        {
                                            // Lines are ordered by NumeroLinea, and each one is
                                            // followed by a space, so lines "Mix" and "Bake"
                                            // become "Mix Bake " with a trailing space. A recipe
                                            // with no lines sets nothing.
                                            var dt = AccesoDatosGenerico.EjecutaQuery("select TextoLinea from dat_receta_lineas where IdEmpresa = 1 and IdReceta = " + idReceta + " order by NumeroLinea ASC").Tables[0];

                                            var txtReceta = string.Empty;
                                            foreach (DataRow rElem in dt.Rows)
                                            {
                                                var lineAux = Convert.ToString(rElem[0]);
                                                txtReceta += lineAux + " ";
                                            }

                                            if (txtReceta.Length > 0)
                                            {
                                                campo.Representacion = txtReceta;
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case "dat_nutricionales_preguntas":
                            {
                                // Without a selected article, nothing is composed and the fallback
                                // applies.
                                if (cboArticulos.EditValue != null)
                                {
                                    var composeQuestion = string.Empty;
                                    var rAux = cboArticulos.EditValue as DataRow;
                                    // items[1] picks the layout. Texto gives one line per
                                    // question, Pregunta gives a single question's text,
                                    // TextoLineal gives one running line and TextoVertical gives a
                                    // pipe-separated table. Any other value leaves composeQuestion
                                    // empty.
                                    if (items[1] == "Texto")
                                    {
                                        // Row position i, not IdPregunta, selects the article
                                        // columns: the i-th row returned is paired with
                                        // TextoNutricional{i+1}_1 and TextoNutricional{i+1}_2.
                                        var dtQuestion = AccesoDatosGenerico.EjecutaQuery("select * from dat_nutricionales_preguntas where IdEmpresa = 1").Tables[0];

                                        for (var i = 0; i < dtQuestion.Rows.Count; i++)
                                        {
                                            var txQuestion = Convert.ToString(dtQuestion.Rows[i]["Pregunta"]);
                                            if (!string.IsNullOrEmpty(txQuestion))
                                            {
                                                // Each question with text gives a line " question|
                                                // value1| value2" that ends in a newline. Questions
                                                // with empty text are skipped, but they still
                                                // advance i.
                                                composeQuestion += " " + txQuestion + "| " + rAux["TextoNutricional" + (i + 1) + "_1"] + "| " + rAux["TextoNutricional" + (i + 1) + "_2"] + "\n";
                                            }
                                        }
                                    }
                                    else if (items[1] == "Pregunta")
                                    {
                                        // The field's number is matched against IdPregunta. A
                                        // number of 0 or less, or no matching row, leaves the text
                                        // empty.
                                        var numQuestion = ((LN.Elementos.Nutricionales)campo).NumeroPreguntaRespuesta;
                                        if (numQuestion > 0)
                                        {
                                            var dtQuestion = AccesoDatosGenerico.EjecutaQuery("select * from dat_nutricionales_preguntas where IdEmpresa = 1 AND IdPregunta = " + numQuestion).Tables[0];
                                            if (dtQuestion.Rows.Count > 0)
                                            {
                                                composeQuestion = Convert.ToString(dtQuestion.Rows[0]["Pregunta"]);
                                            }
                                        }
                                    }
                                    else if (items[1] == "TextoLineal")
                                    {
                                        var txQuestion = string.Empty;
                                        var valorNutricional = string.Empty;
                                        var valorCalculo = string.Empty;
                                        var valorDisplay = string.Empty;
                                        // Both linear formats read the same question rows; i is
                                        // the row position and selects TextoNutricional{i+1}.
                                        var dtQuestion = AccesoDatosGenerico.EjecutaQuery("select * from dat_nutricionales_preguntas where IdEmpresa = 1").Tables[0];

                                        for (var i = 0; i < dtQuestion.Rows.Count; i++)
                                        {
                                            var txt = Convert.ToString(dtQuestion.Rows[i]["Pregunta"]);
                                            if (!string.IsNullOrEmpty(txt))
                                            {
                                                // EsEvlanix chooses between two linear formats: one
                                                // with units and %VD for each nutrient, and one of
                                                // plain "question : value" pairs.
                                                if (EsEvlanix)
                                                {
                                                    valorNutricional = Convert.ToString(rAux["TextoNutricional" + (i + 1) + "_1"]);
                                                    valorCalculo = Convert.ToString(rAux["TextoNutricional" + (i + 1) + "_2"]);

                                                    // Row 0 only resets the text to the heading. It then
                                                    // reaches the plain-value branch below, so its own
                                                    // question and value follow the heading.
                                                    if (i == 0)
                                                    {
                                                        composeQuestion = "INFORMAÇÃO NUTRICIONAL: ";
                                                    }

                                                    if (i == 1)
                                                    {
                                                        // Row 1 is energy: values "250" and "12" give "250
                                                        // kcal = 1050 kJ(12%VD)".
                                                        valorDisplay = valorNutricional + " kcal = " + ValorEnKJulios(valorNutricional) + " kJ(" + valorCalculo + "%VD)";
                                                    }
                                                    else if (i >= 2 && i <= 7 || (i == 7))
                                                    {
                                                        // Rows 2 to 7 are grams, and a "-" percentage is
                                                        // shown bare. So "3" with "-" gives "3 g(-)", and
                                                        // "3" with "5" gives "3 g(5%VD)".
                                                        var valorDisMine = string.Empty;
                                                        if (valorCalculo == "-")
                                                        {
                                                            valorDisMine = "-";
                                                        }
                                                        else
                                                        {
                                                            valorDisMine = valorCalculo + "%VD";
                                                        }

                                                        valorDisplay = valorNutricional + " g(" + valorDisMine + ")";

                                                    }
                                                    else if (i == 8)
                                                    {
                                                        // Row 8 is milligrams with its %VD; any later row
                                                        // shows the value alone.
                                                        valorDisplay = valorNutricional + " mg(" + valorCalculo + "%VD)";
                                                    }
                                                    else
                                                    {
                                                        valorDisplay = valorNutricional;
                                                    }

                                                    // Each entry ends with a semicolon and no space,
                                                    // e.g. "question 120 mg(5%VD);".
                                                    composeQuestion += txt + " " + valorDisplay + ";";
                                                }
                                                else
                                                {
                                                    // The two article values are joined with no
                                                    // separator, so any spacing has to be in the data.
                                                    valorDisplay = Convert.ToString(rAux["TextoNutricional" + (i + 1) + "_1"]) + Convert.ToString(rAux["TextoNutricional" + (i + 1) + "_2"]);
                                                    if (i == 0)
                                                    {
                                                        // Row 0 becomes an upper-case heading of question
                                                        // and value, followed by ": ".
                                                        composeQuestion = txt.ToUpper() + " " + valorDisplay.TrimStart().ToUpper() + ": ";
                                                    }
                                                    else if (i > 0)
                                                    {
                                                        var separador = string.Empty;
                                                        // Row 1 follows the heading directly. From row 2 on,
                                                        // a question text that starts with whitespace is
                                                        // joined by one space, and any other text by " - ".
                                                        // The leading whitespace is then trimmed, so rows
                                                        // "Fat" and " saturated" give "Fat : 10g saturated :
                                                        // 2g".
                                                        if (i > 1)
                                                        {
                                                            if (txt.TrimStart() == txt)
                                                            {
                                                                separador = " - ";
                                                            }
                                                            else
                                                            {
                                                                separador = " ";
                                                            }
                                                        }

                                                        composeQuestion += separador + txt.TrimStart() + " : " + valorDisplay;
                                                    }

                                                }
                                            }
                                        }

                                        // The fixed footnote is added only in the EsEvlanix
                                        // format, and only when some text was built.
                                        if (EsEvlanix && !string.IsNullOrEmpty(composeQuestion))
                                        {
                                            var nota = "(*)% Valores Diários de referéncia com base em uma dieta de 2000 kcal ou 8400 kJ. Seus valores diários podem ser maiores ou menores dependendo de suas necessidades energeticas.";
                                            nota += "(-) VD não estabelecido";
                                            composeQuestion += nota;
                                        }
                                    }
                                    else if (items[1] == "TextoVertical")
                                    {
                                        // Builds a table with one line per question. The first
                                        // cell is the question text, and the pipe-separated cells
                                        // after it hold the amount and the percentage.
                                        string question = string.Empty;
                                        DataTable dtQuestion = AccesoDatosGenerico.EjecutaQuery("select * from dat_nutricionales_preguntas where IdEmpresa = 1").Tables[0];

                                        for (int i = 0; i < dtQuestion.Rows.Count; i++)
                                        {
                                            var txQuestion = Convert.ToString(dtQuestion.Rows[i]["Pregunta"]);
                                            if (!string.IsNullOrEmpty(txQuestion))
                                            {
                                                var valorNutricional = Convert.ToString(rAux["TextoNutricional" + (i + 1) + "_1"]);
                                                var valorCalculo = Convert.ToString(rAux["TextoNutricional" + (i + 1) + "_2"]);

                                                if (i == 1)//kCal
                                                {
                                                    // Row 1 is energy: "250" and "12" give "250
                                                    // kcal=1050 kJ|12%".
                                                    question = valorNutricional + " kcal=" + ValorEnKJulios(valorNutricional) + " kJ|" + valorCalculo + "%";
                                                }
                                                else if (i >= 2 && i <= 7) //g
                                                {
                                                    // Rows 2 to 7 are grams and row 8 is milligrams,
                                                    // each with an amount cell and a percentage cell.
                                                    // Other rows keep only the value.
                                                    question = valorNutricional + " g|" + valorCalculo + "%";
                                                }
                                                else if (i == 8) //mg
                                                {
                                                    question = valorNutricional + " mg|" + valorCalculo + "%";
                                                }
                                                else
                                                {
                                                    question = valorNutricional;
                                                }

                                                // Row 0 opens the table: a title line, then its own
                                                // question followed by " de|" and its value, then
                                                // the column header line. If row 0 has no question
                                                // text, the title is never written.
                                                if (i == 0)
                                                {
                                                    composeQuestion = "INFORMAÇÃO NUTRICIONAL\n";
                                                    composeQuestion = composeQuestion + txQuestion + " de|" + question + "\n";
                                                    composeQuestion += " |Q. P/PORÇAO| %VD(*)\n";

                                                }
                                                else
                                                {
                                                    // Every later question is appended as a
                                                    // "question|value" line ending in a newline.
                                                    composeQuestion = composeQuestion + txQuestion + "|" + question + "\n";
                                                }
                                            }


                                        }
                                    }
                                    // Set even when empty, for example for an unknown layout; the
                                    // final fallback then supplies the translated name.
                                    campo.Representacion = composeQuestion;
                                }
                            }
                            break;
                        case "dat_iva":
                            {
                                if (cboArticulos.EditValue != null)
                                {
                                    // Only the PorcentajeIVA column is handled for this table.
                                    if ("PorcentajeIVA".Equals(items[1]))
                                    {
                                        var row = cboArticulos.EditValue as DataRow;
                                        var idIva = 0;
                                        if (Int32.TryParse(Convert.ToString(row["IdIVA"]), out idIva))
                                        {
                                            var cons = AccesoDatosGenerico.EjecutaScalar("select PorcentajeIVA from dat_iva where IdIVA = " + idIva + " and IdEmpresa = 1;");
                                            decimal valor = 0;
                                            if (decimal.TryParse(Convert.ToString(cons), out valor))
                                            {
                                                // The "%" format multiplies by 100, which is why the
                                                // value is divided first. A stored 21 becomes 0.21
                                                // and shows "21.00%" with the culture's separator.
                                                campo.Representacion = (valor / 100).ToString("0.00%");
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case "dat_ofertas_temporales":
                            {
                                if (cboArticulos.EditValue != null)
                                {
                                    if ("Fechas".Equals(items[1]))
                                    {
                                        var dr = cboArticulos.EditValue as DataRow;
                                        var idOfTemporal = 0;

                                        // A missing or non-numeric IdOfertaTemporal blanks the
                                        // field, which the fallback then fills. A valid id with no
                                        // offer row sets nothing.
                                        if (Int32.TryParse(Convert.ToString(dr["IdOfertaTemporal"]), out idOfTemporal))
                                        {
                                            var dt = AccesoDatosGenerico.EjecutaQuery("select FechaInicio, FechaFin from dat_ofertas_temporales where IdOfertaTemporal = " + idOfTemporal).Tables[0];
                                            if (dt.Rows.Count > 0)
                                            {
                                                var fInicio = DateTime.MinValue;
                                                var fFin = DateTime.MinValue;

                                                // Dates that do not parse stay at DateTime.MinValue,
                                                // the initial value here.
                                                DateTime.TryParse(Convert.ToString(dt.Rows[0]["FechaInicio"]), out fInicio);
                                                DateTime.TryParse(Convert.ToString(dt.Rows[0]["FechaFin"]), out fFin);

                                                // The template's "**" is replaced by the start date
                                                // before "*" is replaced by the end date. In the
                                                // other order, the single-star replace would also
                                                // eat both stars of "**" and print the end date
                                                // twice.
                                                var display = Traducciones.MensajesNORVOVIK.TextoFechaOferta.Replace("**", fInicio.ToString("dd.MM.yy")).Replace("*", fFin.ToString("dd.MM.yy"));
                                                campo.Representacion = display;
                                            }
                                        }
                                        else
                                        {
                                            campo.Representacion = string.Empty;
                                        }
                                    }
                                }
                            }
                            break;
                        case "dat_cliente":
                            // Same pattern as dat_vendedor: the checked column is read from the
                            // first row of its table.
                            if (EsNombreColumnaValido(items[1]))
                            {
                                var query = "select " + items[1] + " from dat_cliente limit 1";
                                campo.Representacion = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(query));
                            }
                            break;
                        case "dat_balanza":
                            if (EsNombreColumnaValido(items[1]))
                            {
                                var query = "select " + items[1] + " from dat_balanza limit 1";
                                campo.Representacion = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(query));
                            }
                            break;
                        case "dat_esclava":
                            if (EsNombreColumnaValido(items[1]))
                            {
                                var query = "select " + items[1] + " from dat_esclava limit 1";
                                campo.Representacion = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(query));
                            }
                            break;
                        case "dat_empresa":
                            if (EsNombreColumnaValido(items[1]))
                            {
                                var query = "select " + items[1] + " from dat_empresa limit 1";
                                campo.Representacion = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(query));
                            }
                            break;
                        case "dat_tienda":
                            if (EsNombreColumnaValido(items[1]))
                            {
                                var query = "select " + items[1] + " from dat_tienda limit 1";
                                campo.Representacion = Convert.ToString(AccesoDatosGenerico.EjecutaScalar(query));
                            }
                            break;
                    }
                }
                else if (!campo.ValorEnBaseDatos.Equals("dat_cabeceras"))
                {
                    // A binding without a dot is literal label text, except the word
                    // dat_cabeceras, which sets nothing here.
                    campo.Representacion = campo.ValorEnBaseDatos;
                }
            }

            // The final rule for every path: an empty result shows the translated field name, and
            // if the translator has none, the raw NombreCampo. Only an empty Representacion is
            // replaced.
            if (string.IsNullOrEmpty(campo.Representacion))
            {
                campo.Representacion = LN.Designs.Design.traductor.GetString(campo.NombreCampo);
                if (string.IsNullOrEmpty(campo.Representacion))
                {
                    campo.Representacion = campo.NombreCampo;
                }
            }
        }

        /// <summary>
        /// Accepts a letter or underscore followed by letters, digits or underscores. "Nombre_1"
        /// passes, while "1Nombre", "a b", "a;b" and an empty or null name fail. It is checked
        /// before a column name is placed into query text.
        /// </summary>
        private static bool EsNombreColumnaValido(string nombre)
        {
            return !string.IsNullOrEmpty(nombre) && Regex.IsMatch(nombre, "^[A-Za-z_][A-Za-z0-9_]*$");
        }

        /// <summary>
        /// Converts kcal text to whole kJ with a factor of 4.2, rounded by the "0" format. "250"
        /// gives "1050", and in a culture with a dot separator "250.5" gives "1052". Text the
        /// current culture cannot parse counts as 0 and gives "0".
        /// </summary>
        public string ValorEnKJulios(string sValorkcal)
        {
            var valorEnKJoules = string.Empty;
            double valor = 0;
            double.TryParse(sValorkcal, out valor);
            valorEnKJoules = Convert.ToDouble((valor * 4.2)).ToString("0");
            return valorEnKJoules;
        }

        /// <summary>
        /// Returns a string of the same length in which each ASCII digit 0 to 9 becomes its
        /// Arabic-Indic counterpart. Every other character, such as the date dots or the decimal
        /// separator, is copied unchanged. numeros must not be null.
        /// </summary>
        private string ConvertirNumerosAArabe(string numeros)
        {
            var parcheConvertido = new char[numeros.Length];
            for (int i = 0; i < numeros.Length; i++)
            {
                if (Char.IsNumber(numeros[i]))
                {
                    switch (numeros[i])
                    {
                        case '0':
                            parcheConvertido[i] = '٠';
                            break;
                        case '1':
                            parcheConvertido[i] = '١';
                            break;
                        case '2':
                            parcheConvertido[i] = '٢';
                            break;
                        case '3':
                            parcheConvertido[i] = '٣';
                            break;
                        case '4':
                            parcheConvertido[i] = '٤';
                            break;
                        case '5':
                            parcheConvertido[i] = '٥';
                            break;
                        case '6':
                            parcheConvertido[i] = '٦';
                            break;
                        case '7':
                            parcheConvertido[i] = '٧';
                            break;
                        case '8':
                            parcheConvertido[i] = '٨';
                            break;
                        case '9':
                            parcheConvertido[i] = '٩';
                            break;
                    }
                }
                else
                {
                    parcheConvertido[i] = numeros[i];
                }
            }

            return new string(parcheConvertido);
        }

        /// <summary>
        /// Creates the communication manager in conManager and attaches the form's handlers. The
        /// two record-count events are subscribed through Comunicador directly, and the three
        /// completion events through conManager.Comunicador. The file-send and data-send completion
        /// events share the handler Comunicador_EnvioFinalizado.
        /// </summary>
        private void CargarComunicador()
        {
            conManager = new ComunicationManager();
            Comunicador.RegistrosEnviadosChange += new Comunicador.RegistrosEnviadosChangeEventHandler(Comunicador_RegistrosEnviadosChange);
            Comunicador.RegistrosRecibidosChange += new Comunicador.RegistrosRecibidosChangeEventHandler(Comunicador_RegistrosRecibidosChange);
            conManager.Comunicador.EnvioFicherosFinalizado += new Comunicador.EnvioFicherosFinalizadoEventHandler(Comunicador_EnvioFinalizado);
            conManager.Comunicador.EnvioDatosFinalizado += new Comunicador.EnvioDatosFinalizadoEventHandler(Comunicador_EnvioFinalizado);
            conManager.Comunicador.GetDesignFinalized += new Comunicador.GetDesignFinalizedEventHandler(Comunicador_GetDesignFinalized);
        }
    }
}
