// Stand-in for DevExpress.XtraEditors.SpinEdit (DevExpress is not served): a numeric editor; Value is the EditValue as a decimal.
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : TextEdit
    {
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemSpinEdit();

        /// <summary>Only digits are typed, and the decimal separator where the mask has decimals (without a mask, where IsFloatValue is set).</summary>
        public SpinEdit()
        {
            caja.KeyPress += (s, e) =>
            {
                string mascara = Properties.Mask.EditMask;
                bool decimales = string.IsNullOrEmpty(mascara) ? Properties.IsFloatValue : 0.1m.ToString(mascara) != 0m.ToString(mascara);
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                    && !(decimales && System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(e.KeyChar) >= 0)) e.Handled = true;
            };
        }

        public decimal Value
        {
            get => decimal.TryParse(Convert.ToString(EditValue), out decimal d) ? d : 0m;
            set => EditValue = value;
        }
    }
}
