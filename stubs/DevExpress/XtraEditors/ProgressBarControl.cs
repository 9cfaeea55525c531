// Stand-in for DevExpress.XtraEditors.ProgressBarControl (DevExpress is not served): a progress bar over a WinForms ProgressBar; Position is the EditValue.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Draws no text, so CustomDisplayText handlers change nothing on screen, unlike DevExpress,
    /// which can show the position as text.
    /// </summary>
    public class ProgressBarControl : BaseEdit
    {
        protected readonly ProgressBar barra = new ProgressBar { Dock = DockStyle.Fill };

        public ProgressBarControl()
        {
            Controls.Add(barra);
            base.EditValue = 0;
        }

        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemProgressBar();

        public int Position
        {
            get => Convert.ToInt32(EditValue ?? 0);
            set => EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value));
        }

        public void PerformStep() => Position += Properties.Step;
        public void Increment(int valor) => Position += valor;

        public event Controls.CustomDisplayTextEventHandler CustomDisplayText
        {
            add => Properties.CustomDisplayText += value;
            remove => Properties.CustomDisplayText -= value;
        }

        protected override void MostrarValor()
        {
            barra.Minimum = Properties.Minimum; barra.Maximum = Properties.Maximum; barra.Step = Properties.Step;
            barra.Value = Math.Max(barra.Minimum, Math.Min(barra.Maximum, Convert.ToInt32(EditValue ?? 0)));
        }
    }
}
