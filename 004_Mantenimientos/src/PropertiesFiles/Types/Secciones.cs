/*
 * Modal property-grid editor that opens FrmAsociacionSecciones seeded with the current sections
 * collection. When the dialog ends with OK, the value is replaced with the dialog's
 * ListaSecciones; on any other result the original value is passed on unchanged.
 */
using System;
using System.ComponentModel;
using GarbeLor;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Mantenimientos.PropertiesFiles.Types
{
    class Secciones : UITypeEditor
    {

        public override bool IsDropDownResizable
        {
            get
            {
                return false;
            }
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The direct cast throws unless value is null or a SeccionesArticulos.
            using (Design.FrmAsociacionSecciones dlg = new Design.FrmAsociacionSecciones((Design.FrmAsociacionSecciones.SeccionesArticulos)value))
            {
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    value= dlg.ListaSecciones;
                }
            }
            return base.EditValue(context, provider, value);
        }

        public override  UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        
    }
}
