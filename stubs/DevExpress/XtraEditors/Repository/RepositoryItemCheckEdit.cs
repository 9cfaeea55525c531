// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit (DevExpress is not served): settings of a check box editor; the values that stand for checked and unchecked.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public string Caption { get; set; } = "";
        public HorzAlignment GlyphAlignment { get; set; } = HorzAlignment.Default;
        public CheckStyles CheckStyle { get; set; } = CheckStyles.Standard;
        public object Images { get; set; }
        public int ImageIndexChecked { get; set; } = -1;
        public int ImageIndexUnchecked { get; set; } = -1;
        public int ImageIndexGrayed { get; set; } = -1;
        public System.Drawing.Image PictureChecked { get; set; }
        public System.Drawing.Image PictureUnchecked { get; set; }
        public bool AllowGrayed { get; set; }

        public event EventHandler CheckedChanged;
        public event EventHandler Click;
        /// <summary>Raises Click, as a click on the check box does.</summary>
        public void LanzarClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);

        /// <summary>True when the value stands for checked (compared as text, so "1" matches 1).</summary>
        internal bool EsMarcado(object valor)
        {
            if (valor == null || valor is DBNull) return false;
            if (Equals(valor, ValueChecked) || Convert.ToString(valor) == Convert.ToString(ValueChecked)) return true;
            if (valor is bool b) return b;
            return false;
        }

        internal object ValorDe(bool marcado) => marcado ? ValueChecked : ValueUnchecked;

        internal void LanzarCheckedChanged(object sender) => CheckedChanged?.Invoke(sender, EventArgs.Empty);

        internal new void LanzarCambiado(object sender) { LanzarCheckedChanged(sender); base.LanzarCambiado(sender); }

        protected override string TextoDe(object valor) => EsMarcado(valor) ? "X" : "";
        private bool autoWidth;
        public bool AutoWidth { get => autoWidth; set { autoWidth = value; (OwnerEdit as CheckEdit)?.AjustarAncho(); } }
}
}
