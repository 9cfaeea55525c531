/*
 * Lays out the label canvas for the current design and gates the insertion of new fields. For
 * editable designs it sizes the margin panel from the label size, adding the support allowance
 * unless the scale is industrial, and stores the print-head offset in the static
 * Balanza.AJUSTE_CABEZAL. It then splits that offset into background padding and a scroll-bar
 * position. New fields are set up for insertion only while the design is below the scale's element
 * limit.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.OleDb;

using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;

using ConfigCompany;

using LN.Designs;
using LN.Elementos;
using JALNENOR.Traducciones;

using DevExpress.XtraPrinting;
using System.Runtime.CompilerServices;

namespace JALNENOR
{
	public partial class FrmPrincipal : RibbonForm
	{
        #region Métodos
        private void CargarBarraMargenes()
        {
            if (panelDesign1.Design.Tipo.Equals(LN.Designs.Design.TIPO.ETIQUETA))
            {
                if (EsIndutrial)
                {
                    pnlMargenes.Padding = new Padding(0, 0, 0, 0);
                    pnlMargenes.Width = panelDesign1.Design.Ancho;
                }
                else
                {
                    pnlMargenes.Padding = new Padding(TAMANIO_SOPORTE / 2, 0, TAMANIO_SOPORTE / 2, 0);
                    pnlMargenes.Width = panelDesign1.Design.Ancho + TAMANIO_SOPORTE;
                }
                pnlMargenes.Height = panelDesign1.Design.Alto;
                if (panelDesign1.Design.Balanza.Modelo.Equals(Balanza.MODELO.SERIE_LP) && panelDesign1.Design.Ancho == 648)
                {
                    //El cabezal es igual al ancho
                    Balanza.AJUSTE_CABEZAL = 0;
                }
                else
                {
                    // The head offset is the label width minus the thermal head width. For
                    // example, a width of 800 with a 648 head gives 152.
                    Balanza.AJUSTE_CABEZAL = (panelDesign1.Design.Ancho - panelDesign1.Design.Balanza.AnchoCabezaTermica);
                }

                hScrollBar.Minimum = 0;
                hScrollBar.Maximum = pnlFondo.Width;
                hScrollBar.Width = pnlFondo.Width+35;
                hScrollBar.SmallChange = 1;
                hScrollBar.Location = new Point(pnlMargenes.Left - 10, pnlMargenes.Bottom + 5);
                // The right adjustment is ajusteMargen capped at the head offset, and the rest of
                // the offset becomes marcaMedio. With ajusteMargen 40 and an offset of 152, this
                // gives 40 and 112; with ajusteMargen 200 it gives 152 and 0.
                int AJuste_Der = ajusteMargen;
                if (AJuste_Der > (Balanza.AJUSTE_CABEZAL))
                {
                    AJuste_Der = (Balanza.AJUSTE_CABEZAL);
                }
                if (AJuste_Der < 0)
                {
                    AJuste_Der = 0;
                }
                int ajusteIzq = AJuste_Der;
                int marcaMedio = (Balanza.AJUSTE_CABEZAL) - AJuste_Der;
                if (marcaMedio < 0)
                {
                    marcaMedio = 0;
                }
                // The handler is detached so that setting Value here does not run
                // hScrollBar_ValueChanged, and it is reattached afterwards. Value must lie between
                // 0 and pnlFondo.Width, or WinForms throws.
                hScrollBar.ValueChanged -= hScrollBar_ValueChanged;
                    hScrollBar.Value = marcaMedio;
                hScrollBar.Visible = true;
                // MAHHOLZ_RT gets no scroll bar and no background padding.
                if (panelDesign1.Design.Balanza.Modelo.Equals(Balanza.MODELO.BALANZA_PC))
                {
                    hScrollBar.Visible = false;
                    pnlFondo.Padding = new Padding(0, 0, 0, 0);
                }
                else
                {
                    // marcaMedio pads the left side and the capped adjustment pads the right.
                    pnlFondo.Padding = new Padding(marcaMedio, 0, ajusteIzq, 0);
                }
                hScrollBar.ValueChanged += hScrollBar_ValueChanged;
                hScrollBar.LargeChange = panelDesign1.Width + 1;
            }
            else
            {
                // Non-editable designs use the exact label size, with no padding and no scroll
                // bar.
                pnlMargenes.Height = panelDesign1.Design.Alto;
                pnlMargenes.Width = panelDesign1.Design.Ancho;
                hScrollBar.Visible = false;
                pnlMargenes.Padding = new Padding(0, 0, 0, 0);
                pnlFondo.Padding = new Padding(0, 0, 0, 0);
            }
            // Each ruler is 5 pixels longer than the margin panel it measures.
            reglaVertical.Height = pnlMargenes.Height + 5;
            reglaHorizontal.Width = pnlMargenes.Width + 5;
            pnlMargenes.Visible = true;
            pnlContenedor.Visible = true;
            lblUnidad.Visible = true;
            reglaHorizontal.Visible = true;
        }
        /// <param name="elemento"></param>
        private void NuevoCampo(Elemento elemento)
        {
            // The comparison is strict, so with a limit of 10 an insert is allowed while 9 fields
            // exist.
            if (panelDesign1.Design.Elementos.Count < panelDesign1.Design.Balanza.NumeroElementos)
            {
                panelDesign1.Operacion = PanelDesign.OPERACION.INSERTAR;
                panelDesign1.ElementoInsertar = ObtenerElementoInsertar(elemento);
            }
            else
            {
                // The "*" in the message text is replaced by the scale's element limit.
                XtraMessageBox.Show(MensajesNORVOVIK.MaxElementos.Replace("*", panelDesign1.Design.Balanza.NumeroElementos.ToString()),
                    FrmPrincipal.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The element to insert or drag for a template (a catalogue field or an element being
        /// moved): a copy of it, so the template itself stays where it is. A catalogue field without
        /// text shows its translated name, as MostrarSinDatosReales gives the placed fields; an LP
        /// field of the list (never given a text) gets it too, or it has no size to draw or drag.
        /// </summary>
        private Elemento ObtenerElementoInsertar(Elemento elemento)
        {
            Elemento nuevo = elemento.Clone() as Elemento;
            if (nuevo is Campo && string.IsNullOrEmpty(((Campo)nuevo).Representacion))
                ((Campo)nuevo).Representacion = Design.traductor.GetString(nuevo.NombreCampo);
            else if (nuevo is LN.Elementos.SerieLP.CampoCase3)
                ((LN.Elementos.SerieLP.CampoCase3)nuevo).Representacion = Design.traductor.GetString(nuevo.NombreCampo);
            else if (nuevo is LN.Elementos.SerieLP.CampoCase5)
                ((LN.Elementos.SerieLP.CampoCase5)nuevo).Representacion = Design.traductor.GetString(nuevo.NombreCampo);
            else if (nuevo is LN.Elementos.SerieLP.CampoCase6)
                ((LN.Elementos.SerieLP.CampoCase6)nuevo).Representacion = Design.traductor.GetString(nuevo.NombreCampo);
            else if (nuevo is LN.Elementos.SerieLP.CampoCase7)
                ((LN.Elementos.SerieLP.CampoCase7)nuevo).Representacion = Design.traductor.GetString(nuevo.NombreCampo);
            else if (nuevo is LN.Elementos.SerieLP.CampoCase8)
                ((LN.Elementos.SerieLP.CampoCase8)nuevo).Representacion = Design.traductor.GetString(nuevo.NombreCampo);
            else if (nuevo is LN.Elementos.SerieLP.CampoLP)
                ((LN.Elementos.SerieLP.CampoLP)nuevo).Representacion = Design.traductor.GetString(nuevo.NombreCampo);
            return nuevo;
        }
        #endregion
    }
}
