// Stand-in for DevExpress.XtraBars.BarCheckItem (DevExpress is not served): a toggle item; a click flips Checked and raises CheckedChanged.
namespace DevExpress.XtraBars
{
    public class BarCheckItem : BarItem
    {
        private bool marcado;
        public bool Checked
        {
            get => marcado;
            set { if (marcado == value) return; marcado = value; OnCambio(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
        }
        public int GroupIndex { get; set; }
        public event ItemClickEventHandler CheckedChanged;
        /// <summary>Raised with CheckedChanged: a check item is down while checked.</summary>
        public event ItemClickEventHandler DownChanged;
        public bool Down { get => Checked; set => Checked = value; }

        public override void PerformClick()
        {
            if (!Enabled) return;
            Checked = !Checked;
            base.PerformClick();
        }
    }
}
