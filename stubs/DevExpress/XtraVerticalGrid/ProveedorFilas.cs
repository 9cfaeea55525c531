// Part of the stand-in for DevExpress.XtraVerticalGrid.PropertyGridControl (DevExpress is not served): the properties that the grid shows for
// one selected object go through the grid's CustomPropertyDescriptors handlers (which may filter or reorder them), and each row's caption through
// its CustomDrawRowHeaderCell handlers.
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>
    /// Registered for each selected object through TypeDescriptor.AddProvider, so every
    /// TypeDescriptor lookup of that object, not only the grid's, gets the customised properties
    /// under CustomDrawRowHeaderCell captions. Captions are asked for whenever the properties are
    /// read, not each time a row header is painted as in DevExpress.
    /// </summary>
    internal class ProveedorFilas : TypeDescriptionProvider
    {
        private readonly PropertyGridControl grid;

        public ProveedorFilas(PropertyGridControl grid, TypeDescriptionProvider padre) : base(padre) { this.grid = grid; }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance) =>
            new Descriptor(grid, base.GetTypeDescriptor(objectType, instance), instance);

        private class Descriptor : CustomTypeDescriptor
        {
            private readonly PropertyGridControl grid;
            private readonly object instancia;

            public Descriptor(PropertyGridControl grid, ICustomTypeDescriptor padre, object instancia) : base(padre) { this.grid = grid; this.instancia = instancia; }

            public override PropertyDescriptorCollection GetProperties() => GetProperties(null);

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                PropertyDescriptorCollection propiedades = base.GetProperties(attributes);
                propiedades = grid.PersonalizarPropiedades(instancia, propiedades);
                return new PropertyDescriptorCollection(propiedades.Cast<PropertyDescriptor>()
                    .Select((p, i) => (PropertyDescriptor)new Titulada(p, grid.TituloFila(p, i))).ToArray());
            }
        }

        /// <summary>A property shown under another caption; everything else is the property's own.</summary>
        private class Titulada : PropertyDescriptor
        {
            private readonly PropertyDescriptor p;
            private readonly string titulo;
            public Titulada(PropertyDescriptor p, string titulo) : base(p) { this.p = p; this.titulo = titulo; }
            public override string DisplayName => titulo;
            public override Type ComponentType => p.ComponentType;
            public override bool IsReadOnly => p.IsReadOnly;
            public override Type PropertyType => p.PropertyType;
            public override TypeConverter Converter => p.Converter;
            public override bool CanResetValue(object component) => p.CanResetValue(component);
            public override object GetValue(object component) => p.GetValue(component);
            public override void ResetValue(object component) => p.ResetValue(component);
            public override void SetValue(object component, object value) => p.SetValue(component, value);
            public override bool ShouldSerializeValue(object component) => p.ShouldSerializeValue(component);
            public override object GetEditor(Type editorBaseType) => p.GetEditor(editorBaseType);
        }
    }
}
