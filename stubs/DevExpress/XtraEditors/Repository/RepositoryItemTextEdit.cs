// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTextEdit (DevExpress is not served): settings of a text editor (mask, length, casing, password char).
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowNullInput { get; set; } = DevExpress.Utils.DefaultBoolean.Default;
        public CharacterCasing CharacterCasing { get; set; } = CharacterCasing.Normal;
        public char PasswordChar { get; set; }
        public bool UseSystemPasswordChar { get; set; }

        public event ConvertEditValueEventHandler FormatEditValue;
        public event ConvertEditValueEventHandler ParseEditValue;

        protected override string TextoDe(object valor)
        {
            if (FormatEditValue != null)
            {
                var e = new ConvertEditValueEventArgs(valor);
                FormatEditValue(this, e);
                if (e.Handled) return System.Convert.ToString(e.Value);
            }
            return Mask.Formatear(valor);
        }

        internal override object ValorDeTexto(string texto)
        {
            if (ParseEditValue == null) return texto;
            var e = new ConvertEditValueEventArgs(texto);
            // This stub takes e.Value even when no handler set Handled. In DevExpress, a
            // ParseEditValue handler that leaves Handled false leaves the editor's own parsing in
            // place.
            ParseEditValue(this, e);
            return e.Value;
        }
            public string NullValuePrompt { get; set; } = "";
        public bool NullValuePromptShowForEmptyValue { get; set; }
}
}
