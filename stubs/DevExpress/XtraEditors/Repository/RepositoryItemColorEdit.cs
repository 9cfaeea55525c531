// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemColorEdit (DevExpress is not served): settings of a colour editor.
using System.Drawing;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Here an integer colour value shows as a plain number, not a colour.
    /// </summary>
    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;
        public bool StoreColorAsInteger { get; set; }

        protected override string TextoDe(object valor) => valor is Color c ? (c.IsNamedColor ? c.Name : c.R + ", " + c.G + ", " + c.B) : base.TextoDe(valor);
            public DevExpress.Utils.HorzAlignment ColorAlignment { get; set; } = DevExpress.Utils.HorzAlignment.Default;
}
}
