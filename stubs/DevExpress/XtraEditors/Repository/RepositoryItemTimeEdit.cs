// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit (DevExpress is not served): settings of a time editor; shown with the edit mask (HH:mm:ss by default).
using System;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit() { Mask.EditMask = "HH:mm:ss"; }

        protected override string TextoDe(object valor) => valor is DateTime d ? d.ToString(string.IsNullOrEmpty(Mask.EditMask) ? "HH:mm:ss" : Mask.EditMask) : base.TextoDe(valor);

        internal override object ValorDeTexto(string texto)
        {
            DateTime d;
            if (DateTime.TryParse(texto, out d)) return DateTime.MinValue.Date.Add(d.TimeOfDay);
            return null;
        }
    }
}
