// Stand-in for DevExpress.XtraEditors.CheckButton (DevExpress is not served): a button that stays pressed (Checked) until pressed again;
// buttons that share a GroupIndex other than -1 release each other.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class CheckButton : SimpleButton
    {
        private bool marcado;

        public event EventHandler CheckedChanged;

        public int GroupIndex { get; set; } = -1;
        public bool AllowAllUp { get; set; }

        public bool Checked
        {
            get => marcado;
            set
            {
                if (marcado == value) return;
                marcado = value;
                // This stub shows the pressed state by switching the WinForms FlatStyle, while
                // DevExpress paints it with its skin.
                FlatStyle = marcado ? FlatStyle.Flat : FlatStyle.Standard;
                if (marcado && GroupIndex != -1 && Parent != null)
                    foreach (Control c in Parent.Controls)
                        if (c is CheckButton otro && otro != this && otro.GroupIndex == GroupIndex) otro.Checked = false;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (GroupIndex == -1 || !Checked || AllowAllUp) Checked = !Checked;
            base.OnClick(e);
        }
            public bool AllowAllUnchecked { get => AllowAllUp; set => AllowAllUp = value; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
}
}
