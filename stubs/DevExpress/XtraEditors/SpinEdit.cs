// Stand-in for DevExpress.XtraEditors.SpinEdit (DevExpress is not served): a numeric editor; Value is the EditValue as a decimal.
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : TextEdit
    {
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemSpinEdit();

        public decimal Value
        {
            get => decimal.TryParse(Convert.ToString(EditValue), out decimal d) ? d : 0m;
            set => EditValue = value;
        }
    }
}
