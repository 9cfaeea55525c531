/*
 * Builds the label layout for the PC scale model. The constructor fixes the print-head width and
 * the element limit. CargarCampos reads this model's field rows from sys_campos_etiqueta and turns
 * each row into one drawable element, placed in the inherited elementos array. The row's
 * NombreCampo prefix decides which element class is created.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BD;
using LN.Elementos.BalanzaPC;
using LN.Elementos;

namespace LN.Designs
{
    /// <summary>
    /// Scale series tied to MODELO.BALANZA_PC. It supplies its own limits and its own field loading
    /// on top of Balanza.
    /// </summary>
    public class SerieBalanzaPC : Balanza
    {
        /// <summary>
        /// The constructor sets anchoCabezaTermica to the literal 832, not to this field, so
        /// changing ANCHO does not change a scale's head width.
        /// </summary>
        public static int ANCHO = 832;
        public static string CLAVE = "<DefineFormat name=\"LabelReceiptFormat\">";

        /// <summary>
        /// Passing MODELO.BALANZA_PC to the base sets the modelo value that CargarCampos uses to
        /// filter the field query.
        /// </summary>
        public SerieBalanzaPC()
            : base(MODELO.BALANZA_PC)
        {
            // Sets the inherited element limit for this model to 999.
            numeroElementos = 999;
            anchoCabezaTermica = 832;

        }

        /// <summary>
        /// Replaces the whole elementos array on every call, so any elements built by an earlier
        /// load are discarded.
        /// </summary>
        protected override void CargarCampos()
        {
            // Convert.ToInt16 turns modelo into the numeric IdModeloBalanza key. Rows come sorted
            // by OrdenAgrupacion descending, then OrdenCampos ascending, and the array keeps that
            // order. For example, a group with OrdenAgrupacion 2 is placed before a group with
            // OrdenAgrupacion 1.
            DataTable tablaCampos = AccesoDatosGenerico.EjecutaQuery(
                                                "select * from sys_campos_etiqueta where IdModeloBalanza = "
                                                + Convert.ToInt16(modelo)
                                                + " order by OrdenAgrupacion DESC, OrdenCampos ASC"
                                                ).Tables[0];
            // The array is sized to the row count, so an empty result leaves a zero-length array.
            // Each index i matches table row i.
            elementos = new Elementos.Elemento[tablaCampos.Rows.Count];
            for (int i = 0; i < tablaCampos.Rows.Count; i++)
            {
                // Prefixes are tested in order and the first match wins, so "LineaX" always
                // becomes a CSLinea. The test is case-sensitive. If IdCampo is null or not a
                // number, int.Parse throws and the load stops.
                if (Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]).StartsWith("Linea"))
                {
                    elementos[i] = new LN.Elementos.BalanzaPC.CSLinea(int.Parse(Convert.ToString(tablaCampos.Rows[i]["IdCampo"])), Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]), Convert.ToString(tablaCampos.Rows[i]["Agrupacion"]));
                }
                else if (Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]).StartsWith("Rectangulo"))
                {
                    elementos[i] = new LN.Elementos.BalanzaPC.CSRectangulo(int.Parse(Convert.ToString(tablaCampos.Rows[i]["IdCampo"])),
                                                                                                    Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]),
                                                                                                    Convert.ToString(tablaCampos.Rows[i]["Agrupacion"]));
                }
                else if (Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]).StartsWith("Circulo"))
                {
                    elementos[i] = new LN.Elementos.BalanzaPC.CSElipse(int.Parse(Convert.ToString(tablaCampos.Rows[i]["IdCampo"])),
                                                                                            Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]),
                                                                                            Convert.ToString(tablaCampos.Rows[i]["Agrupacion"]));
                }
                else if (Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]).StartsWith("Imagen"))
                {
                    elementos[i] = new LN.Elementos.BalanzaPC.CSImagen(int.Parse(Convert.ToString(tablaCampos.Rows[i]["IdCampo"])),
                                                                                            Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]),
                                                                                            Convert.ToString(tablaCampos.Rows[i]["Agrupacion"]));
                }
                else if (Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]).StartsWith("TextoLibre"))
                {
                    elementos[i] = new LN.Elementos.BalanzaPC.CSTextoLibre(int.Parse(Convert.ToString(tablaCampos.Rows[i]["IdCampo"])),
                                                                                                Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]),
                                                                                                Convert.ToString(tablaCampos.Rows[i]["Agrupacion"]));
                }
                else if (Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]).StartsWith("Trazabilidad"))
                {
                    elementos[i] = new LN.Elementos.BalanzaPC.CSTrazabilidad(int.Parse(Convert.ToString(tablaCampos.Rows[i]["IdCampo"])),
                                                                                                Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]),
                                                                                                Convert.ToString(tablaCampos.Rows[i]["Agrupacion"]));
                }
                else if (Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]).StartsWith("CodBarras") || Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]).StartsWith("CodigoBarras"))
                {
                    // Both spellings of the barcode prefix, "CodBarras" and "CodigoBarras", create
                    // the same barcode element.
                    elementos[i] = new LN.Elementos.BalanzaPC.CSCodigoBarras(int.Parse(Convert.ToString(tablaCampos.Rows[i]["IdCampo"])),
                                                                                Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]),
                                                                                Convert.ToString(tablaCampos.Rows[i]["Agrupacion"]));
                }
                else
                {
                    // Any name with no known prefix becomes a variable-size field. It is the only
                    // element built with the extra ValorEnBD column, which is passed as text.
                    elementos[i] = new LN.Elementos.BalanzaPC.CSCampoTamVariable(int.Parse(Convert.ToString(tablaCampos.Rows[i]["IdCampo"])),
                                                                                                    Convert.ToString(tablaCampos.Rows[i]["NombreCampo"]),
                                                                                                    Convert.ToString(tablaCampos.Rows[i]["ValorEnBD"]),
                                                                                                    Convert.ToString(tablaCampos.Rows[i]["Agrupacion"]));
                }


            }
        }


    }
}
