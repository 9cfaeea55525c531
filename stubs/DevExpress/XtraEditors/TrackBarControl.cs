// Stand-in for DevExpress.XtraEditors.TrackBarControl (DevExpress is not served): a track bar editor over a WinForms TrackBar; Value is the EditValue.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TrackBarControl : BaseEdit, System.ComponentModel.ISupportInitialize
    {
        protected readonly TrackBar barra = new TrackBar { Dock = DockStyle.Fill };
        private bool mostrando;

        public TrackBarControl()
        {
            Controls.Add(barra);
            Height = barra.PreferredSize.Height;
            barra.ValueChanged += (s, e) => { if (!mostrando) ValorDesdeControl(barra.Value); };
            base.EditValue = 0;
        }

        public new RepositoryItemTrackBar Properties => (RepositoryItemTrackBar)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemTrackBar();

        public event EventHandler ValueChanged;
        public event EventHandler Scroll { add => barra.Scroll += value; remove => barra.Scroll -= value; }

        public int Value
        {
            get => Convert.ToInt32(EditValue ?? 0);
            set => EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value));
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void MostrarValor()
        {
            mostrando = true;
            try
            {
                barra.Minimum = Properties.Minimum; barra.Maximum = Properties.Maximum;
                barra.TickFrequency = Properties.TickFrequency; barra.SmallChange = Properties.SmallChange; barra.LargeChange = Properties.LargeChange;
                barra.Orientation = Properties.Orientation; barra.TickStyle = Properties.TickStyle;
                barra.Value = Math.Max(barra.Minimum, Math.Min(barra.Maximum, Convert.ToInt32(EditValue ?? 0)));
            }
            finally { mostrando = false; }
        }
            /// <summary>
            /// BeginInit does nothing in this stub, so settings made before EndInit take effect as
            /// they are set, and EndInit only refreshes the bar from Properties and EditValue.
            /// DevExpress controls hold back updates until EndInit.
            /// </summary>
            public void BeginInit() { }
        public void EndInit() => MostrarValor();
}
}
