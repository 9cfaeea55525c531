// Stand-in for DevExpress.XtraEditors.TimeEdit (DevExpress is not served): a text editor of a time of day; Time is the EditValue as a DateTime.
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TimeEdit : TextEdit
    {
        public TimeEdit() { base.EditValue = DateTime.MinValue.Date; }

        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;
        protected override RepositoryItem CrearPropiedades() => new RepositoryItemTimeEdit();

        public DateTime Time
        {
            get => EditValue is DateTime d ? d : Convert.ToDateTime(EditValue ?? DateTime.MinValue);
            set => EditValue = value;
        }
    }
}
