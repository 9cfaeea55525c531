/*
 * Property-grid support for vendor group assignments. A modal editor edits them in
 * FrmAsociacionGruposVendedores, and a converter shows any such collection as one translated label
 * instead of its contents.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Mantenimientos.Design;
using GarbeLor;

namespace Mantenimientos.PropertiesFiles.Types
{
    class GruposVendedores : UITypeEditor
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
            using (FrmAsociacionGruposVendedores f = new FrmAsociacionGruposVendedores((FrmAsociacionGruposVendedores.GruposVendedores)value))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    value = f.AsociacionVendedores;
                }
            }
            // UITypeEditor's base EditValue returns the value it is given. The result is therefore
            // the form's AsociacionVendedores after OK and the original value otherwise.
            return base.EditValue(context, provider, value);
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }

    class GruposVendedoresConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            // Only string output for a GruposVendedores value is handled here; other values and
            // targets fall through to TypeConverter's default conversion.
            if (destType == typeof(string) && value is FrmAsociacionGruposVendedores.GruposVendedores)
            {
                return AccesoMensajes.ObtenerTraduccion("coleccion");
            }

            return base.ConvertTo(context, culture, value, destType);
        }
    }
}
