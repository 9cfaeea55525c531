/*
 * Holds the keyboard and text handlers for the configuration form's controls. The barcode boxes
 * accept only digits, backspace and the substitute letters read from dsLetrasSustitutivas, and
 * their TextChanged handlers pass fixed lengths to Saco.AsignarMaxLegth. The checkweigher combo
 * enables or disables the margin fields, and the label format boxes are clamped to 0 to 60. The
 * interval box is reformatted with its edit mask, and the warning threshold stops at two
 * characters.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
namespace Mantenimientos.ParametrosConfiguracion
{
	partial class FrmConfiguracionParametrosH
	{	
		/// <summary>
		/// The components container is released only on an explicit dispose, and the base class
		/// always runs afterwards.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {				
				components.Dispose();
			}
			base.Dispose(disposing);			
		}
		
		private void ctrlNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {		
			Saco.ctrlNumerico_KeyPress(sender, e);		
		}
		
		#region Funcionalidad para impedir que se pongan las letras sustitutivas en los campos EAN13 y Code25
		
        void txtEAN13Ticket_KeyPress(object sender, KeyPressEventArgs e)
        {
        	// The accepted set is rebuilt on every keystroke from each IdLetra in the first table,
        	// so letters added to the dataset take effect at once. Backspace stays allowed so text
        	// can still be deleted.
        	string cadenaAceptada = "\b0123456789";
        	
			foreach (DataRow dr in dsLetrasSustitutivas.Tables[0].Rows)
			{
				cadenaAceptada += dr["IdLetra"].ToString();
			}
			
        	// Setting KeyChar to character 0 drops the key instead of inserting it.
        	if (!cadenaAceptada.Contains(Convert.ToString(e.KeyChar)))
        		e.KeyChar = (Char)0;
        }
        
        private void txtEAN13Etiqueta_TextChanged(object sender, EventArgs e)
        {			
			Saco.AsignarMaxLegth(sender, e, 13);						        	
        }
        
        void txtEAN13Etiqueta_KeyPress(object sender, KeyPressEventArgs e)
        {
        	string cadenaAceptada = "\b0123456789";
        	
			foreach (DataRow dr in dsLetrasSustitutivas.Tables[0].Rows)
			{
				cadenaAceptada += dr["IdLetra"].ToString();
			}
			
        	if (!cadenaAceptada.Contains(Convert.ToString(e.KeyChar)))
        		e.KeyChar = (Char)0;        	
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
        	string cadenaAceptada = "\b0123456789";
        	
			foreach (DataRow dr in dsLetrasSustitutivas.Tables[0].Rows)
			{
				cadenaAceptada += dr["IdLetra"].ToString();
			}
			
        	if (!cadenaAceptada.Contains(Convert.ToString(e.KeyChar)))
        		e.KeyChar = (Char)0;        	
        }
		
		#endregion
		#region Checkweigher

		/// <summary>
		/// Si el Checkweigher está configurado como desactivado, se desactivan los
		/// campos de configuración para Checkweigher. Si este está activado, estos
		/// campos se vuelven activos para que el usuario pueda configurarlo.
		/// </summary>
		void cboCheckweigher_SelectedValueChanged(object sender, EventArgs e)
		{
			// Index 0 disables both margins and their labels, and every other index enables them.
			if (cboCheckweigher.SelectedIndex == 0)
			{				
				txeMargenInf.Enabled = false;
				txeMargenSup.Enabled = false;						
				lblMargenInf.Enabled = false;
				lblMargenSup.Enabled = false;
			}
			else
			{
				txeMargenInf.Enabled = true;
				txeMargenSup.Enabled = true;						
				lblMargenInf.Enabled = true;
				lblMargenSup.Enabled = true;						
			}
		}
		
		#endregion
		
		void txtFormatoEtiquetaGlobal1_TextChanged(object sender, EventArgs e)
		{
			if(!string.IsNullOrEmpty(txtFormatoEtiquetaGlobal1.Text))
			{
				Int32 longitudTexto = 0;
				// Text that fails to parse leaves 0, which is in range, so it is left unchanged.
				// For example, "75" becomes "60", and the TextChanged event raised by that new
				// text finds it in range and stops.
				Int32.TryParse(txtFormatoEtiquetaGlobal1.Text,out longitudTexto);
				
				if(longitudTexto > 60)
					txtFormatoEtiquetaGlobal1.Text = "60";
				else if(longitudTexto < 0)
					txtFormatoEtiquetaGlobal1.Text = "0";
			}
		}
		
		void txtFormatoEtiquetaGlobal2_TextChanged(object sender, EventArgs e)
		{
			if(!string.IsNullOrEmpty(txtFormatoEtiquetaGlobal2.Text))
			{
				Int32 longitudTexto = 0;
				Int32.TryParse(txtFormatoEtiquetaGlobal2.Text,out longitudTexto);
				
				if(longitudTexto > 60)
					txtFormatoEtiquetaGlobal2.Text = "60";
				else if(longitudTexto < 0)
					txtFormatoEtiquetaGlobal2.Text = "0";
			}
		}
		
		private void txtIntervaloTiempo_KeyPress(object sender, KeyPressEventArgs e)
		{			
			Saco.ctrlNumerico_KeyPress(sender, e);
		}		
		
		void txtIntervaloTiempo_TextChanged(object sender, EventArgs e) 
		{
			// Empty text falls back to 5. Non-empty text that is not a number makes
			// Convert.ToSingle throw.
			float valor = 5;
			
			if (!String.IsNullOrEmpty(((TextEdit)txtIntervaloTiempo).Text)) {
				valor = Convert.ToSingle(((TextEdit)txtIntervaloTiempo).Text);				
			}
			
			// The value is written back using the sender's own edit mask as the format string.
			string str = ((TextEdit)sender).MaskBox.Mask.EditMask;
			((TextEdit)txtIntervaloTiempo).Text = valor.ToString(str);
			
		}

		void nudUmbralAviso_KeyPress(object sender, KeyPressEventArgs e)
		{
			// With two characters already present and no selection, any key except backspace is
			// blocked. Selecting text still allows it to be replaced.
			if(((NumericUpDown)sender).Text.Length==2 && (e.KeyChar != (char)8) && FrmConfiguracionParametrosD900.LongitudSeleccion((NumericUpDown)sender)==0)
				e.Handled = true;
		}

		
		void txtFtoQRLineasVenta_TextChanged(object sender, EventArgs e)
		{
			Saco.AsignarMaxLegth(sender, e, 32);
		}	
		
		void txtFtoQRTotalesTicket_TextChanged(object sender, EventArgs e)
		{
			Saco.AsignarMaxLegth(sender, e, 32);
		}	
	}
}
