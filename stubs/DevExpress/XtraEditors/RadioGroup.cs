// Stand-in for DevExpress.XtraEditors.RadioGroup (DevExpress is not served): one radio button per item of Properties.Items; the checked item's value is
// the EditValue, and a change raises SelectedIndexChanged.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Stacks the buttons in one scrolling column, unlike DevExpress, which spreads the items over
    /// the control in the columns Properties.Columns sets.
    /// </summary>
    public class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
        private bool mostrando;

        public RadioGroup()
        {
            Controls.Add(panel);
            Properties.Items.Cambio += (s, e) => MostrarValor();
        }

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemRadioGroup();

        public event EventHandler SelectedIndexChanged;

        /// <summary>The size that shows every item.</summary>
        public System.Drawing.Size CalcBestSize() => panel.GetPreferredSize(System.Drawing.Size.Empty);

        public int SelectedIndex
        {
            get => Properties.Items.FindIndex(i => Equals(i.Value, EditValue));
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void MostrarValor()
        {
            mostrando = true;
            try
            {
                panel.Controls.Clear();
                foreach (RadioGroupItem item in Properties.Items)
                {
                    RadioGroupItem actual = item;
                    var rb = new RadioButton { Text = item.Description, AutoSize = true, Checked = Equals(item.Value, EditValue) };
                    rb.CheckedChanged += (s, e) => { if (!mostrando && rb.Checked) EditValue = actual.Value; };
                    panel.Controls.Add(rb);
                }
            }
            finally { mostrando = false; }
        }
    }
}
