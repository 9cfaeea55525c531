// Stand-in for DevExpress.XtraEditors.ComboBoxEdit (DevExpress is not served): a combo box editor over a WinForms ComboBox; the chosen item is the EditValue.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : BaseEdit
    {
        protected readonly ComboBox lista = new ComboBox { Dock = DockStyle.Fill };
        private bool mostrando;

        public ComboBoxEdit()
        {
            Controls.Add(lista);
            Height = lista.PreferredHeight;
            // the items are read when the box gets the focus, before a click opens its list
            lista.Enter += (s, e) => Recargar(false);
            lista.DropDown += (s, e) => Recargar();
            lista.SelectedIndexChanged += (s, e) =>
            {
                if (mostrando) return;
                ValorDesdeControl(lista.SelectedItem);
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            };
            lista.TextChanged += (s, e) => { if (!mostrando && lista.DropDownStyle == ComboBoxStyle.DropDown && lista.SelectedIndex < 0) ValorDesdeControl(lista.Text); };
            lista.KeyDown += (s, e) => OnKeyDown(e);
        }

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemComboBox();

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        /// <summary>Copies the settings' items into the inner list (they are added to Properties.Items).</summary>
        private void Recargar() => Recargar(true);

        /// <summary>Copies the items; with estilo, sets the list's style too (a change of style remakes the box, so not while it is being clicked).</summary>
        private void Recargar(bool estilo)
        {
            mostrando = true;
            try
            {
                ComboBoxStyle deseado = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                if (estilo && lista.DropDownStyle != deseado) lista.DropDownStyle = deseado;
                lista.Items.Clear();
                lista.Items.AddRange(Properties.Items.ToArray());
                int i = EditValue == null ? -1 : Properties.Items.IndexOf(EditValue);
                lista.SelectedIndex = i;
                if (i < 0 && lista.DropDownStyle == ComboBoxStyle.DropDown) lista.Text = Properties.GetDisplayText(EditValue);
            }
            finally { mostrando = false; }
        }

        protected override void MostrarValor() => Recargar();
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); AvisarTexto(); }

        /// <summary>The list takes its style when TextEditStyle is set (set on its first opening, the list was remade and closed at once: a second click was needed).</summary>
        internal void AplicarEstilo() => Recargar(true);

        public int SelectedIndex
        {
            get => EditValue == null ? -1 : Properties.Items.IndexOf(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        public object SelectedItem { get => SelectedIndex < 0 ? null : EditValue; set => EditValue = value; }
        public override string Text { get => Properties.GetDisplayText(EditValue); set => EditValue = value; }
        public void ShowPopup() { Recargar(); lista.DroppedDown = true; }
        public void ClosePopup() => lista.DroppedDown = false;
    }
}
