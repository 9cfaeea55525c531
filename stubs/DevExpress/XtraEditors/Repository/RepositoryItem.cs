// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem (DevExpress is not served): the settings of an editor, shared by a stand-alone editor and by grid cells.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        public string Name { get; set; } = "";
        public bool ReadOnly { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public bool AllowFocused { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public string NullText { get; set; } = "";
        public BorderStyles BorderStyle { get; set; } = BorderStyles.Default;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        /// <summary>The editor that owns these settings (null for a grid's repository item).</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        /// <summary>Text shown for a value: the item's own conversion, then its format, then the CustomDisplayText handlers.</summary>
        public virtual string GetDisplayText(FormatInfo formato, object valor)
        {
            string texto = TextoDe(valor);
            if (texto == null)
            {
                FormatInfo f = formato != null && formato.FormatType != FormatType.None ? formato : DisplayFormat;
                texto = (valor == null || valor is DBNull) ? NullText : f.GetDisplayText(valor);
            }
            if (CustomDisplayText != null)
            {
                var e = new CustomDisplayTextEventArgs(valor, texto);
                CustomDisplayText((object)OwnerEdit ?? this, e);
                texto = e.DisplayText;
            }
            return texto;
        }

        public string GetDisplayText(object valor) => GetDisplayText(null, valor);

        /// <summary>The item's own text for a value (a list item's caption, a mask's format); null to use the format.</summary>
        protected virtual string TextoDe(object valor) => null;

        /// <summary>The value for a text typed in a grid cell (a list item's value for its caption); the text itself by default.</summary>
        internal virtual object ValorDeTexto(string texto) => texto;

        /// <summary>Raises EditValueChanging; true when a handler cancelled the change.</summary>
        internal bool LanzarCambiando(object sender, object anterior, object nuevo)
        {
            if (EditValueChanging == null) return false;
            var e = new ChangingEventArgs(anterior, nuevo);
            EditValueChanging(sender, e);
            return e.Cancel;
        }

        internal void LanzarCambiado(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        public object Tag { get; set; }
        /// <summary>The editor class these settings belong to (RepositoryItemComboBox gives "ComboBoxEdit").</summary>
        public virtual string EditorTypeName { get { string n = GetType().Name.Replace("RepositoryItem", ""); return n.EndsWith("Edit") || n.EndsWith("Control") ? n : n + "Edit"; } }
            /// <summary>Raised for each key typed in an editor with these settings (a grid cell editor included).</summary>
        public event System.Windows.Forms.KeyPressEventHandler KeyPress;
        internal void LanzarKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
}
}
