/*
 * Checks and links the display-order inputs of the logo edit form. One TextChanged handler serves
 * all five order editors. It reads the number, counts other rows in the current logo table that
 * hold the same number in the matching column, and marks the editor when the count is above zero.
 * Three EditValueChanged handlers copy the order between the spin editors and share the
 * cambiandoOrden flag so the copies do not bounce back. A mouse handler on the title label and the
 * Dispose override complete the form.
 */
using System;
using System.Windows.Forms;
using SolmeZo;
using GarbeLor;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Mantenimientos.Logos
{
    public partial class FrmLogo : Form
    {
        private void cboOrden_TextChanged(object sender, EventArgs e)
        {
            string select = string.Empty;

            // Clearing first makes an old duplicate warning disappear as soon as the value
            // changes, even when the new value is empty, zero or unused.
            dxErrorProvider1.SetError(sender as Control, string.Empty, ErrorType.Information);
            string nombreTabla = ObtenerNombreTabla();

            int numReg = 0;
            object oNumReg = null;

            int orden = 0;

            // The three spin editors are SpinEdit and the rest are ComboBoxEdit, so a control of
            // any other type wired to this handler would throw on the cast. Text that does not
            // parse leaves orden at 0.
            if(sender.Equals(nudOrdenStar) || sender.Equals(nudOrdenD900_12) || sender.Equals(nudOrdenD900_15))
            {
                int.TryParse(((SpinEdit)sender).Text, out orden);
            }
            else
            {
                int.TryParse(((ComboBoxEdit)sender).Text, out orden);
            }

            // A zero or negative order skips the lookup, so an unset order never shows a warning.
            if(orden > 0)
            {
                if(sender.Equals(cboOrden500))
                {
                    // Excluding the edited logo's idLogo keeps its own saved row from counting as
                    // a duplicate. For example, logo 7 set to 3 while logo 9 has Orden500 = 3
                    // gives a count of 1.
                    select = "select count(*) from " + nombreTabla + " where IdLogo != " +
                        idLogo +
                        " and Orden500 = " + orden;

                    oNumReg = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, select);
                }
                else if(sender.Equals(cboOrdenSerieL))
                {
                    select = "select count(*) from " + nombreTabla + " where IdLogo != " +
                        idLogo +
                        " and OrdenL = " + orden;

                    oNumReg = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, select);
                }
                else if(sender.Equals(nudOrdenStar))
                {
                    select = "select count(*) from " + nombreTabla + " where IdLogo != " +
                        idLogo +
                        " and OrdenStar = " + orden;

                    oNumReg = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, select);
                }
                else if(sender.Equals(nudOrdenD900_12))
                {
                    select = "select count(*) from " + nombreTabla + " where IdLogo != " +
                        idLogo +
                        " and OrdenD900_12 = " + orden;

                    oNumReg = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, select);
                }
                else if(sender.Equals(nudOrdenD900_15))
                {
                    select = "select count(*) from " + nombreTabla + " where IdLogo != " +
                        idLogo +
                        " and OrdenD900_15 = " + orden;

                    oNumReg = AccesoDatosGenerico.EjecutaScalar(AccesoDatosGenerico.Connection, select);
                }

                numReg = 0;
                // The value goes through a string so that any numeric type the scalar returns will
                // parse. A null result leaves numReg at 0, so no warning is shown.
                int.TryParse(Convert.ToString(oNumReg), out numReg);

                if(numReg > 0)
                {
                    dxErrorProvider1.SetError(sender as Control, AccesoMensajes.ObtenerTraduccion("valorDuplicado"), ErrorType.Information);
                }
            }
        }

        private void nudOrdenStar_EditValueChanged(object sender, EventArgs e)
        {
            // For section and advertising logos, the Star order drives both D900 editors. The copy
            // back from the D900 editors below happens only for advertising logos.
            if(tipoLogo == Saco.TipoLogo.Seccion || tipoLogo == Saco.TipoLogo.Publicidad)
            {
                // Setting the other editors fires their own EditValueChanged handlers. The flag
                // makes those nested calls do nothing, so values are not copied back and forth
                // endlessly.
                if(!cambiandoOrden)
                {
                    cambiandoOrden = true;
                    nudOrdenD900_12.EditValue = nudOrdenStar.EditValue;
                    nudOrdenD900_15.EditValue = nudOrdenStar.EditValue;
                    cambiandoOrden = false;
                }
            }
        }

        private void nudOrdenD900_12_EditValueChanged(object sender, EventArgs e)
        {
            if(tipoLogo == Saco.TipoLogo.Publicidad)
            {
                if(!cambiandoOrden)
                {
                    cambiandoOrden = true;
                    nudOrdenStar.EditValue = nudOrdenD900_12.EditValue;
                    nudOrdenD900_15.EditValue = nudOrdenD900_12.EditValue;
                    cambiandoOrden = false;
                }
            }
        }

        private void nudOrdenD900_15_EditValueChanged(object sender, EventArgs e)
        {
            if(tipoLogo == Saco.TipoLogo.Publicidad)
            {
                if(!cambiandoOrden)
                {
                    cambiandoOrden = true;
                    nudOrdenStar.EditValue = nudOrdenD900_15.EditValue;
                    nudOrdenD900_12.EditValue = nudOrdenD900_15.EditValue;
                    cambiandoOrden = false;
                }
            }
        }

        private void lblTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                // This runs on every move event while the left button is held and passes the
                // form's handle each time.
                FuncionesComunes.MoverFormulario(Handle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on explicit disposal. The base call
            // runs in either case.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
