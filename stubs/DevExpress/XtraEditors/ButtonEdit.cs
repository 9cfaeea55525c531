// Stand-in for DevExpress.XtraEditors.ButtonEdit (DevExpress is not served): a text editor with buttons (settings in RepositoryItemButtonEdit).
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemButtonEdit();
        /// <summary>A plain button editor starts with one Ellipsis button (the drop-down editors derived from it have their own).</summary>
        public ButtonEdit() { if (GetType() == typeof(ButtonEdit)) Properties.Buttons.AnadirPredeterminado(); }
            public event DevExpress.XtraEditors.Controls.ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
}
}
