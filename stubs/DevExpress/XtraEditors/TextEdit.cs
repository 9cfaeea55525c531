// Stand-in for DevExpress.XtraEditors.TextEdit (DevExpress is not served): a one-line text editor over a WinForms TextBox; typing sets EditValue, and a new shown text raises TextChanged.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        protected readonly TextBox caja = new TextBox { Dock = DockStyle.Fill };

        public TextEdit()
        {
            Controls.Add(caja);
            Height = caja.PreferredHeight;
            caja.TextChanged += (s, e) => { if (!mostrando) ValorDesdeControl(Properties.ValorDeTexto(caja.Text)); };
            caja.KeyDown += (s, e) => OnKeyDown(e);
            caja.KeyPress += (s, e) => OnKeyPress(e);
            caja.KeyUp += (s, e) => OnKeyUp(e);
            caja.Leave += (s, e) => OnLeave(e);
            caja.Enter += (s, e) => { if (Properties.MaxLength > 0) caja.MaxLength = Properties.MaxLength; };
            caja.Click += (s, e) => OnClick(e);
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemTextEdit();

        private bool mostrando;
        protected override void MostrarValor()
        {
            mostrando = true;
            try { caja.Text = Properties.GetDisplayText(EditValue); caja.ReadOnly = Properties.ReadOnly; if (Properties.MaxLength > 0) caja.MaxLength = Properties.MaxLength; }
            finally { mostrando = false; }
        }

        /// <summary>TextChanged is raised once a new value is shown (typed, bound or set), only when the shown text differs from the last raised,
        /// so a handler that sets the same text again ends there.</summary>
        private string textoAvisado = "";
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (caja.Text == textoAvisado) return;
            textoAvisado = caja.Text;
            OnTextChanged(EventArgs.Empty);
        }

        public override string Text { get => caja.Text; set => EditValue = value; }
        public int SelectionStart { get => caja.SelectionStart; set => caja.SelectionStart = value; }
        public int SelectionLength { get => caja.SelectionLength; set => caja.SelectionLength = value; }
        public override void SelectAll() => caja.SelectAll();
            /// <summary>The inner text box with the editor's mask.</summary>
        public MaskBoxInfo MaskBox => new MaskBoxInfo(caja, Properties.Mask);
}
}
