// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemDateEdit (DevExpress is not served): settings of a date editor in a grid cell.
using System;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Typed dates are not held to MinValue and MaxValue here, unlike DevExpress.
    /// </summary>
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;

        protected override string TextoDe(object valor) => valor is DateTime d ? d.ToString(string.IsNullOrEmpty(DisplayFormat.FormatString) ? "d" : DisplayFormat.FormatString) : base.TextoDe(valor);

        internal override object ValorDeTexto(string texto)
        {
            DateTime d;
            return DateTime.TryParse(texto, out d) ? (object)d : null;
        }
            public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
}
}
