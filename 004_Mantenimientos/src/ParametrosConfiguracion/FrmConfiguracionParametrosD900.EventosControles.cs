/*
 * Drives the enable state and input rules of a settings form's fields. The stock-control combo
 * gates the warning combo, which in turn gates the two threshold fields and their labels. That
 * cascade runs once in CargarOtrosDatosEspeciales and again in the two SelectedIndexChanged
 * handlers, so all three must be kept in step. KeyPress handlers filter barcode input against
 * backspace, digits and the letters listed in dsLetrasSustitutivas. TextChanged and Validating
 * handlers clamp or reformat numeric text after it is typed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SolmeZo;

namespace Mantenimientos.ParametrosConfiguracion
{
    public partial class FrmConfiguracionParametrosD900 : frmHijoDetalle
    {
        #region Otros Datos Especiales

        /// <summary>
        /// Overrides the base hook to apply the cascade from whatever indexes the combos hold when
        /// it runs; index 0 in either combo disables everything below it.
        /// </summary>
        public override void CargarOtrosDatosEspeciales()
        {
            if (cboControlStock.SelectedIndex == 0)
            {
                lblAvisoStock.Enabled = false;
                cboAvisoStock.Enabled = false;

                lblUmbralAvisoStockPesados.Enabled = false;
                txtUmbralAvisoStockPesados.Enabled = false;
                lblUmbralAvisoStockUnitarios.Enabled = false;
                txtUmbralAvisoStockUnitarios.Enabled = false;
            }
            else
            {
                lblAvisoStock.Enabled = true;
                cboAvisoStock.Enabled = true;

                // Threshold fields follow the warning combo only while stock control is on; e.g.
                // control index 1 with warning index 0 leaves the warning combo usable but both
                // thresholds disabled.
                if (cboAvisoStock.SelectedIndex == 0)
                {
                    lblUmbralAvisoStockPesados.Enabled = false;
                    txtUmbralAvisoStockPesados.Enabled = false;
                    lblUmbralAvisoStockUnitarios.Enabled = false;
                    txtUmbralAvisoStockUnitarios.Enabled = false;
                }
                else
                {
                    lblUmbralAvisoStockPesados.Enabled = true;
                    txtUmbralAvisoStockPesados.Enabled = true;
                    lblUmbralAvisoStockUnitarios.Enabled = true;
                    txtUmbralAvisoStockUnitarios.Enabled = true;
                }
            }
        }
        #endregion Otros Datos Especiales

        #region Controles

        /// <summary>
        /// Sends every numeric-field keypress to Saco.ctrlNumerico_KeyPress, so the rule for those
        /// fields lives there.
        /// </summary>
        private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            Saco.ctrlNumerico_KeyPress(sender, e);
        }

        private void txtEAN13Ticket_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The allowed set is rebuilt on every key from backspace, the ten digits and each
            // IdLetra value in the first table of dsLetrasSustitutivas; with an empty table only
            // digits and backspace pass. Contains checks a one-character string, so any character
            // found inside any IdLetra value is accepted.
            string caract = "\b0123456789";

            foreach (DataRow rowLetra in dsLetrasSustitutivas.Tables[0].Rows)
            {
                caract = caract + rowLetra["IdLetra"].ToString();
            }

            if (!caract.Contains(Convert.ToString(e.KeyChar)))
            {
                // A rejected key is replaced by char 0 rather than marked Handled.
                e.KeyChar = (char)0;
            }
        }

        private void txtEAN13Etiqueta_TextChanged(object sender, EventArgs e)
        {
            // Hands the sender and 13 to Saco.AsignarMaxLegth on every text change; the ticket
            // field passes the same value and CODE25 passes 17.
            Saco.AsignarMaxLegth(sender, e, 13);
        }

        private void txtEAN13Etiqueta_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the ticket field; changing the allowed characters means editing all
            // three copies.
            string caract = "\b0123456789";

            foreach (DataRow rowLetra in dsLetrasSustitutivas.Tables[0].Rows)
            {
                caract = caract + rowLetra["IdLetra"].ToString();
            }

            if (!caract.Contains(Convert.ToString(e.KeyChar)))
            {
                e.KeyChar = (char)0;
            }
        }

        private void txtEAN13Ticket_TextChanged(object sender, EventArgs e)
        {
            Saco.AsignarMaxLegth(sender, e, 13);
        }

        private void txtCODE25_TextChanged(object sender, EventArgs e)
        {
            Saco.AsignarMaxLegth(sender, e, 17);
        }

        private void txtCODE25_KeyPress(object sender, KeyPressEventArgs e)
        {
            string caract = "\b0123456789";

            foreach (DataRow rowLetra in dsLetrasSustitutivas.Tables[0].Rows)
            {
                caract = caract + rowLetra["IdLetra"].ToString();
            }

            if (!caract.Contains(Convert.ToString(e.KeyChar)))
            {
                e.KeyChar = (char)0;
            }
        }

        private void txtFormatoEtiquetaGlobal1_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFormatoEtiquetaGlobal1.Text))
            {
                int num;

                // TryParse leaves num at 0 on failure, and 0 is inside 0 to 60, so non-numeric
                // text is left as typed; 75 becomes 60 and -3 becomes 0. Writing Text raises
                // TextChanged again, but the new value is in range, so it stops there.
                Int32.TryParse(txtFormatoEtiquetaGlobal1.Text, out num);

                if (num > 60)
                {
                    txtFormatoEtiquetaGlobal1.Text = "60";
                }
                else if (num < 0)
                {
                    txtFormatoEtiquetaGlobal1.Text = "0";
                }
            }
        }

        private void txtFormatoEtiquetaGlobal2_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtFormatoEtiquetaGlobal2.Text))
            {
                int num;

                // Same 0 to 60 clamp as the first global format field.
                Int32.TryParse(txtFormatoEtiquetaGlobal2.Text, out num);

                if (num > 60)
                {
                    txtFormatoEtiquetaGlobal2.Text = "60";
                }
                else if (num < 0)
                {
                    txtFormatoEtiquetaGlobal2.Text = "0";
                }
            }
        }

        private void txtTiempoEntradaPublicidadDD_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs when focus leaves the field rather than on each keystroke, and never sets
            // e.Cancel, so focus always moves on.
            if (!string.IsNullOrEmpty(txtTiempoEntradaPublicidadDD.Text))
            {
                int num;

                // Empty or unparsable text ends as 5, since TryParse yields 0 and 0 is below 5;
                // 300 becomes 240.
                Int32.TryParse(txtTiempoEntradaPublicidadDD.Text, out num);

                if (num > 240)
                {
                    txtTiempoEntradaPublicidadDD.Text = "240";
                }
                else if (num < 5)
                {
                    txtTiempoEntradaPublicidadDD.Text = "5";
                }
            }
            else
            {
                txtTiempoEntradaPublicidadDD.Text = "5";
            }
        }

        private void txtIntervaloTiempo_TextChanged(object sender, EventArgs e)
        {
            // Starts at 2 so an empty field is refilled with 2 written in the editor's format.
            // Text that is not a number is left as typed, for the check on saving.
            float num = 2;

            if (!string.IsNullOrEmpty(txtIntervaloTiempo.Text) && !Single.TryParse(txtIntervaloTiempo.Text, out num))
            {
                return;
            }

            // The editor's EditMask is reused as a numeric format string, so the text is rewritten
            // in that shape after every change.
            string masc = ((DevExpress.XtraEditors.TextEdit)sender).MaskBox.Mask.EditMask;
            txtIntervaloTiempo.Text = num.ToString(masc);
        }

        private void nudUmbralAviso_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Once the box shows two characters and nothing is selected, every key except
            // backspace (code 8) is swallowed, capping typed input at two characters.
            if (((NumericUpDown)sender).Text.Length == 2 && e.KeyChar != 8
                && LongitudSeleccion((NumericUpDown)sender) == 0)
                e.Handled = true;
        }

        internal static int LongitudSeleccion(NumericUpDown nud)
        {
            foreach (Control c in nud.Controls)
            {
                TextBox tb = c as TextBox;
                if (tb != null)
                    return tb.SelectionLength;
            }
            return 0;
        }

        private void cboAvisoStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 disables both threshold fields with their labels and any other index enables
            // them; cboControlStock is not consulted here.
            if (((ComboBox)sender).SelectedIndex == 0)
            {
                lblUmbralAvisoStockPesados.Enabled = false;
                txtUmbralAvisoStockPesados.Enabled = false;
                lblUmbralAvisoStockUnitarios.Enabled = false;
                txtUmbralAvisoStockUnitarios.Enabled = false;
            }
            else
            {
                lblUmbralAvisoStockPesados.Enabled = true;
                txtUmbralAvisoStockPesados.Enabled = true;
                lblUmbralAvisoStockUnitarios.Enabled = true;
                txtUmbralAvisoStockUnitarios.Enabled = true;
            }
        }

        private void cboControlStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors CargarOtrosDatosEspeciales: index 0 disables the warning combo and both
            // thresholds, otherwise the thresholds follow cboAvisoStock's current index.
            if (((ComboBox)sender).SelectedIndex == 0)
            {
                lblAvisoStock.Enabled = false;
                cboAvisoStock.Enabled = false;

                lblUmbralAvisoStockPesados.Enabled = false;
                txtUmbralAvisoStockPesados.Enabled = false;
                lblUmbralAvisoStockUnitarios.Enabled = false;
                txtUmbralAvisoStockUnitarios.Enabled = false;
            }
            else
            {
                lblAvisoStock.Enabled = true;
                cboAvisoStock.Enabled = true;

                if (cboAvisoStock.SelectedIndex == 0)
                {
                    lblUmbralAvisoStockPesados.Enabled = false;
                    txtUmbralAvisoStockPesados.Enabled = false;
                    lblUmbralAvisoStockUnitarios.Enabled = false;
                    txtUmbralAvisoStockUnitarios.Enabled = false;
                }
                else
                {
                    lblUmbralAvisoStockPesados.Enabled = true;
                    txtUmbralAvisoStockPesados.Enabled = true;
                    lblUmbralAvisoStockUnitarios.Enabled = true;
                    txtUmbralAvisoStockUnitarios.Enabled = true;
                }
            }
        }

        private void txtFtoQRLineasVenta_TextChanged(object sender, EventArgs e)
        {
            // Both QR format fields pass 32 to Saco.AsignarMaxLegth.
            Saco.AsignarMaxLegth(sender, e, 32);
        }

        private void txtFtoQRTotalesTicket_TextChanged(object sender, EventArgs e)
        {
            Saco.AsignarMaxLegth(sender, e, 32);
        }

        #endregion Controles

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null; base.Dispose
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
