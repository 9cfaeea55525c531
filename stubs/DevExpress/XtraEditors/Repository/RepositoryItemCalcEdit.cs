// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit (DevExpress is not served): settings of a numeric editor with a calculator.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
        public int Precision { get; set; } = 6;
        internal override object ValorDeTexto(string texto) => decimal.TryParse(texto, out decimal d) ? (object)d : base.ValorDeTexto(texto);
            public string EditMask { get => Mask.EditMask; set => Mask.EditMask = value; }
}
}
