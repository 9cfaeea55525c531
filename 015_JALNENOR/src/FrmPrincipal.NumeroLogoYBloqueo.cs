/*
 * Finds the first free logo slot for each of three scale models from a single read of the stored
 * logo table. Also flips the lock state of a selected design element on double-click and redraws
 * the panel. Releases designer components when the form is disposed.
 */
namespace JALNENOR
{
    using BD;
    using DevExpress.Skins;
    using DevExpress.Tutorials;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using LN;
    using Microsoft.CSharp;
    using Microsoft.Win32;
    using System;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Timers;
    using System.Windows.Forms;

    public partial class FrmPrincipal : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void ObtenerNumeroLogo(out int numeroLogo500, out int numeroLogoL, out int numeroLogoLP)
        {
            LN.Designs.Balanza balanza500 = new LN.Designs.Balanza(LN.Designs.Balanza.MODELO.SERIE_500);
            LN.Designs.Balanza balanzaL = new LN.Designs.Balanza(LN.Designs.Balanza.MODELO.SERIE_L);
            LN.Designs.Balanza balanzaLP = new LN.Designs.Balanza(LN.Designs.Balanza.MODELO.SERIE_LP);

            // One query fetches the slot column of all three models for the IdEmpresa=1 rows, and
            // each loop below then filters this same table in memory.
            DataTable dtOrdenLogos = AccesoDatosGenerico.EjecutaQuery(@"SELECT " + balanza500.NombreCampoOrdenLogo + @", " + balanzaL.NombreCampoOrdenLogo + @", " + balanzaLP.NombreCampoOrdenLogo + @" FROM dat_logos_impresion WHERE IdEmpresa=1").Tables[0];

            // This stays int.MinValue when every slot from first to last is taken, so callers must
            // check for it.
            numeroLogo500 = int.MinValue;
            for (int i = balanza500.PrimerLogoProgramable; i <= balanza500.UltimoLogoProgramable; i++)
            {
                // DataTable.Select with a filter like "column=4" returns the matching rows, and an
                // empty result means no stored logo uses slot i.
                if (dtOrdenLogos.Select(balanza500.NombreCampoOrdenLogo + @"=" + i.ToString()).Length == 0)
                {
                    numeroLogo500 = i;
                    break;
                }
            }

            // Unlike the first model, a full range does not give a sentinel here: the else branch
            // keeps overwriting, so slots 1..3 all taken returns 3, the last slot.
            numeroLogoL = balanzaL.PrimerLogoProgramable;
            for (int i = balanzaL.PrimerLogoProgramable; i <= balanzaL.UltimoLogoProgramable; i++)
            {
                if (dtOrdenLogos.Select(balanzaL.NombreCampoOrdenLogo + @"=" + i.ToString()).Length == 0)
                {
                    numeroLogoL = i;
                    break;
                }
                else
                {
                    numeroLogoL = i;
                }
            }

            // Same rule as above, so a full range reuses the last slot.
            numeroLogoLP = balanzaLP.PrimerLogoProgramable;
            for (int i = balanzaLP.PrimerLogoProgramable; i <= balanzaLP.UltimoLogoProgramable; i++)
            {
                if (dtOrdenLogos.Select(balanzaLP.NombreCampoOrdenLogo + @"=" + i.ToString()).Length == 0)
                {
                    numeroLogoLP = i;
                    break;
                }
                else
                {
                    numeroLogoLP = i;
                }
            }
        }

        private void panelDesign1_DoubleClick(object sender, EventArgs e)
        {
            if (LN.Designs.Design.ElementosSeleccionados.Count > 0)
            {
                propertyGridControl1.SelectedObjects = LN.Designs.Design.ElementosSeleccionados.ToArray();
                // Only the element the grid reports as SelectedObject is toggled, and the two
                // branches together flip its current lock value.
                if (((LN.Elementos.Elemento)propertyGridControl1.SelectedObject).Bloqueado)
                {
                    ((LN.Elementos.Elemento)propertyGridControl1.SelectedObject).Bloqueado = false;
                }
                else if (!((LN.Elementos.Elemento)propertyGridControl1.SelectedObject).Bloqueado)
                {
                    ((LN.Elementos.Elemento)propertyGridControl1.SelectedObject).Bloqueado = true;
                }
                // Redrawing makes the changed lock state visible on the panel.
                this.panelDesign1.Refresh();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
