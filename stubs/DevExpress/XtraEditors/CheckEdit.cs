// Stand-in for DevExpress.XtraEditors.CheckEdit (DevExpress is not served): a check box editor over a WinForms CheckBox; the EditValue is
// Properties.ValueChecked or ValueUnchecked, and Checked/CheckedChanged follow it.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        protected readonly CheckBox caja = new CheckBox { Dock = DockStyle.Fill };
        private bool mostrando;

        public CheckEdit()
        {
            Controls.Add(caja);
            Height = caja.PreferredSize.Height;
            caja.CheckedChanged += (s, e) => { if (!mostrando) ValorDesdeControl(Properties.ValorDe(caja.Checked)); };
            caja.Click += (s, e) => OnClick(e);
            caja.KeyDown += (s, e) => OnKeyDown(e);
            base.EditValue = false;
        }

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemCheckEdit();

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public bool Checked
        {
            get => Properties.EsMarcado(EditValue);
            set => EditValue = Properties.ValorDe(value);
        }

        public CheckState CheckState
        {
            get => Checked ? CheckState.Checked : CheckState.Unchecked;
            // This stub has only Checked and Unchecked, so setting Indeterminate unchecks the box,
            // while DevExpress keeps an indeterminate state when Properties.AllowGrayed is set.
            set => Checked = value == CheckState.Checked;
        }

        public override string Text { get => Properties.Caption; set { Properties.Caption = value ?? ""; caja.Text = Properties.Caption; AjustarAncho(); } }

        /// <summary>The control's default width (75, as the editor's), not a Control's 0.</summary>
        protected override System.Drawing.Size DefaultSize => new System.Drawing.Size(75, 19);

        /// <summary>With AutoWidth, the width of the box and its caption.</summary>
        internal void AjustarAncho() { if (Properties.AutoWidth) Width = caja.PreferredSize.Width; }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void MostrarValor()
        {
            mostrando = true;
            try { caja.Checked = Properties.EsMarcado(EditValue); caja.Text = Properties.Caption; caja.Enabled = !Properties.ReadOnly; }
            finally { mostrando = false; }
        }
            public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
}
}
