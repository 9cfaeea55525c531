// Stand-in for DevExpress.XtraEditors.ColorEdit (DevExpress is not served): a colour editor: a swatch with the colour's name; clicking it opens
// the WinForms ColorDialog. Color is the EditValue.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ColorEdit : BaseEdit
    {
        protected readonly Label muestra = new Label { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter };

        public ColorEdit()
        {
            Controls.Add(muestra);
            Height = 20;
            muestra.Click += (s, e) =>
            {
                if (Properties.ReadOnly) return;
                // This stub picks the colour with the WinForms ColorDialog, while DevExpress
                // ColorEdit drops down a palette with Custom, Web and System tabs.
                using (ColorDialog dlg = new ColorDialog { Color = Color })
                    if (dlg.ShowDialog(this) == DialogResult.OK) Color = dlg.Color;
            };
            base.EditValue = Color.Black;
        }

        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemColorEdit();

        public event EventHandler ColorChanged;

        public Color Color
        {
            get => EditValue is Color c ? c : EditValue is int i ? Color.FromArgb(i) : Color.Empty;
            set => EditValue = Properties.StoreColorAsInteger ? (object)value.ToArgb() : value;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ColorChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void MostrarValor()
        {
            muestra.BackColor = Color.IsEmpty ? SystemColors.Window : Color;
            muestra.Text = Properties.GetDisplayText(Color);
        }
    }
}
