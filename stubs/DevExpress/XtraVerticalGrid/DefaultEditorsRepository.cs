// Stand-in for DevExpress.XtraVerticalGrid.DefaultEditorsRepository (DevExpress is not served): the editor used for every property of a type. A combo
// editor's items become the values the grid offers for that type (shown through the editor's display text); other editors leave the type's own
// converter and editor in place, except a button editor or lookup: its row gets a button that presses the editor (Click), or drops down the lookup's
// values with a button for each of its buttons (ButtonClick).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid
{
    public class DefaultEditorsRepository
    {
        /// <summary>
        /// These three maps are static, and TypeDescriptor.AddAttributes changes the type's
        /// descriptor for the whole process, so one grid's combo or button editor for a type is
        /// seen by every grid, unlike DevExpress, where each grid has its own repository.
        /// </summary>
        private static readonly Dictionary<Type, RepositoryItemComboBox> combos = new Dictionary<Type, RepositoryItemComboBox>();
        private static readonly Dictionary<Type, RepositoryItemButtonEdit> botones = new Dictionary<Type, RepositoryItemButtonEdit>();
        private static readonly Dictionary<Type, TypeConverter> originales = new Dictionary<Type, TypeConverter>();
        private readonly Dictionary<Type, RepositoryItem> editores = new Dictionary<Type, RepositoryItem>();
        private readonly Dictionary<Type, TypeDescriptionProvider> proveedores = new Dictionary<Type, TypeDescriptionProvider>();
        private readonly PropertyGridControl grid;
        internal DefaultEditorsRepository(PropertyGridControl grid) { this.grid = grid; }

        public int Count => editores.Count;

        public void Add(Type tipo, RepositoryItem editor)
        {
            Remove(tipo);
            editores[tipo] = editor;
            if (editor is RepositoryItemComboBox combo)
            {
                originales[tipo] = TypeDescriptor.GetConverter(tipo);
                combos[tipo] = combo;
                proveedores[tipo] = TypeDescriptor.AddAttributes(tipo, new TypeConverterAttribute(typeof(ConvertidorEditor)));
            }
            else if (editor.GetType() == typeof(RepositoryItemButtonEdit) || editor is RepositoryItemLookUpEdit)
            {
                botones[tipo] = (RepositoryItemButtonEdit)editor;
                proveedores[tipo] = TypeDescriptor.AddAttributes(tipo, new EditorAttribute(typeof(EditorBotones), typeof(UITypeEditor)));
            }
        }

        public void Remove(Type tipo)
        {
            if (proveedores.TryGetValue(tipo, out TypeDescriptionProvider p)) TypeDescriptor.RemoveProvider(p, tipo);
            proveedores.Remove(tipo);
            editores.Remove(tipo);
            combos.Remove(tipo);
            botones.Remove(tipo);
        }

        public void Clear() { foreach (Type t in editores.Keys.ToList()) Remove(t); }

        /// <summary>The editor registered for a type, null when none.</summary>
        public RepositoryItem this[Type tipo] => editores.TryGetValue(tipo, out RepositoryItem r) ? r : null;

        /// <summary>The row's button: presses a button editor, or drops down a lookup's values and buttons; the property's value afterwards is kept.</summary>
        public class EditorBotones : UITypeEditor
        {
            private static RepositoryItemButtonEdit Editor(ITypeDescriptorContext c) =>
                c?.PropertyDescriptor != null && botones.TryGetValue(c.PropertyDescriptor.PropertyType, out RepositoryItemButtonEdit r) ? r : null;
            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) =>
                Editor(context) is RepositoryItemLookUpEdit ? UITypeEditorEditStyle.DropDown : Editor(context) != null ? UITypeEditorEditStyle.Modal : UITypeEditorEditStyle.None;

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                RepositoryItemButtonEdit editor = Editor(context);
                if (!(editor is RepositoryItemLookUpEdit l)) { editor?.PulsarEditor(); return context.PropertyDescriptor.GetValue(context.Instance); }
                var servicio = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                object elegido = null; EditorButton pulsado = null;
                var lista = new ListBox { Dock = DockStyle.Fill };
                var filas = l.Filas();
                foreach (object fila in filas) lista.Items.Add(Convert.ToString(RepositoryItemLookUpEdit.Campo(fila, l.DisplayMember)));
                if (l is RepositoryItemGridLookUpEdit gl) { lista.DrawMode = DrawMode.OwnerDrawFixed; lista.DrawItem += (s, e) => gl.PintarFila(e, filas, lista.Items); }
                lista.Click += (s, e) => { elegido = lista.SelectedItem; servicio.CloseDropDown(); };
                var panel = new Panel { Height = 150 };
                panel.Controls.Add(lista);
                foreach (EditorButton b in l.Buttons)
                {
                    var boton = new Button { Text = b.Kind == ButtonPredefines.Ellipsis ? "..." : b.Kind.ToString(), Dock = DockStyle.Bottom };
                    boton.Click += (s, e) => { pulsado = b; servicio.CloseDropDown(); };
                    panel.Controls.Add(boton);
                }
                // A pressed lookup button only runs once the drop-down has closed, unlike
                // DevExpress, where the buttons sit in the cell itself; the picked text goes back
                // through ValorDeTexto and Convert.ChangeType, and closing without a pick keeps
                // the old value.
                servicio.DropDownControl(panel);
                if (pulsado != null) l.PulsarBoton(pulsado);
                l.CerrarDesplegable();
                return elegido == null ? value : Convert.ChangeType(l.ValorDeTexto((string)elegido), context.PropertyDescriptor.PropertyType);
            }
        }

        /// <summary>Offers the combo editor's items for a property type and shows them with the editor's display text; the rest goes to the type's own converter.</summary>
        public class ConvertidorEditor : TypeConverter
        {
            private readonly Type tipo;
            public ConvertidorEditor(Type tipo) { this.tipo = tipo; }
            private RepositoryItemComboBox Editor => combos.TryGetValue(tipo, out RepositoryItemComboBox r) ? r : null;
            private TypeConverter Original => originales.TryGetValue(tipo, out TypeConverter c) ? c : new TypeConverter();

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => Editor != null && Editor.TextEditStyle != DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) =>
                Editor == null ? Original.GetStandardValues(context) : new StandardValuesCollection(Editor.Items.ToArray());
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || Original.CanConvertFrom(context, sourceType);
            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string) || Original.CanConvertTo(context, destinationType);

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string) && Editor != null && value != null && value.GetType() == tipo) return Editor.GetDisplayText(value);
                return Original.ConvertTo(context, culture, value, destinationType);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                if (value is string s && Editor != null)
                {
                    object v = Editor.Items.FirstOrDefault(i => Editor.GetDisplayText(i) == s);
                    if (v != null) return v;
                }
                return Original.ConvertFrom(context, culture, value);
            }
        }
    }
}
