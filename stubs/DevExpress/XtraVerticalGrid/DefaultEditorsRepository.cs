// Stand-in for DevExpress.XtraVerticalGrid.DefaultEditorsRepository (DevExpress is not served): the editor used for every property of a type. A combo
// editor's items become the values the grid offers for that type (shown through the editor's display text).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid
{
    public class DefaultEditorsRepository
    {
        private static readonly Dictionary<Type, RepositoryItem> editores = new Dictionary<Type, RepositoryItem>();
        private readonly Dictionary<Type, TypeDescriptionProvider> proveedores = new Dictionary<Type, TypeDescriptionProvider>();
        private readonly PropertyGridControl grid;
        internal DefaultEditorsRepository(PropertyGridControl grid) { this.grid = grid; }

        public int Count => proveedores.Count;

        public void Add(Type tipo, RepositoryItem editor)
        {
            Remove(tipo);
            editores[tipo] = editor;
            proveedores[tipo] = TypeDescriptor.AddAttributes(tipo, new TypeConverterAttribute(typeof(ConvertidorEditor)));
        }

        public void Remove(Type tipo)
        {
            if (proveedores.TryGetValue(tipo, out TypeDescriptionProvider p)) TypeDescriptor.RemoveProvider(p, tipo);
            proveedores.Remove(tipo);
            editores.Remove(tipo);
        }

        public void Clear() { foreach (Type t in proveedores.Keys.ToList()) Remove(t); }

        /// <summary>Offers the combo editor's items for a property type and shows them with the editor's display text.</summary>
        public class ConvertidorEditor : EnumConverter
        {
            private readonly Type tipo;
            public ConvertidorEditor(Type tipo) : base(tipo) { this.tipo = tipo; }
            private RepositoryItemComboBox Editor => editores.TryGetValue(tipo, out RepositoryItem r) ? r as RepositoryItemComboBox : null;

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) =>
                Editor == null ? base.GetStandardValues(context) : new StandardValuesCollection(Editor.Items.ToArray());

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string) && Editor != null && value != null && value.GetType() == tipo) return Editor.GetDisplayText(value);
                return base.ConvertTo(context, culture, value, destinationType);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                if (value is string s && Editor != null)
                {
                    object v = Editor.Items.FirstOrDefault(i => Editor.GetDisplayText(i) == s);
                    if (v != null) return v;
                }
                return base.ConvertFrom(context, culture, value);
            }
        }
    }
}
