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
            caja.TextChanged += (s, e) =>
            {
                if (mostrando) return;
                // A refused change shows the old text again, with the caret where the refused key went.
                int cursor = caja.SelectionStart, largo = caja.TextLength;
                if (!ValorDesdeControl(Properties.ValorDeTexto(caja.Text))) caja.SelectionStart = Math.Max(0, cursor - (largo - caja.TextLength));
            };
            caja.KeyDown += (s, e) => { OnKeyDown(e); if (e.KeyCode == Keys.Delete && Properties.Mask.TextoFecha(caja.Text) != null) e.Handled = true; };
            caja.KeyPress += (s, e) => { OnKeyPress(e); TeclaEnFecha(e); };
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

        protected override void OnEditValueChanged() { base.OnEditValueChanged(); AvisarTexto(); }

        /// <summary>Under a date-time mask the text stays a whole value: a typed digit replaces the digit at the caret (past the mask's literals),
        /// a literal typed on itself moves the caret past it, and other keys are refused. A digit that makes no valid value sets the rest of its
        /// part to 0 ("28:05" is "20:05"); if that is no value either, the digit is refused.</summary>
        private void TeclaEnFecha(KeyPressEventArgs e)
        {
            string texto = caja.TextLength == 0 ? Properties.Mask.TextoFecha(DateTime.Today.ToString(Properties.Mask.EditMask)) : Properties.Mask.TextoFecha(caja.Text);
            if (texto == null || e.Handled || (char.IsControl(e.KeyChar) && e.KeyChar != '\b')) return;
            e.Handled = true;
            int p = caja.SelectionStart;
            if (p < texto.Length && e.KeyChar == texto[p] && !char.IsDigit(e.KeyChar)) { caja.Select(p + 1, 0); return; }
            while (p < texto.Length && !char.IsDigit(texto[p])) p++;
            if (!char.IsDigit(e.KeyChar) || p == texto.Length) return;
            char[] nuevo = texto.ToCharArray();
            nuevo[p] = e.KeyChar;
            if (Properties.Mask.TextoFecha(new string(nuevo)) == null)
                for (int i = p + 1; i < nuevo.Length && char.IsDigit(nuevo[i]); i++) nuevo[i] = '0';
            if (Properties.Mask.TextoFecha(new string(nuevo)) == null) return;
            caja.Text = new string(nuevo);
            caja.Select(p + 1, 0);
        }

        public override string Text { get => caja.Text; set => EditValue = value; }
        public int SelectionStart { get => caja.SelectionStart; set => caja.SelectionStart = value; }
        public int SelectionLength { get => caja.SelectionLength; set => caja.SelectionLength = value; }
        public override void SelectAll() => caja.SelectAll();
            /// <summary>The inner text box with the editor's mask.</summary>
        public MaskBoxInfo MaskBox => new MaskBoxInfo(caja, Properties.Mask);
}
}
