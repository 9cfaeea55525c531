// Stand-in for DevExpress.XtraBars.BarEditItem (DevExpress is not served): an editor placed in a ribbon group; its repository item gives the editor.
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarEditItem : BarItem
    {
        private object valor;
        public RepositoryItem Edit { get; set; }
        public bool CanOpenEdit { get; set; } = true;
        public object EditValue
        {
            get => valor;
            set { if (Equals(valor, value)) return; valor = value; OnCambio(); EditValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        public event EventHandler EditValueChanged;
        /// <summary>Shows the editor's current settings (the ribbon redraws the item).</summary>
        public void Refresh() => OnCambio();
            public DevExpress.Utils.HorzAlignment CaptionAlignment { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public bool VisibleWhenVertical { get; set; }
}
}
