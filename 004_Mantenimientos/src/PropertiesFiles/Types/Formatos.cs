/*
 * Modal editor that opens FrmAsociacionGruposCabeceras on a Hashtable of group assignments and
 * returns a copy of the form's list when the user confirms.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Mantenimientos.Design;
using System.Windows.Forms;
using System.Collections;

namespace Mantenimientos.PropertiesFiles.Types
{
    class Formatos : UITypeEditor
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
            // The incoming value must be a Hashtable or null; any other type fails the cast.
            using (FrmAsociacionGruposCabeceras f = new FrmAsociacionGruposCabeceras((Hashtable)value))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Copies the form's entries into a new Hashtable. On cancel, the original value
                    // object is returned unchanged.
                    value = new Hashtable(f.ListaGrupos);
                }
            }
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
